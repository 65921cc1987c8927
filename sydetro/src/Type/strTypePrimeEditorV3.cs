using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Windows;
using System.Drawing;
using System.Drawing.Design;

namespace sydetro.Type
{
    #region PrimeEditor V3 확장 Class
    /// <summary>
    /// 글자 표시를 위한 클래스
    /// </summary>
    public class GlyphRunExtendInfo
    {
        /// <summary>
        /// Holds per-character glyph indexes and scaled advance widths for one string, with the
        /// total width and height.
        /// </summary>
        private GlyphTypeface m_glyphTypeface;
        public GlyphTypeface glyphTypeface
        {
            get
            {
                return m_glyphTypeface;
            }
            set
            {
                m_glyphTypeface = value;
            }
        }

        private string m_Text;
        public string Text
        {
            get
            {
                return m_Text;
            }
        }

        /// <summary>
        /// Stays true unless the typeface has no glyph typeface. In that case Text and both arrays
        /// remain null and the sizes stay 0.
        /// </summary>
        private bool m_isSuccess = true;
        public bool isSuccess
        {
            get
            {
                return m_isSuccess;
            }
        }
        private ushort[] m_glyphIndexes;
        public ushort[] glyphIndexes
        {
            get
            {
                return m_glyphIndexes;
            }

        }
        private double[] m_advanceWidths;
        public double[] advanceWidths
        {
            get
            {
                return m_advanceWidths;
            }
        }


        private double m_Fontsize;
        public double Fontsize
        {
            get
            {
                return m_Fontsize;
            }
        }



        //밑줄
        private bool m_isUnderLine = false;
        /// <summary>
        /// 밑줄여부를 지정합니다
        /// </summary>
        public bool isUnderLine
        {
            get
            {
                return m_isUnderLine;
            }
            set
            {
                m_isUnderLine = value;
            }
        }
        private bool m_iStrikeout = false;
        /// <summary>
        /// 중앙에 가로줄여부 지정
        /// </summary>
        public bool iStrikeout
        {
            get
            {
                return m_iStrikeout;
            }
            set
            {
                m_iStrikeout = value;
            }
        }
        /// <summary>
        /// Percentage scale applied to every advance width. 100 means no stretch.
        /// </summary>
        private double m_FontStretch = 100;
        public double FontStretch
        {
            get
            {
                return m_FontStretch;
            }

        }

        /// <summary>
        /// 글자넓이
        /// </summary>
        private double m_FontWidth;

        public double FontWidth
        {
            get
            {
                return m_FontWidth;
            }
            set
            {
                m_FontWidth = value;
            }
        }

        /// <summary>
        /// 글자높이
        /// </summary>
        private double m_FontHeight;

        public double FontHeight
        {
            get
            {
                return m_FontHeight;
            }
            set
            {
                m_FontHeight = value;
            }
        }



        /// <summary>
        /// GLYPH정보를 해당 텍스트와 사이즈 폰트를 이용하여 추출합니다
        /// </summary>
        public GlyphRunExtendInfo(string m_text, System.Windows.Media.Typeface m_FntType, double m_fontsize, double m_fontStretch = 100)
        {
            // The constructor stops here on failure, so no later field is set.
            if (m_FntType.TryGetGlyphTypeface(out m_glyphTypeface) == false)
            {
                m_isSuccess = false;
                return;
            }
            this.m_Text = m_text;

            this.m_FontStretch = m_fontStretch;

            this.m_Fontsize = m_fontsize;

            this.m_glyphIndexes = new ushort[this.m_Text.Length];
            this.m_advanceWidths = new double[this.m_Text.Length];




            double m_TextWidth = 0;
            for (int i = 0; i < this.m_Text.Length; i++)
            {
                ushort glyphIndex = 0;

                double width = 0;
                // A character with no glyph gets a width of one font size scaled by the stretch,
                // and its glyph index stays 0. For example, size 10 at stretch 100 gives 10.
                if (m_glyphTypeface.CharacterToGlyphMap.Keys.Contains(m_Text[i]) == false)
                {
                    //글자없는경우
                    width = m_Fontsize * ((m_FontStretch) * 0.01f);
                    advanceWidths[i] = width;
                    m_TextWidth = m_TextWidth + width;
                    continue;
                }

                glyphIndex = m_glyphTypeface.CharacterToGlyphMap[m_Text[i]];

                glyphIndexes[i] = glyphIndex;

                // AdvanceWidths are in em units, so they are multiplied by the font size. For
                // example, 0.5 em at size 12 and stretch 100 gives 6.
                width = m_glyphTypeface.AdvanceWidths[glyphIndex] * m_Fontsize * ((m_FontStretch) * 0.01);
                advanceWidths[i] = width;
                m_TextWidth = m_TextWidth + width;

            }
            // Rounded up to a whole unit. For example, a glyph height of 1.21 at size 10 gives
            // 12.1, which becomes 13.
            this.FontHeight = Math.Ceiling(m_glyphTypeface.Height * m_fontsize);
            // 글자의 폭을 계산합니다
            this.FontWidth = m_TextWidth + this.m_Fontsize * 0.125f;


        }



    }
    #endregion

    /// <summary>
    /// Pen 정보를 구성하기 위한 정보입니다.
    /// </summary>
    [Serializable]
    [ProtoContract()]
    public class GraphPenStyle
    {

        /// <summary>
        /// Line 렌더링 사용 여부
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore()]
        public bool UsedLine = true;

        /// <summary>
        /// Pen 색상
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore()]
        public System.Drawing.Color Color = System.Drawing.Color.White;

        /// <summary>
        /// Pen 두께
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore()]
        public double LineWidth = 1;
        /// <summary>
        /// Pen 대쉬타입
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore()]
        public BD_LineDashTypes LineDash = BD_LineDashTypes.Solid;

        /// <summary>
        /// Point 렌더링 사용 여부
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore()]
        public bool UsedPoint = true;


        /// <summary>
        /// Point Pen 색상
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore()]
        public System.Drawing.Color PointColor = System.Drawing.Color.White;
        
        /// <summary>
        /// Point Pen 두께
        /// </summary>
        [XmlIgnore]
        [ProtoIgnore()]
        public double PointWidth = 1;

        /// <summary>
        /// The parameterless constructor lets serializers create the object. Every field keeps its
        /// inline default.
        /// </summary>
        public GraphPenStyle()
        {

        }

        /// <summary>
        /// Pen 정보 생성자
        /// </summary>
        public GraphPenStyle(bool m_UsedLine, System.Drawing.Color m_Color, double m_LineWidth, BD_LineDashTypes m_LineDash)
        {
            this.UsedLine = m_UsedLine;
            this.Color = m_Color;
            this.LineWidth = m_LineWidth;
            this.LineDash = m_LineDash;
        }

        /// <summary>
        /// Pen 정보 생성자
        /// </summary>
        public GraphPenStyle(bool m_UsedLine, System.Drawing.Color m_Color, double m_LineWidth, BD_LineDashTypes m_LineDash, bool m_UsedPoint, System.Drawing.Color m_PointColor, double m_PointWidth)
        {
            this.UsedLine = m_UsedLine;
            this.Color = m_Color;
            this.LineWidth = m_LineWidth;
            this.LineDash = m_LineDash;
            this.UsedPoint = m_UsedPoint;
            this.PointColor = m_PointColor;
            this.PointWidth = m_PointWidth;
        }



    }

    /// <summary>
    /// 그래프 XY축 GDI
    /// </summary>
    public class GraphXYRulerGDI
    {
        #region ★Ruler★ 관련
        /// <summary>
        /// 눈금 선을 표시 여부 기본 true
        /// </summary>
        public bool isRulerShow = true;
        /// <summary>
        /// 축당 눈금 갯수, Value와 String으로 제공되는 눈금의 갯수가 이 갯수보다 클경우 값과 String의 눈금도 지정된 갯수대로 표시됨
        /// </summary>
        public int RulerCount = 0;
        /// <summary>
        /// 눈금의 길이
        /// </summary>
        public float RulerLength = 0;

        /// <summary>
        /// 그래프 좌표에 Ruller의 선이 그려지는지 여부
        /// </summary>
        public bool isRullerSnapGrid = false;

        /// <summary>
        /// Ruller선 연장선 스타일 Pen
        /// </summary>
        public System.Drawing.Pen RullerSnapPen = null;

        /// <summary>
        /// Ruller선 스타일 Pen 사용
        /// </summary>
        public bool UseRullerSnapStyle = false;
        
        /// <summary>
        /// Ruller선 연장선 대쉬타입
        /// </summary>
        public BD_LineDashTypes RullerSnapStyle = BD_LineDashTypes.Solid;

        /// <summary>
        /// 눈금 Pen
        /// </summary>
        public System.Drawing.Pen RulerPen = null;

        /// <summary>
        /// 눈금선 스타일 Pen 사용
        /// </summary>
        public bool UseRulerPenStyle = false;

        /// <summary>
        /// Ruller선 대쉬타입
        /// </summary>
        public BD_LineDashTypes RulerPenStyle = BD_LineDashTypes.Solid;

        /// <summary>
        /// Height방향 눈금선 정렬 Center 기본
        /// </summary>
        public GraphRullerXAlignments RulerXAlign = GraphRullerXAlignments.Center;
        /// <summary>
        /// Width방향 눈금선
        /// </summary>
        public GraphRullerYAlignments RulerYAlign = GraphRullerYAlignments.Center;
        #endregion

        #region ★text★ 관련
        /// <summary>
        /// Each instance creates its own text settings, so rulers do not share a GraphTextGDI.
        /// </summary>
        public GraphTextGDI RulerText = new GraphTextGDI();



        #endregion
    }

    /// <summary>
    /// 그래프 XY축 WPF
    /// </summary>
    public class GraphXYRulerWPF
    {
        #region ★Ruler★ 관련
        /// <summary>
        /// 눈금 선을 표시 여부 기본 true
        /// </summary>
        public bool isRulerShow = true;
        /// <summary>
        /// 축당 눈금 갯수, Value와 String으로 제공되는 눈금의 갯수가 이 갯수보다 클경우 값과 String의 눈금도 지정된 갯수대로 표시됨
        /// </summary>
        public int RulerCount = 0;
        /// <summary>
        /// 눈금의 길이
        /// </summary>
        public float RulerLength = 0;

        /// <summary>
        /// 그래프 좌표에 Ruller의 선이 그려지는지 여부
        /// </summary>
        public bool isRullerSnapGrid = false;

        /// <summary>
        /// Ruller선 연장선 스타일 Pen
        /// </summary>
        public System.Windows.Media.Pen RullerSnapPen = null;

        /// <summary>
        /// 눈금 Pen
        /// </summary>
        public System.Windows.Media.Pen RulerPen = null;

        /// <summary>
        /// Height방향 눈금선 정렬 Center 기본
        /// </summary>
        public GraphRullerXAlignments RulerXAlign = GraphRullerXAlignments.Center;
        /// <summary>
        /// Width방향 눈금선
        /// </summary>
        public GraphRullerYAlignments RulerYAlign = GraphRullerYAlignments.Center;
        #endregion

        #region ★text★ 관련
        public GraphTextWPF RulerText = new GraphTextWPF();



        #endregion
    }
    /// <summary>
    /// Which fields apply depends on RullerDisplayType, which each constructor sets.
    /// </summary>
    public class RulerTypesGDI
    {
        /// <summary>
        /// 눈금의 종류 Number ,DateTime , Text로 구분됨
        /// </summary>
        public RullerDisplayTypes RullerDisplayType = RullerDisplayTypes.Number;

        #region RulerDisplayTypes 가 Number일때만 적용되는 정보

        /// <summary>
        /// Value값의 단위 기본은 없음
        /// </summary>
        public String Unit = "";

        /// <summary>
        /// value 값으로 변경되어 표시할떄 String.Format에서 사용되는 Format과 동일합니
        /// </summary>
        public String ValueFormat = "F0";

        /// <summary>
        /// Start 값 (디저인에서하면 NaN)
        /// </summary>
        public double MINVALUE = 0;

        /// <summary>
        /// End 값 (디저인에서하면 NaN)
        /// </summary>
        public double MAXVALUE = 0;

        /// <summary>
        /// Ruler 범위 고정 사용 여부
        /// </summary>
        public bool isRangeFix = false;
        private double m_RangeValue = 0;
        /// <summary>
        /// Ruler고정 분할 Value,  Ruler고정 사용 여부가 True일때만 사용가능
        /// </summary>
        public double RangeValue
        {
            get
            {
                return m_RangeValue;
            }
            // Setting a value also turns isRangeFix on. Setting it back to 0 does not turn it off.
            set
            {
                m_RangeValue = value;
                isRangeFix = true;
            }
        }
        #endregion

        #region RulerDisplayTypes 가 DateTime일때만 적용되는 정보
        /// <summary>
        /// Start 값 DateTime (디저인에서하면 NaN)
        /// </summary>
        public System.DateTime MINDATETIME;
        /// <summary>
        /// End 값 DateTime (디저인에서하면 NaN)
        /// </summary>
        public System.DateTime MAXDATETIME;

        /// <summary>
        /// DateTime 값으로 변경되어 표시할떄 String.Format에서 사용되는 Format과 동일합니
        /// </summary>
        public string DateTimeFormat;
        #endregion

        #region RulerDisplayTypes 가 Text일때만 적용되는 정보
        /// <summary>
        /// 문자열 눈금 자료
        /// </summary> 
        public List<string> TextValues;

        #endregion

        /// <summary>
        /// A reversed or empty range, where min &gt;= max (including min == max), stores NaN in
        /// both bounds. A NaN argument fails the test and is stored as given.
        /// </summary>
        public RulerTypesGDI(double m_MINVALUE, double m_MAXVALUE)
        {
            this.RullerDisplayType = RullerDisplayTypes.Number;
            if (m_MINVALUE >= m_MAXVALUE)
            {
                MINVALUE = Double.NaN;
                MAXVALUE = Double.NaN;
            }
            else
            {
                this.MINVALUE = m_MINVALUE;
                this.MAXVALUE = m_MAXVALUE;
            }
        }

        /// <summary>
        /// Unit is taken as given. ValueFormat keeps "F0" unless IsNullOrEmpty reports false for
        /// the argument.
        /// </summary>
        public RulerTypesGDI(double m_MINVALUE, double m_MAXVALUE, String m_ValueFormat, String m_Unit)
        {
            this.RullerDisplayType = RullerDisplayTypes.Number;
            this.Unit = m_Unit;
            if (m_ValueFormat.IsNullOrEmpty() == false)
                this.ValueFormat = m_ValueFormat;

            if (m_MINVALUE >= m_MAXVALUE)
            {
                MINVALUE = Double.NaN;
                MAXVALUE = Double.NaN;
            }
            else
            {
                this.MINVALUE = m_MINVALUE;
                this.MAXVALUE = m_MAXVALUE;
            }
        }

        public RulerTypesGDI(double m_MINVALUE, double m_MAXVALUE, String m_ValueFormat)
        {
            this.RullerDisplayType = RullerDisplayTypes.Number;
            if (m_ValueFormat.IsNullOrEmpty() == false)
                this.ValueFormat = m_ValueFormat;

            if (m_MINVALUE >= m_MAXVALUE)
            {
                MINVALUE = Double.NaN;
                MAXVALUE = Double.NaN;
            }
            else
            {
                this.MINVALUE = m_MINVALUE;
                this.MAXVALUE = m_MAXVALUE;
            }
        }


        /// <summary>
        /// Dates are stored without any order check, unlike the numeric constructors. An empty
        /// format falls back to "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public RulerTypesGDI(System.DateTime m_MINDATETIME, System.DateTime m_MAXDATETIME, String m_DateTimeFormat = "yyyy-MM-dd HH:mm:ss")
        {
            this.RullerDisplayType = RullerDisplayTypes.DateTime;
            if (m_DateTimeFormat.IsNullOrEmpty()) DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            else DateTimeFormat = m_DateTimeFormat;
            this.MINDATETIME = m_MINDATETIME;
            this.MAXDATETIME = m_MAXDATETIME;
        }

        public RulerTypesGDI(System.DateTime m_MINDATETIME, System.DateTime m_MAXDATETIME, String m_Unit, String m_DateTimeFormat = "yyyy-MM-dd HH:mm:ss")
        {
            this.RullerDisplayType = RullerDisplayTypes.DateTime;
            this.Unit = m_Unit;

            if (m_DateTimeFormat.IsNullOrEmpty()) DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            else DateTimeFormat = m_DateTimeFormat;
            this.MINDATETIME = m_MINDATETIME;
            this.MAXDATETIME = m_MAXDATETIME;
        }

        /// <summary>
        /// Stores the same list instance, so later edits by the caller are seen by this ruler.
        /// </summary>
        public RulerTypesGDI(System.Collections.Generic.List<String> m_TextValues)
        {
            this.RullerDisplayType = RullerDisplayTypes.Text;

            this.TextValues = m_TextValues;
        }
    }

    /// <summary>
    /// 그래프 타원 눈금 정보
    /// </summary>
    public class GraphEllipseRuler
    {

        #region private
        /// <summary>
        /// 타원 눈금 표시 여부
        /// </summary>
        private bool _EllipseRulerShow = true;

        /// <summary>
        /// 타원 눈금 길이
        /// </summary>
        private double _EllipseRulerLength = 0;

        /// <summary>
        /// 타원 눈금 갯수
        /// </summary>
        private int _EllipseRulerCounter = 0;

        /// <summary>
        /// 타원 눈금 Pen 정보
        /// </summary>
        private System.Windows.Media.Pen _EllipseRulerPenStyle;

        /// <summary>
        /// 타원 눈금 정렬 기준 Center 기본값
        /// </summary>
        private GraphEllipseAlignments _EllipseRulerAlignment = GraphEllipseAlignments.Center;
        /// <summary>
        /// 타원 눈금 Ruler 시작 점
        /// </summary>
        private AngleStart _StartAngle = AngleStart.Top;

        #endregion
        #region public

        /// <summary>
        /// 타원 눈금 표시 여부
        /// </summary>
        public bool EllipseRulerShow
        {
            get
            {
                return this._EllipseRulerShow;
            }
            set
            {
                this._EllipseRulerShow = value;
            }
        }

        /// <summary>
        /// 타원 눈금 길이
        /// </summary>
        public double EllipseRulerLength
        {
            get
            {
                return this._EllipseRulerLength;
            }
            set
            {
                this._EllipseRulerLength = value;
            }
        }
        /// <summary>
        /// 타원 눈금 갯수
        /// </summary>

        public int EllipseRulerCounter
        {
            get
            {
                return this._EllipseRulerCounter;
            }
            set
            {
                this._EllipseRulerCounter = value;
            }
        }
        /// <summary>
        /// 타원 눈금 Pen 정보
        /// </summary>
        public System.Windows.Media.Pen EllipseRulerPenStyle
        {
            get
            {
                return this._EllipseRulerPenStyle;
            }
            set
            {
                this._EllipseRulerPenStyle = value;
            }
        }
        /// <summary>
        /// 타원 눈금 정렬 기준 Center 기본값
        /// </summary>
        public GraphEllipseAlignments EllipseRulerAlignment
        {
            get
            {
                return this._EllipseRulerAlignment;
            }
            set
            {
                this._EllipseRulerAlignment = value;
            }
        }

        /// <summary>
        /// 타원 눈금 Ruler 시작 점
        /// </summary>
        public AngleStart StartAngle
        {
            get
            {
                return this._StartAngle;
            }
            set
            {
                this._StartAngle = value;
            }
        }
        #endregion
        public GraphEllipseRuler()
        {
        }

        /// <summary>
        /// The length arrives as an int and is stored in a double field, so fractional lengths can
        /// only be set through the property.
        /// </summary>
        public GraphEllipseRuler(bool m_EllipseRulerShow, int m_EllipseRulerLength, int m_EllipseRulerCounter, System.Windows.Media.Pen m_EllipseRulerPenStyle, GraphEllipseAlignments m_EllipseRulerAlignment, AngleStart m_StartAngle)
        {
            this._EllipseRulerShow = m_EllipseRulerShow;
            this._EllipseRulerLength = m_EllipseRulerLength;
            this._EllipseRulerCounter = m_EllipseRulerCounter;
            this._EllipseRulerPenStyle = m_EllipseRulerPenStyle;
            this._EllipseRulerAlignment = m_EllipseRulerAlignment;
            this._StartAngle = m_StartAngle;
        }

    }

    /// <summary>
    /// 그래프 타원 눈금 정보
    /// </summary>
    public class GraphEllipseRulerGDI
    {

        #region private
        /// <summary>
        /// 타원 눈금 표시 여부
        /// </summary>
        private bool _EllipseRulerShow = true;

        /// <summary>
        /// 타원 눈금 길이
        /// </summary>
        private double _EllipseRulerLength = 0;

        /// <summary>
        /// 타원 눈금 갯수
        /// </summary>
        private int _EllipseRulerCounter = 0;

        /// <summary>
        /// 타원 눈금 Pen 정보
        /// </summary>
        private System.Drawing.Pen _EllipseRulerPenStyle;

        /// <summary>
        /// 타원 눈금 정렬 기준 Center 기본값
        /// </summary>
        private GraphEllipseAlignments _EllipseRulerAlignment = GraphEllipseAlignments.Center;
        /// <summary>
        /// 타원 눈금 Ruler 시작 점
        /// </summary>
        private AngleStart _StartAngle = AngleStart.Top;

        #endregion
        #region public

        /// <summary>
        /// 타원 눈금 표시 여부
        /// </summary>
        public bool EllipseRulerShow
        {
            get
            {
                return this._EllipseRulerShow;
            }
            set
            {
                this._EllipseRulerShow = value;
            }
        }

        /// <summary>
        /// 타원 눈금 길이
        /// </summary>
        public double EllipseRulerLength
        {
            get
            {
                return this._EllipseRulerLength;
            }
            set
            {
                this._EllipseRulerLength = value;
            }
        }
        /// <summary>
        /// 타원 눈금 갯수
        /// </summary>

        public int EllipseRulerCounter
        {
            get
            {
                return this._EllipseRulerCounter;
            }
            set
            {
                this._EllipseRulerCounter = value;
            }
        }
        /// <summary>
        /// 타원 눈금 Pen 정보
        /// </summary>
        public System.Drawing.Pen EllipseRulerPenStyle
        {
            get
            {
                return this._EllipseRulerPenStyle;
            }
            set
            {
                this._EllipseRulerPenStyle = value;
            }
        }
        /// <summary>
        /// 타원 눈금 정렬 기준 Center 기본값
        /// </summary>
        public GraphEllipseAlignments EllipseRulerAlignment
        {
            get
            {
                return this._EllipseRulerAlignment;
            }
            set
            {
                this._EllipseRulerAlignment = value;
            }
        }

        /// <summary>
        /// 타원 눈금 Ruler 시작 점
        /// </summary>
        public AngleStart StartAngle
        {
            get
            {
                return this._StartAngle;
            }
            set
            {
                this._StartAngle = value;
            }
        }
        #endregion
        public GraphEllipseRulerGDI()
        {
        }

        /// <summary>
        /// As in the WPF version, the int length is widened to double on storage.
        /// </summary>
        public GraphEllipseRulerGDI(bool m_EllipseRulerShow, int m_EllipseRulerLength, int m_EllipseRulerCounter, System.Drawing.Pen m_EllipseRulerPenStyle, GraphEllipseAlignments m_EllipseRulerAlignment, AngleStart m_StartAngle)
        {
            this._EllipseRulerShow = m_EllipseRulerShow;
            this._EllipseRulerLength = m_EllipseRulerLength;
            this._EllipseRulerCounter = m_EllipseRulerCounter;
            this._EllipseRulerPenStyle = m_EllipseRulerPenStyle;
            this._EllipseRulerAlignment = m_EllipseRulerAlignment;
            this._StartAngle = m_StartAngle;
        }

    }

    /// <summary>
    /// 그래프 텍스트 정보 GDI
    /// </summary>
    public class GraphTextGDI
    {
        /// <summary>
        /// 텍스트 표시여부 기본값 true 
        /// </summary>
        public bool isTextView = true;

        /// <summary>
        /// 텍스트 FontFamily 정보
        /// </summary>
        public System.Drawing.FontFamily FontFamily = new System.Drawing.FontFamily("tahoma");

        /// <summary>
        /// 텍스트 크기 정보
        /// </summary>
        public float FontSize = 10;
        
        /// <summary>
        /// 텍스트 Brush 정보
        /// </summary>
        public System.Drawing.Brush FontColor = System.Drawing.Brushes.Black;

        /// <summary>
        ///  텍스트 스타일 정보
        /// </summary>
        public System.Drawing.FontStyle FontStyle = System.Drawing.FontStyle.Regular;

        /// <summary>
        /// 텍스트 X축 정렬 정보 기본값은 TextXAlignments.Center
        /// </summary>
        public TextXAlignments XAlign = TextXAlignments.Center;

        /// <summary>
        /// 텍스트 Y축 정렬 정보 기본값은 TextYAlignments.Center
        /// </summary>
        public TextYAlignments YAlign = TextYAlignments.Center;

        /// <summary>
        /// 텍스트 회전값 -180~180
        /// </summary>
        public double Angle = 0;

        /// <summary>
        /// 텍스트 오프셋
        /// </summary>
        public float TextOffset = 0f;

        /// <summary>
        /// Empty by default. It is not set by the constructor.
        /// </summary>
        public string Format = "";


        /// <summary>
        /// 문자지 생성자
        /// </summary>
        public GraphTextGDI()
        {
        }
    }


    /// <summary>
    /// 그래프 텍스트 정보
    /// </summary>
    public class GraphTextWPF
    {
        /// <summary>
        /// 텍스트 표시여부 기본값 true 
        /// </summary>
        public bool isTextView = true;

        /// <summary>
        /// 텍스트 FontFamily 정보
        /// </summary>
        public System.Windows.Media.Typeface FontFamily = new System.Windows.Media.Typeface("tahoma");

        /// <summary>
        /// 텍스트 크기 정보
        /// </summary>
        public float FontSize = 10;
        /// <summary>
        /// 텍스트 Brush 정보
        /// </summary>
        public System.Windows.Media.Brush FontColor = System.Windows.Media.Brushes.Black;

        /// <summary>
        ///  텍스트 스타일 정보
        /// </summary>
        public System.Windows.FontStyle FontStyle = System.Windows.FontStyles.Normal;

        /// <summary>
        /// 텍스트 X축 정렬 정보 기본값은 TextXAlignments.Center
        /// </summary>
        public TextXAlignments XAlign = TextXAlignments.Center;

        /// <summary>
        /// 텍스트 Y축 정렬 정보 기본값은 TextYAlignments.Center
        /// </summary>
        public TextYAlignments YAlign = TextYAlignments.Center;

        /// <summary>
        /// 텍스트 회전값 -180~180
        /// </summary>
        public double Angle = 0;

        /// <summary>
        /// 텍스트 오프셋
        /// </summary>
        public float TextOffset = 0f;

        /// <summary>
        /// 문자지 생성자
        /// </summary>
        public GraphTextWPF()
        {
        }
    }

    /// <summary>
    /// 텍스트 정보
    /// </summary>
    public class GraphText
    {
        /// <summary>
        /// 글씨표시여부
        /// </summary>
        public bool isTextView = true;
        /// <summary>
        /// 텍스트 String Format
        /// </summary>
        public string TextStringFormat = "0";
        /// <summary>
        /// 단위 
        /// </summary>
        public string Unit = "";
        /// <summary>
        /// 글씨 margin 여백
        /// </summary>
        public double TextMargin;
        /// <summary>
        /// 글씨 폰트
        /// </summary>
        public System.Windows.Media.Typeface TextFont;
        /// <summary>
        /// 글씨 크기
        /// </summary>
        public double TextFontSize;
        /// <summary>
        /// 글씨색
        /// </summary>
        public System.Windows.Media.Brush TextFontColor;
        /// <summary>
        /// 글씨 X축 속성
        /// </summary>
        public TextXAlignments XAlign = TextXAlignments.Left;
        /// <summary>
        /// 글씨 Y축 속성
        /// </summary>
        public TextYAlignments YAlign = TextYAlignments.Top;
        /// <summary>
        /// 글씨 각도
        /// </summary>
        public double Angle = 0;
        public GraphText()
        {
        }

    }

    /// <summary>
    /// 로그 눈금 정보
    /// </summary>
    public class LogRullerInfo
    {

        /// <summary>
        /// 메인 눈금 눈금선 X방향 정렬
        /// </summary>
        public GraphRullerXAlignments XRullerDirect = GraphRullerXAlignments.Top;
        /// <summary>
        /// 메인 눈금 눈금선 Y방향 정렬
        /// </summary>
        public GraphRullerYAlignments YRullerDirect = GraphRullerYAlignments.Right;
        /// <summary>
        /// 메인 눈금 펜스타일
        /// </summary>
        public System.Drawing.Pen RulerPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f);
        /// <summary>
        /// 메인 눈금 길이
        /// </summary>
        public float RulerLen = 5f;
        /// <summary>
        /// 메인 눈금 종류
        /// </summary>
        public LogSmallRulerTypes RulerType = LogSmallRulerTypes.Ruler;


        /// <summary>
        /// 추가눈금 표시 여부
        /// </summary>
        public bool isSmallRuler = true;
        /// <summary>
        /// 추가눈금 눈금 종류
        /// </summary>
        public LogSmallRulerTypes SmallRulerType = LogSmallRulerTypes.Ruler;
        /// <summary>
        /// 추가눈금 펜스타일
        /// </summary>
        public System.Drawing.Pen SmallRulerPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f);


        /// <summary>
        /// 눈금 첫숫자만 표시여부
        /// </summary>
        public bool FirstNumberTextDraw = true;

        /// <summary>
        /// 글씨표시여부
        /// </summary>
        public bool isTextShow = true;
        /// <summary>
        /// 텍스트 String Format
        /// </summary>
        public string Format = "";


        /// <summary>
        /// 눈금옆에 표시되는 글씨 정보
        /// </summary>
        public GraphTextGDI Textinfo = new GraphTextGDI()
        {
            FontColor = System.Drawing.Brushes.Black,
            FontFamily = new System.Drawing.FontFamily("tahoma"),
            FontSize = 10f,
            XAlign = TextXAlignments.Center,
            YAlign = TextYAlignments.Center,
            FontStyle = System.Drawing.FontStyle.Regular,

        };

        /// <summary>
        /// 글씨 오프셋
        /// </summary>
        public float TextOffset = 0f;


        /// <summary>
        /// All settings come from the field initialisers above.
        /// </summary>
        public LogRullerInfo()
        {
        }
    }
}
