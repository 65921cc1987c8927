/*
 * Draws the X-axis ruler of a graph, with major and minor tick marks, their labels and optional
 * vertical grid lines across the plot area, and returns the source x positions of the ticks it
 * placed. DrawXRuler works in one of two modes chosen by DataValue.isRangeFix. In the evenly
 * divided mode, LargeRuler.RulerCount major ticks are split by SmallRuler.RulerCount minor ticks
 * each. In the fixed-step mode, a major tick falls every DataValue.RangeValue from MINVALUE and
 * minor ticks are spread inside each step. Each tick's data value goes through Trans_MathToSourceX
 * and AddPointAndZoomSize before DrawLine and DrawWPFString paint it. All drawing sits between
 * Var.RenderTempData/RenderOption and Var.RenderTempResetData, with CheckVisibleScreenLine
 * switched off for that span.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using sydetro.Type;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Forms;
using Point = System.Windows.Point;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {

        /// <summary>
        /// DataValue supplies the value range, display type, unit and fixed-step settings.
        /// LargeRuler and SmallRuler supply the count, length, pens, grid flags and label style of
        /// major and minor ticks. AxisReverse puts the ticks on the yMax side of the plot instead
        /// of the yMin side. isStartRulerDraw and isEndRulerDraw matter only in the evenly divided
        /// mode, and UnitReverse mirrors the label values. XDateTimeTrans, when given, formats
        /// DateTime labels of that mode. isStartEndAlign right-aligns the first major label and
        /// left-aligns the last.
        /// </summary>
        public List<double> DrawXRuler(RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false, bool UnitReverse = false, Func<DateTime, string> XDateTimeTrans = null, bool isStartEndAlign = false)
        {
            // Every early return hands back this list empty, and the catch block returns whatever
            // was added before the failure.
            List<double> result = new List<double>();

            try
            {
                // Total tick slots for the evenly divided mode: the major ticks plus
                // SmallRuler.RulerCount minor ticks in each gap between two majors. With 5 major
                // and 4 minor this is 5 + 4 × 4 = 21 slots, numbered 0 to 20.
                var rullercount = LargeRuler.RulerCount + (-1 + LargeRuler.RulerCount) * SmallRuler.RulerCount;

                // A zero or negative slot count, for example when LargeRuler.RulerCount is 0,
                // draws nothing and leaves the render state untouched.
                if (rullercount <= 0)
                {
                    return result;
                }

                // Data-unit distance between neighbouring slots. For MINVALUE 0, MAXVALUE 100 and
                // 21 slots it is 100 / 20 = 5. With a single slot the divisor is zero.
                var rullerGap = Math.Abs(DataValue.MAXVALUE-DataValue.MINVALUE) / (rullercount - 1);


                // Tick half-lengths are converted once, with both signs, so the alignment switches
                // below can offset in either direction from the axis point without recomputing
                // them.
                Double largeRullerHeight = MY(LargeRuler.RulerLength);
                Double largeRullerHeight2 = MY(-LargeRuler.RulerLength);
                Double smallRullerHeight = MY(SmallRuler.RulerLength);
                Double smallRullerHeight2 = MY(-SmallRuler.RulerLength);

                // Label offsets from the tick start point, converted the same way as the tick
                // lengths and added to startPoint.Y or endPoint.Y when a label is placed.
                Double largeRullerPos = MY(LargeRuler.RulerText.TextOffset);
                Double smallRullerPos = MY(SmallRuler.RulerText.TextOffset);

                Point startPoint = new Point();
                Point endPoint = new Point();



                // Each of the four pens falls back to a new black pen when the ruler gives none,
                // so every DrawLine call below has a pen to read Color and Width from.
                Pen smallpen = SmallRuler.RulerPen;

                if (smallpen == null)
                {
                    smallpen = new Pen(Brushes.Black);
                }

                Pen smallsnappen = SmallRuler.RullerSnapPen;

                if (smallsnappen == null)
                {
                    smallsnappen = new Pen(Brushes.Black);
                }

                Pen largepen = LargeRuler.RulerPen;

                if (largepen == null)
                {
                    largepen = new Pen(Brushes.Black);
                }

                Pen largesnappen = LargeRuler.RullerSnapPen;

                if (largesnappen == null)
                {
                    largesnappen = new Pen(Brushes.Black);
                }

                // dateUnitSize is the tick count between neighbouring slots in DateTime display.
                // It stays 0 for Number and Text, where startDate is never used.
                Double dateUnitSize = 0d;
                DateTime startDate = DateTime.Now;
                // True means the date range is usable; only then is startDate set for each tick.
                Boolean isDateRangeValid = true;

                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Number:
                        break;
                    case RullerDisplayTypes.DateTime:
                        // MAXDATETIME still at DateTime.MinValue, or MINDATETIME still at
                        // DateTime.MaxValue, marks the range as unusable, so no step is computed
                        // from it.
                        if (DataValue.MAXDATETIME == DateTime.MinValue || DataValue.MINDATETIME == DateTime.MaxValue)
                        {
                            isDateRangeValid = false;
                        }
                        else
                        {
                            // Ticks is a long, so this is integer division before the result is
                            // widened to Double. One day (864,000,000,000 ticks) over 21 slots
                            // gives 864,000,000,000 / 20 = 43,200,000,000 ticks, which is 72
                            // minutes per slot.
                            dateUnitSize = ((DataValue.MAXDATETIME).Subtract(DataValue.MINDATETIME).Ticks) / (rullercount - 1);
                            startDate = DataValue.MINDATETIME;
                        }
                        break;
                }

                // srcpos is the source y of the yMin edge and srcpos2 that of the yMax edge. Their
                // zoomed values bound the vertical extent of every grid line drawn below.
                Double srcpos = Trans_MathToSourceY(MY(MathData.yMin));       
                Double xAreaTop = AddPointAndZoomSize(new Point(0, srcpos), gData).Y;
                Double srcpos2 = Trans_MathToSourceY(MY(MathData.yMax));
                Double xAreaBottom = AddPointAndZoomSize(new Point(0, srcpos2), gData).Y;

                // These checks return before CheckVisibleScreenLine and the render options are
                // changed, so an early exit here needs no cleanup. Number bails out on NaN or
                // infinite bounds, and DateTime on the same sentinel dates tested above.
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

                
                // Stays false for the whole drawing pass and is set back to true only after
                // Var.RenderTempResetData at the end of the try block.
                CheckVisibleScreenLine = false;

                // RenderTempData and RenderOption are paired with RenderTempResetData after both
                // modes have finished drawing.
                Var.RenderTempData(g);

                Var.RenderOption(g, RenderTypes.QualityDrawing);

       
                // The evenly divided mode places rullercount slots from MathData.xMin. The else
                // branch places ticks every RangeValue from MINVALUE instead.
                if (!DataValue.isRangeFix)
                {
                    for (int j = 0; j < rullercount; j++)
                    {
                        // The x data value is rullerGap × j added to MathData.xMin, not to
                        // DataValue.MINVALUE, before MX and Trans_MathToSourceX turn it into a
                        // source x.
                        var sourcexpos = Trans_MathToSourceX(MX((rullerGap * j) + MathData.xMin));


                        // The position is recorded before any skip test, so in this mode the
                        // result holds one entry per slot, including the first and last slots even
                        // when they are not drawn.
                        result.Add(sourcexpos);
                        
                        // The label date for this tick is set from its index, so ticks skipped
                        // below do not hold back the dates of later ticks.
                        if (DataValue.RullerDisplayType == RullerDisplayTypes.DateTime && isDateRangeValid)
                            startDate = DataValue.MINDATETIME.AddTicks((long)dateUnitSize * j);

                        // The first slot is dropped, tick, grid line and label alike, unless
                        // isStartRulerDraw is set. With a single slot the same index is also the
                        // last.
                        if (j == 0 && !isStartRulerDraw)
                        {
                            continue;
                        }
                        
                        // The last slot is dropped unless isEndRulerDraw is set, which lets the
                        // ends coincide with the plot frame without doubling it.
                        if (j == rullercount - 1 && !isEndRulerDraw)
                        {
                            continue;
                        }

                        // The ruler hugs the yMin edge (srcpos) normally and the yMax edge
                        // (srcpos2) when AxisReverse is set.
                        Double axisPos = 0d;

                        if(!AxisReverse)
                            axisPos = srcpos;
                        else
                            axisPos = srcpos2;

                        var posabs = AddPointAndZoomSize(new Point(sourcexpos, axisPos), gData);

                        // Every (SmallRuler.RulerCount + 1)-th slot is a major tick. With 4 minor
                        // per gap, slots 0, 5, 10, 15 and 20 are major and the rest minor. Slot 0
                        // is always major, so the minor branch never sees j equal to 0.
                        if (j % (SmallRuler.RulerCount + 1) == 0)
                        {   
                            // An infinite, NaN or zero major length skips the whole slot,
                            // including its grid line and label, though its position is already in
                            // the result.
                            if (float.IsInfinity(LargeRuler.RulerLength))
                                continue;
                            if (float.IsNaN(LargeRuler.RulerLength))
                                continue;
                            if (LargeRuler.RulerLength == 0)
                                continue;



                            // Center spans from the positive length offset to the negative one
                            // around the axis point. Top runs from the axis point to twice the
                            // negative offset, and Bottom from twice the positive offset to the
                            // axis point. An alignment outside these cases keeps the points from
                            // the previous slot.
                            switch (LargeRuler.RulerXAlign)
                            {
                                case GraphRullerXAlignments.Center:
                                    startPoint = new Point(posabs.X, posabs.Y + largeRullerHeight);
                                    endPoint = new Point(posabs.X, posabs.Y + largeRullerHeight2);
                                    break;
                                case GraphRullerXAlignments.Top:
                                    startPoint = new Point(posabs.X, posabs.Y);
                                    endPoint = new Point(posabs.X, posabs.Y + largeRullerHeight2 * 2);
                                    break;
                                case GraphRullerXAlignments.Bottom:
                                    startPoint = new Point(posabs.X, posabs.Y + largeRullerHeight * 2);
                                    endPoint = new Point(posabs.X, posabs.Y);
                                    break;
                            }

                            // A tick whose end points came out NaN or infinite is skipped
                            // entirely, its label included.
                            if (startPoint.isNaNOrInfinity() || endPoint.isNaNOrInfinity())
                                continue;

                            // For one-pixel snap pens the current SmoothingMode of g is saved and
                            // switched to HighSpeed for the grid line. smt stays null when g is
                            // null, so the restore below is skipped too.
                            SmoothingMode? smt = null;
                            if (largesnappen.Width == 1)
                            {
                                if (g != null)
                                {
                                    smt = g.SmoothingMode;
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            }


                            // The grid line runs the full plot height, from xAreaBottom to
                            // xAreaTop at the tick's x. It is left out at slot 0.
                            if (LargeRuler.isRullerSnapGrid)
                            {
                                if (j != 0)
                                {
                                    // With UseRullerSnapStyle a GraphPenStyle is built from the
                                    // snap pen's color and width plus RullerSnapStyle. Otherwise
                                    // the snap pen itself is passed.
                                    if (LargeRuler.UseRullerSnapStyle)
                                        DrawLine(new Point(posabs.X, xAreaBottom), new Point(posabs.X, xAreaTop), new GraphPenStyle(true, largesnappen.Color, largesnappen.Width, LargeRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                    else
                                        DrawLine(largesnappen, new Point(posabs.X, xAreaBottom), new Point(posabs.X, xAreaTop), true);
                                }
                            }
                            // Restores the saved mode on g and mirrors it into Var.SmoothingMode,
                            // so both agree before the next draw call.
                            if (smt != null)
                            {
                                if (g != null)
                                {
                                    var dsmt = (SmoothingMode)smt;
                                    g.SmoothingMode = dsmt;
                                    Var.SmoothingMode = dsmt;
                                }
                            }



                            // The same save, HighSpeed and restore bracket is repeated for the
                            // tick line, keyed on the tick pen's width instead of the snap pen's.
                            smt = null;
                            if (largepen.Width == 1)
                            {
                                if (g != null)
                                {
                                    smt = g.SmoothingMode;
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            }

                            // isRulerShow controls only the tick stroke. The grid line above and
                            // the label below are governed by their own flags.
                            if (LargeRuler.isRulerShow)
                            {
                                if (LargeRuler.UseRulerPenStyle)
                                    DrawLine(startPoint, endPoint, new GraphPenStyle(true, largepen.Color, largepen.Width, LargeRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                else
                                    DrawLine(largepen, startPoint, endPoint, true);
                            }
                            


                            if (smt != null)
                            {
                                if (g != null)
                                {
                                    var dsmt = (SmoothingMode)smt;
                                    g.SmoothingMode = dsmt;
                                    Var.SmoothingMode = dsmt;
                                }
                            }

                            // A label needs both isTextView and a non-zero FontSize.
                            if (LargeRuler.RulerText.isTextView)
                            {
                                if (LargeRuler.RulerText.FontSize != 0)
                                {
                                    String txt = "";
                                    switch (DataValue.RullerDisplayType)
                                    {
                                        case RullerDisplayTypes.Number:
                                            Double v = 0;
                                            if(UnitReverse)
                                            {
                                                // UnitReverse counts the slot index from the far
                                                // end. With MINVALUE 0, MAXVALUE 100 and 21 slots,
                                                // slot 5 reads 0 + 5 × (20 − 5) = 75 instead of 25.
                                                v = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (rullercount - 1)) * ((rullercount - 1) -j);
                                            }
                                            else
                                            {
                                                v = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (rullercount - 1)) * j;
                                            }

                                            // A non-finite major value still gets a label, showing
                                            // the unit alone or an empty string when Unit is null.
                                            if(v.isNaNOrInfinity())
                                            {
                                                txt = DataValue.Unit ?? "";
                                            }
                                            else
                                            {
                                                txt = v.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;
                                            }
                                            break;

                                        case RullerDisplayTypes.DateTime:
                                            // XDateTimeTrans replaces the Format string entirely,
                                            // and the unit is appended to its output.
                                            if (XDateTimeTrans != null)
                                                txt = XDateTimeTrans(startDate) + DataValue.Unit;
                                            else
                                                txt = startDate.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;
                                            break;
                                        case RullerDisplayTypes.Text:
                                            // TextValues is indexed by slot number, so it needs an
                                            // entry for every slot drawn. An index past the end
                                            // throws and ends the draw through the catch block.
                                            txt = DataValue.TextValues[j];
                                            break;
                                    }

                                    // Null or empty text draws nothing, which lets blank
                                    // TextValues entries or an empty format hide single labels.
                                    if (!txt.IsNullOrEmpty())
                                    {
                                        // All three alignments measure the label offset from
                                        // startPoint.Y.
                                        Double textalignpos = 0d;
                                        switch (LargeRuler.RulerXAlign)
                                        {
                                            case GraphRullerXAlignments.Center:
                                                textalignpos = startPoint.Y + largeRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Top:
                                                textalignpos = startPoint.Y + largeRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Bottom:
                                                textalignpos = startPoint.Y + largeRullerPos;
                                                break;
                                        }


                                        // The shared RulerText.XAlign is changed only for this one
                                        // call and put back right after, so later slots and later
                                        // calls see the caller's alignment. First-slot labels grow
                                        // leftward from the tick, and last-slot labels rightward.
                                        TextXAlignments bufalign = LargeRuler.RulerText.XAlign;
                                        if(isStartEndAlign)
                                        {
                                            if(j == 0) LargeRuler.RulerText.XAlign = TextXAlignments.Right;
                                            if (j == rullercount-1) LargeRuler.RulerText.XAlign = TextXAlignments.Left;
                                        }
                                        DrawWPFString(txt, new Point(posabs.X, textalignpos), LargeRuler.RulerText, true);
                                        LargeRuler.RulerText.XAlign = bufalign;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Minor slots follow the same validity checks, geometry and pen
                            // brackets as the major branch, using the SmallRuler settings.
                            if (float.IsInfinity(SmallRuler.RulerLength))
                                continue;
                            if (float.IsNaN(SmallRuler.RulerLength))
                                continue;
                            if (SmallRuler.RulerLength == 0)
                                continue;

                            switch (SmallRuler.RulerXAlign)
                            {
                                case GraphRullerXAlignments.Center:
                                    startPoint = new Point(posabs.X, posabs.Y + smallRullerHeight);             
                                    endPoint = new Point(posabs.X, posabs.Y + smallRullerHeight2);
                                    break;
                                case GraphRullerXAlignments.Top:
                                    startPoint = new Point(posabs.X, posabs.Y);
                                    endPoint = new Point(posabs.X, posabs.Y + smallRullerHeight2 * 2);
                                    break;
                                case GraphRullerXAlignments.Bottom:
                                    startPoint = new Point(posabs.X, posabs.Y + smallRullerHeight * 2);
                                    endPoint = new Point(posabs.X, posabs.Y);
                                    break;
                            }


                            if (startPoint.isNaNOrInfinity() || endPoint.isNaNOrInfinity())
                                continue;


                            SmoothingMode? smt = null;
                            if (smallsnappen.Width == 1)
                            {
                                if (g != null)
                                {
                                    smt = g.SmoothingMode;
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            }

                            // Unlike the major branch, there is no slot-0 test here, because slot
                            // 0 is always major.
                            if (SmallRuler.isRullerSnapGrid)
                            {
                                if (SmallRuler.UseRullerSnapStyle)
                                    DrawLine(new Point(posabs.X, xAreaBottom), new Point(posabs.X, xAreaTop), new GraphPenStyle(true, smallsnappen.Color, smallsnappen.Width, SmallRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                else
                                    DrawLine(smallsnappen, new Point(posabs.X, xAreaBottom), new Point(posabs.X, xAreaTop), true);
                            }

                            if (smt != null)
                            {
                                if (g != null)
                                {
                                    var dsmt = (SmoothingMode)smt;
                                    g.SmoothingMode = dsmt;
                                    Var.SmoothingMode = dsmt;
                                }
                            }

                            smt = null;
                            if (smallpen.Width == 1)
                            {
                                if (g != null)
                                {
                                    smt = g.SmoothingMode;
                                    g.SmoothingMode = SmoothingMode.HighSpeed;
                                }
                            }

                            if (SmallRuler.isRulerShow)
                            {
                                if (SmallRuler.UseRulerPenStyle)
                                    DrawLine(startPoint, endPoint, new GraphPenStyle(true, smallpen.Color, smallpen.Width, SmallRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                else
                                    DrawLine(smallpen, startPoint, endPoint, true);
                            }
                            

                            if (smt != null)
                            {
                                if (g != null)
                                {
                                    var dsmt = (SmoothingMode)smt;
                                    g.SmoothingMode = dsmt;
                                    Var.SmoothingMode = dsmt;
                                }
                            }

                            // Minor labels use SmallRuler.RulerText for style and format, but the
                            // same value formula and data sources as major labels.
                            if (SmallRuler.RulerText.isTextView)
                            {
                                if (SmallRuler.RulerText.FontSize != 0)
                                {
                                    String txt = "";
                                    switch (DataValue.RullerDisplayType)
                                    {
                                        case RullerDisplayTypes.Number:
                                            Double v = 0d;
                                            if (UnitReverse)
                                            {
                                                v = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (rullercount - 1)) * ((rullercount - 1) - j);
                                            }
                                            else
                                            {
                                                v = DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (rullercount - 1)) * j;
                                            }
                                            if (v.isNaNOrInfinity())
                                            {
                                                // Unlike the major branch, a non-finite minor value
                                                // draws no label at all, not even the unit.
                                                continue;
                                            }
                                            else
                                            {
                                                txt = v.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;
                                            }
                                            break;
                                        
                                        case RullerDisplayTypes.DateTime:
                                            if (XDateTimeTrans != null)
                                                txt = XDateTimeTrans(startDate) + DataValue.Unit;
                                            else
                                                txt = startDate.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;
                                            break;
                                        case RullerDisplayTypes.Text:
                                            // Minor slots index TextValues the same way, so the
                                            // list covers minor and major slots together.
                                            txt = DataValue.TextValues[j];
                                            break;
                                    }

                                    if (!txt.IsNullOrEmpty())
                                    {
                                        Double textalignpos = 0d;
                                        switch (SmallRuler.RulerXAlign)
                                        {
                                            case GraphRullerXAlignments.Center:
                                                textalignpos = startPoint.Y + smallRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Top:
                                                textalignpos = startPoint.Y + smallRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Bottom:
                                                textalignpos = startPoint.Y + smallRullerPos;
                                                break;
                                        }
                                        DrawWPFString(txt, new Point(posabs.X, textalignpos), SmallRuler.RulerText, true);
                                    }


                                }
                            }
                        }

                    }
                }
                else
                {
                    // Fixed-step mode. Major ticks sit at MINVALUE + j × RangeValue and are placed
                    // with the Trans_MathToSourceX overload that takes the value bounds. Text
                    // display draws nothing in this mode.
                    switch (DataValue.RullerDisplayType)
                    {
                        case RullerDisplayTypes.Number:

                            // Number of whole or partial steps across the range. MINVALUE 0,
                            // MAXVALUE 100 and RangeValue 20 give exactly 5, and MAXVALUE 90 gives
                            // 4.5, rounded up to 5.
                            var rullerRangeGap = Math.Abs((DataValue.MAXVALUE - DataValue.MINVALUE)) / DataValue.RangeValue;

                            var rullerRangeCount = (int)Math.Ceiling(rullerRangeGap);

                            // An exact fit adds one more tick for MAXVALUE itself. In the first
                            // example that gives 6 ticks (0, 20, … , 100). In the second the count
                            // stays 5 (0 to 80), since 100 would pass MAXVALUE.
                            if (((DataValue.MAXVALUE - DataValue.MINVALUE)) % DataValue.RangeValue == 0d)
                            {
                                rullerRangeCount++;
                            }

                            Double axisPos = 0d;

                            if (!AxisReverse)
                                axisPos = srcpos;
                            else
                                axisPos = srcpos2;


                            int rullerEachDrawValue = -1;
                            // RangeOverCheck decides whether major ticks must be thinned and,
                            // through the out value, how many steps apart the kept ones are. A
                            // value of −1 keeps every tick even when thinning is on.
                            bool rullerDrawSkip = RangeOverCheck(DataValue, LargeRuler, true, out rullerEachDrawValue);

                            for (int j = 0; j < rullerRangeCount; j++)  
                            {
                                if(rullerDrawSkip)
                                {
                                    // While thinning, slot 0 and every multiple of
                                    // rullerEachDrawValue survive. With a value of 3, steps 0, 3,
                                    // 6 … are drawn and the rest skipped, with no position
                                    // recorded for them.
                                    if(j != 0 && rullerEachDrawValue != -1 && j % rullerEachDrawValue != 0)
                                        continue;
                                }

                                // The count check sits inside the loop after the thinning test.
                                // Since slot 0 is never thinned, a count above 1000 ends the loop
                                // before any tick is drawn.
                                if (rullerRangeCount > 1000)
                                {
                                    break;
                                }

                                
                                // Stops at the first step past MAXVALUE.
                                double rullerRangeValue = DataValue.MINVALUE + j * DataValue.RangeValue;

                                if (rullerRangeValue > DataValue.MAXVALUE)
                                {
                                    break;
                                }

                                // The label text is built before the position, so it always shows
                                // the unmirrored value even when UnitReverse mirrors the position.
                                var rullerRangeText = rullerRangeValue.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;

                                float sourcexpos = 0;

                                // UnitReverse passes MINVALUE + MAXVALUE - value to the conversion,
                                // with MINVALUE and MAXVALUE as the mapping bounds.
                                if (UnitReverse)
                                {
                                    // Example: with MINVALUE 0 and MAXVALUE 100, tick value 20 is
                                    // converted as 80, while its label still reads 20.
                                    sourcexpos = (float)Trans_MathToSourceX(DataValue.MAXVALUE + DataValue.MINVALUE - rullerRangeValue, DataValue.MINVALUE, DataValue.MAXVALUE);
                                }
                                else
                                {
                                    sourcexpos = (float)Trans_MathToSourceX(rullerRangeValue, DataValue.MINVALUE, DataValue.MAXVALUE);
                                }


                                // Only major ticks that passed thinning and the MAXVALUE check are
                                // recorded. Minor ticks in this mode never enter the result.
                                result.Add(sourcexpos);

                                var posabs = AddPointAndZoomSize(new Point(sourcexpos, axisPos), gData);
                                
                                // An unusable major length skips the label, grid line and all
                                // minor ticks of this step, after the position has been recorded.
                                if (float.IsInfinity(LargeRuler.RulerLength))
                                    continue;
                                if (float.IsNaN(LargeRuler.RulerLength))
                                    continue;
                                if (LargeRuler.RulerLength == 0)
                                    continue;

                                switch (LargeRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Center:
                                        startPoint = new Point(posabs.X, posabs.Y + largeRullerHeight);
                                        endPoint = new Point(posabs.X, posabs.Y + largeRullerHeight2);
                                        break;
                                    case GraphRullerXAlignments.Top:
                                        startPoint = new Point(posabs.X, posabs.Y);
                                        endPoint = new Point(posabs.X, posabs.Y + largeRullerHeight2 * 2);
                                        break;
                                    case GraphRullerXAlignments.Bottom:
                                        startPoint = new Point(posabs.X, posabs.Y + largeRullerHeight * 2);
                                        endPoint = new Point(posabs.X, posabs.Y);
                                        break;
                                }


                                if (startPoint.isNaNOrInfinity() || endPoint.isNaNOrInfinity())
                                    continue;


                                // In this mode the label is drawn before the grid line and tick,
                                // so lines paint over the text where they overlap. Top measures
                                // the offset from endPoint, the far end of the tick, while Center
                                // and Bottom measure from startPoint.
                                if (LargeRuler.RulerText.isTextView)
                                {

                                    Double textalignpos = 0d;
                                    switch (SmallRuler.RulerXAlign)
                                    {
                                        case GraphRullerXAlignments.Center:
                                            textalignpos = startPoint.Y + largeRullerPos;
                                            break;
                                        case GraphRullerXAlignments.Top:
                                            textalignpos = endPoint.Y + largeRullerPos;
                                            break;
                                        case GraphRullerXAlignments.Bottom:
                                            textalignpos = startPoint.Y + largeRullerPos;
                                            break;
                                    }


                                    // Same temporary XAlign override as the evenly divided mode,
                                    // with the step index checked against rullerRangeCount for the
                                    // last label.
                                    TextXAlignments bufalign = LargeRuler.RulerText.XAlign;
                                    if (isStartEndAlign)
                                    {
                                        if (j == 0) LargeRuler.RulerText.XAlign = TextXAlignments.Right;
                                        if (j == rullerRangeCount - 1) LargeRuler.RulerText.XAlign = TextXAlignments.Left;
                                    }
                                    DrawWPFString(rullerRangeText, new Point(posabs.X, textalignpos), LargeRuler.RulerText, true);
                                    LargeRuler.RulerText.XAlign = bufalign;
                                }

                                SmoothingMode? smt = null;
                                if (largesnappen.Width == 1)
                                {
                                    if (g != null)
                                    {
                                        smt = g.SmoothingMode;
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                }

                                // The first step gets no grid line, matching the evenly divided
                                // mode. Here the line is drawn from xAreaTop to xAreaBottom.
                                if (j != 0)
                                {
                                    if (LargeRuler.isRullerSnapGrid)
                                    {
                                        if (LargeRuler.UseRullerSnapStyle)
                                            DrawLine(new Point(posabs.X, xAreaTop), new Point(posabs.X, xAreaBottom), new GraphPenStyle(true, largesnappen.Color, largesnappen.Width, LargeRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else
                                            DrawLine(largesnappen, new Point(posabs.X, xAreaTop), new Point(posabs.X, xAreaBottom), true);
                                    }
                                }

                                if (smt != null)
                                {
                                    if (g != null)
                                    {
                                        var dsmt = (SmoothingMode)smt;
                                        g.SmoothingMode = dsmt;
                                        Var.SmoothingMode = dsmt;
                                    }
                                }

                                smt = null;
                                if (largepen.Width == 1)
                                {
                                    if (g != null)
                                    {
                                        smt = g.SmoothingMode;
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                }

                                if (LargeRuler.isRulerShow)
                                {
                                    if (LargeRuler.UseRulerPenStyle)
                                        DrawLine(startPoint, endPoint, new GraphPenStyle(true, largepen.Color, largepen.Width, LargeRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                    else
                                        DrawLine(largepen, startPoint, endPoint, true);
                                }

                                if (smt != null)
                                {
                                    if (g != null)
                                    {
                                        var dsmt = (SmoothingMode)smt;
                                        g.SmoothingMode = dsmt;
                                        Var.SmoothingMode = dsmt;
                                    }
                                }


                                // Without minor ticks the step ends here. Otherwise the step's
                                // RangeValue is split into RulerCount + 1 equal parts.
                                if (SmallRuler.RulerCount == 0)
                                    continue;

                                if (float.IsInfinity(SmallRuler.RulerLength))
                                    continue;
                                if (float.IsNaN(SmallRuler.RulerLength))
                                    continue;
                                if (SmallRuler.RulerLength == 0)
                                    continue;

                                // RangeValue 20 with 3 minor ticks gives a gap of 5, so ticks at 0
                                // get minor ticks at 5, 10 and 15.
                                var smallrullerRangeGap = DataValue.RangeValue / (SmallRuler.RulerCount+1);


                                // k runs from 1 to RulerCount, skipping 0 and RulerCount + 1,
                                // which coincide with this major tick and the next.
                                for (int k = 1; k < SmallRuler.RulerCount+1; k++)
                                {

                                    var smallrullerRangeValue = rullerRangeValue + smallrullerRangeGap * k;

                                    // Minor ticks stop strictly before MAXVALUE, so none lands on
                                    // or beyond the last major position. This branch draws minor
                                    // ticks even while major ticks are being thinned.
                                    if (smallrullerRangeValue >= DataValue.MAXVALUE)
                                    {
                                        break;
                                    }

                                    
                                    var smallrullerRangeText = smallrullerRangeValue.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;


                                    double smallsourcexpos = 0;

                                    if (UnitReverse)
                                    {
                                        // Mirrored the same way as the major ticks: MINVALUE +
                                        // MAXVALUE − value, with the original bounds.
                                        smallsourcexpos = Trans_MathToSourceX(DataValue.MAXVALUE + DataValue.MINVALUE - smallrullerRangeValue, DataValue.MINVALUE, DataValue.MAXVALUE);
                                    }
                                    else
                                    {
                                        smallsourcexpos = Trans_MathToSourceX(smallrullerRangeValue, DataValue.MINVALUE, DataValue.MAXVALUE);
                                    }

                                    // Minor ticks share the major tick's axisPos, so they sit on
                                    // the same edge of the plot.
                                    var smallposabs = AddPointAndZoomSize(new Point(smallsourcexpos, axisPos), gData);


                                    switch (SmallRuler.RulerXAlign)
                                    {
                                        case GraphRullerXAlignments.Center:
                                            startPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight);
                                            endPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight2);
                                            break;
                                        case GraphRullerXAlignments.Top:
                                            startPoint = new Point(smallposabs.X, smallposabs.Y);
                                            endPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight2 * 2);
                                            break;
                                        case GraphRullerXAlignments.Bottom:
                                            startPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight * 2);
                                            endPoint = new Point(smallposabs.X, smallposabs.Y);
                                            break;
                                    }


                                    if (startPoint.isNaNOrInfinity() || endPoint.isNaNOrInfinity())
                                        continue;


                                    // The minor label is drawn before its grid line and tick, with
                                    // the same Top-from-endPoint rule as major labels.
                                    if (SmallRuler.RulerText.isTextView)
                                    {
                                        Double textalignpos = 0d;
                                        switch (SmallRuler.RulerXAlign)
                                        {
                                            case GraphRullerXAlignments.Center:
                                                textalignpos = startPoint.Y + smallRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Top:
                                                textalignpos = endPoint.Y + smallRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Bottom:
                                                textalignpos = startPoint.Y + smallRullerPos;
                                                break;
                                        }
                                        DrawWPFString(smallrullerRangeText, new Point(smallposabs.X, textalignpos), SmallRuler.RulerText, true);

                                    }


                                    smt = null;
                                    if (smallpen.Width == 1)
                                    {
                                        if (g != null)
                                        {
                                            smt = g.SmoothingMode;
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    }

                                    // Minor grid lines have no first-step test and are drawn for
                                    // every kept minor tick.
                                    if (SmallRuler.isRullerSnapGrid)
                                    {
                                        if (SmallRuler.UseRullerSnapStyle)
                                            DrawLine(new Point(smallposabs.X, xAreaTop), new Point(smallposabs.X, xAreaBottom), new GraphPenStyle(true, smallsnappen.Color, smallsnappen.Width, SmallRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else
                                            DrawLine(smallsnappen, new Point(smallposabs.X, xAreaTop), new Point(smallposabs.X, xAreaBottom), true);
                                    }

                                    if (smt != null)
                                    {
                                        if (g != null)
                                        {
                                            var dsmt = (SmoothingMode)smt;
                                            g.SmoothingMode = dsmt;
                                            Var.SmoothingMode = dsmt;
                                        }
                                    }

                                    smt = null;
                                    if (smallpen.Width == 1)
                                    {
                                        if (g != null)
                                        {
                                            smt = g.SmoothingMode;
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    }

                                    // Drawn last in the step, inside its own smoothing bracket
                                    // keyed on smallpen.Width.
                                    if (SmallRuler.isRulerShow)
                                    {
                                        if (SmallRuler.UseRulerPenStyle)
                                            DrawLine(startPoint, endPoint, new GraphPenStyle(true, smallpen.Color, smallpen.Width, SmallRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else
                                            DrawLine(smallpen, startPoint, endPoint, true);
                                    }

                                    if (smt != null)
                                    {
                                        if (g != null)
                                        {
                                            var dsmt = (SmoothingMode)smt;
                                            g.SmoothingMode = dsmt;
                                            Var.SmoothingMode = dsmt;
                                        }
                                    }



                                }
                            }
                            break;
                        // Date fixed-step mode. RangeValue is read as a step in DateTime ticks,
                        // and all arithmetic runs on Ticks before each value is turned back into a
                        // DateTime.
                        case RullerDisplayTypes.DateTime:
                            // One day of range with RangeValue of one hour (36,000,000,000 ticks)
                            // gives exactly 24 steps.
                            var dateRullerRangeGap = Math.Abs(DataValue.MAXDATETIME.Ticks - DataValue.MINDATETIME.Ticks) / DataValue.RangeValue;

                            var dateRullerRangeCount = (int)Math.Ceiling(dateRullerRangeGap);

                            // An exact fit adds the end tick, so the one-day example yields 25
                            // major ticks, from MINDATETIME to MAXDATETIME inclusive.
                            if ((DataValue.MAXDATETIME.Ticks - DataValue.MINDATETIME.Ticks) % DataValue.RangeValue == 0d)
                            {
                                dateRullerRangeCount++;
                            }

                            Double axisPos2 = 0d;

                            if (!AxisReverse)
                                axisPos2 = srcpos;
                            else
                                axisPos2 = srcpos2;


                            int rullerEachDrawValue2 = -1;
                            // Thinning works as in the Number branch, and in this branch it also
                            // suppresses every minor tick (see below).
                            bool rullerDrawSkip2 = RangeOverCheck(DataValue, LargeRuler, true, out rullerEachDrawValue2);

                            for (int j = 0; j < dateRullerRangeCount; j++)  
                            {
                                if (rullerDrawSkip2)
                                {
                                    if (j != 0 && rullerEachDrawValue2 != -1 && j % rullerEachDrawValue2 != 0)
                                        continue;
                                }

                                // As in the Number branch, more than 1000 steps means nothing is
                                // drawn, since the loop breaks at its first kept slot.
                                if (dateRullerRangeCount > 1000)
                                {
                                    break;
                                }
                                
                                // The step value stays in ticks (rullerRangeValue2) for the
                                // minor-tick arithmetic below. The DateTime built from it is used
                                // for the MAXDATETIME test, the label and the position.
                                var rullerRangeValue2 = DataValue.MINDATETIME.Ticks + j * DataValue.RangeValue;

                                DateTime rullerRangeValue = new DateTime((long)rullerRangeValue2);

                                if (rullerRangeValue > DataValue.MAXDATETIME)
                                {
                                    break;
                                }

                                // Labels here always use the Format string; XDateTimeTrans applies
                                // only to the evenly divided mode.
                                var rullerRangeText = rullerRangeValue.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;

                                float sourcexpos = 0;

                                if (UnitReverse)
                                {
                                    // UnitReverse builds a DateTime from the ticks
                                    // MINDATETIME + MAXDATETIME - value and passes it with the real bounds.
                                    sourcexpos = (float)Trans_MathToSourceX(new DateTime(DataValue.MAXDATETIME.Ticks + DataValue.MINDATETIME.Ticks - rullerRangeValue.Ticks), DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                }
                                else
                                {
                                    sourcexpos = (float)Trans_MathToSourceX(rullerRangeValue, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                }

                                // As in the Number branch, only kept major ticks are recorded.
                                result.Add(sourcexpos);

                                var posabs = AddPointAndZoomSize(new Point(sourcexpos, axisPos2), gData);
                               
                                if (float.IsInfinity(LargeRuler.RulerLength))
                                    continue;
                                if (float.IsNaN(LargeRuler.RulerLength))
                                    continue;
                                if (LargeRuler.RulerLength == 0)
                                    continue;

                                switch (LargeRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Center:
                                        startPoint = new Point(posabs.X, posabs.Y + largeRullerHeight);
                                        endPoint = new Point(posabs.X, posabs.Y + largeRullerHeight2);
                                        break;
                                    case GraphRullerXAlignments.Top:
                                        startPoint = new Point(posabs.X, posabs.Y);
                                        endPoint = new Point(posabs.X, posabs.Y + largeRullerHeight2 * 2);
                                        break;
                                    case GraphRullerXAlignments.Bottom:
                                        startPoint = new Point(posabs.X, posabs.Y + largeRullerHeight * 2);
                                        endPoint = new Point(posabs.X, posabs.Y);
                                        break;
                                }


                                if (startPoint.isNaNOrInfinity() || endPoint.isNaNOrInfinity())
                                    continue;


                                // Label placement mirrors the Number branch: Top measures from
                                // endPoint, the other alignments from startPoint.
                                if (LargeRuler.RulerText.isTextView)
                                {

                                    Double textalignpos = 0d;
                                    switch (SmallRuler.RulerXAlign)
                                    {
                                        case GraphRullerXAlignments.Center:
                                            textalignpos = startPoint.Y + largeRullerPos;
                                            break;
                                        case GraphRullerXAlignments.Top:
                                            textalignpos = endPoint.Y + largeRullerPos;
                                            break;
                                        case GraphRullerXAlignments.Bottom:
                                            textalignpos = startPoint.Y + largeRullerPos;
                                            break;
                                    }


                                    TextXAlignments bufalign = LargeRuler.RulerText.XAlign;
                                    if (isStartEndAlign)
                                    {
                                        if (j == 0) LargeRuler.RulerText.XAlign = TextXAlignments.Right;
                                        if (j == dateRullerRangeCount - 1) LargeRuler.RulerText.XAlign = TextXAlignments.Left;
                                    }
                                    DrawWPFString(rullerRangeText, new Point(posabs.X, textalignpos), LargeRuler.RulerText, true);
                                    LargeRuler.RulerText.XAlign = bufalign;
                                }

                                SmoothingMode? smt = null;
                                if (largesnappen.Width == 1)
                                {
                                    if (g != null)
                                    {
                                        smt = g.SmoothingMode;
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                }


                                // The first step again gets no grid line.
                                if (j != 0)
                                {
                                    if (LargeRuler.isRullerSnapGrid)
                                    {
                                        if (LargeRuler.UseRullerSnapStyle)
                                            DrawLine(new Point(posabs.X, xAreaTop), new Point(posabs.X, xAreaBottom), new GraphPenStyle(true, largesnappen.Color, largesnappen.Width, LargeRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else
                                            DrawLine(largesnappen, new Point(posabs.X, xAreaTop), new Point(posabs.X, xAreaBottom), true);
                                    }
                                }

                                if (smt != null)
                                {
                                    if (g != null)
                                    {
                                        var dsmt = (SmoothingMode)smt;
                                        g.SmoothingMode = dsmt;
                                        Var.SmoothingMode = dsmt;
                                    }
                                }

                                smt = null;
                                if (largepen.Width == 1)
                                {
                                    if (g != null)
                                    {
                                        smt = g.SmoothingMode;
                                        g.SmoothingMode = SmoothingMode.HighSpeed;
                                    }
                                }

                                if (LargeRuler.isRulerShow)
                                {
                                    if (LargeRuler.UseRulerPenStyle)
                                        DrawLine(startPoint, endPoint, new GraphPenStyle(true, largepen.Color, largepen.Width, LargeRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                    else
                                        DrawLine(largepen, startPoint, endPoint, true);
                                }

                                if (smt != null)
                                {
                                    if (g != null)
                                    {
                                        var dsmt = (SmoothingMode)smt;
                                        g.SmoothingMode = dsmt;
                                        Var.SmoothingMode = dsmt;
                                    }
                                }


                                // When RangeOverCheck asked for thinning, the date branch draws no
                                // minor ticks at all, unlike the Number branch.
                                if (rullerDrawSkip2)
                                    continue;

                                if (SmallRuler.RulerCount == 0)
                                    continue;

                                if (float.IsInfinity(SmallRuler.RulerLength))
                                    continue;
                                if (float.IsNaN(SmallRuler.RulerLength))
                                    continue;
                                if (SmallRuler.RulerLength == 0)
                                    continue;

                                // The step is split in ticks. A one-hour step with 3 minor ticks
                                // gives a 15-minute gap.
                                var smalldateRullerRangeGap = DataValue.RangeValue / (SmallRuler.RulerCount + 1);


                                for (int k = 1; k < SmallRuler.RulerCount + 1; k++)
                                {

                                    // Computed from the unconverted tick value of the major step,
                                    // then turned back into a DateTime for comparison and
                                    // formatting.
                                    var smallrullerRangeValue2 = rullerRangeValue2 + smalldateRullerRangeGap * k;

                                    DateTime smallrullerRangeValue = new DateTime((long)smallrullerRangeValue2);

                                    // Minor ticks stop strictly before MAXDATETIME, as in the
                                    // Number branch.
                                    if (smallrullerRangeValue >= DataValue.MAXDATETIME)
                                    {
                                        break;
                                    }


                                    var smallrullerRangeText = smallrullerRangeValue.ToString(SmallRuler.RulerText.Format) + DataValue.Unit;


                                    double smallsourcexpos = 0;

                                    if (UnitReverse)
                                    {
                                        // Mirrored through ticks the same way as the major date
                                        // ticks, keeping the real bounds.
                                        smallsourcexpos = Trans_MathToSourceX(new DateTime(DataValue.MAXDATETIME.Ticks + DataValue.MINDATETIME.Ticks - smallrullerRangeValue.Ticks), DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                    }
                                    else
                                    {
                                        smallsourcexpos = Trans_MathToSourceX(smallrullerRangeValue, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                    }

                                    // Minor date ticks also share the major tick's axis edge.
                                    var smallposabs = AddPointAndZoomSize(new Point(smallsourcexpos, axisPos2), gData);
                                   

                                    switch (SmallRuler.RulerXAlign)
                                    {
                                        case GraphRullerXAlignments.Center:
                                            startPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight);
                                            endPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight2);
                                            break;
                                        case GraphRullerXAlignments.Top:
                                            startPoint = new Point(smallposabs.X, smallposabs.Y);
                                            endPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight2 * 2);
                                            break;
                                        case GraphRullerXAlignments.Bottom:
                                            startPoint = new Point(smallposabs.X, smallposabs.Y + smallRullerHeight * 2);
                                            endPoint = new Point(smallposabs.X, smallposabs.Y);
                                            break;
                                    }


                                    if (startPoint.isNaNOrInfinity() || endPoint.isNaNOrInfinity())
                                        continue;


                                    // Minor date labels follow the same Top-from-endPoint rule and
                                    // are drawn before the lines.
                                    if (SmallRuler.RulerText.isTextView)
                                    {
                                        Double textalignpos = 0d;
                                        switch (SmallRuler.RulerXAlign)
                                        {
                                            case GraphRullerXAlignments.Center:
                                                textalignpos = startPoint.Y + smallRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Top:
                                                textalignpos = endPoint.Y + smallRullerPos;
                                                break;
                                            case GraphRullerXAlignments.Bottom:
                                                textalignpos = startPoint.Y + smallRullerPos;
                                                break;
                                        }
                                        DrawWPFString(smallrullerRangeText, new Point(smallposabs.X, textalignpos), SmallRuler.RulerText, true);

                                    }


                                    smt = null;
                                    if (smallpen.Width == 1)
                                    {
                                        if (g != null)
                                        {
                                            smt = g.SmoothingMode;
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    }

                                    if (SmallRuler.isRullerSnapGrid)
                                    {
                                        if (SmallRuler.UseRullerSnapStyle)
                                            DrawLine(new Point(smallposabs.X, xAreaTop), new Point(smallposabs.X, xAreaBottom), new GraphPenStyle(true, smallsnappen.Color, smallsnappen.Width, SmallRuler.RullerSnapStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else
                                            DrawLine(smallsnappen, new Point(smallposabs.X, xAreaTop), new Point(smallposabs.X, xAreaBottom), true);
                                    }

                                    if (smt != null)
                                    {
                                        if (g != null)
                                        {
                                            var dsmt = (SmoothingMode)smt;
                                            g.SmoothingMode = dsmt;
                                            Var.SmoothingMode = dsmt;
                                        }
                                    }

                                    smt = null;
                                    if (smallpen.Width == 1)
                                    {
                                        if (g != null)
                                        {
                                            smt = g.SmoothingMode;
                                            g.SmoothingMode = SmoothingMode.HighSpeed;
                                        }
                                    }

                                    if (SmallRuler.isRulerShow)
                                    {
                                        if (SmallRuler.UseRulerPenStyle)
                                            DrawLine(startPoint, endPoint, new GraphPenStyle(true, smallpen.Color, smallpen.Width, SmallRuler.RulerPenStyle), BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true, true);
                                        else
                                            DrawLine(smallpen, startPoint, endPoint, true);
                                    }

                                    if (smt != null)
                                    {
                                        if (g != null)
                                        {
                                            var dsmt = (SmoothingMode)smt;
                                            g.SmoothingMode = dsmt;
                                            Var.SmoothingMode = dsmt;
                                        }
                                    }

                                }

                            }

                            break;
                        // Text display has no fixed-step drawing, so the result stays empty in
                        // this mode.
                        case RullerDisplayTypes.Text:
                            break;
                    }
                }



                // Undoes RenderTempData and RenderOption, then turns CheckVisibleScreenLine back
                // on. Together they end the bracket opened before the mode switch.
                Var.RenderTempResetData(g);
                CheckVisibleScreenLine = true;
            }
            catch(Exception ex)
            {
                // Any failure inside drawing is reported through this.Exception with a prefix and
                // the current method name, and is not rethrown.
                this.Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            

            // Returns the recorded tick x positions: one per slot in the evenly divided mode, or
            // one per kept major tick in fixed-step mode.
            return result;
        }
    }
}
