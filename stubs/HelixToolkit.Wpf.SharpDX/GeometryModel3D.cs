// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a model that shows a geometry.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A model that shows a geometry.
    /// </summary>
    public class GeometryModel3D : Element3D
    {
        public Geometry3D Geometry { get; set; }
    }
}
