/*
 * Defines two protobuf-serializable settings classes for a logging-trend graphic.
 * GraphicLoggingTrend holds the chart-level options plus a list of GraphicLoggingAddressInfo
 * entries, and each entry carries the line style, colors and logging index for one plotted series.
 * Every property setter follows one pattern: when the value differs, it asks ChangeObjectDetail
 * whether the change counts, calls SetChanged with the old and new value, and only then overwrites
 * the backing field. Each InitProperty writes defaults straight into the fields, so the reset
 * records no change, and ends with ClearChanged. Colors are serialized as ARGB integers through
 * private companion properties, because Color itself carries no protobuf tag.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Drawing;

namespace LibrarySolution
{
    /// <summary>
    /// 그래픽 - 로깅 트렌드
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicLoggingTrend : GraphicsCommStruct
    {
        /// <summary>
        /// Fills in the identifying metadata the base type exposes, such as struct ID, product,
        /// names, version, DB automation and history flag. The body does not call InitProperty, so
        /// until something does, the three list fields hold the null from their initializers.
        /// </summary>
        public GraphicLoggingTrend()
        {
            StructID = 43285;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicLoggingTrend";
            StructName = "오브젝트 - 그래프 - 로깅 트렌드";
            StructDescription = "";
            Version = 18;
            UseDBAutomation = HwDBAutomation.CreateUpdate;
            TableName = "";
            UseHistory = false;

            // Only this class sets Mode; GraphicLoggingAddressInfo derives from HwCommStruct
            // rather than GraphicsCommStruct and assigns no mode.
            Mode = GraphicsCommMode.Editing_WPFMode;
        }


        /// <summary>
        /// Passes typeof(GraphicLoggingTrend) explicitly rather than GetType(), so a subclass that
        /// kept this override would still get this class's property list in AllProperty.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicLoggingTrend));
        }

        /// <summary>
        /// Null by default and again after InitProperty. Protobuf identifies this member by tag 1,
        /// not by name, so tags 1 to 30 in this class must stay unique and unchanged for stored
        /// data to keep loading.
        /// </summary>
        private GraphicsLayer _GraphicLayer = null;
        /// <summary>
        /// 그래픽 레이어 설정
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            // The != check skips no-op assignments; for reference types it compares references
            // unless the type overloads the operator. SetChanged is called before the field is
            // overwritten so it still receives the previous value. The field is updated even when
            // ChangeObjectDetail returns false; only the change record is skipped. Every setter in
            // both classes repeats this order.
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value)) SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }


        /// <summary>
        /// Null until assigned. InitProperty sets it back to null by writing the field directly, so
        /// that reset produces no SetChanged call.
        /// </summary>
        private CommonSetting _Common = null;
        /// <summary>
        /// 확장설정 - 보안,인터락,옵셋,스크립트
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("확장설정 - 보안,인터락,옵셋,스크립트")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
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
                    if (ChangeObjectDetail(_Common, value)) SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }

        /// <summary>
        /// Defaults to Decimal both here and in InitProperty; if the default changes, both places
        /// need the same value, or a new object and a reset object will differ.
        /// </summary>
        private NumberDataType _AddressDataType = NumberDataType.Decimal;
        /// <summary>
        /// 디바이스 데이터 타입
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public NumberDataType AddressDataType
        {
            get
            {
                return _AddressDataType;
            }
            set
            {
                if (_AddressDataType != value)
                {
                    if (ChangeObjectDetail(_AddressDataType, value)) SetChanged("AddressDataType", _AddressDataType, value);
                    _AddressDataType = value;
                }
            }
        }


        /// <summary>
        /// A byte, so the selectable index ranges from 0 to 255. Callers converting from int must
        /// cast, and an unchecked cast wraps; for example, 256 becomes 0.
        /// </summary>
        private byte _LoggingIndex = 0;
        /// <summary>
        /// 로깅 선택
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public byte LoggingIndex
        {
            get
            {
                return _LoggingIndex;
            }
            set
            {
                if (_LoggingIndex != value)
                {
                    if (ChangeObjectDetail(_LoggingIndex, value)) SetChanged("LoggingIndex", _LoggingIndex, value);
                    _LoggingIndex = value;
                }
            }
        }


        /// <summary>
        /// Protobuf stores this under tag 5 regardless of the property name, but SetChanged
        /// receives the literal string "UseWarring", so a rename needs the string updated as well.
        /// </summary>
        private bool _UseWarring = false;
        /// <summary>
        /// 경보 표시
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseWarring
        {
            get
            {
                return _UseWarring;
            }
            set
            {
                if (_UseWarring != value)
                {
                    if (ChangeObjectDetail(_UseWarring, value)) SetChanged("UseWarring", _UseWarring, value);
                    _UseWarring = value;
                }
            }
        }


        /// <summary>
        /// The setter accepts any NumberData, including null. No ordering between WarningUp and
        /// WarningDown is enforced here, and the per-series colors for these limits live in
        /// GraphicLoggingAddressInfo.
        /// </summary>
        private NumberData _WarningUp = null;
        /// <summary>
        /// 경보 상한선
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public NumberData WarningUp
        {
            get
            {
                return _WarningUp;
            }
            set
            {
                if (_WarningUp != value)
                {
                    if (ChangeObjectDetail(_WarningUp, value)) SetChanged("WarningUp", _WarningUp, value);
                    _WarningUp = value;
                }
            }
        }


        /// <summary>
        /// Paired with WarningUp under tag 7; likewise null by default and after InitProperty.
        /// </summary>
        private NumberData _WarningDown = null;
        /// <summary>
        /// 경보 하한선
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_WarningDown, value)) SetChanged("WarningDown", _WarningDown, value);
                    _WarningDown = value;
                }
            }
        }


        /// <summary>
        /// Upper bound of the Y display range. The setter does not compare it with MinData, so an
        /// inverted range is stored as given.
        /// </summary>
        private NumberData _MaxData = null;
        /// <summary>
        /// Y축 표시 범위 - Max
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public NumberData MaxData
        {
            get
            {
                return _MaxData;
            }
            set
            {
                if (_MaxData != value)
                {
                    if (ChangeObjectDetail(_MaxData, value)) SetChanged("MaxData", _MaxData, value);
                    _MaxData = value;
                }
            }
        }


        /// <summary>
        /// Lower bound of the Y display range, tag 9; accepted without any check against MaxData.
        /// </summary>
        private NumberData _MinData = null;
        /// <summary>
        /// Y축 표시 범위 - Min
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public NumberData MinData
        {
            get
            {
                return _MinData;
            }
            set
            {
                if (_MinData != value)
                {
                    if (ChangeObjectDetail(_MinData, value)) SetChanged("MinData", _MinData, value);
                    _MinData = value;
                }
            }
        }


        /// <summary>
        /// Time X-axis settings; null by default. Both axis properties share the TrendAxisInfo type
        /// and differ only by tag, 10 for X and 11 for Y.
        /// </summary>
        private TrendAxisInfo _GraphInfoXaxis = null;
        /// <summary>
        /// [그래프 서식] - 눈금
        /// 시간 X 축 기본 설정 
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_GraphInfoXaxis, value)) SetChanged("GraphInfoXaxis", _GraphInfoXaxis, value);
                    _GraphInfoXaxis = value;
                }
            }
        }


        /// <summary>
        /// Y-axis counterpart of GraphInfoXaxis; null by default and after InitProperty.
        /// </summary>
        private TrendAxisInfo _GraphInfoYaxis = null;
        /// <summary>
        /// [그래프 서식] - 눈금
        /// Y 축 기본 설정 
        /// </summary>
        [ProtoMember(11, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_GraphInfoYaxis, value)) SetChanged("GraphInfoYaxis", _GraphInfoYaxis, value);
                    _GraphInfoYaxis = value;
                }
            }
        }


        /// <summary>
        /// Despite the name AxisLeft, the type is TrendYaxisDirect with default RighttoLeft;
        /// InitProperty repeats the same default.
        /// </summary>
        private TrendYaxisDirect _AxisLeft = TrendYaxisDirect.RighttoLeft;
        /// <summary>
        /// [그래프 서식] - 눈금
        /// Y축의 위치 
        /// </summary>
        [ProtoMember(12, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_AxisLeft, value)) SetChanged("AxisLeft", _AxisLeft, value);
                    _AxisLeft = value;
                }
            }
        }


        /// <summary>
        /// Despite the name AxisTop, the type is TrendXaxisDirect with default ToptoBottom;
        /// InitProperty repeats it.
        /// </summary>
        private TrendXaxisDirect _AxisTop = TrendXaxisDirect.ToptoBottom;
        /// <summary>
        /// [그래프 서식] - 눈금
        /// X축의 위치 
        /// </summary>
        [ProtoMember(13, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식] - 눈금")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_AxisTop, value)) SetChanged("AxisTop", _AxisTop, value);
                    _AxisTop = value;
                }
            }
        }


        /// <summary>
        /// Defaults to RightToLeft, matching the value InitProperty restores.
        /// </summary>
        private TrendStartLocation _DataStartLocation = TrendStartLocation.RightToLeft;
        /// <summary>
        /// [그래프 서식]
        /// 데이터 그리기 방향 설정
        /// </summary>
        [ProtoMember(14, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_DataStartLocation, value)) SetChanged("DataStartLocation", _DataStartLocation, value);
                    _DataStartLocation = value;
                }
            }
        }


        /// <summary>
        /// A uint, so it cannot be negative; it starts at 0 and is reset to 0.
        /// </summary>
        private uint _DataMoveCounter = 0;
        /// <summary>
        /// [그래프 서식]
        /// 데이터 이동량 설정 
        /// </summary>
        [ProtoMember(15, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
        public uint DataMoveCounter
        {
            get
            {
                return _DataMoveCounter;
            }
            set
            {
                if (_DataMoveCounter != value)
                {
                    if (ChangeObjectDetail(_DataMoveCounter, value)) SetChanged("DataMoveCounter", _DataMoveCounter, value);
                    _DataMoveCounter = value;
                }
            }
        }


        /// <summary>
        /// FillSetting object for the graph background; null until assigned.
        /// </summary>
        private FillSetting _GraphBackColor = null;
        /// <summary>
        /// [그래프 서식]
        /// 열린 그래프의 배경 색상
        /// </summary>
        [ProtoMember(16, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_GraphBackColor, value)) SetChanged("GraphBackColor", _GraphBackColor, value);
                    _GraphBackColor = value;
                }
            }
        }


        /// <summary>
        /// Held as NumberData rather than a plain integer, so it can be null; it is null by default
        /// and after InitProperty.
        /// </summary>
        private NumberData _DataDisplayCount = null;
        /// <summary>
        /// [그래프 서식]
        /// 한 번에 표시하는 데이터 개수 
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_DataDisplayCount, value)) SetChanged("DataDisplayCount", _DataDisplayCount, value);
                    _DataDisplayCount = value;
                }
            }
        }


        /// <summary>
        /// Refresh period as NumberData; null by default, with tag 18.
        /// </summary>
        private NumberData _DataGetDelay = null;
        /// <summary>
        /// [그래프 서식]
        /// 데이터 갱신 주기 
        /// </summary>
        [ProtoMember(18, IsRequired = true)]
        [Category("")]
        [Description("[그래프 서식]")]
        [Localizable(true)]
        [Browsable(true)]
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
                    if (ChangeObjectDetail(_DataGetDelay, value)) SetChanged("DataGetDelay", _DataGetDelay, value);
                    _DataGetDelay = value;
                }
            }
        }


        /// <summary>
        /// Defaults to OnlyDiplay. Changing this value does not touch ConditionDevice, so the two
        /// can be set in any order.
        /// </summary>
        private LoggingTrendDisplayCondition _DisplayCondition = LoggingTrendDisplayCondition.OnlyDiplay;
        /// <summary>
        /// 표시 조건
        /// </summary>
        [ProtoMember(19, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LoggingTrendDisplayCondition DisplayCondition
        {
            get
            {
                return _DisplayCondition;
            }
            set
            {
                if (_DisplayCondition != value)
                {
                    if (ChangeObjectDetail(_DisplayCondition, value)) SetChanged("DisplayCondition", _DisplayCondition, value);
                    _DisplayCondition = value;
                }
            }
        }


        /// <summary>
        /// Kept and serialized under tag 20 whatever DisplayCondition holds, so a device set
        /// earlier survives switching the condition away and back.
        /// </summary>
        private AddressData _ConditionDevice = null;
        /// <summary>
        /// 표시 조건 - 조건에 따라 표시 선택한 경우에만 사용
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        [Category("")]
        [Description("표시 조건 - 조건에 따라 표시 선택한 경우에만 사용")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData ConditionDevice
        {
            get
            {
                return _ConditionDevice;
            }
            set
            {
                if (_ConditionDevice != value)
                {
                    if (ChangeObjectDetail(_ConditionDevice, value)) SetChanged("ConditionDevice", _ConditionDevice, value);
                    _ConditionDevice = value;
                }
            }
        }


        /// <summary>
        /// Defaults to OldtoNew, matching the value InitProperty restores.
        /// </summary>
        private LoggingTrendDisplayOrder _DataDisplayOrder = LoggingTrendDisplayOrder.OldtoNew;
        /// <summary>
        /// 데이터 표시 순서 
        /// </summary>
        [ProtoMember(21, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public LoggingTrendDisplayOrder DataDisplayOrder
        {
            get
            {
                return _DataDisplayOrder;
            }
            set
            {
                if (_DataDisplayOrder != value)
                {
                    if (ChangeObjectDetail(_DataDisplayOrder, value)) SetChanged("DataDisplayOrder", _DataDisplayOrder, value);
                    _DataDisplayOrder = value;
                }
            }
        }


        /// <summary>
        /// Off by default. Turning it off leaves CursorColor, CursorDash and CursorSaveDevice
        /// unchanged, so their values are still stored.
        /// </summary>
        private bool _UseCursor = false;
        /// <summary>
        /// [커서]
        /// 커서 설정 여부 
        /// </summary>
        [ProtoMember(22, IsRequired = true)]
        [Category("")]
        [Description("[커서]")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseCursor
        {
            get
            {
                return _UseCursor;
            }
            set
            {
                if (_UseCursor != value)
                {
                    if (ChangeObjectDetail(_UseCursor, value)) SetChanged("UseCursor", _UseCursor, value);
                    _UseCursor = value;
                }
            }
        }


        /// <summary>
        /// This property has no ProtoMember attribute; it reaches the serialized form only through
        /// CursorColorSerialized under tag 23.
        /// </summary>
        private Color _CursorColor = Color.Black;
        /// <summary>
        /// [커서]
        /// 커서 선 색상 
        /// </summary>
        [Category("")]
        [Description("[커서]")]
        [Localizable(true)]
        [Browsable(true)]
        public Color CursorColor
        {
            get
            {
                return _CursorColor;
            }
            set
            {
                // Color equality compares known-color identity as well as ARGB, so Color.Black and
                // Color.FromArgb of the same ARGB count as different here and go through change
                // tracking.
                if (_CursorColor != value)
                {
                    if (ChangeObjectDetail(_CursorColor, value)) SetChanged("CursorColor", _CursorColor, value);
                    _CursorColor = value;
                }
            }
        }
        /// <summary>
        /// Private int carrier for CursorColor. Protobuf-net can serialize private members marked
        /// with ProtoMember, which keeps this form off the public surface.
        /// </summary>
        [ProtoMember(23, IsRequired = true)]
        private int CursorColorSerialized
        {
            // The default Color.Black gives ToArgb 0xFF000000, which is -16777216 as a signed int.
            get { return CursorColor.ToArgb(); }
            // Assigns through the public property rather than the field, so loading a value runs
            // the same comparison and SetChanged path as an edit.
            set { CursorColor = Color.FromArgb(value); }
        }


        /// <summary>
        /// Uses the same GraphicRealTrendLineType enum as the per-series LineDash; defaults to
        /// Line.
        /// </summary>
        private GraphicRealTrendLineType _CursorDash = GraphicRealTrendLineType.Line;
        /// <summary>
        /// [커서]
        /// 커서 선 모양 
        /// </summary>
        [ProtoMember(24, IsRequired = true)]
        [Category("")]
        [Description("[커서]")]
        [Localizable(true)]
        [Browsable(true)]
        public GraphicRealTrendLineType CursorDash
        {
            get
            {
                return _CursorDash;
            }
            set
            {
                if (_CursorDash != value)
                {
                    if (ChangeObjectDetail(_CursorDash, value)) SetChanged("CursorDash", _CursorDash, value);
                    _CursorDash = value;
                }
            }
        }


        /// <summary>
        /// Null by default. CursorSaveDeviceDevCount, tag 30 with default 1, is stored alongside
        /// it.
        /// </summary>
        private AddressData _CursorSaveDevice = null;
        /// <summary>
        /// [커서]
        /// 커서 위치 디바이스 
        /// </summary>
        [ProtoMember(25, IsRequired = true)]
        [Category("")]
        [Description("[커서]")]
        [Localizable(true)]
        [Browsable(true)]
        public AddressData CursorSaveDevice
        {
            get
            {
                return _CursorSaveDevice;
            }
            set
            {
                if (_CursorSaveDevice != value)
                {
                    if (ChangeObjectDetail(_CursorSaveDevice, value)) SetChanged("CursorSaveDevice", _CursorSaveDevice, value);
                    _CursorSaveDevice = value;
                }
            }
        }


        /// <summary>
        /// The initializer leaves this null, and InitProperty replaces it with a list constructed
        /// with this object. The setter swaps the reference but does not attach a PropertiChange
        /// callback to the new list; only InitProperty wires that callback.
        /// </summary>
        private HwCommList<int> _ReferenceKeys = null;
        /// <summary>
        /// 참조 값 키
        /// </summary>
        [ProtoMember(26, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<int> ReferenceKeys
        {
            get
            {
                return _ReferenceKeys;
            }
            set
            {
                if (_ReferenceKeys != value)
                {
                    if (ChangeObjectDetail(_ReferenceKeys, value)) SetChanged("ReferenceKeys", _ReferenceKeys, value);
                    _ReferenceKeys = value;
                }
            }
        }


        /// <summary>
        /// Off by default. Disabling it leaves RefLineinfos as it is, so the reference line entries
        /// are kept.
        /// </summary>
        private bool _UseRefLine = false;
        /// <summary>
        /// [참조선] 설정 정보
        /// 참조선 사용 여부
        /// </summary>
        [ProtoMember(27, IsRequired = true)]
        [Category("")]
        [Description("[참조선] 설정 정보")]
        [Localizable(true)]
        [Browsable(true)]
        public bool UseRefLine
        {
            get
            {
                return _UseRefLine;
            }
            set
            {
                if (_UseRefLine != value)
                {
                    if (ChangeObjectDetail(_UseRefLine, value)) SetChanged("UseRefLine", _UseRefLine, value);
                    _UseRefLine = value;
                }
            }
        }


        /// <summary>
        /// Reference line entries. Like the other two lists, it is created and wired only in
        /// InitProperty.
        /// </summary>
        private HwCommList<GraphicRealTrendRefLineInfo> _RefLineinfos = null;
        /// <summary>
        /// [참조선] 설정 정보 - 참조선 설정
        /// </summary>
        [ProtoMember(28, IsRequired = true)]
        [Category("")]
        [Description("[참조선] 설정 정보")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<GraphicRealTrendRefLineInfo> RefLineinfos
        {
            get
            {
                return _RefLineinfos;
            }
            set
            {
                if (_RefLineinfos != value)
                {
                    if (ChangeObjectDetail(_RefLineinfos, value)) SetChanged("RefLineinfos", _RefLineinfos, value);
                    _RefLineinfos = value;
                }
            }
        }


        /// <summary>
        /// One GraphicLoggingAddressInfo per plotted series. Edits to an entry's own properties are
        /// tracked by that entry; edits to the list itself are reported here through
        /// PropertiChange.
        /// </summary>
        private HwCommList<GraphicLoggingAddressInfo> _AddressInfos = null;
        /// <summary>
        /// 로깅 번호, 선모양, 선색상 
        /// </summary>
        [ProtoMember(29, IsRequired = true)]
        [Category("")]
        [Description("로깅 번호, 선모양, 선색상")]
        [Localizable(true)]
        [Browsable(true)]
        public HwCommList<GraphicLoggingAddressInfo> AddressInfos
        {
            get
            {
                return _AddressInfos;
            }
            set
            {
                if (_AddressInfos != value)
                {
                    if (ChangeObjectDetail(_AddressInfos, value)) SetChanged("AddressInfos", _AddressInfos, value);
                    _AddressInfos = value;
                }
            }
        }


        /// <summary>
        /// Unlike most numeric settings here, this starts at 1, and InitProperty restores 1, not 0.
        /// It is a byte, so values range from 0 to 255.
        /// </summary>
        private byte _CursorSaveDeviceDevCount = 1;
        [ProtoMember(30, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public byte CursorSaveDeviceDevCount
        {
            get
            {
                return _CursorSaveDeviceDevCount;
            }
            set
            {
                if (_CursorSaveDeviceDevCount != value)
                {
                    if (ChangeObjectDetail(_CursorSaveDeviceDevCount, value)) SetChanged("CursorSaveDeviceDevCount", _CursorSaveDeviceDevCount, value);
                    _CursorSaveDeviceDevCount = value;
                }
            }
        }



        /// <summary>
        /// Resets every setting by writing the backing fields directly, so no setter,
        /// ChangeObjectDetail or SetChanged call runs for these values. Each default matches the
        /// field's initializer, except that the three lists become new, wired instances instead of
        /// null.
        /// </summary>
        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _AddressDataType = NumberDataType.Decimal;
            _LoggingIndex = 0;
            _UseWarring = false;
            _WarningUp = null;
            _WarningDown = null;
            _MaxData = null;
            _MinData = null;
            _GraphInfoXaxis = null;
            _GraphInfoYaxis = null;
            _AxisLeft = TrendYaxisDirect.RighttoLeft;
            _AxisTop = TrendXaxisDirect.ToptoBottom;
            _DataStartLocation = TrendStartLocation.RightToLeft;
            _DataMoveCounter = 0;
            _GraphBackColor = null;
            _DataDisplayCount = null;
            _DataGetDelay = null;
            _DisplayCondition = LoggingTrendDisplayCondition.OnlyDiplay;
            _ConditionDevice = null;
            _DataDisplayOrder = LoggingTrendDisplayOrder.OldtoNew;
            _UseCursor = false;
            // Restores Color.Black, the same known-color value as the initializer, so the reset
            // leaves this field equal under Color equality to a freshly constructed object.
            _CursorColor = Color.Black;
            _CursorDash = GraphicRealTrendLineType.Line;
            _CursorSaveDevice = null;

            // A new list replaces any previous one, so items held before the reset are dropped
            // from this object.
            _ReferenceKeys = new HwCommList<int>(this);
            // The callback ignores its argument and reports the list as both old and new value,
            // because an item change leaves the list reference unchanged. Without this callback,
            // edits inside the list would not reach SetChanged.
            _ReferenceKeys.PropertiChange = new Action<object>((ex) =>
            {
                SetChanged("ReferenceKeys", _ReferenceKeys, _ReferenceKeys);
            });
            _UseRefLine = false;
            // Wired the same way as ReferenceKeys, reporting under "RefLineinfos".
            _RefLineinfos = new HwCommList<GraphicRealTrendRefLineInfo>(this);
            _RefLineinfos.PropertiChange = new Action<object>((ex) =>
            {
                SetChanged("RefLineinfos", _RefLineinfos, _RefLineinfos);
            });
            // Wired the same way, so adding or removing a series is reported under "AddressInfos".
            _AddressInfos = new HwCommList<GraphicLoggingAddressInfo>(this);
            _AddressInfos.PropertiChange = new Action<object>((ex) =>
            {
                SetChanged("AddressInfos", _AddressInfos, _AddressInfos);
            });
            _CursorSaveDeviceDevCount = 1;

            // Runs after every field and list has been reset, so the object leaves InitProperty
            // with no pending changes from before the reset.
            ClearChanged();
        }

    }



    /// <summary>
    /// 오브젝트 - 로깅 트렌드 - 대상 디바이스
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicLoggingAddressInfo : HwCommStruct
    {
        /// <summary>
        /// Sets the same kind of metadata as GraphicLoggingTrend, with StructID 43286 and version
        /// 1, but sets no Mode.
        /// </summary>
        public GraphicLoggingAddressInfo()
        {
            StructID = 43286;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicLoggingAddressInfo";
            StructName = "오브젝트 - 로깅 트렌드 - 대상 디바이스 정보";
            StructDescription = "조깅 번호, 선모양, 선색상";
            Version = 1;
            UseDBAutomation = HwDBAutomation.CreateUpdate;
            TableName = "";
            UseHistory = false;
        }


        /// <summary>
        /// Defaults to Line, matching the value InitProperty restores. Tags 1 to 5 in this class
        /// are numbered independently of the tags in GraphicLoggingTrend.
        /// </summary>
        private GraphicRealTrendLineType _LineDash = GraphicRealTrendLineType.Line;
        /// <summary>
        /// 선모양 
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public GraphicRealTrendLineType LineDash
        {
            get
            {
                return _LineDash;
            }
            set
            {
                if (_LineDash != value)
                {
                    if (ChangeObjectDetail(_LineDash, value)) SetChanged("LineDash", _LineDash, value);
                    _LineDash = value;
                }
            }
        }


        /// <summary>
        /// Defaults to White and is serialized only through LineColorSerialized under tag 2.
        /// </summary>
        private Color _LineColor = Color.White;
        /// <summary>
        /// 선색상 
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color LineColor
        {
            get
            {
                return _LineColor;
            }
            set
            {
                if (_LineColor != value)
                {
                    if (ChangeObjectDetail(_LineColor, value)) SetChanged("LineColor", _LineColor, value);
                    _LineColor = value;
                }
            }
        }
        /// <summary>
        /// White is 0xFFFFFFFF in ARGB, so the default serializes as -1. A loaded value is a
        /// non-named color with that ARGB.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        private int LineColorSerialized
        {
            get { return LineColor.ToArgb(); }
            set { LineColor = Color.FromArgb(value); }
        }


        /// <summary>
        /// Defaults to Red, which is 0xFFFF0000 in ARGB and -65536 as the stored int.
        /// </summary>
        private Color _WarningUpColor = Color.Red;
        /// <summary>
        /// 상하한 경보 선색상
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color WarningUpColor
        {
            get
            {
                return _WarningUpColor;
            }
            set
            {
                if (_WarningUpColor != value)
                {
                    if (ChangeObjectDetail(_WarningUpColor, value)) SetChanged("WarningUpColor", _WarningUpColor, value);
                    _WarningUpColor = value;
                }
            }
        }
        /// <summary>
        /// Int carrier for WarningUpColor under tag 3. Its setter goes through the public property,
        /// so loading runs change tracking.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        private int WarningUpColorSerialized
        {
            get { return WarningUpColor.ToArgb(); }
            set { WarningUpColor = Color.FromArgb(value); }
        }


        /// <summary>
        /// Defaults to Blue, which is 0xFF0000FF in ARGB and -16776961 as the stored int.
        /// </summary>
        private Color _WarningDownColor = Color.Blue;
        /// <summary>
        /// 상하한 경보 하한선
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color WarningDownColor
        {
            get
            {
                return _WarningDownColor;
            }
            set
            {
                if (_WarningDownColor != value)
                {
                    if (ChangeObjectDetail(_WarningDownColor, value)) SetChanged("WarningDownColor", _WarningDownColor, value);
                    _WarningDownColor = value;
                }
            }
        }
        /// <summary>
        /// Int carrier for WarningDownColor under tag 4. Loading converts the value back with
        /// Color.FromArgb.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        private int WarningDownColorSerialized
        {
            get { return WarningDownColor.ToArgb(); }
            set { WarningDownColor = Color.FromArgb(value); }
        }


        /// <summary>
        /// A byte per series, ranging from 0 to 255. It is separate from
        /// GraphicLoggingTrend.LoggingIndex, and nothing here keeps the two in step.
        /// </summary>
        private byte _LoggingIndex = 0;
        /// <summary>
        /// 로깅 트렌드 번호
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public byte LoggingIndex
        {
            get
            {
                return _LoggingIndex;
            }
            set
            {
                if (_LoggingIndex != value)
                {
                    if (ChangeObjectDetail(_LoggingIndex, value)) SetChanged("LoggingIndex", _LoggingIndex, value);
                    _LoggingIndex = value;
                }
            }
        }


        /// <summary>
        /// Restores the five defaults by writing the fields directly, then clears change state. The
        /// values must match the field initializers so a reset entry equals a new one.
        /// </summary>
        public override void InitProperty()
        {
            _LineDash = GraphicRealTrendLineType.Line;
            _LineColor = Color.White;
            _WarningUpColor = Color.Red;
            _WarningDownColor = Color.Blue;
            _LoggingIndex = 0;

            ClearChanged();
        }

        /// <summary>
        /// Passes this class's own type explicitly, as GraphicLoggingTrend does, to fill
        /// AllProperty.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicLoggingAddressInfo));
        }
    }
}
