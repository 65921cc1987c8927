/*
 * Edits one LinkKeyInfo record. LoadData clears the record's change flags, keeps the record and
 * the mode, and lets BDCtlControl switch modes and finish loading. SaveData compares the UKey and
 * Version boxes with the record, collects the differences and can write them back. ReLoadData
 * needs a record from an earlier LoadData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using sydetro.Properties;

namespace sydetro.Base.BigData
{
    public partial class ctlLinkKeyInfo : UserControl
    {
        public bool _HeightFixed = false;
        public bool HeightFixed
        {
            get { return this._HeightFixed; }
        }

        /// <summary>
        /// This class never assigns this public field, so it stays -1 unless outside code sets it.
        /// </summary>
        public int _CalculateHeight = -1;
        public int CalculateHeight
        {
            get 
            {
                return this._CalculateHeight;
            }
        }

        public ToolTip ToolTipControl
        {
            get { return this.toolTip1; }
        }

        public ctlLinkKeyInfo()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            
            InitializeComponent();
        }

        private void ctlRealDataSetting_Load(object sender, EventArgs e)
        {

        }

        public LinkKeyInfo _data = null;
        public LinkKeyInfo data { get { return this._data; } }

        /// <summary>
        /// One list is reused by every SaveData call. It is cleared first, so it only holds the
        /// latest call's differences.
        /// </summary>
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed
        {
            get { return _Changed; }
        }

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode,false);
        }
        
        public void ReLoadData()
        {
            // Passes false for isinit, so a reload never repeats first-load setup.
            if(data != null) LoadData(data, Mode,false);
        }
		
        ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode { get{ return this._Mode; }}
		
        public void LoadData(LinkKeyInfo m_data, ModeText m_Mode, bool isinit)
        {
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            
            BDCtlControl.DataLoadComplete(this);
        }

        /// <summary>
        /// 기본 규칙으로 데이터 변경여부 검사 및 변경된 데이터 입력시에는
        /// 변경된 항목을 반환하면서 사용해도 상관없음
        /// 변경된 항목을 개별적으로 파악하는 경우에는 ApplyData 파라메터를 false로 설정하여 호출하면됨
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();
            
            // An empty box never counts as a change, so clearing the field cannot blank the stored
            // key.
            if (UKey.Text != "" && data.UKey != UKey.Text) 
			{
                Changed.Add("UKey", new ChangedValue("UKey", data.UKey, UKey.Text));
                if(ApplyData) data.UKey = UKey.Text;
            }
            // The comparison uses integers: with a stored 3, the text "3" is no change, while "4"
            // adds an entry with old value 3 and new value "4" as text.
            if (data.Version != Version.Text.ToInteger()) 
			{
                Changed.Add("Version", new ChangedValue("Version", data.Version, Version.Text));
                if(ApplyData) data.Version = Version.Text.ToInteger();
            }
			
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }
    }
}
