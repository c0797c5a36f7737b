// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: its OBJ reader, positions and faces only.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Reads the v and f lines of an OBJ file; a face may be i, i/t, i//n or i/t/n, and a negative
    /// index counts back from the last position. Polygons are fanned into triangles.
    /// </summary>
    public class ObjReader : ModelReader
    {
        /// <summary>
        /// Reads a GZip-compressed OBJ file.
        /// </summary>
        public List<Object3D> ReadZ(string path)
        {
            using (var stream = new GZipStream(File.OpenRead(path), CompressionMode.Decompress))
            {
                return this.Read(stream);
            }
        }

        public override List<Object3D> Read(Stream stream)
        {
            var mesh = new MeshGeometry3D();
            var reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var words = Split(line);
                if (words.Length > 3 && words[0] == "v")
                {
                    mesh.Positions.Add(ParseVector(words, 1));
                }
                else if (words.Length > 3 && words[0] == "f")
                {
                    Fan(mesh.Indices, words.Skip(1).Select(word => int.Parse(word.Split('/')[0]))
                        .Select(index => index < 0 ? mesh.Positions.Count + index : index - 1).ToList());
                }
            }

            return Single(mesh);
        }
    }
}
