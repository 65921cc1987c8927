/*
 * Renders a polygon figure as a WPF element derived from ShapeEx, filling and outlining the shape
 * given by the base Points list with the background, fill, line, text and effects held in a
 * DrawPolygon. Load binds the data and calls RefreshItem, which copies key, group and angle, sets
 * effects and blink, installs the text-refresh callback and invalidates the visual. OnRender
 * forwards to OnRenderDrawing, which shifts Points into the target coordinate space and builds a
 * pen whose visibility depends on LineUse and, in simulation modes, on blinking. It then fills and
 * strokes the polygon through SETBACKFILL. The on-screen geometry is kept for isMouseOverCheck,
 * and OnRenderDrawingPreview rescales the stored points to fit a preview rectangle before drawing
 * the same way.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using GraphicDrawingPannelLibrary;
using System.Windows.Shapes;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using sydetro;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// 다각형을 그린다.
    /// </summary>
    public class DrawPolygonEx : ShapeEx
    {
        public DrawPolygon      DrawData;
        ProjectData             PData;
        /// <summary>
        /// Geometry from the last on-screen render; isMouseOverCheck tests fill and stroke against
        /// it, so it is empty until the first such render.
        /// </summary>
        public PathGeometry     MouseCheckGeo = new PathGeometry();

        /// <summary>
        /// 생성자
        /// </summary>
        public DrawPolygonEx()
        {
        }

        /// <summary>
        /// 로드한다.
        /// </summary>
        public void Load(DrawPolygon _DrawData, ProjectData _PData)
        {
            // ObjectData and DrawData share one reference; DrawData must be set before
            // RefreshItem, which skips its setup while it is null.
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        /// <summary>
        /// 아이템을 새로고침한다.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                this.Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect();
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // Repaints only when the first Char entry exists and UseChar is set. The lambda
                // reads the DrawData field when it runs, so it follows a later Load.
                RefreshTextAction = new Action<ShapeEx>((e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                        {
                            if (DrawData.GraphicLayer.Char[0].UseChar)
                                this.InvalidateVisual();
                        }
                    }
                });

                SimulationRefreshAction = new Action<ShapeEx>((e) =>
                {

                });

                this.InvalidateVisual();
            }

            base.RefreshItem();
        }

        /// <summary>
        /// 그리기 윈도우
        /// </summary>
        /// <param name="gr">DrawingContext</param>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);            
        }

        /// <summary>
        /// 그리기윈도우
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="ShapeExSize"></param>
        /// <param name="isOnlyDrawing"></param>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
        {
            Rect DrawSize = new Rect();
            // On-screen drawing uses local coordinates from (0,0); with isOnlyDrawing the caller's
            // rectangle, offset included, is the target.
            if (isOnlyDrawing == false) DrawSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else DrawSize = ShapeExSize;

            var Back = DrawData.GraphicLayer.Background[0];
            var ChartData = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            if (Back != null) SETBACK(Back, gr, PData, DrawSize,BlinkCnt);

            var PPD = ProjectDataFuncEx.GetProjectPath(PData);

            var Fill = DrawData.GraphicLayer.FigureFill[0];
            var Line = DrawData.GraphicLayer.FigureLine[0];

            List<Point> PPOINT = new List<Point>();

            // On-screen, Points are made relative to the shape's own rectangle: a point (120, 80)
            // with ShapeExSize at (100, 50) becomes (20, 30).
            if (isOnlyDrawing == false)
            {
                for (int ic = 0; ic < Points.Count; ic++)
                    PPOINT.Add(new Point(Points[ic].X - ShapeExSize.X, Points[ic].Y - ShapeExSize.Y));
            }
            else
            {
                // For drawing elsewhere, points move by the gap between the target rectangle and
                // the render rectangle: a target X of 300 and a render X of 100 shift every point
                // 200 to the right.
                var X = ShapeExSize.X - ShapeExRenderSize.X;
                var Y = ShapeExSize.Y - ShapeExRenderSize.Y;

                for (int ic = 0; ic < Points.Count; ic++)
                    PPOINT.Add(new Point(Points[ic].X + X, Points[ic].Y + Y));
            }

            Pen p = null;

            if (Line != null)
            {
                // The pen is built first and dropped when LineUse is false. The fill still goes
                // through SETBACKFILL with a null pen, so a polygon can be filled without an
                // outline.
                p = DrawClass.SETLineStyle(Line.LineColor.ToSolidColorBrush(), Line.LineThickness, Line.LineDash, false);

                if (Line.LineUse == true)
                {
                    if (p.CanFreeze) p.Freeze();
                }
                else
                {
                    p = null;
                }

                // In the run, stop and link simulation modes the outline also disappears on
                // blink-off ticks; in other modes it stays visible whatever the blink counter
                // holds.
                if (isSimulation == SimulationModes.RunSimulation || isSimulation == SimulationModes.StopSimulation || isSimulation == SimulationModes.LinkSimulation) //정지,실행상태에서값이아닌 조건에의 점멸상태
                {
                    if (BlinkFunc.BlinkCheck(BlinkCnt, Line) == false) p = null;
                }
            }


            if (isOnlyDrawing == false)
            {
                // Only on-screen draws replace the hit-test geometry, so drawing with
                // isOnlyDrawing leaves mouse checks on the element's own shape.
                MouseCheckGeo = ixsaFen.Geometry.DrawPolygon(PPOINT);

                SETBACKFILL(MouseCheckGeo, gr, PData, Fill, p, DrawSize,BlinkCnt);
            }
            else
            {
                SETBACKFILL(ixsaFen.Geometry.DrawPolygon(PPOINT), gr, PData, Fill, p, DrawSize, BlinkCnt);
            }

            DrawingText(ChartData, gr, PData, DrawSize, PROJECTDEFINE.BitmapFontInfo);

            // A null background is treated the same as NoFill.
            if (Back == null || Back.FillMode == FillMode.NoFill) IsFillIsNotSelected(true);
            else IsFillIsNotSelected(false);

            // Called last so anything the base draws lands above the polygon and text.
            base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
        }

        /// <summary>
        /// 그린다 (미리보기)
        /// </summary>
        /// <param name="gr">DrawingContext</param>
        /// <param name="ShapeExSize">크기</param>
        public void OnRenderDrawingPreview(Canvas Parent, DrawPolygon _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
        {
            // Rebinds this instance to the given data and project; the shadow is set on Parent
            // instead of on this element.
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Angle = DrawData.GraphicLayer.Angle;
            Parent.Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect();


            Rect DrawSize = new Rect();
            if (isOnlyDrawing == false) DrawSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else DrawSize = ShapeExSize;

            var Back = DrawData.GraphicLayer.Background[0];
            var ChartData = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            if (Back != null) SETBACK(Back, gr, PData, DrawSize,BlinkCnt);

            var PPD = ProjectDataFuncEx.GetProjectPath(PData);

            var Fill = DrawData.GraphicLayer.FigureFill[0];
            var Line = DrawData.GraphicLayer.FigureLine[0];

            List<Point> PPOINT = new List<Point>();

            // Points are rebuilt from the stored figure points and scaled so their bounding box
            // fits ShapeExSize: a 100 by 50 box drawn into 200 by 100 gives W = H = 2, moving (10,
            // 20) to (20, 40).
            Points = PointFunc.PointTrans(DrawData.GraphicLayer.Point);
            Rect CalcSize = PointFunc.PointTransRect(DrawData.GraphicLayer.Point);

            var W = ShapeExSize.Width / CalcSize.Width;
            var H = ShapeExSize.Height / CalcSize.Height;

            for (int ic = 0; ic < Points.Count; ic++)
                Points[ic] = new Point(Points[ic].X * W, Points[ic].Y * H);

            // ShapeExRenderSize is recomputed from the scaled points, so the offset step below
            // measures from the new bounds and the element keeps these values after the preview.
            ShapeExRenderSize = PointFunc.PointTransRect(PointFunc.PointTrans(Points));

            if (isOnlyDrawing == false)
            {
                for (int ic = 0; ic < Points.Count; ic++)
                    PPOINT.Add(new Point(Points[ic].X - ShapeExSize.X, Points[ic].Y - ShapeExSize.Y));
            }
            else
            {
                var X = ShapeExSize.X - ShapeExRenderSize.X;
                var Y = ShapeExSize.Y - ShapeExRenderSize.Y;

                for (int ic = 0; ic < Points.Count; ic++)
                    PPOINT.Add(new Point(Points[ic].X + X, Points[ic].Y + Y));
            }


            Pen p = null;

            if (Line != null)
            {
                p = DrawClass.SETLineStyle(Line.LineColor.ToSolidColorBrush(), Line.LineThickness, Line.LineDash, false);

                if (Line.LineUse == true)
                {
                    if (p.CanFreeze) p.Freeze();
                }
                else
                {
                    p = null;
                }

                if (isSimulation == SimulationModes.RunSimulation || isSimulation == SimulationModes.StopSimulation || isSimulation == SimulationModes.LinkSimulation) //정지,실행상태에서값이아닌 조건에의 점멸상태
                {
                    if (BlinkFunc.BlinkCheck(BlinkCnt, Line) == false) p = null;
                }
            }


            if (isOnlyDrawing == false)
            {
                MouseCheckGeo = ixsaFen.Geometry.DrawPolygon(PPOINT);

                SETBACKFILL(MouseCheckGeo, gr, PData, Fill, p, DrawSize,BlinkCnt);
            }
            else
            {
                SETBACKFILL(ixsaFen.Geometry.DrawPolygon(PPOINT), gr, PData, Fill, p, DrawSize, BlinkCnt);
            }

            DrawingText(ChartData, gr, PData, DrawSize, PROJECTDEFINE.BitmapFontInfo);

            if (Back == null || Back.FillMode == FillMode.NoFill) IsFillIsNotSelected(true);
            else IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
        }

        /// <summary>
        /// 마우스체크
        /// </summary>
        /// <param name="pt">마우스위치</param>
        /// <returns>탐색결과</returns>
        public override bool isMouseOverCheck(Point pt)
        {
            // A point inside the polygon counts as a hit whenever a non-null background entry
            // exists, whatever its FillMode. Otherwise only the stroke, widened by the first
            // line's thickness, counts, and the base check decides the rest.
            if (DrawData.GraphicLayer.Background.Count > 0)
            {
                var Back = DrawData.GraphicLayer.Background[0];

                if (Back != null)
                {
                        if (MouseCheckGeo.FillContains(pt)) return true;
                }
            }
            if (DrawData.GraphicLayer.FigureLine.Count > 0)
            {
                var Line = DrawData.GraphicLayer.FigureLine[0];

                if (Line != null)
                {
                    if (MouseCheckGeo.StrokeContains(new Pen(Line.LineColor.ToSolidColorBrush(),
                        Line.LineThickness), pt)) return true;
                }
            }

            return base.isMouseOverCheck(pt);
        }
    }
}
