/*
 * Holds a device address, a number data type and a device count as one serializable structure.
 * Protobuf field numbers 1 to 3 fix each value's slot, and every member is marked required. Each
 * setter ignores an assignment equal to the current value. Otherwise it asks ChangeObjectDetail
 * whether to record the change, passes the old and new values to SetChanged, and only then stores
 * the new value. InitProperty resets the backing fields and clears the change record, and the
 * constructor fills in the base class's identifying metadata.
 */
using System;
using sydetro.Type;
using System.ComponentModel;
using System.Windows.Forms;

using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class AddressExtend : HwCommStruct
    {   
        /// <summary>
        /// 주소 정보
        /// </summary>
        /// 
        AddressData _Address = null;
        [Category("")]
		[Description("주소 정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public AddressData Address
		{
			get { return _Address; }
			set
			{
				if (_Address != value)
				{
					// SetChanged runs before the assignment so it still sees the previous value in
					// _Address; storing first would report the new value as both old and new.
					if (ChangeObjectDetail(_Address, value)) SetChanged("Address", _Address, value);
					_Address = value;
				}
			}
		}
        /// <summary>
        /// 1:부호 있는 십진수, 2:부호 없는 십진수, 3:BCD
        /// </summary>
        /// 
        NumberDataType _NumberDataType = NumberDataType.Decimal;
        [Category("")]
		[Description("1:부호 있는 십진수, 2:부호 없는 십진수, 3:BCD")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public NumberDataType NumberDataType
		{
			get { return _NumberDataType; }
			set
			{
				if (_NumberDataType != value)
				{
					if (ChangeObjectDetail(_NumberDataType, value)) SetChanged("NumberDataType", _NumberDataType, value);
					_NumberDataType = value;
				}
			}
		}
        byte _DeviceCount = 0;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public byte DeviceCount
		{
			get { return _DeviceCount; }
			set
			{
				if (_DeviceCount != value)
				{
					if (ChangeObjectDetail(_DeviceCount, value)) SetChanged("DeviceCount", _DeviceCount, value);
					_DeviceCount = value;
				}
			}
		}

        public override void InitProperty()
        {
			// The fields are written directly, bypassing the setters, so the reset itself records
			// no changes; ClearChanged then drops whatever was recorded before.
			_Address = null;
			_NumberDataType = NumberDataType.Decimal;
			_DeviceCount = 0;
			ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(AddressExtend));
        }

        public AddressExtend()
        {
            StructID = 43364;
            ProductID = "SmartDesigner";
            StructVariable = "AddressExtend";
            StructName = "주소 확장형";
            StructDescription = "디바이스 주소, 디바이스 크기, 데이터 타입";
            Version = 1;
            UseDBAutomation = HwDBAutomation.UseRealSystemDataDBAutomation;
            TableName = "";
            UseHistory = false;
        }
    }
}
