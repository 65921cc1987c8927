/*
 * Holds one settings record: a display name, a UseReal flag, a UseDeadBand flag, a list of
 * DeadBandSetting entries and a DataCompressorSetting. The record is marked for both .NET
 * serialization and protobuf-net. Every property setter ignores an equal value; otherwise it asks
 * ChangeObjectDetail whether the change should be logged through SetChanged, and then writes the
 * backing field. The constructor fills the inherited identity fields. InitProperty restores every
 * field to its initializer value and clears the change log. GetPropertyInfo and GetPropertyUnit
 * search AllProperty, which MakeProperty builds from this type.
 */
namespace sydetro.Type {
    using System;
    using System.Collections.Generic;


    [Serializable]
    [ProtoBuf.ProtoContract]
    public class RealDataSetting : HwCommStruct
    {
        #region Property
	/// <summary>
	/// Protobuf tag 10 must stay fixed so that data already stored still deserializes. IsRequired
	/// makes protobuf-net write the value even when it is null or the default.
	/// </summary>
	[System.ComponentModel.Category("기본설정"), System.ComponentModel.Description("실시간Real 세팅 표시명"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(10, IsRequired = true)]
        public string Display
        {
            get { return _Display; }
            set
            {
                // SetChanged receives the old value, so it has to run before the assignment below.
                // When ChangeObjectDetail returns false, the new value is still stored, but no
                // change is logged.
                if (_Display != value)
                {
                    if (ChangeObjectDetail(_Display, value))
                        SetChanged("Display", _Display, value);
                    _Display = value;
                }
            }
        }
	private string _Display = null;

	[System.ComponentModel.Category("기본설정"), System.ComponentModel.Description("True : 실시간Real 세팅 사용, False :  실시간Real 세팅 사용안함"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(20, IsRequired = true)]
        public bool UseReal
        {
            get { return _UseReal; }
            set
            {
                if (_UseReal != value)
                {
                    if (ChangeObjectDetail(_UseReal, value))
                        SetChanged("UseReal", _UseReal, value);
                    _UseReal = value;
                }
            }
        }
	private bool _UseReal = false;

	[System.ComponentModel.Category("DeadBand"), System.ComponentModel.Description("false면 무조건 저장, true면 조건 체크가 모두 True이면 저장"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(30, IsRequired = true)]
        public bool UseDeadBand
        {
            get { return _UseDeadBand; }
            set
            {
                if (_UseDeadBand != value)
                {
                    if (ChangeObjectDetail(_UseDeadBand, value))
                        SetChanged("UseDeadBand", _UseDeadBand, value);
                    _UseDeadBand = value;
                }
            }
        }
	private bool _UseDeadBand = false;

	/// <summary>
	/// List&lt;T&gt; does not overload !=, so this is a reference comparison. Adding or removing
	/// entries in the existing list never reaches SetChanged, and neither does assigning that same
	/// list instance back. Only a different list instance is treated as a change.
	/// </summary>
	[System.ComponentModel.Category("DeadBand"), System.ComponentModel.Description("데드밴드 다중 개수 ( 미사용(전체사용), DeadBand 조합사용(특정조건데이터만"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(40, IsRequired = true)]
        public List<DeadBandSetting> AllBands
        {
            get { return _AllBands; }
            set
            {
                if (_AllBands != value)
                {
                    if (ChangeObjectDetail(_AllBands, value))
                        SetChanged("AllBands", _AllBands, value);
                    _AllBands = value;
                }
            }
        }
	private List<DeadBandSetting> _AllBands = new List<DeadBandSetting>();

	[System.ComponentModel.Category("압축설정"), System.ComponentModel.Description("압축기 옵션 ( 없음, 개수압축, 시간압축) 중 선텍"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(50, IsRequired = true)]
        public DataCompressorSetting Compress
        {
            get { return _Compress; }
            set
            {
                if (_Compress != value)
                {
                    if (ChangeObjectDetail(_Compress, value))
                        SetChanged("Compress", _Compress, value);
                    _Compress = value;
                }
            }
        }
	private DataCompressorSetting _Compress = null;

        #endregion Property

        /// <summary>
        /// This sets only the inherited identity fields. StructID 90 is what tells this type apart
        /// from the other settings types, which use 80 and 70.
        /// </summary>
        public RealDataSetting()
        {
            StructID = 90;
            ProductID = "iasm";
            StructVariable = "RealDataSetting";
            StructName = "실시간 REAL 세팅";
            StructDescription = "실시간 데이터 수집에 대한 옵션을 설정 합니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Writes the backing fields directly instead of going through the setters, so the reset
        /// logs nothing. ClearChanged then empties any change record built up earlier. AllBands
        /// gets a new empty list rather than being cleared, so a caller still holding the old list
        /// keeps its entries.
        /// </summary>
        public override void InitProperty()
        {
	_Display = null;
	_UseReal = false;
	_UseDeadBand = false;
	_AllBands = new List<DeadBandSetting>();
	_Compress = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(RealDataSetting));
        }

        /// <summary>
        /// Both the argument and each Field pass through ToTrimLower, so the match is symmetric.
        /// The scan is linear and returns the first match, so a duplicated Field always resolves to
        /// its earliest entry. Returns null when no entry matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a];
            }
            return null;
        }

        /// <summary>
        /// Uses the same matching as GetPropertyInfo but returns the entry's Unit. An unknown name
        /// gives "" rather than null, so callers can concatenate the result without a check.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a].Unit;
            }
            return "";
        }

	}
}
