// Stand-in for LEADTOOLS' basic image commands (Leadtools.ImageProcessing): ResizeCommand draws the
// source scaled into DestinationImage; RotateCommand turns the image by Angle hundredths of a
// degree, growing the canvas with RotateCommandFlags.Resize; FlipCommand mirrors left-right
// (Horizontal) or top-bottom; ColorResolutionCommand sets the depth (and palette for 8 bpp and
// less) and reduces the colours to it.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Leadtools.ImageProcessing
{
    public abstract class RasterCommand
    {
        public abstract void Run(RasterImage image);
    }

    public class ResizeCommand : RasterCommand
    {
        public RasterImage DestinationImage { get; set; }

        public override void Run(RasterImage image)
        {
            using (Graphics g = Graphics.FromImage(DestinationImage.Bitmap))
            {
                g.Clear(Color.Transparent);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(image.Bitmap, new Rectangle(0, 0, DestinationImage.Width, DestinationImage.Height));
            }
            DestinationImage.OriginalFormat = image.OriginalFormat;
        }
    }

    [Flags]
    public enum RotateCommandFlags
    {
        None = 0,
        Resize = 0x0001,
    }

    public class RotateCommand : RasterCommand
    {
        public int Angle { get; set; }
        public RotateCommandFlags Flags { get; set; }

        public override void Run(RasterImage image)
        {
            double deg = Angle / 100.0;
            double rad = deg * Math.PI / 180;
            int w = image.Width, h = image.Height;
            int nw = w, nh = h;
            if ((Flags & RotateCommandFlags.Resize) != 0)
            {
                nw = (int)Math.Ceiling(Math.Abs(w * Math.Cos(rad)) + Math.Abs(h * Math.Sin(rad)) - 1e-9);
                nh = (int)Math.Ceiling(Math.Abs(w * Math.Sin(rad)) + Math.Abs(h * Math.Cos(rad)) - 1e-9);
            }
            // The corners left uncovered stay transparent here; LEADTOOLS fills them with a fill
            // colour.
            var dst = new Bitmap(nw, nh, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(dst))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TranslateTransform(nw / 2f, nh / 2f);
                g.RotateTransform((float)deg);
                g.DrawImage(image.Bitmap, -w / 2f, -h / 2f, w, h);
            }
            image.ReplaceBitmap(dst);
        }
    }

    public class FlipCommand : RasterCommand
    {
        public bool Horizontal { get; set; }

        public override void Run(RasterImage image)
        {
            image.Bitmap.RotateFlip(Horizontal ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipY);
        }
    }

    public enum ColorResolutionCommandMode
    {
        InPlace = 0x0001,
    }

    public enum RasterDitheringMethod
    {
        None = 0,
    }

    public enum ColorResolutionCommandPaletteFlags
    {
        Optimized = 0x0002,
    }

    public class ColorResolutionCommand : RasterCommand
    {
        public ColorResolutionCommandMode Mode { get; set; } = ColorResolutionCommandMode.InPlace;
        public int BitsPerPixel { get; set; } = 8;
        public RasterByteOrder Order { get; set; } = RasterByteOrder.Bgr;
        public RasterDitheringMethod DitheringMethod { get; set; }
        public ColorResolutionCommandPaletteFlags PaletteFlags { get; set; } = ColorResolutionCommandPaletteFlags.Optimized;

        // The image the command produced; in place, the source image itself.
        public RasterImage DestinationImage { get; set; }

        public override void Run(RasterImage image)
        {
            if (BitsPerPixel <= 8)
            {
                int[] px = Depth.ReadArgb(image.Bitmap);
                RasterColor[] pal = Depth.BuildPalette(px, 1 << BitsPerPixel);
                using (Bitmap indexed = Depth.ToIndexed(image.Bitmap, BitsPerPixel, pal, null))
                    image.ReplaceBitmap(new Bitmap(indexed));
                image.SetPalette(pal);
            }
            else
            {
                // Above 8 bpp only BitsPerPixel and Order change here and the pixels stay ARGB;
                // LEADTOOLS converts them.
                image.SetPalette(null);
            }
            image.BitsPerPixel = BitsPerPixel;
            image.Order = Order;
            DestinationImage = image;
        }
    }
}
