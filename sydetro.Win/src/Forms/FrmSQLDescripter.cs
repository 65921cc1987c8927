/*
 * Lists the user tables of a chosen database and lets the user edit a description for each column
 * and for the table itself. Edits are written both as MS_Description extended properties on the
 * columns and as rows of a TableDesc table in a separate description database.
 * btnRefreshTable_Click fills the table list from sys.sysobjects joined to TableDesc. If this
 * database has no rows for the site key yet, it first seeds TableDesc from the current field
 * descriptions. Double-clicking a table calls MakeEdit, which loads the field rows, fills blank
 * descriptions from earlier entries and keeps an untouched copy. btnSave_Click compares the edited
 * rows with that copy, writes the results, and returns to browse mode through MakeUnEdit.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using sydetro;
using sydetro.Base.Socket;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// Keeps the selected database names, the selected table and three DataTables as shared state
    /// between refresh, edit, save and cell formatting. Each of these is replaced on the next
    /// refresh or edit.
    /// </summary>
    public class FrmSQLDescripter : Form
    {
        #region << 초기화 >>
        /// <summary>
        /// All arguments are copied into fields before any control is set up, because the rest of
        /// the constructor reads the fields rather than the parameters. _ListFilter, _AppSelID,
        /// _isViewerMode, _SiteKey and _UseDevProject are optional and default to no filter, no
        /// selection mode, editable mode, an empty site key and no project list.
        /// </summary>
        public FrmSQLDescripter(Image TitleBg,string _AppID,string _titledesc,string _targetDB,string _descDB,DataBaseType _DBType,CommHandler _Manager,int _SQLCommTimeOut,bool _CanSelectDB,
                                StringCollection _ListFilter = null, string _AppSelID = "", bool _isViewerMode = false, string _SiteKey = "", bool _UseDevProject = false)
        {
            InitializeComponent();
            if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;
            this.AppID = _AppID;
            this.titledesc = _titledesc;
            this.targetDB = _targetDB;
            this.descDB = _descDB;
            this.DBType = _DBType;
            this.Manager = _Manager;
            this.SQLCommTimeOut = _SQLCommTimeOut;
            CanSelectDB = _CanSelectDB;
            ListFilter = _ListFilter;
            AppSelID = _AppSelID;
            isViewerMode = _isViewerMode;
            SiteKey = _SiteKey;
            UseDevProject = _UseDevProject;

            // In project mode the combo gets an "[ALL]" entry first, which
            // cmbProject_SelectedIndexChanged turns into "no project filter". After it comes one
            // entry per development project, shown as company name and program ID, with the
            // project key as its value.
            if (UseDevProject)
            {
                cmbProject.Items.Clear();
                CCBoxStringItem itemAll = new CCBoxStringItem("전체 테이블 조회", "[ALL]");
                cmbProject.Items.Add(itemAll);
                string[] projects = iasm.Module.GetDevProjectList();
                if (projects != null)
                {
                    for (int i = 0; i < projects.Length; i++)
                    {
                        string proj = projects[i];
                        ProgramInfo pinfo = iasm.Module.GetDevProjectInfo(proj);
                        CCBoxStringItem item = new CCBoxStringItem(pinfo.CompanyName + " - " + pinfo.ProgramID, proj);
                        cmbProject.Items.Add(item);
                    }
                }
                if (cmbProject.Items.Count > 0) { UseDevProject = true; }
                else { UseDevProject = false; }
                cmbProject.Visible = UseDevProject;
            }
            
            // A non-empty AppSelID adds check boxes to the table list and shows btnSaveUse. That
            // button is wired to the same btnSave_Click handler as btnSave.
            if (AppSelID != "")
            {
                lvTable.CheckBoxes = true;
                btnSaveUse.Visible = true;
            }

            lblToolTip.Text = titledesc;

            // Viewer mode hides every save and cancel button and makes the table description box
            // read-only. MakeEdit also locks the grid's editable columns in this mode, so nothing
            // can reach btnSave_Click.
            if (isViewerMode)
            {
                btnSaveUse.Visible = btnSave.Visible = btnCancel.Visible = false;
                TablesDesc.ReadOnly = true;
                TablesDesc.BackColor = System.Drawing.Color.Ivory;
            }

            // Both key icons are shrunk to 16x16 here because TableDesc_CellFormatting uses the
            // label images directly as cell values in the Key and Uq columns.
            int Imgsize = 16;
            lblIMG.Image = lblIMG.Image.ResizeBitmap(Imgsize, Imgsize);
            lblIMGU.Image = lblIMGU.Image.ResizeBitmap(Imgsize, Imgsize);
        }
        #endregion

        #region << 속성 >>
        /// <summary>
        /// Read-only menu metadata: a fixed ID, title and description that describe this form.
        /// </summary>
        public string MENUID { get { return MenuID; } }
        private string MenuID = "SQLDescripter";
        public string MENUTITLE { get { return MenuTitle; } }
        private string MenuTitle = "DB 필드 설명기";
        public string MENUDESC { get { return MenuDesc; } }
        private string MenuDesc = "DB의 테이블에 대한 설명을 입력하고 관리합니다.";

        private string AppID;                                   // 폼 상태 저장용 프로그램 아이디
        private string titledesc;                               // 상단 설명 문구
        private string targetDB;                                // 기본 대상 DB
        private string descDB;                                  // 기본 설명 DB
        private DataBaseType DBType;                            // DB 종류
        private CommHandler Manager;                            // 통신 관리자
        private int SQLCommTimeOut;                             // SQL 실행 제한시간
        private StringCollection ListFilter;                    // 표시할 테이블 목록 (null이면 전체)

        private DataTable Tables = null;                        // 선택된 DB의 테이블 목록
        private string SelectedTable = "";                      // 선택된 테이블명
        private string SelectedDB = "";                         // 선택된 DB
        private string SelectedDescDB = "";                     // 선택된 DB의 테이블 설명 DB
        private DataTable TableDescs = null;                    // 선택된 테이블의 설명 테이블 목록
        /// <summary>
        /// Taken by MakeEdit before blank descriptions are filled in. btnSave_Click compares the
        /// two tables row by row at the same index, so neither table may be re-sorted or have rows
        /// added.
        /// </summary>
        private DataTable SourceTableDescs = null;              // 선택된 테이블의 설명 테이블 목록
        /// <summary>
        /// Holds a zero-row query of the selected table, so only its schema is used.
        /// TableDesc_CellFormatting reads its PrimaryKey columns and their Unique flags to draw the
        /// Key and Uq icons.
        /// </summary>
        private DataTable PTableDescs = null;                   // Primary 설정을 위해

        private string AppSelID = "";                           // 선택관련 FormID,프로그램 아이디입니다
        private bool CanSelectDB = false;                       // DB선택기능의 제공여부
        private bool isViewerMode = false;                      // Select를 허용하지 않고 Read Only 전용입니다
        private string SiteKey = "";                            // 로그인 권한인경우의 SiteKey
        private bool UseDevProject = false;                     // 개발 프로젝트 (.c#) 기반으로 조회
        /// <summary>
        /// Null means no project filter: every table that passes ListFilter is listed.
        /// </summary>
        private string[] ProjectTables = null;                  // 선택한 프로젝트 안에 등록된 테이블명 (테이블 테이블 조회시)

        /// <summary>
        /// Stays false until Load has run, so a project combo change made during construction does
        /// not trigger a table refresh.
        /// </summary>
        private bool isLoadComplete = false;
        /// <summary>
        /// Set by btnInit_Click so the next refresh reseeds TableDesc even when rows for this
        /// database already exist. The refresh resets it to false at its end.
        /// </summary>
        private bool ForcedRefersh = false;
        #endregion

        #region << 이벤트 처리기 >>
        /// <summary>
        /// Restores the saved size and position under AppID, then starts in browse mode with the
        /// grid cleared and disabled.
        /// </summary>
        private void FrmSQLDescripter_Load(object sender, EventArgs e)
        {
            talroRo.Forms.AutoRestoreFormStatus(AppID,this);

            MakeUnEdit();
            // When the database cannot be chosen, the fixed names are copied into the text boxes.
            // Read-only labels of the same size are laid over them, and the table list loads at
            // once. Otherwise the user must press refresh, except in project mode, where the list
            // loads immediately.
            if (!CanSelectDB)
            {
                txtDB.Text = targetDB;
                txtDescDatabase.Text = descDB;
                btnRefreshTable.Visible = false;

                lbltxtDB.Location = txtDB.Location;
                lbltxtDB.Size = txtDB.Size;
                lbltxtDB.Text = txtDB.Text;
                txtDB.Visible = false;
                lbltxtDB.Visible = true;

                lbltxtDescDatabase.Location = txtDescDatabase.Location;
                lbltxtDescDatabase.Size = txtDescDatabase.Size;
                lbltxtDescDatabase.Text = txtDescDatabase.Text;
                txtDescDatabase.Visible = false;
                lbltxtDescDatabase.Visible = true;

                // Set before the refresh so that any combo change raised during it is allowed to
                // refresh again.
                isLoadComplete = true;

                btnRefreshTable_Click(null, null);
            }
            else
            {
                isLoadComplete = true;
                if (UseDevProject) btnRefreshTable_Click(null, null);
            }

            // Called once so the layout matches the restored window size before the first paint.
            FrmSQLDescripter_Resize(null, null);
        }

        /// <summary>
        /// Pins the button panel to the bottom-right corner and stretches the grid and list down to
        /// its top edge. The right margin is 5 pixels. Example: a client area of 800x600 with a
        /// 300x40 panel puts the panel at left 500, top 560, and a grid starting at top 100 gets
        /// height 460.
        /// </summary>
        private void FrmSQLDescripter_Resize(object sender, EventArgs e)
        {
            Rectangle ClientSize = this.ClientRectangle;
            PanButton.Top = ClientSize.Height - PanButton.Height;
            PanButton.Left = ClientSize.Width - PanButton.Width;

            TableDesc.Height = PanButton.Top - TableDesc.Top;
            lvTable.Height = PanButton.Top - lvTable.Top;

            TableDesc.Width = ClientSize.Width - TableDesc.Left - 5;

            GrpTableDesc.Width = ClientSize.Width - GrpTableDesc.Left - 5;
            TablesDesc.Width = GrpTableDesc.Width - TablesDesc.Left-3;
        }

        private void FrmSQLDescripter_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the window state under AppID; this is the counterpart of the restore call in Load.
        /// </summary>
        private void FrmSQLDescripter_FormClosing(object sender, FormClosingEventArgs e)
        {
            talroRo.Forms.AutoSaveFormStatus(AppID,this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With no filter every table is accepted. With a filter, both the name and each entry pass
        /// through ToTrimLower and must be equal. An empty filter collection therefore rejects
        /// every table. Example: with the filter holding "Orders", a table named "orders" is listed
        /// and "order_items" is not.
        /// </summary>
        public bool isCanAddTable(string TbName)
        {
            bool result = false;

            if (ListFilter == null) return true;
            else
            {
                TbName = TbName.ToTrimLower();
                for (int i = 0; i < ListFilter.Count; i++)
                {
                    if (TbName == ListFilter[i].ToTrimLower())
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Disables the button while the refresh runs on the UI thread, so a second click cannot
        /// start another reseed in the middle of one.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            btnInit.Enabled = false;
            ForcedRefersh = true;
            btnRefreshTable_Click(null, null);
            btnInit.Enabled = true;
        }

        /// <summary>
        /// Reads both database names from the text boxes into SelectedDB and SelectedDescDB.
        /// MakeEdit and btnSave_Click later use these stored names, not whatever the boxes hold
        /// then.
        /// </summary>
        private void btnRefreshTable_Click(object sender, EventArgs e)
        {
            btnRefreshTable.Enabled = false;
            lvTable.Enabled = false;

            // Clears the grid columns and the list first, so an old table's fields never stay on
            // screen next to the new list.
            TableDesc.Columns.Clear();
            lvTable.Items.Clear();

            SelectedDB = txtDB.Text;
            SelectedDescDB = txtDescDatabase.Text;
            // The table list query prefixes TableDesc with the name and two dots, as the later
            // queries do. An empty description DB adds no prefix.
            string _descPrefix = (SelectedDescDB != "") ? SelectedDescDB + ".." : "";
            // The trailing "." is removed from the GetDBH prefix because the query appends
            // "sys.sysobjects" directly after it.
            string _targetDB = ixlaVel.GetDBH(DBType, SelectedDB).RemoveRight(".");
            // Lists user tables (xtype 'U') by name, left-joined to the TableDesc row whose
            // DefField is '#TABLE#' for this database and site key. A table without a table-level
            // description still appears, with a null defdesc.
            string sql = "select a.name,b.defdesc,b.defdescdev from " + _targetDB + "sys.sysobjects as a left outer join " + _descPrefix + "TableDesc as b on a.name =  b.DefTable and b.DefDB='" + SqlQuote(SelectedDB) + "' and b.defField='#TABLE#' and b.SiteKey='" + SqlQuote(SiteKey) + "' WHERE (a.xtype = 'U') order by a.name";

            FillResult result = ixlaVel.Socket.Fill(Manager, DBType, sql, true, SQLCommTimeOut);
            Tables = result.Result;
            
            if (Tables != null)
            {
                for (int i = 0; i < Tables.Rows.Count; i++)
                {
                    DataRow rowDB = Tables.Rows[i];

                    // sysdiagrams is always skipped. Then ListFilter and, in project mode with a
                    // project chosen, the project's table list must both accept the name.
                    string tbname = rowDB["name"].ToTrim("");
                    if (tbname.ToLower() == "sysdiagrams") continue;
                    if (!isCanAddTable(tbname.ToTrimLower())) continue;

                    if (UseDevProject)
                    {
                        if (ProjectTables != null)
                        {
                            if (!iasm.Identify.isExistInArray(ProjectTables,tbname)) continue;
                        }
                    }

                    // The first column is a running number taken from the list's current count, so
                    // the numbers stay consecutive after skipped tables. The subitems are the
                    // table name and its table description. Tag keeps the whole query row.
                    System.Windows.Forms.ListViewItem item = new ListViewItem((lvTable.Items.Count + 1).ToString());
                    item.SubItems.Add(tbname.ToString());
                    item.SubItems.Add(rowDB["defdesc"].ToTrim(""));
                    item.Tag = rowDB;

                    lvTable.Items.Add(item);
                }
            }

            // Makes sure TableDesc exists before the count query below reads from it.
            Create_TableDesc_Table(SelectedDescDB);

            // ==================================================================
            // 최초 생성 (생성되지 않았거나, 기존 자료가 없을 때)
            // ==================================================================
            string sqlx = "select count(*) from " + SelectedDescDB + "..TableDesc where DefDB='" + SqlQuote(SelectedDB) + "' and SiteKey='" + SqlQuote(SiteKey) +"'";
            // Seeds TableDesc when it has no rows for this database and site key, or when
            // btnInit_Click forced it.
            if (ixlaVel.Socket.ExecuteScalar(Manager, DBType, sqlx,SQLCommTimeOut).ResultInt <= 0 || ForcedRefersh)
            {
                // pbar1 counts listed tables and pbar2 counts the fields of the current table.
                // pbar2 starts at a maximum of 100 until the first field list arrives.
                pbar1.Maximum = lvTable.Items.Count;
                pbar1.Value = 0;
                pbar2.Maximum = 100;
                pbar2.Value = 0;
                RefreshBarDesc();

                lblWorkTitle.Text = "최초 사용으로 DB 입력기를 초기화 하고 있습니다";
                PanDescDBWork.Visible = true;

                // For each listed table, the field descriptions are loaded with GetFieldDEscSql.
                // Every field whose 설명 is not empty is upserted into TableDesc, keyed by SiteKey,
                // DefDB, DefTable and DefField. Fields with an empty description are skipped, so
                // this pass never blanks an existing row, and DefDescDev is never touched.
                for (int l = 0; l < lvTable.Items.Count; l++)
                {
                    pbar1.Value = l + 1;
                    RefreshBarDesc();
                    ListViewItem itemDB = lvTable.Items[l];
                    string dbtbnm = itemDB.SubItems[1].Text;

                    sql = ixlaVel.GetFieldDEscSql(DBType, SelectedDB, dbtbnm, SiteKey);
                    result = ixlaVel.Socket.Fill(Manager, DBType, sql, true, SQLCommTimeOut);
                    DataTable dtdesc = result.Result;
                    if (dtdesc != null)
                    {
                        pbar2.Maximum = dtdesc.Rows.Count;
                        pbar2.Value = 0;
                        RefreshBarDesc();
                        lblWorkTitle.Text = dbtbnm + " 테이블 전체 설명 확인 작업중입니다.";

                        for (int m = 0; m < dtdesc.Rows.Count; m++)
                        {
                            pbar2.Value = m + 1;
                            RefreshBarDesc();

                            string dbfd = dtdesc.Rows[m]["필드"].ToTrim("");
                            string dbds = dtdesc.Rows[m]["설명"].ToTrim("");

                            if (dbds != "")
                            {
                                sqlx = "select count(*) from " + SelectedDescDB + "..TableDesc where SiteKey='" + SqlQuote(SiteKey) + "' and DefDB='" + SqlQuote(SelectedDB) + "' and DefTable='" + SqlQuote(dbtbnm) + "' and DefField='" + SqlQuote(dbfd) + "'";
                                // A count query decides between update and insert, so each
                                // described field costs two round trips.
                                if (ixlaVel.Socket.ExecuteScalar(Manager, DBType, sqlx,SQLCommTimeOut).ResultInt > 0)
                                {
                                    sqlx = "update " + SelectedDescDB + "..TableDesc set DefDesc='" + SqlQuote(dbds) + "',regDate='" + DateTime.Now.ToStringDB() + "'  where SiteKey='" + SqlQuote(SiteKey) + "' and DefDB='" + SqlQuote(SelectedDB) + "' and DefTable='" + SqlQuote(dbtbnm) + "' and DefField='" + SqlQuote(dbfd) + "'";
                                    ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, sqlx,SQLCommTimeOut);
                                }
                                else
                                {
                                    sqlx = "insert into " + SelectedDescDB + "..TableDesc(SiteKey, DefDB, DefTable,DefField,DefDesc,RegDate) values('" + SqlQuote(SiteKey) + "','" + SqlQuote(SelectedDB) + "','" + SqlQuote(dbtbnm) + "','" + SqlQuote(dbfd) + "','" + SqlQuote(dbds) + "','" + DateTime.Now.ToStringDB() + "')";
                                    ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, sqlx,SQLCommTimeOut);
                                }
                            }
                        }
                    }
                }

                // The panel is hidden right after the completion text is set.
                lblWorkTitle.Text = "작업이 완료 되었습니다";
                PanDescDBWork.Visible = false;
            }

            // Only the table list and the refresh button are re-enabled here. The grid stays
            // disabled until MakeEdit runs.
            ForcedRefersh = false;
            lvTable.Enabled = true;
            btnRefreshTable.Enabled = true;
        }

        /// <summary>
        /// Shows each bar as "value / maximum", for example "3 / 12" on the third of twelve tables.
        /// </summary>
        private void RefreshBarDesc()
        {
            lblpbar1.Text = pbar1.Value.ToString() + " / " + pbar1.Maximum.ToString();
            lblpbar2.Text = pbar2.Value.ToString() + " / " + pbar2.Maximum.ToString();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, and returns ""
        /// for null. Example: O'Brien becomes O''Brien.
        /// </summary>
        private static string SqlQuote(string value)
        {
            // SQL 문자열 리터럴 안에 들어갈 값의 작은따옴표를 이스케이프합니다
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns false without running anything when TableDesc already exists, and otherwise
        /// returns whether the create script ran without error. When DBName is given, the script
        /// selects the database first with USE, so DBName must be a bare database name.
        /// </summary>
        private bool Create_TableDesc_Table(string DBName)
        {
            StringWriter SQL = new StringWriter();
            // The existence check runs before any script is built, so an existing table returns
            // false with nothing executed.
            if (ixlaVel.Base.ExistTable("TableDesc")) return false;

            if (DBName != "") SQL.WriteLine("USE [" + DBName + "]");
            SQL.WriteLine("/****** 개체:  Table [dbo].[TableDesc]    스크립트 날짜: 06/19/2010 16:12:22 ******/");
            SQL.WriteLine("SET ANSI_NULLS ON");
            SQL.WriteLine("SET QUOTED_IDENTIFIER ON");
            SQL.WriteLine("SET ANSI_PADDING ON");
            // Its columns are the ones the other queries in this form use. SiteKey, DefDB,
            // DefTable and DefField identify a row, and DefField '#TABLE#' marks the table-level
            // description.
            SQL.WriteLine("CREATE TABLE [dbo].[TableDesc](");
            SQL.WriteLine("\t[RecordNo] [int] IDENTITY(1,1) NOT NULL,");
            SQL.WriteLine("\t[SiteKey] [varchar](20) NULL CONSTRAINT [DF_TableDesc_SiteKey]  DEFAULT (''),");
            SQL.WriteLine("\t[DefDB] [varchar](200) NULL CONSTRAINT [DF_TableDesc_DefDB]  DEFAULT ('')" + ",");
            SQL.WriteLine("\t[DefTable] [varchar](200) NULL CONSTRAINT [DF_TableDesc_DefTable]  DEFAULT (''),");
            SQL.WriteLine("\t[DefField] [varchar](200) NULL CONSTRAINT [DF_TableDesc_DefField]  DEFAULT (''),");
            SQL.WriteLine("\t[DefDesc] [varchar](500) NULL CONSTRAINT [DF_TableDesc_DefDesc]  DEFAULT (''),");
            SQL.WriteLine("\t[DefDescDev] [varchar](500) NULL CONSTRAINT [DF_TableDesc_DefDescDev]  DEFAULT (''),");
            SQL.WriteLine("\t[RegDate] [datetime] NULL");
            SQL.WriteLine(") ON [PRIMARY]");
            SQL.WriteLine("");
            SQL.WriteLine("SET ANSI_PADDING OFF");
            // Each TableDesc column gets its own MS_Description, so the new table documents itself
            // with the same mechanism this form writes for other tables.
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'자동증가키' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'RecordNo'");
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'Site구분키' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'SiteKey'");
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'DB명' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'DefDB'");
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'Table명' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'DefTable'");
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'필드명' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'DefField'");
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'설명' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'DefDesc'");
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'개발설명' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'DefDescDev'");
            SQL.WriteLine("EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'등록일자' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'TableDesc', @level2type=N'COLUMN',@level2name=N'RegDate'");

            // The whole script is sent as one batch, and only its Error flag is reported back.
            ExecuteNoneQueryResult result = ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, SQL.ToString(),SQLCommTimeOut);
            return (!result.Error);
        }

        /// <summary>
        /// Acts only on a single selection. It copies the list's table description into TablesDesc,
        /// then enters edit mode for the table named in subitem 1.
        /// </summary>
        private void lvTable_DoubleClick(object sender, EventArgs e)
        {
            if (lvTable.SelectedItems != null && lvTable.SelectedItems.Count == 1)
            {
                TablesDesc.Text = lvTable.SelectedItems[0].SubItems[2].Text;
                MakeEdit(lvTable.SelectedItems[0].SubItems[1].Text);
            }
        }

        /// <summary>
        /// The reverse of MakeEdit. Columns are cleared before DataSource is set to null, so the
        /// two inserted image columns are removed along with the bound ones.
        /// </summary>
        private void MakeUnEdit()
        {
            // ==================================================================
            // 수정모드 종료
            // ==================================================================
            TableDesc.Columns.Clear();
            TableDesc.Enabled = false;
            GrpTableDesc.Enabled = false;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            lvTable.Enabled = true;

            txtDB.Enabled = true;
            txtDescDatabase.Enabled = true;
            btnRefreshTable.Enabled = true;

            TableDesc.DataSource = null;
        }

        /// <summary>
        /// An empty name returns before any query, leaving the form in its current mode.
        /// </summary>
        private void MakeEdit(string TableName)
        {
            // ==================================================================
            // 수정모드로 전환
            // ==================================================================
            if (TableName == "") return;

            // If the field query yields no table, MakeEdit returns. SelectedTable and the copy
            // then keep the previous table's values.
            string sql = ixlaVel.GetFieldDEscSql(DBType, SelectedDB, TableName, SiteKey);
            FillResult result = ixlaVel.Socket.Fill(Manager, DBType, sql, true, SQLCommTimeOut);
            TableDescs = result.Result;

            if (TableDescs == null) return;

            // "top 0" returns no rows, only the schema, which is enough for the Key and Uq icons.
            string dbnm = ixlaVel.GetDBH(DBType, SelectedDB);
            result = ixlaVel.Socket.Fill(Manager, DBType, "select top 0 * from " + dbnm + TableName, true, SQLCommTimeOut);
            PTableDescs = result.Result;

            // The copy is taken before defaults are filled in. Every default found below therefore
            // differs from the copy and is saved as a change when btnSave_Click runs.
            SourceTableDescs = TableDescs.Copy();
            SelectedTable = TableName;

            // Indexes refer to column positions in the GetFieldDEscSql result, which must have at
            // least eight columns. Only columns 5 and 6 can be edited, and only outside viewer
            // mode.
            TableDescs.Columns[0].ReadOnly = true;
            TableDescs.Columns[1].ReadOnly = true;
            TableDescs.Columns[2].ReadOnly = true;
            TableDescs.Columns[3].ReadOnly = true;
            TableDescs.Columns[4].ReadOnly = true;

            if (isViewerMode)
            {
                TableDescs.Columns[5].ReadOnly = true;
                TableDescs.Columns[6].ReadOnly = true;
            }
            else
            {
                TableDescs.Columns[5].ReadOnly = false;
                TableDescs.Columns[6].ReadOnly = false;
            }
            
            TableDescs.Columns[7].ReadOnly = true;

            // Counts fields that received a non-empty default. The fixed text given to recordno is
            // not counted.
            int RecCounts = 0;
            for (int i = 0; i < TableDescs.Rows.Count; i++)
            {
                // The trimmed, lowercased field name is the value used in every default lookup
                // below.
                string Field = TableDescs.Rows[i]["필드"].ToTrimLower();
                string Desc = TableDescs.Rows[i]["설명"].ToTrimLower();
                string DescDev = TableDescs.Rows[i]["개발설명"].ToTrimLower();

                if (!isViewerMode)
                {
                    // Defaults are filled only for blank descriptions and never in viewer mode, so
                    // existing text is never overwritten.
                    if (Desc == "")
                    {
                        if (Field == "recordno")
                        {
                            TableDescs.Rows[i]["설명"] = "자동증가키";
                        }
                        else
                        {
                            // Lookups go from narrow to broad. First comes the same field name
                            // anywhere in this database and site key. Next comes the name without
                            // a _min/_max/_avg suffix. Last comes the same field name in any
                            // database or site.
                            string DefDesc = ixlaVel.Socket.ExecuteScalar(Manager, DBType, "select top 1 DefDesc from " + SelectedDescDB + "..TableDesc where SiteKey='" + SqlQuote(SiteKey) + "' and  DefDB='" + SqlQuote(SelectedDB) + "' and DefField='" + SqlQuote(Field) + "'", SQLCommTimeOut).ResultString;
                            if (DefDesc == "")
                            {
                                // _min, _max, _avg 로 끝나는 필드는 접미어를 뗀 원래 칼럼의 설명을 찾아본다
                                string oth = Field.Right(4);
                                if (oth == "_min" || oth == "_max" || oth == "_avg")
                                {
                                    // Example: a blank field "temp_max" with no entry of its own
                                    // looks up "temp". If "temp" has the description D, "temp_max"
                                    // receives D followed by "(최대)".
                                    string ofd = Field.RemoveRight(4);
                                    DefDesc = ixlaVel.Socket.ExecuteScalar(Manager, DBType, "select top 1 DefDesc from " + SelectedDescDB + "..TableDesc where SiteKey='" + SqlQuote(SiteKey) + "' and  DefDB='" + SqlQuote(SelectedDB) + "' and DefField='" + SqlQuote(ofd) + "'", SQLCommTimeOut).ResultString;

                                    if (DefDesc != "")
                                    {
                                        if (oth == "_min") { DefDesc = DefDesc + "(최소)"; }
                                        else if (oth == "_max") { DefDesc = DefDesc + "(최대)"; }
                                        else if (oth == "_avg") { DefDesc = DefDesc + "(평균)"; }
                                    }
                                }
                            }
                            // This last lookup has no SiteKey or DefDB condition, so it can borrow
                            // a description written for another site or database.
                            if (DefDesc == "")
                            {
                                // 전체에서 필드기반으로 가장 최근 등록된 내용 하나를 가져옵니다
                                DefDesc = ixlaVel.Socket.ExecuteScalar(Manager, DBType, "select top 1 DefDesc from " + SelectedDescDB + "..TableDesc where DefField='" + SqlQuote(Field) + "'", SQLCommTimeOut).ResultString;
                            }
                            if (DefDesc != "") { RecCounts++; }
                            // Assigned even when empty, so a field with no match stays blank.
                            TableDescs.Rows[i]["설명"] = DefDesc;
                        }
                    }
                }
            }

            // Example: three fields mapped to defaults gives the title "Table Description [3
            // Default Mapped]" and a SteelBlue save button, which signals unsaved defaults.
            if (RecCounts == 0)
            {
                lblTDTitle.Text = "Table Description";
                btnSave.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                btnSave.ForeColor = System.Drawing.Color.SteelBlue;
                lblTDTitle.Text = "Table Description [" + RecCounts.ToString() + " Default Mapped]";
            }
                        

            // Binding creates one grid column per DataTable column. The widths follow the same
            // positions used for the read-only settings, and column 7 is hidden.
            TableDesc.Columns.Clear();
            TableDesc.DataSource = TableDescs;
            TableDesc.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TableDesc.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TableDesc.Columns[0].Width = 140;
            TableDesc.Columns[1].Width = 70;
            TableDesc.Columns[2].Width = 60;
            TableDesc.Columns[3].Width = 50;
            TableDesc.Columns[4].Width = 50;
            TableDesc.Columns[5].Width = 145;
            TableDesc.Columns[6].Width = 230;
            TableDesc.Columns[7].Visible = false;

            // The two image columns are inserted at positions 0 and 1 after binding, which moves
            // every bound column two places right. TableDesc_CellFormatting depends on these two
            // positions. Both columns share this one cell style.
            DataGridViewCellStyle cellstyle = new DataGridViewCellStyle();
            cellstyle.NullValue = null;  // don't display '(null)'
            cellstyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // put image in center
            DataGridViewImageColumn tipcol = new DataGridViewImageColumn();
            tipcol.Width = 35;
            tipcol.HeaderText = "Key";
            tipcol.DefaultCellStyle = cellstyle;
            tipcol.DefaultCellStyle.NullValue = null;// don't display '(null)'
            TableDesc.Columns.Insert(0, tipcol);
            tipcol.ReadOnly = true;

            DataGridViewImageColumn tipcol2 = new DataGridViewImageColumn();
            tipcol2.Width = 35;
            tipcol2.HeaderText = "Uq";
            tipcol2.DefaultCellStyle = cellstyle;
            tipcol2.DefaultCellStyle.NullValue = null;// don't display '(null)'
            TableDesc.Columns.Insert(1, tipcol2);
            tipcol2.ReadOnly = true;

            TableDesc.Enabled = true;
            GrpTableDesc.Enabled = true;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            // In viewer mode the table list stays usable, so the user can browse other tables
            // without saving. The database inputs are locked either way.
            if (!isViewerMode) lvTable.Enabled = false;

            txtDB.Enabled = false;
            txtDescDatabase.Enabled = false;
            btnRefreshTable.Enabled = false;
        }

        /// <summary>
        /// Walks TableDescs and SourceTableDescs in step by row index. It writes extended
        /// properties only for changed rows, but upserts TableDesc for every row.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The database prefix for the EXEC, with its trailing "." removed because "sys." is
            // appended next.
            string dbname = ixlaVel.GetDBH(DBType, SelectedDB).RemoveRight(".");
            btnSave.Enabled = false;
            string sql = "";
            int Counts = 0;
            for (int i = 0; i < TableDescs.Rows.Count; i++)
            {
                string FieldName = TableDescs.Rows[i]["필드"].ToTrim("");
                string OriginDesc = SourceTableDescs.Rows[i]["설명"].ToTrim("");
                string FieldDesc = TableDescs.Rows[i]["설명"].ToTrim("");
                string OriginDescDev = SourceTableDescs.Rows[i]["개발설명"].ToTrim("");
                string FieldDescDev = TableDescs.Rows[i]["개발설명"].ToTrim("");

                // Case-insensitive, so a change of case alone is not written as an extended
                // property. It is still written to TableDesc below.
                if (FieldDesc.ToLower() != OriginDesc.ToLower() || OriginDescDev.ToLower() != FieldDescDev.ToLower())
                {
                    // sp_add 를 하고 실패했으면.. sp_update로 진행
                    int loop = 0;

                    // Tries sp_addextendedproperty first and, if it fails,
                    // sp_updateextendedproperty once. This is at most two attempts per field.
                    // Example: a column that already has a description fails the add, succeeds on
                    // the update and adds 1 to Counts.
                    while (true)
                    {
                        sql = "sp_addextendedproperty";
                        if (loop == 1) sql = "sp_updateextendedproperty";

                        StringWriter SQL = new StringWriter();
                        SQL.WriteLine("EXEC " + dbname + "sys." + sql + " ");
                        SQL.WriteLine("@name  \t\t= N'MS_Description',");
                        // Only 설명 goes into MS_Description. 개발설명 is kept in TableDesc alone.
                        SQL.WriteLine("@value  \t    = N'" + SqlQuote(FieldDesc) + "',");
                        SQL.WriteLine("@level0type \t= N'SCHEMA',");
                        // The row's owner value supplies the schema name for the property.
                        SQL.WriteLine("@level0name \t= N'" + SqlQuote(TableDescs.Rows[i]["owner"].ToTrim("")) + "',");
                        SQL.WriteLine("@level1type \t= N'TABLE',");
                        SQL.WriteLine("@level1name \t= N'" + SqlQuote(SelectedTable) + "',");
                        SQL.WriteLine("@level2type \t= N'COLUMN',");
                        SQL.WriteLine("@level2name \t= N'" + SqlQuote(FieldName) + "'");
                        
                        ExecuteNoneQueryResult result = ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, SQL.ToString(),SQLCommTimeOut);

                        if (!result.Error) { Counts++; break; }
                        if (loop >= 1) break;
                        loop++;
                    }
                }

                // Every field is upserted with both descriptions and a fresh RegDate, changed or
                // not.
                sql = "select count(*) from " + SelectedDescDB + "..TableDesc where SiteKey='" + SqlQuote(SiteKey) + "' and DefDB='" + SqlQuote(SelectedDB) + "' and DefTable='" + SqlQuote(SelectedTable) + "' and DefField='" + SqlQuote(FieldName) + "'";
                if (ixlaVel.Socket.ExecuteScalar(Manager, DBType, sql,SQLCommTimeOut).ResultInt > 0)
                {
                    sql = "update " + SelectedDescDB + "..TableDesc set DefDesc='" + SqlQuote(FieldDesc) + "',DefDescDev='"+SqlQuote(FieldDescDev)+"',regDate='" + DateTime.Now.ToStringDB() + "'  where SiteKey='" + SqlQuote(SiteKey) + "' and  DefDB='" + SqlQuote(SelectedDB) + "' and DefTable='" + SqlQuote(SelectedTable) + "' and DefField='" + SqlQuote(FieldName) + "'";
                    ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, sql,SQLCommTimeOut);
                }
                else
                {
                    sql = "insert into " + SelectedDescDB + "..TableDesc(SiteKey, DefDB, DefTable,DefField,DefDesc,DefDescDev,RegDate) values('" + SqlQuote(SiteKey) + "', '" + SqlQuote(SelectedDB) + "','" + SqlQuote(SelectedTable) + "','" + SqlQuote(FieldName) + "','" + SqlQuote(FieldDesc) + "','"+SqlQuote(FieldDescDev)+"','" + DateTime.Now.ToStringDB() + "')";
                    ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, sql,SQLCommTimeOut);
                }
            }

            // The table-level text is stored as the '#TABLE#' row, which the refresh query joins
            // on to fill the list's description column.
            string sdbdesc = TablesDesc.Text;
            sql = "select count(*) from " + SelectedDescDB + "..TableDesc where SiteKey='" + SqlQuote(SiteKey) + "' and DefDB='" + SqlQuote(SelectedDB) + "' and DefTable='" + SqlQuote(SelectedTable) + "' and DefField='#TABLE#'";
            if (ixlaVel.Socket.ExecuteScalar(Manager, DBType, sql,SQLCommTimeOut).ResultInt > 0)
            {
                sql = "update " + SelectedDescDB + "..TableDesc set DefDesc='" + SqlQuote(sdbdesc) + "',regDate='" + DateTime.Now.ToStringDB() + "'  where SiteKey='" + SqlQuote(SiteKey) + "' and DefDB='" + SqlQuote(SelectedDB) + "' and DefTable='" + SqlQuote(SelectedTable) + "' and DefField='#TABLE#'";
                ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, sql,SQLCommTimeOut);
            }
            else
            {
                sql = "insert into " + SelectedDescDB + "..TableDesc(SiteKey, DefDB, DefTable,DefField,DefDesc,RegDate) values('" + SqlQuote(SiteKey) + "', '" + SqlQuote(SelectedDB) + "','" + SqlQuote(SelectedTable) + "','#TABLE#','" + SqlQuote(sdbdesc) + "','" + DateTime.Now.ToStringDB() + "')";
                ixlaVel.Socket.ExecuteNoneQuery(Manager, DBType, sql,SQLCommTimeOut);
            }

            // Updates the selected list row to show the new table description. The empty catch
            // ignores the case where nothing is selected.
            try
            {
                lvTable.SelectedItems[0].SubItems[2].Text = sdbdesc;
            }
            catch { }

            // Counts only successful extended-property writes. A save that changed only TableDesc
            // rows shows no message.
            if (Counts > 0)
            {
                MessageBox.Show("총 " + Counts.ToString() + "개의 변경 사항이 저장되었습니다.", "저장완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            btnSave.Enabled = true;
            // Returns to browse mode and drops the grid's data.
            MakeUnEdit();
        }

        /// <summary>
        /// Leaves edit mode without writing anything; the grid's edits are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            MakeUnEdit();
        }

        /// <summary>
        /// Key handling for the grid is passed to ixlaVel.DEscSqlKeyUp.
        /// </summary>
        private void TableDesc_KeyUp(object sender, KeyEventArgs e)
        {
            ixlaVel.DEscSqlKeyUp(TableDesc, e);
        }

        /// <summary>
        /// Every key press copies the database name into the description database box, overwriting
        /// anything typed there.
        /// </summary>
        private void txtDB_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtDescDatabase.Text = txtDB.Text;
        }

        private void TableDesc_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            
        }

        /// <summary>
        /// Header cells have negative indexes and are skipped. Column 0 gets the key icon when the
        /// row's field is in PTableDescs.PrimaryKey, and column 1 gets the Uq icon when that schema
        /// column is Unique. Both names are compared after ToTrimLower.
        /// </summary>
        private void TableDesc_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == 0)
            {
                DataGridViewColumn column = TableDesc.Columns[e.ColumnIndex];
                object rb = TableDesc.Rows[e.RowIndex].DataBoundItem;

                if (rb != null)
                {
                    DataRow row = ((System.Data.DataRowView)rb).Row;
                    string Field = row["필드"].ToTrimLower();

                    // 주기아이콘을 찾아 표현
                    for (int i = 0; i < PTableDescs.PrimaryKey.Length; i++)
                    {
                        DataColumn col = PTableDescs.PrimaryKey[i];
                        if (col.ColumnName.ToTrimLower() == Field)
                        {
                            e.Value = lblIMG.Image;
                            break;
                        }
                    }
                }
            }
            else if (e.ColumnIndex == 1)
            {
                DataGridViewColumn column = TableDesc.Columns[e.ColumnIndex];
                object rb = TableDesc.Rows[e.RowIndex].DataBoundItem;

                if (rb != null)
                {
                    DataRow row = ((System.Data.DataRowView)rb).Row;
                    string Field = row["필드"].ToTrimLower();

                    // 유일기아이콘을 찾아 표현
                    for (int i = 0; i < PTableDescs.Columns.Count; i++)
                    {
                        DataColumn col = PTableDescs.Columns[i];
                        if (col.ColumnName.ToTrimLower() == Field && col.Unique)
                        {
                            e.Value = lblIMGU.Image;
                            break;
                        }
                    }
                }
            }

            
        }

        /// <summary>
        /// "[ALL]" clears the project filter. Any other value loads that project's table names. The
        /// list is refreshed only after Load has finished.
        /// </summary>
        private void cmbProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UseDevProject) return;
            string project = cmbProject.GetData();

            if (project == "[ALL]")
            {
                ProjectTables = null;
            }
            else
            {
                ProjectTables = iasm.Module.GetDevTableList(project);
            }

            if (isLoadComplete) btnRefreshTable_Click(null, null);
        }
        #endregion

        #region << 디자이너 >>
        /// <summary>
        /// Container for components such as toolTip1; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel PanHeader;
        private PictureBox picIcon;
        private Label label1;
        private GroupBox groupBox1;
        private Label lblToolTip;
        private ButtonEx btnClose;
        private ButtonEx btnRefreshTable;
        private TextBoxEx txtDB;
        private Label label3;
        private ListView lvTable;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private DataGridView TableDesc;
        private ButtonEx btnCancel;
        private ButtonEx btnSave;
        private Panel PanDescDBWork;
        private Label lblpbar2;
        private Label lblpbar1;
        private System.Windows.Forms.ProgressBar pbar2;
        private System.Windows.Forms.ProgressBar pbar1;
        private Label lblWorkTitle;
        private TextBoxEx txtDescDatabase;
        private Label label2;
        private ColumnHeader columnHeader3;
        private GroupBox GrpTableDesc;
        private TextBox TablesDesc;
        private Label label5;
        private Label lbltxtDescDatabase;
        private Label lbltxtDB;
        private ButtonEx btnSaveUse;
        private LabelEx lblItem1;
        private LabelEx lblTDTitle;
        private ButtonEx btnInit;
        public ToolTip toolTip1;
        private Panel PanButton;
        private Label lblIMG;
        private Label lblIMGU;
        private ComboBox cmbProject;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base Form
        /// release the controls.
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
        /// Creates every control, applies the localized resources and wires the events. btnSave and
        /// btnSaveUse share btnSave_Click. The progress bars' design values are overwritten by the
        /// refresh before the bars are shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSQLDescripter));
            this.groupBox1 = new GroupBox();
            this.lvTable = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.TableDesc = new DataGridView();
            this.GrpTableDesc = new GroupBox();
            this.TablesDesc = new TextBox();
            this.label5 = new Label();
            this.btnSaveUse = new ButtonEx();
            this.btnSave = new ButtonEx();
            this.btnCancel = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.PanHeader = new Panel();
            this.lbltxtDescDatabase = new Label();
            this.lbltxtDB = new Label();
            this.PanDescDBWork = new Panel();
            this.lblpbar2 = new Label();
            this.lblpbar1 = new Label();
            this.pbar2 = new System.Windows.Forms.ProgressBar();
            this.pbar1 = new System.Windows.Forms.ProgressBar();
            this.lblWorkTitle = new Label();
            this.btnInit = new ButtonEx();
            this.btnRefreshTable = new ButtonEx();
            this.txtDescDatabase = new TextBoxEx();
            this.label2 = new Label();
            this.txtDB = new TextBoxEx();
            this.label3 = new Label();
            this.picIcon = new PictureBox();
            this.lblToolTip = new Label();
            this.label1 = new Label();
            this.lblItem1 = new LabelEx();
            this.lblTDTitle = new LabelEx();
            this.toolTip1 = new ToolTip(this.components);
            this.PanButton = new Panel();
            this.lblIMG = new Label();
            this.lblIMGU = new Label();
            this.cmbProject = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.TableDesc)).BeginInit();
            this.GrpTableDesc.SuspendLayout();
            this.PanHeader.SuspendLayout();
            this.PanDescDBWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lvTable
            // 
            this.lvTable.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvTable.FullRowSelect = true;
            this.lvTable.HideSelection = false;
            resources.ApplyResources(this.lvTable, "lvTable");
            this.lvTable.MultiSelect = false;
            this.lvTable.Name = "lvTable";
            this.lvTable.UseCompatibleStateImageBehavior = false;
            this.lvTable.View = View.Details;
            this.lvTable.DoubleClick += new EventHandler(this.lvTable_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // TableDesc
            // 
            this.TableDesc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.TableDesc, "TableDesc");
            this.TableDesc.Name = "TableDesc";
            this.TableDesc.RowTemplate.Height = 23;
            this.TableDesc.CellFormatting += new DataGridViewCellFormattingEventHandler(this.TableDesc_CellFormatting);
            this.TableDesc.CellPainting += new DataGridViewCellPaintingEventHandler(this.TableDesc_CellPainting);
            this.TableDesc.KeyUp += new KeyEventHandler(this.TableDesc_KeyUp);
            // 
            // GrpTableDesc
            // 
            this.GrpTableDesc.Controls.Add(this.TablesDesc);
            this.GrpTableDesc.Controls.Add(this.label5);
            resources.ApplyResources(this.GrpTableDesc, "GrpTableDesc");
            this.GrpTableDesc.Name = "GrpTableDesc";
            this.GrpTableDesc.TabStop = false;
            // 
            // TablesDesc
            // 
            resources.ApplyResources(this.TablesDesc, "TablesDesc");
            this.TablesDesc.Name = "TablesDesc";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnSaveUse
            // 
            this.btnSaveUse.BackgroundImage = Properties.Resources.btn_backlong;
            this.btnSaveUse.ButtonImage = Properties.Resources.btn_save;
            resources.ApplyResources(this.btnSaveUse, "btnSaveUse");
            this.btnSaveUse.Image = null;
            this.btnSaveUse.Name = "btnSaveUse";
            this.btnSaveUse.UseVisualStyleBackColor = true;
            this.btnSaveUse.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = Properties.Resources.btn_backlong;
            this.btnSave.ButtonImage = Properties.Resources.btn_save;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Image = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = Properties.Resources.btn_backlong;
            this.btnCancel.ButtonImage = Properties.Resources.btn_cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Image = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = Properties.Resources.btn_backlong;
            this.btnClose.ButtonImage = Properties.Resources.btn_close;
            this.btnClose.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Image = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.lbltxtDescDatabase);
            this.PanHeader.Controls.Add(this.lbltxtDB);
            this.PanHeader.Controls.Add(this.PanDescDBWork);
            this.PanHeader.Controls.Add(this.btnInit);
            this.PanHeader.Controls.Add(this.btnRefreshTable);
            this.PanHeader.Controls.Add(this.txtDescDatabase);
            this.PanHeader.Controls.Add(this.label2);
            this.PanHeader.Controls.Add(this.txtDB);
            this.PanHeader.Controls.Add(this.label3);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblToolTip);
            this.PanHeader.Controls.Add(this.label1);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // lbltxtDescDatabase
            // 
            this.lbltxtDescDatabase.BackColor = Color.Transparent;
            this.lbltxtDescDatabase.ForeColor = Color.Yellow;
            resources.ApplyResources(this.lbltxtDescDatabase, "lbltxtDescDatabase");
            this.lbltxtDescDatabase.Name = "lbltxtDescDatabase";
            // 
            // lbltxtDB
            // 
            this.lbltxtDB.BackColor = Color.Transparent;
            this.lbltxtDB.ForeColor = Color.Yellow;
            resources.ApplyResources(this.lbltxtDB, "lbltxtDB");
            this.lbltxtDB.Name = "lbltxtDB";
            // 
            // PanDescDBWork
            // 
            this.PanDescDBWork.BackColor = Color.Cornsilk;
            this.PanDescDBWork.BorderStyle = BorderStyle.FixedSingle;
            this.PanDescDBWork.Controls.Add(this.lblpbar2);
            this.PanDescDBWork.Controls.Add(this.lblpbar1);
            this.PanDescDBWork.Controls.Add(this.pbar2);
            this.PanDescDBWork.Controls.Add(this.pbar1);
            this.PanDescDBWork.Controls.Add(this.lblWorkTitle);
            resources.ApplyResources(this.PanDescDBWork, "PanDescDBWork");
            this.PanDescDBWork.Name = "PanDescDBWork";
            // 
            // lblpbar2
            // 
            resources.ApplyResources(this.lblpbar2, "lblpbar2");
            this.lblpbar2.Name = "lblpbar2";
            // 
            // lblpbar1
            // 
            resources.ApplyResources(this.lblpbar1, "lblpbar1");
            this.lblpbar1.Name = "lblpbar1";
            // 
            // pbar2
            // 
            resources.ApplyResources(this.pbar2, "pbar2");
            this.pbar2.Name = "pbar2";
            this.pbar2.Value = 50;
            // 
            // pbar1
            // 
            resources.ApplyResources(this.pbar1, "pbar1");
            this.pbar1.Name = "pbar1";
            this.pbar1.Value = 80;
            // 
            // lblWorkTitle
            // 
            resources.ApplyResources(this.lblWorkTitle, "lblWorkTitle");
            this.lblWorkTitle.ForeColor = Color.Gray;
            this.lblWorkTitle.Name = "lblWorkTitle";
            // 
            // btnInit
            // 
            this.btnInit.BackgroundImage = Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnInit, "btnInit");
            this.btnInit.Image = null;
            this.btnInit.Name = "btnInit";
            this.toolTip1.SetToolTip(this.btnInit, resources.GetString("btnInit.ToolTip"));
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new EventHandler(this.btnInit_Click);
            // 
            // btnRefreshTable
            // 
            this.btnRefreshTable.BackgroundImage = Properties.Resources.btn_backlong;
            this.btnRefreshTable.ButtonImage = Properties.Resources.btn_refresh;
            resources.ApplyResources(this.btnRefreshTable, "btnRefreshTable");
            this.btnRefreshTable.Image = null;
            this.btnRefreshTable.Name = "btnRefreshTable";
            this.btnRefreshTable.UseVisualStyleBackColor = true;
            this.btnRefreshTable.Click += new EventHandler(this.btnRefreshTable_Click);
            // 
            // txtDescDatabase
            // 
            this.txtDescDatabase.AutoFocus = false;
            this.txtDescDatabase.AutoSelectAll = true;
            this.txtDescDatabase.AutoTextAlign = true;
            this.txtDescDatabase.BackColor = Color.White;
            resources.ApplyResources(this.txtDescDatabase, "txtDescDatabase");
            this.txtDescDatabase.BorderSetType = PanelBorderSetType.None;
            this.txtDescDatabase.CalendarChecked = false;
            this.txtDescDatabase.CalendarShowCheck = false;
            this.txtDescDatabase.CheckNoData = "0";
            this.txtDescDatabase.CheckYesData = "1";
            this.txtDescDatabase.ComboBoxSelected = -1;
            this.txtDescDatabase.DataBackColor = Color.White;
            this.txtDescDatabase.DataType = typeof(string);
            this.txtDescDatabase.Default = "";
            this.txtDescDatabase.DoubleBuffering = false;
            this.txtDescDatabase.EnterColor = Color.FromArgb(252, 252, 246);
            this.txtDescDatabase.Error = false;
            this.txtDescDatabase.FileFilter = "All File|*.*";
            this.txtDescDatabase.FocusAble = false;
            this.txtDescDatabase.FormatString = "";
            this.txtDescDatabase.HeaderBack = null;
            this.txtDescDatabase.HeaderBack_Disable = null;
            this.txtDescDatabase.HeaderBack_Enter = null;
            this.txtDescDatabase.HeaderBack_Error = null;
            this.txtDescDatabase.HeaderBack_NotMust = null;
            this.txtDescDatabase.HeaderBack_ReadOnly = null;
            this.txtDescDatabase.HeaderColor = Color.White;
            this.txtDescDatabase.HeaderColor_Disable = Color.White;
            this.txtDescDatabase.HeaderColor_Enter = Color.White;
            this.txtDescDatabase.HeaderColor_Error = Color.White;
            this.txtDescDatabase.HeaderColor_NotMust = Color.White;
            this.txtDescDatabase.HeaderColor_ReadOnly = Color.White;
            this.txtDescDatabase.HeaderFont = null;
            this.txtDescDatabase.HeaderSpace = 5;
            this.txtDescDatabase.HeaderVisible = true;
            this.txtDescDatabase.HeaderWidth = 80;
            this.txtDescDatabase.ListData = null;
            this.txtDescDatabase.Mask = "";
            this.txtDescDatabase.MaxLength = 32767;
            this.txtDescDatabase.MouseScroll = false;
            this.txtDescDatabase.Multiline = false;
            this.txtDescDatabase.MustInput = false;
            this.txtDescDatabase.Name = "txtDescDatabase";
            this.txtDescDatabase.NumberArea = null;
            this.txtDescDatabase.NumberMask = "";
            this.txtDescDatabase.PrintBackColor = SystemColors.Control;
            this.txtDescDatabase.PrintLike = false;
            this.txtDescDatabase.ReadOnly = ReadOnlyMode.None;
            this.txtDescDatabase.ReadOnlyBorder = BorderStyle.None;
            this.txtDescDatabase.ReadOnlyBorderColor = Color.Silver;
            this.txtDescDatabase.ReadOnlyColor = SystemColors.Control;
            this.txtDescDatabase.TextAlign = HorizontalAlignment.Left;
            this.txtDescDatabase.TextBoxLeftAdj = 0;
            this.txtDescDatabase.TextBoxTopAdj = 0;
            this.txtDescDatabase.TextInputMode = InputMode.Normal;
            this.txtDescDatabase.TextMargin = 5;
            this.txtDescDatabase.UseCalendar = true;
            this.txtDescDatabase.UseManualPadding = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            // 
            // txtDB
            // 
            this.txtDB.AutoFocus = false;
            this.txtDB.AutoSelectAll = true;
            this.txtDB.AutoTextAlign = true;
            this.txtDB.BackColor = Color.White;
            resources.ApplyResources(this.txtDB, "txtDB");
            this.txtDB.BorderSetType = PanelBorderSetType.None;
            this.txtDB.CalendarChecked = false;
            this.txtDB.CalendarShowCheck = false;
            this.txtDB.CheckNoData = "0";
            this.txtDB.CheckYesData = "1";
            this.txtDB.ComboBoxSelected = -1;
            this.txtDB.DataBackColor = Color.White;
            this.txtDB.DataType = typeof(string);
            this.txtDB.Default = "";
            this.txtDB.DoubleBuffering = false;
            this.txtDB.EnterColor = Color.FromArgb(252, 252, 246);
            this.txtDB.Error = false;
            this.txtDB.FileFilter = "All File|*.*";
            this.txtDB.FocusAble = false;
            this.txtDB.FormatString = "";
            this.txtDB.HeaderBack = null;
            this.txtDB.HeaderBack_Disable = null;
            this.txtDB.HeaderBack_Enter = null;
            this.txtDB.HeaderBack_Error = null;
            this.txtDB.HeaderBack_NotMust = null;
            this.txtDB.HeaderBack_ReadOnly = null;
            this.txtDB.HeaderColor = Color.White;
            this.txtDB.HeaderColor_Disable = Color.White;
            this.txtDB.HeaderColor_Enter = Color.White;
            this.txtDB.HeaderColor_Error = Color.White;
            this.txtDB.HeaderColor_NotMust = Color.White;
            this.txtDB.HeaderColor_ReadOnly = Color.White;
            this.txtDB.HeaderFont = null;
            this.txtDB.HeaderSpace = 5;
            this.txtDB.HeaderVisible = true;
            this.txtDB.HeaderWidth = 80;
            this.txtDB.ListData = null;
            this.txtDB.Mask = "";
            this.txtDB.MaxLength = 32767;
            this.txtDB.MouseScroll = false;
            this.txtDB.Multiline = false;
            this.txtDB.MustInput = false;
            this.txtDB.Name = "txtDB";
            this.txtDB.NumberArea = null;
            this.txtDB.NumberMask = "";
            this.txtDB.PrintBackColor = SystemColors.Control;
            this.txtDB.PrintLike = false;
            this.txtDB.ReadOnly = ReadOnlyMode.None;
            this.txtDB.ReadOnlyBorder = BorderStyle.None;
            this.txtDB.ReadOnlyBorderColor = Color.Silver;
            this.txtDB.ReadOnlyColor = SystemColors.Control;
            this.txtDB.TextAlign = HorizontalAlignment.Left;
            this.txtDB.TextBoxLeftAdj = 0;
            this.txtDB.TextBoxTopAdj = 0;
            this.txtDB.TextInputMode = InputMode.Normal;
            this.txtDB.TextMargin = 5;
            this.txtDB.UseCalendar = true;
            this.txtDB.UseManualPadding = false;
            this.txtDB.KeyPress += new KeyPressEventHandler(this.txtDB_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = Color.White;
            this.label3.Name = "label3";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = Color.Transparent;
            this.picIcon.Image = Properties.Resources.btn_blankmenu;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblToolTip
            // 
            this.lblToolTip.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblToolTip, "lblToolTip");
            this.lblToolTip.ForeColor = Color.White;
            this.lblToolTip.Name = "lblToolTip";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // lblItem1
            // 
            this.lblItem1.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblItem1, "lblItem1");
            this.lblItem1.ForeColor = Color.White;
            this.lblItem1.ImageBottomPixel = 1;
            this.lblItem1.ImageBullet = Properties.Resources.btn_title;
            this.lblItem1.ImageRightPixel = 1;
            this.lblItem1.Mode = LabelMode.ImageBullet;
            this.lblItem1.Name = "lblItem1";
            // 
            // lblTDTitle
            // 
            this.lblTDTitle.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblTDTitle, "lblTDTitle");
            this.lblTDTitle.ForeColor = Color.White;
            this.lblTDTitle.ImageBottomPixel = 1;
            this.lblTDTitle.ImageBullet = Properties.Resources.btn_title;
            this.lblTDTitle.ImageRightPixel = 1;
            this.lblTDTitle.Mode = LabelMode.ImageBullet;
            this.lblTDTitle.Name = "lblTDTitle";
            // 
            // PanButton
            // 
            this.PanButton.Controls.Add(this.btnSave);
            this.PanButton.Controls.Add(this.btnClose);
            this.PanButton.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.PanButton, "PanButton");
            this.PanButton.Name = "PanButton";
            // 
            // lblIMG
            // 
            resources.ApplyResources(this.lblIMG, "lblIMG");
            this.lblIMG.Name = "lblIMG";
            // 
            // lblIMGU
            // 
            resources.ApplyResources(this.lblIMGU, "lblIMGU");
            this.lblIMGU.Name = "lblIMGU";
            // 
            // cmbProject
            // 
            this.cmbProject.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbProject, "cmbProject");
            this.cmbProject.FormattingEnabled = true;
            this.cmbProject.Name = "cmbProject";
            this.cmbProject.SelectedIndexChanged += new EventHandler(this.cmbProject_SelectedIndexChanged);
            // 
            // FrmSQLDescripter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.cmbProject);
            this.Controls.Add(this.lblIMGU);
            this.Controls.Add(this.lblIMG);
            this.Controls.Add(this.PanButton);
            this.Controls.Add(this.lblTDTitle);
            this.Controls.Add(this.lblItem1);
            this.Controls.Add(this.btnSaveUse);
            this.Controls.Add(this.TableDesc);
            this.Controls.Add(this.lvTable);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GrpTableDesc);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmSQLDescripter";
            this.FormClosing += new FormClosingEventHandler(this.FrmSQLDescripter_FormClosing);
            this.Load += new EventHandler(this.FrmSQLDescripter_Load);
            this.Shown += new EventHandler(this.FrmSQLDescripter_Shown);
            this.Resize += new EventHandler(this.FrmSQLDescripter_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.TableDesc)).EndInit();
            this.GrpTableDesc.ResumeLayout(false);
            this.GrpTableDesc.PerformLayout();
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            this.PanDescDBWork.ResumeLayout(false);
            this.PanDescDBWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
