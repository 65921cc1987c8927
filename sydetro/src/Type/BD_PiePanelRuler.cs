/*
 * Holds the scale settings for pie and panel meters: shape, placement, drawing direction, large
 * and small tick counts and lengths, tick label format, tick and pie border pens, and an angle
 * offset. Each public setter ignores equal values, reports accepted changes through
 * ChangeObjectDetail and SetChanged, and then stores the value. The two colors travel through
 * private packed-ARGB int properties, while enums, numbers and the nested BD_CharDisplay are
 * serialized directly. InitProperty returns every field to its default without tracking, and the
 * lookups search AllProperty from MakeProperty.
 */
namespace sydetro.Type
{
    using System;
    using System.ComponentModel;

    using ProtoBuf;

    /// <summary>
    /// 파이 및 판넬미터 눈금정보
    /// </summary>
    [ProtoContract]
    [Serializable]
    public class BD_PiePanelRuler : HwCommStruct
    {
        /// <summary>
        /// Default Ellipse; this enum is serialized under tag 1, the only tag below 10 in the
        /// class.
        /// </summary>
        BD_PiePannelShape _Type = BD_PiePannelShape.Ellipse;

        /// <summary>
        /// 눈금 종류를 나타냅니다.
        /// </summary>
        [Category("기본")]
        [Description("눈금 종류를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public BD_PiePannelShape Type
        {
            get { return _Type; }
            set 
            {
                // Enum values compare directly, so reassigning the current shape is ignored.
                if (_Type != value)
                {
                    // The old value is reported before the field changes; the field is updated
                    // even when ChangeObjectDetail returns false.
                    if (ChangeObjectDetail(_Type, value)) SetChanged("Type", _Type, value);
                    _Type = value;
                }
            }
        }

        /// <summary>
        /// Where the ruler marks sit around the panel; Left until set.
        /// </summary>
        BD_PiePannelShapeLoaction _Direction = BD_PiePannelShapeLoaction.Left;

        /// <summary>
        /// 눈금 방향을 나타 냅니다.
        /// </summary>
        [Category("방향")]
        [Description("눈금 방향을 나타 냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_PiePannelShapeLoaction Direction
        {
            get { return _Direction; }
            set 
            {
                if (_Direction != value)
                {
                    if (ChangeObjectDetail(_Direction, value)) SetChanged("Direction", _Direction, value);
                    _Direction = value;
                }
            }
        }

        /// <summary>
        /// Holds a BD_GraphStartLocation, not a flag; the default is Clockwise, and InitProperty
        /// resets it to the same value.
        /// </summary>
        BD_GraphStartLocation _CounterClockWise = BD_GraphStartLocation.Clockwise;

        /// <summary>
        /// 데이터 표시 방향 위치를 나타냅니다.
        /// </summary>
        [Category("방향")]
        [Description("데이터 표시 방향 위치를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_GraphStartLocation CounterClockWise
        {
            get { return _CounterClockWise; }
            set 
            {
                if (_CounterClockWise != value)
                {
                    if (ChangeObjectDetail(_CounterClockWise, value)) SetChanged("CounterClockWise", _CounterClockWise, value);
                    _CounterClockWise = value;
                }
            }
        }

        /// <summary>
        /// Default 4 large ticks; the setter has no range check, so zero or negative counts are
        /// stored as given.
        /// </summary>
        int _RulerLargeCount = 4;

        /// <summary>
        /// 큰 눈금의 개수를 나타냅니다.
        /// </summary>
        [Category("큰눈금")]
        [Description("큰 눈금의 개수를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public int RulerLargeCount
        {
            get { return _RulerLargeCount; }
            set 
            {
                if (_RulerLargeCount != value)
                {
                    if (ChangeObjectDetail(_RulerLargeCount, value)) SetChanged("RulerLargeCount", _RulerLargeCount, value);
                    _RulerLargeCount = value;
                }
            }
        }

        /// <summary>
        /// Default 4 small ticks, stored without a range check like the large count.
        /// </summary>
        int _RulerSmallCount = 4;

        /// <summary>
        /// 작은눈금의 개수를 나타냅니다.
        /// </summary>
        [Category("작은눈금")]
        [Description("작은눈금의 개수를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public int RulerSmallCount
        {
            get { return _RulerSmallCount; }
            set 
            {
                if (_RulerSmallCount != value)
                {
                    if (ChangeObjectDetail(_RulerSmallCount, value)) SetChanged("RulerSmallCount", _RulerSmallCount, value);
                    _RulerSmallCount = value;
                }
            }
        }

        /// <summary>
        /// Default length 50, twice the small tick default of 25; both are stored as given with no
        /// clamping.
        /// </summary>
        double _RulerLargeLen = 50;

        /// <summary>
        /// 큰눈금 길이를 나타 냅니다.
        /// </summary>
        [Category("큰눈금")]
        [Description("큰눈금 길이를 나타 냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public double RulerLargeLen
        {
            get { return _RulerLargeLen; }
            set 
            {
                if (_RulerLargeLen != value)
                {
                    // The larger default for large ticks is not enforced, so a large length may be
                    // set below the small one.
                    if (ChangeObjectDetail(_RulerLargeLen, value)) SetChanged("RulerLargeLen", _RulerLargeLen, value);
                    _RulerLargeLen = value;
                }
            }
        }

        double _RulerSmallLen = 25;

        /// <summary>
        /// 작은눈금 길이를 나타냅니다.
        /// </summary>
        [Category("작은눈금")]
        [Description("작은눈금 길이를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public double RulerSmallLen
        {
            get { return _RulerSmallLen; }
            set 
            {
                if (_RulerSmallLen != value)
                {
                    if (ChangeObjectDetail(_RulerSmallLen, value)) SetChanged("RulerSmallLen", _RulerSmallLen, value);
                    _RulerSmallLen = value;
                }
            }
        }

         /// <summary>
         /// Null by default and after InitProperty, so code reading the label format must allow for
         /// no BD_CharDisplay; it is serialized under tag 70 as a nested object.
         /// </summary>
         BD_CharDisplay _RulerChar = null;

        /// <summary>
        /// 눈금 문자 서식을 나타냅니다.
        /// </summary>
        [Category("서식")]
        [Description("눈금 문자 서식을 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public BD_CharDisplay RulerChar
        {
            get { return _RulerChar; }
            set 
            {
                if (_RulerChar != value)
                {
                    if (ChangeObjectDetail(_RulerChar, value)) SetChanged("RulerChar", _RulerChar, value);
                    _RulerChar = value;
                }
            }
        }

        System.Drawing.Color _RulerPenColor = System.Drawing.Color.Black;

        /// <summary>
        /// 눈금의 색상 정보 입니다.
        /// </summary>
        [Category("서식")]
        [Description("눈금의 색상 정보 입니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color RulerPenColor
        {
            get { return _RulerPenColor; }
            set 
            {
                if (_RulerPenColor != value)
                {
                    if (ChangeObjectDetail(_RulerPenColor, value)) SetChanged("RulerPenColor", _RulerPenColor, value);
                    _RulerPenColor = value;
                }
            }
        }
        /// <summary>
        /// Protobuf bridge for the tick pen color under tag 80: ToArgb packs it into one int, and
        /// the setter restores it with FromArgb through the tracked public property.
        /// </summary>
        [ProtoMember(80, IsRequired = true)]
        int RulerPenColorSerialized
        {
            get { return this.RulerPenColor.ToArgb(); }
            set { this.RulerPenColor = System.Drawing.Color.FromArgb(value); }
        }

        /// <summary>
        /// Pen width defaults to 1 as a double; no check stops zero or negative widths.
        /// </summary>
        double _RulerPenWidth = 1;

        /// <summary>
        /// 눈금 두께 정보를 나타냅니다.
        /// </summary>
        [Category("눈금")]
        [Description("눈금 두께 정보를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public double RulerPenWidth
        {
            get { return _RulerPenWidth; }
            set 
            {
                if (_RulerPenWidth != value)
                {
                    if (ChangeObjectDetail(_RulerPenWidth, value)) SetChanged("RulerPenWidth", _RulerPenWidth, value);
                    _RulerPenWidth = value;
                }
            }
        }

        System.Drawing.Color _PieBorderColor = System.Drawing.Color.Black;

        /// <summary>
        /// 파이 그래프에서 테두리 눈금에 사용 됩니다.
        /// </summary>
        [Category("눈금")]
        [Description("파이 그래프에서 테두리 눈금에 사용 됩니다.")]
        [Localizable(true), Browsable(true)]
        public System.Drawing.Color PieBorderColor
        {
            get { return _PieBorderColor; }
            set 
            {
                if (_PieBorderColor != value)
                {
                    if (ChangeObjectDetail(_PieBorderColor, value)) SetChanged("PieBorderColor", _PieBorderColor, value);
                    _PieBorderColor = value;
                }
            }
        }
        /// <summary>
        /// Same ARGB bridge for the pie border color under tag 100; a loaded color is unnamed, so
        /// it compares unequal to the named default Black even with equal ARGB and goes through
        /// change tracking.
        /// </summary>
        [ProtoMember(100, IsRequired = true)]
        int PieBorderColorSerialized
        {
            get { return this.PieBorderColor.ToArgb(); }
            set { this.PieBorderColor = System.Drawing.Color.FromArgb(value); }
        }

        /// <summary>
        /// Pie border width defaults to 1; like the pen width, it is a double with no range check.
        /// </summary>
        double _PieBorderWidth = 1;

        /// <summary>
        /// 파이 그래프에서 테두리 두께를 나타냅니다.
        /// </summary>
        [Category("눈금")]
        [Description("파이 그래프에서 테두리 두께를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public double PieBorderWidth
        {
            get { return _PieBorderWidth; }
            set 
            {
                if (_PieBorderWidth != value)
                {
                    if (ChangeObjectDetail(_PieBorderWidth, value)) SetChanged("PieBorderWidth", _PieBorderWidth, value);
                    _PieBorderWidth = value;
                }
            }
        }

        /// <summary>
        /// Float, default 0, unlike the double lengths and widths; the setter stores any value,
        /// including negative ones.
        /// </summary>
        float _AngleOffset = 0;

        /// <summary>
        /// 시작 각도 + 오프셋 각도 정보를 나타냅니다.
        /// </summary>
        [Category("기본")]
        [Description("시작 각도 + 오프셋 각도 정보를 나타냅니다.")]
        [Localizable(true), Browsable(true)]
        [ProtoMember(120, IsRequired = true)]
        public float AngleOffset
        {
            get { return _AngleOffset; }
            set 
            {
                if (_AngleOffset != value)
                {
                    if (ChangeObjectDetail(_AngleOffset, value)) SetChanged("AngleOffset", _AngleOffset, value);
                    _AngleOffset = value;
                }
            }
        }

        /// <summary>
        /// 생성자입니다.
        /// 자동생성DB 사용시 DB의 테이블명은 "iasm_BD_PiePanelRuler" 입니다.
        /// </summary> 
        public BD_PiePanelRuler()
        {
            // Type id 801 and the other metadata are set only here; InitProperty does not touch
            // them.
            this.StructID = 801;
            this.ProductID = @"iasm";
            this.StructVariable = @"BD_PiePanelRuler";
            this.StructName = "파이 및 판넬미터 눈금정보";
            this.StructDescription = @"작화시 파이 및 판넬미터에 사용 되는 눈금 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 인스턴스의 속성을 초기값으로 초기화합니다.
        /// </summary>
        public override void InitProperty()
        {
            // Each field is reset directly, skipping the setters, to the same defaults as the
            // field initializers, so a reset object matches a new one.
            this._Type = BD_PiePannelShape.Ellipse;
            this._Direction = BD_PiePannelShapeLoaction.Left;
            this._CounterClockWise = BD_GraphStartLocation.Clockwise;
            this._RulerLargeCount = 4;
            this._RulerSmallCount = 4;
            this._RulerLargeLen = 50;
            this._RulerSmallLen = 25;
            // A shared BD_CharDisplay is dropped, not changed in place, so other holders of that
            // object are unaffected.
            this._RulerChar = null;
            this._RulerPenColor = System.Drawing.Color.Black;
            this._RulerPenWidth = 1;
            this._PieBorderColor = System.Drawing.Color.Black;
            this._PieBorderWidth = 1;
            this._AngleOffset = 0;

            // Clears tracked changes last, after all thirteen fields are reset.
            this.ClearChanged();
        }

        /// <summary>
        /// 속성 정보를 만듭니다.
        /// </summary>
        protected override void MakeProperty()
        {
            // Builds AllProperty from this type for the two lookups that follow.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PiePanelRuler));
        }

        /// <summary>
        /// 속성의 이름으로 정보를 가져옵니다.
        /// </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The argument and each Field both pass through ToTrimLower before comparison; the
            // scan returns the first match, or null after checking every entry.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i];
            return null;
        }        

        /// <summary> 속성의 이름으로 단위를 가져옵니다. </summary>
        /// <param name="propertyName">속성의 이름</param>
        /// <returns>속성의 단위</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Same scan; returns the matched Unit, or an empty string, which a match with an empty
            // Unit also produces.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < this.AllProperty.Count; i++)
                if (this.AllProperty[i].Field.ToTrimLower() == propertyName) return this.AllProperty[i].Unit;
            return "";
        }
    }
}
