using System;
using PLC.Viewport.Main;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// Position and direction of a point marker. Every change is raised, so the position panel's
    /// bindings follow it.
    /// </summary>
    public class TransformPoint : ObservableObject
    {
        private double x;
        private double y;
        private double z;
        private double dirX;
        private double dirY;
        // The direction starts toward the camera that MainViewModel sets up.
        private double dirZ = -1;

        /// <summary>
        /// Raised by Ret when a drag of the point ends.
        /// </summary>
        public event EventHandler Returned;

        public double X { get => this.x; set => SetValue(ref this.x, value); }

        public double Y { get => this.y; set => SetValue(ref this.y, value); }

        public double Z { get => this.z; set => SetValue(ref this.z, value); }

        public double DirX { get => this.dirX; set => SetValue(ref this.dirX, value); }

        public double DirY { get => this.dirY; set => SetValue(ref this.dirY, value); }

        public double DirZ { get => this.dirZ; set => SetValue(ref this.dirZ, value); }

        /// <summary>
        /// Ends a drag: the marker takes its moved place back into this point.
        /// </summary>
        public void Ret()
        {
            this.Returned?.Invoke(this, EventArgs.Empty);
        }
    }
}
