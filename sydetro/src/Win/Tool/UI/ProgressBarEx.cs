/*
 * Types for an extended progress bar: a value-changed handler, the bar style and the gradient fill
 * directions.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public delegate void BarValueChanged(object sender, EventArgs e);
    public enum BarType { Static, Progressbar, Animated };
    public enum GradientMode { Vertical, VerticalCenter, Horizontal, HorizontalCenter, Diagonal };
}
