/*
 * This is part of a WPF user control for a shape drawing editor. It holds public delegate fields
 * that the host editor wires up as callbacks, along with state for shape insertion, snapping,
 * zoom, preview and selection, a constructor, a developer check, and the preview mouse-down
 * handler. OnPreviewMouseDown does the most work. It filters each press by read-only state, double
 * click, the type of the source element and the drag mode. In normal mode it then starts an
 * insertion at a clamped point, lets the resize adorner grab a handle, or rebuilds SelectedItem
 * through hit testing and Shift toggling before starting a rubber-band rectangle. Only the paths
 * that leave the mode switch through a break reach the host's EventOnPreviewMouseDown hook and the
 * base handler; early returns skip both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Linq.Expressions;

using System.Windows.Controls.Primitives;
using Point = System.Windows.Point;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using DrawingContext = System.Windows.Media.DrawingContext;
using Path = System.Windows.Shapes.Path;
using System.Windows.Threading;
using sydetro.Type;
using Pen = System.Windows.Media.Pen;
using ListBox = System.Windows.Controls.ListBox;
using Ellipse = System.Windows.Shapes.Ellipse;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using TabControl = System.Windows.Controls.TabControl;
using Application = System.Windows.Application;
using ComboBox = System.Windows.Controls.ComboBox;
using SystemParameters = System.Windows.SystemParameters;
using TextBox = System.Windows.Controls.TextBox;
using sydetro.Win;
using sydetro.Wpf.Tool.UI;
namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class MainDraw : System.Windows.Controls.UserControl
    {

        #region 기본정보
        /// <summary>
        /// These public delegate fields are the callback surface for the host editor. Each starts
        /// as null, so every call site has to check for null before invoking, as
        /// FireEventSizeChange and OnPreviewMouseDown do here.
        /// </summary>
        public System.Action<List<ShapeEx>, bool> EventItemRemove = null;
        public System.Action<MainDraw> EventGroupChange = null;
        public System.Action<List<ShapeEx>> EventMoveChange = null;
        public System.Func<ShapeEx, bool> EventSelectedCheck = null;
        public System.Action<List<ShapeEx>> EventSizeChange = null;
        public System.Action<List<ShapeEx>> EventRealTimeSizeChange = null;
        public System.Action<ShapeEx> EventItemDoubleClick = null;
        public System.Action<KeyEventArgs> EventKeyDown = null;
        public System.Action<MainDraw, List<ShapeEx>, Point> EventControlKeyCopObjectDragDrop = null;
        public System.Action<ShapeEx> ActionGroupIndexChange = null;
        public System.Action<List<ShapeEx>> ActionUnGroupIndexChange = null;
        public System.Action<List<int>, List<int>> ActionAlignChange = null;
        public System.Action<List<int>, IOrderedEnumerable<ShapeEx>> ActionRemoveIndexSave = null;
        public System.Action<ShapeEx> ActionRemoveData = null;
        public System.Action<bool, object, object> ActionModifyChange = null;
        public System.Action<Pen, DrawingContext, ShapeEx, Func<Point, Point>> ActionMovingOutLine = null;
        public System.Action<ResizingAdorner> ActionSelectedSpeical = null;
        public System.Action<ResizingAdorner, Pen, Pen, DrawingContext, ShapeEx, Func<Point, Point>> ActionSelectedOutLine = null;

        /// <summary>
        /// EventOnPreviewMouseDown runs after this control has processed a press, and also on the
        /// read-only path, so the host sees the press once local selection or insertion state is
        /// already updated.
        /// </summary>
        public System.Action<MouseButtonEventArgs> EventOnPreviewMouseDown = null;
        public System.Action<MouseEventArgs> EventOnPreviewMouseMove = null;
        public System.Action<MouseButtonEventArgs> EventOnPreviewMouseUp = null;
        public DateTime OnDragOverTime;

        public MovingAdorner _PreviewObjectMove = null;

        private InsertTypes InsertType;
        private ShapeEx InsertItem;
        private int ResultPolyType;
        private double ResultRadius;
        private float ResultAngle;
        private int ResultCount;

        public System.Action<int> EventitemaddComplateOrCancel;
        public System.Action<ShapeEx> EventDrawItemNewAdd;
        public System.Action<List<ShapeEx>> EventDrawItemAdd;
        public System.Action<ShapeEx, Point> EventCustomMouseDown;
        public System.Action<ShapeEx, Rect> EventCustomMouseMove;
        public System.Action<ShapeEx, Rect, DrawingContext> EventCustomDrawing;
        public System.Action<DrawingContext, System.Windows.Size> SanpCustomDrawingEvent;

        /// <summary>
        /// OnPreviewMouseDown reads this adorner's EditMode while in select mode. If it is null
        /// there, a single-click press ends the whole handler early.
        /// </summary>
        private AdornerLayer SelectedObjectaLayer;
        private ResizingAdorner SelectedObjectaLayerResizeAdorner;

        public System.Action<bool, List<ShapeEx>> EventEventItemSelected;
        public System.Action<Alignments, IOrderedEnumerable<ShapeEx>, List<int>> ActionCoreStepIndexBeforeSave;
        public System.Action<Alignments, ShapeEx, ShapeEx> ActionCoreStepIndexMove;
        public System.Action<Alignments, IOrderedEnumerable<ShapeEx>, List<int>> ActionCoreStepIndexAfterSave;
        public System.Action<double> ZoomChangeEvent;
        private Point lastDragPoint;
        public BD_ScreenData ScData;
        public System.Action<int> EventUnDoRedo;
        public System.Action<List<ShapeEx>> UndoListMoveEvent;
        public System.Action<List<ShapeEx>> UndoListSizeEvent;
        public System.Action<UndoListModifyInfos, bool> UndoListDeleteEvent;
        public System.Action<UndoListModifyInfos, bool> UndoListAddEvent;
        public System.Action<object> UndoListModifyEvent;

        /// <summary>
        /// This is a silent no-op when no handler is assigned, so callers can fire it without
        /// checking.
        /// </summary>
        public void FireEventSizeChange(List<ShapeEx> item)
        {
            if (EventSizeChange != null) EventSizeChange(item);
        }
        /// <summary>
        /// The single item is wrapped in a one-element list so that subscribers share the
        /// list-based signature used by EventSizeChange.
        /// </summary>
        public void FireEventRealTimeSizeChange(ShapeEx item)
        {
            if (EventRealTimeSizeChange != null) EventRealTimeSizeChange(new List<ShapeEx>() { item });
        }

        #endregion


        /// <summary>
        /// 개발용 함수 : 반드시 호출해야 함.
        /// </summary>
        public void DevelopCheck()
        {
            // DevelopCheck shows a separate modal error box for each of the five required
            // delegates that is still null. Show blocks until the box is dismissed, so with all
            // five unset the user clicks through five boxes in a row. Call it only after the host
            // has assigned the delegates, or every one will be reported as missing.
            string updateComment = "";

            // Each check is independent: the same message variable is overwritten and shown again,
            // and a missing delegate never stops the later checks.
            if (ActionGroupIndexChange == null)
            {
                updateComment = "DevCrew Orion : ActionGroupIndexChange 반드시 생성 하고 코드를 구현 해야 합니다. \r\n그룹화 할 경우 비정상으로 구현 될 수 있음.";
                System.Windows.MessageBox.Show(updateComment, "에러"
                                , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            if (ActionRemoveIndexSave == null)
            {
                updateComment = "DevCrew Orion : ActionRemoveIndexSave 반드시 생성 하고 코드를 구현 해야 합니다. \r\n오브젝트 삭제 할 경우 비정상으로 구현 될 수 있음.";
                System.Windows.MessageBox.Show(updateComment, "에러"
                                , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            if (ActionRemoveData == null)
            {
                updateComment = "DevCrew Orion : ActionRemoveData 반드시 생성 하고 코드를 구현 해야 합니다. \r\n오브젝트 삭제 할 경우 비정상으로 구현 될 수 있음.";
                System.Windows.MessageBox.Show(updateComment, "에러"
                                , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            if (ActionAlignChange == null)
            {
                updateComment = "DevCrew Orion : ActionAlignChange 반드시 생성 하고 코드를 구현 해야 합니다. \r\n오브젝트 순서 변경시 비정상으로 구현 될 수 있음.";
                System.Windows.MessageBox.Show(updateComment, "에러"
                                , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            if (ActionModifyChange == null)
            {
                updateComment = "DevCrew Orion : ActionModifyChange 반드시 생성 하고 코드를 구현 해야 합니다. \r\n오브젝트 수정시 비정상으로 구현 될 수 있음.";
                System.Windows.MessageBox.Show(updateComment, "에러"
                                , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        #region 클릭,드래그 변수만들기.
        Point CurrentPosition = new Point();
        /// <summary>
        /// The start point begins as NaN on both axes and gets a real value only when a left press
        /// starts an insertion. Any arithmetic on it before that yields NaN.
        /// </summary>
        private Point insertStartPoint = new Point(double.NaN, double.NaN);
        private Rect CurrentRect = new Rect(0, 0, 0, 0);
        /// <summary>
        /// While this is true, a left press in Normal drag mode starts an insertion instead of
        /// changing the selection.
        /// </summary>
        public bool isInserting = false;
        /// <summary>
        /// This is set when the insertion press is accepted, after the start point is recorded and
        /// before PreviewitemDownSet runs.
        /// </summary>
        private bool isInsertingMouseDown = false;
        /// <summary>
        /// This is preview state for insertion, one group of fields per shape family. The geometry
        /// fields start as null.
        /// </summary>
        private LineGeometry PreviewLineGeo = null;
        private PathGeometry Preview_MultiLineGeometry = null;
        private PolyLineSegment Preview_MultiLineSegMent = null;
        private PathFigure Preview_MultiLineFigure = null;

        private RectangleGeometry PreviewRectangleGeo = null;
        private RectangleGeometry Preview_RoundRectGeo = null;
        private EllipseGeometry PreviewCircleGeo = null;

        private PathGeometry Preview_PolygonGeometry = null;
        private PolyLineSegment Preview_PolygonSegMent = null;
        private PathFigure Preview_PolygonFigure = null;

        private Rect Preview_ArcRect = new Rect();
        private Rect Preview_ChordRect = new Rect();
        private Rect Preview_FanRect = new Rect();

        #endregion
        #region 옵션 변경에 따른 변수값.

        /// <summary>
        /// These key strings are exposed as readonly fields, and their text equals the field name.
        /// </summary>
        public readonly string Group_SubitemIndex = "Group_SubitemIndex";
        public readonly string Group_SubitemCount = "Group_SubitemCount";

        private List<GroupDataInfo> GDatass = new List<GroupDataInfo>();

        #endregion


        #region 렌더링 변경시 처리

        /// <summary>
        /// The snap defaults are a 50 by 50 cell, dot drawing, a black grid line colour, a Bottom
        /// snap position, and snap alignment off.
        /// </summary>
        private SnapPosTypes m_SnapPosType = SnapPosTypes.Bottom;
        private System.Drawing.Color m_GridLineColor = System.Drawing.Color.Black;
        private double m_SnapSizeWidth = 50;
        private double m_SnapSizeHeight = 50;
        
        private SnapDrawingTypes m_SnapDrawingType = SnapDrawingTypes.Dot;
        private bool m_isSnapAlign = false;
        #endregion

        #region 이벤트 처리를 위한 변수
        private Point MouseDragStartRectPoint = new Point();
        private Point MouseDragStartPoint = new Point();
        /// <summary>
        /// Every press that is not read-only recomputes isMouseDoubleClick from ClickCount, sets
        /// isMouseDown, and resets isMouseSetting before anything else runs.
        /// </summary>
        private bool isMouseDoubleClick = false;
        private bool isMouseDown = false;
        private bool isMouseSetting = false;
        /// <summary>
        /// In OnPreviewMouseDown, isSelectMode decides whether adorner handles are checked first
        /// and whether a left press may start the rubber-band rectangle.
        /// </summary>
        private bool isSelectMode = false;

        /// <summary>
        /// SelectedItem is the live selection. The Shift-unselect path edits it in place with
        /// RemoveAt, and the Shift-toggle path passes a copy ordered by DrawPannel child index.
        /// </summary>
        public List<ShapeEx> SelectedItem = new List<ShapeEx>();

        public bool ResizeAdornerChange = false;
        
        #endregion

        //줌

        #region 마우스 드래그 모드
        private MouseDragModes _MouseDragMode = MouseDragModes.Normal;
        
        private float m_ZoomFactor = 0.25f;
        /// <summary>
        /// A MousePartZoom press records this start corner in MouseSelectGrid coordinates, and
        /// MousePartZoomRect is positioned from it.
        /// </summary>
        private Point MouseDragZoomPartRectPoint = new Point();
        
        #endregion
        //미리보기
        private bool m_isPreviewWindows = false;
        private PreViewLocations _PreViewLocation = PreViewLocations.TopLeft;
        
        public System.Action<System.Windows.Size> EventScreenSizeChange = null;

        private System.Windows.Media.Brush m_PreviewitemColor = System.Windows.Media.Brushes.Black;

        private bool m_ImagePreview = false;
        private bool m_isSmartGuide = false;
        private bool m_isPannelReadOnly = false;
        private bool m_isFixPinShow = false;

        public System.Windows.Input.Cursor LockCusor = System.Windows.Input.Cursors.Arrow;
        public bool ALLisObjectAddress = false;
        public bool ALLisObjectVisable = false;
        public bool isScreenAreaFix = false;
        public bool ALLUndoRedoInvoke = false;

        /// <summary>
        /// Each MainDraw instance owns its own undo manager, created together with the control.
        /// </summary>
        public UndoRedo.UndoManager DefaultUndoManager = new UndoRedo.UndoManager();

        private bool isFirstSetPrintSetting = true;
        public SortedList<string, object> TagLists = null;

        #region ##### 생성자 MainDraw #####
        public MainDraw()
        {
            // InitializeComponent has to run first, because the XAML-named elements such as
            // BackPannel are only assigned by it. Subscribing to BackPannel before this call would
            // dereference null.
            InitializeComponent();
            // The handler refreshes the snap display each time the control becomes visible.
            this.IsVisibleChanged += MainDraw_IsVisibleChanged;

            SnapInit(); //스넵 표시 재정의.
            initZoomScroll();

            // BackPannel raises LowPaint, and BackPannel_LowPaint handles it.
            BackPannel.LowPaint += new sydetro.Wpf.Graph.ImageCanvas.DrawOnRenderHandler(BackPannel_LowPaint);

            // Focusable is set before Focus because Focus only succeeds on a focusable element,
            // and keyboard input depends on focus.
            this.Focusable = true;
            this.Focus();

        }

        private void MainDraw_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to visible triggers the refresh. Hiding the control does nothing.
            if ( e.NewValue.ToBool()) 
                CoreSnapRefresh();
        }
        #endregion



        
        #region OnPreviewMouseDown
        /// <summary>
        /// This routes every press before child elements see it. Read-only mode passes straight
        /// through. Presses on scrollbar parts, plain shapes, non-zoom borders and tracker thumbs
        /// are ignored. Otherwise the handler branches on MouseDragMode: Normal handles insertion,
        /// adorner handles and selection, Panning does nothing here, and MousePartZoom starts a
        /// zoom rectangle.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            #region 조회 상태에 대한 예외 처리


            // In read-only mode only the host hook and the base call run. No selection, insertion
            // or drag state changes, and isMouseDown keeps its previous value.
            if (isisPannelReadOnly)
            {
                if (EventOnPreviewMouseDown != null)
                    EventOnPreviewMouseDown(e);

                base.OnPreviewMouseDown(e);
                return;
            }


            #endregion

            isMouseSetting = false;
            isMouseDown = true;
            // Any ClickCount of two or more counts as a double click, so a triple click also takes
            // the double-click paths.
            if (e.ClickCount >= 2)
                isMouseDoubleClick = true;
            else
                isMouseDoubleClick = false;
            #region 예외 처리
            // This guard applies to single presses with the right button released while fix pins
            // are shown. If any ShapeEx child reports isFixedMouseOver, the whole handler returns
            // without raising the host hook or calling base. isMouseDown has already been set to
            // true at that point.
            if (!isMouseDoubleClick)
            {
                if (e.RightButton == MouseButtonState.Released)
                {

                    if (isFixPinShow)
                    {
                        //마우스 오른쪽 버튼 처리 및 마우스 오버일때만 우측정보 표시처리.
                        for (int i = 0; i < DrawPannel.Children.Count; i++)
                        {
                            // Children that are not ShapeEx are skipped.
                            ShapeEx item = DrawPannel.Children[i] as ShapeEx;

                            if (item == null) continue;
                            if (item.isFixedMouseOver) return;
                        }

                    }

                }
            }


            // The decision uses the runtime type name of the original source. For example, a press
            // on a scrollbar arrow (RepeatButton) returns here, and the element itself handles it.
            string sstype = e.OriginalSource.GetType().Name;


            if (sstype == "ScrollChrome" || sstype == "Rectangle" || sstype == "Path" || sstype == "RepeatButton")
            {
                return;
            }


            // A Border passes only when its TemplatedParent is exactly a ZoomAndPanControl. A
            // Border with no templated parent, or with any other templated parent, ends the
            // handler.
            if (sstype == "Border")
            {
                Border bord = e.OriginalSource as Border;
                if(bord.TemplatedParent != null)
                {
                    if ((e.OriginalSource as Border).TemplatedParent.GetType() != typeof(ZoomAndPanControl))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                
            }


            // This is an exact type comparison, so a type derived from TrackerThumb would not be
            // filtered here.
            if (e.OriginalSource.GetType() == typeof(TrackerThumb))
            {
                return;
            }


            #endregion


            switch (MouseDragMode)
            {

                case MouseDragModes.Normal:

                    if (isInserting)
                    {
                        // Insertion responds only to the left button. A right or middle press
                        // while inserting just breaks out of the switch and reaches the host hook
                        // and base.
                        if(e.LeftButton == MouseButtonState.Pressed)
                        {
                            isInsertingMouseDown = true;
                            // Capture is released and taken again so that TopPannel receives the
                            // following move and up events even when the pointer leaves its
                            // bounds.
                            if (TopPannel.IsMouseCaptured) TopPannel.ReleaseMouseCapture();
                            TopPannel.CaptureMouse();
                            // The point is taken in TopPannel coordinates, snapped when
                            // isSnapAlign is set, and only then clamped. A snapped value past an
                            // edge is therefore pulled back to that edge.
                            insertStartPoint = e.GetPosition(TopPannel);
                            if(isSnapAlign)
                                insertStartPoint = GirdLineCalCul(insertStartPoint);

                            // The point is clamped to the panel. For example, on an 800 by 600
                            // panel a press at (-12, 640) becomes (0, 600).
                            if (insertStartPoint.X <= 0) insertStartPoint.X = 0;

                            if (insertStartPoint.X >= TopPannel.ActualWidth)
                                insertStartPoint.X = TopPannel.ActualWidth;

                            if (insertStartPoint.Y <= 0) insertStartPoint.Y = 0;
                            if (insertStartPoint.Y >= TopPannel.ActualHeight)
                                insertStartPoint.Y = TopPannel.ActualHeight;

                            // PreviewitemDownSet runs only after the start point is final.
                            PreviewitemDownSet();
                        }
                        break;
                    }
                    else
                    {
                        // A press with only the middle button skips all selection logic and falls
                        // through to the hook and base.
                        if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed)
                        {

                            #region SelectedObjectaLayerResizeAdorner
                            // In select mode, a single press first offers the adorner's edit
                            // handles a chance to take it. A double click bypasses this block.
                            if (isSelectMode)
                            {
                                if (!isMouseDoubleClick)
                                {
                                    if (SelectedObjectaLayerResizeAdorner == null) return;
                                    switch (SelectedObjectaLayerResizeAdorner.EditMode)
                                    {
                                        case ResizingAdorner.EditModes.Normal:
                                            break;
                                        case ResizingAdorner.EditModes.Pointer:
                                            // A Pen cursor is treated as the signal that the
                                            // pointer is over an edit handle. The first point
                                            // ellipse that contains the press, measured in the
                                            // adorned element's coordinates, becomes SelectedEp,
                                            // and with a single selected item its point state is
                                            // captured before the return that skips selection. If
                                            // no ellipse contains the press, control falls through
                                            // to the selection logic.
                                            if (Cursor == Cursors.Pen)
                                            {
                                                foreach (EllipseGeometry ep in SelectedObjectaLayerResizeAdorner.PointList.Children)
                                                {
                                                    if (ep.FillContains(e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement)))
                                                    {
                                                        SelectedObjectaLayerResizeAdorner.SelectedEp = ep;
                                                        if(SelectedItem.Count == 1)
                                                            SelectedItem[0].CoreBeforePointRefresh();
                                                        return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without the Pen cursor, a press while a point is
                                                // still selected clears the whole selection.
                                                if (SelectedObjectaLayerResizeAdorner.SelectedEp != null)
                                                    SelectAllNone(true);
                                            }
                                            break;
                                        // In RoundRect mode, a Pen cursor marks the radius handle
                                        // as pressed, captures the single item's angle state, and
                                        // ends the handler before selection logic.
                                        case ResizingAdorner.EditModes.RoundRect:
                                            if (Cursor == Cursors.Pen)
                                            {
                                                SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown = true;


                                                if (SelectedItem.Count == 1)
                                                    SelectedItem[0].BreforeShapeAngleRefresh();
                                                return;
                                            }
                                            else
                                            {
                                                // Otherwise the radius handle's pressed flag is
                                                // cleared and the selection is dropped. Both happen
                                                // only when the handle exists.
                                                if (SelectedObjectaLayerResizeAdorner.RoundRectRadius != null)
                                                {
                                                    SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown = false;
                                                    SelectAllNone(true);
                                                }
                                                    
                                            }
                                            break;
                                        case ResizingAdorner.EditModes.Arc:
                                            if (Cursor == Cursors.Pen)
                                            {
                                                Point pos = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);

                                                // The start handle is tested before the end handle,
                                                // so a press inside both grabs the start handle. A
                                                // Pen press inside neither falls through to
                                                // selection.
                                                if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart.FillContains(pos))
                                                {
                                                    SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown = true;
                                                    if (SelectedItem.Count == 1)
                                                        SelectedItem[0].BreforeShapeAngleRefresh();
                                                    return;
                                                }
                                                if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.FillContains(pos))
                                                {
                                                    SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown = true;
                                                    if (SelectedItem.Count == 1)
                                                        SelectedItem[0].BreforeShapeAngleRefresh();
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // A press without the Pen cursor clears both handle
                                                // flags, each guarded against null, and always
                                                // clears the selection, even when neither handle
                                                // exists.
                                                if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart != null)
                                                    SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown = false;

                                                if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd != null)
                                                    SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown = false;

                                                SelectAllNone(true);
                                            }
                                            break;
                                    }
                                }
                            }
                            #endregion

                            #region OnMouseDown : 페인팅 선택.
                            // A left double click resets the rubber-band rectangle to zero size at
                            // the origin, keeps it visible, and then asks the selected items
                            // through CoreSettingView whether they take the double click.
                            if (e.ChangedButton == MouseButton.Left)
                            {
                                if (e.ClickCount >= 2)
                                {
                                    Canvas.SetLeft(MouseSelectRect, 0);
                                    Canvas.SetTop(MouseSelectRect, 0);
                                    MouseSelectRect.Height = 0;
                                    MouseSelectRect.Width = 0;

                                    MouseSelectRect.Visibility = Visibility.Visible;

                                    bool isDown = false;

                                    // With two or more selected items they are walked from last to
                                    // first, and the first one that returns true stops the loop.
                                    if (SelectedItem.Count >= 2)
                                    {
                                        for (int i = SelectedItem.Count - 1; i >= 0; i--)
                                        {
                                            ShapeEx item = SelectedItem[i];
                                            bool isdoubleClick = CoreSettingView(item, e);
                                            if (isdoubleClick)
                                            {
                                                isDown = true;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (SelectedItem.Count > 0)
                                        {
                                            ShapeEx item = SelectedItem[0];
                                            isDown = CoreSettingView(item, e);
                                            // isMouseSetting is reset only in the single-item
                                            // case.
                                            isMouseSetting = false;
                                        }
                                    }
                                    
                                    // When an item accepted the double click, the event is marked
                                    // handled so it stops routing, and the return also skips the
                                    // host hook and base.
                                    if (isDown)
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                }
                            }

                            // Shift-click on an already selected item removes it from SelectedItem
                            // in place. This happens only when the press is inside the item's own
                            // mouse-over area and the topmost hit in DrawPannel resolves to that
                            // same item. The loop breaks after one removal, so the index shift
                            // from RemoveAt never affects the loop.
                            bool isUnSelected = false;

                            if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                            {
                                if(SelectedItem.Count > 0)
                                {
                                    for (int i = 0; i < SelectedItem.Count; i++)
                                    {
                                        ShapeEx item = SelectedItem[i];

                                        if (item.ItemType == GroupTypes.Group)
                                        {
                                            if (item.isMouseOverCheck(e.GetPosition(item)))
                                            {
                                                HitTestResult hitResult = VisualTreeHelper.HitTest(this.DrawPannel, e.GetPosition(this.DrawPannel));
                                                if (hitResult != null &&
                                                        hitResult.VisualHit != null &&
                                                        item.Equals(SelectShapeExCheck(hitResult.VisualHit)))
                                                {

                                                    SelectedItem.RemoveAt(i);

                                                    isUnSelected = true;

                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (item.isMouseOverCheck(e.GetPosition(item)))
                                            {
                                                HitTestResult hitResult = VisualTreeHelper.HitTest(this.DrawPannel, e.GetPosition(this.DrawPannel));
                                                if (hitResult != null &&
                                                        hitResult.VisualHit != null &&
                                                        item.Equals(SelectShapeExCheck(hitResult.VisualHit)))
                                                {
                                                    isUnSelected = true;
                                                    SelectedItem.RemoveAt(i);

                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }

                            }

                            // If nothing was unselected, the topmost visual under the pointer is
                            // resolved to a ShapeEx. With nothing selected it is selected alone.
                            // With Shift held it is toggled in a copy of the selection. Without
                            // Shift, an item that is already selected leaves the selection
                            // unchanged, and any other item replaces it.
                            if (!isUnSelected)
                            {
                                HitTestResult hitResult = VisualTreeHelper.HitTest(this.DrawPannel, e.GetPosition(this.DrawPannel));
                                if (hitResult != null && hitResult.VisualHit != null)
                                {
                                    ShapeEx selctitme = SelectShapeExCheck(hitResult.VisualHit);
                                    if(selctitme != null)
                                    {
                                        if(SelectedItem.Count == 0)
                                        {
                                            SelectedItemFunc(new List<ShapeEx>() { selctitme }, true, true);
                                        }
                                        else
                                        {
                                            bool isisselcted = false;
                                            for (int i = 0; i < SelectedItem.Count; i++)
                                            {
                                                if(SelectedItem[i].Equals(selctitme))
                                                {
                                                    isisselcted = true;
                                                    break;
                                                }
                                            }

                                            if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                                            {
                                                List<ShapeEx> itemlist = new List<ShapeEx>();
                                                for (int i = 0; i < SelectedItem.Count; i++)
                                                    itemlist.Add(SelectedItem[i]);

                                                if (!isisselcted)
                                                    itemlist.Add(selctitme);
                                                else
                                                    itemlist.Remove(selctitme);

                                                // The toggled list is ordered by z-index in
                                                // DrawPannel. For example, with children A, B and C
                                                // at indices 0, 1 and 2, a selection of [C], and a
                                                // Shift-click on A, the result is [A, C].
                                                SelectedItemFunc(itemlist.OrderBy(CheckItem => DrawPannel.Children.IndexOf(CheckItem)).ToList(), true, true);

                                            }
                                            else
                                            {
                                                if (!isisselcted)
                                                    SelectedItemFunc(new List<ShapeEx>() { selctitme }, true, true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A hit that does not resolve to a ShapeEx clears the
                                        // selection.
                                        SelectAllNone(true);
                                        
                                    }
                                }
                                else if (hitResult == null)
                                {
                                    // A press on empty space clears the selection unless Shift is
                                    // held, so a Shift-drag can extend it.
                                    if (!(Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                                        SelectAllNone(true);
                                }


                            }
                            else
                            {
                                // After an in-place removal, the remaining items are copied before
                                // SelectAllNone and then passed through SelectedItemFunc again, so
                                // the list survives whatever that call does to SelectedItem.
                                List<ShapeEx> list = new List<ShapeEx>();
                                for (int i = 0; i < SelectedItem.Count; i++)
                                    list.Add(SelectedItem[i]);

                                SelectAllNone(true);
                                SelectedItemFunc(list, true, true);
                            }


                            #endregion

                            if (e.LeftButton == MouseButtonState.Pressed)
                            {
                                // The rubber-band rectangle starts when Shift is held, or when not
                                // in select mode. Without Shift in select mode, no rectangle is
                                // started.
                                bool checkMouseselectRect = true;
                                if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                                {
                                    checkMouseselectRect = false;
                                }
                                else
                                {
                                    checkMouseselectRect = isSelectMode;
                                }



                                if (!checkMouseselectRect)
                                { 

                                    if (TopPannel.IsMouseCaptured) TopPannel.ReleaseMouseCapture();
                                    TopPannel.CaptureMouse();
                                    // Two start points are kept: one in MouseSelectGrid
                                    // coordinates to place the visible rectangle, and one in
                                    // mainpannel coordinates.
                                    MouseDragStartRectPoint = e.GetPosition(MouseSelectGrid);
                                    MouseDragStartPoint = e.GetPosition(mainpannel);
                                    Canvas.SetLeft(MouseSelectRect, MouseDragStartRectPoint.X);
                                    Canvas.SetTop(MouseSelectRect, MouseDragStartRectPoint.Y);
                                    MouseSelectRect.Height = 0;
                                    MouseSelectRect.Width = 0;

                                    MouseSelectRect.Visibility = Visibility.Visible;
                                }
                            }
                            else
                            {
                                // A right-button press only resets the rectangle to zero size at
                                // the origin and leaves it visible. No capture is taken.
                                Canvas.SetLeft(MouseSelectRect, 0);
                                Canvas.SetTop(MouseSelectRect, 0);
                                MouseSelectRect.Height = 0;
                                MouseSelectRect.Width = 0;

                                MouseSelectRect.Visibility = Visibility.Visible;
                            }
                        }
                    }
                    break;

                case MouseDragModes.Panning:
                    break;
                // Part-zoom captures the mouse on the control itself, not on TopPannel, and it
                // starts for a press of any button.
                case MouseDragModes.MousePartZoom:
                    //PART2: Get mouse drag start and capture the mouse
                    if (this.IsMouseCaptured) this.ReleaseMouseCapture();
                    this.CaptureMouse();
                    MouseDragZoomPartRectPoint = e.GetPosition(MouseSelectGrid);
                    Canvas.SetLeft(MousePartZoomRect, MouseDragZoomPartRectPoint.X);
                    Canvas.SetTop(MousePartZoomRect, MouseDragZoomPartRectPoint.Y);
                    MousePartZoomRect.Height = 0;
                    MousePartZoomRect.Width = 0;
                    MousePartZoomRect.Visibility = Visibility.Visible;

                    break;
            }

            // Only paths that break out of the switch reach this point. Each early return above
            // skips both the host hook and base.
            if (EventOnPreviewMouseDown != null)
                EventOnPreviewMouseDown(e);

            base.OnPreviewMouseDown(e);
        }
        #endregion 
    }
}
