/*
 * Holds the editable, serializable settings of an option-list graphic object: its layer, common
 * and text settings, how the list is displayed and ordered, and a list of static
 * OptionListDataListInfo entries. Each setter ignores a value equal to the current one. Otherwise
 * it lets ChangeObjectDetail decide whether SetChanged records the old and new values, and then it
 * stores the value, so change tracking sees the old value before it is overwritten. InitProperty
 * restores every field to its default, builds the static entry list owned by this object, and
 * clears the change record. MakeProperty fills AllProperty from this type's reflected properties.
 * Protobuf tags 1 to 17 fix the wire layout, and the colour travels as an ARGB integer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
	[Serializable]
	[ProtoContract]
	public class GraphicOptionList : GraphicsCommStruct
	{
		/// <summary>
		/// The object-typed fields start as null, and InitProperty sets them back to null as well,
		/// so anything reading the layer, common or text settings must handle a missing value.
		/// </summary>
		private GraphicsLayer _GraphicLayer = null;
		private CommonSetting _Common = null;
		private CharDisplay _CharDisplay = null;
		private OptionListDisplayTypes _DisplayType = OptionListDisplayTypes.Listbox;
		private ByteDataType _StaticDataType = ByteDataType.None;
		private OptionListOrderBy _UserAdminOrderBy = OptionListOrderBy.Asc;
		private bool _UserRankDisplay = false;
		private bool _UserAdmin = false;
		private OptionListDataTypes _DisplayDataType = OptionListDataTypes.Static;
		private int _ListCounter = 0;
		private int _LoggingIndex = 0;
		private AddressData _StaticSelectedAddress = null;
		private byte _StaticSelecteAddressDataType = 0;
		private bool _UseSigned = false;
		/// <summary>
		/// This field stays null until InitProperty runs. InitProperty replaces it with a list
		/// owned by this object whose edits are reported as changes to StaticDataList.
		/// </summary>
		private HwCommList<OptionListDataListInfo> _StaticDataList = null;
		private System.Drawing.Color _SelectedColor = System.Drawing.Color.Black;
		private float _RowHeight = 0;

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public GraphicsLayer GraphicLayer
		{
			get { return _GraphicLayer; }
			set
			{
				// The comparison is by reference, so assigning a different instance with equal
				// contents still goes through ChangeObjectDetail, while assigning the same
				// instance again does nothing.
				if (!ReferenceEquals(_GraphicLayer, value))
				{
					// SetChanged runs before the field is written, so it receives the old value.
					// The field is written even when ChangeObjectDetail returns false; in that
					// case only the change record is skipped.
					if (ChangeObjectDetail(_GraphicLayer, value))
						SetChanged("GraphicLayer", _GraphicLayer, value);

					_GraphicLayer = value;
				}
			}
		}
		[Category("")]
		[Description("확장설정 - 보안,인터락,옵셋,스크립트")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public CommonSetting Common
		{
			get { return _Common; }
			set
			{
				if (!ReferenceEquals(_Common, value))
				{
					if (ChangeObjectDetail(_Common, value))
						SetChanged("Common", _Common, value);

					_Common = value;
				}
			}
		}
		[Category("")]
		[Description("[문자]탭 설정정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public CharDisplay CharDisplay
		{
			get { return _CharDisplay; }
			set
			{
				if (!ReferenceEquals(_CharDisplay, value))
				{
					if (ChangeObjectDetail(_CharDisplay, value))
						SetChanged("CharDisplay", _CharDisplay, value);

					_CharDisplay = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public OptionListDisplayTypes DisplayType
		{
			get { return _DisplayType; }
			set
			{
				if (_DisplayType != value)
				{
					if (ChangeObjectDetail(_DisplayType, value))
						SetChanged("DisplayType", _DisplayType, value);

					_DisplayType = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public ByteDataType StaticDataType
		{
			get { return _StaticDataType; }
			set
			{
				if (_StaticDataType != value)
				{
					if (ChangeObjectDetail(_StaticDataType, value))
						SetChanged("StaticDataType", _StaticDataType, value);

					_StaticDataType = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 사용자계정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public OptionListOrderBy UserAdminOrderBy
		{
			get { return _UserAdminOrderBy; }
			set
			{
				if (_UserAdminOrderBy != value)
				{
					if (ChangeObjectDetail(_UserAdminOrderBy, value))
						SetChanged("UserAdminOrderBy", _UserAdminOrderBy, value);

					_UserAdminOrderBy = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 사용자계정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public bool UserRankDisplay
		{
			get { return _UserRankDisplay; }
			set
			{
				if (_UserRankDisplay != value)
				{
					if (ChangeObjectDetail(_UserRankDisplay, value))
						SetChanged("UserRankDisplay", _UserRankDisplay, value);

					_UserRankDisplay = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 사용자계정")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public bool UserAdmin
		{
			get { return _UserAdmin; }
			set
			{
				if (_UserAdmin != value)
				{
					if (ChangeObjectDetail(_UserAdmin, value))
						SetChanged("UserAdmin", _UserAdmin, value);

					_UserAdmin = value;
				}
			}
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public OptionListDataTypes DisplayDataType
		{
			get { return _DisplayDataType; }
			set
			{
				if (_DisplayDataType != value)
				{
					if (ChangeObjectDetail(_DisplayDataType, value))
						SetChanged("DisplayDataType", _DisplayDataType, value);

					_DisplayDataType = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 고정값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public int ListCounter
		{
			get { return _ListCounter; }
			set
			{
				if (_ListCounter != value)
				{
					if (ChangeObjectDetail(_ListCounter, value))
						SetChanged("ListCounter", _ListCounter, value);

					_ListCounter = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 로깅날짜")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public int LoggingIndex
		{
			get { return _LoggingIndex; }
			set
			{
				if (_LoggingIndex != value)
				{
					if (ChangeObjectDetail(_LoggingIndex, value))
						SetChanged("LoggingIndex", _LoggingIndex, value);

					_LoggingIndex = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 고정값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public AddressData StaticSelectedAddress
		{
			get { return _StaticSelectedAddress; }
			set
			{
				if (!ReferenceEquals(_StaticSelectedAddress, value))
				{
					if (ChangeObjectDetail(_StaticSelectedAddress, value))
						SetChanged("StaticSelectedAddress", _StaticSelectedAddress, value);

					_StaticSelectedAddress = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 고정값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
		public byte StaticSelecteAddressDataType
		{
			get { return _StaticSelecteAddressDataType; }
			set
			{
				if (_StaticSelecteAddressDataType != value)
				{
					if (ChangeObjectDetail(_StaticSelecteAddressDataType, value))
						SetChanged("StaticSelecteAddressDataType", _StaticSelecteAddressDataType, value);

					_StaticSelecteAddressDataType = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 고정값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(14, IsRequired = true)]
		public bool UseSigned
		{
			get { return _UseSigned; }
			set
			{
				if (_UseSigned != value)
				{
					if (ChangeObjectDetail(_UseSigned, value))
						SetChanged("UseSigned", _UseSigned, value);

					_UseSigned = value;
				}
			}
		}
		[Category("")]
		[Description("표시 데이터 종류 - 고정값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(15, IsRequired = true)]
		public HwCommList<OptionListDataListInfo> StaticDataList
		{
			get { return _StaticDataList; }
			set
			{
				// This setter attaches no PropertiChange handler, so edits inside a list assigned
				// here are not reported the way edits to the list built by InitProperty are.
				if (!ReferenceEquals(_StaticDataList, value))
				{
					if (ChangeObjectDetail(_StaticDataList, value))
						SetChanged("StaticDataList", _StaticDataList, value);

					_StaticDataList = value;
				}
			}
		}
		/// <summary>
		/// This property has no ProtoMember of its own; protobuf carries it through
		/// SelectedColorSerialized instead.
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		public System.Drawing.Color SelectedColor
		{
			get { return _SelectedColor; }
			set
			{
				// System.Drawing.Color equality also compares the name, so a colour rebuilt with
				// FromArgb is unequal to the named Color.Black default even when its ARGB value is
				// the same, and it is handled as a change.
				if (_SelectedColor != value)
				{
					if (ChangeObjectDetail(_SelectedColor, value))
						SetChanged("SelectedColor", _SelectedColor, value);

					_SelectedColor = value;
				}
			}
		}
		/// <summary>
		/// Converts the colour to and from a 32-bit ARGB integer for protobuf field 16;
		/// Color.Black, for example, is written as 0xFF000000, which is -16777216 as a signed int.
		/// Reading goes through the public setter, so deserialization also runs change tracking.
		/// </summary>
		[ProtoMember(16, IsRequired = true)]
		private int SelectedColorSerialized
		{
			get { return SelectedColor.ToArgb(); }
			set { SelectedColor = System.Drawing.Color.FromArgb(value); }
		}
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(17, IsRequired = true)]
		public float RowHeight
		{
			// The value returned comes from COMMDEFINE.GetPropertyValue, which is given this
			// object, the RowHeight property info and the stored field, so it can differ from what
			// was last set. The result must be a boxed float, or the unboxing cast throws.
			get { return (float)COMMDEFINE.GetPropertyValue(this, GetProperty("RowHeight", false), _RowHeight); }
			set
			{
				// Compares against the stored field, not against what the getter returns.
				if (_RowHeight != value)
				{
					if (ChangeObjectDetail(_RowHeight, value))
						SetChanged("RowHeight", _RowHeight, value);

					_RowHeight = value;
				}
			}
		}

		public GraphicOptionList()
		{
			// Sets the base-class identity and metadata members; StructID and Version are
			// constants here, and nothing in this class reads them.
			StructID = 43315;
			ProductID = "SmartDesigner";
			StructVariable = "GraphicOptionList";
			StructName = "오브젝트 - 옵션리스트";
			StructDescription = "";
			Version = 14;
			UseDBAutomation = HwDBAutomation.None;
			TableName = "";
			UseHistory = false;
			Mode = GraphicsCommMode.Editing_WPFMode;
		}

		/// <summary>
		/// Writes the backing fields directly instead of using the setters, so none of these resets
		/// produces a change record.
		/// </summary>
		public override void InitProperty()
		{
			_GraphicLayer = null;
			_Common = null;
			_CharDisplay = null;
			_DisplayType = OptionListDisplayTypes.Listbox;
			_StaticDataType = ByteDataType.None;
			_UserAdminOrderBy = OptionListOrderBy.Asc;
			_UserRankDisplay = false;
			_UserAdmin = false;
			_DisplayDataType = OptionListDataTypes.Static;
			_ListCounter = 0;
			_LoggingIndex = 0;
			_StaticSelectedAddress = null;
			_StaticSelecteAddressDataType = 0;
			_UseSigned = false;
			// Each call creates a new list with this object passed to its constructor. Its
			// PropertiChange hook reports edits as a StaticDataList change with the same list as
			// both old and new value, because the reference itself does not change.
			_StaticDataList = new HwCommList<OptionListDataListInfo>(this);
			_StaticDataList.PropertiChange = ex =>
			{
				SetChanged("StaticDataList", _StaticDataList, _StaticDataList);
			};
			_SelectedColor = System.Drawing.Color.Black;
			_RowHeight = 0;
			// This call must stay last so that the default state counts as unchanged.
			ClearChanged();
		}

		protected override void MakeProperty()
		{
			// Uses typeof(GraphicOptionList) rather than GetType(), so a derived type would still
			// get this class's property set.
			AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicOptionList));
		}
	}
}
