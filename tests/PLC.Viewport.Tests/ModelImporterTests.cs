/*
 * Writes small model files to the temp folder and checks what ModelImporter.Load makes of them: an
 * ASCII PLY quad, a binary little-endian PLY with extra properties, and inputs it must reject.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using PLC.Viewport.Main;
using Xunit;

namespace PLC.Viewport.Tests
{
    public class ModelImporterTests
    {
        private static string WriteTemp(string extension, byte[] content)
        {
            // A GUID name keeps each written file apart, and the extension is passed on unchanged,
            // including its case.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public void LoadsAsciiPlyAndFansQuad()
        {
            // The nx column sits between x and y, so Load must map properties by name; each row "0
            // 9 0 0" must become (0,0,0), and the upper-case extension must still be accepted.
            var path = WriteTemp(".PLY", Encoding.ASCII.GetBytes(
                "ply\nformat ascii 1.0\nelement vertex 4\nproperty float x\nproperty float nx\nproperty float y\nproperty float z\n" +
                "element face 1\nproperty list uchar int vertex_indices\nend_header\n" +
                "0 9 0 0\n1 9 0 0\n1 9 1 0\n0 9 1 2.5\n4 0 1 2 3\n"));

            var geometry = ModelImporter.Load(path).Single().Geometry;

            Assert.Equal(new[] { 0f, 0, 0, 1, 0, 0, 1, 1, 0, 0, 1, 2.5f }, geometry.Positions.SelectMany(p => p.ToArray()));
            // The four-corner face "4 0 1 2 3" fans from its first corner into (0,1,2) and
            // (0,2,3).
            Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, geometry.Indices);
        }

        [Fact]
        public void LoadsBinaryLittleEndianPly()
        {
            var data = new MemoryStream();
            var writer = new BinaryWriter(data);
            // The header uses CRLF endings; each vertex is three doubles plus a red byte, 25
            // bytes, that Load must step over, and the face list count is a uchar followed by uint
            // indices.
            writer.Write(Encoding.ASCII.GetBytes(
                "ply\r\nformat binary_little_endian 1.0\r\nelement vertex 3\r\nproperty double x\r\nproperty double y\r\nproperty double z\r\n" +
                "property uchar red\r\nelement face 1\r\nproperty list uchar uint vertex_index\r\nend_header\r\n"));
            foreach (var corner in new[] { new[] { 1.0, 2, 3 }, new[] { 4.0, 5, 6 }, new[] { 7.0, 8, 9 } })
            {
                corner.ToList().ForEach(writer.Write);
                writer.Write((byte)255);
            }

            writer.Write((byte)3);
            // Indices are written in reverse so the assertion shows their order is kept as read.
            new[] { 2u, 1u, 0u }.ToList().ForEach(writer.Write);

            var geometry = ModelImporter.Load(WriteTemp(".ply", data.ToArray())).Single().Geometry;

            Assert.Equal(Enumerable.Range(1, 9).Select(i => (float)i), geometry.Positions.SelectMany(p => p.ToArray()));
            Assert.Equal(new[] { 2, 1, 0 }, geometry.Indices);
        }

        [Fact]
        public void RejectsNullPathUnknownExtensionAndUnknownPlyFormat()
        {
            // A null path gives null, while an unknown extension or a big-endian PLY format
            // throws.
            Assert.Null(ModelImporter.Load(null));
            Assert.Throws<InvalidOperationException>(() => ModelImporter.Load("part.xyz"));
            var path = WriteTemp(".ply", Encoding.ASCII.GetBytes("ply\nformat binary_big_endian 1.0\nend_header\n"));
            Assert.Throws<InvalidOperationException>(() => ModelImporter.Load(path));
        }
    }
}
