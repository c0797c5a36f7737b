// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a model made of child models.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A model whose children have it as their Parent.
    /// </summary>
    public class CompositeModel3D : Element3D
    {
        public CompositeModel3D()
        {
            this.Children = new ObservableElement3DCollection(this.AddLogicalChild, this.RemoveLogicalChild);
        }

        public ObservableElement3DCollection Children { get; }
    }
}
