/*
 * Holds the editable, serializable settings for two designer graphics: a panel meter with scale
 * ticks, dial shape, needle and pin, and a statistics graph split into filled areas. It also holds
 * the per-area fill entry that the statistics graph keeps in a list. Each constructor fixes
 * identity metadata, and every property setter follows the same order: compare, let
 * ChangeObjectDetail decide whether to record, call SetChanged, then store. InitProperty writes
 * defaults straight into the backing fields and then calls ClearChanged. Persistence uses
 * [Serializable] and protobuf-net contracts, and Color values travel as ARGB integers through
 * private int properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using sydetro.Type;
using LibrarySolution;
using ProtoBuf;

namespace LibrarySolution
{
    #region 지능도형_판넬미터
    /// <summary>
    /// Settings object for the panel-meter graphic. The region title reads "intelligent shape,
    /// panel meter". Its fields group into scale (Ruller_*), dial shape and sweep direction, needle
    /// (Niddle*), pin (Pin*), and display-area fill and outline. The protobuf tags run from 1 to
    /// 25.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicPanelCircle : GraphicsCommStruct
    {
        /// <summary>
        /// Sets the fixed identity the framework reads for this struct. Each of the three classes
        /// in this file uses a different StructID (43279, 43280, 43281). StructVariable repeats the
        /// class name, and Version is 3 here while the two statistics types use 1. Mode is set only
        /// by the two GraphicsCommStruct classes, not by the list-entry class.
        /// </summary>
        public GraphicPanelCircle()
        {
            this.StructID = 43279;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicPanelCircle";
            this.StructName = "오브젝트 - 그래프 - 판넬미터";
            this.StructDescription = "";
            this.Version = 3;
            this.UseDBAutomation = HwDBAutomation.Select;
            this.TableName = "";
            this.UseHistory = false;

            this.Mode = GraphicsCommMode.Editing_WPFMode;

        }


        #region Property

        /// <summary>
        /// The backing fields hold the live values. Their initializers are the defaults of a
        /// freshly constructed object, and InitProperty writes the same values again; a new or
        /// changed default has to be edited in both places, or a reset would differ from a new
        /// instance.
        /// </summary>
        GraphicsLayer _GraphicLayer = null;
         /// <summary>
         /// Category and Description are System.ComponentModel attributes shown by a property grid,
         /// and Browsable(true) keeps the property listed there. ProtoMember fixes the protobuf-net
         /// field number, and IsRequired = true makes protobuf-net write the value even when it
         /// equals the default.
         /// </summary>
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
         {
             get { return _GraphicLayer; }
             set 
             { 
                // Every setter in this file uses this pattern. Assigning an equal value does
                // nothing. For class types, != compares references unless the type overloads the
                // operator, so a different but equal object still takes the change path.
                if(_GraphicLayer != value)
                {
                    // ChangeObjectDetail receives the old and new values and decides whether a
                    // change entry is made. SetChanged is called before the field is written, so
                    // it still receives the previous value as the old side.
                    if(ChangeObjectDetail(_GraphicLayer , value) )
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    // The field is written whether or not a change was recorded. A false result
                    // from ChangeObjectDetail only skips the record; it does not block the update.
                    _GraphicLayer = value; 
                }
             }
         }
        /// <summary>
        /// Extended settings; the description lists security, interlock, offset and script. The
        /// value is null by default and again after InitProperty.
        /// </summary>
        CommonSetting _Common = null;
         [Category("")]
        [Description("확장설정 - 보안,인터락,옵셋,스크립트")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
         {
             get { return _Common; }
             set 
             { 
                if(_Common != value)
                {
                    if(ChangeObjectDetail(_Common , value) )
                        SetChanged("Common", _Common, value);
                    _Common = value; 
                }
             }
         }
        /// <summary>
        /// Per its description, this holds the device address, size and display format. It is typed
        /// NumberTranser here, while the statistics graph uses AddressExtend under the same name
        /// and tag 3. The value is null until assigned.
        /// </summary>
        NumberTranser _Address = null;
         [Category("")]
        [Description("디바이스 주소, 크기, 표시형태")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public NumberTranser Address
         {
             get { return _Address; }
             set 
             { 
                if(_Address != value)
                {
                    if(ChangeObjectDetail(_Address , value) )
                        SetChanged("Address", _Address, value);
                    _Address = value; 
                }
             }
         }
        /// <summary>
        /// Length of the scale ticks; the default is 100. No range check is made in this class, so
        /// zero or negative values are stored and serialized as given.
        /// </summary>
        int _Ruller_Length = 100;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int Ruller_Length
         {
             get { return _Ruller_Length; }
             set 
             { 
                if(_Ruller_Length != value)
                {
                    if(ChangeObjectDetail(_Ruller_Length , value) )
                        SetChanged("Ruller_Length", _Ruller_Length, value);
                    _Ruller_Length = value; 
                }
             }
         }
        /// <summary>
        /// Tick counts are plain ints with defaults of 10 and 10. They are not validated here, so
        /// whatever reads them receives exactly the value that was set.
        /// </summary>
        int _Ruller_LargeCount = 10;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public int Ruller_LargeCount
         {
             get { return _Ruller_LargeCount; }
             set 
             { 
                if(_Ruller_LargeCount != value)
                {
                    if(ChangeObjectDetail(_Ruller_LargeCount , value) )
                        SetChanged("Ruller_LargeCount", _Ruller_LargeCount, value);
                    _Ruller_LargeCount = value; 
                }
             }
         }
        int _Ruller_SmallCount = 10;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public int Ruller_SmallCount
         {
             get { return _Ruller_SmallCount; }
             set 
             { 
                if(_Ruller_SmallCount != value)
                {
                    if(ChangeObjectDetail(_Ruller_SmallCount , value) )
                        SetChanged("Ruller_SmallCount", _Ruller_SmallCount, value);
                    _Ruller_SmallCount = value; 
                }
             }
         }
        /// <summary>
        /// The bool setter compares by value. Setting true twice reaches SetChanged only on the
        /// first assignment.
        /// </summary>
        bool _UseMiddleRuller = false;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public bool UseMiddleRuller
         {
             get { return _UseMiddleRuller; }
             set 
             { 
                if(_UseMiddleRuller != value)
                {
                    if(ChangeObjectDetail(_UseMiddleRuller , value) )
                        SetChanged("UseMiddleRuller", _UseMiddleRuller, value);
                    _UseMiddleRuller = value; 
                }
             }
         }
        /// <summary>
        /// Float values are compared exactly, so a value that differs only by rounding still counts
        /// as a change. NaN never equals itself, so assigning NaN takes the change path every time,
        /// even when the field already holds NaN.
        /// </summary>
        float _Ruller_Thickness = 1;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public float Ruller_Thickness
         {
             get { return _Ruller_Thickness; }
             set 
             { 
                if(_Ruller_Thickness != value)
                {
                    if(ChangeObjectDetail(_Ruller_Thickness , value) )
                        SetChanged("Ruller_Thickness", _Ruller_Thickness, value);
                    _Ruller_Thickness = value; 
                }
             }
         }
        /// <summary>
        /// This public Color property has no ProtoMember. protobuf-net reads and writes it only
        /// through the private int property that follows it.
        /// </summary>
        Color _Ruller_Color = Color.Black;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
         public Color Ruller_Color
         {
             get { return _Ruller_Color; }
             set 
             { 
                if(_Ruller_Color != value)
                {
                    if(ChangeObjectDetail(_Ruller_Color , value) )
                        SetChanged("Ruller_Color", _Ruller_Color, value);
                    _Ruller_Color = value; 
                }
             }
         }
         /// <summary>
         /// ToArgb packs alpha, red, green and blue into one int. For example, Color.Black becomes
         /// 0xFF000000, which is the negative int -16777216, and FromArgb unpacks that value on
         /// load.
         /// </summary>
         [ProtoMember(9, IsRequired = true)]
         private int Ruller_ColorSerialized
         {
             get
             {
                 return Ruller_Color.ToArgb();
             }
             set
             {
                 // Loading goes through the public setter, so a deserialized color runs the same
                 // compare-and-record path as an edit. Only the ARGB value survives; a known-color
                 // name is not stored.
                 Ruller_Color = Color.FromArgb(value);
             }
         }
        /// <summary>
        /// protobuf-net writes enum properties as their numeric values. Renumbering or reordering
        /// the members of PiePannelShape would therefore change what saved data means. The default
        /// here is Ellipse.
        /// </summary>
        PiePannelShape _PannelShape = PiePannelShape.Ellipse;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public PiePannelShape PannelShape
         {
             get { return _PannelShape; }
             set 
             { 
                if(_PannelShape != value)
                {
                    if(ChangeObjectDetail(_PannelShape , value) )
                        SetChanged("PannelShape", _PannelShape, value);
                    _PannelShape = value; 
                }
             }
         }
        /// <summary>
        /// Where the dial starts; the default is Top. The enum type keeps the spelling
        /// PiePannelShapeLoaction, which code must use as written.
        /// </summary>
        PiePannelShapeLoaction _PannelStartLocation = PiePannelShapeLoaction.Top;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public PiePannelShapeLoaction PannelStartLocation
         {
             get { return _PannelStartLocation; }
             set 
             { 
                if(_PannelStartLocation != value)
                {
                    if(ChangeObjectDetail(_PannelStartLocation , value) )
                        SetChanged("PannelStartLocation", _PannelStartLocation, value);
                    _PannelStartLocation = value; 
                }
             }
         }
        /// <summary>
        /// This property is typed GraphStartLocation but holds the value's sweep direction. Its
        /// default is Clockwise, stored under tag 12.
        /// </summary>
        GraphStartLocation _ValueStartLocationDirect = GraphStartLocation.Clockwise;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public GraphStartLocation ValueStartLocationDirect
         {
             get { return _ValueStartLocationDirect; }
             set 
             { 
                if(_ValueStartLocationDirect != value)
                {
                    if(ChangeObjectDetail(_ValueStartLocationDirect , value) )
                        SetChanged("ValueStartLocationDirect", _ValueStartLocationDirect, value);
                    _ValueStartLocationDirect = value; 
                }
             }
         }
        /// <summary>
        /// Needle style, stored under tag 13 with Line1 as the default.
        /// </summary>
        NiddleShape _NiddleShapeType = NiddleShape.Line1;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public NiddleShape NiddleShapeType
         {
             get { return _NiddleShapeType; }
             set 
             { 
                if(_NiddleShapeType != value)
                {
                    if(ChangeObjectDetail(_NiddleShapeType , value) )
                        SetChanged("NiddleShapeType", _NiddleShapeType, value);
                    _NiddleShapeType = value; 
                }
             }
         }
        Color _NiddleShapeColor = Color.Black;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
         public Color NiddleShapeColor
         {
             get { return _NiddleShapeColor; }
             set 
             { 
                if(_NiddleShapeColor != value)
                {
                    if(ChangeObjectDetail(_NiddleShapeColor , value) )
                        SetChanged("NiddleShapeColor", _NiddleShapeColor, value);
                    _NiddleShapeColor = value; 
                }
             }
         }
         /// <summary>
         /// The color tags sit between the neighbouring properties' tags (9, 14, 16, 18, 19, 23),
         /// so tags 1 to 25 have no gaps. A new property would take the next free tag, 26, because
         /// changing an existing tag breaks reading older data.
         /// </summary>
         [ProtoMember(14, IsRequired = true)]
         private int NiddleShapeColorSerialized
         {
             get
             {
                 return NiddleShapeColor.ToArgb();
             }
             set
             {
                 NiddleShapeColor = Color.FromArgb(value);
             }
         }
        /// <summary>
        /// Needle thickness defaults to 50, while the scale thickness defaults to 1. Both are
        /// floats compared exactly in their setters.
        /// </summary>
        float _NiddleShapeThickness = 50;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public float NiddleShapeThickness
         {
             get { return _NiddleShapeThickness; }
             set 
             { 
                if(_NiddleShapeThickness != value)
                {
                    if(ChangeObjectDetail(_NiddleShapeThickness , value) )
                        SetChanged("NiddleShapeThickness", _NiddleShapeThickness, value);
                    _NiddleShapeThickness = value; 
                }
             }
         }
        /// <summary>
        /// Border color of the needle, separate from its fill color NiddleShapeColor. The default
        /// is black, serialized under tag 16.
        /// </summary>
        Color _NiddleShapeBorderColor = Color.Black;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
         public Color NiddleShapeBorderColor
         {
             get { return _NiddleShapeBorderColor; }
             set 
             { 
                if(_NiddleShapeBorderColor != value)
                {
                    if(ChangeObjectDetail(_NiddleShapeBorderColor , value) )
                        SetChanged("NiddleShapeBorderColor", _NiddleShapeBorderColor, value);
                    _NiddleShapeBorderColor = value; 
                }
             }
         }
         [ProtoMember(16, IsRequired = true)]
         private int NiddleShapeBorderColorSerialized
         {
             get
             {
                 return NiddleShapeBorderColor.ToArgb();
             }
             set
             {
                 NiddleShapeBorderColor = Color.FromArgb(value);
             }
         }
        /// <summary>
        /// The description says this is the needle's share of the graph area, meaning the object
        /// area minus the scale area. The default is 100, and no clamping is done here.
        /// </summary>
        int _NiddleShapeLength = 100;
         [Category("")]
        [Description("(오브젝트 영역에서 눈금영역을 제외한) 그래프 영역에서의 바늘 비율")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
        public int NiddleShapeLength
         {
             get { return _NiddleShapeLength; }
             set 
             { 
                if(_NiddleShapeLength != value)
                {
                    if(ChangeObjectDetail(_NiddleShapeLength , value) )
                        SetChanged("NiddleShapeLength", _NiddleShapeLength, value);
                    _NiddleShapeLength = value; 
                }
             }
         }
        /// <summary>
        /// Pin fill and pin border colors are independent properties, each with its own private int
        /// property, under tags 18 and 19.
        /// </summary>
        Color _PinFillColor = Color.Black;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
         public Color PinFillColor
         {
             get { return _PinFillColor; }
             set 
             { 
                if(_PinFillColor != value)
                {
                    if(ChangeObjectDetail(_PinFillColor , value) )
                        SetChanged("PinFillColor", _PinFillColor, value);
                    _PinFillColor = value; 
                }
             }
         }
         [ProtoMember(18, IsRequired = true)]
         private int PinFillColorSerialized
         {
             get
             {
                 return PinFillColor.ToArgb();
             }
             set
             {
                 PinFillColor = Color.FromArgb(value);
             }
         }
        Color _PinBorderColor = Color.Black;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
         public Color PinBorderColor
         {
             get { return _PinBorderColor; }
             set 
             { 
                if(_PinBorderColor != value)
                {
                    if(ChangeObjectDetail(_PinBorderColor , value) )
                        SetChanged("PinBorderColor", _PinBorderColor, value);
                    _PinBorderColor = value; 
                }
             }
         }
         [ProtoMember(19, IsRequired = true)]
         private int PinBorderColorSerialized
         {
             get
             {
                 return PinBorderColor.ToArgb();
             }
             set
             {
                 PinBorderColor = Color.FromArgb(value);
             }
         }
        /// <summary>
        /// Pin size is a float with a default of 50. Like the other numeric settings it is not
        /// range-checked.
        /// </summary>
        float _PinSize = 50;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public float PinSize
         {
             get { return _PinSize; }
             set 
             { 
                if(_PinSize != value)
                {
                    if(ChangeObjectDetail(_PinSize , value) )
                        SetChanged("PinSize", _PinSize, value);
                    _PinSize = value; 
                }
             }
         }
        /// <summary>
        /// Background fill of the graph display area. It is a settings object serialized directly
        /// under tag 21 rather than through an int property, and it is null by default and after a
        /// reset.
        /// </summary>
        FillSetting _BackFillColor = null;
         [Category("")]
        [Description("그래프 표시영역 바탕채우기")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(21, IsRequired = true)]
        public FillSetting BackFillColor
         {
             get { return _BackFillColor; }
             set 
             { 
                if(_BackFillColor != value)
                {
                    if(ChangeObjectDetail(_BackFillColor , value) )
                        SetChanged("BackFillColor", _BackFillColor, value);
                    _BackFillColor = value; 
                }
             }
         }
        /// <summary>
        /// Switches the display-area border on or off. OutLineColor keeps its value and is
        /// serialized even while this is false.
        /// </summary>
        bool _UseOutLine = false;
         [Category("")]
        [Description("그래프 표시영역 테두리 사용여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(22, IsRequired = true)]
        public bool UseOutLine
         {
             get { return _UseOutLine; }
             set 
             { 
                if(_UseOutLine != value)
                {
                    if(ChangeObjectDetail(_UseOutLine , value) )
                        SetChanged("UseOutLine", _UseOutLine, value);
                    _UseOutLine = value; 
                }
             }
         }
        Color _OutLineColor = Color.Black;
         [Category("")]
        [Description("그래프 표시영역 테두리 색상")]
        [Localizable(true)]
        [Browsable(true)]
         public Color OutLineColor
         {
             get { return _OutLineColor; }
             set 
             { 
                if(_OutLineColor != value)
                {
                    if(ChangeObjectDetail(_OutLineColor , value) )
                        SetChanged("OutLineColor", _OutLineColor, value);
                    _OutLineColor = value; 
                }
             }
         }
         [ProtoMember(23, IsRequired = true)]
         private int OutLineColorSerialized
         {
             get
             {
                 return OutLineColor.ToArgb();
             }
             set
             {
                 OutLineColor = Color.FromArgb(value);
             }
         }
        /// <summary>
        /// Blink settings for the scale axis; null by default and after InitProperty, under tag 24.
        /// </summary>
        BlinkSetting _RullerAxis_Blink = null;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(24, IsRequired = true)]
        public BlinkSetting RullerAxis_Blink
         {
             get { return _RullerAxis_Blink; }
             set 
             { 
                if(_RullerAxis_Blink != value)
                {
                    if(ChangeObjectDetail(_RullerAxis_Blink , value) )
                        SetChanged("RullerAxis_Blink", _RullerAxis_Blink, value);
                    _RullerAxis_Blink = value; 
                }
             }
         }
        /// <summary>
        /// Short-tick length; the default is 50, against 100 for Ruller_Length. Tag 25 is the
        /// highest tag used by this class.
        /// </summary>
        int _SmallRuller_Length = 50;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(25, IsRequired = true)]
        public int SmallRuller_Length
         {
             get { return _SmallRuller_Length; }
             set 
             { 
                if(_SmallRuller_Length != value)
                {
                    if(ChangeObjectDetail(_SmallRuller_Length , value) )
                        SetChanged("SmallRuller_Length", _SmallRuller_Length, value);
                    _SmallRuller_Length = value; 
                }
             }
         }
        #endregion

        /// <summary>
        /// Resets every property by writing the backing fields directly, which bypasses the
        /// setters, so the reset itself creates no SetChanged calls. The values match the field
        /// initializers one for one. ClearChanged is the final step, so it runs after all the
        /// writes.
        /// </summary>
        public override void InitProperty()
        {
            // Object-valued settings go back to null, not to fresh instances. After a reset,
            // GraphicLayer, Common, Address, BackFillColor and RullerAxis_Blink are all null.
            _GraphicLayer = null;
            _Common = null;
            _Address = null;
            _Ruller_Length = 100;
            _Ruller_LargeCount = 10;
            _Ruller_SmallCount = 10;
            _UseMiddleRuller = false;
            _Ruller_Thickness = 1;
            _Ruller_Color = Color.Black;
            _PannelShape = PiePannelShape.Ellipse;
            _PannelStartLocation = PiePannelShapeLoaction.Top;
            _ValueStartLocationDirect = GraphStartLocation.Clockwise;
            _NiddleShapeType = NiddleShape.Line1;
            _NiddleShapeColor = Color.Black;
            _NiddleShapeThickness = 50;
            _NiddleShapeBorderColor = Color.Black;
            _NiddleShapeLength = 100;
            _PinFillColor = Color.Black;
            _PinBorderColor = Color.Black;
            _PinSize = 50;
            _BackFillColor = null;
            _UseOutLine = false;
            _OutLineColor = Color.Black;
            _RullerAxis_Blink = null;
            _SmallRuller_Length = 50;
            ClearChanged();
        }

        #region 주요 Method
        
        /// <summary>
        /// Builds AllProperty from this exact type through typeof. A class copied from this one
        /// must change the typeof argument, or it would get another type's property table.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicPanelCircle));
        }
        #endregion
    }
    #endregion

    #region 지능도형_통계
    /// <summary>
    /// Settings object for the statistics graph: a rectangle or circle split into areas, with an
    /// optional area border and a list of per-area fills in Valueinfo.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicStatisticsGraph : GraphicsCommStruct
    {
        /// <summary>
        /// Uses the same identity setup as the panel meter, with StructID 43280, Version 1 and WPF
        /// editing mode.
        /// </summary>
        public GraphicStatisticsGraph()
        {
            this.StructID = 43280;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicStatisticsGraph";
            this.StructName = "오브젝트  - 그래프 - 통계";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Select;
            this.TableName = "";
            this.UseHistory = false;

            this.Mode = GraphicsCommMode.Editing_WPFMode;

        }


        #region Property

        GraphicsLayer _GraphicLayer = null;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
         {
             get { return _GraphicLayer; }
             set 
             { 
                if(_GraphicLayer != value)
                {
                    if(ChangeObjectDetail(_GraphicLayer , value) )
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value; 
                }
             }
         }
        CommonSetting _Common = null;
         [Category("")]
        [Description("확장설정 - 보안,인터락,옵셋,스크립트")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
         {
             get { return _Common; }
             set 
             { 
                if(_Common != value)
                {
                    if(ChangeObjectDetail(_Common , value) )
                        SetChanged("Common", _Common, value);
                    _Common = value; 
                }
             }
         }
        /// <summary>
        /// Address is typed AddressExtend here rather than the NumberTranser used by
        /// GraphicPanelCircle. It keeps the same property name and the same tag 3.
        /// </summary>
        AddressExtend _Address = null;
         [Category("")]
        [Description("디바이스 주소, 크기, 표시형태")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public AddressExtend Address
         {
             get { return _Address; }
             set 
             { 
                if(_Address != value)
                {
                    if(ChangeObjectDetail(_Address , value) )
                        SetChanged("Address", _Address, value);
                    _Address = value; 
                }
             }
         }
        /// <summary>
        /// A byte limits the count to 0 through 255, and the default is 2. Nothing in this class
        /// ties it to the number of entries in Valueinfo.
        /// </summary>
        byte _AreaCount = 2;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public byte AreaCount
         {
             get { return _AreaCount; }
             set 
             { 
                if(_AreaCount != value)
                {
                    if(ChangeObjectDetail(_AreaCount , value) )
                        SetChanged("AreaCount", _AreaCount, value);
                    _AreaCount = value; 
                }
             }
         }
        /// <summary>
        /// Rectangle or circle, per its description; the default is Rectangle.
        /// </summary>
        StatisticsGraphType _GraphType = StatisticsGraphType.Rectangle;
         [Category("")]
        [Description("사각형, 원")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public StatisticsGraphType GraphType
         {
             get { return _GraphType; }
             set 
             { 
                if(_GraphType != value)
                {
                    if(ChangeObjectDetail(_GraphType , value) )
                        SetChanged("GraphType", _GraphType, value);
                    _GraphType = value; 
                }
             }
         }
        /// <summary>
        /// Border switch for the graph display area. AreaBorderColor is stored regardless of this
        /// flag.
        /// </summary>
        bool _AreaUseBorder = false;
         [Category("")]
        [Description("그래프 표시영역 테두리 사용여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool AreaUseBorder
         {
             get { return _AreaUseBorder; }
             set 
             { 
                if(_AreaUseBorder != value)
                {
                    if(ChangeObjectDetail(_AreaUseBorder , value) )
                        SetChanged("AreaUseBorder", _AreaUseBorder, value);
                    _AreaUseBorder = value; 
                }
             }
         }
        Color _AreaBorderColor = Color.Black;
         [Category("")]
        [Description("그래프 표시영역 테두리 색상")]
        [Localizable(true)]
        [Browsable(true)]
         public Color AreaBorderColor
         {
             get { return _AreaBorderColor; }
             set 
             { 
                if(_AreaBorderColor != value)
                {
                    if(ChangeObjectDetail(_AreaBorderColor , value) )
                        SetChanged("AreaBorderColor", _AreaBorderColor, value);
                    _AreaBorderColor = value; 
                }
             }
         }
         /// <summary>
         /// Area border color serialized as an ARGB int under tag 7. Loading it runs through the
         /// public setter.
         /// </summary>
         [ProtoMember(7, IsRequired = true)]
         private int AreaBorderColorSerialized
         {
             get
             {
                 return AreaBorderColor.ToArgb();
             }
             set
             {
                 AreaBorderColor = Color.FromArgb(value);
             }
         }
        /// <summary>
        /// Per-area fill list, serialized under tag 8. Its initializer is null; in this class only
        /// InitProperty creates the list and hooks its PropertiChange callback, so Valueinfo reads
        /// as null until then unless a list is assigned.
        /// </summary>
        HwCommList<GraphicStatisticsValueinfo> _Valueinfo = null;
         [Category("")]
        [Description("분할 그래프 채우기 정보 (배열)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public HwCommList<GraphicStatisticsValueinfo> Valueinfo
         {
             get { return _Valueinfo; }
             set 
             { 
                // Replacing the whole list is compared by reference. A list assigned through this
                // setter does not receive the PropertiChange hook that InitProperty installs.
                if(_Valueinfo != value)
                {
                    if(ChangeObjectDetail(_Valueinfo , value) )
                        SetChanged("Valueinfo", _Valueinfo, value);
                    _Valueinfo = value; 
                }
             }
         }
        #endregion

        /// <summary>
        /// Resets the scalar fields to the same defaults as their initializers. Unlike the panel
        /// meter, it builds a new Valueinfo list instead of leaving it null.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _Address = null;
            _AreaCount = 2;
            _GraphType = StatisticsGraphType.Rectangle;
            _AreaUseBorder = false;
            _AreaBorderColor = Color.Black;
            // The new list receives this object as its constructor argument. It replaces any
            // earlier list, so entries added before a reset are dropped.
            _Valueinfo = new HwCommList<GraphicStatisticsValueinfo>(this);
            // Edits inside the list keep the same list reference and never pass through the
            // Valueinfo setter, so this callback records them instead. It passes the list as both
            // the old and the new value, and the callback's argument ex is not used.
            _Valueinfo.PropertiChange = ex =>
            {
                SetChanged("Valueinfo", _Valueinfo, _Valueinfo);
            };
            // ClearChanged is called last, after the list and its callback exist, so the whole
            // reset is in place before the change state is cleared.
            ClearChanged();
        }

        #region 주요 Method
        
        /// <summary>
        /// Builds AllProperty from GraphicStatisticsGraph itself through typeof.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicStatisticsGraph));
        }
        #endregion
    }
    #endregion

    #region 지능도형_통계_분할 그래프 정보
    /// <summary>
    /// One entry of GraphicStatisticsGraph.Valueinfo: the fill for a single area. It derives from
    /// HwCommStruct rather than GraphicsCommStruct, and its constructor sets no Mode.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicStatisticsValueinfo : HwCommStruct
    {
        /// <summary>
        /// The entry type has its own StructID, 43281, and Version 1, so it is identified
        /// separately from the graph that holds it.
        /// </summary>
        public GraphicStatisticsValueinfo()
        {
            this.StructID = 43281;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "GraphicStatisticsValueinfo";
            this.StructName = "통계  그래프 - 분할 그래프 정보";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.Select;
            this.TableName = "";
            this.UseHistory = false;

        }


        #region Property

        /// <summary>
        /// The only property of the entry, stored as tag 1 within the entry's own contract. It is
        /// null by default and after InitProperty.
        /// </summary>
        FillSetting _Background = null;
         [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public FillSetting Background
         {
             get { return _Background; }
             set 
             { 
                if(_Background != value)
                {
                    if(ChangeObjectDetail(_Background , value) )
                        SetChanged("Background", _Background, value);
                    _Background = value; 
                }
             }
         }
        #endregion

        /// <summary>
        /// Resets the single field to null and then calls ClearChanged, the same reset order as the
        /// two graphic classes.
        /// </summary>
        public override void InitProperty()
        {
            _Background = null;
            ClearChanged();
        }

        #region 주요 Method
        
        /// <summary>
        /// Builds AllProperty for GraphicStatisticsValueinfo through typeof.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicStatisticsValueinfo));
        }
        #endregion
    }
    #endregion
}
