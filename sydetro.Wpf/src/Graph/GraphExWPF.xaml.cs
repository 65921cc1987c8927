/*
 * Hosts a zoomable, pannable drawing surface whose content is drawn by subscribers, not by the
 * control itself. When BottomPannel renders, BottomPannel_LowPaint raises LowPaint with a
 * DrawingContext, FastLowPaint with the shared WriteableBitmap, or both. DrawingAlignment decides
 * which run and in what order, and the bitmap is then drawn over the panel. Mouse input follows
 * MouseDragMode: plain arrow, hand-drag panning through the MainScrollView handlers, or a
 * rubber-band rectangle passed to zoomAndPanControl1.ZoomTo on release. With isPreviewWindows on,
 * a snapshot of GridMain and a thumb bound two-way to the zoom control's content offsets form an
 * overview map, while save, print and clipboard copy all render GridMain through the Picture
 * helpers.
 */
using sydetro.Events;
using sydetro.Type;
using static sydetro.ixsaFen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Windows.Shell;
using sydetro.Win;
namespace sydetro.Wpf.Graph
{
    /// <summary>
    /// Interaction logic for GraphExWPF.xaml
    /// </summary>
    public partial class GraphExWPF : UserControl
    {
        public GraphExWPF()
        {
            InitializeComponent();


            // Runs after InitializeComponent because it attaches handlers to MainScrollView and
            // zoomAndPanControl1, which exist only once the XAML tree is built.
            initZoomScroll();
        }
        /// <summary>
        /// Read on every render of BottomPannel to choose which paint events fire and in which
        /// order. It defaults to Low, so only LowPaint runs until a caller switches modes; the
        /// bitmap modes also need FastBitmapSize to have been called.
        /// </summary>
        public DrawingAlignments DrawingAlignment = DrawingAlignments.Low;


        /// <summary>
        /// Off-screen bitmap shared by the fast drawing path. It stays null until FastBitmapSize
        /// runs, and every fast branch checks for null, so the bitmap layer draws nothing before
        /// then.
        /// </summary>
        WriteableBitmap Wrbitmap;
        private MouseDragModes _MouseDragMode=MouseDragModes.Normal;
        /// <summary>
        /// The mode gates both the part-zoom mouse overrides and the MainScrollView panning
        /// handlers, so this setter is the only switch between those behaviours; it also swaps the
        /// cursor, a hand for Panning and an arrow otherwise.
        /// </summary>
        public MouseDragModes MouseDragMode
        {
            get { return _MouseDragMode; }
            set
            {
                _MouseDragMode = value;
                switch (_MouseDragMode)
                {
                    case MouseDragModes.Normal : 
                        this.Cursor = Cursors.Arrow;  
                    break;
                    case MouseDragModes.Panning : 
                        this.Cursor = Cursors.Hand ;  
                        break;
                    case MouseDragModes.MousePartZoom :
                        this.Cursor = Cursors.Arrow;  
                    break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Anchor corner of the rubber-band rectangle in MouseSelectGrid coordinates; it is fixed
        /// at mouse-down and compared against on every move.
        /// </summary>
        Point MouseDragZoomPartRectPoint = new Point();
        /// <summary>
        /// Exposes the panel whose render raises LowPaint and FastLowPaint; its ActualWidth and
        /// ActualHeight also set the size the bitmap is stretched to.
        /// </summary>
        public Canvas GetPannel
        {
            get
            {
                return BottomPannel;
            }
        }
        public Panel GetMainPannel
        {
            get
            {
                return GridMain;
            }
        }
        /// <summary>
        /// Capturing the mouse keeps move and up events arriving here even if the pointer leaves
        /// the control mid-drag, so the release still reaches OnPreviewMouseUp. The rectangle
        /// restarts at zero size on the press point, so no earlier selection's size is shown.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            if (MouseDragMode == MouseDragModes.MousePartZoom)
            {
                this.CaptureMouse();                
                MouseDragZoomPartRectPoint = e.GetPosition(MouseSelectGrid);
                Canvas.SetLeft(MousePartZoomRect, MouseDragZoomPartRectPoint.X);
                Canvas.SetTop(MousePartZoomRect, MouseDragZoomPartRectPoint.Y);
                MousePartZoomRect.Height = 0;
                MousePartZoomRect.Width = 0;
                MousePartZoomRect.Visibility = System.Windows.Visibility.Visible;
            }
        }
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (MouseDragMode == MouseDragModes.MousePartZoom)
                MouseDragRect(e.GetPosition(MouseSelectGrid), MouseDragZoomPartRectPoint, MousePartZoomRect);
            // Position is reported in GridMain coordinates on every move in every drag mode, while
            // the rectangle itself works in MouseSelectGrid coordinates.
            FireGraphMousePosition(e.GetPosition(GridMain));

        }
        /// <summary>
        /// Keeps width and height non-negative whichever way the pointer moves from the anchor.
        /// When dragging left or up, the left or top edge moves back by the distance. Example:
        /// anchor X=100 and current X=60 give Width=40 and Left=100-40=60, while current X=140
        /// gives Width=40 and Left=100; Y works the same way.
        /// </summary>
        private void MouseDragRect(Point CurrentPosition,Point MouseStartRectPoint,Rectangle Rect)
        {
            if (CurrentPosition.X > MouseStartRectPoint.X)
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - CurrentPosition.X);                
                Canvas.SetLeft(Rect, MouseStartRectPoint.X);
            }
            else if (CurrentPosition.X == MouseStartRectPoint.X)
            {
                // Equal coordinates give zero width, and the left edge is the shared coordinate.
                Rect.Width = Math.Abs(MouseStartRectPoint.X - CurrentPosition.X);
                Canvas.SetLeft(Rect, CurrentPosition.X);
            }
            else
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - CurrentPosition.X);
                Canvas.SetLeft(Rect, MouseStartRectPoint.X - Math.Abs(MouseStartRectPoint.X - CurrentPosition.X));
            }
            if (CurrentPosition.Y > MouseStartRectPoint.Y)
            {
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y);
                Canvas.SetTop(Rect, MouseStartRectPoint.Y);
            }
            else if (CurrentPosition.Y == MouseStartRectPoint.Y)
            {
                // Equal coordinates give zero height, with the top at the shared coordinate.
                Canvas.SetTop(Rect, CurrentPosition.Y);
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y);
            }
            else
            {
                Canvas.SetTop(Rect, MouseStartRectPoint.Y - Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y));
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y);
            }
        }
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            if (MouseDragMode == MouseDragModes.MousePartZoom)
            {                
                // Capture is released before zooming, so later mouse events go back to normal hit
                // testing.
                if (this.IsMouseCaptured) this.ReleaseMouseCapture();
                double X = Canvas.GetLeft(MousePartZoomRect);
                double Y = Canvas.GetTop(MousePartZoomRect);
                double W = MousePartZoomRect.Width;
                double H = MousePartZoomRect.Height;

                // The rectangle's Canvas position and size, already normalised by MouseDragRect,
                // are passed unchanged in MouseSelectGrid coordinates as the area to zoom to.
                zoomAndPanControl1.ZoomTo(new Rect(X,Y,W,H));
                // Hiding the rectangle and zeroing its size leaves it ready for the next press.
                MousePartZoomRect.Visibility  = System.Windows.Visibility.Hidden;
                MousePartZoomRect.Width = 0;
                MousePartZoomRect.Height = 0;
            }
        }
        /// <summary>
        /// Fixes the explicit size of GridMain, the element snapshotted for the preview, save,
        /// print and clipboard, so it also sets the pixel size of those images.
        /// </summary>
        public void ScreenSizeInit(Size m_Size)
        {
            GridMain.Width = m_Size.Width;
            GridMain.Height = m_Size.Height;
        }

        /// <summary>
        /// BackgroundPaint is raised from BackPannel's render, while LowPaint and FastLowPaint are
        /// raised from BottomPannel's render. Handlers receive this control and a wrapper holding
        /// the context or bitmap for that pass.
        /// </summary>
        public event BackgroundPaintEventHandler BackgroundPaint = null;
        public delegate void BackgroundPaintEventHandler(GraphExWPF sender,BackgroundPaints e);
        public event FastPaintEventHandler FastLowPaint = null;
        public delegate void FastPaintEventHandler(GraphExWPF sender,FastPaint e);
        public event PaintEventHandler LowPaint = null;
        public delegate void PaintEventHandler(GraphExWPF sender,Paint e);
        /// <summary>
        /// Unlike the paint events, the position event passes no sender, only the point.
        /// </summary>
        public event GraphPositionEventHandler GraphMousePosition = null;
        public delegate void GraphPositionEventHandler(GraphPosition e);
        public void FireBackgroundPaint(DrawingContext Gr)
        {
            if (BackgroundPaint != null) BackgroundPaint(this, new BackgroundPaints(Gr));
        }
        /// <summary>
        /// Forwards BackPannel's render callback to BackgroundPaint subscribers. This keeps the
        /// background layer apart from BottomPannel's drawing, so PaintReFresh can redraw either
        /// one alone.
        /// </summary>
        private void BackPannel_LowPaint(ImageCanvas.DrawOnRender e)
        {
            FireBackgroundPaint(e.gr);
        }
        public void FireFastLowPaint(WriteableBitmap Gr)
        {
            if (FastLowPaint != null) FastLowPaint(this, new FastPaint(Gr));
        }
        /// <summary>
        /// Replaces the bitmap with a new one and truncates fractional sizes, so 640.7 x 480.2
        /// becomes 640 x 480. Clearing affects only the old instance. Because the bitmap is later
        /// stretched to BottomPannel's actual size, a size that differs from the panel scales the
        /// pixels.
        /// </summary>
        public void FastBitmapSize(double Width,double Height)
        {
            if (Wrbitmap != null) Wrbitmap.Clear();
            Wrbitmap = BitmapFactory.New((int)Width, (int)Height);
        }
        /// <summary>
        /// Clears the existing bitmap's pixels without reallocating it; does nothing before
        /// FastBitmapSize has run.
        /// </summary>
        public void FastBitmapClear()
        {
            if (Wrbitmap != null) Wrbitmap.Clear();
        }
        public void FireLowPaint(DrawingContext Gr)
        {
            if (LowPaint != null) LowPaint(this, new Paint(Gr));
        }
        /// <summary>
        /// BottomPannel's render callback and the core of the drawing pipeline. In the two combined
        /// modes, the layer issued later lands on top, because a DrawingContext keeps the order of
        /// its draw calls; LowtoFast therefore puts the bitmap over the vector drawing, and
        /// FasttoLow does the reverse.
        /// </summary>
        private void BottomPannel_LowPaint(ImageCanvas.DrawOnRender e)
        {
            switch (DrawingAlignment)
            {
                case DrawingAlignments.LowtoFast:
                    FireLowPaint(e.gr);
                    if (Wrbitmap != null)
                        using (var context = Wrbitmap.GetBitmapContext())
                        {
                            FireFastLowPaint(Wrbitmap);
                            // The bitmap is stretched from origin 0,0 to the panel's actual size,
                            // so a 500x300 bitmap on a 1000x600 panel is drawn at twice its pixel
                            // size.
                            e.gr.DrawImage(Wrbitmap, new Rect(new Size(BottomPannel.ActualWidth, BottomPannel.ActualHeight)));                        
                        }
                    break;
                case DrawingAlignments.FasttoLow:
                    if (Wrbitmap != null)
                        using (var context = Wrbitmap.GetBitmapContext())
                        {
                            FireFastLowPaint(Wrbitmap);
                            e.gr.DrawImage(Wrbitmap, new Rect(new Size(BottomPannel.ActualWidth, BottomPannel.ActualHeight)));
                        }
                    FireLowPaint(e.gr);
                    break;
                case DrawingAlignments.Low:
                    FireLowPaint(e.gr);
                    break;
                case DrawingAlignments.Fast:
                    if (Wrbitmap != null)
                        using (var context = Wrbitmap.GetBitmapContext())
                        {
                            FireFastLowPaint(Wrbitmap);
                            e.gr.DrawImage(Wrbitmap, new Rect(new Size(BottomPannel.ActualWidth, BottomPannel.ActualHeight)));
                        }
                    break;
                default:
                    break;
            }
            // With the preview on, the overview image is rebuilt from GridMain after each render.
            // The work is queued at ContextIdle priority, so the snapshot is taken after the
            // current render work rather than inside this callback.
            if (isPreviewWindows)
            {
                this.BeginInvokeEx(() =>
                {
                    IMGBack.Source = Picture.FrameworkElementToimageSource(GridMain);
                    IMGBack.Stretch = Stretch.Fill;
                }, DispatcherPriority.ContextIdle);
            }
        }
        public void FireGraphMousePosition(Point pt)
        {
            if (GraphMousePosition != null) GraphMousePosition(new GraphPosition(pt));
        }
        /// <summary>
        /// Carries the DrawingContext of BackPannel's render pass to BackgroundPaint handlers.
        /// </summary>
        public class BackgroundPaints : EventArgs
        {
            public DrawingContext gr = null;
            public BackgroundPaints(DrawingContext m_gr)
            {
                gr = m_gr;
            }
        }
        /// <summary>
        /// Wraps the shared bitmap with Point- and Int32Rect-based helpers that cast each double
        /// coordinate to int, truncating toward zero (10.9 becomes 10, -0.5 becomes 0), and then
        /// call the WriteableBitmapEx extension methods. Handlers draw through it while
        /// BottomPannel_LowPaint holds the bitmap context open.
        /// </summary>
        public class FastPaint : EventArgs
        {
            public WriteableBitmap Grahpic;
            public FastPaint(WriteableBitmap m_Grahpic)
            {
                Grahpic = m_Grahpic;
            }
            /// <summary>
            /// Any exception from SetPixel, such as for a point outside the bitmap, is caught and
            /// ignored, so such points are simply not drawn.
            /// </summary>
            public void DrawPoint(Point Point,Color ptColor)
            {
                try
                {
                    Grahpic.SetPixel((int)Point.X, (int)Point.Y,ptColor);
                }
                catch { }
            }
            /// <summary>
            /// Clears the wrapped bitmap; a null bitmap is skipped.
            /// </summary>
            public void Clear(bool isCanvas=false)
            {

                if (Grahpic != null) Grahpic.Clear();
            }
            /// <summary>
            /// Chooses one of four WriteableBitmapEx line routines; a LineType outside these four
            /// draws nothing. The colour comes from the HColor member of the HColors argument.
            /// </summary>
            public void DrawLine(Point Start, Point End,HColors Color,LineType DrawType=LineType.Normal)
            {
                switch (DrawType)
                {
                    case LineType.Normal:
                        Grahpic.DrawLine((int)Start.X, (int)Start.Y, (int)End.X, (int)End.Y, Color.HColor);
                        break;
                    case LineType.Aa:
                        Grahpic.DrawLineAa((int)Start.X, (int)Start.Y, (int)End.X, (int)End.Y, Color.HColor);
                        break;
                    case LineType.Bresenham:
                        Grahpic.DrawLineBresenham((int)Start.X, (int)Start.Y, (int)End.X, (int)End.Y, Color.HColor);
                        break;
                    case LineType.DDA:
                        Grahpic.DrawLineDDA((int)Start.X, (int)Start.Y, (int)End.X, (int)End.Y, Color.HColor);
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// Turns an origin-plus-size Int32Rect into the two-corner form the library takes:
            /// X=10, Y=20, Width=30, Height=40 becomes corners (10,20) and (40,60).
            /// </summary>
            public void DrawRectangle(System.Windows.Int32Rect rect, Color col)
            {
                Point TmpPt = new Point(rect.X, rect.Y);
                Grahpic.DrawRectangle((int)TmpPt.X, (int)TmpPt.Y, (int)TmpPt.X + rect.Width , (int)TmpPt.Y + rect.Height,col);
            }
            /// <summary>
            /// Uses the same corner conversion as DrawRectangle but fills the area.
            /// </summary>
            public void FillRectangle(System.Windows.Int32Rect rect, Color col)
            {
                Point TmpPt = new Point(rect.X, rect.Y);               
                Grahpic.FillRectangle((int)TmpPt.X, (int)TmpPt.Y, (int)TmpPt.X+rect.Width, (int)TmpPt.Y+rect.Height, col);
            }
            /// <summary>
            /// Cubic Bezier from start to end with two control points, each truncated to int.
            /// </summary>
            public void DrawBezier(Point start, Point Middle1, Point Middle2, Point end, Color col)
            {
                Grahpic.DrawBezier((int)start.X,(int)start.Y,(int)Middle1.X,(int)Middle1.Y,(int)Middle2.X,(int)Middle2.Y,(int)end.X,(int)end.Y, col);
            }
            /// <summary>
            /// Flattens the points into the interleaved x,y int array the library expects:
            /// {(1.7,2),(3,4.9)} becomes {1,2,3,4}. DrawBeziers itself decides how the points group
            /// into segments.
            /// </summary>
            public void DrawBeziers(Point[] Lines, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.DrawBeziers(point.ToArray(), col);
            }
            /// <summary>
            /// Same flattening as DrawBeziers, passed to the fill variant.
            /// </summary>
            public void FillBeziers(Point[] Lines, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.FillBeziers(point.ToArray(), col);
            }
            /// <summary>
            /// Start and End are passed as two corners of the ellipse's bounding box, after
            /// truncation.
            /// </summary>
            public void DrawEllipse(Point Start, Point End, Color col)
            {
                Grahpic.DrawEllipse((int)Start.X, (int)Start.Y, (int)End.X, (int)End.Y, col);
            }
            public void FillEllipse(Point Start, Point End, Color col)
            {
                Grahpic.FillEllipse((int)Start.X, (int)Start.Y, (int)End.X, (int)End.Y, col);
            }
            /// <summary>
            /// Only the centre is truncated; the integer width and height are passed through
            /// unchanged.
            /// </summary>
            public void DrawEllipseCentered(Point Center, int width, int height, Color col)
            {
                Grahpic.DrawEllipseCentered((int)Center.X, (int)Center.Y, width, height, col);
            }
            public void FillEllipseCentered(Point Center, int width, int height, Color col)
            {
                Grahpic.FillEllipseCentered((int)Center.X, (int)Center.Y, width, height, col);
            }

            /// <summary>
            /// The points are flattened to x,y pairs as in DrawBeziers, and tension is handed to
            /// the library's spline routine as given.
            /// </summary>
            public void DrawCurve(Point[] Lines, float tension, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.DrawCurve(point.ToArray(), tension, col);
            }
            /// <summary>
            /// Filled version of DrawCurve, with the same flattening and tension.
            /// </summary>
            public void FillCurve(Point[] Lines, float tension, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.FillCurve(point.ToArray(), tension, col);
            }

            /// <summary>
            /// Like DrawCurve, but passed to the closed-curve routine so the last point joins back
            /// to the first.
            /// </summary>
            public void DrawCurveClosed(Point[] Lines, float tension, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.DrawCurveClosed(point.ToArray(), tension,col);
            }

            public void FillCurveClosed(Point[] Lines, float tension, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.FillCurveClosed(point.ToArray(), tension,col);
            }

            /// <summary>
            /// Draws the chain of segments through the flattened points in array order.
            /// </summary>
            public void DrawPolyline(Point[] Lines, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.DrawPolyline(point.ToArray(), col);
            }
            /// <summary>
            /// Fills the area enclosed by the points through FillPolygon, using the same flattened
            /// x,y array as DrawPolyline.
            /// </summary>
            public void FillPolyline(Point[] Lines, Color col)
            {
                var point = new List<int>();
                for (int i = 0; i < Lines.Length; i++)
                {
                    point.Add((int)Lines[i].X);
                    point.Add((int)Lines[i].Y);
                }
                Grahpic.FillPolygon(point.ToArray(), col);
            }

            /// <summary>
            /// The four corners are passed in the given order, each truncated to int.
            /// </summary>
            public void DrawQuad(Point pt1, Point pt2, Point pt3, Point pt4, Color col)
            {
                Grahpic.DrawQuad((int)pt1.X, (int)pt1.Y, (int)pt2.X, (int)pt2.Y, (int)pt3.X, (int)pt3.Y, (int)pt4.X, (int)pt4.Y, col);
            }
            public void FillQuad(Point pt1, Point pt2, Point pt3, Point pt4, Color col)
            {
                Grahpic.FillQuad((int)pt1.X, (int)pt1.Y, (int)pt2.X, (int)pt2.Y, (int)pt3.X, (int)pt3.Y, (int)pt4.X, (int)pt4.Y, col);
            }

            public void DrawTriangle(Point pt1, Point pt2, Point pt3, Color col)
            {
                Grahpic.DrawTriangle((int)pt1.X, (int)pt1.Y, (int)pt2.X, (int)pt2.Y, (int)pt3.X, (int)pt3.Y, col);
            }
            public void FillTriangle(Point pt1, Point pt2, Point pt3, Color col)
            {
                Grahpic.FillTriangle((int)pt1.X, (int)pt1.Y, (int)pt2.X, (int)pt2.Y, (int)pt3.X, (int)pt3.Y, col);
            }

            /// <summary>
            /// Packs the ARGB channels into one int with alpha in the top byte. A=255, R=16, G=32,
            /// B=64 gives bit pattern 0xFF102040, which is negative as a signed int because alpha
            /// is at least 128.
            /// </summary>
            int GetRandomColor(Color col)
            {
                int color = col.A << 24;
                int R = col.R << 16;
                int G = col.G << 8;
                int B = col.B;
                return color + R + G + B;
            }
        }

        /// <summary>
        /// Carries BottomPannel's DrawingContext to LowPaint handlers, so whatever they draw
        /// becomes part of that panel's render output.
        /// </summary>
        public class Paint : EventArgs
        {
            public DrawingContext gr = null;
            public Paint(DrawingContext m_gr)
            {
                gr = m_gr;
            }
        }
        /// <summary>
        /// RealPoint is in GridMain coordinates, as taken in OnPreviewMouseMove.
        /// </summary>
        public class GraphPosition : EventArgs
        {
            public Point RealPoint;
            public GraphPosition(Point m_RealPoint)
            {
                RealPoint = m_RealPoint;
            }
        }

        /// <summary>
        /// Selects in BottomPannel_LowPaint which layers are drawn; in the combined modes the layer
        /// named second is drawn over the first.
        /// </summary>
        public enum DrawingAlignments
        {
            /// <summary>
            /// 저속그래프 하고 고속그래프
            /// </summary>
            LowtoFast,
            /// <summary>
            /// 고속그래프 하고 저속그래프
            /// </summary>
            FasttoLow,
            /// <summary>
            /// 저속그래프만 출력
            /// </summary>
            Low,
            /// <summary>
            /// 고속그래프만 출력
            /// </summary>
            Fast
        }
        public enum MouseDragModes
        {
            Normal,Panning,MousePartZoom
        }


        /// <summary>
        /// Backing field for isPreviewWindows; its setter also rebuilds the preview bindings.
        /// </summary>
        bool m_isPreviewWindows = false;
        /// <summary>
        /// The corner of the control where the preview border BrPreview is aligned.
        /// </summary>
        public enum PreViewLocations
        {
            TopLeft,TopRight,BottomLeft,BottomRight
        }
        /// <summary>
        /// The values 1, 2 and 3 make All the bitwise union of the other two, but PaintReFresh
        /// switches on exact values, so any other number refreshes nothing.
        /// </summary>
        public enum RefreshTypes
        {
            OnlyBackGround=1,
            OnlyDrawing=2,
            All=3,
        }
        /// <summary>
        /// OnlyBackGround refreshes BackPannel, whose callback raises BackgroundPaint; OnlyDrawing
        /// refreshes BottomPannel, whose callback raises LowPaint and FastLowPaint. The work goes
        /// through BeginInvokeEx at ContextIdle priority rather than running on the calling stack.
        /// </summary>
        public void PaintReFresh(RefreshTypes DType)
        {
            this.BeginInvokeEx(() =>
            {
                switch (DType)
                {
                    case RefreshTypes.OnlyBackGround:
                        BackPannel.Refresh();
                        break;
                    case RefreshTypes.OnlyDrawing:
                        BottomPannel.Refresh();
                        break;
                    case RefreshTypes.All:
                        BackPannel.Refresh();
                        BottomPannel.Refresh();
                        break;
                }
            }, DispatcherPriority.ContextIdle);
        }
        /// <summary>
        /// The three MainScrollView preview handlers provide Ctrl+wheel zoom and hand-drag panning.
        /// The zoom-change callback is set to an empty action, so zoom changes trigger nothing in
        /// this control.
        /// </summary>
        private void initZoomScroll()
        {
            MainScrollView.PreviewMouseMove += new MouseEventHandler(MasternScrollView_PreviewMouseMove);
            MainScrollView.PreviewMouseWheel += new MouseWheelEventHandler(MainScrollView_PreviewMouseWheel);
            MainScrollView.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(MainScrollView_PreviewMouseLeftButtonDown);
            zoomAndPanControl1.ZoomAndPanControlZoomChangeEvent = new Action<double>(e => { });
        }
        /// <summary>
        /// At a scale of exactly 1, arrow keys are marked handled so the scroll viewer does not
        /// scroll on them; at any other scale they pass through.
        /// </summary>
        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Up || e.Key == Key.Down)
            {
                if (CurrentZoom == 1)
                    e.Handled = true;
            }
        }
        /// <summary>
        /// Mirrors OnPreviewKeyDown, so the key-up half is swallowed under the same condition.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Up || e.Key == Key.Down)
            {
                if (CurrentZoom == 1)
                    e.Handled = true;
            }
        }
        public sydetro.Wpf.Tool.UI.ZoomAndPanControl GetZoomPannel
        {
            get { return zoomAndPanControl1; }
        }

        #region Zoom 이벤트
        /// <summary>
        /// Ctrl+wheel moves the scale by one 0.1 step per event whatever the delta size (120 or 240
        /// alike), centred on the pointer in BottomPannel coordinates, and the event is consumed.
        /// Without Ctrl, the wheel is still consumed when the scale is exactly 1, so plain wheel
        /// scrolling reaches the scroll viewer only while zoomed.
        /// </summary>
        void MainScrollView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (System.Windows.Input.Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (e.Delta > 0)
                {
                    ZoomIn(e.GetPosition(BottomPannel));
                }
                else if (e.Delta < 0)
                {
                    ZoomOut(e.GetPosition(BottomPannel));
                }
                e.Handled = true;
            }
            if (CurrentZoom == 1) 
                e.Handled = true;
        }
        /// <summary>
        /// Press position for panning in BottomPannel coordinates; it is written only by a left
        /// press in Panning mode and read on every move while the button is held.
        /// </summary>
        Point lastDragPoint;
        /// <summary>
        /// Records the start point only when there is something to scroll and the press lies inside
        /// the viewport's width and height measured from BottomPannel's origin. Otherwise the
        /// earlier value is kept.
        /// </summary>
        void MainScrollView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseDragMode == MouseDragModes.Panning)
            {
                if (MainScrollView.ScrollableHeight != 0 || MainScrollView.ScrollableWidth != 0)
                {
                    Point pt = e.GetPosition(BottomPannel);

                    if (pt.X <= MainScrollView.ViewportWidth && pt.Y < MainScrollView.ViewportHeight)
                    {
                        lastDragPoint = pt;
                    }
                }
            }
        }
        /// <summary>
        /// Each move shifts the zoom control's content offset by the opposite of the pointer's
        /// displacement from lastDragPoint. Example: lastDragPoint (100,100) and pointer (130,90)
        /// give v=(30,-10), so ContentOffsetX drops by 30 and ContentOffsetY rises by 10. Sources
        /// whose type name is ScrollChrome, Rectangle or RepeatButton are skipped, so dragging a
        /// scroll bar part does not also pan.
        /// </summary>
        void MasternScrollView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDragMode == MouseDragModes.Panning)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    if ((e.OriginalSource.GetType().Name != "ScrollChrome" && e.OriginalSource.GetType().Name != "Rectangle") && e.OriginalSource.GetType().Name != "RepeatButton")
                    {
                        System.Windows.Point Mousepos = e.GetPosition(BottomPannel);
                        System.Windows.Vector v = Mousepos - lastDragPoint;
                        zoomAndPanControl1.ContentOffsetX -= v.X;
                        zoomAndPanControl1.ContentOffsetY -= v.Y;
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the zoom control's ContentScale directly; the arrow-key and wheel
        /// handlers treat exactly 1 as unzoomed.
        /// </summary>
        public double CurrentZoom
        {
            get
            {
                return zoomAndPanControl1.ContentScale;
            }
            set
            {
                zoomAndPanControl1.ContentScale = value;
            }
        }
        /// <summary>
        /// Converts a percentage into a scale factor, so 150 becomes 1.5.
        /// </summary>
        public void ZoomPercent(double value)
        {
            zoomAndPanControl1.ZoomTo((double)value / 100);           
        }
        public void ZoomValue(double value)
        {
            zoomAndPanControl1.ZoomTo(value);
        }

        /// <summary>
        /// The public overloads zoom about the zoom control's current focus point, while the wheel
        /// handler uses the private ones with the pointer position. Each step changes the scale by
        /// an absolute 0.1 rather than by a ratio, so 1.0 goes to 0.9 and then 0.8.
        /// </summary>
        public void ZoomOut()
        {
            ZoomOut(new System.Windows.Point(zoomAndPanControl1.ContentZoomFocusX, zoomAndPanControl1.ContentZoomFocusY));
        }
        private void ZoomOut(System.Windows.Point contentZoomCenter)
        {
            zoomAndPanControl1.ZoomAboutPoint(zoomAndPanControl1.ContentScale - 0.1, contentZoomCenter);
        }
        /// <summary>
        /// Adds the same absolute 0.1 step as ZoomOut subtracts, so 1.0 goes to 1.1 and then 1.2.
        /// </summary>
        public void ZoomIn()
        {
            ZoomIn(new System.Windows.Point(zoomAndPanControl1.ContentZoomFocusX, zoomAndPanControl1.ContentZoomFocusY));
        }
        private void ZoomIn(System.Windows.Point contentZoomCenter)
        {
            zoomAndPanControl1.ZoomAboutPoint(zoomAndPanControl1.ContentScale + 0.1, contentZoomCenter);
        }
        /// <summary>
        /// TranslatePoint gives the zoom control's origin in BottomPannel coordinates. The absolute
        /// values of that offset, together with the panel's actual size, form the rectangle for the
        /// fit call. When the two origins coincide, nothing happens.
        /// </summary>
        public void ZoomScreenSize()
        {
            System.Windows.Point conZero = zoomAndPanControl1.TranslatePoint(new System.Windows.Point(0, 0), BottomPannel);
            if (conZero.X == 0 && conZero.Y == 0) return;
            zoomAndPanControl1.ZoomObjectScreenFull(new System.Windows.Rect(Math.Abs(conZero.X), Math.Abs(conZero.Y), BottomPannel.ActualWidth, BottomPannel.ActualHeight));
        }
        /// <summary>
        /// Same translation and early exit as ZoomScreenSize, then hands the rectangle to the
        /// width-only fit.
        /// </summary>
        public void ZoomScreenSizeWidth()
        {
            System.Windows.Point conZero = zoomAndPanControl1.TranslatePoint(new System.Windows.Point(0, 0), BottomPannel);
            if (conZero.X == 0 && conZero.Y == 0) return;
            zoomAndPanControl1.ZoomToFixWidth(new System.Windows.Rect(Math.Abs(conZero.X), Math.Abs(conZero.Y), BottomPannel.ActualWidth, BottomPannel.ActualHeight));
        }
        /// <summary>
        /// Same translation and early exit as ZoomScreenSize, then hands the rectangle to the
        /// height-only fit.
        /// </summary>
        public void ZoomScreenSizeHeight()
        {
            System.Windows.Point conZero = zoomAndPanControl1.TranslatePoint(new System.Windows.Point(0, 0), BottomPannel); 
            if (conZero.X == 0 && conZero.Y == 0) return;
            zoomAndPanControl1.ZoomToFixHeight(new System.Windows.Rect(Math.Abs(conZero.X), Math.Abs(conZero.Y), BottomPannel.ActualHeight, BottomPannel.ActualHeight));
        }
        /// <summary>
        /// Returns to scale 1, where the arrow-key and plain-wheel suppression applies again.
        /// </summary>
        public void ZoomOneHundrePercent()
        {
            zoomAndPanControl1.ZoomTo(1);
        }
        /// <summary>
        /// Jumps straight to scale 10 about the given point rather than stepping.
        /// </summary>
        public void ZoomTest(Point pt)
        {
            zoomAndPanControl1.ZoomAboutPoint(10, pt);
        }
        #endregion

        #region Image Save, Print Setup
        /// <summary>
        /// Shows a WinForms save dialog, then renders GridMain through Picture.ToImageSave. The
        /// format is chosen by the first of the png, jpg, bmp, gif and tiff checks for which FindEx
        /// on the file name returns true. A name that passes none of them writes no file.
        /// </summary>
        public void ImageSave()
        {
            System.Windows.Forms.SaveFileDialog SaveDialoG = new System.Windows.Forms.SaveFileDialog();
            SaveDialoG.Filter = "(*.PNG)|*.png|(*.JPG)|*.jpg|(*.BMP)|*.bmp|(*.TIFF)|*.tiff";

            if (SaveDialoG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (SaveDialoG.FileName.FindEx(".png")) ixsaFen.Picture.ToImageSave(GridMain, SaveDialoG.FileName, sydetro.Type.ImageSaveType.PNG);
                else if (SaveDialoG.FileName.FindEx(".jpg")) ixsaFen.Picture.ToImageSave(GridMain, SaveDialoG.FileName, sydetro.Type.ImageSaveType.JPG);
                else if (SaveDialoG.FileName.FindEx(".bmp")) ixsaFen.Picture.ToImageSave(GridMain, SaveDialoG.FileName, sydetro.Type.ImageSaveType.BMP);
                else if (SaveDialoG.FileName.FindEx(".gif")) ixsaFen.Picture.ToImageSave(GridMain, SaveDialoG.FileName, sydetro.Type.ImageSaveType.GIF);
                else if (SaveDialoG.FileName.FindEx(".tiff")) ixsaFen.Picture.ToImageSave(GridMain, SaveDialoG.FileName, sydetro.Type.ImageSaveType.TIFF);
                System.Windows.MessageBox.Show("Save complete!!", "information", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        /// <summary>
        /// Print setup and printing go through the Picture helpers, and both Print and
        /// PrintPreViewer render GridMain with the Type passed through unchanged.
        /// </summary>
        public void PrintSetting()
        {
            Picture.PrintSetup();
        }
        public void Print(PrintScreen Type)
        {
            Picture.Print(GridMain, Type);
        }
        public void PrintPreViewer(PrintScreen Type)
        {
            Picture.PrintPreViewer(GridMain, Type);
        }
        #endregion

        #region PreViemViewer
        /// <summary>
        /// Turning the preview on shows BrPreview and sizes Grmain from the zoom control's
        /// OrizinalWIdth and OrizinalHeight. It binds the thumb's position two-way to
        /// ContentOffsetX/Y and its size one-way to the viewport size, so dragging the thumb pans
        /// the main view and panning moves the thumb. Each true assignment creates new bindings
        /// that replace the old ones, and turning it off only hides the border.
        /// </summary>
        public bool isPreviewWindows
        {
            get { return m_isPreviewWindows; }
            set
            {
                m_isPreviewWindows = value;
                if (m_isPreviewWindows)
                {
                    this.BrPreview.Visibility = System.Windows.Visibility.Visible;
                    #region
                    Binding besqueWidth = new Binding("OrizinalWIdth");
                    besqueWidth.Source = zoomAndPanControl1;
                    Binding besqueHeight = new Binding("OrizinalHeight");
                    besqueHeight.Source = zoomAndPanControl1;


                    Grmain.SetBinding(Grid.WidthProperty, besqueWidth);
                    Grmain.SetBinding(Grid.HeightProperty, besqueHeight);



                    Binding zoomAreaOffsetXBinding = new Binding("ContentOffsetX");
                    zoomAreaOffsetXBinding.Mode = BindingMode.TwoWay;
                    zoomAreaOffsetXBinding.Source = zoomAndPanControl1;
                    Binding zoomAreaOffsetYBinding = new Binding("ContentOffsetY");
                    zoomAreaOffsetYBinding.Mode = BindingMode.TwoWay;
                    zoomAreaOffsetYBinding.Source = zoomAndPanControl1;

                    Binding contentViewportWidthBinding = new Binding("ContentViewportWidth");
                    contentViewportWidthBinding.Source = zoomAndPanControl1;

                    Binding contentViewportHeightBinding = new Binding("ContentViewportHeight");
                    contentViewportHeightBinding.Source = zoomAndPanControl1;

                    this.overviewZoomRectThumb.SetBinding(Canvas.LeftProperty, zoomAreaOffsetXBinding);
                    this.overviewZoomRectThumb.SetBinding(Canvas.TopProperty, zoomAreaOffsetYBinding);
                    this.overviewZoomRectThumb.SetBinding(Thumb.WidthProperty, contentViewportWidthBinding);
                    this.overviewZoomRectThumb.SetBinding(Thumb.HeightProperty, contentViewportHeightBinding);


                    // Takes the first snapshot here; later ones come from BottomPannel_LowPaint
                    // after each render.
                    IMGBack.Source = ixsaFen.Picture.FrameworkElementToimageSource(GridMain);
                    IMGBack.Stretch = System.Windows.Media.Stretch.Fill;
                    #endregion
                }
                else this.BrPreview.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        /// <summary>
        /// Starts as BottomRight, and the setter acts only on a change, so assigning BottomRight
        /// first leaves BrPreview's alignment as it already is.
        /// </summary>
        PreViewLocations _PreViewLocation = PreViewLocations.BottomRight;
        public PreViewLocations PreViewLocation
        {
            get { return _PreViewLocation; }
            set
            {
                if (_PreViewLocation != value)
                {
                    _PreViewLocation = value;
                    switch (_PreViewLocation)
                    {
                        case PreViewLocations.TopLeft:
                            this.BrPreview.HorizontalAlignment = HorizontalAlignment.Left;
                            this.BrPreview.VerticalAlignment = VerticalAlignment.Top;
                            break;
                        case PreViewLocations.TopRight:
                            this.BrPreview.HorizontalAlignment = HorizontalAlignment.Right;
                            this.BrPreview.VerticalAlignment = VerticalAlignment.Top;
                            break;
                        case PreViewLocations.BottomLeft:
                            this.BrPreview.HorizontalAlignment = HorizontalAlignment.Left;
                            this.BrPreview.VerticalAlignment = VerticalAlignment.Bottom;
                            break;
                        case PreViewLocations.BottomRight:
                            this.BrPreview.HorizontalAlignment = HorizontalAlignment.Right;
                            this.BrPreview.VerticalAlignment = VerticalAlignment.Bottom;
                            break;
                    }
                }
            }
        }
        // When the window is resized,
        // make sure that it doesn't look bigger or smaller.


        private void zoomAndPanControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Refits the overview's own zoom control after every size change of that control.
            zoomAndPanControl.ScaleToFit();
        }
        // When the user clicks somewhere in the zoom and pan control,
        // move the zoom rectangle to this location.
        private void zoomAndPanControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Use mouse position to set zoom rectangle offset.
            Point mouseXy = e.GetPosition(Grmain);
            double contentMouseX = mouseXy.X;
            double contentMouseY = mouseXy.Y;

            // Center zoom rectangle on mouse position.
            double contentX = contentMouseX - overviewZoomRectThumb.Width / 2;
            double contentY = contentMouseY - overviewZoomRectThumb.Height / 2;

            // Only the thumb's Canvas position is set here. Because Left and Top are bound two-way
            // to the content offsets while the preview is on, this also scrolls the main view.
            Canvas.SetLeft(overviewZoomRectThumb, contentX);
            Canvas.SetTop(overviewZoomRectThumb, contentY);
        }
        // Called when the user drags the zoom rectangle.
        private void overviewZoomRectThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // Clamps the new edge between 0 and the space left beside the viewport: with
            // Grmain.Width 400 and a viewport width of 100, a left of -20 becomes 0 and a left of
            // 350 becomes 300. The top is clamped the same way with the heights.
            double left = Math.Min(Math.Max(0, Canvas.GetLeft(overviewZoomRectThumb) + e.HorizontalChange), Grmain.Width - zoomAndPanControl1.ContentViewportWidth);
            double top = Math.Min(Math.Max(0, Canvas.GetTop(overviewZoomRectThumb) + e.VerticalChange), Grmain.Height - zoomAndPanControl1.ContentViewportHeight);
            Canvas.SetLeft(overviewZoomRectThumb, left);
            Canvas.SetTop(overviewZoomRectThumb, top);
        }
        #endregion
        #region 복사
        public void CopyClipBoard()
        {
            // Puts a bitmap rendered from GridMain on the clipboard, the same element used for
            // saving, printing and the preview.
            Clipboard.SetImage(Picture.FrameworkElementToBitmapImage(this.GridMain));
        }
        #endregion
    }
}
