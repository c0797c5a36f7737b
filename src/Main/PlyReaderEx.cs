/*
 * Parses the header up to end_header, keeping the format and each element's name, row count and
 * property lines in order. It then picks a value source, next, that yields one number per call,
 * from whitespace-split ASCII text or typed little-endian binary. The body walk is therefore the
 * same for both formats. That walk visits elements and rows in header order, consuming every
 * property so later reads stay aligned, and keeps only vertex coordinates and face index lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using HelixToolkit.Wpf.SharpDX;
using SharpDX;

namespace PLC.Viewport.Main
{
    /// <summary>
    /// Reads a PLY file in ascii or binary_little_endian into one mesh. The vertex element gives x, y
    /// and z, the face element its vertex indices, fanned into triangles; all else is read past.
    /// </summary>
    public class PlyReaderEx : ModelReader
    {
        public override List<Object3D> Read(Stream stream)
        {
            string format = null;
            // Properties keep the words after "property": "property float x" is stored as [float,
            // x], and "property list uchar int vertex_indices" as [list, uchar, int,
            // vertex_indices].
            var elements = new List<(string Name, int Count, List<string[]> Properties)>();
            for (var line = ReadHeaderLine(stream); line != "end_header"; line = ReadHeaderLine(stream))
            {
                var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                // Comment lines, obj_info and any other keyword fall through all three tests and
                // are skipped.
                if (words.Length > 1 && words[0] == "format")
                    format = words[1];
                else if (words.Length > 2 && words[0] == "element")
                    elements.Add((words[1], int.Parse(words[2]), new List<string[]>()));
                else if (words.Length > 2 && words[0] == "property")
                    elements[elements.Count - 1].Properties.Add(words.Skip(1).ToArray());
            }

            // next takes the PLY type name; the ASCII source ignores it, since text values carry
            // no width.
            Func<string, double> next;
            if (format == "ascii")
            {
                // The text reader starts where ReadHeaderLine left the stream, so only body values
                // are split.
                var values = new StreamReader(stream, Encoding.ASCII).ReadToEnd()
                    .Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                int position = 0;
                next = type => double.Parse(values[position++], CultureInfo.InvariantCulture);
            }
            else if (format == "binary_little_endian")
            {
                var reader = new BinaryReader(stream);
                // BinaryReader reads little-endian, so binary_big_endian falls to the throw below,
                // as does a header with no format line.
                next = type => ReadBinary(reader, type);
            }
            else
            {
                throw new InvalidOperationException("Unsupported PLY format: " + format);
            }

            var mesh = new MeshGeometry3D { Positions = new Vector3Collection(), Indices = new IntCollection() };
            foreach (var element in elements)
            {
                for (int n = 0; n < element.Count; n++)
                {
                    // A fresh array per row means a vertex with no x, y or z property keeps 0 on
                    // that axis.
                    var xyz = new float[3];
                    foreach (var property in element.Properties)
                    {
                        if (property[0] == "list")
                        {
                            // The count is read with the type in property[1] and each item with
                            // property[2]; lists of other elements are read too, only to stay
                            // aligned.
                            var list = new int[(int)next(property[1])];
                            for (int i = 0; i < list.Length; i++)
                                list[i] = (int)next(property[2]);
                            // A quad [0,1,2,3] fans into triangles (0,1,2) and (0,2,3); a list of
                            // fewer than three indices adds nothing.
                            if (element.Name == "face" && (property[3] == "vertex_indices" || property[3] == "vertex_index"))
                                for (int i = 2; i < list.Length; i++)
                                    mesh.Indices.AddRange(new[] { list[0], list[i - 1], list[i] });
                        }
                        else
                        {
                            double value = next(property[0]);
                            // "x", "y" and "z" map to 0, 1 and 2; longer names such as nx give -1,
                            // so the value is read and dropped.
                            int axis = property[1].Length == 1 ? "xyz".IndexOf(property[1][0]) : -1;
                            if (element.Name == "vertex" && axis >= 0)
                                xyz[axis] = (float)value;
                        }
                    }

                    // One position per vertex row keeps row numbers equal to the indices that
                    // faces use.
                    if (element.Name == "vertex")
                        mesh.Positions.Add(new Vector3(xyz));
                }
            }

            return new List<Object3D> { new Object3D { Geometry = mesh } };
        }

        /// <summary>
        /// Reads one header line byte by byte, so the stream stands at the data when the header ends.
        /// </summary>
        private static string ReadHeaderLine(Stream stream)
        {
            var line = new StringBuilder();
            // A carriage return is dropped, so CRLF headers compare the same as LF ones.
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0)
                    throw new EndOfStreamException("The PLY header has no end_header.");
                if (b != '\r')
                    line.Append((char)b);
            }

            return line.ToString().Trim();
        }

        /// <summary>
        /// Reads one binary value of a PLY property type.
        /// </summary>
        private static double ReadBinary(BinaryReader reader, string type)
        {
            // Each name reads its fixed width: 1 byte for char, 2 for short, 4 for int and float,
            // 8 for double.
            switch (type)
            {
                case "char": case "int8": return reader.ReadSByte();
                case "uchar": case "uint8": return reader.ReadByte();
                case "short": case "int16": return reader.ReadInt16();
                case "ushort": case "uint16": return reader.ReadUInt16();
                case "int": case "int32": return reader.ReadInt32();
                case "uint": case "uint32": return reader.ReadUInt32();
                case "float": case "float32": return reader.ReadSingle();
                case "double": case "float64": return reader.ReadDouble();
                // An unknown type has no known width, so the read cannot continue aligned.
                default: throw new InvalidOperationException("Unknown PLY property type: " + type);
            }
        }
    }
}
