/*
 * Shows a message window whose title colour and icon depend on a Windows Forms MessageBoxIcon
 * value. The constructor picks a colour and a bitmap resource, turns that bitmap into a WPF
 * BitmapSource through Convert, and sets the text. Clicking the OK element closes the window, and
 * holding the left button on the title drags it.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using LibrarySolution;
using System.Drawing;
using System.Drawing.Imaging;
using BitmapData = System.Drawing.Imaging.BitmapData;

namespace ClientSolution
{
    /// <summary>
    /// Interaction logic for FrmConverterResult.xaml
    /// </summary>
    public partial class FrmConverterResult
    {
        public readonly System.Windows.Media.Color cWarning = System.Windows.Media.Color.FromRgb(255, 196, 0);    //黄色
        public readonly System.Windows.Media.Color cInform = System.Windows.Media.Color.FromRgb(0, 144, 255);		//青色
        public readonly System.Windows.Media.Color cError = System.Windows.Media.Color.FromRgb(255, 77, 77);		//红色

        public FrmConverterResult(System.Windows.Forms.MessageBoxIcon type, string message)
        {
            InitializeComponent();
            // Error and Warning share values with Hand and Exclamation, so they reach the first
            // two cases; Question reuses the warning colour; Asterisk, Information and None fall
            // to the default.
            switch (type)
            {
                case System.Windows.Forms.MessageBoxIcon.Hand:
                    TitleBorad.Background = new SolidColorBrush(cError);
                    img.Source = Convert(sydetro.Properties.Resources.msg_error);
                    break;
                case System.Windows.Forms.MessageBoxIcon.Exclamation:
                    TitleBorad.Background = new SolidColorBrush(cWarning);
                    img.Source = Convert(sydetro.Properties.Resources.msg_warning);
                    break;
                case System.Windows.Forms.MessageBoxIcon.Question:
                    TitleBorad.Background = new SolidColorBrush(cWarning);
                    img.Source = Convert(sydetro.Properties.Resources.msg_question);
                    break;
                default:
                    TitleBorad.Background = new SolidColorBrush(cInform);
                    img.Source = Convert(sydetro.Properties.Resources.msg_information);
                    break;
            }
            msg.Text = message;
        }
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        private BitmapSource Convert(Bitmap bitmap)
        {
            if (bitmap == null)
                throw new ArgumentNullException("bitmap");
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

            // Locking as Format32bppArgb gives four bytes per pixel stored in B, G, R, A order,
            // which matches the Bgra32 format passed below.
            BitmapData bitmapData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            try
            {
                // Width times height times four equals a 32-bit stride with no padding; a 16×16
                // image gives 1024 bytes.
                int size = rect.Width * rect.Height * 4;
                return BitmapSource.Create(
                    bitmap.Width, bitmap.Height, bitmap.HorizontalResolution, bitmap.VerticalResolution,
                    System.Windows.Media.PixelFormats.Bgra32, null, bitmapData.Scan0, size, bitmapData.Stride);
            }
            finally
            {
                // Runs after Create has copied the pixels, and also when Create throws, so the
                // bitmap is not left locked.
                bitmap.UnlockBits(bitmapData);
            }
        }
        private void lblTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, which is why it is bound to
            // MouseLeftButtonDown.
            this.DragMove();
        }
}
}
