/*
 * ScreenInit ties a MainDraw panel to this editor and is the single setup path for it. It stores
 * the panel in LastDrawPanel, runs the item and panel initializers and the menu setup, and defers
 * two more calls to the panel's Loaded event. It then assigns three drawing callbacks on the
 * panel. ActionMovingOutLine draws a shape's outline at its dragged position.
 * ActionSelectedOutLine draws the selection outline and, while resizing, a preview outline.
 * ActionSelectedSpeical places the extra edit handles for rounded rectangles and arc-like shapes.
 * The callbacks are lambdas that read LastDrawPanel, so they see whichever panel was stored most
 * recently, not necessarily the one they were attached to.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 初始化面板
        /// </summary>
        /// <param name="DrawPannel"></param>
        public void ScreenInit(MainDraw DrawPannel)
        {
            // The panel is stored before anything else runs, because Init_Menu receives
            // LastDrawPanel and the callbacks assigned below read it each time they fire rather
            // than capturing DrawPannel.
            LastDrawPanel = DrawPannel;


            #region 物件
            //添加
            Init_ItemAdd();
            //移除
            Init_ItemRemove();
            //修改
            Init_ItemUpdate();
            //移動
            Init_ItemMove();
            //大小改變
            Init_ItemSizeChange();
            //對齊
            Init_ItemAlignment();
            //群組
            Init_ItemGroup();
            //上一步下一步
            init_ItemUndoReDo();
            //拖拉放
            Init_ItemDragDrop();
            //物件選取
            Init_ItemSelected();
            #endregion

            #region 面板
            //面板大小
            init_PannelSize();
            // 輔助線吸附
            Init_PannelSnap();
            //顯示面板滑鼠位置
            Init_PannelMousePos();
            //鍵盤設定
            init_PannelKeyEvent();
            //滑鼠設定
            Init_PannelMouseEvent();
            //MENU初始化

            #endregion
            Init_Menu(LastDrawPanel);
            // These two calls run only when the panel raises Loaded, not during ScreenInit itself.
            // If the panel has already loaded when ScreenInit is called, they wait for a later
            // Loaded event. WPF can raise Loaded again when an element is re-added to a visual
            // tree, so both calls may run more than once.
            DrawPannel.Loaded += (sender, e) =>
            {
                // Runs before Init_PannelZoom on every Loaded event, so anything the zoom setup
                // reads from this step is already in place.
                init_itemSetPannel();
                Init_PannelZoom();
            };


            // This runs synchronously during ScreenInit, so it takes effect before the deferred
            // Loaded calls above.
            PannelViewOption(LastDrawPanel, false);

            //移動外框
            LastDrawPanel.ActionMovingOutLine = (OutPen, dc, item, TransMovePoint) =>
            {
                // TransMovePoint maps a point to its dragged position. Point-based shapes (Line,
                // MultiLine, Polygon) map every point. Box-based shapes map only the box's
                // Location and keep its Size, so this outline shows a pure move with no scaling.
                // Types without a case draw nothing.
                switch (item.DrawType)
                {
                    case InsertTypes.Line:
                        // Only Points[0] and Points[1] are used, so a Line item needs at least two
                        // points or the indexer throws.
                        dc.DrawLine(OutPen,
                            TransMovePoint(new Point(item.Points[0].X, item.Points[0].Y)),
                            TransMovePoint(new Point(item.Points[1].X, item.Points[1].Y)));
                        break;
                    case InsertTypes.MultiLine:

                        // The polyline is built by hand as one open PathFigure holding one
                        // PolyLineSegment. The segment must be in the figure before points are
                        // added, but geometry stays live, so adding points afterwards still
                        // renders.
                        PolyLineSegment polyLineSegment = new PolyLineSegment();
                        polyLineSegment.IsSmoothJoin = true;
                        polyLineSegment.IsStroked = true;

                        PathFigure pathFigure = new PathFigure();
                        pathFigure.Segments.Add(polyLineSegment);

                        PathGeometry geometry = new PathGeometry();
                        geometry.Figures.Add(pathFigure);

                        List<Point> pts = new List<Point>();
                        for (int ind = 0; ind < item.Points.Count; ind++)
                            pts.Add(TransMovePoint(item.Points[ind]));

                        // The first mapped point becomes the figure start and the rest become
                        // segment points. An empty Points list throws here; a single point gives a
                        // figure with no visible segments.
                        pathFigure.StartPoint = pts[0];
                        for (int j = 1; j < pts.Count; j++)
                            polyLineSegment.Points.Add(pts[j]);

                        dc.DrawGeometry(null, OutPen, geometry);
                        break;
                    case InsertTypes.Rectangle:
                    case InsertTypes.Custom:
                        // Rectangle and Custom share one path: the render box is shifted by
                        // TransMovePoint and drawn unfilled with OutPen.
                        dc.DrawRectangle(null, OutPen, new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size));
                        break;
                    case InsertTypes.RoundRect:
                        // If the item is typed RoundRect but is not a BD_DrawRoundRectangleEx,
                        // nothing is drawn for it.
                        if (item is BD_DrawRoundRectangleEx drawRoundRect)
                        {
                            RectangleGeometry rectGeom = new RectangleGeometry();
                            rectGeom.Rect = new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size);

                            // EdgeRound is a percentage of half the shorter side. For a 200×100
                            // box, size = min(100, 50) = 50, and EdgeRound 20 gives round = 50 /
                            // 100 × 20 = 10. Math.Abs keeps the radius non-negative.
                            double size = Math.Min(item.ShapeExRenderSize.Width / 2, item.ShapeExRenderSize.Height / 2);
                            double round = (Math.Abs(size) / 100 * drawRoundRect.DrawData.EdgeRound);
                            rectGeom.RadiusX = rectGeom.RadiusY = round;
                            dc.DrawGeometry(null, OutPen, rectGeom);
                        }
                        break;
                    case InsertTypes.Circle:
                        EllipseGeometry circleGeom = new EllipseGeometry();
                        // Only the centre is mapped through TransMovePoint; the radii come
                        // straight from the unmoved box size. A 40×20 box at (0,0) gives centre
                        // (20,10) before mapping, with radii 20 and 10.
                        circleGeom.Center = TransMovePoint(new Point(item.ShapeExRenderSize.X + item.ShapeExRenderSize.Width / 2, item.ShapeExRenderSize.Y + item.ShapeExRenderSize.Height / 2));
                        circleGeom.RadiusX = item.ShapeExRenderSize.Width / 2;
                        circleGeom.RadiusY = item.ShapeExRenderSize.Height / 2;
                        dc.DrawGeometry(null, OutPen, circleGeom);
                        break;
                    case InsertTypes.Polygon:

                        PolyLineSegment polyLineSegment2 = new PolyLineSegment();
                        polyLineSegment2.IsSmoothJoin = true;
                        polyLineSegment2.IsStroked = true;

                        PathFigure pathFigure2 = new PathFigure();
                        pathFigure2.Segments.Add(polyLineSegment2);
                        // IsClosed joins the last point back to the start. IsFilled has no visible
                        // effect because DrawGeometry is given a null brush.
                        pathFigure2.IsFilled = true;
                        pathFigure2.IsClosed = true;

                        PathGeometry geometry2 = new PathGeometry();
                        geometry2.Figures.Add(pathFigure2);

                        List<Point> pts2 = new List<Point>();
                        for (int ind = 0; ind < item.Points.Count; ind++)
                            pts2.Add(TransMovePoint(item.Points[ind]));

                        // As with MultiLine, an empty Points list throws on pts2[0].
                        pathFigure2.StartPoint = pts2[0];
                        for (int j = 1; j < pts2.Count; j++)
                            polyLineSegment2.Points.Add(pts2[j]);

                        dc.DrawGeometry(null, OutPen, geometry2);
                        break;
                    case InsertTypes.Arc:
                        if (item is BD_DrawArcEx drawArc)
                        {
                            // Arc, Chord and Fan all use DrawArcShape for the moving outline, so a
                            // dragged chord or fan shows an arc-style outline here. The selected
                            // outline below uses DrawChordShape and DrawFanShape for them instead.
                            GeometryGroup arcGeom = ixsaFen.Geometry.DrawArcShape(
                                new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size),
                                drawArc.DrawData.StartAngle,
                                drawArc.DrawData.EndAngle,
                                EllipseDirection.Big
                                );
                            dc.DrawGeometry(null, OutPen, arcGeom);
                        }
                        break;
                    case InsertTypes.Chord:
                        if (item is BD_DrawChordEx drawChord)
                        {
                            // Same call as the Arc case; only the source of StartAngle and
                            // EndAngle differs.
                            GeometryGroup arcGeom = ixsaFen.Geometry.DrawArcShape(
                                new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size),
                                drawChord.DrawData.StartAngle,
                                drawChord.DrawData.EndAngle,
                                EllipseDirection.Big
                                );
                            dc.DrawGeometry(null, OutPen, arcGeom);
                        }
                        break;
                    case InsertTypes.Fan:
                        if (item is BD_DrawFanEx drawFan)
                        {
                            // Same call as the Arc case, with the fan's own StartAngle and
                            // EndAngle.
                            GeometryGroup arcGeom = ixsaFen.Geometry.DrawArcShape(
                                new Rect(TransMovePoint(item.ShapeExRenderSize.Location), item.ShapeExRenderSize.Size),
                                drawFan.DrawData.StartAngle,
                                drawFan.DrawData.EndAngle,
                                EllipseDirection.Big
                                );
                            dc.DrawGeometry(null, OutPen, arcGeom);
                        }
                        break;
                }
            };
            //選取外框
            LastDrawPanel.ActionSelectedOutLine = (main, OutPen, PenSizeChange, dc, item, TransPoint) =>
            {
                // The callback may fire when no panel is stored; it then draws nothing at all.
                if (LastDrawPanel == null)
                    return;
                // Each case first draws the outline in item coordinates with OutPen. Only when the
                // panel is not in ImagePreview and main.isSizeChange is set does it draw a second
                // outline through TransPoint with PenSizeChange, previewing the resize result.
                switch (item.DrawType)
                {
                    case InsertTypes.Line:
                        // The selection outline uses the stored points unmapped; only the resize
                        // preview goes through TransPoint.
                        Point pt_LS = new Point(item.Points[0].X, item.Points[0].Y);
                        Point pt_LE = new Point(item.Points[1].X, item.Points[1].Y);
                        dc.DrawLine(OutPen, pt_LS, pt_LE);
                        if (!LastDrawPanel.ImagePreview)
                        {
                            if (main.isSizeChange)
                            {
                                dc.DrawLine(PenSizeChange, TransPoint(pt_LS), TransPoint(pt_LE));
                            }
                        }
                        break;
                    case InsertTypes.MultiLine:
                        // One pass fills both lists: pts keeps raw points for the selection
                        // outline, and pts2 keeps mapped points in case the resize preview is
                        // needed. The mapping therefore runs even when no preview is drawn.
                        List<Point> pts = new List<Point>();
                        List<Point> pts2 = new List<Point>();
                        for (int ind = 0; ind < item.Points.Count; ind++)
                        {
                            pts.Add(item.Points[ind]);
                            pts2.Add(TransPoint(item.Points[ind]));
                        }
                        // DrawPolyLine gives an open path, unlike DrawPolygon in the Polygon case.
                        dc.DrawGeometry(null, OutPen, ixsaFen.Geometry.DrawPolyLine(pts));
                        if (!LastDrawPanel.ImagePreview)
                        {
                            if (main.isSizeChange)
                            {
                                dc.DrawGeometry(null, PenSizeChange, ixsaFen.Geometry.DrawPolyLine(pts2));
                            }
                        }
                        break;
                    case InsertTypes.Rectangle:
                    case InsertTypes.Custom:
                        Point pt_RS = new Point(item.Points[0].X, item.Points[0].Y);
                        Point pt_RE = new Point(item.Points[1].X, item.Points[1].Y);
                        // Rect(Point, Point) takes the box spanning both points in either order.
                        // Corners (10,20) and (0,5) give X=0, Y=5, Width=10, Height=15, so flipped
                        // corners still draw.
                        Rect Rect = new Rect(pt_RS, pt_RE);
                        dc.DrawRectangle(null, OutPen, Rect);
                        if (!LastDrawPanel.ImagePreview)
                        {
                            if (main.isSizeChange)
                            {
                                // Each corner is mapped on its own, so dragging one corner changes
                                // the preview's size. The moving outline, by contrast, keeps Size
                                // fixed.
                                pt_RS = TransPoint(new Point(item.Points[0].X, item.Points[0].Y));
                                pt_RE = TransPoint(new Point(item.Points[1].X, item.Points[1].Y));
                                Rect = new Rect(pt_RS, pt_RE);
                                dc.DrawRectangle(null, PenSizeChange, Rect);
                            }
                        }
                        break;
                    case InsertTypes.RoundRect:
                        if (item is BD_DrawRoundRectangleEx drawRoundRect)
                        {
                            RectangleGeometry rectGeom = new RectangleGeometry();
                            // Unlike most cases here, RoundRect reads ShapeExRenderSize rather
                            // than Points, so it relies on the render box being up to date.
                            rectGeom.Rect = new Rect(item.ShapeExRenderSize.TopLeft,
                                item.ShapeExRenderSize.BottomRight);

                            // Same percentage rule as the moving outline: half the shorter side,
                            // scaled by EdgeRound / 100.
                            double size = Math.Min(item.ShapeExRenderSize.Width / 2, item.ShapeExRenderSize.Height / 2);
                            double round = (Math.Abs(size) / 100 * drawRoundRect.DrawData.EdgeRound);
                            rectGeom.RadiusX = rectGeom.RadiusY = round;
                            dc.DrawGeometry(null, OutPen, rectGeom);
                            if (!LastDrawPanel.ImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    RectangleGeometry rectGeom_Prew = new RectangleGeometry();
                                    rectGeom_Prew.Rect = new Rect(TransPoint(item.ShapeExRenderSize.TopLeft),
                                        TransPoint(item.ShapeExRenderSize.BottomRight));
                                    // The preview reuses the radius computed from the box before
                                    // resizing, so the preview's corner radius does not follow its
                                    // new size.
                                    rectGeom_Prew.RadiusX = rectGeom_Prew.RadiusY = round;
                                    dc.DrawGeometry(null, PenSizeChange, rectGeom_Prew);
                                }
                            }
                        }
                        break;
                    case InsertTypes.Circle:
                        var c_mPts0 = new Point(item.Points[0].X, item.Points[0].Y);
                        var c_mPts1 = new Point(item.Points[1].X, item.Points[1].Y);
                        EllipseGeometry circleGeom = new EllipseGeometry();
                        // The ellipse fills the box spanned by the first two points. Points (0,0)
                        // and (40,20) give centre (20,10) with radii 20 and 10.
                        var c_mRect = new Rect(c_mPts0, c_mPts1);
                        circleGeom.Center = new Point(c_mRect.X + c_mRect.Width / 2, c_mRect.Y + c_mRect.Height / 2);
                        circleGeom.RadiusX = c_mRect.Width / 2;
                        circleGeom.RadiusY = c_mRect.Height / 2;
                        dc.DrawGeometry(null, OutPen, circleGeom);
                        if (!LastDrawPanel.ImagePreview)
                        {
                            if (main.isSizeChange)
                            {
                                EllipseGeometry circleGeom_Prew = new EllipseGeometry();
                                // Mapping both corners lets the preview ellipse stretch, rather
                                // than only shift its centre as in the moving outline.
                                Point c_mPts_Prew_Start = TransPoint(new Point(item.Points[0].X, item.Points[0].Y));
                                Point c_mPts_Prew_End = TransPoint(new Point(item.Points[1].X, item.Points[1].Y));
                                Rect c_mRect_Prew = new Rect(c_mPts_Prew_Start, c_mPts_Prew_End);
                                circleGeom_Prew.Center = new Point(c_mRect_Prew.X + c_mRect_Prew.Width / 2, c_mRect_Prew.Y + c_mRect_Prew.Height / 2);
                                circleGeom_Prew.RadiusX = c_mRect_Prew.Width / 2;
                                circleGeom_Prew.RadiusY = c_mRect_Prew.Height / 2;
                                dc.DrawGeometry(null, PenSizeChange, circleGeom_Prew);
                            }
                        }
                        break;
                    case InsertTypes.Polygon:
                        List<Point> ptsPy = new List<Point>();
                        List<Point> pts2Py = new List<Point>();
                        for (int ind = 0; ind < item.Points.Count; ind++)
                        {
                            ptsPy.Add(item.Points[ind]);
                            pts2Py.Add(TransPoint(item.Points[ind]));
                        }
                        // DrawPolygon gives a closed outline, whereas MultiLine uses DrawPolyLine
                        // for the same point lists.
                        dc.DrawGeometry(null, OutPen, ixsaFen.Geometry.DrawPolygon(ptsPy));
                        if (!LastDrawPanel.ImagePreview)
                        {
                            if (main.isSizeChange)
                            {
                                dc.DrawGeometry(null, PenSizeChange, ixsaFen.Geometry.DrawPolygon(pts2Py));
                            }
                        }
                        break;
                    case InsertTypes.Arc:
                        if (item is BD_DrawArcEx drawArc)
                        {
                            Point p_AS = new Point(item.Points[0].X, item.Points[0].Y);
                            Point p_AE = new Point(item.Points[1].X, item.Points[1].Y);
                            // The arc's bounding box comes from the first two points, not from
                            // ShapeExRenderSize as in the moving outline.
                            Rect p_ARect = new Rect(p_AS, p_AE);

                            GeometryGroup arcGeom = ixsaFen.Geometry.DrawArcShape(
                                    p_ARect,
                                    drawArc.DrawData.StartAngle,
                                    drawArc.DrawData.EndAngle,
                                    EllipseDirection.Big
                                    );
                            dc.DrawGeometry(null, OutPen, arcGeom);
                            if (!LastDrawPanel.ImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    p_AS = TransPoint(new Point(item.Points[0].X, item.Points[0].Y));
                                    p_AE = TransPoint(new Point(item.Points[1].X, item.Points[1].Y));
                                    p_ARect = new Rect(p_AS, p_AE);

                                    // The preview rebuilds the arc in the mapped box with the same
                                    // angles, so only its size and position change.
                                    arcGeom = ixsaFen.Geometry.DrawArcShape(
                                     p_ARect,
                                     drawArc.DrawData.StartAngle,
                                     drawArc.DrawData.EndAngle,
                                     EllipseDirection.Big);
                                    dc.DrawGeometry(null, PenSizeChange, arcGeom);
                                }
                            }
                        }
                        break;
                    case InsertTypes.Chord:
                        if (item is BD_DrawChordEx drawChord)
                        {
                            Point p_CS = new Point(item.Points[0].X, item.Points[0].Y);
                            Point p_CE = new Point(item.Points[1].X, item.Points[1].Y);
                            Rect p_CRect = new Rect(p_CS, p_CE);

                            // The chord uses DrawChordShape with the same box and angle inputs as
                            // the arc.
                            GeometryGroup arcGeom = ixsaFen.Geometry.DrawChordShape(
                                    p_CRect,
                                    drawChord.DrawData.StartAngle,
                                    drawChord.DrawData.EndAngle,
                                    EllipseDirection.Big
                                    );
                            dc.DrawGeometry(null, OutPen, arcGeom);
                            if (!LastDrawPanel.ImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    p_CS = TransPoint(new Point(item.Points[0].X, item.Points[0].Y));
                                    p_CE = TransPoint(new Point(item.Points[1].X, item.Points[1].Y));
                                    p_CRect = new Rect(p_CS, p_CE);

                                    // The preview uses the mapped box and the unchanged angles.
                                    arcGeom = ixsaFen.Geometry.DrawChordShape(
                                     p_CRect,
                                      drawChord.DrawData.StartAngle,
                                     drawChord.DrawData.EndAngle,
                                     EllipseDirection.Big);
                                    dc.DrawGeometry(null, PenSizeChange, arcGeom);
                                }
                            }
                        }
                        break;
                    case InsertTypes.Fan:
                        if (item is BD_DrawFanEx drawFan)
                        {
                            Point p_FS = new Point(item.Points[0].X, item.Points[0].Y);
                            Point p_FE = new Point(item.Points[1].X, item.Points[1].Y);
                            Rect p_FRect = new Rect(p_FS, p_FE);

                            // The fan uses DrawFanShape with the same box and angle inputs as the
                            // arc.
                            GeometryGroup arcGeom = ixsaFen.Geometry.DrawFanShape(
                                    p_FRect,
                                    drawFan.DrawData.StartAngle,
                                    drawFan.DrawData.EndAngle,
                                    EllipseDirection.Big
                                    );
                            dc.DrawGeometry(null, OutPen, arcGeom);
                            if (!LastDrawPanel.ImagePreview)
                            {
                                if (main.isSizeChange)
                                {
                                    p_FS = TransPoint(new Point(item.Points[0].X, item.Points[0].Y));
                                    p_FE = TransPoint(new Point(item.Points[1].X, item.Points[1].Y));
                                    p_FRect = new Rect(p_FS, p_FE);

                                    // The preview uses the mapped box and the unchanged angles.
                                    arcGeom = ixsaFen.Geometry.DrawFanShape(
                                     p_FRect,
                                      drawFan.DrawData.StartAngle,
                                     drawFan.DrawData.EndAngle,
                                     EllipseDirection.Big);
                                    dc.DrawGeometry(null, PenSizeChange, arcGeom);
                                }
                            }
                        }
                        break;
                    default:
                        // Any other DrawType falls back to the bounding rectangle of its first two
                        // points, so it still needs at least two points.
                        Point pS = new Point(item.Points[0].X, item.Points[0].Y);
                        Point pE = new Point(item.Points[1].X, item.Points[1].Y);
                        Rect rect = new Rect(pS, pE);
                        dc.DrawRectangle(null, OutPen, rect);
                        if (!LastDrawPanel.ImagePreview)
                        {
                            if (main.isSizeChange)
                            {
                                pS = TransPoint(new Point(item.Points[0].X, item.Points[0].Y));
                                pE = TransPoint(new Point(item.Points[1].X, item.Points[1].Y));
                                rect = new Rect(pS, pE);
                                dc.DrawRectangle(null, PenSizeChange, rect);
                            }
                        }
                        break;
                }
            };
            //選取特殊
            LastDrawPanel.ActionSelectedSpeical = (main) =>
            {
                // Places the handle objects that belong to the current EditMode. Normal and
                // Pointer place nothing. Every other handled mode reads only main.items[0], so it
                // assumes at least one item is selected.
                switch (main.EditMode)
                {
                    case ResizingAdorner.EditModes.Normal:

                        break;
                    case ResizingAdorner.EditModes.Pointer:
                        break;
                    case ResizingAdorner.EditModes.RoundRect:
                        // Dividing by CurrentZoom keeps the handle the same on-screen size at any
                        // zoom. MinSize 8 at zoom 2 becomes 4 drawing units, which shows as 8
                        // again after zooming. A zoom of 0 would give infinite sizes.
                        main.RoundRectRadius.MinSize = main.MinSize / main.FrmMain.CurrentZoom;
                        main.RoundRectRadius.PenThickness = 1f / main.FrmMain.CurrentZoom;
                        // If the first item is not a BD_DrawRoundRectangleEx, the size and
                        // thickness are still updated but the handle's Center is left where it
                        // was.
                        if (main.items[0] is BD_DrawRoundRectangleEx drawRoundRect)
                        {
                            double size = Math.Min(main.items[0].ShapeExRenderSize.Width / 2, main.items[0].ShapeExRenderSize.Height / 2);
                            double round = (Math.Abs(size) / 100 * drawRoundRect.DrawData.EdgeRound);
                            // The handle sits on the top edge at X + round − MinSize / 2, using
                            // the already zoom-scaled MinSize. With X=100, round=10 and MinSize=4,
                            // Center.X is 108 and Center.Y equals the box's top.
                            main.RoundRectRadius.Center = new Point(
                                main.items[0].ShapeExRenderSize.X + round - main.RoundRectRadius.MinSize / 2,
                                main.items[0].ShapeExRenderSize.Y
                                );
                        }
                        break;
                    case ResizingAdorner.EditModes.Arc:
                        //Arc
                        var shape = main.items[0];
                        // The Arc mode serves three shape types. Each branch below does the same
                        // work and differs only in the DrawData its angles come from. All three
                        // write to the shared ArcRadiusStart and ArcRadiusEnd handles.
                        if (shape.DrawType == InsertTypes.Arc)
                        {
                            if (shape is BD_DrawArcEx arcItem)
                            {
                                // The stored angle is passed as 360 minus itself, measured from
                                // AngleStart.South on the ellipse that fills the render box. A
                                // StartAngle of 90 is passed as 270. The returned point on the
                                // circumference becomes the start handle's centre.
                                Point pStart_Arc = MathEx.Ellipse_PointCircum(
                                    new Rect(shape.ShapeExRenderSize.X,
                                    shape.ShapeExRenderSize.Y,
                                    shape.ShapeExRenderSize.Width,
                                    shape.ShapeExRenderSize.Height),
                                    (360 - arcItem.DrawData.StartAngle)
                                    , AngleStart.South);
                                // Zoom scaling as in the RoundRect case, so the arc handles match
                                // its on-screen size.
                                main.ArcRadiusStart.MinSize = main.MinSize / main.FrmMain.CurrentZoom;
                                main.ArcRadiusStart.PenThickness = 1f / main.FrmMain.CurrentZoom;
                                main.ArcRadiusStart.Center = new Point(
                                    pStart_Arc.X, pStart_Arc.Y);

                                // The end handle uses the same ellipse and angle conversion,
                                // applied to EndAngle.
                                Point pEnd_Arc = MathEx.Ellipse_PointCircum(
                                    new Rect(shape.ShapeExRenderSize.X,
                                    shape.ShapeExRenderSize.Y,
                                    shape.ShapeExRenderSize.Width,
                                    shape.ShapeExRenderSize.Height),
                                    (360 - arcItem.DrawData.EndAngle)
                                    , AngleStart.South);
                                main.ArcRadiusEnd.MinSize = main.MinSize / main.FrmMain.CurrentZoom;
                                main.ArcRadiusEnd.PenThickness = 1f / main.FrmMain.CurrentZoom;
                                main.ArcRadiusEnd.Center = new Point(
                                    pEnd_Arc.X, pEnd_Arc.Y);
                            }
                        }
                        //Chord
                        else if (shape.DrawType == InsertTypes.Chord)
                        {
                            // Identical to the Arc branch but reads the chord's angles; a chord
                            // therefore uses the same two handles.
                            if (shape is BD_DrawChordEx chordItem)
                            {
                                Point pStart_Chord = MathEx.Ellipse_PointCircum(
                                    new Rect(shape.ShapeExRenderSize.X,
                                    shape.ShapeExRenderSize.Y,
                                    shape.ShapeExRenderSize.Width,
                                    shape.ShapeExRenderSize.Height),
                                    (360 - chordItem.DrawData.StartAngle)
                                    , AngleStart.South);
                                // The start handle for the chord is sized and placed exactly as
                                // for an arc.
                                main.ArcRadiusStart.MinSize = main.MinSize / main.FrmMain.CurrentZoom;
                                main.ArcRadiusStart.PenThickness = 1f / main.FrmMain.CurrentZoom;
                                main.ArcRadiusStart.Center = new Point(
                                    pStart_Chord.X, pStart_Chord.Y);

                                Point pEnd_Chord = MathEx.Ellipse_PointCircum(
                                    new Rect(shape.ShapeExRenderSize.X,
                                    shape.ShapeExRenderSize.Y,
                                    shape.ShapeExRenderSize.Width,
                                    shape.ShapeExRenderSize.Height),
                                    (360 - chordItem.DrawData.EndAngle)
                                    , AngleStart.South);
                                // The end handle for the chord is sized and placed exactly as for
                                // an arc.
                                main.ArcRadiusEnd.MinSize = main.MinSize / main.FrmMain.CurrentZoom;
                                main.ArcRadiusEnd.PenThickness = 1f / main.FrmMain.CurrentZoom;
                                main.ArcRadiusEnd.Center = new Point(
                                    pEnd_Chord.X, pEnd_Chord.Y);
                            }
                        }
                        //Fan
                        else if (shape.DrawType == InsertTypes.Fan)
                        {
                            // Identical again for fans, so all three arc-like types share the same
                            // handle placement.
                            if (shape is BD_DrawFanEx fanItem)
                            {
                                Point pStart_Fan = MathEx.Ellipse_PointCircum(
                                    new Rect(shape.ShapeExRenderSize.X,
                                    shape.ShapeExRenderSize.Y,
                                    shape.ShapeExRenderSize.Width,
                                    shape.ShapeExRenderSize.Height),
                                    (360 - fanItem.DrawData.StartAngle)
                                    , AngleStart.South);
                                // The start handle for the fan is sized and placed exactly as for
                                // an arc.
                                main.ArcRadiusStart.MinSize = main.MinSize / main.FrmMain.CurrentZoom;
                                main.ArcRadiusStart.PenThickness = 1f / main.FrmMain.CurrentZoom;
                                main.ArcRadiusStart.Center = new Point(
                                    pStart_Fan.X, pStart_Fan.Y);

                                Point pEnd_Fan = MathEx.Ellipse_PointCircum(
                                    new Rect(shape.ShapeExRenderSize.X,
                                    shape.ShapeExRenderSize.Y,
                                    shape.ShapeExRenderSize.Width,
                                    shape.ShapeExRenderSize.Height),
                                    (360 - fanItem.DrawData.EndAngle)
                                    , AngleStart.South);
                                // The end handle for the fan is sized and placed exactly as for an
                                // arc.
                                main.ArcRadiusEnd.MinSize = main.MinSize / main.FrmMain.CurrentZoom;
                                main.ArcRadiusEnd.PenThickness = 1f / main.FrmMain.CurrentZoom;
                                main.ArcRadiusEnd.Center = new Point(
                                    pEnd_Fan.X, pEnd_Fan.Y);
                            }
                        }
                        // An Arc-mode item that is none of the three types falls through every
                        // branch, so no handle is moved.
                        break;
                    // Any other EditMode leaves all handles unchanged.
                    default:
                        break;
                }
            };
        }
    }
}
