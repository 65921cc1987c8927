/*
 * Configures a DataGridView from a list of field descriptions: callers register fields with
 * AddField or AddSelect, attach the grid once with SetInit, then call Refresh with a DataTable.
 * Refresh binds the table, hides every column, then shows and styles the columns that have a
 * matching FieldData, optionally revealing the rest. A trailing filler column (LASTCOL) sits after
 * the data columns and is resized on each grid resize so the visible columns plus the filler span
 * the grid's width. SaveGridColumnState and RestoreGridColumnState copy column settings out and
 * back by column name.
 */
namespace sydetro.Win.DBControls
{
    #region 참 조(using)
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using sydetro.Type;
    #endregion

    public class GridViewController
    {
        #region 변 수(Variable)
            public DataGridView GridView = null;
            /// <summary>
            /// Keeps registration order; duplicates are allowed, but GetFieldData returns the
            /// first.
            /// </summary>
            private List<FieldData> Fields = new List<FieldData>();

            /// <summary>
            /// Applied to the headers of configured columns in Refresh.
            /// </summary>
            public Font HeaderFnt = new Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            public Font CellFnt = new Font("나눔고딕", 8, System.Drawing.FontStyle.Regular);

            public Font HeaderBtnFnt = new Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);

            /// <summary>
            /// Filler column; Refresh replaces it with a new instance each time.
            /// </summary>
            DataGridViewTextBoxColumn LASTCOL = new DataGridViewTextBoxColumn();

            /// <summary>
            /// SetInit runs only once per controller, so a second grid cannot be attached.
            /// </summary>
            private bool isInited = false;
        #endregion
        #region 함 수(Function)
            /// <summary>
            /// Registers a hidden field with no display name, so Refresh styles its column but
            /// keeps it invisible.
            /// </summary>
            public void AddSelect(string Field)
            {
                AddField(Field, "", false);
            }
            public void AddField(string Field, string DisplayField)
            {
                AddField(Field, DisplayField, true);
            }
            public void AddField(string Field, string DisplayField, bool Display)
            {
                // Defaults to centred text and width 0, which Refresh turns into sizing by cell
                // contents.
                AddField(Field, DisplayField, Display, HorizontalAlignment.Center, 0);
            }
            public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth)
            {
                FieldData fd = new FieldData();
                fd.Field = Field;
                fd.DisplayName = DisplayField;
                fd.Display = Display;
                fd.TextAlign = TextAlign;
                fd.ColumnWidth = ColumnWidth;
                Fields.Add(fd);
            }
            public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor)
            {
                FieldData fd = new FieldData();
                fd.Field = Field;
                fd.DisplayName = DisplayField;
                fd.Display = Display;
                fd.TextAlign = TextAlign;
                fd.ColumnWidth = ColumnWidth;
                fd.TextColor = TextColor;
                Fields.Add(fd);
            }
            public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor, Font TextFont)
            {
                FieldData fd = new FieldData();
                fd.Field = Field;
                fd.DisplayName = DisplayField;
                fd.Display = Display;
                fd.TextAlign = TextAlign;
                fd.ColumnWidth = ColumnWidth;
                fd.TextColor = TextColor;
                fd.TextFont = TextFont;
                Fields.Add(fd);
            }

            public void Clear()
            {
                // Swaps in a new list; columns already tagged with old FieldData keep those
                // references.
                Fields = new List<FieldData>();
            }
            /// <summary>
            /// ▩ 개 요 : FieldData 를 획득한다
            /// </summary>
            public FieldData GetFieldData(string Field)
            {
                // Both names go through ToTrimLower before comparing.
                Field = Field.ToTrimLower();
                for (int i = 0; i < Fields.Count; i++)
                {
                    if (Fields[i].Field.ToTrimLower() == Field)
                    {
                        return Fields[i];
                    }
                }
                return null;
            }
        #endregion
        #region GridView 연동
            public void SetInit(DataGridView dview)
            {
                if (isInited) return;
                isInited = true;
                GridView = dview;
                // Existing columns are removed so Refresh can rebuild them from the bound table.
                GridView.Columns.Clear();

                // The isInited guard keeps this handler from being subscribed twice.
                GridView.Resize += new EventHandler(GridView_Resize);
            }

            private void GridView_Resize(object sender, EventArgs e)
            {
                if (GridView == null) return;

                if (GridView.Columns.Count > 0)
                {
                    int Snake = 0;
                    if (LASTCOL != null)
                    {
                        // Sums the widths of visible columns other than the filler, plus the row
                        // header when shown.
                        for (int i = 0; i < GridView.Columns.Count; i++)
                        {
                            if (GridView.Columns[i] != LASTCOL && GridView.Columns[i].Visible)
                            {
                                Snake += GridView.Columns[i].Width;
                            }
                        }
                        if (GridView.RowHeadersVisible) Snake += GridView.RowHeadersWidth;
                        // A 600 pixel grid with columns of 200 and 150 and a 40 pixel row header
                        // leaves 210 for the filler; when the sum reaches the width the filler is
                        // hidden.
                        if (GridView.Width - Snake > 0)
                        {
                            LASTCOL.Visible = true;
                            LASTCOL.Width = GridView.Width - Snake;
                        }
                        else
                        {
                            LASTCOL.Visible = false;
                        }
                    }
                }
            }
            public void Refresh(DataTable dt, bool RestHidden)
            {
                if (GridView == null) return;

                GridView.DataSource = dt;
                GridView.Refresh();

                for (int i = 0; i < GridView.Columns.Count; i++)
                {
                    // Every column starts hidden; programmatic sort mode means clicking a header
                    // does not sort by itself.
                    GridView.Columns[i].Visible = false;
                    GridView.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                }

                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                // Filler cells show a space instead of an empty null value.
                cellStyle.NullValue = " ";
                #region LASTCOL
                // A new filler column is made on every Refresh, and any earlier one is removed
                // from the grid; it is added at the end, so the loop index still matches
                // dt.Columns for the caption fallback.
                if (GridView.Columns.Contains(LASTCOL)) GridView.Columns.Remove(LASTCOL);
                LASTCOL = new DataGridViewTextBoxColumn();
                LASTCOL.HeaderText = " ";
                LASTCOL.Name = "LASTCOL";
                LASTCOL.ValueType = typeof(string);
                LASTCOL.DefaultCellStyle = cellStyle;
                // An empty grid gets only the filler column. The filler column is placed after
                // the last data column, at the end.
                if (GridView.Columns.Count == 0 || GridView.Columns[GridView.Columns.Count - 1] != LASTCOL)
                {
                    GridView.Columns.Add(LASTCOL);
                }
                #endregion

                for (int i = 0; i < GridView.Columns.Count; i++)
                {
                    DataGridViewColumn dg_col = GridView.Columns[i];

                    // Matched by column Name against registered fields.
                    FieldData fd = GetFieldData(GridView.Columns[i].Name);
                    if (dg_col == LASTCOL)
                    {
                    }
                    else if (fd == null)
                    {
                        if (RestHidden)
                        {
                            dg_col.Visible = false;
                        }
                        else
                        {
                            dg_col.Visible = true;
                        }
                    }
                    else
                    {
                        dg_col.Tag = fd;
                        // Keeps configured columns in the same display position as their index.
                        dg_col.DisplayIndex = i;
                        dg_col.HeaderText = fd.DisplayName;
                        // An empty display name falls back to the DataTable caption at the same
                        // index.
                        if (dg_col.HeaderText.ToTrim() == "") dg_col.HeaderText = dt.Columns[i].Caption;
                        if (fd.ColumnWidth > 0)
                        {
                            // A set width gets 5 extra pixels; zero or less switches to sizing by
                            // all cell contents.
                            dg_col.Width = fd.ColumnWidth + 5;
                        }
                        else
                        {
                            dg_col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        }
                        dg_col.HeaderCell.Style.Font = HeaderFnt;
                        dg_col.HeaderCell.Style.ForeColor = Color.Black;
                        dg_col.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                        // Alignments other than left, centre and right leave the header style as
                        // it was.
                        if (fd.TextAlign == HorizontalAlignment.Left)
                        {
                            dg_col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                        else if (fd.TextAlign == HorizontalAlignment.Center)
                        {
                            dg_col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                        else if (fd.TextAlign == HorizontalAlignment.Right)
                        {
                            dg_col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }

                        // Visibility is set last, so hidden fields still receive their header
                        // settings.
                        dg_col.Visible = fd.Display;
                    }
                }
                // Recomputes the filler width from the new column widths.
                GridView_Resize(null, null);
            }
        #endregion

        #region column state 보관 및 복원
        /// <summary>
        /// Returns clones, so later changes to the grid's columns do not alter the saved list.
        /// </summary>
        public List<DataGridViewColumn> SaveGridColumnState(DataGridView dview)
        {
            List<DataGridViewColumn> DataGridViewCols = new List<DataGridViewColumn>();
            for (int i = 0; i < dview.Columns.Count; i++)
            {
                DataGridViewColumn col = dview.Columns[i];
                DataGridViewColumn newCol = (DataGridViewColumn)col.Clone();
                DataGridViewCols.Add(newCol);
            }
            return DataGridViewCols;
        }
        /// <summary>
        /// For each current column whose name matches a saved one, ignoring case, restores
        /// visibility, header text, header alignment and width; columns without a match keep their
        /// settings.
        /// </summary>
        public void RestoreGridColumnState(DataGridView dview, List<DataGridViewColumn> colData)
        {
            for (int i = 0; i < dview.Columns.Count; i++)
            {
                DataGridViewColumn col = dview.Columns[i];
                String curColName = col.Name.ToTrimLower();
                DataGridViewColumn tCol = null;
                for (int j = 0; j < colData.Count; j++)
                {
                    if (colData[j].Name.ToTrimLower() == curColName)
                    {
                        tCol = colData[j];
                        break;
                    }
                }
                if (tCol != null)
                {
                    col.Visible = tCol.Visible;
                    col.HeaderText = tCol.HeaderText;
                    col.HeaderCell.Style.Alignment = tCol.HeaderCell.Style.Alignment;
                    col.Width = tCol.Width;
                    // Each used entry is removed from colData, so the caller's list shrinks and a
                    // second column of the same name matches the next saved entry.
                    colData.Remove(tCol);
                }
            }
        }
        #endregion
    }
}
