// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a list of positions or normals.
using System.Collections.Generic;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A list of vectors.
    /// </summary>
    public class Vector3Collection : List<Vector3>
    {
        public Vector3Collection()
        {
        }

        public Vector3Collection(int capacity) : base(capacity)
        {
        }
    }
}
