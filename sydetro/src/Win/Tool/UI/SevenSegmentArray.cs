using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// A row of ArrayCount seven-segment digits that shows Value, one character per digit from the
    /// left. Lit segments use ColorLight, unlit ones ColorDark; a '.' lights the decimal point of the
    /// digit before it.
    /// </summary>
    public class SevenSegmentArray : UserControl
    {
        // Segments a..g as bits 0..6
        private static readonly Dictionary<char, int> SegmentMap = new Dictionary<char, int>
        {
            { '0', 0x3F }, { '1', 0x06 }, { '2', 0x5B }, { '3', 0x4F }, { '4', 0x66 },
            { '5', 0x6D }, { '6', 0x7D }, { '7', 0x07 }, { '8', 0x7F }, { '9', 0x6F },
            { '-', 0x40 }, { ' ', 0x00 }
        };

        private int arrayCount = 1;
        private Color colorBackground = Color.Black;
        private Color colorDark = Color.DimGray;
        private Color colorLight = Color.Red;
        private bool decimalShow = true;
        private Padding elementPadding = new Padding(4);
        private int elementWidth = 10;
        private float italicFactor = 0.0F;
        private string value = "";

        public SevenSegmentArray()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Kept at 1 or more, which keeps the cell width division in OnPaint from dividing by zero.
        /// </summary>
        [DefaultValue(1)]
        public int ArrayCount { get { return arrayCount; } set { arrayCount = Math.Max(1, value); Invalidate(); } }
        public Color ColorBackground { get { return colorBackground; } set { colorBackground = value; Invalidate(); } }
        public Color ColorDark { get { return colorDark; } set { colorDark = value; Invalidate(); } }
        public Color ColorLight { get { return colorLight; } set { colorLight = value; Invalidate(); } }
        [DefaultValue(true)]
        public bool DecimalShow { get { return decimalShow; } set { decimalShow = value; Invalidate(); } }
        public Padding ElementPadding { get { return elementPadding; } set { elementPadding = value; Invalidate(); } }
        /// <summary>
        /// Thickness of one segment in pixels.
        /// </summary>
        [DefaultValue(10)]
        public int ElementWidth { get { return elementWidth; } set { elementWidth = Math.Max(1, value); Invalidate(); } }
        /// <summary>
        /// Horizontal shear per pixel of height; negative leans the digits to the right.
        /// </summary>
        [DefaultValue(0.0F)]
        public float ItalicFactor { get { return italicFactor; } set { italicFactor = value; Invalidate(); } }
        /// <summary>
        /// Null is stored as an empty string, so OnPaint never iterates a null string.
        /// </summary>
        [DefaultValue("")]
        public string Value { get { return value; } set { this.value = value ?? ""; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(colorBackground);

            // Split Value into digit characters, each with its own decimal point flag.
            List<char> chars = new List<char>();
            List<bool> dots = new List<bool>();
            foreach (char c in value)
            {
                // A separator only flags the previous digit and takes no cell. "3.14" gives digits
                // 3, 1, 4 with the point on 3. A leading separator adds a blank digit, and
                // repeated separators flag the same digit again.
                if (c == '.' || c == ',')
                {
                    if (dots.Count > 0) dots[dots.Count - 1] = true;
                    else { chars.Add(' '); dots.Add(true); }
                }
                else
                {
                    chars.Add(c);
                    dots.Add(false);
                }
            }

            // Cells share the width as a float, so 200 pixels over 3 digits gives 66.67 each.
            float cellW = (float)ClientSize.Width / arrayCount;
            using (SolidBrush dark = new SolidBrush(colorDark))
            using (SolidBrush light = new SolidBrush(colorLight))
            {
                for (int i = 0; i < arrayCount; i++)
                {
                    // Characters beyond ArrayCount are dropped and missing positions are blank.
                    // Characters not in SegmentMap draw with every segment dark.
                    char c = i < chars.Count ? chars[i] : ' ';
                    int bits;
                    if (!SegmentMap.TryGetValue(c, out bits)) bits = 0;
                    bool dot = i < dots.Count && dots[i];
                    DrawDigit(g, i * cellW, cellW, bits, dot, dark, light);
                }
            }
            // Called after drawing so Paint handlers draw over the digits.
            base.OnPaint(e);
        }

        private void DrawDigit(Graphics g, float cellX, float cellW, int bits, bool dot, Brush dark, Brush light)
        {
            float t = elementWidth;
            float x = cellX + elementPadding.Left;
            float y = elementPadding.Top;
            // When the decimal point is shown, one segment thickness is reserved on the right for
            // it.
            float w = cellW - elementPadding.Horizontal - (decimalShow ? t : 0);
            float h = ClientSize.Height - elementPadding.Vertical;
            // If a cell is too small for the segments, that digit is skipped and only the
            // background shows.
            if (w <= t * 2 || h <= t * 3) return;
            float bottom = y + h;

            // Index s matches bit s of SegmentMap: top, upper right, lower right, bottom, lower
            // left, upper left, middle.
            PointF[][] segs = new PointF[7][];
            segs[0] = HSeg(x, x + w, y + t / 2, t);
            segs[1] = VSeg(x + w - t / 2, y, y + h / 2, t);
            segs[2] = VSeg(x + w - t / 2, y + h / 2, y + h, t);
            segs[3] = HSeg(x, x + w, y + h - t / 2, t);
            segs[4] = VSeg(x + t / 2, y + h / 2, y + h, t);
            segs[5] = VSeg(x + t / 2, y, y + h / 2, t);
            segs[6] = HSeg(x, x + w, y + h / 2, t);

            for (int s = 0; s < 7; s++)
            {
                g.FillPolygon((bits & (1 << s)) != 0 ? light : dark, Italic(segs[s], bottom));
            }

            if (decimalShow)
            {
                // The dot sits right of the digit near the bottom, and its corner is sheared so it
                // follows the lean.
                PointF[] p = Italic(new PointF[] { new PointF(x + w + t * 0.2F, bottom - t * 0.8F) }, bottom);
                g.FillEllipse(dot ? light : dark, p[0].X, p[0].Y, t * 0.8F, t * 0.8F);
            }
        }

        /// <summary>
        /// Shifts the given array in place and returns it. Example: factor -0.2 moves a point 100
        /// pixels above bottom 20 pixels to the right.
        /// </summary>
        private PointF[] Italic(PointF[] pts, float bottom)
        {
            // x' = x + f * (y - bottom): the bottom line stays, the top moves by -f * height.
            for (int i = 0; i < pts.Length; i++) pts[i].X += italicFactor * (pts[i].Y - bottom);
            return pts;
        }

        /// <summary>
        /// Six-point hexagon whose pointed ends sit half a thickness plus the gap inside x0 and x1.
        /// </summary>
        private static PointF[] HSeg(float x0, float x1, float cy, float t)
        {
            // A gap of t / 8 (1.25 for t = 10) keeps neighbouring segments from touching.
            float g = t / 8;
            return new PointF[] {
                new PointF(x0 + t / 2 + g, cy), new PointF(x0 + t + g, cy - t / 2), new PointF(x1 - t - g, cy - t / 2),
                new PointF(x1 - t / 2 - g, cy), new PointF(x1 - t - g, cy + t / 2), new PointF(x0 + t + g, cy + t / 2) };
        }

        /// <summary>
        /// Vertical counterpart of HSeg, pointed at y0 and y1.
        /// </summary>
        private static PointF[] VSeg(float cx, float y0, float y1, float t)
        {
            float g = t / 8;
            return new PointF[] {
                new PointF(cx, y0 + t / 2 + g), new PointF(cx + t / 2, y0 + t + g), new PointF(cx + t / 2, y1 - t - g),
                new PointF(cx, y1 - t / 2 - g), new PointF(cx - t / 2, y1 - t - g), new PointF(cx - t / 2, y0 + t + g) };
        }
    }
}
