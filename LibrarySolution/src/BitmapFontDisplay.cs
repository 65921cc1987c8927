/*
 * Holds display settings for text drawn in a bitmap font: X and Y scale factors, background and
 * text colours, and fixed-width and quality flags. It also holds vertical and horizontal
 * alignment, font name, language and file, a list of margin values and a continuation mode. The
 * colours are not serialized as Color. Each has an int twin property carrying its ARGB value,
 * which both XML and protobuf write, while the Color itself is excluded from XML. Setters follow
 * the shared pattern of ignoring equal values and reporting real changes through
 * ChangeObjectDetail and SetChanged before storing. InitProperty resets everything, gives Margin a
 * fresh list wired to report its own edits, and clears the change record.
 */
using System;
using sydetro.Type;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class BitmapFontDisplay : HwCommStruct
    {   
        /// <summary>
        /// 앞 X배 확대 - 비트맵 폰트
        /// </summary>
        /// 
        float _SizeX = 1;
        /// <summary>
        /// Scale factors are floats compared with !=, so only an exactly equal value counts as no
        /// change; both start at 1 and InitProperty resets them to 1.
        /// </summary>
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(1, IsRequired = true)]
		public float SizeX
		{
			get { return _SizeX; }
			set
			{
				if (_SizeX != value)
				{
					if (ChangeObjectDetail(_SizeX, value)) SetChanged("SizeX", _SizeX, value);
					_SizeX = value;
				}
			}
		}
        /// <summary>
        /// 뒤 Y배 확대 - 비트맵 폰트
        /// </summary>
        /// 
        float _SizeY = 1;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(2, IsRequired = true)]
		public float SizeY
		{
			get { return _SizeY; }
			set
			{
				if (_SizeY != value)
				{
					if (ChangeObjectDetail(_SizeY, value)) SetChanged("SizeY", _SizeY, value);
					_SizeY = value;
				}
			}
		}
        /// <summary>
        /// 배경색
        /// </summary>
        /// 
        Color _BackColor = Color.Black;
        /// <summary>
        /// XmlIgnore keeps this Color out of XML, and it has no ProtoMember, so it is saved only
        /// through BackColorSerialized below.
        /// </summary>
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[XmlIgnore]
		public Color BackColor
		{
			get { return _BackColor; }
			set
			{
				if (_BackColor != value)
				{
					if (ChangeObjectDetail(_BackColor, value)) SetChanged("BackColor", _BackColor, value);
					_BackColor = value;
				}
			}
		}
        /// <summary>
        /// 배경색
        /// </summary>
        /// 
        [XmlElement("BackColor")]
		[ProtoMember(3, IsRequired = true)]
        public int BackColorSerialized
        {
            // ToArgb packs alpha, red, green and blue into one int. The default Color.Black gives
            // 0xFF000000, which as a signed int is -16777216.
            get { return BackColor.ToArgb(); }
            set
            {
                // Goes through the BackColor setter, so loading a value is change-tracked. Color
                // equality also compares whether a colour is named, so Color.FromArgb(-16777216)
                // is not equal to Color.Black. Loading it over the default therefore counts as a
                // change.
                BackColor = Color.FromArgb(value);
            }
        }
        /// <summary>
        /// 글자색
        /// </summary>
        /// 
        Color _ForeColor = Color.Black;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[XmlIgnore]
		public Color ForeColor
		{
			get { return _ForeColor; }
			set
			{
				if (_ForeColor != value)
				{
					if (ChangeObjectDetail(_ForeColor, value)) SetChanged("ForeColor", _ForeColor, value);
					_ForeColor = value;
				}
			}
		}
        /// <summary>
        /// 글자색
        /// </summary>
        /// 
        [XmlElement("ForeColor")]
		[ProtoMember(4, IsRequired = true)]
        public int ForeColorSerialized
        {
            get { return ForeColor.ToArgb(); }
            set
            {
               // Same round trip as BackColorSerialized, feeding protobuf field 4 and the XML
               // element named ForeColor.
               ForeColor = Color.FromArgb(value);
            }
        }
        /// <summary>
        /// 고정 폭으로 표시합니다. (한글 및 반각은 고정 폭이 아님 - 체크시 고정폭에서 변경)
        /// </summary>
        /// 
        bool _UseFixDotFont = false;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(5, IsRequired = true)]
		public bool UseFixDotFont
		{
			get { return _UseFixDotFont; }
			set
			{
				if (_UseFixDotFont != value)
				{
					if (ChangeObjectDetail(_UseFixDotFont, value)) SetChanged("UseFixDotFont", _UseFixDotFont, value);
					_UseFixDotFont = value;
				}
			}
		}
        /// <summary>
        /// A plain flag serialized as protobuf field 6; like UseFixDotFont it starts false and
        /// InitProperty resets it to false.
        /// </summary>
        bool _HighQualityFont = false;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(6, IsRequired = true)]
		public bool HighQualityFont
		{
			get { return _HighQualityFont; }
			set
			{
				if (_HighQualityFont != value)
				{
					if (ChangeObjectDetail(_HighQualityFont, value)) SetChanged("HighQualityFont", _HighQualityFont, value);
					_HighQualityFont = value;
				}
			}
		}
        /// <summary>
        /// V위치 정렬
        /// </summary>
        /// 
        VAlign _VerticalAlign = VAlign.Top;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(7, IsRequired = true)]
		public VAlign VerticalAlign
		{
			get { return _VerticalAlign; }
			set
			{
				if (_VerticalAlign != value)
				{
					if (ChangeObjectDetail(_VerticalAlign, value)) SetChanged("VerticalAlign", _VerticalAlign, value);
					_VerticalAlign = value;
				}
			}
		}
        /// <summary>
        /// H위치 정렬
        /// </summary>
        /// 
        HAlign _HorisontalAlign = HAlign.Left;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(8, IsRequired = true)]
		public HAlign HorisontalAlign
		{
			get { return _HorisontalAlign; }
			set
			{
				if (_HorisontalAlign != value)
				{
					if (ChangeObjectDetail(_HorisontalAlign, value)) SetChanged("HorisontalAlign", _HorisontalAlign, value);
					_HorisontalAlign = value;
				}
			}
		}
        /// <summary>
        /// 폰트명
        /// </summary>
        /// 
        string _FontName = null;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(9, IsRequired = true)]
		public string FontName
		{
			get { return _FontName; }
			set
			{
				if (_FontName != value)
				{
					if (ChangeObjectDetail(_FontName, value)) SetChanged("FontName", _FontName, value);
					_FontName = value;
				}
			}
		}
        /// <summary>
        /// 행간
        /// </summary>
        /// 
        HwCommList<double> _Margin = null;
        /// <summary>
        /// The setter reacts only to replacing the whole list. Edits made inside the list reach
        /// SetChanged through the PropertiChange handler attached in InitProperty, and in this
        /// class only the list created there gets that handler.
        /// </summary>
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public HwCommList<double> Margin
		{
			get { return _Margin; }
			set
			{
				if (_Margin != value)
				{
					if (ChangeObjectDetail(_Margin, value)) SetChanged("Margin", _Margin, value);
					_Margin = value;
				}
			}
		}
        /// <summary>
        /// 대표형 폰트
        /// </summary>
        /// 
        string _FontLang = null;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public string FontLang
		{
			get { return _FontLang; }
			set
			{
				if (_FontLang != value)
				{
					if (ChangeObjectDetail(_FontLang, value)) SetChanged("FontLang", _FontLang, value);
					_FontLang = value;
				}
			}
		}
        string _FontFileName = null;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(12, IsRequired = true)]
		public string FontFileName
		{
			get { return _FontFileName; }
			set
			{
				if (_FontFileName != value)
				{
					if (ChangeObjectDetail(_FontFileName, value)) SetChanged("FontFileName", _FontFileName, value);
					_FontFileName = value;
				}
			}
		}
        ContinueTypes _ContinueType = ContinueTypes.Continue;
        [Category("")]
		[Description("")]
		[Localizable(true)]
		[Browsable(true)]
		[ProtoMember(13, IsRequired = true)]
		public ContinueTypes ContinueType
		{
			get { return _ContinueType; }
			set
			{
				if (_ContinueType != value)
				{
					if (ChangeObjectDetail(_ContinueType, value)) SetChanged("ContinueType", _ContinueType, value);
					_ContinueType = value;
				}
			}
		}

        public override void InitProperty()
        {
			_SizeX = 1;
			_SizeY = 1;
			_BackColor = Color.Black;
			_ForeColor = Color.Black;
			_UseFixDotFont = false;
			_HighQualityFont = false;
			_VerticalAlign = VAlign.Top;
			_HorisontalAlign = HAlign.Left;
			_FontName = null;
			// Unlike the field initializer, which leaves Margin null, the reset builds an empty
			// list and passes this object to its constructor.
			_Margin = new HwCommList<double>(this); 
			// Old and new are the same list because its contents changed in place; the handler's
			// argument is not used.
			_Margin.PropertiChange = (ex) => { 
      			SetChanged("Margin", _Margin, _Margin); 
       		};
			_FontLang = null;
			_FontFileName = null;
			_ContinueType = ContinueTypes.Continue;
			// Runs after the Margin list and its handler are set up, so the reset leaves an empty
			// change record.
			ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BitmapFontDisplay));
        }

        public BitmapFontDisplay()
        {
            StructID = 43366;
            ProductID = "SmartDesigner";
            StructVariable = "BitmapFontDisplay";
            StructName = "비트맵 폰트 정보 - 표시 정보";
            StructDescription = "";
            // Version is 2 here, while the other structures in these files use 1.
            Version = 2;
            UseDBAutomation = HwDBAutomation.UseRealSystemDataDBAutomation;
            TableName = "";
            UseHistory = false;
        }
    }
}
