// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a group of elements.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// An element whose children have it as their Parent.
    /// </summary>
    public class GroupElement3D : Element3D
    {
        public GroupElement3D()
        {
            this.Children = new ObservableElement3DCollection(this.AddLogicalChild, this.RemoveLogicalChild);
        }

        public ObservableElement3DCollection Children { get; }
    }
}
