/*
 * Draws a straight line element, with optional marker shapes at each end, between two stored
 * points, and answers whether a mouse point hits it. Load links the line data and project data and
 * calls RefreshItem, which copies layer settings and asks for a redraw. OnRender then calls
 * OnRenderDrawing, which draws the background, the line through CoreLine, both end markers through
 * DrawingPoint, an invisible wider outline and the text, and finally calls the base drawing. On
 * screen, that pass also moves the shared geometries that isMouseOverCheck tests, so hit testing
 * follows the last on-screen render. CoreLine can clip multi-stripe line styles to quads built by
 * DrawRectMask and ClipDraw, and the two animation methods turn the stored animation data into
 * calls to the base path or rotation animators.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;

using System.Windows.Resources;
using LibrarySolution;
using sydetro;
using System.Windows.Media.Effects;
using System.Windows.Input;
using System.Linq;
using System.Windows.Documents;
using GraphicDrawingPannelLibrary;
using System.IO.Compression;
using System.Windows.Threading;
using static System.FormattableString;
using static ClientSolution.MainWindow;
using Type = sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// 직선 그래픽 요소
    /// </summary>
    public class DrawLineEx : ShapeEx
    {
        /// <summary>
        /// 프로젝트 데이터
        /// </summary>
        private ProjectData PData;
        
        /// <summary>
        /// 드로우 라인 데이터
        /// </summary>
        public DrawLine DrawData;                

        /// <summary>
        /// 외각선 영역
        /// </summary>
        System.Windows.Media.LineGeometry GeoRectout = new System.Windows.Media.LineGeometry();

        /// <summary>
        /// Line geometry reused across renders: CoreLine rewrites its end points during each
        /// on-screen draw, and it is also the first child of RectGeometry, so hit testing sees the
        /// latest line.
        /// </summary>
        private System.Windows.Media.LineGeometry LineGeo = new System.Windows.Media.LineGeometry();
        /// <summary>
        /// Start marker geometry group; the constructor adds it to RectGeometry as the second
        /// child, and on-screen renders pass it to DrawingPoint.
        /// </summary>
        private System.Windows.Media.GeometryGroup StartPointgeoGr = new System.Windows.Media.GeometryGroup();
        /// <summary>
        /// End marker geometry group; the constructor adds it to RectGeometry as the third child,
        /// and on-screen renders pass it to DrawingPoint.
        /// </summary>
        private System.Windows.Media.GeometryGroup EndPointgeoGr = new System.Windows.Media.GeometryGroup();
        /// <summary>
        /// Combined hit-test geometry for isMouseOverCheck, holding the line, both marker groups
        /// and the outline line in that order.
        /// </summary>
        private System.Windows.Media.GeometryGroup RectGeometry = new System.Windows.Media.GeometryGroup();

        /// <summary>
        /// 직선 그래픽 요소
        /// </summary>
        public DrawLineEx()
        {
            // The order of these adds is relied on: isMouseOverCheck reads Children[3] and expects
            // it to be GeoRectout, the fourth child added here.
            RectGeometry.Children.Add(LineGeo);
            RectGeometry.Children.Add(StartPointgeoGr);
            RectGeometry.Children.Add(EndPointgeoGr);
            RectGeometry.Children.Add(GeoRectout);
            // Nonzero makes FillContains treat any area enclosed by any child as filled, so a
            // point inside a closed marker counts as a hit even where the children overlap.
            RectGeometry.FillRule = System.Windows.Media.FillRule.Nonzero;
        }
        /// <summary>
        /// 초기 로드
        /// </summary>
        /// <param name="_DrawData"></param>
        /// <param name="_PData"></param>
        public void Load(DrawLine _DrawData, ProjectData _PData)
        {
            // ObjectData (the base-class view) and DrawData point to the same DrawLine instance,
            // so changes made through one are seen through the other.
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            // The address list is built from the project data and this line's data before the
            // first refresh, so PData must be set on the line above first.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            // Copies the layer settings into this element and asks WPF for a first redraw.
            RefreshItem();
        }
        /// <summary>
        /// 전체 새로 고침
        /// </summary>
        public override void RefreshItem()
        {
            // With no data loaded, only the base refresh runs and no layer settings are copied.
            if (DrawData != null)
            {
                // Key, group id and angle are copied from the graphic layer on every refresh, so
                // edits to the layer take effect here.
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                // Shared default refresh for the layer settings common to all shape elements; it
                // runs before the shadow effect and blink flag are applied below.
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                //---------------------------------------
                //모양 효과
                //---------------------------------------                   
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0d);
                // Stores the layer's blink setting on the element; OnRenderDrawing decides
                // separately from BlinkCnt whether the line is drawn in the current pass.
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // The simulation refresh hook is set to do nothing, so simulation updates trigger
                // no extra work for a line.
                SimulationRefreshAction = (e) =>
                {
                };
                // The text refresh only redraws when the first character setting exists and is in
                // use; the Count check keeps Char[0] from being read on an empty list.
                RefreshTextAction = (e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                            if (DrawData.GraphicLayer.Char[0].UseChar)
                                this.InvalidateVisual();
                    }
                };
                // InvalidateVisual schedules OnRender, which is where the new settings are
                // actually drawn.
                this.InvalidateVisual();
            }
            // The base refresh runs whether or not DrawData is set.
            base.RefreshItem();
        }

        /// <summary>
        /// 화면 랜더링
        /// </summary>
        /// <param name="gr"></param>
        protected override void OnRender(DrawingContext gr)
        {
            // Normal screen drawing always uses the element's own render rectangle with
            // isOnlyDrawing left false, so the shared geometries used for hit testing are updated.
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// Drawing화면 랜더링하는 곳
        /// </summary>
        /// <param name="gr"></param>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
        {
            // The text area is local when drawing on screen. For example, ShapeExSize
            // (100,200,80,40) gives (0,0,80,40); with isOnlyDrawing the rectangle is used as
            // given.
            Rect FontSize = new Rect();
            if (!isOnlyDrawing)
                FontSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                FontSize = ShapeExSize;

            // Only the first entry of each setting list is used, so each list must hold at least
            // one entry when a render runs.
            LineSetting LINEDATA = DrawData.GraphicLayer.FigureLine[0];
            FillSetting BackgroundDATA = DrawData.GraphicLayer.Background[0];
            CharSetting CHARDATA = DrawData.GraphicLayer.Char[0];

            // The inherited OUTLINE field is refreshed from the first outline setting on every
            // render, before the base drawing at the end reads it.
            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            //---------------------------------------
            //배경 출력
            //---------------------------------------
            if (BackgroundDATA != null)
            {
                // The background is drawn first so the line, markers and text paint over it;
                // BlinkCnt is passed so the background can follow the blink phase.
                if (!isOnlyDrawing) SETBACK(BackgroundDATA, gr, PData, new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height), BlinkCnt);
                else SETBACK(BackgroundDATA, gr, PData, ShapeExSize, BlinkCnt);
            }

            //---------------------------------------
            //상태에 따른 소자 깜빡임 여부
            //---------------------------------------
            bool isBlink = true;
            // Blinking applies only in the two simulation modes and in execute mode; in any other
            // mode isBlink stays true and the line is always drawn.
            if (isSimulation == SimulationModes.CommunicationSimulation || isSimulation == SimulationModes.DevelopSimulationMode || isSimulation == SimulationModes.ExcuteMode)
            {
                if (BlinkFunc.BlinkCheck(BlinkCnt, LINEDATA))
                    isBlink = true;
                else
                    isBlink = false;
            }

            // RectRenderSize stays an empty Rect when the line is hidden by blinking, and in
            // isOnlyDrawing mode that empty rect is what the base drawing receives.
            Rect RectRenderSize = new Rect();
            if (isBlink)
            {
                // Marker size grows with line thickness. For example, with thickness 2 the markers
                // are PointDefaultSize + 6 units across.
                double adjRealSize = PROJECTDEFINE.PointDefaultSize + LINEDATA.LineThickness * 3;
                Point SPoint = new Point();
                Point EPoint = new Point();

                //---------------------------------------
                //라인 좌표 계산
                //---------------------------------------
                if (!isOnlyDrawing)
                {
                    // Points hold the ends in the parent's coordinates and are moved into local
                    // space. For example, Points[0] (110,220) with ShapeExSize at (100,200)
                    // becomes (10,20).
                    SPoint = new Point(Points[0].X - ShapeExSize.X, Points[0].Y - ShapeExSize.Y);
                    EPoint = new Point(Points[1].X - ShapeExSize.X, Points[1].Y - ShapeExSize.Y);

                    CoreLine(gr, LineGeo, SPoint, EPoint, LINEDATA, adjRealSize);
                }
                else
                {
                    // In isOnlyDrawing mode, the points are shifted by the offset between the
                    // target rectangle and this element's render rectangle. For example, a target
                    // X of 300 and a render X of 100 give movX 200, so a point at X 110 is drawn
                    // at 310.
                    double movX = ShapeExSize.X - ShapeExRenderSize.X;
                    double movY = ShapeExSize.Y - ShapeExRenderSize.Y;

                    SPoint = new Point(Points[0].X + movX, Points[0].Y + movY);
                    EPoint = new Point(Points[1].X + movX, Points[1].Y + movY);

                    // A throwaway LineGeometry is used here so that drawing elsewhere leaves
                    // LineGeo, and so hit testing, unchanged.
                    CoreLine(gr, new LineGeometry(), SPoint, EPoint, LINEDATA, adjRealSize);
                    // Rect(Point, Point) builds the bounding box of the two ends in either order.
                    // For example, (50,10) and (20,40) give (20,10,30,30).
                    RectRenderSize = new Rect(SPoint, EPoint);
                }

                //---------------------------------------
                //라인 포인트 출력
                //---------------------------------------
                if (!isOnlyDrawing) DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[0], true, adjRealSize, StartPointgeoGr, EndPointgeoGr);
                else DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[0], true, adjRealSize, new GeometryGroup(), new GeometryGroup());

                // The end marker uses PointShape[1], so the PointShape list needs two entries; it
                // is drawn after the start marker and paints over it where they overlap.
                if (!isOnlyDrawing) DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[1], false, adjRealSize, StartPointgeoGr, EndPointgeoGr);
                else DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[1], false, adjRealSize, new GeometryGroup(), new GeometryGroup());

                // GeoRectout is moved only during on-screen drawing, because isMouseOverCheck
                // tests it as RectGeometry.Children[3].
                if (!isOnlyDrawing)
                {
                    GeoRectout.StartPoint = SPoint;
                    GeoRectout.EndPoint = EPoint;
                    // The transparent pen, OutLineMargin wider than the line, draws nothing
                    // visible but gives the rendered visual a wider stroke area around the line.
                    gr.DrawGeometry(null, new Pen(Brushes.Transparent, (LINEDATA.LineThickness + OutLineMargin)), GeoRectout);
                }
            }

            //---------------------------------------
            //문구 출력
            //---------------------------------------
            DrawingText(CHARDATA, gr, PData, FontSize, PROJECTDEFINE.BitmapFontInfo);

            //---------------------------------------
            //해칭 사용으로 배경색 선택 해제 못하게 변경
            //---------------------------------------
            if (BackgroundDATA.FillMode == FillMode.Stretch) IsFillIsNotSelected(true);
            else IsFillIsNotSelected(false);

            //---------------------------------------
            //알람/컨트롤 타일 출력
            //---------------------------------------
            if (isOnlyDrawing == true) base.OnRenderDrawing(gr, RectRenderSize, isOnlyDrawing);
            else base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
        }

        /// <summary>
        /// 프리뷰 랜더링하는 곳
        /// </summary>
        /// <param name="gr"></param>
        public void OnRenderDrawingPreview(Canvas Parent, DrawLine _DrawData ,ProjectData _PData, DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
        {
            // The preview takes its data as arguments instead of going through Load, so
            // AddressList is not built and RefreshItem is not run; only Angle and the effect are
            // applied below.
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            //---------------------------------------
            //각도 설정
            //---------------------------------------
            Angle = DrawData.GraphicLayer.Angle;

            //---------------------------------------
            //모양 효과
            //---------------------------------------                
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0d);

            // Same text-area rule as OnRenderDrawing: local origin unless isOnlyDrawing is set.
            Rect FontSize = new Rect();
            if (!isOnlyDrawing) FontSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else FontSize = ShapeExSize;

            LineSetting LINEDATA = DrawData.GraphicLayer.FigureLine[0];
            FillSetting BackgroundDATA = DrawData.GraphicLayer.Background[0];
            CharSetting CHARDATA = DrawData.GraphicLayer.Char[0];

            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            //---------------------------------------
            //배경 출력
            //---------------------------------------
            if (BackgroundDATA != null)
            {
                if (!isOnlyDrawing) SETBACK(BackgroundDATA, gr, PData, new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height), BlinkCnt);
                else SETBACK(BackgroundDATA, gr, PData, ShapeExSize, BlinkCnt);
            }

            //---------------------------------------
            //상태에 따른 소자 깜빡임 여부
            //---------------------------------------
            bool isBlink = true;
            // Same blink rule as OnRenderDrawing: the line is hidden only in a simulation or
            // execute mode when BlinkCheck returns false.
            if (isSimulation == SimulationModes.CommunicationSimulation || isSimulation == SimulationModes.DevelopSimulationMode || isSimulation == SimulationModes.ExcuteMode)
            {
                if (BlinkFunc.BlinkCheck(BlinkCnt, LINEDATA))
                    isBlink = true;
                else
                    isBlink = false;
            }

            if (isBlink)
            {
                double adjRealSize = PROJECTDEFINE.PointDefaultSize + LINEDATA.LineThickness * 3;
                // The preview ignores Points and runs the line from the top-left to the
                // bottom-right corner of the given rectangle. For example, Rect(0,0,40,20) draws
                // from (0,0) to (40,20). The shared LineGeo is passed here in both modes.
                Point SPoint = ShapeExSize.TopLeft;
                Point EPoint = ShapeExSize.BottomRight;

                //---------------------------------------
                //라인 출력
                //---------------------------------------
                CoreLine(gr, LineGeo, SPoint, EPoint, LINEDATA, adjRealSize);

                //---------------------------------------
                //라인 포인트 출력
                //---------------------------------------
                if (!isOnlyDrawing) DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[0], true, adjRealSize, StartPointgeoGr, EndPointgeoGr);
                else DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[0], true, adjRealSize, new GeometryGroup(), new GeometryGroup());

                // Second end marker from PointShape[1], placed at the bottom-right corner.
                if (!isOnlyDrawing) DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[1], false, adjRealSize, StartPointgeoGr, EndPointgeoGr);
                else DrawingPoint(gr, SPoint, EPoint, DrawData.GraphicLayer.PointShape[1], false, adjRealSize, new GeometryGroup(), new GeometryGroup());

                // Unlike OnRenderDrawing, the preview moves GeoRectout in both modes before
                // drawing the transparent outline.
                GeoRectout.StartPoint = SPoint;
                GeoRectout.EndPoint = EPoint;
                gr.DrawGeometry(null, new Pen(Brushes.Transparent, (LINEDATA.LineThickness + OutLineMargin)), GeoRectout);
            }

            //---------------------------------------
            //문구 출력
            //---------------------------------------
            DrawingText(CHARDATA, gr, PData, FontSize, PROJECTDEFINE.BitmapFontInfo);

            //---------------------------------------
            //해칭 사용으로 배경색 선택 해제 못하게 변경
            //---------------------------------------
            if (BackgroundDATA.FillMode == FillMode.Stretch) IsFillIsNotSelected(true);
            else IsFillIsNotSelected(false);

            //---------------------------------------
            //알람/컨트롤 타일 출력
            //---------------------------------------
            base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
        }

        #region 기능함수
        /// <summary>
        /// Builds the line into its own DrawingGroup: it optionally pushes a stripe clip, makes the
        /// pen, swaps in triangle caps and moved ends for certain end styles, snaps to pixel
        /// guidelines, draws, and then places the whole group on gr. The passed LineGeometry is
        /// left holding the end points actually drawn.
        /// </summary>
        private void CoreLine(DrawingContext gr, LineGeometry DrawLine, Point StartPoint, Point EndPoint, LineSetting LINE, double RealSize)
        {
            DrawLine.StartPoint = StartPoint;
            DrawLine.EndPoint = EndPoint;
            DrawingGroup gp = new DrawingGroup();
            using (DrawingContext r = gp.Open())
            {
                // A clip is applied only to multi-stripe styles that are thick enough: Group needs
                // more than 2, OuterFrame and InnerFrame need more than 3, and Mixture needs more
                // than 4. For example, a Mixture line of thickness 4 is drawn unclipped. The clip
                // is built from the end points before any triangle adjustment below.
                if (LINE.LineStyle != LineStyleMode.Solid)
                {
                    switch (LINE.LineStyle)
                    {
                        case LineStyleMode.Group:
                            if (LINE.LineThickness > 2)
                                r.PushClip(ClipDraw(LINE, DrawLine));
                            break;
                        case LineStyleMode.OuterFrame:
                            if (LINE.LineThickness > 3)
                                r.PushClip(ClipDraw(LINE, DrawLine));
                            break;
                        case LineStyleMode.InnerFrame:
                            if (LINE.LineThickness > 3)
                                r.PushClip(ClipDraw(LINE, DrawLine));
                            break;
                        case LineStyleMode.Mixture:
                            if (LINE.LineThickness > 4)
                                r.PushClip(ClipDraw(LINE, DrawLine));
                            break;
                    }
                }
                // The pen comes from the first line setting's colour, thickness and dash; its caps
                // may be changed below before it is frozen.
                Pen p = DrawClass.SETLineStyle(LINE.LineColor.ToSolidColorBrush(0), LINE.LineThickness, LINE.LineDash, true);

                // For ERD, InerZone or OuterZone start markers, the start gets a triangular cap
                // and is moved by GetTrianglePoint, using the angle measured from the end point
                // toward the start point.
                if (DrawData.GraphicLayer.PointShape[0].PointStyle == PointStyleFlag.ERD || DrawData.GraphicLayer.PointShape[0].PointStyle == PointStyleFlag.InerZone || DrawData.GraphicLayer.PointShape[0].PointStyle == PointStyleFlag.OuterZone)
                {
                    p.StartLineCap = PenLineCap.Triangle;
                    DrawLine.StartPoint = DrawClass.GetTrianglePoint(DrawData.GraphicLayer.PointShape[0].PointStyle, StartPoint, RealSize, iasm.MathEx.Point_GradeAngle(EndPoint, StartPoint, Type.AngleStart.AbsoluteAngle, Type.AngleCourse.Clock));
                }

                // The same treatment for the end marker, with the angle measured from the start
                // point toward the end point.
                if (DrawData.GraphicLayer.PointShape[1].PointStyle == PointStyleFlag.ERD || DrawData.GraphicLayer.PointShape[1].PointStyle == PointStyleFlag.InerZone || DrawData.GraphicLayer.PointShape[1].PointStyle == PointStyleFlag.OuterZone)
                {
                    p.EndLineCap = PenLineCap.Triangle;
                    DrawLine.EndPoint = DrawClass.GetTrianglePoint(DrawData.GraphicLayer.PointShape[1].PointStyle, EndPoint, RealSize, iasm.MathEx.Point_GradeAngle(StartPoint, EndPoint, Type.AngleStart.AbsoluteAngle, Type.AngleCourse.Clock));
                }
                // The pen is frozen only after both caps are set, since a frozen pen can no longer
                // be changed.
                if (p.CanFreeze) p.Freeze();

                // The guidelines sit half a pen width past each end coordinate so the stroke edges
                // snap to device pixels. For example, thickness 3 at X 10 gives a guideline at
                // 11.5.
                GuidelineSet guidelines = new GuidelineSet();
                guidelines.GuidelinesX.Add(DrawLine.StartPoint.X + p.Thickness / 2);
                guidelines.GuidelinesX.Add(DrawLine.EndPoint.X + p.Thickness / 2);
                guidelines.GuidelinesY.Add(DrawLine.StartPoint.Y + p.Thickness / 2);
                guidelines.GuidelinesY.Add(DrawLine.EndPoint.Y + p.Thickness / 2);

                // The guidelines wrap only the DrawGeometry call below; the Pop after it removes
                // them, while a pushed clip stays in effect until the context closes.
                r.PushGuidelineSet(guidelines);

                r.DrawGeometry(null, p, DrawLine);

                r.Pop();
                r.Close();
            }

            // The finished group is drawn onto the caller's context in one call, so the clip and
            // guidelines never touch anything else drawn on gr.
            gr.DrawDrawing(gp);
        }

        /// <summary>
        /// Draws one end marker: a square of side RealSize centred on the chosen end, filled with a
        /// shape turned by the line angle. For example, Start (10,20) with RealSize 8 gives the
        /// area (6,16,8,8).
        /// </summary>
        private void DrawingPoint(DrawingContext gr, Point Start, Point End, PointSetting PointInfo, bool isStartDraw, double RealSize, GeometryGroup StartPointgeoGr, GeometryGroup EndPointgeoGr)
        {
            Rect PointArea = new Rect();
            if (isStartDraw)
            {
                //포인트 영역
                PointArea = new Rect(new Point(Start.X - RealSize / 2, Start.Y - RealSize / 2), new Size(RealSize, RealSize));
            }
            else
            {
                //포인트 영역
                PointArea = new Rect(new Point(End.X - RealSize / 2, End.Y - RealSize / 2), new Size(RealSize, RealSize));
            }
            // isStartDraw picks both the point the marker is placed on and the direction used for
            // its angle.
            Point Point;
            if (isStartDraw) Point = Start;
            else Point = End;

            // This local Angle hides the element's Angle property. It is measured from the
            // opposite end toward the marker's own end, matching the angle CoreLine uses for
            // triangle caps.
            double Angle = 0;
            if (isStartDraw) Angle = iasm.MathEx.Point_GradeAngle(End, Start, Type.AngleStart.AbsoluteAngle, Type.AngleCourse.Clock);
            else Angle = iasm.MathEx.Point_GradeAngle(Start, End, Type.AngleStart.AbsoluteAngle, Type.AngleCourse.Clock);

            // DrawPointNew builds the marker geometry from the point, its area, the style, the
            // size and the angle; the local DrawPoint is what gets drawn.
            GeometryGroup DrawPoint = new GeometryGroup();
            if (isStartDraw)
            {
                StartPointgeoGr = DrawClass.DrawPointNew(Point, PointArea, PointInfo.PointStyle, RealSize, Angle);
                DrawPoint = StartPointgeoGr;
            }
            else
            {
                EndPointgeoGr = DrawClass.DrawPointNew(Point, PointArea, PointInfo.PointStyle, RealSize, Angle);
                DrawPoint = EndPointgeoGr;
            }
            // The geometry is frozen before drawing because it is not changed again.
            if (DrawPoint.CanFreeze) DrawPoint.Freeze();

            // UserZone markers are outlined with a 1-unit pen in the marker colour; every other
            // style is filled with that colour and has no outline.
            if (PointInfo.PointStyle == PointStyleFlag.UserZone)
                gr.DrawGeometry(null, new Pen(PointInfo.PointColor.ToSolidColorBrush(0), 1), DrawPoint);
            else
                gr.DrawGeometry(PointInfo.PointColor.ToSolidColorBrush(0), null, DrawPoint);
        }

        /// <summary>
        /// Checks, in order, a fill hit on the combined geometry, a stroke hit at line thickness,
        /// and a stroke hit on the outline line at thickness plus OutLineMargin, before falling
        /// back to the base check. Its geometries hold the positions from the last on-screen
        /// render.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            // FillContains catches points inside closed marker shapes; the line and outline, being
            // single segments, are caught by the two StrokeContains checks that follow.
            if (RectGeometry.FillContains(pt))
                return true;
            else if (RectGeometry.StrokeContains(new Pen(Brushes.Blue, DrawData.GraphicLayer.FigureLine[0].LineThickness), pt))
                return true;
            else if (RectGeometry.Children[3].StrokeContains(new Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine[0].LineThickness + OutLineMargin), pt))
                return true;
            else
                return base.isMouseOverCheck(pt);
        }
        #endregion

        #region 애니메이션
        /// <summary>
        /// 동작 이미지
        /// </summary>
        public void StartAnimationPath()
        {
            // Does nothing unless move animation is enabled on this line's data.
            if (DrawData.Animation.UseMoveAni)
            {
                // Each entry in PointsInfo becomes one path. Its points go through PointTrans and
                // are then made local by subtracting the render origin, so a point at (150,80)
                // with the render origin at (100,50) becomes (50,30).
                Type.HwCommList<Type.HwCommList<Point>> Moves = new Type.HwCommList<Type.HwCommList<Point>>();
                foreach (AnimationMovePointInfo Point in DrawData.Animation.MoveAni.PointsInfo)
                {
                    Type.HwCommList<Point> Point2 = new Type.HwCommList<Point>();
                    foreach (Point item in PointFunc.PointTrans(Point.Points)) Point2.Add(new Point(item.X - ShapeExRenderSize.X, item.Y - ShapeExRenderSize.Y));
                    Moves.Add(Point2);
                }

                // A Bit condition starts every path in Single mode.
                if (DrawData.Animation.MoveAni.ConditionInfo.DeviceType == AnimationConditionAddressType.Bit)
                {
                    AnimationPathStart
                    (
                        DrawData.Animation.MoveAni.ConditionInfo.UseRepeat,
                        ShapeExRenderSize.Size,
                        DrawData.Animation.MoveAni.BeginMoveTimes,
                        Moves,
                        isBitSingleMove: ShapeEx.AnmationClass.AnimationMode.Single
                    );
                }
                else if (DrawData.Animation.MoveAni.ConditionInfo.DeviceType == AnimationConditionAddressType.Word)
                {
                    // A Word condition with EqualTo starts one randomly chosen path in Multi mode;
                    // rnd.Next(0, Count) gives an index from 0 to Count - 1, so at least one path
                    // is needed.
                    Random rnd = new Random();
                    int RndCnt = rnd.Next(0, Moves.Count);

                    // Only EqualTo and EqualTo_Or_LessThan start a move animation here; any other
                    // word condition starts nothing.
                    if (DrawData.Animation.MoveAni.ConditionInfo.Word_Condition == AnimationConditionWordType.EqualTo)
                    {
                        AnimationPathStart
                        (
                            DrawData.Animation.MoveAni.ConditionInfo.UseRepeat,
                            ShapeExRenderSize.Size,
                            DrawData.Animation.MoveAni.BeginMoveTimes,
                            new Type.HwCommList<Type.HwCommList<Point>>() { Moves[RndCnt] },
                            isBitSingleMove: ShapeEx.AnmationClass.AnimationMode.Multi
                        );
                    }
                    else if (DrawData.Animation.MoveAni.ConditionInfo.Word_Condition == AnimationConditionWordType.EqualTo_Or_LessThan)
                    {
                        // EqualTo_Or_LessThan passes every path in Single mode, as the Bit case
                        // does.
                        AnimationPathStart
                        (
                            DrawData.Animation.MoveAni.ConditionInfo.UseRepeat,
                            ShapeExRenderSize.Size,
                            DrawData.Animation.MoveAni.BeginMoveTimes,
                            Moves,
                            isBitSingleMove: ShapeEx.AnmationClass.AnimationMode.Single
                        );
                    }
                }
            }
        }

        /// <summary>
        /// 회전 이미지
        /// </summary>
        public void StartAnimationAngle()
        {
            // Does nothing unless rotation animation is enabled on this line's data.
            if (DrawData.Animation.UseRotateAni)
            {
                List<double> AngleList = new List<double>();
                List<bool> DirectList = new List<bool>();
                // Angles and directions are gathered in the same order; Forward is stored as true
                // and Reverse as false.
                foreach (AnimationRotateAngleinfo Values in DrawData.Animation.RotateAni.RotateValues)
                {
                    AngleList.Add(Values.AngleValue);
                    switch (Values.RotateDirect)
                    {
                        case ClockDirection.Reverse: DirectList.Add(false); break;
                        case ClockDirection.Forward: DirectList.Add(true); break;
                    }
                }

                // A Bit condition passes all angles and directions in Single mode.
                if (DrawData.Animation.RotateAni.ConditionInfo.DeviceType == AnimationConditionAddressType.Bit)
                {
                    AnimationAngleStart
                    (
                        DrawData.Animation.RotateAni.ConditionInfo.UseRepeat,
                        DrawData.Animation.RotateAni.BeginRotationTimes,
                        AngleList,
                        DirectList,
                        isBitSingleMove: AnmationClass.AnimationMode.Single
                    );
                }
                else if (DrawData.Animation.RotateAni.ConditionInfo.DeviceType == AnimationConditionAddressType.Word)
                {
                    // Only EqualTo and EqualTo_Or_LessThan start a rotation here; any other word
                    // condition starts nothing.
                    if (DrawData.Animation.RotateAni.ConditionInfo.Word_Condition == AnimationConditionWordType.EqualTo)
                    {
                        // One angle is picked at random and started in Multi mode, while the full
                        // direction list is still passed in. The angle list needs at least one
                        // entry for the index to exist.
                        Random rnd = new Random();
                        double RndValue = AngleList[rnd.Next(0, AngleList.Count)];
                        AnimationAngleStart
                        (
                            DrawData.Animation.RotateAni.ConditionInfo.UseRepeat,
                            DrawData.Animation.RotateAni.BeginRotationTimes,
                            new List<double>() { RndValue },
                            DirectList,
                            isBitSingleMove: AnmationClass.AnimationMode.Multi
                        );
                    }
                    else if (DrawData.Animation.RotateAni.ConditionInfo.Word_Condition == AnimationConditionWordType.EqualTo_Or_LessThan)
                    {
                        // EqualTo_Or_LessThan passes every angle in Single mode, as the Bit case
                        // does.
                        AnimationAngleStart
                        (
                            DrawData.Animation.RotateAni.ConditionInfo.UseRepeat,
                            DrawData.Animation.RotateAni.BeginRotationTimes,
                            AngleList,
                            DirectList,
                            isBitSingleMove: AnmationClass.AnimationMode.Single
                        );
                    }
                }
            }
        }
        #endregion

        #region Clipping

        /// <summary>
        /// 랜더링 좌표 가져오기
        /// </summary>
        public Point[] DrawRectMask(LineStyleMode lsMode, double myWidth, Point startPT, Point endPT)
        {
            // Builds the corner points of the stripe clip quads. Each point is offset from startPT
            // or endPT by a distance along the direction given by Sin and Cos at the line angle
            // plus 90 degrees, with Default or Opposite passed as the calculation type. Each run
            // of four points (start, start, end, end) forms one quad for ClipDraw.
            double devider = 0;
            double PtHight = 0;

            double tempRadian = iasm.MathEx.TriFunc_PointToRadian(startPT.X, startPT.Y, endPT.X, endPT.Y);
            double tempAngle = iasm.MathEx.TriFunc_RadianToAngle(tempRadian);
            // Adding 90 degrees turns the line direction into its perpendicular, so the offsets
            // move across the line's width rather than along it.
            double Sin = iasm.MathEx.TriFunc_AngleToSin(tempAngle + 90);
            double Cos = iasm.MathEx.TriFunc_AngleToCos(tempAngle + 90);

            // PtSorts splits the width into fifths for Mixture. For example, width 10 gives
            // PtHight 2, devider 1 and PtSorts 1, 3 and 5.
            double[] PtSorts = new double[3];
            PtHight = myWidth / 5;

            devider = PtHight / 2;
            PtSorts[0] = devider;
            PtSorts[1] = PtHight + devider;
            PtSorts[2] = PtHight * 2 + devider;
            // Mixture needs three quads (12 points) and the other styles need two (8). A style
            // outside the switch gets back eight points left at the default (0,0).
            Point[] rets = null;
            if (lsMode == LineStyleMode.Mixture)
            {
                rets = new Point[12];
            }
            else
            {
                rets = new Point[8];
            }

            switch (lsMode)
            {
                case LineStyleMode.Group:
                    double OuterPos = 0;
                    double InnerPos = 0;
                    double OuterPos2 = 0;
                    double InnerPos2 = 0;
                    // For a width divisible by 3, the inner offset is a sixth of the width: for
                    // example, 9 gives OuterPos 4.5 and InnerPos 1.5. Otherwise the whole-number
                    // third is subtracted from half the width: for example, 10 gives TempNum 3,
                    // OuterPos 5 and InnerPos 2.
                    if (myWidth % 3 == 0)
                    {
                        OuterPos2 = OuterPos = myWidth / 2;
                        InnerPos2 = InnerPos = myWidth / 3 / 2;
                    }
                    else
                    {
                        int TempNum = (int)(myWidth / 3);
                        OuterPos = myWidth / 2;
                        InnerPos = OuterPos - (TempNum * 1);

                        OuterPos2 = myWidth / 2;
                        InnerPos2 = OuterPos2 - TempNum;
                    }

                    // The first quad spans InnerPos to OuterPos on the Default side, and
                    // rets[4..7] repeat it with the Opposite type, giving one quad on each side of
                    // the line.
                    rets[0] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, OuterPos, Type.RadianDistanceCalculTypes.Default);
                    rets[1] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, InnerPos, Type.RadianDistanceCalculTypes.Default);
                    rets[2] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, InnerPos, Type.RadianDistanceCalculTypes.Default);
                    rets[3] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, OuterPos, Type.RadianDistanceCalculTypes.Default);

                    rets[4] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, OuterPos2, Type.RadianDistanceCalculTypes.Opposite);
                    rets[5] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, InnerPos2, Type.RadianDistanceCalculTypes.Opposite);
                    rets[6] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, InnerPos2, Type.RadianDistanceCalculTypes.Opposite);
                    rets[7] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, OuterPos2, Type.RadianDistanceCalculTypes.Opposite);
                    break;
                case LineStyleMode.OuterFrame:
                    double bwidth = 0;
                    double ewidth = 0;
                    double IE_Height = 0;
                    double IE_Height2 = 0;

                    // For example, width 8 gives ewidth 4, bwidth 2, IE_Height 4 and IE_Height2 0.
                    // Width 10 gives TempNum 2, ewidth 5, bwidth 3, IE_Height 5 and IE_Height2 -(5
                    // - 4) = -1.
                    if (myWidth % 4 == 0)
                    {
                        ewidth = myWidth / 2;
                        bwidth = myWidth / 4;
                        IE_Height = myWidth / 2;
                        IE_Height2 = 0;
                    }
                    else
                    {
                        int TempNum = (int)(myWidth / 4);
                        ewidth = myWidth / 2;
                        bwidth = ewidth - TempNum;
                        IE_Height = myWidth / 2;
                        IE_Height2 = -(IE_Height - TempNum * 2);
                    }

                    //안칠해진 부분
                    rets[0] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, ewidth, Type.RadianDistanceCalculTypes.Default);
                    rets[1] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, bwidth, Type.RadianDistanceCalculTypes.Default);
                    rets[2] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, bwidth, Type.RadianDistanceCalculTypes.Default);
                    rets[3] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, ewidth, Type.RadianDistanceCalculTypes.Default);

                    // The second quad runs from IE_Height2 with the Default type to IE_Height with
                    // the Opposite type, so it spans the second region across the line's centre.
                    rets[4] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, IE_Height2, Type.RadianDistanceCalculTypes.Default);
                    rets[5] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, IE_Height, Type.RadianDistanceCalculTypes.Opposite);
                    rets[6] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, IE_Height, Type.RadianDistanceCalculTypes.Opposite);
                    rets[7] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, IE_Height2, Type.RadianDistanceCalculTypes.Default);
                    break;
                case LineStyleMode.InnerFrame:
                    double IO_Height = 0;
                    double IO_Height2 = 0;

                    // bwidth and ewidth are the variables declared in the OuterFrame section,
                    // shared across the switch. For example, width 8 gives ewidth 4, bwidth 2 + 1
                    // = 3, IO_Height 4 and IO_Height2 0; width 10 gives 5, 3, 5 and -1.
                    if (myWidth % 4 == 0)
                    {
                        ewidth = myWidth / 2;
                        bwidth = ewidth / 2 + ((ewidth / 2) / 2);
                        IO_Height = myWidth / 2;
                        IO_Height2 = 0;
                    }
                    else
                    {
                        int TempNum = (int)(myWidth / 4);
                        ewidth = myWidth / 2;
                        bwidth = ewidth - TempNum;
                        IO_Height = myWidth / 2;
                        IO_Height2 = -(IO_Height - TempNum * 2);
                    }
                    //지그재그 투명값 시작점 계산
                    rets[0] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, ewidth, Type.RadianDistanceCalculTypes.Default);
                    // Unlike OuterFrame, the inner edge of the first quad and both edges of the
                    // second quad use the Opposite type.
                    rets[1] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, bwidth, Type.RadianDistanceCalculTypes.Opposite);
                    rets[2] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, bwidth, Type.RadianDistanceCalculTypes.Opposite);
                    rets[3] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, ewidth, Type.RadianDistanceCalculTypes.Default);

                    rets[4] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, IO_Height2, Type.RadianDistanceCalculTypes.Opposite);
                    rets[5] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, IO_Height, Type.RadianDistanceCalculTypes.Opposite);
                    rets[6] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, IO_Height, Type.RadianDistanceCalculTypes.Opposite);
                    rets[7] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, IO_Height2, Type.RadianDistanceCalculTypes.Opposite);
                    break;
                case LineStyleMode.Mixture:
                    //Solid
                    double SolidBWidth = 0;
                    double SolidEWidth = 0;

                    // For example, width 10 is divisible by 5, so both solid edges are PtSorts[0]
                    // = 1. Width 12 gives PtSorts 1.2, 3.6 and 6.0, then TempNum 2, PtSorts[1] =
                    // 4.0 and TempDevision 6, which is even, so both solid edges are 1.
                    if (myWidth % 5 == 0)
                    {
                        SolidBWidth = SolidEWidth = PtSorts[0];
                    }
                    else
                    {
                        double TempNum = (int)(myWidth / 5);

                        PtSorts[1] = PtSorts[2] - TempNum;
                        double TempDevision = myWidth - (TempNum * 3);

                        //균등한 값일때
                        if (TempDevision % 2 == 0)
                        {
                            SolidBWidth = SolidEWidth = TempNum / 2;
                        }
                        else
                        {
                            //Group값
                            double GrOuterPos = 0;
                            double GrInnerPos = 0;

                            if (TempDevision % 2 == 0)
                            {
                                GrOuterPos = GrInnerPos = TempDevision / 2;
                            }
                            else
                            {
                                // For example, width 13 gives TempNum 2 and TempDevision 7, so
                                // GrInnerPos is 3, GrOuterPos 4 and GrNum 0.5, making SolidBWidth
                                // 0.5 and SolidEWidth 1.5.
                                GrInnerPos = (int)(TempDevision / 2);
                                GrOuterPos = TempDevision - GrInnerPos;
                            }

                            double GrNum = (GrOuterPos - GrInnerPos) / 2;
                            SolidBWidth = TempNum / 2 - GrNum;
                            SolidEWidth = TempNum / 2 + GrNum;
                        }
                    }

                    // Three quads: PtSorts[1] to PtSorts[2] with the Default type, the solid band
                    // from SolidBWidth (Default) to SolidEWidth (Opposite), and PtSorts[1] to
                    // PtSorts[2] with the Opposite type.
                    rets[0] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, PtSorts[2], Type.RadianDistanceCalculTypes.Default);
                    rets[1] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, PtSorts[1], Type.RadianDistanceCalculTypes.Default);
                    rets[2] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, PtSorts[1], Type.RadianDistanceCalculTypes.Default);
                    rets[3] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, PtSorts[2], Type.RadianDistanceCalculTypes.Default);

                    rets[4] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, SolidBWidth, Type.RadianDistanceCalculTypes.Default);
                    rets[5] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, SolidEWidth, Type.RadianDistanceCalculTypes.Opposite);
                    rets[6] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, SolidEWidth, Type.RadianDistanceCalculTypes.Opposite);
                    rets[7] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, SolidBWidth, Type.RadianDistanceCalculTypes.Default);

                    //그룹부분
                    rets[8] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, PtSorts[1], Type.RadianDistanceCalculTypes.Opposite);
                    rets[9] = iasm.MathEx.Point_RadianDistancePoint(startPT, Sin, Cos, PtSorts[2], Type.RadianDistanceCalculTypes.Opposite);
                    rets[10] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, PtSorts[2], Type.RadianDistanceCalculTypes.Opposite);
                    rets[11] = iasm.MathEx.Point_RadianDistancePoint(endPT, Sin, Cos, PtSorts[1], Type.RadianDistanceCalculTypes.Opposite);

                    break;
            }
            return rets;
        }

        /// <summary>
        /// 마스킹하는 그룹들(클립핑 서브)
        /// </summary>
        /// <param name="rets"></param>
        /// <returns></returns>
        private GeometryGroup MaskingGroupSub(Point[] rets)
        {
            // Closes the points into one polygon: the figure starts at rets[0], and the segment
            // visits every point and then rets[0] again. Four corners give a segment of five
            // points. The array must be non-empty.
            GeometryGroup gr = new GeometryGroup();
            PolyLineSegment pLine = new PolyLineSegment();
            for (uint i = 0; i < rets.Length; i++)
                pLine.Points.Add(rets[i]);
            pLine.Points.Add(rets[0]);

            PathFigure mask_fig2 = new PathFigure();
            mask_fig2.StartPoint = rets[0];
            mask_fig2.Segments.Add(pLine);

            PathGeometry mask_lg2 = new PathGeometry();
            mask_lg2.Figures.Add(mask_fig2);
            gr.Children.Add(mask_lg2);
            return gr;
        }

        /// <summary>
        /// 화면 클리핑
        /// </summary>
        /// <param name="LINE"></param>
        /// <param name="LineGeo"></param>
        /// <returns></returns>
        private GeometryGroup ClipDraw(LineSetting LINE, LineGeometry LineGeo)
        {
            // CoreLine pushes this group as a clip, so the pen stroke shows only inside the quads
            // added here; areas outside every quad are not painted.
            GeometryGroup gr = new GeometryGroup();

            Point[] rets = null;
            switch (LINE.LineStyle)
            {
                // Group and OuterFrame each add two quads from the eight points DrawRectMask
                // returns.
                case LineStyleMode.Group://Flag값이 있으면 Flag를 기준으로 위아래 합쳐지는 형태
                    rets = DrawRectMask(LINE.LineStyle, LINE.LineThickness, LineGeo.StartPoint, LineGeo.EndPoint);
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[0], rets[1], rets[2], rets[3] }));
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[4], rets[5], rets[6], rets[7] }));
                    break;
                case LineStyleMode.OuterFrame://OClass좌표 + Flag가 있으면 Flag를 기준으로 위로 올라간 형태
                    rets = DrawRectMask(LINE.LineStyle, LINE.LineThickness, LineGeo.StartPoint, LineGeo.EndPoint);
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[0], rets[1], rets[2], rets[3] }));
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[4], rets[5], rets[6], rets[7] }));
                    break;
                case LineStyleMode.InnerFrame://XClass좌표 + Flag가 있으면 Flag를 기준으로 아래로 내린 형태
                    // Point is a struct, so these are plain copies of the end points, giving the
                    // same result as passing them directly.
                    Point st1 = new Point(LineGeo.StartPoint.X, LineGeo.StartPoint.Y);
                    Point ed1 = new Point(LineGeo.EndPoint.X, LineGeo.EndPoint.Y);

                    rets = DrawRectMask(LINE.LineStyle, LINE.LineThickness, st1, ed1);
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[0], rets[1], rets[2], rets[3] }));
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[4], rets[5], rets[6], rets[7] }));
                    break;
                // Mixture adds its third quad from rets[8..11], which only the 12-point array
                // built for Mixture provides.
                case LineStyleMode.Mixture:
                    rets = DrawRectMask(LINE.LineStyle, LINE.LineThickness, LineGeo.StartPoint, LineGeo.EndPoint);
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[0], rets[1], rets[2], rets[3] }));
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[4], rets[5], rets[6], rets[7] }));
                    gr.Children.Add(MaskingGroupSub(new Point[] { rets[8], rets[9], rets[10], rets[11] }));
                    break;
            }

            // For a style not listed, the group comes back empty.
            return gr;
        }
        #endregion
    }
}
