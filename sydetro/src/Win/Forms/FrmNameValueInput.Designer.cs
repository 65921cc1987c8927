namespace sydetro.Win.Forms
{
    partial class FrmNameValueInput
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.GroupBox grpTop;
        private System.Windows.Forms.Panel PanBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Button btnOK;
        private sydetro.Win.Tool.UI.TextBoxEx txtInputName;
        private sydetro.Win.Tool.UI.TextBoxEx txtInputValue;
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNameValueInput));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.grpTop = new System.Windows.Forms.GroupBox();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblLine = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtInputName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.txtInputValue = new sydetro.Win.Tool.UI.TextBoxEx();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.PanHeader, "PanHeader");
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
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            // 
            // grpTop
            // 
            resources.ApplyResources(this.grpTop, "grpTop");
            this.grpTop.Name = "grpTop";
            this.grpTop.TabStop = false;
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.btnClose);
            this.PanBottom.Controls.Add(this.lblLine);
            this.PanBottom.Controls.Add(this.btnOK);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.lblLine, "lblLine");
            this.lblLine.Name = "lblLine";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtInputName
            // 
            this.txtInputName.AutoFocus = false;
            this.txtInputName.AutoSelectAll = true;
            this.txtInputName.AutoTextAlign = true;
            this.txtInputName.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtInputName, "txtInputName");
            this.txtInputName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtInputName.CalendarChecked = false;
            this.txtInputName.CalendarShowCheck = false;
            this.txtInputName.CheckNoData = "0";
            this.txtInputName.CheckYesData = "1";
            this.txtInputName.ComboBoxSelected = -1;
            this.txtInputName.DataBackColor = System.Drawing.Color.White;
            this.txtInputName.DataType = typeof(string);
            this.txtInputName.Default = "";
            this.txtInputName.DoubleBuffering = false;
            this.txtInputName.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txtInputName.Error = false;
            this.txtInputName.FocusAble = false;
            this.txtInputName.FormatString = "";
            this.txtInputName.HeaderBack = global::sydetro.Properties.Resources.itembg_long;
            this.txtInputName.HeaderBack_Disable = global::sydetro.Properties.Resources.btn_backlong;
            this.txtInputName.HeaderBack_Enter = global::sydetro.Properties.Resources.itembg_long2;
            this.txtInputName.HeaderBack_Error = null;
            this.txtInputName.HeaderBack_NotMust = null;
            this.txtInputName.HeaderBack_ReadOnly = null;
            this.txtInputName.HeaderColor = System.Drawing.Color.White;
            this.txtInputName.HeaderColor_Disable = System.Drawing.Color.Gray;
            this.txtInputName.HeaderColor_Enter = System.Drawing.Color.Yellow;
            this.txtInputName.HeaderColor_Error = System.Drawing.Color.Red;
            this.txtInputName.HeaderColor_NotMust = System.Drawing.Color.Black;
            this.txtInputName.HeaderColor_ReadOnly = System.Drawing.Color.Gray;
            this.txtInputName.HeaderFont = null;
            this.txtInputName.HeaderSpace = 5;
            this.txtInputName.HeaderVisible = true;
            this.txtInputName.HeaderWidth = 120;
            this.txtInputName.ListData = null;
            this.txtInputName.Mask = "";
            this.txtInputName.MaxLength = 32767;
            this.txtInputName.Multiline = false;
            this.txtInputName.MustInput = true;
            this.txtInputName.Name = "txtInputName";
            this.txtInputName.NumberArea = null;
            this.txtInputName.NumberMask = "";
            this.txtInputName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtInputName.PrintLike = false;
            this.txtInputName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtInputName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtInputName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtInputName.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtInputName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInputName.TextBoxLeftAdj = 0;
            this.txtInputName.TextBoxTopAdj = 0;
            this.txtInputName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txtInputName.TextMargin = 5;
            this.txtInputName.UseCalendar = true;
            this.txtInputName.TextChange += new System.EventHandler(this.txtInput_TextChange);
            this.txtInputName.EnterKeyUp += new System.Windows.Forms.KeyEventHandler(this.txtInput_EnterKeyUp);
            // 
            // txtInputValue
            // 
            this.txtInputValue.AutoFocus = false;
            this.txtInputValue.AutoSelectAll = true;
            this.txtInputValue.AutoTextAlign = true;
            this.txtInputValue.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtInputValue, "txtInputValue");
            this.txtInputValue.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtInputValue.CalendarChecked = false;
            this.txtInputValue.CalendarShowCheck = false;
            this.txtInputValue.CheckNoData = "0";
            this.txtInputValue.CheckYesData = "1";
            this.txtInputValue.ComboBoxSelected = -1;
            this.txtInputValue.DataBackColor = System.Drawing.Color.White;
            this.txtInputValue.DataType = typeof(string);
            this.txtInputValue.Default = "";
            this.txtInputValue.DoubleBuffering = false;
            this.txtInputValue.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txtInputValue.Error = false;
            this.txtInputValue.FocusAble = false;
            this.txtInputValue.FormatString = "";
            this.txtInputValue.HeaderBack = global::sydetro.Properties.Resources.itembg_long;
            this.txtInputValue.HeaderBack_Disable = global::sydetro.Properties.Resources.btn_backlong;
            this.txtInputValue.HeaderBack_Enter = global::sydetro.Properties.Resources.itembg_long2;
            this.txtInputValue.HeaderBack_Error = null;
            this.txtInputValue.HeaderBack_NotMust = null;
            this.txtInputValue.HeaderBack_ReadOnly = null;
            this.txtInputValue.HeaderColor = System.Drawing.Color.White;
            this.txtInputValue.HeaderColor_Disable = System.Drawing.Color.Gray;
            this.txtInputValue.HeaderColor_Enter = System.Drawing.Color.Yellow;
            this.txtInputValue.HeaderColor_Error = System.Drawing.Color.Red;
            this.txtInputValue.HeaderColor_NotMust = System.Drawing.Color.Black;
            this.txtInputValue.HeaderColor_ReadOnly = System.Drawing.Color.Gray;
            this.txtInputValue.HeaderFont = null;
            this.txtInputValue.HeaderSpace = 5;
            this.txtInputValue.HeaderVisible = true;
            this.txtInputValue.HeaderWidth = 120;
            this.txtInputValue.ListData = null;
            this.txtInputValue.Mask = "";
            this.txtInputValue.MaxLength = 32767;
            this.txtInputValue.Multiline = false;
            this.txtInputValue.MustInput = true;
            this.txtInputValue.Name = "txtInputValue";
            this.txtInputValue.NumberArea = null;
            this.txtInputValue.NumberMask = "";
            this.txtInputValue.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtInputValue.PrintLike = false;
            this.txtInputValue.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtInputValue.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtInputValue.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtInputValue.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtInputValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInputValue.TextBoxLeftAdj = 0;
            this.txtInputValue.TextBoxTopAdj = 0;
            this.txtInputValue.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txtInputValue.TextMargin = 5;
            this.txtInputValue.UseCalendar = true;
            // 
            // FrmNameValueInput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.txtInputValue);
            this.Controls.Add(this.txtInputName);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.grpTop);
            this.Controls.Add(this.PanBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmNameValueInput";
            this.Load += new System.EventHandler(this.FrmNameValueInput_Load);
            this.Shown += new System.EventHandler(this.FrmNameValueInput_Shown);
            this.Resize += new System.EventHandler(this.FrmNameValueInput_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
