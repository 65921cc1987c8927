/*
 * Describes one device tag through its ID, channel, station, device code, 32-bit address, device
 * and tag names, description, and a flag for whether it is addressed by tag. Every setter makes an
 * equality check, records the change when ChangeObjectDetail allows it, and then stores the value.
 * Only the isTagAddress getter goes through COMMDEFINE.GetPropertyValue instead of returning its
 * field. InitProperty writes the same defaults as the field initializers and then calls
 * ClearChanged.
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
	public class SystemDeviceDataSubitem : HwCommStruct
	{
		private int		_TagID				= 0;
		/// <summary>
		/// The field types bound the values: ChannelNo and DevCode hold 0 to 255, StationNo holds
		/// -32768 to 32767, and DeviceAddress holds 0 to 4294967295. A caller that casts from int
		/// in unchecked code gets wrap-around instead of an error.
		/// </summary>
		private byte	_ChannelNo			= 0;
		private short	_StationNo			= 0;

		private byte	_DevCode			= 0;
		private uint	_DeviceAddress		= 0;
		/// <summary>
		/// DeviceName and Description default to the empty string while TagName defaults to null,
		/// so code that reads TagName has to handle null.
		/// </summary>
		private string	_DeviceName			= "";
		private string	_Description			= "";
		private string		_TagName	= null;
		private bool	_isTagAddress			= true;

        public SystemDeviceDataSubitem()
        {
            this.StructID = 43490;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "SystemDeviceDataSubitem";
            this.StructName = "ProjectData - 시스템 디바이스 항목";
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
		public int TagID
		{
			get
			{
				return _TagID;
			}
			set
			{
				if(_TagID != value)
				{
					if(ChangeObjectDetail(_TagID, value))	SetChanged("TagID", _TagID, value);
					_TagID = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public byte ChannelNo
		{
			get
			{
				return _ChannelNo;
			}
			set
			{
				if(_ChannelNo != value)
				{
					if(ChangeObjectDetail(_ChannelNo, value))	SetChanged("ChannelNo", _ChannelNo, value);
					_ChannelNo = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public short StationNo
		{
			get
			{
				return _StationNo;
			}
			set
			{
				if(_StationNo != value)
				{
					if(ChangeObjectDetail(_StationNo, value))	SetChanged("StationNo", _StationNo, value);
					_StationNo = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public byte DevCode
		{
			get
			{
				return _DevCode;
			}
			set
			{
				if(_DevCode != value)
				{
					if(ChangeObjectDetail(_DevCode, value))	SetChanged("DevCode", _DevCode, value);
					_DevCode = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public uint DeviceAddress
		{
			get
			{
				return _DeviceAddress;
			}
			set
			{
				if(_DeviceAddress != value)
				{
					if(ChangeObjectDetail(_DeviceAddress, value))	SetChanged("DeviceAddress", _DeviceAddress, value);
					_DeviceAddress = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public string DeviceName
		{
			get
			{
				return _DeviceName;
			}
			set
			{
				if(_DeviceName != value)
				{
					if(ChangeObjectDetail(_DeviceName, value))	SetChanged("DeviceName", _DeviceName, value);
					_DeviceName = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if(_Description != value)
				{
					if(ChangeObjectDetail(_Description, value))	SetChanged("Description", _Description, value);
					_Description = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public string TagName
		{
			get
			{
				return _TagName;
			}
			set
			{
				if(_TagName != value)
				{
					if(ChangeObjectDetail(_TagName, value))	SetChanged("TagName", _TagName, value);
					_TagName = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public bool isTagAddress
		{
			get
			{
				// The getter passes this object, the metadata from GetProperty and the raw field
				// to COMMDEFINE.GetPropertyValue, then unboxes the result, which throws if the
				// result is not a boolean. The setter's != check uses the raw field, not this
				// result.
				return (bool)COMMDEFINE.GetPropertyValue(this, GetProperty("isTagAddress", false), _isTagAddress);
			}
			set
			{
				if(_isTagAddress != value)
				{
					if(ChangeObjectDetail(_isTagAddress, value))	SetChanged("isTagAddress", _isTagAddress, value);
					_isTagAddress = value;
				}
			}
		}
		
		

		public override void InitProperty()
		{
			_TagID = 0;
			_ChannelNo = 0;
			_StationNo = 0;
			_DevCode = 0;
			_DeviceAddress = 0;
			_DeviceName = "";
			_Description = "";
			_TagName = null;
			// isTagAddress returns to true, which matches its field initializer.
			_isTagAddress = true;
			ClearChanged();
		}
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SystemDeviceDataSubitem));
        }
	}
}
