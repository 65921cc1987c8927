/*
 * Draws an editing frame over one or more selected shapes on a WPF canvas, and resizes or moves
 * them through handle drags and arrow keys. The constructor picks an edit mode from the draw type
 * of a single selected item. Lines, multi-lines and polygons get vertex dots painted in OnRender.
 * Other shapes get eight TrackerThumb handles and an outline, plus extra RoundRectShape children
 * for rounded rectangles and arcs. Each drag or key step changes RealRectData through CoreLeft,
 * CoreRight, CoreTop or CoreBottom, which return a CoreSizeInfo; CoreSizeCalcul uses it to scale
 * every item's position and size. CoreChangeSize then raises the main form's size event, rebuilds
 * the bounding rectangle and resets the baseline. Dispose unhooks the key handler the constructor
 * attached to MainDraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// An adorner whose visuals all live in visualChildren. VisualChildrenCount and GetVisualChild
    /// expose that collection to WPF, so every thumb and shape added to it takes part in layout,
    /// rendering and hit testing.
    /// </summary>
    public class ResizingAdorner : System.Windows.Documents.Adorner
    {
        /// <summary>
        /// Read-only view of m_isSizeChange. It turns true on the first DragDelta of any handle and
        /// false again once a completed drag has been handed to CoreChangeSize.
        /// </summary>
        public bool isSizeChange { get { return m_isSizeChange; } }
        /// <summary>
        /// 編集用四角枠4頂点のコントロールを表します
        /// </summary>
        private TrackerThumb topLeft, topRight, bottomLeft, bottomRight;
        /// <summary>
        /// Edge-midpoint handles. top and bottom change only the height, and middleright and
        /// middleleft change only the width. They stay null in Pointer mode, which is why every
        /// later use is null-checked.
        /// </summary>
        private TrackerThumb top, bottom, middleright, middleleft;
        /// <summary>
        /// Used as the side length of each new thumb, as the minimum Size passed to the Core*
        /// methods from keyboard steps, and divided by zoom as the radius of vertex dots. With the
        /// value 4, a Shift+Left step can never make a width smaller than 4.
        /// </summary>
        public double MinSize = 4d;

        /// <summary>
        /// Backing field for isSizeChange. Each DragDelta handler sets it, and
        /// cornerThumb_DragCompleted clears it.
        /// </summary>
        private bool m_isSizeChange = false;
        /// <summary>
        /// Chosen once in the constructor. It decides whether OnRender paints vertex dots and
        /// whether ArrangeOverride places any handles.
        /// </summary>
        public enum EditModes
        {
            /// <summary>
            /// 通常
            /// </summary>
            Normal,
            /// <summary>
            /// 点群
            /// </summary>
            Pointer,
            /// <summary>
            /// RoundRect adds the RoundRectRadius child on top of the normal handles. Arc, which
            /// Arc, Chord and Fan shapes share, adds the two children ArcRadiusStart and
            /// ArcRadiusEnd.
            /// </summary>
            RoundRect, Arc
        }
        /// <summary>
        /// 半分の定型コンボボックス
        /// </summary>
        private enum FixedSizeHalfType
        {
            /// <summary>
            /// 横が1倍で縦が2倍
            /// </summary>
            WidthOneHeightTwo,
            /// <summary>
            /// 横が2倍で縦が1倍
            /// </summary>
            WidthTwoHeightOne
        }
        /// <summary>
        /// サイズ変更種類
        /// </summary>
        public enum SizeType
        {
            /// <summary>
            /// Only the width half of CoreSizeInfo is read; the item's Canvas.Left and Width
            /// change.
            /// </summary>
            Width, //横変更
            /// <summary>
            /// Only the height half is read; the item's Canvas.Top and Height change.
            /// </summary>
            Height, //縦変更
            /// <summary>
            /// Each axis is applied independently, and an axis is skipped when its old and new
            /// values are both NaN or are equal.
            /// </summary>
            WidthHeight //横変更+縦変更
        }

        /// <summary>
        /// The default is replaced in every constructor path. Multi-selections always end up in
        /// Normal.
        /// </summary>
        public EditModes EditMode = EditModes.Normal;
        /// <summary>
        /// 論理処理上で使われる座標
        /// </summary>
        public Rect RealRectData;
        /// <summary>
        /// 一番最初の座標
        /// </summary>
        public Rect FirstRealRectData;

        /// <summary>
        /// 図形群
        /// </summary>
        public List<ShapeEx> items = null;

        /// <summary>
        /// メインフォーム
        /// </summary>
        public MainDraw FrmMain = null;

        /// <summary>
        /// Owns the adorner's child visuals. Entries added later render above earlier ones, so the
        /// outline drawn after the thumbs, and the radius shapes added after initThumbs, sit on
        /// top.
        /// </summary>
        VisualCollection visualChildren;

        /// <summary>
        /// Created once by initThumbs. It stays null in Pointer mode, so OnRender and ArrangeThumb
        /// check it before use.
        /// </summary>
        private OutLineShape BorderOutLine = null;

        /// <summary>
        /// 点群座標
        /// </summary>
        public GeometryGroup PointList;
        /// <summary>
        /// 選択されてる点座標
        /// </summary>
        public EllipseGeometry SelectedEp;

        /// <summary>
        /// RoundRectのコントロール
        /// </summary>
        public RoundRectShape RoundRectRadius;

        /// <summary>
        /// Set only in Arc mode. ArrangeThumb checks both for null before arranging them.
        /// </summary>
        public RoundRectShape ArcRadiusStart = null;
        public RoundRectShape ArcRadiusEnd = null;
        /// <summary>
        /// m_items must hold at least one shape: with zero items the Count &lt; 2 test passes and
        /// items[0] throws ArgumentOutOfRangeException. m_Frmmain is dereferenced for the zoom, the
        /// key subscription and every later snap or move, so it must not be null.
        /// </summary>
        public ResizingAdorner(UIElement adornedElement, Rect m_RealRectData, List<ShapeEx> m_items, MainDraw m_Frmmain)
            : base(adornedElement)
        {
            
            // The collection must exist before initThumbs or the mode switch add children to it.
            visualChildren = new VisualCollection(this);

            items = m_items;
            FrmMain = m_Frmmain;
            // RealRectData is the live logical rectangle that every resize step edits in place.
            RealRectData = m_RealRectData;
            // The baseline that cornerThumb_DragCompleted scales from when preview is off.
            // CoreChangeSize resets it after each committed change.
            FirstRealRectData = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);

            // Type-specific editing applies only to a single selection. Two or more items always
            // fall to the else branch and get plain handles.
            if (items.Count < 2)
                switch (items[0].DrawType)
            {
                // Line-like shapes get no thumbs at all. Each vertex becomes an EllipseGeometry
                // whose radius is set later in OnRender.
                case InsertTypes.Line:
                case InsertTypes.MultiLine://連続線
                case InsertTypes.Polygon://多角形
                    EditMode = EditModes.Pointer;
                    PointList = new GeometryGroup();
                    PointList.FillRule = FillRule.Nonzero;

                    
                    // Copies each vertex of the only item into a geometry centre, in point order.
                    foreach (Point item in items[0].Points)
                    {
                        EllipseGeometry eg = new EllipseGeometry();
                        eg.Center = new Point(item.X, item.Y);
                        PointList.Children.Add(eg);
                    }
                    break;
                // Rounded rectangles get the normal handles plus a RoundRectShape child.
                case InsertTypes.RoundRect:
                    EditMode = EditModes.RoundRect;
                    RoundRectRadius = new RoundRectShape();
                    initThumbs();

                    // Added after initThumbs, so it renders above the thumbs and the outline.
                    visualChildren.Add(RoundRectRadius);
                    break;
                // Arc, Chord and Fan share one mode, with separate start and end controls.
                case InsertTypes.Arc:
                case InsertTypes.Chord:
                case InsertTypes.Fan:
                    EditMode = EditModes.Arc;
                    ArcRadiusStart = new RoundRectShape ();
                    ArcRadiusEnd = new RoundRectShape ();
                    initThumbs();
                    visualChildren.Add(ArcRadiusStart);
                    visualChildren.Add(ArcRadiusEnd);


                    break;
                // Any other single shape gets the eight handles and the outline only.
                default:
                    EditMode = EditModes.Normal;
                    initThumbs();
                    break;
            }
            else
            {
                EditMode = EditModes.Normal;
                initThumbs();
            }
            // Subscribes to the main form rather than the adorner, so arrow keys pressed anywhere
            // in the form reach this adorner until Dispose removes the handler.
            FrmMain.PreviewKeyDown += Frmmain_PreviewKeyDown;
           
        }

        /// <summary>
        /// Creates the eight handles and the outline, each only if missing, then wires the
        /// handlers. DragDelta goes to one method per handle. DragStarted goes to one shared method
        /// that snapshots the shapes for the smart guide before any change.
        /// </summary>
        private void initThumbs()
        {
            // Cursors follow the handle's axis. Diagonal corners use NWSE for top-left and
            // bottom-right, and NESW for top-right and bottom-left.
            CreateAdornerCorner(ref top, Cursors.SizeNS);
            CreateAdornerCorner(ref topLeft, Cursors.SizeNWSE);
            CreateAdornerCorner(ref topRight, Cursors.SizeNESW);
            CreateAdornerCorner(ref bottom, Cursors.SizeNS);
            CreateAdornerCorner(ref bottomLeft, Cursors.SizeNESW);
            CreateAdornerCorner(ref bottomRight, Cursors.SizeNWSE);
            CreateAdornerCorner(ref middleright, Cursors.SizeWE);
            CreateAdornerCorner(ref middleleft, Cursors.SizeWE);

            // The null check keeps a single outline even if this method runs again.
            if (BorderOutLine == null)
            {
                BorderOutLine = new OutLineShape(this);
                visualChildren.Add(BorderOutLine);
            }

            // Each handle has its own delta handler, because each one fixes different edges of
            // RealRectData.
            bottomLeft.DragDelta += HandleBottomLeft;
            bottomRight.DragDelta += HandleBottomRight;
            topLeft.DragDelta += HandleTopLeft;
            topRight.DragDelta += HandleTopRight;
            bottom.DragDelta += HandleBottom;
            middleright.DragDelta += HandleRight;
            top.DragDelta += HandleTop;
            middleleft.DragDelta += HandleLeft;

            // All eight handles share one start handler. Its only job is RefreshBeforePoint.
            bottomLeft.DragStarted += bottomLeft_DragStarted;
            bottomRight.DragStarted += bottomLeft_DragStarted;
            topLeft.DragStarted += bottomLeft_DragStarted;
            topRight.DragStarted += bottomLeft_DragStarted;
            bottom.DragStarted += bottomLeft_DragStarted;
            middleright.DragStarted += bottomLeft_DragStarted;
            top.DragStarted += bottomLeft_DragStarted;
            middleleft.DragStarted += bottomLeft_DragStarted;
        }

        /// <summary>
        /// The ref parameter lets this method assign the caller's field directly. A handle that
        /// already exists is left untouched, which keeps initThumbs from adding duplicate visuals.
        /// </summary>
        private void CreateAdornerCorner(ref TrackerThumb cornerThumb, Cursor customizedCursor)
        {
            if (cornerThumb != null) return;

            // The thumb is built with the current zoom; ZoomSizeRefresh updates it when the zoom
            // changes.
            cornerThumb = new TrackerThumb(FrmMain.CurrentZoom);

            cornerThumb.Cursor = customizedCursor;
            cornerThumb.Height = cornerThumb.Width = MinSize;

            // DragCompleted is hooked here rather than in initThumbs, so every handle commits its
            // change through cornerThumb_DragCompleted.
            cornerThumb.DragCompleted += cornerThumb_DragCompleted;

            visualChildren.Add(cornerThumb);
        }
        /// <summary>
        /// ズーム座標の変更
        /// </summary>
        /// <param name="ZoomData"></param>
        public void ZoomSizeRefresh(double ZoomData)
        {
            if (topLeft != null) topLeft.RefreshSize(ZoomData);
            if (topRight != null) topRight.RefreshSize(ZoomData);
            if (bottomLeft != null) bottomLeft.RefreshSize(ZoomData);
            if (bottomRight != null) bottomRight.RefreshSize(ZoomData);

            if (top != null) top.RefreshSize(ZoomData);
            if (bottom != null) bottom.RefreshSize(ZoomData);
            if (middleright != null) middleright.RefreshSize(ZoomData);
            if (middleleft != null) middleleft.RefreshSize(ZoomData);
            
            
            this.InvalidateVisual();
        }
        /// <summary>
        /// Arrow keys are handled in four groups, in this order: Shift resizes the right or bottom
        /// edge by 1 unit; Alt alone resizes both edges by 1; Ctrl moves the selection by 0.5; bare
        /// arrows move it by 5, or to the next snap position. Setting Handled stops the key from
        /// reaching other controls even when the step is refused.
        /// </summary>
        private void Frmmain_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Shift is tested first with Keyboard.IsKeyDown, so Shift+Ctrl+arrow resizes rather
            // than moves.
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                if (e.Key == Key.Right)
                {
                    // A zero-width shape, such as a vertical line, cannot be resized horizontally.
                    // The key is swallowed without any change.
                    if (RealRectData.Width == 0 && RealRectData.Height != 0)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (RealRectData.Height == 0 && RealRectData.Width != 0)
                    {
                        RefreshBeforePoint();
                        // NotGridLine true skips grid snapping. With snap align on, CoreRight
                        // instead returns null when the new right edge would pass
                        // ScreenSize.Width, and CoreSizeCalcul(null) changes nothing. Example:
                        // width 100 at X 0 becomes 101, so an item at X 50 moves to 50.5.
                        CoreSizeCalcul(CoreRight(1, ref RealRectData, new System.Windows.Size(MinSize, MinSize),true));
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreRight(1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Left)
                {
                    if (RealRectData.Width == 0 && RealRectData.Height != 0)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (RealRectData.Height == 0 && RealRectData.Width != 0)
                    {
                        RefreshBeforePoint();
                        // A one-unit shrink is floored at MinSize. A width of 4 stays 4; CoreRight
                        // then reports old equal to new, so CoreSizeCalcul returns null and no
                        // item changes.
                        CoreSizeCalcul(CoreRight(-1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }

                    else
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreRight(-1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    // Up shrinks from the bottom: CoreBottom(-1) keeps Y and lowers the height by
                    // 1. A zero-height shape swallows vertical keys instead.
                    if (RealRectData.Width == 0 && RealRectData.Height != 0)
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(-1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                    else if (RealRectData.Height == 0 && RealRectData.Width != 0)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(-1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }

                }
                else if (e.Key == Key.Down)
                {
                    if (RealRectData.Width == 0 && RealRectData.Height != 0)
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                    else if (RealRectData.Height == 0 && RealRectData.Width != 0)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }

                }
                // Resizing moves the vertices, so the dots are rebuilt from the item's current
                // Points after any handled step.
                if (EditMode == EditModes.Pointer)
                {
                    if (e.Handled)
                    {
                        if (PointList.Children.Count != 0)
                            PointList.Children.Clear();

                        foreach (Point item in items[0].Points)
                        {
                            EllipseGeometry eg = new EllipseGeometry();
                            eg.Center = new Point(item.X, item.Y);
                            PointList.Children.Add(eg);
                        }
                    }
                }
                
                if (e.Handled)
                {
                    // The commit is queued at ContextIdle priority, so CoreChangeSize runs after
                    // the pending layout and render work. It raises the size event, rebuilds
                    // RealRectData from the items and resets the baseline.
                    this.BeginInvokeEx(() => { CoreChangeSize();}, System.Windows.Threading.DispatcherPriority.ContextIdle);
                }
            }
            else if (Keyboard.Modifiers == ModifierKeys.Alt)
            {
                if (e.SystemKey == Key.Right || e.SystemKey == Key.Down)
                {
                    // A line with zero width or height is left alone, and the key is not marked
                    // handled, so it passes on.
                    if (RealRectData.Width == 0 || RealRectData.Height == 0)
                        return;
                    else
                    {
                        RefreshBeforePoint();
                        // Both calls edit RealRectData, height first, then width. Either may
                        // return null at the screen edge; that axis then stays NaN and
                        // CoreSizeCalcul skips it. Example: 100 × 50 becomes 101 × 51, scaling
                        // item offsets by 1.01 horizontally and 1.02 vertically.
                        CoreSizeInfo DoubleH = CoreBottom(1, ref RealRectData, new System.Windows.Size(MinSize, MinSize),true);
                        CoreSizeInfo DoubleW = CoreRight(1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true);
                        double width_old = double.NaN;
                        double width_new = double.NaN;
                        double width_Old_XPos = double.NaN;
                        double width_New_XPos = double.NaN;
                        double height_old = double.NaN;
                        double height_new = double.NaN;
                        double height_Old_Ypos = double.NaN;
                        double height_New_Ypos = double.NaN;
                        if (DoubleW != null)
                        {
                            width_old = DoubleW.width_old;
                            width_new = DoubleW.width_new;
                            width_Old_XPos = DoubleW.width_Old_XPos;
                            width_New_XPos = DoubleW.width_New_XPos;
                        }
                        if (DoubleH != null)
                        {
                            height_old = DoubleH.height_old;
                            height_new = DoubleH.height_new;
                            height_Old_Ypos = DoubleH.height_Old_Ypos;
                            height_New_Ypos = DoubleH.height_New_Ypos;
                           
                        }
                        // Combines both axes into one WidthHeight record, so the items are scaled
                        // only once for this key step.
                        CoreSizeCalcul(new CoreSizeInfo()
                        {
                            Type = ResizingAdorner.SizeType.WidthHeight,
                            width_old = width_old,
                            width_new = width_new,
                            width_Old_XPos = width_Old_XPos,
                            width_New_XPos = width_New_XPos,
                            height_old = height_old,
                            height_new = height_new,
                            height_Old_Ypos = height_Old_Ypos,
                            height_New_Ypos = height_New_Ypos
                        });
                        e.Handled = true;
                    }

                }
                else if (e.SystemKey == Key.Left || e.SystemKey == Key.Up)
                {
                    if (RealRectData.Width == 0 || RealRectData.Height == 0)
                        return;
                    else
                    {
                        RefreshBeforePoint();
                        // Same as Alt+Right/Down but shrinking. Each axis stops at MinSize, and a
                        // clamped axis drops out because its old and new values match.
                        CoreSizeInfo DoubleH = CoreBottom(-1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true);
                        CoreSizeInfo DoubleW = CoreRight(-1, ref RealRectData, new System.Windows.Size(MinSize, MinSize), true);
                        double width_old = double.NaN;
                        double width_new = double.NaN;
                        double width_Old_XPos = double.NaN;
                        double width_New_XPos = double.NaN;
                        double height_old = double.NaN;
                        double height_new = double.NaN;
                        double height_Old_Ypos = double.NaN;
                        double height_New_Ypos = double.NaN;
                        if (DoubleW != null)
                        {
                            width_old = DoubleW.width_old;
                            width_new = DoubleW.width_new;
                            width_Old_XPos = DoubleW.width_Old_XPos;
                            width_New_XPos = DoubleW.width_New_XPos;
                        }
                        if (DoubleH != null)
                        {
                            height_old = DoubleH.height_old;
                            height_new = DoubleH.height_new;
                            height_Old_Ypos = DoubleH.height_Old_Ypos;
                            height_New_Ypos = DoubleH.height_New_Ypos;

                        }
                        CoreSizeCalcul(new CoreSizeInfo()
                        {
                            Type = ResizingAdorner.SizeType.WidthHeight,
                            width_old = width_old,
                            width_new = width_new,
                            width_Old_XPos = width_Old_XPos,
                            width_New_XPos = width_New_XPos,
                            height_old = height_old,
                            height_new = height_new,
                            height_Old_Ypos = height_Old_Ypos,
                            height_New_Ypos = height_New_Ypos
                        });
                        e.Handled = true;
                    }
                }

                if (EditMode == EditModes.Pointer)
                {
                    if (e.Handled)
                    {
                        if (PointList.Children.Count != 0)
                            PointList.Children.Clear();

                        foreach (Point item in items[0].Points)
                        {
                            EllipseGeometry eg = new EllipseGeometry();
                            eg.Center = new Point(item.X, item.Y);
                            PointList.Children.Add(eg);
                        }
                    }
                }

                if (e.Handled)
                {
                    this.BeginInvokeEx(() => { CoreChangeSize(); }, System.Windows.Threading.DispatcherPriority.ContextIdle);
                }
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // Ctrl+arrow nudges the whole selection by half a unit through
                // MainDraw.itemMoveDot. No grid snapping applies here.
                double f = 0.5;
                if (e.Key == Key.Right)
                {
                    // With isScreenAreaFix on, a nudge that would push the rectangle past
                    // ScreenSize or below 0 is swallowed, and nothing moves.
                    if (FrmMain.isScreenAreaFix == true)
                    {
                        if (RealRectData.Right + f > FrmMain.ScreenSize.Width)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    RefreshBeforePoint();
                    // RefreshBeforePoint runs first, so the smart guide sees the positions from
                    // before the move.
                    FrmMain.itemMoveDot(new Point(f, 0), PointCalcultypes.Plus);
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
                    if (FrmMain.isScreenAreaFix == true)
                    {
                        if ((RealRectData.Left - f) < 0)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    RefreshBeforePoint();
                    FrmMain.itemMoveDot(new Point(f, 0), PointCalcultypes.Minus);
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                      if (FrmMain.isScreenAreaFix == true)
                    {
                        if ((RealRectData.Top - f) < 0)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    RefreshBeforePoint();
                    FrmMain.itemMoveDot(new Point(0, f), PointCalcultypes.Minus);
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    if (FrmMain.isScreenAreaFix == true)
                    {
                        if (RealRectData.Bottom + f > FrmMain.ScreenSize.Height)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    RefreshBeforePoint();
                    FrmMain.itemMoveDot(new Point(0, f), PointCalcultypes.Plus);
                    e.Handled = true;
                }
            }
            else
            {
                // Bare arrows move the selection. With snap align off, each press moves it by
                // IsSnapSize, which is 5 units. With snap align on, MoveShapeCore supplies a
                // snapped location, and isFix reports whether it produced one; no snap means the
                // key is swallowed.
                bool isFix = false;
                double IsSnapSize = 5;
                if (e.Key == Key.Right)
                { 
                    if (FrmMain.isSnapAlign == true)
                    {
                        Point MOveShapePoint = FrmMain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isFix, SizeChangeTypes.RIGHT);
                        if (!isFix)
                        {
                            e.Handled = true;
                            return;
                        }
                        // The move distance is |snapped X − X|. The move is refused when snapped X
                        // + Width − distance reaches ScreenSize.Width. Example: X 100, snapped X
                        // 110, width 50, screen 200 gives 110 + 50 − 10 = 150, so the selection
                        // moves right by 10.
                        if ((MOveShapePoint.X + RealRectData.Width - Math.Abs(MOveShapePoint.X - RealRectData.Location.X)) >= FrmMain.ScreenSize.Width)
                        {
                            e.Handled = true;
                            return;
                        }
                        RefreshBeforePoint();
                        FrmMain.itemMoveDot(new Point(Math.Abs(MOveShapePoint.X - RealRectData.Location.X), 0), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        FrmMain.itemMoveDot(new Point(IsSnapSize, 0), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Left)
                {
                    if (FrmMain.isSnapAlign == true)
                    {
                        Point MOveShapePoint = FrmMain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isFix, SizeChangeTypes.LEFT);
                        if (!isFix)
                        {
                            e.Handled = true;
                            return;
                        }

                        // A snapped left edge below 0 is refused. Otherwise the selection moves
                        // left by X − snapped X.
                        if (MOveShapePoint.X < 0)
                        {
                            e.Handled = true;
                            return;
                        }

                        RefreshBeforePoint();
                        FrmMain.itemMoveDot(new Point((RealRectData.Location.X) - MOveShapePoint.X, 0), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        FrmMain.itemMoveDot(new Point(IsSnapSize, 0), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (FrmMain.isSnapAlign == true)
                    {
                        Point MOveShapePoint = FrmMain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isFix, SizeChangeTypes.TOP);
                        if (!isFix)
                        {
                            e.Handled = true;
                            return;
                        }

                        if (MOveShapePoint.Y < 0)
                        {
                            e.Handled = true;
                            return;
                        }
                        RefreshBeforePoint();
                        // Moves up by the absolute distance between the current and snapped Y. A
                        // negative snapped Y was already refused above.
                        FrmMain.itemMoveDot(new Point(0, Math.Abs(MOveShapePoint.Y - RealRectData.Location.Y)), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        FrmMain.itemMoveDot(new Point(0, IsSnapSize), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (FrmMain.isSnapAlign == true)
                    {
                        Point MOveShapePoint = FrmMain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isFix, SizeChangeTypes.BOTTOM);
                        // ts is the distance between the current and snapped Y. It is computed
                        // before the isFix test but only used after it.
                        double ts = Math.Abs(RealRectData.Location.Y - MOveShapePoint.Y);
                        if (!isFix)
                        {
                            e.Handled = true;
                            return;
                        }
                        // Refused when snapped Y + Height − ts reaches the screen height. Example:
                        // Y 40, snapped Y 50, height 30, screen 100 gives 50 + 30 − 10 = 70, so
                        // the selection moves down by 10.
                        if ((MOveShapePoint.Y + RealRectData.Height - ts) >= (FrmMain.ScreenSize.Height))
                        {
                            e.Handled = true;
                            return;
                        }

                        RefreshBeforePoint();
                        FrmMain.itemMoveDot(new Point(0, ts), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        FrmMain.itemMoveDot(new Point(0, IsSnapSize), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets isDisPose first, so a CoreChangeSize already queued on the dispatcher skips
        /// ArrangeThumb. It then removes the form-level key handler and, in Normal and RoundRect
        /// modes, all three thumb event handlers. Finally it puts MainDraw's drag mode back to
        /// Normal.
        /// </summary>
        public void Dispose()
        {
            isDisPose = true;
             FrmMain.PreviewKeyDown -= Frmmain_PreviewKeyDown;

            switch (EditMode)
            {
                // These modes created all eight handles in initThumbs, so none of the fields below
                // is null here.
                case EditModes.Normal:
                case EditModes.RoundRect:

                    bottomLeft.DragDelta -= HandleBottomLeft;
                    bottomRight.DragDelta -= HandleBottomRight;
                    topLeft.DragDelta -= HandleTopLeft;
                    topRight.DragDelta -= HandleTopRight;
                    bottom.DragDelta -= HandleBottom;
                    middleright.DragDelta -= HandleRight;
                    top.DragDelta -= HandleTop;
                    middleleft.DragDelta -= HandleLeft;

                    bottomLeft.DragCompleted -= cornerThumb_DragCompleted;
                    bottomRight.DragCompleted -= cornerThumb_DragCompleted;
                    topLeft.DragCompleted -= cornerThumb_DragCompleted;
                    topRight.DragCompleted -= cornerThumb_DragCompleted;
                    bottom.DragCompleted -= cornerThumb_DragCompleted;
                    middleright.DragCompleted -= cornerThumb_DragCompleted;
                    top.DragCompleted -= cornerThumb_DragCompleted;
                    middleleft.DragCompleted -= cornerThumb_DragCompleted;


                    bottomLeft.DragStarted -= bottomLeft_DragStarted;
                    bottomRight.DragStarted -= bottomLeft_DragStarted;
                    topLeft.DragStarted -= bottomLeft_DragStarted;
                    topRight.DragStarted -= bottomLeft_DragStarted;
                    bottom.DragStarted -= bottomLeft_DragStarted;
                    middleright.DragStarted -= bottomLeft_DragStarted;
                    top.DragStarted -= bottomLeft_DragStarted;
                    middleleft.DragStarted -= bottomLeft_DragStarted;
                    break;
                // Pointer mode created no handles, so there is nothing to detach.
                case EditModes.Pointer:
                    break;

            }

            FrmMain.MouseDragMode = MouseDragModes.Normal;
            

        }

        /// <summary>
        /// In handle modes, only the outline is invalidated, because the thumbs and the outline
        /// draw themselves. In Pointer mode, each vertex is painted as a filled circle. Dividing by
        /// CurrentZoom keeps the dots the same on-screen size: at zoom 2, the pen is 0.5 and the
        /// radius is 4 / 2 = 2 logical units.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            switch (EditMode)
            {
                case EditModes.Normal:
                case EditModes.RoundRect:
                case EditModes.Arc:
                    if (BorderOutLine != null)
                        BorderOutLine.InvalidateVisual();
                    break;
                case EditModes.Pointer:
                    Pen p = new Pen(Brushes.Black, 1 / FrmMain.CurrentZoom);
                    if (p.CanFreeze) p.Freeze();

                    Brush fill = Brushes.DeepSkyBlue;
                    if (fill.CanFreeze) fill.Freeze();
                    foreach (EllipseGeometry item in PointList.Children)
                    {
                        // The radius is written into the shared geometries on every render, so a
                        // zoom change takes effect on the next redraw.
                        item.RadiusX = item.RadiusY = (MinSize / FrmMain.CurrentZoom);
                        drawingContext.DrawGeometry(fill, p, item);
                    }
                    break;
            }
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Turns a raw left-edge drag delta into a grid-snapped delta for CoreLeft. The
        /// left-midpoint shifted by RealData goes through GirdLineCalCul, and the result is
        /// measured against the left edge truncated to an int. Example: Left 10, delta 7, and 17
        /// snaps to 20, which gives 10. CoreLeft then moves X to 20 and shrinks the width by 10.
        /// </summary>
        private double CalCulSnapLeft(double RealData, Rect m_RealRectData)
        {
           double xs = 0;
            Point MovePointTemp = new Point(m_RealRectData.X + (m_RealRectData.Width / 2),
                        m_RealRectData.Y + (m_RealRectData.Height / 2));

            Point P5 = new Point(m_RealRectData.Left, m_RealRectData.Top + (m_RealRectData.Height / 2));
            Point p4 = FrmMain.GirdLineCalCul(new Point(P5.X + RealData, P5.Y));
            
            // A snap at or beyond the right edge returns 0, so the left edge never crosses the
            // right edge.
            if(p4.X>=m_RealRectData.Right)
                return xs;

           
            // For a rectangle of non-negative width, the centre is never left of the left edge, so
            // this branch yields p4.X − (int)Left.
            if (MovePointTemp.X >= P5.X)
                xs = -((int)P5.X - p4.X);
            else
                xs = (int)P5.X - p4.X;
            
            return xs;
        }
        /// <summary>
        /// Snapped delta for the right edge, computed as p4.X − Right. Example: Right 110, delta 3,
        /// and 113 snaps to 120, which gives +10 for CoreRight. Unlike the left version, it has no
        /// edge check; CoreRight itself refuses a width of 0 or less.
        /// </summary>
        private double CalCulSnapRight(double RealData, Rect m_RealRectData)
        {
            double xs = 0;
           
            Point P5 = new Point(m_RealRectData.Right, m_RealRectData.Top + (m_RealRectData.Height / 2));
            Point p4 = FrmMain.GirdLineCalCul(new Point(P5.X + RealData, P5.Y));

            xs = - (P5.X - p4.X);

            return xs;
        }
        /// <summary>
        /// Snapped delta for the top edge. The top-midpoint shifted by RealData goes through the
        /// grid, and the result is p4.Y − Top for a rectangle of non-negative height. CoreTop
        /// treats 0 as "no change" and returns null.
        /// </summary>
        private double CalCulSnapTOP(double RealData, Rect m_RealRectData)
        {
            double xs = 0;
            Point MovePointTemp = new Point(m_RealRectData.X + (m_RealRectData.Width / 2),
                        m_RealRectData.Y + (m_RealRectData.Height / 2));

            Point P5 = new Point(MovePointTemp.X, m_RealRectData.Top);
            Point p4 = FrmMain.GirdLineCalCul(new Point(P5.X, P5.Y + RealData));

            if (MovePointTemp.Y >= P5.Y)
                xs = -(P5.Y - p4.Y);
            else
                xs = P5.Y - p4.Y;

            return xs;
        }
        /// <summary>
        /// Snapped delta for the bottom edge, computed as p4.Y − Bottom. Example: Bottom 60, delta
        /// 4, and 64 snaps to 70, which gives +10 of height in CoreBottom.
        /// </summary>
        private double CalCulSnapBottom(double RealData, Rect m_RealRectData)
        {
            double xs = 0;
            Point MovePointTemp = new Point(m_RealRectData.X + (m_RealRectData.Width / 2),
                        m_RealRectData.Y + (m_RealRectData.Height / 2));

            Point P5 = new Point(MovePointTemp.X, m_RealRectData.Bottom);
            Point p4 = FrmMain.GirdLineCalCul(new Point(P5.X, P5.Y + RealData));

           xs = - (P5.Y - p4.Y);

            return xs;
        }
        /// <summary>
        /// Set by Dispose. CoreChangeSize reads it, because that method can run from the dispatcher
        /// queue after disposal.
        /// </summary>
        private bool isDisPose = false;
        /// <summary>
        /// Records one resize step: the old and new extent and the old and new origin for each
        /// axis. Type tells CoreSizeCalcul which halves to read. The handlers fill unused halves
        /// with NaN so the axis is skipped; fields left at the default 0 fall under the
        /// equal-values skip instead.
        /// </summary>
        public class CoreSizeInfo
        {
            public double width_old = 0;
            public double width_new = 0;
            public double width_Old_XPos = 0;
            public double width_New_XPos = 0;
            public double height_old = 0;
            public double height_new = 0;
            public double height_Old_Ypos = 0;
            public double height_New_Ypos = 0;
            public SizeType Type = SizeType.WidthHeight;
        }
        /// <summary>
        /// Bottom-right drag: the top-left corner stays fixed. With Shift, the width follows the
        /// drag and the height is then set equal to the new width. With Ctrl, the original ratio is
        /// kept: 100 × 50 dragged +20 becomes width 120, then h = 120 × 50 / 100 − 50 = 10, giving
        /// 120 × 60. Otherwise the two axes follow the drag independently.
        /// </summary>
        private void HandleBottomRight(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            // EnforceSize works on the RealRectData field and fills any NaN width or height from
            // the adorned element's DesiredSize.
            EnforceSize(RealRectData);

            CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            bool isCenter = false;
            if (!isCenter)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    width = CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize,false);
                    // Passes W − H to CoreBottom, so the height becomes the width that CoreRight
                    // just set, unless the floor or snapping changes it.
                    height = CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, false);
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    
                    Rect oldRect = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                    // With Ctrl, NotGridLine is true, so snapping is bypassed. With snap align on,
                    // the screen bounds are checked instead.
                    width = CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    double h = RealRectData.Width * oldRect.Height / oldRect.Width - RealRectData.Height;
                    height = CoreBottom(h, ref RealRectData, cornerThumb.DesiredSize,true);
                }
                else
                {
                    width = CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize);
                    height = CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize);
                }
            }
            // NaN marks an axis whose Core call returned null, so CoreSizeCalcul leaves that axis
            // of the items alone.
            double width_old = double.NaN ;
            double width_new = double.NaN ;
            double width_Old_XPos = double.NaN ;
            double width_New_XPos = double.NaN ;
            double height_old = double.NaN ;
            double height_new = double.NaN ;
            double height_Old_Ypos = double.NaN ;
            double height_New_Ypos = double.NaN ;
            
            if (width != null)
            {
                width_old = width.width_old;
                width_new = width.width_new;
                width_Old_XPos = width.width_Old_XPos;
                width_New_XPos = width.width_New_XPos;
            }
            if (height != null)
            {
                height_old = height.height_old;
                height_new = height.height_new;
                height_Old_Ypos = height.height_Old_Ypos;
                height_New_Ypos = height.height_New_Ypos;
            }

            // With ImagePreview, items are scaled on every delta from the previous step's
            // rectangle. Without it, only the frame moves, and cornerThumb_DragCompleted scales
            // once from FirstRealRectData.
            if (FrmMain.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo()
                {
                    Type = ResizingAdorner.SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos
                });
            }

        }

        /// <summary>
        /// Bottom-left drag: the right and top edges stay fixed. CoreLeft moves X by however much
        /// the width shrinks, and the height logic matches HandleBottomRight.
        /// </summary>
        void HandleBottomLeft(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;

            if (cornerThumb == null) return;
            EnforceSize(RealRectData);

            bool isCenter = false;
            CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            if(!isCenter)
            { 
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                width = CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                // The height is set to the new width, growing downward, with the top edge kept.
                height = CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, false);
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                Rect oldRect = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                width = CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    // Keeps the original aspect ratio: the target height is newWidth × oldHeight /
                    // oldWidth.
                    double h = RealRectData.Width * oldRect.Height / oldRect.Width - RealRectData.Height;
                    height = CoreBottom(h, ref RealRectData, cornerThumb.DesiredSize,true);
            }
            else
            {
                width = CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize);
                height = CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize);
                }
            }
            double width_old = double.NaN;
            double width_new = double.NaN;
            double width_Old_XPos = double.NaN;
            double width_New_XPos = double.NaN;
            double height_old = double.NaN;
            double height_new = double.NaN;
            double height_Old_Ypos = double.NaN;
            double height_New_Ypos = double.NaN;

            if (width != null)
            {
                width_old = width.width_old;
                width_new = width.width_new;
                width_Old_XPos = width.width_Old_XPos;
                width_New_XPos = width.width_New_XPos;
            }
            if (height != null)
            {
                height_old = height.height_old;
                height_new = height.height_new;
                height_Old_Ypos = height.height_Old_Ypos;
                height_New_Ypos = height.height_New_Ypos;
            }

            if (FrmMain.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo()
                {
                    Type = ResizingAdorner.SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos
                });
            }

        }

        /// <summary>
        /// Top-right drag: the left and bottom edges stay fixed. CoreTop grows the height when
        /// given a negative value, so the square and ratio deltas are negated.
        /// </summary>
        void HandleTopRight(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;
            EnforceSize(RealRectData);
                        CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            bool isCenter = false;
            if (!isCenter)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    width = CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    // −(W − H) makes CoreTop's new height H + (W − H) = W. The top edge moves up
                    // by the difference.
                    height = CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, false);
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    Rect oldRect = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                    width = CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    double h = RealRectData.Width * oldRect.Height / oldRect.Width - RealRectData.Height;
                    height = CoreTop(-h, ref RealRectData, cornerThumb.DesiredSize,true);
                }
                else
                {
                    width = CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize);
                    height = CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize);
                }
            }
            double width_old = double.NaN;
            double width_new = double.NaN;
            double width_Old_XPos = double.NaN;
            double width_New_XPos = double.NaN;
            double height_old = double.NaN;
            double height_new = double.NaN;
            double height_Old_Ypos = double.NaN;
            double height_New_Ypos = double.NaN;

            if (width != null)
            {
                width_old = width.width_old;
                width_new = width.width_new;
                width_Old_XPos = width.width_Old_XPos;
                width_New_XPos = width.width_New_XPos;
            }
            if (height != null)
            {
                height_old = height.height_old;
                height_new = height.height_new;
                height_Old_Ypos = height.height_Old_Ypos;
                height_New_Ypos = height.height_New_Ypos;
            }

            if (FrmMain.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo()
                {
                    Type = ResizingAdorner.SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos
                });
            }
        }

        /// <summary>
        /// Top-left drag: the right and bottom edges stay fixed. Both X and Y move as the size
        /// changes, through CoreLeft and CoreTop.
        /// </summary>
        void HandleTopLeft(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            EnforceSize(RealRectData);
                        CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            bool isCenter = false;
            if (!isCenter)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    width = CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    // Makes the height equal to the new width by moving the top edge.
                    height = CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, false);
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    Rect oldRect = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                    width = CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    double h = RealRectData.Width * oldRect.Height / oldRect.Width - RealRectData.Height;
                    height = CoreTop(-h, ref RealRectData, cornerThumb.DesiredSize,true);
                }
                else
                {
                    width = CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize);
                    height = CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize);
                }
            }
            double width_old = double.NaN;
            double width_new = double.NaN;
            double width_Old_XPos = double.NaN;
            double width_New_XPos = double.NaN;
            double height_old = double.NaN;
            double height_new = double.NaN;
            double height_Old_Ypos = double.NaN;
            double height_New_Ypos = double.NaN;

            if (width != null)
            {
                width_old = width.width_old;
                width_new = width.width_new;
                width_Old_XPos = width.width_Old_XPos;
                width_New_XPos = width.width_New_XPos;
            }
            if (height != null)
            {
                height_old = height.height_old;
                height_new = height.height_new;
                height_Old_Ypos = height.height_Old_Ypos;
                height_New_Ypos = height.height_New_Ypos;
            }

            if (FrmMain.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo()
                {
                    Type = ResizingAdorner.SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos
                });
            }

        }

        /// <summary>
        /// Left-edge drag changes only the width. The right edge stays fixed.
        /// </summary>
        void HandleLeft(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            EnforceSize(RealRectData);
                        CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            bool isCenter = false;
            if (isCenter)
            {
                if (FrmMain.ImagePreview)
                {

                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;
                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;

                    if (width != null)
                    {
                        width_old = width.width_old;
                        width_new = width.width_new;
                        width_Old_XPos = width.width_Old_XPos;
                        width_New_XPos = width.width_New_XPos;
                    }
                    if (height != null)
                    {
                        height_old = height.height_old;
                        height_new = height.height_new;
                        height_Old_Ypos = height.height_Old_Ypos;
                        height_New_Ypos = height.height_New_Ypos;
                    }

                    CoreSizeCalcul(new CoreSizeInfo()
                    {
                        Type = ResizingAdorner.SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {

                // The result has Type Width. With ImagePreview it is applied at once; otherwise it
                // waits for DragCompleted.
                CoreSizeInfo args_x = CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize);
                if (FrmMain.ImagePreview) CoreSizeCalcul(args_x);
            }

        }

        /// <summary>
        /// Right-edge drag changes only the width. X stays fixed.
        /// </summary>
        void HandleRight(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            EnforceSize(RealRectData);
                        CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            bool isCenter = false;
            if (isCenter)
            {
                if (FrmMain.ImagePreview) 
                {
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;
                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;

                    if (width != null)
                    {
                        width_old = width.width_old;
                        width_new = width.width_new;
                        width_Old_XPos = width.width_Old_XPos;
                        width_New_XPos = width.width_New_XPos;
                    }
                    if (height != null)
                    {
                        height_old = height.height_old;
                        height_new = height.height_new;
                        height_Old_Ypos = height.height_Old_Ypos;
                        height_New_Ypos = height.height_New_Ypos;
                    }

                    CoreSizeCalcul(new CoreSizeInfo()
                    {
                        Type = ResizingAdorner.SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {
                // The horizontal change goes straight to CoreRight, with grid snapping when snap
                // align is on.
                CoreSizeInfo args_x = CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize);
                if (FrmMain.ImagePreview) CoreSizeCalcul(args_x);
            }
        }

        /// <summary>
        /// Top-edge drag changes only the height. The bottom edge stays fixed.
        /// </summary>
        void HandleTop(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            EnforceSize(RealRectData);
            bool isCenter = false;
            CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            if (isCenter)
            {
                if (FrmMain.ImagePreview)
                {
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;
                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;

                    if (height != null)
                    {
                        width_old = height.width_old;
                        width_new = height.width_new;
                        width_Old_XPos = height.width_Old_XPos;
                        width_New_XPos = height.width_New_XPos;
                    }
                    if (width != null)
                    {
                        height_old = width.height_old;
                        height_new = width.height_new;
                        height_Old_Ypos = width.height_Old_Ypos;
                        height_New_Ypos = width.height_New_Ypos;
                    }

                    CoreSizeCalcul(new CoreSizeInfo()
                    {
                        Type = ResizingAdorner.SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {
                // Only the vertical change is used. CoreTop moves Y down by whatever amount the
                // height shrinks.
                CoreSizeInfo args_y = CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize);
                if (FrmMain.ImagePreview) CoreSizeCalcul(args_y);
            }

        }

        /// <summary>
        /// Bottom-edge drag changes only the height. Y stays fixed.
        /// </summary>
        void HandleBottom(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            EnforceSize(RealRectData);
            bool isCenter = false;
            CoreSizeInfo width = null;
            CoreSizeInfo height = null;
            if (isCenter)
            {
                if (FrmMain.ImagePreview)
                {
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;
                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;

                    if (width != null)
                    {
                        width_old = width.width_old;
                        width_new = width.width_new;
                        width_Old_XPos = width.width_Old_XPos;
                        width_New_XPos = width.width_New_XPos;
                    }
                    if (height != null)
                    {
                        height_old = height.height_old;
                        height_new = height.height_new;
                        height_Old_Ypos = height.height_Old_Ypos;
                        height_New_Ypos = height.height_New_Ypos;
                    }

                    CoreSizeCalcul(new CoreSizeInfo()
                    {
                        Type = ResizingAdorner.SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {
                // The result has Type Height. With snap align on, a zero snapped delta returns
                // null and nothing is applied.
                CoreSizeInfo args_y = CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize);
                if (FrmMain.ImagePreview) CoreSizeCalcul(args_y);
            }
        }
        /// <summary>
        /// Scales every selected item from the old frame to the new one, one axis at a time. New
        /// position = new origin + (item position − old origin) × new/old. New size = size ×
        /// new/old. Example: frame X 0, width 100 to 200; an item at X 30, width 20 goes to X 60,
        /// width 40. Returns null when nothing changed, which tells cornerThumb_DragCompleted to
        /// skip the commit.
        /// </summary>
        private CoreSizeInfo CoreSizeCalcul(CoreSizeInfo Info)
        {
            if (Info == null) return null;
            switch (Info.Type)
            {
                case ResizingAdorner.SizeType.Width:
                    // An axis whose old and new values are both NaN means the Core call was
                    // refused.
                    if (double.IsNaN(Info.width_new) && double.IsNaN(Info.width_old)) return null;
                    // Equal values mean a clamped or zero step. Returning here also avoids
                    // dividing by a zero old width.
                    if (Info.width_new == Info.width_old) return null;

                    for (int i = 0; i < items.Count; i++)
                    {
                        ShapeEx item = items[i];
                        //移動量
                        double temp_XPos = (item.ShapeExRenderSize.X - Info.width_Old_XPos);
                        //元の幅
                        double temp_Width = (item.Width);

                        //図形の移動量
                        double XPosChange = Info.width_New_XPos + temp_XPos * Info.width_new / Info.width_old;

                        //図形の幅
                        double WidthChange = temp_Width * Info.width_new / Info.width_old;

                        // A NaN result, for example from a NaN old width, falls back to temp_XPos,
                        // and the width falls back to the item's current Width.
                        if (double.IsNaN(XPosChange)) XPosChange = temp_XPos;
                        if (double.IsNaN(WidthChange)) WidthChange = temp_Width;

                        Canvas.SetLeft(item, XPosChange);
                        item.Width = WidthChange;
                    }
                    break;
                case ResizingAdorner.SizeType.Height:
                    if (double.IsNaN(Info.height_new) && double.IsNaN(Info.height_old)) return null;
                    if (Info.height_new == Info.height_old) return null;

                    for (int i = 0; i < items.Count; i++)
                    {
                        
                        ShapeEx item = items[i];
                        //移動量
                        double temp_Ypos = (item.ShapeExRenderSize.Y - Info.height_Old_Ypos);
                        //元の高さ
                        double temp_Height = (item.Height);

                        //図形の移動量
                        double YposChange = Info.height_New_Ypos + temp_Ypos * Info.height_new / Info.height_old;

                        //図形の高さ
                        double HeighthChange = temp_Height * Info.height_new / Info.height_old;

                        if (double.IsNaN(YposChange)) YposChange = temp_Ypos;
                        if (double.IsNaN(HeighthChange)) HeighthChange = temp_Height;

                        Canvas.SetTop(item, YposChange);
                        item.Height = HeighthChange;
                    }
                    break;
                // Each axis is enabled separately, so a step that changed only one axis leaves the
                // other untouched.
                case ResizingAdorner.SizeType.WidthHeight:
                    bool flag_4_width = true;
                    bool flag_4_height = true;

                    if (double.IsNaN(Info.width_new) && double.IsNaN(Info.width_old)) flag_4_width = false;
                    if (Info.width_new == Info.width_old) flag_4_width = false;

                    if (double.IsNaN(Info.height_new) && double.IsNaN(Info.height_old)) flag_4_height = false;
                    if (Info.height_new == Info.height_old) flag_4_height = false;

                    // Nothing to do on either axis gives null, the same as the single-axis cases.
                    if(!flag_4_width && ! flag_4_height) return null;

                    for (int i = 0; i < items.Count; i++)
                    {
                        ShapeEx item = items[i];

                        if (flag_4_width)
                        {
                            
                            //移動量
                            double temp_XPos = (item.ShapeExRenderSize.X - Info.width_Old_XPos);
                            //元の幅
                            double temp_Width = (item.Width);

                            //図形の移動量
                            double XPosChange = Info.width_New_XPos + temp_XPos * Info.width_new / Info.width_old;

                            //図形の幅
                            double WidthChange = temp_Width * Info.width_new / Info.width_old;

                            if (double.IsNaN(XPosChange)) XPosChange = temp_XPos;
                            if (double.IsNaN(WidthChange)) WidthChange = temp_Width;

                            Canvas.SetLeft(item, XPosChange);
                            item.Width = (WidthChange); 
                        }
                        if (flag_4_height)
                        {
                            
                            
                            //移動量
                            double temp_Ypos = (item.ShapeExRenderSize.Y - Info.height_Old_Ypos);
                            //元の高さ
                            double temp_Height = (item.Height);

                            //図形の移動量
                            double YposChange = Info.height_New_Ypos + temp_Ypos * Info.height_new / Info.height_old;

                            //図形の高さ
                            double HeighthChange = temp_Height * Info.height_new / Info.height_old;

                            if (double.IsNaN(YposChange)) YposChange = temp_Ypos;
                            if (double.IsNaN(HeighthChange)) HeighthChange = temp_Height;

                            Canvas.SetTop(item, YposChange);
                            item.Height = HeighthChange;
                        }
                    }
                    break;
            }

            // Redraws only once the adorner is in the visual tree. The constructor does not call
            // this method, but key and drag paths can.
            if (this.IsLoaded)
                this.InvalidateVisual();

            // Returns the same record it was given, so callers can tell "applied" from null.
            return Info;
        }
        /// <summary>
        /// Moves the right edge by ValueData, keeping X, and returns the step as a Width record.
        /// With snap align and grid snapping, the delta becomes the snapped one, and a result width
        /// of 0 or less returns null. With NotGridLine, a right edge past ScreenSize.Width returns
        /// null. Without snap align, there is no bound. The new width never drops below
        /// DesiredSize.Width.
        /// </summary>
        private CoreSizeInfo CoreRight(double ValueData, ref Rect m_RealRectData, Size DesiredSize,bool NotGridLine = false)
        {
            if (FrmMain.isSnapAlign)
            {
                if (!NotGridLine)
                {
                    double xs = CalCulSnapRight(ValueData, m_RealRectData);
                    ValueData = xs;


                    if ((m_RealRectData.Width + ValueData) <= 0)
                        return null;
                }
                else
                {
                    double TempRightData = m_RealRectData.Right + ValueData;

                    if (TempRightData > FrmMain.ScreenSize.Width)
                        return null;
                }
            }
            // oldMemori and newmemori hold the same values as width_old and width_new. They only
            // decide whether RealRectData is written.
            double oldMemori = m_RealRectData.Width;
            double newmemori = Math.Max(m_RealRectData.Width + ValueData, DesiredSize.Width);
            double width_old = m_RealRectData.Width;
            double width_new = Math.Max(m_RealRectData.Width + ValueData, DesiredSize.Width);
            double width_Old_XPos = m_RealRectData.X;
            double width_New_XPos = m_RealRectData.X;
            CoreSizeInfo rt = new CoreSizeInfo()
            {
                Type = ResizingAdorner.SizeType.Width,
                width_old  = width_old,
                width_new = width_new,
                width_Old_XPos = width_Old_XPos,
                width_New_XPos =width_New_XPos
            };

            // An unchanged width still returns rt with equal old and new values, which
            // CoreSizeCalcul treats as no change.
            if (oldMemori == newmemori)
                return rt;

            //幅の変更
            m_RealRectData.Width = newmemori;
            // The handles are repositioned at once, using the adorner's current RenderSize.
            ArrangeThumb(this.RenderSize);



            return rt;
        }

        /// <summary>
        /// Moves the left edge by ValueData and keeps the right edge: the new width is W −
        /// ValueData, floored at DesiredSize.Width, and X moves by the width lost. Example: X 50, W
        /// 100, delta 20 gives W 80, X 70. If the floor applies, as with W 10, delta 20 and a floor
        /// of 4, then W becomes 4 and X moves by 6.
        /// </summary>
        private CoreSizeInfo CoreLeft(double ValueData, ref Rect m_RealRectData, Size DesiredSize,bool NotGridLine  = false)
        {
            if (FrmMain.isSnapAlign)
            {
                if (!NotGridLine)
                {
                    double xs = CalCulSnapLeft(ValueData, m_RealRectData);
                    ValueData = xs;
                }
                else
                {
                    // With NotGridLine under snap align, a left edge that would go below 0 cancels
                    // the whole step rather than stopping at 0.
                    double TempLeftData = m_RealRectData.Left + ValueData;
                    if (TempLeftData < 0)
                        ValueData = 0;

                }
            }

            double oldMemori = m_RealRectData.Width;
            double newmemori = Math.Max(m_RealRectData.Width - ValueData, DesiredSize.Width);
            double width_old = m_RealRectData.Width;
            double width_new = Math.Max(m_RealRectData.Width - ValueData, DesiredSize.Width);
            double width_Old_XPos = m_RealRectData.X;
            // X moves by old − new width, so X + W (the right edge) stays where it was.
            double width_New_XPos = (width_Old_XPos - (width_new - width_old));
            CoreSizeInfo rt = new CoreSizeInfo()
            {
                Type = ResizingAdorner.SizeType.Width,
                width_old = width_old,
                width_new = width_new,
                width_Old_XPos = width_Old_XPos,
                width_New_XPos = width_New_XPos
            };

            if (oldMemori == newmemori)
                return rt;

            //始点の移動
            m_RealRectData.Width = newmemori;
            m_RealRectData.X = (width_New_XPos);
            ArrangeThumb(this.RenderSize);
            return rt;
        }

        /// <summary>
        /// Moves the top edge by ValueData and keeps the bottom edge. A positive value shrinks the
        /// height and moves Y down by the same amount. With grid snapping, a zero snapped delta, or
        /// one at least as large as the height, returns null. With NotGridLine, there is no bound
        /// check.
        /// </summary>
        private CoreSizeInfo CoreTop(double ValueData, ref Rect m_RealRectData, Size DesiredSize,bool NotGridLine = false)
        {
            if (FrmMain.isSnapAlign)
            {
                if (!NotGridLine)
                {
                    double xs = CalCulSnapTOP(ValueData, m_RealRectData);
                    ValueData = xs;
                    if (ValueData == 0) return null;
                    if (m_RealRectData.Height <= ValueData)
                        return null;
                }
                else
                {

                }
            }

            double oldMemori = m_RealRectData.Height;
            double newmemori = Math.Max(m_RealRectData.Height - ValueData, DesiredSize.Height);
            double height_old = m_RealRectData.Height;
            double height_new = Math.Max(m_RealRectData.Height - ValueData, DesiredSize.Height);
            double height_Old_Ypos = m_RealRectData.Top;
            // Y moves by the height lost, so Y + Height (the bottom edge) stays fixed.
            double height_New_Ypos = (height_Old_Ypos - (height_new - height_old));

            CoreSizeInfo rt = new CoreSizeInfo()
            {
                Type = ResizingAdorner.SizeType.Height,
                height_new = height_new,
                height_old = height_old,
                height_Old_Ypos = height_Old_Ypos,
                height_New_Ypos = height_New_Ypos
            };

            if (oldMemori == newmemori)
                return rt;

            //始点の移動
            m_RealRectData.Height = newmemori;
            m_RealRectData.Y = height_New_Ypos;
            ArrangeThumb(this.RenderSize);

            return rt;
        }
        /// <summary>
        /// Moves the bottom edge by ValueData and keeps Y. With grid snapping, a zero delta or a
        /// height of 0 or less returns null. With NotGridLine, a bottom edge past ScreenSize.Height
        /// returns null. The height is floored at DesiredSize.Height.
        /// </summary>
        private CoreSizeInfo CoreBottom(double ValueData, ref Rect m_RealRectData, Size DesiredSize,bool NotGridLine = false)
        {
            if (FrmMain.isSnapAlign)
            {
                if (!NotGridLine)
                {
                    double xs = CalCulSnapBottom(ValueData, m_RealRectData);
                    ValueData = xs;
                    if (ValueData == 0) return null;
                    if ((m_RealRectData.Height + ValueData) <= 0)
                        return null;
                }
                else
                {
                    double TempBottomData = m_RealRectData.Bottom + ValueData;
                    if (TempBottomData > FrmMain.ScreenSize.Height)
                        return null;
                }
            }

            double oldMemori = m_RealRectData.Height;
            double newmemori = Math.Max(m_RealRectData.Height + ValueData, DesiredSize.Height);
            double height_old = m_RealRectData.Height;
            double height_new = Math.Max(m_RealRectData.Height + ValueData, DesiredSize.Height);
            double height_Old_Ypos = m_RealRectData.Y;
            double height_New_Ypos = m_RealRectData.Y;

            CoreSizeInfo rt = new CoreSizeInfo()
            {
                Type = ResizingAdorner.SizeType.Height,
                height_new = height_new,
                height_old = height_old,
                height_Old_Ypos = height_Old_Ypos,
                height_New_Ypos = height_New_Ypos
            };
            if (oldMemori == newmemori)
                return rt;

            //高さの変更
            m_RealRectData.Height = newmemori;
            ArrangeThumb(this.RenderSize);
            return rt;
        }
        /// <summary>
        /// Fills a missing width or height in RealRectData from the adorned element's measured
        /// size. The test uses Equals, because double.NaN.Equals(double.NaN) is true while NaN ==
        /// NaN is false.
        /// </summary>
        private void EnforceSize(Rect m_RealRectData)
        {
            if (RealRectData.Width.Equals(double.NaN))
                RealRectData.Width = AdornedElement.DesiredSize.Width;

            if (RealRectData.Height.Equals(double.NaN))
                RealRectData.Height = AdornedElement.DesiredSize.Height;
        }




        /// <summary>
        /// Places each handle in a rectangle of finalSize, offset by half of finalSize from its
        /// target point, so the rectangle's centre sits on the corner or edge midpoint. Example:
        /// RealRectData (10, 20, 100, 50) with finalSize 200 × 100 gives left −90 and top −30.
        /// topRight is then arranged at (10, −30), with its centre on the corner (110, 20).
        /// </summary>
        private void ArrangeThumb(Size finalSize)
        {
            double width = finalSize.Width;
            double halfWidth = width / 2;
            double height = finalSize.Height;
            double halfHeight = height / 2;

            double left = RealRectData.X - halfWidth;
            double top = RealRectData.Y - halfHeight;
            double targetWidth = RealRectData.Width;
            double targetHeight = RealRectData.Height;
            double halfTargetWidth = targetWidth / 2;
            double halfTargetHeight = targetHeight / 2;

            if (double.IsNaN(finalSize.Width))
            {
            }

            if (double.IsNaN(finalSize.Height))
            {
            }

            // A zero-by-zero rectangle gets no handles.
            if (RealRectData.Height == 0 && RealRectData.Width == 0)
            {
                //この場合はそもそもサイズ枠を表示しない。
            }
            else if (RealRectData.Height == 0 && RealRectData.Width != 0)
            {
                if (middleright != null) middleright.Arrange(new Rect(left + targetWidth, top + halfTargetHeight, finalSize.Width, finalSize.Height));
                if (middleleft != null) middleleft.Arrange(new Rect(left, top + halfTargetHeight, finalSize.Width, finalSize.Height));
            }
            else if (RealRectData.Width == 0 && RealRectData.Height != 0)
            {
                if (this.top != null) this.top.Arrange(new Rect(left + halfTargetWidth, top, finalSize.Width, finalSize.Height));
                if (bottom != null) bottom.Arrange(new Rect(left + halfTargetWidth, top + targetHeight, finalSize.Width, finalSize.Height));
            }
            else
            {

                // A normal rectangle gets all eight handles: four corners, then the four edge
                // midpoints.
                if (topLeft != null) topLeft.Arrange(new Rect(left, top, finalSize.Width, finalSize.Height));
                if (topRight != null) topRight.Arrange(new Rect(left + targetWidth, top, finalSize.Width, finalSize.Height));
                if (bottomLeft != null) bottomLeft.Arrange(new Rect(left, top + targetHeight, finalSize.Width, finalSize.Height));
                if (bottomRight != null) bottomRight.Arrange(new Rect(left + targetWidth, top + targetHeight, finalSize.Width, finalSize.Height));

                if (middleright != null) middleright.Arrange(new Rect(left + targetWidth, top + halfTargetHeight, finalSize.Width, finalSize.Height));
                if (middleright != null) middleleft.Arrange(new Rect(left, top + halfTargetHeight, finalSize.Width, finalSize.Height));
                if (this.top != null) this.top.Arrange(new Rect(left + halfTargetWidth, top, finalSize.Width, finalSize.Height));
                if (bottom != null) bottom.Arrange(new Rect(left + halfTargetWidth, top + targetHeight, finalSize.Width, finalSize.Height));
            }

            // The outline covers the whole arranged area and is redrawn after every rearrangement.
            if (BorderOutLine != null)
            {
                BorderOutLine.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
                BorderOutLine.InvalidateVisual();
            }


            // The mode-specific radius controls are arranged over the same full area as the
            // outline.
            if (EditMode == EditModes.RoundRect)
            {
                if (RoundRectRadius != null)
                    RoundRectRadius.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            }
            else if (EditMode == EditModes.Arc)
            {
                if (ArcRadiusStart != null)
                    ArcRadiusStart.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
                if (ArcRadiusEnd != null)
                    ArcRadiusEnd.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            }
        }


        /// <summary>
        /// Pointer mode has no child visuals, so it needs no arrangement. The other modes place the
        /// handles around RealRectData. The adorner always claims the full finalSize.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            switch (EditMode)
            {
                case EditModes.Normal:
                case EditModes.RoundRect:
                case EditModes.Arc:
                    ArrangeThumb(finalSize);

                    break;
                case EditModes.Pointer:
                    break;
            }
            return finalSize;
        }

        /// <summary>
        /// Shared by all eight handles. It lets the smart guide capture the shapes' positions
        /// before a drag begins.
        /// </summary>
        private void bottomLeft_DragStarted(object sender, DragStartedEventArgs e)
        {
            RefreshBeforePoint();
        }
        /// <summary>
        /// Runs before every drag or key step. When the smart guide is on, each selected item
        /// records its current points through CoreBeforePointRefresh.
        /// </summary>
        private void RefreshBeforePoint()
        {
            if (FrmMain.isSmartGuide)
            {
                foreach (ShapeEx citem in items)
                    citem.CoreBeforePointRefresh();
            }
        }
        /// <summary>
        /// Commits a finished drag. With ImagePreview, the items were already scaled during the
        /// drag, so the commit runs at once. Otherwise, the items are scaled once from
        /// FirstRealRectData to RealRectData, and the commit is queued only if something changed.
        /// Example: 100 × 50 at (0, 0) dragged to 150 × 50 scales widths and offsets by 1.5 and
        /// skips the height axis.
        /// </summary>
        void cornerThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (FrmMain.ImagePreview)
            {
                m_isSizeChange = false;
                CoreChangeSize();
            }
            else
            {
                CoreSizeInfo rt = new CoreSizeInfo()
                {
                    Type = ResizingAdorner.SizeType.WidthHeight,
                    width_old = FirstRealRectData.Width,
                    width_new = RealRectData.Width,
                    width_Old_XPos = FirstRealRectData.X,
                    width_New_XPos = RealRectData.X,
                    height_old = FirstRealRectData.Height,
                    height_new = RealRectData.Height,
                    height_Old_Ypos = FirstRealRectData.Y,
                    height_New_Ypos = RealRectData.Y
                };
                CoreSizeInfo Data = CoreSizeCalcul(rt);
                if (Data != null)
                {
                    // m_isSizeChange is cleared only when a change was applied. A drag with no
                    // change leaves it true.
                    m_isSizeChange = false;
                    this.InvokeEx(() => { CoreChangeSize(); }, System.Windows.Threading.DispatcherPriority.ContextIdle);
                }
            }


        }
        /// <summary>
        /// Turns hit testing for the whole adorner, all handles included, on or off in one step.
        /// </summary>
        public void ThumbIsHitTestVisible(bool IsHitTestVisible)
        {
            this.IsHitTestVisible = IsHitTestVisible;
        }

        /// <summary>
        /// The order matters. MainDraw's size event fires first. RealRectData is then rebuilt from
        /// the items' actual bounding rectangle, replacing the dragged frame. Finally the baseline
        /// is reset, so the next non-preview drag scales from the committed state. After Dispose,
        /// the handles are no longer rearranged.
        /// </summary>
        private void CoreChangeSize()
        {
            FrmMain.FireEventSizeChange(items);

            RealRectData = FrmMain.GetBoundingRectangle(items);

            FirstRealRectData = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
            if (!isDisPose) ArrangeThumb(RealRectData.Size);
        }



        /// <summary>
        /// Reports the number of entries in visualChildren, so WPF walks exactly the handles and
        /// shapes this adorner added.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get
            {
                return visualChildren.Count;
            }
        }

        /// <summary>
        /// Indexes straight into visualChildren. WPF asks only for indices below
        /// VisualChildrenCount.
        /// </summary>
        protected override Visual GetVisualChild(int index)
        {
            return visualChildren[index];
        }
    }


}
