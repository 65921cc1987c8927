/*
 * A WPF button-like control made of a border (brmain), an optional image (BtnIMG) and a caption
 * (txttitle) stacked in two grid rows. Most dependency property callbacks copy their new value
 * straight onto the matching element. The image, text colour and disabled colour instead go
 * through IsEnableCheck, which picks the normal or greyed image and caption brush from IsEnabled.
 * IsEnableCheck runs on Loaded, on later IsEnabledChanged events and after those property changes,
 * while Text and IMGSize changes rerun RowRefresh to size the rows. A left press raises Click at
 * once from the preview handler, and hovering widens the border by MouseOverThicknessEx.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// WindowButton.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowButton : UserControl
    {
        #region 제어 필드값

        /// <summary>
        /// Set by a preview left-button press and cleared by the next release, so only a release
        /// that follows a press seen by this control moves focus.
        /// </summary>
        private bool isMouseDown = false;

        #endregion

        public WindowButton()
        {
            // Creates brmain, txttitle, BtnIMG and the rows from the XAML; every property callback
            // and IsEnableCheck dereference these elements.
            InitializeComponent();
            // 컨텐츠 활성 / 비활성화시 설정
            IsEnabledChanged += WindowButton_IsEnabledChanged;
            // IsEnabledChanged is ignored until the control is loaded, so Loaded applies the image
            // and caption colour once for whatever IsEnabled is at that point.
            Loaded += WindowButton_Loaded;
        }

        private void WindowButton_Loaded(object sender, RoutedEventArgs e)
        {
            IsEnableCheck();
        }

        #region DependencyProperty
        #region 모서리 반경
        /// <summary>
        /// 모서리 반경
        /// </summary>
        [Localizable(true)]
        [Description("모서리 반경")]
        [Category("WindowButton")]
        [Browsable(true)]
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// Default radius is 3 on every corner. A change callback does not run for a default value,
        /// so brmain keeps its XAML radius until CornerRadius is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
                                                       "CornerRadius",
                                                       typeof(CornerRadius),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(new CornerRadius( 3 ), new PropertyChangedCallback(CornerRadiusCallback)));
        private static void CornerRadiusCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            if (e.NewValue == e.OldValue)
                return;

            Control.brmain.CornerRadius = (CornerRadius)e.NewValue;
            
        }
        #endregion

        #region 배경색
        /// <summary>
        /// 배경색
        /// </summary>
        [Localizable(true)]
        [Description("배경색")]
        [Category("WindowButton")]
        [Browsable(true)]
        public Brush BackgroundEx
        {
            get { return (Brush)GetValue(BackgroundExProperty); }
            set { SetValue(BackgroundExProperty, value); }
        }
        /// <summary>
        /// No default is given, so BackgroundEx starts null and brmain keeps its XAML background
        /// until the property is set.
        /// </summary>
        public static readonly DependencyProperty BackgroundExProperty = DependencyProperty.Register(
                                                   "BackgroundEx",
                                                   typeof(Brush),
                                                   typeof(WindowButton),
                                                   new PropertyMetadata(new PropertyChangedCallback(BackgroundExCallback)));

        private static void BackgroundExCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            if (e.NewValue == e.OldValue)
                return;

            Control.brmain.Background = (Brush)e.NewValue;
        }
        #endregion

        #region 전경색
        /// <summary>
        /// 전경색
        /// </summary>
        [Localizable(true)]
        [Description("전경색")]
        [Category("WindowButton")]
        [Browsable(true)]
        public Brush ForegroundEx
        {
            get { return (Brush)GetValue(ForegroundExProperty); }
            set { SetValue(ForegroundExProperty, value); }
        }

        /// <summary>
        /// Default black; like DisableTextColor it reaches txttitle only through IsEnableCheck,
        /// never by a direct copy.
        /// </summary>
        public static readonly DependencyProperty ForegroundExProperty = DependencyProperty.Register(
                                                       "ForegroundEx",
                                                       typeof(Brush),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(Brushes.Black, new PropertyChangedCallback(ForegroundExDisableCallback)));
        #endregion

        #region Disable전경색
        /// <summary>
        /// Disable전경색
        /// </summary>
        [Localizable(true)]
        [Description("비활성시 폰트 색상")]
        [Category("WindowButton")]
        [Browsable(true)]
        public Brush DisableTextColor
        {
            get { return (Brush)GetValue(DisableTextColorProperty); }
            set { SetValue(DisableTextColorProperty, value); }
        }
        /// <summary>
        /// Default gray; this brush is used for txttitle while IsEnabled is false.
        /// </summary>
        public static readonly DependencyProperty DisableTextColorProperty = DependencyProperty.Register(
                                                       "DisableTextColor",
                                                       typeof(Brush),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(Brushes.Gray, new PropertyChangedCallback(ForegroundExDisableCallback)));
        /// <summary>
        /// Shared by ForegroundEx and DisableTextColor. Only one of the two brushes should show, so
        /// either change re-evaluates the enabled state rather than writing to txttitle directly.
        /// </summary>
        private static void ForegroundExDisableCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            if (e.NewValue == e.OldValue)
                return;

            Control.IsEnableCheck();
        }
        #endregion

        #region Border 색상
        /// <summary>
        /// Border 색상
        /// </summary>
        [Localizable(true)]
        [Description("Border 테두리 색상")]
        [Category("WindowButton")]
        [Browsable(true)]
        public Brush BorderBrushEx
        {
            get { return (Brush)GetValue(MouseOverBorderBrushExProperty); }
            set { SetValue(MouseOverBorderBrushExProperty, value); }
        }

        /// <summary>
        /// The public property is BorderBrushEx, stored under this field; its callback copies each
        /// new brush to brmain.BorderBrush.
        /// </summary>
        public static readonly DependencyProperty MouseOverBorderBrushExProperty = DependencyProperty.Register(
                                                       "BorderBrushEx",
                                                       typeof(Brush),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(Brushes.Black, new PropertyChangedCallback(MouseOverBorderBrushExCallback)));

        private static void MouseOverBorderBrushExCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            if (e.NewValue == e.OldValue)
                return;

            Control.brmain.BorderBrush = (Brush)e.NewValue;
        }
        #endregion

        #region MouseOver Border 두께
        /// <summary>
        /// MouseOver Border 두께
        /// </summary>
        [Localizable(true)]
        [Description("마우스 오버시 테두리 두께")]
        [Category("WindowButton")]
        [Browsable(true)]
        public Thickness MouseOverThicknessEx
        {
            get { return (Thickness)GetValue(MouseOverThicknessExProperty); }
            set { SetValue(MouseOverThicknessExProperty, value); }
        }
        /// <summary>
        /// There is no change callback: the value is read only in OnMouseEnter, where it is added
        /// side by side to BorderThicknessEx.
        /// </summary>
        public static readonly DependencyProperty MouseOverThicknessExProperty = DependencyProperty.Register(
                                                       "MouseOverThicknessExProperty",
                                                       typeof(Thickness),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(new Thickness(1), null));
        #endregion

        #region Border 두께
        /// <summary>
        /// Border 두께
        /// </summary>
        [Localizable(true)]
        [Description("Boder 테두리 두께")]
        [Category("WindowButton")]
        [Browsable(true)]
        public Thickness BorderThicknessEx
        {
            get { return (Thickness)GetValue(BorderThicknessExProperty); }
            set { SetValue(BorderThicknessExProperty, value); }
        }

        /// <summary>
        /// The resting border thickness; OnMouseEnter adds MouseOverThicknessEx to it and
        /// OnMouseLeave puts it back on brmain.
        /// </summary>
        public static readonly DependencyProperty BorderThicknessExProperty = DependencyProperty.Register(
                                                       "BorderThicknessEx",
                                                       typeof(Thickness),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(new Thickness(1), new PropertyChangedCallback(BorderThicknessExCallback)));
        private static void BorderThicknessExCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            if (e.NewValue == e.OldValue)
                return;
            // Written to brmain directly, so a change made while the pointer is over the control
            // replaces the enlarged hover thickness until the next mouse enter.
            Control.brmain.BorderThickness = (Thickness)e.NewValue;
        }
        #endregion

        #region 텍스트
        /// <summary>
        /// 텍스트
        /// </summary>
        [Localizable(true)]
        [Description("버튼 이름")]
        [Category("WindowButton")]
        [Browsable(true)]
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
                                                       "Text",
                                                       typeof(string),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(new PropertyChangedCallback(TextCallback)));

        private static void TextCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            // A null Text returns before txttitle or the rows are touched, so setting Text to null
            // leaves the previous caption on screen.
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue)
                return;
            
            Control.txttitle.Text = e.NewValue.ToString();
            // Row sizes depend on whether txttitle has text, so the layout is recomputed after
            // each caption change.
            Control.RowRefresh();
        }
        #endregion

        #region 이미지 사이즈(가로 및 세로 동일)
        /// <summary>
        /// 이미지 사이즈(가로 및 세로 동일)
        /// </summary>
        [Localizable(true)]
        [Description("이미지 사이즈(가로 및 세로 동일)")]
        [Category("WindowButton")]
        [Browsable(true)]
        public Double IMGSize
        {
            get { return (Double)GetValue(IMGSizeProperty); }
            set
            {
                SetValue(IMGSizeProperty, value);
            }
        }

        /// <summary>
        /// No default is given, so IMGSize starts at 0, which RefeshEnable and RefeshDisable read
        /// as no size set and replace with IMG.Width.
        /// </summary>
        public static readonly DependencyProperty IMGSizeProperty = DependencyProperty.Register(
                                                       "IMGSize",
                                                       typeof(double),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(new PropertyChangedCallback(IMGSizeCallback)));

        private static void IMGSizeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            if (e.NewValue == e.OldValue)
                return;

            // The image is kept square with the same number for width and height; RowRefresh then
            // uses BtnIMG.Width to decide whether the image row is shown.
            Control.BtnIMG.Height = Control.BtnIMG.Width = ExtensionObject.ToDouble(e.NewValue); 

            Control.RowRefresh();
        }
        #endregion
        #region 이미지
        /// <summary>
        /// 이미지
        /// </summary>
        [Localizable(true)]
        [Description("이미지")]
        [Category("WindowButton")]
        [Browsable(true)]
        public BitmapImage IMG
        {
            get { return (BitmapImage)GetValue(IMGProperty); }
            set
            {
                SetValue(IMGProperty, value);
            }
        }

        public static readonly DependencyProperty IMGProperty = DependencyProperty.Register(
                                                       "IMG",
                                                       typeof(BitmapImage),
                                                       typeof(WindowButton),
                                                       new PropertyMetadata(new PropertyChangedCallback(IMGCallback)));

        private static void IMGCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowButton Control = d as WindowButton;

            if (e.NewValue == e.OldValue)
                return;
            // A new bitmap is rescaled, and greyed if disabled, by IsEnableCheck. Setting IMG to
            // null leaves the previous BtnIMG.Source, because IsEnableCheck replaces the source
            // only when IMG is non-null.
            Control.IsEnableCheck();
        }
        #endregion
        #endregion

        #region TransFormedBitmap Source

        /// <summary>
        /// Builds the normal-state image by scaling IMG's pixel size onto IMGSize on each axis.
        /// IMGSize 16 on a 32×32-pixel bitmap gives 0.5 × 0.5, a 16×16 result; on a 32×64 bitmap it
        /// gives 0.5 × 0.25, so the aspect ratio is not kept.
        /// </summary>
        private TransformedBitmap RefeshEnable()
        {
            TransformedBitmap enable = new TransformedBitmap();
            enable.BeginInit();
            enable.Source = IMG;//BitmapImage
            // IMG.Width is in device-independent units, so a 32-pixel bitmap at 96 DPI gives size
            // 32 and scale 1. Assigning IMGSize here also runs IMGSizeCallback, which resizes
            // BtnIMG and reruns RowRefresh.
            if (IMGSize == 0) IMGSize = IMG.Width;
            enable.Transform = new ScaleTransform(IMGSize/ IMG.PixelWidth, IMGSize / IMG.PixelHeight, 0, 0);
            enable.EndInit();
            return enable;
        }
        /// <summary>
        /// Uses the same scale as the enabled image, then converts to Gray32Float so the disabled
        /// image shows in grey. With no size set, the image width is taken as the size, as in
        /// RefeshEnable.
        /// </summary>
        private FormatConvertedBitmap RefeshDisable()
        {
            FormatConvertedBitmap disable = new FormatConvertedBitmap();
            if (IMGSize == 0) IMGSize = IMG.Width;
            disable.BeginInit();
            disable.Source = new TransformedBitmap(IMG, new ScaleTransform(IMGSize / IMG.PixelWidth, IMGSize / IMG.PixelHeight, 0, 0));
            // Gray32Float keeps only grey levels and carries no alpha channel.
            disable.DestinationFormat = PixelFormats.Gray32Float;
            disable.DestinationPalette = null;
            disable.AlphaThreshold = 0;
            disable.EndInit();
            return disable;
        }

        #endregion
        #region 함수
        /// <summary>
        /// Chooses image and caption colour from IsEnabled. When IMG is null, only the caption
        /// colour changes.
        /// </summary>
        private void IsEnableCheck()
        {
            if (this.IsEnabled)
            {
                if (IMG != null)
                {
                    // The enabled image replaces any greyed one, and the opacity mask left by a
                    // previous disabled state is cleared so the colour bitmap shows unmasked.
                    BtnIMG.Source = RefeshEnable();
                    //일반 상태에 Source 색상 Refesh
                    BtnIMG.OpacityMask = null;
                }
                txttitle.Foreground = ForegroundEx;
            }
            else
            {
                if (IMG != null)
                {
                    // The grey bitmap has lost its transparency, so the mask, built from the same
                    // scaled colour bitmap, restores the image's transparent areas.
                    BtnIMG.Source = RefeshDisable();
                    //비활성화 상태 Source및 색상으로 적용
                    BtnIMG.OpacityMask = new ImageBrush(new TransformedBitmap(IMG, new ScaleTransform(IMGSize / IMG.PixelWidth, IMGSize / IMG.PixelHeight, 0, 0)));
                }
                txttitle.Foreground = DisableTextColor;
            }

        }

        #endregion

        #region 이벤트

        /// <summary>
        /// Click is raised from OnPreviewMouseLeftButtonDown, so it fires on press rather than
        /// release, and also for presses that land on child elements.
        /// </summary>
        public delegate void ClickEventArgsEventHandler(object sender, MouseButtonEventArgs e);
        public event ClickEventArgsEventHandler Click;
        /// <summary>
        /// Passes this control as sender and does nothing when no handler is attached; being
        /// public, it lets callers raise Click without a mouse press.
        /// </summary>
        public void Fire_ClickEventArgs(MouseButtonEventArgs arg)
        {
            if (Click != null)
                Click(this, arg);
        }
        #endregion

        #region Event

        private void WindowButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Before loading, WindowButton_Loaded applies the state, so earlier changes are
            // skipped here.
            if (!this.IsLoaded)
                return;
            IsEnableCheck();
        }

        /// <summary>
        /// With BtnIMG.Width 0, the image row collapses, the text row takes all the space and the
        /// caption margin is cleared. With a nonzero width, the image row takes the remaining
        /// space. The text row then sizes to the caption (Auto), or collapses to 0 when the caption
        /// is empty, and a 5-unit bottom margin keeps the caption off the bottom edge.
        /// </summary>
        private void RowRefresh()
        {
            if (BtnIMG.Width == 0)
            {
                if (string.IsNullOrEmpty(txttitle.Text))
                {
                    //타이틀 없음
                    RowIMG.Height = new GridLength(0);
                    RowTXT.Height = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    //이미지 없음
                    RowIMG.Height = new GridLength(0);
                    RowTXT.Height = new GridLength(1, GridUnitType.Star);
                }
                txttitle.Margin = new Thickness(0);
            }
            else
            {
                if (string.IsNullOrEmpty(txttitle.Text))
                {
                    //타이틀 없음
                    RowIMG.Height = new GridLength(1, GridUnitType.Star);
                    RowTXT.Height = new GridLength(0);
                }
                else
                {
                    RowIMG.Height = new GridLength(1, GridUnitType.Star);
                    RowTXT.Height = new GridLength(1, GridUnitType.Auto);
                }
                txttitle.Margin = new Thickness(0, 0, 0, 5);
            }

        }

        #region OVERRIDE EVENT
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            isMouseDown = true;
            // Click is raised before base handling, on the press itself.
            Fire_ClickEventArgs(e);
            base.OnPreviewMouseLeftButtonDown(e);
        }
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Focus moves only when the release completes a press recorded above, and the flag is
            // then reset.
            if (isMouseDown)
            {
                this.Focus();
                this.Focusable = true;
                isMouseDown = false;
            }
            base.OnPreviewMouseLeftButtonUp(e);
        }
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // Each side is the sum of the two thicknesses; with both defaults of 1, the hover
            // border is 2 on every side.
            brmain.BorderThickness = new Thickness(BorderThicknessEx.Left + MouseOverThicknessEx.Left, BorderThicknessEx.Top + MouseOverThicknessEx.Top, BorderThicknessEx.Right + MouseOverThicknessEx.Right, BorderThicknessEx.Bottom + MouseOverThicknessEx.Bottom);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // Restores the resting thickness, dropping the hover addition.
            brmain.BorderThickness = BorderThicknessEx;
            base.OnMouseLeave(e);
        }



        #endregion

        #endregion
    }
}
