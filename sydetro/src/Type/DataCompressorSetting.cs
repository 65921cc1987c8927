/*
 * Holds the data compressor settings: whether only deadband-filtered data is considered, which
 * DataCompressor mode is selected, and an integer interval PerSec. Setters skip values equal to
 * the stored one and record real changes through ChangeObjectDetail and SetChanged before storing
 * them. InitProperty restores the defaults without tracking, and the lookups search the
 * AllProperty list that MakeProperty builds.
 */
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class DataCompressorSetting : HwCommStruct
    {
        private bool _OnlyDeadBand = false;
        /// <summary>
        /// NoCompress is the default both here and in InitProperty, so a new or reset instance
        /// carries NoCompress until UseCompressor is set.
        /// </summary>
        private DataCompressor _UseCompressor = DataCompressor.NoCompress;
        /// <summary>
        /// PerSec defaults to 0, and its setter accepts any int, including zero or negative values,
        /// with no validation.
        /// </summary>
        private int _PerSec = 0;

        public DataCompressorSetting() : base()
        {
            StructID = 170;
            ProductID = "iasm";
            StructVariable = "DataCompressorSetting";
            StructName = "데이터 압축기 설정";
            StructDescription = "데이터 압축기 사용여부(DB/Interface에서 사용. 특정 단위초마다 Merge하여 최소/최대/평균 3가지로 갑 압축)";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        [Category("")]
        [Description("true면 DeadBand된 데이터만기준, false면 모두 압축")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public bool OnlyDeadBand
        {
            get { return _OnlyDeadBand; }
            set
            {
                if (_OnlyDeadBand != value)
                {
                    if (ChangeObjectDetail(_OnlyDeadBand, value) == true) SetChanged("OnlyDeadBand", _OnlyDeadBand, value);
                    _OnlyDeadBand = value;
                }
            }
        }

        [Category("")]
        [Description("압축기 사용 여부 선택 ( Enum DataCompressor 사용)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public DataCompressor UseCompressor
        {
            get { return _UseCompressor; }
            set
            {
                // Enum values compare by their underlying number, so assigning the same member
                // again records nothing.
                if (_UseCompressor != value)
                {
                    if (ChangeObjectDetail(_UseCompressor, value) == true) SetChanged("UseCompressor", _UseCompressor, value);
                    _UseCompressor = value;
                }
            }
        }

        [Category("")]
        [Description("데이터 압축 시간 간격 설정")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public int PerSec
        {
            get { return _PerSec; }
            set
            {
                if (_PerSec != value)
                {
                    if (ChangeObjectDetail(_PerSec, value) == true) SetChanged("PerSec", _PerSec, value);
                    _PerSec = value;
                }
            }
        }

        public override void InitProperty()
        {
            // The fields are reset directly, not through the setters, so no change is logged
            // before ClearChanged runs.
            _OnlyDeadBand = false;
            _UseCompressor = DataCompressor.NoCompress;
            _PerSec = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(DataCompressorSetting));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            // Returns the first AllProperty entry whose Field matches after both names pass
            // through ToTrimLower, or null if none match; GetPropertyUnit below does the same
            // search but returns the Unit, or an empty string.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
            }
            return "";
        }

    }
}
