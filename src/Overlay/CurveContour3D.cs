using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A curve shape; its geometry is given as children.
    /// </summary>
    public class CurveContour3D : CompositeModel3D
    {
    }
}
