// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: one hit of a pick.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// One hit of a pick: the model that was hit.
    /// </summary>
    public class HitTestResult
    {
        public object ModelHit { get; set; }
    }
}
