/*
 * Implements a color picker control with these parts: a 256x256 saturation/brightness plane for
 * one hue, a hue bar image, ARGB sliders with bound text boxes, a color-name box and a preview
 * swatch. RefreshColorData is the hub. The plane, the sliders, the name box and the SelectedColor
 * setter feed a color into it. It writes the color back to the plane, the swatch, the name text
 * and, unless a slider was the source, the sliders, then raises Action_ColorSelected. The hue
 * slider drives the plane through ForceHueValue, and the plane reports hue changes back through
 * Action_HueValue. Equality checks in setters, a mouse flag and detached slider handlers keep
 * these two-way links from looping.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace sydetro.Wpf.Tool.UI
{
    public partial class CustomColorPicker : UserControl
    {
        #region -- 프로퍼티 --
        /// <summary>
        /// Backing color, black at start. RefreshColorData writes it directly, so changes made
        /// there bypass the setter's equality check.
        /// </summary>
        Color m_SelectedColor = Colors.Black;
        /// <summary>
        /// Assigning a different color runs the full refresh, which also raises
        /// Action_ColorSelected. Assigning an equal color does nothing.
        /// </summary>
        public Color SelectedColor
        {
            get { return m_SelectedColor; }
            set
            {
                if (m_SelectedColor != value)
                {
                    m_SelectedColor = value;
                    RefreshColorData(m_SelectedColor);
                }
            }
        }
       
        #endregion

        #region -- 엑션 --
        /// <summary>
        /// Raised at the end of every RefreshColorData call, including calls where the color did
        /// not change, so subscribers can receive repeated values.
        /// </summary>
        public Action<Color> Action_ColorSelected = null;
        private void FireAction_ColorSelected(Color Value) { Action_ColorSelected?.Invoke(Value); }
        #endregion

        #region -- 초기화 --
        /// <summary>
        /// Order matters: the plane must exist and its callbacks must be wired before the first
        /// RefreshColorData, so that the refresh's effects on the plane reach this control.
        /// </summary>
        public CustomColorPicker()
        {
            InitializeComponent();

            //뷰초기화
            planePanel = new PlanePanel();
            brMainColor.Child = planePanel;

            //변수 바인딩
            Binding bindA = new Binding("Value");
            // Each text box shows its slider's Value through RangeText. With TextBox.Text's
            // default two-way, lost-focus binding, typed text reaches the slider when focus leaves
            // the box and then flows through S_ValueChanged.
            bindA.Converter = new RangeText();
            bindA.ElementName = "sdA";
            txtA.SetBinding(TextBox.TextProperty, bindA);

            Binding bindR = new Binding("Value");
            bindR.Converter = new RangeText();
            bindR.ElementName = "sdR";
            txtR.SetBinding(TextBox.TextProperty, bindR);

            Binding bindG = new Binding("Value");
            bindG.Converter = new RangeText();
            bindG.ElementName = "sdG";
            txtG.SetBinding(TextBox.TextProperty, bindG);

            Binding bindB = new Binding("Value");
            bindB.Converter = new RangeText();
            bindB.ElementName = "sdB";
            txtB.SetBinding(TextBox.TextProperty, bindB);

            InitLeftBar();
            //이벤트처리
            Eventinit();

            // Pushes black into the plane, swatch, name box and sliders. The plane's Color starts
            // as Transparent, so its setter does run.
            RefreshColorData(this.SelectedColor);
        }

        /// <summary>
        /// The plane sends a picked color into RefreshColorData in Normal mode, so the sliders
        /// follow. It sends a new hue into silderPannel, whose handler ignores changes that round
        /// to the same integer.
        /// </summary>
        private void Eventinit()
        {
            //컬러피커-> 팔레트 적용
            planePanel.Action_ColorSelected = (ex) => { RefreshColorData(ex); };
            planePanel.Action_HueValue = (ex) => { silderPannel.Value = ex; };
        }

        /// <summary>
        /// 색상 막대 이미지 생성
        /// </summary>
        private unsafe void InitLeftBar()
        {
            // At 256 pixels wide in Bgr24, each row is 768 bytes with no padding, so one running
            // index can address every pixel.
            WriteableBitmap bar = new WriteableBitmap(256, 256, 96, 96, PixelFormats.Bgr24, null);
            bar.Lock();

            int index = -1;
            byte* p = (byte*)bar.BackBuffer.ToPointer();
            // Example: 360/256 = 1.40625 degrees per row. The top row uses hue 359 and the bottom
            // row uses 359 - 255 × 1.40625 = 0.40625. Each row is a single color.
            double step = 360.0 / bar.PixelHeight;
            double hue = 359;

            for (int y = 0; y < bar.PixelHeight; y++)
            {
                Color c = ixsaFen.Picture.HueColor(hue, 1.0, 1.0);
                for (int x = 0; x < bar.PixelWidth; x++)
                {
                    index++;
                    // Bytes go in Bgr24 order: blue, then green, then red.
                    p[index * 3] = c.B;
                    (p + (index * 3))[1] = c.G;
                    (p + (index * 3))[2] = c.R;
                }
                hue -= step;
            }
            // Marking the whole bitmap dirty before Unlock makes WPF pick up the back-buffer
            // writes.
            bar.AddDirtyRect(new Int32Rect(0, 0, bar.PixelWidth, bar.PixelHeight));
            bar.Unlock();

            brRightBar.Background = new ImageBrush(bar);
        }
        #endregion

        #region -- RGB 선택, RGB값 반환 --
        /// <summary>
        /// Accepts colors from the plane, sliders, name box and SelectedColor setter. Slider mode
        /// skips rewriting the sliders, so a slider being dragged is not reset by its own change.
        /// </summary>
        private void RefreshColorData(Color Value, RefreshTypes Mode = RefreshTypes.Normal)
        {
            // Writing the field directly means an unchanged color still goes through the whole
            // refresh.
            m_SelectedColor = Value;
            // The plane's setter ignores an equal color, so a color that came from the plane does
            // not bounce back into it.
            planePanel.Color = Value; //쎌렉터

            // ARBG 값처리
            {
                DrawingVisual drawingVisual = new DrawingVisual();
                using (DrawingContext drawingContext = drawingVisual.RenderOpen())
                {
                    //알파값계산
                    if (Value.A != 255)
                    {
                        #region -- Brush 그림 만들기 --
                        //뒤에 사각형 만들기                 
                        DrawingBrush b = new DrawingBrush();
                        // Only for a translucent color: a checkerboard is painted first so that
                        // the color drawn over it shows its transparency.
                        GeometryDrawing whiteSquare = new GeometryDrawing(Brushes.White, null,
                             new RectangleGeometry(new Rect(0, 0, 400, 400)));

                        GeometryGroup gm = new GeometryGroup();
                        gm.Children.Add(new RectangleGeometry(new Rect(0, 0, 200, 200)));
                        gm.Children.Add(new RectangleGeometry(new Rect(200, 200, 200, 200)));
                        GeometryDrawing graySquares = new GeometryDrawing(new SolidColorBrush(Colors.LightGray), null, gm);

                        DrawingGroup checkerGroup = new DrawingGroup();
                        checkerGroup.Children.Add(whiteSquare);
                        checkerGroup.Children.Add(graySquares);

                        b.Drawing = checkerGroup;
                        // The 400x400 drawing is white with two 200x200 gray squares, forming a
                        // 2x2 checker. It is scaled into a 10x10 tile, so each checker square is
                        // 5x5 units.
                        b.Viewport = new Rect(0, 0, 10, 10);
                        b.ViewportUnits = BrushMappingMode.Absolute;
                        b.TileMode = TileMode.Tile;
                        drawingContext.DrawRectangle(b, null, new Rect(0, 0, img.Width, img.Height));
                        #endregion
                    }
                    //색깔입힘
                    drawingContext.DrawRectangle(new SolidColorBrush(Value), null, new Rect(0, 0, img.Width, img.Height));
                }
                //이미지로 변환
                img.Source = new DrawingImage(drawingVisual.Drawing);

                //색에 따른 이름
                txtColorName.Text = new SolidColorBrush(Value).ToString();


                //ARGB 값셋
                if (Mode != RefreshTypes.Slider)
                {
                    // Each slider is set with S_ValueChanged detached, so the update does not
                    // re-enter RefreshColorData. The inequality check skips needless sets.
                    if (sdA.Value != Value.A) { sdA.ValueChanged -= S_ValueChanged; sdA.Value = Value.A; sdA.ValueChanged += S_ValueChanged; }
                    if (sdR.Value != Value.R) { sdR.ValueChanged -= S_ValueChanged; sdR.Value = Value.R; sdR.ValueChanged += S_ValueChanged; }
                    if (sdG.Value != Value.G) { sdG.ValueChanged -= S_ValueChanged; sdG.Value = Value.G; sdG.ValueChanged += S_ValueChanged; }
                    if (sdB.Value != Value.B) { sdB.ValueChanged -= S_ValueChanged; sdB.Value = Value.B; sdB.ValueChanged += S_ValueChanged; }
                }

            }

            FireAction_ColorSelected(m_SelectedColor);
        }        

        /// <summary>
        /// Tells RefreshColorData whether the sliders must be rewritten (Normal) or left as the
        /// user set them (Slider).
        /// </summary>
        enum RefreshTypes
        {
            Normal = 0,
            Slider = 1
        }
        #endregion

        #region -- 팔레트-- wpf
        PlanePanel planePanel;
        /// <summary>
        /// An Image whose Source is a 256x256 bitmap of the current hue's plane. It draws the
        /// selection ring over that bitmap in OnRender and turns mouse positions into colors.
        /// </summary>
        public class PlanePanel : Image
        {

            #region -- 필드, 프로퍼티필드 --
            /// <summary>
            /// Created lazily in the first OnRender. Until then, bitmap updates return early.
            /// </summary>
            protected WriteableBitmap BackBmp;
            public Action<Color> Action_ColorSelected = null;
            public Action<double> Action_HueValue = null;
            Color m_Color = Colors.Transparent;
            private readonly int RealWidth = 256;
            private readonly int RealHeight = 256;
            /// <summary>
            /// NaN never equals anything, so the first assignment to HueValue always counts as a
            /// change.
            /// </summary>
            double m_huevalue = double.NaN;
            #endregion

            #region -- 초기화 --
            /// <summary>
            /// Set by a mouse pick just before Color is assigned, so the resulting ColorDataRefresh
            /// keeps the clicked point and current hue. Cleared by that refresh or on mouse up.
            /// </summary>
            bool isMouseMoveColorSelect = false;

            public PlanePanel()
            {
                Stretch = Stretch.Fill;
                this.Loaded += PlanePanel_Loaded;
            }

            /// <summary>
            /// Recomputes the selection point after loading, since points computed earlier used
            /// whatever RenderSize held then.
            /// </summary>
            private void PlanePanel_Loaded(object sender, RoutedEventArgs e)
            {
                ColorDataRefresh(this.Color);
                this.InvalidateVisual();
            }

            private void FireAction_ColorSelected(Color Value)
            {
                if (Action_ColorSelected != null)
                {
                    Action_ColorSelected(Value);
                }
            }
            private void FireAction_HueValue(double Value)
            {
                if (Action_HueValue != null) Action_HueValue(Value);
            }
            #endregion

            #region -- 프로퍼티,색상변경 --
            public Color Color
            {
                get { return m_Color; }
                set
                {
                    if (m_Color != value)
                    {
                        m_Color = value;
                        ColorDataRefresh(m_Color);
                    }
                }
            }

            /// <summary>
            /// For mouse picks, converting the picked color back could shift the ring to a rounded
            /// point. For grays, it would also reset the hue to 0.
            /// </summary>
            private void ColorDataRefresh(Color Value)
            {
                if (isMouseMoveColorSelect)
                {
                    isMouseMoveColorSelect = false;
                    return;
                }

                SelectionPoint = ColorToPoint(Value);
                // Goes through the HueValue setter, which redraws the plane and reports to the
                // slider only when the hue differs.
                HueValue = HComponent(Value);
                this.InvalidateVisual();
            }

            public void OnColorChanged(Color Value)
            {
                FireAction_ColorSelected(Value);
            }

            /// <summary>
            /// Ring position in rendered coordinates. Null means no ring is drawn.
            /// </summary>
            Nullable<Point> SelectionPoint { get; set; }

            public double HueValue
            {
                get { return m_huevalue; }
                set
                {
                    if (m_huevalue != value)
                    {
                        m_huevalue = value;
                        UpdateColorPlaneBitmap(m_huevalue);
                        FireAction_HueValue(HueValue);
                    }
                }
            }

            /// <summary>
            /// Writes the field directly, so Action_HueValue is not raised back to the slider that
            /// called this. With a selection, it recolors the same point under the new hue and
            /// reports it. The Color setter then re-derives the point and hue, which can move the
            /// ring slightly or fire the hue setter. The bitmap is redrawn with whatever hue the
            /// field holds at the end.
            /// </summary>
            public void ForceHueValue(double Value)
            {
                m_huevalue = Value;
                if (SelectionPoint != null)
                {
                    Color = PointToColor(SelectionPoint.Value, m_huevalue);
                    FireAction_ColorSelected(Color);
                }
                UpdateColorPlaneBitmap(m_huevalue);
            }
            #endregion

            #region -- 렌더링, 색상 허수선변경(HueValue) --
            /// <summary>
            /// A white 4-unit ring with a black 1-unit ring on top, both of radius 5, keeps the
            /// marker visible on light and dark areas.
            /// </summary>
            protected override void OnRender(DrawingContext dc)
            {
                base.OnRender(dc);

                if (BackBmp == null)
                {
                    BackBmp = new WriteableBitmap(RealWidth, RealHeight, 96, 96, PixelFormats.Bgr24, null);
                    this.Source = BackBmp;

                    UpdateColorPlaneBitmap(HueValue);
                }

                if (SelectionPoint != null)
                {
                    Point p = SelectionPoint.Value;
                    dc.DrawEllipse(null, new Pen(Brushes.White, 4), p, 5, 5);
                    dc.DrawEllipse(null, new Pen(Brushes.Black, 1), p, 5, 5);
                }
            }

            public double HComponent(Color color)
            {
                // System.Drawing's GetHue returns degrees in 0..360, and 0 when R, G and B are
                // equal. Alpha has no effect.
                return System.Drawing.Color.FromArgb(color.A, color.R,
                    color.G, color.B).GetHue();
            }

            /// <summary>
            /// Columns run left to right with saturation from 0 to 255/256. Rows run top to bottom
            /// with value from 1 down to 1/256. The hue used is 359 - Value, clamped at 0,
            /// converted by the six-sector HSV formula.
            /// </summary>
            private unsafe void UpdateColorPlaneBitmap(double Value)
            {
                if (BackBmp == null) return;

                BackBmp.Lock();

                //픽셀 폰터세팅
                byte* p = (byte*)BackBmp.BackBuffer.ToPointer();

                int index = -1;
                double xMax = 1.0 / RealWidth;
                double yMax = 1.0 / RealHeight;
                double s = 1.0;

                double r = 0, g = 0, b = 0;
                // Example: Value 120 gives i = 239, f ≈ 3.983, sector 3 and fraction 0.983. A
                // Value above 359 clamps to hue 0.
                double i = 359 - Value;
                if (i < 0) i = 0;

                for (int y = 0; y < BackBmp.PixelHeight; y++)
                {
                    double v = 0;
                    for (int x = 0; x < BackBmp.PixelWidth; x++)
                    {
                        double s2 = v;
                        double v2 = s;
                        // Zero saturation, the first column, gives a gray at the row's value.
                        if (s2 == 0)
                        {
                            r = g = b = v2;
                        }
                        else
                        {
                            double f = i / 60.0;
                            double m = Math.Floor(f);
                            double l = f - m;
                            double o = v2 * (1.0 - s2);
                            double n = v2 * (1.0 - (s2 * l));
                            double j = v2 * (1.0 - (s2 * (1.0 - l)));
                            // i lies in [0, 359], so the sector is 0 to 5.
                            switch ((int)m)
                            {
                                case 0: r = v2; g = j; b = o; break;
                                case 1: r = n; g = v2; b = o; break;
                                case 2: r = o; g = v2; b = j; break;
                                case 3: r = o; g = n; b = v2; break;
                                case 4: r = j; g = o; b = v2; break;
                                case 5: r = v2; g = o; b = n; break;
                            }
                        }


                        //픽셀 그리기
                        index++;
                        // Channels lie in 0..1, so scaling by 255 stays in byte range.
                        // Convert.ToByte rounds rather than truncates.
                        p[index * 3] = Convert.ToByte(g * 255);
                        (p + (index * 3))[1] = Convert.ToByte(b * 255);
                        (p + (index * 3))[2] = Convert.ToByte(r * 255);
                        // v rises per column and s falls per row, each by 1/256.
                        v += yMax;
                    }
                    s -= xMax;
                }
                BackBmp.AddDirtyRect(new Int32Rect(0, 0, BackBmp.PixelWidth, BackBmp.PixelHeight));
                BackBmp.Unlock();
            }

            #endregion

            #region -- 마우스 이벤트 처리 --
            /// <summary>
            /// Capturing the mouse keeps moves arriving during a drag outside the panel.
            /// MousePointRefresh clamps those moves to the bounds.
            /// </summary>
            protected override void OnPreviewMouseDown(System.Windows.Input.MouseButtonEventArgs e)
            {
                if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
                    MousePointRefresh(e.GetPosition(this));

                //이벤트 추출
                if (IsMouseCaptured) ReleaseMouseCapture();
                CaptureMouse();

                base.OnPreviewMouseDown(e);
            }

            protected override void OnPreviewMouseMove(System.Windows.Input.MouseEventArgs e)
            {
                if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
                    MousePointRefresh(e.GetPosition(this));
                base.OnPreviewMouseMove(e);
            }

            protected override void OnPreviewMouseUp(System.Windows.Input.MouseButtonEventArgs e)
            {
                if (IsMouseCaptured) ReleaseMouseCapture();
                // Clears the flag in case no refresh consumed it, which happens when the picked
                // Color equaled the current one.
                if (isMouseMoveColorSelect) isMouseMoveColorSelect = false;
                base.OnPreviewMouseUp(e);
            }
            #endregion

            #region -- 마우스 이벤트를 색으로 변경 --
            /// <summary>
            ///  마우스 포인트를 색깔로 변경
            /// </summary>
            private void MousePointRefresh(Point pt) {
                //점은 제대로된 색값을 표시할 수 있는지를 판단,,,
                if (pt.X < 0) pt.X = 0;
                // Clamps to [0, RenderSize] on both axes so every point maps into the plane.
                if (pt.X > this.RenderSize.Width)pt.X = this.RenderSize.Width;
                if (pt.Y > this.RenderSize.Height) pt.Y = this.RenderSize.Height;
                if (pt.Y < 0) pt.Y = 0;

                isMouseMoveColorSelect = true;
                SelectionPoint = pt;
                Color = PointToColor(pt, HueValue);
                // Reports the color even when the Color setter saw no change.
                OnColorChanged(Color);
                this.InvalidateVisual();                        
            }

            /// <summary>
            /// Example: on a 512x512 render, point (256,128) gives scW 128 and scH 64, so HueColor
            /// gets 128/255 ≈ 0.502 and 1 - 64/255 ≈ 0.749. Alpha is kept from the current color.
            /// </summary>
            private Color PointToColor(Point pt,double Value)
            {
                double scW = pt.X * RealWidth / this.RenderSize.Width;
                double scH = pt.Y * RealHeight / this.RenderSize.Height;
                if (scW >= 255.0)scW = 255;
                if (scH >= 255.0) scH = 255;

                Color color = ixsaFen.Picture.HueColor(Value, scW / 255.0, 1.0 - (scH / 255.0)); 
                color.A = this.Color.A;
                return color;
            }

            /// <summary>
            /// Inverse of PointToColor on the 256 grid. Example: pure red has saturation 1 and
            /// brightness 1, giving X = 255/256 × width and Y = 0, the top edge.
            /// </summary>
            Point ColorToPoint(Color Value)
            {
                Point p = new Point();

                double width = (ExtensionObject.ToInteger(SaturationHSB(Value) * 255.0) / (double)RealWidth);
                double height = (255 - ExtensionObject.ToInteger(Brightness(Value) * 255.0)) / (double)RealHeight;
                p.X = width * this.RenderSize.Width;
                p.Y = height * this.RenderSize.Height;
                return p;
            }

            private double SaturationHSB(Color color)
            {
                // HSB saturation is (max - min) / max. Black returns 0 to avoid dividing by zero.
                // Example: (200,100,50) gives 0.784 and 0.196, so 0.75.
                double vmax = Math.Max(Math.Max(color.R, color.G), color.B) / 255.0;
                if (vmax == 0)
                    return 0;
                else
                {
                    double vmin = Math.Min(Math.Min(color.R, color.G), color.B) / 255.0;
                    return ((vmax - vmin) / vmax);
                }
            }

            /// <summary>
            /// HSB brightness is the largest channel divided by 255.
            /// </summary>
            private double Brightness(Color color)
            {
                return Math.Max(Math.Max(color.R, color.G), color.B) / 255.0;
            }

            #endregion
        }
        #endregion

        #region -- 슬라이더 이벤트 처리 --
        private void silderPannel_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Ignored before loading and when the rounded value is unchanged, which stops small
            // feedback changes from forcing the hue again.
            if (!this.IsLoaded) return;
            if (planePanel == null) return;
            int old = ExtensionObject.ToInteger(e.OldValue);
            int newval = ExtensionObject.ToInteger(e.NewValue);
            if (old == newval) return;

            planePanel.ForceHueValue(e.NewValue);
        }

        private void S_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {      

            Slider current = (Slider)sender;
            // Color is a struct, so this is a copy with one channel replaced. The (byte) cast
            // truncates, so 127.8 becomes 127.
            Color value = this.SelectedColor;
            if (current == sdA)
            {
                value.A = (byte)e.NewValue;
            }
            else if (current == sdR)
            {
                value.R = (byte)e.NewValue;
            }
            else if (current == sdG)
            {
                value.G = (byte)e.NewValue;
            }
            else if (current == sdB)
            {
                value.B = (byte)e.NewValue;
            }

            RefreshColorData(value,RefreshTypes.Slider);
        }

        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            // 엔터 칠경우 컨트롤을 옮겨준다.

            TextBox tb = (TextBox)sender;
            // Enter moves focus to the next control, which also commits the text binding.
            if (e.Key == Key.Return)
                tb.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void txtColorName_KeyUp(object sender, KeyEventArgs e)
        {
            // 엔터 칠경우 컨트롤을 옮겨준다.

            TextBox tb = (TextBox)sender;
            // Leaving the name box raises LostFocus, which parses the text.
            if (e.Key == Key.Return)
                tb.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// 텍스트로 입력시 색깔에 대한 이름입력시 유추가능할경우
        /// RefreshColorData를 적용시킨다.
        /// </summary>
        private void txtColorName_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            try
            {
                // BrushConverter accepts color names and hex forms. Any exception, from unparsable
                // text or a non-solid result, falls to the catch.
                System.Windows.Media.SolidColorBrush cl = (SolidColorBrush)new BrushConverter().ConvertFromString(tb.Text);
                RefreshColorData(cl.Color);
            }
            catch
            {
                 // Restores the text to the current color's hex form.
                 this.txtColorName.Text = new SolidColorBrush(SelectedColor).ToString();
            }            
        }
        #endregion
        #region -- 코드비하인드 --

        /// <summary>
        /// Convert shows the slider's double as an integer via ExtensionObject.ToInteger.
        /// ConvertBack turns numeric text into an integer; any other text becomes 255, so "abc"
        /// yields 255.
        /// </summary>
        public class RangeText : IValueConverter
        {
            //bind ui to view
            public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
            {
                return ExtensionObject.ToInteger(value);
            }

            //bind view to ui
            public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
            {
                string str = value.ToString();
                if (ExtensionString.isNumber(str))
                {
                    return ExtensionString.ToInteger(str);
                }
                else
                {
                    return 0xff;
                }
            }
        }
        #endregion
    }    
}
