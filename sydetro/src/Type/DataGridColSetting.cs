/*
 * Holds one grid column's saved display options: field name, title, current and default
 * visibility, width, and alignment (centred by default).
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class DataGridColSetting
    {
        public string FieldName;
        public string Title;
        public bool Visible;
        public bool DefaultVisible;
        public int Width = -1;
        public DataGridViewContentAlignment Align = DataGridViewContentAlignment.MiddleCenter;
    }
}
