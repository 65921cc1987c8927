/*
 * A user control for keeping a list of chart series settings (chart type, value format, color,
 * visibility, value shown), one row per series in a six-column list view, with add, edit and
 * delete buttons beside it. The list view is the only store: SetData appends rows as text, the add
 * and edit dialogs write text, and GetResult or GetResultArray parse that text back into series
 * objects. The dialogs label their fields with the column header captions, which the five Display
 * properties expose. Edit and delete act on the first selected row and are enabled only while a
 * row is selected; a double-click runs edit.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using sydetro.Properties;
using sydetro.Type;
using sydetro.Win.Forms;

#endregion

namespace sydetro.Win.Tool.UI
{
    public partial class ChartSeriesInfoAdmin : UserControl
    {
        public ChartSeriesInfoAdmin()
        {
            InitializeComponent();
        }

        #region Attribute

        /// <summary>
        /// Each of these five properties reads and writes the caption of one data column. The add
        /// and edit dialogs reuse the same caption as their field label, so changing it here
        /// renames both.
        /// </summary>
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Description("차트 종류")]
        public string ChartTypeDisplay
        {
            get { return columnHeader2.Text; }
            set 
            {
                // The caption is assigned only when it differs, so setting the current text again
                // leaves the header untouched.
                if (columnHeader2.Text != value)
                {
                    columnHeader2.Text = value; 
                }
            }
        }
        
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Description("값 표시 포멧")]
        public string ChartFormatDisplay
        {
            get { return columnHeader3.Text; }
            set 
            { 
                if(columnHeader3.Text != value)
                {
                    columnHeader3.Text = value;
                }
            }
        }
       
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Description("차트 색상")]
        public string ChartColorDisplay
        {
            get { return columnHeader4.Text; }
            set 
            { 
                if(columnHeader4.Text != value)
                {
                    columnHeader4.Text = value;
                }
            }
        }
        
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Description("차트 보이기")]
        public string ChartVisibleDisplay
        {
            get { return columnHeader5.Text; }
            set 
            { 
                if(columnHeader5.Text != value)
                {
                    columnHeader5.Text = value;
                }
            }
        }        
        
        [System.ComponentModel.Category("VELRANIA")]
        [System.ComponentModel.Description("값 보이기")]
        public string ValueShownDisplay
        {
            get { return columnHeader6.Text; }
            set 
            { 
                if(columnHeader6.Text != value)
                {
                    columnHeader6.Text = value;
                }
            }
        }
        #endregion

        #region Event
        private void ChartSeriesInfoAdmin_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resizes the three buttons to fit the control's height, then splits the list width evenly
        /// over the five data columns.
        /// </summary>
        private void ChartSeriesInfoAdmin_Resize(object sender, EventArgs e)
        {
            Rectangle rect = this.ClientRectangle;

            int size;
            int colWidth;
            // At 178 pixels or more the buttons keep their full 57-pixel height with 32-pixel
            // images. Below that they get 16-pixel images and share the height.
            if (this.Height >= 178)
            {
                btnAdd.Height = btnEdit.Height = btnDelete.Height = 57;
                btnAdd.ImgWidth = btnEdit.ImgWidth = btnDelete.ImgWidth = 32;
            }
            else
            {
                btnAdd.ImgWidth = btnEdit.ImgWidth = btnDelete.ImgWidth = 16;

                // For example, a height of 150 gives (150 - 12) / 3 = 46 pixels per button, with
                // the fraction truncated.
                size = (int)((this.Height - 12f) / 3f);
                btnAdd.Height = btnEdit.Height = btnDelete.Height = size;
            }

            // The number column keeps its fixed width, and room for a vertical scroll bar plus 4
            // pixels is held back. For example, a 319-pixel list with a 52-pixel number column and
            // a 17-pixel scroll bar gives (319 - 52 - 17 - 4) / 5 = 49 pixels per data column.
            columnHeader5.Width = columnHeader6.Width = colWidth =
            (listView1.Width - columnHeader1.Width - SystemInformation.VerticalScrollBarWidth - 4) / 5;
            columnHeader4.Width = columnHeader3.Width = columnHeader2.Width = colWidth;
        }

        #region Refresh
        /// <summary>
        /// Rewrites the first cell of every row with its 1-based position, so numbers follow the
        /// current row order.
        /// </summary>
        private void RefreshNumber()
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem lvi = listView1.Items[i];
                lvi.SubItems[0].Text = (i + 1).FormatNumber();
            }
        }
        #endregion

        /// <summary>
        /// Appends one row per entry without clearing existing rows, and needs a non-null list.
        /// Numbering continues from the current count: with two rows already shown, the first new
        /// row is numbered "3". Cells hold plain text: the chart type name, the format, the color
        /// as ToStringRGB text and the two flags as "True" or "False".
        /// </summary>
        public void SetData(List<ChartSeriesInfo> data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                ListViewItem lvi = new ListViewItem((listView1.Items.Count + 1).ToString());
                lvi.SubItems.Add(data[i].YChartType.ToString());
                lvi.SubItems.Add(data[i].YChartFormat);
                lvi.SubItems.Add(data[i].YChartColor.ToStringRGB());
                lvi.SubItems.Add(data[i].YChartIsVisible.ToString());
                lvi.SubItems.Add(data[i].YChartIsValueShown.ToString());
                listView1.Items.Add(lvi);
            }
        }

        /// <summary>
        /// The chart type array alone sets the row count, so a null type array adds nothing. The
        /// other arrays may be shorter or null. For example, three types with one format give rows
        /// 2 and 3 an empty format.
        /// </summary>
        public void SetData(SeriesChartType[] YChartType, string[] YChartFormat,
            ColorEx[] YChartColor, bool[] YChartIsVisible, bool[] YChartIsValueShown)
        {
            if (YChartType != null)
            {
                for (int i = 0; i < YChartType.Length; i++)
                {
                    ListViewItem lvi = new ListViewItem((listView1.Items.Count + 1).ToString());
                    lvi.SubItems.Add(YChartType[i].ToString());

                    // Any failure in reading an entry is caught, and a default is written in its
                    // place so every row keeps six cells. Format and color fall back to empty
                    // text.
                    try
                    {
                        lvi.SubItems.Add(YChartFormat[i]);
                    }
                    catch
                    {
                        lvi.SubItems.Add("");
                    }

                    try
                    {
                        lvi.SubItems.Add(YChartColor[i].ToStringRGB());
                    }
                    catch
                    {
                        lvi.SubItems.Add("");
                    }

                    // Missing visibility and value-shown entries default to "True".
                    try
                    {
                        lvi.SubItems.Add(YChartIsVisible[i].ToString());
                    }
                    catch
                    {
                        lvi.SubItems.Add("True");
                    }

                    try
                    {
                        lvi.SubItems.Add(YChartIsValueShown[i].ToString());
                    }
                    catch
                    {
                        lvi.SubItems.Add("True");
                    }

                    listView1.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Builds a new ChartSeriesInfo from each row's cell text, in display order. Row numbers
        /// are not carried over.
        /// </summary>
        public List<ChartSeriesInfo> GetResult()
        {
            List<ChartSeriesInfo> Cresult = new List<ChartSeriesInfo>();

            for(int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem lvi = listView1.Items[i];

                ChartSeriesInfo csiTmp = new ChartSeriesInfo();

                // The chart type cell is passed through ToTrimLower and matched against the five
                // names the dialogs offer. Text that matches none leaves YChartType at the
                // ChartSeriesInfo default.
                if (lvi.SubItems[1].Text.ToTrimLower() == "column") csiTmp.YChartType = SeriesChartType.Column;
                else if (lvi.SubItems[1].Text.ToTrimLower() == "stackedcolumn") csiTmp.YChartType = SeriesChartType.StackedColumn;
                else if (lvi.SubItems[1].Text.ToTrimLower() == "doughnut") csiTmp.YChartType = SeriesChartType.Doughnut;
                else if (lvi.SubItems[1].Text.ToTrimLower() == "pie") csiTmp.YChartType = SeriesChartType.Pie;
                else if (lvi.SubItems[1].Text.ToTrimLower() == "line") csiTmp.YChartType = SeriesChartType.Line;

                csiTmp.YChartFormat = lvi.SubItems[2].Text;

                // An empty color cell, such as one written by the SetData fallback, becomes
                // Color.Empty. Any other text is parsed with StringRGBToColor.
                if (lvi.SubItems[3].Text == "") csiTmp.YChartColor = (ColorEx)Color.Empty;
                else csiTmp.YChartColor = (ColorEx)lvi.SubItems[3].Text.StringRGBToColor();

                // The flags are parsed with ToBool from the "True"/"False" text written by the
                // other methods.
                csiTmp.YChartIsVisible = lvi.SubItems[4].Text.ToBool();
                csiTmp.YChartIsValueShown = lvi.SubItems[5].Text.ToBool();

                Cresult.Add(csiTmp);
            }

            return Cresult;
        }

        /// <summary>
        /// Gives the same parsing as GetResult, but as parallel arrays where index i holds row i.
        /// </summary>
        public ChartSeriesInfoArray GetResultArray()
        {
            ChartSeriesInfoArray Cresult = new ChartSeriesInfoArray();

            // The arrays are created only when rows exist, and each has exactly one slot per row.
            // With no rows, the ChartSeriesInfoArray is returned as constructed.
            if (listView1.Items.Count > 0)
            {
                Cresult.YChartType = new SeriesChartType[listView1.Items.Count];
                Cresult.YChartFormat = new string[listView1.Items.Count];
                Cresult.YChartColor = new ColorEx[listView1.Items.Count];
                Cresult.YChartIsVisible = new bool[listView1.Items.Count];
                Cresult.YChartIsValueShown = new bool[listView1.Items.Count];

                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    ListViewItem lvi = listView1.Items[i];

                    if (lvi.SubItems[1].Text.ToTrimLower() == "column") Cresult.YChartType[i] = SeriesChartType.Column;
                    else if (ExtensionString.ToTrimLower(lvi.SubItems[1].Text) == "stackedcolumn") Cresult.YChartType[i] = SeriesChartType.StackedColumn;
                    else if (ExtensionString.ToTrimLower(lvi.SubItems[1].Text) == "doughnut") Cresult.YChartType[i] = SeriesChartType.Doughnut;
                    else if (ExtensionString.ToTrimLower(lvi.SubItems[1].Text) == "pie") Cresult.YChartType[i] = SeriesChartType.Pie;
                    else if (ExtensionString.ToTrimLower(lvi.SubItems[1].Text) == "line") Cresult.YChartType[i] = SeriesChartType.Line;

                    Cresult.YChartFormat[i] = lvi.SubItems[2].Text;

                    if (lvi.SubItems[3].Text == "") Cresult.YChartColor[i] = (ColorEx)Color.Empty;
                    else Cresult.YChartColor[i] = (ColorEx)lvi.SubItems[3].Text.StringRGBToColor();

                    Cresult.YChartIsVisible[i] = lvi.SubItems[4].Text.ToBool();
                    Cresult.YChartIsValueShown[i] = lvi.SubItems[5].Text.ToBool();
                }
            }

            return Cresult;
        }

        /// <summary>
        /// Asks for a new series in a five-field dialog and appends it on OK. The combo lists
        /// exactly the five type names that GetResult and GetResultArray recognize.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<NameValue> list = new List<NameValue>()
            {
                new NameValue("Column"),
                new NameValue("StackedColumn"),
                new NameValue("Doughnut"),
                new NameValue("Pie"),
                new NameValue("Line")
            };


            // The first argument of each field is the key read back through SelectedValue.Get
            // below, so the two sets of names must match. The two check boxes start as "True".
            TextBoxExSimple[] msg =
            {
                new TextBoxExSimple("YChartType", columnHeader2.Text, InputMode.ComboSelect, "", true, "", list), 
                new TextBoxExSimple("YChartFormat", columnHeader3.Text, InputMode.Normal, "", false, ""), 
                new TextBoxExSimple("YChartColor", columnHeader4.Text, InputMode.ColorSelector, "", true, ""), 
                new TextBoxExSimple("YChartIsVisible", columnHeader5.Text, InputMode.CheckBox, "", true, "True"), 
                new TextBoxExSimple("YChartIsValueShown", columnHeader6.Text, InputMode.CheckBox, "", true, "True")
            };

            FrmInputListEx fl1 = new FrmInputListEx("신규 추가", "신규로 데이터를 추가 합니다.", null, msg, Resources.itembg_long, Color.Empty);

            if (fl1.ShowDialog() == DialogResult.OK)
            {
                ListViewItem lvi = new ListViewItem((listView1.Items.Count + 1).ToString());
                lvi.SubItems.Add(fl1.SelectedValue.Get("YChartType"));
                lvi.SubItems.Add(fl1.SelectedValue.Get("YChartFormat"));
                // The color selector returns an ARGB integer as text. It is turned into a Color
                // and stored as ToStringRGB text so the result methods can parse it with
                // StringRGBToColor.
                lvi.SubItems.Add(Color.FromArgb(fl1.SelectedValue.Get("YChartColor").ToInteger()).ToStringRGB());
                lvi.SubItems.Add(fl1.SelectedValue.Get("YChartIsVisible").ToBool().ToString());
                lvi.SubItems.Add(fl1.SelectedValue.Get("YChartIsValueShown").ToBool().ToString());
                listView1.Items.Add(lvi);
                
                // Renumbers all rows once the new row is in the list.
                RefreshNumber();
            }
        }

        /// <summary>
        /// Opens the same dialog as add, filled with the first selected row's values, and writes
        /// back any changes. It does nothing when no row is selected.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
            {
                ListViewItem lvi = listView1.SelectedItems[0];

                List<NameValue> list = new List<NameValue>()
                {
                    new NameValue("Column"),
                    new NameValue("StackedColumn"),
                    new NameValue("Doughnut"),
                    new NameValue("Pie"),
                    new NameValue("Line")
                };

                // The stored RGB text is turned back into an ARGB integer string, the form the
                // color selector returns. An empty color cell stays empty.
                string colorValue = "";
                if (lvi.SubItems[3].Text != "")
                    colorValue = lvi.SubItems[3].Text.StringRGBToColor().ToArgb().ToString();

                TextBoxExSimple[] msg =
                {
                    new TextBoxExSimple("YChartType", columnHeader2.Text, InputMode.ComboSelect, "", true, lvi.SubItems[1].Text, list), 
                    new TextBoxExSimple("YChartFormat", columnHeader3.Text, InputMode.Normal, "", false, lvi.SubItems[2].Text), 
                    new TextBoxExSimple("YChartColor", columnHeader4.Text, InputMode.ColorSelector, "", true, colorValue), 
                    new TextBoxExSimple("YChartIsVisible", columnHeader5.Text, InputMode.CheckBox, "", true, lvi.SubItems[4].Text), 
                    new TextBoxExSimple("YChartIsValueShown", columnHeader6.Text, InputMode.CheckBox, "", true, lvi.SubItems[5].Text)
                };

                FrmInputListEx fl1 = new FrmInputListEx("데이터 변경", "데이터를 변경 합니다.", null, msg, Resources.itembg_long, Color.Empty);

                // The row is rewritten only on OK and only if at least one value differs. Each
                // value is converted exactly as it is before being stored, so reopening and
                // confirming without changes leaves the row as it was. The number cell is not
                // touched.
                if (fl1.ShowDialog() == DialogResult.OK)
                    if ((fl1.SelectedValue.Get("YChartType") != lvi.SubItems[1].Text)
                        || (fl1.SelectedValue.Get("YChartFormat") != lvi.SubItems[2].Text)
                        || (Color.FromArgb(fl1.SelectedValue.Get("YChartColor").ToInteger()).ToStringRGB() != lvi.SubItems[3].Text)
                        || (fl1.SelectedValue.Get("YChartIsVisible").ToBool().ToString() != lvi.SubItems[4].Text)
                        || (fl1.SelectedValue.Get("YChartIsValueShown").ToBool().ToString() != lvi.SubItems[5].Text))
                    {
                        lvi.SubItems[1].Text = fl1.SelectedValue.Get("YChartType");
                        lvi.SubItems[2].Text = fl1.SelectedValue.Get("YChartFormat");
                        lvi.SubItems[3].Text = Color.FromArgb(fl1.SelectedValue.Get("YChartColor").ToInteger()).ToStringRGB();
                        lvi.SubItems[4].Text = fl1.SelectedValue.Get("YChartIsVisible").ToBool().ToString();
                        lvi.SubItems[5].Text = fl1.SelectedValue.Get("YChartIsValueShown").ToBool().ToString();
                    }

            }
        }

        /// <summary>
        /// Removes the first selected row, but only after the user answers Yes to the confirmation
        /// box.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0)
            {
                if (MessageBoxEx.Show("정말 삭제 하시겠습니까?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                    listView1.Items.Remove(listView1.SelectedItems[0]);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete are enabled only while a row is selected. The designer starts both
            // buttons disabled until the first selection.
            btnEdit.Enabled = btnDelete.Enabled = (listView1.SelectedItems != null && listView1.SelectedItems.Count > 0);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the edit handler, which does not read its sender or event arguments, so
            // passing null for both is enough.
            btnEdit_Click(null, null);
        }
        #endregion

    }
}
