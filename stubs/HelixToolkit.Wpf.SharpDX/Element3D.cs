// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a scene element. It draws nothing, and its mouse events are never raised.
using System;
using System.Windows;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Base of the scene elements, placed by its transform.
    /// </summary>
    public class Element3D : FrameworkElement
    {
        public event EventHandler<MouseDown3DEventArgs> Mouse3DDown;

        public event EventHandler<MouseUp3DEventArgs> Mouse3DUp;

        public Transform3D HxTransform3D { get; set; } = Transform3D.Identity;
    }
}
