/*
 * A WinForms user control that shows one KeyInfo record as a column of labelled text boxes plus a
 * check box, with a description label beside each box. LoadData stores the record and mode, then
 * hands the control to BDCtlControl to switch mode and finish loading. SaveData compares each box
 * with the stored record, gathers the differences into the shared Changed list, optionally writes
 * them back, and passes them to BDCtlControl. SaveData reads the stored record's fields, so
 * LoadData must run first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using sydetro.Base;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    public class ctlKeyInfo : System.Windows.Forms.UserControl
    {
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.TextBoxEx Version;
        private sydetro.Win.Tool.UI.TextBoxEx KeyUsage;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private sydetro.Win.Tool.UI.TextBoxEx Classify2;
        private sydetro.Win.Tool.UI.TextBoxEx Classify1;
        private sydetro.Win.Tool.UI.TextBoxEx DisplayKey;
        private sydetro.Win.Tool.UI.TextBoxEx MakerKey;
        private sydetro.Win.Tool.UI.TextBoxEx RootKey;
        private sydetro.Win.Tool.UI.TextBoxEx UKey;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.PanelEx panelEx1;
        private sydetro.Win.Tool.UI.TextBoxEx SystmFlagKey;
        private sydetro.Win.Tool.UI.TextBoxEx SetNo;
        private System.Windows.Forms.Label descRootKey;
        private System.Windows.Forms.Label descUKey;
        private System.Windows.Forms.Label descMakerKey;
        private System.Windows.Forms.Label descDisplayKey;
        private System.Windows.Forms.Label descClassify1;
        private System.Windows.Forms.Label descClassify2;
        private System.Windows.Forms.Label descKeyUsage;
        private System.Windows.Forms.Label descVersion;
        private System.Windows.Forms.Label descSetNo;
        private System.Windows.Forms.Label descSystmFlagKey;
        private	System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.PanelEx PanDBList;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnDBSetting;
        private System.Windows.Forms.PictureBox btnKeySetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox isSettingBaseData;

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

        public KeyInfo data
        {
            get
            {
                return _data;
            }
        }

        public SortedList<string, ChangedValue> Changed
        {
            get
            {
                return _Changed;
            }
        }

        public ModeText Mode
        {
            get
            {
                return _Mode;
            }
        }

        public ToolTip ToolTipControl
        {
            get
            {
                // Exposes the designer-created tooltip, so outside code can attach tips to this
                // control's children.
                return toolTip1;
            }
        }

        /// <summary>
        /// These are public backing fields, so outside code can set what HeightFixed and
        /// CalculateHeight return. The class itself leaves them at false and -1.
        /// </summary>
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public KeyInfo _data = null;
        /// <summary>
        /// This is keyed by field name and is rebuilt on every SaveData call. The same instance is
        /// returned, so a caller that kept an earlier result will see it cleared and refilled.
        /// </summary>
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        ModeText _Mode = ModeText.ViewMode;

        private System.ComponentModel.IContainer components = null;
        public ctlKeyInfo()
        {
            // These paint styles buffer drawing off-screen, and ResizeRedraw repaints the whole
            // control on resize. UpdateStyles then applies the new styles.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.UpdateStyles();

            InitializeComponent();
        }

        public void ChangeMode(ModeText mode)
        {
            // This passes false for the init flag and leaves _Mode alone, so Mode still reports
            // the mode from the last LoadData.
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Reloads the current record with the stored mode. It does nothing until LoadData has
            // run once.
            if (data != null)
                LoadData(data, Mode, false);
        }

        public void LoadData(KeyInfo m_data, ModeText m_Mode, bool isinit)
        {
            // The incoming record's change tracking is reset before it is stored. A null record
            // fails here, before any field is assigned.
            m_data.ClearChanged();

            _data = m_data;
            _Mode = m_Mode;

            // The mode switch runs before DataLoadComplete, so load completion sees the controls
            // already in the new mode.
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
        }

        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            // The text fields are skipped when their box is empty, so clearing a box never records
            // a change. For example, with data.RootKey "A" and an empty box, no entry is added and
            // "A" stays.
            if (RootKey.Text != "" && data.RootKey != RootKey.Text)
            {
                Changed.Add("RootKey", new ChangedValue("RootKey", data.RootKey, RootKey.Text));
                // With ApplyData false this is a preview: the list is filled but the record keeps
                // its old values.
                if (ApplyData) data.RootKey = RootKey.Text;
            }
            if (UKey.Text != "" && data.UKey != UKey.Text)
            {
                Changed.Add("UKey", new ChangedValue("UKey", data.UKey, UKey.Text));
                if (ApplyData) data.UKey = UKey.Text;
            }
            if (MakerKey.Text != "" && data.MakerKey != MakerKey.Text)
            {
                Changed.Add("MakerKey", new ChangedValue("MakerKey", data.MakerKey, MakerKey.Text));
                if (ApplyData) data.MakerKey = MakerKey.Text;
            }
            if (DisplayKey.Text != "" && data.DisplayKey != DisplayKey.Text)
            {
                Changed.Add("DisplayKey", new ChangedValue("DisplayKey", data.DisplayKey, DisplayKey.Text));
                if (ApplyData) data.DisplayKey = DisplayKey.Text;
            }
            if (Classify1.Text != "" && data.Classify1 != Classify1.Text)
            {
                Changed.Add("Classify1", new ChangedValue("Classify1", data.Classify1, Classify1.Text));
                if (ApplyData) data.Classify1 = Classify1.Text;
            }
            if (Classify2.Text != "" && data.Classify2 != Classify2.Text)
            {
                Changed.Add("Classify2", new ChangedValue("Classify2", data.Classify2, Classify2.Text));
                if (ApplyData) data.Classify2 = Classify2.Text;
            }
            if (KeyUsage.Text != "" && data.KeyUsage != KeyUsage.Text)
            {
                Changed.Add("KeyUsage", new ChangedValue("KeyUsage", data.KeyUsage, KeyUsage.Text));
                if (ApplyData) data.KeyUsage = KeyUsage.Text;
            }
            // Version, SetNo and SystmFlagKey are compared after parsing the box text, with no
            // empty-text skip. The ChangedValue stores the old number but the new raw text, not
            // the parsed value.
            if (data.Version != Version.Text.ToInteger())
            {
                Changed.Add("Version", new ChangedValue("Version", data.Version, Version.Text));
                if (ApplyData) data.Version = Version.Text.ToInteger();
            }
            // The check box state is compared directly with the record's flag.
            if (data.isSettingBaseData != isSettingBaseData.Checked)
            {
                Changed.Add("isSettingBaseData", new ChangedValue("isSettingBaseData", data.isSettingBaseData, isSettingBaseData.Checked));
                if (ApplyData) data.isSettingBaseData = isSettingBaseData.Checked;
            }
            if (data.SetNo != SetNo.Text.ToUInteger())
            {
                Changed.Add("SetNo", new ChangedValue("SetNo", data.SetNo, SetNo.Text));
                if (ApplyData) data.SetNo = SetNo.Text.ToUInteger();
            }
            if (data.SystmFlagKey != SystmFlagKey.Text.ToInteger())
            {
                Changed.Add("SystmFlagKey", new ChangedValue("SystmFlagKey", data.SystmFlagKey, SystmFlagKey.Text));
                if (ApplyData) data.SystmFlagKey = SystmFlagKey.Text.ToInteger();
            }

            // BDCtlControl gets the finished list and the ApplyData flag only after every field
            // has been compared.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            // This returns the same list instance as the Changed property.
            return Changed;
        }
        /// <summary> 
        /// 필요한 클리너 지정된 리소스를 해제 합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it here also releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// 디자이너 지원에 필요한 방법입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlKeyInfo));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PanDBList = new sydetro.Win.Tool.UI.PanelEx();
            this.TableBtnDBSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnKeySetting = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx1 = new sydetro.Win.Tool.UI.PanelEx();
            this.isSettingBaseData = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.SystmFlagKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Version = new sydetro.Win.Tool.UI.TextBoxEx();
            this.KeyUsage = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Classify2 = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Classify1 = new sydetro.Win.Tool.UI.TextBoxEx();
            this.DisplayKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MakerKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.RootKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.UKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.SetNo = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descRootKey = new System.Windows.Forms.Label();
            this.descUKey = new System.Windows.Forms.Label();
            this.descMakerKey = new System.Windows.Forms.Label();
            this.descDisplayKey = new System.Windows.Forms.Label();
            this.descClassify1 = new System.Windows.Forms.Label();
            this.descClassify2 = new System.Windows.Forms.Label();
            this.descKeyUsage = new System.Windows.Forms.Label();
            this.descVersion = new System.Windows.Forms.Label();
            this.descSetNo = new System.Windows.Forms.Label();
            this.descSystmFlagKey = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.PanDBList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeySetting)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.SuspendLayout();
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
            this.PanDBList.Controls.Add(this.btnKeySetting);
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
            this.PanDBList.Location = new System.Drawing.Point(0, 493);
            this.PanDBList.MouseScroll = false;
            this.PanDBList.Name = "PanDBList";
            this.PanDBList.Padding = new System.Windows.Forms.Padding(1);
            this.PanDBList.PrintBackColor = System.Drawing.Color.White;
            this.PanDBList.PrintLike = false;
            this.PanDBList.RightUnderText = "";
            this.PanDBList.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanDBList.Size = new System.Drawing.Size(673, 32);
            this.PanDBList.TabIndex = 30;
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
            // btnKeySetting
            // 
            this.btnKeySetting.BackColor = System.Drawing.Color.Transparent;
            this.btnKeySetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKeySetting.BackgroundImage")));
            this.btnKeySetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnKeySetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeySetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeySetting.Location = new System.Drawing.Point(101, 1);
            this.btnKeySetting.Name = "btnKeySetting";
            this.btnKeySetting.Size = new System.Drawing.Size(35, 30);
            this.btnKeySetting.TabIndex = 0;
            this.btnKeySetting.TabStop = false;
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
            this.label2.Text = "전체 버전 정보";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx1.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx1.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx1.Controls.Add(this.isSettingBaseData);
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
            this.panelEx1.Location = new System.Drawing.Point(0, 457);
            this.panelEx1.MouseScroll = false;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panelEx1.PrintBackColor = System.Drawing.Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx1.Size = new System.Drawing.Size(673, 36);
            this.panelEx1.TabIndex = 24;
            this.panelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx1.UseAntialias = false;
            // 
            // isSettingBaseData
            // 
            this.isSettingBaseData.AutoSize = true;
            this.isSettingBaseData.BackColor = System.Drawing.Color.Transparent;
            this.isSettingBaseData.Dock = System.Windows.Forms.DockStyle.Left;
            this.isSettingBaseData.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.isSettingBaseData.Location = new System.Drawing.Point(3, 0);
            this.isSettingBaseData.Name = "isSettingBaseData";
            this.isSettingBaseData.Size = new System.Drawing.Size(148, 33);
            this.isSettingBaseData.TabIndex = 0;
            this.isSettingBaseData.Text = "@설정 종류 데이터";
            this.isSettingBaseData.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.SystmFlagKey, 0, 10);
            this.tableLayoutPanelEx1.Controls.Add(this.Version, 0, 8);
            this.tableLayoutPanelEx1.Controls.Add(this.KeyUsage, 0, 7);
            this.tableLayoutPanelEx1.Controls.Add(this.Classify2, 0, 6);
            this.tableLayoutPanelEx1.Controls.Add(this.Classify1, 0, 5);
            this.tableLayoutPanelEx1.Controls.Add(this.DisplayKey, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.MakerKey, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.RootKey, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.UKey, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.SetNo, 0, 9);
            this.tableLayoutPanelEx1.Controls.Add(this.descRootKey, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descUKey, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descMakerKey, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descDisplayKey, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.descClassify1, 1, 5);
            this.tableLayoutPanelEx1.Controls.Add(this.descClassify2, 1, 6);
            this.tableLayoutPanelEx1.Controls.Add(this.descKeyUsage, 1, 7);
            this.tableLayoutPanelEx1.Controls.Add(this.descVersion, 1, 8);
            this.tableLayoutPanelEx1.Controls.Add(this.descSetNo, 1, 9);
            this.tableLayoutPanelEx1.Controls.Add(this.descSystmFlagKey, 1, 10);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 12;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(673, 386);
            this.tableLayoutPanelEx1.TabIndex = 23;
            // 
            // SystmFlagKey
            // 
            this.SystmFlagKey.AutoFocus = false;
            this.SystmFlagKey.AutoSelectAll = true;
            this.SystmFlagKey.AutoTextAlign = true;
            this.SystmFlagKey.BackColor = System.Drawing.SystemColors.Control;
            this.SystmFlagKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.SystmFlagKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.SystmFlagKey.BorderColorRight = System.Drawing.Color.Empty;
            this.SystmFlagKey.BorderColorTop = System.Drawing.Color.Empty;
            this.SystmFlagKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.SystmFlagKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.SystmFlagKey.CalendarChecked = false;
            this.SystmFlagKey.CalendarShowCheck = false;
            this.SystmFlagKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SystmFlagKey.CheckNoData = "0";
            this.SystmFlagKey.CheckNoDisplay = "아니오";
            this.SystmFlagKey.CheckYesData = "1";
            this.SystmFlagKey.CheckYesDisplay = "예";
            this.SystmFlagKey.Colors = System.Drawing.SystemColors.Desktop;
            this.SystmFlagKey.ComboBoxSelected = -1;
            this.SystmFlagKey.DataBackColor = System.Drawing.Color.White;
            this.SystmFlagKey.DataType = typeof(string);
            this.SystmFlagKey.Default = "";
            this.SystmFlagKey.DescText = "";
            this.SystmFlagKey.DoubleBuffering = false;
            this.SystmFlagKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.SystmFlagKey.Error = false;
            this.SystmFlagKey.FileFilter = "All File|*.*";
            this.SystmFlagKey.FocusAble = false;
            this.SystmFlagKey.FocusShowToolTip = true;
            this.SystmFlagKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SystmFlagKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SystmFlagKey.ForeColor = System.Drawing.Color.Black;
            this.SystmFlagKey.FormatString = "";
            this.SystmFlagKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SystmFlagKey.HeaderBack")));
            this.SystmFlagKey.HeaderBack_Disable = null;
            this.SystmFlagKey.HeaderBack_Enter = null;
            this.SystmFlagKey.HeaderBack_Error = null;
            this.SystmFlagKey.HeaderBack_NotMust = null;
            this.SystmFlagKey.HeaderBack_ReadOnly = null;
            this.SystmFlagKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SystmFlagKey.HeaderColor = System.Drawing.Color.Black;
            this.SystmFlagKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.SystmFlagKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.SystmFlagKey.HeaderColor_Error = System.Drawing.Color.White;
            this.SystmFlagKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SystmFlagKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SystmFlagKey.HeaderFont = null;
            this.SystmFlagKey.HeaderSpace = 5;
            this.SystmFlagKey.HeaderText = "@세트 번호";
            this.SystmFlagKey.HeaderVisible = true;
            this.SystmFlagKey.HeaderWidth = 130;
            this.SystmFlagKey.isNumberKeyDownDisable = false;
            this.SystmFlagKey.ListData = null;
            this.SystmFlagKey.Location = new System.Drawing.Point(3, 347);
            this.SystmFlagKey.Mask = "";
            this.SystmFlagKey.MaxLength = 32767;
            this.SystmFlagKey.MouseScroll = false;
            this.SystmFlagKey.Multiline = false;
            this.SystmFlagKey.MustInput = false;
            this.SystmFlagKey.Name = "SystmFlagKey";
            this.SystmFlagKey.NumberArea = null;
            this.SystmFlagKey.NumberMask = "";
            this.SystmFlagKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SystmFlagKey.PrintLike = false;
            this.SystmFlagKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.SystmFlagKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SystmFlagKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SystmFlagKey.ReadOnlyColor = System.Drawing.Color.White;
            this.SystmFlagKey.SelectorFontNameShow = true;
            this.SystmFlagKey.Size = new System.Drawing.Size(465, 32);
            this.SystmFlagKey.TabIndex = 31;
            this.SystmFlagKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.SystmFlagKey.TextBoxLeftAdj = 0;
            this.SystmFlagKey.TextBoxTopAdj = 0;
            this.SystmFlagKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.SystmFlagKey.TextMargin = 5;
            this.SystmFlagKey.Unit = "";

            this.SystmFlagKey.UseCalendar = true;
            this.SystmFlagKey.UseManualPadding = false;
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
            this.Version.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Version.HeaderBack")));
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
            this.Version.HeaderText = "@버전 정보(운영 버전)";
            this.Version.HeaderVisible = true;
            this.Version.HeaderWidth = 130;
            this.Version.isNumberKeyDownDisable = false;
            this.Version.ListData = null;
            this.Version.Location = new System.Drawing.Point(3, 271);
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
            this.Version.TabIndex = 14;
            this.Version.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Version.TextBoxLeftAdj = 0;
            this.Version.TextBoxTopAdj = 0;
            this.Version.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Version.TextMargin = 5;
            this.Version.Unit = "";

            this.Version.UseCalendar = true;
            this.Version.UseManualPadding = false;
            // 
            // KeyUsage
            // 
            this.KeyUsage.AutoFocus = false;
            this.KeyUsage.AutoSelectAll = true;
            this.KeyUsage.AutoTextAlign = true;
            this.KeyUsage.BackColor = System.Drawing.SystemColors.Control;
            this.KeyUsage.BorderColorBottom = System.Drawing.Color.Empty;
            this.KeyUsage.BorderColorLeft = System.Drawing.Color.Empty;
            this.KeyUsage.BorderColorRight = System.Drawing.Color.Empty;
            this.KeyUsage.BorderColorTop = System.Drawing.Color.Empty;
            this.KeyUsage.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.KeyUsage.BorderSize = new System.Windows.Forms.Padding(0);
            this.KeyUsage.CalendarChecked = false;
            this.KeyUsage.CalendarShowCheck = false;
            this.KeyUsage.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.KeyUsage.CheckNoData = "0";
            this.KeyUsage.CheckNoDisplay = "아니오";
            this.KeyUsage.CheckYesData = "1";
            this.KeyUsage.CheckYesDisplay = "예";
            this.KeyUsage.Colors = System.Drawing.SystemColors.Desktop;
            this.KeyUsage.ComboBoxSelected = -1;
            this.KeyUsage.DataBackColor = System.Drawing.Color.White;
            this.KeyUsage.DataType = typeof(string);
            this.KeyUsage.Default = "";
            this.KeyUsage.DescText = "";
            this.KeyUsage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KeyUsage.DoubleBuffering = false;
            this.KeyUsage.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.KeyUsage.Error = false;
            this.KeyUsage.FileFilter = "All File|*.*";
            this.KeyUsage.FocusAble = false;
            this.KeyUsage.FocusShowToolTip = true;
            this.KeyUsage.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.KeyUsage.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.KeyUsage.ForeColor = System.Drawing.Color.Black;
            this.KeyUsage.FormatString = "";
            this.KeyUsage.HeaderBack = ((System.Drawing.Image)(resources.GetObject("KeyUsage.HeaderBack")));
            this.KeyUsage.HeaderBack_Disable = null;
            this.KeyUsage.HeaderBack_Enter = null;
            this.KeyUsage.HeaderBack_Error = null;
            this.KeyUsage.HeaderBack_NotMust = null;
            this.KeyUsage.HeaderBack_ReadOnly = null;
            this.KeyUsage.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.KeyUsage.HeaderColor = System.Drawing.Color.Black;
            this.KeyUsage.HeaderColor_Disable = System.Drawing.Color.White;
            this.KeyUsage.HeaderColor_Enter = System.Drawing.Color.White;
            this.KeyUsage.HeaderColor_Error = System.Drawing.Color.White;
            this.KeyUsage.HeaderColor_NotMust = System.Drawing.Color.White;
            this.KeyUsage.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.KeyUsage.HeaderFont = null;
            this.KeyUsage.HeaderSpace = 5;
            this.KeyUsage.HeaderText = "@사용 구분 Flag";
            this.KeyUsage.HeaderVisible = true;
            this.KeyUsage.HeaderWidth = 130;
            this.KeyUsage.isNumberKeyDownDisable = false;
            this.KeyUsage.ListData = null;
            this.KeyUsage.Location = new System.Drawing.Point(3, 233);
            this.KeyUsage.Mask = "";
            this.KeyUsage.MaxLength = 32767;
            this.KeyUsage.MouseScroll = false;
            this.KeyUsage.Multiline = false;
            this.KeyUsage.MustInput = false;
            this.KeyUsage.Name = "KeyUsage";
            this.KeyUsage.NumberArea = null;
            this.KeyUsage.NumberMask = "";
            this.KeyUsage.PrintBackColor = System.Drawing.SystemColors.Control;
            this.KeyUsage.PrintLike = false;
            this.KeyUsage.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.KeyUsage.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.KeyUsage.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.KeyUsage.ReadOnlyColor = System.Drawing.Color.White;
            this.KeyUsage.SelectorFontNameShow = true;
            this.KeyUsage.Size = new System.Drawing.Size(465, 32);
            this.KeyUsage.TabIndex = 13;
            this.KeyUsage.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.KeyUsage.TextBoxLeftAdj = 0;
            this.KeyUsage.TextBoxTopAdj = 0;
            this.KeyUsage.TextInputMode = sydetro.Type.InputMode.Normal;
            this.KeyUsage.TextMargin = 5;
            this.KeyUsage.Unit = "";

            this.KeyUsage.UseCalendar = true;
            this.KeyUsage.UseManualPadding = false;
            // 
            // Classify2
            // 
            this.Classify2.AutoFocus = false;
            this.Classify2.AutoSelectAll = true;
            this.Classify2.AutoTextAlign = true;
            this.Classify2.BackColor = System.Drawing.SystemColors.Control;
            this.Classify2.BorderColorBottom = System.Drawing.Color.Empty;
            this.Classify2.BorderColorLeft = System.Drawing.Color.Empty;
            this.Classify2.BorderColorRight = System.Drawing.Color.Empty;
            this.Classify2.BorderColorTop = System.Drawing.Color.Empty;
            this.Classify2.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Classify2.BorderSize = new System.Windows.Forms.Padding(0);
            this.Classify2.CalendarChecked = false;
            this.Classify2.CalendarShowCheck = false;
            this.Classify2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Classify2.CheckNoData = "0";
            this.Classify2.CheckNoDisplay = "아니오";
            this.Classify2.CheckYesData = "1";
            this.Classify2.CheckYesDisplay = "예";
            this.Classify2.Colors = System.Drawing.SystemColors.Desktop;
            this.Classify2.ComboBoxSelected = -1;
            this.Classify2.DataBackColor = System.Drawing.Color.White;
            this.Classify2.DataType = typeof(string);
            this.Classify2.Default = "";
            this.Classify2.DescText = "";
            this.Classify2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Classify2.DoubleBuffering = false;
            this.Classify2.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Classify2.Error = false;
            this.Classify2.FileFilter = "All File|*.*";
            this.Classify2.FocusAble = false;
            this.Classify2.FocusShowToolTip = true;
            this.Classify2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Classify2.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Classify2.ForeColor = System.Drawing.Color.Black;
            this.Classify2.FormatString = "";
            this.Classify2.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Classify2.HeaderBack")));
            this.Classify2.HeaderBack_Disable = null;
            this.Classify2.HeaderBack_Enter = null;
            this.Classify2.HeaderBack_Error = null;
            this.Classify2.HeaderBack_NotMust = null;
            this.Classify2.HeaderBack_ReadOnly = null;
            this.Classify2.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Classify2.HeaderColor = System.Drawing.Color.Black;
            this.Classify2.HeaderColor_Disable = System.Drawing.Color.White;
            this.Classify2.HeaderColor_Enter = System.Drawing.Color.White;
            this.Classify2.HeaderColor_Error = System.Drawing.Color.White;
            this.Classify2.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Classify2.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Classify2.HeaderFont = null;
            this.Classify2.HeaderSpace = 5;
            this.Classify2.HeaderText = "@분류 코드2";
            this.Classify2.HeaderVisible = true;
            this.Classify2.HeaderWidth = 130;
            this.Classify2.isNumberKeyDownDisable = false;
            this.Classify2.ListData = null;
            this.Classify2.Location = new System.Drawing.Point(3, 195);
            this.Classify2.Mask = "";
            this.Classify2.MaxLength = 32767;
            this.Classify2.MouseScroll = false;
            this.Classify2.Multiline = false;
            this.Classify2.MustInput = false;
            this.Classify2.Name = "Classify2";
            this.Classify2.NumberArea = null;
            this.Classify2.NumberMask = "";
            this.Classify2.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Classify2.PrintLike = false;
            this.Classify2.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Classify2.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Classify2.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Classify2.ReadOnlyColor = System.Drawing.Color.White;
            this.Classify2.SelectorFontNameShow = true;
            this.Classify2.Size = new System.Drawing.Size(465, 32);
            this.Classify2.TabIndex = 12;
            this.Classify2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Classify2.TextBoxLeftAdj = 0;
            this.Classify2.TextBoxTopAdj = 0;
            this.Classify2.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Classify2.TextMargin = 5;
            this.Classify2.Unit = "";

            this.Classify2.UseCalendar = true;
            this.Classify2.UseManualPadding = false;
            // 
            // Classify1
            // 
            this.Classify1.AutoFocus = false;
            this.Classify1.AutoSelectAll = true;
            this.Classify1.AutoTextAlign = true;
            this.Classify1.BackColor = System.Drawing.SystemColors.Control;
            this.Classify1.BorderColorBottom = System.Drawing.Color.Empty;
            this.Classify1.BorderColorLeft = System.Drawing.Color.Empty;
            this.Classify1.BorderColorRight = System.Drawing.Color.Empty;
            this.Classify1.BorderColorTop = System.Drawing.Color.Empty;
            this.Classify1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Classify1.BorderSize = new System.Windows.Forms.Padding(0);
            this.Classify1.CalendarChecked = false;
            this.Classify1.CalendarShowCheck = false;
            this.Classify1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Classify1.CheckNoData = "0";
            this.Classify1.CheckNoDisplay = "아니오";
            this.Classify1.CheckYesData = "1";
            this.Classify1.CheckYesDisplay = "예";
            this.Classify1.Colors = System.Drawing.SystemColors.Desktop;
            this.Classify1.ComboBoxSelected = -1;
            this.Classify1.DataBackColor = System.Drawing.Color.White;
            this.Classify1.DataType = typeof(string);
            this.Classify1.Default = "";
            this.Classify1.DescText = "";
            this.Classify1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Classify1.DoubleBuffering = false;
            this.Classify1.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Classify1.Error = false;
            this.Classify1.FileFilter = "All File|*.*";
            this.Classify1.FocusAble = false;
            this.Classify1.FocusShowToolTip = true;
            this.Classify1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Classify1.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Classify1.ForeColor = System.Drawing.Color.Black;
            this.Classify1.FormatString = "";
            this.Classify1.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Classify1.HeaderBack")));
            this.Classify1.HeaderBack_Disable = null;
            this.Classify1.HeaderBack_Enter = null;
            this.Classify1.HeaderBack_Error = null;
            this.Classify1.HeaderBack_NotMust = null;
            this.Classify1.HeaderBack_ReadOnly = null;
            this.Classify1.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Classify1.HeaderColor = System.Drawing.Color.Black;
            this.Classify1.HeaderColor_Disable = System.Drawing.Color.White;
            this.Classify1.HeaderColor_Enter = System.Drawing.Color.White;
            this.Classify1.HeaderColor_Error = System.Drawing.Color.White;
            this.Classify1.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Classify1.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Classify1.HeaderFont = null;
            this.Classify1.HeaderSpace = 5;
            this.Classify1.HeaderText = "@분류 코드1";
            this.Classify1.HeaderVisible = true;
            this.Classify1.HeaderWidth = 130;
            this.Classify1.isNumberKeyDownDisable = false;
            this.Classify1.ListData = null;
            this.Classify1.Location = new System.Drawing.Point(3, 157);
            this.Classify1.Mask = "";
            this.Classify1.MaxLength = 32767;
            this.Classify1.MouseScroll = false;
            this.Classify1.Multiline = false;
            this.Classify1.MustInput = false;
            this.Classify1.Name = "Classify1";
            this.Classify1.NumberArea = null;
            this.Classify1.NumberMask = "";
            this.Classify1.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Classify1.PrintLike = false;
            this.Classify1.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Classify1.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Classify1.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Classify1.ReadOnlyColor = System.Drawing.Color.White;
            this.Classify1.SelectorFontNameShow = true;
            this.Classify1.Size = new System.Drawing.Size(465, 32);
            this.Classify1.TabIndex = 11;
            this.Classify1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Classify1.TextBoxLeftAdj = 0;
            this.Classify1.TextBoxTopAdj = 0;
            this.Classify1.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Classify1.TextMargin = 5;
            this.Classify1.Unit = "";

            this.Classify1.UseCalendar = true;
            this.Classify1.UseManualPadding = false;
            // 
            // DisplayKey
            // 
            this.DisplayKey.AutoFocus = false;
            this.DisplayKey.AutoSelectAll = true;
            this.DisplayKey.AutoTextAlign = true;
            this.DisplayKey.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.DisplayKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.DisplayKey.BorderColorRight = System.Drawing.Color.Empty;
            this.DisplayKey.BorderColorTop = System.Drawing.Color.Empty;
            this.DisplayKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DisplayKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.DisplayKey.CalendarChecked = false;
            this.DisplayKey.CalendarShowCheck = false;
            this.DisplayKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DisplayKey.CheckNoData = "0";
            this.DisplayKey.CheckNoDisplay = "아니오";
            this.DisplayKey.CheckYesData = "1";
            this.DisplayKey.CheckYesDisplay = "예";
            this.DisplayKey.Colors = System.Drawing.SystemColors.Desktop;
            this.DisplayKey.ComboBoxSelected = -1;
            this.DisplayKey.DataBackColor = System.Drawing.Color.White;
            this.DisplayKey.DataType = typeof(string);
            this.DisplayKey.Default = "";
            this.DisplayKey.DescText = "";
            this.DisplayKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayKey.DoubleBuffering = false;
            this.DisplayKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DisplayKey.Error = false;
            this.DisplayKey.FileFilter = "All File|*.*";
            this.DisplayKey.FocusAble = false;
            this.DisplayKey.FocusShowToolTip = true;
            this.DisplayKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DisplayKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DisplayKey.ForeColor = System.Drawing.Color.Black;
            this.DisplayKey.FormatString = "";
            this.DisplayKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("DisplayKey.HeaderBack")));
            this.DisplayKey.HeaderBack_Disable = null;
            this.DisplayKey.HeaderBack_Enter = null;
            this.DisplayKey.HeaderBack_Error = null;
            this.DisplayKey.HeaderBack_NotMust = null;
            this.DisplayKey.HeaderBack_ReadOnly = null;
            this.DisplayKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DisplayKey.HeaderColor = System.Drawing.Color.Black;
            this.DisplayKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.DisplayKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.DisplayKey.HeaderColor_Error = System.Drawing.Color.White;
            this.DisplayKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DisplayKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DisplayKey.HeaderFont = null;
            this.DisplayKey.HeaderSpace = 5;
            this.DisplayKey.HeaderText = "@UKey";
            this.DisplayKey.HeaderVisible = true;
            this.DisplayKey.HeaderWidth = 130;
            this.DisplayKey.isNumberKeyDownDisable = false;
            this.DisplayKey.ListData = null;
            this.DisplayKey.Location = new System.Drawing.Point(3, 119);
            this.DisplayKey.Mask = "";
            this.DisplayKey.MaxLength = 32767;
            this.DisplayKey.MouseScroll = false;
            this.DisplayKey.Multiline = false;
            this.DisplayKey.MustInput = false;
            this.DisplayKey.Name = "DisplayKey";
            this.DisplayKey.NumberArea = null;
            this.DisplayKey.NumberMask = "";
            this.DisplayKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DisplayKey.PrintLike = false;
            this.DisplayKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DisplayKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DisplayKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DisplayKey.ReadOnlyColor = System.Drawing.Color.White;
            this.DisplayKey.SelectorFontNameShow = true;
            this.DisplayKey.Size = new System.Drawing.Size(465, 32);
            this.DisplayKey.TabIndex = 10;
            this.DisplayKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DisplayKey.TextBoxLeftAdj = 0;
            this.DisplayKey.TextBoxTopAdj = 0;
            this.DisplayKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.DisplayKey.TextMargin = 5;
            this.DisplayKey.Unit = "";

            this.DisplayKey.UseCalendar = true;
            this.DisplayKey.UseManualPadding = false;
            // 
            // MakerKey
            // 
            this.MakerKey.AutoFocus = false;
            this.MakerKey.AutoSelectAll = true;
            this.MakerKey.AutoTextAlign = true;
            this.MakerKey.BackColor = System.Drawing.SystemColors.Control;
            this.MakerKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.MakerKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.MakerKey.BorderColorRight = System.Drawing.Color.Empty;
            this.MakerKey.BorderColorTop = System.Drawing.Color.Empty;
            this.MakerKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MakerKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.MakerKey.CalendarChecked = false;
            this.MakerKey.CalendarShowCheck = false;
            this.MakerKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MakerKey.CheckNoData = "0";
            this.MakerKey.CheckNoDisplay = "아니오";
            this.MakerKey.CheckYesData = "1";
            this.MakerKey.CheckYesDisplay = "예";
            this.MakerKey.Colors = System.Drawing.SystemColors.Desktop;
            this.MakerKey.ComboBoxSelected = -1;
            this.MakerKey.DataBackColor = System.Drawing.Color.White;
            this.MakerKey.DataType = typeof(string);
            this.MakerKey.Default = "";
            this.MakerKey.DescText = "";
            this.MakerKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MakerKey.DoubleBuffering = false;
            this.MakerKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.MakerKey.Error = false;
            this.MakerKey.FileFilter = "All File|*.*";
            this.MakerKey.FocusAble = false;
            this.MakerKey.FocusShowToolTip = true;
            this.MakerKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MakerKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MakerKey.ForeColor = System.Drawing.Color.Black;
            this.MakerKey.FormatString = "";
            this.MakerKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("MakerKey.HeaderBack")));
            this.MakerKey.HeaderBack_Disable = null;
            this.MakerKey.HeaderBack_Enter = null;
            this.MakerKey.HeaderBack_Error = null;
            this.MakerKey.HeaderBack_NotMust = null;
            this.MakerKey.HeaderBack_ReadOnly = null;
            this.MakerKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MakerKey.HeaderColor = System.Drawing.Color.Black;
            this.MakerKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.MakerKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.MakerKey.HeaderColor_Error = System.Drawing.Color.White;
            this.MakerKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MakerKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MakerKey.HeaderFont = null;
            this.MakerKey.HeaderSpace = 5;
            this.MakerKey.HeaderText = "@구분 내의 유일 키";
            this.MakerKey.HeaderVisible = true;
            this.MakerKey.HeaderWidth = 130;
            this.MakerKey.isNumberKeyDownDisable = false;
            this.MakerKey.ListData = null;
            this.MakerKey.Location = new System.Drawing.Point(3, 81);
            this.MakerKey.Mask = "";
            this.MakerKey.MaxLength = 32767;
            this.MakerKey.MouseScroll = false;
            this.MakerKey.Multiline = false;
            this.MakerKey.MustInput = false;
            this.MakerKey.Name = "MakerKey";
            this.MakerKey.NumberArea = null;
            this.MakerKey.NumberMask = "";
            this.MakerKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MakerKey.PrintLike = false;
            this.MakerKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MakerKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MakerKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MakerKey.ReadOnlyColor = System.Drawing.Color.White;
            this.MakerKey.SelectorFontNameShow = true;
            this.MakerKey.Size = new System.Drawing.Size(465, 32);
            this.MakerKey.TabIndex = 9;
            this.MakerKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MakerKey.TextBoxLeftAdj = 0;
            this.MakerKey.TextBoxTopAdj = 0;
            this.MakerKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.MakerKey.TextMargin = 5;
            this.MakerKey.Unit = "";

            this.MakerKey.UseCalendar = true;
            this.MakerKey.UseManualPadding = false;
            // 
            // RootKey
            // 
            this.RootKey.AutoFocus = false;
            this.RootKey.AutoSelectAll = true;
            this.RootKey.AutoTextAlign = true;
            this.RootKey.BackColor = System.Drawing.SystemColors.Control;
            this.RootKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.RootKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.RootKey.BorderColorRight = System.Drawing.Color.Empty;
            this.RootKey.BorderColorTop = System.Drawing.Color.Empty;
            this.RootKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.RootKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.RootKey.CalendarChecked = false;
            this.RootKey.CalendarShowCheck = false;
            this.RootKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RootKey.CheckNoData = "0";
            this.RootKey.CheckNoDisplay = "아니오";
            this.RootKey.CheckYesData = "1";
            this.RootKey.CheckYesDisplay = "예";
            this.RootKey.Colors = System.Drawing.SystemColors.Desktop;
            this.RootKey.ComboBoxSelected = -1;
            this.RootKey.DataBackColor = System.Drawing.Color.White;
            this.RootKey.DataType = typeof(string);
            this.RootKey.Default = "";
            this.RootKey.DescText = "";
            this.RootKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RootKey.DoubleBuffering = false;
            this.RootKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.RootKey.Error = false;
            this.RootKey.FileFilter = "All File|*.*";
            this.RootKey.FocusAble = false;
            this.RootKey.FocusShowToolTip = true;
            this.RootKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.RootKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.RootKey.ForeColor = System.Drawing.Color.Black;
            this.RootKey.FormatString = "";
            this.RootKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("RootKey.HeaderBack")));
            this.RootKey.HeaderBack_Disable = null;
            this.RootKey.HeaderBack_Enter = null;
            this.RootKey.HeaderBack_Error = null;
            this.RootKey.HeaderBack_NotMust = null;
            this.RootKey.HeaderBack_ReadOnly = null;
            this.RootKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.RootKey.HeaderColor = System.Drawing.Color.Black;
            this.RootKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.RootKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.RootKey.HeaderColor_Error = System.Drawing.Color.White;
            this.RootKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RootKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RootKey.HeaderFont = null;
            this.RootKey.HeaderSpace = 5;
            this.RootKey.HeaderText = "@최상위 키";
            this.RootKey.HeaderVisible = true;
            this.RootKey.HeaderWidth = 130;
            this.RootKey.isNumberKeyDownDisable = false;
            this.RootKey.ListData = null;
            this.RootKey.Location = new System.Drawing.Point(3, 5);
            this.RootKey.Mask = "";
            this.RootKey.MaxLength = 32767;
            this.RootKey.MouseScroll = false;
            this.RootKey.Multiline = false;
            this.RootKey.MustInput = false;
            this.RootKey.Name = "RootKey";
            this.RootKey.NumberArea = null;
            this.RootKey.NumberMask = "";
            this.RootKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RootKey.PrintLike = false;
            this.RootKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.RootKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RootKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.RootKey.ReadOnlyColor = System.Drawing.Color.White;
            this.RootKey.SelectorFontNameShow = true;
            this.RootKey.Size = new System.Drawing.Size(465, 32);
            this.RootKey.TabIndex = 1;
            this.RootKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.RootKey.TextBoxLeftAdj = 0;
            this.RootKey.TextBoxTopAdj = 0;
            this.RootKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.RootKey.TextMargin = 5;
            this.RootKey.Unit = "";

            this.RootKey.UseCalendar = true;
            this.RootKey.UseManualPadding = false;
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
            this.UKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("UKey.HeaderBack")));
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
            this.UKey.HeaderWidth = 130;
            this.UKey.isNumberKeyDownDisable = false;
            this.UKey.ListData = null;
            this.UKey.Location = new System.Drawing.Point(3, 43);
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
            this.UKey.TabIndex = 3;
            this.UKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UKey.TextBoxLeftAdj = 0;
            this.UKey.TextBoxTopAdj = 0;
            this.UKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.UKey.TextMargin = 5;
            this.UKey.Unit = "";

            this.UKey.UseCalendar = true;
            this.UKey.UseManualPadding = false;

            // 
            // SetNo
            // 
            this.SetNo.AutoFocus = false;
            this.SetNo.AutoSelectAll = true;
            this.SetNo.AutoTextAlign = true;
            this.SetNo.BackColor = System.Drawing.SystemColors.Control;
            this.SetNo.BorderColorBottom = System.Drawing.Color.Empty;
            this.SetNo.BorderColorLeft = System.Drawing.Color.Empty;
            this.SetNo.BorderColorRight = System.Drawing.Color.Empty;
            this.SetNo.BorderColorTop = System.Drawing.Color.Empty;
            this.SetNo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.SetNo.BorderSize = new System.Windows.Forms.Padding(0);
            this.SetNo.CalendarChecked = false;
            this.SetNo.CalendarShowCheck = false;
            this.SetNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SetNo.CheckNoData = "0";
            this.SetNo.CheckNoDisplay = "아니오";
            this.SetNo.CheckYesData = "1";
            this.SetNo.CheckYesDisplay = "예";
            this.SetNo.Colors = System.Drawing.SystemColors.Desktop;
            this.SetNo.ComboBoxSelected = -1;
            this.SetNo.DataBackColor = System.Drawing.Color.White;
            this.SetNo.DataType = typeof(string);
            this.SetNo.Default = "";
            this.SetNo.DescText = "";
            this.SetNo.DoubleBuffering = false;
            this.SetNo.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.SetNo.Error = false;
            this.SetNo.FileFilter = "All File|*.*";
            this.SetNo.FocusAble = false;
            this.SetNo.FocusShowToolTip = true;
            this.SetNo.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SetNo.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SetNo.ForeColor = System.Drawing.Color.Black;
            this.SetNo.FormatString = "";
            this.SetNo.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SetNo.HeaderBack")));
            this.SetNo.HeaderBack_Disable = null;
            this.SetNo.HeaderBack_Enter = null;
            this.SetNo.HeaderBack_Error = null;
            this.SetNo.HeaderBack_NotMust = null;
            this.SetNo.HeaderBack_ReadOnly = null;
            this.SetNo.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SetNo.HeaderColor = System.Drawing.Color.Black;
            this.SetNo.HeaderColor_Disable = System.Drawing.Color.White;
            this.SetNo.HeaderColor_Enter = System.Drawing.Color.White;
            this.SetNo.HeaderColor_Error = System.Drawing.Color.White;
            this.SetNo.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SetNo.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SetNo.HeaderFont = null;
            this.SetNo.HeaderSpace = 5;
            this.SetNo.HeaderText = "@세트 번호";
            this.SetNo.HeaderVisible = true;
            this.SetNo.HeaderWidth = 130;
            this.SetNo.isNumberKeyDownDisable = false;
            this.SetNo.ListData = null;
            this.SetNo.Location = new System.Drawing.Point(3, 309);
            this.SetNo.Mask = "";
            this.SetNo.MaxLength = 32767;
            this.SetNo.MouseScroll = false;
            this.SetNo.Multiline = false;
            this.SetNo.MustInput = false;
            this.SetNo.Name = "SetNo";
            this.SetNo.NumberArea = null;
            this.SetNo.NumberMask = "";
            this.SetNo.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SetNo.PrintLike = false;
            this.SetNo.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.SetNo.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SetNo.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SetNo.ReadOnlyColor = System.Drawing.Color.White;
            this.SetNo.SelectorFontNameShow = true;
            this.SetNo.Size = new System.Drawing.Size(465, 32);
            this.SetNo.TabIndex = 30;
            this.SetNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.SetNo.TextBoxLeftAdj = 0;
            this.SetNo.TextBoxTopAdj = 0;
            this.SetNo.TextInputMode = sydetro.Type.InputMode.Normal;
            this.SetNo.TextMargin = 5;
            this.SetNo.Unit = "";

            this.SetNo.UseCalendar = true;
            this.SetNo.UseManualPadding = false;
            // 
            // descRootKey
            // 
            this.descRootKey.AutoSize = true;
            this.descRootKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descRootKey.Location = new System.Drawing.Point(474, 2);
            this.descRootKey.Name = "descRootKey";
            this.descRootKey.Size = new System.Drawing.Size(196, 38);
            this.descRootKey.TabIndex = 32;
            this.descRootKey.Text = "@설명";
            // 
            // descUKey
            // 
            this.descUKey.AutoSize = true;
            this.descUKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descUKey.Location = new System.Drawing.Point(474, 40);
            this.descUKey.Name = "descUKey";
            this.descUKey.Size = new System.Drawing.Size(196, 38);
            this.descUKey.TabIndex = 33;
            this.descUKey.Text = "@설명";
            // 
            // descMakerKey
            // 
            this.descMakerKey.AutoSize = true;
            this.descMakerKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMakerKey.Location = new System.Drawing.Point(474, 78);
            this.descMakerKey.Name = "descMakerKey";
            this.descMakerKey.Size = new System.Drawing.Size(196, 38);
            this.descMakerKey.TabIndex = 34;
            this.descMakerKey.Text = "@설명";
            // 
            // descDisplayKey
            // 
            this.descDisplayKey.AutoSize = true;
            this.descDisplayKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDisplayKey.Location = new System.Drawing.Point(474, 116);
            this.descDisplayKey.Name = "descDisplayKey";
            this.descDisplayKey.Size = new System.Drawing.Size(196, 38);
            this.descDisplayKey.TabIndex = 35;
            this.descDisplayKey.Text = "@설명";
            // 
            // descClassify1
            // 
            this.descClassify1.AutoSize = true;
            this.descClassify1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descClassify1.Location = new System.Drawing.Point(474, 154);
            this.descClassify1.Name = "descClassify1";
            this.descClassify1.Size = new System.Drawing.Size(196, 38);
            this.descClassify1.TabIndex = 36;
            this.descClassify1.Text = "@설명";
            // 
            // descClassify2
            // 
            this.descClassify2.AutoSize = true;
            this.descClassify2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descClassify2.Location = new System.Drawing.Point(474, 192);
            this.descClassify2.Name = "descClassify2";
            this.descClassify2.Size = new System.Drawing.Size(196, 38);
            this.descClassify2.TabIndex = 37;
            this.descClassify2.Text = "@설명";
            // 
            // descKeyUsage
            // 
            this.descKeyUsage.AutoSize = true;
            this.descKeyUsage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descKeyUsage.Location = new System.Drawing.Point(474, 230);
            this.descKeyUsage.Name = "descKeyUsage";
            this.descKeyUsage.Size = new System.Drawing.Size(196, 38);
            this.descKeyUsage.TabIndex = 38;
            this.descKeyUsage.Text = "@설명";
            // 
            // descVersion
            // 
            this.descVersion.AutoSize = true;
            this.descVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descVersion.Location = new System.Drawing.Point(474, 268);
            this.descVersion.Name = "descVersion";
            this.descVersion.Size = new System.Drawing.Size(196, 38);
            this.descVersion.TabIndex = 39;
            this.descVersion.Text = "@설명";
            // 
            // descSetNo
            // 
            this.descSetNo.AutoSize = true;
            this.descSetNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSetNo.Location = new System.Drawing.Point(474, 306);
            this.descSetNo.Name = "descSetNo";
            this.descSetNo.Size = new System.Drawing.Size(196, 38);
            this.descSetNo.TabIndex = 40;
            this.descSetNo.Text = "@설명";
            // 
            // descSystmFlagKey
            // 
            this.descSystmFlagKey.AutoSize = true;
            this.descSystmFlagKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSystmFlagKey.Location = new System.Drawing.Point(474, 344);
            this.descSystmFlagKey.Name = "descSystmFlagKey";
            this.descSystmFlagKey.Size = new System.Drawing.Size(196, 38);
            this.descSystmFlagKey.TabIndex = 41;
            this.descSystmFlagKey.Text = "@설명";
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
            this.StructDescription.TabIndex = 29;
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
            this.StructName.Size = new System.Drawing.Size(673, 37);
            this.StructName.TabIndex = 22;
            this.StructName.Text = "@Point Key 정보";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanDBList);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlKeyInfo";
            this.Size = new System.Drawing.Size(673, 610);
            this.PanDBList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnKeySetting)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
