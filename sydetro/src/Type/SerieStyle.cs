using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace sydetro.Type
{
    /// <summary>
    /// Implements PerformanceChart serie style.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SerieStyle : PropertyChangeTrackingObject
    {
        #region Fields

        /// <summary>
        /// PerformanceChart default avgLine pen.
        /// </summary>
        private readonly PerformanceChartPen penDefaultAvgLine;

        /// <summary>
        /// PerformanceChart serie avgLine pen.
        /// </summary>
        private PerformanceChartPen penAvgLine;

        /// <summary>
        /// PerformanceChart default serie line pen.
        /// </summary>
        private readonly PerformanceChartPen penDefaultSerieLine;

        /// <summary>
        /// PerformanceChart serie line pen.
        /// </summary>
        private PerformanceChartPen penSerieLine;

        /// <summary>
        /// Flag, that indicates whether to draw average line within the graph.
        /// <see cref="DrawAverageLine"/>
        /// </summary>
        private bool drawAverageLine = true;

        /// <summary>
        /// The format string to apply for maximum and minimum values.
        /// <seealso cref="FormatMaxMinValues"/>
        /// </summary>
        private string fmtMaxMinValues;

        /// <summary>
        /// The format string to apply for average chart value.
        /// <seealso cref="FormatAverageValue"/>
        /// </summary>
        private string fmtAverageValue;

        /// <summary>
        /// Indicates whether average chart value should be shown.
        /// <seealso cref="DrawAverageValue"/>
        /// </summary>
        private bool drawAverageValue = true;

        /// <summary>
        /// Serie description.
        /// </summary>
        private string description;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of a SerieStyle class with the default styles.
        /// </summary>
        public SerieStyle()
        {
            // create the default avgLine pen
            penDefaultAvgLine = new PerformanceChartPen();
            // The defaults stay in readonly fields so that ShouldSerialize and Reset can compare
            // against them and copy from them.
            penDefaultAvgLine.Color = Color.LightGreen;
            penDefaultAvgLine.DashStyle = DashStyle.Solid;

            // create the default serie line pen
            penDefaultSerieLine = new PerformanceChartPen();
            penDefaultSerieLine.Color = Color.White;
            penDefaultSerieLine.DashStyle = DashStyle.Solid;

            // create the serie avgLine pen
            penAvgLine = new PerformanceChartPen(penDefaultAvgLine);

            // create the serie line pen
            penSerieLine = new PerformanceChartPen(penDefaultSerieLine);

            // subscribe to the chart pens PropertyChanged event
            penAvgLine.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
            // Both pens share one handler, which forwards their changes under a "seriePen+"
            // prefix.
            penSerieLine.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the serie average line.
        /// </summary>
        /// <value>
        /// A <see cref="PerformanceChartPen"/> that contains serie average line.
        /// </value>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public PerformanceChartPen AverageLine
        {
            // This returns the live pen, which the designer edits in place and serializes by
            // content.
            get { return penAvgLine; }
            set { }
        }

        /// <summary>
        /// Determines whether the Average Line should be serialized in designer.
        /// </summary>
        public bool ShouldSerializeAverageLine()
        {
            // A null pen has nothing to serialize.
            if (AverageLine == null)
                return false;
            // The designer writes only a pen that differs from the default, as judged by
            // PerformanceChartPen.Equals.
            return !AverageLine.Equals(penDefaultAvgLine);
        }

        /// <summary>
        /// Resets the Average Line to default values.
        /// </summary>
        public void ResetAverageLine()
        {
            // A fresh copy is used so that later edits never touch penDefaultAvgLine.
            penAvgLine.PropertyChanged -= new PropertyChangedEventHandler(chartPen_PropertyChanged);
            penAvgLine = new PerformanceChartPen(penDefaultAvgLine);
            penAvgLine.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
            OnPropertyChanged("AverageLine");
        }

        /// <summary>
        /// Gets or sets serie description.
        /// </summary>
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Description
        {
            get { return description; }
            set
            {
                // The comparison ignores case, so changing "CPU" to "cpu" keeps "CPU" and raises
                // no event. String.Compare orders null before any string, so going from null to ""
                // counts as a change.
                if (String.Compare(description, value, true, CultureInfo.InvariantCulture) != 0)
                {
                    description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to draw average line within the graph.
        /// </summary>
        /// <value>A <see cref="Boolean"/> value that indicates whether to draw average line within the graph.</value>
        [Category("Appearance")]
        [DefaultValue(true)]
        public bool DrawAverageLine
        {
            get { return drawAverageLine; }
            set
            {
                if (drawAverageLine != value)
                {
                    drawAverageLine = value;
                    OnPropertyChanged("ShowAverageLine");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance should draw average value.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance should draw average value; otherwise, <c>false</c>.
        /// </value>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Indicates whether average value should be drawn.")]
        public bool DrawAverageValue
        {
            get { return drawAverageValue; }
            set
            {
                if (drawAverageValue != value)
                {
                    drawAverageValue = value;
                    OnPropertyChanged("DrawAverageValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the format to apply for average chart value.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("Format string to be applied to the average chart value.")]
        public string FormatAverageValue
        {
            // Never returns null; an unset format reads as an empty string, matching
            // DefaultValue("").
            get { return (fmtAverageValue ?? string.Empty); }
            set
            {
                // The comparison ignores case, so "N2" to "n2" keeps "N2".
                if (string.Compare(fmtAverageValue, value, true, CultureInfo.InvariantCulture) != 0)
                {
                    fmtAverageValue = value;
                    OnPropertyChanged("FormatAverageValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the format to apply for maximum and minimum chart values.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("Format string to be applied to the maximum and minimum chart values.")]
        public string FormatMaxMinValues
        {
            // Never returns null; an unset format reads as an empty string.
            get { return (fmtMaxMinValues ?? string.Empty); }
            set
            {
                if (string.Compare(fmtMaxMinValues, value, true, CultureInfo.InvariantCulture) != 0)
                {
                    fmtMaxMinValues = value;
                    OnPropertyChanged("FormatMaxMinValues");
                }
            }
        }

        /// <summary>
        /// Gets the actual serie line.
        /// </summary>
        /// <value>
        /// A <see cref="PerformanceChartPen"/> that contains chart serie line.
        /// </value>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public PerformanceChartPen SerieLine
        {
            // This property is read-only; the designer writes the pen's own properties because
            // serialization is by content.
            get { return penSerieLine; }
        }

        /// <summary>
        /// Determines whether the serie line should be serialized in designer.
        /// </summary>
        public bool ShouldSerializeSerieLine()
        {
            if (SerieLine == null)
                return false;
            // The designer writes only a serie line that differs from the default.
            return !SerieLine.Equals(penDefaultSerieLine);
        }

        /// <summary>
        /// Resets the serie line to default values.
        /// </summary>
        public void ResetSerieLine()
        {
            // A fresh copy is used so that later edits never touch penDefaultSerieLine.
            penSerieLine.PropertyChanged -= new PropertyChangedEventHandler(chartPen_PropertyChanged);
            penSerieLine = new PerformanceChartPen(penDefaultSerieLine);
            penSerieLine.PropertyChanged += new PropertyChangedEventHandler(chartPen_PropertyChanged);
            OnPropertyChanged("SerieLine");
        }

        /// <summary>
        /// Gets the string representation of SerieStyle.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The property grid shows the serie line's color, dash style and width, for example
            // "SerieStyle: Color [White] Solid 1px".
            return string.Format("SerieStyle: {0} {1} {2}px",
                penSerieLine.Color, penSerieLine.DashStyle, penSerieLine.Width);
        }

        #region Event Handlers

        /// <summary>
        /// Handles the PropertyChanged event of the serieLine control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        void chartPen_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Senders that are not a PerformanceChartPen are ignored.
            PerformanceChartPen pen = sender as PerformanceChartPen;
            if (pen == null)
                return;

            // The prefix lets listeners tell a pen change from a change to the style's own
            // properties.
            OnPropertyChanged("seriePen+" + e.PropertyName);
        }

        #endregion

        #endregion
    }
}
