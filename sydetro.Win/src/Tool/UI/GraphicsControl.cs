/*
 * Holds the state and notification layer of a panel-based drawing canvas: drawn and selected
 * items, zoom and drag tracking, grid, ruler, magnifier, preview panel, printing, measurement,
 * line finding and undo history, with designer-visible properties over part of it. Each public
 * event is raised through a Fire_ method. When HsisGraphicsControlUtil is true, that method first
 * calls the matching Util_ method and skips the event if it returns true. CheckFireChange sits in
 * front of Fire_HS_ItemSelectChanged and raises it only when the selection differs from the last
 * reported snapshot. The constructor enables double-buffered user painting, hooks the mouse wheel
 * and builds the shared text formats.
 */
using AForge.Imaging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {
         

        /// <summary>
        /// Last argument handed to Fire_Hs_Point. It is stored before any forwarding, so it stays
        /// current even when the Util_ path consumes the event and subscribers never see it.
        /// </summary>
        public HSMousePoint LastPointData = null;

        

        #region 마우스관련 함수
        private imageControl.PointInit init;
        #endregion


        #region 기본 변수
        Point _PitToscreenSize;
        /// <summary>
        /// Read by every Fire_ method. When true, the Util_ handler runs first and can stop the
        /// public event by returning true. It is exposed through HsisGraphicsControlUtil.
        /// </summary>
        bool _IsGraphicsControlUtil = false;
        /// <summary>
        /// Text format for text anchored at the top right, configured in the constructor. Unlike
        /// the other four formats, it is private.
        /// </summary>
        private StringFormat AllRightTopFormat = new StringFormat();
        #endregion
        #region 컨트롤 변수
        private MenuStrip menuStrip1;
        private PageSetupDialog pageSetupDialog;
        private PrintDocument printDocument;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDialog printDialog1;
        private IContainer components = null;
        #endregion
        #region 계산 상수
        private double distFromStart;
        private double distToEnd;
        private const double Math_MIN = 1e-10;
        private const double Math_MAX = 1e+10;
        private const int HistMax = 256;
        #endregion
        #region GraComPath 윈도우 폼 graphicspath
        /// <summary>
        /// The three paths are created once per control instance and kept for its lifetime, rather
        /// than built per paint.
        /// </summary>
        GraphicsPath path = new GraphicsPath();
        GraphicsPath CalPoly = new GraphicsPath();
        GraphicsPath PreViewpath = new GraphicsPath();
        #endregion
        #region Double 형 변수
        float interval = 0;
        float yp1;
        float xp1;
        float axp;
        float ayp;
        /// <summary>
        /// Drag start coordinates are held as whole pixels, unlike the float PointF fields in the
        /// structure region below.
        /// </summary>
        int RectPointtemp = 0;
        int DragStartX = 0;
        int DragStartY = 0;
        int DragStartCurX = 0;
        int DragStartCurY = 0;
        /// <summary>
        /// 아이템선택 크기
        /// </summary>
        public int PTResizeWidth = 4;
        
        List<PointF[]> SelectItemPoint = new List<PointF[]>();

        int SelctItemPositon = 0;

        /// <summary>
        /// _Zoom starts at 1, meaning no scaling. The zoom-in and zoom-out steps are separate
        /// fields, both 0.2 by default, so either can be changed without the other.
        /// </summary>
        float _Zoomin = 0.2f;
        float _ZoomOut = 0.2f;
        float _Zoom = 1f;

        PointF CurrentCenterPT = new PointF();
        PointF MouseWheelPos = new PointF();
        int ScorolBarcnt = 0;

        #endregion
        #region Boolean 관련 변수
        /// <summary>
        /// Default anchor mode for point handling is TopLeft.
        /// </summary>
        imageControl.PointInit _PointMode = imageControl.PointInit.TopLeft;
        bool isEditMode = false;
        bool _PitToscreen = false;
        int _AllWidth = 0;
        int _AllHeight = 0;
        bool _partzoom = false;
        bool _pannelsize = true;
        bool _sizeable = true;
        /// <summary>
        /// Per-feature enable switches. Mouse, drag, scroll, key, paint and zoom handling start on.
        /// Part zoom and wheel move start off.
        /// </summary>
        bool _ISMouseMove = true;
        bool _ISMouseUP = true;
        bool _ISMouseDown = true;
        bool _IsMouseDrag = true;
        bool _ISMouseScroll = true;
        bool _ISKeyDown = true;
        bool _ISPaint = true;
        bool _ISZoomMode = true;
        bool _ISPartZoom = false;
        bool _ISMouseWheelMove = false;
        bool isSelectItemMove = true;
        /// <summary>
        /// Three multi-select flags. Of these, only _RealMultiSelect is reachable from outside,
        /// through the IsMultiSelect property.
        /// </summary>
        bool _IsMultiSelect = false;
        bool _SubIsMultiSelect = false;
        bool _RealMultiSelect = false;
        bool isRealMoveOrResize = false;
        bool isSelectitem = false;
        bool IsSizeChange = false;
        bool _isZoomWorking = false;
        #endregion
        #region 구조체 변수
        /// <summary>
        /// Zero-sized rectangle at the origin until something assigns a real area.
        /// </summary>
        Rectangle theRectangle = new Rectangle(new Point(0, 0), new Size(0, 0));
        PointF _Mutiple = new PointF();
        PointF SelectPointer = new PointF();
        PointF ZOOMSelectPointer = new PointF();
        PointF _StartPoint = new PointF(0f, 0f);
        PointF _Endpoint = new PointF(0f, 0f);
        PointF _Margin = new PointF(0f, 0f);
        PointF MStartPoint = new PointF();
        PointF MEndPoint = new PointF();
        PointF StartMouseArea = new PointF();
        PointF EndMouseeArea = new PointF();
        PointF ZOOMStartMouseArea = new PointF();
        PointF TrnsAxis = new PointF();
        PointF MousePoint = new PointF();
        PointF MoveStart = new PointF(0f, 0f);
        /// <summary>
        /// Fixed buffer of 10000 points allocated with the control. Any index into it must stay
        /// below that length, or an IndexOutOfRangeException is thrown.
        /// </summary>
        PointF[] BeforeMovedataLine = new PointF[10000]; 
        #endregion
        #region MousButtons 관련 변수
        /// <summary>
        /// By default the right mouse button drags and the left button clicks items.
        /// </summary>
        MouseButtons _DragButton = MouseButtons.Right;
        MouseButtons _ItemClick = MouseButtons.Left;
        #endregion
        #region 리스트 변수
        /// <summary>
        /// Both item lists are public, so outside code can change them directly without any
        /// selection event being raised.
        /// </summary>
        public List<DrawingItem> SelectedItem = new List<DrawingItem>();
        List<SelectPoint> Sectpt = new List<SelectPoint>();
        public List<DrawingItem> HSItem = new List<DrawingItem>();
        /// <summary>
        /// Starts as a new, non-null DrawingItem rather than null.
        /// </summary>
        DrawingItem SelectOneItem = new DrawingItem();
        #endregion
        #region int 변수
        float _KeyMoveSensitivity = 1;
        ItemSelectType _ItemSelectType = ItemSelectType.Single;
        #endregion

        #region 선택원 그리기 타입
        private bool _ISRuler = false;
        PointF RulerSize = new PointF(0f, 0f);
        /// <summary>
        /// Ruler font and vertical text format are created once per control and reused for every
        /// draw.
        /// </summary>
        Font Rulerfont = new Font("tahoma", 6.5f, FontStyle.Bold);
        /// <summary>
        /// DirectionVertical rotates the drawn text to run vertically instead of left to right.
        /// </summary>
        StringFormat drawformat = new StringFormat(StringFormatFlags.DirectionVertical);
        PointF RulerWidthHeight = new PointF(100f, 100f);
        int PreviewDrawAlpha = 100;
        bool PreviewDrawInside = false;
        private GraphicsPreviewMode PreviewMode = GraphicsPreviewMode.ALL;
        PictureBox PreviewPannel = null;
        bool isPreviewSeq = false;
        float[] PreViewData = new float[4];
        float[] PreViewDataCopy = new float[4];
        float[] PreViewDataReCopy = new float[4];
        bool isPreviewMove = false;
        System.Drawing.PointF PreViewmousePoint = new PointF();
        bool PreviewWork = false;
        PictureBox ImageMouseZoom = null;
        /// <summary>
        /// Magnifier defaults: white, alpha 255 (fully opaque on the 0–255 scale), zoom 2 and one
        /// ruler tick. Each value can be changed through the matching Hsis property.
        /// </summary>
        Color _MagnifierColor = Color.White;
        int _Magnifieralpha = 255;
        int _MagnifierZoom = 2;
        int _MagnifierRulCnt = 1;
        public double _MagnifierScale = 0;
        public Point LastMousePosition = new Point();
        public Font MagniFont = new Font("나눔고딕", 8, FontStyle.Regular);
        /// <summary>
        /// When true, setting HsisPartZoom leaves the cursor as it is.
        /// </summary>
        public bool CursorLock = false;
        public float LineCurve = 0.2F;
        #endregion

         
      
        #region 그리드 변수
        PointF _GridWidthHeight = new PointF(10f, 10f);
        Color _GridPenColor;
        /// <summary>
        /// DashStyle.Custom makes GDI+ use the pen's DashPattern for the dashes.
        /// </summary>
        DashStyle _GridStyle = DashStyle.Custom;
        bool _HsisGrid = false;
        /// <summary>
        /// The grid pen starts black. _GridPenColor stays Color.Empty until HsisGridPenColor sets
        /// it.
        /// </summary>
        Pen GridPen = new Pen(System.Drawing.Color.Black);
        #endregion

        #region 선택 변경 변수
        /// <summary>
        /// Snapshot of the selection last reported by CheckFireChange. Null until the first call,
        /// which always raises the event.
        /// </summary>
        DrawingItem[] LastChangeSelItem = null;
        /// <summary>
        /// Set after an empty selection has been reported and cleared when a non-empty one is. This
        /// stops repeated empty selections from raising the event again.
        /// </summary>
        bool isNull = false;
        #endregion

        #region 단위 및 문자열 형식
        public string RealUnit = "pixel";
        public string TransUnit = "mm";
        public string ProductID = "fenbemex";
        /// <summary>
        /// Public text formats, configured in the constructor with ellipsis trimming, for callers
        /// that draw text to match the control.
        /// </summary>
        public StringFormat AllCenterFormat = new StringFormat();
        public StringFormat AllRightFormat = new StringFormat();
        public StringFormat AllLeftBottomFormat = new StringFormat();
        public StringFormat AllRightBottomFormat = new StringFormat();
        #endregion

        #region 아이템 선택 변수
        DrawingItem AnyItem = null;
        SelectPoint[] SelectPPtt = null;
        bool FirstMultiSelect = false;
        PointF SelectedItemPoint = new PointF();
        public Color MouseCenterColor = new Color();
        bool FirstSelected = false;
        bool isItemsMove = false;
        bool pageSetuped = false;

        Rectangle MarinLastValue = new Rectangle();
        public bool EditorWidthLong = false;
        #endregion

        #region 인쇄 변수
        /// <summary>
        /// Header colours for the three states named in the trailing comments: edit, view and
        /// add-new.
        /// </summary>
        public Color EditHeaderColor = Color.SteelBlue;//Edit
        public Color ViewHeaderColor = Color.ForestGreen;//View
        public Color AddNewHeaderColor = Color.IndianRed;//AddNew
        DataListViewerPrintMode PrintMode = DataListViewerPrintMode.Only_Page;
        private bool PageSetupIsOK = false;
        private bool pTemp_isAllPaging = false;
        bool isPrint = false;
        int PrinterDefaultMargin = 50;
        string strMsgType = "형식";
        private bool PreViewmarginPrint = false;
        /// <summary>
        /// Red pen for margin lines.
        /// </summary>
        Pen MarginPen = new Pen(Brushes.Red);
        #endregion

        #region 모드 및 측정 변수
        public GraphicsUtilMode MODE = GraphicsUtilMode.None;
        /// <summary>
        /// NameValueCollection can hold several values under one key, unlike a plain dictionary.
        /// </summary>
        NameValueCollection nvMeasEditSave = new NameValueCollection();
        bool MeasCanEdit = false;
        bool MeasShowText = false;
        Color MeasTextColor = Color.Red;
        DrawingItem MeasItem = null;
        bool BlockingZoomCombo = false;
        /// <summary>
        /// Zoom combo boxes are tracked in two lists, one for the tool-strip type and one for plain
        /// ComboBox. BlockingZoomCombo is the flag paired with them.
        /// </summary>
        List<sydetro.ToolStripComboBoxEx> ZoomComboBox = new List<sydetro.ToolStripComboBoxEx>();
        List<ComboBox> ZoomComboBoxs = new List<ComboBox>();
        #endregion

        #region 눈금자 변수
        int RullerTotalWidth = 200;
        int RullerTotalHeight = 40;
        Font SCRRulUnitFont = new Font("Arial", 6f, FontStyle.Regular);
        Font SCRRulFont = new Font("돋움", 8f, FontStyle.Regular);
        /// <summary>
        /// Ruler value range defaults: minimum 1, maximum 10, current value 1.
        /// </summary>
        int RullerMinData = 1;
        int RullerMaxData = 10;
        int RullerValuedata = 1;
        int TextInputCount = 0;
        #endregion

        #region 자동영역 변수
        public Bitmap BMPAAM = null;
        public int AutoAreaMode = 0;

        /// <summary>
        /// Each auto-area array holds exactly two points.
        /// </summary>
        public PointF[] AutoAreaPT = new PointF[2];
        public PointF[] AutoAreaSOUPT = new PointF[2];
        public PointF[] AutoAreaSCRPT = new PointF[2];


        private Rectangle AreaRectangle = new Rectangle(new Point(0, 0), new Size(0, 0));
        private Bitmap ImageSource = null;
        #endregion

        #region 가로 폭 변수
        public Bitmap BMPWWH = null;
        public int WidthCount = 0;

        /// <summary>
        /// Histogram, difference and gray chart panels start null until assigned.
        /// </summary>
        private PanelEx PanHist = null;
        private Chart ChartHist = null;

        private PanelEx PanDiff = null;
        private Chart  ChartDiff = null;

        private PanelEx PanGray = null;
        private Chart ChartGray = null;

        public double LASTWIDTH = 0d;
        #endregion

        #region Grip 관련 Line 데이터 처리 및 확장
        public Bitmap BMPLFH = null;
        List<PointF> CrackDraw = new List<PointF>();
        List<PointF> LineFinderReal = new List<PointF>();
        List<PointF> LineFinderSource = new List<PointF>();

        public int LineFindPointCount = 0;
        public int LineFindResultCount = 0;
        List<PointF> LastTenStartPTs = new List<PointF>();
       
        int loopCnt = 0;
        PointF LineFinderTempPt = new PointF();

        PointF minPt = new PointF();
        public bool LastCrackMode = false;
        public List<PointF> LastMouseLine = new List<PointF>();
        public PointF LastCrackPoint = new PointF();
        public DrawingItem LastCrackItem = null;


        public DrawingItem LastMultiPolygonItem = null;
        public DrawingItem LastFigureItem = null;
        #endregion

        #region Undo/Redo 히스토리 관리용
        /// <summary>
        /// Undo/redo history owned by this control. BlockingUndoRedo is the flag paired with it in
        /// this region.
        /// </summary>
        public HistoryManager History = new HistoryManager();
        public float FreeDrawLineStep = 10;

        public bool AutoAreaFull = false;
        public float AutoAreaPixel = 20;

        DrawingHistoryData LastPdata = null;
        int pID = 0;

        List<SuperPoint> pointsList = new List<SuperPoint>();
        List<Segment> Segments = new List<Segment>();

        bool BlockingUndoRedo = false;
        #endregion



        #region 프로퍼티 부분


        /// <summary>
        /// Builds the control, sets painting styles, hooks the wheel and fills the alignment
        /// formats. These formats must be ready before any text is drawn with them.
        /// </summary>
        public GraphicsControl()
        {  
            // Runs before the style changes so the designer-created child components exist first.
            InitializeComponent();
            // The DoubleBuffered property already enables OptimizedDoubleBuffer and
            // AllPaintingInWmPaint. The SetStyle calls add the DoubleBuffer flag and UserPaint so
            // the control paints itself off screen without a separate background erase.
            DoubleBuffered = true;

            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            // Wheel events go to OnMouseWheelMove, attached here in code.
            this.MouseWheel += new MouseEventHandler(OnMouseWheelMove);

            // Alignment sets the horizontal position and LineAlignment the vertical one, so Near
            // vertical plus Far horizontal gives top-right. EllipsisCharacter shortens text that
            // does not fit and ends it with an ellipsis.
            AllRightTopFormat.LineAlignment = StringAlignment.Near;
            AllRightTopFormat.Alignment = StringAlignment.Far;
            AllRightTopFormat.Trimming = StringTrimming.EllipsisCharacter;

            AllCenterFormat.LineAlignment = StringAlignment.Center;
            AllCenterFormat.Alignment = StringAlignment.Center;
            AllCenterFormat.Trimming = StringTrimming.EllipsisCharacter;

            AllRightFormat.LineAlignment = StringAlignment.Center;
            AllRightFormat.Alignment = StringAlignment.Far;
            AllRightFormat.Trimming = StringTrimming.EllipsisCharacter;

            AllLeftBottomFormat.LineAlignment = StringAlignment.Far;
            AllLeftBottomFormat.Alignment = StringAlignment.Near;
            AllLeftBottomFormat.Trimming = StringTrimming.EllipsisCharacter;

            AllRightBottomFormat.LineAlignment = StringAlignment.Far;
            AllRightBottomFormat.Alignment = StringAlignment.Far;
            AllRightBottomFormat.Trimming = StringTrimming.EllipsisCharacter;


        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread at an unspecified time, so HSItemClear
        /// runs there, not when the form closes.
        /// </summary>
        ~GraphicsControl()
        {
            HSItemClear();
        }

        #region Undo/Redo
        [Description("Undo/Redo Changed 통지 관련")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public event HSUndoChangedEventHandler Hs_UndoChanged;
        /// <summary>
        /// Undo/redo change notice. If the Util_ handler returns true, Hs_UndoChanged subscribers
        /// are not called.
        /// </summary>
        public void Fire_Hs_UndoChanged(HSUndoChanged arg)
        {
            if (_IsGraphicsControlUtil)
            {
                // A true return ends the method, so the public event and the Util_ handling never
                // both run for a consumed notice.
                if (Util_Fire_Hs_UndoChanged(arg)) return;
            }

            // The null check skips raising when nothing is subscribed.
            if (Hs_UndoChanged != null) Hs_UndoChanged(this, arg);

        }
        #endregion
        #region GraphicsModeEvent
        [Description("각종 모드 통지 관련")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public event HSModeNotifyEventHandler Hs_ModeNotify;
        public void Fire_Hs_ModeNotify(HSModeNotify arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_Hs_ModeNotify(arg)) return;
            }
            if (Hs_ModeNotify != null) Hs_ModeNotify(this, arg);
        }
        #endregion

        #region HSMousePoint
        [Description("각종 변환 좌표값 관련")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public event HSMousePointEventHandler Hs_Point;
        /// <summary>
        /// Records the point data first, then forwards it. LastPointData is therefore updated on
        /// every call, whether or not Hs_Point is raised.
        /// </summary>
        public void Fire_Hs_Point(HSMousePoint arg)
        {
            LastPointData = arg;
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_Hs_Point(arg)) return;
            }

            if (Hs_Point!=null)
            {
                Hs_Point(this, arg);
            }
        }

        #endregion

        #region ItemSelectChange
        [Description("아이템이 변경 되었을 경우")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public event HSItemSelectChangedEventHandler HS_ItemSelectChanged;
        /// <summary>
        /// Every selection notice from CheckFireChange passes through here and follows the same
        /// Util_-first rule.
        /// </summary>
        public void Fire_HS_ItemSelectChanged(HSItemSelectChanged arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_HS_ItemSelectChanged(arg)) return;
            }
            if (HS_ItemSelectChanged!=null)
            {
                HS_ItemSelectChanged(this, arg);
            }
        }
        #endregion

        #region InfoChange
        [Description("아이템의 내용을 변경 될 경우 발생")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public event HSItemInfoChangedEventHandler HS_ItemInfoChanged;
        public void Fire_HS_HSItemInfoChanged(HSItemInfoChanged arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_HS_HSItemInfoChanged(arg)) return;
            }
            if (HS_ItemInfoChanged != null)
            {
                HS_ItemInfoChanged(this, arg);
            }
        }
        #endregion

        #region 그리기 입력부분
        [Description("외부에서 Paint 할때 사용(전부 그려기지 전)")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public event GraphicsDrawingEventHandler HS_GraphicsDrawing;
        public void Fire_HS_GraphicsDrawing(HSGraphicsDrawings arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_HS_GraphicsDrawing(arg)) return;
            }
            if (HS_GraphicsDrawing != null)
            {
                HS_GraphicsDrawing(this, arg);
            }
        }

        #endregion

        #region ItemClickEvent
        [Description("아이템의 선택 할 경우 발생")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public event HsItemClickedEventHandler HS_ItemClick;
        public void Fire_HS_ItemClick(HsItemClicked arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_HS_ItemClick(arg)) return;
            }
            if (HS_ItemClick != null)
            {
                HS_ItemClick(this, arg);
            }
        }
        #endregion

        #region HSItemDrawing
        [Description("아이템을 그리는 부분(e.Cancel시 그리지 않음)")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public event HSItemDrawingEventHandler HS_ItemDrawing;
        /// <summary>
        /// Per-item drawing notice. The Util_ handler sees the argument before any HS_ItemDrawing
        /// subscriber does.
        /// </summary>
        public void Fire_HS_ItemDrawing(HSItemDrawing arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_HS_ItemDrawing(arg)) return;
            }
            if (HS_ItemDrawing != null)
            {
                HS_ItemDrawing(this, arg);
            }
        }
        #endregion

        #region 그리기 입력부분
        [Description("외부에서 Paint 할때 사용(전부 그려진 다음)")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public event GraphicsDrawingEventHandler HS_AfterGraphicsDrawing;
        public void Fire_HS_AfterGraphicsDrawing(HSGraphicsDrawings arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_HS_AfterGraphicsDrawing(arg)) return;
            }
            if (HS_AfterGraphicsDrawing != null)
            {
                HS_AfterGraphicsDrawing(this, arg);
            }
        }
        #endregion


        #region ZoomToEvent
        [Description("줌 관련 부분 실행 했을 경우에")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        public event HSZoomtEventHandler Hs_ZoomEvent;
        public void Fire_Hs_ZoomEvent(HSZoom arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_Hs_ZoomEvent(arg)) return;
            }
            if (Hs_ZoomEvent!=null) Hs_ZoomEvent(this, arg);
        }
        #endregion

        #region HSItemDrawing
        [Description("아이템을 그리는 부분(e.Cancel시 그리지 않음)")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public event HSItemDrawingEventHandler HS_AfterItemDrawing;
        public void Fire_HS_AfterItemDrawing(HSItemDrawing arg)
        {
            if (_IsGraphicsControlUtil)
            {
                if (Util_Fire_HS_AfterItemDrawing(arg)) return;
            }
            if (HS_AfterItemDrawing!=null) HS_AfterItemDrawing(this, arg);
        }
        #endregion
    
        /// <summary>
        /// Raises HS_ItemSelectChanged only when curItem differs from the stored snapshot,
        /// comparing items by Key. The event carries null for an empty selection and an array copy
        /// otherwise. curItem must not be null, since ToArray is called on it.
        /// </summary>
        public void CheckFireChange(List<DrawingItem> curItem)
        {
            // First call: take the snapshot and report it unconditionally, as null when there are
            // no items.
            if (LastChangeSelItem == null)
            {
                LastChangeSelItem = curItem.ToArray();
                if (LastChangeSelItem.Length == 0)
                {
                    HSItemSelectChanged arg = new HSItemSelectChanged(null);
                    this.Fire_HS_ItemSelectChanged(arg);
                }
                else
                {
                    HSItemSelectChanged arg = new HSItemSelectChanged(LastChangeSelItem);
                    this.Fire_HS_ItemSelectChanged(arg);
                }
            }
            else
            {
                bool sameCheck = false;


                // An array copy is compared and stored, so later changes to the caller's list do
                // not alter the snapshot.
                var theArr = curItem.ToArray();

                // A different count is always treated as a change.
                if (!(theArr.Length == LastChangeSelItem.Length))
                {
                    sameCheck = false;
                }
                else
                {
                    if (LastChangeSelItem.Length == 1)
                    {
                        if (LastChangeSelItem[0]==null)
                        {
                            sameCheck = false;
                        }
                    }
                    else
                    {
                        // Each previous Key must be found somewhere in the current array, so order
                        // does not matter. Example: previous {A,B}, current {B,A}: A matches at
                        // j=1 and B at j=0, sameCheck ends true and no event fires. Previous
                        // {A,B}, current {A,C}: B finds no match, so sameCheck is false.
                        for (int i = 0; i < LastChangeSelItem.Length; i++)
                        {
                            for (int j = 0; j < theArr.Length; j++)
                            {
                                if (LastChangeSelItem[i].Key == theArr[j].Key)
                                {
                                    sameCheck = true; break;
                                }
                                else
                                {
                                    sameCheck = false;
                                }
                            }
                            // Stops at the first previous item with no match, since one miss
                            // already means the selection changed.
                            if (!sameCheck) break;
                        }
                    }
                }

                if (sameCheck)
                {
                    System.Diagnostics.Debug.WriteLine("선택한 객체가 같기 때문에 HS_ItemSelectChanged 이벤트 발생하지 않음!");
                }
                else  
                {
                    // An empty selection is reported once. isNull then suppresses further empty
                    // reports until a non-empty selection arrives.
                    if (curItem.Count == 0)
                    {
                        if (!isNull)
                        {
                            HSItemSelectChanged arg = new HSItemSelectChanged(null);
                            this.Fire_HS_ItemSelectChanged(arg);
                            isNull = true;
                        }
                    }
                    else
                    {
                        isNull = false;
                        HSItemSelectChanged arg = new HSItemSelectChanged(theArr);
                        this.Fire_HS_ItemSelectChanged(arg);
                    }
                    // The snapshot is replaced only when a change was detected. An unchanged
                    // selection keeps the older array.
                    LastChangeSelItem = theArr;
                }
            }
             
        }
        


        #region

        /// <summary>
        /// Gates the Util_-first routing used by all Fire_ methods. It can be changed at any time
        /// and takes effect on the next notice.
        /// </summary>
        public bool HsisGraphicsControlUtil
        {
            get { return _IsGraphicsControlUtil; }
            set
            {
                _IsGraphicsControlUtil = value;
            }
        }

        

        [Description("격자 간격 선택")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("격자세팅")]
        public PointF HsisGridWidthHeight
        {
            get { return _GridWidthHeight; }
            set { _GridWidthHeight = value; }
        }

        [Description("격자 색상 선택")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("격자세팅")]

        public Color HsisGridPenColor
        {
            get { return _GridPenColor; }
            set { _GridPenColor = value; }
        }

        [Description("선 스타일 설정")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("격자세팅")]
        public DashStyle HsisGridStyle
        {
            get { return _GridStyle; }
            set { _GridStyle = value; }
        }


        [Description("격자 사용유무")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("격자세팅")]
        [DefaultValue(false)]
        public bool HsisGrid
        {
            get { return _HsisGrid;  }
            // Invalidating the whole client area forces a repaint, so turning the grid on or off
            // shows at once.
            set { _HsisGrid = value;  Invalidate(ClientRectangle);}
        }

        [Description("부분 확대 사용 유무")]
        [Localizable(true)]
        [Browsable(true)]
        [Category("VELRANIA")]
        [DefaultValue(false)]
        public bool HsisPartZoom
        {
            get { return _ISPartZoom; }
            // Besides storing the flag, the setter switches the cursor to a cross when part zoom
            // is on and back to default when off. It skips this when CursorLock is set or the
            // cursor already matches, to avoid needless reassignment.
            set { _ISPartZoom = value;

                if (value)
                {
                    if (!CursorLock && this.Cursor != Cursors.Cross) this.Cursor = Cursors.Cross;
                }
                else
                {
                    if (!CursorLock && this.Cursor != Cursors.Default) this.Cursor = Cursors.Default;
                }
            }
        }


        

        [Description("멀티선택(마우스)")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]

        public bool IsMultiSelect
        {
            // Reads and writes _RealMultiSelect. _IsMultiSelect and _SubIsMultiSelect are not
            // touched.
            get { return _RealMultiSelect; }
            set { _RealMultiSelect = value; }
        }

        [Description("확대경 색상")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public Color HsisMagnifierColor
        {
            get { return _MagnifierColor; }
            set { _MagnifierColor = value; }
        }

        [Description("확대경 투명도")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public int HsisMagnifieralpha
        {
            get { return _Magnifieralpha; }
            set { _Magnifieralpha = value; }
        }

        [Description("확대경 배율")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public int HsisMagnifierZoom
        {
            get { return _MagnifierZoom; }
            set { _MagnifierZoom = value; }
        }

        [Description("확대경 눈금개수")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public int HsisMagnifierRulCnt
        {
            get { return _MagnifierRulCnt; }
            set { _MagnifierRulCnt = value; }

        }

        [Description("마우스포인터 이미지 확대 관련")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public PictureBox HsisImageMouseZoom
        {
            get { return ImageMouseZoom; }
            set { ImageMouseZoom = value; }

        }

        [Description("미리보기 패널 강조 부분 Alpha")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public int HsisPreviewDrawAlpha
        {
            get { return PreviewDrawAlpha; }
            set { PreviewDrawAlpha = value; }

        }

        [Description("미리보기 패널 강조 부분")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public bool HsisPreviewDrawInside
        {
            get { return PreviewDrawInside; }
            set { PreviewDrawInside = value; }

        }

        [Description("미리보기 패널 모드")]
        [Localizable(true)]
        [Browsable (true)]
        [Category("VELRANIA")]
        public GraphicsPreviewMode HsisPreviewMode
        {
            get { return PreviewMode; }
            set { PreviewMode = value; }
        }

        

        #endregion

        #endregion




    }
}
