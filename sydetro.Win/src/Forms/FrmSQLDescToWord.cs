/*
 * Windows Forms dialog that lists the user tables of a SQL Server database along with their stored
 * table descriptions, and exports field-description documents for the tables the user checks. The
 * constructor can fill a project combo. Load either fixes the database name or waits for input.
 * btnRefreshTable_Click then queries sysobjects joined with TableDesc, applies the name whitelist
 * and the project table list, and fills lvTable. btnSave_Click asks for an output kind and calls
 * WriteWord, which uses MakeTable for each table, or WriteHWP; both walk the checked list items
 * again and run one field-description query per table, and WriteHWP also runs sp_helpindex. Each
 * export builds HTML text in a StringWriter and hands the finished string to
 * sydetro.iasm.Process.RunDebugHtml, while btnSaveSQL_Click writes plain select statements to a
 * temporary text file instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using sydetro.Win.Properties;
using sydetro.Win.Tool.UI;
using sydetro.Base.Socket;
using sydetro;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// Every export path reads the checked rows of lvTable by position: sub-item 1 holds the table
    /// name and sub-item 2 its description, both set in btnRefreshTable_Click. WriteWord, WriteHWP
    /// and btnSaveSQL_Click all index SubItems[1] and SubItems[2] directly, so adding or reordering
    /// list columns in the refresh has to be mirrored in each of them. Database access goes through
    /// sydetro.ixlaVel.Socket.Fill with the Manager, DBType and SQLCommTimeOut supplied by the
    /// constructor. Every call is made from a load, click or selection handler, and its Result is
    /// read as soon as the call returns.
    /// </summary>
    public class FrmSQLDescToWord : Form
    {
        #region Designer generated code variable

        /// <summary>
        /// Key handed to both AutoRestoreFormStatus in Load and AutoSaveFormStatus in FormClosing.
        /// Saved form state can only be found again if the same value reaches both calls. It is
        /// assigned once in the constructor and never changed afterwards.
        /// </summary>
        private string AppID;

        /// <summary>
        /// Caption text supplied by the caller. The constructor copies it into lblDesc.Text, and
        /// nothing else in the class reads it.
        /// </summary>
        private string titledesc;
        /// <summary>
        /// Database name used only when CanSelectDB is false: Load copies it into txtDB and
        /// lbltxtDB. Every later query reads the name back from txtDB.Text rather than from this
        /// field.
        /// </summary>
        private string targetDB;
        /// <summary>
        /// Database kind forwarded to GetDBH, GetFieldDEscSql and every Socket.Fill call. The form
        /// itself never branches on its value, so any difference between kinds lives in those
        /// helpers.
        /// </summary>
        private DataBaseType DBType;
        /// <summary>
        /// Connection handler passed unchanged to every Socket.Fill call in the refresh and in both
        /// exporters. The form receives it from the caller and neither creates nor disposes it.
        /// </summary>
        private CommHandler Manager;
        /// <summary>
        /// Timeout value forwarded as-is to each Socket.Fill call. The form applies no unit
        /// conversion, default or limit of its own.
        /// </summary>
        private int SQLCommTimeOut;
        /// <summary>
        /// Optional whitelist of table names, consulted by isCanAddTable during each refresh. Null
        /// means every table passes, while a non-null but empty collection lets no table through.
        /// Comparison uses trimmed lower-case text, so entries need not match the database's casing
        /// or spacing.
        /// </summary>
        private StringCollection ListFilter;

        /// <summary>
        /// MENUID, MENUTITLE and MENUDESC are read-only views over the private MenuID, MenuTitle
        /// and MenuDesc fields declared below. Nothing in this class assigns those fields after
        /// their initializers, so the three properties always return the fixed strings.
        /// </summary>
        public string MENUID
        {
            get
            {
                return this.MenuID;
            }
        }

        public string MENUTITLE
        {
            get
            {
                return this.MenuTitle;
            }
        }

        public string MENUDESC
        {
            get
            {
                return this.MenuDesc;
            }
        }

        /// <summary>
        /// Fixed identifier returned by MENUID. It is a private field with an initializer and no
        /// other writer, so it keeps this value for the life of the form.
        /// </summary>
        private string MenuID = "SqlToWord";

        private string MenuTitle = "SQL to Word";

        /// <summary>
        /// Description returned by MENUDESC. It is independent of titledesc, which is the text
        /// lblDesc actually shows in the header.
        /// </summary>
        private string MenuDesc = "SQL 필드 설명을 Word로 내보내기 합니다.";

        /// <summary>
        /// Designer-created controls. InitializeComponent constructs and lays them out, so none of
        /// them may be touched before that call in the constructor. PanHeader, picIcon, lblTitle
        /// and lblDesc form the header that is passed to NormalizeForm. lbltxtDB is the label that
        /// takes txtDB's place when the database is fixed.
        /// </summary>
        private Panel PanHeader;
        private PictureBox picIcon;
        private Label lblTitle;
        private Label lblDesc;
        private ButtonEx btnClose;
        private ButtonEx btnRefreshTable;
        private TextBoxEx txtDB;
        /// <summary>
        /// Checkable list of tables in details view. Column 0 is a running number, column 1 the
        /// table name and column 2 its description, and each item's Tag is the source DataRow from
        /// Tables.
        /// </summary>
        private ListView lvTable;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ButtonEx btnSelAll;
        private ButtonEx btnDeSelAll;
        private ColumnHeader columnHeader3;
        private Label lbltxtDB;
        private LabelEx labelEx1;
        private LabelEx labelEx2;
        /// <summary>
        /// Project selector, populated only in project mode. Its items are CCBoxStringItem entries
        /// whose value is either the [ALL] marker or a project id.
        /// </summary>
        private ComboBox cmbProject;
        private ButtonEx btnSave;
        private ButtonEx btnSaveSQL;

        #endregion Designer generated code variable



        /// <summary>
        /// Result of the most recent table query. It is replaced on each refresh and becomes null
        /// when Fill returns no table. List items keep references to rows of this table through
        /// their Tag.
        /// </summary>
        private DataTable Tables = null;
        /// <summary>
        /// When false, the database name is fixed to targetDB: Load hides the editable box and the
        /// refresh button and loads the list straight away. When true, the user types a name and
        /// refreshes manually.
        /// </summary>
        private bool CanSelectDB = false;

        /// <summary>
        /// Site filter used in two places. It is quoted into the TableDesc join in
        /// btnRefreshTable_Click and passed to GetFieldDEscSql by both exporters. When quoting,
        /// null is treated as an empty string.
        /// </summary>
        private string SiteKey = "";

        /// <summary>
        /// Starts as the caller's request, then the constructor recomputes it from the combo's item
        /// count. It gates the project combo, the SQL button, the extra refresh in Load, the
        /// project check in the refresh and the combo's change handler.
        /// </summary>
        private bool UseDevProject = false;
        /// <summary>
        /// Table names of the selected project, or null for no project filter. Only
        /// cmbProject_SelectedIndexChanged sets it, so it stays null until a project is picked. The
        /// refresh ignores it unless UseDevProject is true.
        /// </summary>
        private string[] ProjectTables = null;

        /// <summary>
        /// Becomes true in Load just before the first refresh. cmbProject_SelectedIndexChanged
        /// reloads the list only when this is true, so a selection change raised before Load only
        /// records ProjectTables and runs no query.
        /// </summary>
        private bool isLoadComplete = false;

        /// <summary>
        /// Designer component container. Dispose releases it when the form is disposed with
        /// disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The trailing parameters are optional; their defaults give no table whitelist, an empty
        /// site key and no project combo. TitleBg may be null, in which case the designer's header
        /// background stays. InitializeComponent must run first, because every later step reads or
        /// changes designer controls.
        /// </summary>
        public FrmSQLDescToWord(Image TitleBg, string _AppID, string _titledesc, string _targetDB, DataBaseType _DBType, CommHandler _Manager, int _SQLCommTimeOut, bool _CanSelectDB, StringCollection _ListFilter = null, string _SiteKey = "", bool _UseDevProject = false)
        {
            InitializeComponent();

            // Called right after InitializeComponent because it receives the header panel, icon
            // and labels, which exist only once the designer code has created them.
            sydetro.iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc);

            AppID = _AppID;

            titledesc = _titledesc;
            targetDB = _targetDB;
            DBType = _DBType;
            Manager = _Manager;
            SQLCommTimeOut = _SQLCommTimeOut;
            CanSelectDB = _CanSelectDB;
            ListFilter = _ListFilter;
            SiteKey = _SiteKey;

            // Kept in the field so that the project block below can overwrite it once it knows
            // whether the combo received any entries.
            UseDevProject = _UseDevProject;

            #region 프로젝트 사용

            // Project mode: the combo is rebuilt from scratch, with a fixed all-tables entry first
            // and then one entry per project id returned by GetDevProjectList. Outside project
            // mode, the only effect here is that the SQL listing button is hidden.
            if (UseDevProject)
            {
                cmbProject.Items.Clear();

                // The value [ALL] is the marker that cmbProject_SelectedIndexChanged compares
                // against to clear ProjectTables. The display text is only a label and is not
                // compared anywhere.
                sydetro.Type.CCBoxStringItem cb0 = new CCBoxStringItem("전체 테이블 조회", "[ALL]");

                cmbProject.Items.Add(cb0);

                // A null list is tolerated and leaves only the [ALL] entry in the combo. An empty
                // array has the same effect, because the loop below then runs zero times.
                string[] List = sydetro.iasm.Module.GetDevProjectList();

                if (List != null)
                {
                    for (int i = 0; i < List.Length; i++)
                    {
                        string ProgramId = List[i];

                        // Each entry shows CompanyName and ProgramID joined by a dash. Its value
                        // is the id taken from the list itself, which is what GetDevTableList
                        // later receives.
                        sydetro.Type.ProgramInfo Info = sydetro.iasm.Module.GetDevProjectInfo(ProgramId);

                        sydetro.Type.CCBoxStringItem cb = new CCBoxStringItem(Info.CompanyName + " - " + Info.ProgramID, ProgramId);

                        cmbProject.Items.Add(cb);
                    }
                }

                // The [ALL] entry was added unconditionally above, so the count is at least one
                // here. This step therefore leaves UseDevProject true, and both the combo and
                // btnSaveSQL become visible.
                if (cmbProject.Items.Count > 0)
                {
                    UseDevProject = true;
                }
                else
                {
                    UseDevProject = false;
                }

                cmbProject.Visible = UseDevProject;
                this.btnSaveSQL.Visible = UseDevProject;
            }
            else
            {
                this.btnSaveSQL.Visible = false;
            }

            #endregion 프로젝트 사용

            // The header caption comes from the caller's titledesc, not from MenuDesc. A null
            // TitleBg keeps the background image assigned in InitializeComponent.
            lblDesc.Text = titledesc;
            if (TitleBg != null) PanHeader.BackgroundImage = TitleBg;
        }

        /// <summary>
        /// Restores saved form state first, then prepares the database selector. In fixed-database
        /// mode it loads the table list immediately. In selectable mode it loads the list only when
        /// project mode is on, using whatever txtDB holds at that moment.
        /// </summary>
        private void FrmSQLDescToWord_Load(object sender, EventArgs e)
        {
            sydetro.talroRo.Forms.AutoRestoreFormStatus(AppID, this);

            // Fixed-database mode: lbltxtDB takes over txtDB's location, size and text, and the
            // text box is hidden, so the name is shown but cannot be edited. txtDB.Text is still
            // set first, because the refresh and export methods read the database name from it.
            if (!CanSelectDB)
            {
                txtDB.Text = targetDB;
                btnRefreshTable.Visible = false;
                lbltxtDB.Location = txtDB.Location;
                lbltxtDB.Size = txtDB.Size;
                lbltxtDB.Text = txtDB.Text;

                txtDB.Visible = false;
                lbltxtDB.Visible = true;

                // Set before the direct refresh so that any later project selection also triggers
                // a reload. btnRefreshTable_Click itself never checks this flag.
                isLoadComplete = true;
                // Called with null sender and arguments. The handler uses neither, so a direct
                // call like this behaves the same as a button click.
                btnRefreshTable_Click(null, null);
            }
            else
            {
                isLoadComplete = true;

                // In selectable mode with projects, this first refresh runs against whatever txtDB
                // contains at load time. Without project mode the list stays empty until the user
                // clicks refresh.
                if (UseDevProject) btnRefreshTable_Click(null, null);
            }
        }

        private void FrmSQLDescToWord_Resize(object sender, EventArgs e)
        {
            Rectangle rt = this.ClientRectangle;
        }

        private void FrmSQLDescToWord_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves form state under the same AppID that AutoRestoreFormStatus used in Load. It runs
        /// on every close path, including Escape through the form's CancelButton.
        /// </summary>
        private void FrmSQLDescToWord_FormClosing(object sender, FormClosingEventArgs e)
        {
            sydetro.talroRo.Forms.AutoSaveFormStatus(AppID, this);
        }

        /// <summary>
        /// btnClose is also the form's CancelButton and carries DialogResult Cancel, so pressing
        /// Escape reaches this same close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Case- and space-insensitive whitelist check: both the candidate and each ListFilter
        /// entry go through ToTrimLower before being compared with ==. Example: with ListFilter
        /// holding ' Users', the name 'USERS ' matches and the method returns true. A null filter
        /// accepts everything and an empty filter rejects everything.
        /// </summary>
        public bool isCanAddTable(string TbName)
        {
            bool isCan = false;

            // Checked before TbName is touched, so with no filter the name is never normalized.
            if (ListFilter == null) return true;

            TbName = TbName.ToTrimLower();

            // Linear scan that stops at the first match. Duplicate filter entries do no harm, and
            // the cost is the filter size times the number of tables on each refresh.
            for (int i = 0; i < ListFilter.Count; i++)
            {
                if (TbName == ListFilter[i].ToTrimLower())
                {
                    isCan = true;
                    break;
                }
            }

            return isCan;
        }

        /// <summary>
        /// Reloads lvTable from the database named in txtDB. It queries sysobjects joined with
        /// TableDesc, drops sysdiagrams and any table rejected by the whitelist or project list,
        /// and adds one checkable item per remaining table. Load and
        /// cmbProject_SelectedIndexChanged call it directly with null arguments. Every call
        /// discards the previous items and their checks.
        /// </summary>
        private void btnRefreshTable_Click(object sender, EventArgs e)
        {
            // The list and the refresh button are disabled while the query runs and re-enabled at
            // the end. The user therefore cannot start a second refresh or change checks part-way
            // through a load.
            btnRefreshTable.Enabled = false;
            lvTable.Enabled = false;

            // Cleared before querying, so a null result leaves an empty list rather than the
            // tables of the previously queried database.
            lvTable.Items.Clear();

            string db = txtDB.Text;

            // Catalog prefix for the query: the result of GetDBH for this database kind and name,
            // with RemoveRight applied, is placed directly in front of sys.sysobjects below.
            string tbh = sydetro.ixlaVel.GetDBH(DBType, db).RemoveRight(".");

            // Lists user tables (xtype 'U') with a LEFT OUTER JOIN on TableDesc, so a table with
            // no stored description still appears and its defdesc comes back empty. Only TableDesc
            // rows for this database whose defField is the #TABLE# marker and whose SiteKey
            // matches are joined. This selects table-level descriptions and excludes per-field
            // ones.
            string query = "select a.name,b.defdesc,b.defdescdev from " + tbh + "sys.sysobjects as a left outer join TableDesc as b";

            // Both literals double every single quote before being embedded, and null becomes an
            // empty string. Example: a database name sales'x is written as b.DefDB='sales''x'.
            query += " on a.name =  b.DefTable and b.DefDB='" + (db ?? "").Replace("'", "''") + "' and b.defField='#TABLE#'";
            query += " and b.SiteKey='" + (SiteKey ?? "").Replace("'", "''") + "'";
            // Sorting by name fixes the list order, and CheckedItems, and therefore every export,
            // follows that order.
            query += " WHERE (a.xtype = 'U') order by a.name";

            // The fourth argument is true here, whereas the exporters pass false. Result is the
            // only part of the returned object that the form reads.
            var fill = sydetro.ixlaVel.Socket.Fill(Manager, DBType, query, true, SQLCommTimeOut);

            Tables = fill.Result;

            // When Tables is null the loop is skipped entirely, leaving the list empty with no
            // message to the user.
            if (Tables != null)
            {
                for (int i = 0; i < Tables.Rows.Count; i++)
                {
                    DataRow row = Tables.Rows[i];

                    string name = row["name"].ToTrim();

                    // The database diagram table sysdiagrams is never listed, whatever the
                    // whitelist or project list contain.
                    if (name.ToTrimLower() == "sysdiagrams") continue;

                    // The whitelist is applied first, then the project list. The project check
                    // runs only in project mode with a project selected. It calls isExistInArray
                    // with the trimmed name as returned by the query, not with the lower-cased
                    // form used for the whitelist.
                    if (!isCanAddTable(name.ToTrimLower())) continue;
                    if (UseDevProject && ProjectTables != null && !sydetro.iasm.Identify.isExistInArray(ProjectTables, name)) continue;

                    // The first column is the item count at insertion time plus one, not the row
                    // index, so numbering stays consecutive when rows are skipped. Example: query
                    // rows A, sysdiagrams, B produce items numbered 1 and 2.
                    ListViewItem item = new ListViewItem((lvTable.Items.Count + 1).ToString());

                    item.SubItems.Add(name.ToString());
                    // Only defdesc is displayed. defdescdev stays reachable through the DataRow
                    // kept in the item's Tag.
                    item.SubItems.Add(row["defdesc"].ToTrim());

                    item.Tag = row;

                    lvTable.Items.Add(item);
                }
            }
          
            lvTable.Enabled = true;
            btnRefreshTable.Enabled = true;
        }

        /// <summary>
        /// Checks every current item, which makes every listed table part of the next export, in
        /// list order.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvTable.Items.Count; i++)
            {
                lvTable.Items[i].Checked = true;
            }
        }

        /// <summary>
        /// Unchecks every item. After this, btnSave_Click and btnSaveSQL_Click return immediately
        /// because nothing is checked.
        /// </summary>
        private void btnDeSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvTable.Items.Count; i++)
            {
                lvTable.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// 저장
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no checked table the handler returns before the format dialog is shown, and the
            // user gets no message.
            if (lvTable.CheckedItems == null || lvTable.CheckedItems.Count <= 0) return;

            // Export choices: value 1 selects WriteWord and value 2 selects WriteHWP. The display
            // texts are only labels and are not compared.
            List<NameValue> cblist = new List<NameValue>();
            cblist.Add(new NameValue("MS Office Word", 1));
            cblist.Add(new NameValue("아래한글", 2));

            // A single combo-box input keyed Export1. The same key is used below to read the
            // user's choice from frm.SelectedValue.
            TextBoxExSimple[] items = new TextBoxExSimple[]
            {
                new TextBoxExSimple("Export1", "종류선택", InputMode.ComboBox, "",true,"",cblist,110,400,"")
            };

            // Any result other than OK returns before btnSave is disabled or any query runs, so
            // cancelling leaves the form unchanged.
            FrmInputListEx frm = new FrmInputListEx("종류선택", "종류를 선택 선택하세요.", null, items, null, Color.White, null, "SQLExportOption", -1, -1, false, false, 32, 30, Resources.itembg_long10, Color.Gray, Color.SteelBlue, true, false, false, false);
            frm.Size = new Size(600, 350);

            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            // Disabled for the whole generation, which runs one or more queries per checked table
            // on this thread. It is re-enabled at the end of the handler.
            btnSave.Enabled = false;

            string html = "";
            // The chosen value is converted with ToInteger. Anything other than 1 or 2 leaves html
            // empty, and the check below then skips display.
            int OutFormat = frm.SelectedValue.Get("Export1").ToInteger();

            if (OutFormat == 1)
            {
                html = WriteWord();
            }
            else if (OutFormat == 2)
            {
                html = WriteHWP();
            }

            if (html != "")
            {
                bool IsBrowserOpen = false;

                if (IsBrowserOpen)
                {
                    string temp = sydetro.iasm.File.MakeTempFileName("DBFieldDescription.htm", false);
                    sydetro.iasm.File.SaveText(temp, html);
                    sydetro.iasm.Process.RunProcess(temp);
                }
                else
                {
                    // The finished markup is passed to RunDebugHtml as a string; this path does
                    // not itself write a file.
                    sydetro.iasm.Process.RunDebugHtml(html);
                }
            }

            // Re-enabled only after display has been requested, so this button runs one export at
            // a time.
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Builds an HTML fragment with Office-style class names and no html or head wrapper. It
        /// contains a three-column summary table of the checked tables, followed by one MakeTable
        /// section per table. Each checked table costs one field-description query. The output
        /// follows CheckedItems order both times the list is walked.
        /// </summary>
        private string WriteWord()
        {
            string tbh = sydetro.ixlaVel.GetDBH(DBType, txtDB.Text).RemoveRight(".");

            StringWriter sw = new StringWriter();

            // Two empty paragraphs before the summary table act as top spacing. The extra newlines
            // written with WriteLine have no effect on rendering.
            sw.WriteLine("<p class=MsoBodyText style=\'text-indent:9.7pt\'><span lang=EN-US style=\'font-size:9.0pt;font-family:나눔고딕\'>&nbsp;</span></p>");
            sw.WriteLine("");
            sw.WriteLine("<p class=MsoBodyText style=\'text-indent:9.7pt\'><span lang=EN-US style=\'font-size:9.0pt;font-family:나눔고딕\'>&nbsp;</span></p>");
            sw.WriteLine("");
            // Summary table header: three cells with fixed widths and a grey background. The row
            // loop below writes its cells in the same order and widths.
            sw.WriteLine("<table class=MsoNormalTable border=1 cellspacing=0 cellpadding=0 style=\'margin-left:19.6pt;border-collapse:collapse;border:none\'>");
            sw.WriteLine(" <tr>");
            sw.WriteLine("  <td width=94 valign=top style=\'width:70.85pt;border:solid black 1.0pt; border-right:solid windowtext 1.0pt;background:#F2F2F2;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("  <p class=MsoBodyText align=center style=\'text-align:center\'><b><span style=\'font-size:9.0pt;font-family:나눔고딕\'>그룹</span></b></p>");
            sw.WriteLine("  </td>");
            sw.WriteLine("  <td width=123 valign=top style=\'width:92.15pt;border:solid black 1.0pt; border-left:none;background:#F2F2F2;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("  <p class=MsoBodyText align=center style=\'text-align:center\'><b><span style=\'font-size:9.0pt;font-family:나눔고딕\'>테이블<span lang=EN-US> / </span>뷰</span></b></p>");
            sw.WriteLine("  </td>");
            sw.WriteLine("  <td width=369 valign=top style=\'width:276.4pt;border-top:solid black 1.0pt; border-left:none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt; background:#F2F2F2;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("  <p class=MsoBodyText align=center style=\'text-align:center\'><b><span style=\'font-size:9.0pt;font-family:나눔고딕\'>데이터 내용</span></b></p>");
            sw.WriteLine("  </td>");
            sw.WriteLine(" </tr>");

            // One summary row per checked table. The first cell is always blank; the second holds
            // the table name and the third its description, both taken from the list's sub-item
            // text.
            for (int i = 0; i < lvTable.CheckedItems.Count; i++)
            {
                ListViewItem item = lvTable.CheckedItems[i];
                string target = item.SubItems[1].Text;
                string targetDesc = item.SubItems[2].Text;

                sw.WriteLine(" <tr>");
                sw.WriteLine("  <td width=94 valign=top style=\'width:70.85pt;border-top:none;border-left: solid black 1.0pt;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt; padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("  <p class=MsoBodyText align=center style=\'text-align:center\'><span lang=EN-US style=\'font-size:9.0pt;font-family:나눔고딕\'>&nbsp;</span></p>");
                sw.WriteLine("  </td>");
                sw.WriteLine("  <td width=123 valign=top style=\'width:92.15pt;border-top:none;border-left: none;border-bottom:solid black 1.0pt;border-right:solid black 1.0pt; padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("  <p class=MsoBodyText align=center style=\'text-align:center\'><span lang=EN-US style=\'font-size:9.0pt;font-family:나눔고딕\'>" + target + "</span></p>");
                sw.WriteLine("  </td>");
                sw.WriteLine("  <td width=369 valign=top style=\'width:276.4pt;border-top:none;border-left: none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt; padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("  <p class=MsoBodyText><span style=\'font-size:9.0pt;font-family:나눔고딕\'>" + targetDesc + "</span></p>");
                sw.WriteLine("  </td>");
                sw.WriteLine(" </tr>");
            }

            sw.WriteLine("</table>");
            sw.WriteLine("");
            sw.WriteLine("<p class=MsoNormal><span lang=EN-US>&nbsp;</span></p>");

            // Second pass over the same checked items, issuing one query per table. A table whose
            // query returns no DataTable is left out of the detail part but still appears in the
            // summary table above.
            for (int i = 0; i < lvTable.CheckedItems.Count; i++)
            {
                ListViewItem listViewItem = lvTable.CheckedItems[i];
                string table = listViewItem.SubItems[1].Text;
                string tableDesc = listViewItem.SubItems[2].Text;

                // GetFieldDEscSql builds the per-table query from the database kind, txtDB's name,
                // the table and SiteKey. MakeTable expects the result to contain the columns 필드,
                // 타입, 길이, isnull, owner, 설명 and 개발설명.
                string query = sydetro.ixlaVel.GetFieldDEscSql(DBType, txtDB.Text, table, SiteKey);

                var fill = sydetro.ixlaVel.Socket.Fill(Manager, DBType, query.ToString(), false, SQLCommTimeOut);

                DataTable tb_desc = fill.Result;
                if (tb_desc == null) continue;
                // MakeTable returns untrimmed markup, WriteLine adds a newline after it, and the
                // two br lines that follow separate consecutive table sections.
                sw.WriteLine(this.MakeTable(table, tableDesc, tb_desc));    // 테이블 만들기

                sw.WriteLine("<br/>");
                sw.WriteLine("<br/>");
            }

            // The writer's text is returned through ToTrim. btnSave_Click displays the result only
            // when it is not empty.
            return sw.ToTrim();
        }

        /// <summary>
        /// Builds a complete HTML document for the second export format. It has a style sheet of
        /// HStyle classes, section 1 with a numbered summary table, a detail table per checked
        /// table listing its indexes and columns, and section 3 with one script block per index.
        /// Each checked table costs up to three round trips: the field-description query and
        /// sp_helpindex in the detail loop, and sp_helpindex again in the index section.
        /// </summary>
        private string WriteHWP()
        {
            // Prefix for the chosen database. When it is not empty, it is put after use at the
            // start of each sp_helpindex batch so the procedure runs against that database.
            string tbh = sydetro.ixlaVel.GetDBH(DBType, txtDB.Text).RemoveRight(".");

            StringWriter sw = new StringWriter();

            // Document head: the doctype, the generator and content-type meta tags and an empty
            // title are fixed text written before the style sheet.
            sw.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">");
            sw.WriteLine("<HTML>");
            sw.WriteLine("");
            sw.WriteLine("<HEAD>");
            sw.WriteLine("<META NAME=\"Generator\" CONTENT=\"Hancom HWP 9.0.0.562\">");
            sw.WriteLine("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=euc-kr\">");
            sw.WriteLine("<TITLE></TITLE>");
            // Each HStyleN rule is emitted three times, for p, li and div, with identical bodies.
            // The body below refers to HStyle0, HStyle31, HStyle40, HStyle41 and HStyle96, so
            // edits to those five rules change how this export renders.
            sw.WriteLine("<STYLE type=\"text/css\">");
            // The rules sit inside an HTML comment within the STYLE element. This is a common
            // convention that keeps style text from showing in parsers that do not understand the
            // element.
            sw.WriteLine("<!--");
            // HStyle0 through HStyle30 carry only a style-name property and no layout values.
            sw.WriteLine("p.HStyle0");
            sw.WriteLine("\t{style-name:\"바탕글\";}");
            sw.WriteLine("li.HStyle0");
            sw.WriteLine("\t{style-name:\"바탕글\";}");
            sw.WriteLine("div.HStyle0");
            sw.WriteLine("\t{style-name:\"바탕글\";}");
            sw.WriteLine("p.HStyle1");
            sw.WriteLine("\t{style-name:\"본문\";}");
            sw.WriteLine("li.HStyle1");
            sw.WriteLine("\t{style-name:\"본문\";}");
            sw.WriteLine("div.HStyle1");
            sw.WriteLine("\t{style-name:\"본문\";}");
            sw.WriteLine("p.HStyle2");
            sw.WriteLine("\t{style-name:\"개요 1\";}");
            sw.WriteLine("li.HStyle2");
            sw.WriteLine("\t{style-name:\"개요 1\";}");
            sw.WriteLine("div.HStyle2");
            sw.WriteLine("\t{style-name:\"개요 1\";}");
            sw.WriteLine("p.HStyle3");
            sw.WriteLine("\t{style-name:\"개요 2\";}");
            sw.WriteLine("li.HStyle3");
            sw.WriteLine("\t{style-name:\"개요 2\";}");
            sw.WriteLine("div.HStyle3");
            sw.WriteLine("\t{style-name:\"개요 2\";}");
            sw.WriteLine("p.HStyle4");
            sw.WriteLine("\t{style-name:\"개요 3\";}");
            sw.WriteLine("li.HStyle4");
            sw.WriteLine("\t{style-name:\"개요 3\";}");
            sw.WriteLine("div.HStyle4");
            sw.WriteLine("\t{style-name:\"개요 3\";}");
            sw.WriteLine("p.HStyle5");
            sw.WriteLine("\t{style-name:\"개요 4\";}");
            sw.WriteLine("li.HStyle5");
            sw.WriteLine("\t{style-name:\"개요 4\";}");
            sw.WriteLine("div.HStyle5");
            sw.WriteLine("\t{style-name:\"개요 4\";}");
            sw.WriteLine("p.HStyle6");
            sw.WriteLine("\t{style-name:\"개요 5\";}");
            sw.WriteLine("li.HStyle6");
            sw.WriteLine("\t{style-name:\"개요 5\";}");
            sw.WriteLine("div.HStyle6");
            sw.WriteLine("\t{style-name:\"개요 5\";}");
            sw.WriteLine("p.HStyle7");
            sw.WriteLine("\t{style-name:\"개요 6\";}");
            sw.WriteLine("li.HStyle7");
            sw.WriteLine("\t{style-name:\"개요 6\";}");
            sw.WriteLine("div.HStyle7");
            sw.WriteLine("\t{style-name:\"개요 6\";}");
            sw.WriteLine("p.HStyle8");
            sw.WriteLine("\t{style-name:\"개요 7\";}");
            sw.WriteLine("li.HStyle8");
            sw.WriteLine("\t{style-name:\"개요 7\";}");
            sw.WriteLine("div.HStyle8");
            sw.WriteLine("\t{style-name:\"개요 7\";}");
            sw.WriteLine("p.HStyle9");
            sw.WriteLine("\t{style-name:\"쪽 번호\";}");
            sw.WriteLine("li.HStyle9");
            sw.WriteLine("\t{style-name:\"쪽 번호\";}");
            sw.WriteLine("div.HStyle9");
            sw.WriteLine("\t{style-name:\"쪽 번호\";}");
            sw.WriteLine("p.HStyle10");
            sw.WriteLine("\t{style-name:\"머리말\";}");
            sw.WriteLine("li.HStyle10");
            sw.WriteLine("\t{style-name:\"머리말\";}");
            sw.WriteLine("div.HStyle10");
            sw.WriteLine("\t{style-name:\"머리말\";}");
            sw.WriteLine("p.HStyle11");
            sw.WriteLine("\t{style-name:\"각주\";}");
            sw.WriteLine("li.HStyle11");
            sw.WriteLine("\t{style-name:\"각주\";}");
            sw.WriteLine("div.HStyle11");
            sw.WriteLine("\t{style-name:\"각주\";}");
            sw.WriteLine("p.HStyle12");
            sw.WriteLine("\t{style-name:\"미주\";}");
            sw.WriteLine("li.HStyle12");
            sw.WriteLine("\t{style-name:\"미주\";}");
            sw.WriteLine("div.HStyle12");
            sw.WriteLine("\t{style-name:\"미주\";}");
            sw.WriteLine("p.HStyle13");
            sw.WriteLine("\t{style-name:\"메모\";}");
            sw.WriteLine("li.HStyle13");
            sw.WriteLine("\t{style-name:\"메모\";}");
            sw.WriteLine("div.HStyle13");
            sw.WriteLine("\t{style-name:\"메모\";}");
            sw.WriteLine("p.HStyle14");
            sw.WriteLine("\t{style-name:\"1.\";}");
            sw.WriteLine("li.HStyle14");
            sw.WriteLine("\t{style-name:\"1.\";}");
            sw.WriteLine("div.HStyle14");
            sw.WriteLine("\t{style-name:\"1.\";}");
            sw.WriteLine("p.HStyle15");
            sw.WriteLine("\t{style-name:\"1.일반\";}");
            sw.WriteLine("li.HStyle15");
            sw.WriteLine("\t{style-name:\"1.일반\";}");
            sw.WriteLine("div.HStyle15");
            sw.WriteLine("\t{style-name:\"1.일반\";}");
            sw.WriteLine("p.HStyle16");
            sw.WriteLine("\t{style-name:\"1.1.1\";}");
            sw.WriteLine("li.HStyle16");
            sw.WriteLine("\t{style-name:\"1.1.1\";}");
            sw.WriteLine("div.HStyle16");
            sw.WriteLine("\t{style-name:\"1.1.1\";}");
            sw.WriteLine("p.HStyle17");
            sw.WriteLine("\t{style-name:\"항목2[가._㉮]\";}");
            sw.WriteLine("li.HStyle17");
            sw.WriteLine("\t{style-name:\"항목2[가._㉮]\";}");
            sw.WriteLine("div.HStyle17");
            sw.WriteLine("\t{style-name:\"항목2[가._㉮]\";}");
            sw.WriteLine("p.HStyle18");
            sw.WriteLine("\t{style-name:\"본문ㅇ\";}");
            sw.WriteLine("li.HStyle18");
            sw.WriteLine("\t{style-name:\"본문ㅇ\";}");
            sw.WriteLine("div.HStyle18");
            sw.WriteLine("\t{style-name:\"본문ㅇ\";}");
            sw.WriteLine("p.HStyle19");
            sw.WriteLine("\t{style-name:\"1.1\";}");
            sw.WriteLine("li.HStyle19");
            sw.WriteLine("\t{style-name:\"1.1\";}");
            sw.WriteLine("div.HStyle19");
            sw.WriteLine("\t{style-name:\"1.1\";}");
            sw.WriteLine("p.HStyle20");
            sw.WriteLine("\t{style-name:\"본문ㅇ-\";}");
            sw.WriteLine("li.HStyle20");
            sw.WriteLine("\t{style-name:\"본문ㅇ-\";}");
            sw.WriteLine("div.HStyle20");
            sw.WriteLine("\t{style-name:\"본문ㅇ-\";}");
            sw.WriteLine("p.HStyle21");
            sw.WriteLine("\t{style-name:\"표내글씨\";}");
            sw.WriteLine("li.HStyle21");
            sw.WriteLine("\t{style-name:\"표내글씨\";}");
            sw.WriteLine("div.HStyle21");
            sw.WriteLine("\t{style-name:\"표내글씨\";}");
            sw.WriteLine("p.HStyle22");
            sw.WriteLine("\t{style-name:\"글머리-본문\";}");
            sw.WriteLine("li.HStyle22");
            sw.WriteLine("\t{style-name:\"글머리-본문\";}");
            sw.WriteLine("div.HStyle22");
            sw.WriteLine("\t{style-name:\"글머리-본문\";}");
            sw.WriteLine("p.HStyle23");
            sw.WriteLine("\t{style-name:\"1.1    제목\";}");
            sw.WriteLine("li.HStyle23");
            sw.WriteLine("\t{style-name:\"1.1    제목\";}");
            sw.WriteLine("div.HStyle23");
            sw.WriteLine("\t{style-name:\"1.1    제목\";}");
            sw.WriteLine("p.HStyle24");
            sw.WriteLine("\t{style-name:\"1.1    본문\";}");
            sw.WriteLine("li.HStyle24");
            sw.WriteLine("\t{style-name:\"1.1    본문\";}");
            sw.WriteLine("div.HStyle24");
            sw.WriteLine("\t{style-name:\"1.1    본문\";}");
            sw.WriteLine("p.HStyle25");
            sw.WriteLine("\t{style-name:\"1.1.1  제목\";}");
            sw.WriteLine("li.HStyle25");
            sw.WriteLine("\t{style-name:\"1.1.1  제목\";}");
            sw.WriteLine("div.HStyle25");
            sw.WriteLine("\t{style-name:\"1.1.1  제목\";}");
            sw.WriteLine("p.HStyle26");
            sw.WriteLine("\t{style-name:\"1.1.1  본문\";}");
            sw.WriteLine("li.HStyle26");
            sw.WriteLine("\t{style-name:\"1.1.1  본문\";}");
            sw.WriteLine("div.HStyle26");
            sw.WriteLine("\t{style-name:\"1.1.1  본문\";}");
            sw.WriteLine("p.HStyle27");
            sw.WriteLine("\t{style-name:\"1.1.1  본문 1)\";}");
            sw.WriteLine("li.HStyle27");
            sw.WriteLine("\t{style-name:\"1.1.1  본문 1)\";}");
            sw.WriteLine("div.HStyle27");
            sw.WriteLine("\t{style-name:\"1.1.1  본문 1)\";}");
            sw.WriteLine("p.HStyle28");
            sw.WriteLine("\t{style-name:\"1.1 밑에 표\";}");
            sw.WriteLine("li.HStyle28");
            sw.WriteLine("\t{style-name:\"1.1 밑에 표\";}");
            sw.WriteLine("div.HStyle28");
            sw.WriteLine("\t{style-name:\"1.1 밑에 표\";}");
            sw.WriteLine("p.HStyle29");
            sw.WriteLine("\t{style-name:\"1.1    본문의 1)\";}");
            sw.WriteLine("li.HStyle29");
            sw.WriteLine("\t{style-name:\"1.1    본문의 1)\";}");
            sw.WriteLine("div.HStyle29");
            sw.WriteLine("\t{style-name:\"1.1    본문의 1)\";}");
            sw.WriteLine("p.HStyle30");
            sw.WriteLine("\t{style-name:\"08_표지_제목\";}");
            sw.WriteLine("li.HStyle30");
            sw.WriteLine("\t{style-name:\"08_표지_제목\";}");
            sw.WriteLine("div.HStyle30");
            sw.WriteLine("\t{style-name:\"08_표지_제목\";}");
            sw.WriteLine("p.HStyle31");
            // From HStyle31 onward, each rule adds margins, alignment, indent, line height, font
            // size and family, weight, style and color. HStyle31 is the class of every spacer and
            // heading paragraph in the body, with size and line height overridden inline where
            // needed.
            sw.WriteLine("\t{style-name:\"11_표지_목차\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:신명조체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle31");
            sw.WriteLine("\t{style-name:\"11_표지_목차\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:신명조체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle31");
            sw.WriteLine("\t{style-name:\"11_표지_목차\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:신명조체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle32");
            sw.WriteLine("\t{style-name:\"본답1_Ctrl+`\"; margin-left:20.0pt; margin-right:3.4pt; margin-top:3.0pt; margin-bottom:3.0pt; text-align:justify; text-indent:-10.0pt; line-height:125%; font-size:10.0pt; font-family:바탕체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle32");
            sw.WriteLine("\t{style-name:\"본답1_Ctrl+`\"; margin-left:20.0pt; margin-right:3.4pt; margin-top:3.0pt; margin-bottom:3.0pt; text-align:justify; text-indent:-10.0pt; line-height:125%; font-size:10.0pt; font-family:바탕체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle32");
            sw.WriteLine("\t{style-name:\"본답1_Ctrl+`\"; margin-left:20.0pt; margin-right:3.4pt; margin-top:3.0pt; margin-bottom:3.0pt; text-align:justify; text-indent:-10.0pt; line-height:125%; font-size:10.0pt; font-family:바탕체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle33");
            sw.WriteLine("\t{style-name:\"MS바탕글\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle33");
            sw.WriteLine("\t{style-name:\"MS바탕글\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle33");
            sw.WriteLine("\t{style-name:\"MS바탕글\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle34");
            sw.WriteLine("\t{style-name:\"MsoSignature\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle34");
            sw.WriteLine("\t{style-name:\"MsoSignature\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle34");
            sw.WriteLine("\t{style-name:\"MsoSignature\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle35");
            sw.WriteLine("\t{style-name:\"MsoHeader\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle35");
            sw.WriteLine("\t{style-name:\"MsoHeader\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle35");
            sw.WriteLine("\t{style-name:\"MsoHeader\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle36");
            sw.WriteLine("\t{style-name:\"큰 1.2.3\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:190%; font-size:14.0pt; font-family:신명 디나루; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle36");
            sw.WriteLine("\t{style-name:\"큰 1.2.3\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:190%; font-size:14.0pt; font-family:신명 디나루; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle36");
            sw.WriteLine("\t{style-name:\"큰 1.2.3\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:190%; font-size:14.0pt; font-family:신명 디나루; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle37");
            sw.WriteLine("\t{style-name:\"xl63\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle37");
            sw.WriteLine("\t{style-name:\"xl63\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle37");
            sw.WriteLine("\t{style-name:\"xl63\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle38");
            sw.WriteLine("\t{style-name:\"xl64\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle38");
            sw.WriteLine("\t{style-name:\"xl64\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle38");
            sw.WriteLine("\t{style-name:\"xl64\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle39");
            sw.WriteLine("\t{style-name:\"xl86\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle39");
            sw.WriteLine("\t{style-name:\"xl86\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle39");
            sw.WriteLine("\t{style-name:\"xl86\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle40");
            // HStyle40, centered at 10pt, is the class of the header labels in each index table of
            // section 3.
            sw.WriteLine("\t{style-name:\"xl66\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle40");
            sw.WriteLine("\t{style-name:\"xl66\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle40");
            sw.WriteLine("\t{style-name:\"xl66\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle41");
            // HStyle41 is the class of the column-list and script cells of the index tables. The
            // column cell keeps the rule's centering, while the script cell overrides it to left
            // alignment inline.
            sw.WriteLine("\t{style-name:\"xl67\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle41");
            sw.WriteLine("\t{style-name:\"xl67\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle41");
            sw.WriteLine("\t{style-name:\"xl67\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle42");
            sw.WriteLine("\t{style-name:\"xl89\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle42");
            sw.WriteLine("\t{style-name:\"xl89\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle42");
            sw.WriteLine("\t{style-name:\"xl89\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle43");
            sw.WriteLine("\t{style-name:\"xl68\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle43");
            sw.WriteLine("\t{style-name:\"xl68\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle43");
            sw.WriteLine("\t{style-name:\"xl68\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle44");
            sw.WriteLine("\t{style-name:\"xl69\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle44");
            sw.WriteLine("\t{style-name:\"xl69\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle44");
            sw.WriteLine("\t{style-name:\"xl69\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle45");
            sw.WriteLine("\t{style-name:\"xl70\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle45");
            sw.WriteLine("\t{style-name:\"xl70\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle45");
            sw.WriteLine("\t{style-name:\"xl70\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle46");
            sw.WriteLine("\t{style-name:\"xl74\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle46");
            sw.WriteLine("\t{style-name:\"xl74\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle46");
            sw.WriteLine("\t{style-name:\"xl74\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle47");
            sw.WriteLine("\t{style-name:\"xl75\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle47");
            sw.WriteLine("\t{style-name:\"xl75\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle47");
            sw.WriteLine("\t{style-name:\"xl75\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle48");
            sw.WriteLine("\t{style-name:\"xl76\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle48");
            sw.WriteLine("\t{style-name:\"xl76\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle48");
            sw.WriteLine("\t{style-name:\"xl76\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle49");
            sw.WriteLine("\t{style-name:\"xl77\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle49");
            sw.WriteLine("\t{style-name:\"xl77\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle49");
            sw.WriteLine("\t{style-name:\"xl77\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle50");
            sw.WriteLine("\t{style-name:\"xl92\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle50");
            sw.WriteLine("\t{style-name:\"xl92\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle50");
            sw.WriteLine("\t{style-name:\"xl92\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle51");
            sw.WriteLine("\t{style-name:\"xl94\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle51");
            sw.WriteLine("\t{style-name:\"xl94\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle51");
            sw.WriteLine("\t{style-name:\"xl94\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle52");
            sw.WriteLine("\t{style-name:\"xl79\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle52");
            sw.WriteLine("\t{style-name:\"xl79\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle52");
            sw.WriteLine("\t{style-name:\"xl79\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle53");
            sw.WriteLine("\t{style-name:\"xl81\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle53");
            sw.WriteLine("\t{style-name:\"xl81\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle53");
            sw.WriteLine("\t{style-name:\"xl81\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle54");
            sw.WriteLine("\t{style-name:\"xl97\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle54");
            sw.WriteLine("\t{style-name:\"xl97\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle54");
            sw.WriteLine("\t{style-name:\"xl97\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle55");
            sw.WriteLine("\t{style-name:\"xl84\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle55");
            sw.WriteLine("\t{style-name:\"xl84\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle55");
            sw.WriteLine("\t{style-name:\"xl84\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle56");
            sw.WriteLine("\t{style-name:\"xl71\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle56");
            sw.WriteLine("\t{style-name:\"xl71\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle56");
            sw.WriteLine("\t{style-name:\"xl71\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle57");
            sw.WriteLine("\t{style-name:\"xl72\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle57");
            sw.WriteLine("\t{style-name:\"xl72\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle57");
            sw.WriteLine("\t{style-name:\"xl72\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle58");
            sw.WriteLine("\t{style-name:\"xl73\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle58");
            sw.WriteLine("\t{style-name:\"xl73\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle58");
            sw.WriteLine("\t{style-name:\"xl73\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle59");
            sw.WriteLine("\t{style-name:\"xl65\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle59");
            sw.WriteLine("\t{style-name:\"xl65\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle59");
            sw.WriteLine("\t{style-name:\"xl65\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle60");
            sw.WriteLine("\t{style-name:\"xl87\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle60");
            sw.WriteLine("\t{style-name:\"xl87\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle60");
            sw.WriteLine("\t{style-name:\"xl87\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle61");
            sw.WriteLine("\t{style-name:\"xl88\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle61");
            sw.WriteLine("\t{style-name:\"xl88\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle61");
            sw.WriteLine("\t{style-name:\"xl88\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle62");
            sw.WriteLine("\t{style-name:\"xl101\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle62");
            sw.WriteLine("\t{style-name:\"xl101\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle62");
            sw.WriteLine("\t{style-name:\"xl101\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle63");
            sw.WriteLine("\t{style-name:\"xl91\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle63");
            sw.WriteLine("\t{style-name:\"xl91\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle63");
            sw.WriteLine("\t{style-name:\"xl91\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle64");
            sw.WriteLine("\t{style-name:\"xl78\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle64");
            sw.WriteLine("\t{style-name:\"xl78\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle64");
            sw.WriteLine("\t{style-name:\"xl78\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle65");
            sw.WriteLine("\t{style-name:\"xl105\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle65");
            sw.WriteLine("\t{style-name:\"xl105\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle65");
            sw.WriteLine("\t{style-name:\"xl105\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle66");
            sw.WriteLine("\t{style-name:\"xl80\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle66");
            sw.WriteLine("\t{style-name:\"xl80\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle66");
            sw.WriteLine("\t{style-name:\"xl80\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle67");
            sw.WriteLine("\t{style-name:\"xl95\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle67");
            sw.WriteLine("\t{style-name:\"xl95\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle67");
            sw.WriteLine("\t{style-name:\"xl95\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle68");
            sw.WriteLine("\t{style-name:\"xl107\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:6.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle68");
            sw.WriteLine("\t{style-name:\"xl107\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:6.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle68");
            sw.WriteLine("\t{style-name:\"xl107\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:6.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle69");
            sw.WriteLine("\t{style-name:\"xl109\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle69");
            sw.WriteLine("\t{style-name:\"xl109\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle69");
            sw.WriteLine("\t{style-name:\"xl109\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle70");
            sw.WriteLine("\t{style-name:\"xl98\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:6.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle70");
            sw.WriteLine("\t{style-name:\"xl98\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:6.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle70");
            sw.WriteLine("\t{style-name:\"xl98\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:6.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle71");
            sw.WriteLine("\t{style-name:\"xl99\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle71");
            sw.WriteLine("\t{style-name:\"xl99\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle71");
            sw.WriteLine("\t{style-name:\"xl99\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:한컴바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle72");
            sw.WriteLine("\t{style-name:\"xl83\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle72");
            sw.WriteLine("\t{style-name:\"xl83\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle72");
            sw.WriteLine("\t{style-name:\"xl83\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle73");
            sw.WriteLine("\t{style-name:\"xl82\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle73");
            sw.WriteLine("\t{style-name:\"xl82\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle73");
            sw.WriteLine("\t{style-name:\"xl82\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle74");
            sw.WriteLine("\t{style-name:\"Paragraph1\"; margin-top:2.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle74");
            sw.WriteLine("\t{style-name:\"Paragraph1\"; margin-top:2.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle74");
            sw.WriteLine("\t{style-name:\"Paragraph1\"; margin-top:2.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle75");
            sw.WriteLine("\t{style-name:\"스타일 굴림 11 pt 가운데\"; margin-left:5.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:굴림; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle75");
            sw.WriteLine("\t{style-name:\"스타일 굴림 11 pt 가운데\"; margin-left:5.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:굴림; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle75");
            sw.WriteLine("\t{style-name:\"스타일 굴림 11 pt 가운데\"; margin-left:5.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:굴림; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle76");
            sw.WriteLine("\t{style-name:\"hs1\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:22.4pt; font-size:14.0pt; font-family:한양신명조; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle76");
            sw.WriteLine("\t{style-name:\"hs1\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:22.4pt; font-size:14.0pt; font-family:한양신명조; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle76");
            sw.WriteLine("\t{style-name:\"hs1\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:22.4pt; font-size:14.0pt; font-family:한양신명조; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle77");
            sw.WriteLine("\t{style-name:\"xl85\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle77");
            sw.WriteLine("\t{style-name:\"xl85\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle77");
            sw.WriteLine("\t{style-name:\"xl85\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:right; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle78");
            sw.WriteLine("\t{style-name:\"xl100\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle78");
            sw.WriteLine("\t{style-name:\"xl100\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle78");
            sw.WriteLine("\t{style-name:\"xl100\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle79");
            sw.WriteLine("\t{style-name:\"xl102\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle79");
            sw.WriteLine("\t{style-name:\"xl102\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle79");
            sw.WriteLine("\t{style-name:\"xl102\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:9.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle80");
            sw.WriteLine("\t{style-name:\"xl90\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle80");
            sw.WriteLine("\t{style-name:\"xl90\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle80");
            sw.WriteLine("\t{style-name:\"xl90\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:돋움; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle81");
            sw.WriteLine("\t{style-name:\"K목차2\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle81");
            sw.WriteLine("\t{style-name:\"K목차2\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle81");
            sw.WriteLine("\t{style-name:\"K목차2\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:12.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle82");
            sw.WriteLine("\t{style-name:\"가.나.다.\"; margin-left:10.0pt; margin-top:14.2pt; margin-bottom:14.2pt; text-align:justify; text-indent:0.0pt; line-height:190%; font-size:11.0pt; font-family:신명 디나루; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle82");
            sw.WriteLine("\t{style-name:\"가.나.다.\"; margin-left:10.0pt; margin-top:14.2pt; margin-bottom:14.2pt; text-align:justify; text-indent:0.0pt; line-height:190%; font-size:11.0pt; font-family:신명 디나루; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle82");
            sw.WriteLine("\t{style-name:\"가.나.다.\"; margin-left:10.0pt; margin-top:14.2pt; margin-bottom:14.2pt; text-align:justify; text-indent:0.0pt; line-height:190%; font-size:11.0pt; font-family:신명 디나루; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle83");
            sw.WriteLine("\t{style-name:\"K본문3\"; margin-left:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle83");
            sw.WriteLine("\t{style-name:\"K본문3\"; margin-left:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle83");
            sw.WriteLine("\t{style-name:\"K본문3\"; margin-left:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle84");
            sw.WriteLine("\t{style-name:\"K목차4\"; margin-left:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle84");
            sw.WriteLine("\t{style-name:\"K목차4\"; margin-left:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle84");
            sw.WriteLine("\t{style-name:\"K목차4\"; margin-left:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:맑은 고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle85");
            sw.WriteLine("\t{style-name:\"k2\"; margin-left:5.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:14.0pt; font-family:한양그래픽; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle85");
            sw.WriteLine("\t{style-name:\"k2\"; margin-left:5.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:14.0pt; font-family:한양그래픽; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle85");
            sw.WriteLine("\t{style-name:\"k2\"; margin-left:5.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:14.0pt; font-family:한양그래픽; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle86");
            sw.WriteLine("\t{style-name:\"1)2)3)\"; margin-left:15.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:193%; font-size:10.5pt; font-family:신명 중고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle86");
            sw.WriteLine("\t{style-name:\"1)2)3)\"; margin-left:15.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:193%; font-size:10.5pt; font-family:신명 중고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle86");
            sw.WriteLine("\t{style-name:\"1)2)3)\"; margin-left:15.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:193%; font-size:10.5pt; font-family:신명 중고딕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle87");
            sw.WriteLine("\t{style-name:\"k1\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:15.0pt; font-family:한양견명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle87");
            sw.WriteLine("\t{style-name:\"k1\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:15.0pt; font-family:한양견명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle87");
            sw.WriteLine("\t{style-name:\"k1\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:15.0pt; font-family:한양견명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle88");
            sw.WriteLine("\t{style-name:\"각주내용(신명조9)\"; margin-left:30.0pt; margin-right:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:-20.0pt; line-height:140%; font-size:9.0pt; font-family:한양신명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle88");
            sw.WriteLine("\t{style-name:\"각주내용(신명조9)\"; margin-left:30.0pt; margin-right:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:-20.0pt; line-height:140%; font-size:9.0pt; font-family:한양신명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle88");
            sw.WriteLine("\t{style-name:\"각주내용(신명조9)\"; margin-left:30.0pt; margin-right:10.0pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:-20.0pt; line-height:140%; font-size:9.0pt; font-family:한양신명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle89");
            sw.WriteLine("\t{style-name:\"선그리기\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle89");
            sw.WriteLine("\t{style-name:\"선그리기\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle89");
            sw.WriteLine("\t{style-name:\"선그리기\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.0pt; font-family:명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle90");
            sw.WriteLine("\t{style-name:\"/\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:12.0pt; font-size:14.0pt; font-family:고딕; letter-spacing:20%; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle90");
            sw.WriteLine("\t{style-name:\"/\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:12.0pt; font-size:14.0pt; font-family:고딕; letter-spacing:20%; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle90");
            sw.WriteLine("\t{style-name:\"/\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:12.0pt; font-size:14.0pt; font-family:고딕; letter-spacing:20%; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle91");
            sw.WriteLine("\t{style-name:\"표내용\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.5pt; font-family:휴먼명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle91");
            sw.WriteLine("\t{style-name:\"표내용\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.5pt; font-family:휴먼명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle91");
            sw.WriteLine("\t{style-name:\"표내용\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:160%; font-size:10.5pt; font-family:휴먼명조; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle92");
            sw.WriteLine("\t{style-name:\"표타이틀\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:9.0pt; font-size:9.0pt; font-family:신명 중고딕; letter-spacing:-4%; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle92");
            sw.WriteLine("\t{style-name:\"표타이틀\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:9.0pt; font-size:9.0pt; font-family:신명 중고딕; letter-spacing:-4%; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle92");
            sw.WriteLine("\t{style-name:\"표타이틀\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:9.0pt; font-size:9.0pt; font-family:신명 중고딕; letter-spacing:-4%; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle93");
            sw.WriteLine("\t{style-name:\"표 가운데\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:한양신명조; letter-spacing:5%; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle93");
            sw.WriteLine("\t{style-name:\"표 가운데\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:한양신명조; letter-spacing:5%; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle93");
            sw.WriteLine("\t{style-name:\"표 가운데\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:center; text-indent:0.0pt; line-height:160%; font-size:11.0pt; font-family:한양신명조; letter-spacing:5%; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle94");
            sw.WriteLine("\t{style-name:\"제목 2\"; margin-left:99.8pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:left; text-indent:-9.1pt; line-height:150%; font-size:14.0pt; font-family:굴림; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle94");
            sw.WriteLine("\t{style-name:\"제목 2\"; margin-left:99.8pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:left; text-indent:-9.1pt; line-height:150%; font-size:14.0pt; font-family:굴림; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle94");
            sw.WriteLine("\t{style-name:\"제목 2\"; margin-left:99.8pt; margin-top:0.0pt; margin-bottom:0.0pt; text-align:left; text-indent:-9.1pt; line-height:150%; font-size:14.0pt; font-family:굴림; letter-spacing:0; font-weight:\"bold\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle95");
            sw.WriteLine("\t{style-name:\"MsoFooter\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:12.0pt; font-family:굴림체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle95");
            sw.WriteLine("\t{style-name:\"MsoFooter\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:12.0pt; font-family:굴림체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle95");
            sw.WriteLine("\t{style-name:\"MsoFooter\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:justify; text-indent:0.0pt; line-height:100%; font-size:12.0pt; font-family:굴림체; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("p.HStyle96");
            // HStyle96 is the class of every cell paragraph in the summary and detail tables. It
            // is left-aligned, and the cells override that with text-align:center inline.
            sw.WriteLine("\t{style-name:\"Table Paragraph\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:left; text-indent:0.0pt; line-height:100%; font-size:11.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("li.HStyle96");
            sw.WriteLine("\t{style-name:\"Table Paragraph\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:left; text-indent:0.0pt; line-height:100%; font-size:11.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            sw.WriteLine("div.HStyle96");
            sw.WriteLine("\t{style-name:\"Table Paragraph\"; margin-top:0.0pt; margin-bottom:0.0pt; text-align:left; text-indent:0.0pt; line-height:100%; font-size:11.0pt; font-family:바탕; letter-spacing:0; font-weight:\"normal\"; font-style:\"normal\"; color:#000000;}");
            // Closes the comment wrapper, the style sheet and the head before the body starts.
            sw.WriteLine("-->");
            sw.WriteLine("</STYLE>");
            sw.WriteLine("</HEAD>");
            sw.WriteLine("");
            sw.WriteLine("<BODY>");
            sw.WriteLine("");
            // Blank spacer paragraphs containing a br, followed by the section 1 heading. All of
            // them use HStyle31, with inline size and line-height overrides.
            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:90%;'><SPAN STYLE='font-size:12.0pt;color:#0000ff;line-height:90%'><BR></SPAN></P>");
            sw.WriteLine("");
            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'><SPAN STYLE='font-size:13.0pt;font-weight:\"bold\";line-height:200%'><BR></SPAN></P>");
            sw.WriteLine("");
            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'><SPAN STYLE='font-size:13.0pt;font-weight:\"bold\";line-height:200%'>1. 물리데이터 구조 설계</SPAN></P>");
            sw.WriteLine("");
            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'></P>");
            // Summary table with four fixed-width columns: a running number, the table name under
            // the first heading, the description under the second heading and a blank remarks
            // cell. Header cells use the grey background; data cells have none.
            sw.WriteLine("<TABLE border=\"1\" cellspacing=\"0\" cellpadding=\"0\" style='border-collapse:collapse;border:none;'>");
            sw.WriteLine("<TR>");
            sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:51;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
            sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>번호</P>");
            sw.WriteLine("\t</TD>");
            sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:247;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
            sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>물리데이터 엔티티명</P>");
            sw.WriteLine("\t</TD>");
            sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:191;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
            sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>테이블명</P>");
            sw.WriteLine("\t</TD>");
            sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:104;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
            sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>비고</P>");
            sw.WriteLine("\t</TD>");
            sw.WriteLine("</TR>");

            for (int i = 0; i < lvTable.CheckedItems.Count; i++)
            {
                ListViewItem listViewItem = lvTable.CheckedItems[i];
                string table = listViewItem.SubItems[1].Text;
                string tableDesc = listViewItem.SubItems[2].Text;

                sw.WriteLine("<TR>");
                sw.WriteLine("\t<TD valign=\"middle\" style='width:51;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                // The number is the checked position plus one, formatted with FormatNumber, so the
                // third checked table is numbered 3 whatever its number in the list.
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;line-height:12.7pt;'>" + (i + 1).FormatNumber() + "</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" style='width:247;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;line-height:12.7pt;'>" + table + "</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" style='width:191;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + tableDesc + "</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" style='width:104;height:25;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;line-height:12.7pt;'>&nbsp;</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("</TR>");
            }

            // The summary table is closed, then followed by spacer paragraphs before the per-table
            // details.
            sw.WriteLine("</TABLE>");

            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'></P>");
            sw.WriteLine("");
            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'><SPAN STYLE='font-size:12.0pt;color:#0000ff;line-height:200%'><BR></SPAN></P>");

            // Detail loop: for each checked table, query its field descriptions, skip the table
            // when no DataTable comes back, then write a heading and a table of names, indexes,
            // columns and remarks. The heading number is i + 1, so a skipped table leaves a gap.
            // Example: if the second of three tables returns nothing, the headings read (1) and
            // (3).
            for (int i = 0; i < lvTable.CheckedItems.Count; i++)
            {
                ListViewItem listViewItem = lvTable.CheckedItems[i];
                string table = listViewItem.SubItems[1].Text;
                string tableDesc = listViewItem.SubItems[2].Text;

                string query = sydetro.ixlaVel.GetFieldDEscSql(DBType, txtDB.Text, table, SiteKey);

                var fill = sydetro.ixlaVel.Socket.Fill(Manager, DBType, query.ToString(), false, SQLCommTimeOut);

                DataTable tb_desc = fill.Result;

                if (tb_desc == null) continue;

                
                sw.WriteLine("");
                // The heading shows the checked position in parentheses and the table name, with a
                // leading non-breaking space.
                sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'><SPAN STYLE='font-size:12.0pt;font-weight:\"bold\";line-height:200%'>&nbsp;(" + (i + 1).FormatNumber() + ") " + table + "</SPAN></P>");
                sw.WriteLine("");
                sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'></P>");
                // Every row of this table must cover ten grid columns. The name rows use a two-row
                // label, a one-cell sub-label and colspan 8. The description, index and remarks
                // rows use 2 + 8, 2 + 3 + 5 and 2 + 8. The column rows use 2 + 1 + 2 + 1 + 1 + 1 +
                // 1 + 1. Changing any span means rebalancing the others.
                sw.WriteLine("<TABLE border=\"1\" cellspacing=\"0\" cellpadding=\"0\" style='border-collapse:collapse;border:none;' width=\"51%\">");
                sw.WriteLine("<TR>");
                sw.WriteLine("\t<TD rowspan=\"2\" valign=\"middle\" bgcolor=\"#d5d5d5\"  style='height:57;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>명칭</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:40;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>한글</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD colspan=\"8\" valign=\"middle\" style='width:485;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + tableDesc + "</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("</TR>");
                sw.WriteLine("<TR>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>영문</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD colspan=\"8\" valign=\"middle\" style='width:485;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + table + "</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("</TR>");
                sw.WriteLine("<TR>");
                sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" bgcolor=\"#d5d5d5\"  style='height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>설명</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD colspan=\"8\" valign=\"middle\" style='width:485;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                // The description cell appends a fixed suffix to tableDesc; when the description
                // is empty, only the suffix appears.
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + tableDesc + "데이터 테이블</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("</TR>");

                // The table name goes into an N'...' literal with each single quote doubled, so a
                // name a'b is sent as N'a''b'.
                string data = "EXEC sys.sp_helpindex @objname = N'" + table.Replace("'", "''") + "'";

                // With a non-empty prefix, the batch starts with use followed by the prefix,
                // switching database before EXEC runs. With an empty prefix, it runs in whatever
                // database the connection is already using.
                if (tbh != "") data = "use " + tbh.RemoveRight(".") + " " + data;

                var fill_index = sydetro.ixlaVel.Socket.Fill(Manager, DBType, data, false, SQLCommTimeOut);

                DataTable index_table = fill_index.Result;

                // Collects, without duplicates, every key column of every index row returned,
                // whether primary or not. In the column rows below, the PK cell prints Y for any
                // column found here.
                List<string> indexlist = new List<string>();

                if (index_table != null && index_table.Rows.Count > 0)
                {
                    // Counts only non-primary indexes, so the labels run 기본키 for the primary key
                    // and 인덱스1, 인덱스2 and so on for the rest. Example: rows PK, IX_a, IX_b give
                    // 기본키, 인덱스1, 인덱스2.
                    int index = 0;

                    for (int indi = 0; indi < index_table.Rows.Count; indi++)
                    {
                        DataRow indexrow = index_table.Rows[indi];

                        string indexname = indexrow["index_name"].ToTrim();
                        string indextype = indexrow["index_description"].ToTrim();
                        // index_keys is a comma-separated list of key columns. Each piece is
                        // trimmed before it is used in the inner loop, so 'Id, Seq' yields Id and
                        // Seq.
                        string keyname = indexrow["index_keys"].ToTrim();
                        string[] keylist = keyname.Split(",");

                        // A row counts as the primary key when its index_description contains the
                        // text primary key. The counter is incremented before the row is written,
                        // so the first non-primary index prints 1.
                        bool isprimarykey = indextype.indexOfEx("primary key") >= 0;

                        if (!isprimarykey) index += 1;

                        string keydesc = "";

                        for (int key = 0; key < keylist.Length; key++)
                        {
                            string keycolumn = keylist[key].ToTrim();

                            if (!indexlist.Contains(keycolumn)) indexlist.Add(keycolumn);

                            // Each key column is looked up in the field-description rows by 필드.
                            // When a row is found and its 설명 is not empty, the text is appended
                            // with a trailing comma, and the last comma is removed by RemoveRight
                            // when the cell is written. Example: keys Id and Seq described as A
                            // and B give A,B. A key without a description adds nothing.
                            DataRow keyrow = tb_desc.SelectOne("필드='" + keycolumn + "'", "");

                            if (keyrow != null)
                            {
                                string coldesc = keyrow["설명"].ToTrim();

                                if (coldesc != "") keydesc = keydesc + coldesc + ",";
                            }
                        }

                        // One row per index: a grey label cell spanning two columns, the raw
                        // index_keys text across three, and the collected descriptions across
                        // five.
                        sw.WriteLine("<TR>");
                        sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" bgcolor=\"#d5d5d5\"  style='height:50;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + (isprimarykey ? "기본키" : "인덱스" + index.ToString()) + "</P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD colspan=\"3\" valign=\"middle\" style='width:235;height:50;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + keyname + "</P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD colspan=\"5\" valign=\"middle\" style='width:250;height:50;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + keydesc.RemoveRight(",") + "</P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("</TR>");
                    }
                }

                // Column header row: the name spans two grid columns and the type spans two,
                // matching the data rows written next.
                sw.WriteLine("<TR>");
                sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" bgcolor=\"#d5d5d5\"  style='height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>COLUMN명</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:150;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>설명</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:84;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>TYPE</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:60;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>SIZE</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:38;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>PK</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:38;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>FK</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:47;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>Null</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d5d5d5\"  style='width:67;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>비고</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("</TR>");

                // One row per field-description row. fill.Result is the same DataTable as tb_desc,
                // which was already checked for null above.
                for (int dar = 0; dar < fill.Result.Rows.Count; dar++)
                {
                    DataRow item = fill.Result.Rows[dar];
                    string style = "";

                    // The field name, both descriptions and the length are read once per row. The
                    // type and isNull values are read inline where their cells are written.
                    string column = item["필드"].ToTrim();
                    string desc = item["설명"].ToTrim();
                    string devdesc = item["개발설명"].ToTrim();
                    string length = item["길이"].ToTrim();

                    string temp = column.ToTrimLower();

                    if (temp == "recordno" || temp == "sitekey" || temp == "servicekey" || temp == "regdate" || temp == "reguserid" || temp == "regusername" || temp == "updatedate" || temp == "updateuserid" || temp == "updateusername" || temp == "deleted" || temp == "readinfo" || temp == "recommanded")
                    {
                        style = "color:silver;";
                    }

                    sw.WriteLine("<TR>");
                    sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" style='height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + column + "</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:150;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");

                    // The description cell prefers 설명, falls back to 개발설명, and writes a
                    // non-breaking space when both are empty so the cell keeps its height.
                    if (desc != "")
                    {
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + desc + "</P>");
                    }
                    else if (devdesc != "")
                    {
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + devdesc + "</P>");
                    }
                    else
                    {
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    }

                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" style='width:84;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + item["타입"].ToTrim() + "</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:60;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");

                    // A length of -1 is printed as a grey (n) instead of the number. Any other
                    // value, including an empty one, is printed as it came back.
                    if (length == "-1")
                    {
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;color:gray;'>(n)</P>");
                    }
                    else
                    {
                        sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + length + "</P>");
                    }

                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:38;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    // Y for any column collected in indexlist from the index rows above.
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + (indexlist.Contains(column) ? "Y" : "") + "</P>"); //key
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:38;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:47;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    // isNull goes through ToBool and then ToYesNoString, giving Y when true and an
                    // empty cell otherwise.
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>" + item["isNull"].ToBool().ToYesNoString("Y", "") + "</P>"); //null
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:67;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("</TR>");
                }

                bool isappendcol = false;

                if (isappendcol)
                {
                    sw.WriteLine("<TR>");
                    sw.WriteLine("\t<TD rowspan=\"5\" colspan=\"2\" valign=\"middle\" bgcolor=\"#d5d5d5\"  style='height:142;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>추가 특성</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD rowspan=\"2\" valign=\"middle\" style='width:150;height:57;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>데이터</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:54;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD colspan=\"6\" valign=\"middle\" style='width:280;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("</TR>");
                    sw.WriteLine("<TR>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:54;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD colspan=\"6\" valign=\"middle\" style='width:280;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("</TR>");
                    sw.WriteLine("<TR>");
                    sw.WriteLine("\t<TD rowspan=\"2\" valign=\"middle\" style='width:150;height:57;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>연 산</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:54;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD colspan=\"6\" valign=\"middle\" style='width:280;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("</TR>");
                    sw.WriteLine("<TR>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:54;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD colspan=\"6\" valign=\"middle\" style='width:280;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("</TR>");
                    sw.WriteLine("<TR>");
                    sw.WriteLine("\t<TD valign=\"middle\" style='width:150;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>Pctfree</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("\t<TD colspan=\"7\" valign=\"middle\" style='width:335;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                    sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                    sw.WriteLine("\t</TD>");
                    sw.WriteLine("</TR>");
                }

                // Closing remarks row: a two-column label and an eight-column empty cell,
                // completing the ten-column grid.
                sw.WriteLine("<TR>");
                sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" bgcolor=\"#d5d5d5\"  style='height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>기타 사항</P>");
                sw.WriteLine("\t</TD>");
                sw.WriteLine("\t<TD colspan=\"8\" valign=\"middle\" style='width:485;height:28;border-left:solid #000000 0.4pt;border-right:solid #000000 0.4pt;border-top:solid #000000 0.4pt;border-bottom:solid #000000 0.4pt;padding:1.4pt 5.1pt 1.4pt 5.1pt'>");
                sw.WriteLine("\t<P CLASS=HStyle96 STYLE='text-align:center;'>&nbsp;</P>");
                sw.WriteLine("\t</TD>");

                sw.WriteLine("</TR>");
                // The table is closed and followed by a br paragraph and an empty one, which space
                // it from the next table's heading.
                sw.WriteLine("</TABLE>");
                sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'><br></P>");
                sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'></P>");
                sw.WriteLine("");
            }

            // Section 3 heading. Every checked table is visited again, regardless of whether its
            // field query succeeded in the detail loop.
            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'></P>");
            sw.WriteLine("");
            sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'><SPAN STYLE='font-size:12.0pt;color:#0000ff;line-height:200%'><BR></SPAN></P>");
            sw.WriteLine("");
            sw.WriteLine("<P CLASS=HStyle31 STYLE=\'text-align:left;line-height:200%;\'><SPAN STYLE=\'font-size:13.0pt;font-weight:\"bold\";line-height:200%\'>3. 인덱스</SPAN></P>");
            sw.WriteLine("");
            sw.WriteLine("<P CLASS=HStyle31 STYLE=\'text-align:left;line-height:200%;\'></P>");

            // Index section: sp_helpindex runs again for each checked table, and every returned
            // row produces one small table. That table shows the index name, a name built from the
            // description, the key columns and a script. A table with no index rows, or whose call
            // returns no DataTable, contributes nothing.
            for (int i = 0; i < lvTable.CheckedItems.Count; i++)
            {
                ListViewItem listViewItem = lvTable.CheckedItems[i];
                string table = listViewItem.SubItems[1].Text;
                string tableDesc = listViewItem.SubItems[2].Text;

                string data = "EXEC sys.sp_helpindex @objname = N'" + table.Replace("'", "''") + "'";

                if (tbh != "") data = "use " + tbh.RemoveRight(".") + " " + data;

                var fill_index = sydetro.ixlaVel.Socket.Fill(Manager, DBType, data, false, SQLCommTimeOut);

                DataTable index_table = fill_index.Result;

                List<string> indexlist = new List<string>();

                if (index_table != null && index_table.Rows.Count > 0)
                {
                    int index = 0;

                    for (int add = 0; add < index_table.Rows.Count; add++)
                    {
                        DataRow indexrow = index_table.Rows[add];

                        string indexname = indexrow["index_name"].ToTrim();
                        string indextype = indexrow["index_description"].ToTrim();
                        string keyname = indexrow["index_keys"].ToTrim();
                        string[] keylist = keyname.Split(",");

                        bool isprimarykey = indextype.indexOfEx("primary key") >= 0;

                        if (!isprimarykey) index += 1;

                        // Generated name: the primary key gets tableDesc plus 메인 Index; other
                        // indexes get tableDesc plus 인덱스 and the counter. Example: the second
                        // non-primary index of a table described as Orders is labelled Orders 인덱스
                        // 2.
                        string indexstring = tableDesc + " 메인 Index";

                        if (!isprimarykey)
                        {
                            indexstring = tableDesc + " 인덱스 " + index.FormatNumber();
                        }

                        // ss collects the script text for this index only. A fresh writer per row
                        // keeps scripts from accumulating across indexes.
                        StringWriter ss = new StringWriter();

                        if (isprimarykey)
                        {
                            // Primary-key script: a CONSTRAINT line naming the index, the
                            // bracketed keys one per line, then fixed WITH and ON clauses.
                            ss.WriteLine("CONSTRAINT [" + indexname + "] PRIMARY KEY CLUSTERED ");
                            ss.WriteLine("(");

                            for (int key = 0; key < keylist.Length; key++)
                            {
                                ss.Write("\t[" + keylist[key] + "]");

                                // A comma follows every key except the last: with three keys,
                                // commas follow the first and the second.
                                if (key != keylist.Length - 1) ss.Write(",");

                                ss.WriteLine();
                            }

                            ss.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                            ss.WriteLine(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                        }
                        else
                        {
                            // Other indexes become a CREATE NONCLUSTERED INDEX statement on [dbo]
                            // and the table, with the same key layout and a fixed option list.
                            ss.WriteLine("CREATE NONCLUSTERED INDEX [" + indexname + "] ON [dbo].[" + table + "]");
                            ss.WriteLine("(");

                            for (int key = 0; key < keylist.Length; key++)
                            {
                                ss.Write("\t[" + keylist[key] + "]");

                                if (key != keylist.Length - 1) ss.Write(",");

                                ss.WriteLine();
                            }

                            ss.WriteLine(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                        }

                        // Shared padding appended to the style of every cell in this small table.
                        string style = "padding:1.4pt 5.1pt 1.4pt 5.1pt";

                        // The layout is four grid columns. The header row has three cells, the
                        // first spanning two columns. Then come two rows: 논리명 with the index name
                        // and 물리명 with the generated name, while the key list and script cells
                        // span both rows.
                        sw.WriteLine("<TABLE border=\"1\" cellspacing=\"0\" cellpadding=\"2\" style='border-collapse:collapse;border:none;'>");
                        sw.WriteLine("<TR>");
                        sw.WriteLine("\t<TD colspan=\"2\" valign=\"middle\" bgcolor=\"#bfbfbf\"  style='width:230;height:31;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        sw.WriteLine("\t<P CLASS=HStyle40 style='text-align:center;'><SPAN STYLE='font-family:\"한양신명조,한컴돋움\";font-weight:\"bold\"'><b>객체명</b></SPAN></P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#bfbfbf\"  style='width:142;height:31;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        sw.WriteLine("\t<P CLASS=HStyle40 style='text-align:center;'><SPAN STYLE='font-family:\"한양신명조,한컴돋움\";font-weight:\"bold\"'><b>컬럼</b></SPAN></P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#bfbfbf\"  style='width:272;height:31;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        sw.WriteLine("\t<P CLASS=HStyle40 style='text-align:center;'><SPAN STYLE='font-family:\"한양신명조,한컴돋움\";font-weight:\"bold\"'><b>스크립트</b></SPAN></P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("</TR>");
                        sw.WriteLine("<TR>");
                        sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d9d9d9\"  style='width:70;height:31;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        sw.WriteLine("\t<P CLASS=HStyle40 style='text-align:center;'><SPAN STYLE='font-family:\"한양신명조,한컴돋움\";font-weight:\"bold\"'>논리명</SPAN></P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD valign=\"middle\" style='width:160;height:31;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        sw.WriteLine("\t<P CLASS=HStyle0>" + indexname + "</P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD rowspan=\"2\" valign=\"middle\" style='width:142;height:63;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        // Keys are joined with br tags so that each one appears on its own line in
                        // the cell.
                        sw.WriteLine("\t<P CLASS=HStyle41><SPAN STYLE='font-family:\"한양신명조,한컴돋움\"'>" + keylist.ToAppendString("<br>") + "</SPAN></P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD rowspan=\"2\" valign=\"middle\" style='width:272;height:63;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        // The script is inserted as plain text inside a paragraph, so its
                        // bracketed names and parentheses appear as written.
                        sw.WriteLine("\t<P CLASS=HStyle41 style='text-align:left;'><SPAN STYLE='font-family:\"한양신명조,한컴돋움\"'>" + ss.ToString() + "</SPAN></P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("</TR>");
                        sw.WriteLine("<TR>");
                        sw.WriteLine("\t<TD valign=\"middle\" bgcolor=\"#d9d9d9\"  style='width:70;height:31;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        sw.WriteLine("\t<P CLASS=HStyle40 style='text-align:center;'><SPAN STYLE='font-family:\"한양신명조,한컴돋움\";font-weight:\"bold\"'>물리명</SPAN></P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("\t<TD valign=\"middle\" style='width:160;height:31;border-left:solid #000000 0.7pt;border-right:solid #000000 0.7pt;border-top:solid #000000 0.7pt;border-bottom:solid #000000 0.7pt;" + style + "'>");
                        sw.WriteLine("\t<P CLASS=HStyle0>" + indexstring + "</P>");
                        sw.WriteLine("\t</TD>");
                        sw.WriteLine("</TR>");
                        sw.WriteLine("</TABLE>");
                        sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'><br></P>");
                        sw.WriteLine("<P CLASS=HStyle31 STYLE='text-align:left;line-height:200%;'></P>");
                    }
                } 
            }

            // A trailing paragraph, then the body and html elements are closed. ToTrim on the
            // return drops the final blank line.
            sw.WriteLine("<P CLASS=HStyle0><SPAN STYLE='font-family:\"한컴바탕\"'><BR></SPAN></P>");
            sw.WriteLine("");
            sw.WriteLine("</BODY>");
            sw.WriteLine("");
            sw.WriteLine("</HTML>");
            sw.WriteLine("");

            return sw.ToTrim();
        }

        /// <summary>
        /// Builds one table section for WriteWord. It writes a heading paragraph with the table
        /// name in large bold accent-colored text, an optional description suffix and the words
        /// Table Description, followed by a six-column table. target must contain the columns 필드,
        /// 타입, 길이, isnull, owner, 설명 and 개발설명; one table row is written per DataRow.
        /// </summary>
        private string MakeTable(string tbName, string tbDesc, DataTable target)
        {
            StringWriter sw = new StringWriter();

            sw.WriteLine("<p class=MsoNormal style=\'mso-margin-top-alt:auto;mso-margin-bottom-alt:auto\'><b><span");
            sw.WriteLine("lang=EN-US style=\'font-size:18.0pt;font-family:\"Verdana\",\"sans-serif\";");
            sw.WriteLine("color:#4BACC6;mso-themecolor:accent5\'>" + tbName + "</span></b>");

            // The description span is written only when tbDesc is not empty, so a table without a
            // description gets just its name in the heading.
            if (tbDesc != "")
            {
                sw.WriteLine("<span lang=EN-US style=\'font-size:12.0pt;font-family:\"나눔고딕\",\"Verdana\";");
                sw.WriteLine("color:#b35639;mso-themecolor:accent5\'> - " + tbDesc + "</span></b>");
            }

            sw.WriteLine("<span lang=EN-US");
            sw.WriteLine("style=\'color:black\'> </span><span lang=EN-US style=\'font-family:\"Verdana\",\"sans-serif\"\'>Table<span");
            sw.WriteLine("style=\'color:black\'> Description<u1:p></u1:p></span></span></p>");
            // The table opening tag is split over several lines. Its vendor-prefixed mso-
            // properties are ignored by standard CSS parsing as unknown properties.
            sw.WriteLine("<table class=MsoNormalTable border=1 cellspacing=0 cellpadding=0");

            sw.WriteLine(" style=\'margin-left:5.4pt;border-collapse:collapse;mso-table-layout-alt:fixed;");
            sw.WriteLine(" border:none;mso-border-alt:solid black .5pt;mso-yfti-tbllook:1184;mso-padding-alt:");
            sw.WriteLine(" 0cm 5.4pt 0cm 5.4pt;mso-border-insideh:.5pt solid black;mso-border-insidev:");
            sw.WriteLine(" .5pt solid black\'>");
           
            #region 필드

            // Header row: six grey cells, labelled in the same order as the data cells below.
            // Every cell has a width attribute, but only the first four also set a width in their
            // style.
            sw.WriteLine("    <tr style=\'mso-yfti-irow:0;mso-yfti-firstrow:yes\'>");
            sw.WriteLine("        <td width=151 valign=top style=\'width:4.0cm;border:solid black 1.0pt;");
            sw.WriteLine("  mso-border-alt:solid black .5pt;background:#F2F2F2;mso-shading:windowtext;");
            sw.WriteLine("  mso-pattern:gray-5 auto;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("            <p class=MsoBodyText align=center style=\'text-align:center\'><b");
            sw.WriteLine("  style=\'mso-bidi-font-weight:normal\'><span lang=EN-US style=\'font-size:9.0pt;");
            sw.WriteLine("  font-family:나눔고딕;color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'>필드</span></b><span");
            sw.WriteLine("  lang=EN-US style=\'color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'><u1:p></u1:p><o:p></o:p></span></p>");
            sw.WriteLine("        </td>");
            sw.WriteLine("        <td width=95 valign=top style=\'width:70.9pt;border-top:solid black 1.0pt;");
            sw.WriteLine("  border-left:none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
            sw.WriteLine("  mso-border-left-alt:solid black .5pt;mso-border-alt:solid black .5pt;");
            sw.WriteLine("  mso-border-right-alt:solid windowtext .5pt;background:#F2F2F2;mso-shading:");
            sw.WriteLine("  windowtext;mso-pattern:gray-5 auto;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("            <p class=MsoBodyText align=center style=\'text-align:center\'><b");
            sw.WriteLine("  style=\'mso-bidi-font-weight:normal\'><span lang=EN-US style=\'font-size:9.0pt;");
            sw.WriteLine("  font-family:나눔고딕;color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'>타입</span></b><span");
            sw.WriteLine("  lang=EN-US style=\'color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'><u1:p></u1:p><o:p></o:p></span></p>");
            sw.WriteLine("        </td>");
            sw.WriteLine("        <td width=47 valign=top style=\'width:35.45pt;border-top:solid black 1.0pt;");
            sw.WriteLine("  border-left:none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
            sw.WriteLine("  mso-border-left-alt:solid black .5pt;mso-border-alt:solid black .5pt;");
            sw.WriteLine("  mso-border-right-alt:solid windowtext .5pt;background:#F2F2F2;mso-shading:");
            sw.WriteLine("  windowtext;mso-pattern:gray-5 auto;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("            <p class=MsoBodyText align=center style=\'text-align:center\'><b");
            sw.WriteLine("  style=\'mso-bidi-font-weight:normal\'><span lang=EN-US style=\'font-size:9.0pt;");
            sw.WriteLine("  font-family:나눔고딕;color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'>null<u1:p></u1:p></span></b><span");
            sw.WriteLine("  lang=EN-US style=\'color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'><o:p></o:p></span></p>");
            sw.WriteLine("        </td>");
            sw.WriteLine("        <td width=57 valign=top style=\'width:42.5pt;border-top:solid black 1.0pt;");
            sw.WriteLine("  border-left:none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
            sw.WriteLine("  mso-border-left-alt:solid black .5pt;mso-border-alt:solid black .5pt;");
            sw.WriteLine("  mso-border-right-alt:solid windowtext .5pt;background:#F2F2F2;mso-shading:");
            sw.WriteLine("  windowtext;mso-pattern:gray-5 auto;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("            <p class=MsoBodyText align=center style=\'text-align:center\'><b");
            sw.WriteLine("  style=\'mso-bidi-font-weight:normal\'><span lang=EN-US style=\'font-size:9.0pt;");
            sw.WriteLine("  font-family:나눔고딕;color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'>소유자</span></b><span");
            sw.WriteLine("  lang=EN-US style=\'color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'><u1:p></u1:p><o:p></o:p></span></p>");
            sw.WriteLine("        </td>");
            sw.WriteLine("        <td width=100 valign=top style=\'border-top:solid black 1.0pt;");
            sw.WriteLine("  border-left:none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
            sw.WriteLine("  mso-border-left-alt:solid black .5pt;mso-border-alt:solid black .5pt;");
            sw.WriteLine("  mso-border-right-alt:solid windowtext .5pt;background:#F2F2F2;mso-shading:");
            sw.WriteLine("  windowtext;mso-pattern:gray-5 auto;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("            <p class=MsoBodyText align=center style=\'text-align:center\'><b");
            sw.WriteLine("  style=\'mso-bidi-font-weight:normal\'><span lang=EN-US style=\'font-size:9.0pt;");
            sw.WriteLine("  font-family:나눔고딕;color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'>설명</span></b><span");
            sw.WriteLine("  lang=EN-US style=\'color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'><u1:p></u1:p><o:p></o:p></span></p>");
            sw.WriteLine("        </td>");
            sw.WriteLine("        <td width=150 valign=top style=\'border-top:solid black 1.0pt;");
            sw.WriteLine("  border-left:none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
            sw.WriteLine("  mso-border-left-alt:solid black .5pt;mso-border-alt:solid black .5pt;");
            sw.WriteLine("  mso-border-right-alt:solid windowtext .5pt;background:#F2F2F2;mso-shading:");
            sw.WriteLine("  windowtext;mso-pattern:gray-5 auto;padding:0cm 5.4pt 0cm 5.4pt\'>");
            sw.WriteLine("            <p class=MsoBodyText align=center style=\'text-align:center\'><b");
            sw.WriteLine("  style=\'mso-bidi-font-weight:normal\'><span lang=EN-US style=\'font-size:9.0pt;");
            sw.WriteLine("  font-family:나눔고딕;color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'>개발사항</span></b><span");
            sw.WriteLine("  lang=EN-US style=\'color:#B6DDE8;mso-themecolor:accent5;mso-themetint:102\'><u1:p></u1:p><o:p></o:p></span></p>");
            sw.WriteLine("        </td>");
            sw.WriteLine("    </tr>");

            #endregion 필드

            // One row per field. Apart from the values, the only thing that varies between rows is
            // the color prefix chosen below.
            for (int i = 0; i < target.Rows.Count; i++)
            {
                DataRow item = target.Rows[i];

                string style = "";

                string column = item["필드"].ToTrim();                
                string temp = column.ToTrimLower();

                // A fixed set of bookkeeping column names, compared after ToTrimLower; a match
                // greys the whole row. Example: RegDate becomes regdate, matches, and each span's
                // style then starts with color:silver;.
                if (temp == "recordno" || temp == "sitekey" || temp == "servicekey" || temp == "regdate" || temp == "reguserid" || temp == "regusername" || temp == "updatedate" || temp == "updateuserid" || temp == "updateusername" || temp == "deleted" || temp == "readinfo" || temp == "recommanded" )
                {
                    style = "color:silver;";
                }
                
                sw.WriteLine("    <tr style=\'mso-yfti-irow:1;mso-yfti-lastrow:yes\'>");
                sw.WriteLine("        <td width=151 valign=top style=\'width:4.0cm;border:solid black 1.0pt;");
                sw.WriteLine("  border-top:none;mso-border-top-alt:solid black .5pt;mso-border-alt:solid black .5pt;");
                sw.WriteLine("  padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("            <p class=MsoBodyText><span lang=EN-US style=\'" + style + "font-size:9.0pt;font-family:");
                sw.WriteLine("  나눔고딕\'>" + column + "<u1:p></u1:p></span></p>");
                sw.WriteLine("        </td>");
                sw.WriteLine("        <td width=95 valign=top style=\'width:70.9pt;border-top:none;border-left:none;");
                sw.WriteLine("  border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
                sw.WriteLine("  mso-border-top-alt:solid black .5pt;mso-border-left-alt:solid black .5pt;");
                sw.WriteLine("  mso-border-alt:solid black .5pt;mso-border-right-alt:solid windowtext .5pt;");
                sw.WriteLine("  padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("            <p class=MsoBodyText><span lang=EN-US style=\'" + style + "font-size:9.0pt;font-family:");
                // Type and length are combined as type(length), so varchar with 50 prints
                // varchar(50). A length of -1 prints (-1) here, not the (n) that WriteHWP shows.
                sw.WriteLine("  나눔고딕\'>" + item["타입"].ToTrim() + "(" + item["길이"].ToTrim() + ")<u1:p></u1:p></span></p>");
                sw.WriteLine("        </td>");
                sw.WriteLine("        <td width=47 valign=top style=\'width:35.45pt;border-top:none;border-left:");
                sw.WriteLine("  none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
                sw.WriteLine("  mso-border-top-alt:solid black .5pt;mso-border-left-alt:solid black .5pt;");
                sw.WriteLine("  mso-border-alt:solid black .5pt;mso-border-right-alt:solid windowtext .5pt;");
                sw.WriteLine("  padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("            <p class=MsoBodyText><span lang=EN-US style=\'" + style + "font-size:9.0pt;font-family:");

                // Convert.ToBoolean on the isnull value chooses between Y and a single space.
                if (Convert.ToBoolean(item["isnull"]))
                {
                    sw.WriteLine("  나눔고딕\'>Y<u1:p></u1:p></span></p>");
                }
                else
                {
                    sw.WriteLine("  나눔고딕\'> <u1:p></u1:p></span></p>");
                }

                sw.WriteLine("        </td>");
                sw.WriteLine("        <td width=57 valign=top style=\'width:42.5pt;border-top:none;border-left:none;");
                sw.WriteLine("  border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
                sw.WriteLine("  mso-border-top-alt:solid black .5pt;mso-border-left-alt:solid black .5pt;");
                sw.WriteLine("  mso-border-alt:solid black .5pt;mso-border-right-alt:solid windowtext .5pt;");
                sw.WriteLine("  padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("            <p class=MsoBodyText><span lang=EN-US style=\'" + style + "font-size:9.0pt;font-family:");
                // owner is printed trimmed, as returned by the query.
                sw.WriteLine("  나눔고딕\'>" + item["owner"].ToTrim() + "<u1:p></u1:p></span></p>");
                sw.WriteLine("        </td>");
                sw.WriteLine("        <td  valign=top style=\'border-top:none;border-left:");
                sw.WriteLine("  none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
                sw.WriteLine("  mso-border-top-alt:solid black .5pt;mso-border-left-alt:solid black .5pt;");
                sw.WriteLine("  mso-border-alt:solid black .5pt;mso-border-right-alt:solid windowtext .5pt;");
                sw.WriteLine("  padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("            <p class=MsoBodyText><span lang=EN-US style=\'" + style + "font-size:9.0pt;font-family:");
                sw.WriteLine("  나눔고딕\'>" + item["설명"].ToTrim() + "<u1:p></u1:p></span></p>");
                sw.WriteLine("        </td>");
                sw.WriteLine("        <td valign=top style=\'border-top:none;border-left:");
                sw.WriteLine("  none;border-bottom:solid black 1.0pt;border-right:solid windowtext 1.0pt;");
                sw.WriteLine("  mso-border-top-alt:solid black .5pt;mso-border-left-alt:solid black .5pt;");
                sw.WriteLine("  mso-border-alt:solid black .5pt;mso-border-right-alt:solid windowtext .5pt;");
                sw.WriteLine("  padding:0cm 5.4pt 0cm 5.4pt\'>");
                sw.WriteLine("            <p class=MsoBodyText><span lang=EN-US style=\'" + style + "font-size:9.0pt;font-family:");
                sw.WriteLine("  나눔고딕\'>" + item["개발설명"].ToTrim() + "<u1:p></u1:p></span></p>");
                sw.WriteLine("        </td>");
                sw.WriteLine("    </tr>");
            }

            sw.WriteLine("</table>");

            // Returned without trimming. WriteWord writes it with WriteLine and then adds two br
            // tags.
            return sw.ToString();
        }

        /// <summary>
        /// Updates the project table filter when the selection changes and reloads the list once
        /// the form has loaded. Outside project mode it does nothing. The [ALL] entry clears the
        /// filter; any other entry loads that project's tables through GetDevTableList.
        /// </summary>
        private void cmbProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UseDevProject) return;

            // The value returned by GetData is compared with the [ALL] value stored in the first
            // combo entry.
            string PROID = cmbProject.GetData();

            if (PROID == "[ALL]")
            {
                ProjectTables = null;
            }
            else
            {
                // The refresh treats a null return as no project filter, so every table then
                // passes that check.
                ProjectTables = sydetro.iasm.Module.GetDevTableList(PROID);
            }

            // Before Load completes, the new filter is only stored. Load's own refresh then
            // applies it, since Load always reloads in project mode.
            if (isLoadComplete) btnRefreshTable_Click(null, null);
        }

        /// <summary>
        /// Writes a select * statement for each checked table, separated by blank lines, to SQL.txt
        /// in the temporary folder, then passes that path to RunNotePad. With no checked table it
        /// returns at once, without writing or opening anything.
        /// </summary>
        private void btnSaveSQL_Click(object sender, EventArgs e)
        {
            if (lvTable.CheckedItems == null || lvTable.CheckedItems.Count <= 0) return;

            // Disabled while the file is written and opened, and re-enabled afterwards.
            btnSaveSQL.Enabled = false;

            string tbh = sydetro.ixlaVel.GetDBH(DBType, txtDB.Text).RemoveRight(".");

            StringWriter sw = new StringWriter();

            for (int i = 0; i < lvTable.CheckedItems.Count; i++)
            {
                ListViewItem listViewItem = lvTable.CheckedItems[i];
                string table = listViewItem.SubItems[1].Text;
                string tableDesc = listViewItem.SubItems[2].Text;

                // Table names are written exactly as listed, one statement per checked table in
                // CheckedItems order.
                sw.WriteLine("select * from " + table);
                sw.WriteLine();
            }

            // Path.GetTempPath gives the current user's temporary folder, and the name SQL.txt is
            // the same on every call.
            string path = Path.Combine(Path.GetTempPath(), "SQL.txt");
            sydetro.iasm.File.SaveText(path, sw.ToString());
            sydetro.iasm.Process.RunNotePad(path);

            btnSaveSQL.Enabled = true;
        }

        /// <summary>
        /// Standard designer dispose: the component container is released only on explicit
        /// disposal, then the base Form cleans up its controls.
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
        /// Designer-generated setup. Sizes, positions and texts come from the form's resource file
        /// through ApplyResources, while this code sets images and styles and wires the buttons,
        /// the combo and the form's Load, Shown, Resize and FormClosing events. lvTable is a
        /// details view with check boxes and single selection, and btnClose serves as the
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSQLDescToWord));
            this.lvTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnDeSelAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSelAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lbltxtDB = new System.Windows.Forms.Label();
            this.btnRefreshTable = new sydetro.Win.Tool.UI.ButtonEx();
            this.txtDB = new sydetro.Win.Tool.UI.TextBoxEx();
            this.labelEx1 = new sydetro.Win.Tool.UI.LabelEx();
            this.labelEx2 = new sydetro.Win.Tool.UI.LabelEx();
            this.cmbProject = new System.Windows.Forms.ComboBox();
            this.btnSaveSQL = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lvTable
            // 
            this.lvTable.CheckBoxes = true;
            this.lvTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvTable.FullRowSelect = true;
            this.lvTable.HideSelection = false;
            resources.ApplyResources(this.lvTable, "lvTable");
            this.lvTable.MultiSelect = false;
            this.lvTable.Name = "lvTable";
            this.lvTable.UseCompatibleStateImageBehavior = false;
            this.lvTable.View = System.Windows.Forms.View.Details;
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
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnClose.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_closes;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDeSelAll
            // 
            resources.ApplyResources(this.btnDeSelAll, "btnDeSelAll");
            this.btnDeSelAll.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnDeSelAll.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnDeSelAll.ButtonImage = global::sydetro.Win.Properties.Resources.btn_minus;
            this.btnDeSelAll.Name = "btnDeSelAll";
            this.btnDeSelAll.UseVisualStyleBackColor = true;
            this.btnDeSelAll.Click += new System.EventHandler(this.btnDeSelAll_Click);
            // 
            // btnSelAll
            // 
            resources.ApplyResources(this.btnSelAll, "btnSelAll");
            this.btnSelAll.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnSelAll.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnSelAll.ButtonImage = global::sydetro.Win.Properties.Resources.btn_plus;
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnSave.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnSave.ButtonImage = global::sydetro.Win.Properties.Resources.btn_view;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Controls.Add(this.lblTitle);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = global::sydetro.Win.Properties.Resources.title10;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.ForeColor = System.Drawing.Color.White;
            this.lblDesc.Name = "lblDesc";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lbltxtDB
            // 
            this.lbltxtDB.BackColor = System.Drawing.Color.Transparent;
            this.lbltxtDB.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbltxtDB, "lbltxtDB");
            this.lbltxtDB.Name = "lbltxtDB";
            // 
            // btnRefreshTable
            // 
            resources.ApplyResources(this.btnRefreshTable, "btnRefreshTable");
            this.btnRefreshTable.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnRefreshTable.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnRefreshTable.ButtonImage = global::sydetro.Win.Properties.Resources.btn_refresh;
            this.btnRefreshTable.Name = "btnRefreshTable";
            this.btnRefreshTable.UseVisualStyleBackColor = true;
            this.btnRefreshTable.Click += new System.EventHandler(this.btnRefreshTable_Click);
            // 
            // txtDB
            // 
            this.txtDB.AutoFocus = false;
            this.txtDB.AutoSelectAll = true;
            this.txtDB.AutoTextAlign = true;
            this.txtDB.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDB, "txtDB");
            this.txtDB.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtDB.CalendarChecked = false;
            this.txtDB.CalendarShowCheck = false;
            this.txtDB.CheckNoData = "0";
            this.txtDB.CheckYesData = "1";
            this.txtDB.ComboBoxSelected = -1;
            this.txtDB.DataBackColor = System.Drawing.Color.White;
            this.txtDB.DataType = typeof(string);
            this.txtDB.Default = "";
            this.txtDB.DoubleBuffering = false;
            this.txtDB.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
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
            this.txtDB.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.txtDB.HeaderColor = System.Drawing.Color.White;
            this.txtDB.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtDB.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtDB.HeaderColor_Error = System.Drawing.Color.White;
            this.txtDB.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtDB.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtDB.HeaderFont = null;
            this.txtDB.HeaderSpace = 5;
            this.txtDB.HeaderVisible = true;
            this.txtDB.HeaderWidth = 80;
            this.txtDB.isNumberKeyDownDisable = false;
            this.txtDB.ListData = null;
            this.txtDB.Mask = "";
            this.txtDB.MaxLength = 32767;
            this.txtDB.MouseScroll = false;
            this.txtDB.Multiline = false;
            this.txtDB.MustInput = false;
            this.txtDB.Name = "txtDB";
            this.txtDB.NumberArea = null;
            this.txtDB.NumberMask = "";
            this.txtDB.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtDB.PrintLike = false;
            this.txtDB.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtDB.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtDB.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtDB.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtDB.SelectorFontNameShow = true;
            this.txtDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDB.TextBoxLeftAdj = 0;
            this.txtDB.TextBoxTopAdj = 0;
            this.txtDB.TextInputMode = sydetro.Type.InputMode.Text;
            this.txtDB.TextMargin = 5;
            this.txtDB.UseCalendar = true;
            this.txtDB.UseManualPadding = false;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx1, "labelEx1");
            this.labelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.labelEx1.DoubleBuffering = true;
            this.labelEx1.FocusAble = false;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.ImageBottomPixel = 1;
            this.labelEx1.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.labelEx1.ImageRightPixel = 1;
            this.labelEx1.Mode = sydetro.Type.LabelMode.ImageBullet;
            this.labelEx1.MouseScroll = false;
            this.labelEx1.Name = "labelEx1";
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx2, "labelEx2");
            this.labelEx2.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.labelEx2.DoubleBuffering = true;
            this.labelEx2.FocusAble = false;
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.ImageBottomPixel = 1;
            this.labelEx2.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.labelEx2.ImageRightPixel = 1;
            this.labelEx2.Mode = sydetro.Type.LabelMode.ImageBullet;
            this.labelEx2.MouseScroll = false;
            this.labelEx2.Name = "labelEx2";
            // 
            // cmbProject
            // 
            this.cmbProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbProject, "cmbProject");
            this.cmbProject.FormattingEnabled = true;
            this.cmbProject.Name = "cmbProject";
            this.cmbProject.SelectedIndexChanged += new System.EventHandler(this.cmbProject_SelectedIndexChanged);
            // 
            // btnSaveSQL
            // 
            resources.ApplyResources(this.btnSaveSQL, "btnSaveSQL");
            this.btnSaveSQL.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnSaveSQL.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnSaveSQL.ButtonImage = global::sydetro.Win.Properties.Resources.title17;
            this.btnSaveSQL.Name = "btnSaveSQL";
            this.btnSaveSQL.UseVisualStyleBackColor = true;
            this.btnSaveSQL.Click += new System.EventHandler(this.btnSaveSQL_Click);
            // 
            // FrmSQLDescToWord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmbProject);
            this.Controls.Add(this.lbltxtDB);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.btnRefreshTable);
            this.Controls.Add(this.txtDB);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDeSelAll);
            this.Controls.Add(this.btnSelAll);
            this.Controls.Add(this.btnSaveSQL);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvTable);
            this.Controls.Add(this.PanHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSQLDescToWord";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSQLDescToWord_FormClosing);
            this.Load += new System.EventHandler(this.FrmSQLDescToWord_Load);
            this.Shown += new System.EventHandler(this.FrmSQLDescToWord_Shown);
            this.Resize += new System.EventHandler(this.FrmSQLDescToWord_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
