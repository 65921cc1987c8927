/*
 * Holds the default query limits: a maximum data count, which DataDateType decides the date, and a
 * start and end date. Setters store a value only when it differs from the current one, recording
 * it first through ChangeObjectDetail and SetChanged. InitProperty resets all four fields
 * directly, re-reading the clock for the dates, and then calls ClearChanged. The lookups search
 * the AllProperty list that MakeProperty fills from SystemCOMMCODEINFO.
 */
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class DataLimitSetting : HwCommStruct
    {
        private int _LimitDataCount = 0;
        private DataDateType _DateField = DataDateType.GeneratedTime;
        /// <summary>
        /// Both dates come from separate reads of DateTime.Now when the object is built, so a new
        /// range covers roughly the moment of creation and the two values can differ by a few
        /// ticks.
        /// </summary>
        private DateTime _DateStart = DateTime.Now;
        private DateTime _DateEnd = DateTime.Now;

        public DataLimitSetting() : base()
        {
            StructID = 160;
            ProductID = "iasm";
            StructVariable = "DataLimitSetting";
            StructName = "기본 제한 조건 설정";
            StructDescription = "최대 개수나 일자 범위로 기본 제한하는 설정 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// LimitDataCount defaults to 0, and the setter accepts any int, including negatives,
        /// without a range check.
        /// </summary>
        [Category("")]
        [Description("최대 데이터 개수 표시")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public int LimitDataCount
        {
            get { return _LimitDataCount; }
            set
            {
                if (_LimitDataCount != value)
                {
                    if (ChangeObjectDetail(_LimitDataCount, value) == true) SetChanged("LimitDataCount", _LimitDataCount, value);
                    _LimitDataCount = value;
                }
            }
        }

        [Category("")]
        [Description("일자를 정한는 기준을 선택 (DataTateType Enum 사용)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(25, IsRequired = true)]
        public DataDateType DateField
        {
            get { return _DateField; }
            set
            {
                if (_DateField != value)
                {
                    if (ChangeObjectDetail(_DateField, value) == true) SetChanged("DateField", _DateField, value);
                    _DateField = value;
                }
            }
        }

        [Category("")]
        [Description("시작일자 표시")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public DateTime DateStart
        {
            get { return _DateStart; }
            set
            {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // (local versus UTC) counts as unchanged and is not stored.
                if (_DateStart != value)
                {
                    if (ChangeObjectDetail(_DateStart, value) == true) SetChanged("DateStart", _DateStart, value);
                    _DateStart = value;
                }
            }
        }

        [Category("")]
        [Description("종료일자 표시")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public DateTime DateEnd
        {
            get { return _DateEnd; }
            set
            {
                if (_DateEnd != value)
                {
                    if (ChangeObjectDetail(_DateEnd, value) == true) SetChanged("DateEnd", _DateEnd, value);
                    _DateEnd = value;
                }
            }
        }

        public override void InitProperty()
        {
            _LimitDataCount = 0;
            _DateField = DataDateType.GeneratedTime;
            // DateTime.Now is read again here, so a reset moves both dates to the time of the
            // reset rather than back to the construction time.
            _DateStart = DateTime.Now;
            _DateEnd = DateTime.Now;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(DataLimitSetting));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            // Compares the normalized argument with each entry's Field normalized by the same
            // ToTrimLower and returns the first match, or null when none matches.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            // Same search as GetPropertyInfo, but returns the matching entry's Unit, or an empty
            // string for an unknown name.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
            }
            return "";
        }

    }
}
