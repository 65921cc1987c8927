/*
 * Defines three serializable settings records for a project: screen behaviour, security and user
 * accounts, and per-rank descriptions. Each derives from HwCommStruct and follows one pattern.
 * Each constructor stamps identifying metadata such as StructID, names and Version, and the two
 * security types also set database-table options. Every public property is backed by a private
 * field and tagged with a protobuf-net member number, and its setter reports a change through
 * ChangeObjectDetail and SetChanged before storing the new value. InitProperty writes defaults
 * straight into the fields and then calls ClearChanged, while MakeProperty passes the class's own
 * Type to COMMCODEINFO.GetPropertyInfo to fill AllProperty.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;

using sydetro.Base;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    #region ProjectScreen - [프로젝트 속성] - 화면 설정
    /// <summary>
    /// Screen-related project settings: device addresses paired with use flags, boot and
    /// screen-saver screen choices with their timings, and start and return screen numbers. Each
    /// AddressData property has its own separate bool flag, and no setter here touches the other
    /// member of its pair, so clearing a flag leaves the address in place.
    /// </summary>
    [Serializable()]
    [ProtoContractAttribute]
    public class ProjectScreen : HwCommStruct
    {
        public ProjectScreen()
        {
            // The base constructor runs before this body, so these assignments override whatever
            // HwCommStruct sets for the same members.
            StructID = 43110;
            ProductID = "SmartDesigner";
            StructVariable = "ProjectScreen";
            StructName = "ProjectData - [프로젝트 속성] - 화면 설정";
            StructDescription = "[공통설정]-[프로젝트 속성]-[화면설정]";
            Version = 2;
        }

        /// <summary>
        /// The ProtoMember numbers 1 through 19 identify each property in serialized data, so
        /// renumbering or reusing a tag makes earlier stored data load into the wrong property.
        /// IsRequired makes protobuf-net write a value even when it equals the default. The initial
        /// value here must match the one InitProperty assigns, or a new object and a reset one will
        /// differ.
        /// </summary>
        private bool _UseScreenChange = false;
        /// <summary>
        /// 디바이스에 의한 화면 전환 사용여부
        /// </summary>
        [Category(""), Description("디바이스에 의한 화면 전환 사용여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseScreenChange
        { 
            get { return _UseScreenChange; }
            set
            {
                // The equality check turns assigning the current value into a no-op, so no change
                // is recorded for it.
                if (_UseScreenChange != value)
                {
                    // SetChanged gets the old value only because it runs before the field is
                    // overwritten; reversing these two lines would pass the new value twice. The
                    // new value is stored even when ChangeObjectDetail returns false, and in that
                    // case only the change record is skipped.
                    if (ChangeObjectDetail(_UseScreenChange, value)) SetChanged("UseScreenChange", _UseScreenChange, value);
                    _UseScreenChange = value;
                }
            }
        }

        private bool _UseScreenChangeAddress = false;
        /// <summary>
        /// 화면 전환 디바이스 사용 여부
        /// </summary>
        [Category(""), Description("화면 전환 디바이스 사용 여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public bool UseScreenChangeAddress
        { 
            get { return _UseScreenChangeAddress; }
            set
            {
                if (_UseScreenChangeAddress != value)
                {
                    if (ChangeObjectDetail(_UseScreenChangeAddress, value)) SetChanged("UseScreenChangeAddress", _UseScreenChangeAddress, value);
                    _UseScreenChangeAddress = value;
                }
            }
        }

        /// <summary>
        /// Starts as null, and InitProperty resets it to null. The paired UseScreenChangeAddress
        /// flag can be true while this is still null, so code that reads the address must handle
        /// null.
        /// </summary>
        private AddressData _ScreenChangeAddress = null;
        /// <summary>
        /// 화면 전환 디바이스
        /// </summary>
        [Category(""), Description("화면 전환 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AddressData ScreenChangeAddress
        { 
            get { return _ScreenChangeAddress; }
            set
            {
                // For AddressData, != uses whatever equality that type defines. Without an
                // operator overload it compares references, so assigning a distinct but
                // equal-looking object still counts as a change and is recorded.
                if (_ScreenChangeAddress != value)
                {
                    if (ChangeObjectDetail( _ScreenChangeAddress, value)) SetChanged("ScreenChangeAddress", _ScreenChangeAddress, value);
                    _ScreenChangeAddress = value;
                }
            }
        }

        private bool _UseScreenWriteAddress = false;
        /// <summary>
        /// 현재 화면 디바이스 사용 여부
        /// </summary>
        [Category(""), Description("현재 화면 디바이스 사용 여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool UseScreenWriteAddress
        { 
            get { return _UseScreenWriteAddress; }
            set
            {
                if (_UseScreenWriteAddress != value)
                {
                    if (ChangeObjectDetail(_UseScreenWriteAddress, value)) SetChanged("UseScreenWriteAddress", _UseScreenWriteAddress, value);
                    _UseScreenWriteAddress = value;
                }
            }
        }

        private AddressData _ScreenWriteAddress = null;
        /// <summary>
        /// 현재 화면 디바이스
        /// </summary>
        [Category(""), Description("현재 화면 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public AddressData ScreenWriteAddress
        { 
            get { return _ScreenWriteAddress; }
            set
            {
                if (_ScreenWriteAddress != value)
                {
                    if (ChangeObjectDetail( _ScreenWriteAddress, value)) SetChanged("ScreenWriteAddress", _ScreenWriteAddress, value);
                    _ScreenWriteAddress = value;
                }
            }
        }

        private bool _UseGlobalScreenAddress1 = false;
        /// <summary>
        /// 전역 윈도우1 디바이스 사용 여부
        /// </summary>
        [Category(""), Description("전역 윈도우1 디바이스 사용 여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool UseGlobalScreenAddress1
        { 
            get { return _UseGlobalScreenAddress1; }
            set
            {
                if (_UseGlobalScreenAddress1 != value)
                {
                    if (ChangeObjectDetail(_UseGlobalScreenAddress1, value)) SetChanged("UseGlobalScreenAddress1", _UseGlobalScreenAddress1, value);
                    _UseGlobalScreenAddress1 = value;
                }
            }
        }

        private AddressData _GlobalScreenAddress1 = null;
        /// <summary>
        /// 전역 윈도우1 디바이스
        /// </summary>
        [Category(""), Description("전역 윈도우1 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public AddressData GlobalScreenAddress1
        { 
            get { return _GlobalScreenAddress1; }
            set
            {
                if (_GlobalScreenAddress1 != value)
                {
                    if (ChangeObjectDetail( _GlobalScreenAddress1, value)) SetChanged("GlobalScreenAddress1", _GlobalScreenAddress1, value);
                    _GlobalScreenAddress1 = value;
                }
            }
        }

        private bool _UseGlobalScreenAddress2 = false;
        /// <summary>
        /// 전역 윈도우 디바이스2 사용여부
        /// </summary>
        [Category(""), Description("전역 윈도우 디바이스2 사용여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public bool UseGlobalScreenAddress2
        { 
            get { return _UseGlobalScreenAddress2; }
            set
            {
                if (_UseGlobalScreenAddress2 != value)
                {
                    if (ChangeObjectDetail(_UseGlobalScreenAddress2, value)) SetChanged("UseGlobalScreenAddress2", _UseGlobalScreenAddress2, value);
                    _UseGlobalScreenAddress2 = value;
                }
            }
        }

        private AddressData _GlobalScreenAddress2 = null;
        /// <summary>
        /// 전역 윈도우2 디바이스
        /// </summary>
        [Category(""), Description("전역 윈도우2 디바이스")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public AddressData GlobalScreenAddress2
        { 
            get { return _GlobalScreenAddress2; }
            set
            {
                if (_GlobalScreenAddress2 != value)
                {
                    if (ChangeObjectDetail( _GlobalScreenAddress2, value)) SetChanged("GlobalScreenAddress2", _GlobalScreenAddress2, value);
                    _GlobalScreenAddress2 = value;
                }
            }
        }

        private bool _UseBootScreen = false;
        /// <summary>
        /// 부팅 화면 사용 여부
        /// </summary>
        [Category(""), Description("부팅 화면 사용 여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool UseBootScreen
        { 
            get { return _UseBootScreen; }
            set
            {
                if (_UseBootScreen != value)
                {
                    if (ChangeObjectDetail(_UseBootScreen, value)) SetChanged("UseBootScreen", _UseBootScreen, value);
                    _UseBootScreen = value;
                }
            }
        }

        /// <summary>
        /// Defaults to 1, while StartScreenID defaults to 0. No range check is made, so any int,
        /// including zero or a negative number, is stored as given.
        /// </summary>
        private int _BootScreenID = 1;
        /// <summary>
        /// 부팅화면
        /// </summary>
        [Category(""), Description("부팅화면")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public int BootScreenID
        { 
            get { return _BootScreenID; }
            set
            {
                if (_BootScreenID != value)
                {
                    if (ChangeObjectDetail( _BootScreenID, value)) SetChanged("BootScreenID", _BootScreenID, value);
                    _BootScreenID = value;
                }
            }
        }

        /// <summary>
        /// As a ushort this holds only 0 through 65535. Converting a larger int to it needs an
        /// explicit cast, which wraps the value in an unchecked context, for example 65536 becomes
        /// 0.
        /// </summary>
        private ushort _BootWaitTime = 0;
        /// <summary>
        /// 부팅 화면 유지 시간
        /// </summary>
        [Category(""), Description("부팅 화면 유지 시간")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public ushort BootWaitTime
        { 
            get { return _BootWaitTime; }
            set
            {
                if (_BootWaitTime != value)
                {
                    if (ChangeObjectDetail( _BootWaitTime, value)) SetChanged("BootWaitTime", _BootWaitTime, value);
                    _BootWaitTime = value;
                }
            }
        }

        private bool _UseSaverScreen = false;
        /// <summary>
        /// 화면 보호기 사용 여부
        /// </summary>
        [Category(""), Description("화면 보호기 사용 여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public bool UseSaverScreen
        { 
            get { return _UseSaverScreen; }
            set
            {
                if (_UseSaverScreen != value)
                {
                    if (ChangeObjectDetail(_UseSaverScreen, value)) SetChanged("UseSaverScreen", _UseSaverScreen, value);
                    _UseSaverScreen = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as BootScreenID: defaults to 1 and accepts any int without a range check.
        /// </summary>
        private int _SaverScreenID = 1;
        /// <summary>
        /// 화면 보호기 화면
        /// </summary>
        [Category(""), Description("화면 보호기 화면")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public int SaverScreenID
        { 
            get { return _SaverScreenID; }
            set
            {
                if (_SaverScreenID != value)
                {
                    if (ChangeObjectDetail( _SaverScreenID, value)) SetChanged("SaverScreenID", _SaverScreenID, value);
                    _SaverScreenID = value;
                }
            }
        }

        /// <summary>
        /// A ushort like BootWaitTime, so it is limited to 0 through 65535 and defaults to 0.
        /// </summary>
        private ushort _SaverWaitTime = 0;
        /// <summary>
        /// 화면 보호기 대기시간
        /// </summary>
        [Category(""), Description("화면 보호기 대기시간")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public ushort SaverWaitTime
        { 
            get { return _SaverWaitTime; }
            set
            {
                if (_SaverWaitTime != value)
                {
                    if (ChangeObjectDetail( _SaverWaitTime, value)) SetChanged("SaverWaitTime", _SaverWaitTime, value);
                    _SaverWaitTime = value;
                }
            }
        }

        /// <summary>
        /// Only a flag is kept here; this class holds no password value for the screen saver.
        /// </summary>
        private bool _SaverUseReturnPWD = false;
        /// <summary>
        /// 다시 시작할때 암호로 보호
        /// </summary>
        [Category(""), Description("다시 시작할때 암호로 보호")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public bool SaverUseReturnPWD
        { 
            get { return _SaverUseReturnPWD; }
            set
            {
                if (_SaverUseReturnPWD != value)
                {
                    if (ChangeObjectDetail(_SaverUseReturnPWD, value)) SetChanged("SaverUseReturnPWD", _SaverUseReturnPWD, value);
                    _SaverUseReturnPWD = value;
                }
            }
        }

        /// <summary>
        /// Its attributes give an empty Description, so a property grid shows no help text for it.
        /// Its default of 0 differs from the other screen numbers in this class, which default to
        /// 1.
        /// </summary>
        private int _StartScreenID = 0;
        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
        public int StartScreenID
        { 
            get { return _StartScreenID; }
            set
            {
                if (_StartScreenID != value)
                {
                    if (ChangeObjectDetail( _StartScreenID, value)) SetChanged("StartScreenID", _StartScreenID, value);
                    _StartScreenID = value;
                }
            }
        }

        private bool _UseRevertScreen = false;
        /// <summary>
        /// 복귀화면 지정
        /// </summary>
        [Category(""), Description("복귀화면 지정")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(18, IsRequired = true)]
        public bool UseRevertScreen
        { 
            get { return _UseRevertScreen; }
            set
            {
                // The return screen flag and RevertScreenID are stored independently, so turning
                // the flag off keeps the last screen number.
                if (_UseRevertScreen != value)
                {
                    if (ChangeObjectDetail(_UseRevertScreen, value)) SetChanged("UseRevertScreen", _UseRevertScreen, value);
                    _UseRevertScreen = value;
                }
            }
        }

        private int _RevertScreenID = 1;
        /// <summary>
        /// 복귀화면 번호
        /// </summary>
        [Category(""), Description("복귀화면 번호")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(19, IsRequired = true)]
        public int RevertScreenID
        { 
            get { return _RevertScreenID; }
            set
            {
                if (_RevertScreenID != value)
                {
                    if (ChangeObjectDetail( _RevertScreenID, value)) SetChanged("RevertScreenID", _RevertScreenID, value);
                    _RevertScreenID = value;
                }
            }
        }

        /// <summary>
        /// Assigns the backing fields directly rather than through the setters, so no SetChanged
        /// calls are made for the reset values. Every field declared above is listed here, so a new
        /// property needs a line here too, or a reset keeps its old value.
        /// </summary>
        public override void InitProperty()
        {
            _UseScreenChange = false;
            _UseScreenChangeAddress = false;
            _ScreenChangeAddress = null;
            _UseScreenWriteAddress = false;
            _ScreenWriteAddress = null;
            _UseGlobalScreenAddress1 = false;
            _GlobalScreenAddress1 = null;
            _UseGlobalScreenAddress2 = false;
            _GlobalScreenAddress2 = null;
            _UseBootScreen = false;
            _BootScreenID = 1;
            _BootWaitTime = 0;
            _UseSaverScreen = false;
            _SaverScreenID = 1;
            _SaverWaitTime = 0;
            _SaverUseReturnPWD = false;
            _StartScreenID = 0;
            _UseRevertScreen = false;
            _RevertScreenID = 1;

            // Runs after all the assignments, so the object leaves the reset with no pending
            // change records, including ones gathered before the reset.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Passing typeof(ProjectScreen) ties the collected property metadata to this class; a
            // copied class must change the type here, or it reports another class's properties.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ProjectScreen));
        }
    }
    #endregion ProjectScreen

    #region AuthSetting
    /// <summary>
    /// Security settings: whether the unit's own user accounts are used, three lists (rank
    /// descriptions, users and system ranks), the top administrator's name, password and
    /// visibility, a security device address, and a project password with its use flag.
    /// </summary>
    [Serializable()]
    [ProtoContractAttribute]
    public class AuthSetting : HwCommStruct
    {
        public AuthSetting()
        {
            StructID = 43114;
            ProductID = "SmartDesigner";
            StructVariable = "AuthSetting";
            StructName = "ProjectData - [프로젝트 속성] - 보안설정";
            StructDescription = "[공통설정]-[프로젝트 속성]-[보안설정]";
            Version = 1;
            // Unlike ProjectScreen, this type also sets database options: UseDBAutomation, a
            // TableName equal to the class name, and UseHistory turned off.
            UseDBAutomation=HwDBAutomation.UseNotKeyTable ;
            TableName = "AuthSetting";
            UseHistory = false;
        }

        private bool _UseHMIUser = false;
        /// <summary>
        /// 본체에 있는 사용자 계정 사용여부
        /// </summary>
        [Category(""), Description("본체에 있는 사용자 계정 사용여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseHMIUser
        { 
            get { return _UseHMIUser; }
            set
            {
                if (_UseHMIUser != value)
                {
                    if (ChangeObjectDetail(_UseHMIUser, value)) SetChanged("UseHMIUser", _UseHMIUser, value);
                    _UseHMIUser = value;
                }
            }
        }

        /// <summary>
        /// Null until InitProperty creates the list, so reading Auths before InitProperty has run
        /// returns null. The two other lists in this class follow the same rule.
        /// </summary>
        private HwCommList<AuthDatas> _Auths = null;
        /// <summary>
        /// 오브젝트 등급에 대한 설명 정보를 관리합니다.
        /// </summary>
        [Category(""), Description("오브젝트 등급에 대한 설명 정보를 관리합니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public HwCommList<AuthDatas> Auths
        { 
            get { return _Auths; }
            set
            {
                // Replacing the whole list records a change here, but edits made inside the list
                // never pass through this setter. Those reach SetChanged only through the
                // PropertiChange hook that InitProperty attaches.
                if (_Auths != value)
                {
                    if (ChangeObjectDetail(_Auths, value)) SetChanged("Auths", _Auths, value);
                    _Auths = value;
                }
            }
        }

        private HwCommList<UserData> _Users = null;
        /// <summary>
        /// 사용자 계정 정보를 관리합니다.
        /// </summary>
        [Category(""), Description("사용자 계정 정보를 관리합니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public HwCommList<UserData> Users
        { 
            get { return _Users; }
            set
            {
                if (_Users != value)
                {
                    if (ChangeObjectDetail(_Users, value)) SetChanged("Users", _Users, value);
                    _Users = value;
                }
            }
        }

        private bool _UseAdmin = false;
        /// <summary>
        /// 보안 사용여부
        /// </summary>
        [Category(""), Description("최고 관리자")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool UseAdmin
        { 
            get { return _UseAdmin; }
            set
            {
                if (_UseAdmin != value)
                {
                    if (ChangeObjectDetail(_UseAdmin, value)) SetChanged("UseAdmin", _UseAdmin, value);
                    _UseAdmin = value;
                }
            }
        }

        private bool _AdminHide = false;
        /// <summary>
        /// 최고 관리자 - 비밀 사용자 사용여부
        /// </summary>
        [Category(""), Description("최고 관리자 - 비밀 사용자 사용여부")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool AdminHide
        { 
            get { return _AdminHide; }
            set
            {
                if (_AdminHide != value)
                {
                    if (ChangeObjectDetail(_AdminHide, value)) SetChanged("AdminHide", _AdminHide, value);
                    _AdminHide = value;
                }
            }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, and InitProperty resets it the same way,
        /// unlike RankMemo in AuthDatas.
        /// </summary>
        private string _AdminName = "";
        /// <summary>
        /// 관리자명
        /// </summary>
        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public string AdminName
        { 
            get { return _AdminName; }
            set
            {
                if (_AdminName != value)
                {
                    if (ChangeObjectDetail( _AdminName, value)) SetChanged("AdminName", _AdminName, value);
                    _AdminName = value;
                }
            }
        }

        private string _AdminPassword = "";
        /// <summary>
        /// 관리자 비밀번호
        /// </summary>
        [Category(""), Description("관리자의 비밀번호를 설정합니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public string AdminPassword
        { 
            get { return _AdminPassword; }
            set
            {
                // For strings, != compares text, so entering the same password again records
                // nothing.
                if (_AdminPassword != value)
                {
                    if (ChangeObjectDetail( _AdminPassword, value)) SetChanged("AdminPassword", _AdminPassword, value);
                    _AdminPassword = value;
                }
            }
        }

        /// <summary>
        /// Null until a device is assigned, and InitProperty resets it to null.
        /// </summary>
        private AddressData _SecurityAdress = null;
        /// <summary>
        /// 보안 디바이스
        /// </summary>
        [Category(""), Description("20개의 연속 디바이스를 사용자 계정 관리 전용으로 사용.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public AddressData SecurityAdress
        { 
            get { return _SecurityAdress; }
            set
            {
                if (_SecurityAdress != value)
                {
                    if (ChangeObjectDetail( _SecurityAdress, value)) SetChanged("SecurityAdress", _SecurityAdress, value);
                    _SecurityAdress = value;
                }
            }
        }

        /// <summary>
        /// The text and the UseProjectPassword flag under tag 10 are stored separately, so turning
        /// the flag off keeps the password text.
        /// </summary>
        private string _ProjectPassword = "";
        /// <summary>
        /// 프로젝트 비밀번호
        /// </summary>
        [Category(""), Description("프로젝트 비밀번호를 설정합니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public string ProjectPassword
        { 
            get { return _ProjectPassword; }
            set
            {
                if (_ProjectPassword != value)
                {
                    if (ChangeObjectDetail( _ProjectPassword, value)) SetChanged("ProjectPassword", _ProjectPassword, value);
                    _ProjectPassword = value;
                }
            }
        }

        private bool _UseProjectPassword = false;
        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool UseProjectPassword
        { 
            get { return _UseProjectPassword; }
            set
            {
                if (_UseProjectPassword != value)
                {
                    if (ChangeObjectDetail(_UseProjectPassword, value)) SetChanged("UseProjectPassword", _UseProjectPassword, value);
                    _UseProjectPassword = value;
                }
            }
        }

        /// <summary>
        /// Created by InitProperty like Auths and Users, and given its own change hook there.
        /// </summary>
        private HwCommList<SystemAuthRank> _SystemAuthList = null;
        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public HwCommList<SystemAuthRank> SystemAuthList
        { 
            get { return _SystemAuthList; }
            set
            {
                if (_SystemAuthList != value)
                {
                    if (ChangeObjectDetail(_SystemAuthList, value)) SetChanged("SystemAuthList", _SystemAuthList, value);
                    _SystemAuthList = value;
                }
            }
        }


        /// <summary>
        /// Unlike the scalar fields, each list is replaced with a new HwCommList that receives this
        /// object as its constructor argument. A reset therefore discards the earlier lists and
        /// their items rather than emptying them in place.
        /// </summary>
        public override void InitProperty()
        {
            _UseHMIUser = false;
            _Auths = new HwCommList<AuthDatas>(this);
            // The hook passes the same list as both the old and the new value, because the
            // reference stays the same when only the items change. It reads the field when it
            // fires, so it reports whichever list the field holds at that moment. Only lists
            // created here get a hook; a list assigned through the Auths setter gets none from
            // this class.
            _Auths.PropertiChange = (ex) => { this.SetChanged("Auths", _Auths, _Auths); };
            _Users = new HwCommList<UserData>(this);
            _Users.PropertiChange = (ex) => { this.SetChanged("Users", _Users, _Users); };
            _UseAdmin = false;
            _AdminHide = false;
            _AdminName = "";
            _AdminPassword = "";
            _SecurityAdress = null;
            _ProjectPassword = "";
            _UseProjectPassword = false;
            _SystemAuthList = new HwCommList<SystemAuthRank>(this);
            _SystemAuthList.PropertiChange = (ex) => { this.SetChanged("SystemAuthList", _SystemAuthList, _SystemAuthList); };

            // Called after the lists and hooks are set up, so any change recorded while they were
            // being built is discarded.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Uses typeof(AuthSetting) so the metadata matches this class and not the base type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AuthSetting));
        }
    }
    #endregion AuthSetting

    #region AuthDatas - [보안설정] - 등급설명
    /// <summary>
    /// One rank-description row: a RankList value paired with free text. AuthSetting holds these in
    /// its Auths list, and this type uses its own table name for the database options.
    /// </summary>
    [Serializable()]
    [ProtoContractAttribute]
    public class AuthDatas : HwCommStruct
    {
        public AuthDatas()
        {
            StructID = 43115;
            ProductID = "SmartDesigner";
            StructVariable = "AuthDatas";
            StructName = "ProjectData - [보안설정] - 등급설명";
            StructDescription = "ProjectData - [보안설정] - 등급설명";
            Version = 1;
            UseDBAutomation=HwDBAutomation.UseNotKeyTable ;
            TableName = "AuthDatas";
            UseHistory = false;
        }

        /// <summary>
        /// Defaults to RankList.A both here and in InitProperty.
        /// </summary>
        private RankList _RankInfo = RankList.A;
        /// <summary>
        /// 등급 정보
        /// </summary>
        [Category(""), Description("1:A등급, 2:B등급,...")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public RankList RankInfo
        { 
            get { return _RankInfo; }
            set
            {
                if (_RankInfo != value)
                {
                    if (ChangeObjectDetail(_RankInfo, value)) SetChanged("RankInfo", _RankInfo, value);
                    _RankInfo = value;
                }
            }
        }

        /// <summary>
        /// Starts as null rather than empty, so RankMemo can be null on a new or reset object.
        /// </summary>
        private string _RankMemo = null;
        /// <summary>
        /// 등급별 설명
        /// </summary>
        [Category(""), Description("")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string RankMemo
        { 
            get { return _RankMemo; }
            set
            {
                if (_RankMemo != value)
                {
                    if (ChangeObjectDetail( _RankMemo, value)) SetChanged("RankMemo", _RankMemo, value);
                    _RankMemo = value;
                }
            }
        }

        /// <summary>
        /// Resets both fields directly without going through the setters, then clears any recorded
        /// changes, as the other two types do.
        /// </summary>
        public override void InitProperty()
        {
            _RankInfo = RankList.A;
            _RankMemo = null;

            ClearChanged();
        }
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AuthDatas));
        }
    }
    #endregion AuthDatas
}
