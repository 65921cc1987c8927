/*
 * Defines a watch configuration in two parts. WatchSetting pairs one WatchEnterSetting, which
 * describes when a watch is entered, with a list of WatchRunSetting entries for what runs
 * afterwards. WatchEnterSetting gathers the entry options: use mode, entry kind, a time value, a
 * related key, a script, a rule-engine group, a value checker and an alarm value. Both classes
 * follow the same pattern: setters skip equal values, record real changes through
 * ChangeObjectDetail and SetChanged, and then store them. InitProperty resets fields directly and
 * then calls ClearChanged, and name lookups search the AllProperty list that MakeProperty fills.
 */
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class WatchSetting : HwCommStruct
    {
        /// <summary>
        /// Enter starts as null and InitProperty keeps it null, so any code reading through Enter
        /// must handle a missing entry setting.
        /// </summary>
        private WatchEnterSetting _Enter = null;
        /// <summary>
        /// Run is null at construction; InitProperty replaces it with an empty list that reports
        /// its own changes.
        /// </summary>
        private HwCommList<WatchRunSetting> _Run = null;

        public WatchSetting() : base()
        {
            StructID = 215;
            ProductID = "iasm";
            StructVariable = "WatchSetting";
            StructName = "WatchDog설정";
            StructDescription = "특정조건일때 특정 작업을 수행하기 위한 설정";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        [Category("")]
        [Description("WatchDog 진입 조건에 대한 설정 구조체")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public WatchEnterSetting Enter
        {
            get { return _Enter; }
            set
            {
                if (_Enter != value)
                {
                    if (ChangeObjectDetail(_Enter, value) == true) SetChanged("Enter", _Enter, value);
                    _Enter = value;
                }
            }
        }

        [Category("")]
        [Description("WatchDog 진입후 실행에 대한 설정 구조체")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public HwCommList<WatchRunSetting> Run
        {
            get { return _Run; }
            set
            {
                // Assigning a list here replaces _Run but attaches no PropertiChange handler; only
                // the list created in InitProperty reports item changes back as a Run change.
                if (_Run != value)
                {
                    if (ChangeObjectDetail(_Run, value) == true) SetChanged("Run", _Run, value);
                    _Run = value;
                }
            }
        }

        public override void InitProperty()
        {
            _Enter = null;
            // A new empty list is created on every reset, so this object drops any previously held
            // list along with its handler.
            _Run = new HwCommList<WatchRunSetting>();
            // When the list raises PropertiChange, the lambda records a Run change with the same
            // list as both old and new value, so Run is marked changed even though the reference
            // stays the same; the lambda reads _Run when it fires, not when it is attached.
            _Run.PropertiChange = (ex) =>
            {
                SetChanged("Run", _Run, _Run);
            };
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(WatchSetting));
        }

        /// <summary>
        /// Returns the first AllProperty entry whose Field equals the argument after both pass
        /// through ToTrimLower, or null if none match; GetPropertyUnit below returns that entry's
        /// Unit, or an empty string.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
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


namespace sydetro.Type
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class WatchEnterSetting : HwCommStruct
    {
        /// <summary>
        /// These defaults, NotUse with EnterFlag TimeSec and every option value null or zero, are
        /// exactly what InitProperty restores.
        /// </summary>
        private WatchUse _UseWatchDog = WatchUse.NotUse;
        private WatchEnter _EnterFlag = WatchEnter.TimeSec;
        private int _TimeValue = 0;
        private String _RelateKey = null;
        private ScriptSetting _Script = null;
        private RuleEngineGroup _RuleEngine = null;
        private WatchValueChecker _ValueChecker = null;
        /// <summary>
        /// AlarmValue is a UInt16, so it holds 0 to 65535, and callers must narrow larger numbers
        /// before assigning.
        /// </summary>
        private UInt16 _AlarmValue = 0;

        public WatchEnterSetting() : base()
        {
            StructID = 216;
            ProductID = "iasm";
            StructVariable = "WatchEnterSetting";
            StructName = "WatchDog진입설정";
            StructDescription = "WatchDog에 대한 진입 환경을 설정합니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        [Category("기본조건")]
        [Description("사용여부와 종류(KeyBase/Global)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public WatchUse UseWatchDog
        {
            get { return _UseWatchDog; }
            set
            {
                if (_UseWatchDog != value)
                {
                    if (ChangeObjectDetail(_UseWatchDog, value) == true) SetChanged("UseWatchDog", _UseWatchDog, value);
                    _UseWatchDog = value;
                }
            }
        }

        [Category("기본조건")]
        [Description("진입의 조건 (BitFlag 중첩)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public WatchEnter EnterFlag
        {
            get { return _EnterFlag; }
            set
            {
                // EnterFlag is compared and stored as a whole value, and nothing in this class
                // checks that the option field matching the chosen entry kind, such as Script or
                // RuleEngine, is set.
                if (_EnterFlag != value)
                {
                    if (ChangeObjectDetail(_EnterFlag, value) == true) SetChanged("EnterFlag", _EnterFlag, value);
                    _EnterFlag = value;
                }
            }
        }

        [Category("설정값")]
        [Description("시간 종류일때 설정값.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public int TimeValue
        {
            get { return _TimeValue; }
            set
            {
                // TimeValue accepts any int, including zero and negatives, with no range check.
                if (_TimeValue != value)
                {
                    if (ChangeObjectDetail(_TimeValue, value) == true) SetChanged("TimeValue", _TimeValue, value);
                    _TimeValue = value;
                }
            }
        }

        [Category("설정값")]
        [Description("값변경/비교/알람시 키값.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public String RelateKey
        {
            get { return _RelateKey; }
            set
            {
                if (_RelateKey != value)
                {
                    if (ChangeObjectDetail(_RelateKey, value) == true) SetChanged("RelateKey", _RelateKey, value);
                    _RelateKey = value;
                }
            }
        }

        [Category("설정값")]
        [Description("진입이 스크립트일때 스크립트 정보.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(50, IsRequired = true)]
        public ScriptSetting Script
        {
            get { return _Script; }
            set
            {
                if (_Script != value)
                {
                    if (ChangeObjectDetail(_Script, value) == true) SetChanged("Script", _Script, value);
                    _Script = value;
                }
            }
        }

        [Category("설정값")]
        [Description("진입이 룰엔진일때 루트 그룹 정보.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(60, IsRequired = true)]
        public RuleEngineGroup RuleEngine
        {
            get { return _RuleEngine; }
            set
            {
                if (_RuleEngine != value)
                {
                    if (ChangeObjectDetail(_RuleEngine, value) == true) SetChanged("RuleEngine", _RuleEngine, value);
                    _RuleEngine = value;
                }
            }
        }

        [Category("설정값")]
        [Description("값에 의한 종류일때 상세 분류.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(70, IsRequired = true)]
        public WatchValueChecker ValueChecker
        {
            get { return _ValueChecker; }
            set
            {
                // ValueChecker is a class, so the setter keeps the caller's instance itself, and
                // later edits made through another reference to it are shared with this setting.
                if (_ValueChecker != value)
                {
                    if (ChangeObjectDetail(_ValueChecker, value) == true) SetChanged("ValueChecker", _ValueChecker, value);
                    _ValueChecker = value;
                }
            }
        }

        [Category("설정값")]
        [Description("Alarm진입일때 대상 알람의 값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(80, IsRequired = true)]
        public UInt16 AlarmValue
        {
            get { return _AlarmValue; }
            set
            {
                if (_AlarmValue != value)
                {
                    if (ChangeObjectDetail(_AlarmValue, value) == true) SetChanged("AlarmValue", _AlarmValue, value);
                    _AlarmValue = value;
                }
            }
        }

        public override void InitProperty()
        {
            // All eight fields are written directly, not through the setters, so the reset logs
            // nothing before ClearChanged.
            _UseWatchDog = WatchUse.NotUse;
            _EnterFlag = WatchEnter.TimeSec;
            _TimeValue = 0;
            _RelateKey = null;
            _Script = null;
            _RuleEngine = null;
            _ValueChecker = null;
            _AlarmValue = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(WatchEnterSetting));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            // Same normalized search as GetPropertyInfo, but returns the Unit of the first match,
            // or an empty string when the name is unknown.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
            }
            return "";
        }

    }
}
