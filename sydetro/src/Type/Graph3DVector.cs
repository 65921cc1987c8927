using System;

namespace sydetro.Type
{
    /// <summary>
    /// 3D 그래프의 좌표/방향 벡터 (값 형식)
    /// </summary>
    public struct Graph3DVector
    {
        public double X;
        public double Y;
        public double Z;

        public Graph3DVector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// This gives the same result as plain assignment, because the struct is copied by value
        /// anyway.
        /// </summary>
        public Graph3DVector(Graph3DVector v) : this(v.X, v.Y, v.Z) { }

        /// <summary>
        /// 벡터의 길이
        /// </summary>
        public double Abs()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// 단위벡터로 만든다 (길이 0이면 그대로)
        /// </summary>
        public void Normalize()
        {
            double len = Abs();
            if (len == 0) return;
            X /= len;
            Y /= len;
            Z /= len;
        }

        /// <summary>
        /// X축 회전(縦回転)
        /// </summary>
        public void Pitch(double rad)
        {
            double c = Math.Cos(rad), s = Math.Sin(rad);
            // Both new components are computed from the old Y and Z before either is written. For
            // example, Y = 1 turned by PI / 2 ends with Z of about 1.
            double y = Y * c - Z * s;
            double z = Y * s + Z * c;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Y축 회전(横回転)
        /// </summary>
        public void Yaw(double rad)
        {
            double c = Math.Cos(rad), s = Math.Sin(rad);
            // X = 1 turned by PI / 2 ends with Z of about -1 and X of about 0.
            double z = Z * c - X * s;
            double x = Z * s + X * c;
            X = x;
            Z = z;
        }

        /// <summary>
        /// Z축 회전(ロール回転)
        /// </summary>
        public void Roll(double rad)
        {
            double c = Math.Cos(rad), s = Math.Sin(rad);
            // X = 1 turned by PI / 2 ends with Y of about 1.
            double x = X * c - Y * s;
            double y = X * s + Y * c;
            X = x;
            Y = y;
        }

        public static Graph3DVector CrossProduct(Graph3DVector a, Graph3DVector b)
        {
            // The order is right-handed: (1,0,0) × (0,1,0) gives (0,0,1), and swapping the
            // arguments flips the sign.
            return new Graph3DVector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        public static double DotProduct(Graph3DVector a, Graph3DVector b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Graph3DVector operator +(Graph3DVector a, Graph3DVector b)
        {
            return new Graph3DVector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Graph3DVector operator *(double d, Graph3DVector v)
        {
            return new Graph3DVector(d * v.X, d * v.Y, d * v.Z);
        }

        public static Graph3DVector operator /(Graph3DVector v, double d)
        {
            return new Graph3DVector(v.X / d, v.Y / d, v.Z / d);
        }

        /// <summary>
        /// 두 벡터 사이의 각 (0 ~ PI 라디안)
        /// </summary>
        public static double Angle(Graph3DVector a, Graph3DVector b)
        {
            // A zero-length argument divides zero by zero, so the result is NaN.
            return Math.Acos(DotProduct(a, b) / (a.Abs() * b.Abs()));
        }

        /// <summary>
        /// Components are compared exactly, so vectors that differ only by rounding are unequal.
        /// </summary>
        public static bool operator ==(Graph3DVector a, Graph3DVector b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Graph3DVector a, Graph3DVector b)
        {
            return !(a == b);
        }
    }
}
