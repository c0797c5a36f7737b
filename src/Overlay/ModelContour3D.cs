using HelixToolkit.Wpf.SharpDX;
using System.Windows.Media.Media3D;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A model shape whose children are the model's parts.
    /// </summary>
    public class ModelContour3D : CompositeModel3D
    {
        /// <summary>
        /// Places the model at (x, y, z) relative to its parent.
        /// </summary>
        public void MoveTo(double x, double y, double z)
        {
            this.HxTransform3D = new TranslateTransform3D(x, y, z);
        }
    }
}
