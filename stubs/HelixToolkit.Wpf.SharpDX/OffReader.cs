// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: its OFF reader.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Reads an OFF file: the OFF line, the counts, the positions, then the faces, each fanned into
    /// triangles. A # starts a comment.
    /// </summary>
    public class OffReader : ModelReader
    {
        public override List<Object3D> Read(Stream stream)
        {
            var lines = new StreamReader(stream).ReadToEnd().Split('\n')
                .Select(line => Split(line.Split('#')[0])).Where(words => words.Length > 0).ToList();
            int positions = int.Parse(lines[1][0]);
            int faces = int.Parse(lines[1][1]);
            var mesh = new MeshGeometry3D();
            for (int i = 2; i < 2 + positions; i++)
            {
                mesh.Positions.Add(ParseVector(lines[i], 0));
            }

            foreach (var face in lines.Skip(2 + positions).Take(faces))
            {
                Fan(mesh.Indices, face.Skip(1).Take(int.Parse(face[0])).Select(int.Parse).ToList());
            }

            return Single(mesh);
        }
    }
}
