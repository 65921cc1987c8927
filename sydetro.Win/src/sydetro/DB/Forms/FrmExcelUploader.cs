/*
 * Lets the user map each column of a target DataTable to a column of one Excel sheet, then sends
 * every sheet row, as SQL text, to whoever handles OnExcelUpload. On Load, TargetWork builds one
 * row of label, colon, combo and description controls per mappable column. Picking a file runs
 * LoadExcel, which fills the sheet list; choosing a sheet fills every mapping combo with that
 * sheet's header names and preselects likely matches. The Upload button reads the sheet through
 * OLE DB, builds insert, update and count statements for each row, raises the event and tallies
 * success, duplicates and failures from what the handler reports. The mapping controls are found
 * again only by their names, which join a fixed prefix to the caption after ToTrimLower.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;

using sydetro;
using sydetro.Type;
using sydetro.Events;
using sydetro.DB.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.DB.Forms
{
    /// <summary>
    /// 엑셀 업로더 폼
    /// </summary>
    public class FrmExcelUploader : System.Windows.Forms.Form
    {
        /// <summary>
        /// Path taken from txtExcelFile by LoadExcel; the sheet lookups and the upload connection
        /// string both read it.
        /// </summary>
        string excelFile = "";
        string excelSheet = "";
        string[] excelSheets = null;
        /// <summary>
        /// Sample row returned by ref with the sheet's field names; while it is null the mapping
        /// combos show no example text.
        /// </summary>
        DataRow pRowSample = null;
        DataTable pTargetTable = null;
        /// <summary>
        /// Count shown in lblCount only; the upload runs its own count query for the progress bar.
        /// </summary>
        int DataCount = 0;
        /// <summary>
        /// Set by the Cancel button and read after each row, so the upload stops only between rows
        /// and rows already handed to the event stay handled.
        /// </summary>
        bool CancelFlag = false;

        /// <summary>
        /// Inserted as written into every generated statement.
        /// </summary>
        string TableName = "";
        /// <summary>
        /// When empty, reguserid and updateuserid fall through to SkipCheck and are left out of the
        /// statements entirely.
        /// </summary>
        string UserID = "";
        /// <summary>
        /// Reset to 0 when an upload starts and set to the processed row count only when the loop
        /// ends without cancel.
        /// </summary>
        public int UploadCnt=0;


        /// <summary>
        /// Prefixes for the generated label, combo and description names; each is followed by the
        /// caption after ToTrimLower, so the three controls of one column can be found from the
        /// caption alone.
        /// </summary>
        string LabelHeader = "lbl@x_x@";
        string CmbHeader = "cmb@x_x@";
        string DescHeader = "Desc@x_x@";
        /// <summary>
        /// Maps a caption (after ToTrimLower) to its display name; null means no names from this
        /// source.
        /// </summary>
        NameValueCollection DispCol = null;
        /// <summary>
        /// Maps a DB field to one sheet header name or a comma-separated list of them, used by
        /// isFieldMapDefault to preselect a mapping.
        /// </summary>
        NameValueCollection ExcelDefaultMap = null;

        private System.Windows.Forms.Label labelEx2;
        private ButtonEx btnInitXls;
        private System.Windows.Forms.Label labelEx1;
        private System.Windows.Forms.Label labelEx3;
        private Panel PanMap;
        private Panel PanBottom;
        private ButtonEx btnClose;
        private ButtonEx btnUpload;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Panel PanHeader;
        private PictureBox picIcon;
        private Label lblTitle;
        private Label lblCount;
        private Label lblDesc;
        private System.Windows.Forms.ProgressBar pbar;
        private Label lblMessage;
        private ButtonEx btnCancel;
        private TextBox txtMes;
        public ComboBox cmbpSheet;
        public TextBox txtExcelFile;
        private CheckBox chkPrevDel;
        private ToolTip toolTip1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Checked after the upload loop, so the form closes even when the upload was cancelled.
        /// </summary>
        public bool CloseAfterUpLoad = false;

        /// <summary>
        /// The form only builds SQL text; a handler must run it and set isSuccess or ErrorMessage.
        /// Without a handler no row is counted as success.
        /// </summary>
        public event OnExcelUploadEventHandler OnExcelUpload;
        public void FireOnExcelUpload(OnExcelUploadEventArgs e)
        {
            if (null != OnExcelUpload) OnExcelUpload(this, e);
        }

        /// <summary>
        /// Only entries with CanEdit false are consulted, matched to a column caption by Field
        /// after ToTrimLower; TargetWork reads Count, so this list must not be null.
        /// </summary>
        public List<DefDataField> DefFields = null;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_pTargetTable"></param>
        /// <param name="m_ExcelDefaultMap">디폴트 매핑화일</param>
        public FrmExcelUploader(string m_TableName, DataTable m_pTargetTable, string m_UserID, NameValueCollection m_DispCol, NameValueCollection m_ExcelDefaultMap, List<DefDataField> m_DefFields)
        {
            UserID = m_UserID;
            TableName = m_TableName;
            pTargetTable = m_pTargetTable;
            DispCol = m_DispCol;
            ExcelDefaultMap = m_ExcelDefaultMap;
            DefFields = m_DefFields;

            InitializeComponent();


            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, PanBottom, "", "", HorizontalAlignment.Left, 3, false, true, true);
        }


        private void FrmExcelUploader_Load(object sender, System.EventArgs e)
        {
            // Without a primary key no key columns can be mapped, so the update check could never
            // be requested; hiding and unchecking the box keeps the screen in line with that.
            if (pTargetTable.PrimaryKey == null || pTargetTable.PrimaryKey.Length == 0)
            {
                chkPrevDel.Visible = false;
                chkPrevDel.Checked = false;
            }

            txtMes.Location = new Point(7, 79);
            txtMes.Width = 724;

            // Builds the mapping rows first because it changes the form Height, which the Resize
            // call below depends on.
            TargetWork();

            // Called once by hand to place the bottom panel and message box; the handler ignores
            // its arguments.
            FrmExcelUploader_Resize(null, null);
        }

        private void FrmExcelUploader_Shown(object sender, EventArgs e)
        {
        }

        private void FrmExcelUploader_Resize(object sender, System.EventArgs e)
        {
            Rectangle r = this.ClientRectangle;

            // The bottom panel reaches 8 px past the client bottom and keeps equal side margins
            // equal to its Left. Example: client height 500 and panel height 60 give Top 448, so
            // txtMes (at Y 79) gets height 368 and ends just above it.
            PanBottom.Top = r.Height - PanBottom.Height + 8;
            PanBottom.Width = r.Width - PanBottom.Left * 2;

            txtMes.Height = PanBottom.Top - 80;
        }

        private void FrmExcelUploader_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }



        


        /// <summary>
        /// 타겟 폼 설정
        /// </summary>
        void TargetWork()
        {
            Graphics graph = this.CreateGraphics();

            PanMap.Controls.Clear();

            // Row pitch of the mapping grid. Each of the four passes below walks the same columns
            // with the same SkipCheck, so the n-th label, colon, combo and description all land at
            // y = 28 × n; the third kept column sits at y = 56.
            int LinkY = 28;
            int x = 0, xx = 0, y = 0;
            NameValueCollection Caps = new NameValueCollection();
            int WidthMax = 0;
            //라벨
            for (int i = 0; i < pTargetTable.Columns.Count; i++)
            {
                DataColumn col = pTargetTable.Columns[i];

                if (SkipCheck(col)) continue;

                string CaptionField = col.Caption.ToTrimLower();

                Label lbl = new Label();
                lbl.Text = col.Caption;



                // 디스플레이 이름 부여
                string CaptionFieldDisplayName = GetFieldDisplayName(CaptionField);
                // A DispCol name wins; only when it gives nothing is the first non-editable
                // DefFields entry with the same field used.
                if (CaptionFieldDisplayName != "")
                {
                    lbl.Text += " (" + CaptionFieldDisplayName + ")";
                }
                else
                {
                    for(int k=0 ; k<DefFields.Count ; k++)
                    {
                        if (DefFields[k].CanEdit == true) continue;

                        if (DefFields[k].Field.ToTrimLower() == CaptionField)
                        {
                            CaptionFieldDisplayName = DefFields[k].DisplayName;
                            lbl.Text += " (" + CaptionFieldDisplayName + ")";
                            break;
                        }
                    }
                }
                Caps.Set(CaptionField, CaptionFieldDisplayName);


                lbl.Name = LabelHeader + CaptionField;
                lbl.AutoSize = true;
                lbl.Location = new Point(x, y + 2);
                lbl.Tag = col;
                PanMap.Controls.Add(lbl);

                y += LinkY;

                if (lbl.Width > WidthMax) WidthMax = lbl.Width;
            }//////////////

            // Columns of the grid follow the widest caption label. Example: WidthMax 120 puts
            // colons at x 135, combos at 155 and descriptions at 325.
            x = xx + WidthMax + 15;
            y = 0;
            // 라벨 사이
            for (int i = 0; i < pTargetTable.Columns.Count; i++)
            {
                DataColumn col = pTargetTable.Columns[i];

                if (SkipCheck(col)) continue;

                Label lbl = new Label();
                lbl.Text = ":";
                lbl.AutoSize = true;
                lbl.Location = new Point(x, y + 2);
                PanMap.Controls.Add(lbl);

                y += LinkY;
            }//////////////

            x = xx + WidthMax + 15 + 20;
            y = 0;

            //콤보
            for (int i = 0; i < pTargetTable.Columns.Count; i++)
            {
                DataColumn col = pTargetTable.Columns[i];

                if (SkipCheck(col)) continue;
                DefDataField df = null;
                string CaptionField = col.Caption.ToTrimLower();
                for (int m = 0; m < DefFields.Count; m++)
                {
                    if (DefFields[m].CanEdit == true) continue;

                    if (DefFields[m].Field.ToTrimLower() == CaptionField)
                    {
                        df = DefFields[m];
                        break;
                    }
                }

                ComboBox cmb = new ComboBox();
                cmb.Name = CmbHeader + CaptionField;

                // Field, matching DefDataField (null when none) and the column travel with the
                // combo; both selection handlers read them back from Tag.
                cmb.Tag = new ExcelUploadFieldData(CaptionField, df, col);

                cmb.Size = new Size(160, 20);
                cmb.Location = new Point(x, y);
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // The combo stays empty until a sheet is chosen, so the handler has nothing to
                // show before then.
                cmb.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);

                PanMap.Controls.Add(cmb);

                y += LinkY;
            }
            //////////////

            x = xx + WidthMax + 15 + 20 + 160 + 10;
            y = 0;

            //설명 공백
            for (int i = 0; i < pTargetTable.Columns.Count; i++)
            {
                DataColumn col = pTargetTable.Columns[i];

                if (SkipCheck(col)) continue;


                string CaptionField = col.Caption.ToTrimLower();

                Label lblDesc = new Label();
                lblDesc.Name = DescHeader + CaptionField;
                lblDesc.ForeColor = Color.Gray;
                lblDesc.AutoSize = true;
                lblDesc.Location = new Point(x, y + 2);
                PanMap.Controls.Add(lblDesc);

                y += LinkY;
            }

            // The panel grows by 28 px per kept column (five columns give 140) and the form adds
            // 100 px for the bottom panel.
            PanMap.Height = y;
            this.Height = PanMap.Top + PanMap.Height + 100;
        }
        private void lblHead_TextChanged(object sender, System.EventArgs e)
        {
        }



        /// <summary>
        /// cmbItem 아이템 변경 이벤트
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Before a sheet with a sample row is loaded there is nothing to describe.
            if (pRowSample == null) return;
            ComboBox cmb = (ComboBox)sender;
            ExcelUploadFieldData fd = (ExcelUploadFieldData)cmb.Tag;
            string Field = fd.Field;

            for (int i = 0; i < PanMap.Controls.Count; i++)
            {
                Control c = PanMap.Controls[i];
                if (c.Name.ToTrimLower() == (DescHeader + Field).ToTrimLower())
                {
                    // Index 0 is the "no mapping" entry added first by
                    // cmbpSheet_SelectedIndexChanged, so the description is cleared.
                    if (cmb.SelectedIndex == 0)
                    {
                        c.Text = "";
                    }
                    else
                    {
                        try
                        {
                            // Looks the chosen header up by name in the sample row; a name the row
                            // does not have lands in the catch and shows the unknown text.
                            c.Text = "예) " + pRowSample[cmb.Text].ToTrimLower();
                        }
                        catch
                        {
                            c.Text = "알수없음";
                        }
                    }
                    break;
                }
            }
        }



        /// <summary>
        /// 시스템 데이타 체크 필드인가
        /// 제외 대상 필드
        /// </summary>
        public bool SkipCheck(DataColumn col)
        {
            // Auto-increment columns and the listed audit or row-number captions never get a
            // mapping row. The upload loop fills regdate, updatedate and, with a UserID, the user
            // columns itself before this check is reached; the rest are never written.
            if (col.AutoIncrement == true) return true;

            string field = col.Caption.ToTrimLower();

            if (field == "regdate"
                || field == "reguserid"
                || field == "updatedate"
                || field == "updateuserid"
                || field == "recordno"
                || field == "row" || field == "rows")
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// 엑셀 초기하 버튼 클릭 이벤트
        /// </summary>
        private void btnInitXls_Click(object sender, System.EventArgs e)
        {
            // Builds the filter "All Excel File (*.xls,*.xlsx)|*.xls;*.xlsx".
            string ext = "*.xls,*.xlsx";

            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Title = iasm.Module.GetIasmResource("__IAS_0136", "엑셀 파일을 선택 하십시요.", "", "", "");
            this.openFileDialog1.Filter = "All Excel File (" + ext + ")|" + ext.Replace(",", ";");
            this.openFileDialog1.Multiselect = false;

            this.openFileDialog1.ShowDialog(this);

            // FileName was cleared before showing the dialog, so a cancelled dialog leaves the
            // text box, and the loaded sheet, unchanged; a new path raises TextChanged and so
            // LoadExcel.
            if (openFileDialog1.FileName != "")
            {
                txtExcelFile.Text = openFileDialog1.FileName;
            }
        }



        /// <summary>
        /// txtExcelFile 텍스트 변경 이벤트
        /// </summary>
        private void txtExcelFile_TextChanged(object sender, System.EventArgs e)
        {
            LoadExcel();
        }

        private void LoadExcel()
        {

            // Runs on every text change, including each typed character; until the path names an
            // existing file the upload button, sheet list and map stay disabled.
            excelFile = txtExcelFile.Text.ToTrim();

            if (iasm.File.FileExist(excelFile, true) == false)
            {
                btnUpload.Enabled = cmbpSheet.Enabled = PanMap.Enabled = false;
                return;
            }

            int FileStatus = ixlaVel.Excel.FileStatusCheck(excelFile);

            // Status 3 is answered with the "cannot open" message; clearing the text re-enters
            // LoadExcel through TextChanged.
            if (FileStatus == 3)
            {
                DialogResult d = MessageBox.Show("파일이 열리지 않습니다. 이미 엑셀을 열어두셨으면 닫고 다시 시도하십시요."
                    , "파일없음", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtExcelFile.Text = "";

                return;
            }

            excelSheets = ixlaVel.Excel.GetExcelSheetName(excelFile, true);

            if (excelSheets != null)
            {
                cmbpSheet.Items.Clear();
                for (int i = 0; i < excelSheets.Length; i++)
                {
                    cmbpSheet.Items.Add(excelSheets[i]);
                }
                // Items.Clear left no selection, so setting index 0 always raises
                // cmbpSheet_SelectedIndexChanged, which fills the mapping combos.
                if (cmbpSheet.Items.Count > 0) cmbpSheet.SelectedIndex = 0;

                btnUpload.Enabled = cmbpSheet.Enabled = PanMap.Enabled = true;
            }
            else
            {
                btnUpload.Enabled = cmbpSheet.Enabled = PanMap.Enabled = false;
            }
        }


        /// <summary>
        /// cmbList 콤보 아이템 변경 이벤트
        /// </summary>
        private void cmbpSheet_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lblCount.Text = "";

            excelSheet = cmbpSheet.Text;
            // Field names and the sample row come back together; if no sample row is returned the
            // combos keep their previous items.
            string[] fieldNames = ixlaVel.Excel.GetExcelSheetFieldName(excelFile, excelSheet, ref pRowSample);

            if (pRowSample == null) return;

            //매핑 콤보에 엑셀 임포트 필드명 부착

            for (int i = 0; i < PanMap.Controls.Count; i++)
            {
                Control c1 = PanMap.Controls[i];
                if (c1.Name.Left(CmbHeader.Length) != CmbHeader)
                    continue;

                ComboBox cmb = (ComboBox)c1;

                ExcelUploadFieldData fd = (ExcelUploadFieldData)cmb.Tag;
                string field = fd.Field;

                field = field.ToTrimLower();

                string fieldDisplay = "";
                if (fd.DF != null)
                {
                    fieldDisplay = fd.DF.DisplayName;
                }
                else
                {
                    fieldDisplay = GetFieldDisplayName(field);
                }

                fieldDisplay = fieldDisplay.ToTrimLower();

                // Every header is tested and a later match overwrites an earlier one. A header
                // equal to the field or its display name matches; otherwise ExcelDefaultMap is
                // consulted. Example: field custname shown as Customer, headers No, Customer, Name
                // give index 2 (header index 1 plus the placeholder).
                int selectIndex = 0;
                cmb.Items.Clear();
                cmb.Items.Add("[없음]");
                for (int k = 0; k < fieldNames.Length; k++)
                {
                    string excelField = fieldNames[k].ToTrimLower();
                    cmb.Items.Add(fieldNames[k]);

                    if (field == excelField || fieldDisplay == excelField)
                    {
                        selectIndex = k + 1;
                    }
                    else
                    {
                        if (isFieldMapDefault(field, fieldNames[k])) selectIndex = k + 1;
                    }
                }

                // Raises cmb_SelectedIndexChanged, which fills the example text now that
                // pRowSample is set.
                cmb.SelectedIndex = selectIndex;
            }

            //카운트
            DataCount = ixlaVel.Excel.GetExcelDataCount(excelFile, excelSheet);
            lblCount.Text = "총 " + DataCount.ToString() + "개";
        }

        /// <summary>
        /// DB 필드에 연결된 엑셀 필드 컨트롤 가져오기
        /// </summary>
        /// <param name="field">DB 필드명</param>
        /// <returns>Combobox</returns>
        public ComboBox GetLinkCombo(string field)
        {
            // Returns null when no combo exists for the field, for example a column SkipCheck
            // excluded.
            field = field.ToTrimLower();
            ComboBox cmb = null;
            for (int i = 0; i < PanMap.Controls.Count; i++)
            {
                Control c = PanMap.Controls[i];
                if (c.Name.ToTrimLower() != CmbHeader.ToTrimLower() + field) continue;

                cmb = (ComboBox)c;
                break;
            }

            return cmb;
        }

        /// <summary>
        /// DB 필드명으로 화면표시 타이틀 찾기
        /// </summary>
        /// <param name="Field">DB 필드명</param>
        /// <returns>타이틀명</returns>
        public string GetFieldDisplayName(string Field)
        {
            string ret = "";

            // A missing key is turned into an empty string, so callers can test against "" only.
            if (DispCol == null) return ret;

            ret = DispCol.Get(Field);
            if (ret == null) ret = "";

            return ret;
        }



        /// <summary>
        /// 엑셀 필드가 DB 필드의 기본 맵핑에 속하는 필드 인가?
        /// </summary>
        /// <param name="Field">DB 필드</param>
        /// <param name="ExcelField">엑셀 필드</param>
        /// <returns>true/false</returns>
        public bool isFieldMapDefault(string Field, string ExcelField)
        {
            ExcelField = ExcelField.ToTrimLower();
            // The whole stored value is compared first, then each comma-separated part. Example:
            // an entry "Phone,Tel No" matches a sheet header "Tel No".
            if (ExcelDefaultMap == null) return false;

            string m_Fields = ExcelDefaultMap.Get(Field);
            if (m_Fields == null) return false;
            if (m_Fields.ToTrimLower() == ExcelField) return true;

            string[] Fields = m_Fields.Split(",");
            for (int i = 0; i < Fields.Length; i++)
            {
                if (Fields[i].ToTrimLower() == ExcelField)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 필드가 데이터베이스의 키항목인지?
        /// </summary>
        /// <param name="Field">필드명</param>
        /// <returns>T/F</returns>
        public bool isDBKeyField(string Field)
        {
            // Matches the primary key columns by Caption after ToTrimLower; the upload uses the
            // result to build the where clause.
            bool ret = false;
            Field = Field.ToTrimLower();

            if (pTargetTable.PrimaryKey != null)
            {
                for (int i = 0; i < pTargetTable.PrimaryKey.Length; i++)
                {
                    if (pTargetTable.PrimaryKey[i].Caption.ToTrimLower() == Field)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }



        /// <summary>
        /// 닫기버튼 이벤트
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 업로드버튼 이벤트
        /// </summary>
        private void btnUpload_Click(object sender, System.EventArgs e)
        {
            UploadCnt = 0;

            btnUpload.Enabled = false;
            btnCancel.Enabled = true;


            CancelFlag = false;
            txtMes.Visible = false;

            // Opens the file with the ACE OLE DB provider, taking the Extended Properties from
            // CExcel for this file.
            string constr = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + excelFile + "; Extended Properties=" + CExcel.ExcelProperties(excelFile);
            OleDbConnection con = new OleDbConnection(constr);
            con.Open();
            if (con != null && con.State == ConnectionState.Open)
            {
                //Row Count
                string sql = "Select count(*) from [" + excelSheet + "$]";
                OleDbCommand cmd = new OleDbCommand(sql, con);

                int rowcount = 0;
                try
                {
                    rowcount = (int)cmd.ExecuteScalar();
                }
                catch { }

                pbar.Minimum = 0;
                pbar.Maximum = rowcount;
                pbar.Value = 0;
                pbar.Visible = true;
                //////////////

                sql = "Select * from [" + excelSheet + "$]";
                cmd = new OleDbCommand(sql, con);

                int CountAll = 0;//전체 카운트
                int isSuccessCnt = 0;//성공
                int ExistsCount = 0;//중복
                int ErrorCount = 0;//오류

                StringWriter sw = new StringWriter();
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Per row: sw1 collects the column list, sw2 the insert values and sw3 the
                    // update set clause, each with a trailing comma removed afterwards.
                    OnExcelUploadEventArgs e1 = new OnExcelUploadEventArgs();
                    StringWriter sw1 = new StringWriter();
                    StringWriter sw2 = new StringWriter();
                    StringWriter sw3 = new StringWriter();

                    string where = "";
                    int Key = 0;

                    for (int i = 0; i < pTargetTable.Columns.Count; i++)
                    {
                        DataColumn col = pTargetTable.Columns[i];
                        string Cap = col.Caption;
                        string CapLow = Cap.ToTrimLower();


                        SqlItem item = new SqlItem();

                        item.Field = Cap;
                        item.isNumeric = false;

                        bool isKee = isDBKeyField(Cap);


                        // Both date columns get the current time, so an update overwrites regdate
                        // as well.
                        if (CapLow == "regdate" || CapLow == "updatedate")
                        {
                            item.Value = DateTime.Now.ToStringDB();

                            sw1.Write(item.Field + ",");
                            sw2.Write("'" + item.Value + "',");
                            sw3.Write(item.Field + " = '" + item.Value + "',");

                            e1.SqlItems.Add(item);
                        }
                        else if ((CapLow == "reguserid" || CapLow == "updateuserid") && UserID != "")
                        {
                            item.Value = UserID;

                            sw1.Write(item.Field + ",");
                            sw2.Write("'" + item.Value + "',");
                            sw3.Write(item.Field + " = '" + item.Value + "',");

                            e1.SqlItems.Add(item);
                        }
                        else
                        {
                            // Unmapped columns and columns set to the placeholder are left out of
                            // all three statements.
                            if (SkipCheck(col)) continue;
                            ComboBox cmb = GetLinkCombo(Cap);
                            if (cmb == null || cmb.SelectedIndex == 0) continue;

                            sw1.Write(item.Field + ",");

                            string ss = "";
                            item.isNumeric = ixlaVel.Base.isNumbericField(col.DataType);
                            item.isDateTime = ixlaVel.Base.isDateTimeField(col.DataType);

                            // Combo index minus one is the reader ordinal because index 0 is the
                            // placeholder; this holds only while the header names list columns in
                            // the same order as Select *.
                            item.Value = dr.GetValue(cmb.SelectedIndex - 1).ToString();

                            if (item.isDateTime) item.Value = item.Value.ToDateTime().ToStringDB();

                            // A value is left unquoted only for a numeric column whose text parses
                            // as an invariant double, and quoted values have single quotes
                            // doubled. Examples: 12.5 stays 12.5, 1,200 becomes '1,200', O'Neil
                            // becomes 'O''Neil'.
                            if (item.isNumeric == false || !IsNumericLiteral(item.Value)) ss = "'";

                            string sqlValue = ss == "" ? item.Value : item.Value.Replace("'", "''");

                            sw2.Write(ss + sqlValue + ss + ",");
                            sw3.Write(item.Field + " = " + ss + sqlValue + ss + ",");

                            e1.SqlItems.Add(item);


                            // Only mapped key columns enter the where clause, joined with " and "
                            // and trimmed after the loop.
                            if (isKee)
                            {
                                where = where + item.Field + " = " + ss + sqlValue + ss + " and ";
                                Key++;
                            }
                        }


                    }

                    where = where.RemoveRight(" and ");

                    // With no key mapped the update and count statements end in a bare where; they
                    // are still passed but not flagged for use.
                    string insSql = "insert into " + TableName + "(" + sw1.ToString().RemoveRight(",") + ") values(" + sw2.ToString().RemoveRight(",") + ")";
                    string udtSql = "update " + TableName + " set " + sw3.ToString().RemoveRight(",") + " where " + where;
                    string checkSql = "select count(*) from " + TableName + " where " + where;


                    e1.InsertSql = insSql;
                    e1.UpdateSql = udtSql;
                    e1.CheckSql = checkSql;


                    // The update check is requested only when at least one key column was mapped
                    // and the checkbox is ticked; how the three statements are used is up to the
                    // handler.
                    if (Key > 0 && where != "" && chkPrevDel.Checked)
                    {
                        e1.NeedUpdateCheck = true;
                    }
                    else
                    {
                        e1.NeedUpdateCheck = false;
                    }

                    e1.isSuccess = false;
                    e1.ErrorMessage = "";

                    FireOnExcelUpload(e1);
                    if (e1.isSuccess)
                    {
                        isSuccessCnt++;
                    }
                    else
                    {
                        // An error containing the primary key constraint text counts as a
                        // duplicate and is not logged; every other failure is logged with its
                        // zero-based row number, so the first row appears as 0.
                        if (e1.ErrorMessage.indexOfEx("PRIMARY KEY 제약 조건") >= 0)
                        {
                            ExistsCount++;
                        }
                        else
                        {
                            ErrorCount++;

                            sw.WriteLine("[" + CountAll.ToString() + "번째]");
                            if (e1.NeedUpdateCheck)
                            {
                                sw.WriteLine("1." + insSql);
                                sw.WriteLine("2." + udtSql);
                                sw.WriteLine("3." + checkSql);
                            }
                            else
                            {
                                sw.WriteLine(insSql);
                            }
                            sw.WriteLine("*오류내용*");
                            sw.WriteLine(e1.ErrorMessage);
                            sw.WriteLine("");
                            sw.WriteLine("");
                        }
                    }

                    ///////

                    CountAll++;

                    lblMessage.Text = CountAll.ToString() + "번째 데이타 처리중.. [성공:" + isSuccessCnt.ToString() + "개,중복:" + ExistsCount.ToString() + "개,실패:" + ErrorCount.ToString() + "개]";
                    iasm.DoEvents(false);

                    // Process bar
                    if (pbar.Value + 1 < pbar.Maximum)
                        pbar.Value++;
                    if (CancelFlag == true)
                    {
                        break;
                    }
                    /////
                }

                // On cancel there is no summary, UploadCnt stays 0 and the error log is not shown;
                // the connection is closed either way.
                if (!CancelFlag)
                {
                    pbar.Value = pbar.Maximum;

                    lblMessage.Text = "처리완료 ㆍ전체:" + CountAll.ToString() + "개 ㆍ성공:" + isSuccessCnt.ToString() + "개 ㆍ중복:" + ExistsCount.ToString() + "개 ㆍ실패:" + ErrorCount.ToString() + "개";
                    UploadCnt = CountAll;
                    //error show
                    if (ErrorCount > 0)
                    {
                        txtMes.Text = sw.ToString();
                        txtMes.Visible = true;
                        MessageBox.Show("업로드중에 오류가 발생하였습니다. 오류항목은 메세지에서 확인하시기 바랍니다."
                            , "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                con.Close();
            }


            btnCancel.Enabled = false;
            btnUpload.Enabled = true;

            // Buttons are already restored, so the form can close whether the loop finished or was
            // cancelled.
            if (CloseAfterUpLoad)
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            btnCancel.Enabled = false;
            CancelFlag = true;
        }

        /// <summary>
        /// Rejects NaN and infinity because TryParse accepts those words, which would otherwise be
        /// written unquoted into the SQL.
        /// </summary>
        private static bool IsNumericLiteral(string value)
        {
            double d;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                && !double.IsNaN(d) && !double.IsInfinity(d);
        }

        private void label8_Click(object sender, EventArgs e)
        {
        }


        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: chkPrevDel starts checked, btnClose is the CancelButton so Esc closes
        /// the form, and the Load, Resize and selection handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExcelUploader));
            this.btnInitXls = new sydetro.Win.Tool.UI.ButtonEx();
            this.cmbpSheet = new System.Windows.Forms.ComboBox();
            this.PanMap = new System.Windows.Forms.Panel();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.pbar = new System.Windows.Forms.ProgressBar();
            this.btnUpload = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCancel = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.txtExcelFile = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtMes = new System.Windows.Forms.TextBox();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.chkPrevDel = new System.Windows.Forms.CheckBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.labelEx3 = new System.Windows.Forms.Label();
            this.labelEx1 = new System.Windows.Forms.Label();
            this.labelEx2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PanBottom.SuspendLayout();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInitXls
            // 
            this.btnInitXls.BackgroundImage = sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnInitXls, "btnInitXls");
            this.btnInitXls.Name = "btnInitXls";
            this.btnInitXls.UseVisualStyleBackColor = true;
            this.btnInitXls.Click += new System.EventHandler(this.btnInitXls_Click);
            // 
            // cmbpSheet
            // 
            this.cmbpSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbpSheet, "cmbpSheet");
            this.cmbpSheet.FormattingEnabled = true;
            this.cmbpSheet.Name = "cmbpSheet";
            this.cmbpSheet.SelectedIndexChanged += new System.EventHandler(this.cmbpSheet_SelectedIndexChanged);
            // 
            // PanMap
            // 
            this.PanMap.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.PanMap, "PanMap");
            this.PanMap.Name = "PanMap";
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.pbar);
            this.PanBottom.Controls.Add(this.btnUpload);
            this.PanBottom.Controls.Add(this.lblMessage);
            this.PanBottom.Controls.Add(this.btnCancel);
            this.PanBottom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // pbar
            // 
            resources.ApplyResources(this.pbar, "pbar");
            this.pbar.Name = "pbar";
            // 
            // btnUpload
            // 
            this.btnUpload.BackgroundImage = sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.ForeColor = System.Drawing.Color.DarkGray;
            this.lblMessage.Name = "lblMessage";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtExcelFile
            // 
            resources.ApplyResources(this.txtExcelFile, "txtExcelFile");
            this.txtExcelFile.Name = "txtExcelFile";
            this.txtExcelFile.TextChanged += new System.EventHandler(this.txtExcelFile_TextChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.DarkGray;
            this.label3.Name = "label3";
            // 
            // lblCount
            // 
            this.lblCount.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.ForeColor = System.Drawing.Color.Gray;
            this.lblCount.Name = "lblCount";
            // 
            // txtMes
            // 
            resources.ApplyResources(this.txtMes, "txtMes");
            this.txtMes.Name = "txtMes";
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.chkPrevDel);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // chkPrevDel
            // 
            resources.ApplyResources(this.chkPrevDel, "chkPrevDel");
            this.chkPrevDel.BackColor = System.Drawing.Color.Transparent;
            this.chkPrevDel.Checked = true;
            this.chkPrevDel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrevDel.ForeColor = System.Drawing.Color.White;
            this.chkPrevDel.Name = "chkPrevDel";
            this.chkPrevDel.UseVisualStyleBackColor = false;
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Click += new System.EventHandler(this.label8_Click);
            // 
            // labelEx3
            // 
            resources.ApplyResources(this.labelEx3, "labelEx3");
            this.labelEx3.Name = "labelEx3";
            // 
            // labelEx1
            // 
            resources.ApplyResources(this.labelEx1, "labelEx1");
            this.labelEx1.Name = "labelEx1";
            // 
            // labelEx2
            // 
            resources.ApplyResources(this.labelEx2, "labelEx2");
            this.labelEx2.Name = "labelEx2";
            // 
            // FrmExcelUploader
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.txtMes);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtExcelFile);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.PanMap);
            this.Controls.Add(this.cmbpSheet);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.btnInitXls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmExcelUploader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExcelUploader_FormClosing);
            this.Load += new System.EventHandler(this.FrmExcelUploader_Load);
            this.Shown += new System.EventHandler(this.FrmExcelUploader_Shown);
            this.Resize += new System.EventHandler(this.FrmExcelUploader_Resize);
            this.PanBottom.ResumeLayout(false);
            this.PanBottom.PerformLayout();
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
