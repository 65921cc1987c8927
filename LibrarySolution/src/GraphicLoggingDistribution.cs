/*
 * Describes a logging distribution graph object: its layer and common settings, graph type, X and
 * Y axis formats and directions, where plotting starts, background fill, display count and fetch
 * delay numbers, a list of per-device entries and four on/off flags. Each value is a protobuf-net
 * member with a fixed field number from 1 to 16, and each setter uses the same pattern: ignore an
 * unchanged value, pass the old and new value to SetChanged when ChangeObjectDetail returns true,
 * then store it. InitProperty restores defaults and builds a fresh entry list whose edits are
 * reported as changes to Infos, and the constructor sets the struct metadata.
 */
using System;

namespace LibrarySolution
{
    using System.ComponentModel;
    using sydetro.Type;
    using ProtoBuf;
    using String = System.String;

    [Serializable]
    [ProtoContract ]
   
    public class GraphicLoggingDistribution : GraphicsCommStruct 
    {
        /// <summary>
        /// The four flags default to true when the object is built; InitProperty does not reset
        /// them, so after it runs they keep whatever value they had.
        /// </summary>
        private bool _UseDeviceInfo = true;
        private bool _UseMinmax = true;
        private bool _UseLine = true;
        private bool _UseWarnning = true;
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        /// <summary>
        /// Enum fields get non-null defaults here, and InitProperty repeats them; keep both places
        /// in step when a default changes.
        /// </summary>
        private DistributeGraphType _GraphType = DistributeGraphType.XY;
        private TrendAxisInfo _GraphInfoXaxis = null;
        private TrendAxisInfo _GraphInfoYaxis = null;
        private TrendXaxisDirect _AxisTop = TrendXaxisDirect.ToptoBottom;
        private TrendYaxisDirect _AxisLeft = TrendYaxisDirect.RighttoLeft;
        private TrendStartLocation _DataStartLocation = TrendStartLocation.RightToLeft;
        private FillSetting _GraphBackColor = null;
        private NumberData _DataDisplayCount = null;
        private NumberData _DataGetDelay = null;
        /// <summary>
        /// Stays null until InitProperty replaces it with a list bound to this object, so code that
        /// reads Infos before that must handle null.
        /// </summary>
        private HwCommList<GraphicLoggingDistributionInfo> _Infos = null;
       
        /// <summary>
        /// ProtoMember numbers 1 through 16 identify these properties in the serialized data;
        /// renumbering or reusing one would make stored data load into the wrong property.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            set
            {
                if (_GraphicLayer != value)
                {
                    // The old value goes to SetChanged before the field is overwritten; every
                    // setter below keeps the same order, and a new property should copy it.
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
      
        [Category("")]
        [Description("")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get { return _Common; }
            set
            {
                if (_Common != value)
                {
                    if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }
        [Category("")]
        [Description("그래프 종류")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(3, IsRequired = true)]
        public DistributeGraphType GraphType
        {
            get { return _GraphType; }
            set
            {
                if (_GraphType != value)
                {
                    // For enum values such as GraphType, the != test compares the underlying
                    // values, so assigning the member that is already set does nothing.
                    if (ChangeObjectDetail(_GraphType, value)) SetChanged("GraphType", _GraphType, value);
                    _GraphType = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(4, IsRequired = true)]
        public TrendAxisInfo GraphInfoXaxis
        {
            get { return _GraphInfoXaxis; }
            set
            {
                if (_GraphInfoXaxis != value)
                {
                    if (ChangeObjectDetail(_GraphInfoXaxis, value)) SetChanged("GraphInfoXaxis", _GraphInfoXaxis, value);
                    _GraphInfoXaxis = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(5, IsRequired = true)]
        public TrendAxisInfo GraphInfoYaxis
        {
            get { return _GraphInfoYaxis; }
            set
            {
                if (_GraphInfoYaxis != value)
                {
                    if (ChangeObjectDetail(_GraphInfoYaxis, value)) SetChanged("GraphInfoYaxis", _GraphInfoYaxis, value);
                    _GraphInfoYaxis = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(6, IsRequired = true)]
        public TrendXaxisDirect AxisTop
        {
            get { return _AxisTop; }
            set
            {
                if (_AxisTop != value)
                {
                    if (ChangeObjectDetail(_AxisTop, value)) SetChanged("AxisTop", _AxisTop, value);
                    _AxisTop = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(7, IsRequired = true)]
        public TrendYaxisDirect AxisLeft
        {
            get { return _AxisLeft; }
            set
            {
                if (_AxisLeft != value)
                {
                    if (ChangeObjectDetail(_AxisLeft, value)) SetChanged("AxisLeft", _AxisLeft, value);
                    _AxisLeft = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(8, IsRequired = true)]
        public TrendStartLocation DataStartLocation
        {
            get { return _DataStartLocation; }
            set
            {
                if (_DataStartLocation != value)
                {
                    if (ChangeObjectDetail(_DataStartLocation, value)) SetChanged("DataStartLocation", _DataStartLocation, value);
                    _DataStartLocation = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(9, IsRequired = true)]
        public FillSetting GraphBackColor
        {
            get { return _GraphBackColor; }
            set
            {
                if (_GraphBackColor != value)
                {
                    if (ChangeObjectDetail(_GraphBackColor, value)) SetChanged("GraphBackColor", _GraphBackColor, value);
                    _GraphBackColor = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(10, IsRequired = true)]
        public NumberData DataDisplayCount
        {
            get { return _DataDisplayCount; }
            set
            {
                if (_DataDisplayCount != value)
                {
                    if (ChangeObjectDetail(_DataDisplayCount, value)) SetChanged("DataDisplayCount", _DataDisplayCount, value);
                    _DataDisplayCount = value;
                }
            }
        }
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(11, IsRequired = true)]
        public NumberData DataGetDelay
        {
            get { return _DataGetDelay; }
            set
            {
                if (_DataGetDelay != value)
                {
                    if (ChangeObjectDetail(_DataGetDelay, value)) SetChanged("DataGetDelay", _DataGetDelay, value);
                    _DataGetDelay = value;
                }
            }
        }
        /// <summary>
        /// Replacing the whole list goes through this setter; edits inside the list built by
        /// InitProperty are reported by that list's PropertiChange handler instead.
        /// </summary>
        [Category("")]
        [Description("로깅번호(디바이스), 디바이스 크기, 표시형식, 선/점설정, 최대/최소값, 경고값")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(12, IsRequired = true)]
        public HwCommList<GraphicLoggingDistributionInfo> Infos
        {
            get { return _Infos; }
            set
            {
                if (_Infos != value)
                {
                    if (ChangeObjectDetail(_Infos, value)) SetChanged("Infos", _Infos, value);
                    _Infos = value;
                }
            }
        }

        /// <summary>
        /// Properties 13 to 16 are plain bools; because their fields start true, a newly built
        /// object has all four switched on.
        /// </summary>
        [Category("")]
        [Description("[디바이스 정보]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(13, IsRequired = true)]
        public bool UseDeviceInfo
        {
            get { return _UseDeviceInfo; }
            set
            {
                if (_UseDeviceInfo != value)
                {
                    if (ChangeObjectDetail(_UseDeviceInfo, value)) SetChanged("UseDeviceInfo", _UseDeviceInfo, value);
                    _UseDeviceInfo = value;
                }
            }
        }
        [Category("")]
        [Description("[최소/최대값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(14, IsRequired = true)]
        public bool UseMinmax
        {
            get { return _UseMinmax; }
            set
            {
                if (_UseMinmax != value)
                {
                    if (ChangeObjectDetail(_UseMinmax, value)) SetChanged("UseMinmax", _UseMinmax, value);
                    _UseMinmax = value;
                }
            }
        }
        [Category("")]
        [Description("[최소/최대값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(15, IsRequired = true)]
        public bool UseLine
        {
            get { return _UseLine; }
            set
            {
                if (_UseLine != value)
                {
                    if (ChangeObjectDetail(_UseLine, value)) SetChanged("UseLine", _UseLine, value);
                    _UseLine = value;
                }
            }
        }
        [Category("")]
        [Description("[최소/최대값]")]
        [Localizable( true )]
        [Browsable( true )]
        [ProtoMember(16, IsRequired = true)]
        public bool UseWarnning
        {
            get { return _UseWarnning; }
            set
            {
                if (_UseWarnning != value)
                {
                    if (ChangeObjectDetail(_UseWarnning, value)) SetChanged("UseWarnning", _UseWarnning, value);
                    _UseWarnning = value;
                }
            }
        }
       /// <summary>
       /// Resets every field except the four Use flags, writing the backing fields directly so that
       /// no setter records a change along the way.
       /// </summary>
       public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _GraphType = DistributeGraphType.XY;
            _GraphInfoXaxis = null;
            _GraphInfoYaxis = null;
            _AxisTop = TrendXaxisDirect.ToptoBottom;
            _AxisLeft = TrendYaxisDirect.RighttoLeft;
            _DataStartLocation = TrendStartLocation.RightToLeft;
            _GraphBackColor = null;
            _DataDisplayCount = null;
            _DataGetDelay = null;
            // The list is built with this object passed to it. Its PropertiChange callback calls
            // SetChanged with _Infos as both the old and the new value, because the list changes
            // in place and no separate old copy exists. The lambda reads the field when it runs,
            // not when it is created.
            _Infos = new HwCommList<GraphicLoggingDistributionInfo>(this)
            {
                PropertiChange = ex => { SetChanged("Infos", _Infos, _Infos); }
            };

            // ClearChanged runs last, so the reset itself leaves no pending change.
            ClearChanged();
      }
      /// <summary>
      /// The typeof argument must name this class; if it is copied elsewhere unchanged, property
      /// info is looked up for the wrong type.
      /// </summary>
      protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicLoggingDistribution)); }

        /// <summary>
        /// Sets the fixed metadata this struct is registered under; StructVariable matches the
        /// class name.
        /// </summary>
        public GraphicLoggingDistribution() : base()
        {
            StructID = 43289; //공통코드(COMM_INFOGROUP) 에 등록된 구조체 ID
            ProductID = "SmartDesigner"; //공통코드(COMM_INFOGROUP) 에 등록된 제품 명칭
            StructVariable = "GraphicLoggingDistribution";
            StructName = "오브젝트 - 그래프 - 로깅 분포도";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.AutoLog; //테이블 자동화 속성. 안쓰기 = 0, 자동으로 테이블 쓰기 = 1, 자동으로 로그 쓰기 = 2
            TableName = ""; // 수동으로 테이블 쓸때 테이블 스키마. UseDBAutomation = HwDBAutomation.None 인경우 사용되지 않음.
            UseHistory = false; //히스토리 로그 테이블에 수정한 로그를 남기던지 여부.

            // Mode is set after the base constructor has run, so the object starts in the WPF
            // editing mode and any mode the base set is overwritten.
            Mode = GraphicsCommMode.Editing_WPFMode;
  }

    }
}
