

/*
 * Draws a semi-transparent, click-through ghost of the selected shapes while they are dragged,
 * plus optional dock guide lines, and applies the drag offset when the move ends. The caller sets
 * FirstLocation, moves the ghost with SetPos (which triggers OnRender), may set dock lines, and
 * calls FinishMove to pass the offset to main.itemMoveDot. In outline mode each render redraws
 * dotted outlines of main.SelectedItem at positions mapped by TransMovePoint. In image-preview
 * mode the shapes' own rendering is recorded once into a cached DrawingGroup, and later renders
 * only shift it with a translate transform.
 */
using GraphicDrawingPannelLibrary;

using System;

using System.Collections.Generic;


using System.Linq;

using System.Windows;

using System.Windows.Documents;

using System.Windows.Media;



namespace GarphicDrawingPannelLibrary

{
    /// <summary>
    /// Holds per-drag state: the image-preview cache is only built while it is null and is never
    /// reset in this class.
    /// </summary>
    public class MovingAdorner : Adorner

    {

        /// <summary>
        /// Current drag position of the ghost's reference corner, in the same coordinates as
        /// FirstLocation; set through SetPos.
        /// </summary>
        public Point Location = new Point();



        public Point FirstClickPos = new Point();

        /// <summary>
        /// Position of the selection when the drag began; only its X and Y are read, as the origin
        /// that Location is compared with to get the move offset.
        /// </summary>
        public Rect FirstLocation = new Rect();



        /// <summary>
        /// Rectangle whose origin is subtracted from shape points in TransMovePoint, so shapes are
        /// placed relative to it and then shifted to Location; its size is not read here.
        /// </summary>
        private Rect RealSize;

        private MainDraw main;



        /// <summary>
        /// Offset applied to the cached preview drawing; it stays at (0,0) until the second
        /// image-preview render, and FinishMove reads it as the offset to commit.
        /// </summary>
        private TranslateTransform DrawPreviewLocation;

        /// <summary>
        /// Recorded rendering of the selection, built on the first image-preview render and reused
        /// afterwards, so later changes to the selection do not show in it.
        /// </summary>
        DrawingGroup DrawPreviewIMG = null;



        private Point DockLineXStart;

        private Point DockLineXEnd;



        private Point DockLineYStart;

        private Point DockLineYEnd;



        /// <summary>
        /// Whether OnRender draws each dock line; set together with the endpoints by SetDockLineX
        /// and SetDockLineY.
        /// </summary>
        private bool DockLineXisDrawing = false;

        private bool DockLineYisDrawing = false;



        public MovingAdorner(UIElement adornedElement, MainDraw m_main, Rect m_RealSize) : base(adornedElement)

        {

            main = m_main;

            RealSize = m_RealSize;

            this.Opacity = 0.8;

            // Excluded from hit testing, so the adorner does not intercept mouse input during the
            // drag.
            this.IsHitTestVisible = false;

        }



        /// <summary>
        /// Maps a shape point to the ghost position by adding its offset from RealSize's origin to
        /// Location. Example: RealSize at (100,50), Location (120,70) and point (110,60) give
        /// (130,80).
        /// </summary>
        private Point TransMovePoint(Point Curpt)

        {

            return new Point(Location.X + (Curpt.X - RealSize.X), Location.Y + (Curpt.Y - RealSize.Y));

        }



        /// <summary>
        /// Runs after SetPos invalidates the visual; draws either outlines or the cached preview,
        /// then the dock lines on top.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)

        {

            // Same offset as MoveMargin; only the image-preview branch uses it.
            double DistX = Location.X - FirstLocation.X;

            double DistY = Location.Y - FirstLocation.Y;



            Pen p;



            if (!main.CurrentOption.ImagePreview)

            {

                Brush penBrush = Brushes.White;

                if (penBrush.CanFreeze) penBrush.Freeze();

                // Width is 1.5 divided by CurrentZoom, e.g. 0.75 at zoom 2 and 3 at zoom 0.5.
                Pen pen = new Pen(penBrush, 1.5 / main.CurrentZoom);

                pen.DashStyle = DashStyles.Dot;

                if (pen.CanFreeze) pen.Freeze();



                CoreDrawing(pen, drawingContext, main.SelectedItem);

            }

            else

            {

                // Marks the render that builds the cache; that render draws it with no offset and
                // leaves DrawPreviewLocation at (0,0).
                bool PreviewDrawingImage = false;

                if (DrawPreviewIMG == null)

                {

                    PreviewDrawingImage = true;



                    DrawPreviewLocation = new TranslateTransform(0, 0);



                    DrawPreviewIMG = new DrawingGroup();

                    using (DrawingContext dc = DrawPreviewIMG.Open())

                    {

                        CoreDrawingPreview(dc, main.SelectedItem);

                    }

                }



                // On later renders the cached drawing is shifted by the current drag offset; the
                // same transform object is reused and only its X and Y change.
                if (!PreviewDrawingImage)

                {

                    DrawPreviewLocation.X = DistX;

                    DrawPreviewLocation.Y = DistY;

                    drawingContext.PushTransform(DrawPreviewLocation);

                }



                drawingContext.DrawDrawing(DrawPreviewIMG);

                // Pops only when a transform was pushed, keeping push and pop balanced.
                if (!PreviewDrawingImage) drawingContext.Pop();

            }



            // Dock lines use a fixed 1-unit dash-dot-dot pen that is not scaled by zoom.
            p = new Pen(Brushes.White, 1);

            p.DashStyle = DashStyles.DashDotDot;

            if (p.CanFreeze) p.Freeze();



            // SetDockLineX and SetDockLineY do not invalidate the visual, so new dock lines appear
            // on the next render, such as the one SetPos triggers.
            if (DockLineXisDrawing)

            {

                drawingContext.DrawLine(p, DockLineXStart, DockLineXEnd);

            }



            if (DockLineYisDrawing)

            {

                drawingContext.DrawLine(p, DockLineYStart, DockLineYEnd);

            }



            base.OnRender(drawingContext);

        }

        /// <summary>
        /// Records each leaf shape through its own OnRenderDrawing at its current
        /// ShapeExRenderSize, passing true, and recurses into groups. Positions are not mapped
        /// here, because the translate transform in OnRender moves the result.
        /// </summary>
        private void CoreDrawingPreview(DrawingContext gr, List<ShapeEx> items)

        {

            foreach (ShapeEx item in items)

            {

                if (item.ItemType == GroupTypes.Item)

                {

                    item.OnRenderDrawing(gr, new Rect(item.ShapeExRenderSize.X, item.ShapeExRenderSize.Y, item.ShapeExRenderSize.Width, item.ShapeExRenderSize.Height), true);

                }

                else

                {

                    // Children that are not ShapeEx are skipped; the rest go through the same
                    // recursion, to any group depth.
                    List<ShapeEx> lstchild = new List<ShapeEx>();



                    for (int i = 0; i < item.Children.Count; i++)

                    {

                        ShapeEx childitem = item.Children[i] as ShapeEx;

                        if (childitem == null)

                            continue;



                        lstchild.Add(childitem);

                    }



                    CoreDrawingPreview(gr, lstchild);

                }

            }

        }



        /// <summary>
        /// Draws a stroke-only outline for each leaf shape by DrawType, with positions passed
        /// through TransMovePoint, and recurses into groups the same way as CoreDrawingPreview.
        /// Sizes and radii are not transformed, so the outline moves but does not scale.
        /// </summary>
        private void CoreDrawing(Pen OutPen, DrawingContext dc, List<ShapeEx> items)

        {

            foreach (ShapeEx item in items)

            {

                if (item.ItemType == GroupTypes.Item)

                {

                    if (item.DrawType == InsertTypes.Line)

                    {

                        // Reads Points[0] and Points[1] directly, so a line needs at least two
                        // points.
                        dc.DrawLine(

                            OutPen,

                            TransMovePoint(new Point(item.Points[0].X, item.Points[0].Y)),

                            TransMovePoint(new Point(item.Points[1].X, item.Points[1].Y)));

                    }

                    else if (item.DrawType == InsertTypes.MultiLine)

                    {

                        // Open polyline through every point, starting at the first; Points[0] is
                        // indexed directly, so at least one point is required.
                        PolyLineSegment polyLineSegment = new PolyLineSegment();

                        polyLineSegment.IsSmoothJoin = true;

                        polyLineSegment.IsStroked = true;



                        PathFigure pFigure = new PathFigure();

                        pFigure.Segments.Add(polyLineSegment);



                        PathGeometry pGeometry = new PathGeometry();

                        pGeometry.Figures.Add(pFigure);



                        List<Point> Points = new List<Point>();

                        for (int i = 0; i < item.Points.Count; i++)

                            Points.Add(TransMovePoint(item.Points[i]));



                        pFigure.StartPoint = Points[0];

                        for (int x = 1; x < Points.Count; x++)

                            polyLineSegment.Points.Add(Points[x]);



                        dc.DrawGeometry(

                            null,

                            OutPen,

                            pGeometry);

                    }

                    else if (item.DrawType == InsertTypes.Polygon)

                    {

                        PolyLineSegment polyLineSegment = new PolyLineSegment();

                        polyLineSegment.IsSmoothJoin = true;

                        polyLineSegment.IsStroked = true;



                        PathFigure pFigure = new PathFigure();

                        pFigure.Segments.Add(polyLineSegment);

                        // Closed so the last point joins the first; IsFilled has no visible effect
                        // here because DrawGeometry gets a null brush.
                        pFigure.IsFilled = true;

                        pFigure.IsClosed = true;



                        PathGeometry pGeometry = new PathGeometry();

                        pGeometry.Figures.Add(pFigure);



                        List<Point> Points = new List<Point>();

                        for (int i = 0; i < item.Points.Count; i++)

                            Points.Add(TransMovePoint(item.Points[i]));



                        pFigure.StartPoint = Points[0];

                        for (int x = 1; x < Points.Count; x++)

                            polyLineSegment.Points.Add(Points[x]);



                        dc.DrawGeometry(

                           null,

                           OutPen,

                           pGeometry);

                    }

                    else if (item.DrawType == InsertTypes.RoundRect)

                    {

                        LibrarySolution.DrawRoundRectangle Data = item.ObjectData as LibrarySolution.DrawRoundRectangle;

                        RectangleGeometry rect = new RectangleGeometry();

                        rect.Rect = new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size);

                        // Corner radius is EdgeRound percent of half the shorter side: a 200x80
                        // rectangle with EdgeRound 50 gives min(100,40)=40, then 40/100*50=20.
                        double MinBaseWidth = Math.Min(item.ShapeExRenderSize.Width / 2, item.ShapeExRenderSize.Height / 2);

                        double MinWidth = Math.Abs(MinBaseWidth) / 100 * Data.EdgeRound;

                        rect.RadiusX = rect.RadiusY = MinWidth;

                        dc.DrawGeometry(

                           null,

                           OutPen,

                           rect);

                    }

                    else if (item.DrawType == InsertTypes.Circle)

                    {

                        EllipseGeometry ellipseGeometry = new EllipseGeometry();

                        // Only the center is mapped; the radii are half the width and height of
                        // ShapeExRenderSize.
                        ellipseGeometry.Center = TransMovePoint(new Point(item.ShapeExRenderSize.X + (item.ShapeExRenderSize.Width / 2), item.ShapeExRenderSize.Y + item.ShapeExRenderSize.Height / 2));

                        ellipseGeometry.RadiusX = item.ShapeExRenderSize.Width / 2;

                        ellipseGeometry.RadiusY = item.ShapeExRenderSize.Height / 2;

                        dc.DrawGeometry(

                            null,

                            OutPen,

                            ellipseGeometry);

                    }

                    else if (item.DrawType == InsertTypes.Fan)

                    {

                        LibrarySolution.DrawFan Data = item.ObjectData as LibrarySolution.DrawFan;

                        // Fan, arc and chord geometry come from external helpers given the mapped
                        // bounds, the shape's start and end angles and a fixed direction value;
                        // the fan call also takes a trailing 0.
                        GeometryGroup geometryGroup = sydetro.ixsaFen.Geometry.DrawFanShape(

                            new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size),

                            Data.StartAngle,

                            Data.EndAngle,

                            sydetro.Type.EllipseDirection.시계방향,

                            0);



                        dc.DrawGeometry(

                            null,

                            OutPen,

                            geometryGroup);

                    }

                    else if (item.DrawType == InsertTypes.Arc)

                    {

                        LibrarySolution.DrawArc Data = item.ObjectData as LibrarySolution.DrawArc;

                        GeometryGroup geometryGroup = sydetro.ixsaFen.Geometry.DrawArcShape(

                            new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size),

                            Data.StartAngle,

                            Data.EndAngle,

                            sydetro.Type.EllipseDirection.시계방향);



                        dc.DrawGeometry(

                           null,

                           OutPen,

                           geometryGroup);

                    }

                    else if (item.DrawType == InsertTypes.Chord)

                    {

                        LibrarySolution.DrawChord Data = item.ObjectData as LibrarySolution.DrawChord;

                        GeometryGroup geometryGroup = sydetro.ixsaFen.Geometry.DrawChordShape(

                            new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size),

                            Data.StartAngle,

                            Data.EndAngle,

                            sydetro.Type.EllipseDirection.시계방향);



                        dc.DrawGeometry(

                            null,

                            OutPen,

                            geometryGroup);

                    }

                    else

                    {

                        // Any other DrawType is outlined as its mapped bounding rectangle.
                        dc.DrawRectangle(

                            null,

                            OutPen,

                            new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size));

                    }

                }

                else

                {

                    List<ShapeEx> lstchild = new List<ShapeEx>();



                    for (int i = 0; i < item.Children.Count; i++)

                    {

                        ShapeEx childitem = item.Children[i] as ShapeEx;

                        if (childitem == null)

                            continue;



                        lstchild.Add(childitem);

                    }



                    CoreDrawing(OutPen, dc, lstchild);

                }

            }

        }



        /// <summary>
        /// Moves the ghost and invalidates the visual so OnRender runs again with the new Location.
        /// </summary>
        public void SetPos(Point m_Location)

        {

            Location = m_Location;

            this.InvalidateVisual();

        }



        /// <summary>
        /// Stores one dock guide line; passing false hides it from the next render without clearing
        /// the endpoints.
        /// </summary>
        public void SetDockLineX(Point m_DockLineXStart, Point m_DockLineXEnd, bool m_DockLineXisDrawing)

        {

            DockLineXStart = m_DockLineXStart;

            DockLineXEnd = m_DockLineXEnd;

            DockLineXisDrawing = m_DockLineXisDrawing;

        }



        public void SetDockLineY(Point m_DockLineYStart, Point m_DockLineYEnd, bool m_DockLineYisDrawing)

        {

            DockLineYStart = m_DockLineYStart;

            DockLineYEnd = m_DockLineYEnd;

            DockLineYisDrawing = m_DockLineYisDrawing;

        }



        /// <summary>
        /// Commits the drag by passing the offset to main.itemMoveDot with Plus; a zero offset
        /// makes no call. Outline mode uses MoveMargin, computed from the latest Location.
        /// Image-preview mode uses the offset applied at the last render, which stays (0,0) if only
        /// the first render has happened.
        /// </summary>
        public void FinishMove()

        {

            if (!main.CurrentOption.ImagePreview)

            {

                Point Margin = MoveMargin;

                if (Margin.X == 0 && Margin.Y == 0) return;



                main.itemMoveDot(Margin, PointCalcultypes.Plus);

            }

            else

            {

                // Null when no image-preview render has run, in which case nothing is moved.
                if (DrawPreviewLocation != null)

                {

                    if (DrawPreviewLocation.X == 0 && DrawPreviewLocation.Y == 0) return;



                    main.itemMoveDot(new Point(DrawPreviewLocation.X, DrawPreviewLocation.Y), PointCalcultypes.Plus);

                }

            }

        }



        /// <summary>
        /// Offset from the drag start to the current position, Location minus FirstLocation:
        /// starting at (10,20) and now at (35,15) gives (25,-5).
        /// </summary>
        public Point MoveMargin

        {

            get

            {

                return new Point(-(FirstLocation.X - Location.X), -(FirstLocation.Y - Location.Y));

            }



        }

    }

}
