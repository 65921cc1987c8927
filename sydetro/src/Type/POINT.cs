using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace sydetro.Type
{
    /// <summary>
    /// 提供座標點資訊
    /// </summary>
    public class POINT : ICloneable
    {
        /// <summary>
        /// Both coordinates start at zero with the parameterless constructor. The class is mutable,
        /// so Offset_Origin and Move_Origin change the point for every holder of the same instance;
        /// use Clone or the returning variants when a shared point must stay put.
        /// </summary>
        private double x;
        private double y;

        /// <summary>
        /// X座標值
        /// </summary>
        public double X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Y座標值
        /// </summary>
        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        #region 類別化建構子

        /// <summary>
        /// 類別化建構子
        /// </summary>
        public POINT()
        {

        }

        /// <summary>
        /// 類別化建構子
        /// </summary>
        /// <param name="m_X"></param>
        /// <param name="m_Y"></param>
        public POINT(double m_X, double m_Y)
        {
            x = m_X;
            y = m_Y;
        }
        #endregion

        #region 運算子
        /// <summary>
        /// 求製影像座標或真實座標位移差之向量
        /// </summary>
        /// <param name="p1">座標一</param>
        /// <param name="p2">座標二</param>
        /// <returns>兩座標位移差之向量</returns>
        public static VECTOR operator -(POINT p1, POINT p2)
        {
            // The result is p1 minus p2, so the vector runs from p2 to p1, and swapping the
            // operands flips its sign. Example: (5,3) - (2,1) gives (3,2).
            return new VECTOR(p1.x - p2.x, p1.y - p2.y);
        }
        /// <summary>
        /// 求座標點與向量移動後的座標
        /// </summary>
        /// <param name="pt">座標點</param>
        /// <param name="vt">向量</param>
        /// <returns>向量移動後的座標點</returns>
        public static POINT operator -(POINT pt, VECTOR vt)
        {
            // Subtracting a vector moves the point against it. Example: (5,3) - (1,1) gives (4,2).
            // The operand is not changed.
            return new POINT(pt.x - vt.X, pt.y - vt.Y);
        }
        /// <summary>
        /// 求座標點與向量移動後的座標
        /// </summary>
        /// <param name="pt">座標點</param>
        /// <param name="vt">向量</param>
        /// <returns>向量移動後的座標點</returns>
        public static POINT operator +(POINT pt, VECTOR vt)
        {
            // Returns a new point, so the left operand keeps its value.
            return new POINT(pt.x + vt.X, pt.y + vt.Y);
        }

        /// <summary>
        /// 是否不相等
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        /// <returns>是否不相等</returns>
        public static bool operator !=(POINT p1, POINT p2)
        {
            // Equals here is the static object.Equals, which treats two nulls as equal and
            // otherwise calls the Equals override below. Writing p1 == p2 inside this operator
            // would call the operator again and never return.
            return !(Equals(p1, p2));
        }

        /// <summary>
        /// 是否相等
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        /// <returns>是否相等</returns>
        public static bool operator ==(POINT p1, POINT p2)
        {
            // Goes through object.Equals for the same reason as the != operator, so a null on
            // either side does not throw.
            return Equals(p1, p2);
        }

        /// <summary>
        /// 起點和終點的Angular角度(0~360)
        /// </summary>
        /// <param name="StartPOINT">起點座標</param>
        /// <param name="EndPOINT">終點座標</param>
        /// <returns>Angular角度</returns>
        public static double operator %(POINT StartPOINT, POINT EndPOINT)
        {
            // % is used as an angle operator here, not as a remainder. Atan2 takes the y
            // difference first, and its result is passed on to iasm.Mathe.Radian0to2PI. Operand order
            // matters, because swapping start and end reverses the direction.
            return iasm.Mathe.Radian0to2PI(Math.Atan2((double)(EndPOINT.Y - StartPOINT.Y), (double)(EndPOINT.X - StartPOINT.X)));
        }

        /// <summary>
        /// 起點和終點的Angular角度(+90~-90)
        /// </summary>
        /// <param name="StartPOINT">起點座標</param>
        /// <param name="EndPOINT">終點座標</param>
        /// <returns>Angular角度</returns>
        public static double operator ^(POINT StartPOINT, POINT EndPOINT)
        {
            // ^ is used as an angle operator, not as exclusive-or. The Atan2 result here is passed
            // to iasm.Mathe.AngleFromRadian instead of iasm.Mathe.Radian0to2PI.
            return iasm.Mathe.AngleFromRadian(Math.Atan2((double)(EndPOINT.Y - StartPOINT.Y), (double)(EndPOINT.X - StartPOINT.X)));
        }

        /// <summary>
        /// 兩點間距離
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        /// <returns>兩點間距離</returns>
        public static double operator /(POINT p1, POINT p2)
        {
            // Euclidean distance, and the order of the operands does not matter. Example: (0,0) /
            // (3,4) gives 5. Length gives the same value.
            return (Math.Abs(Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2))));
        }
        #endregion
        #region 位移(偏移座標點)

        /// <summary>
        /// 直接偏移座標點
        /// </summary>
        /// <param name="Offset_X">X座標要偏移量</param>
        /// <param name="Offset_Y">Y座標要偏移量</param>
        public void Offset_Origin(double Offset_X, double Offset_Y)
        {
            // Offsetting subtracts. Offset_Origin(2,3) on (5,5) leaves (3,2), which is the point
            // measured from a new origin at (2,3). This changes the instance in place.
            x -= Offset_X;
            y -= Offset_Y;
        }
        /// <summary>
        /// 回傳偏移座標點
        /// </summary>
        /// <param name="Offset_X">X座標要偏移量</param>
        /// <param name="Offset_Y">Y座標要偏移量</param>
        /// <returns>座標點向量</returns>
        public POINT Offset_Virtual(double Offset_X, double Offset_Y)
        {
            // Same arithmetic as Offset_Origin, but this instance is left unchanged and a new
            // point is returned.
            double m_X = x - Offset_X;
            double m_Y = y - Offset_Y;
            return new POINT(m_X, m_Y);
        }

        #endregion
        #region 移動(移動座標點)
        /// <summary>
        /// 直接偏增座標點
        /// </summary>
        /// <param name="Distance">移動距離</param>
        /// <param name="Angle">移動角度(0~360)</param>
        public void Move_Origin(double Distance, double Angle)
        {
            // Changes this instance in place. Angle is passed to iasm.Mathe.Cos and iasm.Mathe.Sin with the
            // flag true, so the caller's angle has to use the unit those functions expect for that
            // flag.
            x += Distance * iasm.Mathe.Cos(Angle, true);
            y += Distance * iasm.Mathe.Sin(Angle, true);
        }
        /// <summary>
        /// 向量化增量座標點
        /// </summary>
        /// <param name="Distance">移動距離</param>
        /// <param name="Angle">移動角度(0~360)</param>
        public POINT Move(double Distance, double Angle)
        {
            // Returns a new point and leaves this instance unchanged. Otherwise it matches
            // Move_Origin.
            double m_X = x + Distance * iasm.Mathe.Cos(Angle, true);
            double m_Y = y + Distance * iasm.Mathe.Sin(Angle, true);
            return new POINT(m_X, m_Y);
        }
        /// <summary>
        /// 向量化增量座標點
        /// </summary>
        /// <param name="Distance">移動距離</param>
        /// <param name="Angle">移動角度(0~360)</param>
        public static POINT Move(POINT pt, double Distance, double Angle)
        {
            double m_X = pt.x + Distance * iasm.Mathe.Cos(Angle, true);
            double m_Y = pt.y + Distance * iasm.Mathe.Sin(Angle, true);
            return new POINT(m_X, m_Y);
        }
        #endregion
        #region 取得座標距離
        /// <summary>
        /// 獲取X方向的寬度
        /// </summary>
        /// <param name="p1">起點座標</param>
        /// <param name="p2">終點座標</param>
        /// <returns>寬度</returns>
        public static double Width(POINT p1, POINT p2)
        {
            // Math.Abs makes the width independent of point order, so it is never negative.
            return Math.Abs(p2.x - p1.x);
        }
        /// <summary>
        /// 獲取Y方向的高度
        /// </summary>
        /// <param name="p1">起點座標</param>
        /// <param name="p2">終點座標</param>
        /// <returns>高度</returns>
        public static double Height(POINT p1, POINT p2)
        {
            return Math.Abs(p2.y - p1.y);
        }
        /// <summary>
        /// 獲取終點座標的長度
        /// </summary>
        /// <param name="p1">起點座標</param>
        /// <param name="p2">終點座標</param>
        /// <returns>值度</returns>
        public static double Length(POINT p1, POINT p2)
        {
            // Example: from (1,1) to (4,5), the width is 3 and the height is 4, so the length is
            // 5.
            return Math.Abs((Math.Sqrt((Math.Pow(Width(p1, p2), 2) + (Math.Pow(Height(p1, p2), 2))))));
        }
        /// <summary>
        /// 獲取終點座標的長度(平方)
        /// </summary>
        /// <param name="p1">起點座標</param>
        /// <param name="p2">終點座標</param>
        /// <returns>長度平方</returns>
        public static double LengthSquared(POINT p1, POINT p2)
        {
            // No square root is taken, so this suits comparing distances. Example: from (1,1) to
            // (4,5) it gives 25.
            return (Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
        }
        #endregion
        #region 角度相關
        /// <summary>
        /// 求出起點座標和終點座標的斜率
        /// </summary>
        /// <param name="StartPOINT">起點座標</param>
        /// <param name="EndPOINT">終點座標</param>
        /// <returns>斜率</returns>
        public static double Gradient(POINT StartPOINT, POINT EndPOINT)
        {
            // A vertical line returns NaN, not infinity. The x test comes first, so two identical
            // points also give NaN. A horizontal line returns exactly 0.
            if ((EndPOINT.x - StartPOINT.x) == 0) return Double.NaN;
            else if ((EndPOINT.y - StartPOINT.y) == 0) return 0;
            else return ((EndPOINT.y - StartPOINT.y) / (EndPOINT.x - StartPOINT.x));
        }
        /// <summary>
        /// 起點與終點的弧度
        /// </summary>
        /// <param name="StartPOINT">起點座標</param>
        /// <param name="EndPOINT">終點座標</param>
        /// <returns>弧度</returns>
        public static double Radian(POINT StartPOINT, POINT EndPOINT)
        {
            // Same formula as the % operator, with the y difference passed first to Atan2.
            return iasm.Mathe.Radian0to2PI(Math.Atan2((double)(EndPOINT.Y - StartPOINT.Y), (double)(EndPOINT.X - StartPOINT.X)));
        }
        /// <summary>
        /// 起點和終點的角度(-90~+90)
        /// </summary>
        /// <param name="StartPOINT">起點座標</param>
        /// <param name="EndPOINT">終點座標</param>
        /// <returns>角度</returns>
        public static double Angle(POINT StartPOINT, POINT EndPOINT)
        {
            // Same formula as the ^ operator.
            return iasm.Mathe.AngleFromRadian(Math.Atan2((double)(EndPOINT.Y - StartPOINT.Y), (double)(EndPOINT.X - StartPOINT.X)));
        }
        #endregion
        #region 座標內、外插
        /// <summary>
        /// 在兩點內插座標,公式S = (M * PT2 + N * PT1)/(M + N)
        /// 相對原點而言m/n介於0至1之間
        /// 相對原點而言 1是靠近pt1 0是靠近pt2
        /// </summary>
        /// <param name="PT1">座標點一</param>
        /// <param name="PT2">座標點二</param>
        /// <param name="m">分母</param>
        /// <param name="n">分子</param>
        /// <returns>內插座標</returns>
        public static POINT InDivision(POINT PT1, POINT PT2, double m, double n)
        {
            if (m <= 0) m = Double.NaN;
            if (n <= 0) m = Double.NaN;
            // Weighted mean, where a larger n pulls the result toward PT1. Example: PT1=(0,0),
            // PT2=(4,0), m=1, n=3 gives (4/4, 0) = (1,0).
            double dX = (double)((m * PT2.X) + (n * PT1.X));
            double dY = (double)((m * PT2.Y) + (n * PT1.Y));
            double dRatio = (double)(m + n);
            // A non-positive weight leads to a NaN point, either through this test or because the
            // NaN spreads through dX, dY and dRatio.
            if (m <= 0 || n <= 0) return new POINT(Double.NaN, Double.NaN);
            return (new POINT(dX / dRatio, dY / dRatio));
        }
        /// <summary>
        /// 在兩點外插座標,公式S = (M * PT2 - N * PT1)/(M - N)
        /// </summary>
        /// <param name="PT1">座標點一</param>
        /// <param name="PT2">座標點二</param>
        /// <param name="m">分母</param>
        /// <param name="n">分子</param>
        /// <returns>外插座標</returns>
        public static POINT OutDivision(POINT PT1, POINT PT2, double m, double n)
        {
            // Example: PT1=(0,0), PT2=(1,0), m=2, n=1 gives (2,0), which lies beyond PT2 on the
            // same line. When m equals n, dRatio is 0 and the division gives infinity or NaN.
            double dX = (double)((m * PT2.X) - (n * PT1.X));
            double dY = (double)((m * PT2.Y) - (n * PT1.Y));
            double dRatio = m - n;
            // Weights of zero or below return a NaN point. The check runs after the products, but
            // it sets the return value.
            if (m <= 0 || n <= 0) return new POINT(Double.NaN, Double.NaN);
            return (new POINT(dX / dRatio, dY / dRatio));
        }
        /// <summary>
        /// 兩點的中心座標
        /// </summary>
        /// <param name="PT1">座標點一</param>
        /// <param name="PT2">座標點二</param>
        /// <returns>中心座標</returns>
        public static POINT CenterPoint(POINT PT1, POINT PT2)
        {
            // Equal weights give the midpoint. Example: (0,0) and (4,2) give (2,1).
            return (InDivision(PT1, PT2, 1, 1));
        }
        /// <summary>
        /// 座標點三點之間夾角
        /// </summary>
        /// <param name="start">開始順時針Rotate</param>
        /// <param name="center">中心點座標</param>
        /// <param name="end">結束順時針Rotate</param>
        /// <param name="ToCalculateClockWise">是否要計算順時針大小區域</param>
        /// <returns>夾角度數</returns>
        public static double AngleBetween(POINT start, POINT center, POINT end, bool ToCalculateClockWise = true)
        {
            // Both vectors point toward center, one from start and one from end. The angle is
            // measured between those two directions.
            VECTOR vertex_start = center - start;
            VECTOR vertex_end = center - end;
            // With ToCalculateClockWise false, the result is 360 minus the VECTOR.AngleBetween
            // value.
            if (ToCalculateClockWise) return VECTOR.AngleBetween(vertex_start, vertex_end);
            else return 360 - VECTOR.AngleBetween(vertex_start, vertex_end);
        }
        #endregion
        #region  找座標點線在線上
        /// <summary>
        /// 由X軸截距及Y軸截距找通過某座標的線上的對應的Y軸座標 (y=ax+b)
        /// </summary>
        /// <param name="X_Intercept">X軸截距</param>
        /// <param name="Y_Intercept">Y軸截距</param>
        /// <param name="set_X">設定的X軸座標</param>
        /// <returns>設定的X軸座標在線上的對應的Y軸座標</returns>
        public static double Get_Y(double X_Intercept, double Y_Intercept, double set_X)
        {
            // Intercept form x/a + y/b = 1. Example: a=4, b=2, set_X=2 gives 1. An X_Intercept of
            // 0 divides by zero.
            return Y_Intercept * (1 - set_X / X_Intercept);
        }

        /// <summary>
        /// 藉由斜率找通過某座標的線上的對應的Y軸座標 (y=m_Gradient*set_X+(pt.y-m_Gradient*pt.X))
        /// </summary>
        /// <param name="pt">座黨點</param>
        /// <param name="set_X">設定的X軸座標</param>
        /// <returns>設定的X軸座標在線上的對應的Y軸座標</returns>
        public static double Get_Y(POINT pt, double m_Gradient, double set_X)
        {
            // Point-slope form. Example: pt=(1,2), gradient 3, set_X=2 gives 3*2 + (2 - 3) = 5.
            return (m_Gradient * set_X + (pt.y - m_Gradient * pt.X));
        }

        /// <summary>
        /// 找通過某兩座標的線上的對應的Y軸座標 (y=m_Gradient*set_X+(p1.y-m_Gradient*p1.X))
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        /// <param name="set_X">設定的X軸座標</param>
        /// <returns>設定的X軸座標在線上的對應的Y軸座標</returns>
        public static double Get_Y(POINT p1, POINT p2, double set_X)
        {
            // For a vertical line Gradient returns NaN, so the Y result is NaN.
            double m_Gradient = Gradient(p1, p2);
            return (m_Gradient * set_X + (p1.y - m_Gradient * p1.X));
        }

        /// <summary>
        /// 由X軸截距及Y軸截距找通過某座標的線上的對應的X座標 (x=bx/y+b)
        /// </summary>
        /// <param name="X_Intercept">X軸截距</param>
        /// <param name="Y_Intercept">Y軸截距</param>
        /// <param name="Set_Y">設定的Y軸座標</param>
        /// <returns>設定的Y軸座標在線上的對應的X軸座標</returns>
        public static double Get_X(double X_Intercept, double Y_Intercept, double Set_Y)
        {
            // Intercept form solved for x. Example: a=4, b=2, Set_Y=1 gives 2. A Y_Intercept of 0
            // divides by zero.
            return X_Intercept * (1 - Set_Y / Y_Intercept);
        }

        /// <summary>
        /// 藉由斜率找通過某座標的線上的對應的X軸座標 (x=(Set_Y+m_Gradient*pt.x-pt.y)/m_Gradient)
        /// </summary>
        /// <param name="pt">座標點</param>
        /// <param name="Set_Y">設定的Y軸座標</param>
        /// <returns>設定的Y軸座標在線上的對應的X軸座標</returns>
        public static double Get_X(POINT pt, double m_Gradient, double Set_Y)
        {
            // A gradient of 0 divides by zero. Example: pt=(1,2), gradient 3, Set_Y=5 gives (5 + 3
            // - 2)/3 = 2.
            return ((Set_Y + m_Gradient * pt.x - pt.y) / m_Gradient);
        }

        /// <summary>
        /// 找通過某兩座標的線上的對應的X軸座標 (x=(Set_Y-p1.y)/m_Gradient+p1.x)
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        /// <param name="Set_Y">設定的Y軸座標</param>
        /// <returns>設定的Y軸座標在線上的對應的X軸座標</returns>
        public static double Get_X(POINT p1, POINT p2, double Set_Y)
        {
            // A horizontal line has a gradient of 0, so the division gives infinity. A vertical
            // line gives NaN.
            return ((Set_Y - p1.y) / Gradient(p1, p2) + p1.x);
        }

        /// <summary>
        /// 兩座標好回歸直線的雨一座標
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        /// <param name="Coordination">設定的X軸或Y軸座標</param>
        /// <param name="Input_X_Coordination">是否設定輸入的座標為X軸座標</param>
        /// <returns>找通過某兩座標的線上的座標</returns>
        public static POINT OnTheLine(POINT p1, POINT p2, double Coordination, bool Input_X_Coordination)
        {
            // The first POINT is always replaced by one of the branches below. m_X and m_Y both
            // hold Coordination, and the flag decides which axis it fixes.
            POINT m_OnPOINT = new POINT();
            double m_X = Coordination;
            double m_Y = Coordination;
            if (Input_X_Coordination)
            {
                m_OnPOINT = new POINT(m_X, Get_Y(p1, p2, m_X));
            }
            else
            {
                m_OnPOINT = new POINT(Get_X(p1, p2, m_Y), m_Y);
            }
            return m_OnPOINT;
        }

        /// <summary>
        /// 由X軸截距及Y軸截距找通過某座標的線上的對應的X,Y座標
        /// </summary>
        /// <param name="X_Intercept">X軸截距</param>
        /// <param name="Y_Intercept">Y軸截距</param>
        /// <param name="Coordination">設定的X軸或Y軸座標</param>
        /// <param name="Input_X_Coordination">是否設定輸入的座標為X軸座標</param>
        /// <returns>設定的X軸或Y軸座標在線上的對應的座標</returns>
        public static POINT OnTheLine(double X_Intercept, double Y_Intercept, double Coordination, bool Input_X_Coordination)
        {
            // As in the two-point overload, Coordination fixes x when the flag is true and y
            // otherwise. The other coordinate comes from the intercept form.
            POINT m_OnPOINT = new POINT();
            double m_X = Coordination;
            double m_Y = Coordination;
            if (Input_X_Coordination)
            {
                m_OnPOINT = new POINT(m_X, Get_Y(X_Intercept, Y_Intercept, m_X));
            }
            else
            {
                m_OnPOINT = new POINT(Get_X(X_Intercept, Y_Intercept, m_Y), m_Y);
            }
            return m_OnPOINT;
        }

        /// <summary>
        /// 由某座標及斜率找通過某座標的線上的對應的X,Y座標
        /// </summary>
        /// <param name="pt">座標點</param>
        /// <param name="Coordination">設定的X軸或Y軸座標</param>
        /// <param name="Input_X_Coordination">是否設定輸入的座標為X軸座標</param>
        /// <returns>設定的X軸或Y軸座標在線上的對應的座標</returns>
        public static POINT OnTheLine(POINT pt, double m_Gradient, double Coordination, bool Input_X_Coordination)
        {
            // As in the other overloads, Coordination fixes the axis chosen by the flag. The other
            // coordinate comes from pt and m_Gradient.
            POINT m_OnPOINT = new POINT();
            double m_X = Coordination;
            double m_Y = Coordination;
            if (Input_X_Coordination)
            {
                m_OnPOINT = new POINT(m_X, Get_Y(pt, m_Gradient, m_X));
            }
            else
            {
                m_OnPOINT = new POINT(Get_X(pt, m_Gradient, m_Y), m_Y);
            }
            return m_OnPOINT;
        }

        /// <summary>
        /// 某座標外一點到圓的兩切線直線的解
        /// </summary>
        /// <param name="CircleCenter">圓的中心座標</param>
        /// <param name="OutOfCircle">圓外一點的座標</param>
        /// <param name="RadiusOfCircle">圓的半徑</param>
        /// <returns>兩切線的斜率解</returns>
        public static double[] Gradient_CitcleToOutofCirclePoint(POINT CircleCenter, POINT OutOfCircle, double RadiusOfCircle)
        {
            double m_X = OutOfCircle.x;
            double m_Y = OutOfCircle.y;
            double m_CircleCenter_X = CircleCenter.x;
            double m_CircleCenter_Y = CircleCenter.y;

            // A, B and C are the coefficients passed to iasm.Mathe.Quadratic. The array it returns is
            // handed back unchanged as the slope values.
            double A = Math.Pow(RadiusOfCircle, 2) - Math.Pow(m_X, 2) + 2 * m_X * m_CircleCenter_X - Math.Pow(m_CircleCenter_X, 2);
            double B = (-m_X * m_CircleCenter_Y + m_X * m_Y - m_CircleCenter_X * m_Y + m_CircleCenter_X * m_CircleCenter_Y) * 2;
            double C = Math.Pow(RadiusOfCircle, 2) - Math.Pow(m_Y, 2) + 2 * m_Y * m_CircleCenter_Y - Math.Pow(m_CircleCenter_Y, 2);
            double[] m_Gradients = iasm.Mathe.Quadratic(A, B, C);
            return m_Gradients;
        }
        #endregion
        #region 橢圓求角度對應的輪廓座標
        /// <summary>
        /// 輸入參數求出橢圓的某個角度對應座標點
        /// </summary>
        /// <param name="CenterPOINT">橢圓中心座標</param>
        /// <param name="Radius">角度向量X為X軸半徑向量Y為Y軸半徑</param>
        /// <param name="AnglePosition">想求出橢圓的某角度的位置</param>
        /// <param name="AngleStart">橢圓起始角度</param>
        /// <param name="RotateAxisAngle">橢圓依中心旋轉的角度</param>
        /// <returns>橢圓的某角度對應座標</returns>
        public static POINT Oval_POINT(POINT CenterPOINT, VECTOR Radius, double AnglePosition, double AngleStart = 0, double RotateAxisAngle = 0)
        {
            // AngleStart and AnglePosition are added before normalising, so both are in the same
            // angle unit as iasm.Mathe.Angle0to360.
            double m_AngleSet = iasm.Mathe.Angle0to360(AngleStart + AnglePosition);
            double OvalAngle = iasm.Mathe.Angle0to360(RotateAxisAngle);
            // Parametric ellipse point, rotated about the centre by OvalAngle. The X and Y lines
            // form the standard rotation of (rx·cos, ry·sin).
            double m_X = CenterPOINT.X + Math.Abs(Radius.X) * iasm.Mathe.Cos(m_AngleSet, true) * iasm.Mathe.Cos(OvalAngle, true) - Math.Abs(Radius.Y) * iasm.Mathe.Sin(m_AngleSet, true) * iasm.Mathe.Sin(OvalAngle, true);
            double m_Y = CenterPOINT.Y + Radius.X * iasm.Mathe.Cos(m_AngleSet, true) * iasm.Mathe.Sin(OvalAngle, true) + Radius.Y * iasm.Mathe.Sin(m_AngleSet, true) * iasm.Mathe.Cos(OvalAngle, true);
            return new POINT(m_X, m_Y);
        }

        /// <summary>
        /// 輸入參數求出橢圓的某個角度對應座標點陣列
        /// </summary>
        /// <param name="CenterPOINT">橢圓中心座標</param>
        /// <param name="Radius">角度向量X為X軸半徑向量Y為Y軸半徑</param>
        /// <param name="NumberOfPOINTS">想求出橢圓間隔位置總數量</param>
        /// <param name="AngleStart">橢圓起始角度</param>
        /// <param name="RotateAxisAngle">橢圓依中心旋轉的角度</param>
        /// <param name="ToOrderClockWise">是否順時鐘旋轉到下一的點</param>
        /// <returns>等分的橢圓的角度對應座標</returns>
        public static POINT[] Oval_IntervalPOINTS(POINT CenterPOINT, VECTOR Radius, uint NumberOfPOINTS, double AngleStart = 0, double RotateAxisAngle = 0, bool ToOrderClockWise = true)
        {
            // Example: 4 points give a 90 step. With ToOrderClockWise false, the step is negated.
            // For 0 points the step is infinite, but the loop never runs and an empty array is
            // returned.
            double m_IntervalAngle = 360d / NumberOfPOINTS;
            if (!ToOrderClockWise) m_IntervalAngle *= -1;
            List<POINT> m_POINTS = new List<POINT>();
            for (int i = 0; i < NumberOfPOINTS; i++)
            {
                // Each point is cloned before it is stored. Oval_POINT already returns a new
                // instance, so the clone only adds another copy.
                m_POINTS.Add((POINT)(Oval_POINT(CenterPOINT, Radius, m_IntervalAngle * i, AngleStart, RotateAxisAngle)).Clone());
            }
            return m_POINTS.ToArray();
        }


        #endregion

        #region 座標邏輯律
        /// <summary>
        /// 座標對稱線對稱,座標經由第一對稱線再經由第二對稱線對稱的座標
        /// </summary>
        /// <param name="Root">座標</param>
        /// <param name="EQ1">第一線對稱線</param>
        /// <param name="EQ2">第一線對稱線</param>
        /// <returns>座標對稱線對稱的座標</returns>
        public static POINT Reflection(POINT Root, POINT EQ1, POINT EQ2)
        {
            // Each branch below sets all three: the foot on the line, the offset to it, and the
            // mirrored point.
            POINT EQ_Sub = new POINT();
            VECTOR Move_Vt = new VECTOR();
            POINT EQ_POINT = new POINT();

            if (Double.IsNaN(Gradient(EQ1, EQ2)) || EQ1.x == EQ2.x)
            {
                // Vertical mirror: EQ_Sub is the foot on the line, and adding the same offset
                // again passes it. Example: Root (1,5) and line x=3 give (3,5) + (2,0) = (5,5).
                EQ_Sub = new POINT(EQ1.x, Root.y);
                Move_Vt = new VECTOR(EQ1.x - Root.x, 0);
                EQ_POINT = (POINT)(EQ_Sub + Move_Vt).Clone();
            }
            else if (Gradient(EQ1, EQ2) == 0 || EQ1.y == EQ2.y)
            {
                // Horizontal mirror, the same steps on y. Example: Root (2,1) and line y=4 give
                // (2,4) + (0,3) = (2,7).
                EQ_Sub = new POINT(Root.x, EQ1.y);
                Move_Vt = new VECTOR(0, EQ1.y - Root.y);
                EQ_POINT = (POINT)(EQ_Sub + Move_Vt).Clone();
            }
            else
            {
                // Slanted mirror, the same steps with EQ_Sub the foot of the perpendicular from
                // Root. Example: Root (2,0) and line y=x give (1,1) + (-1,1) = (0,2).
                double m = Gradient(EQ1, EQ2);
                double Sub_X = (m * m * EQ1.x + m * (Root.y - EQ1.y) + Root.x) / (m * m + 1);
                EQ_Sub = new POINT(Sub_X, Get_Y(EQ1, m, Sub_X));
                Move_Vt = EQ_Sub - Root;
                EQ_POINT = (POINT)(EQ_Sub + Move_Vt).Clone();
            }

            return EQ_POINT;
        }

        /// <summary>
        /// 座標對稱線對稱,座標經由第一對稱線再經由第二對稱線對稱的座標
        /// </summary>
        /// <param name="EQ1">第一線對稱線</param>
        /// <param name="EQ2">第一線對稱線</param>
        /// <returns>座標對稱線對稱的座標</returns>
        public POINT Reflection(POINT EQ1, POINT EQ2)
        {
            // Passes a copy of this point, so the instance itself is not changed.
            return Reflection(new POINT(x, y), EQ1, EQ2);
        }

        /// <summary>
        /// 多個座標對稱線對稱,座標經由第一對稱線再經由第二對稱線對稱的座標
        /// </summary>
        /// <param name="Root">座標陣列</param>
        /// <param name="EQ1">第一線對稱線</param>
        /// <param name="EQ2">第一線對稱線</param>
        /// <returns>座標對稱線對稱的座標陣列</returns>
        public static List<POINT> Reflection(List<POINT> Root, POINT EQ1, POINT EQ2)
        {
            List<POINT> m_RESULTS = new List<POINT>();
            // The output keeps the input order, with one result per input point. A null list
            // throws on Count.
            for (int a = 0; a < Root.Count; a++)
            {
                m_RESULTS.Add(Reflection(Root[a], EQ1, EQ2));
            }
            return m_RESULTS;
        }
        #endregion

        #region 靜態函式相等(父類別)
        /// <summary>
        /// 座標向量移動後的座標點
        /// </summary>
        /// <param name="pt">座標點</param>
        /// <param name="vt">向量</param>
        /// <returns>向量移動後的座標點</returns>
        public static POINT Add(POINT pt, VECTOR vt)
        {
            // Same result as the + operator.
            return new POINT(pt.x + vt.X, pt.y + vt.Y);
        }

        /// <summary>
        /// 座標點間的位移量
        /// </summary>
        /// <param name="p1">座標點一</param>
        /// <param name="p2">座標點二</param>
        /// <returns>兩座標位移差之向量</returns>
        public static VECTOR Subtract(POINT p1, POINT p2)
        {
            // Same result as the point-minus-point operator, p1 - p2.
            return new VECTOR(p1.x - p2.x, p1.y - p2.y);
        }

        /// <summary>
        /// 座標向量位移後的座標點
        /// </summary>
        /// <param name="pt">座標點</param>
        /// <param name="vt">向量</param>
        /// <returns>向量移動後的座標點</returns>
        public static POINT Subtract(POINT pt, VECTOR vt)
        {
            return new POINT(pt.x - vt.X, pt.y - vt.Y);
        }
        #endregion

        #region 布林相等(from父類別)
        /// <summary>
        /// 實作布爾型相等
        /// </summary>
        /// <param name="obj">相同類型的物件</param>
        /// <returns>判斷是否相等</returns>
        public override bool Equals(object obj)
        {
            bool m = false;
            // An exact type match is required, so an instance of a derived type never equals a
            // base POINT. Coordinates are compared exactly, with no tolerance.
            if (obj == null || GetType() != obj.GetType())
                return false;
            POINT m_Obj = (POINT)obj;

            if (x == m_Obj.x && y == m_Obj.y)
                m = true;
            return m;
        }

        /// <summary>
        /// 判斷是否座標點的x和y是一致的
        /// </summary>
        /// <returns>判斷是否相等</returns>
        public bool IsEqualXY()
        {
            bool m = false;
            // Compares this point's own x with its own y, not with another point.
            if (x == y)
                m = true;
            else
                m = false;
            return m;
        }

        /// <summary>
        /// 判斷是否相等其他相同類型的座標點
        /// </summary>
        /// <param name="other">其他相同類型的座標點</param>
        /// <returns>判斷是否相等</returns>
        public bool IsEqualOtherPOINT(POINT other)
        {
            bool m = false;
            // Exact comparison with no tolerance. A null other throws.
            if (x == other.x && y == other.y)
                m = true;
            else
                m = false;
            return m;
        }
        #endregion

        #region 轉換類型
        /// <summary>
        /// 座標點直接轉換向量
        /// </summary>
        /// <param name="pt">座標點</param>
        /// <returns>向量</returns>
        public static explicit operator VECTOR(POINT pt)
        {
            return new VECTOR(pt.x, pt.y);
        }

        /// <summary>
        /// System的Double類型轉換自訂POINT類型
        /// </summary>
        /// <param name="pt">System的Double類型座標</param>
        /// <returns>自訂的POINT類型座標</returns>
        public static explicit operator POINT(System.Windows.Point pt)
        {
            return new POINT(pt.X, pt.Y);
        }

        /// <summary>
        /// System的Float類型轉換自訂POINT類型
        /// </summary>
        /// <param name="pt">System的Float類型座標</param>
        /// <returns>自訂的POINT類型座標</returns>
        public static explicit operator POINT(System.Drawing.PointF pt)
        {
            return new POINT(pt.X, pt.Y);
        }

        /// <summary>
        /// System的Int類型轉換自訂POINT類型
        /// </summary>
        /// <param name="pt">System的Int類型座標</param>
        /// <returns>自訂的POINT類型座標</returns>
        public static explicit operator POINT(System.Drawing.Point pt)
        {
            return new POINT(pt.X, pt.Y);
        }

        /// <summary>
        /// POINT自訂座標點轉字串
        /// </summary>
        /// <param name="pt">自訂座標點</param>
        /// <returns>字串</returns>
        public static implicit operator string(POINT pt)
        {
            // Uses current-culture formatting for each double, joined by a comma.
            return pt.x.ToString() + "," + pt.y.ToString();
        }

        /// <summary>
        /// POINT自訂座標點轉System的Double類型
        /// </summary>
        /// <param name="pt">自訂座標點</param>
        /// <returns></returns>
        public static implicit operator System.Windows.Point(POINT pt)
        {
            return new System.Windows.Point(pt.x, pt.y);
        }

        /// <summary>
        /// POINT自訂座標點轉System的Float類型
        /// </summary>
        /// <param name="pt">自訂座標點</param>
        /// <returns></returns>
        public static implicit operator System.Drawing.PointF(POINT pt)
        {
            // Casting to float can lose precision for large or finely fractional values.
            return new System.Drawing.PointF((float)pt.x, (float)pt.y);
        }

        /// <summary>
        /// POINT自訂座標點轉System的Int類型
        /// </summary>
        /// <param name="pt">自訂座標點</param>
        /// <returns></returns>
        public static implicit operator System.Drawing.Point(POINT pt)
        {
            // The int cast truncates toward zero. Example: 2.7 becomes 2 and -2.7 becomes -2.
            return new System.Drawing.Point((int)pt.x, (int)pt.y);
        }
        #endregion

        #region 座標點顯示
        /// <summary>
        /// 單一座標值顯示
        /// </summary>
        /// <param name="singlePOINT">座標點</param>
        public static void ShowValue(POINT singlePOINT)
        {
            // Debug.WriteLine is compiled only in DEBUG builds, so release builds print nothing.
            // The StringWriter's text already ends with a newline.
            StringWriter str = new StringWriter();
            str.WriteLine(singlePOINT.x.ToString() + "," + singlePOINT.y.ToString());
            Debug.WriteLine(str);
        }
        /// <summary>
        /// 多個座標點顯示
        /// </summary>
        /// <param name="arrayPOINT">座標陣列</param>
        public static void ShowValue(POINT[] arrayPOINT)
        {
            StringWriter str = new StringWriter();
            // Writes one "x,y" line per point, in array order. A null array throws.
            for (int a = 0; a < arrayPOINT.Length; a++)
            {
                str.WriteLine(arrayPOINT[a].x.ToString() + "," + arrayPOINT[a].y.ToString());
            }
            Debug.WriteLine(str);
        }
        #endregion

        #region 轉換類型(繼承來的static型態)
        /// <summary>
        /// 轉換類型為System的Double類型
        /// </summary>
        /// <returns>System的Double類型</returns>
        public System.Windows.Point ToPointD()
        {
            // Exact double copy, with no precision loss.
            return new System.Windows.Point(x, y);
        }
        /// <summary>
        /// 轉換類型為System的Double類型(座標陣列)
        /// </summary>
        /// <returns>System的Double類型</returns>
        public static List<System.Windows.Point> ToPointD(List<POINT> m_Points)
        {
            List<System.Windows.Point> m_NumPoints = new List<System.Windows.Point>();
            for (int a = 0; a < m_Points.Count; a++)
            {
                // Builds a new list in the same order. Later changes to the source points do not
                // reach it.
                m_NumPoints.Add(new System.Windows.Point(m_Points[a].x, m_Points[a].y));
            }
            return m_NumPoints;
        }
        /// <summary>
        /// 轉換類型為System的Float類型
        /// </summary>
        /// <returns>System的Float類型</returns>
        public System.Drawing.PointF ToPointF()
        {
            return new System.Drawing.PointF((float)x, (float)y);
        }
        /// <summary>
        /// 轉換類型為System的Float類型(座標陣列)
        /// </summary>
        /// <returns>System的Float類型</returns>
        public static List<System.Drawing.PointF> ToPointF(List<POINT> m_Points)
        {
            List<System.Drawing.PointF> m_NumPoints = new List<System.Drawing.PointF>();
            for (int a = 0; a < m_Points.Count; a++)
            {
                // Each coordinate is cast to float, as in ToPointF.
                m_NumPoints.Add(new System.Drawing.PointF((float)m_Points[a].x, (float)m_Points[a].y));
            }
            return m_NumPoints;
        }
        /// <summary>
        /// 轉換類型為System的Int類型
        /// </summary>
        /// <returns>System的Int類型</returns>
        public System.Drawing.Point ToPointI()
        {
            // Truncates toward zero, the same as the implicit conversion to System.Drawing.Point.
            return new System.Drawing.Point((int)(x), (int)(y));
        }
        #endregion

        #region 轉換類型(擴充)
        /// <summary>
        /// 轉換簡單型座標(僅座標和向量沒有攜帶特別資訊)
        /// </summary>
        /// <returns>簡單型座標</returns>
        public POINT_Simple ToSimple()
        {
            // Copies only the two coordinates into a new POINT_Simple.
            POINT_Simple m_RESULTS = new POINT_Simple();
            m_RESULTS.X = x;
            m_RESULTS.Y = y;
            return m_RESULTS;
        }
        #endregion

        #region 類別複製
        /// <summary>
        /// 克隆類別
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Returns an independent copy, so moving it leaves the original unchanged.
            POINT m = new POINT();
            m.x = x;
            m.y = y;
            return m;
        }
        #endregion
    }
}
