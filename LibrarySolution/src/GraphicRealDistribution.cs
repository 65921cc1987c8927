/*
 * Describes a real-time distribution graph object for a designer: it holds the graph's layout,
 * axis settings, direction and start-location enums, background fill, display count, delay and a
 * list of per-device entries, plus four flags. Every public property has the same setter. An
 * unequal value is first passed with the old one to ChangeObjectDetail, SetChanged is called only
 * if that returns true, and the field is assigned last. The constructor fills in fixed identity
 * metadata. InitProperty restores defaults and wires the list's change callback. MakeProperty
 * loads the reflected property table for this type.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using LibrarySolution;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution{
    #region GraphicRealDistribution

    /// <summary>
    /// Marked for both .NET serialization and protobuf-net; the protobuf tags sit on the properties
    /// rather than the fields, so protobuf-net reads and writes through the getters and setters
    /// below.
    /// </summary>
    [Serializable]
    [ProtoContract()]
    public class GraphicRealDistribution : GraphicsCommStruct
    {
#region Field
        /// <summary>
        /// These four flags start true and are not touched by InitProperty, so a reset leaves them
        /// at whatever they currently hold.
        /// </summary>
        private bool _UseDeviceInfo = true;
        private bool _UseMinmax = true;
        private bool _UseLine = true;
        private bool _UseWarnning = true;
        /// <summary>
        /// All class-typed fields start null, and InitProperty leaves all but _Infos null, so code
        /// reading GraphicLayer, Common, the axis infos, the fill or the number settings must allow
        /// for null.
        /// </summary>
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private DistributeGraphType _GraphType = DistributeGraphType.XY;
        private TrendAxisInfo _GraphInfoXaxis = null;
        private TrendAxisInfo _GraphInfoYaxis = null;
        private TrendYaxisDirect _AxisLeft = TrendYaxisDirect.RighttoLeft;
        private TrendXaxisDirect _AxisTop = TrendXaxisDirect.ToptoBottom;
        private TrendStartLocation _DataStartLocation = TrendStartLocation.RightToLeft;
        private FillSetting _GraphBackColor = null;
        private NumberData _DataDisplayCount = null;
        private NumberData _DataGetDelay = null;
        /// <summary>
        /// Stays null after construction until InitProperty builds the list and attaches its change
        /// callback.
        /// </summary>
        private HwCommList<GraphicRealDistributionInfo> _Infos = null;
#endregion //Field
#region Constructor
        /// <summary>
        /// Only fills the identity metadata inherited from the base type; the data fields keep
        /// their declared initializers.
        /// </summary>
        public GraphicRealDistribution() : base()
        {
            // Fixed identifier constant for this structure type, paired with the ProductID,
            // variable name and display name set below.
            StructID = 43287;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicRealDistribution";
            StructName = "오브젝트 - 그래프 - 실시간 분포도";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Manual;
            TableName = "";
            UseHistory = false;
            // The object is created in editing mode, with no database automation, an empty table
            // name and history turned off.
            Mode = GraphicsCommMode.Editing_WPFMode;
        }
#endregion //Constructor
#region Object

        /// <summary>
        /// 오브젝트>>그래픽 오브젝트 크기,위치, 회전,투명도 정보 입니다.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                // An equal value returns without touching the field or notifying, so repeated
                // assignment of the same object is a no-op; for these class types the test is the
                // != operator.
                if (_GraphicLayer != value)
                {
                    // ChangeObjectDetail sees the old and new values, and SetChanged runs only
                    // when it returns true. The field is assigned after that, so SetChanged always
                    // receives the previous value as its old argument.
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
#endregion //Object
#region Extension

        /// <summary>
        /// 오브젝트>>공통설정>>확장설정 - 보안,인터락,옵셋,스크립트
        /// </summary>
        [Category("")]
        [Description("확장설정 - 보안,인터락,옵셋,스크립트")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get
            {
                return _Common;
            }
            set
            {
                if (_Common != value)
                {
                    // Same pattern as GraphicLayer; when Common is replaced, tracking receives the
                    // outgoing instance as the old value.
                    if (ChangeObjectDetail(_Common, value))
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }
        /// <summary>
        /// 오브젝트>>Y분포도, X-Y분포도
        /// </summary>
        [Category("")]
        [Description("Y분포도, X-Y분포도")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public DistributeGraphType GraphType
        {
            get
            {
                return _GraphType;
            }
            set
            {
                // For enum properties the inequality test compares values, so setting XY while the
                // graph already holds XY records nothing.
                if (_GraphType != value)
                {
                    if (ChangeObjectDetail(_GraphType, value))
                        SetChanged("GraphType", _GraphType, value);
                    _GraphType = value;
                }
            }
        }

        /// <summary>
        /// 그래프 서식>>X축 눈금 , Y축 눈금
        /// </summary>
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public TrendAxisInfo GraphInfoXaxis
        {
            get
            {
                return _GraphInfoXaxis;
            }
            set
            {
                if (_GraphInfoXaxis != value)
                {
                    // X and Y axis settings are separate TrendAxisInfo objects under protobuf tags
                    // 4 and 5; changing one never touches the other.
                    if (ChangeObjectDetail(_GraphInfoXaxis, value))
                        SetChanged("GraphInfoXaxis", _GraphInfoXaxis, value);
                    _GraphInfoXaxis = value;
                }
            }
        }
        /// <summary>
        /// Shares its description text with GraphInfoXaxis, so in a property grid only the name
        /// tells the two entries apart.
        /// </summary>
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public TrendAxisInfo GraphInfoYaxis
        {
            get
            {
                return _GraphInfoYaxis;
            }
            set
            {
                if (_GraphInfoYaxis != value)
                {
                    if (ChangeObjectDetail(_GraphInfoYaxis, value))
                        SetChanged("GraphInfoYaxis", _GraphInfoYaxis, value);
                    _GraphInfoYaxis = value;
                }
            }
        }

        /// <summary>
        /// Default RighttoLeft, also restored by InitProperty; the two must be kept in step if
        /// either changes.
        /// </summary>
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public TrendYaxisDirect AxisLeft
        {
            get
            {
                return _AxisLeft;
            }
            set
            {
                if (_AxisLeft != value)
                {
                    if (ChangeObjectDetail(_AxisLeft, value))
                        SetChanged("AxisLeft", _AxisLeft, value);
                    _AxisLeft = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public TrendXaxisDirect AxisTop
        {
            get
            {
                return _AxisTop;
            }
            set
            {
                if (_AxisTop != value)
                {
                    if (ChangeObjectDetail(_AxisTop, value))
                        SetChanged("AxisTop", _AxisTop, value);
                    _AxisTop = value;
                }
            }
        }


        /// <summary>
        /// Default RightToLeft, matching the value InitProperty assigns.
        /// </summary>
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public TrendStartLocation DataStartLocation
        {
            get
            {
                return _DataStartLocation;
            }
            set
            {
                if (_DataStartLocation != value)
                {
                    if (ChangeObjectDetail(_DataStartLocation, value))
                        SetChanged("DataStartLocation", _DataStartLocation, value);
                    _DataStartLocation = value;
                }
            }
        }
        /// <summary>
        /// 그래프 서식 >> 그래프 배경색
        /// </summary>
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public FillSetting GraphBackColor
        {
            get
            {
                return _GraphBackColor;
            }
            set
            {
                if (_GraphBackColor != value)
                {
                    if (ChangeObjectDetail(_GraphBackColor, value))
                        SetChanged("GraphBackColor", _GraphBackColor, value);
                    _GraphBackColor = value;
                }
            }
        }
        /// <summary>
        /// Null by default and after InitProperty, so there is no built-in display count until one
        /// is assigned.
        /// </summary>
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public NumberData DataDisplayCount
        {
            get
            {
                return _DataDisplayCount;
            }
            set
            {
                if (_DataDisplayCount != value)
                {
                    if (ChangeObjectDetail(_DataDisplayCount, value))
                        SetChanged("DataDisplayCount", _DataDisplayCount, value);
                    _DataDisplayCount = value;
                }
            }
        }
        /// <summary>
        /// Follows the same null default as DataDisplayCount; both are NumberData under tags 10 and
        /// 11.
        /// </summary>
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public NumberData DataGetDelay
        {
            get
            {
                return _DataGetDelay;
            }
            set
            {
                if (_DataGetDelay != value)
                {
                    if (ChangeObjectDetail(_DataGetDelay, value))
                        SetChanged("DataGetDelay", _DataGetDelay, value);
                    _DataGetDelay = value;
                }
            }
        }

        /// <summary>
        /// 제어/감시 디바이스, 감시 개수, 최소/최대값. 선/점설정, 경고값
        /// </summary>
        [Category("")]
        [Description("제어/감시 디바이스, 감시 개수, 최소/최대값. 선/점설정, 경고값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public HwCommList<GraphicRealDistributionInfo> Infos
        {
            get
            {
                return _Infos;
            }
            set
            {
                // Only replacing the whole list reaches this setter; adding to or editing the
                // current list goes through the list's own PropertiChange callback that
                // InitProperty installs.
                if (_Infos != value)
                {
                    if (ChangeObjectDetail(_Infos, value))
                        SetChanged("Infos", _Infos, value);
                    _Infos = value;
                }
            }
        }

        /// <summary>
        /// 디바이스정보,최대최소값,선/점,경고 대화상자에 사용할 기본값 노출
        /// </summary>
        [Category("")]
        [Description("[디바이스 정보]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public bool UseDeviceInfo
        {
            get
            {
                return _UseDeviceInfo;
            }
            set
            {
                // The four flags use the same setter pattern with bool comparison, so toggling
                // twice records two changes while setting the same value records none.
                if (_UseDeviceInfo != value)
                {
                    if (ChangeObjectDetail(_UseDeviceInfo, value))
                        SetChanged("UseDeviceInfo", _UseDeviceInfo, value);
                    _UseDeviceInfo = value;
                }
            }
        }
        /// <summary>
        /// 디바이스정보,최대최소값,선/점,경고 대화상자에 사용할 기본값 노출
        /// </summary>
        [Category("")]
        [Description("[최소/최대값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public bool UseMinmax
        {
            get
            {
                return _UseMinmax;
            }
            set
            {
                if (_UseMinmax != value)
                {
                    if (ChangeObjectDetail(_UseMinmax, value))
                        SetChanged("UseMinmax", _UseMinmax, value);
                    _UseMinmax = value;
                }
            }
        }
        /// <summary>
        /// 디바이스정보,최대최소값,선/점,경고 대화상자에 사용할 기본값 노출
        /// </summary>
        [Category("")]
        [Description("[최소/최대값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public bool UseLine
        {
            get
            {
                return _UseLine;
            }
            set
            {
                if (_UseLine != value)
                {
                    if (ChangeObjectDetail(_UseLine, value))
                        SetChanged("UseLine", _UseLine, value);
                    _UseLine = value;
                }
            }
        }
        /// <summary>
        /// 디바이스정보,최대최소값,선/점,경고 대화상자에 사용할 기본값 노출
        /// </summary>
        [Category("")]
        [Description("[최소/최대값]")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public bool UseWarnning
        {
            get
            {
                return _UseWarnning;
            }
            set
            {
                if (_UseWarnning != value)
                {
                    if (ChangeObjectDetail(_UseWarnning, value))
                        SetChanged("UseWarnning", _UseWarnning, value);
                    _UseWarnning = value;
                }
            }
        }
#endregion //Extension
#region Function
        /// <summary>
        /// Assigns the backing fields directly instead of using the setters, so no
        /// ChangeObjectDetail or SetChanged call happens during the reset itself.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _GraphType = DistributeGraphType.XY;
            _GraphInfoXaxis = null;
            _GraphInfoYaxis = null;
            _AxisLeft = TrendYaxisDirect.RighttoLeft;
            _AxisTop = TrendXaxisDirect.ToptoBottom;
            _DataStartLocation = TrendStartLocation.RightToLeft;
            _GraphBackColor = null;
            _DataDisplayCount = null;
            _DataGetDelay = null;
            // The list is created with this object as its constructor argument, replacing any
            // earlier list instance.
            _Infos = new HwCommList<GraphicRealDistributionInfo>(this);
            // Any change reported by the list calls SetChanged for Infos with the same list as
            // both old and new value, because its contents change while the list reference stays
            // the same.
            _Infos.PropertiChange = (ex) => {
                SetChanged("Infos", _Infos, _Infos);
            };
            // Runs after every field and the callback are in place, so the reset values are the
            // starting point for later change tracking.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Uses typeof of this class rather than GetType, so a derived type calling this
            // override still gets the property info of GraphicRealDistribution.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicRealDistribution));
        }
#endregion //Function
    }

    #endregion //GraphicRealDistribution
}
