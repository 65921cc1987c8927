/*
 * Holds the flow-alarm configuration as a serializable, change-tracked record built on
 * HwCommStruct. It covers the flow speed in milliseconds and the flow step in pixels, the message
 * and screen-position modes, an optional save device, a list of FlowAlarmItem entries, the
 * monitored device count and data format, font styling, and multi-language table settings. Each
 * public property wraps a private field whose initializer gives the default, and its setter passes
 * real changes through the inherited ChangeObjectDetail and SetChanged before storing the value.
 * The constructor only fills the base metadata. InitProperty resets every field to the initializer
 * defaults, except that Items receives a new list instead of null, and then clears the change
 * record. MakeProperty hands the base the property information for this type.
 */
namespace LibrarySolution
{
	using System;
	using System.ComponentModel;

    using sydetro.Base;
	using sydetro.Type;
	using sydetro.Wpf;

	/// <summary>
	/// Every public property carries a protobuf-net ProtoMember tag, so those tags define the
	/// stored format. A new property needs a tag not used elsewhere in this contract. IsRequired
	/// makes protobuf-net write the value even when it equals the default.
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class FlowAlarmSetting : sydetro.Type.HwCommStruct
	{
		/// <summary>
		/// Defaults to 20 and, per its description, is in milliseconds. InitProperty repeats this
		/// default, so both places must change together.
		/// </summary>
		int _FlowSpeed = 20;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("ms 단위")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int FlowSpeed
		{
			get { return this._FlowSpeed; }
			// Every setter in this class follows one pattern. An equal value is ignored. Otherwise
			// ChangeObjectDetail is asked with the old and new value, and SetChanged is called
			// with the property name, old value and new value only when it returns true. The new
			// value is stored whichever way ChangeObjectDetail answers, so a false result
			// suppresses only the change record, not the assignment.
			set
			{
				if (_FlowSpeed != value)
				{
					if (this.ChangeObjectDetail(this._FlowSpeed, value))
					{
						// Runs before the assignment below, while the field still holds the old
						// value. Swapping the order would pass the new value as both old and new.
						this.SetChanged("FlowSpeed", _FlowSpeed, value);
					}

					_FlowSpeed = value;
				}
			}
		}

		/// <summary>
		/// Defaults to a step of 1, in pixels per its description. There is no range check, so zero
		/// or negative values are stored as given.
		/// </summary>
		int _FlowPixel = 1;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("pixel 단위")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int FlowPixel
		{
			get { return this._FlowPixel; }
			set
			{
				if (_FlowPixel != value)
				{
					if (this.ChangeObjectDetail(this._FlowPixel, value))
					{
						this.SetChanged("FlowPixel", _FlowPixel, value);
					}

					_FlowPixel = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Restart. The description lists restart-on-occurrence as option 1 and
		/// continuous display as option 2.
		/// </summary>
		FlowMegTypes _FlowMegType = FlowMegTypes.Restart;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:발생시 메세지 재시작, 2:발생시 메세지 연속표시")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public FlowMegTypes FlowMegType
		{
			get { return this._FlowMegType; }
			set
			{
				if (_FlowMegType != value)
				{
					if (this.ChangeObjectDetail(this._FlowMegType, value))
					{
						this.SetChanged("FlowMegType", _FlowMegType, value);
					}

					_FlowMegType = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Top. The description lists screen top, middle and bottom as options 1 to 3.
		/// </summary>
		FlowDirects _FlowDirect = FlowDirects.Top;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:화면 위, 2:화면 가운데, 3:화면 아래")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public FlowDirects FlowDirect
		{
			get { return this._FlowDirect; }
			set
			{
				if (_FlowDirect != value)
				{
					if (this.ChangeObjectDetail(this._FlowDirect, value))
					{
						this.SetChanged("FlowDirect", _FlowDirect, value);
					}

					_FlowDirect = value;
				}
			}
		}

		/// <summary>
		/// Defaults to false. It is stored independently of FlowAlarmSaveDevice, and this class
		/// never checks the two against each other.
		/// </summary>
		bool _FlowAlarmUseSave = false;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool FlowAlarmUseSave
		{
			get { return this._FlowAlarmUseSave; }
			set
			{
				if (_FlowAlarmUseSave != value)
				{
					if (this.ChangeObjectDetail(this._FlowAlarmUseSave, value))
					{
						this.SetChanged("FlowAlarmUseSave", _FlowAlarmUseSave, value);
					}

					_FlowAlarmUseSave = value;
				}
			}
		}

		/// <summary>
		/// Null by default and reset to null by InitProperty, so code reading FlowAlarmSaveDevice
		/// must handle a missing device.
		/// </summary>
		AddressData _FlowAlarmSaveDevice = null;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public AddressData FlowAlarmSaveDevice
		{
			get { return this._FlowAlarmSaveDevice; }
			set
			{
				// Uses whatever != AddressData provides, which is reference comparison if it
				// defines none. Assigning null over null is ignored, while null over a device
				// takes the change path.
				if (_FlowAlarmSaveDevice != value)
				{
					if (this.ChangeObjectDetail(this._FlowAlarmSaveDevice, value))
					{
						this.SetChanged("FlowAlarmSaveDevice", _FlowAlarmSaveDevice, value);
					}

					_FlowAlarmSaveDevice = value;
				}
			}
		}

		/// <summary>
		/// Stays null until InitProperty runs, because the constructor does not create it. Reading
		/// Items on an instance that skipped InitProperty returns null.
		/// </summary>
		HwCommList<FlowAlarmItem> _Items = null;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public sydetro.Type.HwCommList<FlowAlarmItem> Items
		{
			get { return this._Items; }
            set
			{
				// Replacing the whole list goes through the normal change path. The PropertiChange
				// hook that reports edits inside a list is attached in InitProperty, not in this
				// setter.
				if (_Items != value)
				{
					if (this.ChangeObjectDetail(this._Items, value))
					{
						this.SetChanged("Items", _Items, value);
					}

					_Items = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Continue. The description lists individual as 1 and continuous as 2.
		/// </summary>
		ContinueTypes _isDeviceContinue = ContinueTypes.Continue;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:개별, 2:연속")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public ContinueTypes isDeviceContinue
		{
			get { return this._isDeviceContinue; }
			set
			{
				if (_isDeviceContinue != value)
				{
					if (this.ChangeObjectDetail(this._isDeviceContinue, value))
					{
						this.SetChanged("isDeviceContinue", _isDeviceContinue, value);
					}

					_isDeviceContinue = value;
				}
			}
		}

		/// <summary>
		/// Holds the number of devices to monitor, per its description, and defaults to 0. Nothing
		/// here ties it to the number of entries in Items.
		/// </summary>
		int _DeviceCount = 0;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("감시할 디바이스 개수를 정의 합니다.")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int DeviceCount
		{
			get { return this._DeviceCount; }
			set
			{
				if (_DeviceCount != value)
				{
					if (this.ChangeObjectDetail(this._DeviceCount, value))
					{
						this.SetChanged("DeviceCount", _DeviceCount, value);
					}

					_DeviceCount = value;
				}
			}
		}

		/// <summary>
		/// The four vector style flags that follow all default to false and are stored regardless
		/// of the FontType setting.
		/// </summary>
		bool _VectorFontItalic = false;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public bool VectorFontItalic
		{
			get { return this._VectorFontItalic; }
			set
			{
				if (_VectorFontItalic != value)
				{
					if (this.ChangeObjectDetail(this._VectorFontItalic, value))
					{
						this.SetChanged("VectorFontItalic", _VectorFontItalic, value);
					}

					_VectorFontItalic = value;
				}
			}
		}

		bool _VectorFontBold = false;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(11, IsRequired = true)]
        public bool VectorFontBold
		{
			get { return this._VectorFontBold; }
			set
			{
				if (_VectorFontBold != value)
				{
					if (this.ChangeObjectDetail(this._VectorFontBold, value))
					{
						this.SetChanged("VectorFontBold", _VectorFontBold, value);
					}

					_VectorFontBold = value;
				}
			}
		}

		bool _VectorFontStrikeThought = false;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(12, IsRequired = true)]
        public bool VectorFontStrikeThought
		{
			get { return this._VectorFontStrikeThought; }
			set
			{
				if (_VectorFontStrikeThought != value)
				{
					if (this.ChangeObjectDetail(this._VectorFontStrikeThought, value))
					{
						this.SetChanged("VectorFontStrikeThought", _VectorFontStrikeThought, value);
					}

					_VectorFontStrikeThought = value;
				}
			}
		}

		bool _VectorFontUnderLine = false;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(13, IsRequired = true)]
        public bool VectorFontUnderLine
		{
			get { return this._VectorFontUnderLine; }
			set
			{
				if (_VectorFontUnderLine != value)
				{
					if (this.ChangeObjectDetail(this._VectorFontUnderLine, value))
					{
						this.SetChanged("VectorFontUnderLine", _VectorFontUnderLine, value);
					}

					_VectorFontUnderLine = value;
				}
			}
		}

		/// <summary>
		/// Defaults to 0, and like every field here, a zero size is stored without validation.
		/// </summary>
		double _VectorFontSize = 0;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(14, IsRequired = true)]
        public double VectorFontSize
		{
			get { return this._VectorFontSize; }
			set
			{
				// Compared exactly with !=. A NaN assignment never equals the stored value, so it
				// takes the change path even when NaN is already stored.
				if (_VectorFontSize != value)
				{
					if (this.ChangeObjectDetail(this._VectorFontSize, value))
					{
						this.SetChanged("VectorFontSize", _VectorFontSize, value);
					}

					_VectorFontSize = value;
				}
			}
		}

		/// <summary>
		/// The X and Y bitmap sizes are separate floats, both defaulting to 0 and both reset to 0
		/// by InitProperty.
		/// </summary>
		float _BitmapFontSizeX = 0;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(15, IsRequired = true)]
        public float BitmapFontSizeX
		{
			get { return this._BitmapFontSizeX; }
			set
			{
				if (_BitmapFontSizeX != value)
				{
					if (this.ChangeObjectDetail(this._BitmapFontSizeX, value))
					{
						this.SetChanged("BitmapFontSizeX", _BitmapFontSizeX, value);
					}

					_BitmapFontSizeX = value;
				}
			}
		}

		float _BitmapFontSizeY = 0;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(16, IsRequired = true)]
        public float BitmapFontSizeY
		{
			get { return this._BitmapFontSizeY; }
			set
			{
				if (_BitmapFontSizeY != value)
				{
					if (this.ChangeObjectDetail(this._BitmapFontSizeY, value))
					{
						this.SetChanged("BitmapFontSizeY", _BitmapFontSizeY, value);
					}

					_BitmapFontSizeY = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Vector. The description lists vector font as 1 and bitmap font as 2.
		/// </summary>
		FontTypes _FontType = FontTypes.Vector;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:벡터폰트, 2:비트맵폰트")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(17, IsRequired = true)]
        public FontTypes FontType
		{
			get { return this._FontType; }
			set
			{
				if (_FontType != value)
				{
					if (this.ChangeObjectDetail(this._FontType, value))
					{
						this.SetChanged("FontType", _FontType, value);
					}

					_FontType = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Bit. The description lists bit as 1 and word as 2.
		/// </summary>
		AlarmDataType _DeviceType = AlarmDataType.Bit;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:비트, 2:워드")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(18, IsRequired = true)]
        public AlarmDataType DeviceType
		{
			get { return this._DeviceType; }
			set
			{
				if (_DeviceType != value)
				{
					if (this.ChangeObjectDetail(this._DeviceType, value))
					{
						this.SetChanged("DeviceType", _DeviceType, value);
					}

					_DeviceType = value;
				}
			}
		}

		/// <summary>
		/// Defaults to BIT16. Per its description it selects 16, 32 or 64 bits and matters only for
		/// word devices, yet this class stores it for bit devices too.
		/// </summary>
		AlarmDeviceType _WordArea = AlarmDeviceType.BIT16;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:, 16bit, 2: 32bit, 3: 64bit. 디바이스 크기(워드 디바이스일 경우 유효)")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(19, IsRequired = true)]
        public AlarmDeviceType WordArea
		{
			get { return this._WordArea; }
			set
			{
				if (_WordArea != value)
				{
					if (this.ChangeObjectDetail(this._WordArea, value))
					{
						this.SetChanged("WordArea", _WordArea, value);
					}

					_WordArea = value;
				}
			}
		}

		/// <summary>
		/// Defaults to Sign. The description lists signed, unsigned and BCD as the three options.
		/// </summary>
		DeviceSignType _DeviceSigntype = DeviceSignType.Sign;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:부호, 2:무부호, 3:BCD")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public DeviceSignType DeviceSigntype
		{
			get { return this._DeviceSigntype; }
			set
			{
				if (_DeviceSigntype != value)
				{
					if (this.ChangeObjectDetail(this._DeviceSigntype, value))
					{
						this.SetChanged("DeviceSigntype", _DeviceSigntype, value);
					}

					_DeviceSigntype = value;
				}
			}
		}

		/// <summary>
		/// Its protobuf tag is 260 rather than the next number in sequence. Tags only need to be
		/// unique within the contract, but changing an existing tag would stop previously stored
		/// data from mapping onto this field.
		/// </summary>
		int _MultiLanguageTableIndex = 0;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(260, IsRequired = true)]
        public int MultiLanguageTableIndex
		{
			get { return this._MultiLanguageTableIndex; }
			set
			{
				if (_MultiLanguageTableIndex != value)
				{
					if (this.ChangeObjectDetail(this._MultiLanguageTableIndex, value))
					{
						this.SetChanged("MultiLanguageTableIndex", _MultiLanguageTableIndex, value);
					}

					_MultiLanguageTableIndex = value;
				}
			}
		}

		/// <summary>
		/// Uses tag 270 and defaults to Continue. It offers the same individual-or-continuous
		/// choice as isDeviceContinue, applied to the language table.
		/// </summary>
		ContinueTypes _isLangTableContinue = ContinueTypes.Continue;
					
		[System.ComponentModel.CategoryAttribute("")]
		[System.ComponentModel.DescriptionAttribute("1:개별, 2:연속")]
		[System.ComponentModel.LocalizableAttribute(true)]
		[System.ComponentModel.BrowsableAttribute(true)]
        [ProtoBuf.ProtoMember(270, IsRequired = true)]
        public ContinueTypes isLangTableContinue
		{
			get { return this._isLangTableContinue; }
			set
			{
				if (_isLangTableContinue != value)
				{
					if (this.ChangeObjectDetail(this._isLangTableContinue, value))
					{
						this.SetChanged("isLangTableContinue", _isLangTableContinue, value);
					}

					_isLangTableContinue = value;
				}
			}
		}
		/// <summary>
		/// Sets only the inherited metadata describing this record: identifier, product, variable
		/// and display names, version, XML storage mode, an empty table name and no history.
		/// Property defaults come from the field initializers, not from here.
		/// </summary>
		public FlowAlarmSetting()
		{
			// Each struct class assigns its own StructID here, and LinkItem assigns a different
			// value.
			this.StructID = 43043;
			this.ProductID = "SmartDesigner";
			this.StructVariable = "FlowAlarmSetting";
			this.StructName = "ProjectData - [공통설정]-[흐름알람]";
			this.StructDescription = "";
			this.Version = 1;
			this.UseDBAutomation = HwDBAutomation.XMLType;
			this.TableName = "";
			this.UseHistory = false;
		}

		/// <summary>
		/// Restores every field to its default by writing the backing fields directly, so none of
		/// the setters' change calls run. Unlike the field initializers, it also creates the item
		/// list and wires its change hook.
		/// </summary>
		public override void InitProperty()
		{
			_FlowSpeed = 20;
			_FlowPixel = 1;
			_FlowMegType = FlowMegTypes.Restart;
			_FlowDirect = FlowDirects.Top;
			_FlowAlarmUseSave = false;
			_FlowAlarmSaveDevice = null;
			// The new list receives this instance through its constructor.
			_Items = new HwCommList<FlowAlarmItem>(this);
			// Hooks edits made inside the list so they are reported as a change of Items. The same
			// list is passed as both old and new value because the list object itself has not been
			// replaced.
			_Items.PropertiChange = (Action<object>)delegate (object ex)
			{
				// Reads _Items when invoked, not when attached, so it reports whatever list the
				// field holds at that moment.
				this.SetChanged("Items", _Items, _Items);
			};
			_isDeviceContinue = ContinueTypes.Continue;
			_DeviceCount = 0;
			_VectorFontItalic = false;
			_VectorFontBold = false;
			_VectorFontStrikeThought = false;
			_VectorFontUnderLine = false;
			_VectorFontSize = 0;
			_BitmapFontSizeX = 0;
			_BitmapFontSizeY = 0;
			_FontType = FontTypes.Vector;
			_DeviceType = AlarmDataType.Bit;
			_WordArea = AlarmDeviceType.BIT16;
			_DeviceSigntype = DeviceSignType.Sign;
			_MultiLanguageTableIndex = 0;
			_isLangTableContinue = ContinueTypes.Continue;

			// Runs after all the resets, so the freshly initialized state starts with no recorded
			// changes.
			this.ClearChanged();
		}

		/// <summary>
		/// Fills the inherited AllProperty with the property information for this exact type. A
		/// class copied from this one must change the typeof argument, or it would describe
		/// FlowAlarmSetting's properties.
		/// </summary>
		protected override void MakeProperty()
		{
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(FlowAlarmSetting));
		}
	}
}
