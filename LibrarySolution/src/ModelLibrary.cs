/*
 * Defines protobuf-serializable data structs that derive from HwCommStruct: a device-information
 * structure and a one-byte result holder, a PLC name and key pair, a three-level nesting of
 * VersionRoot, VersionParent and VersionTest, and ProjectData, which gathers a project's settings,
 * lists and sub-structures. Every class follows one pattern. The parameterless constructor fills
 * base metadata such as StructID and ProductID, InitProperty resets the fields and calls
 * ClearChanged last, and MakeProperty loads AllProperty from COMMCODEINFO for its own type. Apart
 * from Comm_Sw_WriteDeviceInfo and Comm_HW_WriteDeviceInfoResponse, each setter calls SetChanged
 * only when ChangeObjectDetail returns true, and does so before storing the new value. List fields
 * are HwCommList instances created with the owning struct and wired through PropertiChange, so the
 * list's notifications are reported as a change of the owning property.
 */
using sydetro.Base;
using sydetro.Security;
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{ 
    /// <summary>
    /// ProtoMember numbers 1 to 9 fix the wire tags of the nine fields, so renumbering or reusing
    /// one breaks reading data written with the old tags. IsRequired = true makes protobuf-net
    /// write each member even when it holds its default value, such as false or 0.
    /// </summary>
    [Serializable, ProtoContract]
    public class Comm_Sw_WriteDeviceInfo : HwCommStruct
    {
        #region Private member variable

        /// <summary>
        /// The backing fields start at null, false or 0. InitProperty puts them back to the same
        /// values, except _PcTimeSetting, which it replaces with a new list owned by this struct.
        /// </summary>
        private string _Password = null;
        private bool _BufferOnOnff = false;
        private bool _DeviceConErrorNotify = false;
        private UInt32 _BacklightOffTime = 0;
        private string _MachineName = null;
        private bool _PcTimeSettingFlag = false;
        /// <summary>
        /// Stays null until InitProperty creates a list or a caller assigns one, so readers must
        /// handle null before either has happened.
        /// </summary>
        private HwCommList<ushort> _PcTimeSetting = null;
        private bool _PasswordSettingFlag = false;
        private string _PasswordSetting = null;

        #endregion

        #region Public property

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string Password
        {
            get
            {
                return _Password;
            }
            // Unlike the setters in PLCData, the Version classes and ProjectData, the setters of
            // this class store the value without calling ChangeObjectDetail or SetChanged, so
            // assigning a property records no change. The inequality test only skips redundant
            // writes; for strings it compares contents, so an equal string from another source
            // counts as no change.
            set
            {
                if (_Password != value)
                {
                    _Password = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public bool BufferOnOnff
        {
            get
            {
                return _BufferOnOnff;
            }
            set
            {
                if (_BufferOnOnff != value)
                {
                    _BufferOnOnff = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool DeviceConErrorNotify
        {
            get
            {
                return _DeviceConErrorNotify;
            }
            set
            {
                if (_DeviceConErrorNotify != value)
                {
                    _DeviceConErrorNotify = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public UInt32 BacklightOffTime
        {
            get
            {
                return _BacklightOffTime;
            }
            set
            {
                if (_BacklightOffTime != value)
                {
                    _BacklightOffTime = value;
                }
            }
        }

        /// <summary>
        /// SW상에서 최대 길이 32Byte로 제한(문자열 부분만)
        /// </summary>
        [Category(""), Description("SW상에서 최대 길이 32Byte로 제한(문자열 부분만)")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public string MachineName
        {
            get
            {
                return _MachineName;
            }
            // Nothing here checks the 32-byte limit named in the summary. A longer string is
            // stored and serialized as given, so any limit is applied outside this property.
            set
            {
                if (_MachineName != value)
                {
                    _MachineName = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool PcTimeSettingFlag
        {
            get
            {
                return _PcTimeSettingFlag;
            }
            set
            {
                if (_PcTimeSettingFlag != value)
                {
                    _PcTimeSettingFlag = value;
                }
            }
        }

        /// <summary>
        /// Replacing the list through this setter does not attach the PropertiChange handler that
        /// InitProperty puts on the list it creates. Changes made inside a list assigned here are
        /// therefore not reported by this class.
        /// </summary>
        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public HwCommList<ushort> PcTimeSetting
        {
            get
            {
                return _PcTimeSetting;
            }
            set
            {
                if (_PcTimeSetting != value)
                {
                    _PcTimeSetting = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public bool PasswordSettingFlag
        {
            get
            {
                return _PasswordSettingFlag;
            }
            set
            {
                if (_PasswordSettingFlag != value)
                {
                    _PasswordSettingFlag = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public string PasswordSetting
        {
            get
            {
                return _PasswordSetting;
            }
            set
            {
                if (_PasswordSetting != value)
                {
                    _PasswordSetting = value;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Fills the base metadata for this struct: a StructID that differs from every other class
        /// here, the ProductID and name strings, version 1, and the database options
        /// (UseNotForeignKeys, an empty table name, no history). It leaves the fields at their
        /// initializer values and does not call InitProperty itself.
        /// </summary>
        public Comm_Sw_WriteDeviceInfo()
        {
            this.StructID = 7011;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_Sw_WriteDeviceInfo";
            this.StructName = "Comm_Sw_WriteDeviceInfo";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.UseNotForeignKeys;
            this.TableName = "";
            this.UseHistory = false;
        }
        
        /// <summary>
        /// 전체 변수 생성자
        /// </summary>
        public Comm_Sw_WriteDeviceInfo(string m_Password,bool m_BufferOnOnff,bool m_DeviceConErrorNotify,UInt32 m_BacklightOffTime,string m_MachineName,bool m_PcTimeSettingFlag,HwCommList<ushort> m_PcTimeSetting,bool m_PasswordSettingFlag,string m_PasswordSetting)
        {
            // This constructor sets only StructID, ProductID, StructName, StructDescription and
            // Version. It leaves StructVariable, UseDBAutomation, TableName and UseHistory at
            // whatever the base class gives them, unlike the parameterless one. The arguments go
            // straight into the backing fields, bypassing the setters, and m_PcTimeSetting is
            // stored exactly as passed, with no PropertiChange handler attached.
            this.StructID = 7011;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_Sw_WriteDeviceInfo";
            this.StructDescription = "";
            this.Version = 1;
            _Password = m_Password;
            _BufferOnOnff = m_BufferOnOnff;
            _DeviceConErrorNotify = m_DeviceConErrorNotify;
            _BacklightOffTime = m_BacklightOffTime;
            _MachineName = m_MachineName;
            _PcTimeSettingFlag = m_PcTimeSettingFlag;
            _PcTimeSetting = m_PcTimeSetting;
            _PasswordSettingFlag = m_PasswordSettingFlag;
            _PasswordSetting = m_PasswordSetting;
        }
        #endregion

        /// <summary>
        /// Resets all nine fields directly, without going through the setters, then calls
        /// ClearChanged. As a result the struct reports no pending change afterwards, whatever had
        /// been recorded before the call.
        /// </summary>
        public override void InitProperty()
        {
            _Password = null;
            _BufferOnOnff = false;
            _DeviceConErrorNotify = false;
            _BacklightOffTime = 0;
            _MachineName = null;
            _PcTimeSettingFlag = false;
            // The list is created with this struct as its owner, and its delegate reports any list
            // notification as a change of PcTimeSetting. The same list is passed as both old and
            // new value because only its contents change, not the reference. The delegate reads
            // _PcTimeSetting when it runs, so it names whatever list the field holds at that
            // moment.
            _PcTimeSetting = new HwCommList<ushort>(this);
            _PcTimeSetting.PropertiChange = delegate(Object ex)
            {
                SetChanged("PcTimeSetting", _PcTimeSetting, _PcTimeSetting);
            };
            _PasswordSettingFlag = false;
            _PasswordSetting = null;
            ClearChanged();
        }

        /// <summary>
        /// Loads AllProperty for this exact type. When this pattern is copied to another struct,
        /// the typeof argument must name that struct, or AllProperty will describe the wrong class.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_Sw_WriteDeviceInfo));
        }
    }
    /// <summary>
    /// Holds a single byte Result under ProtoMember 1. Its setter, like those of
    /// Comm_Sw_WriteDeviceInfo, stores the value without recording a change.
    /// </summary>
    [Serializable, ProtoContract]
    public class Comm_HW_WriteDeviceInfoResponse : HwCommStruct
    {
        #region Private member variable

        private byte _Result = 0;

        #endregion

        #region Public property

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public byte Result
        {
            get
            {
                return _Result;
            }
            set
            {
                if (_Result != value)
                {
                    _Result = value;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Uses StructID 7012 with the same ProductID and database options as
        /// Comm_Sw_WriteDeviceInfo.
        /// </summary>
        public Comm_HW_WriteDeviceInfoResponse()
        {
            this.StructID = 7012;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "Comm_HW_WriteDeviceInfoResponse";
            this.StructName = "Comm_HW_WriteDeviceInfoResponse";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.UseNotForeignKeys;
            this.TableName = "";
            this.UseHistory = false;
        }
        
        /// <summary>
        /// 전체 변수 생성자
        /// </summary>
        public Comm_HW_WriteDeviceInfoResponse(byte m_Result)
        {
            // As in Comm_Sw_WriteDeviceInfo, this constructor leaves StructVariable,
            // UseDBAutomation, TableName and UseHistory unset and writes m_Result straight into
            // the field.
            this.StructID = 7012;
            this.ProductID = "SmartDesigner";
            this.StructName = "Comm_HW_WriteDeviceInfoResponse";
            this.StructDescription = "";
            this.Version = 1;
            _Result = m_Result;
        }
        #endregion

        public override void InitProperty()
        {
            _Result = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_HW_WriteDeviceInfoResponse));
        }
    }
    /// <summary>
    /// Pairs a name with an integer key. ProjectData keeps a list of these in AllPLCData, which is
    /// why it is a separate struct with its own StructID.
    /// </summary>
    [Serializable, ProtoContract]
    public class PLCData : HwCommStruct
    {
        #region Private member variable

        private string _PlcName = null;
        private int _PlcKey = 0;

        #endregion

        #region Public property

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string PlcName
        {
            get
            {
                return _PlcName;
            }
            set
            {
                if (_PlcName != value)
                {
                    // ChangeObjectDetail compares the stored and incoming values. Only if it
                    // returns true is SetChanged called with the property name, the old value
                    // still in _PlcName, and the new value. SetChanged must run before the
                    // assignment, because afterwards the field holds the new value and both
                    // arguments would be the same. Example: with _PlcName "A", assigning "B"
                    // passes the != test, and SetChanged receives ("PlcName", "A", "B") before
                    // _PlcName becomes "B". The name string must match the property, or the change
                    // is reported under the wrong name.
                    if (ChangeObjectDetail(_PlcName, value)) SetChanged("PlcName", _PlcName, value);
                    _PlcName = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int PlcKey
        {
            get
            {
                return _PlcKey;
            }
            set
            {
                if (_PlcKey != value)
                {
                    // Same pattern for the key. Setting 5 over 0 records ("PlcKey", 0, 5),
                    // provided ChangeObjectDetail agrees; setting 5 again fails the != test and
                    // records nothing.
                    if (ChangeObjectDetail(_PlcKey, value)) SetChanged("PlcKey", _PlcKey, value);
                    _PlcKey = value;
                }
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// StructName here differs from StructVariable, unlike most structs here, where both hold
        /// the class name. PLCData has no all-fields constructor, so instances are filled through
        /// the tracked setters.
        /// </summary>
        public PLCData()
        {
            this.StructID = 8000;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "PLCData";
            this.StructName = "PLC 데이터 구조체";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.UseNotForeignKeys;
            this.TableName = "";
            this.UseHistory = false;
        }
        #endregion

        public override void InitProperty()
        {
            // Resets both fields directly rather than through the setters, so the reset itself
            // triggers no SetChanged before ClearChanged runs.
            _PlcName = null;
            _PlcKey = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(PLCData));
        }
    }
    /// <summary>
    /// Top of a three-level nesting. It holds one VersionParent, whose sub list holds VersionTest
    /// items, plus a separate VersionTest in NULLDATA.
    /// </summary>
    [Serializable, ProtoContract]
    public class VersionRoot : HwCommStruct
    {
        #region Private member variable

        private VersionParent _VP = null;
        private VersionTest _NULLDATA = null;

        #endregion

        #region Public property

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public VersionParent VP
        {
            get
            {
                return _VP;
            }
            set
            {
                if (_VP != value)
                {
                    // Even when the new object is a different reference, whether the swap is
                    // recorded depends on ChangeObjectDetail. The field is replaced either way
                    // once the != test passes.
                    if (ChangeObjectDetail(_VP, value)) SetChanged("VP", _VP, value);
                    _VP = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public VersionTest NULLDATA
        {
            get
            {
                return _NULLDATA;
            }
            set
            {
                if (_NULLDATA != value)
                {
                    if (ChangeObjectDetail(_NULLDATA, value)) SetChanged("NULLDATA", _NULLDATA, value);
                    _NULLDATA = value;
                }
            }
        }
        #endregion

        #region Constructor

        public VersionRoot()
        {
            this.StructID = 9997;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "VersionRoot";
            this.StructName = "VersionRoot";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.UseNotForeignKeys;
            this.TableName = "";
            this.UseHistory = false;
        }
        #endregion

        public override void InitProperty()
        {
            // Both children are reset to null rather than to new objects. After InitProperty, VP
            // and NULLDATA must be assigned before their members are read.
            _VP = null;
            _NULLDATA = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(VersionRoot));
        }
    }
    /// <summary>
    /// Middle level of the nesting: VersionRoot holds one of these, and it holds any number of
    /// VersionTest items in sub.
    /// </summary>
    [Serializable, ProtoContract]
    public class VersionParent : HwCommStruct
    {
        #region Private member variable

        private HwCommList<VersionTest> _sub = null;

        #endregion

        #region Public property

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<VersionTest> sub
        {
            get
            {
                return _sub;
            }
            set
            {
                if (_sub != value)
                {
                    // Assigning a different list here records the swap, but the new list does not
                    // receive the PropertiChange handler from InitProperty. Later edits inside
                    // that list are therefore not reported by this class.
                    if (ChangeObjectDetail(_sub, value)) SetChanged("sub", _sub, value);
                    _sub = value;
                }
            }
        }
        #endregion

        #region Constructor

        public VersionParent()
        {
            this.StructID = 9998;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "VersionParent";
            this.StructName = "VersionParent";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.UseNotForeignKeys;
            this.TableName = "";
            this.UseHistory = false;
        }
        #endregion

        public override void InitProperty()
        {
            // Unlike the children of VersionRoot, sub is created here rather than left null, so it
            // is non-null after InitProperty, and its edits are reported as a change of sub.
            _sub = new HwCommList<VersionTest>(this);
            _sub.PropertiChange = delegate(Object ex)
            {
                SetChanged("sub", _sub, _sub);
            };
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(VersionParent));
        }
    }
    /// <summary>
    /// Leaf of the nesting, holding one int. It is used both as VersionRoot.NULLDATA and as the
    /// item type of VersionParent.sub.
    /// </summary>
    [Serializable, ProtoContract]
    public class VersionTest : HwCommStruct
    {
        #region Private member variable

        private int _version1 = 0;

        #endregion

        #region Public property

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public int version1
        {
            get
            {
                return _version1;
            }
            set
            {
                if (_version1 != value)
                {
                    // The same ChangeObjectDetail-then-SetChanged order as PLCData: the old value
                    // is reported before the field is overwritten.
                    if (ChangeObjectDetail(_version1, value)) SetChanged("version1", _version1, value);
                    _version1 = value;
                }
            }
        }
        #endregion

        #region Constructor

        public VersionTest()
        {
            this.StructID = 9999;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "VersionTest";
            this.StructName = "VersionTest";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.UseNotForeignKeys;
            this.TableName = "";
            this.UseHistory = false;
        }
        #endregion

        public override void InitProperty()
        {
            _version1 = 0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(VersionTest));
        }
    }
    /// <summary>
    /// Gathers a whole project's data in nineteen members, numbered 1 to 19 in declaration order.
    /// They cover model and device settings, tags, bitmaps, addresses, resources, screens, alarms,
    /// logging, recipes, scripts, sound, PLC entries, link addresses and scheduling.
    /// </summary>
    [Serializable, ProtoContract]
    public class ProjectData : HwCommStruct, IGetTag
    {
        #region Private member variable

        /// <summary>
        /// All fields start null. InitProperty replaces the five HwCommList fields with new owned
        /// lists and leaves the other fourteen null, so code reading those fourteen must expect
        /// null.
        /// </summary>
        private ModelSetting _TargetMachine = null;
        private HwCommList<DeviceSetting> _TargetDevices = null;
        private OffsetInfo _OffsetData = null;
        private TagDataList _AllTag = null;
        private HwCommList<BitmapData> _AllBitmap = null;
        private HwCommList<AddressData> _AllAddressDelete = null;
        private ResourceSetting _AllResource = null;
        private HwCommList<ScreenData> _AllScreens = null;
        private FlowAlarmSetting _FlowAlarm = null;
        private LogSetting _Logging = null;
        private SystemLogSetting _SystemLogging = null;
        private RecipeSetting _Recipe = null;
        private ScriptDataInfos _AllScript = null;
        private HistoryAlarmSetting _HistoryAlarm = null;
        private ProjectDataComm _CommonSetting = null;
        private SoundInfo _SoundInfos = null;
        private HwCommList<PLCData> _AllPLCData = null;
        private LinkAddressSetting _LinkDevice = null;
        private Scheduler _SchedulerSetting = null;

        #endregion

        #region Public property

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public ModelSetting TargetMachine
        {
            get
            {
                return _TargetMachine;
            }
            set
            {
                if (_TargetMachine != value)
                {
                    // Every setter in this class follows the PLCData pattern. ChangeObjectDetail
                    // decides whether SetChanged is called, the old value is still in the field
                    // when it is reported, and only then is the field replaced. Assigning the
                    // object a property already holds does nothing.
                    if (ChangeObjectDetail(_TargetMachine, value)) SetChanged("TargetMachine", _TargetMachine, value);
                    _TargetMachine = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public HwCommList<DeviceSetting> TargetDevices
        {
            get
            {
                return _TargetDevices;
            }
            set
            {
                if (_TargetDevices != value)
                {
                    // TargetDevices, AllBitmap, AllAddressDelete, AllScreens and AllPLCData get
                    // their PropertiChange handler only in InitProperty. A list assigned through
                    // one of these setters is tracked as a swap, but its later internal edits are
                    // not reported.
                    if (ChangeObjectDetail(_TargetDevices, value)) SetChanged("TargetDevices", _TargetDevices, value);
                    _TargetDevices = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public OffsetInfo OffsetData
        {
            get
            {
                return _OffsetData;
            }
            set
            {
                if (_OffsetData != value)
                {
                    if (ChangeObjectDetail(_OffsetData, value)) SetChanged("OffsetData", _OffsetData, value);
                    _OffsetData = value;
                }
            }
        }

        /// <summary>
        /// 해당 테그종류는 프로젝트 생성시 또는 모델 변경시 Device 변경시에 맞추어
        /// </summary>
        [Category(""), Description("해당 테그종류는 프로젝트 생성시 또는 모델 변경시 Device 변경시에 맞추어")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public TagDataList AllTag
        {
            get
            {
                return _AllTag;
            }
            set
            {
                // AllTag is a TagDataList rather than an HwCommList, so InitProperty leaves it
                // null and attaches no PropertiChange handler to it.
                if (_AllTag != value)
                {
                    if (ChangeObjectDetail(_AllTag, value)) SetChanged("AllTag", _AllTag, value);
                    _AllTag = value;
                }
            }
        }

        /// <summary>
        /// 이미지를 종합적으로 관리 합니다.
        /// </summary>
        [Category(""), Description("이미지를 종합적으로 관리 합니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public HwCommList<BitmapData> AllBitmap
        {
            get
            {
                return _AllBitmap;
            }
            set
            {
                if (_AllBitmap != value)
                {
                    if (ChangeObjectDetail(_AllBitmap, value)) SetChanged("AllBitmap", _AllBitmap, value);
                    _AllBitmap = value;
                }
            }
        }

        /// <summary>
        /// 사용되거나 지정된 모든 디바이스 주소를 저장 합니다.
        /// </summary>
        [Category(""), Description("사용되거나 지정된 모든 디바이스 주소를 저장 합니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public HwCommList<AddressData> AllAddressDelete
        {
            get
            {
                return _AllAddressDelete;
            }
            set
            {
                if (_AllAddressDelete != value)
                {
                    if (ChangeObjectDetail(_AllAddressDelete, value)) SetChanged("AllAddressDelete", _AllAddressDelete, value);
                    _AllAddressDelete = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public ResourceSetting AllResource
        {
            get
            {
                return _AllResource;
            }
            set
            {
                if (_AllResource != value)
                {
                    if (ChangeObjectDetail(_AllResource, value)) SetChanged("AllResource", _AllResource, value);
                    _AllResource = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public HwCommList<ScreenData> AllScreens
        {
            get
            {
                return _AllScreens;
            }
            set
            {
                if (_AllScreens != value)
                {
                    if (ChangeObjectDetail(_AllScreens, value)) SetChanged("AllScreens", _AllScreens, value);
                    _AllScreens = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public FlowAlarmSetting FlowAlarm
        {
            get
            {
                return _FlowAlarm;
            }
            set
            {
                if (_FlowAlarm != value)
                {
                    if (ChangeObjectDetail(_FlowAlarm, value)) SetChanged("FlowAlarm", _FlowAlarm, value);
                    _FlowAlarm = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public LogSetting Logging
        {
            get
            {
                return _Logging;
            }
            set
            {
                if (_Logging != value)
                {
                    if (ChangeObjectDetail(_Logging, value)) SetChanged("Logging", _Logging, value);
                    _Logging = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public SystemLogSetting SystemLogging
        {
            get
            {
                return _SystemLogging;
            }
            set
            {
                if (_SystemLogging != value)
                {
                    if (ChangeObjectDetail(_SystemLogging, value)) SetChanged("SystemLogging", _SystemLogging, value);
                    _SystemLogging = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public RecipeSetting Recipe
        {
            get
            {
                return _Recipe;
            }
            set
            {
                if (_Recipe != value)
                {
                    if (ChangeObjectDetail(_Recipe, value)) SetChanged("Recipe", _Recipe, value);
                    _Recipe = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public ScriptDataInfos AllScript
        {
            get
            {
                return _AllScript;
            }
            set
            {
                if (_AllScript != value)
                {
                    if (ChangeObjectDetail(_AllScript, value)) SetChanged("AllScript", _AllScript, value);
                    _AllScript = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public HistoryAlarmSetting HistoryAlarm
        {
            get
            {
                return _HistoryAlarm;
            }
            set
            {
                if (_HistoryAlarm != value)
                {
                    if (ChangeObjectDetail(_HistoryAlarm, value)) SetChanged("HistoryAlarm", _HistoryAlarm, value);
                    _HistoryAlarm = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public ProjectDataComm CommonSetting
        {
            get
            {
                return _CommonSetting;
            }
            set
            {
                if (_CommonSetting != value)
                {
                    if (ChangeObjectDetail(_CommonSetting, value)) SetChanged("CommonSetting", _CommonSetting, value);
                    _CommonSetting = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public SoundInfo SoundInfos
        {
            get
            {
                return _SoundInfos;
            }
            set
            {
                if (_SoundInfos != value)
                {
                    if (ChangeObjectDetail(_SoundInfos, value)) SetChanged("SoundInfos", _SoundInfos, value);
                    _SoundInfos = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
        public HwCommList<PLCData> AllPLCData
        {
            get
            {
                return _AllPLCData;
            }
            set
            {
                if (_AllPLCData != value)
                {
                    if (ChangeObjectDetail(_AllPLCData, value)) SetChanged("AllPLCData", _AllPLCData, value);
                    _AllPLCData = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(18, IsRequired = true)]
        public LinkAddressSetting LinkDevice
        {
            get
            {
                return _LinkDevice;
            }
            set
            {
                if (_LinkDevice != value)
                {
                    if (ChangeObjectDetail(_LinkDevice, value)) SetChanged("LinkDevice", _LinkDevice, value);
                    _LinkDevice = value;
                }
            }
        }

        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(19, IsRequired = true)]
        public Scheduler SchedulerSetting
        {
            get
            {
                return _SchedulerSetting;
            }
            set
            {
                if (_SchedulerSetting != value)
                {
                    if (ChangeObjectDetail(_SchedulerSetting, value)) SetChanged("SchedulerSetting", _SchedulerSetting, value);
                    _SchedulerSetting = value;
                }
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// There is no all-fields constructor here. Instances are built with this one and filled
        /// through the properties, which go through the change tracking.
        /// </summary>
        public ProjectData()
        {
            this.StructID = 43009;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ProjectData";
            this.StructName = "ProjectData - 프로젝트 데이터";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.UseNotForeignKeys;
            this.TableName = "";
            this.UseHistory = false;
        }
        #endregion

        /// <summary>
        /// Rebuilds the five list fields as new lists owned by this struct, sets every other field
        /// to null, then clears the change state. Previously held lists are dropped, not emptied,
        /// so a reference a caller still holds to an old list no longer points at this struct's
        /// data.
        /// </summary>
        public override void InitProperty()
        {
            _TargetMachine = null;
            _TargetDevices = new HwCommList<DeviceSetting>(this);
            // Each handler reports its list under the property name, passing the list as both old
            // and new value. These name strings must match the property names exactly, just as in
            // the setters.
            _TargetDevices.PropertiChange = delegate(Object ex)
            {
                SetChanged("TargetDevices", _TargetDevices, _TargetDevices);
            };
            _OffsetData = null;
            _AllTag = null;
            _AllBitmap = new HwCommList<BitmapData>(this);
            _AllBitmap.PropertiChange = delegate(Object ex)
            {
                SetChanged("AllBitmap", _AllBitmap, _AllBitmap);
            };
            _AllAddressDelete = new HwCommList<AddressData>(this);
            _AllAddressDelete.PropertiChange = delegate(Object ex)
            {
                SetChanged("AllAddressDelete", _AllAddressDelete, _AllAddressDelete);
            };
            _AllResource = null;
            _AllScreens = new HwCommList<ScreenData>(this);
            _AllScreens.PropertiChange = delegate(Object ex)
            {
                SetChanged("AllScreens", _AllScreens, _AllScreens);
            };
            _FlowAlarm = null;
            _Logging = null;
            _SystemLogging = null;
            _Recipe = null;
            _AllScript = null;
            _HistoryAlarm = null;
            _CommonSetting = null;
            _SoundInfos = null;
            _AllPLCData = new HwCommList<PLCData>(this);
            _AllPLCData.PropertiChange = delegate(Object ex)
            {
                SetChanged("AllPLCData", _AllPLCData, _AllPLCData);
            };
            _LinkDevice = null;
            _SchedulerSetting = null;
            // Runs after all lists and handlers are in place, so nothing done by the reset shows
            // up as a pending change.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // The typeof argument names ProjectData, so AllProperty describes the nineteen members
            // declared above.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ProjectData));
        }
    }
}
