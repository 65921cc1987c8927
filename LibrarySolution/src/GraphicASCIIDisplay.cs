/*
 * Holds the serializable settings of one graphic object: its layer, common settings, address, text
 * encoding choice, text length, swap flag, display source and two per-condition lists. The
 * constructor fills the identity values inherited from GraphicsCommStruct. Each property setter
 * ignores an unchanged value, asks ChangeObjectDetail whether to call SetChanged, and then stores
 * the new value. InitProperty puts every field back to its default, builds both lists, hooks their
 * PropertiChange callbacks and ends with ClearChanged. MakeProperty gives this type to
 * COMMCODEINFO.GetPropertyInfo to fill AllProperty.
 */
using sydetro.Type;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    /// <summary>
    /// protobuf-net matches serialized data to members by the ProtoMember numbers, so renumbering
    /// or reusing a number stops previously saved data from loading into the same property;
    /// IsRequired makes the member be written even when it holds its default.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract]
    public class GraphicASCIIDisplay : GraphicsCommStruct
    {
        public GraphicASCIIDisplay()
        {
            // Each of the six classes here sets its own StructID, from 43269 to 43274.
            this.StructID = 43270;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicASCIIDisplay";
            this.StructName = "오브젝트 - 문자(아스키) 표시";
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
                // The != guard drops a write of an equal value, so nothing is reported; for the
                // reference-typed properties it compares references unless the type overloads the
                // operator, while the enum, byte and bool ones compare values.
                if (_GraphicLayer != value)
                {
                    // SetChanged is called before the assignment so it still sees the old value in
                    // the field; the new value is stored whether or not ChangeObjectDetail returns
                    // true.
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
        AddressData _Address = null;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(3, IsRequired = true)]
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
        /// <summary>
        /// ascii is the default both here and in InitProperty, so a changed default must be made in
        /// both places.
        /// </summary>
        TextInputType _inputType = TextInputType.ascii;
        [Category(""), Description("아스키코드, 유니코드"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(4, IsRequired = true)]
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
        /// <summary>
        /// As a byte, the length ranges from 0 to 255; the default of 2 is repeated in
        /// InitProperty.
        /// </summary>
        byte _TextLength = 2;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(5, IsRequired = true)]
        public byte TextLength
        {
            get { return _TextLength; }
            set
            {
                if (_TextLength != value)
                {
                    if(ChangeObjectDetail(_TextLength, value))
    					SetChanged("TextLength", _TextLength, value);
                    _TextLength = value;
                }
            }
        }
        bool _UseSwap = false;
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(6, IsRequired = true)]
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
        DisplayType _DisplayType = DisplayType.Device;
        [Category(""), Description("디바이스값, 현재 입력값, 현재 상한값, 현재 하한값"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(7, IsRequired = true)]
        public DisplayType DisplayType
        {
            get { return _DisplayType; }
            set
            {
                if (_DisplayType != value)
                {
                    if(ChangeObjectDetail(_DisplayType, value))
    					SetChanged("DisplayType", _DisplayType, value);
                    _DisplayType = value;
                }
            }
        }
        /// <summary>
        /// The initializer leaves this null, and only InitProperty creates the list and attaches
        /// its callback; a list assigned through the setter is stored as given, with no callback
        /// from this class.
        /// </summary>
        HwCommList<GraphicNumberDisplayConditions> _Conditions = null;
        [Category(""), Description("[조건별 표시 탭] 설정 정보"), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(8, IsRequired = true)]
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
        [Category(""), Description(""), Localizable(true), Browsable(true), ProtoBuf.ProtoMember(9, IsRequired = true)]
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
		/// Fields are written directly rather than through the properties, so neither
		/// ChangeObjectDetail nor SetChanged runs for these resets.
		/// </summary>
		public override void InitProperty()
		{
			this._GraphicLayer = null;
			this._Common = null;
			this._Address = null;
			this._inputType = TextInputType.ascii;
			this._TextLength = 2;
			this._UseSwap = false;
			this._DisplayType = DisplayType.Device;
			// A new list is built with this object passed in, replacing any earlier list instead
			// of emptying it.
			this._Conditions = new HwCommList<GraphicNumberDisplayConditions>(this);
			// Because the list changes in place, the callback reports the same list as both old
			// and new value under the name Conditions; its ex argument is unused.
			this._Conditions.PropertiChange = (ex) => { this.SetChanged("Conditions", this._Conditions, this._Conditions); };
			this._UserConditionScriptKey = new HwCommList<int>(this);
			this._UserConditionScriptKey.PropertiChange = (ex) => { this.SetChanged("UserConditionScriptKey", this._UserConditionScriptKey, this._UserConditionScriptKey); };
			// Called only after every field and both callbacks have been reset.
			ClearChanged();
		}
        protected override void MakeProperty()
        {
			// typeof names this class explicitly, so a subclass would still receive this class's
			// property information rather than its own.
			this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicASCIIDisplay));
        }
		#endregion
    }
}
