/*
 * Keeps an editable list of Y-sum field definitions in a five-column details ListView: row number,
 * field name, title, command and type. SetData appends rows, either from ChartSumInfo objects or
 * from parallel arrays. The add, edit and delete buttons change rows through modal dialogs, and
 * GetResult or GetResultArray read the rows back, parsing the command text with Enum.Parse and
 * mapping the type text to int, float or double. The ListView rows are the only state. Every path
 * that writes a row puts name, title, command and type at sub-item indexes 1 to 4, and the readers
 * depend on that layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Forms;
using sydetro.Properties;

namespace sydetro.Win.Tool.UI
{
    public partial class ChartSumInfoAdmin : UserControl
    {
        /// <summary>
        /// Exposes the header text of the second column, which is the one holding field names. The
        /// add and edit dialogs also reuse this text as the label of their first input.
        /// </summary>
        [Category("VELRANIA")]
        [Description("표시명")]
        public string FieldDisplay
        {
            get
            {
                return columnHeader2.Text;
            }
            set
            {
                // The header is assigned only when the text actually differs, so setting the same
                // value again does nothing.
                if (columnHeader2.Text != value)
                {
                    columnHeader2.Text = value;
                }
            }
        }

        /// <summary>
        /// Exposes the header text of the third column, the title column. The dialogs use this text
        /// as the label of their title input.
        /// </summary>
        [Category("VELRANIA")]
        [Description("필드정보")]
        public string NameDisplay
        {
            get
            {
                return columnHeader3.Text;
            }
            set
            {
                if (columnHeader3.Text != value)
                {
                    columnHeader3.Text = value;
                }
            }
        }

        /// <summary>
        /// Exposes the header text of the fourth column, the command column. The dialogs use this
        /// text as the label of their command combo.
        /// </summary>
        [Category("VELRANIA")]
        [Description("표시명")]
        public string CommandDisplay
        {
            get
            {
                return columnHeader4.Text;
            }
            set
            {
                if (columnHeader4.Text != value)
                {
                    columnHeader4.Text = value;
                }
            }
        }

        /// <summary>
        /// Exposes the header text of the fifth column, the type column. The dialogs use this text
        /// as the label of their type combo.
        /// </summary>
        [Category("VELRANIA")]
        [Description("표시명")]
        public string TypeDisplay
        {
            get
            {
                return columnHeader5.Text;
            }
            set
            {
                if (columnHeader5.Text != value)
                {
                    columnHeader5.Text = value;
                }
            }
        }

        public ChartSumInfoAdmin()
        {
            InitializeComponent();
        }

        private void ChartSumInfoAdmin_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resizes the side buttons to fit the control's height and splits the remaining list width
        /// evenly among the four data columns.
        /// </summary>
        private void ChartSumInfoAdmin_Resize(object sender, EventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            // At 178 pixels or taller, the buttons keep their designed 57-pixel height with
            // 32-pixel images. Below that, they shrink to equal thirds of the height less 12, with
            // 16-pixel images.
            if (this.Height >= 178)
            {
                btnAdd.Height = (btnEdit.Height = (btnDelete.Height = 57));
                btnAdd.ImgWidth = (btnEdit.ImgWidth = (btnDelete.ImgWidth = 32));
            }
            else
            {
                btnAdd.ImgWidth = (btnEdit.ImgWidth = (btnDelete.ImgWidth = 16));
                // For example, a height of 150 gives (150 - 12) / 3 = 46 pixels per button.
                int num2 = (int)(((float)this.Height - 12f) / 3f);
                btnAdd.Height = (btnEdit.Height = (btnDelete.Height = num2));
            }
            // The list fills the space left of the 81-pixel button panel. At its designed
            // 319-pixel width, with a 17-pixel scroll bar, each data column gets (319 - 52 - 17 -
            // 4) / 4 = 61 pixels. The number column keeps its own width.
            columnHeader2.Width = (columnHeader3.Width = (columnHeader4.Width = (columnHeader5.Width = (this.listView1.Width - this.columnHeader1.Width - SystemInformation.VerticalScrollBarWidth - 4) / 4)));
        }

        /// <summary>
        /// Rewrites the first column as 1-based positions. Add and delete call this so numbers stay
        /// contiguous after rows move or disappear.
        /// </summary>
        private void RefreshNumber()
        {
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                ListViewItem lvi = this.listView1.Items[i];
                lvi.SubItems[0].Text = (i + 1).FormatNumber();
            }
        }

        /// <summary>
        /// Appends one row per ChartSumInfo without clearing existing rows. Numbering continues
        /// from the current row count. The type column gets the lowered name of the .NET type, with
        /// no int32-to-int shortening here.
        /// </summary>
        public void SetData(List<ChartSumInfo> data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                ListViewItem lvi = new ListViewItem((this.listView1.Items.Count + 1).ToString());
                lvi.SubItems.Add(data[i].YSumFieldName);
                lvi.SubItems.Add(data[i].YSumFieldTitle);
                lvi.SubItems.Add(data[i].YSumFieldCommand.ToString());
                lvi.SubItems.Add(data[i].YSumFieldType.Type.Name.ToTrimLower());
                this.listView1.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Appends one row per entry of fields, which drives the loop; a null fields array adds
        /// nothing. The other three arrays are read at the same index. Any of them that is null or
        /// shorter falls into its catch and gets a default: an empty title, SUM as the command, or
        /// "int" as the type.
        /// </summary>
        public void SetData(string[] fields, string[] display, YSumCommand[] command, SystemType[] types)
        {
            if (fields != null)
            {
                for (int i = 0; i < fields.Length; i++)
                {
                    var item = new ListViewItem((this.listView1.Items.Count + 1).ToString());
                    item.SubItems.Add(fields[i]);
                    try
                    {
                        item.SubItems.Add(display[i]);
                    }
                    catch
                    {
                        item.SubItems.Add("");
                    }
                    
                    try
                    {
                        item.SubItems.Add(command[i].ToString());
                    }
                    catch
                    {
                        item.SubItems.Add(YSumCommand.SUM.ToString());
                    }

                    try
                    {
                        var typeName = types[i].Type.Name.ToTrimLower();
                        // typeof(int).Name is "Int32". Its lowered form is written as "int",
                        // matching the choice offered in the add and edit dialogs.
                        if (typeName == "int32")
                            typeName = "int";

                        item.SubItems.Add(typeName);
                    }
                    catch
                    {
                        item.SubItems.Add("int");
                    }
                    this.listView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Builds a new ChartSumInfo for each row, in list order. The command text must be a
        /// YSumCommand name, or Enum.Parse throws. The type text "int" or "int32" maps to int, and
        /// "float" and "double" map to their types. Any other text leaves Type unassigned on the
        /// fresh SystemType.
        /// </summary>
        public List<ChartSumInfo> GetResult()
        {
            List<ChartSumInfo> ret = new List<ChartSumInfo>();
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                ListViewItem lvi = this.listView1.Items[i];
                ChartSumInfo info = new ChartSumInfo();
                info.YSumFieldName = lvi.SubItems[1].Text;
                info.YSumFieldTitle = lvi.SubItems[2].Text;
                info.YSumFieldCommand = (YSumCommand)Enum.Parse(typeof(YSumCommand), lvi.SubItems[3].Text);
                info.YSumFieldType = new SystemType();
                if (lvi.SubItems[4].Text.ToTrimLower() == "int" || lvi.SubItems[4].Text.ToTrimLower() == "int32")
                {
                    info.YSumFieldType.Type = typeof(int);
                }
                else if (lvi.SubItems[4].Text.ToTrimLower() == "float")
                {
                    info.YSumFieldType.Type = typeof(float);
                }
                else if (lvi.SubItems[4].Text.ToTrimLower() == "double")
                {
                    info.YSumFieldType.Type = typeof(double);
                }
                ret.Add(info);
            }
            return ret;
        }

        /// <summary>
        /// Reads the rows into parallel arrays that share one index per row, using the same command
        /// parsing and type mapping as GetResult. With no rows, no arrays are assigned, so the
        /// fields keep whatever ChartSumInfoArray's constructor gives them.
        /// </summary>
        public ChartSumInfoArray GetResultArray()
        {
            ChartSumInfoArray ret = new ChartSumInfoArray();
            if (this.listView1.Items.Count > 0)
            {
                ret.YSumFieldName = new string[this.listView1.Items.Count];
                ret.YSumFieldTitle = new string[this.listView1.Items.Count];
                ret.YSumFieldCommand = new YSumCommand[this.listView1.Items.Count];
                ret.YSumFieldType = new SystemType[this.listView1.Items.Count];
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    ListViewItem lvi = this.listView1.Items[i];
                    ret.YSumFieldName[i] = lvi.SubItems[1].Text;
                    ret.YSumFieldTitle[i] = lvi.SubItems[2].Text;
                    ret.YSumFieldCommand[i] = (YSumCommand)Enum.Parse(typeof(YSumCommand), lvi.SubItems[3].Text);
                    ret.YSumFieldType[i] = new SystemType();
                    if (lvi.SubItems[4].Text.ToTrimLower() == "int" || lvi.SubItems[4].Text.ToTrimLower() == "int32")
                    {
                        ret.YSumFieldType[i].Type = typeof(int);
                    }
                    else if (lvi.SubItems[4].Text.ToTrimLower() == "float")
                    {
                        ret.YSumFieldType[i].Type = typeof(float);
                    }
                    else if (lvi.SubItems[4].Text.ToTrimLower() == "double")
                    {
                        ret.YSumFieldType[i].Type = typeof(double);
                    }
                }
            }
            return ret;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // AVG only supplies a YSumCommand value to call ToListNameValue on. Its resulting list
            // fills the command combo in the dialog.
            YSumCommand cmd = YSumCommand.AVG;
            List<NameValue> cmdt = cmd.ToListNameValue();
            List<NameValue> comboSet2 = new List<NameValue>()
			{
				new NameValue("int"),
				new NameValue("float"),
				new NameValue("double")
			};
            TextBoxExSimple[] tmp = new TextBoxExSimple[]
			{
				new TextBoxExSimple("YSumFieldName", this.columnHeader2.Text, InputMode.Normal, "", true, "", null, 80, 350, ""),
				new TextBoxExSimple("YSumFieldTitle", this.columnHeader3.Text, InputMode.Normal, "", true, "", null, 80, 350, ""),
				new TextBoxExSimple("YSumFieldCommand", this.columnHeader4.Text, InputMode.ComboSelect, "", true, "", cmdt, 80, 350, ""),
				new TextBoxExSimple("YSumFieldType", this.columnHeader5.Text, InputMode.ComboSelect, "", true, "", comboSet2, 80, 350, "")
			};
            // The new row gets the same duplicate field-name check that editing uses.
            FrmInputListEx input = new FrmInputListEx("신규 추가", "신규로 데이터를 추가 합니다.", null, tmp, Resources.itembg_long, default(Color), null, "", -1, -1, false, false, 36, 34, null, default(Color), default(Color), true, false, false, false);
            // A name that exactly matches an existing row's name (case-sensitive string equality)
            // shows a warning and adds nothing.
            if (input.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    if (input.SelectedValue.Get("YSumFieldName") == this.listView1.Items[i].SubItems[1].Text)
                    {
                        MessageBoxEx.Show("이미 같은 코드값이 존재 합니다.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, -1, "", "", "", "", "", "", "");
                        return;
                    }
                }
                // The new row goes at the end with provisional numbering. RefreshNumber then
                // renumbers every row.
                ListViewItem lvi = new ListViewItem((this.listView1.Items.Count + 1).ToString());
                lvi.SubItems.Add(input.SelectedValue.Get("YSumFieldName"));
                lvi.SubItems.Add(input.SelectedValue.Get("YSumFieldTitle"));
                lvi.SubItems.Add(input.SelectedValue.Get("YSumFieldCommand"));
                lvi.SubItems.Add(input.SelectedValue.Get("YSumFieldType"));
                this.listView1.Items.Add(lvi);
                this.RefreshNumber();
            }
        }

        /// <summary>
        /// Edits the single selected row, since MultiSelect is off. The dialog opens prefilled with
        /// that row's four values.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems != null && this.listView1.SelectedItems.Count > 0)
            {
                ListViewItem lvi = this.listView1.SelectedItems[0];
                YSumCommand cmd = YSumCommand.AVG;
                List<NameValue> cmds = cmd.ToListNameValue();
                List<NameValue> comboSet2 = new List<NameValue>()
				{
					new NameValue("int"),
					new NameValue("float"),
					new NameValue("double")
				};
                TextBoxExSimple[] tmp = new TextBoxExSimple[]
				{
					new TextBoxExSimple("YSumFieldName", this.columnHeader2.Text, InputMode.Normal, "", true, lvi.SubItems[1].Text, null, 80, 350, ""),
					new TextBoxExSimple("YSumFieldTitle", this.columnHeader3.Text, InputMode.Normal, "", true, lvi.SubItems[2].Text, null, 80, 350, ""),
					new TextBoxExSimple("YSumFieldCommand", this.columnHeader4.Text, InputMode.ComboSelect, "", true,lvi.SubItems[3].Text, cmds, 80, 350, ""),
					new TextBoxExSimple("YSumFieldType", this.columnHeader5.Text, InputMode.ComboSelect, "", true, lvi.SubItems[4].Text, comboSet2, 80, 350, "")
				};
                FrmInputListEx input = new FrmInputListEx("데이터 변경", "데이터를 변경 합니다.", null, tmp, Resources.itembg_long, default(Color), null, "", -1, -1, false, false, 36, 34, null, default(Color), default(Color), true, false, false, false);
                // Nothing happens unless the dialog returns OK and at least one of the four values
                // differs from the row.
                if (input.ShowDialog() == DialogResult.OK && (input.SelectedValue.Get("YSumFieldName") != lvi.SubItems[1].Text || input.SelectedValue.Get("YSumFieldTitle") != lvi.SubItems[2].Text || input.SelectedValue.Get("YSumFieldCommand") != lvi.SubItems[3].Text || input.SelectedValue.Get("YSumFieldType") != lvi.SubItems[4].Text))
                {
                    bool isDuple = false;
                    for (int i = 0; i < this.listView1.Items.Count; i++)
                    {
                        ListViewItem dplItem = this.listView1.Items[i];
                        // The row being edited is skipped, so keeping its own name is not counted
                        // as a duplicate.
                        if (dplItem != lvi && input.SelectedValue.Get("YSumFieldName") == dplItem.SubItems[1].Text)
                        {
                            isDuple = true;
                            break;
                        }
                    }
                    if (isDuple)
                    {
                        MessageBoxEx.Show("이미 같은 코드값이 존재 합니다.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, -1, "", "", "", "", "", "", "");
                    }
                    else
                    {
                        lvi.SubItems[1].Text = input.SelectedValue.Get("YSumFieldName");
                        lvi.SubItems[2].Text = input.SelectedValue.Get("YSumFieldTitle");
                        lvi.SubItems[3].Text = input.SelectedValue.Get("YSumFieldCommand");
                        lvi.SubItems[4].Text = input.SelectedValue.Get("YSumFieldType");
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems != null && this.listView1.SelectedItems.Count > 0)
            {
                // The selected row is removed only after a Yes answer. The rows below it are then
                // renumbered.
                if (MessageBoxEx.Show("정말 삭제 하시겠습니까?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, -1, "", "", "", "", "", "", "") == DialogResult.Yes)
                {
                    this.listView1.Items.Remove(this.listView1.SelectedItems[0]);
                    this.RefreshNumber();
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete stay enabled only while a row is selected; the designer starts both
            // disabled.
            this.btnEdit.Enabled = (this.btnDelete.Enabled = (this.listView1.SelectedItems != null && this.listView1.SelectedItems.Count > 0));
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses the edit path. The handler never reads its sender or
            // arguments, so nulls are passed.
            this.btnEdit_Click(null, null);
        }
    }
}
