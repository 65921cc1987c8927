using System;
using System.Windows.Forms;

namespace sydetro.Base.BigData {
    partial class ctlReadDataItem {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;

        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private sydetro.Win.Tool.UI.TextBoxEx DataByte;
        private sydetro.Win.Tool.UI.TextBoxEx RecordCount;
        private sydetro.Win.Tool.UI.TextBoxEx ItemKey;
        private sydetro.Win.Tool.UI.TextBoxEx TableName;
        private System.Windows.Forms.Label descItemKey;
        private System.Windows.Forms.Label descTableName;
        private System.Windows.Forms.Label descRecordCount;
        private System.Windows.Forms.Label descDataByte;
        private sydetro.Win.Tool.UI.PanelEx TitleStartTime;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableStartTime;
        private sydetro.Win.Tool.UI.TextBoxEx MinTime_TimeRemote;
        private sydetro.Win.Tool.UI.TextBoxEx MinTime_TimeCreate;
        private sydetro.Win.Tool.UI.TextBoxEx MinTime_TimeServer;
        private sydetro.Win.Tool.UI.TextBoxEx MinTime_TimeReceive;
        private sydetro.Win.Tool.UI.PanelEx panelEx1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx2;
        private sydetro.Win.Tool.UI.TextBoxEx MaxTime_TimeServer;
        private sydetro.Win.Tool.UI.TextBoxEx MaxTime_TimeCreate;
        private sydetro.Win.Tool.UI.TextBoxEx MaxTime_TimeReceive;
        private sydetro.Win.Tool.UI.TextBoxEx MaxTime_TimeRemote;
        private sydetro.Win.Tool.UI.PanelEx PanKeys;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx3;
        private System.Windows.Forms.PictureBox btnDeleteKeys;
        private System.Windows.Forms.PictureBox btnAddKeys;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnKeys;
        private System.Windows.Forms.PictureBox btnKeys;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label descKeys;

        public bool HeightFixed {
            get { return _HeightFixed; }
        }

        public int CalculateHeight {
            get { return _CalculateHeight; }
        }

        #region Fields

        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public sydetro.Type.ReadDataItem _data = null;
        private System.Collections.Generic.SortedList<string, sydetro.Type.ChangedValue> _Changed =
            new System.Collections.Generic.SortedList<string, sydetro.Type.ChangedValue>();
        private sydetro.Type.ModeText _Mode = sydetro.Type.ModeText.ViewMode;
        public sydetro.Type.ReadDataItem data {
            get { return _data; }
        }

        public System.Collections.Generic.SortedList<string, sydetro.Type.ChangedValue> Changed {
            get { return _Changed; }
        }
        private System.Collections.Generic.List<sydetro.Type.LinkKeyInfo> WorkKeys = null;
        #endregion

        public sydetro.Type.ModeText Mode {
            get { return _Mode; }
        }

        public System.Windows.Forms.ToolTip ToolTipControl {
            get { return toolTip1; }
        }

        #region UserControl_Init
        public ctlReadDataItem() {

            //
            // 버퍼 쓰기
            //
            this.DoubleBuffered = true;
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();
        }

        private void ctlReadDataItem_Load(object sender, EventArgs e) {
            BDCtlControl.UILoadComplete(this);
        }
        #endregion

        #region Button_Changed
        public void ChangeMode(sydetro.Type.ModeText mode) {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData() {
            if (data != null)
                LoadData(data, Mode, false);
        }
        #endregion
        private void btnAddKeys_Click(object sender, EventArgs e) {
            WorkKeys.Add(new sydetro.Type.LinkKeyInfo());
            TableBtnKeys.Invalidate();
        }

        private void btnDeleteKeys_Click(object sender, EventArgs e) {
            if (SelKeys < 0) return;
            sydetro.Type.LinkKeyInfo info = WorkKeys[SelKeys];
            WorkKeys.Remove(info);
            SelKeys = -1;
            TableBtnKeys.Invalidate();
        }

        private void btnKeys_Click(object sender, EventArgs e) {
            if (SelKeys < 0) return;
            sydetro.Type.LinkKeyInfo info = WorkKeys[SelKeys];
            var CtlControl = new ctlLinkKeyInfo();
            CtlControl.LoadData(info, sydetro.Type.ModeText.ModfyMode, true);
            if (BDCtlControl.ShowBDSettingWin(CtlControl) != System.Windows.Forms.DialogResult.OK) return;
            var _Changed = CtlControl.SaveData(true);
        }

        private void TableBtnKeys_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            var tbl = sender as Win.Tool.UI.TableLayoutPanelEx;
            var index = BDCtlControl.SelectButtonindex(tbl, e, false);
            if (index >= 0) {
                if (SelKeys != index) {
                    SelKeys = index;
                    var info = WorkKeys[SelKeys];
                }
            }
            btnDeleteKeys.Enabled = btnKeys.Enabled = SelKeys >= 0;
        }

        private void TableBtnKeys_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            var tbl = sender as Win.Tool.UI.TableLayoutPanelEx;
            BDCtlControl.ShowButtonToolTip(tbl, e, toolTip1);
        }

        private void TableBtnKeys_CellPaint(object sender, TableLayoutCellPaintEventArgs e) {
            if (WorkKeys == null) return;
            var cellstr = new System.Collections.Generic.List<string>();
            for (int i = 0; i < WorkKeys.Count; i++) {
                var info = WorkKeys[i];
            }

            var tbl = sender as Win.Tool.UI.TableLayoutPanelEx;
            BDCtlControl.DrawSelectButton(tbl, e, true, WorkKeys.Count, SelKeys, cellstr);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlReadDataItem));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.descKeys = new System.Windows.Forms.Label();
            this.DataByte = new sydetro.Win.Tool.UI.TextBoxEx();
            this.RecordCount = new sydetro.Win.Tool.UI.TextBoxEx();
            this.ItemKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TableName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descItemKey = new System.Windows.Forms.Label();
            this.descTableName = new System.Windows.Forms.Label();
            this.descRecordCount = new System.Windows.Forms.Label();
            this.descDataByte = new System.Windows.Forms.Label();
            this.PanKeys = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx3 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteKeys = new System.Windows.Forms.PictureBox();
            this.btnAddKeys = new System.Windows.Forms.PictureBox();
            this.TableBtnKeys = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnKeys = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TitleStartTime = new sydetro.Win.Tool.UI.PanelEx();
            this.TableStartTime = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.MinTime_TimeCreate = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MinTime_TimeReceive = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MinTime_TimeServer = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MinTime_TimeRemote = new sydetro.Win.Tool.UI.TextBoxEx();
            this.panelEx1 = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx2 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.MaxTime_TimeReceive = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MaxTime_TimeServer = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MaxTime_TimeRemote = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MaxTime_TimeCreate = new sydetro.Win.Tool.UI.TextBoxEx();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.PanKeys.SuspendLayout();
            this.tableLayoutPanelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeys)).BeginInit();
            this.TableStartTime.SuspendLayout();
            this.tableLayoutPanelEx2.SuspendLayout();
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
            this.StructName.Text = "@Read 각 항목";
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
            this.tableLayoutPanelEx1.Controls.Add(this.descKeys, 1, 5);
            this.tableLayoutPanelEx1.Controls.Add(this.DataByte, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.RecordCount, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.ItemKey, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.TableName, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descItemKey, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descTableName, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descRecordCount, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descDataByte, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.PanKeys, 0, 5);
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
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(673, 201);
            this.tableLayoutPanelEx1.TabIndex = 31;
            // 
            // descKeys
            // 
            this.descKeys.AutoSize = true;
            this.descKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descKeys.Location = new System.Drawing.Point(474, 154);
            this.descKeys.Name = "descKeys";
            this.descKeys.Size = new System.Drawing.Size(196, 38);
            this.descKeys.TabIndex = 36;
            this.descKeys.Text = "@설명";
            // 
            // DataByte
            // 
            this.DataByte.AutoFocus = false;
            this.DataByte.AutoSelectAll = true;
            this.DataByte.AutoTextAlign = true;
            this.DataByte.BackColor = System.Drawing.SystemColors.Control;
            this.DataByte.BorderColorBottom = System.Drawing.Color.Empty;
            this.DataByte.BorderColorLeft = System.Drawing.Color.Empty;
            this.DataByte.BorderColorRight = System.Drawing.Color.Empty;
            this.DataByte.BorderColorTop = System.Drawing.Color.Empty;
            this.DataByte.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DataByte.BorderSize = new System.Windows.Forms.Padding(0);
            this.DataByte.CalendarChecked = false;
            this.DataByte.CalendarShowCheck = false;
            this.DataByte.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DataByte.CheckNoData = "0";
            this.DataByte.CheckNoDisplay = "아니오";
            this.DataByte.CheckYesData = "1";
            this.DataByte.CheckYesDisplay = "예";
            this.DataByte.Colors = System.Drawing.SystemColors.Desktop;
            this.DataByte.ComboBoxSelected = -1;
            this.DataByte.DataBackColor = System.Drawing.Color.White;
            this.DataByte.DataType = typeof(string);
            this.DataByte.Default = "";
            this.DataByte.DescText = "";
            this.DataByte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataByte.DoubleBuffering = false;
            this.DataByte.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.DataByte.Error = false;
            this.DataByte.FileFilter = "All File|*.*";
            this.DataByte.FocusAble = false;
            this.DataByte.FocusShowToolTip = true;
            this.DataByte.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DataByte.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DataByte.ForeColor = System.Drawing.Color.Black;
            this.DataByte.FormatString = "";
            this.DataByte.HeaderBack = ((System.Drawing.Image)(resources.GetObject("DataByte.HeaderBack")));
            this.DataByte.HeaderBack_Disable = null;
            this.DataByte.HeaderBack_Enter = null;
            this.DataByte.HeaderBack_Error = null;
            this.DataByte.HeaderBack_NotMust = null;
            this.DataByte.HeaderBack_ReadOnly = null;
            this.DataByte.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DataByte.HeaderColor = System.Drawing.Color.Black;
            this.DataByte.HeaderColor_Disable = System.Drawing.Color.White;
            this.DataByte.HeaderColor_Enter = System.Drawing.Color.White;
            this.DataByte.HeaderColor_Error = System.Drawing.Color.White;
            this.DataByte.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DataByte.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DataByte.HeaderFont = null;
            this.DataByte.HeaderSpace = 5;
            this.DataByte.HeaderText = "@실제 데이터";
            this.DataByte.HeaderVisible = true;
            this.DataByte.HeaderWidth = 160;
            this.DataByte.isNumberKeyDownDisable = false;
            this.DataByte.ListData = null;
            this.DataByte.Location = new System.Drawing.Point(3, 119);
            this.DataByte.Mask = "";
            this.DataByte.MaxLength = 32767;
            this.DataByte.MouseScroll = false;
            this.DataByte.Multiline = false;
            this.DataByte.MustInput = false;
            this.DataByte.Name = "DataByte";
            this.DataByte.NumberArea = null;
            this.DataByte.NumberMask = "";
            this.DataByte.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DataByte.PrintLike = false;
            this.DataByte.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DataByte.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DataByte.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DataByte.ReadOnlyColor = System.Drawing.Color.White;
            this.DataByte.SelectorFontNameShow = true;
            this.DataByte.Size = new System.Drawing.Size(465, 32);
            this.DataByte.TabIndex = 10;
            this.DataByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DataByte.TextBoxLeftAdj = 0;
            this.DataByte.TextBoxTopAdj = 0;
            this.DataByte.TextInputMode = sydetro.Type.InputMode.Normal;
            this.DataByte.TextMargin = 5;
            this.DataByte.Unit = "";
            this.DataByte.UseCalendar = true;
            this.DataByte.UseManualPadding = false;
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
            this.RecordCount.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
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
            this.RecordCount.HeaderText = "@전체 데이터 수(현재 버전)";
            this.RecordCount.HeaderVisible = true;
            this.RecordCount.HeaderWidth = 160;
            this.RecordCount.isNumberKeyDownDisable = false;
            this.RecordCount.ListData = null;
            this.RecordCount.Location = new System.Drawing.Point(3, 81);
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
            this.RecordCount.TabIndex = 9;
            this.RecordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RecordCount.TextBoxLeftAdj = 0;
            this.RecordCount.TextBoxTopAdj = 0;
            this.RecordCount.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.RecordCount.TextMargin = 5;
            this.RecordCount.Unit = "";
            this.RecordCount.UseCalendar = true;
            this.RecordCount.UseManualPadding = false;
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
            this.ItemKey.HeaderText = "@결과 단위의 유일 키";
            this.ItemKey.HeaderVisible = true;
            this.ItemKey.HeaderWidth = 160;
            this.ItemKey.isNumberKeyDownDisable = false;
            this.ItemKey.ListData = null;
            this.ItemKey.Location = new System.Drawing.Point(3, 5);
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
            this.ItemKey.Size = new System.Drawing.Size(465, 32);
            this.ItemKey.TabIndex = 1;
            this.ItemKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ItemKey.TextBoxLeftAdj = 0;
            this.ItemKey.TextBoxTopAdj = 0;
            this.ItemKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.ItemKey.TextMargin = 5;
            this.ItemKey.Unit = "";
            this.ItemKey.UseCalendar = true;
            this.ItemKey.UseManualPadding = false;
            // 
            // TableName
            // 
            this.TableName.AutoFocus = false;
            this.TableName.AutoSelectAll = true;
            this.TableName.AutoTextAlign = true;
            this.TableName.BackColor = System.Drawing.SystemColors.Control;
            this.TableName.BorderColorBottom = System.Drawing.Color.Empty;
            this.TableName.BorderColorLeft = System.Drawing.Color.Empty;
            this.TableName.BorderColorRight = System.Drawing.Color.Empty;
            this.TableName.BorderColorTop = System.Drawing.Color.Empty;
            this.TableName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TableName.BorderSize = new System.Windows.Forms.Padding(0);
            this.TableName.CalendarChecked = false;
            this.TableName.CalendarShowCheck = false;
            this.TableName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TableName.CheckNoData = "0";
            this.TableName.CheckNoDisplay = "아니오";
            this.TableName.CheckYesData = "1";
            this.TableName.CheckYesDisplay = "예";
            this.TableName.Colors = System.Drawing.SystemColors.Desktop;
            this.TableName.ComboBoxSelected = -1;
            this.TableName.DataBackColor = System.Drawing.Color.White;
            this.TableName.DataType = typeof(string);
            this.TableName.Default = "";
            this.TableName.DescText = "";
            this.TableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableName.DoubleBuffering = false;
            this.TableName.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.TableName.Error = false;
            this.TableName.FileFilter = "All File|*.*";
            this.TableName.FocusAble = false;
            this.TableName.FocusShowToolTip = true;
            this.TableName.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableName.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TableName.ForeColor = System.Drawing.Color.Black;
            this.TableName.FormatString = "";
            this.TableName.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TableName.HeaderBack")));
            this.TableName.HeaderBack_Disable = null;
            this.TableName.HeaderBack_Enter = null;
            this.TableName.HeaderBack_Error = null;
            this.TableName.HeaderBack_NotMust = null;
            this.TableName.HeaderBack_ReadOnly = null;
            this.TableName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TableName.HeaderColor = System.Drawing.Color.Black;
            this.TableName.HeaderColor_Disable = System.Drawing.Color.White;
            this.TableName.HeaderColor_Enter = System.Drawing.Color.White;
            this.TableName.HeaderColor_Error = System.Drawing.Color.White;
            this.TableName.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TableName.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TableName.HeaderFont = null;
            this.TableName.HeaderSpace = 5;
            this.TableName.HeaderText = "@테이블 명";
            this.TableName.HeaderVisible = true;
            this.TableName.HeaderWidth = 160;
            this.TableName.isNumberKeyDownDisable = false;
            this.TableName.ListData = null;
            this.TableName.Location = new System.Drawing.Point(3, 43);
            this.TableName.Mask = "";
            this.TableName.MaxLength = 32767;
            this.TableName.MouseScroll = false;
            this.TableName.Multiline = false;
            this.TableName.MustInput = false;
            this.TableName.Name = "TableName";
            this.TableName.NumberArea = null;
            this.TableName.NumberMask = "";
            this.TableName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TableName.PrintLike = false;
            this.TableName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.TableName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TableName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TableName.ReadOnlyColor = System.Drawing.Color.White;
            this.TableName.SelectorFontNameShow = true;
            this.TableName.Size = new System.Drawing.Size(465, 32);
            this.TableName.TabIndex = 3;
            this.TableName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TableName.TextBoxLeftAdj = 0;
            this.TableName.TextBoxTopAdj = 0;
            this.TableName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.TableName.TextMargin = 5;
            this.TableName.Unit = "";
            this.TableName.UseCalendar = true;
            this.TableName.UseManualPadding = false;
            // 
            // descItemKey
            // 
            this.descItemKey.AutoSize = true;
            this.descItemKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descItemKey.Location = new System.Drawing.Point(474, 2);
            this.descItemKey.Name = "descItemKey";
            this.descItemKey.Size = new System.Drawing.Size(196, 38);
            this.descItemKey.TabIndex = 32;
            this.descItemKey.Text = "@설명";
            // 
            // descTableName
            // 
            this.descTableName.AutoSize = true;
            this.descTableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descTableName.Location = new System.Drawing.Point(474, 40);
            this.descTableName.Name = "descTableName";
            this.descTableName.Size = new System.Drawing.Size(196, 38);
            this.descTableName.TabIndex = 33;
            this.descTableName.Text = "@설명";
            // 
            // descRecordCount
            // 
            this.descRecordCount.AutoSize = true;
            this.descRecordCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descRecordCount.Location = new System.Drawing.Point(474, 78);
            this.descRecordCount.Name = "descRecordCount";
            this.descRecordCount.Size = new System.Drawing.Size(196, 38);
            this.descRecordCount.TabIndex = 34;
            this.descRecordCount.Text = "@설명";
            // 
            // descDataByte
            // 
            this.descDataByte.AutoSize = true;
            this.descDataByte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDataByte.Location = new System.Drawing.Point(474, 116);
            this.descDataByte.Name = "descDataByte";
            this.descDataByte.Size = new System.Drawing.Size(196, 38);
            this.descDataByte.TabIndex = 35;
            this.descDataByte.Text = "@설명";
            // 
            // PanKeys
            // 
            this.PanKeys.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanKeys.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanKeys.BorderColorRight = System.Drawing.Color.Empty;
            this.PanKeys.BorderColorTop = System.Drawing.Color.Empty;
            this.PanKeys.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanKeys.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanKeys.Controls.Add(this.tableLayoutPanelEx3);
            this.PanKeys.Controls.Add(this.TableBtnKeys);
            this.PanKeys.Controls.Add(this.btnKeys);
            this.PanKeys.Controls.Add(this.label2);
            this.PanKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanKeys.DoubleBuffering = true;
            this.PanKeys.Effect = sydetro.Type.ImageEffect.None;
            this.PanKeys.FocusAble = false;
            this.PanKeys.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanKeys.HueRotateStep = 5;
            this.PanKeys.HueRotateTimer = 100;
            this.PanKeys.IgnoreSetFocus = false;
            this.PanKeys.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanKeys.ImageBack")));
            this.PanKeys.ImageBottomPixel = 1;
            this.PanKeys.ImageFore = null;
            this.PanKeys.ImageLeftMargin = 0;
            this.PanKeys.ImageRightPixel = 1;
            this.PanKeys.ImageSizeFixed = false;
            this.PanKeys.ImageTopMargin = 0;
            this.PanKeys.Location = new System.Drawing.Point(3, 157);
            this.PanKeys.MouseScroll = false;
            this.PanKeys.Name = "PanKeys";
            this.PanKeys.Padding = new System.Windows.Forms.Padding(1);
            this.PanKeys.PrintBackColor = System.Drawing.Color.White;
            this.PanKeys.PrintLike = false;
            this.PanKeys.RightUnderText = "";
            this.PanKeys.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanKeys.Size = new System.Drawing.Size(465, 32);
            this.PanKeys.TabIndex = 42;
            this.PanKeys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanKeys.UseAntialias = false;
            // 
            // tableLayoutPanelEx3
            // 
            this.tableLayoutPanelEx3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx3.ColumnCount = 2;
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx3.Controls.Add(this.btnDeleteKeys, 1, 0);
            this.tableLayoutPanelEx3.Controls.Add(this.btnAddKeys, 0, 0);
            this.tableLayoutPanelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx3.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx3.Location = new System.Drawing.Point(402, 1);
            this.tableLayoutPanelEx3.Name = "tableLayoutPanelEx3";
            this.tableLayoutPanelEx3.RowCount = 1;
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx3.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx3.TabIndex = 5;
            // 
            // btnDeleteKeys
            // 
            this.btnDeleteKeys.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteKeys.BackgroundImage = sydetro.Properties.Resources.minus;
            this.btnDeleteKeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteKeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteKeys.Enabled = false;
            this.btnDeleteKeys.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteKeys.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteKeys.Name = "btnDeleteKeys";
            this.btnDeleteKeys.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteKeys.TabIndex = 6;
            this.btnDeleteKeys.TabStop = false;
            this.btnDeleteKeys.Click += new System.EventHandler(this.btnDeleteKeys_Click);
            // 
            // btnAddKeys
            // 
            this.btnAddKeys.BackColor = System.Drawing.Color.Transparent;
            this.btnAddKeys.BackgroundImage = sydetro.Properties.Resources.plus;
            this.btnAddKeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddKeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddKeys.Location = new System.Drawing.Point(3, 3);
            this.btnAddKeys.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddKeys.Name = "btnAddKeys";
            this.btnAddKeys.Size = new System.Drawing.Size(28, 24);
            this.btnAddKeys.TabIndex = 5;
            this.btnAddKeys.TabStop = false;
            this.btnAddKeys.Click += new System.EventHandler(this.btnAddKeys_Click);
            // 
            // TableBtnKeys
            // 
            this.TableBtnKeys.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnKeys.ColumnCount = 19;
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBtnKeys.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnKeys.Location = new System.Drawing.Point(165, 1);
            this.TableBtnKeys.Name = "TableBtnKeys";
            this.TableBtnKeys.RowCount = 1;
            this.TableBtnKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnKeys.Size = new System.Drawing.Size(299, 30);
            this.TableBtnKeys.TabIndex = 3;
            this.TableBtnKeys.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableBtnKeys_CellPaint);
            this.TableBtnKeys.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TableBtnKeys_MouseClick);
            this.TableBtnKeys.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableBtnKeys_MouseMove);
            // 
            // btnKeys
            // 
            this.btnKeys.BackColor = System.Drawing.Color.Transparent;
            this.btnKeys.BackgroundImage = sydetro.Properties.Resources.icon_setting;
            this.btnKeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnKeys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeys.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeys.Location = new System.Drawing.Point(130, 1);
            this.btnKeys.Name = "btnKeys";
            this.btnKeys.Padding = new System.Windows.Forms.Padding(5);
            this.btnKeys.Size = new System.Drawing.Size(35, 30);
            this.btnKeys.TabIndex = 0;
            this.btnKeys.TabStop = false;
            this.btnKeys.Click += new System.EventHandler(this.btnKeys_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(129, 30);
            this.label2.TabIndex = 4;
            this.label2.Text = "Key 목록";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TitleStartTime
            // 
            this.TitleStartTime.BorderColorBottom = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorLeft = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorRight = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorTop = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleStartTime.BorderSize = new System.Windows.Forms.Padding(0);
            this.TitleStartTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleStartTime.DoubleBuffering = true;
            this.TitleStartTime.Effect = sydetro.Type.ImageEffect.None;
            this.TitleStartTime.FocusAble = false;
            this.TitleStartTime.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.TitleStartTime.HueRotateStep = 5;
            this.TitleStartTime.HueRotateTimer = 100;
            this.TitleStartTime.IgnoreSetFocus = false;
            this.TitleStartTime.ImageBack = ((System.Drawing.Image)(resources.GetObject("TitleStartTime.ImageBack")));
            this.TitleStartTime.ImageBottomPixel = 1;
            this.TitleStartTime.ImageFore = null;
            this.TitleStartTime.ImageLeftMargin = 0;
            this.TitleStartTime.ImageRightPixel = 1;
            this.TitleStartTime.ImageSizeFixed = false;
            this.TitleStartTime.ImageTopMargin = 0;
            this.TitleStartTime.Location = new System.Drawing.Point(0, 272);
            this.TitleStartTime.MouseScroll = false;
            this.TitleStartTime.Name = "TitleStartTime";
            this.TitleStartTime.PrintBackColor = System.Drawing.Color.White;
            this.TitleStartTime.PrintLike = false;
            this.TitleStartTime.RightUnderText = "";
            this.TitleStartTime.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TitleStartTime.Size = new System.Drawing.Size(673, 32);
            this.TitleStartTime.TabIndex = 33;
            this.TitleStartTime.Text = "데이터 시간 (최소)";
            this.TitleStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TitleStartTime.UseAntialias = false;
            // 
            // TableStartTime
            // 
            this.TableStartTime.ColumnCount = 1;
            this.TableStartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableStartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableStartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableStartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableStartTime.Controls.Add(this.MinTime_TimeCreate, 0, 0);
            this.TableStartTime.Controls.Add(this.MinTime_TimeReceive, 0, 3);
            this.TableStartTime.Controls.Add(this.MinTime_TimeServer, 0, 2);
            this.TableStartTime.Controls.Add(this.MinTime_TimeRemote, 0, 1);
            this.TableStartTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableStartTime.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableStartTime.Location = new System.Drawing.Point(0, 304);
            this.TableStartTime.Name = "TableStartTime";
            this.TableStartTime.RowCount = 5;
            this.TableStartTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableStartTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableStartTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableStartTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableStartTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableStartTime.Size = new System.Drawing.Size(673, 156);
            this.TableStartTime.TabIndex = 34;
            // 
            // MinTime_TimeCreate
            // 
            this.MinTime_TimeCreate.AutoFocus = false;
            this.MinTime_TimeCreate.AutoSelectAll = true;
            this.MinTime_TimeCreate.AutoTextAlign = true;
            this.MinTime_TimeCreate.BackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeCreate.BorderColorBottom = System.Drawing.Color.Empty;
            this.MinTime_TimeCreate.BorderColorLeft = System.Drawing.Color.Empty;
            this.MinTime_TimeCreate.BorderColorRight = System.Drawing.Color.Empty;
            this.MinTime_TimeCreate.BorderColorTop = System.Drawing.Color.Empty;
            this.MinTime_TimeCreate.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MinTime_TimeCreate.BorderSize = new System.Windows.Forms.Padding(0);
            this.MinTime_TimeCreate.CalendarChecked = false;
            this.MinTime_TimeCreate.CalendarShowCheck = false;
            this.MinTime_TimeCreate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MinTime_TimeCreate.CheckNoData = "0";
            this.MinTime_TimeCreate.CheckNoDisplay = "아니오";
            this.MinTime_TimeCreate.CheckYesData = "1";
            this.MinTime_TimeCreate.CheckYesDisplay = "예";
            this.MinTime_TimeCreate.Colors = System.Drawing.SystemColors.Desktop;
            this.MinTime_TimeCreate.ComboBoxSelected = -1;
            this.MinTime_TimeCreate.DataBackColor = System.Drawing.Color.White;
            this.MinTime_TimeCreate.DataType = typeof(string);
            this.MinTime_TimeCreate.Default = "";
            this.MinTime_TimeCreate.DescText = "";
            this.MinTime_TimeCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MinTime_TimeCreate.DoubleBuffering = false;
            this.MinTime_TimeCreate.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MinTime_TimeCreate.Error = false;
            this.MinTime_TimeCreate.FileFilter = "All File|*.*";
            this.MinTime_TimeCreate.FocusAble = false;
            this.MinTime_TimeCreate.FocusShowToolTip = true;
            this.MinTime_TimeCreate.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MinTime_TimeCreate.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MinTime_TimeCreate.ForeColor = System.Drawing.Color.Black;
            this.MinTime_TimeCreate.FormatString = "";
            this.MinTime_TimeCreate.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MinTime_TimeCreate.HeaderBack_Disable = null;
            this.MinTime_TimeCreate.HeaderBack_Enter = null;
            this.MinTime_TimeCreate.HeaderBack_Error = null;
            this.MinTime_TimeCreate.HeaderBack_NotMust = null;
            this.MinTime_TimeCreate.HeaderBack_ReadOnly = null;
            this.MinTime_TimeCreate.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MinTime_TimeCreate.HeaderColor = System.Drawing.Color.Black;
            this.MinTime_TimeCreate.HeaderColor_Disable = System.Drawing.Color.White;
            this.MinTime_TimeCreate.HeaderColor_Enter = System.Drawing.Color.White;
            this.MinTime_TimeCreate.HeaderColor_Error = System.Drawing.Color.White;
            this.MinTime_TimeCreate.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MinTime_TimeCreate.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MinTime_TimeCreate.HeaderFont = null;
            this.MinTime_TimeCreate.HeaderSpace = 5;
            this.MinTime_TimeCreate.HeaderText = "시간(발생 시간)";
            this.MinTime_TimeCreate.HeaderVisible = true;
            this.MinTime_TimeCreate.HeaderWidth = 160;
            this.MinTime_TimeCreate.isNumberKeyDownDisable = false;
            this.MinTime_TimeCreate.ListData = null;
            this.MinTime_TimeCreate.Location = new System.Drawing.Point(3, 3);
            this.MinTime_TimeCreate.Mask = "";
            this.MinTime_TimeCreate.MaxLength = 32767;
            this.MinTime_TimeCreate.MouseScroll = false;
            this.MinTime_TimeCreate.Multiline = false;
            this.MinTime_TimeCreate.MustInput = false;
            this.MinTime_TimeCreate.Name = "MinTime_TimeCreate";
            this.MinTime_TimeCreate.NumberArea = null;
            this.MinTime_TimeCreate.NumberMask = "";
            this.MinTime_TimeCreate.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeCreate.PrintLike = false;
            this.MinTime_TimeCreate.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MinTime_TimeCreate.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MinTime_TimeCreate.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MinTime_TimeCreate.ReadOnlyColor = System.Drawing.Color.White;
            this.MinTime_TimeCreate.SelectorFontNameShow = true;
            this.MinTime_TimeCreate.Size = new System.Drawing.Size(667, 32);
            this.MinTime_TimeCreate.TabIndex = 10;
            this.MinTime_TimeCreate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MinTime_TimeCreate.TextBoxLeftAdj = 0;
            this.MinTime_TimeCreate.TextBoxTopAdj = 0;
            this.MinTime_TimeCreate.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MinTime_TimeCreate.TextMargin = 5;
            this.MinTime_TimeCreate.Unit = "";
            this.MinTime_TimeCreate.UseCalendar = true;
            this.MinTime_TimeCreate.UseManualPadding = false;
            // 
            // MinTime_TimeReceive
            // 
            this.MinTime_TimeReceive.AutoFocus = false;
            this.MinTime_TimeReceive.AutoSelectAll = true;
            this.MinTime_TimeReceive.AutoTextAlign = true;
            this.MinTime_TimeReceive.BackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeReceive.BorderColorBottom = System.Drawing.Color.Empty;
            this.MinTime_TimeReceive.BorderColorLeft = System.Drawing.Color.Empty;
            this.MinTime_TimeReceive.BorderColorRight = System.Drawing.Color.Empty;
            this.MinTime_TimeReceive.BorderColorTop = System.Drawing.Color.Empty;
            this.MinTime_TimeReceive.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MinTime_TimeReceive.BorderSize = new System.Windows.Forms.Padding(0);
            this.MinTime_TimeReceive.CalendarChecked = false;
            this.MinTime_TimeReceive.CalendarShowCheck = false;
            this.MinTime_TimeReceive.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MinTime_TimeReceive.CheckNoData = "0";
            this.MinTime_TimeReceive.CheckNoDisplay = "아니오";
            this.MinTime_TimeReceive.CheckYesData = "1";
            this.MinTime_TimeReceive.CheckYesDisplay = "예";
            this.MinTime_TimeReceive.Colors = System.Drawing.SystemColors.Desktop;
            this.MinTime_TimeReceive.ComboBoxSelected = -1;
            this.MinTime_TimeReceive.DataBackColor = System.Drawing.Color.White;
            this.MinTime_TimeReceive.DataType = typeof(string);
            this.MinTime_TimeReceive.Default = "";
            this.MinTime_TimeReceive.DescText = "";
            this.MinTime_TimeReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MinTime_TimeReceive.DoubleBuffering = false;
            this.MinTime_TimeReceive.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MinTime_TimeReceive.Error = false;
            this.MinTime_TimeReceive.FileFilter = "All File|*.*";
            this.MinTime_TimeReceive.FocusAble = false;
            this.MinTime_TimeReceive.FocusShowToolTip = true;
            this.MinTime_TimeReceive.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MinTime_TimeReceive.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MinTime_TimeReceive.ForeColor = System.Drawing.Color.Black;
            this.MinTime_TimeReceive.FormatString = "";
            this.MinTime_TimeReceive.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MinTime_TimeReceive.HeaderBack_Disable = null;
            this.MinTime_TimeReceive.HeaderBack_Enter = null;
            this.MinTime_TimeReceive.HeaderBack_Error = null;
            this.MinTime_TimeReceive.HeaderBack_NotMust = null;
            this.MinTime_TimeReceive.HeaderBack_ReadOnly = null;
            this.MinTime_TimeReceive.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MinTime_TimeReceive.HeaderColor = System.Drawing.Color.Black;
            this.MinTime_TimeReceive.HeaderColor_Disable = System.Drawing.Color.White;
            this.MinTime_TimeReceive.HeaderColor_Enter = System.Drawing.Color.White;
            this.MinTime_TimeReceive.HeaderColor_Error = System.Drawing.Color.White;
            this.MinTime_TimeReceive.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MinTime_TimeReceive.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MinTime_TimeReceive.HeaderFont = null;
            this.MinTime_TimeReceive.HeaderSpace = 5;
            this.MinTime_TimeReceive.HeaderText = "시간(수신 시간)";
            this.MinTime_TimeReceive.HeaderVisible = true;
            this.MinTime_TimeReceive.HeaderWidth = 160;
            this.MinTime_TimeReceive.isNumberKeyDownDisable = false;
            this.MinTime_TimeReceive.ListData = null;
            this.MinTime_TimeReceive.Location = new System.Drawing.Point(3, 117);
            this.MinTime_TimeReceive.Mask = "";
            this.MinTime_TimeReceive.MaxLength = 32767;
            this.MinTime_TimeReceive.MouseScroll = false;
            this.MinTime_TimeReceive.Multiline = false;
            this.MinTime_TimeReceive.MustInput = false;
            this.MinTime_TimeReceive.Name = "MinTime_TimeReceive";
            this.MinTime_TimeReceive.NumberArea = null;
            this.MinTime_TimeReceive.NumberMask = "";
            this.MinTime_TimeReceive.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeReceive.PrintLike = false;
            this.MinTime_TimeReceive.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MinTime_TimeReceive.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MinTime_TimeReceive.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MinTime_TimeReceive.ReadOnlyColor = System.Drawing.Color.White;
            this.MinTime_TimeReceive.SelectorFontNameShow = true;
            this.MinTime_TimeReceive.Size = new System.Drawing.Size(667, 32);
            this.MinTime_TimeReceive.TabIndex = 12;
            this.MinTime_TimeReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MinTime_TimeReceive.TextBoxLeftAdj = 0;
            this.MinTime_TimeReceive.TextBoxTopAdj = 0;
            this.MinTime_TimeReceive.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MinTime_TimeReceive.TextMargin = 5;
            this.MinTime_TimeReceive.Unit = "";
            this.MinTime_TimeReceive.UseCalendar = true;
            this.MinTime_TimeReceive.UseManualPadding = false;
            // 
            // MinTime_TimeServer
            // 
            this.MinTime_TimeServer.AutoFocus = false;
            this.MinTime_TimeServer.AutoSelectAll = true;
            this.MinTime_TimeServer.AutoTextAlign = true;
            this.MinTime_TimeServer.BackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeServer.BorderColorBottom = System.Drawing.Color.Empty;
            this.MinTime_TimeServer.BorderColorLeft = System.Drawing.Color.Empty;
            this.MinTime_TimeServer.BorderColorRight = System.Drawing.Color.Empty;
            this.MinTime_TimeServer.BorderColorTop = System.Drawing.Color.Empty;
            this.MinTime_TimeServer.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MinTime_TimeServer.BorderSize = new System.Windows.Forms.Padding(0);
            this.MinTime_TimeServer.CalendarChecked = false;
            this.MinTime_TimeServer.CalendarShowCheck = false;
            this.MinTime_TimeServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MinTime_TimeServer.CheckNoData = "0";
            this.MinTime_TimeServer.CheckNoDisplay = "아니오";
            this.MinTime_TimeServer.CheckYesData = "1";
            this.MinTime_TimeServer.CheckYesDisplay = "예";
            this.MinTime_TimeServer.Colors = System.Drawing.SystemColors.Desktop;
            this.MinTime_TimeServer.ComboBoxSelected = -1;
            this.MinTime_TimeServer.DataBackColor = System.Drawing.Color.White;
            this.MinTime_TimeServer.DataType = typeof(string);
            this.MinTime_TimeServer.Default = "";
            this.MinTime_TimeServer.DescText = "";
            this.MinTime_TimeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MinTime_TimeServer.DoubleBuffering = false;
            this.MinTime_TimeServer.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MinTime_TimeServer.Error = false;
            this.MinTime_TimeServer.FileFilter = "All File|*.*";
            this.MinTime_TimeServer.FocusAble = false;
            this.MinTime_TimeServer.FocusShowToolTip = true;
            this.MinTime_TimeServer.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MinTime_TimeServer.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MinTime_TimeServer.ForeColor = System.Drawing.Color.Black;
            this.MinTime_TimeServer.FormatString = "";
            this.MinTime_TimeServer.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MinTime_TimeServer.HeaderBack_Disable = null;
            this.MinTime_TimeServer.HeaderBack_Enter = null;
            this.MinTime_TimeServer.HeaderBack_Error = null;
            this.MinTime_TimeServer.HeaderBack_NotMust = null;
            this.MinTime_TimeServer.HeaderBack_ReadOnly = null;
            this.MinTime_TimeServer.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MinTime_TimeServer.HeaderColor = System.Drawing.Color.Black;
            this.MinTime_TimeServer.HeaderColor_Disable = System.Drawing.Color.White;
            this.MinTime_TimeServer.HeaderColor_Enter = System.Drawing.Color.White;
            this.MinTime_TimeServer.HeaderColor_Error = System.Drawing.Color.White;
            this.MinTime_TimeServer.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MinTime_TimeServer.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MinTime_TimeServer.HeaderFont = null;
            this.MinTime_TimeServer.HeaderSpace = 5;
            this.MinTime_TimeServer.HeaderText = "시간(서버 시간)";
            this.MinTime_TimeServer.HeaderVisible = true;
            this.MinTime_TimeServer.HeaderWidth = 160;
            this.MinTime_TimeServer.isNumberKeyDownDisable = false;
            this.MinTime_TimeServer.ListData = null;
            this.MinTime_TimeServer.Location = new System.Drawing.Point(3, 79);
            this.MinTime_TimeServer.Mask = "";
            this.MinTime_TimeServer.MaxLength = 32767;
            this.MinTime_TimeServer.MouseScroll = false;
            this.MinTime_TimeServer.Multiline = false;
            this.MinTime_TimeServer.MustInput = false;
            this.MinTime_TimeServer.Name = "MinTime_TimeServer";
            this.MinTime_TimeServer.NumberArea = null;
            this.MinTime_TimeServer.NumberMask = "";
            this.MinTime_TimeServer.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeServer.PrintLike = false;
            this.MinTime_TimeServer.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MinTime_TimeServer.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MinTime_TimeServer.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MinTime_TimeServer.ReadOnlyColor = System.Drawing.Color.White;
            this.MinTime_TimeServer.SelectorFontNameShow = true;
            this.MinTime_TimeServer.Size = new System.Drawing.Size(667, 32);
            this.MinTime_TimeServer.TabIndex = 11;
            this.MinTime_TimeServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MinTime_TimeServer.TextBoxLeftAdj = 0;
            this.MinTime_TimeServer.TextBoxTopAdj = 0;
            this.MinTime_TimeServer.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MinTime_TimeServer.TextMargin = 5;
            this.MinTime_TimeServer.Unit = "";
            this.MinTime_TimeServer.UseCalendar = true;
            this.MinTime_TimeServer.UseManualPadding = false;
            // 
            // MinTime_TimeRemote
            // 
            this.MinTime_TimeRemote.AutoFocus = true;
            this.MinTime_TimeRemote.AutoSelectAll = true;
            this.MinTime_TimeRemote.AutoTextAlign = true;
            this.MinTime_TimeRemote.BackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeRemote.BorderColorBottom = System.Drawing.Color.Empty;
            this.MinTime_TimeRemote.BorderColorLeft = System.Drawing.Color.Empty;
            this.MinTime_TimeRemote.BorderColorRight = System.Drawing.Color.Empty;
            this.MinTime_TimeRemote.BorderColorTop = System.Drawing.Color.Empty;
            this.MinTime_TimeRemote.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MinTime_TimeRemote.BorderSize = new System.Windows.Forms.Padding(0);
            this.MinTime_TimeRemote.CalendarChecked = false;
            this.MinTime_TimeRemote.CalendarShowCheck = false;
            this.MinTime_TimeRemote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MinTime_TimeRemote.CheckNoData = "0";
            this.MinTime_TimeRemote.CheckNoDisplay = "아니오";
            this.MinTime_TimeRemote.CheckYesData = "1";
            this.MinTime_TimeRemote.CheckYesDisplay = "예";
            this.MinTime_TimeRemote.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.MinTime_TimeRemote.ComboBoxSelected = -1;
            this.MinTime_TimeRemote.DataBackColor = System.Drawing.Color.White;
            this.MinTime_TimeRemote.DataType = typeof(string);
            this.MinTime_TimeRemote.Default = "";
            this.MinTime_TimeRemote.DescText = "";
            this.MinTime_TimeRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MinTime_TimeRemote.DoubleBuffering = false;
            this.MinTime_TimeRemote.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MinTime_TimeRemote.Error = false;
            this.MinTime_TimeRemote.FileFilter = "All File|*.*";
            this.MinTime_TimeRemote.FocusAble = false;
            this.MinTime_TimeRemote.FocusShowToolTip = true;
            this.MinTime_TimeRemote.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MinTime_TimeRemote.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MinTime_TimeRemote.ForeColor = System.Drawing.Color.Black;
            this.MinTime_TimeRemote.FormatString = "";
            this.MinTime_TimeRemote.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MinTime_TimeRemote.HeaderBack_Disable = null;
            this.MinTime_TimeRemote.HeaderBack_Enter = null;
            this.MinTime_TimeRemote.HeaderBack_Error = null;
            this.MinTime_TimeRemote.HeaderBack_NotMust = null;
            this.MinTime_TimeRemote.HeaderBack_ReadOnly = null;
            this.MinTime_TimeRemote.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MinTime_TimeRemote.HeaderColor = System.Drawing.Color.Black;
            this.MinTime_TimeRemote.HeaderColor_Disable = System.Drawing.Color.White;
            this.MinTime_TimeRemote.HeaderColor_Enter = System.Drawing.Color.White;
            this.MinTime_TimeRemote.HeaderColor_Error = System.Drawing.Color.White;
            this.MinTime_TimeRemote.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MinTime_TimeRemote.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MinTime_TimeRemote.HeaderFont = null;
            this.MinTime_TimeRemote.HeaderSpace = 5;
            this.MinTime_TimeRemote.HeaderText = "시간(원격 서버 시간)";
            this.MinTime_TimeRemote.HeaderVisible = true;
            this.MinTime_TimeRemote.HeaderWidth = 160;
            this.MinTime_TimeRemote.isNumberKeyDownDisable = false;
            this.MinTime_TimeRemote.ListData = null;
            this.MinTime_TimeRemote.Location = new System.Drawing.Point(3, 41);
            this.MinTime_TimeRemote.Mask = "";
            this.MinTime_TimeRemote.MaxLength = 32767;
            this.MinTime_TimeRemote.MouseScroll = false;
            this.MinTime_TimeRemote.Multiline = false;
            this.MinTime_TimeRemote.MustInput = false;
            this.MinTime_TimeRemote.Name = "MinTime_TimeRemote";
            this.MinTime_TimeRemote.NumberArea = null;
            this.MinTime_TimeRemote.NumberMask = "";
            this.MinTime_TimeRemote.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MinTime_TimeRemote.PrintLike = false;
            this.MinTime_TimeRemote.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MinTime_TimeRemote.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MinTime_TimeRemote.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MinTime_TimeRemote.ReadOnlyColor = System.Drawing.Color.White;
            this.MinTime_TimeRemote.SelectorFontNameShow = true;
            this.MinTime_TimeRemote.Size = new System.Drawing.Size(667, 32);
            this.MinTime_TimeRemote.TabIndex = 11;
            this.MinTime_TimeRemote.Text = "2017-12-01 12:10:41";
            this.MinTime_TimeRemote.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MinTime_TimeRemote.TextBoxLeftAdj = 0;
            this.MinTime_TimeRemote.TextBoxTopAdj = 0;
            this.MinTime_TimeRemote.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MinTime_TimeRemote.TextMargin = 5;
            this.MinTime_TimeRemote.Unit = "";
            this.MinTime_TimeRemote.UseCalendar = true;
            this.MinTime_TimeRemote.UseManualPadding = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx1.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.DoubleBuffering = true;
            this.panelEx1.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx1.FocusAble = false;
            this.panelEx1.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.panelEx1.HueRotateStep = 5;
            this.panelEx1.HueRotateTimer = 100;
            this.panelEx1.IgnoreSetFocus = false;
            this.panelEx1.ImageBack = ((System.Drawing.Image)(resources.GetObject("panelEx1.ImageBack")));
            this.panelEx1.ImageBottomPixel = 1;
            this.panelEx1.ImageFore = null;
            this.panelEx1.ImageLeftMargin = 0;
            this.panelEx1.ImageRightPixel = 1;
            this.panelEx1.ImageSizeFixed = false;
            this.panelEx1.ImageTopMargin = 0;
            this.panelEx1.Location = new System.Drawing.Point(0, 460);
            this.panelEx1.MouseScroll = false;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.PrintBackColor = System.Drawing.Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx1.Size = new System.Drawing.Size(673, 32);
            this.panelEx1.TabIndex = 35;
            this.panelEx1.Text = "데이터 시간 (최대)";
            this.panelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelEx1.UseAntialias = false;
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.ColumnCount = 1;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.Controls.Add(this.MaxTime_TimeReceive, 0, 3);
            this.tableLayoutPanelEx2.Controls.Add(this.MaxTime_TimeServer, 0, 2);
            this.tableLayoutPanelEx2.Controls.Add(this.MaxTime_TimeRemote, 0, 1);
            this.tableLayoutPanelEx2.Controls.Add(this.MaxTime_TimeCreate, 0, 0);
            this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx2.Location = new System.Drawing.Point(0, 492);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 5;
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx2.Size = new System.Drawing.Size(673, 159);
            this.tableLayoutPanelEx2.TabIndex = 36;
            // 
            // MaxTime_TimeReceive
            // 
            this.MaxTime_TimeReceive.AutoFocus = false;
            this.MaxTime_TimeReceive.AutoSelectAll = true;
            this.MaxTime_TimeReceive.AutoTextAlign = true;
            this.MaxTime_TimeReceive.BackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeReceive.BorderColorBottom = System.Drawing.Color.Empty;
            this.MaxTime_TimeReceive.BorderColorLeft = System.Drawing.Color.Empty;
            this.MaxTime_TimeReceive.BorderColorRight = System.Drawing.Color.Empty;
            this.MaxTime_TimeReceive.BorderColorTop = System.Drawing.Color.Empty;
            this.MaxTime_TimeReceive.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MaxTime_TimeReceive.BorderSize = new System.Windows.Forms.Padding(0);
            this.MaxTime_TimeReceive.CalendarChecked = false;
            this.MaxTime_TimeReceive.CalendarShowCheck = false;
            this.MaxTime_TimeReceive.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MaxTime_TimeReceive.CheckNoData = "0";
            this.MaxTime_TimeReceive.CheckNoDisplay = "아니오";
            this.MaxTime_TimeReceive.CheckYesData = "1";
            this.MaxTime_TimeReceive.CheckYesDisplay = "예";
            this.MaxTime_TimeReceive.Colors = System.Drawing.SystemColors.Desktop;
            this.MaxTime_TimeReceive.ComboBoxSelected = -1;
            this.MaxTime_TimeReceive.DataBackColor = System.Drawing.Color.White;
            this.MaxTime_TimeReceive.DataType = typeof(string);
            this.MaxTime_TimeReceive.Default = "";
            this.MaxTime_TimeReceive.DescText = "";
            this.MaxTime_TimeReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxTime_TimeReceive.DoubleBuffering = false;
            this.MaxTime_TimeReceive.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MaxTime_TimeReceive.Error = false;
            this.MaxTime_TimeReceive.FileFilter = "All File|*.*";
            this.MaxTime_TimeReceive.FocusAble = false;
            this.MaxTime_TimeReceive.FocusShowToolTip = true;
            this.MaxTime_TimeReceive.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MaxTime_TimeReceive.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MaxTime_TimeReceive.ForeColor = System.Drawing.Color.Black;
            this.MaxTime_TimeReceive.FormatString = "";
            this.MaxTime_TimeReceive.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MaxTime_TimeReceive.HeaderBack_Disable = null;
            this.MaxTime_TimeReceive.HeaderBack_Enter = null;
            this.MaxTime_TimeReceive.HeaderBack_Error = null;
            this.MaxTime_TimeReceive.HeaderBack_NotMust = null;
            this.MaxTime_TimeReceive.HeaderBack_ReadOnly = null;
            this.MaxTime_TimeReceive.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MaxTime_TimeReceive.HeaderColor = System.Drawing.Color.Black;
            this.MaxTime_TimeReceive.HeaderColor_Disable = System.Drawing.Color.White;
            this.MaxTime_TimeReceive.HeaderColor_Enter = System.Drawing.Color.White;
            this.MaxTime_TimeReceive.HeaderColor_Error = System.Drawing.Color.White;
            this.MaxTime_TimeReceive.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MaxTime_TimeReceive.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MaxTime_TimeReceive.HeaderFont = null;
            this.MaxTime_TimeReceive.HeaderSpace = 5;
            this.MaxTime_TimeReceive.HeaderText = "시간(수신 시간)";
            this.MaxTime_TimeReceive.HeaderVisible = true;
            this.MaxTime_TimeReceive.HeaderWidth = 160;
            this.MaxTime_TimeReceive.isNumberKeyDownDisable = false;
            this.MaxTime_TimeReceive.ListData = null;
            this.MaxTime_TimeReceive.Location = new System.Drawing.Point(3, 117);
            this.MaxTime_TimeReceive.Mask = "";
            this.MaxTime_TimeReceive.MaxLength = 32767;
            this.MaxTime_TimeReceive.MouseScroll = false;
            this.MaxTime_TimeReceive.Multiline = false;
            this.MaxTime_TimeReceive.MustInput = false;
            this.MaxTime_TimeReceive.Name = "MaxTime_TimeReceive";
            this.MaxTime_TimeReceive.NumberArea = null;
            this.MaxTime_TimeReceive.NumberMask = "";
            this.MaxTime_TimeReceive.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeReceive.PrintLike = false;
            this.MaxTime_TimeReceive.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MaxTime_TimeReceive.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MaxTime_TimeReceive.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MaxTime_TimeReceive.ReadOnlyColor = System.Drawing.Color.White;
            this.MaxTime_TimeReceive.SelectorFontNameShow = true;
            this.MaxTime_TimeReceive.Size = new System.Drawing.Size(667, 32);
            this.MaxTime_TimeReceive.TabIndex = 12;
            this.MaxTime_TimeReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MaxTime_TimeReceive.TextBoxLeftAdj = 0;
            this.MaxTime_TimeReceive.TextBoxTopAdj = 0;
            this.MaxTime_TimeReceive.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MaxTime_TimeReceive.TextMargin = 5;
            this.MaxTime_TimeReceive.Unit = "";
            this.MaxTime_TimeReceive.UseCalendar = true;
            this.MaxTime_TimeReceive.UseManualPadding = false;
            // 
            // MaxTime_TimeServer
            // 
            this.MaxTime_TimeServer.AutoFocus = false;
            this.MaxTime_TimeServer.AutoSelectAll = true;
            this.MaxTime_TimeServer.AutoTextAlign = true;
            this.MaxTime_TimeServer.BackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeServer.BorderColorBottom = System.Drawing.Color.Empty;
            this.MaxTime_TimeServer.BorderColorLeft = System.Drawing.Color.Empty;
            this.MaxTime_TimeServer.BorderColorRight = System.Drawing.Color.Empty;
            this.MaxTime_TimeServer.BorderColorTop = System.Drawing.Color.Empty;
            this.MaxTime_TimeServer.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MaxTime_TimeServer.BorderSize = new System.Windows.Forms.Padding(0);
            this.MaxTime_TimeServer.CalendarChecked = false;
            this.MaxTime_TimeServer.CalendarShowCheck = false;
            this.MaxTime_TimeServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MaxTime_TimeServer.CheckNoData = "0";
            this.MaxTime_TimeServer.CheckNoDisplay = "아니오";
            this.MaxTime_TimeServer.CheckYesData = "1";
            this.MaxTime_TimeServer.CheckYesDisplay = "예";
            this.MaxTime_TimeServer.Colors = System.Drawing.SystemColors.Desktop;
            this.MaxTime_TimeServer.ComboBoxSelected = -1;
            this.MaxTime_TimeServer.DataBackColor = System.Drawing.Color.White;
            this.MaxTime_TimeServer.DataType = typeof(string);
            this.MaxTime_TimeServer.Default = "";
            this.MaxTime_TimeServer.DescText = "";
            this.MaxTime_TimeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxTime_TimeServer.DoubleBuffering = false;
            this.MaxTime_TimeServer.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MaxTime_TimeServer.Error = false;
            this.MaxTime_TimeServer.FileFilter = "All File|*.*";
            this.MaxTime_TimeServer.FocusAble = false;
            this.MaxTime_TimeServer.FocusShowToolTip = true;
            this.MaxTime_TimeServer.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MaxTime_TimeServer.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MaxTime_TimeServer.ForeColor = System.Drawing.Color.Black;
            this.MaxTime_TimeServer.FormatString = "";
            this.MaxTime_TimeServer.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MaxTime_TimeServer.HeaderBack_Disable = null;
            this.MaxTime_TimeServer.HeaderBack_Enter = null;
            this.MaxTime_TimeServer.HeaderBack_Error = null;
            this.MaxTime_TimeServer.HeaderBack_NotMust = null;
            this.MaxTime_TimeServer.HeaderBack_ReadOnly = null;
            this.MaxTime_TimeServer.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MaxTime_TimeServer.HeaderColor = System.Drawing.Color.Black;
            this.MaxTime_TimeServer.HeaderColor_Disable = System.Drawing.Color.White;
            this.MaxTime_TimeServer.HeaderColor_Enter = System.Drawing.Color.White;
            this.MaxTime_TimeServer.HeaderColor_Error = System.Drawing.Color.White;
            this.MaxTime_TimeServer.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MaxTime_TimeServer.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MaxTime_TimeServer.HeaderFont = null;
            this.MaxTime_TimeServer.HeaderSpace = 5;
            this.MaxTime_TimeServer.HeaderText = "시간(서버 시간)";
            this.MaxTime_TimeServer.HeaderVisible = true;
            this.MaxTime_TimeServer.HeaderWidth = 160;
            this.MaxTime_TimeServer.isNumberKeyDownDisable = false;
            this.MaxTime_TimeServer.ListData = null;
            this.MaxTime_TimeServer.Location = new System.Drawing.Point(3, 79);
            this.MaxTime_TimeServer.Mask = "";
            this.MaxTime_TimeServer.MaxLength = 32767;
            this.MaxTime_TimeServer.MouseScroll = false;
            this.MaxTime_TimeServer.Multiline = false;
            this.MaxTime_TimeServer.MustInput = false;
            this.MaxTime_TimeServer.Name = "MaxTime_TimeServer";
            this.MaxTime_TimeServer.NumberArea = null;
            this.MaxTime_TimeServer.NumberMask = "";
            this.MaxTime_TimeServer.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeServer.PrintLike = false;
            this.MaxTime_TimeServer.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MaxTime_TimeServer.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MaxTime_TimeServer.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MaxTime_TimeServer.ReadOnlyColor = System.Drawing.Color.White;
            this.MaxTime_TimeServer.SelectorFontNameShow = true;
            this.MaxTime_TimeServer.Size = new System.Drawing.Size(667, 32);
            this.MaxTime_TimeServer.TabIndex = 11;
            this.MaxTime_TimeServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MaxTime_TimeServer.TextBoxLeftAdj = 0;
            this.MaxTime_TimeServer.TextBoxTopAdj = 0;
            this.MaxTime_TimeServer.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MaxTime_TimeServer.TextMargin = 5;
            this.MaxTime_TimeServer.Unit = "";
            this.MaxTime_TimeServer.UseCalendar = true;
            this.MaxTime_TimeServer.UseManualPadding = false;
            // 
            // MaxTime_TimeRemote
            // 
            this.MaxTime_TimeRemote.AutoFocus = true;
            this.MaxTime_TimeRemote.AutoSelectAll = true;
            this.MaxTime_TimeRemote.AutoTextAlign = true;
            this.MaxTime_TimeRemote.BackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeRemote.BorderColorBottom = System.Drawing.Color.Empty;
            this.MaxTime_TimeRemote.BorderColorLeft = System.Drawing.Color.Empty;
            this.MaxTime_TimeRemote.BorderColorRight = System.Drawing.Color.Empty;
            this.MaxTime_TimeRemote.BorderColorTop = System.Drawing.Color.Empty;
            this.MaxTime_TimeRemote.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MaxTime_TimeRemote.BorderSize = new System.Windows.Forms.Padding(0);
            this.MaxTime_TimeRemote.CalendarChecked = false;
            this.MaxTime_TimeRemote.CalendarShowCheck = false;
            this.MaxTime_TimeRemote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MaxTime_TimeRemote.CheckNoData = "0";
            this.MaxTime_TimeRemote.CheckNoDisplay = "아니오";
            this.MaxTime_TimeRemote.CheckYesData = "1";
            this.MaxTime_TimeRemote.CheckYesDisplay = "예";
            this.MaxTime_TimeRemote.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.MaxTime_TimeRemote.ComboBoxSelected = -1;
            this.MaxTime_TimeRemote.DataBackColor = System.Drawing.Color.White;
            this.MaxTime_TimeRemote.DataType = typeof(string);
            this.MaxTime_TimeRemote.Default = "";
            this.MaxTime_TimeRemote.DescText = "";
            this.MaxTime_TimeRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxTime_TimeRemote.DoubleBuffering = false;
            this.MaxTime_TimeRemote.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MaxTime_TimeRemote.Error = false;
            this.MaxTime_TimeRemote.FileFilter = "All File|*.*";
            this.MaxTime_TimeRemote.FocusAble = false;
            this.MaxTime_TimeRemote.FocusShowToolTip = true;
            this.MaxTime_TimeRemote.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MaxTime_TimeRemote.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MaxTime_TimeRemote.ForeColor = System.Drawing.Color.Black;
            this.MaxTime_TimeRemote.FormatString = "";
            this.MaxTime_TimeRemote.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MaxTime_TimeRemote.HeaderBack_Disable = null;
            this.MaxTime_TimeRemote.HeaderBack_Enter = null;
            this.MaxTime_TimeRemote.HeaderBack_Error = null;
            this.MaxTime_TimeRemote.HeaderBack_NotMust = null;
            this.MaxTime_TimeRemote.HeaderBack_ReadOnly = null;
            this.MaxTime_TimeRemote.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MaxTime_TimeRemote.HeaderColor = System.Drawing.Color.Black;
            this.MaxTime_TimeRemote.HeaderColor_Disable = System.Drawing.Color.White;
            this.MaxTime_TimeRemote.HeaderColor_Enter = System.Drawing.Color.White;
            this.MaxTime_TimeRemote.HeaderColor_Error = System.Drawing.Color.White;
            this.MaxTime_TimeRemote.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MaxTime_TimeRemote.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MaxTime_TimeRemote.HeaderFont = null;
            this.MaxTime_TimeRemote.HeaderSpace = 5;
            this.MaxTime_TimeRemote.HeaderText = "시간(원격 서버 시간)";
            this.MaxTime_TimeRemote.HeaderVisible = true;
            this.MaxTime_TimeRemote.HeaderWidth = 160;
            this.MaxTime_TimeRemote.isNumberKeyDownDisable = false;
            this.MaxTime_TimeRemote.ListData = null;
            this.MaxTime_TimeRemote.Location = new System.Drawing.Point(3, 41);
            this.MaxTime_TimeRemote.Mask = "";
            this.MaxTime_TimeRemote.MaxLength = 32767;
            this.MaxTime_TimeRemote.MouseScroll = false;
            this.MaxTime_TimeRemote.Multiline = false;
            this.MaxTime_TimeRemote.MustInput = false;
            this.MaxTime_TimeRemote.Name = "MaxTime_TimeRemote";
            this.MaxTime_TimeRemote.NumberArea = null;
            this.MaxTime_TimeRemote.NumberMask = "";
            this.MaxTime_TimeRemote.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeRemote.PrintLike = false;
            this.MaxTime_TimeRemote.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MaxTime_TimeRemote.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MaxTime_TimeRemote.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MaxTime_TimeRemote.ReadOnlyColor = System.Drawing.Color.White;
            this.MaxTime_TimeRemote.SelectorFontNameShow = true;
            this.MaxTime_TimeRemote.Size = new System.Drawing.Size(667, 32);
            this.MaxTime_TimeRemote.TabIndex = 11;
            this.MaxTime_TimeRemote.Text = "2017-12-01 12:10:41";
            this.MaxTime_TimeRemote.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MaxTime_TimeRemote.TextBoxLeftAdj = 0;
            this.MaxTime_TimeRemote.TextBoxTopAdj = 0;
            this.MaxTime_TimeRemote.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MaxTime_TimeRemote.TextMargin = 5;
            this.MaxTime_TimeRemote.Unit = "";
            this.MaxTime_TimeRemote.UseCalendar = true;
            this.MaxTime_TimeRemote.UseManualPadding = false;
            // 
            // MaxTime_TimeCreate
            // 
            this.MaxTime_TimeCreate.AutoFocus = false;
            this.MaxTime_TimeCreate.AutoSelectAll = true;
            this.MaxTime_TimeCreate.AutoTextAlign = true;
            this.MaxTime_TimeCreate.BackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeCreate.BorderColorBottom = System.Drawing.Color.Empty;
            this.MaxTime_TimeCreate.BorderColorLeft = System.Drawing.Color.Empty;
            this.MaxTime_TimeCreate.BorderColorRight = System.Drawing.Color.Empty;
            this.MaxTime_TimeCreate.BorderColorTop = System.Drawing.Color.Empty;
            this.MaxTime_TimeCreate.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MaxTime_TimeCreate.BorderSize = new System.Windows.Forms.Padding(0);
            this.MaxTime_TimeCreate.CalendarChecked = false;
            this.MaxTime_TimeCreate.CalendarShowCheck = false;
            this.MaxTime_TimeCreate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MaxTime_TimeCreate.CheckNoData = "0";
            this.MaxTime_TimeCreate.CheckNoDisplay = "아니오";
            this.MaxTime_TimeCreate.CheckYesData = "1";
            this.MaxTime_TimeCreate.CheckYesDisplay = "예";
            this.MaxTime_TimeCreate.Colors = System.Drawing.SystemColors.Desktop;
            this.MaxTime_TimeCreate.ComboBoxSelected = -1;
            this.MaxTime_TimeCreate.DataBackColor = System.Drawing.Color.White;
            this.MaxTime_TimeCreate.DataType = typeof(string);
            this.MaxTime_TimeCreate.Default = "";
            this.MaxTime_TimeCreate.DescText = "";
            this.MaxTime_TimeCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MaxTime_TimeCreate.DoubleBuffering = false;
            this.MaxTime_TimeCreate.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.MaxTime_TimeCreate.Error = false;
            this.MaxTime_TimeCreate.FileFilter = "All File|*.*";
            this.MaxTime_TimeCreate.FocusAble = false;
            this.MaxTime_TimeCreate.FocusShowToolTip = true;
            this.MaxTime_TimeCreate.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MaxTime_TimeCreate.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MaxTime_TimeCreate.ForeColor = System.Drawing.Color.Black;
            this.MaxTime_TimeCreate.FormatString = "";
            this.MaxTime_TimeCreate.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.MaxTime_TimeCreate.HeaderBack_Disable = null;
            this.MaxTime_TimeCreate.HeaderBack_Enter = null;
            this.MaxTime_TimeCreate.HeaderBack_Error = null;
            this.MaxTime_TimeCreate.HeaderBack_NotMust = null;
            this.MaxTime_TimeCreate.HeaderBack_ReadOnly = null;
            this.MaxTime_TimeCreate.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MaxTime_TimeCreate.HeaderColor = System.Drawing.Color.Black;
            this.MaxTime_TimeCreate.HeaderColor_Disable = System.Drawing.Color.White;
            this.MaxTime_TimeCreate.HeaderColor_Enter = System.Drawing.Color.White;
            this.MaxTime_TimeCreate.HeaderColor_Error = System.Drawing.Color.White;
            this.MaxTime_TimeCreate.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MaxTime_TimeCreate.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MaxTime_TimeCreate.HeaderFont = null;
            this.MaxTime_TimeCreate.HeaderSpace = 5;
            this.MaxTime_TimeCreate.HeaderText = "시간(발생 시간)";
            this.MaxTime_TimeCreate.HeaderVisible = true;
            this.MaxTime_TimeCreate.HeaderWidth = 160;
            this.MaxTime_TimeCreate.isNumberKeyDownDisable = false;
            this.MaxTime_TimeCreate.ListData = null;
            this.MaxTime_TimeCreate.Location = new System.Drawing.Point(3, 3);
            this.MaxTime_TimeCreate.Mask = "";
            this.MaxTime_TimeCreate.MaxLength = 32767;
            this.MaxTime_TimeCreate.MouseScroll = false;
            this.MaxTime_TimeCreate.Multiline = false;
            this.MaxTime_TimeCreate.MustInput = false;
            this.MaxTime_TimeCreate.Name = "MaxTime_TimeCreate";
            this.MaxTime_TimeCreate.NumberArea = null;
            this.MaxTime_TimeCreate.NumberMask = "";
            this.MaxTime_TimeCreate.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MaxTime_TimeCreate.PrintLike = false;
            this.MaxTime_TimeCreate.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MaxTime_TimeCreate.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MaxTime_TimeCreate.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MaxTime_TimeCreate.ReadOnlyColor = System.Drawing.Color.White;
            this.MaxTime_TimeCreate.SelectorFontNameShow = true;
            this.MaxTime_TimeCreate.Size = new System.Drawing.Size(667, 32);
            this.MaxTime_TimeCreate.TabIndex = 10;
            this.MaxTime_TimeCreate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MaxTime_TimeCreate.TextBoxLeftAdj = 0;
            this.MaxTime_TimeCreate.TextBoxTopAdj = 0;
            this.MaxTime_TimeCreate.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.MaxTime_TimeCreate.TextMargin = 5;
            this.MaxTime_TimeCreate.Unit = "";
            this.MaxTime_TimeCreate.UseCalendar = true;
            this.MaxTime_TimeCreate.UseManualPadding = false;
            // 
            // ctlReadDataItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.TableStartTime);
            this.Controls.Add(this.TitleStartTime);
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlReadDataItem";
            this.Size = new System.Drawing.Size(673, 720);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.PanKeys.ResumeLayout(false);
            this.tableLayoutPanelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeys)).EndInit();
            this.TableStartTime.ResumeLayout(false);
            this.tableLayoutPanelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
