/*
 * Builds a six-axis robot arm in a 3D viewport as a chain of contour models, Base through A6, with
 * a billboard label hung under each link. The constructor creates four post-effect meshes (x-ray
 * grid, red border, yellow glow, x-ray line) and adds them to the viewport at once. It also
 * creates the robot models and labels, but leaves them empty and unlinked. Init places each model
 * at a point taken from a RobotStruct, nests the chain and puts the base into the viewport.
 * ShowRobotModel then shows or hides the whole arm by adding or removing only the base.
 */
using HelixToolkit.Wpf.SharpDX;
using Media3D = System.Windows.Media.Media3D;
using PLC.Viewport.Overlay;
using System;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Point = System.Windows.Point;

namespace PLC.Viewport.Main
{
    public class MainRobotView : MainSimpleModel
    {
        public PostEffectMeshXRayGrid xrayGrid;  // xray용 그리드
        public PostEffectMeshBorderHighlight border; // 오브젝트 테두리를 빨간색으로 표시
        public PostEffectMeshOutlineBlur outlineGlow; // 노란색 외곽선 블러 효과
        public PostEffectMeshXRay xrayLine; // X-ray 효과

        /// <summary>
        /// Holds one point for the base and for each axis A1 to A6, which Init passes to the
        /// matching model's MoveTo. It is a struct, so Init works on a copy, and later changes to
        /// the caller's value do not move the models.
        /// </summary>
        public struct RobotStruct
        {
            public Vector3D Base;
            public Vector3D A1;
            public Vector3D A2;
            public Vector3D A3;
            public Vector3D A4;
            public Vector3D A5;
            public Vector3D A6;

            /// <summary>
            /// These Move methods assign absolute coordinates rather than adding offsets.
            /// </summary>
            public void MoveBase(double x, double y, double z)
            {
                Base.X = x;
                Base.Y = y;
                Base.Z = z;
            }

            public void MoveA1(double x, double y, double z)
            {
                A1.X = x;
                A1.Y = y;
                A1.Z = z;
            }

            public void MoveA2(double x, double y, double z)
            {
                A2.X = x;
                A2.Y = y;
                A2.Z = z;
            }

            public void MoveA3(double x, double y, double z)
            {
                A3.X = x;
                A3.Y = y;
                A3.Z = z;
            }

            public void MoveA4(double x, double y, double z)
            {
                A4.X = x;
                A4.Y = y;
                A4.Z = z;
            }

            public void MoveA5(double x, double y, double z)
            {
                A5.X = x;
                A5.Y = y;
                A5.Z = z;
            }

            public void MoveA6(double x, double y, double z)
            {
                A6.X = x;
                A6.Y = y;
                A6.Z = z;
            }
        }

        /// <summary>
        /// Each label goes under the model declared just after it. For example, LabelA1 becomes a
        /// child of RobotModelBase, and LabelA6 a child of RobotModelA5.
        /// </summary>
        public BillboardTextModel3D LabelA1;
        public ModelContour3D RobotModelBase;

        public BillboardTextModel3D LabelA2;
        public ModelContour3D RobotModelA1;

        public BillboardTextModel3D LabelA3;
        public ModelContour3D RobotModelA2;

        public BillboardTextModel3D LabelA4;
        public ModelContour3D RobotModelA3;

        public BillboardTextModel3D LabelA5;
        public ModelContour3D RobotModelA4;

        public BillboardTextModel3D LabelA6;
        public ModelContour3D RobotModelA5;

        /// <summary>
        /// Last link in the chain. Init gives it no children and no label.
        /// </summary>
        public ModelContour3D RobotModelA6;

        /// <summary>
        /// Reports whether the base is among the viewport items. Once Init has nested everything
        /// under the base, adding or removing it shows or hides every segment and label at once.
        /// </summary>
        public bool ShowRobotModel
        {
            get =>Viewport3D.Items.Contains(RobotModelBase);
            set
            {
                // Comparing with the current state first stops the base from being added twice, or
                // removed when it is absent.
                if(ShowRobotModel != value)
                {
                    if (value)
                    {
                        Viewport3D.Items.Add(RobotModelBase);
                    }
                    else
                    {
                        Viewport3D.Items.Remove(RobotModelBase);
                    }
                }
            }
        }

        /// <summary>
        /// The effects are added to the viewport here, but the robot stays out of the items until
        /// Init runs. Each effect uses the same string for Name and EffectName.
        /// </summary>
        public MainRobotView(View3D_Simple Viewport) : base(Viewport)
        {
            xrayGrid = new PostEffectMeshXRayGrid()
            {
                Name = "xrayGrid",
                EffectName ="xrayGrid",
                GridDensity = 4
            };
            border = new PostEffectMeshBorderHighlight()
            {
                Name = "border",
                EffectName ="border",
                Color = Colors.Red
            };
            outlineGlow = new PostEffectMeshOutlineBlur()
            {
                Name = "outlineGlow",
                EffectName = "outlineGlow",
                NumberOfBlurPass = 6,
                Color = Colors.Yellow
            };
            xrayLine = new PostEffectMeshXRay()
            {
                Name = "xrayLine",
                EffectName = "xrayLine",
            };

            // Created empty here. Positions and parent links come only from Init.
            RobotModelBase = new ModelContour3D();
            LabelA1 = new BillboardTextModel3D();
            RobotModelA1 = new ModelContour3D();
            LabelA2 = new BillboardTextModel3D();
            RobotModelA2 = new ModelContour3D();
            LabelA3 = new BillboardTextModel3D();
            RobotModelA3 = new ModelContour3D();
            LabelA4 = new BillboardTextModel3D();
            RobotModelA4 = new ModelContour3D();
            LabelA5 = new BillboardTextModel3D();
            RobotModelA5 = new ModelContour3D();
            LabelA6 = new BillboardTextModel3D();
            RobotModelA6 = new ModelContour3D();

            Viewport3D.Items.Add(xrayGrid);
            Viewport3D.Items.Add(border);
            Viewport3D.Items.Add(outlineGlow);
            Viewport3D.Items.Add(xrayLine);
        }

        public void Init(RobotStruct RobotShape)
        {
            // Each model is moved to its own point from the struct, with the coordinates passed
            // exactly as stored.
            RobotModelBase.MoveTo(RobotShape.Base.X, RobotShape.Base.Y, RobotShape.Base.Z);
            RobotModelA1.MoveTo(RobotShape.A1.X, RobotShape.A1.Y, RobotShape.A1.Z);
            RobotModelA2.MoveTo(RobotShape.A2.X, RobotShape.A2.Y, RobotShape.A2.Z);
            RobotModelA3.MoveTo(RobotShape.A3.X, RobotShape.A3.Y, RobotShape.A3.Z);
            RobotModelA4.MoveTo(RobotShape.A4.X, RobotShape.A4.Y, RobotShape.A4.Z);
            RobotModelA5.MoveTo(RobotShape.A5.X, RobotShape.A5.Y, RobotShape.A5.Z);
            RobotModelA6.MoveTo(RobotShape.A6.X, RobotShape.A6.Y, RobotShape.A6.Z);

            // Each model takes the next model and the next label as children. This gives the chain
            // Base → A1 → A2 → A3 → A4 → A5 → A6.
            RobotModelBase.Children.Add(RobotModelA1);
            RobotModelBase.Children.Add(LabelA1);
            RobotModelA1.Children.Add(RobotModelA2);
            RobotModelA1.Children.Add(LabelA2);
            RobotModelA2.Children.Add(RobotModelA3);
            RobotModelA2.Children.Add(LabelA3);
            RobotModelA3.Children.Add(RobotModelA4);
            RobotModelA3.Children.Add(LabelA4);
            RobotModelA4.Children.Add(RobotModelA5);
            RobotModelA4.Children.Add(LabelA5);
            RobotModelA5.Children.Add(RobotModelA6);
            RobotModelA5.Children.Add(LabelA6);

            // The Contains check keeps the base from appearing twice in the viewport items.
            if (!Viewport3D.Items.Contains(RobotModelBase))
            {
                Viewport3D.Items.Add(RobotModelBase);
            }

            ShowRobotModel = true;
        }


    }
}
