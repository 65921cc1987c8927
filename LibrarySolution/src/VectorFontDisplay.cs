/*
 * Holds the display settings of a vector-font item: font name and file, size, style flags, fore
 * and back colours, a margin list, a stretch value, alignments, an IME index, a font key and a
 * continuation mode. Every setter follows the shared change-tracking pattern of guard,
 * ChangeObjectDetail, SetChanged with the old and new values, then store. The two colours are kept
 * as System.Drawing.Color but excluded from XML and carry no ProtoMember. Instead, int properties
 * holding their ARGB values are serialized and write back through the Color setters. InitProperty
 * restores every default, builds a fresh owned Margin list that reports in-place edits, and clears
 * recorded changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using sydetro.Type;
using sydetro;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class VectorFontDisplay : HwCommStruct
    {
        /// <summary>
        /// These defaults mirror InitProperty. FontName starts as "" while FontFileName starts as
        /// null, so readers of the two must handle both empty and null.
        /// </summary>
        private string _FontName = "";
        private string _FontFileName = null;
        /// <summary>
        /// FontSizes is a double compared with !=. Assigning NaN therefore always passes the guard,
        /// since NaN never equals itself.
        /// </summary>
        private double _FontSizes = 20;
        private bool _FontItalic = false;
        private bool _FontBold = false;
        private bool _StrikeThought = false;
        private bool _UnderLine = false;
        /// <summary>
        /// Color.White packs to the int -1 through ToArgb, and Color.Transparent to 16777215; those
        /// are the values the serialized properties carry by default.
        /// </summary>
        private System.Drawing.Color _ForeColor = System.Drawing.Color.White;
        private System.Drawing.Color _BackColor = System.Drawing.Color.Transparent;
        private HwCommList<double> _Margin = null;
        private uint _FontHStretch = 100;
        private VAlign _VertialAlign = VAlign.Middle;
        private HAlign _HorizontalAlign = HAlign.Center;
        private int _IMEIndex = 0;
        private uint _VectorFontKey = 0;
        private ContinueTypes _ContinueType = ContinueTypes.Continue;

        public VectorFontDisplay()
        {
            // Fixed identity and persistence metadata for the base class.
            this.StructID = 43368;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "VectorFontDisplay";
            this.StructName = "벡터 폰트 정보 - 표시 정보";
            this.StructDescription = "";
            this.Version = 3;
            this.UseDBAutomation = HwDBAutomation.TrueRecordWatching;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// ProtoMember tags 1 to 16 are the protobuf-net field numbers. Tags 8 and 9 belong to the
        /// int colour properties rather than the Color properties, and renumbering any of them
        /// breaks reading saved data.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string FontName
        {
            get
            {
                return this._FontName;
            }
            set
            {
                if (this._FontName != value)
                {
                    if (this.ChangeObjectDetail(this._FontName, value))
                        this.SetChanged("FontName", this._FontName, value);
                    this._FontName = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string FontFileName
        {
            get
            {
                return this._FontFileName;
            }
            set
            {
                if (this._FontFileName != value)
                {
                    if (this.ChangeObjectDetail(this._FontFileName, value))
                        this.SetChanged("FontFileName", this._FontFileName, value);
                    this._FontFileName = value;
                }
            }
        }

        [Category("")]
        [Description("문자의 크기를 설정합니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public double FontSizes
        {
            get
            {
                return this._FontSizes;
            }
            set
            {
                if (this._FontSizes != value)
                {
                    if (this.ChangeObjectDetail(this._FontSizes, value))
                        this.SetChanged("FontSizes", this._FontSizes, value);
                    this._FontSizes = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool FontItalic
        {
            get
            {
                return this._FontItalic;
            }
            set
            {
                if (this._FontItalic != value)
                {
                    if (this.ChangeObjectDetail(this._FontItalic, value))
                        this.SetChanged("FontItalic", this._FontItalic, value);
                    this._FontItalic = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool FontBold
        {
            get
            {
                return this._FontBold;
            }
            set
            {
                if (this._FontBold != value)
                {
                    if (this.ChangeObjectDetail(this._FontBold, value))
                        this.SetChanged("FontBold", this._FontBold, value);
                    this._FontBold = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool StrikeThought
        {
            get
            {
                return this._StrikeThought;
            }
            set
            {
                if (this._StrikeThought != value)
                {
                    if (this.ChangeObjectDetail(this._StrikeThought, value))
                        this.SetChanged("StrikeThought", this._StrikeThought, value);
                    this._StrikeThought = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public bool UnderLine
        {
            get
            {
                return this._UnderLine;
            }
            set
            {
                if (this._UnderLine != value)
                {
                    if (this.ChangeObjectDetail(this._UnderLine, value))
                        this.SetChanged("UnderLine", this._UnderLine, value);
                    this._UnderLine = value;
                }
            }
        }

        /// <summary>
        /// XmlIgnore and the missing ProtoMember keep this Color out of both serializers; its value
        /// is persisted only through ForeColorSerialized.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [XmlIgnore]
        public System.Drawing.Color ForeColor
        {
            get
            {
                return this._ForeColor;
            }
            set
            {
                // Color equality compares the ARGB value and also whether the colour is a named or
                // known one. Color.White and Color.FromArgb(-1) are therefore unequal, and
                // assigning one over the other counts as a change.
                if (this._ForeColor != value)
                {
                    if (this.ChangeObjectDetail(this._ForeColor, value))
                        this.SetChanged("ForeColor", this._ForeColor, value);
                    this._ForeColor = value;
                }
            }
        }

        /// <summary>
        /// Carries ForeColor under the XML element name ForeColor and as protobuf tag 8, converting
        /// between Color and a packed int.
        /// </summary>
        [XmlElement("ForeColor")]
        [ProtoMember(8, IsRequired = true)]
        public int ForeColorSerialized
        {
            get
            {
                // ToArgb packs alpha, red, green and blue from the high byte to the low, so opaque
                // white 0xFFFFFFFF is read as the int -1.
                return ForeColor.ToArgb();
            }
            set
            {
                // The value goes through the ForeColor setter, so change tracking runs on
                // deserialization too. FromArgb(-1) yields an unnamed colour, which is unequal to
                // the named default Color.White, so loading -1 still reaches ChangeObjectDetail.
                ForeColor = Color.FromArgb(value);
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [XmlIgnore]
        public System.Drawing.Color BackColor
        {
            get
            {
                return this._BackColor;
            }
            set
            {
                // The guard applies the named-versus-unnamed rule described for ForeColor, so a
                // colour with identical ARGB but a different origin still passes.
                if (this._BackColor != value)
                {
                    if (this.ChangeObjectDetail(this._BackColor, value))
                        this.SetChanged("BackColor", this._BackColor, value);
                    this._BackColor = value;
                }
            }
        }

        /// <summary>
        /// Carries BackColor under the XML element BackColor and as protobuf tag 9.
        /// </summary>
        [XmlElement("BackColor")]
        [ProtoMember(9, IsRequired = true)]
        public int BackColorSerialized
        {
            get
            {
                // Transparent has alpha 0 and red, green and blue at 255. Its packed value is
                // 0x00FFFFFF, or 16777215, while any colour with alpha 128 or more gives a
                // negative int.
                return BackColor.ToArgb();
            }
            set
            {
                // Setting runs through BackColor, so reading 16777215 back produces an unnamed
                // colour that compares unequal to the named default Color.Transparent.
                BackColor = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Nothing here fixes the length or the meaning of the entries in Margin. The setter
        /// compares references and attaches no PropertiChange callback to a list assigned through
        /// it; only the list created in InitProperty reports in-place edits.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public sydetro.Type.HwCommList<double> Margin
        {
            get
            {
                return this._Margin;
            }
            set
            {
                if (this._Margin != value)
                {
                    if (this.ChangeObjectDetail(this._Margin, value))
                        this.SetChanged("Margin", this._Margin, value);
                    this._Margin = value;
                }
            }
        }

        /// <summary>
        /// FontHStretch is a uint, so negative values cannot be stored, and it defaults to 100.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public uint FontHStretch
        {
            get
            {
                return this._FontHStretch;
            }
            set
            {
                if (this._FontHStretch != value)
                {
                    if (this.ChangeObjectDetail(this._FontHStretch, value))
                        this.SetChanged("FontHStretch", this._FontHStretch, value);
                    this._FontHStretch = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public VAlign VertialAlign
        {
            get
            {
                return this._VertialAlign;
            }
            set
            {
                if (this._VertialAlign != value)
                {
                    if (this.ChangeObjectDetail(this._VertialAlign, value))
                        this.SetChanged("VertialAlign", this._VertialAlign, value);
                    this._VertialAlign = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public HAlign HorizontalAlign
        {
            get
            {
                return this._HorizontalAlign;
            }
            set
            {
                if (this._HorizontalAlign != value)
                {
                    if (this.ChangeObjectDetail(this._HorizontalAlign, value))
                        this.SetChanged("HorizontalAlign", this._HorizontalAlign, value);
                    this._HorizontalAlign = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public int IMEIndex
        {
            get
            {
                return this._IMEIndex;
            }
            set
            {
                if (this._IMEIndex != value)
                {
                    if (this.ChangeObjectDetail(this._IMEIndex, value))
                        this.SetChanged("IMEIndex", this._IMEIndex, value);
                    this._IMEIndex = value;
                }
            }
        }

        /// <summary>
        /// VectorFontKey is a uint defaulting to 0, unlike the int table keys in VectorFontData,
        /// which default to -1.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public uint VectorFontKey
        {
            get
            {
                return this._VectorFontKey;
            }
            set
            {
                if (this._VectorFontKey != value)
                {
                    if (this.ChangeObjectDetail(this._VectorFontKey, value))
                        this.SetChanged("VectorFontKey", this._VectorFontKey, value);
                    this._VectorFontKey = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public ContinueTypes ContinueType
        {
            get
            {
                return this._ContinueType;
            }
            set
            {
                if (this._ContinueType != value)
                {
                    if (this.ChangeObjectDetail(this._ContinueType, value))
                        this.SetChanged("ContinueType", this._ContinueType, value);
                    this._ContinueType = value;
                }
            }
        }

        /// <summary>
        /// Every field is reset directly, without the setters, so no SetChanged calls happen during
        /// the reset.
        /// </summary>
        public override void InitProperty()
        {
            this._FontName = "";
            this._FontFileName = null;
            this._FontSizes = 20;
            this._FontItalic = false;
            this._FontBold = false;
            this._StrikeThought = false;
            this._UnderLine = false;
            this._ForeColor = System.Drawing.Color.White;
            this._BackColor = System.Drawing.Color.Transparent;
            // The new list is owned by this object. Its callback reports an edit under the Margin
            // name with the same list as both old and new value, because the contents change in
            // place.
            this._Margin = new HwCommList<double>(this);
            this._Margin.PropertiChange = (ex) =>
            {
                this.SetChanged("Margin", this._Margin, this._Margin);
            };
            this._FontHStretch = 100;
            this._VertialAlign = VAlign.Middle;
            this._HorizontalAlign = HAlign.Center;
            this._IMEIndex = 0;
            this._VectorFontKey = 0;
            this._ContinueType = ContinueTypes.Continue;
            // ClearChanged comes after all resets so the object ends with no recorded changes.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // typeof fixes this to VectorFontDisplay, so a subclass gets this class's property
            // info unless it overrides the method.
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(VectorFontDisplay));
        }
    }
}
