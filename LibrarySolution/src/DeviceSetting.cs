/*
 * Describes one device configured on a channel as a protobuf contract built on HwCommStruct: its
 * model, maker, interface, connection type, station-number range, address list and a list of
 * DeviceSettingCommInfo entries plus the selected one. Each setter compares old and new with !=,
 * asks ChangeObjectDetail whether the change counts, calls SetChanged while the field still holds
 * the old value, and only then stores the new one. InitProperty resets every field directly,
 * creates both HwCommList collections with this object as owner and wires their PropertiChange
 * callbacks, then calls ClearChanged. MakeProperty supplies the reflection info for AllProperty.
 */
using System;
using System.ComponentModel;
using sydetro.Type;

using ProtoBuf;


namespace LibrarySolution
{
	/// <summary>
	/// 채널에 설정된 실제 접속기기 정보
	/// </summary>
	[Serializable]
	[ProtoContractAttribute]
	public class DeviceSetting : HwCommStruct
	{
		/// <summary>
		/// 채널별 접속기기 정보
		///  
		/// </summary>
		public DeviceSetting()
		{
			// These identity and version values are set only in the constructor; InitProperty does
			// not touch them, so a reset keeps them.
			StructID = 43029;
			ProductID = "SmartDesigner";
			StructVariable = "DeviceSetting";
			StructName = "채널별 접속기기 정보";
			StructDescription = "채널에 설정된 실제 접속기기 정보";
			
			Version = 17;
			UseDBAutomation = HwDBAutomation.NONE;
			TableName = "";
			UseHistory = false;
		}

		/// <summary>
		/// Each ProtoMember tag below fixes where the field sits in the protobuf stream, so
		/// renumbering a tag makes existing serialized data unreadable; IsRequired = true makes
		/// protobuf-net write the value even when it equals the default, such as this true.
		/// </summary>
		private bool _UsedDevice = true;
		/// <summary>
		/// 해당 프로토콜 사용여부 설정값.
		/// </summary>
		[Category(""), Description("해당 프로토콜 사용여부 설정값."), Localizable(true), Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public bool UsedDevice
		{
			get { return _UsedDevice; }
			// The field is overwritten whenever the new value differs, but SetChanged is called
			// only if ChangeObjectDetail returns true. SetChanged runs before the assignment so it
			// still sees the old value, and assigning true over true does nothing.
			set { if (_UsedDevice != value) { if (ChangeObjectDetail(_UsedDevice, value)) SetChanged("UsedDevice", _UsedDevice, value); _UsedDevice = value; } }
		}

		private string _PlcModelName = "";
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public string PlcModelName
		{
			get { return _PlcModelName; }
			set { if (_PlcModelName != value) { if (ChangeObjectDetail(_PlcModelName, value)) SetChanged("PlcModelName", _PlcModelName, value); _PlcModelName = value; } }
		}

		private uint _PlcModelID = 0;
		/// <summary>
		/// HW에서 필요한 실제 데이터는 [제조사 코드 + 모델 코드]로 구성됨
		/// </summary>
		[Category(""), Description("HW에서 필요한 실제 데이터는 [제조사 코드 + 모델 코드]로 구성됨"), Localizable(true), Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public uint PlcModelID
		{
			get { return _PlcModelID; }
			set { if (_PlcModelID != value) { if (ChangeObjectDetail(_PlcModelID, value)) SetChanged("PlcModelID", _PlcModelID, value); _PlcModelID = value; } }
		}

		/// <summary>
		/// PlcModelName starts as an empty string, but Manufactor and Series start as null, and
		/// InitProperty keeps that difference.
		/// </summary>
		private string _Manufactor = null;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public string Manufactor
		{
			get { return _Manufactor; }
			set { if (_Manufactor != value) { if (ChangeObjectDetail(_Manufactor, value)) SetChanged("Manufactor", _Manufactor, value); _Manufactor = value; } }
		}

		private CommInterface _IF = CommInterface.Serial_232C;
		/// <summary>
		/// 에디터 [기기설정]의 접속기기설정 중 '접속IF설정' 항목.
		/// </summary>
		[Category(""), Description("에디터 [기기설정]의 접속기기설정 중 '접속IF설정' 항목."), Localizable(true), Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public CommInterface IF
		{
			get { return _IF; }
			set { if (_IF != value) { if (ChangeObjectDetail(_IF, value)) SetChanged("IF", _IF, value); _IF = value; } }
		}

		private DeviceConnectType _ConnectType = DeviceConnectType.CPU_Direct;
		/// <summary>
		/// 에디터 [기기설정]의 접속기기설정 중 '접속방식' 항목.
		/// </summary>
		[Category(""), Description("에디터 [기기설정]의 접속기기설정 중 '접속방식' 항목."), Localizable(true), Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public DeviceConnectType ConnectType
		{
			get { return _ConnectType; }
			set { if (_ConnectType != value) { if (ChangeObjectDetail(_ConnectType, value)) SetChanged("ConnectType", _ConnectType, value); _ConnectType = value; } }
		}

		/// <summary>
		/// Null after construction; only InitProperty creates a list here. A list assigned through
		/// the setter is stored as given and gets no PropertiChange handler from this class.
		/// </summary>
		private HwCommList<PLCDeviceInfo> _AddressSetting = null;
		/// <summary>
		/// 지원 디바이스명, 주소범위, 엘리먼트 등.
		/// </summary>
		[Category(""), Description("지원 디바이스명, 주소범위, 엘리먼트 등."), Localizable(true), Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public HwCommList<PLCDeviceInfo> AddressSetting
		{
			get { return _AddressSetting; }
			set { if (_AddressSetting != value) { if (ChangeObjectDetail(_AddressSetting, value)) SetChanged("AddressSetting", _AddressSetting, value); _AddressSetting = value; } }
		}

		private bool _UseStationNo = false;
		/// <summary>
		/// 접속기기의 국번지원 여부
		/// </summary>
		[Category(""), Description("접속기기의 국번지원 여부"), Localizable(true), Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public bool UseStationNo
		{
			get { return _UseStationNo; }
			set { if (_UseStationNo != value) { if (ChangeObjectDetail(_UseStationNo, value)) SetChanged("UseStationNo", _UseStationNo, value); _UseStationNo = value; } }
		}

		private byte _StationNoMin = 0;
		/// <summary>
		/// 접속기기의 최소 국번값
		/// </summary>
		[Category(""), Description("접속기기의 최소 국번값"), Localizable(true), Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public byte StationNoMin
		{
			get { return _StationNoMin; }
			set { if (_StationNoMin != value) { if (ChangeObjectDetail(_StationNoMin, value)) SetChanged("StationNoMin", _StationNoMin, value); _StationNoMin = value; } }
		}

		/// <summary>
		/// With StationNoMin the default station numbers span 0 to 31; both fields are bytes, so
		/// any range must fit within 0 to 255.
		/// </summary>
		private byte _StationNoMax = 31;
		/// <summary>
		/// 접속기기의 최대 국번값
		/// </summary>
		[Category(""), Description("접속기기의 최소 국번값"), Localizable(true), Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public byte StationNoMax
		{
			get { return _StationNoMax; }
			set { if (_StationNoMax != value) { if (ChangeObjectDetail(_StationNoMax, value)) SetChanged("StationNoMax", _StationNoMax, value); _StationNoMax = value; } }
		}

		private string _Series = null;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public string Series
		{
			get { return _Series; }
			set { if (_Series != value) { if (ChangeObjectDetail(_Series, value)) SetChanged("Series", _Series, value); _Series = value; } }
		}

		private int _ChannelKey = 0;
		/// <summary>
		/// 접속기기가 설정된 채널 번호
		/// </summary>
		[Category(""), Description("접속기기가 설정된 채널 번호"), Localizable(true), Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public int ChannelKey
		{
			get { return _ChannelKey; }
			set { if (_ChannelKey != value) { if (ChangeObjectDetail(_ChannelKey, value)) SetChanged("ChannelKey", _ChannelKey, value); _ChannelKey = value; } }
		}

		private HwCommList<DeviceSettingCommInfo> _DeviceCommList = null;
		/// <summary>
		/// 접속기기에서 지원하는 (통신설정, 프로토콜)구조체 배열.(SW용)
		/// </summary>
		[Category(""), Description("접속기기에서 지원하는 (통신설정, 프로토콜)구조체 배열.(SW용)"), Localizable(true), Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
		public HwCommList<DeviceSettingCommInfo> DeviceCommList
		{
			get { return _DeviceCommList; }
			set { if (_DeviceCommList != value) { if (ChangeObjectDetail(_DeviceCommList, value)) SetChanged("DeviceCommList", _DeviceCommList, value); _DeviceCommList = value; } }
		}

		private DeviceSettingCommInfo _SelectedDeviceInfo = null;
		/// <summary>
		/// 통신 상세 설정, 실제 프로토콜 정보
		/// </summary>
		[Category(""), Description("통신 상세 설정, 실제 프로토콜 정보"), Localizable(true), Browsable(true)]
		[ProtoMember(14, IsRequired = true)]
		public DeviceSettingCommInfo SelectedDeviceInfo
		{
			get { return _SelectedDeviceInfo; }
			set { if (_SelectedDeviceInfo != value) { if (ChangeObjectDetail(_SelectedDeviceInfo, value)) SetChanged("SelectedDeviceInfo", _SelectedDeviceInfo, value); _SelectedDeviceInfo = value; } }
		}

		/// <summary>
		/// This CommType is a raw byte and separate from DeviceSettingCommInfo.CommType, which is a
		/// CommInterfaceType enum; nothing here links the two.
		/// </summary>
		private byte _CommType = 0;
		[Category(""), Description(""), Localizable(true), Browsable(true)]
		[ProtoMember(15, IsRequired = true)]
		public byte CommType
		{
			get { return _CommType; }
			set { if (_CommType != value) { if (ChangeObjectDetail(_CommType, value)) SetChanged("CommType", _CommType, value); _CommType = value; } }
		}
		#region Initialize

		/// <summary>
		/// Property 초기화
		/// </summary>
		public override void InitProperty()
		{
			// Each field gets the same value as its initializer, so a changed default must be
			// edited in both places; writing the fields directly skips ChangeObjectDetail and
			// SetChanged.
			_UsedDevice = true;
			_PlcModelName = "";
			_PlcModelID = 0;
			_Manufactor = null;
			_IF = CommInterface.Serial_232C;
			_ConnectType = DeviceConnectType.CPU_Direct;
			_AddressSetting = new HwCommList<PLCDeviceInfo>(this);
			_AddressSetting.PropertiChange = ex =>
			{
				// Edits inside the list are reported as a change of the AddressSetting property,
				// passing the same list as old and new value because the reference itself has not
				// changed; the callback argument is ignored.
				SetChanged("AddressSetting", _AddressSetting, _AddressSetting);
			};
			_UseStationNo = false;
			_StationNoMin = 0;
			_StationNoMax = 31;
			_Series = null;
			_ChannelKey = 0;
			_DeviceCommList = new HwCommList<DeviceSettingCommInfo>(this);
			_DeviceCommList.PropertiChange = ex =>
			{
				SetChanged("DeviceCommList", _DeviceCommList, _DeviceCommList);
			};
			_SelectedDeviceInfo = null;
			_CommType = 0;

			// Called last, after both lists exist, so ClearChanged sees the fully reset state.
			ClearChanged();
		}
		#endregion

		/// <summary>
		/// 프로퍼티의 리플렉션 타입을 정의
		/// </summary>
		protected override void MakeProperty()
		{
			// typeof must name this class so AllProperty lists DeviceSetting's own properties
			// rather than those of another contract.
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceSetting));
		}
	}
}
