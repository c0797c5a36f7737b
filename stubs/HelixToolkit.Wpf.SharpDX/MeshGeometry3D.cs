// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a triangle mesh.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A triangle mesh with a normal for each position.
    /// </summary>
    public class MeshGeometry3D : Geometry3D
    {
        public Vector3Collection Normals { get; set; }
    }
}
