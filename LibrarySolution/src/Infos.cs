/*
 * Declares five serializable data classes derived from HwCommStruct: a screen count with a list of
 * numbered, titled screens; a firmware header; a machine status record; and a reference entry that
 * holds access levels, flags, a default and key/value strings. Each constructor fills identity
 * fields inherited from HwCommStruct. InitProperty resets every field and creates the HwCommList
 * members with the object as their owner. MakeProperty loads AllProperty through COMMCODEINFO for
 * the concrete type. Every public property carries a protobuf-net ProtoMember tag. Screeninfo,
 * ScreenDetailinfo and ReferenceStruct report replacements through ChangeObjectDetail and
 * SetChanged, while the FirmwareHeader and MachineInfo setters only store the new value.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Net.Sockets;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    #region "1. Каyptuv - Каytut"

    #region "1.1. Screen Info"
    //1.1. Screen Info
    [Serializable()]
    [ProtoContract]
    public class Screeninfo : HwCommStruct
    {
        /// <summary>
        /// The count is kept apart from _ScreenInfoList, and nothing in this class updates one when
        /// the other changes, so code that adds or removes screens has to set ScreenCount as well.
        /// </summary>
        private UInt32 _ScreenCount = 0;
        /// <summary>
        /// Stays null until InitProperty runs; after that it holds a list owned by this instance
        /// whose PropertiChange handler reports edits under the name ScreenInfoList.
        /// </summary>
        private HwCommList<ScreenDetailinfo> _ScreenInfoList = null;

        /// <summary>
        /// Sets only the identity and storage settings and does not call InitProperty, so the list
        /// field is still null when this constructor returns.
        /// </summary>
        public Screeninfo()
        {
            // Each class here carries a different StructID: 43445, 43446, 43447, 43448 and 43465.
            StructID = 43445;
            ProductID = "SmartDesigner";
            StructVariable = "Screeninfo";
            StructName = "스크린 정보";
            StructDescription = "PROJECT.inf에 들어가는 정보입니다.";
            Version = 1;
            // Every parameterless constructor in these classes uses the same three settings:
            // DB_AUTO_NONE, an empty TableName and UseHistory off.
            UseDBAutomation = HwDBAutomation.DB_AUTO_NONE;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// protobuf-net writes this as field 1, and IsRequired = true makes it emit the value even
        /// when it is 0; changing a tag number breaks reading data written with the old tag.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public UInt32 ScreenCount
        {
            get { return _ScreenCount; }
            set
            {
                // Assigning the current value again does nothing at all, so neither
                // ChangeObjectDetail nor SetChanged runs for it.
                if (_ScreenCount != value)
                {
                    // The call comes before the assignment so that _ScreenCount still holds the
                    // old value; for 3 to 5 it calls ChangeObjectDetail(3, 5), then
                    // SetChanged("ScreenCount", 3, 5) if that returned true, and the field becomes
                    // 5 either way.
                    if (ChangeObjectDetail(_ScreenCount, value)) SetChanged("ScreenCount", _ScreenCount, value);
                    _ScreenCount = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public HwCommList<ScreenDetailinfo> ScreenInfoList
        {
            get { return _ScreenInfoList; }
            set
            {
                // For the list, != compares the two references unless HwCommList overloads the
                // operator. Only InitProperty attaches a PropertiChange handler, so a list passed
                // in here keeps whatever handler it already has.
                if (_ScreenInfoList != value)
                {
                    if (ChangeObjectDetail(_ScreenInfoList, value)) SetChanged("ScreenInfoList", _ScreenInfoList, value);
                    _ScreenInfoList = value;
                }
            }
        }

        /// <summary>
        /// Writes the fields directly rather than through the setters, so these resets never reach
        /// ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _ScreenCount = 0;
            _ScreenInfoList = new HwCommList<ScreenDetailinfo>(this);
            // The handler ignores its argument and passes the list as both old and new value,
            // since the list object stays the same while its contents change. It reads
            // _ScreenInfoList when it fires, so it passes whatever list the field holds at that
            // moment.
            _ScreenInfoList.PropertiChange = (ex) =>
            {
                SetChanged("ScreenInfoList", _ScreenInfoList, _ScreenInfoList);
            };
            // ClearChanged is the last step, after every field and handler is in place.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The typeof must name this exact class; a copied class that keeps the old typeof
            // would load another type's property info.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.Screeninfo));
        }
    }

    #endregion 

    #region "1.2. Screen Detail Info"
    //1.2. Screen Detail Info
    [Serializable()]
    [ProtoContract]
    public class ScreenDetailinfo:HwCommStruct
    {
        private int _ScreenNo = 0;
        /// <summary>
        /// The title starts null rather than empty, and InitProperty returns it to null.
        /// </summary>
        private string _ScreenTitle = null;

        /// <summary>
        /// Same identity settings as Screeninfo, with its own StructID. ProtoMember tags are
        /// numbered per class, so this class again starts at 1.
        /// </summary>
        public ScreenDetailinfo()
        {
            StructID = 43446;
            ProductID = "SmartDesigner";
            StructVariable = "ScreenDetailinfo";
            StructName = "스크린 번호 및 이름 정보입니다.";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DB_AUTO_NONE;
            TableName = "";
            UseHistory = false;
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public int  ScreenNo
        {
            get { return _ScreenNo; }
            set
            {
                if (_ScreenNo != value)
                {
                    if (ChangeObjectDetail(_ScreenNo, value)) SetChanged("ScreenNo", _ScreenNo, value);
                    _ScreenNo = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string ScreenTitle
        {
            get { return _ScreenTitle; }
            set
            {
                // String != compares contents, so assigning an equal string held in another
                // instance changes nothing. Null and "" count as different and go through
                // ChangeObjectDetail.
                if (_ScreenTitle != value)
                {
                    if (ChangeObjectDetail(_ScreenTitle, value)) SetChanged("ScreenTitle", _ScreenTitle, value);
                    _ScreenTitle = value;
                }
            }
        }
        /// <summary>
        /// This class has no list members, so no handlers are wired; both fields go back to their
        /// initial values before ClearChanged.
        /// </summary>
        public override void InitProperty()
        {
            _ScreenNo = 0;
            _ScreenTitle = null;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The typeof must match this class, as in Screeninfo.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.ScreenDetailinfo));
        }
    }

    #endregion 

    #region "1.3. Firmware Header Info"
    //1.3. Firmware Header Info
    [Serializable()]
    [ProtoContract]
    public class FirmwareHeader : HwCommStruct
    {
        /// <summary>
        /// Null until InitProperty runs or the three-argument constructor stores a list.
        /// </summary>
        private HwCommList<byte> _FirmwareInfo = null;
        private string _Password = null;
        private string _Maker = null;

        /// <summary>
        /// Uses the same settings pattern as the other parameterless constructors, with StructID
        /// 43447.
        /// </summary>
        public FirmwareHeader()
        {
            StructID = 43447;
            ProductID = "SmartDesigner";
            StructVariable = "FirmwareHeader";
            StructName = "펌웨어 정보헤더";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DB_AUTO_NONE;
            TableName = "";
            UseHistory = false;
        }
        /// <summary>
        /// Stores the three arguments straight into the fields, bypassing the setters. It sets
        /// StructID, ProductID, StructName, StructDescription and Version as the parameterless
        /// constructor does, but it does not assign StructVariable, UseDBAutomation, TableName or
        /// UseHistory. The list it receives gets no PropertiChange handler.
        /// </summary>
        public FirmwareHeader(HwCommList<byte> m_FirmwareInfo, string m_Password, string m_Maker)
        {
            // StructID must stay the same in both constructors so that an instance has one
            // identity however it was built.
            StructID = 43447;
            ProductID = "SmartDesigner";
            StructName = "펌웨어 정보헤더";
            StructDescription = "";
            Version = 1;
            _FirmwareInfo = m_FirmwareInfo;
            _Password = m_Password;
            _Maker = m_Maker;
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<byte> FirmwareInfo
        {
            get { return _FirmwareInfo ; }
            set
            {
                // Unlike the Screeninfo setters, this only stores the value and makes no
                // ChangeObjectDetail or SetChanged call, so replacing the list is not reported;
                // edits inside a list wired by InitProperty still reach SetChanged.
                if (_FirmwareInfo != value)
                {
                    _FirmwareInfo = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string Password
        {
            get { return _Password; }
            set
            {
                // Same store-only pattern as FirmwareInfo; a change to the password string is not
                // passed to SetChanged.
                if (_Password != value)
                {
                    _Password = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public string Maker
        {
            get { return _Maker; }
            set
            {
                if (_Maker != value)
                {
                    _Maker = value;
                }
            }
        }
        /// <summary>
        /// The byte list is created and wired first, the two strings are cleared, and ClearChanged
        /// runs last.
        /// </summary>
        public override void InitProperty()
        {
            _FirmwareInfo = new HwCommList<byte>(this);
            // Reports edits to the byte list under the name FirmwareInfo, with the list as both
            // old and new value.
            _FirmwareInfo.PropertiChange = (ex) =>
            {
                SetChanged("FirmwareInfo", _FirmwareInfo, _FirmwareInfo);
            };
            _Password = null;
            _Maker = null;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The typeof must match FirmwareHeader.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.FirmwareHeader));
        }
    }

    #endregion 

    #region "1.4. Machine Info"
    //1.4. Machine Info
    [Serializable()]
    [ProtoContract]
    public class MachineInfo : HwCommStruct
    {
        private HwCommList<byte> _FirmwareInfo = null;
        private string _ModelInfo = null;
        private UInt16 _RunningState = 0;
        /// <summary>
        /// Like the other two list fields, it is null until InitProperty or the twelve-argument
        /// constructor fills it.
        /// </summary>
        private HwCommList<System.String> _PlcList  = null;
        private HwCommList<UInt32> _MemoryState = null;
        private byte _BuzzerSet = 0;
        private byte _PlcConnectCheck = 0;
        private UInt16 _BackLightTime = 0;
        private string _ProjectName = null;
        private UInt16 _EthernetConnectTime = 0;
        private string _GlpPassword = null;
        /// <summary>
        /// DateTime.Now gives the local time at construction; InitProperty stamps it again with the
        /// time of the reset.
        /// </summary>
        private DateTime _GlpTime = DateTime.Now;

        /// <summary>
        /// Identity settings match the other classes, with StructID 43448.
        /// </summary>
        public MachineInfo()
        {
            StructID = 43448;
            ProductID = "SmartDesigner";
            StructVariable = "MachineInfo";
            StructName = "장비 정보";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DB_AUTO_NONE;
            TableName = "";
            UseHistory = false;
        }
        /// <summary>
        /// Takes the twelve values in the same order as ProtoMember tags 1 to 12 and writes them
        /// straight into the fields. Like the FirmwareHeader constructor, it does not assign
        /// StructVariable, UseDBAutomation, TableName or UseHistory, and it wires no list handlers.
        /// </summary>
        public MachineInfo(HwCommList<byte> m_FirmwareInfo, string m_ModelInfo, UInt16 m_RunningState, HwCommList<System.String> m_PlcList, HwCommList<UInt32> m_MemoryState,
            byte m_BuzzerSet, byte m_PlcConnectCheck, UInt16 m_BackLightTime, string m_ProjectName, UInt16 m_EthernetConnectTime, string m_GlpPassword, DateTime m_GlpTime)
        {
            StructID = 43448;
            ProductID = "SmartDesigner";
            StructName = "장비 정보";
            StructDescription = "";
            Version = 1;
            _FirmwareInfo = m_FirmwareInfo;
            _ModelInfo = m_ModelInfo;
            _RunningState = m_RunningState;
            _PlcList = m_PlcList;
            _MemoryState = m_MemoryState;
            _BuzzerSet = m_BuzzerSet;
            _PlcConnectCheck = m_PlcConnectCheck;
            _BackLightTime = m_BackLightTime;
            _ProjectName = m_ProjectName;
            _EthernetConnectTime = m_EthernetConnectTime;
            _GlpPassword = m_GlpPassword;
            _GlpTime = m_GlpTime;
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<byte> FirmwareInfo
        {
            get { return _FirmwareInfo; }
            set
            {
                // Every MachineInfo setter follows this store-only pattern, with no
                // ChangeObjectDetail or SetChanged call, so only edits inside lists wired by
                // InitProperty are reported.
                if (_FirmwareInfo != value)
                {
                    _FirmwareInfo = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string ModelInfo
        {
            get { return _ModelInfo; }
            set
            {
                if (_ModelInfo != value)
                {
                    _ModelInfo = value;
                }
            }
        }
        /// <summary>
        /// ushort here and UInt16 on the field are the same type, so the property and the field
        /// match exactly.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public ushort RunningState
        {
            get { return _RunningState; }
            set
            {
                if (_RunningState != value)
                {
                    _RunningState = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public HwCommList<String> PlcList
        {
            get { return _PlcList; }
            set
            {
                if (_PlcList != value)
                {
                    _PlcList = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public HwCommList<UInt32> MemoryState
        {
            get { return _MemoryState; }
            set
            {
                if (_MemoryState != value)
                {
                    _MemoryState = value;
                }
            }
        }
        /// <summary>
        /// As a byte, the value is limited to 0 through 255.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public byte BuzzerSet
        {
            get { return _BuzzerSet; }
            set
            {
                if (_BuzzerSet != value)
                {
                    _BuzzerSet = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public byte PlcConnectCheck
        {
            get { return _PlcConnectCheck; }
            set
            {
                if (_PlcConnectCheck != value)
                {
                    _PlcConnectCheck = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public ushort BackLightTime
        {
            get { return _BackLightTime; }
            set
            {
                if (_BackLightTime != value)
                {
                    _BackLightTime = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public string ProjectName
        {
            get { return _ProjectName; }
            set
            {
                if (_ProjectName != value)
                {
                    _ProjectName = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public UInt16 EthernetConnectTime
        {
            get { return _EthernetConnectTime; }
            set
            {
                if (_EthernetConnectTime != value)
                {
                    _EthernetConnectTime = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public string GlpPassword
        {
            get { return _GlpPassword; }
            set
            {
                if (_GlpPassword != value)
                {
                    _GlpPassword = value;
                }
            }
        }
        /// <summary>
        /// DateTime != compares only the tick count and ignores Kind, so a UTC value and a local
        /// value with equal ticks count as unchanged.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public DateTime GlpTime
        {
            get { return _GlpTime; }
            set
            {
                if (_GlpTime != value)
                {
                    _GlpTime = value;
                }
            }
        }
        /// <summary>
        /// Creates the three lists, each owned by this instance with a handler that reports its own
        /// property name. It then zeroes or nulls the scalars, stamps GlpTime with the current
        /// time, and calls ClearChanged last.
        /// </summary>
        public override void InitProperty()
        {
            _FirmwareInfo = new HwCommList<byte>(this);
            _FirmwareInfo.PropertiChange = (ex) =>
            {
                SetChanged("FirmwareInfo", _FirmwareInfo, _FirmwareInfo);
            };
            _ModelInfo = null;
            _RunningState = 0;
            // The name passed to SetChanged is a literal, so renaming the property without
            // updating this string would report the old name.
            _PlcList = new HwCommList<System.String>(this);
            _PlcList.PropertiChange = (ex) =>
            {
                SetChanged("PlcList", _PlcList, _PlcList);
            };
            _MemoryState = new HwCommList<UInt32>(this);
            _MemoryState.PropertiChange = (ex) =>
            {
                SetChanged("MemoryState", _MemoryState, _MemoryState);
            };
            _BuzzerSet = 0;
            _PlcConnectCheck = 0;
            _BackLightTime = 0;
            _ProjectName = null;
            _EthernetConnectTime = 0;
            _GlpPassword = null;
            _GlpTime = DateTime.Now;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The typeof must match MachineInfo.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.MachineInfo));
        }
    }

    #endregion

    #region"1.5. Reference Info"
    //1.5. Reference Info
    [Serializable()]
    [ProtoContract]
    public class ReferenceStruct : HwCommStruct
    {
        private HwCommList<AuthUser> _UserAuth = null; //1: 초급자, 2:중급자, 3:고급자
        /// <summary>
        /// Both flags start true, here and again in InitProperty.
        /// </summary>
        private bool _IsEnable = true;
        private bool _IsVisble = true;
        /// <summary>
        /// The string fields start empty rather than null, unlike the string fields in the classes
        /// above, and InitProperty restores them to "".
        /// </summary>
        private string _Default = "";
        private HwCommList<int> _RangeOrList = null;
        private string _Key = "";
        private string _Value1 = "";
        private string _Value2 = "";
        private string _Value3 = "";
        private HwCommList<string> _ValueArray1 = null;
        private HwCommList<string> _ValueArray2 = null;
        private HwCommList<string> _ValueArray3 = null;

        /// <summary>
        /// StructID 43465 breaks the consecutive run used by the four classes above.
        /// </summary>
        public ReferenceStruct()
        {
            StructID = 43465;
            ProductID = "SmartDesigner";
            StructVariable = "ReferenceStruct";
            StructName = "참조파일 공통정보";
            StructDescription = "사용자레벨, 보이기, 활성화, 기본값 등..";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DB_AUTO_NONE;
            TableName = "";
            UseHistory = false;
        }

        [Category("")]
        [Description("1:초급자, 2:중급자, 3:고급자")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<AuthUser> UserAuth
        {
            get { return _UserAuth; }
            set
            {
                if (_UserAuth != value)
                {
                    if (ChangeObjectDetail(_UserAuth, value)) SetChanged("UserAuth", _UserAuth, value);
                    _UserAuth = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public bool IsEnable
        {
            get { return _IsEnable; }
            set
            {
                if (_IsEnable != value)
                {
                    // For bool, ChangeObjectDetail is reached only on an actual flip, because
                    // equal values are filtered out first.
                    if (ChangeObjectDetail(_IsEnable, value)) SetChanged("IsEnable", _IsEnable, value);
                    _IsEnable = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool IsVisble
        {
            get { return _IsVisble; }
            set
            {
                if (_IsVisble != value)
                {
                    // The literal "IsVisble" keeps the property's spelling; both must change
                    // together or SetChanged reports a name that no longer exists.
                    if (ChangeObjectDetail(_IsVisble, value)) SetChanged("IsVisble", _IsVisble, value);
                    _IsVisble = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public string Default
        {
            get { return _Default; }
            set
            {
                if (_Default != value)
                {
                    if (ChangeObjectDetail(_Default, value)) SetChanged("Default", _Default, value);
                    _Default = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public HwCommList<int> RangeOrList
        {
            get { return _RangeOrList; }
            set
            {
                if (_RangeOrList != value)
                {
                    // As with every setter in this class, a list assigned here is stored without
                    // getting a PropertiChange handler; only InitProperty attaches one.
                    if (ChangeObjectDetail(_RangeOrList, value)) SetChanged("RangeOrList", _RangeOrList, value);
                    _RangeOrList = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public string Key
        {
            get { return _Key; }
            set
            {
                if (_Key != value)
                {
                    if (ChangeObjectDetail(_Key, value)) SetChanged("Key", _Key, value);
                    _Key = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string Value1
        {
            get { return _Value1; }
            set
            {
                if (_Value1 != value)
                {
                    if (ChangeObjectDetail(_Value1, value)) SetChanged("Value1", _Value1, value);
                    _Value1 = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public string Value2
        {
            get { return _Value2; }
            set
            {
                if (_Value2 != value)
                {
                    if (ChangeObjectDetail(_Value2, value)) SetChanged("Value2", _Value2, value);
                    _Value2 = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public string Value3
        {
            get { return _Value3; }
            set
            {
                if (_Value3 != value)
                {
                    if (ChangeObjectDetail(_Value3, value)) SetChanged("Value3", _Value3, value);
                    _Value3 = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public HwCommList<string> ValueArray1
        {
            get { return _ValueArray1; }
            set
            {
                if (_ValueArray1 != value)
                {
                    if (ChangeObjectDetail(_ValueArray1, value)) SetChanged("ValueArray1", _ValueArray1, value);
                    _ValueArray1 = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public HwCommList<string> ValueArray2
        {
            get { return _ValueArray2; }
            set
            {
                if (_ValueArray2 != value)
                {
                    if (ChangeObjectDetail(_ValueArray2, value)) SetChanged("ValueArray2", _ValueArray2, value);
                    _ValueArray2 = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public HwCommList<string> ValueArray3
        {
            get { return _ValueArray3; }
            set
            {
                if (_ValueArray3 != value)
                {
                    if (ChangeObjectDetail(_ValueArray3, value)) SetChanged("ValueArray3", _ValueArray3, value);
                    _ValueArray3 = value;
                }
            }
        }
        /// <summary>
        /// Creates five lists (UserAuth, RangeOrList and the three value arrays), each owned by
        /// this instance and wired to report under its own name. The flags and strings go back to
        /// their initializer values, and ClearChanged runs after all of them.
        /// </summary>
        public override void InitProperty()
        {
            _UserAuth = new HwCommList<AuthUser>(this);
            _UserAuth.PropertiChange = (ex) =>
            {
                SetChanged("UserAuth", _UserAuth, _UserAuth);
            };
            _IsEnable = true;
            _IsVisble = true;
            _Default = "";
            // Created before the value arrays, but each list has its own handler, so the order
            // among the lists does not affect reporting.
            _RangeOrList = new HwCommList<int>(this);
            _RangeOrList.PropertiChange = (ex) =>
            {
                SetChanged("RangeOrList", _RangeOrList, _RangeOrList);
            };
            _Key = "";
            _Value1 = "";
            _Value2 = "";
            _Value3 = "";
            _ValueArray1 = new HwCommList<string>(this);
            _ValueArray1.PropertiChange = (ex) =>
            {
                SetChanged("ValueArray1", _ValueArray1, _ValueArray1);
            };
            _ValueArray2 = new HwCommList<string>(this);
            _ValueArray2.PropertiChange = (ex) =>
            {
                SetChanged("ValueArray2", _ValueArray2, _ValueArray2);
            };
            _ValueArray3 = new HwCommList<string>(this);
            _ValueArray3.PropertiChange = (ex) =>
            {
                SetChanged("ValueArray3", _ValueArray3, _ValueArray3);
            };
            // ClearChanged runs only after all five lists and their handlers exist.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The typeof must match ReferenceStruct.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.ReferenceStruct));
        }
    }

        #endregion
        #endregion
    }
