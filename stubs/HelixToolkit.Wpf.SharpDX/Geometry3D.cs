// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a geometry of positions and indices.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Positions and the indices that join them, three to a triangle.
    /// </summary>
    public class Geometry3D
    {
        public Vector3Collection Positions { get; set; } = new Vector3Collection();

        public IntCollection Indices { get; set; } = new IntCollection();
    }
}
