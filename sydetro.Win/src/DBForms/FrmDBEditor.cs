/*
 * Shows a list form's editor panel inside a dialog for inserting, updating or viewing one record.
 * The constructor borrows the opener's header text, icon and editor panel. Load sets the text box
 * modes, clears the fields, calls the opener's init hook, and for Update or Read fetches the row
 * by RecordNo and fills the fields before the opener's load hook runs. Saving is handed to
 * opener.p_SaveData. Closing hands the panel back to the opener.
 */
using sydetro.Type;
using sydetro.Win.Tool.UI;
using System;
using System.Data;
using System.Windows.Forms;

namespace sydetro.Win.DBForms
{
    /// <summary>
    /// Db Editor Form
    /// </summary>
    public partial class FrmDBEditor : Form
    {
        /// <summary>화면 로딩 끝났는자 여부</summary>
        public bool LoadComplete = false;

        /// <summary>모드</summary>
        public DBWriteMode mode = DBWriteMode.Insert;

        ///<summary>오프너</summary>
        public FrmDBList opener = null;

        /// <summary>레코드번호</summary>
        public int RecordNo = 0;

        /// <summary>로딩된 Row</summary>
        public DataRow LoadedRow = null;

        /// <summary>로딩된 Table</summary>
        public DataTable LoadedTable = null;

        /// <summary>
        /// 생성자
        /// </summary>
        public FrmDBEditor(FrmDBList m_opener, DBWriteMode m_mode, int m_RecordNo = 0)
        {
            // This must run first, because the lines below write to controls that it creates.
            InitializeComponent();
            opener = m_opener;
            this.Text = lblTitle.Text = opener.lblTitle.Text;
            this.Icon = opener.Icon;
            picIcon.Image = opener.picIcon.Image;
            lblDesc.Text = opener.lblDesc1.Text;
            RecordNo = m_RecordNo;
            mode = m_mode;
            TopHeader.ImageBack = opener.TopHeader.ImageBack;
            if (opener.p_PanEditor != null)
            {
                // The opener's panel is reparented here for the dialog's lifetime;
                // FrmDBEditor_FormClosing gives it back.
                opener.p_PanEditor.Parent = this;
                opener.p_PanEditor.Visible = true;
                opener.p_PanEditor.Dock = DockStyle.Fill;
                // Index 0 makes the Fill-docked panel lay out after the other docked controls, so
                // it takes the space they leave.
                this.Controls.SetChildIndex(opener.p_PanEditor, 0);
                this.Width = opener.EditorWidth + 10;
                // Example: EditorHeight 300, header 60 and bottom 40 give 300+60+40+25+15 = 440.
                this.Height = opener.EditorHeight + TopHeader.Height + grpBottom.Height + 25 + 15;
            }
            // Closing without a successful save reports No to the caller.
            DialogResult = DialogResult.No;
        }

        private void FrmDBEditor_Load(object sender, EventArgs e)
        {
            // AutoMode sets edit or read-only state and the first focus, then AutoLoad(null)
            // blanks every TextBoxEx; LoadedTable is still null here, so no MaxLength is applied
            // yet.
            AutoMode();
            AutoLoad(null);
            if (!opener.p_InitEditor(this))
            {
                // The form is moved off-screen so it is not seen while it closes during Load.
                this.Left = -1000000;
                this.Close();
            }
            else
            {
                if (mode == DBWriteMode.Update || mode == DBWriteMode.Read)
                {
                    if (RecordNo==0)
                    {
                        // A "top 0" query returns the columns with no rows, so LoadedTable has a
                        // schema while LoadedRow stays null.
                        LoadedRow = null;
                        LoadedTable = this.opener.Fill("select top 0 * from " + opener.GetTableName() + " where RecordNo=" + RecordNo.ToString(), true, this.opener.ShowDBError).Result;
                    } else
                    {
                        LoadedRow = this.opener.FillRow("select * from " + opener.GetTableName() + " where RecordNo=" + RecordNo.ToString(), this.opener.ShowDBError);
                        // The row's table becomes LoadedTable, so AutoLoad can match control names
                        // to columns and read MaxLength.
                        LoadedTable = LoadedRow?.Table;
                    }
                    if (LoadedRow != null)
                    {
                        AutoLoad(LoadedRow);
                        // This runs after AutoLoad, so anything it sets on the text boxes is what
                        // stays shown.
                        this.opener.p_LoadEditor(this, LoadedRow);
                    }
                }
                if (mode == DBWriteMode.Read)
                {
                    btnSave.Visible = false;
                }
                ArrangeBottom();
                // Places btnClose for the current size once the other buttons are arranged.
                FrmDBEditor_Resize(null, null);
            }


        }

        private void FrmDBEditor_Shown(object sender, EventArgs e)
        {
            LoadComplete = true;
        }

        private void FrmDBEditor_Resize(object sender, EventArgs e)
        {
            var cr = this.ClientRectangle;
            // Right-aligns Close: a width of 400, a button of 80 and a space of 10 give Left =
            // 310.
            btnClose.Left = cr.Width - btnClose.Width - this.opener.ButtonSpace;
        }

        private void FrmDBEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (opener.p_PanEditor != null)
            {
                opener.p_PanEditor.Visible = false;
                // The panel belongs to the opener again, so the next editor can borrow it.
                opener.p_PanEditor.Parent = opener;
            }
        }

        /// <summary>
        /// 버튼을 우측 끝부터 차례대로 배치한다.
        /// </summary>
        public void ArrangeBottom()
        {
            var xm = opener.ButtonSpace;
            // xm is passed by ref so the opener can move it along; only btnSave is placed here,
            // and btnClose is placed by the Resize handler.
            opener.ArrangeBottom(btnSave, ref xm);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (opener.p_SaveData(this))
            {
                // Yes is set only when the opener reports a successful save; otherwise the dialog
                // stays open.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 자동 화면 Load
        /// </summary>
        public void AutoLoad(DataRow dr)
        {
            // Only direct children of the panel are visited, and the exact-type test skips
            // subclasses of TextBoxEx.
            for (int i = 0; i < opener.p_PanEditor.Controls.Count; i++)
            {
                var c = opener.p_PanEditor.Controls[i];
                string n = c.Name;
                System.Type t = c.GetType();
                DataColumn dc = null;
                if (LoadedTable != null && LoadedTable.Columns.Contains(n))
                {
                    dc = this.LoadedTable.Columns[n];
                }
                if (t == typeof(TextBoxEx))
                {
                    TextBoxEx o = (TextBoxEx)c;
                    if (dr == null)
                    {
                        o.Text = "";
                    }
                    else
                    {
                        // A text box with no matching column keeps its current text.
                        if (this.LoadedTable.Columns.Contains(n))
                        {
                            o.Text = dr[n].ToTrim();
                        }
                    }
                    // Only a positive column length is copied; DataColumn uses -1 for no limit,
                    // which leaves the box as it is.
                    if (dc != null)
                        if (dc.MaxLength > 0)
                            o.MaxLength = dc.MaxLength;
                }
            }
        }

        /// <summary>
        /// DBWriteMode 에 따라 mode 설정
        /// </summary>
        public void AutoMode()
        {
            var FocusExists = false;
            // FocusExists makes sure only the first TextBoxEx in Controls order gets focus.
            for (int i = 0; i < opener.p_PanEditor.Controls.Count; i++)
            {
                var c = opener.p_PanEditor.Controls[i];
                string n = c.Name;
                System.Type t = c.GetType();
                if (t == typeof(TextBoxEx))
                {
                    TextBoxEx o = (TextBoxEx)c;
                    if (mode == DBWriteMode.Insert || mode == DBWriteMode.Update || mode == DBWriteMode.PosInsert)
                    {
                        if (!FocusExists)
                        {
                            o.DoFocus();
                            FocusExists = true;
                        }
                        // The box is switched and refreshed only when its state actually differs.
                        if (o.ReadOnly != ReadOnlyMode.Editing)
                        {
                            o.ReadOnly = ReadOnlyMode.Editing;
                            o.RefreshAll();
                        }
                    }
                    else if (mode == DBWriteMode.Read)
                    {
                        if (o.ReadOnly != ReadOnlyMode.ReadOnly)
                        {
                            o.ReadOnly = ReadOnlyMode.ReadOnly;
                            o.RefreshAll();
                        }
                    }
                }
                else if (t == typeof(ButtonEx))
                {
                    ButtonEx o = (ButtonEx)c;
                    // Buttons inside the panel are hidden in Read mode and shown in every other
                    // mode.
                    o.Visible = (mode == DBWriteMode.Read ? false : true);
                }
                else if (t == typeof(Button))
                {
                    Button o = (Button)c;
                    o.Visible = (mode == DBWriteMode.Read ? false : true);
                }
            }
        }
    }
}
