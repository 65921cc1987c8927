/*
 * Binds one SimulationSetting object to a WinForms edit control and reports which of its fields
 * the user changed. LoadData stores the object and mode, hands the control to the shared
 * BDCtlControl routines, then fills the two code-list fields. SaveData compares each input's text
 * with the stored object, records every difference by field name in the Changed list, and writes
 * the new values back only when asked. ReLoadData repeats LoadData with the object and mode
 * already held.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    public partial class ctlSimulationSetting : UserControl
    {
        public bool HeightFixed => _HeightFixed;
        public int CalculateHeight => _CalculateHeight;
        public Type.SimulationSetting data => _data;
        public System.Collections.Generic.SortedList<string, Type.ChangedValue> Changed => _Changed;
        public Type.ModeText Mode => _Mode;
        public ToolTip ToolTipControl => toolTip1;

        //Property를 알아보기 쉽게 하기 위해서 일부러 멤버변수 이름을 _를 붙인다.
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public Type.SimulationSetting _data = null;
        private System.Collections.Generic.SortedList<string, Type.ChangedValue> _Changed = new System.Collections.Generic.SortedList<string, Type.ChangedValue>();
        private Type.ModeText _Mode = Type.ModeText.ViewMode;

        public ctlSimulationSetting()
        {
            // Double buffering and painting only in WM_PAINT are switched on before the child
            // controls are created, to cut redraw flicker.
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            InitializeComponent();

            // Both lists are filled from the code tables of their enum types; their Text holds the
            // enum's integer code, which LoadData writes and SaveData parses back.
            DataDateSelect.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.DataDateType));
            Status.ListData = Type.SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(Type.SimulationStatus));
        }

        private void ctlSimulationSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(Type.ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }
        public void ReLoadData()
        {
            // Does nothing until LoadData has supplied an object; it always passes isinit as
            // false.
            if (data != null) LoadData(data, Mode, false);
        }
        public void LoadData(Type.SimulationSetting m_data, Type.ModeText m_Mode, bool isinit)
        {
            // m_data must not be null, since ClearChanged is called on it before anything else.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);

            // The enums are shown as their integer codes, for example a value of 2 becomes the
            // text "2".
            DataDateSelect.Text = (data.DataDateSelect).ToInteger().ToString();
            Status.Text = (data.Status).ToInteger().ToString();
        }
        public System.Collections.Generic.SortedList<string, Type.ChangedValue> SaveData(bool ApplyData)
        {
            // The same list instance is returned on every call, so clearing it also empties any
            // list a caller kept from an earlier save.
            Changed.Clear();

            // An empty PlantKey box is never counted as a change, so the stored key cannot be
            // blanked from here.
            if (PlantKey.Text != "" && data.PlantKey != PlantKey.Text)
            {
                Changed.Add("PlantKey", new Type.ChangedValue("PlantKey", data.PlantKey, PlantKey.Text));
                if (ApplyData) data.PlantKey = PlantKey.Text;
            }
            {
                int DataGenerator = 0;
                // When the text is null, 0 is compared instead.
                if (this.DataGenerator.Text != null)
                {
                    DataGenerator = (this.DataGenerator.Text).ToInteger();
                }
                if (data.DataGenerator != DataGenerator)
                {
                    Changed.Add("DataGenerator", new Type.ChangedValue("DataGenerator", data.DataGenerator, DataGenerator));
                    if (ApplyData) data.DataGenerator = DataGenerator;
                }
            }
            {
                // GeneratedTime is the fallback when the list text is null.
                Type.DataDateType DataDateSelect = Type.DataDateType.GeneratedTime;
                if (this.DataDateSelect.Text != null)
                {
                    DataDateSelect = (Type.DataDateType)(this.DataDateSelect.Text).ToInteger();
                }
                if (data.DataDateSelect != DataDateSelect)
                {
                    Changed.Add("DataDateSelect", new Type.ChangedValue("DataDateSelect", data.DataDateSelect, DataDateSelect));
                    if (ApplyData) data.DataDateSelect = DataDateSelect;
                }
            }
            {
                DateTime DataStart;
                DataStart = (this.DataStart.Text).ToDateTime();
                // Differences under one second are ignored: 10:00:00.4 against 10:00:00 gives 0.4
                // seconds, so no change is recorded.
                if (Math.Abs((DataStart - data.DataStart).TotalSeconds) >= 1)
                {
                    Changed.Add("DataStart", new Type.ChangedValue("DataStart", data.DataStart, DataStart));
                    if (ApplyData) data.DataStart = DataStart;
                }
            }
            {
                DateTime DateEnd;
                DateEnd = (this.DataEnd.Text).ToDateTime();
                if (Math.Abs((DateEnd - data.DataEnd).TotalSeconds) >= 1)
                {
                    Changed.Add("DateEnd", new Type.ChangedValue("DateEnd", data.DataEnd, DateEnd));
                    if (ApplyData) data.DataEnd = DateEnd;
                }
            }
            {
                // NotStarted is the fallback when the list text is null.
                Type.SimulationStatus Status = Type.SimulationStatus.NotStarted;
                if (this.Status.Text != null)
                {
                    Status = (Type.SimulationStatus)(this.Status.Text).ToInteger();
                }
                if (data.Status != Status)
                {
                    Changed.Add("Status", new Type.ChangedValue("Status", data.Status, Status));
                    if (ApplyData) data.Status = Status;
                }
            }
            {
                double Speed;
                Speed = (this.Speed.Text).ToDouble();
                // Compared exactly, so any parsed difference counts as a change.
                if (Speed != data.Speed)
                {
                    Changed.Add("Speed", new Type.ChangedValue("Speed", data.Speed, Speed));
                    if (ApplyData) data.Speed = Speed;
                }
            }

            // Runs whether or not anything changed; it receives the same list that is returned.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }
    }
}
