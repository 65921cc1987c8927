/*
 * Builds a clickable button from a rounded background border, an optional icon and a text label,
 * all named in the XAML part. Each dependency property callback copies its new value onto brmain,
 * txttitle or BtnIMG. The callbacks that touch the icon, text colors or size also call
 * IsEnableCheck or RowRefresh. IsEnableCheck shows a scaled color icon with ForegroundEx when
 * enabled, or a gray icon masked to the original shape with DisableTextColor when disabled; it
 * runs on Loaded and on later IsEnabled changes. Mouse overrides raise Click on left button
 * release and widen the border while the pointer is over the control.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.ComponentModel;

namespace sydetro.Wpf.Tool.UI
{
    public partial class ButtonEx : System.Windows.Controls.UserControl
    {
        public ButtonEx()
        {
            InitializeComponent();

            // IsEnabled changes before the control is loaded are skipped by the handler, and the
            // Loaded handler registered next then applies the current state once the visual tree
            // exists.
            this.IsEnabledChanged += new DependencyPropertyChangedEventHandler( ButtonEx_IsEnabledChanged );
            this.Loaded += new RoutedEventHandler( ButtonEx_Loaded );
        }

        #region 이벤트
        public delegate void ClickEventArgsEventHandler( object sender, System.Windows.Input.MouseButtonEventArgs e );                     /* 클릭 이벤트 */

        /* 클릭 이벤트 핸들러 */
        public event ClickEventArgsEventHandler Click;

        /* 클릭 이벤트 발생 미러 함수 */
        public void Fire_ClickEventArgs( System.Windows.Input.MouseButtonEventArgs arg )
        {
            // With no subscribers Click is null, so the check avoids invoking it; the control
            // itself is passed as sender, not the element under the pointer.
            if ( Click != null ) {
                Click( this, arg );
            }
        }
        #endregion

        #region DependencyProperty
        /// <summary>
        /// 배경 둥근정도
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
                            DependencyProperty.Register( "CornerRadius", typeof( CornerRadius ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new PropertyChangedCallback( CornerRadiusCallback ) ) );

        /// <summary>
        /// 배경 Color
        /// </summary>
        public static readonly DependencyProperty BackgroundExProperty =
                            DependencyProperty.Register( "BackgroundEx", typeof( Brush ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new PropertyChangedCallback( BackgroundExCallback ) ) );

        /// <summary>
        /// Enable Color
        /// </summary>
        public static readonly DependencyProperty ForegroundExProperty =
                            DependencyProperty.Register( "ForegroundEx", typeof( Brush ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new PropertyChangedCallback( ForegroundExDisableCallback ) ) );

        /// <summary>
        /// Disable Color
        /// </summary>
        public static readonly DependencyProperty DisableTextColorProperty =
                            DependencyProperty.Register( "DisableTextColor", typeof( Brush ), typeof( ButtonEx ),
                                                         new PropertyMetadata( Brushes.Gray, new PropertyChangedCallback( ForegroundExDisableCallback ) ) );

        /// <summary>
        /// 테두리 색상
        /// </summary>
        public static readonly DependencyProperty MouseOverBorderBrushExProperty =
                            DependencyProperty.Register( "BorderBrushEx", typeof( Brush ), typeof( ButtonEx ),
                                                         new PropertyMetadata( Brushes.Transparent, new PropertyChangedCallback( MouseOverBorderBrushExCallback ) ) );

        /// <summary>
        /// 마우스 오버시 추가 테두리 사이즈
        /// </summary>
        public static readonly DependencyProperty MouseOverThicknessExProperty =
                            DependencyProperty.Register( "MouseOverThicknessExProperty", typeof( Thickness ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new Thickness( 2 ), null ) );

        /// <summary>
        /// 테두리 두께
        /// </summary>
        public static readonly DependencyProperty BorderThicknessExProperty =
                            DependencyProperty.Register( "BorderThicknessEx", typeof( Thickness ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new Thickness( 0 ), new PropertyChangedCallback( BorderThicknessExCallback ) ) );

        /// <summary>
        /// /버튼 이름
        /// </summary>
        public static readonly DependencyProperty TextProperty =
                            DependencyProperty.Register( "Text", typeof( string ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new PropertyChangedCallback( TextCallback ) ) );

        /// <summary>
        /// 아이콘 이미지 사이즈
        /// </summary>
        public static readonly DependencyProperty IMGSizeProperty =
                            DependencyProperty.Register( "IMGSize", typeof( double ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new PropertyChangedCallback( IMGSizeCallback ) ) );

        /// <summary>
        /// 아이콘 이미지
        /// </summary>
        public static readonly DependencyProperty IMGProperty =
                            DependencyProperty.Register( "IMG", typeof( BitmapSource ), typeof( ButtonEx ),
                                                         new PropertyMetadata( new PropertyChangedCallback( IMGCallback ) ) );


        /// <summary>
        /// 모서리 둥글기
        /// </summary>
        [Localizable( true )]
        [Description( "모서리 반경" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue( CornerRadiusProperty ); }
            set { SetValue( CornerRadiusProperty, value ); }
        }

        private static void CornerRadiusCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            // NewValue and OldValue are typed object, so == compares references, and this early
            // return is taken only when both refer to the same instance, for example both null.
            if ( e.NewValue == e.OldValue )
                return;

            userControl.brmain.CornerRadius = (CornerRadius)e.NewValue;
        }

        /// <summary>
        /// 배경색
        /// </summary>
        [Localizable( true )]
        [Description( "배경색" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public Brush BackgroundEx
        {
            get { return (Brush)GetValue( BackgroundExProperty ); }
            set { SetValue( BackgroundExProperty, value ); }
        }

        private static void BackgroundExCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            if ( e.NewValue == e.OldValue )
                return;

            userControl.brmain.Background = (Brush)e.NewValue;
        }

        /// <summary>
        /// 전경색
        /// </summary>
        [Localizable( true )]
        [Description( "전경색" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public Brush ForegroundEx
        {
            get { return (Brush)GetValue( ForegroundExProperty ); }
            set { SetValue( ForegroundExProperty, value ); }
        }

        /// <summary>
        /// 비활성화 전경색
        /// </summary>
        [Localizable( true )]
        [Description( "비활성시 폰트 색상" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public Brush DisableTextColor
        {
            get { return (Brush)GetValue( DisableTextColorProperty ); }
            set { SetValue( DisableTextColorProperty, value ); }
        }

        private static void ForegroundExDisableCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            if ( e.NewValue == e.OldValue )
                return;

            // ForegroundEx and DisableTextColor share this callback because either brush can be
            // the one on screen; IsEnableCheck reapplies whichever matches IsEnabled and rebuilds
            // the icon as well.
            userControl.IsEnableCheck();
        }

        /// <summary>
        /// 테두리 색
        /// </summary>
        [Localizable( true )]
        [Description( "Border 테두리 색상" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public Brush BorderBrushEx
        {
            // The accessor uses MouseOverBorderBrushExProperty, registered under the name
            // BorderBrushEx, and its callback applies the brush to brmain at all times, not only
            // on mouse over.
            get { return (Brush)GetValue( MouseOverBorderBrushExProperty ); }
            set { SetValue( MouseOverBorderBrushExProperty, value ); }
        }

        private static void MouseOverBorderBrushExCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            if ( e.NewValue == e.OldValue )
                return;

            userControl.brmain.BorderBrush = (Brush)e.NewValue;
        }

        /// <summary>
        /// 마우스 오버시 추가 테두리 두께
        /// </summary>
        [Localizable( true )]
        [Description( "마우스 오버시 테두리 두께" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public Thickness MouseOverThicknessEx
        {
            // This property has no change callback; it is read only in OnMouseEnter, so a new
            // value shows on the next pointer entry.
            get { return (Thickness)GetValue( MouseOverThicknessExProperty ); }
            set { SetValue( MouseOverThicknessExProperty, value ); }
        }

        /// <summary>
        /// 테두리 굵기
        /// </summary>
        [Localizable( true )]
        [Description( "Boder 테두리 두께" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public Thickness BorderThicknessEx
        {
            get { return (Thickness)GetValue( BorderThicknessExProperty ); }
            set { SetValue( BorderThicknessExProperty, value ); }
        }

        private static void BorderThicknessExCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            if ( e.NewValue == e.OldValue )
                return;

            userControl.brmain.BorderThickness = (Thickness)e.NewValue;
        }

        /// <summary>
        /// 버튼 이름
        /// </summary>
        [Localizable( true )]
        [Description( "버튼 이름" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public string Text
        {
            get { return (string)GetValue( TextProperty ); }
            set { SetValue( TextProperty, value ); }
        }

        private static void TextCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            // A null Text returns before touching txttitle, so the previous label and row layout
            // stay as they were.
            if ( e.NewValue == null )
                return;

            if ( e.NewValue == e.OldValue )
                return;

            userControl.txttitle.Text = e.NewValue.ToString();
            // RowRefresh runs after the label is set because it decides the row sizes from
            // txttitle.Text.
            userControl.RowRefresh();
        }

        /// <summary>
        /// 아이콘 이미지 사이즈
        /// </summary>
        [Localizable( true )]
        [Description( "이미지 사이즈(가로 및 세로 동일)" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public double IMGSize
        {
            get { return (double)GetValue( IMGSizeProperty ); }
            set { SetValue( IMGSizeProperty, value ); }
        }

        private static void IMGSizeCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            if ( e.NewValue == e.OldValue )
                return;

            // The icon is square: one value drives both Height and Width, and RowRefresh then uses
            // that Width to decide whether the image row is shown.
            userControl.BtnIMG.Height = userControl.BtnIMG.Width = e.NewValue.ToDouble();

            userControl.RowRefresh();
        }

        /// <summary>
        /// 아이콘 이미지
        /// </summary>
        [Localizable( true )]
        [Description( "이미지" )]
        [Category( "ButtonEx" )]
        [Browsable( true )]
        public BitmapSource IMG
        {
            get { return (BitmapSource)GetValue( IMGProperty ); }
            set { SetValue( IMGProperty, value ); }
        }

        private static void IMGCallback( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ButtonEx userControl = d as ButtonEx;

            if ( e.NewValue == e.OldValue )
                return;

            // The icon is not assigned directly here; IsEnableCheck builds the color or gray
            // version depending on IsEnabled.
            userControl.IsEnableCheck();
        }
        #endregion

        /// <summary>
        /// Enable IMG Refresh
        /// </summary>
        private TransformedBitmap RefeshEnable()
        {
            // Returns IMG scaled so that its pixel size matches IMGSize; IMG must be non-null,
            // which IsEnableCheck checks before calling.
            TransformedBitmap tb = new TransformedBitmap();

            // Properties must be set between BeginInit and EndInit calls.
            tb.BeginInit();
            tb.Source = IMG;

            // An unset IMGSize of 0 falls back to the image width in device-independent units;
            // assigning the property fires IMGSizeCallback, which sizes BtnIMG and calls
            // RowRefresh.
            if ( IMGSize == 0 )
                IMGSize = IMG.Width;

            // The factors map pixels to IMGSize: a 64-pixel-wide image with IMGSize 32 gets ScaleX
            // 0.5; at 96 DPI Width equals PixelWidth, so the fallback gives a factor of 1.
            tb.Transform = new ScaleTransform( IMGSize / IMG.PixelWidth, IMGSize / IMG.PixelHeight, 0, 0 );
            tb.EndInit();

            return tb;
        }

        /// <summary>
        /// 비활성화
        /// </summary>
        private FormatConvertedBitmap RefeshDisable()
        {

            // The disabled icon is the same scaled bitmap as in RefeshEnable, converted to a
            // grayscale pixel format.
            FormatConvertedBitmap fcb = new FormatConvertedBitmap();

            fcb.BeginInit();
            // RefeshDisable applies the same IMGSize == 0 fallback as RefeshEnable.
            if ( IMGSize == 0 )
                IMGSize = IMG.Width;
            fcb.Source = new TransformedBitmap( IMG, new ScaleTransform( IMGSize / IMG.PixelWidth, IMGSize / IMG.PixelHeight, 0, 0 ) );
            // Gray32Float holds a single gray channel with no alpha, so the source transparency is
            // lost here and is restored by the OpacityMask that IsEnableCheck sets.
            fcb.DestinationFormat = PixelFormats.Gray32Float;
            fcb.DestinationPalette = null;
            fcb.AlphaThreshold = 0;
            fcb.EndInit();

            return fcb;
        }

        /// <summary>
        /// Enable IMG,ForegroundEx 색상 Check
        /// </summary>
        private void IsEnableCheck()
        {
            // Called from Loaded, from IsEnabled changes and from the ForegroundEx,
            // DisableTextColor and IMG callbacks; with no IMG only the text color changes and
            // BtnIMG keeps whatever source it already had.
            if ( this.IsEnabled ) {
                if ( IMG != null ) {
                    BtnIMG.Source = RefeshEnable();
                    // Clearing the mask undoes the one set by the disabled branch, so the color
                    // icon shows in full.
                    BtnIMG.OpacityMask = null;
                }
                txttitle.Foreground = ForegroundEx;
            }
            else {
                if ( IMG != null ) {
                    BtnIMG.Source = RefeshDisable();
                    // The mask is the scaled color icon, whose alpha cuts the gray copy back to
                    // the icon's shape; by this point RefeshDisable has already replaced a zero
                    // IMGSize.
                    BtnIMG.OpacityMask = new ImageBrush( new TransformedBitmap( IMG, new ScaleTransform( IMGSize / IMG.PixelWidth, IMGSize / IMG.PixelHeight, 0, 0 ) ) );
                }
                txttitle.Foreground = DisableTextColor;
            }
        }

        /// <summary>
        /// IsEnable 변경 시
        /// </summary>
        private void ButtonEx_IsEnabledChanged( object sender, DependencyPropertyChangedEventArgs e )
        {
            // Before loading there is nothing to update yet, and the Loaded handler applies the
            // state anyway.
            if ( !this.IsLoaded )
                return;

            IsEnableCheck();
        }

        /// <summary>
        /// Load
        /// </summary>
        private void ButtonEx_Loaded( object sender, RoutedEventArgs e )
        {
            IsEnableCheck();
        }

        /// <summary>
        /// Row Refresh
        /// </summary>
        private void RowRefresh()
        {
            // Without an icon size the image row collapses and the text row fills the control,
            // with no margin, whether or not there is text.
            if ( BtnIMG.Width == 0 ) {
                if ( txttitle.Text.IsNullOrEmpty() ) {
                    RowIMG.Height = new GridLength( 0 );
                    RowTXT.Height = new GridLength( 1, GridUnitType.Star );
                }
                else {
                    RowIMG.Height = new GridLength( 0 );
                    RowTXT.Height = new GridLength( 1, GridUnitType.Star );
                }

                txttitle.Margin = new Thickness( 0, 0, 0, 0 );
            }
            else {
                // With an icon the image row takes the remaining height, and the text row either
                // collapses for an empty label or fits the label, which gets the 5-unit bottom
                // margin below.
                if ( txttitle.Text.IsNullOrEmpty() ) {
                    RowIMG.Height = new GridLength( 1, GridUnitType.Star );
                    RowTXT.Height = new GridLength( 0 );
                }
                else {
                    RowIMG.Height = new GridLength( 1, GridUnitType.Star );
                    RowTXT.Height = new GridLength( 1, GridUnitType.Auto );
                }

                txttitle.Margin = new Thickness( 0, 0, 0, 5 );
            }
        }

        #region MouseHandling
        protected override void OnPreviewMouseLeftButtonDown( MouseButtonEventArgs e )
        {
            // Marking the press handled ends the routing here, so child elements and normal
            // MouseLeftButtonDown handlers never see it.
            e.Handled = true;
        }

        protected override void OnPreviewMouseLeftButtonUp( MouseButtonEventArgs e )
        {
            // Click is raised on every left button release over the control, with no check that
            // the press also started here; WPF routes no mouse input to a disabled element, so no
            // Click occurs while IsEnabled is false.
            Fire_ClickEventArgs( e );
            e.Handled = true;
        }

        protected override void OnMouseEnter( MouseEventArgs e )
        {
            // Hover thickness is the per-side sum: BorderThicknessEx 1 with the default
            // MouseOverThicknessEx 2 gives 3 on each side while the pointer is inside.
            brmain.BorderThickness = new Thickness( BorderThicknessEx.Left + MouseOverThicknessEx.Left,
                                                    BorderThicknessEx.Top + MouseOverThicknessEx.Top,
                                                    BorderThicknessEx.Right + MouseOverThicknessEx.Right,
                                                    BorderThicknessEx.Bottom + MouseOverThicknessEx.Bottom );

            base.OnMouseEnter( e );
        }

        protected override void OnMouseLeave( MouseEventArgs e )
        {
            // Restores the plain thickness; a BorderThicknessEx set during hover takes effect at
            // once through its callback and is widened again only on the next enter.
            brmain.BorderThickness = BorderThicknessEx;

            base.OnMouseLeave( e );
        }
        #endregion
    }
}
