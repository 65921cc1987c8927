namespace sydetro.Base.BigData
{
    partial class FrmRuleGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRuleGroup));
            this.PanTitle = new sydetro.Win.Tool.UI.PanelEx();
            this.ItemDisplay = new sydetro.Win.Tool.UI.TextBoxEx();
            this.ConditionAndOr_and = new System.Windows.Forms.RadioButton();
            this.ConditionAndOr_or = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx2 = new sydetro.Win.Tool.UI.PanelEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnOK = new sydetro.Win.Tool.UI.ButtonEx();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanTitle
            // 
            this.PanTitle.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanTitle.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanTitle.BorderColorRight = System.Drawing.Color.Empty;
            this.PanTitle.BorderColorTop = System.Drawing.Color.Empty;
            this.PanTitle.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanTitle.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTitle.DoubleBuffering = true;
            this.PanTitle.Effect = sydetro.Type.ImageEffect.None;
            this.PanTitle.FocusAble = false;
            this.PanTitle.ForeColor = System.Drawing.Color.White;
            this.PanTitle.HueRotateStep = 5;
            this.PanTitle.HueRotateTimer = 100;
            this.PanTitle.IgnoreSetFocus = false;
            this.PanTitle.ImageBack = sydetro.Properties.Resources.itembg_long;
            this.PanTitle.ImageBottomPixel = 1;
            this.PanTitle.ImageFore = null;
            this.PanTitle.ImageLeftMargin = 0;
            this.PanTitle.ImageRightPixel = 1;
            this.PanTitle.ImageSizeFixed = false;
            this.PanTitle.ImageTopMargin = 0;
            this.PanTitle.Location = new System.Drawing.Point(0, 0);
            this.PanTitle.MouseScroll = false;
            this.PanTitle.Name = "PanTitle";
            this.PanTitle.PrintBackColor = System.Drawing.Color.White;
            this.PanTitle.PrintLike = false;
            this.PanTitle.RightUnderText = "";
            this.PanTitle.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanTitle.Size = new System.Drawing.Size(400, 35);
            this.PanTitle.TabIndex = 0;
            this.PanTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanTitle.UseAntialias = false;
            // 
            // ItemDisplay
            // 
            this.ItemDisplay.AutoFocus = false;
            this.ItemDisplay.AutoSelectAll = true;
            this.ItemDisplay.AutoTextAlign = true;
            this.ItemDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.ItemDisplay.BorderColorBottom = System.Drawing.Color.Empty;
            this.ItemDisplay.BorderColorLeft = System.Drawing.Color.Empty;
            this.ItemDisplay.BorderColorRight = System.Drawing.Color.Empty;
            this.ItemDisplay.BorderColorTop = System.Drawing.Color.Empty;
            this.ItemDisplay.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ItemDisplay.BorderSize = new System.Windows.Forms.Padding(0);
            this.ItemDisplay.CalendarChecked = false;
            this.ItemDisplay.CalendarShowCheck = false;
            this.ItemDisplay.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ItemDisplay.CheckNoData = "0";
            this.ItemDisplay.CheckNoDisplay = "아니오";
            this.ItemDisplay.CheckYesData = "1";
            this.ItemDisplay.CheckYesDisplay = "예";
            this.ItemDisplay.Colors = System.Drawing.SystemColors.Desktop;
            this.ItemDisplay.ComboBoxSelected = -1;
            this.ItemDisplay.DataBackColor = System.Drawing.Color.White;
            this.ItemDisplay.DataType = typeof(string);
            this.ItemDisplay.Default = "";
            this.ItemDisplay.DescText = "";
            this.ItemDisplay.DoubleBuffering = false;
            this.ItemDisplay.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.ItemDisplay.Error = false;
            this.ItemDisplay.FileFilter = "All File|*.*";
            this.ItemDisplay.FocusAble = false;
            this.ItemDisplay.FocusShowToolTip = true;
            this.ItemDisplay.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ItemDisplay.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ItemDisplay.ForeColor = System.Drawing.Color.Black;
            this.ItemDisplay.FormatString = "";
            this.ItemDisplay.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.ItemDisplay.HeaderBack_Disable = null;
            this.ItemDisplay.HeaderBack_Enter = null;
            this.ItemDisplay.HeaderBack_Error = null;
            this.ItemDisplay.HeaderBack_NotMust = null;
            this.ItemDisplay.HeaderBack_ReadOnly = null;
            this.ItemDisplay.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.ItemDisplay.HeaderColor = System.Drawing.Color.Black;
            this.ItemDisplay.HeaderColor_Disable = System.Drawing.Color.White;
            this.ItemDisplay.HeaderColor_Enter = System.Drawing.Color.White;
            this.ItemDisplay.HeaderColor_Error = System.Drawing.Color.White;
            this.ItemDisplay.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ItemDisplay.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ItemDisplay.HeaderFont = null;
            this.ItemDisplay.HeaderSpace = 5;
            this.ItemDisplay.HeaderText = "표시명";
            this.ItemDisplay.HeaderVisible = true;
            this.ItemDisplay.HeaderWidth = 80;
            this.ItemDisplay.isNumberKeyDownDisable = false;
            this.ItemDisplay.ListData = null;
            this.ItemDisplay.Location = new System.Drawing.Point(26, 65);
            this.ItemDisplay.Mask = "";
            this.ItemDisplay.MaxLength = 32767;
            this.ItemDisplay.MouseScroll = false;
            this.ItemDisplay.Multiline = false;
            this.ItemDisplay.MustInput = false;
            this.ItemDisplay.Name = "ItemDisplay";
            this.ItemDisplay.NumberArea = null;
            this.ItemDisplay.NumberMask = "";
            this.ItemDisplay.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ItemDisplay.PrintLike = false;
            this.ItemDisplay.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ItemDisplay.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ItemDisplay.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ItemDisplay.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ItemDisplay.SelectorFontNameShow = true;
            this.ItemDisplay.Size = new System.Drawing.Size(339, 36);
            this.ItemDisplay.TabIndex = 0;
            this.ItemDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ItemDisplay.TextBoxLeftAdj = 0;
            this.ItemDisplay.TextBoxTopAdj = 0;
            this.ItemDisplay.TextInputMode = sydetro.Type.InputMode.Normal;
            this.ItemDisplay.TextMargin = 5;
            this.ItemDisplay.Unit = " (옵션)";
            this.ItemDisplay.UseCalendar = true;
            this.ItemDisplay.UseManualPadding = false;
            // 
            // ConditionAndOr_and
            // 
            this.ConditionAndOr_and.AutoSize = true;
            this.ConditionAndOr_and.Font = new System.Drawing.Font("나눔고딕", 18F, System.Drawing.FontStyle.Bold);
            this.ConditionAndOr_and.Location = new System.Drawing.Point(35, 149);
            this.ConditionAndOr_and.Name = "ConditionAndOr_and";
            this.ConditionAndOr_and.Size = new System.Drawing.Size(81, 32);
            this.ConditionAndOr_and.TabIndex = 1;
            this.ConditionAndOr_and.TabStop = true;
            this.ConditionAndOr_and.Text = "AND";
            this.ConditionAndOr_and.UseVisualStyleBackColor = true;
            // 
            // ConditionAndOr_or
            // 
            this.ConditionAndOr_or.AutoSize = true;
            this.ConditionAndOr_or.Font = new System.Drawing.Font("나눔고딕", 18F, System.Drawing.FontStyle.Bold);
            this.ConditionAndOr_or.Location = new System.Drawing.Point(167, 149);
            this.ConditionAndOr_or.Name = "ConditionAndOr_or";
            this.ConditionAndOr_or.Size = new System.Drawing.Size(64, 32);
            this.ConditionAndOr_or.TabIndex = 2;
            this.ConditionAndOr_or.TabStop = true;
            this.ConditionAndOr_or.Text = "OR";
            this.ConditionAndOr_or.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("나눔고딕", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(33, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 17);
            this.label1.TabIndex = 122;
            this.label1.Text = "연산자";
            // 
            // panelEx2
            // 
            this.panelEx2.BorderColorBottom = System.Drawing.Color.Silver;
            this.panelEx2.BorderColorLeft = System.Drawing.Color.White;
            this.panelEx2.BorderColorRight = System.Drawing.Color.Silver;
            this.panelEx2.BorderColorTop = System.Drawing.Color.White;
            this.panelEx2.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx2.BorderSize = new System.Windows.Forms.Padding(1);
            this.panelEx2.Controls.Add(this.btnClose);
            this.panelEx2.Controls.Add(this.btnOK);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.DoubleBuffering = true;
            this.panelEx2.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx2.FocusAble = false;
            this.panelEx2.HueRotateStep = 5;
            this.panelEx2.HueRotateTimer = 100;
            this.panelEx2.IgnoreSetFocus = false;
            this.panelEx2.ImageBack = null;
            this.panelEx2.ImageBottomPixel = 1;
            this.panelEx2.ImageFore = null;
            this.panelEx2.ImageLeftMargin = 0;
            this.panelEx2.ImageRightPixel = 1;
            this.panelEx2.ImageSizeFixed = false;
            this.panelEx2.ImageTopMargin = 0;
            this.panelEx2.Location = new System.Drawing.Point(0, 219);
            this.panelEx2.MouseScroll = false;
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(5);
            this.panelEx2.PrintBackColor = System.Drawing.Color.White;
            this.panelEx2.PrintLike = false;
            this.panelEx2.RightUnderText = "";
            this.panelEx2.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx2.Size = new System.Drawing.Size(400, 76);
            this.panelEx2.TabIndex = 123;
            this.panelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx2.UseAntialias = false;
            // 
            // btnClose
            // 
            this.btnClose.BackGroundDisableImage = null;
            this.btnClose.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnClose.BackGroundImage = null;
            this.btnClose.BackGroundOverImage = null;
            this.btnClose.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnClose.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnClose.BorderColorRight = System.Drawing.Color.Empty;
            this.btnClose.BorderColorTop = System.Drawing.Color.Empty;
            this.btnClose.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnClose.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnClose.ButtonDisableImage = null;
            this.btnClose.ButtonImage = sydetro.Properties.Resources.btn_closes;
            this.btnClose.ButtonOverImage = null;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.ImgWidth = 26;
            this.btnClose.LeftSpace = 0;
            this.btnClose.Location = new System.Drawing.Point(309, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 66);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "닫기";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.TopSpace = 0;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackGroundDisableImage = null;
            this.btnOK.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnOK.BackGroundImage = null;
            this.btnOK.BackGroundOverImage = null;
            this.btnOK.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnOK.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnOK.BorderColorRight = System.Drawing.Color.Empty;
            this.btnOK.BorderColorTop = System.Drawing.Color.Empty;
            this.btnOK.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnOK.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnOK.ButtonDisableImage = null;
            this.btnOK.ButtonImage = sydetro.Properties.Resources.btn_menu;
            this.btnOK.ButtonOverImage = null;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.ImgWidth = 32;
            this.btnOK.LeftSpace = 0;
            this.btnOK.Location = new System.Drawing.Point(5, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 66);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "확인";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.TopSpace = 0;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmRuleGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 295);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ConditionAndOr_or);
            this.Controls.Add(this.ConditionAndOr_and);
            this.Controls.Add(this.ItemDisplay);
            this.Controls.Add(this.PanTitle);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmRuleGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRuleGroup_FormClosing);
            this.Load += new System.EventHandler(this.FrmRuleGroup_Load);
            this.Shown += new System.EventHandler(this.FrmRuleGroup_Shown);
            this.Resize += new System.EventHandler(this.FrmRuleGroup_Resize);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private sydetro.Win.Tool.UI.PanelEx PanTitle;
        private sydetro.Win.Tool.UI.TextBoxEx ItemDisplay;
        private System.Windows.Forms.RadioButton ConditionAndOr_and;
        private System.Windows.Forms.RadioButton ConditionAndOr_or;
        private System.Windows.Forms.Label label1;
        private sydetro.Win.Tool.UI.PanelEx panelEx2;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private sydetro.Win.Tool.UI.ButtonEx btnOK;
    }
}
