/*
 * Holds the text settings an object carries. BD_CharSetting pairs an on/off flag with a
 * BD_CharDisplay, which holds font, colour, margin and alignment, and with a BD_CharData for the
 * data shown. Both classes build on HwCommStruct in the same way. Each property setter ignores an
 * unchanged value; otherwise it asks ChangeObjectDetail whether to record the edit through
 * SetChanged, then stores the value. InitProperty writes defaults straight into the fields and
 * then calls ClearChanged, and MakeProperty fills the AllProperty list that GetPropertyInfo and
 * GetPropertyUnit scan by field name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ProtoBuf;


namespace sydetro.Type
{
	 /// <summary>
	 /// ProtoMember tags 10, 20 and 30 identify this class's fields in the protobuf stream.
	 /// Changing a tag stops stored data from reading back into the same property.
	 /// </summary>
	 [Serializable]
     [ProtoContract]
    
    
    public class BD_CharSetting : HwCommStruct
    {
        public BD_CharSetting()
            : base()
        {
            // StructID, ProductID and the Struct texts describe this type to the HwCommStruct
            // base. Each settings class in these files uses a different StructID, and
            // BD_CharDisplay takes 461.
            StructID = 460;
            ProductID = "iasm";

            StructVariable = "BD_CharSetting";
            StructName = "문자 정보";
            StructDescription = "객체의 문자 정보를 가지고 있는 클래스 입니다.";

            Version = 1;

            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #region UseChar

        /// <summary>
        /// Defaults to false, and InitProperty resets it to the same value, so a new default has to
        /// be written in both places.
        /// </summary>
        private bool _UseChar = false;
        [Category("기본")]
        [Description("문자 사용 여부를 나타 냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public bool UseChar
        {
            get { return _UseChar; }
            set
            {
                // The equality guard keeps a repeated write of the current value from reaching
                // ChangeObjectDetail or SetChanged, so a no-op assignment leaves no change record.
                if (_UseChar != value)
                {
                    // SetChanged receives the old value before the field is overwritten. The field
                    // is updated on the next step whether or not ChangeObjectDetail returned true,
                    // so a declined record still changes the value.
                    if (ChangeObjectDetail(_UseChar, value))
                        SetChanged("UseChar", _UseChar, value);

                    _UseChar = value;
                }
            }
        }

        #endregion

        #region Display
        
        /// <summary>
        /// Starts null, and InitProperty puts null back, so no BD_CharDisplay exists until a caller
        /// or the deserializer assigns one; code reading Display must allow for null.
        /// </summary>
        private BD_CharDisplay _Display = null;

        [Category("표시")]
        [Description("문자 표시 관련 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public BD_CharDisplay Display
        {
            get { return _Display; }
            set
            {
                // For this class-typed property, != compares references unless HwCommStruct
                // defines an equality operator. Editing members of the current instance therefore
                // never passes through this setter.
                if (_Display != value)
                {
                    if (ChangeObjectDetail(_Display, value))
                        SetChanged("Display", _Display, value);

                    _Display = value;
                }
            }
        }

        #endregion
        #region Data

        private BD_CharData _Data = null;

        [Category("데이터")]
        [Description("문자에 표시 될 데이터를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public BD_CharData Data
        {
            get { return _Data; }
            set
            {
                if (_Data != value)
                {
                    if (ChangeObjectDetail(_Data, value))
                        SetChanged("Data", _Data, value);

                    _Data = value;
                }
            }
        }
        #endregion
        #region Override_Function

        /// <summary>
        /// Resets by writing the backing fields directly rather than through the setters, so the
        /// reset itself records nothing. ClearChanged afterwards discards any records made earlier.
        /// </summary>
        public override void InitProperty()
        {
            _UseChar = false;
            // Display and Data go back to null rather than to fresh instances, unlike Margin,
            // which BD_CharDisplay.InitProperty rebuilds as a new list.
            _Display = null;
            _Data = null;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passes this class's own type, so the lookups below search entries built for
            // BD_CharSetting.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_CharSetting));
        }

        #endregion

        /// <summary>
        /// Linear search for the first AllProperty entry whose Field equals propertyName once both
        /// go through ToTrimLower; it returns null when nothing matches. AllProperty must already
        /// be filled by MakeProperty, as the loop reads its Count.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            return null;
        }

        /// <summary>
        /// Same search as GetPropertyInfo but returns the entry's Unit. A miss gives an empty
        /// string, so a caller cannot tell a missing property from one whose Unit is empty.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }

            return "";
        }
    }


    /// <summary>
    /// ProtoMember tags here run from 10 to 120 in steps of ten. The two colours travel under 70
    /// and 80 as ints through private surrogate properties, because the Color properties themselves
    /// carry no ProtoMember.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_CharDisplay : HwCommStruct
    {
        public BD_CharDisplay()
            : base()
        {
            StructID = 461;
            ProductID = "iasm";

            StructVariable = "BD_CharDisplay";
            StructName = "문자 표시";
            StructDescription = "객체의 문자 정보를 표시 정보를 가지고 있는 클래스 입니다.";

            Version = 1;

            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #region FontName

        /// <summary>
        /// InitProperty repeats this literal, so a new default font has to be changed in both
        /// places.
        /// </summary>
        private string _FontName = "나눔고딕";
        [Category("폰트")]
        [Description("폰트 이름을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public string FontName
        {
            get { return _FontName; }
            set
            {
                if (_FontName != value)
                {
                    if (ChangeObjectDetail(_FontName, value))
                        SetChanged("FontName", _FontName, value);

                    _FontName = value;
                }
            }
        }

        #endregion
        #region FontSizes

        /// <summary>
        /// No range check is made; any double, including zero or a negative value, is stored.
        /// </summary>
        private double _FontSizes = 10.0;
        [Category("폰트")]
        [Description("폰트 크기를 나타냅니다. px 단위")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public double FontSizes
        {
            get { return _FontSizes; }
            set
            {
                if (_FontSizes != value)
                {
                    if (ChangeObjectDetail(_FontSizes, value))
                        SetChanged("FontSizes", _FontSizes, value);

                    _FontSizes = value;
                }
            }
        }

        #endregion
        #region FontItalic
        private bool _FontItalic = false;
        [Category("서식")]
        [Description("글자 기울기 여부를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public bool FontItalic
        {
            get { return _FontItalic; }
            set
            {
                if (_FontItalic != value)
                {
                    if (ChangeObjectDetail(_FontItalic, value))
                        SetChanged("FontItalic", _FontItalic, value);

                    _FontItalic = value;
                }
            }
        }

        #endregion
        #region FontBold
        private bool _FontBold = false;
        [Category("서식")]
        [Description("글자 굵기 여부를 나타 냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public bool FontBold
        {
            get { return _FontBold; }
            set
            {
                if (_FontBold != value)
                {
                    if (ChangeObjectDetail(_FontBold, value))
                        SetChanged("FontBold", _FontBold, value);

                    _FontBold = value;
                }
            }
        }

        #endregion
        #region StrikeThought

        private bool _StrikeThought = false;
        [Category("서식")]
        [Description("글자 밑줄 사용 여부를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(50, IsRequired = true)]
        public bool StrikeThought
        {
            get { return _StrikeThought; }
            set
            {
                if (_StrikeThought != value)
                {
                    if (ChangeObjectDetail(_StrikeThought, value))
                        SetChanged("StrikeThought", _StrikeThought, value);

                    _StrikeThought = value;
                }
            }
        }

        #endregion
        #region UnderLine

        private bool _UnderLine = false;

        [Category("서식")]
        [Description("글자 밑줄 여부를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(60, IsRequired = true)]
        public bool UnderLine
        {
            get { return _UnderLine; }
            set
            {
                if (_UnderLine != value)
                {
                    if (ChangeObjectDetail(_UnderLine, value))
                        SetChanged("UnderLine", _UnderLine, value);

                    _UnderLine = value;
                }
            }
        }

        #endregion
        #region ForeColor

        /// <summary>
        /// Color.Black is a named known colour. System.Drawing's Color equality also compares that
        /// naming state, so Color.FromArgb(Color.Black.ToArgb()) does not equal Color.Black,
        /// although both are ARGB 0xFF000000.
        /// </summary>
        private Color _ForeColor = Color.Black;

        [Category("서식")]
        [Description("글자색의 전경색을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color ForeColor
        {
            get { return _ForeColor; }
            set
            {
                // Because of that naming state, assigning an ARGB-built colour over the named
                // default passes this test and is recorded as a change, even when the visible
                // colour is identical.
                if (_ForeColor != value)
                {
                    if (ChangeObjectDetail(_ForeColor, value))
                        SetChanged("ForeColor", _ForeColor, value);

                    _ForeColor = value;
                }
            }
        }

        /// <summary>
        /// protobuf-net reads and writes this private surrogate instead of ForeColor, as the 32-bit
        /// ARGB int; for example, Color.Black is sent as -16777216.
        /// </summary>
        [ProtoBuf.ProtoMember(70, IsRequired = true)]
        private int ForeColorSerialized
        {
            get { return ForeColor.ToArgb(); }
            // Decoding goes through the ForeColor setter, so it gets the same change check and
            // recording as an assignment from code, and the restored value is an unnamed ARGB
            // colour.
            set { ForeColor = Color.FromArgb(value); }
        }

        #endregion
        #region BackColor

        /// <summary>
        /// Transparent is ARGB 0x00FFFFFF, so through BackColorSerialized it travels as 16777215.
        /// </summary>
        private Color _BackColor = Color.Transparent;

        [Category("서식")]
        [Description("글자의 배경색을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        public Color BackColor
        {
            get { return _BackColor; }
            set
            {
                if (_BackColor != value)
                {
                    if (ChangeObjectDetail(_BackColor, value))
                        SetChanged("BackColor", _BackColor, value);

                    _BackColor = value;
                }
            }
        }

        [ProtoBuf.ProtoMember(80, IsRequired = true)]
        private int BackColorSerialized
        {
            get { return BackColor.ToArgb(); }
            set { BackColor = Color.FromArgb(value); }
        }

        #endregion
        #region Margin

        /// <summary>
        /// Null until InitProperty builds the list. A list assigned later through the setter
        /// replaces that one and does not receive the PropertiChange callback InitProperty
        /// attaches.
        /// </summary>
        private HwCommList<double> _Margin = null;

        [Category("서식")]
        [Description("글자의 상하좌우 마진을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(90, IsRequired = true)]
        public HwCommList<double> Margin
        {
            get { return _Margin; }
            set
            {
                if (_Margin != value)
                {
                    if (ChangeObjectDetail(_Margin, value))
                        SetChanged("Margin", _Margin, value);

                    _Margin = value;
                }
            }
        }

        #endregion
        #region VertialAlign
        private BD_VAlign _VertialAlign = BD_VAlign.Middle;

        [Category("서식")]
        [Description("글자의 세로 방향을 나타 내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(100, IsRequired = true)]
        public BD_VAlign VertialAlign
        {
            get { return _VertialAlign; }
            set
            {
                if (_VertialAlign != value)
                {
                    if (ChangeObjectDetail(_VertialAlign, value))
                        SetChanged("VertialAlign", _VertialAlign, value);

                    _VertialAlign = value;
                }
            }
        }

        #endregion
        #region HorizontalAlign
        private BD_HAlign _HorizontalAlign = BD_HAlign.Center;

        [Category("서식")]
        [Description("글자의 가로 방향을 나타내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(110, IsRequired = true)]
        public BD_HAlign HorizontalAlign
        {
            get { return _HorizontalAlign; }
            set
            {
                if (_HorizontalAlign != value)
                {
                    if (ChangeObjectDetail(_HorizontalAlign, value))
                        SetChanged("HorizontalAlign", _HorizontalAlign, value);

                    _HorizontalAlign = value;
                }
            }
        }

        #endregion
        #region isFull

        private bool _isFull = true;
        [Category("고급")]
        [Description("확대시 글자가 일정한 비율로 확대 여부를 나타 내는 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(120, IsRequired = true)]
        public bool isFull
        {
            get { return _isFull; }
            set
            {
                if (_isFull != value)
                {
                    if (ChangeObjectDetail(_isFull, value))
                        SetChanged("isFull", _isFull, value);

                    _isFull = value;
                }
            }
        }

        #endregion
        #region Override_Function

        /// <summary>
        /// Writes each field back to its initializer value, except Margin, which gets a fresh
        /// HwCommList tied to this object instead of null.
        /// </summary>
        public override void InitProperty()
        {
            _FontName = "나눔고딕";
            _FontSizes = 10.0;
            _FontItalic = false;
            _FontBold = false;
            _StrikeThought = false;
            _UnderLine = false;
            _ForeColor = Color.Black;
            _BackColor = Color.Transparent;
            _Margin = new HwCommList<double>(this);
            // When the list raises PropertiChange, a Margin change is recorded with the same list
            // as both old and new value, since the list reference itself does not change. Without
            // this callback, edits inside the list would leave no record.
            _Margin.PropertiChange = (ex => { SetChanged("Margin", _Margin, _Margin); });
            _VertialAlign = BD_VAlign.Middle;
            _HorizontalAlign = BD_HAlign.Center;
            _isFull = true;

            // ClearChanged comes last so that the resets and the callback set-up above leave no
            // pending records.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_CharDisplay));
        }

        #endregion

        /// <summary>
        /// Same lookup as BD_CharSetting.GetPropertyInfo, over the entries built for
        /// BD_CharDisplay; it returns null on no match.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }

            return null;
        }

        /// <summary>
        /// Returns the Unit of the first matching entry, or an empty string when nothing matches.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }

            return "";
        }
    }
}
