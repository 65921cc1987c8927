/*
 * Hosts a 3D graph in a Windows Forms panel and lets the user turn, zoom, pan, print and copy it.
 * Load creates the Graph3DMathClass from the panel's current size, and OnResize keeps that size in
 * step. Camera and view methods pass their work to Graph3D and then invalidate the panel so it
 * repaints. OnPaint only sets the Graphics quality for RenderType before base painting. A
 * left-button drag becomes a count of single-step rotations when the button is released. Printing
 * shares one PrintDocument among page setup, print and preview, and its PrintPage handler captures
 * the control as a bitmap and lays it out by the chosen PrintScreen mode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using sydetro.Type;
using System.Drawing;
using sydetro.Win.Tool.Graph;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Graph3D must be set by Load before any camera, zoom, axis or view method runs, because those
    /// methods use it directly. Only OnResize checks it for null.
    /// </summary>
    public class Graph3DEx : PanelD
    {
        /// <summary>
        /// Chosen in OnPaint, where FastNoAntiAlias picks the high-speed Graphics settings unless
        /// the property is changed.
        /// </summary>
        private RenderTypes _RenderTypes = RenderTypes.FastNoAntiAlias;
        /// <summary>
        /// 繪圖運算Class
        /// </summary>
        public Graph3DMathClass Graph3D = null;
        /// <summary>
        /// Backs IsMouseRotation and turns on wheel zoom and drag rotation. It is not the same as
        /// isMouseRotation below, which only marks a drag in progress.
        /// </summary>
        private bool _isMouseRotation = false;
        private float m_MouseRotationStep = 1f;
        /// <summary>
        /// Running count of horizontal steps: RightRotate adds MouseRotationStep and LeftRotate
        /// subtracts it. It is compared by absolute value with m_MouseRotation_Hori_Max.
        /// </summary>
        private float m_MouseRotation_HoriValue = 0f;
        /// <summary>
        /// Limit on the absolute horizontal count. A value of 0 turns the limit off in RightRotate
        /// and LeftRotate.
        /// </summary>
        private float m_MouseRotation_Hori_Max = 45f;
        /// <summary>
        /// Running count of vertical steps: DownRotate adds and UpRotate subtracts. It is limited
        /// by m_MouseRotation_Verti_Max, where 0 also means no limit.
        /// </summary>
        private float m_MouseRotation_VertiValue = 0f;
        private float m_MouseRotation_Verti_Max = 45f;
        /// <summary>
        /// Mouse position recorded in OnMouseDown and compared with the release point in OnMouseUp.
        /// </summary>
        private PointF MouseRotat_Start;
        private PageSetupDialog pageSetupDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDialog printDialog1;
        /// <summary>
        /// Set by OnMouseDown when drag rotation is enabled and cleared in OnMouseUp once the
        /// rotation is applied, so a release with no recorded press does nothing.
        /// </summary>
        private bool isMouseRotation = false;
        /// <summary>
        /// While false, DefultPrintSettingInit resets the margins to PrinterDefaultMargin and
        /// landscape. After page setup, printing or preview it is true, and MarinLastValue is kept
        /// instead.
        /// </summary>
        private bool pageSetuped = false;
        /// <summary>
        /// PageSettings.Margins are in hundredths of an inch, so 50 applies half an inch to each
        /// side.
        /// </summary>
        private int PrinterDefaultMargin = 50;
        /// <summary>
        /// A Rectangle used as four margins: X is left, Y is top, Width is right and Height is
        /// bottom.
        /// </summary>
        private Rectangle MarinLastValue = new Rectangle();
        /// <summary>
        /// Layout mode read by printDocument_PrintPage and set by Print or PrintPreview just before
        /// each job.
        /// </summary>
        private PrintScreen IsFullSrceen = PrintScreen.Center;
        /// <summary>
        /// 3D建構
        /// </summary>
        public Graph3DEx()
        {
            //控制項目效能
            DoubleBuffered = true;
            // Double buffering together with AllPaintingInWmPaint and UserPaint lets the graph
            // paint without background-erase flicker. ResizeRedraw repaints the whole client area
            // after a resize.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region 3D物件處理Tools

        /// <summary>
        /// 3D物件載入
        /// </summary>
        /// <param name="XLen">X軸長度</param>
        /// <param name="YLen">Y軸長度</param>
        /// <param name="ZLen">Z軸長度</param>
        /// <param name="Xmin">X軸最小值</param>
        /// <param name="Xmax">X軸最大值</param>
        /// <param name="Ymin">Y軸最小值</param>
        /// <param name="Ymax">Y軸最大值</param>
        /// <param name="Zmin">Z軸最小值</param>
        /// <param name="Zmax">Z軸最大值</param>
        /// <param name="_CamPosition">相機位置</param>
        public void Load(float XLen, float YLen, float ZLen,
                            float Xmin, float Xmax,
                            float Ymin, float Ymax,
                            float Zmin, float Zmax, Graph3DVector _CamPosition)
        {
            // Uses the panel's Width and Height at the moment of the call, so a later size change
            // reaches the math object only through OnResize.
            Graph3D = new Graph3DMathClass(this.Width, this.Height,
                XLen, YLen, ZLen,
                Xmin, Xmax,
                Ymin, Ymax,
                Zmin, Zmax, _CamPosition);
        }


        /// <summary>
        /// 3D物件載入
        /// </summary>
        /// <param name="XLen">X軸長度</param>
        /// <param name="YLen">Y軸長度</param>
        /// <param name="ZLen">Z軸長度</param>
        /// <param name="Xmin">X軸最小值</param>
        /// <param name="Xmax">X軸最大值</param>
        /// <param name="Ymin">Y軸最小值</param>
        /// <param name="Ymax">Y軸最大值</param>
        /// <param name="Zmin">Z軸最小值</param>
        /// <param name="Zmax">Z軸最大值</param>
        public void Load(float XLen, float YLen, float ZLen,
                            float Xmin, float Xmax,
                            float Ymin, float Ymax,
                            float Zmin, float Zmax)
        {
            // Matches the other overload except that true is passed where the camera position
            // would go.
            Graph3D = new Graph3DMathClass(this.Width, this.Height,
                XLen, YLen, ZLen,
                Xmin, Xmax,
                Ymin, Ymax,
                Zmin, Zmax, true);
        }

        /// <summary>
        /// 3D圖表軸值設定調整
        /// </summary>
        /// <param name="XLen">X軸長度</param>
        /// <param name="YLen">Y軸長度</param>
        /// <param name="ZLen">Z軸長度</param>
        /// <param name="Xmin">X軸最小值</param>
        /// <param name="Xmax">X軸最大值</param>
        /// <param name="Ymin">Y軸最小值</param>
        /// <param name="Ymax">Y軸最大值</param>
        /// <param name="Zmin">Z軸最小值</param>
        /// <param name="Zmax">Z軸最大值</param>
        public void AxisValueChange(float XLen, float YLen, float ZLen,
                            float Xmin, float Xmax, float Ymin, float Ymax,
                            float Zmin, float Zmax)
        {
            // Passes the current panel size along with the new axis lengths and ranges.
            Graph3D.AxisValueChange(this.Width, this.Height,
                XLen, YLen, ZLen, Xmin, Xmax, Ymin, Ymax, Zmin, Zmax);
        }

        #endregion

        #region 繪圖與外框大小同步運算

        protected override void OnResize(EventArgs eventargs)
        {
            // The null check lets layout resize the panel before Load has run.
            if (Graph3D != null) Graph3D.SizeRefresh(this.Width, this.Height);
            RefreshDrawing();
            base.OnResize(eventargs);
        }

        #endregion

        #region 繪圖控制項目繪圖

        protected override void OnPaint(PaintEventArgs e)
        {
            // Sets Graphics quality before base.OnPaint, so the painting done there uses these
            // settings.
            switch (RenderType)
            {
                // High-speed compositing, pixel offset and smoothing, though interpolation is
                // still set to High.
                case RenderTypes.FastNoAntiAlias:
                    e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    break;
                // Despite its name, this case turns on SmoothingMode.AntiAlias with high-quality
                // compositing and pixel offset.
                case RenderTypes.NoAntiAlias:
                    e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    break;
                // Normal leaves the Graphics defaults unchanged.
                case RenderTypes.Normal:break;
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 繪圖品質類型
        /// </summary>
        public RenderTypes RenderType
        {
            get
            {
                return _RenderTypes;
            }
            set
            {
                _RenderTypes = value;
            }
        }

        #endregion

        #region 滑鼠與鍵盤控制元件

        /// <summary>
        /// 是否可使用滑鼠控制圖形旋轉
        /// </summary>
        public bool IsMouseRotation
        {
            get
            {
                return _isMouseRotation;
            }
            set
            {
                _isMouseRotation = value;
            }
        }

        /// <summary>
        /// 滑鼠旋轉步進
        /// </summary>
        public float MouseRotationStep
        {
            get
            {
                return m_MouseRotationStep;
            }
            set
            {
                m_MouseRotationStep = value;
            }
        }
        public float MouseRotation_Hori_Max
        {
            get
            {
                return m_MouseRotation_Hori_Max;
            }
            set
            {
                m_MouseRotation_Hori_Max = value;
            }
        }
        public float MouseRotation_Verti_Max
        {
            get
            {
                return m_MouseRotation_Verti_Max;
            }
            set
            {
                m_MouseRotation_Verti_Max = value;
            }
        }
        /// <summary>
        /// Adds one step and then checks the limit. With step 1 and max 45, a value of 44 becomes
        /// 45, and since 45 &lt;= 45 the step is undone and no rotation happens. The count
        /// therefore stays strictly inside ±max. A permitted step turns the camera by one step
        /// about Z.
        /// </summary>
        public void RightRotate()
        {
            //每一次動作均進位 進位後不可超過 Hori_MAx 
            m_MouseRotation_HoriValue += m_MouseRotationStep;
            if (!(m_MouseRotation_Hori_Max == 0f))
                if (m_MouseRotation_Hori_Max <= (float)Math.Abs(m_MouseRotation_HoriValue))
                {
                    m_MouseRotation_HoriValue -= m_MouseRotationStep;
                    return;
                }
            CameraRotate(Graph3DCameraRotateTypes.Z, m_MouseRotationStep, Graph3DClockWise.CloseWise);
        }
        /// <summary>
        /// Mirror of RightRotate: subtracts a step, undoes it at the limit, and otherwise rotates
        /// about Z in the Reverse direction.
        /// </summary>
        public void LeftRotate()
        {
            //每一次動作均減出 退出後不可超過 Hori_MAx 
            m_MouseRotation_HoriValue -= m_MouseRotationStep;
            if (!(m_MouseRotation_Hori_Max == 0f))
                if (m_MouseRotation_Hori_Max <= (float)Math.Abs(m_MouseRotation_HoriValue))
                {
                    m_MouseRotation_HoriValue += m_MouseRotationStep;
                    return;
                }
            CameraRotate(Graph3DCameraRotateTypes.Z, m_MouseRotationStep, Graph3DClockWise.Reverse);

        }
        /// <summary>
        /// Moves the vertical count down by a step and rotates about X CloseWise, unless the
        /// absolute count would reach Verti_Max.
        /// </summary>
        public void UpRotate()
        {
            //每一次動作均減出 退出後不可超過 Verti_MAx 
            m_MouseRotation_VertiValue -= m_MouseRotationStep;
            if (!(m_MouseRotation_Verti_Max == 0f))
                if (m_MouseRotation_Verti_Max <= (float)Math.Abs(m_MouseRotation_VertiValue))
                {
                    m_MouseRotation_VertiValue += m_MouseRotationStep;
                    return;
                }
            CameraRotate(Graph3DCameraRotateTypes.X, m_MouseRotationStep, Graph3DClockWise.CloseWise);

        }
        /// <summary>
        /// Moves the vertical count up by a step and rotates about X in Reverse, with the same
        /// limit rule as UpRotate.
        /// </summary>
        public void DownRotate()
        {
            //每一次動作均進位 進位後不可超過 Verti_MAx 
            m_MouseRotation_VertiValue += m_MouseRotationStep;
            if (!(m_MouseRotation_Verti_Max == 0f))
                if (m_MouseRotation_Verti_Max <= (float)Math.Abs(m_MouseRotation_VertiValue))
                {
                    m_MouseRotation_VertiValue -= m_MouseRotationStep;
                    return;
                }
            CameraRotate(Graph3DCameraRotateTypes.X, m_MouseRotationStep, Graph3DClockWise.Reverse);
        }

        /// <summary>
        /// 快速變換視圖到平面的角度上
        /// </summary>
        /// <param name="Type">視圖類型</param>
        public void CameraViewShowDirect(Graph3DShowView Type)
        {
            Graph3D.CameraViewShowDirect(Type);
            RefreshDrawing();
        }

        /// <summary>
        /// 相機的旋轉動作
        /// </summary>
        /// <param name="Type">相機的旋轉軸</param>
        /// <param name="Angle">旋轉的角度</param>
        /// <param name="Ctype">旋轉方向</param>
        public void CameraRotate(
            Graph3DCameraRotateTypes Type,
            float Angle,
            Graph3DClockWise Ctype
            )
        {
            // Every rotation requests a repaint. A drag that calls this many times only adds to
            // the invalid region until the next paint message.
            Graph3D.CameraRotate(Type, Angle, Ctype);
            RefreshDrawing();
        }

        /// <summary>
        /// 相機的旋轉動作
        /// </summary>
        /// <param name="Type">相機的旋轉軸</param>
        public void CameraRotateReverse(Graph3DCameraRotateTypes Type)
        {
            // Passes the axis to Graph3D.CameraRotateReverse and repaints.
            Graph3D.CameraRotateReverse(Type);
            RefreshDrawing();
        }

        /// <summary>
        /// 以相機軸向旋轉畫面
        /// Camera Axis
        /// </summary>
        /// <param name="Angle">旋轉角度</param>
        /// <param name="Ctype">順時逆針旋轉</param>
        public void CameraViewRotate(double Angle, Graph3DClockWise Ctype = Graph3DClockWise.CloseWise)
        {
            // Rotates about the camera's viewing axis, clockwise unless Ctype says otherwise.
            Graph3D.CameraViewRotate(Angle, Ctype);
            RefreshDrawing();
        }

        /// <summary>
        /// 調整相機到軸線方向
        /// </summary>
        /// <param name="A">軸向</param>
        public void CameraAxisDirect(Graph3DAxies A)
        {
            Graph3D.AxisDir(A);
            RefreshDrawing();
        }

        /// <summary>
        /// 相機將視圖重設至初始狀態
        /// </summary>
        public void CameraReset()
        {
            // The drag counts are cleared only when mouse rotation is enabled. Otherwise the old
            // counts still apply to later RightRotate and UpRotate calls.
            if (_isMouseRotation)
            {
                m_MouseRotation_VertiValue = 0f;
                m_MouseRotation_HoriValue = 0f;
            }
            Graph3D.ViewResetSet();
            RefreshDrawing();
        }

        /// <summary>
        /// 鎖定目前相機視圖畫面
        /// </summary>
        public void CameraCurrentSetting()
        {
            // Unlike the other camera methods, this one does not request a repaint.
            Graph3D.CurrentViewSet();
        }

        /// <summary>
        /// 整體視圖偏移
        /// 以物件移動表示相對移動
        /// </summary>
        /// <param name="Value">偏移量</param>
        public void CameraMoveOffSet(Graph3DVector Value)
        {
            Graph3D.CameraMoveOffSet(Value);
            RefreshDrawing();
        }

        /// <summary>
        /// 物件移動偏移量
        /// 以物件移動表示相對移動
        /// </summary>
        /// <param name="Value">偏移量(X:水平偏移,Y:垂直偏移)</param>
        public void ObjectMove(PointF Value)
        {
            Graph3D.ObjectMove(Value);
            RefreshDrawing();
        }

        /// <summary>
        /// 物件移動偏移量重設
        /// </summary>
        public void ObjectMoveReset()
        {
            Graph3D.ObjectMoveReset();
            RefreshDrawing();
        }

        /// <summary>
        /// 相機要移動到此位置
        /// </summary>
        /// <param name="DT">移動目標點(世界座標位置)</param>
        /// <param name="Type">移動類型</param>
        /// <param name="Value">移動時的增量值(0時為不移動,必需在0與1之間)</param>
        public void ValuePointToCenter(
            Graph3DVector DT,
            Graph3DCameraMoveTypes Type,
            float Value,
            bool InvX = false, bool InvY = false, bool InvZ = false)
        {
            // Value is the move increment, 0 meaning no move and otherwise between 0 and 1. The
            // Inv flags go to Graph3D unchanged.
            Graph3D.ValuePointToCenter(DT, Type, Value, InvX, InvY, InvZ);
            RefreshDrawing();
        }
        public void PannelPointToCenter(PointF DrawPoint,
            Graph3DCameraMoveTypes Type,
            float Value)
        {
            // Takes a point in panel drawing coordinates rather than world coordinates.
            Graph3D.PannelPointToCenter(DrawPoint, Type, Value);
            RefreshDrawing();
        }
        public void CameraZoomIn()
        {
            Graph3D.CameraZoomIn();
            RefreshDrawing();
        }
        public void CameraZoomOut()
        {
            Graph3D.CameraZoomOut();
            RefreshDrawing();
        }
        public void CameraZoom(float Value)
        {
            Graph3D.CameraZoom(Value);
            RefreshDrawing();
        }

        public void CameraPartZoom(RectangleF Rect, CameraZoomTypes Type = CameraZoomTypes.FixMinSizeZoom)
        {
            // By default this zooms with FixMinSizeZoom on the given rectangle.
            Graph3D.CameraPartZoom(Rect, Type);
            RefreshDrawing();
        }
        public void GraphAreaPartZoom(Padding Margin)
        {
            Graph3D.GraphAreaPartZoom(Margin);
            RefreshDrawing();
        }

        /// <summary>
        /// 更新所有的圖片描繪(會自動調用畫面繪圖)
        /// </summary>
        public void RefreshDrawing()
        {
            // Invalidate only marks the client area. The actual OnPaint runs later from the
            // message loop.
            this.Invalidate(this.ClientRectangle);
        }

        /// <summary>
        /// Wheel zoom works only while IsMouseRotation is set. A positive Delta zooms in, and any
        /// other value, including 0, zooms out.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (IsMouseRotation)
            {
                //目前滑鼠滾輪控制方式為縮放
                if (e.Delta > 0)
                {
                    CameraZoomIn();
                    
                }
                else
                {
                    CameraZoomOut();
                }
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// The start point is recorded only when rotation is enabled, but the panel takes focus on
        /// any left click inside its client area.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsMouseRotation)
                {
                    MouseRotat_Start = e.Location;
                    isMouseRotation = true;
                }
                // Cursor.Position is in screen coordinates, so it is converted to client
                // coordinates before the containment test.
                if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    if (!this.Focused)
                        this.Focus();
                }
                else { }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Only changes the cursor during a left drag. The graph does not turn until the button is
        /// released.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (IsMouseRotation)
            {
                if (e.Button == MouseButtons.Left)
                    Cursor = Cursors.SizeAll;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Drag rotation is applied all at once on release, using the start point stored in
        /// OnMouseDown.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (isMouseRotation)
            {
                PointF MouseRotat_End = e.Location;
                PointF center = this.DisplayRectangle.Point_CenterPointF();

                float _xAbs = Math.Abs(MouseRotat_Start.X - MouseRotat_End.X);
                float _yAbs = Math.Abs(MouseRotat_Start.Y - MouseRotat_End.Y);

                // The larger of the two drag distances chooses how many rotation steps to apply.
                float _maxAbs = Math.Max(_xAbs, _yAbs);
                //根據差距計算旋轉位置
                int R = 0;
                // The bands are under 10 px for 1 step, 10 to 19 for 4, 20 to 49 for 8, and 50 or
                // more for 12. For example, a drag of 30 px left and 5 px down gives R = 8.
                if (0 <= _maxAbs && _maxAbs < 10)
                {
                    R = 1;
                }
                else if (10 <= _maxAbs && _maxAbs < 20)
                {
                    R = 4;
                }
                else if (20 <= _maxAbs && _maxAbs < 50)
                {
                    R = 8;
                }
                else
                {
                    R = 12;
                }

                // A mostly horizontal drag turns about Z, and equal distances fall through to the
                // vertical branch. A click with no movement has both distances 0 and equal Y
                // values, so nothing rotates.
                if (_xAbs > _yAbs)
                {
                    // A start X greater than the end X means the drag went left, and that calls
                    // RightRotate R times. Each call may stop at the horizontal limit.
                    if (MouseRotat_Start.X > MouseRotat_End.X)
                    {
                        for (int i = 0; i < R; i++)
                            RightRotate();
                    }
                    else if (MouseRotat_Start.X == MouseRotat_End.X)
                    {

                    }
                    else
                    {
                        for (int i = 0; i < R; i++)
                            LeftRotate();
                    }
                }
                else
                {
                    // Dragging upward, so start Y is greater than end Y, calls UpRotate R times.
                    // Dragging downward calls DownRotate.
                    if (MouseRotat_Start.Y > MouseRotat_End.Y)
                    {
                        for (int i = 0; i < R; i++)
                            UpRotate();
                    }
                    else if (MouseRotat_Start.Y == MouseRotat_End.Y)
                    {

                    }
                    else
                    {
                        for (int i = 0; i < R; i++)
                            DownRotate();
                    }
                }
                // Ends the drag and restores the arrow cursor that OnMouseMove replaced.
                isMouseRotation = false;
                Cursor = Cursors.Arrow;
            }
            base.OnMouseUp(e);
        }

        #endregion

        #region 控制物件功能 儲存圖片

        /// <summary>
        /// 圖片儲存
        /// </summary>
        public void SaveImage()
        {
            // Saves the control's image through iasm.Picture.SaveImage.
            iasm.Picture.SaveImage(this);
        }

        #endregion

        #region 印表機與列印


        // 公分 = 2.54 英寸x1/100
        private int InchToCm(int x)
        {
            // Multiplies by 2.54 with integer math, so the fraction is dropped: 50 gives 127 and
            // 33 gives 83.
            return 254 * x / 100;
        }

        /// <summary>
        /// 初始化一個預設的頁面與列印配置
        /// </summary>
        private void DefultPrintSettingInit()
        {
            // The dialog and document are created once and reused. The PrintPage handler is
            // attached only when the document is first created, so it is never attached twice.
            if (pageSetupDialog == null)
            {
                pageSetupDialog = new PageSetupDialog();
            }

            if (printDocument == null)
            {
                printDocument = new System.Drawing.Printing.PrintDocument();
                this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintPage);
            }

            // Links the setup dialog to the shared document so its PageSettings are the ones the
            // document prints with.
            if (pageSetupDialog.Document == null)
                pageSetupDialog.Document = printDocument;
            // Any exception while setting margins or orientation is swallowed, and the settings
            // stay as they were.
            try
            {
                //沒有頁面建構時的預設資料
                if (!pageSetuped)
                {
                    // First-time defaults set all four margins to PrinterDefaultMargin and the
                    // page to landscape.
                    int _Margin = PrinterDefaultMargin;
                    MarinLastValue.X = _Margin;
                    MarinLastValue.Y = _Margin;
                    MarinLastValue.Width = _Margin;
                    MarinLastValue.Height = _Margin;

                    pageSetupDialog.PageSettings.Margins = new System.Drawing.Printing.Margins();
                    pageSetupDialog.PageSettings.Landscape = true;//橫放
                }
                // Runs on every call, so after setup the stored MarinLastValue is written back
                // into PageSettings.
                pageSetupDialog.PageSettings.Margins.Left = MarinLastValue.X;
                pageSetupDialog.PageSettings.Margins.Top = MarinLastValue.Y;
                pageSetupDialog.PageSettings.Margins.Right = MarinLastValue.Width;
                pageSetupDialog.PageSettings.Margins.Bottom = MarinLastValue.Height;
            }
            catch { }
        }

        /// <summary>
        /// 頁面建構
        /// </summary>
        public void PrintPageSetup()
        {
            DefultPrintSettingInit();
            try
            {
                // The dialog's result is not checked, so Cancel also sets pageSetuped and re-reads
                // the margins.
                pageSetupDialog.ShowDialog();
                pageSetuped = true;

                // Reads each margin back from PageSettings through InchToCm and stores it for the
                // next DefultPrintSettingInit.
                MarinLastValue.X = InchToCm(pageSetupDialog.PageSettings.Margins.Left);
                MarinLastValue.Y = InchToCm(pageSetupDialog.PageSettings.Margins.Top);
                MarinLastValue.Width = InchToCm(pageSetupDialog.PageSettings.Margins.Right);
                MarinLastValue.Height = InchToCm(pageSetupDialog.PageSettings.Margins.Bottom);

                printDocument = pageSetupDialog.Document;
            }
            catch (System.Drawing.Printing.InvalidPrinterException)
            {
                MessageBoxEx.Show("Failed accessing printer device", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 繪圖樣板
        /// </summary>
        /// <param name="Type">輸出圖形類型</param>
        public void Print(PrintScreen Type = PrintScreen.AutoFit)
        {
            // Stores the layout mode before printing, since PrintPage reads it from the field.
            IsFullSrceen = Type;
            if (printDialog1 == null)
                printDialog1 = new PrintDialog();

            // Before any setup or preview, printDocument is still null at this point. The document
            // is built only after OK, in the block below.
            printDialog1.Document = printDocument;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!pageSetuped)
                {
                    DefultPrintSettingInit();
                    printDocument = pageSetupDialog.Document;
                    // Only on this first-time path are the printer choices from the dialog copied
                    // onto the new document.
                    printDocument.PrinterSettings = printDialog1.PrinterSettings;
                    pageSetuped = true;
                }
                // Print raises PrintPage. HasMorePages is never set, so exactly one page is
                // printed.
                printDocument.Print();
            }
        }

        /// <summary>
        /// 繪圖HasPreview 預覽
        /// </summary>
        /// <param name="Type">輸出圖形類型</param>
        public void PrintPreview(PrintScreen Type = PrintScreen.AutoFit)
        {
            // Preview builds the default document on first use, so later Print calls skip the
            // first-time path.
            IsFullSrceen = Type;
            if (!pageSetuped)
            {
                DefultPrintSettingInit();
                printDocument = pageSetupDialog.Document;
                pageSetuped = true;
            }

            if (printPreviewDialog1 == null)
                printPreviewDialog1 = new PrintPreviewDialog();

            printPreviewDialog1.Document = printDocument;
            printPreviewDialog1.ShowDialog();
        }


        /// <summary>
        /// Renders one page. The control is captured as a bitmap and placed inside MarginBounds by
        /// IsFullSrceen.
        /// </summary>
        void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Rectangle _printArea = new Rectangle();

            _printArea.X = e.MarginBounds.X;
            _printArea.Y = e.MarginBounds.Y;
            _printArea.Width = e.MarginBounds.Width;
            _printArea.Height = e.MarginBounds.Height;

            // The capture is made at print time, so the page shows the graph as it looks then.
            Bitmap _image = iasm.Picture.CaptureControl(this);

            switch (IsFullSrceen)
            {
                // Center draws the image at its own size, anchored at the top-left margin corner.
                // It is not centred on the page.
                case PrintScreen.Center:
                    //以中間出圖
                    e.Graphics.DrawImage(_image, new Point(_printArea.X, _printArea.Y));
                    break;
                // Expand stretches the image to the full margin area without keeping its aspect
                // ratio.
                case PrintScreen.Expand:
                    //全紙張輸出
                    e.Graphics.DrawImage(_image, _printArea.X, _printArea.Y, e.MarginBounds.Width, e.MarginBounds.Height);
                    break;
                case PrintScreen.AutoFit:
                    // AutoFit gets a fitted size from GetPhotoWidth and centres it. For example,
                    // an area of 1000x700 with a size of 1000x600 gives startX 0 and startY 50.
                    RECTPICTURE _size = iasm.Picture.GetPhotoWidth(_printArea.Width, _printArea.Height, _image.Width, _image.Height, true, false);
                    int _startX = (Math.Abs(_printArea.Width - _size.Width) / 2);
                    int _startY = (Math.Abs(_printArea.Height - _size.Height) / 2);
                    e.Graphics.DrawImage(_image, e.MarginBounds.Location.X + _startX, e.MarginBounds.Location.Y + _startY, _size.Width, _size.Height);
                    break;
            }

            // A preview dialog is created here if needed, only so that the document's
            // PrintController can be checked below.
            if (printPreviewDialog1 == null)
            {
                printPreviewDialog1 = new PrintPreviewDialog();
                printPreviewDialog1.Document = printDocument;
            }
            // In preview only, a dashed red rectangle marks the margin area. A real printout does
            // not get it.
            if (printPreviewDialog1.Document.PrintController.IsPreview)
            {
                Pen blackPen = new Pen(Brushes.Red, 1);
                blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawRectangle(blackPen, _printArea);
            }
            // The captured bitmap is disposed after each page is drawn.
            _image.Dispose();
            _image = null;
        }

        #endregion

        #region 控制項目繪圖
        /// <summary>
        /// 複製影像到剪貼簿中
        /// </summary>
        public void CopyClipBoard()
        {
            // Captures the control and puts the image on the clipboard. A null capture is skipped.
            Bitmap _tBm = iasm.Picture.CaptureControl(this);
            if (_tBm != null)
            {
                Clipboard.SetImage(_tBm);
                _tBm.Dispose();
                _tBm = null;
            }
        }
        #endregion
    }
}
