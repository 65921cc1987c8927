/*
 * Pairs a name with a string value, and adds an optional checked state, an image path, an image, a
 * TAG object and a sorted keyed tag store. Only Name and Value carry protobuf tags, and _Image and
 * TagLists are excluded from XML. Setting isChecked raises PropertyChanged; the other properties
 * do not. SetTag, GetTag and GetTagString create TagLists when it is missing, and RemoveTag does
 * not.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class NameValue : INotifyPropertyChanged
    {
        [XmlIgnore]
        public Bitmap _Image = null;
        private string _Name = null;
        private bool? _isChecked = null;

        [XmlIgnore]
        public SortedList<string, object> TagLists = null;

        public NameValue()
        {
        }

        /// <summary>
        /// Uses the name as the value too, so new NameValue("A") has both Name and Value set to
        /// "A".
        /// </summary>
        public NameValue(string m_Name)
        {
            Name = m_Name;
            Value = m_Name;
        }

        public NameValue(string m_Name, string m_Value)
        {
            Name = m_Name;
            Value = m_Value;
        }
        public NameValue(object m_TAG, string m_Name, string m_Value)
        {
            Name = m_Name;
            Value = m_Value;
            TAG = m_TAG;
        }
       

        /// <summary>
        /// The integer is stored as its ToString text, so 42 becomes "42".
        /// </summary>
        public NameValue(string m_Name, int m_Value)
        {
            Name = m_Name;
            Value = m_Value.ToString();
        }

        public NameValue(object m_TAG, string m_Name, int m_Value)
        {
            Name = m_Name;
            Value = m_Value.ToString();
            TAG = m_TAG;
        }
        public NameValue(string m_Name, string m_Value, string m_ImagePath)
        {
            Name = m_Name;
            Value = m_Value;
            ImagePath = m_ImagePath;
        }

        public NameValue(string m_Name, string m_Value, bool? m_isChecked, string m_ImagePath= "")
        {
            Name = m_Name;
            Value = m_Value.ToString();
            isChecked = m_isChecked;
            ImagePath = m_ImagePath;
        }

        [ProtoMember(1, IsRequired = true)]
        public string Name
        {
            get 
            {
                return _Name;
            }
            set 
            {
                _Name = value;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public string Value { get; set; } = null;

        public bool? isChecked
        {
            get { return this._isChecked; }
            set
            {
                this._isChecked = value;
                // Raised on every assignment, even when the value does not change.
                this.NotifyPropertyChanged("isChecked");
            }
        }

        public string ImagePath { get; set; }

        #region INotifyPropertyChanged 멤버

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public object TAG { get; set; } = null;



        /// <summary>
        /// Returns null until the store exists. Keys come back in SortedList order, so adding "b"
        /// then "a" gives ["a","b"].
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                if (TagLists == null) return null;
                return TagLists.Keys.ToArray();
            }
        }


        /// <summary>
        /// An existing key is removed and re-added only when Data is not null, so SetTag(k, null)
        /// deletes that entry. A new key is added even with null Data. A null Key throws from the
        /// SortedList.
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
            // Returns null when Key.ToTrim() gives an empty string. Otherwise the lookup creates
            // TagLists if needed, so after a GetTag call TagKeys returns an empty array rather
            // than null.
            if (Key.ToTrim() == "") return null;
            object ret = null;
            if (TagLists == null) TagLists = new SortedList<string, object>();
            if (TagLists == null) return ret;
            if (TagLists.ContainsKey(Key)) ret = TagLists[Key];

            return ret;
        }

        public bool RemoveTag(string Key)
        {
            // Unlike the other tag methods, this one does not create the store; it returns false
            // when the store is absent.
            if (TagLists == null) return false;
            return TagLists.Remove(Key);
        }

        public string GetTagString(string Key)
        {
            // A missing key and a null value both give an empty string; any other value is
            // converted with ToString.
            if (Key.ToTrim() == "") return "";
            object Data = GetTag(Key);
            if (Data == null) return "";
            return Data.ToString();
        }
    }
}
