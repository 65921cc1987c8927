/*
 * Shows an object, DataRow or DataRowView in a PropertyGrid. When a list of TextBoxExSimple
 * entries is given, it also shows a bottom panel with a formatted text box and a description for
 * the selected property. Each constructor stores one source, and Load picks what the grid
 * displays. The two grid events match the selected or changed property label against each entry's
 * Field to configure textBoxEx1 and lblDesc. ClearTextboxEx resets and hides both when no entry
 * matches.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using sydetro;
using sydetro.Win.Tool.UI;
using sydetro.Type;

namespace sydetro.Win.Forms
{
    /// <summary>
    /// FrmDataPropertyView에 대한 요약 설명입니다.
    /// </summary>
    public class FrmDataPropertyView : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private PanelEx PanBottom;
        private Label lblDesc;
        private TextBoxEx textBoxEx1;
        public DataRow source = null;
        public DataRowView sourcev = null;
        public List<TextBoxExSimple> PropertyData = null;
        public Object EtcData = null;
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The row constructors store their source before InitializeComponent and leave
        /// PropertyData null, so the bottom panel stays hidden.
        /// </summary>
        public FrmDataPropertyView(DataRow _source)
        {
            source = _source;
            InitializeComponent();
        }

        public FrmDataPropertyView(DataRowView _sourcev)
        {
            sourcev = _sourcev;
            InitializeComponent();
        }

        /// <summary>
        /// An empty Title keeps the designer caption. The sort order applies to the grid at once,
        /// while _Data is only handed to the grid when Load runs.
        /// </summary>
        public FrmDataPropertyView(Object _Data, string Title = "", PropertySort sorting = PropertySort.CategorizedAlphabetical
            , List<TextBoxExSimple> _PropertyData = null)
        {
            InitializeComponent();
            if (Title != "") this.Text = Title;
            PropertyData = _PropertyData;
            propertyGrid1.PropertySort = sorting;
            EtcData = _Data;
        }

        private void FrmDataPropertyView_Load(object sender, System.EventArgs e)
        {
            // The bottom panel is shown only when entries were supplied, and it starts cleared
            // until a property is selected.
            if (PropertyData != null)
            {
                ClearTextboxEx();
                PanBottom.Visible = true;
            }

            propertyGrid1.Dock = DockStyle.Fill;
            propertyGrid1.Visible = true;

            // Display priority is EtcData, then source, then sourcev; if all three are null, the
            // grid is given null.
            if (EtcData != null)
            {                
                propertyGrid1.SelectedObject = EtcData;
            }
            else {
                if (source != null)
                {
                    propertyGrid1.SelectedObject = source;
                }
                else {
                    propertyGrid1.SelectedObject = sourcev;
                }
            }
            FrmDataPropertyView_Resize(null, null);
        }

        /// <summary>
        /// Stretches the text box and label to the client width minus their left margin on both
        /// sides, and gives the header a third of the width. With a 356 px client and Left 13, the
        /// box becomes 330 px wide and the header 118 px (356 / 3, truncated).
        /// </summary>
        private void FrmDataPropertyView_Resize(object sender, System.EventArgs e)
        {
            Rectangle rect = ClientRectangle;
            textBoxEx1.Width = rect.Width - textBoxEx1.Left * 2;
            lblDesc.Width = rect.Width - lblDesc.Left * 2;
            textBoxEx1.HeaderWidth = (int)((float)rect.Width / 3f);
        }

        private void ClearTextboxEx()
        {
            textBoxEx1.HeaderVisible = false;
            textBoxEx1.HeaderText = "";
            textBoxEx1.Unit = "";
            textBoxEx1.ReadOnly = ReadOnlyMode.False;
            textBoxEx1.TextInputMode = InputMode.STRING;
            textBoxEx1.RefreshAll();
            textBoxEx1.Text = "";
            textBoxEx1.Visible = false;

            lblDesc.Visible = false;
        }
        /// <summary>
        /// Compares the new item's label with each entry's Field after ToTrimLower on both. The
        /// first match configures textBoxEx1 from that entry, shows its description and the item's
        /// value, then returns. With no list or no match, the box and label are cleared and hidden.
        /// </summary>
        private void propertyGrid1_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            if (PropertyData != null)
            {
                string field = e.NewSelection.Label.ToTrimLower();
                for (int i = 0; i < PropertyData.Count; i++)
                {
                    TextBoxExSimple re = PropertyData[i];
                    if (re.Field.ToTrimLower() == field)
                    {
                        re.SetTextBoxEx(textBoxEx1);
                        lblDesc.Text = re.DescText;
                        textBoxEx1.RefreshAll();
                        textBoxEx1.Text = e.NewSelection.Value.ToTrim("");
                        textBoxEx1.Visible = true;

                        lblDesc.Visible = true;
                        return;
                    }
                }
            }
            ClearTextboxEx();
        }

        /// <summary>
        /// After an edit, refreshes the matching entry's text box so it shows the new value. Unlike
        /// selection, it leaves visibility unchanged and does nothing when no entry matches.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(Object s, PropertyValueChangedEventArgs e)
        {
            if (PropertyData != null)
            {
                string field = e.ChangedItem.Label.ToTrimLower();
                for (int i = 0; i < PropertyData.Count; i++)
                {
                    TextBoxExSimple re = PropertyData[i];
                    if (re.Field.ToTrimLower() == field)
                    {
                        re.SetTextBoxEx(textBoxEx1);
                        lblDesc.Text = re.DescText;
                        textBoxEx1.RefreshAll();
                        textBoxEx1.Text = e.ChangedItem.Value.ToTrim("");
                        return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataPropertyView));
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.PanBottom = new sydetro.Win.Tool.UI.PanelEx();
            this.textBoxEx1 = new sydetro.Win.Tool.UI.TextBoxEx();
            this.lblDesc = new System.Windows.Forms.Label();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(356, 444);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            this.propertyGrid1.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGrid1_SelectedGridItemChanged);
            // 
            // PanBottom
            // 
            this.PanBottom.BorderColorBottom = System.Drawing.Color.Silver;
            this.PanBottom.BorderColorLeft = System.Drawing.Color.Gainsboro;
            this.PanBottom.BorderColorRight = System.Drawing.Color.Silver;
            this.PanBottom.BorderColorTop = System.Drawing.Color.Gainsboro;
            this.PanBottom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanBottom.BorderSize = new System.Windows.Forms.Padding(1);
            this.PanBottom.Controls.Add(this.textBoxEx1);
            this.PanBottom.Controls.Add(this.lblDesc);
            this.PanBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanBottom.DoubleBuffering = true;
            this.PanBottom.Effect = sydetro.Type.ImageEffect.None;
            this.PanBottom.FocusAble = false;
            this.PanBottom.HueRotateStep = 5;
            this.PanBottom.HueRotateTimer = 100;
            this.PanBottom.IgnoreSetFocus = false;
            this.PanBottom.ImageBack = null;
            this.PanBottom.ImageBottomPixel = 1;
            this.PanBottom.ImageFore = null;
            this.PanBottom.ImageLeftMargin = 0;
            this.PanBottom.ImageRightPixel = 1;
            this.PanBottom.ImageSizeFixed = false;
            this.PanBottom.ImageTopMargin = 0;
            this.PanBottom.Location = new System.Drawing.Point(0, 444);
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.PrintBackColor = System.Drawing.Color.White;
            this.PanBottom.PrintLike = false;
            this.PanBottom.RightUnderText = "";
            this.PanBottom.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanBottom.Size = new System.Drawing.Size(356, 90);
            this.PanBottom.TabIndex = 1;
            this.PanBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanBottom.UseAntialias = false;
            this.PanBottom.Visible = false;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.AutoFocus = false;
            this.textBoxEx1.AutoSelectAll = true;
            this.textBoxEx1.AutoTextAlign = true;
            this.textBoxEx1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxEx1.BorderColorBottom = System.Drawing.Color.Empty;
            this.textBoxEx1.BorderColorLeft = System.Drawing.Color.Empty;
            this.textBoxEx1.BorderColorRight = System.Drawing.Color.Empty;
            this.textBoxEx1.BorderColorTop = System.Drawing.Color.Empty;
            this.textBoxEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.textBoxEx1.BorderSize = new System.Windows.Forms.Padding(0);
            this.textBoxEx1.CalendarChecked = false;
            this.textBoxEx1.CalendarShowCheck = false;
            this.textBoxEx1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textBoxEx1.CheckNoData = "0";
            this.textBoxEx1.CheckNoDisplay = "아니오";
            this.textBoxEx1.CheckYesData = "1";
            this.textBoxEx1.CheckYesDisplay = "예";
            this.textBoxEx1.Colors = System.Drawing.SystemColors.Desktop;
            this.textBoxEx1.ComboBoxSelected = -1;
            this.textBoxEx1.DataBackColor = System.Drawing.Color.White;
            this.textBoxEx1.DataType = typeof(string);
            this.textBoxEx1.Default = "";
            this.textBoxEx1.DescText = "";
            this.textBoxEx1.DoubleBuffering = false;
            this.textBoxEx1.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.textBoxEx1.Error = false;
            this.textBoxEx1.FocusAble = false;
            this.textBoxEx1.FocusShowToolTip = true;
            this.textBoxEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.textBoxEx1.HeaderBack = global::sydetro.Win.Properties.Resources.itembg_long;
            this.textBoxEx1.HeaderBack_Disable = null;
            this.textBoxEx1.HeaderBack_Enter = global::sydetro.Win.Properties.Resources.itembg_long3;
            this.textBoxEx1.HeaderBack_Error = null;
            this.textBoxEx1.HeaderBack_NotMust = null;
            this.textBoxEx1.HeaderBack_ReadOnly = global::sydetro.Win.Properties.Resources.itembg_long10;
            this.textBoxEx1.HeaderColor = System.Drawing.Color.White;
            this.textBoxEx1.HeaderColor_Disable = System.Drawing.Color.Gray;
            this.textBoxEx1.HeaderColor_Enter = System.Drawing.Color.Yellow;
            this.textBoxEx1.HeaderColor_Error = System.Drawing.Color.Red;
            this.textBoxEx1.HeaderColor_NotMust = System.Drawing.Color.Black;
            this.textBoxEx1.HeaderColor_ReadOnly = System.Drawing.Color.Black;
            this.textBoxEx1.HeaderFont = null;
            this.textBoxEx1.HeaderSpace = 5;
            this.textBoxEx1.HeaderText = "twetwet";
            this.textBoxEx1.HeaderVisible = true;
            this.textBoxEx1.HeaderWidth = 120;
            this.textBoxEx1.ListData = null;
            this.textBoxEx1.Location = new System.Drawing.Point(13, 9);
            this.textBoxEx1.Mask = "";
            this.textBoxEx1.MaxLength = 32767;
            this.textBoxEx1.Multiline = false;
            this.textBoxEx1.MustInput = false;
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.NumberMask = "";
            this.textBoxEx1.PrintBackColor = System.Drawing.SystemColors.Control;
            this.textBoxEx1.PrintLike = false;
            this.textBoxEx1.ReadOnly = sydetro.Type.ReadOnlyMode.False;
            this.textBoxEx1.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx1.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.textBoxEx1.Size = new System.Drawing.Size(332, 34);
            this.textBoxEx1.TabIndex = 193;
            this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxEx1.TextBoxLeftAdj = 0;
            this.textBoxEx1.TextBoxTopAdj = 0;
            this.textBoxEx1.TextInputMode = sydetro.Type.InputMode.STRING;
            this.textBoxEx1.TextMargin = 5;
            this.textBoxEx1.Unit = "";
            this.textBoxEx1.UseCalendar = true;
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.Ivory;
            this.lblDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDesc.Location = new System.Drawing.Point(13, 46);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(332, 34);
            this.lblDesc.TabIndex = 1;
            // 
            // FrmDataPropertyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(356, 534);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.PanBottom);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDataPropertyView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Property View Grid";
            this.Load += new System.EventHandler(this.FrmDataPropertyView_Load);
            this.Resize += new System.EventHandler(this.FrmDataPropertyView_Resize);
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
