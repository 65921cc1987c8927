/*
 * Holds the appearance settings for a performance chart: gradient colors, grid and zero-line pens,
 * max/min labels and the value range. Every setter raises PropertyChanged only when the value
 * changes. Edits made inside a current pen are forwarded as this object's own change, with a
 * chartPen+ prefix. Each pen has a fixed default copy used by the ShouldSerialize and Reset
 * methods, and the range setters keep the minimum strictly below the maximum.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace sydetro.Type
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PerformanceChartStyle : PropertyChangeTrackingObject
    {
        /// <summary>
        /// These are the reference values for ShouldSerialize and Reset; nothing subscribes to
        /// them, so editing them raises nothing here.
        /// </summary>
        readonly PerformanceChartPen defaultHorizontalGridPen;
        readonly PerformanceChartPen defaultVerticalGridPen;
        readonly PerformanceChartPen defaultZeroLinePen;
        PerformanceChartPen horizontalGridPen;
        PerformanceChartPen verticalGridPen;
        PerformanceChartPen zeroLinePen;
        Color backgroundColorTop = Color.YellowGreen;
        Color backgroundColorBottom = Color.DarkOliveGreen;
        Color maxMinValueColor = Color.DarkGreen;
        string fmtMaxMinValues = null;

        bool showVerticalGridLines = true;
        bool showHorizontalGridLines = true;
        bool antiAliasing = true;
        bool showMaxMinValues = true;

        decimal maxValue = 100;
        decimal minValue = 0;

        public PerformanceChartStyle()
        {
            // Each default starts from the system highlight pen and is then recolored, so its own
            // inner defaults remain the highlight values.
            defaultHorizontalGridPen = new PerformanceChartPen();
            defaultHorizontalGridPen.Color = Color.DarkOliveGreen;
            defaultHorizontalGridPen.DashStyle = DashStyle.Solid;

            defaultVerticalGridPen = new PerformanceChartPen();
            defaultVerticalGridPen.Color = Color.DarkOliveGreen;
            defaultVerticalGridPen.DashStyle = DashStyle.Solid;

            defaultZeroLinePen = new PerformanceChartPen();
            defaultZeroLinePen.Color = Color.LightSteelBlue;
            defaultZeroLinePen.DashStyle = DashStyle.Dash;

            // The copy constructor reads the default's current pen, so each working pen starts
            // equal to its default and takes the recolored values as its own reset target.
            // Resetting Color on horizontalGridPen therefore gives DarkOliveGreen, not the
            // highlight color.
            horizontalGridPen = new PerformanceChartPen(defaultHorizontalGridPen);
            verticalGridPen = new PerformanceChartPen(defaultVerticalGridPen);
            zeroLinePen = new PerformanceChartPen(defaultZeroLinePen);
            // Only the working pens are subscribed, which is how an edit such as
            // HorizontalGridPen.Width = 2 reaches listeners of the style.
            horizontalGridPen.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
            verticalGridPen.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
            zeroLinePen.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool AntiAliasing
        {
            get { return antiAliasing; }
            set
            {
                // The equality guard keeps repeated assignment of the same value from raising an
                // event; the other simple setters follow the same pattern.
                if (antiAliasing != value)
                {
                    antiAliasing = value;
                    OnPropertyChanged("AntiAliasing");
                }
            }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool ShowHorizontalGridLines
        {
            get { return showHorizontalGridLines; }
            set
            {
                if (showHorizontalGridLines != value)
                {
                    showHorizontalGridLines = value;
                    OnPropertyChanged("ShowHorizontalGridLines");
                }
            }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool ShowMaxMinValues
        {
            get { return showMaxMinValues; }
            set
            {
                if (showMaxMinValues != value)
                {
                    showMaxMinValues = value;
                    OnPropertyChanged("ShowMaxMinValues");
                }
            }
        }

        [Category("Appearance"), DefaultValue(true)]
        public bool ShowVerticalGridLines
        {
            get { return showVerticalGridLines; }
            set
            {
                if (showVerticalGridLines != value)
                {
                    showVerticalGridLines = value;
                    OnPropertyChanged("ShowVerticalGridLines");
                }
            }
        }

        /// <summary>
        /// These pen properties are read-only; Content serialization makes the designer write the
        /// pen's own properties instead of replacing the object.
        /// </summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PerformanceChartPen HorizontalGridPen { get { return horizontalGridPen; } }
        public bool ShouldSerializeHorizontalGridPen()
        {
            if (HorizontalGridPen == null)
                return false;
            // Equality compares color, dash style and width, so a pen that was edited and then set
            // back to its default values is not serialized.
            return !HorizontalGridPen.Equals(defaultHorizontalGridPen);
        }
        /// <summary>
        /// The new pen gets the same PropertyChanged handler, so later edits to it are still passed
        /// on. A change event is raised for the reset itself.
        /// </summary>
        public void ResetHorizontalGridPen()
        {
            // A new object replaces the old one, so a reference obtained earlier from
            // HorizontalGridPen is no longer what the property returns.
            horizontalGridPen = new PerformanceChartPen(defaultHorizontalGridPen);
            horizontalGridPen.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
            OnPropertyChanged("HorizontalGridPen");
        }


        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PerformanceChartPen VerticalGridPen { get { return verticalGridPen; } }
        public bool ShouldSerializeVerticalGridPen()
        {
            if (VerticalGridPen == null)
                return false;
            return !VerticalGridPen.Equals(defaultVerticalGridPen);
        }
        /// <summary>
        /// Same as ResetHorizontalGridPen: the replacement pen is wired up for change events.
        /// </summary>
        public void ResetVerticalGridPen()
        {
            verticalGridPen = new PerformanceChartPen(defaultVerticalGridPen);
            verticalGridPen.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
            OnPropertyChanged("VerticalGridPen");
        }

        [DefaultValue(typeof(Color), "YellowGreen")]
        public Color BackgroundColorTop
        {
            get { return backgroundColorTop; }
            set
            {
                if (backgroundColorTop != value)
                {
                    backgroundColorTop = value;
                    OnPropertyChanged("BackgroundColorTop");
                }
            }
        }

        [DefaultValue(typeof(Color), "DarkOliveGreen")]
        public Color BackgroundColorBottom
        {
            get { return backgroundColorBottom; }
            set
            {
                if (backgroundColorBottom != value)
                {
                    backgroundColorBottom = value;
                    OnPropertyChanged("BackgroundColorBottom");
                }
            }
        }

        /// <summary>
        /// The comparison ignores case, so changing only the letter case keeps the old string. A
        /// change event is raised.
        /// </summary>
        [DefaultValue(""), Category("Appearance"), Description("Format string to be applied to the maximum and minimum chart values.")]
        public string FormatMaxMinValues
        {
            // Null reads as empty, matching the default attribute. The setter compares against the
            // raw field, and a null string compares below every string. So the first assignment of
            // an empty string to a null field still stores it and raises an event.
            get { return fmtMaxMinValues ?? string.Empty; }
            set
            {
                if (string.Compare(fmtMaxMinValues, value, true, CultureInfo.InvariantCulture) != 0)
                {
                    fmtMaxMinValues = value;
                    OnPropertyChanged("FormatMaxMinValues");
                }
            }
        }

        [DefaultValue(typeof(Color), "DarkGreen")]
        public Color MaxMinValueColor
        {
            get { return maxMinValueColor; }
            set
            {
                if (maxMinValueColor != value)
                {
                    maxMinValueColor = value;
                    OnPropertyChanged("MaxMinValueColor");
                }
            }
        }

        [DefaultValue(typeof(decimal), "100"), Category("Appearance"), Description("Maximum chart value")]
        public decimal MaximumValue
        {
            get { return maxValue; }
            set
            {
                // Keeps the maximum above the minimum: with minimum 0, setting -5 or 0 stores 1.
                if (value <= minValue)
                    value = minValue + decimal.One;
                if (maxValue != value)
                {
                    maxValue = value;
                    OnPropertyChanged("MaximumValue");
                }
            }
        }

        [DefaultValue(typeof(decimal), "0"), Category("Appearance"), Description("Minimum chart value")]
        public decimal MinimumValue
        {
            get { return minValue; }
            set
            {
                // Mirrors the maximum rule: with maximum 100, setting 100 or 150 stores 99.
                // Neither setter moves the other bound.
                if (value >= maxValue)
                    value = maxValue - decimal.One;
                if (minValue != value)
                {
                    minValue = value;
                    OnPropertyChanged("MinimumValue");
                }
            }
        }

        public override string ToString()
        {
            // Returns fixed text regardless of the settings, unlike PerformanceChartPen.ToString.
            return "PerformanceChartStyle";
        }

        /// <summary>
        /// Only pen senders are forwarded. The name is the pen's property with a prefix, for
        /// example chartPen+Color. It is the same for all three pens, so the name alone does not
        /// tell which pen changed.
        /// </summary>
        void chartPen_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PerformanceChartPen pen = sender as PerformanceChartPen;
            if (pen == null)
                return;
            OnPropertyChanged("chartPen+" + e.PropertyName);
        }
    }
}
