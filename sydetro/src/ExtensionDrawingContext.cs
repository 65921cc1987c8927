using System.Globalization;
using System.Windows;
using System.Windows.Media;
using sydetro.Type;

namespace sydetro
{
    /// <summary>
    /// WPF DrawingContext 글자 그리기 확장
    /// </summary>
    public static class ExtensionDrawingContext
    {
        /// <summary>
        /// GlyphRunExtendInfo 의 글자를 point(왼쪽 위) 에 그림, 밑줄/가운데줄 포함.
        /// isSnapsToDevicePixels 이면 장치 픽셀에 맞춰 그림
        /// </summary>
        public static void DrawText(this DrawingContext dc, GlyphRunExtendInfo info, Brush brush, Point point, bool isSnapsToDevicePixels = false)
        {
            if (info == null || info.isSuccess == false || string.IsNullOrEmpty(info.Text)) return;

            if (isSnapsToDevicePixels)
            {
                GuidelineSet guidelines = new GuidelineSet();
                guidelines.GuidelinesX.Add(point.X);
                guidelines.GuidelinesY.Add(point.Y);
                dc.PushGuidelineSet(guidelines);
            }

            // GlyphRun 은 기준선(baseline) 위치에 그려지므로 글꼴의 Baseline 만큼 내림
            Point origin = new Point(point.X, point.Y + info.glyphTypeface.Baseline * info.Fontsize);
            GlyphRun run = new GlyphRun(info.glyphTypeface, 0, false, info.Fontsize, info.glyphIndexes, origin, info.advanceWidths, null, null, null, null, null, null);
            dc.DrawGlyphRun(brush, run);

            double width = info.FontWidth - info.Fontsize * 0.125;
            if (info.isUnderLine)
            {
                double y = origin.Y - info.glyphTypeface.UnderlinePosition * info.Fontsize;
                dc.DrawLine(new Pen(brush, info.glyphTypeface.UnderlineThickness * info.Fontsize), new Point(origin.X, y), new Point(origin.X + width, y));
            }
            if (info.iStrikeout)
            {
                double y = origin.Y - info.glyphTypeface.StrikethroughPosition * info.Fontsize;
                dc.DrawLine(new Pen(brush, info.glyphTypeface.StrikethroughThickness * info.Fontsize), new Point(origin.X, y), new Point(origin.X + width, y));
            }

            if (isSnapsToDevicePixels) dc.Pop();
        }
    

        /// <summary>
        /// GraphTextWPF 의 글꼴로 잰 글자 크기
        /// </summary>
        public static Size MeasureStringEx(this DrawingContext dc, string text, GraphTextWPF info)
        {
            FormattedText ft = new FormattedText(text ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight, info.FontFamily, info.FontSize, info.FontColor, 1.0);
            return new Size(ft.WidthIncludingTrailingWhitespace, ft.Height);
        }

        /// <summary>
        /// 글꼴, 크기, 색으로 point (왼쪽 위) 에 글자를 그림
        /// </summary>
        public static void DrawText(this DrawingContext dc, string text, Typeface typeface, double emSize, Brush brush, Point point)
        {
            dc.DrawText(new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, emSize, brush, 1.0), point);
        }

        /// <summary>
        /// point 를 기준으로 GraphText 의 정렬(XAlign/YAlign), 각도, 글꼴로 글자를 그림.
        /// 숫자이면 TextStringFormat 으로 서식을 맞추고 Unit 을 붙임
        /// (Right: 점의 오른쪽, Left: 점의 왼쪽, Top: 점의 위, Bottom: 점의 아래)
        /// </summary>
        public static void DrawText(this DrawingContext dc, string text, Point point, GraphText info)
        {
            if (string.IsNullOrEmpty(text) || info == null || info.isTextView == false) return;
            double value;
            if (!string.IsNullOrEmpty(info.TextStringFormat) && double.TryParse(text, out value)) text = value.ToString(info.TextStringFormat);
            text = text + info.Unit;

            FormattedText ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, info.TextFont, info.TextFontSize, info.TextFontColor, 1.0);
            double x = point.X;
            double y = point.Y;
            if (info.XAlign == TextXAlignments.Center) x -= ft.Width / 2;
            else if (info.XAlign == TextXAlignments.Left) x -= ft.Width;
            if (info.YAlign == TextYAlignments.Center) y -= ft.Height / 2;
            else if (info.YAlign == TextYAlignments.Top) y -= ft.Height;

            if (info.Angle == 0)
            {
                dc.DrawText(ft, new Point(x, y));
            }
            else
            {
                // 글자 가운데를 축으로 회전
                dc.PushTransform(new RotateTransform(info.Angle, x + ft.Width / 2, y + ft.Height / 2));
                dc.DrawText(ft, new Point(x, y));
                dc.Pop();
            }
        }
    }
}
