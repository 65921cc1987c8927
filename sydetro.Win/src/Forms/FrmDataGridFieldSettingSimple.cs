/*
 * A dialog for choosing which columns of a DataGridView are visible and for editing one column's
 * title, width and alignment. CheckFields reads the columns of the grid's bound DataTable, or the
 * table behind a DataView. For each column it finds or creates a DataGridColSetting in the
 * caller's Setting list and adds it to the checked list. Selecting an item loads its setting into
 * the edit boxes, whose change handlers write straight back into that same object. ApplyField then
 * copies the check states into Visible and passes the whole list and the grid to
 * talroRo.Forms.ApplySetting.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using sydetro.Type;
using sydetro.DB;

namespace sydetro.Win.Forms
{

    public class FrmDataGridFieldSettingSimple : System.Windows.Forms.Form
    {
        private CheckedListBox chkList;
        private Label label1;
        private GroupBox groupBox1;
        private ButtonEx btnCancel;
        private ButtonEx btnApply;
        private ButtonEx btnDeSelAll;
        private ButtonEx btnSelAll;
        private ButtonEx btnDefault;
        private GroupBox grpMore;
        private ComboBox cmbAlign;
        private TextBox txtField;
        private TextBox txtWidth;
        public LabelEx2 labelEx23;
        public LabelEx2 labelEx22;
        private TextBox txtDisp;
        public LabelEx2 labelEx21;
        public LabelEx2 lblTime2;
        /// <summary>
        /// Name/value lookups that FindSetting queries by the trimmed, lower-cased field name.
        /// CheckFields also queries colwidth by the display key.
        /// </summary>
        NameValueCollection fieldDisp = null;
        NameValueCollection defaultVisible = null;
        NameValueCollection colwidth = null;
        NameValueCollection colAlign = null;
        /// <summary>
        /// The caller's own list, held by reference. FindSetting appends to it, btnDefault clears
        /// it, and every edit lands in its objects.
        /// </summary>
        List<DataGridColSetting> Setting = null;
        DataGridView dg = null;


        /// <summary>
        /// Set once CheckFields has filled the list from a bound source. Until then ApplyField does
        /// nothing, so an unbound grid is left untouched.
        /// </summary>
        bool isCheckedFields = false;
        /// <summary>
        /// Setting currently shown in the edit boxes. While it is null, the box handlers ignore
        /// input.
        /// </summary>
        DataGridColSetting LoadedCOL = null;
        /// <summary>
        /// True while chkList_SelectedIndexChanged fills the boxes, so their change handlers do not
        /// write the loaded values back into LoadedCOL.
        /// </summary>
        bool preventChange = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the references. Nothing is read until Load or InitCheck calls CheckFields.
        /// </summary>
        public FrmDataGridFieldSettingSimple(NameValueCollection _fieldDisp, NameValueCollection _defaultVisible
            , NameValueCollection _colwidth, NameValueCollection _colAlign
            , List<DataGridColSetting> _Setting
            , DataGridView _dg)
        {
            this.fieldDisp = _fieldDisp;
            this.defaultVisible = _defaultVisible;
            this.Setting = _Setting;
            this.dg = _dg;
            this.colwidth = _colwidth;
            this.colAlign = _colAlign;

            InitializeComponent();
        }

        private void FrmDataGridFieldSettingSimple_Load(object sender, EventArgs e)
        {
            this.CheckFields();
        }

        /// <summary>
        /// Fills the list and applies it at once, so the grid can be configured without showing the
        /// form. btnDefault reuses it after clearing Setting.
        /// </summary>
        public void InitCheck()
        {
            this.CheckFields();
            this.ApplyField();
        }


        public void CheckFields()
        {
            if (dg.DataSource != null)
            {
                isCheckedFields = true;
                this.chkList.Items.Clear();
                DataTable dt = null;
                // The type check is exact. A DataView yields its Table, and any other non-null
                // source is cast directly to DataTable.
                if (dg.DataSource.GetType() == typeof(System.Data.DataView))
                {
                    dt = ((System.Data.DataView)dg.DataSource).Table;
                }
                else
                {
                    dt = (System.Data.DataTable)dg.DataSource;
                }


                for (int i = 0; i < dt.Columns.Count; i++)
                {

                    DataColumn col = dt.Columns[i];
                    // Keyed on the column's Caption, not its ColumnName.
                    DataGridColSetting set = this.FindSetting(col.Caption);

                    // The list key shows the title with the field in brackets, e.g. Title
                    // "Amount", FieldName "amt" gives "Amount[amt]". When the two match after
                    // ToTrimLower, the key is the field name alone.
                    string key = set.FieldName;
                    if (set.FieldName.ToTrimLower() != set.Title.ToTrimLower())
                        key = set.Title + "[" + set.FieldName + "]";

                    string width = colwidth.Get(key);

                    int iWidth = width.ToInteger();
                    // A width stored in the setting wins over the lookup. E.g. colwidth
                    // "Amount[amt]"="120" with set.Width 0 gives 120, but with set.Width 80 it
                    // stays 80.
                    if (iWidth > 0 && set.Width <= 0)
                        set.Width = iWidth;

                    // The item carries the setting object itself as its Value, and its initial
                    // check mark comes from set.Visible.
                    this.chkList.Items.Add(new
                    CCBoxObjectItem(key, set), set.Visible);
                }
                
            }

        }

        public void ApplyField()
        {
            if (!isCheckedFields)
                return;

            for (int i = 0; i < chkList.Items.Count; i++)
            {
                CCBoxObjectItem item = (CCBoxObjectItem)chkList.Items[i];
                DataGridColSetting set = (DataGridColSetting)item.Value;
                // Items were added in column order, so index i matches both the item and its check
                // state.
                set.Visible = chkList.GetItemChecked(i);
            }
            talroRo.Forms.ApplySetting(this.Setting, dg);
        }

        /// <summary>
        /// Linear search comparing FieldName exactly with the trimmed, lower-cased key. Only
        /// settings stored with a lower-case FieldName are found. A miss builds a setting from the
        /// lookups and appends it, so later calls return the same object.
        /// </summary>
        public DataGridColSetting FindSetting(string field)
        {
            string key = field.ToTrimLower();
            DataGridColSetting set = null;
            for (int i = 0; i < Setting.Count; i++)
            {
                if (Setting[i].FieldName == key)
                {
                    set = Setting[i];
                    break;
                }
            }
            if (set == null)
            {
                set = new DataGridColSetting();
                set.FieldName = key;
                string def = defaultVisible.Get(key);
                // An empty default-visible entry counts as hidden.
                if (def == "")
                    def = "false";
                set.DefaultVisible = iasm.Convert.ToBool(def);
                set.Visible = set.DefaultVisible;
                set.Title = fieldDisp.Get(key);
                // The title falls back to the original field text, not the lowered key.
                if (string.IsNullOrEmpty(set.Title))
                    set.Title = field;
                string width = colwidth.Get(key);

                int iWidth = width.ToInteger();
                // Only a positive width is taken; otherwise Width keeps its constructed value.
                if (iWidth > 0) set.Width = iWidth;
                this.Setting.Add(set);
            }
            return set;
        }


        private void FrmDataGridFieldSettingSimple_Shown(object sender, EventArgs e)
        {
        }

        private void FrmDataGridFieldSettingSimple_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            this.ApplyField();
            Close();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, true);
            }
        }

        private void btnDeSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                chkList.SetItemChecked(i, false);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Clearing the shared list makes FindSetting rebuild every column from the default
            // lookups. InitCheck then re-lists the columns and applies them at once.
            // isCheckedFields is set back to true only if the grid still has a source.
            isCheckedFields = false;
            Setting.Clear();
            InitCheck();
        }

        private void chkList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkList.SelectedIndex < 0)
            {
                LoadedCOL = null;
            }
            else
            {
                preventChange = true;
                CCBoxObjectItem item = (CCBoxObjectItem)chkList.Items[chkList.SelectedIndex];
                LoadedCOL = (DataGridColSetting)item.Value;
                txtField.Text = LoadedCOL.FieldName;
                txtDisp.Text = LoadedCOL.Title;
                // -1 is the value txtWidth_TextChanged stores for any width of zero or less, and
                // it is shown as "NotSet".
                txtWidth.Text = LoadedCOL.Width.ToInteger().ToString();
                if (txtWidth.Text == "-1") txtWidth.Text = "NotSet";

                // Any Left variant selects index 0, any Center variant 1, any Right variant 2.
                // Other values leave the combo as it was.
                if (LoadedCOL.Align == DataGridViewContentAlignment.BottomLeft ||
            LoadedCOL.Align == DataGridViewContentAlignment.MiddleLeft ||
            LoadedCOL.Align == DataGridViewContentAlignment.TopLeft)
                {
                    cmbAlign.SelectedIndex = 0;
                }
                else if (LoadedCOL.Align == DataGridViewContentAlignment.BottomCenter ||
            LoadedCOL.Align == DataGridViewContentAlignment.MiddleCenter ||
            LoadedCOL.Align == DataGridViewContentAlignment.TopCenter)
                {
                    cmbAlign.SelectedIndex = 1;
                }
                else if (LoadedCOL.Align == DataGridViewContentAlignment.BottomRight ||
                    LoadedCOL.Align == DataGridViewContentAlignment.MiddleRight ||
                    LoadedCOL.Align == DataGridViewContentAlignment.TopRight)
                {
                    cmbAlign.SelectedIndex = 2;
                }

                // The edit group starts disabled and stays enabled after the first selection.
                if (!grpMore.Enabled)
                    grpMore.Enabled = true;
                preventChange = false;
            }
        }

        private void txtDisp_TextChanged(object sender, EventArgs e)
        {
            if (preventChange) return;
            if (LoadedCOL == null)
                return;

            LoadedCOL.Title = txtDisp.Text;
        }

        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            if (preventChange) return;
            if (LoadedCOL == null)
                return;

            // Zero or negative input is stored as -1, the same marker CheckFields treats as "no
            // width" when it fills from colwidth.
            int width = txtWidth.Text.ToInteger();
            if (width <= 0)
            {
                LoadedCOL.Width = -1;
            }
            else
            {
                LoadedCOL.Width = width;
            }

        }

        private void cmbAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (preventChange) return;
            if (LoadedCOL == null)
                return;

            // Only the Middle variants are written back. A TopLeft column becomes MiddleLeft once
            // the user picks index 0.
            if (cmbAlign.SelectedIndex == 0)
            {
                LoadedCOL.Align = DataGridViewContentAlignment.MiddleLeft;
            }
            else if (cmbAlign.SelectedIndex == 1)
            {
                LoadedCOL.Align = DataGridViewContentAlignment.MiddleCenter;
            }
            else if (cmbAlign.SelectedIndex == 2)
            {
                LoadedCOL.Align = DataGridViewContentAlignment.MiddleRight;
            }

        }

        /// <summary>
        /// 사용된 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataGridFieldSettingSimple));
            this.chkList = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnDefault = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnApply = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnDeSelAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSelAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.grpMore = new System.Windows.Forms.GroupBox();
            this.cmbAlign = new System.Windows.Forms.ComboBox();
            this.txtField = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.labelEx23 = new sydetro.Win.Tool.UI.LabelEx2();
            this.labelEx22 = new sydetro.Win.Tool.UI.LabelEx2();
            this.txtDisp = new System.Windows.Forms.TextBox();
            this.labelEx21 = new sydetro.Win.Tool.UI.LabelEx2();
            this.lblTime2 = new sydetro.Win.Tool.UI.LabelEx2();
            this.groupBox1.SuspendLayout();
            this.grpMore.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkList
            // 
            this.chkList.CheckOnClick = true;
            this.chkList.FormattingEnabled = true;
            resources.ApplyResources(this.chkList, "chkList");
            this.chkList.Name = "chkList";
            this.chkList.SelectedIndexChanged += new System.EventHandler(this.chkList_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnDefault);
            this.groupBox1.Controls.Add(this.btnApply);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnDeSelAll
            // 
            this.btnDeSelAll.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnDeSelAll, "btnDeSelAll");
            this.btnDeSelAll.Name = "btnDeSelAll";
            this.btnDeSelAll.UseVisualStyleBackColor = true;
            this.btnDeSelAll.Click += new System.EventHandler(this.btnDeSelAll_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnSelAll, "btnSelAll");
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // grpMore
            // 
            this.grpMore.Controls.Add(this.cmbAlign);
            this.grpMore.Controls.Add(this.txtField);
            this.grpMore.Controls.Add(this.txtWidth);
            this.grpMore.Controls.Add(this.labelEx23);
            this.grpMore.Controls.Add(this.labelEx22);
            this.grpMore.Controls.Add(this.txtDisp);
            this.grpMore.Controls.Add(this.labelEx21);
            this.grpMore.Controls.Add(this.lblTime2);
            resources.ApplyResources(this.grpMore, "grpMore");
            this.grpMore.Name = "grpMore";
            this.grpMore.TabStop = false;
            // 
            // cmbAlign
            // 
            this.cmbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlign.FormattingEnabled = true;
            this.cmbAlign.Items.AddRange(new object[] {
            resources.GetString("cmbAlign.Items"),
            resources.GetString("cmbAlign.Items1"),
            resources.GetString("cmbAlign.Items2")});
            resources.ApplyResources(this.cmbAlign, "cmbAlign");
            this.cmbAlign.Name = "cmbAlign";
            this.cmbAlign.SelectedIndexChanged += new System.EventHandler(this.cmbAlign_SelectedIndexChanged);
            // 
            // txtField
            // 
            resources.ApplyResources(this.txtField, "txtField");
            this.txtField.Name = "txtField";
            this.txtField.ReadOnly = true;
            // 
            // txtWidth
            // 
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // labelEx23
            // 
            this.labelEx23.BackColor = System.Drawing.Color.Cornsilk;
            this.labelEx23.BorderColor1 = System.Drawing.Color.White;
            this.labelEx23.BorderColor2 = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelEx23, "labelEx23");
            this.labelEx23.ForeColor = System.Drawing.Color.Black;
            this.labelEx23.LabelText = "align";
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.ShadowColor = System.Drawing.Color.Black;
            this.labelEx23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx23.TextValue = "align";
            this.labelEx23.UseShadow = false;
            // 
            // labelEx22
            // 
            this.labelEx22.BackColor = System.Drawing.Color.Cornsilk;
            this.labelEx22.BorderColor1 = System.Drawing.Color.White;
            this.labelEx22.BorderColor2 = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelEx22, "labelEx22");
            this.labelEx22.ForeColor = System.Drawing.Color.Black;
            this.labelEx22.LabelText = "width";
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.ShadowColor = System.Drawing.Color.Black;
            this.labelEx22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx22.TextValue = "width";
            this.labelEx22.UseShadow = false;
            // 
            // txtDisp
            // 
            resources.ApplyResources(this.txtDisp, "txtDisp");
            this.txtDisp.Name = "txtDisp";
            this.txtDisp.TextChanged += new System.EventHandler(this.txtDisp_TextChanged);
            // 
            // labelEx21
            // 
            this.labelEx21.BackColor = System.Drawing.Color.Cornsilk;
            this.labelEx21.BorderColor1 = System.Drawing.Color.White;
            this.labelEx21.BorderColor2 = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelEx21, "labelEx21");
            this.labelEx21.ForeColor = System.Drawing.Color.Black;
            this.labelEx21.LabelText = "Display";
            this.labelEx21.Name = "labelEx21";
            this.labelEx21.ShadowColor = System.Drawing.Color.Black;
            this.labelEx21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx21.TextValue = "Display";
            this.labelEx21.UseShadow = false;
            // 
            // lblTime2
            // 
            this.lblTime2.BackColor = System.Drawing.Color.Cornsilk;
            this.lblTime2.BorderColor1 = System.Drawing.Color.White;
            this.lblTime2.BorderColor2 = System.Drawing.Color.Silver;
            resources.ApplyResources(this.lblTime2, "lblTime2");
            this.lblTime2.ForeColor = System.Drawing.Color.Black;
            this.lblTime2.LabelText = "Field";
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.ShadowColor = System.Drawing.Color.Black;
            this.lblTime2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTime2.TextValue = "Field";
            this.lblTime2.UseShadow = false;
            // 
            // FrmDataGridFieldSettingSimple
            // 
            this.AcceptButton = this.btnApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpMore);
            this.Controls.Add(this.btnDeSelAll);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelAll);
            this.Controls.Add(this.chkList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmDataGridFieldSettingSimple";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDataGridFieldSettingSimple_FormClosing);
            this.Load += new System.EventHandler(this.FrmDataGridFieldSettingSimple_Load);
            this.Shown += new System.EventHandler(this.FrmDataGridFieldSettingSimple_Shown);
            this.groupBox1.ResumeLayout(false);
            this.grpMore.ResumeLayout(false);
            this.grpMore.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
    

}
