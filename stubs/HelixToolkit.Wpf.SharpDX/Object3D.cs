// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: one object read from a model file.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// One object read from a model file.
    /// </summary>
    public class Object3D
    {
        public Geometry3D Geometry { get; set; }
    }
}
