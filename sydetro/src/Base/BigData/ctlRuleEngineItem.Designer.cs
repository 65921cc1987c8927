using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    partial class ctlRuleEngineItem
    {
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public sydetro.Type.RuleEngineItem _data = null;
        public bool HeightFixed 
        {
            get 
            {
                return this._HeightFixed ;
            }
        }

        public int CalculateHeight 
        {
            get 
            {
                return this._CalculateHeight ;
            }
        }


        private ToolTip toolTip1;
        public ToolTip ToolTipControl 
        {
            get 
            {
                return this.toolTip1;
            }
        }

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlRuleEngineItem));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableMain = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.Value = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Operator = new sydetro.Win.Tool.UI.TextBoxEx();
            this.ItemDisplay = new sydetro.Win.Tool.UI.TextBoxEx();
            this.DisplayName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.ItemKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descDisplayName = new System.Windows.Forms.Label();
            this.descItemKey = new System.Windows.Forms.Label();
            this.descItemDisplay = new System.Windows.Forms.Label();
            this.descOperator = new System.Windows.Forms.Label();
            this.descValue = new System.Windows.Forms.Label();
            this.ValueEnd = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descValueEnd = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.TableMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableMain
            // 
            this.TableMain.ColumnCount = 2;
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableMain.Controls.Add(this.Value, 0, 5);
            this.TableMain.Controls.Add(this.Operator, 0, 4);
            this.TableMain.Controls.Add(this.ItemDisplay, 0, 3);
            this.TableMain.Controls.Add(this.DisplayName, 0, 1);
            this.TableMain.Controls.Add(this.ItemKey, 0, 2);
            this.TableMain.Controls.Add(this.descDisplayName, 1, 1);
            this.TableMain.Controls.Add(this.descItemKey, 1, 2);
            this.TableMain.Controls.Add(this.descItemDisplay, 1, 3);
            this.TableMain.Controls.Add(this.descOperator, 1, 4);
            this.TableMain.Controls.Add(this.descValue, 1, 5);
            this.TableMain.Controls.Add(this.ValueEnd, 0, 6);
            this.TableMain.Controls.Add(this.descValueEnd, 1, 6);
            this.TableMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableMain.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableMain.Location = new System.Drawing.Point(0, 74);
            this.TableMain.Name = "TableMain";
            this.TableMain.RowCount = 8;
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableMain.Size = new System.Drawing.Size(573, 234);
            this.TableMain.TabIndex = 17;
            // 
            // Value
            // 
            this.Value.AutoFocus = false;
            this.Value.AutoSelectAll = true;
            this.Value.AutoTextAlign = true;
            this.Value.BackColor = System.Drawing.SystemColors.Control;
            this.Value.BorderColorBottom = System.Drawing.Color.Empty;
            this.Value.BorderColorLeft = System.Drawing.Color.Empty;
            this.Value.BorderColorRight = System.Drawing.Color.Empty;
            this.Value.BorderColorTop = System.Drawing.Color.Empty;
            this.Value.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Value.BorderSize = new System.Windows.Forms.Padding(0);
            this.Value.CalendarChecked = false;
            this.Value.CalendarShowCheck = false;
            this.Value.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Value.CheckNoData = "0";
            this.Value.CheckNoDisplay = "아니오";
            this.Value.CheckYesData = "1";
            this.Value.CheckYesDisplay = "예";
            this.Value.Colors = System.Drawing.SystemColors.Desktop;
            this.Value.ComboBoxSelected = -1;
            this.Value.DataBackColor = System.Drawing.Color.White;
            this.Value.DataType = typeof(string);
            this.Value.Default = "";
            this.Value.DescText = "";
            this.Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Value.DoubleBuffering = false;
            this.Value.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.Value.Error = false;
            this.Value.FileFilter = "All File|*.*";
            this.Value.FocusAble = false;
            this.Value.FocusShowToolTip = true;
            this.Value.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Value.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Value.ForeColor = System.Drawing.Color.Black;
            this.Value.FormatString = "";
            this.Value.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Value.HeaderBack")));
            this.Value.HeaderBack_Disable = null;
            this.Value.HeaderBack_Enter = null;
            this.Value.HeaderBack_Error = null;
            this.Value.HeaderBack_NotMust = null;
            this.Value.HeaderBack_ReadOnly = null;
            this.Value.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Value.HeaderColor = System.Drawing.Color.Black;
            this.Value.HeaderColor_Disable = System.Drawing.Color.White;
            this.Value.HeaderColor_Enter = System.Drawing.Color.White;
            this.Value.HeaderColor_Error = System.Drawing.Color.White;
            this.Value.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Value.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Value.HeaderFont = null;
            this.Value.HeaderSpace = 5;
            this.Value.HeaderText = "@값";
            this.Value.HeaderVisible = true;
            this.Value.HeaderWidth = 120;
            this.Value.isNumberKeyDownDisable = false;
            this.Value.ListData = null;
            this.Value.Location = new System.Drawing.Point(3, 157);
            this.Value.Mask = "";
            this.Value.MaxLength = 32767;
            this.Value.MouseScroll = false;
            this.Value.Multiline = false;
            this.Value.MustInput = false;
            this.Value.Name = "Value";
            this.Value.NumberArea = null;
            this.Value.NumberMask = "";
            this.Value.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Value.PrintLike = false;
            this.Value.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Value.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Value.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Value.ReadOnlyColor = System.Drawing.Color.White;
            this.Value.SelectorFontNameShow = true;
            this.Value.Size = new System.Drawing.Size(395, 32);
            this.Value.TabIndex = 5;
            this.Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Value.TextBoxLeftAdj = 0;
            this.Value.TextBoxTopAdj = 0;
            this.Value.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Value.TextMargin = 5;
            this.Value.Unit = "";
            this.Value.UseCalendar = true;
            this.Value.UseManualPadding = false;
            // 
            // Operator
            // 
            this.Operator.AutoFocus = false;
            this.Operator.AutoSelectAll = true;
            this.Operator.AutoTextAlign = true;
            this.Operator.BackColor = System.Drawing.SystemColors.Control;
            this.Operator.BorderColorBottom = System.Drawing.Color.Empty;
            this.Operator.BorderColorLeft = System.Drawing.Color.Empty;
            this.Operator.BorderColorRight = System.Drawing.Color.Empty;
            this.Operator.BorderColorTop = System.Drawing.Color.Empty;
            this.Operator.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Operator.BorderSize = new System.Windows.Forms.Padding(0);
            this.Operator.CalendarChecked = false;
            this.Operator.CalendarShowCheck = false;
            this.Operator.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Operator.CheckNoData = "0";
            this.Operator.CheckNoDisplay = "아니오";
            this.Operator.CheckYesData = "1";
            this.Operator.CheckYesDisplay = "예";
            this.Operator.Colors = System.Drawing.SystemColors.Desktop;
            this.Operator.ComboBoxSelected = -1;
            this.Operator.DataBackColor = System.Drawing.Color.White;
            this.Operator.DataType = typeof(string);
            this.Operator.Default = "";
            this.Operator.DescText = "";
            this.Operator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Operator.DoubleBuffering = false;
            this.Operator.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.Operator.Error = false;
            this.Operator.FileFilter = "All File|*.*";
            this.Operator.FocusAble = false;
            this.Operator.FocusShowToolTip = true;
            this.Operator.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Operator.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Operator.ForeColor = System.Drawing.Color.Black;
            this.Operator.FormatString = "";
            this.Operator.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Operator.HeaderBack")));
            this.Operator.HeaderBack_Disable = null;
            this.Operator.HeaderBack_Enter = null;
            this.Operator.HeaderBack_Error = null;
            this.Operator.HeaderBack_NotMust = null;
            this.Operator.HeaderBack_ReadOnly = null;
            this.Operator.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Operator.HeaderColor = System.Drawing.Color.Black;
            this.Operator.HeaderColor_Disable = System.Drawing.Color.White;
            this.Operator.HeaderColor_Enter = System.Drawing.Color.White;
            this.Operator.HeaderColor_Error = System.Drawing.Color.White;
            this.Operator.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Operator.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Operator.HeaderFont = null;
            this.Operator.HeaderSpace = 5;
            this.Operator.HeaderText = "@조건 연산자";
            this.Operator.HeaderVisible = true;
            this.Operator.HeaderWidth = 120;
            this.Operator.isNumberKeyDownDisable = false;
            this.Operator.ListData = null;
            this.Operator.Location = new System.Drawing.Point(3, 119);
            this.Operator.Mask = "";
            this.Operator.MaxLength = 32767;
            this.Operator.MouseScroll = false;
            this.Operator.Multiline = false;
            this.Operator.MustInput = false;
            this.Operator.Name = "Operator";
            this.Operator.NumberArea = null;
            this.Operator.NumberMask = "";
            this.Operator.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Operator.PrintLike = false;
            this.Operator.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Operator.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Operator.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Operator.ReadOnlyColor = System.Drawing.Color.White;
            this.Operator.SelectorFontNameShow = true;
            this.Operator.Size = new System.Drawing.Size(395, 32);
            this.Operator.TabIndex = 4;
            this.Operator.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Operator.TextBoxLeftAdj = 0;
            this.Operator.TextBoxTopAdj = 0;
            this.Operator.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.Operator.TextMargin = 5;
            this.Operator.Unit = "";
            this.Operator.UseCalendar = true;
            this.Operator.UseManualPadding = false;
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
            this.ItemDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.ItemDisplay.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ItemDisplay.HeaderBack")));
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
            this.ItemDisplay.HeaderText = "@컬럼 명(DB)";
            this.ItemDisplay.HeaderVisible = true;
            this.ItemDisplay.HeaderWidth = 120;
            this.ItemDisplay.isNumberKeyDownDisable = false;
            this.ItemDisplay.ListData = null;
            this.ItemDisplay.Location = new System.Drawing.Point(3, 81);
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
            this.ItemDisplay.ReadOnlyColor = System.Drawing.Color.White;
            this.ItemDisplay.SelectorFontNameShow = true;
            this.ItemDisplay.Size = new System.Drawing.Size(395, 32);
            this.ItemDisplay.TabIndex = 3;
            this.ItemDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ItemDisplay.TextBoxLeftAdj = 0;
            this.ItemDisplay.TextBoxTopAdj = 0;
            this.ItemDisplay.TextInputMode = sydetro.Type.InputMode.Normal;
            this.ItemDisplay.TextMargin = 5;
            this.ItemDisplay.Unit = "";
            this.ItemDisplay.UseCalendar = true;
            this.ItemDisplay.UseManualPadding = false;
            // 
            // DisplayName
            // 
            this.DisplayName.AutoFocus = false;
            this.DisplayName.AutoSelectAll = true;
            this.DisplayName.AutoTextAlign = true;
            this.DisplayName.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayName.BorderColorBottom = System.Drawing.Color.Empty;
            this.DisplayName.BorderColorLeft = System.Drawing.Color.Empty;
            this.DisplayName.BorderColorRight = System.Drawing.Color.Empty;
            this.DisplayName.BorderColorTop = System.Drawing.Color.Empty;
            this.DisplayName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DisplayName.BorderSize = new System.Windows.Forms.Padding(0);
            this.DisplayName.CalendarChecked = false;
            this.DisplayName.CalendarShowCheck = false;
            this.DisplayName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DisplayName.CheckNoData = "0";
            this.DisplayName.CheckNoDisplay = "아니오";
            this.DisplayName.CheckYesData = "1";
            this.DisplayName.CheckYesDisplay = "예";
            this.DisplayName.Colors = System.Drawing.SystemColors.Desktop;
            this.DisplayName.ComboBoxSelected = -1;
            this.DisplayName.DataBackColor = System.Drawing.Color.White;
            this.DisplayName.DataType = typeof(string);
            this.DisplayName.Default = "";
            this.DisplayName.DescText = "";
            this.DisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayName.DoubleBuffering = false;
            this.DisplayName.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.DisplayName.Error = false;
            this.DisplayName.FileFilter = "All File|*.*";
            this.DisplayName.FocusAble = false;
            this.DisplayName.FocusShowToolTip = true;
            this.DisplayName.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DisplayName.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DisplayName.ForeColor = System.Drawing.Color.Black;
            this.DisplayName.FormatString = "";
            this.DisplayName.HeaderBack = ((System.Drawing.Image)(resources.GetObject("DisplayName.HeaderBack")));
            this.DisplayName.HeaderBack_Disable = null;
            this.DisplayName.HeaderBack_Enter = null;
            this.DisplayName.HeaderBack_Error = null;
            this.DisplayName.HeaderBack_NotMust = null;
            this.DisplayName.HeaderBack_ReadOnly = null;
            this.DisplayName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DisplayName.HeaderColor = System.Drawing.Color.Black;
            this.DisplayName.HeaderColor_Disable = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_Enter = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_Error = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DisplayName.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DisplayName.HeaderFont = null;
            this.DisplayName.HeaderSpace = 5;
            this.DisplayName.HeaderText = "@표시명";
            this.DisplayName.HeaderVisible = true;
            this.DisplayName.HeaderWidth = 120;
            this.DisplayName.isNumberKeyDownDisable = false;
            this.DisplayName.ListData = null;
            this.DisplayName.Location = new System.Drawing.Point(3, 5);
            this.DisplayName.Mask = "";
            this.DisplayName.MaxLength = 32767;
            this.DisplayName.MouseScroll = false;
            this.DisplayName.Multiline = false;
            this.DisplayName.MustInput = false;
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.NumberArea = null;
            this.DisplayName.NumberMask = "";
            this.DisplayName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DisplayName.PrintLike = false;
            this.DisplayName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DisplayName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DisplayName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DisplayName.ReadOnlyColor = System.Drawing.Color.White;
            this.DisplayName.SelectorFontNameShow = true;
            this.DisplayName.Size = new System.Drawing.Size(395, 32);
            this.DisplayName.TabIndex = 1;
            this.DisplayName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DisplayName.TextBoxLeftAdj = 0;
            this.DisplayName.TextBoxTopAdj = 0;
            this.DisplayName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.DisplayName.TextMargin = 5;
            this.DisplayName.Unit = "";
            this.DisplayName.UseCalendar = true;
            this.DisplayName.UseManualPadding = false;
            // 
            // ItemKey
            // 
            this.ItemKey.AutoFocus = false;
            this.ItemKey.AutoSelectAll = true;
            this.ItemKey.AutoTextAlign = true;
            this.ItemKey.BackColor = System.Drawing.SystemColors.Control;
            this.ItemKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.ItemKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.ItemKey.BorderColorRight = System.Drawing.Color.Empty;
            this.ItemKey.BorderColorTop = System.Drawing.Color.Empty;
            this.ItemKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ItemKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.ItemKey.CalendarChecked = false;
            this.ItemKey.CalendarShowCheck = false;
            this.ItemKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ItemKey.CheckNoData = "0";
            this.ItemKey.CheckNoDisplay = "아니오";
            this.ItemKey.CheckYesData = "1";
            this.ItemKey.CheckYesDisplay = "예";
            this.ItemKey.Colors = System.Drawing.SystemColors.Desktop;
            this.ItemKey.ComboBoxSelected = -1;
            this.ItemKey.DataBackColor = System.Drawing.Color.White;
            this.ItemKey.DataType = typeof(string);
            this.ItemKey.Default = "";
            this.ItemKey.DescText = "";
            this.ItemKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemKey.DoubleBuffering = false;
            this.ItemKey.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.ItemKey.Error = false;
            this.ItemKey.FileFilter = "All File|*.*";
            this.ItemKey.FocusAble = false;
            this.ItemKey.FocusShowToolTip = true;
            this.ItemKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ItemKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ItemKey.ForeColor = System.Drawing.Color.Black;
            this.ItemKey.FormatString = "";
            this.ItemKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ItemKey.HeaderBack")));
            this.ItemKey.HeaderBack_Disable = null;
            this.ItemKey.HeaderBack_Enter = null;
            this.ItemKey.HeaderBack_Error = null;
            this.ItemKey.HeaderBack_NotMust = null;
            this.ItemKey.HeaderBack_ReadOnly = null;
            this.ItemKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.ItemKey.HeaderColor = System.Drawing.Color.Black;
            this.ItemKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.ItemKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.ItemKey.HeaderColor_Error = System.Drawing.Color.White;
            this.ItemKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ItemKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ItemKey.HeaderFont = null;
            this.ItemKey.HeaderSpace = 5;
            this.ItemKey.HeaderText = "@키정보";
            this.ItemKey.HeaderVisible = true;
            this.ItemKey.HeaderWidth = 120;
            this.ItemKey.isNumberKeyDownDisable = false;
            this.ItemKey.ListData = null;
            this.ItemKey.Location = new System.Drawing.Point(3, 43);
            this.ItemKey.Mask = "";
            this.ItemKey.MaxLength = 32767;
            this.ItemKey.MouseScroll = false;
            this.ItemKey.Multiline = false;
            this.ItemKey.MustInput = false;
            this.ItemKey.Name = "ItemKey";
            this.ItemKey.NumberArea = null;
            this.ItemKey.NumberMask = "";
            this.ItemKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ItemKey.PrintLike = false;
            this.ItemKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ItemKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ItemKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ItemKey.ReadOnlyColor = System.Drawing.Color.White;
            this.ItemKey.SelectorFontNameShow = true;
            this.ItemKey.Size = new System.Drawing.Size(395, 32);
            this.ItemKey.TabIndex = 2;
            this.ItemKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ItemKey.TextBoxLeftAdj = 0;
            this.ItemKey.TextBoxTopAdj = 0;
            this.ItemKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.ItemKey.TextMargin = 5;
            this.ItemKey.Unit = "";
            this.ItemKey.UseCalendar = true;
            this.ItemKey.UseManualPadding = false;
            // 
            // descDisplayName
            // 
            this.descDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDisplayName.Location = new System.Drawing.Point(404, 2);
            this.descDisplayName.Name = "descDisplayName";
            this.descDisplayName.Size = new System.Drawing.Size(166, 38);
            this.descDisplayName.TabIndex = 6;
            this.descDisplayName.Text = "@설명";
            this.descDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descItemKey
            // 
            this.descItemKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descItemKey.Location = new System.Drawing.Point(404, 40);
            this.descItemKey.Name = "descItemKey";
            this.descItemKey.Size = new System.Drawing.Size(166, 38);
            this.descItemKey.TabIndex = 6;
            this.descItemKey.Text = "@설명";
            this.descItemKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descItemDisplay
            // 
            this.descItemDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descItemDisplay.Location = new System.Drawing.Point(404, 78);
            this.descItemDisplay.Name = "descItemDisplay";
            this.descItemDisplay.Size = new System.Drawing.Size(166, 38);
            this.descItemDisplay.TabIndex = 6;
            this.descItemDisplay.Text = "@설명";
            this.descItemDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descOperator
            // 
            this.descOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descOperator.Location = new System.Drawing.Point(404, 116);
            this.descOperator.Name = "descOperator";
            this.descOperator.Size = new System.Drawing.Size(166, 38);
            this.descOperator.TabIndex = 6;
            this.descOperator.Text = "@설명";
            this.descOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descValue
            // 
            this.descValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descValue.Location = new System.Drawing.Point(404, 154);
            this.descValue.Name = "descValue";
            this.descValue.Size = new System.Drawing.Size(166, 38);
            this.descValue.TabIndex = 6;
            this.descValue.Text = "@설명";
            this.descValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ValueEnd
            // 
            this.ValueEnd.AutoFocus = false;
            this.ValueEnd.AutoSelectAll = true;
            this.ValueEnd.AutoTextAlign = true;
            this.ValueEnd.BackColor = System.Drawing.SystemColors.Control;
            this.ValueEnd.BorderColorBottom = System.Drawing.Color.Empty;
            this.ValueEnd.BorderColorLeft = System.Drawing.Color.Empty;
            this.ValueEnd.BorderColorRight = System.Drawing.Color.Empty;
            this.ValueEnd.BorderColorTop = System.Drawing.Color.Empty;
            this.ValueEnd.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ValueEnd.BorderSize = new System.Windows.Forms.Padding(0);
            this.ValueEnd.CalendarChecked = false;
            this.ValueEnd.CalendarShowCheck = false;
            this.ValueEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ValueEnd.CheckNoData = "0";
            this.ValueEnd.CheckNoDisplay = "아니오";
            this.ValueEnd.CheckYesData = "1";
            this.ValueEnd.CheckYesDisplay = "예";
            this.ValueEnd.Colors = System.Drawing.SystemColors.Desktop;
            this.ValueEnd.ComboBoxSelected = -1;
            this.ValueEnd.DataBackColor = System.Drawing.Color.White;
            this.ValueEnd.DataType = typeof(string);
            this.ValueEnd.Default = "";
            this.ValueEnd.DescText = "";
            this.ValueEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ValueEnd.DoubleBuffering = false;
            this.ValueEnd.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.ValueEnd.Error = false;
            this.ValueEnd.FileFilter = "All File|*.*";
            this.ValueEnd.FocusAble = false;
            this.ValueEnd.FocusShowToolTip = true;
            this.ValueEnd.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ValueEnd.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ValueEnd.ForeColor = System.Drawing.Color.Black;
            this.ValueEnd.FormatString = "";
            this.ValueEnd.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ValueEnd.HeaderBack")));
            this.ValueEnd.HeaderBack_Disable = null;
            this.ValueEnd.HeaderBack_Enter = null;
            this.ValueEnd.HeaderBack_Error = null;
            this.ValueEnd.HeaderBack_NotMust = null;
            this.ValueEnd.HeaderBack_ReadOnly = null;
            this.ValueEnd.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.ValueEnd.HeaderColor = System.Drawing.Color.Black;
            this.ValueEnd.HeaderColor_Disable = System.Drawing.Color.White;
            this.ValueEnd.HeaderColor_Enter = System.Drawing.Color.White;
            this.ValueEnd.HeaderColor_Error = System.Drawing.Color.White;
            this.ValueEnd.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ValueEnd.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ValueEnd.HeaderFont = null;
            this.ValueEnd.HeaderSpace = 5;
            this.ValueEnd.HeaderText = "@예상최대크기";
            this.ValueEnd.HeaderVisible = true;
            this.ValueEnd.HeaderWidth = 120;
            this.ValueEnd.isNumberKeyDownDisable = false;
            this.ValueEnd.ListData = null;
            this.ValueEnd.Location = new System.Drawing.Point(3, 195);
            this.ValueEnd.Mask = "";
            this.ValueEnd.MaxLength = 32767;
            this.ValueEnd.MouseScroll = false;
            this.ValueEnd.Multiline = false;
            this.ValueEnd.MustInput = false;
            this.ValueEnd.Name = "ValueEnd";
            this.ValueEnd.NumberArea = null;
            this.ValueEnd.NumberMask = "";
            this.ValueEnd.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ValueEnd.PrintLike = false;
            this.ValueEnd.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ValueEnd.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ValueEnd.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ValueEnd.ReadOnlyColor = System.Drawing.Color.White;
            this.ValueEnd.SelectorFontNameShow = true;
            this.ValueEnd.Size = new System.Drawing.Size(395, 32);
            this.ValueEnd.TabIndex = 7;
            this.ValueEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ValueEnd.TextBoxLeftAdj = 0;
            this.ValueEnd.TextBoxTopAdj = 0;
            this.ValueEnd.TextInputMode = sydetro.Type.InputMode.Normal;
            this.ValueEnd.TextMargin = 5;
            this.ValueEnd.Unit = "";
            this.ValueEnd.UseCalendar = true;
            this.ValueEnd.UseManualPadding = false;
            // 
            // descValueEnd
            // 
            this.descValueEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descValueEnd.Location = new System.Drawing.Point(404, 192);
            this.descValueEnd.Name = "descValueEnd";
            this.descValueEnd.Size = new System.Drawing.Size(166, 38);
            this.descValueEnd.TabIndex = 8;
            this.descValueEnd.Text = "@설명";
            this.descValueEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.StructDescription.Size = new System.Drawing.Size(573, 37);
            this.StructDescription.TabIndex = 18;
            this.StructDescription.Text = "@구조체 설명";
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = System.Drawing.Color.Gainsboro;
            this.StructName.BorderColorLeft = System.Drawing.Color.Empty;
            this.StructName.BorderColorRight = System.Drawing.Color.Empty;
            this.StructName.BorderColorTop = System.Drawing.Color.Empty;
            this.StructName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0, 0, 0, 1);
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
            this.StructName.Size = new System.Drawing.Size(573, 37);
            this.StructName.TabIndex = 16;
            this.StructName.Text = "@RuleEngine 항목 (조건) (RuleEngineItem)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlRuleEngineItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableMain);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlRuleEngineItem";
            this.Size = new System.Drawing.Size(573, 380);
            this.TableMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableMain;
        private sydetro.Win.Tool.UI.TextBoxEx Value;
        private sydetro.Win.Tool.UI.TextBoxEx Operator;
        private sydetro.Win.Tool.UI.TextBoxEx ItemDisplay;
        private sydetro.Win.Tool.UI.TextBoxEx DisplayName;
        private sydetro.Win.Tool.UI.TextBoxEx ItemKey;
        private System.Windows.Forms.Label descDisplayName;
        private System.Windows.Forms.Label descItemKey;
        private System.Windows.Forms.Label descItemDisplay;
        private System.Windows.Forms.Label descOperator;
        private System.Windows.Forms.Label descValue;
        private sydetro.Win.Tool.UI.TextBoxEx ValueEnd;
        private System.Windows.Forms.Label descValueEnd;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;

        private System.Collections.Generic.SortedList<string, sydetro.Type.ChangedValue> _Changed = new System.Collections.Generic.SortedList<string, sydetro.Type.ChangedValue>();
        private sydetro.Type.ModeText _Mode = sydetro.Type.ModeText.ViewMode;
        public sydetro.Type.RuleEngineItem data {
            get 
            {
                return this._data;
            }
        }
        public System.Collections.Generic.SortedList<string, sydetro.Type.ChangedValue> Changed 
        {
            get 
            {
                return this._Changed;
            }
        }
        public sydetro.Type.ModeText Mode
        {
            get
            {
                return this._Mode;                
            }
        }
    }
}
