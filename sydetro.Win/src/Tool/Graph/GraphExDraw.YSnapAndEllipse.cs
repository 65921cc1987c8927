/*
 * Computes where the Y-axis ticks of the graph fall, draws horizontal grid lines at them, and
 * draws tick marks and labels around an ellipse. DrawYRulerSnap has two modes: without a fixed
 * range it splits the plot height evenly into large and small positions, and with a fixed range it
 * steps by RangeValue from the minimum value or date. It returns the computed y positions so
 * callers can place labels or other marks. The ellipse methods split 360 degrees by the tick count
 * and get every point from iasm.MathEx.Ellipse_PointFCircum against GraphArea. They share the
 * drawing state of this partial class, such as GraphArea, Zoom, GraphZeroPoint and
 * GraphOriginHeight.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace sydetro.Win.Tool.Graph
{
    public partial class GraphExDraw
    {
        /// <summary>
        /// Y축 눈금 위치를 계산하고 그리드 선을 그리는 기능입니다
        /// </summary>
        /// <param name="gr">
        /// 그림을 그리는 그래픽스 입니다
        /// </param>
        /// <param name="DataValue">Y축에 설정하는 값의 범위및 포멧 텍스트 설정값 입니다</param>
        /// <param name="LargeRuler">Y축 큰 눈금 설정값 입니다</param>
        /// <param name="SmallRuler">Y축 작은 눈금 설정값 입니다</param>
        /// <param name="AxisReverse">Y축이 오른쪽에 위치할 경우 True 입니다</param>
        /// <param name="isStartRulerDraw">Y축의 최초 눈금 표시여부</param>
        /// <param name="isEndRulerDraw">Y축의 최후 눈금 표시여부</param>
        /// <param name="isForceRullerSnapGridSet">큰눈금 작은 눈금 에서 그리드 표시 설정값의 강제 기본설정 여부</param>
        public List<float> DrawYRulerSnap(Graphics gr, RulerTypesGDI DataValue,
                                              GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler,
                                                bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false, bool isForceRullerSnapGridSet = true)
        {
            // Collects the y position of each computed tick. In the even-split mode this includes
            // first and last positions that are not drawn; in the fixed-range mode it holds only
            // large-step positions.
            List<float> ret = new List<float>();
            // Total number of positions, with SmallRuler.RulerCount small ticks between each pair
            // of large ones. For example, 5 large and 4 small gives 5 + 4 * 4 = 21 positions.
            int counts = LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
            // Spacing between neighbouring positions. Dividing by counts - 1 puts the first
            // position at offset 0 and the last at the full height; with 21 positions the height
            // is split into 20 gaps.
            float GraphPonitCount = (GraphOriginHeight) / (counts - 1);

            // Tick lengths are converted with GraphPointWidth into positive and negative x offsets
            // from the axis line. The alignment switches below pick which of these offsets to use.
            float LargeIncHeight = GraphPointWidth(LargeRuler.RulerLength);
            float LargeDecHeight = GraphPointWidth(-LargeRuler.RulerLength);
            float SmallIncHeight = GraphPointWidth(SmallRuler.RulerLength);
            float SmallDecHeight = GraphPointWidth(-SmallRuler.RulerLength);
            PointF RulerStart = new PointF();
            PointF RulerEnd = new PointF();

            // Converted plot width; it moves the axis to the right edge when AxisReverse is set.
            float GraphWidth = GraphPointWidth(GraphOriginWidth);
            // A ruler without its own pen falls back to a black pen, so grid lines can still be
            // drawn.
            Pen smallPen = SmallRuler.RullerSnapPen ?? new Pen(Brushes.Black);
            Pen largePen = LargeRuler.RullerSnapPen ?? new Pen(Brushes.Black);
            float LargeTextOffset = GraphPointHeight(-LargeRuler.RulerText.TextOffset);
            float SmallTextOffset = GraphPointHeight(-SmallRuler.RulerText.TextOffset);

            #region 유효성 체크
            // An unusable range returns an empty list before anything is drawn. Value mode needs
            // finite MINVALUE and MAXVALUE. DateTime mode stops when MINDATETIME equals
            // DateTime.MaxValue or MAXDATETIME equals DateTime.MinValue. Text mode passes through.
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Value:
                    if (ExtensionObject.isNaNOrInfinity(DataValue.MAXVALUE) ||
                        ExtensionObject.isNaNOrInfinity(DataValue.MINVALUE)) return ret;
                    break;
                case RullerDisplayTypes.DateTime:
                    if (DataValue.MINDATETIME == DateTime.MaxValue || DataValue.MAXDATETIME == DateTime.MinValue) return ret;
                    break;
                case RullerDisplayTypes.Text:
                    break;
                default: break;
            }
            #endregion
            // Without a fixed range, positions depend only on counts and the height, not on the
            // data values. The else branch places ticks at real data values.
            if (!DataValue.isRangeFix)
            {

                for (int i = 0; i < counts; i++)
                {
                    // The offset from the bottom, i * spacing, goes through MathPointTransY to get
                    // the y used for drawing.
                    float y = MathPointTransY((GraphPonitCount) * i);
                    // The position is stored before the first/last checks, so the list keeps all
                    // counts entries even when the end ticks are hidden.
                    ret.Add(y);

                    #region 정의안된 축 그리지 않기
                    // The first and last positions get no tick and no grid line unless the
                    // matching flag is set.
                    if (i == 0 && !isStartRulerDraw) continue;
                    if (i == (counts - 1) && !isEndRulerDraw) continue;



                    float x = 0;
                    // The axis line is at GraphZeroPoint.X, or at the right edge of the plot when
                    // the axis sits on the right.
                    if (!AxisReverse) x = GraphZeroPoint.X;
                    else x = GraphZeroPoint.X + GraphWidth;
                    #endregion

                    // Every (SmallRuler.RulerCount + 1)-th position is a large tick. With 4 small
                    // ticks, i = 0, 5, 10, 15 and 20 are large and the rest are small.
                    if (i % (SmallRuler.RulerCount + 1) == 0)
                    {
                        #region 큰 눈금 그리기
                        // A large position whose ruler length is infinite, NaN or zero is skipped
                        // entirely. Its grid line is skipped too, even when isRullerSnapGrid is
                        // set.
                        if (float.IsInfinity(LargeRuler.RulerLength)) continue; //무한대
                        if (float.IsNaN(LargeRuler.RulerLength)) continue;
                        if (LargeRuler.RulerLength == 0) continue;

                        // Center spans from x + LargeIncHeight to x + LargeDecHeight. First runs
                        // from x + 2 * LargeIncHeight back to the axis. Last runs from the axis to
                        // x + 2 * LargeDecHeight. Any other alignment keeps the previous points.
                        switch (LargeRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.Center:
                                RulerStart = new PointF(x + LargeIncHeight, y);
                                RulerEnd = new PointF(x + LargeDecHeight, y);
                                break;
                            case GraphRullerYAlignments.First:
                                RulerStart = new PointF(x + LargeIncHeight * 2, y);
                                RulerEnd = new PointF(x, y);
                                break;
                            case GraphRullerYAlignments.Last:
                                RulerStart = new PointF(x, y);
                                RulerEnd = new PointF(x + LargeDecHeight * 2, y);
                                break;
                        }

                        if (LargeRuler.isRullerSnapGrid)
                        {
                            // The grid line crosses the full width of GraphArea at this y.
                            gr.DrawLine(largePen, new PointF(GraphArea.Left, y), new PointF(GraphArea.Right, y));
                        }
                        #endregion
                    }
                    else
                    {
                        #region 작은 눈금 그리기
                        // Small positions follow the same rules as large ones, using the small
                        // ruler's length, alignment, pen and grid flag.
                        if (float.IsInfinity(SmallRuler.RulerLength)) continue; //무한대
                        if (float.IsNaN(SmallRuler.RulerLength)) continue;
                        if (SmallRuler.RulerLength == 0) continue;
                        switch (SmallRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.Center:
                                RulerStart = new PointF(x + SmallIncHeight, y);
                                RulerEnd = new PointF(x + SmallDecHeight, y);
                                break;
                            case GraphRullerYAlignments.First:
                                RulerStart = new PointF(x + SmallIncHeight * 2, y);
                                RulerEnd = new PointF(x, y);
                                break;
                            case GraphRullerYAlignments.Last:
                                RulerStart = new PointF(x, y);
                                RulerEnd = new PointF(x + SmallDecHeight * 2, y);
                                break;
                        }

                        if (SmallRuler.isRullerSnapGrid)
                        {
                            gr.DrawLine(smallPen, new PointF(GraphArea.Left, y), new PointF(GraphArea.Right, y));
                        }
                        #endregion
                    }


                }
            }
            else
            {
                // In fixed-range mode ticks sit at MINVALUE plus multiples of RangeValue, or the
                // date equivalent. Text mode draws nothing here and returns an empty list.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Value:
                        #region 실수체크
                        double RangeSize = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                        // Number of large steps. For MINVALUE 0, MAXVALUE 100 and RangeValue 25,
                        // Ceiling(4) gives four steps, at 0, 25, 50 and 75.
                        double restSizemultiX = Math.Ceiling(RangeSize / DataValue.RangeValue);

                        float x = 0;
                        if (!AxisReverse) x = GraphZeroPoint.X;
                        else x = GraphZeroPoint.X + GraphWidth;

                        int hodeInt = -1;
                        // RangeOverCheck decides whether some large steps must be hidden and
                        // returns the keep interval in hodeInt.
                        bool bHide = RangeOverCheck(gr, DataValue, LargeRuler, false, out hodeInt);


                        int run = 0;
                        for (int i = 0; i < restSizemultiX; i++)
                        {
                            // When hiding, only step 0 and multiples of hodeInt are processed. For
                            // example, hodeInt 3 keeps steps 0, 3 and 6. A hodeInt of -1 keeps
                            // every step.
                            if (bHide && (i != 0 && hodeInt != -1 && i % hodeInt != 0)) continue;

                            run++;
                            // run counts only processed steps. It reaches 500 on the 500th
                            // processed step and breaks before drawing it, so at most 499 steps
                            // are handled.
                            if (run >= 500)
                            {
                                break;
                            }
                            // Data value of this large step. With MINVALUE 0 and RangeValue 25,
                            // step 2 is 50.
                            double OffsetValue = DataValue.MINVALUE + (i * DataValue.RangeValue);
                            string VText = OffsetValue.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            // TransYDataToPoint maps the value into the MINVALUE..MAXVALUE span to
                            // get its y.
                            float y = (float)TransYDataToPoint(OffsetValue, DataValue.MINVALUE, DataValue.MAXVALUE);

                            // The y is stored before the length checks, so a zero or invalid ruler
                            // length still reports the position.
                            ret.Add(y);
                            if (float.IsInfinity(LargeRuler.RulerLength)) continue;     //무한대
                            if (float.IsNaN(LargeRuler.RulerLength)) continue;
                            if (LargeRuler.RulerLength == 0) continue;

                            switch (LargeRuler.RulerYAlign)
                            {
                                case GraphRullerYAlignments.Center:
                                    RulerStart = new PointF(x + LargeIncHeight, y);
                                    RulerEnd = new PointF(x + LargeDecHeight, y);
                                    break;
                                case GraphRullerYAlignments.First:
                                    RulerStart = new PointF(x + LargeIncHeight * 2, y);
                                    RulerEnd = new PointF(x, y);
                                    break;
                                case GraphRullerYAlignments.Last:
                                    RulerStart = new PointF(x, y);
                                    RulerEnd = new PointF(x + LargeDecHeight * 2, y);
                                    break;
                            }
                            if (LargeRuler.isRullerSnapGrid)
                            {
                                gr.DrawLine(largePen, new PointF(GraphArea.Left, y), new PointF(GraphArea.Right, y));
                            }
                            #region 작은눈금

                            // Small ticks are dropped completely while large steps are being
                            // thinned, and also when there are no small ticks or the small length
                            // is invalid.
                            if (bHide) continue;
                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;     //무한대
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            // Despite its name, this is the value gap between small ticks.
                            // RangeValue 25 with 4 small ticks gives 5.
                            double smallRulerCount = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            // k runs from 1 to RulerCount, so small ticks fall at +5, +10, +15 and
                            // +20. Neither this large step nor the next one is repeated.
                            for (int k = 1; k < SmallRuler.RulerCount + 1; k++)
                            {
                                double smallval = OffsetValue + (smallRulerCount * k);
                                string SsVText = smallval.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                // Small ticks can reach past MAXVALUE after the last large step;
                                // the containment check below filters those out.
                                float Syy = (float)TransYDataToPoint(smallval, DataValue.MINVALUE, DataValue.MAXVALUE);

                                switch (SmallRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Center:
                                        RulerStart = new PointF(x + SmallIncHeight, Syy);
                                        RulerEnd = new PointF(x + SmallDecHeight, Syy);
                                        break;
                                    case GraphRullerYAlignments.First:
                                        RulerStart = new PointF(x + SmallIncHeight * 2, Syy);
                                        RulerEnd = new PointF(x, Syy);
                                        break;
                                    case GraphRullerYAlignments.Last:
                                        RulerStart = new PointF(x, Syy);
                                        RulerEnd = new PointF(x + SmallDecHeight * 2, Syy);
                                        break;
                                }
                                // A small grid line is drawn only when its y lies inside
                                // GraphArea, tested at GraphCenter.X. Large grid lines are drawn
                                // without this check.
                                if (!GraphArea.Contains(GraphCenter.X, Syy)) continue;

                                if (SmallRuler.isRullerSnapGrid)
                                {
                                    gr.DrawLine(smallPen, new PointF(GraphArea.Left, Syy), new PointF(GraphArea.Right, Syy));
                                }

                            }
                            #endregion
                        }
                        #endregion
                        break;
                    case RullerDisplayTypes.DateTime:
                        #region 시간체크
                        // In DateTime mode RangeValue is treated as a tick count. The range is the
                        // absolute tick difference between the two dates.
                        double RangeDateTimeSize = Math.Abs(DataValue.MAXDATETIME.Ticks - DataValue.MINDATETIME.Ticks);
                        double restDateTimeSizemultiX = Math.Ceiling(RangeDateTimeSize / DataValue.RangeValue);

                        // 딱떨어지는 경우 +1
                        if (RangeDateTimeSize % DataValue.RangeValue == 0)
                        {
                            // An exact fit adds one step so that MAXDATETIME also gets a tick. A
                            // 10-hour range with 2-hour steps gives 5 + 1 = 6 ticks, while 9 hours
                            // gives Ceiling(4.5) = 5.
                            restDateTimeSizemultiX += 1;
                        }

                        float xt = 0;
                        if (!AxisReverse) xt = GraphZeroPoint.X;
                        else xt = GraphZeroPoint.X + GraphWidth;

                        int hodeInt4dt = -1;
                        // Thinning here works the same way as in Value mode.
                        bool bHide4dt = RangeOverCheck(gr, DataValue, LargeRuler, false, out hodeInt4dt);


                        int run4dt = 0;
                        for (int i = 0; i < restDateTimeSizemultiX; i++)
                        {
                            if (bHide4dt && (i != 0 && hodeInt4dt != -1 && i % hodeInt4dt != 0)) continue;
                            run4dt++;
                            if (run4dt >= 500)
                            {
                                break;
                            }
                            // The step position is kept in ticks. It is then turned into a
                            // DateTime by a long cast, which drops any fractional tick.
                            double OffsetValue = DataValue.MINDATETIME.Ticks + (i * DataValue.RangeValue);
                            DateTime dtVal = new DateTime((long)OffsetValue);
                            // The date is mapped between MINDATETIME and MAXDATETIME to get its y.
                            float y = (float)TransYDataToPoint(dtVal, DataValue.MINDATETIME, DataValue.MAXDATETIME);

                            ret.Add(y);
                            if (float.IsInfinity(LargeRuler.RulerLength)) continue;  //무한대
                            if (float.IsNaN(LargeRuler.RulerLength)) continue;
                            if (LargeRuler.RulerLength == 0) continue;

                            switch (LargeRuler.RulerYAlign)
                            {
                                case GraphRullerYAlignments.Center:
                                    RulerStart = new PointF(xt + LargeIncHeight, y);
                                    RulerEnd = new PointF(xt + LargeDecHeight, y);
                                    break;
                                case GraphRullerYAlignments.First:
                                    RulerStart = new PointF(xt + LargeIncHeight * 2, y);
                                    RulerEnd = new PointF(xt, y);
                                    break;
                                case GraphRullerYAlignments.Last:
                                    RulerStart = new PointF(xt, y);
                                    RulerEnd = new PointF(xt + LargeDecHeight * 2, y);
                                    break;
                            }
                            // The grid line and all small ticks of this step are drawn only when
                            // both computed tick end points are finite. Because the small-tick
                            // block is inside this test, a non-finite end point also suppresses
                            // the small ticks.
                            if (!ExtensionObject.isNaNOrInfinity(RulerStart) && !ExtensionObject.isNaNOrInfinity(RulerEnd))
                            {
                                #region DateTimeAntialis설정
                                SmoothingMode? currentSmoothing = null;
                                // For a 1-pixel pen the current SmoothingMode is saved and
                                // HighSpeed is used for the line. Thicker pens draw with whatever
                                // mode is active.
                                if (largePen.Width == 1f)
                                {
                                    currentSmoothing = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                #endregion

                                if (LargeRuler.isRullerSnapGrid)
                                {
                                    gr.DrawLine(largePen, new PointF(GraphArea.Left, y), new PointF(GraphArea.Right, y));
                                }
                                #region DateTimeAntialis설정                               
                                // The saved mode is restored right after the large grid line,
                                // before any small tick is drawn.
                                if (currentSmoothing != null) gr.SmoothingMode = currentSmoothing.Value;
                                #endregion
                                #region 작은눈금

                                // This continue moves on to the next large step.
                                if (bHide4dt) continue;
                                if (SmallRuler.RulerCount == 0) continue;
                                if (float.IsInfinity(SmallRuler.RulerLength)) continue;     //무한대
                                if (float.IsNaN(SmallRuler.RulerLength)) continue;
                                if (SmallRuler.RulerLength == 0) continue;

                                // Gap between small ticks in ticks: RangeValue divided into
                                // RulerCount + 1 parts.
                                double smallRulerCount = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                                for (int k = 1; k < SmallRuler.RulerCount + 1; k++)
                                {
                                    double smallval = OffsetValue + (smallRulerCount * k);
                                    DateTime dtSVal = new DateTime((long)smallval);
                                    float Syy = (float)TransYDataToPoint(dtSVal, DataValue.MINDATETIME, DataValue.MAXDATETIME);

                                    switch (SmallRuler.RulerYAlign)
                                    {
                                        case GraphRullerYAlignments.Center:
                                            RulerStart = new PointF(xt + SmallIncHeight, Syy);
                                            RulerEnd = new PointF(xt + SmallDecHeight, Syy);
                                            break;
                                        case GraphRullerYAlignments.First:
                                            RulerStart = new PointF(xt + SmallIncHeight * 2, Syy);
                                            RulerEnd = new PointF(xt, Syy);
                                            break;
                                        case GraphRullerYAlignments.Last:
                                            RulerStart = new PointF(xt, Syy);
                                            RulerEnd = new PointF(xt + SmallDecHeight * 2, Syy);
                                            break;
                                    }
                                    // A small tick whose end points are not finite is skipped.
                                    if (ExtensionObject.isNaNOrInfinity(RulerStart) || ExtensionObject.isNaNOrInfinity(RulerEnd)) continue;

                                    // As in Value mode, small grid lines outside GraphArea are not
                                    // drawn.
                                    if (!GraphArea.Contains(GraphCenter.X, Syy)) continue;
                                    #region DateTimeAntialis설정
                                    SmoothingMode? currentSmoothingSnap = null;
                                    // The save, switch and restore of SmoothingMode happens
                                    // separately for each small grid line.
                                    if (smallPen.Width == 1f)
                                    {
                                        currentSmoothingSnap = gr.SmoothingMode;
                                        gr.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                    #endregion

                                    if (SmallRuler.isRullerSnapGrid)
                                    {
                                        gr.DrawLine(smallPen, new PointF(GraphArea.Left, Syy), new PointF(GraphArea.Right, Syy));
                                    }
                                    #region DateTimeAntialis설정                               
                                    if (currentSmoothingSnap != null) gr.SmoothingMode = currentSmoothingSnap.Value;
                                    #endregion
                                }
                                #endregion
                            }
                        }
                        #endregion
                        break;
                    case RullerDisplayTypes.Text:
                        break;
                }
            }

            // With the default true, isRullerSnapGrid is cleared on both ruler arguments after all
            // drawing in this call has finished. The lines drawn above are not affected.
            if (isForceRullerSnapGridSet)
            {
                LargeRuler.isRullerSnapGrid = false;
                SmallRuler.isRullerSnapGrid = false;
            }

            // Positions come back in the order they were computed: from the first position upward
            // in even-split mode, and from MINVALUE or MINDATETIME onward in fixed-range mode.
            return ret;
        }

        /// <summary>
        /// 타원 모양의 눈금을 그립니다
        /// </summary>
        public List<PointF> DrawEllipseRuler(Graphics gr, GraphEllipseRulerGDI Rulerinfo, double AngleOffSet = 0)
        {
            // Collects the point on the ellipse outline for each tick, in angle order.
            List<PointF> ret = new List<PointF>();
            // A null ruler, a hidden ruler or a tick count of zero returns an empty list and draws
            // nothing.
            if (Rulerinfo == null) return ret;
            if (!Rulerinfo.EllipseRulerShow) return ret;
            if (Rulerinfo.EllipseRulerCounter == 0) return ret;

            // Angle between ticks; 12 ticks are 30 degrees apart.
            float AngleOneUnit = 360f / Rulerinfo.EllipseRulerCounter;
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            double radiusVal = 0;

            // Both splits the length across the two sides of the outline, while Inside and Outside
            // put all of it on one side. For example, length 10 at Zoom 2 gives an offset of 10
            // for Both and 20 for the others.
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Both:
                    radiusVal = Rulerinfo.EllipseRulerLength / 2 * Zoom;
                    break;
                case GraphEllipseAlignments.Inside:
                case GraphEllipseAlignments.Outside:
                    radiusVal = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
            }

            // The ruler's pen is used as given, with no fallback pen.
            Pen rpen = Rulerinfo.EllipseRulerPenStyle;
            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                float ts = AngleOneUnit * i;

                // The outline point is found from the tick angle, the ruler's StartAngle and the
                // extra AngleOffSet.
                PointF ep = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, Rulerinfo.StartAngle, AngleOffSet);
                ret.Add(ep);

                // Both draws from offset +radiusVal to -radiusVal. Inside draws from the outline
                // (offset 0) to -radiusVal. Outside draws from +radiusVal to the outline.
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Both:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, radiusVal, Rulerinfo.StartAngle, AngleOffSet);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, -radiusVal, Rulerinfo.StartAngle, AngleOffSet);

                        break;
                    case GraphEllipseAlignments.Inside:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, 0, Rulerinfo.StartAngle, AngleOffSet);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, -radiusVal, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Outside:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, radiusVal, Rulerinfo.StartAngle, AngleOffSet);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }

                // One tick line is drawn for each step.
                gr.DrawLine(rpen, p1, p2);
            }
            return ret;
        }

        /// <summary>
        /// 타원 모양의 눈금을 액션으로 콜백을 받습니다.
        /// </summary>
        public void DrawEllipseRuler(Graphics gr, GraphEllipseRulerGDI Rulerinfo, Action<Graphics, int, int, PointF, PointF, PointF, double> ActionIF)
        {
            // Same early exits as the drawing overload; the callback is never invoked in those
            // cases.
            if (Rulerinfo == null) return;
            if (!Rulerinfo.EllipseRulerShow) return;
            if (Rulerinfo.EllipseRulerCounter == 0) return;

            double AngleOneUnit = 360d / Rulerinfo.EllipseRulerCounter;
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            double radiusVal = 0;

            // Unlike the list-returning overload, the offset is not multiplied by Zoom, and no
            // AngleOffSet is passed to the point calculations.
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Both:
                    radiusVal = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inside:
                case GraphEllipseAlignments.Outside:
                    radiusVal = Rulerinfo.EllipseRulerLength;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                double ts = AngleOneUnit * i;
                // Outline point at this tick angle and StartAngle. It is handed to the callback
                // rather than collected.
                PointF ep = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, Rulerinfo.StartAngle);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Both:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, radiusVal, Rulerinfo.StartAngle);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, -radiusVal, Rulerinfo.StartAngle);

                        break;
                    case GraphEllipseAlignments.Inside:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, 0, Rulerinfo.StartAngle);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, -radiusVal, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.Outside:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, radiusVal, Rulerinfo.StartAngle);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, 0, Rulerinfo.StartAngle);
                        break;
                }

                // Nothing is drawn here; the callback receives the graphics object, the tick
                // index, the tick count, both tick end points, the outline point and the angle in
                // degrees. With a null callback the loop computes points and discards them.
                ActionIF?.Invoke(gr, i, Rulerinfo.EllipseRulerCounter, p1, p2, ep, ts);
            }

        }

        /// <summary>
        /// 타원 모양의 눈금에 텍스트를 표시합니다.
        /// </summary>
        public List<PointF> DrawEllipseRulerText(Graphics gr, RulerTypesGDI DataValue, GraphTextGDI TextInfo, GraphEllipseRulerGDI Rulerinfo, double AngleOffSet = 0)
        {
            List<PointF> ret = new List<PointF>();
            // A null ruler, a hidden ruler or a tick count of zero returns an empty list before
            // any tick or label is drawn.
            if (Rulerinfo == null) return ret;
            if (!Rulerinfo.EllipseRulerShow) return ret;
            if (Rulerinfo.EllipseRulerCounter == 0) return ret;

            float AngleOneUnit = 360f / Rulerinfo.EllipseRulerCounter;
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            double radiusVal = 0;

            // The offset rules match the list-returning tick overload, including the Zoom scaling.
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Both:
                    radiusVal = Rulerinfo.EllipseRulerLength / 2 * Zoom;
                    break;
                case GraphEllipseAlignments.Inside:
                case GraphEllipseAlignments.Outside:
                    radiusVal = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
            }

            Pen rpen = Rulerinfo.EllipseRulerPenStyle;

            long IncTicks = 0;
            DateTime incDate = DateTime.Now;
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Value:
                    break;
                case RullerDisplayTypes.DateTime:
                    // The date range is spread so that the last tick gets MAXDATETIME. For 8 hours
                    // over 5 ticks the step is 2 hours. Integer division drops any leftover ticks.
                    IncTicks = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (Rulerinfo.EllipseRulerCounter - 1);
                    incDate = DataValue.MINDATETIME;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                // Around a full circle the first and last labels land on neighbouring ticks. With
                // 5 ticks the angles are 0, 72, 144, 216 and 288, so MAXDATETIME sits at 288
                // degrees.
                float ts = AngleOneUnit * i;
                // The date is set from i before its label is built, so the first tick shows
                // MINDATETIME.
                if (DataValue.RullerDisplayType == RullerDisplayTypes.DateTime) incDate = DataValue.MINDATETIME.AddTicks(IncTicks * i);

                // The outline point includes AngleOffSet and is collected for the caller.
                PointF ep = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, Rulerinfo.StartAngle, AngleOffSet);
                ret.Add(ep);

                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Both:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, radiusVal, Rulerinfo.StartAngle, AngleOffSet);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, -radiusVal, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Inside:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, 0, Rulerinfo.StartAngle, AngleOffSet);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, -radiusVal, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Outside:
                        p1 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, radiusVal, Rulerinfo.StartAngle, AngleOffSet);
                        p2 = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }

                // The tick line is drawn before any label check, so ticks appear even when text is
                // off or a label is skipped.
                gr.DrawLine(rpen, p1, p2);

                if (TextInfo.isTextView)
                {
                    // A zero font size skips only the label for this tick; the tick is already
                    // drawn.
                    if (TextInfo.FontSize == 0) continue;
                    string Value = "";
                    switch (DataValue.RullerDisplayType)
                    {
                        case RullerDisplayTypes.Value:
                            // Values are spread evenly from MINVALUE to MAXVALUE over the ticks.
                            // For 0 to 100 with 5 ticks the labels are 0, 25, 50, 75 and 100.
                            Value = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (Rulerinfo.EllipseRulerCounter - 1) * i)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                            break;
                        case RullerDisplayTypes.DateTime:
                            Value = incDate.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            break;
                        case RullerDisplayTypes.Text:
                            // Text labels are read by tick index, so TextValues must have an entry
                            // for each of the EllipseRulerCounter indices.
                            Value = DataValue.TextValues[i];
                            break;
                    }

                    // An empty label is not drawn.
                    if (ExtensionString.IsNullOrEmpty(Value)) continue;
                    // The label anchor is the outline point pushed out by TextOffset scaled with
                    // Zoom.
                    PointF txt_s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, ts, TextInfo.TextOffset * Zoom, Rulerinfo.StartAngle);

                    //각도별로 텍스트 회전처리
                    if (Rulerinfo.StartAngle == AngleStart.Left) TextInfo.Angle = ts;
                    else if (Rulerinfo.StartAngle == AngleStart.Bottom) TextInfo.Angle = ts + 90;
                    else if (Rulerinfo.StartAngle == AngleStart.Right) TextInfo.Angle = ts + 180;
                    else if (Rulerinfo.StartAngle == AngleStart.Top) TextInfo.Angle = ts + 270;

                    // The label is drawn at the anchor with the rotated TextInfo and the current
                    // Zoom.
                    gr.DrawStringEx(Value, txt_s, TextInfo, Zoom);
                }

            }

            // The returned outline points match the tick order, whether or not their labels were
            // drawn.
            return ret;
        }


    }
}
