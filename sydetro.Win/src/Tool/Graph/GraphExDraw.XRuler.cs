/*
 * Draws the horizontal-axis ruler of a GDI+ graph: large and small tick marks, their labels, and
 * optional full-height snap grid lines. It returns the X positions of the ticks it places. In the
 * default mode a fixed number of tick slots is spaced evenly over the graph width, and each slot
 * is labelled by interpolating a numeric range, stepping a date range, or indexing a string list.
 * When the range is fixed, ticks sit at every RangeValue step from the minimum instead, and
 * RangeOverCheck measures the first label to find a stride that keeps large labels apart. Both
 * modes read the shared graph geometry (GraphZeroPoint, GraphArea, Zoom) and restore the Graphics
 * smoothing mode after each line they draw.
 */
using sydetro.Type;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace sydetro.Win.Tool.Graph
{
    /// <summary>
    /// 눈금 표시
    /// </summary>
    public partial class GraphExDraw
    {
        #region X 축 눈금 표시
        /// <summary>
        /// 눈금 데이터 X축 눈금 표시
        /// </summary>
        /// <param name="gr">Graphics</param>
        /// <param name="DataValue">RulerTypesGDI</param>
        /// <param name="LargeRuler">GraphXYRulerGDI</param>
        /// <param name="SmallRuler">GraphXYRulerGDI</param>
        /// <param name="AxisReverse">축 반전</param>
        /// <param name="isStartRulerDraw">첫 Ruler 표시 여부</param>
        /// <param name="isEndRulerDraw">끝 Ruler 표시 여부</param>
        /// <returns>Ruler Xposition List</returns>
        public List<float> DrawXRuler(Graphics gr, RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false)
        {
            // Positions are added before any skip check. In evenly spaced mode the first and last
            // slots are therefore recorded even when isStartRulerDraw or isEndRulerDraw keeps them
            // from being drawn, so the list has one entry per slot.
            List<float> RulerPoints = new List<float>();

            // Total tick slots are the large ticks plus SmallRuler.RulerCount small ticks in each
            // gap between two large ones. With 5 large and 4 small ticks this gives 5 + 4 * 4 = 21
            // slots, and the step below is GraphOriginWidth divided by 20, so slot 0 and slot 20
            // land on both ends of the width.
            int RulerCnt = LargeRuler.RulerCount + (LargeRuler.RulerCount - 1) * SmallRuler.RulerCount;
            float RulerSetp = GraphOriginWidth / (RulerCnt - 1);

            // Tick lengths are converted by GraphPointHeight once as given and once negated, so a
            // centred tick runs from baseline + Hrl to baseline + Lrl. TOP and BOTTOM alignment
            // double one of them, so the tick keeps its full length on a single side of the
            // baseline.
            float Hrl = GraphPointHeight(LargeRuler.RulerLength);
            float Lrl = GraphPointHeight(-LargeRuler.RulerLength);
            float Hsr = GraphPointHeight(SmallRuler.RulerLength);
            float Lsr = GraphPointHeight(-SmallRuler.RulerLength);

            PointF Large_Ruler_Start = new PointF();
            PointF Large_Ruler_End = new PointF();

            // The graph height is converted the same way. With AxisReverse the baseline is shifted
            // by this amount from GraphZeroPoint.Y.
            float Oheight = GraphPointHeight(GraphOriginHeight);
            // Any pen left null on a ruler falls back to a new black pen, so the DrawLine calls
            // below always receive a pen.
            Pen SMALL_Ruler_Pen = SmallRuler.RulerPen;
            if (SMALL_Ruler_Pen == null) SMALL_Ruler_Pen = new Pen(Brushes.Black);
            Pen SMALL_Ruler_Pen_Snap = SmallRuler.RullerSnapPen;
            if (SMALL_Ruler_Pen_Snap == null) SMALL_Ruler_Pen_Snap = new Pen(Brushes.Black);
            Pen Large_Ruler_Pen = LargeRuler.RulerPen;
            if (Large_Ruler_Pen == null) Large_Ruler_Pen = new Pen(Brushes.Black);
            Pen Large_Ruler_Pen_Snap = LargeRuler.RullerSnapPen;
            if (Large_Ruler_Pen_Snap == null) Large_Ruler_Pen_Snap = new Pen(Brushes.Black);

            // Label offsets from the baseline are converted like the tick lengths. Large and small
            // labels each keep their own offset.
            float Large_Text_Hight = GraphPointHeight(LargeRuler.RulerText.TextOffset);
            float Small_Text_Hight = GraphPointHeight(SmallRuler.RulerText.TextOffset);

            // incvalue holds the number of DateTime ticks per slot and chkdatetime the date of the
            // current slot. Both are used only for DATETIME rulers.
            double incvalue = 0;
            DateTime chkdatetime = DateTime.Now;

            bool isDatetimeCheck = true;

            // This first switch only prepares date stepping. The second switch decides whether
            // there is anything to draw at all.
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.NONE:
                    break;
                case RullerDisplayTypes.DATETIME:
                    // MAXDATETIME still at DateTime.MinValue, or MINDATETIME still at
                    // DateTime.MaxValue, is treated as an unset date range, and date stepping is
                    // turned off.
                    if (DataValue.MAXDATETIME == DateTime.MinValue || DataValue.MINDATETIME == DateTime.MaxValue)
                    {
                        isDatetimeCheck = false;
                    }
                    else
                    {
                        // The span in ticks is divided as a long by the number of gaps, so any
                        // remainder is dropped. A 20-hour span over 21 slots gives exactly one
                        // hour per slot.
                        incvalue = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (RulerCnt - 1);
                        chkdatetime = DataValue.MINDATETIME;
                    }
                    break;
                default:
                    break;
            }


            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.NONE:
                    // A numeric range with a NaN or infinite bound, or an unset date range,
                    // returns the empty list before anything is drawn. STRING rulers always
                    // continue.
                    if (ExtensionObject.isNaNOrInfinity(DataValue.MAXVALUE) || ExtensionObject.isNaNOrInfinity(DataValue.MINVALUE)) return RulerPoints;
                    break;
                case RullerDisplayTypes.DATETIME:
                    if (DataValue.MINDATETIME == DateTime.MaxValue || DataValue.MAXDATETIME == DateTime.MinValue) return RulerPoints;
                    break;
                case RullerDisplayTypes.STRING:
                    break;
                default:
                    break;
            }
            // In evenly spaced mode, slot positions come from the width division above, not from
            // the data values.
            if (!DataValue.isRangeFix)
            {
                for (int ix = 0; ix < RulerCnt; ix++)
                {
                    // The slot position in drawing coordinates is the slot's offset along the
                    // graph width passed through MathPointTransX.
                    float sp = MathPointTransX(RulerSetp * ix);

                    RulerPoints.Add(sp);
                    // The slot's date is recomputed from the minimum and the slot index on every
                    // pass. Passes that leave early through continue skip the increment at the
                    // loop's end, and this recomputation keeps the date correct anyway.
                    if (DataValue.RullerDisplayType == RullerDisplayTypes.DATETIME && isDatetimeCheck)
                        chkdatetime = DataValue.MINDATETIME.AddTicks((long)(incvalue * ix));
                    // The first and last slots are recorded above but get neither a label nor a
                    // tick unless the matching flag is set.
                    if (ix == 0 && !isStartRulerDraw)
                    {
                        // nothing
                    }
                    else if (ix == RulerCnt - 1 && !isEndRulerDraw)
                    {
                        // nothing
                    }
                    else
                    {
                        // The baseline Y for ticks and labels is the graph zero point, or that
                        // point moved by the converted graph height when the axis is reversed.
                        float Xstanderd = 0;
                        if (!AxisReverse)
                            Xstanderd = GraphZeroPoint.Y;
                        else
                            Xstanderd = GraphZeroPoint.Y + Oheight;
                        // Every (SmallRuler.RulerCount + 1)-th slot is a large tick. With 4 small
                        // ticks, slots 0, 5, 10, 15 and 20 are large and the rest are small,
                        // matching the slot count above.
                        if (ix % (SmallRuler.RulerCount + 1) == 0)
                        {
                            if (LargeRuler.RulerText.isTextView)
                            {
                                // A font size of zero suppresses the label even when text view is
                                // on.
                                if (LargeRuler.RulerText.FontSize != 0)
                                {
                                    string qtxt = "";
                                    switch (DataValue.RullerDisplayType)
                                    {
                                        case RullerDisplayTypes.NONE:
                                            // The label value is a linear interpolation over the
                                            // value range. With MINVALUE 0, MAXVALUE 100 and 21
                                            // slots, slot 5 reads 0 + 100 / 20 * 5 = 25.
                                            double nv = DataValue.MINVALUE + (DataValue.MAXVALUE - DataValue.MINVALUE) / (RulerCnt - 1) * ix;
                                            // A non-finite value leaves only the unit, or an empty
                                            // string, as the large label. The small-tick branch
                                            // leaves its label empty in the same case, so nothing
                                            // is drawn there.
                                            if (ExtensionObject.isNaNOrInfinity(nv))
                                            {
                                                qtxt = DataValue.Unit ?? "";
                                            }
                                            else
                                            {
                                                qtxt = nv.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                            }
                                            break;
                                        case RullerDisplayTypes.DATETIME:
                                            if (isDatetimeCheck)
                                                qtxt = chkdatetime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                            break;
                                        case RullerDisplayTypes.STRING:
                                            // String rulers index TextValues by slot number, small
                                            // slots included, so the list needs an entry for every
                                            // index up to RulerCnt - 1.
                                            qtxt = DataValue.TextValues[ix];
                                            break;
                                    }
                                    if (!ExtensionString.IsNullOrEmpty(qtxt))
                                    {
                                        // The label is anchored at the slot's X and offset from
                                        // the baseline. DrawStringEx receives the ruler's text
                                        // settings and the current Zoom.
                                        gr.DrawStringEx(qtxt, new PointF(sp, Xstanderd + Large_Text_Hight), LargeRuler.RulerText, Zoom);
                                    }
                                }
                            }
                            // A non-finite or zero tick length skips the tick and its snap grid
                            // line for this slot. The label above has already been drawn at that
                            // point.
                            if (float.IsInfinity(LargeRuler.RulerLength)) continue;
                            else if (float.IsNaN(LargeRuler.RulerLength)) continue;
                            else if (LargeRuler.RulerLength == 0) continue;
                            else
                            {
                                // CENTER spans the baseline on both sides, TOP draws the doubled
                                // positive length, and BOTTOM draws the doubled negative length,
                                // all starting from the same baseline.
                                switch (LargeRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.CENTER:
                                        Large_Ruler_Start = new PointF(sp, Xstanderd + Hrl);
                                        Large_Ruler_End = new PointF(sp, Xstanderd + Lrl);
                                        break;
                                    case GraphRullerXAlignments.TOP:
                                        Large_Ruler_Start = new PointF(sp, Xstanderd + (Hrl * 2));
                                        Large_Ruler_End = new PointF(sp, Xstanderd);
                                        break;
                                    case GraphRullerXAlignments.BOTTOM:
                                        Large_Ruler_Start = new PointF(sp, Xstanderd);
                                        Large_Ruler_End = new PointF(sp, Xstanderd + (Lrl * 2));
                                        break;
                                }

                                // A non-finite end point, for example from a non-finite baseline,
                                // skips drawing instead of passing the point to GDI+.
                                if (ExtensionObject.isNaNOrInfinity(Large_Ruler_Start) || ExtensionObject.isNaNOrInfinity(Large_Ruler_End)) continue;

                                // A pen exactly 1 unit wide is drawn with HighSpeed smoothing,
                                // which turns antialiasing off. The previous mode is kept in sm
                                // and restored right after the line; sm stays null when nothing
                                // was changed, so nothing is restored.
                                SmoothingMode? sm = null;
                                if (Large_Ruler_Pen_Snap.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(Large_Ruler_Pen_Snap, new PointF(sp, GraphArea.Top), new PointF(sp, GraphArea.Bottom));
                                if (sm.HasValue) gr.SmoothingMode = sm.Value;

                                // sm is cleared so the second restore depends only on the tick
                                // pen's width, not on the grid pen's.
                                sm = null;
                                if (Large_Ruler_Pen.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (LargeRuler.isRulerShow)
                                    gr.DrawLine(Large_Ruler_Pen, Large_Ruler_Start, Large_Ruler_End);
                                if (sm.HasValue) gr.SmoothingMode = sm.Value;
                            }
                        }
                        else
                        {
                            // Small-tick slots follow the same steps as large ones, using
                            // SmallRuler's text settings, text offset, lengths and pens.
                            if (SmallRuler.RulerText.isTextView)
                            {
                                if (SmallRuler.RulerText.FontSize != 0)
                                {
                                    string qtxt = "";
                                    switch (DataValue.RullerDisplayType)
                                    {
                                        case RullerDisplayTypes.NONE:
                                            double nv = DataValue.MINVALUE + (DataValue.MAXVALUE - DataValue.MINVALUE) / (RulerCnt - 1) * ix;
                                            if (ExtensionObject.isNaNOrInfinity(nv))
                                            {
                                            }
                                            else
                                            {
                                                qtxt = nv.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                            }
                                            break;
                                        case RullerDisplayTypes.DATETIME:
                                            if (isDatetimeCheck)
                                                qtxt = chkdatetime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                            break;
                                        case RullerDisplayTypes.STRING:
                                            qtxt = DataValue.TextValues[ix];
                                            break;
                                    }
                                    if (!ExtensionString.IsNullOrEmpty(qtxt))
                                    {
                                        gr.DrawStringEx(qtxt, new PointF(sp, Xstanderd + Small_Text_Hight), SmallRuler.RulerText, Zoom);
                                    }
                                }
                            }
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            else if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            else if (SmallRuler.RulerLength == 0) continue;
                            else
                            {
                                switch (SmallRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.CENTER:
                                        // The end points are stored in the Large_Ruler_Start and
                                        // Large_Ruler_End variables but are built from the
                                        // small-tick lengths Hsr and Lsr.
                                        Large_Ruler_Start = new PointF(sp, Xstanderd + Hsr);
                                        Large_Ruler_End = new PointF(sp, Xstanderd + Lsr);
                                        break;
                                    case GraphRullerXAlignments.TOP:
                                        Large_Ruler_Start = new PointF(sp, Xstanderd + (Hsr * 2));
                                        Large_Ruler_End = new PointF(sp, Xstanderd);
                                        break;
                                    case GraphRullerXAlignments.BOTTOM:
                                        Large_Ruler_Start = new PointF(sp, Xstanderd);
                                        Large_Ruler_End = new PointF(sp, Xstanderd + (Lsr * 2));
                                        break;
                                }

                                if (ExtensionObject.isNaNOrInfinity(Large_Ruler_Start) || ExtensionObject.isNaNOrInfinity(Large_Ruler_End)) continue;

                                SmoothingMode? sm = null;

                                if (SMALL_Ruler_Pen_Snap.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;


                                }
                                // The small-tick snap line spans GraphArea at the slot's X, like
                                // the large-tick snap line.
                                if (SmallRuler.isRullerSnapGrid) gr.DrawLine(SMALL_Ruler_Pen_Snap, new PointF(sp, GraphArea.Top), new PointF(sp, GraphArea.Bottom));

                                if (sm.HasValue) gr.SmoothingMode = sm.Value;

                                sm = null;
                                if (SMALL_Ruler_Pen.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }

                                if (SmallRuler.isRulerShow) gr.DrawLine(SMALL_Ruler_Pen, Large_Ruler_Start, Large_Ruler_End);

                                if (sm.HasValue) gr.SmoothingMode = sm.Value;
                            }
                        }

                        // AddTicks throws ArgumentOutOfRangeException when the result leaves the
                        // DateTime range. The empty catch swallows it so the loop carries on to
                        // the next slot.
                        try
                        {
                            if (DataValue.RullerDisplayType == RullerDisplayTypes.DATETIME && isDatetimeCheck)
                                chkdatetime = chkdatetime.AddTicks((long)incvalue); // datetimeadd
                        }
                        catch { }
                    }
                }
            }
            else
            {
                // Fixed-range mode places large ticks at every RangeValue step starting from the
                // minimum. STRING rulers draw nothing here and return an empty list.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.NONE:
                        // The number of large ticks is the absolute span divided by RangeValue and
                        // rounded up.
                        double valWidth = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                        double cvalwid = Math.Ceiling(valWidth / DataValue.RangeValue);

                        // One tick is added when the span divides exactly, so the maximum gets a
                        // tick too. MIN 0, MAX 100 and RangeValue 20 give 5 + 1 = 6 ticks at 0
                        // through 100, while RangeValue 30 gives 4 ticks at 0, 30, 60 and 90.
                        if (valWidth % DataValue.RangeValue == 0) cvalwid++;

                        float refX = 0;
                        if (!AxisReverse)
                            refX = GraphZeroPoint.Y;
                        else
                            refX = GraphZeroPoint.Y + Oheight;

                        // ovcnt receives the stride through the out parameter. RangeOverCheck
                        // assigns it on every path, so the initial -1 is overwritten.
                        int ovcnt = -1;
                        // RangeOverCheck returns true when large labels would overlap. Only every
                        // ovcnt-th tick is then drawn, and small ticks are left out.
                        bool isOver = RangeOverCheck(gr, DataValue, LargeRuler, true, out ovcnt);

                        int overcntX = 0;
                        for (int i = 0; i < cvalwid; i++)
                        {
                            if (isOver)
                            {
                                // With a stride of 3, ticks i = 0, 3, 6 and so on are kept. Tick i
                                // = 0 is always kept, so the minimum label always appears.
                                if (ovcnt != -1 && i != 0 && i % ovcnt != 0)
                                {
                                    continue;
                                }
                            }
                            // overcntX counts the ticks that pass thinning. The pass that would
                            // make it 500 stops the loop, so at most 499 large ticks are handled
                            // when RangeValue is tiny compared with the span.
                            overcntX++;
                            if (overcntX >= 500)
                            {
                                break;
                            }

                            // The tick value is MINVALUE plus i steps; it is mapped onto the axis
                            // by TransXDataToPoint over the MINVALUE to MAXVALUE range.
                            double v = DataValue.MINVALUE + i * DataValue.RangeValue;
                            string qtxt = v.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            float sp = (float)TransXDataToPoint(v, DataValue.MINVALUE, DataValue.MAXVALUE);
                            RulerPoints.Add(sp);
                            // Unlike evenly spaced mode, a non-finite or zero tick length here
                            // also suppresses the label, because the label is drawn only after
                            // these checks.
                            if (float.IsInfinity(LargeRuler.RulerLength)) { continue; }
                            if (float.IsNaN(LargeRuler.RulerLength)) continue;
                            if (LargeRuler.RulerLength == 0) continue;

                            switch (LargeRuler.RulerXAlign)
                            {
                                case GraphRullerXAlignments.CENTER:
                                    Large_Ruler_Start = new PointF(sp, refX + Hrl);
                                    Large_Ruler_End = new PointF(sp, refX + Lrl);
                                    break;
                                case GraphRullerXAlignments.TOP:
                                    Large_Ruler_Start = new PointF(sp, refX + (Hrl * 2));
                                    Large_Ruler_End = new PointF(sp, refX);
                                    break;
                                case GraphRullerXAlignments.BOTTOM:
                                    Large_Ruler_Start = new PointF(sp, refX);
                                    Large_Ruler_End = new PointF(sp, refX + (Lrl * 2));
                                    break;
                            }

                            if (ExtensionObject.isNaNOrInfinity(Large_Ruler_Start) || ExtensionObject.isNaNOrInfinity(Large_Ruler_End)) continue;

                            // This mode has no FontSize check; text view alone decides whether the
                            // label is drawn.
                            if (LargeRuler.RulerText.isTextView)
                                gr.DrawStringEx(qtxt, new PointF(sp, refX + Large_Text_Hight), LargeRuler.RulerText, Zoom);

                            SmoothingMode? sm = null;
                            if (Large_Ruler_Pen_Snap.Width == 1.0f)
                            {
                                sm = gr.SmoothingMode;
                                gr.SmoothingMode = SmoothingMode.HighSpeed;
                            }
                            if (LargeRuler.isRullerSnapGrid)
                                gr.DrawLine(Large_Ruler_Pen_Snap, new PointF(sp, GraphArea.Top), new PointF(sp, GraphArea.Bottom));
                            if (sm.HasValue) gr.SmoothingMode = sm.Value;

                            sm = null;
                            if (Large_Ruler_Pen.Width == 1.0f)
                            {
                                sm = gr.SmoothingMode;
                                gr.SmoothingMode = SmoothingMode.HighSpeed;
                            }
                            if (LargeRuler.isRulerShow)
                                gr.DrawLine(Large_Ruler_Pen, Large_Ruler_Start, Large_Ruler_End);
                            if (sm.HasValue) gr.SmoothingMode = sm.Value;

                            // Small ticks are drawn only when no thinning is in effect, SmallRuler
                            // has a non-zero count, and its length is finite and non-zero.
                            if (isOver) continue;
                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) { continue; }
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            // Each large step is split into RulerCount + 1 parts. RangeValue 20
                            // with 3 small ticks gives div 5, so small ticks fall at v + 5, v + 10
                            // and v + 15.
                            double div = DataValue.RangeValue / (SmallRuler.RulerCount + 1);

                            for (int z = 1; z < SmallRuler.RulerCount + 1; z++)
                            {
                                double zv = v + div * z;

                                qtxt = zv.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                float zsp = (float)TransXDataToPoint(zv, DataValue.MINVALUE, DataValue.MAXVALUE);
                                switch (SmallRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.CENTER:
                                        Large_Ruler_Start = new PointF(zsp, refX + Hsr);
                                        Large_Ruler_End = new PointF(zsp, refX + Lsr);
                                        break;
                                    case GraphRullerXAlignments.TOP:
                                        Large_Ruler_Start = new PointF(zsp, refX + (Hsr * 2));
                                        Large_Ruler_End = new PointF(zsp, refX);
                                        break;
                                    case GraphRullerXAlignments.BOTTOM:
                                        Large_Ruler_Start = new PointF(zsp, refX);
                                        Large_Ruler_End = new PointF(zsp, refX + (Lsr * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(Large_Ruler_Start) || ExtensionObject.isNaNOrInfinity(Large_Ruler_End)) continue;
                                // Small ticks after the last large tick can fall past the plotting
                                // area. Positions that GraphArea does not contain at GraphCenter.Y
                                // are skipped before any label or line is drawn.
                                if (!GraphArea.Contains(zsp, GraphCenter.Y)) continue;
                                if (SmallRuler.RulerText.isTextView)
                                    gr.DrawStringEx(qtxt, new PointF(zsp, refX + Small_Text_Hight), SmallRuler.RulerText, Zoom);
                                sm = null;
                                if (SMALL_Ruler_Pen.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (SmallRuler.isRullerSnapGrid)
                                    gr.DrawLine(SMALL_Ruler_Pen_Snap, new PointF(zsp, GraphArea.Top), new PointF(zsp, GraphArea.Bottom));
                                if (sm.HasValue) gr.SmoothingMode = sm.Value;

                                sm = null;
                                if (SMALL_Ruler_Pen.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (SmallRuler.isRulerShow)
                                    gr.DrawLine(SMALL_Ruler_Pen, Large_Ruler_Start, Large_Ruler_End);
                                if (sm.HasValue) gr.SmoothingMode = sm.Value;
                            }

                        }
                        break;
                    case RullerDisplayTypes.DATETIME:
                        // DATETIME repeats the numeric path in DateTime ticks, so both the span
                        // and RangeValue are counts of 100-nanosecond ticks. A one-hour span of
                        // 36,000,000,000 ticks with RangeValue 600,000,000 (one minute) divides
                        // exactly, giving 60 + 1 = 61 ticks.
                        valWidth = Math.Abs(DataValue.MINDATETIME.Ticks - DataValue.MAXDATETIME.Ticks);
                        cvalwid = Math.Ceiling(valWidth / DataValue.RangeValue);

                        if (valWidth % DataValue.RangeValue == 0) cvalwid++;

                        refX = 0;
                        if (!AxisReverse)
                            refX = GraphZeroPoint.Y;
                        else
                            refX = GraphZeroPoint.Y + Oheight;

                        ovcnt = -1;
                        // Thinning works as in the numeric case, measured on the first date label.
                        isOver = RangeOverCheck(gr, DataValue, LargeRuler, true, out ovcnt);

                        overcntX = 0;
                        for (int i = 0; i < cvalwid; i++)
                        {
                            if (isOver)
                            {
                                if (ovcnt != -1 && i != 0 && i % ovcnt != 0) continue;
                            }
                            overcntX++;

                            if (overcntX >= 500)
                            {
                                break;
                            }

                            // The tick value is built as a double count of ticks and cast back to
                            // long to build the DateTime used for both the label and the position.
                            double v = DataValue.MINDATETIME.Ticks + i * DataValue.RangeValue;
                            DateTime dtv = new DateTime((long)v);
                            string qtxt = dtv.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            float sp = (float)TransXDataToPoint(dtv, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                            RulerPoints.Add(sp);
                            if (float.IsInfinity(LargeRuler.RulerLength)) { continue; }
                            if (float.IsNaN(LargeRuler.RulerLength)) continue;
                            if (LargeRuler.RulerLength == 0) continue;

                            switch (LargeRuler.RulerXAlign)
                            {
                                case GraphRullerXAlignments.CENTER:
                                    Large_Ruler_Start = new PointF(sp, refX + Hrl);
                                    Large_Ruler_End = new PointF(sp, refX + Lrl);
                                    break;
                                case GraphRullerXAlignments.TOP:
                                    Large_Ruler_Start = new PointF(sp, refX + (Hrl * 2));
                                    Large_Ruler_End = new PointF(sp, refX);
                                    break;
                                case GraphRullerXAlignments.BOTTOM:
                                    Large_Ruler_Start = new PointF(sp, refX);
                                    Large_Ruler_End = new PointF(sp, refX + (Lrl * 2));
                                    break;
                            }
                            if (ExtensionObject.isNaNOrInfinity(Large_Ruler_Start) || ExtensionObject.isNaNOrInfinity(Large_Ruler_End)) continue;
                            if (LargeRuler.RulerText.isTextView)
                            {
                                gr.DrawStringEx(qtxt, new PointF(sp, refX + Large_Text_Hight), LargeRuler.RulerText, Zoom);
                            }

                            SmoothingMode? sm = null;
                            if (Large_Ruler_Pen_Snap.Width == 1.0f)
                            {
                                sm = gr.SmoothingMode;
                                gr.SmoothingMode = SmoothingMode.HighSpeed;
                            }
                            if (LargeRuler.isRullerSnapGrid)
                                gr.DrawLine(Large_Ruler_Pen_Snap, new PointF(sp, GraphArea.Top), new PointF(sp, GraphArea.Bottom));
                            if (sm.HasValue) gr.SmoothingMode = sm.Value;

                            sm = null;
                            if (Large_Ruler_Pen.Width == 1.0f)
                            {
                                sm = gr.SmoothingMode;
                                gr.SmoothingMode = SmoothingMode.HighSpeed;
                            }
                            if (LargeRuler.isRulerShow)
                            {
                                gr.DrawLine(Large_Ruler_Pen, Large_Ruler_Start, Large_Ruler_End);
                            }
                            if (sm.HasValue) gr.SmoothingMode = sm.Value;

                            if (isOver) continue;
                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            // Small ticks split each date step the same way. A one-minute step
                            // with 5 small ticks puts one every 100,000,000 ticks, which is ten
                            // seconds.
                            double div = DataValue.RangeValue / (SmallRuler.RulerCount + 1);

                            for (int z = 1; z < SmallRuler.RulerCount + 1; z++)
                            {
                                double zv = v + div * z;
                                // Each small tick gets its own date label in DateTimeFormat and a
                                // position mapped over the MINDATETIME to MAXDATETIME range.
                                DateTime zdv = new DateTime((long)zv);
                                qtxt = zdv.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                float zsp = (float)TransXDataToPoint(zdv, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                switch (SmallRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.CENTER:
                                        Large_Ruler_Start = new PointF(zsp, refX + Hsr);
                                        Large_Ruler_End = new PointF(zsp, refX + Lsr);
                                        break;
                                    case GraphRullerXAlignments.TOP:
                                        Large_Ruler_Start = new PointF(zsp, refX + (Hsr * 2));
                                        Large_Ruler_End = new PointF(zsp, refX);
                                        break;
                                    case GraphRullerXAlignments.BOTTOM:
                                        Large_Ruler_Start = new PointF(zsp, refX);
                                        Large_Ruler_End = new PointF(zsp, refX + (Lsr * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(Large_Ruler_Start) || ExtensionObject.isNaNOrInfinity(Large_Ruler_End)) continue;
                                // The same GraphArea filter as in the numeric branch drops small
                                // ticks outside the plotting area.
                                if (!GraphArea.Contains(zsp, GraphCenter.Y)) continue;
                                if (SmallRuler.RulerText.isTextView)
                                    gr.DrawStringEx(qtxt, new PointF(zsp, refX + Small_Text_Hight), SmallRuler.RulerText, Zoom);
                                sm = null;
                                if (SMALL_Ruler_Pen_Snap.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (SmallRuler.isRullerSnapGrid)
                                    gr.DrawLine(SMALL_Ruler_Pen_Snap, new PointF(zsp, GraphArea.Top), new PointF(zsp, GraphArea.Bottom));
                                if (sm.HasValue) gr.SmoothingMode = sm.Value;

                                sm = null;
                                if (SMALL_Ruler_Pen.Width == 1.0f)
                                {
                                    sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                                if (SmallRuler.isRulerShow)
                                {
                                    gr.DrawLine(SMALL_Ruler_Pen, Large_Ruler_Start, Large_Ruler_End);
                                }
                                if (sm.HasValue) gr.SmoothingMode = sm.Value;
                            }
                        }

                        break;
                    // String rulers have no fixed-range layout, so this branch draws nothing and
                    // leaves the list empty.
                    case RullerDisplayTypes.STRING:
                        break;
                    default:
                        break;
                }
            }

            // In evenly spaced mode the list holds one position per slot. In fixed-range mode it
            // holds one position per large tick that was not thinned out, up to the 499 cap.
            return RulerPoints;
        }
        #endregion

        /// <summary>
        /// RangeOver Check
        /// </summary>
        private bool RangeOverCheck(Graphics gr, RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, bool isWidth, out int OverCnt)
        {
            // Finds how many RangeValue steps from the minimum a tick must be to clear the first
            // label. It measures the label at the minimum, sets a bound at that label's far edge,
            // and steps ovcnt up from 0 until a tick position passes the bound. For labels 50
            // units wide on ticks 20 apart, positions 0, 20, 40, 60 first pass 50 at step 3,
            // giving OverCnt 3 and true. isWidth picks the horizontal or vertical mapping.
            bool ret = false;

            // The first tick sits at MINVALUE or MINDATETIME, because step 0 adds nothing to the
            // minimum.
            float beginpoint = 0;

            string qtxt = "";
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.NONE:
                    double v = DataValue.MINVALUE + (0) * DataValue.RangeValue;
                    if (isWidth)
                        beginpoint = (float)TransXDataToPoint(v, DataValue.MINVALUE, DataValue.MAXVALUE);
                    else
                        beginpoint = (float)TransYDataToPoint(v, DataValue.MINVALUE, DataValue.MAXVALUE);
                    // Only this first label is measured, and its size stands for every label in
                    // the stride calculation.
                    qtxt = v.ToString(DataValue.ValueFormat) + DataValue.Unit;
                    break;
                case RullerDisplayTypes.DATETIME:
                    double dv = DataValue.MINDATETIME.Ticks + (0) * DataValue.RangeValue;
                    DateTime dtv = new DateTime((long)dv);
                    if (isWidth)
                        beginpoint = (float)TransXDataToPoint(dtv, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                    else
                        beginpoint = (float)TransYDataToPoint(dtv, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                    qtxt = dtv.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                    break;
                case RullerDisplayTypes.STRING:
                    break;
            }

            // The label is measured with the large ruler's text settings and the current Zoom, as
            // in drawing.
            SizeF chkTextSize = gr.MeasureStringEx(qtxt, LargeRuler.RulerText, Zoom);

            // ovcnt is the step being tested and overcntX is the loop guard; both advance
            // together.
            int ovcnt = 0;
            int overcntX = 0;
            double beginbound = 0;

            // Horizontally the label is taken to extend to the right of its tick by its width.
            // Vertically it is taken to extend to a smaller Y by its height.
            if (isWidth)
                beginbound = beginpoint + chkTextSize.Width;
            else
                beginbound = beginpoint - chkTextSize.Height;

            // The loop ends only when the stride is found or the cap below is hit.
            while (true)
            {
                float qp = 0;
                // This uses the same value-to-position mapping as the drawing loops, applied to
                // step ovcnt.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.NONE:
                        double v = DataValue.MINVALUE + (ovcnt) * DataValue.RangeValue;

                        if (isWidth)
                            qp = (float)TransXDataToPoint(v, DataValue.MINVALUE, DataValue.MAXVALUE);
                        else
                            qp = (float)TransYDataToPoint(v, DataValue.MINVALUE, DataValue.MAXVALUE);

                        break;
                    case RullerDisplayTypes.DATETIME:
                        double dv = DataValue.MINDATETIME.Ticks + (ovcnt) * DataValue.RangeValue;
                        DateTime dtv = new DateTime((long)dv);
                        if (isWidth)
                            qp = (float)TransXDataToPoint(dtv, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                        else
                            qp = (float)TransYDataToPoint(dtv, DataValue.MINDATETIME, DataValue.MAXDATETIME);

                        break;
                    case RullerDisplayTypes.STRING:
                        break;
                }

                // The first step whose tick lies strictly beyond the bound becomes the stride.
                // Step 0 cannot qualify when the label has positive size, so a stride of 1 means
                // the next tick already clears the label.
                if (isWidth)
                {
                    if (beginbound < qp)
                    {
                        OverCnt = ovcnt;
                        break;
                    }
                }
                else
                {
                    if (beginbound > qp)
                    {
                        OverCnt = ovcnt;
                        break;
                    }
                }

                ovcnt++;
                overcntX++;

                // After 201 steps without clearing the label, the stride is capped at 201. This
                // also covers NaN positions, which fail every comparison, and STRING rulers, whose
                // positions stay 0.
                if (overcntX > 200)
                {
                    OverCnt = ovcnt;
                    break;
                }
            }
            // A stride above 1 reports an overlap. With a stride of 1, every label fits and the
            // caller keeps drawing small ticks.
            if (OverCnt > 1) ret = true;

            return ret;
        }
    }
}
