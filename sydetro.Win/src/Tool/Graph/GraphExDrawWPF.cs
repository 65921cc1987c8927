/*
 * Maps chart data to WPF pixel coordinates and draws axis rulers, full-circle and half-circle
 * scales, log-scale rulers and pseudo-color fills into a DrawingContext. CreateData, or a sizing
 * constructor, stores the layout in private fields: overall size, margins, GraphDirect orientation
 * and an optional DrawRect offset. Every mapping and drawing method reads those fields, so
 * CreateData must run before any of them. Linear mapping runs from TransX/YDataToPoint through
 * MathPointTransX/Y, and TransX/YPointToData reverses it against GraphZeroPoint. The ruler, log
 * and ellipse routines are built on these mappings, the pseudo-color routines paint
 * WriteableBitmaps through PseudoColor, and a string-keyed tag list holds caller data beside the
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using sydetro.Type;


namespace sydetro.Win.Tool.Graph
{
    /// <summary>
    /// Holds one computed layout per instance, and only CreateData recomputes it; assigning
    /// DrawRect directly changes nothing else. Several drawing methods write back into objects the
    /// caller passes in. The snap-grid methods clear isRullerSnapGrid on their rulers, and the
    /// ellipse text routines overwrite the Angle of the text settings they receive. Those objects
    /// therefore carry state from one call into the next.
    /// </summary>
    public class GraphExDrawWPF
    {
        /// <summary> 그래프가 실제로 그려지는 영역을 나타낸다. </summary>
        private Rect _GraphArea;
        /// <summary> 그래프 영역의 정중앙 점 </summary>
        private Point _GraphCenter;
        /// <summary> 전체 그래프가 그려지는 영역의 폭 </summary>
        public double Width
        {
            // Width, Height and Margin return the values last passed to CreateData; after the
            // parameterless constructor they stay at zero until CreateData is called.
            get { return dWidth; }
        }
        /// <summary> 전체 그래프가 그려지는 영역의 높이 </summary>
        public double Height
        {
            get { return dHeight; }
        }
        /// <summary> 전체 그래프가 그래프가 그려지는 영역의 여백 </summary>
        public System.Windows.Thickness Margin
        {
            get { return TMargin; }
        }
        /// <summary> 그래프 원점 </summary>
        public Point GraphZeroPoint
        {
            // Recomputed on every read from the current DrawRect, margins and orientation, so it
            // follows the latest CreateData. With GraphDirect.Lower, DrawRect at the origin,
            // height 300 and bottom margin 30, it is (Margin.Left, 270), the bottom-left corner of
            // GraphArea. The inverse mappings measure pixel offsets from this point, and the
            // rulers use it as their default baseline.
            get { return MathPointTrans(0, 0); }
        }
        /// <summary> 그래프 그려지는 객체의 높이 </summary>
        public double GraphHeight
        {
            // Clamped to zero when the vertical margins add up to the height or more, so scale
            // factors built on it never go negative. The evenly spaced ruler modes use the
            // unclamped GraphOriginHeight instead.
            get { return dGraphHeight; }
        }
        /// <summary>
        /// Same difference as GraphHeight but without the clamp. Height 100 with top and bottom
        /// margins of 60 each gives -20 here and 0 in GraphHeight. The evenly spaced Y ruler
        /// divides this value among its ticks, and AxisReverse on the X ruler uses it to move the
        /// baseline to the opposite edge.
        /// </summary>
        public double GraphOriginHeight
        {
            get { return _GraphOriginHeight; }
        }
        /// <summary> 그래프 그려지는 객체의 폭 </summary>
        public double GraphWidth
        {
            get { return dGraphWidth; }
        }
        /// <summary>
        /// Unclamped counterpart of GraphWidth. The evenly spaced X ruler spreads its ticks over
        /// this width, and AxisReverse on the Y ruler shifts its baseline by it.
        /// </summary>
        public double GraphOriginWidth
        {
            get { return _GraphOriginWidth; }
        }
        /// <summary> 실제 그래프가 그려지는 면적 </summary>
        public Rect GraphArea
        {
            // Margin-inset plotting rectangle set by CreateData. Grid lines span it, small
            // fixed-step ticks that fall outside it are dropped, and LogPointToValue returns 0 for
            // pixels it does not contain.
            get { return _GraphArea; }
        }
        /// <summary> 그래프 영역의 정중앙 점 </summary>
        public Point GraphCenter { get { return _GraphCenter; } }

        /// <summary>
        /// Selects which corner of GraphArea is the data origin and which way values grow, as
        /// MathPointTransX and MathPointTransY work it out. Lower puts the origin at the
        /// bottom-left, Upper at the bottom-right, Left at the top-left and Right at the top-right.
        /// </summary>
        public GraphDirect GraphLocation
        {
            get { return gGraphLocation; }
        }

        /// <summary>
        /// Offset of the whole drawing inside the DrawingContext. MathPointTransX/Y always add
        /// DrawRect.X/Y, but only the Rect overload of CreateData shifts GraphArea by it as well.
        /// Assigning this property later moves the mapped points without moving GraphArea or
        /// GraphCenter.
        /// </summary>
        public Rect DrawRect
        {
            get { return _DrawRect; }
            set { _DrawRect = value; }
        }


        /// <summary> 전체 그래프가 그려지는 영역의 폭 </summary>
        private double dWidth = 0.0;
        /// <summary> 전체 그래프가 그려지는 영역의 높이 </summary>
        private double dHeight = 0.0;
        /// <summary> 전체 그래프가 그래프가 그려지는 영역의 여백 </summary>
        private System.Windows.Thickness TMargin = new System.Windows.Thickness(0.0);
        /// <summary> 그래프 그려지는 객체의 높이 </summary>
        private double dGraphHeight = 0.0;
        /// <summary>
        /// Raw height left after the margins, kept even when negative; exposed through
        /// GraphOriginHeight.
        /// </summary>
        private double _GraphOriginHeight = 0.0;
        /// <summary> 그래프 그려지는 객체의 폭 </summary>
        private double dGraphWidth = 0.0;
        /// <summary>
        /// Raw width left after the margins, kept even when negative; exposed through
        /// GraphOriginWidth.
        /// </summary>
        private double _GraphOriginWidth = 0.0;
        /// <summary>
        /// Lower by default, so an instance built with the parameterless constructor maps with its
        /// origin at the bottom-left.
        /// </summary>
        private GraphDirect gGraphLocation = GraphDirect.Lower;

        /// <summary>
        /// Zero-sized at the origin until the Rect overload of CreateData or the DrawRect setter
        /// changes it. The size overload of CreateData leaves it unchanged.
        /// </summary>
        private Rect _DrawRect = new Rect(0.0, 0.0, 0.0, 0.0);

        /// <summary>
        /// Public and created lazily: it stays null until SetTag or GetTag first runs, so code
        /// reading it directly must allow for null. TagKeys and CopyTagList treat null as an empty
        /// list.
        /// </summary>
        public SortedList<string, object> TagLists = null;
        

        /// <summary>
        /// Leaves every size at zero. Until CreateData runs, each data-to-pixel scale is a zero
        /// GraphWidth or GraphHeight divided by the data range, so every point maps onto the
        /// origin.
        /// </summary>
        public GraphExDrawWPF() { }
        /// <summary>
        /// Sizes the layout from a width, a height and margins while DrawRect keeps its default
        /// origin; see CreateData.
        /// </summary>
        public GraphExDrawWPF(double m_dWidth, double m_dHeight, Thickness m_TMargin, GraphDirect m_gGraphLocation = GraphDirect.Lower)
        {
            // Both sizing constructors only forward to CreateData, and a later CreateData call on
            // the same instance replaces every layout value.
            CreateData(m_dWidth, m_dHeight, m_TMargin, m_gGraphLocation);
        }
        /// <summary>
        /// Sizes the layout from a rectangle, so GraphArea and all mapped points are shifted by the
        /// rectangle's X and Y.
        /// </summary>
        public GraphExDrawWPF(Rect m_DrawRect, Thickness m_TMargin, GraphDirect m_gGraphLocation = GraphDirect.Lower)
        {
            CreateData(m_DrawRect, m_TMargin, m_gGraphLocation);
        }
        /// <summary>
        /// Recomputes the layout from a plain size. Example: 400 by 300 with margins left 40, top
        /// 10, right 10 and bottom 30 gives GraphWidth 350, GraphHeight 260, GraphArea (40, 10,
        /// 350, 260) and GraphCenter (215, 140). GraphArea starts at the margin corner without
        /// adding DrawRect, while MathPointTransX/Y do add DrawRect, so the two share an origin
        /// only while DrawRect sits at (0, 0).
        /// </summary>
        public void CreateData(double m_dWidth, double m_dHeight, Thickness m_TMargin, GraphDirect m_gGraphLocation = GraphDirect.Lower)
        {
            dWidth = m_dWidth;
            dHeight = m_dHeight;
            TMargin = m_TMargin;
            gGraphLocation = m_gGraphLocation;

            dGraphWidth = dWidth - (TMargin.Left + TMargin.Right);
            // Margins that consume the whole width clamp the plotting width to zero. GraphArea
            // then never receives a negative size, which System.Windows.Size rejects with an
            // ArgumentException.
            if (dGraphWidth <= 0) dGraphWidth = 0;

            dGraphHeight = dHeight - (TMargin.Top + TMargin.Bottom);
            if (dGraphHeight <= 0) dGraphHeight = 0;

            // The raw differences are stored as well, so callers and the evenly spaced rulers can
            // see the unclamped extent.
            _GraphOriginWidth = dWidth - (TMargin.Left + TMargin.Right);
            _GraphOriginHeight = dHeight - (TMargin.Top + TMargin.Bottom);

            _GraphArea = new Rect(new Point(Margin.Left, Margin.Top), new System.Windows.Size(dGraphWidth, dGraphHeight));
            // The center is taken from the clamped GraphArea, so when the margins consume
            // everything it sits on the margin corner.
            _GraphCenter = new Point(_GraphArea.X + (_GraphArea.Width / 2), _GraphArea.Y + (_GraphArea.Height / 2));
        }
        /// <summary>
        /// Same computation as the size overload, with the width and height taken from the
        /// rectangle. The rectangle is stored in DrawRect, which MathPointTransX/Y then add to
        /// every coordinate.
        /// </summary>
        public void CreateData(Rect m_DrawRect, Thickness m_TMargin, GraphDirect m_gGraphLocation = GraphDirect.Lower)
        {
            DrawRect = m_DrawRect;
            dWidth = DrawRect.Width;
            dHeight = DrawRect.Height;
            TMargin = m_TMargin;
            gGraphLocation = m_gGraphLocation;

            dGraphWidth = dWidth - (TMargin.Left + TMargin.Right);
            if (dGraphWidth <= 0) dGraphWidth = 0;

            dGraphHeight = dHeight - (TMargin.Top + TMargin.Bottom);
            if (dGraphHeight <= 0) dGraphHeight = 0;

            _GraphOriginWidth = dWidth - (TMargin.Left + TMargin.Right);
            _GraphOriginHeight = dHeight - (TMargin.Top + TMargin.Bottom);

            // Here GraphArea is shifted by DrawRect.X and DrawRect.Y, which matches the offset the
            // mapping methods apply. Example: DrawRect (100, 50, 400, 300) with margins left 40
            // and top 10 gives GraphArea (140, 60, 350, 260).
            _GraphArea = new Rect(new Point(DrawRect.X + Margin.Left, DrawRect.Y + Margin.Top), new System.Windows.Size(dGraphWidth, dGraphHeight));
            _GraphCenter = new Point(_GraphArea.X + (_GraphArea.Width / 2), _GraphArea.Y + (_GraphArea.Height / 2));

        }

        /// <summary>
        /// Turns a pixel distance, measured along the direction data grows on X, into an absolute
        /// X. Lower and Left count from the left margin: with DrawRect.X 0 and a left margin of 40,
        /// X 100 gives 140. Right and Upper count back from the right edge: with width 400 and a
        /// right margin of 10, X 100 gives 290. Any other GraphDirect value leaves the result at 0.
        /// </summary>
        public double MathPointTransX(double X)
        {
            double X1 = 0.0;

            switch (gGraphLocation)
            {
                case GraphDirect.Left:
                    X1 = DrawRect.X + X + TMargin.Left;
                    break;
                case GraphDirect.Right:
                    X1 = DrawRect.X + (dWidth - X) - TMargin.Right;
                    break;
                case GraphDirect.Lower:
                    X1 = DrawRect.X + X + TMargin.Left;
                    break;
                case GraphDirect.Upper:
                    X1 = DrawRect.X + (dWidth - X) - TMargin.Right;
                    break;
            }

            return X1;
        }
        /// <summary>
        /// Y counterpart of MathPointTransX. Left and Right count down from the top margin. Lower
        /// and Upper count up from the bottom: with height 300 and a bottom margin of 30, Y 50
        /// gives 220, so larger data values sit higher on screen.
        /// </summary>
        public double MathPointTransY(double Y)
        {
            double Y1 = 0.0;

            switch (gGraphLocation)
            {
                case GraphDirect.Left:
                    Y1 = DrawRect.Y + Y + TMargin.Top;
                    break;
                case GraphDirect.Right:
                    Y1 = DrawRect.Y + Y + TMargin.Top;
                    break;
                case GraphDirect.Lower:
                    Y1 = DrawRect.Y + (dHeight - Y) - TMargin.Bottom;
                    break;
                case GraphDirect.Upper:
                    Y1 = DrawRect.Y + (dHeight - Y) - TMargin.Bottom;
                    break;
            }

            return Y1;
        }
        /// <summary>
        /// Maps a pair of pixel distances, not data values. Callers scale data first through
        /// TransXDataToPoint and TransYDataToPoint.
        /// </summary>
        public Point MathPointTrans(double X, double Y)
        {
            return new Point(MathPointTransX(X), MathPointTransY(Y));
        }
        public Point MathPointTrans(Point pt)
        {
            return MathPointTrans(pt.X, pt.Y);
        }
        /// <summary>
        /// Inverse of TransXDataToPoint for a pixel X. XVal1 is the number of pixels per data unit:
        /// GraphWidth 350 over the range 0–100 gives 3.5, so with GraphZeroPoint.X at 40 the pixel
        /// 215 maps back to 175 / 3.5 + 0 = 50. Abs makes the order of the bounds irrelevant, and
        /// XMin is the value found at GraphZeroPoint. When the bounds are equal and GraphWidth is
        /// positive, XVal1 is infinite and every pixel returns XMin.
        /// </summary>
        public double TransXPointToData(double XPos, double XMin, double XMax)
        {
            double Value = 0.0;

            double Len1 = System.Math.Abs(XMax - XMin);
            double XVal1 = (GraphWidth) / Len1;
            // Right and Upper put X zero at the right and grow leftward, so the pixel offset is
            // negated before scaling.
            if ((GraphLocation == GraphDirect.Upper) || (GraphLocation == GraphDirect.Right))
                Value = -((XPos - GraphZeroPoint.X) / XVal1) + XMin;
            else
                Value = ((XPos - GraphZeroPoint.X) / XVal1) + XMin;

            return Value;
        }
        /// <summary>
        /// Same mapping with DateTime bounds compared in ticks. The result is a tick count rather
        /// than a DateTime, and it is truncated toward zero when cast to long.
        /// </summary>
        public long TransXPointToData(double XPos, DateTime XMin, DateTime XMax)
        {
            double Value = 0.0;

            double Len1 = System.Math.Abs(XMax.Ticks - XMin.Ticks);
            double XVal1 = (GraphWidth) / Len1;
            if ((GraphLocation == GraphDirect.Upper) || (GraphLocation == GraphDirect.Right))
                Value = -((XPos - GraphZeroPoint.X) / XVal1) + XMin.Ticks;
            else
                Value = ((XPos - GraphZeroPoint.X) / XVal1) + XMin.Ticks;

            long retData = 0;

            // Degenerate input, such as equal bounds together with a zero GraphWidth, can leave
            // Value NaN or infinite. Such results return 0 ticks, because casting NaN or infinity
            // to long gives an unspecified value in C#.
            if (ExtensionObject.isNaNOrInfinity(Value)) { }
            else
            {
                retData = (long)Value;
            }
            


            return retData;
        }
        /// <summary>
        /// Vertical inverse. With Lower, GraphZeroPoint.Y 270, GraphHeight 260 and range 0–100 (2.6
        /// pixels per unit), pixel 140 gives -(140 - 270) / 2.6 = 50. Left and Right measure
        /// downward from the top, so there the offset keeps its sign.
        /// </summary>
        public double TransYPointToData(double YPos, double YMin, double YMax)
        {
            double Value = 0.0;

            double Len1 = System.Math.Abs(YMax - YMin);
            double YVal1 = (GraphHeight) / Len1;
            if ((GraphLocation == GraphDirect.Right) || (GraphLocation == GraphDirect.Left))
                Value = ((YPos - GraphZeroPoint.Y) / YVal1) + YMin;
            else
                Value = -((YPos - GraphZeroPoint.Y) / YVal1) + YMin;

            return Value;
        }
        /// <summary>
        /// Tick-based variant of TransYPointToData. Its Lower/Upper branch writes the negation as
        /// (GraphZeroPoint.Y - YPos), which gives the same value, and NaN or infinite results
        /// return 0.
        /// </summary>
        public long TransYPointToData(double YPos, DateTime YMin, DateTime YMax)
        {
            double Value = 0.0;

            double Len1 = System.Math.Abs(YMax.Ticks - YMin.Ticks);
            double YVal1 = (GraphHeight) / Len1;
            if ((GraphLocation == GraphDirect.Right) || (GraphLocation == GraphDirect.Left))
                Value = ((YPos - GraphZeroPoint.Y) / YVal1) + YMin.Ticks;
            else
                Value = (GraphZeroPoint.Y - YPos) / YVal1 + YMin.Ticks;

            long retData = 0;

            if (ExtensionObject.isNaNOrInfinity(Value)) { }
            else
            {
                retData = (long)Value;
            }

            return retData;
        }
        /// <summary>
        /// Combines the two single-axis inverses for a mouse position, each scaled against its own
        /// range. No clipping is applied, so points outside GraphArea give values beyond the
        /// bounds.
        /// </summary>
        public Point TransXYPointToData(Point MousePoint, double XMin, double XMax, double YMin, double YMax)
        {
            Point Data = new Point();

            // Each axis has its own pixels-per-unit factor. With GraphWidth 350 over 0–100 and
            // GraphHeight 260 over 0–50, XVal1 is 3.5 and YVal1 is 5.2.
            double XLen1 = System.Math.Abs(XMax - XMin);
            double YLen1 = System.Math.Abs(YMax - YMin);
            double XVal1 = (GraphWidth) / XLen1;
            double YVal1 = (GraphHeight) / YLen1;
            if ((GraphLocation == GraphDirect.Upper) || (GraphLocation == GraphDirect.Right))
                Data.X = -((MousePoint.X - GraphZeroPoint.X) / XVal1) + XMin;
            else
                Data.X = ((MousePoint.X - GraphZeroPoint.X) / XVal1) + XMin;

            if ((GraphLocation == GraphDirect.Right) || (GraphLocation == GraphDirect.Left))
                Data.Y = ((MousePoint.Y - GraphZeroPoint.Y) / YVal1) + YMin;
            else
                Data.Y = -((MousePoint.Y - GraphZeroPoint.Y) / YVal1) + YMin;

            return Data;
        }
        /// <summary>
        /// Scales a value into a pixel offset from the start of the range, then positions it with
        /// MathPointTransX. Example: range 0–100 over GraphWidth 350 and value 50 give an offset of
        /// 175, which Lower with a left margin of 40 turns into 215. Values outside the range are
        /// not clamped, and Max equal to Min makes the scale infinite.
        /// </summary>
        public double TransXDataToPoint(double Value, double Min, double Max)
        {
            double XRange1 = System.Math.Abs(Max - Min);
            double XScaleRange1 = (GraphWidth) / XRange1;

            double XX1 = (XScaleRange1 * (Value - Min));

            return MathPointTransX(XX1);
        }
        /// <summary>
        /// DateTime overload that works in ticks. The tick difference is formed in long and then
        /// scaled in double, so a position matches the value formula for the same tick counts.
        /// </summary>
        public double TransXDataToPoint(DateTime Value, DateTime Min, DateTime Max)
        {
            double XRange1 = System.Math.Abs(Max.Ticks - Min.Ticks);
            double XScaleRange1 = (GraphWidth) / XRange1;

            double XX1 = (XScaleRange1 * (Value.Ticks - Min.Ticks));

            return MathPointTransX(XX1);
        }
        /// <summary>
        /// Batch form of TransXDataToPoint. The scale is computed once, and the output keeps the
        /// order and count of the input; an empty list gives an empty list.
        /// </summary>
        public List<double> TransXDataToPointArray(List<double> Values, double Min, double Max)
        {
            List<double> XDoubleData = new List<double>();
            double XRange1 = System.Math.Abs(Max - Min);
            double XScaleRange1 = (GraphWidth) / XRange1;
            
            // Each element uses the shared scale with no range check, so values outside Min..Max
            // land outside GraphArea.
            foreach (double dt in Values)
            {
                double XX1 = (XScaleRange1 * (dt - Min));
                XDoubleData.Add(MathPointTransX(XX1));
            }
            
            return XDoubleData;
        }
        /// <summary>
        /// Vertical counterpart: the offset is GraphHeight / |Max - Min| × (Value - Min), then
        /// MathPointTransY positions it. With Lower, range 0–100, GraphHeight 260 and
        /// GraphZeroPoint.Y 270, value 50 gives an offset of 130 and pixel 140.
        /// </summary>
        public double TransYDataToPoint(double Value, double Min, double Max)
        {
            double YRange1 = System.Math.Abs(Max - Min);
            double YScaleRange1 = GraphHeight / YRange1;

            double YY1 = YScaleRange1 * (Value - Min);

            return MathPointTransY(YY1);
        }
        /// <summary>
        /// Tick-based form of TransYDataToPoint. The fixed-step Times mode of the Y rulers places
        /// each tick through it.
        /// </summary>
        public double TransYDataToPoint(DateTime Value, DateTime Min, DateTime Max)
        {
            double YRange1 = System.Math.Abs(Max.Ticks - Min.Ticks);
            double YScaleRange1 = GraphHeight / YRange1;

            double YY1 = YScaleRange1 * (Value.Ticks - Min.Ticks);

            return MathPointTransY(YY1);
        }
        /// <summary>
        /// Batch vertical mapping that uses one scale for the whole list and keeps the order and
        /// count of the input.
        /// </summary>
        public List<double> TransYDataToPointArray(List<double> Values, double Min, double Max)
        {
            List<double> YDoubleData = new List<double>();

            double YRange1 = System.Math.Abs(Max - Min);
            double YScaleRange1 = GraphHeight / YRange1;

            foreach (double dt in Values)
            {
                double YY1 = YScaleRange1 * (dt - Min);
                YDoubleData.Add(MathPointTransY(YY1));
            }



            return YDoubleData;
        }
        /// <summary>
        /// Maps one data pair, each coordinate against its own range.
        /// </summary>
        public Point TransXYDataToPoint(double XValue, double XMin, double XMax,
                                        double YValue, double YMin, double YMax)
        {
            Point Data = new Point(TransXDataToPoint(XValue, XMin, XMax),
                                   TransYDataToPoint(YValue, YMin, YMax));
            return Data;
        }
        /// <summary>
        /// Pairs the two mapped lists by index over the X count. YValue needs at least as many
        /// items as XValue or the indexer throws ArgumentOutOfRangeException, and extra Y items are
        /// ignored.
        /// </summary>
        public List<Point> TransXYDataToPointArray(List<double> XValue, double XMin, double XMax,
                                                    List<double> YValue, double YMin, double YMax)
        {
            List<double> dXpt = TransXDataToPointArray(XValue, XMin, XMax);
            List<double> dYpt = TransYDataToPointArray(YValue, YMin, YMax);

            List<Point> Data = new List<Point>();
            for (int nIndex = 0; nIndex < dXpt.Count; nIndex++)
                Data.Add(new Point(dXpt[nIndex], dYpt[nIndex]));

            return Data;
        }
        /// <summary>
        /// Signs a horizontal length so that adding it to an X coordinate moves the way data grows.
        /// It is unchanged for Left and Lower and negated for Right and Upper; unlisted GraphDirect
        /// values give 0. GraphPointWidth applies the same rule.
        /// </summary>
        public double GraphAreaWidth(double ValueData)
        {
            double Value = 0.0;

            switch (gGraphLocation)
            {
                case GraphDirect.Left:
                    Value = ValueData;
                    break;
                case GraphDirect.Right:
                    Value = -ValueData;
                    break;
                case GraphDirect.Lower:
                    Value = ValueData;
                    break;
                case GraphDirect.Upper:
                    Value = -ValueData;
                    break;
            }

            return Value;
        }
        /// <summary>
        /// Signs a vertical length so it moves the way data grows. It is negated for Lower and
        /// Upper, where larger values sit higher on screen, and unchanged for Left and Right.
        /// GraphPointHeight applies the same rule.
        /// </summary>
        public double GraphAreaHeight(double ValueData)
        {
            double Value = 0.0;

            switch (gGraphLocation)
            {
                case GraphDirect.Left:
                    Value = ValueData;
                    break;
                case GraphDirect.Right:
                    Value = ValueData;
                    break;
                case GraphDirect.Lower:
                    Value = -ValueData;
                    break;
                case GraphDirect.Upper:
                    Value = -ValueData;
                    break;
            }

            return Value;
        }
        /// <summary>
        /// The Y rulers and log rulers use this to turn tick lengths, text offsets and the
        /// AxisReverse width into signed X offsets. For Right and Upper a positive length points
        /// left.
        /// </summary>
        public double GraphPointWidth(double ValueData)
        {
            double Value = 0.0;

            switch (gGraphLocation)
            {
                case GraphDirect.Left:
                    Value = ValueData;
                    break;
                case GraphDirect.Right:
                    Value = -ValueData;
                    break;
                case GraphDirect.Lower:
                    Value = ValueData;
                    break;
                case GraphDirect.Upper:
                    Value = -ValueData;
                    break;
            }

            return Value;
        }
        /// <summary>
        /// The X rulers and log rulers use this to sign tick lengths, text offsets and AxisReverse
        /// shifts. With Lower, GraphPointHeight(5) is -5, five pixels up.
        /// </summary>
        public double GraphPointHeight(double ValueData)
        {
            double Value = 0.0;

            switch (gGraphLocation)
            {
                case GraphDirect.Left:
                    Value = ValueData;
                    break;
                case GraphDirect.Right:
                    Value = ValueData;
                    break;
                case GraphDirect.Lower:
                    Value = -ValueData;
                    break;
                case GraphDirect.Upper:
                    Value = -ValueData;
                    break;
            }

            return Value;
        }

        /// <summary>
        /// Total tick count when SmallRuler.RulerCount small ticks sit in each gap between
        /// LargeRuler.RulerCount large ticks. Example: 5 large and 4 small give 5 + 4 × 4 = 21.
        /// </summary>
        public int XRullerTotalCount(GraphXYRulerWPF LargeRuler, GraphXYRulerWPF SmallRuler)
        {
            return LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
        }
        /// <summary>
        /// Returns the index stride between large ticks, SmallRuler.RulerCount + 1, which the
        /// evenly spaced rulers use as a modulus; LargeRuler is not read. With 4 small ticks per
        /// gap, every fifth tick is large.
        /// </summary>
        public int XRullerLargeCount(GraphXYRulerWPF LargeRuler, GraphXYRulerWPF SmallRuler)
        {
            return SmallRuler.RulerCount + 1;
        }
        /// <summary>
        /// Data step between adjacent ticks of an evenly spaced ruler. Values over 0–100 with 21
        /// ticks give 100 / 20 = 5, and Texts returns 0. The tick total must be at least 2, because
        /// a total of 1 divides by zero, which throws for Times.
        /// </summary>
        public double RullerOneUnit(RulerTypesGDI DataValue, GraphXYRulerWPF LargeRuler, GraphXYRulerWPF SmallRuler)
        {
            double OneUnitLen = 0;
            int Total = LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Values:

                    OneUnitLen = (DataValue.MAXVALUE - DataValue.MINVALUE) / (Total - 1);
                    break;
                case RullerDisplayTypes.Times:

                    // Subtract gives a TimeSpan whose long Ticks is divided by the int Total - 1
                    // with integer division. A span of 10 ticks over 3 gaps therefore gives 3, not
                    // 3.33.
                    OneUnitLen = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (Total - 1);
                    break;
                case RullerDisplayTypes.Texts:

                    break;
            }
            return OneUnitLen;
        }
        /// <summary>
        /// Draws the X-axis ruler (tick marks, labels and optional vertical grid lines) and returns
        /// the pixel X of each tick it lays out. With isRangeFix off, Total ticks are spread evenly
        /// over GraphOriginWidth and the labels interpolate MINVALUE..MAXVALUE or
        /// MINDATETIME..MAXDATETIME, or index TextValues. With isRangeFix on, large ticks step by
        /// RangeValue from the minimum, RangeOverCheck may thin them, and small ticks subdivide
        /// each step. isStartRulerDraw and isEndRulerDraw decide whether the first and last evenly
        /// spaced ticks are drawn.
        /// </summary>
        public List<double> DrawXRuler(System.Windows.Media.DrawingContext gr,
            RulerTypesGDI DataValue,
            GraphXYRulerWPF LargeRuler,
            GraphXYRulerWPF SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false)
        {
            // Collects the pixel X of the ticks laid out: large and small ones in the evenly
            // spaced mode, large ones only in the fixed-step mode.
            List<double> XDoubleData = new List<double>();

            ///- 그래프 그려지는 영역의 X축 시작(0) 지점부터 끝지점까지 그려지는 Ticks(눈금)의 픽셀단위 간격의 갯수

            int Total = LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
            // Pixel spacing of the evenly spaced mode. Example: GraphOriginWidth 350 and Total 21
            // give 17.5 pixels, so tick 4 sits 70 pixels from the origin. Total must be at least
            // 2; at 1 the spacing is infinite.
            double OneUnitLen = GraphOriginWidth / (Total - 1);

            //- 그래프 가로선(ClipRect 영역 하한) 기준 Ruler 길이와 폭 (하한 영역으로 표시되는 Ruler 눈금)
            double BLargeEndheight1 = GraphPointHeight(LargeRuler.RulerLength);
            // Signed tick lengths. BLargeEndheight1 points RulerLength the way data grows (up for
            // Lower and Upper) and BLargeEndheight2 points the same distance the opposite way. The
            // alignment switches below add them to the baseline, and the small-ruler pair works
            // the same way.
            double BLargeEndheight2 = GraphPointHeight(-LargeRuler.RulerLength);

            double BSMallEndheight1 = GraphPointHeight(SmallRuler.RulerLength);
            double BSMallEndheight2 = GraphPointHeight(-SmallRuler.RulerLength);


            Point StartPosition = new Point();
            Point EndPosition = new Point();

            // Signed full graph height. With AxisReverse it moves the baseline from the
            // data-origin edge to the opposite edge of the plotting area; for Lower that is from
            // the bottom to the top.
            double ZeroPointKwanchal = GraphPointHeight(GraphOriginHeight);

            Pen SmallRuller_Pen = SmallRuler.RulerPen;
            // Freezing makes the Pen read-only, so it carries no change notifications while it is
            // drawn. It acts on the caller's own Pen instance, so any later attempt to modify that
            // same pen throws InvalidOperationException.
            if (SmallRuller_Pen != null)
                if (SmallRuller_Pen.CanFreeze) SmallRuller_Pen.Freeze();

            Pen SmallSnapRuller_Pen = SmallRuler.RullerSnapPen;
            if (SmallSnapRuller_Pen != null)
                if (SmallSnapRuller_Pen.CanFreeze) SmallSnapRuller_Pen.Freeze();

            Pen LargeRuller_Pen = LargeRuler.RulerPen;
            if (LargeRuller_Pen != null)
                if (LargeRuller_Pen.CanFreeze) LargeRuller_Pen.Freeze();

            Pen LargeSnapRuller_Pen = LargeRuler.RullerSnapPen;
            if (LargeSnapRuller_Pen != null)
                if (LargeSnapRuller_Pen.CanFreeze) LargeSnapRuller_Pen.Freeze();

            // Label anchors are moved off the baseline by TextOffset, signed like the ticks, so a
            // positive offset points the way data grows.
            double LargetextOffset = GraphPointHeight(LargeRuler.RulerText.TextOffset);
            double SmallTextOffset = GraphPointHeight(SmallRuler.RulerText.TextOffset);

            double OnyUnitTicks = 0;
            // Only the Times mode reads sTime, and that mode first replaces this initial value
            // with MINDATETIME.
            DateTime sTime = DateTime.Now;

            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Values:
                    break;
                case RullerDisplayTypes.Times:
                    // OnyUnitTicks is the step per tick index in whole ticks, since the long span
                    // is divided by an int before the result is stored as a double. Example: a
                    // one-hour span (36,000,000,000 ticks) with 21 ticks gives 1,800,000,000
                    // ticks, three minutes.
                    OnyUnitTicks = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (Total - 1);
                    sTime = DataValue.MINDATETIME;
                    break;
            }

            // isRangeFix selects between spacing a fixed number of ticks evenly (this branch) and
            // stepping by DataValue.RangeValue in data units (the else branch).
            if (!DataValue.isRangeFix)
            {
                for (int nL = 0; nL < Total; nL++)
                {

                    // Positions use GraphOriginWidth spacing and are added before any skip, so the
                    // returned list holds Total entries, hidden end ticks included.
                    double pxl1 = MathPointTransX(OneUnitLen * nL);

                    XDoubleData.Add(pxl1);

                    // The label time is computed from the index, so a skipped iteration does not
                    // shift later labels. AddTicks throws ArgumentOutOfRangeException beyond the
                    // DateTime range, and the empty catch then keeps the previous time.
                    try
                    {
                        if (DataValue.RullerDisplayType == RullerDisplayTypes.Times)
                            sTime = DataValue.MINDATETIME.AddTicks((long)OnyUnitTicks * nL);
                    }
                    catch { }

                    // With isStartRulerDraw false, the tick at index 0 gets no label, mark or grid
                    // line, although its position is already in the result.
                    if (nL == 0)
                    {
                        if (!isStartRulerDraw)
                            continue;
                    }

                    // Likewise, the last index is skipped unless isEndRulerDraw is set.
                    if ((nL == (Total - 1)))
                    {
                        if (!isEndRulerDraw)
                            continue;
                    }


                    double pyl1 = 0.0;
                    // The baseline is the data-origin edge or, with AxisReverse, the opposite edge
                    // of the plotting area. Tick marks and labels are placed relative to it.
                    if (!AxisReverse)
                        pyl1 = GraphZeroPoint.Y;
                    else
                        pyl1 = (GraphZeroPoint.Y + ZeroPointKwanchal);

                    // The index modulo the large-tick stride picks out large ticks. With 4 small
                    // ticks per gap, indices 0, 5, 10, 15 and 20 are large and the rest are small.
                    if (nL % (SmallRuler.RulerCount + 1) == 0) // Large Ticks
                    {
                        if (LargeRuler.RulerText.isTextView)
                        {
                            // A FontSize of 0 suppresses the label even when isTextView is on.
                            if (LargeRuler.RulerText.FontSize != 0)
                            {
                                string Finalstr = "";
                                switch (DataValue.RullerDisplayType)
                                {
                                    case RullerDisplayTypes.Values:
                                        // The label value is interpolated from the index, not read
                                        // back from a position. With 0–100 and 21 ticks, tick 10
                                        // shows 50 formatted with ValueFormat, followed by Unit.
                                        Finalstr = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (Total - 1) * nL)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Times:
                                        // Times labels format sTime, set from the index earlier in
                                        // the iteration, with DateTimeFormat and then Unit
                                        // appended.
                                        Finalstr = sTime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Texts:
                                        // Texts labels are indexed by tick number across small and
                                        // large ticks alike, so TextValues needs Total entries or
                                        // the indexer throws.
                                        Finalstr = DataValue.TextValues[nL];
                                        break;
                                }

                                // An empty label draws nothing, so for Texts an empty TextValues
                                // entry leaves that tick unlabeled.
                                if (!Finalstr.IsNullOrEmpty())
                                    DrawStringRuler(gr, Finalstr, LargeRuler, new Point(pxl1, pyl1 + LargetextOffset));
                            }
                        }
                        ///- Line에 Length에 따른 Ruler 표시 길이가 0이면 넘긴다.
                        if ((float.IsInfinity(LargeRuler.RulerLength)) ||
                            (float.IsNaN(LargeRuler.RulerLength)) ||
                            (LargeRuler.RulerLength == 0))
                            continue;

                        // The label is already drawn at this point. A zero, NaN or infinite
                        // RulerLength therefore still shows the label but suppresses both the tick
                        // mark and its grid line. Bottom alignment straddles the baseline by
                        // RulerLength on each side. Upper draws 2 × RulerLength on the side data
                        // grows toward and ends at the baseline; Middle starts at the baseline and
                        // draws 2 × RulerLength the other way.
                        switch (LargeRuler.RulerXAlign)
                        {
                            case GraphRullerXAlignments.Bottom:
                                // With Lower, RulerLength 5 and a baseline at 270, Bottom gives a
                                // mark from 265 to 275.
                                StartPosition = new Point(pxl1, pyl1 + BLargeEndheight1);
                                EndPosition = new Point(pxl1, pyl1 + BLargeEndheight2);
                                break;
                            case GraphRullerXAlignments.Upper:
                                // With the same values, Upper runs from 260 to 270, entirely above
                                // the baseline.
                                StartPosition = new Point(pxl1, pyl1 + (BLargeEndheight1 * 2));
                                EndPosition = new Point(pxl1, pyl1);
                                break;
                            case GraphRullerXAlignments.Middle:
                                // With the same values, Middle runs from 270 to 280, entirely
                                // below the baseline.
                                StartPosition = new Point(pxl1, pyl1);
                                EndPosition = new Point(pxl1, pyl1 + (BLargeEndheight2 * 2));
                                break;
                        }

                        // The grid line spans the full height of GraphArea at this X, whatever the
                        // tick alignment or AxisReverse setting.
                        if (LargeRuler.isRullerSnapGrid)
                            gr.DrawLine(LargeSnapRuller_Pen,
                                new System.Windows.Point(pxl1, GraphArea.Top),
                                new System.Windows.Point(pxl1, GraphArea.Bottom));

                        // isRulerShow controls only the tick mark; the label and the grid line are
                        // decided separately above.
                        if (LargeRuler.isRulerShow)
                            gr.DrawLine(LargeRuller_Pen, StartPosition, EndPosition);
                    }
                    else
                    {
                        // Small ticks repeat the large-tick steps with SmallRuler's text settings,
                        // length, alignment and pens.
                        if (SmallRuler.RulerText.isTextView)
                        {
                            if (SmallRuler.RulerText.FontSize != 0)
                            {
                                string Finalstr = "";
                                switch (DataValue.RullerDisplayType)
                                {
                                    case RullerDisplayTypes.Values:
                                        // Small-tick labels use the same interpolation as large
                                        // ones, so every index shows its own value.
                                        Finalstr = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (Total - 1) * nL)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Times:
                                        Finalstr = sTime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Texts:
                                        Finalstr = DataValue.TextValues[nL];
                                        break;
                                }

                                if (!Finalstr.IsNullOrEmpty())
                                    DrawStringRuler(gr, Finalstr, SmallRuler, new Point(pxl1, pyl1 + SmallTextOffset));
                            }
                        }
                        ///- Line에 Length에 따른 Ruler 표시 길이가 0이면 넘긴다.
                        if ((float.IsInfinity(SmallRuler.RulerLength)) ||
                            (float.IsNaN(SmallRuler.RulerLength)) ||
                            (SmallRuler.RulerLength == 0))
                            continue;

                        switch (SmallRuler.RulerXAlign)
                        {
                            case GraphRullerXAlignments.Bottom:
                                StartPosition = new Point(pxl1, pyl1 + BSMallEndheight1);
                                EndPosition = new Point(pxl1, pyl1 + BSMallEndheight2);
                                break;
                            case GraphRullerXAlignments.Upper:
                                StartPosition = new Point(pxl1, pyl1 + (BSMallEndheight1 * 2));
                                EndPosition = new Point(pxl1, pyl1);
                                break;
                            case GraphRullerXAlignments.Middle:
                                StartPosition = new Point(pxl1, pyl1);
                                EndPosition = new Point(pxl1, pyl1 + (BSMallEndheight2 * 2));
                                break;
                        }

                        // Small grid lines use SmallRuler's snap pen and follow the same
                        // suppression rules as the small tick mark.
                        if (SmallRuler.isRullerSnapGrid)
                            gr.DrawLine(SmallSnapRuller_Pen,
                                new System.Windows.Point(pxl1, GraphArea.Top),
                                new System.Windows.Point(pxl1, GraphArea.Bottom));


                        if (SmallRuler.isRulerShow)
                            gr.DrawLine(SmallRuller_Pen, StartPosition, EndPosition);
                    }

                    try
                    {
                        if (DataValue.RullerDisplayType == RullerDisplayTypes.Times)
                            sTime = sTime.AddTicks((long)OnyUnitTicks);
                    }
                    catch { }
                }
            }
            else
            {
                // Fixed-step mode: ticks sit at the actual data values MINVALUE + n × RangeValue
                // rather than at evenly divided pixels.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Values:
                        // Abs makes the tick count independent of the bound order, but values are
                        // still stepped upward from MINVALUE.
                        double TotalLen1 = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                        // Counts the large ticks. Range 0–100 with RangeValue 20 gives ceil(5) =
                        // 5, and because the step divides the range exactly one more tick is added
                        // for 100, giving 0, 20, ..., 100. Range 0–90 with step 20 gives ceil(4.5)
                        // = 5 ticks, from 0 to 80.
                        double Rcnt = Math.Ceiling(TotalLen1 / DataValue.RangeValue);
                        if (TotalLen1 % DataValue.RangeValue == 0) Rcnt++;

                        double pyl1 = 0;
                        // The baseline follows the same AxisReverse rule as the evenly spaced
                        // mode.
                        if (!AxisReverse)
                            pyl1 = GraphZeroPoint.Y;
                        else
                            pyl1 = (GraphZeroPoint.Y + ZeroPointKwanchal);


                        int RepeatOverCnt = -1;
                        // RangeOverCheck measures the first label and finds how many steps apart
                        // labels must be to clear it. When that is more than one, OverPreChk is
                        // true and RepeatOverCnt becomes the stride that keeps labels apart.
                        bool OverPreChk = RangeOverCheck(gr, DataValue, LargeRuler, true, out RepeatOverCnt);

                        int CntOver = 0;
                        for (int nL = 0; nL < Rcnt; nL++)
                        {
                            // Thinning keeps index 0 and every RepeatOverCnt-th large tick. With
                            // RepeatOverCnt 3, ticks 0, 3, 6, ... are drawn and their positions
                            // returned; the other indices are skipped entirely, positions
                            // included.
                            if ((OverPreChk) && (nL != 0) && (RepeatOverCnt != -1) && (nL % RepeatOverCnt != 0))
                            {
                                continue;
                            }

                            CntOver++;
                            // Counts only the ticks that survive thinning and stops once the count
                            // reaches 500, so at most 499 are drawn. This bounds the work when
                            // RangeValue is tiny compared with the range.
                            if (CntOver >= 500)
                            {
                                break;
                            }

                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINVALUE + (nL * DataValue.RangeValue);
                            // The label text is formatted before the length checks but is drawn
                            // only if the tick passes them.
                            string strData = Data1.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            // Fixed-step positions go through TransXDataToPoint, which scales by
                            // the clamped GraphWidth rather than GraphOriginWidth, and are
                            // narrowed to float.
                            float pxl1 = (float)TransXDataToPoint(Data1, DataValue.MINVALUE, DataValue.MAXVALUE);

                            // Recorded before the length checks, so a ruler with a zero length
                            // still returns every surviving large position even though nothing is
                            // drawn for it.
                            XDoubleData.Add(pxl1);
                            // A zero, NaN or infinite LargeRuler.RulerLength ends this step here.
                            // The large tick, its label and all small ticks of the step are
                            // skipped, whereas the evenly spaced mode still draws the label.
                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {
                                switch (LargeRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl1, pyl1 + BLargeEndheight1);
                                        EndPosition = new Point(pxl1, pyl1 + BLargeEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl1, pyl1 + (BLargeEndheight1 * 2));
                                        EndPosition = new Point(pxl1, pyl1);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl1, pyl1);
                                        EndPosition = new Point(pxl1, pyl1 + (BLargeEndheight2 * 2));
                                        break;
                                }
                                // NaN or infinite end points, as a degenerate range produces, skip
                                // the rest of this step, including its small ticks.
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;

                                // Fixed-step labels go through the GraphTextWPF overload and are
                                // drawn whenever isTextView is set, without a FontSize check.
                                if (LargeRuler.RulerText.isTextView)
                                    DrawStringRuler(gr, strData, LargeRuler.RulerText, new Point(pxl1, pyl1 + LargetextOffset));
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(pxl1, GraphArea.Top),
                                        new System.Windows.Point(pxl1, GraphArea.Bottom));

                                if (LargeRuler.isRulerShow)
                                    gr.DrawLine(LargeRuller_Pen, StartPosition, EndPosition);
                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk) continue;

                            // No subdivisions are drawn when SmallRuler.RulerCount is 0 or its
                            // length is zero, NaN or infinite.
                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            // Each RangeValue step is split into RulerCount + 1 parts. A step of
                            // 20 with 4 small ticks places them at +4, +8, +12 and +16.
                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            // nSm runs from 1 to RulerCount, so the subdivisions exclude both the
                            // current large tick and the next one.
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                string strData2 = Data2.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                // Small positions use the same clamped-width mapping and float
                                // narrowing as large ones, and they are never added to the
                                // returned list.
                                float pxl2 = (float)TransXDataToPoint(Data2, DataValue.MINVALUE, DataValue.MAXVALUE);
                                switch (SmallRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl2, pyl1 + BSMallEndheight1);
                                        EndPosition = new Point(pxl2, pyl1 + BSMallEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl2, pyl1 + (BSMallEndheight1 * 2));
                                        EndPosition = new Point(pxl2, pyl1);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl2, pyl1);
                                        EndPosition = new Point(pxl2, pyl1 + (BSMallEndheight2 * 2));
                                        break;
                                }

                                // A bad end point skips only this small tick; the other
                                // subdivisions are still tried.
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(pxl2, GraphCenter.Y))
                                {
                                    // A small tick gets its label, grid line and mark only when
                                    // GraphArea contains its X on the horizontal line through
                                    // GraphCenter. Small ticks that land beyond the plotting
                                    // width, such as those after a last large tick at MAXVALUE,
                                    // are dropped.
                                    if (SmallRuler.RulerText.isTextView)
                                        DrawStringRuler(gr, strData2, SmallRuler.RulerText, new Point(pxl2, pyl1 + SmallTextOffset));

                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(pxl2, GraphArea.Top),
                                            new System.Windows.Point(pxl2, GraphArea.Bottom));
                                    if (SmallRuler.isRulerShow)
                                        gr.DrawLine(SmallRuller_Pen, StartPosition, EndPosition);
                                }
                            }
                        }

                        break;
                    case RullerDisplayTypes.Times:
                        // In the Times fixed-step mode RangeValue is a step in ticks, so 10
                        // minutes is 6,000,000,000. The tick-count rule is the same as for values.
                        double TotalLen2 = Math.Abs(DataValue.MINDATETIME.Ticks - DataValue.MAXDATETIME.Ticks);
                        double Rcnt2 = Math.Ceiling(TotalLen2 / DataValue.RangeValue);
                        if (TotalLen2 % DataValue.RangeValue == 0) Rcnt2++;

                        double pyl2 = 0;
                        if (!AxisReverse)
                            pyl2 = GraphZeroPoint.Y;
                        else
                            pyl2 = (GraphZeroPoint.Y + ZeroPointKwanchal);


                        int RepeatOverCnt2 = -1;
                        // The label width is measured on the first formatted DateTime, and the
                        // thinning stride is derived from that one width.
                        bool OverPreChk2 = RangeOverCheck(gr, DataValue, LargeRuler, true, out RepeatOverCnt2);
                        int CntOver2 = 0;
                        // Same thinning, 500-tick cap and length rules as the value branch,
                        // applied to DateTime ticks.
                        for (int nL = 0; nL < Rcnt2; nL++)
                        {
                            if ((OverPreChk2) && (nL != 0) && (RepeatOverCnt2 != -1) && (nL % RepeatOverCnt2 != 0))
                            {
                                continue;
                            }
                            CntOver2++;
                            if (CntOver2 >= 500)
                            {
                                break;
                            }
                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINDATETIME.Ticks + (nL * DataValue.RangeValue);
                            // The tick value is rebuilt as a DateTime from the double tick sum.
                            // Outside the valid tick range, the DateTime constructor throws
                            // ArgumentOutOfRangeException.
                            DateTime OneData1 = new DateTime((long)Data1);
                            string strData = OneData1.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            // TransXDataToPoint converts both the tick and the range to ticks, so
                            // the position matches the value-mode formula.
                            float pxl1 = (float)TransXDataToPoint(OneData1, DataValue.MINDATETIME, DataValue.MAXDATETIME);

                            // As in the value branch, the returned positions include only the
                            // large ticks that pass thinning and the cap.
                            XDoubleData.Add(pxl1);



                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {
                                switch (LargeRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl1, pyl2 + BLargeEndheight1);
                                        EndPosition = new Point(pxl1, pyl2 + BLargeEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl1, pyl2 + (BLargeEndheight1 * 2));
                                        EndPosition = new Point(pxl1, pyl2);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl1, pyl2);
                                        EndPosition = new Point(pxl1, pyl2 + (BLargeEndheight2 * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;

                                // Large Times labels use DateTimeFormat followed by Unit and are
                                // drawn through the GraphTextWPF overload.
                                if (LargeRuler.RulerText.isTextView)
                                {
                                    DrawStringRuler(gr, strData, LargeRuler.RulerText, new Point(pxl1, pyl2 + LargetextOffset));
                                }
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(pxl1, GraphArea.Top),
                                        new System.Windows.Point(pxl1, GraphArea.Bottom));

                                if (LargeRuler.isRulerShow)
                                    gr.DrawLine(LargeRuller_Pen, StartPosition, EndPosition);

                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk2) continue;

                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            // Subdivision in ticks: a 10-minute step with 4 small ticks places
                            // them every 2 minutes.
                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                // Small tick times are truncated to whole ticks when rebuilt as a
                                // DateTime.
                                DateTime OneData2 = new DateTime((long)Data2);
                                string strData2 = OneData2.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                float pxl2 = (float)TransXDataToPoint(OneData2, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                switch (SmallRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl2, pyl2 + BSMallEndheight1);
                                        EndPosition = new Point(pxl2, pyl2 + BSMallEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl2, pyl2 + (BSMallEndheight1 * 2));
                                        EndPosition = new Point(pxl2, pyl2);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl2, pyl2);
                                        EndPosition = new Point(pxl2, pyl2 + (BSMallEndheight2 * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(pxl2, GraphCenter.Y))
                                {
                                    if (SmallRuler.RulerText.isTextView)
                                        DrawStringRuler(gr, strData2, SmallRuler.RulerText, new Point(pxl2, pyl2 + SmallTextOffset));
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(pxl2, GraphArea.Top),
                                            new System.Windows.Point(pxl2, GraphArea.Bottom));

                                    if (SmallRuler.isRulerShow)
                                        gr.DrawLine(SmallRuller_Pen, StartPosition, EndPosition);

                                }

                            }
                        }
                        break;
                    case RullerDisplayTypes.Texts:
                        break;
                }
            }

            // The evenly spaced mode returns Total positions. The fixed-step mode returns one
            // position per large tick kept after thinning, at most 499, and Texts in the
            // fixed-step mode returns an empty list.
            return XDoubleData;
        }
        /// <summary>
        /// Finds how many RangeValue steps a label needs so that neighbouring labels do not
        /// overlap. It measures the label of the first tick, then walks step indices from 0 until a
        /// tick position passes the first tick plus the label width; the Y case uses the first tick
        /// minus the label height. That index is returned as OverCnt. Example: with 70 pixels per
        /// step, the first tick at 40 and a 100-pixel label, the limit is 140. Tick 2 at 180 is the
        /// first beyond it, so OverCnt is 2.
        /// </summary>
        private bool RangeOverCheck(System.Windows.Media.DrawingContext gr,
            RulerTypesGDI DataValue,
            GraphXYRulerWPF LargeRuler,
            bool isWidth,
            out int OverCnt)
        {
            bool retValue = false;
            float pxl1 = 0;
            string Data1 = "";
            System.Windows.Size MeasureSF;
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Values:
                    // The first tick's value is MINVALUE, and its pixel and formatted text set the
                    // reference point for the walk.
                    double Data = DataValue.MINVALUE + (0 * DataValue.RangeValue);
                    if (isWidth)
                        pxl1 = (float)TransXDataToPoint(Data, DataValue.MINVALUE, DataValue.MAXVALUE);
                    else
                        pxl1 = (float)TransYDataToPoint(Data, DataValue.MINVALUE, DataValue.MAXVALUE);
                    Data1 = Data.ToString(DataValue.ValueFormat) + DataValue.Unit;
                    break;

                case RullerDisplayTypes.Times:
                    double Sdata = DataValue.MINDATETIME.Ticks + (0 * DataValue.RangeValue);
                    DateTime Sdata2 = new DateTime((long)Sdata);
                    if (isWidth)
                        pxl1 = (float)TransXDataToPoint(Sdata2, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                    else
                        pxl1 = (float)TransYDataToPoint(Sdata2, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                    Data1 = Sdata2.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                    break;
                case RullerDisplayTypes.Texts:
                    break;
            }

            string strData = Data1;

            // nL1 is the candidate step index and nLC counts iterations for the hard stop; the two
            // advance together.
            int nL1 = 0;
            int nLC = 0;
            // Measures only the first label, using the LargeRuler text settings. The returned size
            // is compared directly with tick pixel positions.
            MeasureSF = ExtensionDrawingContext.MeasureStringEx(gr, strData, LargeRuler.RulerText);

            double dlastpxl = 0;
            // X labels are taken to extend to the right of their tick. Y labels are taken to
            // extend upward, so the threshold lies above the first tick by the label height.
            if (isWidth)
                dlastpxl = ((double)pxl1 + (double)MeasureSF.Width);
            else
                dlastpxl = ((double)pxl1 - (double)MeasureSF.Height);

            while (true)
            {
                float pxl2 = 0;
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Values:
                        // Candidate tick n is placed with the same value formula the drawing loops
                        // use, so the stride found here matches their tick spacing.
                        double Data2 = DataValue.MINVALUE + (nL1 * DataValue.RangeValue);
                        if (isWidth)
                            pxl2 = (float)TransXDataToPoint(Data2, DataValue.MINVALUE, DataValue.MAXVALUE);
                        else
                            pxl2 = (float)TransYDataToPoint(Data2, DataValue.MINVALUE, DataValue.MAXVALUE);

                        break;
                    case RullerDisplayTypes.Times:
                        double Data3 = DataValue.MINDATETIME.Ticks + (nL1 * DataValue.RangeValue);
                        DateTime Data4 = new DateTime((long)Data3);
                        if (isWidth)
                            pxl2 = (float)TransXDataToPoint(Data4, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                        else
                            pxl2 = (float)TransYDataToPoint(Data4, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                        break;
                    case RullerDisplayTypes.Texts:
                        break;
                }
                
                if (isWidth)
                {
                    // The tick must be strictly past the threshold; a tick exactly at the label's
                    // end does not count.
                    if (dlastpxl < pxl2)
                    {
                        OverCnt = nL1;
                        break;
                    }
                }
                else if (dlastpxl > pxl2)
                {
                    // For Lower and Upper, where pixel Y falls as values rise, this is the first
                    // tick that clears the label height. Example: with 52 pixels per step, the
                    // first tick at 270 and a label 20 high, the limit is 250, and tick 1 at 218
                    // passes it, so OverCnt is 1.
                    OverCnt = nL1;
                    break;
                }

                nL1++;
                nLC++;
                // Hard stop: after 201 iterations OverCnt is 201, so the caller keeps only index 0
                // and every 201st tick.
                if (nLC > 200)
                {
                    OverCnt = nL1;
                    break;
                }
            }

            // OverCnt is assigned on every exit path. It is 1 when the next step already clears
            // the first label, so only a larger count means labels overlap and must be thinned.
            if (OverCnt > 1) retValue = true;

            return retValue;
        }
        
        /// <summary>
        /// Grid-only pass of DrawXRuler. It lays out the same tick positions, draws only the
        /// vertical grid lines of rulers whose isRullerSnapGrid is set (no labels or tick marks),
        /// and returns the same kind of position list. With isForceRullerSnapGridSet (default true)
        /// it then clears isRullerSnapGrid on both rulers. A DrawXRuler call made afterwards with
        /// the same ruler objects therefore draws no grid lines. Since a DrawingContext paints in
        /// call order, the grid ends up beneath anything drawn later.
        /// </summary>
        public List<double> DrawXRulerSnap(System.Windows.Media.DrawingContext gr, RulerTypesGDI DataValue, GraphXYRulerWPF LargeRuler, GraphXYRulerWPF SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false, bool isForceRullerSnapGridSet = true)
        {
            List<double> XDoubleData = new List<double>();
            // Same Total as DrawXRuler, so indices and large-tick positions coincide between the
            // two passes.
            int Total = LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
            double OneUnitLen = GraphOriginWidth / (Total - 1);
            double BLargeEndheight1 = GraphPointHeight(LargeRuler.RulerLength);
            double BLargeEndheight2 = GraphPointHeight(-LargeRuler.RulerLength);
            double BSMallEndheight1 = GraphPointHeight(SmallRuler.RulerLength);
            double BSMallEndheight2 = GraphPointHeight(-SmallRuler.RulerLength);

            Point StartPosition = new Point();
            Point EndPosition = new Point();
            double ZeroPointKwanchal = GraphPointHeight(GraphOriginHeight);

            // Only the snap pens are needed, because this pass draws grid lines only; they are
            // frozen as in DrawXRuler.
            Pen SmallSnapRuller_Pen = SmallRuler.RullerSnapPen;
            if (SmallSnapRuller_Pen != null)
                if (SmallSnapRuller_Pen.CanFreeze) SmallSnapRuller_Pen.Freeze();

            Pen LargeSnapRuller_Pen = LargeRuler.RullerSnapPen;
            if (LargeSnapRuller_Pen != null)
                if (LargeSnapRuller_Pen.CanFreeze) LargeSnapRuller_Pen.Freeze();

            double LargetextOffset = GraphPointHeight(LargeRuler.RulerText.TextOffset);
            double SmallTextOffset = GraphPointHeight(SmallRuler.RulerText.TextOffset);
            if (!DataValue.isRangeFix)
            {
                for (int nL = 0; nL < Total; nL++)
                {

                    // Positions match DrawXRuler's evenly spaced mode and are recorded before the
                    // end-tick checks.
                    double pxl1 = MathPointTransX(OneUnitLen * (float)nL);
                    XDoubleData.Add(pxl1);

                    // The end ticks follow the same isStartRulerDraw and isEndRulerDraw rules as
                    // DrawXRuler, so their grid lines are drawn only when requested.
                    if (nL == 0)
                    {
                        if (!isStartRulerDraw)
                            continue;
                    }

                    if ((nL == (Total - 1)))
                    {
                        if (!isEndRulerDraw)
                            continue;
                    }

                    double pyl1 = 0.0;
                    if (!AxisReverse)
                        pyl1 = GraphZeroPoint.Y;
                    else
                        pyl1 = (GraphZeroPoint.Y + ZeroPointKwanchal);

                    if (nL % (SmallRuler.RulerCount + 1) == 0) // Large Ticks
                    {

                        // Even in this grid-only pass, a zero, NaN or infinite RulerLength
                        // suppresses the grid line, as it does in DrawXRuler.
                        if ((float.IsInfinity(LargeRuler.RulerLength)) ||
                            (float.IsNaN(LargeRuler.RulerLength)) ||
                            (LargeRuler.RulerLength == 0))
                            continue;

                        switch (LargeRuler.RulerXAlign)
                        {
                            case GraphRullerXAlignments.Bottom:
                                StartPosition = new Point(pxl1, pyl1 + BLargeEndheight1);
                                EndPosition = new Point(pxl1, pyl1 + BLargeEndheight2);
                                break;
                            case GraphRullerXAlignments.Upper:
                                StartPosition = new Point(pxl1, pyl1 + (BLargeEndheight1 * 2));
                                EndPosition = new Point(pxl1, pyl1);
                                break;
                            case GraphRullerXAlignments.Middle:
                                StartPosition = new Point(pxl1, pyl1);
                                EndPosition = new Point(pxl1, pyl1 + (BLargeEndheight2 * 2));
                                break;
                        }

                        // The grid line of a large tick spans GraphArea from top to bottom at the
                        // tick's X.
                        if (LargeRuler.isRullerSnapGrid)
                            gr.DrawLine(LargeSnapRuller_Pen,
                                new System.Windows.Point(pxl1, GraphArea.Top),
                                new System.Windows.Point(pxl1, GraphArea.Bottom));

                    }
                    else
                    {


                        if ((float.IsInfinity(SmallRuler.RulerLength)) ||
                            (float.IsNaN(SmallRuler.RulerLength)) ||
                            (SmallRuler.RulerLength == 0))
                            continue;

                        switch (SmallRuler.RulerXAlign)
                        {
                            case GraphRullerXAlignments.Bottom:
                                StartPosition = new Point(pxl1, pyl1 + BSMallEndheight1);
                                EndPosition = new Point(pxl1, pyl1 + BSMallEndheight2);
                                break;
                            case GraphRullerXAlignments.Upper:
                                StartPosition = new Point(pxl1, pyl1 + (BSMallEndheight1 * 2));
                                EndPosition = new Point(pxl1, pyl1);
                                break;
                            case GraphRullerXAlignments.Middle:
                                StartPosition = new Point(pxl1, pyl1);
                                EndPosition = new Point(pxl1, pyl1 + (BSMallEndheight2 * 2));
                                break;
                        }

                        // Small grid lines use SmallRuler's snap pen at every small index that
                        // passes the length check.
                        if (SmallRuler.isRullerSnapGrid)
                            gr.DrawLine(SmallSnapRuller_Pen,
                                new System.Windows.Point(pxl1, GraphArea.Top),
                                new System.Windows.Point(pxl1, GraphArea.Bottom));
                    }
                }
            }
            else
            {
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Values:
                        double TotalLen1 = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                        double Rcnt = Math.Ceiling(TotalLen1 / DataValue.RangeValue);
                        if (TotalLen1 % DataValue.RangeValue == 0)
                        {
                            Rcnt++;
                        }

                        double pyl1 = 0;
                        if (!AxisReverse)
                            pyl1 = GraphZeroPoint.Y;
                        else
                            pyl1 = (GraphZeroPoint.Y + ZeroPointKwanchal);

                        int RepeatOverCnt = -1;
                        // Thinning is computed exactly as in DrawXRuler, so grid lines land on the
                        // same large ticks that DrawXRuler labels.
                        bool OverPreChk = RangeOverCheck(gr, DataValue, LargeRuler, true, out RepeatOverCnt);

                        int CntOver = 0;
                        for (int nL = 0; nL < Rcnt; nL++)
                        {
                            if ((OverPreChk) && (nL != 0) && (RepeatOverCnt != -1) && (nL % RepeatOverCnt != 0))
                            {
                                continue;
                            }

                            CntOver++;
                            if (CntOver >= 500)
                            {
                                break;
                            }

                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINVALUE + (nL * DataValue.RangeValue);
                            string strData = Data1.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            float pxl1 = (float)TransXDataToPoint(Data1, DataValue.MINVALUE, DataValue.MAXVALUE);
                            // The returned positions are the large ticks kept after thinning, the
                            // same set DrawXRuler returns for these inputs.
                            XDoubleData.Add(pxl1);
                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {
                                switch (LargeRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl1, pyl1 + BLargeEndheight1);
                                        EndPosition = new Point(pxl1, pyl1 + BLargeEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl1, pyl1 + (BLargeEndheight1 * 2));
                                        EndPosition = new Point(pxl1, pyl1);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl1, pyl1);
                                        EndPosition = new Point(pxl1, pyl1 + (BLargeEndheight2 * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(pxl1, GraphArea.Top),
                                        new System.Windows.Point(pxl1, GraphArea.Bottom));

                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk) continue;

                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            // Small grid lines use the same subdivision and the same GraphArea
                            // test as DrawXRuler's small ticks.
                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                string strData2 = Data2.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                float pxl2 = (float)TransXDataToPoint(Data2, DataValue.MINVALUE, DataValue.MAXVALUE);
                                switch (SmallRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl2, pyl1 + BSMallEndheight1);
                                        EndPosition = new Point(pxl2, pyl1 + BSMallEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl2, pyl1 + (BSMallEndheight1 * 2));
                                        EndPosition = new Point(pxl2, pyl1);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl2, pyl1);
                                        EndPosition = new Point(pxl2, pyl1 + (BSMallEndheight2 * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(pxl2, GraphCenter.Y))
                                {
                                    // Only small ticks inside GraphArea receive a grid line.
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(pxl2, GraphArea.Top),
                                            new System.Windows.Point(pxl2, GraphArea.Bottom));
                                }
                            }
                        }

                        break;
                    case RullerDisplayTypes.Times:
                        // Times fixed-step grid lines use the tick-based counting of DrawXRuler;
                        // RangeValue is a step in ticks.
                        double TotalLen2 = Math.Abs(DataValue.MINDATETIME.Ticks - DataValue.MAXDATETIME.Ticks);
                        double Rcnt2 = Math.Ceiling(TotalLen2 / DataValue.RangeValue);
                        if (TotalLen2 % DataValue.RangeValue == 0)
                        {
                            Rcnt2++;
                        }
                        double pyl2 = 0;
                        if (!AxisReverse)
                            pyl2 = GraphZeroPoint.Y;
                        else
                            pyl2 = (GraphZeroPoint.Y + ZeroPointKwanchal);

                        int RepeatOverCnt2 = -1;
                        bool OverPreChk2 = RangeOverCheck(gr, DataValue, LargeRuler, true, out RepeatOverCnt2);
                        int CntOver2 = 0;
                        for (int nL = 0; nL < Rcnt2; nL++)
                        {
                            // The thinning stride from RangeOverCheck applies to the grid lines
                            // just as it does to DrawXRuler's labels.
                            if ((OverPreChk2) && (nL != 0) && (RepeatOverCnt2 != -1) && (nL % RepeatOverCnt2 != 0))
                            {
                                continue;
                            }
                            CntOver2++;
                            if (CntOver2 >= 500)
                            {
                                break;
                            }
                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINDATETIME.Ticks + (nL * DataValue.RangeValue);
                            DateTime OneData1 = new DateTime((long)Data1);
                            string strData = OneData1.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            float pxl1 = (float)TransXDataToPoint(OneData1, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                            XDoubleData.Add(pxl1);

                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {
                                switch (LargeRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl1, pyl2 + BLargeEndheight1);
                                        EndPosition = new Point(pxl1, pyl2 + BLargeEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl1, pyl2 + (BLargeEndheight1 * 2));
                                        EndPosition = new Point(pxl1, pyl2);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl1, pyl2);
                                        EndPosition = new Point(pxl1, pyl2 + (BLargeEndheight2 * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;

                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(pxl1, GraphArea.Top),
                                        new System.Windows.Point(pxl1, GraphArea.Bottom));

                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk2) continue;

                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                DateTime OneData2 = new DateTime((long)Data2);
                                string strData2 = OneData2.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                float pxl2 = (float)TransXDataToPoint(OneData2, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                switch (SmallRuler.RulerXAlign)
                                {
                                    case GraphRullerXAlignments.Bottom:
                                        StartPosition = new Point(pxl2, pyl2 + BSMallEndheight1);
                                        EndPosition = new Point(pxl2, pyl2 + BSMallEndheight2);
                                        break;
                                    case GraphRullerXAlignments.Upper:
                                        StartPosition = new Point(pxl2, pyl2 + (BSMallEndheight1 * 2));
                                        EndPosition = new Point(pxl2, pyl2);
                                        break;
                                    case GraphRullerXAlignments.Middle:
                                        StartPosition = new Point(pxl2, pyl2);
                                        EndPosition = new Point(pxl2, pyl2 + (BSMallEndheight2 * 2));
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(pxl2, GraphCenter.Y))
                                {
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(pxl2, GraphArea.Top),
                                            new System.Windows.Point(pxl2, GraphArea.Bottom));
                                }

                            }
                        }
                        break;
                    case RullerDisplayTypes.Texts:
                        break;
                }
            }

            // The flags are cleared after drawing, whichever branch ran. Passing false keeps them,
            // for example when the snap pass is the only ruler call made with these objects.
            if (isForceRullerSnapGridSet)
            {
                LargeRuler.isRullerSnapGrid = false;
                SmallRuler.isRullerSnapGrid = false;
            }

            return XDoubleData;
        }
        /// <summary>
        /// Vertical counterpart of DrawXRuler. Tick positions run along Y: GraphOriginHeight sets
        /// the spacing in the evenly spaced mode and TransYDataToPoint places them in the
        /// fixed-step mode. Tick marks extend horizontally from a baseline at GraphZeroPoint.X,
        /// grid lines cross GraphArea from Left to Right, and the returned list holds pixel Y
        /// values. Labels follow the X ruler's rules, including Texts indexed by tick number and
        /// thinning through the vertical form of RangeOverCheck.
        /// </summary>
        public List<double> DrawYRuler(System.Windows.Media.DrawingContext gr,
            RulerTypesGDI DataValue,
            GraphXYRulerWPF LargeRuler,
            GraphXYRulerWPF SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false)
        {
            List<double> YDoubleData = new List<double>();
            int Total = LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
            // Example: GraphOriginHeight 260 with 5 large ticks and 1 small tick per gap (Total 9)
            // gives 32.5 pixels, so with Lower tick 2 sits 65 pixels above the bottom margin.
            double OneUnitLen = GraphOriginHeight / (Total - 1);
            double BLargeEndheight1 = GraphPointWidth(LargeRuler.RulerLength);
            // Tick lengths become signed X offsets through GraphPointWidth, positive toward the
            // side data grows along X in this orientation.
            double BLargeEndheight2 = GraphPointWidth(-LargeRuler.RulerLength);

            double BSMallEndheight1 = GraphPointWidth(SmallRuler.RulerLength);
            double BSMallEndheight2 = GraphPointWidth(-SmallRuler.RulerLength);

            Point StartPosition = new Point();
            Point EndPosition = new Point();
            // With AxisReverse the baseline moves by the signed full width to the far side of the
            // plotting area; for Lower that is from the left edge to the right edge.
            double ZeroPointKwanchal = GraphPointWidth(GraphOriginWidth);

            Pen SmallRuller_Pen = SmallRuler.RulerPen;
            // The pens are used as given, without the Freeze step the X rulers apply.
            Pen SmallSnapRuller_Pen = SmallRuler.RullerSnapPen;
            Pen LargeRuller_Pen = LargeRuler.RulerPen;
            Pen LargeSnapRuller_Pen = LargeRuler.RullerSnapPen;

            // Text offsets are signed with GraphPointHeight of the negated TextOffset but are
            // added to X. For Lower and Upper that moves labels by +TextOffset, and for Left and
            // Right by -TextOffset.
            double LargetextOffset = GraphPointHeight(-LargeRuler.RulerText.TextOffset);
            double SmallTextOffset = GraphPointHeight(-SmallRuler.RulerText.TextOffset);
            long OnyUnitTicks = 0;
            DateTime sTime = DateTime.Now;
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Values:
                    break;
                case RullerDisplayTypes.Times:
                    // Step per index in whole ticks, as in DrawXRuler. It is stored as a long, so
                    // multiplying it by the index below is exact.
                    OnyUnitTicks = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (Total - 1);
                    sTime = DataValue.MINDATETIME;
                    break;
            }

            if (!DataValue.isRangeFix)
            {
                for (int nL = 0; nL < Total; nL++)
                {
                    // Here pxl1 holds a Y pixel and pyl1 below holds an X value, because the X
                    // ruler's variable names are reused with the axes swapped.
                    double pxl1 = MathPointTransY(OneUnitLen * nL);
                    YDoubleData.Add(pxl1);

                    // Set from nL before drawing, so tick nL shows MINDATETIME plus nL steps.
                    if (DataValue.RullerDisplayType == RullerDisplayTypes.Times)
                        sTime = DataValue.MINDATETIME.AddTicks(OnyUnitTicks * nL);

                    if (nL == 0)
                    {
                        if (!isStartRulerDraw)
                            continue;
                    }

                    if ((nL == (Total - 1)))
                    {
                        if (!isEndRulerDraw)
                            continue;
                    }

                    double pyl1 = 0.0;
                    // The baseline is GraphZeroPoint.X, or the opposite side of the plotting area
                    // when AxisReverse is set.
                    if (!AxisReverse)
                        pyl1 = GraphZeroPoint.X;
                    else
                        pyl1 = (GraphZeroPoint.X + ZeroPointKwanchal);

                    // Large ticks fall every SmallRuler.RulerCount + 1 indices, as on the X ruler.
                    if (nL % (SmallRuler.RulerCount + 1) == 0) // Large Ticks
                    {
                        if (LargeRuler.RulerText.isTextView)
                        {
                            if (LargeRuler.RulerText.FontSize != 0)
                            {
                                string Finalstr = "";
                                switch (DataValue.RullerDisplayType)
                                {
                                    case RullerDisplayTypes.Values:
                                        Finalstr = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (Total - 1) * nL)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Times:
                                        Finalstr = sTime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Texts:
                                        // As on the X ruler, TextValues is indexed by tick number
                                        // and needs Total entries.
                                        Finalstr = DataValue.TextValues[nL];
                                        break;
                                }
                                if (!Finalstr.IsNullOrEmpty())
                                {
                                    // Labels are anchored at (baseline + text offset, tick Y).
                                    DrawStringRuler(gr, Finalstr, LargeRuler, new Point(pyl1 + LargetextOffset, pxl1));
                                }
                            }
                        }
                        ///- Line에 Length에 따른 Ruler 표시 길이가 0이면 넘긴다.
                        if ((float.IsInfinity(LargeRuler.RulerLength)) ||
                            (float.IsNaN(LargeRuler.RulerLength)) ||
                            (LargeRuler.RulerLength == 0))
                            continue;

                        // Left alignment straddles the baseline by RulerLength on each side. Right
                        // draws 2 × RulerLength on the side GraphPointWidth points to and ends at
                        // the baseline; Middle starts at the baseline and draws 2 × RulerLength
                        // the other way.
                        switch (LargeRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.Left:
                                StartPosition = new Point(pyl1 + BLargeEndheight1, pxl1);
                                EndPosition = new Point(pyl1 + BLargeEndheight2, pxl1);
                                break;
                            case GraphRullerYAlignments.Right:
                                StartPosition = new Point(pyl1 + (BLargeEndheight1 * 2), pxl1);
                                EndPosition = new Point(pyl1, pxl1);
                                break;
                            case GraphRullerYAlignments.Middle:
                                StartPosition = new Point(pyl1, pxl1);
                                EndPosition = new Point(pyl1 + (BLargeEndheight2 * 2), pxl1);
                                break;
                        }
                        // Horizontal grid line across GraphArea at this tick's Y.
                        if (LargeRuler.isRullerSnapGrid)
                            gr.DrawLine(LargeSnapRuller_Pen,
                                new System.Windows.Point(GraphArea.Left, pxl1),
                                new System.Windows.Point(GraphArea.Right, pxl1));
                        if (LargeRuler.isRulerShow)
                            gr.DrawLine(LargeRuller_Pen, StartPosition, EndPosition);
                    }
                    else
                    {
                        if (SmallRuler.RulerText.isTextView)
                        {
                            if (SmallRuler.RulerText.FontSize != 0)
                            {
                                string Finalstr = "";
                                switch (DataValue.RullerDisplayType)
                                {
                                    case RullerDisplayTypes.Values:
                                        Finalstr = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (Total - 1) * nL)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Times:
                                        Finalstr = sTime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                        break;
                                    case RullerDisplayTypes.Texts:
                                        Finalstr = DataValue.TextValues[nL];
                                        break;
                                }
                                if (!Finalstr.IsNullOrEmpty())
                                {
                                    // Small-tick labels use the same anchor rule with SmallRuler's
                                    // offset.
                                    DrawStringRuler(gr, Finalstr, SmallRuler, new Point(pyl1 + SmallTextOffset, pxl1));
                                }
                            }
                        }
                        ///- Line에 Length에 따른 Ruler 표시 길이가 0이면 넘긴다.
                        if ((float.IsInfinity(SmallRuler.RulerLength)) ||
                            (float.IsNaN(SmallRuler.RulerLength)) ||
                            (SmallRuler.RulerLength == 0))
                            continue;

                        switch (SmallRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.Left:
                                StartPosition = new Point(pyl1 + BSMallEndheight1, pxl1);
                                EndPosition = new Point(pyl1 + BSMallEndheight2, pxl1);
                                break;
                            case GraphRullerYAlignments.Right:
                                StartPosition = new Point(pyl1 + (BSMallEndheight1 * 2), pxl1);
                                EndPosition = new Point(pyl1, pxl1);
                                break;
                            case GraphRullerYAlignments.Middle:
                                StartPosition = new Point(pyl1, pxl1);
                                EndPosition = new Point(pyl1 + (BSMallEndheight2 * 2), pxl1);
                                break;
                        }
                        if (SmallRuler.isRullerSnapGrid)
                            gr.DrawLine(SmallSnapRuller_Pen,
                                new System.Windows.Point(GraphArea.Left, pxl1),
                                new System.Windows.Point(GraphArea.Right, pxl1));
                        if (SmallRuler.isRulerShow)
                            gr.DrawLine(SmallRuller_Pen, StartPosition, EndPosition);
                    }

                }
            }
            else
            {
                // Fixed-step vertical mode. Tick counting, thinning and the 500-tick cap match
                // DrawXRuler.
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Values:
                        double TotalLen1 = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                        // Range 0–50 with RangeValue 10 gives 5 steps plus the closing tick: 0,
                        // 10, ..., 50.
                        double Rcnt = Math.Ceiling(TotalLen1 / DataValue.RangeValue);
                        if (TotalLen1 % DataValue.RangeValue == 0)
                        {
                            Rcnt++;
                        }

                        double pyl1 = 0;
                        if (!AxisReverse)
                            pyl1 = GraphZeroPoint.X;
                        else
                            pyl1 = (GraphZeroPoint.X + ZeroPointKwanchal);

                        int RepeatOverCnt = -1;
                        // With isWidth false, RangeOverCheck compares label heights along Y
                        // instead of widths.
                        bool OverPreChk = RangeOverCheck(gr, DataValue, LargeRuler, false, out RepeatOverCnt);
                        int CntOver = 0;
                        for (int nL = 0; nL < Rcnt; nL++)
                        {
                            if ((OverPreChk) && (nL != 0) && (RepeatOverCnt != -1) && (nL % RepeatOverCnt != 0))
                            {
                                continue;
                            }
                            CntOver++;
                            if (CntOver >= 500)
                            {
                                break;
                            }
                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINVALUE + (nL * DataValue.RangeValue);
                            string strData = Data1.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            // Positions come from TransYDataToPoint, and therefore from the
                            // clamped GraphHeight, narrowed to float.
                            float pxl1 = (float)TransYDataToPoint(Data1, DataValue.MINVALUE, DataValue.MAXVALUE);
                            YDoubleData.Add(pxl1);
                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {
                                switch (LargeRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl1 + BLargeEndheight1, pxl1);
                                        EndPosition = new Point(pyl1 + BLargeEndheight2, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl1 + (BLargeEndheight1 * 2), pxl1);
                                        EndPosition = new Point(pyl1, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl1, pxl1);
                                        EndPosition = new Point(pyl1 + (BLargeEndheight2 * 2), pxl1);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                // Fixed-step Y labels go through the GraphTextWPF overload with no
                                // FontSize check, as on the X ruler.
                                if (LargeRuler.RulerText.isTextView)
                                    DrawStringRuler(gr, strData, LargeRuler.RulerText, new Point(pyl1 + LargetextOffset, pxl1));
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(GraphArea.Left, pxl1),
                                        new System.Windows.Point(GraphArea.Right, pxl1));
                                if (LargeRuler.isRulerShow)
                                    gr.DrawLine(LargeRuller_Pen, StartPosition, EndPosition);
                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk) continue;

                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            // Each step is subdivided as on the X ruler. A small tick is kept only
                            // if its Y lies within GraphArea on the vertical line through
                            // GraphCenter.
                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                string strData2 = Data2.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                float pxl2 = (float)TransYDataToPoint(Data2, DataValue.MINVALUE, DataValue.MAXVALUE);
                                switch (SmallRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl1 + BSMallEndheight1, pxl2);
                                        EndPosition = new Point(pyl1 + BSMallEndheight2, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl1 + (BSMallEndheight1 * 2), pxl2);
                                        EndPosition = new Point(pyl1, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl1, pxl2);
                                        EndPosition = new Point(pyl1 + (BSMallEndheight2 * 2), pxl2);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(GraphCenter.X, pxl2))
                                {
                                    if (SmallRuler.RulerText.isTextView)
                                        DrawStringRuler(gr, strData2, SmallRuler.RulerText, new Point(pyl1 + SmallTextOffset, pxl2));
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(GraphArea.Left, pxl2),
                                            new System.Windows.Point(GraphArea.Right, pxl2));
                                    if (SmallRuler.isRulerShow)
                                        gr.DrawLine(SmallRuller_Pen, StartPosition, EndPosition);
                                }

                            }
                        }

                        break;
                    case RullerDisplayTypes.Times:
                        // Times fixed-step mode in ticks, with the same counting as the value
                        // branch.
                        double TotalLen2 = Math.Abs(DataValue.MAXDATETIME.Ticks - DataValue.MINDATETIME.Ticks);
                        double Rcnt2 = Math.Ceiling(TotalLen2 / DataValue.RangeValue);
                        if (TotalLen2 % DataValue.RangeValue == 0)
                        {
                            Rcnt2++;
                        }

                        double pyl2 = 0;
                        if (!AxisReverse)
                            pyl2 = GraphZeroPoint.X;
                        else
                            pyl2 = (GraphZeroPoint.X + ZeroPointKwanchal);

                        int RepeatOverCnt2 = -1;
                        bool OverPreChk2 = RangeOverCheck(gr, DataValue, LargeRuler, false, out RepeatOverCnt2);

                        int CntOver2 = 0;
                        for (int nL = 0; nL < Rcnt2; nL++)
                        {
                            if ((OverPreChk2) && (nL != 0) && (RepeatOverCnt2 != -1) && (nL % RepeatOverCnt2 != 0))
                            {
                                continue;
                            }
                            CntOver2++;
                            if (CntOver2 >= 500)
                            {
                                break;
                            }
                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINDATETIME.Ticks + (nL * DataValue.RangeValue);
                            DateTime OneData1 = new DateTime((long)Data1);
                            string strData = OneData1.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            // Time ticks are placed through the tick-based TransYDataToPoint
                            // against MINDATETIME..MAXDATETIME.
                            float pxl1 = (float)TransYDataToPoint(OneData1, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                            YDoubleData.Add(pxl1);
                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {

                                switch (LargeRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl2 + BLargeEndheight1, pxl1);
                                        EndPosition = new Point(pyl2 + BLargeEndheight2, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl2 + (BLargeEndheight1 * 2), pxl1);
                                        EndPosition = new Point(pyl2, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl2, pxl1);
                                        EndPosition = new Point(pyl2 + (BLargeEndheight2 * 2), pxl1);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                if (LargeRuler.RulerText.isTextView)
                                    DrawStringRuler(gr, strData, LargeRuler.RulerText, new Point(pyl2 + LargetextOffset, pxl1));
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(GraphArea.Left, pxl1),
                                        new System.Windows.Point(GraphArea.Right, pxl1));
                                if (LargeRuler.isRulerShow)
                                    gr.DrawLine(LargeRuller_Pen, StartPosition, EndPosition);
                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk2) continue;

                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                DateTime Data2T = new DateTime((long)Data2);
                                string strData2 = Data2T.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                float pxl2 = (float)TransYDataToPoint(Data2T, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                switch (SmallRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl2 + BSMallEndheight1, pxl2);
                                        EndPosition = new Point(pyl2 + BSMallEndheight2, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl2 + (BSMallEndheight1 * 2), pxl2);
                                        EndPosition = new Point(pyl2, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl2, pxl2);
                                        EndPosition = new Point(pyl2 + (BSMallEndheight2 * 2), pxl2);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(GraphCenter.X, pxl2))
                                {
                                    if (SmallRuler.RulerText.isTextView)
                                        DrawStringRuler(gr, strData2, SmallRuler.RulerText, new Point(pyl2 + SmallTextOffset, pxl2));
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(GraphArea.Left, pxl2),
                                            new System.Windows.Point(GraphArea.Right, pxl2));
                                    if (SmallRuler.isRulerShow)
                                    {
                                        gr.DrawLine(SmallRuller_Pen, StartPosition, EndPosition);
                                    }
                                }

                            }
                        }
                        break;
                    case RullerDisplayTypes.Texts:
                        break;
                }
            }

            // Same return rules as DrawXRuler, with pixel Y values.
            return YDoubleData;
        }
        /// <summary>
        /// Grid-only pass of DrawYRuler. It draws horizontal grid lines at the same tick positions,
        /// with no labels or marks, and can clear isRullerSnapGrid on both rulers afterwards.
        /// </summary>
        public List<double> DrawYRulerSnap(System.Windows.Media.DrawingContext gr, RulerTypesGDI DataValue, GraphXYRulerWPF LargeRuler, GraphXYRulerWPF SmallRuler, bool AxisReverse = false, bool isStartRulerDraw = false, bool isEndRulerDraw = false, bool isForceRullerSnapGridSet = true)
        {
            List<double> YDoubleData = new List<double>();
            int Total = LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
            // Same evenly spaced layout as DrawYRuler, so grid lines coincide with its ticks.
            double OneUnitLen = GraphOriginHeight / (Total - 1);
            double BLargeEndheight1 = GraphPointWidth(LargeRuler.RulerLength);
            double BLargeEndheight2 = GraphPointWidth(-LargeRuler.RulerLength);

            double BSMallEndheight1 = GraphPointWidth(SmallRuler.RulerLength);
            double BSMallEndheight2 = GraphPointWidth(-SmallRuler.RulerLength);

            Point StartPosition = new Point();
            Point EndPosition = new Point();
            double ZeroPointKwanchal = GraphPointWidth(GraphOriginWidth);

            Pen SmallSnapRuller_Pen = SmallRuler.RullerSnapPen;
            Pen LargeSnapRuller_Pen = LargeRuler.RullerSnapPen;

            double LargetextOffset = GraphPointHeight(-LargeRuler.RulerText.TextOffset);
            double SmallTextOffset = GraphPointHeight(-SmallRuler.RulerText.TextOffset);

            if (!DataValue.isRangeFix)
            {
                for (int nL = 0; nL < Total; nL++)
                {

                    // Positions are recorded before the end-tick checks, as in DrawYRuler.
                    double pxl1 = MathPointTransY(OneUnitLen * nL);
                    YDoubleData.Add(pxl1);
                    if (nL == 0)
                    {
                        if (!isStartRulerDraw)
                            continue;
                    }

                    if ((nL == (Total - 1)))
                    {
                        if (!isEndRulerDraw)
                            continue;
                    }

                    double pyl1 = 0.0;
                    if (!AxisReverse)
                        pyl1 = GraphZeroPoint.X;
                    else
                        pyl1 = (GraphZeroPoint.X + ZeroPointKwanchal);

                    if (nL % (SmallRuler.RulerCount + 1) == 0) // Large Ticks
                    {

                        ///- Line에 Length에 따른 Ruler 표시 길이가 0이면 넘긴다.
                        if ((float.IsInfinity(LargeRuler.RulerLength)) ||
                            (float.IsNaN(LargeRuler.RulerLength)) ||
                            (LargeRuler.RulerLength == 0))
                            continue;

                        switch (LargeRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.Left:
                                StartPosition = new Point(pyl1 + BLargeEndheight1, pxl1);
                                EndPosition = new Point(pyl1 + BLargeEndheight2, pxl1);
                                break;
                            case GraphRullerYAlignments.Right:
                                StartPosition = new Point(pyl1 + (BLargeEndheight1 * 2), pxl1);
                                EndPosition = new Point(pyl1, pxl1);
                                break;
                            case GraphRullerYAlignments.Middle:
                                StartPosition = new Point(pyl1, pxl1);
                                EndPosition = new Point(pyl1 + (BLargeEndheight2 * 2), pxl1);
                                break;
                        }
                        // The grid line of a large tick spans GraphArea from Left to Right at the
                        // tick's Y.
                        if (LargeRuler.isRullerSnapGrid)
                            gr.DrawLine(LargeSnapRuller_Pen,
                                new System.Windows.Point(GraphArea.Left, pxl1),
                                new System.Windows.Point(GraphArea.Right, pxl1));


                    }
                    else
                    {
                        ///- Line에 Length에 따른 Ruler 표시 길이가 0이면 넘긴다.
                        if ((float.IsInfinity(SmallRuler.RulerLength)) ||
                            (float.IsNaN(SmallRuler.RulerLength)) ||
                            (SmallRuler.RulerLength == 0))
                            continue;

                        switch (SmallRuler.RulerYAlign)
                        {
                            case GraphRullerYAlignments.Left:
                                StartPosition = new Point(pyl1 + BSMallEndheight1, pxl1);
                                EndPosition = new Point(pyl1 + BSMallEndheight2, pxl1);
                                break;
                            case GraphRullerYAlignments.Right:
                                StartPosition = new Point(pyl1 + (BSMallEndheight1 * 2), pxl1);
                                EndPosition = new Point(pyl1, pxl1);
                                break;
                            case GraphRullerYAlignments.Middle:
                                StartPosition = new Point(pyl1, pxl1);
                                EndPosition = new Point(pyl1 + (BSMallEndheight2 * 2), pxl1);
                                break;
                        }
                        if (SmallRuler.isRullerSnapGrid)
                            gr.DrawLine(SmallSnapRuller_Pen,
                                new System.Windows.Point(GraphArea.Left, pxl1),
                                new System.Windows.Point(GraphArea.Right, pxl1));


                    }

                }
            }
            else
            {
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Values:
                        double TotalLen1 = Math.Abs(DataValue.MAXVALUE - DataValue.MINVALUE);
                        double Rcnt = Math.Ceiling(TotalLen1 / DataValue.RangeValue);
                        if (TotalLen1 % DataValue.RangeValue == 0)
                        {
                            Rcnt++;
                        }

                        double pyl1 = 0;
                        if (!AxisReverse)
                            pyl1 = GraphZeroPoint.X;
                        else
                            pyl1 = (GraphZeroPoint.X + ZeroPointKwanchal);

                        int RepeatOverCnt = -1;
                        // Thinning matches DrawYRuler, so grid lines line up with its labelled
                        // ticks.
                        bool OverPreChk = RangeOverCheck(gr, DataValue, LargeRuler, false, out RepeatOverCnt);
                        int CntOver = 0;
                        for (int nL = 0; nL < Rcnt; nL++)
                        {
                            if ((OverPreChk) && (nL != 0) && (RepeatOverCnt != -1) && (nL % RepeatOverCnt != 0))
                            {
                                continue;
                            }
                            CntOver++;
                            if (CntOver >= 500)
                            {
                                break;
                            }
                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINVALUE + (nL * DataValue.RangeValue);
                            string strData = Data1.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            // The returned positions are the large ticks kept after thinning.
                            float pxl1 = (float)TransYDataToPoint(Data1, DataValue.MINVALUE, DataValue.MAXVALUE);
                            YDoubleData.Add(pxl1);
                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {
                                switch (LargeRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl1 + BLargeEndheight1, pxl1);
                                        EndPosition = new Point(pyl1 + BLargeEndheight2, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl1 + (BLargeEndheight1 * 2), pxl1);
                                        EndPosition = new Point(pyl1, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl1, pxl1);
                                        EndPosition = new Point(pyl1 + (BLargeEndheight2 * 2), pxl1);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(GraphArea.Left, pxl1),
                                        new System.Windows.Point(GraphArea.Right, pxl1));

                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk) continue;

                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                string strData2 = Data2.ToString(DataValue.ValueFormat) + DataValue.Unit;
                                float pxl2 = (float)TransYDataToPoint(Data2, DataValue.MINVALUE, DataValue.MAXVALUE);
                                switch (SmallRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl1 + BSMallEndheight1, pxl2);
                                        EndPosition = new Point(pyl1 + BSMallEndheight2, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl1 + (BSMallEndheight1 * 2), pxl2);
                                        EndPosition = new Point(pyl1, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl1, pxl2);
                                        EndPosition = new Point(pyl1 + (BSMallEndheight2 * 2), pxl2);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(GraphCenter.X, pxl2))
                                {
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(GraphArea.Left, pxl2),
                                            new System.Windows.Point(GraphArea.Right, pxl2));
                                }

                            }
                        }

                        break;
                    case RullerDisplayTypes.Times:
                        double TotalLen2 = Math.Abs(DataValue.MAXDATETIME.Ticks - DataValue.MINDATETIME.Ticks);
                        double Rcnt2 = Math.Ceiling(TotalLen2 / DataValue.RangeValue);
                        if (TotalLen2 % DataValue.RangeValue == 0)
                        {
                            Rcnt2++;
                        }

                        double pyl2 = 0;
                        if (!AxisReverse)
                            pyl2 = GraphZeroPoint.X;
                        else
                            pyl2 = (GraphZeroPoint.X + ZeroPointKwanchal);

                        int RepeatOverCnt2 = -1;
                        bool OverPreChk2 = RangeOverCheck(gr, DataValue, LargeRuler, false, out RepeatOverCnt2);

                        int CntOver2 = 0;
                        for (int nL = 0; nL < Rcnt2; nL++)
                        {
                            if ((OverPreChk2) && (nL != 0) && (RepeatOverCnt2 != -1) && (nL % RepeatOverCnt2 != 0))
                            {
                                continue;
                            }
                            CntOver2++;
                            if (CntOver2 >= 500)
                            {
                                break;
                            }
                            //====================================================================
                            // Large Ruler
                            //====================================================================
                            double Data1 = DataValue.MINDATETIME.Ticks + (nL * DataValue.RangeValue);
                            DateTime OneData1 = new DateTime((long)Data1);
                            string strData = OneData1.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            // Time ticks are placed with the tick-based vertical mapping, as in
                            // DrawYRuler.
                            float pxl1 = (float)TransYDataToPoint(OneData1, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                            YDoubleData.Add(pxl1);
                            if (float.IsInfinity(LargeRuler.RulerLength))
                            { continue; }
                            else if (float.IsNaN(LargeRuler.RulerLength)) { continue; }
                            else if (LargeRuler.RulerLength == 0) { continue; }
                            else
                            {

                                switch (LargeRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl2 + BLargeEndheight1, pxl1);
                                        EndPosition = new Point(pyl2 + BLargeEndheight2, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl2 + (BLargeEndheight1 * 2), pxl1);
                                        EndPosition = new Point(pyl2, pxl1);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl2, pxl1);
                                        EndPosition = new Point(pyl2 + (BLargeEndheight2 * 2), pxl1);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                if (LargeRuler.isRullerSnapGrid)
                                    gr.DrawLine(LargeSnapRuller_Pen,
                                        new System.Windows.Point(GraphArea.Left, pxl1),
                                        new System.Windows.Point(GraphArea.Right, pxl1));
                            }

                            //====================================================================
                            // Small Ruler
                            //====================================================================
                            // Small Ruler Tick을 표시하고서   OverPreCheck값이 TRUE(Display Text Width Over일때는
                            // Small Ruler 그리지 않는다.
                            if (OverPreChk2) continue;

                            if (SmallRuler.RulerCount == 0) continue;
                            if (float.IsInfinity(SmallRuler.RulerLength)) continue;
                            if (float.IsNaN(SmallRuler.RulerLength)) continue;
                            if (SmallRuler.RulerLength == 0) continue;

                            double NowRanValue = DataValue.RangeValue / (SmallRuler.RulerCount + 1);
                            for (int nSm = 1; nSm < (SmallRuler.RulerCount + 1); nSm++)
                            {
                                double Data2 = Data1 + (NowRanValue * nSm);
                                DateTime Data2T = new DateTime((long)Data2);
                                string strData2 = Data2T.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                float pxl2 = (float)TransYDataToPoint(Data2T, DataValue.MINDATETIME, DataValue.MAXDATETIME);
                                switch (SmallRuler.RulerYAlign)
                                {
                                    case GraphRullerYAlignments.Left:
                                        StartPosition = new Point(pyl2 + BSMallEndheight1, pxl2);
                                        EndPosition = new Point(pyl2 + BSMallEndheight2, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Right:
                                        StartPosition = new Point(pyl2 + (BSMallEndheight1 * 2), pxl2);
                                        EndPosition = new Point(pyl2, pxl2);
                                        break;
                                    case GraphRullerYAlignments.Middle:
                                        StartPosition = new Point(pyl2, pxl2);
                                        EndPosition = new Point(pyl2 + (BSMallEndheight2 * 2), pxl2);
                                        break;
                                }
                                if (ExtensionObject.isNaNOrInfinity(StartPosition)) continue;
                                if (ExtensionObject.isNaNOrInfinity(EndPosition)) continue;
                                //Display Area를 벗어나면 표시하지 않는다.
                                if (GraphArea.Contains(GraphCenter.X, pxl2))
                                {
                                    if (SmallRuler.isRullerSnapGrid)
                                        gr.DrawLine(SmallSnapRuller_Pen,
                                            new System.Windows.Point(GraphArea.Left, pxl2),
                                            new System.Windows.Point(GraphArea.Right, pxl2));
                                }

                            }
                        }
                        break;
                    case RullerDisplayTypes.Texts:
                        break;
                }
            }

            // Same flag clearing as DrawXRulerSnap.
            if (isForceRullerSnapGridSet)
            {
                LargeRuler.isRullerSnapGrid = false;
                SmallRuler.isRullerSnapGrid = false;
            }

            return YDoubleData;
        }

        /// <summary>
        /// GraphEllipseRuler를 이용하여 원형 Ruler를 표시한다.
        /// </summary>
        /// <param name="AngleOffSet">각 눈금의 시작점과 끝점을 AngleOffSet만큼 Snap한다. 기본값 0</param>
        public List<Point> DrawEllipseRuler(System.Windows.Media.DrawingContext gr,
            GraphEllipseRuler Rulerinfo, double AngleOffSet = 0)
        {
            // Spreads EllipseRulerCounter ticks evenly over a full turn on GraphArea and returns
            // each tick's grid point from iasm.MathEx.Ellipse_PointCircum. A null ruler, a hidden
            // ruler or a zero count returns an empty list without drawing.
            List<Point> DoubleData = new List<Point>();

            if (Rulerinfo == null) return DoubleData;
            if (!Rulerinfo.EllipseRulerShow) return DoubleData;
            if (Rulerinfo.EllipseRulerCounter == 0) return DoubleData;

            // Degrees per tick: 12 ticks give 30°, so the angles run 0, 30, ..., 330 and the last
            // tick does not repeat the first.
            double SegTick = 360 / ((double)Rulerinfo.EllipseRulerCounter);
            // The ruler's pen is frozen, which leaves the caller's Pen instance read-only from
            // here on.
            if (Rulerinfo.EllipseRulerPenStyle != null)
                if (Rulerinfo.EllipseRulerPenStyle.CanFreeze) Rulerinfo.EllipseRulerPenStyle.Freeze();

            Point Start = new Point();
            Point End = new Point();
            double OffscreenEndLength = 0;

            // Offset arguments per alignment. Middle uses plus and minus half of
            // EllipseRulerLength, Inner runs from 0 to -EllipseRulerLength, and OffScreen from
            // +EllipseRulerLength to 0. Each tick therefore spans EllipseRulerLength between its
            // two offsets.
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2.0;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                double Ellipse_Angle = SegTick * i;
                // GridPoint is requested without an offset argument and is what the list returns.
                // Start and End use the same angle with the alignment offsets.
                Point GridPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle, AngleOffSet);
                DoubleData.Add(GridPoint);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength,Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength,Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Inner:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }
                // Each tick is stroked with the ruler's pen as soon as it is computed.
                gr.DrawLine(Rulerinfo.EllipseRulerPenStyle, Start, End);
            }

            return DoubleData;
        }
        /// <summary>
        /// Uses the same layout as the drawing overload but draws nothing itself. For each tick it
        /// calls ActionIF with the context, tick index, tick count, Start, End, grid point and
        /// angle in degrees, so the caller decides how to render. No AngleOffSet reaches
        /// Ellipse_PointCircum here, and a null ActionIF makes the loop have no effect.
        /// </summary>
        public void DrawEllipseRuler(System.Windows.Media.DrawingContext gr,
            GraphEllipseRuler Rulerinfo, 
            Action<System.Windows.Media.DrawingContext, int, int, Point, Point, Point, double> ActionIF)
        {

            if (Rulerinfo == null) return;
            if (!Rulerinfo.EllipseRulerShow) return;
            if (Rulerinfo.EllipseRulerCounter == 0) return;

            double SegTick = 360 / ((double)Rulerinfo.EllipseRulerCounter);
            // The pen is frozen here as well, so the callback and later callers see it read-only.
            if (Rulerinfo.EllipseRulerPenStyle != null)
                if (Rulerinfo.EllipseRulerPenStyle.CanFreeze) Rulerinfo.EllipseRulerPenStyle.Freeze();


            Point Start = new Point();
            Point End = new Point();
            double OffscreenEndLength = 0;
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2.0;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }
            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                double Ellipse_Angle = SegTick * i;
                Point GridPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength,Rulerinfo.StartAngle);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength,Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.Inner:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle);
                        break;
                }
                // The tick count passed to ActionIF is EllipseRulerCounter, so the callback can
                // compute a tick's fraction of the full turn as i / count.
                if (ActionIF != null)
                    ActionIF(gr, i, Rulerinfo.EllipseRulerCounter, Start, End, GridPoint, Ellipse_Angle);

            }
        }
        /// <summary>
        /// GraphEllipseRuler를 이용하여 원형 Ruler 및 Text를 표시한다.
        /// </summary>
        /// <param name="AngleOffSet">각 눈금의 시작점과 끝점을 AngleOffSet만큼 Snap한다. 기본값 0</param>
        public List<Point> DrawEllipseRulerText(System.Windows.Media.DrawingContext gr,
            RulerTypesGDI DataValue,
            GraphTextWPF TextInfo,
            GraphEllipseRuler Rulerinfo, double AngleOffSet = 0)
        {
            // Draws full-circle ticks as DrawEllipseRuler does and adds one label per tick. Labels
            // interpolate over Counter - 1 intervals while the ticks cover Counter positions
            // around 360°. With 5 ticks over 0–100, the ticks sit at 0, 72, 144, 216 and 288° and
            // read 0, 25, 50, 75 and 100, so the last label is MAXVALUE and does not coincide with
            // the first.
            List<Point> DoubleData = new List<Point>();

            if (Rulerinfo == null) return DoubleData;
            if (!Rulerinfo.EllipseRulerShow) return DoubleData;
            if (Rulerinfo.EllipseRulerCounter == 0) return DoubleData;

            // SegTick is a float here, so tick angles carry single precision.
            float SegTick = 360 / ((float)Rulerinfo.EllipseRulerCounter);

            Point Start = new Point();
            Point End = new Point();
            double OffscreenEndLength = 0;

            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            Pen Pn = Rulerinfo.EllipseRulerPenStyle;

            long OnyUnitTicks = 0;
            DateTime sTime = DateTime.Now;
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Values:
                    break;
                case RullerDisplayTypes.Times:
                    // Counter must be at least 2 for Times, since a count of 1 divides the long
                    // span by zero and throws DivideByZeroException.
                    OnyUnitTicks = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (Rulerinfo.EllipseRulerCounter - 1);
                    sTime = DataValue.MINDATETIME;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                float Ellipse_Angle = SegTick * i;

                // Set from i before use, so tick i shows MINDATETIME plus i steps.
                if (DataValue.RullerDisplayType == RullerDisplayTypes.Times)
                    sTime = DataValue.MINDATETIME.AddTicks(OnyUnitTicks * i);

                Point GridPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle, AngleOffSet);
                DoubleData.Add(GridPoint);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Inner:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }

                gr.DrawLine(Rulerinfo.EllipseRulerPenStyle, Start, End);

                // TextInfo must be non-null and is read for every tick; a FontSize of 0 suppresses
                // the labels just as isTextView does.
                if (TextInfo.isTextView)
                {
                    if (TextInfo.FontSize != 0)
                    {
                        string Finalstr = "";
                        switch (DataValue.RullerDisplayType)
                        {
                            case RullerDisplayTypes.Values:
                                // With Counter 1 the Values label divides by zero, giving a NaN or
                                // infinite value to format.
                                Finalstr = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (Rulerinfo.EllipseRulerCounter - 1) * i)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                break;
                            case RullerDisplayTypes.Times:
                                Finalstr = sTime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                break;
                            case RullerDisplayTypes.Texts:
                                // TextValues is indexed by tick and needs at least
                                // EllipseRulerCounter entries.
                                Finalstr = DataValue.TextValues[i];
                                break;
                        }
                        if (!Finalstr.IsNullOrEmpty())
                        {
                            // The label anchor uses TextInfo.TextOffset as the offset argument
                            // and, unlike the tick points, no AngleOffSet.
                            Point Gp = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, TextInfo.TextOffset, Rulerinfo.StartAngle);

                            // Overwrites TextInfo.Angle on the caller's object for every tick,
                            // adding 0, 90, 180 or 270 degrees for T00, T90, T180 and Bottom;
                            // other StartAngle values leave the angle unchanged. After the call
                            // the object keeps the last tick's angle.
                            if (Rulerinfo.StartAngle == AngleStart.T00) TextInfo.Angle = Ellipse_Angle;
                            if (Rulerinfo.StartAngle == AngleStart.T90) TextInfo.Angle = Ellipse_Angle + 90;
                            if (Rulerinfo.StartAngle == AngleStart.T180) TextInfo.Angle = Ellipse_Angle + 180;
                            if (Rulerinfo.StartAngle == AngleStart.Bottom) TextInfo.Angle = Ellipse_Angle + 270;


                            DrawStringRuler(gr, Finalstr, TextInfo, Gp);
                        }
                    }
                }
            }

            return DoubleData;
        }

        /// <summary>
        /// Length의 구간을 SmallRulerinfo의 Counts로 나눠서 표시.
        /// </summary>
        public void DrawEllipseRuler(System.Windows.Media.DrawingContext gr,
            GraphEllipseRuler LargeRulerinfo, GraphEllipseRuler SmallRulerinfo)
        {

            // Interleaves two rulers around a full turn. Each of
            // LargeRulerinfo.EllipseRulerCounter sectors gets one large tick followed by
            // SmallRulerinfo.EllipseRulerCounter small ones. Example: 12 large and 4 small give
            // AllLen 60 ticks 6° apart, with large ticks at indices 0, 5, 10 and so on. Small
            // ticks exist only between large sectors, so with the large ruler missing or hidden
            // AllLen is 0 and nothing is drawn.
            bool isDrawOn = false;
            bool isDrawOn2 = false;

            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow)
                    isDrawOn = true;

            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow)
                    isDrawOn2 = true;
            }
            if ((!isDrawOn) && (!isDrawOn2)) return;

            double LargeShowLength = 0;
            if (isDrawOn)
                LargeShowLength = LargeRulerinfo.EllipseRulerCounter;

            double SmallShowLength = 0;
            if (isDrawOn2)
                SmallShowLength = SmallRulerinfo.EllipseRulerCounter;

            // With the small ruler off, its count is 0, AllLen equals the large count and every
            // index is large: 12 large ticks give 30° steps.
            double AllLen = LargeShowLength + LargeShowLength * SmallShowLength;

            // Example: 60 ticks give SegTick 6°.
            double SegTick = 360 / ((double)AllLen);

            double LargeOffscreenEndLength = 0;
            // Each ruler's alignment is read only when that ruler is present.
            if (LargeRulerinfo != null)
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength;
                    break;
            }
            double SmallOffscreenEndLength = 0;
            if (SmallRulerinfo != null)
            switch (SmallRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength;
                    break;
            }

            Point Start = new Point();
            Point End = new Point();
            Pen RullerPen = null;
            for (int i = 0; i < AllLen; i++)
            {
                double Ellipse_Angle = SegTick * i;
                // The index modulo SmallShowLength + 1 picks out the large ticks. Each branch uses
                // its own ruler's StartAngle, pen and alignment offset, so the two rulers can
                // differ in reach and style.
                if (i % (SmallShowLength + 1) == 0)   // Large
                {
                    if (!isDrawOn) continue;
                    RullerPen = LargeRulerinfo.EllipseRulerPenStyle;
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            break;
                    }

                }
                else
                {
                    if (!isDrawOn2) continue;
                    RullerPen = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            break;
                    }

                }
                // Large & Small Ruler  With Pens
                gr.DrawLine(RullerPen, Start, End);


            }
        }

        /// <summary>
        /// Length의 구간을 SmallRulerinfo의 Counts로 나눠서 ActionIF로 전달한다.
        /// </summary>
        public void DrawEllipseRuler(System.Windows.Media.DrawingContext gr,
            GraphEllipseRuler LargeRulerinfo, GraphEllipseRuler SmallRulerinfo,
            Action<System.Windows.Media.DrawingContext, int, int, Pen, Point, Point, double, bool> ActionIF)
        {

            // Same interleaved layout as the previous overload, but each tick is handed to
            // ActionIF with its index, (int)AllLen, pen, end points, angle and a flag that is true
            // for large ticks. Ticks of a hidden ruler are skipped before the callback.
            bool isDrawOn = false;
            bool isDrawOn2 = false;

            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow)
                    isDrawOn = true;

            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow)
                    isDrawOn2 = true;
            }
            if ((!isDrawOn) && (!isDrawOn2)) return;

            double LargeShowLength = 0;
            if (isDrawOn)
                LargeShowLength = LargeRulerinfo.EllipseRulerCounter;

            double SmallShowLength = 0;
            if (isDrawOn2)
                SmallShowLength = SmallRulerinfo.EllipseRulerCounter;

            double AllLen = LargeShowLength + LargeShowLength * SmallShowLength;

            double SegTick = 360 / ((double)AllLen);

            double LargeOffscreenEndLength = 0;
            if (LargeRulerinfo != null)
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength;
                    break;
            }
            double SmallOffscreenEndLength = 0;
            if (SmallRulerinfo != null)
            switch (SmallRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength;
                    break;
            }

            Point Start = new Point();
            Point End = new Point();
            Pen RullerPen = null;
            // Indices run from 0 to AllLen - 1, matching the count passed to the callback.
            for (int i = 0; i < AllLen; i++)
            {
                double Ellipse_Angle = SegTick * i;
                if (i % (SmallShowLength + 1) == 0)   // Large
                {
                    if (!isDrawOn) continue;
                    RullerPen = LargeRulerinfo.EllipseRulerPenStyle;
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            break;
                    }
                    if (ActionIF != null)
                        ActionIF(gr, i, (int)AllLen, RullerPen, Start, End, Ellipse_Angle,true);
                }
                else
                {
                    if (!isDrawOn2) continue;
                    RullerPen = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            break;
                    }

                    if (ActionIF != null)
                        ActionIF(gr, i, (int)AllLen, RullerPen, Start, End, Ellipse_Angle, false);
                }


            }
        }
        /// <summary>
        /// Places one text per Datas entry around a full turn, at the point Ellipse_PointCircum
        /// gives for Info.TextMargin, and draws it with ExtensionDrawingContext.DrawText. Datas
        /// must be non-null, and an empty list returns without drawing. The ruler object is built
        /// locally from the arguments, so of the checks that follow only the zero count can stop
        /// the method.
        /// </summary>
        public void DrawEllipseText(System.Windows.Media.DrawingContext gr,
            double EllipseRulerLength, GraphEllipseAlignments EllipseRulerAlignment,
            AngleStart StartAngle, List<string> Datas, GraphText Info)
        {
            List<Point> DoubleData = new List<Point>();

            GraphEllipseRuler Rulerinfo = new GraphEllipseRuler();
            Rulerinfo.EllipseRulerShow = true;
            Rulerinfo.EllipseRulerLength = EllipseRulerLength;
            Rulerinfo.EllipseRulerAlignment = EllipseRulerAlignment;
            Rulerinfo.StartAngle = StartAngle;
            Rulerinfo.EllipseRulerCounter = Datas.Count;

            if (Rulerinfo == null) return;
            if (!Rulerinfo.EllipseRulerShow) return;
            if (Rulerinfo.EllipseRulerCounter == 0) return;

            // Example: 8 entries are spaced 45° apart, starting at 0°.
            double SegTick = 360 / ((double)Rulerinfo.EllipseRulerCounter);
            double OffscreenEndLength = 0;

            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            Point End = new Point();

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                double Ellipse_Angle = SegTick * i;

                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.Inner:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                }

                // Text positions depend only on Info.TextMargin and the angle, not on the ruler
                // alignment.
                Point MarginPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Info.TextMargin, Rulerinfo.StartAngle);
                if (Rulerinfo.StartAngle == AngleStart.T00) Info.Angle = Ellipse_Angle;
                if (Rulerinfo.StartAngle == AngleStart.T90) Info.Angle = Ellipse_Angle + 90;
                if (Rulerinfo.StartAngle == AngleStart.T180) Info.Angle = Ellipse_Angle + 180;
                if (Rulerinfo.StartAngle == AngleStart.Bottom) Info.Angle = Ellipse_Angle + 270;

                // Info.Angle was rewritten for this entry by StartAngle, as in
                // DrawEllipseRulerText, so the caller's Info keeps the last entry's angle.
                ExtensionDrawingContext.DrawText(gr, Datas[i], MarginPoint, Info);
            }
        }
        /// <summary>
        /// Callback form of the full-circle texts. For each Datas entry it computes a point from
        /// the alignment: half of EllipseRulerLength as a positive offset for Middle, the full
        /// length as a negative offset for Inner and as a positive offset for OffScreen. It then
        /// passes the context, index, count, text, point and angle to ActionIF, which does the
        /// drawing.
        /// </summary>
        public List<Point> DrawEllipseRulerText(System.Windows.Media.DrawingContext gr,
            double EllipseRulerLength, GraphEllipseAlignments EllipseRulerAlignment,
            AngleStart StartAngle, List<string> Datas, Action<DrawingContext, int, int, string, Point, double> ActionIF, double AngleOffSet = 0)
        {
            List<Point> DoubleData = new List<Point>();

            GraphEllipseRuler Rulerinfo = new GraphEllipseRuler();
            Rulerinfo.EllipseRulerShow = true;
            Rulerinfo.EllipseRulerLength = EllipseRulerLength;
            Rulerinfo.EllipseRulerAlignment = EllipseRulerAlignment;
            Rulerinfo.StartAngle = StartAngle;
            Rulerinfo.EllipseRulerCounter = Datas.Count;

            if (Rulerinfo == null) return DoubleData;
            if (!Rulerinfo.EllipseRulerShow) return DoubleData;
            if (Rulerinfo.EllipseRulerCounter == 0) return DoubleData;

            double SegTick = 360 / ((double)Rulerinfo.EllipseRulerCounter);
            double OffscreenEndLength = 0;

            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            Point End = new Point();

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                // Example: 4 entries give 0, 90, 180 and 270°.
                double Ellipse_Angle = SegTick * i;

                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength,Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Inner:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength,Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }
                // Datas[i] is passed unformatted; the callback receives AngleOffSet only through
                // the computed point.
                if (ActionIF != null) ActionIF(gr, i, Rulerinfo.EllipseRulerCounter, Datas[i], End, Ellipse_Angle);

            }

            return DoubleData;
        }
        /// <summary>
        /// Finds the point Length away from GraphCenter at Angle through
        /// iasm.MathEx.Point_NextPoint. CCW mirrors the angle as 360 - Angle, so 90 becomes 270 for
        /// the same AngleDirect start.
        /// </summary>
        public Point DrawEllipsecCalCulPoint(double Length, double Angle, EllipseDirection Direct,
            AngleStart AngleDirect, double AngleOffSet = 0)
        {
            Point Pt = new Point();
            switch (Direct)
            {
                case EllipseDirection.CW:
                    Pt = iasm.MathEx.Point_NextPoint(GraphCenter, Angle, Length, AngleDirect, AngleOffSet);
                    break;
                case EllipseDirection.CCW:
                    Pt = iasm.MathEx.Point_NextPoint(GraphCenter, 360 - Angle, Length, AngleDirect, AngleOffSet);
                    break;
            }
            return Pt;
        }

        /// <summary>
        /// GraphEllipseRuler를 이용하여 반원형 Ruler를 표시한다.
        /// </summary>
        /// <param name="AngleOffSet">각 눈금의 시작점과 끝점을 AngleOffSet만큼 Snap한다. 기본값 0</param>
        public List<Point> DrawHalfEllipseRuler(System.Windows.Media.DrawingContext gr,Rect GraphArea,
            GraphEllipseRuler Rulerinfo, double AngleOffSet = 0)
        {
            // Draws half-circle ticks on the rectangle passed in, which hides the GraphArea
            // property inside this method. Counter ticks cover 180° with both ends included:
            // SegTick = 180 / (Counter - 1), so 5 ticks sit 45° apart at 180, 225, 270, 315 and
            // 360°. Counter must be at least 2, because at 1 the step is infinite and the only
            // angle is NaN.
            List<Point> DoubleData = new List<Point>();

            if (Rulerinfo == null) return DoubleData;
            if (!Rulerinfo.EllipseRulerShow) return DoubleData;
            if (Rulerinfo.EllipseRulerCounter == 0) return DoubleData;

            double SegTick = 180 / ((double)Rulerinfo.EllipseRulerCounter - 1);
            if (Rulerinfo.EllipseRulerPenStyle != null)
                if (Rulerinfo.EllipseRulerPenStyle.CanFreeze) Rulerinfo.EllipseRulerPenStyle.Freeze();

            Point Start = new Point();
            Point End = new Point();
            double OffscreenEndLength = 0;

            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                // Adding 180 starts the sweep at 180° and ends it at 360° for the last tick.
                double Ellipse_Angle = (SegTick * i) + 180;
                Point GridPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle, AngleOffSet);
                DoubleData.Add(GridPoint);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Inner:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }
                gr.DrawLine(Rulerinfo.EllipseRulerPenStyle, Start, End);
            }

            return DoubleData;
        }
        /// <summary>
        /// Callback form of the half ruler. Unlike the overload above, it uses the GraphArea
        /// property, passes AngleOffSet through, and gives ActionIF the index, count, Start, End,
        /// grid point and angle.
        /// </summary>
        public void DrawHalfEllipseRuler(System.Windows.Media.DrawingContext gr,
            GraphEllipseRuler Rulerinfo,
            Action<System.Windows.Media.DrawingContext, int, int, Point, Point, Point, double> ActionIF, double AngleOffSet = 0)
        {

            if (Rulerinfo == null) return;
            if (!Rulerinfo.EllipseRulerShow) return;
            if (Rulerinfo.EllipseRulerCounter == 0) return;

            double SegTick = 180 / ((double)Rulerinfo.EllipseRulerCounter - 1);
            if (Rulerinfo.EllipseRulerPenStyle != null)
                if (Rulerinfo.EllipseRulerPenStyle.CanFreeze) Rulerinfo.EllipseRulerPenStyle.Freeze();


            Point Start = new Point();
            Point End = new Point();
            double OffscreenEndLength = 0;
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }
            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                // Same 180° to 360° sweep as the drawing overload.
                double Ellipse_Angle = (SegTick * i) + 180;
                Point GridPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle, AngleOffSet);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Inner:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }
                if (ActionIF != null)
                    ActionIF(gr, i, Rulerinfo.EllipseRulerCounter, Start, End, GridPoint, Ellipse_Angle);

            }
        }
        /// <summary>
        /// GraphEllipseRuler를 이용하여 반원형 Ruler 및 Text를 표시한다.
        /// </summary>
        /// <param name="AngleOffSet">각 눈금의 시작점과 끝점을 AngleOffSet만큼 Snap한다. 기본값 0</param>
        public List<Point> DrawHalfEllipseRulerText(System.Windows.Media.DrawingContext gr,
            RulerTypesGDI DataValue,
            GraphTextWPF TextInfo,
            GraphEllipseRuler Rulerinfo, double AngleOffSet = 0)
        {
            // Half-circle ticks with labels. The angles match DrawHalfEllipseRuler, and the label
            // values use the same Counter - 1 intervals, so the ticks at 180° and 360° show the
            // minimum and maximum. Example: 5 ticks over 0–100 read 0, 25, 50, 75 and 100.
            List<Point> DoubleData = new List<Point>();

            if (Rulerinfo == null) return DoubleData;
            if (!Rulerinfo.EllipseRulerShow) return DoubleData;
            if (Rulerinfo.EllipseRulerCounter == 0) return DoubleData;

            double SegTick = 180 / ((double)Rulerinfo.EllipseRulerCounter - 1);
            if (Rulerinfo.EllipseRulerPenStyle != null)
                if (Rulerinfo.EllipseRulerPenStyle.CanFreeze) Rulerinfo.EllipseRulerPenStyle.Freeze();

            Point Start = new Point();
            Point End = new Point();
            double OffscreenEndLength = 0;

            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            Pen Pn = Rulerinfo.EllipseRulerPenStyle;

            long OnyUnitTicks = 0;
            DateTime sTime = DateTime.Now;
            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Values:
                    break;
                case RullerDisplayTypes.Times:
                    // sTime is set from i inside the loop, so tick i shows MINDATETIME plus i
                    // steps.
                    OnyUnitTicks = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (Rulerinfo.EllipseRulerCounter - 1);
                    sTime = DataValue.MINDATETIME;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                double Ellipse_Angle = (SegTick * i) + 180;

                if (DataValue.RullerDisplayType == RullerDisplayTypes.Times)
                    sTime = DataValue.MINDATETIME.AddTicks(OnyUnitTicks * i);

                Point GridPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle, AngleOffSet);
                DoubleData.Add(GridPoint);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Inner:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle, AngleOffSet);
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }

                gr.DrawLine(Rulerinfo.EllipseRulerPenStyle, Start, End);

                if (TextInfo.isTextView)
                {
                    if (TextInfo.FontSize != 0)
                    {
                        string Finalstr = "";
                        switch (DataValue.RullerDisplayType)
                        {
                            case RullerDisplayTypes.Values:
                                Finalstr = (DataValue.MINVALUE + ((DataValue.MAXVALUE - DataValue.MINVALUE) / (Rulerinfo.EllipseRulerCounter - 1) * i)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                break;
                            case RullerDisplayTypes.Times:
                                Finalstr = sTime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                break;
                            case RullerDisplayTypes.Texts:
                                Finalstr = DataValue.TextValues[i];
                                break;
                        }
                        if (!Finalstr.IsNullOrEmpty())
                        {
                            // The label anchor uses TextInfo.TextOffset and no AngleOffSet, as in
                            // the full-circle version.
                            Point Gp = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, TextInfo.TextOffset, Rulerinfo.StartAngle);

                            // TextInfo.Angle is rewritten per tick as in DrawEllipseRulerText, so
                            // the caller's object ends with the last tick's angle.
                            if (Rulerinfo.StartAngle == AngleStart.T00) TextInfo.Angle = Ellipse_Angle;
                            if (Rulerinfo.StartAngle == AngleStart.T90) TextInfo.Angle = Ellipse_Angle + 90;
                            if (Rulerinfo.StartAngle == AngleStart.T180) TextInfo.Angle = Ellipse_Angle + 180;
                            if (Rulerinfo.StartAngle == AngleStart.Bottom) TextInfo.Angle = Ellipse_Angle + 270;


                            DrawStringRuler(gr, Finalstr, TextInfo, Gp);
                        }
                    }
                }
            }

            return DoubleData;
        }
        public void DrawHalfEllipseRuler(System.Windows.Media.DrawingContext gr, Rect GraphArea,
            GraphEllipseRuler LargeRulerinfo, GraphEllipseRuler SmallRulerinfo)
        {

            // Interleaved half ruler on the rectangle passed in. Here each counter counts ticks
            // with both ends included, so each ruler has Counter - 1 gaps. Example: 5 large and 3
            // small give LargeShowLength 4, SmallShowLength 2 and AllLen 12 gaps of 15°. That
            // makes 13 ticks from 270° to 450°, starting at 270° rather than the 180° of the
            // single-ruler half methods, with large ticks at indices 0, 3, 6, 9 and 12.
            bool isDrawOn = false;
            bool isDrawOn2 = false;

            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow)
                    isDrawOn = true;

            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow)
                    isDrawOn2 = true;
            }
            if ((!isDrawOn) && (!isDrawOn2)) return;

            double LargeShowLength = 0;
            // Counter - 1 turns each tick count into a gap count.
            if (isDrawOn)
                LargeShowLength = LargeRulerinfo.EllipseRulerCounter - 1;

            double SmallShowLength = 0;
            if (isDrawOn2)
                SmallShowLength = SmallRulerinfo.EllipseRulerCounter - 1;

            double AllLen = LargeShowLength + LargeShowLength * SmallShowLength;

            double SegTick = 180 / ((double)AllLen);

            double LargeOffscreenEndLength = 0;
            if (LargeRulerinfo != null)
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength;
                    break;
            }
            double SmallOffscreenEndLength = 0;
            if (SmallRulerinfo != null)
            switch (SmallRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength;
                    break;
            }

            Point Start = new Point();
            Point End = new Point();
            Pen RullerPen = null;
            // The loop runs AllLen + 1 times, so the tick at the far end of the sweep is drawn.
            for (int i = 0; i < AllLen + 1; i++)
            {
                double Ellipse_Angle = (SegTick * i) + 270;
                if (i % (SmallShowLength + 1) == 0)   // Large
                {
                    if (!isDrawOn) continue;
                    RullerPen = LargeRulerinfo.EllipseRulerPenStyle;
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            break;
                    }

                }
                else
                {
                    if (!isDrawOn2) continue;
                    RullerPen = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            break;
                    }

                }
                // Large & Small Ruler  With Pens
                gr.DrawLine(RullerPen, Start, End);


            }
        }
        public void DrawHalfEllipseRuler(System.Windows.Media.DrawingContext gr,Rect GraphArea,
           GraphEllipseRuler LargeRulerinfo, GraphEllipseRuler SmallRulerinfo,
           Action<System.Windows.Media.DrawingContext, int, int, Pen, Point, Point, double, bool> ActionIF)
        {

            // Callback form of the interleaved half ruler. ActionIF receives (int)AllLen, the gap
            // count, while the indices run from 0 to that value inclusive.
            bool isDrawOn = false;
            bool isDrawOn2 = false;

            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow)
                    isDrawOn = true;

            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow)
                    isDrawOn2 = true;
            }
            if ((!isDrawOn) && (!isDrawOn2)) return;

            double LargeShowLength = 0;
            if (isDrawOn)
                LargeShowLength = LargeRulerinfo.EllipseRulerCounter - 1;

            double SmallShowLength = 0;
            if (isDrawOn2)
                SmallShowLength = SmallRulerinfo.EllipseRulerCounter - 1;

            double AllLen = LargeShowLength + LargeShowLength * SmallShowLength;

            double SegTick = 180 / ((double)AllLen);

            double LargeOffscreenEndLength = 0;
            if (LargeRulerinfo != null)
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    LargeOffscreenEndLength = LargeRulerinfo.EllipseRulerLength;
                    break;
            }
            double SmallOffscreenEndLength = 0;
            if (SmallRulerinfo != null)
            switch (SmallRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    SmallOffscreenEndLength = SmallRulerinfo.EllipseRulerLength;
                    break;
            }

            Point Start = new Point();
            Point End = new Point();
            Pen RullerPen = null;
            for (int i = 0; i < AllLen + 1; i++)
            {
                double Ellipse_Angle = (SegTick * i) + 270;
                if (i % (SmallShowLength + 1) == 0)   // Large
                {
                    if (!isDrawOn) continue;
                    RullerPen = LargeRulerinfo.EllipseRulerPenStyle;
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, LargeOffscreenEndLength, LargeRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, LargeRulerinfo.StartAngle);
                            break;
                    }
                    // Large ticks pass true as the last callback argument and small ticks pass
                    // false.
                    if (ActionIF != null)
                        ActionIF(gr, i, (int)AllLen, RullerPen, Start, End, Ellipse_Angle, true);
                }
                else
                {
                    if (!isDrawOn2) continue;
                    RullerPen = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.Middle:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.Inner:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.OffScreen:
                            Start = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, SmallOffscreenEndLength, SmallRulerinfo.StartAngle);
                            End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, 0, SmallRulerinfo.StartAngle);
                            break;
                    }

                    if (ActionIF != null)
                        ActionIF(gr, i, (int)AllLen, RullerPen, Start, End, Ellipse_Angle, false);
                }


            }
        }
        /// <summary>
        /// Half-circle texts: Datas.Count entries spread over 180° from 180° with both ends
        /// included, each drawn at the Info.TextMargin offset with Info.Angle rewritten by
        /// StartAngle. At least two entries are needed for finite angles.
        /// </summary>
        public void DrawHalfEllipseRulerText(System.Windows.Media.DrawingContext gr,
            double EllipseRulerLength, GraphEllipseAlignments EllipseRulerAlignment,
            AngleStart StartAngle, List<string> Datas, GraphText Info)
        {
            GraphEllipseRuler Rulerinfo = new GraphEllipseRuler();
            Rulerinfo.EllipseRulerShow = true;
            Rulerinfo.EllipseRulerLength = EllipseRulerLength;
            Rulerinfo.EllipseRulerAlignment = EllipseRulerAlignment;
            Rulerinfo.StartAngle = StartAngle;
            Rulerinfo.EllipseRulerCounter = Datas.Count;

            if (Rulerinfo == null) return;
            if (!Rulerinfo.EllipseRulerShow) return;
            if (Rulerinfo.EllipseRulerCounter == 0) return;

            double SegTick = 180 / ((double)Rulerinfo.EllipseRulerCounter - 1);
            double OffscreenEndLength = 0;

            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            Point End = new Point();

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                // Example: 3 entries sit at 180, 270 and 360°.
                double Ellipse_Angle = (SegTick * i) + 180;

                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.Inner:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                }

                // Text positions depend only on Info.TextMargin and the angle.
                Point MarginPoint = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, Info.TextMargin, Rulerinfo.StartAngle);
                if (Rulerinfo.StartAngle == AngleStart.T00) Info.Angle = Ellipse_Angle;
                if (Rulerinfo.StartAngle == AngleStart.T90) Info.Angle = Ellipse_Angle + 90;
                if (Rulerinfo.StartAngle == AngleStart.T180) Info.Angle = Ellipse_Angle + 180;
                if (Rulerinfo.StartAngle == AngleStart.Bottom) Info.Angle = Ellipse_Angle + 270;

                ExtensionDrawingContext.DrawText(gr, Datas[i], MarginPoint, Info);
            }
        }
        /// <summary>
        /// Callback form of the half-circle texts that also returns the computed points, one per
        /// Datas entry in order. The angle reaches ActionIF as a float.
        /// </summary>
        public List<Point> DrawHalfEllipseRulerText(System.Windows.Media.DrawingContext gr,
            double EllipseRulerLength, GraphEllipseAlignments EllipseRulerAlignment,
            AngleStart StartAngle, List<string> Datas, Action<DrawingContext, int, int, string, Point, float> ActionIF, double AngleOffSet = 0)
        {
            List<Point> DoubleData = new List<Point>();

            GraphEllipseRuler Rulerinfo = new GraphEllipseRuler();
            Rulerinfo.EllipseRulerShow = true;
            Rulerinfo.EllipseRulerLength = EllipseRulerLength;
            Rulerinfo.EllipseRulerAlignment = EllipseRulerAlignment;
            Rulerinfo.StartAngle = StartAngle;
            Rulerinfo.EllipseRulerCounter = Datas.Count;

            if (Rulerinfo == null) return DoubleData;
            if (!Rulerinfo.EllipseRulerShow) return DoubleData;
            if (Rulerinfo.EllipseRulerCounter == 0) return DoubleData;

            double SegTick = 180 / ((double)Rulerinfo.EllipseRulerCounter - 1);
            double OffscreenEndLength = 0;

            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.Middle:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength / 2;
                    break;
                case GraphEllipseAlignments.Inner:
                case GraphEllipseAlignments.OffScreen:
                    OffscreenEndLength = Rulerinfo.EllipseRulerLength;
                    break;
            }

            Point End = new Point();

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                double Ellipse_Angle = (SegTick * i) + 180;

                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.Middle:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.Inner:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, -OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                    case GraphEllipseAlignments.OffScreen:
                        End = iasm.MathEx.Ellipse_PointCircum(GraphArea, Ellipse_Angle, OffscreenEndLength, Rulerinfo.StartAngle);
                        break;
                }
                if (ActionIF != null) ActionIF(gr, i, Rulerinfo.EllipseRulerCounter, Datas[i], End, (float)Ellipse_Angle);

                // Each point is added after the callback, in the same order as Datas.
                DoubleData.Add(End);
            }

            return DoubleData;
        }
        /// <summary>
        /// Maps Value onto a 180° sweep starting from the bottom. Example: Min=0, Max=100, Value 50
        /// gives 90°. The angle is Scale*(Value-Min), so Min sits at the start of the
        /// sweep.
        /// </summary>
        public Point DrawHalfEllipseCalCulPoint(double Min, double Max, double Value, double Length, EllipseDirection Direct,
            double AngleOffSet = 0)
        {
            // CCW mirrors the angle within the half turn as 180 - AngleAdj. Values outside
            // Min..Max give angles outside 0–180, since nothing clamps them, and Max equal to Min
            // makes Scale infinite.
            Point Pt = new Point();
            double Scale = 180 / System.Math.Abs(Max - Min);
            double AngleAdj = Scale * (Value - Min);
            switch (Direct)
            {
                case EllipseDirection.CW:
                    Pt = iasm.MathEx.Point_NextPoint(GraphCenter, AngleAdj, Length, AngleStart.Bottom, AngleOffSet);
                    break;
                case EllipseDirection.CCW:
                    Pt = iasm.MathEx.Point_NextPoint(GraphCenter, 180 - AngleAdj, Length, AngleStart.Bottom, AngleOffSet);
                    break;
            }
            return Pt;
        }
        /// <summary>
        /// Same mapping as the overload above, measured from Start instead of GraphCenter. Example:
        /// range 0–100 and value 25 give 45° clockwise or 135° counter-clockwise from the Bottom
        /// start.
        /// </summary>
        public Point DrawHalfEllipseCalCulPoint(double Min, double Max, double Value, double Length, Point Start, EllipseDirection Direct,
            double AngleOffSet = 0)
        {
            Point Pt = new Point();
            double Scale = 180 / System.Math.Abs(Max - Min);
            double AngleAdj = Scale * (Value - Min);
            switch (Direct)
            {
                case EllipseDirection.CW:
                    Pt = iasm.MathEx.Point_NextPoint(Start, AngleAdj, Length, AngleStart.Bottom, AngleOffSet);
                    break;
                case EllipseDirection.CCW:
                    Pt = iasm.MathEx.Point_NextPoint(Start, 180 - AngleAdj, Length, AngleStart.Bottom, AngleOffSet);
                    break;
            }
            return Pt;
        }
        /// <summary>
        /// Draws a log-scale X ruler for Min..Max. CreateLogInfo classifies the range and works out
        /// decade exponents, then CoreDrawLogLargeRuller draws decade labels and ticks plus
        /// optional subdivisions from 2 to 9.
        /// </summary>
        public void DrawXLogRuller(System.Windows.Media.DrawingContext gr, float Min, float Max, LogRullerInfoWPF Rullerinfo)
        {
            CoreDrawLogRuller(true, gr, Min, Max, Rullerinfo);
        }
        /// <summary>
        /// Y-axis form of DrawXLogRuller.
        /// </summary>
        public void DrawYLogRuller(System.Windows.Media.DrawingContext gr, float Min, float Max, LogRullerInfoWPF Rullerinfo)
        {
            CoreDrawLogRuller(false, gr, Min, Max, Rullerinfo);
        }
        /// <summary>
        /// The LogInfo is rebuilt from Min and Max on every call.
        /// </summary>
        private void CoreDrawLogRuller(bool isXAxis, System.Windows.Media.DrawingContext gr, float Min, float Max, LogRullerInfoWPF Rullerinfo)
        {
            CoreDrawLogLargeRuller(gr, CreateLogInfo(isXAxis, Min, Max), Rullerinfo);
        }
        /// <summary>
        /// Draws one label and tick per decade through CoreLogRullerTextLine, choosing the decades
        /// by range type. If isSmallRuler is set, it then collects the pixel positions of 2 through
        /// 9 times each decade and draws short unlabeled ticks there. FirstNumberTextDraw set to
        /// false drops the first decade in the loop for Positive, Mixed, NegativeMixed and Negative
        /// ranges; for NegativeZero it instead decides whether a 0 label is drawn.
        /// </summary>
        private void CoreDrawLogLargeRuller(System.Windows.Media.DrawingContext gr, LogInfo Linfo, LogRullerInfoWPF LRulerinfo)
        {

            // Large Ruller
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.Positive:
                    // Example: the Positive range 3..800 has SmallLog 0 and LargeLog 3, so decades
                    // 1, 10, 100 and 1000 are labelled, or 10, 100 and 1000 when
                    // FirstNumberTextDraw is false.
                    int PositiveCount = Linfo.SmallLog;
                    if (!LRulerinfo.FirstNumberTextDraw)
                        PositiveCount++;

                    for (; PositiveCount <= Linfo.LargeLog; PositiveCount++)
                    {
                        float Data = (float)System.Math.Pow(10, PositiveCount);
                        CoreLogRullerTextLine(Data, gr, Linfo, LRulerinfo);
                    }
                    break;
                case Graph3DLogScaleRange.NegativeZero:
                    // Every decade is drawn here regardless of the flag. FirstNumberTextDraw adds
                    // a 0 label, which ValuetoLogPoint places at GraphZeroPoint.
                    for (int nL = Linfo.SmallLog; nL <= Linfo.LargeLog; nL++)
                    {
                        float Data = (float)System.Math.Pow(10, nL);
                        CoreLogRullerTextLine(Data, gr, Linfo, LRulerinfo);
                    }
                    if (LRulerinfo.FirstNumberTextDraw)
                    {
                        float Data = 0;
                        CoreLogRullerTextLine(Data, gr, Linfo, LRulerinfo);
                    }

                    break;
                case Graph3DLogScaleRange.Mixed:
                    // Mixed draws the positive decades (the lowest is optional), then a 0 label
                    // every time, then negative decades -10^n for n from -NegativLargeLog up to
                    // but not including -NegativSmallLog.
                    int MixedCount = Linfo.SmallLog;
                    if (!LRulerinfo.FirstNumberTextDraw)
                        MixedCount++;

                    for (; MixedCount <= Linfo.LargeLog; MixedCount++)
                    {
                        float Data = (float)System.Math.Pow(10, MixedCount);
                        CoreLogRullerTextLine(Data, gr, Linfo, LRulerinfo);
                    }
                    CoreLogRullerTextLine(0, gr, Linfo, LRulerinfo);
                    // Negative decade labels are the negated powers, placed by ValuetoLogPoint on
                    // the negative side of Kwanchal.
                    for (int nL = -Linfo.NegativLargeLog; nL < -Linfo.NegativSmallLog; nL++)
                    {
                        float Data = -(float)System.Math.Pow(10, nL);
                        CoreLogRullerTextLine(Data, gr, Linfo, LRulerinfo);
                    }
                    break;
                case Graph3DLogScaleRange.NegativeMixed:
                    // Zero is drawn first. FirstNumberTextDraw set to false drops the first
                    // negative decade, the one with the smallest n.
                    CoreLogRullerTextLine(0, gr, Linfo, LRulerinfo);

                    int nMixed = -Linfo.NegativLargeLog;
                    if (!LRulerinfo.FirstNumberTextDraw)
                        nMixed++;

                    for (; nMixed < -Linfo.NegativSmallLog; nMixed++)
                    {
                        float Data = -(float)System.Math.Pow(10, nMixed);
                        CoreLogRullerTextLine(Data, gr, Linfo, LRulerinfo);
                    }
                    break;
                case Graph3DLogScaleRange.Negative:
                    // Negative ranges step n upward from -NegativLargeLog, drawing -10^n.
                    int nNegative = -Linfo.NegativLargeLog;
                    if (!LRulerinfo.FirstNumberTextDraw)
                        nNegative++;

                    for (; nNegative < -Linfo.NegativSmallLog; nNegative++)
                    {
                        float Data = -(float)System.Math.Pow(10, nNegative);
                        CoreLogRullerTextLine(Data, gr, Linfo, LRulerinfo);
                    }
                    break;
                case Graph3DLogScaleRange.Unknown:
                    break;
            }


            // Small Ruller
            if (LRulerinfo.isSmallRuler)
            {
                // Subdivision values are 2..9 × 10^n for each decade n from SmallLog up to but not
                // including LargeLog, so decade 0 gives 2, 3, ..., 9. Negative ranges use the
                // negated values.
                List<double> DataPoint = new List<double>();
                // Small 그릴 데이터 Pixel 수집
                switch (Linfo.LogType)
                {
                    case Graph3DLogScaleRange.Positive:
                    case Graph3DLogScaleRange.NegativeZero:
                        // NegativeZero shares this list with Positive, so its subdivisions cover
                        // only its positive decades.
                        for (int nL = Linfo.SmallLog; nL < Linfo.LargeLog; nL++)
                        {
                            for (int ns = 2; ns < 10; ns++)
                            {
                                float Data = ns * (float)(System.Math.Pow(10, nL));
                                DataPoint.Add(ValuetoLogPoint(Data, Linfo));
                            }
                        }
                        break;
                    case Graph3DLogScaleRange.Mixed:
                        for (int nP = Linfo.SmallLog; nP < Linfo.LargeLog; nP++)
                        {
                            for (int ns = 2; ns < 10; ns++)
                            {
                                float Data = ns * (float)(System.Math.Pow(10, nP));
                                DataPoint.Add(ValuetoLogPoint(Data, Linfo));
                            }
                        }

                        // The negative side of Mixed gets subdivisions over the same exponent
                        // range as its negative decade labels.
                        for (int nL = -Linfo.NegativLargeLog; nL < -Linfo.NegativSmallLog; nL++)
                        {
                            for (int ns = 2; ns < 10; ns++)
                            {
                                float Data = -ns * (float)System.Math.Pow(10, nL);
                                DataPoint.Add(ValuetoLogPoint(Data, Linfo));
                            }
                        }
                        break;
                    case Graph3DLogScaleRange.NegativeMixed:
                    case Graph3DLogScaleRange.Negative:
                        for (int nL = -Linfo.NegativLargeLog; nL < -Linfo.NegativSmallLog; nL++)
                        {
                            for (int ns = 2; ns < 10; ns++)
                            {
                                float Data = -ns * (float)System.Math.Pow(10, nL);
                                DataPoint.Add(ValuetoLogPoint(Data, Linfo));
                            }
                        }
                        break;
                    case Graph3DLogScaleRange.Unknown:
                        break;
                }

                Point Start = new Point();
                Point End = new Point();
                float RulleLen = LRulerinfo.RulerLen;
                float hRulleLen = RulleLen / 2;
                switch (Linfo.Axies)
                {
                    case Graph3DAxies.X:
                        double yoff = 0;
                        // Per100 makes small ticks extend the full plotting height, signed by
                        // GraphPointHeight; Length uses half of RulerLen per side.
                        switch (LRulerinfo.SmallRulerType)
                        {
                            case LogSmallRulerTypes.Length:
                                yoff = GraphPointHeight(hRulleLen);
                                break;
                            case LogSmallRulerTypes.Per100:
                                yoff = GraphPointHeight(GraphHeight);
                                break;
                        }
                        foreach (double dblData in DataPoint)
                        {
                            float Pos = (float)dblData;
                            switch (LRulerinfo.XRullerDirect)
                            {
                                case GraphRullerXAlignments.Bottom:
                                    // Bottom straddles the axis by the offset on each side, Upper
                                    // runs from the offset to the axis, and Middle runs from the
                                    // opposite offset to the axis.
                                    Start = new Point(Pos, GraphZeroPoint.Y + yoff);
                                    End = new Point(Pos, GraphZeroPoint.Y - yoff);
                                    break;
                                case GraphRullerXAlignments.Upper:
                                    Start = new Point(Pos, GraphZeroPoint.Y + yoff);
                                    End = new Point(Pos, GraphZeroPoint.Y);
                                    break;
                                case GraphRullerXAlignments.Middle:
                                    Start = new Point(Pos, GraphZeroPoint.Y - yoff);
                                    End = new Point(Pos, GraphZeroPoint.Y);
                                    break;
                            }
                            // A NaN or infinite end point ends the whole small-tick pass with
                            // return, so no further small ticks are drawn.
                            if (ExtensionObject.isNaNOrInfinity(Start)) return;
                            if (ExtensionObject.isNaNOrInfinity(End)) return;

                            gr.DrawLine(LRulerinfo.RulerPen, Start, End);
                        }
                        break;
                    case Graph3DAxies.Y:
                        double xoff = 0;
                        switch (LRulerinfo.SmallRulerType)
                        {
                            case LogSmallRulerTypes.Length:
                                xoff = GraphPointWidth(hRulleLen);
                                break;
                            case LogSmallRulerTypes.Per100:
                                xoff = GraphPointWidth(GraphWidth);
                                break;
                        }
                        foreach (double dblData in DataPoint)
                        {
                            float Pos = (float)dblData;
                            switch (LRulerinfo.YRullerDirect)
                            {
                                case GraphRullerYAlignments.Left:
                                    Start = new Point(GraphZeroPoint.X - xoff, Pos);
                                    End = new Point(GraphZeroPoint.X + xoff, Pos);
                                    break;
                                case GraphRullerYAlignments.Right:
                                    Start = new Point(GraphZeroPoint.X + xoff, Pos);
                                    End = new Point(GraphZeroPoint.X, Pos);
                                    break;
                                case GraphRullerYAlignments.Middle:
                                    Start = new Point(GraphZeroPoint.X - xoff, Pos);
                                    End = new Point(GraphZeroPoint.X, Pos);
                                    break;
                            }
                            if (ExtensionObject.isNaNOrInfinity(Start)) return;
                            if (ExtensionObject.isNaNOrInfinity(End)) return;

                            gr.DrawLine(LRulerinfo.SmallRulerPen, Start, End);
                        }
                        break;
                }
            }



        }
        

        /// <summary>
        /// Maps one labelled value to its pixel along the axis and anchors it on the axis baseline
        /// at GraphZeroPoint. The label is the float value formatted with the ruler's Format.
        /// </summary>
        private void CoreLogRullerTextLine(float Data, System.Windows.Media.DrawingContext gr, LogInfo Linfo, LogRullerInfoWPF LRullerinfo)
        {
            double LogVal = ValuetoLogPoint(Data, Linfo);
            Point xy = new Point();
            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    xy = new Point(LogVal, GraphZeroPoint.Y);
                    break;
                case Graph3DAxies.Y:
                    xy = new Point(GraphZeroPoint.X, LogVal);
                    break;
            }
            // The value is formatted as a float, so very large or small decades print with single
            // precision.
            CoreDrawLogTextLine(Data.ToString(LRullerinfo.Format), gr, xy, Linfo, LRullerinfo);
        }
        /// <summary>
        /// Draws a decade label, moved away from the axis by TextOffset signed through
        /// GraphPointWidth, then its tick. X ticks run vertically with their extent chosen by
        /// RulerType, and Y ticks run horizontally with their extent chosen by SmallRulerType.
        /// Length uses half of RulerLen per side, and Per100 uses the full plotting height or
        /// width.
        /// </summary>
        private void CoreDrawLogTextLine(string Text, System.Windows.Media.DrawingContext gr, Point Location, LogInfo Linfo, LogRullerInfoWPF LRulerinfo)
        {
            if (LRulerinfo.isTextShow)
            {
                Point ptRotate = new Point();
                switch (Linfo.Axies)
                {
                    case Graph3DAxies.X:
                        // The same GraphPointWidth sign is used on both axes, so on the X axis the
                        // offset moves the label along Y.
                        ptRotate = new Point(Location.X, Location.Y + GraphPointWidth(LRulerinfo.TextOffset));
                        break;
                    case Graph3DAxies.Y:
                        ptRotate = new Point(Location.X + GraphPointWidth(LRulerinfo.TextOffset), Location.Y);
                        break;
                }

                DrawStringRuler(gr, Text, LRulerinfo.Textinfo, ptRotate);
            }

            Point Start = new Point();
            Point End = new Point();
            float RulleLen = LRulerinfo.RulerLen;
            float hRulleLen = RulleLen / 2;
            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    double yoff = 0;
                    switch (LRulerinfo.RulerType)
                    {
                        case LogSmallRulerTypes.Length:
                            yoff = GraphPointHeight(hRulleLen);
                            break;
                        case LogSmallRulerTypes.Per100:
                            yoff = GraphPointHeight(GraphHeight);
                            break;
                    }
                    // The alignment rules match the small ticks: Bottom straddles the axis, while
                    // Upper and Middle run from one side to the axis.
                    switch (LRulerinfo.XRullerDirect)
                    {
                        case GraphRullerXAlignments.Bottom:
                            Start = new Point(Location.X, GraphZeroPoint.Y + yoff);
                            End = new Point(Location.X, GraphZeroPoint.Y - yoff);
                            break;
                        case GraphRullerXAlignments.Upper:
                            Start = new Point(Location.X, GraphZeroPoint.Y + yoff);
                            End = new Point(Location.X, GraphZeroPoint.Y);
                            break;
                        case GraphRullerXAlignments.Middle:
                            Start = new Point(Location.X, GraphZeroPoint.Y - yoff);
                            End = new Point(Location.X, GraphZeroPoint.Y);
                            break;
                    }
                    break;
                case Graph3DAxies.Y:
                    double xoff = 0;
                    switch (LRulerinfo.SmallRulerType)
                    {
                        case LogSmallRulerTypes.Length:
                            xoff = GraphPointWidth(hRulleLen);
                            break;
                        case LogSmallRulerTypes.Per100:
                            xoff = GraphPointWidth(GraphWidth);
                            break;
                    }
                    switch (LRulerinfo.YRullerDirect)
                    {
                        case GraphRullerYAlignments.Left:
                            Start = new Point(GraphZeroPoint.X - xoff, Location.Y);
                            End = new Point(GraphZeroPoint.X + xoff, Location.Y);
                            break;
                        case GraphRullerYAlignments.Right:
                            Start = new Point(GraphZeroPoint.X + xoff, Location.Y);
                            End = new Point(GraphZeroPoint.X, Location.Y);
                            break;
                        case GraphRullerYAlignments.Middle:
                            Start = new Point(GraphZeroPoint.X - xoff, Location.Y);
                            End = new Point(GraphZeroPoint.X, Location.Y);
                            break;
                    }
                    break;
            }
            // A NaN or infinite position, such as log10 of zero or of a negative value on a
            // Positive range, skips the tick, but the label has already been drawn.
            if (ExtensionObject.isNaNOrInfinity(Start)) return;
            if (ExtensionObject.isNaNOrInfinity(End)) return;

            gr.DrawLine(LRulerinfo.RulerPen, Start, End);
        }

        /// <summary>
        /// These wrappers build a new LogInfo on every call. For many values, calling CreateLogInfo
        /// once and then ValuetoLogPoint for each value gives the same results with a single
        /// LogInfo.
        /// </summary>
        public float TransXValueToLogPoint(float XData, float Min, float Max)
        {
            return (float)ValueToLogPoint(true, XData, Min, Max);
        }
        public double TransXValueToLogPoint(double XData, double Min, double Max)
        {
            return ValueToLogPoint(true, XData, Min, Max);
        }
        public float TransYValueToLogPoint(float YData, float Min, float Max)
        {
            return (float)ValueToLogPoint(false, YData, Min, Max);
        }
        public double TransYValueToLogPoint(double YData, double Min, double Max)
        {
            return ValueToLogPoint(false, YData, Min, Max);
        }
        /// <summary>
        /// Inverse wrappers; the pixel is narrowed to float before LogPointToValue.
        /// </summary>
        public float TransXLogPointToValue(double Value, float Min, float Max)
        {
            return TransLogPointToValue(true, (float)Value, Min, Max);
        }
        public float TransYLogPointToValue(double Value, float Min, float Max)
        {
            return TransLogPointToValue(false, (float)Value, Min, Max);
        }



        /// <summary>
        /// Classifies Min..Max. Reversed bounds are Unknown, and Min 0 is NegativeZero, checked
        /// first, so 0..0 also lands there. Max 0 is NegativeMixed, equal signs give Positive or
        /// Negative, and opposite signs give Mixed. Examples: 1..1000 is Positive, 0..1000
        /// NegativeZero, -1000..0 NegativeMixed, -10..1000 Mixed and -1000..-1 Negative.
        /// </summary>
        private Graph3DLogScaleRange GetLogScaleRange(double Min, double Max)
        {
            Graph3DLogScaleRange retValue = Graph3DLogScaleRange.Positive;
            if (Max < Min)
            {
                retValue = Graph3DLogScaleRange.Unknown;
            }
            else
            {
                if (Min == 0) retValue = Graph3DLogScaleRange.NegativeZero;
                else if (Max == 0) retValue = Graph3DLogScaleRange.NegativeMixed;
                else if ((Min * Max) > 0)
                {
                    if (Min > 0)
                        retValue = Graph3DLogScaleRange.Positive;
                    else
                        retValue = Graph3DLogScaleRange.Negative;
                }
                else
                {
                    retValue = Graph3DLogScaleRange.Mixed;
                }
            }


            return retValue;
        }

        /// <summary>
        /// Fills a LogInfo with integer decade exponents for the range type. A log scale cannot
        /// reach zero, so ranges that touch or cross zero take DefLogCount decades counted from the
        /// largest magnitude and reserve extra slots in TotCount: one for NegativeZero and
        /// NegativeMixed, two for Mixed.
        /// </summary>
        public LogInfo CreateLogInfo(bool isXAxis, double Min, double Max)
        {
            LogInfo Linfo = new LogInfo();
            Linfo.LogType = GetLogScaleRange(Min, Max);
            if (isXAxis)
                Linfo.Axies = Graph3DAxies.X;
            else
                Linfo.Axies = Graph3DAxies.Y;

            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.Positive:

                    // Positive rounds outward: 3..800 gives LargeLog ceil(2.90) = 3 and SmallLog
                    // floor(0.48) = 0, three decades.
                    Linfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    Linfo.SmallLog = (int)Math.Floor(Math.Log10(Min));
                    Linfo.LogCount = Linfo.LargeLog - Linfo.SmallLog;
                    Linfo.TotCount = Linfo.LogCount;

                    break;
                case Graph3DLogScaleRange.NegativeZero:
                    // Only Max fixes the top decade; the bottom is LargeLog - DefLogCount,
                    // whatever small positive values the data holds.
                    Linfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    Linfo.LogCount = Linfo.DefLogCount;
                    Linfo.SmallLog = Linfo.LargeLog - Linfo.LogCount;

                    Linfo.TotCount = Linfo.LogCount + 1;
                    break;
                case Graph3DLogScaleRange.Mixed:
                    Linfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    // Negative magnitudes are stored as negated exponents, so Min -1000 gives
                    // NegativSmallLog -3.
                    Linfo.NegativSmallLog = -1 * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));

                    Linfo.LogCount = Linfo.DefLogCount;
                    Linfo.SmallLog = Linfo.LargeLog - Linfo.LogCount;
                    Linfo.NegativLogCount = Linfo.DefLogCount;
                    Linfo.NegativLargeLog = Linfo.NegativSmallLog + Linfo.NegativLogCount;
                    // With DefLogCount d, TotCount is 2d + 2: d positive decades, d negative
                    // decades and two extra slots.
                    Linfo.TotCount = Linfo.LogCount + Linfo.NegativLogCount + 2;

                    break;
                case Graph3DLogScaleRange.NegativeMixed:
                    Linfo.NegativSmallLog = -1 * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    Linfo.NegativLogCount = Linfo.DefLogCount;
                    Linfo.NegativLargeLog = Linfo.NegativSmallLog + Linfo.NegativLogCount;
                    // One extra slot beyond the negative decades holds zero, at the Max end of the
                    // axis.
                    Linfo.TotCount = Linfo.NegativLogCount + 1;

                    break;
                case Graph3DLogScaleRange.Negative:
                    // Example: -1000..-1 gives NegativSmallLog -3 and NegativLargeLog 0, so -1000
                    // maps to one end and -1 to the other.
                    Linfo.NegativLargeLog = -1 * (int)Math.Floor(Math.Log10(Math.Abs(Max)));
                    Linfo.NegativSmallLog = -1 * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    Linfo.NegativLogCount = Linfo.NegativLargeLog - Linfo.NegativSmallLog;

                    Linfo.TotCount = Linfo.NegativLogCount;
                    break;

                case Graph3DLogScaleRange.Unknown:
                    break;
            }

            return Linfo;
        }
        /// <summary>
        /// Public entry that builds the LogInfo for one conversion.
        /// </summary>
        public double ValueToLogPoint(bool isXAxis, double Data, double Min, double Max)
        {
            return ValuetoLogPoint((float)Data, CreateLogInfo(isXAxis, Min, Max));
        }
        private float TransLogPointToValue(bool isXAxis, float Value, float Min, float Max)
        {
            return LogPointToValue((float)Value, CreateLogInfo(isXAxis, Min, Max));
        }
        /// <summary>
        /// Maps a value to a pixel on the log axis that Linfo describes. Positive places
        /// log10(Data) linearly between SmallLog and LargeLog: on 3..800 with GraphWidth 350, the
        /// value 10 sits one third of the way along, 116.7 pixels from GraphZeroPoint.X. Zero or
        /// negative data on a Positive range gives an infinite or NaN pixel, and Unknown ranges
        /// return 0.
        /// </summary>
        public double ValuetoLogPoint(double Data, LogInfo Linfo)
        {
            double retData = 0;
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.Positive:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Casting log10 to float keeps about seven significant digits.
                            retData = TransXDataToPoint((float)Math.Log10(Data), Linfo.SmallLog, Linfo.LargeLog);
                            break;
                        case Graph3DAxies.Y:
                            retData = TransYDataToPoint((float)Math.Log10(Data), Linfo.SmallLog, Linfo.LargeLog);
                            break;
                    }
                    break;

                // NegativeZero stretches the axis one decade below SmallLog. Zero, and anything
                // below that extra decade, sits at GraphZeroPoint.
                case Graph3DLogScaleRange.NegativeZero:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            if (Data == 0)
                            {
                                retData = GraphZeroPoint.X;
                            }
                            else
                            {
                                float Spdbgdata = (float)Math.Log10(Data);
                                // Example: with SmallLog -2, any value below 0.001 is drawn at the
                                // zero point.
                                if (Spdbgdata < (Linfo.SmallLog - 1))
                                    retData = GraphZeroPoint.X;
                                else
                                    retData = TransXDataToPoint(Spdbgdata, Linfo.SmallLog - 1, Linfo.LargeLog);

                            }
                            break;
                        case Graph3DAxies.Y:
                            if (Data == 0)
                            {
                                retData = GraphZeroPoint.Y;
                            }
                            else
                            {
                                float Spdbgdata = (float)Math.Log10(Data);
                                if (Spdbgdata < (Linfo.SmallLog - 1))
                                    retData = GraphZeroPoint.Y;
                                else
                                    retData = TransYDataToPoint(Spdbgdata, Linfo.SmallLog - 1, Linfo.LargeLog);
                            }
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.Mixed:
                    // Mixed shares one scale of TotCount decade slots between both signs. Positive
                    // values map over SmallLog - 2 - NegativLogCount to LargeLog, and negative
                    // values over NegativSmallLog to NegativLargeLog + 2 + LogCount. Both spans
                    // equal TotCount, and in each the zero cut-off (SmallLog - 1, or
                    // NegativLargeLog + 1) sits NegativLogCount + 1 slots from the start.
                    double Kwanchal = 0;
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Kwanchal is that shared position NegativLogCount + 1 slots along the
                            // axis, where zero and near-zero values land.
                            Kwanchal = GraphZeroPoint.X + GraphPointWidth(GraphWidth * (float)(Linfo.NegativLogCount + 1) / (float)Linfo.TotCount);
                            break;
                        case Graph3DAxies.Y:
                            Kwanchal = GraphZeroPoint.Y + GraphPointHeight(GraphHeight * (float)(Linfo.NegativLogCount + 1) / (float)Linfo.TotCount);
                            break;
                    }
                    if (Data == 0)
                    {
                        retData = Kwanchal;
                    }
                    else if (Data > 0)
                    {
                        switch (Linfo.Axies)
                        {
                            case Graph3DAxies.X:
                                float Spdbgdata = (float)Math.Log10(Data);
                                if (Spdbgdata < (Linfo.SmallLog - 1))
                                    retData = Kwanchal;
                                else
                                    retData = TransXDataToPoint(Spdbgdata, Linfo.SmallLog - 2 - Linfo.NegativLogCount, Linfo.LargeLog);

                                break;
                            case Graph3DAxies.Y:
                                float Spdbgdata2 = (float)Math.Log10(Data);
                                if (Spdbgdata2 < (Linfo.SmallLog - 1))
                                    retData = Kwanchal;
                                else
                                    retData = TransYDataToPoint(Spdbgdata2, Linfo.SmallLog - 2 - Linfo.NegativLogCount, Linfo.LargeLog);

                                break;
                        }
                    }
                    else
                    {
                        // Negative values use the negated log of their magnitude, so -0.01 gives
                        // 2. Values whose negated log exceeds NegativLargeLog + 1 are too close to
                        // zero and go to Kwanchal.
                        float Spdbgdata = (float)(-1 * (float)Math.Log10(-Data));
                        if (Spdbgdata > (Linfo.NegativLargeLog + 1))
                            retData = Kwanchal;
                        else
                        {
                            switch (Linfo.Axies)
                            {
                                case Graph3DAxies.X:
                                    retData = TransXDataToPoint(Spdbgdata, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 2 + Linfo.LogCount);
                                    break;
                                case Graph3DAxies.Y:
                                    retData = TransYDataToPoint(Spdbgdata, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 2 + Linfo.LogCount);
                                    break;
                            }
                        }
                    }
                    break;



                // Zero, and values too close to zero for the last decade plus one, go to the end of the axis, where zero lies.
                case Graph3DLogScaleRange.NegativeMixed:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            if (Data == 0)
                            {
                                retData = TransXDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                            }
                            else
                            {
                                float Spdbgdata = (float)(-1 * (float)Math.Log10(-Data));
                                if (Spdbgdata > (Linfo.NegativLargeLog + 1))
                                    retData = TransXDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                                else
                                {
                                    // NegativeMixed spans NegativSmallLog to NegativLargeLog + 1,
                                    // and the last slot is where zero lies.
                                    retData = TransXDataToPoint(Spdbgdata, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                                }
                            }

                            break;
                        case Graph3DAxies.Y:
                            if (Data == 0)
                            {
                                retData = TransYDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                            }
                            else
                            {
                                float Spdbgdata = (float)(-1 * (float)Math.Log10(-Data));

                                if (Spdbgdata > (Linfo.NegativLargeLog + 1))
                                {
                                    retData = TransYDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                                }
                                else
                                {
                                    retData = TransYDataToPoint(Spdbgdata, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                                }
                            }
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.Negative:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Negative maps -1000 to -3 and -1 to 0, linearly between
                            // NegativSmallLog and NegativLargeLog.
                            retData = TransXDataToPoint((float)(-1 * (float)Math.Log10(-Data)), Linfo.NegativSmallLog, Linfo.NegativLargeLog);
                            break;
                        case Graph3DAxies.Y:
                            retData = TransYDataToPoint((float)(-1 * (float)Math.Log10(-Data)), Linfo.NegativSmallLog, Linfo.NegativLargeLog);
                            break;
                    }
                    break;

                case Graph3DLogScaleRange.Unknown:
                    break;
            }

            return retData;
        }
        /// <summary>
        /// Inverse of ValuetoLogPoint. A pixel outside GraphArea on the axis being read returns 0.
        /// Inside, the pixel is mapped back to an exponent with TransX/YPointToData and raised with
        /// Math.Pow(10, ...), negated for negative ranges. In NegativeZero the zero region returns
        /// about 10^(SmallLog - 1) rather than 0.
        /// </summary>
        public float LogPointToValue(float Value, LogInfo Linfo)
        {
            float retData = 0;

            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    // Rect.Contains includes the edges, so the exact ends of GraphArea are still
                    // converted.
                    if (!GraphArea.Contains(new Point(Value, GraphArea.Y))) return retData;
                    break;
                case Graph3DAxies.Y:
                    if (!GraphArea.Contains(new Point(GraphArea.X, Value))) return retData;
                    break;
            }
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.Positive:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Example on 3..800: pixel 156.7 maps back to exponent 1, and 10^1
                            // gives 10.
                            retData = (float)Math.Pow(10, TransXPointToData(Value, Linfo.SmallLog, Linfo.LargeLog));
                            break;
                        case Graph3DAxies.Y:
                            retData = (float)Math.Pow(10, TransYPointToData(Value, Linfo.SmallLog, Linfo.LargeLog));
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.NegativeZero:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            retData = (float)Math.Pow(10, TransXPointToData(Value, Linfo.SmallLog - 1, Linfo.LargeLog));
                            break;
                        case Graph3DAxies.Y:
                            retData = (float)Math.Pow(10, TransYPointToData(Value, Linfo.SmallLog - 1, Linfo.LargeLog));
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.Mixed:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Mixed first locates the pixel among TotCount slots. At
                            // NegativLogCount + 1 or above it is on the positive side and below
                            // that on the negative side, matching Kwanchal in ValuetoLogPoint.
                            double posi1 = TransXPointToData(Value, 0, Linfo.TotCount);
                            if (posi1 >= Linfo.NegativLogCount + 1)
                            {
                                retData = (float)Math.Pow(10, TransXPointToData(Value, Linfo.LargeLog - Linfo.TotCount, Linfo.LargeLog));
                            }
                            else
                            {
                                // The negative span starts at NegativSmallLog and covers TotCount
                                // slots, the same span ValuetoLogPoint uses for negative values.
                                retData = -(float)Math.Pow(10, -TransXPointToData(Value, Linfo.NegativSmallLog, Linfo.NegativSmallLog + Linfo.TotCount));
                            }
                            break;
                        case Graph3DAxies.Y:
                            double posi2 = TransYPointToData(Value, 0, Linfo.TotCount);
                            if (posi2 >= Linfo.NegativLogCount + 1)
                            {
                                retData = (float)Math.Pow(10, TransYPointToData(Value, Linfo.LargeLog - Linfo.TotCount, Linfo.LargeLog));
                            }
                            else
                            {
                                retData = -(float)Math.Pow(10, -TransYPointToData(Value, Linfo.NegativSmallLog, Linfo.NegativSmallLog + Linfo.TotCount));
                            }

                            break;
                    }
                    break;
                case Graph3DLogScaleRange.NegativeMixed:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // NegativeMixed uses the span with the extra zero slot, matching its
                            // forward mapping.
                            retData = -(float)Math.Pow(10, -TransXPointToData(Value, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1));
                            break;
                        case Graph3DAxies.Y:
                            retData = -(float)Math.Pow(10, -TransYPointToData(Value, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1));
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.Negative:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            retData = -(float)Math.Pow(10, -TransXPointToData(Value, Linfo.NegativSmallLog, Linfo.NegativLargeLog));
                            break;
                        case Graph3DAxies.Y:
                            retData = -(float)Math.Pow(10, -TransYPointToData(Value, Linfo.NegativSmallLog, Linfo.NegativLargeLog));
                            break;
                    }
                    break;

                case Graph3DLogScaleRange.Unknown:
                    break;
            }

            return retData;
        }







        /// <summary>
        /// Adapts GraphXYRulerWPF text settings to a new GraphText for
        /// ExtensionDrawingContext.DrawText, copying font, size, color, angle and alignment with
        /// TextStringFormat left empty.
        /// </summary>
        private void DrawStringRuler(System.Windows.Media.DrawingContext gr, string FinalText,
                                GraphXYRulerWPF Ruler, Point pt)
        {
            ExtensionDrawingContext.DrawText(gr, FinalText, pt, new GraphText()
            {
                isTextView = Ruler.RulerText.isTextView,
                TextFont = Ruler.RulerText.FontFamily,
                TextFontSize = Ruler.RulerText.FontSize,
                TextFontColor = Ruler.RulerText.FontColor,
                TextStringFormat = "",
                Angle = Ruler.RulerText.Angle,
                XAlign = Ruler.RulerText.XAlign,
                YAlign = Ruler.RulerText.YAlign
            });
        }
        /// <summary>
        /// Same adapter for GraphTextWPF, the settings type the fixed-step, ellipse and log rulers
        /// pass; it builds a new GraphText per label.
        /// </summary>
        private void DrawStringRuler(System.Windows.Media.DrawingContext gr, string FinalText,
                                GraphTextWPF Ruler, Point pt)
        {
            ExtensionDrawingContext.DrawText(gr, FinalText, pt, new GraphText()
            {
                isTextView = Ruler.isTextView,
                TextFont = Ruler.FontFamily,
                TextFontSize = Ruler.FontSize,
                TextFontColor = Ruler.FontColor,
                TextStringFormat = "",
                Angle = Ruler.Angle,
                XAlign = Ruler.XAlign,
                YAlign = Ruler.YAlign
            });
        }

        /// <summary>
        /// 수직방향의 컬러 Rect FIllRectangle=> ImageBrush Create & DrawImage
        /// </summary>
        public void DrawVercicalRectPseudoColor(System.Windows.Media.DrawingContext gr, Rect RealRect,
            double GrahphMaxHeight, bool isTopMax, GraphDirect GraphType)
        {
            // Builds a new bitmap the size of RealRect, truncated to whole pixels, and draws it
            // stretched into RealRect. GrahphMaxHeight is the full-scale height that sets where
            // the color ramp ends. A zero-sized rectangle yields no brush, and nothing is drawn.
            System.Windows.Media.ImageBrush Imgbrush = SetPseudoBackHeight((int)RealRect.Width, (int)RealRect.Height, (int)GrahphMaxHeight, isTopMax, GraphType);
            if (Imgbrush != null)
                gr.DrawImage(Imgbrush.ImageSource, RealRect);


        }
        /// <summary> ImageBrush Create & DrawImage</summary>
        public unsafe System.Windows.Media.ImageBrush SetPseudoBackHeight(int Width, int Heigth, int Total, bool isTop, GraphDirect GraphType)
        {
            // Fills a Bgr24 WriteableBitmap row by row with PseudoColor and wraps it in an
            // ImageBrush. Total is the full-scale pixel count, so a bar shorter than Total shows
            // only part of the ramp.
            if ((Width == 0) || (Heigth == 0)) return null;
            WriteableBitmap BufferM = new WriteableBitmap(Width, Heigth, 96, 96,
                   System.Windows.Media.PixelFormats.Bgr24, null);
            // The back buffer may be written only between Lock and Unlock, and AddDirtyRect must
            // be called while the bitmap is locked for WPF to show the new pixels.
            BufferM.Lock();
            System.Windows.Media.ImageBrush Imgbrush;
            byte* pBuffer = (byte*)BufferM.BackBuffer;
            // Rows are addressed through BackBufferStride, which can exceed Width × 3 because rows
            // may be padded. Each pixel takes three bytes in B, G, R order.
            int stride = BufferM.BackBufferStride;

            switch (GraphType)
            {
                case GraphDirect.Left:
                case GraphDirect.Right:
                    if (isTop)
                    {
                        // Left/Right with isTop: row n gets k = n / Total, so the top row is blue
                        // (k 0) and the colors move toward red going down.
                        for (int nL = 0; nL < Heigth; nL++)
                        {
                            double Div = ((double)nL) / ((double)Total);
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Width; nL2++)
                            {
                                (pBuffer + nL * stride)[nL2 * 3] = dColor.B;
                                (pBuffer + nL * stride + nL2 * 3)[1] = dColor.G;
                                (pBuffer + nL * stride + nL2 * 3)[2] = dColor.R;
                            }
                        }
                    }
                    else
                    {
                        for (int nL = Heigth - 1; nL > 0; nL--)
                        {
                            double Div = (((double)nL) / ((double)Total));
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Width; nL2++)
                            {
                                (pBuffer + nL * stride)[nL2 * 3] = dColor.B;
                                (pBuffer + nL * stride + nL2 * 3)[1] = dColor.G;
                                (pBuffer + nL * stride + nL2 * 3)[2] = dColor.R;
                            }
                        }
                    }
                    break;
                case GraphDirect.Lower:
                case GraphDirect.Upper:
                    if (isTop)
                    {
                        // Lower/Upper with isTop: row n gets (Heigth - n) / Total. Example: Total
                        // 100 and a 40-pixel bar give k 0.40 on the top row and 0.01 on the bottom
                        // row, so the bar ends where a full-height bar would be at 40 %.
                        for (int nL = 0; nL < Heigth; nL++)
                        {
                            double Div = ((double)(Heigth - nL)) / ((double)Total);
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Width; nL2++)
                            {
                                (pBuffer + nL * stride)[nL2 * 3] = dColor.B;
                                (pBuffer + nL * stride + nL2 * 3)[1] = dColor.G;
                                (pBuffer + nL * stride + nL2 * 3)[2] = dColor.R;
                            }
                        }
                    }
                    else
                    {
                        for (int nL = 0; nL < Heigth; nL++)
                        {
                            //Height이 100이고 Total이 100이 Heigth이 10이면 
                            // 하단이 꽉찬 상태에서 100 - (Height(10)) / 10 => 90/100 
                            // 100 - Height(1) / 10    => 
                            double Div = ((double)(nL + (Total - Heigth))) / ((double)Total);
                            // Example for this branch: Total 100 and a 40-pixel bar give k 0.60 on
                            // the top row rising to 0.99 on the bottom row, so the bar shows the
                            // last 40 % of the ramp.
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Width; nL2++)
                            {
                                (pBuffer + nL * stride)[nL2 * 3] = dColor.B;
                                (pBuffer + nL * stride + nL2 * 3)[1] = dColor.G;
                                (pBuffer + nL * stride + nL2 * 3)[2] = dColor.R;
                            }
                        }
                    }
                    break;
            }

            // Marks the whole bitmap as changed before unlocking.
            BufferM.AddDirtyRect(new System.Windows.Int32Rect(0, 0, Width, Heigth));
            BufferM.Unlock();

            Imgbrush = new System.Windows.Media.ImageBrush(BufferM);
            // ViewportUnits is set to Absolute on the returned brush; DrawVercicalRectPseudoColor
            // uses only its ImageSource.
            Imgbrush.ViewportUnits = System.Windows.Media.BrushMappingMode.Absolute;
            return Imgbrush;
        }

        public void DrawHorizentalRectPseudoColor(System.Windows.Media.DrawingContext gr, Rect RealRect,
            double GrahphMaxWidth, bool isRightMax, GraphDirect GraphType)
        {
            // Horizontal counterpart: a bitmap the size of RealRect with the ramp running across
            // columns and GrahphMaxWidth as full scale.
            System.Windows.Media.ImageBrush Imgbrush = SetPseudoBackWidth((int)RealRect.Width, (int)RealRect.Height, (int)GrahphMaxWidth, isRightMax, GraphType);
            if (Imgbrush != null)
                gr.DrawImage(Imgbrush.ImageSource, RealRect);


        }
        /// <summary>
        /// Fills column by column. Each column's color is computed once and written down every row,
        /// with the same three-byte B, G, R layout and stride addressing as SetPseudoBackHeight.
        /// </summary>
        public unsafe System.Windows.Media.ImageBrush SetPseudoBackWidth(int Width, int Heigth, int TotalWidth, bool isRightMax, GraphDirect GraphType)
        {
            if ((Width == 0) || (Heigth == 0))
                return null;

            WriteableBitmap BufferM = new WriteableBitmap(Width, Heigth, 96, 96,
                   System.Windows.Media.PixelFormats.Bgr24, null);
            BufferM.Lock();
            System.Windows.Media.ImageBrush Imgbrush;
            byte* pBuffer = (byte*)BufferM.BackBuffer;
            int stride = BufferM.BackBufferStride;


            switch (GraphType)
            {
                case GraphDirect.Left:
                case GraphDirect.Lower:
                    if (isRightMax)
                    {
                        // Left/Lower with isRightMax: column n gets n / TotalWidth, so the left
                        // edge is blue.
                        for (int nL = 0; nL < Width; nL++)
                        {
                            double Div = ((double)nL) / ((double)TotalWidth);
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Heigth; nL2++)
                            {
                                (pBuffer + nL2 * stride)[nL * 3] = dColor.B;
                                (pBuffer + nL2 * stride + nL * 3)[1] = dColor.G;
                                (pBuffer + nL2 * stride + nL * 3)[2] = dColor.R;
                            }
                        }
                    }
                    else
                    {
                        // Without isRightMax the ramp runs back from full scale: column n gets
                        // (TotalWidth - n) / TotalWidth, so with TotalWidth 200 column 0 is red (k
                        // 1.0) and column 100 is green (k 0.5).
                        for (int nL = 0; nL < Width; nL++)
                        {
                            double Div = ((double)(TotalWidth - nL)) / ((double)TotalWidth);
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Heigth; nL2++)
                            {
                                (pBuffer + nL2 * stride)[nL * 3] = dColor.B;
                                (pBuffer + nL2 * stride + nL * 3)[1] = dColor.G;
                                (pBuffer + nL2 * stride + nL * 3)[2] = dColor.R;
                            }
                        }
                    }
                    break;
                case GraphDirect.Right:
                case GraphDirect.Upper:
                    if (isRightMax)
                    {
                        for (int nL = 0; nL < Width; nL++)
                        {
                            // Right/Upper with isRightMax: column n gets (Width - n) / TotalWidth,
                            // so a 50-pixel bar on a 200-pixel scale runs from 0.25 at its left
                            // column down to 0.005 at its right.
                            double Div = (((double)(Width - nL)) / ((double)TotalWidth));
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Heigth; nL2++)
                            {
                                (pBuffer + nL2 * stride)[nL * 3] = dColor.B;
                                (pBuffer + nL2 * stride + nL * 3)[1] = dColor.G;
                                (pBuffer + nL2 * stride + nL * 3)[2] = dColor.R;
                            }

                        }
                    }
                    else
                    {
                        for (int nL = 0; nL < Width; nL++)
                        {
                            //Height이 100이고 Total이 100이 Heigth이 10이면 
                            // 하단이 꽉찬 상태에서 100 - (Height(10)) / 10 => 90/100 
                            // 100 - Height(1) / 10    => 
                            double Div = (((double)(nL + (TotalWidth - Width))) / ((double)TotalWidth));
                            // Otherwise column n gets (n + TotalWidth - Width) / TotalWidth, and
                            // the same 50-of-200 bar runs from 0.75 to 0.995.
                            System.Drawing.Color dColor = PseudoColor(Div);
                            for (int nL2 = 0; nL2 < Heigth; nL2++)
                            {
                                (pBuffer + nL2 * stride)[nL * 3] = dColor.B;
                                (pBuffer + nL2 * stride + nL * 3)[1] = dColor.G;
                                (pBuffer + nL2 * stride + nL * 3)[2] = dColor.R;
                            }
                        }
                    }
                    break;
            }

            BufferM.AddDirtyRect(new System.Windows.Int32Rect(0, 0, Width, Heigth));
            BufferM.Unlock();

            Imgbrush = new System.Windows.Media.ImageBrush(BufferM);
            Imgbrush.ViewportUnits = System.Windows.Media.BrushMappingMode.Absolute;
            return Imgbrush;
        }

        /// <summary>
        /// K를 0.0 ~ 1.0 로 잡고 선형 컬러값을 구한다.
        /// </summary>
        public System.Drawing.Color PseudoColor(double k)
        {
            // Clamps k into 0..1, then follows a four-segment ramp: blue (0), cyan (0.25), green
            // (0.5), yellow (0.75) and red (1). Each channel changes linearly within a quarter, so
            // k 0.125 gives green 0.5 × 255 = 127.5, which the byte cast truncates to 127.
            if (k < 0) k = 0;
            if (k > 1) k = 1;

            double dR = 0, dG = 0, dB = 0;
            if (k < 0.25)
            {
                dR = 0;
                dG = 4 * k;
                dB = 1.0;
            }
            else if (k < 0.5)
            {
                dR = 0;
                dG = 1;
                dB = 1 - 4 * (k - 0.25);
            }
            else if (k < 0.75)
            {
                dR = 4 * (k - 0.5);
                dG = 1;
                dB = 0;
            }
            else
            {
                dR = 1;
                dG = 1 - 4 * (k - 0.75);
                dB = 0;
            }

            // The casts truncate rather than round, so a rising channel reaches 255 only at the
            // end of its segment. The result is a System.Drawing.Color, and the bitmap fillers
            // copy its R, G and B into WPF pixels themselves.
            byte Red = (byte)(dR * 255 + 0);
            byte Green = (byte)(dG * 255 + 0);
            byte Blue = (byte)(dB * 255 + 0);
            return System.Drawing.Color.FromArgb(Red, Green, Blue);
        }
        /// <summary>
        /// Min ~ Max 범위의 값이 Rainbow로 정해진다.
        /// </summary>
        public System.Drawing.Color PseudoColor(double Value, double Min, double Max)
        {
            // Clamps Value into Min..Max and normalizes it. Example: 30 on 10..60 gives k 0.4,
            // which lies between cyan and green.
            if (Value < Min) Value = Min;
            if (Value > Max) Value = Max;

            // Max must differ from Min, or k is 0 / 0, which is NaN.
            double k = (Value - Min) / (Max - Min);

            return PseudoColor(k);

        }

        #region Tag를 이용한 사용자 정보 저장
        /// <summary>
        /// Returns a shallow copy: the keys are new, but the values are the same objects. It is
        /// empty when no tag was ever set.
        /// </summary>
        public SortedList<string, object> CopyTagList()
        {
            SortedList<string, object> retData = new SortedList<string, object>();
            for (int nL = 0; TagLists != null && nL < TagLists.Count; nL++)
            {
                retData.Add(TagLists.Keys[nL], TagLists.Values[nL]);
            }
            return retData;
        }
        /// <summary>
        /// Keys come back in the SortedList's sorted order, and a null TagLists gives an empty
        /// array.
        /// </summary>
        public string[] TagKeys
        {
            get { return TagLists == null ? new string[0] : TagLists.Keys.ToArray(); }
        }
        /// <summary>
        /// Creates the list on first use. For an existing key, null Data removes the tag and any
        /// other value replaces it; for a new key, the value is added even when it is null. Key
        /// must not be null, because SortedList rejects a null key with ArgumentNullException.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();
            if (TagLists == null) return;

            // Replacing a value removes and re-adds the entry, so the key keeps its sorted
            // position.
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null) return;
                // A new key is inserted at its sorted position; adding a null value here stores an
                // entry whose value is null.
                TagLists.Add(Key, Data);
            }
        }
        /// <summary>
        /// Returns null for a blank key, as ToTrim reduces it, and for a missing key. It also
        /// creates an empty TagLists on first use, so a read alone makes the field non-null.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "") return null;
            object retData = null;
            if (TagLists == null)
                TagLists = new SortedList<string, object>();
            if (TagLists == null) return retData;
            if (TagLists.ContainsKey(Key))
                retData = TagLists[Key];

            return retData;
        }
        /// <summary>
        /// Returns an empty string for a blank key, a missing key or a null value, and otherwise
        /// the stored object's ToString.
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "") return "";

            object AA = GetTag(Key);
            if (AA == null) return "";
            return AA.ToString();
        }
        #endregion

        ~GraphExDrawWPF()
        {
        }
    }
}
