using HelixToolkit.Wpf.SharpDX;
using PLC.Viewport.Main;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// Holds the overlay layers of a view.
    /// </summary>
    public class Overlays3D : GroupModel3D
    {
        public View3D Viewport;

        public Overlays3D(View3D Viewport)
        {
            this.Viewport = Viewport;
        }
    }
}
