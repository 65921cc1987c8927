/*
 * Fast3DInfo pairs a 3D point with a number. ImageItem is a bindable model for a named image tile.
 * Its Name, NameRect, ImagePath, Width, Height and ContextMenuEx setters store a value only when
 * it differs and then raise PropertyChanged with that property's name, so WPF bindings refresh. A
 * sorted key-to-object table, created lazily, carries extra tags shared by SetTag, GetTag,
 * GetTagString and RemoveTag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace sydetro.Type
{
    public class Fast3DInfo
    {
        public Point3D Point;
        public double Value;
    }

    public class ImageItem : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Starting with an empty handler lets OnPropertyChanged invoke the event without a null
        /// check when nobody has subscribed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = delegate { };

        // always define a empty event

        private string _Name;
        /// <summary>
        /// Unlike the bound properties below, this setter and isNameStateEdit's raise no
        /// PropertyChanged, so a binding to either does not see later changes. They default to true
        /// and false.
        /// </summary>
        public bool isNameChange
        {
            get { return _isNameChange; }
            set
            {
                if (_isNameChange != value) _isNameChange = value;
            }
        }
        public bool isNameStateEdit
        {
            get { return _isNameStateEdit; }
            set
            {
                if (_isNameStateEdit != value) _isNameStateEdit = value;
            }
        }
        bool _isNameChange =true;
        bool _isNameStateEdit = false;

        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    // notify Window: value has changed and rebind it
                    OnPropertyChanged("Name");
                }
            }
        }
        System.Windows.Rect _NameRect;
        public System.Windows.Rect NameRect
        {

            get { return _NameRect; }
            set
            {
                if (value != _NameRect)
                {
                    _NameRect = value;
                    // notify Window: value has changed and rebind it
                    OnPropertyChanged("NameRect");
                }
            }
        }
        string _ImagePath = "";
        public string ImagePath
        {
            get { return _ImagePath; }
            set
            {
                if (_ImagePath != value)
                {
                    _ImagePath = value;
                    // notify Window: value has changed and rebind it
                    OnPropertyChanged("ImagePath");
                }
            }
        }
        /// <summary>
        /// Width and Height both start at 60.
        /// </summary>
        double _Width = 60;
        public double Width
        {
            get { return _Width; }
            set
            {
                if (_Width != value)
                {
                    _Width = value;
                    // notify Window: value has changed and rebind it
                    OnPropertyChanged("Width");
                }
            }
        }
        double _Height = 60;
        public double Height
        {
            get { return _Height; }
            set
            {
                if (_Height != value)
                {
                    _Height = value;
                    // notify Window: value has changed and rebind it
                    OnPropertyChanged("Height");
                }
            }
        }
        System.Windows.Controls.ContextMenu _ContextMenuEx = null;
        public System.Windows.Controls.ContextMenu ContextMenuEx
        {
            get { return _ContextMenuEx; }
            set
            {
                if (_ContextMenuEx != value)
                {
                    _ContextMenuEx = value;
                    // notify Window: value has changed and rebind it
                    OnPropertyChanged("ContextMenuEx");
                }
            }
        }
        /// <summary>
        /// The string must match the property name exactly, or a binding to that property is not
        /// refreshed.
        /// </summary>
        private void OnPropertyChanged(String prop)
        {
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// Needs TagLists to exist already, created by the first SetTag or GetTag. Keys come out in
        /// sorted order.
        /// </summary>
        public string[] TagKeys
        {
            get
            {
                return TagLists.Keys.ToArray<string>();
            }
        }

        /// <summary>
        /// Null until the first SetTag or GetTag. SortedList keeps the keys unique and ordered.
        /// </summary>
        public System.Collections.Generic.SortedList<string, object> TagLists = null;

        /// <summary>
        /// Replaces any existing entry for Key. A null Data removes an existing key but is stored
        /// for a new one: SetTag("a", 1) then SetTag("a", null) leaves no "a", while SetTag("b",
        /// null) on a fresh table maps "b" to null.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null) TagLists = new System.Collections.Generic.SortedList<string, object>();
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
        /// <summary>
        /// A blank key, as judged by ExtensionString.ToTrim, returns null before the table is
        /// touched. A missing key also returns null, so a missing key looks the same as one stored
        /// with null.
        /// </summary>
        public object GetTag(string Key)
        {
            if (ExtensionString.ToTrim(Key) == "") return null;

            object Data = null;

            if (TagLists == null) TagLists = new System.Collections.Generic.SortedList<string, object>();
            if (TagLists == null) return Data;

            if (TagLists.ContainsKey(Key))
            {
                Data = TagLists[Key];
            }
            return Data;
        }
        /// <summary>
        /// Returns false when the key is absent. TagLists must already have been created by SetTag
        /// or GetTag.
        /// </summary>
        public bool RemoveTag(string Key)
        {
            return TagLists.Remove(Key);
        }
        /// <summary>
        /// Gives an empty string for a blank key, a missing key or a null value; otherwise it gives
        /// the stored object's ToString().
        /// </summary>
        public string GetTagString(string Key)
        {
            if (ExtensionString.ToTrim(Key) == "") return "";
            object obj = GetTag(Key);
            if (obj == null) return ""; else return obj.ToString(); 

        }
    }
}
