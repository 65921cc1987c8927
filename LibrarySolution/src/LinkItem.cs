/*
 * Holds one link-device entry as a serializable, change-tracked record on HwCommStruct. It stores
 * the entry's index, whether it is driven by a bit state or a cycle, the repeat count and cycle,
 * the trigger bit address and run mode, and the read or write direction. It also stores the
 * internal and connected device addresses, the transfer length and a word-device count. Each
 * property wraps a defaulted private field and uses the same guarded setter as FlowAlarmSetting:
 * skip equal values, ask ChangeObjectDetail, record through SetChanged, then store. The
 * constructor sets only metadata, InitProperty restores the defaults and clears the change record,
 * and MakeProperty registers this type's properties.
 */
namespace LibrarySolution
{
    using System;

    using sydetro.Base;
    using sydetro.Type;

    /// <summary>
    /// Protobuf tags 1 to 11 are consecutive. A new property needs an unused tag, and changing an
    /// existing one breaks reading data stored under the old tag.
    /// </summary>
    [Serializable]
	[ProtoBuf.ProtoContract]
	public class LinkItem : sydetro.Type.HwCommStruct
	{
		int _Index = 0;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
		{
			get { return this._Index; }
			// Unchanged values are ignored. The field is still assigned when ChangeObjectDetail
			// returns false; only the SetChanged call is skipped.
			set
			{
				if (_Index != value)
				{
					if (this.ChangeObjectDetail(this._Index, value))
					{
						this.SetChanged("Index", _Index, value);
					}

					_Index = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Bit. The description lists bit state as 1 and cycle as 2, and several
		/// properties below apply only to the bit-state condition.
		/// </summary>
		LinkConditions _LinkType = LinkConditions.Bit;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:비트상태, 2:주기")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public LinkConditions LinkType
		{
			get { return this._LinkType; }
			set
			{
				if (_LinkType != value)
				{
					if (this.ChangeObjectDetail(this._LinkType, value))
					{
						this.SetChanged("LinkType", _LinkType, value);
					}

					_LinkType = value;
				}
			}
		}

		/// <summary>
		/// Defaults to 1. The description limits it to the bit-state condition, but nothing in this
		/// class enforces that or rejects zero or negative counts.
		/// </summary>
		int _RepeatCount = 1;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("조건이 비트상태일 경우에만 사용.")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RepeatCount
		{
			get { return this._RepeatCount; }
			set
			{
				if (_RepeatCount != value)
				{
					if (this.ChangeObjectDetail(this._RepeatCount, value))
					{
						this.SetChanged("RepeatCount", _RepeatCount, value);
					}

					_RepeatCount = value;
				}
			}
		}

		int _RepeatCycle = 1;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int RepeatCycle
		{
			get { return this._RepeatCycle; }
			set
			{
				if (_RepeatCycle != value)
				{
					if (this.ChangeObjectDetail(this._RepeatCycle, value))
					{
						this.SetChanged("RepeatCycle", _RepeatCycle, value);
					}

					_RepeatCycle = value;
				}
			}
		}

		/// <summary>
		/// Null by default. It is only meaningful for the bit-state condition, so a cycle-based
		/// entry may keep it null.
		/// </summary>
		AddressData _BitAddress = null;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("조건이 비트상태일 경우에만 사용.")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public AddressData BitAddress
		{
			get { return this._BitAddress; }
			set
			{
				if (_BitAddress != value)
				{
					if (this.ChangeObjectDetail(this._BitAddress, value))
					{
						this.SetChanged("BitAddress", _BitAddress, value);
					}

					_BitAddress = value;
				}
			}
		}

		/// <summary>
		/// Defaults to ON. The description lists ON, OFF and invert, again only for the bit-state
		/// condition.
		/// </summary>
		LinkRunningTypes _RunType = LinkRunningTypes.ON;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:ON, 2:OFF, 3:반전. 조건이 비트상태일 경우에만 사용.")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public LinkRunningTypes RunType
		{
			get { return this._RunType; }
			set
			{
				if (_RunType != value)
				{
					if (this.ChangeObjectDetail(this._RunType, value))
					{
						this.SetChanged("RunType", _RunType, value);
					}

					_RunType = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Read. The description lists read as 1 and write as 2.
		/// </summary>
		LinkCommTypes _CommType = LinkCommTypes.Read;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:읽기, 2:쓰기")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public LinkCommTypes CommType
		{
			get { return this._CommType; }
			set
			{
				if (_CommType != value)
				{
					if (this.ChangeObjectDetail(this._CommType, value))
					{
						this.SetChanged("CommType", _CommType, value);
					}

					_CommType = value;
				}
			}
		}

		/// <summary>
		/// InternalAddress and ConnectedDeviceAddress both default to null and are reset to null by
		/// InitProperty, so callers must handle either being absent.
		/// </summary>
		AddressData _InternalAddress = null;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public AddressData InternalAddress
		{
			get { return this._InternalAddress; }
			set
			{
				if (_InternalAddress != value)
				{
					if (this.ChangeObjectDetail(this._InternalAddress, value))
					{
						this.SetChanged("InternalAddress", _InternalAddress, value);
					}

					_InternalAddress = value;
				}
			}
		}

		AddressData _ConnectedDeviceAddress = null;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public AddressData ConnectedDeviceAddress
		{
			get { return this._ConnectedDeviceAddress; }
			set
			{
				if (_ConnectedDeviceAddress != value)
				{
					if (this.ChangeObjectDetail(this._ConnectedDeviceAddress, value))
					{
						this.SetChanged("ConnectedDeviceAddress", _ConnectedDeviceAddress, value);
					}

					_ConnectedDeviceAddress = value;
				}
			}
		}

		/// <summary>
		/// Defaults to 1 and is stored as given, with no check against the addresses.
		/// </summary>
		int _CommLength = 1;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int CommLength
		{
			get { return this._CommLength; }
			set
			{
				if (_CommLength != value)
				{
					if (this.ChangeObjectDetail(this._CommLength, value))
					{
						this.SetChanged("CommLength", _CommLength, value);
					}

					_CommLength = value;
				}
			}
		}

		/// <summary>
		/// Declared as a byte, so it ranges from 0 to 255. It defaults to 0 and, per its
		/// description, is used only for word devices.
		/// </summary>
		byte _CommDataTypeDevCount = 0;
				
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("디바이스 타입이 워드일 경우에만 사용")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(11, IsRequired = true)]
        public byte CommDataTypeDevCount
		{
			get { return this._CommDataTypeDevCount; }
			set
			{
				if (_CommDataTypeDevCount != value)
				{
					if (this.ChangeObjectDetail(this._CommDataTypeDevCount, value))
					{
						this.SetChanged("CommDataTypeDevCount", _CommDataTypeDevCount, value);
					}

					_CommDataTypeDevCount = value;
				}
			}
		}
		/// <summary>
		/// Sets only inherited metadata, using a StructID different from FlowAlarmSetting's. The
		/// property defaults come from the field initializers.
		/// </summary>
		public LinkItem()
		{
			this.StructID = 43040;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "LinkItem";
			this.StructName = "ProrjectData - [링크디바이스] - 링크디바이스 항목";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.XMLType;
			this.TableName = "";
			this.UseHistory = false;
		}

		/// <summary>
		/// Writes each backing field directly, bypassing the setters, then clears the change
		/// record, so a reset instance reports no changes. These values must stay in step with the
		/// field initializers.
		/// </summary>
		public override void InitProperty()
		{
			_Index = 0;
			_LinkType = LinkConditions.Bit;
			_RepeatCount = 1;
			_RepeatCycle = 1;
			_BitAddress = null;
			_RunType = LinkRunningTypes.ON;
			_CommType = LinkCommTypes.Read;
			_InternalAddress = null;
			_ConnectedDeviceAddress = null;
			_CommLength = 1;
			_CommDataTypeDevCount = 0;

			this.ClearChanged();
		}

		/// <summary>
		/// Passes this exact type to COMMCODEINFO, so a class copied from this one must update the
		/// typeof argument.
		/// </summary>
		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LinkItem));
		}
	}
}
