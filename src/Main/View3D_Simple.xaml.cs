using System.Windows.Controls;

namespace PLC.Viewport.Main
{
    /// <summary>
    /// A view holding only the viewport.
    /// </summary>
    public partial class View3D_Simple : UserControl
    {
        public View3D_Simple()
        {
            InitializeComponent();
        }
    }
}
