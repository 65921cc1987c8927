/*
 * A property-change notifier that also carries a key-sorted bag of arbitrary objects; SetTag and
 * GetTag create the list on first use, while TagKeys and RemoveTag treat a missing list as empty.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ClientSolution
{
    public class ExtendBindingClass : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null) 
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
        }



        /// <summary>
        /// A SortedList, so TagKeys returns keys in ascending order.
        /// </summary>
        public SortedList<String, Object> TagLists = null;

        public string[] TagKeys
        {
            get
            {
                if (TagLists == null) return new string[0];
                return TagLists.Keys.ToArray();
            }
        }

        public void SetTag(String Key, Object Data)
        {
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return;

            // Setting an existing key to null removes it, but on a new key the value is added even
            // when it is null.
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

        public Object GetTag(String Key)
        {
            // A blank key returns null without reading the list.
            if (Key.ToTrim() == "") return null;


            Object re = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return re;

            if (TagLists.ContainsKey(Key))
                re = TagLists[Key];

            return re;
        }

        public bool RemoveTag(String Key)
        {
            if (TagLists == null) return false;
            return TagLists.Remove(Key);
        }

        public String GetTagString(String Key)
        {
            if (Key.ToTrim() == "") return "";
            // A missing key and a stored null both become an empty string.
            Object obj = GetTag(Key);
            if (obj == null) return "";
            return obj.ToString();
        }


    }

}
