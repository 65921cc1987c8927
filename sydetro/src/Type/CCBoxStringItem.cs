/*
 * Defines display entries made of a Name, a value (a string, a string array or any object) and a
 * free Tag slot. Each entry's ToString returns its Name, so anything that shows objects through
 * ToString displays that Name. Each class is marked Serializable and has a parameterless
 * constructor with public get/set properties, so XmlSerializer can write and read it. The Bitmap
 * fields are excluded from XML.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class CCBoxStringItem
    {
        private object tag;
        private string val;
        private string name;

        /// <summary>
        /// Marked XmlIgnore, so an image is neither written nor read by XmlSerializer. After
        /// loading an item from XML, it must be assigned again.
        /// </summary>
        [XmlIgnore]
        public Bitmap Image;

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        public string Value
        {
            get { return val; }
            set { val = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public CCBoxStringItem()
        {
        }
        /// <summary>
        /// Stores the integer as text, for example 42 becomes "42", so Value is a string whichever
        /// constructor is used.
        /// </summary>
        public CCBoxStringItem(string name, int val)
        {
            this.name = name;
            this.val = val.ToString();
        }
        public CCBoxStringItem(string name, string val)
        {
            this.name = name;
            this.val = val;
        }
        public CCBoxStringItem(string name, string val, Bitmap _Image)
        {
            this.name = name;
            this.val = val;
            Image = _Image;
        }
        /// <summary>
        /// Returns only the name, so a null Name gives null text.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }



    /// <summary>
    /// Same shape as the string item, but Value holds a string array and there is no image field.
    /// </summary>
    [Serializable]
    public class CCBoxStringArrayItem
    {
        private object tag;
        private string[] val;
        private string name;

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        public string[] Value
        {
            get { return val; }
            set { val = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public CCBoxStringArrayItem()
        {
        }
        public CCBoxStringArrayItem(string name, string[] val)
        {
            this.name = name;
            this.val = val;
        }
        public override string ToString()
        {
            return name;
        }
    }


    /// <summary>
    /// Value is typed object, so XML output works only when its runtime type is one XmlSerializer
    /// can handle.
    /// </summary>
    [Serializable]
    public class CCBoxObjectItem
    {
        private object val;
        private string name;
        public object Value
        {
            get { return val; }
            set { val = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private object tag = null;
        [XmlIgnore]
        public Bitmap Image;

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        public CCBoxObjectItem()
        {
        }
        public CCBoxObjectItem(string name, object val)
        {
            this.name = name;
            this.val = val;
        }
        public CCBoxObjectItem(string name, object val, Bitmap _bmp)
        {
            this.name = name;
            this.val = val;
            Image = _bmp;
        }
        public override string ToString()
        {
            return name;
        }
    }
}
