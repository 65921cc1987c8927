/*
 * This header strip control exposes an image, a title and a description as dependency properties.
 * A change callback copies each new value into a named element of its XAML: imgheader, txtTitle or
 * txtDesc. Null values are ignored, so clearing a property leaves the previous content on screen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LibrarySolution
{
    /// <summary>
    /// WindowHeader.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowHeader : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the named elements that the callbacks write to.
        /// </summary>
        public WindowHeader()
        {
            InitializeComponent();
        }


        [System.ComponentModel.Description("헤더 이미지")]
        [System.ComponentModel.Category("Header")]
        [System.ComponentModel.Browsable(true)]
        public ImageSource HeaderImage
        {
            get { return (ImageSource)GetValue(HeaderImageProperty); }
            set { SetValue(HeaderImageProperty, value); }
        }

        /// <summary>
        /// This is registered with no default value, so the callback runs only when a value is
        /// actually set from code, XAML or a binding.
        /// </summary>
        public static readonly DependencyProperty HeaderImageProperty = DependencyProperty.Register(
            "HeaderImage", typeof(ImageSource), typeof(WindowHeader),
            new PropertyMetadata(new PropertyChangedCallback(HeaderBorderBrushCallback)));

        /// <summary>
        /// Besides showing the source, this sizes the image element to the source's own Width and
        /// Height, so changing the image also resizes the element.
        /// </summary>
        private static void HeaderBorderBrushCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null image is ignored rather than clearing the element.
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;
            WindowHeader _serializeclass = d as WindowHeader;
            ImageSource imgsource = (ImageSource)e.NewValue;
            _serializeclass.imgheader.Source = imgsource;
            _serializeclass.imgheader.Width = imgsource.Width;
            _serializeclass.imgheader.Height = imgsource.Height;
        }

        [System.ComponentModel.Description("헤더 제목")]
        [System.ComponentModel.Category("Header")]
        [System.ComponentModel.Browsable(true)]
        public string HeaderTitle
        {
            get { return (string)GetValue(HeaderTitleProperty); }
            set { SetValue(HeaderTitleProperty, value); }
        }

        public static readonly DependencyProperty HeaderTitleProperty = DependencyProperty.Register(
            "HeaderTitle", typeof(string), typeof(WindowHeader),
            new PropertyMetadata(new PropertyChangedCallback(HeaderTitleCallback)));

        /// <summary>
        /// This copies the new title into txtTitle; an empty string is applied, and only null is
        /// skipped.
        /// </summary>
        private static void HeaderTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;
            WindowHeader _serializeclass = d as WindowHeader;
            _serializeclass.txtTitle.Text = e.NewValue.ToString();
        }


        [System.ComponentModel.Description("헤더 설명")]
        [System.ComponentModel.Category("Header")]
        [System.ComponentModel.Browsable(true)]
        public string HeaderDesc
        {
            get { return (string)GetValue(HeaderDescProperty); }
            set { SetValue(HeaderDescProperty, value); }
        }

        public static readonly DependencyProperty HeaderDescProperty = DependencyProperty.Register(
            "HeaderDesc", typeof(string), typeof(WindowHeader),
            new PropertyMetadata(new PropertyChangedCallback(HeaderDescCallback)));

        /// <summary>
        /// This uses the same pattern for the description, writing into txtDesc.
        /// </summary>
        private static void HeaderDescCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;
            WindowHeader _serializeclass = d as WindowHeader;
            _serializeclass.txtDesc.Text = e.NewValue.ToString();
        }


    }
}
