// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the data of a 3D mouse up event.
using System;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// The data of a 3D mouse up event: the viewport it happened in.
    /// </summary>
    public class MouseUp3DEventArgs : EventArgs
    {
        public Viewport3DX Viewport { get; set; }
    }
}
