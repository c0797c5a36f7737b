// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: its mesh helper, the normals only.
using System.Collections.Generic;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Computes the normals of a triangle mesh.
    /// </summary>
    public static class MeshGeometryHelper
    {
        /// <summary>
        /// Each position gets the sum of the normals of the triangles that use it, normalised.
        /// </summary>
        public static Vector3Collection CalculateNormals(IList<Vector3> positions, IList<int> triangleIndices)
        {
            var normals = new Vector3Collection(positions.Count);
            normals.AddRange(new Vector3[positions.Count]);
            for (int i = 0; i + 2 < triangleIndices.Count; i += 3)
            {
                int a = triangleIndices[i], b = triangleIndices[i + 1], c = triangleIndices[i + 2];
                var normal = Vector3.Cross(positions[b] - positions[a], positions[c] - positions[a]);
                normals[a] += normal;
                normals[b] += normal;
                normals[c] += normal;
            }

            for (int i = 0; i < normals.Count; i++)
            {
                normals[i] = Vector3.Normalize(normals[i]);
            }

            return normals;
        }
    }
}
