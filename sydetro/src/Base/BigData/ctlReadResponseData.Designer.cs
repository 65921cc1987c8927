using System;
using System.Windows.Forms;

namespace sydetro.Base.BigData {
    partial class ctlReadResponseData {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlReadResponseData));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.RecordCount = new sydetro.Win.Tool.UI.TextBoxEx();
            this.ResultsCount = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Message = new sydetro.Win.Tool.UI.TextBoxEx();
            this.JobKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.SimNo = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descJobKey = new System.Windows.Forms.Label();
            this.descSimNo = new System.Windows.Forms.Label();
            this.descMessage = new System.Windows.Forms.Label();
            this.descResultsCount = new System.Windows.Forms.Label();
            this.descRecordCount = new System.Windows.Forms.Label();
            this.panelEx1 = new sydetro.Win.Tool.UI.PanelEx();
            this.isSuccess_True = new System.Windows.Forms.RadioButton();
            this.isSuccess_False = new System.Windows.Forms.RadioButton();
            this.panelE1 = new sydetro.Win.Tool.UI.PanelE();
            this.PanDBList = new sydetro.Win.Tool.UI.PanelEx();
            this.TableBtnDBSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnReadDataItem = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.PanDBList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReadDataItem)).BeginInit();
            this.SuspendLayout();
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
            this.StructName.Size = new System.Drawing.Size(673, 37);
            this.StructName.TabIndex = 23;
            this.StructName.Text = "@Read 결과 데이터";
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
            this.StructDescription.Size = new System.Drawing.Size(673, 34);
            this.StructDescription.TabIndex = 30;
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.RecordCount, 0, 5);
            this.tableLayoutPanelEx1.Controls.Add(this.ResultsCount, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.Message, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.JobKey, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.SimNo, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descJobKey, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descSimNo, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descMessage, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descResultsCount, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.descRecordCount, 1, 5);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 7;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(673, 194);
            this.tableLayoutPanelEx1.TabIndex = 31;
            // 
            // RecordCount
            // 
            this.RecordCount.AutoFocus = false;
            this.RecordCount.AutoSelectAll = true;
            this.RecordCount.AutoTextAlign = true;
            this.RecordCount.BackColor = System.Drawing.SystemColors.Control;
            this.RecordCount.BorderColorBottom = System.Drawing.Color.Empty;
            this.RecordCount.BorderColorLeft = System.Drawing.Color.Empty;
            this.RecordCount.BorderColorRight = System.Drawing.Color.Empty;
            this.RecordCount.BorderColorTop = System.Drawing.Color.Empty;
            this.RecordCount.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.RecordCount.BorderSize = new System.Windows.Forms.Padding(0);
            this.RecordCount.CalendarChecked = false;
            this.RecordCount.CalendarShowCheck = false;
            this.RecordCount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RecordCount.CheckNoData = "0";
            this.RecordCount.CheckNoDisplay = "아니오";
            this.RecordCount.CheckYesData = "1";
            this.RecordCount.CheckYesDisplay = "예";
            this.RecordCount.Colors = System.Drawing.SystemColors.Desktop;
            this.RecordCount.ComboBoxSelected = -1;
            this.RecordCount.DataBackColor = System.Drawing.Color.White;
            this.RecordCount.DataType = typeof(string);
            this.RecordCount.Default = "";
            this.RecordCount.DescText = "";
            this.RecordCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RecordCount.DoubleBuffering = false;
            this.RecordCount.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.RecordCount.Error = false;
            this.RecordCount.FileFilter = "All File|*.*";
            this.RecordCount.FocusAble = false;
            this.RecordCount.FocusShowToolTip = true;
            this.RecordCount.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.RecordCount.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.RecordCount.ForeColor = System.Drawing.Color.Black;
            this.RecordCount.FormatString = "";
            this.RecordCount.HeaderBack = ((System.Drawing.Image)(resources.GetObject("RecordCount.HeaderBack")));
            this.RecordCount.HeaderBack_Disable = null;
            this.RecordCount.HeaderBack_Enter = null;
            this.RecordCount.HeaderBack_Error = null;
            this.RecordCount.HeaderBack_NotMust = null;
            this.RecordCount.HeaderBack_ReadOnly = null;
            this.RecordCount.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.RecordCount.HeaderColor = System.Drawing.Color.Black;
            this.RecordCount.HeaderColor_Disable = System.Drawing.Color.White;
            this.RecordCount.HeaderColor_Enter = System.Drawing.Color.White;
            this.RecordCount.HeaderColor_Error = System.Drawing.Color.White;
            this.RecordCount.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RecordCount.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RecordCount.HeaderFont = null;
            this.RecordCount.HeaderSpace = 5;
            this.RecordCount.HeaderText = "@전체 결과";
            this.RecordCount.HeaderVisible = true;
            this.RecordCount.HeaderWidth = 130;
            this.RecordCount.isNumberKeyDownDisable = false;
            this.RecordCount.ListData = null;
            this.RecordCount.Location = new System.Drawing.Point(3, 157);
            this.RecordCount.Mask = "";
            this.RecordCount.MaxLength = 32767;
            this.RecordCount.MouseScroll = false;
            this.RecordCount.Multiline = false;
            this.RecordCount.MustInput = false;
            this.RecordCount.Name = "RecordCount";
            this.RecordCount.NumberArea = null;
            this.RecordCount.NumberMask = "";
            this.RecordCount.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RecordCount.PrintLike = false;
            this.RecordCount.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.RecordCount.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RecordCount.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.RecordCount.ReadOnlyColor = System.Drawing.Color.White;
            this.RecordCount.SelectorFontNameShow = true;
            this.RecordCount.Size = new System.Drawing.Size(465, 32);
            this.RecordCount.TabIndex = 11;
            this.RecordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RecordCount.TextBoxLeftAdj = 0;
            this.RecordCount.TextBoxTopAdj = 0;
            this.RecordCount.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.RecordCount.TextMargin = 5;
            this.RecordCount.Unit = "";
            this.RecordCount.UseCalendar = true;
            this.RecordCount.UseManualPadding = false;
            // 
            // ResultsCount
            // 
            this.ResultsCount.AutoFocus = false;
            this.ResultsCount.AutoSelectAll = true;
            this.ResultsCount.AutoTextAlign = true;
            this.ResultsCount.BackColor = System.Drawing.SystemColors.Control;
            this.ResultsCount.BorderColorBottom = System.Drawing.Color.Empty;
            this.ResultsCount.BorderColorLeft = System.Drawing.Color.Empty;
            this.ResultsCount.BorderColorRight = System.Drawing.Color.Empty;
            this.ResultsCount.BorderColorTop = System.Drawing.Color.Empty;
            this.ResultsCount.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ResultsCount.BorderSize = new System.Windows.Forms.Padding(0);
            this.ResultsCount.CalendarChecked = false;
            this.ResultsCount.CalendarShowCheck = false;
            this.ResultsCount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ResultsCount.CheckNoData = "0";
            this.ResultsCount.CheckNoDisplay = "아니오";
            this.ResultsCount.CheckYesData = "1";
            this.ResultsCount.CheckYesDisplay = "예";
            this.ResultsCount.Colors = System.Drawing.SystemColors.Desktop;
            this.ResultsCount.ComboBoxSelected = -1;
            this.ResultsCount.DataBackColor = System.Drawing.Color.White;
            this.ResultsCount.DataType = typeof(string);
            this.ResultsCount.Default = "";
            this.ResultsCount.DescText = "";
            this.ResultsCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsCount.DoubleBuffering = false;
            this.ResultsCount.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.ResultsCount.Error = false;
            this.ResultsCount.FileFilter = "All File|*.*";
            this.ResultsCount.FocusAble = false;
            this.ResultsCount.FocusShowToolTip = true;
            this.ResultsCount.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ResultsCount.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ResultsCount.ForeColor = System.Drawing.Color.Black;
            this.ResultsCount.FormatString = "";
            this.ResultsCount.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ResultsCount.HeaderBack")));
            this.ResultsCount.HeaderBack_Disable = null;
            this.ResultsCount.HeaderBack_Enter = null;
            this.ResultsCount.HeaderBack_Error = null;
            this.ResultsCount.HeaderBack_NotMust = null;
            this.ResultsCount.HeaderBack_ReadOnly = null;
            this.ResultsCount.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.ResultsCount.HeaderColor = System.Drawing.Color.Black;
            this.ResultsCount.HeaderColor_Disable = System.Drawing.Color.White;
            this.ResultsCount.HeaderColor_Enter = System.Drawing.Color.White;
            this.ResultsCount.HeaderColor_Error = System.Drawing.Color.White;
            this.ResultsCount.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ResultsCount.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ResultsCount.HeaderFont = null;
            this.ResultsCount.HeaderSpace = 5;
            this.ResultsCount.HeaderText = "@결과의 총 대상 개수";
            this.ResultsCount.HeaderVisible = true;
            this.ResultsCount.HeaderWidth = 130;
            this.ResultsCount.isNumberKeyDownDisable = false;
            this.ResultsCount.ListData = null;
            this.ResultsCount.Location = new System.Drawing.Point(3, 119);
            this.ResultsCount.Mask = "";
            this.ResultsCount.MaxLength = 32767;
            this.ResultsCount.MouseScroll = false;
            this.ResultsCount.Multiline = false;
            this.ResultsCount.MustInput = false;
            this.ResultsCount.Name = "ResultsCount";
            this.ResultsCount.NumberArea = null;
            this.ResultsCount.NumberMask = "";
            this.ResultsCount.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ResultsCount.PrintLike = false;
            this.ResultsCount.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ResultsCount.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ResultsCount.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ResultsCount.ReadOnlyColor = System.Drawing.Color.White;
            this.ResultsCount.SelectorFontNameShow = true;
            this.ResultsCount.Size = new System.Drawing.Size(465, 32);
            this.ResultsCount.TabIndex = 10;
            this.ResultsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ResultsCount.TextBoxLeftAdj = 0;
            this.ResultsCount.TextBoxTopAdj = 0;
            this.ResultsCount.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.ResultsCount.TextMargin = 5;
            this.ResultsCount.Unit = "";
            this.ResultsCount.UseCalendar = true;
            this.ResultsCount.UseManualPadding = false;
            // 
            // Message
            // 
            this.Message.AutoFocus = false;
            this.Message.AutoSelectAll = true;
            this.Message.AutoTextAlign = true;
            this.Message.BackColor = System.Drawing.SystemColors.Control;
            this.Message.BorderColorBottom = System.Drawing.Color.Empty;
            this.Message.BorderColorLeft = System.Drawing.Color.Empty;
            this.Message.BorderColorRight = System.Drawing.Color.Empty;
            this.Message.BorderColorTop = System.Drawing.Color.Empty;
            this.Message.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Message.BorderSize = new System.Windows.Forms.Padding(0);
            this.Message.CalendarChecked = false;
            this.Message.CalendarShowCheck = false;
            this.Message.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Message.CheckNoData = "0";
            this.Message.CheckNoDisplay = "아니오";
            this.Message.CheckYesData = "1";
            this.Message.CheckYesDisplay = "예";
            this.Message.Colors = System.Drawing.SystemColors.Desktop;
            this.Message.ComboBoxSelected = -1;
            this.Message.DataBackColor = System.Drawing.Color.White;
            this.Message.DataType = typeof(string);
            this.Message.Default = "";
            this.Message.DescText = "";
            this.Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Message.DoubleBuffering = false;
            this.Message.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Message.Error = false;
            this.Message.FileFilter = "All File|*.*";
            this.Message.FocusAble = false;
            this.Message.FocusShowToolTip = true;
            this.Message.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Message.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Message.ForeColor = System.Drawing.Color.Black;
            this.Message.FormatString = "";
            this.Message.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Message.HeaderBack")));
            this.Message.HeaderBack_Disable = null;
            this.Message.HeaderBack_Enter = null;
            this.Message.HeaderBack_Error = null;
            this.Message.HeaderBack_NotMust = null;
            this.Message.HeaderBack_ReadOnly = null;
            this.Message.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Message.HeaderColor = System.Drawing.Color.Black;
            this.Message.HeaderColor_Disable = System.Drawing.Color.White;
            this.Message.HeaderColor_Enter = System.Drawing.Color.White;
            this.Message.HeaderColor_Error = System.Drawing.Color.White;
            this.Message.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Message.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Message.HeaderFont = null;
            this.Message.HeaderSpace = 5;
            this.Message.HeaderText = "@메세지";
            this.Message.HeaderVisible = true;
            this.Message.HeaderWidth = 130;
            this.Message.isNumberKeyDownDisable = false;
            this.Message.ListData = null;
            this.Message.Location = new System.Drawing.Point(3, 81);
            this.Message.Mask = "";
            this.Message.MaxLength = 32767;
            this.Message.MouseScroll = false;
            this.Message.Multiline = false;
            this.Message.MustInput = false;
            this.Message.Name = "Message";
            this.Message.NumberArea = null;
            this.Message.NumberMask = "";
            this.Message.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Message.PrintLike = false;
            this.Message.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Message.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Message.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Message.ReadOnlyColor = System.Drawing.Color.White;
            this.Message.SelectorFontNameShow = true;
            this.Message.Size = new System.Drawing.Size(465, 32);
            this.Message.TabIndex = 9;
            this.Message.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Message.TextBoxLeftAdj = 0;
            this.Message.TextBoxTopAdj = 0;
            this.Message.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Message.TextMargin = 5;
            this.Message.Unit = "";
            this.Message.UseCalendar = true;
            this.Message.UseManualPadding = false;
            // 
            // JobKey
            // 
            this.JobKey.AutoFocus = false;
            this.JobKey.AutoSelectAll = true;
            this.JobKey.AutoTextAlign = true;
            this.JobKey.BackColor = System.Drawing.SystemColors.Control;
            this.JobKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.JobKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.JobKey.BorderColorRight = System.Drawing.Color.Empty;
            this.JobKey.BorderColorTop = System.Drawing.Color.Empty;
            this.JobKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.JobKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.JobKey.CalendarChecked = false;
            this.JobKey.CalendarShowCheck = false;
            this.JobKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.JobKey.CheckNoData = "0";
            this.JobKey.CheckNoDisplay = "아니오";
            this.JobKey.CheckYesData = "1";
            this.JobKey.CheckYesDisplay = "예";
            this.JobKey.Colors = System.Drawing.SystemColors.Desktop;
            this.JobKey.ComboBoxSelected = -1;
            this.JobKey.DataBackColor = System.Drawing.Color.White;
            this.JobKey.DataType = typeof(string);
            this.JobKey.Default = "";
            this.JobKey.DescText = "";
            this.JobKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JobKey.DoubleBuffering = false;
            this.JobKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.JobKey.Error = false;
            this.JobKey.FileFilter = "All File|*.*";
            this.JobKey.FocusAble = false;
            this.JobKey.FocusShowToolTip = true;
            this.JobKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.JobKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.JobKey.ForeColor = System.Drawing.Color.Black;
            this.JobKey.FormatString = "";
            this.JobKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("JobKey.HeaderBack")));
            this.JobKey.HeaderBack_Disable = null;
            this.JobKey.HeaderBack_Enter = null;
            this.JobKey.HeaderBack_Error = null;
            this.JobKey.HeaderBack_NotMust = null;
            this.JobKey.HeaderBack_ReadOnly = null;
            this.JobKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.JobKey.HeaderColor = System.Drawing.Color.Black;
            this.JobKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.JobKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.JobKey.HeaderColor_Error = System.Drawing.Color.White;
            this.JobKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.JobKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.JobKey.HeaderFont = null;
            this.JobKey.HeaderSpace = 5;
            this.JobKey.HeaderText = "@등록 요청 키";
            this.JobKey.HeaderVisible = true;
            this.JobKey.HeaderWidth = 130;
            this.JobKey.isNumberKeyDownDisable = false;
            this.JobKey.ListData = null;
            this.JobKey.Location = new System.Drawing.Point(3, 5);
            this.JobKey.Mask = "";
            this.JobKey.MaxLength = 32767;
            this.JobKey.MouseScroll = false;
            this.JobKey.Multiline = false;
            this.JobKey.MustInput = false;
            this.JobKey.Name = "JobKey";
            this.JobKey.NumberArea = null;
            this.JobKey.NumberMask = "";
            this.JobKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.JobKey.PrintLike = false;
            this.JobKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.JobKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.JobKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.JobKey.ReadOnlyColor = System.Drawing.Color.White;
            this.JobKey.SelectorFontNameShow = true;
            this.JobKey.Size = new System.Drawing.Size(465, 32);
            this.JobKey.TabIndex = 1;
            this.JobKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.JobKey.TextBoxLeftAdj = 0;
            this.JobKey.TextBoxTopAdj = 0;
            this.JobKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.JobKey.TextMargin = 5;
            this.JobKey.Unit = "";
            this.JobKey.UseCalendar = true;
            this.JobKey.UseManualPadding = false;
            // 
            // SimNo
            // 
            this.SimNo.AutoFocus = false;
            this.SimNo.AutoSelectAll = true;
            this.SimNo.AutoTextAlign = true;
            this.SimNo.BackColor = System.Drawing.SystemColors.Control;
            this.SimNo.BorderColorBottom = System.Drawing.Color.Empty;
            this.SimNo.BorderColorLeft = System.Drawing.Color.Empty;
            this.SimNo.BorderColorRight = System.Drawing.Color.Empty;
            this.SimNo.BorderColorTop = System.Drawing.Color.Empty;
            this.SimNo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.SimNo.BorderSize = new System.Windows.Forms.Padding(0);
            this.SimNo.CalendarChecked = false;
            this.SimNo.CalendarShowCheck = false;
            this.SimNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SimNo.CheckNoData = "0";
            this.SimNo.CheckNoDisplay = "아니오";
            this.SimNo.CheckYesData = "1";
            this.SimNo.CheckYesDisplay = "예";
            this.SimNo.Colors = System.Drawing.SystemColors.Desktop;
            this.SimNo.ComboBoxSelected = -1;
            this.SimNo.DataBackColor = System.Drawing.Color.White;
            this.SimNo.DataType = typeof(string);
            this.SimNo.Default = "";
            this.SimNo.DescText = "";
            this.SimNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SimNo.DoubleBuffering = false;
            this.SimNo.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.SimNo.Error = false;
            this.SimNo.FileFilter = "All File|*.*";
            this.SimNo.FocusAble = false;
            this.SimNo.FocusShowToolTip = true;
            this.SimNo.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SimNo.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SimNo.ForeColor = System.Drawing.Color.Black;
            this.SimNo.FormatString = "";
            this.SimNo.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SimNo.HeaderBack")));
            this.SimNo.HeaderBack_Disable = null;
            this.SimNo.HeaderBack_Enter = null;
            this.SimNo.HeaderBack_Error = null;
            this.SimNo.HeaderBack_NotMust = null;
            this.SimNo.HeaderBack_ReadOnly = null;
            this.SimNo.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SimNo.HeaderColor = System.Drawing.Color.Black;
            this.SimNo.HeaderColor_Disable = System.Drawing.Color.White;
            this.SimNo.HeaderColor_Enter = System.Drawing.Color.White;
            this.SimNo.HeaderColor_Error = System.Drawing.Color.White;
            this.SimNo.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SimNo.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SimNo.HeaderFont = null;
            this.SimNo.HeaderSpace = 5;
            this.SimNo.HeaderText = "@시물레이션 구분";
            this.SimNo.HeaderVisible = true;
            this.SimNo.HeaderWidth = 130;
            this.SimNo.isNumberKeyDownDisable = false;
            this.SimNo.ListData = null;
            this.SimNo.Location = new System.Drawing.Point(3, 43);
            this.SimNo.Mask = "";
            this.SimNo.MaxLength = 32767;
            this.SimNo.MouseScroll = false;
            this.SimNo.Multiline = false;
            this.SimNo.MustInput = false;
            this.SimNo.Name = "SimNo";
            this.SimNo.NumberArea = null;
            this.SimNo.NumberMask = "";
            this.SimNo.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SimNo.PrintLike = false;
            this.SimNo.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.SimNo.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SimNo.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SimNo.ReadOnlyColor = System.Drawing.Color.White;
            this.SimNo.SelectorFontNameShow = true;
            this.SimNo.Size = new System.Drawing.Size(465, 32);
            this.SimNo.TabIndex = 3;
            this.SimNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SimNo.TextBoxLeftAdj = 0;
            this.SimNo.TextBoxTopAdj = 0;
            this.SimNo.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.SimNo.TextMargin = 5;
            this.SimNo.Unit = "";
            this.SimNo.UseCalendar = true;
            this.SimNo.UseManualPadding = false;
            // 
            // descJobKey
            // 
            this.descJobKey.AutoSize = true;
            this.descJobKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descJobKey.Location = new System.Drawing.Point(474, 2);
            this.descJobKey.Name = "descJobKey";
            this.descJobKey.Size = new System.Drawing.Size(196, 38);
            this.descJobKey.TabIndex = 32;
            this.descJobKey.Text = "@설명";
            // 
            // descSimNo
            // 
            this.descSimNo.AutoSize = true;
            this.descSimNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSimNo.Location = new System.Drawing.Point(474, 40);
            this.descSimNo.Name = "descSimNo";
            this.descSimNo.Size = new System.Drawing.Size(196, 38);
            this.descSimNo.TabIndex = 33;
            this.descSimNo.Text = "@설명";
            // 
            // descMessage
            // 
            this.descMessage.AutoSize = true;
            this.descMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMessage.Location = new System.Drawing.Point(474, 78);
            this.descMessage.Name = "descMessage";
            this.descMessage.Size = new System.Drawing.Size(196, 38);
            this.descMessage.TabIndex = 34;
            this.descMessage.Text = "@설명";
            // 
            // descResultsCount
            // 
            this.descResultsCount.AutoSize = true;
            this.descResultsCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descResultsCount.Location = new System.Drawing.Point(474, 116);
            this.descResultsCount.Name = "descResultsCount";
            this.descResultsCount.Size = new System.Drawing.Size(196, 38);
            this.descResultsCount.TabIndex = 35;
            this.descResultsCount.Text = "@설명";
            // 
            // descRecordCount
            // 
            this.descRecordCount.AutoSize = true;
            this.descRecordCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descRecordCount.Location = new System.Drawing.Point(474, 154);
            this.descRecordCount.Name = "descRecordCount";
            this.descRecordCount.Size = new System.Drawing.Size(196, 38);
            this.descRecordCount.TabIndex = 36;
            this.descRecordCount.Text = "@설명";
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx1.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx1.Controls.Add(this.isSuccess_True);
            this.panelEx1.Controls.Add(this.isSuccess_False);
            this.panelEx1.Controls.Add(this.panelE1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.DoubleBuffering = true;
            this.panelEx1.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx1.FocusAble = false;
            this.panelEx1.HueRotateStep = 5;
            this.panelEx1.HueRotateTimer = 100;
            this.panelEx1.IgnoreSetFocus = false;
            this.panelEx1.ImageBack = null;
            this.panelEx1.ImageBottomPixel = 1;
            this.panelEx1.ImageFore = null;
            this.panelEx1.ImageLeftMargin = 0;
            this.panelEx1.ImageRightPixel = 1;
            this.panelEx1.ImageSizeFixed = false;
            this.panelEx1.ImageTopMargin = 0;
            this.panelEx1.Location = new System.Drawing.Point(0, 265);
            this.panelEx1.MouseScroll = false;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panelEx1.PrintBackColor = System.Drawing.Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx1.Size = new System.Drawing.Size(673, 36);
            this.panelEx1.TabIndex = 32;
            this.panelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx1.UseAntialias = false;
            // 
            // isSuccess_True
            // 
            this.isSuccess_True.AutoSize = true;
            this.isSuccess_True.Location = new System.Drawing.Point(195, 6);
            this.isSuccess_True.Name = "isSuccess_True";
            this.isSuccess_True.Size = new System.Drawing.Size(47, 16);
            this.isSuccess_True.TabIndex = 4;
            this.isSuccess_True.TabStop = true;
            this.isSuccess_True.Text = "성공";
            this.isSuccess_True.UseVisualStyleBackColor = true;
            // 
            // isSuccess_False
            // 
            this.isSuccess_False.AutoSize = true;
            this.isSuccess_False.Location = new System.Drawing.Point(142, 6);
            this.isSuccess_False.Name = "isSuccess_False";
            this.isSuccess_False.Size = new System.Drawing.Size(47, 16);
            this.isSuccess_False.TabIndex = 4;
            this.isSuccess_False.TabStop = true;
            this.isSuccess_False.Text = "실패";
            this.isSuccess_False.UseVisualStyleBackColor = true;
            // 
            // panelE1
            // 
            this.panelE1.BorderColorBottom = System.Drawing.Color.Silver;
            this.panelE1.BorderColorLeft = System.Drawing.Color.Gainsboro;
            this.panelE1.BorderColorRight = System.Drawing.Color.Silver;
            this.panelE1.BorderColorTop = System.Drawing.Color.Gainsboro;
            this.panelE1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelE1.BorderSize = new System.Windows.Forms.Padding(1);
            this.panelE1.BorderSpace = 0;
            this.panelE1.ButtonImage = null;
            this.panelE1.ButtonImageHeight = 32;
            this.panelE1.ButtonImageWidth = 32;
            this.panelE1.ButtonLeftSpace = 0;
            this.panelE1.ButtonTopSpace = 0;
            this.panelE1.CanClick = false;
            this.panelE1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelE1.DoubleBuffering = true;
            this.panelE1.FocusAble = false;
            this.panelE1.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.panelE1.Image = null;
            this.panelE1.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
            this.panelE1.ImageBottomPixel = 1;
            this.panelE1.ImageRightPixel = 1;
            this.panelE1.Location = new System.Drawing.Point(3, 0);
            this.panelE1.MouseScroll = false;
            this.panelE1.Name = "panelE1";
            this.panelE1.RightTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelE1.RightTextColor = System.Drawing.Color.Black;
            this.panelE1.RightWidth = 0;
            this.panelE1.Size = new System.Drawing.Size(131, 33);
            this.panelE1.TabIndex = 4;
            this.panelE1.Text = "성공 여부";
            this.panelE1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelE1.TextUpColor = System.Drawing.Color.SteelBlue;
            // 
            // PanDBList
            // 
            this.PanDBList.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanDBList.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanDBList.BorderColorRight = System.Drawing.Color.Empty;
            this.PanDBList.BorderColorTop = System.Drawing.Color.Empty;
            this.PanDBList.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanDBList.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanDBList.Controls.Add(this.TableBtnDBSetting);
            this.PanDBList.Controls.Add(this.btnReadDataItem);
            this.PanDBList.Controls.Add(this.label2);
            this.PanDBList.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanDBList.DoubleBuffering = true;
            this.PanDBList.Effect = sydetro.Type.ImageEffect.None;
            this.PanDBList.FocusAble = false;
            this.PanDBList.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanDBList.HueRotateStep = 5;
            this.PanDBList.HueRotateTimer = 100;
            this.PanDBList.IgnoreSetFocus = false;
            this.PanDBList.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanDBList.ImageBack")));
            this.PanDBList.ImageBottomPixel = 1;
            this.PanDBList.ImageFore = null;
            this.PanDBList.ImageLeftMargin = 0;
            this.PanDBList.ImageRightPixel = 1;
            this.PanDBList.ImageSizeFixed = false;
            this.PanDBList.ImageTopMargin = 0;
            this.PanDBList.Location = new System.Drawing.Point(0, 301);
            this.PanDBList.MouseScroll = false;
            this.PanDBList.Name = "PanDBList";
            this.PanDBList.Padding = new System.Windows.Forms.Padding(1);
            this.PanDBList.PrintBackColor = System.Drawing.Color.White;
            this.PanDBList.PrintLike = false;
            this.PanDBList.RightUnderText = "";
            this.PanDBList.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanDBList.Size = new System.Drawing.Size(673, 32);
            this.PanDBList.TabIndex = 33;
            this.PanDBList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanDBList.UseAntialias = false;
            // 
            // TableBtnDBSetting
            // 
            this.TableBtnDBSetting.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnDBSetting.ColumnCount = 8;
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.TableBtnDBSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnDBSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnDBSetting.Location = new System.Drawing.Point(136, 1);
            this.TableBtnDBSetting.Name = "TableBtnDBSetting";
            this.TableBtnDBSetting.RowCount = 1;
            this.TableBtnDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnDBSetting.Size = new System.Drawing.Size(177, 30);
            this.TableBtnDBSetting.TabIndex = 3;
            // 
            // btnReadDataItem
            // 
            this.btnReadDataItem.BackColor = System.Drawing.Color.Transparent;
            this.btnReadDataItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReadDataItem.BackgroundImage")));
            this.btnReadDataItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReadDataItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadDataItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReadDataItem.Location = new System.Drawing.Point(101, 1);
            this.btnReadDataItem.Name = "btnReadDataItem";
            this.btnReadDataItem.Size = new System.Drawing.Size(35, 30);
            this.btnReadDataItem.TabIndex = 0;
            this.btnReadDataItem.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(100, 30);
            this.label2.TabIndex = 4;
            this.label2.Text = "각 결과 항목";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlReadResponseData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanDBList);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlReadResponseData";
            this.Size = new System.Drawing.Size(673, 420);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.PanDBList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnReadDataItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private sydetro.Win.Tool.UI.TextBoxEx RecordCount;
        private sydetro.Win.Tool.UI.TextBoxEx ResultsCount;
        private sydetro.Win.Tool.UI.TextBoxEx Message;
        private sydetro.Win.Tool.UI.TextBoxEx JobKey;
        private sydetro.Win.Tool.UI.TextBoxEx SimNo;
        private System.Windows.Forms.Label descJobKey;
        private System.Windows.Forms.Label descSimNo;
        private System.Windows.Forms.Label descMessage;
        private System.Windows.Forms.Label descResultsCount;
        private System.Windows.Forms.Label descRecordCount;
        private sydetro.Win.Tool.UI.PanelEx panelEx1;
        private System.Windows.Forms.RadioButton isSuccess_True;
        private System.Windows.Forms.RadioButton isSuccess_False;
        private sydetro.Win.Tool.UI.PanelE panelE1;
        private sydetro.Win.Tool.UI.PanelEx PanDBList;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnDBSetting;
        private System.Windows.Forms.PictureBox btnReadDataItem;
        private System.Windows.Forms.Label label2;
    }
}
