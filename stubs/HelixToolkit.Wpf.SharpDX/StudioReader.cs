// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: its 3DS reader, meshes only.
using System.Collections.Generic;
using System.IO;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Reads the meshes of a 3DS file, one object each. Each chunk is an id and its length; the
    /// chunks that lead to a mesh's positions and faces are entered, all others skipped.
    /// </summary>
    public class StudioReader : ModelReader
    {
        public override List<Object3D> Read(Stream stream)
        {
            var objects = new List<Object3D>();
            this.ReadChunks(new BinaryReader(stream), stream.Length, objects, null);
            return objects;
        }

        private void ReadChunks(BinaryReader reader, long end, List<Object3D> objects, MeshGeometry3D mesh)
        {
            while (reader.BaseStream.Position + 6 <= end)
            {
                long start = reader.BaseStream.Position;
                int id = reader.ReadUInt16();
                long next = start + reader.ReadUInt32();
                switch (id)
                {
                    case 0x4D4D:
                    case 0x3D3D:
                        this.ReadChunks(reader, next, objects, mesh);
                        break;

                    case 0x4000:
                        while (reader.ReadByte() != 0)
                        {
                        }

                        this.ReadChunks(reader, next, objects, mesh);
                        break;

                    case 0x4100:
                        mesh = new MeshGeometry3D();
                        objects.Add(new Object3D { Geometry = mesh });
                        this.ReadChunks(reader, next, objects, mesh);
                        break;

                    case 0x4110:
                        for (int count = reader.ReadUInt16(); count > 0; count--)
                        {
                            mesh.Positions.Add(new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle()));
                        }

                        break;

                    case 0x4120:
                        for (int count = reader.ReadUInt16(); count > 0; count--)
                        {
                            mesh.Indices.Add(reader.ReadUInt16());
                            mesh.Indices.Add(reader.ReadUInt16());
                            mesh.Indices.Add(reader.ReadUInt16());
                            reader.ReadUInt16();
                        }

                        break;
                }

                reader.BaseStream.Position = next;
            }
        }
    }
}
