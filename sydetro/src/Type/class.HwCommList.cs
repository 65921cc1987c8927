/*
 * A List<T> that signals changes and links its items to an owning HwCommStruct. Each hidden
 * mutator invokes PropertiChange with 0 when a listener is set, mostly before the base call;
 * Remove, RemoveAll and Clear do so only when the contents actually change. Add is the only path
 * that also writes the owner into an item's Parent property, and the constructors taking data
 * route every element through it. Because these members use new rather than override, none of this
 * happens when the list is used through a List<T> or IList<T> reference.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using sydetro.Base.Extension;

namespace sydetro.Type
{
    [Serializable()]
    [ProtoContract()]
    public class HwCommList<T> : List<T>
    {
        /// <summary>
        /// The listener receives the constant 0, not the item or index, so it learns only that a
        /// change is under way.
        /// </summary>
        public Action<object> PropertiChange = null;

        private void FirePropertiChange()
        {
            if (PropertiChange != null)
                PropertiChange(0);
        }

        [XmlIgnore()]
        public HwCommStruct Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        [XmlIgnore()]
        private HwCommStruct parent = null;

        public HwCommList() : base()
        {
        }

        public HwCommList(HwCommStruct m_parent) : base()
        {
            parent = m_parent;
        }
        /// <summary>
        /// Each element goes through Add, so it gets Parent set when m_parent is non-null.
        /// PropertiChange is still null here, so no notification fires. A null data throws when its
        /// Count is read.
        /// </summary>
        public HwCommList(HwCommStruct m_parent, List<T> data) : base()
        {
            parent = m_parent;

            for (int i = 0; i < data.Count; i++)
                Add(data[i]);
        }

        public HwCommList(HwCommStruct m_parent, T[] data) : base()
        {
            parent = m_parent;
            for (int i = 0; i < data.Length; i++)
                Add(data[i]);
        }


        /// <summary>
        /// An array converts with a null parent, so the items keep whatever Parent they had. For
        /// example, assigning new[] { a, b } gives a two-item list with no owner.
        /// </summary>
        public static implicit operator HwCommList<T>(T[] items)
        {
            return new HwCommList<T>(null, items);
        }

        #region  IList<T>, ICollection<T> 멤버


        /// <summary>
        /// Notifies before the item is stored, so a listener that reads the list at once still sees
        /// the old contents.
        /// </summary>
        public new void Add(T item)
        {
            FirePropertiChange();
            base.Add(item);

            if (parent != null)
            {
                try
                {
                    // Any exception thrown while setting Parent is swallowed, leaving the item
                    // added without that link.
                    item.SetProperty("Parent", parent);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Unlike Add, items that arrive through AddRange, Insert or InsertRange do not get their
        /// Parent set.
        /// </summary>
        public new void AddRange(IEnumerable<T> collection)
        {
            FirePropertiChange();
            base.AddRange(collection);
        }

        /// <summary>
        /// Skips both the notification and the base call when the list is already empty.
        /// </summary>
        public new void Clear()
        {
            if (Count != 0)
            {
                FirePropertiChange();
                base.Clear();
            }
        }



        public new void Insert(int index, T item)
        {
            FirePropertiChange();
            base.Insert(index, item);
        }

        public new void InsertRange(int index, IEnumerable<T> collection)
        {
            FirePropertiChange();
            base.InsertRange(index, collection);
        }
        /// <summary>
        /// Removal runs first, and the listener fires only when an item was found, so it sees the
        /// new contents.
        /// </summary>
        public new bool Remove(T item)
        {
            bool isRemoved = base.Remove(item);

            if (isRemoved)
                FirePropertiChange();

            return isRemoved;
        }

        public new int RemoveAll(Predicate<T> match)
        {
            int removeCount = base.RemoveAll(match);

            if (removeCount != 0)
                FirePropertiChange();

            return removeCount;
        }

        public new void RemoveAt(int index)
        {
            // Fires before the base call, so listeners are notified even when an out-of-range
            // index then makes the base method throw.
            FirePropertiChange();

            base.RemoveAt(index);
        }

        public new void RemoveRange(int index, int count)
        {
            FirePropertiChange();
            base.RemoveRange(index, count);
        }
        public new void Reverse()
        {
            FirePropertiChange();
            base.Reverse();
        }

        public new void Reverse(int index, int count)
        {
            FirePropertiChange();
            base.Reverse(index, count);
        }

        /// <summary>
        /// Sort and Reverse notify unconditionally, even for an empty or already ordered list.
        /// </summary>
        public new void Sort()
        {
            FirePropertiChange();
            base.Sort();
        }

        public new void Sort(Comparison<T> comparison)
        {
            FirePropertiChange();
            base.Sort(comparison);
        }
        public new void Sort(IComparer<T> comparer)
        {
            FirePropertiChange();
            base.Sort(comparer);
        }
        public new void Sort(int index, int count, IComparer<T> comparer)
        {
            FirePropertiChange();
            base.Sort(index, count, comparer);
        }



        #endregion
    }
}
