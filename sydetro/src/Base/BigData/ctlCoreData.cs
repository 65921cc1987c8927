/*
 * A WinForms user control that shows one CoreData record and reports what was edited. LoadData
 * stores the record and mode, runs the BDCtlControl mode and load hooks, then fills text boxes
 * with the payload, the generator number and four timestamps. SaveData reads those boxes back,
 * compares each with the stored record, fills the shared Changed list with the differences and can
 * write them into the record. ReLoadData and SaveData both work on the record from the last
 * LoadData call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    public partial class ctlCoreData : UserControl
    {
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public bool HeightFixed
        {
            get { return _HeightFixed; }
        }
        public int CalculateHeight
        {
            get { return _CalculateHeight; }
        }
        public CoreData _data = null;
        public CoreData data
        {
            get { return _data; }
        }
        /// <summary>
        /// Keyed by field name. SaveData clears it first, so each field is added at most once per
        /// call and SortedList.Add never sees a duplicate key.
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed
        {
            get { return _Changed; }
        }
        /// <summary>
        /// Stays ViewMode until the first LoadData call.
        /// </summary>
        private ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode
        {
            get { return _Mode; }
        }

        public ctlCoreData()
        {
            // The double-buffering and user-paint styles are set before InitializeComponent
            // creates the child controls. ResizeRedraw repaints the control whenever it is
            // resized.
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            InitializeComponent();
        }

        private void ctlCoreData_Load(object sender, EventArgs e)
        {
            // 호출케이스 정리
            // ctlCoreData_Load                                 상위객체 LoadData 전에 화면에 열릴경우 호출.
            // LoadData 내부에서 BDCtlControl.UILoadComplete   화면이 닫혀 있다가 새로 열릴 경우
            // LoadData 내부에서 BDCtlControl.DataLoadComplete  화면이 열려 있다가 데이타만 새로 로딩하는경우.
            // 즉, 컨트롤 로딩 후  데이타 로딩 시 BDCtlControl.DataLoadComplete 를 이용하고
            // 데이타 로딩 없이 QuickMenu 에 의해 불려질 경우 BDCtlControl.UILoadComplete이 사용된다.
            BDCtlControl.UILoadComplete(this);
        }
        /// <summary>
        /// 현재 데이타와 모드로 다시 로딩합니다. (이미 데이타는 관련 UI에 로딩되어 있는 상태.)
        /// </summary>
        public void ReLoadData()
        {
            // Does nothing until LoadData has stored a record. It passes isinit as false.
            if (data != null) LoadData(data, Mode, false);
        }

        public void LoadData(CoreData m_data, ModeText m_Mode, bool isinit)
        {
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            // The mode and load hooks run before the boxes below are filled, so at that point the
            // boxes still hold the previous record's text.
            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            // 컨트롤 로딩 후 호출
            BDCtlControl.DataLoadComplete(this);

            // With a null payload the Data box is emptied.
            if (data.Data != null)
            {
                // Uses the platform default encoding. SaveData encodes the box text with the same
                // encoding when it compares.
                Data.Text = Encoding.Default.GetString(data.Data);
            }
            else
            {
                Data.Text = string.Empty;
            }

            DataGenerator.Text = data.DataGenerator.ToString();

            // SaveData parses these strings back with ToDateTime, so the format written here must
            // be one that parser reads.
            TimeData_TimeCreate.Text = data.TimeData.TimeCreate.ToStringDB(false, DataBaseType.MsSql);
            TimeData_TimeReceive.Text = data.TimeData.TimeReceive.ToStringDB(false, DataBaseType.MsSql);
            TimeData_TimeRemote.Text = data.TimeData.TimeRemote.ToStringDB(false, DataBaseType.MsSql);
            TimeData_TimeServer.Text = data.TimeData.TimeServer.ToStringDB(false, DataBaseType.MsSql);
        }
		
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // The list returned by an earlier call is this same instance, so it is emptied here as
            // well.
            Changed.Clear();
            
            // The stored integer is compared with the parsed box text. ChangedValue keeps the old
            // integer next to the raw text string.
            if (data.DataGenerator != DataGenerator.Text.ToInteger())
            {
                Changed.Add("DataGenerator"
                    , new ChangedValue("DataGenerator", data.DataGenerator, DataGenerator.Text));
                // With ApplyData false, the call only reports differences and leaves the record
                // untouched.
                if (ApplyData) data.DataGenerator = DataGenerator.Text.ToInteger();
            }

            // The payload is re-encoded with Encoding.Default for comparison, the same encoding
            // LoadData used to decode it.
            byte[] DataTemp = Encoding.Default.GetBytes(Data.Text);
            // If the record's payload is null, no Data change is recorded, whatever the box holds.
            if (data.Data != null && !data.Data.SequenceEqual(DataTemp))
            {
                Changed.Add("Data"
                    , new ChangedValue("Data", data.Data, DataTemp));
                if (ApplyData) data.Data = DataTemp;
            }

            DateTime TimeDataTimeCreateTemp = TimeData_TimeCreate.Text.ToDateTime();
            // Differences under one second are ignored. For example, a stored 10:00:00.400 against
            // a box value of 10:00:01 differs by 0.6 s and is skipped, while 10:00:02 differs by
            // 1.6 s and is recorded.
            if (Math.Abs((TimeDataTimeCreateTemp - data.TimeData.TimeCreate).TotalSeconds) >= 1)
            {
                Changed.Add("TimeData_TimeCreate"
                    , new ChangedValue("TimeData_TimeCreate", data.TimeData.TimeCreate, TimeDataTimeCreateTemp));
                if (ApplyData) data.TimeData.TimeCreate = TimeDataTimeCreateTemp;
            }

            DateTime TimeDataTimeReceiveTemp = TimeData_TimeReceive.Text.ToDateTime();
            if (Math.Abs((TimeDataTimeReceiveTemp - data.TimeData.TimeReceive).TotalSeconds) >= 1)
            {
                Changed.Add("TimeData_TimeReceive"
                    , new ChangedValue("TimeData_TimeReceive", data.TimeData.TimeReceive, TimeDataTimeReceiveTemp));
                if (ApplyData) data.TimeData.TimeReceive = TimeDataTimeReceiveTemp;
            }

            DateTime TimeDataTimeRemoteTemp = TimeData_TimeRemote.Text.ToDateTime();
            if (Math.Abs((TimeDataTimeRemoteTemp - data.TimeData.TimeRemote).TotalSeconds) >= 1)
            {
                Changed.Add("TimeData_TimeRemote"
                    , new ChangedValue("TimeData_TimeRemote", data.TimeData.TimeRemote, TimeDataTimeRemoteTemp));
                if (ApplyData) data.TimeData.TimeRemote = TimeDataTimeRemoteTemp;
            }

            DateTime TimeDataTimeServerTemp = TimeData_TimeServer.Text.ToDateTime();
            if (Math.Abs((TimeDataTimeServerTemp - data.TimeData.TimeServer).TotalSeconds) >= 1)
            {
                Changed.Add("TimeData_TimeServer"
                    , new ChangedValue("TimeData_TimeServer", data.TimeData.TimeServer, TimeDataTimeServerTemp));
                if (ApplyData) data.TimeData.TimeServer = TimeDataTimeServerTemp;
            }

            // 컨트롤 내용 저장 후 호출
            BDCtlControl.SaveDataComplete(this, _Changed, ApplyData);

            // This is the same list instance that the Changed property exposes.
            return Changed;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
