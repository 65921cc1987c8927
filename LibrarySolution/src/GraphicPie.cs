/*
 * Declares the editable settings of a pie-style graph object: its layer, common settings, device
 * address, ruler ticks, shape, start position, direction, outline, fills and blink. Every public
 * setter follows one pattern: skip equal values, call ChangeObjectDetail, call SetChanged with the
 * old and new values only when that returns true, then store the new value. protobuf-net
 * serializes tags 1 to 18. The two colours travel as packed ARGB integers through private proxy
 * properties. InitProperty restores the field defaults without recording changes, and MakeProperty
 * publishes this type's property list to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using ProtoBuf;
using System.Windows.Media.Effects;
using System.Windows.Markup;
namespace LibrarySolution
{
    /// <summary>
    /// The object can be serialized by the runtime's binary formatter and by protobuf-net.
    /// protobuf-net reads only the ProtoMember tags 1 to 18, so changing or reusing a tag number
    /// makes previously stored data load into the wrong property.
    /// </summary>
    [Serializable]
    [ProtoContract]

    public class GraphicPie : GraphicsCommStruct
    {
        /// <summary>
        /// The class-typed settings start as null and nothing in this class creates them, so code
        /// that reads GraphicLayer, Common, Address, the fills or the blink setting must handle
        /// null.
        /// </summary>
        GraphicsLayer _GraphicLayer = null;
        CommonSetting _Common = null;
        NumberTranser _Address = null;
        /// <summary>
        /// These initializers are the defaults for a new object, and InitProperty repeats the same
        /// values. If one default changes, the matching assignment in InitProperty must change with
        /// it, or a reset object will differ from a new one.
        /// </summary>
        int _Ruller_Length = 100;
        int _Ruller_LargeCount = 10;
        int _Ruller_SmallCount = 10;
        bool _UseMiddleRuller = false;
        float _Ruller_Thickness = 1;
        /// <summary>
        /// The System.Drawing colour fields have no protobuf tag of their own. They are persisted
        /// through the integer proxies Ruller_ColorSerialized and PieOutLineColorSerialized.
        /// </summary>
        Color _Ruller_Color = Color.Black;
        PiePannelShape _PieShape = PiePannelShape.Ellipse;
        PiePannelShapeLoaction _PieStartLocation = PiePannelShapeLoaction.Top;
        GraphStartLocation _ValueStartLocationDirect = GraphStartLocation.Clockwise;
        bool _UsePieOutLine = false;
        Color _PieOutLineColor = Color.Black;
        FillSetting _FillColor = null;
        FillSetting _ReMainFillColor = null;
        BlinkSetting _RullerAxis_Blink = null;
        int _SmallRuller_Length = 50;

        /// <summary>
        /// The constructor runs the base constructor first, then fills in this type's identity and
        /// persistence metadata. Only those inherited fields are set here; the property fields keep
        /// their initializer values.
        /// </summary>
        public GraphicPie() : base()
        {
            
            #region ProtoMember 초기 할당
            StructID = 43278;

            ProductID = "SmartDesigner";
            StructVariable = "GraphicPie";
            StructName = "오브젝트 - 그래프 - 파이";
            StructDescription = "";
            Version = 3;

            // Storage behaviour comes from the HwDBAutomation enum, while TableName is left empty
            // and history is turned off for this object.
            UseDBAutomation = sydetro.Type.HwDBAutomation.DB저장;
            TableName = "";

            UseHistory = false;
            // New instances begin in the WPF editing mode of GraphicsCommMode.
            Mode = GraphicsCommMode.Editing_WPFMode;

            #endregion

        }



        /// <summary>
        /// The Category and Description attributes feed a property grid. Browsable(true) keeps the
        /// property visible there, even though its category text is empty.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }

            set
            {
                // The guard stops a same-value assignment from reaching ChangeObjectDetail or
                // SetChanged. For class types, what counts as "equal" is decided by how the !=
                // operator is defined for that type.
                if (this._GraphicLayer != value)
                {
                    // SetChanged runs before the field is overwritten, so the old value it
                    // receives is still the stored one. If the assignment were moved above this
                    // call, the old and new arguments would be the same object.
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        this.SetChanged("GraphicLayer", this._GraphicLayer, value);
                    // The field is updated even when ChangeObjectDetail returns false. That result
                    // only decides whether the change is recorded, not whether the value is kept.
                    this._GraphicLayer = value;
                }
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("확장설정 - 보안,인터락,옵셋,스크립트")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get
            {
                return _Common;
            }

            set
            {
                if (this._Common != value)
                {
                    if (ChangeObjectDetail(_Common, value))
                        this.SetChanged("Common", this._Common, value);
                    this._Common = value;
                }
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("디바이스 주소, 크기, 표시형태, 최소값, 최대값")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(3, IsRequired = true)]
        public NumberTranser Address
        {
            get
            {
                return _Address;
            }

            set
            {
                if (this._Address != value)
                {
                    if (ChangeObjectDetail(_Address, value))
                        this.SetChanged("Address", this._Address, value);
                    this._Address = value;
                }
            }
        }
        /// <summary>
        /// The setter accepts any int, including zero and negative values. Range checks, if any,
        /// must happen wherever the ruler is drawn.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(4, IsRequired = true)]
        public int Ruller_Length
        {
            get
            {
                return this._Ruller_Length;
            }

            set
            {
                if (this._Ruller_Length != value)
                {
                    if (ChangeObjectDetail(_Ruller_Length, value))
                        this.SetChanged("Ruller_Length", this._Ruller_Length, value);
                    this._Ruller_Length = value;
                }
            }
        }
        /// <summary>
        /// The large and small tick counts are stored exactly as given. A count of zero passes
        /// through the setter unchanged, so any division by these counts elsewhere has to guard for
        /// it.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(5, IsRequired = true)]
        public int Ruller_LargeCount
        {
            get
            {
                return this._Ruller_LargeCount;
            }

            set
            {
                if (this._Ruller_LargeCount != value)
                {
                    if (ChangeObjectDetail(_Ruller_LargeCount, value))
                        this.SetChanged("Ruller_LargeCount", this._Ruller_LargeCount, value);
                    this._Ruller_LargeCount = value;
                }
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(6, IsRequired = true)]
        public int Ruller_SmallCount
        {
            get
            {
                return this._Ruller_SmallCount;
            }

            set
            {
                if (this._Ruller_SmallCount != value)
                {
                    if (ChangeObjectDetail(_Ruller_SmallCount, value))
                        this.SetChanged("Ruller_SmallCount", this._Ruller_SmallCount, value);
                    this._Ruller_SmallCount = value;
                }
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(7, IsRequired = true)]
        public bool UseMiddleRuller
        {
            get
            {
                return this._UseMiddleRuller;
            }

            set
            {
                if (this._UseMiddleRuller != value)
                {
                    if (ChangeObjectDetail(_UseMiddleRuller, value))
                        this.SetChanged("UseMiddleRuller", this._UseMiddleRuller, value);
                    this._UseMiddleRuller = value;
                }
            }
        }
        /// <summary>
        /// Ruller_Thickness is a float with a default of 1. The != test in its setter is an exact
        /// float comparison.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(8, IsRequired = true)]
        public float Ruller_Thickness
        {
            get
            {
                return this._Ruller_Thickness;
            }

            set
            {
                // Because NaN never equals itself, assigning NaN always passes this test and goes
                // through the change path again, even when the stored value is already NaN.
                if (this._Ruller_Thickness != value)
                {
                    if (ChangeObjectDetail(_Ruller_Thickness, value))
                        this.SetChanged("Ruller_Thickness", this._Ruller_Thickness, value);
                    this._Ruller_Thickness = value;
                }
            }
        }
        /// <summary>
        /// This property carries no ProtoMember, so protobuf-net never writes it directly. It still
        /// appears in the property grid and records changes like the other properties.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        public Color Ruller_Color
        {
            get
            {
                return this._Ruller_Color;
            }

            set
            {
                if (this._Ruller_Color != value)
                {
                    if (ChangeObjectDetail(_Ruller_Color, value))
                        this.SetChanged("Ruller_Color", this._Ruller_Color, value);
                    this._Ruller_Color = value;
                }
            }
        }
        /// <summary>
        /// This private proxy is what protobuf-net stores under tag 9. It converts between Color
        /// and a single 32-bit ARGB integer.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        private int Ruller_ColorSerialized
        {
            get
            {
                // The value packs alpha, red, green and blue into one int. For example, the
                // default Color.Black becomes 0xFF000000, which is -16777216 as a signed int.
                return Ruller_Color.ToArgb();
            }

            set
            {
                // Loading goes through the public Ruller_Color setter rather than the field. A
                // deserialized colour therefore passes the equality guard, ChangeObjectDetail and
                // SetChanged just like an edit would.
                Ruller_Color = Color.FromArgb(value);
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public PiePannelShape PieShape
        {
            get
            {
                return this._PieShape;
            }

            set
            {
                if (this._PieShape != value)
                {
                    if (ChangeObjectDetail(_PieShape, value))
                        this.SetChanged("PieShape", this._PieShape, value);
                    this._PieShape = value;
                }
            }
        }
        /// <summary>
        /// The enum setters accept any value of the underlying type. A cast integer outside the
        /// declared members is stored without complaint.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("파이 모양에 따른 위치")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(11, IsRequired = true)]
        public PiePannelShapeLoaction PieStartLocation
        {
            get
            {
                return this._PieStartLocation;
            }

            set
            {
                if (this._PieStartLocation != value)
                {
                    if (ChangeObjectDetail(_PieStartLocation, value))
                        this.SetChanged("PieStartLocation", this._PieStartLocation, value);
                    this._PieStartLocation = value;
                }
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("시계방향, 반시계방향")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(12, IsRequired = true)]
        public GraphStartLocation ValueStartLocationDirect
        {
            get
            {
                return this._ValueStartLocationDirect;
            }

            set
            {
                if (this._ValueStartLocationDirect != value)
                {
                    if (ChangeObjectDetail(_ValueStartLocationDirect, value))
                        this.SetChanged("ValueStartLocationDirect", this._ValueStartLocationDirect, value);
                    this._ValueStartLocationDirect = value;
                }
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("그래프 표시영역 테두리")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(13, IsRequired = true)]
        public bool UsePieOutLine
        {
            get
            {
                return this._UsePieOutLine;
            }

            set
            {
                if (this._UsePieOutLine != value)
                {
                    if (ChangeObjectDetail(_UsePieOutLine, value))
                        this.SetChanged("UsePieOutLine", this._UsePieOutLine, value);
                    this._UsePieOutLine = value;
                }
            }
        }
        /// <summary>
        /// The outline colour uses the same split as Ruller_Color: it is visible in the grid with
        /// no tag, while the private proxy at tag 14 does the actual storage.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("그래프 표시영역 테두리 색상")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        public Color PieOutLineColor
        {
            get
            {
                return this._PieOutLineColor;
            }

            set
            {
                if (this._PieOutLineColor != value)
                {
                    if (ChangeObjectDetail(_PieOutLineColor, value))
                        this.SetChanged("PieOutLineColor", this._PieOutLineColor, value);
                    this._PieOutLineColor = value;
                }
            }
        }
        /// <summary>
        /// The proxy stores ToArgb() on write and rebuilds the colour with Color.FromArgb on read,
        /// so only the ARGB channels survive a round trip.
        /// </summary>
        [ProtoMember(14, IsRequired = true)]
        private int PieOutLineColorSerialized
        {
            get
            {
                return PieOutLineColor.ToArgb();
            }

            set
            {
                PieOutLineColor = Color.FromArgb(value);
            }
        }
        /// <summary>
        /// FillColor and ReMainFillColor are two separate FillSetting references. They start as
        /// null, and assigning the same instance to both means later changes to that instance
        /// affect both fills.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("그래프 표시영역 채우기 색상")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(15, IsRequired = true)]
        public LibrarySolution.FillSetting FillColor
        {
            get
            {
                return _FillColor;
            }

            set
            {
                if (this._FillColor != value)
                {
                    if (ChangeObjectDetail(_FillColor, value))
                        this.SetChanged("FillColor", this._FillColor, value);
                    this._FillColor = value;
                }
            }
        }
        [CategoryAttribute("")]
        [DescriptionAttribute("그래프 표시영역 바탕채우기 색상")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(16, IsRequired = true)]
        public LibrarySolution.FillSetting ReMainFillColor
        {
            get
            {
                return _ReMainFillColor;
            }

            set
            {
                if (this._ReMainFillColor != value)
                {
                    if (ChangeObjectDetail(_ReMainFillColor, value))
                        this.SetChanged("ReMainFillColor", this._ReMainFillColor, value);
                    this._ReMainFillColor = value;
                }
            }
        }
        /// <summary>
        /// The blink setting for the ruler axis is an object reference like the fills. It starts as
        /// null and is replaced whole through the setter.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(17, IsRequired = true)]
        public BlinkSetting RullerAxis_Blink
        {
            get
            {
                return _RullerAxis_Blink;
            }

            set
            {
                if (this._RullerAxis_Blink != value)
                {
                    if (ChangeObjectDetail(_RullerAxis_Blink, value))
                        this.SetChanged("RullerAxis_Blink", this._RullerAxis_Blink, value);
                    this._RullerAxis_Blink = value;
                }
            }
        }
        /// <summary>
        /// The small ruler has its own length, which defaults to 50, half of Ruller_Length's
        /// default of 100. The two lengths are stored independently and nothing here ties one to
        /// the other.
        /// </summary>
        [CategoryAttribute("")]
        [DescriptionAttribute("")]
        [LocalizableAttribute(true)]
        [BrowsableAttribute(true)]
        [ProtoMember(18, IsRequired = true)]
        public int SmallRuller_Length
        {
            get
            {
                return this._SmallRuller_Length;
            }

            set
            {
                if (this._SmallRuller_Length != value)
                {
                    if (ChangeObjectDetail(_SmallRuller_Length, value))
                        this.SetChanged("SmallRuller_Length", this._SmallRuller_Length, value);
                    this._SmallRuller_Length = value;
                }
            }
        }

        /// <summary>
        /// Restores every field to its initializer value by writing the fields directly. This
        /// bypasses the setters, so ChangeObjectDetail and SetChanged are never called during a
        /// reset.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Address = null;
            _Ruller_Length = 100;
            _Ruller_LargeCount = 10;
            _Ruller_SmallCount = 10;
            _UseMiddleRuller = false;
            _Ruller_Thickness = 1;
            _Ruller_Color = Color.Black;
            _PieShape = PiePannelShape.Ellipse;
            _PieStartLocation = PiePannelShapeLoaction.Top;
            _ValueStartLocationDirect = GraphStartLocation.Clockwise;
            _UsePieOutLine = false;
            _PieOutLineColor = Color.Black;
            _FillColor = null;
            _ReMainFillColor = null;
            _RullerAxis_Blink = null;
            _SmallRuller_Length = 50;
            // Clearing the change record after the assignments leaves the object looking
            // unmodified. This holds no matter what had been recorded before the reset.
            this.ClearChanged();
        }



        /// <summary>
        /// The base class's AllProperty is filled with the property information that
        /// COMMCODEINFO.GetPropertyInfo returns for the exact type GraphicPie, not for whatever
        /// runtime type inherits from it.
        /// </summary>
        protected override void MakeProperty()
        {
            base.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicPie));
        }
    }
}
