// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the data of a 3D mouse down event.
using System;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// The data of a 3D mouse down event: the viewport it happened in.
    /// </summary>
    public class MouseDown3DEventArgs : EventArgs
    {
        public Viewport3DX Viewport { get; set; }
    }
}
