/*
 * A WinForms control that shows and edits one BD_SystemLog record. LoadData stores the record and
 * mode, lets BDCtlControl switch the mode and finish the load, then fills the LogType and LinkKeys
 * fields. SaveData reads the fields back, compares each with the stored record and collects each
 * difference into the Changed list under a field name, writing values into the record only when
 * ApplyData is true. SaveData reads data without a null check, so LoadData must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using System.Linq;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    public partial class ctlBD_SystemLog : UserControl
    {
        public ctlBD_SystemLog()
        {
            // Double buffering plus user painting, with a repaint on every resize, keeps redraws
            // from flickering.
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            InitializeComponent();
            // Runs after InitializeComponent because LogType is created there; its choices come
            // from the BD_SystemLogType code list.
            LogType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_SystemLogType));
        }

        #region 멤버필드 선언
        public bool _HeightFixed = false;
        public bool HeightFixed { get { return _HeightFixed; } }

        public int _CalculateHeight = -1;
        public int CalculateHeight { get { return _CalculateHeight; } }

        public BD_SystemLog _data = null;
        public BD_SystemLog data { get { return _data; } }

        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }

        private ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode { get { return _Mode; } }
        #endregion

        public ToolTip ToolTipControl { get { return toolTip1; } }

        private void ctlBD_SystemLog_Load(object sender, EventArgs e)
        {
            #region 로드
            BDCtlControl.UILoadComplete(this);
            #endregion
        }

        #region UI 및 데이터 변경 부분

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Reuses the current record and mode; does nothing before the first LoadData.
            if (data != null) LoadData(data, Mode, false);
        }

        public void LoadData(BD_SystemLog m_data, ModeText m_Mode, bool isinit)
        {
            m_data.ClearChanged();

            _data = m_data;
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            #region 데이터 설정

            BDCtlControl.DataLoadComplete(this);

            // LogType holds the enum's integer value as text, which SaveData parses back with
            // ToInteger.
            LogType.Text = data.LogType.ToInteger().ToString();

            StringBuilder sb = new StringBuilder();
            // Joins the keys with commas and no trailing comma, e.g. ["A","B"] gives "A,B", the
            // same separator SaveData splits on.
            for (int i = 0; i < data.LinkKeys.Count; i++)
            {
                sb.Append(data.LinkKeys[i]);
                if (i < (data.LinkKeys.Count - 1))
                {
                    sb.Append(",");
                }
            }
            LinkKeys.Text = sb.ToString();
            #endregion
        }


        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            #region 변경된 데이터라면 저장( 적용은 폼에서 SaveData를 테이블에 적용 한 뒤에 호출해준다. )
            // Changed is shared and reused, so each call drops the previous call's results.
            Changed.Clear();


            // EventLog is used only when LogType.Text is null.
            BD_SystemLogType VALUE_LogType = BD_SystemLogType.EventLog;
            if (LogType.Text != null) VALUE_LogType = (BD_SystemLogType)LogType.Text.ToInteger();
            if (data.LogType != VALUE_LogType)
            {
                Changed.Add("LogType", new ChangedValue("LogType", data.LogType, VALUE_LogType));
                if (ApplyData) data.LogType = VALUE_LogType;
            }

            string LinkKeysSeprator = ",";
            // Splitting empty text yields one empty element, so LinkKeysStrings[0] always exists.
            string[] LinkKeysStrings = LinkKeys.Text.Split(LinkKeysSeprator);
            HwCommList<string> VALUE_LinkKeys = new HwCommList<string>();
            for (int i = 0; i < LinkKeysStrings.Length; i++)
            {
                VALUE_LinkKeys.Add(LinkKeysStrings[i]);
            }
            // An empty first element counts as no input, so blanking the field never clears the
            // keys; SequenceEqual compares in order, so "B,A" against [A,B] is a change.
            if (LinkKeysStrings[0] != "" && !Enumerable.SequenceEqual(data.LinkKeys, VALUE_LinkKeys))
            {
                Changed.Add("LinkKeys", new ChangedValue("LinkKeys", data.LinkKeys, VALUE_LinkKeys));
                if (ApplyData) data.LinkKeys = VALUE_LinkKeys;
            }
            // Empty text is skipped here and for Message and DevMessage, so those fields can't be
            // cleared from the control.
            if (ValueText.Text != "" && data.ValueText != ValueText.Text)
            {
                Changed.Add("ValueText", new ChangedValue("ValueText", data.ValueText, ValueText.Text));
                if (ApplyData) data.ValueText = ValueText.Text;
            }


            Byte VALUE_AlarmStatus = (Byte)AlarmStatus.Text.ToInteger();
            if (data.AlarmStatus != VALUE_AlarmStatus)
            {
                Changed.Add("AlarmStatus", new ChangedValue("AlarmStatus", data.AlarmStatus, VALUE_AlarmStatus));
                if (ApplyData) data.AlarmStatus = VALUE_AlarmStatus;
            }

            DateTime VALUE_DateEnd = TimeData.Text.ToDateTime();
            TimeSpan TS_VALUE_DateEnd = VALUE_DateEnd - data.TimeData;
            // Differences under one second are ignored, e.g. 12:00:00.4 against 12:00:00 records
            // nothing, so text that drops fractions doesn't look changed; the change is filed
            // under the key DateEnd.
            if (Math.Abs(TS_VALUE_DateEnd.TotalSeconds) >= 1)
            {
                Changed.Add("DateEnd", new ChangedValue("DateEnd", data.TimeData, VALUE_DateEnd));
                if (ApplyData) data.TimeData = VALUE_DateEnd;
            }
            if (Message.Text != "" && data.Message != Message.Text)
            {
                Changed.Add("Message", new ChangedValue("Message", data.Message, Message.Text));
                if (ApplyData) data.Message = Message.Text;
            }
            if (DevMessage.Text != "" && data.DevMessage != DevMessage.Text)
            {
                Changed.Add("DevMessage", new ChangedValue("DevMessage", data.DevMessage, DevMessage.Text));
                if (ApplyData) data.DevMessage = DevMessage.Text;
            }


            // BDCtlControl gets the collected changes and the ApplyData flag after every field has
            // been compared.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            #endregion

            return Changed;
        }
        #endregion

    }
}
