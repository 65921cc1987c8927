using System;

namespace sydetro.Type
{
    /// <summary>
    /// Combo box item with a display name and an int value. ToString gives the name, so a
    /// ComboBox shows the name.
    /// </summary>
    [Serializable]
    public class CCBoxItem
    {
        private object tag;
        private int val;
        private string name;

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public int Value
        {
            get { return val; }
            set { val = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public CCBoxItem()
        {
        }
        public CCBoxItem(string name, int val)
        {
            this.name = name;
            this.val = val;
        }
        public override string ToString()
        {
            return name;
        }
    }
}
