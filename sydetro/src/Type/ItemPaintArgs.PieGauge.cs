/*
 * Draws chart items into the paint target: an X-Y line graph, a shaft centre line plot that is the
 * same graph plus an optional clearance ellipse, and pie or gauge panels. Both graph methods run
 * one sequence. They test the zoomed bounds for visibility, call SetLimit, paint the background
 * and outline, and draw rulers where the margins allow. They then clip to GraphArea, draw one
 * segment per consecutive point pair, call ResetClip and ClearLimit, and optionally print skip
 * counts. The pie and gauge methods hand their arguments to DrawEllipsePiePanel, differing only in
 * the pie flag, needle, remainder brush and needle info.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Point = System.Windows.Point;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// X-Y그래프를 지정된 크기에 그린다
        /// </summary>
        /// <param name="sourceRect">객체 위치 및 크기</param>
        /// <param name="Margin">여백</param>
        /// <param name="ValueInfo">표시값 정보</param>
        /// <param name="LargeX">X축 큰눈금선 정보</param>
        /// <param name="SmallX">X축 작은눈금선 정보</param>
        /// <param name="LargeY">Y축 큰눈금선 정보</param>
        /// <param name="SmallY">Y축 작은눈금선 정보</param>
        /// <param name="GraphBack">차트 배경 색상</param>
        /// <param name="GraphOutLine">차트 외각선 정보</param>
        /// <param name="XDatas">X축 값들</param>
        /// <param name="YDatas">Y축 값들</param>
        /// <param name="DataPen">Data Line 정보</param>
        public void DrawXYGraph(System.Windows.Rect sourceRect, Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY, System.Drawing.Brush GraphBack, GraphPenStyle GraphOutLine, List<BD_DATA> XDatas, List<BD_DATA> YDatas, GraphPenStyle DataPen, Func<double, double> XaxisChange = null, Func<double, double> YaxisChange = null)
        {
            try
            {
                // The visibility test uses the rect shifted by gData.Rectangle's origin and scaled
                // by the zoom factors, while SetLimit below still receives the unshifted
                // sourceRect.
                Rect new_sourceRect = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);


                if (CheckVisibleScreenLine)
                {
                    // When visibility checking is on and the zoomed rect is off screen, the method
                    // returns before SetLimit, so nothing is drawn and no limit or clip state is
                    // left to undo.
                    if (!isVisibleScreenRect(new_sourceRect))
                        return;
                }

                // Runs before any drawing, and every step below reads GraphArea and MathData.
                SetLimit(sourceRect, Margin, ValueInfo, 1000, 1000);


                //바탕
                SetNoLimit();
                // Background fill and outline are drawn between SetNoLimit and ResetNoLimit, and
                // before the rulers and data so those paint on top of them.
                FillRectangle(GraphBack, GraphArea);
                DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);
                ResetNoLimit();


                //좌표축

                if (Margin.Bottom != 0)
                {
                    // rangery carries the X range despite its name, and XUnit replaces its
                    // RangeValue when XUsedUnit is set; the X ruler is drawn only when the bottom
                    // margin is non-zero.
                    RulerTypesGDI rangery = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                    if (MathData.XUsedUnit)
                        rangery.RangeValue = MathData.XUnit;

                    DrawXRuler(rangery, LargeX, SmallX, false, true, true, false, null, false);
                }
                if (Margin.Left != 0)
                {
                    // rangerx carries the Y range, and YUnit overrides RangeValue when YUsedUnit
                    // is set; the Y ruler is drawn only when the left margin is non-zero.
                    RulerTypesGDI rangerx = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit)
                        rangerx.RangeValue = MathData.YUnit;

                    DrawYRuler(rangerx, LargeY, SmallY, false, true, true, false, null, false);
                }
                // The clip to GraphArea is set inside a SetNoLimit/ResetNoLimit pair, and data
                // segments drawn until ResetClip stay within it.
                SetNoLimit();

                //Data 출력
                SetClip(GraphArea);
                ResetNoLimit();

                int SkipCount = 0, DrawLineCount = 0;

                // Both lists must be non-null; if either is null no data is drawn, but the frame
                // and rulers remain.
                if (XDatas != null && YDatas != null)
                {
                    // Points are paired only up to the shorter list: with 5 X values and 3 Y
                    // values, points 0 to 2 are used and two segments are drawn.
                    int DataMaxLength = Math.Min(XDatas.Count, YDatas.Count);

                    // These three locals are shared by every checkOnePixcel call of this draw,
                    // passed by ref so the skip count and the last kept points carry over from one
                    // segment to the next; they restart at zero and NaN points on each call of the
                    // method.
                    int SkipCheckCount = 0;
                    Point SkipCheckpt1 = new System.Windows.Point(double.NaN, double.NaN);
                    Point SkipCheckOrginpt1 = new System.Windows.Point(double.NaN, double.NaN);
                    // The lambda binds DataPen and the shared locals, so DrawLineMATH can call
                    // CheckOnePixcel by supplying only the four points.
                    Func<Point, Point, Point, Point, bool> checkOnePixcel = (pt1, pt2, orginpt1, orginpt2) =>
                     {
                         return CheckOnePixcel(DataPen, pt1, pt2, orginpt1, orginpt2, ref SkipCheckCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);

                     };

                    // The loop breaks at the last index because each step reads i and i+1, so N
                    // points give N-1 segments; empty lists or a single point draw nothing.
                    for (int i = 0; i < DataMaxLength; i++)
                    {
                        if (DataMaxLength - 1 == i)
                        {
                            break;
                        }

                        BD_DATA pt_X1 = XDatas[i];
                        BD_DATA pt_X2 = XDatas[i + 1];
                        BD_DATA pt_Y1 = YDatas[i];
                        BD_DATA pt_Y2 = YDatas[i + 1];

                        // Each BD_DATA is converted through iNumberData by its DataType and then
                        // to double; value_den and value_num are the two X values, norm_value1 and
                        // norm_value2 the two Y values.
                        double value_den = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_X1.DataType, pt_X1.Value).Value);
                        double value_num = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_X2.DataType, pt_X2.Value).Value);
                        double norm_value1 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_Y1.DataType, pt_Y1.Value).Value);
                        double norm_value2 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_Y2.DataType, pt_Y2.Value).Value);

                        // A segment with any NaN or infinite endpoint is skipped whole, without
                        // passing through checkOnePixcel, so it is not counted in SkipCheckCount.
                        // One bad point removes both segments that touch it: if point 3 is NaN,
                        // segments 2-3 and 3-4 are both dropped.
                        if ((value_den.isNaNOrInfinity() || value_num.isNaNOrInfinity() || norm_value1.isNaNOrInfinity()) ||
                            norm_value2.isNaNOrInfinity())
                            continue;
                        // The segment goes in as data values together with the callback that
                        // updates the shared skip state.
                        DrawLineMATH(DataPen, value_den, norm_value1, value_num, norm_value2, checkOnePixcel);
                    }

                    // SkipCount takes the skips recorded through the callback, while DrawLineCount
                    // adds the point count DataMaxLength, not the segment count.
                    SkipCount += SkipCheckCount;
                    DrawLineCount += DataMaxLength;
                }

                ResetClip();

                ClearLimit();


                // The diagnostic label appears only when the isShowDrawPointCheck flag is set and
                // g is non-null. It is drawn 10 units above sourceRect at its left margin and
                // shows the skipped count and DrawLineCount minus SkipCount.
                if (System_Drawing.isShowDrawPointCheck)
                {
                    if (g != null)
                    {


                        System.Drawing.Font tahoma7 = new System.Drawing.Font("tahoma", 7);
                        DrawString("[개발용]Skip(" + SkipCount.ToString() + "개) / Drawing(" + (DrawLineCount - SkipCount).ToString() + "개)", tahoma7, Brushes.Black, new Point(sourceRect.X + Margin.Left, sourceRect.Y - 10));

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported with the current method's name obtained by reflection
                // and is not rethrown, so a failed draw leaves a partial picture instead of
                // stopping the paint.
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

        }

        /// <summary>
        /// Same pipeline as DrawXYGraph. DrawData adds an optional clearance ellipse, drawn after
        /// clipping and before the data lines, so the lines paint over it.
        /// </summary>
        public void DrawShaftCenterLine(BD_ShaftCenterLine DrawData, System.Windows.Rect sourceRect, Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY, System.Drawing.Brush GraphBack, GraphPenStyle GraphOutLine, List<BD_DATA> XDatas, List<BD_DATA> YDatas, GraphPenStyle DataPen, Func<double, double> XaxisChange = null, Func<double, double> YaxisChange = null)
        {
            try
            {
                // Same zoomed visibility test and early return as the XY graph.
                Rect new_sourceRect = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);


                if (CheckVisibleScreenLine)
                {
                    if (!isVisibleScreenRect(new_sourceRect))
                        return;
                }

                // SetLimit again comes before any drawing that reads GraphArea and MathData.
                SetLimit(sourceRect, Margin, ValueInfo, 1000, 1000);


                //바탕
                SetNoLimit();
                FillRectangle(GraphBack, GraphArea);
                DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);
                ResetNoLimit();


                //좌표축

                if (Margin.Bottom != 0)
                {
                    // Ruler setup matches DrawXYGraph: an X ruler with a bottom margin, a Y ruler
                    // with a left margin, and units overriding RangeValue when enabled.
                    RulerTypesGDI rangery = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                    if (MathData.XUsedUnit)
                        rangery.RangeValue = MathData.XUnit;

                    DrawXRuler(rangery, LargeX, SmallX, false, true, true, false, null, false);
                }
                if (Margin.Left != 0)
                {
                    RulerTypesGDI rangerx = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit) rangerx.RangeValue = MathData.YUnit;

                    DrawYRuler(rangerx, LargeY, SmallY, false, true, true, false, null, false);
                }
                SetNoLimit();

                //Data 출력
                SetClip(GraphArea);
                ResetNoLimit();

                // The ellipse is drawn only when UseBoundaries is set; the clearances are taken as
                // absolute values, so a negative entry gives the same size.
                if (DrawData.UseBoundaries)
                {
                    double XClearance = Math.Abs(DrawData.XClearance);
                    double YClearance = Math.Abs(DrawData.YClearance);

                    // xJu is pixels per data unit, found by dividing the width by |xMin| + |xMax|,
                    // which equals the axis span when the range crosses zero. Example: xMin -100,
                    // xMax 100 and width 400 give xJu 2, so an XClearance of 50 becomes an ellipse
                    // 100 pixels wide with a half width of 50.
                    double xLen = Math.Abs(MathData.xMin) + Math.Abs(MathData.xMax);
                    double xJu = GraphArea.Width / xLen;

                    double XSize = xJu * XClearance;



                    // The Y size is scaled the same way, from GraphArea.Height and the Y range.
                    double yLen = Math.Abs(MathData.yMin) + Math.Abs(MathData.yMax);
                    double yJu = GraphArea.Height / yLen;

                    double YSize = yJu * YClearance;

                    double CheckSizeX = XSize;
                    double CheckSizeXHalf = CheckSizeX / 2;
                    double CheckSizeY = YSize;
                    double CheckSizeYHalf = CheckSizeY / 2;



                    // pt1 is the centre of GraphArea; the ellipse is sized by full clearance
                    // widths, and the half widths are used to centre it.
                    Point pt1 = GraphArea.CenterPoint();


                    SetNoLimit();
                    // Only Bottom and Center draw, so any other BoundariesPos value leaves the
                    // ellipse out.
                    switch (DrawData.BoundariesPos)
                    {
                        case BD_BoundPos.Bottom:
                            // Bottom centres the ellipse horizontally on GraphArea and vertically
                            // on its bottom edge, so the ellipse's middle sits on that edge.
                            DrawEllipse(DrawData.BoundariStyle.LineColor, DrawData.BoundariStyle.LineThickness, DrawData.BoundariStyle.LineDashStyle, new System.Windows.Rect(pt1.X - CheckSizeXHalf, GraphArea.Bottom - CheckSizeYHalf, CheckSizeX, CheckSizeY));
                            break;
                        case BD_BoundPos.Center:
                            // Center puts the ellipse's middle at the centre of GraphArea.
                            DrawEllipse(DrawData.BoundariStyle.LineColor, DrawData.BoundariStyle.LineThickness, DrawData.BoundariStyle.LineDashStyle, new System.Windows.Rect(pt1.X - CheckSizeXHalf, pt1.Y - CheckSizeYHalf, CheckSizeX, CheckSizeY));
                            break;
                    }
                    ResetNoLimit();
                }

                int SkipCount = 0, DrawLineCount = 0;

                // Data drawing matches DrawXYGraph: N points of the shorter list give N-1
                // segments, non-finite segments are skipped, and the callback state is shared
                // across segments.
                if (XDatas != null && YDatas != null)
                {
                    int DataMaxLength = Math.Min(XDatas.Count, YDatas.Count);

                    int SkipCheckCount = 0;
                    Point SkipCheckpt1 = new System.Windows.Point(double.NaN, double.NaN);
                    Point SkipCheckOrginpt1 = new System.Windows.Point(double.NaN, double.NaN);
                    Func<Point, Point, Point, Point, bool> checkOnePixcel = (pt1, pt2, orginpt1, orginpt2) =>
                    {
                        return CheckOnePixcel(DataPen, pt1, pt2, orginpt1, orginpt2, ref SkipCheckCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);

                    };

                    for (int i = 0; i < DataMaxLength; i++)
                    {
                        if (DataMaxLength - 1 == i)
                        {
                            break;
                        }

                        BD_DATA pt_X1 = XDatas[i];
                        BD_DATA pt_X2 = XDatas[i + 1];
                        BD_DATA pt_Y1 = YDatas[i];
                        BD_DATA pt_Y2 = YDatas[i + 1];

                        double value_den = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_X1.DataType, pt_X1.Value).Value);
                        double value_num = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_X2.DataType, pt_X2.Value).Value);
                        double norm_value1 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_Y1.DataType, pt_Y1.Value).Value);
                        double norm_value2 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(pt_Y2.DataType, pt_Y2.Value).Value);

                        if ((value_den.isNaNOrInfinity() || value_num.isNaNOrInfinity() || norm_value1.isNaNOrInfinity()) ||
                            norm_value2.isNaNOrInfinity())
                            continue;

                        DrawLineMATH(DataPen, value_den, norm_value1, value_num, norm_value2, checkOnePixcel);
                    }

                    SkipCount += SkipCheckCount;
                    DrawLineCount += DataMaxLength;
                }



                ResetClip();

                ClearLimit();

                // Same diagnostic label as the XY graph.
                if (System_Drawing.isShowDrawPointCheck)
                {
                    if (g != null)
                    {
                        System.Drawing.Font tahoma7 = new System.Drawing.Font("tahoma", 7);
                        DrawString("[개발용]Skip(" + SkipCount.ToString() + "개) / Drawing(" + (DrawLineCount - SkipCount).ToString() + "개)", tahoma7, Brushes.Black, new Point(sourceRect.X + Margin.Left, sourceRect.Y - 10));

                    }
                }
            }
            catch(Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Pie Pannel의 값을 보여주는 기능
        /// </summary>
        /// <param name="rect">범위</param>
        /// <param name="Value_Real">실제 값</param>
        /// <param name="Value_Min">Pie 최소 값</param>
        /// <param name="Value_Max">Pie 최대 값</param>
        /// <param name="Type">Pie 형태</param>
        /// <param name="Direction">Pie 방향</param>
        /// <param name="CounterClockWise">반시계</param>
        /// <param name="RulerLargeCount">큰 눈금 개수</param>
        /// <param name="RulerSmallCount">작은 눈금 개수</param>
        /// <param name="RulerLargeLen">큰 눈금 길이</param>
        /// <param name="RulerSmallLen">작은 눈금 길이</param>
        /// <param name="RulerFormat">표시값 정보</param>
        /// <param name="RulerChar">큰 눈금 표시 형태</param>
        /// <param name="RulerPen">눈금 정보</param>
        /// <param name="Color_Fill">채워진 부분 색상</param>
        /// <param name="Color_RemainFill">남은 부분 색상</param>
        /// <param name="PieBorder">테두리 색상</param>
        public void DrawPieGraph(
                  System.Windows.Rect rect, double Value_Real, double Value_Min, double Value_Max, BD_PiePannelShape Type, BD_PiePannelShapeLoaction Direction, bool CounterClockWise,
                 int RulerLargeCount, int RulerSmallCount, int RulerLargeLen, int RulerSmallLen, string RulerFormat, BD_CharDisplay RulerChar, Pen RulerPen,
                 Brush Color_Fill, Brush Color_RemainFill, Pen PieBorder)
        {
            // The pie form passes true for the pie flag, a fixed Arrow1 needle, the remainder
            // brush and null needle info; the panel routine takes Min, Max and then Real, unlike
            // this method's own parameter order.
            DrawEllipsePiePanel(rect, true, RulerLargeCount, RulerSmallCount, RulerLargeLen, RulerSmallLen, RulerFormat, RulerChar, RulerPen, Value_Min, Value_Max, Value_Real, BD_NiddleShape.Arrow1, Color_Fill, Color_RemainFill, PieBorder, CounterClockWise, Type, Direction, null);
        }



        /// <summary>
        /// 게이지 Pannel의 값을 보여주는 기능
        /// </summary>
        /// <param name="rect">범위</param>
        /// <param name="Value_Real">실제 값</param>
        /// <param name="Value_Min">Pie 최소 값</param>
        /// <param name="Value_Max">Pie 최대 값</param>
        /// <param name="Type">Pie 형태</param>
        /// <param name="Direction">Pie 방향</param>
        /// <param name="CounterClockWise">반시계</param>
        /// <param name="RulerLargeCount">큰 눈금 개수</param>
        /// <param name="RulerSmallCount">작은 눈금 개수</param>
        /// <param name="RulerLargeLen">큰 눈금 길이</param>
        /// <param name="RulerSmallLen">작은 눈금 길이</param>
        /// <param name="RulerFormat">표시값 정보</param>
        /// <param name="RulerChar">큰 눈금 표시 형태</param>
        /// <param name="RulerPen">눈금 정보</param>
        /// <param name="Color_Fill">채워진 부분 색상</param>
        /// <param name="PieBorder">테두리 색상</param>
        /// <param name="ShapeStyle">지침 모양</param>
        /// <param name="Info">지침 세부 정보</param>
        public void DrawGaugeGraph(
                  System.Windows.Rect rect, double Value_Real, double Value_Min, double Value_Max, BD_PiePannelShape Type, BD_PiePannelShapeLoaction Direction, bool CounterClockWise,
                 int RulerLargeCount, int RulerSmallCount, int RulerLargeLen, int RulerSmallLen, string RulerFormat, BD_CharDisplay RulerChar, Pen RulerPen,
                 Brush Color_Fill, Pen PieBorder, BD_NiddleShape ShapeStyle, BD_NiddleInfo Info)
        {
            // The gauge form passes false, the caller's needle shape and info, and
            // Brushes.Transparent where the pie form passes its remainder brush.
            DrawEllipsePiePanel(rect, false, RulerLargeCount, RulerSmallCount, RulerLargeLen, RulerSmallLen, RulerFormat, RulerChar, RulerPen, Value_Min, Value_Max, Value_Real, ShapeStyle, Color_Fill, Brushes.Transparent, PieBorder, CounterClockWise, Type, Direction, Info);


        }

    }
}
