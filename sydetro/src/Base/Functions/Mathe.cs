using System;

namespace sydetro.Base.Functions
{
    public class Mathe : CBase
    {
        #region 삼각함수 및 각도 관련

        /// <summary>
        /// 라지안 보정
        /// </summary>
        private double FixedRadian(double radian)
        {
            // Math.Truncate keeps the sign of the input, so the result lies in (-2π, 2π). For
            // example, -7 gives about -0.717, and Radian0to2PI then adds 2π.
            return radian - (2 * Math.PI) * Math.Truncate(radian / (2 * Math.PI));
        }

        /// <summary>
        /// 각도 보정
        /// </summary>
        private double FixedAngle(double angle)
        {
            // The result lies in (-360, 360). For example, -450 gives -90, and Angle0to360 turns
            // that into 270.
            return angle - (360.0) * Math.Truncate(angle / (360.0));
        }

        /// <summary>
        /// 라지안값을 0 ~ 2π로 보정
        /// </summary>
        /// <param name="radian">라지안값</param>
        /// <returns>보정된 라지안값</returns>
        public double Radian0to2PI(double radian)
        {
            if (FixedRadian(radian) >= 0)
                return FixedRadian(radian);
            else
                return (2 * Math.PI) + FixedRadian(radian);
        }

        /// <summary>
        /// 각도값을 0 ~ 360로 보정
        /// </summary>
        /// <param name="angle">각도값</param>
        /// <returns>보정된 각도값</returns>
        public double Angle0to360(double angle)
        {
            if (FixedAngle(angle) >= 0)
                return FixedAngle(angle);
            else
                return (360.0) + FixedAngle(angle);
        }

        /// <summary>
        /// 각도값을 라지안값으로 변환
        /// </summary>
        /// <param name="angle">각도값</param>
        /// <returns>라지안값</returns>
        public double RadianFromAngle(double angle)
        {
            // The angle is normalised first, so 450 becomes the radian value of 90.
            return Angle0to360(angle) * Math.PI / 180.0;
        }

        /// <summary>
        /// 라지안값을 각도값으로 변환
        /// </summary>
        /// <param name="radian">라지안값</param>
        /// <returns>각도값</returns>
        public double AngleFromRadian(double radian)
        {
            // For example, π gives 180, and -π/2 is normalised to 3π/2 and gives 270.
            return Angle0to360(Radian0to2PI(radian) * (180.0 / Math.PI));
        }

        /// <summary>
        /// 삼각함수 정현(Sine) 각도
        /// </summary>
        /// <param name="value">값</param>
        /// <param name="valueIsAngle">값이 각도=true, 라지안=false</param>
        /// <returns>결과값</returns>
        public double Sin(double value, bool valueIsAngle)
        {
            int Temp = 0;
            if (valueIsAngle == true)
                Temp = 0;
            else
                Temp = 1;

            double Result = 0;
            switch (Temp)
            {
                //각도
                case 0:
                    // Returns exact values at the axis angles, because Math.Sin(Math.PI) gives
                    // about 1.2e-16 and not 0. The radian branch only hits these exact values when
                    // the double equals the multiple of π exactly. The 360 checks can never be
                    // true, since normalisation returns values below 360.
                    if (Angle0to360(value) == 0 || Angle0to360(value) == 180 || Angle0to360(value) == 360)
                        Result = 0;
                    else if (Angle0to360(value) == 90)
                        Result = 1;
                    else if (Angle0to360(value) == 270)
                        Result = -1;
                    else
                        Result = Math.Sin(RadianFromAngle(value));
                    break;
                //라지안
                case 1:
                    if (Radian0to2PI(value) == 0 || Radian0to2PI(value) == Math.PI || Radian0to2PI(value) == Math.PI * 2)
                        Result = 0;
                    else if (Radian0to2PI(value) == Math.PI / 2)
                        Result = 1;
                    else if (Radian0to2PI(value) == Math.PI * 3 / 2)
                        Result = -1;
                    else
                        Result = Math.Sin(Radian0to2PI(value));
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 삼각함수 코사인(Cosine) 각도
        /// </summary>
        /// <param name="value">값</param>
        /// <param name="valueIsAngle">값이 각도=true, 라지안=false</param>
        /// <returns>결과값</returns>
        public double Cos(double value, bool valueIsAngle)
        {
            int Temp = 0;
            if (valueIsAngle == true)
                Temp = 0;
            else
                Temp = 1;

            double Result = 0;
            double tmpAngle = 0;
            switch (Temp)
            {
                //각도
                case 0:
                    tmpAngle = Angle0to360(value);
                    // The same exact-axis handling as Sin, so that Tan can divide by an exact 0 at
                    // 90 and 270.
                    if (tmpAngle == 90 || tmpAngle == 270)
                        Result = 0;
                    else if (tmpAngle == 0 || tmpAngle == 360)
                        Result = 1;
                    else if (tmpAngle == 180)
                        Result = -1;
                    else
                        Result = Math.Cos(RadianFromAngle(tmpAngle));
                    break;
                //라지안
                case 1:
                    if (Radian0to2PI(value) == Math.PI / 2 || Radian0to2PI(value) == Math.PI * 3 / 2)
                        Result = 0;
                    else if (Radian0to2PI(value) == 0 || Radian0to2PI(value) == Math.PI * 2)
                        Result = 1;
                    else if (Radian0to2PI(value) == Math.PI)
                        Result = -1;
                    else
                        Result = Math.Cos(Radian0to2PI(value));
                    break;
            }
            return Result;
        }

        /// <summary>
        /// 삼각함수 탄젠트(Tangent) 각도
        /// </summary>
        /// <param name="value">값</param>
        /// <param name="valueIsAngle">값이 각도=true, 라지안=false</param>
        /// <returns>결과값</returns>
        public double Tan(double value, bool valueIsAngle)
        {
            int Temp = 0;
            if (valueIsAngle == true)
                Temp = 0;
            else
                Temp = 1;

            double Result = 0;
            switch (Temp)
            {
                //각도
                case 0:
                    // At 90 or 270 degrees the divisor is exactly 0, so the result is positive or
                    // negative infinity rather than an exception.
                    Result = (Sin(value, true) / Cos(value, true));
                    break;
                //라지안
                case 1:
                    Result = (Sin(value, false) / Cos(value, false));
                    break;
            }
            return Result;
        }

        #endregion 삼각함수 및 각도 관련

        #region 대수/방정식 함수

        /// <summary>
        /// 이차 방정식 풀이 (ax^2 + bx + c = 0)
        /// </summary>
        /// <param name="a">2차계수</param>
        /// <param name="b">1차계수</param>
        /// <param name="c">상수항</param>
        /// <returns>[0] = 제 1 해, [1] = 제 2 해 (허근이면 NaN)</returns>
        public double[] Quadratic(double a, double b, double c)
        {
            double[] Result = new double[2];
            double TempDiscriminant = Discriminant(a, b, c);
            double TempHalfB = 0;
            double Solution1 = 0;
            double Solution2 = 0;

            //b가 홀수, 짝수에 따른 공식 변화
            if ((b % 2) != 0)
            {
                //판별식이 0 이상, 실근
                if (TempDiscriminant >= 0)
                {
                    // a=0 divides by zero, giving infinity or NaN rather than the linear root.
                    Solution1 = (-b + Math.Sqrt(Math.Pow(b, 2) - (4 * a * c))) / (2 * a);
                    Solution2 = (-b - Math.Sqrt(Math.Pow(b, 2) - (4 * a * c))) / (2 * a);
                }
                else
                {   //허근
                    Solution1 = double.NaN;
                    Solution2 = double.NaN;
                }
            }
            else
            {
                //판별식이 0 이상, 실근
                if (TempDiscriminant >= 0)
                {
                    TempHalfB = (b / 2);
                    Solution1 = (-TempHalfB + Math.Sqrt(Math.Pow(TempHalfB, 2) - (a * c))) / a;
                    Solution2 = (-TempHalfB - Math.Sqrt(Math.Pow(TempHalfB, 2) - (a * c))) / a;
                }
                else
                {   //허근
                    Solution1 = double.NaN;
                    Solution2 = double.NaN;
                }
            }

            Result[0] = Solution1;
            Result[1] = Solution2;
            return Result;
        }

        /// <summary>
        /// 이차 판별식
        /// </summary>
        /// <param name="a">2차계수</param>
        /// <param name="b">1차계수</param>
        /// <param name="c">상수항</param>
        /// <returns>판별식 (정치 = 0, 양수(실근) = +, 음수(허근) = -)</returns>
        public double Discriminant(double a, double b, double c)
        {
            return Math.Pow(b, 2d) - (4d * a * c);
        }


        public double Discriminant(double a, double b, double c, double d)
        {
            /*
             * D = b²c² − 4ac³ − 4b³d − 27a²d² + 18abcd 
             * D < 0: no real roots and 2 complex roots
             * D = 0: multiple root and all roots are real
             * D > 0: 3 different real roots
             */
            return (Math.Pow(b, 2d) * Math.Pow(c, 2d)) - (4d * a * Math.Pow(c, 3d)) - (4d * Math.Pow(b, 3d) * d) - (27d * Math.Pow(a, 2d) * Math.Pow(d, 2d)) + (18d * a * b * c * d);
        }
        #endregion 대수/방정식 함수
    }
}
