using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// Button cell of GridViewButtonColumnEx that carries its own Enabled flag.
    /// </summary>
    public class GridViewButtonCellEx : DataGridViewButtonCell
    {
        public bool Enabled { get; set; } = true;

        public override object Clone()
        {
            GridViewButtonCellEx cell = (GridViewButtonCellEx)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }
    }
}
