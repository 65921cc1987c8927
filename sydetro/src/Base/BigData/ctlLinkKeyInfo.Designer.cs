namespace sydetro.Base.BigData
{
    partial class ctlLinkKeyInfo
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.UKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Version = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descUKey = new System.Windows.Forms.Label();
            this.descVersion = new System.Windows.Forms.Label();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.UKey, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.Version, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descUKey, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descVersion, 1, 2);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 4;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(673, 78);
            this.tableLayoutPanelEx1.TabIndex = 13;
            // 
            // UKey
            // 
            this.UKey.AutoFocus = false;
            this.UKey.AutoSelectAll = true;
            this.UKey.AutoTextAlign = true;
            this.UKey.BackColor = System.Drawing.SystemColors.Control;
            this.UKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.UKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.UKey.BorderColorRight = System.Drawing.Color.Empty;
            this.UKey.BorderColorTop = System.Drawing.Color.Empty;
            this.UKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.UKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.UKey.CalendarChecked = false;
            this.UKey.CalendarShowCheck = false;
            this.UKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.UKey.CheckNoData = "0";
            this.UKey.CheckNoDisplay = "아니오";
            this.UKey.CheckYesData = "1";
            this.UKey.CheckYesDisplay = "예";
            this.UKey.Colors = System.Drawing.SystemColors.Desktop;
            this.UKey.ComboBoxSelected = -1;
            this.UKey.DataBackColor = System.Drawing.Color.White;
            this.UKey.DataType = typeof(string);
            this.UKey.Default = "";
            this.UKey.DescText = "";
            this.UKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UKey.DoubleBuffering = false;
            this.UKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UKey.Error = false;
            this.UKey.FileFilter = "All File|*.*";
            this.UKey.FocusAble = false;
            this.UKey.FocusShowToolTip = true;
            this.UKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.UKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.UKey.ForeColor = System.Drawing.Color.Black;
            this.UKey.FormatString = "";
            this.UKey.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.UKey.HeaderBack_Disable = null;
            this.UKey.HeaderBack_Enter = null;
            this.UKey.HeaderBack_Error = null;
            this.UKey.HeaderBack_NotMust = null;
            this.UKey.HeaderBack_ReadOnly = null;
            this.UKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.UKey.HeaderColor = System.Drawing.Color.Black;
            this.UKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.UKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.UKey.HeaderColor_Error = System.Drawing.Color.White;
            this.UKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.UKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.UKey.HeaderFont = null;
            this.UKey.HeaderSpace = 5;
            this.UKey.HeaderText = "@UKey";
            this.UKey.HeaderVisible = true;
            this.UKey.HeaderWidth = 80;
            this.UKey.isNumberKeyDownDisable = false;
            this.UKey.ListData = null;
            this.UKey.Location = new System.Drawing.Point(3, 5);
            this.UKey.Mask = "";
            this.UKey.MaxLength = 32767;
            this.UKey.MouseScroll = false;
            this.UKey.Multiline = false;
            this.UKey.MustInput = false;
            this.UKey.Name = "UKey";
            this.UKey.NumberArea = null;
            this.UKey.NumberMask = "";
            this.UKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.UKey.PrintLike = false;
            this.UKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.UKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.UKey.ReadOnlyColor = System.Drawing.Color.White;
            this.UKey.SelectorFontNameShow = true;
            this.UKey.Size = new System.Drawing.Size(465, 32);
            this.UKey.TabIndex = 1;
            this.UKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UKey.TextBoxLeftAdj = 0;
            this.UKey.TextBoxTopAdj = 0;
            this.UKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.UKey.TextMargin = 5;
            this.UKey.Unit = "";
            this.UKey.UseCalendar = true;
            this.UKey.UseManualPadding = false;
            // 
            // Version
            // 
            this.Version.AutoFocus = false;
            this.Version.AutoSelectAll = true;
            this.Version.AutoTextAlign = true;
            this.Version.BackColor = System.Drawing.SystemColors.Control;
            this.Version.BorderColorBottom = System.Drawing.Color.Empty;
            this.Version.BorderColorLeft = System.Drawing.Color.Empty;
            this.Version.BorderColorRight = System.Drawing.Color.Empty;
            this.Version.BorderColorTop = System.Drawing.Color.Empty;
            this.Version.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Version.BorderSize = new System.Windows.Forms.Padding(0);
            this.Version.CalendarChecked = false;
            this.Version.CalendarShowCheck = false;
            this.Version.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Version.CheckNoData = "0";
            this.Version.CheckNoDisplay = "아니오";
            this.Version.CheckYesData = "1";
            this.Version.CheckYesDisplay = "예";
            this.Version.Colors = System.Drawing.SystemColors.Desktop;
            this.Version.ComboBoxSelected = -1;
            this.Version.DataBackColor = System.Drawing.Color.White;
            this.Version.DataType = typeof(string);
            this.Version.Default = "";
            this.Version.DescText = "";
            this.Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Version.DoubleBuffering = false;
            this.Version.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Version.Error = false;
            this.Version.FileFilter = "All File|*.*";
            this.Version.FocusAble = false;
            this.Version.FocusShowToolTip = true;
            this.Version.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Version.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Version.ForeColor = System.Drawing.Color.Black;
            this.Version.FormatString = "";
            this.Version.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.Version.HeaderBack_Disable = null;
            this.Version.HeaderBack_Enter = null;
            this.Version.HeaderBack_Error = null;
            this.Version.HeaderBack_NotMust = null;
            this.Version.HeaderBack_ReadOnly = null;
            this.Version.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Version.HeaderColor = System.Drawing.Color.Black;
            this.Version.HeaderColor_Disable = System.Drawing.Color.White;
            this.Version.HeaderColor_Enter = System.Drawing.Color.White;
            this.Version.HeaderColor_Error = System.Drawing.Color.White;
            this.Version.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Version.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Version.HeaderFont = null;
            this.Version.HeaderSpace = 5;
            this.Version.HeaderText = "@버전 정보";
            this.Version.HeaderVisible = true;
            this.Version.HeaderWidth = 80;
            this.Version.isNumberKeyDownDisable = false;
            this.Version.ListData = null;
            this.Version.Location = new System.Drawing.Point(3, 43);
            this.Version.Mask = "";
            this.Version.MaxLength = 32767;
            this.Version.MouseScroll = false;
            this.Version.Multiline = false;
            this.Version.MustInput = false;
            this.Version.Name = "Version";
            this.Version.NumberArea = null;
            this.Version.NumberMask = "";
            this.Version.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Version.PrintLike = false;
            this.Version.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Version.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Version.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Version.ReadOnlyColor = System.Drawing.Color.White;
            this.Version.SelectorFontNameShow = true;
            this.Version.Size = new System.Drawing.Size(465, 32);
            this.Version.TabIndex = 2;
            this.Version.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Version.TextBoxLeftAdj = 0;
            this.Version.TextBoxTopAdj = 0;
            this.Version.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.Version.TextMargin = 5;
            this.Version.Unit = "";
            this.Version.UseCalendar = true;
            this.Version.UseManualPadding = false;
            // 
            // descUKey
            // 
            this.descUKey.AutoSize = true;
            this.descUKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descUKey.Location = new System.Drawing.Point(474, 2);
            this.descUKey.Name = "descUKey";
            this.descUKey.Size = new System.Drawing.Size(196, 38);
            this.descUKey.TabIndex = 3;
            this.descUKey.Text = "@설명";
            // 
            // descVersion
            // 
            this.descVersion.AutoSize = true;
            this.descVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descVersion.Location = new System.Drawing.Point(474, 40);
            this.descVersion.Name = "descVersion";
            this.descVersion.Size = new System.Drawing.Size(196, 38);
            this.descVersion.TabIndex = 4;
            this.descVersion.Text = "@설명";
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = System.Drawing.Color.Empty;
            this.StructName.BorderColorLeft = System.Drawing.Color.Empty;
            this.StructName.BorderColorRight = System.Drawing.Color.Empty;
            this.StructName.BorderColorTop = System.Drawing.Color.Empty;
            this.StructName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0);
            this.StructName.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = sydetro.Type.ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new System.Drawing.Font("나눔고딕", 11F, System.Drawing.FontStyle.Bold);
            this.StructName.HueRotateStep = 5;
            this.StructName.HueRotateTimer = 100;
            this.StructName.IgnoreSetFocus = false;
            this.StructName.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
            this.StructName.ImageBottomPixel = 1;
            this.StructName.ImageFore = null;
            this.StructName.ImageLeftMargin = 0;
            this.StructName.ImageRightPixel = 1;
            this.StructName.ImageSizeFixed = false;
            this.StructName.ImageTopMargin = 0;
            this.StructName.Location = new System.Drawing.Point(0, 0);
            this.StructName.MouseScroll = false;
            this.StructName.Name = "StructName";
            this.StructName.Padding = new System.Windows.Forms.Padding(1);
            this.StructName.PrintBackColor = System.Drawing.Color.White;
            this.StructName.PrintLike = false;
            this.StructName.RightUnderText = "";
            this.StructName.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructName.Size = new System.Drawing.Size(673, 37);
            this.StructName.TabIndex = 12;
            this.StructName.Text = "@링크 키 정보 (LinkKeyInfo)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // StructDescription
            // 
            this.StructDescription.BackColor = System.Drawing.Color.Ivory;
            this.StructDescription.BorderColorBottom = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorLeft = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorRight = System.Drawing.Color.Gainsboro;
            this.StructDescription.BorderColorTop = System.Drawing.Color.Silver;
            this.StructDescription.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructDescription.BorderSize = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StructDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructDescription.DoubleBuffering = true;
            this.StructDescription.Effect = sydetro.Type.ImageEffect.None;
            this.StructDescription.FocusAble = false;
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.StructDescription.HueRotateStep = 5;
            this.StructDescription.HueRotateTimer = 100;
            this.StructDescription.IgnoreSetFocus = false;
            this.StructDescription.ImageBack = null;
            this.StructDescription.ImageBottomPixel = 1;
            this.StructDescription.ImageFore = null;
            this.StructDescription.ImageLeftMargin = 0;
            this.StructDescription.ImageRightPixel = 1;
            this.StructDescription.ImageSizeFixed = false;
            this.StructDescription.ImageTopMargin = 0;
            this.StructDescription.Location = new System.Drawing.Point(0, 37);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(673, 34);
            this.StructDescription.TabIndex = 14;
            this.StructDescription.Text = "@구조체 설명";
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // ctlLinkKeyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlLinkKeyInfo";
            this.Size = new System.Drawing.Size(673, 230);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private Win.Tool.UI.TextBoxEx UKey;
        private Win.Tool.UI.TextBoxEx Version;
        private Win.Tool.UI.PanelEx StructName;
        private Win.Tool.UI.PanelEx StructDescription;
        private System.Windows.Forms.Label descUKey;
        private System.Windows.Forms.Label descVersion;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
