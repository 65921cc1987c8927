/*
 * Draws a single-value bar gauge with a tick ruler into a WPF DrawingContext, and computes where
 * the tick labels should sit. Area_Base first splits the whole area into a ruler strip and a bar
 * area. Area_HorizontalAxis or Area_VerticalAxis then carves a tick band out of the strip. The
 * GeoGroup builders turn that band and the clamped value into tick and bar geometry. Draw_BarChart
 * paints in a fixed order (background track, value bar, strip background, ticks, border), so later
 * layers cover earlier ones. MarkPoint repeats the same layout math without drawing and returns
 * label anchors; the class holds no fields, so each call works only from its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using LibrarySolution;

namespace GarphicDrawingPannelLibrary
{
    /// <summary>
    /// Several rectangles here are built as new Rect(point, vector) with a negative vector
    /// component. WPF normalizes such a Rect so it spans from point to point + vector. That is how
    /// the code anchors an area at a right or bottom edge and grows it back toward the left or top.
    /// </summary>
    public static class GraphDraw_BarChart
    {
        #region 공용 함수
        /// <summary>
        /// 실수치 입력
        /// </summary>
        /// <param name="Value_Min">기준최솟값</param>
        /// <param name="Value_Max">기준최댓값</param>
        /// <param name="Value_Real">실수치</param>
        /// <returns></returns>
        static private double FixedValue(double Value_Min, double Value_Max, double Value_Real)
        {
            // Clamps Value_Real into Value_Min..Value_Max. The minimum test runs last, so when
            // both tests hold the result is Value_Min. For example, with Min 10, Max 0 and Real 5
            // the value first becomes 0 and then 10. A NaN input fails both comparisons and is
            // returned unchanged.
            double Value_Fixed = Value_Real;
            if (Value_Real >= Value_Max)
            {
                Value_Fixed = Value_Max;
            }
            if (Value_Real <= Value_Min)
            {
                Value_Fixed = Value_Min;
            }
            return Value_Fixed;
        }

        /// <summary>
        /// Maps a value already clamped by FixedValue linearly onto a pixel length m_Length.
        /// Example: range 0..100, value 25 and length 200 give 25 / 100 * 200 = 50. When Value_Max
        /// equals Value_Min the divisor is zero; with a clamped value the double result is then
        /// NaN.
        /// </summary>
        static private double Length_Graph(double m_Length, double Value_Min, double Value_Max,double Value_Fixed)
        {
            double Length = 0;
            Length = (Value_Fixed - Value_Min) / (Value_Max - Value_Min) * m_Length;
            return Length;
        }
        #endregion
        #region 북적한 함수
        /// <summary>
        /// 면적 객체 반환(가로세로 바 그래프)
        /// </summary>
        /// <param name="Area_Main">기본면적</param>
        /// <param name="Rate_Y">세로Rate</param>
        /// <param name="DirectionAxis">회전방향</param>
        /// <param name="BarFromBottom">아래에서Bar(H)</param>
        /// <param name="BarFromRight">우측Bar(V)</param>
        /// <returns></returns>
        static public Rect[] Area_Base(Rect Area_Main, double Rate_Y, BarGraphFillDirection DirectionAxis, TrendXaxisDirect BarFromBottom, TrendYaxisDirect BarFromRight)
        {
            // Returns two rectangles: [0] is the ruler strip taking Rate_Y percent of the area,
            // and [1] is the bar area holding the rest. They sit side by side across the width for
            // vertical fill directions and are stacked along the height for horizontal ones.
            // Example: a 200 x 100 area with Rate_Y 30, a horizontal direction and BarFromBottom
            // Bottom gives [0] = 200 x 30 at the top and [1] = 200 x 70 just below it. Any
            // unmatched enum value leaves both entries as zero-size default rectangles at the
            // origin.
            Rect[] _Rect = new Rect[2];
            double Width1 = 0; double Height1 = 0; double Width2 = 0; double Height2 = 0;
            switch (DirectionAxis)
            {
                case BarGraphFillDirection.TopBottom:
                case BarGraphFillDirection.BottomTop:
                    switch (BarFromRight)
                    {
                        // Left puts the strip along the left edge, with the bar area starting at
                        // the strip's right edge.
                        case TrendYaxisDirect.Left:
                            Width1 = Area_Main.Width * (Rate_Y / 100);
                            Height1 = Area_Main.Height;
                            Width2 = Area_Main.Width - Width1;
                            Height2 = Area_Main.Height;
                            _Rect[0] = new Rect(Area_Main.TopLeft, new Vector(Width1, Height1));
                            _Rect[1] = new Rect(_Rect[0].TopRight, new Vector(Width2, Height2));
                            break;
                        // Both rectangles are anchored at right-side corners with negative widths.
                        // The strip therefore hugs the right edge, and the bar area extends
                        // leftward from the strip's left edge.
                        case TrendYaxisDirect.Right:
                            Width1 = Area_Main.Width * (Rate_Y / 100);
                            Height1 = Area_Main.Height;
                            Width2 = Area_Main.Width - Width1;
                            Height2 = Area_Main.Height;
                            _Rect[0] = new Rect(Area_Main.TopRight, new Vector(Width1 * -1, Height1));
                            _Rect[1] = new Rect(_Rect[0].TopLeft, new Vector(Width2 * -1, Height2));
                            break;
                    }
                    break;
                case BarGraphFillDirection.LeftRight:
                case BarGraphFillDirection.RightLeft:
                    switch (BarFromBottom)
                    {
                        // Bottom puts the strip at the top, with the bar area directly under it.
                        case TrendXaxisDirect.Bottom:
                            Width1 = Area_Main.Width;
                            Height1 = Area_Main.Height * (Rate_Y / 100);
                            Width2 = Area_Main.Width;
                            Height2 = Area_Main.Height - Height1;
                            _Rect[0] = new Rect(Area_Main.TopLeft, new Vector(Width1, Height1));
                            _Rect[1] = new Rect(_Rect[0].BottomLeft, new Vector(Width2, Height2));
                            break;

                        // Both rectangles are anchored at bottom-side corners with negative
                        // heights. The strip therefore lies along the bottom, and the bar area
                        // sits above it.
                        case TrendXaxisDirect.Top:
                            Width1 = Area_Main.Width;
                            Height1 = Area_Main.Height * (Rate_Y / 100);
                            Width2 = Area_Main.Width;
                            Height2 = Area_Main.Height - Height1;
                            _Rect[0] = new Rect(Area_Main.BottomLeft, new Vector(Width1, Height1 * -1));
                            _Rect[1] = new Rect(_Rect[0].TopLeft, new Vector(Width2, Height2 * -1));
                            break;
                    }
                    break;
            }

            return _Rect;
        }

        #region 면적 객체 반환(눈금 영역)
        /// <summary>
        /// Splits the axis area into a top band Rate_Mark percent tall ([0], the tick band) and the
        /// band below it ([1]), both full width. Draw_BarChart and MarkPoint read only [0].
        /// Example: a 200 x 30 strip with Rate_Mark 50 gives two 200 x 15 bands.
        /// </summary>
        static public Rect[] Area_HorizontalAxis(Rect Area_Axis, double Rate_Mark)
        {
            Rect[] _Rect = new Rect[2];
            Vector _Vector1 = new Vector(Area_Axis.Width, Area_Axis.Height * (Rate_Mark / 100));
            _Rect[0] = new Rect(Area_Axis.TopLeft, _Vector1);

            Vector _Vectoe2 = new Vector(Area_Axis.Width, Area_Axis.Height * (1 - (Rate_Mark / 100)));
            _Rect[1] = new Rect(_Rect[0].BottomLeft, _Vectoe2);

            return _Rect;
        }

        /// <summary>
        /// Vertical counterpart of Area_HorizontalAxis: [0] is the left Rate_Mark percent of the
        /// width and [1] is the rest to its right, both full height.
        /// </summary>
        static public Rect[] Area_VerticalAxis(Rect Area_Axis, double Rate_Mark)
        {
            Rect[] _Rect = new Rect[2];
            Vector _Vector1 = new Vector(Area_Axis.Width * (Rate_Mark / 100), Area_Axis.Height);
            _Rect[0] = new Rect(Area_Axis.TopLeft, _Vector1);

            Vector _Vectoe2 = new Vector(Area_Axis.Width * (1 - Rate_Mark / 100), Area_Axis.Height);
            _Rect[1] = new Rect(_Rect[0].TopRight, _Vectoe2);

            return _Rect;
        }
        #endregion

        #region 드로잉 수칙 Geogroup
        /// <summary>
        /// 횡 눈금
        /// </summary>
        /// <param name="Area_Mark">눈금 영역</param>
        /// <param name="Number_Mark">숫자</param>
        /// <returns></returns>
        static private GeometryGroup GeoGroup_HorizontalMark(Rect Area_Mark, uint Number_Mark, TrendXaxisDirect AxisTop = TrendXaxisDirect.Top)
        {
            // Builds a ruler of Number_Mark evenly spaced vertical ticks across Area_Mark. A
            // Number_Mark of 0 makes topPoint[0] throw IndexOutOfRangeException. With 1 the
            // spacing divides by zero, no loop body runs and only a degenerate outline is built,
            // so at least 2 marks are needed for a usable ruler.
            Point[] topPoint = new Point[Number_Mark];
            Point[] bottomPoint = new Point[Number_Mark];

            topPoint[0] = Area_Mark.TopLeft;
            bottomPoint[0] = topPoint[0] + new Vector(0, Area_Mark.Height);

            // Spacing between neighbouring ticks. For example, 5 marks across 100 pixels give 100
            // / 4 = 25, so the ticks land at x offsets 0, 25, 50, 75 and 100.
            double Gap_Mark = Area_Mark.Width / (Number_Mark - 1);

            // Each top point advances one gap from the previous one, and its bottom partner sits
            // directly below it at the full region height, so every tick spans the whole region.
            for (int i = 1; i < Number_Mark; i++)
            {
                topPoint[i] = topPoint[i - 1] + new Vector(Gap_Mark, 0);
                bottomPoint[i] = topPoint[i] + new Vector(0, Area_Mark.Height);
            }

            PathFigure pathFigure = new PathFigure();
            PolyLineSegment polyLingSeg = new PolyLineSegment();

            // The outline is an open three-sided path. With Top it runs from the top-left down,
            // along the bottom edge and up the right side, so the joining line lies at the bottom.
            // Otherwise it mirrors that, with the joining line along the top. Its two side strokes
            // serve as the first and last ticks.
            if (AxisTop == TrendXaxisDirect.Top)
            {
                pathFigure.StartPoint = topPoint[0];
                polyLingSeg.Points.Add(bottomPoint[0]);
                polyLingSeg.Points.Add(bottomPoint[Number_Mark - 1]);
                polyLingSeg.Points.Add(topPoint[Number_Mark - 1]);
            }
            else
            {
                pathFigure.StartPoint = bottomPoint[0];
                polyLingSeg.Points.Add(topPoint[0]);
                polyLingSeg.Points.Add(topPoint[Number_Mark - 1]);
                polyLingSeg.Points.Add(bottomPoint[Number_Mark - 1]);
            }

            PathSegmentCollection pathSegmentCollection = new PathSegmentCollection();
            pathSegmentCollection.Add(polyLingSeg);

            pathFigure.Segments = pathSegmentCollection;

            PathFigureCollection pathFigureCollection = new PathFigureCollection();
            pathFigureCollection.Add(pathFigure);

            PathGeometry pathGeo = new PathGeometry();
            pathGeo.Figures = pathFigureCollection;

            GeometryGroup geoGroup = new GeometryGroup();
            // Only interior ticks are added: the loop starts at 1 and stops before Number_Mark -
            // 1, so Mark[0] stays null and is never added. The end ticks come from the outline, so
            // with 5 marks this adds ticks at indices 1, 2 and 3.
            LineGeometry[] Mark = new LineGeometry[Number_Mark - 1];
            for (int i = 1; i < Mark.Length; i++)
            {
                Mark[i] = new LineGeometry(topPoint[i], bottomPoint[i]);
                geoGroup.Children.Add(Mark[i]);

            }
            geoGroup.Children.Add(pathGeo);

            return geoGroup;
        }
        /// <summary>
        /// 눈금 드로잉Object 반환
        /// </summary>
        /// <param name="Area_Mark"></param>
        /// <param name="AxisLeft"></param>
        /// <returns></returns>
        static private GeometryGroup GeoGroup_VerticalMark(Rect Area_Mark, uint Number_Mark, TrendYaxisDirect AxisLeft = TrendYaxisDirect.Right)
        {
            // Same construction as GeoGroup_HorizontalMark turned on its side. Number_Mark points
            // run down the left edge, each paired with a point on the right edge, and the same
            // Number_Mark limits apply.
            Point[] LeftPoint = new Point[Number_Mark];
            Point[] RightPoint = new Point[Number_Mark];

            LeftPoint[0] = Area_Mark.TopLeft;
            RightPoint[0] = LeftPoint[0] + new Vector(Area_Mark.Width, 0);

            double Gap_Mark = Area_Mark.Height / (Number_Mark - 1);

            for (int i = 1; i < Number_Mark; i++)
            {
                LeftPoint[i] = LeftPoint[i - 1] + new Vector(0, Gap_Mark);
                RightPoint[i] = LeftPoint[i] + new Vector(Area_Mark.Width, 0);
            }

            PathFigure pathFigure = new PathFigure();
            PolyLineSegment polyLingSeg = new PolyLineSegment();

            // With Right, the open outline runs along the top, down the right edge and back along
            // the bottom, so the joining spine is on the right; otherwise the spine is on the
            // left. Interior horizontal ticks then skip index 0 and the last index, as in the
            // horizontal ruler.
            if (AxisLeft == TrendYaxisDirect.Right)
            {
                pathFigure.StartPoint = LeftPoint[0];
                polyLingSeg.Points.Add(RightPoint[0]);
                polyLingSeg.Points.Add(RightPoint[Number_Mark - 1]);
                polyLingSeg.Points.Add(LeftPoint[Number_Mark - 1]);
            }
            else
            {
                pathFigure.StartPoint = RightPoint[0];
                polyLingSeg.Points.Add(LeftPoint[0]);
                polyLingSeg.Points.Add(LeftPoint[Number_Mark - 1]);
                polyLingSeg.Points.Add(RightPoint[Number_Mark - 1]);
            }

            PathSegmentCollection pathSegmentCollection = new PathSegmentCollection();
            pathSegmentCollection.Add(polyLingSeg);

            pathFigure.Segments = pathSegmentCollection;

            PathFigureCollection pathFigureCollection = new PathFigureCollection();
            pathFigureCollection.Add(pathFigure);

            PathGeometry pathGeo = new PathGeometry();
            pathGeo.Figures = pathFigureCollection;

            GeometryGroup geoGroup = new GeometryGroup();
            LineGeometry[] Mark = new LineGeometry[Number_Mark - 1];
            for (int i = 1; i < Mark.Length; i++)
            {
                Mark[i] = new LineGeometry(LeftPoint[i], RightPoint[i]);
                geoGroup.Children.Add(Mark[i]);
            }
            geoGroup.Children.Add(pathGeo);

            return geoGroup;
        }


        /// <summary>
        /// 바 그래프 Geometry반환
        /// </summary>
        /// <param name="Area_Graph">그래프 그려질 면적</param>
        /// <param name="Value_Min">Min값</param>
        /// <param name="Value_MaX">MAX값</param>
        /// <param name="Value_Real">실수치</param>
        /// <param name="FromRight">오른쪽 상단</param>
        /// <returns></returns>
        static private RectangleGeometry GeoGroup_HorizontalBar(Rect Area_Graph, double Value_Min, double Value_MaX, double Value_Real, TrendYaxisDirect FromRight = TrendYaxisDirect.Left)
        {
            // Builds the filled part of a horizontal bar. The value is clamped and converted to a
            // length across Area_Graph.Width. The rectangle grows from the left edge for Left, or
            // from the right edge for Right through a negative width. Example: width 200, range
            // 0..100 and value 150 clamp to 100 and fill all 200 pixels. The geometry is frozen
            // when possible, making it read-only, and an unmatched direction yields a zero-size
            // rectangle.
            double fixedValue = FixedValue(Value_Min,Value_MaX,Value_Real);
            double m_Length = Length_Graph(Area_Graph.Width, Value_Min, Value_MaX,fixedValue);

            Rect _Rect = new Rect(); 
            switch(FromRight)
            {
                case TrendYaxisDirect.Left:
                    _Rect = new Rect(Area_Graph.TopLeft, new Vector(m_Length, Area_Graph.Height)); break;
                case TrendYaxisDirect.Right:
                    _Rect = new Rect(Area_Graph.TopRight, new Vector(m_Length * -1, Area_Graph.Height)); break;
            }
            RectangleGeometry Rect_Bar = new RectangleGeometry(_Rect);
            if (Rect_Bar.CanFreeze)
                Rect_Bar.Freeze();
            return Rect_Bar;
        }

        /// <summary>
        /// Builds the unfilled remainder of the same bar, the complement of GeoGroup_HorizontalBar
        /// inside Area_Graph. Example: width 200 and a filled length of 50 give x offsets 50..200
        /// for Left. For Right they give 0..150, because the negative width from Right - m_Length
        /// extends back to the left edge.
        /// </summary>
        static private RectangleGeometry GeoGroup_HorizontalRemainBar(Rect Area_Graph, double Value_Min, double Value_MaX, double Value_Real, TrendYaxisDirect FromRight = TrendYaxisDirect.Left)
        {
            double fixedValue = FixedValue(Value_Min, Value_MaX, Value_Real);
            double m_Length = Length_Graph(Area_Graph.Width, Value_Min, Value_MaX, fixedValue);

            Rect _Rect = new Rect();
            switch (FromRight)
            {
                case TrendYaxisDirect.Left:
                    _Rect = new Rect(new Point(Area_Graph.X + m_Length, Area_Graph.Y), new Vector(Area_Graph.Width - m_Length, Area_Graph.Height)); break;
                case TrendYaxisDirect.Right:
                    _Rect = new Rect(new Point(Area_Graph.Right - m_Length, Area_Graph.Top), new Vector((Area_Graph.Width - m_Length) * -1, Area_Graph.Height)); break;
            }
            RectangleGeometry Rect_Bar = new RectangleGeometry(_Rect);
            if (Rect_Bar.CanFreeze)
                Rect_Bar.Freeze();
            return Rect_Bar;
        }
        /// <summary>
        /// 바 그래프 Geometry반환
        /// </summary>
        /// <param name="Area_Graph">그래프 그려질 면적</param>
        /// <param name="Value_Min">Min값</param>
        /// <param name="Value_MaX">MAX값</param>
        /// <param name="Value_Real">실수치</param>
        /// <param name="FromBottom">아래에서Bar</param>
        /// <returns></returns>
        static private RectangleGeometry GeoGroup_VerticalBar(Rect Area_Graph, double Value_Min, double Value_MaX, double Value_Real, TrendXaxisDirect FromBottom = TrendXaxisDirect.Bottom)
        {
            // Vertical bar fill, measured along Area_Graph.Height. With Bottom the rectangle
            // starts at the top edge and grows downward by m_Length. Otherwise it starts at the
            // bottom edge and grows upward through a negative height. Example: height 100, range
            // 0..50 and value 10 give 20 pixels.
            double fixedValue = FixedValue(Value_Min, Value_MaX, Value_Real);
            double m_Length = Length_Graph(Area_Graph.Height, Value_Min, Value_MaX, fixedValue);

            Rect _Rect = new Rect();
            if (FromBottom == TrendXaxisDirect.Bottom)//아래 에서 Bar
            {
                _Rect = new Rect(Area_Graph.TopLeft, new Vector(Area_Graph.Width, m_Length));
            }
            else//위에서 Bar
            {
                _Rect = new Rect(Area_Graph.BottomLeft, new Vector(Area_Graph.Width, m_Length * -1));
            }


            RectangleGeometry Rect_Bar = new RectangleGeometry(_Rect);
            if (Rect_Bar.CanFreeze)
                Rect_Bar.Freeze();
            return Rect_Bar;
        }
        /// <summary>
        /// Unfilled remainder of the vertical bar. For Bottom it covers from m_Length below the top
        /// down to the bottom edge. For Top it is anchored at the bottom-right corner raised by
        /// m_Length, and its negative width and height reach back to the top-left, covering the
        /// area above the fill. Unlike the other bar builders, it returns the geometry without
        /// freezing it.
        /// </summary>
        static private RectangleGeometry GeoGroup_VerticalRemainBar(Rect Area_Graph, double Value_Min, double Value_MaX, double Value_Real, TrendXaxisDirect FromBottom = TrendXaxisDirect.Bottom)
        {
            double fixedValue = FixedValue(Value_Min, Value_MaX, Value_Real);
            double m_Length = Length_Graph(Area_Graph.Height, Value_Min, Value_MaX, fixedValue);

            Rect _Rect = new Rect();

            switch (FromBottom)
            {
                case TrendXaxisDirect.Bottom://아래 에서 Bar
                    _Rect = new Rect(new Point(Area_Graph.X, Area_Graph.TopLeft.Y + m_Length), new Vector(Area_Graph.Width, Area_Graph.Height - m_Length)); break;

                case TrendXaxisDirect.Top://위에서 Bar
                    _Rect = new Rect(new Point(Area_Graph.Right, Area_Graph.Bottom - m_Length), new Vector(Area_Graph.Width * -1, (Area_Graph.Height - m_Length) * -1)); break;
            }

            return new RectangleGeometry(_Rect);
        }
        #endregion

        #endregion
        #region 함수
        /// <summary>
        /// Draws the whole gauge: it splits Area_Main with Area_Base, builds the tick band inside
        /// the strip, then paints each layer in order. A BlinkCounter of -1 draws every layer on
        /// every call. Any other value lets BlinkFunc.BlinkCheck decide per layer, using that
        /// layer's own FillSetting or RulerBlink, whether the layer is drawn on this call. A
        /// DirectionAxis that matches no case draws nothing.
        /// </summary>
        static public void Draw_BarChart(DrawingContext gr, ProjectData Pdata, Rect Area_Main, FillSetting MarkFill,FillSetting BarFill, FillSetting BackFill, double Rate_Y, double Rate_Mark, uint Number_Mark, Brush MarkColor, double Thckness_Mark, double Value_Min, double Value_MaX, double Value_Real, Brush BoderColor_Bar, bool Use_Border, bool UseRuller, int BlinkCounter, BarGraphFillDirection DirectionAxis, TrendXaxisDirect AxisTop, TrendYaxisDirect AxisLeft, TrendXaxisDirect BarFromBottom, TrendYaxisDirect BarFromRight, BlinkSetting RulerBlink)
        {
            Rect[] Area_Base = GraphDraw_BarChart.Area_Base(Area_Main, Rate_Y, DirectionAxis, BarFromBottom, BarFromRight);
            Rect[] Area_2 = new Rect[2];
            Rect[] Area_3 = new Rect[2];
            Rect[] Area_Mark_Rect = new Rect[2];
            // The project path data is fetched once and passed to every DrawClass.DrawBackGround
            // call that turns a FillSetting into a fill object.
            ProjectPathData path = ProjectDataFuncEx.GetProjectPath(Pdata);

            Pen Mark_Pen = null;
            // Without the ruler option Mark_Pen stays null. The tick geometry is still built and
            // passed to DrawGeometry, but with a null brush and a null pen WPF renders nothing for
            // it.
            if (UseRuller)//눈금 사용 
            {
                Mark_Pen = new Pen(MarkColor, Thckness_Mark);
                if (Mark_Pen.CanFreeze)
                    Mark_Pen.Freeze();
            }
            // The bar border is 1 pixel when Use_Border is set and 0 otherwise. offset is half the
            // stroke, 0.5 or 0, and pulls the border inward so the stroke stays within the bar
            // area's height.
            int Thickness = 0;
            if (Use_Border) Thickness = 1;
            Pen penBar = new Pen(BoderColor_Bar, Thickness);
            double offset = Thickness / 2.0f;

            switch (DirectionAxis)
            {
                case BarGraphFillDirection.LeftRight:
                case BarGraphFillDirection.RightLeft://기본 그래프 그려지는 방향 (→,←)

                    
                    // Area_2[0] recomputes the same strip as Area_Base[0], and Area_2[1] copies
                    // Area_Base[1]. Area_3[0] is the top Rate_Mark percent of the strip, where the
                    // ticks go.
                    Area_2[0] = GraphDraw_BarChart.Area_Base(Area_Main, Rate_Y, DirectionAxis, BarFromBottom, BarFromRight)[0];
                    Area_2[1] = new Rect(Area_Base[1].TopLeft, new Vector(Area_Base[1].Width, Area_Base[1].Height));
                    Area_3[0] = Area_HorizontalAxis(Area_2[0], Rate_Mark)[0];
                    
                    // Each case insets the tick region by half the ruler thickness so the
                    // outermost tick strokes are not cut off, and shrinks its size by the full
                    // thickness. With AxisTop Top the region also moves down by the strip height
                    // minus the band height, so the ticks sit at the bottom of the strip. Example:
                    // strip height 30 and band height 15 move it down 15.
                    switch (AxisLeft)
                    {
                        case TrendYaxisDirect.Left:
                            switch (AxisTop)
                            {
                                case TrendXaxisDirect.Bottom:
                                    Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, Thckness_Mark / 2), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark));
                                    break;
                                case TrendXaxisDirect.Top:
                                    Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, Thckness_Mark / 2) + new Vector(0, Area_2[0].Height - Area_3[0].Height), new Vector(Area_3[0].Width -Thckness_Mark, Area_3[0].Height - Thckness_Mark));
                                    break;
                            }
                            break;
                        case TrendYaxisDirect.Right:
                            switch (AxisTop)
                            {
                                case TrendXaxisDirect.Bottom:
                                    // With the axis on the right the left inset is dropped, so the
                                    // region starts at the strip's left edge while its width still
                                    // shrinks by the full thickness.
                                    Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(0, Thckness_Mark / 2), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark));
                                    break;
                                case TrendXaxisDirect.Top:
                                    // Limits the height cut when the tick band is thinner than the
                                    // pen. Band 4 and thickness 6 give 4 - 3 = 1 rather than 4 - 6
                                    // = -2. A result that is still negative makes the Rect extend
                                    // upward from its point, because a point-and-vector Rect is
                                    // normalized.
                                    double valueH = 0;
                                    if (Area_3[0].Height < Thckness_Mark)
                                    {
                                        valueH = Area_3[0].Height - Thckness_Mark/2;
                                    }
                                    else
                                    {
                                        valueH = Area_3[0].Height - Thckness_Mark;
                                    }
                                    Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(0, Thckness_Mark / 2) + new Vector(0, Area_2[0].Height - Area_3[0].Height), new Vector(Area_3[0].Width - Thckness_Mark, valueH));
                                    break;
                            }
                            break;
                    }
                    // LeftRight grows the bar from the left edge and RightLeft from the right
                    // edge.
                    TrendYaxisDirect Ydirect = TrendYaxisDirect.Left;

                    if (DirectionAxis == BarGraphFillDirection.LeftRight) Ydirect = TrendYaxisDirect.Left;
                    else if(DirectionAxis == BarGraphFillDirection.RightLeft) Ydirect = TrendYaxisDirect.Right;
                    // Passing Value_MaX as the value fills the whole bar area, giving a
                    // full-length background track behind the value bar.
                    var backBarRectGeo = GeoGroup_HorizontalBar(Area_2[1], Value_Min, Value_MaX, Value_MaX, Ydirect);
                    gr.DrawGeometry(null, null, backBarRectGeo);
                    // DrawBackGround (capital G) builds a fill object for the rectangle from the
                    // FillSetting. DrawBackground (lowercase g) then paints that object with the
                    // setting's FillMode and Mask. Every fill layer below repeats this two-step
                    // pattern.
                    object objBackFill = DrawClass.DrawBackGround(Pdata, path, BackFill, backBarRectGeo.Rect);
                    if(BlinkCounter != -1)
                    {
                        if(BlinkFunc.BlinkCheck(BlinkCounter, BackFill))
                            DrawClass.DrawBackground(BackFill.FillMode, gr, objBackFill, backBarRectGeo.Rect, BackFill.Mask);
                    }
                    else
                    {
                        DrawClass.DrawBackground(BackFill.FillMode, gr, objBackFill, backBarRectGeo.Rect, BackFill.Mask);
                    }
                        


                    // The value bar is drawn after the background track, so it covers the track
                    // for the clamped length.
                    var barGeo = GeoGroup_HorizontalBar(Area_2[1], Value_Min, Value_MaX, Value_Real, Ydirect);
                    gr.DrawGeometry(null, null, barGeo);
                    object objFill = DrawClass.DrawBackGround(Pdata, path, BarFill, barGeo.Rect);
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, BarFill))
                            DrawClass.DrawBackground(BarFill.FillMode, gr, objFill, barGeo.Rect, BarFill.Mask);
                    }
                    else
                    {
                        DrawClass.DrawBackground(BarFill.FillMode, gr, objFill, barGeo.Rect, BarFill.Mask);
                    }

                    // The ruler strip background is painted over the full Area_2[0] before the
                    // ticks, so the ticks stay on top of it.
                    var markerBackGeo = new RectangleGeometry(Area_2[0]);
                    gr.DrawGeometry(null, null, markerBackGeo);
                    object objMarker = DrawClass.DrawBackGround(Pdata, path, MarkFill, markerBackGeo.Rect);
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, MarkFill))
                            DrawClass.DrawBackground(MarkFill.FillMode, gr, objMarker, markerBackGeo.Rect, MarkFill.Mask);
                    }
                    else
                    {
                        DrawClass.DrawBackground(MarkFill.FillMode, gr, objMarker, markerBackGeo.Rect, MarkFill.Mask);
                    }

                    // RulerBlink alone decides whether the ticks appear while blinking, separately
                    // from the fill layers' settings. AxisTop picks which side of the tick region
                    // carries the joining line.
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, RulerBlink))
                            gr.DrawGeometry(null, Mark_Pen, GeoGroup_HorizontalMark(Area_Mark_Rect[0], Number_Mark, AxisTop));
                    }
                    else
                    {
                        gr.DrawGeometry(null, Mark_Pen, GeoGroup_HorizontalMark(Area_Mark_Rect[0], Number_Mark, AxisTop));
                    }
                        
                    // The border is drawn last around Area_Base[1], shifted down by offset and
                    // shortened by the stroke thickness. It is skipped when the bar area is no
                    // taller than the stroke, which avoids a zero or negative height.
                    if (Area_Base[1].Height - Thickness > 0)
                        gr.DrawRectangle(null, penBar, new Rect(Area_Base[1].X, Area_Base[1].Y + offset, Area_Base[1].Width, Area_Base[1].Height - Thickness));

                    break;
                case BarGraphFillDirection.TopBottom:
                case BarGraphFillDirection.BottomTop://기본 그래프 그려지는 방향 (↓,↑)

                    Area_2[0] = GraphDraw_BarChart.Area_Base(Area_Main, Rate_Y, DirectionAxis, BarFromBottom, BarFromRight)[0];
                    Area_2[1] = new Rect(Area_Base[1].TopLeft, new Vector(Area_Base[1].Width, Area_Base[1].Height));
                    // For vertical directions the tick band Area_3[0] is the left Rate_Mark
                    // percent of the strip.
                    Area_3[0] = Area_VerticalAxis(Area_2[0], Rate_Mark)[0];
                    
                    // The insets mirror the horizontal case along the other axis. The left inset
                    // is half the ruler thickness, and a top inset is added only when AxisTop is
                    // Bottom. With AxisLeft Right the region moves right by the strip width minus
                    // the band width, so it sits at the strip's right side.
                    if (AxisTop == TrendXaxisDirect.Top)//위에 표시줄이 있는경우(TopBottom Or BottomTop)
                    {
                        switch (AxisLeft)
                        {
                            case TrendYaxisDirect.Left:
                                Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, 0), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark));
                                break;
                            case TrendYaxisDirect.Right:
                                Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, 0) + new Vector(Area_2[0].Width - Area_3[0].Width, 0), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark));
                                break;
                        }
                    }
                    else//아래에 표시줄이 있는경우(TopBottom Or BottomTop)
                    {
                        switch (AxisLeft)
                        {
                            case TrendYaxisDirect.Left:
                                Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, Thckness_Mark / 2), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark));
                                break;
                            case TrendYaxisDirect.Right:
                                Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, Thckness_Mark / 2) + new Vector(Area_2[0].Width - Area_3[0].Width, 0), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark));
                                break;
                        }
                    }

                    // TopBottom grows the bar downward from the top edge and BottomTop upward from
                    // the bottom edge, following GeoGroup_VerticalBar's handling of Bottom and
                    // Top.
                    TrendXaxisDirect Xdirect = TrendXaxisDirect.Top;
                    if (DirectionAxis == BarGraphFillDirection.TopBottom) Xdirect = TrendXaxisDirect.Bottom;
                    else if (DirectionAxis == BarGraphFillDirection.BottomTop) Xdirect = TrendXaxisDirect.Top;


                    // The vertical bars use Area_Base[1] directly, which has the same bounds as
                    // Area_2[1]. As in the horizontal branch, passing Value_MaX produces the full
                    // background track.
                    var backBarVertiRectGeo = GeoGroup_VerticalBar(Area_Base[1], Value_Min, Value_MaX, Value_MaX, Xdirect);
                    gr.DrawGeometry(null, null, backBarVertiRectGeo);
                    object objBackFillgr = DrawClass.DrawBackGround(Pdata, path, BackFill, backBarVertiRectGeo.Rect);
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, BackFill))
                            DrawClass.DrawBackground(BackFill.FillMode, gr, objBackFillgr, backBarVertiRectGeo.Rect, BackFill.Mask);
                    }
                    else
                    {
                        DrawClass.DrawBackground(BackFill.FillMode, gr, objBackFillgr, backBarVertiRectGeo.Rect, BackFill.Mask);
                    }


                    var barVertiGeo = GeoGroup_VerticalBar(Area_Base[1], Value_Min, Value_MaX, Value_Real, Xdirect);
                    gr.DrawGeometry(null, null, barVertiGeo);
                    object objFillgr = DrawClass.DrawBackGround(Pdata, path, BarFill, barVertiGeo.Rect);
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, BarFill))
                            DrawClass.DrawBackground(BarFill.FillMode, gr, objFillgr, barVertiGeo.Rect, BarFill.Mask);
                    }
                    else
                    {
                        DrawClass.DrawBackground(BarFill.FillMode, gr, objFillgr, barVertiGeo.Rect, BarFill.Mask);
                    }

                    var markerBackGeo1 = new RectangleGeometry(Area_2[0]);
                    gr.DrawGeometry(null, null, markerBackGeo1);
                    object objMarkergr = DrawClass.DrawBackGround(Pdata, path, MarkFill, markerBackGeo1.Rect);
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, MarkFill))
                            DrawClass.DrawBackground(MarkFill.FillMode, gr, objMarkergr, markerBackGeo1.Rect, MarkFill.Mask);
                    }
                    else
                    {
                        DrawClass.DrawBackground(MarkFill.FillMode, gr, objMarkergr, markerBackGeo1.Rect, MarkFill.Mask);
                    }
                    // Here AxisLeft, not AxisTop, selects the side of the tick region that carries
                    // the joining spine.
                    if (BlinkCounter != -1)
                    {
                        if (BlinkFunc.BlinkCheck(BlinkCounter, RulerBlink))
                            gr.DrawGeometry(null, Mark_Pen, GeoGroup_VerticalMark(Area_Mark_Rect[0], Number_Mark, AxisLeft));
                    }
                    else
                    {
                        gr.DrawGeometry(null, Mark_Pen, GeoGroup_VerticalMark(Area_Mark_Rect[0], Number_Mark, AxisLeft));
                    }
                        

                    // Same border rule as the horizontal branch: the border is inset only
                    // vertically by offset, and skipped when the height does not exceed the
                    // stroke.
                    if (Area_Base[1].Height - Thickness > 0)
                        gr.DrawRectangle(null, penBar, new Rect(Area_Base[1].X, Area_Base[1].Y + offset, Area_Base[1].Width, Area_Base[1].Height - Thickness));
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Returns one anchor point per tick for placing labels, reusing the layout helpers
        /// Draw_BarChart uses but drawing nothing. Each point is pushed Gap_Point pixels away from
        /// the tick region, on the side facing away from the bar. Index 0 sits at the end where the
        /// bar starts to grow, so point i matches the value at fraction i / (Number_Mark - 1) of
        /// the range. A Number_Mark of 0 adds no points.
        /// </summary>
        static public List<Point> MarkPoint(Rect Area_Main, double Gap_Point, uint Number_Mark, double Thckness_Mark, double Rate_Mark,double Rate_Y, double Thickness, BarGraphFillDirection DirectionAxis, TrendXaxisDirect AxisTop, TrendYaxisDirect AxisLeft, TrendXaxisDirect BarFromBottom, TrendYaxisDirect BarFromRight)
        {
            List<Point> pointList = new List<Point>();

            Rect[] Area_Base = GraphDraw_BarChart.Area_Base(Area_Main, Rate_Y, DirectionAxis, BarFromBottom, BarFromRight);
            Rect[] Area_2 = new Rect[2];
            Rect[] Area_3 = new Rect[2];
            Rect[] Area_Mark_Rect = new Rect[2];

            switch (DirectionAxis)
            {
                case BarGraphFillDirection.LeftRight:
                case BarGraphFillDirection.RightLeft://기본 그래프 그려지는 방향 (→,←)
                    Area_2[0] = GraphDraw_BarChart.Area_Base(Area_Main, Rate_Y, DirectionAxis, BarFromBottom, BarFromRight)[0];
                    Area_2[1] = new Rect(Area_Base[1].TopLeft, new Vector(Area_Base[1].Width, Area_Base[1].Height));
                    // Here the tick region's width shrinks by only half the ruler thickness. For
                    // either AxisTop it keeps the top of the strip.
                    Area_3[0] = Area_HorizontalAxis(Area_2[0], Rate_Mark)[0];

                    switch (AxisLeft)
                    {
                        case TrendYaxisDirect.Left:
                            Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, Thckness_Mark / 2), new Vector(Area_3[0].Width - Thckness_Mark / 2, Area_3[0].Height - Thckness_Mark));
                            break;
                        case TrendYaxisDirect.Right:
                            Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(0, Thckness_Mark / 2), new Vector(Area_3[0].Width - Thckness_Mark / 2, Area_3[0].Height - Thckness_Mark));
                            break;
                    }

                    // BarFromBottom Bottom puts the strip above the bar, so the points run along
                    // the region's top edge and are lifted by Gap_Point. Top puts the strip below
                    // the bar, so the points run along its bottom edge and drop by Gap_Point.
                    switch (BarFromBottom)
                    {
                        case TrendXaxisDirect.Bottom://아래, 위
                            // Example: a region width of 100 and 5 marks give gap 25, so the x
                            // offsets are 0, 25, 50, 75 and 100 from the left. RightLeft reverses
                            // the list so index 0 is the right end, where that bar starts.
                            double gap1 = Area_Mark_Rect[0].Width / (Number_Mark - 1);
                            Point point1 = Area_Mark_Rect[0].TopLeft;
                            for (int i = 0; i < Number_Mark; i++)
                            {
                                pointList.Add(point1 + new Vector(gap1 * i, Gap_Point * -1));
                            }

                            switch (DirectionAxis)
                            {
                                case BarGraphFillDirection.LeftRight:
                                    break;
                                case BarGraphFillDirection.RightLeft:
                                    pointList.Reverse();
                                    break;
                            }
                            break;
                        case TrendXaxisDirect.Top://위, 아래
                            double gap = Area_Mark_Rect[0].Width / (Number_Mark - 1);
                            Point point = Area_Mark_Rect[0].BottomLeft;
                            for (int i = 0; i < Number_Mark; i++)
                            {
                                pointList.Add(point + new Vector(gap * i, Gap_Point));
                            }

                            switch (DirectionAxis)
                            {
                                case BarGraphFillDirection.LeftRight:
                                    break;
                                case BarGraphFillDirection.RightLeft:
                                    pointList.Reverse();
                                    break;
                            }
                            break;
                    }
                    break;
                case BarGraphFillDirection.TopBottom:
                case BarGraphFillDirection.BottomTop://기본 그래프 그려지는 방향 (↓,↑)
                    Area_2[0] = GraphDraw_BarChart.Area_Base(Area_Main, Rate_Y, DirectionAxis, BarFromBottom, BarFromRight)[0];
                    Area_2[1] = new Rect(Area_Base[1].TopLeft, new Vector(Area_Base[1].Width, Area_Base[1].Height));
                    // For vertical directions the tick band is the left Rate_Mark percent of the
                    // strip. It is inset by half the ruler thickness on the left, and also on the
                    // top when AxisTop is Bottom, and its height shrinks by half the thickness.
                    Area_3[0] = Area_VerticalAxis(Area_2[0], Rate_Mark)[0];

                    switch (AxisTop)
                    {
                        case TrendXaxisDirect.Top:
                            Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, 0), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark / 2));
                            break;
                        case TrendXaxisDirect.Bottom:
                            Area_Mark_Rect[0] = new Rect(Area_3[0].TopLeft + new Vector(Thckness_Mark / 2, Thckness_Mark / 2), new Vector(Area_3[0].Width - Thckness_Mark, Area_3[0].Height - Thckness_Mark / 2));
                            break;
                    }


                    // BarFromRight Left puts the strip left of the bar, so the points run down the
                    // region's left edge, shifted left by Gap_Point, with index 0 at the top.
                    // BottomTop reverses them so index 0 is at the bottom, where that bar starts.
                    switch (BarFromRight)
                    {
                        case TrendYaxisDirect.Left://좌, 우
                            double gap = Area_Mark_Rect[0].Height / (Number_Mark - 1);
                            Point point = Area_Mark_Rect[0].TopLeft;
                            for (int i = 0; i < Number_Mark; i++)
                                pointList.Add(point + new Vector(Gap_Point * -1, gap * i));

                            switch (DirectionAxis)
                            {
                                case BarGraphFillDirection.TopBottom:
                                    break;
                                case BarGraphFillDirection.BottomTop:
                                    pointList.Reverse();
                                    break;
                            }
                            break;
                        case TrendYaxisDirect.Right://우, 좌
                            // With the strip on the right the points start at the region's
                            // bottom-right corner. Subtracting (-Gap_Point, gap1 * i) moves each
                            // point Gap_Point to the right and gap1 * i upward. Example: corner
                            // (300, 200), gap1 25 and Gap_Point 10 give (310, 200), (310, 175) and
                            // so on. TopBottom reverses the list so index 0 is at the top.
                            double gap1 = Area_Mark_Rect[0].Height / (Number_Mark-1);
                            Point point1 = Area_Mark_Rect[0].BottomRight;
                            for (int i = 0; i < Number_Mark; i++)
                                pointList.Add(point1 - new Vector(Gap_Point * -1, gap1 * i));

                            switch (DirectionAxis)
                            {
                                case BarGraphFillDirection.TopBottom:
                                    pointList.Reverse();
                                    break;
                                case BarGraphFillDirection.BottomTop:
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // Any direction value that matches no case leaves the list empty.
            return pointList;
        }
    }
}
