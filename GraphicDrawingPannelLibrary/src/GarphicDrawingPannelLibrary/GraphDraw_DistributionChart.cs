/*
 * Draws a distribution chart into a WPF DrawingContext. Draw_DistributeGraph splits the given
 * rectangle into a vertical-axis strip, a horizontal-axis strip and a plot region, and insets the
 * two strips by half their tick pen thickness. It then paints the three backgrounds, optionally
 * gated by a blink counter, and strokes tick marks built by GeoGroup_HorizontalMark and
 * GeoGroup_VerticalMark. Last, it plots each device series of each graph through GraphComm
 * helpers. The private Area_*, FixedValue, Length_Graph, Graph_Distribute and Point_Distribute
 * methods hold their own region-splitting and value-to-pixel scaling. Nothing is kept between
 * calls: all state arrives as parameters, and per-graph settings come from parallel lists indexed
 * by graph number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
namespace GarphicDrawingPannelLibrary
{
    /// <summary>
    /// Static and holds no fields, so every method depends only on its arguments and the methods
    /// can be called in any order.
    /// </summary>
    public static class GraphDraw_DistributionChart
    {
        //-------------------------------------
        //ReSeT AreA図形部品化
        //-------------------------------------
        //全体の表示範囲を分割、指定比率でエリアを返す
        //分割総数が３なので、Areaの要素数は3になって返ってくる
        //Rate=100%の場合の挙動は不明
        private static Rect[] Area_Base(Rect Main_Area, double Rate_Y, double Rate_X)
        {
            // Rate_Y is a percentage of the width, giving the vertical strip's width; Rate_X is a
            // percentage of the height, giving the horizontal strip's height. Example: Main_Area
            // 200x100, Rate_Y 10, Rate_X 20 gives Area_Width 20 and Area_Height 20.
            double Area_Width = Main_Area.Width * (Rate_Y / 100.0);
            double Area_Height = Main_Area.Height * (Rate_X / 100.0);

            // Despite the names, Area_Width_Left is the height left above the horizontal strip and
            // Area_Height_Top is the width left beside the vertical strip; in the example these
            // are 80 and 180.
            double Area_Width_Left = Main_Area.Height - Area_Height;
            double Area_Height_Top = Main_Area.Width - Area_Width;

            double Area_Width_Right = Area_Height_Top;
            double Area_Height_Buttom = Area_Width_Left;

            // With the example, Area[0] is 20x80 at the top-left, Area[1] is 180x20 under the plot
            // and Area[2] is 180x80 at x+20, so the 20x20 bottom-left corner belongs to no region.
            // With Rate_Y 100, Area_Height_Top is 0 and both Area[1] and Area[2] get zero width.
            Rect[] Area = new Rect[3];      //3つの領域を作る

            //Axisに関わらず、同じ値
            Area[0] = new Rect(Main_Area.TopLeft, new Vector(Area_Width, Area_Width_Left));         //VerticalAxia領域
            // Anchored at the vertical strip's bottom-right corner, so the horizontal strip starts
            // where the vertical strip ends, both across and down.
            Area[1] = new Rect(Area[0].BottomRight, new Vector(Area_Height_Top, Area_Height));      //HorizonAxia領域
            // Anchored at the vertical strip's top-right corner, so the plot shares its top edge
            // with the vertical strip and its bottom edge with the top of Area[1].
            Area[2] = new Rect(Area[0].TopRight, new Vector(Area_Width_Right, Area_Height_Buttom)); //MainGraph領域

            //戻り値

            return Area;
        }

        //垂直軸の内容物やマーク用に調整された領域を作る
        //Area:AxisVerticalの領域情報
        private static Rect[] Area_VerticalAxis(Rect Area_Axis, double Rate_Mark)
        {
            // Element 0 is the inner part and element 1 is the mark part; Area_HorizontalAxis uses
            // the opposite index order.
            Rect[] Area = new Rect[2];  //inner, Mark

            //レート指定の区画二分
            Vector Area_Marker = new Vector(Area_Axis.Width * (Rate_Mark / 100.0), Area_Axis.Height);   //Markは左側に寄せる
            Area[1] = new Rect(Area_Axis.TopLeft, Area_Marker);  //Mark矩形作成

            // The inner part takes the complementary width and starts at the mark's right edge.
            // Example: strip width 40, Rate_Mark 25 gives a 10-wide mark at the left and a 30-wide
            // inner part at x+10.
            Vector Area_Inner = new Vector(Area_Axis.Width * (1.0 - Rate_Mark / 100.0), Area_Axis.Height);
            Area[0] = new Rect(Area[1].TopRight, Area_Inner);    //inner作成

            return Area;
        }

        //水平軸の内容物やマーク用に調整された領域を作る
        private static Rect[] Area_HorizontalAxis(Rect Area_Axis, double Rate_Mark)
        {
            // Here element 0 is the mark part on top and element 1 is the inner part below, the
            // reverse of Area_VerticalAxis.
            Rect[] Area = new Rect[2];

            //レート指定の区画二分
            Vector Area_Marker = new Vector(Area_Axis.Width, Area_Axis.Height * (Rate_Mark / 100.0));   //Markは上側に寄せる
            Area[0] = new Rect(Area_Axis.TopLeft, Area_Marker);  //Mark矩形作成

            Vector Area_Inner = new Vector(Area_Axis.Width, Area_Axis.Height * (1.0 - Rate_Mark / 100.0));
            // Starts at the mark's bottom-left, so the two parts stack without gap and together
            // fill the strip's height.
            Area[1] = new Rect(Area[0].BottomLeft, Area_Inner);    //inner作成

            return Area;
        }

        //水平軸目盛用。水平に一直線に並べた目盛線
        //例：６の指定なら、【１１１１１１】
        //Number_Mark:目盛線の本数
        private static GeometryGroup GeoGroup_HorizontalMark(Rect Area_Mark, uint Number_Mark, bool AxisTop = false)
        {
            //目盛用のポイントを用意する
            Point[] PointTop = new Point[Number_Mark];   //上
            Point[] PointBot = new Point[Number_Mark];   //下

            //目盛線のそれぞれのポイントを求める
            //top側
            PointTop[0] = Area_Mark.TopLeft;
            // Each tick runs the full height of Area_Mark, from a point on its top edge straight
            // down to its bottom edge.
            PointBot[0] = PointTop[0] + new Vector(0.0, Area_Mark.Height);
            // Number_Mark is a uint, so Number_Mark - 1 is unsigned arithmetic. Example: width 100
            // and 6 marks give a spacing of 20, placing ticks at x 0, 20, 40, 60, 80 and 100.
            // Number_Mark must be at least 1 for index 0 to exist; with 1 the spacing divides by
            // zero, giving infinity, but the loop never uses it.
            double Width_Regulation = Area_Mark.Width / (Number_Mark - 1);
            for (int i = 1; i < Number_Mark; i++)
            {
                // Each top point is offset from the previous one rather than computed as
                // i*spacing, so rounding errors can add up across the ticks.
                PointTop[i] = PointTop[i - 1] + new Vector(Width_Regulation, 0);
                PointBot[i] = PointTop[i] + new Vector(0.0, Area_Mark.Height);
            }

            PathFigure myPathFigure = new PathFigure();
            PolyLineSegment myPolyLineSegment = new PolyLineSegment();
            // The polyline draws the two end ticks and a baseline in one stroke. Without AxisTop
            // it goes down the first tick, along the bottom edge and up the last tick; with
            // AxisTop the baseline runs along the top edge instead.
            if (!AxisTop)
            {
                myPathFigure.StartPoint = PointTop[0];
                myPolyLineSegment.Points.Add(PointBot[0]);
                myPolyLineSegment.Points.Add(PointBot[Number_Mark - 1]);
                myPolyLineSegment.Points.Add(PointTop[Number_Mark - 1]);

            }
            else
            {
                myPathFigure.StartPoint = PointBot[0];
                myPolyLineSegment.Points.Add(PointTop[0]);
                myPolyLineSegment.Points.Add(PointTop[Number_Mark - 1]);
                myPolyLineSegment.Points.Add(PointBot[Number_Mark - 1]);
            }
            // The polyline is wrapped in a segment collection, a figure and a PathGeometry,
            // because GeometryGroup only accepts Geometry children.
            PathSegmentCollection myPathSegmentCollection = new PathSegmentCollection();
            myPathSegmentCollection.Add(myPolyLineSegment);
            myPathFigure.Segments = myPathSegmentCollection;

            PathFigureCollection myPathFigureCollection = new PathFigureCollection();
            myPathFigureCollection.Add(myPathFigure);
            PathGeometry myPathGeometry = new PathGeometry();
            myPathGeometry.Figures = myPathFigureCollection;
            GeometryGroup myGeometryGroup = new GeometryGroup();
            // Only the interior ticks are made as separate lines: the loop covers indexes 1 to
            // Number_Mark-2 because the path already draws the first and last ticks. With 6 marks,
            // lines are added at x 20, 40, 60 and 80.
            LineGeometry[] myLineGeometry = new LineGeometry[Number_Mark - 1];
            for (int i = 1; i < myLineGeometry.Length; i++)
            {
                //線描画用Geometry作成
                myLineGeometry[i] = new LineGeometry(PointTop[i], PointBot[i]);
                myGeometryGroup.Children.Add(myLineGeometry[i]);
            }
            // The group holds the interior tick lines plus the path, so a single DrawGeometry call
            // strokes the whole scale with one pen.
            myGeometryGroup.Children.Add(myPathGeometry);

            return myGeometryGroup;
        }

        //垂直軸目盛用。垂直に一直線に並べた目盛線
        //例：６の指定なら、水平垂直、垂直に並べて描く
        //Number_Mark:目盛線の本数
        private static GeometryGroup GeoGroup_VerticalMark(Rect Area_Mark, uint Number_Mark, bool AxisLeft = false)
        {
            //目盛用のポイントを用意する
            Point[] PointLeft = new Point[Number_Mark];   //左
            Point[] PointRigh = new Point[Number_Mark];   //右

            //目盛線のそれぞれのポイントを求める
            //top側
            PointLeft[0] = Area_Mark.TopLeft;
            PointRigh[0] = PointLeft[0] + new Vector(Area_Mark.Width, 0.0);
            // Same layout as the horizontal version turned sideways. Ticks are spaced down the
            // left edge, e.g. height 100 and 6 marks gives a step of 20, and each tick spans the
            // full width of Area_Mark.
            double Height_Regulation = Area_Mark.Height / (Number_Mark - 1);
            for (int i = 1; i < Number_Mark; i++)
            {
                PointLeft[i] = PointLeft[i - 1] + new Vector(0.0, Height_Regulation);
                PointRigh[i] = PointLeft[i] + new Vector(Area_Mark.Width, 0);
            }

            PathFigure myPathFigure = new PathFigure();
            PolyLineSegment myPolyLineSegment = new PolyLineSegment();
            // Without AxisLeft the spine runs down the right edge, joining the first and last
            // ticks; with AxisLeft it runs down the left edge.
            if (!AxisLeft)
            {
                myPathFigure.StartPoint = PointLeft[0];
                myPolyLineSegment.Points.Add(PointRigh[0]);
                myPolyLineSegment.Points.Add(PointRigh[Number_Mark - 1]);
                myPolyLineSegment.Points.Add(PointLeft[Number_Mark - 1]);

            }
            else
            {
                myPathFigure.StartPoint = PointRigh[0];
                myPolyLineSegment.Points.Add(PointLeft[0]);
                myPolyLineSegment.Points.Add(PointLeft[Number_Mark - 1]);
                myPolyLineSegment.Points.Add(PointRigh[Number_Mark - 1]);
            }
            PathSegmentCollection myPathSegmentCollection = new PathSegmentCollection();
            myPathSegmentCollection.Add(myPolyLineSegment);
            myPathFigure.Segments = myPathSegmentCollection;

            PathFigureCollection myPathFigureCollection = new PathFigureCollection();
            myPathFigureCollection.Add(myPathFigure);
            PathGeometry myPathGeometry = new PathGeometry();
            myPathGeometry.Figures = myPathFigureCollection;
            GeometryGroup myGeometryGroup = new GeometryGroup();
            LineGeometry[] myLineGeometry = new LineGeometry[Number_Mark - 1];
            // As in the horizontal case, the first and last ticks come from the path, so only
            // indexes 1 to Number_Mark-2 become separate lines.
            for (int i = 1; i < myLineGeometry.Length; i++)
            {
                //線描画用Geometry作成
                myLineGeometry[i] = new LineGeometry(PointLeft[i], PointRigh[i]);
                myGeometryGroup.Children.Add(myLineGeometry[i]);
            }
            myGeometryGroup.Children.Add(myPathGeometry);

            return myGeometryGroup;
        }

        //与えられた値を、与えられた値域の中に制限して返す
        private static double FixedValue(double Value_Min, double Value_Max, double Value_Real)
        {
            double Value_Fixed = Value_Real;
            //最大値＋
            if (Value_Real >= Value_Max)
            {
                Value_Fixed = Value_Max;
            }
            //最大値－
            if (Value_Real <= Value_Min)
            {
                // The minimum test runs last, so if Value_Min is greater than Value_Max the
                // minimum wins whenever both tests pass. Example with range 0 to 100: 120 returns
                // 100 and -5 returns 0. A NaN fails both comparisons and comes back unchanged.
                Value_Fixed = Value_Min;
            }
            return Value_Fixed;
        }

        //グラフワークに、値とマーカーをもとにした距離を返す
        private static double Length_Graph(double m_Length, double Value_Min, double Value_Max, double Value_Fixed)
        {
            // Linear map from the value range onto m_Length. Example: range 0 to 200, value 50,
            // length 80 gives 20. If min and max are equal, the double division by zero yields NaN
            // or infinity, not an exception.
            double Length = 0d;
            //指定されたマーカー間の距離/ピクセル単位の距離 * 実測値
            Length = (Value_Fixed - Value_Min) / (Value_Max - Value_Min) * m_Length;
            return Length;
        }

        //分割したグラフ領域と、視認点の数、数値から、描画用座標点を返す
        //Value_Min,Value_Max:値域の最大と最小
        //Value_Real:実際の数値。グラフにして表示するもと
        private static List<GeometryGroup> Graph_Distribute(Rect Area, List<double> Value_Min, List<double> Value_Max, List<List<double>> Value_Real, List<int> Count_ObservingDevice, bool LeftStart = false)
        {
            //数値データ以外は、直線グラフの時と同じで良い
            //移動距離データを作る
            //データ総数ー１の移動距離を求める
            List<double> Move = new List<double>();
            for (int i = 0; i < Count_ObservingDevice.Count; i++)
            {
                // Each series gets its own horizontal step, the area width divided by its point
                // count minus one, so its first and last points land on the two vertical edges.
                // Example: width 300 and 4 points give a step of 100, so x offsets are 0, 100, 200
                // and 300.
                Move.Add((Area.Width / (Count_ObservingDevice.ToArray()[i] - 1L)));
            }

            //グラフ表示範囲の高さに合うように数値データを変換する
            List<List<double>> Display = new List<List<double>>();
            for (int i = 0; i < Value_Min.Count; i++)
            {
                for (int j = 0; j < Count_ObservingDevice[i]; j++)
                {
                    // Each value is clamped to its series range and then scaled to a height above
                    // the area's bottom. Example: height 80, range 0 to 100, value 150 is clamped
                    // to 100 and becomes 80, the top edge.
                    Display[i].Add(Length_Graph(Area.Height, Value_Min[i], Value_Max[i], FixedValue(Value_Min[i], Value_Max[i], Value_Real[i].ToArray()[j])));
                }
            }

            //分布図描画点配列作成
            List<List<Point>> myPoint = new List<List<Point>>();

            //描画開始点
            Point StartPoint = new Point();

            //左から描画
            if (LeftStart)
            {
                StartPoint = Area.BottomLeft;
                for (int i = 0; i < Value_Min.Count; i++)
                {
                    for (int c = 0; c < Count_ObservingDevice[i]; c++)
                    {
                        // Starting from the bottom-left corner, point c moves right by c steps and
                        // up by its scaled height; the negation is needed because WPF y grows
                        // downward.
                        myPoint[i].Add(StartPoint + new Vector(Move.ToArray()[i] * c, Display[i].ToArray()[c] * -1));
                    }
                }
            }
            //右から描画
            else
            {
                StartPoint = Area.BottomRight;
                for (int i = 0; i < Value_Min.Count; i++)
                {
                    for (int c = 0; c < Count_ObservingDevice[i]; c++)
                    {
                        // Starting from the bottom-right corner, the subtraction moves each
                        // successive point left by one step.
                        myPoint[i].Add(StartPoint - new Vector(Move.ToArray()[i] * c, Display[i].ToArray()[c] * -1));
                    }
                }
            }
            //線追加用PolyLineSegmentを作る
            List<PolyLineSegment> myPolyLineSegment = new List<PolyLineSegment>();
            for (int i = 0; i < Value_Min.Count; i++)
            {
                // The second argument marks the segment as stroked, and IsSmoothJoin asks the
                // renderer to join the polyline's corners smoothly.
                myPolyLineSegment[i] = new PolyLineSegment(myPoint[i], true);
                myPolyLineSegment[i].IsSmoothJoin = true;
            }

            //線描画作成用PathFigureを作る
            List<PathFigure> myPathFigure = new List<PathFigure>();
            for (int i = 0; i < Value_Min.Count; i++)
            {
                // The figure starts at the series' first point and is left open (false), so no
                // closing line runs back to the start.
                myPathFigure[i] = new PathFigure(myPoint[i].ToArray()[0], new PathSegment[] { myPolyLineSegment[i] }, false);
            }

            //線描画用PathGeometry作成
            List<PathGeometry> myPathGeometry = new List<PathGeometry>();
            for (int i = 0; i < Value_Min.Count; i++)
            {
                myPathGeometry[i] = new PathGeometry(new List<PathFigure> { myPathFigure[i] });
            }

            //線描画用GeometryGroup作成
            List<GeometryGroup> myGeometryGroup = new List<GeometryGroup>();
            for (int i = 0; i < Value_Min.Count; i++)
            {

                myGeometryGroup[i].Children.Add(myPathGeometry[i]);
            }
            //描画
            return myGeometryGroup;
        }

        //線グラフの座標を算出する機能
        private static List<List<Point>> Point_Distribute(Rect Area, List<double> Value_Min, List<double> Value_Max, List<List<double>> Value_Real, List<int> Count_ObservingDevice, bool LeftStart = false)
        {
            //数値データ以外は、直線グラフの時と同じで良い
            //移動距離データを作る
            //データ総数ー１の移動距離を求める
            List<double> Move = new List<double>();
            for (int i = 0; i < Count_ObservingDevice.Count; i++)
            {
                // Same per-series horizontal step as in Graph_Distribute: the area width divided
                // by the point count minus one.
                Move.Add((Area.Width / (Count_ObservingDevice.ToArray()[i] - 1L)));
            }

            //グラフ表示範囲の高さに合うように数値データを変換する
            List<List<double>> Display = new List<List<double>>();
            for (int i = 0; i < Value_Min.Count; i++)
            {
                for (int j = 0; j < Value_Real[i].ToArray().Length; j++)
                {
                    Display[i].ToArray()[j] = Length_Graph(Area.Height, Value_Min[i], Value_Max[i], FixedValue(Value_Min[i], Value_Max[i], Value_Real[i].ToArray()[j]));
                }
            }

            //頂点リスト作成
            List<List<Point>> myPoint = new List<List<Point>>();

            //描画開始点
            Point StartPoint = new Point();

            //左から描画
            if (LeftStart)
            {
                // Point placement follows the same rule as Graph_Distribute: left start grows
                // rightward and upward from the bottom-left corner, right start steps leftward
                // from the bottom-right corner.
                StartPoint = Area.BottomLeft;
                for (int i = 0; i < Value_Min.Count; i++)
                {
                    for (int c = 0; c < Count_ObservingDevice[i]; c++)
                    {
                        //座標を算出
                        myPoint[i].ToArray()[c] = StartPoint + new Vector(Move.ToArray()[i] * c, Display[i].ToArray()[c] * -1);
                    }
                }
            }
            //右から描画
            else
            {
                StartPoint = Area.BottomRight;
                for (int i = 0; i < Value_Min.Count; i++)
                {
                    for (int c = 0; c < Count_ObservingDevice[i]; c++)
                    {
                        myPoint[i].ToArray()[c] = StartPoint - new Vector(Move.ToArray()[i] * c, Display[i].ToArray()[c] * -1);
                    }
                }
            }

            //呼び出し元に座標を返す
            return myPoint;
        }

        /// <summary>
        /// Renders the whole chart in one pass. BlinkCounter -1 disables blinking. m_Value_Real is
        /// indexed as [graph][device][sample]. Every per-graph list (ranges, warning limits, pens,
        /// brushes, switches and PointType) must have at least m_Value_Real.Count entries, or
        /// indexing throws ArgumentOutOfRangeException.
        /// </summary>
        public static void Draw_DistributeGraph
            (LibrarySolution.ProjectData Pdata, DrawingContext gr, Rect Main_Area, int BlinkCounter, //DrawingContext
            //タグ
            bool m_LeftStart, int m_DisplayCount,
            double Rate_XArea, double Rate_XAxis, bool AxisTop, uint Number_X_Mark, Pen XMark, LibrarySolution.FillSetting Color_XArea, bool Unview_XMArk,
            double Rate_YArea, double Rate_YAxis, bool AxisLeft, uint Number_Y_Mark, Pen YMark, LibrarySolution.FillSetting Color_YArea, bool Unview_YMArk,
            LibrarySolution.FillSetting BackGround, List<bool> UsePoint, List<Brush> PointColor, int PointSize, List<LibrarySolution.DistributeGraphPointType> PointType,
            List<bool> UseLine, List<Pen> LineColor, List<double> Y_Value_Min, List<double> Y_Value_Max, List<double> X_Value_Min, List<double> X_Value_Max, List<List<List<double>>> m_Value_Real, List<bool> UseWarning,
            List<double> m_ValueUp, List<Pen> m_ValueUpLineColor, List<Brush> m_ValueUpPointColor,
            List<double> m_ValueDown, List<Pen> m_ValueDownLineColor, List<Brush> m_ValueDownPointColor, bool XYDistribute = false
            )
        {
            //エリア分けを作る
            Rect[] myArea_Base = GraphComm.Area_Base(Main_Area, Rate_YArea, Rate_XArea);

            //-----------------------------------------------------
            //図形をキャンバスの端にぴったり配置するのを避ける
            //-----------------------------------------------------
            //描画範囲管理(端にぴったりレンダリングしない調整)
            Rect[] myArea = new Rect[3];

            //垂直軸(左右は目盛の線太さ分の隙間
            //一見３次元配列のようだが、配列[1]の横並び1行が、myArea[?]の記録先
            //その記録先がmyArea[0]なので、記録先を意味する言葉づかいが、そんな感じになってしまっている
            //つまり、myArea[0]には、myArea[0]と書いているが、実際には、YMarkが使ってる領域を意味していいるということね
            if (!AxisLeft) myArea[0] = new Rect(myArea_Base[0].TopLeft + new Vector(0.0, YMark.Thickness / 2.0), new Vector(myArea_Base[0].Width - YMark.Thickness / 2.0, myArea_Base[0].Height - YMark.Thickness));
            else myArea[0] = new Rect(myArea_Base[0].TopLeft + new Vector(YMark.Thickness / 2.0, YMark.Thickness / 2.0), new Vector(myArea_Base[0].Width - YMark.Thickness / 2.0, myArea_Base[0].Height - YMark.Thickness));
            //水平軸(上下は指名の線太さ分の隙間)
            if (!AxisTop) myArea[1] = new Rect(myArea_Base[1].TopLeft + new Vector(XMark.Thickness / 2.0, 0), new Vector(myArea_Base[1].Width - XMark.Thickness, myArea_Base[1].Height - XMark.Thickness / 2.0));
            else myArea[1] = new Rect(myArea_Base[1].TopLeft + new Vector(XMark.Thickness / 2.0, XMark.Thickness / 2.0), new Vector(myArea_Base[1].Width - XMark.Thickness, myArea_Base[1].Height - XMark.Thickness / 2.0));
            // The axis strips above are shrunk so half a tick stroke is not cut off at the outer
            // edges. Example: YMark thickness 2 and a 20x80 base strip at (0,0) give (0,1) 19x78,
            // or (1,1) 19x78 when AxisLeft. The plot region keeps its base bounds.
            myArea[2] = new Rect(myArea_Base[2].TopLeft, new Vector(myArea_Base[2].Width, myArea_Base[2].Height));

            //垂直軸用のエリア
            Rect[] Area_VerticalAxis = GraphComm.Area_VerticalAxis
                (
                myArea[0],              //領域
                Rate_YAxis              //目盛手配するか
                );
            //垂直軸の位置を左右逆に
            if (!AxisLeft)
            {
                // Element 1 of the vertical split, later passed as the tick area, keeps its size
                // but is moved so its right edge meets the right edge of the inset strip, putting
                // the ticks next to the plot.
                Area_VerticalAxis[1] = new Rect(new Point(myArea[0].Right - Area_VerticalAxis[1].Width, myArea[0].Y), new Size(Area_VerticalAxis[1].Width, Area_VerticalAxis[1].Height));
            }
            //水平軸用のエリア
            Rect[] Area_HorizontalAxis = GraphComm.Area_HorizontalAxis
                (
                myArea[1],                //領域
                100.0 - Rate_XAxis           //目盛手配するか
                );
            //水平軸の位置を逆に変更
            if (AxisTop)
            {
                // Element 1 of the horizontal split, later passed as the tick area, keeps its size
                // but is moved to the top-left of the inset strip when the axis is on top.
                Area_HorizontalAxis[1] = new Rect(new Point(myArea[1].X, myArea[1].Top), new Size(Area_HorizontalAxis[1].Width, Area_HorizontalAxis[1].Height));
            }

            // Working copies of the current graph's ranges, overwritten at the start of each graph
            // iteration; the X range is read only by the XYDistribute branch.
            double Y_ValueMin = 0.0;
            double Y_ValueMax = 0.0;
            double X_ValueMin = 0.0;
            double X_ValueMax = 0.0;

            //グラフエリアの描画
            //Y軸グラフ描画エリア(塗りつぶし色)
            if (BlinkCounter != -1)
            {
                //Y軸グラフ描画エリア(色)
                if (LibrarySolution.BlinkFunc.BlinkCheck(BlinkCounter, Color_YArea))
                {
                    // Backgrounds fill the un-inset myArea_Base rectangles, so the colour covers
                    // the whole strip while the ticks sit in the inset rectangles. When blinking,
                    // a region is filled only on counts where BlinkCheck returns true for its fill
                    // setting.
                    GeometryGroup DisplayVGeometry = LibrarySolution.DrawClass.DrawGetRectangleGeometry(myArea_Base[0]);
                    LibrarySolution.DrawClass.DrawFillFunc(Pdata, DisplayVGeometry, Color_YArea, gr, myArea_Base[0]);
                    gr.DrawGeometry(null, null, DisplayVGeometry);
                }
            }
            else
            {
                //Y軸グラフ描画エリア(色)
                GeometryGroup DisplayVGeometry = LibrarySolution.DrawClass.DrawGetRectangleGeometry(myArea_Base[0]);
                // With BlinkCounter -1 the fill is drawn on every call.
                LibrarySolution.DrawClass.DrawFillFunc(Pdata, DisplayVGeometry, Color_YArea, gr, myArea_Base[0]);
                gr.DrawGeometry(null, null, DisplayVGeometry);
            }

            //X軸グラフ描画エリア(塗りつぶし色)
            if (BlinkCounter != -1)
            {
                //X軸グラフ描画エリア(色)
                if (LibrarySolution.BlinkFunc.BlinkCheck(BlinkCounter, Color_XArea))
                {
                    GeometryGroup DisplayXGeometry = LibrarySolution.DrawClass.DrawGetRectangleGeometry(myArea_Base[1]);
                    LibrarySolution.DrawClass.DrawFillFunc(Pdata, DisplayXGeometry, Color_XArea, gr, myArea_Base[1]);
                    gr.DrawGeometry(null, null, DisplayXGeometry);
                }
            }
            else
            {
                //X軸グラフ描画エリア(色)
                GeometryGroup DisplayXGeometry = LibrarySolution.DrawClass.DrawGetRectangleGeometry(myArea_Base[1]);
                LibrarySolution.DrawClass.DrawFillFunc(Pdata, DisplayXGeometry, Color_XArea, gr, myArea_Base[1]);
                gr.DrawGeometry(null, null, DisplayXGeometry);
            }

            //グラフ描画エリア(塗りつぶし色)
            if (BlinkCounter != -1)
            {
                //グラフ描画エリア(色)
                if (LibrarySolution.BlinkFunc.BlinkCheck(BlinkCounter, BackGround))
                {
                    // All three backgrounds are painted before any tick or series, so the later
                    // drawing lies on top of them.
                    GeometryGroup BackGroundGeometry = LibrarySolution.DrawClass.DrawGetRectangleGeometry(myArea_Base[2]);
                    LibrarySolution.DrawClass.DrawFillFunc(Pdata, BackGroundGeometry, BackGround, gr, myArea_Base[2]);
                    gr.DrawGeometry(null, null, BackGroundGeometry);
                }
            }
            else
            {
                //グラフ描画エリア(色)
                GeometryGroup BackGroundGeometry = LibrarySolution.DrawClass.DrawGetRectangleGeometry(myArea_Base[2]);
                LibrarySolution.DrawClass.DrawFillFunc(Pdata, BackGroundGeometry, BackGround, gr, myArea_Base[2]);
                gr.DrawGeometry(null, null, BackGroundGeometry);
            }


            //ここまで描いたエリア領域に目盛や内容物を描き込んでいく

            //X軸目盛線
            if (Unview_XMArk)
            {
                // The horizontal ticks are drawn only when Unview_XMArk is true, using element 1
                // of the horizontal split and AxisTop to choose which edge gets the baseline.
                GeometryGroup XMarkGeometry = GeoGroup_HorizontalMark(Area_HorizontalAxis[1], Number_X_Mark, AxisTop);
                gr.DrawGeometry(null, XMark, XMarkGeometry);
            }
            //Y軸目盛線
            if (Unview_YMArk)
            {
                // The vertical ticks are drawn only when Unview_YMArk is true, using element 1 of
                // the vertical split and AxisLeft to choose which edge gets the spine.
                GeometryGroup YMarkGeometry = GeoGroup_VerticalMark(Area_VerticalAxis[1], Number_Y_Mark, AxisLeft);
                gr.DrawGeometry(null, YMark, YMarkGeometry);
            }

            //警戒域状態を見ながら線と点の色を返usことが求められる
            //グラフを作る地点は、根本的に同じ。
            //1個しか出ないのなら、視認点を何も考えないで回す事が出来、作る線の数は決まる
            //複数グラフがです場合を考えた場合、
            //１:　10個の最大表示点が入った配列を１０に回す
            //２：　3個の表示点と10個の最大表示点が入った配列を回す
            //と言った具合に、視認点の入った配列を引っ掛け、グラフ作成でネストしたスーパー三項演算子を作り処理すれば良く、
            //グラフを引く座標自体は引き継げる
            for (int graph = 0; graph < m_Value_Real.Count; graph++)
            {
                //グラフ軸を共通化
                Y_ValueMin = Y_Value_Min[graph];
                // Every per-graph setting is read by the same graph index, so the lists must stay
                // parallel to m_Value_Real.
                Y_ValueMax = Y_Value_Max[graph];
                X_ValueMin = X_Value_Min[graph];
                X_ValueMax = X_Value_Max[graph];
                //警戒域上下の値域
                double tmp_double_ValueUp = m_ValueUp[graph];
                double tmp_double_ValueDown = m_ValueDown[graph];
                //警戒域上下の色
                Pen tmp_Pen_LineColorUp = m_ValueUpLineColor[graph];
                // Freezing makes the caller's Pen immutable. After this call, any attempt to
                // change these pens, in this code or elsewhere, throws InvalidOperationException;
                // an already frozen pen stays as it is.
                if (tmp_Pen_LineColorUp.CanFreeze) tmp_Pen_LineColorUp.Freeze(); //凍結可能なら凍結
                Pen tmp_Pen_LineColor = LineColor[graph];
                if (tmp_Pen_LineColor.CanFreeze) tmp_Pen_LineColor.Freeze(); //凍結可能なら凍結
                Pen tmp_Pen_LineColorDown = m_ValueDownLineColor[graph];
                if (tmp_Pen_LineColorDown.CanFreeze) tmp_Pen_LineColorDown.Freeze(); //凍結可能なら凍結
                Brush tmp_Brush_PointColorUp = m_ValueUpPointColor[graph];
                Brush tmp_Brush_PointColor = PointColor[graph];
                Brush tmp_Brush_PointColorDown = m_ValueDownPointColor[graph];

                //警戒域用switch
                bool UseL = UseLine[graph];
                bool UseP = UsePoint[graph];
                // When CallWarning is set, the whole series is drawn in the up or down colour if
                // any of its values crosses a limit; otherwise the normal pen and brush are used.
                bool CallWarning = UseWarning[graph];

                //グラフ毎に
                //視認点と同じ状態からグラフ状態を作るようにする
                //グラフ毎に、視認点ごとに描画表示する数値が違うので、ネストとして扱う
                for (int device = 0; device < m_Value_Real[graph].Count; device++)
                {
                    //描画に用いる変数を復帰する
                    List<double> tmp_int_Value = new List<double>();          //値
                    // Both locals are created fresh for each device, so no values or geometry
                    // carry over from the previous series.
                    GeometryGroup myLine = new GeometryGroup();               //線

                    //描画最大値で制限した数値にする
                    for (int j = 0; j < m_Value_Real[graph][device].Count; j++) tmp_int_Value.Add(sydetro.iasm.MathEx.Value_Fix(Y_ValueMin, Y_ValueMax, m_Value_Real[graph][device][j]));

                    //Y軸無視X軸は均等間隔でプロット表示
                    if (!XYDistribute)
                    {
                        // This branch spaces the samples evenly along X and takes only the Y value
                        // from the data. The line is built and stroked before the points, so the
                        // points are drawn over it.
                        if (UseL)
                        {
                            //線を描く
                            myLine = GraphComm.Graph_Distribute(
                            myArea[2],              //エリア
                            Y_ValueMin,            //グラフの最小値
                            Y_ValueMax,            //グラフの最大値
                            tmp_int_Value.ToArray(), //もともとの値
                            (uint)m_DisplayCount,  //描画する視認点数
                            m_LeftStart
                            );

                            //各グラフにない描画を然るべき部分に入れるように挙動の修正
                            if (CallWarning)
                            {
                                // The up limit is tested first, so it wins when both limits are
                                // crossed. Example: values {5, 95} with up 90 and down 10 draw in
                                // the up colour. An empty value list makes Max() throw
                                // InvalidOperationException when warnings are on.
                                if (tmp_int_Value.Max() > tmp_double_ValueUp)
                                {
                                    gr.DrawGeometry(null, tmp_Pen_LineColorUp, myLine);
                                }
                                else if (tmp_int_Value.Min() < tmp_double_ValueDown)
                                {
                                    gr.DrawGeometry(null, tmp_Pen_LineColorDown, myLine);
                                }
                                else
                                {
                                    gr.DrawGeometry(null, tmp_Pen_LineColor, myLine);
                                }
                            }
                            else
                            {
                                gr.DrawGeometry(null, tmp_Pen_LineColor, myLine);
                            }
                        }

                        //点を書く
                        if (UseP)
                        {
                            //各グラフにない描画を然るべき部分に入れるように挙動の修正
                            if (CallWarning)
                            {
                                // Points use the same order of tests as the line, up first, then
                                // down, then normal, so a series' points and line always share one
                                // warning state.
                                if (tmp_int_Value.Max() > tmp_double_ValueUp)
                                {
                                    GraphComm.Point_DistributeGraph(gr, myArea[2], tmp_Brush_PointColorUp, PointSize,
                                        Y_ValueMin, Y_ValueMax, tmp_int_Value.ToArray(), (uint)m_DisplayCount, m_LeftStart, PointType[graph]);
                                }
                                else if (tmp_int_Value.Min() < tmp_double_ValueDown)
                                {
                                    GraphComm.Point_DistributeGraph(gr, myArea[2], tmp_Brush_PointColorDown, PointSize,
                                        Y_ValueMin, Y_ValueMax, tmp_int_Value.ToArray(), (uint)m_DisplayCount, m_LeftStart, PointType[graph]);
                                }
                                else
                                {
                                    GraphComm.Point_DistributeGraph(gr, myArea[2], tmp_Brush_PointColor, PointSize,
                                        Y_ValueMin, Y_ValueMax, tmp_int_Value.ToArray(), (uint)m_DisplayCount, m_LeftStart, PointType[graph]);
                                }
                            }
                            else
                            {
                                GraphComm.Point_DistributeGraph(gr, myArea[2], tmp_Brush_PointColor, PointSize,
                                    Y_ValueMin, Y_ValueMax, tmp_int_Value.ToArray(), (uint)m_DisplayCount, m_LeftStart, PointType[graph]);
                            }
                        }
                    }
                    //XとY両軸をプロット点のみで表示
                    else
                    {
                        // The XY branch always passes the normal pen and brush, so warning limits
                        // and warning colours have no effect in this mode. Both the Y and X ranges
                        // are handed to the helper.
                        GraphComm.Point_XYDistributeGraph(UseL, tmp_Pen_LineColor, gr, myArea[2], tmp_Brush_PointColor, PointSize,
                                Y_ValueMin, Y_ValueMax, X_ValueMin, X_ValueMax, tmp_int_Value.ToArray(), (uint)m_DisplayCount, m_LeftStart, PointType[graph]);
                    }
                }
            }
        }
    }
}
