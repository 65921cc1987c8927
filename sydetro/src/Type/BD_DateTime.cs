/*
 * Holds the editable settings of a date and time display object. These settings are a graphics
 * layer, display and character formats, a key, the choice of value source, an optional offset with
 * a sign flag, and UTC options. Each property setter follows the same sequence: it returns early
 * when the value is unchanged, asks ChangeObjectDetail whether to record the change, passes the
 * old and new values to SetChanged, and then stores the new value. InitProperty writes the
 * defaults straight into the backing fields and then calls ClearChanged. MakeProperty fills
 * AllProperty, which the two lookup methods scan by normalized field name.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    /// <summary>
    /// EditObject Struct - BD_DateTime
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_DateTime : EditorCommStruct
    {
        #region Public Social (Variable,Class,Struct,Constructor,Operator)
        /// <summary>
        /// 대상 메니저.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public BD_PointBar TargetBar;
        /// <summary>
        /// 사용 값. 
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public string Value = "";
        /// <summary>
        /// 샘플 데이터에서 코딩상 추가 한 값ㅇㅣㄷ.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public bool isSampleData = false;
        #endregion

        #region Private Social  (Variable,Property_Static,Property)
        /// <summary>
        /// Backing fields for the serialized properties. Their initializers match the values
        /// InitProperty writes back, so a new field needs the same default in both places.
        /// </summary>
        private BD_GraphicsLayer _GraphicLayer = null;
        private BD_DateTimeDisplayInfo _DateTimeDisplay = null;
        private BD_CharDisplay _Char = null;
        private BD_Keyinfo _KeyInfo = null;
        /// <summary>
        /// The default source is Key rather than the PC clock, so a fresh object shows key-mapped
        /// data until ValueType is changed.
        /// </summary>
        private BD_DateTimeValueTypes _ValueType = BD_DateTimeValueTypes.Key;
        private bool _UseOffset = false;
        /// <summary>
        /// DateTime.Now is read when each instance is constructed, so two objects made at different
        /// moments start with different offsets. InitProperty reads the clock again in the same
        /// way.
        /// </summary>
        private DateTime _Offset = DateTime.Now;

        /// <summary>
        /// The sign flag is stored apart from Offset and UseOffset, and nothing in this class
        /// combines them. Code that applies the offset has to read all three together.
        /// </summary>
        private bool _isPlus = false;
        private bool _isUTC = false;
        /// <summary>
        /// The default is null, not an empty string, and no setter ties UTCinfo to isUTC. UTCinfo
        /// can therefore still be null while isUTC is true.
        /// </summary>
        private string _UTCinfo = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BD_DateTime()
        {
            // Identifying metadata for this struct type, written into EditorCommStruct members on
            // every construction. In this set of classes the StructID is 670 here, 610 for the
            // number display and 870 for the rotate animation.
            this.StructID = 670;
            this.ProductID = "iasm";
            this.StructVariable = "BD_DateTime";
            this.StructName = "객체-시간표시";
            this.StructDescription = "작화 시간표시 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            // Base-class settings for this type: key-property DB automation, an empty table name,
            // no history and WPF editing mode. This file only sets them and never reads them.
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;
        }

        #endregion

        #region Public Property
        /// <summary>
        /// 그리기 정보를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("기본"),
        Description("그리기 정보를 가지고 있는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            // ProtoMember tags on these properties run from 10 to 100 in steps of ten. They are
            // the protobuf field numbers, so renumbering one sends previously saved data to a
            // different property or drops it.
            get { return _GraphicLayer; }
            set
            {
                // Reference types are compared by identity. Assigning a different object with
                // identical contents still goes through the change path.
                if (!ReferenceEquals(_GraphicLayer, value))
                {
                    // The old value is read for SetChanged before the next statement overwrites
                    // the field. Reversing the two steps would record the new value as both old
                    // and new.
                    if (ChangeObjectDetail((object)_GraphicLayer, (object)value))
                        SetChanged("GraphicLayer", (object)_GraphicLayer, (object)value);

                    // The assignment runs whether or not ChangeObjectDetail returned true. A false
                    // result only skips the change record, never the update.
                    this._GraphicLayer = value;
                }
            }
        }

        /// <summary>
        /// 표시 할 날짜 및 시간 정보 종류를 나타내는 정보 입니다.
        /// </summary>
        [Category("표시"),
        Description("표시 할 날짜 및 시간 정보 종류를 나타내는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(20, IsRequired = true)]
        public BD_DateTimeDisplayInfo DateTimeDisplay
        {
            get { return _DateTimeDisplay; }
            set
            {
                if (!ReferenceEquals(_DateTimeDisplay, value))
                {
                    if (ChangeObjectDetail((object)_DateTimeDisplay, (object)value))
                        SetChanged("DateTimeDisplay", (object)_DateTimeDisplay, (object)value);

                    this._DateTimeDisplay = value;
                }
            }
        }

        /// <summary>
        /// 문자 서식을 나타 내는 정보 입니다.
        /// </summary>
        [Category("서식"),
        Description("문자 서식을 나타 내는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(30, IsRequired = true)]
        public BD_CharDisplay Char
        {
            get { return _Char; }
            set
            {
                if (!ReferenceEquals(_Char, value))
                {
                    if (ChangeObjectDetail((object)_Char, (object)value))
                        SetChanged("Char", (object)_Char, (object)value);

                    this._Char = value;
                }
            }
        }

        /// <summary>
        /// 시간 정보를 표시 할 키 정보 입니다.
        /// </summary>
        [Category("키"),
        Description("시간 정보를 표시 할 키 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(40, IsRequired = true)]
        public BD_Keyinfo KeyInfo
        {
            get { return _KeyInfo; }
            set
            {
                if (!ReferenceEquals(_KeyInfo, value))
                {
                    if (ChangeObjectDetail((object)_KeyInfo, (object)value))
                        SetChanged("KeyInfo", (object)_KeyInfo, (object)value);

                    this._KeyInfo = value;
                }
            }
        }

        /// <summary>
        /// 현재 PC 시간 또는 키에 매핑된 정보의 데이터를 표시 여부를 나타내는 정보 입니다.
        /// </summary>
        [Category("표시"),
        Description("현재 PC 시간 또는 키에 매핑된 정보의 데이터를 표시 여부를 나타내는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(50, IsRequired = true)]
        public BD_DateTimeValueTypes ValueType
        {
            get { return _ValueType; }
            set
            {
                // Enum values are compared with Equals, so selecting the current value again does
                // nothing at all, including no call to ChangeObjectDetail.
                if (!_ValueType.Equals(value))
                {
                    if (ChangeObjectDetail((object)_ValueType, (object)value))
                        SetChanged("ValueType", (object)_ValueType, (object)value);

                    this._ValueType = value;
                }
            }
        }

        /// <summary>
        /// 시간 오프셋 사용 여부
        /// </summary>
        [Category("기본"),
        Description("시간 오프셋 사용 여부"),
        Localizable(true),
        Browsable(true),
        ProtoMember(60, IsRequired = true)]
        public bool UseOffset
        {
            get { return _UseOffset; }
            set
            {
                // Boolean comparison by value: only an actual flip from false to true, or back,
                // reaches the change path.
                if (!_UseOffset.Equals(value))
                {
                    if (ChangeObjectDetail((object)_UseOffset, (object)value))
                        SetChanged("UseOffset", (object)_UseOffset, (object)value);

                    this._UseOffset = value;
                }
            }
        }

        /// <summary>
        /// 시간 오프셋 정보
        /// </summary>
        [Category("기본"),
        Description("시간 오프셋 정보"),
        Localizable(true),
        Browsable(true),
        ProtoMember(70, IsRequired = true)]
        public DateTime Offset
        {
            get { return _Offset; }
            set
            {
                // DateTime.Equals compares ticks and ignores Kind. Replacing a local time with a
                // UTC time of the same ticks is therefore treated as no change and is not stored.
                if (!_Offset.Equals(value))
                {
                    if (ChangeObjectDetail((object)_Offset, (object)value))
                        SetChanged("Offset", (object)_Offset, (object)value);

                    this._Offset = value;
                }
            }
        }

        /// <summary>
        /// 시간 오프셋 +- 체크
        /// </summary>
        [Category("기본"),
        Description("시간 오프셋 +- 체크"),
        Localizable(true),
        Browsable(true),
        ProtoMember(80, IsRequired = true)]
        public bool isPlus
        {
            get { return _isPlus; }
            set
            {
                if (!_isPlus.Equals(value))
                {
                    if (ChangeObjectDetail((object)_isPlus, (object)value))
                        SetChanged("isPlus", (object)_isPlus, (object)value);

                    this._isPlus = value;
                }
            }
        }

        /// <summary>
        /// UTC 표준 시간 사용 여부
        /// </summary>
        [Category("기본"),
        Description("UTC 표준 시간 사용 여부"),
        Localizable(true),
        Browsable(true),
        ProtoMember(90, IsRequired = true)]
        public bool isUTC
        {
            get { return _isUTC; }
            set
            {
                if (!_isUTC.Equals(value))
                {
                    if (ChangeObjectDetail((object)_isUTC, (object)value))
                        SetChanged("isUTC", (object)_isUTC, (object)value);

                    this._isUTC = value;
                }
            }
        }

        /// <summary>
        /// UTC 정보
        /// </summary>
        [Category("기본"),
        Description("UTC 정보"),
        Localizable(true),
        Browsable(true),
        ProtoMember(100, IsRequired = true)]
        public string UTCinfo
        {
            get { return _UTCinfo; }
            set
            {
                // The != operator on strings compares contents, so an equal string in a different
                // instance is ignored. Null and "" count as different, so moving from the null
                // default to "" is recorded.
                if (_UTCinfo != value)
                {
                    if (ChangeObjectDetail((object)_UTCinfo, (object)value))
                        SetChanged("UTCinfo", (object)_UTCinfo, (object)value);

                    this._UTCinfo = value;
                }
            }
        }

        #endregion
        #region Private Method
        /// <summary>
        /// Initialize the properties.
        /// </summary>
        public override void InitProperty()
        {
            // The fields are written directly instead of through the setters, so the reset itself
            // makes no SetChanged calls.
            this._GraphicLayer = null;
            this._DateTimeDisplay = null;
            this._Char = null;
            this._KeyInfo = null;
            this._ValueType = BD_DateTimeValueTypes.Key;
            this._UseOffset = false;
            // Reads the clock again, so each reset gives Offset the current time instead of a
            // constant.
            this._Offset = DateTime.Now;

            this._isPlus = false;
            this._isUTC = false;
            this._UTCinfo = null;


            // Runs only after every field holds its default, so nothing done earlier in this
            // method escapes the clear.
            ClearChanged();
        }
        /// <summary>
        /// Create all properties.
        /// </summary>
        protected override void MakeProperty()
        {
            // AllProperty is built from this type's descriptors. GetPropertyInfo and
            // GetPropertyUnit read AllProperty.Count without a null check, so this must have run
            // before either method is called.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_DateTime));
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Get Property Information
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <returns>TextBoxExSimple</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The query and each Field go through the same ExtensionString.ToTrimLower call, so
            // matching works on the normalized forms of both. The scan is linear and stops at the
            // first hit: if entries 2 and 5 normalize alike, entry 2 is returned.
            propertyName = ExtensionString.ToTrimLower(propertyName);

            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (ExtensionString.ToTrimLower(this.AllProperty[i].Field) == propertyName)
                    return this.AllProperty[i];
            }
            // Null means no entry matched, which includes the case where AllProperty is empty.
            return null;
        }
        /// <summary>
        /// Property Units
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <returns>string</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Uses the same normalization and first-match rule as GetPropertyInfo, but returns the
            // entry's Unit instead of the entry.
            propertyName = ExtensionString.ToTrimLower(propertyName);
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (ExtensionString.ToTrimLower(this.AllProperty[i].Field) == propertyName)
                    return this.AllProperty[i].Unit;
            }
            // An empty string comes back for an unknown name, so callers cannot tell it apart from
            // a property whose Unit is empty.
            return "";
        }

        #endregion
    }
}
