/*
 * Splash screen with three image layers and three text labels. The back image fills the control,
 * the fore image fills ForeBackGround, and the middle image sits in canvas1, which slides
 * horizontally in a loop. Set Direct before SplashBackGoundImageAdd, because the System.Drawing
 * overloads place canvas1's margin from the direction in force at that moment. SplashStart then
 * reads canvas1's Width and Margin to work out the slide. The isStart flag lets SplashStart run
 * only once until SplashStop, which throws the storyboard away. The message, version and about
 * setters turn System.Drawing positions, sizes, colours and alignment into WPF values through
 * ExtensionDrawing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// Splash.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Splash : UserControl
    {
        /// <summary>
        /// Both animations are rebuilt on each SplashStart from the current canvas size, margin and
        /// direction.
        /// </summary>
        DoubleAnimation X_move, Y_move;
        /// <summary>
        /// Replaced by a new Storyboard on every SplashStop.
        /// </summary>
        Storyboard str = new Storyboard();
        public enum AnimationDirect
        {
            Left_Right,
            Right_Left,
        }
        /// <summary>
        /// Right_Left is used unless Direct is set first.
        /// </summary>
        private AnimationDirect SplashAnimationDirect = AnimationDirect.Right_Left;
        /// <summary>
        /// Read only by the Left_Right slide, where a third of its width is added to the end
        /// offset.
        /// </summary>
        private Size _RealSize = new Size(0, 0);
        public float Ratio = 1;
        /// <summary>
        /// True from SplashStart until SplashStop, so repeated SplashStart calls do nothing.
        /// </summary>
        bool isStart = false;
        TranslateTransform trans;

        public Splash()
        {
            InitializeComponent();
        }

        public AnimationDirect Direct
        {
            get { return SplashAnimationDirect; }
            set { SplashAnimationDirect = value; }
        }

        public Size RealSize
        {
            get { return _RealSize; }
            set { _RealSize = value; }
        }

        /// <summary>
        /// Converts each non-null bitmap with ixsaFen.Picture.ImageBrushToBitmap and
        /// BitmapCacheOption.OnLoad; a null argument leaves that layer as it was.
        /// </summary>
        public void SplashBackGoundImageAdd(System.Drawing.Bitmap BackImage, System.Drawing.Bitmap MiddleImage, System.Drawing.Bitmap ForeImage)
        {
            if (BackImage != null)
            {
                this.Background = ixsaFen.Picture.ImageBrushToBitmap(BackImage, BitmapCacheOption.OnLoad);
            }
            if (ForeImage != null)
            {
                ForeBackGround.Background = ixsaFen.Picture.ImageBrushToBitmap(ForeImage, BitmapCacheOption.OnLoad);
            }
            if (MiddleImage != null)
            {
                // canvas1 takes the middle image's pixel size, which SplashStart later uses as the
                // slide distance.
                this.canvas1.Width = MiddleImage.Width;
                this.canvas1.Height = MiddleImage.Height;
                this.canvas1.Background = ixsaFen.Picture.ImageBrushToBitmap(MiddleImage, BitmapCacheOption.OnLoad);
                // The canvas is parked one canvas width to the right or left. For a 300-wide
                // image, the margin left is 300 for Right_Left and -300 for Left_Right.
                if (SplashAnimationDirect == AnimationDirect.Right_Left)
                {
                    this.canvas1.Margin = new Thickness(this.canvas1.Width, 0, 0, 0);
                }
                else if (SplashAnimationDirect == AnimationDirect.Left_Right)
                {
                    this.canvas1.Margin = new Thickness(-this.canvas1.Width, 0, 0, 0);
                }
            }
        }
        /// <summary>
        /// Works like the Bitmap overload but converts through ImageBrushToImage and sets the brush
        /// before the size.
        /// </summary>
        public void SplashBackGoundImageAdd(System.Drawing.Image BackImage, System.Drawing.Image MiddleImage, System.Drawing.Image ForeImage)
        {
            if (BackImage != null)
            {
                this.Background = ixsaFen.Picture.ImageBrushToImage(BackImage);
            }
            if (ForeImage != null)
            {
                ForeBackGround.Background = ixsaFen.Picture.ImageBrushToImage(ForeImage);
            }
            if (MiddleImage != null)
            {
                this.canvas1.Background = ixsaFen.Picture.ImageBrushToImage(MiddleImage);
                this.canvas1.Width = MiddleImage.Width;
                this.canvas1.Height = MiddleImage.Height;
                if (SplashAnimationDirect == AnimationDirect.Right_Left)
                {
                    this.canvas1.Margin = new Thickness(this.canvas1.Width, 0, 0, 0);
                }
                else if (SplashAnimationDirect == AnimationDirect.Left_Right)
                {
                    this.canvas1.Margin = new Thickness(-this.canvas1.Width, 0, 0, 0);
                }
            }
        }
        /// <summary>
        /// Wraps each image directly in an ImageBrush. It does not resize canvas1 or set its
        /// margin, so the size and position from XAML or an earlier call stay in effect.
        /// </summary>
        public void SplashBackGoundImageAdd(BitmapImage BackImage, BitmapImage MiddleImage, BitmapImage ForeImage)
        {
            if (BackImage != null) this.Background = new ImageBrush(BackImage);
            if (MiddleImage != null)
            {
                this.canvas1.Background = new ImageBrush(MiddleImage);
            }
            if (ForeImage != null) ForeBackGround.Background = new ImageBrush(ForeImage);
        }


        /// <summary>
        /// YPostion is held fixed for the whole run; Time is the length of one pass in seconds.
        /// </summary>
        public void SplashStart(double YPostion, double Time)
        {
            if (!isStart)
            {
                // Drops any animations left in the storyboard before new ones are added.
                if (str != null) str.Children.Clear();
                // The transform starts at X 0, so the slide is measured from where the margin has
                // placed canvas1.
                trans = new TranslateTransform(0, YPostion);
                this.canvas1.RenderTransform = trans;
                if (SplashAnimationDirect == AnimationDirect.Right_Left)
                {
                    // With Width 300 and Margin.Left 300, X runs from 0 to -600. That moves the
                    // canvas from its parked spot right of the origin to one canvas width left of
                    // it.
                    X_move = new DoubleAnimation(0, -(canvas1.Width + canvas1.Margin.Left), TimeSpan.FromSeconds(Time));
                }
                else if (SplashAnimationDirect == AnimationDirect.Left_Right)
                {
                    // X starts at the margin value and ends at the canvas width plus a third of
                    // RealSize.Width. With Width 300, margin -300 and RealSize.Width 900, it runs
                    // from -300 to 600.
                    X_move = new DoubleAnimation();
                    X_move.From = canvas1.Margin.Left;
                    X_move.To = canvas1.Width + RealSize.Width / 3;
                    X_move.Duration = TimeSpan.FromSeconds(Time);
                }
                // With only a To value, Y stays at YPostion.
                Y_move = new DoubleAnimation(YPostion, TimeSpan.FromSeconds(Time));
                // The slide repeats from its start point until SplashStop.
                X_move.RepeatBehavior = Y_move.RepeatBehavior = RepeatBehavior.Forever;
                if (str != null)
                {
                    str.Children.Add(X_move);
                    str.Children.Add(Y_move);
                    // The path resolves to RenderTransform, then TranslateTransform.X, which
                    // matches the transform assigned above.
                    Storyboard.SetTargetProperty(X_move, new PropertyPath("(0).(1)",
                                                        UIElement.RenderTransformProperty, TranslateTransform.XProperty));
                    Storyboard.SetTargetProperty(Y_move, new PropertyPath("(0).(1)",
                                                        UIElement.RenderTransformProperty, TranslateTransform.YProperty));
                    Storyboard.SetTarget(str, canvas1);
                    str.Begin();
                }
                // Set only inside the guard, so a second SplashStart before SplashStop does not
                // rebuild the animation.
                isStart = true;
            }
        }
        /// <summary>
        /// isStart is cleared even when nothing was running, so the next SplashStart always builds
        /// a fresh slide.
        /// </summary>
        public void SplashStop()
        {
            if (isStart)
            {
                if (str != null) str.Stop();
                // Once stopped the storyboard is replaced, so a later SplashStart builds the animation
                // afresh.
                str = new Storyboard();
            }
            isStart = false;
        }

        #region "안내문"
        /// <summary>
        /// Only the position and size come from the arguments. The colour is fixed to ARGB (255,
        /// 134, 130, 139), the font size to 14, and the alignment to top and centre; the weight is
        /// left unchanged.
        /// </summary>
        public void MessageSetting(System.Drawing.Point g_pt, System.Drawing.Size g_TextSize,
                                    System.Drawing.Color FontColor, sydetro.Type.FontWeightType FontWeight, double FontSize,
                                    System.Drawing.ContentAlignment g_HorizontalAlignment)
        {
            var pt = new Point((double)g_pt.X, (double)g_pt.Y);
            var size = new Size((double)g_TextSize.Width, (double)g_TextSize.Height);
            var vAlign = VerticalAlignment.Top;
            var hAlign = HorizontalAlignment.Center;


            lblText.Width = size.Width;
            lblText.Height = size.Height;
            // Placing the label with a render transform moves where it is drawn without changing
            // the space layout gives it.
            lblText.RenderTransform = new TranslateTransform(pt.X, pt.Y);
            FontColor = System.Drawing.Color.FromArgb(255, 134, 130, 139);
            lblText.Foreground = new System.Windows.Media.SolidColorBrush(ExtensionDrawing.ToMediaColor(FontColor, 0));
            lblText.Padding = new Thickness(0);
            lblText.FontSize = 14;
            lblText.HorizontalContentAlignment = hAlign;
            lblText.VerticalContentAlignment = vAlign;
        }
        /// <summary>
        /// Uses every argument. The single ContentAlignment is split into a vertical and a
        /// horizontal alignment through ExtensionDrawing.
        /// </summary>
        public void MessageSetting(System.Drawing.PointF g_pt, System.Drawing.SizeF g_TextSize,
                                    System.Drawing.Color FontColor, sydetro.Type.FontWeightType FontWeight, double FontSize,
                                    System.Drawing.ContentAlignment g_HorizontalAlignment)
        {
            var pt = new Point((double)g_pt.X, (double)g_pt.Y);
            var size = new Size((double)g_TextSize.Width, (double)g_TextSize.Height);
            var vAlign = ExtensionDrawing.ToVerticalAlignment(g_HorizontalAlignment);
            var hAlign = ExtensionDrawing.ToHorizontalAlignment(g_HorizontalAlignment);

            lblText.Width = size.Width;
            lblText.Height = size.Height;
            lblText.RenderTransform = new TranslateTransform(pt.X, pt.Y);

            lblText.Foreground = new System.Windows.Media.SolidColorBrush(ExtensionDrawing.ToMediaColor(FontColor, 0));
            lblText.Padding = new Thickness(0);
            // Only Bold, Normal and Thin are mapped; any other value leaves the label's current
            // weight in place.
            switch (FontWeight)
            {
                case Type.FontWeightType.Bold:
                    this.lblText.FontWeight = FontWeights.Bold;
                    break;
                case Type.FontWeightType.Normal:
                    this.lblText.FontWeight = FontWeights.Regular;
                    break;
                case Type.FontWeightType.Thin:
                    this.lblText.FontWeight = FontWeights.Thin;
                    break;
            }

            lblText.FontSize = FontSize;
            lblText.HorizontalContentAlignment = hAlign;
            lblText.VerticalContentAlignment = vAlign;
        }

        /// <summary>
        /// Any exception from setting the content is swallowed, so a failed update leaves the old
        /// text.
        /// </summary>
        public void SetMessage(string str)
        {
            try
            {
                lblText.Content = str;
            }
            catch
            {
            }
        }

        #endregion

        #region "사용자 버전"
        /// <summary>
        /// Like SetMessage, any exception is swallowed and the old version text stays.
        /// </summary>
        public void SetVersion(string str)
        {
            try
            {
                lblVersion.Content = str;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Takes the position, width, weight and alignment from the arguments. The height is fixed
        /// to 20, the colour to ARGB (255, 134, 130, 139) and the font size to 14.
        /// </summary>
        public void VersionSetting(System.Drawing.Point g_pt, System.Drawing.Size g_TextSize,
            System.Drawing.Color FontColor, sydetro.Type.FontWeightType FontWeight, double FontSize,
            System.Drawing.ContentAlignment g_HorizontalAlignment)
        {
            var pt = new Point((double)g_pt.X, (double)g_pt.Y);
            var size = new Size((double)g_TextSize.Width, (double)g_TextSize.Height);
            var vAlign = ExtensionDrawing.ToVerticalAlignment(g_HorizontalAlignment);
            var hAlign = ExtensionDrawing.ToHorizontalAlignment(g_HorizontalAlignment);

            lblVersion.Width = size.Width;
            lblVersion.Height = 20;
            lblVersion.RenderTransform = new TranslateTransform(pt.X, pt.Y);
            FontColor = System.Drawing.Color.FromArgb(255, 134, 130, 139);
            lblVersion.Foreground = new System.Windows.Media.SolidColorBrush(ExtensionDrawing.ToMediaColor(FontColor, 0));
            lblVersion.Padding = new Thickness(0);
            switch (FontWeight)
            {
                case Type.FontWeightType.Bold:
                    this.lblVersion.FontWeight = FontWeights.Bold;
                    break;
                case Type.FontWeightType.Normal:
                    this.lblVersion.FontWeight = FontWeights.Regular;
                    break;
                case Type.FontWeightType.Thin:
                    this.lblVersion.FontWeight = FontWeights.Thin;
                    break;
            }
            FontSize = 14;
            lblVersion.FontSize = FontSize;
            lblVersion.HorizontalContentAlignment = hAlign;
            lblVersion.VerticalContentAlignment = vAlign;
        }
        /// <summary>
        /// Applies all arguments, including height, colour and font size.
        /// </summary>
        public void VersionSetting(System.Drawing.PointF g_pt, System.Drawing.SizeF g_TextSize,
            System.Drawing.Color FontColor, sydetro.Type.FontWeightType FontWeight, double FontSize,
            System.Drawing.ContentAlignment g_HorizontalAlignment)
        {
            var pt = new Point((double)g_pt.X, (double)g_pt.Y);
            var size = new Size((double)g_TextSize.Width, (double)g_TextSize.Height);
            var vAlign = ExtensionDrawing.ToVerticalAlignment(g_HorizontalAlignment);
            var hAlign = ExtensionDrawing.ToHorizontalAlignment(g_HorizontalAlignment);

            lblVersion.Width = size.Width;
            lblVersion.Height = size.Height;
            lblVersion.RenderTransform = new TranslateTransform(pt.X, pt.Y);

            lblVersion.Foreground = new System.Windows.Media.SolidColorBrush(ExtensionDrawing.ToMediaColor(FontColor, 0));
            lblVersion.Padding = new Thickness(0);

            switch (FontWeight)
            {
                case Type.FontWeightType.Bold:
                    this.lblVersion.FontWeight = FontWeights.Bold;
                    break;
                case Type.FontWeightType.Normal:
                    this.lblVersion.FontWeight = FontWeights.Regular;
                    break;
                case Type.FontWeightType.Thin:
                    this.lblVersion.FontWeight = FontWeights.Thin;
                    break;
            }
            lblVersion.FontSize = FontSize;
            lblVersion.HorizontalContentAlignment = hAlign;
            lblVersion.VerticalContentAlignment = vAlign;
        }
        #endregion

        #region "About"
        /// <summary>
        /// The background colour is applied only when the transparency flag is false. When it is
        /// true, whatever background the label already has is kept.
        /// </summary>
        public void AboutSetting(System.Drawing.Point g_pt, System.Drawing.Size g_TextSize, System.Drawing.Color FontColor, sydetro.Type.FontWeightType FontWeight, double FontSize, System.Drawing.ContentAlignment g_HorizontalAlignment, bool _Splash_About_BackisTransparent, System.Drawing.Color _Splash_About_BackColor)
        {
            var pt = new Point((double)g_pt.X, (double)g_pt.Y);
            var size = new Size((double)g_TextSize.Width, (double)g_TextSize.Height);
            var vAlign = ExtensionDrawing.ToVerticalAlignment(g_HorizontalAlignment);
            var hAlign = ExtensionDrawing.ToHorizontalAlignment(g_HorizontalAlignment);

            lblAbout.Width = size.Width;
            lblAbout.Height = size.Height;
            lblAbout.RenderTransform = new TranslateTransform(pt.X, pt.Y);
            lblAbout.Foreground = new System.Windows.Media.SolidColorBrush(ExtensionDrawing.ToMediaColor(FontColor, 0));
            lblAbout.Padding = new Thickness(0);
            if (!_Splash_About_BackisTransparent)
            {
                lblAbout.Background = new System.Windows.Media.SolidColorBrush(ExtensionDrawing.ToMediaColor(_Splash_About_BackColor, 0));
            }
            switch (FontWeight)
            {
                case Type.FontWeightType.Bold:
                    this.lblAbout.FontWeight = FontWeights.Bold;
                    break;
                case Type.FontWeightType.Normal:
                    this.lblAbout.FontWeight = FontWeights.Regular;
                    break;
                case Type.FontWeightType.Thin:
                    this.lblAbout.FontWeight = FontWeights.Thin;
                    break;
            }
            lblAbout.FontSize = FontSize;
            lblAbout.HorizontalContentAlignment = hAlign;
            lblAbout.VerticalContentAlignment = vAlign;
        }
        /// <summary>
        /// Applies all arguments but never touches the label's background.
        /// </summary>
        public void AboutSetting(System.Drawing.PointF g_pt, System.Drawing.SizeF g_TextSize, System.Drawing.Color FontColor, sydetro.Type.FontWeightType FontWeight, double FontSize, System.Drawing.ContentAlignment g_HorizontalAlignment)
        {
            var pt = new Point((double)g_pt.X, (double)g_pt.Y);
            var size = new Size((double)g_TextSize.Width, (double)g_TextSize.Height);
            var vAlign = ExtensionDrawing.ToVerticalAlignment(g_HorizontalAlignment);
            var hAlign = ExtensionDrawing.ToHorizontalAlignment(g_HorizontalAlignment);

            lblAbout.Width = size.Width;
            lblAbout.Height = size.Height;
            lblAbout.RenderTransform = new TranslateTransform(pt.X, pt.Y);

            lblAbout.Foreground = new System.Windows.Media.SolidColorBrush(ExtensionDrawing.ToMediaColor(FontColor, 0));
            lblAbout.Padding = new Thickness(0);

            switch (FontWeight)
            {
                case Type.FontWeightType.Bold:
                    this.lblAbout.FontWeight = FontWeights.Bold;
                    break;
                case Type.FontWeightType.Normal:
                    this.lblAbout.FontWeight = FontWeights.Regular;
                    break;
                case Type.FontWeightType.Thin:
                    this.lblAbout.FontWeight = FontWeights.Thin;
                    break;
            }
            lblAbout.FontSize = FontSize;
            lblAbout.HorizontalContentAlignment = hAlign;
            lblAbout.VerticalContentAlignment = vAlign;
        }

        /// <summary>
        /// Any exception is swallowed, leaving the previous text.
        /// </summary>
        public void SetAbout(string str)
        {
            try
            {
                lblAbout.Content = str;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads false for both Hidden and Collapsed. Setting it false uses Hidden, so the label
        /// keeps its layout space.
        /// </summary>
        public bool isAboutVisible
        {
            get { return (lblAbout.Visibility == Visibility.Visible) ? true : false; ; }
            set { lblAbout.Visibility = (value == true) ? Visibility.Visible : Visibility.Hidden; }
        }
        #endregion
    }
}
