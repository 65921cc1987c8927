/*
 * A button column whose cells come from a GridViewButtonCellEx template and which carries a
 * ButtonConfirm string.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class GridViewButtonColumnEx : DataGridViewButtonColumn
    {
        public string ButtonConfirm = "";

        public GridViewButtonColumnEx()
        {
            this.CellTemplate = new GridViewButtonCellEx();
        }
    }
}
