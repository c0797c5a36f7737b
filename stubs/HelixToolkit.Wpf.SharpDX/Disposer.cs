// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: its disposal helper.
using System;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Disposes a resource and clears the reference to it.
    /// </summary>
    public static class Disposer
    {
        public static void RemoveAndDispose<T>(ref T resource) where T : class, IDisposable
        {
            resource?.Dispose();
            resource = null;
        }
    }
}
