/*
 * Gives a class one Tag object and a lazily created sorted key-value store, both excluded from XML
 * serialization. SetTag, ChangeOnlyTrue and AppendStringList write to the store and create it when
 * missing. GetTag and GetTagString read from it, and GetTag also creates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;


namespace sydetro.Type
{
    public class TagBase
    {
        [XmlIgnore]
        public object Tag = null;
        [XmlIgnore]
        public SortedList<string, object> TagLists = null;

        public string[] TagKeys
        {
            get
            {
                if (TagLists == null) return null;
                return TagLists.Keys.ToArray();
            }

        }
        /// <summary>
        /// A new key stores Data as given, but an existing key is overwritten only with true, so
        /// once true it stays true. For example, calls with false, true, false leave true.
        /// </summary>
        public void ChangeOnlyTrue(string Key, bool Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key) == false)
            {
                TagLists.Add(Key, Data);
            }
            else
            {
                if (Data) SetTag(Key, Data);
            }
        }

        /// <summary>
        /// A new key stores the caller's own list instance. For an existing key, the stored value
        /// is read as a List&lt;string&gt; and each item of Data not already there is appended, so
        /// [a] with Data [b, a, b] becomes [a, b].
        /// </summary>
        public void AppendStringList(string Key, List<string> Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                List<string> Items = TagLists[Key] as List<string>;

                for (int i = 0; i < Data.Count; i++)
                {
                    string nV = Data[i];
                    // Contains also sees items added earlier in this loop, which keeps repeats
                    // inside Data out of the list.
                    if (Items.Contains(nV) == false)
                        Items.Add(nV);
                }

            }
            else
            {
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// An existing key is replaced, or deleted when Data is null. A new key is stored even with
        /// null Data, and a null Key throws from the SortedList.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }

            }
            else
            {
                if (TagLists == null) return;
                TagLists.Add(Key, Data);
            }
        }

        public object GetTag(string Key)
        {
            // When Key.ToTrim() gives an empty string, this returns null before the store is
            // touched. Any other read creates an empty store, so TagKeys is no longer null
            // afterwards.
            if (Key.ToTrim() == "") return null;
            object ret = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return ret;
            if (TagLists.ContainsKey(Key)) ret = TagLists[Key];

            return ret;
        }

        public string GetTagString(string Key)
        {
            // A missing key and a null value both give an empty string.
            if (Key.ToTrim() == "") return "";
            object Data = GetTag(Key);
            if (Data == null) return "";
            return Data.ToString();
        }

    }
}
