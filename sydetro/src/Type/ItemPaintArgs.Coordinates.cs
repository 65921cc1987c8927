/*
 * Converts between three coordinate spaces for the paint arguments and draws through them. Math
 * values from MathData are mapped onto a source area whose size is gData.RealSize, and source
 * coordinates are scaled by gData.ZoomX/ZoomY and offset by gData.Rectangle to reach screen
 * pixels. An optional limiter rectangle set through SetLimit adds a further offset and scale. The
 * limiter state (LimitterRect, LimitRatioW/H, isLimitterCalcul) is shared by the
 * AddPointAndZoomSize overloads, CalX/CalY and the LX/LY/LW/LH properties, so SetLimit or
 * ClearLimit changes every later transform. The fill helpers cull against gData.VisibleSize, then
 * draw on the WPF DrawingContext gr when it is set and otherwise on the GDI+ Graphics g.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Media;
using Rect = System.Windows.Rect;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Thickness = System.Windows.Thickness;
using Brush = System.Drawing.Brush;
using Brushes = System.Drawing.Brushes;
using Pen = System.Drawing.Pen;
using Pens = System.Drawing.Pens;

namespace sydetro.Type
{
    /// <summary>
    /// 유저가 정의한 ItemPaint 이벤트 함수에서 사용되는 인수를 담당하며
    /// 자동으로 여기서 스크린과 음식점의 픽셀을 계산하고 
    /// 국경을 벗어난 점들을 제거하는 작업을 한다.
    /// 이 이벤트는(ItemPaint) 1) 칸 셀당 2,3,4) 음식점 세 번 계산되며 
    /// 해당 구역은 DrawingItemType 열를 사용해 Command 필드에 정의되어있다.
    /// 그러나 매칭송 _DrawingTargetMode는 별도 처리되며 Render일 경우
    /// 실제 출력 버퍼에 그리지 않고 전체 범위를 계산하여 각 그래프의 상대픽셀을
    /// 계산하여 스크롤픽셀 계산 및 최대값 최소값 계산까지 맡는다.
    /// 그러나 Preview일 경우 MainPaint 모드와 같이 전체 범위가 계산되거나 Grid일 경우 
    /// 본 셀만 그려지게 되며 WPFControl 클래스와(gr) 이벤트의 DrawingContext에서 바로 그려낸다.
    /// </summary>
    public partial class ItemPaintArgs : EventArgs
    {

        //3D Graphs
        Graph3DVector InitCamera;
        /// <summary>
        /// The camera position starts as NaN on all three axes; NaN compares unequal to every
        /// value, itself included, so any test on it has to use an IsNaN check rather than ==.
        /// </summary>
        Graph3DVector _CamPosition = new Graph3DVector(double.NaN, double.NaN, double.NaN);
        PointF _MovePoint;
        float _ZoomRate = 1.1f;
        float InitZoom = 1f;
        float _ZOOM = 1f;
        Graph3DVector DispDirectionH = new Graph3DVector(0, 0, 0);
        Graph3DVector DispDirectionW = new Graph3DVector(0, 0, 0);
        Graph3DVector UpperDirection = new Graph3DVector(0, 1, 0);
        Graph3DVector CamDirection = new Graph3DVector(0, 0, 0);
        /// <summary>
        /// While isLimitterCalcul is false, the AddPointAndZoomSize overloads skip the limiter
        /// offset and scale and use the plain zoom values. CalX, CalY, AddPointAndNoZoomSize and
        /// FillRectangleNoZoom still apply LX/LW because they read those properties directly.
        /// </summary>
        public void SetNoLimit()
        {
            isLimitterCalcul = false;
        }

        /// <summary>
        /// Turns limiter handling in AddPointAndZoomSize back on. The third SetLimit overload also
        /// ends by setting the flag to true, so a SetNoLimit made before that call does not survive
        /// it.
        /// </summary>
        public void ResetNoLimit()
        {
            isLimitterCalcul = true;
        }

        /// <summary>
        /// For each value in PointList, draws two black 1-pixel 3D lines from a corner point on
        /// that axis plane, one along each of the other two axes, each spanning from minus half to
        /// plus half of the matching DeltaX, DeltaY or DeltaZ. Example for X with DeltaY = 10 and
        /// DeltaZ = 4 at value 3: lines from (3,-5,-2) to (3,5,-2) and from (3,-5,-2) to (3,-5,2).
        /// An empty list draws nothing, and an axis outside X, Y and Z falls to default and draws
        /// nothing.
        /// </summary>
        void DrawPlaneGridLog(List<float> PointList, Graph3DAxies Axies)
        {
            switch (Axies)
            {
                case Graph3DAxies.X:
                    {
                        foreach (var item in PointList)
                        {
                            var pt1 = new Graph3DVector(item, -DeltaY / 2, -DeltaZ / 2);
                            var pt2 = new Graph3DVector(item, DeltaY / 2, -DeltaZ / 2);
                            var pt3 = new Graph3DVector(item, -DeltaY / 2, DeltaZ / 2);

                            DrawLine3D(pt1, pt2, new Pen(Brushes.Black, 1f));
                            DrawLine3D(pt1, pt3, new Pen(Brushes.Black, 1f));
                        }
                    }
                    break;
                case Graph3DAxies.Y:
                    {
                        foreach (var item in PointList)
                        {
                            var pt1 = new Graph3DVector(-DeltaX / 2, item, -DeltaZ / 2);
                            var pt2 = new Graph3DVector(DeltaX / 2, item, -DeltaZ / 2);
                            var pt3 = new Graph3DVector(-DeltaX / 2, item, DeltaZ / 2);

                            DrawLine3D(pt1, pt2, new Pen(Brushes.Black, 1f));
                            DrawLine3D(pt1, pt3, new Pen(Brushes.Black, 1f));
                        }
                    }
                    break;
                case Graph3DAxies.Z:
                    {
                        foreach (var item in PointList)
                        {
                            var pt1 = new Graph3DVector(-DeltaX / 2, -DeltaY / 2, item);
                            var pt2 = new Graph3DVector(-DeltaX / 2, DeltaY / 2, item);
                            var pt3 = new Graph3DVector(DeltaX / 2, -DeltaY / 2, item);

                            DrawLine3D(pt1, pt2, new Pen(Brushes.Black, 1f));
                            DrawLine3D(pt1, pt3, new Pen(Brushes.Black, 1f));
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Classifies a min/max pair by sign, testing in order: inverted range, Min exactly zero,
        /// Max exactly zero, same sign, then mixed sign. Because Min == 0 is checked first, Min =
        /// Max = 0 yields ZTP, not MTZ. Example: Min = -5, Max = -1 gives a product of 5 with Min
        /// negative, so MTM. Min = 1, Max = 1 gives PTP.
        /// </summary>
        Graph3DLogScaleRange GetScaleRange(float Min, float Max)
        {
            Graph3DLogScaleRange retVal = Graph3DLogScaleRange.PTP;
            if (Max < Min)
            {
                retVal = Graph3DLogScaleRange.InvalidRange;
            }
            else
            {
                if (Min == 0)
                {
                    retVal = Graph3DLogScaleRange.ZTP;
                }
                else if (Max == 0)
                {
                    retVal = Graph3DLogScaleRange.MTZ;
                }
                else if (Min * Max > 0)
                {
                    if (Min > 0)
                    {
                        retVal = Graph3DLogScaleRange.PTP;
                    }
                    else
                    {
                        retVal = Graph3DLogScaleRange.MTM;
                    }
                }
                else
                {
                    // Reached only when neither bound is zero and the product is negative, i.e.
                    // the signs differ: Min = -2, Max = 5 gives -10 and lands here.
                    retVal = Graph3DLogScaleRange.MTP;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Any axis value other than X, Y or Z returns 0 rather than throwing; VirtMax below
        /// follows the same rule.
        /// </summary>
        public float VirtMin(Graph3DAxies A)
        {
            switch (A)
            {
                case Graph3DAxies.X:
                    return VirtXmin;
                case Graph3DAxies.Y:
                    return VirtYmin;
                case Graph3DAxies.Z:
                    return VirtZmin;
            }
            return 0;
        }

        public float VirtMax(Graph3DAxies A)
        {
            switch (A)
            {
                case Graph3DAxies.X:
                    return VirtXMax;
                case Graph3DAxies.Y:
                    return VirtYMax;
                case Graph3DAxies.Z:
                    return VirtZMax;
            }
            return 0;
        }

        #region "# 생성자 #"


        /// <summary>
        /// 지원 클래스 생성
        /// </summary>
        public ItemPaintArgs()
        {
            BaseInit();
        }

        /// <summary>
        /// 그리드 위젯 클래스 생성 By 메인 폼
        /// </summary>
        /// <param name="m_Row"></param>
        /// <param name="_g"></param>
        /// <param name="_ColumnRect"></param>
        public ItemPaintArgs(GraphicData m_Data, Graphics _g, Rect _ColumnRect, int m_Column, int m_Row)
        {
            _DrawingTargetMode = m_Data.Mode;
            gData = m_Data;
            g = _g;
            // The Key puts the row first even though the parameters list the column first: row 3,
            // column 5 gives "3x5".
            Key = m_Row.ToString() + "x" + m_Column.ToString();
            SourceRect = _ColumnRect;
            Column = m_Column;
            Row = m_Row;
            ItemType = DrawingItemType.GridItem;
            DrawType = BDEditorDrawTypes.GDI;
            BaseInit();
        }


        /// <summary>
        /// ZX and ZY read gData on every access, so they need gData to be assigned; after the
        /// parameterless constructor it is still null and the access throws a
        /// NullReferenceException.
        /// </summary>
        public double ZX
        {
            get { return gData.ZoomX; }
        }

        public double ZY
        {
            get { return gData.ZoomY; }
        }



        /// <summary>
        /// 음식점 프레임 그리는 생성자 By 그래픽 렌더러 클래스
        /// </summary>
        /// <param name="m_Row"></param>
        /// <param name="_g"></param>
        /// <param name="_ColumnRect"></param>
        public ItemPaintArgs(GraphicData m_Data, Graphics _g, DrawingItemType _ItemType, Rect _RealRect, MathMainData _MathData)
        {
            _DrawingTargetMode = m_Data.Mode;
            gData = m_Data;
            g = _g;
            Key = "";
            SourceRect = _RealRect;
            ItemType = _ItemType;
            MathData = _MathData;
            DrawType = BDEditorDrawTypes.GDI;
            BaseInit();
        }

        /// <summary>
        /// 개편된 WPFControl 클래스의 생성자 By 그래픽 렌더러 클래스
        /// </summary>
        /// <param name="m_Row"></param>
        /// <param name="_g"></param>
        /// <param name="_ColumnRect"></param>
        public ItemPaintArgs(GraphicData m_Data,
                            DrawingContext m_grWPF,
                            BDEditorViewTypes m_isPreviewDrawing,
                            Action<List<Geometry>> m_itemGeometry,
                            MathMainData _MathData = null)
        {
            _DrawingTargetMode = m_Data.Mode;
            gData = m_Data;
            gr = m_grWPF;
            Key = "";
            // The WPF constructor takes its source rectangle from gData.RealRect and starts with
            // ItemType BeforeFullArea. g stays null, so when m_grWPF is not null the drawing
            // helpers take the WPF branch through gr.
            SourceRect = gData.RealRect;
            ItemType = DrawingItemType.BeforeFullArea;
            MathData = _MathData;
            DrawType = BDEditorDrawTypes.WPF;
            isPreviewDrawing = m_isPreviewDrawing;
            itemGeometry = m_itemGeometry;

            BaseInit();
        }


        #endregion

        /// <summary>
        /// Every constructor ends by calling this, so InitSegement runs after the fields that
        /// constructor assigns.
        /// </summary>
        void BaseInit()
        {
            InitSegement();
        }


        /// <summary>
        /// Scales the position by the zoom and shifts it by gData.Rectangle's top-left corner; the
        /// size is only scaled. Example: X = 10, ZoomX = 2, Rectangle.Left = 5 gives screen X 25,
        /// and a width of 8 becomes 16. Unlike AddPointAndZoomSize, no limiter offset or scale is
        /// applied.
        /// </summary>
        public Rect GetScreenRect(Rect rect)
        {
            return new Rect(
                rect.X * gData.ZoomX + gData.Rectangle.Left,
                rect.Y * gData.ZoomY + gData.Rectangle.Top,
                rect.Width * gData.ZoomX,
                rect.Height * gData.ZoomY);
        }

        public Point GetScreenPoint(Point point)
        {
            return new Point(
                point.X * gData.ZoomX + gData.Rectangle.Left,
                point.Y * gData.ZoomY + gData.Rectangle.Top);
        }


        /// <summary>
        /// Returns false only when the rectangle, after GetScreenRect, lies wholly beyond one side
        /// of 0..VisibleSize. A rectangle that just touches an edge or partly overlaps the view
        /// still counts as visible.
        /// </summary>
        public bool isVisibleSourceRect(Rect source)
        {
            Rect screen = GetScreenRect(source);

            if (screen.Right < 0 || screen.Left > gData.VisibleSize.Width 
                || screen.Bottom < 0 || screen.Top > gData.VisibleSize.Height)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same whole-outside test as isVisibleSourceRect, but for a rectangle that is already in
        /// screen pixels, so no transform is applied first.
        /// </summary>
        public bool isVisibleScreenRect(Rect rect)
        {
            if (rect.Right < 0 || rect.Left > gData.VisibleSize.Width
                || rect.Bottom < 0 || rect.Top > gData.VisibleSize.Height)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Edges are inclusive: a point at exactly 0 or exactly VisibleSize.Width is treated as
        /// visible.
        /// </summary>
        public bool isVisibleScreenPt(Point pt)
        {
            if (pt.X < 0 || pt.X > gData.VisibleSize.Width
                 || pt.Y < 0 || pt.Y > gData.VisibleSize.Height)
            {
                return false;
            }

            return true;
        }

        public bool isVisibleScreenPt(PointF pt)
        {
            if (pt.X < 0 || pt.X > gData.VisibleSize.Width
                 || pt.Y < 0 || pt.Y > gData.VisibleSize.Height)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Trivial rejection test that returns false only when both endpoints lie beyond the same
        /// edge of the visible area. A segment whose endpoints sit outside two different edges,
        /// such as (-10, 5) to (5, -10), returns true even though it passes outside the corner, so
        /// the answer errs toward drawing.
        /// </summary>
        public bool isVisibleScreenLine(PointF pt1, PointF pt2)
        {
            if (pt1.X < 0 && pt2.X < 0
                || pt1.X > gData.VisibleSize.Width && pt2.X > gData.VisibleSize.Width
                || pt1.Y < 0 && pt2.Y < 0
                || pt1.Y > gData.VisibleSize.Height && pt2.Y > gData.VisibleSize.Height)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same same-side test as the PointF overload, for WPF points.
        /// </summary>
        public bool isVisibleScreenLine(Point pt1, Point pt2)
        {
            if (pt1.X < 0 && pt2.X < 0
                || pt1.X > gData.VisibleSize.Width && pt2.X > gData.VisibleSize.Width
                || pt1.Y < 0 && pt2.Y < 0
                || pt1.Y > gData.VisibleSize.Height && pt2.Y > gData.VisibleSize.Height)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Pure scale with no offset from gData.Rectangle, so results are distances from the
        /// drawing origin rather than screen positions.
        /// </summary>
        public double Trans_SourceToPixelX(double sourcex)
        {
            double returnf = 0;
            returnf = sourcex * gData.ZoomX;

            return returnf;
        }
        public double Trans_SourceToPixelY(double sourcey)
        {
            double returnf = 0;
            returnf = sourcey * gData.ZoomY;
            return returnf;
        }
        /// <summary>
        /// Divides by the same zoom that Trans_SourceToPixelX multiplies by. A zoom of zero gives
        /// infinity or NaN under double arithmetic.
        /// </summary>
        public double Trans_PixelToSourceX(double pixelx)
        {
            double returnf = 0;
            returnf = pixelx / gData.ZoomX;
            return returnf;
        }
        public double Trans_PixelToSourceY(double pixely)
        {
            double returnf = 0;
            returnf = pixely / gData.ZoomY;
            return returnf;
        }

        /// <summary>
        /// Negates the value when MathData.ReverseX is set, so 3 becomes -3; FillRectangleMATH uses
        /// this and MY before mapping its offsets.
        /// </summary>
        public double MX(double source)
        {
            double retV = source;
            if (MathData.ReverseX) retV = -source;
            return retV;
        }

        public double MY(double source)
        {
            double retV = source;
            if (MathData.ReverseY) retV = -source;
            return retV;
        }






        /// <summary>
        /// Pairs the two axis mappings; through Trans_MathToSourceY the Y result is flipped, so
        /// larger math values land higher on screen.
        /// </summary>
        public Point Trans_MathToSource(double xValue, double yValue)
        {

            return new Point(Trans_MathToSourceX(xValue), Trans_MathToSourceY(yValue));
        }

        /// <summary>
        /// Linearly maps the range xMin..xMax onto 0..RealSize.Width. Example: xMin = 0, xMax = 10
        /// and a width of 1000 give a ratio of 100, so 2.5 maps to 250. Values outside the range
        /// map outside 0..width without clamping.
        /// </summary>
        public double Trans_MathToSourceX(double Value)
        {
            double delta = Math.Abs(MathData.xMax - MathData.xMin);
            double Ratio = gData.RealSize.Width / 1d / delta;
            return Ratio * (Value - MathData.xMin);
        }

        /// <summary>
        /// Inverse of Trans_MathToSourceX with the same ratio: with the range above, 250 returns
        /// 250 / 100 + 0 = 2.5.
        /// </summary>
        public double Trans_SourceToMathX(double Value)
        {
            double retV = 0;
            double delta = Math.Abs(MathData.xMax - MathData.xMin);
            double Ratio = gData.RealSize.Width / 1d / delta;
            retV = Value / Ratio + MathData.xMin;
            return retV;
        }

        /// <summary>
        /// DateTime version of the mapping, computed in ticks. A range of exactly one day spread
        /// over a width of 1000 puts noon at 500.
        /// </summary>
        public double Trans_MathToSourceX(DateTime Value)
        {
            double delta = Math.Abs(MathData.xdtMax.Ticks - MathData.xdtMin.Ticks);
            double Ratio = gData.RealSize.Width / 1d / delta;
            return Ratio * (Value.Ticks - MathData.xdtMin.Ticks);
        }

        /// <summary>
        /// Inverse of the DateTime X mapping. A NaN or infinite result leaves the tick count at 0,
        /// which is DateTime.MinValue. Finite results are clamped to the MinValue..MaxValue tick
        /// range so the DateTime constructor gets a valid count; dtMax only holds each bound in
        /// turn.
        /// </summary>
        public DateTime Trans_SourceToMathXdt(double XPos)
        {
            double delta = Math.Abs(MathData.xdtMax.Ticks - MathData.xdtMin.Ticks);
            double Ratio = gData.RealSize.Width / 1d / delta;
            double retV = XPos / Ratio + MathData.xdtMin.Ticks;
            long strint = 0;
            if (retV.isNaNOrInfinity())
            {
            }
            else
            {
                strint = (long)retV;
            }
            DateTime dtMax = DateTime.MaxValue;
            if (dtMax.Ticks < strint)
            {
                dtMax = DateTime.MaxValue;
                strint = dtMax.Ticks;
            }
            dtMax = DateTime.MinValue;
            if (dtMax.Ticks > strint)
            {
                dtMax = DateTime.MinValue;
                strint = dtMax.Ticks;
            }

            return new DateTime(strint);
        }

        /// <summary>
        /// Same linear mapping, but against an explicit range instead of MathData's xMin and xMax.
        /// </summary>
        public double Trans_MathToSourceX(double Value, double xMin, double xMax)
        {
            double delta = Math.Abs(xMax - xMin);
            double Ratio = gData.RealSize.Width / 1d / delta;
            return Ratio * (Value - xMin);
        }

        public double Trans_MathToSourceX(DateTime Value, DateTime xMin, DateTime xMax)
        {
            double delta = Math.Abs(xMax.Ticks - xMin.Ticks);
            double Ratio = gData.RealSize.Width / 1d / delta;
            return Ratio * (Value.Ticks - xMin.Ticks);
        }

        /// <summary>
        /// Maps onto 0..RealSize.Height, then subtracts the result from the height because screen Y
        /// grows downward. With yMin = 0, yMax = 10 and a height of 1000, the value 8 gives 1000 -
        /// 800 = 200, and yMin itself lands on the bottom edge at 1000.
        /// </summary>
        public double Trans_MathToSourceY(double Value)
        {
            double delta = Math.Abs(MathData.yMax - MathData.yMin);
            double Ratio = gData.RealSize.Height / 1d / delta;
            double retV = Ratio * (Value - MathData.yMin);
            return gData.RealSize.Height - retV;
        }

        public double Trans_SourceToMathY(double Value)
        {
            double retV = 0;
            double delta = Math.Abs(MathData.yMax - MathData.yMin);
            double Ratio = gData.RealSize.Height / 1d / delta;
            // This inverse undoes the flip in Trans_MathToSourceY. A source value of 750
            // gives 2.5.
            retV = (gData.RealSize.Height - Value) / Ratio + MathData.yMin;
            return retV;
        }

        /// <summary>
        /// Tick-based Y mapping with the same flip: ydtMin lands at RealSize.Height and ydtMax at
        /// 0.
        /// </summary>
        public double Trans_MathToSourceY(DateTime Value)
        {
            double delta = Math.Abs(MathData.ydtMax.Ticks - MathData.ydtMin.Ticks);
            double Ratio = gData.RealSize.Height / 1d / delta;
            double retV = Ratio * (Value.Ticks - MathData.ydtMin.Ticks);
            return gData.RealSize.Height - retV;
        }

        /// <summary>
        /// Flipped Y mapping against an explicit range; the DateTime overload below does the same
        /// in ticks.
        /// </summary>
        public double Trans_MathToSourceY(double Value, double yMin, double yMax)
        {
            double delta = Math.Abs(yMax - yMin);
            double Ratio = gData.RealSize.Height / 1d / delta;
            double retV = Ratio * (Value - yMin);
            return gData.RealSize.Height - retV;
        }

        public double Trans_MathToSourceY(DateTime Value, DateTime yMin, DateTime yMax)
        {
            double delta = Math.Abs(yMax.Ticks - yMin.Ticks);
            double Ratio = gData.RealSize.Height / 1d / delta;
            double retV = Ratio * (Value.Ticks - yMin.Ticks);
            return gData.RealSize.Height - retV;
        }

        /// <summary>
        /// Inverse of the DateTime Y mapping: the flip is undone first by subtracting from the
        /// height. NaN or infinity falls back to tick 0, and the result is clamped to the valid
        /// DateTime tick range.
        /// </summary>
        public DateTime Trans_SourceToMathYdt(double YPos)
        {
            double retV = 0;
            double delta = Math.Abs(MathData.ydtMax.Ticks - MathData.ydtMin.Ticks);
            double Ratio = gData.RealSize.Height / 1d / delta;
            retV = (gData.RealSize.Height - YPos) / Ratio + MathData.ydtMin.Ticks;
            long strint = 0;
            if (retV.isNaNOrInfinity())
            {
            }
            else
            {
                strint = (long)retV;
            }
            if (strint > DateTime.MaxValue.Ticks) strint = DateTime.MaxValue.Ticks;
            if (strint < DateTime.MinValue.Ticks) strint = DateTime.MinValue.Ticks;
            return new DateTime(strint);
        }

        /// <summary>
        /// Draws both axis rulers with the default pens: silver for small ticks, gray for middle
        /// ticks and black for large ticks.
        /// </summary>
        public void DrawAxisRullerMATH(double CenterX, double CenterY, double small, double Large, double measPTSize)
        {
            DrawAxisRullerMATH(CenterX, CenterY, small, Large, measPTSize, Pens.Silver, Pens.Gray, Pens.Black);
        }
        public void DrawAxisRullerMATH(double CenterX, double CenterY, double small, double Large, double measPTSize, Pen smallPen, Pen middlePen, Pen largePen)
        {
            //CenterX,CenterY는 좌표의 시작 위치
            //small : 스몰룰러의 기준
            //Large : 라지룰러의 기준
            //measPTSize : 경계선 측정치

            DrawXAxisRullerMATH(CenterX, CenterY, small, Large, measPTSize, smallPen, middlePen, largePen);
            DrawYAxisRullerMATH(CenterX, CenterY, small, Large, measPTSize, smallPen, middlePen, largePen);

        }

        /// <summary>
        /// Steps outward from CenterX by small in both directions, drawing vertical ticks until
        /// MathData.xMax or xMin is passed; no tick is drawn at the centre itself. Tick number i+1
        /// that is a multiple of Large gets largePen, and a multiple of Large/2 truncated to int
        /// gets middlePen. Example: small = 1, Large = 10, measPTSize = 2 makes ticks 10 and 20
        /// large with half-length 3, ticks 5 and 15 middle with half-length 1.6, and the rest small
        /// with half-length 1.
        /// </summary>
        public void DrawXAxisRullerMATH(double CenterX, double CenterY, double small, double Large, double measPTSize, Pen smallPen, Pen middlePen, Pen largePen)
        {

            double fontsize = 1;
            int i = 0;
            double trans = CenterX + small;
            // The bound is tested after the step, so each tick after the first lies within the
            // range, while the first tick at CenterX + small is drawn even if it already exceeds
            // xMax.
            do
            {
                double MeasRange = (double)measPTSize;
                Pen pSel = smallPen;

                if ((i + 1) % (Large) == 0)
                {
                    pSel = largePen;
                    MeasRange = (double)measPTSize * 1.5 * fontsize;
                }
                else if ((i + 1) % ((int)(Large / 2)) == 0)
                {
                    pSel = middlePen;
                    MeasRange = (double)measPTSize * 0.8 * fontsize;
                }
                else
                {
                    MeasRange = (double)measPTSize * 0.5 * fontsize;
                }

                DrawLineMATH(pSel
                                , trans, CenterY - MeasRange
                                , trans, CenterY + MeasRange);

                trans += small;
                i++;
                if (trans > MathData.xMax) break;

            } while (true);



            // The counter restarts for the negative side, so tick classes count outward from the
            // centre in the same way on both sides.
            i = 0;
            trans = CenterX - small;
            do
            {
                double MeasRange = (double)measPTSize;
                Pen pSel = smallPen;

                if ((i + 1) % (Large) == 0)
                {
                    pSel = largePen;
                    MeasRange = (double)measPTSize * 1.5 * fontsize;
                }
                else if ((i + 1) % ((int)(Large / 2)) == 0)
                {
                    pSel = middlePen;
                    MeasRange = (double)measPTSize * 0.8 * fontsize;
                }
                else
                {
                    MeasRange = (double)measPTSize * 0.5 * fontsize;
                }


                DrawLineMATH(pSel
                                , trans, CenterY - MeasRange
                                , trans, CenterY + MeasRange);

                trans -= small;
                i++;
                if (trans < MathData.xMin) break;

            } while (true);

        }

        /// <summary>
        /// Y counterpart of DrawXAxisRullerMATH: it draws horizontal ticks centred on CenterX,
        /// stepping from CenterY until yMax or yMin is passed, with the same pen and length
        /// classes.
        /// </summary>
        public void DrawYAxisRullerMATH(double CenterX, double CenterY, double small, double Large, double measPTSize, Pen smallPen, Pen middlePen, Pen largePen)
        {

            int i = 0;
            double fontsize = 1;


            double trans = CenterY + small;
            do
            {
                double MeasRange = (double)measPTSize;
                Pen pSel = smallPen;

                if ((i + 1) % (Large) == 0)
                {
                    pSel = largePen;
                    MeasRange = (double)measPTSize * 1.5 * fontsize;
                }
                else if ((i + 1) % ((int)(Large / 2)) == 0)
                {
                    pSel = middlePen;
                    MeasRange = (double)measPTSize * 0.8 * fontsize;
                }
                else
                {
                    MeasRange = (double)measPTSize * 0.5 * fontsize;
                }

                DrawLineMATH(pSel
                                , CenterX - MeasRange, trans
                                , CenterX + MeasRange, trans);

                trans += small;
                i++;
                if (trans > MathData.yMax) break;

            } while (true);



            // Negative Y side, with the counter reset and the same draw-then-step-then-test order
            // as the positive side.
            i = 0;
            trans = CenterY - small;
            do
            {
                double MeasRange = (double)measPTSize;
                Pen pSel = smallPen;

                if ((i + 1) % (Large) == 0)
                {
                    pSel = largePen;
                    MeasRange = (double)measPTSize * 1.5 * fontsize;
                }
                else if ((i + 1) % ((int)(Large / 2)) == 0)
                {
                    pSel = middlePen;
                    MeasRange = (double)measPTSize * 0.8 * fontsize;
                }
                else
                {
                    MeasRange = (double)measPTSize * 0.5 * fontsize;
                }


                DrawLineMATH(pSel
                                , CenterX - MeasRange, trans
                                , CenterX + MeasRange, trans);

                trans -= small;
                i++;
                if (trans < MathData.yMin) break;

            } while (true);
        }


        /// <summary>
        /// 그래픽 월드의 픽셀을 리얼 픽셀의 픽셀로 전환시킴
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public Point MeasurePoint(Point pt)
        {

            // Removes the zoom and applies the limiter scale, without touching any offset: ZoomX =
            // 2 and LW = 0.5 turn X = 100 into 25.
            return new Point(pt.X / gData.ZoomX * LW, pt.Y / gData.ZoomY * LH);
        }

        /// <summary>
        /// 그래픽 월드의 픽셀을 리얼 픽셀의 픽셀로 전환시킴
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public Point MeasurePoint(PointF pt)
        {
            return MeasurePoint(pt.ToWPFPoint());
        }

        /// <summary>
        /// Scalar form of MeasurePoint's X scaling: Value / ZoomX × LW.
        /// </summary>
        public double MeasureWidth(double Value)
        {
            return Value / gData.ZoomX * LW;
        }

        /// <summary>
        /// 그래픽 월드의 픽셀을 리얼 픽셀의 픽셀로 전환시킴
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public double MeasureHeight(double Value)
        {
            return Value / gData.ZoomY * LH;
        }


        /// <summary>
        /// 필 사각형으로 채움
        /// </summary>
        /// <param name="brush"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public Rect FillRectangle(Brush brush, Rect rect, bool isDirect = false)
        {
            // Starts from an empty Rect, so a null brush or a zero or negative size returns a
            // rectangle at the origin with no size and draws nothing.
            Rect retRect = new Rect();
            try
            {
                if (brush == null) return retRect;
                if (rect.Height <= 0 || rect.Width <= 0) return retRect;

                // With isDirect the rectangle is taken as already in screen pixels. Otherwise it
                // goes through AddPointAndZoomSize, which also adds the limiter terms when the
                // limiter is active.
                if (isDirect) {
                    retRect = rect;
                }
                else {
                    retRect = AddPointAndZoomSize(rect, gData.Rectangle.X
                                , gData.Rectangle.Y
                                , gData.ZoomX
                                , gData.ZoomY);
                }

                // Culling happens after the transform, and the computed rectangle is returned even
                // when it is off screen, so callers still get its position.
                if (CheckVisibleScreenLine)
                {
                    if (!isVisibleScreenRect(retRect)) return retRect;
                }

                // A set WPF DrawingContext takes precedence over the GDI+ Graphics; the GDI+
                // branch relies on g being set.
                if (gr != null)
                {
                    gr.DrawRectangle(TransWPFBrush(brush), null, retRect);
                }
                else
                {
                    RectangleF r1 = retRect.ToRectangleF();
                    if (brush != null)
                    {
                        // An exact type check sends TextureBrush to CoreFILLImage. Other brushes
                        // go through TransGDIBrush, which may also change r1 through its ref
                        // parameter, and the returned brush is released with BrushDispose after
                        // filling.
                        if (brush.GetType() == typeof(TextureBrush))
                        {
                            CoreFILLImage((TextureBrush)brush, retRect, FILLImageType.Rect);


                        }
                        else
                        {
                            Brush b1 = TransGDIBrush(brush, ref r1);
                            if (b1 != null)
                            {
                                g.FillRectangle(b1, r1);
                                BrushDispose(b1);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handed to the Exception helper with this method's name and do not
                // propagate; the caller then gets whatever retRect held when the failure occurred.
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return retRect;
        }



        /// <summary>
        /// Places the rectangle with zoom, limiter scale and both offsets, but keeps Width and
        /// Height as given, so a fixed pixel size is drawn at a zoomed location. Example: X = 10,
        /// ZoomX = 2, LW = 1, Rectangle.Left = 5, LX = 0 gives screen X 25 with the original width.
        /// The limiter terms apply whatever isLimitterCalcul holds.
        /// </summary>
        public Rect FillRectangleNoZoom(Brush brush, Rect rect)
        {
            Rect retRect = new Rect(rect.X * gData.ZoomX*LW + gData.Rectangle.Left + LX
                            , rect.Y * gData.ZoomY*LH + gData.Rectangle.Top + LY
                            , rect.Width
                            , rect.Height);

            try
            {
                if (CheckVisibleScreenLine)
                {
                    if (!isVisibleScreenRect(retRect)) return retRect;
                }

                if (gr != null)
                {
                    gr.DrawRectangle(TransWPFBrush(brush), null, retRect);
                }
                else
                {
                    RectangleF r1 = retRect.ToRectangleF();
                    if (brush != null)
                    {
                        if (brush.GetType() == typeof(TextureBrush))
                        {
                            CoreFILLImage((TextureBrush)brush, retRect, FILLImageType.Rect);



                        }
                        else
                        {
                            Brush b1 = TransGDIBrush(brush, ref r1);
                            g.FillRectangle(b1, r1);
                            BrushDispose(b1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return retRect;
        }

        /// <summary>
        /// Centres a DotSize square on (x, y) in source units before zooming: x = 10, y = 20,
        /// DotSize = 4 gives (8, 18, 4, 4).
        /// </summary>
        public Rect FillRectableDot(Brush brush, double x, double y, double DotSize)
        {
            double halfSize = DotSize / 2d;
            Rect dotRect = new Rect(x - halfSize, y - halfSize, DotSize, DotSize);
            return FillRectangle(brush, dotRect, false);
        }

        /// <summary>
        /// A null brush returns an empty Rect before the rectangle is even built.
        /// </summary>
        public Rect FillRectangle(Brush brush, double x, double y, double width, double height)
        {
            if (brush == null) return new Rect();
            return FillRectangle(brush, new Rect(x, y, width, height), false);
        }

        /// <summary>
        /// Converts the WPF brush to GDI+ with ToGDIBrush and reuses the GDI+ overload; the WPF
        /// drawing branch converts it back through TransWPFBrush.
        /// </summary>
        public Rect FillRectangle(System.Windows.Media.Brush brush, Rect rect)
        {
            return FillRectangle((Brush)brush.ToGDIBrush(), rect, false);
        }

        /// <summary>
        /// Treats gData.Rectangle's X and Y as math values: they pass through MX/MY for axis
        /// reversal and then the math-to-source mapping, so the Y offset is flipped against
        /// RealSize.Height. AddPointAndZoomSize then applies zoom and any active limiter, and
        /// isDirect stops FillRectangle from transforming the result a second time.
        /// </summary>
        public Rect FillRectangleMATH(Brush brush, Rect rect)
        {
            Rect retRect = AddPointAndZoomSize(rect, Trans_MathToSourceX(MX(gData.Rectangle.X))
                            , Trans_MathToSourceY(MY(gData.Rectangle.Y))
                            , gData.ZoomX
                            , gData.ZoomY);
            return FillRectangle(brush, retRect, true);
        }

        /// <summary>
        /// Column and Row are set only by the grid constructor and stay 0 for other items.
        /// </summary>
        public int Column = 0;
        public int Row = 0;
        /// <summary>
        /// gData stays null after the parameterless constructor; nearly every transform here reads
        /// it, so it must be assigned before those transforms are used.
        /// </summary>
        public GraphicData gData = null;
        /// <summary>
        /// Starts as a fresh instance, but the constructors that take a MathMainData overwrite it,
        /// with null when the WPF constructor's default argument is used, and the third SetLimit
        /// overload replaces it as well.
        /// </summary>
        public MathMainData MathData = new MathMainData();
        /// <summary>
        /// Copied from GraphicData.Mode in each constructor that takes one, and exposed read-only
        /// through DrawingTargetMode.
        /// </summary>
        PaintGraphicMode _DrawingTargetMode = PaintGraphicMode.MainPaint;
        public BDEditorDrawTypes DrawType = BDEditorDrawTypes.GDI;
        


        /// <summary>
        /// Drops SourceRect's position and keeps only its size, giving a rectangle anchored at (0,
        /// 0).
        /// </summary>
        public Rect Rectangle
        {
            get
            {
                return new Rect(0, 0, SourceRect.Width, SourceRect.Height);
            }
        }

        public PaintGraphicMode DrawingTargetMode
        {
            get
            {
                return _DrawingTargetMode;
            }
        }

        /// <summary>
        /// Returns the same gData instance rather than a copy, so changes through it reach this
        /// object's transforms.
        /// </summary>
        public GraphicData CalculatedData
        {
            get
            {
                return gData;
            }
        }

        /// <summary>
        /// Logical size of the limiter space: LW = LimitterRect.Width / LimitRatioW, so a 500-wide
        /// limiter with the default 1000 gives LW = 0.5.
        /// </summary>
        public double LimitRatioW = 1000d;
        public double LimitRatioH = 1000d;
        bool isLimitterCalcul = true;

        /// <summary>
        /// Sets the ratio to the limiter's own size, so LW and LH become 1 and only the LX/LY
        /// offset remains.
        /// </summary>
        public void SetLimit(Rect m_LimitterRect)
        {
            LimitterRect = m_LimitterRect;
            LimitRatioW = m_LimitterRect.Width;
            LimitRatioH = m_LimitterRect.Height;
        }

        /// <summary>
        /// With the default ratios of 1000, a 500 by 250 limiter gives LW = 0.5 and LH = 0.25.
        /// </summary>
        public void SetLimit(Rect m_LimitterRect, double m_LimitRatioW = 1000d, double m_LimitRatioH = 1000d)
        {
            LimitterRect = m_LimitterRect;
            LimitRatioW = m_LimitRatioW;
            LimitRatioH = m_LimitRatioH;
        }


        /// <summary>
        /// Stores the logical size in gData.RealSize as well, so the math mappings span the same
        /// space as the limiter ratios, and replaces MathData. GraphArea and LimitterRect both
        /// become the result of iasm.MathEx.Rect_MarginTrans on the limiter and margin. The four
        /// margin strips are cut from the rectangle as passed in: with (0,0,600,400) and a margin
        /// of 50 on each side, the left strip is (0,0,50,400) and the bottom strip is
        /// (0,350,600,50).
        /// </summary>
        public void SetLimit(Rect m_LimitterRect, 
            Thickness m_GraphMargin,
            MathMainData m_MathData, 
            double m_LimitRatioW = 1000d, double m_LimitRatioH = 1000d)
        {

            GraphMargin = m_GraphMargin;
            LimitRatioW = m_LimitRatioW;
            LimitRatioH = m_LimitRatioH;
            if (gData != null)
            {
                gData.RealSize = new Size(m_LimitRatioW,m_LimitRatioH);
            }
            MathData = m_MathData;

            GraphArea = LimitterRect = iasm.MathEx.Rect_MarginTrans(
                m_LimitterRect,
                GraphMargin);

            GraphLeftArea = new Rect(m_LimitterRect.X
                                    , m_LimitterRect.Y
                                    , GraphMargin.Left
                                    , m_LimitterRect.Height);

            GraphRightArea = new Rect(m_LimitterRect.Right - GraphMargin.Right
                                    , m_LimitterRect.Y
                                    , GraphMargin.Right
                                    , m_LimitterRect.Height);

            GraphTopArea = new Rect(m_LimitterRect.X
                                   , m_LimitterRect.Y
                                   , m_LimitterRect.Width
                                   , GraphMargin.Top);

            GraphBottomArea = new Rect(m_LimitterRect.X
                                    , m_LimitterRect.Bottom - GraphMargin.Bottom
                                    , m_LimitterRect.Width
                                    , GraphMargin.Bottom);

            // GraphArea_Raw is computed with the limiter off, so only gData's offset and zoom
            // apply to GraphArea. The flag is then set to true whatever it held before, and when
            // gData is null GraphArea_Raw keeps its previous value.
            isLimitterCalcul = false;
            if (gData != null)
            GraphArea_Raw = AddPointAndZoomSize(GraphArea
                            , gData.Rectangle.X
                            , gData.Rectangle.Y
                            , gData.ZoomX
                            , gData.ZoomY);

            isLimitterCalcul = true;


        }

        /// <summary>
        /// 그래픽 리미터를 전부 초기화시킴
        /// </summary>
        public void ClearLimit()
        {
            // A zero-width LimitterRect switches off every limiter term: LX and LY return 0, and
            // LW and LH return 1. GraphArea, GraphArea_Raw, GraphMargin and MathData are left
            // unchanged.
            LimitterRect = new Rect();
            GraphLeftArea = new Rect();
            GraphRightArea = new Rect();
            GraphTopArea = new Rect();
            GraphBottomArea = new Rect();
            LimitRatioW = 1000f;
            LimitRatioH = 1000f;
        }

        /// <summary>
        /// All four limiter properties test only LimitterRect.Width, so a limiter with a width but
        /// zero height still yields LH = 0. The offsets include the zoom: X = 50 with ZoomX = 2
        /// gives LX = 100.
        /// </summary>
        public double LX
        {
            get
            {
                if (LimitterRect.Width > 0)
                {
                    return LimitterRect.X * gData.ZoomX;
                }
                return 0;
            }
        }
        public double LY
        {
            get
            {
                if (LimitterRect.Width > 0)
                {
                    return LimitterRect.Y * gData.ZoomY;
                }
                return 0;
            }
        }
        /// <summary>
        /// Scale from logical to limiter units: a width of 500 with LimitRatioW 1000 gives 0.5.
        /// </summary>
        public double LW
        {
            get
            {
                if (LimitterRect.Width > 0)
                {
                    return LimitterRect.Width / LimitRatioW;
                }
                return 1;
            }
        }
        public double LH
        {
            get
            {
                if (LimitterRect.Width > 0)
                {
                    return LimitterRect.Height / LimitRatioH;
                }
                return 1;
            }
        }

        /// <summary>
        /// Offsets and scales with this instance's gData rectangle origin and zoom rather than with
        /// the gdata argument.
        /// </summary>
        public Rect AddPointAndZoomSize(Rect v, GraphicData gdata)
        {
            return AddPointAndZoomSize(v, gData.Rectangle.X
                                    , gData.Rectangle.Y
                                    , gData.ZoomX
                                    , gData.ZoomY);

        }


        /// <summary>
        /// 수정점...
        /// </summary>
        /// <param name="v"></param>
        /// <param name="addX"></param>
        /// <param name="addY"></param>
        /// <param name="zoomX"></param>
        /// <param name="zoomY"></param>
        /// <returns></returns>
        public Rect AddPointAndZoomSize(Rect v, double addX, double addY, double zoomX, double zoomY)
        {

            // When the limiter is active, its offset is added and its scale multiplied into the
            // zoom. Example: v.X = 200, addX = 10, zoomX = 2, limiter X = 50, width 500, ratio
            // 1000 gives LX = 100 and an effective zoom of 1, so X = 310 and a width of 40 stays
            // 40. With the limiter off, the same call gives 410 and 80.
            if (isLimitterCalcul)
            {
                if (LimitterRect.Width > 0)
                {
                    addX = addX + LX;
                    addY = addY + LY;
                    zoomX = zoomX * LW;
                    zoomY = zoomY * LH;
                }
            }
            return new Rect(v.X * zoomX + addX, v.Y * zoomY + addY, v.Width * zoomX, v.Height * zoomY);
        }

        /// <summary>
        /// Point form that, like the Rect form, reads this instance's gData rather than the gdata
        /// argument.
        /// </summary>
        public Point AddPointAndZoomSize(Point v, GraphicData gdata)
        {
            return AddPointAndZoomSize(v, gData.Rectangle.X
                                        , gData.Rectangle.Y
                                        , gData.ZoomX
                                        , gData.ZoomY);
        }

        public Point AddPointAndZoomSize(Point v, double addX, double addY, double zoomX, double zoomY)
        {
            if (isLimitterCalcul)
            {
                if (LimitterRect.Width > 0)
                {
                    addX = addX + LX;
                    addY = addY + LY;
                    zoomX = zoomX * LW;
                    zoomY = zoomY * LH;
                }
            }

            return new Point(v.X * zoomX + addX, v.Y * zoomY + addY);
        }

        /// <summary>
        /// Same transform as the Point overload, with the result narrowed to float for GDI+ use.
        /// </summary>
        public PointF AddPointFAndZoomSize(Point v, double addX, double addY, double zoomX, double zoomY)
        {
            if (isLimitterCalcul)
            {
                if (LimitterRect.Width > 0)
                {
                    addX = addX + LX;
                    addY = addY + LY;
                    zoomX = zoomX * LW;
                    zoomY = zoomY * LH;
                }
            }
            return new PointF((float)(v.X * zoomX + addX), (float)(v.Y * zoomY + addY));
        }


        /// <summary>
        /// Uses the same position formula as FillRectangleNoZoom and CalX/CalY and leaves the size
        /// unchanged. The limiter terms apply regardless of isLimitterCalcul.
        /// </summary>
        public Rect AddPointAndNoZoomSize(Rect rect)
        {
            Rect retRect = new Rect(rect.X * gData.ZoomX*LW + gData.Rectangle.Left + LX
                , rect.Y * gData.ZoomY*LH + gData.Rectangle.Top + LY
                , rect.Width
                , rect.Height);

            return retRect;



        }


        /// <summary>
        /// 리미터된 영역을 기준으로 영역을 계산함...
        /// </summary>
        /// <param name="source2D"></param>
        Point TransLimitPoint(Point Location)
        {
            // Maps a raw screen point back into the logical limiter space. It reads GraphArea_Raw,
            // which only the third SetLimit overload sets.
            double xValue = Location.X;
            double yValue = Location.Y;

            double tempX = TransLimitPointX(xValue);
            double tempY = TransLimitPointY(yValue);
            return new Point(tempX, tempY);
        }

        double TransLimitPointX(double Value)
        {
            // Example: GraphArea_Raw.X = 100, Width = 400 and LimitRatioW = 1000 map screen X 300
            // to 1000 × 200 / 400 = 500, while X 100 gives 0 and X 500 gives 1000.
            return LimitRatioW * (Value - GraphArea_Raw.X) / GraphArea_Raw.Width;
        }


        double TransLimitPointY(double Value)
        {
            // Unlike Trans_MathToSourceY, there is no flip here: the top of GraphArea_Raw maps to
            // 0.
            return LimitRatioH * (Value - GraphArea_Raw.Y) / GraphArea_Raw.Height;
        }
        double TransLimitPointXRaw(double LimitValue)
        {
            // Forward direction: the value is treated as a source X and passed through
            // AddPointAndZoomSize. The Y counterpart first runs its value through
            // Trans_MathToSourceY, so only the Y version expects a math value.
            return AddPointAndZoomSize(new Point(LimitValue, 0), gData).X;
        }
        double TransLimitPointXRawNoZoom(double LimitValue)
        {
            // Divides the whole screen position, offsets included, by ZoomX: 210 with ZoomX 2
            // gives 105.
            return TransLimitPointXRaw(LimitValue) / gData.ZoomX;
        }

        double TransLimitPointYRaw(double LimitValue)
        {
            return AddPointAndZoomSize(new Point(0, Trans_MathToSourceY(LimitValue)), gData).Y;
        }

        double TransLimitPointYRawNoZoom(double LimitValue)
        {
            return TransLimitPointYRaw(LimitValue) / gData.ZoomY;
        }

        /// <summary>
        /// Same position formula as AddPointAndZoomSize with gData's values, but the limiter terms
        /// always apply: Value 10, ZoomX 2, LW 1, Left 5 and LX 0 give 25.
        /// </summary>
        double CalX(double Value)
        {
            return Value * gData.ZoomX * LW + gData.Rectangle.Left + LX;
        }
        double CalY(double Value)
        {
            return Value*gData.ZoomY * LH + gData.Rectangle.Top + LY;
        }

        double RotateAngle = 0f;
        double RotateAddX = 0f;
        double RotateAddY = 0f;


        bool isRotate = false;


        float ScaleX = 0f;
        float ScaleY = 0f;
        bool isScale = false;

        public bool NoDrawingClip = false;

        /// <summary>
        /// 내장 폰트 최소 사이즈, 이 사이즈 이하로 글씨 출력이 되지 않음
        /// </summary>
     
        public float GDIFontHideSize = 4f;

        /// <summary>
        /// Xaml 중The 그래픽 렌더 타겟, Render 모드에서는 사용하지 않음
        /// </summary>
        public DrawingContext gr = null;

        /// <summary>
        /// WinForm/Gdi+ 렌더 중The 그래픽 렌더 타겟, Render 모드에서는 사용하지 않음
        /// </summary>
        public Graphics g = null;


        private Graphics Tempg = null;
        private Graphics Tempg1 = null;
        private Graphics Tempg2 = null;



        public List<string> VisibleKeys = new List<string>();
        public StringWriter VisibleKeysSTR = new StringWriter();



        public System.Drawing.Pen gdi_drawpen = null;
        public System.Windows.Media.Pen wpf_drawpen = null;


        public int AnyNewData = 0;

        /// <summary>
        /// Sorted by key with the default string comparer. Add with a key that is already present
        /// throws ArgumentException, while the indexer overwrites the existing entry.
        /// </summary>
        public List<ItemLocationInfo> List_Location_Info = new List<ItemLocationInfo>();
        public SortedList<string, ItemLocationInfo> ALL_Location_Info = new SortedList<string, ItemLocationInfo>();


        /// <summary>
        /// 뷰창에서 라인, 영역, 이미지가 보여야 하는가를 확인한다.
        /// </summary>
        public bool CheckVisibleScreenLine = true;


        int gridHeight = 80;
        int gridWidth = 48;
        int elementWidth = 10;


    }
}
