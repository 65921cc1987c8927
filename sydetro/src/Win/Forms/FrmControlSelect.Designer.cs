namespace sydetro.Win.Forms
{
    partial class FrmControlSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmControlSelect));
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.PanMain = new sydetro.Win.Tool.UI.PanelD();
            this.PanSearch = new sydetro.Win.Tool.UI.PanelEx();
            this.txtSearch = new sydetro.Win.Tool.UI.TextBoxEx();
            this.lblSearch = new sydetro.Win.Tool.UI.LabelEx();
            this.btnSearch = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnCancel = new sydetro.Win.Tool.UI.ButtonEx();
            this.panelEx1 = new sydetro.Win.Tool.UI.PanelEx();
            this.MaxTitleLine = new sydetro.Win.Tool.UI.PanelEx();
            this.CmdMode = new System.Windows.Forms.ComboBox();
            this.chkOnlyEnable = new System.Windows.Forms.CheckBox();
            this.lblClose = new System.Windows.Forms.Label();
            this.PanSearch.SuspendLayout();
            this.MaxTitleLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanMain
            // 
            this.PanMain.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanMain.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanMain.BorderColorRight = System.Drawing.Color.Empty;
            this.PanMain.BorderColorTop = System.Drawing.Color.Empty;
            this.PanMain.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMain.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanMain.DoubleBuffering = false;
            this.PanMain.FocusAble = true;
            this.PanMain.Location = new System.Drawing.Point(0, 78);
            this.PanMain.Name = "PanMain";
            this.PanMain.Size = new System.Drawing.Size(882, 712);
            this.PanMain.TabIndex = 10;
            this.PanMain.TabStop = true;
            this.PanMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PanMain_Scroll);
            this.PanMain.Click += new System.EventHandler(this.PanMain_Click);
            this.PanMain.Resize += new System.EventHandler(this.PanMain_Resize);
            // 
            // PanSearch
            // 
            this.PanSearch.BorderColorBottom = System.Drawing.Color.Silver;
            this.PanSearch.BorderColorLeft = System.Drawing.Color.Silver;
            this.PanSearch.BorderColorRight = System.Drawing.Color.Silver;
            this.PanSearch.BorderColorTop = System.Drawing.Color.Silver;
            this.PanSearch.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanSearch.BorderSize = new System.Windows.Forms.Padding(1);
            this.PanSearch.Controls.Add(this.txtSearch);
            this.PanSearch.Controls.Add(this.lblSearch);
            this.PanSearch.Controls.Add(this.btnSearch);
            this.PanSearch.Controls.Add(this.btnCancel);
            this.PanSearch.Controls.Add(this.panelEx1);
            this.PanSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanSearch.DoubleBuffering = false;
            this.PanSearch.Effect = sydetro.Type.ImageEffect.None;
            this.PanSearch.FocusAble = false;
            this.PanSearch.ForeColor = System.Drawing.Color.Red;
            this.PanSearch.HueRotateStep = 5;
            this.PanSearch.HueRotateTimer = 100;
            this.PanSearch.IgnoreSetFocus = false;
            this.PanSearch.ImageBack = null;
            this.PanSearch.ImageBottomPixel = 1;
            this.PanSearch.ImageFore = null;
            this.PanSearch.ImageLeftMargin = 0;
            this.PanSearch.ImageRightPixel = 1;
            this.PanSearch.ImageSizeFixed = false;
            this.PanSearch.ImageTopMargin = 0;
            this.PanSearch.Location = new System.Drawing.Point(0, 40);
            this.PanSearch.Name = "PanSearch";
            this.PanSearch.PrintBackColor = System.Drawing.Color.White;
            this.PanSearch.PrintLike = false;
            this.PanSearch.RightUnderText = "";
            this.PanSearch.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanSearch.Size = new System.Drawing.Size(882, 38);
            this.PanSearch.TabIndex = 118;
            this.PanSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanSearch.UseAntialias = false;
            this.PanSearch.Visible = false;
            // 
            // txtSearch
            // 
            this.txtSearch.AutoFocus = false;
            this.txtSearch.AutoSelectAll = true;
            this.txtSearch.AutoTextAlign = true;
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderColorBottom = System.Drawing.Color.Empty;
            this.txtSearch.BorderColorLeft = System.Drawing.Color.Empty;
            this.txtSearch.BorderColorRight = System.Drawing.Color.Empty;
            this.txtSearch.BorderColorTop = System.Drawing.Color.Empty;
            this.txtSearch.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtSearch.BorderSize = new System.Windows.Forms.Padding(0);
            this.txtSearch.CalendarChecked = false;
            this.txtSearch.CalendarShowCheck = false;
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSearch.CheckNoData = "0";
            this.txtSearch.CheckNoDisplay = "아니오";
            this.txtSearch.CheckYesData = "1";
            this.txtSearch.CheckYesDisplay = "예";
            this.txtSearch.Colors = System.Drawing.SystemColors.Desktop;
            this.txtSearch.ComboBoxSelected = -1;
            this.txtSearch.DataBackColor = System.Drawing.Color.White;
            this.txtSearch.DataType = typeof(string);
            this.txtSearch.Default = "";
            this.txtSearch.DescText = "";
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearch.DoubleBuffering = false;
            this.txtSearch.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.txtSearch.Error = false;
            this.txtSearch.FocusAble = false;
            this.txtSearch.FocusShowToolTip = true;
            this.txtSearch.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.txtSearch.ForeColor = System.Drawing.Color.Black;
            this.txtSearch.HeaderBack = null;
            this.txtSearch.HeaderBack_Disable = null;
            this.txtSearch.HeaderBack_Enter = null;
            this.txtSearch.HeaderBack_Error = null;
            this.txtSearch.HeaderBack_NotMust = null;
            this.txtSearch.HeaderBack_ReadOnly = null;
            this.txtSearch.HeaderColor = System.Drawing.Color.White;
            this.txtSearch.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtSearch.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtSearch.HeaderColor_Error = System.Drawing.Color.White;
            this.txtSearch.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtSearch.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtSearch.HeaderFont = null;
            this.txtSearch.HeaderSpace = 5;
            this.txtSearch.HeaderText = "";
            this.txtSearch.HeaderVisible = true;
            this.txtSearch.HeaderWidth = 80;
            this.txtSearch.ListData = null;
            this.txtSearch.Location = new System.Drawing.Point(84, 0);
            this.txtSearch.Mask = "";
            this.txtSearch.MaxLength = 32767;
            this.txtSearch.Multiline = false;
            this.txtSearch.MustInput = false;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.NumberMask = "";
            this.txtSearch.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtSearch.PrintLike = false;
            this.txtSearch.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtSearch.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtSearch.Size = new System.Drawing.Size(624, 36);
            this.txtSearch.TabIndex = 119;
            this.txtSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSearch.TextBoxLeftAdj = 0;
            this.txtSearch.TextBoxTopAdj = 0;
            this.txtSearch.TextInputMode = sydetro.Type.InputMode.Normal;
            this.txtSearch.TextMargin = 5;
            this.txtSearch.Unit = "";
            this.txtSearch.UseCalendar = true;
            this.txtSearch.EnterKeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_EnterKeyUp);
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.BulletLeft = 0;
            this.lblSearch.BulletLR = true;
            this.lblSearch.BulletNo = 0;
            this.lblSearch.BulletRight = 3;
            this.lblSearch.BulletSize = 20;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSearch.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.lblSearch.ForeColor = System.Drawing.Color.Yellow;
            this.lblSearch.ImageBack = sydetro.Properties.Resources.btn_back;
            this.lblSearch.ImageBottomPixel = 0;
            this.lblSearch.ImageBullet = ((System.Drawing.Image)(resources.GetObject("lblSearch.ImageBullet")));
            this.lblSearch.ImageBullet1 = null;
            this.lblSearch.ImageBullet2 = null;
            this.lblSearch.ImageRightPixel = 1;
            this.lblSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSearch.Location = new System.Drawing.Point(0, 0);
            this.lblSearch.Mode = sydetro.Type.LabelMode.BgLabel;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(84, 36);
            this.lblSearch.TabIndex = 92;
            this.lblSearch.Text = "메뉴 검색";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSearch.TextColorBgLabel = System.Drawing.Color.Black;
            this.lblSearch.TextColorBullet = System.Drawing.Color.SteelBlue;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.ButtonImage = null;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Image = null;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSearch.ImgWidth = 26;
            this.btnSearch.LeftSpace = 0;
            this.btnSearch.Location = new System.Drawing.Point(708, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(87, 36);
            this.btnSearch.TabIndex = 117;
            this.btnSearch.Text = "검색";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.TopSpace = 0;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.ButtonImage = null;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Enabled = false;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = null;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.ImgWidth = 26;
            this.btnCancel.LeftSpace = 0;
            this.btnCancel.Location = new System.Drawing.Point(795, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 36);
            this.btnCancel.TabIndex = 118;
            this.btnCancel.Text = "취소";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.TopSpace = 0;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx1.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.DoubleBuffering = false;
            this.panelEx1.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx1.FocusAble = false;
            this.panelEx1.Font = new System.Drawing.Font("나눔고딕", 18F, System.Drawing.FontStyle.Bold);
            this.panelEx1.ForeColor = System.Drawing.Color.White;
            this.panelEx1.HueRotateStep = 5;
            this.panelEx1.HueRotateTimer = 100;
            this.panelEx1.IgnoreSetFocus = false;
            this.panelEx1.ImageBack = sydetro.Properties.Resources.itembg;
            this.panelEx1.ImageBottomPixel = 1;
            this.panelEx1.ImageFore = null;
            this.panelEx1.ImageLeftMargin = 0;
            this.panelEx1.ImageRightPixel = 1;
            this.panelEx1.ImageSizeFixed = false;
            this.panelEx1.ImageTopMargin = 0;
            this.panelEx1.Location = new System.Drawing.Point(0, 36);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.PrintBackColor = System.Drawing.Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx1.Size = new System.Drawing.Size(882, 2);
            this.panelEx1.TabIndex = 120;
            this.panelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelEx1.UseAntialias = false;
            // 
            // MaxTitleLine
            // 
            this.MaxTitleLine.BorderColorBottom = System.Drawing.Color.Empty;
            this.MaxTitleLine.BorderColorLeft = System.Drawing.Color.Empty;
            this.MaxTitleLine.BorderColorRight = System.Drawing.Color.Empty;
            this.MaxTitleLine.BorderColorTop = System.Drawing.Color.Empty;
            this.MaxTitleLine.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MaxTitleLine.BorderSize = new System.Windows.Forms.Padding(0);
            this.MaxTitleLine.Controls.Add(this.CmdMode);
            this.MaxTitleLine.Controls.Add(this.chkOnlyEnable);
            this.MaxTitleLine.Controls.Add(this.lblClose);
            this.MaxTitleLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.MaxTitleLine.DoubleBuffering = false;
            this.MaxTitleLine.Effect = sydetro.Type.ImageEffect.None;
            this.MaxTitleLine.FocusAble = false;
            this.MaxTitleLine.Font = new System.Drawing.Font("나눔고딕", 16F, System.Drawing.FontStyle.Bold);
            this.MaxTitleLine.ForeColor = System.Drawing.Color.White;
            this.MaxTitleLine.HueRotateStep = 5;
            this.MaxTitleLine.HueRotateTimer = 100;
            this.MaxTitleLine.IgnoreSetFocus = false;
            this.MaxTitleLine.ImageBack = sydetro.Properties.Resources.itembg_long;
            this.MaxTitleLine.ImageBottomPixel = 1;
            this.MaxTitleLine.ImageFore = null;
            this.MaxTitleLine.ImageLeftMargin = 0;
            this.MaxTitleLine.ImageRightPixel = 1;
            this.MaxTitleLine.ImageSizeFixed = false;
            this.MaxTitleLine.ImageTopMargin = 0;
            this.MaxTitleLine.Location = new System.Drawing.Point(0, 0);
            this.MaxTitleLine.Name = "MaxTitleLine";
            this.MaxTitleLine.PrintBackColor = System.Drawing.Color.White;
            this.MaxTitleLine.PrintLike = false;
            this.MaxTitleLine.RightUnderText = "";
            this.MaxTitleLine.ScrollPosition = new System.Drawing.Point(0, 0);
            this.MaxTitleLine.Size = new System.Drawing.Size(882, 40);
            this.MaxTitleLine.TabIndex = 9;
            this.MaxTitleLine.Text = "@제목";
            this.MaxTitleLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MaxTitleLine.UseAntialias = false;
            // 
            // CmdMode
            // 
            this.CmdMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmdMode.FormattingEnabled = true;
            this.CmdMode.Items.AddRange(new object[] {
            "1열",
            "2열",
            "3열",
            "4열",
            "5열",
            "탭방식"});
            this.CmdMode.Location = new System.Drawing.Point(5, 4);
            this.CmdMode.Name = "CmdMode";
            this.CmdMode.Size = new System.Drawing.Size(193, 32);
            this.CmdMode.TabIndex = 2;
            this.CmdMode.SelectedIndexChanged += new System.EventHandler(this.CmdMode_SelectedIndexChanged);
            // 
            // chkOnlyEnable
            // 
            this.chkOnlyEnable.AutoSize = true;
            this.chkOnlyEnable.BackColor = System.Drawing.Color.Transparent;
            this.chkOnlyEnable.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkOnlyEnable.Font = new System.Drawing.Font("나눔고딕", 12F, System.Drawing.FontStyle.Bold);
            this.chkOnlyEnable.ForeColor = System.Drawing.Color.Yellow;
            this.chkOnlyEnable.Location = new System.Drawing.Point(616, 0);
            this.chkOnlyEnable.Name = "chkOnlyEnable";
            this.chkOnlyEnable.Size = new System.Drawing.Size(190, 40);
            this.chkOnlyEnable.TabIndex = 1;
            this.chkOnlyEnable.Text = "실행 가능한 항목만 보기";
            this.chkOnlyEnable.UseVisualStyleBackColor = false;
            this.chkOnlyEnable.CheckedChanged += new System.EventHandler(this.chkOnlyEnable_CheckedChanged);
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblClose.Font = new System.Drawing.Font("나눔고딕", 14F, System.Drawing.FontStyle.Bold);
            this.lblClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClose.Location = new System.Drawing.Point(806, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(76, 40);
            this.lblClose.TabIndex = 0;
            this.lblClose.Text = "닫기";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // FrmControlSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(882, 790);
            this.Controls.Add(this.PanMain);
            this.Controls.Add(this.PanSearch);
            this.Controls.Add(this.MaxTitleLine);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmControlSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "선택기";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmControlSelect_FormClosing);
            this.Load += new System.EventHandler(this.FrmControlSelect_Load);
            this.Shown += new System.EventHandler(this.FrmControlSelect_Shown);
            this.Resize += new System.EventHandler(this.FrmControlSelect_Resize);
            this.PanSearch.ResumeLayout(false);
            this.MaxTitleLine.ResumeLayout(false);
            this.MaxTitleLine.PerformLayout();
            this.ResumeLayout(false);

        }

        public sydetro.Win.Tool.UI.PanelEx MaxTitleLine;
        private System.Windows.Forms.Label lblClose;
        private sydetro.Win.Tool.UI.PanelD PanMain;
        public System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.PanelEx PanSearch;
        private sydetro.Win.Tool.UI.TextBoxEx txtSearch;
        public sydetro.Win.Tool.UI.LabelEx lblSearch;
        private sydetro.Win.Tool.UI.ButtonEx btnSearch;
        private sydetro.Win.Tool.UI.ButtonEx btnCancel;
        public sydetro.Win.Tool.UI.PanelEx panelEx1;
        private System.Windows.Forms.CheckBox chkOnlyEnable;
        private System.Windows.Forms.ComboBox CmdMode;
    }
}
