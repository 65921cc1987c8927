namespace sydetro.Win.Forms
{
  partial class FrmPwd
  {
    /// <summary> 
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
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
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPwd));
      this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
      this.btnOK = new sydetro.Win.Tool.UI.ButtonEx();
      this.PanBottom = new System.Windows.Forms.Panel();
      this.textBoxEx3 = new sydetro.Win.Tool.UI.TextBoxEx();
      this.textBoxEx2 = new sydetro.Win.Tool.UI.TextBoxEx();
      this.textBoxEx1 = new sydetro.Win.Tool.UI.TextBoxEx();
      this.PanHeader = new System.Windows.Forms.Panel();
      this.picIcon = new System.Windows.Forms.PictureBox();
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblDesc = new System.Windows.Forms.Label();
      this.lblItem1 = new sydetro.Win.Tool.UI.LabelEx();
      this.lblItem2 = new sydetro.Win.Tool.UI.LabelEx();
      this.lblItem3 = new sydetro.Win.Tool.UI.LabelEx();
      this.PanBottom.SuspendLayout();
      this.PanHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // btnClose
      // 
      this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
      this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_block;
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.Image = null;
      this.btnClose.Name = "btnClose";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnOK
      // 
      this.btnOK.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
      this.btnOK.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Image = null;
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // PanBottom
      // 
      this.PanBottom.Controls.Add(this.btnClose);
      this.PanBottom.Controls.Add(this.btnOK);
      resources.ApplyResources(this.PanBottom, "PanBottom");
      this.PanBottom.Name = "PanBottom";
      // 
      // textBoxEx3
      // 
      this.textBoxEx3.AutoFocus = false;
      this.textBoxEx3.AutoSelectAll = true;
      this.textBoxEx3.AutoTextAlign = true;
      this.textBoxEx3.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.textBoxEx3, "textBoxEx3");
      this.textBoxEx3.BorderSetType = sydetro.Type.PanelBorderSetType.Et_Unknown;
      this.textBoxEx3.CalendarChecked = false;
      this.textBoxEx3.CalendarShowCheck = false;
      this.textBoxEx3.CheckNoData = "0";
      this.textBoxEx3.CheckYesData = "1";
      this.textBoxEx3.ComboBoxSelected = -1;
      this.textBoxEx3.DataBackColor = System.Drawing.Color.White;
      this.textBoxEx3.DataType = typeof(string);
      this.textBoxEx3.Default = "";
      this.textBoxEx3.DoubleBuffering = true;
      this.textBoxEx3.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
      this.textBoxEx3.Error = false;
      this.textBoxEx3.FileFilter = "All File|*.*";
      this.textBoxEx3.FocusAble = true;
      this.textBoxEx3.FormatString = "";
      this.textBoxEx3.HeaderBack = null;
      this.textBoxEx3.HeaderBack_Disable = null;
      this.textBoxEx3.HeaderBack_Enter = null;
      this.textBoxEx3.HeaderBack_Error = null;
      this.textBoxEx3.HeaderBack_NotMust = null;
      this.textBoxEx3.HeaderBack_ReadOnly = null;
      this.textBoxEx3.HeaderColor = System.Drawing.Color.White;
      this.textBoxEx3.HeaderColor_Disable = System.Drawing.Color.White;
      this.textBoxEx3.HeaderColor_Enter = System.Drawing.Color.White;
      this.textBoxEx3.HeaderColor_Error = System.Drawing.Color.White;
      this.textBoxEx3.HeaderColor_NotMust = System.Drawing.Color.White;
      this.textBoxEx3.HeaderColor_ReadOnly = System.Drawing.Color.White;
      this.textBoxEx3.HeaderFont = null;
      this.textBoxEx3.HeaderSpace = 5;
      this.textBoxEx3.HeaderVisible = true;
      this.textBoxEx3.HeaderWidth = 80;
      this.textBoxEx3.ListData = null;
      this.textBoxEx3.Mask = "";
      this.textBoxEx3.MaxLength = 32767;
      this.textBoxEx3.Multiline = false;
      this.textBoxEx3.MustInput = false;
      this.textBoxEx3.Name = "textBoxEx3";
      this.textBoxEx3.NumberArea = null;
      this.textBoxEx3.NumberMask = "";
      this.textBoxEx3.PrintBackColor = System.Drawing.SystemColors.Control;
      this.textBoxEx3.PrintLike = false;
      this.textBoxEx3.ReadOnly = sydetro.Type.ReadOnlyMode.None;
      this.textBoxEx3.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
      this.textBoxEx3.ReadOnlyBorderColor = System.Drawing.Color.Silver;
      this.textBoxEx3.ReadOnlyColor = System.Drawing.SystemColors.Control;
      this.textBoxEx3.TabStop = true;
      this.textBoxEx3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.textBoxEx3.TextBoxLeftAdj = 0;
      this.textBoxEx3.TextBoxTopAdj = 0;
      this.textBoxEx3.TextInputMode = sydetro.Type.InputMode.Character;
      this.textBoxEx3.TextMargin = 5;
      this.textBoxEx3.UseCalendar = true;
      this.textBoxEx3.UseManualPadding = false;
      this.textBoxEx3.GetFocued += new System.EventHandler<sydetro.Win.Tool.UI.TextBoxEx.GetFocuedArgs>(this.textBoxEx1_GetFocued);
      this.textBoxEx3.LostFocued += new System.EventHandler<sydetro.Win.Tool.UI.TextBoxEx.LostFocuedArgs>(this.textBoxEx1_LostFocued);
      this.textBoxEx3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxEx3_KeyUp);
      // 
      // textBoxEx2
      // 
      this.textBoxEx2.AutoFocus = false;
      this.textBoxEx2.AutoSelectAll = true;
      this.textBoxEx2.AutoTextAlign = true;
      this.textBoxEx2.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.textBoxEx2, "textBoxEx2");
      this.textBoxEx2.BorderSetType = sydetro.Type.PanelBorderSetType.Et_Unknown;
      this.textBoxEx2.CalendarChecked = false;
      this.textBoxEx2.CalendarShowCheck = false;
      this.textBoxEx2.CheckNoData = "0";
      this.textBoxEx2.CheckYesData = "1";
      this.textBoxEx2.ComboBoxSelected = -1;
      this.textBoxEx2.DataBackColor = System.Drawing.Color.White;
      this.textBoxEx2.DataType = typeof(string);
      this.textBoxEx2.Default = "";
      this.textBoxEx2.DoubleBuffering = true;
      this.textBoxEx2.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
      this.textBoxEx2.Error = false;
      this.textBoxEx2.FileFilter = "All File|*.*";
      this.textBoxEx2.FocusAble = true;
      this.textBoxEx2.FormatString = "";
      this.textBoxEx2.HeaderBack = null;
      this.textBoxEx2.HeaderBack_Disable = null;
      this.textBoxEx2.HeaderBack_Enter = null;
      this.textBoxEx2.HeaderBack_Error = null;
      this.textBoxEx2.HeaderBack_NotMust = null;
      this.textBoxEx2.HeaderBack_ReadOnly = null;
      this.textBoxEx2.HeaderColor = System.Drawing.Color.White;
      this.textBoxEx2.HeaderColor_Disable = System.Drawing.Color.White;
      this.textBoxEx2.HeaderColor_Enter = System.Drawing.Color.White;
      this.textBoxEx2.HeaderColor_Error = System.Drawing.Color.White;
      this.textBoxEx2.HeaderColor_NotMust = System.Drawing.Color.White;
      this.textBoxEx2.HeaderColor_ReadOnly = System.Drawing.Color.White;
      this.textBoxEx2.HeaderFont = null;
      this.textBoxEx2.HeaderSpace = 5;
      this.textBoxEx2.HeaderVisible = true;
      this.textBoxEx2.HeaderWidth = 80;
      this.textBoxEx2.ListData = null;
      this.textBoxEx2.Mask = "";
      this.textBoxEx2.MaxLength = 32767;
      this.textBoxEx2.Multiline = false;
      this.textBoxEx2.MustInput = false;
      this.textBoxEx2.Name = "textBoxEx2";
      this.textBoxEx2.NumberArea = null;
      this.textBoxEx2.NumberMask = "";
      this.textBoxEx2.PrintBackColor = System.Drawing.SystemColors.Control;
      this.textBoxEx2.PrintLike = false;
      this.textBoxEx2.ReadOnly = sydetro.Type.ReadOnlyMode.None;
      this.textBoxEx2.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
      this.textBoxEx2.ReadOnlyBorderColor = System.Drawing.Color.Silver;
      this.textBoxEx2.ReadOnlyColor = System.Drawing.SystemColors.Control;
      this.textBoxEx2.TabStop = true;
      this.textBoxEx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.textBoxEx2.TextBoxLeftAdj = 0;
      this.textBoxEx2.TextBoxTopAdj = 0;
      this.textBoxEx2.TextInputMode = sydetro.Type.InputMode.Character;
      this.textBoxEx2.TextMargin = 5;
      this.textBoxEx2.UseCalendar = true;
      this.textBoxEx2.UseManualPadding = false;
      this.textBoxEx2.GetFocued += new System.EventHandler<sydetro.Win.Tool.UI.TextBoxEx.GetFocuedArgs>(this.textBoxEx1_GetFocued);
      this.textBoxEx2.LostFocued += new System.EventHandler<sydetro.Win.Tool.UI.TextBoxEx.LostFocuedArgs>(this.textBoxEx1_LostFocued);
      this.textBoxEx2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxEx2_KeyUp);
      // 
      // textBoxEx1
      // 
      this.textBoxEx1.AutoFocus = false;
      this.textBoxEx1.AutoSelectAll = true;
      this.textBoxEx1.AutoTextAlign = true;
      this.textBoxEx1.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.textBoxEx1, "textBoxEx1");
      this.textBoxEx1.BorderSetType = sydetro.Type.PanelBorderSetType.Et_Unknown;
      this.textBoxEx1.CalendarChecked = false;
      this.textBoxEx1.CalendarShowCheck = false;
      this.textBoxEx1.CheckNoData = "0";
      this.textBoxEx1.CheckYesData = "1";
      this.textBoxEx1.ComboBoxSelected = -1;
      this.textBoxEx1.DataBackColor = System.Drawing.Color.White;
      this.textBoxEx1.DataType = typeof(string);
      this.textBoxEx1.Default = "";
      this.textBoxEx1.DoubleBuffering = true;
      this.textBoxEx1.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
      this.textBoxEx1.Error = false;
      this.textBoxEx1.FileFilter = "All File|*.*";
      this.textBoxEx1.FocusAble = true;
      this.textBoxEx1.FormatString = "";
      this.textBoxEx1.HeaderBack = null;
      this.textBoxEx1.HeaderBack_Disable = null;
      this.textBoxEx1.HeaderBack_Enter = null;
      this.textBoxEx1.HeaderBack_Error = null;
      this.textBoxEx1.HeaderBack_NotMust = null;
      this.textBoxEx1.HeaderBack_ReadOnly = null;
      this.textBoxEx1.HeaderColor = System.Drawing.Color.White;
      this.textBoxEx1.HeaderColor_Disable = System.Drawing.Color.White;
      this.textBoxEx1.HeaderColor_Enter = System.Drawing.Color.White;
      this.textBoxEx1.HeaderColor_Error = System.Drawing.Color.White;
      this.textBoxEx1.HeaderColor_NotMust = System.Drawing.Color.White;
      this.textBoxEx1.HeaderColor_ReadOnly = System.Drawing.Color.White;
      this.textBoxEx1.HeaderFont = null;
      this.textBoxEx1.HeaderSpace = 5;
      this.textBoxEx1.HeaderVisible = true;
      this.textBoxEx1.HeaderWidth = 80;
      this.textBoxEx1.ListData = null;
      this.textBoxEx1.Mask = "";
      this.textBoxEx1.MaxLength = 32767;
      this.textBoxEx1.Multiline = false;
      this.textBoxEx1.MustInput = false;
      this.textBoxEx1.Name = "textBoxEx1";
      this.textBoxEx1.NumberArea = null;
      this.textBoxEx1.NumberMask = "";
      this.textBoxEx1.PrintBackColor = System.Drawing.SystemColors.Control;
      this.textBoxEx1.PrintLike = false;
      this.textBoxEx1.ReadOnly = sydetro.Type.ReadOnlyMode.None;
      this.textBoxEx1.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
      this.textBoxEx1.ReadOnlyBorderColor = System.Drawing.Color.Silver;
      this.textBoxEx1.ReadOnlyColor = System.Drawing.SystemColors.Control;
      this.textBoxEx1.TabStop = true;
      this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.textBoxEx1.TextBoxLeftAdj = 0;
      this.textBoxEx1.TextBoxTopAdj = 0;
      this.textBoxEx1.TextInputMode = sydetro.Type.InputMode.Character;
      this.textBoxEx1.TextMargin = 5;
      this.textBoxEx1.UseCalendar = true;
      this.textBoxEx1.UseManualPadding = false;
      this.textBoxEx1.GetFocued += new System.EventHandler<sydetro.Win.Tool.UI.TextBoxEx.GetFocuedArgs>(this.textBoxEx1_GetFocued);
      this.textBoxEx1.LostFocued += new System.EventHandler<sydetro.Win.Tool.UI.TextBoxEx.LostFocuedArgs>(this.textBoxEx1_LostFocued);
      this.textBoxEx1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxEx1_KeyUp);
      // 
      // PanHeader
      // 
      this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
      this.PanHeader.Controls.Add(this.picIcon);
      this.PanHeader.Controls.Add(this.lblTitle);
      this.PanHeader.Controls.Add(this.lblDesc);
      resources.ApplyResources(this.PanHeader, "PanHeader");
      this.PanHeader.Name = "PanHeader";
      // 
      // picIcon
      // 
      this.picIcon.BackColor = System.Drawing.Color.Transparent;
      this.picIcon.Image = global::sydetro.Win.Properties.Resources.btn_key;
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
      // lblItem1
      // 
      this.lblItem1.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.lblItem1, "lblItem1");
      this.lblItem1.ForeColor = System.Drawing.Color.White;
      this.lblItem1.ImageBottomPixel = 1;
      this.lblItem1.ImageBullet = global::sydetro.Win.Properties.Resources.btn_menu;
      this.lblItem1.ImageRightPixel = 1;
      this.lblItem1.Mode = sydetro.Type.LabelMode.Bullet;
      this.lblItem1.Name = "lblItem1";
      // 
      // lblItem2
      // 
      this.lblItem2.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.lblItem2, "lblItem2");
      this.lblItem2.ForeColor = System.Drawing.Color.White;
      this.lblItem2.ImageBottomPixel = 1;
      this.lblItem2.ImageBullet = global::sydetro.Win.Properties.Resources.btn_menu;
      this.lblItem2.ImageRightPixel = 1;
      this.lblItem2.Mode = sydetro.Type.LabelMode.Bullet;
      this.lblItem2.Name = "lblItem2";
      // 
      // lblItem3
      // 
      this.lblItem3.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.lblItem3, "lblItem3");
      this.lblItem3.ForeColor = System.Drawing.Color.White;
      this.lblItem3.ImageBottomPixel = 1;
      this.lblItem3.ImageBullet = global::sydetro.Win.Properties.Resources.btn_menu;
      this.lblItem3.ImageRightPixel = 1;
      this.lblItem3.Mode = sydetro.Type.LabelMode.Bullet;
      this.lblItem3.Name = "lblItem3";
      // 
      // FrmPwd
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btnClose;
      this.Controls.Add(this.lblItem1);
      this.Controls.Add(this.lblItem3);
      this.Controls.Add(this.lblItem2);
      this.Controls.Add(this.PanHeader);
      this.Controls.Add(this.PanBottom);
      this.Controls.Add(this.textBoxEx3);
      this.Controls.Add(this.textBoxEx2);
      this.Controls.Add(this.textBoxEx1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "FrmPwd";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.FrmPwd_Load);
      this.Shown += new System.EventHandler(this.FrmPwd_Shown);
      this.Resize += new System.EventHandler(this.FrmPwd_Resize);
      this.PanBottom.ResumeLayout(false);
      this.PanHeader.ResumeLayout(false);
      this.PanHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
      this.ResumeLayout(false);

		}

		#endregion

    private sydetro.Win.Tool.UI.ButtonEx btnClose;
    private sydetro.Win.Tool.UI.ButtonEx btnOK;
    private sydetro.Win.Tool.UI.TextBoxEx textBoxEx1;
    private sydetro.Win.Tool.UI.TextBoxEx textBoxEx2;
    private System.Windows.Forms.Panel PanBottom;
    private sydetro.Win.Tool.UI.TextBoxEx textBoxEx3;
    private System.Windows.Forms.Panel PanHeader;
    private System.Windows.Forms.PictureBox picIcon;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblDesc;
    private Win.Tool.UI.LabelEx lblItem1;
    private Win.Tool.UI.LabelEx lblItem2;
    private Win.Tool.UI.LabelEx lblItem3;
  }
}
