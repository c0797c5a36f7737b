using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A circle shape; its geometry is given as children.
    /// </summary>
    public class CircleContour3D : CompositeModel3D
    {
    }
}
