/*
 * Draws several chart kinds onto this paint context: line graphs, time-based trend graphs with a
 * left and a right value axis, a single-value bar, and XY graphs built from two paired arrays,
 * plus a helper that measures how many ruler steps apart labels must be to clear the first label.
 * Each public chart method follows one sequence: an optional visibility test on the zoomed bounds,
 * SetLimit to prepare the shared GraphArea and MathData, background and outline inside a
 * SetNoLimit/ResetNoLimit bracket, rulers, clipping to GraphArea, data, and finally ResetClip and
 * ClearLimit. The trend graph temporarily writes the secondary y1 range into ValueInfo.yMin/yMax
 * so the same SetLimit call serves the right axis, then restores it. Every method catches its own
 * exceptions and reports them through Exception with the method name, so a failure ends only that
 * call.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows;
using Point = System.Windows.Point;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        //Range범위의 모든 값 중 넘어가는 값을 찾음
        //OverCnt를 찾으면 WHile문 중단
        private bool RangeOverCheck(RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, bool isWidth, out Int32 OverCnt)
        {
            // Returns, through OverCnt, the first step index whose label would no longer overlap
            // the label at step 0, measured along X when isWidth is true and along Y otherwise.
            // The return value is true when OverCnt is at least 1.
            bool ret = false;
            OverCnt = 0;
            try
            {
                float FirstPos = 0;
                string c = "";
                SizeF MeasureSize;

                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Number:
                        // The step index is 0 here, so the first label is always MINVALUE itself.
                        double Number = DataValue.MINVALUE + (0 * (DataValue.RangeValue));
                        if (isWidth)
                            FirstPos = (float)Trans_MathToSourceX(Number, DataValue.MINVALUE, DataValue.MAXVALUE);
                        else
                            FirstPos = (float)Trans_MathToSourceY(Number, DataValue.MINVALUE, DataValue.MAXVALUE);

                        c = Number.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;
                        break;
                    case RullerDisplayTypes.DateTime:
                        // For dates the step is added to a tick count, so RangeValue is in ticks
                        // for this display type; the sum is cast to long to build the DateTime.
                        double tick = DataValue.MINDATETIME.Ticks + (0 * (DataValue.RangeValue));

                        DateTime dt = new DateTime((long)tick);
                        if (isWidth)
                            FirstPos = (float)Trans_MathToSourceX(dt, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                        else
                            FirstPos = (float)Trans_MathToSourceY(dt, DataValue.MINDATETIME, DataValue.MAXDATETIME);


                        c = dt.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;
                        break;
                    // Text display type leaves c empty and FirstPos at 0, so the size below is
                    // measured for an empty string.
                    case RullerDisplayTypes.Text:
                        break;
                    default:
                        break;
                }
                // The first label is measured with the ruler's text style, the same style used for
                // every later label, so the two sizes can be compared directly.
                MeasureSize = this.MeasureStringWPFString(c, LargeRuler.RulerText);

                int i = 0;
                int loopcnt = 0;

                double MareshLimit = 0;

                // MareshLimit becomes the far edge of the first label. Along X with a label 40
                // wide at position 100: Center gives 120, Right (text after the tick) gives 140,
                // Left (text before the tick) gives 100.
                if (isWidth)
                {
                    FirstPos = (float)CalX(FirstPos);

                    // An XAlign matching none of the three cases leaves MareshLimit at 0.
                    switch (LargeRuler.RulerText.XAlign)
                    {
                        case TextXAlignments.Center:
                            MareshLimit = FirstPos + (MeasureSize.Width * 0.5f);
                            break;
                        case TextXAlignments.Right:
                            MareshLimit = FirstPos + (MeasureSize.Width);
                            break;
                        case TextXAlignments.Left:
                            MareshLimit = FirstPos;
                            break;
                    }
                }
                else
                {
                    // Along Y the limit is FirstPos minus the full label height whatever YAlign
                    // is; only the later labels are shifted by YAlign.
                    FirstPos = (float)CalY(FirstPos);

                    MareshLimit = FirstPos - (MeasureSize.Height);
                }

                // Walks step indexes upward from 0 and stops at the first label whose near edge
                // lies past MareshLimit.
                while (true)
                {
                    float SecondPos = 0;
                    switch (DataValue.RullerDisplayType)
                    {
                        case RullerDisplayTypes.Number:
                            // Same value formula as the first label but with step i, so i = 0
                            // reproduces the first label.
                            double Number = DataValue.MINVALUE + (i * (DataValue.RangeValue));
                            if (isWidth)
                                SecondPos = (float)CalX(Trans_MathToSourceX(Number, DataValue.MINVALUE, DataValue.MAXVALUE));
                            else
                                SecondPos = (float)CalY(Trans_MathToSourceY(Number, DataValue.MINVALUE, DataValue.MAXVALUE));

                            string c1 = Number.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;

                            SizeF SecondMeasureSize = this.MeasureStringWPFString(c1, LargeRuler.RulerText);

                            // SecondPos becomes the near edge of label i: Center subtracts half
                            // the width, Left the full width, and Right keeps the tick position,
                            // matching the way the first label's far edge was placed.
                            if (isWidth)
                                {
                                switch (LargeRuler.RulerText.XAlign)
                                {
                                    case TextXAlignments.Center:
                                        SecondPos -= (SecondMeasureSize.Width * 0.5f);
                                        break;
                                    case TextXAlignments.Right:
                                        break;
                                    case TextXAlignments.Left:
                                        SecondPos -= (SecondMeasureSize.Width);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Along Y, Center subtracts half the height, Top the full height,
                                // and Bottom nothing; a result smaller than MareshLimit counts as
                                // past it.
                                switch (LargeRuler.RulerText.YAlign)
                                {
                                    case TextYAlignments.Center:
                                        SecondPos -= (SecondMeasureSize.Height * 0.5f);
                                        break;
                                    case TextYAlignments.Top:
                                        SecondPos -= (SecondMeasureSize.Height);
                                        break;
                                    case TextYAlignments.Bottom:
                                        break;
                                    default:
                                        break;
                                }
                            }

                            break;
                        case RullerDisplayTypes.DateTime:
                            // Repeats the Number branch's edge rules for a date built from
                            // MINDATETIME ticks plus i steps.
                            double tick = DataValue.MINDATETIME.Ticks + (i * (DataValue.RangeValue));

                            DateTime dt = new DateTime((long)tick);
                            if (isWidth)
                                SecondPos = (float)CalX(Trans_MathToSourceX(dt, DataValue.MINDATETIME, DataValue.MAXDATETIME));
                            else
                                SecondPos = (float)CalY(Trans_MathToSourceY(dt, DataValue.MINDATETIME, DataValue.MAXDATETIME));

                            string c2 = dt.ToString(LargeRuler.RulerText.Format) + DataValue.Unit;

                            SizeF SecondMeasureSize2 = this.MeasureStringWPFString(c2, LargeRuler.RulerText);

                            if (isWidth)
                            {
                                switch (LargeRuler.RulerText.XAlign)
                                {
                                    case TextXAlignments.Center:
                                        SecondPos -= (SecondMeasureSize2.Width * 0.5f);
                                        break;
                                    case TextXAlignments.Right:
                                        break;
                                    case TextXAlignments.Left:
                                        SecondPos -= (SecondMeasureSize2.Width);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch (LargeRuler.RulerText.YAlign)
                                {
                                    case TextYAlignments.Center:
                                        SecondPos -= (SecondMeasureSize2.Height * 0.5f);
                                        break;
                                    case TextYAlignments.Top:
                                        SecondPos -= (SecondMeasureSize2.Height);
                                        break;
                                    case TextYAlignments.Bottom:
                                        break;
                                    default:
                                        break;
                                }
                            }

                            break;
                        // Text computes no position, so SecondPos stays 0 for every step.
                        case RullerDisplayTypes.Text:
                            break;
                        default:
                            break;
                    }
                    // Example along X: limit 120, labels 40 wide and centered 20 apart. Label 1's
                    // edge is 100, label 2's is 120 (equal, so not past), and label 3's is 140,
                    // which is greater than 120, so OverCnt is 3.
                    if (isWidth)
                    {
                        //Max범위를 넘어갔을때
                        if (MareshLimit < SecondPos)
                        {
                            OverCnt = i;
                            break;
                        }
                    }
                    else
                    {
                        //Max범위를 넘어갔을때
                        if (MareshLimit > SecondPos)
                        {
                            OverCnt = i;
                            break;
                        }
                    }

                    // i and loopcnt advance together. When loopcnt reaches 201 the loop stops with
                    // OverCnt 201, so the method still returns when no label ever clears the first
                    // one.
                    i++;
                    loopcnt++;
                    if (loopcnt > 200)
                    {
                        OverCnt = i;
                        break;
                    }
                }

                // OverCnt stays 0 only when the loop stops at step 0, or when an exception comes
                // before it is set; in both cases the result is false.
                if (OverCnt >= 1)
                    ret = true;
                else
                    ret = false;
            }
            catch (Exception ex)
            {
                // The error goes to Exception with the method name, and ret keeps its initial
                // false.
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
            }
            return ret;
        }


        /// <summary>
        /// Draws a line chart with one series per Datas entry, each paired by index with a pen from
        /// DataPens. The optional axis functions are passed unchanged to DrawDataLines.
        /// </summary>
        public void DrawLineGraph(Rect sourceRect, Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY, Brush GraphBack, GraphPenStyle GraphOutLine, List<object> Datas, List<GraphPenStyle> DataPens
            , Func<double, double> XaxisChange = null, Func<double, double> YaxisChange = null)
        {
            try
            {
                // r1 is built from sourceRect with gData's origin and zoom. It is used only in the
                // visibility test; every drawing call below takes sourceRect.
                Rect r1 = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(r1) == false)
                    {
                        // This return comes before SetLimit, so there is no limit or clip to undo.
                        return;
                    }
                }

                // Everything below reads GraphArea and MathData after this call, and the method
                // ends with ClearLimit to pair with it.
                SetLimit(sourceRect, Margin, ValueInfo);

                //Draw Back
                SetNoLimit();
                // Background fill and outline are drawn inside the SetNoLimit/ResetNoLimit
                // bracket, the same bracket used around SetClip further down.
                FillRectangle(GraphBack, GraphArea);

                DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);

                ResetNoLimit();

                //Draw Ruler
                if (Margin.Bottom != 0)
                {
                    // A ruler is drawn only on a side with a non-zero margin: bottom for X, left
                    // for Y. RangeValue is overwritten only when the unit flag is set; otherwise
                    // the value from the RulerTypesGDI constructor stays.
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                    if (MathData.XUsedUnit)
                        RulerData.RangeValue = MathData.XUnit;

                    DrawXRuler(RulerData, LargeX, SmallX, false, true, true);
                }
                if (Margin.Left != 0)
                {
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit)
                        RulerData.RangeValue = MathData.YUnit;

                    DrawYRuler(RulerData, LargeY, SmallY, false, true, true);
                }

                SetNoLimit();
                // Data drawing below is clipped to GraphArea. ResetClip undoes this before
                // ClearLimit at the end.
                SetClip(GraphArea);
                ResetNoLimit();

                //Draw Data
                for (int i = 0; i < Datas.Count; i++)
                {
                    // Each Datas element is converted separately and drawn in its own
                    // DrawDataLines call with a one-element array.
                    BDrArrayData BDrData = BD_DEFINE.IAllArrayData(Datas[i]);

                    // A series with no pen at its index, for example the third series when
                    // DataPens holds two pens, is drawn with a solid black pen of width 1.
                    GraphPenStyle DrawDataPen = new GraphPenStyle(true, Color.Black, 1, BD_LineDashTypes.Solid);
                    if (DataPens.Count > i)
                    {
                        DrawDataPen = DataPens[i];
                    }

                    DrawDataLines(ArrayDrawTypes.LineGraph, new BDrArrayData[] { BDrData }, DrawDataPen, XaxisChange, YaxisChange);
                }

                ResetClip();
                ClearLimit();
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }



        /// <summary>
        /// Draws a trend chart with a DateTime X axis, a left Y axis for item.Left_Value series and
        /// a right Y axis for item.Right_Value series. Left_DataLineStyles and Right_DataLineStyles
        /// are read at the same index as their value lists, so each needs at least as many entries.
        /// ValueInfo is modified during the call and restored on normal completion.
        /// </summary>
        public void DrawTrendGraph(Rect sourceRect, Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX,
            GraphXYRulerGDI LeftLargeY, GraphXYRulerGDI LeftSmallY, GraphXYRulerGDI RightLargeY, GraphXYRulerGDI RightSmallY, Brush GraphBack, GraphPenStyle GraphOutLine, BD_TrendGraph item,
            Func<double, double> XaxisChange = null, Func<object, object> YLeftaxisChange = null, Func<object, object> YRightaxisChange = null)
        {
            try
            {
                Rect r1 = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(r1) == false)
                    {
                        return;
                    }
                }

                SetLimit(sourceRect, Margin, ValueInfo);

                //Draw Back
                SetNoLimit();
                FillRectangle(GraphBack, GraphArea);

                DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);

                ResetNoLimit();

                //Draw Ruler
                if (Margin.Bottom != 0)
                {
                    // The X ruler shows dates taken from xdtMin/xdtMax, and its MINVALUE/MAXVALUE
                    // also receive the numeric x range.
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.xdtMin, MathData.xdtMax, "yyyy-MM-dd HH:mm:ss");
                    RulerData.MINVALUE = MathData.xMin;
                    RulerData.MAXVALUE = MathData.xMax;
                    RulerData.RullerDisplayType = RullerDisplayTypes.DateTime;
                    if (MathData.XUsedUnit)
                        RulerData.RangeValue = MathData.XUnit;

                    // Each label's DateTime is passed to this delegate, which formats it with
                    // DisplayDateTime and item.DateTimeDisplay.
                    DrawXRuler(RulerData, LargeX, SmallX, false, true, true, false, delegate(DateTime Value)
                    {
                        return System_Drawing.DisplayDateTime(Value, item.DateTimeDisplay, true);
                    }, false);
                }

                // ClearLimit followed by a new SetLimit gives each axis a freshly prepared limit
                // from ValueInfo.
                ClearLimit();

                SetLimit(sourceRect, Margin, ValueInfo);

                //좌측축
                if (Margin.Left != 0)
                {
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit)
                        RulerData.RangeValue = MathData.YUnit;

                    DrawYRuler(RulerData, LeftLargeY, LeftSmallY, false, true, true);
                }

                ClearLimit();

                // Saves the primary Y range so it can be put back after the right axis is set up.
                double yMin = ValueInfo.yMin;
                double yMax = ValueInfo.yMax;

                // With the y1 range in yMin/yMax, the next SetLimit prepares the right axis from
                // the secondary range.
                ValueInfo.yMin = ValueInfo.y1Min;
                ValueInfo.yMax = ValueInfo.y1Max;



                //우측축
                SetLimit(sourceRect, Margin, ValueInfo);

                if (Margin.Right != 0)
                {
                    // The right ruler reads y1Min, y1Max and Y1Unit from MathData, and passes true
                    // as its fourth argument where the left ruler passes false.
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.y1Min, MathData.y1Max);
                    if (MathData.Y1UsedUnit)
                        RulerData.RangeValue = MathData.Y1Unit;

                    DrawYRuler(RulerData, RightLargeY, RightSmallY, true, true, true);
                }

                ClearLimit();

                // Restores the primary range; the SetLimit that follows prepares the left series
                // with it.
                ValueInfo.yMin = yMin;
                ValueInfo.yMax = yMax;


                SetLimit(sourceRect, Margin, ValueInfo);


                //Draw DA
                SetNoLimit();
                SetClip(GraphArea);
                ResetNoLimit();

                
                // Totals across both sides, used only by the diagnostic text: CountALL adds the
                // points of each series, and SkipCountALL adds the skips counted by the pixel
                // check.
                int SkipCountALL = 0;
                int CountALL = 0;

                for (int i = 0; i < item.Left_Value.Count; i++)
                {
                    List<BD_DATA> ditems = item.Left_Value[i];
                    GraphPenStyle ditemstyle = item.Left_DataLineStyles[i];

                    // SkipCount and the two NaN points belong to one series and are captured by
                    // the delegate. CheckOnePixcel updates them by ref, so its state carries from
                    // one segment to the next within a series and starts over for the next series.
                    int SkipCount = 0;
                    Point SkipCheckpt1 = new Point(double.NaN, double.NaN);
                    Point SkipCheckOrginpt1 = new Point(double.NaN, double.NaN);
                    Func<Point, Point, Point, Point, bool> CheckOnePixel = delegate (Point pt1, Point pt2, Point orginpt1, Point orginpt2)
                    {
                        return CheckOnePixcel(ditemstyle, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);
                    };

                    // Segments join points j and j+1. The break at the last index means n points
                    // give n - 1 segments, and a series with 0 or 1 point draws nothing.
                    for (int j = 0; j < ditems.Count; j++)
                    {
                        if (ditems.Count - 1 == j)
                        {
                            break;
                        }

                        var orginitem1 = ditems[j];
                        var orginitem2 = ditems[j + 1];

                        // A segment whose start or end point has no time is skipped.
                        if (orginitem1.TimeData == null || orginitem2.TimeData == null)
                        {
                            continue;
                        }


                        DateTime xp1 = orginitem1.TimeData.TimeCreate;
                        DateTime xp2 = orginitem2.TimeData.TimeCreate;

                        double yp1 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(orginitem1.DataType, orginitem1.Value).Value);
                        double yp2 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(orginitem2.DataType, orginitem2.Value).Value);
                        



                        // Each segment is drawn with the series style and the per-series checker
                        // delegate.
                        DrawLineMATH(ditemstyle, xp1, yp1, xp2, yp2, CheckOnePixel);
                    }

                    SkipCountALL += SkipCount;
                    // Points are counted, not segments, so the displayed drawing count is points
                    // minus skips.
                    CountALL += ditems.Count;
                }



                // The left series are finished; clip and limit are released before the range is
                // switched.
                ResetClip();
                ClearLimit();




                // The primary range is saved again and replaced by y1, so the right series are
                // drawn against the same range as the right ruler.
                yMin = ValueInfo.yMin;
                yMax = ValueInfo.yMax;

                ValueInfo.yMin = ValueInfo.y1Min;
                ValueInfo.yMax = ValueInfo.y1Max;

                SetLimit(sourceRect, Margin, ValueInfo);


                //Draw DA1
                SetNoLimit();
                SetClip(GraphArea);
                ResetNoLimit();

                for (int i = 0; i < item.Right_Value.Count; i++)
                {
                    List<BD_DATA> ditems = item.Right_Value[i];
                    GraphPenStyle ditemstyle = item.Right_DataLineStyles[i];

                    int SkipCount = 0;
                    Point SkipCheckpt1 = new Point(double.NaN, double.NaN);
                    Point SkipCheckOrginpt1 = new Point(double.NaN, double.NaN);
                    Func<Point, Point, Point, Point, bool> CheckOnePixel = delegate (Point pt1, Point pt2, Point orginpt1, Point orginpt2)
                    {
                        return CheckOnePixcel(ditemstyle, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);
                    };

                    for (int j = 0; j < ditems.Count; j++)
                    {
                        if (ditems.Count - 1 == j)
                        {
                            break;
                        }

                        var orginitem1 = ditems[j];
                        var orginitem2 = ditems[j + 1];

                        // Same rule as the left side: a segment with a missing time on either end
                        // is skipped.
                        if (orginitem1.TimeData == null || orginitem2.TimeData == null)
                        {
                            continue;
                        }

                        DateTime xp1 = orginitem1.TimeData.TimeCreate;
                        DateTime xp2 = orginitem2.TimeData.TimeCreate;


                        double yp1 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(orginitem1.DataType, orginitem1.Value).Value);
                        double yp2 = ExtensionObject.ToDouble(BD_DEFINE.iNumberData(orginitem2.DataType, orginitem2.Value).Value);

                        DrawLineMATH(ditemstyle, xp1, yp1, xp2, yp2, CheckOnePixel);
                    }

                    SkipCountALL += SkipCount;
                    CountALL += ditems.Count;
                }




                ResetClip();
                ClearLimit();

                // Puts the primary range back, so on normal completion ValueInfo leaves with the y
                // range it came in with.
                ValueInfo.yMin = yMin;
                ValueInfo.yMax = yMax;
                
                // The diagnostic line appears only when isShowDrawPointCheck is set and g exists.
                // It is drawn at sourceRect.X + Margin.Left, 10 units above sourceRect.Y, and
                // shows the skip total and CountALL minus that total.
                if (System_Drawing.isShowDrawPointCheck)
                {
                    if (g != null)
                    {
                        DrawString("[개발용]Skip(" + SkipCountALL.ToString() + "개) / Drawing(" + (CountALL - SkipCountALL).ToString() + "개)",
                            new System.Drawing.Font("tahoma", 7), Brushes.Black, new Point(sourceRect.X + Margin.Left, sourceRect.Y - 10),
                            default(Rect), (StringFormat)null, BD_HAlign.Left);
                    }
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }






        /// <summary>
        /// Draws one bar for item.Value, horizontally or vertically according to item.Direct,
        /// inside the middle band of sourceRect. The two outer band sizes decide which rulers are
        /// drawn.
        /// </summary>
        public void DrawBarGraph(Rect sourceRect, MathMainData ValueInfo, Brush FillColor, Brush BackColor, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY,  BD_RectBarGraph item)
        {
            try
            {
                Rect GetRectArea = new Rect();
                Rect XRulerRect = new Rect();
                Rect YRulerRect = new Rect();

                double xaxispos = 0.0;
                double yaxispos = 0.0;
                double yaxispos1 = 0.0;
                double xaxispos1 = 0.0;

                switch (item.Direct)
                {
                    case BD_BarDirect.Hori:
                        

                        // Horizontal layout splits the height by percentages. Example: height 200,
                        // XScale 20 and YScale 30 give a top band of 40, a bottom band of 60, and
                        // a middle XRulerRect starting at y + 40 with height 100.
                        xaxispos = sourceRect.Height * (item.HoriAxis.XScale.UserRate / 100.0f);
                        yaxispos = sourceRect.Height * (item.HoriAxis.YScale.UserRate / 100.0f);

                        GetRectArea = new Rect(sourceRect.X, sourceRect.Y, sourceRect.Width, xaxispos);
                        YRulerRect = new Rect(sourceRect.X, sourceRect.Bottom - yaxispos, sourceRect.Width, yaxispos);

                        XRulerRect = new Rect(GetRectArea.X, GetRectArea.Bottom, sourceRect.Width, sourceRect.Height - (GetRectArea.Height + YRulerRect.Height));


                        break;
                    case BD_BarDirect.Verti:
                        // Vertical layout splits the width the same way: a left band, a right
                        // band, and the remainder in the middle as XRulerRect.
                        xaxispos1 = sourceRect.Width * (item.VertiAxis.XScale.UserRate / 100.0f);
                        yaxispos1 = sourceRect.Width * (item.VertiAxis.YScale.UserRate / 100.0f);

                        GetRectArea = new Rect(sourceRect.X, sourceRect.Y, xaxispos1, sourceRect.Height);
                        YRulerRect = new Rect(sourceRect.Right - yaxispos1, sourceRect.Y, yaxispos1, sourceRect.Height);

                        XRulerRect = new Rect(GetRectArea.Right, GetRectArea.Top, sourceRect.Width - (GetRectArea.Width + YRulerRect.Width), sourceRect.Height);
                        break;
                    // An unknown direction leaves all three rects at the zero-size default.
                    default:
                        break;
                }

                // Background, limit, bar and final outline all use the middle band.
                FillRectangle(BackColor, XRulerRect);

                // A zero Thickness makes the limit cover the whole middle band.
                SetLimit(XRulerRect, new Thickness(0), ValueInfo);

                switch (item.Direct)
                {
                    case BD_BarDirect.Hori:
                        // xdIsUp is true only for the Right data direction, and it is passed to
                        // both rulers.
                        bool xdIsUp = false;
                        if (item.VertiDataDirect == BD_BarHori.Right)
                            xdIsUp = true;

                        // A zero-height band skips its ruler. In this direction both rulers use
                        // DrawXRuler: the x range with true as the fourth argument, the y range
                        // with false.
                        if (GetRectArea.Height != 0)
                        {
                            RulerTypesGDI RulerData = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                            if (MathData.XUsedUnit)
                                RulerData.RangeValue = MathData.XUnit;

                            DrawXRuler(RulerData, LargeX, SmallX, true, true, true, xdIsUp);
                        }
                        if (YRulerRect.Height != 0)
                        {
                            RulerTypesGDI RulerData = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                            if (MathData.YUsedUnit)
                                RulerData.RangeValue = MathData.YUnit;

                            DrawXRuler(RulerData, LargeY, SmallY, false, true, true, xdIsUp);
                        }


                        break;
                    case BD_BarDirect.Verti:
                        bool xvIsUp = false;
                        if (item.HoriDataDirect == BD_BarVerti.Top)
                            xvIsUp = true;

                        // In the vertical direction both rulers use DrawYRuler, with the x range
                        // and LargeX/SmallX first.
                        if (GetRectArea.Width != 0)
                        {
                            RulerTypesGDI RulerData = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                            if (MathData.XUsedUnit)
                                RulerData.RangeValue = MathData.XUnit;

                            DrawYRuler(RulerData, LargeX, SmallX, false, true, true, xvIsUp);
                        }
                        if (YRulerRect.Width != 0)
                        {
                            RulerTypesGDI RulerData = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                            if (MathData.YUsedUnit)
                                RulerData.RangeValue = MathData.YUnit;

                            DrawYRuler(RulerData, LargeY, SmallY, true, true, true, xvIsUp);
                        }
                        break;
                    default:
                        break;
                }

                Rect BarValueGraphRect = new Rect();

                switch (item.Direct)
                {
                    case BD_BarDirect.Hori:
                        double minxPos = Trans_MathToSourceX(MathData.xMin);
                        double maxxPos = Trans_MathToSourceX(MathData.xMax);

                        // The value is clamped to [xMin, xMax]; with range 0..100, 130 becomes 100
                        // and -5 becomes 0.
                        double val = item.Value;
                        if (val < MathData.xMin)
                            val = MathData.xMin;

                        if (val > MathData.xMax)
                            val = MathData.xMax;

                        double yPos = Trans_MathToSourceX(val);


                        // Bar thickness is BarRate percent of LimitRatioH. Example: LimitRatioH
                        // 100 and BarRate 40 give a thickness of 40; Middle places it at 30 and
                        // Bottom at 60.
                        double barheight = LimitRatioH * (item.BarRate / 100.0d);

                        double BarCenter = barheight / 2.0d;
                        double usedY = 0.0f;

                        // An unmatched BarVerti leaves usedY at 0, the same as Top.
                        switch (item.BarVerti)
                        {
                            case BD_VAlign.Top:
                                usedY = 0;
                                break;
                            case BD_VAlign.Middle:
                                usedY = (LimitRatioH / 2.0d) - BarCenter;
                                break;
                            case BD_VAlign.Bottom:
                                usedY = LimitRatioH - barheight;
                                break;
                            default:
                                break;
                        }

                        switch (item.VertiDataDirect)
                        {
                            case BD_BarHori.Right:  //오른쪽이면

                                // Right builds the bar backward from maxxPos with length yPos;
                                // Left starts at 0. Both need yPos and LimitRatioH above 0,
                                // otherwise BarValueGraphRect stays the empty Rect.
                                double DrawRegion1 = yPos;
                                if (DrawRegion1 > 0 && LimitRatioH > 0)
                                    BarValueGraphRect = new Rect(maxxPos - DrawRegion1, usedY, DrawRegion1, barheight);

                                break;
                            case BD_BarHori.Left:  //왼쪽이면

                                double DrawRegion2 = yPos;
                                if (DrawRegion2 > 0 && LimitRatioH > 0)
                                    BarValueGraphRect = new Rect(0, usedY, DrawRegion2, barheight);
                                break;
                            default:
                                break;
                        }

                        break;
                    case BD_BarDirect.Verti:
                        double minyPos = Trans_MathToSourceY(MathData.yMin);
                        double maxyPos = Trans_MathToSourceY(MathData.yMax);

                        double yval = item.Value;
                        if (yval < MathData.yMin)
                            yval = MathData.yMin;

                        if (yval > MathData.yMax)
                            yval = MathData.yMax;

                        // The vertical case mirrors the horizontal one: clamp to the y range, then
                        // take thickness from LimitRatioW and placement from BarHori.
                        double xPos = Trans_MathToSourceY(yval);

                        double barwidth = LimitRatioW * (item.BarRate / 100.0d);

                        double BarCenter1 = barwidth / 2.0d;
                        double usedX = 0.0f;

                        switch (item.BarHori)
                        {
                            case BD_HAlign.Left:
                                usedX = 0;
                                break;
                            case BD_HAlign.Center:
                                usedX = (LimitRatioW / 2.0d) - BarCenter1;
                                break;
                            case BD_HAlign.Right:
                                usedX = LimitRatioW - barwidth;
                                break;
                            default:
                                break;
                        }

                        switch (item.HoriDataDirect)
                        {
                            case BD_BarVerti.Top:  //위

                                // Both vertical cases use the length minyPos - xPos. Top starts at
                                // 0 and Bottom at xPos, so minyPos 200 and xPos 150 give a 50-long
                                // bar at 0..50 or at 150..200.
                                double DrawRegion1 = minyPos - xPos;
                                if (barwidth > 0 && DrawRegion1 > 0)
                                    BarValueGraphRect = new Rect(usedX, 0, barwidth, DrawRegion1);

                                break;
                            case BD_BarVerti.Bottom:  //아래
                                double DrawRegion2 = minyPos - xPos;
                                if (barwidth > 0 && DrawRegion2 > 0)
                                    BarValueGraphRect = new Rect(usedX, xPos, barwidth, DrawRegion2);

                                break;
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }

                // FillRectangle is called even when no case built a bar, in which case it receives
                // the empty Rect.
                FillRectangle(FillColor, BarValueGraphRect);

                // The limit is cleared before the outline, which is drawn around XRulerRect with a
                // new 1-wide pen in BarOutlineColor.
                ClearLimit();

                DrawRectangle(new Pen(item.BarOutlineColor, 1), XRulerRect);
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }



        /// <summary>
        /// Draws an XY plot from two arrays: XDatas.Value for X and YDatas.Value for Y. Both are
        /// converted by IAllArrayData and sent in one DrawDataLines call, X first, with the
        /// OrbitGraph draw type and DataPen. The frame, rulers and clip follow the same steps as
        /// DrawLineGraph.
        /// </summary>
        public void DrawOrbitGraph(Rect sourceRect, Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY,
            Brush GraphBack, GraphPenStyle GraphOutLine, BD_DATA XDatas, BD_DATA YDatas, GraphPenStyle DataPen
            , Func<double, double> XaxisChange = null, Func<double, double> YaxisChange = null)
        {
            try
            {
                Rect r1 = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(r1) == false)
                    {
                        return;
                    }
                }

                SetLimit(sourceRect, Margin, ValueInfo);

                //Draw Back
                SetNoLimit();
                FillRectangle(GraphBack, GraphArea);

                DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);

                ResetNoLimit();

                //Draw Ruler
                if (Margin.Bottom != 0)
                {
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                    if (MathData.XUsedUnit)
                        RulerData.RangeValue = MathData.XUnit;

                    DrawXRuler(RulerData, LargeX, SmallX, false, true, true);
                }
                if (Margin.Left != 0)
                {
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit)
                        RulerData.RangeValue = MathData.YUnit;

                    DrawYRuler(RulerData, LargeY, SmallY, false, true, true);
                }

                SetNoLimit();
                SetClip(GraphArea);
                ResetNoLimit();



                // Only the Value of each BD_DATA is converted; the X array comes first in the call
                // below.
                BDrArrayData BDrData1 = BD_DEFINE.IAllArrayData(XDatas.Value);
                BDrArrayData BDrData2 = BD_DEFINE.IAllArrayData(YDatas.Value);

                //Draw Data
                DrawDataLines(ArrayDrawTypes.OrbitGraph, new BDrArrayData[] { BDrData1, BDrData2 }, DataPen, XaxisChange, YaxisChange);

                ResetClip();
                ClearLimit();
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }





        /// <summary>
        /// Runs the same steps as DrawOrbitGraph, OrbitGraph draw type included: XDatas and YDatas
        /// are converted and drawn together with DataPen inside a clipped GraphArea.
        /// </summary>
        public void DrawTimebaseXYGraph(Rect sourceRect, Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY,
            Brush GraphBack, GraphPenStyle GraphOutLine, BD_DATA XDatas, BD_DATA YDatas, GraphPenStyle DataPen
            , Func<double, double> XaxisChange = null, Func<double, double> YaxisChange = null)
        {
            try
            {
                Rect r1 = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(r1) == false)
                    {
                        return;
                    }
                }

                SetLimit(sourceRect, Margin, ValueInfo);

                //Draw Back
                SetNoLimit();
                FillRectangle(GraphBack, GraphArea);

                DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);

                ResetNoLimit();

                //Draw Ruler
                if (Margin.Bottom != 0)
                {
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                    if (MathData.XUsedUnit)
                        RulerData.RangeValue = MathData.XUnit;

                    DrawXRuler(RulerData, LargeX, SmallX, false, true, true);
                }
                if (Margin.Left != 0)
                {
                    RulerTypesGDI RulerData = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit)
                        RulerData.RangeValue = MathData.YUnit;

                    DrawYRuler(RulerData, LargeY, SmallY, false, true, true);
                }

                SetNoLimit();
                SetClip(GraphArea);
                ResetNoLimit();



                BDrArrayData BDrData1 = BD_DEFINE.IAllArrayData(XDatas.Value);
                BDrArrayData BDrData2 = BD_DEFINE.IAllArrayData(YDatas.Value);

                //Draw Data
                DrawDataLines(ArrayDrawTypes.OrbitGraph, new BDrArrayData[] { BDrData1, BDrData2 }, DataPen, XaxisChange, YaxisChange);

                // ResetClip and then ClearLimit undo the setup in reverse order, as in the other
                // chart methods.
                ResetClip();
                ClearLimit();
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
