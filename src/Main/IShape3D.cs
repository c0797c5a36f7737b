/*
 * Defines what a 3D shape exposes: two indices, IsRoi and drag flags, a viewport visibility test,
 * offset and absolute moves, and cloning.
 */
using PLC.Viewport.Main;
using System;

namespace PLC.Viewport.Main
{
    public interface IShape3D
    {
        int Index { get; set; }
        int MainIndex { get; set; }

        bool IsRoi { get; set; }

        bool IsDrag { get; set; }

        bool IsInViewport(View3D Viewport);
        void Move(double dx, double dy, double dz);
        void MoveTo(double x, double y, double z);
        object Clone();
    }
}
