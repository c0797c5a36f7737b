using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A rectangle shape; its geometry is given as children.
    /// </summary>
    public class RectangleContour3D : CompositeModel3D
    {
    }
}
