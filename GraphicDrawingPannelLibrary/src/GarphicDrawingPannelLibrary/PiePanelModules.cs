/*
 * Draws WPF dial gauges into a DrawingContext: full circles, 270-degree dials, half-disks and
 * quarter dials, each with tick marks on an elliptical ruler and either filled pie sectors or a
 * filled background with a shaped needle and a centre pin. DrawEllipsePiePanel drives the drawing.
 * It insets the given rectangle, then asks cPoint, eRadius, sRadius, RangeOfAngle and StartAngle
 * for the centre, radii, sweep and start angle of the chosen shape and direction, and counts ticks
 * with Number_RulerMarkings and Info_MiddleMark. Tick point pairs are turned into geometry by
 * GeoGroup_RoundRuler and needle outlines by pthGeo_Pin, and every filled shape is pulled toward
 * the centre by a ScaleTransform from FixedScale so it sits inside the tick band. MarkPoint
 * repeats the same layout without drawing and returns only the outer ends of the big ticks, pushed
 * out by a gap. Calls share no state, but the pie path changes the LineJoin and MiterLimit of the
 * caller's PieBorder pen.
 */
using sydetro;
using static sydetro.iasm;
using Convert = System.Convert;
using ixsaFen = sydetro.ixsaFen;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GarphicDrawingPannelLibrary
{
    /// <summary>
    /// Holds only static members. Every method takes its geometry and settings as arguments and
    /// draws from them or returns a result, so the methods can be called in any order.
    /// </summary>
    public static class PiePanelModules
    {
        /// <summary>
        /// Appearance settings for the needle and centre pin, read only when DrawEllipsePiePanel
        /// draws a non-pie panel. A null argument there is replaced by an instance holding these
        /// defaults. The size fields are percentages, not drawing units.
        /// </summary>
        public class NiddleInfo
        {
            public Brush PinFillColor = Brushes.Red;
            public Brush PinBorderColor = Brushes.Azure;
            /// <summary>
            /// Pin radius as a percentage of the panel's ControlSpace margin. A 200-wide Full panel
            /// has a ControlSpace of 20, so the default 50 gives a pin radius of 10.
            /// </summary>
            public double PinSizeRate = 50d;
            public Brush NiddleBorderColor = Brushes.DarkOrange;
            public Brush NiddleFillColor = Brushes.GreenYellow;
            /// <summary>
            /// Also a percentage of ControlSpace, used as the sideways offset of the needle's edges
            /// from its centre line. On that 200-wide panel the default 10 gives 2, so most shapes
            /// end up 4 wide.
            /// </summary>
            public double NiddleThickness = 10d;
            /// <summary>
            /// Percentage of the distance from the centre to the sweep end that the needle reaches.
            /// At 100 the tip sits on the outer ellipse; at 80 it is pulled in by a fifth of that
            /// distance.
            /// </summary>
            public double NiddleLenRate = 100d;
        }

        //將點陣列兩兩成對組成標記線，每對的第一點為起始點，第二點為結束點
        public static GeometryGroup GeoGroup_RoundRuler(Point[] RPoint)
        {
            // Reads the array in pairs from index 0, and each pair becomes one figure that starts
            // at the first point, with segments to the first point and then the second. An odd
            // last point has no partner and is skipped, so 5 points yield 2 figures. All figures
            // share one PathGeometry, the group's single child, so the result is drawn as one
            // geometry with one pen.
            GeometryGroup retGeo = new GeometryGroup();//用來放入connect的容器
            PathGeometry path = new PathGeometry();
            PathFigure figure;
            LineSegment segment1, segment2;
            for (int x = 0; x < RPoint.Length - 1; x += 2)
            {
                segment1 = new LineSegment(RPoint[x], false);
                segment2 = new LineSegment(RPoint[x + 1], false);
                // Each figure is closed, so its outline also runs back from the pair's second
                // point to its first.
                figure = new PathFigure(RPoint[x], new PathSegment[] { segment1, segment2 }, true);
                path.Figures.Add(figure);
            }
            retGeo.Children.Add(path);
            return retGeo;
        }

        //算出中間Mark應該插的地方
        public static uint[] Info_MiddleMark(uint Number_BigMarkings, uint Number_SmallMarkings, bool IsNeedMiddle = false, bool IsEvenStartEnd = false)
        {
            // Slot 0 is the position of the middle tick within each run of small ticks, or 0 when
            // none is wanted. Slot 1 is Number_BigMarkings - 1 for an open sweep and
            // Number_BigMarkings for a closed ring. The drawing loops read slot 0 only when the
            // small count is odd and NeedMiddleMark is set, which is exactly when it is non-zero,
            // so their modulo by it never divides by zero.
            uint[] retArray = new uint[2];
            retArray[0] = 0;
            retArray[1] = 0;
            //已經知道奇數小標記的插入位置
            if (Number_SmallMarkings % 2 != 0 && IsNeedMiddle)
                for (int x = 0; x <= Number_SmallMarkings; x++)
                {
                    // The loop stops at the first x where 2x+1 is a multiple of the odd count S,
                    // which is x = (S-1)/2. Slot 0 therefore ends as (S+1)/2: 1 for one small
                    // tick, 2 for three, 3 for five. Because twice that value equals S+1, its
                    // multiples that are not multiples of S+1 fall exactly halfway between two big
                    // ticks.
                    retArray[0] = Convert.ToUInt32(x + 1);
                    if ((2 * x + 1) % Number_SmallMarkings == 0)
                        break;
                }
            else
                retArray[0] = 0;
            //已經知道中間Mark的結束點位置
            if (IsEvenStartEnd == false)
                retArray[1] = Number_BigMarkings - 1;
            else
                retArray[1] = Number_BigMarkings;
            return retArray;
        }

        ///游標標記總個數
        public static uint Number_RulerMarkings(uint Number_BigMarkings, uint Number_SmallMarkings, bool IsEvenStartEnd = false)
        {
            // Counts every tick on the ruler. An open sweep has one gap fewer than it has big
            // ticks, so Big=5 and Small=4 give 5 + 4*4 = 21. A closed 360-degree ring has as many
            // gaps as big ticks, because the last gap wraps back to the first tick, giving 5 + 5*4
            // = 25.
            uint retVal = 0;
            if (IsEvenStartEnd)
                retVal = Number_BigMarkings + Number_BigMarkings * Number_SmallMarkings;
            else
                retVal = Number_BigMarkings + (Number_BigMarkings - 1) * Number_SmallMarkings;
            return retVal;
        }

        //畫出圓餅錶盤
        public static void DrawEllipsePiePanel(ProjectData Pdata, System.Windows.Media.DrawingContext gr
            , Rect m_Area, bool isPie, uint Num_BigMark, uint Num_SmallMark, int LargeRullerLen
            , int SmallRullerLen, Pen MarkBorder, double Value_Min, double Value_Max, double Value_Real, NiddleShape ShapeStyle, int BlinkCounter
            , FillSetting Color_Fill, FillSetting Color_RemainFill, BlinkSetting RulerBlink
            , Pen PieBorder, bool CounterClockWise = false, bool NeedMiddleMark = false, PiePannelShape m_Type = PiePannelShape.Full, PiePannelShapeLoaction followDirection = PiePannelShapeLoaction.LeftBottom, NiddleInfo Info = null)
        {
            // The drawing runs in one pass in a fixed order: layout rectangles and centre, value
            // angle, ticks, then the remaining and value sectors for pie panels, then the border,
            // then the background, needle and pin for non-pie panels. Later steps reuse values
            // from earlier ones, so the steps cannot be reordered freely. Several layout checks
            // return early and draw nothing at all.
            Rect area;
            area = new Rect();
            // Stays 0 for pie panels. For other panels it is set to the inset margin chosen below,
            // and later it scales the pin radius and the needle thickness; a 200-wide Full panel
            // gives 20.
            double ControlSpace = 0d;//這個參數代表由於PieBorder的關係而造成的錶盤半徑縮减，必須要減去這個數值
            //依照形狀判斷方式
            if (isPie)
            {
                // Pie panels draw straight into the given rectangle with no inset, whatever the
                // shape.
                area = m_Area;
            }
            else
            {
                switch (m_Type)
                {
                    case PiePannelShape.Full:
                    case PiePannelShape.Round:
                        area = m_Area;
                        // Full and Round keep the rectangle as it is but set ControlSpace to a
                        // tenth of its width, computed as 0.2 of the width halved; 200 wide gives
                        // 20.
                        ControlSpace = m_Area.Width * 0.2f / 2.0;
                        break;
                    // For Horizontal, the corner directions match no case, so area stays the
                    // zero-size Rect created above.
                    case PiePannelShape.Horizontal:
                        switch (followDirection)
                        {
                            case PiePannelShapeLoaction.LeftBottom:
                            case PiePannelShapeLoaction.TopLeft:
                                // Half-disk shapes shrink the rectangle by 10% of each dimension
                                // on every side, so 200x120 becomes 160x96 at an offset of
                                // (20,12). ControlSpace takes the vertical inset (12) for
                                // LeftBottom and TopLeft, and the horizontal inset (20) for
                                // RightTop and BottomRight.
                                double De3x = m_Area.Width * 0.1f;
                                double De3y = m_Area.Height * 0.1f;
                                double W3 = m_Area.Width - De3x * 2;
                                double H3 = m_Area.Height - De3y * 2;
                                // If an inset dimension comes out negative, the method returns
                                // without drawing anything.
                                if (W3 < 0)
                                    return;
                                if (H3 < 0)
                                    return;
                                area = new Rect(new Point(m_Area.X + De3x, m_Area.Y + De3y), new Size(W3, H3));
                                ControlSpace = De3y * 2.0 / 2.0;
                                break;
                            case PiePannelShapeLoaction.RightTop:
                            case PiePannelShapeLoaction.BottomRight:
                                double De4x = m_Area.Width * 0.1f;
                                double De4y = m_Area.Height * 0.1f;
                                double W4 = m_Area.Width - De4x * 2;
                                double H4 = m_Area.Height - De4y * 2;
                                if (W4 < 0)
                                    return;
                                if (H4 < 0)
                                    return;
                                area = new Rect(new Point(m_Area.X + De4x, m_Area.Y + De4y), new Size(W4, H4));
                                ControlSpace = De4x * 2.0 / 2.0;
                                break;
                        }
                        break;
                    // Vertical uses the same 10% insets. Its default branch covers the corner
                    // directions (LeftTop, TopRight, BottomLeft, RightBottom) and insets both axes
                    // by 10% of the width, so a non-square rectangle loses the same amount from
                    // its height as from its width.
                    case PiePannelShape.Vertical:
                        switch (followDirection)
                        {
                            case PiePannelShapeLoaction.LeftBottom:
                            case PiePannelShapeLoaction.TopLeft:
                                double De5x = m_Area.Width * 0.1f;
                                double De5y = m_Area.Height * 0.1f;
                                double W5 = m_Area.Width - De5x * 2;
                                double H5 = m_Area.Height - De5y * 2;
                                if (W5 < 0)
                                    return;
                                if (H5 < 0)
                                    return;
                                area = new Rect(new Point(m_Area.X + De5x, m_Area.Y + De5y), new Size(W5, H5));
                                ControlSpace = De5y * 2.0 / 2.0;
                                break;
                            case PiePannelShapeLoaction.RightTop:
                            case PiePannelShapeLoaction.BottomRight:
                                double De6x = m_Area.Width * 0.1f;
                                double De6y = m_Area.Height * 0.1f;
                                double W6 = m_Area.Width - De6x * 2;
                                double H6 = m_Area.Height - De6y * 2;
                                if (W6 < 0)
                                    return;
                                if (H6 < 0)
                                    return;
                                area = new Rect(new Point(m_Area.X + De6x, m_Area.Y + De6y), new Size(W6, H6));
                                ControlSpace = De6x * 2.0 / 2.0;
                                break;
                            default:
                                double De7 = m_Area.Width * 0.1f;
                                double W7 = m_Area.Width - De7 * 2;
                                double H7 = m_Area.Height - De7 * 2;
                                if (W7 < 0)
                                    return;
                                if (H7 < 0)
                                    return;
                                area = new Rect(new Point(m_Area.X + De7, m_Area.Y + De7), new Size(W7, H7));
                                ControlSpace = De7 * 2.0 / 2.0;
                                break;
                        }
                        break;
                }
            }
            // The pivot depends on shape and direction. It is the middle of the rectangle for Full
            // and Round, the midpoint of one edge for half-disks, and a corner for the Vertical
            // corner directions; cPoint holds the exact mapping.
            Point center = cPoint(area, m_Type, followDirection);
            // ControllLineLen is the depth of the ring reserved for ticks. The ruler's inner
            // radius is the outer radius minus this value, and LargeRullerLen and SmallRullerLen
            // are percentages of it. It also feeds FixedScale, which pulls the fills in by that
            // depth.
            double ControllLineLen = 0.0d;
            Rect RulerArea = area;
            switch (m_Type)
            {
                case PiePannelShape.Full:
                    // Full and Round reserve a tenth of the area's width all round. The width
                    // check cannot fail for a non-negative width, but the height check can: a
                    // 200x30 area gives a band of 20, leaving 30 - 40 = -10, so a flat, wide Full
                    // or Round rectangle draws nothing.
                    ControllLineLen = area.Width * 0.1f;
                    double W8 = RulerArea.Width - ControllLineLen * 2;
                    double H8 = RulerArea.Height - ControllLineLen * 2;
                    if (W8 < 0)
                        return;
                    if (H8 < 0)
                        return;
                    RulerArea = new Rect(new Point(RulerArea.X + ControllLineLen, RulerArea.Y + ControllLineLen), new Size(W8, H8));
                    break;
                case PiePannelShape.Round:
                    ControllLineLen = area.Width * 0.1f;
                    double W9 = RulerArea.Width - ControllLineLen * 2;
                    double H9 = RulerArea.Height - ControllLineLen * 2;
                    if (W9 < 0)
                        return;
                    if (H9 < 0)
                        return;
                    RulerArea = new Rect(new Point(RulerArea.X + ControllLineLen, RulerArea.Y + ControllLineLen), new Size(W9, H9));
                    break;
                case PiePannelShape.Horizontal:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                        case PiePannelShapeLoaction.TopLeft:
                            // Half-disks size the band from one axis: 20% of the height for
                            // LeftBottom and TopLeft, and 20% of the width for RightTop and
                            // BottomRight. The width check subtracts two bands and the height
                            // check only one. Any other direction leaves the band at 0.
                            ControllLineLen = area.Height * 0.2f;
                            break;
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.BottomRight:
                            ControllLineLen = area.Width * 0.2f;
                            break;
                    }
                    double W10 = RulerArea.Width - ControllLineLen * 2;
                    double H10 = RulerArea.Height - ControllLineLen * 1;
                    if (W10 < 0)
                        return;
                    if (H10 < 0)
                        return;
                    if (isPie)
                        RulerArea = new Rect(new Point(RulerArea.X + ControllLineLen, RulerArea.Y + ControllLineLen), new Size(W10, H10));
                    else
                        RulerArea = new Rect(new Point(RulerArea.X + ControllLineLen, RulerArea.Y + ControllLineLen), new Size(W10, H10));
                    break;
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        // The Vertical corner directions take 20% of the height as the band and
                        // require the area to fit two bands in each direction. The half-disk
                        // directions below repeat the Horizontal rules.
                        case PiePannelShapeLoaction.LeftTop:
                        case PiePannelShapeLoaction.BottomLeft:
                        case PiePannelShapeLoaction.RightBottom:
                        case PiePannelShapeLoaction.TopRight:
                            ControllLineLen = area.Height * 0.2f;
                            double W11 = RulerArea.Width - ControllLineLen * 2;
                            double H11 = RulerArea.Height - ControllLineLen * 2;
                            if (W11 < 0)
                                return;
                            if (H11 < 0)
                                return;
                            RulerArea = new Rect(new Point(RulerArea.X + ControllLineLen, RulerArea.Y + ControllLineLen), new Size(W11, H11));
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                        case PiePannelShapeLoaction.BottomRight:
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.LeftBottom:
                            switch (followDirection)
                            {
                                case PiePannelShapeLoaction.LeftBottom:
                                case PiePannelShapeLoaction.TopLeft:
                                    ControllLineLen = area.Height * 0.2f;
                                    break;
                                case PiePannelShapeLoaction.RightTop:
                                case PiePannelShapeLoaction.BottomRight:
                                    ControllLineLen = area.Width * 0.2f;
                                    break;
                            }
                            double W12 = RulerArea.Width - ControllLineLen * 2;
                            double H12 = RulerArea.Height - ControllLineLen * 1;
                            if (W12 < 0)
                                return;
                            if (H12 < 0)
                                return;
                            RulerArea = new Rect(new Point(RulerArea.X + ControllLineLen, RulerArea.Y + ControllLineLen), new Size(W12, H12));
                            break;
                    }
                    break;
            }
            // Sweep of the ruler in degrees: 360 for Full, 270 for Round, 180 for half-disks, 90
            // for the Vertical corner directions.
            double RangeOfAngle_BigRuler = RangeOfAngle(area, m_Type, followDirection, CounterClockWise);
            double Angle_LocalPoint;
            if (CounterClockWise)
            {
                double TempAngle = RangeOfAngle_BigRuler;
                // The four Vertical half-disk directions report a 180-degree range but show only
                // 90 degrees of it, so the value is mapped onto 90 instead. Together with the
                // 45-degree shift applied to StartAngleMarking below, this makes the arc occupy
                // the middle 90 degrees of the half-disk.
                if (m_Type == PiePannelShape.Vertical)
                {
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.TopLeft:
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.LeftBottom:
                        case PiePannelShapeLoaction.BottomRight:
                            TempAngle = 90;
                            break;
                    }
                }
                // The value becomes an offset angle from the start: the share of the span covered,
                // times the sweep, negated for counter-clockwise. Value_Real first passes through
                // MathEx.Value_Fix with the bounds. If that returns 25 on a 0 to 100 scale with a
                // 270 sweep, the offset is 67.5, or -67.5 counter-clockwise. Value_Max must differ
                // from Value_Min, otherwise the division yields a non-finite angle.
                Angle_LocalPoint = (MathEx.Value_Fix(Value_Min, Value_Max, Value_Real) - Value_Min) / (Value_Max - Value_Min) * TempAngle * -1;
            }
            else
            {
                double TempAngle = RangeOfAngle_BigRuler;
                if (m_Type == PiePannelShape.Vertical)
                {
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.TopLeft:
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.LeftBottom:
                        case PiePannelShapeLoaction.BottomRight:
                            TempAngle = 90;
                            break;
                    }
                }

                Angle_LocalPoint = (MathEx.Value_Fix(Value_Min, Value_Max, Value_Real) - Value_Min) / (Value_Max - Value_Min) * TempAngle;
            }
            // Absolute angle where the sweep begins. Tick, sector and needle angles are all
            // offsets added to it, or to StartAngleMarking.
            double StartRulerAngle = StartAngle(area, m_Type, followDirection, CounterClockWise);
            // A copy of the unbanded area. Sector radii and FixedScale are measured from it, so
            // fills start at the full outer radius and are then shrunk by the transform.
            Rect SolidArea = new Rect(area.TopLeft, area.BottomRight);

            //計算畫圓餅錶的位置
            double LargeRullerOffsetY = ControllLineLen / 100 * LargeRullerLen;//長標記線長
            double SmallRullerOffsetY = ControllLineLen / 100 * SmallRullerLen;//短標記線長
            double MiddleRullerOffsetY = SmallRullerOffsetY + Math.Abs(LargeRullerOffsetY - SmallRullerOffsetY) / 2;//中花樣標記半徑長
            // Ticks start on this inner ellipse and grow outward. For a 200x200 Full area, eRadius
            // is (100,100) and a band of 20 gives (80,80), so a big tick 16 long reaches 96. Both
            // axes lose the same amount, so an elliptical ruler keeps a constant tick depth.
            Vector RullerRadius = eRadius(area, m_Type, followDirection) + new Vector(-ControllLineLen, -ControllLineLen);
            bool isEvenStartEnd = false;
            // Only the full circle counts as closed, where the last gap wraps back to the first
            // tick. The exact comparison with 360 holds because RangeOfAngle returns whole-number
            // constants.
            if (RangeOfAngle_BigRuler == 360)
                isEvenStartEnd = true;
            else
                isEvenStartEnd = false;
            uint RulerNumber = Number_RulerMarkings(Num_BigMark, Num_SmallMark, isEvenStartEnd);//計算總標記線條數
            uint[] MiddleMarkInfo = Info_MiddleMark(Num_BigMark, Num_SmallMark, NeedMiddleMark, isEvenStartEnd);//目前已經知曉小標記的插入位置，以及中花樣標記的起始與結束位置
                                                                                                                //總角度RangeOfAngle_BigRuler除上RulerNumber為標記角差
            double AngleInterval_Ruler = 0;
            // The spacing between ticks comes from MathEx.Interval_ToCalculate, given the sweep
            // (90 for the Vertical half-disk directions), the total tick count, a fixed 100 and
            // the closed flag. Its sign is flipped for counter-clockwise, so tick x sits x
            // intervals away from the start in the direction of the sweep.
            if (m_Type == PiePannelShape.Vertical)
            {
                switch (followDirection)
                {
                    case PiePannelShapeLoaction.TopLeft:
                    case PiePannelShapeLoaction.RightTop:
                    case PiePannelShapeLoaction.LeftBottom:
                    case PiePannelShapeLoaction.BottomRight:
                        AngleInterval_Ruler = MathEx.Interval_ToCalculate(90d, Convert.ToInt32(RulerNumber), 100d, isEvenStartEnd);
                        break;
                    default:
                        AngleInterval_Ruler = MathEx.Interval_ToCalculate(RangeOfAngle_BigRuler, Convert.ToInt32(RulerNumber), 100d, isEvenStartEnd);
                        break;
                }
            }
            else
            {
                AngleInterval_Ruler = MathEx.Interval_ToCalculate(RangeOfAngle_BigRuler, Convert.ToInt32(RulerNumber), 100d, isEvenStartEnd);
            }
            if (CounterClockWise)
                AngleInterval_Ruler = AngleInterval_Ruler * -1;
            //計算出標記線的座標對並存入OutPoint當中
            List<Point> MarkingList = new List<Point>();
            // Outer ends of the three kinds of tick. Each adds its tick length to both radius
            // axes, so tick depth is the same on the long and the short axis of an ellipse.
            Vector RelaLong = new Vector(RullerRadius.X + LargeRullerOffsetY, RullerRadius.Y + LargeRullerOffsetY);
            Vector RelaShort = new Vector(RullerRadius.X + SmallRullerOffsetY, RullerRadius.Y + SmallRullerOffsetY);
            Vector RelaMiddle = new Vector(RullerRadius.X + MiddleRullerOffsetY, RullerRadius.Y + MiddleRullerOffsetY);

            double StartAngleMarking = 0d;
            // The Vertical half-disk directions start their ticks 45 degrees into the sweep, on
            // the side the sweep runs. LeftBottom clockwise, for example, starts at 180 + 45 = 225
            // and runs 90 degrees. Every other shape starts exactly at StartRulerAngle.
            if (m_Type == PiePannelShape.Vertical)
            {
                switch (followDirection)
                {
                    case PiePannelShapeLoaction.TopLeft:
                    case PiePannelShapeLoaction.RightTop:
                    case PiePannelShapeLoaction.LeftBottom:
                    case PiePannelShapeLoaction.BottomRight:
                        if (CounterClockWise)
                        {
                            StartAngleMarking = StartRulerAngle - 45;
                        }
                        else
                        {
                            StartAngleMarking = StartRulerAngle + 45;
                        }
                        break;
                    default:
                        StartAngleMarking = StartRulerAngle;
                        break;
                }
            }
            else
            {
                StartAngleMarking = StartRulerAngle;
            }
            // Each index yields one pair, inner point first and outer point second, placed x
            // intervals from the start; GeoGroup_RoundRuler relies on this pair order. With
            // Num_SmallMark = 4, every fifth index (0, 5, 10, …) is a big tick and the rest are
            // short.
            for (int x = 0; x < RulerNumber; x++)
            {
                Point _p1 = new Point();
                Point _p2 = new Point();
                //不需要中間花樣標記時
                if (Num_SmallMark % 2 == 0 || !NeedMiddleMark)
                {
                    if (x % (Num_SmallMark + 1) == 0)//插入大標記
                    {
                        _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        _p2 = MathEx.Ellipse_EllipseCircum(center, RelaLong, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                    }
                    else//不是則插入小標記
                    {
                        _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        _p2 = MathEx.Ellipse_EllipseCircum(center, RelaShort, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                    }
                }
                //需要中間花樣標記時
                else
                {
                    if (x % (Num_SmallMark + 1) == 0)//插入大標記
                    {
                        _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        _p2 = MathEx.Ellipse_EllipseCircum(center, RelaLong, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                    }
                    else//不是則查看標記中間是否存在花樣標記
                    {
                        // With three small ticks, slot 0 is 2 and big ticks repeat every 4
                        // indices. Indices 2, 6 and 10 get middle ticks while 1, 3, 5 and 7 stay
                        // short; the big indices were already taken by the branch above.
                        if (x % MiddleMarkInfo[0] == 0)//插入中間花樣標記
                        {
                            _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                            _p2 = MathEx.Ellipse_EllipseCircum(center, RelaMiddle, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        }
                        else//插入小標記
                        {
                            _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                            _p2 = MathEx.Ellipse_EllipseCircum(center, RelaShort, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        }
                    }
                }

                //結果記錄到list當中
                MarkingList.Add(_p1);
                // Two points are added per tick, so the list holds 2 × RulerNumber entries.
                MarkingList.Add(_p2);
            }

            //畫出標記線
            if (RulerBlink != null && BlinkCounter != -1)
            {
                if (BlinkFunc.BlinkCheck(BlinkCounter, RulerBlink))
                    gr.DrawGeometry(null
                           , MarkBorder
                           , GeoGroup_RoundRuler(MarkingList.ToArray()));
            }
            else
                gr.DrawGeometry(null
                           , MarkBorder
                           , GeoGroup_RoundRuler(MarkingList.ToArray()));
            //起始點
            //計算扇形半徑
            Vector DrawRadius = eRadius(SolidArea, m_Type, followDirection);
            Size SolidRadius = sRadius(SolidArea, m_Type, followDirection);
            // point1 is the start of the sweep, point2 the current value and point3 the end of the
            // sweep. The pie sectors and the needle length are all built from these three points.
            Point point1 = new Point();
            Point point2 = new Point();
            Point point3 = new Point();
            if (m_Type == PiePannelShape.Vertical)
            {
                switch (followDirection)
                {
                    case PiePannelShapeLoaction.TopLeft:
                    case PiePannelShapeLoaction.RightTop:
                    case PiePannelShapeLoaction.LeftBottom:
                    case PiePannelShapeLoaction.BottomRight:
                        // These directions shift the base angle 45 degrees, as the ticks do, and
                        // end 90 degrees later, matching the 90-degree arc the ruler occupies.
                        double Angle1 = 0d;
                        if (!CounterClockWise)
                            Angle1 = StartRulerAngle + 45;
                        else
                            Angle1 = StartRulerAngle - 45;

                        if (!CounterClockWise)
                        {
                            point1 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, Angle1, 0d);
                            point2 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_LocalPoint, Angle1, 0d);
                            point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 90, Angle1, 0d);
                        }
                        else
                        {
                            point1 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, Angle1, 0d);
                            point2 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_LocalPoint, Angle1, 0d);
                            point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, -90, Angle1, 0d);
                        }
                        break;
                    // The corner directions sweep a quarter turn from StartRulerAngle, ending at
                    // +90 or -90 according to the turning sense.
                    default:
                        point1 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, StartRulerAngle, 0d);
                        point2 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_LocalPoint, StartRulerAngle, 0d);
                        if (!CounterClockWise)
                            point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 90, StartRulerAngle, 0d);
                        else
                            point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, -90, StartRulerAngle, 0d);
                        break;
                }
            }
            else
            {
                point1 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, StartRulerAngle, 0d);
                point2 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_LocalPoint, StartRulerAngle, 0d);
                if (m_Type == PiePannelShape.Full)
                {
                    // A full circle ends at ±359.999 rather than 360. This keeps point3 just short
                    // of point1, so the two ends of the sweep are distinct points.
                    if (CounterClockWise)
                        point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, -359.999f, StartRulerAngle, 0d);
                    else
                        point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 359.999f, StartRulerAngle, 0d);
                }
                else if (m_Type == PiePannelShape.Round)
                {
                    if (CounterClockWise)
                        point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, -270, StartRulerAngle, 0d);
                    else
                        point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 270, StartRulerAngle, 0d);
                }
                else if (m_Type == PiePannelShape.Horizontal)
                {
                    // Half-disks end 180 degrees on, with the same sign for both turning senses.
                    point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 180, StartRulerAngle, 0d);
                }
            }
            //第一種圓餅
            if (isPie)
            {
                // Pie panels draw the remaining sector (point1 to point3) first and the value
                // sector (point1 to point2) second, so the value fill covers the matching part of
                // the remainder. Each sector is shrunk into the tick band by FixedScale with
                // ControllLineLen before DrawClass.DrawFillFunc paints it.
                if (Color_RemainFill != null)//剩餘游標顏色
                {
                    // With blinking enabled (BlinkCounter is not -1), the remaining sector is
                    // painted only when BlinkCheck accepts Color_RemainFill. The empty else means
                    // nothing is drawn on the other counts.
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, Color_RemainFill))
                        {
                            GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(point1, center, point3, SolidRadius, Angle_LocalPoint, CounterClockWise);
                            pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                            DrawClass.DrawFillFunc(Pdata, pathGeo, Color_RemainFill, gr, pathGeo.Bounds);
                            gr.DrawGeometry(null, null, pathGeo);
                        }
                        else
                        { }
                    }
                    else
                    {
                        GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(point1, center, point3, SolidRadius, Angle_LocalPoint, CounterClockWise);
                        pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                        DrawClass.DrawFillFunc(Pdata, pathGeo, Color_RemainFill, gr, pathGeo.Bounds);
                        gr.DrawGeometry(null, null, pathGeo);
                    }
                }
                else//剩爸游标颜色
                {
                    // With Color_RemainFill null, the sector is still built and handed to
                    // DrawFillFunc with a null fill setting; what that paints is decided by
                    // DrawFillFunc.
                    GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(point1, center, point3, SolidRadius, Angle_LocalPoint, CounterClockWise);
                    pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                    DrawClass.DrawFillFunc(Pdata, pathGeo, Color_RemainFill, gr, pathGeo.Bounds);
                    gr.DrawGeometry(null, null, pathGeo);
                }

                if (Color_Fill != null)//分量顏色
                {
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, Color_Fill))
                        {
                            GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(point1, center, point2, SolidRadius, Angle_LocalPoint, CounterClockWise);
                            pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                            // These assignments change the caller's PieBorder pen, which the
                            // border drawn below also uses. A frozen WPF Pen rejects such
                            // assignments with an InvalidOperationException, so PieBorder must be
                            // unfrozen on the pie path when a value sector is drawn.
                            PieBorder.LineJoin = PenLineJoin.Miter;
                            PieBorder.MiterLimit = 1;
                            DrawClass.DrawFillFunc(Pdata, pathGeo, Color_Fill, gr, pathGeo.Bounds);
                            gr.DrawGeometry(null, null, pathGeo);
                        }
                        else
                        { }
                    }
                    else
                    {
                        GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(point1, center, point2, SolidRadius, Angle_LocalPoint, CounterClockWise);
                        pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                        PieBorder.LineJoin = PenLineJoin.Miter;
                        PieBorder.MiterLimit = 1;
                        DrawClass.DrawFillFunc(Pdata, pathGeo, Color_Fill, gr, pathGeo.Bounds);
                        gr.DrawGeometry(null, null, pathGeo);
                    }
                }
                else//分量游标颜色
                {
                    GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(point1, center, point2, SolidRadius, Angle_LocalPoint, CounterClockWise);
                    pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                    PieBorder.LineJoin = PenLineJoin.Miter;
                    PieBorder.MiterLimit = 1;
                    DrawClass.DrawFillFunc(Pdata, pathGeo, Color_Fill, gr, pathGeo.Bounds);
                    gr.DrawGeometry(null, null, pathGeo);
                }
            }

            //餅塊邊框線
            double drawAngle = 0d;
            // The border is scaled with LargeRullerOffsetY instead of the band depth, so it sits
            // at a different radius from the fills. For a 200-wide Full panel with big ticks 16
            // long and two pens 2 wide, the border ellipse loses 32 + 2 and is about 166 across
            // before the stroke.
            if (m_Type == PiePannelShape.Full)
            {
                EllipseGeometry ellipse = new EllipseGeometry(center, area.Width / 2, area.Height / 2);
                ellipse.Transform = FixedScale(SolidArea, center, LargeRullerOffsetY, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                gr.DrawGeometry(null, PieBorder, ellipse);

            }
            else if (m_Type == PiePannelShape.Vertical)
            {
                switch (followDirection)
                {
                    // The Vertical half-disk directions rebuild point1 to point3 exactly as above.
                    // They draw the border as a pie from point1 to point3, passing a fixed 67.5
                    // where the sector calls pass the value angle.
                    case PiePannelShapeLoaction.TopLeft:
                    case PiePannelShapeLoaction.RightTop:
                    case PiePannelShapeLoaction.LeftBottom:
                    case PiePannelShapeLoaction.BottomRight:
                        double Angle1 = 0d;
                        if (!CounterClockWise)
                            Angle1 = StartRulerAngle + 45;
                        else
                            Angle1 = StartRulerAngle - 45;
                        if (CounterClockWise)
                        {
                            point1 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, Angle1, 0d);
                            point2 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_LocalPoint, Angle1, 0d);
                            point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, -90, Angle1, 0d);
                        }
                        else
                        {
                            point1 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, Angle1, 0d);
                            point2 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_LocalPoint, Angle1, 0d);
                            point3 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 90, Angle1, 0d);
                        }
                        GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(point1, center, point3, SolidRadius, 67.5d, CounterClockWise);
                        pathGeo.Transform = FixedScale(SolidArea, center, LargeRullerOffsetY, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                        gr.DrawGeometry(null, PieBorder, pathGeo);
                        break;
                    default:
                        // Angle_LocalPoint cancels out here, so drawAngle is the whole sweep: +90
                        // clockwise and -90 counter-clockwise for the corner directions.
                        if (!CounterClockWise)
                        {
                            drawAngle = Angle_LocalPoint + (RangeOfAngle_BigRuler - Angle_LocalPoint);
                        }
                        else
                        {
                            if (m_Type == PiePannelShape.Vertical || m_Type == PiePannelShape.Round)
                            {
                                drawAngle = -(Angle_LocalPoint + (RangeOfAngle_BigRuler - Angle_LocalPoint));
                            }
                            else
                            {
                                drawAngle = Angle_LocalPoint + (RangeOfAngle_BigRuler - Angle_LocalPoint);
                            }
                        }
                        // point4 and point5 mark the two ends of the whole sweep. The border is
                        // drawn as a pie between them with a fixed 10 as the angle argument,
                        // stroked with PieBorder and with no fill.
                        Point point4 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, StartRulerAngle, 0d);
                        Point point5 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, drawAngle, StartRulerAngle, 0d);

                        GeometryGroup Geo3 = ixsaFen.Geometry.DrawPie(point4, center, point5, SolidRadius, 10, CounterClockWise);
                        Geo3.Transform = FixedScale(SolidArea, center, LargeRullerOffsetY, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                        gr.DrawGeometry(null, PieBorder, Geo3);
                        break;
                }
            }
            else
            {
                // Only Round and Horizontal reach this branch, because Full took the ellipse
                // branch. As above, drawAngle reduces to the whole sweep: counter-clockwise Round
                // gets -270, while Horizontal keeps +180 for both turning senses.
                if (!CounterClockWise)
                {
                    drawAngle = Angle_LocalPoint + (RangeOfAngle_BigRuler - Angle_LocalPoint);
                }
                else
                {
                    if (m_Type == PiePannelShape.Vertical || m_Type == PiePannelShape.Round)
                    {
                        drawAngle = -(Angle_LocalPoint + (RangeOfAngle_BigRuler - Angle_LocalPoint));
                    }
                    else
                    {
                        drawAngle = Angle_LocalPoint + (RangeOfAngle_BigRuler - Angle_LocalPoint);
                    }
                }
                Point point4 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, 0, StartRulerAngle, 0d);
                Point point5 = MathEx.Ellipse_EllipseCircum(center, DrawRadius, drawAngle, StartRulerAngle, 0d);

                GeometryGroup Geo3 = ixsaFen.Geometry.DrawPie(point4, center, point5, SolidRadius, 10, CounterClockWise);
                Geo3.Transform = FixedScale(SolidArea, center, LargeRullerOffsetY, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                gr.DrawGeometry(null, PieBorder, Geo3);
            }

            //游標
            if (!isPie)
            {
                // A missing NiddleInfo is replaced by defaults. The replacement is local, and the
                // caller's argument is not touched.
                if (Info == null)
                    Info = new NiddleInfo();
                // Needle panels paint the remaining fill as a background behind the needle: a
                // whole ellipse for Full, and a pie bounded by the sweep for the other shapes.
                // Both are shrunk by FixedScale with the band depth. In drawing order this comes
                // after the border.
                if (m_Type == PiePannelShape.Full)
                {
                    //背景
                    if (Color_RemainFill != null && BlinkCounter != -1)//剩餘游標顏色
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, Color_RemainFill))
                        {
                            EllipseGeometry ellipse = new EllipseGeometry(center, area.Width / 2, area.Height / 2);
                            ellipse.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                            GeometryGroup pathGeo = new GeometryGroup();
                            pathGeo.Children.Add(ellipse);
                            DrawClass.DrawFillFunc(Pdata, pathGeo, Color_RemainFill, gr, pathGeo.Bounds);
                        }
                    }
                    else
                    {
                        EllipseGeometry ellipse = new EllipseGeometry(center, area.Width / 2, area.Height / 2);
                        ellipse.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                        GeometryGroup pathGeo = new GeometryGroup();
                        pathGeo.Children.Add(ellipse);
                        DrawClass.DrawFillFunc(Pdata, pathGeo, Color_RemainFill, gr, pathGeo.Bounds);
                    }


                }
                else
                {
                    // Start and end offsets of the background. They run from 0 to the full sweep
                    // in most cases, and are negated for counter-clockwise Round and the
                    // counter-clockwise Vertical corner directions. Given their 180 range, the
                    // Vertical half-disk directions use 45 to 135 clockwise and -45 to 225
                    // counter-clockwise.
                    double Angle_Remain_start, Angle_Remain_end;
                    if (!CounterClockWise)
                    {
                        if (m_Type == PiePannelShape.Vertical)
                        {
                            switch (followDirection)
                            {
                                case PiePannelShapeLoaction.TopLeft:
                                case PiePannelShapeLoaction.RightTop:
                                case PiePannelShapeLoaction.LeftBottom:
                                case PiePannelShapeLoaction.BottomRight:
                                    Angle_Remain_start = 45;//剩餘游標起點
                                    Angle_Remain_end = RangeOfAngle_BigRuler - 45;//剩餘游標終點
                                    break;
                                default:
                                    Angle_Remain_start = 0;//剩餘游標起點
                                    Angle_Remain_end = RangeOfAngle_BigRuler;//剩餘游標終點
                                    break;
                            }

                        }
                        else
                        {
                            Angle_Remain_start = 0;//剩餘游標起點
                            Angle_Remain_end = RangeOfAngle_BigRuler;//剩餘游標終點
                        }

                    }
                    else
                    {
                        if (m_Type == PiePannelShape.Vertical || m_Type == PiePannelShape.Round)
                        {
                            if (m_Type == PiePannelShape.Vertical)
                            {
                                switch (followDirection)
                                {
                                    case PiePannelShapeLoaction.TopLeft:
                                    case PiePannelShapeLoaction.RightTop:
                                    case PiePannelShapeLoaction.LeftBottom:
                                    case PiePannelShapeLoaction.BottomRight:
                                        Angle_Remain_start = -45;//剩餘游標起點
                                        Angle_Remain_end = RangeOfAngle_BigRuler + 45;
                                        break;
                                    default:
                                        Angle_Remain_start = 0;//剩餘游標起點
                                        Angle_Remain_end = -RangeOfAngle_BigRuler;
                                        break;
                                }
                            }
                            else
                            {
                                Angle_Remain_start = 0;//剩餘游標起點
                                Angle_Remain_end = -RangeOfAngle_BigRuler;
                            }

                        }
                        else
                        {
                            Angle_Remain_start = 0;//剩餘游標起點
                            Angle_Remain_end = RangeOfAngle_BigRuler;//剩餘游標終點
                        }
                    }
                    if (Color_RemainFill != null && BlinkCounter != -1)//剩餘游標顏色
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, Color_RemainFill))
                        {
                            // RemainStart and RemainEnd are the ends of the background on the
                            // outer ellipse, and Angle_Remain_start is passed as the pie's angle
                            // argument.
                            Point RemainStart = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_Remain_start, StartRulerAngle, 0d);
                            Point RemainEnd = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_Remain_end, StartRulerAngle, 0d);
                            GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(RemainStart, center, RemainEnd, SolidRadius, Angle_Remain_start, CounterClockWise);
                            pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                            DrawClass.DrawFillFunc(Pdata, pathGeo, Color_RemainFill, gr, pathGeo.Bounds);
                        }
                    }
                    else
                    {
                        Point RemainStart = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_Remain_start, StartRulerAngle, 0d);
                        Point RemainEnd = MathEx.Ellipse_EllipseCircum(center, DrawRadius, Angle_Remain_end, StartRulerAngle, 0d);
                        GeometryGroup pathGeo = ixsaFen.Geometry.DrawPie(RemainStart, center, RemainEnd, SolidRadius, Angle_Remain_start, CounterClockWise);
                        pathGeo.Transform = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);
                        DrawClass.DrawFillFunc(Pdata, pathGeo, Color_RemainFill, gr, pathGeo.Bounds);
                    }
                }

                //中心點顏色
                var PinFillColor = Info.PinFillColor;
                var PinBorderColor = Info.PinBorderColor;
                // Pin radius and needle half-width scale with ControlSpace; for a 200-wide Full
                // panel, 20 * 50 / 100 = 10 and 20 * 10 / 100 = 2.
                var PinSizeRate = ControlSpace / 100 * Info.PinSizeRate;
                //錶針背景色、邊線色
                var NiddleBorderColor = Info.NiddleBorderColor;
                var NiddleFillColor = Info.NiddleFillColor;
                //指針厚度
                var NiddleThickness = ControlSpace / 100 * Info.NiddleThickness;
                //指針長度
                var NiddleLenRate = Info.NiddleLenRate;

                // LenRadius is the distance from the centre to point3. The needle tip is found on
                // an ellipse shrunk equally on both axes by (100 - NiddleLenRate)% of that
                // distance, at the value angle from StartAngleMarking. With LenRadius 100 and a
                // rate of 80, both radii lose 20; at the default 100 the tip sits on the outer
                // ellipse.
                double LenRadius = POINT.Length((POINT)center, (POINT)point3);
                Point transPoint = MathEx.Ellipse_EllipseCircum(center, DrawRadius - new Vector(LenRadius * ((100 - NiddleLenRate) / 100), LenRadius * ((100 - NiddleLenRate) / 100)), Angle_LocalPoint, StartAngleMarking, 0d);
                //--
                double transPointLen = POINT.Length((POINT)center, (POINT)transPoint);
                // Shortrate is a third of the needle length. It sets how far the tails reach
                // behind the centre and where the Sword's widest point sits.
                double Shortrate = transPointLen / 3;


                // The needle uses one transform, centred on the pivot. Scaling about the centre
                // leaves the centre itself fixed, so the unscaled pin circle drawn last still
                // lands on the pivot.
                ScaleTransform sc3 = FixedScale(SolidArea, center, ControllLineLen, PieBorder.Thickness, MarkBorder.Thickness, m_Type, followDirection);

                //畫出指針
                PathGeometry PinTriangle = new PathGeometry();
                List<Point> pointMark = new List<Point>();
                // The outline pen uses the border colour at width 1 with bevelled joins, so sharp
                // corners are cut flat instead of being extended as miters.
                Pen PinPen = new Pen(NiddleBorderColor, 1);
                PinPen.LineJoin = PenLineJoin.Bevel;
                // Each case lists the outline's vertices in order, mostly ending on the first
                // vertex again. An unlisted ShapeStyle leaves the list empty, pthGeo_Pin then
                // returns null, and only the pin is drawn.
                switch (ShapeStyle)
                {
                    // Line1 is a band 2 × NiddleThickness wide, running from the centre out to the
                    // tip distance. Its vertices are the two sides at the centre, then the far
                    // corner (reached by moving a negative length against the reversed pointing
                    // direction), then the corner across from it, then the start again.
                    case NiddleShape.Line1:
                        pointMark.Add(POINT.Move((POINT)center, NiddleThickness, POINT.Angle((POINT)center, (POINT)transPoint) - 90).ToPointD());
                        pointMark.Add(POINT.Move((POINT)center, NiddleThickness, POINT.Angle((POINT)center, (POINT)transPoint) + 90).ToPointD());
                        pointMark.Add(POINT.Move((POINT)pointMark[1], -transPointLen, POINT.Angle((POINT)center, (POINT)transPoint) + 180).ToPointD());
                        pointMark.Add(POINT.Move((POINT)pointMark[2], NiddleThickness * 2, POINT.Angle((POINT)center, (POINT)transPoint) - 90).ToPointD());
                        pointMark.Add(POINT.Move((POINT)center, NiddleThickness, POINT.Angle((POINT)center, (POINT)transPoint) - 90).ToPointD());
                        break;
                    // Arch is the same band, but its base is moved back Shortrate behind the
                    // centre and it runs transPointLen + Shortrate forward, which gives it a tail.
                    case NiddleShape.Arch:
                        POINT pc1_t = POINT.Move((POINT)center, NiddleThickness, POINT.Angle((POINT)center, (POINT)transPoint) - 90);
                        POINT pc2_t = POINT.Move((POINT)center, NiddleThickness, POINT.Angle((POINT)center, (POINT)transPoint) + 90);
                        pointMark.Add(POINT.Move(pc1_t, Shortrate, POINT.Angle((POINT)center, (POINT)transPoint) - 180).ToPointD());
                        pointMark.Add(POINT.Move(pc2_t, Shortrate, POINT.Angle((POINT)center, (POINT)transPoint) - 180).ToPointD());
                        pointMark.Add(POINT.Move((POINT)pointMark[1], -(transPointLen + Shortrate), POINT.Angle((POINT)center, (POINT)transPoint) + 180).ToPointD());
                        pointMark.Add(POINT.Move((POINT)pointMark[2], NiddleThickness * 2, POINT.Angle((POINT)center, (POINT)transPoint) - 90).ToPointD());
                        pointMark.Add(POINT.Move(pc1_t, Shortrate, POINT.Angle((POINT)center, (POINT)transPoint) - 180).ToPointD());

                        break;
                    // Fatigue is a triangle from the tip to two base points NiddleThickness either
                    // side of the centre, at right angles to the line from the centre to the tip.
                    case NiddleShape.Fatigue:
                        double angle_1 = MathEx.Point_GradeAngle(center, transPoint);//中心點到transPoint的夾角
                        pointMark.Add(transPoint);
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_1 + 90, NiddleThickness));
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_1 - 90, NiddleThickness));
                        pointMark.Add(transPoint);
                        break;
                    // Dart is the same triangle with its base pushed Shortrate behind the centre.
                    case NiddleShape.Dart:
                        double angle_6 = MathEx.Point_GradeAngle(center, transPoint);//中心點到transPoint的夾角
                        Point p10 = MathEx.Point_NextPoint(center, angle_6 + 180, Shortrate);
                        pointMark.Add(transPoint);
                        pointMark.Add(MathEx.Point_NextPoint(p10, angle_6 + 90, NiddleThickness));
                        pointMark.Add(MathEx.Point_NextPoint(p10, angle_6 - 90, NiddleThickness));
                        pointMark.Add(transPoint);
                        break;
                    // Clock is an arrowhead on a shaft. The head's base p5 lies 1.5 ×
                    // NiddleThickness back from the tip and is 3 × NiddleThickness wide, and the
                    // shaft is NiddleThickness wide and ends at the centre. The vertices run down
                    // one side of the shaft and back up the other.
                    case NiddleShape.Clock:
                        double angle_2 = MathEx.Point_GradeAngle(center, transPoint);//中心點到transPoint的夾角
                        Point p5 = MathEx.Point_NextPoint(transPoint, angle_2 + 180, NiddleThickness * 1.5);
                        pointMark.Add(transPoint);
                        pointMark.Add(MathEx.Point_NextPoint(p5, angle_2 + 90, NiddleThickness * 1.5));
                        pointMark.Add(MathEx.Point_NextPoint(p5, angle_2 + 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_2 + 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_2 - 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(p5, angle_2 - 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(p5, angle_2 - 90, NiddleThickness * 1.5));
                        pointMark.Add(transPoint);
                        break;
                    // Clock2 is the Clock outline with the shaft carried on past the centre to p7,
                    // which lies Shortrate behind it.
                    case NiddleShape.Clock2:
                        double angle_3 = MathEx.Point_GradeAngle(center, transPoint);//中心點到transPoint的夾角
                        Point p6 = MathEx.Point_NextPoint(transPoint, angle_3 + 180, NiddleThickness * 1.5);
                        pointMark.Add(transPoint);
                        pointMark.Add(MathEx.Point_NextPoint(p6, angle_3 + 90, NiddleThickness * 1.5));
                        pointMark.Add(MathEx.Point_NextPoint(p6, angle_3 + 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_3 + 90, NiddleThickness * 0.5));
                        Point p7 = MathEx.Point_NextPoint(center, angle_3 + 180, Shortrate);
                        pointMark.Add(MathEx.Point_NextPoint(p7, angle_3 + 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(p7, angle_3 - 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_3 - 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(p6, angle_3 - 90, NiddleThickness * 0.5));
                        pointMark.Add(MathEx.Point_NextPoint(p6, angle_3 - 90, NiddleThickness * 1.5));
                        pointMark.Add(transPoint);
                        break;
                    // Sword is a diamond running from the centre through a widest point Shortrate
                    // along the needle, 2 × NiddleThickness across, on to the tip and back.
                    case NiddleShape.Sword:
                        double angle_4 = MathEx.Point_GradeAngle(center, transPoint);//中心點到transPoint的夾角
                        Point p8 = MathEx.Point_NextPoint(center, angle_4, Shortrate);
                        pointMark.Add(center);
                        pointMark.Add(MathEx.Point_NextPoint(p8, angle_4 + 90, NiddleThickness));
                        pointMark.Add(transPoint);
                        pointMark.Add(MathEx.Point_NextPoint(p8, angle_4 - 90, NiddleThickness));
                        pointMark.Add(center);
                        break;
                    // Arrow is a kite running from a tail Shortrate behind the centre, out to the
                    // sides at the centre, and on to the tip.
                    case NiddleShape.Arrow:
                        double angle_5 = MathEx.Point_GradeAngle(center, transPoint);//中心點到transPoint的夾角
                        Point p9 = MathEx.Point_NextPoint(center, angle_5 + 180, Shortrate);
                        pointMark.Add(p9);
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_5 + 90, NiddleThickness));
                        pointMark.Add(transPoint);
                        pointMark.Add(MathEx.Point_NextPoint(center, angle_5 - 90, NiddleThickness));
                        pointMark.Add(p9);
                        break;
                }

                PinTriangle = pthGeo_Pin(pointMark);
                if (PinTriangle != null)
                {
                    // The transform must be set before Freeze, because a frozen geometry can no
                    // longer be changed.
                    PinTriangle.Transform = sc3;
                    PinTriangle.Freeze();
                    gr.DrawGeometry(NiddleFillColor, PinPen, PinTriangle);
                }

                // The pin is drawn last, so it covers the base of the needle. Unlike the needle,
                // its radius is not scaled.
                gr.DrawGeometry(PinFillColor, new Pen(PinBorderColor, 1)
                    , new EllipseGeometry(center, PinSizeRate, PinSizeRate));
            }
        }

        //利用穿入的point陣列畫出Path
        public static PathGeometry pthGeo_Pin(List<Point> ret)
        {
            // Builds one figure that starts at the first point, with a polyline through the
            // remaining points and back to the first. The needle shapes already repeat their first
            // point at the end, so the final segment has zero length. An empty list returns null,
            // and the caller checks for it.
            if (ret.Count == 0)
                return null;
            PolyLineSegment polyLine = new PolyLineSegment();
            for (int x = 1; x < ret.Count; x++)
                polyLine.Points.Add(ret[x]);
            polyLine.Points.Add(ret[0]);

            PathFigure figure = new PathFigure();
            figure.StartPoint = ret[0];
            figure.Segments.Add(polyLine);
            PathGeometry path = new PathGeometry();
            path.Figures.Add(figure);
            return path;
        }

        //缩放倍率
        public static ScaleTransform FixedScale(Rect Area, Point Center, double Length_BigMark, double Thickness_PieBorder, double Thickness_MarkBorder
            , PiePannelShape m_Type = PiePannelShape.Full, PiePannelShapeLoaction followDirection = PiePannelShapeLoaction.LeftBottom)
        {
            // Returns a scale about Center that shrinks a shape by a fixed amount in drawing units
            // rather than by a set ratio. For Full and Round, each axis loses twice Length_BigMark
            // plus half of each pen width. With a 200-wide area, a length of 20 and two pens 2
            // wide, ScaleX = 1 - (40 + 2) / 200 = 0.79.
            ScaleTransform sc = new ScaleTransform();
            sc.CenterX = Center.X;
            sc.CenterY = Center.Y;
            switch (m_Type)
            {
                case PiePannelShape.Full:
                    sc.ScaleX = 1d - (Length_BigMark * 2 + ((double)(Thickness_PieBorder / 2) + (double)(Thickness_MarkBorder / 2))) / Area.Width;//2是指兩倍的big mark
                    sc.ScaleY = 1d - (Length_BigMark * 2 + ((double)(Thickness_PieBorder / 2) + (double)(Thickness_MarkBorder / 2))) / Area.Height;
                    break;
                case PiePannelShape.Round:
                    sc.ScaleX = 1d - (Length_BigMark * 2 + ((double)(Thickness_PieBorder / 2) + (double)(Thickness_MarkBorder / 2))) / Area.Width;//2是指兩倍的big mark
                    sc.ScaleY = 1d - (Length_BigMark * 2 + ((double)(Thickness_PieBorder / 2) + (double)(Thickness_MarkBorder / 2))) / Area.Height;
                    break;
                // Half-disks lose two lengths and twice both pen widths on one axis, but only one
                // length and one of each pen width on the other. TopLeft and LeftBottom shrink X
                // by the doubled amount and Y by the single one, while RightTop and BottomRight do
                // the reverse. Directions with no case keep the default scale of 1.
                case PiePannelShape.Horizontal:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.TopLeft:
                            sc.ScaleX = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Height;
                            break;
                        case PiePannelShapeLoaction.LeftBottom:
                            sc.ScaleX = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Height;
                            break;
                        case PiePannelShapeLoaction.RightTop:
                            sc.ScaleX = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Height;
                            break;
                        case PiePannelShapeLoaction.BottomRight:
                            sc.ScaleX = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Height;
                            break;
                    }
                    break;
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.TopLeft:
                            sc.ScaleX = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Height;
                            break;
                        case PiePannelShapeLoaction.LeftBottom:
                            sc.ScaleX = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Height;
                            break;
                        case PiePannelShapeLoaction.RightTop:
                            sc.ScaleX = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Height;
                            break;
                        case PiePannelShapeLoaction.BottomRight:
                            sc.ScaleX = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark * 2 + ((Thickness_PieBorder + Thickness_MarkBorder)) * 2) / Area.Height;
                            break;
                        // The Vertical corner directions lose a single length and one of each pen
                        // width on both axes.
                        case PiePannelShapeLoaction.LeftTop:
                        case PiePannelShapeLoaction.TopRight:
                        case PiePannelShapeLoaction.BottomLeft:
                        case PiePannelShapeLoaction.RightBottom:
                            sc.ScaleX = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Width;
                            sc.ScaleY = 1d - (Length_BigMark + ((Thickness_PieBorder + Thickness_MarkBorder))) / Area.Height;
                            break;
                    }
                    break;
            }
            return sc;
        }

        //輸出形狀錶盤所需的橢圓形半徑
        public static Size sRadius(Rect Area, PiePannelShape m_Type = PiePannelShape.Full, PiePannelShapeLoaction followDirection = PiePannelShapeLoaction.LeftBottom)
        {
            // Ellipse radii of the dial face as a Size. Full and Round use half the area in each
            // direction. The half-disks keep one axis whole because their centre sits on an edge:
            // LeftBottom and TopLeft keep the full height, RightTop and BottomRight the full
            // width. The Vertical corner directions keep both axes whole, with the centre on a
            // corner. Unlisted shape and direction pairs return a zero Size.
            Size retsRadius = new Size();

            switch (m_Type)
            {
                //圓形錶直接取二分之一
                case PiePannelShape.Full:
                    retsRadius = new Size(Area.Width / 2, Area.Height / 2);
                    break;
                //半圓型錶上二分之一向中間偏移
                case PiePannelShape.Round:
                    retsRadius = new Size(Area.Width / 2, Area.Height / 2);
                    break;
                //水平形錶取其一半距離，上下半圓形，xy需要互換
                case PiePannelShape.Horizontal:
                    if (followDirection == PiePannelShapeLoaction.LeftBottom || followDirection == PiePannelShapeLoaction.TopLeft)
                        retsRadius = new Size(Area.Width / 2, Area.Height * 1);
                    else
                        retsRadius = new Size(Area.Width, Area.Height / 2);
                    break;
                //和水平型相反
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                        case PiePannelShapeLoaction.TopLeft:
                            retsRadius = new Size(Area.Width / 2, Area.Height);
                            break;
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.BottomRight:
                            retsRadius = new Size(Area.Width, Area.Height / 2);
                            break;
                        case PiePannelShapeLoaction.LeftTop:
                        case PiePannelShapeLoaction.RightBottom:
                        case PiePannelShapeLoaction.BottomLeft:
                        case PiePannelShapeLoaction.TopRight:
                            retsRadius = new Size(Area.Width, Area.Height);
                            break;
                    }
                    break;
            }
            return retsRadius;
        }

        //輸出形狀錶盤所需的橢圓形圓周半徑
        public static Vector eRadius(Rect Area, PiePannelShape m_Type = PiePannelShape.Full, PiePannelShapeLoaction followDirection = PiePannelShapeLoaction.LeftBottom)
        {
            // Uses the same table as sRadius but returns a Vector, so it can be offset by vector
            // arithmetic, as DrawEllipsePiePanel does when it subtracts the band depth. A 200x100
            // Horizontal LeftBottom area gives (100, 100).
            Vector retRadius = new Vector();

            switch (m_Type)
            {
                //圓形錶直接取二分之一
                case PiePannelShape.Full:
                    retRadius = new Vector(Area.Width / 2, Area.Height / 2);
                    break;
                //半圓型錶上二分之一向中間偏移
                case PiePannelShape.Round:
                    retRadius = new Vector(Area.Width / 2, Area.Height / 2);
                    break;
                //水平形錶取其一半距離，上下半圓形，xy需要互換
                case PiePannelShape.Horizontal:
                    if (followDirection == PiePannelShapeLoaction.LeftBottom || followDirection == PiePannelShapeLoaction.TopLeft)
                        retRadius = new Vector(Area.Width / 2, Area.Height * 1);
                    else
                        retRadius = new Vector(Area.Width, Area.Height / 2);
                    break;
                //和水平型相反
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                        case PiePannelShapeLoaction.TopLeft:
                            retRadius = new Vector(Area.Width / 2, Area.Height);
                            break;
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.BottomRight:
                            retRadius = new Vector(Area.Width, Area.Height / 2);
                            break;
                        case PiePannelShapeLoaction.LeftTop:
                        case PiePannelShapeLoaction.RightBottom:
                        case PiePannelShapeLoaction.BottomLeft:
                        case PiePannelShapeLoaction.TopRight:
                            retRadius = new Vector(Area.Width, Area.Height);
                            break;
                    }
                    break;
            }
            return retRadius;
        }

        //輸出形狀錶針的中心點
        public static Point cPoint(Rect Area, PiePannelShape m_Type = PiePannelShape.Full, PiePannelShapeLoaction followDirection = PiePannelShapeLoaction.LeftBottom)
        {
            // Full and Round pivot at the middle of the rectangle. Horizontal LeftBottom and
            // TopLeft take the midpoints of the bottom and top edges, RightTop takes the midpoint
            // of the right edge and BottomRight that of the left edge. Vertical adds the four
            // corner directions, each mapped to the corner mirrored left to right (BottomLeft to
            // the bottom-right corner, LeftTop to the top-right). Anything unlisted returns (0,0).
            Point retPoint = new Point();

            switch (m_Type)
            {
                //如果為圓形面板或者半圓形面板
                case PiePannelShape.Full:
                    retPoint = MathEx.Point_CenterPoint(Area);
                    break;
                case PiePannelShape.Round:
                    retPoint = MathEx.Point_CenterPoint(Area);
                    break;
                //如果為水平半圓面板，依照direction來判斷應該回傳什麼值
                case PiePannelShape.Horizontal:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                            retPoint = Area.BottomLeft + new Vector(Area.Width / 2, 0);
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                            retPoint = Area.TopLeft + new Vector(Area.Width / 2, 0);
                            break;
                        case PiePannelShapeLoaction.RightTop:
                            retPoint = Area.TopRight + new Vector(0, Area.Height / 2);
                            break;
                        case PiePannelShapeLoaction.BottomRight:
                            retPoint = Area.TopLeft + new Vector(0, Area.Height / 2);
                            break;
                    }
                    break;
                //與水平半圓型相反
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.BottomLeft:
                            retPoint = Area.BottomRight;
                            break;
                        case PiePannelShapeLoaction.RightBottom:
                            retPoint = Area.BottomLeft;
                            break;
                        case PiePannelShapeLoaction.LeftTop:
                            retPoint = Area.TopRight;
                            break;
                        case PiePannelShapeLoaction.TopRight:
                            retPoint = Area.TopLeft;
                            break;
                        case PiePannelShapeLoaction.LeftBottom:
                            retPoint = Area.BottomLeft + new Vector(Area.Width / 2, 0);
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                            retPoint = Area.TopLeft + new Vector(Area.Width / 2, 0);
                            break;
                        case PiePannelShapeLoaction.RightTop:
                            retPoint = Area.TopRight + new Vector(0, Area.Height / 2);
                            break;
                        case PiePannelShapeLoaction.BottomRight:
                            retPoint = Area.TopLeft + new Vector(0, Area.Height / 2);
                            break;
                    }
                    break;
            }
            return retPoint;
        }


        //輸出形狀錶針中心的旋轉角度範圍
        public static double RangeOfAngle(Rect Area, PiePannelShape m_Type = PiePannelShape.Full, PiePannelShapeLoaction followDirection = PiePannelShapeLoaction.LeftBottom, bool CounterClockWise = false)
        {
            // The result depends only on the shape and, for Vertical, the direction; Area and
            // CounterClockWise do not change it. The Vertical half-disk directions return 180
            // here, and callers narrow them to 90 themselves.
            double retAngle = 0;

            switch (m_Type)
            {
                //圓形錶為360度
                case PiePannelShape.Full:
                    retAngle = 360;
                    break;
                //半圓錶為270度
                case PiePannelShape.Round:
                    retAngle = 270;
                    break;
                //水平形和垂直形面板都為180度
                case PiePannelShape.Horizontal:
                    retAngle = 180;
                    break;
                //垂直形依照方向下去判斷需要增加多少角度
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftTop:
                        case PiePannelShapeLoaction.RightBottom:
                        case PiePannelShapeLoaction.TopRight:
                        case PiePannelShapeLoaction.BottomLeft:
                            retAngle = 90;
                            break;
                        default:
                            retAngle = 180;
                            break;
                    }
                    break;
            }
            return retAngle;
        }

        //輸出形狀錶盤的起始角度
        public static double StartAngle(Rect Area, PiePannelShape m_Type, PiePannelShapeLoaction followDirection, bool CounterClockWise)
        {
            // Maps shape, direction and turning sense to the absolute angle where the sweep
            // begins. Full ignores the turning sense. Round is set only for LeftBottom (135
            // clockwise, 45 counter-clockwise) and TopLeft, and other pairs return 0. For Round
            // LeftBottom clockwise, the sweep runs from 135 through 270 degrees to 405, which is
            // 45.
            double GetAngle = 0;
            switch (m_Type)
            {
                case PiePannelShape.Full:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                            GetAngle = -90;
                            break;
                        case PiePannelShapeLoaction.RightTop:
                            GetAngle = 180;
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                            GetAngle = 90;
                            break;
                        case PiePannelShapeLoaction.BottomRight:
                            GetAngle = 0;
                            break;
                    }
                    break;
                case PiePannelShape.Round:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                            if (!CounterClockWise)
                                GetAngle = 135;
                            else
                                GetAngle = 45;
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                            if (!CounterClockWise)
                                GetAngle = -45;
                            else
                                GetAngle = 225;
                            break;
                    }
                    break;
                case PiePannelShape.Horizontal:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                            if (!CounterClockWise)
                                GetAngle = 180;
                            else
                                GetAngle = 0;
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                            if (!CounterClockWise)
                                GetAngle = 0;
                            else
                                GetAngle = 180;
                            break;
                        case PiePannelShapeLoaction.RightTop:
                            if (!CounterClockWise)
                                GetAngle = 90;
                            else
                                GetAngle = -90;
                            break;
                        case PiePannelShapeLoaction.BottomRight:
                            if (!CounterClockWise)
                                GetAngle = -90;
                            else
                                GetAngle = 90;
                            break;
                    }
                    break;
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.BottomLeft:
                            if (!CounterClockWise)
                                GetAngle = 180;
                            else
                                GetAngle = 270;
                            break;
                        case PiePannelShapeLoaction.RightBottom:
                            if (!CounterClockWise)
                                GetAngle = 270;
                            else
                                GetAngle = 0;
                            break;
                        case PiePannelShapeLoaction.LeftTop:
                            if (!CounterClockWise)
                                GetAngle = 90;
                            else
                                GetAngle = 180;
                            break;
                        case PiePannelShapeLoaction.TopRight:
                            if (!CounterClockWise)
                                GetAngle = 0;
                            else
                                GetAngle = 90;
                            break;
                        case PiePannelShapeLoaction.LeftBottom:
                            if (!CounterClockWise)
                                GetAngle = 180;
                            else
                                GetAngle = 0;
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                            if (!CounterClockWise)
                                GetAngle = 0;
                            else
                                GetAngle = 180;
                            break;
                        case PiePannelShapeLoaction.RightTop:
                            if (!CounterClockWise)
                                GetAngle = 90;
                            else
                                GetAngle = -90;
                            break;
                        case PiePannelShapeLoaction.BottomRight:
                            if (!CounterClockWise)
                                GetAngle = -90;
                            else
                                GetAngle = 90;
                            break;
                    }
                    break;
            }
            return GetAngle;
        }

        //只計算出每個標記的總point
        public static List<Point> MarkPoint(Rect m_Area
            , double Gap_Point, double Rate_LengthMark, uint Num_BigMark, uint Num_SmallMark, int LargeRullerLen
            , int SmallRullerLen, Pen PieBorder, bool CounterClockWise, PiePannelShape m_Type, PiePannelShapeLoaction followDirection, bool isPie, bool NeedMiddleMark = false)
        {
            // Lays out the ruler as DrawEllipsePiePanel does, with the same insets, band depth,
            // angles and tick loop but without the early returns. It collects only the outer end
            // of each big tick, pushed out by Gap_Point on both radius axes. A layout change made
            // in one of the two methods leaves them out of step unless it is repeated in the
            // other.
            List<Point> MarkingList = new List<Point>();
            Rect area;
            area = new Rect();
            //依照形狀判斷方式
            if (isPie)
            {
                // As in the drawing method, a pie panel keeps the rectangle as given, and only
                // non-pie Horizontal and Vertical shapes are inset by 10% a side.
                area = m_Area;
            }
            else
            {
                switch (m_Type)
                {
                    case PiePannelShape.Full:
                    case PiePannelShape.Round:
                        area = m_Area;
                        break;
                    case PiePannelShape.Horizontal:
                        switch (followDirection)
                        {
                            case PiePannelShapeLoaction.LeftBottom:
                            case PiePannelShapeLoaction.TopLeft:
                                double De3x = m_Area.Width * 0.1f;
                                double De3y = m_Area.Height * 0.1f;
                                double W3 = m_Area.Width - De3x * 2;
                                double H3 = m_Area.Height - De3y * 2;
                                area = new Rect(new Point(m_Area.X + De3x, m_Area.Y + De3y), new Size(W3, H3));
                                break;
                            case PiePannelShapeLoaction.RightTop:
                            case PiePannelShapeLoaction.BottomRight:
                                double De4x = m_Area.Width * 0.1f;
                                double De4y = m_Area.Height * 0.1f;
                                double W4 = m_Area.Width - De4x * 2;
                                double H4 = m_Area.Height - De4y * 2;
                                area = new Rect(new Point(m_Area.X + De4x, m_Area.Y + De4y), new Size(W4, H4));
                                break;
                        }
                        break;
                    case PiePannelShape.Vertical:
                        switch (followDirection)
                        {
                            case PiePannelShapeLoaction.LeftBottom:
                            case PiePannelShapeLoaction.TopLeft:
                                double De5x = m_Area.Width * 0.1f;
                                double De5y = m_Area.Height * 0.1f;
                                double W5 = m_Area.Width - De5x * 2;
                                double H5 = m_Area.Height - De5y * 2;
                                area = new Rect(new Point(m_Area.X + De5x, m_Area.Y + De5y), new Size(W5, H5));
                                break;
                            case PiePannelShapeLoaction.RightTop:
                            case PiePannelShapeLoaction.BottomRight:
                                double De6x = m_Area.Width * 0.1f;
                                double De6y = m_Area.Height * 0.1f;
                                double W6 = m_Area.Width - De6x * 2;
                                double H6 = m_Area.Height - De6y * 2;
                                area = new Rect(new Point(m_Area.X + De6x, m_Area.Y + De6y), new Size(W6, H6));
                                break;
                            default:
                                double De7 = m_Area.Width * 0.1f;
                                double W7 = m_Area.Width - De7 * 2;
                                double H7 = m_Area.Height - De7 * 2;
                                area = new Rect(new Point(m_Area.X + De7, m_Area.Y + De7), new Size(W7, H7));
                                break;
                        }
                        break;
                }
            }
            Point center = cPoint(area, m_Type, followDirection);
            // The band depth follows the same rules as in the drawing method, but with no size
            // checks, so a rectangle the drawing method would skip, such as a flat 200x30 Full
            // area, still yields points here.
            double ControllLineLen = 0.0d;
            switch (m_Type)
            {
                case PiePannelShape.Full:
                    ControllLineLen = area.Width * 0.1f;
                    break;
                case PiePannelShape.Round:
                    ControllLineLen = area.Width * 0.1f;
                    break;
                case PiePannelShape.Horizontal:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftBottom:
                        case PiePannelShapeLoaction.TopLeft:
                            ControllLineLen = area.Height * 0.2f;
                            break;
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.BottomRight:
                            ControllLineLen = area.Width * 0.2f;
                            break;
                    }
                    break;
                case PiePannelShape.Vertical:
                    switch (followDirection)
                    {
                        case PiePannelShapeLoaction.LeftTop:
                        case PiePannelShapeLoaction.BottomLeft:
                        case PiePannelShapeLoaction.RightBottom:
                        case PiePannelShapeLoaction.TopRight:
                            ControllLineLen = area.Height * 0.2f;
                            break;
                        case PiePannelShapeLoaction.TopLeft:
                        case PiePannelShapeLoaction.BottomRight:
                        case PiePannelShapeLoaction.RightTop:
                        case PiePannelShapeLoaction.LeftBottom:
                            switch (followDirection)
                            {
                                case PiePannelShapeLoaction.LeftBottom:
                                case PiePannelShapeLoaction.TopLeft:
                                    ControllLineLen = area.Height * 0.2f;
                                    break;
                                case PiePannelShapeLoaction.RightTop:
                                case PiePannelShapeLoaction.BottomRight:
                                    ControllLineLen = area.Width * 0.2f;
                                    break;
                            }
                            break;
                    }
                    break;
            }
            double RangeOfAngle_BigRuler = RangeOfAngle(area, m_Type, followDirection, CounterClockWise); ;//計算錶針的總在圓上的距離並除上標記數是為了分配標記之間的角度
            double StartRulerAngle = StartAngle(area, m_Type, followDirection, CounterClockWise);//計算從圓周上面的哪個角度為錶針的起始角度

            //計算畫圓餅錶的位置
            double LargeRullerOffsetY = ControllLineLen / 100 * LargeRullerLen;//長標記線長
            double SmallRullerOffsetY = ControllLineLen / 100 * SmallRullerLen;//短標記線長
            double MiddleRullerOffsetY = SmallRullerOffsetY + Math.Abs(LargeRullerOffsetY - SmallRullerOffsetY) / 2;//中花樣標記線長
            Vector RullerRadius = eRadius(area, m_Type, followDirection) + new Vector(-ControllLineLen, -ControllLineLen);
            bool isEvenStartEnd = false;
            if (RangeOfAngle_BigRuler == 360)
                isEvenStartEnd = true;
            else
                isEvenStartEnd = false;
            uint RulerNumber = Number_RulerMarkings(Num_BigMark, Num_SmallMark, isEvenStartEnd);//計算總標記線條數
            uint[] MiddleMarkInfo = Info_MiddleMark(Num_BigMark, Num_SmallMark, NeedMiddleMark, isEvenStartEnd);//目前已經知曉小標記的插入位置，以及中花樣標記的起始與結束位置
                                                                                                                //總角度RangeOfAngle_BigRuler除上RulerNumber為標記角差
            double AngleInterval_Ruler = 0;
            if (m_Type == PiePannelShape.Vertical)
            {
                switch (followDirection)
                {
                    case PiePannelShapeLoaction.TopLeft:
                    case PiePannelShapeLoaction.RightTop:
                    case PiePannelShapeLoaction.LeftBottom:
                    case PiePannelShapeLoaction.BottomRight:
                        AngleInterval_Ruler = MathEx.Interval_ToCalculate(90d, Convert.ToInt32(RulerNumber), 100d, isEvenStartEnd);
                        break;
                    default:
                        AngleInterval_Ruler = MathEx.Interval_ToCalculate(RangeOfAngle_BigRuler, Convert.ToInt32(RulerNumber), 100d, isEvenStartEnd);
                        break;
                }
            }
            else
            {
                AngleInterval_Ruler = MathEx.Interval_ToCalculate(RangeOfAngle_BigRuler, Convert.ToInt32(RulerNumber), 100d, isEvenStartEnd);
            }
            if (CounterClockWise)
                AngleInterval_Ruler = AngleInterval_Ruler * -1;
            //计算出标记线的座标对并存入OutPoint当中
            Vector RelaGap = new Vector(Gap_Point, Gap_Point);//標記線數值上的加成//
            Vector RelaShort = new Vector(RullerRadius.X + SmallRullerOffsetY, RullerRadius.Y + SmallRullerOffsetY);
            Vector RelaLong = new Vector(RullerRadius.X + LargeRullerOffsetY, RullerRadius.Y + LargeRullerOffsetY);
            Vector RelaMiddle = new Vector(RullerRadius.X + MiddleRullerOffsetY, RullerRadius.Y + MiddleRullerOffsetY);

            double StartAngleMarking = 0d;
            if (m_Type == PiePannelShape.Vertical)
            {
                switch (followDirection)
                {
                    case PiePannelShapeLoaction.TopLeft:
                    case PiePannelShapeLoaction.RightTop:
                    case PiePannelShapeLoaction.LeftBottom:
                    case PiePannelShapeLoaction.BottomRight:
                        if (CounterClockWise)
                        {
                            StartAngleMarking = StartRulerAngle - 45;
                        }
                        else
                        {
                            StartAngleMarking = StartRulerAngle + 45;
                        }
                        break;
                    default:
                        StartAngleMarking = StartRulerAngle;
                        break;
                }
            }
            else
            {
                StartAngleMarking = StartRulerAngle;
            }
            // Only the big-tick branches add to the list, one point per big index. Num_BigMark 5
            // with Num_SmallMark 4 yields 5 points both in the open case (21 ticks, big at 0 to 20
            // in steps of 5) and in the closed case (25 ticks, again big at 0 to 20).
            for (int x = 0; x < RulerNumber; x++)
            {
                Point _p1 = new Point();
                Point _p2 = new Point();
                //不需要中間花樣標記時
                if (Num_SmallMark % 2 == 0 || !NeedMiddleMark)
                {
                    if (x % (Num_SmallMark + 1) == 0)//插入大標記
                    {
                        _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        _p2 = MathEx.Ellipse_EllipseCircum(center, RelaLong + RelaGap, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        MarkingList.Add(_p2);
                    }
                    else//不是則插入小標記
                    {
                        _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        _p2 = MathEx.Ellipse_EllipseCircum(center, RelaShort, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                    }
                }
                //需要中間花樣標記時
                else
                {
                    if (x % (Num_SmallMark + 1) == 0)//插入大標記
                    {
                        _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        _p2 = MathEx.Ellipse_EllipseCircum(center, RelaLong + RelaGap, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        MarkingList.Add(_p2);
                    }
                    else//不是則查看標記中間是否存在花樣標記
                    {
                        if (x % MiddleMarkInfo[0] == 0)//插入中間花樣標記
                        {
                            _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                            _p2 = MathEx.Ellipse_EllipseCircum(center, RelaMiddle, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        }
                        else//插入小標記
                        {
                            _p1 = MathEx.Ellipse_EllipseCircum(center, RullerRadius, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                            _p2 = MathEx.Ellipse_EllipseCircum(center, RelaShort, AngleInterval_Ruler * x, StartAngleMarking, 0d);
                        }
                    }
                }
            }

            // Points come out in tick order from the start angle, following the turning sense.
            return MarkingList;
        }


    }
}
