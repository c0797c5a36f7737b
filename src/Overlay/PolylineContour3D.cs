using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A polyline shape; its geometry is given as children.
    /// </summary>
    public class PolylineContour3D : CompositeModel3D
    {
    }
}
