// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a list of indices.
using System.Collections.Generic;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A list of indices.
    /// </summary>
    public class IntCollection : List<int>
    {
        public IntCollection()
        {
        }

        public IntCollection(IEnumerable<int> items) : base(items)
        {
        }
    }
}
