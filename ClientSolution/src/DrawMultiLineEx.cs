/*
 * Draws a polyline shape with arrow, solid arrow, arc or other end markers, plus a background and
 * text, onto a WPF DrawingContext, and hit-tests it for the mouse. Load stores the DrawMultiLine
 * data and project data. RefreshItem then copies the key, group, angle, shadow and blink settings
 * onto the shape and asks for a redraw. OnRender and OnRenderDrawing read the first background,
 * character, outline and line settings and the two point-shape entries, build a path from the
 * inherited Points list, and draw both ends through DrawingPoint. OnRenderDrawingPreview does the
 * same for a preview canvas after scaling the stored points to the given size, while
 * isMouseOverCheck tests against the geometry fields kept between renders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows;
using sydetro;
using LibrarySolution;
using sydetro.Type;
using GraphicDrawingPannelLibrary;


namespace ClientSolution
{
    /// <summary>
    /// Shape wrapper for one DrawMultiLine object. The geometry fields below persist between
    /// renders, and they are what isMouseOverCheck tests against.
    /// </summary>
    public class DrawMultiLineEx : ShapeEx
    {
        /// <summary>
        /// Loaded data. It stays null until Load or OnRenderDrawingPreview sets it, and RefreshItem
        /// skips its own refresh while it is null.
        /// </summary>
        public DrawMultiLine DrawData;
        /// <summary>
        /// Project data passed on to background filling and text drawing.
        /// </summary>
        ProjectData PData;

        /// <summary>
        /// Path from the last render with isOnlyDrawing false. It starts empty, so stroke hit tests
        /// against it fail until such a render has run.
        /// </summary>
        PathGeometry MultilineGeometry = new PathGeometry();
        /// <summary>
        /// Geometry groups whose fill areas isMouseOverCheck tests for the start and end markers.
        /// </summary>
        System.Windows.Media.GeometryGroup MultilineStartPointgeoGr = new System.Windows.Media.GeometryGroup();
        System.Windows.Media.GeometryGroup MultilineEndPointgeoGr = new System.Windows.Media.GeometryGroup();

        /// <summary>
        /// 输出线
        /// </summary>
        public DrawMultiLineEx():base()
        {
            // Nonzero makes overlapping subfigures count as inside, instead of cancelling out as
            // they would under even-odd.
            MultilineGeometry.FillRule = FillRule.Nonzero;
            MultilineStartPointgeoGr.FillRule = FillRule.Nonzero;
            MultilineEndPointgeoGr.FillRule = FillRule.Nonzero;
        }

        /// <summary>
        /// Must run before rendering, because OnRenderDrawing reads DrawData without a null check.
        /// ObjectData and DrawData end up pointing at the same object, and the address list is
        /// built from PData and that object before the refresh.
        /// </summary>
        public void Load(DrawMultiLine _DrawData,ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        /// <summary>
        /// 刷新整体图形
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)//这里为null表示还没有加载资料
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                // The shadow comes from FigureEffects with 0 as its second argument, and the blink
                // flag is stored for the base class.
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // The text refresh callback redraws only when the first character setting exists
                // and has UseChar set. A null or empty Char list does nothing.
                RefreshTextAction = (e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                        {
                            if (DrawData.GraphicLayer.Char[0].UseChar)
                                this.InvalidateVisual();
                        }
                    }
                };

                // The simulation refresh does nothing for this shape, so redraws come only from
                // InvalidateVisual calls.
                SimulationRefreshAction = (e) =>
                {

                };
                this.InvalidateVisual();
            }
            // The base refresh runs even when DrawData is still null.
            base.RefreshItem();
        }

        #region 绘制函数
        /// <summary>
        /// Normal render path. It passes the stored render size with isOnlyDrawing false, which
        /// also replaces MultilineGeometry for hit testing.
        /// </summary>
        protected override void OnRender(DrawingContext gr)//默认的原来的只是为了设计器使用的
        {
            OnRenderDrawing(gr, ShapeExRenderSize, false);
        }
        /// <summary>
        /// With isOnlyDrawing false, drawing uses local coordinates: RenderSize is the box at the
        /// origin and points are shifted by minus the ShapeExSize position. With true, ShapeExSize
        /// is used as given, points move by the gap between ShapeExSize and ShapeExRenderSize, and
        /// the hit-test path is left untouched.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)//自定义一个。
        {
            Rect RenderSize = new Rect();
            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                RenderSize = ShapeExSize;

            // Only the first entry of each setting list is used, so each list needs at least one
            // element or the indexing fails.
            FillSetting backinfo = DrawData.GraphicLayer.Background[0];
            CharSetting charInfo = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            if (backinfo != null)
            {
                SETBACK(backinfo, gr, PData, RenderSize, BlinkCnt);
            }


            // PointShape[0] describes the start marker and PointShape[1] the end marker, so the
            // list needs at least two entries.
            LineSetting P1Info = DrawData.GraphicLayer.FigureLine[0];
            List<PointSetting> PointsInfo = DrawData.GraphicLayer.PointShape;

            if (P1Info != null)
            {
                if (P1Info.LineUse)
                {
                    bool DrawLine = true;
                    // In PLC, data and editor modes the line follows the blink cycle, and
                    // BlinkCheck with the current BlinkCnt decides whether this frame shows it. In
                    // every other mode the line is always drawn.
                    if (isSimulation == SimulationModes.PLCMode || isSimulation == SimulationModes.DataMode || isSimulation == SimulationModes.EditorMode)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCnt, P1Info))
                            DrawLine = true;
                        else
                            DrawLine = false;
                    }
                    else
                    {
                        DrawLine = true;
                    }

                    if (DrawLine)//是否绘制
                    {
                        // Marker size grows with line thickness. For example, thickness 2 gives
                        // PointDefaultSize + 6, and thickness 0 gives the default size alone.
                        double RealPointSize = PROJECTDEFINE.PointDefaultSize + P1Info.LineThickness * 3;

                        DrawingGroup xDrawingGroup = new DrawingGroup();
                        using (DrawingContext cd = xDrawingGroup.Open())
                        {
                            PathFigure pathFigure = new PathFigure();
                            PolyLineSegment seg = new PolyLineSegment();
                            seg.IsSmoothJoin = true;
                            seg.IsStroked = true;
                            pathFigure.Segments.Add(seg);

                            PathGeometry pathGeometry = new PathGeometry();
                            pathGeometry.Figures.Add(pathFigure);
                            List<Point> ps = new List<Point>();
                            // ps holds the stroke points and may have its ends moved for arrow
                            // caps. pso keeps the unmoved copies, which place and orient the
                            // markers.
                            List<Point> pso = new List<Point>();

                            if (!isOnlyDrawing)
                            {
                                // Example: a point at (120, 80) with ShapeExSize at (100, 50)
                                // becomes (20, 30).
                                for (int i = 0; i < Points.Count; i++)
                                {
                                    Point p = new Point(Points[i].X - ShapeExSize.X, Points[i].Y - ShapeExSize.Y);
                                    ps.Add(p);
                                    pso.Add(p);
                                }
                            }
                            else
                            {
                                // Example: ShapeExSize.X 300 and ShapeExRenderSize.X 100 give an
                                // offset of 200, so x 120 becomes 320.
                                double OffSetx = (ShapeExSize.X - ShapeExRenderSize.X);
                                double OffSety = (ShapeExSize.Y - ShapeExRenderSize.Y);
                                for (int i = 0; i < Points.Count; i++)
                                {
                                    Point p = new Point(Points[i].X + OffSetx, Points[i].Y + OffSety);
                                    ps.Add(p);
                                    pso.Add(p);
                                }
                            }
                            Pen P1 = DrawClass.SETLineStyle(new SolidColorBrush(P1Info.LineColor.ToMediaColor(0)), P1Info.LineThickness, P1Info.LineDash, false);
                            // For arrow, solid arrow or arc start markers, the stroke start
                            // becomes GetTrianglePoint's result, computed from the marker size and
                            // the direction from the second point to the first, and the pen gets a
                            // triangle start cap. Reading ps[1] needs at least two points.
                            if (PointsInfo[0].PointStyle == PointStyleFlag.Arrow || PointsInfo[0].PointStyle == PointStyleFlag.ArrowSolid || PointsInfo[0].PointStyle == PointStyleFlag.Arc)
                            {
                                P1.StartLineCap = PenLineCap.Triangle;
                                ps[0] = PointsInfo[0].PointStyle.GetTrianglePoint(ps[0], RealPointSize, iasm.MathEx.Point_GradeAngle(ps[1], ps[0], AngleStart.Top, AngleCourse.Clockwise));
                            }
                            // The end marker is handled the same way, using the direction from the
                            // second-to-last point to the last.
                            if (PointsInfo[1].PointStyle == PointStyleFlag.Arrow || PointsInfo[1].PointStyle == PointStyleFlag.ArrowSolid || PointsInfo[1].PointStyle == PointStyleFlag.Arc)
                            {
                                P1.EndLineCap = PenLineCap.Triangle;
                                ps[ps.Count - 1] = PointsInfo[1].PointStyle.GetTrianglePoint(ps[ps.Count - 1], RealPointSize, iasm.MathEx.Point_GradeAngle(ps[ps.Count - 2], ps[ps.Count - 1], AngleStart.Top, AngleCourse.Clockwise));
                            }

                            // The pen is frozen before drawing, so any later attempt to change it
                            // would throw.
                            if (P1.CanFreeze)
                                P1.Freeze();

                            // The first point starts the figure, and every other point goes into
                            // one polyline segment with smooth joins.
                            pathFigure.StartPoint = ps[0];
                            for (int i = 1; i < ps.Count; i++)
                                seg.Points.Add(ps[i]);

                            if (!isOnlyDrawing)
                            {
                                // Only this branch replaces MultilineGeometry, so stroke hit
                                // testing follows the latest normal render.
                                MultilineGeometry = pathGeometry;
                                gr.DrawGeometry(null, P1, MultilineGeometry);
                                DrawingPoint(gr, pso[0], pso[1], PointsInfo[0], true, RealPointSize, MultilineStartPointgeoGr, MultilineEndPointgeoGr);
                                DrawingPoint(gr, pso[pso.Count - 2], pso[pso.Count - 1], PointsInfo[1], false, RealPointSize, MultilineStartPointgeoGr, MultilineEndPointgeoGr);
                            }
                            else
                            {
                                gr.DrawGeometry(null, P1, pathGeometry);
                                // Fresh geometry groups are passed here instead of the fields.
                                DrawingPoint(gr, pso[0], pso[1], PointsInfo[0], true, RealPointSize, new System.Windows.Media.GeometryGroup(), new System.Windows.Media.GeometryGroup());
                                DrawingPoint(gr, pso[pso.Count - 2], pso[pso.Count - 1], PointsInfo[1], false, RealPointSize, new System.Windows.Media.GeometryGroup(), new System.Windows.Media.GeometryGroup());
                            }


                        }
                        gr.DrawDrawing(xDrawingGroup);
                    }
                }
            }
            // Text is drawn after the line and markers, so it sits above them, and it uses
            // RenderSize.
            DrawingText(charInfo, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null, false);//绘制文字

            // An invisible background fill is reported as true, and any other fill mode as false.
            if (backinfo.FillMode == FillMode.Invisible)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
        }

        /// <summary>
        /// Renders a DrawMultiLine for a preview. It loads the data onto this instance without an
        /// address lookup or RefreshItem, puts the shadow on the given Parent canvas, and scales
        /// the stored points to ShapeExSize. Unlike OnRenderDrawing there is no blink check, and
        /// the line and markers are drawn into a DrawingGroup that is then drawn onto gr.
        /// </summary>
        public void OnRenderDrawingPreview(System.Windows.Controls.Canvas Parent, DrawMultiLine _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            Rect RenderSize = new Rect();
            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                RenderSize = ShapeExSize;

            FillSetting backinfo = DrawData.GraphicLayer.Background[0];
            CharSetting charInfo = DrawData.GraphicLayer.Char[0];

            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            if (backinfo != null)
            {
                SETBACK(backinfo, gr, PData, RenderSize, BlinkCnt);
            }


            LineSetting P1Info = DrawData.GraphicLayer.FigureLine[0];
            List<PointSetting> PointsInfo = DrawData.GraphicLayer.PointShape;

            if (P1Info != null)
            {
                if (P1Info.LineUse)
                {
                    double RealPointSize = PROJECTDEFINE.PointDefaultSize + P1Info.LineThickness * 3;

                    DrawingGroup xDrawingGroup = new DrawingGroup();
                    using (DrawingContext cd = xDrawingGroup.Open())
                    {
                        PathFigure pathFigure = new PathFigure();
                        PolyLineSegment seg = new PolyLineSegment();
                        seg.IsSmoothJoin = true;
                        seg.IsStroked = true;
                        pathFigure.Segments.Add(seg);

                        PathGeometry pathGeometry = new PathGeometry();
                        pathGeometry.Figures.Add(pathFigure);

                        double MaxRectWidth = ShapeExSize.Width / 4;

                        // This overwrites the inherited Points, and further down
                        // ShapeExRenderSize, so this instance's own geometry is replaced by the
                        // preview's.
                        Points = PointFunc.PointTrans(DrawData.GraphicLayer.Point);
                        Rect PointTransRects = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);

                        // Scale factors: a preview 200 wide for points spanning 400 gives w1 =
                        // 0.5, so x 300 becomes 150. A zero span gives an infinite or NaN factor.
                        double w1 = ShapeExSize.Width / PointTransRects.Width;
                        double h1 = ShapeExSize.Height / PointTransRects.Height;

                        //计算缩放
                        for (int i = 0; i < Points.Count; i++)
                        {

                            // The points are only multiplied, not shifted, so their offset from
                            // the origin is scaled too.
                            Points[i] = new Point(Points[i].X * w1, Points[i].Y * h1);
                        }
                        // Bounding box of the scaled points, used for the isOnlyDrawing offset
                        // below.
                        ShapeExRenderSize = PointFunc.PointTransRect(PointFunc.PointTrans(Points));

                        List<Point> ps = new List<Point>();
                        List<Point> pso = new List<Point>();
                        //由于只是预览，因此只有以内格式
                        if (!isOnlyDrawing)
                        {
                            for (int i = 0; i < Points.Count; i++)
                            {
                                Point p = new Point(Points[i].X - ShapeExSize.X, Points[i].Y - ShapeExSize.Y);
                                ps.Add(p);
                                pso.Add(p);
                            }
                        }
                        else
                        {
                            double OffSetx = (ShapeExSize.X - ShapeExRenderSize.X);
                            double OffSety = (ShapeExSize.Y - ShapeExRenderSize.Y);
                            for (int i = 0; i < Points.Count; i++)
                            {
                                Point p = new Point(Points[i].X + OffSetx, Points[i].Y + OffSety);
                                ps.Add(p);
                                pso.Add(p);
                            }
                        }
                        Pen P1 = DrawClass.SETLineStyle(new SolidColorBrush(P1Info.LineColor.ToMediaColor(0)), P1Info.LineThickness, P1Info.LineDash, false);
                        if (PointsInfo[0].PointStyle == PointStyleFlag.Arrow || PointsInfo[0].PointStyle == PointStyleFlag.ArrowSolid || PointsInfo[0].PointStyle == PointStyleFlag.Arc)
                        {
                            P1.StartLineCap = PenLineCap.Triangle;
                            ps[0] = PointsInfo[0].PointStyle.GetTrianglePoint(ps[0], RealPointSize, iasm.MathEx.Point_GradeAngle(ps[1], ps[0], AngleStart.Top, AngleCourse.Clockwise));
                        }
                        if (PointsInfo[1].PointStyle == PointStyleFlag.Arrow || PointsInfo[1].PointStyle == PointStyleFlag.ArrowSolid || PointsInfo[1].PointStyle == PointStyleFlag.Arc)
                        {
                            P1.EndLineCap = PenLineCap.Triangle;
                            ps[ps.Count - 1] = PointsInfo[1].PointStyle.GetTrianglePoint(ps[ps.Count - 1], RealPointSize, iasm.MathEx.Point_GradeAngle(ps[ps.Count - 2], ps[ps.Count - 1], AngleStart.Top, AngleCourse.Clockwise));
                        }

                        if (P1.CanFreeze)
                            P1.Freeze();

                        pathFigure.StartPoint = ps[0];
                        for (int i = 1; i < ps.Count; i++)
                            seg.Points.Add(ps[i]);

                        if (!isOnlyDrawing)
                        {
                            MultilineGeometry = pathGeometry;
                            cd.DrawGeometry(null, P1, MultilineGeometry);
                            DrawingPoint(cd, pso[0], pso[1], PointsInfo[0], true, RealPointSize, MultilineStartPointgeoGr, MultilineEndPointgeoGr);
                            DrawingPoint(cd, pso[pso.Count - 2], pso[pso.Count - 1], PointsInfo[1], false, RealPointSize, MultilineStartPointgeoGr, MultilineEndPointgeoGr);
                        }
                        else
                        {
                            cd.DrawGeometry(null, P1, pathGeometry);
                            DrawingPoint(cd, pso[0], pso[1], PointsInfo[0], true, RealPointSize, new System.Windows.Media.GeometryGroup(), new System.Windows.Media.GeometryGroup());
                            DrawingPoint(cd, pso[pso.Count - 2], pso[pso.Count - 1], PointsInfo[1], false, RealPointSize, new System.Windows.Media.GeometryGroup(), new System.Windows.Media.GeometryGroup());
                        }
                    }
                    // The group holds the line and markers drawn through cd. Text and the base
                    // drawing go straight onto gr afterwards.
                    gr.DrawDrawing(xDrawingGroup);
                }
            }
            DrawingText(charInfo, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null, false);//绘制文字

            if (backinfo.FillMode == FillMode.Invisible)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
        }

        /// <summary>
        /// 输出箭头
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <param name="PointInfo"></param>
        /// <param name="isStartDraw"></param>
        /// <param name="RealSize"></param>
        private void DrawingPoint(DrawingContext gr, Point Start, Point End, PointSetting PointInfo, bool isStartDraw, double RealSize, System.Windows.Media.GeometryGroup MultilineStartPointgeoGr, System.Windows.Media.GeometryGroup MultilineEndPointgeoGr)
        {
            // The marker box is a RealSize square centred on the end being drawn. For example,
            // RealSize 10 at End (50, 20) gives the box (45, 15, 10, 10).
            Rect EndPointRect = new Rect();
            if (isStartDraw)
            {
                EndPointRect = new Rect(new Point(Start.X - RealSize / 2, Start.Y - RealSize / 2), new Size(RealSize, RealSize));
            }
            else
            {
                EndPointRect = new Rect(new Point(End.X - RealSize / 2, End.Y - RealSize / 2), new Size(RealSize, RealSize));
            }
            Point ArrowPoint;
            if (isStartDraw)
                ArrowPoint = Start;
            else
                ArrowPoint = End;
            // The angle runs from the neighbouring point to the marked end, using the same
            // convention as the arrow caps in the callers.
            double p1angle = 0;
            if (isStartDraw)
                p1angle = iasm.MathEx.Point_GradeAngle(End, Start, AngleStart.Top, AngleCourse.Clockwise);
            else
                p1angle = iasm.MathEx.Point_GradeAngle(Start, End, AngleStart.Top, AngleCourse.Clockwise);

            GeometryGroup gg = new System.Windows.Media.GeometryGroup();
            if (isStartDraw)
            {
                // DrawPointNew builds the marker geometry from the point, box, style, size and
                // angle, and the result is frozen before drawing.
                MultilineStartPointgeoGr = DrawClass.DrawPointNew(ArrowPoint, EndPointRect, PointInfo.PointStyle, RealSize, p1angle);
                gg = MultilineStartPointgeoGr;
            }
            else
            {
                MultilineEndPointgeoGr = DrawClass.DrawPointNew(ArrowPoint, EndPointRect, PointInfo.PointStyle, RealSize, p1angle);
                gg = MultilineEndPointgeoGr;
            }

            if (gg.CanFreeze)
                gg.Freeze();
            // Arc markers are stroked with a 1-unit pen in the point colour and no fill. All other
            // styles are filled with no outline.
            if (PointInfo.PointStyle == PointStyleFlag.Arc)
                gr.DrawGeometry(null, new Pen(PointInfo.PointColor.ToSolidColorBrush(), 1), gg);
            else
                gr.DrawGeometry(PointInfo.PointColor.ToSolidColorBrush(), null, gg);
        }

        #endregion

        #region 鼠标
        /// <summary>
        /// A point counts as over the shape if it lies on the stroke of MultilineGeometry, tested
        /// with a pen of the first line setting's thickness, or inside either marker group's fill.
        /// If there is no line setting, or none of these match, the base check decides.
        /// </summary>
        public override bool isMouseOverCheck(System.Windows.Point pt)
        {

            if (DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                if (MultilineGeometry.StrokeContains(new Pen(DrawData.GraphicLayer.FigureLine[0].LineColor.ToSolidColorBrush(), DrawData.GraphicLayer.FigureLine[0].LineThickness), pt))
                    return true;

                if (MultilineStartPointgeoGr.FillContains(pt))
                    return true;
                if (MultilineEndPointgeoGr.FillContains(pt))
                    return true;
            }


            //篩選點
            return base.isMouseOverCheck(pt);
        }
        #endregion
    }

}
