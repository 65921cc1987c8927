/*
 * Reports a grid cell's column and row span plus its owning cell.
 */
using System.Windows.Forms;

namespace sydetro.Type
{
    internal interface ISpannedCell
    {
        int ColumnSpan { get; }
        int RowSpan { get; }
        DataGridViewCell OwnerCell { get; }
    }
}
