/*
 * Holds the settings of a numeric display object as a serializable record: a source address and
 * its size, optional scaling between a device range and an output range, number formatting, an
 * optional text form, a discard count, byte-order options, and lists of conditional display rules
 * and script keys. Each setter checks whether the value differs and calls ChangeObjectDetail,
 * which decides whether SetChanged records the old and new values. The setter then stores the new
 * value whether or not a change was recorded. InitProperty writes the fields directly, creates the
 * two owned lists with change callbacks, and clears the change record. ProtoMember tags 1 to 15
 * set the protobuf-net field numbers.
 */
using System;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using sydetro.Type;
using sydetro.Base;
using ProtoBuf;
using System.Xml.Serialization;

namespace LibrarySolution
{
	[Serializable()]
	[ProtoContract()]
	public class GraphicNumberDisplay : GraphicsCommStruct
	{
		private GraphicsLayer _GraphicLayer = null;
		private CommonSetting _Common = null;
		private AddressData _Address = null;
		/// <summary>
		/// A Byte field, so values are limited to 0 to 255, and the default is 0.
		/// </summary>
		private Byte _AddressSize = 0;
		private bool _UseMinMaxScale = false;
		/// <summary>
		/// Both range fields are null until they are assigned. Nothing in this class creates them,
		/// unlike the lazily created LampCondition in GraphicMultiSwitch, so readers must handle
		/// null.
		/// </summary>
		private NumberAreaValue _DeviceArea = null;
		private NumberAreaValue _OutputArea = null;
		private NumberExpressionType _NumberDisplay = null;
		private bool _UseTextType = false;
		private string _TextType = "";
		private Byte _DiscardCount = 0;
		private bool _isEndianChange = false;
		/// <summary>
		/// Both list fields are null until InitProperty runs, and then they hold lists created with
		/// this object as the constructor argument.
		/// </summary>
		private HwCommList<GraphicNumberDisplayConditions> _Conditions = null;
		private HwCommList<int> _UserConditionScriptKey = null;
		/// <summary>
		/// The initializer and InitProperty both set ABCD, so a new object and a reset object
		/// agree.
		/// </summary>
		private ByteSwapType _SwapType = ByteSwapType.ABCD;

		public GraphicNumberDisplay()
		{
			StructID = 43268;
			ProductID = "SmartDesigner";
			StructVariable = "GraphicNumberDisplay";
			StructName = "오브젝트 - 수치표시";
			StructDescription = "";
			Version = 2;
       		        UseDBAutomation = HwDBAutomation.Use;
		        TableName = "";
			UseHistory = false;
			Mode = GraphicsCommMode.Editing_WPFMode;
		}
		#region Description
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
				if (_GraphicLayer != value)
				{
					// The same check, test and store pattern repeats in every setter. A new
					// property should copy it and pass its own name to SetChanged, or the change
					// is reported under the wrong key.
					if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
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
				if (_Common != value)
				{
					if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
					_Common = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public AddressData Address
		{
			get { return _Address; }
			set
			{
				if (_Address != value)
				{
					if (ChangeObjectDetail(_Address, value)) SetChanged("Address", _Address, value);
					_Address = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public Byte AddressSize
		{
			get { return _AddressSize; }
			set
			{
				if (_AddressSize != value)
				{
					if (ChangeObjectDetail(_AddressSize, value)) SetChanged("AddressSize", _AddressSize, value);
					_AddressSize = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public bool UseMinMaxScale
		{
			get { return _UseMinMaxScale; }
			set
			{
				if (_UseMinMaxScale != value)
				{
					if (ChangeObjectDetail(_UseMinMaxScale, value)) SetChanged("UseMinMaxScale", _UseMinMaxScale, value);
					_UseMinMaxScale = value;
				}
			}
		}

		[Category("")]
		[Description("최소값, 최대값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public NumberAreaValue DeviceArea
		{
			get { return _DeviceArea; }
			set
			{
				if (_DeviceArea != value)
				{
					if (ChangeObjectDetail(_DeviceArea, value)) SetChanged("DeviceArea", _DeviceArea, value);
					_DeviceArea = value;
				}
			}
		}

		[Category("")]
		[Description("최소값, 최대값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public NumberAreaValue OutputArea
		{
			get { return _OutputArea; }
			set
			{
				if (_OutputArea != value)
				{
					if (ChangeObjectDetail(_OutputArea, value)) SetChanged("OutputArea", _OutputArea, value);
					_OutputArea = value;
				}
			}
		}

		[Category("")]
		[Description("숫자형태, 숫자개수, 소수점이하 개수, 0으로 채우기")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public NumberExpressionType NumberDisplay
		{
			get { return _NumberDisplay; }
			set
			{
				if (_NumberDisplay != value)
				{
					if (ChangeObjectDetail(_NumberDisplay, value)) SetChanged("NumberDisplay", _NumberDisplay, value);
					_NumberDisplay = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public bool UseTextType
		{
			get { return _UseTextType; }
			set
			{
				if (_UseTextType != value)
				{
					if (ChangeObjectDetail(_UseTextType, value)) SetChanged("UseTextType", _UseTextType, value);
					_UseTextType = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public string TextType
		{
			get { return _TextType; }
			set
			{
				// For string, != compares contents, so assigning an equal string is ignored. null
				// and "" still count as different, so assigning null over the default "" is
				// recorded as a change.
				if (_TextType != value)
				{
					if (ChangeObjectDetail(_TextType, value)) SetChanged("TextType", _TextType, value);
					_TextType = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public Byte DiscardCount
		{
			get { return _DiscardCount; }
			set
			{
				if (_DiscardCount != value)
				{
					if (ChangeObjectDetail(_DiscardCount, value)) SetChanged("DiscardCount", _DiscardCount, value);
					_DiscardCount = value;
				}
			}
		}

		/// <summary>
		/// The name passed to SetChanged must match the property's lowercase spelling. Renaming the
		/// property does not update this string literal.
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public bool isEndianChange
		{
			get { return _isEndianChange; }
			set
			{
				if (_isEndianChange != value)
				{
					if (ChangeObjectDetail(_isEndianChange, value)) SetChanged("isEndianChange", _isEndianChange, value);
					_isEndianChange = value;
				}
			}
		}

		[Category("")]
		[Description("[조건별 표시 탭] 설정 정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
		public HwCommList<GraphicNumberDisplayConditions> Conditions
		{
			get { return _Conditions; }
			set
			{
				if (_Conditions != value)
				{
					if (ChangeObjectDetail(_Conditions, value)) SetChanged("Conditions", _Conditions, value);
					_Conditions = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(14, IsRequired = true)]
		public HwCommList<int> UserConditionScriptKey
		{
			get { return _UserConditionScriptKey; }
			set
			{
				if (_UserConditionScriptKey != value)
				{
					if (ChangeObjectDetail(_UserConditionScriptKey, value)) SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
					_UserConditionScriptKey = value;
				}
			}
		}

		/// <summary>
		/// Tags 1 to 15 are taken. A new member needs an unused number, because changing an
		/// existing tag changes how stored data maps to properties.
		/// </summary>
		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(15, IsRequired = true)]
		public ByteSwapType SwapType
		{
			get { return _SwapType; }
			set
			{
				if (_SwapType != value)
				{
					if (ChangeObjectDetail(_SwapType, value)) SetChanged("SwapType", _SwapType, value);
					_SwapType = value;
				}
			}
		}
		#endregion

        public override void InitProperty()
        {
			_GraphicLayer = null;
			_Common = null;
			_Address = null;
			_AddressSize = 0;
			_UseMinMaxScale = false;
			_DeviceArea = null;
			_OutputArea = null;
			_NumberDisplay = null;
			_UseTextType = false;
			_TextType = "";
			_DiscardCount = 0;
			this._isEndianChange = false;
			_Conditions = new HwCommList<GraphicNumberDisplayConditions>(this);
			// The callback passes the list as both old and new value, because element edits keep
			// the same list reference. The next line does the same for the script-key list.
			_Conditions.PropertiChange = ex => { SetChanged("Conditions", _Conditions, _Conditions); };
			_UserConditionScriptKey = new HwCommList<int>(this);
			_UserConditionScriptKey.PropertiChange = ex => { SetChanged("UserConditionScriptKey", _UserConditionScriptKey, _UserConditionScriptKey); };

            ClearChanged();
            // Assigned after ClearChanged, but as a direct field write it records no change, so it
            // leaves the change record empty just as writing it before the call would.
            this._SwapType = ByteSwapType.ABCD;
        }

        protected override void MakeProperty()
        {
            // Collects property metadata for this exact type into AllProperty.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicNumberDisplay));
        }
	}
	
}
