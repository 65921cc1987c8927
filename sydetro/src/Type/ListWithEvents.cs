using System;
using System.Collections.ObjectModel;
using sydetro.Events;

namespace sydetro.Type
{
    /// <summary>
    /// List that raises ItemAdded when an item is inserted and ItemModified when an item is
    /// replaced; derived lists hook in through OnItemAdded / OnItemModified.
    /// </summary>
    public class ListWithEvents<T> : Collection<T>
    {
        public event EventHandler<ListItemEventArgs> ItemAdded;
        public event EventHandler<ListItemEventArgs> ItemModified;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnItemAdded(new ListItemEventArgs(index));
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnItemModified(new ListItemEventArgs(index));
        }

        protected virtual void OnItemAdded(ListItemEventArgs e)
        {
            ItemAdded?.Invoke(this, e);
        }

        protected virtual void OnItemModified(ListItemEventArgs e)
        {
            ItemModified?.Invoke(this, e);
        }
    }
}
