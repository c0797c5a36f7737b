using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A surface plot shape; its geometry is given as children.
    /// </summary>
    public class SurfacePlotContour3D : CompositeModel3D
    {
    }
}
