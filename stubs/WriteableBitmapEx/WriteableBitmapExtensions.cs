// Stand-in for WriteableBitmapEx (WPF): BitmapFactory.New, BitmapContext and the WriteableBitmap
// drawing methods the program calls (pixels, lines, rectangles, ellipses, Bezier and cardinal
// curves, polylines, polygons, quads, triangles). Each call locks the bitmap and draws into its
// 32-bit back buffer (premultiplied for Pbgra32); shapes are clipped to the bitmap.
using System.Collections.Generic;

namespace System.Windows.Media.Imaging
{
    public static class BitmapFactory
    {
        /// <summary>A blank 96 dpi Pbgra32 bitmap.</summary>
        public static WriteableBitmap New(int pixelWidth, int pixelHeight) =>
            new WriteableBitmap(Math.Max(pixelWidth, 1), Math.Max(pixelHeight, 1), 96, 96, PixelFormats.Pbgra32, null);
    }

    /// <summary>Holds the bitmap locked until disposed.</summary>
    public struct BitmapContext : IDisposable
    {
        readonly WriteableBitmap bitmap;
        public BitmapContext(WriteableBitmap bitmap) { this.bitmap = bitmap; bitmap.Lock(); }
        /// <summary>
        /// This only unlocks and marks no dirty rect, so pixels written straight through the
        /// context may not show. WriteableBitmapEx's own context marks the bitmap dirty when it is
        /// last disposed.
        /// </summary>
        public void Dispose() => bitmap?.Unlock();
    }

    public static class WriteableBitmapExtensions
    {
        public static BitmapContext GetBitmapContext(this WriteableBitmap bmp) => new BitmapContext(bmp);

        /// <summary>The locked back buffer of a bitmap, written a pixel at a time.</summary>
        unsafe sealed class Surface : IDisposable
        {
            readonly WriteableBitmap bmp;
            readonly int* pixels;
            readonly int stride;
            readonly bool premultiplied;
            public readonly int Width, Height;

            public Surface(WriteableBitmap bmp)
            {
                this.bmp = bmp;
                bmp.Lock();
                pixels = (int*)bmp.BackBuffer;
                stride = bmp.BackBufferStride / 4;
                Width = bmp.PixelWidth; Height = bmp.PixelHeight;
                premultiplied = bmp.Format == PixelFormats.Pbgra32;
            }

            public int ToInt(Color c)
            {
                if (!premultiplied || c.A == 255) return c.A << 24 | c.R << 16 | c.G << 8 | c.B;
                return c.A << 24 | (c.R * c.A / 255) << 16 | (c.G * c.A / 255) << 8 | c.B * c.A / 255;
            }

            public void Set(int x, int y, int color)
            {
                if (x >= 0 && y >= 0 && x < Width && y < Height) pixels[y * stride + x] = color;
            }

            /// <summary>Blends a colour over the pixel with the given coverage (0..1).</summary>
            public void Blend(int x, int y, Color c, double coverage)
            {
                if (x < 0 || y < 0 || x >= Width || y >= Height) return;
                int a = (int)(c.A * coverage);
                int src = a << 24 | (c.R * a / 255) << 16 | (c.G * a / 255) << 8 | c.B * a / 255;
                int dst = pixels[y * stride + x], inv = 255 - a;
                int r = 0;
                for (int shift = 0; shift < 32; shift += 8)
                    r |= Math.Min(255, ((src >> shift) & 0xFF) + ((dst >> shift) & 0xFF) * inv / 255) << shift;
                pixels[y * stride + x] = r;
            }

            public void Span(int y, int x1, int x2, int color)
            {
                if (y < 0 || y >= Height) return;
                if (x1 > x2) { var t = x1; x1 = x2; x2 = t; }
                x1 = Math.Max(x1, 0); x2 = Math.Min(x2, Width - 1);
                for (int x = x1; x <= x2; x++) pixels[y * stride + x] = color;
            }

            public void Fill(int color)
            {
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++) pixels[y * stride + x] = color;
            }

            public void Dispose()
            {
                bmp.AddDirtyRect(new Int32Rect(0, 0, Width, Height));
                bmp.Unlock();
            }
        }

        static void Draw(WriteableBitmap bmp, Action<Surface> draw)
        {
            using (var s = new Surface(bmp)) draw(s);
        }

        // ---- basic ----

        public static void Clear(this WriteableBitmap bmp) => Draw(bmp, s => s.Fill(0));
        public static void SetPixel(this WriteableBitmap bmp, int x, int y, Color color) => Draw(bmp, s => s.Set(x, y, s.ToInt(color)));

        // ---- lines ----

        static void Bresenham(Surface s, int x1, int y1, int x2, int y2, int c)
        {
            int dx = Math.Abs(x2 - x1), dy = -Math.Abs(y2 - y1), sx = x1 < x2 ? 1 : -1, sy = y1 < y2 ? 1 : -1, err = dx + dy;
            while (true)
            {
                s.Set(x1, y1, c);
                if (x1 == x2 && y1 == y2) break;
                int e2 = 2 * err;
                if (e2 >= dy) { err += dy; x1 += sx; }
                if (e2 <= dx) { err += dx; y1 += sy; }
            }
        }

        static void Polyline(Surface s, IList<int> points, int c, bool close)
        {
            int n = points.Count / 2;
            for (int i = 0; i + 1 < n; i++) Bresenham(s, points[2 * i], points[2 * i + 1], points[2 * i + 2], points[2 * i + 3], c);
            if (close && n > 1) Bresenham(s, points[2 * n - 2], points[2 * n - 1], points[0], points[1], c);
        }

        public static void DrawLine(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) => Draw(bmp, s => Bresenham(s, x1, y1, x2, y2, s.ToInt(color)));
        public static void DrawLineBresenham(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) => Draw(bmp, s => Bresenham(s, x1, y1, x2, y2, s.ToInt(color)));

        /// <summary>A line by digital differential analysis: equal steps along the longer axis.</summary>
        public static void DrawLineDDA(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) => Draw(bmp, s =>
        {
            int c = s.ToInt(color), steps = Math.Max(Math.Abs(x2 - x1), Math.Abs(y2 - y1));
            double x = x1, y = y1, ix = steps == 0 ? 0 : (x2 - x1) / (double)steps, iy = steps == 0 ? 0 : (y2 - y1) / (double)steps;
            for (int i = 0; i <= steps; i++, x += ix, y += iy) s.Set((int)Math.Round(x), (int)Math.Round(y), c);
        });

        /// <summary>An anti-aliased line (Xiaolin Wu): each step covers two pixels in proportion.</summary>
        public static void DrawLineAa(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) => Draw(bmp, s =>
        {
            bool steep = Math.Abs(y2 - y1) > Math.Abs(x2 - x1);
            if (steep) { (x1, y1) = (y1, x1); (x2, y2) = (y2, x2); }
            if (x1 > x2) { (x1, x2) = (x2, x1); (y1, y2) = (y2, y1); }
            double gradient = x2 == x1 ? 1 : (y2 - y1) / (double)(x2 - x1), y = y1;
            for (int x = x1; x <= x2; x++, y += gradient)
            {
                int iy = (int)Math.Floor(y);
                double f = y - iy;
                if (steep) { s.Blend(iy, x, color, 1 - f); s.Blend(iy + 1, x, color, f); }
                else { s.Blend(x, iy, color, 1 - f); s.Blend(x, iy + 1, color, f); }
            }
        });

        public static void DrawPolyline(this WriteableBitmap bmp, int[] points, Color color) => Draw(bmp, s => Polyline(s, points, s.ToInt(color), false));

        // ---- rectangles, quads, triangles ----

        /// <summary>The outline of the rectangle from (x1, y1) up to, not including, (x2, y2), as FillRectangle covers it.</summary>
        public static void DrawRectangle(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) =>
            Draw(bmp, s => Polyline(s, new[] { x1, y1, x2 - 1, y1, x2 - 1, y2 - 1, x1, y2 - 1 }, s.ToInt(color), true));

        public static void FillRectangle(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) => Draw(bmp, s =>
        {
            int c = s.ToInt(color);
            for (int y = Math.Min(y1, y2); y < Math.Max(y1, y2); y++) s.Span(y, Math.Min(x1, x2), Math.Max(x1, x2) - 1, c);
        });

        public static void DrawQuad(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, Color color) =>
            Draw(bmp, s => Polyline(s, new[] { x1, y1, x2, y2, x3, y3, x4, y4 }, s.ToInt(color), true));
        public static void FillQuad(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, Color color) =>
            FillPolygon(bmp, new[] { x1, y1, x2, y2, x3, y3, x4, y4 }, color);

        public static void DrawTriangle(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, int x3, int y3, Color color) =>
            Draw(bmp, s => Polyline(s, new[] { x1, y1, x2, y2, x3, y3 }, s.ToInt(color), true));
        public static void FillTriangle(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, int x3, int y3, Color color) =>
            FillPolygon(bmp, new[] { x1, y1, x2, y2, x3, y3 }, color);

        // ---- polygons ----

        /// <summary>Fills a polygon (x,y pairs; closed by itself) by scan lines with the even-odd rule.</summary>
        public static void FillPolygon(this WriteableBitmap bmp, int[] points, Color color) => Draw(bmp, s => FillPolygon(s, points, s.ToInt(color)));

        static void FillPolygon(Surface s, IList<int> p, int c)
        {
            int n = p.Count / 2;
            if (n < 3) return;
            int top = int.MaxValue, bottom = int.MinValue;
            for (int i = 0; i < n; i++) { top = Math.Min(top, p[2 * i + 1]); bottom = Math.Max(bottom, p[2 * i + 1]); }
            top = Math.Max(top, 0); bottom = Math.Min(bottom, s.Height - 1);
            var xs = new List<int>();
            for (int y = top; y <= bottom; y++)
            {
                xs.Clear();
                double yc = y + 0.5;
                for (int i = 0, j = n - 1; i < n; j = i++)
                {
                    double xi = p[2 * i], yi = p[2 * i + 1], xj = p[2 * j], yj = p[2 * j + 1];
                    if ((yi <= yc) != (yj <= yc)) xs.Add((int)Math.Round(xi + (yc - yi) * (xj - xi) / (yj - yi)));
                }
                xs.Sort();
                for (int k = 0; k + 1 < xs.Count; k += 2) s.Span(y, xs[k], xs[k + 1], c);
            }
        }

        // ---- ellipses ----

        static List<int> EllipsePoints(int xc, int yc, int xr, int yr)
        {
            var pts = new List<int>();
            int segments = Math.Max(16, (int)(Math.PI * (Math.Abs(xr) + Math.Abs(yr))));
            for (int i = 0; i < segments; i++)
            {
                double a = 2 * Math.PI * i / segments;
                pts.Add(xc + (int)Math.Round(xr * Math.Cos(a)));
                pts.Add(yc + (int)Math.Round(yr * Math.Sin(a)));
            }
            return pts;
        }

        /// <summary>
        /// The outline is a closed polygon of at least 16 chords, not WriteableBitmapEx's
        /// incremental ellipse outline, so edge pixels can differ.
        /// </summary>
        public static void DrawEllipse(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) =>
            DrawEllipseCentered(bmp, (x1 + x2) / 2, (y1 + y2) / 2, Math.Abs(x2 - x1) / 2, Math.Abs(y2 - y1) / 2, color);
        public static void FillEllipse(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color) =>
            FillEllipseCentered(bmp, (x1 + x2) / 2, (y1 + y2) / 2, Math.Abs(x2 - x1) / 2, Math.Abs(y2 - y1) / 2, color);

        /// <summary>An ellipse around (xc, yc) with radii xr and yr.</summary>
        public static void DrawEllipseCentered(this WriteableBitmap bmp, int xc, int yc, int xr, int yr, Color color) =>
            Draw(bmp, s => Polyline(s, EllipsePoints(xc, yc, xr, yr), s.ToInt(color), true));
        public static void FillEllipseCentered(this WriteableBitmap bmp, int xc, int yc, int xr, int yr, Color color) => Draw(bmp, s =>
        {
            int c = s.ToInt(color);
            xr = Math.Abs(xr); yr = Math.Abs(yr);
            for (int dy = -yr; dy <= yr; dy++)
            {
                int half = yr == 0 ? xr : (int)Math.Round(xr * Math.Sqrt(1 - dy * dy / (double)(yr * yr)));
                s.Span(yc + dy, xc - half, xc + half, c);
            }
        });

        // ---- Bezier and cardinal curves ----

        static void AddBezier(List<int> pts, double x1, double y1, double cx1, double cy1, double cx2, double cy2, double x2, double y2)
        {
            double len = Math.Abs(cx1 - x1) + Math.Abs(cy1 - y1) + Math.Abs(cx2 - cx1) + Math.Abs(cy2 - cy1) + Math.Abs(x2 - cx2) + Math.Abs(y2 - cy2);
            int steps = Math.Max(2, (int)(len / 4));
            for (int i = pts.Count == 0 ? 0 : 1; i <= steps; i++)
            {
                double t = i / (double)steps, u = 1 - t;
                double a = u * u * u, b = 3 * u * u * t, c = 3 * u * t * t, d = t * t * t;
                pts.Add((int)Math.Round(a * x1 + b * cx1 + c * cx2 + d * x2));
                pts.Add((int)Math.Round(a * y1 + b * cy1 + c * cy2 + d * y2));
            }
        }

        /// <summary>Points of the Bezier segments: start, then (control1, control2, end) per segment.</summary>
        static List<int> Beziers(int[] p)
        {
            var pts = new List<int>();
            for (int i = 0; i + 7 < p.Length; i += 6) AddBezier(pts, p[i], p[i + 1], p[i + 2], p[i + 3], p[i + 4], p[i + 5], p[i + 6], p[i + 7]);
            return pts;
        }

        public static void DrawBezier(this WriteableBitmap bmp, int x1, int y1, int cx1, int cy1, int cx2, int cy2, int x2, int y2, Color color) =>
            DrawBeziers(bmp, new[] { x1, y1, cx1, cy1, cx2, cy2, x2, y2 }, color);
        public static void DrawBeziers(this WriteableBitmap bmp, int[] points, Color color) => Draw(bmp, s => Polyline(s, Beziers(points), s.ToInt(color), false));
        public static void FillBeziers(this WriteableBitmap bmp, int[] points, Color color) => Draw(bmp, s => FillPolygon(s, Beziers(points), s.ToInt(color)));

        /// <summary>A cardinal spline through the points (x,y pairs); tension 0 gives straight lines.</summary>
        static List<int> Cardinal(int[] p, float tension, bool closed)
        {
            var pts = new List<int>();
            int n = p.Length / 2;
            if (n < 2) return pts;
            double X(int i) => p[2 * (closed ? (i % n + n) % n : Math.Max(0, Math.Min(n - 1, i)))];
            double Y(int i) => p[2 * (closed ? (i % n + n) % n : Math.Max(0, Math.Min(n - 1, i))) + 1];
            double k = tension / 3.0;
            for (int i = 0; i < (closed ? n : n - 1); i++)
                AddBezier(pts, X(i), Y(i), X(i) + k * (X(i + 1) - X(i - 1)), Y(i) + k * (Y(i + 1) - Y(i - 1)),
                    X(i + 1) - k * (X(i + 2) - X(i)), Y(i + 1) - k * (Y(i + 2) - Y(i)), X(i + 1), Y(i + 1));
            return pts;
        }

        public static void DrawCurve(this WriteableBitmap bmp, int[] points, float tension, Color color) => Draw(bmp, s => Polyline(s, Cardinal(points, tension, false), s.ToInt(color), false));
        public static void FillCurve(this WriteableBitmap bmp, int[] points, float tension, Color color) => Draw(bmp, s => FillPolygon(s, Cardinal(points, tension, false), s.ToInt(color)));
        public static void DrawCurveClosed(this WriteableBitmap bmp, int[] points, float tension, Color color) => Draw(bmp, s => Polyline(s, Cardinal(points, tension, true), s.ToInt(color), true));
        public static void FillCurveClosed(this WriteableBitmap bmp, int[] points, float tension, Color color) => Draw(bmp, s => FillPolygon(s, Cardinal(points, tension, true), s.ToInt(color)));
    }
}
