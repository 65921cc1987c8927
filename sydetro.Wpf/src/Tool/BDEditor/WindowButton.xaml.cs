/*
 * Wraps an inner button named btn. The Text dependency property copies its string into the
 * button's content through a change callback. A click on the inner button is raised again as this
 * control's own Click event, with the control itself as sender.
 */
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// WindowButton.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowButton : UserControl
    {
        public WindowButton()
        {
            InitializeComponent();
        }

        #region DependencyProperty : Text


        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(WindowButton), new PropertyMetadata(TextCallback));
        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("버튼 이름"), System.ComponentModel.Category("WindowButton"), System.ComponentModel.Browsable(true)]
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }

            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// A null Text leaves the previous caption on the button. An equal old and new value,
        /// compared by reference, also changes nothing.
        /// </summary>
        private static void TextCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var _this = d as WindowButton;

            if (e.NewValue == null)
            {
                return;
            }
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            _this.btn.Content = e.NewValue.ToString();
        }

        #endregion

        /// <summary>
        /// Button이 Click 될 때 발생
        /// </summary>
        /// <param name="e"></param>

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            Fire_ClickEventArgs(e);
        }
        public delegate void ClickEventArgsEventHandler(object sender, RoutedEventArgs e);
        public event ClickEventArgsEventHandler Click;
        /// <summary>
        /// With no subscribers attached, the click is dropped.
        /// </summary>
        public void Fire_ClickEventArgs(RoutedEventArgs arg)
        {
            if (Click != null) Click(this, arg);
        }

    }
}
