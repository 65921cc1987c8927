/*
 * Plain result holders for image color work. They hold the image size with a color count, an
 * average and a three-dimensional byte array of colors; counts of total, transparent and colored
 * pixels; and, for one target color, a match count, range and percentage.
 */
using System.Drawing.Drawing2D;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class ImageColorInfo
    {
        public int Width;
        public int Height;
        public int ColorCount;
        public float ColorAverage;
        public byte[,,] Colors;
    }

    public class HaveColorCount
    {
        public int ColorCount = 0;
        public int TotalPixelCount;
        public int TransParentCount;
        public int ColorPixelCount;
    }
    public class ImageColorCount
    {
        public Color TargetColor;
        public Int32 ColorCount;
        public Int32 Range;
        public Int32 TotalPixelCount;
        public Int32 ColorPixelCount;
        public double Percent;
    }
}
