/*
 * Stores one set of serial-port parameters (bit rate, data bits, stop bits, flow control, parity,
 * timeout, send wait time and retry count) as a protobuf contract built on HwCommStruct. Setters
 * overwrite a field whenever the value differs and call SetChanged with the old value only when
 * ChangeObjectDetail returns true; InitProperty restores the defaults directly and then calls
 * ClearChanged.
 */
using System;
using System.ComponentModel;
using sydetro.Type;

using ProtoBuf;


namespace LibrarySolution
{
	/// <summary>
	/// ProjectData - 통신 설정
	/// </summary>
	[Serializable]
	[ProtoContractAttribute]
	public class SerialSetting : HwCommStruct
	{
		/// <summary>
		/// ProjectData - 통신 설정
		///  
		/// </summary>
		public SerialSetting()
		{
			// Constructor-only metadata; StructDescription is left empty, and InitProperty does
			// not reset any of these values.
			StructID = 43031;
			ProductID = "SmartDesigner";
			StructVariable = "SerialSetting";
			StructName = "ProjectData - 통신 설정";
			StructDescription = "";
			
			Version = 1;
			UseDBAutomation = HwDBAutomation.NONE;
			TableName = "";
			UseHistory = false;
		}

		/// <summary>
		/// With the defaults that follow, the port starts at 9600 bit/s, 8 data bits, no parity, 1
		/// stop bit and no flow control, the common 8N1 setting.
		/// </summary>
		private int _Bitrate = 9600;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public int Bitrate
		{
			get { return _Bitrate; }
			set { if (_Bitrate != value) { if (ChangeObjectDetail(_Bitrate, value)) SetChanged("Bitrate", _Bitrate, value); _Bitrate = value; } }
		}

		private ushort _DataBit = 8;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public ushort DataBit
		{
			get { return _DataBit; }
			set { if (_DataBit != value) { if (ChangeObjectDetail(_DataBit, value)) SetChanged("DataBit", _DataBit, value); _DataBit = value; } }
		}

		private ushort _StopBit = 1;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public ushort StopBit
		{
			get { return _StopBit; }
			set { if (_StopBit != value) { if (ChangeObjectDetail(_StopBit, value)) SetChanged("StopBit", _StopBit, value); _StopBit = value; } }
		}

		private SerialFlowControl _FlowControl = SerialFlowControl.None;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public SerialFlowControl FlowControl
		{
			get { return _FlowControl; }
			set { if (_FlowControl != value) { if (ChangeObjectDetail(_FlowControl, value)) SetChanged("FlowControl", _FlowControl, value); _FlowControl = value; } }
		}

		private ParityType _Parity = ParityType.NONE;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public ParityType Parity
		{
			get { return _Parity; }
			set { if (_Parity != value) { if (ChangeObjectDetail(_Parity, value)) SetChanged("Parity", _Parity, value); _Parity = value; } }
		}

		/// <summary>
		/// TimeOut, SendwaitTime and RetryCount all default to 0 and are ushort, so each holds 0 to
		/// 65535; this class checks no bounds beyond the type.
		/// </summary>
		private ushort _TimeOut = 0;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public ushort TimeOut
		{
			get { return _TimeOut; }
			set { if (_TimeOut != value) { if (ChangeObjectDetail(_TimeOut, value)) SetChanged("TimeOut", _TimeOut, value); _TimeOut = value; } }
		}

		private ushort _SendwaitTime = 0;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public ushort SendwaitTime
		{
			get { return _SendwaitTime; }
			set { if (_SendwaitTime != value) { if (ChangeObjectDetail(_SendwaitTime, value)) SetChanged("SendwaitTime", _SendwaitTime, value); _SendwaitTime = value; } }
		}

		private ushort _RetryCount = 0;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public ushort RetryCount
		{
			get { return _RetryCount; }
			set { if (_RetryCount != value) { if (ChangeObjectDetail(_RetryCount, value)) SetChanged("RetryCount", _RetryCount, value); _RetryCount = value; } }
		}
		#region Initialize

		/// <summary>
		/// Property 초기화
		/// </summary>
		public override void InitProperty()
		{
			// Uses the same values as the field initializers, so a changed default must be edited
			// in both places or a reset would differ from a new instance.
			_Bitrate = 9600;
			_DataBit = 8;
			_StopBit = 1;
			_FlowControl = SerialFlowControl.None;
			_Parity = ParityType.NONE;
			_TimeOut = 0;
			_SendwaitTime = 0;
			_RetryCount = 0;

			// Runs after the direct writes, which never go through SetChanged.
			ClearChanged();
		}
		#endregion

		/// <summary>
		/// 프로퍼티의 리플렉션 타입을 정의
		/// </summary>
		protected override void MakeProperty()
		{
			// Must name SerialSetting itself so AllProperty reflects this class's properties.
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SerialSetting));
		}
	}
}
