/*
 * Holds a device model name and a list of SystemDeviceDataSubitem tag entries. InitProperty clears
 * the name and creates the list with a PropertiChange callback that reports edits as a TagItem
 * change, then calls ClearChanged. Replacing the list through the setter is recorded as an
 * ordinary property change.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using sydetro.Base;
using ProtoBuf;

namespace LibrarySolution
{
	/// <summary>
	/// Ax 시스템 내에 디바이스의 정보를 표현하는 목적입니다.
	/// ProjectData 부속으로 서삭됩니다.
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class SystemDeviceData : HwCommStruct
	{
		private string										_ModelName		= null;
		/// <summary>
		/// This stays null until InitProperty runs, because the field initializer and the
		/// constructor leave it unset.
		/// </summary>
		private HwCommList<SystemDeviceDataSubitem>				_TagItem	= null;

        public SystemDeviceData()
        {
            this.StructID = 43488;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "SystemDeviceData";
            this.StructName = "시스템 - 시스템에서 사용 될 디바이스 정보";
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
		public string ModelName
		{
			get
			{
				return _ModelName;
			}
			set
			{
				if(_ModelName != value)
				{
					if(ChangeObjectDetail(_ModelName, value))	SetChanged("ModelName", _ModelName, value);
					_ModelName = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public HwCommList<SystemDeviceDataSubitem> TagItem
		{
			get
			{
				return _TagItem;
			}
			set
			{
				if(_TagItem != value)
				{
					if(ChangeObjectDetail(_TagItem, value))	SetChanged("TagItem", _TagItem, value);
					_TagItem = value;
				}
			}
		}
		
		

		public override void InitProperty()
		{
			_ModelName = null;
			_TagItem = new HwCommList<SystemDeviceDataSubitem>(this);
			// The lambda reads _TagItem when it fires, so after the list is replaced through the
			// setter, a call from the old list reports the new list as both values.
			_TagItem.PropertiChange = (Action<object>)((ex) => {
				SetChanged("TagItem", _TagItem, _TagItem);
			});
			ClearChanged();
		}
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SystemDeviceData));
        }
    }
}
