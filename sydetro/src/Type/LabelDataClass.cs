/*
 * Holds a label's title, text, under-text, tooltip, subtype and status. Setting MaxChars rebuilds
 * DefString as that many "M" characters; for example, 3 gives "MMM", and zero or a negative value
 * gives an empty string.
 */
using System;

namespace sydetro.Type
{
    public class LabelDataClass
    {
        public int MaxChars
        {
            get
            {
                return _MaxChars;
            }
            set
            {
                _MaxChars = value;
                DefString = "";
                for (int i = 0; i < _MaxChars; i++)
                    DefString += "M";
            }
        }
        public string Title = "";
        public string Text = "";
        public string UnderText = "";
        public string ToolTip = "";
        public int SubType = 0;
        private int _MaxChars = 0;
        public string DefString = "";
        public LabelDataStatus Status = LabelDataStatus.Initalize;

        public LabelDataClass()
        {
        }
    }
}
