namespace sydetro.Base.BigData
{
    partial class FrmBDDataInput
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBDDataInput));
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.bdvalue = new sydetro.Win.Tool.UI.TextBoxEx();
            this.PanBottom = new sydetro.Win.Tool.UI.PanelEx();
            this.btnOK = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx1.Controls.Add(this.bdvalue, 1, 8);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 14;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.142857F));
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(526, 535);
            this.tableLayoutPanelEx1.TabIndex = 1;
            this.tableLayoutPanelEx1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanelEx1_CellPaint);
            // 
            // bdvalue
            // 
            this.bdvalue.AutoFocus = false;
            this.bdvalue.AutoSelectAll = true;
            this.bdvalue.AutoTextAlign = true;
            this.bdvalue.BackColor = System.Drawing.Color.White;
            this.bdvalue.BorderColorBottom = System.Drawing.Color.Empty;
            this.bdvalue.BorderColorLeft = System.Drawing.Color.Empty;
            this.bdvalue.BorderColorRight = System.Drawing.Color.Empty;
            this.bdvalue.BorderColorTop = System.Drawing.Color.Empty;
            this.bdvalue.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.bdvalue.BorderSize = new System.Windows.Forms.Padding(0);
            this.bdvalue.CalendarChecked = false;
            this.bdvalue.CalendarShowCheck = false;
            this.bdvalue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.bdvalue.CheckNoData = "0";
            this.bdvalue.CheckNoDisplay = "아니오";
            this.bdvalue.CheckYesData = "1";
            this.bdvalue.CheckYesDisplay = "예";
            this.bdvalue.Colors = System.Drawing.SystemColors.Desktop;
            this.bdvalue.ComboBoxSelected = -1;
            this.bdvalue.DataBackColor = System.Drawing.Color.White;
            this.bdvalue.DataType = typeof(string);
            this.bdvalue.Default = "";
            this.bdvalue.DescText = "";
            this.bdvalue.Dock = System.Windows.Forms.DockStyle.Left;
            this.bdvalue.DoubleBuffering = true;
            this.bdvalue.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.bdvalue.Error = false;
            this.bdvalue.FileFilter = "All File|*.*";
            this.bdvalue.FocusAble = true;
            this.bdvalue.FocusShowToolTip = true;
            this.bdvalue.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.bdvalue.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.bdvalue.FormatString = "";
            this.bdvalue.HeaderBack = null;
            this.bdvalue.HeaderBack_Disable = null;
            this.bdvalue.HeaderBack_Enter = null;
            this.bdvalue.HeaderBack_Error = null;
            this.bdvalue.HeaderBack_NotMust = null;
            this.bdvalue.HeaderBack_ReadOnly = null;
            this.bdvalue.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.bdvalue.HeaderColor = System.Drawing.Color.White;
            this.bdvalue.HeaderColor_Disable = System.Drawing.Color.White;
            this.bdvalue.HeaderColor_Enter = System.Drawing.Color.White;
            this.bdvalue.HeaderColor_Error = System.Drawing.Color.White;
            this.bdvalue.HeaderColor_NotMust = System.Drawing.Color.White;
            this.bdvalue.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.bdvalue.HeaderFont = null;
            this.bdvalue.HeaderSpace = 5;
            this.bdvalue.HeaderText = "";
            this.bdvalue.HeaderVisible = true;
            this.bdvalue.HeaderWidth = 80;
            this.bdvalue.isNumberKeyDownDisable = false;
            this.bdvalue.ListData = null;
            this.bdvalue.Location = new System.Drawing.Point(153, 307);
            this.bdvalue.Mask = "";
            this.bdvalue.MaxLength = 32767;
            this.bdvalue.MouseScroll = false;
            this.bdvalue.Multiline = false;
            this.bdvalue.MustInput = false;
            this.bdvalue.Name = "bdvalue";
            this.bdvalue.NumberArea = null;
            this.bdvalue.NumberMask = "";
            this.bdvalue.PrintBackColor = System.Drawing.SystemColors.Control;
            this.bdvalue.PrintLike = false;
            this.bdvalue.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.bdvalue.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.bdvalue.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.bdvalue.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.bdvalue.SelectorFontNameShow = true;
            this.bdvalue.Size = new System.Drawing.Size(331, 32);
            this.bdvalue.TabIndex = 0;
            this.bdvalue.TabStop = true;
            this.bdvalue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.bdvalue.TextBoxLeftAdj = 0;
            this.bdvalue.TextBoxTopAdj = 0;
            this.bdvalue.TextInputMode = sydetro.Type.InputMode.Normal;
            this.bdvalue.TextMargin = 5;
            this.bdvalue.Unit = "";
            this.bdvalue.UseCalendar = true;
            this.bdvalue.UseManualPadding = false;
            this.bdvalue.TextChange += new System.EventHandler(this.bdvalue_TextChange);
            this.bdvalue.EnterKeyUp += new System.Windows.Forms.KeyEventHandler(this.bdvalue_EnterKeyUp);
            // 
            // PanBottom
            // 
            this.PanBottom.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanBottom.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanBottom.BorderColorRight = System.Drawing.Color.Empty;
            this.PanBottom.BorderColorTop = System.Drawing.Color.Silver;
            this.PanBottom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanBottom.BorderSize = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.PanBottom.Controls.Add(this.btnOK);
            this.PanBottom.Controls.Add(this.btnClose);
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
            this.PanBottom.Location = new System.Drawing.Point(0, 557);
            this.PanBottom.MouseScroll = false;
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.Padding = new System.Windows.Forms.Padding(4);
            this.PanBottom.PrintBackColor = System.Drawing.Color.White;
            this.PanBottom.PrintLike = false;
            this.PanBottom.RightUnderText = "";
            this.PanBottom.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanBottom.Size = new System.Drawing.Size(526, 70);
            this.PanBottom.TabIndex = 0;
            this.PanBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanBottom.UseAntialias = false;
            // 
            // btnOK
            // 
            this.btnOK.BackGroundDisableImage = null;
            this.btnOK.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
            this.btnOK.BackGroundImage = null;
            this.btnOK.BackGroundOverImage = null;
            this.btnOK.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnOK.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnOK.BorderColorRight = System.Drawing.Color.Empty;
            this.btnOK.BorderColorTop = System.Drawing.Color.Empty;
            this.btnOK.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnOK.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnOK.ButtonDisableImage = null;
            this.btnOK.ButtonImage = global::sydetro.Properties.Resources.btn_menu;
            this.btnOK.ButtonOverImage = null;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.ImgWidth = 26;
            this.btnOK.LeftSpace = 0;
            this.btnOK.Location = new System.Drawing.Point(4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new System.Windows.Forms.Padding(1);
            this.btnOK.Size = new System.Drawing.Size(70, 62);
            this.btnOK.TabIndex = 75;
            this.btnOK.Text = "확인";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.TopSpace = 0;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackGroundDisableImage = null;
            this.btnClose.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
            this.btnClose.BackGroundImage = null;
            this.btnClose.BackGroundOverImage = null;
            this.btnClose.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnClose.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnClose.BorderColorRight = System.Drawing.Color.Empty;
            this.btnClose.BorderColorTop = System.Drawing.Color.Empty;
            this.btnClose.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnClose.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnClose.ButtonDisableImage = null;
            this.btnClose.ButtonImage = global::sydetro.Properties.Resources.btn_closes;
            this.btnClose.ButtonOverImage = null;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.ImgWidth = 26;
            this.btnClose.LeftSpace = 0;
            this.btnClose.Location = new System.Drawing.Point(452, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(1);
            this.btnClose.Size = new System.Drawing.Size(70, 62);
            this.btnClose.TabIndex = 74;
            this.btnClose.Text = "닫기";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.TopSpace = 0;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmBDDataInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 627);
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.PanBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBDDataInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "데이터 입력기";
            this.Load += new System.EventHandler(this.FrmBDDataInput_Load);
            this.Shown += new System.EventHandler(this.FrmBDDataInput_Shown);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.PanBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private sydetro.Win.Tool.UI.PanelEx PanBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnOK;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private sydetro.Win.Tool.UI.TextBoxEx bdvalue;
    }
}
