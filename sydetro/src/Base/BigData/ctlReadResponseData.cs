/*
 * Shows one ReadResponseData record in the designer's text boxes and radio pair, and turns edits
 * back into per-field changes. LoadData stores the record and mode, lets BDCtlControl apply the
 * mode and finish loading, then sets the success radio buttons. SaveData compares each control
 * with the stored record, fills the shared Changed list keyed by field name, writes values back
 * only when asked, and passes the list to BDCtlControl. LoadData must run before SaveData, because
 * SaveData reads data without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.BigData {
    public partial class ctlReadResponseData : UserControl {
        public bool _HeightFixed = false;
        public bool HeightFixed {
            get { return _HeightFixed; }
        }

        public int _CalculateHeight = -1;
        public int CalculateHeight {
            get { return _CalculateHeight; }
        }

        public ReadResponseData _data = null;
        public ReadResponseData data {
            get { return _data; }
        }

        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed {
            get { return _Changed; }
        }

        ModeText _Mode = Type.ModeText.ViewMode;
        public ModeText Mode {
            get { return _Mode; }
        }

        public ToolTip ToolTipControl {
            get { return toolTip1; }
        }

        public ctlReadResponseData() {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            InitializeComponent();
        }

        private void ctlReadResponseData_Load(object sender, EventArgs e) {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(ModeText mode) {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        /// <summary>
        /// Re-runs LoadData with the stored record and mode and isinit false; before the first load
        /// it does nothing.
        /// </summary>
        public void ReLoadData() {
            if (data != null)
                LoadData(data, Mode, false);
        }

        /// <summary>
        /// m_data must not be null, because ClearChanged is called on it before anything else.
        /// </summary>
        public void LoadData(ReadResponseData m_data, ModeText m_Mode, bool isinit) {
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);

            // Exactly one of the pair is checked here, so a later SaveData reads a definite
            // success value.
            if (data.isSuccess == true) {
                isSuccess_True.Checked = true;
            } else {
                isSuccess_False.Checked = true;
            }
        }

        public SortedList<string, ChangedValue> SaveData(bool ApplyData) {
            // Cleared first because SortedList.Add throws on a key already present; each field key
            // is then added at most once per call.
            Changed.Clear();

            // An empty box does not count as a change, so clearing JobKey or Message never blanks
            // the stored value.
            if (JobKey.Text != "" && data.JobKey != JobKey.Text) {
                Changed.Add("JobKey", new ChangedValue("JobKey", data.JobKey, JobKey.Text));
                if (ApplyData == true)
                    data.JobKey = JobKey.Text;
            }
            // Numeric fields have no empty-text guard: the converted value is compared with the
            // record as it is.
            uint tmp_SimNo = SimNo.Text.ToUInteger();
            if (data.SimNo != tmp_SimNo) {
                Changed.Add("SimNo", new ChangedValue("SimNo", data.SimNo, tmp_SimNo));
                if (ApplyData == true)
                    data.SimNo = tmp_SimNo;
            }
            if (Message.Text != "" && data.Message != Message.Text) {
                Changed.Add("Message", new ChangedValue("Message", data.Message, Message.Text));
                if (ApplyData == true)
                    data.Message = Message.Text;
            }
            int ResultsCount_ = ResultsCount.Text.ToInteger();
            if (data.ResultsCount != ResultsCount_) {
                Changed.Add("ResultsCount", new ChangedValue("ResultsCount", data.ResultsCount, ResultsCount_));
                if (ApplyData == true)
                    data.ResultsCount = ResultsCount_;
            }
            int RecordCount_ = RecordCount.Text.ToInteger();
            if (data.RecordCount != RecordCount_) {
                Changed.Add("RecordCount", new ChangedValue("RecordCount", data.RecordCount, RecordCount_));
                if (ApplyData == true)
                    data.RecordCount = RecordCount_;
            }

            // If neither radio is checked this reads false, so the record's success flag is
            // compared against false.
            bool isSucceess_Value = isSuccess_True.Checked;
            if (data.isSuccess != isSucceess_Value) {
                Changed.Add("isSuccess", new ChangedValue("isSuccess", data.isSuccess, isSucceess_Value));
                if (ApplyData == true)
                    data.isSuccess = isSucceess_Value;
            }

            // Runs after every field has been compared; with ApplyData false the list reports
            // differences while data stays unchanged.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }
    }
}
