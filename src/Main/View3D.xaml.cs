using System.Windows.Controls;

namespace PLC.Viewport.Main
{
    /// <summary>
    /// The measurement view: the viewport, the cursor readout and the position panel.
    /// </summary>
    public partial class View3D : UserControl
    {
        public View3D()
        {
            InitializeComponent();
        }
    }
}
