/*
 * Holds the settings for a real-time distribution graph: the watched and control device addresses,
 * the number of watched devices, an optional offset, line and point drawing styles, upper and
 * lower warning values with their colors, and the X/Y axis limits. Every public property uses the
 * same setter: it skips unchanged values, asks the inherited ChangeObjectDetail whether to record
 * the change, passes the property name and the old and new values to SetChanged, and then stores
 * the value. Protobuf-net serializes the object through ProtoMember tags 1 to 25. The five Color
 * properties are carried by private int wrappers that convert to and from ARGB. InitProperty
 * restores the declared defaults and then calls ClearChanged, and MakeProperty fills AllProperty
 * from this type.
 */
using System;
using System.Xml.Serialization;
using sydetro.Base;
using sydetro.Type;
using System.Windows;
using System.ComponentModel;
using System.Drawing;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// [Serializable] makes the private fields eligible for .NET runtime serialization, while
    /// ProtoContract opts the type into protobuf-net, which writes only the members that carry a
    /// ProtoMember tag.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicRealDistributionInfo : HwCommStruct
    {
        /// <summary>
        /// The setters are the only path that reports changes. InitProperty writes these same
        /// fields again with the same defaults, so a new field or a changed default has to be added
        /// in both places.
        /// </summary>
        private NumberTranser _WatchAddres = null;
        private AddressData _WatchAddressEx = null;
        private bool _UseOffset = false;
        private NumberData _OffsetInfo = null;
        private NumberData _WatchDeviceCount = null;
        private bool _UseAutoSetting = false;
        private bool _UseLIne = false;
        private DistributeGraphLineType _LineType = DistributeGraphLineType.Line;
        /// <summary>
        /// The colors start as named colors (Blue, Red, Black). A protobuf round trip through the
        /// int wrappers gives back unnamed colors with the same ARGB value.
        /// </summary>
        private Color _LineColor = Color.Blue;
        private bool _UsePoint = false;
        private DistributeGraphPointType _PointType = DistributeGraphPointType.Ellipse;
        private Color _PointColor = Color.Red;
        private bool _UseWarning = false;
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
        /// 제어 디바이스
        /// </summary>
        private AddressData _ControlDevic = null;
        private AddressExtend _ControlDeviceEx = null;

        /// <summary>
        /// Sets the identification and descriptive values inherited from HwCommStruct: a fixed
        /// StructID and Version for this type, no database automation and no history.
        /// </summary>
        public GraphicRealDistributionInfo()
        {
            StructID = 43288;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicRealDistributionInfo";
            StructName = "실시간 분포도 - 대상 디바이스 및 그리기 정보";
            StructDescription = "제어/감시 디바이스, 감시개수, 최소/최대값, 선/점설정, 경고값";
            Version = 4;
            UseDBAutomation = HwDBAutomation.NoDatabase;
            TableName = "";
            UseHistory = false;
            
        }

        #region property

        /// <summary>
        /// 감시디바이스
        /// </summary>
        [Category("")]
        [Description("[기본] 디바이스 주소, 크기, 표시형태")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public NumberTranser WatchAddres
        {
            get { return _WatchAddres; }
            set
            {
                // Skipping equal values keeps a repeated assignment from reaching SetChanged. The
                // field is assigned even when ChangeObjectDetail returns false, so that call
                // decides only whether the change is recorded, not whether it happens.
                if (_WatchAddres != value)
                {
                    if (ChangeObjectDetail(_WatchAddres, value))
                        SetChanged("WatchAddres", _WatchAddres, value);

                    // This assignment comes after SetChanged so that the call still receives the
                    // previous value of _WatchAddres as the old value.
                    _WatchAddres = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public AddressData WatchAddressEx
        {
            get { return _WatchAddressEx; }
            set
            {
                // For class-typed properties such as AddressData, != is reference comparison
                // unless the type defines its own operator. A different instance with equal
                // contents therefore still enters this branch.
                if (_WatchAddressEx != value)
                {
                    if (ChangeObjectDetail(_WatchAddressEx, value))
                        SetChanged("WatchAddressEx", _WatchAddressEx, value);

                    _WatchAddressEx = value;
                }
            }
        }


        [Category("")]
        [Description("[기본]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool UseOffset
        {
            get { return _UseOffset; }
            set 
            { 
                // A bool compares by value, so setting the same flag again returns without calling
                // ChangeObjectDetail.
                if (_UseOffset != value)
                {
                    if (ChangeObjectDetail(_UseOffset, value))
                        SetChanged("UseOffset", _UseOffset, value);

                    _UseOffset = value;
                }
            }
        }


        [Category("")]
        [Description("[기본] 고정값, 디바이스")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public NumberData OffsetInfo
        {
            get { return _OffsetInfo; }
            set
            {
                if (_OffsetInfo != value)
                {
                    if (ChangeObjectDetail(_OffsetInfo, value))
                        SetChanged("OffsetInfo", _OffsetInfo, value);

                    _OffsetInfo = value;
                }
            }
        }

        [Category("")]
        [Description("[기본] 고정값, 디바이스")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public NumberData WatchDeviceCount
        {
            get { return _WatchDeviceCount; }
            set 
            {
                if (_WatchDeviceCount != value)
                {
                    // The setter accepts null, which is also the default, and nothing here checks
                    // the count that the NumberData holds.
                    if (ChangeObjectDetail(_WatchDeviceCount, value))
                        SetChanged("WatchDeviceCount", _WatchDeviceCount, value);

                    _WatchDeviceCount = value;
                }
            }
        }

        [Category("")]
        [Description("[기본]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool UseAutoSetting
        {
            get { return _UseAutoSetting; }
            set
            {
                if (_UseAutoSetting != value)
                {
                    if (ChangeObjectDetail(_UseAutoSetting, value))
                        SetChanged("UseAutoSetting", _UseAutoSetting, value);

                    _UseAutoSetting = value;
                }
            }
        }



        [Category("")]
        [Description("[선 및 점]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public bool UseLIne
        {
            get { return _UseLIne; }
            set 
            {
                // Same pattern as the other flags. Only an actual flip of UseLIne reaches the
                // change path.
                if (_UseLIne != value)
                {
                    if (ChangeObjectDetail(_UseLIne, value))
                        SetChanged("UseLIne", _UseLIne, value);

                    _UseLIne = value;
                }
            }
        }

        [Category("")]
        [Description("[선 및 점]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public DistributeGraphLineType LineType
        {
            get { return _LineType; }
            set 
            { 
                // Enum values compare by value, so reassigning the current line type is ignored.
                if (_LineType != value)
                {
                    if (ChangeObjectDetail(_LineType, value))
                        SetChanged("LineType", _LineType, value);

                    _LineType = value;
                }
            }
        }


        /// <summary>
        /// The Color itself carries no ProtoMember. Its value is stored through LineColorSerialized
        /// under tag 9.
        /// </summary>
        [Category("")]
        [Description("[선 및 점]")]
        [Localizable(true)]
        [Browsable(true)]
        public Color LineColor
        {
            get {
                return _LineColor;
            }
            set
            {
                // Color equality compares the name state as well as the ARGB value, so Color.Blue
                // and Color.FromArgb(Color.Blue.ToArgb()) are unequal. Replacing one with the
                // other goes through the change path.
                if (_LineColor != value)
                {
                    if (ChangeObjectDetail(_LineColor, value))
                        SetChanged("LineColor", _LineColor, value);

                    _LineColor = value;

                }
            }
        }

        /// <summary>
        /// protobuf-net reads and writes this private wrapper in place of LineColor. Its setter
        /// goes through the public LineColor setter, so deserializing also runs the
        /// change-recording path.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        private int LineColorSerialized
        {
            // ToArgb packs alpha, red, green and blue into one int. The default Color.Blue gives
            // 0xFF0000FF, which is -16776961 as a signed int.
            get { return LineColor.ToArgb(); }
            // FromArgb unpacks the same int, so the ARGB value survives the round trip but the
            // known-color name does not.
            set { LineColor = Color.FromArgb(value); }
        }


        [Category("")]
        [Description("[선 및 점]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public bool UsePoint
        {
            get { return _UsePoint; }
            set 
            {
                if (_UsePoint != value)
                {
                    if (ChangeObjectDetail(_UsePoint, value))
                        SetChanged("UsePoint", _UsePoint, value);

                    _UsePoint = value;
                }
            }
        }

        [Category("")]
        [Description("[선 및 점]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public DistributeGraphPointType PointType
        {
            get { return _PointType; }
            set
            {
                if (_PointType != value)
                {
                    if (ChangeObjectDetail(_PointType, value))
                        SetChanged("PointType", _PointType, value);

                    _PointType = value;
                }
            }
        }

        [Category("")]
        [Description("[선 및 점]")]
        [Localizable(true)]
        [Browsable(true)]
        public Color PointColor
        {
            get
            {
                return _PointColor;
            }
            set
            {
                if (_PointColor != value)
                {
                    if (ChangeObjectDetail(_PointColor, value))
                        SetChanged("PointColor", _PointColor, value);

                    _PointColor = value;

                }
            }
        }

        /// <summary>
        /// Same wrapper scheme as the line color, under tag 12. The default Color.Red serializes as
        /// 0xFFFF0000, which is -65536.
        /// </summary>
        [ProtoMember(12, IsRequired = true)]
        private int PointColorSerialized
        {
            get { return PointColor.ToArgb(); }
            // Routed through the PointColor setter, so a loaded value that differs from the
            // current one is compared and recorded like any other assignment.
            set { PointColor = Color.FromArgb(value); }
        }


        [Category("")]
        [Description("[경고값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public bool UseWarning
        {
            get { return _UseWarning; }
            set
            {
                // Only the flag is stored here. The two warning values and four warning colors
                // keep their values whether UseWarning is true or false.
                if (_UseWarning != value)
                {
                    if (ChangeObjectDetail(_UseWarning, value))
                        SetChanged("UseWarning", _UseWarning, value);

                    _UseWarning = value;
                }
            }
        }

        [Category("")]
        [Description("[경고값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public NumberData WarningUP
        {
            get
            {
                return _WarningUP;
            }
            set
            {
                // Nothing here checks that WarningUP lies above WarningDown, or that either one is
                // set when UseWarning is true. The setter stores whatever it is given, including
                // null.
                if (_WarningUP != value)
                {
                    if (ChangeObjectDetail(_WarningUP, value))
                        SetChanged("WarningUP", _WarningUP, value);

                    _WarningUP = value;
                }
            }
        }

        [Category("")]
        [Description("[경고값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public NumberData WarningDown
        {
            get
            {
                return _WarningDown;
            }
            set
            {
                if (_WarningDown != value)
                {
                    if (ChangeObjectDetail(_WarningDown, value))
                        SetChanged("WarningDown", _WarningDown, value);

                    _WarningDown = value;
                }
            }
        }

        /// <summary>
        /// This is the first of four warning colors, and each has its own private ARGB wrapper,
        /// under tags 16 to 19.
        /// </summary>
        [Category("")]
        [Description("[경고값]")]
        [Localizable(true)]
        [Browsable(true)]
        public Color WarningUpLineColor
        {
            get
            {
                return _WarningUpLineColor;
            }
            set
            {
                if (_WarningUpLineColor != value)
                {
                    if (ChangeObjectDetail(_WarningUpLineColor, value))
                        SetChanged("WarningUpLineColor", _WarningUpLineColor, value);

                    _WarningUpLineColor = value;

                }
            }
        }

        /// <summary>
        /// All four warning colors default to Color.Black, which serializes as 0xFF000000, that is
        /// -16777216.
        /// </summary>
        [ProtoMember(16, IsRequired = true)]
        private int WarningUpLineColorSerialized
        {
            get { return WarningUpLineColor.ToArgb(); }
            set { WarningUpLineColor = Color.FromArgb(value); }
        }

        [Category("")]
        [Description("[경고값]")]
        [Localizable(true)]
        [Browsable(true)]
        public Color WarningDownLineColor
        {
            get
            {
                return _WarningDownLineColor;
            }
            set
            {
                if (_WarningDownLineColor != value)
                {
                    if (ChangeObjectDetail(_WarningDownLineColor, value))
                        SetChanged("WarningDownLineColor", _WarningDownLineColor, value);

                    _WarningDownLineColor = value;

                }
            }
        }

        /// <summary>
        /// Tag 17. The setter goes through WarningDownLineColor, so its equality check and change
        /// recording apply on load.
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        private int WarningDownLineColorSerialized
        {
            get { return WarningDownLineColor.ToArgb(); }
            set { WarningDownLineColor = Color.FromArgb(value); }
        }

        [Category("")]
        [Description("[경고값]")]
        [Localizable(true)]
        [Browsable(true)]
        public Color WarningUpPointColor
        {
            get
            {
                return _WarningUpPointColor;
            }
            set
            {
                if (_WarningUpPointColor != value)
                {
                    if (ChangeObjectDetail(_WarningUpPointColor, value))
                        SetChanged("WarningUpPointColor", _WarningUpPointColor, value);

                    _WarningUpPointColor = value;

                }
            }
        }

        /// <summary>
        /// Tag 18, the same ARGB conversion as the other color wrappers.
        /// </summary>
        [ProtoMember(18, IsRequired = true)]
        private int WarningUpPointColorSerialized
        {
            get { return WarningUpPointColor.ToArgb(); }
            set { WarningUpPointColor = Color.FromArgb(value); }
        }

        [Category("")]
        [Description("[경고값]")]
        [Localizable(true)]
        [Browsable(true)]
        public Color WarningDownPointColor
        {
            get
            {
                return _WarningDownPointColor;
            }
            set
            {
                if (_WarningDownPointColor != value)
                {
                    if (ChangeObjectDetail(_WarningDownPointColor, value))
                        SetChanged("WarningDownPointColor", _WarningDownPointColor, value);

                    _WarningDownPointColor = value;

                }
            }
        }

        /// <summary>
        /// Tag 19, the last of the color wrappers. The remaining tags belong to NumberData and
        /// address members that protobuf-net handles directly.
        /// </summary>
        [ProtoMember(19, IsRequired = true)]
        private int WarningDownPointColorSerialized
        {
            get { return WarningDownPointColor.ToArgb(); }
            set { WarningDownPointColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// The four axis limits are independent NumberData values. No setter compares XMin with
        /// XMax or YMin with YMax, so an inverted range is stored as given.
        /// </summary>
        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public NumberData XMin
        {
            get
            {
                return _XMin;
            }
            set
            {
                if (_XMin != value)
                {
                    if (ChangeObjectDetail(_XMin, value))
                        SetChanged("XMin", _XMin, value);

                    _XMin = value;
                }
            }
        }

        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(21, IsRequired = true)]
        public NumberData XMax
        {
            get
            {
                return _XMax;
            }
            set
            {
                if (_XMax != value)
                {
                    if (ChangeObjectDetail(_XMax, value))
                        SetChanged("XMax", _XMax, value);

                    _XMax = value;
                }
            }
        }

        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(22, IsRequired = true)]
        public NumberData YMin
        {
            get
            {
                return _YMin;
            }
            set
            {
                if (_YMin != value)
                {
                    if (ChangeObjectDetail(_YMin, value))
                        SetChanged("YMin", _YMin, value);

                    _YMin = value;
                }
            }
        }

        /// <summary>
        /// YMax follows the same setter pattern, and null is its default until a value is assigned.
        /// </summary>
        [Category("")]
        [Description("[최대/최소값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(23, IsRequired = true)]
        public NumberData YMax
        {
            get
            {
                return _YMax;
            }
            set
            {
                if (_YMax != value)
                {
                    if (ChangeObjectDetail(_YMax, value))
                        SetChanged("YMax", _YMax, value);

                    _YMax = value;
                }
            }
        }

        /// <summary>
        /// ControlDevic and ControlDeviceEx use tags 24 and 25, after the drawing settings. Tag
        /// numbers identify fields in stored protobuf data, so they have to stay the same when
        /// members are renamed or reordered.
        /// </summary>
        [Category("")]
        [Description("[기본]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(24, IsRequired = true)]
        public AddressData ControlDevic
        {
            get
            {
                return _ControlDevic;
            }
            set
            {
                if (_ControlDevic != value)
                {
                    if (ChangeObjectDetail(_ControlDevic, value))
                        SetChanged("ControlDevic", _ControlDevic, value);

                    _ControlDevic = value;
                }
            }
        }

        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(25, IsRequired = true)]
        public AddressExtend ControlDeviceEx
        {
            get
            {
                return _ControlDeviceEx;
            }
            set
            {
                if (_ControlDeviceEx != value)
                {
                    if (ChangeObjectDetail(_ControlDeviceEx, value))
                        SetChanged("ControlDeviceEx", _ControlDeviceEx, value);

                    _ControlDeviceEx = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Resets every backing field to the same defaults as the field initializers. It writes the
        /// fields directly, so none of the resets goes through ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _WatchAddres = null;
            _WatchAddressEx = null;
            _UseOffset = false;
            _OffsetInfo = null;
            _WatchDeviceCount = null;
            _UseAutoSetting = false;
            _UseLIne = false;
            _LineType = DistributeGraphLineType.Line;
            _LineColor = Color.Blue;
            _UsePoint = false;
            _PointType = DistributeGraphPointType.Ellipse;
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
            _ControlDevic = null;
            _ControlDeviceEx = null;

            // ClearChanged is called once, after all fields hold their defaults, so it runs
            // against the final reset state.
            ClearChanged();
        }

        /// <summary>
        /// Passes typeof(GraphicRealDistributionInfo) rather than GetType(), so a derived class
        /// that does not override this method gets this class's property information.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicRealDistributionInfo));
        }


    }
}
