using System.ComponentModel;
namespace sydetro.Base.BigData{
    partial class ctlDataCompressorSetting{
        private IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private System.Windows.Forms.Label descPerSec;
        private System.Windows.Forms.Label descUseCompressor;
        private sydetro.Win.Tool.UI.TextBoxEx PerSec;
        private sydetro.Win.Tool.UI.TextBoxEx UseCompressor;
        private sydetro.Win.Tool.UI.TextBoxEx OnlyDeadBand;
        private System.Windows.Forms.Label descOnlyDeadBand;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;

        public System.Windows.Forms.ToolTip ToolTipControl{
            get{
                return this.toolTip1;
            }
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을 
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.descPerSec = new System.Windows.Forms.Label();
            this.descUseCompressor = new System.Windows.Forms.Label();
            this.PerSec = new sydetro.Win.Tool.UI.TextBoxEx();
            this.UseCompressor = new sydetro.Win.Tool.UI.TextBoxEx();
            this.OnlyDeadBand = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descOnlyDeadBand = new System.Windows.Forms.Label();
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
            this.tableLayoutPanelEx1.Controls.Add(this.descPerSec, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descUseCompressor, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.PerSec, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.UseCompressor, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.OnlyDeadBand, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descOnlyDeadBand, 1, 1);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 5;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(592, 120);
            this.tableLayoutPanelEx1.TabIndex = 29;
            // 
            // descPerSec
            // 
            this.descPerSec.AutoSize = true;
            this.descPerSec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descPerSec.Location = new System.Drawing.Point(417, 78);
            this.descPerSec.Name = "descPerSec";
            this.descPerSec.Size = new System.Drawing.Size(172, 38);
            this.descPerSec.TabIndex = 18;
            this.descPerSec.Text = "@설명";
            this.descPerSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descUseCompressor
            // 
            this.descUseCompressor.AutoSize = true;
            this.descUseCompressor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descUseCompressor.Location = new System.Drawing.Point(417, 40);
            this.descUseCompressor.Name = "descUseCompressor";
            this.descUseCompressor.Size = new System.Drawing.Size(172, 38);
            this.descUseCompressor.TabIndex = 19;
            this.descUseCompressor.Text = "@설명";
            this.descUseCompressor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PerSec
            // 
            this.PerSec.AutoFocus = false;
            this.PerSec.AutoSelectAll = true;
            this.PerSec.AutoTextAlign = true;
            this.PerSec.BackColor = System.Drawing.SystemColors.Control;
            this.PerSec.BorderColorBottom = System.Drawing.Color.Empty;
            this.PerSec.BorderColorLeft = System.Drawing.Color.Empty;
            this.PerSec.BorderColorRight = System.Drawing.Color.Empty;
            this.PerSec.BorderColorTop = System.Drawing.Color.Empty;
            this.PerSec.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PerSec.BorderSize = new System.Windows.Forms.Padding(0);
            this.PerSec.CalendarChecked = false;
            this.PerSec.CalendarShowCheck = false;
            this.PerSec.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.PerSec.CheckNoData = "0";
            this.PerSec.CheckNoDisplay = "아니오";
            this.PerSec.CheckYesData = "1";
            this.PerSec.CheckYesDisplay = "예";
            this.PerSec.Colors = System.Drawing.SystemColors.Desktop;
            this.PerSec.ComboBoxSelected = -1;
            this.PerSec.DataBackColor = System.Drawing.Color.White;
            this.PerSec.DataType = typeof(string);
            this.PerSec.Default = "";
            this.PerSec.DescText = "";
            this.PerSec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PerSec.DoubleBuffering = false;
            this.PerSec.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.PerSec.Error = false;
            this.PerSec.FileFilter = "All File|*.*";
            this.PerSec.FocusAble = false;
            this.PerSec.FocusShowToolTip = true;
            this.PerSec.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.PerSec.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.PerSec.ForeColor = System.Drawing.Color.Black;
            this.PerSec.FormatString = "";
            this.PerSec.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.PerSec.HeaderBack_Disable = null;
            this.PerSec.HeaderBack_Enter = null;
            this.PerSec.HeaderBack_Error = null;
            this.PerSec.HeaderBack_NotMust = null;
            this.PerSec.HeaderBack_ReadOnly = null;
            this.PerSec.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.PerSec.HeaderColor = System.Drawing.Color.Black;
            this.PerSec.HeaderColor_Disable = System.Drawing.Color.White;
            this.PerSec.HeaderColor_Enter = System.Drawing.Color.White;
            this.PerSec.HeaderColor_Error = System.Drawing.Color.White;
            this.PerSec.HeaderColor_NotMust = System.Drawing.Color.White;
            this.PerSec.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.PerSec.HeaderFont = null;
            this.PerSec.HeaderSpace = 5;
            this.PerSec.HeaderText = "@간격(초)";
            this.PerSec.HeaderVisible = true;
            this.PerSec.HeaderWidth = 180;
            this.PerSec.isNumberKeyDownDisable = false;
            this.PerSec.ListData = null;
            this.PerSec.Location = new System.Drawing.Point(3, 81);
            this.PerSec.Mask = "";
            this.PerSec.MaxLength = 32767;
            this.PerSec.MouseScroll = false;
            this.PerSec.Multiline = false;
            this.PerSec.MustInput = false;
            this.PerSec.Name = "PerSec";
            this.PerSec.NumberArea = null;
            this.PerSec.NumberMask = "";
            this.PerSec.PrintBackColor = System.Drawing.SystemColors.Control;
            this.PerSec.PrintLike = false;
            this.PerSec.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.PerSec.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.PerSec.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.PerSec.ReadOnlyColor = System.Drawing.Color.White;
            this.PerSec.SelectorFontNameShow = true;
            this.PerSec.Size = new System.Drawing.Size(408, 32);
            this.PerSec.TabIndex = 9;
            this.PerSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PerSec.TextBoxLeftAdj = 0;
            this.PerSec.TextBoxTopAdj = 0;
            this.PerSec.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.PerSec.TextMargin = 5;
            this.PerSec.Unit = "";
            this.PerSec.UseCalendar = true;
            this.PerSec.UseManualPadding = false;
            // 
            // UseCompressor
            // 
            this.UseCompressor.AutoFocus = false;
            this.UseCompressor.AutoSelectAll = true;
            this.UseCompressor.AutoTextAlign = true;
            this.UseCompressor.BackColor = System.Drawing.SystemColors.Control;
            this.UseCompressor.BorderColorBottom = System.Drawing.Color.Empty;
            this.UseCompressor.BorderColorLeft = System.Drawing.Color.Empty;
            this.UseCompressor.BorderColorRight = System.Drawing.Color.Empty;
            this.UseCompressor.BorderColorTop = System.Drawing.Color.Empty;
            this.UseCompressor.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.UseCompressor.BorderSize = new System.Windows.Forms.Padding(0);
            this.UseCompressor.CalendarChecked = false;
            this.UseCompressor.CalendarShowCheck = false;
            this.UseCompressor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.UseCompressor.CheckNoData = "0";
            this.UseCompressor.CheckNoDisplay = "아니오";
            this.UseCompressor.CheckYesData = "1";
            this.UseCompressor.CheckYesDisplay = "예";
            this.UseCompressor.Colors = System.Drawing.SystemColors.Desktop;
            this.UseCompressor.ComboBoxSelected = -1;
            this.UseCompressor.DataBackColor = System.Drawing.Color.White;
            this.UseCompressor.DataType = typeof(string);
            this.UseCompressor.Default = "";
            this.UseCompressor.DescText = "";
            this.UseCompressor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UseCompressor.DoubleBuffering = false;
            this.UseCompressor.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UseCompressor.Error = false;
            this.UseCompressor.FileFilter = "All File|*.*";
            this.UseCompressor.FocusAble = false;
            this.UseCompressor.FocusShowToolTip = true;
            this.UseCompressor.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.UseCompressor.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.UseCompressor.ForeColor = System.Drawing.Color.Black;
            this.UseCompressor.FormatString = "";
            this.UseCompressor.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.UseCompressor.HeaderBack_Disable = null;
            this.UseCompressor.HeaderBack_Enter = null;
            this.UseCompressor.HeaderBack_Error = null;
            this.UseCompressor.HeaderBack_NotMust = null;
            this.UseCompressor.HeaderBack_ReadOnly = null;
            this.UseCompressor.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.UseCompressor.HeaderColor = System.Drawing.Color.Black;
            this.UseCompressor.HeaderColor_Disable = System.Drawing.Color.White;
            this.UseCompressor.HeaderColor_Enter = System.Drawing.Color.White;
            this.UseCompressor.HeaderColor_Error = System.Drawing.Color.White;
            this.UseCompressor.HeaderColor_NotMust = System.Drawing.Color.White;
            this.UseCompressor.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.UseCompressor.HeaderFont = null;
            this.UseCompressor.HeaderSpace = 5;
            this.UseCompressor.HeaderText = "@압축기 사용 여부";
            this.UseCompressor.HeaderVisible = true;
            this.UseCompressor.HeaderWidth = 180;
            this.UseCompressor.isNumberKeyDownDisable = false;
            this.UseCompressor.ListData = null;                              
            this.UseCompressor.Location = new System.Drawing.Point(3, 43);
            this.UseCompressor.Mask = "";
            this.UseCompressor.MaxLength = 32767;
            this.UseCompressor.MouseScroll = false;
            this.UseCompressor.Multiline = false;
            this.UseCompressor.MustInput = false;
            this.UseCompressor.Name = "UseCompressor";
            this.UseCompressor.NumberArea = null;
            this.UseCompressor.NumberMask = "";
            this.UseCompressor.PrintBackColor = System.Drawing.SystemColors.Control;
            this.UseCompressor.PrintLike = false;
            this.UseCompressor.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UseCompressor.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.UseCompressor.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.UseCompressor.ReadOnlyColor = System.Drawing.Color.White;
            this.UseCompressor.SelectorFontNameShow = true;
            this.UseCompressor.Size = new System.Drawing.Size(408, 32);
            this.UseCompressor.TabIndex = 9;
            this.UseCompressor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UseCompressor.TextBoxLeftAdj = 0;
            this.UseCompressor.TextBoxTopAdj = 0;
            this.UseCompressor.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.UseCompressor.TextMargin = 5;
            this.UseCompressor.Unit = "";
            this.UseCompressor.UseCalendar = true;
            this.UseCompressor.UseManualPadding = false;
            // 
            // OnlyDeadBand
            // 
            this.OnlyDeadBand.AutoFocus = false;
            this.OnlyDeadBand.AutoSelectAll = true;
            this.OnlyDeadBand.AutoTextAlign = true;
            this.OnlyDeadBand.BackColor = System.Drawing.SystemColors.Control;
            this.OnlyDeadBand.BorderColorBottom = System.Drawing.Color.Empty;
            this.OnlyDeadBand.BorderColorLeft = System.Drawing.Color.Empty;
            this.OnlyDeadBand.BorderColorRight = System.Drawing.Color.Empty;
            this.OnlyDeadBand.BorderColorTop = System.Drawing.Color.Empty;
            this.OnlyDeadBand.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.OnlyDeadBand.BorderSize = new System.Windows.Forms.Padding(0);
            this.OnlyDeadBand.CalendarChecked = false;
            this.OnlyDeadBand.CalendarShowCheck = false;
            this.OnlyDeadBand.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.OnlyDeadBand.CheckNoData = "0";
            this.OnlyDeadBand.CheckNoDisplay = "아니오";
            this.OnlyDeadBand.CheckYesData = "1";
            this.OnlyDeadBand.CheckYesDisplay = "예";
            this.OnlyDeadBand.Colors = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.OnlyDeadBand.ComboBoxSelected = -1;
            this.OnlyDeadBand.DataBackColor = System.Drawing.Color.White;
            this.OnlyDeadBand.DataType = typeof(string);
            this.OnlyDeadBand.Default = "";
            this.OnlyDeadBand.DescText = "";
            this.OnlyDeadBand.DoubleBuffering = false;
            this.OnlyDeadBand.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.OnlyDeadBand.Error = false;
            this.OnlyDeadBand.FileFilter = "All File|*.*";
            this.OnlyDeadBand.FocusAble = false;
            this.OnlyDeadBand.FocusShowToolTip = true;
            this.OnlyDeadBand.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.OnlyDeadBand.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.OnlyDeadBand.ForeColor = System.Drawing.Color.Black;
            this.OnlyDeadBand.FormatString = "";
            this.OnlyDeadBand.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.OnlyDeadBand.HeaderBack_Disable = null;
            this.OnlyDeadBand.HeaderBack_Enter = null;
            this.OnlyDeadBand.HeaderBack_Error = null;
            this.OnlyDeadBand.HeaderBack_NotMust = null;
            this.OnlyDeadBand.HeaderBack_ReadOnly = null;
            this.OnlyDeadBand.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.OnlyDeadBand.HeaderColor = System.Drawing.Color.Black;
            this.OnlyDeadBand.HeaderColor_Disable = System.Drawing.Color.White;
            this.OnlyDeadBand.HeaderColor_Enter = System.Drawing.Color.White;
            this.OnlyDeadBand.HeaderColor_Error = System.Drawing.Color.White;
            this.OnlyDeadBand.HeaderColor_NotMust = System.Drawing.Color.White;
            this.OnlyDeadBand.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.OnlyDeadBand.HeaderFont = null;
            this.OnlyDeadBand.HeaderSpace = 5;
            this.OnlyDeadBand.HeaderText = "@DeadBand 적용 시점 기준";
            this.OnlyDeadBand.HeaderVisible = true;
            this.OnlyDeadBand.HeaderWidth = 180;
            this.OnlyDeadBand.isNumberKeyDownDisable = false;
            this.OnlyDeadBand.ListData = null;
            this.OnlyDeadBand.Location = new System.Drawing.Point(3, 5);
            this.OnlyDeadBand.Mask = "";
            this.OnlyDeadBand.MaxLength = 32767;
            this.OnlyDeadBand.MouseScroll = false;
            this.OnlyDeadBand.Multiline = false;
            this.OnlyDeadBand.MustInput = false;
            this.OnlyDeadBand.Name = "OnlyDeadBand";
            this.OnlyDeadBand.NumberArea = null;
            this.OnlyDeadBand.NumberMask = "";
            this.OnlyDeadBand.PrintBackColor = System.Drawing.SystemColors.Control;
            this.OnlyDeadBand.PrintLike = false;
            this.OnlyDeadBand.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.OnlyDeadBand.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.OnlyDeadBand.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.OnlyDeadBand.ReadOnlyColor = System.Drawing.Color.White;
            this.OnlyDeadBand.SelectorFontNameShow = true;
            this.OnlyDeadBand.Size = new System.Drawing.Size(408, 32);
            this.OnlyDeadBand.TabIndex = 20;
            this.OnlyDeadBand.Text = "0";
            this.OnlyDeadBand.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.OnlyDeadBand.TextBoxLeftAdj = 0;
            this.OnlyDeadBand.TextBoxTopAdj = 0;
            this.OnlyDeadBand.TextInputMode = sydetro.Type.InputMode.CheckBox;
            this.OnlyDeadBand.TextMargin = 5;
            this.OnlyDeadBand.Unit = "";
            this.OnlyDeadBand.UseCalendar = true;
            this.OnlyDeadBand.UseManualPadding = false;
            // 
            // descOnlyDeadBand
            // 
            this.descOnlyDeadBand.AutoSize = true;
            this.descOnlyDeadBand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descOnlyDeadBand.Location = new System.Drawing.Point(417, 2);
            this.descOnlyDeadBand.Name = "descOnlyDeadBand";
            this.descOnlyDeadBand.Size = new System.Drawing.Size(172, 38);
            this.descOnlyDeadBand.TabIndex = 21;
            this.descOnlyDeadBand.Text = "@설명";
            this.descOnlyDeadBand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.StructDescription.Size = new System.Drawing.Size(592, 34);
            this.StructDescription.TabIndex = 28;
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
            this.StructName.Size = new System.Drawing.Size(592, 37);
            this.StructName.TabIndex = 27;
            this.StructName.Text = "@데이터 압축기 설정 (DataCompressorSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlDataCompressorSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlDataCompressorSetting";
            this.Size = new System.Drawing.Size(592, 269);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
