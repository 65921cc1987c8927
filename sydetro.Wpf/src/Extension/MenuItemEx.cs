/*
 * Menu item that carries named extra objects in a lazily created sorted list, which is excluded
 * from XML serialization. GetTagString turns missing or null entries into "".
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;

namespace sydetro.Wpf.Extension
{
    public class MenuItemEx : MenuItem
    {
        [XmlIgnore]
        public SortedList<string, object> TagLists = null;

        /// <summary>
        /// A null Key throws from ContainsKey.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();

            if (TagLists == null) { return; }

            // An existing key is overwritten, so null Data is kept as a value instead of removing
            // the entry.
            if (TagLists.ContainsKey(Key))
            {
                TagLists[Key] = Data;
            }
            else
            {
                TagLists.Add(Key, Data);
            }
        }

        public object GetTag(string Key)
        {
            // Blank keys return null. Other keys are looked up exactly as given, untrimmed.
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
