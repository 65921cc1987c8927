/*
 * Turns a binding value into a WPF image. The value's text is looked up in iasm.RESOURCES, the
 * stored Bitmap is re-encoded as PNG into memory, and a BitmapImage is decoded from that stream.
 */
using sydetro;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace sydetro.Wpf.Converters
{
    [ValueConversion(typeof(string), typeof(ImageSource))]
    public class ResxImageConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object OBJ = null;

            try
            {
                // A null value throws here and the exception is swallowed, so it returns null just
                // like an unknown key.
                if (iasm.RESOURCES.ContainsKey(value.ToString()))
                    OBJ = iasm.RESOURCES[value.ToString()];
            }
            catch { }

            if (OBJ == null)
                return OBJ;

            // The stored resource must be a System.Drawing.Bitmap for this cast to succeed.
            System.Drawing.Bitmap originalImage = (System.Drawing.Bitmap)OBJ;

            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();

            MemoryStream memoryStr = new MemoryStream();
            originalImage.Save(memoryStr, ImageFormat.Png);
            // Save leaves the stream position at the end, so rewinding lets the decoder read from
            // the first byte.
            memoryStr.Seek(0, System.IO.SeekOrigin.Begin);
            bmp.StreamSource = memoryStr;
            bmp.EndInit();

            return bmp;
        }

        /// <summary>
        /// Conversion runs one way only; an image is never turned back into a key.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
