/*
 * A Windows Forms dialog that lists a database's user tables with row counts and lets the user
 * open, purge or, in search mode, find a string in text columns and remove it. The constructor
 * sets the mode from its arguments, and Load either fills the list at once or waits for input.
 * btnRefreshTable_Click is the central routine: it builds one ListViewItem per table, tagged with
 * a RecordViewerRow, and runs again after a delete, after a viewer reports changes, on a project
 * change and on Enter in the search box. The other handlers read the checked items' tags and
 * sub-item texts, so they depend on the column order the refresh writes.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;
using System.Data.SqlClient;
using sydetro.Base.Socket;
using sydetro.Win.Tool;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    public partial class FrmRecordViewer : Form
    {
        /// <summary>
        /// AppID is the key under which the window layout is restored on Load and saved on
        /// FormClosing; titledesc becomes the initial lblToolTip text.
        /// </summary>
        string AppID = "";
        string titledesc = "";
        /// <summary>
        /// targetDB and descDB are only copied into the text boxes when CanSelectDB is false; the
        /// refresh always reads the text boxes, not these fields.
        /// </summary>
        string targetDB;

        /// <summary>
        /// These three read-only properties return the fixed menu id, title and description
        /// declared below; nothing in the form reassigns them.
        /// </summary>
        public string MENUID
        {
            get { return MenuID; }
        }
        public string MENUTITLE
        {
            get { return MenuTitle; }
        }
        public string MENUDESC
        {
            get { return MenuDesc; }
        }

        string MenuID = "SQLDescripter";
        string MenuTitle = "DB 필드 설명기";
        string MenuDesc = "DB의 테이블에 대한 설명을 입력하고 관리합니다.";

        /// <summary>
        /// Tables keeps the result of the last table-list query; each row is also kept in its
        /// item's RecordViewerRow.
        /// </summary>
        DataTable Tables = null;
        /// <summary>
        /// SelectedDB and SelectedDescDB are snapshots of the text boxes taken at each refresh, so
        /// btnInjectionCure2 works on the database of the last refresh even if txtDB was edited
        /// since.
        /// </summary>
        string SelectedDB = "";
        string SelectedDescDB = "";
        string descDB;
        DataBaseType DBType;
        CommHandler Manager;
        int SQLCommTimeOut;

        /// <summary>
        /// CanSelectDB decides in Load whether the database names are editable text boxes or fixed
        /// labels placed over them.
        /// </summary>
        bool CanSelectDB = false;
        /// <summary>
        /// ListFilter set to null lets every table through; otherwise only the names it lists are
        /// shown (see isCanAddTable).
        /// </summary>
        StringCollection ListFilter;
        bool isViewerMode = false;
        string SiteKey = "";
        bool UseDevProject = false;
        /// <summary>
        /// ProjectTables set to null means no project filter; it is filled from the selected
        /// project's table list in cmbProject_SelectedIndexChanged.
        /// </summary>
        string[] ProjectTables = null;
        /// <summary>
        /// isLoadComplete stops a project selection made before Load finishes from starting a
        /// refresh early.
        /// </summary>
        bool isLoadComplete = false;

        /// <summary>
        /// InjectionSearch switches the list into search mode. SUMINJ totals the matching rows over
        /// all tables in the last search. SearchedInjection is the term captured at that search,
        /// and both cure handlers remove this term rather than the current text box content.
        /// </summary>
        bool InjectionSearch = false;
        int SUMINJ = 0;
        string SearchedInjection = "";
        /// <summary>
        /// Stores every argument, then adapts the layout. The viewer-mode block must run before the
        /// search-mode block, because the latter turns the list's check boxes back on.
        /// </summary>
        public FrmRecordViewer(Image TitleBg, string _AppID, string _titledesc, string _targetDB, string _descDB, DataBaseType _DBType, CommHandler _Manager, int _SQLCommTimeOut, bool _CanSelectDB, StringCollection _ListFilter = null, bool _isViewerMode = false, string _SiteKey = "", bool _UseDevProject = false
            ,bool m_InjectionSearch = false)
        {
            InitializeComponent();
            iasm.Project.NormalizeForm(PanHeader, picIcon, null, null, null, null, "", "", HorizontalAlignment.Left, 3, false, true, true);
            if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;


            AppID = _AppID;
            titledesc = _titledesc;
            targetDB = _targetDB;
            descDB = _descDB;
            DBType = _DBType;
            Manager = _Manager;
            SQLCommTimeOut = _SQLCommTimeOut;
            CanSelectDB = _CanSelectDB;
            ListFilter = _ListFilter;
            isViewerMode = _isViewerMode;
            SiteKey = _SiteKey;
            UseDevProject = _UseDevProject;
            InjectionSearch = m_InjectionSearch;
            // The combo gets an "[ALL]" entry first and then one entry per development project,
            // labelled with company name and program id and carrying the project id as its data.
            if (UseDevProject)
            {
                cmbProject.Items.Clear();
                CCBoxStringItem item = new CCBoxStringItem("전체 테이블 조회", "[ALL]");
                cmbProject.Items.Add(item);
                string[] list = iasm.Module.GetDevProjectList();
                if (list != null)
                {
                    for (int i = 0; i < list.Length; i++)
                    {
                        string devid = list[i];
                        ProgramInfo pi = iasm.Module.GetDevProjectInfo(devid);
                        CCBoxStringItem c = new CCBoxStringItem(pi.CompanyName + " - " + pi.ProgramID, devid);
                        cmbProject.Items.Add(c);
                    }
                }

                // The "[ALL]" entry is always added above, so at this point the count is at least
                // 1, UseDevProject stays true and the combo is shown.
                if (cmbProject.Items.Count > 0)
                    UseDevProject = true;
                else
                    UseDevProject = false;
                cmbProject.Visible = UseDevProject;

            }
            lblToolTip.Text = titledesc;
            // Viewer mode hides the debug, SiteKey, view and delete controls and drops the check
            // boxes, so nothing can be purged from this form.
            if(isViewerMode)
            {
                chkDebug.Visible = chkSiteKey.Visible = btnView.Visible = btnDelete.Visible = false;
                lvTable.CheckBoxes = false;
                lblTitle.Text = Text = "SQL Record Viewer";
                picIcon.Image = picIcon2.Image;
            }
            else
                lblTitle.Text = Text = "SQL Record Manager";

            // The tooltip label is placed 10 pixels right of the title, using the width after the
            // title text has just been set.
            lblToolTip.Left = lblTitle.Left + lblTitle.Width + 10;
            title_Injection.Visible = txtInjection.Visible = btnInjection.Visible = InjectionSearch;
            btnRefreshTable.Visible = !InjectionSearch;
            // columnHeader7 is the column for sub-item 6, which only search mode fills with match
            // counts, so it is collapsed to width 0 otherwise.
            if (!InjectionSearch)
                columnHeader7.Width = 0;
            else
            {
                // In search mode the fifth and sixth headers are relabelled to show the
                // string-column count and the total column count, matching sub-items 4 and 5
                // written by the refresh.
                columnHeader5.Text = "문자필드";
                columnHeader6.Text = "전체필드";
                this.tlbltxtDescDatabase.Visible = this.lbltxtDescDatabase.Visible = this.txtDescDatabase.Visible = false;
                // Check boxes are needed in search mode because both cure buttons act on the
                // checked items; this overrides the viewer-mode setting above.
                lvTable.CheckBoxes = true;
            }
        }

        private void FrmRecordViewer_Load(object sender, EventArgs e)
        {
            sydetro.talroRo.Forms.AutoRestoreFormStatus(AppID, this);
            
            // With a fixed database, each text box is swapped for a label of the same location,
            // size and text, so the names show without being editable.
            if (!CanSelectDB)
            {
                txtDB.Text = targetDB;
                txtDescDatabase.Text = descDB;
                btnRefreshTable.Visible = false;

                lbltxtDB.Location = this.txtDB.Location;
                lbltxtDB.Size = this.txtDB.Size;
                lbltxtDB.Text = this.txtDB.Text;
                txtDB.Visible = false;
                lbltxtDB.Visible = true;

                lbltxtDescDatabase.Location = this.txtDescDatabase.Location;
                lbltxtDescDatabase.Size = this.txtDescDatabase.Size;
                lbltxtDescDatabase.Text = this.txtDescDatabase.Text;
                txtDescDatabase.Visible = false;
                lbltxtDescDatabase.Visible = true;

                // isLoadComplete is set before the first refresh so that project changes from now
                // on trigger refreshes. Search mode skips the automatic refresh because it needs a
                // search term first.
                isLoadComplete = true;
                if (!InjectionSearch)
                    btnRefreshTable_Click(null, null);
            }
            else
            {
                // With selectable databases, the list is filled automatically only when a
                // development project list is in use; otherwise the user starts it.
                isLoadComplete = true;
                if (UseDevProject && !InjectionSearch)
                    btnRefreshTable_Click(null, null);
            }
        }

        private void FrmRecordViewer_Resize(object sender, EventArgs e)
        {
        }

        private void FrmRecordViewer_Shown(object sender, EventArgs e)
        {
        }

        private void FrmRecordViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            sydetro.talroRo.Forms.AutoSaveFormStatus(AppID, this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 테이블항목 설정

        /// <summary>
        /// Returns true for every name when ListFilter is null. Otherwise it compares trimmed,
        /// lower-cased names for an exact match, so an empty filter collection admits no table. For
        /// example, " Orders" matches a filter entry "orders".
        /// </summary>
        public bool isCanAddTable(string TbName)
        {
            bool isCan = false;
            if (ListFilter == null) return true;
            else
            {
                TbName = TbName.ToTrimLower();
                for (int i = 0; i < ListFilter.Count; i++)
                {
                    if (TbName == ListFilter[i].ToTrimLower())
                    {
                        isCan = true;
                        break;
                    }
                }
            }
            return isCan;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, and turns null into
        /// an empty string; for example, O'Neil becomes O''Neil. Only quoted values pass through
        /// here; table and column names are joined into the SQL as they are.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        #endregion

        #region 테이블 갱신
        /// <summary>
        /// Rebuilds the table list. Both refresh buttons are disabled until the end, the list and
        /// SUMINJ are cleared, and the database names are taken from the text boxes. Every table
        /// costs one or more count queries, so a large database makes this slow.
        /// </summary>
        private void btnRefreshTable_Click(object sender, EventArgs e)
        {
            btnRefreshTable.Enabled = btnInjection.Enabled = false;
            lvTable.Items.Clear();
            SUMINJ = 0;
            SelectedDB = txtDB.Text;
            SelectedDescDB = txtDescDatabase.Text;

            // In search mode the cure buttons stay hidden until this search has found matches, and
            // the term is captured now for the cure handlers.
            if (InjectionSearch)
            {
                btnInjectionCure.Visible = btnInjectionCure2.Visible = false;
                lblToolTip.Text = "";
                SearchedInjection = txtInjection.Text;
            }

            string dbh = ixlaVel.GetDBH(DBType, SelectedDB);
            
            dbh = dbh.RemoveRight(".");
            // Lists user tables (xtype 'U') from sys.sysobjects with a left outer join to
            // TableDesc, which picks the table-level description row (DefField '#TABLE#') for this
            // database and SiteKey. The outer join keeps tables that have no description, and
            // their null defdesc later shows as an empty string.
            string sql = "select a.name,b.defdesc from " + dbh + "sys.sysobjects as a left outer join " + dbh + ".TableDesc as b on a.name =  b.DefTable and b.DefDB='" + EscapeSql(SelectedDB) + "' and b.defField='#TABLE#' and b.SiteKey='"+EscapeSql(SiteKey)+"' WHERE (a.xtype = 'U') order by a.name";

            // Search mode replaces the query with the library's table-list SQL; the loop below
            // still reads a "name" column from its rows.
            if (InjectionSearch)
                sql = ixlaVel.Base.GetTableListSQL(false, dbh + ".");
            FillResult fr = ixlaVel.Socket.Fill(Manager, DBType, sql, true,SQLCommTimeOut, null);
            Tables = fr.Result;
            if (Tables != null)
            {
                for (int i = 0; i < Tables.Rows.Count; i++)
                {
                    DataRow dr = Tables.Rows[i];
                    string TableName = ExtensionObject.ToTrim(dr["name"],"");

                    // SqlServer 전용
                    if (ExtensionString.ToTrimLower(TableName) == "sysdiagrams") continue;

                    // A table is skipped when the name filter rejects it or, with a project
                    // selected, when the project's table list lacks it.
                    if (!isCanAddTable(TableName.ToTrimLower())) continue;
                    if (UseDevProject)
                    {
                        if (ProjectTables != null)
                        {
                            if (!iasm.Identify.isExistInArray(ProjectTables, TableName)) continue;
                        }
                    }
                    // The row number is the current item count plus one, so numbering runs without
                    // gaps over the shown tables, not over the query rows.
                    ListViewItem ls = new ListViewItem((lvTable.Items.Count + 1).ToString());
                    ls.SubItems.Add(TableName.ToString());
                    // Search-mode sub-items are: 0 number, 1 name, 2 "-", 3 row count, 4 string
                    // columns, 5 all columns, 6 matching rows and 7 first column name. DoubleClick
                    // and btnInjectionCure2 read 6 and 7 by index.
                    if (InjectionSearch)
                    {
                        RecordViewerRow rr = new RecordViewerRow();
                        rr.TbName = dbh + "." + TableName.ToTrim();
                        rr.drow = dr;
                        ls.SubItems.Add("-");                        
                        ls.SubItems.Add(( ExtensionNumber.FormatNumber( ixlaVel.Socket.ExecuteScalar(Manager, DBType, "select count(*) from " + rr.TbName, SQLCommTimeOut,null).ResultInt) + "개" ));
                        ls.ForeColor = Color.WhiteSmoke;

                        // 주입테이블 처리
                        FillResult fr2 = ixlaVel.Socket.Fill(Manager, DBType, "select top 0 * from " + rr.TbName, true, SQLCommTimeOut, null);
                        DataTable dtzz = fr2.Result;

                        // With no search term, the three count columns show "-", and rr gets no
                        // string fields or where clause.
                        if (txtInjection.Text == "")
                        {
                            ls.SubItems.Add("-");
                            ls.SubItems.Add("-");
                            ls.SubItems.Add("-");
                        }
                        else
                        {
                            // If the schema query gave no table, the three columns show the error
                            // text and sub-item 7 is not added.
                            if(dtzz==null)
                            {
                                ls.SubItems.Add("오류");
                                ls.SubItems.Add("오류");
                                ls.SubItems.Add("오류");
                            }
                            else {
                                // Only columns whose type counts as a string field are searched;
                                // each one's MaxLength is kept alongside it for btnInjectionCure's
                                // long-field handling.
                                for (int tbc = 0; tbc < dtzz.Columns.Count; tbc++)
                                {
                                    if (dtzz.Columns[tbc].DataType.isStringField())
                                    {
                                        rr.StringField.Add(dtzz.Columns[tbc].ColumnName);
                                        rr.FieldLength.Add(dtzz.Columns[tbc].MaxLength);
                                    }
                                }
                                ls.SubItems.Add((ExtensionNumber.FormatNumber(rr.StringField.Count) + "개"));
                                ls.SubItems.Add((ExtensionNumber.FormatNumber(dtzz.Columns.Count) + "개"));
                                if (rr.StringField.Count > 0)
                                {
                                    StringWriter sw = new StringWriter();
                                    for (int tbc = 0; tbc < rr.StringField.Count; tbc++)
                                    {
                                        // Builds one LIKE test per string column, joined by "or";
                                        // for the columns Title and Body with term abc this gives
                                        // Title like '%abc%' or Body like '%abc%' once the
                                        // trailing " or" is removed below.
                                        sw.WriteLine(rr.StringField[tbc] + " like '%" + EscapeSql(txtInjection.Text) + "%' or ");
                                    }
                                    string IbjectionWhere = ExtensionObject.ToTrim(sw, "").RemoveRight(" or");
                                    string sq = "select count(*) from " + dbh + "." + TableName.ToTrim() + " where " + IbjectionWhere;
                                    // The where clause is kept in the tag so that DoubleClick can
                                    // show exactly the matching rows.
                                    rr.IbjectionWhere = IbjectionWhere;
                                    ExecuteScalarResult esr = ixlaVel.Socket.ExecuteScalar(Manager, DBType, sq, SQLCommTimeOut,null);
                                    int cnt = esr.ResultInt;
                                    // A row that matches in any of its string columns is counted
                                    // once, so SUMINJ totals matching rows, not occurrences.
                                    // Matching tables are coloured red and pre-checked for the
                                    // cure buttons.
                                    if (cnt > 0)
                                    {
                                        ls.ForeColor = Color.IndianRed;
                                        SUMINJ += cnt;
                                        ls.Checked = true;
                                    }
                                    ls.SubItems.Add((ExtensionNumber.FormatNumber(cnt) + "개"));
                                }
                                else ls.SubItems.Add("대상아님");
                            }                            
                        }
                        // The first column's name goes into sub-item 7; btnInjectionCure2 uses it
                        // when paging through the table.
                        if (dtzz != null && dtzz.Columns.Count > 0)
                            ls.SubItems.Add(dtzz.Columns[0].ColumnName);

                        ls.Tag = rr;
                    }
                    else
                    {
                        // Normal-mode sub-items are: 0 number, 1 name, 2 table description, 3 row
                        // count, 4 SiteKey row count or the no-field marker, and 5 "O" or the
                        // marker for the Regdate column. btnDelete and DoubleClick test sub-item 4
                        // for the marker.
                        ls.SubItems.Add(ExtensionObject.ToTrim(dr["defdesc"],""));
                        ls.SubItems.Add((ixlaVel.Socket.ExecuteScalar(Manager, DBType, "select count(*) from " + dbh + "." + TableName.ToTrim(), SQLCommTimeOut,null).ResultInt).ToString());
                        // SiteKeyData stays -1 when the filtered count reports an error or throws,
                        // for example when the table has no SiteKey column; the row then gets the
                        // marker text and a red background.
                        int SiteKeyData = -1;
                        try
                        {
                            ExecuteScalarResult esr = ixlaVel.Socket.ExecuteScalar(Manager, DBType, "select count(*) from " + dbh + "." + TableName.ToTrim()+" Where SiteKey='"+EscapeSql(SiteKey)+"'", SQLCommTimeOut, null);
                            if(!esr.Error)
                                SiteKeyData = esr.ResultInt;
                        }
                        catch { }
                        if (SiteKeyData < 0)
                        {
                            ls.SubItems.Add("필드없음");
                            ls.BackColor = System.Drawing.Color.IndianRed;
                            ls.ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            ls.SubItems.Add(SiteKeyData.ToString());
                        }
                        // The Regdate probe only checks that the query can run: the column is
                        // marked present unless the call throws, and the value read is not used.
                        bool isExist = false;
                        try
                        {
                            object o1 = ixlaVel.Socket.ExecuteScalar(Manager, DBType, "select Top 1 Regdate from " + dbh + "." + TableName.ToTrim(), SQLCommTimeOut,null).Result;

                            isExist = true;
                        }
                        catch
                        { }
                        if (isExist)
                        {
                            ls.SubItems.Add("O");
                        }
                        else
                        {
                            ls.SubItems.Add("필드없음");
                            ls.BackColor = System.Drawing.Color.IndianRed;
                            ls.ForeColor = System.Drawing.Color.White;
                        }


                        // The normal-mode tag has an empty where clause and the full "dbh.table"
                        // name, which is used directly in delete and select statements.
                        ls.Tag = new RecordViewerRow(dbh + "." + TableName.ToTrim(), "", dr);
                    }
                    lvTable.Items.Add(ls);
                }
            }
            // The summary shows the total of matching rows, and the cure buttons appear only when
            // that total is above zero.
            if (InjectionSearch)
            {
                if (!(SUMINJ > 0))
                {
                    lblToolTip.ForeColor = System.Drawing.Color.Silver;
                    lblToolTip.Text = "(검색데이타없음)";
                    btnInjectionCure.Visible = btnInjectionCure2.Visible = false;
                }
                else
                {
                    lblToolTip.ForeColor = System.Drawing.Color.IndianRed;
                    lblToolTip.Text = "(검색데이타:" + (ExtensionNumber.FormatNumber(SUMINJ) + "개") + ")";
                    btnInjectionCure.Visible = btnInjectionCure2.Visible = true;
                }
            }
            btnRefreshTable.Enabled = btnInjection.Enabled = true;

        }

        #endregion
        #region 테이블 보기 및 정리

        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {


        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens unless at least one table is checked and the user confirms the count
            // shown in the prompt.
            if (lvTable.CheckedItems == null) return;
            if (lvTable.CheckedItems.Count > 0)
            {
                if (MessageBox.Show("정말 선택한 " + lvTable.CheckedItems.Count.ToString() + "개 테이블의 자료를 정리하시겠습니다?", "삭제확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btnDelete.Enabled = false;
                    int Effected = 0;
                    int tbc = 0;
                    for (int i = 0; i < lvTable.CheckedItems.Count; i++)
                    {
                        ListViewItem li = lvTable.CheckedItems[i];
                        RecordViewerRow rr = (RecordViewerRow)li.Tag;
                        DataRow dr = rr.drow;
                        string TableName = rr.TbName;

                        bool hasSitekey = true;
                        // Sub-item 4 holds the SiteKey count or "필드없음" in normal mode; a table
                        // without the column gets no SiteKey condition.
                        if (li.SubItems[4].Text == "필드없음") hasSitekey = false;

                        // Without a WHERE clause the statement empties the whole table. With
                        // chkSiteKey checked, only this SiteKey's rows go, and tables marked as
                        // lacking SiteKey are still emptied completely.
                        string sql = "delete from " + TableName;
                        if (chkSiteKey.Checked && hasSitekey) sql = sql + " where SiteKey='"+EscapeSql(SiteKey)+"'";
                        int eff = 0;
                        // In debug mode each table's statement is shown for confirmation first;
                        // tables the user declines are skipped and add nothing to the totals.
                        if (chkDebug.Checked)
                        {
                            FrmHtmlDebug ff = new FrmHtmlDebug("개발 모드입니다. 해당 조건으로 삭제를 실행하시겠습니까?", sql.ToString(), HtmlDebuConfirmMode.YesNo);
                            ff.ShowDialog(this);
                            if (ff.Result != (int)HtmlDebugResultMode.Yes)
                            {
                                continue;
                            }
                        }
                        eff = ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, sql, SQLCommTimeOut,null).RowEffected;
                        // tbc counts only tables where rows were actually removed, while Effected
                        // sums the affected rows over all tables; for example, deletes of 5, 0 and
                        // 2 rows report 2 tables and 7 rows.
                        if (eff > 0) tbc++;
                        Effected += eff;
                    }
                    MessageBox.Show(tbc.ToString() + "개의 테이블에서 총 " + Effected.ToString() + "개 자료가 삭제되었습니다.", "삭제완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnDelete.Enabled = true;
                    // The list is rebuilt so that row counts and SiteKey counts reflect the
                    // delete.
                    this.btnRefreshTable_Click(null, null);
                }
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        private void lvTable_DoubleClick(object sender, EventArgs e)
        {
            if (lvTable.SelectedItems != null && lvTable.SelectedItems.Count > 0)
            {
                // The form is disabled while the modal viewer is open, and the previous tooltip
                // text is saved here and put back after it closes.
                this.Enabled = false;
                ListViewItem li = lvTable.SelectedItems[0];


                RecordViewerRow rr = (RecordViewerRow)li.Tag;
                DataRow dr = rr.drow;

                string before = lblToolTip.Text;

                lblToolTip.Text = li.SubItems[1].Text + " 테이블을 로딩중입니다.";

                string baseSql = "";
                string descSql = "";

                if (InjectionSearch)
                {
                    // 검색된 건수가 0이면 전체 데이타 조회, 0 보다 크면 like 필터로 조회
                    int isCount = ExtensionString.ToInteger(ExtensionString.RemoveRight(li.SubItems[6].Text,"개"));
                    // A match count above zero reuses the where clause stored by the refresh.
                    // Otherwise the whole table is selected, with the SiteKey filter added only
                    // when the box is checked and sub-item 4 is not the no-field marker.
                    if (isCount>0)
                    {
                        baseSql = "select * from " + rr.TbName + " where ";
                        baseSql += rr.IbjectionWhere;
                    }
                    else
                    {
                        baseSql = "select * from " + rr.TbName;
                        if(li.SubItems[4].Text != "필드없음" && chkSiteKey.Checked)
                            baseSql = baseSql + " where SiteKey='" + EscapeSql(SiteKey) + "'";
                    }
                }
                else
                {
                    baseSql = "select * from " + rr.TbName;
                    if (li.SubItems[4].Text != "필드없음" && chkSiteKey.Checked)
                        baseSql = baseSql + " where SiteKey='" + EscapeSql(SiteKey) + "'";
                    // The second query loads this table's column descriptions for the SiteKey,
                    // excluding the '#TABLE#' row that holds the table's own description.
                    descSql = "select DefField, DefDesc from TableDesc where DefField <> '#TABLE#' and (Sitekey='" + EscapeSql(SiteKey) + "' and DefTable='" + EscapeSql(li.SubItems[1].Text) + "')";
                }

                if (baseSql != "")
                {
                    // Passes !isViewerMode, so the viewer is opened with this flag false in viewer
                    // mode. If it reports AnyChanged, the list is rebuilt to show the new counts.
                    FrmDebugDataView f = new FrmDebugDataView(li.SubItems[1].Text, baseSql, descSql, !isViewerMode, Manager, DBType, SQLCommTimeOut, InjectionSearch);
                    f.ShowDialog();

                    if (f.AnyChanged)
                        btnRefreshTable_Click(null, null);
                }
                lblToolTip.Text = before;
                this.Enabled = true;
            }
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            // Reuses the double-click path; the senders are ignored, and the handler acts on the
            // selected item.
            lvTable_DoubleClick(null, null);
        }

        private void lvTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so View is enabled exactly when one table is selected.
            if (lvTable.SelectedItems != null && lvTable.SelectedItems.Count > 0)
            {
                btnView.Enabled = true;
            }
            else
            {
                btnView.Enabled = false;
            }
        }

        private void cmbProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UseDevProject) return;

            // GetData returns the item's data value: "[ALL]" clears the project filter, and any
            // other value is a project id whose table list becomes the filter.
            string devid = cmbProject.GetData();
            if (devid == "[ALL]")
            {
                ProjectTables = null;
            }
            else
                ProjectTables = sydetro.iasm.Module.GetDevTableList(devid);

            // Refreshes only after Load has completed, so a selection made while the form is being
            // built does not query early.
            if(isLoadComplete)
                this.btnRefreshTable_Click(null, null);
        }

        #endregion

        private void txtInjection_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter starts a search only with a non-empty term; btnInjection is also wired to
            // btnRefreshTable_Click, so clicking it runs the same search.
            if (e.KeyCode == Keys.Return && txtInjection.Text != "")
            {
                btnRefreshTable_Click(null, null);
            }
        }

        /// <summary>
        /// For each checked table, builds one UPDATE with no WHERE clause that replaces every
        /// occurrence of the captured search term with an empty string in each string column, then
        /// runs it once the user confirms. The header is disabled for the duration.
        /// </summary>
        private void btnInjectionCure_Click(object sender, EventArgs e)
        {
            bool isConfirm = true;
            if (lvTable.CheckedItems != null)
            {
                PanHeader.Enabled = false;
                for (int i = 0; i < lvTable.CheckedItems.Count; i++)
                {
                    ListViewItem li = lvTable.CheckedItems[i];
                    RecordViewerRow rr = (RecordViewerRow)li.Tag;
                    DataRow dr = rr.drow;
                    StringWriter str = new StringWriter();
                    str.WriteLine("update " + rr.TbName + " Set ");

                    for (int x = 0; x < rr.StringField.Count; x++)
                    {
                        string fld = rr.StringField[x];
                        int fldlen = rr.FieldLength[x];
                        // 긴 텍스트 필드는 nvarchar(max)로 변환 후 replace 처리
                        if (fldlen >= 1000)
                            str.Write(fld + " = Replace( CONVERT( nvarchar(max), " + fld + " ), '" + EscapeSql(SearchedInjection) + "' ,''),");
                        else
                            str.Write(fld + " = Replace(" + fld + ", '" + EscapeSql(SearchedInjection) + "' ,''),");
                    }
                    // Removing the trailing comma leaves a statement like "update T Set A =
                    // Replace(A, 'x' ,''),B = Replace(B, 'x' ,'')".
                    string upsql = str.ToString().RemoveRight(",");
                    // isConfirm is true throughout this method, so every table's statement is
                    // shown for a Yes/No choice, and a No skips that table.
                    if (isConfirm)
                    {
                        if (MessageBox.Show("[" + rr.TbName + "]\r\n" + upsql, "실행", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The statement goes through ExecuteScalar; an error shows the SQL
                            // exception text, and a success message appears only when ResultInt is
                            // above zero.
                            ExecuteScalarResult esr = ixlaVel.Socket.ExecuteScalar(Manager, DBType, upsql, SQLCommTimeOut,null);
                            if (esr.Error)
                            {
                                MessageBox.Show(esr.SqlException, "오류", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            else
                            {
                                int cnt = esr.ResultInt;
                                if (cnt > 0)
                                {
                                    MessageBox.Show(rr.TbName + "에서 총 " + ExtensionNumber.FormatNumber(cnt) + "개의 데이터가 변경되었습니다", "변경완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                    }
                    else
                    {
                        ExecuteScalarResult esr = ixlaVel.Socket.ExecuteScalar(Manager, DBType, upsql, SQLCommTimeOut,null);
                    }
                }
                PanHeader.Enabled = true;
            }
        }

        /// <summary>
        /// Removes everything from the first occurrence of the search term to the end of each
        /// affected text value. The user chooses between exporting the SQL to Notepad (Yes),
        /// updating row by row (No), or neither (Cancel). The progress dialog is sized to SUMINJ
        /// and opened before the question.
        /// </summary>
        private void btnInjectionCure2_Click(object sender, EventArgs e)
        {
            FrmProgressDialog fp = new FrmProgressDialog(true, "치료 진행(검색 뒤부분 전체 짤라내기)", SUMINJ, 0, 400, false, Properties.Resources.defaultlibrary, null, 1000, true);
            fp.Show();

            string dbh = ixlaVel.GetDBH(DBType, SelectedDB);
            int AffectedSuccess = 0;
            int AffectedFail = 0;
            int prc = 0;
            DialogResult dresult = MessageBox.Show("SQL 문장으로 NotePad로 Export하시겠습니까? 아니오 선택시 바로 각 데이터 Update(시간 오래걸림)", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Export path: for each checked table it re-reads the schema and, for each string
            // column with at least one match, writes a commented preview SELECT followed by the
            // UPDATE.
            if (dresult == DialogResult.Yes)
            {
                StringWriter ss = new StringWriter();
                for (int i = 0; i < lvTable.CheckedItems.Count; i++)
                {
                    ListViewItem li = lvTable.CheckedItems[i];
                    RecordViewerRow rr = (RecordViewerRow)li.Tag;
                    DataRow dr = rr.drow;
                    string tbname = rr.TbName;

                    string RecordNo = "RecordNo";
                    RecordNo = li.SubItems[7].Text; // 첫번째 컬럼으로 검색한다.
                    FillResult frz = ixlaVel.Socket.Fill(Manager, DBType, "select top 0 * from " + tbname, true, SQLCommTimeOut, null);
                    DataTable dtzz = frz.Result;
                    System.Collections.Specialized.StringCollection strstr = new System.Collections.Specialized.StringCollection();
                    for (int tbc = 0; tbc < dtzz.Columns.Count; tbc++)
                    {
                        if (dtzz.Columns[tbc].DataType.isStringField())
                        {
                            strstr.Add(dtzz.Columns[tbc].ColumnName);
                        }
                    }
                    if (strstr.Count > 0)
                    {
                        ss.WriteLine("");
                        ss.WriteLine("-------------- [" + tbname + "]-------------");
                        for (int xz = 0; xz < strstr.Count; xz++)
                        {
                            string cnm = strstr[xz];

                            string sq = "select count(*) from " + tbname + " where " + cnm + " like '%" + EscapeSql(SearchedInjection) + "%'";
                            if (ixlaVel.Socket.ExecuteScalar(Manager, DBType, sq, SQLCommTimeOut,null).ResultInt > 0)
                            {
                                // SQL Server's SUBSTRING from position 0 keeps the text before the
                                // term; for 'abcXYZ' with term XYZ, CHARINDEX is 4 and
                                // SUBSTRING(col, 0, 4) returns 'abc'.
                                string update = "update " + tbname + " set " + cnm + " = SUBSTRING(" + cnm + ", 0, CHARINDEX('" + EscapeSql(SearchedInjection) + "', " + cnm + ")) where " + cnm + " like '%" + EscapeSql(SearchedInjection) + "%'";

                                string select = "select " + cnm + ",SUBSTRING(" + cnm + ", 0, CHARINDEX('" + EscapeSql(SearchedInjection) + "', " + cnm + ")) from " + tbname + " where " + cnm + " Like '%" + EscapeSql(SearchedInjection) + "%'";
                                ss.WriteLine("--" + select);
                                ss.WriteLine(update);
                            }

                        }
                        ss.WriteLine("");

                    }
                }
                fp.DoClose( true);
                // The script goes to Notepad only; nothing is run against the database in this
                // branch.
                sydetro.iasm.Process.RunNotePadText(ss.ToString());
            }
            else if (dresult == DialogResult.No)
            {

                for (int i = 0; i < lvTable.CheckedItems.Count; i++)
                {

                    // Row-by-row path: each checked table is read page by page, and every row with
                    // the term in any column is updated with that column cut before the term.
                    ListViewItem li = lvTable.CheckedItems[i];
                    RecordViewerRow rr = (RecordViewerRow)li.Tag;
                    DataRow dr = rr.drow;
                    string tbname = rr.TbName;

                    string RecordNo = "RecordNo";
                    // RecordNo is set to the first column's name from sub-item 7 and passed to
                    // FillPaging together with 100 and the current page number.
                    RecordNo = li.SubItems[7].Text; // 첫번째 컬럼으로 검색한다.

                    int pagecount = 1;
                    while (true)
                    {
                        FillPagingResult fr = ixlaVel.Socket.FillPaging(Manager, DBType, "*", tbname, "", RecordNo, 100, pagecount, true, 30, null, "", "", "", "", FullTextMode.Disable,true);
                        // An error or an empty result ends this table's paging; the loop also ends
                        // once pagecount passes fr.PageCount.
                        if (fr.Error || fr.Result==null)
                        {
                            break;
                        }
                        for (int x = 0; x < fr.Result.Rows.Count; x++)
                        {
                            DataRow dr1 = fr.Result.Rows[x];
                            bool anyModify = false; // 치료대상인지
                            bool haveRecNo = false; // record No 인지 여부
                            bool haveAi = false; // 기타 Auto
                            string aicolumn = "";
                            // This scan stops at the first column containing the term and sets
                            // anyModify; along the way it notes any column named recordno and any
                            // auto-increment column.
                            for (int bc = 0; bc < dr1.Table.Columns.Count; bc++)
                            {
                                string colname = dr1.Table.Columns[bc].ColumnName;
                                if (colname.ToTrimLower() == "recordno") haveRecNo = true;
                                if (dr1.Table.Columns[bc].AutoIncrement == true)
                                {
                                    haveAi = true;
                                    aicolumn = colname;
                                }
                                int value = ExtensionObject.ToTrim(dr1[bc], "").indexOfEx(SearchedInjection);
                                if (value >= 0)
                                {
                                    anyModify = true;
                                    break;
                                }
                            }

                            if (anyModify)
                            {
                                string bunsuclass = "";
                                // The row key is chosen in order: a RecordNo column, then an
                                // auto-increment column, then the table's primary key. A row with
                                // none of these is neither updated nor counted.
                                if (haveRecNo)
                                {
                                    SqlCommander sc = new SqlCommander(Manager, 10, DBType,null, tbname, CommanderType.Update, true);
                                    for (int bc = 0; bc < dr1.Table.Columns.Count; bc++)
                                    {
                                        string colname = dr1.Table.Columns[bc].ColumnName;
                                        int loc = ExtensionObject.ToTrim(dr1[bc], "").indexOfEx(SearchedInjection);
                                        if (loc >= 0)
                                        {
                                            // Each matching column keeps only the text before its
                                            // first occurrence; for "abcXYZdef" with term XYZ, loc
                                            // is 3 and the new value is "abc".
                                            string value = ExtensionObject.ToTrim(dr1[bc], "").Substring(0, loc);
                                            sc.Add(colname, value);
                                        }
                                    }

                                    int recordNo = ExtensionObject.ToInteger(dr1["recordno"]);
                                    sc.Where = "Recordno = " + recordNo.ToString();
                                    

                                    bunsuclass = "select count(*) from " + tbname + " where Recordno = " + recordNo.ToString();
                                    ExecuteScalarResult esr = ixlaVel.Socket.ExecuteScalar(Manager, DBType, bunsuclass, SQLCommTimeOut,null);
                                    // A successful update adds one to AffectedSuccess and a
                                    // failure adds one to AffectedFail; either way the progress
                                    // dialog advances by one row.
                                    ExecuteResult er = sc.ExecuteEx(true, false, false);
                                    if (er.isSuccess)
                                        AffectedSuccess++;
                                    else
                                        AffectedFail++;
                                    prc += 1;
                                    fp.SetMainPercent(prc, tbname + " RecordNo " + ExtensionNumber.FormatNumber(recordNo) + "번 데이터 처리.");
                                }
                                else if(haveAi)
                                {
                                    SqlCommander sc = new SqlCommander(Manager, 10, DBType, null, tbname, CommanderType.Update, true);
                                    for (int bc = 0; bc < dr1.Table.Columns.Count; bc++)
                                    {
                                        string colname = dr1.Table.Columns[bc].ColumnName;
                                        int loc = ExtensionObject.ToTrim(dr1[bc], "").indexOfEx(SearchedInjection);
                                        if (loc >= 0)
                                        {
                                            string value = ExtensionObject.ToTrim(dr1[bc], "").Substring(0, loc);
                                            sc.Add(colname, value);
                                        }
                                    }

                                    // The auto-increment value is converted to an integer and
                                    // compared directly in the WHERE clause.
                                    sc.Where = aicolumn + " =" + ExtensionObject.ToInteger(dr1[aicolumn]).ToString();
                                    

                                    bunsuclass = "select count(*) from " + tbname + " where " + aicolumn + " ="+ ExtensionObject.ToInteger(dr1[aicolumn]).ToString();
                                    ExecuteScalarResult esr = ixlaVel.Socket.ExecuteScalar(Manager, DBType, bunsuclass, SQLCommTimeOut,null);
                                    ExecuteResult er = sc.ExecuteEx(true, false, false);
                                    if (er.isSuccess)
                                        AffectedSuccess++;
                                    else
                                        AffectedFail++;
                                    prc += 1;
                                    fp.SetMainPercent(prc, tbname + " "+sc.Where+" 데이터 처리.");
                                }
                                else if(fr.Result.PrimaryKey != null && fr.Result.PrimaryKey.Length>0)
                                {
                                    SqlCommander sc = new SqlCommander(Manager, 10, DBType, null, tbname, CommanderType.Update, true);
                                    for (int bc = 0; bc < dr1.Table.Columns.Count; bc++)
                                    {
                                        string colname = dr1.Table.Columns[bc].ColumnName;
                                        int loc = ExtensionObject.ToTrim(dr1[bc], "").indexOfEx(SearchedInjection);
                                        if (loc >= 0)
                                        {
                                            string value = ExtensionObject.ToTrim(dr1[bc], "").Substring(0, loc);
                                            sc.Add(colname, value);
                                        }
                                    }

                                    bunsuclass = "select count(*) from " + tbname + " where ";
                                    StringWriter sswsw = new StringWriter();

                                    // Each primary key column is added both as a value and as a
                                    // WHERE field of the command. byte[] keys are passed as bytes,
                                    // and other keys as their trimmed text.
                                    for(int px=0;px< fr.Result.PrimaryKey.Length;px++)
                                    {
                                        string pkname = fr.Result.PrimaryKey[px].ColumnName;
                                        if(fr.Result.PrimaryKey[px].DataType == typeof(byte[]))
                                        {
                                            byte[] bval = (byte[])dr1[pkname];
                                            sc.Add(pkname, bval);
                                            sc.AddWhereField(pkname);
                                            bunsuclass += pkname + " = " + bval.ToStringDB() + " and ";
                                        }
                                        else
                                        {
                                            string value = ExtensionObject.ToTrim(dr1[pkname], "");
                                            sc.Add(pkname, value);
                                            sc.AddWhereField(pkname);
                                            sswsw.Write(pkname + " = " + value + " ");
                                            bunsuclass += pkname + " = '" + EscapeSql(value) + "' and ";
                                        }
                                    }


                                    
                                    ExecuteScalarResult esr = ixlaVel.Socket.ExecuteScalar(Manager, DBType, ((string)bunsuclass).RemoveRight(" and "), SQLCommTimeOut,null);
                                    ExecuteResult er = sc.ExecuteEx(true, false, false);
                                    if (er.isSuccess)
                                        AffectedSuccess++;
                                    else
                                        AffectedFail++;
                                    prc += 1;
                                    fp.SetMainPercent(prc, tbname + " " + sswsw.ToString() + " 데이터 처리.");
                                }

                                // CancelFlag is checked after each row, page and table, so a
                                // cancel stops within the current row loop and no later table is
                                // touched.
                                if (fp.CancelFlag) break;
                            }
                            if (fp.CancelFlag) break;

                        }
                        pagecount++;
                        if (pagecount > fr.PageCount) break;
                        if (fp.CancelFlag) break;
                    }

                    if (fp.CancelFlag) break;

                }

                fp.DoClose(true);

                // The summary shows the failure and success counts with a stop icon when any
                // update failed, and the success total otherwise.
                if (AffectedFail > 0)
                {
                    MessageBox.Show("오류 " + ExtensionNumber.FormatNumber(AffectedFail) + "개, 성공 " + ExtensionNumber.FormatNumber(AffectedSuccess) + "개", "완료", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show("총 " + ExtensionNumber.FormatNumber(AffectedSuccess) + "개가 성공 되었습니다", "완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }

        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // Checks every listed item; the check boxes decide which tables the delete and cure
            // buttons act on.
            for (int i = 0; i < lvTable.Items.Count; i++) lvTable.Items[i].Checked = true;
        }

        private void btnAllDeSelect_Click(object sender, EventArgs e)
        {
            // Unchecks every listed item, including the ones the search pre-checked.
            for (int i = 0; i < lvTable.Items.Count; i++) lvTable.Items[i].Checked = false;

        }
    }
}
