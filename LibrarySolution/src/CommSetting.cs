using System;
using System.ComponentModel;
using sydetro.Type;

using ProtoBuf;


namespace LibrarySolution
{
	/// <summary>
	/// 시리얼/이더넷 통신설정 정보(타임아웃,전송대기시간, 재전송, IP주소 등
	/// </summary>
	[Serializable]
	[ProtoContractAttribute]
	public class CommSetting : HwCommStruct
	{
		/// <summary>
		/// 접속기기 - 통신 상세설정 정보
		///  
		/// </summary>
		public CommSetting()
		{
			StructID = 43032;
			ProductID = "SmartDesigner";
			StructVariable = "CommSetting";
			StructName = "접속기기 - 통신 상세설정 정보";
			StructDescription = "시리얼/이더넷 통신설정 정보(타임아웃,전송대기시간, 재전송, IP주소 등";
			
			Version = 1;
			UseDBAutomation = HwDBAutomation.NONE;
			TableName = "";
			UseHistory = false;
		}

		private DeviceSerialSetting _Serial = null;
		/// <summary>
		/// 시리얼 - 타임아웃, 전송대기시간, 재전송횟수 등
		/// </summary>
		[Category(""), Description("타임아웃, 전송대기시간, 재전송횟수"), Localizable(true), Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public DeviceSerialSetting Serial
		{
			get { return _Serial; }
			// The comparison is by reference, so edits inside the same DeviceSerialSetting do not
			// record a change here.
			set { if (_Serial != value) { if (ChangeObjectDetail(_Serial, value)) SetChanged("Serial", _Serial, value); _Serial = value; } }
		}

		private DeviceEthernetSetting _Ethernet = null;
		/// <summary>
		/// 이더넷 - IP주소, IP포트, 이더넷방식 등
		/// </summary>
		[Category(""), Description("타임아웃, 전송대기시간, 재전송횟수, IP주소, Port번호, 이더넷방식"), Localizable(true), Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public DeviceEthernetSetting Ethernet
		{
			get { return _Ethernet; }
			set { if (_Ethernet != value) { if (ChangeObjectDetail(_Ethernet, value)) SetChanged("Ethernet", _Ethernet, value); _Ethernet = value; } }
		}
		#region Initialize

		/// <summary>
		/// Property 초기화
		/// </summary>
		public override void InitProperty()
		{
			// Both sides start as null. Readers must test Serial or Ethernet for null before using
			// whichever one the interface needs.
			_Serial = null;
			_Ethernet = null;

			// The direct field writes leave no change entries, and any earlier entries are cleared
			// here.
			ClearChanged();
		}
		#endregion

		/// <summary>
		/// 프로퍼티의 리플렉션 타입을 정의
		/// </summary>
		protected override void MakeProperty()
		{
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(CommSetting));
		}
	}
}
