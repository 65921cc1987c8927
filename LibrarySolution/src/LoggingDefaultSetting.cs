/*
 * Describes the basic tab of a logging item: a number, a base device address, a device unit size
 * in bytes, how many consecutive devices from the base are handled, and a free-text description.
 * Setters skip equal values, consult ChangeObjectDetail, and report old and new values to
 * SetChanged before storing. InitProperty restores the same defaults as the field initializers.
 */
using sydetro.Type;
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// ProjectData - 로깅 - 로깅항목 - 기본설정
    /// </summary>
    [Serializable]
	[ProtoContract]
	public class LoggingDefaultSetting : HwCommStruct
	{
		public LoggingDefaultSetting()
		{
			this.StructID = 43065;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LoggingDefaultSetting";
			this.StructName = "ProjectData - 로깅 - 로깅항목 - 기본설정";
			this.StructDescription = "로깅 항목의 [기본탭] 설정 정보";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.Insert;
			this.TableName = "";
			this.UseHistory = false;
		}

		private uint _Number = 0;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public uint Number
		{
			get => _Number;
			set
			{
				if (_Number != value)
				{
					if ( ChangeObjectDetail(_Number, value) ) SetChanged("Number", _Number, value);
					_Number = value;
				}
			}
		}    //"로깅 아이템. 문서 번호"

		private AddressData _Device = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("로깅 대상이 되는 디바이스(기준 디바이스)")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public AddressData Device
		{
			get => _Device;
			set
			{
				if (_Device != value)
				{
					if ( ChangeObjectDetail(_Device, value) ) SetChanged("Device", _Device, value);
					_Device = value;
				}
			}
		}

		/// <summary>
		/// A fresh or reset item has a DeviceCount of one but a DeviceSize of zero.
		/// </summary>
		private byte _DeviceSize = 0;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public byte DeviceSize
		{
			get => _DeviceSize;
			set
			{
				if (_DeviceSize != value)
				{
					if ( ChangeObjectDetail(_DeviceSize, value) ) SetChanged("DeviceSize", _DeviceSize, value);
					_DeviceSize = value;
				}
			}
		}    //"로깅 디바이스 단위 (Byte)"

		/// <summary>
		/// Both byte properties are limited to 0–255 by their type; storing a larger int needs an
		/// explicit cast, which wraps in an unchecked context and throws in a checked one.
		/// </summary>
		private byte _DeviceCount = 1;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("로깅 디바이스(기준)로부터 몇개의 연속된 디바이스를 처리할 것인지 설정.")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public byte DeviceCount
		{
			get => _DeviceCount;
			set
			{
				if (_DeviceCount != value)
				{
					if ( ChangeObjectDetail(_DeviceCount, value) ) SetChanged("DeviceCount", _DeviceCount, value);
					_DeviceCount = value;
				}
			}
		}    //"다수의 연속된 디바이스"

		/// <summary>
		/// Unlike RecipeItem.Description, this one starts as null, so callers must handle a null
		/// description on a fresh or reset item.
		/// </summary>
		private string _Description = null;
		[System.ComponentModel.Category("")]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Localizable(true)]
		[System.ComponentModel.Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public string Description
		{
			get => _Description;
			set
			{
				// String != compares contents, so assigning an equal string built separately is
				// ignored.
				if (_Description != value)
				{
					if ( ChangeObjectDetail(_Description, value) ) SetChanged("Description", _Description, value);
					_Description = value;
				}
			}
		}    //"설명"

		#region Override 함수

		public override void InitProperty()
		{
			this._Number = 0;
			this._Device = null;
			this._DeviceSize = 0;
			// DeviceCount is reset to 1, not 0, matching its initializer; the two must stay in
			// step.
			this._DeviceCount = 1;
			this._Description = null;
			this.ClearChanged();
		}

		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LoggingDefaultSetting));
		}




		#endregion
	}



}
