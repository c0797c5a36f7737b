// Stand-in for Net3dBool, which no registry here serves: a solid that holds the mesh it was made from.
using OpenToolkit.Mathematics;

namespace Net3dBool
{
    /// <summary>
    /// A solid made of vertices and triangle indices, given back as they were handed in.
    /// </summary>
    public class Solid
    {
        private readonly Vector3d[] vertices;
        private readonly int[] indices;

        public Solid(Vector3d[] vertices, int[] indices)
        {
            this.vertices = vertices;
            this.indices = indices;
        }

        public Vector3d[] GetVertices()
        {
            return this.vertices;
        }

        public int[] GetIndices()
        {
            return this.indices;
        }
    }
}
