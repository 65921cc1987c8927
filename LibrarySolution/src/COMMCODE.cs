/*
 * Declares serializable message structures that derive from sydetro.Type.HwCommStruct. Each
 * constructor stamps a fixed StructID and naming metadata, and each class exposes protobuf-net
 * members tagged 1 to n in declaration order. InitProperty overrides put every field back to its
 * default, hand list fields fresh HwCommList instances whose PropertiChange callbacks forward to
 * SetChanged, and then call ClearChanged. MakeProperty fills AllProperty from
 * COMMCODEINFO.GetPropertyInfo for the concrete type. Only TestData sends its setters through
 * ChangeObjectDetail and SetChanged; the other setters just store a differing value.
 */
namespace LibrarySolution
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using ProtoBuf;
    ////////////////////////////////////////TL-6000//////////////////////////////////////////
    /// <summary>
    /// 프로젝트 파일 대응 구조체	Struct생성시 Text에 입력하면됨
    /// </summary>
    [Serializable]
    [ProtoContract]
    public  class TestData:sydetro.Type.HwCommStruct
    {
		/// <summary>
		/// Stamps the identity metadata for StructID 6000; every class in this file uses a
		/// different StructID (6000, 7006, 7007, 7008, 7009, 7010), so a copied class needs its own
		/// number here and in any other constructor it has.
		/// </summary>
		public TestData()
        {
            StructID = 6000;
            ProductID = "SmartDesigner";
            StructVariable = "TestData";
            StructName = "TestData";
            StructDescription = "테스트용";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.Auto;
            TableName = "";
            UseHistory = false;
        }
        /// <summary>
        /// Wire tag 1 of TestData; it starts as null and InitProperty sets it back to null, so
        /// readers must handle a missing object.
        /// </summary>
        private OffsetInfo _nas= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public OffsetInfo nas
        {
            get
            {
                return _nas;
            }
            set
            {
                // The inequality guard makes assigning the current value a no-op, so nothing is
                // recorded for it.
                if (_nas != value)
                {
                    // SetChanged runs before the field is overwritten, so it receives the previous
                    // value and the incoming one; moving the assignment above this line would pass
                    // the new value twice.
                    if (ChangeObjectDetail(_nas, value)) SetChanged("nas", _nas, value);
                    _nas= value;
                }
            }
        }
        private ProjectInfo _Information= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public ProjectInfo Information
        {
            get
            {
                return _Information;
            }
            set
            {
                if (_Information != value)
                {
                    // Same pattern as nas: only when ChangeObjectDetail returns true is the change
                    // recorded, and the old value is still in the field at that point.
                    if (ChangeObjectDetail(_Information, value)) SetChanged("Information", _Information, value);
                    _Information= value;
                }
            }
        }
        /// <summary>
        /// For arrays the != in the setter compares references, so assigning a new array with
        /// identical contents still counts as a change, while editing elements of the current array
        /// never reaches the setter.
        /// </summary>
        private ProjectInfo[] _infos= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public ProjectInfo[] infos
        {
            get
            {
                return _infos;
            }
            set
            {
                if (_infos != value)
                {
                    // A changed array reference goes through ChangeObjectDetail like the single
                    // objects above; element edits made after assignment are not reported from
                    // here.
                    if (ChangeObjectDetail(_infos, value)) SetChanged("infos", _infos, value);
                    _infos= value;
                }
            }
        }
        /// <summary>
        /// Defaults to ActionProcessType.Bit rather than the enum's zero value; InitProperty resets
        /// to the same member, so the two must be kept in step.
        /// </summary>
        private ActionProcessType _edata= ActionProcessType.Bit;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public ActionProcessType edata
        {
            get
            {
                return _edata;
            }
            set
            {
                if (_edata != value)
                {
                    // For the enum, != compares values, so only a real value change reaches
                    // ChangeObjectDetail and SetChanged.
                    if (ChangeObjectDetail(_edata, value)) SetChanged("edata", _edata, value);
                    _edata= value;
                }
            }
        }
        private ActionProcessType[] _edatas= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public ActionProcessType[] edatas
        {
            get
            {
                return _edatas;
            }
            set
            {
                if (_edatas != value)
                {
                    // Same reference rule as infos: a new array instance is a change, in-place
                    // element edits are not.
                    if (ChangeObjectDetail(_edatas, value)) SetChanged("edatas", _edatas, value);
                    _edatas= value;
                }
            }
        }
		/// <summary>
		/// 속성값 및 동적 내부의 정보를 초기화 시킴
		/// </summary>
        public override void InitProperty()
        {
            // Writes the backing fields directly, bypassing the setters, so none of these resets
            // passes through ChangeObjectDetail or SetChanged.
            _nas= null;
            _Information= null;
            _infos= null;
            _edata= ActionProcessType.Bit;
            _edatas= null;
            // Called after all fields are reset, so the instance leaves InitProperty with its
            // change record cleared rather than holding entries from before the reset.
            ClearChanged();
        }
		/// <summary>
		/// 변수 설명 목록 생성
		/// </summary>
        protected override void MakeProperty()
        {
            // The typeof argument must name this exact class; if a copied class keeps another
            // class's type here, its AllProperty would describe the wrong members.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TestData));
        }
    }
    ////////////////////////////////////////TL-7000//////////////////////////////////////////
    /// <summary>
    /// 업로드 명칭 요청
    /// SW->HW
    /// </summary>
    [Serializable]
    [ProtoContract]
    public  class Comm_Sw_UploadStart:sydetro.Type.HwCommStruct
    {
		/// <summary>
		/// Parameterless form used to create an empty StructID 7006 message with full metadata,
		/// including StructVariable and the database and history settings.
		/// </summary>
		public Comm_Sw_UploadStart()
        {
            StructID = 7006;
            ProductID = "SmartDesigner";
            StructVariable = "Comm_Sw_UploadStart";
            StructName = "Comm_Sw_UploadStart";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.Auto;
            TableName = "";
            UseHistory = false;
        }
		/// <summary>
		/// Value constructor: it sets StructID, ProductID, StructName, StructDescription and
		/// Version, but not StructVariable, UseDBAutomation, TableName or UseHistory, which keep
		/// whatever the base class gives them.
		/// </summary>
		public Comm_Sw_UploadStart(Byte m_UploadType, sydetro.Type.HwCommList<Byte> m_BackupFiles)
        {
            StructID = 7006;
            ProductID = "SmartDesigner";
            StructName = "Comm_Sw_UploadStart";
            StructDescription = "";
            Version = 1;
            _UploadType = m_UploadType;
            // Stores the caller's list reference as given; no PropertiChange handler is attached
            // here, unlike the list created in InitProperty.
            _BackupFiles = m_BackupFiles;
        }
        /// <summary>
        /// Wire tag 1; a Byte, so values range 0 to 255, and 0 is both the initial and the reset
        /// value.
        /// </summary>
        private Byte _UploadType= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("업로드할 종류")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public Byte UploadType
        {
            get
            {
                return _UploadType;
            }
            set
            {
                // Unlike TestData, this setter records nothing through SetChanged; it only skips
                // the write when the value is unchanged.
                if (_UploadType != value)
                {
                    _UploadType= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 2; it stays null until the value constructor, the setter or InitProperty
        /// supplies a list.
        /// </summary>
        private sydetro.Type.HwCommList<Byte> _BackupFiles= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public sydetro.Type.HwCommList<Byte> BackupFiles
        {
            get
            {
                return _BackupFiles;
            }
            set
            {
                // Compares list references, so assigning a different list instance replaces the
                // field even if its contents match.
                if (_BackupFiles != value)
                {
                    _BackupFiles= value;
                }
            }
        }
		/// <summary>
		/// 속성값 및 동적 내부의 정보를 초기화 시킴
		/// </summary>
        public override void InitProperty()
        {
            _UploadType= 0;
            // Created with this instance passed to HwCommList, so after InitProperty the field is
            // an empty list rather than null.
            _BackupFiles= new sydetro.Type.HwCommList<Byte>(this);

            // The lambda reads the _BackupFiles field when it runs, so it reports whatever list
            // the field holds at that moment; it passes that same object as both old and new value
            // because the list itself changed, not the reference.
            _BackupFiles.PropertiChange = (ex)=> {  SetChanged("BackupFiles", _BackupFiles, _BackupFiles);};

            // Cleared last so the new empty list and its handler count as the clean starting
            // state.
            ClearChanged();
        }
		/// <summary>
		/// 변수 설명 목록 생성
		/// </summary>
        protected override void MakeProperty()
        {
            // Builds the member description list for Comm_Sw_UploadStart; keep the typeof target
            // in step with the class name.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_Sw_UploadStart));
        }
    }
    /// <summary>
    /// 업로드 명칭 요청 응답
    /// HW->SW
    /// </summary>
    [Serializable]
    [ProtoContract]
    public  class Comm_HW_UploadStartResponse:sydetro.Type.HwCommStruct
    {
		public Comm_HW_UploadStartResponse()
        {
            // Empty StructID 7007 message with full metadata; the fields keep their initializer
            // defaults (zeros, false and nulls) until set.
            StructID = 7007;
            ProductID = "SmartDesigner";
            StructVariable = "Comm_HW_UploadStartResponse";
            StructName = "Comm_HW_UploadStartResponse";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.Auto;
            TableName = "";
            UseHistory = false;
        }
		/// <summary>
		/// Takes all eight members in wire-tag order; as in the other value constructors, the
		/// database, history and StructVariable settings are not assigned.
		/// </summary>
		public Comm_HW_UploadStartResponse(Byte m_HwFlag, String m_ProjectID, sydetro.Type.HwCommList<Byte> m_FirmwareInfo, UInt32 m_BufferSize, UInt32 m_TotalFIleCount, UInt64 m_TotalFileSize, Byte m_PasswordNeed, sydetro.Type.HwCommList<String> m_AllFiles)
        {
            StructID = 7007;
            ProductID = "SmartDesigner";
            StructName = "Comm_HW_UploadStartResponse";
            StructDescription = "";
            Version = 1;
            _HwFlag = m_HwFlag;
            _ProjectID = m_ProjectID;
            _FirmwareInfo = m_FirmwareInfo;
            _BufferSize = m_BufferSize;
            _TotalFIleCount = m_TotalFIleCount;
            _TotalFileSize = m_TotalFileSize;
            _PasswordNeed = m_PasswordNeed;
            // All list arguments are kept by reference, so later changes the caller makes to those
            // lists show up in this message.
            _AllFiles = m_AllFiles;
        }
        private Byte _HwFlag= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public Byte HwFlag
        {
            get
            {
                return _HwFlag;
            }
            set
            {
                if (_HwFlag != value)
                {
                    _HwFlag= value;
                }
            }
        }
        /// <summary>
        /// String != compares text, so assigning an equal string that is a different instance does
        /// not replace the field.
        /// </summary>
        private String _ProjectID= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public String ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                if (_ProjectID != value)
                {
                    _ProjectID= value;
                }
            }
        }
        private sydetro.Type.HwCommList<Byte> _FirmwareInfo= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public sydetro.Type.HwCommList<Byte> FirmwareInfo
        {
            get
            {
                return _FirmwareInfo;
            }
            set
            {
                if (_FirmwareInfo != value)
                {
                    _FirmwareInfo= value;
                }
            }
        }
        /// <summary>
        /// UInt32 members keep 0 as both the initializer and the InitProperty value.
        /// </summary>
        private UInt32 _BufferSize= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public UInt32 BufferSize
        {
            get
            {
                return _BufferSize;
            }
            set
            {
                if (_BufferSize != value)
                {
                    _BufferSize= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 5; a count held as UInt32, while the total size on tag 6 uses UInt64.
        /// </summary>
        private UInt32 _TotalFIleCount= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public UInt32 TotalFIleCount
        {
            get
            {
                return _TotalFIleCount;
            }
            set
            {
                if (_TotalFIleCount != value)
                {
                    _TotalFIleCount= value;
                }
            }
        }
        /// <summary>
        /// UInt64, so the total byte size can exceed the 4 GiB ceiling of the UInt32 members next
        /// to it.
        /// </summary>
        private UInt64 _TotalFileSize= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
        public UInt64 TotalFileSize
        {
            get
            {
                return _TotalFileSize;
            }
            set
            {
                if (_TotalFileSize != value)
                {
                    _TotalFileSize= value;
                }
            }
        }
        /// <summary>
        /// Byte field with tag 7; 0 is its default and reset value.
        /// </summary>
        private Byte _PasswordNeed= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
        public Byte PasswordNeed
        {
            get
            {
                return _PasswordNeed;
            }
            set
            {
                if (_PasswordNeed != value)
                {
                    _PasswordNeed= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 8; a list of strings that is null until assigned or reset.
        /// </summary>
        private sydetro.Type.HwCommList<String> _AllFiles= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
        public sydetro.Type.HwCommList<String> AllFiles
        {
            get
            {
                return _AllFiles;
            }
            set
            {
                if (_AllFiles != value)
                {
                    _AllFiles= value;
                }
            }
        }
		/// <summary>
		/// 속성값 및 동적 내부의 정보를 초기화 시킴
		/// </summary>
        public override void InitProperty()
        {
            _HwFlag= 0;
            _ProjectID= null;
            // FirmwareInfo becomes an empty list owned by this instance; its callback sends list
            // changes to SetChanged under the name "FirmwareInfo".
            _FirmwareInfo= new sydetro.Type.HwCommList<Byte>(this);
            _FirmwareInfo.PropertiChange = (ex)=> {  SetChanged("FirmwareInfo", _FirmwareInfo, _FirmwareInfo);};
            _BufferSize= 0;
            _TotalFIleCount= 0;
            _TotalFileSize= 0;
            _PasswordNeed= 0;
            // Same pattern for AllFiles: a new empty string list whose callback reads the field at
            // call time and reports under "AllFiles".
            _AllFiles= new sydetro.Type.HwCommList<String>(this);
            _AllFiles.PropertiChange = (ex)=> {  SetChanged("AllFiles", _AllFiles, _AllFiles);};
            // Runs after both handlers are attached, so creating the lists is not counted as a
            // pending change.
            ClearChanged();
        }
		/// <summary>
		/// 변수 설명 목록 생성
		/// </summary>
        protected override void MakeProperty()
        {
            // Member descriptions for Comm_HW_UploadStartResponse come from its own type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_HW_UploadStartResponse));
        }
    }
    /// <summary>
    /// 파일 요청
    /// SW->HW
    /// </summary>
    [Serializable]
    [ProtoContract]
    public  class Comm_Sw_RequestFile:sydetro.Type.HwCommStruct
    {
		public Comm_Sw_RequestFile()
        {
            // Empty StructID 7008 message: FileNo starts at 0 and RequestFile at null.
            StructID = 7008;
            ProductID = "SmartDesigner";
            StructVariable = "Comm_Sw_RequestFile";
            StructName = "Comm_Sw_RequestFile";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.Auto;
            TableName = "";
            UseHistory = false;
        }
		/// <summary>
		/// Value constructor taking the file number and name in wire-tag order (1, 2).
		/// </summary>
		public Comm_Sw_RequestFile(UInt32 m_FileNo, String m_RequestFile)
        {
            StructID = 7008;
            ProductID = "SmartDesigner";
            StructName = "Comm_Sw_RequestFile";
            StructDescription = "";
            Version = 1;
            _FileNo = m_FileNo;
            _RequestFile = m_RequestFile;
        }
        /// <summary>
        /// UInt32 file number on wire tag 1.
        /// </summary>
        private UInt32 _FileNo= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public UInt32 FileNo
        {
            get
            {
                return _FileNo;
            }
            set
            {
                if (_FileNo != value)
                {
                    _FileNo= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 2; a null RequestFile is the initial and reset state.
        /// </summary>
        private String _RequestFile= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public String RequestFile
        {
            get
            {
                return _RequestFile;
            }
            set
            {
                if (_RequestFile != value)
                {
                    _RequestFile= value;
                }
            }
        }
		/// <summary>
		/// 속성값 및 동적 내부의 정보를 초기화 시킴
		/// </summary>
        public override void InitProperty()
        {
            // This class has no lists, so the reset is only the two scalar defaults followed by
            // ClearChanged.
            _FileNo= 0;
            _RequestFile= null;
            ClearChanged();
        }
		/// <summary>
		/// 변수 설명 목록 생성
		/// </summary>
        protected override void MakeProperty()
        {
            // Member descriptions for Comm_Sw_RequestFile come from its own type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_Sw_RequestFile));
        }
    }
    /// <summary>
    /// 장비의 Firmware, Project 정보 등 요청(SW->HW)
    /// SW->HW
    /// </summary>
    [Serializable]
    [ProtoContract]
    public  class Comm_Sw_ReadDeviceInfo:sydetro.Type.HwCommStruct
    {
		public Comm_Sw_ReadDeviceInfo()
        {
            // Empty StructID 7009 message whose only member, Password, starts as null.
            StructID = 7009;
            ProductID = "SmartDesigner";
            StructVariable = "Comm_Sw_ReadDeviceInfo";
            StructName = "Comm_Sw_ReadDeviceInfo";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.Auto;
            TableName = "";
            UseHistory = false;
        }
		/// <summary>
		/// Stores the given string as-is; this constructor does not check it.
		/// </summary>
		public Comm_Sw_ReadDeviceInfo(String m_Password)
        {
            StructID = 7009;
            ProductID = "SmartDesigner";
            StructName = "Comm_Sw_ReadDeviceInfo";
            StructDescription = "";
            Version = 1;
            _Password = m_Password;
        }
        /// <summary>
        /// The single wire member (tag 1) of this message.
        /// </summary>
        private String _Password= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                if (_Password != value)
                {
                    _Password= value;
                }
            }
        }
		/// <summary>
		/// 속성값 및 동적 내부의 정보를 초기화 시킴
		/// </summary>
        public override void InitProperty()
        {
            // The reset puts Password back to null and then clears the change record.
            _Password= null;
            ClearChanged();
        }
		/// <summary>
		/// 변수 설명 목록 생성
		/// </summary>
        protected override void MakeProperty()
        {
            // Member descriptions for Comm_Sw_ReadDeviceInfo come from its own type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_Sw_ReadDeviceInfo));
        }
    }
    /// <summary>
    /// 장비의 Firmware, Project 정보 등 요청 응답(HW->SW)
    /// HW->SW
    /// </summary>
    [Serializable]
    [ProtoContract]
    public  class Comm_HW_ReadDeviceInfoResponse:sydetro.Type.HwCommStruct
    {
		public Comm_HW_ReadDeviceInfoResponse()
        {
            // Empty StructID 7010 message; its four list members stay null until InitProperty or a
            // setter supplies them.
            StructID = 7010;
            ProductID = "SmartDesigner";
            StructVariable = "Comm_HW_ReadDeviceInfoResponse";
            StructName = "Comm_HW_ReadDeviceInfoResponse";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.Auto;
            TableName = "";
            UseHistory = false;
        }
		/// <summary>
		/// Takes the ten members in wire-tag order 1 to 10; lists are stored by reference without
		/// PropertiChange handlers.
		/// </summary>
		public Comm_HW_ReadDeviceInfoResponse(Byte m_Result, sydetro.Type.HwCommList<Byte> m_FirmwareInfo, Byte m_PLCStatus, sydetro.Type.HwCommList<String> m_DeviceInfos, sydetro.Type.HwCommList<UInt32> m_DiskUsage, Boolean m_BufferOnOnff, Boolean m_DeviceConErrorNotify, UInt32 m_BacklightOffTime, String m_MachineName, sydetro.Type.HwCommList<UInt16> m_PcTimeSetting)
        {
            StructID = 7010;
            ProductID = "SmartDesigner";
            StructName = "Comm_HW_ReadDeviceInfoResponse";
            StructDescription = "";
            Version = 1;
            _Result = m_Result;
            _FirmwareInfo = m_FirmwareInfo;
            _PLCStatus = m_PLCStatus;
            _DeviceInfos = m_DeviceInfos;
            _DiskUsage = m_DiskUsage;
            _BufferOnOnff = m_BufferOnOnff;
            _DeviceConErrorNotify = m_DeviceConErrorNotify;
            _BacklightOffTime = m_BacklightOffTime;
            _MachineName = m_MachineName;
            _PcTimeSetting = m_PcTimeSetting;
        }
        /// <summary>
        /// Byte on wire tag 1, with 0 as default and reset value.
        /// </summary>
        private Byte _Result= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
        public Byte Result
        {
            get
            {
                return _Result;
            }
            set
            {
                if (_Result != value)
                {
                    _Result= value;
                }
            }
        }
        /// <summary>
        /// Separate from the FirmwareInfo member of Comm_HW_UploadStartResponse: here it is wire
        /// tag 2, there tag 3.
        /// </summary>
        private sydetro.Type.HwCommList<Byte> _FirmwareInfo= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
        public sydetro.Type.HwCommList<Byte> FirmwareInfo
        {
            get
            {
                return _FirmwareInfo;
            }
            set
            {
                if (_FirmwareInfo != value)
                {
                    _FirmwareInfo= value;
                }
            }
        }
        private Byte _PLCStatus= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
        public Byte PLCStatus
        {
            get
            {
                return _PLCStatus;
            }
            set
            {
                if (_PLCStatus != value)
                {
                    _PLCStatus= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 4, a list of strings.
        /// </summary>
        private sydetro.Type.HwCommList<String> _DeviceInfos= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
        public sydetro.Type.HwCommList<String> DeviceInfos
        {
            get
            {
                return _DeviceInfos;
            }
            set
            {
                if (_DeviceInfos != value)
                {
                    _DeviceInfos= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 5; elements are UInt32, so each entry is limited to 0 to 4294967295.
        /// </summary>
        private sydetro.Type.HwCommList<UInt32> _DiskUsage= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
        public sydetro.Type.HwCommList<UInt32> DiskUsage
        {
            get
            {
                return _DiskUsage;
            }
            set
            {
                if (_DiskUsage != value)
                {
                    _DiskUsage= value;
                }
            }
        }
        /// <summary>
        /// Boolean members default to false in both the initializer and InitProperty.
        /// </summary>
        private Boolean _BufferOnOnff= false;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
        public Boolean BufferOnOnff
        {
            get
            {
                return _BufferOnOnff;
            }
            set
            {
                if (_BufferOnOnff != value)
                {
                    _BufferOnOnff= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 7, a Boolean.
        /// </summary>
        private Boolean _DeviceConErrorNotify= false;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
        public Boolean DeviceConErrorNotify
        {
            get
            {
                return _DeviceConErrorNotify;
            }
            set
            {
                if (_DeviceConErrorNotify != value)
                {
                    _DeviceConErrorNotify= value;
                }
            }
        }
        /// <summary>
        /// UInt32 on tag 8, reset to 0.
        /// </summary>
        private UInt32 _BacklightOffTime= 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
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
                    _BacklightOffTime= value;
                }
            }
        }
		/// <summary>
		/// SW상에서 최대 길이 32Byte로 제한(문자열 부분만)
		/// </summary>
        private String _MachineName= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("SW상에서 최대 길이 32Byte로 제한(문자열 부분만)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
        public String MachineName
        {
            get
            {
                return _MachineName;
            }
            set
            {
                if (_MachineName != value)
                {
                    _MachineName= value;
                }
            }
        }
        /// <summary>
        /// Wire tag 10, a list of UInt16 values, null until assigned or reset.
        /// </summary>
        private sydetro.Type.HwCommList<UInt16> _PcTimeSetting= null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
        public sydetro.Type.HwCommList<UInt16> PcTimeSetting
        {
            get
            {
                return _PcTimeSetting;
            }
            set
            {
                if (_PcTimeSetting != value)
                {
                    _PcTimeSetting= value;
                }
            }
        }
		/// <summary>
		/// 속성값 및 동적 내부의 정보를 초기화 시킴
		/// </summary>
        public override void InitProperty()
        {
            _Result= 0;
            // Each list member gets a new empty list bound to this instance and a callback that
            // reads the field when it runs.
            _FirmwareInfo= new sydetro.Type.HwCommList<Byte>(this);
            _FirmwareInfo.PropertiChange = (ex)=> {  SetChanged("FirmwareInfo", _FirmwareInfo, _FirmwareInfo);};
            _PLCStatus= 0;
            // DeviceInfos follows the same pattern and reports under the name "DeviceInfos".
            _DeviceInfos= new sydetro.Type.HwCommList<String>(this);
            _DeviceInfos.PropertiChange = (ex)=> {  SetChanged("DeviceInfos", _DeviceInfos, _DeviceInfos);};
            // DiskUsage is created the same way; its callback reports under "DiskUsage".
            _DiskUsage= new sydetro.Type.HwCommList<UInt32>(this);
            _DiskUsage.PropertiChange = (ex)=> {  SetChanged("DiskUsage", _DiskUsage, _DiskUsage);};
            _BufferOnOnff= false;
            _DeviceConErrorNotify= false;
            _BacklightOffTime= 0;
            _MachineName= null;
            // PcTimeSetting gets the same treatment; all four lists in this class are handled
            // alike, while the scalar members are reset in between.
            _PcTimeSetting= new sydetro.Type.HwCommList<UInt16>(this);
            _PcTimeSetting.PropertiChange = (ex)=> {  SetChanged("PcTimeSetting", _PcTimeSetting, _PcTimeSetting);};
            // Cleared only after all ten members and four handlers are in place, so none of this
            // setup remains recorded as a change.
            ClearChanged();
        }
		/// <summary>
		/// 변수 설명 목록 생성
		/// </summary>
        protected override void MakeProperty()
        {
            // Member descriptions for Comm_HW_ReadDeviceInfoResponse come from its own type.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(Comm_HW_ReadDeviceInfoResponse));
        }
    }
}
