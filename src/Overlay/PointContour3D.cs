/*
 * Shows a marker made of a draggable sphere and an arrow child, both placed by the composite's
 * transform. TransformPoint is the shared state: position changes translate the whole marker, and
 * direction changes rebuild the arrow mesh. Ret folds whatever transform a drag left back into the
 * point. ArrowLength and ShowDirArrow affect the arrow only.
 */
using System;
using System.ComponentModel;
using System.Windows;
using HelixToolkit.Wpf.SharpDX;
using SharpDX;
using Media3D = System.Windows.Media.Media3D;

namespace PLC.Viewport.Overlay
{
    /// <summary>
    /// A point marker: a small sphere at Point, and an arrow along Point's direction.
    /// </summary>
    public class PointContour3D : CompositeModel3D
    {
        /// <summary>
        /// The arrow starts collapsed, so ShowDirArrow reads false until set.
        /// </summary>
        private readonly MeshGeometryModel3D arrow = new MeshGeometryModel3D { Visibility = Visibility.Collapsed };
        private double arrowLength = 1;

        public TransformPoint Point { get; } = new TransformPoint();

        public DraggableGeometryModel3D MovePoint { get; } = new DraggableGeometryModel3D();

        public double ArrowLength
        {
            get => this.arrowLength;
            set
            {
                this.arrowLength = value;
                this.BuildArrow();
            }
        }

        public bool ShowDirArrow
        {
            get => this.arrow.Visibility == Visibility.Visible;
            set => this.arrow.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public PointContour3D()
        {
            var builder = new MeshBuilder();
            // Radius 0.5 at the origin, so the translation from Point puts the sphere's centre on
            // it.
            builder.AddSphere(Vector3.Zero, 0.5);
            this.MovePoint.Geometry = builder.ToMeshGeometry3D();
            this.Children.Add(this.MovePoint);
            this.Children.Add(this.arrow);
            // The handlers are attached last, after both children exist, since each of them
            // touches the arrow or the transform.
            this.BuildArrow();
            this.Point.PropertyChanged += this.OnPointChanged;
            this.Point.Returned += this.OnPointReturned;
        }

        private void OnPointChanged(object sender, PropertyChangedEventArgs e)
        {
            // DirX, DirY and DirZ start with "Dir" and rebuild the arrow; X, Y and Z move the
            // marker.
            if (e.PropertyName.StartsWith("Dir"))
                this.BuildArrow();
            else
                this.MoveMarker();
        }

        /// <summary>
        /// Takes the place a drag left in the transform into Point: its translation, and the
        /// direction turned by its rotation. The rotation then lives in the arrow, so the transform
        /// keeps only the translation.
        /// </summary>
        private void OnPointReturned(object sender, EventArgs e)
        {
            // The matrix and turned direction are taken before any setter runs, because each X, Y
            // or Z set reaches MoveMarker and replaces HxTransform3D. Transforming a Vector3D
            // applies the rotation and scale but not the offset.
            var matrix = this.HxTransform3D.Value;
            var dir = matrix.Transform(new Media3D.Vector3D(this.Point.DirX, this.Point.DirY, this.Point.DirZ));
            this.Point.X = matrix.OffsetX;
            this.Point.Y = matrix.OffsetY;
            this.Point.Z = matrix.OffsetZ;
            this.Point.DirX = dir.X;
            this.Point.DirY = dir.Y;
            this.Point.DirZ = dir.Z;
            this.MoveMarker();
        }

        private void MoveMarker()
        {
            this.HxTransform3D = new Media3D.TranslateTransform3D(this.Point.X, this.Point.Y, this.Point.Z);
        }

        private void BuildArrow()
        {
            // With direction (0,3,4) and length 2, dir is (0,0.6,0.8), so the tip is at
            // (0,1.2,1.6) and the diameter is 0.2.
            var dir = Vector3.Normalize(new Vector3((float)this.Point.DirX, (float)this.Point.DirY, (float)this.Point.DirZ));
            var builder = new MeshBuilder();
            builder.AddArrow(Vector3.Zero, dir * (float)this.arrowLength, this.arrowLength / 10);
            this.arrow.Geometry = builder.ToMeshGeometry3D();
        }
    }
}
