/*
 * Checks that a one-triangle mesh sent through CsgHelper.ToSolid and back through ToHelixMesh
 * keeps its positions and indices and comes back with unit normals lying across the triangle.
 */
using HelixToolkit.Wpf.SharpDX;
using PLC.Viewport.Main;
using SharpDX;
using Xunit;

namespace PLC.Viewport.Tests
{
    public class CsgHelperTests
    {
        [Fact]
        public void MeshThroughSolidKeepsPositionsIndicesAndGetsPerpendicularNormals()
        {
            var mesh = new MeshGeometry3D
            {
                Positions = new Vector3Collection { new Vector3(0, 0, 0), new Vector3(2, 0, 1), new Vector3(0, 3, 1) },
                Indices = new IntCollection { 0, 1, 2 }
            };

            var back = CsgHelper.ToHelixMesh(CsgHelper.ToSolid(mesh));

            Assert.Equal(mesh.Positions, back.Positions);
            Assert.Equal(mesh.Indices, back.Indices);
            // The edges (2,0,1) and (0,3,1) cross to (-3,-2,6), of length 7, so each normal must
            // be plus or minus (-3,-2,6)/7; the final 5 is the decimal precision.
            foreach (var normal in back.Normals)
            {
                Assert.Equal(1, normal.Length(), 5);
                Assert.Equal(0, Vector3.Dot(normal, mesh.Positions[1] - mesh.Positions[0]), 5);
                Assert.Equal(0, Vector3.Dot(normal, mesh.Positions[2] - mesh.Positions[0]), 5);
            }
        }
    }
}
