// Stand-in for OpenToolkit.Mathematics, which no registry here serves: the double vector CsgHelper builds.
namespace OpenToolkit.Mathematics
{
    /// <summary>
    /// A vector of three doubles.
    /// </summary>
    public struct Vector3d
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3d(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
    }
}
