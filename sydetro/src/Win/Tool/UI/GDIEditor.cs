/*
 * Properties of a user control that hosts a zoomable, scrollable drawing surface: an inner PanelD,
 * PanMain, sits inside an outer PanelD, PanOutSide, and the scroll position and size of PanMain
 * are combined with the zoom factors to work out which part of the unzoomed drawing is in view.
 * Most setters store into a backing field only when the value differs, and then do nothing more
 * until _isLoadComplete is true. Changes that affect layout (mode, forced size, padding, grid,
 * snap, column and line counts) then call CalculateBaack(true), while display-only changes (ruler,
 * mirroring, drawing quality) only call InvalidateCore. Border colours and sizes call RefreshPaint
 * and are painted by DrawBorder, and the grid pens are rebuilt whenever any of their inputs
 * change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public partial class GDIEditor : UserControl
    {
        #region  Variable

        public ToolTip toolTip1;
        /// <summary>
        /// Outer panel whose Padding is set by CheckRuller, so the left and top strips it reserves
        /// match the ruler size when the ruler is shown.
        /// </summary>
        private PanelD PanOutSide;
        private ContextMenuStrip editorContextMenu;
        private ToolStripMenuItem menu_InfoEditWindow;
        private ToolStripMenuItem menu_InfoName;
        private ToolStripMenuItem menu_InfoText;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem menu_Select;
        private ToolStripMenuItem menu_DeSelect;
        private ToolStripMenuItem menu_Select2;
        private ToolStripMenuItem menu_Delete;
        /// <summary>
        /// Inner drawing panel; its AutoScrollPosition, Width, Height, scrollbar visibility and
        /// BackColor are read directly by ZoomedArea, ZoomedCenterPT, CanScroll, AutoScrollPosition
        /// and BackColor below.
        /// </summary>
        public PanelD PanMain;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDialog printDialog1;
        private PrintDocument printDocument;
        private PageSetupDialog pageSetupDialog;
        #endregion

        #region  Prop

        /// <summary>
        /// Focus를 가지게 할지 여부 입니다.
        /// </summary>
        [Description("Focus를 가지게 할지 여부 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelD")]
        public new bool FocusAble
        {
            // Reads the control's own TabStop, which the setter keeps in step with the value
            // written to PanMain.TabStop.
            get { return TabStop; }
            set
            {
                // Only acts when TabStop changes. PanMain.TabStop then follows the value, while
                // PanMain.FocusAble is set to true whether the value is true or false.
                if (TabStop != value)
                {
                    PanMain.TabStop = value;
                    PanMain.FocusAble = true;
                    TabStop = value;
                }
            }
        }

        #region  보더영역
        /// <summary>
        /// Top Border Color
        /// </summary>
        [Description("Border DrawColor. Top"), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelD")]
        public Color BorderColorTop
        {
            get { return _BorderColorTop; }
            set
            {
                // Same pattern as the other three border colours: an unchanged colour causes no
                // repaint, and a new one is stored and then RefreshPaint is called at once,
                // whether or not loading has finished.
                if (_BorderColorTop != value)
                {
                    _BorderColorTop = value;
                    RefreshPaint();
                }
            }
        }

        /// <summary>
        /// Left Border Color
        /// </summary>
        [Description("Border DrawColor. Left"), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelD")]
        public Color BorderColorLeft
        {
            get { return _BorderColorLeft; }
            set
            {
                if (_BorderColorLeft != value)
                {
                    _BorderColorLeft = value;
                    RefreshPaint();
                }
            }
        }

        /// <summary>
        /// Right Border Color
        /// </summary>
        [Description("Border DrawColor. Right"), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelD")]
        public Color BorderColorRight
        {
            get { return _BorderColorRight; }
            set
            {
                if (_BorderColorRight != value)
                {
                    _BorderColorRight = value;
                    RefreshPaint();
                }
            }
        }


        /// <summary>
        /// Bottom Border Color
        /// </summary>
        [Description("Border DrawColor. Bottom"), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelD")]
        public Color BorderColorBottom
        {
            get { return _BorderColorBottom; }
            set
            {
                if (_BorderColorBottom != value)
                {
                    _BorderColorBottom = value;
                    RefreshPaint();
                }
            }
        }

        /// <summary>
        /// Border Size
        /// </summary>
        [Description("Border Size"), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelD")]
        public Padding BorderSize
        {
            get { return _BorderSize; }
            set
            {
                // Padding is a value type compared field by field, so assigning an equal Padding
                // (for example new Padding(1) over an existing 1,1,1,1) does not repaint.
                if (_BorderSize != value)
                {
                    _BorderSize = value;
                    RefreshPaint();
                }
            }
        }



        /// <summary>
        /// Border Style Set
        /// </summary>
        [Description("Border Style Set"), Localizable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-PanelD")]
        public PanelBorderSetType BorderSetType
        {
            get { return _BorderSetType; }
            set
            {
                // Each preset assigns through the public colour and size setters, not the backing
                // fields, so every side that actually changes triggers its own RefreshPaint, up to
                // five repaints for one preset switch. An enum value not matched below leaves the
                // border as it is.
                if (_BorderSetType != value)
                {
                    if (value == PanelBorderSetType.Clear)
                    {
                        // Clear uses Color.Empty for every side and a zero Padding; the zero size
                        // is what makes AnyBorder return false and DrawBorder draw nothing.
                        BorderColorLeft = Color.Empty;
                        BorderColorRight = Color.Empty;
                        BorderColorTop = Color.Empty;
                        BorderColorBottom = Color.Empty;
                        BorderSize = new Padding(0,0,0,0);
                    }
                    else if (value == PanelBorderSetType.SameColor)
                    {
                        // SameColor: a 1 pixel Silver line on all four sides.
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.Silver;
                        BorderColorTop = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                    else if (value == PanelBorderSetType.Lookup)
                    {
                        // Lookup puts the lighter colour on top and left and Silver on right and
                        // bottom; LookDown swaps the pairs. The _Dark variants below use Gainsboro
                        // in place of White, so the contrast is smaller.
                        BorderColorTop = Color.White;
                        BorderColorLeft = Color.White;
                        BorderColorRight = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                    else if (value == PanelBorderSetType.LookDown)
                    {
                        BorderColorTop = Color.Silver;
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.White;
                        BorderColorBottom = Color.White;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }

                    else if (value == PanelBorderSetType.Lookup_Dark)
                    {
                        BorderColorTop = Color.Gainsboro;
                        BorderColorLeft = Color.Gainsboro;
                        BorderColorRight = Color.Silver;
                        BorderColorBottom = Color.Silver;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                    else if (value == PanelBorderSetType.LookDown_Dark)
                    {
                        BorderColorTop = Color.Silver;
                        BorderColorLeft = Color.Silver;
                        BorderColorRight = Color.Gainsboro;
                        BorderColorBottom = Color.Gainsboro;
                        BorderSize = new Padding(1, 1, 1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Border가 존재 할시 True
        /// </summary>
        public bool AnyBorder()
        {
            // True as soon as any one side has a non-zero width; for example Padding(0,0,0,2)
            // counts as a border because the bottom is 2.
            if (BorderSize.Left == 0 && BorderSize.Right == 0 && BorderSize.Top == 0 && BorderSize.Bottom == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Border 그리기
        /// </summary>
        public void DrawBorder(PaintEventArgs e, Rectangle c)
        {
            // Same all-zero test as AnyBorder, so nothing is drawn when every width is 0.
            if (BorderSize.Left == 0 && BorderSize.Right == 0 && BorderSize.Top == 0 && BorderSize.Bottom == 0)
                return;

            // ControlPaint.DrawBorder draws each side of rectangle c with its own colour and
            // width, solid in every case. With the Lookup preset and c = 0,0,100,50 this gives 1
            // pixel white lines along the top and left and silver lines along the right and
            // bottom.
            ControlPaint.DrawBorder(e.Graphics, c,
            BorderColorLeft, BorderSize.Left, ButtonBorderStyle.Solid,//左
            BorderColorTop, BorderSize.Top, ButtonBorderStyle.Solid,//上
            BorderColorRight, BorderSize.Right, ButtonBorderStyle.Solid,//右
            BorderColorBottom, BorderSize.Bottom, ButtonBorderStyle.Solid);//底
        }
        #endregion


        #region  Editor 모드

        /// <summary>
        /// Editor 의 모드 입니다.
        /// </summary>
        [Description("GDI Editor의 모드 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public sydetro.Type.GDIEditorMode Mode
        {
            get { return _Mode; }
            set
            {
                // Changing the mode before load only stores it; after load the layout is
                // recalculated at once with CalculateBaack(true).
                if (_Mode != value)
                {
                    _Mode = value;

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// GDIEditor의 Zoom 모드 입니다.
        /// </summary>
        [Description("GDI Editor의 확대 축소 모드 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public GDIZoomType ZoomMode
        {
            get { return _ZoomMode; }
            set
            {
                // Unlike most setters here there is no change test, so assigning the current value
                // again still recalculates, raises ZoomChanged and invalidates, once loading has
                // finished.
                _ZoomMode = value;

                if (_isLoadComplete)
                {
                    CalculateBaack(true);
                    // The event reports the real zoom factor and scroll state only in Zoom mode;
                    // in any other mode it sends a zoom of 1 and a scroll flag of false, while
                    // _ZoomX and _ZoomY are passed through as stored.
                    OnZoomChanged(new ZoomChangedArgs(_ZoomMode == GDIZoomType.Zoom ? _Zoom : 1, _ZoomX, _ZoomY, _ZoomMode == GDIZoomType.Zoom ? CanScroll : false, _ZoomMode, _zd));
                    InvalidateCore();
                }
            }
        }
        #endregion


        #region  줌 이미지 보여주기 및 옵션

        /// <summary>
        /// 줌서치모드의 기능을 수행합니다.(Visible = False상태에서)
        /// </summary>
        [Description("마우스 위치의 Zoom 기능을 제공 합니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public Panel ZoomedPanel
        {
            // This property and the four after it only store their value; nothing is recalculated
            // or repainted when they change.
            get { return _ZoomedPanel; }
            set
            {
                _ZoomedPanel = value;
            }
        }

        /// <summary>
        /// 줌서치모드의 눈금 색상
        /// </summary>
        [Description("눈금 포인트 색상을 설정 합니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public Color ZoomedColor
        {
            get { return _ZoomedColor; }
            set
            {
                _ZoomedColor = value;
            }
        }

        /// <summary>
        /// 줌서치 모드의 alpha
        /// </summary>
        [Description("확대경 Alpha도를 설정 합니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public int Zoomedalpha
        {
            get { return _Zoomedalpha; }
            set
            {
                _Zoomedalpha = value;
            }
        }

        /// <summary>
        /// 줌 단계
        /// </summary>
        [Description("확대경의 확대 단계를 설정 합니다(1~ 10단계 권장)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public int ZoomedZoom
        {
            get { return _ZoomedZoom; }
            set
            {
                _ZoomedZoom = value;
            }
        }

        /// <summary>
        /// 확대경의 눈금 개수
        /// </summary>
        [Description("확대경의 눈금개수를 설정 합니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public int ZoomedRulCnt
        {
            get { return _ZoomedRulCnt; }
            set
            {
                _ZoomedRulCnt = value;
            }
        }
        #endregion


        #region  Key관련

        /// <summary>
        /// True시 항목의 키를 볼수 있습니다.
        /// </summary>
        [Description("디버깅을 위해 항목 키를 보여 줍니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public bool ShowKey
        {
            get
            {
                // Inside the designer the getter always returns true, whatever is stored; at run
                // time it returns the stored _ShowKey.
                if (DesignMode)
                    return true;
                else
                    return _ShowKey;
            }
            set
            {
                // Only the field is updated here, with no repaint, so the new value shows only the
                // next time something else repaints.
                if (_ShowKey != value)
                {
                    _ShowKey = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// 강제 영역을 줍니다
        /// </summary>
        [Description("수동 강제 크기를 입력 합니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public System.Windows.Size ForcedSize
        {
            get { return _ForcedSize; }
            set
            {
                // System.Windows.Size compares Width and Height, so the layout is rebuilt only
                // when one of them differs and loading has finished.
                if (_ForcedSize != value)
                {
                    _ForcedSize = value;

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// AreaPadding 입니다.
        /// </summary>
        [Description("Padding을 입출력 합니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public Padding AreaPadding
        {
            get { return _AreaPadding; }
            set
            {
                if (_AreaPadding != value)
                {
                    _AreaPadding = value;

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// 전체 사이즈 영역의 Border를 입력 합니다
        /// </summary>
        [Description("전체 사이즈 영역의 Border를 그립니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public bool ShowFullBorder
        {
            get { return _ShowFullBorder; }
            set
            {
                if (_ShowFullBorder != value)
                {
                    _ShowFullBorder = value;

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// Grid 유무 입니다.
        /// </summary>
        [Description("GridLine가 보일지 여부 입니다. Grid는 모드에 관계없이 True시 보입니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public bool ShowGrid
        {
            get { return _ShowGrid; }
            set
            {
                if (_ShowGrid != value)
                {
                    _ShowGrid = value;

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// Creates a new grid pen from the current colour, width and dash style; every grid line
        /// setter calls this before any recalculation, so the pen is current whether or not the
        /// control has loaded.
        /// </summary>
        private void CheckGridLineColor()
        {
            GridLinePen = new Pen(_GridLineColor, _GridLineSize);
            GridLinePen.DashStyle = _GridLineDash;

            if (GridLinePen.DashStyle == DashStyle.Custom)
            {
                // With a Custom dash style the dash and the gap are both _GridLineDashSize long.
                // GDI+ measures DashPattern in multiples of the pen width, so width 2 and dash
                // size 3 give 6 pixel dashes with 6 pixel gaps.
                GridLinePen.DashPattern = new float[] { _GridLineDashSize, _GridLineDashSize };
            }

        }

        [Description("GridLine의 Color 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public Color GridLineColor
        {
            get { return _GridLineColor; }
            set
            {
                if (_GridLineColor != value)
                {
                    _GridLineColor = value;
                    // The pen is rebuilt even before load, but CalculateBaack runs only after
                    // _isLoadComplete is set.
                    CheckGridLineColor();

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }


        [Description("GridLine의 Dash 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public DashStyle GridLineDash
        {
            get { return _GridLineDash; }
            set
            {
                if (_GridLineDash != value)
                {
                    _GridLineDash = value;
                    CheckGridLineColor();

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        [Description("GridLine의 size 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public float GridLineSize
        {
            get { return _GridLineSize; }
            set
            {
                if (_GridLineSize != value)
                {
                    _GridLineSize = value;
                    CheckGridLineColor();

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        [Description("GridLine의 Dash Size 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public float GridLineDashSize
        {
            get { return _GridLineDashSize; }
            set
            {
                if (_GridLineDashSize != value)
                {
                    _GridLineDashSize = value;
                    CheckGridLineColor();

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        private void CheckGridBorderColor()
        {
            // GridBorderSize is a double and is narrowed to float for the Pen width, so a value
            // such as 1.5 is kept but precision beyond float is lost.
            GridBorderPen = new Pen(_GridBorderColor, (float)_GridBorderSize);
        }

        /// <summary>
        /// GridBorder의 Color
        /// </summary>
        [Description("GridBorder의 Color 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public Color GridBorderColor
        {
            get { return _GridBorderColor; }
            set
            {
                if (_GridBorderColor != value)
                {
                    _GridBorderColor = value;
                    CheckGridBorderColor();

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// Gride의 Border 사이즈
        /// </summary>
        [Description("GridBorder의 size 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double GridBorderSize
        {
            get { return _GridBorderSize; }
            set
            {
                if (_GridBorderSize != value)
                {
                    _GridBorderSize = value;

                    CheckGridBorderColor();

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// 격자의 Width
        /// </summary>
        [Description("Snap의 Width 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double SnapWidth
        {
            get { return _SnapWidth; }
            set
            {
                // Snap width and height are doubles, compared exactly; a change recalculates the
                // layout only after load.
                if (_SnapWidth != value)
                {
                    _SnapWidth = value;

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// 격자의 Height
        /// </summary>
        [Description("Snap의 Width 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double SnapHeight
        {
            get { return _SnapHeight; }
            set
            {
                if (_SnapHeight != value)
                {
                    _SnapHeight = value;

                    if (_isLoadComplete)
                        CalculateBaack(true);
                }
            }
        }

        /// <summary>
        /// 격자 세로줄의 개수 입니다
        /// </summary>
        [Description("Column의 개수 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public int ColumnCount
        {
            get { return _ColumnCount; }
            set
            {
                if (_ColumnCount != value)
                {
                    _ColumnCount = value;

                    if (_isLoadComplete)
                    {
                        // Order matters here: the layout is recalculated first, then ChangedColumn
                        // runs. Both are skipped entirely before load, so a column count set at
                        // design time goes through neither.
                        CalculateBaack(true);

                        ChangedColumn();
                    }
                }
            }
        }

        /// <summary>
        /// 격자 라인의 개수 입니다
        /// </summary>
        [Description("전체 라인의 수입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public int LineCount
        {
            get { return _LineCount; }
            set
            {
                if (_LineCount != value)
                {
                    _LineCount = value;

                    if (_isLoadComplete)
                    {
                        CalculateBaack(true);
                    }
                }
            }
        }

        [Description("확대축소율 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double Zoom
        {
            get
            {
                // The getter hides the stored factor unless ZoomMode is Zoom and returns 1
                // otherwise. ZoomX, ZoomY and ZoomSize read the stored axis factors directly and
                // ignore the mode.
                if (ZoomMode == GDIZoomType.Zoom)
                {
                    return _Zoom;
                }
                else
                {
                    return 1;
                }
            }
            set
            {
                // Sets the uniform factor and both axis factors to the same value. It only stores
                // them: unlike ZoomMode it calls neither CalculateBaack, OnZoomChanged nor
                // InvalidateCore.
                _Zoom = value;
                _ZoomX = _ZoomY = value;
            }
        }


        [Description("최대 Zoom Level 입니다 (미세팅한 일반적인때 100)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double ZoomMax
        {
            // ZoomMax, ZoomMin and ZoomStep are only stored here; no clamping against them happens
            // in these properties.
            get { return _ZoomMax; }
            set { _ZoomMax = value; }
        }

        [Description("최소 Zoom Level 입니다 (미세팅한 일반적인때 0.05)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double ZoomMin
        {
            get { return _ZoomMin; }
            set { _ZoomMin = value; }
        }

        [Description("확대축소 Step율 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double ZoomStep
        {
            get { return _ZoomStep; }
            set { _ZoomStep = value; }
        }

        [Description("확대축소 X비율 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double ZoomX
        {
            // Read-only here; the only shown place that writes _ZoomX and _ZoomY is the Zoom
            // setter, which keeps them equal.
            get { return _ZoomX; }
        }




        [Description("확대축소 Y비율 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public double ZoomY
        {
            get { return _ZoomY; }
        }

        /// <summary>
        /// 스크롤바가 보이는지 여부를 반환 합니다
        /// </summary>
        public bool CanScroll
        {
            // True if either scrollbar of PanMain is visible, for example when the zoomed content
            // is wider than the panel even though it fits vertically.
            get { return PanMain.VerticalScroll.Visible || PanMain.HorizontalScroll.Visible; }
        }

        /// <summary>
        /// 전체영역 내에서 보여지는 영역을 출력 합니다(확대축소 기준)
        /// </summary>
        public Rect ZoomedArea
        {
            get
            {
                // WinForms reports AutoScrollPosition as zero or negative, so negating it gives
                // the scroll offset in zoomed pixels, and dividing by the zoom converts it to
                // unzoomed units. A scroll of -200 at ZoomX 2 gives X = 100.
                double X = -PanMain.AutoScrollPosition.X / ZoomX;
                double Y = -PanMain.AutoScrollPosition.Y / ZoomY;
                // The visible panel size is converted the same way; an 800 pixel wide PanMain at
                // ZoomX 2 shows 400 unzoomed units, so with the X above the visible span runs from
                // 100 to 500.
                double W = PanMain.Width / ZoomX;
                double H = PanMain.Height / ZoomY;

                Rect rt = new Rect(X, Y, W, H);

                return rt;
            }
        }

        /// <summary>
        /// Centre of the same visible rectangle that ZoomedArea computes, in unzoomed units.
        /// </summary>
        public System.Windows.Point ZoomedCenterPT
        {
            get
            {
                double X = -PanMain.AutoScrollPosition.X / ZoomX;
                double Y = -PanMain.AutoScrollPosition.Y / ZoomY;
                double W = PanMain.Width / ZoomX;
                double H = PanMain.Height / ZoomY;

                // With X 100 and W 400 from the ZoomedArea example, the centre X is 100 + 200 =
                // 300; Y is worked out in the same way.
                System.Windows.Point pt = new System.Windows.Point(X + W / 2, Y + H / 2);

                return pt;
            }
        }

        /// <summary>
        /// Ruller 보여줄 유무
        /// </summary>
        [Description("Ruller가 보일지 여부 입니다. Grid는 모드에 관계없이 True시 보입니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public bool ShowRuller
        {
            get { return _ShowRuller; }
            set
            {
                if (_ShowRuller != value)
                {
                    _ShowRuller = value;

                    // CheckRuller runs on every change, even before load, so the padding of
                    // PanOutSide always follows the ruler settings; only the repaint waits for
                    // _isLoadComplete.
                    CheckRuller();

                    if (_isLoadComplete)
                        InvalidateCore();
                }
            }
        }

        /// <summary>
        /// Ruller의 사이즈(Pixel단위)
        /// </summary>
        [Description("Ruller의 넓이 및 높이(Pixel단위)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public float RullerSize
        {
            get { return _RullerSize; }
            set
            {
                if (_RullerSize != value)
                {
                    _RullerSize = value;

                    CheckRuller();

                    if (_isLoadComplete)
                        InvalidateCore();
                }
            }
        }

        /// <summary>
        /// Keeps the PanOutSide padding in step with the ruler: left and top equal RullerSize
        /// rounded up when the ruler is shown, and all sides 0 when it is hidden. Right and bottom
        /// are always 0.
        /// </summary>
        private void CheckRuller()
        {
            if (_ShowRuller)
            {
                if (PanOutSide.Padding.Left != RullerSize)
                {
                    // Math.Ceiling rounds a fractional size up so the strip fully holds the ruler;
                    // RullerSize 20.5 gives Padding(21, 21, 0, 0).
                    PanOutSide.Padding = new Padding((int)Math.Ceiling(_RullerSize), (int)Math.Ceiling(_RullerSize), 0, 0);
                }
            }
            else
            {
                // When the ruler is hidden the padding is reset only if its left side is not
                // already 0.
                if (PanOutSide.Padding.Left != 0)
                {
                    PanOutSide.Padding = new Padding(0);
                }
            }
        }

        /// <summary>
        /// 루울러 표시내용
        /// </summary>
        [Description("Ruller를 그릴 단위1이면 Realzie의 1당 1칸"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public float RullerPer
        {
            get { return _RullerPer; }
            set
            {
                if (_RullerPer != value)
                {
                    // Changing the ruler unit only repaints; it does not change the padding or the
                    // layout.
                    _RullerPer = value;

                    if (_isLoadComplete)
                        InvalidateCore();
                }
            }
        }


        /// <summary>
        /// 마우스로 이동, 마우스 생성방식을 결정 합니다.
        /// </summary>
        [Description("기능 선택 모드 입니다."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public sydetro.Type.GDIEditorSelect SelectUtil
        {
            get { return _SelectUtil; }
            set
            {
                if (_SelectUtil != value)
                {
                    // The old value is captured before the field is overwritten so the event can
                    // report both values. ModeUtilChangeCheck is called after the field already
                    // holds the new tool, and the event is raised last.
                    GDIEditorSelect oldValue = _SelectUtil;

                    _SelectUtil = value;

                    //툴이 변경 되면서 할것들
                    ModeUtilChangeCheck(value);

                    OnSelectUtilChanged(new SelectUtilChangedArgs(oldValue, value));
                }
            }
        }

        /// <summary>
        /// 원래 사이즈
        /// </summary>
        public System.Windows.Size RealSize
        {
            get { return _RealSize; }
        }

        /// <summary>
        /// Zoom을 적용한 사이즈를 계산 합니다
        /// </summary>
        public System.Windows.Size ZoomSize
        {
            get
            {
                // Multiplies the stored real size by each axis factor, for example 1000 x 500 at
                // ZoomX 2 and ZoomY 2 gives 2000 x 1000. The factors are used as stored, even when
                // ZoomMode is not Zoom.
                System.Windows.Size a = RealSize;
                return new System.Windows.Size(a.Width * _ZoomX, a.Height * _ZoomY);
            }
        }

        /// <summary>
        /// X를 반전 합니다.
        /// </summary>
        [Description("X를 반전 합니다 (좌우반전)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public bool ReverseX
        {
            get { return _ReverseX; }
            set
            {
                if (_ReverseX != value)
                {
                    // Mirroring only repaints through InvalidateCore, with no layout
                    // recalculation, and does nothing before load.
                    _ReverseX = value;

                    if (_isLoadComplete)
                        InvalidateCore();
                }
            }
        }

        /// <summary>
        /// Y를 반전합니다.
        /// </summary>
        [Description("Y를 반전 합니다 (상하반전)"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public bool ReverseY
        {
            get { return _ReverseY; }
            set
            {
                if (_ReverseY != value)
                {
                    _ReverseY = value;

                    if (_isLoadComplete)
                        InvalidateCore();
                }
            }
        }

        /// <summary>
        /// Draw화질을 결정 합니다
        /// </summary>
        [Description("Drawing 품질을 결정 합니다"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Category("VELRANIA-GDIEditor")]
        public RenderTypes DrawingQuality
        {
            get { return _DrawingQuality; }
            set
            {
                if (_DrawingQuality != value)
                {
                    // Drawing quality, like mirroring, only triggers a repaint after load.
                    _DrawingQuality = value;

                    if (_isLoadComplete)
                        InvalidateCore();
                }
            }
        }


        /// <summary>
        /// 스크롤의 위치를 반환한다
        /// </summary>
        public new System.Drawing.Point AutoScrollPosition
        {
            // Hides the UserControl member and returns the position of PanMain instead, so values
            // are zero or negative and in zoomed pixels, as used by ZoomedArea.
            get { return PanMain.AutoScrollPosition; }
        }

        /// <summary>
        /// 배경색을 같이 저장및 출력 합니다.
        /// </summary>
        public new Color BackColor
        {
            // Hides the inherited BackColor: reading and writing go to PanMain, and the background
            // of the UserControl itself is left unchanged.
            get { return PanMain.BackColor; }
            set { PanMain.BackColor = value; }
        }

        #endregion

    }
}
