using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A point cloud shape; its geometry is given as children.
    /// </summary>
    public class PointCloudContour3D : CompositeModel3D
    {
    }
}
