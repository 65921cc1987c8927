/*
 * Handles the filter, search and paging controls of the DataListViewer. Filter check boxes, date
 * boxes and combo boxes store their choice in a FilterData's FilteredValue, and the search box
 * stores its text in cmdSearchText; each handler then calls RefreshData to reload.
 * CheckPageingStatus rebuilds and labels the page buttons and month labels from retFillPaging and
 * CurMonth and sets the count and description labels. Clicking a page button or month label calls
 * GetPagingData with the new page and date range. PreventFilterCMBSelectedChange is set while
 * combo boxes are filled by code, so fcmb_SelectedIndexChanged ignores those changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using sydetro.Type;
using sydetro.Events;
using sydetro.Win.Tool.UI;


namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {
        /// <summary>
        /// An SQL-type filter is either on or off, so a checked box stores the marker "apply" and
        /// an unchecked box stores an empty value before the list is reloaded.
        /// </summary>
        private void filter_sql_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripCheckBox ctl = (ToolStripCheckBox)sender;
            FilterData ff = (FilterData)ctl.Tag;

            if (ctl.Checked)
            {
                ff.FilteredValue = "apply";
            }
            else
            {
                ff.FilteredValue = "";
            }
            RefreshData();
        }
        /// <summary>
        /// A DateTime1 filter reads only the box that fired. A DateTime2 filter reads both of its
        /// boxes, found by the names "filter_per_1"/"filter_per_2" plus the field, whichever of the
        /// two changed.
        /// </summary>
        private void filter_one_TextChange(object sender, EventArgs e)
        {
            ToolStripTextBoxEx ctl = (ToolStripTextBoxEx)sender;
            FilterData ff = (FilterData)ctl.Tag;

            if (ff.FilterType == FilterTypeName.DateTime1)
                ApplyDateFilter(ctl, ff);
            else if (ff.FilterType == FilterTypeName.DateTime2)
            {
                ToolStripItem x = talroRo.Forms.FindControl(ToolFilter, "filter_per_1" + ff.Field);
                ToolStripTextBoxEx a1 = (ToolStripTextBoxEx)x;
                ToolStripItem x1 = talroRo.Forms.FindControl(ToolFilter, "filter_per_2" + ff.Field);
                ToolStripTextBoxEx a2 = (ToolStripTextBoxEx)x1;

                ApplyDateFilter(a1, a2, ff);
            }
        }
        /// <summary>
        /// Empty text returns early without a refresh, so the filter keeps its previous value.
        /// </summary>
        public void ApplyDateFilter(ToolStripTextBoxEx item, FilterData ff)
        {
            string txt = "";
            txt = item.Text;

            if (txt != "")
            {
                ff.FilteredValue = txt;
                // Text equal to Var.spField on its own counts as no filter.
                if (ff.FilteredValue == Var.spField) ff.FilteredValue = "";

                RefreshData();
            }
        }
        /// <summary>
        /// Joins the two boxes with Var.spField as the separator. When both boxes are empty the
        /// result equals Var.spField alone, and the next line turns that into an empty value.
        /// </summary>
        public void ApplyDateFilter(ToolStripTextBoxEx item1, ToolStripTextBoxEx item2, FilterData ff)
        {
            ff.FilteredValue = item1.Text + Var.spField + item2.Text;
            if (ff.FilteredValue == Var.spField) ff.FilteredValue = "";

            RefreshData();
        }
        /// <summary>
        /// Called after data is fetched, and reads retFillPaging, CurMonth and ViewerMode. bVisible
        /// ends up false only when not in data-manage mode and the result has exactly one page, and
        /// it then hides the whole page bar.
        /// </summary>
        private void CheckPageingStatus()
        {
            bool bVisible = false;
            int totalCount;
            int totalPage;
            int curPage;
            if (!isDataManageMode)
            {

                // The bar is expected to hold 12 buttons: "◀", the numbers 1 to 10, and "▶". Any
                // other count rebuilds it, which also covers the first call when the bar is empty.
                if (this.PanPaging.Items.Count != 12)
                {
                    PanPaging.Items.Clear();
                    PanPaging.Items.Add(AddNewPaging("◀"));
                    for (int i = 1; i <= 10; i++)
                    {
                        PanPaging.Items.Add(AddNewPaging(i.ToString()));
                    }
                    PanPaging.Items.Add(AddNewPaging("▶"));
                }

                int w = 0;
                ToolStripItem x;
                ToolStripButton btn;


                x = talroRo.Forms.FindControl(PanPaging, "P◀");
                x.Visible = true;
                btn = (ToolStripButton)x;

                // "◀" can only go back a block, so it is enabled only when the block starts after
                // page 10. For example, PagingStart 11 enables it and PagingStart 1 disables it.
                if (!(this.retFillPaging.PagingStart > 10))
                {
                    btn.Enabled = false;
                }
                else
                {
                    btn.Enabled = true;
                }

                // The buttons keep the names P1 to P10, but their text shows the real page
                // numbers. Example: PagingStart 11 and PagingEnd 15 show 11 to 15 on P1 to P5 and
                // hide P6 to P10. bt1_Click reads the text, not the name.
                int pnum = this.retFillPaging.PagingStart;
                for (int i = 1; i <= 10; i++)
                {
                    x = talroRo.Forms.FindControl(PanPaging, "P" + i.ToString());
                    btn = (ToolStripButton)x;

                    if (!(pnum > retFillPaging.PagingEnd))
                    {
                        btn.Visible = true;
                        btn.Text = pnum.ToString();
                        if (pnum == this.CurPage)
                        {
                            btn.Enabled = true;
                            btn.Font = new Font("나눔고딕", 9, FontStyle.Regular);
                            btn.ForeColor = Color.Black;
                        }
                        else
                        {
                            btn.Enabled = true;
                            btn.Font = new Font("나눔고딕", 9, FontStyle.Regular);
                            btn.ForeColor = Color.Gray;
                        }
                        // w adds up the widths of the shown buttons, but nothing below reads it.
                        w += btn.Width;
                    }
                    else
                    {
                        btn.Visible = false;
                        btn.Enabled = false;
                        btn.Text = "";
                    }
                    pnum++;
                }

                x = talroRo.Forms.FindControl(PanPaging, "P▶");
                btn = (ToolStripButton)x;
                x.Visible = true;

                // "▶" is enabled only if a page exists after the block. For example, PagingEnd 10
                // with PageCount 10 disables it, and PageCount 11 enables it.
                if ((retFillPaging.PagingEnd + 1) > retFillPaging.PageCount)
                {
                    btn.Enabled = false;
                }
                else
                {
                    btn.Enabled = true;
                }

                // A single page hides both arrows and the P1 button, and bVisible false then hides
                // PanPaging itself.
                if (retFillPaging.PagingStart == 1 && retFillPaging.PagingEnd == 1)
                {
                    ToolStripItem pageOneItem;
                    ToolStripButton btnn;

                    talroRo.Forms.FindControl(PanPaging, "P◀").Visible = false;
                    x.Visible = false;

                    pageOneItem = talroRo.Forms.FindControl(PanPaging, "P1");
                    btnn = (ToolStripButton)pageOneItem;
                    btnn.Text = "";
                    btnn.Visible = false;
                    bVisible = false;
                }
                else
                {
                    bVisible = true;
                }
            }
            else
            {
                bVisible = true;
            }

            // The month bar holds 14 labels: the previous year's December, months 1 to 12, and the
            // next year's January. Its prev and next texts include the year, so they are rewritten
            // on every call.
            if (isDataManageMode || ViewerMode == DataListViewerMode.List2 || ViewerMode == DataListViewerMode.List3)
            {
                string prev_txt = "◀ " + (CurMonth.Year - 1).ToString() + "년 12월 | ";
                string next_txt = " | " + (CurMonth.Year + 1).ToString() + "년 1월 ▶";

                Graphics g = CreateGraphics();
                Label ctl;
                ctl = null;

                // It is rebuilt only when the label count is not 14. Otherwise only the two arrow
                // labels are relabelled, and they are found by their first or last character.
                if (PanPagingCal.Controls.Count != 14)
                {
                    PanPagingCal.Controls.Clear();
                    AddNewMonthPaging(g, prev_txt, "prev");
                    for (int i = 1; i <= 12; i++)
                    {
                        AddNewMonthPaging(g, i.ToString() + "월", i.ToString());
                    }
                    ctl = AddNewMonthPaging(g, next_txt, "next");
                }
                else
                {
                    for (int i = 0; i < PanPagingCal.Controls.Count; i++)
                    {
                        if (PanPagingCal.Controls[i].Text.Left(1) == "◀")
                        {
                            PanPagingCal.Controls[i].Text = prev_txt;
                        }
                        else if (PanPagingCal.Controls[i].Text.Right(1) == "▶")
                        {
                            ctl = (Label)PanPagingCal.Controls[i];
                            ctl.Text = next_txt;
                        }
                    }
                }

                Control ctlprev = talroRo.Forms.FindControl(PanPagingCal, "Pprev", false);
                Control ctlnext = talroRo.Forms.FindControl(PanPagingCal, "Pnext", false);

                // Labels are found by the names P1 to P12 given in AddNewMonthPaging. The current
                // month is drawn black and the others gray.
                for (int i = 1; i <= 12; i++)
                {
                    Control ctln = talroRo.Forms.FindControl(PanPagingCal, "P" + i.ToString(), false);
                    Label lblctl = (Label)ctln;

                    if (i == CurMonth.Month)
                    {
                        lblctl.Font = new Font("나눔고딕", 9, FontStyle.Regular);
                        lblctl.ForeColor = Color.Black;
                    }
                    else
                    {
                        lblctl.Font = new Font("나눔고딕", 9, FontStyle.Regular);
                        lblctl.ForeColor = Color.Gray;
                    }
                }

                int x = 0;
                // The panel width is the sum of the widths of the labels that VisibleREAL reports
                // as visible, plus a 5-pixel margin.
                for (int i = 0; i < PanPagingCal.Controls.Count; i++)
                {
                    if (PanPagingCal.Controls[i].VisibleREAL()) x += PanPagingCal.Controls[i].Width;
                }
                PanPagingCal.Width = x + 5;
            }


            totalCount = this.retFillPaging.TotalCount;
            totalPage = this.retFillPaging.PageCount;
            curPage = this.retFillPaging.CurPage;

            // Sets the count label in four ways, depending on whether a search word is active and
            // whether any rows were found.
            if (cmdSearchText != "")
            {
                if (totalCount == 0)
                    this.lblRecCount.Text = "'" + cmdSearchText + "' " + strMsgNoDataSearchWord;
                else
                {
                    this.lblRecCount.Text = strMsgSearchWord + " : '" + cmdSearchText + "'" +
                        "  count : " + totalCount.FormatNumber();
                }
            }
            else
            {
                if (totalCount == 0)
                    this.lblRecCount.Text = " " + strMsgNoDataSearchWord;
                else
                {
                    this.lblRecCount.Text = " count : " + totalCount.FormatNumber();
                }
            }


            // Only the List2 and List3 modes show the two view toggles. The "on" image goes to
            // tbt_cal in List2 and to tbt_list in List3.
            if (ViewerMode == DataListViewerMode.List3 || ViewerMode == DataListViewerMode.List2)
            {
                Color SelColor = Color.White;
                Color UnsColor = Color.FromArgb(113, 181, 213);

                if (ViewerMode == DataListViewerMode.List2)
                {
                    tbt_cal.BackgroundImage = this.bt_back_on.Image;
                    tbt_cal.ForeColor = SelColor;
                    tbt_list.BackgroundImage = this.bt_back_off.Image;
                    tbt_list.ForeColor = UnsColor;
                }
                else
                {
                    tbt_cal.BackgroundImage = this.bt_back_off.Image;
                    tbt_cal.ForeColor = UnsColor;
                    tbt_list.BackgroundImage = this.bt_back_on.Image;
                    tbt_list.ForeColor = SelColor;
                }
                tbt_cal.Visible = tbt_list.Visible = true;
            }
            else
            {
                tbt_cal.Visible = tbt_list.Visible = false;
            }

            // List mode shows "current / total" pages and a description. Data-manage mode shows
            // the CurMonth to CurMonth_End range as two-digit month.day pairs, List3 shows the
            // calendar month and page size, and other modes show page size and order only when
            // ShowRowSizeOrderText is set.
            if (isListMode)
            {
                this.lblTotalPage.Text = "/ " + totalPage.ToString();
                this.lblCurPage.Text = curPage.ToString();

                this.lblPageDesc.Text = "Page : ";

                if (isDataManageMode)
                {
                    lblViewDesc.Text = "(" + CurMonth.Month.ToString("00") + "." + CurMonth.Day.ToString("00") + "~" + this.CurMonth_End.Month.ToString("00") + "." + this.CurMonth_End.Day.ToString("00") + ")";
                }
                else if (ViewerMode == DataListViewerMode.List3)
                {
                    lblViewDesc.Text = "(" + Cal.Month.Year.ToString() + "년 " + this.Cal.Month.Month.ToString() + "월 - " + strMsgDisplayCount + " " + PageSizeF.ToString() + strMsgCount + ")";
                }
                else
                {
                    if (ShowRowSizeOrderText)
                    {
                        lblViewDesc.Text = "(" + strMsgDisplayCount + " " + PageSizeF.ToString() + strMsgCount + ", " + strMsgAlign + OrderLists + ")";
                    }
                    else
                    {
                        lblViewDesc.Text = "";
                    }
                }
                this.lblViewDesc.Font = ViewDescFnt1;
            }
            else
            {
                this.lblCurPage.Text = "";
                this.lblTotalPage.Text = "";
                this.lblPageDesc.Text = "";
                // Calendar mode clears the page labels and shows the calendar month, but only when
                // Cal exists.
                if (Cal != null)
                {
                    this.lblViewDesc.Text = Cal.Month.Year.ToString() + "년 " + this.Cal.Month.Month.ToString() + "월 달력";
                }
                this.lblViewDesc.Font = ViewDescFnt2;
            }
            this.PanPaging.Visible = bVisible;
        }

        /// <summary>
        /// Runs only when an editor is present. DefPromFields is cleared first and then filled with
        /// the selected date for the start and end date fields, so a new or edited record is given
        /// that date. Modes other than List2 and List3 return after the clear.
        /// </summary>
        private void Cal_CalendarItemWork(object sender, CalendarItemWorkEventArgs e)
        {
            if (!_HaveEditor) return;
            CalClickItem = e;

            this.DefPromFields.Clear();
            if (this.ViewerMode == DataListViewerMode.List3 || this.ViewerMode == DataListViewerMode.List2)
            {
                if (this.CalDateField != "") this.AddDefPromField(this.CalDateField, e.SelDate.ToStringDB(), typeof(DateTime), true);
                if (this.CalDateEndField != "") this.AddDefPromField(this.CalDateEndField, e.SelDate.ToStringDB(), typeof(DateTime), true);
            }
            else
            {
                return;
            }

            // EditOnly writes the selected date straight into CalDateField for the row's RecordNo
            // and reloads the current page, with no editor and no BeforeShowCalendarEditor event.
            if (e.CmdMode == CalendarItemMoreMode.EditOnly)
            {
                DataRow dr;
                dr = (DataRow)e.item.Data;
                int id = dr["RecordNo"].ToInteger();
                string cmdSQL = "update " + this.TableName + " set " + CalDateField + "='" + e.SelDate.ToStringDB() + "' where RecordNo=" + id.ToString();
                ExecuteNoneQuery(cmdSQL); RefreshCurPage();
                return;
            }
            LastSelDate = e.SelDate;

            // Subscribers can set Cancel to stop the editor. The selected date has already been
            // stored in LastSelDate either way.
            BeforeShowCalendarEditorEventArgs be = new BeforeShowCalendarEditorEventArgs(CurMonth, LastSelDate, Cal, e.Mode, e.item);
            OnBeforeShowCalendarEditor(be);
            if (be.Cancel) return;

            if (e.Mode == DBWriteMode.md_NEW)
            {
                // A new item is refused when CanAddNew is false. Otherwise it goes through the
                // same path as the add-new toolbar button.
                if (!CanAddNew) return;
                toolAddNew_Click(null, null);
            }
            else if (e.Mode == DBWriteMode.md_EDIT)
            {
                DoEdit((DataRow)e.item.Data, (DataGridViewRow)null, e.ControlData, false, false);
            }
            else if (e.Mode == DBWriteMode.md_VIEW)
            {
                DoView((DataRow)e.item.Data, null, e.ControlData, false, false);
            }
            else if (e.Mode == DBWriteMode.md_DELETE)
            {
                // Deletion goes ahead only after a Yes answer in the confirmation box.
                if (MessageBox.Show("정말 삭제 하시겠습니까?", "삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                DoDelete((DataRow)e.item.Data, (DataGridViewRow)null, e.ControlData);
            }
        }

        private void Cal_CalendarItemDayClick(object sender, CalendarItemDayClickEventArgs e)
        {
            OnCalendarItemDayClick(e);
        }

        /// <summary>
        /// Only acts when StyleButtonStyle is set. An enabled button gets the background image and
        /// normal font; a disabled one gets no image and the disabled font. Any exception is caught
        /// and ignored.
        /// </summary>
        private void btnAdd_EnabledChanged(object sender, EventArgs e)
        {
            if (!StyleButtonStyle) return;
            try
            {
                Button btn = (Button)sender;
                if (btn.Enabled)
                {
                    btn.BackgroundImage = _ButtonBackImage;
                    btn.Font = ButtonFnt;
                }
                else
                {
                    btn.BackgroundImage = null;
                    btn.Font = ButtonDisFnt;
                }
            }
            catch { }
        }

        private void fcmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns during list construction and while combos are being filled by code, so
            // filling a combo does not trigger reloads in a loop.
            if (this.isMakeListComponent) return;
            if (PreventFilterCMBSelectedChange) return;

            string name = "";
            string txt = "";
            ComboBox ctl = (ComboBox)sender;

            // The filter field name is the control name with either combo prefix removed. The
            // value "#none#" marks the "no selection" entry, and it becomes an empty filter.
            name = ctl.Name.RemoveLeft("filter_combo_").RemoveLeft("filter_combop_");
            txt = ctl.GetData();
            if (txt == "#none#") txt = "";

            // If no filter matches the name, the loop is skipped but the list is still refreshed.
            FilterData ff = this.GetFilterData(name);
            if (ff != null)
            {
                for (int i = 0; i < this.Filters.Count; i++)
                {
                    // Date filters are left as they are here; their own text handlers set them.
                    if (this.Filters[i].FilterType == FilterTypeName.DateTime1 || this.Filters[i].FilterType == FilterTypeName.DateTime2)
                    {
                    }
                    else if (this.Filters[i].FilterType == FilterTypeName.Dynamic)
                    {
                        // A dynamic filter is reloaded only when it belongs to another field and
                        // its DynamicSQL contains the placeholder {name} for the field that
                        // changed.
                        if (Filters[i].isDynamic && Filters[i].Field.ToTrimLower() != name.ToTrimLower())
                        {
                            string strSQL = Filters[i].DynamicSQL;

                            if (strSQL.indexOfEx("{" + name + "}") >= 0)
                            {
                                // The flag is set while this combo is cleared and reselected, so
                                // the SelectedIndex change below does not re-enter this handler.
                                PreventFilterCMBSelectedChange = true;
                                ToolStripItem x = talroRo.Forms.FindControl(ToolFilter, "filter_combo_" + Filters[i].Field);
                                ToolStripComboBoxEx fcmb = (ToolStripComboBoxEx)x;
                                fcmb.ComboBoxControl.Items.Clear();

                                // With no parent value, the dependent combo holds only the "no
                                // selection" entry.
                                if (txt == "")
                                {
                                    if (fcmb.ComboBoxControl.Items.Count != 1)
                                    {
                                        fcmb.ComboBoxControl.Items.Clear();
                                        fcmb.ComboBoxControl.Add("--" + strMsgNoSelect + "--", "#none#");
                                    }
                                }
                                else
                                {
                                    // Single quotes in the value are doubled before the
                                    // placeholder is replaced. For example, O'Neil becomes O''Neil
                                    // inside the query text.
                                    strSQL = strSQL.ReplaceEx("{" + name + "}", txt.Replace("'", "''"));
                                    DataTable dt = Fill(strSQL, false).Result;

                                    fcmb.ComboBoxControl.Items.Clear();
                                    fcmb.ComboBoxControl.Add("--" + strMsgNoSelect + "--", "#none#");
                                    if (dt != null) fcmb.ComboBoxControl.SetData(dt);
                                    // The Tag keeps the fetched table, which may be null when Fill
                                    // returns none.
                                    fcmb.Tag = dt;
                                }
                                // The dependent combo always falls back to "no selection", so its
                                // old choice is dropped when its parent changes.
                                fcmb.ComboBoxControl.SelectedIndex = 0;
                                PreventFilterCMBSelectedChange = false;
                            }
                        }
                    }
                    else
                    {

                        // Every other filter takes its value from its combo: index 0, the "no
                        // selection" entry, gives an empty value, and any other index gives the
                        // item's data.
                        ToolStripItem x1 = talroRo.Forms.FindControl(ToolFilter, "filter_label_" + Filters[i].Field);
                        ToolStripItem x2 = talroRo.Forms.FindControl(ToolFilter, "filter_combo_" + Filters[i].Field);
                        ToolStripLabel fLabel = (ToolStripLabel)x1;
                        ToolStripComboBoxEx fcmb = (ToolStripComboBoxEx)x2;
                        if (fcmb == null || fcmb.ComboBoxControl == null)
                        {
                        }
                        else
                        {
                            if (fcmb.ComboBoxControl.SelectedIndex == 0)
                            {
                                Filters[i].FilteredValue = "";
                            }
                            else
                            {
                                Filters[i].FilteredValue = fcmb.ComboBoxControl.GetData();
                            }
                        }
                    }
                }
            }
            RefreshData();
        }

        /// <summary>
        /// Clears every filter value and resets each filter control. PreventFilterCMBSelectedChange
        /// makes fcmb_SelectedIndexChanged return at once during the resets, so the list is
        /// reloaded only once, at the end.
        /// </summary>
        private void btnFilterCancel_Click(object sender, EventArgs e)
        {
            PreventFilterCMBSelectedChange = true;
            for (int i = 0; i < this.Filters.Count; i++)
            {
                this.Filters[i].FilteredValue = "";
                // Filters with a "filter_sql_" check box are handled first, whatever their
                // FilterType. Each check box is unchecked under BlockingChange.
                if (talroRo.Forms.FindControl(ToolFilter, "filter_sql_" + Filters[i].Field) is ToolStripCheckBox)
                {
                    ToolStripItem x = talroRo.Forms.FindControl(ToolFilter, "filter_sql_" + Filters[i].Field);
                    ToolStripCheckBox ctl = (ToolStripCheckBox)x;
                    if (ctl != null)
                    {
                        ctl.BlockingChange = true;
                        ctl.CheckBoxControl.Checked = false;
                        ctl.BlockingChange = false;
                    }
                }
                else if (this.Filters[i].FilterType == FilterTypeName.DateTime1)
                {
                    ToolStripItem x = talroRo.Forms.FindControl(ToolFilter, "filter_one_" + Filters[i].Field);
                    ToolStripTextBoxEx ctl = (ToolStripTextBoxEx)x;
                    // Only TextBox filters get a filter_one_ box; a date filter without one is skipped.
                    if (ctl == null) continue;
                    ctl.TextBoxExControl.BlockingChange = true;
                    ctl.TextBoxExControl.CalendarChecked = false;
                    ctl.TextBoxExControl.BlockingChange = false;
                }
                else if (this.Filters[i].FilterType == FilterTypeName.DateTime2)
                {
                    // Both boxes of a date range are found by name and unchecked under
                    // BlockingChange.
                    ToolStripItem x = talroRo.Forms.FindControl(ToolFilter, "filter_per_1" + Filters[i].Field);
                    ToolStripTextBoxEx ctl1 = (ToolStripTextBoxEx)x;
                    ctl1.TextBoxExControl.BlockingChange = true;
                    ctl1.TextBoxExControl.CalendarChecked = false;
                    ctl1.TextBoxExControl.BlockingChange = false;

                    ToolStripItem x1 = talroRo.Forms.FindControl(ToolFilter, "filter_per_2" + Filters[i].Field);
                    ToolStripTextBoxEx ctl2 = (ToolStripTextBoxEx)x1;
                    ctl2.TextBoxExControl.BlockingChange = true;
                    ctl2.TextBoxExControl.CalendarChecked = false;
                    ctl2.TextBoxExControl.BlockingChange = false;
                }
                else
                {
                    // Dynamic combos are emptied back to the single "no selection" entry, because
                    // their items depend on the value of another filter.
                    if (this.Filters[i].isDynamic)
                    {
                        ToolStripItem x = talroRo.Forms.FindControl(ToolFilter, "filter_combo_" + Filters[i].Field);
                        ToolStripComboBoxEx fcmb = (ToolStripComboBoxEx)x;
                        fcmb.ComboBoxControl.Items.Clear();
                        fcmb.ComboBoxControl.Add("--" + strMsgNoSelect + "--", "#none#");
                        fcmb.ComboBoxControl.SelectedIndex = 0;
                    }
                }
            }
            PreventFilterCMBSelectedChange = false;

            RefreshData();
        }


        /// <summary>
        /// Clears the search word and reloads the list with no search.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.txtSearch.Text = "";
            cmdSearchText = this.txtSearch.Text.ToTrim();
            RefreshData();
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box does the same as clicking the search button.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                this.btnSearch_Click(null, null);
            }
        }
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Nothing happens when there is no active search and the box is empty. A non-empty
            // box, or clearing the box while a search is active, goes on.
            if (this.cmdSearchText == "" && this.txtSearch.Text.ToTrim()=="") return;

            bool isSearchable = false;
            // A search needs at least one checked column box in PanSearch. With none checked, the
            // click is ignored.
            for (int i = 0; i < PanSearch.Items.Count; i++)
            {
                ToolStripItem item = (ToolStripItem)this.PanSearch.Items[i];
                if (item.GetType() == typeof(ToolStripCheckBox))
                {
                    if (((ToolStripCheckBox)item).Checked)
                    {
                        isSearchable = true;
                        break;
                    }
                }
            }
            if (!isSearchable) return;
            // The button and box are disabled while RefreshData runs, so the search cannot start
            // again. Afterwards the text is selected so the next word replaces it.
            btnSearch.Enabled = false;
            txtSearch.Enabled = false;
            cmdSearchText = this.txtSearch.Text.ToTrim();

            RefreshData();

            this.txtSearch.Enabled = true;
            btnSearch.Enabled = true;
            txtSearch.SelectAll();
            txtSearch.Focus();
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The SearchCheckChanged event is raised before sd.Checked is updated, so subscribers see
        /// the new state on the control and the previous state on the SearchData.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripCheckBox ctl = (ToolStripCheckBox)sender;
            SearchData sd = (SearchData)ctl.Tag;

            SearchCheckChangedEventArgs se = new SearchCheckChangedEventArgs(FindForm(), this, this.PanSearch, ctl, sd);
            OnSearchCheckChanged(se);

            if (ctl.Checked)
                ctl.ForeColor = Color.Black;
            else
                ctl.ForeColor = Color.Gray;

            sd.Checked = ctl.Checked;
        }


        /// <summary>
        /// Builds a page button named "P" plus its text, for example "P◀" or "P3".
        /// CheckPageingStatus finds the buttons by these names. The EnabledChanged handler is
        /// called once so the new button starts in the right state.
        /// </summary>
        ToolStripButton AddNewPaging(string txt)
        {
            ToolStripButton a = new ToolStripButton();
            a.DisplayStyle = ToolStripItemDisplayStyle.Text;
            a.ImageTransparentColor = Color.Magenta;
            a.Margin = new Padding(2, 3, 2, 2);
            a.Name = "P" + txt;
            a.Size = new Size(23, 29);
            a.Text = txt;

            a.Click += new EventHandler(bt1_Click);
            a.EnabledChanged += new EventHandler(bt1_EnabledChanged);
            bt1_EnabledChanged(a, null);

            return a;
        }
        /// <summary>
        /// Labels get a hand cursor only while enabled. Toolbar buttons are accepted here but not
        /// changed.
        /// </summary>
        private void bt1_EnabledChanged(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(Label))
            {
                Label b = (Label)sender;
                if (b.Enabled)
                {
                    b.Cursor = Cursors.Hand;
                }
                else
                {
                    b.Cursor = Cursors.Default;
                }
            }
            else if (sender.GetType() == typeof(ToolStripButton))
            {
                ToolStripButton b = (ToolStripButton)sender;
                if (b.Enabled)
                {
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// Disabled buttons, or a viewer with no loaded data table, ignore the click.
        /// </summary>
        private void bt1_Click(object sender, EventArgs e)
        {
            bool isEnabled = false;
            string txt = "";

            if (sender.GetType() == typeof(Label))
            {
                Label b = (Label)sender;
                isEnabled = b.Enabled;
                txt = b.Text;
            }
            else if (sender.GetType() == typeof(ToolStripButton))
            {
                ToolStripButton b = (ToolStripButton)sender;
                isEnabled = b.Enabled;
                txt = b.Text;
            }

            if (!isEnabled) return;
            if (dvData == null || dvData.Table == null) return;

            int new_CurPage = 1;
            // The arrows move one page past the current block: "◀" with PagingStart 11 goes to
            // page 10, and "▶" with PagingEnd 10 goes to page 11. Any other button's text is read
            // as the page number.
            if (txt == "◀")
            {
                new_CurPage = retFillPaging.PagingStart - 1;
            }
            else if (txt == "▶")
            {
                new_CurPage = retFillPaging.PagingEnd + 1;
            }
            else
            {
                new_CurPage = txt.ToInteger();
            }

            // The month range is passed on unchanged; only the page number changes.
            GetPagingData(new_CurPage, this.CurMonth, CurMonth_End);
        }
        /// <summary>
        /// Names each label "P" plus the key, for example "Pprev", "P3" or "Pnext". Its width is
        /// the measured text width plus 5 pixels.
        /// </summary>
        Label AddNewMonthPaging(Graphics g, string txt, string name)
        {
            Label a = new Label();
            a.Text = txt;
            a.Name = "P" + name;
            a.TextAlign = ContentAlignment.MiddleLeft;
            a.AutoSize = false;

            SizeF sizef = gg.MeasureString(a.Text, a.Font);
            a.Width = (int)(sizef.Width + 5);

            a.Click += new EventHandler(btm_Click);
            a.EnabledChanged += new EventHandler(btm_EnabledChanged);
            btm_EnabledChanged(a, null);

            PanPagingCal.Controls.Add(a);
            // Each new label is moved to child index 0 before docking left. WinForms docks
            // controls in reverse z-order, so the labels end up left to right in the order they
            // were added.
            PanPagingCal.Controls.SetChildIndex(a, 0);
            a.Dock = DockStyle.Left;

            return a;
        }

        private void btm_EnabledChanged(object sender, EventArgs e)
        {
            Label b = (Label)sender;
            if (b.Enabled)
            {
                b.Cursor = Cursors.Hand;
            }
            else
            {
                b.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The clicked month becomes a whole-month range starting at page 1. "◀" gives December of
        /// the previous year, "▶" gives January of the next year, and any other label uses the
        /// month number from its name.
        /// </summary>
        private void btm_Click(object sender, EventArgs e)
        {
            Label b = (Label)sender;
            if (!b.Enabled) return;
            if (dvData == null || dvData.Table == null) return;

            DateTime a = CurMonth;

            int new_CurPage = 1;
            if (b.Text.Left(1) == "◀")
            {
                a = new DateTime(CurMonth.Year - 1, 12, 1);
            }
            else if (b.Text.Right(1) == "▶")
            {
                a = new DateTime(CurMonth.Year + 1, 1, 1);
            }
            else
            {
                // For example, the name "P2" gives month 2.
                string sx = b.Name.RemoveLeft("P");
                a = new DateTime(CurMonth.Year, sx.ToInteger(), 1);
            }

            // The end date is the first of the next month minus one day. For month 2 of a leap
            // year this gives the 29th.
            GetPagingData(new_CurPage, a, a.AddMonths(1).AddDays(-1));
        }
    }
}
