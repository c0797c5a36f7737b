// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: its STL reader, ASCII and binary.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Reads an STL file. A file of exactly 84 bytes plus 50 for each triangle its header counts is
    /// binary; any other is read as ASCII. Each triangle gets its own three positions.
    /// </summary>
    public class StLReader : ModelReader
    {
        public override List<Object3D> Read(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            var data = bytes.ToArray();
            var mesh = new MeshGeometry3D();
            if (data.Length >= 84 && data.Length == 84 + 50L * BitConverter.ToUInt32(data, 80))
            {
                for (int offset = 96; offset < data.Length; offset += 50)
                {
                    for (int corner = offset; corner < offset + 36; corner += 12)
                    {
                        mesh.Indices.Add(mesh.Positions.Count);
                        mesh.Positions.Add(new Vector3(
                            BitConverter.ToSingle(data, corner),
                            BitConverter.ToSingle(data, corner + 4),
                            BitConverter.ToSingle(data, corner + 8)));
                    }
                }
            }
            else
            {
                foreach (var line in Encoding.ASCII.GetString(data).Split('\n'))
                {
                    var words = Split(line);
                    if (words.Length == 4 && words[0] == "vertex")
                    {
                        mesh.Indices.Add(mesh.Positions.Count);
                        mesh.Positions.Add(ParseVector(words, 1));
                    }
                }
            }

            return Single(mesh);
        }
    }
}
