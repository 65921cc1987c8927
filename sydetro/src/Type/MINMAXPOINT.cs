/*
 * Holds a minimum and maximum point, their bounding rectangle and left and top spacing, in a float
 * drawing form and a double WPF form.
 */
using System;
using System.Linq;
using System.Windows;
using System.Drawing;

namespace sydetro.Type
{
    public class MinMaxPointF
    {
        public PointF Min;
        public PointF Max;
        public RectangleF Rect;
        public float LeftSpace = 0;
        public float TopSpace = 0;

        public MinMaxPointF()
        {
        }

        public MinMaxPointF(PointF _Min, PointF _Max)
        {
            Min = _Min;
            Max = _Max;

            // The rectangle is normalized, so swapped corners still give a positive size: Min
            // (5,8) and Max (1,2) give X=1, Y=2, width 4 and height 6.
            Rect = new RectangleF(Math.Min(Min.X, Max.X), Math.Min(Min.Y, Max.Y), Math.Abs(Max.X - Min.X), Math.Abs(Max.Y - Min.Y));

        }
    }

    /// <summary>
    /// Has no constructor, so Rect is not computed from Min and Max here.
    /// </summary>
    public class MinMaxPointD
    {
        public System.Windows.Point Min;
        public System.Windows.Point Max;
        public System.Windows.Rect Rect;
        public double LeftSpace = 0;
        public double TopSpace = 0;
    }
}
