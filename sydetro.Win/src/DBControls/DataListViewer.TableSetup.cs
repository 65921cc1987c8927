/*
 * Sets up a data-list user control. It raises the control's events to subscribers, prepares the
 * toolbar, the alphabet filter strip and the paging state before the first load, and records which
 * table, view and where-clause the list reads. Most SetTableInfo overloads store the settings and
 * then call TableInit, which reads empty result sets to learn the column names of the table and
 * the view. AddField, AddUpField and AddDefaultValue drop a field that HaveField rejects, while
 * AddSubQueryField and the AddVirtualField overloads skip that check. Column definitions build up
 * in Fields, and InitDataView builds the alphabet combo from them and ends by calling RefreshData.
 */
using sydetro.Type;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using sydetro.Events;
using sydetro.Base.Socket;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Drawing.Imaging;

using System.Linq;
using sydetro.Win.Tool.UI;




namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each raiser here checks its delegate for null, so raising with no subscribers does
        /// nothing, and then invokes it with this control as sender. NeedFileWork is the one
        /// exception to the sender rule.
        /// </summary>
        public event ShowFormConfirmEventHandler ShowFormConfirm;
        public void OnShowFormConfirm(ShowFormConfirmEventArgs e)
        {
            if (ShowFormConfirm != null)
                ShowFormConfirm(this, e);
        }

        public event AfterCloseEditorEventHandler AfterCloseEditor;
        public void OnAfterCloseEditor(AfterCloseEditorEventArgs e)
        {
            if (AfterCloseEditor != null)
                AfterCloseEditor(this, e);
        }

        public event AfterLoadEventHandler AfterLoad;
        public void OnAfterLoad()
        {
            // When there are subscribers, retFillPaging must already be non-null, because its Sql
            // is read here. DebugData is turned into text at the moment of raising.
            if (AfterLoad != null)
                AfterLoad(this, new AfterLoadEventArgs(retFillPaging.Sql, DebugData.ToString()));
        }

        public event AfterAddFieldEventHandler AfterAddField;
        public void OnAfterAddField(FieldData nn)
        {
            // Subscribers get the field name trimmed and lower-cased as the key, along with the
            // full FieldData and a null third argument.
            if (AfterAddField != null)
                AfterAddField(this, new AfterAddFieldEventArgs(nn.Field.ToTrimLower(), nn, null));
        }

        public event CellButtonClickEventHandler CellButtonClick;
        public void OnCellButtonClick(GridViewButtonCellEx btn, DataRow drow, string key, string text, string toolTipText)
        {
            if (CellButtonClick != null)
                CellButtonClick(this, new CellButtonClickEventArgs(btn, drow, key, text, toolTipText));
        }

        
        public event CellValueEventHandler CellValue;
        public void OnCellValue(CellValueEventArgs e)
        {
            if (CellValue != null)
                CellValue(this, e);
        }

        public event CalendarItemTitleEventHandler CalendarItemTitle;
        public void OnCalendarItemTitle(CalendarItemTitleEventArgs e)
        {
            if (CalendarItemTitle != null)
                CalendarItemTitle(this, e);
        }

        public event CalendarManualItemEventHandler CalendarManualItem;
        public void OnCalendarManualItem(CalendarManualItemEventArgs e)
        {
            if (CalendarManualItem != null)
                CalendarManualItem(this, e);
        }

        public event NeedFileWorkEventHandler NeedFileWork;
        public void OnNeedFileWork(Form targetForm, NeedFileWorkEventArgs e)
        {
            // Unlike the other raisers, the sender passed on is the supplied targetForm, not this
            // control.
            if (NeedFileWork != null)
                NeedFileWork(targetForm, e);
        }

        public event BeforeShowCalendarEditorEventHandler BeforeShowCalendarEditor;
        public void OnBeforeShowCalendarEditor(BeforeShowCalendarEditorEventArgs e)
        {
            if (BeforeShowCalendarEditor != null)
                BeforeShowCalendarEditor(this, e);
        }

        public event CalendarItemDayClickEventHandler CalendarItemDayClick;
        public void OnCalendarItemDayClick(CalendarItemDayClickEventArgs e)
        {
            if (CalendarItemDayClick != null)
                CalendarItemDayClick(this, e);
        }



        public event ListViewerButtonClickEventHandler ListViewerButtonClick;
        public void OnListViewerButtonClick(ListViewerButton item, bool isChecked)
        {
            if (ListViewerButtonClick != null)
                ListViewerButtonClick(this, new ListViewerButtonClickEventArgs(item, isChecked));
        }
        /// <summary>
        /// Resets search, filter and paging state, prepares the toolbar and the alphabet strip,
        /// then loads through RefreshData. The alphabet combo is built from Fields as they are at
        /// this moment, so fields added afterwards do not appear in it until this runs again.
        /// </summary>
        public void InitDataView()
        {
            iasm.Debug.AddProcess("DataListViewer", "InitDataView", "초기화 시작.", ProcessTypeFlag.InitStart);
            // Making btnClose the form's CancelButton lets Escape on the host form click it.
            // FindForm gives null when the control is not on a form, and then this step is
            // skipped. Any exception is swallowed so setup continues.
            try
            {
                Form f = this.FindForm();
                if (f != null)
                    f.CancelButton = btnClose;
            }
            catch { }
            GridView.EnableHeadersVisualStyles = UseGridViewVisualStyles;
            // Empty identifiers get defaults: MenuID falls back to the table name and ProgramAppID
            // to a fixed literal.
            if (MenuID == "") MenuID = TableName;
            if (ProgramAppID == "") ProgramAppID = "FenbeMex Program";
            // Every toolbar button gets its icon with the same image-left, text-right alignment
            // pair.
            talroRo.Forms.SetButtonIcon(btnmDelete, icondelete, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnEdit, iconedit, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnExport, iconexport, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnAdd, iconnew, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnDoPrintPreview, iconprint, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnRefresh, iconrefresh, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnClose, iconclose, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnDoSaveImg, iconscreen, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnUpload, iconupload, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnView, iconview, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnPrint, iconprint, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnCopy, iconcopy, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);
            talroRo.Forms.SetButtonIcon(btnSetting, iconsetting, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight);

            // Clearing the order field, the search text and each filter's value means
            // reinitialising starts from an unsorted, unfiltered query.
            cmdOrderField = "";
            cmdSearchText = "";
            if (txtSearch != null)
                txtSearch.Text = "";
            for (int i = 0; i < Filters.Count; i++)
            {
                Filters[i].FilteredValue = "";
            }
            // Every default field is registered as a hidden select column. AddSelect skips names
            // already in Fields, so running InitDataView again adds no duplicates.
            for (int i = 0; i < DefFields.Count; i++)
            {
                AddSelect(DefFields[i].Field);
            }


            //Alpha 컨트롤 초기화
            if (UseAlpha == DBAlphaMode.None)
            {
                PanAlpha.Visible = false;
            }
            else
            {
                // With AlphaRealTime set the apply button is hidden; otherwise it keeps its
                // designer visibility.
                if (AlphaRealTime)
                    btnAlphaApply.Visible = false;

                // Both Korean-capable modes, Ini_Alphabet_Kor included, become plain Alphabet
                // whenever iasm.Language is non-empty. In that case only the A–Z buttons are built
                // below.
                if (UseAlpha == DBAlphaMode.AlphabetKor || UseAlpha == DBAlphaMode.Ini_Alphabet_Kor)
                {
                    if (iasm.Language != "")
                    {
                        UseAlpha = DBAlphaMode.Alphabet; //한국어가 아니면 초성 표시모드를 알파벳 표시로 보정.
                    }
                }
                // The label text comes from a resource lookup by key, with the literal as
                // fallback. Alphabet mode uses one key and the Korean modes the other.
                if (UseAlpha == DBAlphaMode.Alphabet)
                {
                    lblToolFields.Text = iasm.Module.GetIasmResource("__IAS_0134", "알파벳별");
                }
                else
                {
                    lblToolFields.Text = iasm.Module.GetIasmResource("__IAS_0135", "초성검색");
                }

                // The field combo is rebuilt from scratch each time as a fixed drop-down list.
                // Index 0 is a placeholder entry whose value is empty.
                ToolFields.ComboBoxControl.Items.Clear();
                ToolFields.ComboBoxControl.DropDownStyle = ComboBoxStyle.DropDownList;
                CCBoxStringItem ri = new CCBoxStringItem("--" + strMsgNoSelect + "--", "");
                ToolFields.ComboBoxControl.Items.Add(ri);
                // MinIndex stays 0, the placeholder, unless some field matches TargetAlphaField.
                int MinIndex = 0;
                for (int i = 0; i < Fields.Count; i++)
                {
                    FieldData fd = Fields[i];
                    string dt = ExtensionString.ToTrimLower(fd.DisplayName);
                    // Fields whose trimmed, lower-cased display name is empty or equals datakey
                    // are kept out of the combo. For example, a hidden column added through
                    // AddSelect has an empty display name and never appears.
                    if (dt != "" && dt != "datakey")
                    {
                        if (dt != "")
                        {
                            //좌측 Combo 에 Add
                            CCBoxStringItem it = new CCBoxStringItem(fd.DisplayName, fd.Field);
                            ToolFields.ComboBoxControl.Items.Add(it);

                            // The match against TargetAlphaField ignores case and surrounding
                            // spaces. If several fields match, the last one wins, and
                            // labelToolFields then shows that field's lower-cased display name.
                            if (TargetAlphaField != "" && ExtensionString.ToTrimLower(fd.Field) == ExtensionString.ToTrimLower(TargetAlphaField))
                            {
                                // The index of the item just added allows for the "no selection"
                                // entry at index 0, so a matching field is selected instead of the
                                // placeholder.
                                MinIndex = ToolFields.ComboBoxControl.Items.Count - 1;
                                labelToolFields.Text = dt;
                            }
                        }
                    }
                }
                // Everything after the ToolAlphaLine separator is removed before new letter
                // buttons are added, so repeated initialisation does not stack buttons.
                int alphaLineIndex = ToolAlpha.Items.IndexOf(ToolAlphaLine);

                // Decrementing i after RemoveAt keeps the loop removing at index alphaLineIndex +
                // 1 until the strip ends there. If ToolAlphaLine is not in the strip, IndexOf
                // gives -1 and the loop clears every item from index 0.
                for (int i = alphaLineIndex + 1; i < ToolAlpha.Items.Count; i++)
                {
                    ToolAlpha.Items.RemoveAt(i);
                    i--;
                }
                // All letter buttons share one 7-point regular font in the control's own font
                // family.
                System.Drawing.Font reduceFont = new Font(this.Font.Name, 7, FontStyle.Regular);
                if (UseAlpha == DBAlphaMode.AlphabetKor || UseAlpha == DBAlphaMode.Ini_Alphabet_Kor)
                {
                    // Creates one radio button per character of Hangle_ChoSung, named rdoH plus
                    // its position. The Tag pair gives Alpha_rdo_CheckedChanged the group marker
                    // and the letter.
                    for (int i = 0; i < sydetro.Type.Var.Hangle_ChoSung.Length; i++)
                    {
                        string _txt = sydetro.Type.Var.Hangle_ChoSung.Substring(i, 1);
                        ToolStripRadioButton NewRd = new ToolStripRadioButton();
                        NewRd.BackColor = System.Drawing.Color.Transparent;
                        NewRd.Checked = false;
                        NewRd.CheckTag = null;
                        NewRd.Name = "rdoH" + i.ToString();
                        NewRd.Text = _txt;
                        NewRd.Tag = new string[] { "KOR", _txt };
                        NewRd.Font = reduceFont;
                        NewRd.CheckedChanged += Alpha_rdo_CheckedChanged;
                        ToolAlpha.Items.Add(NewRd);
                    }
                }
                // Only the combined mode puts a separator between the Korean group and the Latin
                // group, giving initials, then the separator, then A–Z.
                if (UseAlpha == DBAlphaMode.Ini_Alphabet_Kor)
                    AppendLine(ToolAlpha);

                if (UseAlpha == DBAlphaMode.Alphabet || UseAlpha == DBAlphaMode.Ini_Alphabet_Kor)
                {
                    // Codes 65 through 90 are the ASCII capitals A to Z, so 26 buttons named
                    // rdoE65 to rdoE90 are created, each tagged with the ENG marker.
                    for (int i = 65; i <= 90; i++)
                    {
                        string _txt = System.Char.ToString((char)i);
                        ToolStripRadioButton NewRd = new ToolStripRadioButton();
                        NewRd.BackColor = System.Drawing.Color.Transparent;
                        NewRd.Checked = false;
                        NewRd.CheckTag = null;
                        NewRd.Name = "rdoE" + i.ToString();
                        NewRd.Text = _txt;
                        NewRd.Tag = new string[] { "ENG", _txt };
                        NewRd.Font = reduceFont;
                        NewRd.CheckedChanged += Alpha_rdo_CheckedChanged;
                        ToolAlpha.Items.Add(NewRd);
                    }
                }
                // BlockingALReal is true only while the initial combo selection is set. Code that
                // checks the flag can then tell this setup change apart from a user choice.
                BlockingALReal = true;
                ToolFields.ComboBoxControl.SelectedIndex = MinIndex;
                // With a target field the choice is fixed: the label shows it and the combo is
                // hidden. Without one, the user picks from the combo.
                if (TargetAlphaField != "")
                {
                    labelToolFields.Visible = true;
                    ToolFields.Visible = false;
                }
                else
                {
                    labelToolFields.Visible = false;
                    ToolFields.Visible = true;
                }
                PanAlpha.Visible = true;
                BlockingALReal = false;
            }
            // Paging restarts at the first page before the initial RefreshData.
            CurPage = 1;
            iasm.Debug.AddProcess("DataListViewer", "InitDataView", "초기화 완료.", ProcessTypeFlag.InitOk);
            RefreshData();
        }

        /// <summary>
        /// Replaces each of these settings lists with a new empty list. Buttons, DefFields,
        /// DefDataFields and nvExistField are left as they are.
        /// </summary>
        public void ClearAllSetting()
        {
            Fields = new List<FieldData>();
            Orders = new List<OrderData>();
            Searchs = new List<SearchData>();
            Transers = new List<Transer>();
            Filters = new List<FilterData>();
            DataUnits = new List<DataUnit>();
        }

        /// <summary>
        /// A non-empty ViewTableName wins; an empty one falls back to TableName.
        /// </summary>
        public string GetTableName()
        {
            if (ViewTableName == "")
            {
                return TableName;
            }
            else
            {
                return ViewTableName;
            }
        }


        public void SetTableInfo(DataBaseType m_DBType, string m_TableName, string m_TableDisplayName, string m_WorkDesc, int m_PageSize)
        {
            SetTableInfo(m_DBType, m_TableName, m_TableDisplayName, m_WorkDesc, m_PageSize, "");
        }

        /// <summary>
        /// This overload clears ViewTableName and ManagerID, so afterwards GetTableName returns
        /// TableName.
        /// </summary>
        public void SetTableInfo(DataBaseType m_DBType, string m_TableName, string m_TableDisplayName, string m_WorkDesc, int m_PageSize, string m_Where)
        {
            ViewTableName = "";
            ManagerID = "";
            DBType = m_DBType;
            TableName = m_TableName;
            WorkDesc = m_WorkDesc;
            TableDisplayName = m_TableDisplayName;
            PageSize = m_PageSize;
            // The where text goes through RemoveRight four times, in the order " and ", " and", "
            // or ", " or". Each call works on the previous result, and the outcome is stored in
            // Where. The other overloads apply the same chain.
            Where = m_Where.RemoveRight(" and ").RemoveRight(" and").RemoveRight(" or ").RemoveRight(" or");
            TableInit();
        }

        /// <summary>
        /// Unlike the six-argument overload, this one keeps the given view name and manager, so
        /// GetTableName returns the view whenever it is non-empty.
        /// </summary>
        public void SetTableInfo(DataBaseType m_DBType, string m_TableName, string m_ViewTableName, string m_TableDisplayName, string m_WorkDesc, int m_PageSize, string m_Where, string m_ManagerID)
        {
            ManagerID = m_ManagerID;
            ViewTableName = m_ViewTableName;
            DBType = m_DBType;
            TableName = m_TableName;
            WorkDesc = m_WorkDesc;
            TableDisplayName = m_TableDisplayName;
            PageSize = m_PageSize;
            Where = m_Where.RemoveRight(" and ").RemoveRight(" and").RemoveRight(" or ").RemoveRight(" or");
            TableInit();
        }


        /// <summary>
        /// Same as the previous overload plus AdminItemName, which is set before TableInit runs.
        /// </summary>
        public void SetTableInfo(DataBaseType m_DBType, string m_TableName, string m_ViewTableName, string m_TableDisplayName, string m_WorkDesc, string m_AdminItemName, int m_PageSize, string m_Where, string m_ManagerID)
        {
            ManagerID = m_ManagerID;
            ViewTableName = m_ViewTableName;
            DBType = m_DBType;
            TableName = m_TableName;
            WorkDesc = m_WorkDesc;
            TableDisplayName = m_TableDisplayName;
            PageSize = m_PageSize;
            Where = m_Where.RemoveRight(" and ").RemoveRight(" and").RemoveRight(" or ").RemoveRight(" or");
            AdminItemName = m_AdminItemName;
            TableInit();
        }

        /// <summary>
        /// This overload changes no table or database setting and does not call TableInit. It
        /// updates only the where text, the site and upload values and the attachment flag, pushing
        /// the upload category and cache path into uploader1.
        /// </summary>
        public void SetTableInfo(string m_AdminItemName, string m_Where, string m_SiteKey, string m_UploadGubunData, string m_CachePath, bool m_HaveAttach)
        {
            Where = m_Where.RemoveRight(" and ").RemoveRight(" and").RemoveRight(" or ").RemoveRight(" or");
            AdminItemName = m_AdminItemName;
            SiteKey = m_SiteKey;
            CachePath = m_CachePath;
            UploadGubunData = m_UploadGubunData;
            uploader1.Gubun = UploadGubunData;
            uploader1.CachePath = CachePath;
            HaveAttach = m_HaveAttach;
        }


        /// <summary>
        /// Sets every identity, table, site and upload value, including ProgramAppID and MenuID,
        /// which InitDataView later defaults only when they are empty. Here uploader1 receives the
        /// upload category but not the cache path.
        /// </summary>
        public void SetTableInfo(DataBaseType m_DBType, string m_DataBaseName, string m_TableName, string m_ViewTableName, string m_TableDisplayName, string m_WorkDesc, string m_AdminItemName, int m_PageSize, string m_Where, string m_ManagerID, string m_ManagerName, string m_ProgramAppID, string m_MenuID, string m_SiteKey, string m_NetSystemDomain, string m_AppCachePath, string m_UploadGubunData, bool m_HaveAttach)
        {
            ManagerID = m_ManagerID;
            ManagerName = m_ManagerName;
            ViewTableName = m_ViewTableName;
            DBType = m_DBType;
            DataBaseName = m_DataBaseName;
            TableName = m_TableName;
            WorkDesc = m_WorkDesc;
            TableDisplayName = m_TableDisplayName;
            PageSize = m_PageSize;
            Where = m_Where.RemoveRight(" and ").RemoveRight(" and").RemoveRight(" or ").RemoveRight(" or");
            AdminItemName = m_AdminItemName;
            ProgramAppID = m_ProgramAppID;
            MenuID = m_MenuID;
            SiteKey = m_SiteKey;
            NetSystemDomain = m_NetSystemDomain;
            UploadGubunData = m_UploadGubunData;
            uploader1.Gubun = UploadGubunData;
            HaveAttach = m_HaveAttach;
            CachePath = m_AppCachePath;
            TableInit();
        }

        /// <summary>
        /// Like the view-and-admin overload, with the database name also set before TableInit.
        /// </summary>
        public void SetTableInfo(DataBaseType m_DBType, string m_DataBaseName, string m_TableName, string m_ViewTableName, string m_TableDisplayName, string m_WorkDesc, string m_AdminItemName, int m_PageSize, string m_Where, string m_ManagerID)
        {
            ManagerID = m_ManagerID;
            ViewTableName = m_ViewTableName;
            DBType = m_DBType;
            DataBaseName = m_DataBaseName;
            TableName = m_TableName;
            WorkDesc = m_WorkDesc;
            TableDisplayName = m_TableDisplayName;
            PageSize = m_PageSize;
            Where = m_Where.RemoveRight(" and ").RemoveRight(" and").RemoveRight(" or ").RemoveRight(" or");
            AdminItemName = m_AdminItemName;
            TableInit();
        }

        /// <summary>
        /// Learns column names through "select top 0", which returns the column layout of the table
        /// or view with no rows.
        /// </summary>
        public void TableInit()
        {
            if (TableName == ViewTableName)
            {
                // When both names are equal, one query serves both schemas.
                ViewSch = TableSch = Fill("select top 0 * from " + TableName).Result;
            }
            else
            {
                // An empty name is skipped, so its schema keeps whatever it held before. For
                // example, with TableName "Orders" and ViewTableName "", only TableSch is
                // refilled.
                if (TableName != "") TableSch = Fill("select top 0 * from " + TableName).Result;
                if (ViewTableName != "") ViewSch = Fill("select top 0 * from " + ViewTableName).Result;
            }
            // Column names from both schemas go into nvExistField, with the name as both key and
            // value. A column present in both schemas is simply set a second time.
            if (TableSch != null)
            {
                for (int i = 0; i < TableSch.Columns.Count; i++)
                {
                    string v = TableSch.Columns[i].ColumnName;
                    nvExistField.Set(v, v);
                }
            }

            if (ViewSch != null)
            {
                for (int i = 0; i < ViewSch.Columns.Count; i++)
                {
                    string v = ViewSch.Columns[i].ColumnName;
                    nvExistField.Set(v, v);
                }
            }

        }


        /// <summary>
        /// Only stores the panel; nothing else is rebuilt here.
        /// </summary>
        public void SetWritePage(Panel pn)
        {
            PanWrite = pn;
        }

        /// <summary>
        /// This overload ignores panels and sets only EditorWidthLong.
        /// </summary>
        public void SetWritePage(bool _EditorWidthLong)
        {
            EditorWidthLong = _EditorWidthLong;
        }




        public void SetAuthority(bool m_CanAddNew, bool m_CanEdit, bool m_CanDelete, bool m_CanMultiDelete)
        {
            CanAddNew = m_CanAddNew;
            CanEdit = m_CanEdit;
            CanDelete = m_CanDelete;
            CanMultiDelete = m_CanMultiDelete;
        }

        /// <summary>
        /// Same as the four-flag overload plus CanView. The shorter overload leaves CanView
        /// unchanged.
        /// </summary>
        public void SetAuthority(bool m_CanAddNew, bool m_CanEdit, bool m_CanDelete, bool m_CanMultiDelete, bool m_CanView)
        {
            CanAddNew = m_CanAddNew;
            CanEdit = m_CanEdit;
            CanDelete = m_CanDelete;
            CanMultiDelete = m_CanMultiDelete;
            CanView = m_CanView;
        }

        /// <summary>
        /// Only stores the handler; no connection is made here.
        /// </summary>
        public void SetSocketMode(CommHandler m_sock_hand)
        {
            sock_hand = m_sock_hand;
        }

        /// <summary>
        /// lineNCount advances after each use, so every separator gets a distinct name such as
        /// Search_line0, then Search_line1. The margin is copied from lblPageSize so the separator
        /// lines up with the other toolbar items.
        /// </summary>
        protected void AppendLine(ToolStripEx tools)
        {
            System.Windows.Forms.ToolStripSeparator linex1 = new System.Windows.Forms.ToolStripSeparator();
            linex1.Margin = lblPageSize.Margin;
            linex1.Size = new Size(6, 29);
            linex1.Name = "Search_line" + (lineNCount++).ToString();
            tools.Items.Add(linex1);
        }

        /// <summary>
        /// nvButton remembers styled buttons by name. A button is styled, and its EnabledChanged
        /// handler attached, only once however often it is passed in.
        /// </summary>
        protected void MakeButton(ToolStripButton btn)
        {
            if (nvButton.Get(btn.Name) == null)
            {
                btn.AutoSize = false;
                btn.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btn.ForeColor = System.Drawing.Color.White;
                btn.Margin = new System.Windows.Forms.Padding(2, 1, 1, 2);
                btn.BackgroundImageLayout = ImageLayout.None;
                btn.Height = 24;
                // Width is the measured text width plus 14 pixels of padding. For text measuring
                // 50.6 pixels, the cast truncates to 50 and the button is 64 wide.
                btn.Width = (int)this.CreateGraphics().MeasureString(btn.Text, btn.Font).Width + 14;
                // The background matches the current enabled state, and btn_EnabledChanged keeps
                // it in step afterwards.
                if (btn.Enabled)
                {
                    btn.BackgroundImage = global::sydetro.Win.Properties.Resources.itembg_long3;
                }
                else
                {
                    btn.BackgroundImage = global::sydetro.Win.Properties.Resources.itembgg;
                }
                btn.EnabledChanged += new System.EventHandler(this.btn_EnabledChanged);
                nvButton.Set(btn.Name, "true");
            }

        }


        /// <summary>
        /// Casts sender straight to ToolStripButton, so this handler belongs only on such buttons,
        /// as MakeButton attaches it.
        /// </summary>
        private void btn_EnabledChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ToolStripButton btn = (System.Windows.Forms.ToolStripButton)sender;
            if (btn.Enabled)
            {
                btn.BackgroundImage = global::sydetro.Win.Properties.Resources.itembg_long3;
            }
            else
            {
                btn.BackgroundImage = global::sydetro.Win.Properties.Resources.itembgg;
            }
        }


        /// <summary>
        /// Both bottom panels paint through the same helper with the same colour.
        /// </summary>
        private void PanBottom_Paint(object sender, PaintEventArgs e)
        {
            talroRo.Forms.T_Paint(sender, e, System.Drawing.Color.Gainsboro);
        }

        private void PanBottom3_Paint(object sender, PaintEventArgs e)
        {
            talroRo.Forms.T_Paint(sender, e, System.Drawing.Color.Gainsboro);
        }

        #region 컬럼 정의 함수.
        /// <summary>
        /// 툴 바에 커스텀 버튼 만드는 메소드.
        /// AddField 를 사용하여 그리드에 필드를 색인한 가상필드일경우 호출하여
        /// 해당 필드 버튼을 만들어서 사용자 정의 영역 버튼을 사용할 수 있게한다.
        /// 기본 테이블 스키마에 정의된 필드는 이미 설정한 것인으로 이 메소드로 셋팅할 필요는 없다.
        /// </summary>
        /// <param name="Key">버튼 키</param>
        /// <param name="BtnText">버튼표시 문구</param>
        /// <param name="btnImage">버튼이미지, 없으면 null</param>
        public void AddListViewerButton(string Key, string BtnText, Image btnImage = null, string ShortCutKey = "", bool isCheckButton = false)
        {
            // The stored item's key is trimmed and lower-cased. A button already found under the
            // key is removed first, so the new one replaces it and moves to the end of Buttons.
            ListViewerButton item = new ListViewerButton();
            item.Key = Key.ToTrimLower();
            item.Text = BtnText;
            item.btnImage = btnImage;
            item.ShortCutKey = ShortCutKey;
            item.isCheckButton = isCheckButton;

            ListViewerButton it = GetButtons(Key);
            if (it != null)
                Buttons.Remove(it);

            Buttons.Add(item);
        }


        /// <summary>
        /// 주로 쿼리에 subSelect 를 입력하여 주어진 서브셀렉트 핑드의 결과를 얻고 싶을때 사용.
        /// 설정한 순서대로 동일하게 출력됨
        /// </summary>
        /// <param name="Field"></param>
        public void AddSelect(string Field)
        {
            // An already defined field is left unchanged. Otherwise the name is added hidden and
            // with no display name through the three-argument AddField, which still drops it if
            // HaveField rejects it.
            FieldData ff = GetFieldData(Field);
            if (ff != null) return;
            AddField(Field, "", false);
        }
        /// <summary>
        /// 아우터 조인시 fieldName이 겹칠경우 테이블명을 적어준다.
        /// </summary>
        /// <param name="Field">필드명(테이블.필드명 형태로)</param>
        /// <param name="MaxWhere"> and 테이블.필드명 A.OrderNo in ( select max(OrderNo) from aaBoardReply group by ParentKey)</param>
        public void AddUpField(string Field, string MaxWhere)
        {
            // Unknown fields are ignored. For a known one, MaxWhere is stored in AutoUpdateFields
            // under the field name as given.
            if (!HaveField(Field)) return;

            AutoUpdateFields.Set(Field, MaxWhere);
        }


        /// <summary>
        /// 일반목록에 출력될 필드정의.
        /// </summary>
        /// <param name="Field">데이터 필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        public void AddField(string Field, string DisplayField)
        {
            // Display defaults to true here. The next overload adds centre alignment, width 0, an
            // empty colour and no font.
            AddField(Field, DisplayField, true);
        }
        /// <summary>
        /// 일반목록에 출력될 필드정의.
        /// </summary>
        /// <param name="Field">데이터 필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        public void AddField(string Field, string DisplayField, bool Display)
        {
            AddField(Field, DisplayField, Display, HorizontalAlignment.Center, 0, Color.Empty, null);
        }





        /// <summary>
        /// 기존에 AddField 되었는지 여부를 확인한다.
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        public bool isAddedField(string Field)
        {
            bool rts = false;
            // Looks the field up by its trimmed, lower-cased name and reports true only when a
            // FieldData is found.
            string ff = Field.ToTrimLower();
            FieldData f2 = GetFieldData(ff);
            if (f2 != null)
                rts = true;
            return rts;
        }


        /// <summary>
        /// 일반목록에 출력될 필드정의.
        /// </summary>
        /// <param name="Field">데이터 필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        /// <param name="TextAlign">텍스트 정렬.</param>
        /// <param name="TextFont">텍스트 표시시 사용될 폰트.</param>
        public void AddField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor = default(System.Drawing.Color), Font TextFont = null, int DisplayNo = -1, DataFieldSourceType sourceType = DataFieldSourceType.Normal, DataFieldInfo SettingSource = null)
        {
            // The lower-cased copy is used only for the row and rank test; the stored item keeps
            // Field as given.
            string ff = Field.ToTrimLower();
            // A Virtual source goes to the eight-argument AddVirtualField, and DisplayNo is not
            // passed on.
            if (sourceType == DataFieldSourceType.Virtual)
            {
                AddVirtualField(Field, DisplayField, Display, TextAlign, ColumnWidth, TextColor, TextFont, SettingSource);
            }
            else
            {
                // The names row and rank, in any case, bypass HaveField. Any other name that
                // HaveField rejects is dropped without raising AfterAddField.
                if (ff != "row" && ff != "rank")
                {
                    if (!HaveField(Field))
                    {
                        return;
                    }
                }

                FieldData item = new FieldData();
                item.Field = Field;
                item.DisplayName = DisplayField;
                item.Display = Display;
                item.TextAlign = TextAlign;
                item.ColumnWidth = ColumnWidth;
                item.DisplayNo = DisplayNo;
                item.SettingSource = SettingSource;
                // An empty colour or a null font leaves the FieldData defaults in place;
                // default(Color) counts as empty.
                if (!TextColor.IsEmpty) item.TextColor = TextColor;
                if (TextFont != null) item.TextFont = TextFont;

                // Redefining a field removes the old entry and appends the new one, so the field
                // moves to the last position. DisplayedAddedCount counts only first-time
                // additions.
                FieldData ff2 = GetFieldData(Field);
                if (ff2 != null)
                {
                    Fields.Remove(ff2);
                }
                else
                {
                    DisplayedAddedCount++;
                }
                Fields.Add(item);
                // For a Virtual settings source, nvDSubCodeData records the new item's index as
                // text. With three entries already in Fields, the new item sits at index 3 and "3"
                // is stored.
                if (SettingSource != null && SettingSource.SourceType == DataFieldSourceType.Virtual) nvDSubCodeData.Set(Field, (Fields.Count - 1).ToString());
                OnAfterAddField(item);
            }
        }

        /// <summary>
        /// 서브쿼리 수행 필드정의.
        /// </summary>
        /// <param name="Field">데이터 필드명.</param>
        /// <param name="SubQuery">서브쿼리 수행쿼리, 단일행에 대하여 수행하며, 0,1 만 리턴하도록 솔루션쿼리는 해야한다(subquery 수행시 바인딩에 대한것)..</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        public void AddSubQueryField(string Field, string SubQuery, string DisplayField, bool Display)
        {
            AddSubQueryField(Field, SubQuery, DisplayField, Display, HorizontalAlignment.Center, 0, Color.Empty, null);
        }
        /// <summary>
        /// 서브쿼리 수행 필드정의.
        /// </summary>
        /// <param name="Field">데이터 필드명.</param>
        /// <param name="SubQuery">서브쿼리 수행쿼리, 단일행에 대하여 수행하며, 0,1 만 리턴하도록 솔루션쿼리는 해야한다(subquery 수행시 바인딩에 대한것)..</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        /// <param name="TextAlign">텍스트 정렬.</param>
        /// <param name="TextFont">텍스트 표시시 사용될 폰트.</param>
        public void AddSubQueryField(string Field, string SubQuery, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor = default(System.Drawing.Color), Font TextFont = null, int DisplayNo = -1, DataFieldInfo SettingSource = null)
        {

            // Has no HaveField check, so any name is accepted. The query text goes into MoreData
            // with PgmType SubQuery, and DisplayedAddedCount is not changed.
            FieldData item = new FieldData();
            item.Field = Field;
            item.DisplayName = DisplayField;
            item.Display = Display;
            item.TextAlign = TextAlign;
            item.ColumnWidth = ColumnWidth;
            item.MoreData = SubQuery;
            item.SettingSource = SettingSource;
            if (!TextColor.IsEmpty) item.TextColor = TextColor;
            if (TextFont != null) item.TextFont = TextFont;
            item.PgmType = FieldPgmType.SubQuery;
            item.DisplayNo = DisplayNo;

            FieldData ff = GetFieldData(Field);
            if (ff != null) Fields.Remove(ff);

            Fields.Add(item);
            if (SettingSource != null && SettingSource.SourceType == DataFieldSourceType.Virtual) nvDSubCodeData.Set(Field, (Fields.Count - 1).ToString());
            OnAfterAddField(item);
        }

        /// <summary>
        /// 가상의 쿼리 필드정의.
        /// </summary>
        /// <param name="Field">가상필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        public void AddVirtualField(string Field, string DisplayField)
        {
            AddVirtualField(Field, DisplayField, true);
        }
        /// <summary>
        /// 가상의 쿼리 필드정의.
        /// </summary>
        /// <param name="Field">가상필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        public void AddVirtualField(string Field, string DisplayField, bool Display)
        {
            AddVirtualField(Field, DisplayField, Display, HorizontalAlignment.Center, 0);
        }
        /// <summary>
        /// 가상의 쿼리 필드정의.
        /// </summary>
        /// <param name="Field">가상필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        /// <param name="TextAlign">텍스트 정렬.</param>
        public void AddVirtualField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth)
        {
            // Virtual fields are typed Button. This overload leaves colour and font at the
            // FieldData defaults.
            FieldData item = new FieldData();
            item.Field = Field;
            item.DisplayName = DisplayField;
            item.Display = Display;
            item.TextAlign = TextAlign;
            item.ColumnWidth = ColumnWidth;
            item.PgmType = FieldPgmType.Button;

            FieldData ff = GetFieldData(Field);
            if (ff != null) Fields.Remove(ff);

            Fields.Add(item);

            OnAfterAddField(item);
        }
        /// <summary>
        /// 가상의 쿼리 필드정의.
        /// </summary>
        /// <param name="Field">가상필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        /// <param name="TextAlign">텍스트 정렬.</param>
        /// <param name="TextColor">텍스트 색상</param>
        public void AddVirtualField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor)
        {
            FieldData item = new FieldData();
            item.Field = Field;
            item.DisplayName = DisplayField;
            item.Display = Display;
            item.TextAlign = TextAlign;
            item.ColumnWidth = ColumnWidth;
            // Unlike AddField, the colour is assigned even when it is empty.
            item.TextColor = TextColor;
            item.PgmType = FieldPgmType.Button;

            FieldData ff = GetFieldData(Field);
            if (ff != null) Fields.Remove(ff);

            Fields.Add(item);

            OnAfterAddField(item);
        }


        /// <summary>
        /// 가상의 쿼리 필드정의.
        /// </summary>
        /// <param name="Field">가상필드명.</param>
        /// <param name="DisplayField">표시될 필드명.</param>
        /// <param name="Display">화면 표시 여부.</param>
        /// <param name="TextAlign">텍스트 정렬.</param>
        /// <param name="TextColor">텍스트 색상</param>
        public void AddVirtualField(string Field, string DisplayField, bool Display, HorizontalAlignment TextAlign, int ColumnWidth, Color TextColor, Font TextFont, DataFieldInfo SettingSource = null)
        {
            FieldData item = new FieldData();
            item.Field = Field;
            item.DisplayName = DisplayField;
            item.Display = Display;
            item.TextAlign = TextAlign;
            item.ColumnWidth = ColumnWidth;
            item.TextColor = TextColor;
            // The font is assigned even when null and the colour even when empty. Of the
            // AddVirtualField overloads, only this one records SettingSource and an nvDSubCodeData
            // index.
            item.TextFont = TextFont;
            item.PgmType = FieldPgmType.Button;
            item.SettingSource = SettingSource;

            FieldData ff = GetFieldData(Field);
            if (ff != null) Fields.Remove(ff);

            Fields.Add(item);
            if (SettingSource != null && SettingSource.SourceType == DataFieldSourceType.Virtual) nvDSubCodeData.Set(Field, (Fields.Count - 1).ToString());
            OnAfterAddField(item);
        }



        #region 디폴트값 지정(컨트롤 값으로 사용됨.).

        /// <summary>
        /// 기본 디폴트값을 정턍놓는 함수.
        /// </summary>
        /// <param name="Field">필드명</param>
        /// <param name="Value">디폴트값</param>
        public void AddDefaultValue(string Field, string Value)
        {
            // Unknown field names and empty values are ignored, so an empty value cannot clear a
            // default that is already set.
            if (!HaveField(Field)) return;
            if (Value == "") return;

            DefaultDataField item = new DefaultDataField();


            item.Field = Field;
            item.Value = Value;



            // A default already held for the same field is removed, so each field keeps one
            // default, the latest one.
            DefaultDataField ff = GetDefaultFieldData(Field);
            if (ff != null) DefDataFields.Remove(ff);
            DefDataFields.Add(item);
        }
        #endregion

        #endregion
    }
}
