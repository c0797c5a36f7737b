/*
 * Shows and binds an edit panel when a point in the 3D view is grabbed. On mouse press, the
 * viewport's X, Y and Z text boxes are bound to the grabbed point. When the view model allows
 * rotation, A, B and C are bound as well; otherwise the rotation rows are removed and those fields
 * hidden. The panel is then tinted and shown. On mouse release, Ret is called on the same point.
 * Both handlers treat Target as a PointContour3D.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf.SharpDX;
using PLC.Viewport.Overlay;
using PLC.Viewport.Main;

namespace PLC.Viewport.Base;

public class TransformManipulatorEx3D : TransformManipulator3D
{
    /// <summary>
    /// Subscribing here means every press and release on this manipulator runs the two handlers
    /// below.
    /// </summary>
    public TransformManipulatorEx3D()
    {
        this.Mouse3DDown += OnMouse3DDown;

        this.Mouse3DUp += OnMouse3DUp;
    }

    private void OnMouse3DUp(object sender, MouseUp3DEventArgs args)
    {
        var contour = this.Target as PointContour3D;
 
        // Runs once the drag ends, on the same point the press handler bound.
        contour.Point.Ret();

    }

    private void OnMouse3DDown(object sender, MouseDown3DEventArgs args)
    {
        var viewModel = args.Viewport.DataContext as MainViewModel;

        // All bindings share this one point, so typing in any box writes straight into the point
        // under the manipulator.
        TransformPoint point = ((PointContour3D)this.Target).Point;
 

        // PropertyChanged pushes each edit to point as it is typed. "0.000" shows three decimals, so
        // 1.5 appears as "1.500".
        viewModel.Viewport.X.SetBinding(TextBox.TextProperty, new Binding(nameof(point.X))
        {
            Source = point,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            StringFormat ="0.000"
        });
        viewModel.Viewport.Y.SetBinding(TextBox.TextProperty, new Binding(nameof(point.Y))
        {
            Source = point, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, StringFormat = "0.000"
        });
        viewModel.Viewport.Z.SetBinding(TextBox.TextProperty, new Binding(nameof(point.Z))
        {
            Source = point,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            StringFormat = "0.000"
        });
        // CanRotate decides whether the direction fields are bound or removed from the panel.
        if (viewModel.CanRotate)
        {
            // A, B and C map to DirX, DirY and DirZ.
            viewModel.Viewport.A.SetBinding(TextBox.TextProperty, new Binding(nameof(point.DirX))
            {
                Source = point,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                StringFormat = "0.000"
            });
            viewModel.Viewport.B.SetBinding(TextBox.TextProperty, new Binding(nameof(point.DirY))
            {
                Source = point,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                StringFormat = "0.000"
            });
            viewModel.Viewport.C.SetBinding(TextBox.TextProperty, new Binding(nameof(point.DirZ))
            {
                Source = point,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                StringFormat = "0.000"
            });
        }
        else
        {
            // Rows are removed at index 3 until only rows 0–2 remain. For example, with five rows,
            // index 3 is removed twice.
            if (viewModel.Viewport.PositionBlock.RowDefinitions.Count > 3)
                while (viewModel.Viewport.PositionBlock.RowDefinitions.Count > 3)

                {
                    viewModel.Viewport.PositionBlock.RowDefinitions.RemoveAt(3);
                
                }
            viewModel.Viewport.AA.Visibility = Visibility.Collapsed;
            viewModel.Viewport.BB.Visibility = Visibility.Collapsed;
            viewModel.Viewport.CC.Visibility = Visibility.Collapsed;
            viewModel.Viewport.A.Visibility = Visibility.Collapsed;
            viewModel.Viewport.B.Visibility = Visibility.Collapsed;
            viewModel.Viewport.C.Visibility = Visibility.Collapsed;
        }


        // The panel is shown only after its bindings and layout are set.
        viewModel.Viewport.PositionBlock.Background = Brushes.LimeGreen;
        viewModel.Viewport.PositionBlock.Visibility = Visibility.Visible;
    }
}
