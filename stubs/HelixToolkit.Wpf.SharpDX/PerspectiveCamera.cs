// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the perspective camera.
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Where the camera stands, where it looks, and its clip distances.
    /// </summary>
    public class PerspectiveCamera
    {
        public Point3D Position { get; set; }

        public Vector3D LookDirection { get; set; }

        public Vector3D UpDirection { get; set; }

        public double FarPlaneDistance { get; set; }

        public double NearPlaneDistance { get; set; }
    }
}
