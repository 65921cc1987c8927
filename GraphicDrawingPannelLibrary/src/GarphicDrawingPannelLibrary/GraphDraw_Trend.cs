using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GarphicDrawingPannelLibrary
{
    /// <summary>
    /// 이 코드는 추세 그래프를 그리는 것을 담당합니다.
    /// </summary>
    public static class GraphDraw_Trend
    {
        /// <summary>
        /// 추세 그래프 그리기 함수
        /// </summary>
        /// <param name="gr">DrawingContext</param>
        /// <param name="Main_Area">그리는 전체 영역</param>
        /// <param name="LeftStart">
        /// 시작 지점이 왼쪽/아래쪽(true/false)
        /// 즉 True일 경우 좌측 하단,
        /// False는 우측 상단에서 시작.
        /// </param>
        /// <param name="Rate_XArea">가로축 그래프 전체 비율</param>
        /// <param name="Rate_XAxis">가로축 계측기의 비율</param>
        /// <param name="AxisTop">가로축 계측기에 상단/하단(true/false) 선택</param>
        /// <param name="Number_X_Mark">
        /// 가로축 그래프 전체 비율 중 통단 계측선의 갯수
        /// 1이상 입력해야 함.
        /// </param>
        /// <param name="XMark">가로 계측선 펜</param>
        /// <param name="Color_XArea">가로축 그래프 전체 비율 색상</param>
        /// <param name="UseXAxisRuller">가로 보조 계측선을 그릴지 그대로 넘길지 판별</param>
        /// <param name="Rate_YArea">세로축 그래프 전체 비율</param>
        /// <param name="Rate_YAxis">세로축 계측기의 비율</param>
        /// <param name="AxisLeft">세로축 계측기에 좌측/우측(true/false) 선택</param>
        /// <param name="Number_Y_Mark">
        /// 세로축 그래프 전체 비율 중 통단 계측선의 갯수
        /// 1이상 입력해야 함.
        /// </param>
        /// <param name="YMark">세로축 계측선 펜</param>
        /// <param name="Color_YArea">세로축 그래프 전체 비율 색상</param>
        /// <param name="UseYAxisRuller">세로 보조 계측선을 그릴지 그대로 넘길지 판별</param>
        /// <param name="GraphLine">각 그래프 라인 펜</param>
        /// <param name="Color_GraphArea">그래프 전체 전체 비율 색상</param>
        /// <param name="Value_Min">자료의 최저값</param>
        /// <param name="Value_Max">자료의 최대값</param>
        /// <param name="Value_Real">자료의 정보</param>
        public static void
            Draw_TrendGraph(
            ProjectData Pdata,
            DrawingContext gr,
            Rect Main_Area,
            bool LeftStart,
            uint DataViewNumber,
            double Rate_XArea,
            double Rate_XAxis,
            bool AxisTop,
            uint Number_X_Mark,
            Pen XMark,
            FillSetting Color_XArea,
            bool UseXAxisRuller,
            double Rate_YArea,
            double Rate_YAxis,
            bool AxisLeft,
            uint Number_Y_Mark,
            Pen YMark,
            FillSetting Color_YArea,
            bool UseYAxisRuller,
            Pen[] GraphLine,
            FillSetting Color_GraphArea,
            double Value_Min,
            double Value_Max,
            List<List<double>> Value_Real,
            int BlinkCounter)
        {
            #region 크기 획득
            // AreaMain holds three areas: index 0 is the vertical-axis area, 1 is the
            // horizontal-axis area, and 2 is the plot area. The fills below use these unshrunk
            // rectangles, while the marks and lines use the shrunk Area_Score rectangles.
            Rect[] AreaMain = GraphComm.Area_Base(Main_Area, Rate_YArea, Rate_XArea);
            //0 = 세로축 영역
            //1 = 가로축 영역
            //2 = 그래프 그리는 전체 영역
            Rect[] Area_Score = new Rect[3];
            // This insets each area by half the mark pen thickness, so strokes centred on the
            // edges stay inside their area. For example, a 2-unit YMark pen trims 1 unit top and
            // bottom and 1 unit on the axis side.
            if (!AxisLeft)
                Area_Score[0] = new Rect(
                    AreaMain[0].TopLeft + new Vector(0, YMark.Thickness / 2),
                    new Vector(AreaMain[0].Width - YMark.Thickness / 2, AreaMain[0].Height - YMark.Thickness));
            else
                Area_Score[0] = new Rect(
                    AreaMain[0].TopLeft + new Vector(YMark.Thickness / 2, YMark.Thickness / 2),
                    new Vector(AreaMain[0].Width - YMark.Thickness / 2, AreaMain[0].Height - YMark.Thickness));

            if (!AxisTop)
                Area_Score[1] = new Rect(
                    AreaMain[1].TopLeft + new Vector(XMark.Thickness / 2, 0),
                    new Vector(AreaMain[1].Width - XMark.Thickness, AreaMain[1].Height - XMark.Thickness / 2));
            else
                Area_Score[1] = new Rect(
                    AreaMain[1].TopLeft + new Vector(XMark.Thickness / 2, XMark.Thickness / 2),
                    new Vector(AreaMain[1].Width - XMark.Thickness, AreaMain[1].Height - XMark.Thickness / 2));
            // The plot area is trimmed on both sides by half of each pen. With YMark 2 and XMark
            // 4, the width shrinks by 2 and the height by 4.
            Area_Score[2] = new Rect(
                    AreaMain[2].TopLeft + new Vector(YMark.Thickness / 2, XMark.Thickness / 2),
                    new Vector(AreaMain[2].Width - YMark.Thickness, AreaMain[2].Height - XMark.Thickness));

            // The vertical mark strip is moved to the right edge when the axis is on the right.
            // Element [1] is the strip the marks are laid out in.
            Rect[] AreaScore_Vertical = GraphComm.Area_VerticalAxis(Area_Score[0], Rate_YAxis);
            if (!AxisLeft)
            {
                AreaScore_Vertical[1] = new Rect(new Point(Area_Score[0].Right - AreaScore_Vertical[1].Width, Area_Score[0].Y),
                    new Size(AreaScore_Vertical[1].Width, AreaScore_Vertical[1].Height));
            }
            // The horizontal split is given the complement of Rate_XAxis. For example, a rate of
            // 30 is passed in as 70.
            Rect[] AreaScore_Horizontal = GraphComm.Area_HorizontalAxis(Area_Score[1], 100 - Rate_XAxis);
            // When the axis is on top, the mark strip is pinned to the top of the horizontal-axis
            // area.
            if (AxisTop)
            {
                AreaScore_Horizontal[1] = new Rect(new Point(Area_Score[1].X, Area_Score[1].Top),
                    new Size(AreaScore_Horizontal[1].Width, AreaScore_Horizontal[1].Height));
            }

            GeometryGroup Geo_YMark = GraphComm.GeoGroup_VerticalMark(AreaScore_Vertical[1], Number_Y_Mark, AxisLeft);
            GeometryGroup Geo_XMark = GraphComm.GeoGroup_HorizontalMark(AreaScore_Horizontal[1], Number_X_Mark, AxisTop);
            #endregion  코드 통계기 영역 완료.

            #region 세로 계측기 표시
            // Each background fill blinks on its own FillSetting. A BlinkCounter of -1 turns
            // blinking off, so the area is always filled.
            if (BlinkCounter != -1)
            {
                if (BlinkFunc.BlinkCheck(BlinkCounter, Color_YArea))
                {
                    GeometryGroup Geo_Main_add = DrawClass.DrawGetRectangleGeometry(AreaMain[0]);
                    DrawClass.DrawFillFunc(
                        Pdata,
                        Geo_Main_add,
                        Color_YArea,
                        gr,
                        AreaMain[0]);
                    // No brush or pen is passed here, so this call draws nothing itself. The
                    // visible fill comes from DrawFillFunc.
                    gr.DrawGeometry(
                        null,
                        null,
                        Geo_Main_add);
                }
            }
            else
            {
                GeometryGroup Geo_Main_add = DrawClass.DrawGetRectangleGeometry(AreaMain[0]);
                DrawClass.DrawFillFunc(
                    Pdata,
                    Geo_Main_add,
                    Color_YArea,
                    gr,
                    AreaMain[0]);
                gr.DrawGeometry(
                    null,
                    null,
                    Geo_Main_add);
            }
            #endregion

            #region 가로 계측기 표시
            if (BlinkCounter != -1)
            {
                if (BlinkFunc.BlinkCheck(BlinkCounter, Color_XArea))
                {
                    GeometryGroup Geo_Main_add = DrawClass.DrawGetRectangleGeometry(AreaMain[1]);
                    DrawClass.DrawFillFunc(
                        Pdata,
                        Geo_Main_add,
                        Color_XArea,
                        gr,
                        AreaMain[1]);
                    gr.DrawGeometry(
                        null,
                        null,
                        Geo_Main_add);
                }
            }
            else
            {
                GeometryGroup Geo_Main_add = DrawClass.DrawGetRectangleGeometry(AreaMain[1]);
                DrawClass.DrawFillFunc(
                    Pdata,
                    Geo_Main_add,
                    Color_XArea,
                    gr,
                    AreaMain[1]);
                gr.DrawGeometry(
                    null,
                    null,
                    Geo_Main_add);
            }
            #endregion

            #region 그래프 액자 표시
            if (BlinkCounter != -1)
            {
                if (BlinkFunc.BlinkCheck(BlinkCounter, Color_GraphArea))
                {
                    GeometryGroup Geo_Main_add = DrawClass.DrawGetRectangleGeometry(AreaMain[2]);
                    DrawClass.DrawFillFunc(
                        Pdata,
                        Geo_Main_add,
                        Color_GraphArea,
                        gr,
                        AreaMain[2]);
                    gr.DrawGeometry(
                        null,
                        null,
                        Geo_Main_add);
                }
            }
            else
            {
                GeometryGroup Geo_Main_add = DrawClass.DrawGetRectangleGeometry(AreaMain[2]);
                DrawClass.DrawFillFunc(
                    Pdata,
                    Geo_Main_add,
                    Color_GraphArea,
                    gr,
                    AreaMain[2]);
                gr.DrawGeometry(
                    null,
                    null,
                    Geo_Main_add);
            }
            #endregion

            #region 그리기 작업
            // Ruler marks are drawn after all three background fills so that the fills cannot
            // cover them.
            if (UseXAxisRuller)
                gr.DrawGeometry(null, XMark, Geo_XMark);

            if (UseYAxisRuller)
                gr.DrawGeometry(null, YMark, Geo_YMark);

            // GraphLine needs at least one pen for each series in Value_Real, or an index
            // exception is thrown. Series are drawn in list order, so later series paint over
            // earlier ones.
            for (int i = 0; i < Value_Real.Count; i++)
                gr.DrawGeometry(null, GraphLine[i],
                    GraphComm.Graph_Trend(Area_Score[2], Value_Min, Value_Max,
                    Value_Real[i].ToArray(), DataViewNumber, LeftStart));
            #endregion
        }

        /// <summary>
        /// 세로축 계측선 위치의 좌표를 획득합니다.
        /// </summary>
        /// <param name="Main_Area">그리는 전체 영역</param>
        /// <param name="Rate_XArea">가로축 그래프 전체 비율</param>
        /// <param name="AxisTop">가로축 계측기에 상단/하단(true/false) 선택</param>
        /// <param name="XMark">가로 계측선 펜</param>
        /// <param name="Rate_YArea">세로축 그래프 전체 비율</param>
        /// <param name="Rate_YAxis">세로축 계측기의 비율</param>
        /// <param name="AxisLeft">세로축 계측기에 좌측/우측(true/false) 선택</param>
        /// <param name="Number_Y_Mark">
        /// 세로축 그래프 전체 비율 중 통단 계측선의 갯수
        /// 1이상 입력해야 함.
        /// </param>
        /// <param name="YMark">세로축 계측선 펜</param>
        /// <param name="Margin">각 좌표를 왼쪽으로 옮길 여백</param>
        public static List<Point> MakePoint(
            ProjectData Pdata,
            Rect Main_Area,
            bool LeftStart,
            uint DataViewNumber,
            double Rate_XArea,
            double Rate_XAxis,
            bool AxisTop,
            uint Number_X_Mark,
            Pen XMark,
            FillSetting Color_XArea,
            bool UseXAxisRuller,
            double Rate_YArea,
            double Rate_YAxis,
            bool AxisLeft,
            uint Number_Y_Mark,
            Pen YMark,
            FillSetting Color_YArea,
            bool UseYAxisRuller,
            Pen[] GraphLine,
            FillSetting Color_GraphArea,
            double Value_Min,
            double Value_Max,
            List<List<double>> Value_Real,
            double Margin = 10)
        {
            #region 크기 획득
            // These area calculations must match Draw_TrendGraph exactly, so the returned label
            // points line up with the drawn vertical marks. Any change to one must be made in the
            // other. This method also applies the right-axis shift that Draw_TrendGraph uses.
            Rect[] AreaMain = GraphComm.Area_Base(Main_Area, Rate_YArea, Rate_XArea);
            //0 = 세로축 영역
            //1 = 가로축 영역
            //2 = 그래프 그리는 전체 영역
            Rect[] Area_Score = new Rect[3];
            if (!AxisLeft)
                Area_Score[0] = new Rect(
                    AreaMain[0].TopLeft + new Vector(0, YMark.Thickness / 2),
                    new Vector(AreaMain[0].Width - YMark.Thickness / 2, AreaMain[0].Height - YMark.Thickness));
            else
                Area_Score[0] = new Rect(
                    AreaMain[0].TopLeft + new Vector(YMark.Thickness / 2, YMark.Thickness / 2),
                    new Vector(AreaMain[0].Width - YMark.Thickness / 2, AreaMain[0].Height - YMark.Thickness));

            if (!AxisTop)
                Area_Score[1] = new Rect(
                    AreaMain[1].TopLeft + new Vector(XMark.Thickness / 2, 0),
                    new Vector(AreaMain[1].Width - XMark.Thickness, AreaMain[1].Height - XMark.Thickness / 2));
            else
                Area_Score[1] = new Rect(
                    AreaMain[1].TopLeft + new Vector(XMark.Thickness / 2, XMark.Thickness / 2),
                    new Vector(AreaMain[1].Width - XMark.Thickness, AreaMain[1].Height - XMark.Thickness / 2));
            Area_Score[2] = new Rect(
                    AreaMain[2].TopLeft + new Vector(YMark.Thickness / 2, XMark.Thickness / 2),
                    new Vector(AreaMain[2].Width - YMark.Thickness, AreaMain[2].Height - XMark.Thickness));

            Rect[] AreaScore_Vertical = GraphComm.Area_VerticalAxis(Area_Score[0], Rate_YAxis);
            if (!AxisLeft)
            {
                AreaScore_Vertical[1] = new Rect(new Point(Area_Score[0].Right - AreaScore_Vertical[1].Width, Area_Score[0].Y),
                    new Size(AreaScore_Vertical[1].Width, AreaScore_Vertical[1].Height));
            }

            // Number_Y_Mark must be at least 2. A value of 0 throws at index 0, and a value of 1
            // divides by zero, which leaves distance_mark as infinity.
            Point[] Points = new Point[Number_Y_Mark];
            Points[0] = AreaScore_Vertical[1].TopLeft;
            // The marks are spaced evenly from top to bottom, with both ends included. For
            // example, with a height of 100 and 5 marks, they sit 25 apart at offsets 0, 25, 50,
            // 75 and 100.
            double distance_mark = AreaScore_Vertical[1].Height / (Number_Y_Mark - 1);
            for (int i = 1; i < Number_Y_Mark; i++)
                Points[i] = Points[i - 1] + new Vector(0, distance_mark);

            List<Point> Row = new List<Point>();
            foreach (var item in Points)
                Row.Add(new Point(item.X - Margin, item.Y));

            return Row;
            #endregion
        }

        /// <summary>
        /// 기준선 그리기 함수
        /// 단, 드로잉 컨텍스트 선택을 위해,
        /// 영역 및 확대 축소 선택이 필요함.
        /// </summary>
        /// <param name="gr">DrawingContext</param>
        /// <param name="Graph_Area">그래프가 들어있는 전체 영역</param>
        /// <param name="dLine">그래프 펜</param>
        /// <param name="Value_Min">데이터의 최저값</param>
        /// <param name="Value_Max">데이터의 최대값</param>
        /// <param name="Value_Real">데이터의 실제값</param>
        public static void Draw_RefenceLine(
            DrawingContext gr,
            Rect Graph_Area,
            Pen dLine,
            double Value_Min,
            double Value_Max,
            double Value_Real)
        {
            double Value_Fix = GraphComm.FixedValue(Value_Min, Value_Max, Value_Real);
            // Realvalue is measured up from the bottom edge, so larger values draw higher. The
            // value passes through FixedValue before it is converted to a height.
            double Realvalue = GraphComm.Length_Graph(Graph_Area.Height, Value_Min, Value_Max, GraphComm.FixedValue(Value_Min, Value_Max, Value_Real));

            Point startPoint = Graph_Area.BottomLeft + new Vector(0, Realvalue * -1);
            Point endPoint = startPoint + new Vector(Graph_Area.Width, 0);

            gr.DrawLine(dLine, startPoint, endPoint);
        }

        /// <summary>
        /// 원하는 시간 위치에 세로 커서 선을 그립니다.
        /// </summary>
        /// <param name="gr">그리기 컨텍스트</param>
        /// <param name="Graph_Area">그래프 영역</param>
        /// <param name="dLine">그릴 선</param>
        /// <param name="Date_Start">전체 그래프의 시작 날짜</param>
        /// <param name="Date_End">전체 그래프의 끝 날짜</param>
        /// <param name="Date_Wanted">원하는 특정 시간</param>
        public static void Draw_CusorLine(
            DrawingContext gr,
            Rect Graph_Area,
            Pen dLine,
            TimeSpan Date_Start,
            TimeSpan Date_End,
            TimeSpan Date_Wanted)
        {
            // Date_Wanted is used as an offset from the start of the graph, not as an absolute
            // time. If Date_End equals Date_Start, Entire_Value is 0 and the cursor position
            // becomes infinity or NaN.
            TimeSpan Entire = Date_End - Date_Start;
            TimeSpan Wanted = Date_Wanted;
            // Each duration is reduced to one number by summing its day, hour, minute and second
            // totals. Every one of those totals is a fixed multiple of the same duration, so the
            // ratio below comes out the same as a plain seconds ratio.
            double Entire_Value = Entire.TotalDays + Entire.TotalHours + Entire.TotalMinutes + Entire.TotalSeconds;
            double Wanted_Value = Wanted.TotalDays + Wanted.TotalHours + Wanted.TotalMinutes + Wanted.TotalSeconds;
            double ratio = Wanted_Value / Entire_Value;
            // For example, an offset of 6 h on a 24 h span gives a ratio of 0.25, so the cursor
            // sits a quarter of the way across from the left. Offsets outside the span put the
            // cursor outside the graph area.
            double length = ratio * Graph_Area.Width;
            Point startPoint = Graph_Area.BottomLeft + new Vector(length, 0);
            Point endPoint = startPoint + new Vector(0, Graph_Area.Height * -1);
            gr.DrawLine(dLine, startPoint, endPoint);
        }
    }
}
