namespace sydetro.Base.BigData
{
  partial class ctlScriptSetting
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlScriptSetting));
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
      this.Script = new sydetro.Win.Tool.UI.TextBoxEx();
      this.ScriptTitle = new sydetro.Win.Tool.UI.TextBoxEx();
      this.Target = new sydetro.Win.Tool.UI.TextBoxEx();
      this.ScriptID = new sydetro.Win.Tool.UI.TextBoxEx();
      this.descScriptID = new System.Windows.Forms.Label();
      this.descTarget = new System.Windows.Forms.Label();
      this.descScriptTitle = new System.Windows.Forms.Label();
      this.descScript = new System.Windows.Forms.Label();
      this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
      this.StructName = new sydetro.Win.Tool.UI.PanelEx();
      this.tableLayoutPanelEx1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanelEx1
      // 
      this.tableLayoutPanelEx1.ColumnCount = 2;
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.tableLayoutPanelEx1.Controls.Add(this.Script, 0, 4);
      this.tableLayoutPanelEx1.Controls.Add(this.ScriptTitle, 0, 3);
      this.tableLayoutPanelEx1.Controls.Add(this.Target, 0, 2);
      this.tableLayoutPanelEx1.Controls.Add(this.ScriptID, 0, 1);
      this.tableLayoutPanelEx1.Controls.Add(this.descScriptID, 1, 1);
      this.tableLayoutPanelEx1.Controls.Add(this.descTarget, 1, 2);
      this.tableLayoutPanelEx1.Controls.Add(this.descScriptTitle, 1, 3);
      this.tableLayoutPanelEx1.Controls.Add(this.descScript, 1, 4);
      this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
      this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
      this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
      this.tableLayoutPanelEx1.RowCount = 6;
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelEx1.Size = new System.Drawing.Size(767, 162);
      this.tableLayoutPanelEx1.TabIndex = 35;
      // 
      // Script
      // 
      this.Script.AutoFocus = false;
      this.Script.AutoSelectAll = true;
      this.Script.AutoTextAlign = true;
      this.Script.BackColor = System.Drawing.SystemColors.Control;
      this.Script.BorderColorBottom = System.Drawing.Color.Empty;
      this.Script.BorderColorLeft = System.Drawing.Color.Empty;
      this.Script.BorderColorRight = System.Drawing.Color.Empty;
      this.Script.BorderColorTop = System.Drawing.Color.Empty;
      this.Script.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.Script.BorderSize = new System.Windows.Forms.Padding(0);
      this.Script.CalendarChecked = false;
      this.Script.CalendarShowCheck = false;
      this.Script.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.Script.CheckNoData = "0";
      this.Script.CheckNoDisplay = "아니오";
      this.Script.CheckYesData = "1";
      this.Script.CheckYesDisplay = "예";
      this.Script.Colors = System.Drawing.SystemColors.Desktop;
      this.Script.ComboBoxSelected = -1;
      this.Script.DataBackColor = System.Drawing.Color.White;
      this.Script.DataType = typeof(string);
      this.Script.Default = "";
      this.Script.DescText = "";
      this.Script.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Script.DoubleBuffering = false;
      this.Script.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
      this.Script.Error = false;
      this.Script.FileFilter = "All File|*.*";
      this.Script.FocusAble = false;
      this.Script.FocusShowToolTip = true;
      this.Script.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.Script.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.Script.ForeColor = System.Drawing.Color.Black;
      this.Script.FormatString = "";
      this.Script.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Script.HeaderBack")));
      this.Script.HeaderBack_Disable = null;
      this.Script.HeaderBack_Enter = null;
      this.Script.HeaderBack_Error = null;
      this.Script.HeaderBack_NotMust = null;
      this.Script.HeaderBack_ReadOnly = null;
      this.Script.HeaderBorderColor = System.Drawing.Color.Gainsboro;
      this.Script.HeaderColor = System.Drawing.Color.Black;
      this.Script.HeaderColor_Disable = System.Drawing.Color.White;
      this.Script.HeaderColor_Enter = System.Drawing.Color.White;
      this.Script.HeaderColor_Error = System.Drawing.Color.White;
      this.Script.HeaderColor_NotMust = System.Drawing.Color.White;
      this.Script.HeaderColor_ReadOnly = System.Drawing.Color.White;
      this.Script.HeaderFont = null;
      this.Script.HeaderSpace = 5;
      this.Script.HeaderText = "@스크립트";
      this.Script.HeaderVisible = true;
      this.Script.HeaderWidth = 130;
      this.Script.isNumberKeyDownDisable = false;
      this.Script.ListData = null;
      this.Script.Location = new System.Drawing.Point(3, 119);
      this.Script.Mask = "";
      this.Script.MaxLength = 32767;
      this.Script.MouseScroll = false;
      this.Script.Multiline = false;
      this.Script.MustInput = false;
      this.Script.Name = "Script";
      this.Script.NumberArea = null;
      this.Script.NumberMask = "";
      this.Script.PrintBackColor = System.Drawing.SystemColors.Control;
      this.Script.PrintLike = false;
      this.Script.ReadOnly = sydetro.Type.ReadOnlyMode.None;
      this.Script.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
      this.Script.ReadOnlyBorderColor = System.Drawing.Color.Silver;
      this.Script.ReadOnlyColor = System.Drawing.Color.White;
      this.Script.SelectorFontNameShow = true;
      this.Script.Size = new System.Drawing.Size(530, 32);
      this.Script.TabIndex = 11;
      this.Script.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.Script.TextBoxLeftAdj = 0;
      this.Script.TextBoxTopAdj = 0;
      this.Script.TextInputMode = sydetro.Type.InputMode.Normal;
      this.Script.TextMargin = 5;
      this.Script.Unit = "";
      this.Script.UseCalendar = true;
      this.Script.UseManualPadding = false;
      // 
      // ScriptTitle
      // 
      this.ScriptTitle.AutoFocus = false;
      this.ScriptTitle.AutoSelectAll = true;
      this.ScriptTitle.AutoTextAlign = true;
      this.ScriptTitle.BackColor = System.Drawing.SystemColors.Control;
      this.ScriptTitle.BorderColorBottom = System.Drawing.Color.Empty;
      this.ScriptTitle.BorderColorLeft = System.Drawing.Color.Empty;
      this.ScriptTitle.BorderColorRight = System.Drawing.Color.Empty;
      this.ScriptTitle.BorderColorTop = System.Drawing.Color.Empty;
      this.ScriptTitle.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.ScriptTitle.BorderSize = new System.Windows.Forms.Padding(0);
      this.ScriptTitle.CalendarChecked = false;
      this.ScriptTitle.CalendarShowCheck = false;
      this.ScriptTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.ScriptTitle.CheckNoData = "0";
      this.ScriptTitle.CheckNoDisplay = "아니오";
      this.ScriptTitle.CheckYesData = "1";
      this.ScriptTitle.CheckYesDisplay = "예";
      this.ScriptTitle.Colors = System.Drawing.SystemColors.Desktop;
      this.ScriptTitle.ComboBoxSelected = -1;
      this.ScriptTitle.DataBackColor = System.Drawing.Color.White;
      this.ScriptTitle.DataType = typeof(string);
      this.ScriptTitle.Default = "";
      this.ScriptTitle.DescText = "";
      this.ScriptTitle.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ScriptTitle.DoubleBuffering = false;
      this.ScriptTitle.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
      this.ScriptTitle.Error = false;
      this.ScriptTitle.FileFilter = "All File|*.*";
      this.ScriptTitle.FocusAble = false;
      this.ScriptTitle.FocusShowToolTip = true;
      this.ScriptTitle.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.ScriptTitle.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.ScriptTitle.ForeColor = System.Drawing.Color.Black;
      this.ScriptTitle.FormatString = "";
      this.ScriptTitle.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ScriptTitle.HeaderBack")));
      this.ScriptTitle.HeaderBack_Disable = null;
      this.ScriptTitle.HeaderBack_Enter = null;
      this.ScriptTitle.HeaderBack_Error = null;
      this.ScriptTitle.HeaderBack_NotMust = null;
      this.ScriptTitle.HeaderBack_ReadOnly = null;
      this.ScriptTitle.HeaderBorderColor = System.Drawing.Color.Gainsboro;
      this.ScriptTitle.HeaderColor = System.Drawing.Color.Black;
      this.ScriptTitle.HeaderColor_Disable = System.Drawing.Color.White;
      this.ScriptTitle.HeaderColor_Enter = System.Drawing.Color.White;
      this.ScriptTitle.HeaderColor_Error = System.Drawing.Color.White;
      this.ScriptTitle.HeaderColor_NotMust = System.Drawing.Color.White;
      this.ScriptTitle.HeaderColor_ReadOnly = System.Drawing.Color.White;
      this.ScriptTitle.HeaderFont = null;
      this.ScriptTitle.HeaderSpace = 5;
      this.ScriptTitle.HeaderText = "@스크립트 표시명";
      this.ScriptTitle.HeaderVisible = true;
      this.ScriptTitle.HeaderWidth = 130;
      this.ScriptTitle.isNumberKeyDownDisable = false;
      this.ScriptTitle.ListData = null;
      this.ScriptTitle.Location = new System.Drawing.Point(3, 81);
      this.ScriptTitle.Mask = "";
      this.ScriptTitle.MaxLength = 32767;
      this.ScriptTitle.MouseScroll = false;
      this.ScriptTitle.Multiline = false;
      this.ScriptTitle.MustInput = false;
      this.ScriptTitle.Name = "ScriptTitle";
      this.ScriptTitle.NumberArea = null;
      this.ScriptTitle.NumberMask = "";
      this.ScriptTitle.PrintBackColor = System.Drawing.SystemColors.Control;
      this.ScriptTitle.PrintLike = false;
      this.ScriptTitle.ReadOnly = sydetro.Type.ReadOnlyMode.None;
      this.ScriptTitle.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
      this.ScriptTitle.ReadOnlyBorderColor = System.Drawing.Color.Silver;
      this.ScriptTitle.ReadOnlyColor = System.Drawing.Color.White;
      this.ScriptTitle.SelectorFontNameShow = true;
      this.ScriptTitle.Size = new System.Drawing.Size(530, 32);
      this.ScriptTitle.TabIndex = 10;
      this.ScriptTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.ScriptTitle.TextBoxLeftAdj = 0;
      this.ScriptTitle.TextBoxTopAdj = 0;
      this.ScriptTitle.TextInputMode = sydetro.Type.InputMode.Normal;
      this.ScriptTitle.TextMargin = 5;
      this.ScriptTitle.Unit = "";
      this.ScriptTitle.UseCalendar = true;
      this.ScriptTitle.UseManualPadding = false;
      // 
      // Target
      // 
      this.Target.AutoFocus = false;
      this.Target.AutoSelectAll = true;
      this.Target.AutoTextAlign = true;
      this.Target.BackColor = System.Drawing.SystemColors.Control;
      this.Target.BorderColorBottom = System.Drawing.Color.Empty;
      this.Target.BorderColorLeft = System.Drawing.Color.Empty;
      this.Target.BorderColorRight = System.Drawing.Color.Empty;
      this.Target.BorderColorTop = System.Drawing.Color.Empty;
      this.Target.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.Target.BorderSize = new System.Windows.Forms.Padding(0);
      this.Target.CalendarChecked = false;
      this.Target.CalendarShowCheck = false;
      this.Target.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.Target.CheckNoData = "0";
      this.Target.CheckNoDisplay = "아니오";
      this.Target.CheckYesData = "1";
      this.Target.CheckYesDisplay = "예";
      this.Target.Colors = System.Drawing.SystemColors.Desktop;
      this.Target.ComboBoxSelected = -1;
      this.Target.DataBackColor = System.Drawing.Color.White;
      this.Target.DataType = typeof(string);
      this.Target.Default = "";
      this.Target.DescText = "";
      this.Target.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Target.DoubleBuffering = false;
      this.Target.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
      this.Target.Error = false;
      this.Target.FileFilter = "All File|*.*";
      this.Target.FocusAble = false;
      this.Target.FocusShowToolTip = true;
      this.Target.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.Target.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.Target.ForeColor = System.Drawing.Color.Black;
      this.Target.FormatString = "";
      this.Target.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Target.HeaderBack")));
      this.Target.HeaderBack_Disable = null;
      this.Target.HeaderBack_Enter = null;
      this.Target.HeaderBack_Error = null;
      this.Target.HeaderBack_NotMust = null;
      this.Target.HeaderBack_ReadOnly = null;
      this.Target.HeaderBorderColor = System.Drawing.Color.Gainsboro;
      this.Target.HeaderColor = System.Drawing.Color.Black;
      this.Target.HeaderColor_Disable = System.Drawing.Color.White;
      this.Target.HeaderColor_Enter = System.Drawing.Color.White;
      this.Target.HeaderColor_Error = System.Drawing.Color.White;
      this.Target.HeaderColor_NotMust = System.Drawing.Color.White;
      this.Target.HeaderColor_ReadOnly = System.Drawing.Color.White;
      this.Target.HeaderFont = null;
      this.Target.HeaderSpace = 5;
      this.Target.HeaderText = "@스크립트 사용처 구분";
      this.Target.HeaderVisible = true;
      this.Target.HeaderWidth = 130;
      this.Target.isNumberKeyDownDisable = false;
      this.Target.ListData = null;
      this.Target.Location = new System.Drawing.Point(3, 43);
      this.Target.Mask = "";
      this.Target.MaxLength = 32767;
      this.Target.MouseScroll = false;
      this.Target.Multiline = false;
      this.Target.MustInput = false;
      this.Target.Name = "Target";
      this.Target.NumberArea = null;
      this.Target.NumberMask = "";
      this.Target.PrintBackColor = System.Drawing.SystemColors.Control;
      this.Target.PrintLike = false;
      this.Target.ReadOnly = sydetro.Type.ReadOnlyMode.None;
      this.Target.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
      this.Target.ReadOnlyBorderColor = System.Drawing.Color.Silver;
      this.Target.ReadOnlyColor = System.Drawing.Color.White;
      this.Target.SelectorFontNameShow = true;
      this.Target.Size = new System.Drawing.Size(530, 32);
      this.Target.TabIndex = 9;
      this.Target.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.Target.TextBoxLeftAdj = 0;
      this.Target.TextBoxTopAdj = 0;
      this.Target.TextInputMode = sydetro.Type.InputMode.ComboSelect;
      this.Target.TextMargin = 5;
      this.Target.Unit = "";
      this.Target.UseCalendar = true;
      this.Target.UseManualPadding = false;
      // 
      // ScriptID
      // 
      this.ScriptID.AutoFocus = false;
      this.ScriptID.AutoSelectAll = true;
      this.ScriptID.AutoTextAlign = true;
      this.ScriptID.BackColor = System.Drawing.SystemColors.Control;
      this.ScriptID.BorderColorBottom = System.Drawing.Color.Empty;
      this.ScriptID.BorderColorLeft = System.Drawing.Color.Empty;
      this.ScriptID.BorderColorRight = System.Drawing.Color.Empty;
      this.ScriptID.BorderColorTop = System.Drawing.Color.Empty;
      this.ScriptID.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.ScriptID.BorderSize = new System.Windows.Forms.Padding(0);
      this.ScriptID.CalendarChecked = false;
      this.ScriptID.CalendarShowCheck = false;
      this.ScriptID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.ScriptID.CheckNoData = "0";
      this.ScriptID.CheckNoDisplay = "아니오";
      this.ScriptID.CheckYesData = "1";
      this.ScriptID.CheckYesDisplay = "예";
      this.ScriptID.Colors = System.Drawing.SystemColors.Desktop;
      this.ScriptID.ComboBoxSelected = -1;
      this.ScriptID.DataBackColor = System.Drawing.Color.White;
      this.ScriptID.DataType = typeof(string);
      this.ScriptID.Default = "";
      this.ScriptID.DescText = "";
      this.ScriptID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ScriptID.DoubleBuffering = false;
      this.ScriptID.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
      this.ScriptID.Error = false;
      this.ScriptID.FileFilter = "All File|*.*";
      this.ScriptID.FocusAble = false;
      this.ScriptID.FocusShowToolTip = true;
      this.ScriptID.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.ScriptID.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.ScriptID.ForeColor = System.Drawing.Color.Black;
      this.ScriptID.FormatString = "";
      this.ScriptID.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ScriptID.HeaderBack")));
      this.ScriptID.HeaderBack_Disable = null;
      this.ScriptID.HeaderBack_Enter = null;
      this.ScriptID.HeaderBack_Error = null;
      this.ScriptID.HeaderBack_NotMust = null;
      this.ScriptID.HeaderBack_ReadOnly = null;
      this.ScriptID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
      this.ScriptID.HeaderColor = System.Drawing.Color.Black;
      this.ScriptID.HeaderColor_Disable = System.Drawing.Color.White;
      this.ScriptID.HeaderColor_Enter = System.Drawing.Color.White;
      this.ScriptID.HeaderColor_Error = System.Drawing.Color.White;
      this.ScriptID.HeaderColor_NotMust = System.Drawing.Color.White;
      this.ScriptID.HeaderColor_ReadOnly = System.Drawing.Color.White;
      this.ScriptID.HeaderFont = null;
      this.ScriptID.HeaderSpace = 5;
      this.ScriptID.HeaderText = "@스크립트 ID";
      this.ScriptID.HeaderVisible = true;
      this.ScriptID.HeaderWidth = 130;
      this.ScriptID.isNumberKeyDownDisable = false;
      this.ScriptID.ListData = null;
      this.ScriptID.Location = new System.Drawing.Point(3, 5);
      this.ScriptID.Mask = "";
      this.ScriptID.MaxLength = 32767;
      this.ScriptID.MouseScroll = false;
      this.ScriptID.Multiline = false;
      this.ScriptID.MustInput = false;
      this.ScriptID.Name = "ScriptID";
      this.ScriptID.NumberArea = null;
      this.ScriptID.NumberMask = "";
      this.ScriptID.PrintBackColor = System.Drawing.SystemColors.Control;
      this.ScriptID.PrintLike = false;
      this.ScriptID.ReadOnly = sydetro.Type.ReadOnlyMode.None;
      this.ScriptID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
      this.ScriptID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
      this.ScriptID.ReadOnlyColor = System.Drawing.Color.White;
      this.ScriptID.SelectorFontNameShow = true;
      this.ScriptID.Size = new System.Drawing.Size(530, 32);
      this.ScriptID.TabIndex = 1;
      this.ScriptID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.ScriptID.TextBoxLeftAdj = 0;
      this.ScriptID.TextBoxTopAdj = 0;
      this.ScriptID.TextInputMode = sydetro.Type.InputMode.Normal;
      this.ScriptID.TextMargin = 5;
      this.ScriptID.Unit = "";
      this.ScriptID.UseCalendar = true;
      this.ScriptID.UseManualPadding = false;
      // 
      // descScriptID
      // 
      this.descScriptID.AutoSize = true;
      this.descScriptID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.descScriptID.Location = new System.Drawing.Point(539, 2);
      this.descScriptID.Name = "descScriptID";
      this.descScriptID.Size = new System.Drawing.Size(225, 38);
      this.descScriptID.TabIndex = 32;
      this.descScriptID.Text = "@설명";
      this.descScriptID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // descTarget
      // 
      this.descTarget.AutoSize = true;
      this.descTarget.Dock = System.Windows.Forms.DockStyle.Fill;
      this.descTarget.Location = new System.Drawing.Point(539, 40);
      this.descTarget.Name = "descTarget";
      this.descTarget.Size = new System.Drawing.Size(225, 38);
      this.descTarget.TabIndex = 34;
      this.descTarget.Text = "@설명";
      this.descTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // descScriptTitle
      // 
      this.descScriptTitle.AutoSize = true;
      this.descScriptTitle.Dock = System.Windows.Forms.DockStyle.Fill;
      this.descScriptTitle.Location = new System.Drawing.Point(539, 78);
      this.descScriptTitle.Name = "descScriptTitle";
      this.descScriptTitle.Size = new System.Drawing.Size(225, 38);
      this.descScriptTitle.TabIndex = 35;
      this.descScriptTitle.Text = "@설명";
      this.descScriptTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // descScript
      // 
      this.descScript.AutoSize = true;
      this.descScript.Dock = System.Windows.Forms.DockStyle.Fill;
      this.descScript.Location = new System.Drawing.Point(539, 116);
      this.descScript.Name = "descScript";
      this.descScript.Size = new System.Drawing.Size(225, 38);
      this.descScript.TabIndex = 36;
      this.descScript.Text = "@설명";
      this.descScript.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
      this.StructDescription.Size = new System.Drawing.Size(767, 34);
      this.StructDescription.TabIndex = 34;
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
      this.StructName.ImageBack = ((System.Drawing.Image)(resources.GetObject("StructName.ImageBack")));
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
      this.StructName.Size = new System.Drawing.Size(767, 37);
      this.StructName.TabIndex = 33;
      this.StructName.Text = "@스크립트 설정 정보";
      this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.StructName.UseAntialias = false;
      // 
      // ctlScriptSetting
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanelEx1);
      this.Controls.Add(this.StructDescription);
      this.Controls.Add(this.StructName);
      this.Name = "ctlScriptSetting";
      this.Size = new System.Drawing.Size(767, 314);
      this.tableLayoutPanelEx1.ResumeLayout(false);
      this.tableLayoutPanelEx1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ToolTip toolTip1;
    private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
    private sydetro.Win.Tool.UI.TextBoxEx Script;
    private sydetro.Win.Tool.UI.TextBoxEx ScriptTitle;
    private sydetro.Win.Tool.UI.TextBoxEx Target;
    private sydetro.Win.Tool.UI.TextBoxEx ScriptID;
    private System.Windows.Forms.Label descScriptID;
    private System.Windows.Forms.Label descTarget;
    private System.Windows.Forms.Label descScriptTitle;
    private System.Windows.Forms.Label descScript;
    private sydetro.Win.Tool.UI.PanelEx StructDescription;
    private sydetro.Win.Tool.UI.PanelEx StructName;
  }
}
