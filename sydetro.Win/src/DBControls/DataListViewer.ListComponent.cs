/*
 * Rebuilds the viewer from the bound DataView `dvData`. It binds the view to `GridView` and shapes
 * its columns in one of two ways. In data-manage mode the columns come from the `dmstatus.dtBoard`
 * definitions. Otherwise they come from the per-field `FieldData`, and in calendar mode the table
 * rows also become `Cal` items. The search strip and the filter strip are built only on the first
 * call, guarded by `islblSearch` and `islblFilter`. Every call then re-syncs the checkbox states,
 * search text and filter selections. It finishes by updating paging, the empty-list message, the
 * button columns, z-order and layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data;

using sydetro;
using sydetro.DB;
using sydetro.Type;
using sydetro.Win;
using sydetro.Win.DBControls;

namespace sydetro.Win.DBControls
{
    partial class DataListViewer : UserControl
    {
        /// <summary>
        /// ListComponent를 그린다.
        /// </summary>
        public void MakeListComponent()
        {
            // Without a DataView there is nothing to bind, so the method leaves the grid, calendar
            // and toolbars exactly as they were.
            if (dvData == null) return;
            if (this.Disposing || this.IsDisposed) return;

            // Marks the rebuild in progress; it is cleared again right after `CheckPageingStatus`
            // near the end of the method.
            isMakeListComponent = true;

            // Placeholder text shown while the data is prepared; further down, an empty list in
            // list mode replaces it with a "no data" message.
            if (FullText_Use)
            {
                lblBack.Text = "Prepair Engine Data..";
            }
            else
            {
                lblBack.Text = "Prepair Data.. Please wait..";
            }

            // Calendar items are re-added from scratch further down, so clearing first keeps
            // repeated rebuilds from stacking duplicate entries.
            if (Cal != null) { Cal.ClearData(); }
            // Each `Transers` entry has its raw `Data` string re-split on `Type.Var.spRecord` into
            // `spData`, so the split parts reflect the current `Data` on every rebuild.
            for (int i = 0; i < this.Transers.Count; i++)
            {
                this.Transers[i].spData = Transers[i].Data.Split(Type.Var.spRecord);
            }
           

            // 칼럼의 갯수 세기
            int clmCnt = 0;
            // Counts data columns whose caption resolves to a `FieldData` with `Display` set;
            // captions with no field data are not counted.
            if (dvData != null)
            {
                for (int i = 0; i < dvData.Table.Columns.Count; i++)
                    {
                        Type.FieldData fdata = GetFieldData(dvData.Table.Columns[i].Caption);
                        if (fdata != null && fdata.Display) clmCnt++;
                    }
            }

            
            // Layout is suspended while columns are cleared, regenerated and restyled, so the grid
            // does not relayout after each change; `ResumeLayout` pairs with it.
            GridView.SuspendLayout();            
            // Row styles start as a fresh empty list on every rebuild.
            RowStyles = new List<DataGridRowStyle>();
            try
            {
                // Any exception from clearing is swallowed so the rebuild continues; rebinding the
                // DataSource below then supplies the columns that the later name lookups expect.
                GridView.Columns.Clear();
            }
            catch { }

            GridView.DataSource = dvData;
            if (dvData != null)
            {
                // Data-manage mode: each `DataColumnEx` on the board styles the grid column with
                // the same `ColumnName`. Every board column is expected to have a grid column of
                // that name.
                if (isDataManageMode)
                {
                    if (this.Disposing || this.IsDisposed) return;

                    for (int i =0; i < dmstatus.dtBoard.Columns.Count; i++)
                    {
                        DataColumnEx c = (DataColumnEx)dmstatus.dtBoard.Columns[i];

                        // An empty `HeaderText` keeps the header text the grid generated from the
                        // data column.
                        if (c.HeaderText != "") GridView.Columns[c.ColumnName].HeaderText = c.HeaderText;
                        // Explicit widths apply only when `AutoWidth` is off, and only when
                        // `HeaderWidth` is zero or more; a negative width leaves the current
                        // width.
                        if (!dmconfig.AutoWidth)
                        {
                            if (c.HeaderWidth >= 0) GridView.Columns[c.ColumnName].Width = c.HeaderWidth;
                        }
                        // `NotSet` alignment, a null font and `Color.Empty` each mean "keep the
                        // existing header style" for that property.
                        if (c.Alignment != DataGridViewContentAlignment.NotSet) GridView.Columns[c.ColumnName].HeaderCell.Style.Alignment = c.Alignment;
                        if (c.Font != null) GridView.Columns[c.ColumnName].HeaderCell.Style.Font = c.Font;
                        if (c.BackColor != Color.Empty) GridView.Columns[c.ColumnName].HeaderCell.Style.BackColor = c.BackColor;
                        if (c.ForeColor != Color.Empty) GridView.Columns[c.ColumnName].HeaderCell.Style.ForeColor = c.ForeColor;
                        GridView.Columns[c.ColumnName].Frozen = c.Frozen;
                        // Every board column is made unsortable, whatever its `Frozen` or
                        // `Visible` settings.
                        GridView.Columns[c.ColumnName].SortMode = DataGridViewColumnSortMode.NotSortable;
                        GridView.Columns[c.ColumnName].Tag = c.Tag;
                        // `Visible` is tri-state: `False` hides the column, `True` shows it, and
                        // `NotSet` leaves the grid's own visibility untouched.
                        if (c.Visible == DataGridViewTriState.False)
                        {
                            GridView.Columns[c.ColumnName].Visible = false;
                        }
                        else if (c.Visible == DataGridViewTriState.True)
                        {
                            GridView.Columns[c.ColumnName].Visible = true;
                        }

                    }
                    // With `AutoWidth`, columns size to all cells and rows to their content except
                    // headers. Without it, both modes are `None` so the fixed widths set above
                    // hold. Each mode is assigned only when it differs from the current one.
                    if (dmconfig.AutoWidth)
                    {
                        if (GridView.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.AllCells) GridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                        if (GridView.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders) GridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
                    }
                    else
                    {
                        if (GridView.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.None) GridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        if (GridView.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None) GridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                    }
                    
                    
                }
                else
                {
                    // Normal mode re-checks disposal between steps, because any step may run after
                    // the control started disposing.
                    if (this.Disposing || this.IsDisposed) return;
                    SetRowHeight(GridView);
                    if (this.Disposing || this.IsDisposed) return;
                    GridView.ShowRowNumber = false;
                    if (this.Disposing || this.IsDisposed) return;
                    // All columns start hidden with programmatic sorting; only columns matched to
                    // a displayable `FieldData` in the loop below are made visible again.
                    for (int i = 0; i < GridView.Columns.Count; i++)
                    {
                        GridView.Columns[i].Visible = false;
                        GridView.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }

                    // `LASTCOL` is inserted just before the current last column. For example, with
                    // 5 columns it goes in at index 4, giving 6 columns. The grid must already
                    // have at least one column here.
                    if (GridView.Columns[GridView.Columns.Count - 1] != LASTCOL)
                    {
                        GridView.Columns.Insert(GridView.Columns.Count - 1, LASTCOL);
                    }

                    for (int i = 0; i < dvData.Table.Columns.Count; i++)
                    {

                        // Each data column's caption is resolved to its `FieldData`. The grid
                        // column is then looked up by `fdata.Field`. If that lookup throws, `c`
                        // stays null and the column is skipped.
                        Type.FieldData fdata = GetFieldData(dvData.Table.Columns[i].Caption);
                        if (fdata != null && fdata.Display)
                        {
                            DataGridViewColumn c = null;
                            try
                            {
                                c = GridView.Columns[fdata.Field];
                            }
                            catch { }
                            if (c != null)
                            {

                                // An empty direction text means the field is not sorted; "▲" means
                                // ascending, and any other non-empty text is treated as
                                // descending.
                                string ordType = GetOrderDirectionText(fdata);

                                c.Tag = fdata;
                                c.HeaderText = fdata.DisplayName;
                                // A blank display name falls back to the data column's caption, so
                                // the header is not left empty.
                                if ((c.HeaderText).ToTrim() == "") c.HeaderText = dvData.Table.Columns[i].Caption;

                                // A negative `DisplayNo` keeps the column's current display
                                // position.
                                if (fdata.DisplayNo >= 0) c.DisplayIndex = fdata.DisplayNo;
                                // A positive width gets padding for the header: +5 with visual
                                // styles and +18 without. For example, `ColumnWidth` 100 becomes
                                // 105 or 118. A width of zero or less autosizes the column to all
                                // its cells instead.
                                if (fdata.ColumnWidth > 0)
                                {
                                    if (GridView.EnableHeadersVisualStyles)
                                    {
                                        c.Width = fdata.ColumnWidth + 5;
                                    }
                                    else
                                    {
                                        c.Width = fdata.ColumnWidth + 18;
                                    }

                                }
                                else
                                {
                                    c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                                }

                                c.HeaderCell.Style.Font = HeaderFnt;
                                // Sorted columns get highlighted header colours, with a different
                                // pair for visual and flat header styles, plus a sort glyph.
                                // Unsorted columns get a black header text and no glyph.
                                if (ordType != "")
                                {
                                    if (GridView.EnableHeadersVisualStyles)
                                    {
                                        c.HeaderCell.Style.ForeColor = Color.SteelBlue;
                                        c.HeaderCell.Style.BackColor = Color.Gray;
                                    }
                                    else
                                    {
                                        c.HeaderCell.Style.ForeColor = Color.Ivory;
                                        c.HeaderCell.Style.BackColor = Color.Silver;
                                    }
                                    if (ordType == "▲")
                                    {
                                        c.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                                    }
                                    else
                                    {
                                        c.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                                    }
                                }
                                else
                                {
                                    c.HeaderCell.Style.ForeColor = Color.Black;
                                    c.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                                }


                                // Only the header alignment follows `TextAlign`, always vertically
                                // centred; any other `TextAlign` value leaves the header alignment
                                // unchanged.
                                if (fdata.TextAlign == HorizontalAlignment.Left)
                                {
                                    c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                }
                                else if (fdata.TextAlign == HorizontalAlignment.Center)
                                {
                                    c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                }
                                else if (fdata.TextAlign == HorizontalAlignment.Right)
                                {
                                    c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                }
                                c.Visible = true;
                            }
                            else
                            {
                            }
                        }
                    }

                    // When index 0 holds anything other than `colCB`, a new checkbox column and
                    // header cell are built. The header's click handler is attached, and the
                    // column is put first at width 35.
                    if (_ShowCheckBox)
                    {
                        if (GridView.Columns[0] != colCB)
                        {
                            colCB = new DataGridViewCheckBoxColumn();
                            cbHeader = new DatagridViewCheckBoxHeaderCell();
                            colCB.HeaderCell = cbHeader;
                            colCB.TrueValue = true;
                            colCB.FalseValue = false;
                            colCB.ThreeState = false;
                            colCB.Width = 35;

                            cbHeader.OnCheckBoxClicked += new CheckBoxClickedHandler(cbHeader_OnCheckBoxClicked);
                            GridView.Columns.Insert(0, colCB);
                        }
                    }
                }

            }

            // Merging of repeated rows follows `dmconfig` in data-manage mode and the viewer's own
            // `AutoMergeRow` property otherwise.
            if (isDataManageMode )
            {
                GridView.AutoMergeRow = dmconfig.AutoMergeRow;
            }
            else
            {
                GridView.AutoMergeRow = this.AutoMergeRow;
            }

            if (this.Disposing || this.IsDisposed) return;

            // Calendar mode turns table rows into calendar items. Rows are read with `Select` on
            // the underlying table, so the DataView's own filter and sort do not shape this list.
            if (ViewerMode == Type.DataListViewerMode.Calendar)
            {
                // 캘린더 모드일때
                

                DataTable dt = dvData.Table;
                if (dt != null)
                {
                    if (this.CalDateField != "")
                    {                        
                        // When an `isDateArea` column exists, rows with 1 are added before rows
                        // with 0, so those items reach `Cal` first. Without the column, all rows
                        // are added in table order.
                        bool isDateArea = dt.Columns.Contains("isDateArea");
                        List<DataRow[]> drsRows = new List<DataRow[]>();
                        if (isDateArea)
                        {
                            drsRows.Add(dt.Select("isDateArea=1"));
                            drsRows.Add(dt.Select("isDateArea=0"));
                        }
                        else
                        {
                            drsRows.Add(dt.Select());
                        }

                        for (int i = 0; i < drsRows.Count; i++)
                        {
                            for (int j = 0; j < drsRows[i].Length; j++)
                            {
                                DataRow row = drsRows[i][j];

                                Events.CalendarItemTitleEventArgs e = new Events.CalendarItemTitleEventArgs();
                                // Start and end both come from `CalDateField`; the end is replaced
                                // below when `CalDateEndField` is set.
                                e.EndDate = e.Date = row[CalDateField].ToDateTime();
                                // The item key is the row's `RecordNo` converted to an integer and
                                // then to a string.
                                e.Key = row["RecordNo"].ToInteger().ToString();
                                try
                                {
                                    // If reading `TitleField` throws, the item gets the fixed
                                    // placeholder title "이름없음".
                                    e.Title = row[TitleField].ToTrim();
                                }
                                catch
                                {
                                    e.Title = "이름없음";
                                }
                                // Every listed contents field present in the row overwrites `Desc`
                                // with its HTML-stripped text, so the last present field wins. An
                                // exception clears `Desc` and stops the loop.
                                for (int nc = 0; nc < ContentsField.Count; nc++)
                                {
                                    try
                                    {
                                        if (row.Table.Columns.Contains(ContentsField[nc])) e.Desc = iasm.Html.RemoveAllHTMLTAG(row[ContentsField[nc]].ToTrim());
                                    }
                                    catch
                                    {
                                        e.Desc = "";
                                        break;
                                    }
                                }
                                e.Data = row;
                                e.TargetForm = this.FindForm();
                                // With an end-date field, the item spans from `Date` to that
                                // field's value. A row whose `isDateArea` is 0 collapses back to a
                                // single point at `Date`.
                                if (CalDateEndField != "")
                                {
                                    e.EndDate = row[CalDateEndField].ToDateTime();
                                    if (row.Table.Columns.Contains("isdateArea") && row["isDateArea"].ToInteger() == 0) e.EndDate = e.Date;
                                }
                                
                                // The event is raised before `AddData`, so handlers can change the
                                // title, icon, colours and other fields, and the changed values
                                // are what `Cal` receives.
                                OnCalendarItemTitle(e);

                                Cal.AddData(e.Date, e.EndDate, e.Key, e.Title, e.Desc, e.ImgIcon, e.ShowText, e.Data, true, false, true, true, e.btnBackColor, e.btnForeColor,e.TagData);
                            }
                        }
                    }
                }
                // One manual-item event is raised per day, starting at `CalendarStart`. The end
                // test comes after the event, so the loop runs at least once. For example, start
                // 1st 00:00 and end 3rd 00:00 raise for the 1st, 2nd and 3rd. An end of 3rd 12:00
                // also raises for the 4th.
                if (CalendarManualItem != null)
                {
                    DateTime st = Cal.CalendarStart;
                    DateTime et = Cal.CalendarEnd;
                    while (true)
                    {
                        Events.CalendarManualItemEventArgs eManual = new Events.CalendarManualItemEventArgs(CurMonth,st, Cal);
                        OnCalendarManualItem(eManual);
                        if (eManual.Data != null)
                        {
                            // An item is added only when the handler filled `eManual.Data`; days
                            // left empty add nothing.
                            Cal.AddData(eManual.Data.Date, eManual.Data.EndDate, eManual.Data.Key, eManual.Data.Title, eManual.Data.Desc, eManual.Data.ImgIcon, eManual.Data.ShowText, eManual.Data.Data, false, true, true, true);
                             
                        }
                        if (et.Subtract(st).TotalMinutes <= 0) break;
                        st = st.AddDays(1 );
                    }
                    
                    
                }
            }
            else if (ViewerMode == Type.DataListViewerMode.WBS)
            {
            }



            // The search strip is built only on the first call; `islblSearch` makes later rebuilds
            // skip straight to syncing its state.
            if (islblSearch == false)
            {
                islblSearch = true;
                ToolStripLabel lblSerarch = new ToolStripLabel();
                lblSerarch.Margin = lblPageSize.Margin;
                lblSerarch.ForeColor = ItemTitleColor;
                lblSerarch.Image = iconsearch;
                lblSerarch.Name = "SearchTitle";
                lblSerarch.Text = strMsgSearch1;
                lblSerarch.Alignment = ToolStripItemAlignment.Left;
                PanSearch.Items.Add(lblSerarch);

                AppendLine(PanSearch);
                txtSearch = new ToolStripComboBox();
                
                txtSearch.Name = "txtSearch";
                txtSearch.AutoSize = false;
                txtSearch.Margin = lblPageSize.Margin;
                // A wider box is used when iasm.Language is not empty.
                if (iasm.Language == "") txtSearch.Width = 150; else txtSearch.Width = 170;
                txtSearch.Font = new Font("나눔고딕", 8.5f, FontStyle.Regular);
                txtSearch.TextChanged += new EventHandler(txt_TextChanged);
                txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
                txtSearch.KeyUp += new KeyEventHandler(txtSearch_KeyUp);
                PanSearch.Items.Add(txtSearch);

                AppendLine(PanSearch);
                btnSearch = new ToolStripButton();
                btnSearch.Name = "btnSearch";
                btnSearch.Margin = lblPageSize.Margin;
                // The search button height follows the text box height: one pixel taller with
                // `StyleButtonStyle`, two pixels taller without.
                if (StyleButtonStyle)
                {
                    btnSearch.Height = txtSearch.Height + 1;
                }
                else
                {
                    btnSearch.Height = txtSearch.Height + 2;
                }
                btnSearch.Text = strMsgSearch1 + "(&S)";
                btnSearch.Click += new EventHandler(btnSearch_Click);
                PanSearch.Items.Add(btnSearch);
                MakeButton(btnSearch);

                btnCancel = new ToolStripButton();
                btnCancel.Name = "btnCancel";
                btnCancel.Text = strMsgCancel + "(&C)";
                btnCancel.Click += new EventHandler(btnCancel_Click);
                btnCancel.Image = iconcancel;
                btnCancel.Margin = lblPageSize.Margin;
                PanSearch.Items.Add(btnCancel);
                MakeButton(btnCancel);
                AppendLine(PanSearch);

                // Each `Searchs` entry gets a checkbox named "chk" plus its field. Its `Tag` and
                // `CheckTag` both hold the `SearchData` that the sync loop below reads back.
                for (int i = 0; i < Searchs.Count; i++)
                {
                    ToolStripCheckBox csd = new ToolStripCheckBox();

                    csd.BackColor = Color.Transparent;

                    csd.AutoSize = true;
                    csd.Text = Searchs[i].DisplayName;
                    csd.Name = "chk" + Searchs[i].Field;
                    csd.Tag = Searchs[i];
                    csd.CheckTag = Searchs[i];
                    csd.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    csd.Alignment = ToolStripItemAlignment.Left;
                    csd.Margin = lblPageSize.Margin;
                    PanSearch.Items.Add(csd);
                }

            }

            // On every call, each search checkbox is reset from its `SearchData.Checked`. The
            // handler is then called directly so its effect runs on each rebuild, not only when a
            // change event fires. The exact type test skips items of other types, including
            // subclasses.
            for (int i = 0; i < PanSearch.Items.Count; i++)
            {
                ToolStripItem sd = PanSearch.Items[i];

                if (sd.GetType() == typeof(ToolStripCheckBox))
                {
                    ToolStripCheckBox ssd = (ToolStripCheckBox)sd;
                    // Every `ToolStripCheckBox` in `PanSearch` must carry a `SearchData` in `Tag`,
                    // or this cast throws.
                    sydetro.Type.SearchData dt = (SearchData)ssd.Tag;
                    ssd.Checked = dt.Checked;
                    chk_CheckedChanged(ssd, null);
                }
            }



            // A saved search text is put back into the box and its change handler is run. Cancel
            // is enabled only while such text exists.
            if (cmdSearchText != "")
            {
                txtSearch.Text = cmdSearchText;
                txt_TextChanged(txtSearch, null);
                btnCancel.Enabled = true;
            }
            else
            {
                btnCancel.Enabled = false;
            }



            if (this.Disposing || this.IsDisposed) return;
            // The filter strip is built once, and only when at least one filter exists. The
            // selection sync further down runs on every call with filters.
            if (Filters.Count > 0)
            {
                if (islblFilter == false)
                {
                    islblFilter = true;
                    ToolStripLabel lbl = new ToolStripLabel();
                    lbl = new ToolStripLabel();
                    ToolFilter.Items.Add(lbl);
                    lbl.Image = iconfilter;
                    lbl.Margin = lblPageSize.Margin;

                    lbl.Name = "lblFilter";
                    lbl.ForeColor = ItemTitleColor;
                    lbl.Size = new System.Drawing.Size(47, 30);
                    lbl.Text = strMsgFilter;


                    if (Filters.Count > 0)
                    {
                        // Super users get an HTML-formatted dump of each filter's settings written
                        // to `DebugData`.
                        if (isSuperUser)
                        {
                            DebugData.WriteLine("<br/>");
                            DebugData.WriteLine("[필터정보]<br/>");
                        }
                    }
                    for (int i = 0; i < Filters.Count; i++)
                    {
                        Type.FilterData fd = Filters[i];
                        string fname = fd.DisplayName;
                        if (fname == "") fname = fd.Field;

                        AppendLine(ToolFilter);

                        // SQL-command filters appear as toggle-style checkboxes. With an image,
                        // the width is text + 15 + image + 3. For example, height 30 gives a
                        // 24-pixel image, and text 40 wide gives width 82.
                        if (Filters[i].FilterType == Type.FilterTypeName.SQLCMD)
                        {
                            ToolStripCheckBox cb = new ToolStripCheckBox();
                            cb.Tag = fd;
                            cb.AutoSize = false;
                            cb.Height = ToolFilter.Height;
                            cb.CheckBoxControl.Tag = fd;
                            cb.CheckBoxControl.AutoSize = false;
                            cb.CheckBoxControl.Appearance = Appearance.Button;

                            cb.CheckBoxControl.FlatStyle = FlatStyle.Popup;

                            cb.CheckBoxControl.Text = fd.DisplayName;


                            cb.CheckBoxControl.BackgroundImage = btnView.BackgroundImage;
                            cb.CheckBoxControl.Padding = new Padding(3);
                            cb.CheckBoxControl.Margin = new Padding(3);
                            ToolFilter.Items.Add(cb);

                            SizeF sd = gg.MeasureString(cb.CheckBoxControl.Text, cb.CheckBoxControl.Font);

                            if (fd.FilterImage == null)
                            {
                                cb.CheckBoxControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                sd.Width += 10;
                            }
                            else
                            {
                                int imgSize = cb.Height - 6;
                                cb.CheckBoxControl.Image = fd.FilterImage.ResizeBitmap(imgSize, imgSize, 2, 2, true, true);
                                cb.CheckBoxControl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                cb.CheckBoxControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                                cb.Width = (int)(sd.Width + 15f + imgSize + 3);
                            }



                            cb.CheckedChanged += new EventHandler(filter_sql_CheckedChanged);
                        }
                        else if (Filters[i].FilterType == Type.FilterTypeName.TextBox)
                        {
                            // Text-box filters share `filter_one_TextChange`, and their
                            // `FieldData` is kept on both the strip item and the inner control.
                            ToolStripTextBoxEx tb = MakeToolTextBoxEx(true, "filter_one_", fd, "", 0, 23);
                            tb.Tag = fd;
                            tb.TextBoxExControl.Tag = fd;
                            tb.TextChange += new EventHandler(filter_one_TextChange);
                            ToolFilter.Items.Add(tb);
                        }
                        else if (Filters[i].FilterType == Type.FilterTypeName.Period)
                        {
                            // Period filters get two boxes that default to today 00:00:00 and
                            // today 23:59:59. Both are formatted with `ToStringDB` for SQLite3,
                            // and both feed the same text-change handler as text-box filters.
                            DateTime sd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                            DateTime ed = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

                            ToolStripTextBoxEx tb = MakeToolTextBoxEx(true, "filter_per_1", fd, " 부터", 0, 23);
                            tb.Tag = fd;
                            tb.TextBoxExControl.Default = sd.ToStringDB(false, DataBaseType.SQLLite3);
                            tb.TextBoxExControl.Tag = fd;
                            tb.TextChange += new EventHandler(filter_one_TextChange);
                            ToolFilter.Items.Add(tb);

                            ToolStripTextBoxEx tb2 = MakeToolTextBoxEx(false, "filter_per_2", fd, " 까지", 0, 23);
                            tb2.Tag = fd;
                            tb2.TextBoxExControl.Default = ed.ToStringDB(false, DataBaseType.SQLLite3);
                            tb2.TextBoxExControl.Tag = fd;
                            tb2.TextChange += new EventHandler(filter_one_TextChange);
                            ToolFilter.Items.Add(tb2);

                        }
                        else
                        {
                            // All other filter types get a gray label and a drop-down list. Their
                            // names, "filter_label_" or "filter_combo_" plus the field, are how
                            // the sync loop below finds them again.
                            ToolStripLabel lblF = new ToolStripLabel();
                            lblF.Name = "filter_label_" + Filters[i].Field;
                            lblF.Margin = lblPageSize.Margin;
                            lblF.Tag = fd;
                            lblF.Size = new System.Drawing.Size(31, 30);
                            lblF.ForeColor = Color.Gray;
                            lblF.Text = fname == null ? "" : fname;


                            ToolFilter.Items.Add(lblF);

                            ToolStripComboBoxEx cmb = new ToolStripComboBoxEx();
                            cmb.Name = "filter_combo_" + Filters[i].Field;
                            cmb.ComboBoxControl.Name = "filter_combop_" + Filters[i].Field;
                            cmb.ComboBoxControl.DropDownStyle = ComboBoxStyle.DropDownList;

                            cmb.Margin = cmbPageSize.Margin;
                            cmb.AutoSize = false;
                            // A combo width that is not positive falls back to 50.
                            cmb.Width = Filters[i].CmbWidth;
                            if (!(cmb.Width > 0)) cmb.Width = 50;

                            // Both kinds start with a "no selection" entry valued "#none#". Static
                            // filters also load `Datas` and keep it in `Tag`, while dynamic ones
                            // get only the placeholder here.
                            if (Filters[i].isDynamic)
                            {
                                cmb.ComboBoxControl.Items.Clear();
                                cmb.ComboBoxControl.Add("--" + strMsgNoSelect + "--", "#none#");
                            }
                            else
                            {
                                cmb.ComboBoxControl.Items.Clear();
                                cmb.ComboBoxControl.Add("--" + strMsgNoSelect + "--", "#none#");
                                cmb.ComboBoxControl.SetData(Filters[i].Datas);
                                cmb.Tag = Filters[i].Datas;
                            }
                            cmb.ComboBoxControl.SelectedIndexChanged += new EventHandler(fcmb_SelectedIndexChanged);
                            ToolFilter.Items.Add(cmb);
                        }
                        if (this.isSuperUser)
                        {
                            StringWriter st = new StringWriter();
                            st.WriteLine("<br/>");
                            st.WriteLine("ㆍ필터번호 : " + (i + 1).ToString() + "<br/>");
                            st.WriteLine("ㆍ필드정보 : " + fd.Field + "<br/>");
                            st.WriteLine("ㆍ표시명 : " + fname + "<br/>");
                            st.WriteLine("ㆍ넓이 : " + fd.CmbWidth.ToString() + "<br/>");
                            st.WriteLine("ㆍ필터타입ID : " + fd.FilterType.ToString() + "<br/>");

                            if (fd.FilterType == Type.FilterTypeName.Column)
                            {
                                st.WriteLine("(대상 테이블내에서 해당 필드를 Distinct한 필터 입니다.)<br/>");
                            }
                            else if (fd.FilterType == Type.FilterTypeName.Dynamic)
                            {
                                st.WriteLine("(다른 필터의 값에 영향을 받아 새로 계산되는 다이나믹 필터 입니다.)<br/>");
                            }
                            else if (fd.FilterType == Type.FilterTypeName.General)
                            {
                                st.WriteLine("(미리 불러진 DataTable에서 데이타가 추가된 필터입니다.)<br/>");
                            }
                            else if (fd.FilterType == Type.FilterTypeName.Manual)
                            {
                                st.WriteLine("(일반적으로 데이타를 수동으로 추가한 필터입니다)<br/>");
                            }
                            if (fd.isLike)
                            {
                                st.WriteLine("ㆍ정확도방식 : Like필터<br/>");
                            }
                            else
                            {
                                st.WriteLine("ㆍ정확도방식 : 정확필터(미Like필터)<br/>");
                            }


                            if (fd.FilteredValue == "")
                            {
                                st.WriteLine("ㆍ필터 선택 없음.<br/>");
                            }
                            else
                            {
                                st.WriteLine("ㆍ필터 선택 : " + fd.FilteredValue + "<br/>");
                            }
                            DebugData.WriteLine(st.ToString());
                        }

                    }

                    // The filter cancel button is appended after all filter items, so it sits at
                    // the end of the strip.
                    btnFilterCancelT = new ToolStripButton();
                    btnFilterCancelT.Image = iconcancel;
                    btnFilterCancelT.Margin = lblPageSize.Margin;
                    btnFilterCancelT.Name = "btnFilterCancelT";
                    btnFilterCancelT.Size = new System.Drawing.Size(51, 29);
                    btnFilterCancelT.Text = strMsgCancel + "(&S)";
                    btnFilterCancelT.Click += new EventHandler(btnFilterCancel_Click);
                    ToolFilter.Items.Add(btnFilterCancelT);
                    MakeButton(btnFilterCancelT);

                }
                // Counts the filters that are in effect. SQL, text-box and period filters count
                // when `FilteredValue` is non-empty. Combo filters count when their trimmed,
                // lower-cased value is non-empty, even if selecting it fails.
                int nCnt = 0;
                for (int i = 0; i < Filters.Count; i++)
                {
                    if (Filters[i].FilterType == Type.FilterTypeName.SQLCMD)
                    {
                        if (Filters[i].FilteredValue != "") nCnt++;
                    }
                    else if (Filters[i].FilterType == Type.FilterTypeName.TextBox)
                    {
                        if (Filters[i].FilteredValue != "") nCnt++;
                    }
                    else if (Filters[i].FilterType == Type.FilterTypeName.Period)
                    {
                        if (Filters[i].FilteredValue != "") nCnt++;
                    }
                    else
                    {
                        // The label and combo are found by the names given when they were built.
                        // The non-empty branch uses both without a null check.
                        ToolStripItem blS = talroRo.Forms.FindControl(ToolFilter, "filter_label_" + Filters[i].Field);
                        ToolStripItem csS = talroRo.Forms.FindControl(ToolFilter, "filter_combo_" + Filters[i].Field);
                        ToolStripLabel bl = (ToolStripLabel)blS;
                        ToolStripComboBoxEx cb = (ToolStripComboBoxEx)csS;


                        string fview = Filters[i].FilteredValue.ToTrimLower();


                        if (fview != "")
                        {
                            nCnt++;
                            bl.ForeColor = Color.Black;
                            bool sel = false;

                            // When `SetSelected` cannot find the value, the combo falls back to
                            // the placeholder at index 0 and the label turns gray. The filter has
                            // already been counted by then.
                            if (cb.ComboBoxControl.SetSelected(fview)) sel = true;

                            if (!sel)
                            {
                                cb.ComboBoxControl.SelectedIndex = 0;
                                bl.ForeColor = Color.Gray;
                            }
                        }
                        else
                        {
                            if (cb != null)
                            {
                                cb.ComboBoxControl.SelectedIndex = 0;
                                bl.ForeColor = Color.Gray;
                            }
                        }
                    }
                }

                // The filter cancel button is enabled only when at least one filter was counted.
                if (nCnt == 0)
                {
                    btnFilterCancelT.Enabled = false;
                }
                else
                {
                    btnFilterCancelT.Enabled = true;
                }
            }



            // Paging state is refreshed before the rebuild flag is cleared.
            CheckPageingStatus();
            isMakeListComponent = false;
            if (this.Disposing || this.IsDisposed) return;

            // In list mode, an empty table shows "No Records" when there is no search text. With
            // search text it shows a search-engine or plain result message instead. Print, image
            // and export buttons are disabled, and the method returns early after resuming layout.
            if (isListMode)
            {
                // The test counts the table's rows, not the rows visible through the DataView.
                if (dvData.Table.Rows.Count <= 0)
                {
                    

                    if (cmdSearchText != "")
                    {
                        if (FullText_Use)
                        {
                            lblBack.Text = "No Search Engine Data";
                        }
                        else
                        {
                            lblBack.Text = "No Result Data";
                        }
                    }
                    else
                    {
                        lblBack.Text = "No Records";
                    }
                    btnDoPrintPreview.Enabled = false;
                    btnDoSaveImg.Enabled = false;
                    btnExport.Enabled = false;


                    CheckGridViewBtns();
                    OnAfterLoad();
                    GridView.ResumeLayout();
                    return;
                }
                else
                {
                    btnDoPrintPreview.Enabled = true;
                    btnDoSaveImg.Enabled = true;
                    btnExport.Enabled = true;
                }

                
            }


            try
            {
                // Focusing the search box may throw while the control is not ready; such
                // exceptions are ignored.
                if (txtSearch != null) txtSearch.Focus();
            }
            catch { }
            
            // Clears any row selection left from binding, so no row starts selected.
            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                GridView.Rows[i].Selected = false;
            }

            if (this.Disposing || this.IsDisposed) return;
            // Each button column not yet in the grid is inserted. A positive integer `Tag` gives
            // both its index and display index. Otherwise it goes at the count of visible columns
            // and displays last. For example, with 4 visible columns it is inserted at index 4.
            for (int kl = 0; kl < Btns.Count; kl++)
            {
                bool isl = false;
                int scnt = 0;
                for (int i = 0; i < GridView.Columns.Count; i++)
                {
                    if (Btns[kl] == GridView.Columns[i]) isl = true;
                    if (GridView.Columns[i].Visible) scnt++;
                }

                if (!isl)
                {

                    Btns[kl].HeaderCell.Style.Font = HeaderBtnFnt;
                    if (Btns[kl].Tag.ToInteger() > 0)
                    {
                        GridView.Columns.Insert(Btns[kl].Tag.ToInteger(), Btns[kl]);
                        Btns[kl].DisplayIndex = Btns[kl].Tag.ToInteger();
                    }
                    else
                    {
                        GridView.Columns.Insert(scnt, Btns[kl]);
                        Btns[kl].DisplayIndex = GridView.Columns.Count - 1;
                    }
                }
            }

            if (GridView != null && Btns.Count > 0)
            {
                // Reading `FormattedValue` makes the grid format every button cell of every row,
                // which raises its cell formatting for each one.
                for (int i = 0; i < GridView.RowCount; i++)
                {
                    for (int nd = 0; nd < Btns.Count; nd++)
                    {
                        object Value = GridView[Btns[nd].Index, i].FormattedValue;
                    }
                }
            }
            // After-load handlers run before the resize. If `ClosingAfterEditorLoad` is then true,
            // the method stops before resizing and z-ordering.
            OnAfterLoad();

            if (ClosingAfterEditorLoad) return;
            // The resize handler is called directly with null arguments to lay out the rebuilt
            // view.
            DataListViewer_Resize(null, null);
            isResized = true;


            // Child index 0 brings the grid to the front in list mode, or the calendar otherwise.
            // A failure on the calendar ends the method.
            if (isListMode)
            {
                GridView.Visible = true;
                this.Controls.SetChildIndex(GridView, 0);
            }
            else
            {
                if (Cal != null)
                {
                    try
                    {
                        this.Controls.SetChildIndex(Cal, 0);
                    }
                    catch { return; }
                }
            }
            CheckGridViewBtns();
            // When `AutoResizeColumn` is empty, `LASTCOL` is moved to the last display position
            // after the button columns were added.
            if (this.AutoResizeColumn == "" && LASTCOL != null)
            {
                LASTCOL.DisplayIndex = GridView.Columns.Count - 1;
            }




            // Pairs with the `SuspendLayout` at the start, applying all column and style changes
            // in one layout pass.
            GridView.ResumeLayout();
        }
    }
}
