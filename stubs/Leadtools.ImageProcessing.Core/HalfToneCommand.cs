// Stand-in for LEADTOOLS' HalfToneCommand: turns the image into a 1 bpp black and white halftone
// by ordered dithering with a Bayer matrix of 2^Dimension cells, turned by Angle hundredths of a
// degree.
using System;
using System.Drawing;
using Leadtools.ImageProcessing;

namespace Leadtools.ImageProcessing.Core
{
    public enum HalfToneCommandType
    {
        View = 1,
    }

    public class HalfToneCommand : RasterCommand
    {
        public int Angle { get; set; }
        public int Dimension { get; set; } = 2;
        /// <summary>
        /// Type is not read in this stub; LEADTOOLS chooses the halftone method by it.
        /// </summary>
        public HalfToneCommandType Type { get; set; } = HalfToneCommandType.View;

        public override void Run(RasterImage image)
        {
            int n = 1 << Math.Max(1, Math.Min(4, Dimension));
            int[,] bayer = Bayer(n);
            double rad = Angle / 100.0 * Math.PI / 180;
            double cos = Math.Cos(rad), sin = Math.Sin(rad);

            Bitmap bmp = image.Bitmap;
            int w = bmp.Width, h = bmp.Height;
            int[] px = Depth.ReadArgb(bmp);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int i = y * w + x;
                    int u = ((int)Math.Floor(x * cos + y * sin) % n + n) % n;
                    int v = ((int)Math.Floor(-x * sin + y * cos) % n + n) % n;
                    double threshold = (bayer[v, u] + 0.5) * 255.0 / (n * n);
                    px[i] = Depth.Luminance(px[i]) > threshold ? unchecked((int)0xFFFFFFFF) : unchecked((int)0xFF000000);
                }
            Depth.WriteArgb(bmp, px);
            image.BitsPerPixel = 1;
            image.SetPalette(new[] { new RasterColor(255, 0, 0, 0), new RasterColor(255, 255, 255, 255) });
        }

        private static int[,] Bayer(int n)
        {
            int[,] m = { { 0 } };
            for (int size = 1; size < n; size *= 2)
            {
                var next = new int[size * 2, size * 2];
                for (int y = 0; y < size; y++)
                    for (int x = 0; x < size; x++)
                    {
                        int b = 4 * m[y, x];
                        next[y, x] = b;
                        next[y, x + size] = b + 2;
                        next[y + size, x] = b + 3;
                        next[y + size, x + size] = b + 1;
                    }
                m = next;
            }
            return m;
        }
    }
}
