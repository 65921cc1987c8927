/*
 * Holds one communication option for a connected device as a protobuf contract built on
 * HwCommStruct: an interface type, a nested CommSetting with serial and Ethernet parameters, the
 * file names and display names of the PLC, protocol and port modules, a read-only flag and a
 * CommModes value. Setters follow the same compare, ChangeObjectDetail, SetChanged-then-assign
 * order as the other contracts here, so SetChanged receives the previous value. InitProperty
 * resets all ten fields directly and calls ClearChanged; unlike DeviceSetting it creates no child
 * objects, so IFSetting stays null until a caller assigns one.
 */
using System;
using System.ComponentModel;
using sydetro.Type;

using ProtoBuf;


namespace LibrarySolution
{
	/// <summary>
	/// 통신 상세 설정, 실제 프로토콜 정보
	/// </summary>
	[Serializable]
	[ProtoContractAttribute]
	public class DeviceSettingCommInfo : HwCommStruct
	{
		/// <summary>
		/// 접속기기 통신설정 정보
		///  
		/// </summary>
		public DeviceSettingCommInfo()
		{
			// Constructor-only metadata; InitProperty leaves it alone, so a reset keeps Version 16
			// and this StructID.
			StructID = 43030;
			ProductID = "SmartDesigner";
			StructVariable = "DeviceSettingCommInfo";
			StructName = "접속기기 통신설정 정보";
			StructDescription = "통신 상세 설정, 실제 프로토콜 정보";
			
			Version = 16;
			UseDBAutomation = HwDBAutomation.NONE;
			TableName = "";
			UseHistory = false;
		}

		/// <summary>
		/// Defaults to Serial. This enum-typed CommType differs in type from the byte CommType on
		/// DeviceSetting, so values do not carry over between them without conversion.
		/// </summary>
		private CommInterfaceType _CommType = CommInterfaceType.Serial;
		/// <summary>
		/// [시리얼/이더넷] 참조파일에서 작성된 통신설정 정보
		/// </summary>
		[Category(""), Description("[시리얼/이더넷] 참조파일에서 작성된 통신설정 정보"), Localizable(true), Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public CommInterfaceType CommType
		{
			get { return _CommType; }
			set { if (_CommType != value) { if (ChangeObjectDetail(_CommType, value)) SetChanged("CommType", _CommType, value); _CommType = value; } }
		}

		/// <summary>
		/// Null by default and after InitProperty, so code that reads IFSetting.Serial or
		/// IFSetting.Ethernet must first check that a CommSetting has been assigned.
		/// </summary>
		private CommSetting _IFSetting = null;
		/// <summary>
		/// 타임아웃, 전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식
		/// </summary>
		[Category(""), Description("타임아웃, 전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식"), Localizable(true), Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public CommSetting IFSetting
		{
			get { return _IFSetting; }
			set { if (_IFSetting != value) { if (ChangeObjectDetail(_IFSetting, value)) SetChanged("IFSetting", _IFSetting, value); _IFSetting = value; } }
		}

		/// <summary>
		/// The three module file names and the three module names below all start as empty strings,
		/// not null, both here and in InitProperty, so they need a null check only if a caller
		/// assigns null.
		/// </summary>
		private string _PlcModuleFileName = "";
		/// <summary>
		/// PlcModule의 실제 DLL Filename
		/// </summary>
		[Category(""), Description("PlcModule의 실제 DLL Filename"), Localizable(true), Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public string PlcModuleFileName
		{
			get { return _PlcModuleFileName; }
			set { if (_PlcModuleFileName != value) { if (ChangeObjectDetail(_PlcModuleFileName, value)) SetChanged("PlcModuleFileName", _PlcModuleFileName, value); _PlcModuleFileName = value; } }
		}

		private string _ProtocolModuleFileName = "";
		/// <summary>
		/// ProtocolModule의 실제 DLL Filename
		/// </summary>
		[Category(""), Description("ProtocolModule의 실제 DLL Filename"), Localizable(true), Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public string ProtocolModuleFileName
		{
			get { return _ProtocolModuleFileName; }
			set { if (_ProtocolModuleFileName != value) { if (ChangeObjectDetail(_ProtocolModuleFileName, value)) SetChanged("ProtocolModuleFileName", _ProtocolModuleFileName, value); _ProtocolModuleFileName = value; } }
		}

		private string _PortModuleFileName = "";
		/// <summary>
		/// PortModule의 실제 DLL Filename
		/// </summary>
		[Category(""), Description("PortModule의 실제 DLL Filename"), Localizable(true), Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public string PortModuleFileName
		{
			get { return _PortModuleFileName; }
			set { if (_PortModuleFileName != value) { if (ChangeObjectDetail(_PortModuleFileName, value)) SetChanged("PortModuleFileName", _PortModuleFileName, value); _PortModuleFileName = value; } }
		}

		private string _PlcModuleName = "";
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public string PlcModuleName
		{
			get { return _PlcModuleName; }
			set { if (_PlcModuleName != value) { if (ChangeObjectDetail(_PlcModuleName, value)) SetChanged("PlcModuleName", _PlcModuleName, value); _PlcModuleName = value; } }
		}

		private string _ProtocolModuleName = "";
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public string ProtocolModuleName
		{
			get { return _ProtocolModuleName; }
			set { if (_ProtocolModuleName != value) { if (ChangeObjectDetail(_ProtocolModuleName, value)) SetChanged("ProtocolModuleName", _ProtocolModuleName, value); _ProtocolModuleName = value; } }
		}

		private string _PortModuleName = "";
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public string PortModuleName
		{
			get { return _PortModuleName; }
			set { if (_PortModuleName != value) { if (ChangeObjectDetail(_PortModuleName, value)) SetChanged("PortModuleName", _PortModuleName, value); _PortModuleName = value; } }
		}

		/// <summary>
		/// Stored and serialized like the other fields; nothing in this class reads it, so every
		/// setter stays writable whatever its value.
		/// </summary>
		private bool _isReadOnly = false;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public bool isReadOnly
		{
			get { return _isReadOnly; }
			set { if (_isReadOnly != value) { if (ChangeObjectDetail(_isReadOnly, value)) SetChanged("isReadOnly", _isReadOnly, value); _isReadOnly = value; } }
		}

		/// <summary>
		/// Defaults to CommModes.Master both here and in InitProperty.
		/// </summary>
		private CommModes _CommMode = CommModes.Master;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public CommModes CommMode
		{
			get { return _CommMode; }
			set { if (_CommMode != value) { if (ChangeObjectDetail(_CommMode, value)) SetChanged("CommMode", _CommMode, value); _CommMode = value; } }
		}
		#region Initialize

		/// <summary>
		/// Property 초기화
		/// </summary>
		public override void InitProperty()
		{
			// Mirrors the field initializers one for one; keep both in step when a default
			// changes.
			_CommType = CommInterfaceType.Serial;
			_IFSetting = null;
			_PlcModuleFileName = "";
			_ProtocolModuleFileName = "";
			_PortModuleFileName = "";
			_PlcModuleName = "";
			_ProtocolModuleName = "";
			_PortModuleName = "";
			_isReadOnly = false;
			_CommMode = CommModes.Master;

			// Runs after the direct writes, which never call SetChanged.
			ClearChanged();
		}
		#endregion

		/// <summary>
		/// 프로퍼티의 리플렉션 타입을 정의
		/// </summary>
		protected override void MakeProperty()
		{
			// Passes this class's own type so AllProperty describes DeviceSettingCommInfo's
			// members.
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceSettingCommInfo));
		}
	}
}
