/*
 * Draws the selection outlines for the shapes held by a ResizingAdorner, and on each render moves
 * that adorner's corner-radius or arc-angle handles. OnRender first places the handle centers for
 * the current edit mode. It then builds pens scaled by zoom and hands main.items to CoreDrawing,
 * which walks the items, recurses into groups and traces each outline in violet. When ImagePreview
 * is off and the adorner reports a size change, a dashed white copy is also drawn, mapped through
 * TransPoint from FirstRealRectData into RealRectData. Last, a dashed green rectangle marks
 * RealRectData.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using static sydetro.iasm;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace GarphicDrawingPannelLibrary
{
    class OutLineShape : Shape
    {
        /// <summary>
        /// The owning adorner. While rendering, it supplies the item list, edit mode, rectangles
        /// and handle objects, and through Frmmain the zoom, the options and the standard-item
        /// keys.
        /// </summary>
        private ResizingAdorner main;
        private RectangleGeometry OutlineRect = new RectangleGeometry();
        public OutLineShape(ResizingAdorner m_main)
        {
            main = m_main;
            // With hit testing off, this outline overlay receives no mouse input; hits go to the
            // elements beneath it.
            this.IsHitTestVisible = false;
        }

        protected override System.Windows.Media.Geometry DefiningGeometry
        {
            get
            {
                return this.OutlineRect;
            }
        }

        /// <summary>
        /// Maps a point from the FirstRealRectData frame into the RealRectData frame by scaling its
        /// offset from the first rectangle's top-left by the ratio of the two sizes. Example: first
        /// (0,0,100,50), real (10,20,200,100), point (50,25) gives X = 10 + 50*200/100 = 110 and Y
        /// = 20 + 25*100/50 = 70. When ImagePreview is on, the point comes back unchanged.
        /// FirstRealRectData needs a nonzero width and height for the result to be finite.
        /// </summary>
        private Point TransPoint(Point Currentpt)
        {
            Point returnvalue;
            returnvalue = new Point();
            if (main.Frmmain.CurrentOption.ImagePreview)
            {
                returnvalue = Currentpt;
            }
            else
            {
                returnvalue.X = main.RealRectData.X + (Currentpt.X - main.FirstRealRectData.X) * main.RealRectData.Width / main.FirstRealRectData.Width;
                returnvalue.Y = main.RealRectData.Y + (Currentpt.Y - main.FirstRealRectData.Y) * main.RealRectData.Height / main.FirstRealRectData.Height;
            }
            return returnvalue;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Brush HighResBrush;
            Pen SelecteditemOutline, SelecteditemOutlineStandard;
            Brush HighResBrush2;
            Pen PenStandard, PenSize;

            // The switch only moves handles and draws nothing; Normal and any unlisted mode leave
            // them untouched. Handle MinSize and PenThickness are divided by CurrentZoom, so at
            // zoom 2 a MinSize of 8 becomes 4 and the stroke becomes 0.5.
            switch (main.EditMode)
            {
                case ResizingAdorner.EditModes.Normal:

                    break;
                case ResizingAdorner.EditModes.RoundRect:
                    main.RoundRectRadius.MinSize = main.MinSize / main.Frmmain.CurrentZoom;
                    main.RoundRectRadius.PenThickness = 1 / main.Frmmain.CurrentZoom;
                    // Round-rect mode reads only items[0] and expects it to exist with a
                    // DrawRoundRectangle as its ObjectData.
                    DrawRoundRectangle data = main.items[0].ObjectData as DrawRoundRectangle;
                    double roundtemp = Math.Min(main.items[0].ShapeExRenderSize.Width / 2, main.items[0].ShapeExRenderSize.Height / 2);
                    // EdgeRound is a percentage of half the shorter side: an 80×40 render size
                    // with EdgeRound 50 gives min(40,20) = 20, then 20/100*50 = 10.
                    double round = Math.Abs(roundtemp) / 100 * (float)data.EdgeRound;
                    // The handle sits on the top edge, round units right of the left edge and
                    // shifted left by half of MinSize. With round 10 and MinSize 4, its center X
                    // is ShapeExRenderSize.X + 8.
                    main.RoundRectRadius.Center = new Point(main.items[0].ShapeExRenderSize.X + round - main.RoundRectRadius.MinSize / 2, main.items[0].ShapeExRenderSize.Y);
                    break;
                case ResizingAdorner.EditModes.Arc:
                    // Arc mode also inspects only items[0]. For Arc, Chord and Fan it puts the
                    // start and end handles on the ellipse bounded by ShapeExRenderSize; any other
                    // DrawType leaves them where they were.
                    ShapeEx data0 = main.items[0];
                    if (data0.DrawType == InsertTypes.Arc)
                    {
                        DrawArc data1 = data0.ObjectData as DrawArc;
                        // Each angle is passed as 360 minus the stored value, measured with
                        // AngleStart.inRight; a StartAngle of 30 reaches Ellipse_PointCircum as
                        // 330.
                        Point pt1 = MathEx.Ellipse_PointCircum(new Rect(data0.ShapeExRenderSize.X, data0.ShapeExRenderSize.Y,
                        data0.ShapeExRenderSize.Width,
                        data0.ShapeExRenderSize.Height), 360 - data1.StartAngle, sydetro.Type.AngleStart.inRight);
                        main.ArcRadiusStart.MinSize = main.MinSize / main.Frmmain.CurrentZoom;
                        main.ArcRadiusStart.PenThickness = 1 / main.Frmmain.CurrentZoom;
                        main.ArcRadiusStart.Center = new Point(pt1.X, pt1.Y);
                        Point pt2 = MathEx.Ellipse_PointCircum(new Rect(data0.ShapeExRenderSize.X, data0.ShapeExRenderSize.Y,
                            data0.ShapeExRenderSize.Width,
                            data0.ShapeExRenderSize.Height), 360 - data1.EndAngle, sydetro.Type.AngleStart.inRight);
                        main.ArcRadiusEnd.MinSize = main.MinSize / main.Frmmain.CurrentZoom;
                        main.ArcRadiusEnd.PenThickness = 1 / main.Frmmain.CurrentZoom;
                        main.ArcRadiusEnd.Center = new Point(pt2.X, pt2.Y);
                    }
                    else if (data0.DrawType == InsertTypes.Chord)
                    {
                        // Same placement as the Arc branch, with the angles read from DrawChord.
                        DrawChord data1 = data0.ObjectData as DrawChord;
                        Point pt1 = MathEx.Ellipse_PointCircum(new Rect(data0.ShapeExRenderSize.X, data0.ShapeExRenderSize.Y,
                        data0.ShapeExRenderSize.Width,
                        data0.ShapeExRenderSize.Height), 360 - data1.StartAngle, sydetro.Type.AngleStart.inRight);
                        main.ArcRadiusStart.MinSize = main.MinSize / main.Frmmain.CurrentZoom;
                        main.ArcRadiusStart.PenThickness = 1 / main.Frmmain.CurrentZoom;
                        main.ArcRadiusStart.Center = new Point(pt1.X, pt1.Y);
                        Point pt2 = MathEx.Ellipse_PointCircum(new Rect(data0.ShapeExRenderSize.X, data0.ShapeExRenderSize.Y,
                            data0.ShapeExRenderSize.Width,
                            data0.ShapeExRenderSize.Height), 360 - data1.EndAngle, sydetro.Type.AngleStart.inRight);
                        main.ArcRadiusEnd.MinSize = main.MinSize / main.Frmmain.CurrentZoom;
                        main.ArcRadiusEnd.PenThickness = 1 / main.Frmmain.CurrentZoom;
                        main.ArcRadiusEnd.Center = new Point(pt2.X, pt2.Y);
                    }
                    else if (data0.DrawType == InsertTypes.Fan)
                    {
                        // Same placement again, with the angles read from DrawFan.
                        DrawFan data1 = data0.ObjectData as DrawFan;
                        Point pt1 = MathEx.Ellipse_PointCircum(new Rect(data0.ShapeExRenderSize.X, data0.ShapeExRenderSize.Y,
                        data0.ShapeExRenderSize.Width,
                        data0.ShapeExRenderSize.Height), 360 - data1.StartAngle, sydetro.Type.AngleStart.inRight);
                        main.ArcRadiusStart.MinSize = main.MinSize / main.Frmmain.CurrentZoom;
                        main.ArcRadiusStart.PenThickness = 1 / main.Frmmain.CurrentZoom;
                        main.ArcRadiusStart.Center = new Point(pt1.X, pt1.Y);
                        Point pt2 = MathEx.Ellipse_PointCircum(new Rect(data0.ShapeExRenderSize.X, data0.ShapeExRenderSize.Y,
                            data0.ShapeExRenderSize.Width,
                            data0.ShapeExRenderSize.Height), 360 - data1.EndAngle, sydetro.Type.AngleStart.inRight);
                        main.ArcRadiusEnd.MinSize = main.MinSize / main.Frmmain.CurrentZoom;
                        main.ArcRadiusEnd.PenThickness = 1 / main.Frmmain.CurrentZoom;
                        main.ArcRadiusEnd.Center = new Point(pt2.X, pt2.Y);
                    }
                    break;
                default:

                    break;
            }

            // Brushes and pens are built on every render, and each pen width is divided by
            // CurrentZoom: at zoom 2 the 1.2 outline becomes 0.6 and the 3.6 standard-item outline
            // becomes 1.8. Freezing makes each one read-only.
            HighResBrush = Brushes.BlueViolet;
            if (HighResBrush.CanFreeze)
                HighResBrush.Freeze();
            SelecteditemOutline = new Pen(HighResBrush, 1.2f / main.Frmmain.CurrentZoom);
            if (SelecteditemOutline.CanFreeze)
                SelecteditemOutline.Freeze();
            SelecteditemOutlineStandard = new Pen(HighResBrush, 3.6f / main.Frmmain.CurrentZoom);
            if (SelecteditemOutlineStandard.CanFreeze)
                SelecteditemOutlineStandard.Freeze();
            HighResBrush2 = Brushes.White;
            if (HighResBrush2.CanFreeze)
                HighResBrush2.Freeze();
            // This white dashed pen is the one CoreDrawing uses for the mapped size-change copy of
            // each outline.
            PenStandard = new Pen(HighResBrush2, 1.2f / main.Frmmain.CurrentZoom);
            PenStandard.DashStyle = DashStyles.Dash;
            if (PenStandard.CanFreeze)
                PenStandard.Freeze();
            // The last argument is the negation of ImagePreview. CoreDrawing therefore draws the
            // size-change copies only when ImagePreview is off, the same condition under which
            // TransPoint actually scales points.
            CoreDrawing(drawingContext, SelecteditemOutline, SelecteditemOutlineStandard, PenStandard, main.items, !main.Frmmain.CurrentOption.ImagePreview);

            // The green dashed rectangle with square caps marks RealRectData. It is drawn after
            // the item outlines, so it lies on top of them.
            PenSize = new Pen(Brushes.LawnGreen, 2d / main.Frmmain.CurrentZoom);
            PenSize.DashStyle = DashStyles.Dash;
            PenSize.StartLineCap = PenLineCap.Square;
            PenSize.EndLineCap = PenLineCap.Square;
            if (PenSize.CanFreeze)
                PenSize.Freeze();
            drawingContext.DrawRectangle(null, PenSize, main.RealRectData);

            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Walks items in order and outlines each with SelecteditemOutline unless it is the
        /// standard item, recursing into groups. The PenSizeChange copy is drawn only when
        /// isImagePreview and main.isSizeChange are both true. Every item branch except the round
        /// rect reads Points[0] and Points[1], so items are expected to carry at least two points;
        /// polyline and polygon use all of their points.
        /// </summary>
        private void CoreDrawing(DrawingContext dc,Pen SelecteditemOutline,Pen SelecteditemOutlineStandard, Pen PenSizeChange, List<ShapeEx> items,bool isImagePreview)
        {
            Pen Selecteditem;
            foreach (ShapeEx shape in items)
            {
                if (shape.ItemType == GroupTypes.Item)
                {
                    // An item gets the thick pen only when the standard is chosen by item rather
                    // than by group and its Key equals KeyOfStandard. Both operands of & are
                    // always evaluated.
                    if (!main.Frmmain.IsGroupStandard & main.Frmmain.KeyOfStandard == shape.Key)
                    {
                        Selecteditem = SelecteditemOutlineStandard;
                    }
                    else
                    {
                        Selecteditem = SelecteditemOutline;
                    }
                    if (shape.DrawLargeType == InsertLargeTypes.Shape)
                    {
                        // The object kind, looked up from ObjectData, decides how the outline is
                        // traced.
                        ObjectList data0 = LibrarySolution.ObjectFunc.GetObjectObjectList(shape.ObjectData);
                        if (data0 == ObjectList.ObjectLine)
                        {
                            // A line is drawn straight between its two stored points, and its copy
                            // between their TransPoint images.
                            Point beginPoint = new Point(shape.Points[0].X, shape.Points[0].Y);
                            Point endPoint = new Point(shape.Points[1].X, shape.Points[1].Y);
                            dc.DrawLine(Selecteditem, beginPoint, endPoint);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    dc.DrawLine(PenSizeChange, TransPoint(beginPoint), TransPoint(endPoint));
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectPolyLine)
                        {
                            // pts keeps the original vertices and pts2 their mapped images. Both
                            // lists are built in one pass, even when the copy is not drawn.
                            List<Point> pts = new List<Point>();
                            List<Point> pts2 = new List<Point>();
                            for (int i = 0; i < shape.Points.Count; i++)
                            {
                                pts.Add(shape.Points[i]);
                                pts2.Add(TransPoint(shape.Points[i]));
                            }
                            dc.DrawGeometry(null, Selecteditem, sydetro.ixsaFen.Geometry.DrawPolyLine(pts));
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    dc.DrawGeometry(null, PenSizeChange, sydetro.ixsaFen.Geometry.DrawPolyLine(pts2));
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectPolygon)
                        {
                            // Same as the polyline branch, but both geometries are built with
                            // DrawPolygon.
                            List<Point> pts = new List<Point>();
                            List<Point> pts2 = new List<Point>();
                            for (int i = 0; i < shape.Points.Count; i++)
                            {
                                pts.Add(shape.Points[i]);
                                pts2.Add(TransPoint(shape.Points[i]));
                            }
                            dc.DrawGeometry(null, Selecteditem, sydetro.ixsaFen.Geometry.DrawPolygon(pts));
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    dc.DrawGeometry(null, PenSizeChange, sydetro.ixsaFen.Geometry.DrawPolygon(pts2));
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectRoundRect)
                        {
                            // Uses the shape's render bounds rather than its points, with the same
                            // corner rule as the handle in OnRender: radius = half the shorter
                            // side × EdgeRound/100.
                            DrawRoundRectangle data = shape.ObjectData as DrawRoundRectangle;
                            RectangleGeometry temp = new RectangleGeometry();
                            temp.Rect = new Rect(shape.ShapeExRenderSize.TopLeft, shape.ShapeExRenderSize.BottomRight);
                            double r = Math.Min(shape.ShapeExRenderSize.Width / 2, shape.ShapeExRenderSize.Height / 2);
                            double round = Math.Abs(r) / 100 * (float)data.EdgeRound;
                            temp.RadiusX = temp.RadiusY = round;
                            dc.DrawGeometry(null, Selecteditem, temp);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    RectangleGeometry temp2 = new RectangleGeometry();
                                    temp2.Rect = new Rect(TransPoint(shape.ShapeExRenderSize.TopLeft), TransPoint(shape.ShapeExRenderSize.BottomRight));
                                    // The mapped copy reuses the unscaled corner radius; only its
                                    // rectangle follows TransPoint.
                                    temp2.RadiusX = temp2.RadiusY = round;
                                    dc.DrawGeometry(null, PenSizeChange, temp2);
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectEllipse)
                        {
                            EllipseGeometry rg = new EllipseGeometry();
                            // Rect accepts its two corners in either order. Points (10,10) and
                            // (50,30) give center (30,20) with radii 20 and 10.
                            Rect rr = new Rect(new Point(shape.Points[0].X, shape.Points[0].Y), new Point(shape.Points[1].X, shape.Points[1].Y));
                            rg.Center = new Point(rr.X + rr.Width / 2, rr.Y + rr.Height / 2);
                            rg.RadiusX = rr.Width / 2;
                            rg.RadiusY = rr.Height / 2;
                            dc.DrawGeometry(null, Selecteditem, rg);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    EllipseGeometry rg2 = new EllipseGeometry();
                                    Point pt1 = TransPoint(new Point(shape.Points[0].X, shape.Points[0].Y));
                                    Point pt2 = TransPoint(new Point(shape.Points[1].X, shape.Points[1].Y));
                                    Rect rr2 = new Rect(pt1,pt2);
                                    rg2.Center = new Point(rr2.X + rr2.Width / 2, rr2.Y + rr2.Height / 2);
                                    rg2.RadiusX = rr2.Width / 2;
                                    rg2.RadiusY = rr2.Height / 2;
                                    dc.DrawGeometry(null, PenSizeChange, rg2);
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectFan)
                        {
                            DrawFan data1 = shape.ObjectData as DrawFan;
                            Point pt1 = new Point(shape.Points[0].X, shape.Points[0].Y);
                            Point pt2 = new Point(shape.Points[1].X, shape.Points[1].Y);
                            // The fan is built from the bounding box of the two points and the
                            // stored angles, traced clockwise. The copy repeats this with both
                            // corners mapped.
                            Rect rr = new Rect(pt1, pt2);
                            GeometryGroup gp = sydetro.ixsaFen.Geometry.DrawFanShape(rr, data1.StartAngle, data1.EndAngle, sydetro.Type.EllipseDirection.ClockWise,0);
                            dc.DrawGeometry(null, Selecteditem, gp);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    pt1 = TransPoint(new Point(shape.Points[0].X, shape.Points[0].Y));
                                    pt2 = TransPoint(new Point(shape.Points[1].X, shape.Points[1].Y));
                                    rr = new Rect(pt1, pt2);
                                    gp = sydetro.ixsaFen.Geometry.DrawFanShape(rr, data1.StartAngle, data1.EndAngle, sydetro.Type.EllipseDirection.ClockWise, 0);
                                    dc.DrawGeometry(null, PenSizeChange, gp);
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectArc)
                        {
                            DrawArc data1 = shape.ObjectData as DrawArc;
                            Point pt1 = new Point(shape.Points[0].X, shape.Points[0].Y);
                            Point pt2 = new Point(shape.Points[1].X, shape.Points[1].Y);
                            Rect rr = new Rect(pt1, pt2);
                            // Same construction as the fan, using the arc helper, which takes no
                            // final numeric argument.
                            GeometryGroup gp = sydetro.ixsaFen.Geometry.DrawArcShape(rr, data1.StartAngle, data1.EndAngle, sydetro.Type.EllipseDirection.ClockWise);
                            dc.DrawGeometry(null, Selecteditem, gp);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    pt1 = TransPoint(new Point(shape.Points[0].X, shape.Points[0].Y));
                                    pt2 = TransPoint(new Point(shape.Points[1].X, shape.Points[1].Y));
                                    rr = new Rect(pt1, pt2);
                                    gp = sydetro.ixsaFen.Geometry.DrawArcShape(rr, data1.StartAngle, data1.EndAngle, sydetro.Type.EllipseDirection.ClockWise);
                                    dc.DrawGeometry(null, PenSizeChange, gp);
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectChord)
                        {
                            DrawChord data1 = shape.ObjectData as DrawChord;
                            Point pt1 = new Point(shape.Points[0].X, shape.Points[0].Y);
                            Point pt2 = new Point(shape.Points[1].X, shape.Points[1].Y);
                            Rect rr = new Rect(pt1, pt2);
                            // Same construction again, using the chord helper and the angles from
                            // DrawChord.
                            GeometryGroup gp = sydetro.ixsaFen.Geometry.DrawChordShape(rr, data1.StartAngle, data1.EndAngle, sydetro.Type.EllipseDirection.ClockWise);
                            dc.DrawGeometry(null, Selecteditem, gp);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    pt1 = TransPoint(new Point(shape.Points[0].X, shape.Points[0].Y));
                                    pt2 = TransPoint(new Point(shape.Points[1].X, shape.Points[1].Y));
                                    rr = new Rect(pt1, pt2);
                                    gp = sydetro.ixsaFen.Geometry.DrawChordShape(rr, data1.StartAngle, data1.EndAngle, sydetro.Type.EllipseDirection.ClockWise);
                                    dc.DrawGeometry(null, PenSizeChange, gp);
                                }
                            }
                        }
                        else if (data0 == ObjectList.ObjectBox)
                        {
                            // A box is outlined as the plain rectangle spanned by its two points.
                            Point beginPoint = new Point(shape.Points[0].X, shape.Points[0].Y);
                            Point endPoint = new Point(shape.Points[1].X, shape.Points[1].Y);
                            Rect rr = new Rect(beginPoint, endPoint);
                            dc.DrawRectangle(null, Selecteditem, rr);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    beginPoint = TransPoint(new Point(shape.Points[0].X, shape.Points[0].Y));
                                    endPoint = TransPoint(new Point(shape.Points[1].X, shape.Points[1].Y));
                                    rr = new Rect(beginPoint, endPoint);
                                    dc.DrawRectangle(null, PenSizeChange, rr);
                                }
                            }
                        }
                        else
                        {
                            // Any object kind not listed above falls back to the same bounding
                            // rectangle as a box.
                            Point beginPoint = new Point(shape.Points[0].X, shape.Points[0].Y);
                            Point endPoint = new Point(shape.Points[1].X, shape.Points[1].Y);
                            Rect rr = new Rect(beginPoint, endPoint);
                            dc.DrawRectangle(null, Selecteditem, rr);
                            if (isImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    beginPoint = TransPoint(new Point(shape.Points[0].X, shape.Points[0].Y));
                                    endPoint = TransPoint(new Point(shape.Points[1].X, shape.Points[1].Y));
                                    rr = new Rect(beginPoint, endPoint);
                                    dc.DrawRectangle(null, PenSizeChange, rr);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Items whose large type is not Shape are also outlined by the rectangle
                        // of their first two points.
                        Point beginPoint = new Point(shape.Points[0].X, shape.Points[0].Y);
                        Point endPoint = new Point(shape.Points[1].X, shape.Points[1].Y);
                        Rect rr = new Rect(beginPoint, endPoint);
                        dc.DrawRectangle(null, Selecteditem, rr);
                        if (isImagePreview)
                        {
                            if (main.isSizeChange)
                            {
                                beginPoint = TransPoint(new Point(shape.Points[0].X, shape.Points[0].Y));
                                endPoint = TransPoint(new Point(shape.Points[1].X, shape.Points[1].Y));
                                rr = new Rect(beginPoint, endPoint);
                                dc.DrawRectangle(null, PenSizeChange, rr);
                            }
                        }
                    }
                }
                else
                {
                    // Children that are not ShapeEx are skipped, so only ShapeEx descendants are
                    // outlined.
                    List<ShapeEx> clist = new List<ShapeEx>();
                    for (int j = 0; j < shape.Children.Count; j++)
                    {
                        ShapeEx item =  shape.Children[j] as ShapeEx;
                        if (item == null)
                            continue;
                        clist.Add(item);
                    }
                    //画边框调用
                    if (main.Frmmain.IsGroupStandard & main.Frmmain.KeyOfStandard == shape.GroupKey)
                    {
                        // When the standard is chosen by group and this group's GroupKey matches,
                        // the thick pen fills both pen slots, so every descendant is drawn thick.
                        // Item-level highlighting cannot apply inside, because IsGroupStandard is
                        // true.
                        CoreDrawing(dc, SelecteditemOutlineStandard, SelecteditemOutlineStandard, PenSizeChange, clist, isImagePreview);
                    }
                    else
                    {
                        // Otherwise the pens received are passed on unchanged, so a group nested
                        // inside a highlighted group still inherits the thick pen.
                        CoreDrawing(dc, SelecteditemOutline, SelecteditemOutlineStandard, PenSizeChange, clist, isImagePreview);
                    }
                }
            }
        }
    }
}
