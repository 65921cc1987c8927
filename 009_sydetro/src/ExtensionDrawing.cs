using System;
using System.Drawing;
using System.Linq;

namespace sydetro
{
    /// <summary>
    /// System.Drawing (GDI+) 와 System.Windows (WPF) 사이의 좌표/영역/색 변환
    /// </summary>
    public static class ExtensionDrawing
    {
        #region Point
        public static System.Windows.Point ToWPFPoint(this PointF source)
        {
            return new System.Windows.Point(source.X, source.Y);
        }

        public static System.Windows.Point[] ToWPFPoints(this PointF[] source)
        {
            return source.Select(p => p.ToWPFPoint()).ToArray();
        }

        public static PointF ToPointF(this Point source)
        {
            return new PointF(source.X, source.Y);
        }

        public static PointF ToPointF(this System.Windows.Point source)
        {
            return new PointF((float)source.X, (float)source.Y);
        }

        public static PointF[] ToPointsF(this Point[] source)
        {
            return source.Select(p => p.ToPointF()).ToArray();
        }

        public static Point ToPoint(this System.Windows.Point source)
        {
            return new Point((int)source.X, (int)source.Y);
        }
        #endregion

        #region Rectangle
        public static RectangleF ToRectangleF(this Rectangle source)
        {
            return new RectangleF(source.X, source.Y, source.Width, source.Height);
        }

        public static RectangleF ToRectangleF(this System.Windows.Rect source)
        {
            return new RectangleF((float)source.X, (float)source.Y, (float)source.Width, (float)source.Height);
        }

        public static Rectangle ToRectangle(this RectangleF source)
        {
            return new Rectangle((int)source.X, (int)source.Y, (int)source.Width, (int)source.Height);
        }

        public static Rectangle ToRectangle(this System.Windows.Rect source)
        {
            return new Rectangle((int)source.X, (int)source.Y, (int)source.Width, (int)source.Height);
        }

        public static System.Windows.Rect ToRect(this RectangleF source)
        {
            return new System.Windows.Rect(source.X, source.Y, source.Width, source.Height);
        }

        public static Point ToLeftTopPoint(this Rectangle source)
        {
            return new Point(source.Left, source.Top);
        }

        public static Point ToRightTopPoint(this Rectangle source)
        {
            return new Point(source.Right, source.Top);
        }

        public static System.Windows.Point ToLeftTopPoint(this System.Windows.Rect source)
        {
            return new System.Windows.Point(source.Left, source.Top);
        }

        public static System.Windows.Point ToRightTopPoint(this System.Windows.Rect source)
        {
            return new System.Windows.Point(source.Right, source.Top);
        }

        public static System.Windows.Point ToLeftDownPoint(this System.Windows.Rect source)
        {
            return new System.Windows.Point(source.Left, source.Bottom);
        }

        /// <summary>
        /// 사방을 compact 만큼 줄인 영역 (크기는 0 아래로 가지 않음)
        /// </summary>
        public static Rectangle Compact(this Rectangle source, int compact)
        {
            return source.Compact(compact, compact, compact, compact);
        }

        public static Rectangle Compact(this Rectangle source, int left, int top, int right, int bottom)
        {
            return new Rectangle(source.X + left, source.Y + top, Math.Max(0, source.Width - left - right), Math.Max(0, source.Height - top - bottom));
        }

        public static RectangleF Compact(this RectangleF source, float compact)
        {
            return source.Compact(compact, compact, compact, compact);
        }

        public static RectangleF Compact(this RectangleF source, float left, float top, float right, float bottom)
        {
            return new RectangleF(source.X + left, source.Y + top, Math.Max(0, source.Width - left - right), Math.Max(0, source.Height - top - bottom));
        }

        public static System.Windows.Rect Compact(this System.Windows.Rect source, double compact)
        {
            return source.Compact(compact, compact, compact, compact);
        }

        public static System.Windows.Rect Compact(this System.Windows.Rect source, double left, double top, double right, double bottom)
        {
            return new System.Windows.Rect(source.X + left, source.Y + top, Math.Max(0, source.Width - left - right), Math.Max(0, source.Height - top - bottom));
        }
        #endregion

        #region Color
        /// <summary>
        /// HTML 색 문자열(#RRGGBB, 색이름)을 Color 로
        /// </summary>
        public static Color HTMLToColor(this string source)
        {
            return ColorTranslator.FromHtml(source);
        }

        /// <summary>
        /// "#AARRGGBB" / "#RRGGBB" / 색이름 을 Color 로
        /// </summary>
        public static Color ToStringARGBToColor(this string source)
        {
            System.Windows.Media.Color c = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(source);
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        /// <summary>
        /// GDI Color 를 WPF Color 로, alpha 가 0 이 아니면 그 값으로 투명도를 바꿈
        /// </summary>
        public static System.Windows.Media.Color ToMediaColor(this Color source, int alpha = 0)
        {
            return System.Windows.Media.Color.FromArgb(alpha == 0 ? source.A : (byte)alpha, source.R, source.G, source.B);
        }

        public static System.Windows.Media.Color ToMediaColor(this string source)
        {
            return (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(source);
        }

        public static System.Windows.Media.SolidColorBrush ToSolidColorBrush(this Color source, int alpha = 0)
        {
            return new System.Windows.Media.SolidColorBrush(source.ToMediaColor(alpha));
        }

        public static System.Windows.Media.SolidColorBrush ToSolidColorBrush(this string source)
        {
            return new System.Windows.Media.SolidColorBrush(source.ToMediaColor());
        }

        public static System.Windows.Media.Brush ToMediaBrush(this Color source)
        {
            return source.ToSolidColorBrush();
        }

        public static System.Windows.Media.Brush ToMediaBrush(this Brush source)
        {
            SolidBrush solid = source as SolidBrush;
            return solid != null ? solid.Color.ToSolidColorBrush() : System.Windows.Media.Brushes.Transparent;
        }
        #endregion
    }
}
