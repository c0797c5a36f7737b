using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A line shape; its geometry is given as children.
    /// </summary>
    public class LineContour3D : CompositeModel3D
    {
    }
}
