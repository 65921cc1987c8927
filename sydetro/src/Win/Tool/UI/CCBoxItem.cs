using System;

namespace sydetro.Type
{
    /// <summary>
    /// Combo box item: a NameIntValue (display name and int value) with a Tag. ToString gives the
    /// name, so a ComboBox shows the name.
    /// </summary>
    [Serializable]
    public class CCBoxItem : NameIntValue
    {
        private object tag;

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public CCBoxItem()
        {
        }
        public CCBoxItem(string name, int val) : base(name, val)
        {
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
