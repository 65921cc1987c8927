/*
 * Holds the settings that describe how a graph's axes are drawn: per-ruler tick, label and grid
 * appearance, per-axis scale range, a container that groups rulers and scales for the X and Y
 * axes, and a single object-key mapping. Every class derives from HwCommStruct and stamps its
 * identity metadata in its constructor. Each property setter compares the old and new value and,
 * when ChangeObjectDetail agrees, reports the pair through SetChanged before storing it.
 * Persistence goes through protobuf-net by ProtoMember tag, with colors carried as ARGB integers
 * by private bridging properties. InitProperty restores defaults without change records, and
 * MakeProperty fills the AllProperty list that GetPropertyInfo and GetPropertyUnit search by name.
 */
namespace sydetro.Type
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Drawing.Design;
    using System.ComponentModel;
    using System.Drawing;
    using sydetro.Base;

    /// <summary>
    /// 그래프 X,Y 눈금 정보
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_GraphXYRulerGDI : HwCommStruct
    {
        /// <summary>
        /// These initializers and the assignments in InitProperty hold the same defaults; keep both
        /// in step, or a newly built object and one reset by InitProperty will differ.
        /// </summary>
        private bool _isRulerShow = true;
        /// <summary>
        /// RulerCount starts at 0, and the setter accepts any int, negatives included; nothing in
        /// this class checks the range.
        /// </summary>
        private int _RulerCount = 0;
        private double _RulerLength = 0;
        /// <summary>
        /// Color.Black is a named color, and Color equality also compares the name, so
        /// Color.FromArgb(Color.Black.ToArgb()) is not equal to it even though both carry the same
        /// ARGB value.
        /// </summary>
        private System.Drawing.Color _RulerColor = System.Drawing.Color.Black;
        private double _RulerWidth = 1;
        private BD_LineDashTypes _RulerDashStyle = BD_LineDashTypes.Solid;
        private BD_VAlign _RulerXAlign = BD_VAlign.Top;
        private BD_HAlign _RulerYAlign = BD_HAlign.Left;
        private bool _isText = false;
        /// <summary>
        /// TextStyle and NumberFormat start as null and InitProperty puts them back to null, so
        /// this class never creates those objects; they exist only once something assigns them.
        /// </summary>
        private BD_CharDisplay _TextStyle = null;
        private bool _isRulerSnapGrid = false;
        private System.Drawing.Color _RulerSnapGridColor = System.Drawing.Color.Black;
        private double _RulerSnapGridWidth = 1;
        private BD_LineDashTypes _RulerSnapDashStyle = BD_LineDashTypes.Solid;
        private BD_NumberFormat _NumberFormat = null;
        private double _RulerOffset = 0;

        #region [권한,DB,복사,기본값,체인지,종료] ===============================================

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        public BD_GraphXYRulerGDI()
        {
            // The four classes in this file use StructIDs 701, 703, 704 and 741, so the values
            // stay distinct from one another.
            this.StructID = 701;
            this.ProductID = "iasm";
            // StructVariable repeats the class name as a plain string, so renaming the class
            // leaves this text unchanged unless it is edited by hand.
            this.StructVariable = "BD_GraphXYRulerGDI";
            this.StructName = "눈금 정보";
            this.StructDescription = "객체에서 사용되는 X,Y 눈금 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region [속성정보] -----------------------------------------------------------

        /// <summary>
        /// 눈금 보이기 여부를 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("기본"), DescriptionAttribute("눈금 보이기 여부를 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool isRulerShow
        {
            get
            {
                return _isRulerShow;
            }

            set
            {
                // The setter does nothing when the value is unchanged, so assigning the current
                // value produces no change record.
                if (_isRulerShow != value)
                {
                    // The change is reported before the field is overwritten, with the old value
                    // taken from the field. The field is assigned whether or not
                    // ChangeObjectDetail returns true, so a false result only suppresses the
                    // record, not the update.
                    if (this.ChangeObjectDetail(_isRulerShow, value) == true) this.SetChanged("isRulerShow", _isRulerShow, value);
                    _isRulerShow = value;
                }
            }
        }

        /// <summary>
        /// 표시 할 눈금 개수를 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("기본"), DescriptionAttribute("표시 할 눈금 개수를 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(20, IsRequired = true)]
        public int RulerCount
        {
            get
            {
                return _RulerCount;
            }

            set
            {
                // For an int, != is a plain numeric compare, so a new count equal to the old one
                // is ignored.
                if (_RulerCount != value)
                {
                    if (this.ChangeObjectDetail(_RulerCount, value) == true) this.SetChanged("RulerCount", _RulerCount, value);
                    _RulerCount = value;
                }
            }
        }

        /// <summary>
        /// 눈금의 길이를 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("기본"), DescriptionAttribute("눈금의 길이를 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(30, IsRequired = true)]
        public double RulerLength
        {
            get
            {
                return _RulerLength;
            }

            set
            {
                // With doubles, != treats NaN as unequal to itself, so assigning NaN when the
                // field already holds NaN still enters the change branch every time.
                if (_RulerLength != value)
                {
                    if (this.ChangeObjectDetail(_RulerLength, value) == true) this.SetChanged("RulerLength", _RulerLength, value);
                    _RulerLength = value;
                }
            }
        }

        /// <summary>
        /// 눈금 색상 정보를 나타냅니다.
        /// </summary>
        [CategoryAttribute("서식"), DescriptionAttribute("눈금 색상 정보를 나타냅니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        // Protocol buffer .NET 바인딩에서 지원하지 않아서 부득이하게 형변환후 정보 컨트롤 합니다.
        public System.Drawing.Color RulerColor
        {
            get
            {
                return _RulerColor;
            }

            set
            {
                // Color's != compares the name as well as the ARGB value, so replacing Color.Black
                // with an unnamed color of the same ARGB value counts as a change here.
                if (_RulerColor != value)
                {
                    if (this.ChangeObjectDetail(_RulerColor, value) == true) this.SetChanged("RulerColor", _RulerColor, value);
                    _RulerColor = value;
                }
            }
        }

        /// <summary>
        /// protobuf-net reads and writes this private property under tag 40, between RulerLength
        /// (30) and RulerWidth (50). Tag numbers fix the wire layout, so changing or reusing one
        /// stops data written earlier from loading into the same property. IsRequired = true makes
        /// protobuf-net write the value even when it equals the default.
        /// </summary>
        [ProtoMember(40, IsRequired = true)]
        private int RulerColorSerialized
        {
            get
            {
                // ToArgb packs alpha, red, green and blue into one 32-bit int with alpha in the
                // top byte; opaque red (255, 255, 0, 0) becomes 0xFFFF0000, which as a signed int
                // is -65536.
                return this.RulerColor.ToArgb();
            }

            set
            {
                // FromArgb rebuilds an unnamed color, and the assignment goes through RulerColor
                // rather than the field, so a loaded value passes the same compare-and-record
                // setter; since an unnamed color never equals a named default such as Color.Black,
                // loading can enter the change branch even when the ARGB value matches.
                this.RulerColor = System.Drawing.Color.FromArgb(value);
            }
        }

        /// <summary>
        /// 눈금의 두께를 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("서식"), DescriptionAttribute("눈금의 두께를 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(50, IsRequired = true)]
        public double RulerWidth
        {
            get
            {
                return _RulerWidth;
            }

            set
            {
                // RulerWidth starts at 1 and the setter takes any double, zero and negative values
                // included.
                if (_RulerWidth != value)
                {
                    if (this.ChangeObjectDetail(_RulerWidth, value) == true) this.SetChanged("RulerWidth", _RulerWidth, value);
                    _RulerWidth = value;
                }
            }
        }

        /// <summary>
        /// 눈금 대시 스타일 정보를 나타냅니다.
        /// </summary>
        [CategoryAttribute("서식"), DescriptionAttribute("눈금 대시 스타일 정보를 나타냅니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(51, IsRequired = true)]
        public BD_LineDashTypes RulerDashStyle
        {
            get
            {
                return _RulerDashStyle;
            }

            set
            {
                // Enum values are compared by their underlying number, so the setter reacts only
                // when that number differs.
                if (_RulerDashStyle != value)
                {
                    if (this.ChangeObjectDetail(_RulerDashStyle, value) == true) this.SetChanged("RulerDashStyle", _RulerDashStyle, value);
                    _RulerDashStyle = value;
                }
            }
        }

        /// <summary>
        /// 눈금이 X축으로 사용 될 경우 방향 정보 입니다.
        /// </summary>
        [CategoryAttribute("방향"), DescriptionAttribute("눈금이 X축으로 사용 될 경우 방향 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(60, IsRequired = true)]
        public BD_VAlign RulerXAlign
        {
            get
            {
                return _RulerXAlign;
            }

            set
            {
                // RulerXAlign holds a vertical alignment (BD_VAlign) and RulerYAlign a horizontal
                // one (BD_HAlign); every ruler stores both, since this class does not know which
                // axis it is attached to.
                if (_RulerXAlign != value)
                {
                    if (this.ChangeObjectDetail(_RulerXAlign, value) == true) this.SetChanged("RulerXAlign", _RulerXAlign, value);
                    _RulerXAlign = value;
                }
            }
        }

        /// <summary>
        /// 눈금이 Y축으로 사용 될 경우 방향 정보 입니다.
        /// </summary>
        [CategoryAttribute("방향"), DescriptionAttribute("눈금이 Y축으로 사용 될 경우 방향 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(61, IsRequired = true)]
        public BD_HAlign RulerYAlign
        {
            get
            {
                return _RulerYAlign;
            }

            set
            {
                if (_RulerYAlign != value)
                {
                    if (this.ChangeObjectDetail(_RulerYAlign, value) == true) this.SetChanged("RulerYAlign", _RulerYAlign, value);
                    _RulerYAlign = value;
                }
            }
        }

        /// <summary>
        /// 눈금에 표시 될 문자 정보 입니다.
        /// </summary>
        [CategoryAttribute("문자"), DescriptionAttribute("눈금에 표시 될 문자 정보 입니다.")]
        [BrowsableAttribute(true)]
        [LocalizableAttribute(true)]
        [ProtoMember(70, IsRequired = true)]
        public bool isText
        {
            get
            {
                return _isText;
            }

            set
            {
                if (_isText != value)
                {
                    if (this.ChangeObjectDetail(_isText, value) == true) this.SetChanged("isText", _isText, value);
                    _isText = value;
                }
            }
        }

        /// <summary>
        /// 눈금 글자 서식 정보 입니다.
        /// </summary>
        [CategoryAttribute("문자"), DescriptionAttribute("눈금 글자 서식 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(80, IsRequired = true)]
        public BD_CharDisplay TextStyle
        {
            get
            {
                return _TextStyle;
            }

            set
            {
                // Editing a member inside the BD_CharDisplay already held does not run this
                // setter, so only replacing the whole TextStyle reference is reported here; null
                // is accepted and stored.
                if (_TextStyle != value)
                {
                    if (this.ChangeObjectDetail(_TextStyle, value) == true) this.SetChanged("TextStyle", _TextStyle, value);
                    _TextStyle = value;
                }
            }
        }

        /// <summary>
        /// 격자 표시 여부를 나타내는 정보 입니다,
        /// </summary>
        [CategoryAttribute("격자"), DescriptionAttribute("격자 표시 여부를 나타내는 정보 입니다,")]
        [BrowsableAttribute(true)]
        [LocalizableAttribute(true)]
        [ProtoMember(90, IsRequired = true)]
        public bool isRulerSnapGrid
        {
            get
            {
                return _isRulerSnapGrid;
            }

            set
            {
                // isRulerSnapGrid only stores a flag; the grid color, width and dash style below
                // keep their values whether it is true or false.
                if (_isRulerSnapGrid != value)
                {
                    if (this.ChangeObjectDetail(_isRulerSnapGrid, value) == true) this.SetChanged("isRulerSnapGrid", _isRulerSnapGrid, value);
                    _isRulerSnapGrid = value;
                }
            }
        }

        /// <summary>
        /// 격자 색상을 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("격자"), DescriptionAttribute("격자 색상을 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        public System.Drawing.Color RulerSnapGridColor
        {
            get
            {
                return _RulerSnapGridColor;
            }

            set
            {
                // The grid color has its own int bridge at tag 100 below, so both colors in this
                // class go through the same ARGB conversion.
                if (_RulerSnapGridColor != value)
                {
                    if (this.ChangeObjectDetail(_RulerSnapGridColor, value) == true) this.SetChanged("RulerSnapGridColor", _RulerSnapGridColor, value);
                    _RulerSnapGridColor = value;
                }
            }
        }

        /// <summary>
        /// Tag 100 sits between isRulerSnapGrid (90) and RulerSnapGridWidth (110); as with the
        /// ruler color, this private property is what protobuf-net stores, while the public Color
        /// property carries no ProtoMember tag.
        /// </summary>
        [ProtoMember(100, IsRequired = true)]
        private int RulerSnapGridColorSerialized
        {
            get
            {
                // Alpha is kept in the top byte, so a semi-transparent grid color, for example
                // alpha 128, survives the round trip.
                return this.RulerSnapGridColor.ToArgb();
            }

            set
            {
                // Assigns through RulerSnapGridColor rather than the field, so deserialized grid
                // colors face the same change check as edits made through the property.
                this.RulerSnapGridColor = System.Drawing.Color.FromArgb(value);
            }
        }

        /// <summary>
        /// 격자 두께를 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("격자"), DescriptionAttribute("격자 두께를 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(110, IsRequired = true)]
        public double RulerSnapGridWidth
        {
            get
            {
                return _RulerSnapGridWidth;
            }

            set
            {
                // RulerSnapGridWidth mirrors RulerWidth: default 1 and no range check.
                if (_RulerSnapGridWidth != value)
                {
                    if (this.ChangeObjectDetail(_RulerSnapGridWidth, value) == true) this.SetChanged("RulerSnapGridWidth", _RulerSnapGridWidth, value);
                    _RulerSnapGridWidth = value;
                }
            }
        }

        /// <summary>
        /// 격자의 대시 스타일을 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("격자"), DescriptionAttribute("격자의 대시 스타일을 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(120, IsRequired = true)]
        public BD_LineDashTypes RulerSnapDashStyle
        {
            get
            {
                return _RulerSnapDashStyle;
            }

            set
            {
                // Separate tags (51 for RulerDashStyle, 120 here) let the ruler line and the grid
                // line keep different dash styles.
                if (_RulerSnapDashStyle != value)
                {
                    if (this.ChangeObjectDetail(_RulerSnapDashStyle, value) == true) this.SetChanged("RulerSnapDashStyle", _RulerSnapDashStyle, value);
                    _RulerSnapDashStyle = value;
                }
            }
        }

        /// <summary>
        /// 눈금에 표시 될 숫자 정보 입니다.
        /// </summary>
        [CategoryAttribute("표시"), DescriptionAttribute("눈금에 표시 될 숫자 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(130, IsRequired = true)]
        public BD_NumberFormat NumberFormat
        {
            get
            {
                return _NumberFormat;
            }

            set
            {
                // NumberFormat follows the same rule as TextStyle: only assigning a different
                // BD_NumberFormat reference is tracked, and null is a valid stored value.
                if (_NumberFormat != value)
                {
                    if (this.ChangeObjectDetail(_NumberFormat, value) == true) this.SetChanged("NumberFormat", _NumberFormat, value);
                    _NumberFormat = value;
                }
            }
        }

        /// <summary>
        /// 눈금 위치 글자 오프셋 정보 입니다.
        /// </summary>
        [CategoryAttribute("기본"), DescriptionAttribute("눈금 위치 글자 오프셋 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(140, IsRequired = true)]
        public double RulerOffset
        {
            get
            {
                return _RulerOffset;
            }

            set
            {
                // RulerOffset uses tag 140, the highest in this class; a new property needs a tag
                // that none of the others uses.
                if (_RulerOffset != value)
                {
                    if (this.ChangeObjectDetail(_RulerOffset, value) == true) this.SetChanged("RulerOffset", _RulerOffset, value);
                    _RulerOffset = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// 프로퍼티 초기화 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // Writes the fields directly instead of through the setters, so the reset itself makes
            // no SetChanged calls; ClearChanged runs only after all sixteen fields hold their
            // defaults.
            _isRulerShow = true;
            _RulerCount = 0;
            _RulerLength = 0;
            _RulerColor = System.Drawing.Color.Black;
            _RulerWidth = 1;
            _RulerDashStyle = BD_LineDashTypes.Solid;

            _RulerXAlign = BD_VAlign.Top;
            _RulerYAlign = BD_HAlign.Left;

            _isText = false;
            // TextStyle goes back to null rather than to a new BD_CharDisplay, so after
            // InitProperty reading a member of it throws NullReferenceException until one is
            // assigned.
            _TextStyle = null;
            _isRulerSnapGrid = false;
            _RulerSnapGridColor = System.Drawing.Color.Black;
            _RulerSnapGridWidth = 1;
            _RulerSnapDashStyle = BD_LineDashTypes.Solid;
            _NumberFormat = null;
            _RulerOffset = 0;
            this.ClearChanged();
        }

        /// <summary>
        /// 전체 필드의 정보를 담을 List 배열을 설정합니다. 
        /// </summary>
        protected override void MakeProperty()
        {
            // Builds the property list from the concrete type and stores it in AllProperty; both
            // lookup methods below scan that list, so it has to be filled before either is called.
            // Each class in this file passes its own type here.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_GraphXYRulerGDI));
        }

        #endregion
        #region [함수] ===============================================================

        /// <summary>
        /// 프로퍼티의 기본정보를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The argument is reassigned after going through ToTrimLower, and each stored Field
            // goes through the same call before comparison, so both sides are normalized the same
            // way.
            propertyName = propertyName.ToTrimLower();
            // Linear scan in list order; the first entry whose normalized Field matches is
            // returned, so if two entries normalize to the same text the later one is never
            // reached.
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a];
            }
            // A miss yields null, so callers check the result before using it.
            return null;
        }

        /// <summary>
        /// 프로퍼티의 단위를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>단위명</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Same matching rule as GetPropertyInfo, but only the Unit member of the matched entry
            // is returned.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a].Unit;
            }
            // Unlike GetPropertyInfo, a miss returns an empty string instead of null, so an
            // unknown name and a property whose Unit is empty look alike to the caller.
            return "";
        }

        #endregion

    }

    /// <summary>
    /// 그래프 좌표의 X,Y의 스케일 정보
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_AxisScale : HwCommStruct
    {
        /// <summary>
        /// InitProperty resets to exactly these values (Auto, 0 to 100, 10, off, 0), so a change to
        /// one default has to be copied there.
        /// </summary>
        private BD_AxisScaleTypes _ScaleType = BD_AxisScaleTypes.Auto;
        private double _Min = 0;
        private double _Max = 100;
        private double _UserRate = 10;
        private bool _UsedUnit = false;
        private double _Unit = 0;

        #region [권한,DB,복사,기본값,체인지,종료] ===============================================

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        public BD_AxisScale()
        {
            // The constructor sets the same base members in the same order as the other classes in
            // this file, differing only in ID and text.
            this.StructID = 703;
            this.ProductID = "iasm";
            this.StructVariable = "BD_AxisScale";
            this.StructName = "스케일 정보";
            this.StructDescription = "스케일 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region [속성정보] -----------------------------------------------------------

        /// <summary>
        /// 스케일 종류를 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("기본"), DescriptionAttribute("스케일 종류를 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_AxisScaleTypes ScaleType
        {
            get
            {
                return _ScaleType;
            }

            set
            {
                if (_ScaleType != value)
                {
                    if (this.ChangeObjectDetail(_ScaleType, value) == true) this.SetChanged("ScaleType", _ScaleType, value);
                    _ScaleType = value;
                }
            }
        }

        /// <summary>
        /// 스케일 종류를 메뉴얼로 사용 할 경우 최소값 정보입니다.
        /// </summary>
        [CategoryAttribute("스케일"), DescriptionAttribute("스케일 종류를 메뉴얼로 사용 할 경우 최소값 정보입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(20, IsRequired = true)]
        public double Min
        {
            get
            {
                return _Min;
            }

            set
            {
                // Min is stored as given and no check ties it to Max, so setting Min to 150 while
                // Max is still 100 leaves the object holding a reversed range.
                if (_Min != value)
                {
                    if (this.ChangeObjectDetail(_Min, value) == true) this.SetChanged("Min", _Min, value);
                    _Min = value;
                }
            }
        }

        /// <summary>
        /// 스케일 종류를 메뉴얼로 사용 할 경우 최대값 정보입니다.
        /// </summary>
        [CategoryAttribute("스케일"), DescriptionAttribute("스케일 종류를 메뉴얼로 사용 할 경우 최대값 정보입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(30, IsRequired = true)]
        public double Max
        {
            get
            {
                return _Max;
            }

            set
            {
                // Max is likewise unchecked; Min and Max can be set in either order, since neither
                // setter reads the other value.
                if (_Max != value)
                {
                    if (this.ChangeObjectDetail(_Max, value) == true) this.SetChanged("Max", _Max, value);
                    _Max = value;
                }
            }
        }

        /// <summary>
        /// 표시 할 축의 비율을 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("범위"), DescriptionAttribute("표시 할 축의 비율을 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(40, IsRequired = true)]
        public double UserRate
        {
            get
            {
                return _UserRate;
            }

            set
            {
                // UserRate starts at 10 and accepts any double; nothing here clamps it.
                if (_UserRate != value)
                {
                    if (this.ChangeObjectDetail(_UserRate, value) == true) this.SetChanged("UserRate", _UserRate, value);
                    _UserRate = value;
                }
            }
        }

        /// <summary>
        /// 눈금의 단위 표시 여부를 나타 내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("단위"), DescriptionAttribute("눈금의 단위 표시 여부를 나타 내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(50, IsRequired = true)]
        public bool UsedUnit
        {
            get
            {
                return _UsedUnit;
            }

            set
            {
                // UsedUnit and Unit are independent: turning UsedUnit off keeps Unit's value, and
                // Unit can be set while UsedUnit is false.
                if (_UsedUnit != value)
                {
                    if (this.ChangeObjectDetail(_UsedUnit, value) == true) this.SetChanged("UsedUnit", _UsedUnit, value);
                    _UsedUnit = value;
                }
            }
        }

        /// <summary>
        /// 단위 눈금 사용시 사용 하는 값 입니다.
        /// </summary>
        [CategoryAttribute("단위"), DescriptionAttribute("단위 눈금 사용시 사용 하는 값 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(60, IsRequired = true)]
        public double Unit
        {
            get
            {
                return _Unit;
            }

            set
            {
                // Unit defaults to 0, so enabling UsedUnit without setting Unit leaves a unit
                // value of 0.
                if (_Unit != value)
                {
                    if (this.ChangeObjectDetail(_Unit, value) == true) this.SetChanged("Unit", _Unit, value);
                    _Unit = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// 프로퍼티 초기화 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // Direct field writes, so no SetChanged record; ScaleType returns to Auto and the
            // range to 0 through 100.
            _ScaleType = BD_AxisScaleTypes.Auto;
            _Min = 0;
            _Max = 100;
            _UserRate = 10;
            _UsedUnit = false;
            _Unit = 0;
            // ClearChanged runs after all six fields are back at their defaults.
            this.ClearChanged();
        }

        /// <summary>
        /// 전체 필드의 정보를 담을 List 배열을 설정합니다. 
        /// </summary>
        protected override void MakeProperty()
        {
            // Passes typeof(BD_AxisScale), so AllProperty here lists this class's properties, not
            // those of the other classes in the file.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_AxisScale));
        }

        #endregion
        #region [함수] ===============================================================

        /// <summary>
        /// 프로퍼티의 기본정보를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Same name matching as in BD_GraphXYRulerGDI, and the same need for AllProperty to
            // have been filled by MakeProperty.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a];
            }
            // Null on a miss.
            return null;
        }

        /// <summary>
        /// 프로퍼티의 단위를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>단위명</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Matches like GetPropertyInfo above and returns the matched entry's Unit.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a].Unit;
            }
            // Empty string on a miss, not null.
            return "";
        }
        
        #endregion

    }

    /// <summary>
    /// 눈금 정보
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_AxisInfo : HwCommStruct
    {
        /// <summary>
        /// All four rulers and both scales start as null and this class never creates them, so a
        /// new BD_AxisInfo holds no ruler or scale objects until they are assigned.
        /// </summary>
        private BD_GraphXYRulerGDI _XLargeRuler = null;
        private BD_GraphXYRulerGDI _XSmallRuler = null;
        private BD_GraphXYRulerGDI _YLargeRuler = null;
        private BD_GraphXYRulerGDI _YSmallRuler = null;

        /// <summary>
        /// XScale and YScale are separate references; if one BD_AxisScale instance is assigned to
        /// both, edits made through either reference show up on both axes.
        /// </summary>
        private BD_AxisScale _XScale = null;
        private BD_AxisScale _YScale = null;

        #region [권한,DB,복사,기본값,체인지,종료] ===============================================

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        public BD_AxisInfo()
        {
            // StructID 704, distinct from the ruler (701) and scale (703) types this container
            // holds.
            this.StructID = 704;
            this.ProductID = "iasm";
            this.StructVariable = "BD_AxisInfo";
            this.StructName = "눈금 및 스케일 정보";
            this.StructDescription = "작화에서 사용 되는 눈금 및 스케일 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region [속성정보] -----------------------------------------------------------

        /// <summary>
        /// 큰 눈금 정보를 나타 냅니다.
        /// </summary>
        [CategoryAttribute("X축"), DescriptionAttribute("큰 눈금 정보를 나타 냅니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(20, IsRequired = true)]
        public BD_GraphXYRulerGDI XLargeRuler
        {
            get
            {
                return _XLargeRuler;
            }

            set
            {
                // A new ruler is taken only if it differs from the held reference under
                // BD_GraphXYRulerGDI's !=; edits to the properties of the ruler already held go
                // through that ruler's own setters, not this one.
                if (_XLargeRuler != value)
                {
                    // SetChanged receives the old and new ruler objects as a whole, not their
                    // individual property values.
                    if (this.ChangeObjectDetail(_XLargeRuler, value) == true) this.SetChanged("XLargeRuler", _XLargeRuler, value);
                    _XLargeRuler = value;
                }
            }
        }

        /// <summary>
        /// 작은 눈금 정보를 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("X축"), DescriptionAttribute("작은 눈금 정보를 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(30, IsRequired = true)]
        public BD_GraphXYRulerGDI XSmallRuler
        {
            get
            {
                return _XSmallRuler;
            }

            set
            {
                // XSmallRuler uses tag 30; this class starts its tags at 20, so tag 10 is unused
                // in BD_AxisInfo.
                if (_XSmallRuler != value)
                {
                    if (this.ChangeObjectDetail(_XSmallRuler, value) == true) this.SetChanged("XSmallRuler", _XSmallRuler, value);
                    _XSmallRuler = value;
                }
            }
        }

        /// <summary>
        /// 큰 눈금을 나타내는 정보 입니다.
        /// </summary>
        [CategoryAttribute("Y축"), DescriptionAttribute("큰 눈금을 나타내는 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_GraphXYRulerGDI YLargeRuler
        {
            get
            {
                return _YLargeRuler;
            }

            set
            {
                // The Y rulers use the same BD_GraphXYRulerGDI type as the X rulers; which of
                // RulerXAlign or RulerYAlign applies is not decided in this class.
                if (_YLargeRuler != value)
                {
                    if (this.ChangeObjectDetail(_YLargeRuler, value) == true) this.SetChanged("YLargeRuler", _YLargeRuler, value);
                    _YLargeRuler = value;
                }
            }
        }

        /// <summary>
        /// 작은 눈금을 나타내는 정보  입니다.
        /// </summary>
        [CategoryAttribute("Y축"), DescriptionAttribute("작은 눈금을 나타내는 정보  입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(50, IsRequired = true)]
        public BD_GraphXYRulerGDI YSmallRuler
        {
            get
            {
                return _YSmallRuler;
            }

            set
            {
                // Like the other three rulers, null is accepted and stored.
                if (_YSmallRuler != value)
                {
                    if (this.ChangeObjectDetail(_YSmallRuler, value) == true) this.SetChanged("YSmallRuler", _YSmallRuler, value);
                    _YSmallRuler = value;
                }
            }
        }

        /// <summary>
        /// 스케일 정보 입니다.
        /// </summary>
        [CategoryAttribute("X축"), DescriptionAttribute("스케일 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(60, IsRequired = true)]
        public BD_AxisScale XScale
        {
            get
            {
                return _XScale;
            }

            set
            {
                // XScale and YScale share the same description text; only their CategoryAttribute,
                // X axis or Y axis, tells them apart in a property grid.
                if (_XScale != value)
                {
                    if (this.ChangeObjectDetail(_XScale, value) == true) this.SetChanged("XScale", _XScale, value);
                    _XScale = value;
                }
            }
        }

        /// <summary>
        /// 스케일 정보 입니다.
        /// </summary>
        [CategoryAttribute("Y축"), DescriptionAttribute("스케일 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(70, IsRequired = true)]
        public BD_AxisScale YScale
        {
            get
            {
                return _YScale;
            }

            set
            {
                // Replacing YScale with a different instance is reported; changing Min or Max on
                // the held instance is reported by that instance instead.
                if (_YScale != value)
                {
                    if (this.ChangeObjectDetail(_YScale, value) == true) this.SetChanged("YScale", _YScale, value);
                    _YScale = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// 프로퍼티 초기화 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // Resets all six references to null rather than to fresh objects; the rulers and
            // scales previously held are dropped, not reset themselves.
            _XLargeRuler = null;
            _XSmallRuler = null;
            _YLargeRuler = null;
            _YSmallRuler = null;

            _XScale = null;
            _YScale = null;
            // ClearChanged follows the six null assignments.
            this.ClearChanged();
        }

        /// <summary>
        /// 전체 필드의 정보를 담을 List 배열을 설정합니다. 
        /// </summary>
        protected override void MakeProperty()
        {
            // Passes typeof(BD_AxisInfo), so the list covers the six reference properties of this
            // container.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_AxisInfo));
        }

        #endregion
        #region [함수] ===============================================================

        /// <summary>
        /// 프로퍼티의 기본정보를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Same name matching as the other classes; AllProperty must already be filled.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a];
            }
            // Null on a miss.
            return null;
        }

        /// <summary>
        /// 프로퍼티의 단위를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>단위명</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Returns the Unit of the first entry whose normalized Field matches.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a].Unit;
            }
            // Empty string on a miss.
            return "";
        }

        #endregion

    }

    /// <summary>
    /// 눈금에서 사용한 키값 Mapping 데이터
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_MappingData : HwCommStruct
    {
        /// <summary>
        /// ObjectKey is the only data field in this class and starts as null.
        /// </summary>
        private string _ObjectKey = null;

        #region [권한,DB,복사,기본값,체인지,종료] ===============================================

        /// <summary>
        /// 생성자 입니다.
        /// </summary>
        public BD_MappingData()
        {
            // StructID 741 keeps this type apart from the three axis types above.
            this.StructID = 741;
            this.ProductID = "iasm";
            this.StructVariable = "BD_MappingData";
            this.StructName = "매핑데이터";
            this.StructDescription = "객체에서 키값을 사용시 필요하는 매핑 데이터 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        #region [속성정보] -----------------------------------------------------------

        /// <summary>
        /// 매핑된 객체의 고유키 정보 입니다.
        /// </summary>
        [CategoryAttribute("기본"), DescriptionAttribute("매핑된 객체의 고유키 정보 입니다.")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public string ObjectKey
        {
            get
            {
                return _ObjectKey;
            }

            set
            {
                // string's != compares contents rather than references, so assigning an equal
                // string built elsewhere is ignored; null and an empty string differ, so switching
                // between them counts as a change.
                if (_ObjectKey != value)
                {
                    // SetChanged receives the old and new key strings, either of which may be
                    // null.
                    if (this.ChangeObjectDetail(_ObjectKey, value) == true) this.SetChanged("ObjectKey", _ObjectKey, value);
                    _ObjectKey = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// 프로퍼티 초기화 입니다.
        /// </summary>
        public override void InitProperty()
        {
            // Back to null rather than an empty string, matching the field initializer.
            _ObjectKey = null;
            this.ClearChanged();
        }

        /// <summary>
        /// 전체 필드의 정보를 담을 List 배열을 설정합니다. 
        /// </summary>
        protected override void MakeProperty()
        {
            // Passes typeof(BD_MappingData), so AllProperty here describes only ObjectKey.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_MappingData));
        }

        #endregion
        #region [함수] ===============================================================

        /// <summary>
        /// 프로퍼티의 기본정보를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>정보</returns>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Same normalization of both sides as the lookups in the other classes.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a];
            }
            // Null on a miss.
            return null;
        }

        /// <summary>
        /// 프로퍼티의 단위를 반환합니다.
        /// </summary>
        /// <param name="propertyName">프로퍼티명</param>
        /// <returns>단위명</returns>
        public string GetPropertyUnit(string propertyName)
        {
            // Same matching rule; only the matched entry's Unit is returned.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName) return this.AllProperty[a].Unit;
            }
            // Empty string on a miss, not null.
            return "";
        }

        #endregion

    }
}
