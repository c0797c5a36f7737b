// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a group of models.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A group of models.
    /// </summary>
    public class GroupModel3D : GroupElement3D
    {
    }
}
