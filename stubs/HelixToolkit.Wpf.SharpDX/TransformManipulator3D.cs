// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the move, turn and scale handle. It draws and drags nothing, and MoveComplete is never raised.
using System;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A handle that moves its Target on the enabled axes.
    /// </summary>
    public class TransformManipulator3D : GroupElement3D
    {
        public event Action<TransformManipulator3D, object> MoveComplete;

        public Element3D Target { get; set; }

        public double SizeScale { get; set; }

        public bool EnableScaling { get; set; }

        public bool EnableScalingX { get; set; }

        public bool EnableScalingY { get; set; }

        public bool EnableScalingZ { get; set; }

        public bool EnableRotation { get; set; }

        public bool EnableRotationX { get; set; }

        public bool EnableRotationY { get; set; }

        public bool EnableRotationZ { get; set; }
    }
}
