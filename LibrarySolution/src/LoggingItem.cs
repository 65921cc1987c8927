/*
 * Holds one logging entry's configuration as a serializable record: two nested setting objects,
 * five AddressData device references, an integer index and a nested LoggingItemBackup. Every
 * property setter follows one pattern: it returns early when the new value equals the stored one,
 * calls SetChanged only when ChangeObjectDetail returns true, and then stores the value. The
 * constructor fills in the identity fields inherited from HwCommStruct, InitProperty resets every
 * field to null or zero and then calls ClearChanged, and MakeProperty loads AllProperty for this
 * type.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    /// <summary>
    /// Both Serializable and ProtoContract are applied, so the type can go through .NET
    /// serialization and through protobuf-net; for protobuf only the members marked ProtoMember are
    /// written.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LoggingItem : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// Starts as null, so DefaultSetting is null on a new instance until something assigns it;
        /// InitProperty also puts it back to null.
        /// </summary>
        private LoggingDefaultSetting _DefaultSetting = null;
        /// <summary>
        /// The 1 in ProtoMember is the protobuf field number; the nine properties use 1 to 9 in
        /// order, and renumbering one would make data stored earlier load into the wrong property.
        /// </summary>
        [Category("")]
        [Description("[기본탭] 설정 정보.")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public LoggingDefaultSetting DefaultSetting
        {
            get { return _DefaultSetting; }
            set
            {
                // Assigning the value already held returns here without calling ChangeObjectDetail
                // or SetChanged, so setting the same object again records nothing.
                if (_DefaultSetting != value)
                {
                    // SetChanged runs before the field is written, so _DefaultSetting still holds
                    // the previous object at that point and both old and new values are passed;
                    // when ChangeObjectDetail returns false, the new value is still stored, only
                    // without a SetChanged call.
                    if (ChangeObjectDetail(_DefaultSetting, value)) SetChanged("DefaultSetting", _DefaultSetting, value);
                    _DefaultSetting = value;
                }
            }
        }

        private LoggingCondition _ConditionSetting = null;
        [Category("")]
        [Description("[조건탭] 설정 정보.")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public LoggingCondition ConditionSetting
        {
            get { return _ConditionSetting; }
            set
            {
                if (_ConditionSetting != value)
                {
                    if (ChangeObjectDetail(_ConditionSetting, value)) SetChanged("ConditionSetting", _ConditionSetting, value);
                    _ConditionSetting = value;
                }
            }
        }

        /// <summary>
        /// The five AddressData properties from here to ControlDevice_AreaFull share one type and
        /// one setter pattern and all start null, so only their names and their ProtoMember tags 3
        /// to 7 tell them apart in stored data.
        /// </summary>
        private AddressData _ControlDevice_Progress = null;
        [Category("")]
        [Description("[비트 디바이스] 조건이 만족되어, 로깅 처리를 하고 있는 경우, ON")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public AddressData ControlDevice_Progress
        {
            get { return _ControlDevice_Progress; }
            set
            {
                if (_ControlDevice_Progress != value)
                {
                    if (ChangeObjectDetail(_ControlDevice_Progress, value)) SetChanged("ControlDevice_Progress", _ControlDevice_Progress, value);
                    _ControlDevice_Progress = value;
                }
            }
        }

        private AddressData _ControlDevice_AreaDelete = null;
        [Category("")]
        [Description("[비트 디바이스] 설정된 비트 디비이스가 'ON'되면, 작업영역(버퍼) 삭제.")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public AddressData ControlDevice_AreaDelete
        {
            get { return _ControlDevice_AreaDelete; }
            set
            {
                if (_ControlDevice_AreaDelete != value)
                {
                    if (ChangeObjectDetail(_ControlDevice_AreaDelete, value)) SetChanged("ControlDevice_AreaDelete", _ControlDevice_AreaDelete, value);
                    _ControlDevice_AreaDelete = value;
                }
            }
        }

        private AddressData _ControlDevice_Stop = null;
        [Category("")]
        [Description("[비트 디바이스] 해당 비트 디바이스가 'ON'일 경우, 로깅처리 정지.")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public AddressData ControlDevice_Stop
        {
            get { return _ControlDevice_Stop; }
            set
            {
                if (_ControlDevice_Stop != value)
                {
                    if (ChangeObjectDetail(_ControlDevice_Stop, value)) SetChanged("ControlDevice_Stop", _ControlDevice_Stop, value);
                    _ControlDevice_Stop = value;
                }
            }
        }

        private AddressData _ControlDevice_AreaDeleteComplate = null;
        [Category("")]
        [Description("[비트 디바이스] 작업영역(버퍼)삭제 완료 시, 해당 비트 디바이스 ON")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
        public AddressData ControlDevice_AreaDeleteComplate
        {
            get { return _ControlDevice_AreaDeleteComplate; }
            set
            {
                if (_ControlDevice_AreaDeleteComplate != value)
                {
                    if (ChangeObjectDetail(_ControlDevice_AreaDeleteComplate, value)) SetChanged("ControlDevice_AreaDeleteComplate", _ControlDevice_AreaDeleteComplate, value);
                    _ControlDevice_AreaDeleteComplate = value;
                }
            }
        }

        private AddressData _ControlDevice_AreaFull = null;
        [Category("")]
        [Description("[비트 디바이스] 작업영역(버퍼)가 FULL일 경우, 해당 비트 디바이스이 'ON'")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
        public AddressData ControlDevice_AreaFull
        {
            get { return _ControlDevice_AreaFull; }
            set
            {
                if (_ControlDevice_AreaFull != value)
                {
                    if (ChangeObjectDetail(_ControlDevice_AreaFull, value)) SetChanged("ControlDevice_AreaFull", _ControlDevice_AreaFull, value);
                    _ControlDevice_AreaFull = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other fields this one is a value type, so the setter's != compares numbers:
        /// setting 5 when 5 is stored does nothing, and the default is 0 rather than null.
        /// </summary>
        private int _LoggingIndex = 0;
        /// <summary>
        /// With IsRequired = true, protobuf-net writes this int even when it is 0, instead of
        /// leaving a default value out.
        /// </summary>
        [Category("")]
        [Description("#협의 : 중복 정보. 로깅 기본 정보 (LoggingDefaultSetting)에 포한된 정보")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
        public int LoggingIndex
        {
            get { return _LoggingIndex; }
            set
            {
                if (_LoggingIndex != value)
                {
                    if (ChangeObjectDetail(_LoggingIndex, value)) SetChanged("LoggingIndex", _LoggingIndex, value);
                    _LoggingIndex = value;
                }
            }
        }

        /// <summary>
        /// Holds a nested LoggingItemBackup, which is itself a HwCommStruct with its own fields and
        /// its own setters.
        /// </summary>
        private LoggingItemBackup _BackupSetting = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
        public LoggingItemBackup BackupSetting
        {
            get { return _BackupSetting; }
            set
            {
                if (_BackupSetting != value)
                {
                    if (ChangeObjectDetail(_BackupSetting, value)) SetChanged("BackupSetting", _BackupSetting, value);
                    _BackupSetting = value;
                }
            }
        }

        /// <summary>
        /// Sets the identity fields inherited from HwCommStruct; StructID 43070 differs from the
        /// values the sibling types here use (43071, 43074, 43079, 43080), so each type keeps its
        /// own ID.
        /// </summary>
        public LoggingItem()
        {
            StructID = 43070;    // 구조체 ID 등록
            ProductID = "SmartDesigner";    // 모듈명 등록
            StructVariable = "LoggingItem";
            StructName = "ProjectData - 로깅 - 로깅 항목 정보";
            StructDescription = "1개의 로깅 설정 정보.";
            Version = 1;    // 버전 초기화
			// Every type in these files casts the same value 2 to HwDBAutomation.
			UseDBAutomation = (sydetro.Type.HwDBAutomation)2;
			TableName = "";
			UseHistory = false;   // 변경이력 사용안함(false)

        }


        /// <summary>
        /// Writes the backing fields directly, not through the setters, so the reset itself
        /// triggers no SetChanged calls; ClearChanged comes last so the object ends the reset with
        /// its change state cleared. Nested objects are set to null, not recreated.
        /// </summary>
        public override void InitProperty()
        {
           
            _DefaultSetting = null;
            _ConditionSetting = null;
            _ControlDevice_Progress = null;
            _ControlDevice_AreaDelete = null;
            _ControlDevice_Stop = null;
            _ControlDevice_AreaDeleteComplate = null;
            _ControlDevice_AreaFull = null;
            _LoggingIndex = 0;
            _BackupSetting = null;
            ClearChanged();
        }

        /// <summary>
        /// Passes typeof(LoggingItem) explicitly, so the property information is always this
        /// class's; a copy of this method in another type needs its own type here.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingItem));
        }


    }
}
