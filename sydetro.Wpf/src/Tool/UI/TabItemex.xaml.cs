/*
 * A tab-shaped user control built from a left image cell, a centre text label and a right image
 * cell inside a bordered grid. The property setters size the grid columns and the label from image
 * sizes and measured text, and record the widths that GetWidth adds up. A storyboard makes
 * SunBackground pulse in opacity: StartAni hides the border while it runs, and StopAni restores
 * the brush that the Background setter took from the image's corner pixel. GetMouseClick reports
 * which of the three parts is under the pointer.
 */
using sydetro.Type;
using static sydetro.ixsaFen;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// TabItemex.xaml 的交互逻辑
    /// </summary>
    public partial class TabItemex : UserControl
    {
        public TabItemex()
        {
            InitializeComponent();
            // The side images rest at opacity 0.8, which the image setters also apply, and go to
            // full opacity while the pointer is over them.
            Left.MouseEnter += Left_MouseEnter;
            Left.MouseLeave += Left_MouseLeave;
            Right.MouseEnter += Right_MouseEnter;
            Right.MouseLeave += Right_MouseLeave;
            // The fade goes from 1 to 0.2 in 1.5 s and back again, so one full pulse takes 3 s.
            // Because FillBehavior is Stop, opacity returns to its base value after Stop instead
            // of keeping the last animated value.
            DoubleAnimation anibr = new DoubleAnimation();
            anibr.From = 1;
            anibr.To = 0.2;
            anibr.Duration = new Duration(TimeSpan.FromSeconds(1.5));
            anibr.AutoReverse = true;
            anibr.RepeatBehavior = RepeatBehavior.Forever;
            anibr.FillBehavior = FillBehavior.Stop;
            str.Children.Add(anibr);
            // The property is set on the animation and the target element on the storyboard, and
            // the child animation inherits that target.
            Storyboard.SetTargetProperty(anibr, new PropertyPath(UIElement.OpacityProperty));
            Storyboard.SetTarget(str, SunBackground);

        }

        private void Right_MouseLeave(object sender, MouseEventArgs e)
        {
            Right.Opacity = 0.8;
        }

        private void Right_MouseEnter(object sender, MouseEventArgs e)
        {
            Right.Opacity = 1;
        }

        private void Left_MouseLeave(object sender, MouseEventArgs e)
        {
            Left.Opacity = 0.8;
        }

        private void Left_MouseEnter(object sender, MouseEventArgs e)
        {
            Left.Opacity = 1;
        }
        public void StartAni()
        {
            // The border is made transparent while the pulse runs, and isAniStart records the
            // running state for callers.
            str.Begin();
            MainBorder.BorderBrush = Brushes.Transparent;
            isAniStart = true;
        }
        public void StopAni()
        {
            str.Stop();
            // CurBr is only assigned by the Background setter, so before Background is set this
            // leaves the border with a null brush.
            MainBorder.BorderBrush = CurBr;
            isAniStart = false;
        }
        private Storyboard str = new Storyboard();
        public bool isAniStart = false;
        private double maxWidth = 0;
        public bool isBlink = false;
        public string Text
        {
            get
            {
                // Reads Content through ToString, so it needs Content to have been set first.
                return Center.Content.ToString();
            }
            set
            {
                Center.Content = value;
                // Measures the text in the label's own font and adds the horizontal margin. For
                // example, text 40 px wide with margins of 5 and 5 gives 50. This overwrites the
                // width directly and does not consult maxWidth.
                Center_Width= Center.Width = new FormattedText(value, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                    new Typeface(Center.FontFamily, Center.FontStyle, Center.FontWeight, Center.FontStretch),
                    Center.FontSize, Center.Foreground).Width+CenterMargin.Left+CenterMargin.Right;
                Center.Margin = CenterMargin;
            }
        }
        public Label Font
        {
            set {
                // The work is queued on the dispatcher, so it runs after the setter returns. Any
                // exception it throws is caught and discarded.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    try {
                        Center.FontFamily = value.FontFamily;
                        Center.FontSize = value.FontSize;
                        Center.FontStretch = value.FontStretch;
                        Center.FontStyle = value.FontStyle;
                        Center.FontWeight = value.FontWeight;
                        if (Center.Content != null) {

                            double ss = new FormattedText(Center.Content.ToString(), System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                                  new Typeface(Center.FontFamily, Center.FontStyle, Center.FontWeight, Center.FontStretch),
                                 Center.FontSize, Center.Foreground).Width+CenterMargin.Left+CenterMargin.Right;
                            // maxWidth only grows: measuring 60 and then 50 keeps the label at 60,
                            // so switching to a smaller font never narrows the tab.
                            if (maxWidth <= ss) maxWidth = ss;
                            Center_Width = Center.Width = maxWidth;
                        }

                    }
                    catch {
                    }
                }));
            }
        }
        public Brush FontColor {
            set {
                Center.Foreground = value;
            }
        }
        public ImageBrush Background
        {
            set {
                // Tiles the image at its native pixel size, because the viewport is absolute and
                // matches the image's own width and height. The ImageSource must therefore be
                // non-null.
                value.TileMode = TileMode.Tile;
                value.Stretch = Stretch.None;
                value.ViewportUnits = BrushMappingMode.Absolute;
                value.Viewport = new Rect(
                    0, 0,
                    value.ImageSource.Width,
                    value.ImageSource.Height);
                value.AlignmentX = AlignmentX.Center;
                value.AlignmentY = AlignmentY.Center;
                // The border colour is the image's pixel at (0,0). It is kept in CurBr so that
                // StopAni can restore it.
                MainBorder.BorderBrush = CurBr = new SolidColorBrush(Picture.GetPixel(value.ImageSource, 0, 0).HColor);
                // The brush object is changed in every case, but it is only reassigned to
                // SunBackground when it is a different instance.
                if (_Background != value)
                    SunBackground.Background = _Background = value;
            }
            get {
                return _Background;
            }
        }
        public void BorderControl(Thickness thickness) {
            MainBorder.BorderThickness = thickness;
        }
        public void BorderChageR()
        {
            // Draws lines on the right and bottom edges only. BorderChageNone keeps only the
            // bottom line.
            MainBorder.BorderThickness = new Thickness(0, 0, 1, 1);
        }
        public void BorderChageNone()
        {
            MainBorder.BorderThickness = new Thickness(0, 0, 0, 1);
        }
        public Thickness GetBorder() {
            return MainBorder.BorderThickness;
        }
        private ImageBrush _Background;
        public Thickness LeftMargin = new Thickness(10, 0, 0, 0);
        public ImageBrush LeftBackground {
            set {
                // The column width is the image width plus LeftMargin, read at the moment of
                // setting. A 16 px image with the default margin of 10 gives 26, so LeftMargin
                // must be changed before this setter is used.
                MainGrid.ColumnDefinitions[0].Width = new GridLength(value.ImageSource.Width + LeftMargin.Left + LeftMargin.Right);
                Left_Width = value.ImageSource.Width + LeftMargin.Left + LeftMargin.Right;
                value.AlignmentX = AlignmentX.Left;
                value.AlignmentY = AlignmentY.Center;
                value.Stretch = Stretch.Uniform;
                value.TileMode = TileMode.Tile;
                Left.Opacity = 0.8;
                Left.Background = value;
                Left.Margin = LeftMargin;
            }
        }
        public Thickness RightMargin = new Thickness(0, 0, 5, 0);
        public ImageBrush RightBackground {
            set {
                // This is the same sizing as the left side but applied to column 2. A 16 px image
                // with the default right margin of 5 gives 21.
                MainGrid.ColumnDefinitions[2].Width = new GridLength(value.ImageSource.Width + (RightMargin.Left + RightMargin.Right));
                Right_Width = value.ImageSource.Width + (RightMargin.Left + RightMargin.Right);
                value.AlignmentX = AlignmentX.Left;
                value.AlignmentY = AlignmentY.Center;
                value.Stretch = Stretch.Uniform;
                value.TileMode = TileMode.Tile;
                Right.Opacity = 0.8;
                Right.Background = value;
                Right.Margin = RightMargin;
            }
        }
        public Thickness CenterMargin = new Thickness(0, 0, 0, 0);
        double Left_Width = 0;
        double Right_Width = 0;
        double Center_Width = 0;
        public double GetWidth() {

            // Adds up the widths recorded by the setters rather than measured layout sizes. Any
            // part that was never set counts as 0.
            return (Left_Width + Right_Width + Center_Width);
        }
        public TabClickPos GetMouseClick() {
            TabClickPos ss;
            string Pos = "";
            // Walks the grid's children in order and takes the first one under the pointer.
            // Rectangles are skipped, and type names are compared as strings.
            for (int i = 0; i < MainGrid.Children.Count; i++)
            {
                if (MainGrid.Children[i].IsMouseOver)
                {
                    if (MainGrid.Children[i].GetType().Name == "Label")
                    {
                        Label Cur = (Label)MainGrid.Children[i];
                        Pos = Cur.Name;
                        break;
                    }
                    else if (MainGrid.Children[i].GetType().Name == "Rectangle")
                    {
                        continue;
                    }
                    else
                    {
                        // Any hovered child that is neither a Label nor a Rectangle is cast to
                        // Canvas.
                        Canvas Cur = (Canvas)MainGrid.Children[i];
                        Pos = Cur.Name;
                        break;
                    }
                }
            }
            if (Pos == "Left")
            {
                ss = TabClickPos.Left;
            }
            else if (Pos == "Right")
            {
                ss = TabClickPos.Right;
            }
            else
            {
                // Any name other than Left or Right, including no hovered child at all, is
                // reported as Center.
                ss = TabClickPos.Center;
            }
            return ss;
        }
        private SolidColorBrush CurBr;

    }
}
