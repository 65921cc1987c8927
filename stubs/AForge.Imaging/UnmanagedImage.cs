// Stand-in for AForge.NET's AForge.Imaging.UnmanagedImage: pixel access to a locked bitmap's memory
// (8 bpp gray, 24 bpp RGB, 32 bpp (A)RGB; stored B, G, R, A as GDI+ lays them out).
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    public class UnmanagedImage : IDisposable
    {
        private readonly IntPtr scan0;
        private readonly int stride;
        private readonly int pixelSize;
        private readonly bool hasAlpha;

        public int Width { get; }
        public int Height { get; }

        public UnmanagedImage(BitmapData imageData)
        {
            scan0 = imageData.Scan0;
            stride = imageData.Stride;
            Width = imageData.Width;
            Height = imageData.Height;
            pixelSize = Image.GetPixelFormatSize(imageData.PixelFormat) / 8;
            hasAlpha = imageData.PixelFormat == PixelFormat.Format32bppArgb || imageData.PixelFormat == PixelFormat.Format32bppPArgb;
        }

        public unsafe Color GetPixel(int x, int y)
        {
            byte* p = (byte*)scan0 + y * stride + x * pixelSize;
            if (pixelSize == 1) return Color.FromArgb(p[0], p[0], p[0]);
            return Color.FromArgb(hasAlpha ? p[3] : 255, p[2], p[1], p[0]);
        }

        public unsafe void SetPixel(int x, int y, Color color)
        {
            byte* p = (byte*)scan0 + y * stride + x * pixelSize;
            if (pixelSize == 1)
            {
                p[0] = (byte)(0.2125 * color.R + 0.7154 * color.G + 0.0721 * color.B);
                return;
            }
            p[0] = color.B;
            p[1] = color.G;
            p[2] = color.R;
            if (pixelSize == 4) p[3] = color.A;
        }

        // The memory belongs to the bitmap that was locked; the caller unlocks it.
        public void Dispose()
        {
        }
    }
}
