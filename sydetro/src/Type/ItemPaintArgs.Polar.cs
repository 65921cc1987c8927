/*
 * Draws a polar graph of amplitude and phase samples into a rectangle that is first offset and
 * scaled by the current zoom, then passed through Rect_SquareTrans and inset by 10% of its width
 * to get the plot circle. DrawPolarRegion drives everything in order: an optional ring-sector
 * region, the data polyline with a marker on its newest point, angle ticks with labels and dotted
 * spokes, concentric dotted grid circles, and the value ruler drawn in two halves between SetLimit
 * and ClearLimit calls. PolarDataCalCul and DrawEllipsecCalCulPoint turn an amplitude and phase
 * into a screen point. DrawRegionCore uses FanShape_AngleTrans to map region angles into fan-shape
 * arguments. Each drawing step branches on whether g is null, using System.Drawing calls when it
 * is set and System.Windows.Media geometry through gr when it is not.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Drawing.Color;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using static sydetro.iasm;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// Renders one polar graph; Value_Real and Value_AngleData are read pairwise by index as
        /// amplitude and phase, Value_Min and Value_Max set the radial scale, and the m_ parameters
        /// bound the optional region in amplitude and phase. Any exception thrown while drawing is
        /// caught at the end and reported, so a failure part way through leaves whatever was
        /// already drawn.
        /// </summary>
        public void DrawPolarRegion(System.Windows.Rect rect, BD_PolarGraph item, int RulerLargeCount, int RulerSmallCount, int RulerLargeLen, int RulerSmallLen, string RulerFormat, BD_CharDisplay RulerChar, System.Drawing.Pen RulerPen, BD_KeyDataTypes ValueType, double Value_Min, double Value_Max, List<double> Value_Real, List<double> Value_AngleData, Color ValueColor, Color LastValueColor, System.Drawing.Pen Border, double AngleOffset, bool CounterClockWise, BD_PiePannelShapeLoaction Location, bool ShowDataRuler, GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler, bool UseRegion, Color RereionColor, double m_StratAmp, double m_EndAmp, double m_StartPhase, double m_EndPhase, bool RegionNotContain, Color RegionNotColor)
        {
            try
            {

                // _rect is the zoomed and offset rectangle used for drawing and culling; OrgRect
                // keeps the unzoomed size, which only sizes SmallRulerR for the value ruler
                // limits.
                Rect _rect = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                Rect OrgRect = rect;
                if (CheckVisibleScreenLine)
                {
                    // Skip the whole graph when the zoomed rectangle is off screen, but only while
                    // CheckVisibleScreenLine is on.
                    if (isVisibleScreenRect(_rect) == false) return;
                }
                // Shape is fixed to Ellipse here, which later makes _LargeCount zero and the label
                // step 360 divided by RulerLargeCount.
                BD_PiePannelShape Shape = BD_PiePannelShape.Ellipse;
                Rect EDrawRectg = new Rect();
                Rect ORgectg = new Rect();
                EDrawRectg = _rect.Rect_SquareTrans();
                ORgectg = OrgRect.Rect_SquareTrans();

                var PiePannelPoint = DrawEllipsePiePanel_cPoint(EDrawRectg, Shape, Location);
                double LargeValue = 0;
                double _lSmallValue = 0;
                Rect LargeRulerR = EDrawRectg;
                Rect SmallRulerR = ORgectg;

                // Inset is 10% of width on each side; for a 200 px wide square LargeValue is 20
                // and the plot circle is 160 px across.
                LargeValue = EDrawRectg.Width * 0.1f;
                _lSmallValue = ORgectg.Width * 0.1f;


                double _EDwidth = LargeRulerR.Width - (LargeValue * 2);
                double _EDheight = LargeRulerR.Height - (LargeValue * 2);
                // A negative inset size means nothing can be drawn, so the method stops before any
                // output.
                if (_EDwidth < 0) return;
                if (_EDheight < 0) return;
                double _OSwidth = SmallRulerR.Width - (_lSmallValue * 2);
                double _OSheight = SmallRulerR.Height - (_lSmallValue * 2);

                LargeRulerR = new Rect(new System.Windows.Point(LargeRulerR.X + LargeValue, LargeRulerR.Y + LargeValue), new System.Windows.Size(_EDwidth, _EDheight));
                SmallRulerR = new Rect(new System.Windows.Point(SmallRulerR.X + _lSmallValue, SmallRulerR.Y + _lSmallValue), new System.Windows.Size(_OSwidth, _OSheight));

                double PieAngle = DrawEllipsePiePanel_RangeOfAngle(EDrawRectg, Shape, Location, CounterClockWise);
                double _DrawPollerAngleTemp = 0;
                if (CounterClockWise)
                    _DrawPollerAngleTemp = PieAngle * -1;
                else
                    _DrawPollerAngleTemp = PieAngle;

                // The start angle for ticks is the shape's own start plus the user offset, with
                // the offset negated for counter-clockwise so it turns in the drawing direction.
                double StartAngle = DrawEllipsePiePanel_StartAngle(EDrawRectg, Shape, Location, CounterClockWise);
                double _RealAngle = 0;
                if (CounterClockWise == false)
                    _RealAngle = AngleOffset;
                else
                    _RealAngle = -AngleOffset;

                StartAngle = StartAngle + _RealAngle;

                if (UseRegion == true)
                {
                    bool DataValued = true;
                    double MStratAmp = m_StratAmp;
                    double MEndAmp = m_EndAmp;
                    double MStratPhase = m_StartPhase;
                    double MEndPhase = m_EndPhase;
                    // The region is skipped when all four bounds are zero, when both amplitudes
                    // are zero, or when the value range is not finite.
                    if (MEndAmp == 0 && MStratAmp == 0 && MStratPhase == 0 && MEndPhase == 0)
                    {
                        DataValued = false;
                    }
                    if (MEndAmp == 0 && MStratAmp == 0) DataValued = false;
                    if (Value_Min.isNaNOrInfinity() || Value_Max.isNaNOrInfinity()) DataValued = false;
                    if (DataValued)
                    {
                        // The start amplitude is only raised to Value_Min and the end amplitude
                        // only lowered to Value_Max; both are then shifted so Value_Min sits at
                        // radius zero.
                        if (MStratAmp < Value_Min) MStratAmp = Value_Min;
                        if (MEndAmp > Value_Max) MEndAmp = Value_Max;
                        MStratAmp = MStratAmp - Value_Min;
                        MEndAmp = MEndAmp - Value_Min;
                        // Pixels per value unit along the radius; a 160 px circle with range 0 to
                        // 40 gives 80 / 40 = 2 px per unit.
                        double __RealDatas = (LargeRulerR.Width / 2) / Math.Abs((Value_Max - Value_Min));

                        EllipseDirection EDS = EllipseDirection.Clockwise;

                        if (CounterClockWise) EDS = EllipseDirection.Counterclockwise;
                        else EDS = EllipseDirection.Clockwise;

                        AngleStart ASD = AngleStart.Top;

                        switch (Location)
                        {
                            case BD_PiePannelShapeLoaction.Left:
                                ASD = AngleStart.Left;
                                break;
                            case BD_PiePannelShapeLoaction.Top:
                                ASD = AngleStart.Top;
                                break;
                            case BD_PiePannelShapeLoaction.Right:
                                ASD = AngleStart.Right;
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                ASD = AngleStart.Bottom;
                                break;
                        }

                        System.Windows.Point _tcenter = new System.Windows.Point(LargeRulerR.X + (LargeRulerR.Width * 0.5), LargeRulerR.Y + (LargeRulerR.Height * 0.5));
                        // Both points use the start phase, so their distances from the center are
                        // just the scaled amplitudes: an amplitude of 10 at 2 px per unit gives a
                        // radius of 20.
                        System.Windows.Point _pStratPoint = DrawEllipsecCalCulPoint(_tcenter, __RealDatas * MStratAmp, MStratPhase, EDS, ASD, _RealAngle);
                        System.Windows.Point _pDelPoint = DrawEllipsecCalCulPoint(_tcenter, __RealDatas * MEndAmp, MStratPhase, EDS, ASD, _RealAngle);


                        double SmallRegion = MathEx.Point_LengthFromPoint(new System.Windows.Point(_tcenter.X, _tcenter.Y), new System.Windows.Point(_pStratPoint.X, _pStratPoint.Y));
                        double LargeRegion = MathEx.Point_LengthFromPoint(new System.Windows.Point(_tcenter.X, _tcenter.Y), new System.Windows.Point(_pDelPoint.X, _pDelPoint.Y));


                        // Passes the inner radius, the outer diameter (hence the doubling), and an
                        // angle span from offset plus start phase to that plus the absolute phase
                        // width; start phase 30 and end phase 90 with no offset give 30 to 90.
                        DrawRegionCore(new System.Drawing.RectangleF((float)LargeRulerR.X, (float)LargeRulerR.Y, (float)LargeRulerR.Width, (float)LargeRulerR.Height), (float)SmallRegion, (float)LargeRegion * 2, (float)(_RealAngle + MStratPhase), (float)_RealAngle + (float)MStratPhase + (Math.Abs((float)(MEndPhase - MStratPhase))), EDS, Location, _RealAngle, RereionColor);


                        if (RegionNotContain)
                        {
                            // When RegionNotContain is set, a 180-alpha ellipse at the center is
                            // painted over the region, with LargeRulerR.Width as its size
                            // argument.
                            FillEllipseDirect(new System.Drawing.SolidBrush(Color.FromArgb(180, RegionNotColor)), PiePannelPoint.X, PiePannelPoint.Y, LargeRulerR.Width);
                        }
                    }
                }

                const float r = 10f; //반지름
                float r2 = r / 2f;

                // Center dot in the ruler pen color, drawn before the data so the polyline lies
                // over it.
                FillEllipseDirect(new System.Drawing.SolidBrush(RulerPen.Color), PiePannelPoint.X, PiePannelPoint.Y, 10);

                // Same pixels-per-unit scale as the region, so data points and region share one
                // radial mapping.
                double RealDatas = (LargeRulerR.Width / 2) / Math.Abs((Value_Max - Value_Min));
                System.Windows.Point ValueCenter = new System.Windows.Point(LargeRulerR.X + (LargeRulerR.Width * 0.5), LargeRulerR.Y + (LargeRulerR.Height * 0.5));

                // Each pass draws the segment from sample i to i + 1, stopping at the last index
                // of the shorter list; 4 amplitudes and 3 angles give 2 segments, and fewer than 2
                // samples draw nothing.
                for (int i = 0; i < Value_Real.Count; i++)
                {
                    if (Value_Real.Count - 1 == i) break;
                    double ValuesAmp = Value_Real[i];
                    double ValuesAmpN = Value_Real[i + 1];
                    if (Value_AngleData.Count - 1 == i) break;
                    double ValuePhase = Value_AngleData[i];
                    double ValuePhaseN = Value_AngleData[i + 1];
                    System.Windows.Point GetPoint = PolarDataCalCul(RealDatas, Value_Min, _RealAngle, ValueCenter, ValuesAmp, ValuePhase, CounterClockWise, Location);
                    System.Windows.Point GetPointN = PolarDataCalCul(RealDatas, Value_Min, _RealAngle, ValueCenter, ValuesAmpN, ValuePhaseN, CounterClockWise, Location);
                    // On the final segment the end point is the newest sample, so an X marker in
                    // LastValueColor is drawn around it; this is reached only when Value_AngleData
                    // is at least as long as Value_Real.
                    if (Value_Real.Count - 2 == i)
                    {
                        //그래프 현재 데이터 표시
                        float r3 = 10f; //반지름
                        float _r2 = r3 / 2f;
                        System.Windows.Rect _ellipse_last = new System.Windows.Rect(GetPointN.X - _r2, GetPointN.Y - _r2, r3, r3);
                        System.Windows.Point _elec = new System.Windows.Point(_ellipse_last.X + (_ellipse_last.Width / 2), _ellipse_last.Y + (_ellipse_last.Height / 2));
                        System.Drawing.Pen penx = new System.Drawing.Pen(LastValueColor, 2);
                        DrawLineDirect(penx, _elec, new System.Windows.Point(_ellipse_last.Left, _ellipse_last.Top));
                        DrawLineDirect(penx, _elec, new System.Windows.Point(_ellipse_last.Right, _ellipse_last.Bottom));
                        DrawLineDirect(penx, _elec, new System.Windows.Point(_ellipse_last.Right, _ellipse_last.Top));
                        DrawLineDirect(penx, _elec, new System.Windows.Point(_ellipse_last.Left, _ellipse_last.Bottom));
                        PolarLastPointDraw(GetPointN, LastValueColor);
                    }
                    DrawLineDirect(new System.Drawing.Pen(ValueColor, 1.1f), GetPoint, GetPointN);
                    // The first segment dots both ends and later ones only their end, so every
                    // point gets exactly one 5 px dot.
                    if (i == 0)
                    {
                        FillEllipseDirect(new System.Drawing.SolidBrush(ValueColor), GetPoint.X, GetPoint.Y, 5);
                        FillEllipseDirect(new System.Drawing.SolidBrush(ValueColor), GetPointN.X, GetPointN.Y, 5);
                    }
                    else
                    {
                        FillEllipseDirect(new System.Drawing.SolidBrush(ValueColor), GetPointN.X, GetPointN.Y, 5);
                    }
                }

                //눈금
                bool ShowSmallLine = false;
                Rect FiePannelRect = new Rect(EDrawRectg.TopLeft, EDrawRectg.BottomRight);
                // Tick lengths are percentages of the inset; with LargeValue 20, RulerLargeLen 50
                // and RulerSmallLen 25 they are 10 px and 5 px, and the middle tick is 5 + 2.5 =
                // 7.5 px.
                double _LRValue = (LargeValue / 100) * RulerLargeLen;
                double _SRValue = (LargeValue / 100) * RulerSmallLen;
                double MiddleRulerValue = _SRValue + ((Math.Abs(_LRValue - _SRValue) / 2));
                // The shape radius vector is pulled in by the inset so tick bases land on the
                // inset plot circle rather than the outer square.
                Vector Center = DrawEllipsePiePanel_eRadius(EDrawRectg, Shape, Location) + new Vector(-LargeValue, -LargeValue);
                bool _Contains360 = false;
                // Only an exact 360 degree sweep counts as a full circle, which changes how the
                // tick count and interval are computed.
                if (PieAngle == 360) _Contains360 = true;
                else _Contains360 = false;
                int Divition = DrawEllipsePiePanel_Number_RulerMarkings(RulerLargeCount, RulerSmallCount, _Contains360);
                int[] MiddleDataInfo = DrawEllipsePiePanel_Info_MiddleMark(RulerLargeCount, RulerSmallCount, ShowSmallLine, _Contains360);
                double Interval = 0;
                // Angle step between neighbouring ticks, negated for counter-clockwise so ticks
                // advance in the drawing direction.
                Interval = MathEx.Interval_ToCalculate(PieAngle, Divition, 100, _Contains360);
                if (CounterClockWise) Interval = -Interval;
                // Adding each tick length to both components of the base radius gives the outer
                // end radius for large, small and middle ticks.
                Vector CenterPoint1 = new Vector(Center.X + _LRValue, Center.Y + _LRValue);
                Vector CenterPoint2 = new Vector(Center.X + _SRValue, Center.Y + _SRValue);
                Vector MidPoint2 = new Vector(Center.X + MiddleRulerValue, Center.Y + MiddleRulerValue);
                Vector _p2 = new Vector(_LRValue + MiddleRulerValue, _LRValue + MiddleRulerValue);
                Vector _p3 = new Vector(_LRValue + _SRValue, _LRValue + _SRValue);


                System.Windows.Point a = new System.Windows.Point();
                System.Windows.Point b = new System.Windows.Point();
                double _Angle = StartAngle;

                // Border circle around the plot area, drawn with quality render options that are
                // reset straight afterwards.
                if (g != null)
                {
                    Var.RenderTempData(g);
                    Var.RenderOption(g, RenderTypes.QualityDrawing1);
                    ExtensionDrawing.DrawEllipseCenter(g, Border, (float)PiePannelPoint.X, (float)PiePannelPoint.Y, ((float)LargeRulerR.Width), (float)LargeRulerR.Height);
                    Var.RenderTempResetData(g);
                }
                else
                {
                    EllipseGeometry geometry = new EllipseGeometry(PiePannelPoint, LargeRulerR.Width / 2, LargeRulerR.Height / 2);
                    gr.DrawGeometry(null, ExtensionDrawing.ToMediaPen(Border), geometry);
                }
                // Render options are set again for the tick loop and reset once it ends.
                Var.RenderTempData(g);
                Var.RenderOption(g, RenderTypes.QualityDrawing1);

                int _LargeCount = 1;
                if (Shape == BD_PiePannelShape.Ellipse) _LargeCount = 0;
                // This is integer division: 12 large ticks give 30 degrees per label, 7 give 51,
                // and a RulerLargeCount of zero throws and ends drawing in the catch block.
                double XValueLargeSKIP = 360 / (RulerLargeCount - _LargeCount);
                float XValueCount = 0;

                // Tick i sits at Interval * i from _Angle; with RulerSmallCount 4 every fifth tick
                // (i = 0, 5, 10, ...) is a large, labelled tick.
                for (int i = 0; i < Divition; i++)
                {
                    double _Orignal_Angle = Interval * i;
                    // ShowSmallLine is false in this method, so this first branch is always the
                    // one taken.
                    if (RulerSmallCount % 2 == 0 || ShowSmallLine == false)
                    {
                        if (i % (RulerSmallCount + 1) == 0)
                        {
                            // a lies on the plot circle and b on the outer end of a large tick;
                            // both are rotated by the start angle.
                            a = MathEx.Ellipse_EllipseCircum(PiePannelPoint, Center, _Orignal_Angle, _Angle);
                            b = MathEx.Ellipse_EllipseCircum(PiePannelPoint, CenterPoint1, _Orignal_Angle, _Angle);
                            //항목 표시
                            GraphTextGDI ctxD = new GraphTextGDI();

                            ctxD.FontFamily = new System.Drawing.FontFamily(RulerChar.FontName);
                            ctxD.FontSize = (float)RulerChar.FontSizes;
                            ctxD.FontColor = new System.Drawing.SolidBrush(RulerChar.ForeColor);
                            System.Drawing.FontStyle FStyle = System.Drawing.FontStyle.Regular;
                            if (RulerChar.FontItalic) FStyle |= System.Drawing.FontStyle.Italic;
                            if (RulerChar.FontBold) FStyle |= System.Drawing.FontStyle.Bold;
                            if (RulerChar.StrikeThought) FStyle |= System.Drawing.FontStyle.Strikeout;
                            if (RulerChar.UnderLine) FStyle |= System.Drawing.FontStyle.Underline;
                            ctxD.FontStyle = FStyle;
                            // The label is turned to the angle from the center to the tick end and
                            // placed one font size further out along that line.
                            ctxD.Angle = MathEx.Point_GradeAngle(PiePannelPoint, b);
                            System.Windows.Point MPoint2 = MathEx.Point_NextPoint(b, ctxD.Angle, ctxD.FontSize);
                            // An empty format falls back to F0; the parameter itself is
                            // overwritten, so later labels reuse the fallback.
                            if (RulerFormat.IsNullOrEmpty()) RulerFormat = "F0";
                            // Labels count up from 0 by the label step, giving 0, 30, 60 and so on
                            // for 12 large ticks.
                            string s = (XValueCount * XValueLargeSKIP).ToString(RulerFormat);
                            if (g != null)
                                DrawGDIStringDirect(s, MPoint2.ToPointF(), ctxD);
                            else
                                DrawWPFStringDirect(s, MPoint2, ctxD);
                            XValueCount++;

                            // Each large tick also gets a dotted spoke from the circle back to the
                            // center.
                            DrawLineDirect(new System.Drawing.Pen(RulerPen.Color, 1.1F) { DashStyle = DashStyle.Dot }, a, PiePannelPoint);
                        }
                        else
                        {
                            a = MathEx.Ellipse_EllipseCircum(PiePannelPoint, Center, _Orignal_Angle, _Angle);
                            b = MathEx.Ellipse_EllipseCircum(PiePannelPoint, CenterPoint2, _Orignal_Angle, _Angle);
                        }
                    }
                    else
                    {
                        if (i % (RulerSmallCount + 1) == 0)
                        {
                            a = MathEx.Ellipse_EllipseCircum(PiePannelPoint, Center, _Orignal_Angle, _Angle);


                            b = MathEx.Ellipse_EllipseCircum(PiePannelPoint, CenterPoint1, _Orignal_Angle, _Angle);
                        }
                        else
                        {
                            // In this branch middle marks fall every MiddleDataInfo[0] ticks
                            // between large ones; other ticks are small.
                            if (i % MiddleDataInfo[0] == 0)
                            {
                                a = MathEx.Ellipse_EllipseCircum(PiePannelPoint, Center, _Orignal_Angle, _Angle);
                                b = MathEx.Ellipse_EllipseCircum(PiePannelPoint, MidPoint2, _Orignal_Angle, _Angle);
                            }
                            else
                            {
                                a = MathEx.Ellipse_EllipseCircum(PiePannelPoint, Center, _Orignal_Angle, _Angle);
                                b = MathEx.Ellipse_EllipseCircum(PiePannelPoint, CenterPoint2, _Orignal_Angle, _Angle);
                            }
                        }
                    }
                    // Every tick, large or small, is stroked here from a to b with RulerPen.
                    DrawLineDirect(RulerPen, a, b);
                }
                Var.RenderTempResetData(g);

                // Culling is turned off so ruler and grid pieces near the screen edge are not
                // dropped; it is turned back on at the end.
                CheckVisibleScreenLine = false;
                // Both axes get the same Value_Min to Value_Max range because the value ruler is
                // drawn along a radius.
                MathMainData MathResult = new MathMainData()
                {
                    yMin = Value_Min,
                    yMax = Value_Max,
                    xMin = Value_Min,
                    xMax = Value_Max
                };
                Rect _MaxRect = SmallRulerR;
                // The ruler's left edge sits left of SmallRulerR by the measured width of the
                // large tick length plus twice the font size, leaving room for ruler text.
                var _Lt = _MaxRect.X - MeasureWidth((_LRValue + (RulerChar.FontSizes * 2)));
                // The first limit covers the upper half of SmallRulerR and the second one, after
                // ClearLimit, the lower half, so the Y ruler is drawn twice with different flags.
                SetLimit(new Rect(_Lt, _MaxRect.Y, _MaxRect.Height * 0.5, _MaxRect.Width * 0.5)
                    , new Thickness(), MathResult);
                // YValue reads MathData after SetLimit, and takes YUnit as its range step only
                // when YUsedUnit is set.
                RulerTypesGDI YValue = new RulerTypesGDI(MathData.yMin, MathData.yMax);
                if (MathData.YUsedUnit)
                    YValue.RangeValue = MathData.YUnit;
                if (ShowDataRuler)
                {
                    DrawYRuler(YValue, LargeRuler, SmallRuler, false, true, true, false);
                }


                int XValueNumberTemp = XRullerLargeCount(LargeRuler, SmallRuler);
                // Grid circle spacing is the plot width over the ruler's large count; with 160 px
                // and 4 this is 40, drawing circles at 40, 80 and 120.
                double XValueLargeRealDatas = LargeRulerR.Width / XValueNumberTemp;
                double loopValue = XValueLargeRealDatas;
                int k = 0;
                // A zero count makes the spacing infinite and skips the grid; the loop also stops
                // after 100 circles or once the next size reaches the width.
                if (!(XValueLargeRealDatas.isNaNOrInfinity()))
                {
                    if (XValueLargeRealDatas != 0)
                        for (; LargeRulerR.Width > loopValue; )
                        {
                            if (!(k < 100)) break;
                            double _LoopValue = loopValue;
                            if (_LoopValue >= LargeRulerR.Width) break;
                            DrawEllipseDirect(new System.Drawing.Pen(RulerPen.Color, 1.1F) { DashStyle = DashStyle.Dot }, PiePannelPoint.X, PiePannelPoint.Y, _LoopValue);
                            loopValue += XValueLargeRealDatas;
                            k++;
                        }
                }
                ClearLimit();
                SetLimit(new Rect(_Lt, _MaxRect.Y + (_MaxRect.Height * 0.5), _MaxRect.Height * 0.5, _MaxRect.Width * 0.5)
                    , new Thickness(), MathResult);
                if (ShowDataRuler)
                {
                    DrawYRuler(YValue, LargeRuler, SmallRuler, false, true, false, true);
                }
                ClearLimit();
                if (ShowDataRuler)
                {

                    if (Value_Min.isNaNOrInfinity() == false && Value_Max.isNaNOrInfinity() == false)
                    {
                        CheckVisibleScreenLine = false;
                        // Vertical axis line at the ruler's left edge, drawn with culling off so
                        // it is not clipped away.
                        DrawLine(Border, new System.Windows.Point(_Lt, _MaxRect.Top), new System.Windows.Point(_Lt, _MaxRect.Bottom));

                        CheckVisibleScreenLine = true;

                    }
                }
                CheckVisibleScreenLine = true;
            }
            catch (Exception ex)
            {
                // Errors are reported through Exception with the current method name and are not
                // rethrown.
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Draws an X marker as four 2 px strokes from the point to the corners of a 10 by 10 box
        /// centred on it (r2 is 5).
        /// </summary>
        private void PolarLastPointDraw(System.Windows.Point StarPoint, Color ValueColor)
        {
            const float r = 10f; //반지름
            float r2 = r / 2f;

            System.Windows.Rect _ellipse_last = new System.Windows.Rect(StarPoint.X - r2, StarPoint.Y - r2, r, r);
            System.Windows.Point _elec = new System.Windows.Point(_ellipse_last.X + (_ellipse_last.Width / 2), _ellipse_last.Y + (_ellipse_last.Height / 2));
            System.Drawing.Pen pen = new System.Drawing.Pen(ValueColor, 2);
            DrawLineDirect(pen, _elec, new System.Windows.Point(_ellipse_last.Left, _ellipse_last.Top));
            DrawLineDirect(pen, _elec, new System.Windows.Point(_ellipse_last.Right, _ellipse_last.Bottom));
            DrawLineDirect(pen, _elec, new System.Windows.Point(_ellipse_last.Right, _ellipse_last.Top));
            DrawLineDirect(pen, _elec, new System.Windows.Point(_ellipse_last.Left, _ellipse_last.Bottom));
        }
        /// <summary>
        /// Converts one sample to a screen point: radius is RealDatas * (ValueAmp - Value_Min), so
        /// 2 px per unit, amplitude 25 and minimum 5 give 40 px, then Location picks the zero-angle
        /// side.
        /// </summary>
        private System.Windows.Point PolarDataCalCul(double RealDatas, double Value_Min, double RealAngleOffset, System.Windows.Point ValueCenter, double ValueAmp, double ValuePhase, bool CounterClockWise, BD_PiePannelShapeLoaction Location)
        {
            double Orignalresult = 0;
            Orignalresult = RealDatas * (ValueAmp - Value_Min);
            double angle = ValuePhase;
            EllipseDirection direction = EllipseDirection.Clockwise;
            if (CounterClockWise) direction = EllipseDirection.Counterclockwise;
            else direction = EllipseDirection.Clockwise;

            AngleStart AngleStart = AngleStart.Top;
            // A Location outside the four listed cases leaves the zero angle at Top.
            switch (Location)
            {
                case BD_PiePannelShapeLoaction.Left:
                    AngleStart = AngleStart.Left;
                    break;
                case BD_PiePannelShapeLoaction.Top:
                    AngleStart = AngleStart.Top;
                    break;
                case BD_PiePannelShapeLoaction.Right:
                    AngleStart = AngleStart.Right;
                    break;
                case BD_PiePannelShapeLoaction.Bottom:
                    AngleStart = AngleStart.Bottom;
                    break;

            }

            System.Windows.Point _ResutPoint = DrawEllipsecCalCulPoint(ValueCenter, Orignalresult, angle, direction, AngleStart, RealAngleOffset);
            return _ResutPoint;
        }
        /// <summary>
        /// Turns a length and angle into a point around GraphCenter; counter-clockwise mirrors the
        /// angle as 360 - Angle, so 30 becomes 330, before the same clockwise projection.
        /// </summary>
        private System.Windows.Point DrawEllipsecCalCulPoint(System.Windows.Point GraphCenter, double Length, double Angle, EllipseDirection Direct, AngleStart AngleDirect, double AngleOffSet = 0)
        {
            System.Windows.Point resultPoint = new System.Windows.Point();

            // If Direct matches neither case the returned point stays at (0, 0).
            switch (Direct)
            {
                case EllipseDirection.Clockwise:
                    resultPoint = MathEx.Point_NextPoint(GraphCenter, Angle, Length, AngleDirect, AngleOffSet);
                    break;
                case EllipseDirection.Counterclockwise:
                    resultPoint = MathEx.Point_NextPoint(GraphCenter, 360 - Angle, Length, AngleDirect, AngleOffSet);
                    break;
            }
            return resultPoint;
        }
        /// <summary>
        /// Maps a point back to its angle from GraphCenter, passing the matching AngleCourse so the
        /// result is measured in the same direction used when plotting.
        /// </summary>
        private double DrawEllipsecTransCalCulPoint(System.Drawing.PointF GraphCenter, System.Drawing.PointF DataPoint, EllipseDirection Direct, AngleStart AngleDirect, double AngleOffSet = 0)
        {
            double degreeAngle = 0;

            switch (Direct)
            {
                case EllipseDirection.Counterclockwise:
                    degreeAngle = MathEx.Point_GradeAngle(GraphCenter, DataPoint, AngleDirect, AngleCourse.CounterClockwise, AngleOffSet);
                    break;
                case EllipseDirection.Clockwise:
                    degreeAngle = MathEx.Point_GradeAngle(GraphCenter, DataPoint, AngleDirect, AngleCourse.Clockwise, AngleOffSet);
                    break;
            }
            return degreeAngle;
        }
        /// <summary>
        /// Converts region start and end angles into fan-shape angles and a direction, with base
        /// angles and formulas that differ between the branch taken when g is set and the branch
        /// taken when it is not.
        /// </summary>
        private FanShapeAngleData FanShape_AngleTrans(float AngleDataStart, float AngleDataEnd, EllipseDirection direct, BD_PiePannelShapeLoaction location, double RealAngleOffset)
        {
            FanShapeAngleData Result = new FanShapeAngleData();
            if (g != null)
            {
                double tempAngleDataStart = 0;
                double tempAngleDataEnd = 0;
                EllipseDirection tempDirection = EllipseDirection.Counterclockwise;
                switch (direct)
                {
                    case EllipseDirection.Counterclockwise:
                        {
                            tempDirection = EllipseDirection.Counterclockwise;
                            float TempAngle = 0;
                            // Base angle by zero side: Top 90, Bottom 270, Left 180, Right 0.
                            switch (location)
                            {
                                case BD_PiePannelShapeLoaction.Top:
                                    TempAngle = 90;
                                    break;
                                case BD_PiePannelShapeLoaction.Bottom:
                                    TempAngle = 270;
                                    break;
                                case BD_PiePannelShapeLoaction.Left:
                                    TempAngle = 180;
                                    break;
                                case BD_PiePannelShapeLoaction.Right:
                                    TempAngle = 0;
                                    break;
                            }
                            // The incoming angles already include RealAngleOffset, so subtracting
                            // it twice leaves it once with the opposite sign; Top, 30 to 90 and no
                            // offset give 120 to 180.
                            tempAngleDataStart = AngleDataStart + TempAngle - (RealAngleOffset * 2);
                            tempAngleDataEnd = AngleDataEnd + TempAngle - (RealAngleOffset * 2);

                        }
                        break;
                    case EllipseDirection.Clockwise:
                        {
                            // This clockwise case also reports counter-clockwise and reflects the
                            // span instead.
                            tempDirection = EllipseDirection.Counterclockwise;
                            float TempAngle = 0;

                            switch (location)
                            {
                                case BD_PiePannelShapeLoaction.Top:
                                    TempAngle = 90;
                                    break;
                                case BD_PiePannelShapeLoaction.Bottom:
                                    TempAngle = 270;
                                    break;
                                case BD_PiePannelShapeLoaction.Left:
                                    TempAngle = 180;
                                    break;
                                case BD_PiePannelShapeLoaction.Right:
                                    TempAngle = 0;
                                    break;
                            }


                            // Reduces to base minus the other end; Top, 30 to 90 gives 90 - 90 = 0
                            // and 90 - 30 = 60, a span of the same width mirrored about the base.
                            tempAngleDataStart = (AngleDataStart + TempAngle) - AngleDataEnd - AngleDataStart;
                            tempAngleDataEnd = (AngleDataEnd + TempAngle) - AngleDataEnd - AngleDataStart;
                        }
                        break;
                }
                Result.dr = tempDirection;
                Result.tempAngleDataStart = tempAngleDataStart;
                Result.tempAngleDataEnd = tempAngleDataEnd;
            }
            else
            {
                double tempAngleDataStart = 0;
                double tempAngleDataEnd = 0;
                switch (direct)
                {
                    case EllipseDirection.Counterclockwise:
                        {
                            float TempAngle = 0;
                            switch (location)
                            {
                                case BD_PiePannelShapeLoaction.Left:
                                    TempAngle = 180;
                                    break;

                                case BD_PiePannelShapeLoaction.Top:
                                    TempAngle = 90;
                                    break;
                                case BD_PiePannelShapeLoaction.Right:
                                    TempAngle = 0;
                                    break;
                                case BD_PiePannelShapeLoaction.Bottom:
                                    TempAngle = 270;
                                    break;
                            }
                            tempAngleDataStart = AngleDataStart + TempAngle - (RealAngleOffset * 2);
                            tempAngleDataEnd = AngleDataEnd + TempAngle - (RealAngleOffset * 2);

                        }
                        break;
                    case EllipseDirection.Clockwise:
                        {
                            float TempAngle = 0;
                            // When g is null, clockwise uses its own bases (Left 270, Top 0, Right
                            // 90, Bottom 180), does not subtract the offset, and keeps the given
                            // direction.
                            switch (location)
                            {

                                case BD_PiePannelShapeLoaction.Left:
                                    TempAngle = 270;
                                    break;
                                case BD_PiePannelShapeLoaction.Top:
                                    TempAngle = 0;
                                    break;
                                case BD_PiePannelShapeLoaction.Right:
                                    TempAngle = 90;
                                    break;
                                case BD_PiePannelShapeLoaction.Bottom:
                                    TempAngle = 180;
                                    break;
                            }

                            tempAngleDataStart = AngleDataStart + TempAngle;
                            tempAngleDataEnd = AngleDataEnd + TempAngle;
                        }
                        break;
                }

                Result.dr = direct;
                Result.tempAngleDataStart = tempAngleDataStart;
                Result.tempAngleDataEnd = tempAngleDataEnd;
            }
            return Result;
        }
        /// <summary>
        /// Fills a ring sector: the outer fan has diameter LargeValue and the inner fan diameter 2
        /// * SmallValue, and only the part between them is painted at alpha 180.
        /// </summary>
        private void DrawRegionCore(System.Drawing.RectangleF Rect, float SmallValue, float LargeValue, float AngleDataStart, float AngleDataEnd, EllipseDirection direct, BD_PiePannelShapeLoaction location, double RealAngleOffset, Color ValueColorData)
        {
            Color ValueColor = Color.FromArgb(180, ValueColorData);
            const float r = 10f; //반지름
            float r2 = r / 2f;

            System.Drawing.PointF center = new System.Drawing.PointF(Rect.X + (Rect.Width / 2f), Rect.Y + (Rect.Height / 2f));


            // SmallValue is a radius, so it is doubled to a diameter and capped at the rectangle
            // width so the inner fan never exceeds the plot.
            float tempLarge = SmallValue * 2f;
            if (tempLarge > Rect.Width) tempLarge = Rect.Width;
            float fin_wid = tempLarge;
            float fin_hgt = tempLarge;

            float fin_small_wid = fin_wid / 2;
            float fin_small_height = fin_hgt / 2;
            FanShapeAngleData Data = FanShape_AngleTrans(AngleDataStart, AngleDataEnd, direct, location, RealAngleOffset);
            if (g != null)
            {
                // A zero-width span would give an empty fan, so nothing is drawn.
                if (Data.tempAngleDataStart == Data.tempAngleDataEnd) return;
                GraphicsPath p2 = GraphicsPath_FanShape(new System.Windows.Rect(center.X - (LargeValue * 0.5), center.Y - (LargeValue * 0.5), (double)LargeValue, (double)LargeValue), Data.tempAngleDataStart, Data.tempAngleDataEnd, Data.dr);
                GraphicsPath p1 = GraphicsPath_FanShape(new System.Windows.Rect(center.X - (tempLarge * 0.5), center.Y - (tempLarge * 0.5), (double)tempLarge, (double)tempLarge), Data.tempAngleDataStart, Data.tempAngleDataEnd, Data.dr);
                // With a zero inner diameter no clip is set and the whole outer fan is filled as a
                // pie slice.
                if (!(tempLarge == 0))
                {
                    System.Drawing.Drawing2D.GraphicsPath _Gr1 = new System.Drawing.Drawing2D.GraphicsPath();
                    _Gr1.AddPath(p2, false);
                    _Gr1.AddPath(p1, false);
                    // Both fans in one path use the default alternate fill mode, so the clip
                    // region is the outer fan minus the inner one.
                    g.SetClip(_Gr1, CombineMode.Intersect);
                }
                g.FillPath(new System.Drawing.SolidBrush(ValueColor), p2);
                // The clip is reset only when it was set, leaving the caller's clip untouched
                // otherwise.
                if (!(tempLarge == 0)) g.ResetClip();
            }
            else
            {
                if (Data.tempAngleDataStart == Data.tempAngleDataEnd) return;
                System.Windows.Media.GeometryGroup _g = Geometry_FanShape(new System.Windows.Rect(center.X - (LargeValue * 0.5), center.Y - (LargeValue * 0.5), (double)LargeValue, (double)LargeValue), Data.tempAngleDataStart, Data.tempAngleDataEnd, direct);
                System.Windows.Media.GeometryGroup _g1 = Geometry_FanShape(new System.Windows.Rect(center.X - (tempLarge * 0.5), center.Y - (tempLarge * 0.5), (double)tempLarge, (double)tempLarge), Data.tempAngleDataStart, Data.tempAngleDataEnd, direct);


                // Xor of the outer and inner fans gives the ring as a clip; it is pushed only when
                // an inner fan exists, and popped to match after drawing.
                if (!(tempLarge == 0)) gr.PushClip(new System.Windows.Media.CombinedGeometry(System.Windows.Media.GeometryCombineMode.Xor, _g, _g1));
                gr.DrawGeometry(ValueColor.ToSolidColorBrush(0), null, _g);
                if (!(tempLarge == 0)) gr.Pop();
            }
        }
    }
}
