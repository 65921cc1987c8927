/*
 * Shows snapshots of data objects in a detail-view ListView and highlights how each row changed
 * since the last snapshot. Each DataUpDate call reads public fields (and, in the List overload,
 * properties) by reflection. It matches every object to an existing row by a key, bumps that row's
 * counter and paints changed cells red. It adds rows for new keys and grays out rows whose key was
 * absent this time. Columns are built only on the first update after construction or
 * DataAllRemove. Every update path ends in CalculateAutoWidth, which sizes the columns and resumes
 * the layout that DataUpDate suspended.
 */
using sydetro.Type;
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using sydetro;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Collections.Concurrent;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Row layout shared by both DataUpDate versions: sub-item 0 is the blank text of a 1-pixel
    /// first column, sub-item 1 is the counter, and sub-item 2 onward hold one member value each,
    /// in reflection order. An update's values are written to sub-item s + 2, so this order must
    /// stay the same from call to call.
    /// </summary>
    public class ListDebug : UserControl
    {
        private Label lblNoData;
        public ListView listView1;
        private System.ComponentModel.IContainer components = null;
        public ListDebug()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// 리스트의 아이템의 갯수를 반환한다.
        /// </summary>
        public Int32 ItemCounts { get { return listView1.Items.Count; } }

        /// <summary>
        /// 리스트 뷰를 갱신한다. 카운터를 리셋시키지 않는다.
        /// </summary>
        public bool DataUpDate<Type, T>(SortedList<Type, T> Data)
        {
            // An empty snapshot drops every row but keeps the columns and the isFirstColumn flag,
            // so the next non-empty update reuses the old headers.
            if (Data.Count <= 0)
            {
                this.listView1.Items.Clear();
                CalculateAutoWidth();
                return true;
            }

            // Computed from the rows left over from earlier calls, before this update adds any;
            // CalculateAutoWidth sets it again once the rows are final.
            this.lblNoData.Visible = (listView1.Items.Count <= 0);
            this.listView1.SuspendLayout();
            #region Colums
            // Headers come only from the runtime type of the first value, so later values of
            // another type with fewer fields would index past the sub-items that exist.
            if (!isFirstColumn)
            {
                if (this.listView1.Columns.Count != 0)
                    this.listView1.Columns.Clear();

                ColumnHeader ColHeader = new ColumnHeader();
                ColHeader.Text = "";
                ColHeader.Width = 1;
                listView1.Columns.Add(ColHeader);
                listView1.Columns.Add("카운트");

                // The generic parameter named Type hides System.Type here, which is why the full
                // name is written out.
                System.Type t = Data[Data.Keys[0]].GetType();
                var fs = t.GetFields();
                foreach (var f in fs)
                    listView1.Columns.Add(f.Name);

                isFirstColumn = true;
            }
            #endregion

            // Checked marks "seen in this update": every row is cleared first, and the loop sets
            // it again for each key it touches, so the pass after the loop can find rows whose key
            // was missing.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem item = listView1.Items[i];
                item.Checked = false;
            }
            // An exception from any entry ends the loop silently for all remaining entries, and
            // the graying pass below still runs.
            try
            {
                // 리스트를 갱신한다. ////////////////
                // ListView에 만들어진 Data를 넣는다. ==========
                foreach (KeyValuePair<Type, T> item in Data)
                {
                    // 리스트를 체크한다. ==========
                    var t = item.Value.GetType();
                    bool isExist = false;
                    // The dictionary key, after ToTrimLower, is the row's Name and is used both
                    // for this lookup and for the name scan below.
                    string TargetKey = item.Key.ToTrimLower();
                    if (this.listView1.Items.ContainsKey(TargetKey)) isExist = true;
                    // List에 데이터가 있는경우..

                    if (isExist)
                    {
                        // Pairs of field name and display text, in the same order as the columns,
                        // so Values[s] belongs to sub-item s + 2.
                        List<String[]> Values = new List<string[]>();

                        foreach (var f in t.GetFields())
                        {
                            string[] value = new[] { f.Name, f.GetValue(item.Value).ToStringValue(",", "\r\n") };
                            Values.Add(value);
                        }

                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            ListViewItem item2 = listView1.Items[i];
                            item2.UseItemStyleForSubItems = false;
                            if (item2.Name.ToTrimLower() == TargetKey)
                            {
                                item2.Checked = true;
                                item2.Text = "";
                                // The counter counts how many updates contained this key. For
                                // example, a cell showing "3" becomes "4".
                                item2.SubItems[1].Text = (item2.SubItems[1].Text.ToInteger() + 1) + "";
                                item2.SubItems[0].ResetStyle();
                                item2.SubItems[0].BackColor = AddedColr;
                                item2.SubItems[1].ResetStyle();
                                // A cell whose text differs from the new value turns red and takes
                                // the new text; an unchanged cell gets AddedColr. After
                                // ResetStyle, a cell left red by the previous update goes back to
                                // normal once its value stops changing.
                                for (int s = 0; s < Values.Count; s++)
                                {
                                    ListViewItem.ListViewSubItem sub = item2.SubItems[s + 2];
                                    sub.ResetStyle();
                                    //다른경우...
                                    if (sub.Text != Values[s][1])
                                    {
                                        sub.BackColor = System.Drawing.Color.Red;
                                        sub.Text = Values[s][1];
                                    }
                                    else
                                    {
                                        sub.BackColor = AddedColr;
                                    }
                                }

                                break;
                            }
                        }
                    }
                    // List에 데이터가 없는경우.. 해당 리스트에 추가
                    else
                    {
                        // A new key starts with a counter of "1". The row and all its cells get
                        // AddedColr, and Checked is set so the graying pass leaves the row alone.
                        var item2 = new ListViewItem("");
                        item2.Checked = true;
                        item2.BackColor = AddedColr;
                        item2.UseItemStyleForSubItems = false;
                        item2.Name = item.Key.ToTrimLower();

                        ListViewItem.ListViewSubItem fsub = new ListViewItem.ListViewSubItem();
                        fsub.Text = "1";
                        item2.SubItems.Add(fsub);

                        foreach (var f in t.GetFields())
                        {
                            var v = f.GetValue(item.Value).ToStringValue(",", "\r\n");
                            ListViewItem.ListViewSubItem sub = new ListViewItem.ListViewSubItem();
                            sub.BackColor = AddedColr;
                            sub.Text = v;
                            item2.SubItems.Add(sub);
                        }

                        this.listView1.Items.Add(item2);
                    }

                }
            }
            catch
            {
            }
            // Rows not touched by this update stay in the list, painted gray with white text in
            // every cell, until the data is cleared.
            try
            {
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    ListViewItem item = listView1.Items[i];
                    if (!item.Checked)
                    {
                        foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                        {
                            sub.BackColor = System.Drawing.Color.Gray;
                            sub.ForeColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
            catch
            {

            }

            CalculateAutoWidth();
            return true;
        }
        /// <summary>
        /// Background for cells that are new or unchanged in the latest update; it is public, so
        /// callers can change it before updating.
        /// </summary>
        public Color AddedColr = System.Drawing.Color.FromArgb(255, 255, 228);

        /// <summary>
        /// NetWorker에 호환되는 리스트 분석기
        /// </summary>
        public bool DataUpDate(List<NameValue> Datas)
        {
            // Keys NameValue items on Name, hides the counter, and shows only the Name and Value
            // members.
            return DataUpDate(Datas, "Name", false, new string[] { "Name", "Value" });
        }
        /// <summary>
        /// Holds the key member name from the latest List update; it is compared after ToTrimLower
        /// against member names.
        /// </summary>
        string ListKey = "";
        /// <summary>
        /// Set once the columns are built, and reset only by DataAllRemove, so a later call with
        /// other TargetFields or another type keeps the old headers.
        /// </summary>
        bool isFirstColumn = false;
        /// <summary>
        /// 리스트를 갱신한다.
        /// </summary>
        public bool DataUpDate<T>(List<T> Data, string Key, bool ShowCounter = true, string[] TargetFields = null, Func<string, object, string> TRansFunc = null)
        {
            if (Data.Count <= 0)
            {
                this.listView1.Items.Clear();
                CalculateAutoWidth();
                return true;
            }



            this.lblNoData.Visible = (listView1.Items.Count <= 0);
            this.listView1.SuspendLayout();
            ListKey = Key.ToTrimLower();
            #region Colums
            if (!isFirstColumn)
            {
                if (this.listView1.Columns.Count != 0)
                    this.listView1.Columns.Clear();

                ColumnHeader ColHeader = new ColumnHeader();
                ColHeader.Text = "";
                ColHeader.Width = 1;
                listView1.Columns.Add(ColHeader);
                // Without a counter, the column still exists with width 0, so member values stay
                // at sub-item 2 onward.
                if (!ShowCounter)
                {
                    var s = listView1.Columns.Add("");
                    s.Width = 0;
                }
                else
                {
                    var s = listView1.Columns.Add("카운트");
                }


                // Fields come before properties here and in every later loop, which keeps the
                // header order equal to the order of values.
                System.Type t = Data[0].GetType();
                var fs = t.GetFields();
                foreach (var f in fs)
                {
                    if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                    {
                        continue;
                    }
                    listView1.Columns.Add(f.Name);
                }
                var ps = t.GetProperties();
                foreach (var f in ps)
                {
                    if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                    {
                        continue;
                    }
                    listView1.Columns.Add(f.Name);
                }

                isFirstColumn = true;
            }

            #endregion

            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem item = listView1.Items[i];
                item.Checked = false;
            }

            // 리스트를 갱신한다. ////////////////
            // ListView에 만들어진 Data를 넣는다. ==========
            foreach (T item in Data)
            {
                // 리스트를 체크한다. ==========
                var t = item.GetType();
                bool isExist = false;
                // If the key member is left out by TargetFields, or no member has that name,
                // TargetKey stays "" and the lookup compares row names against "".
                string TargetKey = "";
                foreach (var f in t.GetFields())
                {
                    if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                    {
                        continue;
                    }
                    if (f.Name.ToTrimLower() == ListKey.ToTrimLower())
                    {
                        TargetKey = f.GetValue(item).ToStringValue(",", "\r\n").ToTrimLower();
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            ListViewItem item2 = listView1.Items[i];
                            if (item2.Name.ToTrimLower() == TargetKey)
                            {
                                isExist = true;
                                break;
                            }
                        }
                        break;
                    }
                }
                // Properties are searched even after a field with the key name was found, so a
                // property with the same name would replace TargetKey.
                foreach (var f in t.GetProperties())
                {
                    if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                    {
                        continue;
                    }
                    if (f.Name.ToTrimLower() == ListKey.ToTrimLower())
                    {
                        TargetKey = f.GetValue(item, null).ToStringValue(",", "\r\n").ToTrimLower();
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            ListViewItem item2 = listView1.Items[i];
                            if (item2.Name.ToTrimLower() == TargetKey)
                            {
                                isExist = true;
                                break;
                            }
                        }
                        break;
                    }
                }


                // List에 데이터가 있는경우..

                if (isExist)
                {
                    // Built with the same filter and order as the headers, so Values[s] goes into
                    // sub-item s + 2. The same TRansFunc conversion is used as when the row was
                    // added, so unchanged values compare equal.
                    List<String[]> Values = new List<string[]>();

                    foreach (var f in t.GetFields())
                    {
                        if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                        {
                            continue;
                        }
                        var v = "";
                        var v1 = f.GetValue(item);
                        if (TRansFunc != null)
                        {
                            v = TRansFunc(f.Name.ToTrimLower(), v1);
                        }
                        else
                        {
                            v = v1.ToStringValue(",", "\r\n");
                        }
                        string[] value = new[] { f.Name, v };
                        Values.Add(value);
                    }


                    foreach (var f in t.GetProperties())
                    {
                        if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                        {
                            continue;
                        }
                        var v = "";
                        var v1 = f.GetValue(item, null);
                        if (TRansFunc != null)
                        {
                            v = TRansFunc(f.Name.ToTrimLower(), v1);
                        }
                        else
                        {
                            v = v1.ToStringValue(",", "\r\n");
                        }
                        string[] value = new[] { f.Name, v };
                        Values.Add(value);
                    }

                    // Only the first row whose Name matches is updated; duplicate keys within one
                    // snapshot increment the same row more than once.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        ListViewItem item2 = listView1.Items[i];
                        item2.UseItemStyleForSubItems = false;
                        if (item2.Name.ToTrimLower() == TargetKey)
                        {
                            item2.Checked = true;
                            item2.Text = "";
                            item2.SubItems[1].Text = (item2.SubItems[1].Text.ToInteger() + 1) + "";
                            item2.SubItems[0].ResetStyle();
                            item2.SubItems[0].BackColor = AddedColr;
                            item2.SubItems[1].ResetStyle();
                            for (int s = 0; s < Values.Count; s++)
                            {
                                ListViewItem.ListViewSubItem sub = item2.SubItems[s + 2];
                                sub.ResetStyle();
                                //다른경우...
                                if (sub.Text != Values[s][1])
                                {
                                    sub.BackColor = System.Drawing.Color.Red;
                                    sub.Text = Values[s][1];
                                }
                                else
                                {
                                    sub.BackColor = AddedColr;
                                }
                            }

                            break;
                        }
                    }
                }
                // List에 데이터가 없는경우.. 해당 리스트에 추가
                else
                {
                    var item2 = new ListViewItem("");
                    item2.Checked = true;
                    item2.BackColor = AddedColr;
                    item2.UseItemStyleForSubItems = false;

                    ListViewItem.ListViewSubItem sub1 = new ListViewItem.ListViewSubItem();
                    // With ShowCounter false the counter cell stays empty; it is still added so
                    // member cells begin at sub-item 2.
                    if (ShowCounter)
                        sub1.Text = "1";
                    item2.SubItems.Add(sub1);

                    foreach (var f in t.GetFields())
                    {
                        if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                        {
                            continue;
                        }
                        var v = "";
                        var v1 = f.GetValue(item);
                        if (TRansFunc != null)
                        {
                            v = TRansFunc(f.Name.ToTrimLower(), v1);
                        }
                        else
                        {
                            v = v1.ToStringValue(",", "\r\n");
                        }

                        ListViewItem.ListViewSubItem sub = new ListViewItem.ListViewSubItem();
                        sub.Text = v;
                        sub.BackColor = AddedColr;
                        item2.SubItems.Add(sub);

                        // The row name comes from the raw value converted by ToStringValue and not
                        // from TRansFunc's text. This matches how TargetKey is computed above, so
                        // later updates can find the row.
                        if (f.Name.ToTrimLower() == ListKey.ToTrimLower())
                            item2.Name = v1.ToStringValue(",", "\r\n").ToTrimLower();
                    }
                    foreach (var f in t.GetProperties())
                    {
                        if (TargetFields != null && !TargetFields.isExistInArray(f.Name))
                        {
                            continue;
                        }
                        var v = "";
                        var v1 = f.GetValue(item, null);
                        if (TRansFunc != null)
                        {
                            v = TRansFunc(f.Name.ToTrimLower(), v1);
                        }
                        else
                        {
                            v = v1.ToStringValue(",", "\r\n");
                        }

                        ListViewItem.ListViewSubItem sub = new ListViewItem.ListViewSubItem();
                        sub.Text = v;
                        sub.BackColor = AddedColr;
                        item2.SubItems.Add(sub);

                        if (f.Name.ToTrimLower() == ListKey.ToTrimLower())
                            item2.Name = v1.ToStringValue(",", "\r\n").ToTrimLower();
                    }

                    this.listView1.Items.Add(item2);
                }

            }
            // Same graying of unseen rows as in the SortedList version, but here an exception in
            // this loop is not caught.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem item = listView1.Items[i];
                if (!item.Checked)
                {
                    foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                    {
                        sub.BackColor = System.Drawing.Color.Gray;
                        sub.ForeColor = System.Drawing.Color.White;
                    }
                }
            }

            CalculateAutoWidth();
            return true;
        }

        public StringWriter ToCSV()
        {
            return listView1.ToCSV(false);
        }
        public StringWriter ToDebug()
        {
            return listView1.ToDebug();
        }
        /// <summary>
        /// Each column gets the widest of its header text and its non-empty cell texts, as measured
        /// by MeasureString, plus 15 pixels of padding. For example, a widest text of 40.3 gives
        /// 55.3 and then (int)56.3 = 56. All columns are resized this way, including the blank
        /// first column and a hidden counter column, so their widths become at least the padding.
        /// </summary>
        public void CalculateAutoWidth()
        {
            int nPad = 15;
            Graphics g = this.CreateGraphics();
            // Rendering settings are applied before measuring so the measured widths match how the
            // text is drawn.
            g.RenderOption(RenderTypes.UsingVelraniaSetting);
            for (int nCol = 0; nCol < listView1.Columns.Count; nCol++)
            {
                float nWidth = g.MeasureString(listView1.Columns[nCol].Text, listView1.Font).Width + nPad;
                for (int nItem = 0; nItem < listView1.Items.Count; nItem++)
                {
                    // Every row has at least as many sub-items as there are columns, since headers
                    // and cells come from the same members. Indexing by column number depends on
                    // that.
                    string text = listView1.Items[nItem].SubItems[nCol].Text;
                    if (text == "")
                        continue;
                    float nWidth2 = g.MeasureString(text, listView1.Items[nItem].Font).Width + nPad;
                    if (nWidth2 > nWidth)
                        nWidth = nWidth2;
                }
                // Widths are written only when they differ, so columns that already fit are not
                // assigned again.
                int FinalWidth = (int)(nWidth + 1);
                if (listView1.Columns[nCol].Width != FinalWidth)
                    listView1.Columns[nCol].Width = FinalWidth;
            }
            // Pairs with the SuspendLayout in DataUpDate; the empty-data paths call this without
            // suspending first.
            listView1.ResumeLayout();
            // The "No Data" label fills the control over the list, so it is shown exactly when no
            // rows are left.
            lblNoData.Visible = (listView1.Items.Count <= 0);
        }
        public void ClearData()
        {
            DataAllRemove();
        }
        /// <summary>
        /// Clears the flag so the next update rebuilds the headers; the old columns stay until that
        /// update clears them.
        /// </summary>
        public void DataAllRemove()
        {
            isFirstColumn = false;
            this.listView1.Items.Clear();
        }

        /// <summary>
        /// Disposes the component container, if any, and then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both children dock to fill the control. The label is added first, which puts it above
        /// the list in the z-order, so while visible it covers the list.
        /// </summary>
        private void InitializeComponent()
        {
            listView1 = new ListView();
            lblNoData = new Label();
            SuspendLayout();
            // 
            // listView1
            // 
            listView1.BorderStyle = BorderStyle.None;
            listView1.Dock = DockStyle.Fill;
            listView1.Font = new Font("나눔고딕", 10F);
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.Location = new Point(0, 0);
            listView1.Name = "listView1";
            listView1.Size = new Size(318, 292);
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            // 
            // lblNoData
            // 
            lblNoData.BackColor = SystemColors.ControlDark;
            lblNoData.Dock = DockStyle.Fill;
            lblNoData.Font = new Font("나눔고딕", 20F, FontStyle.Bold);
            lblNoData.ForeColor = Color.Silver;
            lblNoData.Location = new Point(0, 0);
            lblNoData.Name = "lblNoData";
            lblNoData.Size = new Size(318, 292);
            lblNoData.TabIndex = 1;
            lblNoData.Text = "No Data";
            lblNoData.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ListDebug
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(lblNoData);
            Controls.Add(listView1);
            Font = new Font("나눔고딕", 9F);
            Name = "ListDebug";
            Size = new Size(318, 292);
            ResumeLayout(false);
        }
    }
}
