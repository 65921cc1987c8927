/*
 * Stores one device's serial link parameters: timing values, line framing (bit rate, data bits,
 * flow control, parity, stop bits), group pack and operation mode. It also holds a mirror option
 * and an optional nested DeviceEthernetMirrorSetting. It uses the same setter pattern as the
 * Ethernet settings type, reporting edits through ChangeObjectDetail and SetChanged. InitProperty
 * writes the defaults straight into the fields and clears the change record, and MakeProperty
 * builds the property table via COMMCODEINFO.
 */
namespace LibrarySolution
{
    using System;
    using System.ComponentModel;
    using sydetro.Type;
    using ProtoBuf;

    /// <summary>
    /// GroupPack, MirrorFeatureSupported, OpMode and EthernetMirror use tags 9 to 12 here, but 8 to
    /// 11 in DeviceEthernetSetting. Tag numbers for these shared members are therefore not
    /// interchangeable between the two types.
    /// </summary>
    [Serializable, ProtoContract]
	public class DeviceSerialSetting : HwCommStruct
	{
		/// <summary>
		/// Sets its own StructID and Version 2 but no member values, so the members keep their
		/// field initializers until InitProperty runs.
		/// </summary>
		public DeviceSerialSetting()
		{
			StructID = 43033;
			ProductID = "SmartDesigner";
			StructVariable = "DeviceSerialSetting";
			StructName = "접속기기 설정 - 통신 상세설정 - 시리얼";
			StructDescription = "타임아웃, 전송대기시간, 재전송 횟수 정보";
			Version = 2;
			UseDBAutomation = HwDBAutomation.Private;
			TableName = "";
			UseHistory = false;
		}

		#region Member Property

		/// <summary>
		/// Named TimeOut here but Timeout in DeviceEthernetSetting. Code copying between the two
		/// has to map the names itself, because nameof passes the exact spelling to SetChanged.
		/// </summary>
		private ushort _TimeOut = 0;
		//timeout
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
		public ushort TimeOut
		{ 
			get
			{
				return _TimeOut;
			}
			set
			{
                if (_TimeOut != value)
                {
                    if (ChangeObjectDetail(_TimeOut, value)) SetChanged(nameof(TimeOut), _TimeOut, value);

					_TimeOut = value;
				}
			}
		}

		/// <summary>
		/// Spelled SendwaitTime with a lowercase w, and that exact spelling is what SetChanged
		/// receives.
		/// </summary>
		private ushort _SendwaitTime = 0;
		//sendwaittime
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
		public ushort SendwaitTime
		{ 
			get
			{
				return _SendwaitTime;
			}
			set
			{
                if (_SendwaitTime != value)
                {
                    if (ChangeObjectDetail(_SendwaitTime, value)) SetChanged(nameof(SendwaitTime), _SendwaitTime, value);

					_SendwaitTime = value;
				}
			}
		}

		private ushort _RetryCount = 0;
		//retrycount
		[Category("")]
        [Description("")]        
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
		public ushort RetryCount
		{ 
			get
			{
				return _RetryCount;
			}
			set
			{
                if (_RetryCount != value)
                {
                    if (ChangeObjectDetail(_RetryCount, value)) SetChanged(nameof(RetryCount), _RetryCount, value);

					_RetryCount = value;
				}
			}
		}

		/// <summary>
		/// B300 is the default both in the initializer and in InitProperty.
		/// </summary>
		private Baud _Bitrate = Baud.B300;
		//bitrate
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
		public Baud Bitrate
		{ 
			get
			{
				return _Bitrate;
			}
			set
			{
                if (_Bitrate != value)
                {
                    if (ChangeObjectDetail(_Bitrate, value)) SetChanged(nameof(Bitrate), _Bitrate, value);

					_Bitrate = value;
				}
			}
		}

		/// <summary>
		/// Defaults to DataBit7 at construction and after InitProperty. The property shares its
		/// enum's name, but C# still resolves DataBit.DataBit7 to the enum member inside this
		/// class.
		/// </summary>
		private DataBit _DataBit = DataBit.DataBit7;
		//databit
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
		public DataBit DataBit
		{ 
			get
			{
				return _DataBit;
			}
			set
			{
                if (_DataBit != value)
                {
                    if (ChangeObjectDetail(_DataBit, value)) SetChanged(nameof(DataBit), _DataBit, value);

					_DataBit = value;
				}
			}
		}

		private SerialFlowControl _FlowControl = SerialFlowControl.None;
		//flowcontrol
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
		public SerialFlowControl FlowControl
		{ 
			get
			{
				return _FlowControl;
			}
			set
			{
                if (_FlowControl != value)
                {
                    if (ChangeObjectDetail(_FlowControl, value)) SetChanged(nameof(FlowControl), _FlowControl, value);

					_FlowControl = value;
				}
			}
		}

		private ParityType _Parity = ParityType.NONE;
		//parity
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
		public ParityType Parity
		{ 
			get
			{
				return _Parity;
			}
			set
			{
                if (_Parity != value)
                {
                    // Enum values compare by their underlying number, so assigning a value equal
                    // to the current one, even through a cast, records nothing.
                    if (ChangeObjectDetail(_Parity, value)) SetChanged(nameof(Parity), _Parity, value);

					_Parity = value;
				}
			}
		}

        private StopBit _StopBit = StopBit.StopBit1;
		//stopbit
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
		public StopBit StopBit
		{ 
			get
			{
				return _StopBit;
			}
			set
			{
                if (_StopBit != value)
                {
                    if (ChangeObjectDetail(_StopBit, value)) SetChanged(nameof(StopBit), _StopBit, value);

					_StopBit = value;
				}
			}
		}

        /// <summary>
        /// The initializer gives 0, while InitProperty gives 5, as in the Ethernet type.
        /// </summary>
        private ushort _GroupPack = 0;
        //grouppack
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public ushort GroupPack
        {
            get
            {
                return _GroupPack;
            }
            set
            {
                if (_GroupPack != value)
                {
                    if (ChangeObjectDetail(_GroupPack, value)) SetChanged(nameof(GroupPack), _GroupPack, value);

                    _GroupPack = value;
                }
            }
        }

        private MirrorCommOptionTypes _MirrorFeatureSupported = MirrorCommOptionTypes.NoUse;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public MirrorCommOptionTypes MirrorFeatureSupported
        {
            get
            {
                return _MirrorFeatureSupported;
            }
            set
            {
                if (_MirrorFeatureSupported != value)
                {
                    if (ChangeObjectDetail(_MirrorFeatureSupported, value)) SetChanged(nameof(MirrorFeatureSupported), _MirrorFeatureSupported, value);

                    _MirrorFeatureSupported = value;
                }
            }
        }

        private OpMode _OpMode = OpMode.Normal;
        //Operation mode
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public OpMode OpMode
        {
            get
            {
                return _OpMode;
            }
            set
            {
                if (_OpMode != value)
                {
                    if (ChangeObjectDetail(_OpMode, value)) SetChanged(nameof(OpMode), _OpMode, value);

                    _OpMode = value;
                }
            }
        }

        /// <summary>
        /// Nested mirror settings for a serial device. It is null by default and reset to null by
        /// InitProperty, so a caller has to create and assign one before using its fields.
        /// </summary>
        private DeviceEthernetMirrorSetting _EthernetMirror = null;
        //EthernetMirror
        [Category("")]
        [Description("SlavePort번호, 타임아웃,전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public DeviceEthernetMirrorSetting EthernetMirror
        {
            get
            {
                return _EthernetMirror;
            }
            set
            {
                if (_EthernetMirror != value)
                {
                    // The nested object is passed whole as the old and new values. Changes to its
                    // own fields are handled by its own setters, not here.
                    if (ChangeObjectDetail(_EthernetMirror, value)) SetChanged(nameof(EthernetMirror), _EthernetMirror, value);

                    _EthernetMirror = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes all twelve backing fields directly, bypassing the setters, and then calls
        /// ClearChanged. After it runs, the object holds no pending changes from these resets.
        /// </summary>
        public override void InitProperty()
		{
			_TimeOut = 0;
			_SendwaitTime = 0;
			_RetryCount = 0;
			_Bitrate = Baud.B300;
			_DataBit = DataBit.DataBit7;
			_FlowControl = SerialFlowControl.None;
			_Parity = ParityType.NONE;
			_StopBit = StopBit.StopBit1;
            _GroupPack = 5;
            _MirrorFeatureSupported = MirrorCommOptionTypes.NoUse;
            _OpMode = OpMode.Normal;
            _EthernetMirror = null;
            ClearChanged();
		}

        protected override void MakeProperty()            
        {
            // Builds the table for DeviceSerialSetting specifically, through the same COMMCODEINFO
            // helper the other settings types use.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceSerialSetting));
        }

    }
}
