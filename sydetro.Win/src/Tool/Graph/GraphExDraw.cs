/*
 * Maps between data values and screen pixels for a plotted graph, in both directions. CreateData
 * takes a drawing rectangle, a margin padding, a zoom factor and a scroll offset (read from a
 * GraphEx object when one is given), then caches the unzoomed and zoomed plot sizes, the plot
 * rectangle and its centre. MathPointTransX and MathPointTransY turn a pixel offset measured from
 * the plot origin into a screen coordinate: they place the origin at the corner chosen by
 * GraphDirect, then apply zoom and scroll. The Trans...DataToPoint methods scale a value against a
 * min/max range into such an offset and pass it through MathPointTrans. The Trans...PointToData
 * methods run the other way, measuring from GraphZeroPoint and dividing by the zoomed pixels per
 * unit. DateTime overloads work on Ticks, and the ruler helpers derive mark counts and the value
 * one mark step represents.
 */
using sydetro.Type;
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;
/**
* 
*	示波器座標轉換 
* 
* */
namespace sydetro.Win.Tool.Graph {
    public partial class GraphExDraw {
        /// <summary>
        /// 指定的可以畫範圍
        /// </summary>
        private RectangleF _GraphArea;
        /// <summary>
        /// Graph中畫Origin位置(座標原點)
        /// </summary>
        private PointF _GraphCenter;
        /// <summary>
        /// GraphEx 物件
        /// </summary>
        private GraphEx GraphEx;

        /// <summary>
        /// 設定外圍寬
        /// </summary>
        private float dWidth = 0;
        /// <summary>
        /// 設定外圍高
        /// </summary>
        private float dHeight = 0;
        /// <summary>
        /// Origin Graph動作區間 寬
        /// </summary>
        public float Width {
            // Raw DrawRect width from the last CreateData, margins included and not zoomed; the W
            // and SW branches of the X transforms measure back from it.
            get {
                return dWidth;
            }
        }
        /// <summary>
        /// Origin Graph動作區間 長
        /// </summary>
        public float Height {
            // Raw DrawRect height from the last CreateData; the SE and SW branches of the Y
            // transforms measure up from it.
            get {
                return dHeight;
            }
        }
        /// <summary>
        /// 外框線 
        /// </summary>
        private Padding TMargin = new Padding(0);
        /// <summary>
        /// 外框線 Margin in pixels.
        /// </summary>
        public Padding Margin {
            // Set only through CreateData, which stores it before building the plot rectangle,
            // because that step reads it through this property.
            get {
                return TMargin;
            }
        }
        /// <summary>
        /// Zoom後的Graph有效畫圖區間 高
        /// </summary>
        private float dGraphHeight = 0;
        /// <summary>
        /// Origin的Graph有效畫圖區間 高
        /// </summary>
        private float _GraphOriginHeight = 0;
        /// <summary>
        /// Zoom後的Graph有效畫圖區間 高
        /// </summary>
        public float GraphHeight {
            // Plot height after Zoom, clamped to 0 when the margins leave no room; the PointToData
            // methods divide it by the value range to get pixels per unit.
            get {
                return dGraphHeight;
            }
        }
        /// <summary>
        /// Origin的Graph有效畫圖區間 高
        /// </summary>
        public float GraphOriginHeight {
            // Height minus top and bottom margins, before Zoom and without clamping, so it is
            // negative when the margins exceed the height.
            get {
                return _GraphOriginHeight;
            }
        }
        /// <summary>
        /// Zoom後的Graph有效畫圖區間 寬
        /// </summary>
        private float dGraphWidth = 0;
        /// <summary>
        /// Origin的Graph有效畫圖區間 寬
        /// </summary>
        private float _GraphOriginWidth = 0;
        /// <summary>
        /// Zoom後的Graph有效畫圖區間 寬
        /// </summary>
        public float GraphWidth {
            // Plot width after Zoom, clamped to 0; both mapping directions derive their
            // pixels-per-unit step from it.
            get {
                return dGraphWidth;
            }
        }
        /// <summary>
        /// Origin的Graph有效畫圖區間 寬
        /// </summary>
        public float GraphOriginWidth {
            // Width minus left and right margins, unzoomed and unclamped.
            get {
                return _GraphOriginWidth;
            }
        }
        /// <summary>
        /// 指定的可以畫範圍
        /// </summary>
        public RectangleF GraphArea {
            // Screen rectangle of the plot: its corner is (DrawRect corner + margin) × Zoom +
            // scroll and its size is the zoomed plot size, so its edges match what MathPointTrans
            // gives for the plot limits.
            get {
                return _GraphArea;
            }
        }
        /// <summary>
        /// Graph中畫(0,0)位置(座標原點)
        /// </summary>
        public PointF GraphZeroPoint {
            // Computed on each read from the current direction, Zoom and scroll: for SE it is the
            // bottom-left corner of the plot, for SW bottom-right, for E top-left and for W
            // top-right. The PointToData methods measure mouse offsets from it.
            get {
                return MathPointTrans(0, 0);
            }
        }
        /// <summary>
        /// Graph中畫Origin位置(座標原點)
        /// </summary>
        public PointF GraphCenter {
            // Cached by CreateData as the middle of GraphArea; unlike GraphZeroPoint it does not
            // depend on the direction and does not follow later changes to Zoom or
            // AutoScrollPosition.
            get {
                return _GraphCenter;
            }
        }
        /// <summary>
        /// 示波器 畫元素位置 設定
        /// </summary>
        private GraphDirect gGraphLocation = GraphDirect.SE;
        /// <summary>
        /// 示波器 畫元素位置 設定
        /// </summary>
        public GraphDirect GraphLocation {
            // Chosen in CreateData; it selects which corner holds the origin and so the sign of
            // each axis in every transform here.
            get {
                return gGraphLocation;
            }
        }
        /// <summary>
        /// 畫Graph的範圍
        /// </summary>
        private RectangleF _DrawRect = new RectangleF(0, 0, 0, 0);
        /// <summary>
        /// 畫Graph的範圍
        /// </summary>
        public RectangleF DrawRect {
            get {
                return _DrawRect;
            }
            // Setting DrawRect directly recomputes nothing: the transforms read its X and Y at
            // once, but Width, Height, GraphWidth, GraphHeight and GraphArea keep their CreateData
            // values until CreateData runs again.
            set {
                _DrawRect = value;
            }
        }
        /// <summary>
        /// 放大倍數
        /// </summary>
        public float Zoom = 1;
        /// <summary>
        /// 拖曳位置
        /// </summary>
        private Point _AutoScrollPosition = new Point();
        /// <summary>
        /// 拖曳位置
        /// </summary>
        public Point AutoScrollPosition {
            get {
                return _AutoScrollPosition;
            }
            // MathPointTransX and MathPointTransY read this and Zoom live, so a new scroll offset
            // moves mapped points at once, while GraphArea and GraphCenter only pick it up in the
            // next CreateData.
            set {
                _AutoScrollPosition = value;
            }
        }
        /// <summary>
        /// Default X range read by the one-argument TransXPointToData and TransXDataToPoint
        /// overloads; callers set it, and while xMin and xMax both stay 0 the range is empty.
        /// </summary>
        public double xMin = 0;
        /// <summary>
        /// Default Y range lower bound read by the one-argument TransYPointToData and
        /// TransYDataToPoint overloads, together with yMax.
        /// </summary>
        public double yMin = 0;
        public double xMax = 0;
        public double yMax = 0;

        /// <summary>
        /// 設定Trend Test Tag,如果有設定則需畫Graph時會依tag是否為Null來判斷是否Trend Test
        /// </summary>
        public System.Collections.Generic.SortedList<string, object> TagLists = null;

        /// <summary>
        /// Leaves sizes and margins at 0, Zoom at 1 and the direction at SE; CreateData has to run
        /// before the mappings give useful results, since with zero sizes GraphWidth and
        /// GraphHeight are 0.
        /// </summary>
        public GraphExDraw() {
            //因沒有值所以用定義的相關值來代替
        }
        /// <param name="m_DrawRect">長寬</param>
        /// <param name="m_TMargin">文字Margin設定</param>
        /// <param name="m_GraphEx">自己類別</param>
        public GraphExDraw(RectangleF m_DrawRect, Padding m_TMargin, GraphEx m_GraphEx, GraphDirect m_gGraphLocation = GraphDirect.SE) {
            // Takes Zoom and AutoScrollPosition from m_GraphEx when it is not null; otherwise they
            // keep the field defaults of 1 and (0,0).
            CreateData(m_DrawRect, m_TMargin, m_GraphEx, m_gGraphLocation);
        }
        /// <param name="m_DrawRect">長寬</param>
        /// <param name="m_TMargin">文字Margin設定</param>
        /// <param name="m_Zoom">放大倍數</param>
        /// <param name="m_AutoScrollPosition">移動位置</param>
        public GraphExDraw(RectangleF m_DrawRect, Padding m_TMargin, float m_Zoom, Point m_AutoScrollPosition, GraphDirect m_gGraphLocation = GraphDirect.SE) {
            // Same layout as the other constructor, with zoom and scroll given directly instead of
            // read from a GraphEx.
            CreateData(m_DrawRect, m_TMargin, m_Zoom, m_AutoScrollPosition, m_gGraphLocation);
        }
        /// <param name="m_DrawRect">長寬</param>
        /// <param name="m_TMargin">文字Margin設定</param>
        /// <param name="m_GraphEx">自己類別</param>
        public void CreateData(RectangleF m_DrawRect, Padding m_TMargin, GraphEx m_GraphEx, GraphDirect m_gGraphLocation = GraphDirect.SE) {
            // DrawRect is stored first because the size fields and the plot rectangle below are
            // all derived from it.
            DrawRect = m_DrawRect;
            GraphEx = m_GraphEx;
            // With no GraphEx, Zoom and AutoScrollPosition keep whatever values this object
            // already holds, so a reused instance keeps its previous zoom and scroll.
            if(GraphEx != null) {
                Zoom = GraphEx.Zoom;
                AutoScrollPosition = GraphEx.AutoScrollPosition;
            }

            dWidth = DrawRect.Width;
            dHeight = DrawRect.Height;
            // TMargin must be set before _GraphArea is built, because that step reads it through
            // the Margin property.
            TMargin = m_TMargin;
            gGraphLocation = m_gGraphLocation;

            // Worked example: DrawRect (10,20,200,100), margins left 30, right 10, top 5, bottom
            // 15 and Zoom 2 give origin width 160 and zoomed width 320, and origin height 80 and
            // zoomed height 160.
            _GraphOriginWidth = dWidth - (TMargin.Left + TMargin.Right);
            dGraphWidth = GraphOriginWidth * Zoom;
            // Only the zoomed sizes are clamped; a negative origin size stays negative in
            // GraphOriginWidth and GraphOriginHeight.
            if(dGraphWidth <= 0) dGraphWidth = 0;
            _GraphOriginHeight = dHeight - (TMargin.Top + TMargin.Bottom);
            dGraphHeight = GraphOriginHeight * Zoom;
            if(dGraphHeight <= 0) dGraphHeight = 0;
            // Continuing the example with scroll (-40,0): the corner is ((10+30)×2−40, (20+5)×2+0)
            // = (40,50) and the size 320×160, which matches MathPointTransX(0) for SE and the SE
            // mapping of the top offset Y = 80.
            _GraphArea = new RectangleF(
                new PointF((DrawRect.X + Margin.Left) * Zoom + AutoScrollPosition.X,
                (DrawRect.Y + Margin.Top) * Zoom + AutoScrollPosition.Y),
                new SizeF(dGraphWidth, dGraphHeight));
            // For the example the centre is (40+160, 50+80) = (200,130).
            _GraphCenter = new PointF(_GraphArea.X + _GraphArea.Width / 2, _GraphArea.Y + _GraphArea.Height / 2);
        }
        /// <param name="m_DrawRect">長寬</param>
        /// <param name="m_TMargin">文字Margin設定</param>
        /// <param name="m_Zoom">放大倍數</param>
        /// <param name="m_AutoScrollPosition">移動位置</param>
        public void CreateData(RectangleF m_DrawRect, Padding m_TMargin, float m_Zoom, Point m_AutoScrollPosition, GraphDirect m_gGraphLocation = GraphDirect.SE) {
            // Unlike the GraphEx overload, zoom and scroll come from the arguments and are stored
            // before the sizes that use them; the remaining steps are the same.
            DrawRect = m_DrawRect;
            AutoScrollPosition = m_AutoScrollPosition;
            Zoom = m_Zoom;
            dWidth = DrawRect.Width;
            dHeight = DrawRect.Height;
            TMargin = m_TMargin;
            gGraphLocation = m_gGraphLocation;

            _GraphOriginWidth = dWidth - (TMargin.Left + TMargin.Right);
            dGraphWidth = GraphOriginWidth * Zoom;
            if(dGraphWidth <= 0) dGraphWidth = 0;
            _GraphOriginHeight = dHeight - (TMargin.Top + TMargin.Bottom);
            dGraphHeight = GraphOriginHeight * Zoom;
            if(dGraphHeight <= 0) dGraphHeight = 0;
            _GraphArea = new RectangleF(
                new PointF((DrawRect.X + Margin.Left) * Zoom + AutoScrollPosition.X,
                (DrawRect.Y + Margin.Top) * Zoom + AutoScrollPosition.Y),
                new SizeF(dGraphWidth, dGraphHeight));
            _GraphCenter = new PointF(_GraphArea.X + _GraphArea.Width / 2, _GraphArea.Y + _GraphArea.Height / 2);
        }



        /// <summary>
        /// X軸座標轉換
        /// </summary>
        public float MathPointTransX(float X) {
            // Each branch turns an unzoomed offset X from the plot origin into an unzoomed
            // position inside DrawRect, and the return scales it by Zoom and adds scroll. A
            // direction not listed leaves m_X at 0, so only the scroll offset is returned.
            float m_X = 0;
            switch(gGraphLocation) {
                // E and SE place the origin at the left margin, so X grows to the right.
                case GraphDirect.E:
                    m_X = DrawRect.X + X + TMargin.Left;
                    break;
                case GraphDirect.W:
                    // W and SW place the origin at the right margin: with the example DrawRect and
                    // margins, X = 0 gives 10 + 200 − 10 = 200, which zooms to 200×2 − 40 = 360,
                    // the right edge of GraphArea.
                    m_X = DrawRect.X + (dWidth - X) - TMargin.Right;
                    break;
                case GraphDirect.SE:
                    m_X = DrawRect.X + X + TMargin.Left;
                    break;
                case GraphDirect.SW:
                    m_X = DrawRect.X + (dWidth - X) - TMargin.Right;
                    break;
            }
            // Zoom multiplies the whole position, DrawRect.X included, so the DrawRect corner
            // itself moves when zooming, the same way GraphArea is built.
            return (m_X) * Zoom + AutoScrollPosition.X;
        }
        /// <summary>
        /// Y軸座標轉換
        /// </summary>
        public float MathPointTransY(float Y) {
            // Y offsets follow the same pattern; a direction not listed gives only the scroll
            // offset.
            float m_Y = 0;
            switch(gGraphLocation) {
                case GraphDirect.E:
                    // E and W keep screen orientation: the origin is at the top margin and Y grows
                    // downward.
                    m_Y = DrawRect.Y + Y + TMargin.Top;
                    break;
                case GraphDirect.W:
                    m_Y = DrawRect.Y + Y + TMargin.Top;
                    break;
                case GraphDirect.SE:
                    // SE and SW flip Y so values grow upward: in the example Y = 0 gives 20 + 100
                    // − 15 = 105, zoomed to 210, the bottom of GraphArea.
                    m_Y = DrawRect.Y + (dHeight - Y) - TMargin.Bottom;
                    break;
                case GraphDirect.SW:
                    m_Y = DrawRect.Y + (dHeight - Y) - TMargin.Bottom;
                    break;
            }
            return (m_Y) * Zoom + AutoScrollPosition.Y;
        }
        public PointF MathPointTrans(PointF pt) {
            // Splits the point into its coordinates and uses the float pair overload.
            return MathPointTrans(pt.X, pt.Y);
        }
        /// <summary>
        /// 座標轉換
        /// </summary>
        public PointF MathPointTrans(float X, float Y) {
            // X and Y are mapped independently, so each axis follows its own rule for the current
            // direction.
            return new PointF(MathPointTransX(X), MathPointTransY(Y));
        }

        /// <summary>
        /// X軸座標轉換
        /// </summary>
        public double MathPointTransX(double X) {
            // Double version of the float X transform with the same branches; the float fields are
            // promoted to double in the arithmetic.
            double m_X = 0;
            switch(gGraphLocation) {
                case GraphDirect.E:
                    m_X = DrawRect.X + X + TMargin.Left;
                    break;
                case GraphDirect.W:
                    m_X = DrawRect.X + (dWidth - X) - TMargin.Right;
                    break;
                case GraphDirect.SE:
                    m_X = DrawRect.X + X + TMargin.Left;
                    break;
                case GraphDirect.SW:
                    m_X = DrawRect.X + (dWidth - X) - TMargin.Right;
                    break;
            }
            return (m_X) * Zoom + AutoScrollPosition.X;

        }
        /// <summary>
        /// Y軸座標轉換
        /// </summary>
        public double MathPointTransY(double Y) {
            // Double version of the Y transform with the same branches and the same
            // unlisted-direction result.
            double m_Y = 0;
            switch(gGraphLocation) {
                case GraphDirect.E:
                    m_Y = DrawRect.Y + Y + TMargin.Top;
                    break;
                case GraphDirect.W:
                    m_Y = DrawRect.Y + Y + TMargin.Top;
                    break;
                case GraphDirect.SE:
                    m_Y = DrawRect.Y + (dHeight - Y) - TMargin.Bottom;
                    break;
                case GraphDirect.SW:
                    m_Y = DrawRect.Y + (dHeight - Y) - TMargin.Bottom;
                    break;
            }
            return (m_Y) * Zoom + AutoScrollPosition.Y;

        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="XPos">獲取X點對應數值,若要正數則X要小於座標原點(0)否則會算出負數,最正確的方式是X點=GraphZeroPoint.X</param>
        /// <param name="XMin">座標原點與XMin的差值,若不設定則會算出負數 EX:XMin=0,xMax=100</param>
        /// <param name="XMax">座標原點與XMax的差值,若不設定則會算出負數 EX:XMin=0,xMax=100</param>

        public float TransXPointToData(float XPos, float XMin, float XMax) {
            // Inverse of TransXDataToPoint: the pixel distance from GraphZeroPoint is divided by
            // the zoomed pixels per unit, and XMin is added.
            float m_xPos = 0;
            // Abs makes the scale independent of argument order; swapping XMin and XMax changes
            // only the added offset.
            float m_Diff = System.Math.Abs(XMax - XMin);
            // Example: GraphWidth 320 and range 0..100 give 3.2 pixels per unit; in SE with
            // GraphZeroPoint.X 40, a mouse at X = 200 maps to (200 − 40) / 3.2 + 0 = 50. When XMax
            // equals XMin and GraphWidth is positive, the step is infinite and the result
            // collapses to XMin.
            float m_AvgStep = this.GraphWidth / m_Diff;
            // For W and SW the pixel difference is reversed, because values grow to the left of
            // the origin while screen X grows to the right.
            if(GraphLocation == GraphDirect.SW || GraphLocation == GraphDirect.W) {
                m_xPos = (GraphZeroPoint.X - XPos) / m_AvgStep + XMin;
            } else {
                // E and SE measure to the right of the origin, matching their branch in
                // MathPointTransX.
                m_xPos = (XPos - GraphZeroPoint.X) / m_AvgStep + XMin;
            }
            return m_xPos;
        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="XPos">讀取XPos點對應數值,若要正數則XPos要小於座標原點(0)否則會算出負數,最正確的方式是XPos點=GraphZeroPoint.X</param>

        public double TransXPointToData(double XPos) {
            // Uses the xMin and xMax fields as the range; the double overload does the work.
            return TransXPointToData(XPos, xMin, xMax);
        }

        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="XPos">讀取XPos點對應數值,若要正數則XPos要小於座標原點(0)否則會算出負數,最正確的方式是XPos點=GraphZeroPoint.X</param>
        /// <param name="XMin">座標原點與XMin的差值,若不設定則會算出負數 EX:XMin=0,xMax=100</param>
        /// <param name="XMax">座標原點與XMax的差值,若不設定則會算出負數 EX:XMin=0,xMax=100</param>

        public double TransXPointToData(double XPos, double XMin, double XMax) {
            // Same arithmetic as the float overload in double precision; GraphWidth and
            // GraphZeroPoint.X are still read as floats.
            double m_xPos = 0;
            double m_Diff = System.Math.Abs(XMax - XMin);
            double m_AvgStep = this.GraphWidth / m_Diff;
            if(GraphLocation == GraphDirect.SW || GraphLocation == GraphDirect.W) {
                m_xPos = (GraphZeroPoint.X - XPos) / m_AvgStep + XMin;
            } else {
                m_xPos = (XPos - GraphZeroPoint.X) / m_AvgStep + XMin;
            }
            return m_xPos;
        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="XPos">讀取XPos點對應數值,若要正數則XPos要小於座標原點(0)否則會算出負數,最正確的方式是XPos點=GraphZeroPoint.X</param>
        /// <param name="XMin">座標原點與XMin的差值,若不設定則會算出負數 EX:XMin=0,xMax=100</param>
        /// <param name="XMax">座標原點與XMax的差值,若不設定則會算出負數 EX:XMin=0,xMax=100</param>

        public long TransXPointToData(float XPos, DateTime XMin, DateTime XMax) {
            // The range is measured in Ticks (100-nanosecond units), so the result is a tick count
            // from which a DateTime can be built, not a DateTime itself.
            double m_xPos = 0;
            // The tick difference is a long and is converted to double before the division.
            double m_Diff = System.Math.Abs(XMax.Ticks - XMin.Ticks);
            // Example: a one-hour range is 36,000,000,000 ticks; with GraphWidth 360 each pixel
            // stands for 100,000,000 ticks, ten seconds.
            double m_AvgStep = this.GraphWidth / m_Diff;
            if(GraphLocation == GraphDirect.SW || GraphLocation == GraphDirect.W) {
                m_xPos = (GraphZeroPoint.X - XPos) / m_AvgStep + XMin.Ticks;
            } else {
                m_xPos = (XPos - GraphZeroPoint.X) / m_AvgStep + XMin.Ticks;
            }
            long lx = 0;
            // The isNaNOrInfinity extension gates the cast; when it reports true the method
            // returns 0 instead of casting the double to long.
            if(m_xPos.isNaNOrInfinity())
                return lx;
            // Casting to long truncates toward zero, dropping any fractional tick.
            lx = (long)m_xPos;
            return lx;
        }




        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="YPos">讀取YPos點對應數值,若要正數則YPos要小於座標原點(0)否則會算出負數,最正確的方式是YPos點=GraphZeroPoint.Y</param>
        /// <param name="YMin">座標原點與YMin的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        /// <param name="YMax">座標原點與YMax的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>

        public float TransYPointToData(float YPos, float YMin, float YMax) {
            // Y inverse of TransYDataToPoint; the step and result are computed in double and cast
            // back to float once.
            float m_yPos = 0;
            double m_Diff = System.Math.Abs(YMax - YMin);
            double m_AvgStep = this.GraphHeight / m_Diff;
            // E and W keep screen orientation, so values grow downward from the top origin; SE and
            // SW subtract the other way because their values grow upward.
            if(GraphLocation == GraphDirect.E || GraphLocation == GraphDirect.W) {
                m_yPos = (float)((YPos - GraphZeroPoint.Y) / m_AvgStep + YMin);
            } else {
                // Example: GraphHeight 160 and range 0..100 give 1.6 pixels per unit; in SE with
                // GraphZeroPoint.Y 210, a mouse at Y = 130 maps to (210 − 130) / 1.6 + 0 = 50.
                m_yPos = (float)((GraphZeroPoint.Y - YPos) / m_AvgStep + YMin);
            }
            return m_yPos;
        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="YPos">讀取YPos點對應數值,若要正數則YPos要小於座標原點(0)否則會算出負數,最正確的方式是YPos點=GraphZeroPoint.Y</param>

        public double TransYPointToData(double YPos) {
            // Uses the yMin and yMax fields as the range and dispatches to the double overload.
            return TransYPointToData(YPos, yMin, yMax);
        }

        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="YPos">讀取YPos點對應數值,若要正數則YPos要小於座標原點(0)否則會算出負數,最正確的方式是YPos點=GraphZeroPoint.Y</param>
        /// <param name="YMin">座標原點與YMin的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        /// <param name="YMax">座標原點與YMax的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>

        public double TransYPointToData(double YPos, double YMin, double YMax) {
            // Double-precision counterpart of the float Y inverse with the same direction rule.
            double m_yPos = 0;
            double m_Diff = System.Math.Abs(YMax - YMin);
            double m_AvgStep = this.GraphHeight / m_Diff;
            if(GraphLocation == GraphDirect.E || GraphLocation == GraphDirect.W) {
                m_yPos = (YPos - GraphZeroPoint.Y) / m_AvgStep + YMin;
            } else {
                m_yPos = (GraphZeroPoint.Y - YPos) / m_AvgStep + YMin;
            }
            return m_yPos;
        }

        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="YPos">讀取YPos點對應數值,若要正數則YPos要小於座標原點(0)否則會算出負數,最正確的方式是YPos點=GraphZeroPoint.Y</param>
        /// <param name="YMin">座標原點與YMin的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        /// <param name="YMax">座標原點與YMax的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>

        public long TransYPointToData(double YPos, DateTime YMin, DateTime YMax) {
            // Tick-based Y inverse: it returns a tick count truncated toward zero, or 0 when
            // isNaNOrInfinity reports true for the computed value.
            double m_yPos = 0;
            double m_Diff = System.Math.Abs(YMax.Ticks - YMin.Ticks);
            double m_AvgStep = this.GraphHeight / m_Diff;
            if(GraphLocation == GraphDirect.E || GraphLocation == GraphDirect.W) {
                m_yPos = (YPos - GraphZeroPoint.Y) / m_AvgStep + YMin.Ticks;
            } else {
                m_yPos = (GraphZeroPoint.Y - YPos) / m_AvgStep + YMin.Ticks;
            }
            long ly = 0;
            if(m_yPos.isNaNOrInfinity())
                return ly;
            ly = (long)m_yPos;
            return ly;
        }

        /// <summary>
        /// 二維座標轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="MousePoint">讀取滑鼠 對應數值,若要正數則MousePoint要小於座標原點(0)否則會算出負數,最正確的方式是MousePoint點=GraphZeroPoint</param>
        /// <param name="XMin">座標原點與XMin的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="XMax">座標原點與XMax的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="YMin">座標原點與YMin的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        /// <param name="YMax">座標原點與YMax的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        public PointF TransXYPointToData(PointF MousePoint, float XMin, float XMax, float YMin, float YMax) {
            // Each axis is converted as in the single-axis methods, with X reversed for W and SW
            // and Y flipped for SE and SW. The step per axis comes from the zoomed plot size.
            PointF MakePoint = new PointF();
            // GraphZeroPoint is read once per axis, and each read recomputes it from the current
            // direction, Zoom and scroll.
            float m_Diffx = System.Math.Abs(XMax - XMin);
            float m_Diffy = System.Math.Abs(YMax - YMin);
            // GraphWidth and GraphHeight are the zoomed sizes cached at CreateData, while
            // GraphZeroPoint uses the current Zoom, so the two agree only while Zoom is unchanged
            // since the last CreateData.
            float m_AvgStepx = this.GraphWidth / m_Diffx;
            float m_AvgStepy = this.GraphHeight / m_Diffy;
            if(GraphLocation == GraphDirect.SW || GraphLocation == GraphDirect.W) {
                MakePoint.X = (GraphZeroPoint.X - MousePoint.X) / m_AvgStepx + XMin;
            } else {
                MakePoint.X = (MousePoint.X - GraphZeroPoint.X) / m_AvgStepx + XMin;
            }
            if(GraphLocation == GraphDirect.E || GraphLocation == GraphDirect.W) {
                MakePoint.Y = (MousePoint.Y - GraphZeroPoint.Y) / m_AvgStepy + YMin;
            } else {
                MakePoint.Y = (float)((GraphZeroPoint.Y - MousePoint.Y) / m_AvgStepy + YMin);
            }
            return MakePoint;
        }
        /// <summary>
        /// 二維座標(X軸為時間Y軸為數值)轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="MousePoint">讀取滑鼠 對應數值,若要正數則MousePoint要小於座標原點(0)否則會算出負數,最正確的方式是MousePoint點=GraphZeroPoint</param>
        /// <param name="XMin">座標原點與XMin的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="XMax">座標原點與XMax的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="YMin">座標原點與YMin的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        /// <param name="YMax">座標原點與YMax的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        public PointF TransXYPointToData(PointF MousePoint, DateTime XMin, DateTime XMax, DateTime YMin, DateTime YMax) {
            // Both axes are in Ticks; the tick spans are held in float variables and the returned
            // point carries tick counts rather than DateTimes.
            PointF MakePoint = new PointF();
            float m_Diffx = System.Math.Abs(XMax.Ticks - XMin.Ticks);
            float m_Diffy = System.Math.Abs(YMax.Ticks - YMin.Ticks);
            float m_AvgStepx = this.GraphWidth / m_Diffx;
            float m_AvgStepy = this.GraphHeight / m_Diffy;
            if(GraphLocation == GraphDirect.SW || GraphLocation == GraphDirect.W) {
                MakePoint.X = (GraphZeroPoint.X - MousePoint.X) / m_AvgStepx + XMin.Ticks;
            } else {
                MakePoint.X = (MousePoint.X - GraphZeroPoint.X) / m_AvgStepx + XMin.Ticks;
            }
            if(GraphLocation == GraphDirect.E || GraphLocation == GraphDirect.W) {
                MakePoint.Y = (MousePoint.Y - GraphZeroPoint.Y) / m_AvgStepy + YMin.Ticks;
            } else {
                MakePoint.Y = (GraphZeroPoint.Y - MousePoint.Y) / m_AvgStepy + YMin.Ticks;
            }
            return MakePoint;
        }
        /// <summary>
        /// 二維座標(X軸為時間Y軸為數值)轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="MousePoint">讀取滑鼠 對應數值,若要正數則MousePoint要小於座標原點(0)否則會算出負數,最正確的方式是MousePoint點=GraphZeroPoint</param>
        /// <param name="XMin">座標原點與XMin的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="XMax">座標原點與XMax的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="YMin">座標原點與YMin的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        /// <param name="YMax">座標原點與YMax的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        public PointF TransXYPointToData(PointF MousePoint, DateTime XMin, DateTime XMax, float YMin, float YMax) {
            // X is handled in Ticks and Y as a plain value; the direction rules are those of the
            // all-float overload.
            PointF MakePoint = new PointF();
            float m_Diffx = System.Math.Abs(XMax.Ticks - XMin.Ticks);
            float m_Diffy = System.Math.Abs(YMax - YMin);
            float m_AvgStepx = this.GraphWidth / m_Diffx;
            float m_AvgStepy = this.GraphHeight / m_Diffy;
            if(GraphLocation == GraphDirect.SW || GraphLocation == GraphDirect.W) {
                MakePoint.X = (GraphZeroPoint.X - MousePoint.X) / m_AvgStepx + XMin.Ticks;
            } else {
                MakePoint.X = (MousePoint.X - GraphZeroPoint.X) / m_AvgStepx + XMin.Ticks;
            }
            if(GraphLocation == GraphDirect.E || GraphLocation == GraphDirect.W) {
                MakePoint.Y = (MousePoint.Y - GraphZeroPoint.Y) / m_AvgStepy + YMin;
            } else {
                MakePoint.Y = (GraphZeroPoint.Y - MousePoint.Y) / m_AvgStepy + YMin;
            }
            return MakePoint;
        }

        /// <summary>
        /// 二維座標(X軸為數值Y軸為時間)轉Data值(鼠標放到一點獲得該點的Data值)
        /// </summary>
        /// <param name="MousePoint">讀取滑鼠 對應數值,若要正數則MousePoint要小於座標原點(0)否則會算出負數,最正確的方式是MousePoint點=GraphZeroPoint</param>
        /// <param name="XMin">座標原點與XMin的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="XMax">座標原點與XMax的差值,若不設定則會算出負數 EX:XMin=0,XMax=100</param>
        /// <param name="YMin">座標原點與YMin的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        /// <param name="YMax">座標原點與YMax的差值,若不設定則會算出負數 EX:YMin=0,YMax=100</param>
        public PointF TransXYPointToData(PointF MousePoint, float XMin, float XMax, DateTime YMin, DateTime YMax) {
            // Mirror of the previous overload: X is a plain value and Y is in Ticks.
            PointF MakePoint = new PointF();
            float m_Diffx = System.Math.Abs(XMax - XMin);
            float m_Diffy = System.Math.Abs(YMax.Ticks - YMin.Ticks);
            float m_AvgStepx = this.GraphWidth / m_Diffx;
            float m_AvgStepy = this.GraphHeight / m_Diffy;
            if(GraphLocation == GraphDirect.SW || GraphLocation == GraphDirect.W) {
                MakePoint.X = (GraphZeroPoint.X - MousePoint.X) / m_AvgStepx + XMin;
            } else {
                MakePoint.X = (MousePoint.X - GraphZeroPoint.X) / m_AvgStepx + XMin;
            }
            if(GraphLocation == GraphDirect.E || GraphLocation == GraphDirect.W) {
                MakePoint.Y = (MousePoint.Y - GraphZeroPoint.Y) / m_AvgStepy + YMin.Ticks;
            } else {
                MakePoint.Y = (GraphZeroPoint.Y - MousePoint.Y) / m_AvgStepy + YMin.Ticks;
            }
            return MakePoint;
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(邏輯值)
        /// </summary>
        /// <param name="Value">數值</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>
        public float TransXDataToPoint(float Value, float Min, float Max) {
            // Scales the value into an unzoomed pixel offset and hands it to MathPointTransX,
            // which applies direction, margin, Zoom and scroll.
            float m_Diff = System.Math.Abs(Max - Min);
            // Dividing GraphWidth by Zoom gives the unzoomed plot width, because MathPointTransX
            // multiplies by Zoom afterwards; without the division the zoom would be applied twice.
            // Example: 320 / 2 / 100 = 1.6 pixels per unit.
            float m_AvgStep = this.GraphWidth / this.Zoom / m_Diff;
            // Value 50 with Min 0 gives offset 80; for SE with DrawRect X 10, left margin 30, Zoom
            // 2 and scroll −40 this becomes (10 + 80 + 30) × 2 − 40 = 200, the X that
            // TransXPointToData maps back to 50. Values outside Min..Max are not clamped and land
            // outside GraphArea.
            float m_xPos = m_AvgStep * (Value - Min);
            return this.MathPointTransX(m_xPos);
        }
        /// <summary>
        /// 資料值轉換成螢幕座標(螢幕座標)
        /// </summary>
        /// <param name="Value">數值</param>

        public double TransXDataToPoint(double Value) {
            // Uses the xMin and xMax fields as the range.
            return TransXDataToPoint(Value, xMin, xMax);
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(螢幕座標)
        /// </summary>
        /// <param name="Value">數值</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>

        public double TransXDataToPoint(double Value, double Min, double Max) {
            // Double version; the same steps and worked example apply.
            double m_Diff = System.Math.Abs(Max - Min);
            double m_AvgStep = this.GraphWidth / this.Zoom / m_Diff;
            double m_xPos = m_AvgStep * (Value - Min);
            return this.MathPointTransX(m_xPos);
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(螢幕座標)
        /// </summary>
        /// <param name="Value">數值</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>

        public double TransXDataToPoint(DateTime Value, DateTime Min, DateTime Max) {
            // Value and range are taken in Ticks, so the position is proportional to the time
            // elapsed since Min.
            double m_Diff = System.Math.Abs(Max.Ticks - Min.Ticks);
            double m_AvgStep = this.GraphWidth / this.Zoom / m_Diff;
            double m_xPos = m_AvgStep * (Value.Ticks - Min.Ticks);
            return this.MathPointTransX(m_xPos);
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(一群資料的螢幕座標)
        /// </summary>
        /// <param name="Values">一群資料</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>

        public System.Collections.Generic.List<float> TransXDataToPoint(System.Collections.Generic.List<float> Values, float Min, float Max) {
            // Each value is mapped on its own and the results keep the input order. An empty list
            // returns an empty list. Here the step divides GraphWidth by Zoom, as the single-value
            // overload does.
            System.Collections.Generic.List<float> m_Pointer = new System.Collections.Generic.List<float>();
            float m_Diff = System.Math.Abs(Max - Min);
            float m_AvgStep = this.GraphWidth / this.Zoom / m_Diff;

            // A null Values list makes the foreach throw a NullReferenceException.
            foreach(float One in Values) {
                float m_xPos = m_AvgStep * (One - Min);
                m_Pointer.Add(this.MathPointTransX(m_xPos));
            }
            return m_Pointer;
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(邏輯值)
        /// </summary>
        /// <param name="Value">數值</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>

        public float TransYDataToPoint(float Value, float Min, float Max) {
            // Y counterpart of TransXDataToPoint. Example: GraphHeight 160, Zoom 2 and range
            // 0..100 give 0.8 pixels per unit, so value 50 is offset 40 and maps in SE to (20 +
            // (100 − 40) − 15) × 2 + 0 = 130, the Y that the SE inverse example turns back into
            // 50.
            float m_Diff = System.Math.Abs(Max - Min);
            float m_AvgStep = this.GraphHeight / this.Zoom / m_Diff;
            float m_yPos = m_AvgStep * (Value - Min);
            return this.MathPointTransY(m_yPos);
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(螢幕座標)
        /// </summary>
        /// <param name="Value">數值</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>

        public double TransYDataToPoint(double Value, double Min, double Max) {
            // Double version with the same arithmetic.
            double m_Diff = System.Math.Abs(Max - Min);
            double m_AvgStep = this.GraphHeight / this.Zoom / m_Diff;
            double m_yPos = m_AvgStep * (Value - Min);
            return this.MathPointTransY(m_yPos);
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(螢幕座標)
        /// </summary>
        /// <param name="Value">數值</param>

        public double TransYDataToPoint(double Value) {
            // Uses the yMin and yMax fields as the range.
            return TransYDataToPoint(Value, yMin, yMax);
        }


        /// <summary>
        /// 資料值轉換成螢幕座標(螢幕座標)
        /// </summary>
        /// <param name="Value">數值</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>

        public double TransYDataToPoint(DateTime Value, DateTime Min, DateTime Max) {
            // Value and range are measured in Ticks, with the step from the unzoomed height.
            double m_Diff = System.Math.Abs(Max.Ticks - Min.Ticks);
            double m_AvgStep = this.GraphHeight / this.Zoom / m_Diff;
            double m_yPos = m_AvgStep * (Value.Ticks - Min.Ticks);
            return this.MathPointTransY(m_yPos);
        }

        /// <summary>
        /// 資料值轉換成螢幕座標(一群資料的螢幕座標)
        /// </summary>
        /// <param name="Values">一群資料</param>
        /// <param name="Min">數值最小值</param>
        /// <param name="Max">數值最大值</param>

        public System.Collections.Generic.List<float> TransYDataToPoint(System.Collections.Generic.List<float> Values, float Min, float Max) {
            // This has the same per-item rule as the X list version. The step uses GraphHeight
            // divided by Zoom.
            System.Collections.Generic.List<float> m_Pointer = new System.Collections.Generic.List<float>();
            float m_Diff = System.Math.Abs(Max - Min);
            float m_AvgStep = this.GraphHeight / this.Zoom / m_Diff;

            foreach(float One in Values) {
                float m_xPos = m_AvgStep * (One - Min);
                m_Pointer.Add(this.MathPointTransY(m_xPos));
            }
            return m_Pointer;
        }

        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public PointF TransXYDataToPoint(float XValue, float XMin, float XMax, float YValue, float YMin, float YMax) {
            // Each axis is mapped with its own range through the float single-value overloads.
            return new PointF(TransXDataToPoint(XValue, XMin, XMax), TransYDataToPoint(YValue, YMin, YMax));
        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public PointF TransXYDataToPoint(double XValue, double XMin, double XMax, double YValue, double YMin, double YMax) {
            // The double overloads compute in double and the results are narrowed to float for
            // PointF.
            return new PointF((float)TransXDataToPoint(XValue, XMin, XMax), (float)TransYDataToPoint(YValue, YMin, YMax));
        }
        public System.Windows.Point TransXYDataToPointD(double XValue, double XMin, double XMax, double YValue, double YMin, double YMax) {
            // Returns a System.Windows.Point, whose coordinates are doubles, so the double results
            // are used without narrowing.
            return new System.Windows.Point(TransXDataToPoint(XValue, XMin, XMax), TransYDataToPoint(YValue, YMin, YMax));
        }

        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public PointF TransXYDataToPoint(DateTime XValue, DateTime XMin, DateTime XMax, double YValue, double YMin, double YMax) {
            // X goes through the tick-based overload; Y is narrowed to float first and mapped by
            // the float overload.
            return new PointF((float)TransXDataToPoint(XValue, XMin, XMax), TransYDataToPoint((float)YValue, (float)YMin, (float)YMax));
        }

        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public PointF TransXYDataToPoint(DateTime XValue, DateTime XMin, DateTime XMax, float YValue, float YMin, float YMax) {
            // X is mapped in Ticks, Y through the float overload.
            return new PointF((float)TransXDataToPoint(XValue, XMin, XMax), TransYDataToPoint(YValue, YMin, YMax));
        }

        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public PointF TransXYDataToPoint(DateTime XValue, DateTime XMin, DateTime XMax, DateTime YValue, DateTime YMin, DateTime YMax) {
            // Both axes are mapped in Ticks, each narrowed to float for PointF.
            return new PointF((float)TransXDataToPoint(XValue, XMin, XMax), (float)TransYDataToPoint(YValue, YMin, YMax));
        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public PointF TransXYDataToPoint(float XValue, float XMin, float XMax, DateTime YValue, DateTime YMin, DateTime YMax) {
            // X goes through the float overload, Y through the tick-based one.
            return new PointF(TransXDataToPoint(XValue, XMin, XMax), (float)TransYDataToPoint(YValue, YMin, YMax));
        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public PointF TransXYDataToPoint(double XValue, double XMin, double XMax, DateTime YValue, DateTime YMin, DateTime YMax) {
            // X values are narrowed to float before mapping, so they use the float overload; Y is
            // mapped in Ticks.
            return new PointF(TransXDataToPoint((float)XValue, (float)XMin, (float)XMax), (float)TransYDataToPoint(YValue, YMin, YMax));
        }
        /// <summary>
        /// 座標轉Data值(鼠標放到一點獲得該點的Data值,固定使用傳入的最大最小值轉換)
        /// </summary>
        /// <param name="XValue">X軸數值</param>
        /// <param name="XMin">X軸數值最小值</param>
        /// <param name="XMax">X軸數值最大值</param>
        /// <param name="YValue">Y軸數值</param>
        /// <param name="YMin">Y軸數值最小值</param>
        /// <param name="YMax">Y軸數值最大值</param>

        public System.Collections.Generic.List<PointF> TransXYDataToPoint(System.Collections.Generic.List<float> XValue, float XMin, float XMax, System.Collections.Generic.List<float> YValue, float YMin, float YMax) {
            // Points are paired by index and the count follows XValue, so YValue needs at least as
            // many items or indexing m_yPos throws ArgumentOutOfRangeException; extra Y values are
            // ignored.
            System.Collections.Generic.List<float> m_xPos = TransXDataToPoint(XValue, XMin, XMax);
            System.Collections.Generic.List<float> m_yPos = TransYDataToPoint(YValue, YMin, YMax);
            System.Collections.Generic.List<PointF> AllPoint = new System.Collections.Generic.List<PointF>();
            for(int i = 0; i < m_xPos.Count; i++)
                AllPoint.Add(new PointF(m_xPos[i], m_yPos[i]));
            return AllPoint;
        }

        /// <summary>
        /// 根據GraphLocation位置 轉換寬度
        /// </summary>
        /// <param name="ValueData">X軸數值</param>
        public float GraphAreaWidth(float ValueData) {
            // Returns a signed width so that a length added to a screen X extends the way values
            // grow for the current direction: unchanged for E and SE, negated for W and SW, and 0
            // for a direction not listed. No zoom is applied.
            float m_Width = 0;
            switch(gGraphLocation) {
                case GraphDirect.E:
                    m_Width = ValueData;
                    break;
                case GraphDirect.W:
                    m_Width = -ValueData;
                    break;
                case GraphDirect.SE:
                    m_Width = ValueData;
                    break;
                case GraphDirect.SW:
                    m_Width = -ValueData;
                    break;
            }
            return m_Width;
        }
        /// <summary>
        /// 根據GraphLocation位置 轉換高度
        /// </summary>
        /// <param name="ValueData">Y軸數值</param>
        public float GraphAreaHeight(float ValueData) {
            // Signed height: unchanged for E and W, negated for SE and SW whose values grow upward
            // on screen; unlisted directions give 0, and no zoom is applied.
            float m_Height = 0;
            switch(gGraphLocation) {
                case GraphDirect.E:
                    m_Height = ValueData;
                    break;
                case GraphDirect.W:
                    m_Height = ValueData;
                    break;
                case GraphDirect.SE:
                    m_Height = -ValueData;
                    break;
                case GraphDirect.SW:
                    m_Height = -ValueData;
                    break;
            }
            return m_Height;
        }
        /// <summary>
        /// 根據GraphLocation位置 轉換寬度
        /// </summary>
        /// <param name="ValueData">X軸數值</param>
        public float GraphPointWidth(float ValueData) {
            // Same sign rule as GraphAreaWidth, then scaled by Zoom, so it fits lengths given in
            // unzoomed pixels. Example: SW, value 10 and Zoom 2 give −20.
            float m_Width = 0;
            switch(gGraphLocation) {
                case GraphDirect.E:
                    m_Width = ValueData;
                    break;
                case GraphDirect.W:
                    m_Width = -ValueData;
                    break;
                case GraphDirect.SE:
                    m_Width = ValueData;
                    break;
                case GraphDirect.SW:
                    m_Width = -ValueData;
                    break;
            }
            return m_Width * Zoom;
        }
        /// <summary>
        /// 根據GraphLocation位置 轉換高度
        /// </summary>
        /// <param name="ValueData">Y軸數值</param>
        public float GraphPointHeight(float ValueData) {
            // Same sign rule as GraphAreaHeight, then scaled by Zoom. Example: SE, value 10 and
            // Zoom 2 give −20.
            float m_Height = 0;
            switch(gGraphLocation) {
                case GraphDirect.E:
                    m_Height = ValueData;
                    break;
                case GraphDirect.W:
                    m_Height = ValueData;
                    break;
                case GraphDirect.SE:
                    m_Height = -ValueData;
                    break;
                case GraphDirect.SW:
                    m_Height = -ValueData;
                    break;
            }
            return m_Height * Zoom;
        }
        /// <summary>
        /// X軸標線顯示數值+刻度總數
        /// </summary>
        public int XRullerTotalCount(GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler) {
            // Each gap between two large marks holds SmallRuler.RulerCount small marks, and there
            // is one fewer gap than large marks. Example: 6 large and 4 small give 6 + 5 × 4 = 26
            // marks.
            return LargeRuler.RulerCount + (LargeRuler.RulerCount - 1) * SmallRuler.RulerCount;
        }
        /// <summary>
        /// X軸標線顯示數值+刻度數
        /// </summary>
        public int XRullerLargeCount(GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler) {
            // Depends only on the small count: 4 small marks per gap give 5, the step in marks
            // from one large mark to the next.
            return SmallRuler.RulerCount + 1;
        }


        /// <summary>
        /// 標線1單位
        /// </summary>
        public double RullerOneUnit(RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler) {
            // The value covered by one step between neighbouring marks is the range divided by the
            // number of gaps, one fewer than the total mark count computed as in
            // XRullerTotalCount.
            double RullerUnit = 0;
            int TotalRuller = LargeRuler.RulerCount + (LargeRuler.RulerCount - 1) * SmallRuler.RulerCount;
            switch(DataValue.RullerDisplayType) {
                case RullerDisplayTypes.DoubleMode://數值模式
                    // Example: MINVALUE 0, MAXVALUE 100, 6 large and 4 small marks give 26 marks
                    // and a unit of 100 / 25 = 4.
                    RullerUnit = (DataValue.MAXVALUE - DataValue.MINVALUE) / (TotalRuller - 1);
                    break;
                case RullerDisplayTypes.DateTimeMode:
                    // TimeSpan.Ticks is a long and TotalRuller − 1 is an int, so this is integer
                    // division: the unit is truncated to whole ticks, and a total of 1 mark throws
                    // DivideByZeroException.
                    RullerUnit = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (TotalRuller - 1);
                    break;
                case RullerDisplayTypes.FundamentalFrequencyMode:
                    // No unit is computed for this mode, so 0 is returned.
                    break;
            }
            return RullerUnit;
        }
    }
}
