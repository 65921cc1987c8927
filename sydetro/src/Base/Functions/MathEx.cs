using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using sydetro.Base;
using System.Windows.Forms;
using System.Dynamic;
using System.Drawing;
using Point = System.Windows.Point;
namespace sydetro.Base.Functions
{
    /// <summary>
    /// This class holds instance geometry helpers that work on both WPF and System.Drawing types.
    /// The Drawing overloads convert to WPF points, compute, and convert back.
    /// </summary>
    public class MathEx : CBase
    {
        /// <summary>
        /// 값의 최소 & 최대 영역을 지정해 값을 보정합니다.
        /// </summary>
        /// <param name="Value_Minimum"></param>
        /// <param name="Value_Maximum"></param>
        /// <param name="Value_Real"></param>
        /// <returns></returns>
        public double Value_Fix(double Value_Minimum,
                         double Value_Maximum, double Value_Real)
        {
            // Values at or beyond a bound are replaced by that bound. For example, (0, 100, 150)
            // gives 100 and (0, 100, -5) gives 0.
            double result = Value_Real;
            if (Value_Real >= Value_Maximum)
                result = Math.Min(Value_Maximum, Value_Real);
            else if (Value_Real <= Value_Minimum)
                result = Math.Max(Value_Minimum, Value_Real);
            else
                result = Value_Real;

            return result;
        }
        /// <summary>
        /// 지정 영역안에 값이 포함되는지 검사
        /// </summary>
        /// <param name="Value_Real"></param>
        /// <param name="Value_Minimum"></param>
        /// <param name="Value_Maximum"></param>
        /// <returns></returns>
        public bool Value_Contain(double Value_Real, double Value_Minimum, double Value_Maximum)
        {
            bool result = false;
            // Both bounds are inclusive, so a value equal to the minimum or maximum counts as
            // contained.
            if (Value_Minimum <= Value_Real && Value_Real <= Value_Maximum)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Scale 영역 또는 Combo 영역에서 사용하는 
        /// Rate_Scale 값에 따른 간격 계산
        /// </summary>
        /// <param name="Scalar_Scale"></param>
        /// <param name="Number_Division"></param>
        /// <param name="Rate_Interval"></param>
        /// <returns></returns>
        /// <param name="IsEvenStartEnd"> 
        /// T : Scale 또는 Combo에서 마지막 영역이 빨리 멈추는 현상 발생
        /// </param>
        public double Interval_ToCalculate(double Scalar_Scale, int Number_Division, double Rate_Interval, bool IsEvenStartEnd)
        {
            double result = 0;
            // Rate_Interval is a percentage. Without IsEvenStartEnd the scale is split into
            // Number_Division−1 gaps, so the ends fall on the first and last division. For
            // example, scale 100, 5 divisions and rate 100 gives 25, or 20 when IsEvenStartEnd is
            // true.
            if (!IsEvenStartEnd)
                result = (Scalar_Scale / (Number_Division - 1)) * (Rate_Interval / 100);
            else
                result = (Scalar_Scale / Number_Division) * (Rate_Interval / 100);
            return result;
        }
        /// <summary>
        /// 점 2개로 사분면 계산
        /// Point.Empty 로 중심점 자동 생성 가능
        /// </summary>
        /// <param name="Centerpt"></param>
        /// <param name="Currentpt"></param>
        /// <returns></returns>
        public FourSideTypes FindFourSide(System.Windows.Point Centerpt, System.Windows.Point Currentpt)
        {
            FourSideTypes e4Side = FourSideTypes.None;

            double XPosition = 0;
            double YPosition = 0;
            // Y is subtracted in reverse, so upward on a y-down screen is positive. Side1 is
            // therefore upper-right. Points on an axis get the Side*X/Y* values, and an identical
            // point gives None.
            XPosition = (Currentpt.X) - (Centerpt.X);
            YPosition = (Centerpt.Y) - (Currentpt.Y);
            if (XPosition > 0 && YPosition > 0)
            {
                e4Side = FourSideTypes.Side1;
            }
            else if (XPosition < 0 && YPosition > 0)
            {
                e4Side = FourSideTypes.Side2;
            }
            else if (XPosition < 0 && YPosition < 0)
            {
                e4Side = FourSideTypes.Side3;
            }
            else if (XPosition > 0 && YPosition < 0)
            {
                e4Side = FourSideTypes.Side4;
            }
            else if (XPosition == 0 && YPosition > 0)
            {
                e4Side = FourSideTypes.SideYTop;
            }
            else if (XPosition == 0 && YPosition < 0)
            {
                e4Side = FourSideTypes.SideYBottom;
            }
            else if (YPosition == 0 && XPosition < 0)
            {
                e4Side = FourSideTypes.SideXLeft;
            }
            else if (YPosition == 0 && XPosition > 0)
            {
                e4Side = FourSideTypes.SideXRight;
            }
            else
            {
                e4Side = FourSideTypes.None;
            }

            return e4Side;
        }
        /// <summary>
        /// 점 2개로 사분면 계산
        /// Point.Empty 로 중심점 자동 생성 가능
        /// </summary>
        /// <param name="Centerpt"></param>
        /// <param name="Currentpt"></param>
        /// <returns></returns>
        public FourSideTypes FindFourSide(System.Drawing.PointF Centerpt, System.Drawing.PointF Currentpt)
        {
            // The Drawing points are converted to WPF points and the quadrant rule above applies
            // unchanged.
            return FindFourSide(Centerpt.ToWPFPoint(), Currentpt.ToWPFPoint());
        }
        /// <summary>
        /// 점 2개로 사분면 계산
        /// Point.Empty 로 중심점 자동 생성 가능
        /// </summary>
        /// <param name="Currentpt"></param>
        /// <returns></returns>
        public FourSideTypes FindFourSide(System.Drawing.Point Centerpt, System.Drawing.Point Currentpt)
        {
            return FindFourSide(new System.Windows.Point(Centerpt.X, Centerpt.Y), new System.Windows.Point(Currentpt.X, Currentpt.Y));
        }
        #region Point&Angle 2D
        /// <summary>
        /// 2점을 이용하여 그 2점사이의 각도를 계산 : 한면은 기존 값 뒷면은 +/- Zero임
        /// </summary>
        /// <returns>Radian</returns>
        public double Point_GradeRadian(System.Windows.Point m_StartPoint, System.Windows.Point m_EndPoint, AngleStart m_AngleStart, AngleCourse m_AngleCourse)
        {
            double m_Radian = 0;
            double m_finalRadian = 0;

            // Each case orders the atan2 differences so that a point lying exactly in the
            // AngleStart direction yields 0. For example, with Left, start (0,0) and end (-1,0)
            // give atan2(0,1) = 0. With Top, end (0,-1), which is above on a y-down screen, also
            // gives 0. Negating flips the sweep direction.
            switch (m_AngleCourse)
            {
                case AngleCourse.Clockwise:
                    switch (m_AngleStart)
                    {
                        case AngleStart.Left:
                            m_Radian = Math.Atan2(m_StartPoint.Y - m_EndPoint.Y, m_StartPoint.X - m_EndPoint.X);
                            break;
                        case AngleStart.Top:
                            m_Radian = Math.Atan2(m_StartPoint.X - m_EndPoint.X, m_StartPoint.Y - m_EndPoint.Y) * -1;
                            break;
                        case AngleStart.Right:
                            m_Radian = Math.Atan2(m_EndPoint.Y - m_StartPoint.Y, m_EndPoint.X - m_StartPoint.X);
                            break;
                        case AngleStart.Bottom:
                            m_Radian = Math.Atan2(m_EndPoint.X - m_StartPoint.X, m_EndPoint.Y - m_StartPoint.Y) * -1;
                            break;
                    }
                    break;
                case AngleCourse.CounterClockwise:
                    switch (m_AngleStart)
                    {
                        case AngleStart.Left:
                            m_Radian = Math.Atan2(m_StartPoint.Y - m_EndPoint.Y, m_StartPoint.X - m_EndPoint.X) * -1;
                            break;
                        case AngleStart.Top:
                            m_Radian = Math.Atan2(m_StartPoint.X - m_EndPoint.X, m_StartPoint.Y - m_EndPoint.Y);
                            break;
                        case AngleStart.Right:
                            m_Radian = Math.Atan2(m_EndPoint.Y - m_StartPoint.Y, m_EndPoint.X - m_StartPoint.X) * -1;
                            break;
                        case AngleStart.Bottom:
                            m_Radian = Math.Atan2(m_EndPoint.X - m_StartPoint.X, m_EndPoint.Y - m_StartPoint.Y);
                            break;
                    }
                    break;
            }

            // atan2 returns a value in (-π, π]. Negative values are moved up by 2π, so callers
            // always receive [0, 2π).
            if (m_Radian >= 0)
                m_finalRadian = m_Radian;
            else
                m_finalRadian = 2 * Math.PI + m_Radian;

            return m_finalRadian;
        }
        /// <summary>
        /// 2점을 이용하여 그 2점사이의 각도를 계산 : 한면은 기존 값 뒷면은 +/- Zero임
        /// </summary>
        /// <returns>Radian</returns>
        public double Point_GradeRadian(System.Drawing.PointF m_StartPoint, System.Drawing.PointF m_EndPoint, AngleStart m_AngleStart, AngleCourse m_AngleCourse)
        {
            return Point_GradeRadian(m_StartPoint.ToWPFPoint(), m_EndPoint.ToWPFPoint(), m_AngleStart, m_AngleCourse);
        }
        /// <summary>
        /// 2점을 이용하여 그 2점사이의 각도를 계산 : 기본 스타트 각도에서 +각도
        /// </summary>
        /// <returns>Angle</returns>
        public double Point_GradeAngle(System.Windows.Point m_StartPoint, System.Windows.Point m_EndPoint, AngleStart m_AngleStart, AngleCourse m_AngleCourse)
        {
            return iasm.MathEx.TriFunc_RadianToAngle(this.Point_GradeRadian(m_StartPoint, m_EndPoint, m_AngleStart, m_AngleCourse));
        }
        /// <summary>
        /// 2점을 이용하여 그 2점사이의 각도를 계산 : 기본 스타트 각도에서 +각도
        /// </summary>
        /// <returns>Angle</returns>
        public double Point_GradeAngle(System.Drawing.PointF StartPoint, System.Drawing.PointF EndPoint, AngleStart AngleStart, AngleCourse AngleCourse, double AngleOffset = 0)
        {
            // The offset is converted to radians and subtracted. TriFunc_RadianToAngle then wraps
            // the result. For example, a 10° grade with a 30° offset returns 340, not -20.
            double mRadian = Point_GradeRadian(StartPoint.ToWPFPoint(), EndPoint.ToWPFPoint(), AngleStart, AngleCourse);
            if (AngleOffset != 0)
            {
                double offset = TriFunc_AngleToRadian(AngleOffset);
                mRadian -= offset;
            }
            return iasm.MathEx.TriFunc_RadianToAngle(mRadian);
        }
        /// <summary>
        /// 2점을 이용하여 그 2점사이의 각도를 계산 : 기본 스타트 각도에서 +각도
        /// </summary>
        /// <returns>Angle</returns>
        public double Point_GradeAngle(System.Windows.Point StartPoint, System.Windows.Point EndPoint, AngleStart AngleStart = AngleStart.Right, AngleCourse AngleCourse = AngleCourse.Clockwise, double AngleOffset = 0)
        {
            double mRadian = Point_GradeRadian(StartPoint, EndPoint, AngleStart, AngleCourse);
            if (AngleOffset != 0)
            {
                double offset = TriFunc_AngleToRadian(AngleOffset);
                mRadian -= offset;
            }
            return iasm.MathEx.TriFunc_RadianToAngle(mRadian);
        }
        /// <summary>
        /// 2점을 이용하여 그 2점사이의 거리를 계산
        /// </summary>
        /// <returns>Length</returns>
        public double Point_LengthFromPoint(System.Windows.Point startPoint, System.Windows.Point endPoint)
        {
            double length = 0;
            length = Math.Sqrt(Math.Pow((endPoint.X - startPoint.X), 2) + Math.Pow((endPoint.Y - startPoint.Y), 2));
            return Math.Abs(length);
        }
        /// <summary>
        /// 2점을 이용하여 그 2점사이의 거리를 계산
        /// </summary>
        /// <returns>Length</returns>
        public double Point_LengthFromPoint(System.Drawing.PointF startPoint, System.Drawing.PointF endPoint)
        {
            return Point_LengthFromPoint(startPoint.ToWPFPoint(), endPoint.ToWPFPoint());
        }
        /// <summary>
        /// 2점을 이용하여 그 2점을 지난 직선의 중앙값을 계산
        /// </summary>
        /// <returns>Point</returns>
        public System.Windows.Point Point_CenterPoint(System.Windows.Point m_startPoint, System.Windows.Point m_endPoint)
        {
            return Point_InternalDivision(m_startPoint, m_endPoint, 1, 1);
        }
        /// <summary>
        /// 2점을 이용하여 그 2점을 지난 직선의 중앙값을 계산
        /// </summary>
        /// <returns>Point</returns>
        public System.Drawing.PointF Point_CenterPoint(System.Drawing.PointF m_startPoint, System.Drawing.PointF m_endPoint)
        {
            return Point_InternalDivision(m_startPoint.ToWPFPoint(), m_endPoint.ToWPFPoint(), 1, 1).ToPointF();
        }
        /// <summary>
        /// 두 점을 잇는 직선  위의 점 중 m : n 으로 내분하는 점의 좌표 계산
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="m_m"></param>
        /// <param name="m_n"></param>
        /// <returns></returns>
        public Point Point_InternalDivision(Point start, Point end, double m_m, double m_n)
        {
            // A zero weight on either side returns start. This also avoids a 0/0 when both weights
            // are zero. Negative weights are used by magnitude only. For example, start (0,0), end
            // (10,0), m=1, n=3 gives (2.5, 0). The point lies m parts from start toward end.
            if (m_m == 0 || m_n == 0) return start;

            double mm = Math.Abs(m_m);
            double mn = Math.Abs(m_n);
            double mr = Math.Abs(mm + mn);

            return new System.Windows.Point((mm * end.X + mn * start.X) / mr, (mm * end.Y + mn * start.Y) / mr);
        }
        /// <summary>
        /// 두 점을 잇는 직선  위의 점 중 m : n 으로 내분하는 점의 좌표 계산
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="iM_m"></param>
        /// <param name="iM_n"></param>
        /// <returns>Point</returns>
        public System.Drawing.PointF PointF_InternalDivision(Point start, Point end, double m_m, double m_n)
        {
            return ExtensionDrawing.ToPointF(Point_InternalDivision(start, end, m_m, m_n));
        }
        /// <summary>
        /// 두 점을 잇는 직선  위의 점 중 m : n 으로 내분하는 점의 좌표 계산
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="iM_m"></param>
        /// <param name="iM_n"></param>
        /// <returns>Point</returns>
        public System.Drawing.PointF PointF_InternalDivision(System.Drawing.PointF start, System.Drawing.PointF end, double m_m, double m_n)
        {
            return ExtensionDrawing.ToPointF(Point_InternalDivision(start.ToWPFPoint(), end.ToWPFPoint(), m_m, m_n));
        }
        /// <summary>
        /// 원점을 확장하여 새로 그 외부를 찍도록 생성
        /// </summary>
        /// <param name="m_m"></param>
        /// <param name="m_n"></param>
        /// <returns></returns>
        public System.Windows.Point Point_ExternalDivision(Point m_startPoint, Point m_endPoint, double m_m, double m_n)
        {
            double mm = Math.Abs(m_m);
            double mn = Math.Abs(m_n);
            // The weights are used by magnitude. The divisor is m−n, so equal weights divide by
            // zero and give infinite coordinates. For example, start (0,0), end (10,0), m=2, n=1
            // gives (20,0), which lies beyond end.
            double mr = mm - mn;
            double m20 = mn * m_startPoint.X;
            double m21 = mn * m_startPoint.Y;
            double m30 = mm * m_endPoint.X;
            double m31 = mm * m_endPoint.Y;
            return new System.Windows.Point((m30 - m20) / mr, (m31 - m21) / mr);
        }
        /// <summary>
        /// 원점을 확장하여 새로 그 외부를 찍도록 생성
        /// </summary>
        /// <param name="m_m"></param>
        /// <param name="m_n"></param>
        /// <returns></returns>
        public System.Drawing.PointF PointF_ExternalDivision(Point m_startPoint, Point m_endPoint, double m_m, double m_n)
        {
            return ExtensionDrawing.ToPointF(Point_ExternalDivision(m_startPoint, m_endPoint, m_m, m_n));
        }
        /// <summary>
        /// 원점을 확장하여 새로 그 외부를 찍도록 생성
        /// </summary>
        /// <param name="m_m"></param>
        /// <param name="m_n"></param>
        /// <returns></returns>
        public System.Drawing.PointF PointF_ExternalDivision(System.Drawing.PointF m_startPoint, System.Drawing.PointF m_endPoint, double m_m, double m_n)
        {
            return ExtensionDrawing.ToPointF(Point_ExternalDivision(m_startPoint.ToWPFPoint(), m_endPoint.ToWPFPoint(), m_m, m_n));
        }
        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 자표 계산
        /// </summary>
        /// <returns></returns>
        public System.Windows.Point Point_CenterPoint(System.Windows.Rect rect)
        {
            return this.Point_InternalDivision(rect.TopLeft, rect.BottomRight, 1, 1);
        }
        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 자표 계산
        /// </summary>
        /// <returns></returns>
        public System.Drawing.PointF Point_CenterPointF(System.Drawing.RectangleF rect)
        {
            return Point_InternalDivision(new System.Windows.Point(rect.Left, rect.Top), new System.Windows.Point(rect.Right, rect.Bottom), 1, 1).ToPointF();
        }
        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 자표 계산
        /// </summary>
        /// <returns>PointF</returns>
        public System.Drawing.PointF Point_CenterPointF(System.Drawing.Rectangle rect)
        {
            return Point_InternalDivision(new System.Windows.Point(rect.Left, rect.Top), new System.Windows.Point(rect.Right, rect.Bottom), 1, 1).ToPointF();
        }
        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 (Center Point) 계산 (반올림을 이용하지 않고, System.Int32 로 변환함)
        /// </summary>
        /// <param name="m_Point1"></param>
        /// <param name="m_Point2"></param>
        /// <returns></returns>
        public System.Drawing.PointF Point_RectangleCenterF(System.Windows.Rect rect)
        {

            return Point_RectangleCenter(rect).ToPointF();
        }

        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 (Center Point) 계산 (반올림을 이용하지 않고, System.Int32 로 변환함)
        /// </summary>
        /// <param name="m_Point1"></param>
        /// <param name="m_Point2"></param>
        /// <returns></returns>
        public System.Drawing.PointF Point_RectangleCenterF(System.Drawing.RectangleF rect)
        {

            return Point_RectangleCenter(rect.ToRect()).ToPointF();
        }

        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 (Point) 계산 (반올림을 이용하지 않고, System.Int32 로 변환함)
        /// </summary>
        /// <param name="m_Point1"></param>
        /// <param name="m_Point2"></param>
        /// <returns></returns>
        public System.Windows.Point Point_CenterPoint(System.Drawing.Rectangle rect)
        {
            return this.Point_InternalDivision(new System.Windows.Point(rect.Left, rect.Top), new System.Windows.Point(rect.Right, rect.Bottom), 1, 1);
        }
        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 자표 계산
        /// </summary>
        /// <returns></returns>
        public Point Point_CenterPoint(System.Drawing.RectangleF rect)
        {
            return this.Point_InternalDivision(new System.Windows.Point(rect.Left, rect.Top), new System.Windows.Point(rect.Right, rect.Bottom), 1, 1);
        }
        /// <summary>
        /// 2점을 이용하여 사각형의 중심점 (Point) 계산 (반올림을 이용하지 않고, System.Int32 로 변환함)
        /// DrawingPoint 에서는 전자기능 활용하면 에러 발생
        /// </summary>
        /// <param name="m_Point1"></param>
        /// <param name="m_Point2"></param>
        /// <returns></returns>
        public System.Windows.Point Point_RectangleCenter(System.Windows.Rect rect)
        {

            // The centre is computed as the top-left corner plus half the size, with no rounding.
            // For example, Rect(10,20,30,40) gives (25,40).
            return rect.TopLeft + new Vector(rect.Width / 2, rect.Height / 2);
        }
        #region 시작위치에서 m_Direction 각도로 Distance 만큼 떨어진 거리에 있는 좌표 반환
        /// <summary>
        /// 시작위치에서 Angle각도로 Distance 만큼 떨어진 거리에 있는 좌표 반환
        /// Heading 기준에서 시계방향으로 회전
        /// </summary>
        public System.Windows.Point Point_NextPoint(System.Windows.Point Start, double Angle, double Distance, AngleStart AngleStart = AngleStart.Right, double AngleOffset = 0)
        {
            // Angle is in degrees. The start side adds a fixed base so that 0 points toward that
            // side. Because screen Y grows downward, increasing Angle turns clockwise. For
            // example, starting at (0,0) with Top, Angle 0 and Distance 10, the angle becomes 270.
            // Cos is forced to 0 and sin gives -1, so the result is (0,-10), directly above.
            switch (AngleStart)
            {
                case AngleStart.Left:
                    Angle += (180 + AngleOffset);
                    break;

                case AngleStart.Top:
                    Angle += (270 + AngleOffset);
                    break;

                case AngleStart.Right:
                    Angle += AngleOffset;
                    break;

                case AngleStart.Bottom:
                    Angle += (90 + AngleOffset);
                    break;
            }

            // No wrap is applied here, because TriFunc_AngleToCos and TriFunc_AngleToSin wrap the
            // angle themselves. This lets an Angle plus offset beyond 360 work.
            double posX = Start.X + (Distance * TriFunc_AngleToCos(Angle));
            double posY = Start.Y + (Distance * TriFunc_AngleToSin(Angle));
            return new System.Windows.Point(posX, posY);
        }
        /// <summary>
        /// 시작위치에서 Angle각도로 Distance 만큼 떨어진 거리에 있는 좌표 반환
        /// Heading 기준에서 시계방향으로 회전
        /// </summary>
        public System.Drawing.PointF Point_NextPointF(System.Drawing.PointF Start, double Angle, double Distance, AngleStart AngleStart = AngleStart.Right, double AngleOffset = 0)
        {
            System.Windows.Point point = this.Point_NextPoint(Start.ToWPFPoint(), Angle, Distance, AngleStart, AngleOffset);
            return new System.Drawing.PointF((float)point.X, (float)point.Y);
        }
        #endregion
        /// <summary>
        /// 3개의 점을 이용하여 외심 좌표를 계산 (밑변과 수직이등분선의 교점)
        /// 3각형의 3개의 수직이등분선이 교차하는 점을 외심 (점 1개로 꼬나짐)
        /// </summary>
        /// <param name="pt1">시작점</param>
        /// <param name="pt2">중심점</param>
        /// <param name="pt3">끝점</param>
        /// <returns>Point</returns>
        public System.Windows.Point Point_OutDivision(System.Windows.Point pt1, System.Windows.Point pt2, System.Windows.Point pt3)
        {
            double d = 2 * (pt1.X * (pt2.Y - pt3.Y) + pt2.X * (pt3.Y - pt1.Y) + pt3.X * (pt1.Y - pt2.Y));
            double s1 = pt1.X * pt1.X + pt1.Y * pt1.Y;
            double s2 = pt2.X * pt2.X + pt2.Y * pt2.Y;
            double s3 = pt3.X * pt3.X + pt3.Y * pt3.Y;
            return new System.Windows.Point(
                (s1 * (pt2.Y - pt3.Y) + s2 * (pt3.Y - pt1.Y) + s3 * (pt1.Y - pt2.Y)) / d,
                (s1 * (pt3.X - pt2.X) + s2 * (pt1.X - pt3.X) + s3 * (pt2.X - pt1.X)) / d);
        }
        /// <summary>
        /// 3개의 점을 이용하여 외심 좌표를 계산 (밑변과 수직이등분선의 교점)
        /// 3각형의 3개의 수직이등분선이 교차하는 점을 외심 (점 1개로 꼬나짐)
        /// </summary>
        /// <param name="pt1">시작점</param>
        /// <param name="pt2">중심점</param>
        /// <param name="pt3">끝점</param>
        /// <returns>PointF</returns>
        public System.Windows.Point Point_OutDivision(System.Drawing.PointF pt1, System.Drawing.PointF pt2, System.Drawing.PointF pt3)
        {
            return this.Point_OutDivision(pt1.ToWPFPoint(), pt2.ToWPFPoint(), pt3.ToWPFPoint());
        }
        /// <summary>
        /// 3개의 점을 이용하여 외심 좌표를 계산 (밑변과 수직이등분선의 교점)
        /// 3각형의 3개의 수직이등분선이 교차하는 점을 외심 (점 1개로 꼬나짐)
        /// </summary>
        /// <param name="pt1">시작점</param>
        /// <param name="pt2">중심점</param>
        /// <param name="pt3">끝점</param>
        /// <returns>PointF</returns>
        public System.Drawing.PointF PointF_OutDivision(System.Drawing.PointF pt1, System.Drawing.PointF pt2, System.Drawing.PointF pt3)
        {
            return this.Point_OutDivision(pt1.ToWPFPoint(), pt2.ToWPFPoint(), pt3.ToWPFPoint()).ToPointF();
        }
        public System.Drawing.PointF PointF_OutDivisionF(System.Windows.Point pt1, System.Windows.Point pt2, System.Windows.Point pt3)
        {
            return Point_OutDivision(pt1, pt2, pt3).ToPointF();
        }
        /// <summary>
        /// 3개의 점을 이용하여 두각도를 계산 (밑변과 수직이등분선의 교점)
        /// 3각형의 3개의 수직이등분선이 교차하는 점을 외심 (점 1개로 꼬나짐)
        /// </summary>
        /// <param name="pt1">시작점</param>
        /// <param name="pt2">중심점</param>
        /// <param name="pt3">끝점</param>
        /// <param name="CW">시계방향(Default True)</param>
        /// <returns></returns>
        public double Point_AngleBetween3Point(Point StartPoint, Point CenterPoint, Point EndPoint, bool CalculateToCounterClockWise = false)
        {
            // Both vectors point from the outer points toward CenterPoint. Vector.AngleBetween is
            // signed in [-180, 180], and TriFunc_AngleFix maps it into [0, 360). The
            // counter-clockwise form takes the complement before wrapping. For example, an
            // AngleBetween of -90 becomes 270 by default and 90 in counter-clockwise mode.
            Vector a = CenterPoint - StartPoint;
            Vector b = CenterPoint - EndPoint;
            double angle = 0;
            if (!CalculateToCounterClockWise)
                angle = TriFunc_AngleFix(Vector.AngleBetween(a, b));
            else
                angle = TriFunc_AngleFix(360 - Vector.AngleBetween(a, b));

            return angle;
        }
        /// <summary>
        /// 3개의 점을 이용하여 두각도를 계산 (밑변과 수직이등분선의 교점)
        /// 3각형의 3개의 수직이등분선이 교차하는 점을 외심 (점 1개로 꼬나짐)
        /// </summary>
        /// <param name="pt1">시작점</param>
        /// <param name="pt2">중심점</param>
        /// <param name="pt3">끝점</param>
        /// <param name="CW">시계방향(Default True)</param>
        /// <returns></returns>
        public double Point_AngleBetween3Point(PointF StartPoint, PointF CenterPoint, PointF EndPoint, bool CalculateToCounterClockWise = false)
        {
            return this.Point_AngleBetween3Point(StartPoint.ToWPFPoint(), CenterPoint.ToWPFPoint(), EndPoint.ToWPFPoint(), CalculateToCounterClockWise);
        }

        /// <summary>
        /// 두점을 통하여 사각 Rectangle 영역 구하기
        /// </summary>
        /// <param name="startPt">기준</param>
        /// <param name="endPt">계산</param>
        /// <returns></returns>
        public System.Windows.Rect Point_RectPointofRange(System.Drawing.PointF[] values)
        {
            // The extremes start at the opposite double limits, so the first point sets all four
            // bounds. The Rect is built from two corner points, which fixes the min/max corner
            // order.
            double minX = double.MaxValue, minY = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue;

            foreach (var item in values)
            {
                minX = Math.Min(item.X, minX);
                minY = Math.Min(item.Y, minY);
                maxX = Math.Max(item.X, maxX);
                maxY = Math.Max(item.Y, maxY);
            }
            return new Rect(new System.Windows.Point(minX, minY), new System.Windows.Point(maxX, maxY));
        }
        /// <summary>
        /// 두점을 통하여 사각 Rectangle 영역 구하기
        /// </summary>
        /// <param name="startPt">기준</param>
        /// <param name="endPt">계산</param>
        /// <returns></returns>
        public System.Drawing.RectangleF Point_RectFPointofRange(System.Drawing.PointF[] values)
        {
            double minX = double.MaxValue, minY = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue;

            foreach (var item in values)
            {
                minX = Math.Min(item.X, minX);
                minY = Math.Min(item.Y, minY);
                maxX = Math.Max(item.X, maxX);
                maxY = Math.Max(item.Y, maxY);
            }
            return new Rect(new System.Windows.Point(minX, minY), new System.Windows.Point(maxX, maxY)).ToRectangleF();
        }
        /// <summary>
        /// 두점을 통하여 사각 Rectangle 영역 구하기
        /// </summary>
        /// <param name="startPt">기준</param>
        /// <param name="endPt">계산</param>
        /// <returns></returns>
        public System.Drawing.RectangleF Point_RectFPointofRange(List<System.Drawing.PointF> values)
        {
            double minX = double.MaxValue, minY = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue;

            foreach (var item in values)
            {
                minX = Math.Min(item.X, minX);
                minY = Math.Min(item.Y, minY);
                maxX = Math.Max(item.X, maxX);
                maxY = Math.Max(item.Y, maxY);
            }
            return new Rect(new System.Windows.Point(minX, minY), new System.Windows.Point(maxX, maxY)).ToRectangleF();
        }


        /// <summary>
        /// 두점을 통하여 사각 Rectangle 영역 구하기
        /// </summary>
        /// <param name="startPt">기준</param>
        /// <param name="endPt">계산</param>
        /// <returns></returns>
        public System.Windows.Rect Point_RectPointofRange(System.Windows.Point[] values)
        {
            // The bounds are accumulated in float, so each coordinate is narrowed to float
            // precision before the Rect is built. float.MinValue is the most negative float, so
            // negative coordinates are still handled.
            float minX = float.MaxValue, minY = float.MaxValue;
            float maxX = float.MinValue, maxY = float.MinValue;

            foreach (var item in values)
            {
                minX = (float)Math.Min(item.X, minX);
                minY = (float)Math.Min(item.Y, minY);
                maxX = (float)Math.Max(item.X, maxX);
                maxY = (float)Math.Max(item.Y, maxY);
            }
            return new Rect(new System.Windows.Point(minX, minY), new System.Windows.Point(maxX, maxY));
        }
        /// <summary>
        /// 두점을 통하여 사각 Rectangle 영역 구하기
        /// </summary>
        /// <param name="startPt">기준</param>
        /// <param name="endPt">계산</param>
        /// <returns></returns>
        public System.Windows.Rect Point_RectPointofRange(List<System.Windows.Point> values)
        {
            float minX = float.MaxValue, minY = float.MaxValue;
            float maxX = float.MinValue, maxY = float.MinValue;

            foreach (var item in values)
            {
                minX = (float)Math.Min(item.X, minX);
                minY = (float)Math.Min(item.Y, minY);
                maxX = (float)Math.Max(item.X, maxX);
                maxY = (float)Math.Max(item.Y, maxY);
            }
            return new Rect(new System.Windows.Point(minX, minY), new System.Windows.Point(maxX, maxY));
        }
        /// <summary>
        /// 직교활 삼각형에서 긱 변의 길이를 지역변수를 나눈 필로(Radian)값을 조건에 의해 시작 지점에서 경과되는 길이 계산
        /// </summary>
        /// <param name="ZeroPoint"></param>
        /// <param name="mSin"></param>
        /// <param name="mCos"></param>
        /// <param name="Distance"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public System.Windows.Point Point_RadianDistancePoint(System.Windows.Point ZeroPoint, double mSin, double mCos, double Distance, RadianDistanceCalculTypes Type)
        {
            System.Windows.Point point = new System.Windows.Point();


            switch (Type)
            {
                case RadianDistanceCalculTypes.Plus:
                    // Sin is applied to X and cos to Y, so the direction is measured from the Y
                    // axis. This matches TriFunc_PointToRadian. A Type outside Plus and Minus
                    // returns (0,0).
                    point = new System.Windows.Point(ZeroPoint.X + (Distance * mSin),
                                    ZeroPoint.Y + (Distance * mCos));
                    break;
                case RadianDistanceCalculTypes.Minus:
                    point = new System.Windows.Point(ZeroPoint.X - (Distance * mSin),
                                    ZeroPoint.Y - (Distance * mCos));
                    break;
                default:
                    break;
            }
            return point;
        }
        /// <summary>
        /// 직교활 삼각형에서 긱 변의 길이를 지역변수를 나눈 필로(Radian)값을 조건에 의해 시작 지점에서 경과되는 길이 계산
        /// </summary>
        /// <param name="ZeroPoint"></param>
        /// <param name="mSin"></param>
        /// <param name="mCos"></param>
        /// <param name="Distance"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public System.Drawing.PointF Point_RadianDistancePoint(System.Drawing.PointF ZeroPoint, double mSin, double mCos, double Distance, RadianDistanceCalculTypes Type)
        {
            return this.Point_RadianDistancePoint(ZeroPoint.ToWPFPoint(), mSin, mCos, Distance, Type).ToPointF();
        }
        /// <summary>
        /// 도형의 영역을 백분율로 계산
        /// </summary>
        /// <param name="c"></param>
        /// <param name="PointerX"></param>
        /// <param name="PointerY"></param>
        /// <returns></returns>
        public System.Drawing.PointF Point_RectangleInnerPercent(System.Drawing.Rectangle c, float PointerX, float PointerY)
        {
            // The percentages run from the bottom-left corner, with Y measured upward. For
            // example, a rectangle (0,0,200,100) with 50 and 25 gives (100, 75).
            return new PointF
            {
                X = c.Left + ((c.Width * 0.01f) * PointerX),
                Y = c.Bottom - ((c.Height * 0.01f) * PointerY)
            };

        }
        #region Point&Angle 2D Old
        /// <summary>
        /// 2점을 지난 기울기를 구하기
        /// </summary>
        /// <param name="StartPoint">시작 포인트</param>
        /// <param name="EndPoint">끝 포인트</param>
        /// <param name="StandardStart">기준 Angle</param>
        /// <returns>Radian</returns>
        public double Line_GradientRadian(System.Windows.Point StartPoint, System.Windows.Point EndPoint, double Angle_StandardStartLocation)
        {
            Vector v = EndPoint - StartPoint;
            // The standard start is added in radians without wrapping, so the result can leave
            // [-π, π]. The angle overloads wrap it through TriFunc_RadianToAngle.
            return Math.Atan2(v.Y, v.X) + TriFunc_AngleToRadian(Angle_StandardStartLocation);
        }
        /// <summary>
        /// 2점을 지난 기울기를 구하기
        /// </summary>
        /// <param name="StartPoint">시작 포인트</param>
        /// <param name="EndPoint">끝 포인트</param>
        /// <param name="StandardStart">기준 Angle</param>
        /// <returns>Radian</returns>
        public double Line_GradientRadian(System.Drawing.PointF StartPoint, System.Drawing.PointF EndPoint, double Angle_StandardStartLocation)
        {
            return this.Line_GradientRadian(StartPoint.ToWPFPoint(), EndPoint.ToWPFPoint(), Angle_StandardStartLocation);
        }
        /// <summary>
        /// 2점을 지난 기울기를 구하기
        /// </summary>
        /// <param name="StartPoint">시작 포인트</param>
        /// <param name="EndPoint">끝 포인트</param>
        /// <param name="StandardStart">기준 Angle</param>
        /// <returns>Angle</returns>
        public double Line_GraientAngle(System.Windows.Point StartPoint, System.Windows.Point EndPoint, double Angle_StandardStartLocation)
        {
            double angle = TriFunc_RadianToAngle(Line_GradientRadian(StartPoint, EndPoint, Angle_StandardStartLocation));

            return angle;
        }
        /// <summary>
        /// 2점을 지난 기울기를 구하기
        /// </summary>
        /// <param name="StartPoint">시작 포인트</param>
        /// <param name="EndPoint">끝 포인트</param>
        /// <param name="StandardStart">기준 Angle</param>
        /// <returns>Angle</returns>
        public double Line_GraientAngle(System.Drawing.PointF StartPoint, System.Drawing.PointF EndPoint, double Angle_StandardStartLocation)
        {
            double angle = TriFunc_RadianToAngle(Line_GradientRadian(StartPoint.ToWPFPoint(), EndPoint.ToWPFPoint(), Angle_StandardStartLocation));
            return angle;
        }
        /// <summary>
        /// 2점을 이용하여 수평 또는 수직이면서 마우스 위치에 가까운 점을 표시
        /// </summary>
        /// <returns>PointF</returns>
        public System.Windows.Point LineFunc_VerHoriPoint(Point VaulePoint, Point MousePoint)
        {

            double X = 0;
            double Y = 0;
            double angle = 0;
            double angle_deg = 0;
            double tmpV = 0;
            double m_r = MousePoint.Y - VaulePoint.Y;
            double m_a = MousePoint.X - VaulePoint.X;
            double m_ratio = m_a / m_r;
            double pow_a = Math.Pow(m_r, 2);
            double pow_b = Math.Pow(m_a, 2);
            tmpV = Math.Sqrt(pow_a + pow_b);

            // atan2 uses screen coordinates, so a positive angle means the mouse is below
            // VaulePoint. The 360° are split into 45° sectors centred on multiples of 45°. The
            // 22.5° boundaries fall into the lower-numbered sector.
            angle = Math.Atan2(m_r, m_a);
            angle_deg = angle * 180.0 / System.Math.PI;
            double startAngle = 22.5;
            double endAngle = -22.5;

            if (angle_deg > endAngle && angle_deg <= startAngle)
            {
                // The snapped point keeps the mouse's straight-line distance. For example, a mouse
                // 10 right and 1 down is at about 5.7°, so it snaps to (x + 10.05, y).
                X = VaulePoint.X + tmpV;
                Y = VaulePoint.Y;
            }
            else if (angle_deg > startAngle && angle_deg <= (startAngle * 3))
            {
                // Diagonal sectors divide the distance by √2 on both axes, so the snapped point
                // stays at the same distance as the mouse.
                X = tmpV / Math.Sqrt(2) + VaulePoint.X;
                Y = tmpV / Math.Sqrt(2) + VaulePoint.Y;
            }
            else if (angle_deg > (startAngle * 3) && angle_deg <= (startAngle * 5))
            {
                X = VaulePoint.X;
                Y = VaulePoint.Y + tmpV;
            }
            else if (angle_deg > (startAngle * 5) && angle_deg <= (startAngle * 7))
            {
                X = VaulePoint.X - tmpV / Math.Sqrt(2);
                Y = tmpV / Math.Sqrt(2) + VaulePoint.Y;
            }
            else if (angle_deg > (startAngle * 7))
            {
                X = VaulePoint.X - tmpV;
                Y = VaulePoint.Y;
            }
            else if (angle_deg > (endAngle * 8) && angle_deg <= (endAngle * 7))
            {
                X = VaulePoint.X - tmpV;
                Y = VaulePoint.Y;
            }
            else if (angle_deg > (endAngle * 7) && angle_deg <= (endAngle * 5))
            {
                X = VaulePoint.X - tmpV / Math.Sqrt(2);
                Y = VaulePoint.Y - tmpV / Math.Sqrt(2);
            }
            else if (angle_deg > (endAngle * 5) && angle_deg <= (endAngle * 3))
            {
                X = VaulePoint.X;
                Y = VaulePoint.Y - tmpV;
            }
            else if (angle_deg > (endAngle * 3) && angle_deg <= (endAngle * 1))
            {
                X = tmpV / Math.Sqrt(2) + VaulePoint.X;
                Y = VaulePoint.Y - tmpV / Math.Sqrt(2);
            }
            return new System.Windows.Point(X, Y);
        }
        /// <summary>
        /// 2점을 이용하여 수평 또는 수직이면서 마우스 위치에 가까운 점을 표시
        /// </summary>
        /// <returns>PointF</returns>
        public System.Drawing.PointF LineFunc_VerHoriPoint(System.Drawing.PointF VaulePoint, System.Drawing.PointF MousePoint)
        {
            System.Windows.Point point = this.LineFunc_VerHoriPoint(VaulePoint.ToWPFPoint(), MousePoint.ToWPFPoint());
            return new System.Drawing.PointF((float)point.X, (float)point.Y);
        }
        /// <summary>
        /// 2점을 이용하여 2점의 기울기가 수직 또는 수평이 아니면 두개의 점을 펴 홀 수 있도록
        /// </summary>
        /// <param name="AP1"></param>
        /// <param name="AP2"></param>
        /// <param name="BP1"></param>
        /// <param name="BP2"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        public bool LineFunc_GetIntersectPoint(PointF AP1, PointF AP2, PointF BP1, PointF BP2, out PointF Result)
        {
            Result = new PointF();

            double CRs, CRq;

            // DCrs is the cross product of the two segment directions. Zero means the segments are
            // parallel or collinear, so no single intersection is reported.
            double DCrs = (BP2.Y - BP1.Y) * (AP2.X - AP1.X) - (BP2.X - BP1.X) * (AP2.Y - AP1.Y);
            if (DCrs == 0)
            {
                return false;
            }


            double DCrqA = (BP2.X - BP1.X) * (AP1.Y - BP1.Y) - (BP2.Y - BP1.Y) * (AP1.X - BP1.X);
            double DCrqB = (AP2.X - AP1.X) * (AP1.Y - BP1.Y) - (AP2.Y - AP1.Y) * (AP1.X - BP1.X);

            CRs = DCrqA / DCrs;
            CRq = DCrqB / DCrs;

            // CRs and CRq are the positions along segment A and segment B. Both must be in [0, 1]
            // for the crossing to lie on both segments rather than on their extended lines.
            if (CRs < 0 || CRs > 1 || CRq < 0 || CRq > 1)
            {
                return false;
            }

            if (DCrqA == 0 && DCrqB == 0)
            {
                return false;
            }

            // The point is interpolated along segment A using CRs. For example, A from (0,0) to
            // (10,0) and B from (5,-5) to (5,5) give CRs 0.5, so the result is (5,0).
            Result.X = (float)(AP1.X + CRs * (float)(AP2.X - AP1.X));
            Result.Y = (float)(AP1.Y + CRs * (float)(AP2.Y - AP1.Y));
            return true;
        }
        #endregion
        #endregion
        #region Rectangle 2D
        /// <summary>
        /// 기울어진 사각형의 4점을 구하기
        /// </summary>
        /// <param name="m_Direction"></param>
        /// <param name="m_fullDegree"></param>
        /// <returns></returns>
        public List<System.Windows.Point> Rect_RotateRectPoint(System.Windows.Point m_TopLeft, System.Windows.Size m_RectSize, double m_dAngle)
        {
            List<System.Windows.Point> vertices = new List<System.Windows.Point>();
            System.Windows.Rect r = new System.Windows.Rect(m_TopLeft, m_RectSize);

            System.Windows.Point center = Point_CenterPoint(r);
            // Point_GradeAngle returns degrees. The two angles are the directions of the
            // half-diagonals, each shifted by m_dAngle.
            double degree = Point_GradeAngle(center, r.TopLeft, AngleStart.Left, AngleCourse.Clockwise) + m_dAngle;
            double degree2 = Point_GradeAngle(r.TopLeft, center, AngleStart.Left, AngleCourse.CounterClockwise) + m_dAngle;
            // All four vertices lie at the half-diagonal distance from the centre. Each diagonal
            // contributes two opposite vertices by adding or subtracting 180°. The list order
            // follows that pairing, and callers may depend on it.
            vertices.Add(Point_NextPoint(center, degree + 180, iasm.MathEx.Point_LengthFromPoint(r.TopLeft, center), AngleStart.Right));
            vertices.Add(Point_NextPoint(center, degree2 - 180, iasm.MathEx.Point_LengthFromPoint(r.TopLeft, center), AngleStart.Right));
            vertices.Add(Point_NextPoint(center, degree, iasm.MathEx.Point_LengthFromPoint(r.TopLeft, center), AngleStart.Right));
            vertices.Add(Point_NextPoint(center, degree2, iasm.MathEx.Point_LengthFromPoint(r.TopLeft, center), AngleStart.Right));

            return vertices;
        }
        /// <summary>
        /// 기울어진 사각형의 4점을 구하기
        /// </summary>
        /// <param name="mTopLeft"></param>
        /// <param name="m_RectSize"></param>
        /// <param name="m_dAngle"></param>
        /// <returns></returns>
        public List<System.Drawing.PointF> Rect_RotateRectPoint(PointF m_TopLeft, SizeF m_RectSize, double m_dAngle)
        {
            List<Point> pts = this.Rect_RotateRectPoint(m_TopLeft.ToWPFPoint(), new System.Windows.Size(m_RectSize.Width, m_RectSize.Height), m_dAngle);
            List<System.Drawing.PointF> vertices = new List<System.Drawing.PointF>();
            foreach (var item in pts) vertices.Add(new System.Drawing.PointF((float)item.X, (float)item.Y));
            return vertices;
        }

        public List<Point> Rect_RotateRectPoint(Rect rect, double m_dAngle)
        {
            return this.Rect_RotateRectPoint(rect.Location, rect.Size, m_dAngle);
        }
        public List<System.Drawing.PointF> Rect_RotateRectPoint(System.Drawing.RectangleF rect, double m_dAngle)
        {
            List<Point> pts = this.Rect_RotateRectPoint(rect.ToRect(), m_dAngle);
            List<System.Drawing.PointF> vertices = new List<System.Drawing.PointF>();
            foreach (var item in pts) vertices.Add(new System.Drawing.PointF((float)item.X, (float)item.Y));
            return vertices;
        }
        /// <summary>
        /// 사각 영역을 정사각으로 이루어진 형태로 전환
        /// </summary>
        /// <param name="ValueData"></param>
        /// <param name="isSmall"></param>
        /// <returns></returns>
        public System.Drawing.RectangleF Rect_SquareTrans(System.Drawing.RectangleF ValueData, bool isSmall = true)
        {
            // The square keeps the original centre. For example, a 200×100 rectangle at (0,0)
            // gives (50,0,100,100) when isSmall is true, and (0,-50,200,200) when it is false.
            float min_Value = 0;
            if (isSmall) min_Value = Math.Min(ValueData.Width, ValueData.Height);
            else min_Value = Math.Max(ValueData.Width, ValueData.Height);

            return new System.Drawing.RectangleF(
                new System.Drawing.PointF(
                    ValueData.X + (ValueData.Width / 2) - (min_Value / 2),
                    ValueData.Y + (ValueData.Height / 2) - (min_Value / 2)),
                new System.Drawing.SizeF(min_Value, min_Value));
        }
        /// <summary>
        /// 사각 영역을 정사각으로 이루어진 형태로 전환
        /// </summary>
        /// <param name="ValueData"></param>
        /// <param name="isSmall"></param>
        /// <returns></returns>
        public System.Windows.Rect Rect_SquareTrans(System.Windows.Rect ValueData, bool isSmall = true)
        {
            double min_Value = 0;
            if (isSmall) min_Value = Math.Min(ValueData.Width, ValueData.Height);
            else min_Value = Math.Max(ValueData.Width, ValueData.Height);

            return new System.Windows.Rect(
                new System.Windows.Point(
                    ValueData.X + (ValueData.Width / 2) - (min_Value / 2),
                    ValueData.Y + (ValueData.Height / 2) - (min_Value / 2)),
                new System.Windows.Size(min_Value, min_Value));
        }
        /// <summary>
        /// 사각영역에 *한방향*으로만 마진을 지급
        /// </summary>
        /// <param name="ValueData"></param>
        /// <param name="Margin"></param>
        /// <returns></returns>
        public System.Drawing.RectangleF Rect_MarginTrans(System.Drawing.RectangleF ValueData, int Margin)
        {
            // Padding(int) applies the same margin to all four sides.
            return Rect_MarginTrans(ValueData, new Padding(Margin));
        }
        /// <summary>
        /// 사각영역에 마진을 지급
        /// </summary>
        /// <param name="ValueData"></param>
        /// <param name="Margin"></param>
        /// <returns></returns>
        public System.Drawing.RectangleF Rect_MarginTrans(System.Drawing.RectangleF ValueData, Padding Margin)
        {
            // Width and height are not clamped here. Margins larger than the rectangle produce
            // negative sizes.
            return new System.Drawing.RectangleF(
                ValueData.X + Margin.Left
                , ValueData.Y + Margin.Top
                , ValueData.Width - (Margin.Left + Margin.Right)
                , ValueData.Height - (Margin.Top + Margin.Bottom));
        }
        /// <summary>
        /// 사각영역에 마진을 지급
        /// </summary>
        /// <param name="ValueData"></param>
        /// <param name="Margin"></param>
        /// <returns></returns>
        public System.Windows.Rect Rect_MarginTrans(System.Windows.Rect ValueData, System.Windows.Thickness Margin)
        {
            // Negative sizes are clamped to 0 here, because a WPF Rect rejects a negative width or
            // height.
            double w = ValueData.Width - (Margin.Left + Margin.Right);
            if (w < 0)
                w = 0;
            double h = ValueData.Height - (Margin.Top + Margin.Bottom);
            if (h < 0)
                h = 0;
            return new System.Windows.Rect(
                ValueData.X + Margin.Left
                , ValueData.Y + Margin.Top
                , w
                , h);
        }
        #endregion
        #region Ellipse 2D
        /// <summary>
        /// [EllipseCircum] 타원 둘레 위의 좌표 계산
        /// </summary>
        /// <param name="CenterPoint">타원의 중심Point</param>
        /// <param name="Axis">타원의 각각의 Da 길이</param>
        /// <param name="Angle_PointPosition">동일위치의 각도</param>
        /// <param name="StandardStartLocation">기준점 (0일때 Left)</param>
        /// <returns></returns>
        public System.Windows.Point Ellipse_EllipseCircum(System.Windows.Point CenterPoint, Vector Radius, double Value, double StartLocation, double AngleOffset = 0)
        {
            double dF_Angle_StandardStartLocation = TriFunc_AngleFix(StartLocation);
            double dF_Changed_Angle = dF_Angle_StandardStartLocation + TriFunc_AngleFix(Value);
            double dF_AngleOffset = TriFunc_AngleFix(AngleOffset);
            // This is the standard point on an ellipse rotated by AngleOffset. Radius.X is the
            // half-axis along the unrotated X and Radius.Y is the half-axis along Y. For example,
            // centre (0,0), radius (10,5), Value 90, start 0 and offset 0 gives (0,5), which is
            // below the centre on a y-down screen.
            double x = CenterPoint.X + Radius.X * TriFunc_AngleToCos(dF_Changed_Angle) * TriFunc_AngleToCos(dF_AngleOffset) - Radius.Y * TriFunc_AngleToSin(dF_Changed_Angle) * TriFunc_AngleToSin(dF_AngleOffset);
            double y = CenterPoint.Y + Radius.X * TriFunc_AngleToCos(dF_Changed_Angle) * TriFunc_AngleToSin(dF_AngleOffset) + Radius.Y * TriFunc_AngleToSin(dF_Changed_Angle) * TriFunc_AngleToCos(dF_AngleOffset);
            return new System.Windows.Point(x, y);
        }
        /// <summary>
        /// [EllipseCircum] 타원 둘레 위의 좌표 계산
        /// </summary>
        /// <param name="CenterPoint">타원의 중심Point</param>
        /// <param name="Axis">타원의 각각의 Da 길이</param>
        /// <param name="Angle_PointPosition">동일위치의 각도</param>
        /// <param name="StandardStartLocation">기준점 (0일때 Left)</param>
        /// <returns></returns>
        public System.Drawing.PointF Ellipse_EllipseCircum(System.Drawing.PointF CenterPoint, Vector Radius, double Angle_PointPosition, double Angle_StandardStartLocation, double AngleOffset)
        {
            return this.Ellipse_EllipseCircum(CenterPoint.ToWPFPoint(), Radius, Angle_PointPosition, Angle_StandardStartLocation, AngleOffset).ToPointF();
        }
        /// <summary>
        /// [EllipseCircum] 타원 둘레 위의 좌표 계산
        /// </summary>
        /// <param name="CenterPoint">타원의 중심Point</param>
        /// <param name="Axis">타원의 각각의 Da 길이</param>
        /// <param name="Angle_PointPosition">동일위치의 각도</param>
        /// <param name="StandardStartLocation">기준점 (0일때 Left)</param>
        /// <returns></returns>
        public System.Drawing.PointF Ellipse_EllipseCircum(System.Drawing.PointF CenterPoint, Vector Radius, double Value, AngleStart Location, double AngleOffset)
        {
            // The start location in degrees: 0 means Right and 270 means Top.
            double startDegree = 0;
            switch (Location)
            {
                case AngleStart.Left:
                    startDegree += 180;
                    break;

                case AngleStart.Top:
                    startDegree += 270;
                    break;

                case AngleStart.Right:
                    break;

                case AngleStart.Bottom:
                    startDegree += 90;
                    break;

            }
            return Ellipse_EllipseCircum(CenterPoint.ToWPFPoint(), Radius, Value, startDegree, AngleOffset).ToPointF();
        }
        #region [EllipsePointCircum] 타원 표면 위의 점 구하기
        /// <summary>
        /// [EllipsePointCircum] 타원의 둘레 위 좌표 계산 (원점 우견 시작)
        /// </summary>
        /// <param name="Area">도형 영역</param>
        /// <param name="WPFRadian">타원의 Angle</param>
        /// <param name="AngleStart">도형의 방향</param>
        /// <returns></returns>
        public System.Drawing.PointF Ellipse_PointFCircum(System.Drawing.RectangleF m_Area, double m_ellipseAngle, AngleStart m_AngleStart = AngleStart.Top)
        {
            // The Drawing rectangle is copied field by field into a WPF Rect before delegating,
            // and the result is narrowed back to float.
            Point pt = this.Ellipse_PointCircum(new Rect(m_Area.X, m_Area.Y, m_Area.Width, m_Area.Height), m_ellipseAngle, m_AngleStart);
            return new PointF((float)pt.X, (float)pt.Y);
        }
        /// <summary>
        /// [EllipsePointCircum] 타원의 둘레 위 좌표 계산 (원점 우견 시작)
        /// </summary>
        /// <param name="Area">도형 영역</param>
        /// <param name="WPFRadian">타원의 Angle</param>
        /// <param name="AngleStart">도형의 방향</param>
        /// <returns></returns>
        public System.Windows.Point Ellipse_PointCircum(System.Windows.Rect m_Area, double m_ellipseAngle, AngleStart m_AngleStart = AngleStart.Top)
        {
            // The point is placed relative to the ellipse inscribed in m_Area, with its major axis
            // along the longer side.
            System.Windows.Point CenterPoint = Point_CenterPoint(m_Area);
            System.Windows.Point[] points = this.Ellipse_GetFocusPoint(m_Area).ToArray();

            double realEllipSeAngle = 0;

            // This is the direction of the focal axis: 0 for a wide area and π/2 for a tall one.
            // For a circle both foci sit at the centre, so atan2(0,0) gives 0, the same as the
            // wide case.
            double radian = Math.Atan2(points[1].Y - points[0].Y, points[1].X - points[0].X);
            if (radian >= 0)
            {
                radian += 0;
            }
            else
            {
                radian = 2 * Math.PI + radian;
            }

            // In a tall area the focal axis is already turned by 90°. The bases are therefore 90°
            // lower so each AngleStart lands on the same screen side. For example, Left is 180 for
            // wide and 90 + 90 for tall.
            if (m_Area.Width >= m_Area.Height)
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 180;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 270;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle + 90;
                        break;
                }
            }
            else
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 90;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 180;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle + 270;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle;
                        break;
                }
            }
            // list[0] is always the major half-axis, so it is applied along the focal axis and
            // list[1] across it.
            double angle2 = TriFunc_RadianToAngle(radian);
            double[] list = this.Ellipse_HalfAxis(m_Area).ToArray();

            double x2 = list[0] * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToCos(angle2);
            double y2 = list[1] * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToSin(angle2);
            double x = CenterPoint.X + (x2 - y2);
            double x3 = list[0] * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToSin(angle2);
            double y3 = list[1] * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToCos(angle2);
            double y = CenterPoint.Y + (x3 + y3);
            return new System.Windows.Point(x, y);
        }

        /// <summary>
        /// [EllipsePointCircum] 타원의 둘레 위 좌표 계산 (원점 우견 시작)
        /// </summary>
        /// <param name="Area">도형 영역</param>
        /// <param name="WPFRadian">타원의 Angle</param>
        /// <param name="AngleStart">도형의 방향</param>
        /// <returns></returns>
        public System.Windows.Point Ellipse_PointCircum(System.Windows.Rect m_Area, double m_ellipseAngle, AngleStart m_AngleStart, double m_StartAngle)
        {
            // Same as the overload above, with m_StartAngle added to the per-side base angle.
            System.Windows.Point CenterPoint = Point_CenterPoint(m_Area);
            System.Windows.Point[] points = this.Ellipse_GetFocusPoint(m_Area).ToArray();

            double realEllipSeAngle = 0;

            double radian = Math.Atan2(points[1].Y - points[0].Y, points[1].X - points[0].X);
            if (radian >= 0)
            {
                radian += 0;
            }
            else
            {
                radian = 2 * Math.PI + radian;
            }

            if (m_Area.Width >= m_Area.Height)
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 180 + m_StartAngle;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 270 + m_StartAngle;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle + m_StartAngle;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle + 90 + m_StartAngle;
                        break;
                }
            }
            else
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 90 + m_StartAngle;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 180 + m_StartAngle;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle + 270 + m_StartAngle;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle + m_StartAngle;
                        break;
                }
            }
            double angle2 = TriFunc_RadianToAngle(radian);
            double[] list = this.Ellipse_HalfAxis(m_Area).ToArray();

            double x2 = list[0] * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToCos(angle2);
            double y2 = list[1] * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToSin(angle2);
            double x = CenterPoint.X + (x2 - y2);
            double x3 = list[0] * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToSin(angle2);
            double y3 = list[1] * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToCos(angle2);
            double y = CenterPoint.Y + (x3 + y3);
            return new System.Windows.Point(x, y);
        }
        /// <summary>
        /// [EllipsePointCircum] 타원의 둘레 위 좌표 계산 (원점 우견 시작)
        /// </summary>
        /// <param name="Area">도형 영역</param>
        /// <param name="WPFRadian">타원의 Angle</param>
        /// <param name="AngleStart">도형의 방향</param>
        /// <returns></returns>
        public System.Drawing.PointF Ellipse_PointFCircum(System.Drawing.RectangleF m_Area, double m_ellipseAngle, AngleStart m_AngleStart, double m_StartAngle)
        {
            Point pt = this.Ellipse_PointCircum(new Rect(m_Area.X, m_Area.Y, m_Area.Width, m_Area.Height), m_ellipseAngle, m_AngleStart, m_StartAngle);
            return new PointF((float)pt.X, (float)pt.Y);
        }
        /// <summary>
        /// [EllipsePointCircum] 타원의 둘레 위 좌표 계산 (원점 우견 시작)
        /// </summary>
        /// <param name="Area">도형 영역</param>
        /// <param name="WPFRadian">타원의 Angle</param>
        /// <param name="m_MoveLength">도형의 이동 길이</param>
        /// <param name="AngleStart">도형의 방향</param>
        /// <returns></returns>
        public System.Windows.Point Ellipse_PointCircum(System.Windows.Rect m_Area, double m_ellipseAngle, double m_MoveLength, AngleStart m_AngleStart = AngleStart.Top, double AngleOffset = 0)
        {
            // Same placement as the plain circumference overload. AngleOffset is added to the base
            // angle, and m_MoveLength extends both half-axes.
            List<System.Windows.Point> vertices = new List<System.Windows.Point>();
            System.Windows.Point CenterPoint = Point_CenterPoint(m_Area);
            System.Windows.Point[] points = this.Ellipse_GetFocusPoint(m_Area).ToArray();

            double realEllipSeAngle = 0;

            double radian = Math.Atan2(points[1].Y - points[0].Y, points[1].X - points[0].X);
            if (radian >= 0)
            {
                radian += 0;
            }
            else
            {
                radian = 2 * Math.PI + radian;
            }

            if (m_Area.Width >= m_Area.Height)
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 180 + AngleOffset;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 270 + AngleOffset;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle + AngleOffset;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle + 90 + AngleOffset;
                        break;
                }
            }
            else
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 90 + AngleOffset;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 180 + AngleOffset;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle + 270 + AngleOffset;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle + AngleOffset;
                        break;
                }
            }
            double angle2 = TriFunc_RadianToAngle(radian);
            double[] list = this.Ellipse_HalfAxis(m_Area).ToArray();

            // m_MoveLength is added to both half-axes, which pushes the point outward from the
            // ellipse edge (or inward when negative) while keeping the same angle.
            double x = CenterPoint.X + (list[0] + m_MoveLength) * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToCos(angle2) - (list[1] + m_MoveLength) * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToSin(angle2);
            double y = CenterPoint.Y + (list[0] + m_MoveLength) * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToSin(angle2) + (list[1] + m_MoveLength) * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToCos(angle2);

            return new Point(x, y);

        }
        /// <summary>
        /// [EllipsePointCircum] 타원의 둘레 위 좌표 계산 (원점 우견 시작)
        /// </summary>
        /// <param name="Area">도형 영역</param>
        /// <param name="WPFRadian">타원의 Angle</param>
        /// <param name="m_MoveLength">도형의 이동 길이</param>
        /// <param name="AngleStart">도형의 방향</param>
        /// <returns></returns>
        public System.Drawing.PointF Ellipse_PointFCircum(System.Drawing.RectangleF m_Area, double m_ellipseAngle, double m_Offset, AngleStart m_AngleStart = AngleStart.Top, double AngleOffset = 0)
        {
            Point pt = this.Ellipse_PointCircum(new Rect(m_Area.X, m_Area.Y, m_Area.Width, m_Area.Height), m_ellipseAngle, m_Offset, m_AngleStart, AngleOffset);
            return new PointF((float)pt.X, (float)pt.Y);

        }
        #endregion
        #region [EllipseFocus]
        /// <summary>
        /// [EllipseFocus] 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Area"></param>
        /// <returns></returns>
        public List<System.Windows.Point> Ellipse_GetFocusPoint(System.Windows.Rect m_Area)
        {
            List<System.Windows.Point> vertices = new List<System.Windows.Point>();

            System.Windows.Point CenterPoint = Point_CenterPoint(m_Area);
            System.Windows.Point LeftPoint = default(System.Windows.Point);
            System.Windows.Point RightPoint = default(System.Windows.Point);
            // These hold squared half-axes, not angles. The focal distance is sqrt(a² − b²). For
            // example, a 10×6 area gives a = 5, b = 3 and a focal distance of 4.
            double radian1 = Math.Pow(m_Area.Width / 2, 2);
            double radian2 = Math.Pow(m_Area.Height / 2, 2);

            // Only the difference matching the orientation is used below. The other may be NaN
            // from a negative square root.
            double L1 = Math.Abs(Math.Sqrt(radian1 - radian2));
            double L2 = Math.Abs(Math.Sqrt(radian2 - radian1));
            // Foci lie on the longer axis. A circle, where Width equals Height, takes this branch
            // with both foci at the centre.
            if (m_Area.Width >= m_Area.Height)
            {
                LeftPoint = new System.Windows.Point(CenterPoint.X - L1, CenterPoint.Y);
                RightPoint = new System.Windows.Point(CenterPoint.X + L1, CenterPoint.Y);
            }
            else if (m_Area.Width < m_Area.Height)
            {
                LeftPoint = new System.Windows.Point(CenterPoint.X, CenterPoint.Y - L2);
                RightPoint = new System.Windows.Point(CenterPoint.X, CenterPoint.Y + L2);
            }
            vertices.Add(LeftPoint);
            vertices.Add(RightPoint);

            return vertices;
        }
        /// <summary>
        /// [EllipseFocus] 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Area"></param>
        /// <returns></returns>
        public List<System.Drawing.PointF> Ellipse_GetFocusPoint(System.Drawing.RectangleF m_Area)
        {
            List<System.Windows.Point> pts = this.Ellipse_GetFocusPoint(new Rect(m_Area.X, m_Area.Y, m_Area.Width, m_Area.Height));
            List<System.Drawing.PointF> vertices = new List<System.Drawing.PointF>();
            foreach (var item in pts) vertices.Add(item.ToPointF());
            return vertices;
        }
        /// <summary>
        /// [EllipseFocus] 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Area"></param>
        /// <returns></returns>
        public System.Windows.Point[] Ellipse_GetFocusPointToArray(System.Windows.Rect m_Area)
        {
            return this.Ellipse_GetFocusPoint(m_Area).ToArray();
        }
        /// <summary>
        /// [EllipseFocus] 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Area"></param>
        /// <returns></returns>
        public System.Drawing.PointF[] Ellipse_GetFocusPointToArray(System.Drawing.RectangleF m_Area)
        {
            return this.Ellipse_GetFocusPoint(m_Area).ToArray();
        }
        /// <summary>
        /// 두 점을 이용한 범위 중 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Start"></param>
        /// <param name="m_End"></param>
        /// <returns></returns>
        public List<System.Windows.Point> Ellipse_GetFocusPoint(System.Windows.Point m_Start, System.Windows.Point m_End)
        {
            // The two points are first turned into their bounding rectangle, so their order does
            // not matter.
            return Ellipse_GetFocusPoint(Point_RectPointofRange(new List<System.Windows.Point>() { m_Start, m_End }));
        }
        /// <summary>
        /// 두 점을 이용한 범위 중 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Start"></param>
        /// <param name="m_End"></param>
        /// <returns></returns>
        public List<System.Drawing.PointF> Ellipse_GetFocusPoint(System.Drawing.PointF m_Start, System.Drawing.PointF m_End)
        {
            return Ellipse_GetFocusPoint(Point_RectFPointofRange(new List<System.Drawing.PointF>() { m_Start, m_End }));
        }
        /// <summary>
        /// 두 점을 이용한 범위 중 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Start"></param>
        /// <param name="m_End"></param>
        /// <returns></returns>
        public System.Windows.Point[] Ellipse_GetFocusPointToArray(System.Windows.Point m_Start, System.Windows.Point m_End)
        {
            return Ellipse_GetFocusPoint(Point_RectPointofRange(new List<System.Windows.Point>() { m_Start, m_End })).ToArray();
        }
        /// <summary>
        /// 두 점을 이용한 범위 중 타원의 초점 좌표 구하기
        /// </summary>
        /// <param name="m_Start"></param>
        /// <param name="m_End"></param>
        /// <returns></returns>
        public System.Drawing.PointF[] Ellipse_GetFocusPointToArray(System.Drawing.PointF m_Start, System.Drawing.PointF m_End)
        {
            return Ellipse_GetFocusPoint(Point_RectFPointofRange(new List<System.Drawing.PointF>() { m_Start, m_End })).ToArray();
        }
        #endregion
        #region [EllipseSixeAxis] 타원의 장축 & 단축 수치 구하기
        /// <summary>
        /// [EllipseSixeAxis] 타원의 장축 & 단축 수치 구하기
        /// </summary>
        /// <param name="m_Area"></param>
        /// <returns></returns>
        public List<double> Ellipse_HalfAxis(Rect m_Area)
        {
            List<double> vertics = new List<double>();
            double maxvalue = 0;
            double minvalue = 0;

            // The first value is always the major half-axis and the second the minor. Equal sides
            // take this branch.
            if (m_Area.Width >= m_Area.Height)
            {
                maxvalue = m_Area.Width / 2;
                minvalue = m_Area.Height / 2;
            }
            else if (m_Area.Width < m_Area.Height)
            {
                maxvalue = m_Area.Height / 2;
                minvalue = m_Area.Width / 2;
            }

            vertics.Add(maxvalue);
            vertics.Add(minvalue);
            return vertics;
        }
        /// <summary>
        /// [EllipseSixeAxis] 타원의 장축 & 단축 수치 구하기
        /// </summary>
        /// <param name="m_Area"></param>
        /// <returns></returns>
        public double[] Ellipse_HalfAxisToArray(Rect m_Area)
        {
            return this.Ellipse_HalfAxis(m_Area).ToArray();
        }
        #endregion

        #region [EllipseHalfCircum] 타원의 초점을 기준으로 타원의 작축 & 장축에서 +-메리하는 방향에 따른 좌표를 구하기
        /// <summary>
        /// [EllipseHalfCircum] 타원의 초점을 기준으로 타원의 장축 & 작축에서 +-메리하는 방향에 따른 좌표를 구하기
        /// </summary>
        /// <param name="m_Area">영역</param>
        /// <param name="WPFRadian">각도</param>
        /// <param name="m_MoveLength">나아갈 거리</param>
        /// <param name="m_AngleStart">시작단</param>
        /// <param name="m_CenterPointStart">작축 or 장축</param>
        /// <returns></returns>
        public System.Windows.Point Ellipse_PointHalfCircum(System.Windows.Rect m_Area, double m_ellipseAngle, double m_MoveLength, AngleStart m_AngleStart = AngleStart.Top, AngleStart m_CenterPointStart = AngleStart.Top)
        {
            List<System.Windows.Point> vertices = new List<Point>();
            System.Windows.Point CenterPoint = new System.Windows.Point();

            System.Windows.Point[] points = this.Ellipse_GetFocusPoint(m_Area).ToArray();
            Point[] pt = new Point[2];
            double realEllipSeAngle = 0;
          
            double[] list = new double[2];
            // The reference centre moves to the midpoint of the chosen edge, so the half-axis
            // along that direction spans the full width or height. For example, Right in a 200×100
            // area uses half-axes 200 and 50, centred on the right edge.
            switch (m_CenterPointStart)
            {
                case AngleStart.Right:
                    CenterPoint = new System.Windows.Point(m_Area.Right, (m_Area.TopRight.Y + m_Area.BottomRight.Y) / 2);
  
                    if (m_Area.Width >= m_Area.Height)
                    {
                        pt = new Point[2] { new Point(m_Area.Left, points[0].Y), new Point(m_Area.Left, points[1].Y) };
                        list[0] = m_Area.Width;
                        list[1] = m_Area.Height / 2;
                    }
                    else
                    {
                        pt = new Point[2] { new Point(points[0].X, points[0].Y), new Point(points[1].X, points[1].Y) };
                        list[0] = m_Area.Height / 2;
                        list[1] = m_Area.Width;
                    }
                    break;
                case AngleStart.Top:
                    CenterPoint = new System.Windows.Point((m_Area.BottomLeft.X + m_Area.BottomRight.X) / 2, m_Area.Bottom);
         
                    if (m_Area.Width >= m_Area.Height)
                    {
                        pt = new Point[2] { new Point(points[0].X, m_Area.Bottom), new Point(points[1].X, m_Area.Bottom) };
                        list[0] = m_Area.Width / 2;
                        list[1] = m_Area.Height;
                    }
                    else
                    {
                        pt = new Point[2] { new Point(points[0].X, points[0].Y), new Point(points[1].X, points[1].Y) };
                        list[0] = m_Area.Height;
                        list[1] = m_Area.Width / 2;
                    }
                    break;
                case AngleStart.Left:
                    CenterPoint = new System.Windows.Point(m_Area.Left, (m_Area.TopRight.Y + m_Area.BottomRight.Y) / 2);
                 
                    if (m_Area.Width >= m_Area.Height)
                    {
                        pt = new Point[2] { new Point(m_Area.Right, points[0].Y), new Point(m_Area.Right, points[1].Y) };
                        list[0] = m_Area.Width;
                        list[1] = m_Area.Height / 2;
                    }
                    else
                    {
                        pt = new Point[2] { new Point(points[0].X, points[0].Y), new Point(points[1].X, points[1].Y) };
                        list[0] = m_Area.Height / 2;
                        list[1] = m_Area.Width;
                    }
                    break;
                case AngleStart.Bottom:
                    CenterPoint = new System.Windows.Point((m_Area.TopLeft.X + m_Area.TopRight.X) / 2, m_Area.Top);
                   
                    if (m_Area.Width >= m_Area.Height)
                    {
                        pt = new Point[2] { new Point(points[0].X, m_Area.Top), new Point(points[1].X, m_Area.Top) };
                        list[0] = m_Area.Width / 2;
                        list[1] = m_Area.Height;
                    }
                    else
                    {
                        pt = new Point[2] { new Point(points[0].X, points[0].Y), new Point(points[1].X, points[1].Y) };
                        list[0] = m_Area.Height;
                        list[1] = m_Area.Width / 2;
                    }
                    break;
            }

            // This gives the direction of the reference axis built from pt. It is wrapped to [0,
            // 2π) as in the other ellipse methods.
            double radian = Math.Atan2(pt[1].Y - pt[0].Y, pt[1].X - pt[0].X);
            if (radian >= 0)
            {
                radian += 0;
            }
            else
            {
                radian = 2 * Math.PI + radian;
            }

            if (m_Area.Width >= m_Area.Height)
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 180;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 270;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle + 90;
                        break;
                }
            }
            else
            {
                switch (m_AngleStart)
                {
                    case AngleStart.Left:
                        realEllipSeAngle = m_ellipseAngle + 90;
                        break;
                    case AngleStart.Top:
                        realEllipSeAngle = m_ellipseAngle + 180;
                        break;
                    case AngleStart.Right:
                        realEllipSeAngle = m_ellipseAngle + 270;
                        break;
                    case AngleStart.Bottom:
                        realEllipSeAngle = m_ellipseAngle;
                        break;
                }
            }
            double angle2 = TriFunc_RadianToAngle(radian);
            double x = CenterPoint.X + (list[0] + m_MoveLength) * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToCos(angle2) - (list[1] + m_MoveLength) * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToSin(angle2);
            double y = CenterPoint.Y + (list[0] + m_MoveLength) * TriFunc_AngleToCos(realEllipSeAngle) * TriFunc_AngleToSin(angle2) + (list[1] + m_MoveLength) * TriFunc_AngleToSin(realEllipSeAngle) * TriFunc_AngleToCos(angle2);

            return new System.Windows.Point(x, y);
        }
        /// <summary>
        /// [EllipseHalfCircum] 타원의 초점을 기준으로 타원의 장축 & 작축에서 +-메리하는 방향에 따른 좌표를 구하기
        /// </summary>
        /// <param name="m_Area">영역</param>
        /// <param name="WPFRadian">각도</param>
        /// <param name="m_MoveLength">나아갈 거리</param>
        /// <param name="m_AngleStart">시작단</param>
        /// <param name="m_CenterPointStart">작축 or 장축</param>
        /// <returns></returns>
        public System.Drawing.PointF Ellipse_PointFHalfCircum(System.Drawing.RectangleF m_Area, double m_ellipseAngle, double m_MoveLength, AngleStart m_AngleStart = AngleStart.Top, AngleStart m_CenterPointStart = AngleStart.Top)
        {
            Point pt = this.Ellipse_PointHalfCircum(new Rect(m_Area.X, m_Area.Y, m_Area.Width, m_Area.Height), m_ellipseAngle, m_MoveLength, m_AngleStart, m_CenterPointStart);
            return new PointF((float)pt.X, (float)pt.Y);
        }
        #endregion
        #endregion
        #region Trigonometric Function
        /// <summary>
        /// Radian 범위를 360˚ 이상이 10<span style="font-size: 10px;">10</span>있는 값을 0 ~ 360˚ 이내의 값으로 변환 (실제 좌표시스템에 따라 +- 반전함)
        /// </summary>
        /// <returns></returns>
        public double TriFunc_RadianToRadian(double m_anyRadian)
        {
            // This wraps any radian into [0, 2π). It is used by the radian trig helpers and by
            // TriFunc_RadianToAngle.
            double radian = 0;
            double value1;

            // Truncation goes toward zero, so a negative input stays negative here and is wrapped
            // by the branch below. The result always lies in [0, 2π). For example, -π/2 becomes
            // 3π/2, and 5π becomes π.
            value1 = m_anyRadian - 2 * Math.PI * Math.Truncate(m_anyRadian / (2 * Math.PI));

            if (value1 >= 0)
            {
                radian = value1;
            }
            else
            {
                radian = 2 * Math.PI + value1;
            }

            return radian;
        }
        /// <summary>
        /// 각 범위를 360˚ 이상이 10<span style="font-size: 10px;">10</span>있는 값을 0 ~ 360˚ 이내의 값으로 변환 (실제 좌표시스템에 따라 +- 반전함)
        /// </summary>
        /// <returns></returns>
        public double TriFunc_AngleFix(double Angle)
        {
            double result = 0;
            double value1;

            // Same wrap as TriFunc_RadianToRadian, but in degrees, giving [0, 360). For example,
            // -30 becomes 330, 725 becomes 5, and 360 becomes 0.
            value1 = Angle - 360 * Math.Truncate(Angle / 360);

            if (value1 >= 0)
            {
                result = value1;
            }
            else
            {
                result = 360 + value1;
            }

            return result;
        }
        /// <summary>
        /// 각도를 Radian으로 변환 (실제 좌표시스템에 따라 +- 반전함)
        /// </summary>
        /// <returns></returns>
        public double TriFunc_AngleToRadian(double Angle)
        {
            double radian = 0; //라디안을 담을 임시 변수
            double value1; //예외 처리 각도를 담을 임시 변수
            double Circle360 = 360; //원의 각도
            double Zero180 = 180;   //원의 180 지점 = 0

            //입력값이 360˚가 넘을 때 예외처리
            value1 = Angle - Circle360 * Math.Truncate(Angle / Circle360);

            if (value1 >= 0)
            {
                // A positive or zero angle is wrapped before conversion. For example, 450° wraps
                // to 90°, which gives π/2.
                radian = value1 * (Math.PI / Zero180);
            }
            else
            {
                value1 = Circle360 + value1;
                radian = (2 * Math.PI) + value1 * (Math.PI / Zero180);
            }

            return radian;
        }
        /// <summary>
        /// Radian을 각도로 반환 (실제 좌표시스템에 따라 +- 반전함)
        /// </summary>
        /// <returns></returns>
        public double TriFunc_RadianToAngle(double m_anyRadian)
        {
            // The value is wrapped in radians first and again in degrees. The second wrap maps a
            // conversion that lands on exactly 360 to 0.
            double radian = TriFunc_RadianToRadian(m_anyRadian);
            return TriFunc_AngleFix(radian * 180 / Math.PI);
        }
        /// <summary>
        /// 두 점 간의 RADIAN 값 반환 (RADIAN 기준이 되는 x축과 y축의 교점은 (0,0)에서 출발)
        /// </summary>
        /// <returns></returns>
        public double TriFunc_PointToRadian(double X1, double Y1, double X2, double Y2)
        {
            double m_Radian = 0;
            double value = 0;
            // The arguments are swapped (dx, dy), so the angle is measured from the +Y axis. For
            // example, (0,0) to (1,0) gives π/2, and (0,0) to (0,1) gives 0.
            m_Radian = Math.Atan2(X2 - X1, Y2 - Y1);

            // The degree round trip leaves the value unchanged. A negative atan2 result is shifted
            // by 360° so the output lies in [0, 2π).
            if (m_Radian >= 0)
            {
                value = m_Radian * (180 / Math.PI);
                m_Radian = value * (Math.PI / 180.0);
            }
            else
            {
                value = 360 + (m_Radian * (180 / Math.PI));
                m_Radian = value * (Math.PI / 180.0);
            }

            return m_Radian;
        }
        /// <summary>
        /// Angle에서 SIN값 추출
        /// </summary>
        public double TriFunc_AngleToSin(double m_angle)
        {
            double ReturnValue = 0;
            double radian = TriFunc_AngleToRadian(m_angle);

            // When the wrapped radian is exactly 0 or Math.PI, this returns an exact 0 instead of
            // the tiny leftover Math.Sin produces. That keeps horizontal offsets free of float
            // noise.
            if (radian == 0 || radian == Math.PI)
                ReturnValue = 0;
            else
                ReturnValue = Math.Sin(radian);

            return ReturnValue;
        }
        /// <summary>
        /// Angle에서 COS값 추출
        /// </summary>
        public double TriFunc_AngleToCos(double m_angle)
        {
            double ReturnValue = 0;

            double radian = TriFunc_AngleToRadian(m_angle);

            // When the radian is exactly π/2 or 3π/2, this returns an exact 0 instead of the small
            // leftover Math.Cos produces. Vertical steps in Point_NextPoint then keep X unchanged.
            if (radian == (Math.PI / 2) || radian == ((3 * Math.PI) / 2))
                ReturnValue = 0;
            else
                ReturnValue = Math.Cos(radian);

            return ReturnValue;
        }
        /// <summary>
        /// Angle에서 TAN값 추출
        /// </summary>
        public double TriFunc_AngleToTan(double m_angle)
        {
            double radian = TriFunc_AngleToRadian(m_angle);
            // At 90° and 270° the cosine is forced to exactly 0, so the quotient is ±Infinity
            // rather than a large finite number.
            return this.TriFunc_RadianToSin(radian) / this.TriFunc_RadianToCos(radian);
        }
        /// <summary>
        /// RADIAN 값에서 SIN값 추출
        /// </summary>
        public double TriFunc_RadianToSin(double m_Radian)
        {
            double ReturnValue = 0;

            double mdata = TriFunc_RadianToRadian(m_Radian);

            if (mdata == 0 || mdata == Math.PI)
                ReturnValue = 0;
            else
                ReturnValue = Math.Sin(mdata);

            return ReturnValue;
        }
        /// <summary>
        /// RADIAN 값에서 COS값 추출
        /// </summary>
        public double TriFunc_RadianToCos(double m_Radian)
        {
            double ReturnValue = 0;

            double mdata = TriFunc_RadianToRadian(m_Radian);

            if (mdata == (Math.PI / 2) || mdata == ((3 * Math.PI) / 2))
                ReturnValue = 0;
            else
                ReturnValue = Math.Cos(mdata);

            return ReturnValue;
        }
        /// <summary>
        /// RADIAN 값에서 TAN값 추출
        /// </summary>
        public double TriFunc_RadianToTan(double m_Radian)
        {
            double radian = TriFunc_RadianToRadian(m_Radian);
            return this.TriFunc_RadianToSin(radian) / this.TriFunc_RadianToCos(radian);
        }
        #endregion
        #region Matrix
        /// <summary>
        /// 일차원 행렬
        /// </summary>
        /// <param name="m_row"></param>
        /// <param name="m_col"></param>
        /// <param name="m_Area"></param>
        public List<System.Windows.Point> Matrix_AreaOneArray(int m_row, int m_col, Rect m_Area)
        {
            // Negative counts are taken by magnitude.
            int row = System.Math.Abs(m_row);
            int col = System.Math.Abs(m_col);
            List<System.Windows.Point> vertex = new List<Point>();

            System.Windows.Point[,] pts;
            pts = new System.Windows.Point[col, row];

            // Spacing divides by count−1, so the first and last points lie on the area edges. For
            // example, 3 columns across width 100 give X = 0, 50, 100. At least two points per
            // axis are needed for a finite spacing.
            double intervalCol = System.Math.Abs(m_Area.Width / (col - 1));
            double intervalRow = System.Math.Abs(m_Area.Height / (row - 1));

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    // The array is indexed [column, row], unlike the usual row-first order.
                    pts[j, i] = new System.Windows.Point(m_Area.Left + intervalCol * j, m_Area.Top + intervalRow * i);
                    // Points are added row by row, left to right within each row.
                    vertex.Add(pts[j, i]);
                }
            }
            return vertex;
        }
        /// <summary>
        /// 이차원 행렬
        /// </summary>
        /// <param name="m_row"></param>
        /// <param name="m_col"></param>
        /// <param name="m_Area"></param>
        public System.Windows.Point[,] Matrix_AreaTwoArray(int m_row, int m_col, Rect m_Area)
        {
            int row = System.Math.Abs(m_row);
            int col = System.Math.Abs(m_col);

            System.Windows.Point[,] pts;
            pts = new System.Windows.Point[col, row];

            double intervalCol = System.Math.Abs(m_Area.Width / (col - 1));
            double intervalRow = System.Math.Abs(m_Area.Height / (row - 1));

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                    pts[j, i] = new System.Windows.Point(m_Area.Left + intervalCol * j, m_Area.Top + intervalRow * i);
            }
            return pts;
        }
        #endregion
        #region Logrithm
        /// <summary>
        /// 값을 Logarithm 값으로 전환
        /// </summary>
        /// <param name="X"></param>
        /// <returns></returns>
        public double LogToValue(double X)
        {
            // This returns 10 raised to X, the inverse of ValueToLog. For example, 2 gives 100.
            return System.Math.Pow(10, X);
        }
        /// <summary>
        /// Logarithm 값으로 전환
        /// </summary>
        /// <param name="Y"></param>
        /// <returns></returns>
        public double ValueToLog(double Y)
        {
            // The input must be positive. Zero gives -Infinity and a negative value gives NaN.
            return Math.Log10(Y);
        }
        /// <summary>
        /// 값을 Natural 값으로 전환
        /// </summary>
        /// <param name="X"></param>
        /// <returns></returns>
        public double LnToValue(double X)
        {
            // This returns e raised to X, the inverse of ValueToLn.
            return Math.Pow(Math.E, X);
        }
        /// <summary>
        /// Natural 값으로 전환
        /// </summary>
        /// <param name="Y"></param>
        /// <returns></returns>
        public double ValueToLn(double Y)
        {
            // This is the natural logarithm, so zero gives -Infinity and a negative input gives
            // NaN.
            return Math.Log(Y);
        }
        /// <summary>
        /// 계산에 의한 비율 만들기
        /// </summary>
        /// <param name="Startpt"></param>
        /// <param name="Endpt"></param>
        /// <param name="RangeStart"></param>
        /// <param name="RangeEnd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public double CalculRateTrans(double Startpt, double Endpt, Valueinfo RangeStart, Valueinfo RangeEnd, double Value)
        {
            double result = 0;

            // The mapping is piecewise linear. Between RangeStart.Point and RangeEnd.Point, values
            // map linearly onto RangeStart.Value..RangeEnd.Value. The outer sections, from Startpt
            // to RangeStart and from RangeEnd to Endpt, get their own slopes. For example,
            // RangeStart (10,0) and RangeEnd (20,100) map Value 15 to 50.
            double PointRange = RangeEnd.Point - RangeStart.Point;
            double Range1 = RangeStart.Point - Startpt;
            double Range2 = Endpt - RangeEnd.Point;

            double ValueRange = RangeEnd.Value - RangeStart.Value;
            double Multip = ValueRange / PointRange;

            int SectionSelect = 0;              // 1, 2, 3 : 어는 영역

            // Section 1 is the span from Startpt to RangeStart, section 3 is the span from
            // RangeEnd to Endpt, and anything else, including values outside Startpt..Endpt, uses
            // the middle line.
            if (Startpt <= Value && RangeStart.Point >= Value) SectionSelect = 1;
            else if (RangeEnd.Point <= Value && Endpt >= Value) SectionSelect = 3;
            else SectionSelect = 2;

            double LineNewStart = 0;            // SectionSelect 가 1 일때 시작 Value 값
            double LineNewEnd = 0;              // SectionSelect 가 3 일때 시작 Value 값

            double m_r1 = 0;                    // Range1 영역에 대한 기울기 값 (value / pt)
            double m_r2 = 0;                    // Range2 영역에 대한 기울기 값 (value / pt)

            // 기준 그래프에 대한 Startpt 값 계산
            if (SectionSelect == 1)             // Range1 : Pt의 길이가 값 영역보다 작거나 같아야 함
            {
                if (Range1 <= PointRange)
                {
                    // When the left span is no longer than the middle span, the middle line is
                    // extended back by one PointRange. The slope therefore stays Multip. For
                    // example, with Startpt 5 and the ranges above, LineNewStart is -50 and m_r1
                    // is 10.
                    double Vir_Pt = RangeStart.Point - PointRange;
                    double Vir_Value = RangeStart.Value - ValueRange;

                    double VirMulti1 = (RangeStart.Value - Vir_Value) / (RangeStart.Point - Vir_Pt);

                    LineNewStart = Vir_Value + VirMulti1 * (Startpt - Vir_Pt);
                }
                else
                {
                    double VirPoint3 = RangeStart.Point;
                    int counting1 = 0;
                    // The loop steps left one PointRange at a time until the step contains Value.
                    // It depends on PointRange being positive to move toward Value.
                    while (true)
                    {
                        counting1++;
                        double VirPoint1 = VirPoint3;
                        VirPoint3 = VirPoint3 - PointRange;
                        double VirPoint2 = VirPoint3;

                        if (VirPoint2 <= Value && VirPoint1 >= Value)
                        {
                            Valueinfo NewRangeStart = new Valueinfo(RangeStart.Point - PointRange * (counting1 - 1), RangeStart.Value - ValueRange * (counting1 - 1));

                            double Vir_Pt = NewRangeStart.Point - PointRange * counting1;
                            double Vir_Value = NewRangeStart.Value - ValueRange * counting1;

                            double VirMulti1 = (NewRangeStart.Value - Vir_Value) / (NewRangeStart.Point - Vir_Pt);

                            LineNewStart = Vir_Value + VirMulti1 * (Startpt - Vir_Pt);
                            break;
                        }
                    }
                }

            }
            else if (SectionSelect == 3)        // Range2 : Pt의 길이가 값 영역보다 작거나 같아야 함
            {
                if (Range2 <= PointRange)
                {
                    // This mirrors the left side: the middle line is extended forward one
                    // PointRange, so the right span keeps slope Multip. For example, with Endpt
                    // 25, LineNewEnd is 150.
                    double Vir_Pt = RangeEnd.Point + PointRange;
                    double Vir_Value = RangeEnd.Value + ValueRange;

                    double VirMulti2 = (RangeEnd.Value - Vir_Value) / (RangeEnd.Point - Vir_Pt);

                    LineNewEnd = Vir_Value + VirMulti2 * (Endpt - Vir_Pt);
                }
                else
                {
                    // The loop steps right one PointRange at a time until the step contains Value.
                    // Endpt is then mapped on the line through the two step ends.
                    double VirPoint3 = RangeEnd.Point;
                    int counting1 = 0;
                    while (true)
                    {
                        counting1++;
                        double VirPoint1 = VirPoint3;
                        VirPoint3 = VirPoint3 + PointRange;
                        double VirPoint2 = VirPoint3;

                        if (VirPoint1 <= Value && VirPoint2 >= Value)
                        {
                            Valueinfo NewRangeEnd1 = new Valueinfo(RangeEnd.Point + PointRange * (counting1 - 1), RangeEnd.Value + ValueRange * (counting1 - 1));
                            Valueinfo NewRangeEnd2 = new Valueinfo(RangeEnd.Point + PointRange * counting1, RangeEnd.Value + ValueRange * counting1);

                            double VirMulti1 = (NewRangeEnd2.Value - NewRangeEnd1.Value) / (NewRangeEnd2.Point - NewRangeEnd1.Point);

                            LineNewEnd = NewRangeEnd1.Value + VirMulti1 * (Endpt - NewRangeEnd1.Point);

                            break;
                        }
                    }
                }
            }
            // These are the slopes of the outer spans. Each divides by that span's length, so
            // Startpt equal to RangeStart.Point, or Endpt equal to RangeEnd.Point, gives a zero
            // denominator.
            m_r1 = (RangeStart.Value - LineNewStart) / Range1;
            m_r2 = (LineNewEnd - RangeEnd.Value) / Range2;

            // The section tests are repeated with the same conditions, so the chosen formula
            // matches the section used above.
            if (Startpt <= Value && RangeStart.Point >= Value) result = LineNewStart + m_r1 * (Value - Startpt);
            else if (RangeEnd.Point <= Value && Endpt >= Value) result = RangeEnd.Value + m_r2 * (Value - RangeEnd.Point);
            else result = RangeStart.Value + Multip * (Value - RangeStart.Point);

            return result;
        }
        #endregion
        #region PrimesRange
        /// <summary>
        /// 업력한 숫자보다 작은 소수들 리스트
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public List<int> PrimesLessThan(int num)
        {
            // Small inputs return fixed lists, because the sieve below needs enough entries to
            // index into.
            if (num <= 1) return new List<int>();
            else if (num == 2) return new List<int> { 2 };
            else if (num == 3 || num == 4) return new List<int> { 2, 3 };


            // This is a trial sieve over the list 2..num. The count floor(2.52·√num / ln num)
            // bounds how many leading list entries are used as sieving primes. Each step removes
            // multiples of result[index], starting from its square. For example, num 30 gives 4
            // steps, sieving by 2, 3, 5 and 7.
            return Enumerable.Range(0, (int)Math.Floor(2.52 * Math.Sqrt(num) / Math.Log(num))).Aggregate(
                            Enumerable.Range(2, num - 1).ToList(), (result, index) =>
                            {
                                // Indexing the shrinking list works because entries before index
                                // are primes that have already been sieved and are never removed.
                                var bp = result[index];
                                var sqr = bp * bp;
                                result.RemoveAll(i => i >= sqr && i % bp == 0);
                                return result;
                            }
                    );
        }

        #endregion
        #region Round
        /// <summary>
        /// 소수점 낮춤 예) 3.14159265358979 => 3.14
        /// </summary>
        /// <param name="number">반올림 할 수</param>
        /// <param name="decimalPlaces">반올림 할 소수 점자릿수</param>
        /// <returns></returns>
        public double RoundDown(double number, int decimalPlaces)
        {
            // Math.Floor moves toward negative infinity. For example, 3.14159 at 2 places gives
            // 3.14, but -3.14159 gives -3.15.
            return Math.Floor(number * Math.Pow(10, decimalPlaces)) / Math.Pow(10, decimalPlaces);
        }
        /// <summary>
        /// 소수점 올림 예) 3.14159265358979 => 3.15
        /// </summary>
        /// <param name="number">반올림 할 수</param>
        /// <param name="decimalPlaces">반올림 할 소수 점자릿수</param>
        /// <returns></returns>
        public double RoundUp(double number, int decimalPlaces)
        {
            // Math.Ceiling moves toward positive infinity. For example, 3.141 at 2 places gives
            // 3.15, and -3.149 gives -3.14.
            return Math.Ceiling(number * Math.Pow(10, decimalPlaces)) / Math.Pow(10, decimalPlaces);
        }
        #endregion
    }
}
