// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the 3D viewport. It renders nothing: FindHits finds no hits and ZoomExtents does nothing.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// The viewport control; its Items have it as their Parent.
    /// </summary>
    public class Viewport3DX : Control, IDisposable
    {
        public Viewport3DX()
        {
            this.Items = new ObservableElement3DCollection(this.AddLogicalChild, this.RemoveLogicalChild);
        }

        public ObservableElement3DCollection Items { get; }

        public PerspectiveCamera Camera { get; set; }

        public DefaultEffectsManager EffectsManager { get; set; }

        public Brush TextBrush { get; set; }

        public bool EnableCurrentPosition { get; set; }

        public Point3D CurrentPosition { get; set; }

        public List<HitTestResult> FindHits(Point point)
        {
            return new List<HitTestResult>();
        }

        public void ZoomExtents(double animationTime)
        {
        }

        public void Dispose()
        {
        }
    }
}
