namespace sydetro.Base.BigData
{
    partial class ctlMinMaxSetting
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableMInMaxInput = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.descMinSetting = new System.Windows.Forms.Label();
            this.descMaxSetting = new System.Windows.Forms.Label();
            this.MaxSetting = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MinSetting = new sydetro.Win.Tool.UI.TextBoxEx();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.UseMinMax = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descUseMinMax = new System.Windows.Forms.Label();
            this.tableMInMaxInput.SuspendLayout();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableMInMaxInput
            // 
            this.tableMInMaxInput.ColumnCount = 2;
            this.tableMInMaxInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableMInMaxInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableMInMaxInput.Controls.Add(this.descMinSetting, 1, 1);
            this.tableMInMaxInput.Controls.Add(this.descMaxSetting, 1, 2);
            this.tableMInMaxInput.Controls.Add(this.MaxSetting, 0, 2);
            this.tableMInMaxInput.Controls.Add(this.MinSetting, 0, 1);
            this.tableMInMaxInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableMInMaxInput.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableMInMaxInput.Location = new System.Drawing.Point(0, 121);
            this.tableMInMaxInput.Name = "tableMInMaxInput";
            this.tableMInMaxInput.RowCount = 4;
            this.tableMInMaxInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableMInMaxInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableMInMaxInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableMInMaxInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMInMaxInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableMInMaxInput.Size = new System.Drawing.Size(700, 87);
            this.tableMInMaxInput.TabIndex = 20;
            // 
            // descMinSetting
            // 
            this.descMinSetting.AutoSize = true;
            this.descMinSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMinSetting.Location = new System.Drawing.Point(493, 2);
            this.descMinSetting.Name = "descMinSetting";
            this.descMinSetting.Size = new System.Drawing.Size(204, 38);
            this.descMinSetting.TabIndex = 18;
            this.descMinSetting.Text = "@설명";
            // 
            // descMaxSetting
            // 
            this.descMaxSetting.AutoSize = true;
            this.descMaxSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMaxSetting.Location = new System.Drawing.Point(493, 40);
            this.descMaxSetting.Name = "descMaxSetting";
            this.descMaxSetting.Size = new System.Drawing.Size(204, 38);
            this.descMaxSetting.TabIndex = 2;
            this.descMaxSetting.Text = "@설명";
            // 
            // MaxSetting
            // 
            this.MaxSetting.AutoFocus = false;
            this.MaxSetting.AutoSelectAll = true;
            this.MaxSetting.AutoTextAlign = true;
            this.MaxSetting.BackColor = System.Drawing.SystemColors.Control;
            this.MaxSetting.BorderColorBottom = System.Drawing.Color.Empty;
            this.MaxSetting.BorderColorLeft = System.Drawing.Color.Empty;
            this.MaxSetting.BorderColorRight = System.Drawing.Color.Empty;
            this.MaxSetting.BorderColorTop = System.Drawing.Color.Empty;
            this.MaxSetting.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MaxSetting.BorderSize = new System.Windows.Forms.Padding(0);
            this.MaxSetting.CalendarChecked = false;
            this.MaxSetting.CalendarShowCheck = false;
            this.MaxSetting.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MaxSetting.CheckNoData = "0";
            this.MaxSetting.CheckNoDisplay = "아니오";
            this.MaxSetting.CheckYesData = "1";
            this.MaxSetting.CheckYesDisplay = "예";
            this.MaxSetting.Colors = System.Drawing.SystemColors.Desktop;
            this.MaxSetting.ComboBoxSelected = -1;
            this.MaxSetting.DataBackColor = System.Drawing.Color.White;
            this.MaxSetting.DataType = typeof(string);
            this.MaxSetting.Default = "";
            this.MaxSetting.DescText = "";
            this.MaxSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxSetting.DoubleBuffering = false;
            this.MaxSetting.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.MaxSetting.Error = false;
            this.MaxSetting.FileFilter = "All File|*.*";
            this.MaxSetting.FocusAble = false;
            this.MaxSetting.FocusShowToolTip = true;
            this.MaxSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MaxSetting.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MaxSetting.ForeColor = System.Drawing.Color.Black;
            this.MaxSetting.FormatString = "";
            this.MaxSetting.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.MaxSetting.HeaderBack_Disable = null;
            this.MaxSetting.HeaderBack_Enter = null;
            this.MaxSetting.HeaderBack_Error = null;
            this.MaxSetting.HeaderBack_NotMust = null;
            this.MaxSetting.HeaderBack_ReadOnly = null;
            this.MaxSetting.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MaxSetting.HeaderColor = System.Drawing.Color.Black;
            this.MaxSetting.HeaderColor_Disable = System.Drawing.Color.White;
            this.MaxSetting.HeaderColor_Enter = System.Drawing.Color.White;
            this.MaxSetting.HeaderColor_Error = System.Drawing.Color.White;
            this.MaxSetting.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MaxSetting.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MaxSetting.HeaderFont = null;
            this.MaxSetting.HeaderSpace = 5;
            this.MaxSetting.HeaderText = "@최대";
            this.MaxSetting.HeaderVisible = true;
            this.MaxSetting.HeaderWidth = 150;
            this.MaxSetting.isNumberKeyDownDisable = false;
            this.MaxSetting.ListData = null;
            this.MaxSetting.Location = new System.Drawing.Point(3, 43);
            this.MaxSetting.Mask = "";
            this.MaxSetting.MaxLength = 32767;
            this.MaxSetting.MouseScroll = false;
            this.MaxSetting.Multiline = false;
            this.MaxSetting.MustInput = false;
            this.MaxSetting.Name = "MaxSetting";
            this.MaxSetting.NumberArea = null;
            this.MaxSetting.NumberMask = "";
            this.MaxSetting.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MaxSetting.PrintLike = false;
            this.MaxSetting.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MaxSetting.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MaxSetting.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MaxSetting.ReadOnlyColor = System.Drawing.Color.White;
            this.MaxSetting.SelectorFontNameShow = true;
            this.MaxSetting.Size = new System.Drawing.Size(484, 32);
            this.MaxSetting.TabIndex = 9;
            this.MaxSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MaxSetting.TextBoxLeftAdj = 0;
            this.MaxSetting.TextBoxTopAdj = 0;
            this.MaxSetting.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.MaxSetting.TextMargin = 5;
            this.MaxSetting.Unit = "";
            this.MaxSetting.UseCalendar = true;
            this.MaxSetting.UseManualPadding = false;
            // 
            // MinSetting
            // 
            this.MinSetting.AutoFocus = false;
            this.MinSetting.AutoSelectAll = true;
            this.MinSetting.AutoTextAlign = true;
            this.MinSetting.BackColor = System.Drawing.SystemColors.Control;
            this.MinSetting.BorderColorBottom = System.Drawing.Color.Empty;
            this.MinSetting.BorderColorLeft = System.Drawing.Color.Empty;
            this.MinSetting.BorderColorRight = System.Drawing.Color.Empty;
            this.MinSetting.BorderColorTop = System.Drawing.Color.Empty;
            this.MinSetting.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MinSetting.BorderSize = new System.Windows.Forms.Padding(0);
            this.MinSetting.CalendarChecked = false;
            this.MinSetting.CalendarShowCheck = false;
            this.MinSetting.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MinSetting.CheckNoData = "0";
            this.MinSetting.CheckNoDisplay = "아니오";
            this.MinSetting.CheckYesData = "1";
            this.MinSetting.CheckYesDisplay = "예";
            this.MinSetting.Colors = System.Drawing.SystemColors.Desktop;
            this.MinSetting.ComboBoxSelected = -1;
            this.MinSetting.DataBackColor = System.Drawing.Color.White;
            this.MinSetting.DataType = typeof(string);
            this.MinSetting.Default = "";
            this.MinSetting.DescText = "";
            this.MinSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MinSetting.DoubleBuffering = false;
            this.MinSetting.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.MinSetting.Error = false;
            this.MinSetting.FileFilter = "All File|*.*";
            this.MinSetting.FocusAble = false;
            this.MinSetting.FocusShowToolTip = true;
            this.MinSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MinSetting.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MinSetting.ForeColor = System.Drawing.Color.Black;
            this.MinSetting.FormatString = "";
            this.MinSetting.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.MinSetting.HeaderBack_Disable = null;
            this.MinSetting.HeaderBack_Enter = null;
            this.MinSetting.HeaderBack_Error = null;
            this.MinSetting.HeaderBack_NotMust = null;
            this.MinSetting.HeaderBack_ReadOnly = null;
            this.MinSetting.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MinSetting.HeaderColor = System.Drawing.Color.Black;
            this.MinSetting.HeaderColor_Disable = System.Drawing.Color.White;
            this.MinSetting.HeaderColor_Enter = System.Drawing.Color.White;
            this.MinSetting.HeaderColor_Error = System.Drawing.Color.White;
            this.MinSetting.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MinSetting.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MinSetting.HeaderFont = null;
            this.MinSetting.HeaderSpace = 5;
            this.MinSetting.HeaderText = "@최소";
            this.MinSetting.HeaderVisible = true;
            this.MinSetting.HeaderWidth = 150;
            this.MinSetting.isNumberKeyDownDisable = false;
            this.MinSetting.ListData = null;
            this.MinSetting.Location = new System.Drawing.Point(3, 5);
            this.MinSetting.Mask = "";
            this.MinSetting.MaxLength = 32767;
            this.MinSetting.MouseScroll = false;
            this.MinSetting.Multiline = false;
            this.MinSetting.MustInput = false;
            this.MinSetting.Name = "MinSetting";
            this.MinSetting.NumberArea = null;
            this.MinSetting.NumberMask = "";
            this.MinSetting.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MinSetting.PrintLike = false;
            this.MinSetting.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MinSetting.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MinSetting.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MinSetting.ReadOnlyColor = System.Drawing.Color.White;
            this.MinSetting.SelectorFontNameShow = true;
            this.MinSetting.Size = new System.Drawing.Size(484, 32);
            this.MinSetting.TabIndex = 9;
            this.MinSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MinSetting.TextBoxLeftAdj = 0;
            this.MinSetting.TextBoxTopAdj = 0;
            this.MinSetting.TextInputMode = sydetro.Type.InputMode.Normal;
            this.MinSetting.TextMargin = 5;
            this.MinSetting.Unit = "";
            this.MinSetting.UseCalendar = true;
            this.MinSetting.UseManualPadding = false;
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
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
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
            this.StructDescription.Size = new System.Drawing.Size(700, 34);
            this.StructDescription.TabIndex = 19;
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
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
            this.StructName.Size = new System.Drawing.Size(700, 37);
            this.StructName.TabIndex = 18;
            this.StructName.Text = "@최대최소 설정 (MinMaxSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.UseMinMax, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descUseMinMax, 1, 1);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 3;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(700, 50);
            this.tableLayoutPanelEx1.TabIndex = 21;
            // 
            // UseMinMax
            // 
            this.UseMinMax.AutoFocus = false;
            this.UseMinMax.AutoSelectAll = true;
            this.UseMinMax.AutoTextAlign = true;
            this.UseMinMax.BackColor = System.Drawing.SystemColors.Control;
            this.UseMinMax.BorderColorBottom = System.Drawing.Color.Empty;
            this.UseMinMax.BorderColorLeft = System.Drawing.Color.Empty;
            this.UseMinMax.BorderColorRight = System.Drawing.Color.Empty;
            this.UseMinMax.BorderColorTop = System.Drawing.Color.Empty;
            this.UseMinMax.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.UseMinMax.BorderSize = new System.Windows.Forms.Padding(0);
            this.UseMinMax.CalendarChecked = false;
            this.UseMinMax.CalendarShowCheck = false;
            this.UseMinMax.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.UseMinMax.CheckNoData = "0";
            this.UseMinMax.CheckNoDisplay = "아니오";
            this.UseMinMax.CheckYesData = "1";
            this.UseMinMax.CheckYesDisplay = "예";
            this.UseMinMax.Colors = System.Drawing.SystemColors.Desktop;
            this.UseMinMax.ComboBoxSelected = -1;
            this.UseMinMax.DataBackColor = System.Drawing.Color.White;
            this.UseMinMax.DataType = typeof(string);
            this.UseMinMax.Default = "";
            this.UseMinMax.DescText = "";
            this.UseMinMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UseMinMax.DoubleBuffering = false;
            this.UseMinMax.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UseMinMax.Error = false;
            this.UseMinMax.FileFilter = "All File|*.*";
            this.UseMinMax.FocusAble = false;
            this.UseMinMax.FocusShowToolTip = true;
            this.UseMinMax.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.UseMinMax.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.UseMinMax.ForeColor = System.Drawing.Color.Black;
            this.UseMinMax.FormatString = "";
            this.UseMinMax.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.UseMinMax.HeaderBack_Disable = null;
            this.UseMinMax.HeaderBack_Enter = null;
            this.UseMinMax.HeaderBack_Error = null;
            this.UseMinMax.HeaderBack_NotMust = null;
            this.UseMinMax.HeaderBack_ReadOnly = null;
            this.UseMinMax.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.UseMinMax.HeaderColor = System.Drawing.Color.Black;
            this.UseMinMax.HeaderColor_Disable = System.Drawing.Color.White;
            this.UseMinMax.HeaderColor_Enter = System.Drawing.Color.White;
            this.UseMinMax.HeaderColor_Error = System.Drawing.Color.White;
            this.UseMinMax.HeaderColor_NotMust = System.Drawing.Color.White;
            this.UseMinMax.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.UseMinMax.HeaderFont = null;
            this.UseMinMax.HeaderSpace = 5;
            this.UseMinMax.HeaderText = "@최대최소 여부";
            this.UseMinMax.HeaderVisible = true;
            this.UseMinMax.HeaderWidth = 150;
            this.UseMinMax.isNumberKeyDownDisable = false;
            this.UseMinMax.ListData = null;
            this.UseMinMax.Location = new System.Drawing.Point(3, 5);
            this.UseMinMax.Mask = "";
            this.UseMinMax.MaxLength = 32767;
            this.UseMinMax.MouseScroll = false;
            this.UseMinMax.Multiline = false;
            this.UseMinMax.MustInput = false;
            this.UseMinMax.Name = "UseMinMax";
            this.UseMinMax.NumberArea = null;
            this.UseMinMax.NumberMask = "";
            this.UseMinMax.PrintBackColor = System.Drawing.SystemColors.Control;
            this.UseMinMax.PrintLike = false;
            this.UseMinMax.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UseMinMax.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.UseMinMax.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.UseMinMax.ReadOnlyColor = System.Drawing.Color.White;
            this.UseMinMax.SelectorFontNameShow = true;
            this.UseMinMax.Size = new System.Drawing.Size(484, 32);
            this.UseMinMax.TabIndex = 10;
            this.UseMinMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UseMinMax.TextBoxLeftAdj = 0;
            this.UseMinMax.TextBoxTopAdj = 0;
            this.UseMinMax.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.UseMinMax.TextMargin = 5;
            this.UseMinMax.Unit = "";
            this.UseMinMax.UseCalendar = true;
            this.UseMinMax.UseManualPadding = false;
            this.UseMinMax.TextChange += new System.EventHandler(this.UseMinMax_TextChange_1);
            // 
            // descUseMinMax
            // 
            this.descUseMinMax.AutoSize = true;
            this.descUseMinMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descUseMinMax.Location = new System.Drawing.Point(493, 2);
            this.descUseMinMax.Name = "descUseMinMax";
            this.descUseMinMax.Size = new System.Drawing.Size(204, 38);
            this.descUseMinMax.TabIndex = 20;
            this.descUseMinMax.Text = "@설명";
            // 
            // ctlMinMaxSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableMInMaxInput);
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlMinMaxSetting";
            this.Size = new System.Drawing.Size(700, 296);
            this.tableMInMaxInput.ResumeLayout(false);
            this.tableMInMaxInput.PerformLayout();
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableMInMaxInput;
        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TextBoxEx MaxSetting;
        private sydetro.Win.Tool.UI.TextBoxEx MinSetting;
        private System.Windows.Forms.Label descMinSetting;
        private System.Windows.Forms.Label descMaxSetting;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.TextBoxEx UseMinMax;
        private System.Windows.Forms.Label descUseMinMax;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
    }
}
