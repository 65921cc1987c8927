using System.Collections.Generic;

namespace sydetro.Base.BigData
{
    partial class ctlDeadBandApplySetting
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private Win.Tool.UI.PanelEx StructDescription;
        private Win.Tool.UI.PanelEx StructName;
        private Win.Tool.UI.TextBoxEx DeadBandApply;
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public Type.DeadBandApplySetting _data = null;
        private SortedList<string, Type.ChangedValue> _Changed = new SortedList<string, Type.ChangedValue>();
        private Type.ModeText _Mode = Type.ModeText.ViewMode;

        public bool HeightFixed
        {
            get
            {
                return _HeightFixed;
            }
        }

        public int CalculateHeight
        {
            get
            {
                return _CalculateHeight;
            }
        }

        public Type.DeadBandApplySetting data
        {
            get
            {
                return _data;
            }
        }
        public SortedList<string, Type.ChangedValue> Changed
        {
            get
            {
                return _Changed;
            }
        }

        public Type.ModeText Mode
        {
            get
            {
                return _Mode;
            }
        }

        
        public System.Windows.Forms.ToolTip ToolTipControl
        {
            get
            {
                return toolTip1;
            }
        }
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.DeadBandApply = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descDeadBandApply = new System.Windows.Forms.Label();
            this.descTargetDate = new System.Windows.Forms.Label();
            this.tableDeadBandApply = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TargetDate = new sydetro.Win.Tool.UI.TextBoxEx();
            this.RelateKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.DeadBandValue = new sydetro.Win.Tool.UI.TextBoxEx();
            this.tableDeadBandApply.SuspendLayout();
            this.SuspendLayout();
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
            this.StructDescription.Size = new System.Drawing.Size(624, 34);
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
            this.StructName.Size = new System.Drawing.Size(624, 37);
            this.StructName.TabIndex = 18;
            this.StructName.Text = "@데드밴드 적용 설정 ";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // DeadBandApply
            // 
            this.DeadBandApply.AutoFocus = false;
            this.DeadBandApply.AutoSelectAll = true;
            this.DeadBandApply.AutoTextAlign = true;
            this.DeadBandApply.BackColor = System.Drawing.SystemColors.Control;
            this.DeadBandApply.BorderColorBottom = System.Drawing.Color.Empty;
            this.DeadBandApply.BorderColorLeft = System.Drawing.Color.Empty;
            this.DeadBandApply.BorderColorRight = System.Drawing.Color.Empty;
            this.DeadBandApply.BorderColorTop = System.Drawing.Color.Empty;
            this.DeadBandApply.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DeadBandApply.BorderSize = new System.Windows.Forms.Padding(0);
            this.DeadBandApply.CalendarChecked = false;
            this.DeadBandApply.CalendarShowCheck = false;
            this.DeadBandApply.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DeadBandApply.CheckNoData = "0";
            this.DeadBandApply.CheckNoDisplay = "아니오";
            this.DeadBandApply.CheckYesData = "1";
            this.DeadBandApply.CheckYesDisplay = "예";
            this.DeadBandApply.Colors = System.Drawing.SystemColors.Desktop;
            this.DeadBandApply.ComboBoxSelected = -1;
            this.DeadBandApply.DataBackColor = System.Drawing.Color.White;
            this.DeadBandApply.DataType = typeof(string);
            this.DeadBandApply.Default = "";
            this.DeadBandApply.DescText = "";
            this.DeadBandApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeadBandApply.DoubleBuffering = false;
            this.DeadBandApply.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DeadBandApply.Error = false;
            this.DeadBandApply.FileFilter = "All File|*.*";
            this.DeadBandApply.FocusAble = false;
            this.DeadBandApply.FocusShowToolTip = true;
            this.DeadBandApply.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DeadBandApply.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DeadBandApply.ForeColor = System.Drawing.Color.Black;
            this.DeadBandApply.FormatString = "";
            this.DeadBandApply.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.DeadBandApply.HeaderBack_Disable = null;
            this.DeadBandApply.HeaderBack_Enter = null;
            this.DeadBandApply.HeaderBack_Error = null;
            this.DeadBandApply.HeaderBack_NotMust = null;
            this.DeadBandApply.HeaderBack_ReadOnly = null;
            this.DeadBandApply.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DeadBandApply.HeaderColor = System.Drawing.Color.Black;
            this.DeadBandApply.HeaderColor_Disable = System.Drawing.Color.White;
            this.DeadBandApply.HeaderColor_Enter = System.Drawing.Color.White;
            this.DeadBandApply.HeaderColor_Error = System.Drawing.Color.White;
            this.DeadBandApply.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DeadBandApply.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DeadBandApply.HeaderFont = null;
            this.DeadBandApply.HeaderSpace = 5;
            this.DeadBandApply.HeaderText = "@데드밴드 종류";
            this.DeadBandApply.HeaderVisible = true;
            this.DeadBandApply.HeaderWidth = 150;
            this.DeadBandApply.isNumberKeyDownDisable = false;
            this.DeadBandApply.ListData = null;
            this.DeadBandApply.Location = new System.Drawing.Point(3, 5);
            this.DeadBandApply.Mask = "";
            this.DeadBandApply.MaxLength = 32767;
            this.DeadBandApply.MouseScroll = false;
            this.DeadBandApply.Multiline = false;
            this.DeadBandApply.MustInput = false;
            this.DeadBandApply.Name = "DeadBandApply";
            this.DeadBandApply.NumberArea = null;
            this.DeadBandApply.NumberMask = "";
            this.DeadBandApply.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DeadBandApply.PrintLike = false;
            this.DeadBandApply.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DeadBandApply.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DeadBandApply.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DeadBandApply.ReadOnlyColor = System.Drawing.Color.White;
            this.DeadBandApply.SelectorFontNameShow = true;
            this.DeadBandApply.Size = new System.Drawing.Size(430, 32);
            this.DeadBandApply.TabIndex = 9;
            this.DeadBandApply.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DeadBandApply.TextBoxLeftAdj = 0;
            this.DeadBandApply.TextBoxTopAdj = 0;
            this.DeadBandApply.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.DeadBandApply.TextMargin = 5;
            this.DeadBandApply.Unit = "";
            this.DeadBandApply.UseCalendar = true;
            this.DeadBandApply.UseManualPadding = false;
            this.DeadBandApply.TextChange += new System.EventHandler(this.DeadBandApply_TextChange);
            // 
            // descDeadBandApply
            // 
            this.descDeadBandApply.AutoSize = true;
            this.descDeadBandApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDeadBandApply.Location = new System.Drawing.Point(439, 2);
            this.descDeadBandApply.Name = "descDeadBandApply";
            this.descDeadBandApply.Size = new System.Drawing.Size(182, 38);
            this.descDeadBandApply.TabIndex = 19;
            this.descDeadBandApply.Text = "@설명";
            this.descDeadBandApply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descTargetDate
            // 
            this.descTargetDate.AutoSize = true;
            this.descTargetDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descTargetDate.Location = new System.Drawing.Point(439, 40);
            this.descTargetDate.Name = "descTargetDate";
            this.descTargetDate.Size = new System.Drawing.Size(182, 38);
            this.descTargetDate.TabIndex = 18;
            this.descTargetDate.Text = "@설명";
            this.descTargetDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableDeadBandApply
            // 
            this.tableDeadBandApply.ColumnCount = 2;
            this.tableDeadBandApply.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableDeadBandApply.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableDeadBandApply.Controls.Add(this.descTargetDate, 1, 2);
            this.tableDeadBandApply.Controls.Add(this.descDeadBandApply, 1, 1);
            this.tableDeadBandApply.Controls.Add(this.DeadBandApply, 0, 1);
            this.tableDeadBandApply.Controls.Add(this.TargetDate, 0, 2);
            this.tableDeadBandApply.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableDeadBandApply.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableDeadBandApply.Location = new System.Drawing.Point(0, 71);
            this.tableDeadBandApply.Name = "tableDeadBandApply";
            this.tableDeadBandApply.RowCount = 4;
            this.tableDeadBandApply.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableDeadBandApply.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableDeadBandApply.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableDeadBandApply.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDeadBandApply.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableDeadBandApply.Size = new System.Drawing.Size(624, 83);
            this.tableDeadBandApply.TabIndex = 20;
            // 
            // TargetDate
            // 
            this.TargetDate.AutoFocus = false;
            this.TargetDate.AutoSelectAll = true;
            this.TargetDate.AutoTextAlign = true;
            this.TargetDate.BackColor = System.Drawing.SystemColors.Control;
            this.TargetDate.BorderColorBottom = System.Drawing.Color.Empty;
            this.TargetDate.BorderColorLeft = System.Drawing.Color.Empty;
            this.TargetDate.BorderColorRight = System.Drawing.Color.Empty;
            this.TargetDate.BorderColorTop = System.Drawing.Color.Empty;
            this.TargetDate.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TargetDate.BorderSize = new System.Windows.Forms.Padding(0);
            this.TargetDate.CalendarChecked = false;
            this.TargetDate.CalendarShowCheck = false;
            this.TargetDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TargetDate.CheckNoData = "0";
            this.TargetDate.CheckNoDisplay = "아니오";
            this.TargetDate.CheckYesData = "1";
            this.TargetDate.CheckYesDisplay = "예";
            this.TargetDate.Colors = System.Drawing.SystemColors.Desktop;
            this.TargetDate.ComboBoxSelected = -1;
            this.TargetDate.DataBackColor = System.Drawing.Color.White;
            this.TargetDate.DataType = typeof(string);
            this.TargetDate.Default = "";
            this.TargetDate.DescText = "";
            this.TargetDate.DoubleBuffering = false;
            this.TargetDate.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TargetDate.Error = false;
            this.TargetDate.FileFilter = "All File|*.*";
            this.TargetDate.FocusAble = false;
            this.TargetDate.FocusShowToolTip = true;
            this.TargetDate.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TargetDate.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TargetDate.ForeColor = System.Drawing.Color.Black;
            this.TargetDate.FormatString = "";
            this.TargetDate.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.TargetDate.HeaderBack_Disable = null;
            this.TargetDate.HeaderBack_Enter = null;
            this.TargetDate.HeaderBack_Error = null;
            this.TargetDate.HeaderBack_NotMust = null;
            this.TargetDate.HeaderBack_ReadOnly = null;
            this.TargetDate.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TargetDate.HeaderColor = System.Drawing.Color.Black;
            this.TargetDate.HeaderColor_Disable = System.Drawing.Color.White;
            this.TargetDate.HeaderColor_Enter = System.Drawing.Color.White;
            this.TargetDate.HeaderColor_Error = System.Drawing.Color.White;
            this.TargetDate.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TargetDate.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TargetDate.HeaderFont = null;
            this.TargetDate.HeaderSpace = 5;
            this.TargetDate.HeaderText = "@설정일자";
            this.TargetDate.HeaderVisible = true;
            this.TargetDate.HeaderWidth = 150;
            this.TargetDate.isNumberKeyDownDisable = false;
            this.TargetDate.ListData = null;
            this.TargetDate.Location = new System.Drawing.Point(3, 43);
            this.TargetDate.Mask = "";
            this.TargetDate.MaxLength = 32767;
            this.TargetDate.MouseScroll = false;
            this.TargetDate.Multiline = false;
            this.TargetDate.MustInput = false;
            this.TargetDate.Name = "TargetDate";
            this.TargetDate.NumberArea = null;
            this.TargetDate.NumberMask = "";
            this.TargetDate.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TargetDate.PrintLike = false;
            this.TargetDate.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TargetDate.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TargetDate.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TargetDate.ReadOnlyColor = System.Drawing.Color.White;
            this.TargetDate.SelectorFontNameShow = true;
            this.TargetDate.Size = new System.Drawing.Size(430, 32);
            this.TargetDate.TabIndex = 20;
            this.TargetDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TargetDate.TextBoxLeftAdj = 0;
            this.TargetDate.TextBoxTopAdj = 0;
            this.TargetDate.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.TargetDate.TextMargin = 5;
            this.TargetDate.Unit = "";
            this.TargetDate.UseCalendar = true;
            this.TargetDate.UseManualPadding = false;
            // 
            // RelateKey
            // 
            this.RelateKey.AutoFocus = false;
            this.RelateKey.AutoSelectAll = true;
            this.RelateKey.AutoTextAlign = true;
            this.RelateKey.BackColor = System.Drawing.SystemColors.Control;
            this.RelateKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.RelateKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.RelateKey.BorderColorRight = System.Drawing.Color.Empty;
            this.RelateKey.BorderColorTop = System.Drawing.Color.Empty;
            this.RelateKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.RelateKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.RelateKey.CalendarChecked = false;
            this.RelateKey.CalendarShowCheck = false;
            this.RelateKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RelateKey.CheckNoData = "0";
            this.RelateKey.CheckNoDisplay = "아니오";
            this.RelateKey.CheckYesData = "1";
            this.RelateKey.CheckYesDisplay = "예";
            this.RelateKey.Colors = System.Drawing.SystemColors.Desktop;
            this.RelateKey.ComboBoxSelected = -1;
            this.RelateKey.DataBackColor = System.Drawing.Color.White;
            this.RelateKey.DataType = typeof(string);
            this.RelateKey.Default = "";
            this.RelateKey.DescText = "";
            this.RelateKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RelateKey.DoubleBuffering = false;
            this.RelateKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.RelateKey.Error = false;
            this.RelateKey.FileFilter = "All File|*.*";
            this.RelateKey.FocusAble = false;
            this.RelateKey.FocusShowToolTip = true;
            this.RelateKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.RelateKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.RelateKey.ForeColor = System.Drawing.Color.Black;
            this.RelateKey.FormatString = "";
            this.RelateKey.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.RelateKey.HeaderBack_Disable = null;
            this.RelateKey.HeaderBack_Enter = null;
            this.RelateKey.HeaderBack_Error = null;
            this.RelateKey.HeaderBack_NotMust = null;
            this.RelateKey.HeaderBack_ReadOnly = null;
            this.RelateKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.RelateKey.HeaderColor = System.Drawing.Color.Black;
            this.RelateKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.RelateKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.RelateKey.HeaderColor_Error = System.Drawing.Color.White;
            this.RelateKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RelateKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RelateKey.HeaderFont = null;
            this.RelateKey.HeaderSpace = 5;
            this.RelateKey.HeaderText = "@연관 키(키 값일 때)";
            this.RelateKey.HeaderVisible = true;
            this.RelateKey.HeaderWidth = 150;
            this.RelateKey.isNumberKeyDownDisable = false;
            this.RelateKey.ListData = null;
            this.RelateKey.Location = new System.Drawing.Point(3, 43);
            this.RelateKey.Mask = "";
            this.RelateKey.MaxLength = 32767;
            this.RelateKey.MouseScroll = false;
            this.RelateKey.Multiline = false;
            this.RelateKey.MustInput = false;
            this.RelateKey.Name = "RelateKey";
            this.RelateKey.NumberArea = null;
            this.RelateKey.NumberMask = "";
            this.RelateKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RelateKey.PrintLike = false;
            this.RelateKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.RelateKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RelateKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.RelateKey.ReadOnlyColor = System.Drawing.Color.White;
            this.RelateKey.SelectorFontNameShow = true;
            this.RelateKey.Size = new System.Drawing.Size(430, 32);
            this.RelateKey.TabIndex = 9;
            this.RelateKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.RelateKey.TextBoxLeftAdj = 0;
            this.RelateKey.TextBoxTopAdj = 0;
            this.RelateKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.RelateKey.TextMargin = 5;
            this.RelateKey.Unit = "";
            this.RelateKey.UseCalendar = true;
            this.RelateKey.UseManualPadding = false;
            // 
            // DeadBandValue
            // 
            this.DeadBandValue.AutoFocus = false;
            this.DeadBandValue.AutoSelectAll = true;
            this.DeadBandValue.AutoTextAlign = true;
            this.DeadBandValue.BackColor = System.Drawing.SystemColors.Control;
            this.DeadBandValue.BorderColorBottom = System.Drawing.Color.Empty;
            this.DeadBandValue.BorderColorLeft = System.Drawing.Color.Empty;
            this.DeadBandValue.BorderColorRight = System.Drawing.Color.Empty;
            this.DeadBandValue.BorderColorTop = System.Drawing.Color.Empty;
            this.DeadBandValue.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DeadBandValue.BorderSize = new System.Windows.Forms.Padding(0);
            this.DeadBandValue.CalendarChecked = false;
            this.DeadBandValue.CalendarShowCheck = false;
            this.DeadBandValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DeadBandValue.CheckNoData = "0";
            this.DeadBandValue.CheckNoDisplay = "아니오";
            this.DeadBandValue.CheckYesData = "1";
            this.DeadBandValue.CheckYesDisplay = "예";
            this.DeadBandValue.Colors = System.Drawing.SystemColors.Desktop;
            this.DeadBandValue.ComboBoxSelected = -1;
            this.DeadBandValue.DataBackColor = System.Drawing.Color.White;
            this.DeadBandValue.DataType = typeof(string);
            this.DeadBandValue.Default = "";
            this.DeadBandValue.DescText = "";
            this.DeadBandValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeadBandValue.DoubleBuffering = false;
            this.DeadBandValue.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DeadBandValue.Error = false;
            this.DeadBandValue.FileFilter = "All File|*.*";
            this.DeadBandValue.FocusAble = false;
            this.DeadBandValue.FocusShowToolTip = true;
            this.DeadBandValue.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DeadBandValue.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DeadBandValue.ForeColor = System.Drawing.Color.Black;
            this.DeadBandValue.FormatString = "";
            this.DeadBandValue.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.DeadBandValue.HeaderBack_Disable = null;
            this.DeadBandValue.HeaderBack_Enter = null;
            this.DeadBandValue.HeaderBack_Error = null;
            this.DeadBandValue.HeaderBack_NotMust = null;
            this.DeadBandValue.HeaderBack_ReadOnly = null;
            this.DeadBandValue.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DeadBandValue.HeaderColor = System.Drawing.Color.Black;
            this.DeadBandValue.HeaderColor_Disable = System.Drawing.Color.White;
            this.DeadBandValue.HeaderColor_Enter = System.Drawing.Color.White;
            this.DeadBandValue.HeaderColor_Error = System.Drawing.Color.White;
            this.DeadBandValue.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DeadBandValue.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DeadBandValue.HeaderFont = null;
            this.DeadBandValue.HeaderSpace = 5;
            this.DeadBandValue.HeaderText = "@데브밴드 기준 값";
            this.DeadBandValue.HeaderVisible = true;
            this.DeadBandValue.HeaderWidth = 150;
            this.DeadBandValue.isNumberKeyDownDisable = false;
            this.DeadBandValue.ListData = null;
            this.DeadBandValue.Location = new System.Drawing.Point(3, 81);
            this.DeadBandValue.Mask = "";
            this.DeadBandValue.MaxLength = 32767;
            this.DeadBandValue.MouseScroll = false;
            this.DeadBandValue.Multiline = false;
            this.DeadBandValue.MustInput = false;
            this.DeadBandValue.Name = "DeadBandValue";
            this.DeadBandValue.NumberArea = null;
            this.DeadBandValue.NumberMask = "";
            this.DeadBandValue.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DeadBandValue.PrintLike = false;
            this.DeadBandValue.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DeadBandValue.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DeadBandValue.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DeadBandValue.ReadOnlyColor = System.Drawing.Color.White;
            this.DeadBandValue.SelectorFontNameShow = true;
            this.DeadBandValue.Size = new System.Drawing.Size(430, 32);
            this.DeadBandValue.TabIndex = 9;
            this.DeadBandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DeadBandValue.TextBoxLeftAdj = 0;
            this.DeadBandValue.TextBoxTopAdj = 0;
            this.DeadBandValue.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.DeadBandValue.TextMargin = 5;
            this.DeadBandValue.Unit = "";
            this.DeadBandValue.UseCalendar = true;
            this.DeadBandValue.UseManualPadding = false;
            // 
            // ctlDeadBandApplySetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableDeadBandApply);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlDeadBandApplySetting";
            this.Size = new System.Drawing.Size(624, 260);
            this.tableDeadBandApply.ResumeLayout(false);
            this.tableDeadBandApply.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Label descDeadBandApply;
        private System.Windows.Forms.Label descTargetDate;
        private Win.Tool.UI.TableLayoutPanelEx tableDeadBandApply;
        private Win.Tool.UI.TextBoxEx RelateKey;
        private Win.Tool.UI.TextBoxEx DeadBandValue;
        private Win.Tool.UI.TextBoxEx TargetDate;

        #endregion
    }
}
