/*
 * Holds the editable settings of a numeric display object. These are a graphics layer, an input
 * style, a number format, unit options, separate character formats for the number and its unit, a
 * key, horizontal and vertical alignment, and an iteration setting. Every setter skips unchanged
 * values, lets ChangeObjectDetail decide whether SetChanged records the old and new values, and
 * then stores the new value. InitProperty restores all thirteen backing fields to their declared
 * defaults directly and ends with ClearChanged. MakeProperty fills AllProperty, which
 * GetPropertyInfo and GetPropertyUnit search by normalized field name.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    /// <summary>
    /// EditObject Struct - BD_NumberDisplay
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_NumberDisplay : EditorCommStruct
    {
        #region Public Social (Variable,Class,Struct,Constructor,Operator)
        /// <summary>
        /// 대상 메니저.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public BD_PointBar TargetBar;
        /// <summary>
        /// 실사용 값.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public double RealValue = 0;
        /// <summary>
        /// 사용 값. 
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public string Value = "";
        /// <summary>
        /// 단위.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public string Unit = "";
        /// <summary>
        /// 샘플 데이터에서 코딩상 추가 한 값ㅇㅣㄷ.
        /// </summary>
        [field: NonSerialized()]
        [field: ProtoIgnore()]
        public bool isSampleData = false;
        #endregion

        #region Private Social  (Variable,Property_Static,Property)
        /// <summary>
        /// Backing fields for the thirteen serialized properties. InitProperty repeats these
        /// defaults, so a new field needs an entry there and an unused ProtoMember tag.
        /// </summary>
        private BD_GraphicsLayer _GraphicLayer = null;
        private BD_NumberInputStyle _DisplayStyle = BD_NumberInputStyle.Normal;
        /// <summary>
        /// Format starts as null, like the other reference-type settings, so code reading it must
        /// handle an object that was never given one.
        /// </summary>
        private BD_NumberFormat _Format = null;
        /// <summary>
        /// UsedSystemUnit and DisplayUnit are stored independently. This class does not choose
        /// between the system unit and the typed unit; it only keeps both.
        /// </summary>
        private bool _UsedSystemUnit = false;
        /// <summary>
        /// ShowUnit is the only boolean setting here that defaults to true, so a new object has the
        /// unit display turned on.
        /// </summary>
        private bool _ShowUnit = true;
        private string _DisplayUnit = "";
        /// <summary>
        /// The margin is a plain double with no range check, so negative or very large values are
        /// stored as given.
        /// </summary>
        private double _UnitMargin = 0;
        /// <summary>
        /// The number and its unit each get their own character-format reference. Both start null
        /// and neither is created by this class.
        /// </summary>
        private BD_CharDisplay _NumberChar = null;
        private BD_CharDisplay _UnitChar = null;
        private BD_Keyinfo _KeyInfo = null;
        /// <summary>
        /// Alignment defaults to centered on both axes, and InitProperty restores the same pair.
        /// </summary>
        private BD_HAlign _AlignHori = BD_HAlign.Center;
        private BD_VAlign _AlignVerti = BD_VAlign.Middle;
        private BD_Iteration _Iteration = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public BD_NumberDisplay()
        {
            this.StructID = 610;
            this.ProductID = "iasm";
            this.StructVariable = "BD_NumberDisplay";
            this.StructName = "객체-수치표시";
            this.StructDescription = "작화 수치표시 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
            this.Mode = EditorCommMode.Editing_WPFMode;
        }
        #endregion

        #region Public Property
        /// <summary>
        /// 그리기 정보를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("기본"),
        Description("그리기 정보를 가지고 있는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer GraphicLayer
        {
            // ProtoMember tags here run from 10 to 130 in steps of ten and identify fields in
            // stored data. Changing an existing tag breaks reading data saved earlier, while the
            // gaps leave room for new tags.
            get { return _GraphicLayer; }
            set
            {
                // Identity comparison: a separate object with equal contents is still treated as a
                // new value and goes through the change path.
                if (!ReferenceEquals(_GraphicLayer, value))
                {
                    // The current field value is handed to SetChanged as the old value before
                    // being replaced. The record would lose the old value if the assignment moved
                    // above this call.
                    if (ChangeObjectDetail((object)_GraphicLayer, (object)value))
                        SetChanged("GraphicLayer", (object)_GraphicLayer, (object)value);

                    // The field is replaced even when ChangeObjectDetail returns false. Only the
                    // SetChanged record depends on that result.
                    this._GraphicLayer = value;
                }
            }
        }

        /// <summary>
        /// 수치 표시 스타일 정보를 가지고 있는 정보 입니다.
        /// </summary>
        [Category("서식"),
        Description("수치 표시 스타일 정보를 가지고 있는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(20, IsRequired = true)]
        public BD_NumberInputStyle DisplayStyle
        {
            get { return _DisplayStyle; }
            set
            {
                // Enum comparison by value, so choosing the style that is already set makes no
                // call to ChangeObjectDetail or SetChanged.
                if (!_DisplayStyle.Equals(value))
                {
                    if (ChangeObjectDetail((object)_DisplayStyle, (object)value))
                        SetChanged("DisplayStyle", (object)_DisplayStyle, (object)value);

                    this._DisplayStyle = value;
                }
            }
        }

        /// <summary>
        /// 수치 포맷 정보를 나타냅니다.
        /// </summary>
        [Category("서식"),
        Description("수치 포맷 정보를 나타냅니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(30, IsRequired = true)]
        public BD_NumberFormat Format
        {
            get { return _Format; }
            set
            {
                if (!ReferenceEquals(_Format, value))
                {
                    if (ChangeObjectDetail((object)_Format, (object)value))
                        SetChanged("Format", (object)_Format, (object)value);

                    this._Format = value;
                }
            }
        }

        /// <summary>
        /// 시스템에서 사용하는 단위를 표시 하는 정보 입니다.
        /// </summary>
        [Category("단위"),
        Description("시스템에서 사용하는 단위를 표시 하는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(40, IsRequired = true)]
        public bool UsedSystemUnit
        {
            get { return _UsedSystemUnit; }
            set
            {
                // Only a real flip of the flag is processed. Writing the same boolean again leaves
                // the object untouched.
                if (!_UsedSystemUnit.Equals(value))
                {
                    if (ChangeObjectDetail((object)_UsedSystemUnit, (object)value))
                        SetChanged("UsedSystemUnit", (object)_UsedSystemUnit, (object)value);

                    this._UsedSystemUnit = value;
                }
            }
        }

        /// <summary>
        /// 수치 뒤쪽에 단위를 표시 여부를 나타내는 정보 입니다.
        /// </summary>
        [Category("단위"),
        Description("수치 뒤쪽에 단위를 표시 여부를 나타내는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(50, IsRequired = true)]
        public bool ShowUnit
        {
            get { return _ShowUnit; }
            set
            {
                if (!_ShowUnit.Equals(value))
                {
                    if (ChangeObjectDetail((object)_ShowUnit, (object)value))
                        SetChanged("ShowUnit", (object)_ShowUnit, (object)value);

                    this._ShowUnit = value;
                }
            }
        }

        /// <summary>
        /// 사용자가 직접 단위를 입력 하는 정보 입니다.
        /// </summary>
        [Category("단위"),
        Description("사용자가 직접 단위를 입력 하는 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(60, IsRequired = true)]
        public string DisplayUnit
        {
            get { return _DisplayUnit; }
            set
            {
                // The != operator on strings compares text. The default is "", so setting null is
                // a change, while setting "" again is ignored.
                if (_DisplayUnit != value)
                {
                    if (ChangeObjectDetail((object)_DisplayUnit, (object)value))
                        SetChanged("DisplayUnit", (object)_DisplayUnit, (object)value);

                    this._DisplayUnit = value;
                }
            }
        }

        /// <summary>
        /// 수치와 단위간의 간격을 나타냅니다.
        /// </summary>
        [Category("단위"),
        Description("수치와 단위간의 간격을 나타냅니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(70, IsRequired = true)]
        public double UnitMargin
        {
            get { return _UnitMargin; }
            set
            {
                // Doubles compare with !=, and 0.0 equals -0.0, so writing -0.0 over the default 0
                // is ignored.
                if (_UnitMargin != value)
                {
                    if (ChangeObjectDetail((object)_UnitMargin, (object)value))
                        SetChanged("UnitMargin", (object)_UnitMargin, (object)value);

                    this._UnitMargin = value;
                }
            }
        }

        /// <summary>
        /// 수치에 해당 하는 문자 서식 정보 입니다.
        /// </summary>
        [Category("서식"),
        Description("수치에 해당 하는 문자 서식 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(80, IsRequired = true)]
        public BD_CharDisplay NumberChar
        {
            get { return _NumberChar; }
            set
            {
                // NumberChar and UnitChar are separate references, but nothing stops both from
                // holding the same BD_CharDisplay object. In that case a change to that object
                // affects both the number and the unit format.
                if (!ReferenceEquals(_NumberChar, value))
                {
                    if (ChangeObjectDetail((object)_NumberChar, (object)value))
                        SetChanged("NumberChar", (object)_NumberChar, (object)value);

                    this._NumberChar = value;
                }
            }
        }

        /// <summary>
        /// 단위에 해당 하는 문자 서식 정보 입니다.
        /// </summary>
        [Category("서식"),
        Description("단위에 해당 하는 문자 서식 정보 입니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(90, IsRequired = true)]
        public BD_CharDisplay UnitChar
        {
            get { return _UnitChar; }
            set
            {
                if (!ReferenceEquals(_UnitChar, value))
                {
                    if (ChangeObjectDetail((object)_UnitChar, (object)value))
                        SetChanged("UnitChar", (object)_UnitChar, (object)value);

                    this._UnitChar = value;
                }
            }
        }

        /// <summary>
        /// 수치표시에 사용 될 키 정보를 나타 냅니다.
        /// </summary>
        [Category("기본"),
        Description("수치표시에 사용 될 키 정보를 나타 냅니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(100, IsRequired = true)]
        public BD_Keyinfo KeyInfo
        {
            get { return _KeyInfo; }
            set
            {
                if (!ReferenceEquals(_KeyInfo, value))
                {
                    if (ChangeObjectDetail((object)_KeyInfo, (object)value))
                        SetChanged("KeyInfo", (object)_KeyInfo, (object)value);

                    this._KeyInfo = value;
                }
            }
        }

        /// <summary>
        /// 수치 표시 가로 방향의 정보를 나타냅니다.
        /// </summary>
        [Category("서식"),
        Description("수치 표시 가로 방향의 정보를 나타냅니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(110, IsRequired = true)]
        public BD_HAlign AlignHori
        {
            get { return _AlignHori; }
            set
            {
                // Alignment enums compare by value. Re-selecting Center or Middle on a fresh
                // object does nothing.
                if (!_AlignHori.Equals(value))
                {
                    if (ChangeObjectDetail((object)_AlignHori, (object)value))
                        SetChanged("AlignHori", (object)_AlignHori, (object)value);

                    this._AlignHori = value;
                }
            }
        }

        /// <summary>
        /// 수치 표시 세로 방향의 정보를 나타냅니다.
        /// </summary>
        [Category("서식"),
        Description("수치 표시 세로 방향의 정보를 나타냅니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(120, IsRequired = true)]
        public BD_VAlign AlignVerti
        {
            get { return _AlignVerti; }
            set
            {
                if (!_AlignVerti.Equals(value))
                {
                    if (ChangeObjectDetail((object)_AlignVerti, (object)value))
                        SetChanged("AlignVerti", (object)_AlignVerti, (object)value);

                    this._AlignVerti = value;
                }
            }
        }


        /// <summary>
        /// 수치 표시의 반복문자 정보를 나타냅니다.
        /// </summary>
        [Category("기본"),
        Description("수치 표시의 반복문자 정보를 나타냅니다."),
        Localizable(true),
        Browsable(true),
        ProtoMember(130, IsRequired = true)]
        public BD_Iteration Iteration
        {
            get { return _Iteration; }
            set
            {
                // Same identity-based guard as the other object properties; assigning null over an
                // existing Iteration counts as a change.
                if (!ReferenceEquals(_Iteration, value))
                {
                    if (ChangeObjectDetail((object)_Iteration, (object)value))
                        SetChanged("Iteration", (object)_Iteration, (object)value);

                    this._Iteration = value;
                }
            }
        }

        #endregion
        #region Private Method
        /// <summary>
        /// Initialize the properties.
        /// </summary>
        public override void InitProperty()
        {
            // Direct field writes skip the setters, so the reset adds no SetChanged entries before
            // the final clear.
            this._GraphicLayer = null;
            this._DisplayStyle = BD_NumberInputStyle.Normal;
            this._Format = null;
            this._UsedSystemUnit = false;
            // Restores true to match the field initializer, unlike the other flags, which reset to
            // false.
            this._ShowUnit = true;
            // Resets to "" rather than null, keeping the same starting value as the declaration so
            // that the DisplayUnit setter compares alike after a reset.
            this._DisplayUnit = "";
            this._UnitMargin = 0;
            this._NumberChar = null;
            this._UnitChar = null;
            this._KeyInfo = null;
            this._AlignHori = BD_HAlign.Center;
            this._AlignVerti = BD_VAlign.Middle;
            this._Iteration = null;

            // Placed after every reset so that it operates on the fully restored default state.
            ClearChanged();
        }
        /// <summary>
        /// Create all properties.
        /// </summary>
        protected override void MakeProperty()
        {
            // Fills AllProperty from this type's descriptors. The lookup methods below index
            // AllProperty without checking it, so this must have run first.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_NumberDisplay));
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Get Property Information
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <returns>TextBoxExSimple</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Both the argument and each Field pass through ExtensionString.ToTrimLower before
            // comparing. The loop returns the first matching entry in list order, so with
            // duplicates the lower index wins.
            propertyName = ExtensionString.ToTrimLower(propertyName);

            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (ExtensionString.ToTrimLower(this.AllProperty[i].Field) == propertyName)
                    return this.AllProperty[i];
            }
            // Null is returned for an unmatched name or an empty list.
            return null;
        }
        /// <summary>
        /// Property Units
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <returns>string</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Same normalized first-match scan as GetPropertyInfo, but yields only the matched
            // entry's Unit.
            propertyName = ExtensionString.ToTrimLower(propertyName);
            for (int i = 0; i < this.AllProperty.Count; i++)
            {
                if (ExtensionString.ToTrimLower(this.AllProperty[i].Field) == propertyName)
                    return this.AllProperty[i].Unit;
            }
            // An unmatched name gives "", which cannot be told apart from a matched property whose
            // Unit is empty.
            return "";
        }

        #endregion
    }
}
