// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a mesh that the mouse drags along the allowed axes; here nothing drags it.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A mesh with the axes it may be dragged along.
    /// </summary>
    public class DraggableGeometryModel3D : MeshGeometryModel3D
    {
        public bool DragX { get; set; } = true;

        public bool DragY { get; set; } = true;

        public bool DragZ { get; set; } = true;
    }
}
