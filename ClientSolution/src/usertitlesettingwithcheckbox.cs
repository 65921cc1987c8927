/*
 * Wraps a titled text control, txtTitle, and forwards four dependency properties to it: Title and
 * CheckBoxTitle become its texts, EventTextChanged is attached to its handler, and BoldLineLength
 * becomes the width of gridLine's first column. Each callback casts the owner and writes the new
 * value into the child element.
 */
using sydetro.Wpf.Tool.UI;

using System;

using System.Windows.Controls;
using System.Windows;

namespace ClientSolution
{
    /// <summary>
    /// UserTitleSettingWithCheckbox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserTitleSettingWithCheckbox : UserControl
    {
        #region BindingPRoperty
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(UserTitleSettingWithCheckbox),
                new PropertyMetadata("", new PropertyChangedCallback(OnTitlePropertyChanged)));
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
        /// <summary>
        /// WPF does not call this for the default empty string, so txtTitle keeps its XAML text
        /// until Title is set to something else.
        /// </summary>
        private static void OnTitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            var con = obj as UserTitleSettingWithCheckbox;
            con.txtTitle.Text = args.NewValue as string;
        }
        public static readonly DependencyProperty EventTextChangedPropery =
           DependencyProperty.Register("EventTextChanged", typeof(Action<TextBoxEx>), typeof(UserTitleSettingWithCheckbox),
               new PropertyMetadata(null, new PropertyChangedCallback(OnEventTextChangedPropery)));
        public Action<TextBoxEx> EventTextChanged
        {
            get { return (Action<TextBoxEx>)GetValue(EventTextChangedPropery); }
            set { SetValue(EventTextChangedPropery, value); }
        }

        /// <summary>
        /// The new delegate is combined into txtTitle's handler with +=, so earlier delegates stay
        /// attached; setting null adds nothing.
        /// </summary>
        private static void OnEventTextChangedPropery(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            var con = obj as UserTitleSettingWithCheckbox;
            con.txtTitle.EventTextChanged += (Action<TextBoxEx>)args.NewValue;
        }


        public static readonly DependencyProperty CheckBoxTitleProperty =
           DependencyProperty.Register("CheckBoxTitle", typeof(string), typeof(UserTitleSettingWithCheckbox),
               new PropertyMetadata("", new PropertyChangedCallback(OnCheckBoxTitlePropertyChanged)));
        public string CheckBoxTitle
        {
            get { return (string)GetValue(CheckBoxTitleProperty); }
            set { SetValue(CheckBoxTitleProperty, value); }
        }
        /// <summary>
        /// Passes the text on to txtTitle's own CheckBoxTitle, which the line-settings control also
        /// sets through its IsUseCharTitle property.
        /// </summary>
        private static void OnCheckBoxTitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            var con = obj as UserTitleSettingWithCheckbox;
            con.txtTitle.CheckBoxTitle = args.NewValue as string;
        }


        /// <summary>
        /// The default must be a double literal, because WPF rejects a default whose type differs
        /// from the registered type.
        /// </summary>
        public static readonly DependencyProperty BoldLineLengthProperty =
           DependencyProperty.Register("BoldLineLength", typeof(double), typeof(UserTitleSettingWithCheckbox),
               new PropertyMetadata(122.0, new PropertyChangedCallback(OnBoldLineLengthChanged)));

        public double BoldLineLength
        {
            get { return (double)GetValue(BoldLineLengthProperty); }
            set { SetValue(BoldLineLengthProperty, value); }
        }
        /// <summary>
        /// Not called for the default of 122, so the column keeps its XAML width until another
        /// value is assigned.
        /// </summary>
        private static void OnBoldLineLengthChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            var con = obj as UserTitleSettingWithCheckbox;
            con.gridLine.ColumnDefinitions[0].Width = new GridLength((double)args.NewValue);
        }
        #endregion

        #region 생성자 및 상속자
        public UserTitleSettingWithCheckbox()
        {
            InitializeComponent();
            TextBoxEx Btn = new TextBoxEx();
        }
        #endregion

    }
}
