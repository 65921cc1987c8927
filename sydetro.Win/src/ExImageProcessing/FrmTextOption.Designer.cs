namespace ExImageProcessing
{
    partial class FrmTextOption
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTextOption));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.PanBottom = new System.Windows.Forms.GroupBox();
            this.btnOk = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnCancel = new sydetro.Win.Tool.UI.ButtonEx();
            this.TopLine1 = new System.Windows.Forms.Panel();
            this.title_font = new sydetro.Win.Tool.UI.LabelEx();
            this.lblFont = new sydetro.Win.Tool.UI.TextBoxEx();
            this.btnFont = new sydetro.Win.Tool.UI.ButtonEx();
            this.labelEx3 = new sydetro.Win.Tool.UI.LabelEx();
            this.txtText = new System.Windows.Forms.TextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.txtColor = new sydetro.Win.Tool.UI.LabelEx();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Name = "PanHeader";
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
            this.lblTitle.ForeColor = System.Drawing.Color.Yellow;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.White;
            this.lblDesc.Name = "lblDesc";
            // 
            // PanBottom
            // 
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Controls.Add(this.btnOk);
            this.PanBottom.Controls.Add(this.btnCancel);
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.TabStop = false;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ButtonImage = global::sydetro.Win.Properties.Resources.btn_closes;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TopLine1
            // 
            resources.ApplyResources(this.TopLine1, "TopLine1");
            this.TopLine1.BackColor = System.Drawing.Color.Gainsboro;
            this.TopLine1.Name = "TopLine1";
            // 
            // title_font
            // 
            resources.ApplyResources(this.title_font, "title_font");
            this.title_font.BackColor = System.Drawing.Color.Transparent;
            this.title_font.ForeColor = System.Drawing.Color.Yellow;
            this.title_font.ImageBottomPixel = 1;
            this.title_font.ImageRightPixel = 1;
            this.title_font.Mode = sydetro.Type.LabelMode.Normal;
            this.title_font.Name = "title_font";
            // 
            // lblFont
            // 
            this.lblFont.AutoFocus = false;
            this.lblFont.AutoSelectAll = true;
            this.lblFont.AutoTextAlign = true;
            this.lblFont.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblFont, "lblFont");
            this.lblFont.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.lblFont.CalendarChecked = false;
            this.lblFont.CalendarShowCheck = false;
            this.lblFont.CheckNoData = "0";
            this.lblFont.CheckYesData = "1";
            this.lblFont.ComboBoxSelected = -1;
            this.lblFont.DataBackColor = System.Drawing.Color.White;
            this.lblFont.DataType = typeof(string);
            this.lblFont.Default = "";
            this.lblFont.DoubleBuffering = false;
            this.lblFont.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.lblFont.Error = false;
            this.lblFont.FocusAble = false;
            this.lblFont.HeaderBack = null;
            this.lblFont.HeaderBack_Disable = null;
            this.lblFont.HeaderBack_Enter = null;
            this.lblFont.HeaderBack_Error = null;
            this.lblFont.HeaderBack_NotMust = null;
            this.lblFont.HeaderBack_ReadOnly = null;
            this.lblFont.HeaderColor = System.Drawing.Color.White;
            this.lblFont.HeaderColor_Disable = System.Drawing.Color.White;
            this.lblFont.HeaderColor_Enter = System.Drawing.Color.White;
            this.lblFont.HeaderColor_Error = System.Drawing.Color.White;
            this.lblFont.HeaderColor_NotMust = System.Drawing.Color.White;
            this.lblFont.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.lblFont.HeaderFont = null;
            this.lblFont.HeaderSpace = 5;
            this.lblFont.HeaderVisible = true;
            this.lblFont.HeaderWidth = 80;
            this.lblFont.ListData = null;
            this.lblFont.Mask = "";
            this.lblFont.MaxLength = 32767;
            this.lblFont.Multiline = false;
            this.lblFont.MustInput = false;
            this.lblFont.Name = "lblFont";
            this.lblFont.NumberMask = "";
            this.lblFont.PrintBackColor = System.Drawing.SystemColors.Control;
            this.lblFont.PrintLike = false;
            this.lblFont.ReadOnly = sydetro.Type.ReadOnlyMode.Disable;
            this.lblFont.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.lblFont.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.lblFont.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lblFont.TextBoxLeftAdj = 0;
            this.lblFont.TextBoxTopAdj = 0;
            this.lblFont.TextInputMode = sydetro.Type.InputMode.All;
            this.lblFont.TextMargin = 5;
            this.lblFont.UseCalendar = true;
            // 
            // btnFont
            // 
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Name = "btnFont";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // labelEx3
            // 
            resources.ApplyResources(this.labelEx3, "labelEx3");
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.ForeColor = System.Drawing.Color.Yellow;
            this.labelEx3.ImageBottomPixel = 1;
            this.labelEx3.ImageRightPixel = 1;
            this.labelEx3.Mode = sydetro.Type.LabelMode.Normal;
            this.labelEx3.Name = "labelEx3";
            // 
            // txtText
            // 
            resources.ApplyResources(this.txtText, "txtText");
            this.txtText.Name = "txtText";
            // 
            // txtColor
            // 
            resources.ApplyResources(this.txtColor, "txtColor");
            this.txtColor.ImageBottomPixel = 1;
            this.txtColor.ImageRightPixel = 1;
            this.txtColor.Mode = sydetro.Type.LabelMode.Normal;
            this.txtColor.Name = "txtColor";
            this.txtColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtColor_MouseDoubleClick_1);
            // 
            // FrmTextOption
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.title_font);
            this.Controls.Add(this.TopLine1);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.PanHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmTextOption";
            this.Load += new System.EventHandler(this.FrmTextOption_Load);
            this.Shown += new System.EventHandler(this.FrmTextOption_Shown);
            this.Resize += new System.EventHandler(this.FrmTextOption_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
