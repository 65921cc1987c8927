/*
 * Binds a BD_PGMSetting object to five input boxes and reports which fields the user edited.
 * LoadData stores the object and display mode and hands the control to the BDCtlControl helper for
 * mode switching and load completion. SaveData compares each box with the bound object, records
 * the differences as ChangedValue entries keyed by field name, and writes them back only when
 * asked. LoadData must run before SaveData, because SaveData reads the bound object without a null
 * check.
 */
#pragma warning disable CS1591
#region using


using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using sydetro.Type;
using sydetro.Win.Tool;

#endregion

namespace sydetro.Base.BigData
{
    public class ctlBD_PGMSetting : UserControl
    {
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public BD_PGMSetting _data = null;
        /// <summary>
        /// Rebuilt on every SaveData call. The field name is the key, so each field appears at most
        /// once per call.
        /// </summary>
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        ModeText _Mode = ModeText.ViewMode;

        public bool HeightFixed { get { return _HeightFixed; } }
        public int CalculateHeight { get { return _CalculateHeight; } }
        public BD_PGMSetting data { get { return _data; } }
        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }
        public ModeText Mode { get { return _Mode; } }
        public ToolTip ToolTipControl { get { return toolTip1; } }

        public ctlBD_PGMSetting()
        {
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            InitializeComponent();

            // This must follow InitializeComponent, which creates PgmType. It fills the combo list
            // once from the code list of BD_PGMType.
            PgmType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_PGMType));
        }

        private void ctlBD_PGMSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Reuses the current object and mode with isinit false. Before the first LoadData this
            // does nothing.
            if (data != null)
                LoadData(data, Mode, false);
        }

        public void LoadData(BD_PGMSetting m_data, ModeText m_Mode, bool isinit)
        {
            // Change tracking on the incoming object is cleared before it becomes the bound data.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);

            // Set after the helper calls, this shows the enum as its integer text; a value of 2
            // appears as "2". SaveData parses that text back.
            PgmType.Text = data.PgmType.ToInteger().ToString();
        }

        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            // An empty box counts as no edit here, so SimpleName, FullName and PgmID keep their
            // stored values when the box is left blank.
            if (SimpleName.Text != "" && data.SimpleName != SimpleName.Text)
            {
                Changed.Add("SimpleName", new ChangedValue("SimpleName", data.SimpleName, SimpleName.Text));
                // With ApplyData false, the differences are listed but the bound object is left
                // unchanged.
                if (ApplyData) data.SimpleName = SimpleName.Text;
            }

            if (FullName.Text != "" && data.FullName != FullName.Text)
            {
                Changed.Add("FullName", new ChangedValue("FullName", data.FullName, FullName.Text));
                if (ApplyData) data.FullName = FullName.Text;
            }

            // The box text is parsed and cast back to the enum, so "3" becomes (BD_PGMType)3 and
            // is compared with the stored value.
            var varPgmType = (BD_PGMType)PgmType.Text.ToInteger();
            if (data.PgmType != varPgmType)
            {
                Changed.Add("PgmType", new ChangedValue("PgmType", data.PgmType, varPgmType));
                if (ApplyData) data.PgmType = varPgmType;
            }

            if (PgmID.Text != "" && data.PgmID != PgmID.Text)
            {
                Changed.Add("PgmID", new ChangedValue("PgmID", data.PgmID, PgmID.Text));
                if (ApplyData) data.PgmID = PgmID.Text;
            }

            // There is no empty-text check here, so clearing ProductID records a change from the
            // old value to "".
            if (data.ProductID != ProductID.Text)
            {
                Changed.Add("ProductID", new ChangedValue("ProductID", data.ProductID, ProductID.Text));
                if (ApplyData) data.ProductID = ProductID.Text;
            }

            // The helper receives the same list that is returned, after every comparison has been
            // made.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBD_PGMSetting));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.ProductID = new sydetro.Win.Tool.UI.TextBoxEx();
            this.PgmID = new sydetro.Win.Tool.UI.TextBoxEx();
            this.PgmType = new sydetro.Win.Tool.UI.TextBoxEx();
            this.SimpleName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.FullName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descSimpleName = new System.Windows.Forms.Label();
            this.descFullName = new System.Windows.Forms.Label();
            this.descPgmType = new System.Windows.Forms.Label();
            this.descPgmID = new System.Windows.Forms.Label();
            this.descProductID = new System.Windows.Forms.Label();
            this.PanDBList = new sydetro.Win.Tool.UI.PanelEx();
            this.TableBtnDBSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnDataStoreSetting = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.PanDBList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDataStoreSetting)).BeginInit();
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
            this.StructName.Text = "@BD 프로그램 설정";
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
            this.tableLayoutPanelEx1.Controls.Add(this.ProductID, 0, 5);
            this.tableLayoutPanelEx1.Controls.Add(this.PgmID, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.PgmType, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.SimpleName, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.FullName, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descSimpleName, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descFullName, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descPgmType, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descPgmID, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.descProductID, 1, 5);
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
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(673, 197);
            this.tableLayoutPanelEx1.TabIndex = 31;
            // 
            // ProductID
            // 
            this.ProductID.AutoFocus = false;
            this.ProductID.AutoSelectAll = true;
            this.ProductID.AutoTextAlign = true;
            this.ProductID.BackColor = System.Drawing.SystemColors.Control;
            this.ProductID.BorderColorBottom = System.Drawing.Color.Empty;
            this.ProductID.BorderColorLeft = System.Drawing.Color.Empty;
            this.ProductID.BorderColorRight = System.Drawing.Color.Empty;
            this.ProductID.BorderColorTop = System.Drawing.Color.Empty;
            this.ProductID.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ProductID.BorderSize = new System.Windows.Forms.Padding(0);
            this.ProductID.CalendarChecked = false;
            this.ProductID.CalendarShowCheck = false;
            this.ProductID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ProductID.CheckNoData = "0";
            this.ProductID.CheckNoDisplay = "아니오";
            this.ProductID.CheckYesData = "1";
            this.ProductID.CheckYesDisplay = "예";
            this.ProductID.Colors = System.Drawing.SystemColors.Desktop;
            this.ProductID.ComboBoxSelected = -1;
            this.ProductID.DataBackColor = System.Drawing.Color.White;
            this.ProductID.DataType = typeof(string);
            this.ProductID.Default = "";
            this.ProductID.DescText = "";
            this.ProductID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductID.DoubleBuffering = false;
            this.ProductID.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.ProductID.Error = false;
            this.ProductID.FileFilter = "All File|*.*";
            this.ProductID.FocusAble = false;
            this.ProductID.FocusShowToolTip = true;
            this.ProductID.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ProductID.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ProductID.ForeColor = System.Drawing.Color.Black;
            this.ProductID.FormatString = "";
            this.ProductID.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ProductID.HeaderBack")));
            this.ProductID.HeaderBack_Disable = null;
            this.ProductID.HeaderBack_Enter = null;
            this.ProductID.HeaderBack_Error = null;
            this.ProductID.HeaderBack_NotMust = null;
            this.ProductID.HeaderBack_ReadOnly = null;
            this.ProductID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.ProductID.HeaderColor = System.Drawing.Color.Black;
            this.ProductID.HeaderColor_Disable = System.Drawing.Color.White;
            this.ProductID.HeaderColor_Enter = System.Drawing.Color.White;
            this.ProductID.HeaderColor_Error = System.Drawing.Color.White;
            this.ProductID.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ProductID.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ProductID.HeaderFont = null;
            this.ProductID.HeaderSpace = 5;
            this.ProductID.HeaderText = "@제품 ID(통신)";
            this.ProductID.HeaderVisible = true;
            this.ProductID.HeaderWidth = 130;
            this.ProductID.isNumberKeyDownDisable = false;
            this.ProductID.ListData = null;
            this.ProductID.Location = new System.Drawing.Point(3, 157);
            this.ProductID.Mask = "";
            this.ProductID.MaxLength = 32767;
            this.ProductID.MouseScroll = false;
            this.ProductID.Multiline = false;
            this.ProductID.MustInput = false;
            this.ProductID.Name = "ProductID";
            this.ProductID.NumberArea = null;
            this.ProductID.NumberMask = "";
            this.ProductID.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ProductID.PrintLike = false;
            this.ProductID.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ProductID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ProductID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ProductID.ReadOnlyColor = System.Drawing.Color.White;
            this.ProductID.SelectorFontNameShow = true;
            this.ProductID.Size = new System.Drawing.Size(465, 32);
            this.ProductID.TabIndex = 11;
            this.ProductID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ProductID.TextBoxLeftAdj = 0;
            this.ProductID.TextBoxTopAdj = 0;
            this.ProductID.TextInputMode = sydetro.Type.InputMode.Normal;
            this.ProductID.TextMargin = 5;
            this.ProductID.Unit = "";
            this.ProductID.UseCalendar = true;
            this.ProductID.UseManualPadding = false;
            // 
            // PgmID
            // 
            this.PgmID.AutoFocus = false;
            this.PgmID.AutoSelectAll = true;
            this.PgmID.AutoTextAlign = true;
            this.PgmID.BackColor = System.Drawing.SystemColors.Control;
            this.PgmID.BorderColorBottom = System.Drawing.Color.Empty;
            this.PgmID.BorderColorLeft = System.Drawing.Color.Empty;
            this.PgmID.BorderColorRight = System.Drawing.Color.Empty;
            this.PgmID.BorderColorTop = System.Drawing.Color.Empty;
            this.PgmID.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PgmID.BorderSize = new System.Windows.Forms.Padding(0);
            this.PgmID.CalendarChecked = false;
            this.PgmID.CalendarShowCheck = false;
            this.PgmID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.PgmID.CheckNoData = "0";
            this.PgmID.CheckNoDisplay = "아니오";
            this.PgmID.CheckYesData = "1";
            this.PgmID.CheckYesDisplay = "예";
            this.PgmID.Colors = System.Drawing.SystemColors.Desktop;
            this.PgmID.ComboBoxSelected = -1;
            this.PgmID.DataBackColor = System.Drawing.Color.White;
            this.PgmID.DataType = typeof(string);
            this.PgmID.Default = "";
            this.PgmID.DescText = "";
            this.PgmID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PgmID.DoubleBuffering = false;
            this.PgmID.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.PgmID.Error = false;
            this.PgmID.FileFilter = "All File|*.*";
            this.PgmID.FocusAble = false;
            this.PgmID.FocusShowToolTip = true;
            this.PgmID.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.PgmID.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.PgmID.ForeColor = System.Drawing.Color.Black;
            this.PgmID.FormatString = "";
            this.PgmID.HeaderBack = ((System.Drawing.Image)(resources.GetObject("PgmID.HeaderBack")));
            this.PgmID.HeaderBack_Disable = null;
            this.PgmID.HeaderBack_Enter = null;
            this.PgmID.HeaderBack_Error = null;
            this.PgmID.HeaderBack_NotMust = null;
            this.PgmID.HeaderBack_ReadOnly = null;
            this.PgmID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.PgmID.HeaderColor = System.Drawing.Color.Black;
            this.PgmID.HeaderColor_Disable = System.Drawing.Color.White;
            this.PgmID.HeaderColor_Enter = System.Drawing.Color.White;
            this.PgmID.HeaderColor_Error = System.Drawing.Color.White;
            this.PgmID.HeaderColor_NotMust = System.Drawing.Color.White;
            this.PgmID.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.PgmID.HeaderFont = null;
            this.PgmID.HeaderSpace = 5;
            this.PgmID.HeaderText = "@관리 ID";
            this.PgmID.HeaderVisible = true;
            this.PgmID.HeaderWidth = 130;
            this.PgmID.isNumberKeyDownDisable = false;
            this.PgmID.ListData = null;
            this.PgmID.Location = new System.Drawing.Point(3, 119);
            this.PgmID.Mask = "";
            this.PgmID.MaxLength = 32767;
            this.PgmID.MouseScroll = false;
            this.PgmID.Multiline = false;
            this.PgmID.MustInput = false;
            this.PgmID.Name = "PgmID";
            this.PgmID.NumberArea = null;
            this.PgmID.NumberMask = "";
            this.PgmID.PrintBackColor = System.Drawing.SystemColors.Control;
            this.PgmID.PrintLike = false;
            this.PgmID.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.PgmID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.PgmID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.PgmID.ReadOnlyColor = System.Drawing.Color.White;
            this.PgmID.SelectorFontNameShow = true;
            this.PgmID.Size = new System.Drawing.Size(465, 32);
            this.PgmID.TabIndex = 10;
            this.PgmID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.PgmID.TextBoxLeftAdj = 0;
            this.PgmID.TextBoxTopAdj = 0;
            this.PgmID.TextInputMode = sydetro.Type.InputMode.Normal;
            this.PgmID.TextMargin = 5;
            this.PgmID.Unit = "";
            this.PgmID.UseCalendar = true;
            this.PgmID.UseManualPadding = false;
            // 
            // PgmType
            // 
            this.PgmType.AutoFocus = false;
            this.PgmType.AutoSelectAll = true;
            this.PgmType.AutoTextAlign = true;
            this.PgmType.BackColor = System.Drawing.SystemColors.Control;
            this.PgmType.BorderColorBottom = System.Drawing.Color.Empty;
            this.PgmType.BorderColorLeft = System.Drawing.Color.Empty;
            this.PgmType.BorderColorRight = System.Drawing.Color.Empty;
            this.PgmType.BorderColorTop = System.Drawing.Color.Empty;
            this.PgmType.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PgmType.BorderSize = new System.Windows.Forms.Padding(0);
            this.PgmType.CalendarChecked = false;
            this.PgmType.CalendarShowCheck = false;
            this.PgmType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.PgmType.CheckNoData = "0";
            this.PgmType.CheckNoDisplay = "아니오";
            this.PgmType.CheckYesData = "1";
            this.PgmType.CheckYesDisplay = "예";
            this.PgmType.Colors = System.Drawing.SystemColors.Desktop;
            this.PgmType.ComboBoxSelected = -1;
            this.PgmType.DataBackColor = System.Drawing.Color.White;
            this.PgmType.DataType = typeof(string);
            this.PgmType.Default = "";
            this.PgmType.DescText = "";
            this.PgmType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PgmType.DoubleBuffering = false;
            this.PgmType.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.PgmType.Error = false;
            this.PgmType.FileFilter = "All File|*.*";
            this.PgmType.FocusAble = false;
            this.PgmType.FocusShowToolTip = true;
            this.PgmType.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.PgmType.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.PgmType.ForeColor = System.Drawing.Color.Black;
            this.PgmType.FormatString = "";
            this.PgmType.HeaderBack = ((System.Drawing.Image)(resources.GetObject("PgmType.HeaderBack")));
            this.PgmType.HeaderBack_Disable = null;
            this.PgmType.HeaderBack_Enter = null;
            this.PgmType.HeaderBack_Error = null;
            this.PgmType.HeaderBack_NotMust = null;
            this.PgmType.HeaderBack_ReadOnly = null;
            this.PgmType.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.PgmType.HeaderColor = System.Drawing.Color.Black;
            this.PgmType.HeaderColor_Disable = System.Drawing.Color.White;
            this.PgmType.HeaderColor_Enter = System.Drawing.Color.White;
            this.PgmType.HeaderColor_Error = System.Drawing.Color.White;
            this.PgmType.HeaderColor_NotMust = System.Drawing.Color.White;
            this.PgmType.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.PgmType.HeaderFont = null;
            this.PgmType.HeaderSpace = 5;
            this.PgmType.HeaderText = "@프로그램의 종류";
            this.PgmType.HeaderVisible = true;
            this.PgmType.HeaderWidth = 130;
            this.PgmType.isNumberKeyDownDisable = false;
            this.PgmType.ListData = null;
            this.PgmType.Location = new System.Drawing.Point(3, 81);
            this.PgmType.Mask = "";
            this.PgmType.MaxLength = 32767;
            this.PgmType.MouseScroll = false;
            this.PgmType.Multiline = false;
            this.PgmType.MustInput = false;
            this.PgmType.Name = "PgmType";
            this.PgmType.NumberArea = null;
            this.PgmType.NumberMask = "";
            this.PgmType.PrintBackColor = System.Drawing.SystemColors.Control;
            this.PgmType.PrintLike = false;
            this.PgmType.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.PgmType.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.PgmType.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.PgmType.ReadOnlyColor = System.Drawing.Color.White;
            this.PgmType.SelectorFontNameShow = true;
            this.PgmType.Size = new System.Drawing.Size(465, 32);
            this.PgmType.TabIndex = 9;
            this.PgmType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.PgmType.TextBoxLeftAdj = 0;
            this.PgmType.TextBoxTopAdj = 0;
            this.PgmType.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.PgmType.TextMargin = 5;
            this.PgmType.Unit = "";
            this.PgmType.UseCalendar = true;
            this.PgmType.UseManualPadding = false;
            // 
            // SimpleName
            // 
            this.SimpleName.AutoFocus = false;
            this.SimpleName.AutoSelectAll = true;
            this.SimpleName.AutoTextAlign = true;
            this.SimpleName.BackColor = System.Drawing.SystemColors.Control;
            this.SimpleName.BorderColorBottom = System.Drawing.Color.Empty;
            this.SimpleName.BorderColorLeft = System.Drawing.Color.Empty;
            this.SimpleName.BorderColorRight = System.Drawing.Color.Empty;
            this.SimpleName.BorderColorTop = System.Drawing.Color.Empty;
            this.SimpleName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.SimpleName.BorderSize = new System.Windows.Forms.Padding(0);
            this.SimpleName.CalendarChecked = false;
            this.SimpleName.CalendarShowCheck = false;
            this.SimpleName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SimpleName.CheckNoData = "0";
            this.SimpleName.CheckNoDisplay = "아니오";
            this.SimpleName.CheckYesData = "1";
            this.SimpleName.CheckYesDisplay = "예";
            this.SimpleName.Colors = System.Drawing.SystemColors.Desktop;
            this.SimpleName.ComboBoxSelected = -1;
            this.SimpleName.DataBackColor = System.Drawing.Color.White;
            this.SimpleName.DataType = typeof(string);
            this.SimpleName.Default = "";
            this.SimpleName.DescText = "";
            this.SimpleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SimpleName.DoubleBuffering = false;
            this.SimpleName.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.SimpleName.Error = false;
            this.SimpleName.FileFilter = "All File|*.*";
            this.SimpleName.FocusAble = false;
            this.SimpleName.FocusShowToolTip = true;
            this.SimpleName.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SimpleName.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SimpleName.ForeColor = System.Drawing.Color.Black;
            this.SimpleName.FormatString = "";
            this.SimpleName.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SimpleName.HeaderBack")));
            this.SimpleName.HeaderBack_Disable = null;
            this.SimpleName.HeaderBack_Enter = null;
            this.SimpleName.HeaderBack_Error = null;
            this.SimpleName.HeaderBack_NotMust = null;
            this.SimpleName.HeaderBack_ReadOnly = null;
            this.SimpleName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SimpleName.HeaderColor = System.Drawing.Color.Black;
            this.SimpleName.HeaderColor_Disable = System.Drawing.Color.White;
            this.SimpleName.HeaderColor_Enter = System.Drawing.Color.White;
            this.SimpleName.HeaderColor_Error = System.Drawing.Color.White;
            this.SimpleName.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SimpleName.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SimpleName.HeaderFont = null;
            this.SimpleName.HeaderSpace = 5;
            this.SimpleName.HeaderText = "@표시명(간단)";
            this.SimpleName.HeaderVisible = true;
            this.SimpleName.HeaderWidth = 130;
            this.SimpleName.isNumberKeyDownDisable = false;
            this.SimpleName.ListData = null;
            this.SimpleName.Location = new System.Drawing.Point(3, 5);
            this.SimpleName.Mask = "";
            this.SimpleName.MaxLength = 32767;
            this.SimpleName.MouseScroll = false;
            this.SimpleName.Multiline = false;
            this.SimpleName.MustInput = false;
            this.SimpleName.Name = "SimpleName";
            this.SimpleName.NumberArea = null;
            this.SimpleName.NumberMask = "";
            this.SimpleName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SimpleName.PrintLike = false;
            this.SimpleName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.SimpleName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SimpleName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SimpleName.ReadOnlyColor = System.Drawing.Color.White;
            this.SimpleName.SelectorFontNameShow = true;
            this.SimpleName.Size = new System.Drawing.Size(465, 32);
            this.SimpleName.TabIndex = 1;
            this.SimpleName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.SimpleName.TextBoxLeftAdj = 0;
            this.SimpleName.TextBoxTopAdj = 0;
            this.SimpleName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.SimpleName.TextMargin = 5;
            this.SimpleName.Unit = "";
            this.SimpleName.UseCalendar = true;
            this.SimpleName.UseManualPadding = false;
            // 
            // FullName
            // 
            this.FullName.AutoFocus = false;
            this.FullName.AutoSelectAll = true;
            this.FullName.AutoTextAlign = true;
            this.FullName.BackColor = System.Drawing.SystemColors.Control;
            this.FullName.BorderColorBottom = System.Drawing.Color.Empty;
            this.FullName.BorderColorLeft = System.Drawing.Color.Empty;
            this.FullName.BorderColorRight = System.Drawing.Color.Empty;
            this.FullName.BorderColorTop = System.Drawing.Color.Empty;
            this.FullName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.FullName.BorderSize = new System.Windows.Forms.Padding(0);
            this.FullName.CalendarChecked = false;
            this.FullName.CalendarShowCheck = false;
            this.FullName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.FullName.CheckNoData = "0";
            this.FullName.CheckNoDisplay = "아니오";
            this.FullName.CheckYesData = "1";
            this.FullName.CheckYesDisplay = "예";
            this.FullName.Colors = System.Drawing.SystemColors.Desktop;
            this.FullName.ComboBoxSelected = -1;
            this.FullName.DataBackColor = System.Drawing.Color.White;
            this.FullName.DataType = typeof(string);
            this.FullName.Default = "";
            this.FullName.DescText = "";
            this.FullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FullName.DoubleBuffering = false;
            this.FullName.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.FullName.Error = false;
            this.FullName.FileFilter = "All File|*.*";
            this.FullName.FocusAble = false;
            this.FullName.FocusShowToolTip = true;
            this.FullName.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.FullName.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.FullName.ForeColor = System.Drawing.Color.Black;
            this.FullName.FormatString = "";
            this.FullName.HeaderBack = ((System.Drawing.Image)(resources.GetObject("FullName.HeaderBack")));
            this.FullName.HeaderBack_Disable = null;
            this.FullName.HeaderBack_Enter = null;
            this.FullName.HeaderBack_Error = null;
            this.FullName.HeaderBack_NotMust = null;
            this.FullName.HeaderBack_ReadOnly = null;
            this.FullName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.FullName.HeaderColor = System.Drawing.Color.Black;
            this.FullName.HeaderColor_Disable = System.Drawing.Color.White;
            this.FullName.HeaderColor_Enter = System.Drawing.Color.White;
            this.FullName.HeaderColor_Error = System.Drawing.Color.White;
            this.FullName.HeaderColor_NotMust = System.Drawing.Color.White;
            this.FullName.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.FullName.HeaderFont = null;
            this.FullName.HeaderSpace = 5;
            this.FullName.HeaderText = "@표시명(길게)";
            this.FullName.HeaderVisible = true;
            this.FullName.HeaderWidth = 130;
            this.FullName.isNumberKeyDownDisable = false;
            this.FullName.ListData = null;
            this.FullName.Location = new System.Drawing.Point(3, 43);
            this.FullName.Mask = "";
            this.FullName.MaxLength = 32767;
            this.FullName.MouseScroll = false;
            this.FullName.Multiline = false;
            this.FullName.MustInput = false;
            this.FullName.Name = "FullName";
            this.FullName.NumberArea = null;
            this.FullName.NumberMask = "";
            this.FullName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.FullName.PrintLike = false;
            this.FullName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.FullName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.FullName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.FullName.ReadOnlyColor = System.Drawing.Color.White;
            this.FullName.SelectorFontNameShow = true;
            this.FullName.Size = new System.Drawing.Size(465, 32);
            this.FullName.TabIndex = 3;
            this.FullName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.FullName.TextBoxLeftAdj = 0;
            this.FullName.TextBoxTopAdj = 0;
            this.FullName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.FullName.TextMargin = 5;
            this.FullName.Unit = "";
            this.FullName.UseCalendar = true;
            this.FullName.UseManualPadding = false;
            // 
            // descSimpleName
            // 
            this.descSimpleName.AutoSize = true;
            this.descSimpleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSimpleName.Location = new System.Drawing.Point(474, 2);
            this.descSimpleName.Name = "descSimpleName";
            this.descSimpleName.Size = new System.Drawing.Size(196, 38);
            this.descSimpleName.TabIndex = 32;
            this.descSimpleName.Text = "@설명";
            // 
            // descFullName
            // 
            this.descFullName.AutoSize = true;
            this.descFullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descFullName.Location = new System.Drawing.Point(474, 40);
            this.descFullName.Name = "descFullName";
            this.descFullName.Size = new System.Drawing.Size(196, 38);
            this.descFullName.TabIndex = 33;
            this.descFullName.Text = "@설명";
            // 
            // descPgmType
            // 
            this.descPgmType.AutoSize = true;
            this.descPgmType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descPgmType.Location = new System.Drawing.Point(474, 78);
            this.descPgmType.Name = "descPgmType";
            this.descPgmType.Size = new System.Drawing.Size(196, 38);
            this.descPgmType.TabIndex = 34;
            this.descPgmType.Text = "@설명";
            // 
            // descPgmID
            // 
            this.descPgmID.AutoSize = true;
            this.descPgmID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descPgmID.Location = new System.Drawing.Point(474, 116);
            this.descPgmID.Name = "descPgmID";
            this.descPgmID.Size = new System.Drawing.Size(196, 38);
            this.descPgmID.TabIndex = 35;
            this.descPgmID.Text = "@설명";
            // 
            // descProductID
            // 
            this.descProductID.AutoSize = true;
            this.descProductID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descProductID.Location = new System.Drawing.Point(474, 154);
            this.descProductID.Name = "descProductID";
            this.descProductID.Size = new System.Drawing.Size(196, 38);
            this.descProductID.TabIndex = 36;
            this.descProductID.Text = "@설명";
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
            this.PanDBList.Controls.Add(this.btnDataStoreSetting);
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
            this.PanDBList.Location = new System.Drawing.Point(0, 268);
            this.PanDBList.MouseScroll = false;
            this.PanDBList.Name = "PanDBList";
            this.PanDBList.Padding = new System.Windows.Forms.Padding(1);
            this.PanDBList.PrintBackColor = System.Drawing.Color.White;
            this.PanDBList.PrintLike = false;
            this.PanDBList.RightUnderText = "";
            this.PanDBList.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanDBList.Size = new System.Drawing.Size(673, 32);
            this.PanDBList.TabIndex = 32;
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
            // btnDataStoreSetting
            // 
            this.btnDataStoreSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnDataStoreSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDataStoreSetting.BackgroundImage")));
            this.btnDataStoreSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDataStoreSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDataStoreSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDataStoreSetting.Location = new System.Drawing.Point(101, 1);
            this.btnDataStoreSetting.Name = "btnDataStoreSetting";
            this.btnDataStoreSetting.Size = new System.Drawing.Size(35, 30);
            this.btnDataStoreSetting.TabIndex = 0;
            this.btnDataStoreSetting.TabStop = false;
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
            this.label2.Text = "관리 설정";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlBD_PGMSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanDBList);
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlBD_PGMSetting";
            this.Size = new System.Drawing.Size(673, 390);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.PanDBList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDataStoreSetting)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private sydetro.Win.Tool.UI.TextBoxEx ProductID;
        private sydetro.Win.Tool.UI.TextBoxEx PgmID;
        private sydetro.Win.Tool.UI.TextBoxEx PgmType;
        private sydetro.Win.Tool.UI.TextBoxEx SimpleName;
        private sydetro.Win.Tool.UI.TextBoxEx FullName;
        private System.Windows.Forms.Label descSimpleName;
        private System.Windows.Forms.Label descFullName;
        private System.Windows.Forms.Label descPgmType;
        private System.Windows.Forms.Label descPgmID;
        private System.Windows.Forms.Label descProductID;
        private sydetro.Win.Tool.UI.PanelEx PanDBList;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnDBSetting;
        private System.Windows.Forms.PictureBox btnDataStoreSetting;
        private System.Windows.Forms.Label label2;
    }
}
#pragma warning restore CS1591
