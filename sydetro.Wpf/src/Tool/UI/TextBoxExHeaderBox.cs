/*
 * Draws a fixed label on a Canvas: a background fill, one line of text placed by alignment inside
 * a margin rectangle, and a border line on each side whose thickness is not zero. Each property
 * keeps its value in a private field and calls Refresh, which asks for a redraw only after the
 * control has loaded; before that, the first render reads whatever the fields hold. All drawing
 * happens in OnRender, which uses RenderSize as the area and DrawAreaCalCul to shrink it by
 * TextMargin for the text.
 */
using sydetro.Wpf;
using sydetro.Win;

using System;

namespace sydetro.Wpf.Tool.UI
{
    public class TextBoxExHeaderBox : System.Windows.Controls.Canvas
    {
        public TextBoxExHeaderBox()
        {
            // Snapping to device pixels keeps the thin border lines on whole pixels instead of
            // blurring them across two.
            this.SnapsToDevicePixels = true;
        }
        /// <summary>
        /// Null by default, so no fill is drawn until Background is set; it backs this class's own
        /// Background property, which hides the one inherited from Panel.
        /// </summary>
        System.Windows.Media.Brush m_Background = null;

        System.String m_Text = "";
        System.Windows.Media.FontFamily m_FontFamily = new System.Windows.Media.FontFamily("Malgun Gothic Semilight");
        System.Double m_FontSize = 12;
        System.Windows.FontStyle m_FontStyle = System.Windows.FontStyles.Normal;
        System.Windows.FontWeight m_FontWeight = System.Windows.FontWeights.Normal;
        System.Windows.Media.Brush m_Foreground = System.Windows.Media.Brushes.Black;
        System.Windows.HorizontalAlignment m_TextHorizontalAlignment = System.Windows.HorizontalAlignment.Center;
        System.Windows.VerticalAlignment m_TextVerticalAlignment = System.Windows.VerticalAlignment.Center;
        System.Windows.Thickness m_Margin = new System.Windows.Thickness(0, 0, 0, 0);

        System.Windows.Media.Brush m_BorderBrush = System.Windows.Media.Brushes.Black;
        /// <summary>
        /// Thickness takes left, top, right and bottom in that order, so the default border draws
        /// left, top and bottom lines but no right line.
        /// </summary>
        System.Windows.Thickness m_BorderThickness = new System.Windows.Thickness(1, 1, 0, 1);
        /// <summary>
        /// Most setters here compare first and skip Refresh when the value is unchanged.
        /// </summary>
        public System.String Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                if (m_Text != value)
                {
                    m_Text = value;
                    Refresh();
                }
            }
        }
        public System.Windows.Media.FontFamily FontFamily
        {
            get
            {
                return m_FontFamily;
            }
            set
            {
                if (m_FontFamily != value)
                {
                    m_FontFamily = value;
                    Refresh();
                }
            }
        }
        public System.Double FontSize
        {
            get
            {
                return m_FontSize;
            }
            set
            {
                if (m_FontSize != value)
                {
                    m_FontSize = value;
                    Refresh();
                }
            }
        }
        public System.Windows.FontStyle FontStyle
        {
            get
            {
                return m_FontStyle;
            }
            set
            {
                if (m_FontStyle != value)
                {
                    m_FontStyle = value;
                    Refresh();
                }
            }
        }
        public System.Windows.FontWeight FontWeight
        {
            get
            {
                return m_FontWeight;
            }
            set
            {
                m_FontWeight = value;
                Refresh();
            }
        }
        /// <summary>
        /// Brushes are compared by reference, so a new brush instance of the same colour still
        /// triggers a redraw.
        /// </summary>
        public System.Windows.Media.Brush Foreground
        {
            get
            {
                return m_Foreground;
            }
            set
            {
                if (m_Foreground != value)
                {
                    m_Foreground = value;
                    Refresh();
                }
            }
        }
        public System.Windows.HorizontalAlignment TextHorizontalAlignment
        {
            get
            {
                return m_TextHorizontalAlignment;
            }
            set
            {
                if (m_TextHorizontalAlignment != value)
                {
                    Refresh();
                    m_TextHorizontalAlignment = value;
                }
            }
        }
        public System.Windows.VerticalAlignment TextVerticalAlignment
        {
            get
            {
                return m_TextVerticalAlignment;
            }
            set
            {
                if (m_TextVerticalAlignment != value)
                {
                    m_TextVerticalAlignment = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// TextMargin only shrinks the text area; the background and borders always use the full
        /// render size.
        /// </summary>
        public System.Windows.Thickness TextMargin
        {
            get
            {
                return m_Margin;
            }
            set
            {
                if (m_Margin != value)
                {
                    m_Margin = value;
                    Refresh();
                }
            }
        }
        public System.Windows.Media.Brush Background
        {
            get
            {
                return m_Background;
            }
            set
            {
                if (m_Background != value)
                {
                    m_Background = value;
                    Refresh();
                }
            }
        }
        public System.Windows.Media.Brush BorderBrush
        {
            get
            {
                return m_BorderBrush;
            }
            set
            {
                if (m_BorderBrush != value)
                {
                    m_BorderBrush = value;
                    Refresh();
                }
            }
        }
        public System.Windows.Thickness BorderThickness
        {
            get
            {
                return m_BorderThickness;
            }
            set
            {
                if (m_BorderThickness != value)
                {
                    m_BorderThickness = value;
                    Refresh();
                }
            }
        }
        /// <summary>
        /// The clip to the render rectangle cuts off text wider than the control at its edges; it
        /// is popped before the borders are drawn, so border strokes are not clipped.
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            /*
             * 캔버스 크기가 없다면 강제 종료
             * TextMargin 을 이용해 텍스트 박스 라벨의 간격을 조절되도록 설정
             **/
            System.Windows.Rect MainRect = new System.Windows.Rect(this.RenderSize);
            if (MainRect.Width == 0 || MainRect.Height == 0)
                return;
            // Example: a 100 by 30 control with TextMargin 5,2,5,2 gives a text area at 5,2 sized
            // 90 by 26.
            System.Windows.Rect TextMarginRect = DrawAreaCalCul(TextMargin, MainRect);

            // 캔버스의 백그라운드 설정
            // 텍스트 찍을 변수로 텍스트를 작성 그후 찍을 위치를 정한다.
            gr.PushClip(new System.Windows.Media.RectangleGeometry(MainRect));
            gr.DrawRectangle(Background, null, MainRect);
            if (!Text.IsNullOrEmpty())
            {
                if (Text.Length != 0)
                {
                    // The label is laid out as a single FormattedText in the current culture, left
                    // to right, with the label's font settings; its Width and Height drive the
                    // placement below.
                    System.Windows.Media.FormattedText draw_text = new System.Windows.Media.FormattedText(Text, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new System.Windows.Media.Typeface(FontFamily, FontStyle, FontWeight, System.Windows.FontStretches.Normal), FontSize, Foreground);
                    double x = 0.0f;
                    switch (TextHorizontalAlignment)
                    {
                        case System.Windows.HorizontalAlignment.Stretch:
                        case System.Windows.HorizontalAlignment.Center:
                            // Stretch is treated as Center. With area X 5, width 90 and text width
                            // 40, x = 5 + 45 - 20 = 30.
                            x = TextMarginRect.X + TextMarginRect.Width / 2 - draw_text.Width / 2;
                            break;
                        case System.Windows.HorizontalAlignment.Left:
                            x = TextMarginRect.X;
                            break;
                        case System.Windows.HorizontalAlignment.Right:
                            // The text's right edge sits on the area's right edge; text wider than
                            // the area starts left of it and is clipped at the control's edge.
                            x = TextMarginRect.Right - draw_text.Width;
                            break;
                    }
                    double y = 0.0f;
                    switch (TextVerticalAlignment)
                    {
                        case System.Windows.VerticalAlignment.Bottom:
                            y = TextMarginRect.Bottom - draw_text.Height;
                            break;
                        // Stretch is treated as Center here too. With area Y 2, height 26 and text
                        // height 16, y = 2 + 13 - 8 = 7.
                        case System.Windows.VerticalAlignment.Stretch:
                        case System.Windows.VerticalAlignment.Center:
                            y = TextMarginRect.Y + TextMarginRect.Height / 2 - draw_text.Height / 2;
                            break;
                        case System.Windows.VerticalAlignment.Top:
                            y = TextMarginRect.Y;
                            break;
                    }
                    gr.DrawText(draw_text, new System.Windows.Point(x, y));
                }
            }
            gr.Pop();
            System.Windows.Media.GuidelineSet GuidelineSet = new System.Windows.Media.GuidelineSet();
            // Each side draws a line along the full edge, moved inward by half the pen width so
            // the whole stroke lies inside the control; a top thickness of 2 puts the line at y =
            // 1, covering 0 to 2.
            if (BorderThickness.Top != 0)
            {
                double th = BorderThickness.Top;
                double bold = th / 2;
                System.Windows.Media.Pen pen_Draw = new System.Windows.Media.Pen(BorderBrush, th);
                // Freezing the pen lets WPF skip change tracking for it.
                if (pen_Draw.CanFreeze) pen_Draw.Freeze();
                System.Windows.Point r2 = MainRect.TopLeft + new System.Windows.Vector(0.0f, bold);
                System.Windows.Point r1 = MainRect.TopRight + new System.Windows.Vector(0.0f, bold);
                GuidelineSet.GuidelinesX.Add(r2.X + bold);
                GuidelineSet.GuidelinesY.Add(r2.Y + bold);
                GuidelineSet.GuidelinesX.Add(r1.X + bold);
                GuidelineSet.GuidelinesY.Add(r1.Y + bold);
                gr.DrawLine(pen_Draw, r2, r1);
            }
            if (BorderThickness.Right != 0)
            {
                double th = BorderThickness.Right;
                double bold = th / 2;
                System.Windows.Media.Pen pen_Draw = new System.Windows.Media.Pen(BorderBrush, th);
                if (pen_Draw.CanFreeze) pen_Draw.Freeze();
                // The right and bottom lines move inward with a negative offset; a right thickness
                // of 2 on a 100-wide control draws at x = 99.
                System.Windows.Point r2 = MainRect.TopRight + new System.Windows.Vector(-bold, 0.0f);
                System.Windows.Point r1 = MainRect.BottomRight + new System.Windows.Vector(-bold, 0.0f);
                GuidelineSet.GuidelinesX.Add(r2.X + bold);
                GuidelineSet.GuidelinesY.Add(r2.Y + bold);
                GuidelineSet.GuidelinesX.Add(r1.X + bold);
                GuidelineSet.GuidelinesY.Add(r1.Y + bold);
                gr.DrawLine(pen_Draw, r2, r1);
            }
            if (BorderThickness.Bottom != 0)
            {
                double th = BorderThickness.Bottom;
                double bold = th / 2;
                System.Windows.Media.Pen pen_Draw = new System.Windows.Media.Pen(BorderBrush, th);
                if (pen_Draw.CanFreeze) pen_Draw.Freeze();
                System.Windows.Point r2 = MainRect.BottomRight + new System.Windows.Vector(0.0f, -bold);
                System.Windows.Point r1 = MainRect.BottomLeft + new System.Windows.Vector(0.0f, -bold);
                GuidelineSet.GuidelinesX.Add(r2.X + bold);
                GuidelineSet.GuidelinesY.Add(r2.Y + bold);
                GuidelineSet.GuidelinesX.Add(r1.X + bold);
                GuidelineSet.GuidelinesY.Add(r1.Y + bold);
                gr.DrawLine(pen_Draw, r2, r1);
            }
            if (BorderThickness.Left != 0)
            {
                double th = BorderThickness.Left;
                double bold = th / 2;
                System.Windows.Media.Pen pen_Draw = new System.Windows.Media.Pen(BorderBrush, th);
                if (pen_Draw.CanFreeze) pen_Draw.Freeze();
                System.Windows.Point r2 = MainRect.TopLeft + new System.Windows.Vector(bold, 0.0f);
                System.Windows.Point r1 = MainRect.BottomLeft + new System.Windows.Vector(bold, 0.0f);
                GuidelineSet.GuidelinesX.Add(r2.X + bold);
                GuidelineSet.GuidelinesY.Add(r2.Y + bold);
                GuidelineSet.GuidelinesX.Add(r1.X + bold);
                GuidelineSet.GuidelinesY.Add(r1.Y + bold);
                gr.DrawLine(pen_Draw, r2, r1);
            }
            gr.PushGuidelineSet(GuidelineSet);
            gr.Pop();
            base.OnRender(gr);
        }
        /// <summary>
        /// Before the control has loaded nothing is invalidated; the first layout renders with the
        /// current field values anyway.
        /// </summary>
        private void Refresh()
        {
            if (IsLoaded)
                InvalidateVisual();
        }
        /// <summary>
        /// 그림 그릴 위치지정
        /// </summary>
        /// <param name="Margin">
        /// Thickness 라벨의 여백 조절
        /// </param>
        /// <param name="MainRect">
        /// Rectangle 그리는 캔버스의 위치 조절
        /// </param>
        public System.Windows.Rect DrawAreaCalCul(System.Windows.Thickness Margin, System.Windows.Rect MainRect)
        {
            // The far corner comes from MainRect's Width and Height; OnRender passes a rectangle
            // at 0,0, so these equal its right and bottom edges.
            System.Windows.Point TextMarginRectLeftTop = new System.Windows.Point((MainRect.X) + Margin.Left, (MainRect.Y) + Margin.Top);
            System.Windows.Point TextMarginRecRightBottom = new System.Windows.Point((MainRect.Width) - Margin.Right, (MainRect.Height) - Margin.Bottom);
            double width = TextMarginRecRightBottom.X - TextMarginRectLeftTop.X;
            double height = TextMarginRecRightBottom.Y - TextMarginRectLeftTop.Y;
            // A margin larger than the control would give a negative size, which Size rejects with
            // an exception, so width and height are clamped to 0; a 20-wide control with left and
            // right margins of 15 gives a zero-width area at x 15.
            if (width < 0)
                width = 0;
            if (height < 0)
                height = 0;
            return new System.Windows.Rect(TextMarginRectLeftTop, new System.Windows.Size(width, height));
        }
    }

}
