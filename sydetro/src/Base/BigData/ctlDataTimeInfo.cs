/*
 * A user control that shows the four timestamps of a DataTimeInfo object in date-time text boxes
 * and reports which ones the user edited. LoadData stores the object and mode, then passes the
 * control to BDCtlControl for mode switching and load completion. ReLoadData repeats that with the
 * stored values. SaveData parses each box and compares it with the stored object. It records
 * differences in Changed, optionally writes them back, and then notifies BDCtlControl. LoadData
 * must run before SaveData, because SaveData reads data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    public partial class ctlDataTimeInfo : System.Windows.Forms.UserControl
    {
        #region <<< 기본 속성 >>>

        public bool _HeightFixed = false;
        public bool HeightFixed
        {
            get { return _HeightFixed; }
        }

        public int _CalculateHeight = -1;
        public int CalculateHeight
        {
            get { return _CalculateHeight; }
        }

        public DataTimeInfo _data = null;


        public DataTimeInfo data
        {
            get { return _data; }
        }

        /// <summary>
        /// One list is reused by every SaveData call: each call clears and refills it, so a list
        /// returned earlier changes on the next save.
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed
        {
            get { return _Changed; }
        }


        private ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode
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

        #endregion <<< 기본 속성 >>>

        #region <<< 생성자 >>>

        public ctlDataTimeInfo()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            InitializeComponent();
        }

        #endregion <<< 생성자 >>>

        #region << Event : Load >>>

        private void ctlDataTimeInfo_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);

        }

        #endregion << Event : Load >>

        #region <<< Public Method >>>

        /// <summary>
        /// 현재 데이터를 뷰에 재적용한다.
        /// </summary>
        public void ReLoadData()
        {
            // Does nothing until LoadData has stored an object, and reapplies it with isinit
            // false.
            if (data != null)
                LoadData(data, Mode, false);
        }

        /// <summary>
        /// Data 를 Control 에 Load 한다.
        /// </summary>
        /// <param name="m_data"></param>
        /// <param name="m_Mode"></param>
        /// <param name="isinit"></param>
        public void LoadData(DataTimeInfo m_data, ModeText m_Mode, bool isinit)
        {
            // The incoming object is used here before anything is stored, so m_data must not be
            // null.
            m_data.ClearChanged();
            _data = m_data;

            // Mode is stored before the BDCtlControl calls, so anything that reads Mode during
            // them gets the new value.
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
        }

        /// <summary>
        /// UI 에 있는 정보를 Data 객체와 비교하여 변경 내역을 반환한다
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            DateTime timeCreate = TimeCreate.Text.ToDateTime();
            // Gaps under one second are ignored. For example, a stored 12:10:41.600 against text
            // that parses to 12:10:41 differs by 0.6 s, so no change is recorded.
            if (Math.Abs((timeCreate - data.TimeCreate).TotalSeconds) >= 1)
            {
                // SortedList.Add throws on a duplicate key, and the Clear at the top keeps each
                // key to one Add per call.
                Changed.Add("TimeCreate", new ChangedValue("TimeCreate", data.TimeCreate, timeCreate));
                // With ApplyData false the object keeps its old value, and the difference is only
                // reported.
                if (ApplyData) data.TimeCreate = timeCreate;
            }

            DateTime timeRemote = TimeRemote.Text.ToDateTime();
            if (Math.Abs((timeRemote - data.TimeRemote).TotalSeconds) >= 1)
            {
                Changed.Add("TimeRemote", new ChangedValue("TimeRemote", data.TimeRemote, timeRemote));
                if (ApplyData) data.TimeRemote = timeRemote;
            }

            DateTime timeServer = TimeServer.Text.ToDateTime();
            if (Math.Abs((timeServer - data.TimeServer).TotalSeconds) >= 1)
            {
                Changed.Add("TimeServer", new ChangedValue("TimeServer", data.TimeServer, timeServer));
                if (ApplyData) data.TimeServer = timeServer;
            }

            DateTime timeReceive = TimeReceive.Text.ToDateTime();
            if (Math.Abs((timeReceive - data.TimeReceive).TotalSeconds) >= 1)
            {
                Changed.Add("TimeReceive", new ChangedValue("TimeReceive", data.TimeReceive, timeReceive));
                if (ApplyData) data.TimeReceive = timeReceive;
            }

            // Runs only after all four fields are compared, so it receives the complete change
            // list.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }
        #endregion <<< Public Method >>>
    }
}
