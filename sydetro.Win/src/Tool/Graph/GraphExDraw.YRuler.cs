/*
 * Draws the vertical (Y) axis ruler of a graph onto a GDI+ Graphics: tick marks, value labels and
 * optional horizontal snap-grid lines. It returns the y pixel positions of the ruler lines it
 * visits. When the range is not fixed, the plot height is split into evenly spaced lines, where
 * every (SmallRuler.RulerCount + 1)-th line is a large tick and labels are interpolated between
 * the minimum and maximum. When the range is fixed, lines are stepped from the minimum by
 * RangeValue and placed with TransYDataToPoint. RangeOverCheck can thin them out, and small ticks
 * fill each step. The method reads shared drawing state of the partial class, such as
 * GraphOriginHeight, GraphZeroPoint, GraphArea, GraphCenter and Zoom, and it restores the Graphics
 * smoothing mode after each one-pixel line it draws.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using FontStyle = System.Drawing.FontStyle;
using Image = System.Drawing.Image;

namespace sydetro.Win.Tool.Graph
{
    public partial class GraphExDraw
    {
        /// <summary>
        /// Returns a new list of y positions on every path: empty when the Double or DateTime range
        /// is unusable, otherwise one entry per line visited. In the non-fixed mode those entries
        /// include start and end lines even when they are not drawn. AxisReverse moves the ruler to
        /// the right edge of the plot, and the two bool flags decide whether the first and last
        /// lines of the non-fixed mode are drawn.
        /// </summary>
        public List<float> DrawYRuler(Graphics gr, sydetro.Type.RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false)
        {
            List<float> yg = new List<float>();
            // Total lines are the large lines plus the small lines in each gap between them. For
            // example, 5 large and 4 small gives 5 + 4 * 4 = 21 lines.
            int lineCount = LargeRuler.RulerCount + (LargeRuler.RulerCount - 1) * SmallRuler.RulerCount; //큰 단락과 작은문금 수 만큼 그림
            // The spacing divides the height by the number of gaps, not the number of lines. For
            // example, 21 lines over a height of 400 gives 20 gaps of 20 each, so the first and
            // last lines sit on the two edges of the area.
            float rullerHeight = GraphOriginHeight / (lineCount - 1); //현재 영역의 Y 세로길이를 Ruler갯수로 나눔
            // Tick offsets from the axis, converted to drawing units by GraphPointWidth. The
            // negated forms give the offset on the other side of the axis and are used by the
            // cross and inside alignments.
            float Yalign_line = GraphPointWidth(LargeRuler.RulerLength);
            float YalignReverse_line = GraphPointWidth(-LargeRuler.RulerLength);
            float Yalign_line_small = GraphPointWidth(SmallRuler.RulerLength);
            float YalignReverse_line_small = GraphPointWidth(-SmallRuler.RulerLength);

            PointF Yalign_Startpoint = new PointF();
            PointF Yalign_Endpoint = new PointF();
            // Converted plot width. It is added to GraphZeroPoint.X when AxisReverse is set, so
            // the ticks and labels attach to the opposite edge.
            float Yaxis_line = GraphPointWidth(GraphOriginWidth);
            Pen SmallRulerPen = SmallRuler.RulerPen;
            // A missing pen falls back to a black pen created from a brush, which has width 1.
            // That means the defaults always go through the one-pixel HighSpeed smoothing branch
            // below.
            if (SmallRulerPen == null) SmallRulerPen = new Pen(Brushes.Black);
            Pen SmallRuler_SnapRulerPen = SmallRuler.RullerSnapPen;
            if (SmallRuler_SnapRulerPen == null) SmallRuler_SnapRulerPen = new Pen(Brushes.Black);
            Pen LargeRulerPen = LargeRuler.RulerPen;
            if (LargeRulerPen == null) LargeRulerPen = new Pen(Brushes.Black);
            Pen LargeRuler_SinapRulerPen = LargeRuler.RullerSnapPen;
            if (LargeRuler_SinapRulerPen == null) LargeRuler_SinapRulerPen = new Pen(Brushes.Black);
            // Label x offsets from the axis are taken from the negated TextOffset, so a positive
            // offset moves the label toward negative x relative to the axis.
            float LargeXAlignTextLocation = GraphPointHeight(-LargeRuler.RulerText.TextOffset);
            float SmallXAlignTextLocation = GraphPointHeight(-SmallRuler.RulerText.TextOffset);

            // ticks holds the DateTime step per line in the non-fixed mode. For example, a 10-hour
            // span over 21 lines gives 20 steps of 30 minutes each.
            long ticks = 0;
            DateTime TimeStampVarible_original = DateTime.Now;
            bool isDateTimeEnable = true;
            if (DataValue.RullerDisplayType == RullerDisplayTypes.DateTime)
            {
                // MAXDATETIME left at MinValue or MINDATETIME left at MaxValue is treated as an
                // unset range: date labels are disabled and the step stays zero.
                if (DataValue.MAXDATETIME == DateTime.MinValue || DataValue.MINDATETIME == DateTime.MaxValue) isDateTimeEnable = false;
                else
                {
                    ticks = (DataValue.MAXDATETIME - DataValue.MINDATETIME).Ticks / (lineCount - 1);
                    TimeStampVarible_original = DataValue.MINDATETIME;
                }
            }
            DateTime TimeStampVarible = TimeStampVarible_original;
            // An unusable range ends the method before any drawing. A Double range with a NaN or
            // infinite bound, or an unset DateTime range, yields the empty list.
            if (DataValue.RullerDisplayType == RullerDisplayTypes.Double)
            {
                if (Double.IsNaN(DataValue.MAXVALUE) || Double.IsNaN(DataValue.MINVALUE) || Double.IsInfinity(DataValue.MAXVALUE) || Double.IsInfinity(DataValue.MINVALUE)) return yg;
            }
            else if (DataValue.RullerDisplayType == RullerDisplayTypes.DateTime)
            {
                if (DataValue.MINDATETIME == DateTime.MaxValue || DataValue.MAXDATETIME == DateTime.MinValue) return yg;
            }



            // Non-fixed mode: the number of lines is set by the two ruler counts, and the values
            // are spread over the full MIN to MAX span.
            if (!DataValue.isRangeFix) //범위를 고정하지 않았을경우
            {
                for (int rullerCount = 0; rullerCount < lineCount; ++rullerCount)
                {
                    
                    // The offset from the first line is converted to a device y by
                    // MathPointTransY. It is added to the result before the skip checks, so the
                    // returned list always holds lineCount entries in this mode, whether or not
                    // each line is drawn.
                    float ydir = MathPointTransY(rullerHeight * rullerCount);
                    yg.Add(ydir);
                    // Set from rullerCount before the skip checks, so the timestamp keeps pace
                    // with rullerCount even when an end line is skipped.
                    if (DataValue.RullerDisplayType == RullerDisplayTypes.DateTime) TimeStampVarible = TimeStampVarible_original.AddTicks(ticks * rullerCount);
                    // The first and last lines are left out unless the caller asks for them, yet
                    // their positions are still returned.
                    if (rullerCount == 0 && !isStartRulerDraw) continue; //첫번재 줄일때는 스킵
                    if (rullerCount == lineCount - 1 && !isEndRulerDraw) continue; //마지막 줄일을 스킵

                    // The axis x is recomputed on each line from GraphZeroPoint, shifted by the
                    // plot width when the axis is reversed.
                    float axisPos = 0f;
                    if (!AxisReverse) axisPos = GraphZeroPoint.X;
                    else axisPos = GraphZeroPoint.X + Yaxis_line;

                    if (rullerCount % (SmallRuler.RulerCount + 1) == 0)//큰 단락 기 출력
                    {
                        // 숫자 출력부
                        if (LargeRuler.RulerText.isTextView)
                        {
                            if (LargeRuler.RulerText.FontSize != 0.0f)//폰트 크기가 0이면 스킵
                            {
                                string tempUnitTxt = "";
                                switch (DataValue.RullerDisplayType)
                                {
                                    case RullerDisplayTypes.Double:
                                        {
                                            double writeValue1 = (DataValue.MINVALUE + (((DataValue.MAXVALUE - DataValue.MINVALUE) / (lineCount - 1)) * rullerCount));
                                            if (Double.IsNaN(writeValue1) || Double.IsInfinity(writeValue1))
                                            {
                                                // If the interpolated value is NaN or infinite, a
                                                // large tick still shows the unit alone; the
                                                // small-tick branch below shows nothing in that
                                                // case.
                                                tempUnitTxt = ((DataValue.Unit == null)) ? "" : DataValue.Unit;
                                            }
                                            else
                                            {
                                                tempUnitTxt = writeValue1.ToString(DataValue.ValueFormat) + ((DataValue.Unit == null) ? "" : DataValue.Unit);
                                            }
                                            break;
                                        }
                                    case RullerDisplayTypes.DateTime:
                                        {
                                            // When isDateTimeEnable is false the label stays empty
                                            // and is not drawn. TimeStampVarible was already
                                            // advanced to this line's index above.
                                            if (isDateTimeEnable) tempUnitTxt = TimeStampVarible.ToString(DataValue.DateTimeFormat) + ((DataValue.Unit == null) ? "" : DataValue.Unit);
                                            break;
                                        }
                                    case RullerDisplayTypes.Text:
                                        {
                                            // Text labels are looked up by line index, small lines
                                            // included, so TextValues is read at every index from
                                            // 0 to lineCount - 1 that reaches this point.
                                            tempUnitTxt = DataValue.TextValues[rullerCount];
                                            break;
                                        }
                                }
                                // Empty or null labels, including null TextValues entries, are not
                                // drawn.
                                if (tempUnitTxt.IsNullOrEmpty() != true)
                                {
                                    gr.DrawStringEx(tempUnitTxt, new PointF(axisPos + LargeXAlignTextLocation, ydir), LargeRuler.RulerText, Zoom);
                                }
                            }
                        }
                        // These length checks come after the label, so a label is still drawn for
                        // a tick with no usable length. The continue also skips the snap-grid line
                        // for that tick.
                        if (float.IsInfinity(LargeRuler.RulerLength)) continue; //Infinity면 그리기 하지 않음
                        if (float.IsNaN(LargeRuler.RulerLength)) continue; //NaN면 그리기 하지 않음
                        if (LargeRuler.RulerLength == 0) continue; //길이가 0이면 그리기 하지 않음
                        // Each tick spans twice the converted length. With cross it runs from +len
                        // to -len around the axis, with outside from the axis to +2len, and with
                        // inside from the axis to -2len.
                        switch (LargeRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.cross:
                                Yalign_Startpoint = new PointF(axisPos + Yalign_line, ydir);
                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line, ydir);
                                break;
                            case GraphRullerYAlignments.outside:
                                Yalign_Startpoint = new PointF(axisPos + Yalign_line * 2, ydir);
                                Yalign_Endpoint = new PointF(axisPos, ydir);
                                break;
                            case GraphRullerYAlignments.inside:
                                Yalign_Startpoint = new PointF(axisPos, ydir);
                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line * 2, ydir);
                                break;
                        }

                        // A point with a NaN or infinite coordinate skips both the grid line and
                        // the tick for this line.
                        if (Yalign_Startpoint.isNaNOrInfinity() || Yalign_Endpoint.isNaNOrInfinity()) continue;

                        // For a one-pixel pen the current smoothing mode is saved and HighSpeed is
                        // set, so the line is drawn without antialiasing. The saved mode is put
                        // back right after the draw, and smt is reset before the next pen is
                        // checked.
                        System.Drawing.Drawing2D.SmoothingMode? smt = null;
                        if (LargeRuler_SinapRulerPen.Width == 1)
                        {
                            smt = gr.SmoothingMode;
                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                        }
                        // The snap-grid line crosses the whole GraphArea horizontally at this
                        // tick's y.
                        if (LargeRuler.isRullerSnapGrid) gr.DrawLine(LargeRuler_SinapRulerPen, new PointF(GraphArea.Left, ydir), new PointF(GraphArea.Right, ydir));
                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;
                        smt = null;
                        if (LargeRulerPen.Width == 1)
                        {
                            smt = gr.SmoothingMode;
                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                        }
                        if (LargeRuler.isRulerShow) gr.DrawLine(LargeRulerPen, Yalign_Startpoint, Yalign_Endpoint);
                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;

                    }
                    else //큰단락중 작은 단락 기 출력
                    {
                        // 숫자 출력부
                        if (SmallRuler.RulerText.isTextView)
                        {
                            // The small-tick branch repeats the large-tick steps using the small
                            // ruler's text settings, pens, lengths and alignment.
                            if (SmallRuler.RulerText.FontSize != 0.0f)//폰트 크기가 0이면 스킵
                            {
                                string tempUnitTxt = "";
                                switch (DataValue.RullerDisplayType)
                                {
                                    case RullerDisplayTypes.Double:
                                        {
                                            double writeValue1 = (DataValue.MINVALUE + (((DataValue.MAXVALUE - DataValue.MINVALUE) / (lineCount - 1)) * rullerCount));
                                            // Unlike the large-tick branch, a non-finite value
                                            // leaves the small label empty, so nothing is drawn
                                            // for it.
                                            if (!(Double.IsNaN(writeValue1) || Double.IsInfinity(writeValue1)))
                                            {
                                                tempUnitTxt = writeValue1.ToString(DataValue.ValueFormat) + ((DataValue.Unit == null) ? "" : DataValue.Unit);
                                            }
                                            break;
                                        }
                                    case RullerDisplayTypes.DateTime:
                                        {
                                            if (isDateTimeEnable) tempUnitTxt = TimeStampVarible.ToString(DataValue.DateTimeFormat) + ((DataValue.Unit == null) ? "" : DataValue.Unit);
                                            break;
                                        }
                                    case RullerDisplayTypes.Text:
                                        {
                                            tempUnitTxt = DataValue.TextValues[rullerCount];
                                            break;
                                        }
                                }

                                if (tempUnitTxt.IsNullOrEmpty() != true)
                                {
                                    gr.DrawStringEx(tempUnitTxt, new PointF(axisPos + SmallXAlignTextLocation, ydir), SmallRuler.RulerText, Zoom);
                                }
                            }
                        }
                        // As with large ticks, an unusable small length ends this line after its
                        // label, skipping both the tick and its snap-grid line.
                        if (float.IsInfinity(SmallRuler.RulerLength)) continue; //Infinity면 그리기 하지 않음
                        if (float.IsNaN(SmallRuler.RulerLength)) continue; //NaN면 그리기 하지 않음
                        if (SmallRuler.RulerLength == 0) continue; //길이가 0이면 그리기 하지 않음
                        switch (SmallRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.cross:
                                Yalign_Startpoint = new PointF(axisPos + Yalign_line_small, ydir);
                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line_small, ydir);
                                break;
                            case GraphRullerYAlignments.outside:
                                Yalign_Startpoint = new PointF(axisPos + Yalign_line_small * 2, ydir);
                                Yalign_Endpoint = new PointF(axisPos, ydir);
                                break;
                            case GraphRullerYAlignments.inside:
                                Yalign_Startpoint = new PointF(axisPos, ydir);
                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line_small * 2, ydir);
                                break;
                        }
                        if (Yalign_Startpoint.isNaNOrInfinity() || Yalign_Endpoint.isNaNOrInfinity()) continue;

                        // The same one-pixel smoothing switch and restore as for large ticks,
                        // applied to the small snap pen and then the small ruler pen.
                        System.Drawing.Drawing2D.SmoothingMode? smt = null;
                        if (SmallRuler_SnapRulerPen.Width == 1)
                        {
                            smt = gr.SmoothingMode;
                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                        }
                        if (SmallRuler.isRullerSnapGrid) gr.DrawLine(SmallRuler_SnapRulerPen, new PointF(GraphArea.Left, ydir), new PointF(GraphArea.Right, ydir));
                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;
                        smt = null;
                        if (SmallRulerPen.Width == 1)
                        {
                            smt = gr.SmoothingMode;
                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                        }
                        if (SmallRuler.isRulerShow) gr.DrawLine(SmallRulerPen, Yalign_Startpoint, Yalign_Endpoint);
                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;

                    }
                }
            }
            else //영역을 고정할 경우
            {
                // Fixed-range mode: lines are stepped by DataValue.RangeValue from the minimum,
                // and each value is mapped to y through TransYDataToPoint instead of an even pixel
                // spacing.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Double:
                        {
                            // Line count is the span divided by the step, rounded up, plus one
                            // when the step divides the span exactly, so the maximum gets its own
                            // line. For example, 0 to 100 with step 20 gives 5 + 1 = 6 lines at 0,
                            // 20, ..., 100, while step 30 gives 4 lines at 0, 30, 60 and 90.
                            double hight = (Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE));
                            double AVG = Math.Ceiling(hight / DataValue.RangeValue);
                            if (hight % DataValue.RangeValue == 0) AVG += 1;
                            float axisPos = 0f;
                            if (!AxisReverse) axisPos = GraphZeroPoint.X;
                            else axisPos = GraphZeroPoint.X + Yaxis_line;

                            int maximumInterval = -1;
                            // RangeOverCheck returns whether the lines need thinning and, through
                            // maximumInterval, the stride to keep. When it reports true, the small
                            // ticks of this range are also dropped further down.
                            bool isMMemoryRange = RangeOverCheck(gr, DataValue, LargeRuler, false, out maximumInterval);

                            int hitcount = 0;
                            for (int rulerCount = 0; rulerCount < AVG; rulerCount++)
                            {
                                if (!(isMMemoryRange && (rulerCount != 0) && (maximumInterval != -1) && (rulerCount % maximumInterval != 0))) //각각 픽셀영역을 넘어갈때 geridt 최대 간격만큼 출력
                                {
                                    hitcount++;
                                    // hitcount counts the lines handled, and the loop stops once
                                    // it reaches 500, so at most 499 large lines are drawn and
                                    // returned.
                                    if (hitcount >= 500) break; //최대치 까지만 출력

                                    // The value is always stepped upward from MINVALUE, while the
                                    // span above uses an absolute difference.
                                    double writeValue = (
                                         DataValue.MINVALUE + rulerCount * DataValue.RangeValue);

                                    // The unit is appended directly; a null Unit adds nothing
                                    // under C# string concatenation.
                                    string unitTxt = writeValue.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                    // The position is added to the result before the length and
                                    // alignment checks, so every line that passes thinning is
                                    // returned even if no tick is drawn for it.
                                    float ydir = (float)TransYDataToPoint(writeValue, DataValue.MINVALUE, DataValue.MAXVALUE);
                                    yg.Add(ydir);
                                    if (float.IsInfinity(LargeRuler.RulerLength)) continue; //Infinity면 그리기 하지 않음
                                    if (float.IsNaN(LargeRuler.RulerLength)) continue; //NaN면 그리기 하지 않음
                                    if (LargeRuler.RulerLength == 0) continue; //길이가 0이면 그리기 하지 않음
                                    switch (LargeRuler.RulerYAlign)
                                    {

                                        case GraphRullerYAlignments.cross:
                                            Yalign_Startpoint = new PointF(axisPos + Yalign_line, ydir);
                                            Yalign_Endpoint = new PointF(axisPos + YalignReverse_line, ydir);
                                            break;
                                        case GraphRullerYAlignments.outside:
                                            Yalign_Startpoint = new PointF(axisPos + Yalign_line * 2, ydir);
                                            Yalign_Endpoint = new PointF(axisPos, ydir);
                                            break;
                                        case GraphRullerYAlignments.inside:
                                            Yalign_Startpoint = new PointF(axisPos, ydir);
                                            Yalign_Endpoint = new PointF(axisPos + YalignReverse_line * 2, ydir);
                                            break;
                                    }

                                    if (Yalign_Startpoint.isNaNOrInfinity() || Yalign_Endpoint.isNaNOrInfinity()) continue;
                                    // In this mode the large label is drawn only after the tick
                                    // points are known to be finite, and its FontSize is not
                                    // checked.
                                    if (LargeRuler.RulerText.isTextView) gr.DrawStringEx(unitTxt, new PointF(axisPos + LargeXAlignTextLocation, ydir), LargeRuler.RulerText, Zoom);

                                    System.Drawing.Drawing2D.SmoothingMode? smt = null;
                                    if (LargeRuler_SinapRulerPen.Width == 1)
                                    {
                                        smt = gr.SmoothingMode;
                                        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                    }
                                    if (LargeRuler.isRullerSnapGrid) gr.DrawLine(LargeRuler_SinapRulerPen, new PointF(GraphArea.Left, ydir), new PointF(GraphArea.Right, ydir));
                                    if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;

                                    smt = null;
                                    if (LargeRulerPen.Width == 1)
                                    {
                                        smt = gr.SmoothingMode;
                                        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                    }
                                    if (LargeRuler.isRulerShow) gr.DrawLine(LargeRulerPen, Yalign_Startpoint, Yalign_Endpoint);
                                    if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;


                                    // Small ticks are only drawn when no thinning is active, the
                                    // small count is positive and the small length is usable.
                                    // Otherwise the loop moves on to the next large line after
                                    // drawing it.
                                    if (isMMemoryRange) continue; //메모리 초과시 작은 라인을 그리지 않음
                                    if (SmallRuler.RulerCount == 0) continue; //갯수가 0이면 그리지 않음
                                    if (float.IsInfinity(SmallRuler.RulerLength)) continue; //Infinity면 그리기 하지 않음
                                    if (float.IsNaN(SmallRuler.RulerLength)) continue; //NaN면 그리기 하지 않음
                                    if (SmallRuler.RulerLength == 0) continue; //길이가 0이면 그리기 하지 않음
                                    // The step is split evenly into (small count + 1) parts. For
                                    // example, a step of 20 with 4 small ticks puts them at +4,
                                    // +8, +12 and +16 above the large value.
                                    double value_count1 = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                                    for (int rulerCount1 = 1; rulerCount1 < SmallRuler.RulerCount + 1; rulerCount1++)
                                    {
                                        double value_count11 = (writeValue + (value_count1 * rulerCount1));
                                        string unitTxt1 = (value_count11).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                        // Small-tick positions are not added to the returned list
                                        // in this mode; only large lines are returned.
                                        float ydir1 = (float)TransYDataToPoint((value_count11), DataValue.MINVALUE, DataValue.MAXVALUE);

                                        switch (SmallRuler.RulerYAlign)
                                        {

                                            case GraphRullerYAlignments.cross:
                                                Yalign_Startpoint = new PointF(axisPos + Yalign_line_small, ydir1);
                                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line_small, ydir1);
                                                break;
                                            case GraphRullerYAlignments.outside:
                                                Yalign_Startpoint = new PointF(axisPos + Yalign_line_small * 2, ydir1);
                                                Yalign_Endpoint = new PointF(axisPos, ydir1);
                                                break;
                                            case GraphRullerYAlignments.inside:
                                                Yalign_Startpoint = new PointF(axisPos, ydir1);
                                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line_small * 2, ydir1);
                                                break;
                                        }

                                        if (Yalign_Startpoint.isNaNOrInfinity() || Yalign_Endpoint.isNaNOrInfinity()) continue;
                                        // Small ticks whose y falls outside GraphArea are skipped.
                                        // This catches subdivisions after the last large line that
                                        // reach past the plot. Only the vertical extent matters
                                        // because the test uses the centre x.
                                        if (!GraphArea.Contains(GraphCenter.X, ydir1)) continue; //중앙 범위를 포함하지 않은면  그리지 않음

                                        if (SmallRuler.RulerText.isTextView) gr.DrawStringEx(unitTxt1, new PointF(axisPos + SmallXAlignTextLocation, ydir1), SmallRuler.RulerText, Zoom);

                                        // smt belongs to the enclosing large-line block, so it is
                                        // cleared before each small-tick pen check to stop a stale
                                        // saved mode from being restored.
                                        smt = null;
                                        if (SmallRuler_SnapRulerPen.Width == 1)
                                        {
                                            smt = gr.SmoothingMode;
                                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                        }
                                        if (SmallRuler.isRullerSnapGrid) gr.DrawLine(SmallRuler_SnapRulerPen, new PointF(GraphArea.Left, ydir1), new PointF(GraphArea.Right, ydir1));
                                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;

                                        smt = null;
                                        if (SmallRulerPen.Width == 1)
                                        {
                                            smt = gr.SmoothingMode;
                                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                        }
                                        if (SmallRuler.isRulerShow) gr.DrawLine(SmallRulerPen, Yalign_Startpoint, Yalign_Endpoint);
                                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;


                                    }
                                }
                            }
                            break;
                        }
                    // DateTime fixed range works in ticks, so RangeValue is read as a tick count.
                    // For example, a one-hour span is 36,000,000,000 ticks, and a step of
                    // 6,000,000,000 ticks (10 minutes) divides it exactly, giving 6 + 1 = 7 lines.
                    case RullerDisplayTypes.DateTime:
                        {
                            double hight = (Math.Abs(DataValue.MAXDATETIME.Ticks - DataValue.MINDATETIME.Ticks));
                            double AVG = Math.Ceiling(hight / DataValue.RangeValue);
                            if (hight % DataValue.RangeValue == 0) AVG += 1;
                            float axisPos = 0f;
                            if (!AxisReverse) axisPos = GraphZeroPoint.X;
                            else axisPos = GraphZeroPoint.X + Yaxis_line;
                            int maximumInterval = -1;
                            // The same thinning check as the Double case, with the same stride and
                            // the same 500-line stop.
                            bool isMMemoryRange = RangeOverCheck(gr, DataValue, LargeRuler, false, out maximumInterval);
                            int hitcount = 0;
                            for (int rulerCount = 0; rulerCount < AVG; rulerCount++)
                            {
                                if (!(isMMemoryRange && (rulerCount != 0) && (maximumInterval != -1) && (rulerCount % maximumInterval != 0))) //각각 픽셀영역을 넘어갈때 geridt 최대 간격만큼 출력
                                {
                                    hitcount++;
                                    if (hitcount >= 500) break; //최대치 까지만 출력

                                    // The line's tick value is built in double arithmetic from
                                    // MINDATETIME and then truncated to long to make the DateTime
                                    // for the label and the position.
                                    double asd = (DataValue.MINDATETIME.Ticks + rulerCount * DataValue.RangeValue);
                                    DateTime az = new DateTime((long)asd);
                                    string unitTxt = az.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                    float ydir = (float)TransYDataToPoint(az, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                    yg.Add(ydir);
                                    if (float.IsInfinity(LargeRuler.RulerLength)) continue; //Infinity면 그리기 하지 않음
                                    if (float.IsNaN(LargeRuler.RulerLength)) continue; //NaN면 그리기 하지 않음
                                    if (LargeRuler.RulerLength == 0) continue; //길이가 0이면 그리기 하지 않음
                                    switch (LargeRuler.RulerYAlign)
                                    {

                                        case GraphRullerYAlignments.cross:
                                            Yalign_Startpoint = new PointF(axisPos + Yalign_line, ydir);
                                            Yalign_Endpoint = new PointF(axisPos + YalignReverse_line, ydir);
                                            break;
                                        case GraphRullerYAlignments.outside:
                                            Yalign_Startpoint = new PointF(axisPos + Yalign_line * 2, ydir);
                                            Yalign_Endpoint = new PointF(axisPos, ydir);
                                            break;
                                        case GraphRullerYAlignments.inside:
                                            Yalign_Startpoint = new PointF(axisPos, ydir);
                                            Yalign_Endpoint = new PointF(axisPos + YalignReverse_line * 2, ydir);
                                            break;
                                    }
                                    if (Yalign_Startpoint.isNaNOrInfinity() || Yalign_Endpoint.isNaNOrInfinity()) continue;
                                    if (LargeRuler.RulerText.isTextView) gr.DrawStringEx(unitTxt, new PointF(axisPos + LargeXAlignTextLocation, ydir), LargeRuler.RulerText, Zoom);

                                    System.Drawing.Drawing2D.SmoothingMode? smt = null;
                                    if (LargeRuler_SinapRulerPen.Width == 1)
                                    {
                                        smt = gr.SmoothingMode;
                                        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                    }
                                    if (LargeRuler.isRullerSnapGrid) gr.DrawLine(LargeRuler_SinapRulerPen, new PointF(GraphArea.Left, ydir), new PointF(GraphArea.Right, ydir));

                                    if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;

                                    smt = null;
                                    if (LargeRulerPen.Width == 1)
                                    {
                                        smt = gr.SmoothingMode;
                                        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                    }
                                    if (LargeRuler.isRulerShow) gr.DrawLine(LargeRulerPen, Yalign_Startpoint, Yalign_Endpoint);
                                    if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;


                                    // Small ticks follow the same skip rules as the Double case.
                                    if (isMMemoryRange) continue; //메모리 초과시 작은 라인을 그리지 않음
                                    if (SmallRuler.RulerCount == 0) continue; //갯수가 0이면 그리지 않음
                                    if (float.IsInfinity(SmallRuler.RulerLength)) continue; //Infinity면 그리기 하지 않음
                                    if (float.IsNaN(SmallRuler.RulerLength)) continue; //NaN면 그리기 하지 않음
                                    if (SmallRuler.RulerLength == 0) continue; //길이가 0이면 그리기 하지 않음
                                    double value_count1 = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                                    for (int rulerCount1 = 1; rulerCount1 < SmallRuler.RulerCount + 1; rulerCount1++)
                                    {
                                        // Subdivisions are offset from this large line's tick
                                        // value by equal tick steps and converted to DateTime the
                                        // same way.
                                        double value_count11 = (asd + (value_count1 * rulerCount1));

                                        DateTime value_count111 = new DateTime((long)value_count11);
                                        string unitTxt1 = value_count111.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                        float ydir1 = (float)TransYDataToPoint(value_count111, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                        switch (SmallRuler.RulerYAlign)
                                        {

                                            case GraphRullerYAlignments.cross:
                                                Yalign_Startpoint = new PointF(axisPos + Yalign_line_small, ydir1);
                                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line_small, ydir1);
                                                break;
                                            case GraphRullerYAlignments.outside:
                                                Yalign_Startpoint = new PointF(axisPos + Yalign_line_small * 2, ydir1);
                                                Yalign_Endpoint = new PointF(axisPos, ydir1);
                                                break;
                                            case GraphRullerYAlignments.inside:
                                                Yalign_Startpoint = new PointF(axisPos, ydir1);
                                                Yalign_Endpoint = new PointF(axisPos + YalignReverse_line_small * 2, ydir1);
                                                break;
                                        }

                                        if (Yalign_Startpoint.isNaNOrInfinity() || Yalign_Endpoint.isNaNOrInfinity()) continue;
                                        // As in the Double case, subdivisions outside GraphArea
                                        // vertically are not drawn.
                                        if (!GraphArea.Contains(GraphCenter.X, ydir1)) continue; //중앙 범위를 포함하지 않은면  그리지 않음

                                        if (SmallRuler.RulerText.isTextView) gr.DrawStringEx(unitTxt1, new PointF(axisPos + SmallXAlignTextLocation, ydir1), SmallRuler.RulerText, Zoom);

                                        smt = null;
                                        if (SmallRuler_SnapRulerPen.Width == 1)
                                        {
                                            smt = gr.SmoothingMode;
                                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                        }
                                        if (SmallRuler.isRullerSnapGrid) gr.DrawLine(SmallRuler_SnapRulerPen, new PointF(GraphArea.Left, ydir1), new PointF(GraphArea.Right, ydir1));
                                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;

                                        smt = null;
                                        if (SmallRulerPen.Width == 1)
                                        {
                                            smt = gr.SmoothingMode;
                                            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                                        }
                                        if (SmallRuler.isRulerShow) gr.DrawLine(SmallRulerPen, Yalign_Startpoint, Yalign_Endpoint);
                                        if (smt.HasValue) gr.SmoothingMode = (System.Drawing.Drawing2D.SmoothingMode)smt;
                                    }
                                }
                            }
                            break;
                        }
                    // In fixed-range mode the Text display type draws nothing, and the returned
                    // list stays empty.
                    case RullerDisplayTypes.Text:
                        {
                            break;
                        }
                }
            }
            // The list holds device y positions in the order the lines were visited, from the
            // minimum side upward in value.
            return yg;
        }
    }
}
