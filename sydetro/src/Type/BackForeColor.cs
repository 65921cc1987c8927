/*
 * Two plain holders pair foreground, background and border drawing settings: one as Color values
 * starting at Color.Empty, the other as Brush and Pen objects starting null.
 */
using System;
using System.Drawing;

namespace sydetro.Type
{
    public class BackForeColor
    {
        public Color ForeColor = Color.Empty;
        public Color BackColor = Color.Empty;
        public Color Border = Color.Empty;

        public BackForeColor()
        {
        }
    }

    public class BackForeBrush
    {
        public Brush ForeColor = null;
        public Brush BackColor = null;
        public Pen Border = null;

        public BackForeBrush()
        {
        }
    }
}
