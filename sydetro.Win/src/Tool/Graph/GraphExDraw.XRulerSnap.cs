/*
 * Draws vertical snap-grid lines across the graph area at the X-axis ruler positions, and returns
 * the X pixel positions it computed for those ticks. In the free mode (isRangeFix false) the graph
 * width is split evenly into large and small ticks. In the fixed mode the ticks sit at data values
 * stepped by RangeValue from the minimum, numerically or in DateTime ticks, and are mapped to
 * pixels through TransXDataToPoint. Grid lines are drawn only for rulers whose isRullerSnapGrid is
 * set. The returned list can be used to align other drawing with the same ticks.
 */
using AForge;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;

namespace sydetro.Win.Tool.Graph
{
    public partial class GraphExDraw
    {
        /// <summary>
        ///   그래프에 눈금을 그린다
        /// </summary>
        public List<float> DrawXRulerSnap(Graphics gr, Type.RulerTypesGDI DataValue, Type.GraphXYRulerGDI LargeRuler, Type.GraphXYRulerGDI SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false, bool isForceRullerSnapGridSet = true)
        {
            // Collects the X pixel position of each tick the loops reach, including positions
            // whose line is then skipped; in fixed mode only large-tick positions are added, never
            // the small ones between them.
            List<float> movenum = new List<float>();//액수가 증가하는 기준값 (0, 20, 40, 60 ...)
            // Large ticks plus small ticks in every gap between two large ones; e.g. 5 large and 3
            // small per gap gives 5 + 4 * 3 = 17 ticks.
            int TotalRulerCount = LargeRuler.RulerCount + (LargeRuler.RulerCount - 1) * SmallRuler.RulerCount;
            // Even pixel spacing for the free mode; with 17 ticks the width is divided into 16
            // gaps, so the first tick lands on the left edge and the last on the right edge.
            float RulerArea = GraphOriginWidth / (TotalRulerCount - 1);//눈금간 간격 -> 우선 X축만 고려 (실측치 폭)

            // Tick half-lengths converted to pixel heights; the negative versions give the
            // opposite direction, used by the Center alignment so a tick straddles the baseline.
            float maxRulerY = GraphPointHeight(LargeRuler.RulerLength);
            float minRulerY = GraphPointHeight(-LargeRuler.RulerLength);
            float maxRulerYSmall = GraphPointHeight(SmallRuler.RulerLength);
            float minRulerYSmall = GraphPointHeight(-SmallRuler.RulerLength);
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            // Full graph height in pixels, used as the baseline offset when the axis is reversed.
            float vHeight = GraphPointHeight(GraphOriginHeight);

            // Either ruler may lack a pen, so a black pen is supplied to keep DrawLine from
            // receiving null.
            Pen SmallRullerSnapPen = SmallRuler.RullerSnapPen;
            if (SmallRullerSnapPen == null) SmallRullerSnapPen = new Pen(Brushes.Black);
            Pen BigRullerSnapPen = LargeRuler.RullerSnapPen;
            if (BigRullerSnapPen == null) BigRullerSnapPen = new Pen(Brushes.Black);

            // Text offsets are computed here but the labels themselves are not drawn in this
            // method.
            float BigRullerTextOffset = GraphPointHeight(LargeRuler.RulerText.TextOffset);
            float SmallRullerTextOffset = GraphPointHeight(SmallRuler.RulerText.TextOffset);

            #region 눈금 스팬 계산
            // Bail out before any drawing when the range is unusable; the early return also skips
            // the flag reset at the end, so the snap-grid flags keep their values.
            switch (DataValue.RullerDisplayType)
            {
                case Type.RullerDisplayTypes.Value:
                    // A NaN or infinite min/max would make every mapped position invalid, so an
                    // empty list is returned.
                    if (ExtensionObject.isNaNOrInfinity(DataValue.MAXVALUE) || ExtensionObject.isNaNOrInfinity(DataValue.MINVALUE)) return movenum;
                    break;
                case Type.RullerDisplayTypes.DateTime:
                    // A minimum of DateTime.MaxValue or a maximum of DateTime.MinValue means the
                    // range is inverted to the extreme, so nothing is drawn and an empty list is
                    // returned.
                    if (DataValue.MINDATETIME == DateTime.MaxValue || DataValue.MAXDATETIME == DateTime.MinValue) return movenum;
                    break;
                case Type.RullerDisplayTypes.Other:
                    break;
            }


            // Free mode: positions come only from the pixel width, not from data values, so it
            // also works for the Other display type.
            if (!DataValue.isRangeFix)
            {
                // Index i walks every tick; every (SmallRuler.RulerCount + 1)-th index is a large
                // tick.
                for (int i = 0; i < TotalRulerCount; i++)
                {
                    // Pixel offset along the width, transformed into drawing coordinates; e.g.
                    // with a 160-pixel width and 17 ticks, tick 4 is offset 40.
                    float ItemWide = MathPointTransX(RulerArea * i);
                    movenum.Add(ItemWide);
                    // The first and last positions are still recorded in movenum, but their lines
                    // are drawn only when asked, since they lie on the graph edges.
                    if (i == 0 && !isStartRulerDraw) continue;
                    if (i == TotalRulerCount - 1 && !isEndRulerDraw) continue;
                    float PointHeight = 0;
                    // Baseline for the tick marks: the zero point, or the opposite edge of the
                    // graph when the axis is reversed.
                    if (!AxisReverse)
                        PointHeight = GraphZeroPoint.Y;
                    else
                        PointHeight = GraphZeroPoint.Y + vHeight;

                    // With 3 small ticks per gap, indices 0, 4, 8, 12 and 16 are large ticks and
                    // the rest are small.
                    if (i % (SmallRuler.RulerCount + 1) == 0)
                    {//기준 선
                        // An infinite, NaN or zero ruler length disables this tick kind entirely;
                        // the position stays in movenum but no line is drawn.
                        if (float.IsInfinity(LargeRuler.RulerLength)) continue;
                        if (float.IsNaN(LargeRuler.RulerLength)) continue;
                        if (LargeRuler.RulerLength == 0) continue;

                        switch (LargeRuler.RulerXAlign)
                        {
                            case Type.GraphRullerXAlignments.Center:
                                p1 = new PointF(ItemWide, PointHeight + maxRulerY);
                                p2 = new PointF(ItemWide, PointHeight + minRulerY);
                                break;
                            case Type.GraphRullerXAlignments.Up:
                                p1 = new PointF(ItemWide, PointHeight + (maxRulerY * 2));
                                p2 = new PointF(ItemWide, PointHeight);
                                break;
                            case Type.GraphRullerXAlignments.Down:
                                p1 = new PointF(ItemWide, PointHeight);
                                p2 = new PointF(ItemWide, PointHeight + (minRulerY * 2));
                                break;
                        }
                        // A one-pixel pen is drawn with HighSpeed smoothing so the grid line stays
                        // crisp instead of anti-aliased across two pixels; the previous mode is
                        // saved so it can be restored.
                        SmoothingMode? sd = null;
                        if (BigRullerSnapPen.Width == 1)
                        {
                            sd = gr.SmoothingMode;
                            gr.SmoothingMode = SmoothingMode.HighSpeed;
                        }
                        // The grid line spans the whole graph area top to bottom, independent of
                        // p1 and p2, which only describe the short tick mark.
                        if (LargeRuler.isRullerSnapGrid)
                            gr.DrawLine(BigRullerSnapPen, new PointF(ItemWide, GraphArea.Top), new PointF(ItemWide, GraphArea.Bottom));
                        // Restores the caller's smoothing mode only when it was changed above.
                        if (sd != null) gr.SmoothingMode = (SmoothingMode)sd;

                    }
                    else
                    {//보조 선
                        // Same validity rules as the large ticks, applied to the small ruler
                        // length.
                        if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                        if (float.IsNaN(SmallRuler.RulerLength)) continue;
                        if (SmallRuler.RulerLength == 0) continue;

                        switch (SmallRuler.RulerXAlign)
                        {
                            case Type.GraphRullerXAlignments.Center:
                                p1 = new PointF(ItemWide, PointHeight + maxRulerYSmall);
                                p2 = new PointF(ItemWide, PointHeight + minRulerYSmall);
                                break;
                            case Type.GraphRullerXAlignments.Up:
                                p1 = new PointF(ItemWide, PointHeight + (maxRulerYSmall * 2));
                                p2 = new PointF(ItemWide, PointHeight);
                                break;
                            case Type.GraphRullerXAlignments.Down:
                                p1 = new PointF(ItemWide, PointHeight);
                                p2 = new PointF(ItemWide, PointHeight + (minRulerYSmall * 2));
                                break;
                        }

                        // Same one-pixel smoothing treatment as for the large ticks, using the
                        // small-tick pen.
                        SmoothingMode? sd = null;
                        if (SmallRullerSnapPen.Width == 1)
                        {
                            sd = gr.SmoothingMode;
                            gr.SmoothingMode = SmoothingMode.HighSpeed;
                        }
                        if (SmallRuler.isRullerSnapGrid)
                            gr.DrawLine(SmallRullerSnapPen, new PointF(ItemWide, GraphArea.Top), new PointF(ItemWide, GraphArea.Bottom));
                        if (sd != null) gr.SmoothingMode = (SmoothingMode)sd;
                    }

                }
            }
            else
            {
                // Fixed mode: tick positions follow data values spaced by RangeValue, so each
                // display type needs its own stepping.
                switch (DataValue.RullerDisplayType)
                {
                    case Type.RullerDisplayTypes.Value:
                        // Width of the data range; e.g. MIN 0 and MAX 100 give 100.
                        double MAXMIN = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                        // Number of large ticks, rounded up; with range 100 and step 30 this is
                        // ceil(3.33) = 4, giving ticks at 0, 30, 60 and 90, while step 25 also
                        // gives 4 ticks and so stops at 75 without reaching 100.
                        double TotalRulerCounts = Math.Ceiling(MAXMIN / DataValue.RangeValue);
                        float PointHeight = 0;
                        if (!AxisReverse)
                            PointHeight = GraphZeroPoint.Y;
                        else
                            PointHeight = GraphZeroPoint.Y + vHeight;

                        // MaxCount receives a thinning step from RangeOverCheck; -1 means no step
                        // was given.
                        int MaxCount = -1;
                        // When this returns true the ticks are too dense, so only every
                        // MaxCount-th large tick is kept and small ticks are dropped.
                        bool RangeOverOutCheck = RangeOverCheck(gr, DataValue, LargeRuler, true, out MaxCount);
                        int TotalRulerCount2 = 0;
                        for (int i = 0; i < TotalRulerCounts; i++)
                        {
                            // With thinning on and MaxCount 3, only indices 0, 3, 6 and so on
                            // pass; index 0 always passes so the minimum is marked.
                            if (RangeOverOutCheck && i != 0 && MaxCount != -1 && i % MaxCount != 0) continue;
                            TotalRulerCount2++;
                            // Counts the ticks that pass the filter and stops once the count
                            // reaches 500, so at most 499 positions are produced even for a tiny
                            // step.
                            if (TotalRulerCount2 >= 500) break;
                            // Data value of this large tick, stepped from the minimum; e.g. MIN 0
                            // and step 30 give 0, 30, 60, 90.
                            double RulerPoint = DataValue.MINVALUE + (i * DataValue.RangeValue);//마지막값 기준
                            string ruleritemvalue = RulerPoint.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            // Maps the data value to a pixel X between the min and max; the
                            // position is recorded before the length checks, so it is returned
                            // even when no line is drawn.
                            float ItemWide = (float)TransXDataToPoint(RulerPoint, DataValue.MINVALUE, DataValue.MAXVALUE);
                            movenum.Add(ItemWide);
                            {//기준 선
                                // An unusable large-ruler length skips both the large grid line
                                // and all the small ticks of this span.
                                if (float.IsInfinity(LargeRuler.RulerLength)) continue;
                                if (float.IsNaN(LargeRuler.RulerLength)) continue;
                                if (LargeRuler.RulerLength == 0) continue;

                                switch (LargeRuler.RulerXAlign)
                                {
                                    case Type.GraphRullerXAlignments.Center:
                                        p1 = new PointF(ItemWide, PointHeight + maxRulerY);
                                        p2 = new PointF(ItemWide, PointHeight + minRulerY);
                                        break;
                                    case Type.GraphRullerXAlignments.Up:
                                        p1 = new PointF(ItemWide, PointHeight + (maxRulerY * 2));
                                        p2 = new PointF(ItemWide, PointHeight);
                                        break;
                                    case Type.GraphRullerXAlignments.Down:
                                        p1 = new PointF(ItemWide, PointHeight);
                                        p2 = new PointF(ItemWide, PointHeight + (minRulerY * 2));
                                        break;
                                }

                                SmoothingMode? sd = null;
                                if (BigRullerSnapPen.Width == 1)
                                {
                                    sd = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(BigRullerSnapPen, new PointF(ItemWide, GraphArea.Top), new PointF(ItemWide, GraphArea.Bottom));
                                if (sd != null) gr.SmoothingMode = (SmoothingMode)sd;
                                // When thinning is active the small ticks are not drawn, and a
                                // zero small-tick count or unusable length also ends this span
                                // here.
                                if (RangeOverOutCheck) continue;
                                if (SmallRuler.RulerCount == 0) continue;
                                if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                                if (float.IsNaN(SmallRuler.RulerLength)) continue;
                                if (SmallRuler.RulerLength == 0) continue;
                                // Splits one step into equal parts; e.g. step 30 with 2 small
                                // ticks gives 10, placing small ticks at +10 and +20 after each
                                // large tick.
                                double SpanInterval = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                                for (int j = 1; j < SmallRuler.RulerCount + 1; j++)
                                {
                                    double RulerPoint2 = RulerPoint + (SpanInterval * j);
                                    string ruleritemvalue2 = RulerPoint2.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                    float ItemWide2 = (float)TransXDataToPoint(RulerPoint2, DataValue.MINVALUE, DataValue.MAXVALUE);
                                    switch (SmallRuler.RulerXAlign)
                                    {
                                        case Type.GraphRullerXAlignments.Center:
                                            p1 = new PointF(ItemWide2, PointHeight + maxRulerYSmall);
                                            p2 = new PointF(ItemWide2, PointHeight + minRulerYSmall);
                                            break;
                                        case Type.GraphRullerXAlignments.Up:
                                            p1 = new PointF(ItemWide2, PointHeight + (maxRulerYSmall * 2));
                                            p2 = new PointF(ItemWide2, PointHeight);
                                            break;
                                        case Type.GraphRullerXAlignments.Down:
                                            p1 = new PointF(ItemWide2, PointHeight);
                                            p2 = new PointF(ItemWide2, PointHeight + (minRulerYSmall * 2));
                                            break;
                                    }
                                    // Small ticks after the last large tick can pass the maximum;
                                    // any whose X falls outside the graph area at its vertical
                                    // center is skipped.
                                    if (!GraphArea.Contains(ItemWide2, GraphCenter.Y)) continue;
                                    sd = null;
                                    if (SmallRullerSnapPen.Width == 1)
                                    {
                                        sd = gr.SmoothingMode;
                                        gr.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallRullerSnapPen, new PointF(ItemWide2, GraphArea.Top), new PointF(ItemWide2, GraphArea.Bottom));
                                    if (sd != null) gr.SmoothingMode = (SmoothingMode)sd;
                                }
                            }
                        }
                        break;
                    case Type.RullerDisplayTypes.DateTime:
                        // Range measured in DateTime ticks, so RangeValue is also a step in
                        // DateTime ticks here.
                        double MAXMIN_Date = Math.Abs(DataValue.MINDATETIME.Ticks - DataValue.MAXDATETIME.Ticks);
                        // Number of large ticks, rounded up, as in the numeric branch.
                        double TotalRulerCounts_Date = Math.Ceiling(MAXMIN_Date / DataValue.RangeValue);
                        // When the range divides exactly, one more tick is added so the maximum
                        // itself gets a tick; e.g. a range of 100 with step 25 gives 4 + 1 = 5
                        // ticks, from MIN through MAX.
                        if (MAXMIN_Date % DataValue.RangeValue == 0) TotalRulerCounts_Date++;
                        PointHeight = 0;
                        if (!AxisReverse)
                            PointHeight = GraphZeroPoint.Y;
                        else
                            PointHeight = GraphZeroPoint.Y + vHeight;

                        MaxCount = -1;
                        // Same thinning check as the numeric branch, returning its own MaxCount.
                        RangeOverOutCheck = RangeOverCheck(gr, DataValue, LargeRuler, true, out MaxCount);
                        TotalRulerCount2 = 0;
                        for (int i = 0; i < TotalRulerCounts_Date; i++)
                        {
                            if (RangeOverOutCheck && i != 0 && MaxCount != -1 && i % MaxCount != 0) continue;
                            TotalRulerCount2++;
                            if (TotalRulerCount2 >= 500) break;
                            // Tick time as a tick count stepped from the minimum, held in a double
                            // so the fractional steps used for small ticks can be added.
                            double RulerPoint_Date = DataValue.MINDATETIME.Ticks + (i * DataValue.RangeValue);//마지막값 기준                            
                            // Converted back to a DateTime so it can be mapped with the DateTime
                            // overload of TransXDataToPoint.
                            DateTime RulerPoint_Datex = new DateTime((long)RulerPoint_Date);
                            float ItemWide = (float)TransXDataToPoint(RulerPoint_Datex, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                            movenum.Add(ItemWide);
                            {//기준 선
                                if (float.IsInfinity(LargeRuler.RulerLength)) continue;
                                if (float.IsNaN(LargeRuler.RulerLength)) continue;
                                if (LargeRuler.RulerLength == 0) continue;

                                switch (LargeRuler.RulerXAlign)
                                {
                                    case Type.GraphRullerXAlignments.Center:
                                        p1 = new PointF(ItemWide, PointHeight + maxRulerY);
                                        p2 = new PointF(ItemWide, PointHeight + minRulerY);
                                        break;
                                    case Type.GraphRullerXAlignments.Up:
                                        p1 = new PointF(ItemWide, PointHeight + (maxRulerY * 2));
                                        p2 = new PointF(ItemWide, PointHeight);
                                        break;
                                    case Type.GraphRullerXAlignments.Down:
                                        p1 = new PointF(ItemWide, PointHeight);
                                        p2 = new PointF(ItemWide, PointHeight + (minRulerY * 2));
                                        break;
                                }

                                // Unlike the numeric branch, a tick whose end points are NaN or
                                // infinite is skipped before drawing.
                                if (ExtensionObject.isNaNOrInfinity(p1) || ExtensionObject.isNaNOrInfinity(p2)) continue;
                                SmoothingMode? sd = null;
                                if (BigRullerSnapPen.Width == 1)
                                {
                                    sd = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(BigRullerSnapPen, new PointF(ItemWide, GraphArea.Top), new PointF(ItemWide, GraphArea.Bottom));
                                if (sd != null) gr.SmoothingMode = (SmoothingMode)sd;
                                if (RangeOverOutCheck) continue;
                                if (SmallRuler.RulerCount == 0) continue;
                                if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                                if (float.IsNaN(SmallRuler.RulerLength)) continue;
                                if (SmallRuler.RulerLength == 0) continue;
                                // Small-tick spacing in DateTime ticks; e.g. a one-hour step with
                                // 3 small ticks gives quarter-hour marks.
                                double SpanInterval = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                                for (int j = 1; j < SmallRuler.RulerCount + 1; j++)
                                {
                                    double RulerPoint2 = RulerPoint_Date + (SpanInterval * j);
                                    // The fractional tick count is truncated to a whole tick count
                                    // by the long cast before building the DateTime.
                                    DateTime RulerPoint2x = new DateTime((long)RulerPoint2);
                                    float ItemWide2 = (float)TransXDataToPoint(RulerPoint2x, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                    switch (SmallRuler.RulerXAlign)
                                    {
                                        case Type.GraphRullerXAlignments.Center:
                                            p1 = new PointF(ItemWide2, PointHeight + maxRulerYSmall);
                                            p2 = new PointF(ItemWide2, PointHeight + minRulerYSmall);
                                            break;
                                        case Type.GraphRullerXAlignments.Up:
                                            p1 = new PointF(ItemWide2, PointHeight + (maxRulerYSmall * 2));
                                            p2 = new PointF(ItemWide2, PointHeight);
                                            break;
                                        case Type.GraphRullerXAlignments.Down:
                                            p1 = new PointF(ItemWide2, PointHeight);
                                            p2 = new PointF(ItemWide2, PointHeight + (minRulerYSmall * 2));
                                            break;
                                    }
                                    if (ExtensionObject.isNaNOrInfinity(p1) || ExtensionObject.isNaNOrInfinity(p2)) continue;
                                    // Small ticks outside the graph area at its vertical center
                                    // are skipped, so those past the maximum time are not drawn.
                                    if (!GraphArea.Contains(ItemWide2, GraphCenter.Y)) continue;
                                    if (SmallRullerSnapPen.Width == 1)
                                    {
                                        sd = gr.SmoothingMode;
                                        gr.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallRullerSnapPen, new PointF(ItemWide2, GraphArea.Top), new PointF(ItemWide2, GraphArea.Bottom));
                                    if (sd != null) gr.SmoothingMode = (SmoothingMode)sd;
                                }
                            }
                        }
                        break;
                    case Type.RullerDisplayTypes.Other:
                        break;
                }
            }
            #endregion
            // By default both rulers have their snap-grid flags set to false after drawing, so
            // later code reading these ruler objects finds the flags off.
            if (isForceRullerSnapGridSet)
            {
                LargeRuler.isRullerSnapGrid = false;
                SmallRuler.isRullerSnapGrid = false;
            }
            // Holds the pixel positions in drawing order; it is empty when the range check failed
            // or for the Other type in fixed mode.
            return movenum;
        }
    }
}
