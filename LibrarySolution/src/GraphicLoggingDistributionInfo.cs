/*
 * Stores the drawing settings for one device entry of a logging distribution graph: line and point
 * style and colour, upper and lower warning levels with their own line and point colours, X and Y
 * minimum and maximum, and the logging index with its number format. Most properties are
 * protobuf-net members. The six Color properties are not; each is carried by a private int
 * property that converts through ToArgb and Color.FromArgb. Every setter ignores an unchanged
 * value, passes the old and new value to SetChanged when ChangeObjectDetail returns true, then
 * stores it. InitProperty restores the same defaults the field initializers give and clears the
 * change record.
 */
using System;

namespace LibrarySolution
{
    using System.ComponentModel;
    using sydetro.Type;
    using ProtoBuf;
    using String = System.String;
    using System.Drawing;

    [Serializable]
    [ProtoContract ]
   
    public class GraphicLoggingDistributionInfo : HwCommStruct 
    {
        /// <summary>
        /// Each default here is repeated one for one in InitProperty, so a change in one place
        /// needs the same change in the other.
        /// </summary>
        private bool _UseLIne = false;
        private DistributeGraphLineType _LineType = DistributeGraphLineType.Line;
        /// <summary>
        /// Color is a struct, so the colour fields are never null; Blue, Red and Black are named
        /// colours, which matters for the equality check in the colour setters.
        /// </summary>
        private Color _LineColor = Color.Blue;
        private bool _UsePoint = false;
        private DistributeGraphPointType _PointType = DistributeGraphPointType.FillEllipse;
        private Color _PointColor = Color.Red;
        private bool _UseWarning = false;
        /// <summary>
        /// The warning limits and the X/Y minimum and maximum start null, and InitProperty sets
        /// them back to null, so readers must handle null for all six.
        /// </summary>
        private NumberData _WarningUP = null;
        private NumberData _WarningDown = null;
        private Color _WarningUpLineColor = Color.Black;
        private Color _WarningDownLineColor = Color.Black;
        private Color _WarningUpPointColor = Color.Black;
        private Color _WarningDownPointColor = Color.Black;
        private NumberData _XMin = null;
        private NumberData _XMax = null;
        private NumberData _YMin = null;
        private NumberData _YMax = null;
        /// <summary>
        /// A byte, so LoggingIndex can only hold 0 to 255; assigning a larger int needs an explicit
        /// cast, which wraps the value.
        /// </summary>
        private byte _LoggingIndex = 0;
        private NumberDataType _LoggingNumberType = NumberDataType.Decimal;

        [Category("")]
        [Description("[선 및 점]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(1, IsRequired = true)]
        public bool UseLIne
        {
            get { return _UseLIne; }
            set
            {
                if (_UseLIne != value)
                {
                    // SetChanged gets the old value before the field is overwritten; keep this
                    // order in every setter.
                    if (ChangeObjectDetail(_UseLIne, value)) SetChanged("UseLIne", _UseLIne, value);
                    _UseLIne = value;
                }
            }
        }
        [Category("")]
        [Description("[선 및 점]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(2, IsRequired = true)]
        public DistributeGraphLineType LineType
        {
            get { return _LineType; }
            set
            {
                if (_LineType != value)
                {
                    if (ChangeObjectDetail(_LineType, value)) SetChanged("LineType", _LineType, value);
                    _LineType = value;
                }
            }
        }
        /// <summary>
        /// LineColor carries no ProtoMember of its own; protobuf-net stores it through
        /// LineColorSerialized as field 3.
        /// </summary>
        [Category("")]
        [Description("[선 및 점]")]
        [Localizable( true )]
        [Browsable( true )]
        public Color LineColor
        {
            get { return _LineColor; }
            set
            {
                // Color equality compares more than the ARGB value: Color.Blue and Color.FromArgb
                // of the same ARGB are not equal, so a colour read back through the serialized
                // property passes this check even when the shade is unchanged.
                if (_LineColor != value)
                {
                    if (ChangeObjectDetail(_LineColor, value)) SetChanged("LineColor", _LineColor, value);
                    _LineColor = value;
                }
            }
        }

        /// <summary>
        /// Serializes the colour as one 32-bit ARGB int. For example, Color.Blue gives 0xFF0000FF,
        /// which is -16776961 as an int, and FromArgb(-16776961) turns it back into opaque blue
        /// without the colour name. The setter goes through LineColor, so loading data runs the
        /// change check and may record a change.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        private int LineColorSerialized
        {
            get
            {
                return LineColor.ToArgb();
            }
            set
            {
                LineColor = Color.FromArgb(value);
            }
        }
        [Category("")]
        [Description("[선 및 점]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(4, IsRequired = true)]
        public bool UsePoint
        {
            get { return _UsePoint; }
            set
            {
                if (_UsePoint != value)
                {
                    if (ChangeObjectDetail(_UsePoint, value)) SetChanged("UsePoint", _UsePoint, value);
                    _UsePoint = value;
                }
            }
        }
        [Category("")]
        [Description("[선 및 점]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(5, IsRequired = true)]
        public DistributeGraphPointType PointType
        {
            get { return _PointType; }
            set
            {
                if (_PointType != value)
                {
                    if (ChangeObjectDetail(_PointType, value)) SetChanged("PointType", _PointType, value);
                    _PointType = value;
                }
            }
        }
        [Category("")]
        [Description("[선 및 점]")]
        [Localizable( true )]
        [Browsable( true )]
        public Color PointColor
        {
            get { return _PointColor; }
            set
            {
                if (_PointColor != value)
                {
                    if (ChangeObjectDetail(_PointColor, value)) SetChanged("PointColor", _PointColor, value);
                    _PointColor = value;
                }
            }
        }

        /// <summary>
        /// Field 6 uses the same ARGB round trip as LineColorSerialized, applied to PointColor; the
        /// setter also routes through the public property.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        private int PointColorSerialized
        {
            get
            {
                return PointColor.ToArgb();
            }
            set
            {
                PointColor = Color.FromArgb(value);
            }
        }
        /// <summary>
        /// UseWarning is a flag stored next to the limits; nothing in this class ties WarningUP or
        /// WarningDown to it.
        /// </summary>
        [Category("")]
        [Description("[경고값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(7, IsRequired = true)]
        public bool UseWarning
        {
            get { return _UseWarning; }
            set
            {
                if (_UseWarning != value)
                {
                    if (ChangeObjectDetail(_UseWarning, value)) SetChanged("UseWarning", _UseWarning, value);
                    _UseWarning = value;
                }
            }
        }
        [Category("")]
        [Description("[경고값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(8, IsRequired = true)]
        public NumberData WarningUP
        {
            get { return _WarningUP; }
            set
            {
                if (_WarningUP != value)
                {
                    if (ChangeObjectDetail(_WarningUP, value)) SetChanged("WarningUP", _WarningUP, value);
                    _WarningUP = value;
                }
            }
        }
        [Category("")]
        [Description("[경고값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(9, IsRequired = true)]
        public NumberData WarningDown
        {
            get { return _WarningDown; }
            set
            {
                if (_WarningDown != value)
                {
                    if (ChangeObjectDetail(_WarningDown, value)) SetChanged("WarningDown", _WarningDown, value);
                    _WarningDown = value;
                }
            }
        }
        [Category("")]
        [Description("[경고값]")]
        [Localizable( true )]
        [Browsable( true )]
        public Color WarningUpLineColor
        {
            get { return _WarningUpLineColor; }
            set
            {
                if (_WarningUpLineColor != value)
                {
                    if (ChangeObjectDetail(_WarningUpLineColor, value)) SetChanged("WarningUpLineColor", _WarningUpLineColor, value);
                    _WarningUpLineColor = value;
                }
            }
        }

        /// <summary>
        /// Fields 10 to 13 carry the four warning colours in the same way. Each setter routes
        /// through the matching public property, so the Color equality rule and change recording
        /// apply on load.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        private int WarningUpLineColorSerialized
        {
            get
            {
                return WarningUpLineColor.ToArgb();
            }
            set
            {
                WarningUpLineColor = Color.FromArgb(value);
            }
        }
        [Category("")]
        [Description("[경고값]")]
        [Localizable( true )]
        [Browsable( true )]
        public Color WarningDownLineColor
        {
            get { return _WarningDownLineColor; }
            set
            {
                if (_WarningDownLineColor != value)
                {
                    if (ChangeObjectDetail(_WarningDownLineColor, value)) SetChanged("WarningDownLineColor", _WarningDownLineColor, value);
                    _WarningDownLineColor = value;
                }
            }
        }

        [ProtoMember(11, IsRequired = true)]
        private int WarningDownLineColorSerialized
        {
            get
            {
                return WarningDownLineColor.ToArgb();
            }
            set
            {
                WarningDownLineColor = Color.FromArgb(value);
            }
        }
        [Category("")]
        [Description("[경고값]")]
        [Localizable( true )]
        [Browsable( true )]
        public Color WarningUpPointColor
        {
            get { return _WarningUpPointColor; }
            set
            {
                if (_WarningUpPointColor != value)
                {
                    if (ChangeObjectDetail(_WarningUpPointColor, value)) SetChanged("WarningUpPointColor", _WarningUpPointColor, value);
                    _WarningUpPointColor = value;
                }
            }
        }

        [ProtoMember(12, IsRequired = true)]
        private int WarningUpPointColorSerialized
        {
            get
            {
                return WarningUpPointColor.ToArgb();
            }
            set
            {
                WarningUpPointColor = Color.FromArgb(value);
            }
        }
        [Category("")]
        [Description("[경고값]")]
        [Localizable( true )]
        [Browsable( true )]
        public Color WarningDownPointColor
        {
            get { return _WarningDownPointColor; }
            set
            {
                if (_WarningDownPointColor != value)
                {
                    if (ChangeObjectDetail(_WarningDownPointColor, value)) SetChanged("WarningDownPointColor", _WarningDownPointColor, value);
                    _WarningDownPointColor = value;
                }
            }
        }

        [ProtoMember(13, IsRequired = true)]
        private int WarningDownPointColorSerialized
        {
            get
            {
                return WarningDownPointColor.ToArgb();
            }
            set
            {
                WarningDownPointColor = Color.FromArgb(value);
            }
        }
        /// <summary>
        /// Numbering continues at 14 because the serialized colour properties take 3, 6 and 10 to
        /// 13; a new member needs a number that is not yet used.
        /// </summary>
        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(14, IsRequired = true)]
        public NumberData XMin
        {
            get { return _XMin; }
            set
            {
                if (_XMin != value)
                {
                    if (ChangeObjectDetail(_XMin, value)) SetChanged("XMin", _XMin, value);
                    _XMin = value;
                }
            }
        }
        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(15, IsRequired = true)]
        public NumberData XMax
        {
            get { return _XMax; }
            set
            {
                if (_XMax != value)
                {
                    if (ChangeObjectDetail(_XMax, value)) SetChanged("XMax", _XMax, value);
                    _XMax = value;
                }
            }
        }
        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(16, IsRequired = true)]
        public NumberData YMin
        {
            get { return _YMin; }
            set
            {
                if (_YMin != value)
                {
                    if (ChangeObjectDetail(_YMin, value)) SetChanged("YMin", _YMin, value);
                    _YMin = value;
                }
            }
        }
        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(17, IsRequired = true)]
        public NumberData YMax
        {
            get { return _YMax; }
            set
            {
                if (_YMax != value)
                {
                    if (ChangeObjectDetail(_YMax, value)) SetChanged("YMax", _YMax, value);
                    _YMax = value;
                }
            }
        }
        /// <summary>
        /// Stored as field 18; the byte range 0 to 255 bounds which logging index an entry can
        /// name.
        /// </summary>
        [Category("")]
        [Description("[기본]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(18, IsRequired = true)]
        public byte LoggingIndex
        {
            get { return _LoggingIndex; }
            set
            {
                if (_LoggingIndex != value)
                {
                    if (ChangeObjectDetail(_LoggingIndex, value)) SetChanged("LoggingIndex", _LoggingIndex, value);
                    _LoggingIndex = value;
                }
            }
        }
        [Category("")]
        [Description("")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(19, IsRequired = true)]
        public NumberDataType LoggingNumberType
        {
            get { return _LoggingNumberType; }
            set
            {
                if (_LoggingNumberType != value)
                {
                    if (ChangeObjectDetail(_LoggingNumberType, value)) SetChanged("LoggingNumberType", _LoggingNumberType, value);
                    _LoggingNumberType = value;
                }
            }
        }
       /// <summary>
       /// Writes the backing fields directly, so none of these resets goes through
       /// ChangeObjectDetail or SetChanged; ClearChanged then drops any change already recorded.
       /// </summary>
       public override void InitProperty()
        {
            _UseLIne = false;
           _LineType = DistributeGraphLineType.Line;
            _LineColor = Color.Blue;
            _UsePoint = false;
           _PointType = DistributeGraphPointType.FillEllipse;
            _PointColor = Color.Red;
            _UseWarning = false;
            _WarningUP = null;
            _WarningDown = null;
            _WarningUpLineColor = Color.Black;
            _WarningDownLineColor = Color.Black;
            _WarningUpPointColor = Color.Black;
            _WarningDownPointColor = Color.Black;
            _XMin = null;
            _XMax = null;
            _YMin = null;
            _YMax = null;
            _LoggingIndex = 0;
           _LoggingNumberType = NumberDataType.Decimal;

            ClearChanged();
      }
      /// <summary>
      /// The typeof argument must name this class so that the property lookup targets this type.
      /// </summary>
      protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicLoggingDistributionInfo)); }

        /// <summary>
        /// Unlike the two graphic classes, this constructor sets no Mode; its base is HwCommStruct,
        /// and it fills StructDescription instead of leaving it empty.
        /// </summary>
        public GraphicLoggingDistributionInfo() : base()
        {
            StructID = 43290; //공통코드(COMM_INFOGROUP) 에 등록된 구조체 ID
            ProductID = "SmartDesigner"; //공통코드(COMM_INFOGROUP) 에 등록된 제품 명칭
            StructVariable = "GraphicLoggingDistributionInfo";
            StructName = "로깅 분포도 - 대상 디바이스 및 그리기 정보";
            StructDescription = "로깅번호(디바이스), 크기, 표시형태, 선/점설정, 최대/최소값. 경고값";
            Version = 1;
            UseDBAutomation = HwDBAutomation.AutoLog; //테이블 자동화 속성. 안쓰기 = 0, 자동으로 테이블 쓰기 = 1, 자동으로 로그 쓰기 = 2
            TableName = ""; // 수동으로 테이블 쓸때 테이블 스키마. UseDBAutomation = HwDBAutomation.None 인경우 사용되지 않음.
            UseHistory = false; //히스토리 로그 테이블에 수정한 로그를 남던지 여부.
  }

    }
}
