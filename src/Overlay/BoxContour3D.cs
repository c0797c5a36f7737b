/*
 * Builds one box mesh centred on the given point, with the given edge lengths along x, y and z,
 * and holds it as its only child.
 */
using HelixToolkit.Wpf.SharpDX;
using SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A box shape around a center.
    /// </summary>
    public class BoxContour3D : CompositeModel3D
    {
        public BoxContour3D(Vector3 center, float xLength, float yLength, float zLength)
        {
            var builder = new MeshBuilder();
            builder.AddBox(center, xLength, yLength, zLength);
            this.Children.Add(new MeshGeometryModel3D { Geometry = builder.ToMeshGeometry3D() });
        }
    }
}
