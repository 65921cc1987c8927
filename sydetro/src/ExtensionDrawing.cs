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
            // A null array throws ArgumentNullException from Select. An empty array gives an empty
            // result.
            return source.Select(p => p.ToWPFPoint()).ToArray();
        }

        public static PointF ToPointF(this Point source)
        {
            return new PointF(source.X, source.Y);
        }

        public static PointF ToPointF(this System.Windows.Point source)
        {
            // Narrowing to float can lose precision for large or very fine coordinates.
            return new PointF((float)source.X, (float)source.Y);
        }

        /// <summary>
        /// 배율(zoomX, zoomY)을 곱한 WPF 좌표
        /// </summary>
        public static System.Windows.Point ToPointF(this PointF source, double zoomX, double zoomY)
        {
            // Each axis is scaled separately, e.g. (10, 20) with zoom 1.5 and 2 gives (15, 40).
            return new System.Windows.Point(source.X * zoomX, source.Y * zoomY);
        }

        /// <summary>
        /// "X, Y" 문자열
        /// </summary>
        public static string ToPointString(this PointF source, string AddDot = ", ", string FormatStr = "0.00")
        {
            // FormatStr is applied with the current culture, so the decimal mark can change. For
            // example, (1.5, 2) gives "1.50, 2.00" under a culture that uses a dot.
            return source.X.ToString(FormatStr) + AddDot + source.Y.ToString(FormatStr);
        }

        public static string ToPointString(this Point source, string AddDot = ", ")
        {
            return source.X + AddDot + source.Y;
        }

        /// <summary>
        /// 수직/수평 보정점 (iasm.MathEx.LineFunc_VerHoriPoint)
        /// </summary>
        public static System.Windows.Point LineFunc_VerHoriPoint(this System.Windows.Point source, System.Windows.Point MousePoint)
        {
            return iasm.MathEx.LineFunc_VerHoriPoint(source, MousePoint);
        }

        public static PointF LineFunc_VerHoriPoint(this PointF source, PointF MousePoint)
        {
            return iasm.MathEx.LineFunc_VerHoriPoint(source, MousePoint);
        }

        /// <summary>
        /// 점들을 모두 담는 영역 (iasm.MathEx.Point_RectPointofRange)
        /// </summary>
        public static System.Windows.Rect Point_RectPointofRange(this System.Collections.Generic.IEnumerable<System.Windows.Point> values)
        {
            return iasm.MathEx.Point_RectPointofRange(values.ToArray());
        }

        public static System.Windows.Rect Point_RectPointofRange(this PointF[] values)
        {
            return iasm.MathEx.Point_RectPointofRange(values);
        }

        public static PointF[] ToPointsF(this Point[] source)
        {
            return source.Select(p => p.ToPointF()).ToArray();
        }

        public static Point ToPoint(this System.Windows.Point source)
        {
            // The int casts truncate toward zero rather than round, e.g. (2.9, -1.7) becomes (2,
            // -1).
            return new Point((int)source.X, (int)source.Y);
        }
        #endregion

        #region Rectangle
        public static RectangleF ToRectangleF(this Rectangle source)
        {
            return iasm.Convert.ToRectangleF(source);
        }

        public static RectangleF ToRectangleF(this System.Windows.Rect source)
        {
            return new RectangleF((float)source.X, (float)source.Y, (float)source.Width, (float)source.Height);
        }

        public static Rectangle ToRectangle(this RectangleF source)
        {
            return iasm.Convert.ToRectangle(source);
        }

        /// <summary>
        /// isRound 이면 반올림, 아니면 소수점 버림
        /// </summary>
        public static Rectangle ToRectangle(this System.Windows.Rect source, bool isRound = false)
        {
            // Math.Round defaults to rounding halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            // The plain casts below truncate toward zero, so 2.9 becomes 2 and -1.7 becomes -1.
            if (isRound) return new Rectangle((int)Math.Round(source.X), (int)Math.Round(source.Y), (int)Math.Round(source.Width), (int)Math.Round(source.Height));
            return new Rectangle((int)source.X, (int)source.Y, (int)source.Width, (int)source.Height);
        }

        public static Rectangle ToRectangle(this Rectangle source)
        {
            return new Rectangle(source.X, source.Y, source.Width, source.Height);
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

        public static System.Windows.Point ToRightDownPoint(this System.Windows.Rect source)
        {
            return new System.Windows.Point(source.Right, source.Bottom);
        }

        public static Point ToRightDownPoint(this Rectangle source)
        {
            return new Point(source.Right, source.Bottom);
        }

        public static PointF ToRightDownPoint(this RectangleF source)
        {
            return new PointF(source.Right, source.Bottom);
        }

        public static PointF ToRightTopPoint(this RectangleF source)
        {
            return new PointF(source.Right, source.Top);
        }

        public static PointF ToLeftTopPoint(this RectangleF source)
        {
            return new PointF(source.Left, source.Top);
        }

        /// <summary>
        /// 영역의 중심점 (iasm.MathEx.Point_CenterPoint)
        /// </summary>
        public static System.Windows.Point CenterPoint(this System.Windows.Rect source)
        {
            return iasm.MathEx.Point_CenterPoint(source);
        }

        /// <summary>
        /// 정사각형 영역으로 (iasm.MathEx.Rect_SquareTrans)
        /// </summary>
        public static System.Windows.Rect Rect_SquareTrans(this System.Windows.Rect source, bool isSmall = true)
        {
            return iasm.MathEx.Rect_SquareTrans(source, isSmall);
        }

        public static RectangleF Rect_SquareTrans(this RectangleF source, bool isSmall = true)
        {
            return iasm.MathEx.Rect_SquareTrans(source, isSmall);
        }

        /// <summary>
        /// 가로로 2등분 (가운데 space 만큼 띄움)
        /// </summary>
        public static System.Windows.Rect[] Split_2(this System.Windows.Rect source, double space)
        {
            return source.Split_2_Percent(50, space);
        }

        /// <summary>
        /// 가로로 2분할: 왼쪽이 leftPercent(%) 만큼, 나머지가 오른쪽 (가운데 space 만큼 띄움)
        /// </summary>
        public static System.Windows.Rect[] Split_2_Percent(this System.Windows.Rect source, double leftPercent, double space = 0)
        {
            // The gap is taken out before the split. For example, width 100, space 10 and
            // leftPercent 30 give w = 90, a left part 27 wide, and a right part 63 wide starting
            // at X+37. If space exceeds the width, both parts get width 0.
            double w = Math.Max(source.Width - space, 0);
            double w1 = w * leftPercent / 100;
            return new System.Windows.Rect[]
            {
                new System.Windows.Rect(source.X, source.Y, w1, source.Height),
                new System.Windows.Rect(source.X + w1 + space, source.Y, w - w1, source.Height)
            };
        }

        /// <summary>
        /// 가로로 3분할: 첫째 onePercent(%), 둘째 twoPercent(%), 나머지가 셋째 (사이마다 space 만큼 띄움)
        /// </summary>
        public static System.Windows.Rect[] Split_3_Percent(this System.Windows.Rect source, double onePercent, double twoPercent, double space = 0)
        {
            // Two gaps are removed first. For example, width 120, space 10, 25% and 50% give w =
            // 100, with parts 25, 50 and 25 wide starting at X, X+35 and X+95. The third width is
            // clamped to 0 when the two percentages add up to more than 100.
            double w = Math.Max(source.Width - space * 2, 0);
            double w1 = w * onePercent / 100;
            double w2 = w * twoPercent / 100;
            return new System.Windows.Rect[]
            {
                new System.Windows.Rect(source.X, source.Y, w1, source.Height),
                new System.Windows.Rect(source.X + w1 + space, source.Y, w2, source.Height),
                new System.Windows.Rect(source.X + w1 + w2 + space * 2, source.Y, Math.Max(w - w1 - w2, 0), source.Height)
            };
        }

        /// <summary>
        /// Col x Row 칸으로 나눈 영역 (왼쪽 위부터 행 순서, 칸 사이 space 만큼 띄움)
        /// </summary>
        public static System.Windows.Rect[] Split_ColxRow(System.Windows.Rect source, int Col, int Row, double space = 0)
        {
            // Cells are filled row by row at index r * Col + c. For example, width 100, Col 3 and
            // space 5 give cell width (100 - 10) / 3 = 30, with columns starting at X, X+35 and
            // X+70. A Col or Row of zero yields an empty array.
            double w = Math.Max((source.Width - space * (Col - 1)) / Col, 0);
            double h = Math.Max((source.Height - space * (Row - 1)) / Row, 0);
            System.Windows.Rect[] result = new System.Windows.Rect[Col * Row];
            for (int r = 0; r < Row; r++)
                for (int c = 0; c < Col; c++)
                    result[r * Col + c] = new System.Windows.Rect(source.X + (w + space) * c, source.Y + (h + space) * r, w, h);
            return result;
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
            // Only the size is clamped, not the offsets. For example, width 10 compacted by 8 on
            // each side moves X by 8 and gives width 0.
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
            // The WPF converter accepts the alpha digits in "#AARRGGBB" and keeps them when
            // copying into the GDI color. Unrecognized text throws FormatException.
            System.Windows.Media.Color c = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(source);
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        /// <summary>
        /// GDI Color 를 WPF Color 로, alpha 가 0 이 아니면 그 값으로 투명도를 바꿈
        /// </summary>
        public static System.Windows.Media.Color ToMediaColor(this Color source, int alpha = 0)
        {
            // An alpha of 0 means "keep the source alpha", so this overload cannot force full
            // transparency. In the default unchecked context, values above 255 wrap when cast to
            // byte, e.g. 300 becomes 44.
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
            // Only a GDI SolidBrush keeps its color. Gradient, texture and hatch brushes all
            // become Transparent.
            return solid != null ? solid.Color.ToSolidColorBrush() : System.Windows.Media.Brushes.Transparent;
        }

        /// <summary>
        /// WPF 단색 브러시를 GDI 브러시로 (단색이 아니면 투명)
        /// </summary>
        public static Brush ToGDIBrush(this System.Windows.Media.Brush source)
        {
            System.Windows.Media.SolidColorBrush solid = source as System.Windows.Media.SolidColorBrush;
            // A new GDI brush is returned each call, and the caller disposes it. Any brush that is
            // not a solid color brush gives a Transparent one.
            return new SolidBrush(solid != null ? Color.FromArgb(solid.Color.A, solid.Color.R, solid.Color.G, solid.Color.B) : Color.Transparent);
        }

        /// <summary>
        /// GDI Color 를 WPF 색 문자열(#AARRGGBB)로
        /// </summary>
        public static string ToSystemColorTransMediaColor(this Color source)
        {
            // A WPF Color prints as "#AARRGGBB", e.g. an opaque red gives "#FFFF0000".
            return source.ToMediaColor().ToString();
        }

        /// <summary>
        /// "R,G,B" 문자열을 Color 로 (ToStringRGB 의 반대)
        /// </summary>
        public static Color StringRGBToColor(this string source)
        {
            string[] rgb = source.Split(',');
            // Needs at least three comma-separated parts, and any parts beyond three are ignored.
            // Each value must lie in 0..255 or FromArgb throws, and alpha is always 255. For
            // example, "255, 128,0" gives an opaque orange.
            return Color.FromArgb(int.Parse(rgb[0].Trim()), int.Parse(rgb[1].Trim()), int.Parse(rgb[2].Trim()));
        }

        public static string ToStringRGB(this sydetro.Type.ColorEx source)
        {
            return ((Color)source).ToStringRGB();
        }
        #endregion
            #region 이동 / 크기
        public static Point AddPoint(this Point source, int x, int y)
        {
            return new Point(source.X + x, source.Y + y);
        }

        public static PointF AddPoint(this PointF source, float x, float y)
        {
            return iasm.Graphic.AddPoint(source, x, y);
        }

        public static System.Windows.Point AddPoint(this System.Windows.Point source, double x, double y)
        {
            return new System.Windows.Point(source.X + x, source.Y + y);
        }

        /// <summary>
        /// 영역을 x, y 만큼 옮김
        /// </summary>
        public static System.Windows.Rect AddPoint(this System.Windows.Rect source, double x, double y)
        {
            return new System.Windows.Rect(source.X + x, source.Y + y, source.Width, source.Height);
        }

        /// <summary>
        /// 점을 offset 만큼 옮김
        /// </summary>
        public static System.Windows.Point AddPoint(this System.Windows.Point source, System.Windows.Point offset)
        {
            return new System.Windows.Point(source.X + offset.X, source.Y + offset.Y);
        }

        public static System.Windows.Rect AddWidth(this System.Windows.Rect source, double width)
        {
            // System.Windows.Rect rejects a negative width with ArgumentException, so the result
            // is clamped at 0.
            return new System.Windows.Rect(source.X, source.Y, System.Math.Max(source.Width + width, 0), source.Height);
        }

        public static RectangleF AddWidth(this RectangleF source, float width)
        {
            return new RectangleF(source.X, source.Y, source.Width + width, source.Height);
        }

        public static System.Windows.Rect AddHeight(this System.Windows.Rect source, double height)
        {
            // Clamped for the same reason as AddWidth, because a negative Rect height throws.
            return new System.Windows.Rect(source.X, source.Y, source.Width, System.Math.Max(source.Height + height, 0));
        }

        public static RectangleF AddHeight(this RectangleF source, float height)
        {
            return new RectangleF(source.X, source.Y, source.Width, source.Height + height);
        }

        /// <summary>
        /// Padding 을 뺀 안쪽 영역
        /// </summary>
        public static Rectangle ApplyPadding(this Rectangle source, System.Windows.Forms.Padding padding)
        {
            // Padding.Horizontal is Left + Right and Vertical is Top + Bottom. For example, (0, 0,
            // 100, 50) with 5 on every side gives (5, 5, 90, 40).
            return new Rectangle(source.X + padding.Left, source.Y + padding.Top, source.Width - padding.Horizontal, source.Height - padding.Vertical);
        }

        /// <summary>
        /// 이미지 전체 영역 (0, 0, Width, Height)
        /// </summary>
        public static Rectangle Bound(this Image source)
        {
            return new Rectangle(0, 0, source.Width, source.Height);
        }

        public static System.Windows.Size ToSize(this Size source)
        {
            return new System.Windows.Size(source.Width, source.Height);
        }

        public static SizeF ToSizeF(this System.Windows.Size source)
        {
            return new SizeF((float)source.Width, (float)source.Height);
        }
        #endregion

        #region 그리기
        /// <summary>
        /// 중심점 기준 타원 그리기
        /// </summary>
        public static void DrawEllipseCenter(this Graphics g, Pen pen, PointF center, float width, float height)
        {
            // DrawEllipse takes the top-left corner of the bounding box, so half the size is
            // subtracted from the center.
            g.DrawEllipse(pen, center.X - width / 2, center.Y - height / 2, width, height);
        }

        public static void DrawEllipseCenter(this Graphics g, Pen pen, float centerX, float centerY, float width, float height)
        {
            g.DrawEllipse(pen, centerX - width / 2, centerY - height / 2, width, height);
        }

        /// <summary>
        /// 중심점 기준 타원 채우기
        /// </summary>
        public static void FillEllipseCenter(this Graphics g, Brush brush, PointF center, float width, float height)
        {
            g.FillEllipse(brush, center.X - width / 2, center.Y - height / 2, width, height);
        }

        public static void FillEllipseCenter(this Graphics g, Brush brush, double centerX, double centerY, double width, double height)
        {
            g.FillEllipse(brush, (float)(centerX - width / 2), (float)(centerY - height / 2), (float)width, (float)height);
        }

        public static void DrawRectangle(this Graphics g, Pen pen, RectangleF rect)
        {
            g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// 렌더링 품질 설정 (Var.RenderOption)
        /// </summary>
        public static void RenderOption(this Graphics g, sydetro.Type.RenderTypes Type = sydetro.Type.RenderTypes.UsingVelraniaSetting)
        {
            sydetro.Type.Var.RenderOption(g, Type);
        }

        /// <summary>
        /// ContentAlignment 에 맞춘 StringFormat
        /// </summary>
        public static StringFormat ToStringFormat(this ContentAlignment source)
        {
            StringFormat format = new StringFormat();
            // Each ContentAlignment value is a single bit. The left column maps to Near, the right
            // column to Far, and the center column to Center; rows map the same way for
            // LineAlignment.
            format.Alignment = source.ToStringAlignment(ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft, ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight);
            format.LineAlignment = source.ToStringAlignment(ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight, ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight);
            return format;
        }

        private static StringAlignment ToStringAlignment(this ContentAlignment source, ContentAlignment near, ContentAlignment far)
        {
            // Near is tested first, so a value combining bits from both groups resolves to Near. A
            // value with neither group's bits set gives Center.
            if ((source & near) != 0) return StringAlignment.Near;
            if ((source & far) != 0) return StringAlignment.Far;
            return StringAlignment.Center;
        }

        public static System.Windows.HorizontalAlignment ToHorizontalAlignment(ContentAlignment source)
        {
            switch (source.ToStringAlignment(ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft, ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight))
            {
                case StringAlignment.Near: return System.Windows.HorizontalAlignment.Left;
                case StringAlignment.Far: return System.Windows.HorizontalAlignment.Right;
                default: return System.Windows.HorizontalAlignment.Center;
            }
        }

        public static System.Windows.VerticalAlignment ToVerticalAlignment(ContentAlignment source)
        {
            switch (source.ToStringAlignment(ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight, ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight))
            {
                case StringAlignment.Near: return System.Windows.VerticalAlignment.Top;
                case StringAlignment.Far: return System.Windows.VerticalAlignment.Bottom;
                default: return System.Windows.VerticalAlignment.Center;
            }
        }
        #endregion

        #region 글자 (GraphTextGDI)
        /// <summary>
        /// GraphTextGDI 의 글꼴(크기 × Zoom)로 잰 글자 크기
        /// </summary>
        public static SizeF MeasureStringEx(this Graphics g, string text, sydetro.Type.GraphTextGDI info, float Zoom = 1)
        {
            // The font is created per call and disposed once the measurement is done. FontSize ×
            // Zoom must be positive, or the Font constructor throws ArgumentException.
            using (Font font = new Font(info.FontFamily, info.FontSize * Zoom, info.FontStyle))
            {
                return g.MeasureString(text, font);
            }
        }

        /// <summary>
        /// point 를 기준으로 GraphTextGDI 의 정렬(XAlign/YAlign), 각도, 글꼴(크기 × Zoom)로 글자를 그림
        /// (Right: 점의 오른쪽, Left: 점의 왼쪽, Top: 점의 위, Bottom: 점의 아래)
        /// </summary>
        public static void DrawStringEx(this Graphics g, string text, PointF point, sydetro.Type.GraphTextGDI info, float Zoom = 1)
        {
            // Nothing is drawn and no font is created when the text is empty, info is null, or
            // isTextView is false.
            if (string.IsNullOrEmpty(text) || info == null || info.isTextView == false) return;
            using (Font font = new Font(info.FontFamily, info.FontSize * Zoom, info.FontStyle))
            {
                SizeF size = g.MeasureString(text, font);
                float x = point.X;
                float y = point.Y;
                // Right leaves x unchanged, so the text starts at the point, and Bottom leaves y
                // unchanged, so the text hangs below it. Center and Left/Top shift by half or all
                // of the measured size.
                if (info.XAlign == sydetro.Type.TextXAlignments.Center) x -= size.Width / 2f;
                else if (info.XAlign == sydetro.Type.TextXAlignments.Left) x -= size.Width;
                if (info.YAlign == sydetro.Type.TextYAlignments.Center) y -= size.Height / 2f;
                else if (info.YAlign == sydetro.Type.TextYAlignments.Top) y -= size.Height;

                if (info.Angle == 0)
                {
                    g.DrawString(text, font, info.FontColor, x, y);
                }
                else
                {
                    // 글자 가운데를 축으로 회전
                    System.Drawing.Drawing2D.GraphicsState state = g.Save();
                    // The transform is translated before it is rotated so the rotation pivots on
                    // the text center. Save and Restore bracket it so the caller's transform is
                    // unchanged afterward.
                    g.TranslateTransform(x + size.Width / 2f, y + size.Height / 2f);
                    g.RotateTransform((float)info.Angle);
                    g.DrawString(text, font, info.FontColor, -size.Width / 2f, -size.Height / 2f);
                    g.Restore(state);
                }
            }
        }

        /// <summary>
        /// 영역 안에 GraphTextGDI 의 정렬(XAlign/YAlign), 글꼴(크기 × Zoom)로 글자를 그림
        /// </summary>
        public static void DrawStringEx(this Graphics g, string text, RectangleF rect, sydetro.Type.GraphTextGDI info, float Zoom = 1)
        {
            if (string.IsNullOrEmpty(text) || info == null || info.isTextView == false) return;
            using (Font font = new Font(info.FontFamily, info.FontSize * Zoom, info.FontStyle))
            using (StringFormat format = new StringFormat())
            {
                // In this overload the alignment is relative to the rectangle: Left uses its left
                // edge and Right its right edge, not the sides of a point as in the point
                // overload.
                format.Alignment = info.XAlign == sydetro.Type.TextXAlignments.Center ? StringAlignment.Center : (info.XAlign == sydetro.Type.TextXAlignments.Left ? StringAlignment.Near : StringAlignment.Far);
                format.LineAlignment = info.YAlign == sydetro.Type.TextYAlignments.Center ? StringAlignment.Center : (info.YAlign == sydetro.Type.TextYAlignments.Top ? StringAlignment.Near : StringAlignment.Far);
                g.DrawString(text, font, info.FontColor, rect, format);
            }
        }
        #endregion

        #region Pen / Image
        /// <summary>
        /// GDI Pen 을 WPF Pen 으로 (색, 두께, 대시)
        /// </summary>
        public static System.Windows.Media.Pen ToMediaPen(this Pen source)
        {
            System.Windows.Media.Pen pen = new System.Windows.Media.Pen(source.Color.ToSolidColorBrush(), source.Width);
            // Solid, Custom and any other dash style leave the WPF pen with its default solid
            // line.
            switch (source.DashStyle)
            {
                case System.Drawing.Drawing2D.DashStyle.Dash: pen.DashStyle = System.Windows.Media.DashStyles.Dash; break;
                case System.Drawing.Drawing2D.DashStyle.Dot: pen.DashStyle = System.Windows.Media.DashStyles.Dot; break;
                case System.Drawing.Drawing2D.DashStyle.DashDot: pen.DashStyle = System.Windows.Media.DashStyles.DashDot; break;
                case System.Drawing.Drawing2D.DashStyle.DashDotDot: pen.DashStyle = System.Windows.Media.DashStyles.DashDotDot; break;
            }
            return pen;
        }

        /// <summary>
        /// WPF Pen 을 GDI Pen 으로 (단색 브러시의 색, 두께)
        /// </summary>
        public static Pen ToGDIPen(this System.Windows.Media.Pen source)
        {
            System.Windows.Media.SolidColorBrush brush = source.Brush as System.Windows.Media.SolidColorBrush;
            // Only a solid color brush passes its color through. Any other WPF brush gives a black
            // pen, and the new Pen belongs to the caller.
            Color color = brush != null ? Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B) : Color.Black;
            return new Pen(color, (float)source.Thickness);
        }

        /// <summary>
        /// GDI 이미지를 WPF BitmapSource 로 (PNG 로 옮김)
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapSource ToBitmapSource(this Image source)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // PNG is used for the transfer so that alpha survives the conversion.
                source.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                System.Windows.Media.Imaging.BitmapImage bi = new System.Windows.Media.Imaging.BitmapImage();
                bi.BeginInit();
                // OnLoad reads the whole stream during EndInit, so the MemoryStream can be
                // disposed when the using block ends. Freeze lets the image be used from other
                // threads.
                bi.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bi.StreamSource = ms;
                bi.EndInit();
                bi.Freeze();
                return bi;
            }
        }

        /// <summary>
        /// DrawingVisual 을 그 크기의 BitmapSource 로 (96 dpi)
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapSource ToBitmapSource(System.Windows.Media.DrawingVisual source)
        {
            System.Windows.Rect bounds = source.ContentBounds;
            // The size runs from the origin to the content's right and bottom edges, so an offset
            // in the content is kept as blank space. For example, bounds ending at 10.2 × 5.1 give
            // a 11 × 6 bitmap.
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap((int)Math.Ceiling(bounds.Right), (int)Math.Ceiling(bounds.Bottom), 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
            bitmap.Render(source);
            return bitmap;
        }

        /// <summary>
        /// 이미지를 Icon 으로
        /// </summary>
        public static Icon ToIcon(this Image source)
        {
            // The icon is built from the HICON handle taken from this copy, so disposing the copy
            // here does not affect the returned Icon.
            using (Bitmap bitmap = new Bitmap(source))
            {
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }

        /// <summary>
        /// iasm.Picture.GetExifAllProperty
        /// </summary>
        public static System.Collections.Generic.List<sydetro.Type.ExifInfo> GetExifAllProperty(this Image source, string spLine = "\r\n")
        {
            return iasm.Picture.GetExifAllProperty(source, spLine);
        }

        /// <summary>
        /// iasm.Picture.ResizeBitmap
        /// </summary>
        public static Bitmap ResizeBitmap(this Bitmap b, int nWidth, int nHeight, int LeftSpace = 0, int TopSpace = 0, bool SameOtherSpaceSize = true, bool useSetG = false, bool fastBitmap = false)
        {
            return iasm.Picture.ResizeBitmap(b, nWidth, nHeight, LeftSpace, TopSpace, SameOtherSpaceSize, useSetG, fastBitmap);
        }

        public static Image ResizeBitmap(this Image b, int nWidth, int nHeight, int LeftSpace = 0, int TopSpace = 0, bool SameOtherSize = true, bool useSetG = true)
        {
            return iasm.Picture.ResizeBitmap(b, nWidth, nHeight, LeftSpace, TopSpace, SameOtherSize, useSetG);
        }

        /// <summary>
        /// iasm.Picture.Grayscale
        /// </summary>
        public static Bitmap Grayscale(this Bitmap bitmap, int Alpha = 255, int BrightMove = 0, float mgR = 0.3f, float mgG = 0.59f, float mgB = 0.11f)
        {
            return iasm.Picture.Grayscale(bitmap, Alpha, BrightMove, mgR, mgG, mgB);
        }

        /// <summary>
        /// 영역의 중심점 (iasm.MathEx.Point_CenterPointF)
        /// </summary>
        public static PointF Point_CenterPointF(this Rectangle rect)
        {
            return iasm.MathEx.Point_CenterPointF(rect);
        }

        public static PointF Point_CenterPointF(this RectangleF rect)
        {
            return iasm.MathEx.Point_CenterPointF(rect);
        }

        /// <summary>
        /// iasm.Picture.ToImageColorInfo
        /// </summary>
        public static sydetro.Type.ImageColorInfo ToImageColorInfo(this Bitmap image1, System.Drawing.Imaging.PixelFormat bformat = System.Drawing.Imaging.PixelFormat.Format24bppRgb, bool includeColorRGB = false)
        {
            return iasm.Picture.ToImageColorInfo(image1, bformat, includeColorRGB);
        }

        /// <summary>
        /// "R,G,B" 문자열
        /// </summary>
        public static string ToStringRGB(this Color source)
        {
            // Writes no spaces and drops alpha, e.g. "255,128,0", which StringRGBToColor reads
            // back.
            return source.R + "," + source.G + "," + source.B;
        }
        #endregion
    }
}
