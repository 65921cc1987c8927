/*
 * Scrolls a single text block across or down the control in an endless loop. The string-array
 * overload of Start joins the lines and passes them to the string overload. That overload styles
 * meg and measures it with ixsaFen.Convert.MeasureString. It then builds two DoubleAnimations on
 * the X and Y of a TranslateTransform and runs them in the shared storyboard. Stop empties and
 * halts that storyboard. Positions come from main's ActualWidth and ActualHeight, so the control
 * should have been laid out before Start is called.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;


namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// ScreenBar.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ScreenBar : UserControl
    {
        /// <summary>
        /// One storyboard serves every Start call; its two animation children are replaced on each
        /// Start, and Stop empties it.
        /// </summary>
        Storyboard str = new Storyboard();
        /// <summary>
        /// Assigned as meg's RenderTransform in Start. The animations reach its X and Y through the
        /// RenderTransform property path, so it must be a TranslateTransform.
        /// </summary>
        private TranslateTransform trans;
        /// <summary>
        /// Going by the animations in Start: FlowLR moves left to right, FlowRL right to left,
        /// FlowTB top to bottom and FlowBT bottom to top.
        /// </summary>
        public enum Mode
        {
            FlowLR,
            FlowRL,
            FlowTB,
            FlowBT
        }

        public ScreenBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing the children first means a later Start begins with an empty storyboard.
        /// </summary>
        public void Stop()
        {
            str.Children.Clear();
            str.Stop();
        }

        /// <summary>
        /// Vertical modes stack the lines; horizontal modes put them on one line before the string
        /// overload runs.
        /// </summary>
        public void Start(Mode mode, string[] text, float fontsize, int TimeSec)
        {
            string message = "";
            if (mode == Mode.FlowTB || mode == Mode.FlowBT)
            {
                // Lines are joined in reverse order, with no line break after the last one, so
                // {"a","b","c"} becomes "c\r\nb\r\na".
                for (int i = text.Length - 1; i >= 0; i--)
                {
                    if (i != 0) message += text[i] + "\r\n";
                    else message += text[i];
                }
            }
            else
            {
                // This loop variable hides the storyboard field. Each entry gets a trailing space,
                // so {"a","b"} becomes "a b ".
                foreach (string str in text)
                {
                    message += str + " ";
                }
            }
            Start(mode, message, fontsize, TimeSec);
        }
        /// <summary>
        /// Restyles meg on every call, so any font settings made earlier are overwritten.
        /// </summary>
        public void Start(Mode mode, string text, float fontsize, int TimeSec)
        {
            meg.Text = text;
            meg.FontSize = fontsize;
            meg.FlowDirection = FlowDirection.LeftToRight;
            meg.Foreground = Brushes.Black;
            meg.FontStyle = FontStyles.Normal;
            meg.FontWeight = FontWeights.Black;
            meg.FontStretch = FontStretches.Normal;

            // The measured size of the styled text decides the width or height given to main and
            // the off-screen start and end points.
            Size size = ixsaFen.Convert.MeasureString(meg.Text, meg);
            DoubleAnimation x_move = null;
            DoubleAnimation y_move = null;

            switch (mode)
            {
                case Mode.FlowLR:
                    main.Width = size.Width;
                    meg.TextWrapping = TextWrapping.NoWrap;
                    // Centres the text vertically. With an ActualHeight of 40 and a text height of
                    // 20, Y is 10.
                    trans = new TranslateTransform(0, main.ActualHeight / 2 - size.Height / 2);
                    meg.RenderTransform = trans;
                    // X runs from one text width left of the edge to the right edge, so the text
                    // enters from the left and leaves at the right.
                    x_move = new DoubleAnimation(-size.Width, main.ActualWidth, TimeSpan.FromSeconds(TimeSec));
                    // With only a To value, Y stays at the centred position for the whole run.
                    y_move = new DoubleAnimation(main.ActualHeight / 2 - size.Height / 2, TimeSpan.FromSeconds(TimeSec));
                    break;
                case Mode.FlowRL:
                    main.Width = size.Width;
                    meg.TextWrapping = TextWrapping.NoWrap;
                    // Because x_move has its own From value, the animation starts at
                    // main.ActualWidth rather than at this initial X.
                    trans = new TranslateTransform(main.ActualWidth + size.Width, main.ActualHeight / 2 - size.Height / 2);
                    meg.RenderTransform = trans;
                    // X runs from the right edge to one text width past the left edge.
                    x_move = new DoubleAnimation(main.ActualWidth, -size.Width, TimeSpan.FromSeconds(TimeSec));
                    y_move = new DoubleAnimation(main.ActualHeight / 2 - size.Height / 2, TimeSpan.FromSeconds(TimeSec));
                    break;
                case Mode.FlowTB:
                    meg.TextWrapping = TextWrapping.NoWrap;
                    main.Height = size.Height;
                    // The text starts one text height above the top. Y has no From value, so it
                    // animates from this base value.
                    trans = new TranslateTransform(main.ActualWidth / 2 - size.Width / 2, -size.Height);
                    meg.RenderTransform = trans;
                    x_move = new DoubleAnimation(main.ActualWidth / 2 - size.Width / 2, TimeSpan.FromSeconds(TimeSec));
                    // Y moves down to main's height, so the text leaves at the bottom.
                    y_move = new DoubleAnimation(main.ActualHeight, TimeSpan.FromSeconds(TimeSec));
                    break;
                case Mode.FlowBT:
                    meg.TextWrapping = TextWrapping.NoWrap;
                    main.Height = size.Height;
                    // The text starts one text height below main's height, and Y animates up from
                    // there.
                    trans = new TranslateTransform(main.ActualWidth / 2 - size.Width / 2, main.ActualHeight + size.Height);
                    meg.RenderTransform = trans;
                    x_move = new DoubleAnimation(main.ActualWidth / 2 - size.Width / 2, TimeSpan.FromSeconds(TimeSec));
                    // Y ends one text height above the top, so the text has fully left the view.
                    y_move = new DoubleAnimation(-size.Height, TimeSpan.FromSeconds(TimeSec));
                    break;
                default:
                    break;
            }
            // Forever makes the scroll restart from its start point until Stop is called.
            x_move.RepeatBehavior = y_move.RepeatBehavior = RepeatBehavior.Forever;
            // Removes the previous animations so they do not run alongside the new ones on the
            // same properties.
            if (str.Children.Count != 0) str.Children.Clear();
            str.Children.Add(x_move);
            str.Children.Add(y_move);
            // "(0).(1)" resolves to RenderTransform, then TranslateTransform.X. This only works
            // because the switch has just set a TranslateTransform on meg.
            Storyboard.SetTargetProperty(x_move, new PropertyPath("(0).(1)",
                                                UIElement.RenderTransformProperty, TranslateTransform.XProperty));
            Storyboard.SetTargetProperty(y_move, new PropertyPath("(0).(1)",
                                                UIElement.RenderTransformProperty, TranslateTransform.YProperty));
            // The target is set on the storyboard, so both child animations apply to meg.
            Storyboard.SetTarget(str, meg);
            str.Begin();
        }
    }
}
