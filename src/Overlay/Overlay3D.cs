using HelixToolkit.Wpf.SharpDX;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// One overlay layer; its shapes are the ones a click selects.
    /// </summary>
    public class Overlay3D : GroupModel3D
    {
    }
}
