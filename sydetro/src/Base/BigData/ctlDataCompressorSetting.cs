/*
 * Edits a DataCompressorSetting through three inputs. LoadData stores the object and mode, passes
 * them to BDCtlControl and fills the compressor choice. SaveData compares each input with the
 * stored object, records every difference in Changed keyed by property name, writes values back
 * only when ApplyData is true, then reports to BDCtlControl. LoadData has to run before SaveData
 * or ReLoadData, since both work on the stored data.
 */
using sydetro.Type;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sydetro.Base.BigData{
    public partial class ctlDataCompressorSetting: UserControl{
        public bool HeightFixed{
            get{
                return _HeightFixed;
            }
        }

        public int CalculateHeight{
            get{
                return _CalculateHeight;
            }
        }

        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;

        public DataCompressorSetting data{
            get{
                return _data;
            }
        }

        public SortedList<string, ChangedValue> Changed{
            get{
                return _Changed;
            }
        }

        public ModeText Mode{
            get{
                return _Mode;
            }
        }

        public DataCompressorSetting _data = null;
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        private ModeText _Mode = ModeText.ViewMode;

        public ctlDataCompressorSetting(){
            this.DoubleBuffered = true;
            this.SetStyle(
                ControlStyles.DoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            InitializeComponent();

            // The choice list is filled before any LoadData, so the integer text written in
            // LoadData has a matching entry to select.
            UseCompressor.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DataCompressor)); // 압축기 사용 여부
        }

        private void ctlDataCompressorSetting_Load(object sender, System.EventArgs e){
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(ModeText mode){
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData(){
            // Re-runs LoadData with the stored object and mode and isinit false; does nothing
            // until LoadData has supplied an object.
            if(data != null) LoadData(data, Mode, false);
        }

        public void LoadData(DataCompressorSetting m_data, ModeText m_Mode, bool isinit){
            // The incoming object's change tracking is cleared before it becomes the stored data.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);

            // The enum is written as its integer text, and SaveData casts that text back, so both
            // sides agree on the integer form.
            UseCompressor.Text = data.UseCompressor.ToInteger().ToString(); // 압축기 사용 여부
        }

        public SortedList<string, ChangedValue> SaveData(bool ApplyData){
            // Cleared on every call, so the result holds only this comparison's differences.
            Changed.Clear();

            // DeadBand 적용 시점 기준
            bool DeadBand = OnlyDeadBand.Text.ToBool();
            if(!data.OnlyDeadBand.Equals(DeadBand)){
                Changed.Add("OnlyDeadBand", new ChangedValue("OnlyDeadBand", data.OnlyDeadBand, DeadBand)); // DeadBand 적용 시점 기준
                if(ApplyData) data.OnlyDeadBand = DeadBand; // DeadBand 적용 시점 기준
            }

            // 압축기 사용 여부
            DataCompressor UseCompressor = DataCompressor.NoCompress;
            // A null text keeps NoCompress; any other text is converted to an integer and cast to
            // the enum.
            if(this.UseCompressor.Text != null){
                UseCompressor = (DataCompressor)this.UseCompressor.Text.ToInteger();
            }

            if(!data.UseCompressor.Equals(UseCompressor)){
                Changed.Add("UseCompressor", new ChangedValue("UseCompressor", data.UseCompressor, UseCompressor)); // 압축기 사용 여부
                if(ApplyData) data.UseCompressor = UseCompressor; // 압축기 사용 여부
            }

            // 간격(초)
            int PerSec = this.PerSec.Text.ToInteger();
            if(!PerSec.Equals(data.PerSec)){
                Changed.Add("PerSec", new ChangedValue("PerSec", data.PerSec, PerSec)); // 간격(초)
                if(ApplyData) data.PerSec = PerSec; // 간격(초)
            }

            // Reported once, after all three fields are compared, with the same ApplyData flag.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }
    }
}
