// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a text label facing the camera.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A text label facing the camera.
    /// </summary>
    public class BillboardTextModel3D : GeometryModel3D
    {
    }
}
