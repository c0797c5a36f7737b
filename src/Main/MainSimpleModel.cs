using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Main
{
    /// <summary>
    /// Holds a View3D_Simple and readies its viewport to draw.
    /// </summary>
    public class MainSimpleModel
    {
        public View3D_Simple Viewport;

        public Viewport3DX Viewport3D;

        public MainSimpleModel(View3D_Simple Viewport)
        {
            this.Viewport = Viewport;
            this.Viewport3D = Viewport.view1;
            // The viewport draws nothing without an effects manager.
            this.Viewport3D.EffectsManager = new DefaultEffectsManager();
        }
    }
}
