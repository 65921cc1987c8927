/*
 * Context menu that carries named extra objects in a sorted list alongside its single Tag. SetTag
 * or GetTag creates the list on first use, and the list is kept out of XML serialization.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;

namespace sydetro.Wpf.Extension
{
    public class ContextMenuEx : ContextMenu
    {
        [XmlIgnore]
        public SortedList<string, object> TagLists = null;

        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null) { return; }

            // For an existing key, the entry is replaced, or deleted when Data is null. A new key
            // is stored even when Data is null.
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
                if (TagLists == null) { return; }
                TagLists.Add(Key, Data);
            }
        }

        public object GetTag(string Key)
        {
            // The key is only checked for blankness. The lookup uses it untrimmed, so " a" and "a"
            // are separate entries.
            if (Key.ToTrim() == "")
                return null;

            object value = null;

            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null) { return value; }

            if (TagLists.ContainsKey(Key))
                value = TagLists[Key];

            return value;
        }

        /// <summary>
        /// Both a missing key and a null value come back as "".
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "")
                return "";

            object value = GetTag(Key);

            if (value == null)
                return "";

            return value.ToString();
        }
    }
}
