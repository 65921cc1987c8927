/*
 * Holds the serializable settings of a text-input graphic object and follows the same scheme as
 * GraphicASCIIDisplay, with a Keypad setting and an UseEncryption flag added and no DisplayType.
 * Property writes pass through the same guard, ChangeObjectDetail check and SetChanged call before
 * the field is stored. InitProperty resets every field, including Keypad and UseEncryption,
 * creates the Conditions and UserConditionScriptKey lists with their change callbacks, and then
 * calls ClearChanged. MakeProperty requests the property information for this type.
 */
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    /// <summary>
    /// Keypad takes member number 3 here, so Address, inputType and the rest are numbered one
    /// higher than their namesakes in GraphicASCIIDisplay (Address is 4 here and 3 there); the two
    /// layouts cannot be read as each other.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract]
    public class GraphicASCIIInput : GraphicsCommStruct
    {
        public GraphicASCIIInput()
        {
            this.StructID = 43269;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicASCIIInput";
            this.StructName = "오브젝트 - 문자(아스키) 입력";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = sydetro.Type.HwDBAutomation.Table;
            this.TableName = "";
			this.UseHistory = false;
			this.Mode = GraphicsCommMode.Editing_WPFMode;
    	}		
		
 		#region 공통 코드 영역
        GraphicsLayer _GraphicLayer = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    if(ChangeObjectDetail(_GraphicLayer, value))
    					SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        CommonSetting _Common = null;
        [Category(""), Description("확장설정 - 보안,인터락,옵셋,스크립트"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get { return _Common; }
            set
            {
                if (_Common != value)
                {
                    if(ChangeObjectDetail(_Common, value))
    					SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }
        /// <summary>
        /// Starts null and InitProperty sets it back to null; this class never creates a
        /// KeypadSetting itself.
        /// </summary>
        KeypadSetting _Keypad = null;
        [Category(""), Description("[키패드 탭] 설정 정보"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(3, IsRequired = true)]
        public KeypadSetting Keypad
        {
            get { return _Keypad; }
            set
            {
                if (_Keypad != value)
                {
                    if(ChangeObjectDetail(_Keypad, value))
    					SetChanged("Keypad", _Keypad, value);
                    _Keypad = value;
                }
            }
        }
        AddressData _Address = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(4, IsRequired = true)]
        public AddressData Address
        {
            get { return _Address; }
            set
            {
                if (_Address != value)
                {
                    if(ChangeObjectDetail(_Address, value))
    					SetChanged("Address", _Address, value);
                    _Address = value;
                }
            }
        }
        TextInputType _inputType = TextInputType.ascii;
        [Category(""), Description("아스키 코드, 유니코드"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(5, IsRequired = true)]
        public TextInputType inputType
        {
            get { return _inputType; }
            set
            {
                if (_inputType != value)
                {
                    if(ChangeObjectDetail(_inputType, value))
    					SetChanged("inputType", _inputType, value);
                    _inputType = value;
                }
            }
        }
        byte _TextLength = 2;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(6, IsRequired = true)]
        public byte TextLength
        {
            get { return _TextLength; }
            set
            {
                if (_TextLength != value)
                {
                    // Example: setting TextLength from 2 to 8 passes the guard,
                    // ChangeObjectDetail(2, 8) decides whether SetChanged("TextLength", 2, 8) is
                    // called, and _TextLength becomes 8 either way; setting 2 while it already
                    // holds 2 does nothing.
                    if(ChangeObjectDetail(_TextLength, value))
    					SetChanged("TextLength", _TextLength, value);
                    _TextLength = value;
                }
            }
        }
        bool _UseSwap = false;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(7, IsRequired = true)]
        public bool UseSwap
        {
            get { return _UseSwap; }
            set
            {
                if (_UseSwap != value)
                {
                    if(ChangeObjectDetail(_UseSwap, value))
    					SetChanged("UseSwap", _UseSwap, value);
                    _UseSwap = value;
                }
            }
        }
        /// <summary>
        /// False both as the initial value and after InitProperty; it is serialized as member 8,
        /// after UseSwap.
        /// </summary>
        bool _UseEncryption = false;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(8, IsRequired = true)]
        public bool UseEncryption
        {
            get { return _UseEncryption; }
            set
            {
                if (_UseEncryption != value)
                {
                    if(ChangeObjectDetail(_UseEncryption, value))
    					SetChanged("UseEncryption", _UseEncryption, value);
                    _UseEncryption = value;
                }
            }
        }
        /// <summary>
        /// Null until InitProperty runs, because only that method creates this list and hooks its
        /// callback.
        /// </summary>
        HwCommList<GraphicNumberDisplayConditions> _Conditions = null;
        [Category(""), Description("[조건별 표시 탭] 설정 정보"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(9, IsRequired = true)]
        public HwCommList<GraphicNumberDisplayConditions> Conditions
        {
            get { return _Conditions; }
            set
            {
                if (_Conditions != value)
                {
                    if(ChangeObjectDetail(_Conditions, value))
    					SetChanged("Conditions", _Conditions, value);
                    _Conditions = value;
                }
            }
        }
        HwCommList<int> _UserConditionScriptKey = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(10, IsRequired = true)]
        public HwCommList<int> UserConditionScriptKey
        {
            get { return _UserConditionScriptKey; }
            set
            {
                if (_UserConditionScriptKey != value)
                {
                    if(ChangeObjectDetail(_UserConditionScriptKey, value))
    					SetChanged("UserConditionScriptKey", _UserConditionScriptKey, value);
                    _UserConditionScriptKey = value;
                }
            }
        }
        #endregion
		#region 메서드 재정의 영역
		/// <summary>
		/// Matches the field initializers except for the two lists, which the initializers leave
		/// null and this method creates fresh.
		/// </summary>
		public override void InitProperty()
		{
			this._GraphicLayer = null;
			this._Common = null;
			this._Keypad = null;
			this._Address = null;
			this._inputType = TextInputType.ascii;
			this._TextLength = 2;
			this._UseSwap = false;
			this._UseEncryption = false;
			this._Conditions = new HwCommList<GraphicNumberDisplayConditions>(this);
			this._Conditions.PropertiChange = (ex) => { this.SetChanged("Conditions", this._Conditions, this._Conditions); };
			// Replaces any existing key list with a new empty one owned by this object.
			this._UserConditionScriptKey = new HwCommList<int>(this);
			// The whole list is passed as both old and new value, since an in-place change leaves
			// no separate old list to report.
			this._UserConditionScriptKey.PropertiChange = (ex) => { this.SetChanged("UserConditionScriptKey", this._UserConditionScriptKey, this._UserConditionScriptKey); };
			// Runs last, after the resets above.
			ClearChanged();
		}
        protected override void MakeProperty()
        {
			// The type is named explicitly, so the lookup is always for GraphicASCIIInput.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicASCIIInput));
        }
		#endregion
    }
}
