// Helper of the LEADTOOLS stand-in: turns a 32 bpp ARGB bitmap into the 1, 4 or 8 bpp indexed
// bitmap GDI+ writes at that depth. 1 bpp splits at mid luminance; 4 and 8 bpp map each pixel to
// the nearest colour of the given palette, or of one built from the image's most used colours.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace Leadtools
{
    internal static class Depth
    {
        public static int[] ReadArgb(Bitmap bmp)
        {
            BitmapData d = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] px = new int[bmp.Width * bmp.Height];
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(d.Scan0 + y * d.Stride, px, y * bmp.Width, bmp.Width);
                return px;
            }
            finally { bmp.UnlockBits(d); }
        }

        public static void WriteArgb(Bitmap bmp, int[] px)
        {
            BitmapData d = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(px, y * bmp.Width, d.Scan0 + y * d.Stride, bmp.Width);
            }
            finally { bmp.UnlockBits(d); }
        }

        public static int Luminance(int argb)
        {
            return (int)(0.299 * ((argb >> 16) & 0xFF) + 0.587 * ((argb >> 8) & 0xFF) + 0.114 * (argb & 0xFF));
        }

        public static RasterColor[] BuildPalette(int[] px, int count)
        {
            // Most used colours at 5 bits per channel, each the mean of the pixels in its bucket.
            var buckets = new Dictionary<int, long[]>();
            foreach (int c in px)
            {
                int key = ((c >> 19) & 0x1F) << 10 | ((c >> 11) & 0x1F) << 5 | ((c >> 3) & 0x1F);
                if (!buckets.TryGetValue(key, out long[] s)) buckets[key] = s = new long[4];
                s[0] += (c >> 16) & 0xFF; s[1] += (c >> 8) & 0xFF; s[2] += c & 0xFF; s[3]++;
            }
            return buckets.Values.OrderByDescending(s => s[3]).Take(count)
                .Select(s => new RasterColor(255, (int)(s[0] / s[3]), (int)(s[1] / s[3]), (int)(s[2] / s[3]))).ToArray();
        }

        public static Bitmap ToIndexed(Bitmap argb, int bitsPerPixel, RasterColor[] palette, RasterColor? transparent)
        {
            int w = argb.Width, h = argb.Height;
            int[] px = ReadArgb(argb);
            PixelFormat fmt = bitsPerPixel == 1 ? PixelFormat.Format1bppIndexed : bitsPerPixel == 4 ? PixelFormat.Format4bppIndexed : PixelFormat.Format8bppIndexed;
            int count = 1 << (bitsPerPixel == 1 ? 1 : bitsPerPixel == 4 ? 4 : 8);
            if (bitsPerPixel == 1) palette = new[] { new RasterColor(255, 0, 0, 0), new RasterColor(255, 255, 255, 255) };
            else if (palette == null || palette.Length == 0 || palette.Length > count) palette = BuildPalette(px, count);

            var bmp = new Bitmap(w, h, fmt);
            ColorPalette pal = bmp.Palette;
            for (int i = 0; i < pal.Entries.Length; i++)
            {
                Color c = i < palette.Length ? palette[i].ToColor() : Color.Black;
                if (transparent.HasValue && c.R == transparent.Value.R && c.G == transparent.Value.G && c.B == transparent.Value.B)
                    c = Color.FromArgb(0, c);
                pal.Entries[i] = c;
            }
            bmp.Palette = pal;

            BitmapData d = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, fmt);
            try
            {
                byte[] row = new byte[d.Stride];
                var cache = new Dictionary<int, int>();
                for (int y = 0; y < h; y++)
                {
                    Array.Clear(row, 0, row.Length);
                    for (int x = 0; x < w; x++)
                    {
                        int c = px[y * w + x];
                        int idx;
                        if (bitsPerPixel == 1) idx = Luminance(c) >= 128 ? 1 : 0;
                        else if (!cache.TryGetValue(c & 0xFFFFFF, out idx)) cache[c & 0xFFFFFF] = idx = Nearest(palette, c);
                        if (bitsPerPixel == 1) row[x >> 3] |= (byte)(idx << (7 - (x & 7)));
                        else if (bitsPerPixel == 4) row[x >> 1] |= (byte)(idx << ((x & 1) == 0 ? 4 : 0));
                        else row[x] = (byte)idx;
                    }
                    Marshal.Copy(row, 0, d.Scan0 + y * d.Stride, d.Stride);
                }
            }
            finally { bmp.UnlockBits(d); }
            return bmp;
        }

        private static int Nearest(RasterColor[] palette, int c)
        {
            int r = (c >> 16) & 0xFF, g = (c >> 8) & 0xFF, b = c & 0xFF;
            int best = 0, bestD = int.MaxValue;
            for (int i = 0; i < palette.Length; i++)
            {
                int dr = palette[i].R - r, dg = palette[i].G - g, db = palette[i].B - b;
                int dist = dr * dr + dg * dg + db * db;
                if (dist < bestD) { bestD = dist; best = i; }
            }
            return best;
        }
    }
}
