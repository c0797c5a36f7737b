// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the manager of the shaders; it holds none.
using System;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// The shader effects a viewport draws with.
    /// </summary>
    public class DefaultEffectsManager : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
