using System;
using sydetro.Events;

namespace sydetro.Type
{
    /// <summary>
    /// Implements PerformanceChart serie collection.
    /// </summary>
    public class SerieCollection : ListWithEvents<Serie>
    {
        #region Overriden methods

        /// <summary>
        /// This method is called each time the <see cref="ListWithEvents&lt;Serie&gt;"/> adds an item.
        /// </summary>
        /// <param name="e">The <see cref="sydetro.Events.ListItemEventArgs"/> instance containing the event data.</param>
        protected override void OnItemAdded(ListItemEventArgs e)
        {
            // The base raises ItemAdded first; then the new serie is hooked so its value changes
            // surface as ItemModified on the collection.
            base.OnItemAdded(e);

            // Added and modified values share one handler because both are reported the same way.
            this[e.ItemIndex].ValueAdded += new EventHandler(serieCollection_ValueAddedModified);
            this[e.ItemIndex].ValueModified += new EventHandler(serieCollection_ValueAddedModified);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the ValueAddedModified event for the series within the serie collection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance containing the event data.</param>
        private void serieCollection_ValueAddedModified(object sender, EventArgs e)
        {
            // get serie
            Serie v = sender as Serie;
            // Senders that are not a Serie are ignored.
            if (v == null)
                return;

            // get serie index
            int serieIndex = IndexOf(v);
            // A serie that is no longer in the collection has no index, so there is nothing to
            // report.
            if (serieIndex < 0)
                return;

            // fire ItemModified event
            OnItemModified(new ListItemEventArgs(serieIndex));
        }

        #endregion
    }
}
