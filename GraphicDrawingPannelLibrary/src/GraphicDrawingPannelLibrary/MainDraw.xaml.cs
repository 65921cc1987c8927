/*
 * Holds the shared state of the MainDraw drawing control and builds it. Public Action fields let
 * host code hear about adds, moves, resizes, selection, zoom, undo, key and drag-drop activity.
 * Private fields hold the mouse, insert and preview state that the drawing logic works from. The
 * constructor wires the reusable preview geometries once, points ReferenceDrawPannel at TopPannel,
 * runs margin-line and zoom/scroll setup, hooks three LowPaint handlers and asks for keyboard
 * focus. Every Action field except EventScreenSizeChange starts unassigned, so raising one needs a
 * null check, as the two Fire helpers show.
 */
using GarphicDrawingPannelLibrary;
using sydetro;
using sydetro.Wpf;
using sydetro.Wpf.Extension;
using sydetro.Wpf.MarkupExtensions;
using sydetro.Wpf.Tool;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace GraphicDrawingPannelLibrary
{
    public partial class MainDraw : UserControl
    {
        #region Event
        public Action<int> EventitemaddComplateOrCancel;
        public Action<ShapeEx> EventDrawItemNewAdd;
        public Action<ShapeEx> AnimationDrawItemNewAdd;
        public Action<List<ShapeEx>> EventDrawItemAdd;
        public Action<Point, Point> MousePointEvent;
        public Action<List<ShapeEx>> EventMoveChange;
        public Action<List<ShapeEx>> EventRealTimeSizeChange;
        /// <summary>
        /// Wraps the single shape in a new one-element list, so EventRealTimeSizeChange subscribers
        /// get a List&lt;ShapeEx&gt; just like EventSizeChange subscribers. It does nothing when no
        /// handler is assigned.
        /// </summary>
        public void FireEventRealTimeSizeChange(ShapeEx item)
        {
            if (this.EventRealTimeSizeChange != null)
                this.EventRealTimeSizeChange(new List<ShapeEx> { item });
        }

        public Action<List<ShapeEx>> EventSizeChange;
        /// <summary>
        /// Passes the caller's list reference straight through, so a handler that edits the list
        /// edits the caller's list too. A null list reaches the handler unchanged.
        /// </summary>
        public void FireEventSizeChange(List<ShapeEx> item)
        {
            if (this.EventSizeChange != null)
                this.EventSizeChange(item);
        }
        public Action<ShapeEx> EventAngleChange;
        public Action<MainDraw> EventGroupChange;
        public Action<ShapeEx> EventItemDoubleClick;
        public Action<bool, List<ShapeEx>> EventEventItemSelected;
        public Action<double> ZoomChangeEvent;
        public Action<List<ShapeEx>, bool> EventItemRemove;
        public Action<List<ShapeEx>, CharSetting> EventTextChanged;
        public Action<MouseButtonEventArgs> EventMouseDown;
        public Action<KeyEventArgs> EventKeyDown;
        public Action<KeyEventArgs> EventKeyUp;
        /// <summary>
        /// Built once per control from a family name. Since it is a public field, other code can
        /// replace it after construction.
        /// </summary>
        public System.Windows.Media.Typeface IDFontType = new System.Windows.Media.Typeface("NanumGothic");

        public Action<MainDraw, Point, ObjectLibrary> EventObjectDragDrop;
        public Action<MainDraw, Point, string> EventImageLibraryDragDrop;
        public Action<MainDraw, List<ShapeEx>, Point> EventControlKeyCopObjectDragDrop;

        public Canvas ReferenceDrawPannel; //좌표 설정에 사용할 Canvas


        #endregion
        #region 그리기 변수

        public bool IsScrollViwerObjectContainCheck = true;

        public bool IsGroupStandard = false;

        public int KeyOfStandard = 0;

        private bool isMouseDoubleClick = false;
        private bool isMouseDown = false;
        private bool isMouseRightDown = false;
        private bool isInsertingMouseDown = false;

        //MouseDrage Rectangle 관련
        private System.Windows.Media.RectangleGeometry MultiSelectRectPaths = new System.Windows.Media.RectangleGeometry();
        DragPreviewAdorner _overlayElement;
        public MovingAdorner _PreviewObjectMove;
        private Point MouseDragStartRectPoint = new Point();

        private Point MouseDragStartPoint = new Point();
        private Point MouseDragZoomPartRectPoint = new Point();

        InsertLargeTypes InsertLargeType;
        InsertTypes InsertType;

        //Object 삽입 관련
        public bool isInserting = false;
        /// <summary>
        /// Starts as (NaN, NaN) so that no start yet can be told apart from a real start such as
        /// (0, 0). Testing it needs double.IsNaN, because NaN never compares equal to itself.
        /// </summary>
        Point insertStartPoint = new Point(double.NaN, double.NaN);
        private UIElement InsertItem;

        Point currentPosition = new Point();

        public bool isPointMove = false;
        public Rect CurrentRect = new Rect();
        //Preview
        LineGeometry PreviewLineGeo = new LineGeometry();
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();
        /// <summary>
        /// The segment, figure and geometry for each multi-point preview are linked once in the
        /// constructor. Adding points to the segment later updates what the geometry draws without
        /// rebuilding the chain.
        /// </summary>
        PathGeometry Preview_MultiLineGeometry = new PathGeometry();
        PolyLineSegment Preview_MultiLineSegMent = new PolyLineSegment();
        PathFigure Preview_MultiLineFigure = new PathFigure();
        PathGeometry Preview_PolygonGeometry = new PathGeometry();
        PolyLineSegment Preview_PolygonSegMent = new PolyLineSegment();
        PathFigure Preview_PolygonFigure = new PathFigure();
        EllipseGeometry PreviewCircleGeo = new EllipseGeometry();

        Rect preview_ArcRect = new Rect();

        Rect preview_ChordRect = new Rect();

        Rect preview_FanRect = new Rect();


        RectangleGeometry Preview_RoundRectGeo = new RectangleGeometry();

        /// <summary>
        /// This is a third multi-line preview chain, kept apart from the plain one so the two can
        /// be built without disturbing each other. AnimationMoveStartPT below starts at (0, 0)
        /// until assigned.
        /// </summary>
        PathGeometry Preview_AnimationMultiLineGeometry = new PathGeometry();
        PolyLineSegment Preview_AnimationMultiLineSegMent = new PolyLineSegment();
        PathFigure Preview_AnimationMultiLineFigure = new PathFigure();
        Point AnimationMoveStartPT;
        #endregion
        #region 변수들

        private bool _isShowGridLine = true;

        private bool isSelectMode = false;
        AdornerLayer SelectedObjectaLayer;
        ResizingAdorner SelectedObjectaLayerResizeAdorner;
        /// <summary>
        /// The list is created empty, so code that reads the selection can enumerate it before
        /// anything is selected.
        /// </summary>
        public List<ShapeEx> SelectedItem = new List<ShapeEx>();

        public bool ResizeAdornerChange = false;
        public bool isSelectedObejct = true;
        public bool isSelectedShape = true;
        private MouseDragModes _MouseDragMode = MouseDragModes.Normal;
        #endregion
        #region 기능 변수
        public Action<MainDraw.AlignmentInfo, bool> EventItemAlignment;

        public Action<bool> EventScreenSizeChange = null;
        private Point lastDragPoint;

        public FillSetting PannelScreenBackGround;

        public ProjectData SelectProjectData;
        public ProjectPathData SelectProjectPathData;
        public ScreenData Screen;

        public bool ALLUndoRedoInvoke = false;
        public Action<Int32> EventUnDoRedo;
        /// <summary>
        /// Each MainDraw instance gets its own undo manager, so undo history is not shared between
        /// panels.
        /// </summary>
        public UndoRedo.UndoManager DefaultUndoManager = new UndoRedo.UndoManager();
        public Action<List<ShapeEx>> UndoListMoveEvent;
        public Action<List<ShapeEx>> UndoListSizeEvent;
        public Action<MainDraw.UndoListModifyInfos, bool> UndoListTextChangeEvent; //false는 After, true는 before
        public Action<MainDraw.UndoListModifyInfos, bool> UndoListDeleteEvent; //false는 After, true는 before
        public Action<MainDraw.UndoListModifyInfos, bool> UndoListAddEvent; //false는 After, true는 before
        public Action<GraphicsCommStruct> UndoListModifyEvent;
        #endregion

        #region TellerMainFlat

        /// <summary>
        /// Stays null until assigned, unlike most collections here, so readers must check it before
        /// use.
        /// </summary>
        public SortedList<string, Object> TagLists = null;

        System.Windows.Shapes.Path Margin_Top = new System.Windows.Shapes.Path();
        LineGeometry Margin_TopLineGeo = new LineGeometry();

        System.Windows.Shapes.Path Margin_Bottom = new System.Windows.Shapes.Path();
        LineGeometry Margin_BottomLineGeo = new LineGeometry();

        System.Windows.Shapes.Path Margin_Left = new System.Windows.Shapes.Path();
        LineGeometry Margin_LeftLineGeo = new LineGeometry();

        System.Windows.Shapes.Path Margin_Right = new System.Windows.Shapes.Path();
        LineGeometry Margin_RightLineGeo = new LineGeometry();

        public bool isMarginLine = false;
        #endregion
        #region 보조선
        public bool isSupportLinesMouseover = false;
        public List<System.Windows.Shapes.Path> SupportLines = new List<System.Windows.Shapes.Path>();
        public SupportLineInfo SelectedSupportLine;

        private bool _isSupportLineAlign = true;

        private SimulationModes _SimulationMode = SimulationModes.NormalMode;
        #endregion
        #region Blink
        public int BlinkCnt = 0;
        #endregion
        #region 컨텍스트 

        public ViewOption CurrentOption;
        #endregion

        public List<MenuItemEx> ContextTempitems = new List<MenuItemEx>();
        /// <summary>
        /// Both brushes are loaded per instance while the control is being constructed.
        /// </summary>
        ImageBrush IMG_None = new ImageBrush(IMGME.GetBitmapImage("Cross_None.png"));
        ImageBrush IMG_Open = new ImageBrush(IMGME.GetBitmapImage("Cross_Open.png"));
        #region 초기화
        public MainDraw()
        {
            InitializeComponent();

            this.IsVisibleChanged += MainDraw_IsVisibleChanged;


            // Defaults the coordinate reference to TopPannel. Because the field is public, hosts
            // can point it at another Canvas afterwards.
            ReferenceDrawPannel = TopPannel;
            // Smooth joins and stroking let the polyline preview draw as one continuous joined
            // line rather than separate segment ends.
            Preview_MultiLineSegMent.IsSmoothJoin = true;
            Preview_MultiLineSegMent.IsStroked = true;
            Preview_MultiLineFigure.Segments.Add(Preview_MultiLineSegMent);
            Preview_MultiLineGeometry.Figures.Add(Preview_MultiLineFigure);

            Preview_PolygonSegMent.IsSmoothJoin = true;
            Preview_PolygonSegMent.IsStroked = true;
            Preview_PolygonFigure.Segments.Add(Preview_PolygonSegMent);
            // Filling and closing the polygon figure makes the preview draw the edge from the last
            // point back to the start point. It also shades the interior while points are still
            // being added.
            Preview_PolygonFigure.IsFilled = true;
            Preview_PolygonFigure.IsClosed = true;
            Preview_PolygonGeometry.Figures.Add(Preview_PolygonFigure);

            // This gets the same join and stroke settings as the plain multi-line preview, so both
            // look alike while being drawn.
            Preview_AnimationMultiLineSegMent.IsSmoothJoin = true;
            Preview_AnimationMultiLineSegMent.IsStroked = true;
            Preview_AnimationMultiLineFigure.Segments.Add(Preview_AnimationMultiLineSegMent);
            Preview_AnimationMultiLineGeometry.Figures.Add(Preview_AnimationMultiLineFigure);

            MarginLineInit();
            initZoomScroll();
            // Each of the three snap layers gets its own LowPaint handler.
            BackPannel.LowPaint += SnapPannel_LowPaint;
            SnapBottom.LowPaint += SnapBottom_LowPaint;
            SnapTop.LowPaint += SnapTop_LowPaint;
            // Focusable is set before Focus() because Focus() only succeeds on focusable elements.
            // Keyboard focus is what lets key input reach the control.
            this.Focusable = true;

            this.Focus();

        }
        private void MainDraw_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The refresh runs only when the control becomes visible, not when it is hidden. The
            // new value is turned into a bool through ExtensionObject.ToBool rather than a direct
            // cast.
            if (ExtensionObject.ToBool(e.NewValue))
                CoreSnapRefresh();
        }
        #endregion
    }
}
