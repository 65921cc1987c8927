// Stand-in for LEADTOOLS' RasterImage, RasterColor and their enums. The pixels are held as a 32 bpp
// ARGB System.Drawing bitmap; BitsPerPixel and the palette are the depth the image has (as loaded
// or as set by a command), to which RasterCodecs.Save converts when it writes.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Leadtools.Codecs")]
[assembly: InternalsVisibleTo("Leadtools.ImageProcessing.Core")]
[assembly: InternalsVisibleTo("Leadtools.Windows.Media")]

namespace Leadtools
{
    public enum RasterMemoryFlags
    {
        Conventional = 0x0001,
    }

    public enum RasterByteOrder
    {
        Rgb = 0,
        Bgr = 1,
    }

    public enum RasterViewPerspective
    {
        TopLeft = 1,
    }

    public enum RasterImageFormat
    {
        Unknown = 0,
        Png,
        Gif,
        Gifmulti,
        Bmp,
        Jpeg,
        Tif,
        Emf,
        Wmf,
    }

    public struct RasterColor
    {
        public RasterColor(int a, int r, int g, int b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public int A { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }

        internal Color ToColor()
        {
            return Color.FromArgb(A, R, G, B);
        }
    }

    public class RasterImage : IDisposable
    {
        internal Bitmap Bitmap;
        private RasterColor[] palette;

        public RasterImage(RasterMemoryFlags flags, int width, int height, int bitsPerPixel, RasterByteOrder order,
            RasterViewPerspective viewPerspective, RasterColor[] palette, IntPtr userData, long userDataLength)
            : this(new Bitmap(width, height, PixelFormat.Format32bppArgb), bitsPerPixel, palette)
        {
            Order = order;
            ViewPerspective = viewPerspective;
        }

        public RasterImage(RasterMemoryFlags flags, int width, int height, int bitsPerPixel, RasterByteOrder order,
            RasterViewPerspective viewPerspective, RasterColor[] palette, IntPtr userData, int userDataLength)
            : this(flags, width, height, bitsPerPixel, order, viewPerspective, palette, userData, (long)userDataLength)
        {
        }

        internal RasterImage(Bitmap argb, int bitsPerPixel, RasterColor[] palette)
        {
            Bitmap = argb;
            BitsPerPixel = bitsPerPixel;
            this.palette = palette;
        }

        public int Width => Bitmap.Width;
        public int Height => Bitmap.Height;
        public int BitsPerPixel { get; internal set; }
        public RasterByteOrder Order { get; internal set; } = RasterByteOrder.Bgr;
        public RasterViewPerspective ViewPerspective { get; internal set; } = RasterViewPerspective.TopLeft;
        public RasterImageFormat OriginalFormat { get; internal set; }
        public bool Transparent { get; set; }
        public RasterColor TransparentColor { get; set; }

        public RasterColor[] GetPalette()
        {
            return palette == null ? null : (RasterColor[])palette.Clone();
        }

        internal void SetPalette(RasterColor[] value)
        {
            palette = value;
        }

        // Replaces the pixels with a new 32 bpp bitmap (the result of a command).
        internal void ReplaceBitmap(Bitmap argb)
        {
            Bitmap old = Bitmap;
            Bitmap = argb;
            if (old != null && !ReferenceEquals(old, argb)) old.Dispose();
        }

        public RasterImage Clone()
        {
            return new RasterImage(new Bitmap(Bitmap), BitsPerPixel, GetPalette())
            {
                Order = Order,
                ViewPerspective = ViewPerspective,
                OriginalFormat = OriginalFormat,
                Transparent = Transparent,
                TransparentColor = TransparentColor,
            };
        }

        public void Dispose()
        {
            Bitmap?.Dispose();
            Bitmap = null;
        }
    }

    public enum RasterSupportType
    {
    }

    // The licence calls. This stand-in has no licence of its own and none can be unlocked, so the
    // kernel always reports that no valid licence is present.
    public static class RasterSupport
    {
        public static void Unlock(RasterSupportType type, string key)
        {
        }

        public static bool KernelExpired => true;
    }
}
