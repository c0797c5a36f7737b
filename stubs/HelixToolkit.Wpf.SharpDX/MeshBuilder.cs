// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: its mesh builder. It tessellates nothing: every mesh it gives is empty.
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Builds a mesh from spheres, arrows and boxes.
    /// </summary>
    public class MeshBuilder
    {
        public void AddSphere(Vector3 center, double radius)
        {
        }

        public void AddArrow(Vector3 point1, Vector3 point2, double diameter)
        {
        }

        public void AddBox(Vector3 center, double xlength, double ylength, double zlength)
        {
        }

        public MeshGeometry3D ToMeshGeometry3D()
        {
            return new MeshGeometry3D();
        }
    }
}
