/*
 * Holds one mirror endpoint's communication parameters as a serializable settings object: a slave
 * port plus the mirror's IP, port, Ethernet type, timeout, send wait time and retry count. Every
 * property setter checks the new value against the stored one and asks the base ChangeObjectDetail
 * whether the change counts. Only then does it call SetChanged, before storing the value, so the
 * bookkeeping itself lives in the base class. InitProperty resets the fields and clears the change
 * record, and MakeProperty builds the property table through COMMCODEINFO. DeviceEthernetSetting
 * and DeviceSerialSetting hold an instance in their EthernetMirror property.
 */
namespace LibrarySolution
{
    using System;
    using System.ComponentModel;
    using sydetro.Type;
    using ProtoBuf;

    /// <summary>
    /// 접속기기 설정 - 통신 상세설정 - 이더넷 설정 - 이더넷 미러 설정
	/// SlavePort번호, 타임아웃,전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식
    /// </summary>
    [ProtoContract, Serializable]
	public class DeviceEthernetMirrorSetting : HwCommStruct
	{
		/// <summary>
		/// Sets only the identity metadata inherited from the base class, such as StructID,
		/// StructVariable and Version. It assigns no member values, so the fields keep their
		/// initializers.
		/// </summary>
		public DeviceEthernetMirrorSetting()
		{
			StructID = 43035;
			ProductID = "SmartDesigner";
			StructVariable = "DeviceEthernetMirrorSetting";
			StructName = "접속기기 설정 - 통신 상세설정 - 이더넷 설정 - 이더넷 미러 설정";
			StructDescription = "SlavePort번호, 타임아웃,전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식";
			Version = 1;
			UseDBAutomation = HwDBAutomation.Private;
			TableName = "";
			UseHistory = false;
		}

		#region Member Property
        //1. S_Port
		private ushort _S_Port = 1000;
        /// <summary>
		/// S_Port
        /// </summary>
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]

        public ushort S_Port
		{ 
			get
			{
				return _S_Port;
			}
			set
			{
                // Assigning the current value does nothing and records no change. Otherwise the
                // field is always stored, even when ChangeObjectDetail returns false, so only the
                // record depends on that call. All setters in these files follow this pattern.
                if (_S_Port != value)
                {
                    if (ChangeObjectDetail(_S_Port, value)) SetChanged(nameof(S_Port), _S_Port, value);

					// The field is assigned after SetChanged, so that call still sees the previous
					// value as the old one. For example, changing 1000 to 502 passes 1000 and then
					// 502.
					_S_Port = value;
				}
			}
		}

        //2. M_IP
		private string _M_IP = null;
        /// <summary>
		/// M_IP
        /// </summary>
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string M_IP
		{ 
			get
			{
				return _M_IP;
			}
			set
			{
                // The string operator compares by value, so assigning an equal string from another
                // source records no change.
                if (_M_IP != value)
                {
                    if (ChangeObjectDetail(_M_IP, value)) SetChanged(nameof(M_IP), _M_IP, value);

					_M_IP = value;
				}
			}
		}

        //3. M_Port
		private ushort _M_Port = 1000;
        /// <summary>
		/// M_Port
        /// </summary>
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]

        public ushort M_Port
		{ 
			get
			{
				return _M_Port;
			}
			set
			{
                if (_M_Port != value)
                {
                    if (ChangeObjectDetail(_M_Port, value)) SetChanged(nameof(M_Port), _M_Port, value);

					_M_Port = value;
				}
			}
		}

        //4. M_EthernetType
		private EthernetTypes _M_EthernetType = EthernetTypes.UDP;
        /// <summary>
		/// M_EthernetType
        /// </summary>
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]

        public EthernetTypes M_EthernetType
		{ 
			get
			{
				return _M_EthernetType;
			}
			set
			{
                if (_M_EthernetType != value)
                {
                    if (ChangeObjectDetail(_M_EthernetType, value)) SetChanged(nameof(M_EthernetType), _M_EthernetType, value);

					_M_EthernetType = value;
				}
			}
		}

        //5. M_Timeout
		private ushort _M_Timeout = 1000;
        /// <summary>
		/// M_Timeout
        /// </summary>
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]

        public ushort M_Timeout
		{ 
			get
			{
				return _M_Timeout;
			}
			set
			{
                if (_M_Timeout != value)
                {
                    if (ChangeObjectDetail(_M_Timeout, value)) SetChanged(nameof(M_Timeout), _M_Timeout, value);

					_M_Timeout = value;
				}
			}
		}

        //6. M_SendWaitTime
		private ushort _M_SendWaitTime = 0;
        /// <summary>
		/// M_SendWaitTime
        /// </summary>
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]

        public ushort M_SendWaitTime
		{ 
			get
			{
				return _M_SendWaitTime;
			}
			set
			{
                if (_M_SendWaitTime != value)
                {
                    if (ChangeObjectDetail(_M_SendWaitTime, value)) SetChanged(nameof(M_SendWaitTime), _M_SendWaitTime, value);

					_M_SendWaitTime = value;
				}
			}
		}

        //7. M_RetryCount
		private ushort _M_RetryCount = 1;
        /// <summary>
		/// M_RetryCount
        /// </summary>
		[Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]

        public ushort M_RetryCount
		{ 
			get
			{
				return _M_RetryCount;
			}
			set
			{
                if (_M_RetryCount != value)
                {
                    if (ChangeObjectDetail(_M_RetryCount, value)) SetChanged(nameof(M_RetryCount), _M_RetryCount, value);

					_M_RetryCount = value;
				}
			}
		}
        #endregion

        public override void InitProperty()
		{
			_S_Port = 1000;
			_M_IP = "0.0.0.0";
			_M_Port = 1000;
			_M_EthernetType = EthernetTypes.UDP;
			_M_Timeout = 1000;
			_M_SendWaitTime = 0;
			_M_RetryCount = 1;
            ClearChanged();
		}

        protected override void MakeProperty()            
        {
            // Uses typeof of this exact class, so the table describes these members even if the
            // method runs on a derived instance.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceEthernetMirrorSetting));
        }

    }
}
