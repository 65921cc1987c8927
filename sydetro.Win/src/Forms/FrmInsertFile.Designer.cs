namespace sydetro.Win.Forms
{
    partial class FrmInsertFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInsertFile));
            this.btnCancel = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnApply = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnFile = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblFile = new sydetro.Win.Tool.UI.TextBoxEx();
            this.title_font = new sydetro.Win.Tool.UI.LabelEx();
            this.labelEx1 = new sydetro.Win.Tool.UI.LabelEx();
            this.txtTitle = new sydetro.Win.Tool.UI.TextBoxEx();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnCancel.ButtonImage = global::sydetro.Win.Properties.Resources.btn_cancel;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnApply.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnFile
            // 
            resources.ApplyResources(this.btnFile, "btnFile");
            this.btnFile.Name = "btnFile";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // lblFile
            // 
            this.lblFile.AutoFocus = false;
            this.lblFile.AutoSelectAll = true;
            this.lblFile.AutoTextAlign = true;
            this.lblFile.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.lblFile.CalendarChecked = false;
            this.lblFile.CalendarShowCheck = false;
            this.lblFile.CheckNoData = "0";
            this.lblFile.CheckYesData = "1";
            this.lblFile.ComboBoxSelected = -1;
            this.lblFile.DataBackColor = System.Drawing.Color.White;
            this.lblFile.DataType = typeof(string);
            this.lblFile.Default = "";
            this.lblFile.DoubleBuffering = false;
            this.lblFile.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.lblFile.Error = false;
            this.lblFile.FocusAble = false;
            this.lblFile.HeaderBack = null;
            this.lblFile.HeaderBack_Disable = null;
            this.lblFile.HeaderBack_Enter = null;
            this.lblFile.HeaderBack_Error = null;
            this.lblFile.HeaderBack_NotMust = null;
            this.lblFile.HeaderBack_ReadOnly = null;
            this.lblFile.HeaderColor = System.Drawing.Color.White;
            this.lblFile.HeaderColor_Disable = System.Drawing.Color.White;
            this.lblFile.HeaderColor_Enter = System.Drawing.Color.White;
            this.lblFile.HeaderColor_Error = System.Drawing.Color.White;
            this.lblFile.HeaderColor_NotMust = System.Drawing.Color.White;
            this.lblFile.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.lblFile.HeaderFont = null;
            this.lblFile.HeaderSpace = 5;
            this.lblFile.HeaderVisible = true;
            this.lblFile.HeaderWidth = 80;
            this.lblFile.ListData = null;
            this.lblFile.Mask = "";
            this.lblFile.MaxLength = 32767;
            this.lblFile.Multiline = false;
            this.lblFile.MustInput = false;
            this.lblFile.Name = "lblFile";
            this.lblFile.NumberMask = "";
            this.lblFile.PrintBackColor = System.Drawing.SystemColors.Control;
            this.lblFile.PrintLike = false;
            this.lblFile.ReadOnly = sydetro.Type.ReadOnlyMode.ReadOnly;
            this.lblFile.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.lblFile.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.lblFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lblFile.TextBoxLeftAdj = 0;
            this.lblFile.TextBoxTopAdj = 0;
            this.lblFile.TextInputMode = sydetro.Type.InputMode.All;
            this.lblFile.TextMargin = 5;
            this.lblFile.UseCalendar = true;
            this.lblFile.TextChange += new System.EventHandler(this.lblFile_TextChange);
            // 
            // title_font
            // 
            this.title_font.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.title_font, "title_font");
            this.title_font.ForeColor = System.Drawing.Color.Yellow;
            this.title_font.ImageBottomPixel = 1;
            this.title_font.ImageRightPixel = 1;
            this.title_font.Mode = sydetro.Type.LabelMode.Title;
            this.title_font.Name = "title_font";
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelEx1, "labelEx1");
            this.labelEx1.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx1.ImageBottomPixel = 1;
            this.labelEx1.ImageRightPixel = 1;
            this.labelEx1.Mode = sydetro.Type.LabelMode.Title;
            this.labelEx1.Name = "labelEx1";
            // 
            // txtTitle
            // 
            this.txtTitle.AutoFocus = false;
            this.txtTitle.AutoSelectAll = true;
            this.txtTitle.AutoTextAlign = true;
            this.txtTitle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtTitle.CalendarChecked = false;
            this.txtTitle.CalendarShowCheck = false;
            this.txtTitle.CheckNoData = "0";
            this.txtTitle.CheckYesData = "1";
            this.txtTitle.ComboBoxSelected = -1;
            this.txtTitle.DataBackColor = System.Drawing.Color.White;
            this.txtTitle.DataType = typeof(string);
            this.txtTitle.Default = "";
            this.txtTitle.DoubleBuffering = false;
            this.txtTitle.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txtTitle.Error = false;
            this.txtTitle.FocusAble = false;
            this.txtTitle.HeaderBack = null;
            this.txtTitle.HeaderBack_Disable = null;
            this.txtTitle.HeaderBack_Enter = null;
            this.txtTitle.HeaderBack_Error = null;
            this.txtTitle.HeaderBack_NotMust = null;
            this.txtTitle.HeaderBack_ReadOnly = null;
            this.txtTitle.HeaderColor = System.Drawing.Color.White;
            this.txtTitle.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtTitle.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtTitle.HeaderColor_Error = System.Drawing.Color.White;
            this.txtTitle.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtTitle.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtTitle.HeaderFont = null;
            this.txtTitle.HeaderSpace = 5;
            this.txtTitle.HeaderVisible = true;
            this.txtTitle.HeaderWidth = 80;
            this.txtTitle.ListData = null;
            this.txtTitle.Mask = "";
            this.txtTitle.MaxLength = 32767;
            this.txtTitle.Multiline = false;
            this.txtTitle.MustInput = false;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.NumberMask = "";
            this.txtTitle.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtTitle.PrintLike = false;
            this.txtTitle.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtTitle.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTitle.TextBoxLeftAdj = 0;
            this.txtTitle.TextBoxTopAdj = 0;
            this.txtTitle.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txtTitle.TextMargin = 5;
            this.txtTitle.UseCalendar = true;
            this.txtTitle.TextChange += new System.EventHandler(this.txtTitle_TextChange);
            // 
            // FrmInsertFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.title_font);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.MaximizeBox = false;
            this.Name = "FrmInsertFile";
            this.Load += new System.EventHandler(this.FrmInsertFile_Load);
            this.ResumeLayout(false);
        }

        private sydetro.Win.Tool.UI.ButtonEx btnCancel;
        private sydetro.Win.Tool.UI.ButtonEx btnApply;
        private sydetro.Win.Tool.UI.ButtonEx btnFile;
        public sydetro.Win.Tool.UI.TextBoxEx lblFile;
        private sydetro.Win.Tool.UI.LabelEx title_font;
        private sydetro.Win.Tool.UI.LabelEx labelEx1;
        public sydetro.Win.Tool.UI.TextBoxEx txtTitle;
    }
}
