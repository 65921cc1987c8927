/*
 * Stores one device's Ethernet connection parameters together with a mirror option and an optional
 * nested DeviceEthernetMirrorSetting. All setters go through the base ChangeObjectDetail and
 * SetChanged check before storing. InitProperty restores the defaults without recording changes,
 * and MakeProperty builds the property table through COMMCODEINFO. The ProtoMember tags 1 to 11
 * fix the stored layout, so renumbering them breaks reading data already serialized.
 */
namespace LibrarySolution
{
    using System;
    using System.ComponentModel;
    using sydetro.Type;
    using ProtoBuf;

    /// <summary>
    /// Protobuf field numbers in this class are part of the stored format, so new members need new
    /// numbers. IsRequired makes value members be written even when they hold their default, such
    /// as 0.
    /// </summary>
    [Serializable, ProtoContract]
	public class DeviceEthernetSetting : HwCommStruct
	{
		/// <summary>
		/// Sets Version to 3 here, while the mirror type uses 1. The number is stored metadata, and
		/// nothing in this class checks it.
		/// </summary>
		public DeviceEthernetSetting()
		{
			StructID = 43034;
			ProductID = "SmartDesigner";
			StructVariable = "DeviceEthernetSetting";
			StructName = "접속기기 설정 - 통신 상세설정 - 이더넷 설정";
			StructDescription = "타임아웃,전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식";
			Version = 3;
			UseDBAutomation = HwDBAutomation.Private;
			TableName = "";
			UseHistory = false;
		}

		#region Member Property

		/// <summary>
		/// Starts as null, and InitProperty also resets it to null, so readers of IP may see no
		/// address at all.
		/// </summary>
		private string _IP = null;
		//IP
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
		public string IP
		{ 
			get
			{
				return _IP;
			}
			set
			{
                if (_IP != value)
                {
                    if (ChangeObjectDetail(_IP, value)) SetChanged(nameof(IP), _IP, value);

					_IP = value;
				}
			}
		}

		private ushort _Port = 0;
		//Port
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
		public ushort Port
		{ 
			get
			{
				return _Port;
			}
			set
			{
                if (_Port != value)
                {
                    // ChangeObjectDetail receives the old and new values before the field changes.
                    // For example, moving Port from 0 to 502 passes 0 and 502.
                    if (ChangeObjectDetail(_Port, value)) SetChanged(nameof(Port), _Port, value);

					_Port = value;
				}
			}
		}

		/// <summary>
		/// Defaults to TCPIP here, whereas the mirror's M_EthernetType defaults to UDP.
		/// </summary>
		private EthernetTypes _EthernetType = EthernetTypes.TCPIP;
		//EthernetType
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
		public EthernetTypes EthernetType
		{ 
			get
			{
				return _EthernetType;
			}
			set
			{
                if (_EthernetType != value)
                {
                    if (ChangeObjectDetail(_EthernetType, value)) SetChanged(nameof(EthernetType), _EthernetType, value);

					_EthernetType = value;
				}
			}
		}

		private ushort _Timeout = 0;
		//timeout
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
		public ushort Timeout
		{ 
			get
			{
				return _Timeout;
			}
			set
			{
                if (_Timeout != value)
                {
                    if (ChangeObjectDetail(_Timeout, value)) SetChanged(nameof(Timeout), _Timeout, value);

					_Timeout = value;
				}
			}
		}

		private ushort _SendWaitTime = 0;
		//sendwaittime
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
		public ushort SendWaitTime
		{ 
			get
			{
				return _SendWaitTime;
			}
			set
			{
                if (_SendWaitTime != value)
                {
                    if (ChangeObjectDetail(_SendWaitTime, value)) SetChanged(nameof(SendWaitTime), _SendWaitTime, value);

					_SendWaitTime = value;
				}
			}
		}

		private ushort _RetryCount = 0;
		//retrycount
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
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

		private ushort _LocalPort = 0;
		//LocalPort
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
		public ushort LocalPort
		{ 
			get
			{
				return _LocalPort;
			}
			set
			{
                if (_LocalPort != value)
                {
                    if (ChangeObjectDetail(_LocalPort, value)) SetChanged(nameof(LocalPort), _LocalPort, value);

					_LocalPort = value;
				}
			}
		}

        /// <summary>
        /// The field initializer gives 0, but InitProperty gives 5, so the value read depends on
        /// whether InitProperty has run since construction.
        /// </summary>
        private ushort _GroupPack = 0;
        //grouppack
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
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

        /// <summary>
        /// Defaults to NoUse both here and in InitProperty. Nothing in this class ties it to
        /// EthernetMirror, so the option and the nested object are set independently.
        /// </summary>
        private MirrorCommOptionTypes _MirrorFeatureSupported = MirrorCommOptionTypes.NoUse;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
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
        [ProtoMember(10, IsRequired = true)]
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
        /// Holds a separate DeviceEthernetMirrorSetting object, which stays null until assigned.
        /// Edits inside that object go through its own setters rather than through this property's
        /// setter.
        /// </summary>
        private DeviceEthernetMirrorSetting _EthernetMirror = null;
        //EthernetMirror
        [Category("")]
        [Description("SlavePort번호, 타임아웃,전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public DeviceEthernetMirrorSetting EthernetMirror
        {
            get
            {
                return _EthernetMirror;
            }
            set
            {
                // For this class-typed value, the check decides whether a different instance was
                // assigned. Assigning the same instance again records nothing.
                if (_EthernetMirror != value)
                {
                    if (ChangeObjectDetail(_EthernetMirror, value)) SetChanged(nameof(EthernetMirror), _EthernetMirror, value);

                    _EthernetMirror = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Resets every field to its default, including EthernetMirror to null, which drops any
        /// nested mirror object. It then calls ClearChanged, so the reset itself is not reported as
        /// an edit.
        /// </summary>
        public override void InitProperty()
		{
            _IP = null;
			_Port = 0;
			_EthernetType = EthernetTypes.TCPIP;
			_Timeout = 0;
			_SendWaitTime = 0;
			_RetryCount = 0;
            _LocalPort = 0;
            _GroupPack = 5;
            _MirrorFeatureSupported = MirrorCommOptionTypes.NoUse;
            _OpMode = OpMode.Normal;
            _EthernetMirror = null;
            ClearChanged();
		}

        protected override void MakeProperty()            
        {
            // The typeof is fixed to DeviceEthernetSetting, so the table always lists this class's
            // members.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceEthernetSetting));
        }

    }
}
