/*
 * Edits an AlarmSetting through a WinForms user control. LoadData keeps the object, fills the
 * alarm-type box and takes a protobuf clone of its script into WorkScript. The script dialog edits
 * that clone. SaveData compares the boxes and the clone against the stored object, records each
 * difference in Changed under the field's name, and writes values back only when ApplyData is
 * true. The alarm-type selection drives RefrehPartInput, which decides which threshold boxes and
 * whether the script panel can be used. LoadData must run before SaveData or the script button,
 * since both read data and WorkScript.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;

using sydetro.Type;
using sydetro.Base;


namespace sydetro.Base.BigData
{
    /// <summary>
    /// Holds the edited AlarmSetting, its mode, the working script copy and the last change list,
    /// and hands each lifecycle step to BDCtlControl.
    /// </summary>
    public class ctlAlarmSetting : UserControl
    {
        public bool HeightFixed
        {
            get { return _HeightFixed; }
        }
        public int CalculateHeight
        {
            get { return _CalculateHeight; }
        }
        public AlarmSetting data
        {
            get { return _data; }
        }
        public SortedList<string, ChangedValue> Changed
        {
            get { return _Changed; }
        }
        public ModeText Mode
        {
            get { return _Mode; }
        }
        public ToolTip ToolTipControl
        {
            get { return toolTip1; }
        }
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public AlarmSetting _data = null;
        /// <summary>
        /// Cleared and refilled by every SaveData; the Changed property exposes this same instance.
        /// </summary>
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        ModeText _Mode = ModeText.ViewMode;
        /// <summary>
        /// Private copy of data.Script that the dialog edits; it reaches data.Script only through
        /// SaveData with ApplyData.
        /// </summary>
        ScriptSetting WorkScript = null;

        public ctlAlarmSetting()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            InitializeComponent();
            // Runs after InitializeComponent because UseAlarm is created there; the combo list
            // comes from the AlarmSettingType code table.
            UseAlarm.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(AlarmSettingType));
        }
        /// <summary>
        /// Reports to BDCtlControl that the control's UI has finished loading.
        /// </summary>
        private void ctlAlarmSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }
        /// <summary>
        /// Passes isinit as false and leaves _Mode as it is, so Mode still reports the value from
        /// the last LoadData.
        /// </summary>
        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }
        /// <summary>
        /// Does nothing before the first LoadData; otherwise it reloads the same object in the same
        /// mode, taking a fresh WorkScript clone and so dropping unsaved script edits.
        /// </summary>
        public void ReLoadData()
        {
            if(data != null)
                LoadData(data, Mode, false);
        }
        /// <summary>
        /// m_data must not be null, since ClearChanged is called on it before any other step.
        /// </summary>
        public void LoadData(AlarmSetting m_data, ModeText m_Mode, bool isinit)
        {
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;
            // The clone keeps dialog edits off data.Script until a SaveData applies them.
            WorkScript = data.Script.CloneUseProtobuf();
            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            // The box holds the enum's integer as text; SaveData and RefrehPartInput cast it back
            // to AlarmSettingType.
            UseAlarm.Text = data.UseAlarm.ToInteger().ToString();

            BDCtlControl.DataLoadComplete(this);
        }
        /// <summary>
        /// Clears Changed first, so a list returned by an earlier call is emptied too. Each key is
        /// added at most once per call, so SortedList.Add meets no duplicate.
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();
            // A null box text falls back to NoSetting rather than failing the cast.
            AlarmSettingType m_UseAlarm = AlarmSettingType.NoSetting;
            if (UseAlarm.Text != null)
            {
                m_UseAlarm = (AlarmSettingType)UseAlarm.Text.ToInteger();
            }
            if (!(this.data.UseAlarm == m_UseAlarm))
            {
                Changed.Add("UseAlarm", new ChangedValue("UseAlarm", this.data.UseAlarm, m_UseAlarm));
                if (ApplyData)
                    this.data.UseAlarm = m_UseAlarm;
            }

            // The box text is compared as an integer, but the entry records the raw text as its
            // new value. For example, stored 10 and box "12" give an entry from 10 to "12".
            if (!(this.data.AlarmArea_LL == AlarmArea_LL.Text.ToInteger()))
            {
                Changed.Add("AlarmArea_LL", new ChangedValue("AlarmArea_LL", this.data.AlarmArea_LL, AlarmArea_LL.Text));
                if (ApplyData)
                    this.data.AlarmArea_LL = AlarmArea_LL.Text.ToInteger();
            }

            if (!(this.data.AlarmArea_LO == AlarmArea_LO.Text.ToInteger()))
            {
                Changed.Add("AlarmArea_LO", new ChangedValue("AlarmArea_LO", this.data.AlarmArea_LO, AlarmArea_LO.Text));
                if (ApplyData)
                    this.data.AlarmArea_LO = AlarmArea_LO.Text.ToInteger();
            }

            if (!(this.data.AlarmArea_HI == AlarmArea_HI.Text.ToInteger()))
            {
                Changed.Add("AlarmArea_HI", new ChangedValue("AlarmArea_HI", this.data.AlarmArea_HI, AlarmArea_HI.Text));
                if (ApplyData)
                    this.data.AlarmArea_HI = AlarmArea_HI.Text.ToInteger();
            }

            if (!(this.data.AlarmArea_HH == AlarmArea_HH.Text.ToInteger()))
            {
                Changed.Add("AlarmArea_HH", new ChangedValue("AlarmArea_HH", this.data.AlarmArea_HH, AlarmArea_HH.Text));
                if (ApplyData)
                    this.data.AlarmArea_HH = AlarmArea_HH.Text.ToInteger();
            }

            if (!(this.data.AlarmDigital_Warning == AlarmDigital_Warning.Text.ToInteger()))
            {
                Changed.Add("AlarmDigital_Warning", new ChangedValue("AlarmDigital_Warning", this.data.AlarmDigital_Warning, AlarmDigital_Warning.Text));
                if (ApplyData)
                    this.data.AlarmDigital_Warning = AlarmDigital_Warning.Text.ToInteger();
            }

            if (!(this.data.AlarmDigital_Alarm == AlarmDigital_Alarm.Text.ToInteger()))
            {
                Changed.Add("AlarmDigital_Alarm", new ChangedValue("AlarmDigital_Alarm", this.data.AlarmDigital_Alarm, AlarmDigital_Alarm.Text));
                if (ApplyData)
                    this.data.AlarmDigital_Alarm = AlarmDigital_Alarm.Text.ToInteger();
            }

            // Each script field that differs gets its own "ScriptSetting(...)" entry, and any one
            // difference marks the whole script for replacement.
            bool IsScriptModify = false;
            ScriptSetting dataScript = this.data.Script;
            ScriptSetting workScritp = this.WorkScript;
            if(dataScript.ScriptID != workScritp.ScriptID)
            {
                Changed.Add("ScriptSetting(ScriptID)", new ChangedValue("ScriptSetting(ScriptID)", dataScript.ScriptID, workScritp.ScriptID));
                IsScriptModify = true;
            }
            if (dataScript.Target != workScritp.Target)
            {
                Changed.Add("ScriptSetting(Target)", new ChangedValue("ScriptSetting(Target)", dataScript.Target, workScritp.Target));
                IsScriptModify = true;
            }
            if (dataScript.ScriptTitle != workScritp.ScriptTitle)
            {
                Changed.Add("ScriptSetting(ScriptTitle)", new ChangedValue("ScriptSetting(ScriptTitle)", dataScript.ScriptTitle, workScritp.ScriptTitle));
                IsScriptModify = true;
            }
            if (dataScript.Script != workScritp.Script)
            {
                Changed.Add("ScriptSetting(Script)", new ChangedValue("ScriptSetting(Script)", dataScript.Script, workScritp.Script));
                IsScriptModify = true;
            }
            if (dataScript.Language != workScritp.Language)
            {
                Changed.Add("ScriptSetting(Language)", new ChangedValue("ScriptSetting(Language)", dataScript.Language, workScritp.Language));
                IsScriptModify = true;
            }

            if (IsScriptModify)
            {
                // The stored script gets its own copy of the working copy, so later dialog edits
                // stay on WorkScript until the next SaveData applies them.
                if (ApplyData)
                    this.data.Script = this.WorkScript.CloneUseProtobuf();
            }
            // Called after all comparisons, so BDCtlControl receives the complete change list.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }
        private void UseAlarm_TextChange(object sender, EventArgs e)
        {
            RefrehPartInput();
        }
        /// <summary>
        /// Builds the set of threshold boxes that the selected alarm type uses and hands it to
        /// ShowAutoItems over tableLAlarm.
        /// </summary>
        private void RefrehPartInput()
        {
            // Stays null for NoSetting and Script, and for any value the switch does not match;
            // PanScript keeps its state in that last case.
            Control[] EnableControl = null;
            AlarmSettingType target = (AlarmSettingType)UseAlarm.Text.ToInteger();
            switch (target)
            {
                // Analog alarms use the four range limits LL, LO, HI and HH.
                case AlarmSettingType.AnalogAlarm:
                    this.PanScript.Enabled = false;
                    EnableControl = new Control[] {
                        AlarmArea_LL,
                        AlarmArea_LO,
                        AlarmArea_HI,
                        AlarmArea_HH,
                    };
                    break;
                // Digital alarms use only the warning and alarm values.
                case AlarmSettingType.DigitalAlarm:
                    this.PanScript.Enabled = false;
                    EnableControl = new Control[] {
                        AlarmDigital_Warning,
                        AlarmDigital_Alarm,
                    };
                    break;
                case AlarmSettingType.NoSetting:
                    this.PanScript.Enabled = false;
                    break;
                // Only this type enables the script panel; every other matched case disables it.
                case AlarmSettingType.Script:
                    this.PanScript.Enabled = true;
                    break;
            }
            BDCtlControl.ShowAutoItems(tableLAlarm, EnableControl, true);
        }

        /// <summary>
        /// Shows the script dialog in modify mode. The dialog gets the WorkScript reference itself,
        /// not a copy.
        /// </summary>
        private void btnScriptSetting_Click(object sender, EventArgs e)
        {
            ScriptSetting m_ScriptSetting = WorkScript;

            ctlScriptSetting dlg = new ctlScriptSetting();
            dlg.LoadData(m_ScriptSetting, ModeText.ModfyMode, true);
            // Only an OK result triggers the dialog's applying save; data.Script stays unchanged
            // until this control's SaveData applies the working copy.
            if (BDCtlControl.ShowBDSettingWin(dlg) == DialogResult.OK)
            {
                var changes = dlg.SaveData(true);
            }
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container, which owns toolTip1, before the base
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlAlarmSetting));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLAlarm = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.descAlarmArea_HH = new System.Windows.Forms.Label();
            this.descAlarmArea_HI = new System.Windows.Forms.Label();
            this.descAlarmArea_LO = new System.Windows.Forms.Label();
            this.descAlarmDigital_Warning = new System.Windows.Forms.Label();
            this.descAlarmArea_LL = new System.Windows.Forms.Label();
            this.AlarmDigital_Warning = new sydetro.Win.Tool.UI.TextBoxEx();
            this.AlarmArea_HH = new sydetro.Win.Tool.UI.TextBoxEx();
            this.AlarmArea_HI = new sydetro.Win.Tool.UI.TextBoxEx();
            this.AlarmArea_LO = new sydetro.Win.Tool.UI.TextBoxEx();
            this.AlarmDigital_Alarm = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descAlarmDigital_Alarm = new System.Windows.Forms.Label();
            this.AlarmArea_LL = new sydetro.Win.Tool.UI.TextBoxEx();
            this.tableLayoutPanelEx2 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.UseAlarm = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descUseAlarm = new System.Windows.Forms.Label();
            this.PanScript = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx3 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteScriptSetting = new System.Windows.Forms.PictureBox();
            this.btnAddScriptSetting = new System.Windows.Forms.PictureBox();
            this.TableBtnDBSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnScriptSetting = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.descScript = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLAlarm.SuspendLayout();
            this.tableLayoutPanelEx2.SuspendLayout();
            this.PanScript.SuspendLayout();
            this.tableLayoutPanelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteScriptSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddScriptSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScriptSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLAlarm
            // 
            this.tableLAlarm.ColumnCount = 2;
            this.tableLAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLAlarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLAlarm.Controls.Add(this.descAlarmArea_HH, 1, 4);
            this.tableLAlarm.Controls.Add(this.descAlarmArea_HI, 1, 3);
            this.tableLAlarm.Controls.Add(this.descAlarmArea_LO, 1, 2);
            this.tableLAlarm.Controls.Add(this.descAlarmDigital_Warning, 1, 5);
            this.tableLAlarm.Controls.Add(this.descAlarmArea_LL, 1, 1);
            this.tableLAlarm.Controls.Add(this.AlarmDigital_Warning, 0, 5);
            this.tableLAlarm.Controls.Add(this.AlarmArea_HH, 0, 4);
            this.tableLAlarm.Controls.Add(this.AlarmArea_HI, 0, 3);
            this.tableLAlarm.Controls.Add(this.AlarmArea_LO, 0, 2);
            this.tableLAlarm.Controls.Add(this.AlarmDigital_Alarm, 0, 6);
            this.tableLAlarm.Controls.Add(this.descAlarmDigital_Alarm, 1, 6);
            this.tableLAlarm.Controls.Add(this.AlarmArea_LL, 0, 1);
            this.tableLAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLAlarm.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLAlarm.Location = new System.Drawing.Point(0, 158);
            this.tableLAlarm.Name = "tableLAlarm";
            this.tableLAlarm.RowCount = 9;
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLAlarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLAlarm.Size = new System.Drawing.Size(673, 240);
            this.tableLAlarm.TabIndex = 15;
            // 
            // descAlarmArea_HH
            // 
            this.descAlarmArea_HH.AutoSize = true;
            this.descAlarmArea_HH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descAlarmArea_HH.Location = new System.Drawing.Point(474, 116);
            this.descAlarmArea_HH.Name = "descAlarmArea_HH";
            this.descAlarmArea_HH.Size = new System.Drawing.Size(196, 38);
            this.descAlarmArea_HH.TabIndex = 16;
            this.descAlarmArea_HH.Text = "@설명";
            // 
            // descAlarmArea_HI
            // 
            this.descAlarmArea_HI.AutoSize = true;
            this.descAlarmArea_HI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descAlarmArea_HI.Location = new System.Drawing.Point(474, 78);
            this.descAlarmArea_HI.Name = "descAlarmArea_HI";
            this.descAlarmArea_HI.Size = new System.Drawing.Size(196, 38);
            this.descAlarmArea_HI.TabIndex = 16;
            this.descAlarmArea_HI.Text = "@설명";
            // 
            // descAlarmArea_LO
            // 
            this.descAlarmArea_LO.AutoSize = true;
            this.descAlarmArea_LO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descAlarmArea_LO.Location = new System.Drawing.Point(474, 40);
            this.descAlarmArea_LO.Name = "descAlarmArea_LO";
            this.descAlarmArea_LO.Size = new System.Drawing.Size(196, 38);
            this.descAlarmArea_LO.TabIndex = 17;
            this.descAlarmArea_LO.Text = "@설명";
            // 
            // descAlarmDigital_Warning
            // 
            this.descAlarmDigital_Warning.AutoSize = true;
            this.descAlarmDigital_Warning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descAlarmDigital_Warning.Location = new System.Drawing.Point(474, 154);
            this.descAlarmDigital_Warning.Name = "descAlarmDigital_Warning";
            this.descAlarmDigital_Warning.Size = new System.Drawing.Size(196, 38);
            this.descAlarmDigital_Warning.TabIndex = 11;
            this.descAlarmDigital_Warning.Text = "@설명";
            // 
            // descAlarmArea_LL
            // 
            this.descAlarmArea_LL.AutoSize = true;
            this.descAlarmArea_LL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descAlarmArea_LL.Location = new System.Drawing.Point(474, 2);
            this.descAlarmArea_LL.Name = "descAlarmArea_LL";
            this.descAlarmArea_LL.Size = new System.Drawing.Size(196, 38);
            this.descAlarmArea_LL.TabIndex = 18;
            this.descAlarmArea_LL.Text = "@설명";
            // 
            // AlarmDigital_Warning
            // 
            this.AlarmDigital_Warning.AutoFocus = false;
            this.AlarmDigital_Warning.AutoSelectAll = true;
            this.AlarmDigital_Warning.AutoTextAlign = true;
            this.AlarmDigital_Warning.BackColor = System.Drawing.SystemColors.Control;
            this.AlarmDigital_Warning.BorderColorBottom = System.Drawing.Color.Empty;
            this.AlarmDigital_Warning.BorderColorLeft = System.Drawing.Color.Empty;
            this.AlarmDigital_Warning.BorderColorRight = System.Drawing.Color.Empty;
            this.AlarmDigital_Warning.BorderColorTop = System.Drawing.Color.Empty;
            this.AlarmDigital_Warning.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.AlarmDigital_Warning.BorderSize = new System.Windows.Forms.Padding(0);
            this.AlarmDigital_Warning.CalendarChecked = false;
            this.AlarmDigital_Warning.CalendarShowCheck = false;
            this.AlarmDigital_Warning.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AlarmDigital_Warning.CheckNoData = "0";
            this.AlarmDigital_Warning.CheckNoDisplay = "아니오";
            this.AlarmDigital_Warning.CheckYesData = "1";
            this.AlarmDigital_Warning.CheckYesDisplay = "예";
            this.AlarmDigital_Warning.Colors = System.Drawing.SystemColors.Desktop;
            this.AlarmDigital_Warning.ComboBoxSelected = -1;
            this.AlarmDigital_Warning.DataBackColor = System.Drawing.Color.White;
            this.AlarmDigital_Warning.DataType = typeof(string);
            this.AlarmDigital_Warning.Default = "";
            this.AlarmDigital_Warning.DescText = "";
            this.AlarmDigital_Warning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlarmDigital_Warning.DoubleBuffering = false;
            this.AlarmDigital_Warning.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.AlarmDigital_Warning.Error = false;
            this.AlarmDigital_Warning.FileFilter = "All File|*.*";
            this.AlarmDigital_Warning.FocusAble = false;
            this.AlarmDigital_Warning.FocusShowToolTip = true;
            this.AlarmDigital_Warning.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.AlarmDigital_Warning.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AlarmDigital_Warning.ForeColor = System.Drawing.Color.Black;
            this.AlarmDigital_Warning.FormatString = "";
            this.AlarmDigital_Warning.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.AlarmDigital_Warning.HeaderBack_Disable = null;
            this.AlarmDigital_Warning.HeaderBack_Enter = null;
            this.AlarmDigital_Warning.HeaderBack_Error = null;
            this.AlarmDigital_Warning.HeaderBack_NotMust = null;
            this.AlarmDigital_Warning.HeaderBack_ReadOnly = null;
            this.AlarmDigital_Warning.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.AlarmDigital_Warning.HeaderColor = System.Drawing.Color.Black;
            this.AlarmDigital_Warning.HeaderColor_Disable = System.Drawing.Color.White;
            this.AlarmDigital_Warning.HeaderColor_Enter = System.Drawing.Color.White;
            this.AlarmDigital_Warning.HeaderColor_Error = System.Drawing.Color.White;
            this.AlarmDigital_Warning.HeaderColor_NotMust = System.Drawing.Color.White;
            this.AlarmDigital_Warning.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.AlarmDigital_Warning.HeaderFont = null;
            this.AlarmDigital_Warning.HeaderSpace = 5;
            this.AlarmDigital_Warning.HeaderText = "@알람 Digital Warning 값";
            this.AlarmDigital_Warning.HeaderVisible = true;
            this.AlarmDigital_Warning.HeaderWidth = 150;
            this.AlarmDigital_Warning.isNumberKeyDownDisable = false;
            this.AlarmDigital_Warning.ListData = null;
            this.AlarmDigital_Warning.Location = new System.Drawing.Point(3, 157);
            this.AlarmDigital_Warning.Mask = "";
            this.AlarmDigital_Warning.MaxLength = 32767;
            this.AlarmDigital_Warning.MouseScroll = false;
            this.AlarmDigital_Warning.Multiline = false;
            this.AlarmDigital_Warning.MustInput = false;
            this.AlarmDigital_Warning.Name = "AlarmDigital_Warning";
            this.AlarmDigital_Warning.NumberArea = null;
            this.AlarmDigital_Warning.NumberMask = "";
            this.AlarmDigital_Warning.PrintBackColor = System.Drawing.SystemColors.Control;
            this.AlarmDigital_Warning.PrintLike = false;
            this.AlarmDigital_Warning.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.AlarmDigital_Warning.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.AlarmDigital_Warning.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.AlarmDigital_Warning.ReadOnlyColor = System.Drawing.Color.White;
            this.AlarmDigital_Warning.SelectorFontNameShow = true;
            this.AlarmDigital_Warning.Size = new System.Drawing.Size(465, 32);
            this.AlarmDigital_Warning.TabIndex = 9;
            this.AlarmDigital_Warning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AlarmDigital_Warning.TextBoxLeftAdj = 0;
            this.AlarmDigital_Warning.TextBoxTopAdj = 0;
            this.AlarmDigital_Warning.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.AlarmDigital_Warning.TextMargin = 5;
            this.AlarmDigital_Warning.Unit = "";
            this.AlarmDigital_Warning.UseCalendar = true;
            this.AlarmDigital_Warning.UseManualPadding = false;
            // 
            // AlarmArea_HH
            // 
            this.AlarmArea_HH.AutoFocus = false;
            this.AlarmArea_HH.AutoSelectAll = true;
            this.AlarmArea_HH.AutoTextAlign = true;
            this.AlarmArea_HH.BackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_HH.BorderColorBottom = System.Drawing.Color.Empty;
            this.AlarmArea_HH.BorderColorLeft = System.Drawing.Color.Empty;
            this.AlarmArea_HH.BorderColorRight = System.Drawing.Color.Empty;
            this.AlarmArea_HH.BorderColorTop = System.Drawing.Color.Empty;
            this.AlarmArea_HH.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.AlarmArea_HH.BorderSize = new System.Windows.Forms.Padding(0);
            this.AlarmArea_HH.CalendarChecked = false;
            this.AlarmArea_HH.CalendarShowCheck = false;
            this.AlarmArea_HH.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AlarmArea_HH.CheckNoData = "0";
            this.AlarmArea_HH.CheckNoDisplay = "아니오";
            this.AlarmArea_HH.CheckYesData = "1";
            this.AlarmArea_HH.CheckYesDisplay = "예";
            this.AlarmArea_HH.Colors = System.Drawing.SystemColors.Desktop;
            this.AlarmArea_HH.ComboBoxSelected = -1;
            this.AlarmArea_HH.DataBackColor = System.Drawing.Color.White;
            this.AlarmArea_HH.DataType = typeof(string);
            this.AlarmArea_HH.Default = "";
            this.AlarmArea_HH.DescText = "";
            this.AlarmArea_HH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlarmArea_HH.DoubleBuffering = false;
            this.AlarmArea_HH.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.AlarmArea_HH.Error = false;
            this.AlarmArea_HH.FileFilter = "All File|*.*";
            this.AlarmArea_HH.FocusAble = false;
            this.AlarmArea_HH.FocusShowToolTip = true;
            this.AlarmArea_HH.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.AlarmArea_HH.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AlarmArea_HH.ForeColor = System.Drawing.Color.Black;
            this.AlarmArea_HH.FormatString = "";
            this.AlarmArea_HH.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.AlarmArea_HH.HeaderBack_Disable = null;
            this.AlarmArea_HH.HeaderBack_Enter = null;
            this.AlarmArea_HH.HeaderBack_Error = null;
            this.AlarmArea_HH.HeaderBack_NotMust = null;
            this.AlarmArea_HH.HeaderBack_ReadOnly = null;
            this.AlarmArea_HH.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.AlarmArea_HH.HeaderColor = System.Drawing.Color.Black;
            this.AlarmArea_HH.HeaderColor_Disable = System.Drawing.Color.White;
            this.AlarmArea_HH.HeaderColor_Enter = System.Drawing.Color.White;
            this.AlarmArea_HH.HeaderColor_Error = System.Drawing.Color.White;
            this.AlarmArea_HH.HeaderColor_NotMust = System.Drawing.Color.White;
            this.AlarmArea_HH.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.AlarmArea_HH.HeaderFont = null;
            this.AlarmArea_HH.HeaderSpace = 5;
            this.AlarmArea_HH.HeaderText = "@알람 범위일 때 HH";
            this.AlarmArea_HH.HeaderVisible = true;
            this.AlarmArea_HH.HeaderWidth = 150;
            this.AlarmArea_HH.isNumberKeyDownDisable = false;
            this.AlarmArea_HH.ListData = null;
            this.AlarmArea_HH.Location = new System.Drawing.Point(3, 119);
            this.AlarmArea_HH.Mask = "";
            this.AlarmArea_HH.MaxLength = 32767;
            this.AlarmArea_HH.MouseScroll = false;
            this.AlarmArea_HH.Multiline = false;
            this.AlarmArea_HH.MustInput = false;
            this.AlarmArea_HH.Name = "AlarmArea_HH";
            this.AlarmArea_HH.NumberArea = null;
            this.AlarmArea_HH.NumberMask = "";
            this.AlarmArea_HH.PrintBackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_HH.PrintLike = false;
            this.AlarmArea_HH.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.AlarmArea_HH.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.AlarmArea_HH.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.AlarmArea_HH.ReadOnlyColor = System.Drawing.Color.White;
            this.AlarmArea_HH.SelectorFontNameShow = true;
            this.AlarmArea_HH.Size = new System.Drawing.Size(465, 32);
            this.AlarmArea_HH.TabIndex = 9;
            this.AlarmArea_HH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AlarmArea_HH.TextBoxLeftAdj = 0;
            this.AlarmArea_HH.TextBoxTopAdj = 0;
            this.AlarmArea_HH.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.AlarmArea_HH.TextMargin = 5;
            this.AlarmArea_HH.Unit = "";
            this.AlarmArea_HH.UseCalendar = true;
            this.AlarmArea_HH.UseManualPadding = false;
            // 
            // AlarmArea_HI
            // 
            this.AlarmArea_HI.AutoFocus = false;
            this.AlarmArea_HI.AutoSelectAll = true;
            this.AlarmArea_HI.AutoTextAlign = true;
            this.AlarmArea_HI.BackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_HI.BorderColorBottom = System.Drawing.Color.Empty;
            this.AlarmArea_HI.BorderColorLeft = System.Drawing.Color.Empty;
            this.AlarmArea_HI.BorderColorRight = System.Drawing.Color.Empty;
            this.AlarmArea_HI.BorderColorTop = System.Drawing.Color.Empty;
            this.AlarmArea_HI.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.AlarmArea_HI.BorderSize = new System.Windows.Forms.Padding(0);
            this.AlarmArea_HI.CalendarChecked = false;
            this.AlarmArea_HI.CalendarShowCheck = false;
            this.AlarmArea_HI.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AlarmArea_HI.CheckNoData = "0";
            this.AlarmArea_HI.CheckNoDisplay = "아니오";
            this.AlarmArea_HI.CheckYesData = "1";
            this.AlarmArea_HI.CheckYesDisplay = "예";
            this.AlarmArea_HI.Colors = System.Drawing.SystemColors.Desktop;
            this.AlarmArea_HI.ComboBoxSelected = -1;
            this.AlarmArea_HI.DataBackColor = System.Drawing.Color.White;
            this.AlarmArea_HI.DataType = typeof(string);
            this.AlarmArea_HI.Default = "";
            this.AlarmArea_HI.DescText = "";
            this.AlarmArea_HI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlarmArea_HI.DoubleBuffering = false;
            this.AlarmArea_HI.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.AlarmArea_HI.Error = false;
            this.AlarmArea_HI.FileFilter = "All File|*.*";
            this.AlarmArea_HI.FocusAble = false;
            this.AlarmArea_HI.FocusShowToolTip = true;
            this.AlarmArea_HI.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.AlarmArea_HI.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AlarmArea_HI.ForeColor = System.Drawing.Color.Black;
            this.AlarmArea_HI.FormatString = "";
            this.AlarmArea_HI.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.AlarmArea_HI.HeaderBack_Disable = null;
            this.AlarmArea_HI.HeaderBack_Enter = null;
            this.AlarmArea_HI.HeaderBack_Error = null;
            this.AlarmArea_HI.HeaderBack_NotMust = null;
            this.AlarmArea_HI.HeaderBack_ReadOnly = null;
            this.AlarmArea_HI.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.AlarmArea_HI.HeaderColor = System.Drawing.Color.Black;
            this.AlarmArea_HI.HeaderColor_Disable = System.Drawing.Color.White;
            this.AlarmArea_HI.HeaderColor_Enter = System.Drawing.Color.White;
            this.AlarmArea_HI.HeaderColor_Error = System.Drawing.Color.White;
            this.AlarmArea_HI.HeaderColor_NotMust = System.Drawing.Color.White;
            this.AlarmArea_HI.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.AlarmArea_HI.HeaderFont = null;
            this.AlarmArea_HI.HeaderSpace = 5;
            this.AlarmArea_HI.HeaderText = "@알람 범위일 때 HI";
            this.AlarmArea_HI.HeaderVisible = true;
            this.AlarmArea_HI.HeaderWidth = 150;
            this.AlarmArea_HI.isNumberKeyDownDisable = false;
            this.AlarmArea_HI.ListData = null;
            this.AlarmArea_HI.Location = new System.Drawing.Point(3, 81);
            this.AlarmArea_HI.Mask = "";
            this.AlarmArea_HI.MaxLength = 32767;
            this.AlarmArea_HI.MouseScroll = false;
            this.AlarmArea_HI.Multiline = false;
            this.AlarmArea_HI.MustInput = false;
            this.AlarmArea_HI.Name = "AlarmArea_HI";
            this.AlarmArea_HI.NumberArea = null;
            this.AlarmArea_HI.NumberMask = "";
            this.AlarmArea_HI.PrintBackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_HI.PrintLike = false;
            this.AlarmArea_HI.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.AlarmArea_HI.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.AlarmArea_HI.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.AlarmArea_HI.ReadOnlyColor = System.Drawing.Color.White;
            this.AlarmArea_HI.SelectorFontNameShow = true;
            this.AlarmArea_HI.Size = new System.Drawing.Size(465, 32);
            this.AlarmArea_HI.TabIndex = 9;
            this.AlarmArea_HI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AlarmArea_HI.TextBoxLeftAdj = 0;
            this.AlarmArea_HI.TextBoxTopAdj = 0;
            this.AlarmArea_HI.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.AlarmArea_HI.TextMargin = 5;
            this.AlarmArea_HI.Unit = "";
            this.AlarmArea_HI.UseCalendar = true;
            this.AlarmArea_HI.UseManualPadding = false;
            // 
            // AlarmArea_LO
            // 
            this.AlarmArea_LO.AutoFocus = false;
            this.AlarmArea_LO.AutoSelectAll = true;
            this.AlarmArea_LO.AutoTextAlign = true;
            this.AlarmArea_LO.BackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_LO.BorderColorBottom = System.Drawing.Color.Empty;
            this.AlarmArea_LO.BorderColorLeft = System.Drawing.Color.Empty;
            this.AlarmArea_LO.BorderColorRight = System.Drawing.Color.Empty;
            this.AlarmArea_LO.BorderColorTop = System.Drawing.Color.Empty;
            this.AlarmArea_LO.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.AlarmArea_LO.BorderSize = new System.Windows.Forms.Padding(0);
            this.AlarmArea_LO.CalendarChecked = false;
            this.AlarmArea_LO.CalendarShowCheck = false;
            this.AlarmArea_LO.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AlarmArea_LO.CheckNoData = "0";
            this.AlarmArea_LO.CheckNoDisplay = "아니오";
            this.AlarmArea_LO.CheckYesData = "1";
            this.AlarmArea_LO.CheckYesDisplay = "예";
            this.AlarmArea_LO.Colors = System.Drawing.SystemColors.Desktop;
            this.AlarmArea_LO.ComboBoxSelected = -1;
            this.AlarmArea_LO.DataBackColor = System.Drawing.Color.White;
            this.AlarmArea_LO.DataType = typeof(string);
            this.AlarmArea_LO.Default = "";
            this.AlarmArea_LO.DescText = "";
            this.AlarmArea_LO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlarmArea_LO.DoubleBuffering = false;
            this.AlarmArea_LO.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.AlarmArea_LO.Error = false;
            this.AlarmArea_LO.FileFilter = "All File|*.*";
            this.AlarmArea_LO.FocusAble = false;
            this.AlarmArea_LO.FocusShowToolTip = true;
            this.AlarmArea_LO.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.AlarmArea_LO.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AlarmArea_LO.ForeColor = System.Drawing.Color.Black;
            this.AlarmArea_LO.FormatString = "";
            this.AlarmArea_LO.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.AlarmArea_LO.HeaderBack_Disable = null;
            this.AlarmArea_LO.HeaderBack_Enter = null;
            this.AlarmArea_LO.HeaderBack_Error = null;
            this.AlarmArea_LO.HeaderBack_NotMust = null;
            this.AlarmArea_LO.HeaderBack_ReadOnly = null;
            this.AlarmArea_LO.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.AlarmArea_LO.HeaderColor = System.Drawing.Color.Black;
            this.AlarmArea_LO.HeaderColor_Disable = System.Drawing.Color.White;
            this.AlarmArea_LO.HeaderColor_Enter = System.Drawing.Color.White;
            this.AlarmArea_LO.HeaderColor_Error = System.Drawing.Color.White;
            this.AlarmArea_LO.HeaderColor_NotMust = System.Drawing.Color.White;
            this.AlarmArea_LO.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.AlarmArea_LO.HeaderFont = null;
            this.AlarmArea_LO.HeaderSpace = 5;
            this.AlarmArea_LO.HeaderText = "@알람 범위일 때 LO";
            this.AlarmArea_LO.HeaderVisible = true;
            this.AlarmArea_LO.HeaderWidth = 150;
            this.AlarmArea_LO.isNumberKeyDownDisable = false;
            this.AlarmArea_LO.ListData = null;
            this.AlarmArea_LO.Location = new System.Drawing.Point(3, 43);
            this.AlarmArea_LO.Mask = "";
            this.AlarmArea_LO.MaxLength = 32767;
            this.AlarmArea_LO.MouseScroll = false;
            this.AlarmArea_LO.Multiline = false;
            this.AlarmArea_LO.MustInput = false;
            this.AlarmArea_LO.Name = "AlarmArea_LO";
            this.AlarmArea_LO.NumberArea = null;
            this.AlarmArea_LO.NumberMask = "";
            this.AlarmArea_LO.PrintBackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_LO.PrintLike = false;
            this.AlarmArea_LO.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.AlarmArea_LO.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.AlarmArea_LO.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.AlarmArea_LO.ReadOnlyColor = System.Drawing.Color.White;
            this.AlarmArea_LO.SelectorFontNameShow = true;
            this.AlarmArea_LO.Size = new System.Drawing.Size(465, 32);
            this.AlarmArea_LO.TabIndex = 9;
            this.AlarmArea_LO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AlarmArea_LO.TextBoxLeftAdj = 0;
            this.AlarmArea_LO.TextBoxTopAdj = 0;
            this.AlarmArea_LO.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.AlarmArea_LO.TextMargin = 5;
            this.AlarmArea_LO.Unit = "";
            this.AlarmArea_LO.UseCalendar = true;
            this.AlarmArea_LO.UseManualPadding = false;
            // 
            // AlarmDigital_Alarm
            // 
            this.AlarmDigital_Alarm.AutoFocus = false;
            this.AlarmDigital_Alarm.AutoSelectAll = true;
            this.AlarmDigital_Alarm.AutoTextAlign = true;
            this.AlarmDigital_Alarm.BackColor = System.Drawing.SystemColors.Control;
            this.AlarmDigital_Alarm.BorderColorBottom = System.Drawing.Color.Empty;
            this.AlarmDigital_Alarm.BorderColorLeft = System.Drawing.Color.Empty;
            this.AlarmDigital_Alarm.BorderColorRight = System.Drawing.Color.Empty;
            this.AlarmDigital_Alarm.BorderColorTop = System.Drawing.Color.Empty;
            this.AlarmDigital_Alarm.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.AlarmDigital_Alarm.BorderSize = new System.Windows.Forms.Padding(0);
            this.AlarmDigital_Alarm.CalendarChecked = false;
            this.AlarmDigital_Alarm.CalendarShowCheck = false;
            this.AlarmDigital_Alarm.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AlarmDigital_Alarm.CheckNoData = "0";
            this.AlarmDigital_Alarm.CheckNoDisplay = "아니오";
            this.AlarmDigital_Alarm.CheckYesData = "1";
            this.AlarmDigital_Alarm.CheckYesDisplay = "예";
            this.AlarmDigital_Alarm.Colors = System.Drawing.SystemColors.Desktop;
            this.AlarmDigital_Alarm.ComboBoxSelected = -1;
            this.AlarmDigital_Alarm.DataBackColor = System.Drawing.Color.White;
            this.AlarmDigital_Alarm.DataType = typeof(string);
            this.AlarmDigital_Alarm.Default = "";
            this.AlarmDigital_Alarm.DescText = "";
            this.AlarmDigital_Alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlarmDigital_Alarm.DoubleBuffering = false;
            this.AlarmDigital_Alarm.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.AlarmDigital_Alarm.Error = false;
            this.AlarmDigital_Alarm.FileFilter = "All File|*.*";
            this.AlarmDigital_Alarm.FocusAble = false;
            this.AlarmDigital_Alarm.FocusShowToolTip = true;
            this.AlarmDigital_Alarm.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.AlarmDigital_Alarm.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AlarmDigital_Alarm.ForeColor = System.Drawing.Color.Black;
            this.AlarmDigital_Alarm.FormatString = "";
            this.AlarmDigital_Alarm.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.AlarmDigital_Alarm.HeaderBack_Disable = null;
            this.AlarmDigital_Alarm.HeaderBack_Enter = null;
            this.AlarmDigital_Alarm.HeaderBack_Error = null;
            this.AlarmDigital_Alarm.HeaderBack_NotMust = null;
            this.AlarmDigital_Alarm.HeaderBack_ReadOnly = null;
            this.AlarmDigital_Alarm.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.AlarmDigital_Alarm.HeaderColor = System.Drawing.Color.Black;
            this.AlarmDigital_Alarm.HeaderColor_Disable = System.Drawing.Color.White;
            this.AlarmDigital_Alarm.HeaderColor_Enter = System.Drawing.Color.White;
            this.AlarmDigital_Alarm.HeaderColor_Error = System.Drawing.Color.White;
            this.AlarmDigital_Alarm.HeaderColor_NotMust = System.Drawing.Color.White;
            this.AlarmDigital_Alarm.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.AlarmDigital_Alarm.HeaderFont = null;
            this.AlarmDigital_Alarm.HeaderSpace = 5;
            this.AlarmDigital_Alarm.HeaderText = "@알람 Digital alarm일 때";
            this.AlarmDigital_Alarm.HeaderVisible = true;
            this.AlarmDigital_Alarm.HeaderWidth = 150;
            this.AlarmDigital_Alarm.isNumberKeyDownDisable = false;
            this.AlarmDigital_Alarm.ListData = null;
            this.AlarmDigital_Alarm.Location = new System.Drawing.Point(3, 195);
            this.AlarmDigital_Alarm.Mask = "";
            this.AlarmDigital_Alarm.MaxLength = 32767;
            this.AlarmDigital_Alarm.MouseScroll = false;
            this.AlarmDigital_Alarm.Multiline = false;
            this.AlarmDigital_Alarm.MustInput = false;
            this.AlarmDigital_Alarm.Name = "AlarmDigital_Alarm";
            this.AlarmDigital_Alarm.NumberArea = null;
            this.AlarmDigital_Alarm.NumberMask = "";
            this.AlarmDigital_Alarm.PrintBackColor = System.Drawing.SystemColors.Control;
            this.AlarmDigital_Alarm.PrintLike = false;
            this.AlarmDigital_Alarm.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.AlarmDigital_Alarm.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.AlarmDigital_Alarm.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.AlarmDigital_Alarm.ReadOnlyColor = System.Drawing.Color.White;
            this.AlarmDigital_Alarm.SelectorFontNameShow = true;
            this.AlarmDigital_Alarm.Size = new System.Drawing.Size(465, 32);
            this.AlarmDigital_Alarm.TabIndex = 1;
            this.AlarmDigital_Alarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AlarmDigital_Alarm.TextBoxLeftAdj = 0;
            this.AlarmDigital_Alarm.TextBoxTopAdj = 0;
            this.AlarmDigital_Alarm.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.AlarmDigital_Alarm.TextMargin = 5;
            this.AlarmDigital_Alarm.Unit = "";
            this.AlarmDigital_Alarm.UseCalendar = true;
            this.AlarmDigital_Alarm.UseManualPadding = false;
            // 
            // descAlarmDigital_Alarm
            // 
            this.descAlarmDigital_Alarm.AutoSize = true;
            this.descAlarmDigital_Alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descAlarmDigital_Alarm.Location = new System.Drawing.Point(474, 192);
            this.descAlarmDigital_Alarm.Name = "descAlarmDigital_Alarm";
            this.descAlarmDigital_Alarm.Size = new System.Drawing.Size(196, 38);
            this.descAlarmDigital_Alarm.TabIndex = 2;
            this.descAlarmDigital_Alarm.Text = "@설명";
            // 
            // AlarmArea_LL
            // 
            this.AlarmArea_LL.AutoFocus = false;
            this.AlarmArea_LL.AutoSelectAll = true;
            this.AlarmArea_LL.AutoTextAlign = true;
            this.AlarmArea_LL.BackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_LL.BorderColorBottom = System.Drawing.Color.Empty;
            this.AlarmArea_LL.BorderColorLeft = System.Drawing.Color.Empty;
            this.AlarmArea_LL.BorderColorRight = System.Drawing.Color.Empty;
            this.AlarmArea_LL.BorderColorTop = System.Drawing.Color.Empty;
            this.AlarmArea_LL.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.AlarmArea_LL.BorderSize = new System.Windows.Forms.Padding(0);
            this.AlarmArea_LL.CalendarChecked = false;
            this.AlarmArea_LL.CalendarShowCheck = false;
            this.AlarmArea_LL.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AlarmArea_LL.CheckNoData = "0";
            this.AlarmArea_LL.CheckNoDisplay = "아니오";
            this.AlarmArea_LL.CheckYesData = "1";
            this.AlarmArea_LL.CheckYesDisplay = "예";
            this.AlarmArea_LL.Colors = System.Drawing.SystemColors.Desktop;
            this.AlarmArea_LL.ComboBoxSelected = -1;
            this.AlarmArea_LL.DataBackColor = System.Drawing.Color.White;
            this.AlarmArea_LL.DataType = typeof(string);
            this.AlarmArea_LL.Default = "";
            this.AlarmArea_LL.DescText = "";
            this.AlarmArea_LL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlarmArea_LL.DoubleBuffering = false;
            this.AlarmArea_LL.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.AlarmArea_LL.Error = false;
            this.AlarmArea_LL.FileFilter = "All File|*.*";
            this.AlarmArea_LL.FocusAble = false;
            this.AlarmArea_LL.FocusShowToolTip = true;
            this.AlarmArea_LL.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.AlarmArea_LL.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AlarmArea_LL.ForeColor = System.Drawing.Color.Black;
            this.AlarmArea_LL.FormatString = "";
            this.AlarmArea_LL.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.AlarmArea_LL.HeaderBack_Disable = null;
            this.AlarmArea_LL.HeaderBack_Enter = null;
            this.AlarmArea_LL.HeaderBack_Error = null;
            this.AlarmArea_LL.HeaderBack_NotMust = null;
            this.AlarmArea_LL.HeaderBack_ReadOnly = null;
            this.AlarmArea_LL.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.AlarmArea_LL.HeaderColor = System.Drawing.Color.Black;
            this.AlarmArea_LL.HeaderColor_Disable = System.Drawing.Color.White;
            this.AlarmArea_LL.HeaderColor_Enter = System.Drawing.Color.White;
            this.AlarmArea_LL.HeaderColor_Error = System.Drawing.Color.White;
            this.AlarmArea_LL.HeaderColor_NotMust = System.Drawing.Color.White;
            this.AlarmArea_LL.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.AlarmArea_LL.HeaderFont = null;
            this.AlarmArea_LL.HeaderSpace = 5;
            this.AlarmArea_LL.HeaderText = "@알람 범위일 때 LL";
            this.AlarmArea_LL.HeaderVisible = true;
            this.AlarmArea_LL.HeaderWidth = 150;
            this.AlarmArea_LL.isNumberKeyDownDisable = false;
            this.AlarmArea_LL.ListData = null;
            this.AlarmArea_LL.Location = new System.Drawing.Point(3, 5);
            this.AlarmArea_LL.Mask = "";
            this.AlarmArea_LL.MaxLength = 32767;
            this.AlarmArea_LL.MouseScroll = false;
            this.AlarmArea_LL.Multiline = false;
            this.AlarmArea_LL.MustInput = false;
            this.AlarmArea_LL.Name = "AlarmArea_LL";
            this.AlarmArea_LL.NumberArea = null;
            this.AlarmArea_LL.NumberMask = "";
            this.AlarmArea_LL.PrintBackColor = System.Drawing.SystemColors.Control;
            this.AlarmArea_LL.PrintLike = false;
            this.AlarmArea_LL.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.AlarmArea_LL.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.AlarmArea_LL.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.AlarmArea_LL.ReadOnlyColor = System.Drawing.Color.White;
            this.AlarmArea_LL.SelectorFontNameShow = true;
            this.AlarmArea_LL.Size = new System.Drawing.Size(465, 32);
            this.AlarmArea_LL.TabIndex = 9;
            this.AlarmArea_LL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AlarmArea_LL.TextBoxLeftAdj = 0;
            this.AlarmArea_LL.TextBoxTopAdj = 0;
            this.AlarmArea_LL.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.AlarmArea_LL.TextMargin = 5;
            this.AlarmArea_LL.Unit = "";
            this.AlarmArea_LL.UseCalendar = true;
            this.AlarmArea_LL.UseManualPadding = false;
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.ColumnCount = 2;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx2.Controls.Add(this.UseAlarm, 0, 1);
            this.tableLayoutPanelEx2.Controls.Add(this.descUseAlarm, 1, 1);
            this.tableLayoutPanelEx2.Controls.Add(this.PanScript, 0, 2);
            this.tableLayoutPanelEx2.Controls.Add(this.descScript, 1, 2);
            this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx2.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 4;
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx2.Size = new System.Drawing.Size(673, 87);
            this.tableLayoutPanelEx2.TabIndex = 17;
            // 
            // UseAlarm
            // 
            this.UseAlarm.AutoFocus = false;
            this.UseAlarm.AutoSelectAll = true;
            this.UseAlarm.AutoTextAlign = true;
            this.UseAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.UseAlarm.BorderColorBottom = System.Drawing.Color.Empty;
            this.UseAlarm.BorderColorLeft = System.Drawing.Color.Empty;
            this.UseAlarm.BorderColorRight = System.Drawing.Color.Empty;
            this.UseAlarm.BorderColorTop = System.Drawing.Color.Empty;
            this.UseAlarm.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.UseAlarm.BorderSize = new System.Windows.Forms.Padding(0);
            this.UseAlarm.CalendarChecked = false;
            this.UseAlarm.CalendarShowCheck = false;
            this.UseAlarm.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.UseAlarm.CheckNoData = "0";
            this.UseAlarm.CheckNoDisplay = "아니오";
            this.UseAlarm.CheckYesData = "1";
            this.UseAlarm.CheckYesDisplay = "예";
            this.UseAlarm.Colors = System.Drawing.SystemColors.Desktop;
            this.UseAlarm.ComboBoxSelected = -1;
            this.UseAlarm.DataBackColor = System.Drawing.Color.White;
            this.UseAlarm.DataType = typeof(string);
            this.UseAlarm.Default = "";
            this.UseAlarm.DescText = "";
            this.UseAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UseAlarm.DoubleBuffering = false;
            this.UseAlarm.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UseAlarm.Error = false;
            this.UseAlarm.FileFilter = "All File|*.*";
            this.UseAlarm.FocusAble = false;
            this.UseAlarm.FocusShowToolTip = true;
            this.UseAlarm.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.UseAlarm.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.UseAlarm.ForeColor = System.Drawing.Color.Black;
            this.UseAlarm.FormatString = "";
            this.UseAlarm.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.UseAlarm.HeaderBack_Disable = null;
            this.UseAlarm.HeaderBack_Enter = null;
            this.UseAlarm.HeaderBack_Error = null;
            this.UseAlarm.HeaderBack_NotMust = null;
            this.UseAlarm.HeaderBack_ReadOnly = null;
            this.UseAlarm.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.UseAlarm.HeaderColor = System.Drawing.Color.Black;
            this.UseAlarm.HeaderColor_Disable = System.Drawing.Color.White;
            this.UseAlarm.HeaderColor_Enter = System.Drawing.Color.White;
            this.UseAlarm.HeaderColor_Error = System.Drawing.Color.White;
            this.UseAlarm.HeaderColor_NotMust = System.Drawing.Color.White;
            this.UseAlarm.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.UseAlarm.HeaderFont = null;
            this.UseAlarm.HeaderSpace = 5;
            this.UseAlarm.HeaderText = "@알람 설정";
            this.UseAlarm.HeaderVisible = true;
            this.UseAlarm.HeaderWidth = 150;
            this.UseAlarm.isNumberKeyDownDisable = false;
            this.UseAlarm.ListData = null;
            this.UseAlarm.Location = new System.Drawing.Point(3, 5);
            this.UseAlarm.Mask = "";
            this.UseAlarm.MaxLength = 32767;
            this.UseAlarm.MouseScroll = false;
            this.UseAlarm.Multiline = false;
            this.UseAlarm.MustInput = false;
            this.UseAlarm.Name = "UseAlarm";
            this.UseAlarm.NumberArea = null;
            this.UseAlarm.NumberMask = "";
            this.UseAlarm.PrintBackColor = System.Drawing.SystemColors.Control;
            this.UseAlarm.PrintLike = false;
            this.UseAlarm.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UseAlarm.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.UseAlarm.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.UseAlarm.ReadOnlyColor = System.Drawing.Color.White;
            this.UseAlarm.SelectorFontNameShow = true;
            this.UseAlarm.Size = new System.Drawing.Size(465, 32);
            this.UseAlarm.TabIndex = 9;
            this.UseAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UseAlarm.TextBoxLeftAdj = 0;
            this.UseAlarm.TextBoxTopAdj = 0;
            this.UseAlarm.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.UseAlarm.TextMargin = 5;
            this.UseAlarm.Unit = "";
            this.UseAlarm.UseCalendar = true;
            this.UseAlarm.UseManualPadding = false;
            this.UseAlarm.TextChange += new System.EventHandler(this.UseAlarm_TextChange);
            // 
            // descUseAlarm
            // 
            this.descUseAlarm.AutoSize = true;
            this.descUseAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descUseAlarm.Location = new System.Drawing.Point(474, 2);
            this.descUseAlarm.Name = "descUseAlarm";
            this.descUseAlarm.Size = new System.Drawing.Size(196, 38);
            this.descUseAlarm.TabIndex = 10;
            this.descUseAlarm.Text = "@설명";
            // 
            // PanScript
            // 
            this.PanScript.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanScript.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanScript.BorderColorRight = System.Drawing.Color.Empty;
            this.PanScript.BorderColorTop = System.Drawing.Color.Empty;
            this.PanScript.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanScript.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanScript.Controls.Add(this.tableLayoutPanelEx3);
            this.PanScript.Controls.Add(this.TableBtnDBSetting);
            this.PanScript.Controls.Add(this.btnScriptSetting);
            this.PanScript.Controls.Add(this.label2);
            this.PanScript.DoubleBuffering = true;
            this.PanScript.Effect = sydetro.Type.ImageEffect.None;
            this.PanScript.Enabled = false;
            this.PanScript.FocusAble = false;
            this.PanScript.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanScript.HueRotateStep = 5;
            this.PanScript.HueRotateTimer = 100;
            this.PanScript.IgnoreSetFocus = false;
            this.PanScript.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanScript.ImageBack")));
            this.PanScript.ImageBottomPixel = 1;
            this.PanScript.ImageFore = null;
            this.PanScript.ImageLeftMargin = 0;
            this.PanScript.ImageRightPixel = 1;
            this.PanScript.ImageSizeFixed = false;
            this.PanScript.ImageTopMargin = 0;
            this.PanScript.Location = new System.Drawing.Point(3, 43);
            this.PanScript.MouseScroll = false;
            this.PanScript.Name = "PanScript";
            this.PanScript.Padding = new System.Windows.Forms.Padding(1);
            this.PanScript.PrintBackColor = System.Drawing.Color.White;
            this.PanScript.PrintLike = false;
            this.PanScript.RightUnderText = "";
            this.PanScript.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanScript.Size = new System.Drawing.Size(465, 32);
            this.PanScript.TabIndex = 33;
            this.PanScript.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanScript.UseAntialias = false;
            // 
            // tableLayoutPanelEx3
            // 
            this.tableLayoutPanelEx3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx3.ColumnCount = 2;
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx3.Controls.Add(this.btnDeleteScriptSetting, 1, 0);
            this.tableLayoutPanelEx3.Controls.Add(this.btnAddScriptSetting, 0, 0);
            this.tableLayoutPanelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx3.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx3.Location = new System.Drawing.Point(402, 1);
            this.tableLayoutPanelEx3.Name = "tableLayoutPanelEx3";
            this.tableLayoutPanelEx3.RowCount = 1;
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx3.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx3.TabIndex = 5;
            // 
            // btnDeleteScriptSetting
            // 
            this.btnDeleteScriptSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteScriptSetting.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteScriptSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteScriptSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteScriptSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteScriptSetting.Enabled = false;
            this.btnDeleteScriptSetting.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteScriptSetting.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteScriptSetting.Name = "btnDeleteScriptSetting";
            this.btnDeleteScriptSetting.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteScriptSetting.TabIndex = 6;
            this.btnDeleteScriptSetting.TabStop = false;
            this.btnDeleteScriptSetting.Visible = false;
            // 
            // btnAddScriptSetting
            // 
            this.btnAddScriptSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnAddScriptSetting.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddScriptSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddScriptSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddScriptSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddScriptSetting.Location = new System.Drawing.Point(3, 3);
            this.btnAddScriptSetting.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddScriptSetting.Name = "btnAddScriptSetting";
            this.btnAddScriptSetting.Size = new System.Drawing.Size(28, 24);
            this.btnAddScriptSetting.TabIndex = 5;
            this.btnAddScriptSetting.TabStop = false;
            this.btnAddScriptSetting.Visible = false;
            // 
            // TableBtnDBSetting
            // 
            this.TableBtnDBSetting.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnDBSetting.ColumnCount = 19;
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnDBSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBtnDBSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnDBSetting.Location = new System.Drawing.Point(186, 1);
            this.TableBtnDBSetting.Name = "TableBtnDBSetting";
            this.TableBtnDBSetting.RowCount = 1;
            this.TableBtnDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnDBSetting.Size = new System.Drawing.Size(278, 30);
            this.TableBtnDBSetting.TabIndex = 3;
            // 
            // btnScriptSetting
            // 
            this.btnScriptSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnScriptSetting.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnScriptSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnScriptSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScriptSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnScriptSetting.Location = new System.Drawing.Point(151, 1);
            this.btnScriptSetting.Name = "btnScriptSetting";
            this.btnScriptSetting.Padding = new System.Windows.Forms.Padding(5);
            this.btnScriptSetting.Size = new System.Drawing.Size(35, 30);
            this.btnScriptSetting.TabIndex = 0;
            this.btnScriptSetting.TabStop = false;
            this.btnScriptSetting.Click += new System.EventHandler(this.btnScriptSetting_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(150, 30);
            this.label2.TabIndex = 4;
            this.label2.Text = "스크립트 정보";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descScript
            // 
            this.descScript.AutoSize = true;
            this.descScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descScript.Location = new System.Drawing.Point(474, 40);
            this.descScript.Name = "descScript";
            this.descScript.Size = new System.Drawing.Size(196, 38);
            this.descScript.TabIndex = 34;
            this.descScript.Text = "@설명";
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
            this.StructDescription.TabIndex = 14;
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
            this.StructName.Size = new System.Drawing.Size(673, 37);
            this.StructName.TabIndex = 2;
            this.StructName.Text = "@알람 설정 정보 (AlarmSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlAlarmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLAlarm);
            this.Controls.Add(this.tableLayoutPanelEx2);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlAlarmSetting";
            this.Size = new System.Drawing.Size(673, 481);
            this.tableLAlarm.ResumeLayout(false);
            this.tableLAlarm.PerformLayout();
            this.tableLayoutPanelEx2.ResumeLayout(false);
            this.tableLayoutPanelEx2.PerformLayout();
            this.PanScript.ResumeLayout(false);
            this.tableLayoutPanelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteScriptSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddScriptSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScriptSetting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        /// <summary>
        /// Table holding the threshold rows whose visibility ShowAutoItems sets from the alarm
        /// type.
        /// </summary>
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLAlarm;
        private sydetro.Win.Tool.UI.TextBoxEx AlarmDigital_Alarm;
        private System.Windows.Forms.Label descAlarmDigital_Alarm;
        private System.Windows.Forms.Label descAlarmArea_HH;
        private System.Windows.Forms.Label descAlarmArea_HI;
        private System.Windows.Forms.Label descAlarmArea_LO;
        private System.Windows.Forms.Label descAlarmDigital_Warning;
        private System.Windows.Forms.Label descAlarmArea_LL;
        private sydetro.Win.Tool.UI.TextBoxEx AlarmDigital_Warning;
        private sydetro.Win.Tool.UI.TextBoxEx AlarmArea_HH;
        private sydetro.Win.Tool.UI.TextBoxEx AlarmArea_HI;
        private sydetro.Win.Tool.UI.TextBoxEx AlarmArea_LO;
        private sydetro.Win.Tool.UI.TextBoxEx AlarmArea_LL;
        /// <summary>
        /// Combo-select box listing AlarmSettingType codes; its TextChange event drives
        /// RefrehPartInput.
        /// </summary>
        private sydetro.Win.Tool.UI.TextBoxEx UseAlarm;
        private System.Windows.Forms.Label descUseAlarm;
        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx2;
        /// <summary>
        /// Starts disabled in the designer and is enabled only when the Script type is selected,
        /// which gates btnScriptSetting.
        /// </summary>
        private sydetro.Win.Tool.UI.PanelEx PanScript;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx3;
        private System.Windows.Forms.PictureBox btnDeleteScriptSetting;
        private System.Windows.Forms.PictureBox btnAddScriptSetting;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnDBSetting;
        /// <summary>
        /// Its Click handler opens the script dialog on WorkScript.
        /// </summary>
        private System.Windows.Forms.PictureBox btnScriptSetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label descScript;

        #endregion
    }
}
