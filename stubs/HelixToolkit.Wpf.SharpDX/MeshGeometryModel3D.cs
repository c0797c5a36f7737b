// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a model that shows a mesh.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A model that shows a mesh.
    /// </summary>
    public class MeshGeometryModel3D : GeometryModel3D
    {
    }
}
