namespace sydetro.Win.Forms
{
    partial class FrmBDEditorSelectedDate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.txtexSearchDateTimeType = new sydetro.Win.Tool.UI.TextBoxEx();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("나눔고딕", 11F);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(17, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 17);
            this.label2.TabIndex = 161;
            this.label2.Text = "End date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("나눔고딕", 11F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(17, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 17);
            this.label1.TabIndex = 162;
            this.label1.Text = "Start date";
            // 
            // dtEnd
            // 
            this.dtEnd.CalendarFont = new System.Drawing.Font("나눔고딕", 9F);
            this.dtEnd.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.dtEnd.Font = new System.Drawing.Font("나눔고딕", 10F);
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(106, 79);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(278, 23);
            this.dtEnd.TabIndex = 160;
            this.dtEnd.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // dtStart
            // 
            this.dtStart.CalendarFont = new System.Drawing.Font("나눔고딕", 9F);
            this.dtStart.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.dtStart.Font = new System.Drawing.Font("나눔고딕", 10F);
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(106, 50);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(278, 23);
            this.dtStart.TabIndex = 159;
            this.dtStart.Value = new System.DateTime(2015, 5, 16, 16, 10, 0, 0);
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackGroundDisableImage = null;
            this.btnSave.BackGroundImage = null;
            this.btnSave.BackGroundOverImage = null;
            this.btnSave.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnSave.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnSave.BorderColorRight = System.Drawing.Color.Empty;
            this.btnSave.BorderColorTop = System.Drawing.Color.Empty;
            this.btnSave.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnSave.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnSave.ButtonDisableImage = null;
            this.btnSave.ButtonImage = null;
            this.btnSave.ButtonOverImage = null;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.ImgWidth = 32;
            this.btnSave.LeftSpace = 0;
            this.btnSave.Location = new System.Drawing.Point(237, 109);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 30);
            this.btnSave.TabIndex = 164;
            this.btnSave.TopSpace = 0;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackGroundDisableImage = null;
            this.btnClose.BackGroundImage = null;
            this.btnClose.BackGroundOverImage = null;
            this.btnClose.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnClose.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnClose.BorderColorRight = System.Drawing.Color.Empty;
            this.btnClose.BorderColorTop = System.Drawing.Color.Empty;
            this.btnClose.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnClose.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnClose.ButtonDisableImage = null;
            this.btnClose.ButtonImage = null;
            this.btnClose.ButtonOverImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.ImgWidth = 32;
            this.btnClose.LeftSpace = 0;
            this.btnClose.Location = new System.Drawing.Point(316, 109);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 30);
            this.btnClose.TabIndex = 163;
            this.btnClose.TopSpace = 0;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtexSearchDateTimeType
            // 
            this.txtexSearchDateTimeType.AutoFocus = false;
            this.txtexSearchDateTimeType.AutoSelectAll = true;
            this.txtexSearchDateTimeType.AutoTextAlign = true;
            this.txtexSearchDateTimeType.BackColor = System.Drawing.Color.Transparent;
            this.txtexSearchDateTimeType.BorderColorBottom = System.Drawing.Color.Empty;
            this.txtexSearchDateTimeType.BorderColorLeft = System.Drawing.Color.Empty;
            this.txtexSearchDateTimeType.BorderColorRight = System.Drawing.Color.Empty;
            this.txtexSearchDateTimeType.BorderColorTop = System.Drawing.Color.Empty;
            this.txtexSearchDateTimeType.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtexSearchDateTimeType.BorderSize = new System.Windows.Forms.Padding(0);
            this.txtexSearchDateTimeType.CalendarChecked = false;
            this.txtexSearchDateTimeType.CalendarShowCheck = false;
            this.txtexSearchDateTimeType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtexSearchDateTimeType.CheckNoData = "0";
            this.txtexSearchDateTimeType.CheckNoDisplay = "No";
            this.txtexSearchDateTimeType.CheckYesData = "1";
            this.txtexSearchDateTimeType.CheckYesDisplay = "Yes";
            this.txtexSearchDateTimeType.Colors = System.Drawing.SystemColors.Desktop;
            this.txtexSearchDateTimeType.ComboBoxSelected = -1;
            this.txtexSearchDateTimeType.DataBackColor = System.Drawing.Color.White;
            this.txtexSearchDateTimeType.DataType = typeof(string);
            this.txtexSearchDateTimeType.Default = "";
            this.txtexSearchDateTimeType.DescText = "";
            this.txtexSearchDateTimeType.DoubleBuffering = true;
            this.txtexSearchDateTimeType.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txtexSearchDateTimeType.Error = false;
            this.txtexSearchDateTimeType.FileFilter = "All File|*.*";
            this.txtexSearchDateTimeType.FocusAble = true;
            this.txtexSearchDateTimeType.FocusShowToolTip = true;
            this.txtexSearchDateTimeType.Font = new System.Drawing.Font("나눔고딕", 10F);
            this.txtexSearchDateTimeType.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.txtexSearchDateTimeType.FormatString = "";
            this.txtexSearchDateTimeType.HeaderBack = null;
            this.txtexSearchDateTimeType.HeaderBack_Disable = null;
            this.txtexSearchDateTimeType.HeaderBack_Enter = null;
            this.txtexSearchDateTimeType.HeaderBack_Error = null;
            this.txtexSearchDateTimeType.HeaderBack_NotMust = null;
            this.txtexSearchDateTimeType.HeaderBack_ReadOnly = null;
            this.txtexSearchDateTimeType.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.txtexSearchDateTimeType.HeaderColor = System.Drawing.Color.Black;
            this.txtexSearchDateTimeType.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtexSearchDateTimeType.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtexSearchDateTimeType.HeaderColor_Error = System.Drawing.Color.White;
            this.txtexSearchDateTimeType.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtexSearchDateTimeType.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtexSearchDateTimeType.HeaderFont = null;
            this.txtexSearchDateTimeType.HeaderSpace = 5;
            this.txtexSearchDateTimeType.HeaderText = "";
            this.txtexSearchDateTimeType.HeaderVisible = true;
            this.txtexSearchDateTimeType.HeaderWidth = 90;
            this.txtexSearchDateTimeType.isNumberKeyDownDisable = false;
            this.txtexSearchDateTimeType.ListData = null;
            this.txtexSearchDateTimeType.Location = new System.Drawing.Point(12, 12);
            this.txtexSearchDateTimeType.Mask = "";
            this.txtexSearchDateTimeType.MaxLength = 32767;
            this.txtexSearchDateTimeType.MouseScroll = false;
            this.txtexSearchDateTimeType.Multiline = false;
            this.txtexSearchDateTimeType.MustInput = false;
            this.txtexSearchDateTimeType.Name = "txtexSearchDateTimeType";
            this.txtexSearchDateTimeType.NumberArea = null;
            this.txtexSearchDateTimeType.NumberMask = "";
            this.txtexSearchDateTimeType.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtexSearchDateTimeType.PrintLike = false;
            this.txtexSearchDateTimeType.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtexSearchDateTimeType.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtexSearchDateTimeType.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtexSearchDateTimeType.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtexSearchDateTimeType.SelectorFontNameShow = true;
            this.txtexSearchDateTimeType.Size = new System.Drawing.Size(372, 32);
            this.txtexSearchDateTimeType.TabIndex = 158;
            this.txtexSearchDateTimeType.TabStop = true;
            this.txtexSearchDateTimeType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtexSearchDateTimeType.TextBoxLeftAdj = 0;
            this.txtexSearchDateTimeType.TextBoxTopAdj = 0;
            this.txtexSearchDateTimeType.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txtexSearchDateTimeType.TextMargin = 5;
            this.txtexSearchDateTimeType.Unit = "";
            this.txtexSearchDateTimeType.UseCalendar = true;
            this.txtexSearchDateTimeType.UseManualPadding = false;
            // 
            // FrmBDEditorSelectedDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 141);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.txtexSearchDateTimeType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmBDEditorSelectedDate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private sydetro.Win.Tool.UI.TextBoxEx txtexSearchDateTimeType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DateTimePicker dtStart;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private sydetro.Win.Tool.UI.ButtonEx btnSave;
    }
}
