/*
 * Edits a SaveDataSetting record through a form of text boxes and a checkbox, then reports which
 * fields differ from the record. LoadData keeps the record and mode, and hands mode switching and
 * load completion to BDCtlControl. SaveData compares each input with the record, rebuilds the
 * shared Changed list, can write the values back, and then notifies BDCtlControl. SaveData reads
 * the record, so LoadData must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData {
    public partial class ctlSaveDataSetting : UserControl {
        /// <summary>
        /// Sets the painting styles and applies them with UpdateStyles before InitializeComponent
        /// creates the child controls.
        /// </summary>
        public ctlSaveDataSetting() {
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            UpdateStyles();
            InitializeComponent();
        }
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public bool HeightFixed { get { return _HeightFixed; } }
        public int CalculateHeight { get { return _CalculateHeight; } }

        public SaveDataSetting _data = null;
        public SaveDataSetting data { get { return _data; } }

        /// <summary>
        /// Keyed by field name. SaveData clears and refills this same instance on each call, so a
        /// list returned earlier is overwritten by the next call.
        /// </summary>
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();

        public SortedList<string, ChangedValue> Changed {
            get { return _Changed; }
        }
        ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode { 
            get{
                return _Mode;
            }
        }
        public ToolTip ToolTipControl {
            get { return toolTip1; }
        }
        private void ctlSaveDataSetting_Load(object sender, EventArgs e) {

        }
        public void ChangeMode(ModeText mode) {
            BDCtlControl.ChangeMode(this, mode, false);
        }
        /// <summary>
        /// Reloads the current record in the current mode with isinit false. It does nothing until
        /// LoadData has set a record.
        /// </summary>
        public void ReLoadData() {
            if (data != null) LoadData(data, Mode,false);
        }
        public void LoadData(SaveDataSetting m_data, ModeText m_Mode,bool isinit) {
            // Clears the record's own change tracking before it is taken, then passes isinit
            // through to BDCtlControl.
            m_data.ClearChanged();
            this._data = m_data;
            _Mode = m_Mode;
            BDCtlControl.ChangeMode(this, m_Mode,isinit);

            BDCtlControl.DataLoadComplete(this);
        }
        /// <summary>
        /// For example, if the record's Display is "A" and the box holds "B", the key "Display"
        /// gets old "A" and new "B". With ApplyData true the record then takes "B".
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData) {
            _Changed.Clear();

            // A text box left empty is skipped, so clearing a box never records a change.
            if (Display.Text != "" && data.Display != Display.Text) {
                _Changed.Add("Display", new ChangedValue("Display", data.Display, Display.Text));
                if(ApplyData) data.Display = Display.Text;
            }
            // The checkbox has no empty case and is always compared.
            if (!(data.UseSave == UseSave.Checked)) {
                _Changed.Add("UseSave", new ChangedValue("UseSave", data.UseSave, UseSave.Checked));
                if (ApplyData) data.UseSave = UseSave.Checked;
            }
            if (MSSQL_ServerAddr.Text != "" && data.MSSQL_ServerAddr != MSSQL_ServerAddr.Text) {
                _Changed.Add("MSSQL_ServerAddr", new ChangedValue("MSSQL_ServerAddr", data.MSSQL_ServerAddr, MSSQL_ServerAddr.Text));
                if (ApplyData) data.MSSQL_ServerAddr = MSSQL_ServerAddr.Text;
            }
            if (MSSQL_ServerDB.Text != "" && data.MSSQL_ServerDB != MSSQL_ServerDB.Text) {
                _Changed.Add("MSSQL_ServerDB", new ChangedValue("MSSQL_ServerDB", data.MSSQL_ServerDB, MSSQL_ServerDB.Text));
                if (ApplyData) data.MSSQL_ServerDB = MSSQL_ServerDB.Text;
            }
            if (MSSQL_UID.Text != "" && data.MSSQL_UID != MSSQL_UID.Text) {
                _Changed.Add("MSSQL_UID", new ChangedValue("MSSQL_UID", data.MSSQL_UID, MSSQL_UID.Text));
                if (ApplyData) data.MSSQL_UID = MSSQL_UID.Text;
            }
            if (MSSQL_PW.Text != "" && data.MSSQL_PW != MSSQL_PW.Text) {
                _Changed.Add("MSSQL_PW", new ChangedValue("MSSQL_PW", data.MSSQL_PW, MSSQL_PW.Text));
                if (ApplyData) data.MSSQL_PW = MSSQL_PW.Text;
            }

            BDCtlControl.SaveDataComplete(this, _Changed, ApplyData);

            return _Changed;
        }

        private void UseSave_CheckedChanged(object sender, EventArgs e) {
            // Toggles every direct child except StructName, which holds UseSave itself, so the
            // checkbox stays usable to turn the rest back on.
            for (int i = 0; i < Controls.Count; i++) {
                Control c = Controls[i];
                if (!c.Equals(StructName))
                    c.Enabled = UseSave.Checked;
            }
        }
    }
}
