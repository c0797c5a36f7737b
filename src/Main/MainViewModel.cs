/*
 * Builds and drives a HelixToolkit SharpDX 3D view inside a View3D control. The constructor
 * creates a hidden direction point, a translate-only manipulator, four post effects, a perspective
 * camera and an overlay layer, and hooks mouse and load handlers onto the inner viewport. A left
 * click hit-tests the scene and walks each hit up to its owning contour with GetChildParent. When
 * that contour sits under an Overlay3D, it is stored in SelectObject and SelectChanged is raised;
 * a point also gets the manipulator attached. When a manipulator drag finishes, RoiChanged is
 * raised with the moved point, and Dispose releases the viewport and its effects manager once.
 */
using HelixToolkit.Wpf.SharpDX;
using SharpDX;
using PLC.Viewport.Base;
using PLC.Viewport.Overlay;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using static PLC.Viewport.Overlay.PointContour3D;
using Color = System.Windows.Media.Color;
using PerspectiveCamera = HelixToolkit.Wpf.SharpDX.PerspectiveCamera;
using Point = System.Windows.Point;
using Vector3D = System.Windows.Media.Media3D.Vector3D;
using static PLC.Viewport.Main.MainViewModel;
using System.Windows.Controls;

namespace PLC.Viewport.Main
{
    /// <summary>
    /// Holds the view state shared by the handlers: SelectObject, Manipulator and PointTo are
    /// public fields read and written on each mouse event, so callers that replace them change what
    /// the next click works on.
    /// </summary>
    public class MainViewModel : IDisposable
    {
        // ===================================================================================
        // 【視覺效果設定區】
        // 這裡定義所有會用到的視覺效果，但不決定誰要用它。
        // ===================================================================================

        // 1. 基礎網格 (地板 X-Ray)
        public PostEffectMeshXRayGrid xrayGrid = new PostEffectMeshXRayGrid()
        {
            Name = "Grid3DXray", // 確保名稱跟 XAML 裡的一樣
            EffectName = "Grid3DXray",
            GridDensity = 4
        };

        // 2. 硬邊界發光 (直接疊加型，色彩鮮艷)
        public PostEffectMeshBorderHighlight border = new PostEffectMeshBorderHighlight()
        {
            Name = "MeshHighlight",
            EffectName = "MeshHighlight",
            Color = Colors.Red
        };

        // 3. 環境發光 (Glow/Blur 型，較柔和)
        public PostEffectMeshOutlineBlur outlineGlow = new PostEffectMeshOutlineBlur()
        {
            Name = "MeshOutlineBlur",
            EffectName = "OutlineBlur",
            NumberOfBlurPass = 6, // 越高越糊
            Color = Colors.Yellow,
        };

        // 4. X-Ray 透視效果 (穿透牆壁可見)
        public PostEffectMeshXRay xrayLine = new PostEffectMeshXRay()
        {
            Name = "MeshXRay",
            EffectName = "MeshXRay"
        };

        // ===================================================================================

        private bool isDisposed;

        /// <summary>
        /// The hosting control; the constructor takes its view1 viewport and GridBlock from it, and
        /// the click handlers toggle its PositionBlock and CurrentPositionBlock.
        /// </summary>
        public View3D Viewport;


        /// <summary>
        /// Built in the constructor from the origin vector and the values 1000, 300 and 0.05.
        /// </summary>
        public BoxContour3D Plane;

        /// <summary>
        /// Checked on each left click on an overlay point: when false the point is still selected
        /// and SelectChanged still fires, but the manipulator is neither attached nor shown and the
        /// point keeps its own drag axes.
        /// </summary>
        public bool ManipulatorEnable = true;
        /// <summary>
        /// One shared manipulator, created collapsed with scaling and rotation off; it is attached
        /// to at most one point at a time and detached by a click on empty space.
        /// </summary>
        public TransformManipulatorEx3D Manipulator;

        /// <summary>
        /// Taken from the control's GridBlock in the constructor.
        /// </summary>
        public System.Windows.Controls.Grid Grid1;

        /// <summary>
        /// Gets or sets the HelixToolkit Viewport.
        /// </summary>
        /// <value>
        /// The viewport3 d.
        /// </value>
        public Viewport3DX Viewport3D;

        /// <summary>
        /// Gets or sets the selected object.
        /// </summary>
        public Element3D SelectObject;

        /// <summary>
        /// Gets or sets the point contour3 d.
        /// </summary>
        /// <value>
        /// The point contour3 d.
        /// </value>
        public PointContour3D PointTo;

        /// <summary>
        /// Manipulator Rotation Attribute
        /// </summary>
        /// <value>
        /// The can rotate.
        /// </value>
        public bool CanRotate
        {
            // Passes straight through to the manipulator and stores nothing here; rotation starts
            // off because the constructor creates the manipulator with EnableRotation false.
            get { return this.Manipulator.EnableRotation; }
            set { this.Manipulator.EnableRotation = value; }
        }

        /// <summary>
        /// Created in the constructor from the hosting control and added last to the viewport
        /// items.
        /// </summary>
        public Overlays3D Overlays;

        /// <summary>
        /// Like CanRotate, the three per-axis switches read and write the manipulator directly.
        /// </summary>
        public bool EnableRotationX
        {
            get { return this.Manipulator.EnableRotationX; }

            set { this.Manipulator.EnableRotationX = value; }
        }

        public bool EnableRotationY
        {
            get { return this.Manipulator.EnableRotationY; }

            set { this.Manipulator.EnableRotationY = value; }
        }

        public bool EnableRotationZ
        {
            get { return this.Manipulator.EnableRotationZ; }

            set { this.Manipulator.EnableRotationZ = value; }
        }

        // event handler delegates.
        public delegate void RoiChangedEventHandler(object sender, PointContour3D Point);

        public delegate void SelectChangedEventHandler(object sender, Element3D Object);

        // Event listeners
        public event RoiChangedEventHandler RoiChanged;

        public event SelectChangedEventHandler SelectChanged;

        // Event triggers
        internal void RaiseRoiChanged(PointContour3D Point)
        {
            // Raised by Manipulator_MoveComplete once a drag ends, with the point that moved.
            if (RoiChanged != null)
                RoiChanged(this, Point);
        }

        internal void RaiseSelectChanged(Element3D Object)
        {
            // Raised from the left-click handler each time a contour under an Overlay3D is picked;
            // SelectObject already holds the same object when it fires.
            if (SelectChanged != null)
                SelectChanged(this, Object);
        }

        #region 隱藏座標方塊
        /// <summary>
        /// Hides the coordinate block; a left click on empty space hides it as well.
        /// </summary>
        public void PositionBlockHidden()
        {
            // 1) 隱藏掉 MainPage 裡顯示座標的方塊
            this.Viewport.PositionBlock.Visibility = Visibility.Hidden;
        }
        #endregion
        #region MouseButtonDown
        /// <summary>
        /// Called when [view mouse down].
        /// </summary>
        /// <param name="Sender">The sender.</param>
        /// <param name="InputEvent">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void OnViewMouseDown(object Sender, MouseButtonEventArgs InputEvent)
        {
            // 👉 偵測「滾輪快速點擊兩次」
            if (InputEvent.ChangedButton == MouseButton.Middle)
            {
                // A middle double-click fits the whole scene into view, animated over 200
                // milliseconds.
                if (InputEvent.ClickCount == 2)
                {
                    // 執行 Zoom Out to Fit
                    Viewport3D.ZoomExtents(200);
                    return; // 🔴 必須 return，不然後面程式碼會以為你在 Pan (平移)
                }
            }

            // 右鍵直接略過 (讓 Helix 原生處理右鍵 Pan)
            if (InputEvent.ChangedButton == MouseButton.Right)
                return;

            // 👉 偵測「按下的是左鍵」(因為右鍵和雙擊都被攔截了，剩下的就是拉框/點擊範本)
            if (InputEvent.ChangedButton == MouseButton.Left)
            {
                // 存下發射出去的射線，方便我們抓對該範本離相機最近的正面
                var hits = this.Viewport3D.FindHits(InputEvent.GetPosition(this.Viewport3D)).ToList();
                // Stays null unless a hit resolves to a point or to the manipulator; the
                // empty-space reset below depends on that.
                Element3D modelHit = null;

                // With at least one hit the old selection is cleared first, so a hit that matches
                // nothing or is rejected leaves SelectObject null; no SelectChanged is raised for
                // this clearing.
                if (hits.Count > 0)
                {
                    this.SelectObject = null;
                    // Hits are taken in the order FindHits returns them, and the first one that
                    // resolves to a handled type ends the loop, even when that object is then
                    // rejected.
                    for (int i = 0; i <= hits.Count - 1; i++)
                    {
                        if (hits[i].ModelHit is Element3D item)
                        {
                            // GetChildParent only ever returns a point, the manipulator, a
                            // CompositeModel3D or null, so each type test below can match only one
                            // of those; a hit that resolves to null or to no listed type moves on
                            // to the next hit.
                            if (GetChildParent(item) is PointContour3D Point)
                            {
                                // A point outside an Overlay3D is not selected but still sets
                                // modelHit, so the current manipulator and coordinate display are
                                // left alone.
                                if (Point.Parent is Overlay3D)
                                {
                                    this.SelectObject = Point;
                                    this.RaiseSelectChanged(this.SelectObject);
                                    // The handle takes the point, and moves it in place of its own drag axes.
                                    if (this.ManipulatorEnable)
                                    {
                                        this.Manipulator.Target = Point;
                                        this.Manipulator.Visibility = Visibility.Visible;
                                        Point.MovePoint.DragX = false;
                                        Point.MovePoint.DragY = false;
                                        Point.MovePoint.DragZ = false;
                                    }
                                }
                                modelHit = item; 
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            // For the other contour types a parent that is not an Overlay3D stops
                            // the search with nothing selected, and modelHit stays null, so the
                            // empty-space reset below can still run.
                            if (GetChildParent(item) is LineContour3D Line)
                            {
                                if (!(Line.Parent is Overlay3D))
                                    break;
                                this.SelectObject = Line;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is CurveContour3D Curve)
                            {
                                if (!(Curve.Parent is Overlay3D))
                                    break;
                                this.SelectObject = Curve;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is BoxContour3D Box)
                            {
                                if (!(Box.Parent is Overlay3D))
                                    break;
                                this.SelectObject = Box;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is CircleContour3D Circle)
                            {
                                if (!(Circle.Parent is Overlay3D))
                                    break;
                                this.SelectObject = Circle;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is ModelContour3D Model)
                            {
                                if (!(Model.Parent is Overlay3D))
                                    break;
                                this.SelectObject = Model;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is PointCloudContour3D PointCloud)
                            {
                                if (!(PointCloud.Parent is Overlay3D))
                                    break;
                                this.SelectObject = PointCloud;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is PolylineContour3D Polyline)
                            {
                                if (!(Polyline.Parent is Overlay3D))
                                    break;
                                this.SelectObject = Polyline;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is RectangleContour3D Rectangle)
                            {
                                if (!(Rectangle.Parent is Overlay3D))
                                    break;
                                this.SelectObject = Rectangle;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            if (GetChildParent(item) is SurfacePlotContour3D PlotContour)
                            {
                                if (!(PlotContour.Parent is Overlay3D))
                                    break;
                                this.SelectObject = PlotContour;
                                this.RaiseSelectChanged(this.SelectObject);
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                            // SelectObject stays null, but modelHit is set so the reset below does
                            // not detach the manipulator from its point while its handles are
                            // being used.
                            if (GetChildParent(item) is TransformManipulatorEx3D Manip)
                            {
                                modelHit = item;
                                break; // 🔴 只要抓到一個實體就離開迴圈，絕不往後面找
                            }
                        }
                    }
                }
                else
                {
                    // No hits at all also clears the selection, again without raising
                    // SelectChanged.
                    this.SelectObject = null;
                }

                // Runs only when no point or manipulator was hit and PointTo is hidden; while
                // PointTo is visible the manipulator keeps its target. Example: with PointTo
                // hidden, clicking a line under an Overlay3D selects the line and also detaches
                // the manipulator from any point selected before.
                if (modelHit == null && PointTo.Visibility == Visibility.Hidden)          //沒有選到物件
                {
                    // Turns the cursor-position readout on while the button is held; OnViewMouseUp
                    // switches it off again.
                    this.Viewport3D.EnableCurrentPosition = true;
                    if (this.Viewport3D.EnableCurrentPosition)       //滑鼠為十字
                        this.Viewport.CurrentPositionBlock.Visibility = Visibility.Visible;
                    else
                        this.Viewport.CurrentPositionBlock.Visibility = Visibility.Collapsed;

                    this.Viewport.PositionBlock.Visibility = Visibility.Hidden;
                    // Before detaching, the previous target point gets its own drag axes back,
                    // undoing what selecting it turned off.
                    if (this.Manipulator.Target is PointContour3D manip_pview)
                    {
                        manip_pview.MovePoint.DragX = true;
                        manip_pview.MovePoint.DragY = true;
                        manip_pview.MovePoint.DragZ = true;
                    }
                    this.Manipulator.Target = null;
                    this.Manipulator.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Change current mouse enable and disable.
        /// </summary>
        /// <param name="Sender">The sender.</param>
        /// <param name="InputEvent">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        private void OnViewMouseUp(object Sender, MouseButtonEventArgs InputEvent)
        {
            // Only turn OFF the temporary pan crosshair here
            this.Viewport3D.EnableCurrentPosition = false;
            // Runs on every button release, right and middle included, so the readout shown by a
            // left press is always collapsed again.
            if (this.Viewport3D.EnableCurrentPosition)       //滑鼠為十字
                this.Viewport.CurrentPositionBlock.Visibility = Visibility.Visible;
            else
                this.Viewport.CurrentPositionBlock.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region 取模型的origin模型
        /// <summary>
        /// 放入模型子物件，找出模型物件
        /// </summary>
        private Element3D GetChildParent(Element3D Model)
        {
            // Walks up from a hit element to the object that owns it: a point or the manipulator
            // is returned as soon as it is met, the first CompositeModel3D on the way up is
            // returned, and anything else defers to its parent. Example: a mesh in a GroupModel3D
            // in a composite contour resolves mesh, then group, then contour. Returns null when
            // the chain ends or a parent is not an Element3D.
            if (Model is PointContour3D)
                return Model;
            if (Model is TransformManipulatorEx3D)
                return Model;

            CompositeModel3D composite = Model as CompositeModel3D;
            if (composite != null)
                return composite;

            // A group whose parent is not an Element3D falls through to the same parent test below
            // and so yields null.
            GroupModel3D sGrp = Model as GroupModel3D;
            if (sGrp != null)
            {
                Element3D pEle = sGrp.Parent as Element3D;
                if (pEle != null)
                    return (GetChildParent(pEle));
            }

            if (Model.Parent != null)
            {
                Element3D pEle = Model.Parent as Element3D;
                if (pEle != null)
                    return (GetChildParent(pEle));
            }
            return null;
        }
        #endregion

        /// <summary>
        /// DefaultDistance puts the camera on the Z axis looking at the origin: with the default
        /// 100 it sits at (0, 0, -100) and looks along +Z by 100, with up set to -Y so world +Y
        /// points down on screen; the far plane is unbounded.
        /// </summary>
        public MainViewModel(View3D Viewport, double DefaultDistance = 100)
        {
            this.Viewport = Viewport;
            // TransformManipulatorEx3D finds this model through the viewport's DataContext.
            Viewport.DataContext = this;
            this.PointTo = new PointContour3D
            {
                Visibility = Visibility.Hidden, // 初始是隱藏的
                ArrowLength = 3,
                ShowDirArrow = true
            };
            this.Plane = new BoxContour3D(new Vector3(0, 0, 0), 1000f, 300f, 0.05f);
            // Only translation stays enabled; rotation can be switched on later through CanRotate
            // and the per-axis properties.
            this.Manipulator = new TransformManipulatorEx3D
            {
                SizeScale = 1f,
                EnableScaling = false,
                EnableScalingX = false,
                EnableScalingY = false,
                EnableScalingZ = false,
                EnableRotation = false,
                Visibility = Visibility.Collapsed,
            };

            this.Grid1 = Viewport.GridBlock;
            this.Viewport3D = Viewport.view1;
            this.Viewport3D.MouseDown += OnViewMouseDown;
            this.Viewport3D.MouseUp += OnViewMouseUp;
            this.Viewport3D.Loaded += View3D_Loaded;

            this.Viewport3D.Items.Add(this.PointTo);
            this.Viewport3D.Items.Add(this.Manipulator);
            // MoveComplete is what turns a finished drag into a RoiChanged event.
            this.Manipulator.MoveComplete += this.Manipulator_MoveComplete;

            // 應用特效
            this.Viewport3D.Items.Add(xrayGrid);   // 加入地板網格
            this.Viewport3D.Items.Add(border);     // 加入硬邊界發光
            this.Viewport3D.Items.Add(outlineGlow);// 加入環境模糊發光
            this.Viewport3D.Items.Add(xrayLine);   // 加入X-Ray 透視

            // ==========================================
            // 👉 特效與組裝鏡頭 (非常重要！)
            // ==========================================
            // 1. 給 3D 畫布安裝特效管理器 (讓 HlslShaders 目錄下的顯卡特效可被讀取)
            this.Viewport3D.EffectsManager = new DefaultEffectsManager();

            this.Viewport3D.TextBrush = Brushes.White;

            // 2. 顯式宣告並組裝透視鏡頭
            this.Viewport3D.Camera = new HelixToolkit.Wpf.SharpDX.PerspectiveCamera
            {
                Position = new System.Windows.Media.Media3D.Point3D(0, 0, -DefaultDistance),
                LookDirection = new System.Windows.Media.Media3D.Vector3D(0,0, DefaultDistance),   
                UpDirection = new System.Windows.Media.Media3D.Vector3D(0, -1, 0),
                FarPlaneDistance = double.PositiveInfinity,
                NearPlaneDistance = 0.001  // 越近越好看，但是會失去Z值順序
            };


            // ==========================================
            // 自製的 3D Overlay Helper
            this.Overlays = new Overlays3D(Viewport);
            // Added after the effects manager and camera are set, last among the viewport items.
            this.Viewport3D.Items.Add(this.Overlays);
        }

        /// <summary>
        /// Queued at ContextIdle so the fit runs after pending layout and rendering work on the UI
        /// thread; it runs on every Loaded event, so showing the control again fits the view again.
        /// </summary>
        private void View3D_Loaded(object sender, RoutedEventArgs e)
        {
            // 利用 Dispatcher 等視覺渲染完成後再強制置中
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => {
                // 第二個參數 200 代表視角縮放速度
                Viewport3D.ZoomExtents(200);
            }), System.Windows.Threading.DispatcherPriority.ContextIdle);
        }

        #region 處理manipulator（方向箭頭）的事件
        /// <summary>
        /// 處理manipulator（方向箭頭）的事件
        /// </summary>
        private void Manipulator_MoveComplete(TransformManipulator3D sender, object Model)
        {
            // Only draggable geometry is handled; its Parent is cast to PointContour3D, which
            // throws if the geometry belongs to anything else.
            if (Model is DraggableGeometryModel3D sModel)
            {
                PointContour3D point = (PointContour3D)sModel.Parent;
                RaiseRoiChanged(point);
            }
        }

        #endregion

        #region #釋放
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged
        /// resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // isDisposed makes repeated calls do nothing.
            if (!isDisposed)
            {
                // The viewport itself is disposed only on the explicit path; the effects manager
                // below is released on both paths.
                if (disposing)
                {
                    // 通常手動釋放的時候，都是視窗結束了
                    // t dispose all obj
                    this.Viewport3D?.Dispose();

                }
                // 釋放資源的過程
                if (this.Viewport3D?.EffectsManager != null)
                {
                    // The local copy is passed by ref, so RemoveAndDispose nulls that local, not
                    // the viewport's EffectsManager property.
                    System.IDisposable effectsManager = this.Viewport3D.EffectsManager;
                    Disposer.RemoveAndDispose(ref effectsManager);
                }
                isDisposed = true;     //過程中不再進行其他控制
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            this.Dispose(disposing: true);
        }
        #endregion
    }
}
