/*
 * Builds a WPF window with two columns. The left column holds a View3D whose view model gets one
 * overlay layer. That layer holds a point marker and, when a path argument is given, one model
 * shape per part loaded from that file. The right column holds a View3D_Simple, handed to a robot
 * view together with a shape set by six axis moves. The view model's select and move events
 * rewrite the window title.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using HelixToolkit.Wpf.SharpDX;
using PLC.Viewport.Main;
using PLC.Viewport.Overlay;

namespace Viewer
{
    /// <summary>
    /// Shows a model file with a point marker beside a robot arm; the window's title tells what is
    /// selected or moved.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF objects need a single-threaded apartment thread, and creating the Application or
        /// window on another kind of thread throws.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var application = new Application();
            var window = new Window { Title = "Viewer" };
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition());

            var view = new View3D();
            var model = new MainViewModel(view);
            var layer = new Overlay3D();
            layer.Children.Add(new PointContour3D());
            // Only the first argument is used, as the path of a model file; later arguments are
            // ignored.
            if (args.Length > 0)
            {
                foreach (var part in ModelImporter.Load(args[0]))
                {
                    // Each loaded part gets its own ModelContour3D in the same layer as the
                    // marker.
                    var contour = new ModelContour3D();
                    contour.Children.Add(new MeshGeometryModel3D { Geometry = part.Geometry });
                    layer.Children.Add(contour);
                }
            }

            model.Overlays.Children.Add(layer);
            model.SelectChanged += (sender, selected) => window.Title = "Selected " + selected.GetType().Name;
            // The format gives three decimals, so an X of 1.5 shows as 1.500.
            model.RoiChanged += (sender, point) => window.Title = $"Moved to {point.Point.X:0.000}, {point.Point.Y:0.000}, {point.Point.Z:0.000}";
            grid.Children.Add(view);

            var simple = new View3D_Simple();
            // Column 1 is the right one; the view added above sets no column, so it stays in
            // column 0.
            Grid.SetColumn(simple, 1);
            grid.Children.Add(simple);
            var robot = new MainRobotView(simple);
            var shape = new MainRobotView.RobotStruct();
            shape.MoveA1(0, 0, 10);
            shape.MoveA2(0, 0, 20);
            shape.MoveA3(15, 0, 0);
            shape.MoveA4(10, 0, 0);
            shape.MoveA5(5, 0, 0);
            shape.MoveA6(2, 0, 0);
            // The six axis moves are set on the shape before Init receives it.
            robot.Init(shape);

            window.Content = grid;
            application.Run(window);
        }
    }
}
