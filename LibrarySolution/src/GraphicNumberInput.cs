/*
 * Holds the settings of a numeric input object as a serializable record: keypad settings, a target
 * address and its size, number formatting, optional scaling between an input range and a device
 * range, an encryption flag, byte-order options, and lists of conditional display rules and script
 * keys. The setter and reset behaviour match GraphicNumberDisplay. Each setter stores any value
 * that differs, after ChangeObjectDetail has decided whether SetChanged records it. InitProperty
 * resets fields directly, creates the two owned lists, and clears the change record. Tags 1 to 14
 * number the protobuf-net fields, and they differ from GraphicNumberDisplay's numbers for the
 * same-named members.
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
	public class GraphicNumberInput : GraphicsCommStruct
	{
		private GraphicsLayer _GraphicLayer = null;
		private CommonSetting _Common = null;
		private KeypadSetting _Keypad = null;
		private AddressData _Address = null;
		/// <summary>
		/// A Byte, so the size is limited to 0 to 255.
		/// </summary>
		private Byte _AddressSize = 0;
		private NumberExpressionType _NumberDisplay = null;
		private bool _UseMinMaxScale = false;
		/// <summary>
		/// InputArea and DeviceArea are both null until assigned, and InitProperty also leaves them
		/// null, so code that reads them must check for null.
		/// </summary>
		private NumberAreaValue _InputArea = null;
		private NumberAreaValue _DeviceArea = null;
		private bool _UseEncryption = false;
		/// <summary>
		/// Null until InitProperty creates this list. It uses the same element type as
		/// GraphicNumberDisplay.Conditions, but it is stored under a different name and tag.
		/// </summary>
		private HwCommList<GraphicNumberDisplayConditions> _StateConditions = null;
		private HwCommList<int> _UserConditionScriptKey = null;
		private bool _isEndianChange = false;
        /// <summary>
        /// The initializer matches the value that InitProperty assigns.
        /// </summary>
        private ByteSwapType _SwapType = ByteSwapType.ABCD;

		public GraphicNumberInput()
		{
			StructID = 43267;
			ProductID = "SmartDesigner";
			StructVariable = "GraphicNumberInput";
			StructName = "오브젝트 - 수치입력";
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
		[Description("[키패트 탭] 설정 정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(3, IsRequired = true)]
		public KeypadSetting Keypad
		{
			get { return _Keypad; }
			set
			{
				if (_Keypad != value)
				{
					if (ChangeObjectDetail(_Keypad, value)) SetChanged("Keypad", _Keypad, value);
					_Keypad = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(4, IsRequired = true)]
		public AddressData Address
		{
			get { return _Address; }
			set
			{
				if (_Address != value)
				{
					// Reference comparison applies to AddressData unless that type overloads !=,
					// so replacing it with an equal copy still runs this branch.
					if (ChangeObjectDetail(_Address, value)) SetChanged("Address", _Address, value);
					_Address = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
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
		[Description("숫자형태, 숫자개수, 소스점이하 개수, 0으로 채우기")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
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
		[ProtoMember(7, IsRequired = true)]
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
		[ProtoMember(8, IsRequired = true)]
		public NumberAreaValue InputArea
		{
			get { return _InputArea; }
			set
			{
				if (_InputArea != value)
				{
					if (ChangeObjectDetail(_InputArea, value)) SetChanged("InputArea", _InputArea, value);
					_InputArea = value;
				}
			}
		}

		[Category("")]
		[Description("최소값, 최대값")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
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
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public bool UseEncryption
		{
			get { return _UseEncryption; }
			set
			{
				if (_UseEncryption != value)
				{
					if (ChangeObjectDetail(_UseEncryption, value)) SetChanged("UseEncryption", _UseEncryption, value);
					_UseEncryption = value;
				}
			}
		}

		[Category("")]
		[Description("[조건별 표시 탭] 설정 정보")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public HwCommList<GraphicNumberDisplayConditions> StateConditions
		{
			get { return _StateConditions; }
			set
			{
				if (_StateConditions != value)
				{
					if (ChangeObjectDetail(_StateConditions, value)) SetChanged("StateConditions", _StateConditions, value);
					_StateConditions = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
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

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
		public bool isEndianChange
		{
			get { return _isEndianChange; }
			set
			{
				if (_isEndianChange != value)
				{
					// The name string must stay in step with the property's lowercase spelling,
					// since renaming the property does not change this literal.
					if (ChangeObjectDetail(_isEndianChange, value)) SetChanged("isEndianChange", _isEndianChange, value);
					_isEndianChange = value;
				}
			}
		}

		[Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(14, IsRequired = true)]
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
			_Keypad = null;
			_Address = null;
			_AddressSize = 0;
			_NumberDisplay = null;
			_UseMinMaxScale = false;
			_InputArea = null;
			_DeviceArea = null;
			_UseEncryption = false;
			_StateConditions = new HwCommList<GraphicNumberDisplayConditions>(this);
			// The list's callback reports element edits as a change of StateConditions, passing
			// the same reference as old and new value.
			_StateConditions.PropertiChange = ex => { SetChanged("StateConditions", _StateConditions, _StateConditions); };
			_UserConditionScriptKey = new HwCommList<int>(this);
			_UserConditionScriptKey.PropertiChange = ex => { SetChanged("UserConditionScriptKey", _UserConditionScriptKey, _UserConditionScriptKey); };

            ClearChanged();
			// These two fields are reset after ClearChanged. Because they are written directly and
			// not through the setters, they add nothing to the change record.
			this._isEndianChange = false;
            this._SwapType = ByteSwapType.ABCD;
        }

        protected override void MakeProperty()
        {
            // Builds AllProperty from this concrete type. Passing another class's type here would
            // expose that class's properties instead.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicNumberInput));
        }
	}
	
}
