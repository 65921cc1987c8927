using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// Data grid row style definition
    /// </summary>
    public class DataGridRowStyle
    {
        // Fields
        public int RowIndex = -1;
        /// <summary>
        /// Color.Empty and a null font are the unset defaults.
        /// </summary>
        public Color RowBackColor = Color.Empty;
        public Color RowForeColor = Color.Empty;
        public Font RowFont = null;
    }
}
