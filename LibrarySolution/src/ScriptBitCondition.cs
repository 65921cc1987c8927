/*
 * Stores the bit trigger condition of a global script, made of a device address and a trigger type
 * that defaults to Up. Both setters follow the shared change-recording pattern, and InitProperty
 * restores null and Up before calling ClearChanged.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using sydetro.Base;
using ProtoBuf;

namespace LibrarySolution
{
	/// <summary>
	/// 전역 스크립트의 비트조건에서 사용되는 정보 입니다.
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class ScriptBitCondition : HwCommStruct
	{
		/// <summary>
		/// Device stays null until it is assigned, because neither the constructor nor InitProperty
		/// creates an AddressData for it.
		/// </summary>
		private AddressData		_Device		= null;
		private BitTriggerType _TriggerType	= BitTriggerType.Up;

        public ScriptBitCondition()
        {
            this.StructID = 43492;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ScriptBitCondition";
            this.StructName = "전역스크립트 비트 동작조건";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Duplex;
            this.TableName = "";
            this.UseHistory = false;
        }


		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public AddressData Device
		{
			get
			{
				return _Device;
			}
			set
			{
				if(_Device != value)
				{
					if(ChangeObjectDetail(_Device, value))	SetChanged("Device", _Device, value);
					_Device = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public BitTriggerType TriggerType
		{
			get
			{
				return _TriggerType;
			}
			set
			{
				if(_TriggerType != value)
				{
					if(ChangeObjectDetail(_TriggerType, value))	SetChanged("TriggerType", _TriggerType, value);
					_TriggerType = value;
				}
			}
		}
		
		

		public override void InitProperty()
		{
			_Device = null;
			// Up matches the field initializer, so a newly built object and a reset one hold the
			// same trigger type.
			_TriggerType = BitTriggerType.Up;
			ClearChanged();
		}
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScriptBitCondition));
        }
    }
}
