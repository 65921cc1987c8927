// Helper of the AForge.Imaging stand-in: copies a bitmap's pixels out and back through LockBits,
// as one gray plane (8 bpp) or B, G, R planes (24/32 bpp); alpha is kept as it is.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging
{
    internal sealed class Pixels
    {
        public int Width, Height, Channels;
        public byte[][] Planes;

        public static Pixels Read(Bitmap bmp)
        {
            var px = new Pixels { Width = bmp.Width, Height = bmp.Height };
            bool gray = bmp.PixelFormat == PixelFormat.Format8bppIndexed;
            PixelFormat fmt = gray ? PixelFormat.Format8bppIndexed : PixelFormat.Format32bppArgb;
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, fmt);
            try
            {
                byte[] raw = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, raw, 0, raw.Length);
                int bpp = gray ? 1 : 4;
                px.Channels = gray ? 1 : 3;
                px.Planes = new byte[px.Channels][];
                for (int c = 0; c < px.Channels; c++) px.Planes[c] = new byte[px.Width * px.Height];
                for (int y = 0; y < px.Height; y++)
                    for (int x = 0; x < px.Width; x++)
                        for (int c = 0; c < px.Channels; c++)
                            px.Planes[c][y * px.Width + x] = raw[y * data.Stride + x * bpp + c];
            }
            finally { bmp.UnlockBits(data); }
            return px;
        }

        public void Write(Bitmap bmp)
        {
            bool gray = bmp.PixelFormat == PixelFormat.Format8bppIndexed;
            PixelFormat fmt = gray ? PixelFormat.Format8bppIndexed : PixelFormat.Format32bppArgb;
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, fmt);
            try
            {
                byte[] raw = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, raw, 0, raw.Length);
                int bpp = gray ? 1 : 4;
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                        for (int c = 0; c < bpp && c < 3; c++)
                            raw[y * data.Stride + x * bpp + c] = Planes[Channels == 1 ? 0 : c][y * Width + x];
                Marshal.Copy(raw, 0, data.Scan0, raw.Length);
            }
            finally { bmp.UnlockBits(data); }
        }

        // One gray plane: the plane itself for 8 bpp, else the BT709 luminance of B, G, R.
        public byte[] Gray()
        {
            if (Channels == 1) return Planes[0];
            byte[] g = new byte[Width * Height];
            for (int i = 0; i < g.Length; i++)
                g[i] = (byte)(0.0721 * Planes[0][i] + 0.7154 * Planes[1][i] + 0.2125 * Planes[2][i]);
            return g;
        }

        public static Bitmap NewGray(int width, int height)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette pal = bmp.Palette;
            for (int i = 0; i < 256; i++) pal.Entries[i] = Color.FromArgb(i, i, i);
            bmp.Palette = pal;
            return bmp;
        }
    }
}
