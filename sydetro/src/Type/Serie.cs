using System;
using System.Collections.Generic;
using System.ComponentModel;
using sydetro.Events;

namespace sydetro.Type
{
    /// <summary>
    /// Implements PerformanceChart serie.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Serie : PropertyChangeTrackingObject
    {
        #region Fields

        /// <summary>
        /// Once Count reaches this, AddValue drops the oldest value before inserting the new one.
        /// </summary>
        private const int QueueCapacity = 1024;

        /// <summary>
        /// Serie values queue.
        /// </summary>
        private List<decimal> values = new List<decimal>(QueueCapacity);

        /// <summary>
        /// Serie syncRoot object.
        /// </summary>
        private readonly Object syncRoot = new Object();

        /// <summary>
        /// Serie style.
        /// </summary>
        private SerieStyle serieStyle;

        /// <summary>
        /// Serie max value.
        /// </summary>
        private decimal max;

        /// <summary>
        /// Serie mix value.
        /// </summary>
        private decimal min = decimal.MinValue;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a new value is added to the serie.
        /// </summary>
        public event EventHandler ValueAdded;

        /// <summary>
        /// Occurs when a value is modified within the serie.
        /// </summary>
        public event EventHandler ValueModified;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of a Serie class.
        /// </summary>
        public Serie()
        {
            // create serie style
            SerieStyle = new SerieStyle();
        }

        #endregion

        #region Public Indexers

        /// <summary>
        /// Gets the serie value at the specified index.
        /// </summary>
        /// <param name="index">The index of the specified serie value.</param>
        /// <value>
        /// A <see cref="Decimal"/> that represents the value at the specified index.
        /// </value>
        public decimal this[int index]
        {
            // Values are inserted at index 0, so index 0 is the newest value and Count - 1 the
            // oldest.
            get { return values[index]; }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the count of serie values.
        /// </summary>
        public int Count
        {
            get { return values.Count; }
        }

        /// <summary>
        /// Gets the serie maximum value.
        /// </summary>
        public decimal MaximumValue
        {
            get { return max; }
        }

        /// <summary>
        /// Gets the serie minimum value.
        /// </summary>
        public decimal MinimumValue
        {
            // decimal.MinValue marks "no minimum yet" and is reported as 0, so callers never see
            // it; after Clear this reads 0.
            get { return min == decimal.MinValue ? 0 : min; }
        }

        /// <summary>
        /// Gets or sets the serie style.
        /// </summary>
        /// <value>
        /// A <see cref="SerieStyle"/> that contains serie style.
        /// </value>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Appearance and Style")]
        public SerieStyle SerieStyle
        {
            get
            {
                return serieStyle;
            }

            // The PropertyChanged subscription moves from the old style to the new one, so a
            // replaced style no longer raises changes through this serie. Assigning the same
            // instance does nothing, which avoids subscribing twice. Null is accepted and leaves
            // nothing subscribed.
            set
            {
                // check if value is different
                if (serieStyle != value)
                {
                    // unsurbscribe from old style
                    if (serieStyle != null)
                        serieStyle.PropertyChanged -= new PropertyChangedEventHandler(serieStyle_PropertyChanged);

                    // set new style
                    serieStyle = value;

                    // subsctibe to new style
                    if (serieStyle != null)
                        serieStyle.PropertyChanged += new PropertyChangedEventHandler(serieStyle_PropertyChanged);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a new value to the serie.
        /// </summary>
        /// <param name="value">A <see cref="Decimal"/> value to add.</param>
        public void AddValue(decimal value)
        {
            // lock serie queue
            lock (syncRoot)
            {
                // check serie queue count
                if (values.Count >= QueueCapacity)
                {
                    // get last value
                    decimal lastValue = values[QueueCapacity - 1];

                    // remove last queue value
                    values.RemoveAt(QueueCapacity - 1);

                    // check if value is maximum
                    if (max == lastValue)
                        max = GetMaximumValue();

                    // check if value is minimum
                    if (min == lastValue)
                        min = GetMinimumValue();
                }

                // insert new value
                values.Insert(0, value);

                // update new max and min values
                UpdateMaxMin(value);

                // call events
                OnValueAdded(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clears all the serie values.
        /// </summary>
        public void Clear()
        {
            // lock the serie queue
            lock (syncRoot)
            {
                // clear values
                values.Clear();

                // reset max and min
                max = 0;
                // Restoring the marker makes MinimumValue read 0 and makes the next added value
                // recompute the minimum.
                min = decimal.MinValue;
            }
        }

        /// <summary>
        /// Gets the serie average value.
        /// </summary>
        /// <returns></returns>
        public decimal GetAverageValue()
        {
            // check if array is empty
            lock (syncRoot)
            {
                // An empty serie returns 0 instead of dividing by zero.
                if (values.Count < 1)
                    return 0;
            }

            // initialize sum
            decimal sum = 0;

            // get serie values
            decimal[] serieValues;

            // The values are copied under the lock and summed outside it, so AddValue is not held
            // up for the whole loop.
            lock (syncRoot)
            {
                serieValues = values.ToArray();
            }

            // sum-up all serie values
            for (int i = 0; i < serieValues.Length; i++)
                sum += serieValues[i];

            // return avrege value
            return serieValues.Length < 1 ? 0 : sum / serieValues.Length;
        }

        /// <summary>
        /// Puts count copies of value at the newest end; zero or a negative count adds nothing.
        /// This raises no event and leaves MaximumValue and MinimumValue as they were.
        /// </summary>
        public void InsertValue(decimal value, int count)
        {
            lock (syncRoot)
            {
                // Insert value
                for (int i = 0; i < count; ++i)
                {
                    // Each insert at index 0 shifts every existing element, so the cost grows with
                    // count times Count.
                    values.Insert(0, value);
                }
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the <see cref="ValueAdded"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected virtual void OnValueAdded(EventArgs e)
        {
            // fire ValueAdded event
            if (ValueAdded != null)
                ValueAdded(this, e);
        }

        /// <summary>
        /// Raises the <see cref="ValueModified"/> event.
        /// </summary>
        /// <param name="e"> A <see cref="EventArgs"/> that contains the event data.</param>
        protected virtual void OnValueModified(EventArgs e)
        {
            // fire ValueModified event
            if (ValueModified != null)
                ValueModified(this, e);
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="Serie"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="Serie"/>.
        /// </returns>
        public override string ToString()
        {
            // The property grid shows this fixed text for the expandable Serie entry, whatever the
            // values are.
            return "Performance Chart Serie";
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the maximum value within the serie.
        /// </summary>
        /// <returns>A <see cref="Decimal">decimal value</see> that represents the maximum value within the serie.</returns>
        private decimal GetMaximumValue()
        {
            // initialize maximum value
            decimal maximum;
            decimal[] serieValues;

            // lock serie queue
            lock (syncRoot)
            {
                // Starting at decimal.MinValue lets any stored value replace it, and an empty
                // serie yields 0. AddValue may already hold syncRoot here, and Monitor locks are
                // re-entrant, so this does not block.
                maximum = values.Count > 0 ? decimal.MinValue : 0;

                // get serie values
                serieValues = values.ToArray();
            }

            // get maximum from serie values
            for (int i = 0; i < serieValues.Length; ++i)
                if (maximum < serieValues[i])
                    maximum = serieValues[i];

            // return maximum value
            return maximum;
        }

        /// <summary>
        /// Gets the minimum value within the serie.
        /// </summary>
        /// <returns>A <see cref="Decimal">decimal value</see> that represents the minimum value within the serie.</returns>
        private decimal GetMinimumValue()
        {
            // initialize minimum value
            decimal minimum;

            decimal[] serieValues;

            // lock serie values queue
            lock (syncRoot)
            {
                // Starting at decimal.MaxValue lets any stored value replace it, and an empty
                // serie yields 0. For example, {3, -2, 7} gives -2.
                minimum = values.Count > 0 ? decimal.MaxValue : 0;

                // get serie values
                serieValues = values.ToArray();
            }

            // get minimum from serie values
            for (int i = 0; i < serieValues.Length; ++i)
                if (minimum > serieValues[i])
                    minimum = serieValues[i];

            // return minimum value
            return minimum;
        }

        /// <summary>
        /// Updates the serie max and min values.
        /// </summary>
        /// <param name="value">A <see cref="decimal"/> value to be compered with max or min.</param>
        private void UpdateMaxMin(decimal value)
        {
            // update serie maximum
            if (max < value)
                max = value;

            // check if min value is default
            if (min == decimal.MinValue)
                min = GetMinimumValue();

            // update serie minimum
            if (min > value)
            {
                // set new serie minimum
                min = value;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the PropertyChanged event of the serieStyle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void serieStyle_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The prefix lets listeners tell a style change from a change on the serie itself, for
            // example "Serie+SerieStyle+Description".
            OnPropertyChanged("Serie+SerieStyle+" + e.PropertyName);
        }

        #endregion
    }
}
