/*
 * Wraps a GDI+ pen as an expandable designer property. Color, dash style and width live in fields
 * that are mirrored onto a working pen. A separate pen keeps the starting values for the
 * ShouldSerialize and Reset pairs. Each setter changes state and raises PropertyChanged only when
 * the value actually differs.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace sydetro.Type
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PerformanceChartPen : PropertyChangeTrackingObject
    {
        /// <summary>
        /// Both internal pens are new objects built from the argument's values, so later edits
        /// never touch the passed pen, and edits to the working pen never touch the defaults.
        /// </summary>
        public PerformanceChartPen(System.Drawing.Pen pen)
        {
            color = pen.Color;
            dashStyle = pen.DashStyle;
            width = pen.Width;

            defaultPen = new Pen(color, width);
            defaultPen.DashStyle = dashStyle;

            this.pen = (Pen)defaultPen.Clone();
        }
        /// <summary>
        /// Takes the other instance's current values, not its defaults, so those become this copy's
        /// defaults.
        /// </summary>
        public PerformanceChartPen(PerformanceChartPen seriePen)
            : this(seriePen.Pen)
        { }
        public PerformanceChartPen()
            : this(System.Drawing.SystemPens.Highlight)
        { }

        readonly Pen defaultPen;
        Pen pen;
        Color color;
        [NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(ColorConverter))]
        public Color Color
        {
            get { return color; }
            set
            {
                if (color != value)
                {
                    color = value;
                    pen.Color = value;
                    OnPropertyChanged("Color");
                }
            }
        }
        /// <summary>
        /// Serialize only when the value differs from the starting one; Reset goes through the
        /// setter, so a real change still raises the event.
        /// </summary>
        public bool ShouldSerializeColor() { return !defaultPen.Color.Equals(Color); }
        public void ResetColor() { Color = defaultPen.Color; }

        DashStyle dashStyle;
        [NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
        public DashStyle DashStyle
        {
            get { return dashStyle; }
            set
            {
                if (dashStyle != value)
                {
                    dashStyle = value;
                    pen.DashStyle = value;
                    OnPropertyChanged("DashStyle");
                }
            }
        }
        public bool ShouldSerializeDashStyle() { return !defaultPen.DashStyle.Equals(DashStyle); }
        public void ResetDashStyle() { DashStyle = defaultPen.DashStyle; }

        float width;
        [NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
        public float Width
        {
            get { return width; }
            set
            {
                if (width != value)
                {
                    width = value;
                    pen.Width = value;
                    OnPropertyChanged("Width");
                }
            }
        }
        public bool ShouldSerializeWidth() { return !defaultPen.Width.Equals(Width); }
        public void ResetWidth() { Width = defaultPen.Width; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Pen Pen
        {
            get { return pen; }
        }

        public override bool Equals(object obj)
        {
            if (obj is PerformanceChartPen)
            {
                PerformanceChartPen other = obj as PerformanceChartPen;
                // Equality looks at the three values only; which objects hold the pens and what
                // the defaults are do not matter.
                return (Color.Equals(other.Color)
                && DashStyle.Equals(other.DashStyle)
                && Width.Equals(other.Width));
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override string ToString()
        {
            // For example, a red dashed pen of width 2 prints as Red, Dash, 2; unnamed colors use
            // Color.ToString instead.
            return string.Format("{0}, {1}, {2}",
            Color.IsNamedColor ? Color.Name : Color.ToString(),
            DashStyle, Width);
        }
    }
}
