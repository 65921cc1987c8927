/*
 * Draws proportion charts into a WPF DrawingContext. The pie chart gives each value a wedge whose
 * angle is its share of 360 degrees, and the stacked chart gives each value a full-width strip
 * whose height is its share of the area's height. Both drawing methods first shrink the area when
 * a border is used, then build each item's geometry. For each item they fill it through
 * DrawClass.DrawFillFunc with the matching FillSetting and then stroke its outline. The pie method
 * calls the geometry overload of StatsGraph_Ellipse once per value to get each wedge, and a
 * BlinkCounter other than -1 lets BlinkFunc.BlinkCheck decide item by item what is drawn.
 */
using LibrarySolution;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GarphicDrawingPannelLibrary
{
    /// <summary>
    /// 이 코드는 통계치 그래프를 그리는 것을 담당합니다.
    /// </summary>
    public static class GraphDraw_StatsGraph
    {
        /// <summary>
        /// 원 그래프를 그립니다.
        /// </summary>
        /// <param name="Pdata">
        /// 프로젝트 데이터를 입력합니다.
        /// </param>
        /// <param name="gr">
        /// 드로잉 컨텍스트 요소를 입력합니다.
        /// </param>
        /// <param name="Area">
        /// 드로잉 전체 구역을 입력합니다.
        /// </param>
        /// <param name="Values">
        /// 각 퍼센트 결과값을 입력합니다.
        /// </param>
        /// <param name="ValueColor">
        /// 각 퍼센트 취득 결과값에 대응하는 색상을 입력합니다.
        /// </param>
        /// <param name="Color_Border">
        /// 외곽선 색항을 입력합니다.
        /// </param>
        /// <param name="UseBorder">
        /// 외곽선을 표시 할 지 여부를 입력합니다.
        /// </param>
        /// <param name="BlinkCounter">
        /// 깜빡거림 카운터를 입력합니다.
        /// </param>
        public static void StatsGraph_Ellipse(
            ProjectData Pdata,
            DrawingContext gr,
            Rect Area,
            List<double> Values,
            List<FillSetting> ValueColor,
            Brush Color_Border,
            bool UseBorder,
            int BlinkCounter)
        {
            #region 쓰일 정보 획득
            // The border is one unit when enabled and zero otherwise, and the same number is the
            // pen thickness below.
            int border = 0;
            if (UseBorder) border = 1;
            // Because border / 2 is integer division, the offset is zero and the rectangle keeps
            // Area's top-left corner; only its size shrinks by border. For Area (0,0,100,50) with
            // a border this gives (0,0,99,49).
            Rect AreaMain = new Rect(
                Area.BottomRight - new Vector(Area.Width - border / 2, Area.Height - border / 2),
                new Vector(Area.Width - border, Area.Height - border));
            // ValueColor is indexed with the same i as Values, so it needs at least Count entries.
            int Count = Values.Count;
            double Values_Sum = Values.Sum();
            List<double> ratio = new List<double>();
            foreach (var item in Values)
                ratio.Add(item / Values_Sum * 360);

            // Each slice starts where the one before it ends, measured in degrees. For values
            // {1,1,2}, ratio is {90,90,180} and Angle_Start is {0,90,180}. An empty Values list
            // leaves the array empty and draws nothing.
            double[] Angle_Start = new double[Count];
            if (Count > 0) Angle_Start[0] = 0;
            for (int i = 1; i < Count; i++)
                Angle_Start[i] += Angle_Start[i - 1] + ratio[i - 1];

            // With UseBorder off, the outline pen has zero thickness.
            Pen penEllipse = new Pen(Color_Border, border);
            penEllipse.LineJoin = PenLineJoin.Bevel;
            // Freezing makes the pen immutable, so one instance can be reused for every slice's
            // outline.
            if (penEllipse.CanFreeze) penEllipse.Freeze();
            #endregion

            for (int i = 0; i < Count; i++)
            {
                // A BlinkCounter of -1 draws every slice. Any other value draws only the slices
                // for which BlinkCheck returns true with that slice's FillSetting.
                if (BlinkCounter != -1)
                {
                    if (BlinkFunc.BlinkCheck(BlinkCounter, ValueColor[i]))
                    {
                        GeometryGroup Row = StatsGraph_Ellipse(AreaMain, Angle_Start[i], ratio[i]);
                        // The fill is drawn first, using the whole Area as its reference, and the
                        // outline is stroked afterwards with a null brush so it sits on top of the
                        // fill.
                        DrawClass.DrawFillFunc(Pdata, Row, ValueColor[i], gr, Area);
                        gr.DrawGeometry(
                            null,
                            penEllipse,
                            Row);
                    }
                }
                else
                {
                    GeometryGroup Row = StatsGraph_Ellipse(AreaMain, Angle_Start[i], ratio[i]);
                    DrawClass.DrawFillFunc(Pdata, Row, ValueColor[i], gr, Area);
                    gr.DrawGeometry(
                        null,
                        penEllipse,
                        Row);
                }
            }
        }

        /// <summary>
        /// 원형 그래프를 표시하기 위해 꼭지점을 획득합니다.
        /// </summary>
        /// <param name="DrawRect">
        /// 그릴 영역을 입력합니다.
        /// </param>
        /// <param name="Angle_Start">
        /// 시작 각도를 입력합니다.
        /// </param>
        /// <param name="Value_Angle">
        /// 끝 각도를 입력합니다.
        /// </param>
        /// <param name="CounterClockWise">
        /// 반시계 방향으로 그릴지 여부를 입력합니다.
        /// </param>
        /// <returns>
        /// 원호 좌표값을 반환합니다.
        /// </returns>
        public static GeometryGroup StatsGraph_Ellipse(
            Rect DrawRect,
            double Angle_Start,
            double Value_Angle,
            bool CounterClockWise = false)
        {
            // Angles are in degrees, as produced by the pie method. With CounterClockWise the end
            // angle is the negated sum, so a start of 30 and a sweep of 60 give an end of -90.
            double angle_Start = Angle_Start;
            double angle_end = 0;
            if (CounterClockWise)
                angle_end = (angle_Start + Value_Angle) * -1;
            else
                angle_end = angle_Start + Value_Angle;

            // A group is returned in both the full-circle case and the wedge case, so callers
            // handle both the same way.
            GeometryGroup gr = new GeometryGroup();
            // A sweep of a full turn, for example when Values holds one nonzero number, would put
            // the arc's start and end on the same point, so the whole ellipse is returned instead.
            if (System.Math.Abs(Value_Angle) >= 360)
            {
                gr.Children.Add(new EllipseGeometry(DrawRect));
                return gr;
            }

            #region 기하학 설정
            PathFigure myFigure;
            PathGeometry PG = new PathGeometry();
            Point PointCenter = sydetro.iasm.MathEx.Point_CenterPoint(DrawRect);
            Point Point_start;
            Point Point_end;
            // The arc always starts at the point of the smaller angle. For a start of 30 and an
            // end of -90, Point_start lies at -90 and Point_end at 30.
            if (angle_Start <= angle_end)
            {
                Point_start = sydetro.iasm.MathEx.Ellipse_PointCircum(DrawRect, angle_Start, sydetro.Type.AngleStart.Clockwise_Up);
                Point_end = sydetro.iasm.MathEx.Ellipse_PointCircum(DrawRect, angle_end, sydetro.Type.AngleStart.Clockwise_Up);
            }
            else
            {
                Point_start = sydetro.iasm.MathEx.Ellipse_PointCircum(DrawRect, angle_end, sydetro.Type.AngleStart.Clockwise_Up);
                Point_end = sydetro.iasm.MathEx.Ellipse_PointCircum(DrawRect, angle_Start, sydetro.Type.AngleStart.Clockwise_Up);
            }

            // The wedge is the path center, then a line to the first rim point, then an arc to the
            // second rim point, then a line back to the center. The figure is closed, so it can be
            // filled.
            LineSegment lineSidePoint = new LineSegment(Point_start, true);

            LineSegment linePointCenter = new LineSegment(PointCenter, true);

            ArcSegment arcSegment = new ArcSegment();
            // The radii are half the rectangle's width and height, so the arc follows the ellipse
            // inscribed in DrawRect.
            arcSegment.Size = new Size(DrawRect.Width / 2, DrawRect.Height / 2);
            arcSegment.Point = Point_end;
            arcSegment.RotationAngle = 0;
            arcSegment.IsStroked = true;
            // This absolute angle difference selects the large-arc flag. A start of 0 with a sweep
            // of 270 gives 270, so the arc is large and clockwise. A start of 90 with a sweep of
            // 180 gives exactly 180, which still counts as small.
            double Angle_Calculation = System.Math.Abs(angle_Start - angle_end);
            if (!CounterClockWise)
            {
                if (angle_Start < angle_end)
                {
                    if (Angle_Calculation <= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;
                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
                else
                {
                    // The start angle exceeds the end angle here only when Value_Angle is
                    // negative, and then both flags flip. A start of 90 with a sweep of -60 gives
                    // a difference of 60, which makes the arc large and counterclockwise.
                    if (Angle_Calculation <= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;
                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;
                }
            }
            else
            {
                if (angle_Start < angle_end)
                {
                    if (Angle_Calculation >= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;
                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;
                }
                else
                {
                    // For the traced case of a start of 30 and a sweep of 60 with
                    // CounterClockWise, the difference is 120. That is under 180, so the arc is
                    // small and clockwise.
                    if (Angle_Calculation >= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;
                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
            }
            myFigure = new PathFigure(
                PointCenter,
                new PathSegment[] { lineSidePoint, arcSegment, linePointCenter },
                 true
                );
            PG.Figures.Add(myFigure);
            gr.Children.Add(PG);
            #endregion

            return gr;
        }

        /// <summary>
        /// 사각형 그래프를 그립니다.
        /// </summary>
        /// <param name="Pdata">
        /// 프로젝트 정보를 입력합니다.
        /// </param>
        /// <param name="gr">
        /// 드로잉 컨텍스트를 입력합니다.
        /// </param>
        /// <param name="Area">
        /// 그리기 구역을 입력합니다.
        /// </param>
        /// <param name="Values">
        /// 각 퍼센트 결과값을 입력합니다.
        /// </param>
        /// <param name="ValueColor">
        /// 각 퍼센트 결과값에 대응하는 색상을 입력합니다.
        /// </param>
        /// <param name="Color_Border">
        /// 외곽선 색상을 입력합니다.
        /// </param>
        /// <param name="UseBorder">
        /// 외곽선을 사용 여부를 입력합니다.
        /// </param>
        /// <param name="BlinkCounter">
        /// 깜빡임 카운터를 입력합니다.
        /// </param>
        public static void StatsGraph_Rectagle(
            ProjectData Pdata,
            DrawingContext gr,
            Rect Area,
            List<double> Values,
            List<FillSetting> ValueColor,
            Brush Color_Border,
            bool UseBorder,
            int BlinkCounter)
        {
            #region 쓰일 정보 획득
            // The border and the shrunken area are computed the same way as in the pie method.
            int border = 0;
            if (UseBorder) border = 1;
            Rect AreaMain = new Rect(
                Area.BottomRight - new Vector(Area.Width - border / 2, Area.Height - border / 2),
                new Vector(Area.Width - border, Area.Height - border));

            // This guard keeps an empty Values list from reaching AreaCal[0], so an empty list
            // draws nothing.
            if (Values.Count != 0)
            {
                int Count = Values.Count;
                Rect[] AreaCal = new Rect[Count];
                double Sum = Values.Sum();
                // Strips are stacked from the top, each as tall as its share of AreaMain's height.
                // For a height of 100 and values {1,3}, the strips are 25 and 75 tall, and the
                // second starts at y = 25.
                AreaCal[0] = new Rect(AreaMain.TopLeft, new Vector(AreaMain.Width, Values[0] / Sum * AreaMain.Height));

                // Each strip starts at the bottom-left corner of the previous one and keeps its
                // width, so the strips tile the area without gaps.
                for (int i = 1; i < Count; i++)
                    AreaCal[i] = new Rect(AreaCal[i - 1].BottomLeft, new Vector(AreaCal[i - 1].Width, Values[i] / Sum * AreaMain.Height));

                Pen pen = new Pen(Color_Border, border);
                #endregion

                for (int i = 0; i < Count; i++)
                {
                    // As in the pie chart, -1 draws every strip, and any other counter lets
                    // BlinkCheck skip individual strips.
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, ValueColor[i]))
                        {
                            RectangleGeometry RG = new RectangleGeometry(AreaCal[i]);
                            GeometryGroup GG = new GeometryGroup();
                            GG.Children.Add(RG);
                            DrawClass.DrawFillFunc(
                                Pdata,
                                GG,
                                ValueColor[i],
                                gr,
                                Area);
                            gr.DrawGeometry(
                                null,
                                pen,
                                GG);
                        }
                    }
                    else
                    {
                        // Each rectangle is wrapped in a GeometryGroup because DrawFillFunc takes
                        // a group.
                        RectangleGeometry RG = new RectangleGeometry(AreaCal[i]);
                        GeometryGroup GG = new GeometryGroup();
                        GG.Children.Add(RG);
                        DrawClass.DrawFillFunc(
                            Pdata,
                            GG,
                            ValueColor[i],
                            gr,
                            Area);
                        // The outline is stroked after the fill so it stays visible over it.
                        gr.DrawGeometry(
                            null,
                            pen,
                            GG);
                    }
                }
            }
        }

    }
}
