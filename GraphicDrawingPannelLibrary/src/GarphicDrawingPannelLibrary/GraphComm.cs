/*
 * Turns numeric readings into WPF geometry and drawing calls for linear charts and round gauge
 * rulers. Readings are clamped with FixedValue and scaled to pixels with Length_Graph. They are
 * then laid out from the bottom-left or bottom-right corner of a plot rectangle. Graph_Distribute
 * and Graph_Trend return polyline geometry, while the point-drawing methods paint markers straight
 * into a DrawingContext. Round rulers take two steps: RoundRulerPoint builds start/end pairs on an
 * ellipse through Ellipse_PointCircum, and GeoGroup_RoundRuler turns the pairs into figures.
 * Area_Base and the axis-area methods split rectangles by percentage; the class keeps no fields,
 * though Point_XYDistributeGraph freezes the pen it is given.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GarphicDrawingPannelLibrary
{
    public static class GraphComm
    {
        #region DistributeGraph

        /// <summary>
        /// DistributeGraph형 차트를 그림
        /// </summary>
        /// <param name="Area">영역</param>
        /// <param name="Value_Min">최소값</param>
        /// <param name="Value_Max">최대값</param>
        /// <param name="Value_Real">데이터</param>
        /// <param name="DataViewNumber">표시할 데이터 갯수</param>
        /// <param name="LeftStart">왼쪽에서 시작할 것인지</param>

        public static GeometryGroup Graph_Distribute(Rect Area, double Value_Min, double Value_Max, double[] Value_Real, uint DataViewNumber, bool LeftStart = false)
        {
            // The group is returned even when nothing is drawn. A zero count or an empty array
            // gives a group with no children rather than null, which differs from Graph_Trend.
            GeometryGroup gGroup = new GeometryGroup();

            int Length = 0;
            // The drawn count is the smaller of the array length and DataViewNumber. For example,
            // 10 readings with DataViewNumber 6 draws only readings 0 to 5, and 3 readings with
            // DataViewNumber 6 draws all three.
            if ((uint)Value_Real.Length <= DataViewNumber)
                Length = Value_Real.Length;
            else
                Length = (int)DataViewNumber;
            if (Length != 0)
            {
                double[] Pheight_Value = new double[Length];
                // The first and last points sit on the two side edges, so the gap is Width /
                // (Length - 1). For example, a width of 200 with 5 points gives 50 px steps at 0,
                // 50, 100, 150 and 200.
                double w_Point = Area.Width / (Length - 1);
                for (int i = 0; i < Length; i++)
                {
                    // Each reading is clamped into the range before it is scaled to a height. For
                    // example, an area height of 100 with range 0–50 maps a reading of 20 to 40 px
                    // and a reading of 70 to the full 100 px.
                    Pheight_Value[i] = Length_Graph(Area.Height, Value_Min, Value_Max, FixedValue(Value_Min, Value_Max, Value_Real[i]));
                }
                Point[] fPoint = new Point[Length];
                Point sPoint = new Point();
                // With LeftStart, index 0 is at the left edge and later readings step right. The
                // height is negated because WPF y grows downward, so subtracting it raises the
                // point above the bottom edge.
                if (LeftStart)
                {
                    sPoint = Area.BottomLeft;

                    for (int i = 0; i < Length; i++)
                    {
                        fPoint[i] = sPoint + new Vector(w_Point * i, Pheight_Value[i] * -1);
                    }
                }
                else
                {
                    // Otherwise index 0 is at the right edge. Subtracting the whole vector moves
                    // each later reading left by its step and up by its height, so the
                    // newest-first array reads right to left.
                    sPoint = Area.BottomRight;

                    for (int i = 0; i < Length; i++)
                    {
                        fPoint[i] = sPoint - new Vector(w_Point * i, (Pheight_Value[i]));
                    }
                }
                // The polyline is stroked with smooth joins, so corners between readings are
                // rounded rather than mitred.
                PolyLineSegment pSegment = new PolyLineSegment(fPoint, true);
                pSegment.IsSmoothJoin = true;
                // The figure is created with isClosed false, so the last point is not joined back
                // to the first and the result stays an open line.
                PathFigure pFigure = new PathFigure(fPoint[0], new PathSegment[] { pSegment }, false);
                PathGeometry pGeometry = new PathGeometry(new PathFigure[] { pFigure });
                gGroup.Children.Add(pGeometry);
            }
            return gGroup;
        }

        /// <summary>
        /// DistributeGraph형 차트를 그림
        /// </summary>
        /// <param name="Area">영역</param>
        /// <param name="bColor">점 색깔</param>
        /// <param name="PointSize">점 크기</param>
        /// <param name="Value_Min">최소값</param>
        /// <param name="Value_Max">최대값</param>
        /// <param name="Value_Real">데이터</param>
        /// <param name="DataViewNumber">표시할 데이터 갯수</param>
        /// <param name="pType">점 형태</param>
        public static void Point_DistributeGraph(DrawingContext gr, Rect Area, System.Windows.Media.Brush bColor, double PointSize, double Value_Min, double Value_Max, double[] Value_Real, uint DataViewNumber, bool LeftStart = false, LibrarySolution.DistributeGraphPointType pType = LibrarySolution.DistributeGraphPointType.Circle_Line)
        {
            // One brush serves as both the fill and the 1.5-wide outline pen, so filled and
            // outlined markers share a colour.
            Brush outBrush = bColor;
            Pen fPen = new Pen(bColor, 1.5);

            // Same count rule as Graph_Distribute: the smaller of the array length and
            // DataViewNumber.
            int Length = 0;
            if ((uint)Value_Real.Length <= DataViewNumber)
                Length = Value_Real.Length;
            else
                Length = (int)DataViewNumber;

            double[] Pheight_Value = new double[Length];
            // The spacing uses DataViewNumber, not the drawn count, so a short array does not
            // stretch across the width. For example, a width of 100 with DataViewNumber 11 gives
            // 10 px steps; 4 readings then occupy only the first 30 px from the start edge.
            double w_Point = Area.Width / (DataViewNumber - 1);
            for (int i = 0; i < Length; i++)
            {
                Pheight_Value[i] = Length_Graph(Area.Height, Value_Min, Value_Max, FixedValue(Value_Min, Value_Max, Value_Real[i]));
            }

            // The points use the same corner and direction rules as Graph_Distribute. They are
            // collected first so the marker loop below can index them.
            List<Point> fPoint = new List<Point>();
            Point sPoint = new Point();
            if (LeftStart)
            {
                sPoint = Area.BottomLeft;

                for (int i = 0; i < Length; i++)
                {
                    fPoint.Add(sPoint + new Vector(w_Point * i, Pheight_Value[i] * -1));
                }
            }
            else
            {
                sPoint = Area.BottomRight;

                for (int i = 0; i < Length; i++)
                {
                    fPoint.Add(sPoint - new Vector(w_Point * i, (Pheight_Value[i])));
                }
            }

            // One marker is drawn per point, centred on it. A pType not listed in the switch draws
            // nothing for that point.
            for (int i = 0; i < Length; i++)
            {
                switch (pType)
                {
                    case LibrarySolution.DistributeGraphPointType.Circle_Line:
                        // PointSize is passed as both radii, so a circle is 2 × PointSize across,
                        // while the square and triangle cases use PointSize differently.
                        gr.DrawEllipse(null, fPen, fPoint[i], PointSize, PointSize);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Circle_Fill:
                        gr.DrawEllipse(outBrush, fPen, fPoint[i], PointSize, PointSize);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Rectangle_Fill:
                        // Squares use PointSize as the full side and are shifted by half a side to
                        // centre on the point. For example, PointSize 6 at (50, 40) gives a
                        // rectangle from (47, 37) that is 6 by 6.
                        Size wRecSize = new Size(PointSize, PointSize);
                        Point wRecPoint = (fPoint[i] - new Vector(wRecSize.Width / 2, wRecSize.Height / 2));
                        Rect wRect = new Rect(wRecPoint, wRecSize);
                        gr.DrawRectangle(outBrush, fPen, wRect);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Rectangle_Line:
                        Size wRecSize2 = new Size(PointSize, PointSize);
                        Point wRecPoint2 = (fPoint[i] - new Vector(wRecSize2.Width / 2, wRecSize2.Height / 2));
                        Rect wRect2 = new Rect(wRecPoint2, wRecSize2);
                        gr.DrawRectangle(null, fPen, wRect2);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Triangle_Line:
                        // Triangles come from GeoTriangle with PointSize as the vertex distance
                        // and smoothJoin false. The _Line variant passes a null brush, so only the
                        // outline is painted.
                        gr.DrawGeometry(null, fPen, GeoTriangle(fPoint[i], PointSize, false));
                        break;
                    case LibrarySolution.DistributeGraphPointType.Triangle_Fill:
                        gr.DrawGeometry(outBrush, fPen, GeoTriangle(fPoint[i], PointSize, false));
                        break;
                }
            }
        }

        /// <summary>
        /// XY DistributeGraph형 차트를 그림
        /// </summary>
        /// <param name="Area">영역</param>
        /// <param name="bColor">점 색깔</param>
        /// <param name="PointSize">점 크기</param>
        /// <param name="YValue_Min">Y 최소값</param>
        /// <param name="YValue_Max">Y 최대값</param>
        /// <param name="XValue_Min">X 최소값</param>
        /// <param name="XValue_Max">X 최대값</param>
        /// <param name="Value_Real">데이터</param>
        /// <param name="DataViewNumber">표시할 데이터 갯수</param>
        /// <param name="pType">점 형태</param>
        public static void Point_XYDistributeGraph(bool UseLine, Pen LinePen, DrawingContext gr, Rect Area, System.Windows.Media.Brush bColor, double PointSize, double YValue_Min, double YValue_Max, double XValue_Min, double XValue_Max, double[] Value_Real, uint DataViewNumber, bool LeftStart = false, LibrarySolution.DistributeGraphPointType pType = LibrarySolution.DistributeGraphPointType.Circle_Line)
        {
            // These lists are filled only in the two-or-three-value branch, which reads a single
            // x/y pair.
            List<double> RWidth_Value = new List<double>();
            List<double> RHeight_Value = new List<double>();

            // Freezing the marker pen makes it read-only, so it can be reused for every marker
            // without change tracking.
            Pen fPen = new Pen(bColor, 1.5);
            if (fPen.CanFreeze)
                fPen.Freeze();
            Brush outBrush = bColor;
            // The caller's LinePen is frozen in place. After this call the caller can no longer
            // modify that pen object; WPF throws InvalidOperationException on any change to a
            // frozen Freezable.
            if (LinePen.CanFreeze)
                LinePen.Freeze();

            // Value_Real holds x and y values in sequence. With 2 or 3 values, only values 0 and 1
            // are drawn, as one marker; a third value, UseLine and DataViewNumber are ignored.
            // With 0 or 1 values nothing is drawn.
            if (Value_Real.Length < 4 && Value_Real.Length > 1)
            {
                // x is scaled over the width with the X range and y over the height with the Y
                // range. For example, a width of 200 with X range 0–10 maps x = 5 to 100 px from
                // the start edge.
                RWidth_Value.Add(Length_Graph(Area.Width, XValue_Min, XValue_Max, FixedValue(XValue_Min, XValue_Max, Value_Real[0])));
                RHeight_Value.Add(Length_Graph(Area.Height, YValue_Min, YValue_Max, FixedValue(YValue_Min, YValue_Max, Value_Real[1])));

                List<Point> fP = new List<Point>();
                Point sPoint = new Point();
                // With LeftStart, x is measured rightward from the bottom-left corner; otherwise
                // it is measured leftward from the bottom-right corner. y is always measured
                // upward.
                if (LeftStart)
                {
                    sPoint = Area.BottomLeft;
                    fP.Add(sPoint + new Vector(RWidth_Value[0], RHeight_Value[0] * -1));
                }
                else
                {
                    sPoint = Area.BottomRight;
                    fP.Add(sPoint - new Vector(RWidth_Value[0], RHeight_Value[0]));
                }

                switch (pType)
                {
                    case LibrarySolution.DistributeGraphPointType.Circle_Line:
                        gr.DrawEllipse(null, fPen, fP[0], PointSize, PointSize);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Circle_Fill:
                        gr.DrawEllipse(outBrush, fPen, fP[0], PointSize, PointSize);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Rectangle_Fill:
                        Size wRecSize = new Size(PointSize, PointSize);
                        Point wRecPoint = (fP[0] - new Vector(wRecSize.Width / 2, wRecSize.Height / 2));
                        Rect wRect = new Rect(wRecPoint, wRecSize);
                        gr.DrawRectangle(outBrush, fPen, wRect);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Rectangle_Line:
                        Size wRecSize2 = new Size(PointSize, PointSize);
                        Point wRecPoint2 = (fP[0] - new Vector(wRecSize2.Width / 2, wRecSize2.Height / 2));
                        Rect wRect2 = new Rect(wRecPoint2, wRecSize2);
                        gr.DrawRectangle(null, fPen, wRect2);
                        break;
                    case LibrarySolution.DistributeGraphPointType.Triangle_Line:
                        gr.DrawGeometry(null, fPen, GeoTriangle(fP[0], PointSize, false));
                        break;
                    case LibrarySolution.DistributeGraphPointType.Triangle_Fill:
                        gr.DrawGeometry(outBrush, fPen, GeoTriangle(fP[0], PointSize, false));
                        break;
                }
            }
            else if (Value_Real.Length >= 4)
            {
                // Up to DataViewNumber + 1 values are read, capped at the array length. For
                // example, DataViewNumber 3 with 10 values gives wLength 4, while DataViewNumber
                // 20 with 6 values gives 6.
                int wLength = (int)DataViewNumber+1;
                if (Value_Real.Length <= wLength)
                    wLength = Value_Real.Length;
                double[] wValue_Real;
                // The copy holds exactly the first wLength values. The loop below reads only
                // indices below wLength, so both branches feed it the same numbers.
                if (wLength % 2 != 0)
                {
                    wValue_Real = new double[wLength];
                    for (int i = 0; i < wLength; i++)
                        wValue_Real[i] = Value_Real[i];
                }
                else
                {
                    wValue_Real = Value_Real;
                }

                bool IsFirst = true;
                Point FirstPoint = new Point();

                // Pairs overlap: point i takes wValue_Real[i] as x and wValue_Real[i + 1] as y, so
                // each value is a y for one point and an x for the next. For example, [1, 2, 3, 4]
                // with wLength 4 gives points (1,2), (2,3) and (3,4).
                for (int i = 0; i < wLength; i++)
                {
                    // The last index has no following value to pair with, so the loop stops there.
                    // wLength values therefore yield wLength − 1 markers, and DataViewNumber 0
                    // draws nothing.
                    if (i == wLength - 1)
                    {
                        break;
                    }
                    else
                    {
                        double wValueX = Length_Graph(Area.Width, XValue_Min, XValue_Max, FixedValue(XValue_Min, XValue_Max, wValue_Real[i]));
                        double wValueY = Length_Graph(Area.Height, YValue_Min, YValue_Max, FixedValue(YValue_Min, YValue_Max, wValue_Real[i + 1]));

                        Point fP = new Point();

                        if (LeftStart)
                            fP = Area.BottomLeft + new Vector(wValueX, wValueY * -1);
                        else
                            fP = Area.BottomRight - new Vector(wValueX, wValueY);

                        // When UseLine is set, each point after the first is joined to the
                        // previous one with LinePen. Lines are drawn before each marker, so the
                        // markers sit on top of them.
                        if (UseLine)
                        {
                            if (IsFirst)
                            {
                                FirstPoint = fP;
                                IsFirst = false;
                            }
                            else
                            {
                                gr.DrawLine(LinePen, FirstPoint, fP);
                                FirstPoint = fP;
                            }
                        }

                        // The marker switch is the same as in Point_DistributeGraph: circles use
                        // PointSize as radius, squares use it as the side, and unlisted types draw
                        // nothing.
                        switch (pType)
                        {
                            case LibrarySolution.DistributeGraphPointType.Circle_Line:
                                gr.DrawEllipse(null, fPen, fP, PointSize, PointSize);
                                break;
                            case LibrarySolution.DistributeGraphPointType.Circle_Fill:
                                gr.DrawEllipse(outBrush, fPen, fP, PointSize, PointSize);
                                break;
                            case LibrarySolution.DistributeGraphPointType.Rectangle_Fill:
                                Size wRecSize = new Size(PointSize, PointSize);
                                Point wRecPoint = (fP - new Vector(wRecSize.Width / 2, wRecSize.Height / 2));
                                Rect wRect = new Rect(wRecPoint, wRecSize);
                                gr.DrawRectangle(outBrush, fPen, wRect);
                                break;
                            case LibrarySolution.DistributeGraphPointType.Rectangle_Line:
                                Size wRecSize2 = new Size(PointSize, PointSize);
                                Point wRecPoint2 = (fP - new Vector(wRecSize2.Width / 2, wRecSize2.Height / 2));
                                Rect wRect2 = new Rect(wRecPoint2, wRecSize2);
                                gr.DrawRectangle(null, fPen, wRect2);
                                break;
                            case LibrarySolution.DistributeGraphPointType.Triangle_Line:
                                gr.DrawGeometry(null, fPen, GeoTriangle(fP, PointSize, false));
                                break;
                            case LibrarySolution.DistributeGraphPointType.Triangle_Fill:
                                gr.DrawGeometry(outBrush, fPen, GeoTriangle(fP, PointSize, false));
                                break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 삼각형의 지오메트리를 계산하여 반환한다
        /// </summary>
        /// <param name="CenterPoint">중심 점</param>
        /// <param name="size">사이즈</param>
        /// <param name="smoothJoin">삼각형 모서리를 부드럽게 할 것인지</param>
        public static GeometryGroup GeoTriangle(Point CenterPoint, double size, bool smoothJoin = false)
        {
            // The apex and the two other vertices are requested at angles −90, 30 and 150 with the
            // same size. These angles are 120 degrees apart, giving three evenly spread corners
            // around CenterPoint.
            Point wP = iasm.MathEx.Point_NextPoint(CenterPoint, -90, size);
            Point[] wP2 = new Point[2];
            wP2[0] = iasm.MathEx.Point_NextPoint(CenterPoint, 30, size);
            wP2[1] = iasm.MathEx.Point_NextPoint(CenterPoint, 150, size);

            // The two remaining vertices form a polyline from the apex. IsClosed then adds the
            // third side back to the apex, and smoothJoin only changes how the corners are joined.
            PolyLineSegment poly = new PolyLineSegment(wP2, true);
            poly.IsSmoothJoin = smoothJoin;

            PathFigure figure = new PathFigure(wP, new PathSegment[] { poly }, false);
            figure.IsClosed = true;
            PathGeometry geo = new PathGeometry(new PathFigure[] { figure });

            // The figure is wrapped in a GeometryGroup so callers can pass it straight to
            // DrawGeometry. Every caller in this file passes smoothJoin false.
            GeometryGroup group = new GeometryGroup();
            group.Children.Add(geo);

            return group;
        }
        #endregion


        #region MarkTypes
        /// <summary>
        /// InSide is the first member, so default(Position_InOut) is InSide; Origin lies between
        /// the two sides.
        /// </summary>
        public enum Position_InOut
        {
            /// <summary>
            /// 안
            /// </summary>
            InSide,
            /// <summary>
            /// 중간
            /// </summary>
            Origin,
            /// <summary>
            /// 밖
            /// </summary>
            OutSide,
        }
        /// <summary>
        /// 각도의 시작점 계산
        /// </summary>
        public enum StartLocation
        {
            /// <summary>
            /// 왼쪽
            /// </summary>
            Left,
            /// <summary>
            /// 위
            /// </summary>
            Top,
            /// <summary>
            /// 오른쪽
            /// </summary>
            Right,
            /// <summary>
            /// 아래
            /// </summary>
            Bottom
        }
        #endregion
        /// <summary>
        /// 라운드 눈금(포인트타입) 만들기
        /// 라운드 눈금 계산은 중심점 기준으로 로테이트해서 계산
        /// </summary>
        /// <param name="Main_Area">라운드 그래프가 그려질 영역</param>
        /// <param name="Number_BigMark">큰 눈금 갯수</param>
        /// <param name="Number_SmallMark">큰 눈금사이 작은 눈금 갯수</param>
        /// <param name="Length_BigMark">큰 눈금 길이</param>
        /// <param name="AStart">원곡선 시작점</param>
        /// <param name="NeedMiddleMark">중간 눈금을 만들 것인가(큰 눈금과 작은 눈금 사이용)</param>
        /// <param name="CounterClockWise">시계방향이면 거짓, 시계방향 반대면 참</param>
        /// <returns></returns>
        public static Point[] RoundRulerPoint(
            Rect Main_Area,
            uint Number_BigMark,
            uint Number_SmallMark,
            double Length_BigMark = 15,
            StartLocation AStart = StartLocation.Top,
            bool NeedMiddleMark = false,
            bool CounterClockWise = false)
        {
            // The result is flat: each tick adds its start point and then its end point. The array
            // length is therefore 2 × TotalNumberMark, and GeoGroup_RoundRuler reads it in pairs.
            List<Point> vAllMark = new List<Point>();


            // The tick count is big × (small + 1). For example, 12 big marks with 4 small marks
            // between each pair gives 60 ticks, and zero big marks gives an empty result.
            uint TotalNumberMark = TotalMarkNumber(Number_BigMark, Number_SmallMark);

            // The angular step is 360 divided by the tick count, for example 6 degrees for 60
            // ticks. It is recomputed below with a sign for the direction.
            double P_Angle = MarkSpace(360, TotalNumberMark);
            // Small ticks are half the big length and middle ticks three quarters of it. For
            // example, a big length of 15 gives 7.5 and 11.25.
            double SmallMark_Length = MarkLength(Length_BigMark)[1];
            double MiddleMark_Length = MarkLength(Length_BigMark)[2];

            // Middle ticks are used only when they are requested and the small count is odd.
            // MiddleMarkStart then gives the index spacing used to place them.
            bool NeedMiddleMark2 = IsMiddleMark(Number_SmallMark, NeedMiddleMark);
            uint MiddleMarkStart = MiddleMarkStartPosition(Number_SmallMark, NeedMiddleMark2);

            if (!CounterClockWise)
            {
                P_Angle = MarkSpace(360, TotalNumberMark);
            }
            else
            {
                // A negative step walks the ticks the other way around the ellipse from the same
                // start location.
                P_Angle = MarkSpace(360, TotalNumberMark) * -1;
            }

            double[] ellipse_LongShortAxis = sydetro.iasm.MathEx.Ellipse_HalfAxisToArray(Main_Area);

            Point[] markStart = new Point[TotalNumberMark];
            Point[] markEnd = new Point[TotalNumberMark];

            for (int BigMarkPosition = 0; BigMarkPosition < (uint)(TotalNumberMark); BigMarkPosition++)
            {
                //다름 마크를 그리면서 
                //큰 마크 표기 위치 계산
                if (!NeedMiddleMark2)
                {
                    // Every (small + 1)-th index is a big tick, running from the ellipse (offset
                    // 0) to Length_BigMark inside it. All ticks end on that same inner curve and
                    // differ only in where they start. For example, with big length 15, small
                    // ticks start at 7.5 − 15 = −7.5.
                    if (BigMarkPosition % (Number_SmallMark + 1) == 0)
                    {
                        markStart[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, 0, m_AngleStart: AStart);
                        markEnd[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, Length_BigMark * -1, m_AngleStart: AStart);
                    }
                    else
                    {
                        markStart[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, SmallMark_Length - Length_BigMark, m_AngleStart: AStart);
                        markEnd[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, Length_BigMark * -1, m_AngleStart: AStart);
                    }
                }
                else
                {
                    // The big-tick rule is the same as in the branch without middle ticks.
                    if (BigMarkPosition % (Number_SmallMark + 1) == 0)
                    {
                        markStart[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, 0, m_AngleStart: AStart);
                        markEnd[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, Length_BigMark * -1, m_AngleStart: AStart);
                    }
                    else
                    {
                        // A non-big index divisible by MiddleMarkStart becomes a middle tick. For
                        // example, with 3 small marks the start is 2 and big ticks fall on 0, 4,
                        // 8, so indices 2, 6, 10 are middle ticks starting at 11.25 − 15 = −3.75.
                        // MiddleMarkStart is at least 1 here, so the modulo never divides by zero.
                        if (BigMarkPosition % MiddleMarkStart == 0)
                        {
                            markStart[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, MiddleMark_Length - Length_BigMark, m_AngleStart: AStart);
                            markEnd[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, Length_BigMark * -1, m_AngleStart: AStart);
                        }
                        else
                        {
                            markStart[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, SmallMark_Length - Length_BigMark, m_AngleStart: AStart);
                            markEnd[BigMarkPosition]
                            = Ellipse_PointCircum(Main_Area, P_Angle * BigMarkPosition, Length_BigMark * -1, m_AngleStart: AStart);
                        }
                    }
                }
                // The start and end points are appended in pairs; markStart and markEnd only hold
                // them per index.
                vAllMark.Add(markStart[BigMarkPosition]);
                vAllMark.Add(markEnd[BigMarkPosition]);
            }

            return vAllMark.ToArray();
        }

        /// <summary>
        /// point를 이용해서 라인을 만듬
        /// </summary>
        /// <param name="RPoint"></param>
        /// <returns></returns>
        public static GeometryGroup GeoGroup_RoundRuler(Point[] RPoint)
        {
            GeometryGroup RMarkGroup = new GeometryGroup();
            var allMark_Path = new PathGeometry();

            // Points are read two at a time, and the bound Length − 1 drops a trailing unpaired
            // point. Each pair becomes its own figure inside one PathGeometry, so the whole ruler
            // is a single child of the group.
            for (int i = 0; i < RPoint.Length - 1; i += 2)
            {
                LineSegment vMark = new LineSegment(RPoint[i], false);
                LineSegment vMark2 = new LineSegment(RPoint[i + 1], false);

                // The figure starts at the tick's start point, passes through the start and end
                // points, and is built with isClosed true.
                PathFigure markingPath = new PathFigure(RPoint[i], new PathSegment[] { vMark, vMark2 }, true);

                allMark_Path.Figures.Add(markingPath);
            }

            RMarkGroup.Children.Add(allMark_Path);

            return RMarkGroup;
        }

        #region TwoDSpaceRound
        //특정 점을 기준으로 대칭되는 점 두개용
        /// <summary>
        /// 마크 각도는 총 눈금 갯수를 구하고 360도를 눈금갯수로 나눠서 계산
        /// </summary>
        /// <param name="m_BigMarkNumber"></param>
        /// <param name="m_SmallMarkNumber"></param>
        /// <returns></returns>
        private static uint TotalMarkNumber(
            uint m_BigMarkNumber = 1,
            uint m_SmallMarkNumber = 0)
        {
            // This equals big × (small + 1): each big mark brings its own run of small marks. For
            // example, 4 big marks with 3 small marks each gives 4 + 12 = 16.
            return m_BigMarkNumber + (m_BigMarkNumber * m_SmallMarkNumber);
        }

        /// <summary>
        /// 마크 계산(렌더타겟 기준 값임)
        /// index[0] = big
        /// index[1] = small
        /// index[2] = middle
        /// </summary>
        /// <param name="m_BigMarkLength"></param>
        /// <returns></returns>
        private static double[] MarkLength(double m_BigMarkLength)
        {
            // For example, a big length of 20 gives [20, 10, 15]. RoundRulerPoint calls this twice
            // and takes index 1 and index 2 from separate arrays.
            double[] markLength = new double[3];

            markLength[0] = m_BigMarkLength;
            markLength[1] = markLength[0] / 2;
            markLength[2] = (markLength[0] + markLength[1]) / 2;
            return markLength;
        }

        /// <summary>   /// 중간눈금 적용 여부   /// </summary>    
        /// <param name="m_SmallMarkNumber">중간 눈금을 만들 위치</param>   
        /// <param name="m_IsMiddleMark">중간 눈금 적용 여부</param>    
        /// <returns></returns>
        private static bool IsMiddleMark(
            uint m_SmallMarkNumber = 0,
            bool m_IsMiddleMark = false)
        {
            bool ReturnBool = false;
            // An even small count, including zero, has no single centre tick between two big
            // ticks, so middle ticks are refused. For example, 3 small marks with the flag set
            // gives true, while 4 gives false whatever the flag.
            if (m_SmallMarkNumber % 2 == 0)
                ReturnBool = false;
            else
            {
                if (!m_IsMiddleMark)
                    ReturnBool = false;
                else
                    ReturnBool = true;
            }
            return ReturnBool;
        }

        /// <summary>   /// 중간 눈금을 넣기 시작하는 큰 눈금 위치 계산(홀수면 중앙부터) </summary>
        private static uint MiddleMarkStartPosition(
            uint m_SmallMarkNumber = 0,
            bool m_IsMiddleMark = false)
        {
            uint wMiddleStart = 0;

            if (!m_IsMiddleMark)
            {
                wMiddleStart = 0;
            }
            else
            {
                // The loop searches for the first i where 2i + 1 is a multiple of the small count
                // and returns i + 1. For an odd count n this is (n + 1) / 2, the centre of the n +
                // 1 steps between big ticks. For example, n = 5 returns 3, halfway between big
                // ticks at 0 and 6. With n = 0 and the flag set, the modulo would divide by zero,
                // but RoundRulerPoint never passes that pair because IsMiddleMark rejects even
                // counts.
                for (uint i = 0; i < m_SmallMarkNumber + 1; i++)
                {
                    wMiddleStart = i + 1;

                    if ((2 * i + 1) % m_SmallMarkNumber == 0)
                    {
                        break;
                    }
                }
            }
            return wMiddleStart;
        }

        /// <summary>   /// 중간눈금 위치에 만들 눈금 계산   /// </summary>        
        private static uint MiddleMarkNumber(uint m_BigMarkNumber)
        {
            // For example, 5 big marks gives 4. The subtraction is unsigned.
            return m_BigMarkNumber - 1;
        }

        /// <summary>
        /// 눈금 계산 각도
        /// </summary>
        /// <param name="m_TotalLength">원곡선의 전체길이</param>
        /// <param name="m_TotalMarkNumber">전체 눈금 갯수</param>
        /// <param name="m_SpaceRate">눈금 갯수 계산 비율</param>
        /// <returns></returns>
        private static double MarkSpace(
            double m_TotalLength,
            uint m_TotalMarkNumber,
            double m_SpaceRate = 100)
        {
            // The result is the even share of the total scaled by a percentage. For example, 360
            // over 60 ticks at the default 100 gives 6, and at 50 gives 3; a count of 0 yields
            // infinity because the division is done in double.
            return (m_TotalLength / m_TotalMarkNumber) * (m_SpaceRate / 100);
        }

        /// <summary>
        /// 눈금 길이 계산 시작점으로 부터 눈금 길이만큼의 길이를 가지는 지점위치
        /// </summary>
        /// <param name="m_StartPoint"></param>
        /// <param name="m_MarkLength"></param>
        /// <param name="m_DirectionAngle"></param>
        /// <returns></returns>
        private static Point MarkLengthPoint(Point m_StartPoint, double m_MarkLength, double m_DirectionAngle)
        {
            return iasm.MathEx.Point_NextPoint(m_StartPoint, m_DirectionAngle, m_MarkLength);
        }
        #endregion
        #region RectangularSpaceRound
        /// <summary>   /// 타원(원) 둘레에 지정된 좌표로 이동점을 구함     /// </summary>      
        /// <param name="m_Area">원형 그래프가 그려지는 화면</param>  
        /// <param name="m_ellipseAngle">얼마만큼 절대 각도(타원)를 이동할 것인가</param>   
        /// <param name="m_AngleStart">각도 시작 방향</param>  
        public static Point Ellipse_PointCircum(Rect m_Area, double m_ellipseAngle, StartLocation m_AngleStart = StartLocation.Top)
        {
            // The angle of the line from the first returned point to the second is the ellipse's
            // rotation. Atan2 gives it in (−π, π], and the next step moves negative results into
            // [0, 2π).
            Point[] ellipse_FocusPoint = iasm.MathEx.Ellipse_GetFocusPoint(m_Area).ToArray();
            Point Center = iasm.MathEx.Point_CenterPoint(m_Area);

            double actAngle = 0;

            double accAngle = Math.Atan2((ellipse_FocusPoint[1].Y - ellipse_FocusPoint[0].Y), (ellipse_FocusPoint[1].X - ellipse_FocusPoint[0].X));

            if (accAngle >= 0)
            {
                accAngle = 0 + accAngle;
            }
            else
            {
                accAngle = 2 * Math.PI + accAngle;
            }

            // The start offsets depend on the area's shape. A wide or square area uses Right 0,
            // Bottom 90, Left 180 and Top 270; a taller area adds a further 90 to each start. A
            // value outside these four cases leaves actAngle at 0, ignoring m_ellipseAngle.
            if (m_Area.Width >= m_Area.Height)
            {
                switch (m_AngleStart)
                {
                    //인가도
                    case StartLocation.Left:
                        actAngle = m_ellipseAngle + 180;
                        break;
                    case StartLocation.Top:
                        actAngle = m_ellipseAngle + 270;
                        break;
                    case StartLocation.Right:
                        actAngle = m_ellipseAngle;
                        break;
                    case StartLocation.Bottom:
                        actAngle = m_ellipseAngle + 90;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (m_AngleStart)
                {
                    //인가도
                    case StartLocation.Left:
                        actAngle = m_ellipseAngle + 90;
                        break;
                    case StartLocation.Top:
                        actAngle = m_ellipseAngle + 180;
                        break;
                    case StartLocation.Right:
                        actAngle = m_ellipseAngle + 270;
                        break;
                    case StartLocation.Bottom:
                        actAngle = m_ellipseAngle;
                        break;
                    default:
                        break;
                }
            }

            // The rotation angle goes through TriFunc_RadianToAngle and is then fed to the same
            // AngleToCos and AngleToSin helpers as actAngle, so both terms are handled in the same
            // unit.
            double Radian = iasm.MathEx.TriFunc_RadianToAngle(accAngle);

            double[] ellipse_LongShortAxis = iasm.MathEx.Ellipse_HalfAxisToArray(m_Area);

            // This is the parametric form of a rotated ellipse: x = cx + a·cos t·cos φ − b·sin
            // t·sin φ and y = cy + a·cos t·sin φ + b·sin t·cos φ. Here t is actAngle, φ is the
            // rotation, and a, b come from Ellipse_HalfAxisToArray; with t = 0 and φ = 0 it gives
            // (cx + a, cy).
            double markMove_X = Center.X + ellipse_LongShortAxis[0] * iasm.MathEx.TriFunc_AngleToCos(actAngle) * iasm.MathEx.TriFunc_AngleToCos(Radian)
                - ellipse_LongShortAxis[1] * iasm.MathEx.TriFunc_AngleToSin(actAngle) * iasm.MathEx.TriFunc_AngleToSin(Radian);
            double markMove_Y = Center.Y + ellipse_LongShortAxis[0] * iasm.MathEx.TriFunc_AngleToCos(actAngle) * iasm.MathEx.TriFunc_AngleToSin(Radian)
                + ellipse_LongShortAxis[1] * iasm.MathEx.TriFunc_AngleToSin(actAngle) * iasm.MathEx.TriFunc_AngleToCos(Radian);

            return new Point(markMove_X, markMove_Y);
        }

        /// <summary>   /// 타원(원) 둘레에 지정된 좌표로 이동점을 구함     /// </summary>      
        /// <param name="m_Area">원형 그래프가 그려지는 화면</param>
        /// <param name="m_ellipseAngle">얼마만큼 절대 각도(타원)를 이동할 것인가</param>  
        /// <param name="m_MoveLength">원곡선으로 부터 얼마만큼 떨어진 지점에 점을 이동할 것인가</param>
        /// <param name="m_AngleStart">각도 시작 방향</param>   
        public static Point Ellipse_PointCircum(Rect m_Area, double m_ellipseAngle, double m_MoveLength, StartLocation m_AngleStart = StartLocation.Top)
        {
            // This overload repeats the one above step for step. The only difference is that
            // m_MoveLength is added to both half axes, so the two must be kept in step when either
            // changes.
            Point[] ellipse_FocusPoint = iasm.MathEx.Ellipse_GetFocusPoint(m_Area).ToArray();
            Point Center = iasm.MathEx.Point_CenterPoint(m_Area);

            double actAngle = 0;

            double accAngle = Math.Atan2((ellipse_FocusPoint[1].Y - ellipse_FocusPoint[0].Y), (ellipse_FocusPoint[1].X - ellipse_FocusPoint[0].X));

            if (accAngle >= 0)
            {
                accAngle = 0 + accAngle;
            }
            else
            {
                accAngle = 2 * Math.PI + accAngle;
            }

            // The offset tables match the overload above: Right 0, Bottom 90, Left 180, Top 270
            // for wide areas, shifted by 90 for tall ones.
            if (m_Area.Width >= m_Area.Height)
            {
                switch (m_AngleStart)
                {
                    //인가도
                    case StartLocation.Left:
                        actAngle = m_ellipseAngle + 180;
                        break;
                    case StartLocation.Top:
                        actAngle = m_ellipseAngle + 270;
                        break;
                    case StartLocation.Right:
                        actAngle = m_ellipseAngle;
                        break;
                    case StartLocation.Bottom:
                        actAngle = m_ellipseAngle + 90;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (m_AngleStart)
                {
                    //인가도
                    case StartLocation.Left:
                        actAngle = m_ellipseAngle + 90;
                        break;
                    case StartLocation.Top:
                        actAngle = m_ellipseAngle + 180;
                        break;
                    case StartLocation.Right:
                        actAngle = m_ellipseAngle + 270;
                        break;
                    case StartLocation.Bottom:
                        actAngle = m_ellipseAngle;
                        break;
                    default:
                        break;
                }
            }

            double Radian = iasm.MathEx.TriFunc_RadianToAngle(accAngle);

            double[] ellipse_LongShortAxis = iasm.MathEx.Ellipse_HalfAxisToArray(m_Area);

            // Adding the same m_MoveLength to both half axes gives an offset curve rather than a
            // scaled one. For example, half axes 100 and 60 with a move of −15 become 85 and 45,
            // so negative values pull the point inside the ellipse. The overload call in
            // RoundRulerPoint, which passes three positional arguments and a named start, resolves
            // here.
            double markMove_X = Center.X + (ellipse_LongShortAxis[0] + m_MoveLength) * iasm.MathEx.TriFunc_AngleToCos(actAngle) * iasm.MathEx.TriFunc_AngleToCos(Radian)
                - (ellipse_LongShortAxis[1] + m_MoveLength) * iasm.MathEx.TriFunc_AngleToSin(actAngle) * iasm.MathEx.TriFunc_AngleToSin(Radian);
            double markMove_Y = Center.Y + (ellipse_LongShortAxis[0] + m_MoveLength) * iasm.MathEx.TriFunc_AngleToCos(actAngle) * iasm.MathEx.TriFunc_AngleToSin(Radian)
                + (ellipse_LongShortAxis[1] + m_MoveLength) * iasm.MathEx.TriFunc_AngleToSin(actAngle) * iasm.MathEx.TriFunc_AngleToCos(Radian);

            return new Point(markMove_X, markMove_Y);
        }
        #endregion
        #region BaseArea
        /// <summary>
        /// 리니어 그래프의 베이스 영역 만들기
        /// </summary>
        /// <param name="Main_Area"></param>
        /// <param name="Rate_Y"></param>
        /// <param name="Rate_X"></param>
        /// <returns>전체영역의 베이스(3개의 영역) 반환</returns>
        public static Rect[] Area_Base(Rect Main_Area, double Rate_Y, double Rate_X)
        {
            //세로축 영역
            double Area_YAxis_Width = Main_Area.Width * (Rate_Y / 100);
            //Rate_Y의 0~100%
            double Area_YAxis_Height = Main_Area.Height * (Rate_X / 100);
            // For example, a 400×300 area with Rate_Y 10 and Rate_X 20 gives a Y-axis strip 40
            // wide and an X-axis strip 60 tall. The plot and Y-axis heights are 300 − 60 = 240.
            double Area_Base_Height = (Main_Area.Height - Area_YAxis_Height);

            //가로축 영역
            double Area_XAxis_Width = Main_Area.Width - Area_YAxis_Width;
            // The X-axis strip shares its height with the rate-based band, and the plot shares its
            // width with the X axis. The two strips therefore line up with the plot edges.
            double Area_XAxis_Height = Area_YAxis_Height;
            double Area_Base_Width = Area_XAxis_Width;

            //만들 베이스 영역 배열(3개 만들기)
            Rect[] Area = new Rect[3];
            // The returned order is [0] Y axis at top-left, [1] X axis under the plot starting at
            // the Y axis's bottom-right, and [2] plot right of the Y axis. In the 400×300 example
            // these are 40×240 at (0,0), 360×60 at (40,240) and 360×240 at (40,0); the 40×60
            // bottom-left corner is not returned.
            Area[0] = new Rect(Main_Area.TopLeft, new Vector(Area_YAxis_Width, Area_Base_Height));
            Area[1] = new Rect(Area[0].BottomRight, new Vector(Area_XAxis_Width, Area_XAxis_Height));
            Area[2] = new Rect(Area[0].TopRight, new Vector(Area_Base_Width, Area_Base_Height));

            return Area;
        }
        #endregion
        #region Axis
        /// <summary>
        /// 수직축 영역
        /// </summary>
        /// <param name="Area_Axis"></param>
        /// <param name="Rate_Mark"></param>
        /// <returns></returns>
        public static Rect[] Area_VerticalAxis(Rect Area_Axis, double Rate_Mark)
        {
            // Index 0 is the line strip and index 1 the mark strip, but the mark strip is the one
            // built first and placed at the left edge.
            Rect[] Area_A = new Rect[2];

            //수직축 눈금 영역(Rate_Mark0 ~ 100%)
            Vector Vector_Y1 = new Vector(Area_Axis.Width * (Rate_Mark / 100), Area_Axis.Height);
            // For example, an axis 40 wide with Rate_Mark 25 gives a mark strip 10 wide at the
            // left and a line strip 30 wide starting at x + 10.
            Area_A[1] = new Rect(Area_Axis.TopLeft, Vector_Y1);

            //수직축 Line 영역(전체 영역에서 눈금 영역 크기를 뺌)
            Vector Vector_Y2 = new Vector(Area_Axis.Width * ((1 - (Rate_Mark / 100))), Area_Axis.Height);
            Area_A[0] = new Rect(Area_A[1].TopRight, Vector_Y2);

            return Area_A;
        }

        /// <summary>
        /// 수평축 영역
        /// </summary>
        /// <param name="Area_Axis"></param>
        /// <param name="Rate_Mark"></param>
        /// <returns></returns>
        public static Rect[] Area_HorizontalAxis(Rect Area_Axis, double Rate_Mark)
        {
            // Here Rate_Mark sizes index 0, the top strip, and index 1 takes the rest below it;
            // this is the reverse of the vertical split above.
            Rect[] Area_A = new Rect[2];

            //수평축 Line영역(Rate_Line(0% ~ 100%))
            Vector Vector_X1 = new Vector(Area_Axis.Width, Area_Axis.Height * (Rate_Mark / 100));
            // For example, an axis 60 tall with Rate_Mark 30 gives an 18-px strip on top and a
            // 42-px strip beneath it.
            Area_A[0] = new Rect(Area_Axis.TopLeft, Vector_X1);

            //수평축 눈금 영역(전체축 Height에서 Line영역을 뺀것)
            Vector Vector_X2 = new Vector(Area_Axis.Width, Area_Axis.Height * (1 - (Rate_Mark / 100)));
            Area_A[1] = new Rect(Area_A[0].BottomLeft, Vector_X2);
            return Area_A;
        }
        #endregion
        #region HorizontalMark      
        /// <summary>
        /// 수평축 눈금 형태 만들기
        /// </summary>
        /// <param name="Area_Mark"></param>
        /// <param name="Number_Mark"></param>
        /// <param name="AxisTop"></param>
        /// <returns></returns>
        public static GeometryGroup GeoGroup_HorizontalMark(Rect Area_Mark, uint Number_Mark, bool AxisTop = false)
        {
            // The ticks are vertical and evenly spread, with the first on the left edge and the
            // last on the right edge. For example, a width of 300 with 4 marks gives steps of 100.
            // Number_Mark 0 makes these arrays empty, so mStart[0] throws
            // IndexOutOfRangeException.
            Point[] mStart = new Point[Number_Mark];
            Point[] mEnd = new Point[Number_Mark];

            mStart[0] = Area_Mark.TopLeft;
            mEnd[0] = mStart[0] + new Vector(0, Area_Mark.Height);

            double Pheight_Mark = Area_Mark.Width / (Number_Mark - 1);

            for (int i = 1; i < Number_Mark; i++)
            {
                mStart[i] = mStart[i - 1] + new Vector(Pheight_Mark, 0);
                mEnd[i] = mStart[i] + new Vector(0, Area_Mark.Height);
            }

            PathFigure figure = new PathFigure();
            PolyLineSegment s5 = new PolyLineSegment();
            // Without AxisTop, the outline runs from top-left down, along the bottom, and up the
            // right side: a U open at the top, with the spine on the bottom. With AxisTop the path
            // is mirrored, so the spine runs along the top. The figure is left open.
            if (!AxisTop)
            {
                figure.StartPoint = mStart[0];
                s5.Points.Add(mEnd[0]);
                s5.Points.Add(mEnd[(int)Number_Mark - 1]);
                s5.Points.Add(mStart[(int)Number_Mark - 1]);
            }
            else
            {
                figure.StartPoint = mEnd[0];
                s5.Points.Add(mStart[0]);
                s5.Points.Add(mStart[(int)Number_Mark - 1]);
                s5.Points.Add(mEnd[(int)Number_Mark - 1]);
            }
            PathSegmentCollection collection = new PathSegmentCollection();
            collection.Add(s5);
            figure.Segments = collection;
            PathFigureCollection figures = new PathFigureCollection();
            figures.Add(figure);
            PathGeometry pathgeometry = new PathGeometry();
            pathgeometry.Figures = figures;

            GeometryGroup nmark = new GeometryGroup();
            // The array has Number_Mark − 1 slots, and filling starts at 1, so only ticks 1 to N −
            // 2 become lines. The first and last ticks are the outline's sides, and slot 0 stays
            // null. For example, 4 marks add lines for ticks 1 and 2.
            LineGeometry[] geolin = new LineGeometry[Number_Mark - 1];
            for (int i = 1; i < geolin.Length; i++)
            {
                geolin[i] = new LineGeometry(mStart[i], mEnd[i]);
                nmark.Children.Add(geolin[i]);
            }

            // The outline is added last, after the inner tick lines.
            nmark.Children.Add(pathgeometry);

            return nmark;
        }
        #endregion
        #region VerticalMark
        /// <summary>
        /// 수직축 눈금 형태 만들기
        /// </summary>
        /// <param name="Area_Mark"></param>
        /// <param name="Number_Mark"></param>
        /// <param name="AxisLeft"></param>
        /// <returns></returns>
        public static GeometryGroup GeoGroup_VerticalMark(Rect Area_Mark, uint Number_Mark, bool AxisLeft = false)
        {
            // Ticks here are horizontal and run down the height, with the first at the top edge
            // and the last at the bottom edge. The same size rules apply as in
            // GeoGroup_HorizontalMark, including the throw for zero marks.
            Point[] mStart = new Point[Number_Mark];
            Point[] mEnd = new Point[Number_Mark];

            mStart[0] = Area_Mark.TopLeft;
            mEnd[0] = mStart[0] + new Vector(Area_Mark.Width, 0);

            double Pheight_Mark = Area_Mark.Height / (Number_Mark - 1);

            for (int i = 1; i < Number_Mark; i++)
            {
                mStart[i] = mStart[i - 1] + new Vector(0, Pheight_Mark);
                mEnd[i] = mStart[i] + new Vector(Area_Mark.Width, 0);
            }

            PathFigure pf2 = new PathFigure();
            PolyLineSegment s6 = new PolyLineSegment();
            // Without AxisLeft, the path goes from top-left to top-right, down the right side, and
            // back along the bottom, so the spine is on the right. With AxisLeft it is mirrored
            // and the spine is on the left.
            if (!AxisLeft)
            {
                pf2.StartPoint = mStart[0];
                s6.Points.Add(mEnd[0]);
                s6.Points.Add(mEnd[(int)Number_Mark - 1]);
                s6.Points.Add(mStart[(int)Number_Mark - 1]);
            }
            else
            {
                pf2.StartPoint = mEnd[0];
                s6.Points.Add(mStart[0]);
                s6.Points.Add(mStart[(int)Number_Mark - 1]);
                s6.Points.Add(mEnd[(int)Number_Mark - 1]);
            }
            PathSegmentCollection collection2 = new PathSegmentCollection();
            collection2.Add(s6);
            pf2.Segments = collection2;
            PathFigureCollection pfc2 = new PathFigureCollection();
            pfc2.Add(pf2);
            PathGeometry ge2 = new PathGeometry();
            ge2.Figures = pfc2;

            GeometryGroup nmark = new GeometryGroup();
            // As in the horizontal version, only the inner ticks 1 to N − 2 become separate lines;
            // the end ticks are drawn by the outline.
            LineGeometry[] geolin = new LineGeometry[Number_Mark - 1];
            for (int i = 1; i < geolin.Length; i++)
            {
                geolin[i] = new LineGeometry(mStart[i], mEnd[i]);
                nmark.Children.Add(geolin[i]);
            }

            nmark.Children.Add(ge2);
            return nmark;
        }
        #endregion

        #region RealValue
        /// <summary>
        /// 최대 최소 값 범위 안으로 실제 값 조정(최소보다 작을 경우 최소, 최대보다 클경우 최대)
        /// </summary>
        /// <param name="Value_Min">최소값</param>
        /// <param name="Value_Max">최대값</param>
        /// <param name="Value_Real">실제 값</param>
        /// <returns></returns>
        public static double FixedValue(double Value_Min, double Value_Max, double Value_Real)
        {
            // The minimum is checked last, so if Min exceeds Max the result is Min. For example,
            // with min 10, max 5 and value 7, the value first becomes 5 and then 10. With min 0
            // and max 100, 120 becomes 100 and −5 becomes 0. NaN fails both tests and is returned
            // unchanged.
            double RealValue = Value_Real;
            if (Value_Real >= Value_Max)
            {
                RealValue = Value_Max;
            }
            if (Value_Real <= Value_Min)
            {
                RealValue = Value_Min;
            }

            return RealValue;
        }
        /// <summary>
        /// 실제 값을 실제 표현길이로 변환
        /// </summary>
        /// <param name="m_Length">실제 표현해야할 길이</param>
        /// <param name="Value_Min">실제 데이터 중 가장 작은 값</param>
        /// <param name="Value_Max">실제 데이터 중 가장 큰 값</param>
        /// <param name="Value_Fixed">실제 데이터 값</param>
        /// <returns></returns>
        public static double Length_Graph(double m_Length, double Value_Min, double Value_Max, double Value_Fixed)
        {
            double Result = 0;

            // This maps Value_Min..Value_Max linearly onto 0..m_Length and does not clamp. For
            // example, a length of 200 with range −50 to 50 maps 0 to 100. Equal Min and Max give
            // a zero divisor, which in double arithmetic yields NaN or infinity rather than an
            // exception.
            Result = ((Value_Fixed - Value_Min) / (Value_Max - Value_Min)) * m_Length;

            return Result;
        }
        #endregion

        #region Graph_Trend
        /// <summary>
        /// 일반적인 LineGraph를 그림
        /// </summary>
        /// <param name="Area">영역</param>
        /// <param name="Value_Min">최소값</param>
        /// <param name="Value_Max">최대값</param>
        /// <param name="Value_Real">데이터</param>
        /// <param name="DataViewNumber">표시할 데이터 갯수</param>
        /// <param name="LeftStart">왼쪽에서 시작할 것인지</param>
        public static GeometryGroup Graph_Trend(Rect Area, double Value_Min, double Value_Max, double[] Value_Real, uint DataViewNumber, bool LeftStart = false)
        {
            // A count of 0 or an empty array returns null rather than an empty group, so callers
            // must check for it.
            if (DataViewNumber == 0 || Value_Real.Length == 0)
                return null;

            // The count is limited to the array length, so every reading can be drawn.
            if ((uint)Value_Real.Length <= DataViewNumber)
                DataViewNumber = (uint)Value_Real.Length;

            // With DataViewNumber 1 the single point sits at the start edge.
            double w_Point = DataViewNumber > 1 ? Area.Width / (DataViewNumber - 1) : 0;
            double[] Value_Length = new double[DataViewNumber];

            for (int i = 0; i < DataViewNumber; i++)
            {
                // Each reading is clamped and scaled the same way as in Graph_Distribute, so
                // values outside the range pin to the bottom or top edge.
                Value_Length[i] = Length_Graph(Area.Height, Value_Min, Value_Max, FixedValue(Value_Min, Value_Max, Value_Real[i]));
            }

            Point[] fPoint = new Point[DataViewNumber];
            Point sPoint = new Point();

            // The corner and direction rules match Graph_Distribute: index 0 at the chosen edge,
            // later readings stepping inward, and heights measured upward.
            if (LeftStart)
            {
                sPoint = Area.BottomLeft;

                for (int i = 0; i < DataViewNumber; i++)
                {
                    fPoint[i] = sPoint + new Vector(w_Point * i, Value_Length[i] * -1);
                }
            }
            else
            {
                sPoint = Area.BottomRight;

                for (int i = 0; i < DataViewNumber; i++)
                {
                    fPoint[i] = sPoint - new Vector(w_Point * i, (Value_Length[i]));
                }
            }

            // This builds the same open, smooth-joined polyline as Graph_Distribute, starting at
            // the first reading's point.
            PolyLineSegment pSegment = new PolyLineSegment(fPoint, true);
            pSegment.IsSmoothJoin = true;
            PathFigure pFigure = new PathFigure(fPoint[0], new PathSegment[] { pSegment }, false);
            PathGeometry pGeometry = new PathGeometry(new PathFigure[] { pFigure });
            GeometryGroup gGroup = new GeometryGroup();
            gGroup.Children.Add(pGeometry);

            return gGroup;

        }
        #endregion
        /// <summary>
        /// 원 방향
        /// </summary>
        public enum AngleCourse
        {
            /// <summary>
            /// 시계방향
            /// </summary>
            Clockwise,
            /// <summary>
            /// 반시계방향
            /// </summary>
            CounterClockwise
        }
        /// <summary>
        /// 각도의 시작점 계산
        /// </summary>
        public enum AngleStart
        {
            /// <summary>
            /// 왼쪽
            /// </summary>
            Left,
            /// <summary>
            /// 위
            /// </summary>
            Top,
            /// <summary>
            /// 오른쪽
            /// </summary>
            Right,
            /// <summary>
            /// 아래
            /// </summary>
            Bottom
        }
        /// <summary>
        /// 사각형 내부의 점의 위치 표현
        /// </summary>
        public enum RectanglePosition
        {
            /// <summary>
            /// Center is the first member, so default(RectanglePosition) is Center.
            /// </summary>
            Center,
            Left,
            TopLeft,
            Top,
            TopRight,
            Right,
            BottomRight,
            Bottom,
            BottomLeft
        }
        /// <summary>
        /// These are the same four names as StartLocation and AngleStart, but as a separate enum
        /// there is no implicit conversion between them.
        /// </summary>
        public enum Direction
        {
            Left,
            Top,
            Right,
            Bottom
        }        
        /// <summary>  
        /// 원형 그래프의 형태(원, 반원, 1/4원, 3/4원)  
        /// </summary>    
        public enum Type_Pie
        {
            /// <summary>
            /// tEllipse is the first member, so default(Type_Pie) is the full ellipse.
            /// </summary>
            tEllipse,
            tHalf,
            tQuarter,
            t3Quarter,
        }
        /// <summary>    
        /// 마커의 형태(원, 사각형, 삼각형)     
        /// </summary>   
        public enum Type_Point
        {
            /// <summary>
            /// These six names match the LibrarySolution.DistributeGraphPointType cases handled
            /// above. However, the marker-drawing methods take that type, not this one.
            /// </summary>
            Circle_Line,
            Rectangle_Line,
            Triangle_Line,
            Circle_Fill,
            Rectangle_Fill,
            Triangle_Fill
        }

        /// <summary>
        /// The eight members go clockwise from Left through Up, Right and Down, with the diagonals
        /// in between. Left is the default value.
        /// </summary>
        public enum MovePoistion
        {
            Left,
            LeftUp,
            Up,
            RightUp,
            Right,
            RightDown,
            Down,
            LeftDown

        }
    }
}
