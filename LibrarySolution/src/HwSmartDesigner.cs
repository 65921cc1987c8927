/*
 * Defines protobuf-serializable address records: a structure address, a database address, a device
 * address, an AddressData wrapper that holds one of each plus an AddressTargetType selector, and
 * PLCDeviceInfo, which describes one device area of a connected unit. Every class derives from
 * HwCommStruct and fills its identity fields (StructID, ProductID, StructVariable, Version and the
 * DB flags) in its constructor. Each setter skips equal values, asks ChangeObjectDetail whether to
 * record the change, calls SetChanged with the old and new values when it agrees, and then stores
 * the value. InitProperty writes defaults straight into the fields and ends with ClearChanged.
 * MakeProperty fills AllProperty from COMMCODEINFO for the concrete type.
 */
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// TagID 에 의한 주소
    /// </summary> 
    [System.Serializable]
    [ProtoContract]
    public class StructAddress : HwCommStruct
    {
        // 멤버 변수
        private bool _UseTag = false;
        /// <summary>
        /// The backing fields start as empty strings, false and a null array. InitProperty writes
        /// these same values back, so a change to one default must be made in both places or a
        /// reset will no longer match a fresh object.
        /// </summary>
        private string _TagID = "";
        private string _StructName = "";
        /// <summary>
        /// Defaults to null rather than an empty array, so any reader of KeyPropertyValue must
        /// handle null until an array has been assigned.
        /// </summary>
        private string[] _KeyPropertyValue = null;
        private string _PropertyName = "";
        private string _AddressName = "";
        private string _Description = "";

        /// <summary>
        /// 생성자
        /// </summary>
        public StructAddress()
        {
            // Each class in this file sets its own StructID, running 43358 to 43362 in declaration
            // order. StructVariable repeats the class name. Both are written only in the
            // constructor.
            this.StructID = 43358;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "StructAddress";
            this.StructName = "Address Data - 구조체주소(일단대기)";
            this.StructDescription = "";
            this.Version = 1;
            // These base settings are written only here. InitProperty does not touch them, so a
            // data reset keeps the identity and database flags that the constructor set.
            this.UseDBAutomation = HwDBAutomation.None;
            this.TableName = "";
            this.UseHistory = false;

        }

        /// <summary>
        /// Browsable(true) lists the property in a PropertyGrid-style editor, here with empty
        /// category and description text. ProtoMember fixes field number 1 for protobuf-net, and
        /// IsRequired makes it write the value even when it equals the default, so false is still
        /// emitted. Renumbering a member breaks reading data that was saved earlier.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseTag
        {
            get
            {
                return _UseTag;
            }
            set
            {
                // This guard makes assigning the current value a no-op. Neither ChangeObjectDetail
                // nor SetChanged is called, and nothing is recorded.
                if (this._UseTag != value)
                {
                    // ChangeObjectDetail receives the old and new values and decides whether the
                    // change is recorded. Whatever it returns, the next statement still stores the
                    // new value, so a false result only suppresses SetChanged.
                    if (ChangeObjectDetail(this._UseTag, value))
                        SetChanged("UseTag", this._UseTag, value);
                    // The field is written after SetChanged, so during that call the field still
                    // holds the old value passed as its first value argument.
                    this._UseTag = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string TagID
        {
            get
            {
                return _TagID;
            }
            set
            {
                // Strings compare by content here, so assigning "A1" over an equal "A1" built
                // elsewhere records nothing. null and "" are different values, so switching
                // between them is recorded.
                if (this._TagID != value)
                {
                    if (ChangeObjectDetail(this._TagID, value))
                        SetChanged("TagID", this._TagID, value);
                    this._TagID = value;
                }
            }
        }

        /// <summary>
        /// Field number 3 belongs to this class alone. The numbers are assigned per class, and
        /// DBAddress uses 3 for a different member.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public string StructName
        {
            get
            {
                return _StructName;
            }
            set
            {
                if (this._StructName != value)
                {
                    if (ChangeObjectDetail(this._StructName, value))
                        SetChanged("StructName", this._StructName, value);
                    this._StructName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public string[] KeyPropertyValue
        {
            get
            {
                return _KeyPropertyValue;
            }
            set
            {
                // For a string[] property, != compares array references, not contents. Assigning a
                // fresh {"a","b"} over an existing {"a","b"} counts as a change. Editing an
                // element of the array already held bypasses this setter and records nothing.
                if (this._KeyPropertyValue != value)
                {
                    if (ChangeObjectDetail(this._KeyPropertyValue, value))
                        SetChanged("KeyPropertyValue", this._KeyPropertyValue, value);
                    this._KeyPropertyValue = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public string PropertyName
        {
            get
            {
                return _PropertyName;
            }
            set
            {
                // PropertyName, AddressName and Description repeat the same guard, record and
                // store order as TagID, differing only in the name string passed to SetChanged.
                // That string must match the property name for each one.
                if (this._PropertyName != value)
                {
                    if (ChangeObjectDetail(this._PropertyName, value))
                        SetChanged("PropertyName", this._PropertyName, value);
                    this._PropertyName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public string AddressName
        {
            get
            {
                return _AddressName;
            }
            set
            {
                if (this._AddressName != value)
                {
                    if (ChangeObjectDetail(this._AddressName, value))
                        SetChanged("AddressName", this._AddressName, value);
                    this._AddressName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (this._Description != value)
                {
                    if (ChangeObjectDetail(this._Description, value))
                        SetChanged("Description", this._Description, value);
                    this._Description = value;
                }
            }
        }

        #region 비트스트림 연산 및 프로퍼티 초기화


        /// <summary>
        /// 값(데이터) 초기화 한다. (MakeProperty() 가 선행되어 있어야 한다.)
        /// </summary>
        public override void InitProperty()
        {
            // The fields are written directly rather than through the properties, so a reset makes
            // no ChangeObjectDetail or SetChanged calls, however many values actually change.
            _UseTag = false;
            _TagID = "";
            _StructName = "";
            _KeyPropertyValue = null;
            _PropertyName = "";
            _AddressName = "";
            _Description = "";
            // ClearChanged comes last so the object leaves the reset with no recorded changes,
            // including any recorded by earlier setter calls.
            ClearChanged();

        }

        /// <summary>
        /// 프로퍼티 생성 (여러번 수행해도 문제 없어야 함..)
        /// </summary>
        protected override void MakeProperty()
        {
            // AllProperty is replaced on each call, not appended to, which is what lets
            // MakeProperty run repeatedly without side effects. Its contents depend only on the
            // type passed, so each subclass passes its own type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(StructAddress));

        }

        #endregion
    }

    /// <summary>
    /// TagID 에 의한 주소
    /// </summary> 
    [System.Serializable]
    [ProtoContract]
    public class DBAddress : HwCommStruct
    {
        // 멤버 변수
        private bool _UseTag = false;
        /// <summary>
        /// As in StructAddress, these initial values must match what InitProperty writes back.
        /// </summary>
        private string _TagID = "";
        private string _DataBaseName = "";
        private string _TableName = "";
        private string _TargetFieldName = "";
        private string _DateFieldName = "";
        /// <summary>
        /// _KeyProperty and _KeyPropertyValue are two separate arrays. Nothing in this class checks
        /// that they have the same length or line up element by element.
        /// </summary>
        private string[] _KeyProperty = null;
        private string[] _KeyPropertyValue = null;
        private string _AddressName = "";
        private string _Description = "";

        /// <summary>
        /// 생성자
        /// </summary>
        public DBAddress()
        {
            // This class's StructID. The other identity values follow the same pattern as the
            // neighbouring address classes.
            this.StructID = 43359;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "DBAddress";
            this.StructName = "Address Data - DB주소(일단 대기)";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.None;
            this.TableName = "";
            this.UseHistory = false;

        }

        /// <summary>
        /// DBAddress numbers its ten members 1 to 10 in declaration order. Numbers 1 and 2 hold
        /// UseTag and TagID, as in StructAddress. From 3 on, each class puts different members at
        /// the same numbers, so the numbering is per class, not shared.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseTag
        {
            get
            {
                return _UseTag;
            }
            set
            {
                if (this._UseTag != value)
                {
                    if (ChangeObjectDetail(this._UseTag, value))
                        SetChanged("UseTag", this._UseTag, value);
                    this._UseTag = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string TagID
        {
            get
            {
                return _TagID;
            }
            set
            {
                if (this._TagID != value)
                {
                    if (ChangeObjectDetail(this._TagID, value))
                        SetChanged("TagID", this._TagID, value);
                    this._TagID = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public string DataBaseName
        {
            get
            {
                return _DataBaseName;
            }
            set
            {
                // The four name strings (DataBaseName, TableName, TargetFieldName, DateFieldName)
                // are stored as given. No setter trims them, checks them against each other, or
                // rejects null.
                if (this._DataBaseName != value)
                {
                    if (ChangeObjectDetail(this._DataBaseName, value))
                        SetChanged("DataBaseName", this._DataBaseName, value);
                    this._DataBaseName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                if (this._TableName != value)
                {
                    if (ChangeObjectDetail(this._TableName, value))
                        SetChanged("TableName", this._TableName, value);
                    this._TableName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public string TargetFieldName
        {
            get
            {
                return _TargetFieldName;
            }
            set
            {
                if (this._TargetFieldName != value)
                {
                    if (ChangeObjectDetail(this._TargetFieldName, value))
                        SetChanged("TargetFieldName", this._TargetFieldName, value);
                    this._TargetFieldName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public string DateFieldName
        {
            get
            {
                return _DateFieldName;
            }
            set
            {
                if (this._DateFieldName != value)
                {
                    if (ChangeObjectDetail(this._DateFieldName, value))
                        SetChanged("DateFieldName", this._DateFieldName, value);
                    this._DateFieldName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string[] KeyProperty
        {
            get
            {
                return _KeyProperty;
            }
            set
            {
                // This uses the same reference comparison as KeyPropertyValue. Replacing the
                // array, even with equal contents, is recorded, while changing its elements in
                // place is not.
                if (this._KeyProperty != value)
                {
                    if (ChangeObjectDetail(this._KeyProperty, value))
                        SetChanged("KeyProperty", this._KeyProperty, value);
                    this._KeyProperty = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public string[] KeyPropertyValue
        {
            get
            {
                return _KeyPropertyValue;
            }
            set
            {
                if (this._KeyPropertyValue != value)
                {
                    if (ChangeObjectDetail(this._KeyPropertyValue, value))
                        SetChanged("KeyPropertyValue", this._KeyPropertyValue, value);
                    this._KeyPropertyValue = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public string AddressName
        {
            get
            {
                return _AddressName;
            }
            set
            {
                if (this._AddressName != value)
                {
                    if (ChangeObjectDetail(this._AddressName, value))
                        SetChanged("AddressName", this._AddressName, value);
                    this._AddressName = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (this._Description != value)
                {
                    if (ChangeObjectDetail(this._Description, value))
                        SetChanged("Description", this._Description, value);
                    this._Description = value;
                }
            }
        }

        #region 비트스트림 연산 및 프로퍼티 초기화


        /// <summary>
        /// 값(데이터) 초기화 한다. (MakeProperty() 가 선행되어 있어야 한다.)
        /// </summary>
        public override void InitProperty()
        {
            // Both key arrays go back to null, not to empty arrays, matching their field
            // initializers.
            _UseTag = false;
            _TagID = "";
            _DataBaseName = "";
            _TableName = "";
            _TargetFieldName = "";
            _DateFieldName = "";
            _KeyProperty = null;
            _KeyPropertyValue = null;
            _AddressName = "";
            _Description = "";
            // Clearing after the direct writes leaves a reset DBAddress with no pending changes.
            ClearChanged();

        }

        /// <summary>
        /// 프로퍼티 생성 (여러번 수행해도 문제 없어야 함..)
        /// </summary>
        protected override void MakeProperty()
        {
            // Passing DBAddress here gives this class its own property table rather than
            // StructAddress's.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DBAddress));

        }

        #endregion
    }

    /// <summary>
    /// TagID 에 의한 주소
    /// </summary> 
    [System.Serializable]
    [ProtoContract]
    public class DeviceAddress : HwCommStruct
    {
        // 멤버 변수
        private bool _UseTag = false;
        /// <summary>
        /// Here TagID is an int, not a string as in the other two address classes. The numeric
        /// fields have fixed ranges: ChannelNo and DevCode 0 to 255, StationNo -32768 to 32767,
        /// DevAddress 0 to 4294967295.
        /// </summary>
        private int _TagID = 0;
        private byte _ChannelNo = 0;
        private short _StationNo = 0;
        private byte _DevCode = 0;
        private uint _DevAddress = 0;
        private TagDataType _TagType = TagDataType.Default;
        /// <summary>
        /// _TagGroupKey starts at -1 rather than 0, and InitProperty also restores -1, so both
        /// places must change together.
        /// </summary>
        private int _TagGroupKey = -1;

        /// <summary>
        /// 생성자
        /// </summary>
        public DeviceAddress()
        {
            // Identity values for the device address record, following the same pattern as the
            // other classes.
            this.StructID = 43360;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "DeviceAddress";
            this.StructName = "Address Data - 디바이스 주소";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.None;
            this.TableName = "";
            this.UseHistory = false;

        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseTag
        {
            get
            {
                // Unlike the other getters in this file, UseTag and TagID pass their field as an
                // argument to COMMDEFINE.GetPropertyValue, together with the entry from
                // GetProperty, and cast the object that comes back. The cast unboxes, so the
                // result must be a boxed bool, and null or any other boxed type throws. The setter
                // still compares against _UseTag itself, not against what this getter returns.
                return (bool)COMMDEFINE.GetPropertyValue(this, GetProperty("UseTag", false), _UseTag);
            }
            set
            {
                if (this._UseTag != value)
                {
                    if (ChangeObjectDetail(this._UseTag, value))
                        SetChanged("UseTag", this._UseTag, value);
                    this._UseTag = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int TagID
        {
            get
            {
                // The (int) unboxing requires exactly a boxed int. A boxed short or long throws
                // InvalidCastException rather than converting.
                return (int)COMMDEFINE.GetPropertyValue(this, GetProperty("TagID", false), _TagID);
            }
            set
            {
                if (this._TagID != value)
                {
                    if (ChangeObjectDetail(this._TagID, value))
                        SetChanged("TagID", this._TagID, value);
                    this._TagID = value;
                }
            }
        }

        /// <summary>
        /// 채널 번호
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("채널번호 입니다. 타사제품 연동시 인덱스값으로 구분")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public byte ChannelNo
        {
            get
            {
                return _ChannelNo;
            }
            set
            {
                // Bytes compare numerically. Assigning from an int needs an explicit cast, which
                // in an unchecked context keeps only the low 8 bits, so 300 becomes 44 and is
                // stored and recorded as 44.
                if (this._ChannelNo != value)
                {
                    if (ChangeObjectDetail(this._ChannelNo, value))
                        SetChanged("ChannelNo", this._ChannelNo, value);
                    this._ChannelNo = value;
                }
            }
        }

        /// <summary>
        /// 국번
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("모델 마다 국번 설정 범위가 다르다~ 나중에 제공")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public short StationNo
        {
            get
            {
                return _StationNo;
            }
            set
            {
                // StationNo is a signed short. (short)40000 in an unchecked context gives -25536,
                // and the setter stores that value without a range check.
                if (this._StationNo != value)
                {
                    if (ChangeObjectDetail(this._StationNo, value))
                        SetChanged("StationNo", this._StationNo, value);
                    this._StationNo = value;
                }
            }
        }

        /// <summary>
        /// 디바이스ID
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("Device를 구분하는 유일한 ID이다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public byte DevCode
        {
            get
            {
                return _DevCode;
            }
            set
            {
                if (this._DevCode != value)
                {
                    if (ChangeObjectDetail(this._DevCode, value))
                        SetChanged("DevCode", this._DevCode, value);
                    this._DevCode = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public uint DevAddress
        {
            get
            {
                return _DevAddress;
            }
            set
            {
                // A negative int cast to uint wraps: (uint)-1 is 4294967295, and the setter
                // records it like any other address.
                if (this._DevAddress != value)
                {
                    if (ChangeObjectDetail(this._DevAddress, value))
                        SetChanged("DevAddress", this._DevAddress, value);
                    this._DevAddress = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public TagDataType TagType
        {
            get
            {
                return _TagType;
            }
            set
            {
                // Enum values compare by their underlying number, so only switching to a different
                // TagDataType member is recorded.
                if (this._TagType != value)
                {
                    if (ChangeObjectDetail(this._TagType, value))
                        SetChanged("TagType", this._TagType, value);
                    this._TagType = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public int TagGroupKey
        {
            get
            {
                return _TagGroupKey;
            }
            set
            {
                // No range check is made, so -1, 0 and any other int are all accepted and recorded
                // the same way.
                if (this._TagGroupKey != value)
                {
                    if (ChangeObjectDetail(this._TagGroupKey, value))
                        SetChanged("TagGroupKey", this._TagGroupKey, value);
                    this._TagGroupKey = value;
                }
            }
        }

        #region 비트스트림 연산 및 프로퍼티 초기화


        /// <summary>
        /// 값(데이터) 초기화 한다. (MakeProperty() 가 선행되어 있어야 한다.)
        /// </summary>
        public override void InitProperty()
        {
            // _TagType returns to TagDataType.Default and _TagGroupKey to -1, the same defaults as
            // the field initializers, so a reset instance matches a new one.
            _UseTag = false;
            _TagID = 0;
            _ChannelNo = 0;
            _StationNo = 0;
            _DevCode = 0;
            _DevAddress = 0;
            _TagType = TagDataType.Default;
            _TagGroupKey = -1;
            // The reset ends with an empty change record, as in the other classes.
            ClearChanged();

        }

        /// <summary>
        /// 프로퍼티 생성 (여러번 수행해도 문제 없어야 함..)
        /// </summary>
        protected override void MakeProperty()
        {
            // Gives DeviceAddress its own property table, independent of the two other address
            // classes.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceAddress));

        }

        #endregion
    }

    /// <summary>
    /// 주소 데이터 (디바이스, 구조체, DB 주소)
    /// </summary> 
    [System.Serializable]
    [ProtoContract]
    public class AddressData : HwCommStruct
    {
        // 멤버 변수
        private AddressTargetType _AddressType = AddressTargetType.DeviceAddress;
        /// <summary>
        /// The three sub-addresses start null while AddressType starts at DeviceAddress, so a fresh
        /// object names the device kind even though Device itself is still null.
        /// </summary>
        private DeviceAddress _Device = null;
        private StructAddress _Struct = null;
        private DBAddress _DB = null;

        /// <summary>
        /// 생성자
        /// </summary>
        public AddressData()
        {
            // Identity values for the wrapper record.
            this.StructID = 43361;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "AddressData";
            this.StructName = "Address Data - 주소데이터";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.None;
            this.TableName = "";
            this.UseHistory = false;

        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public AddressTargetType AddressType
        {
            get
            {
                return _AddressType;
            }
            set
            {
                // AddressType and the three references are set independently. This setter does not
                // create, clear or check Device, Struct or DB, and their setters do not change
                // AddressType.
                if (this._AddressType != value)
                {
                    if (ChangeObjectDetail(this._AddressType, value))
                        SetChanged("AddressType", this._AddressType, value);
                    this._AddressType = value;
                }
            }
        }

        /// <summary>
        /// 디바이스 주소
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public DeviceAddress Device
        {
            get
            {
                return _Device;
            }
            set
            {
                if (this._Device != value)
                {
                    // ChangeObjectDetail and SetChanged receive the whole DeviceAddress objects.
                    // Later edits made through the sub-object's own properties run that object's
                    // setters and record there, not here.
                    if (ChangeObjectDetail(this._Device, value))
                        SetChanged("Device", this._Device, value);
                    this._Device = value;
                }
            }
        }

        /// <summary>
        /// 구조체 주소
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public StructAddress Struct
        {
            get
            {
                return _Struct;
            }
            set
            {
                if (this._Struct != value)
                {
                    // Assigning null over a held StructAddress passes the guard and is recorded
                    // like any other change.
                    if (ChangeObjectDetail(this._Struct, value))
                        SetChanged("Struct", this._Struct, value);
                    this._Struct = value;
                }
            }
        }

        /// <summary>
        /// DB 주소
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public DBAddress DB
        {
            get
            {
                return _DB;
            }
            set
            {
                if (this._DB != value)
                {
                    // The DB slot follows the same rules. The wrapper stores whatever DBAddress is
                    // given, including null, and leaves its contents untouched.
                    if (ChangeObjectDetail(this._DB, value))
                        SetChanged("DB", this._DB, value);
                    this._DB = value;
                }
            }
        }

        #region 비트스트림 연산 및 프로퍼티 초기화


        /// <summary>
        /// 값(데이터) 초기화 한다. (MakeProperty() 가 선행되어 있어야 한다.)
        /// </summary>
        public override void InitProperty()
        {
            // The reset drops the references to the sub-address objects rather than resetting
            // them, so any of those objects still held elsewhere keeps its values.
            _AddressType = AddressTargetType.DeviceAddress;
            _Device = null;
            _Struct = null;
            _DB = null;
            // Cleared after the direct writes, so swapping out the sub-objects during a reset
            // leaves no recorded change.
            ClearChanged();

        }

        /// <summary>
        /// 프로퍼티 생성 (여러번 수행해도 문제 없어야 함..)
        /// </summary>
        protected override void MakeProperty()
        {
            // Gives AddressData its own property table. The sub-objects build theirs through their
            // own MakeProperty.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AddressData));

        }

        #endregion
    }

    /// <summary>
    /// 접속기기의 디바이스정보(이름, 크기, 엘리먼트,증가치 등등)
    /// </summary> 
    [System.Serializable]
    [ProtoContract]
    public class PLCDeviceInfo : HwCommStruct
    {
        // 멤버 변수
        private byte _devCode = 0;
        /// <summary>
        /// Not all defaults are zero: _devCount starts at 1 and _bUseEdit at true, and strings
        /// start null rather than empty.
        /// </summary>
        private string _devName = null;
        private byte _devCount = 1;
        private bool _bUseEdit = true;
        private bool _bUseBody = false;
        private string _pDescrition = null;
        private byte _elementCount = 0;
        private string _pElementFormat = null;
        /// <summary>
        /// The three list fields start null here, but InitProperty replaces them with new lists, so
        /// whether they are null depends on whether InitProperty has run on this instance.
        /// </summary>
        private HwCommList<uint> _pUniversalRangeStart = null;
        private HwCommList<uint> _pUniversalRangeEnd = null;
        private bool _bUseFirstElementDisplay = false;
        private HwCommList<PlcElementInfo> _pElementInfo = null;

        /// <summary>
        /// 생성자
        /// </summary>
        public PLCDeviceInfo()
        {
            // Unlike the address classes, this one also sets a non-empty StructDescription, while
            // the database and history flags stay as in the other classes.
            this.StructID = 43362;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "PLCDeviceInfo";
            this.StructName = "접속기기 디바이스 정보";
            this.StructDescription = "디바이스명, 주소범위, 엘리멘트 수, 증가치 등.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.None;
            this.TableName = "";
            this.UseHistory = false;

        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public byte devCode
        {
            get
            {
                return _devCode;
            }
            set
            {
                if (this._devCode != value)
                {
                    // devCode is a byte, so 0 to 255. The setter accepts any value without
                    // checking it against other PLCDeviceInfo instances.
                    if (ChangeObjectDetail(this._devCode, value))
                        SetChanged("devCode", this._devCode, value);
                    this._devCode = value;
                }
            }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string devName
        {
            get
            {
                return _devName;
            }
            set
            {
                if (this._devName != value)
                {
                    if (ChangeObjectDetail(this._devName, value))
                        SetChanged("devName", this._devName, value);
                    this._devName = value;
                }
            }
        }

        /// <summary>
        /// devCount
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[기본 디바이스 크기 * n개] 를 한개의 디바이스 크기로 사용할 것인지 설정.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public byte devCount
        {
            get
            {
                return _devCount;
            }
            set
            {
                if (this._devCount != value)
                {
                    // As a byte, devCount ranges from 0 to 255. The default is 1, and nothing here
                    // rejects 0.
                    if (ChangeObjectDetail(this._devCount, value))
                        SetChanged("devCount", this._devCount, value);
                    this._devCount = value;
                }
            }
        }

        /// <summary>
        /// bUseEdit
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("해당 디바이스 에디터에서 사용여부")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool bUseEdit
        {
            get
            {
                return _bUseEdit;
            }
            set
            {
                if (this._bUseEdit != value)
                {
                    if (ChangeObjectDetail(this._bUseEdit, value))
                        SetChanged("bUseEdit", this._bUseEdit, value);
                    this._bUseEdit = value;
                }
            }
        }

        /// <summary>
        /// bUseBody
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("해당 디바이스 본체에서 사용여부")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool bUseBody
        {
            get
            {
                return _bUseBody;
            }
            set
            {
                if (this._bUseBody != value)
                {
                    if (ChangeObjectDetail(this._bUseBody, value))
                        SetChanged("bUseBody", this._bUseBody, value);
                    this._bUseBody = value;
                }
            }
        }

        /// <summary>
        /// pDescrition
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("디바이스 용도에 대한 설명. 에디터의 디바이스 주소 입력창에 표시됨.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public string pDescrition
        {
            get
            {
                return _pDescrition;
            }
            set
            {
                if (this._pDescrition != value)
                {
                    if (ChangeObjectDetail(this._pDescrition, value))
                        SetChanged("pDescrition", this._pDescrition, value);
                    this._pDescrition = value;
                }
            }
        }

        /// <summary>
        /// elementCount
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public byte elementCount
        {
            get
            {
                return _elementCount;
            }
            set
            {
                if (this._elementCount != value)
                {
                    // elementCount is stored independently of pElementInfo. Setting one neither
                    // resizes nor reads the other.
                    if (ChangeObjectDetail(this._elementCount, value))
                        SetChanged("elementCount", this._elementCount, value);
                    this._elementCount = value;
                }
            }
        }

        /// <summary>
        /// pElementFormat
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("엘리멘트 사이의 구분자를 사용하기 위한 용도.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public string pElementFormat
        {
            get
            {
                return _pElementFormat;
            }
            set
            {
                if (this._pElementFormat != value)
                {
                    if (ChangeObjectDetail(this._pElementFormat, value))
                        SetChanged("pElementFormat", this._pElementFormat, value);
                    this._pElementFormat = value;
                }
            }
        }

        /// <summary>
        /// pUniversalRangeStart
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public HwCommList<uint> pUniversalRangeStart
        {
            get
            {
                return _pUniversalRangeStart;
            }
            set
            {
                // Assigning a list stores it as given. The setter does not copy the list or
                // inspect its contents.
                if (this._pUniversalRangeStart != value)
                {
                    if (ChangeObjectDetail(this._pUniversalRangeStart, value))
                        SetChanged("pUniversalRangeStart", this._pUniversalRangeStart, value);
                    this._pUniversalRangeStart = value;
                }
            }
        }

        /// <summary>
        /// pUniversalRangeEnd
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public HwCommList<uint> pUniversalRangeEnd
        {
            get
            {
                return _pUniversalRangeEnd;
            }
            set
            {
                // Start and end are two separate lists. Nothing in this class keeps their counts
                // equal or pairs their entries.
                if (this._pUniversalRangeEnd != value)
                {
                    if (ChangeObjectDetail(this._pUniversalRangeEnd, value))
                        SetChanged("pUniversalRangeEnd", this._pUniversalRangeEnd, value);
                    this._pUniversalRangeEnd = value;
                }
            }
        }

        /// <summary>
        /// bUseFirstElementDisplay
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("2개 이상의 엘리먼트로 구성될 때, 첫번째 엘리먼트의 주소가 표시옵션")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public bool bUseFirstElementDisplay
        {
            get
            {
                return _bUseFirstElementDisplay;
            }
            set
            {
                if (this._bUseFirstElementDisplay != value)
                {
                    if (ChangeObjectDetail(this._bUseFirstElementDisplay, value))
                        SetChanged("bUseFirstElementDisplay", this._bUseFirstElementDisplay, value);
                    this._bUseFirstElementDisplay = value;
                }
            }
        }

        /// <summary>
        /// pElementInfo
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("PLC 엘리먼트 정보 구조체 * elementcount")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public HwCommList<PlcElementInfo> pElementInfo
        {
            get
            {
                return _pElementInfo;
            }
            set
            {
                if (this._pElementInfo != value)
                {
                    // ChangeObjectDetail and SetChanged see the list objects themselves, not their
                    // elements.
                    if (ChangeObjectDetail(this._pElementInfo, value))
                        SetChanged("pElementInfo", this._pElementInfo, value);
                    this._pElementInfo = value;
                }
            }
        }




    #region 비트스트림 연산 및 프로퍼티 초기화


    /// <summary>
    /// 값(데이터) 초기화 한다. (MakeProperty() 가 선행되어 있어야 한다.)
    /// </summary>
    public override void InitProperty()
        {
            // The scalar fields go back to their initializer values, including devCount 1 and
            // bUseEdit true.
            _devCode = 0;
            _devName = null;
            _devCount = 1;
            _bUseEdit = true;
            _bUseBody = false;
            _pDescrition = null;
            _elementCount = 0;
            _pElementFormat = null;
            // Unlike the field initializers, the reset creates new lists and passes this object to
            // each HwCommList constructor.
            _pUniversalRangeStart = new HwCommList<uint>(this);
            // The PropertiChange callback reports edits inside the list under the property name.
            // It passes the list as both the old and new value because the container itself was
            // not replaced. The lambda reads the field when it runs, so it reports whatever list
            // the field holds at that moment.
            _pUniversalRangeStart.PropertiChange = ex => { SetChanged("pUniversalRangeStart", _pUniversalRangeStart, _pUniversalRangeStart); };
            _pUniversalRangeEnd = new HwCommList<uint>(this);
            _pUniversalRangeEnd.PropertiChange = ex => { SetChanged("pUniversalRangeEnd", _pUniversalRangeEnd, _pUniversalRangeEnd); };
            _bUseFirstElementDisplay = false;
            // The element-info list gets the same owner and callback wiring as the two range
            // lists.
            _pElementInfo = new HwCommList<PlcElementInfo>(this);
            _pElementInfo.PropertiChange = ex => { SetChanged("pElementInfo", _pElementInfo, _pElementInfo); };
            // ClearChanged runs after the lists are created and wired, so anything recorded during
            // their setup or before the reset is discarded and the object starts unchanged.
            ClearChanged();
 
        }

        /// <summary>
        /// 프로퍼티 생성 (여러번 수행해도 문제 없어야 함..)
        /// </summary>
        protected override void MakeProperty()
        {
            // AllProperty is rebuilt from the PLCDeviceInfo type alone, so repeated calls give the
            // same table.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(PLCDeviceInfo));

        }

    #endregion 
}

}
