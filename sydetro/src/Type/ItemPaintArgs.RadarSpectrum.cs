/*
 * Draws four kinds of chart: a radar chart, a progress bar with two-coloured text, a time-base
 * graph and a spectrum graph. Each one goes to the GDI+ graphics object g when it is set, and
 * otherwise to the WPF drawing context gr. Every method first offsets the source rect by
 * gData.Rectangle and scales it by gData.ZoomX/ZoomY, and returns early when
 * CheckVisibleScreenLine is set and that rect is off screen. The graph methods then call SetLimit
 * to build the value-to-screen mapping (GraphArea, MathData) that the ruler, line and fill helpers
 * read, and release it with ClearLimit, so those calls must stay in that order. Instance state
 * such as CheckVisibleScreenLine, NoDrawingClip and the active clip is switched around steps and
 * set again afterwards. Any exception is caught and passed to Exception together with the current
 * method name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Point = System.Windows.Point;
using FontStyle = System.Drawing.FontStyle;
using static sydetro.iasm;

namespace sydetro.Type
{
        public partial class ItemPaintArgs : EventArgs
        {
            #region "파이 패널 차트 그리기"
            /// <summary>
            /// Draws a radar chart: an outer border ellipse, ticks around the inner ellipse, and a
            /// label plus a dotted spoke at each large tick. It then draws a filled polygon of
            /// Value_Real clamped to Value_Min..Value_Max, dotted concentric rings, and optionally
            /// value rulers with a vertical axis line to the left.
            /// </summary>
            public void DrawRadarGraph(Rect rect, BD_RadarGraph item, int RulerSmallCount, int RulerLargeLen, int RulerSmallLen, BD_CharDisplay RulerChar, Pen RulerPen
               , BD_KeyDataTypes ValueType, double Value_Min, double Value_Max, List<double> Value_Real, List<string> Value_Display, System.Drawing.Color ValueColor, System.Drawing.Color ValueFillColor, float ValueThickness, Pen Border
               , double AngleOffset, bool CounterClockWise, BD_PiePannelShapeLoaction Location, bool ShowDataRuler
               , GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler)
            {
                try
                {
                    // temp is the on-screen rect, used for culling and for everything drawn around
                    // the centre. originrect stays in source coordinates and feeds the ruler
                    // limits further down.
                    Rect temp = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);

                    Rect originrect = rect;

                    if (this.CheckVisibleScreenLine == true)
                    {
                        // Skips the whole chart when culling is enabled and the screen rect is not
                        // visible.
                        if (isVisibleScreenRect(temp) == false) return;
                    }

                    // shape is fixed to Ellipse here, so the Ellipse inset branch below runs and
                    // closedOffset ends up 0.
                    BD_PiePannelShape shape = BD_PiePannelShape.Ellipse;
                    Rect squareRect = new Rect();
                    Rect squareRect2 = new Rect();
                    // The same MathEx transform is applied to the screen rect and to the source
                    // rect, so the two squares stay in step: one is used for drawing, the other
                    // for ruler placement.
                    squareRect = iasm.MathEx.Rect_SquareTrans(temp, true);
                    squareRect2 = iasm.MathEx.Rect_SquareTrans(originrect, true);

                    // cPot is in screen coordinates; every tick, spoke, ring and the centre dot
                    // are drawn around it.
                    Point cPot = DrawEllipsePiePanel_cPoint(squareRect, shape, Location);//중심점 계산

                    double ellipseThinkness = 0;
                    double ellipseThinkness2 = 0;

                    Rect ellipseRect = squareRect, ellipse2Rect = squareRect2;
                    if (shape == BD_PiePannelShape.Ellipse)
                    {
                        // The ring thickness is 10% of the square width, and the inner ellipse is
                        // inset by it on every side. For example, a 200-wide square gives a
                        // thickness of 20 and a 160×160 inner ellipse starting 20 in from the
                        // corner.
                        ellipseThinkness = squareRect.Width * 0.10f;
                        ellipseThinkness2 = squareRect2.Width * 0.10f;
                        double pr = ellipseRect.Width - (ellipseThinkness * 2);
                        double pr2 = ellipseRect.Height - (ellipseThinkness * 2);
                        // Returns without drawing when the inset would leave a negative width or
                        // height.
                        if (pr < 0) return;
                        if (pr2 < 0) return;
                        double pr3 = ellipse2Rect.Width - (ellipseThinkness2 * 2);
                        double pr4 = ellipse2Rect.Height - (ellipseThinkness2 * 2);
                        ellipseRect = new Rect(new Point(ellipseRect.X + ellipseThinkness, ellipseRect.Y + ellipseThinkness)
                                                                                       , new System.Windows.Size(pr, pr2));
                        // This is the same inset in source coordinates; it becomes
                        // ellipseRulerRect for the value rulers.
                        ellipse2Rect = new Rect(new Point(ellipse2Rect.X + ellipseThinkness2, ellipse2Rect.Y + ellipseThinkness2)
                                                                                       , new System.Windows.Size(pr3, pr4));
                    }


                    // rangeofangle is the sweep of the ticks. A value of exactly 360 marks a full
                    // circle further down.
                    double rangeofangle = DrawEllipsePiePanel_RangeOfAngle(squareRect, shape, Location, CounterClockWise);
                    double controlangle;

                    if (CounterClockWise) controlangle = -rangeofangle;
                    else controlangle = rangeofangle;


                    // The start angle is shifted by AngleOffset, negated when counter-clockwise.
                    // offsetangle is also passed to PolarDataCalCul, so the data polygon turns
                    // together with the spokes.
                    double startangle = DrawEllipsePiePanel_StartAngle(squareRect, shape, Location, CounterClockWise);
                    double offsetangle = 0;
                    if (!CounterClockWise)
                    {
                        offsetangle = AngleOffset;
                    }
                    else
                    {
                        offsetangle = -AngleOffset;
                    }
                    startangle += offsetangle;


                    bool checkMiddleMark = false;

                    Rect ellipseRulerRect = ellipse2Rect;

                    // Tick lengths are percentages of the ring thickness. With a thickness of 20,
                    // RulerLargeLen 50 and RulerSmallLen 25, this gives 10 and 5. bottomMarklen =
                    // 5 + |10 − 5| / 2 = 7.5, a length between the two.
                    double RulerSmallCount_LineLenth = (ellipseThinkness / 100) * RulerLargeLen;
                    double RulerSmallCount_LineLenth_Half = (ellipseThinkness / 100) * RulerSmallLen;
                    double bottomMarklen = RulerSmallCount_LineLenth_Half + Math.Abs(RulerSmallCount_LineLenth - RulerSmallCount_LineLenth_Half) / 2;

                    // The radii are reduced by the ring thickness, so ticks start on the inner
                    // ellipse edge. The offset vectors below push the outer tick end out by the
                    // chosen tick length.
                    Vector sRadius = DrawEllipsePiePanel_eRadius(squareRect, shape, Location) + new Vector(-ellipseThinkness, -ellipseThinkness);//x,y반지름
                    bool fullcircle = false;
                    if (rangeofangle == 360) fullcircle = true;
                    else fullcircle = false;

                    // Rulercnt is the total number of tick positions, built from the value count,
                    // the small ticks per gap and whether the sweep is a full circle. subruler
                    // supplies the spacing of the middle marks.
                    int Rulercnt = DrawEllipsePiePanel_Number_RulerMarkings(Value_Real.Count, RulerSmallCount, fullcircle);
                    int[] subruler = DrawEllipsePiePanel_Info_MiddleMark(Value_Real.Count, RulerSmallCount, checkMiddleMark, fullcircle);

                    double RulerIntervalAngle = 0;
                    // This is the angle step between ticks. It is negated for counter-clockwise so
                    // that degree = step × k walks the other way round.
                    RulerIntervalAngle = MathEx.Interval_ToCalculate(rangeofangle, Rulercnt, 100, fullcircle);
                    if (CounterClockWise) RulerIntervalAngle = -RulerIntervalAngle;


                    Vector sRadiusOffset1 = new Vector(sRadius.X + RulerSmallCount_LineLenth, sRadius.Y + RulerSmallCount_LineLenth);
                    Vector sRadiusOffset2 = new Vector(sRadius.X + RulerSmallCount_LineLenth_Half, sRadius.Y + RulerSmallCount_LineLenth_Half);
                    Vector sRadiusOffset3 = new Vector(sRadius.X + bottomMarklen, sRadius.Y + bottomMarklen);
                    Vector sRadiusOffset4 = new Vector(RulerSmallCount_LineLenth + bottomMarklen, RulerSmallCount_LineLenth + bottomMarklen);
                    Vector sRadiusOffset5 = new Vector(RulerSmallCount_LineLenth + RulerSmallCount_LineLenth_Half, RulerSmallCount_LineLenth + RulerSmallCount_LineLenth_Half);

                    System.Windows.Point Pot1 = new Point();
                    System.Windows.Point Pot2 = new Point();
                    double aoffsetangle = startangle;

                    // Marks the centre with a filled dot of size 10 in the ruler pen colour.
                    FillEllipseDirect(new SolidBrush(RulerPen.Color), cPot.X, cPot.Y, 10);

                    #region "원 그림"

                    // On GDI+, the border ellipse is drawn centred on cPot with the quality render
                    // option, bracketed by RenderTempData and RenderTempResetData.
                    if (g != null)
                    {
                        Var.RenderTempData(g);
                        Var.RenderOption(g, RenderTypes.QualityDrawing1);
                        g.DrawEllipseCenter(Border, (float)cPot.X, (float)cPot.Y, (float)ellipseRect.Width, (float)ellipseRect.Height);
                        Var.RenderTempResetData(g);
                    }
                    else
                    {
                        // On WPF, the same border is an EllipseGeometry whose radii are half the
                        // inner ellipse width and height.
                        System.Windows.Media.EllipseGeometry geo = new System.Windows.Media.EllipseGeometry(cPot, ellipseRect.Width / 2, ellipseRect.Height / 2);
                        gr.DrawGeometry(null, Border.ToMediaPen(), geo);
                    }
                    #endregion

                    // Ticks, labels, spokes and the data polygon are drawn only when there is at
                    // least one display label.
                    if (Value_Display.Count != 0)
                    {
                        Var.RenderTempData(g);
                        Var.RenderOption(g, RenderTypes.QualityDrawing1);

                        #region "눈금선 그림"
                        int closedOffset = 1;
                        if (shape == BD_PiePannelShape.Ellipse) closedOffset = 0;
                        // This is the angle recorded for each value. With closedOffset 0 and six
                        // labels it is 60°, so indexlist becomes 0, 60, 120 and so on. The count
                        // is not zero inside this block, so the division is defined.
                        double valueAngle = 360d / (Value_Display.Count - closedOffset);

                        int ruleri = 0;
                        List<double> indexlist = new List<double>();

                        // Every (RulerSmallCount + 1)-th tick is a large tick. With
                        // RulerSmallCount 4, k = 0, 5, 10 are large and the ticks in between are
                        // small.
                        for (int k = 0; k < Rulercnt; k++)
                        {
                            double degree = RulerIntervalAngle * k;
                            // The plain large/small pattern applies when RulerSmallCount is even
                            // or no middle mark is requested. Otherwise the branch below also adds
                            // medium ticks.
                            if ((RulerSmallCount % 2 == 0) || !checkMiddleMark)
                            {
                                if (k % (RulerSmallCount + 1) == 0)
                                {
                                    Pot1 = MathEx.Ellipse_EllipseCircum(cPot, sRadius, degree, aoffsetangle, 0);
                                    Pot2 = MathEx.Ellipse_EllipseCircum(cPot, sRadiusOffset1, degree, aoffsetangle, 0);


                                    // Builds the label font from RulerChar, OR-ing the italic,
                                    // bold, strikeout and underline flags onto Regular.
                                    GraphTextGDI txt = new GraphTextGDI();
                                    txt.FontFamily = new System.Drawing.FontFamily(RulerChar.FontName);
                                    txt.FontSize = (float)RulerChar.FontSizes;
                                    txt.FontColor = new SolidBrush(RulerChar.ForeColor);
                                    FontStyle style = FontStyle.Regular;
                                    if (RulerChar.FontItalic) style |= FontStyle.Italic;
                                    if (RulerChar.FontBold) style |= FontStyle.Bold;
                                    if (RulerChar.StrikeThought) style |= FontStyle.Strikeout;
                                    if (RulerChar.UnderLine) style |= FontStyle.Underline;
                                    txt.FontStyle = style;


                                    // The label is rotated to the direction from the centre to the
                                    // outer end of the tick. It is placed one font size further
                                    // out along that direction.
                                    txt.Angle = MathEx.Point_GradeAngle(cPot, Pot2, AngleStart.Top, AngleCourse.Clockwise);
                                    System.Windows.Point tx2 = MathEx.Point_NextPoint(Pot2, txt.Angle, txt.FontSize, AngleStart.Top, 0);

                                    string ruletext = "";
                                    // Large ticks beyond the number of labels get empty text, so
                                    // Value_Display is never indexed past its end.
                                    if (Value_Display.Count <= ruleri) ruletext = "";
                                    else ruletext = Value_Display[ruleri];
                                    if (g != null) DrawGDIStringDirect(ruletext, tx2.ToPointF(), txt);
                                    else DrawWPFStringDirect(ruletext, tx2, txt, null);
                                    // Draws a dotted spoke from the inner ellipse edge to the
                                    // centre for each large tick.
                                    DrawLineDirect(new Pen(RulerPen.Color, 1.1f) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot }, Pot1, cPot);
                                    // Records the polygon angle for this large tick. Only large
                                    // ticks add entries, so indexlist.Count equals the number of
                                    // large ticks drawn.
                                    indexlist.Add(ruleri * valueAngle);
                                    ruleri++;
                                }
                                else
                                {
                                    // A small tick reaches from the inner radius out by the small
                                    // length.
                                    Pot1 = MathEx.Ellipse_EllipseCircum(cPot, sRadius, degree, aoffsetangle, 0);
                                    Pot2 = MathEx.Ellipse_EllipseCircum(cPot, sRadiusOffset2, degree, aoffsetangle, 0);
                                }
                            }
                            else
                            {
                                // In the middle-mark pattern, large ticks keep the full length.
                                // Positions at multiples of subruler[0] get the medium
                                // bottomMarklen, and all other positions get the small length.
                                if (k % (RulerSmallCount + 1) == 0)
                                {
                                    Pot1 = MathEx.Ellipse_EllipseCircum(cPot, sRadius, degree, aoffsetangle, 0);
                                    Pot2 = MathEx.Ellipse_EllipseCircum(cPot, sRadiusOffset1, degree, aoffsetangle, 0);
                                }
                                else
                                {
                                    if (k % subruler[0] == 0)
                                    {
                                        Pot1 = MathEx.Ellipse_EllipseCircum(cPot, sRadius, degree, aoffsetangle, 0);
                                        Pot2 = MathEx.Ellipse_EllipseCircum(cPot, sRadiusOffset3, degree, aoffsetangle, 0);
                                    }
                                    else
                                    {
                                        Pot1 = MathEx.Ellipse_EllipseCircum(cPot, sRadius, degree, aoffsetangle, 0);
                                        Pot2 = MathEx.Ellipse_EllipseCircum(cPot, sRadiusOffset2, degree, aoffsetangle, 0);
                                    }
                                }
                            }
                            // Every position draws one tick with RulerPen, from the inner edge to
                            // the chosen outer radius.
                            DrawLineDirect(RulerPen, Pot1, Pot2);
                        }
                        #endregion

                        #region "그래프 그림"
                        // The polygon is drawn only when there is exactly one large tick per
                        // value. Otherwise only the spokes and ticks appear.
                        if (indexlist.Count == Value_Real.Count)
                        {
                            // outputK is the scale given to PolarDataCalCul: half the inner
                            // ellipse width divided by the value span. For example, a width of 160
                            // with a range of 0–40 gives 2 pixels per unit.
                            double outputK = ((double)ellipseRect.Width / 2) / Math.Abs(Value_Max - Value_Min);
                            // The polygon is centred on the centre of the inner ellipse in screen
                            // coordinates.
                            Point inputPotElip = new Point(ellipseRect.X + (ellipseRect.Width * 0.5), ellipseRect.Y + (ellipseRect.Height * 0.5));
                            List<double> Value_Realpoint = new List<double>();
                            List<double> indexlistpoint = new List<double>();

                            // The last value and angle are put in front so the list wraps around.
                            // For values [a, b, c] at [0, 120, 240], this gives [c, a, b, c] at
                            // [240, 0, 120, 240].
                            Value_Realpoint.Add(Value_Real[Value_Real.Count - 1]);
                            Value_Realpoint.AddRange(Value_Real);

                            indexlistpoint.Add(indexlist[indexlist.Count - 1]);
                            indexlistpoint.AddRange(indexlist);

                            List<System.Windows.Point> points = new List<System.Windows.Point>();
                            // Pairs each entry with the next and stops before the last one. On the
                            // first pass both ends are added, and afterwards only the far end. [c,
                            // a, b, c] therefore yields the points c, a, b, c, so the first and
                            // last points coincide and the shape closes.
                            for (int k = 0; k < indexlistpoint.Count; k++)
                            {
                                if ((indexlistpoint.Count - 1) == k)
                                {
                                    break;
                                }
                                else
                                {
                                    // Both ends of each pair are clamped into Value_Min..Value_Max
                                    // before conversion, so out-of-range values sit on the outer
                                    // ring or at the minimum.
                                    double YValue = Value_Realpoint[k];
                                    if (YValue > Value_Max)
                                    {
                                        YValue = Value_Max;
                                    }
                                    if (YValue < Value_Min)
                                    {
                                        YValue = Value_Min;
                                    }

                                    double xvalue = indexlistpoint[k];
                                    double nextyvalue = Value_Realpoint[k + 1];
                                    if (nextyvalue > Value_Max)
                                    {
                                        nextyvalue = Value_Max;
                                    }
                                    if (nextyvalue < Value_Min)
                                    {
                                        nextyvalue = Value_Min;
                                    }
                                    double nextxvalue = indexlistpoint[k + 1];

                                    // Converts a value and an angle into a screen point with the
                                    // shared scale, offset, direction and Location.
                                    System.Windows.Point p1 = PolarDataCalCul(outputK, Value_Min, offsetangle, inputPotElip, YValue, xvalue, CounterClockWise, Location);
                                    System.Windows.Point p2 = PolarDataCalCul(outputK, Value_Min, offsetangle, inputPotElip, nextyvalue, nextxvalue, CounterClockWise, Location);

                                    if (k == 0)
                                    {
                                        points.Add(p1);//첫 번째 돌때만 추가.
                                        points.Add(p2);
                                    }
                                    else
                                    {
                                        points.Add(p2);
                                    }
                                }
                            }


                            // Fills the polygon with ValueFillColor at alpha 200, so the spokes
                            // and rings beneath stay partly visible.
                            FillPolygonDirect(new SolidBrush(Color.FromArgb(200, ValueFillColor)), points.ToArray());

                            double indexpotsise = 6;
                            // Draws a dot of size 6 on every vertex. The closing point repeats the
                            // first one, so that dot is drawn twice.
                            foreach (System.Windows.Point point in points)
                            {
                                FillEllipseDirect(new SolidBrush(ValueColor), point.X, point.Y, indexpotsise);
                            }

                            // Joins consecutive points with ValueColor lines. Because the last
                            // point equals the first, the final segment closes the outline.
                            for (int k = 0; k < points.Count; k++)
                            {
                                if ((points.Count - 1) == k)
                                {
                                    break;
                                }
                                else
                                {
                                    DrawLineDirect(new Pen(ValueColor, ValueThickness), points[k], points[k + 1]);
                                }
                            }
                        }

                        #endregion

                        // Restores the render settings changed for the ticks and the polygon.
                        Var.RenderTempResetData(g);//temp값 초기화
                    }

                    // Turns culling off so the rings, rulers and axis line below are drawn even
                    // when only part of the chart is on screen.
                    CheckVisibleScreenLine = false;

                    #region "눈문그려보자"
                    // The value range is used on both axes, so the rulers map Value_Min..Value_Max
                    // along half of the ruler rect.
                    MathMainData tempdata = new MathMainData() { yMin = Value_Min, yMax = Value_Max, xMin = Value_Min, xMax = Value_Max };

                    // The axis x position lies left of the ruler rect by the measured width of the
                    // large tick length plus twice the label font size. The vertical axis line
                    // below uses the same x.
                    double xPos = ellipseRulerRect.X - MeasureWidth(RulerSmallCount_LineLenth + (RulerChar.FontSizes * 2));
                    // The first limit covers the upper half: it starts at the top of the ruler
                    // rect and takes half its height as width and half its width as height.
                    SetLimit(new Rect(xPos, ellipseRulerRect.Y, ellipseRulerRect.Height * 0.5, ellipseRulerRect.Width * 0.5)
                                                    , new System.Windows.Thickness(0)
                                                    , tempdata, 1000, 1000);


                    #region "레이더 차트 방식 틀만들기"
                    // rulr reads MathData, which is filled by the SetLimit call above, so it must
                    // be built after that call.
                    RulerTypesGDI rulr = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                    if (MathData.YUsedUnit) rulr.RangeValue = MathData.YUnit;
                    if (ShowDataRuler == true)
                    {
                        DrawYRuler(rulr, LargeRuler, SmallRuler, false, true, true, false, null, false);
                    }
                    // The rings divide the inner ellipse width into XRullerLargeCount steps. With
                    // a width of 160 and 4 steps, dotted ellipses of size 40, 80 and 120 are
                    // drawn; 160 is skipped because the border already sits there.
                    int rulercnt = XRullerLargeCount(LargeRuler, SmallRuler);
                    double osize = ellipseRect.Width / (rulercnt);
                    double rulerdefaultsize = osize;
                    int count = 0;
                    // A step of zero, NaN or infinity would never reach the width, so the ring
                    // loop runs only for a finite, non-zero step, and the count is capped at 100.
                    if (osize != 0 && !osize.isNaNOrInfinity())
                    {
                        while (true)
                        {

                            if (rulerdefaultsize >= ellipseRect.Width)
                            {
                                break;
                            }
                            if (count >= 100) break;
                            double x3 = rulerdefaultsize;
                            if (x3 >= ellipseRect.Width) break;
                            // Each ring is a dotted ellipse centred on cPot in the ruler pen
                            // colour, 1.1 wide.
                            DrawEllipseDirect(new Pen(RulerPen.Color, 1.1f) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot }, cPot.X, cPot.Y, x3);
                            rulerdefaultsize += osize;
                            count++;
                        }
                    }
                    #endregion

                    // The upper-half limit is cleared before the lower half is set up.
                    ClearLimit();
                    #region "X축 Y 하단"
                    // The second limit starts at the vertical middle of the ruler rect, so this
                    // ruler covers the lower half.
                    SetLimit(new Rect(xPos, ellipseRulerRect.Y + ellipseRulerRect.Height * 0.5, ellipseRulerRect.Height * 0.5, ellipseRulerRect.Width * 0.5)
                                                    , new System.Windows.Thickness(0)
                                                    , tempdata, 1000, 1000);

                    if (ShowDataRuler == true)
                    {
                        DrawYRuler(rulr, LargeRuler, SmallRuler, false, true, false, true, null, false);
                    }
                    #endregion
                    ClearLimit();

                    if (ShowDataRuler == true)
                    {

                        // The axis line is drawn only when both range ends are finite. Culling is
                        // turned off just around that DrawLine call.
                        if (!Value_Min.isNaNOrInfinity() && !Value_Max.isNaNOrInfinity())
                        {
                            CheckVisibleScreenLine = false;
                            DrawLine(Border, new Point(xPos, ellipseRulerRect.Top), new Point(xPos, ellipseRulerRect.Bottom), false);
                            CheckVisibleScreenLine = true;
                        }
                    }
                    #endregion
                    // Turns culling back on for the next item.
                    CheckVisibleScreenLine = true;
                }
                catch (Exception e)
                {
                    // Reports any failure with the name of the current method.
                    Exception("에러 함수명 : " + System.Reflection.MethodInfo.GetCurrentMethod().Name, e);
                }
            }
            #endregion

            #region "프로그레스 바 그리기"
            /// <summary>
            /// Draws a bar filled in proportion to Value between Min and Max over a background,
            /// with centred text. The part of the text inside the filled area uses TextForeColor,
            /// the part outside uses TextReverseColor, and an outline is drawn on top.
            /// </summary>
            public void DrawTextProgressBar(Rect rect, double Min, double Max, double Value, string DisplayText, System.Drawing.Brush ValueColor, System.Drawing.Brush BackColor, System.Drawing.Pen OutLineStyle
                  , System.Drawing.Color TextForeColor, System.Drawing.Color TextReverseColor
                  , System.Windows.Thickness BarMargin, string FontName, double FontSize, bool isReverse)
            {
                try
                {
                    // temp is the whole bar on screen; it is used for culling and later kept as
                    // screenRect.
                    Rect temp = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                    if (CheckVisibleScreenLine == true)
                    {
                        if (isVisibleScreenRect(temp) == false) return;
                    }

                    // NoDrawingClip stays set while the bar is being drawn and is cleared at the
                    // end.
                    NoDrawingClip = true;
                    // The text is static, centred horizontally and vertically, and spans the whole
                    // rect.
                    BD_CharSetting bottomText = new BD_CharSetting()
                    {
                        Data = new BD_CharData() { StaticText = DisplayText, DataType = BD_CharDataType.StaticData },
                        Display = new BD_CharDisplay()
                        {
                            FontSizes = FontSize,
                            FontName = FontName,
                            HorizontalAlign = BD_HAlign.Center,
                            VertialAlign = BD_VAlign.Middle,
                            isFull = true
                        }
                    };
                    // Min..Max maps onto both axes of a 100×100 limit, inset by BarMargin.
                    SetLimit(rect, BarMargin, new MathMainData(Min, Max, Min, Max), 100, 100);//수평 막대기



                    // The background fill sits between SetNoLimit and ResetNoLimit.
                    SetNoLimit();
                    FillRectangle(BackColor, rect, false);
                    ResetNoLimit();

                    // TransX is Value converted into limit-space x, i.e. the length of the filled
                    // part.
                    double TransX = Trans_MathToSourceX(Value);

                    Rect ValueBar = new Rect();

                    // Reversed bars grow from the right edge. With LimitRatioW 100 and TransX 30,
                    // the bar starts at 70 and is 30 wide. Normal bars start at 0, with a negative
                    // length raised to 0.
                    if (isReverse == true)
                    {
                        ValueBar = new Rect(LimitRatioW - TransX, 0, TransX, LimitRatioH);
                    }
                    else
                    {
                        if (TransX < 0) TransX = 0;
                        ValueBar = new Rect(0, 0, TransX, LimitRatioH);
                    }
                    // screenRect keeps the whole bar on screen for the WPF clip below. temp is
                    // then reused as the filled part in screen coordinates.
                    Rect screenRect = temp;
                    temp = AddPointAndZoomSize(ValueBar, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                    FillRectangle(ValueColor, ValueBar, false);
                    ClearLimit();
                    #region "글씨 그림"
                    // First text pass: the clip is limited to the filled part, so only the text
                    // over the bar is drawn, in the fore colour.
                    if (g != null)
                    {
                        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                        path.AddRectangle(temp.ToRectangleF());
                        g.SetClip(path);
                    }
                    else
                    {
                        System.Windows.Media.CombinedGeometry combo = new System.Windows.Media.CombinedGeometry();
                        combo.Geometry1 = new System.Windows.Media.RectangleGeometry(temp);
                        gr.PushClip(combo);
                    }
                    // The same text object is drawn twice; only its colour changes between the
                    // passes.
                    bottomText.Display.ForeColor = TextForeColor;
                    System_Drawing.DrawBD_CharSetting(null, bottomText, rect, this, new BDEditorData(), "");
                    if (g != null)
                    {
                        g.ResetClip();
                    }
                    else
                    {
                        gr.Pop();
                    }
                    #endregion

                    #region "글씨 그림"
                    // Second text pass: GDI+ excludes the filled part from the clip. WPF XORs the
                    // filled part with the whole bar, which leaves the unfilled area as long as
                    // the fill lies inside the bar.
                    if (g != null)
                    {
                        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                        path.AddRectangle(temp.ToRectangleF());
                        g.SetClip(path, System.Drawing.Drawing2D.CombineMode.Exclude);
                    }
                    else
                    {
                        System.Windows.Media.CombinedGeometry combo = new System.Windows.Media.CombinedGeometry();
                        combo.Geometry1 = new System.Windows.Media.RectangleGeometry(temp);
                        combo.Geometry2 = new System.Windows.Media.RectangleGeometry(screenRect);
                        combo.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Xor;
                        gr.PushClip(combo);
                    }

                    // The text outside the fill is drawn in the reverse colour, so the two passes
                    // meet exactly at the edge of the fill.
                    bottomText.Display.ForeColor = TextReverseColor;
                    System_Drawing.DrawBD_CharSetting(null, bottomText, rect, this, new BDEditorData(), "");

                    if (g != null)
                    {
                        g.ResetClip();
                    }
                    else
                    {
                        gr.Pop();
                    }
                    #endregion

                    ResetNoLimit();
                    // The outline is drawn last so it sits on top of the fill and the text.
                    DrawRectangle(OutLineStyle, rect);

                    NoDrawingClip = false;
                }
                catch (Exception e)
                {
                    Exception("에러 함수명 : " + System.Reflection.MethodInfo.GetCurrentMethod().Name, e);
                }
            }
            #endregion

            #region "시간 그래프 그리기"

            /// <summary>
            /// Draws a time-base graph: background, frame and rulers from the margins, then each
            /// series in item.Value clipped to GraphArea. Direct data goes through DrawDataLines.
            /// FFT data is drawn point to point, with optional per-revolution markers.
            /// </summary>
            public void DrawTimeBaseGraph(Rect sourceRect, System.Windows.Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY, Brush GraphBack, GraphPenStyle GraphOutLine
                                                                                                                                                , BD_TimeBaseGraph item
                                                                                                                                                , Func<double, double> XaxisChange = null
                                                                                                                                                , Func<double, double> YaxisChange = null)
            {
                try
                {
                    #region "일단 입력"
                    // Only the screen rect is used here, for culling; the drawing goes through the
                    // limit set up below.
                    Rect temp = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                    if (CheckVisibleScreenLine == true)
                    {
                        if (isVisibleScreenRect(temp) == false) return;
                    }

                    #endregion

                    #region "기본그래프 네모 그리기"
                    // SetLimit defines GraphArea and MathData from ValueInfo. Everything below
                    // depends on it until ClearLimit.
                    SetLimit(sourceRect, Margin, ValueInfo, 1000, 1000);
                    SetNoLimit();
                    FillRectangle(GraphBack, GraphArea, false);
                    DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);
                    ResetNoLimit();
                    #endregion

                    #region "눈금그림"
                    // The X ruler is drawn only when there is bottom margin room for it, and the Y
                    // ruler only when there is left margin. When MathData says a unit is in use,
                    // the ruler's RangeValue is taken from MathData.
                    if (!Margin.Bottom.Equals(0))
                    {
                        RulerTypesGDI ActualRuler = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                        if (MathData.XUsedUnit) ActualRuler.RangeValue = MathData.XUnit;
                        DrawXRuler(ActualRuler, LargeX, SmallX, false, true, true, false, null, false);
                    }
                    if (!Margin.Left.Equals(0))
                    {
                        RulerTypesGDI ActualRuler = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                        if (MathData.YUsedUnit) ActualRuler.RangeValue = MathData.YUnit;
                        DrawYRuler(ActualRuler, LargeY, SmallY, false, true, true, false, null, false);
                    }
                    #endregion

                    // Clips to GraphArea so no series line spills outside the plot box. ResetClip
                    // at the end removes it.
                    SetNoLimit();
                    SetClip(GraphArea);
                    ResetNoLimit();

                    // Direct series are converted array data drawn by DrawDataLines. FFT series
                    // are Point arrays drawn segment by segment.
                    switch (item.Filter)
                    {
                        case BD_ChartsDataTypes.Direct:
                            #region "파형 그래프 그리기"
                            for (int k = 0; k < item.Value.Count; k++)
                            {
                                // Each entry of item.Value is turned into array data by
                                // IAllArrayData.
                                BDrArrayData Temp_Array = BD_DEFINE.IAllArrayData(item.Value[k]);

                                // A series without a matching DataLineStyles entry falls back to a
                                // 1-wide solid black pen.
                                GraphPenStyle LinePen = new GraphPenStyle(true, System.Drawing.Color.Black, 1, BD_LineDashTypes.Solid);
                                if (item.DataLineStyles.Count <= k)
                                {
                                }
                                else
                                {

                                    LinePen = item.DataLineStyles[k];
                                }

                                object RevCount = null;
                                double RevCountData = -1;

                                // The revolution count is computed only on GDI+ for SyncData with
                                // SensorRev at least 1, as the number of samples per revolution.
                                // Otherwise RevCount stays null.
                                if (g != null)
                                {
                                    switch (item.DataTypes)
                                    {
                                        case BD_WaveFFTDataType.SyncData:
                                            if (item.SensorRev >= 1)
                                            {
                                                RevCount = RevCountData = (Temp_Array.Len / item.SensorRev);
                                            }
                                            break;
                                        case BD_WaveFFTDataType.ASyncData:
                                            break;
                                    }
                                }



                                // The revolution count and a brush in SensorRevColor are passed to
                                // DrawDataLines as a two-element extra-argument array.
                                DrawDataLines(ArrayDrawTypes.TimeBaseGraph, new BDrArrayData[] { Temp_Array }, LinePen, XaxisChange, YaxisChange, new object[2] { RevCount, new SolidBrush(item.SensorRevColor) });
                            }
                            break;
                        #endregion




                        // For FFT data each series is a Point array in data coordinates, drawn
                        // with DrawLineMATH.
                        case BD_ChartsDataTypes.FFT:
                            #region "fft 그래프 그리기"

                            // PenIndex, SkipCount and the skip-check points are declared outside
                            // the series loop. The check closure therefore carries its skip state
                            // from one series to the next, and PenIndex picks the check pen for
                            // the current series.
                            int PenIndex = 0;
                            int SkipCount = 0;
                            Point SkipCheckpt1 = new Point(double.NaN, double.NaN);
                            Point SkipCheckOrginpt1 = new Point(double.NaN, double.NaN);
                            // The closure is the per-segment check handed to DrawLineMATH. It
                            // passes the pen and the shared skip state by ref to CheckOnePixcel.
                            Func<Point, Point, Point, Point, bool> chkpt1 
                                = (pt1, pt2, orginpt1, orginpt2) => 
                                {
                                    GraphPenStyle CheckPen = new GraphPenStyle(true, System.Drawing.Color.Black, 1, BD_LineDashTypes.Solid);
                                    if (item.DataLineStyles.Count > PenIndex) CheckPen = item.DataLineStyles[PenIndex];
                                    return CheckOnePixcel(CheckPen, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);
                                };

                                for (int k = 0; k < item.Value.Count; k++)
                                {
                                    // Each FFT series must be a Point array; the cast fails for
                                    // any other type.
                                    Point[] pList = (Point[])item.Value[k];
                                    GraphPenStyle LinePen = new GraphPenStyle(true, System.Drawing.Color.Black, 1, BD_LineDashTypes.Solid);
                                    if (item.DataLineStyles.Count <= k)
                                    {

                                    }
                                    else
                                    {

                                        LinePen = item.DataLineStyles[k];
                                    }
                                    {

                                        // RevCountData −1 means no markers. For SyncData on GDI+
                                        // it becomes Length / SensorRev. For example, 1000 points
                                        // with SensorRev 4 gives 250.
                                        object RevCount = null;
                                        double RevCountData = -1;
                                        if (g != null)
                                        {
                                            switch (item.DataTypes)
                                            {
                                                case BD_WaveFFTDataType.SyncData:
                                                    if (item.SensorRev >= 1)
                                                    {
                                                        RevCount = RevCountData = (pList.Length / item.SensorRev);
                                                    }
                                                    break;
                                                case BD_WaveFFTDataType.ASyncData:
                                                    break;
                                            }
                                        }

                                        // Draws each segment from point j to point j + 1 and stops
                                        // before the last point, so n points give n − 1 segments.
                                        for (int j = 0; j < pList.Length; j++)
                                        {
                                            if (pList.Length - 1 == j) break;
                                            DrawLineMATH(LinePen, pList[j], pList[j + 1], chkpt1);
                                            // When j is a multiple of the revolution length, a dot
                                            // of size 8 marks point j + 1. With 250 the marks land
                                            // on points 1, 251, 501 and 751. A length of 0 makes j
                                            // % 0 NaN, so no mark is drawn.
                                            if (!RevCountData.Equals(-1))
                                            {
                                                if ((((double)(j)) % RevCountData) == 0) FillEllipseMATH(new SolidBrush(item.SensorRevColor), pList[j + 1].X, pList[j + 1].Y, 8);
                                            }
                                        }
                                    }
                                    // Advances the check pen together with the series index.
                                    PenIndex++;
                                }
                            break;
                            #endregion
                    }

                    // Removes the GraphArea clip and then the limit, in the reverse order of
                    // setup.
                    ResetClip();
                    ClearLimit();
                }
                catch (Exception e)
                {
                    Exception("에러 함수명 : " + System.Reflection.MethodInfo.GetCurrentMethod().Name, e);
                }
            }
            #endregion

            #region "스팩트럼 그래프 그리기"

            /// <summary>
            /// Draws a spectrum graph: background, frame, rulers, and every non-empty Point series
            /// clipped to GraphArea. It optionally overlays a count of skipped and drawn segments.
            /// </summary>
            public void DrawSpectrumGraph(Rect sourceRect, System.Windows.Thickness Margin, MathMainData ValueInfo, GraphXYRulerGDI LargeX, GraphXYRulerGDI SmallX, GraphXYRulerGDI LargeY, GraphXYRulerGDI SmallY, Brush GraphBack, GraphPenStyle GraphOutLine
                                                                                                                                           , BD_SpectrumGraph item
                                                                                                                                           ,Func<double, double> XaxisChange = null
                                                                                                                                           , Func<double, double> YaxisChange = null)
            {
                try
                {
                    Rect temp = AddPointAndZoomSize(sourceRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);

                    if (this.CheckVisibleScreenLine == true)
                    {
                        if (isVisibleScreenRect(temp) == false) return;
                    }

                    #region "기본그래프 네모 그리기"
                    // SetLimit fixes GraphArea and MathData for the frame, the rulers and
                    // DrawLineMATH below.
                    SetLimit(sourceRect, Margin, ValueInfo, 1000, 1000);
                    SetNoLimit();
                    FillRectangle(GraphBack, GraphArea, false);//배경색칠하기.
                    DrawRectangle(GraphArea, GraphOutLine.Color, GraphOutLine.LineWidth, GraphOutLine.LineDash);//외곽선 그리기
                    ResetNoLimit();
                    #endregion

                    #region "눈금그림"
                    if (!Margin.Bottom.Equals(0))
                    {
                        RulerTypesGDI ActualRuler = new RulerTypesGDI(MathData.xMin, MathData.xMax);
                        // The X ruler is labelled HZ only for ASyncData that is not marked as
                        // boiler data.
                        if (item.Calculinfo.DataTypes == BD_WaveFFTDataType.ASyncData)
                        {
                            if (item.Calculinfo.isBoiler == false)
                            {
                                ActualRuler.Unit = "HZ";
                            }
                        }
                        if (MathData.XUsedUnit) ActualRuler.RangeValue = MathData.XUnit;
                        DrawXRuler(ActualRuler, LargeX, SmallX, false, true, true, false, null, false);
                    }
                    // The Y ruler is drawn only when the left margin leaves room for it.
                    if (!Margin.Left.Equals(0))
                    {
                        RulerTypesGDI ActualRuler = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                        if (MathData.YUsedUnit) ActualRuler.RangeValue = MathData.YUnit;
                        DrawYRuler(ActualRuler, LargeY, SmallY, false, true, true, false, null, false);
                    }
                    #endregion

                    // Clips the series to the plot box until ResetClip.
                    SetNoLimit();
                    SetClip(GraphArea);
                    ResetNoLimit();


                    // These are totals across all series: segments skipped by the one-pixel check,
                    // and points handled. They are used only by the overlay.
                    int Skip_Count1 = 0;
                    int Skip_Count2 = 0;

                    for (int k = 0; k < item.Value.Count; k++)
                    {
                        // Null or empty series are skipped without touching the totals.
                        Point[] pList = (Point[])item.Value[k];
                        if (pList == null)
                        {
                            continue;
                        }
                        if (pList.Length == 0)
                        {
                            continue;
                        }

                        // A series without a style entry falls back to a 1-wide solid black pen.
                        GraphPenStyle LinePen = new GraphPenStyle(true, System.Drawing.Color.Black, 1, BD_LineDashTypes.Solid);
                        if (item.DataLineStyles.Count <= k)
                        {
                        }
                        else
                        {
                            LinePen = item.DataLineStyles[k];
                        }

                        #region "해상도 보고 판단"
                        // The skip state is new for every series, and the closure captures this
                        // iteration's variables, so one series never affects another's check.
                        int SkipCount = 0;
                        Point SkipCheckpt1 = new Point(double.NaN, double.NaN);
                        Point SkipCheckOrginpt1 = new Point(double.NaN, double.NaN);


                        // DrawLineMATH consults this check for every segment; CheckOnePixcel
                        // updates the count and reference points through ref.
                        Func<Point, Point, Point, Point, bool> chkpt1 = (pt1, pt2, orginpt1, orginpt2) =>
                        { return CheckOnePixcel(LinePen, pt1, pt2, orginpt1, orginpt2, ref SkipCount, ref SkipCheckpt1, ref SkipCheckOrginpt1);  };

                        // Connects consecutive points and stops before the last one.
                        for (int j = 0; j < pList.Length; j++)
                        {
                            if (pList.Length - 1 == j) break;
                            DrawLineMATH(LinePen, pList[j], pList[j + 1], chkpt1);
                        }
                        // After each series, the skipped count and the point count are added to
                        // the totals.
                        Skip_Count1 += SkipCount;
                        Skip_Count2 += pList.Length;
                        #endregion
                    }


                    ResetClip();
                    ClearLimit();


                    #region "확인용"

                    // The overlay text appears only when the point-check flag is on and drawing
                    // goes to GDI+. The drawn count is total points minus skipped segments.
                    if (System_Drawing.isShowDrawPointCheck)
                    {
                        if (g != null)
                        {
                            // The text goes at the top-left of the plot, just right of the left
                            // margin, in 7-point Tahoma.
                            DrawString("[개발용]Skip(" + (Skip_Count1).ToString() + "개) / Drawing(" + (Skip_Count2 - Skip_Count1).ToString() + "개)",
                                (new Font("tahoma", 7.0F)), Brushes.Black, new Point(sourceRect.X + Margin.Left, sourceRect.Y), default(Rect), null, BD_HAlign.Left);
                        }
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    Exception("에러 함수명 : " + System.Reflection.MethodInfo.GetCurrentMethod().Name, e);
                }
            }
            #endregion
        }
}
