// Stand-in for LEADTOOLS' RasterImageMediaConverter: passes the pixels between a RasterImage and a
// WPF BitmapSource as an in-memory PNG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Leadtools.Windows.Media
{
    public enum RasterImageMediaConverterFromFlags
    {
        None = 0,
    }

    public enum RasterImageMediaConverterToFlags
    {
        None = 0,
    }

    public static class RasterImageMediaConverter
    {
        public static ImageSource ConvertFrom(RasterImage image, RasterImageMediaConverterFromFlags flags)
        {
            var ms = new MemoryStream();
            image.Bitmap.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            var bi = new BitmapImage();
            bi.BeginInit();
            bi.CacheOption = BitmapCacheOption.OnLoad;
            bi.StreamSource = ms;
            bi.EndInit();
            bi.Freeze();
            return bi;
        }

        public static RasterImage ConvertTo(ImageSource source, RasterImageMediaConverterToFlags flags)
        {
            var bs = (BitmapSource)source;
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bs));
            using (var ms = new MemoryStream())
            {
                encoder.Save(ms);
                ms.Position = 0;
                using (var png = new Bitmap(ms))
                {
                    int bpp = bs.Format.BitsPerPixel >= 32 ? 32 : bs.Format.BitsPerPixel > 8 ? 24 : bs.Format.BitsPerPixel;
                    // An indexed source's palette is dropped here (null); LEADTOOLS keeps it.
                    return new RasterImage(new Bitmap(png), bpp, null) { OriginalFormat = RasterImageFormat.Png };
                }
            }
        }
    }
}
