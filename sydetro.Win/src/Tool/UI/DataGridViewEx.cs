using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// DataGridView of DataListViewer: row numbers in the row header, Enter as Tab, one row
    /// height, double buffering, and merging of equal cells of the MergeRowFields columns.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        /// <summary>
        /// Rows grow to show every line of their text.
        /// </summary>
        public bool AutoMaxRowLine { get; set; }

        /// <summary>
        /// Cells of the MergeRowFields columns equal to the cell above are drawn as one.
        /// </summary>
        public bool AutoMergeRow { get; set; }

        public string[] MergeRowFields { get; set; }

        /// <summary>
        /// The grid is used as an editor.
        /// </summary>
        public bool EditorMode { get; set; }

        /// <summary>
        /// Enter moves to the next cell as Tab does.
        /// </summary>
        public bool EnterisTab { get; set; }

        /// <summary>
        /// Shows the row number in the row header.
        /// </summary>
        public bool ShowRowNumber { get; set; }

        public bool GridDoubleBuffered
        {
            get { return this.DoubleBuffered; }
            set { this.DoubleBuffered = value; }
        }

        public int OneRowHeight
        {
            get { return this.RowTemplate.Height; }
            set { this.RowTemplate.Height = value; }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (EnterisTab && (keyData & Keys.KeyCode) == Keys.Enter)
                return this.ProcessTabKey(keyData);
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (EnterisTab && e.KeyCode == Keys.Enter)
                return this.ProcessTabKey(e.KeyData);
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (!ShowRowNumber || !RowHeadersVisible) return;
            Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), RowHeadersDefaultCellStyle.Font ?? Font, r,
                RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            if (AutoMaxRowLine && e.RowIndex >= 0 && e.RowIndex < Rows.Count)
            {
                int lines = 1;
                foreach (DataGridViewCell c in Rows[e.RowIndex].Cells)
                {
                    string s = c.FormattedValue as string;
                    if (s != null) lines = Math.Max(lines, s.Split('\n').Length);
                }
                int h = Math.Max(OneRowHeight, lines * Font.Height + 6);
                if (Rows[e.RowIndex].Height != h) Rows[e.RowIndex].Height = h;
            }
        }

        private bool isMergeColumn(int columnIndex)
        {
            if (!AutoMergeRow || MergeRowFields == null || columnIndex < 0) return false;
            string name = Columns[columnIndex].DataPropertyName;
            if (string.IsNullOrEmpty(name)) name = Columns[columnIndex].Name;
            return Array.Exists(MergeRowFields, f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
        }

        private bool isSameAsAbove(int columnIndex, int rowIndex)
        {
            if (rowIndex <= 0) return false;
            object cur = Rows[rowIndex].Cells[columnIndex].Value;
            object prev = Rows[rowIndex - 1].Cells[columnIndex].Value;
            return cur != null && prev != null && cur.ToString() == prev.ToString();
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || !isMergeColumn(e.ColumnIndex)) return;
            e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            if (e.RowIndex + 1 < RowCount && !isSameAsAbove(e.ColumnIndex, e.RowIndex + 1))
                e.AdvancedBorderStyle.Bottom = AdvancedCellBorderStyle.Bottom;
            if (isSameAsAbove(e.ColumnIndex, e.RowIndex))
            {
                e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                e.PaintBackground(e.ClipBounds, true);
                e.Handled = true;
            }
        }
    }
}
