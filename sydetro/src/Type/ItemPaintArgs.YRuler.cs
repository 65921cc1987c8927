/*
 * Draws the Y-axis ruler of a graph and returns the screen Y positions of the ticks it lays out.
 * The ruler has major and minor tick marks, optional full-width snap grid lines, and tick labels.
 * DrawYRuler follows one of two paths. When the range is not fixed, it splits the value range into
 * evenly spaced slots and places each slot from MathData.yMin through MY and Trans_MathToSourceY.
 * When isRangeFix is set, it steps up from the minimum by RangeValue and puts minor ticks between
 * the steps. Each point goes through AddPointAndZoomSize with gData before drawing, and the
 * drawing sits between Var.RenderTempData and Var.RenderTempResetData with CheckVisibleScreenLine
 * switched off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// Returns source-space Y values, before zoom, for the ruler's tick positions. In the
        /// free-range path every slot, major or minor, adds one entry, even when nothing is drawn
        /// for it, so the count equals the slot count. In the fixed-range path only the major steps
        /// that are reached add an entry. AxisReverse moves ticks from the left plot edge to the
        /// right. UnitReverse mirrors the labels in the free path and the positions in the fixed
        /// path. isStartRulerDraw and isEndRulerDraw allow the first and last slot to be drawn.
        /// isStartEndAlign pins the first and last major label to Top and Bottom.
        /// </summary>
        public List<double> DrawYRuler(RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler, bool AxisReverse = false,
            bool isStartRulerDraw = false, bool isEndRulerDraw = false, bool UnitReverse = false, Func<DateTime, string> YDateTimeTrans = null, bool isStartEndAlign = false)
        {
            // Filled as slots are laid out and returned on every exit, including the early returns
            // and the catch, so callers get an empty or partial list rather than null.
            List<double> result = new List<double>();
            try
            {
                // Total slot count: the major ticks plus SmallRuler.RulerCount minor slots in each
                // gap between them. With 5 major and 4 minor per gap this is 5 + 4 * 4 = 21 slots,
                // and the majors fall on slots 0, 5, 10, 15 and 20.
                int LargeRuler_INDEX_Length = LargeRuler.RulerCount + (LargeRuler.RulerCount - 1) * SmallRuler.RulerCount;
                // Zero major ticks gives a count of 0 or less. Returning here comes before any
                // render state is changed, so nothing has to be reset.
                if (LargeRuler_INDEX_Length <= 0) return result;
                // Value spacing between adjacent slots is the range divided by the slot count
                // minus one, so slot 0 sits on the low end and the last slot on the high end. A
                // range of 0 to 100 over 21 slots gives a step of 5. A single slot makes the
                // divisor zero and the step infinite, or NaN when the range is also zero.
                double RulerDevideValue = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE) / (LargeRuler_INDEX_Length - 1); //DateTime TICKS값을 많이 쓰면 정밀도 손실 및 정확도 X
                // The tick lengths are converted through MX once, both as given and negated. They
                // are then added to each tick's X to build its two end points.
                double LLR = MX(LargeRuler.RulerLength);
                double LLR_Minus = MX(-LargeRuler.RulerLength);
                double SLR = MX(SmallRuler.RulerLength);
                double SLR_Minus = MX(-SmallRuler.RulerLength);

                // Label offsets go through the same MX conversion and are added to whichever tick
                // end the label is anchored to.
                double LargeRuler_TextOffset = MX(LargeRuler.RulerText.TextOffset);
                double SmallRuler_TextOffset = MX(SmallRuler.RulerText.TextOffset);

                // Tick end points, declared once and reassigned for each tick by the alignment
                // switches below.
                System.Windows.Point SP = default(System.Windows.Point);
                System.Windows.Point SP2 = default(System.Windows.Point);

                // Pen for minor ticks. Although it is named after the large ruler, it is read from
                // SmallRuler, and only the minor-tick branches draw with it. A null pen falls back
                // to a new black pen.
                Pen LargeRulerPen = SmallRuler.RulerPen;
                if (LargeRulerPen == null)
                    LargeRulerPen = new Pen(System.Drawing.Brushes.Black);
                // Snap grid pen for minor slots, also read from SmallRuler, with the same black
                // fallback.
                Pen LargeRulerSnapPen = SmallRuler.RullerSnapPen;
                if (LargeRulerSnapPen == null)
                    LargeRulerSnapPen = new Pen(System.Drawing.Brushes.Black);
                // RulerPen and RulerSnapPen come from LargeRuler and draw the major ticks and
                // their grid lines.
                Pen RulerPen = LargeRuler.RulerPen;
                if (RulerPen == null)
                    RulerPen = new Pen(System.Drawing.Brushes.Black);
                Pen RulerSnapPen = LargeRuler.RullerSnapPen;
                if (RulerSnapPen == null)
                    RulerSnapPen = new Pen(System.Drawing.Brushes.Black);


                // Only the DateTime display uses these values. The step is in ticks, and
                // DateTimeStart is MIN + slot index * step, so labels follow slot order.
                double DateTimeGab = 0;
                // Placeholder only. In DateTime mode each slot overwrites it before any label
                // reads it.
                DateTime DateTimeStart = DateTime.Now;
                // Cleared when the DateTime bounds still hold their sentinel values, in which case
                // no tick step is computed.
                bool CalReady = true;
                // Precomputes the DateTime step. The Number case needs no setup, and a Text ruler
                // passes through this switch unchanged.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Number:
                        break;
                    case RullerDisplayTypes.DateTime:
                        // MAXDATETIME at DateTime.MinValue or MINDATETIME at DateTime.MaxValue
                        // marks a date range that has not been set.
                        if (DataValue.MAXDATETIME == DateTime.MinValue || DataValue.MINDATETIME == DateTime.MaxValue)
                            CalReady = false;
                        else
                        {
                            // The span in ticks is divided as a long before being stored, so the
                            // remainder is dropped. A span of 1,000,003 ticks over 21 slots gives
                            // 50,000 ticks per slot. With a single slot this long division is by
                            // zero and throws, and the catch at the end reports it.
                            DateTimeGab = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (LargeRuler_INDEX_Length - 1);
                            DateTimeStart = DataValue.MINDATETIME;
                        }
                        break;
                }

                // Left and right plot edges in source coordinates, taken from MathData's X range.
                // The Ret forms are those edges after zoom and are the two ends of every snap grid
                // line.
                double LeftX = Trans_MathToSourceX(MX(MathData.xMin)); //좌표값
                double RetLeftX = AddPointAndZoomSize(new System.Windows.Point(LeftX, 0), gData).X; //좌표에 더하는 것

                // Used as the tick anchor when AxisReverse is set.
                double RightX = Trans_MathToSourceX(MX(MathData.xMax));
                double RetRightX = AddPointAndZoomSize(new System.Windows.Point(RightX, 0), gData).X;



                // Invalid bounds end the call here, before the render state is changed. The
                // DateTime test matches the one that clears CalReady, so whenever drawing goes on
                // in DateTime mode, CalReady is true.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Number:
                        if (DataValue.MAXVALUE.isNaNOrInfinity() || DataValue.MINVALUE.isNaNOrInfinity())
                            return result;
                        break;
                    case RullerDisplayTypes.DateTime:
                        if (DataValue.MINDATETIME == DateTime.MaxValue || DataValue.MAXDATETIME == DateTime.MinValue)
                            return result;
                        break;
                    case RullerDisplayTypes.Text:
                        break;
                }
                // Render setup. Var.RenderTempResetData and CheckVisibleScreenLine = true at the
                // end of the try block undo these steps once all ticks are drawn.
                CheckVisibleScreenLine = false;
                Var.RenderTempData(g);
                Var.RenderOption(g, RenderTypes.QualityDrawing);

                // Free range uses evenly divided slots over the whole value range. Fixed range, in
                // the else branch, places ticks every RangeValue from the minimum.
                if (!DataValue.isRangeFix)
                {
                    // One pass per slot, with slot 0 at MathData.yMin. Major and minor slots share
                    // this loop and are told apart by index.
                    for (int i = 0; i < LargeRuler_INDEX_Length; i++)
                    {
                        // The date label is set from the slot index, so a slot that exits early
                        // does not shift later date labels.
                        if (DataValue.RullerDisplayType == RullerDisplayTypes.DateTime && CalReady)
                            DateTimeStart = DataValue.MINDATETIME.AddTicks((long)DateTimeGab * i);
                        // The slot's data value is MathData.yMin plus i steps, mapped through MY
                        // and then Trans_MathToSourceY. With yMin 0 and a step of 5, slot 4 sits
                        // at data value 20.
                        double TransY = Trans_MathToSourceY(MY(RulerDevideValue * i + MathData.yMin));

                        // Added before any skip, so the result holds one entry per slot, including
                        // hidden start and end slots and slots whose tick cannot be drawn.
                        result.Add(TransY);
                        // The first and last slots are drawn only when their flags are set, but
                        // their positions are already in the result.
                        if (i == 0 && !isStartRulerDraw)
                            continue;
                        if (i == LargeRuler_INDEX_Length - 1 && !isEndRulerDraw)
                            continue;

                        // Ticks hang off the left plot edge, or the right edge when AxisReverse is
                        // set.
                        double X = 0;
                        if (!AxisReverse)
                            X = LeftX;
                        else X = RightX;

                        // The slot's point after zoom. Every tick, grid line and label coordinate
                        // for this slot comes from it.
                        System.Windows.Point ZoomPoint = AddPointAndZoomSize(new System.Windows.Point(X, TransY), gData);

                        // A slot is major when its index is a multiple of the minor count plus
                        // one. With 4 minor ticks per gap, slots 0, 5 and 10 are major. Slot 0 is
                        // always major.
                        if (i % (SmallRuler.RulerCount + 1) == 0) //큰 눈금 
                        {
                            // A major length that is infinite, NaN or zero skips the slot
                            // entirely: no tick, no grid line and no label.
                            if (float.IsInfinity(LargeRuler.RulerLength)) continue;
                            if (float.IsNaN(LargeRuler.RulerLength)) continue;
                            if (LargeRuler.RulerLength == 0) continue;
                            // Center puts the tick across the anchor from the negated length to
                            // the positive length. Right runs from the anchor to twice the
                            // positive length. Left runs from the anchor to twice the negated
                            // length.
                            switch (LargeRuler.RulerYAlign)
                            {
                                case GraphRullerYAlignments.Center:
                                    SP = new System.Windows.Point(ZoomPoint.X + LLR, ZoomPoint.Y);
                                    SP2 = new System.Windows.Point(ZoomPoint.X + LLR_Minus, ZoomPoint.Y);
                                    break;
                                case GraphRullerYAlignments.Right:
                                    SP = new System.Windows.Point(ZoomPoint.X + (LLR * 2), ZoomPoint.Y);
                                    SP2 = new System.Windows.Point(ZoomPoint.X, ZoomPoint.Y);
                                    break;
                                case GraphRullerYAlignments.Left:
                                    SP = new System.Windows.Point(ZoomPoint.X, ZoomPoint.Y);
                                    SP2 = new System.Windows.Point(ZoomPoint.X + (LLR_Minus * 2), ZoomPoint.Y);
                                    break;
                            }
                            // A non-finite end point drops all drawing for the slot, while its Y
                            // stays in the result.
                            if (ExtensionObject.isNaNOrInfinity(SP) || ExtensionObject.isNaNOrInfinity(SP2))
                                continue;

                            // A one-pixel pen switches g to HighSpeed for this line. The old mode
                            // is kept in SM and written back afterwards. SM stays null when the
                            // width is not exactly 1 or g is null, so no restore happens then.
                            SmoothingMode? SM = null;
                            if (RulerSnapPen.Width == 1)
                                if (g != null)
                                {
                                    SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            // A snap grid line spans the whole plot width at this slot's Y, from
                            // RetRightX to RetLeftX.
                            if (LargeRuler.isRullerSnapGrid)
                            {
                                // Slot 0 gets no grid line. Only later major slots draw one.
                                if (i == 0)
                                {
                                }
                                else
                                {
                                    // With UseRullerSnapStyle set, the line is drawn with a
                                    // GraphPenStyle built from the snap pen's color and width plus
                                    // RullerSnapStyle. Otherwise the pen is used directly.
                                    if (LargeRuler.UseRullerSnapStyle) DrawLine(new System.Windows.Point(RetRightX, ZoomPoint.Y), new System.Windows.Point(RetLeftX, ZoomPoint.Y), new GraphPenStyle(true, RulerSnapPen.Color, RulerSnapPen.Width, LargeRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                    else DrawLine(RulerSnapPen, new System.Windows.Point(RetRightX, ZoomPoint.Y), new System.Windows.Point(RetLeftX, ZoomPoint.Y), true);
                                }
                            }
                            if (SM.HasValue)
                                if (g != null)
                                {
                                    // The restore also writes Var.SmoothingMode, so Var's copy
                                    // ends up equal to the mode g had before the switch.
                                    g.SmoothingMode = Var.SmoothingMode = SM.Value;
                                }


                            // SM is cleared so that only a mode saved by this second block is
                            // restored after the tick.
                            SM = null;
                            if (RulerPen.Width == 1)
                                if (g != null)
                                {
                                    SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            // The tick mark itself, from SP to SP2. It uses the same choice
                            // between GraphPenStyle and plain pen as the grid line, with RulerPen
                            // and RulerPenStyle.
                            if (LargeRuler.isRulerShow)
                            {

                                if (LargeRuler.UseRulerPenStyle) DrawLine(SP, SP2, new GraphPenStyle(true, RulerPen.Color, RulerPen.Width, LargeRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                else DrawLine(RulerPen, SP, SP2, true);
                            }

                            if (SM.HasValue)
                                if (g != null)
                                {
                                    g.SmoothingMode = Var.SmoothingMode = SM.Value;
                                }



                            // A label needs isTextView and a nonzero font size.
                            if (LargeRuler.RulerText.isTextView)
                            {
                                if (LargeRuler.RulerText.FontSize != 0)
                                {
                                    string text = "";
                                    // Picks the label text by display type. A type outside these
                                    // cases leaves the text empty, so no label is drawn.
                                    switch (DataValue.RullerDisplayType)
                                    {
                                        case RullerDisplayTypes.Number:
                                            {
                                                double tempValue = 0;
                                                // The label value is built from DataValue.MINVALUE
                                                // and MAXVALUE, not from MathData.yMin. With 0 to
                                                // 100 over 21 slots, slot 5 reads 25, or 75 when
                                                // UnitReverse counts from the far end. Only the text
                                                // is mirrored; the tick position stays put.
                                                if (UnitReverse)
                                                {
                                                    tempValue = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (LargeRuler_INDEX_Length - 1)) * ((LargeRuler_INDEX_Length - 1) - i); //RullerLine에 per 위치에 글 출력 
                                                }
                                                else
                                                {
                                                    tempValue = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (LargeRuler_INDEX_Length - 1)) * i; //RullerLine에 per 위치에 글 출력 
                                                }
                                                // A non-finite value leaves just the unit as text,
                                                // or an empty string when Unit is null. A major tick
                                                // can therefore show its unit without a number.
                                                if (tempValue.isNaNOrInfinity())
                                                {
                                                    text = DataValue.Unit ?? "";
                                                }
                                                else
                                                {
                                                    // Format goes to double.ToString and Unit is
                                                    // appended as a suffix.
                                                    text = tempValue.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;
                                                }
                                            }
                                            break;
                                        case RullerDisplayTypes.DateTime:
                                            // DateTimeStart was set to MIN + i * step at the top
                                            // of this pass. It does not take UnitReverse into
                                            // account.
                                            if (CalReady)
                                                text = DateTimeStart.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;

                                            break;
                                        case RullerDisplayTypes.Text:
                                            // Text mode indexes TextValues by slot number, minor
                                            // slots included, so the list needs an entry for every
                                            // slot whose label is shown. An index past the end
                                            // throws into the catch below.
                                            text = DataValue.TextValues[i];
                                            break;
                                    }


                                    // Empty text draws nothing. This covers a null or empty
                                    // TextValues entry and the case where no other branch set the
                                    // text.
                                    if (!text.IsNullOrEmpty())
                                    {
                                        // Label X is anchored to SP2 for Center and Left and to SP
                                        // for Right, then shifted by the text offset.
                                        double XX = 0;
                                        switch (LargeRuler.RulerYAlign)
                                        {
                                            case GraphRullerYAlignments.Center:
                                                XX = SP2.X + LargeRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Right:
                                                XX = SP.X + LargeRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Left:
                                                XX = SP2.X + LargeRuler_TextOffset;
                                                break;
                                        }
                                        // isStartEndAlign temporarily sets the shared RulerText
                                        // alignment to Top on slot 0 and Bottom on the last slot.
                                        // Restoring rT right after drawing keeps later labels, and
                                        // later calls, on their own alignment.
                                        TextYAlignments rT = LargeRuler.RulerText.YAlign;
                                        if (isStartEndAlign)
                                        {
                                            if (isStartEndAlign)
                                            {
                                                if (i == 0)
                                                    LargeRuler.RulerText.YAlign = TextYAlignments.Top;
                                                if (i == LargeRuler_INDEX_Length - 1)
                                                    LargeRuler.RulerText.YAlign = TextYAlignments.Bottom;
                                            }
                                        }
                                        DrawWPFString(text, new System.Windows.Point(XX, ZoomPoint.Y), LargeRuler.RulerText, true);
                                        // Restores the alignment saved before the override.
                                        LargeRuler.RulerText.YAlign = rT;
                                    }
                                }
                            }

                        }
                        else //작은 눈금 
                        {
                            // Minor slots repeat the major steps with SmallRuler's length,
                            // alignment and text settings and with the pens read from SmallRuler.
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;
                            // Same end-point rule as for major ticks, using the minor lengths SLR
                            // and SLR_Minus.
                            switch (SmallRuler.RulerYAlign)
                            {
                                case GraphRullerYAlignments.Center:
                                    SP = new System.Windows.Point(ZoomPoint.X + SLR, ZoomPoint.Y);
                                    SP2 = new System.Windows.Point(ZoomPoint.X + SLR_Minus, ZoomPoint.Y);
                                    break;
                                case GraphRullerYAlignments.Right:
                                    SP = new System.Windows.Point(ZoomPoint.X + (SLR * 2), ZoomPoint.Y);
                                    SP2 = new System.Windows.Point(ZoomPoint.X, ZoomPoint.Y);
                                    break;
                                case GraphRullerYAlignments.Left:
                                    SP = new System.Windows.Point(ZoomPoint.X, ZoomPoint.Y);
                                    SP2 = new System.Windows.Point(ZoomPoint.X + (SLR_Minus * 2), ZoomPoint.Y);
                                    break;
                            }
                            if (SP.isNaNOrInfinity() || SP2.isNaNOrInfinity())
                                continue;
                            SmoothingMode? SM = null;
                            // The smoothing switch for the grid line tests LargeRulerSnapPen's
                            // width, which is the pen that draws it.
                            if (LargeRulerSnapPen.Width == 1)
                                if (g != null)
                                {
                                    SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            // Every minor slot draws its grid line when enabled. No slot-0
                            // exclusion is needed here because slot 0 is always major.
                            if (SmallRuler.isRullerSnapGrid)
                            {
                                if (SmallRuler.UseRullerSnapStyle) DrawLine(new System.Windows.Point(RetRightX, ZoomPoint.Y), new System.Windows.Point(RetLeftX, ZoomPoint.Y), new GraphPenStyle(true, LargeRulerSnapPen.Color, LargeRulerSnapPen.Width, SmallRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                else DrawLine(LargeRulerSnapPen, new System.Windows.Point(RetRightX, ZoomPoint.Y), new System.Windows.Point(RetLeftX, ZoomPoint.Y), true);
                            }

                            if (SM.HasValue)
                                if (g != null)
                                {
                                    g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                }





                            SM = null;
                            // The smoothing switch for the tick tests LargeRulerPen's width, the
                            // pen that draws minor ticks.
                            if (LargeRulerPen.Width == 1)
                                if (g != null)
                                {
                                    SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            // Minor ticks use SmallRuler.RulerPenStyle with LargeRulerPen's color
                            // and width.
                            if (SmallRuler.isRulerShow)
                            {
                                if (SmallRuler.UseRulerPenStyle) DrawLine(SP, SP2, new GraphPenStyle(true, LargeRulerPen.Color, LargeRulerPen.Width, SmallRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                else DrawLine(LargeRulerPen, SP, SP2, true);
                            }

                            if (SM.HasValue)
                                if (g != null)
                                {
                                    g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                }



                            if (SmallRuler.RulerText.isTextView)
                            {
                                if (SmallRuler.RulerText.FontSize != 0)
                                {
                                    string text = "";
                                    switch (DataValue.RullerDisplayType)
                                    {
                                        case RullerDisplayTypes.Number:
                                            {
                                                double tempValue = 0;
                                                // Same value rule as major labels, including the
                                                // UnitReverse mirror. A non-finite value leaves the
                                                // text empty here, so unlike a major slot, not even
                                                // the unit is drawn.
                                                if (UnitReverse)
                                                {
                                                    tempValue = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (LargeRuler_INDEX_Length - 1)) * ((LargeRuler_INDEX_Length - 1) - i); //RullerLine에 per 위치에 글 출력 
                                                }
                                                else
                                                {
                                                    tempValue = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (LargeRuler_INDEX_Length - 1)) * i; //RullerLine에 per 위치에 글 출력 
                                                }
                                                if (tempValue.isNaNOrInfinity())
                                                {
                                                }
                                                else
                                                {
                                                    text = tempValue.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;
                                                }
                                            }
                                            break;
                                        case RullerDisplayTypes.DateTime:
                                            // Minor slots show the same per-slot date as the major
                                            // ones, formatted with SmallRuler's format string.
                                            if (CalReady)
                                                text = DateTimeStart.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;

                                            break;
                                        case RullerDisplayTypes.Text:
                                            text = DataValue.TextValues[i];
                                            break;
                                    }

                                    // Label X follows the same anchoring rule as major labels,
                                    // using SmallRuler's alignment and offset.
                                    if (!text.IsNullOrEmpty())
                                    {
                                        double XX = 0;
                                        switch (SmallRuler.RulerYAlign)
                                        {
                                            case GraphRullerYAlignments.Center:
                                                XX = SP2.X + SmallRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Right:
                                                XX = SP.X + SmallRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Left:
                                                XX = SP2.X + SmallRuler_TextOffset;
                                                break;
                                        }
                                        // Minor labels get no Top or Bottom override.
                                        // SmallRuler.RulerText is passed as it is.
                                        DrawWPFString(text, new System.Windows.Point(XX, ZoomPoint.Y), SmallRuler.RulerText, true);
                                    }
                                }
                            }


                        }
                    }
                }
                else
                {
                    // In the fixed range, Number and DateTime step from the minimum by RangeValue.
                    // Text draws nothing and leaves the result empty.
                    switch (DataValue.RullerDisplayType)
                    {
                        case RullerDisplayTypes.Number:
                            //값 갯수 
                            double RealGabValue = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                            // Tick count is the gap divided by RangeValue, rounded up, plus one
                            // when the gap is an exact multiple so that the maximum also gets a
                            // tick. From 0 to 10 with a step of 2.5 this gives 4 + 1 = 5 ticks, at
                            // 0, 2.5, 5, 7.5 and 10. With a step of 3 it gives 4 ticks, at 0, 3, 6
                            // and 9.
                            int RullerCount = (int)Math.Ceiling(RealGabValue / DataValue.RangeValue); //1.1 이면 2가 되어야 함
                            if (RealGabValue % DataValue.RangeValue == 0)
                                RullerCount++;

                            // Ticks hang off the right plot edge when AxisReverse is set,
                            // otherwise off the left.
                            double X2 = 0;
                            if (AxisReverse)
                                X2 = RightX;
                            else X2 = LeftX;

                            // When RangeOverCheck returns true, only step 0 and multiples of
                            // skipGab are drawn, or every step when skipGab is -1. In that case no
                            // step gets minor ticks.
                            bool isSkipCheck = RangeOverCheck(DataValue, LargeRuler, false, out int skipGab);

                            for (int i = 0; i < RullerCount; i++)
                            {
                                if (isSkipCheck)
                                {
                                    // With skipGab 3, steps 0, 3 and 6 are kept. Skipped steps add
                                    // nothing to the result.
                                    if (i != 0 && skipGab != -1 && i % skipGab != 0)
                                        continue;
                                }

                                // More than 1000 ticks ends the loop on its first pass, so nothing
                                // is drawn and the result stays empty.
                                if (RullerCount > 1000)
                                {
                                    break;
                                }

                                // A step value past MAXVALUE stops the loop, so the rounded-up
                                // count never yields a tick above the maximum.
                                double MathY = DataValue.MINVALUE + i * DataValue.RangeValue;
                                if (MathY > DataValue.MAXVALUE)
                                {
                                    break;
                                }
                                // Label text is built before the position and uses the real value,
                                // even when UnitReverse mirrors the position.
                                string valueString = MathY.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;

                                float ScreenPointY = 0;
                                // UnitReverse mirrors the position inside MINVALUE to MAXVALUE
                                // while the label keeps the real value. With 0 to 10, the tick
                                // labelled 3 is placed where 7 would be. This Trans_MathToSourceY
                                // overload takes the bounds directly instead of going through MY.
                                if (UnitReverse)
                                    ScreenPointY = (float)Trans_MathToSourceY(DataValue.MINVALUE + (DataValue.MAXVALUE - MathY), DataValue.MINVALUE, DataValue.MAXVALUE);
                                else ScreenPointY =
                                         (float)Trans_MathToSourceY(MathY, DataValue.MINVALUE, DataValue.MAXVALUE);

                                // The Y passed in is the float ScreenPointY, so the position goes
                                // through single precision before zooming.
                                System.Windows.Point ScreenPoint = AddPointAndZoomSize(new System.Windows.Point(X2, ScreenPointY), gData);
                                // Each step that is reached adds one entry before the length and
                                // end-point checks. A step whose drawing is skipped still leaves
                                // its position, and minor ticks never add entries.
                                result.Add(ScreenPointY);
                                if (float.IsInfinity(LargeRuler.RulerLength)) continue;
                                if (float.IsNaN(LargeRuler.RulerLength)) continue;
                                if (LargeRuler.RulerLength == 0) continue;
                                // Major tick ends follow the same alignment rule as in the
                                // free-range path.
                                switch (LargeRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Center:
                                        SP = new System.Windows.Point(ScreenPoint.X + LLR, ScreenPoint.Y);
                                        SP2 = new System.Windows.Point(ScreenPoint.X + LLR_Minus, ScreenPoint.Y);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        SP = new System.Windows.Point(ScreenPoint.X + (LLR * 2), ScreenPoint.Y);
                                        SP2 = new System.Windows.Point(ScreenPoint.X, ScreenPoint.Y);
                                        break;
                                    case GraphRullerYAlignments.Left:
                                        SP = new System.Windows.Point(ScreenPoint.X, ScreenPoint.Y);
                                        SP2 = new System.Windows.Point(ScreenPoint.X + (LLR_Minus * 2), ScreenPoint.Y);
                                        break;
                                }
                                if (SP.isNaNOrInfinity() || SP2.isNaNOrInfinity())
                                     continue;

                                // Here the label is drawn before the tick and grid line, and there
                                // is no font-size check.
                                if (LargeRuler.RulerText.isTextView)
                                {
                                    double XX = 0;
                                    switch (LargeRuler.RulerYAlign)
                                    {
                                        case GraphRullerYAlignments.Center:
                                            XX = SP2.X + LargeRuler_TextOffset;
                                            break;
                                        case GraphRullerYAlignments.Right:
                                            XX = SP.X + LargeRuler_TextOffset;
                                            break;
                                        case GraphRullerYAlignments.Left:
                                            XX = SP2.X + LargeRuler_TextOffset;
                                            break;
                                    }
                                    // The same save, override and restore of the shared alignment,
                                    // with RullerCount - 1 as the last index.
                                    TextYAlignments rT = LargeRuler.RulerText.YAlign;
                                    if (isStartEndAlign)
                                    {
                                        if (isStartEndAlign)
                                        {
                                            if (i == 0)
                                                LargeRuler.RulerText.YAlign = TextYAlignments.Top;
                                            if (i == RullerCount - 1)
                                                LargeRuler.RulerText.YAlign = TextYAlignments.Bottom;
                                        }
                                    }
                                    DrawWPFString(valueString, new System.Windows.Point(XX, ScreenPoint.Y), LargeRuler.RulerText, false);
                                    LargeRuler.RulerText.YAlign = rT;
                                }

                                // Smoothing switch for the major grid line, tested on
                                // RulerSnapPen's width.
                                SmoothingMode? SM = null;
                                if (RulerSnapPen.Width == 1)
                                    if (g != null)
                                    {
                                        SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                // Step 0 gets no grid line, as in the free-range path.
                                if (i != 0)
                                {
                                    if (LargeRuler.isRullerSnapGrid)
                                    {
                                        // In this path grid lines run from RetLeftX to RetRightX.
                                        if (LargeRuler.UseRullerSnapStyle) DrawLine(new System.Windows.Point(RetLeftX, ScreenPoint.Y), new System.Windows.Point(RetRightX, ScreenPoint.Y), new GraphPenStyle(true, RulerSnapPen.Color, RulerSnapPen.Width, LargeRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else DrawLine(RulerSnapPen, new System.Windows.Point(RetLeftX, ScreenPoint.Y), new System.Windows.Point(RetRightX, ScreenPoint.Y), true);
                                    }

                                }
                                if (SM.HasValue)
                                    if (g != null)
                                    {
                                        g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                    }


                                SM = null;
                                // Smoothing switch for the major tick, tested on RulerPen's width.
                                if (RulerPen.Width == 1)
                                    if (g != null)
                                    {
                                        SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                if (LargeRuler.isRulerShow)
                                {
                                    if (LargeRuler.UseRulerPenStyle) DrawLine(SP, SP2, new GraphPenStyle(true, RulerPen.Color, RulerPen.Width, LargeRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                    else DrawLine(RulerPen, SP, SP2, true);
                                }

                                if (SM.HasValue)
                                    if (g != null)
                                    {
                                        g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                    }








                                // Thinned rulers show no minor ticks at all.
                                if (isSkipCheck) //skip 시 
                                    continue;
                                // A minor count of zero, or a minor length that is infinite, NaN
                                // or zero, leaves this step without minor ticks.
                                if (SmallRuler.RulerCount == 0) continue;
                                if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                                if (float.IsNaN(SmallRuler.RulerLength)) continue;
                                if (SmallRuler.RulerLength == 0) continue;
                                // Minor spacing splits one step into RulerCount + 1 parts. A step
                                // of 2.5 with 4 minor ticks gives 0.5, so minor ticks fall at 0.5,
                                // 1.0, 1.5 and 2.0 after the 0 step.
                                double MathY_Next = DataValue.RangeValue / (SmallRuler.RulerCount + 1); //나누기
                                for (int j = 1; j < SmallRuler.RulerCount + 1; j++)
                                {


                                    double MathY2 = 0;
                                    // Each minor value is an offset from this step's value, not
                                    // from MINVALUE.
                                    MathY2 = MathY + MathY_Next * j;

                                    // A minor value at or past MAXVALUE ends this step's minor
                                    // ticks, so none are drawn on or beyond the maximum.
                                    if (MathY2 >= DataValue.MAXVALUE) //max 넘어가면 중지 
                                    {
                                        break;
                                    }

                                    string valueString2 = MathY2.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;

                                    double TTT = 0;
                                    // UnitReverse mirrors the minor positions the same way as the
                                    // major ones, and the labels keep the real values.
                                    if (UnitReverse)
                                        TTT = Trans_MathToSourceY(DataValue.MINVALUE + (DataValue.MAXVALUE - MathY2), DataValue.MINVALUE, DataValue.MAXVALUE);
                                    else TTT = Trans_MathToSourceY(MathY2, DataValue.MINVALUE, DataValue.MAXVALUE);

                                    // Minor ticks hang off the same plot edge as the majors.
                                    System.Windows.Point ScreenPoint2 = AddPointAndZoomSize(new System.Windows.Point(X2, TTT), gData);
                                    // Minor tick ends use SmallRuler's alignment and the minor
                                    // lengths.
                                    switch (SmallRuler.RulerYAlign)
                                    {
                                        case GraphRullerYAlignments.Center:
                                            SP = new System.Windows.Point(ScreenPoint2.X + SLR, ScreenPoint2.Y);
                                            SP2 = new System.Windows.Point(ScreenPoint2.X + SLR_Minus, ScreenPoint2.Y);
                                            break;
                                        case GraphRullerYAlignments.Right:
                                            SP = new System.Windows.Point(ScreenPoint2.X + (SLR * 2), ScreenPoint2.Y);
                                            SP2 = new System.Windows.Point(ScreenPoint2.X, ScreenPoint2.Y);
                                            break;
                                        case GraphRullerYAlignments.Left:
                                            SP = new System.Windows.Point(ScreenPoint2.X, ScreenPoint2.Y);
                                            SP2 = new System.Windows.Point(ScreenPoint2.X + (SLR_Minus * 2), ScreenPoint2.Y);
                                            break;
                                    }
                                    if (SP.isNaNOrInfinity() || SP2.isNaNOrInfinity())
                                        continue;

                                    // Minor labels are drawn before their lines and use
                                    // SmallRuler's text settings.
                                    if (SmallRuler.RulerText.isTextView)
                                    {
                                        double XX = 0;
                                        switch (SmallRuler.RulerYAlign)
                                        {
                                            case GraphRullerYAlignments.Center:
                                                XX = SP2.X + SmallRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Right:
                                                XX = SP.X + SmallRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Left:
                                                XX = SP2.X + SmallRuler_TextOffset;
                                                break;
                                        }
                                        DrawWPFString(valueString2, new System.Windows.Point(XX, ScreenPoint2.Y), SmallRuler.RulerText, false);
                                    }

                                    SM = null;
                                    // In this path both the minor grid line and the minor tick
                                    // test LargeRulerPen's width for the smoothing switch, while
                                    // the grid line itself is drawn with LargeRulerSnapPen.
                                    if (LargeRulerPen.Width == 1)
                                        if (g != null)
                                        {
                                            SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    // Minor grid lines also span the full plot width at the minor
                                    // tick's Y.
                                    if (SmallRuler.isRullerSnapGrid)
                                    {
                                        if (SmallRuler.UseRullerSnapStyle) DrawLine(new System.Windows.Point(RetLeftX, ScreenPoint2.Y), new System.Windows.Point(RetRightX, ScreenPoint2.Y), new GraphPenStyle(true, LargeRulerSnapPen.Color, LargeRulerSnapPen.Width, SmallRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else DrawLine(LargeRulerSnapPen, new System.Windows.Point(RetLeftX, ScreenPoint2.Y), new System.Windows.Point(RetRightX, ScreenPoint2.Y), true);
                                    }


                                    if (SM.HasValue)
                                        if (g != null)
                                        {
                                            g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                        }

                                    SM = null;
                                    if (LargeRulerPen.Width == 1)
                                        if (g != null)
                                        {
                                            SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    // The minor tick is drawn with LargeRulerPen, or with a
                                    // GraphPenStyle built from its color and width plus
                                    // SmallRuler.RulerPenStyle.
                                    if (SmallRuler.isRulerShow)
                                    {
                                        if (SmallRuler.UseRulerPenStyle) DrawLine(SP, SP2, new GraphPenStyle(true, LargeRulerPen.Color, LargeRulerPen.Width, SmallRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else DrawLine(LargeRulerPen, SP, SP2, true);
                                    }

                                    if (SM.HasValue)
                                        if (g != null)
                                        {
                                            g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                        }

                                }
                            }

                            break;
                        case RullerDisplayTypes.DateTime:
                            //값 갯수 
                            double RealTick = Math.Abs(DataValue.MAXDATETIME.Ticks - DataValue.MINDATETIME.Ticks);
                            // Same counting rule as the Number case, but in ticks, with RangeValue
                            // taken as a tick count. A six-hour span with a one-hour step divides
                            // exactly and gives 6 + 1 = 7 ticks.
                            int RullerCount2 = (int)Math.Ceiling(RealTick / DataValue.RangeValue); //1.1 이면 2가 되어야 함
                            if (RealTick % DataValue.RangeValue == 0)
                                RullerCount2++;

                            // Edge choice follows AxisReverse, as in the Number case.
                            double X3 = 0;
                            if (AxisReverse)
                                X3 = RightX;
                            else X3 = LeftX;


                            // Same thinning rule as the Number case, with SkipGAB in place of
                            // skipGab.
                            bool isSkipCheck2 = RangeOverCheck(DataValue, LargeRuler, false, out int SkipGAB);


                            for (int i = 0; i < RullerCount2; i++)
                            {
                                if (isSkipCheck2)
                                {
                                    if (i != 0 && SkipGAB != -1 && i % SkipGAB != 0)
                                        continue;
                                }

                                // More than 1000 ticks draws nothing and leaves the result empty,
                                // as in the Number case.
                                if (RullerCount2 > 1000)
                                {
                                    break;
                                }

                                // The step value is held in ticks as a double and turned back into
                                // a DateTime. A step past MAXDATETIME stops the loop.
                                double MathY = DataValue.MINDATETIME.Ticks + i * DataValue.RangeValue;
                                // The cast to long drops fractional ticks. A tick value outside
                                // DateTime's range makes the constructor throw, which the catch
                                // reports.
                                DateTime Current = new DateTime((long)MathY);
                                if (Current > DataValue.MAXDATETIME)
                                {
                                    break;
                                }
                                string valueString = Current.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;


                                float ScreenPointY = 0;
                                // UnitReverse mirrors the tick count inside the date range, and
                                // the label still shows Current.
                                if (UnitReverse)
                                    ScreenPointY = (float)Trans_MathToSourceY(new DateTime(DataValue.MINDATETIME.Ticks + (DataValue.MAXDATETIME.Ticks - (long)MathY)), DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                else ScreenPointY =
                                         (float)Trans_MathToSourceY(Current, DataValue.MINDATETIME, DataValue.MAXDATETIME);

                                System.Windows.Point ScreenPoint = AddPointAndZoomSize(new System.Windows.Point(X3, ScreenPointY), gData);
                                // Each date step that is reached adds one entry. Minor date ticks
                                // add none.
                                result.Add(ScreenPointY);
                                if (float.IsInfinity(LargeRuler.RulerLength)) continue;
                                if (float.IsNaN(LargeRuler.RulerLength)) continue;
                                if (LargeRuler.RulerLength == 0) continue;
                                // Major tick ends follow the same alignment rule as the Number
                                // case.
                                switch (LargeRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Center:
                                        SP = new System.Windows.Point(ScreenPoint.X + LLR, ScreenPoint.Y);
                                        SP2 = new System.Windows.Point(ScreenPoint.X + LLR_Minus, ScreenPoint.Y);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        SP = new System.Windows.Point(ScreenPoint.X + (LLR * 2), ScreenPoint.Y);
                                        SP2 = new System.Windows.Point(ScreenPoint.X, ScreenPoint.Y);
                                        break;
                                    case GraphRullerYAlignments.Left:
                                        SP = new System.Windows.Point(ScreenPoint.X, ScreenPoint.Y);
                                        SP2 = new System.Windows.Point(ScreenPoint.X + (LLR_Minus * 2), ScreenPoint.Y);
                                        break;
                                }
                                if (SP.isNaNOrInfinity() || SP2.isNaNOrInfinity())
                                    continue;

                                // The label is drawn before the lines, and the first and last
                                // steps get the same Top and Bottom override.
                                if (LargeRuler.RulerText.isTextView)
                                {
                                    double XX = 0;
                                    switch (LargeRuler.RulerYAlign)
                                    {
                                        case GraphRullerYAlignments.Center:
                                            XX = SP2.X + LargeRuler_TextOffset;
                                            break;
                                        case GraphRullerYAlignments.Right:
                                            XX = SP.X + LargeRuler_TextOffset;
                                            break;
                                        case GraphRullerYAlignments.Left:
                                            XX = SP2.X + LargeRuler_TextOffset;
                                            break;
                                    }
                                    TextYAlignments rT = LargeRuler.RulerText.YAlign;
                                    if (isStartEndAlign)
                                    {
                                        if (isStartEndAlign)
                                        {
                                            if (i == 0)
                                                LargeRuler.RulerText.YAlign = TextYAlignments.Top;
                                            if (i == RullerCount2 - 1)
                                                LargeRuler.RulerText.YAlign = TextYAlignments.Bottom;
                                        }
                                    }
                                    DrawWPFString(valueString, new System.Windows.Point(XX, ScreenPoint.Y), LargeRuler.RulerText, false);
                                    LargeRuler.RulerText.YAlign = rT;
                                }

                                SmoothingMode? SM = null;
                                if (RulerSnapPen.Width == 1)
                                    if (g != null)
                                    {
                                        SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                // Step 0 gets no grid line.
                                if (i != 0)
                                {
                                    if (LargeRuler.isRullerSnapGrid)
                                    {
                                        if (LargeRuler.UseRullerSnapStyle) DrawLine(new System.Windows.Point(RetLeftX, ScreenPoint.Y), new System.Windows.Point(RetRightX, ScreenPoint.Y), new GraphPenStyle(true, RulerSnapPen.Color, RulerSnapPen.Width, LargeRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else DrawLine(RulerSnapPen, new System.Windows.Point(RetLeftX, ScreenPoint.Y), new System.Windows.Point(RetRightX, ScreenPoint.Y), true);
                                    }

                                }
                                if (SM.HasValue)
                                    if (g != null)
                                    {
                                        g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                    }


                                SM = null;
                                if (RulerPen.Width == 1)
                                    if (g != null)
                                    {
                                        SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                if (LargeRuler.isRulerShow)
                                {
                                    if (LargeRuler.UseRulerPenStyle) DrawLine(SP, SP2, new GraphPenStyle(true, RulerPen.Color, RulerPen.Width, LargeRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                    else DrawLine(RulerPen, SP, SP2, true);
                                }

                                if (SM.HasValue)
                                    if (g != null)
                                    {
                                        g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                    }






                                // A thinned date ruler shows no minor ticks.
                                if (isSkipCheck2) //skip 시 
                                    continue;
                                if (SmallRuler.RulerCount == 0) continue;
                                if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                                if (float.IsNaN(SmallRuler.RulerLength)) continue;
                                if (SmallRuler.RulerLength == 0) continue;
                                // Minor spacing in ticks. Each minor date comes from truncating
                                // the double tick value to a long.
                                double MathY_Next = DataValue.RangeValue / (SmallRuler.RulerCount + 1); //나누기
                                for (int j = 1; j < SmallRuler.RulerCount + 1; j++)
                                {


                                    double MathY2 = 0;
                                    MathY2 = MathY + MathY_Next * j;

                                    DateTime CurrentY2 = new DateTime((long)MathY2);
                                    // A minor date at or past MAXDATETIME ends this step's minor
                                    // ticks.
                                    if (CurrentY2 >= DataValue.MAXDATETIME) //max 넘어가면 중지 
                                    {
                                        break;
                                    }
                                    string valueString2 = CurrentY2.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;

                                    double TTT = 0;
                                    // The minor position is mirrored inside the date range when
                                    // UnitReverse is set.
                                    if (UnitReverse)
                                        TTT = Trans_MathToSourceY(new DateTime(DataValue.MINDATETIME.Ticks + (DataValue.MAXDATETIME.Ticks - (long)MathY2)), DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                    else TTT = Trans_MathToSourceY(CurrentY2, DataValue.MINDATETIME, DataValue.MAXDATETIME);

                                    // Minor date ticks use the same edge and alignment rules as
                                    // the Number minors.
                                    System.Windows.Point ScreenPoint2 = AddPointAndZoomSize(new System.Windows.Point(X3, TTT), gData);
                                    switch (SmallRuler.RulerYAlign)
                                    {
                                        case GraphRullerYAlignments.Center:
                                            SP = new System.Windows.Point(ScreenPoint2.X + SLR, ScreenPoint2.Y);
                                            SP2 = new System.Windows.Point(ScreenPoint2.X + SLR_Minus, ScreenPoint2.Y);
                                            break;
                                        case GraphRullerYAlignments.Right:
                                            SP = new System.Windows.Point(ScreenPoint2.X + (SLR * 2), ScreenPoint2.Y);
                                            SP2 = new System.Windows.Point(ScreenPoint2.X, ScreenPoint2.Y);
                                            break;
                                        case GraphRullerYAlignments.Left:
                                            SP = new System.Windows.Point(ScreenPoint2.X, ScreenPoint2.Y);
                                            SP2 = new System.Windows.Point(ScreenPoint2.X + (SLR_Minus * 2), ScreenPoint2.Y);
                                            break;
                                    }
                                    if (SP.isNaNOrInfinity() || SP2.isNaNOrInfinity())
                                        continue;

                                    // The minor date label is drawn before the grid line and tick.
                                    if (SmallRuler.RulerText.isTextView)
                                    {
                                        double XX = 0;
                                        switch (SmallRuler.RulerYAlign)
                                        {
                                            case GraphRullerYAlignments.Center:
                                                XX = SP2.X + SmallRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Right:
                                                XX = SP.X + SmallRuler_TextOffset;
                                                break;
                                            case GraphRullerYAlignments.Left:
                                                XX = SP2.X + SmallRuler_TextOffset;
                                                break;
                                        }
                                        DrawWPFString(valueString2, new System.Windows.Point(XX, ScreenPoint2.Y), SmallRuler.RulerText, false);
                                    }

                                    SM = null;
                                    // As in the Number case, both minor blocks test
                                    // LargeRulerPen's width.
                                    if (LargeRulerPen.Width == 1)
                                        if (g != null)
                                        {
                                            SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    if (SmallRuler.isRullerSnapGrid)
                                    {
                                        if (SmallRuler.UseRullerSnapStyle) DrawLine(new System.Windows.Point(RetLeftX, ScreenPoint2.Y), new System.Windows.Point(RetRightX, ScreenPoint2.Y), new GraphPenStyle(true, LargeRulerSnapPen.Color, LargeRulerSnapPen.Width, SmallRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else DrawLine(LargeRulerSnapPen, new System.Windows.Point(RetLeftX, ScreenPoint2.Y), new System.Windows.Point(RetRightX, ScreenPoint2.Y), true);
                                    }


                                    if (SM.HasValue)
                                        if (g != null)
                                        {
                                            g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                        }

                                    SM = null;
                                    if (LargeRulerPen.Width == 1)
                                        if (g != null)
                                        {
                                            SM = g.SmoothingMode; //Aliasing 때문에 원래대로 해줌
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    if (SmallRuler.isRulerShow)
                                    {
                                        if (SmallRuler.UseRulerPenStyle) DrawLine(SP, SP2, new GraphPenStyle(true, LargeRulerPen.Color, LargeRulerPen.Width, SmallRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else DrawLine(LargeRulerPen, SP, SP2, true);
                                    }

                                    if (SM.HasValue)
                                        if (g != null)
                                        {
                                            g.SmoothingMode = Var.SmoothingMode = SM.Value; //원래 aliasing 값 적용
                                        }

                                }
                            }
                            break;
                        // Text has no fixed-range layout, so nothing is drawn and the result stays
                        // empty.
                        case RullerDisplayTypes.Text:
                            break;
                    }


                }
                // Undoes the setup made before drawing. Both the free and the fixed path reach
                // this point unless an exception occurs.
                Var.RenderTempResetData(g);
                CheckVisibleScreenLine = true;
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
            // Returns the collected positions. After an exception the list holds the entries added
            // before it.
            return result;
        }

    }
}
