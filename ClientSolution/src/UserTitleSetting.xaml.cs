/*
 * A title header control with Title, TextHeight and BoldLineLength dependency properties. Each
 * property has a change callback that copies the new value onto a named element from the XAML,
 * either the title text block or the first column of the line grid.
 */
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// UserTitleSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserTitleSetting : UserControl
    {
        #region Title
        /// <summary>
        /// Defaults are an empty title, a text height of 21 and a bold line length of 122; WPF does
        /// not call the change callbacks for defaults, so the initial look comes from the XAML
        /// until a value is set.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
                "Title",
                typeof(string),
                typeof(UserTitleSetting),
                new PropertyMetadata("", OnTitlePropertyChanged));
        public static readonly DependencyProperty TextHeightProperty =
            DependencyProperty.Register(
                "TextHeight",
                typeof(double),
                typeof(UserTitleSetting),
                new PropertyMetadata(21.0, OnTextHeightPropertyChanged));
        public static readonly DependencyProperty BoldLineLengthProperty =
            DependencyProperty.Register(
                "BoldLineLength",
                typeof(double),
                typeof(UserTitleSetting),
                new PropertyMetadata(122.0, OnBoldLineLengthChanged));
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        private static void OnTitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Both values are typed as object, so this compares references and skips only when the
            // same instance is passed in; any other update is applied.
            if (args.OldValue == args.NewValue)
                return;

            // The as cast relies on these properties being registered only on this control type.
            var t = obj as UserTitleSetting;
            t.txtTitle.Text = (string)args.NewValue;
        }

        public double TextHeight
        {
            get { return (double)GetValue(TextHeightProperty); }
            set { SetValue(TextHeightProperty, value); }
        }

        private static void OnTextHeightPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            var t = obj as UserTitleSetting;
            t.txtTitle.Height = (double)args.NewValue;
        }

        public double BoldLineLength
        {
            get { return (double)GetValue(BoldLineLengthProperty); }
            set { SetValue(BoldLineLengthProperty, value); }
        }

        private static void OnBoldLineLengthChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            //굵은선 길이 조절
            var t = obj as UserTitleSetting;
            t.gridLine.ColumnDefinitions[0].Width = new GridLength((double)args.NewValue);
        }
        #endregion

        #region Init
        public UserTitleSetting()
        {
            InitializeComponent();
        }
        #endregion

    }
}
