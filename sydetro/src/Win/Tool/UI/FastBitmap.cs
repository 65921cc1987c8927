using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Bitmap held as an array of 32-bit ARGB pixels, so single pixels are read and written
    /// without Bitmap.GetPixel/SetPixel. Cast to Bitmap to draw it.
    /// </summary>
    public class FastBitmap
    {
        /// <summary>
        /// Pixels are stored row by row, so pixel (x, y) is at y * Width + x.
        /// </summary>
        private readonly int[] pixels;
        public readonly int Width;
        public readonly int Height;

        public FastBitmap(Size size)
        {
            Width = size.Width;
            Height = size.Height;
            // A negative product is clamped to 0, and a zero-sized bitmap gets an empty array.
            pixels = new int[Math.Max(0, Width * Height)];
        }

        public FastBitmap(Bitmap source) : this(source.Size)
        {
            if (pixels.Length == 0) return;
            // LockBits converts any source format to 32bpp ARGB, so each int is one pixel.
            BitmapData data = source.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < Height; y++)
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), pixels, y * Width, Width);
            }
            finally
            {
                source.UnlockBits(data);
            }
        }

        public int GetPixel(int x, int y)
        {
            // Only the array bound is checked. With Width 10, GetPixel(12, 0) reads pixel (2, 1)
            // instead of throwing.
            return pixels[y * Width + x];
        }

        public void SetPixel(int x, int y, int argb)
        {
            pixels[y * Width + x] = argb;
        }

        public static explicit operator Bitmap(FastBitmap fb)
        {
            // A Bitmap cannot have a zero side, so an empty FastBitmap becomes a blank 1 x 1
            // bitmap.
            Bitmap bmp = new Bitmap(Math.Max(1, fb.Width), Math.Max(1, fb.Height), PixelFormat.Format32bppArgb);
            if (fb.pixels.Length == 0) return bmp;
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, fb.Width, fb.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < fb.Height; y++)
                    Marshal.Copy(fb.pixels, y * fb.Width, IntPtr.Add(data.Scan0, y * data.Stride), fb.Width);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return bmp;
        }
    }

    /// <summary>
    /// Draws a bitmap warped into any four-corner shape (inverse bilinear mapping, nearest pixel).
    /// </summary>
    public static class QuadDistort
    {
        /// <summary>
        /// Corners in the order top-left, top-right, bottom-right, bottom-left of the source.
        /// Target pixels outside the quad are left as they are.
        /// </summary>
        public static void DrawBitmap(FastBitmap source, Point topLeft, Point topRight, Point bottomRight, Point bottomLeft, FastBitmap target)
        {
            // An empty source draws nothing. Without this, GetPixel would index an empty array.
            if (source.Width == 0 || source.Height == 0) return;
            // The scan is clipped to the target and limited to the quad's bounding box.
            int minX = Math.Max(0, Math.Min(Math.Min(topLeft.X, topRight.X), Math.Min(bottomRight.X, bottomLeft.X)));
            int maxX = Math.Min(target.Width - 1, Math.Max(Math.Max(topLeft.X, topRight.X), Math.Max(bottomRight.X, bottomLeft.X)));
            int minY = Math.Max(0, Math.Min(Math.Min(topLeft.Y, topRight.Y), Math.Min(bottomRight.Y, bottomLeft.Y)));
            int maxY = Math.Min(target.Height - 1, Math.Max(Math.Max(topLeft.Y, topRight.Y), Math.Max(bottomRight.Y, bottomLeft.Y)));

            double ex = topRight.X - topLeft.X, ey = topRight.Y - topLeft.Y;
            double fx = bottomLeft.X - topLeft.X, fy = bottomLeft.Y - topLeft.Y;
            // g is zero when the corners form a parallelogram. For TL(0,0), TR(10,0), BR(10,5),
            // BL(0,5), gx = 0 - 10 + 10 - 0 = 0, so k2 is 0 and Solve takes the linear case.
            double gx = topLeft.X - topRight.X + bottomRight.X - bottomLeft.X, gy = topLeft.Y - topRight.Y + bottomRight.Y - bottomLeft.Y;
            // Relative to topLeft, a point is h = e*u + f*v + g*u*v. Eliminating u gives k2*v*v +
            // k1*v + k0 = 0.
            double k2 = gx * fy - gy * fx;

            for (int y = minY; y <= maxY; y++)
            {
                for (int x = minX; x <= maxX; x++)
                {
                    double hx = x - topLeft.X, hy = y - topLeft.Y;
                    double k1 = (ex * fy - ey * fx) + (hx * gy - hy * gx);
                    double k0 = hx * ey - hy * ex;
                    double u, v;
                    if (!Solve(k2, k1, k0, ex, ey, fx, fy, gx, gy, hx, hy, out u, out v)) continue;
                    // u and v are rounded to the nearest source pixel. u 0.257 on an 11-pixel-wide
                    // source gives (int)(2.57 + 0.5) = 3.
                    int sx = (int)(u * (source.Width - 1) + 0.5);
                    int sy = (int)(v * (source.Height - 1) + 0.5);
                    target.SetPixel(x, y, source.GetPixel(sx, sy));
                }
            }
        }

        private static bool Solve(double k2, double k1, double k0, double ex, double ey, double fx, double fy, double gx, double gy, double hx, double hy, out double u, out double v)
        {
            u = v = 0;
            double[] roots;
            // Below 1e-9 the equation is treated as linear. If k1 is that small as well, the pixel
            // has no unique v and is skipped.
            if (Math.Abs(k2) < 1e-9)
            {
                if (Math.Abs(k1) < 1e-9) return false;
                roots = new double[] { -k0 / k1 };
            }
            else
            {
                double w = k1 * k1 - 4 * k0 * k2;
                if (w < 0) return false;
                w = Math.Sqrt(w);
                roots = new double[] { (-k1 - w) / (2 * k2), (-k1 + w) / (2 * k2) };
            }
            foreach (double r in roots)
            {
                // The first root that gives v and u both inside [0, 1] is used. Points outside the
                // quad find none and are skipped.
                if (r < 0 || r > 1) continue;
                double dx = ex + gx * r, dy = ey + gy * r;
                // The larger of dx and dy is divided by, which keeps the division away from a
                // near-zero denominator.
                double uu = Math.Abs(dx) > Math.Abs(dy) ? (hx - fx * r) / dx : (hy - fy * r) / dy;
                if (uu < 0 || uu > 1) continue;
                u = uu;
                v = r;
                return true;
            }
            return false;
        }
    }
}
