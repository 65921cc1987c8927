/*
 * Keeps the editable settings of a real-time trend graph object: value range, warning limits, axis
 * and direction options, display count, fetch delay, background, and two child lists of reference
 * lines and address entries. Every public property uses the same setter order: return on equal,
 * report the old and new value through SetChanged when ChangeObjectDetail allows it, then store.
 * InitProperty resets all fields directly, so no per-field change is reported. It then creates
 * both child lists owned by this object, so edits inside a list are reported under the list's own
 * property name, and ends by clearing the change record. MakeProperty fills AllProperty from this
 * concrete type.
 */
using ProtoBuf;
using sydetro.Type;
using System;
#nullable disable warnings

namespace LibrarySolution
{
    /// <summary>
    /// Only members carrying ProtoMember are written by protobuf-net, and the tag numbers 1 to 21
    /// identify each value in stored data. Renumbering or reusing a tag changes how existing data
    /// is read. IsRequired makes protobuf-net write the member even when it holds its default
    /// value.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicRealTrend : GraphicsCommStruct
    {
        /// <summary>
        /// These initializers match the values InitProperty sets, except the two lists, which stay
        /// null here and are only created in InitProperty. Keep both places in step when adding or
        /// changing a field.
        /// </summary>
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private RealTrend_AddressSize _AddressSize = RealTrend_AddressSize.Size16;
        private NumberDataType _AddressDataType = NumberDataType.Decimal;
        private bool _UseWarring = false;
        private NumberData _WarningUp = null;
        private NumberData _WarningDown = null;
        private NumberData _MaxData = null;
        private NumberData _MinData = null;
        private TrendAxisInfo _GraphInfoXaxis = null;
        private TrendAxisInfo _GraphInfoYaxis = null;
        private TrendYaxisDirect _AxisLeft = TrendYaxisDirect.RighttoLeft;
        private TrendXaxisDirect _AxisTop = TrendXaxisDirect.ToptoBottom;
        private TrendStartLocation _DataStartLocation = TrendStartLocation.RightToLeft;
        private uint _DataMoveCounter = 0;
        private FillSetting _GraphBackColor = null;
        private NumberData _DataDisplayCount = null;
        private NumberData _DataGetDelay = null;
        private bool _UseRefLine = false;
        private HwCommList<GraphicRealTrendRefLineInfo> _RefLineinfos = null;
        private HwCommList<GraphicRealTrendAddressInfo> _AddressInfos = null;

        /// <summary>
        /// The constructor sets only the identifying metadata and logging options. It does not call
        /// InitProperty, so RefLineinfos and AddressInfos are null until InitProperty runs or a
        /// list is assigned.
        /// </summary>
        public GraphicRealTrend()
        {
            StructID = 43282;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicRealTrend";
            StructName = "오브젝트 - 그래프 - 실시간 트렌드";
            StructDescription = "";
            Version = 6;
            UseDBAutomation = HwDBAutomation.OnlyLog;
            TableName = "";
            UseHistory = false;
            // Of the three classes here, only this one sets Mode.
            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region [ 속성 ]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get { return _GraphicLayer; }
            // The setter returns early when the value is unchanged, so assigning the same value
            // records nothing. SetChanged receives _GraphicLayer before the assignment below,
            // which is why the store comes last: it lets the recorded old value be the previous
            // one. When ChangeObjectDetail returns false, the new value is still stored but not
            // reported.
            set
            {
                // For a reference type, == uses whatever equality GraphicsLayer defines. Without
                // an overload this is identity, so a different instance with equal content still
                // goes on to ChangeObjectDetail.
                if (_GraphicLayer == value)
                    return;
                if (ChangeObjectDetail(_GraphicLayer, value))
                    SetChanged(nameof(GraphicLayer), _GraphicLayer, value);
                _GraphicLayer = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("확장설정 - 보안,인터락,옵셋,스크립트")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public CommonSetting Common
        {
            get { return _Common; }
            set
            {
                if (_Common == value)
                    return;
                if (ChangeObjectDetail(_Common, value))
                    SetChanged(nameof(Common), _Common, value);
                _Common = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public RealTrend_AddressSize AddressSize
        {
            get { return _AddressSize; }
            set
            {
                // Enums compare by value, so setting Size16 while it is already Size16 stops here.
                if (_AddressSize == value)
                    return;
                if (ChangeObjectDetail(_AddressSize, value))
                    SetChanged(nameof(AddressSize), _AddressSize, value);
                _AddressSize = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public NumberDataType AddressDataType
        {
            get { return _AddressDataType; }
            set
            {
                if (_AddressDataType == value)
                    return;
                if (ChangeObjectDetail(_AddressDataType, value))
                    SetChanged(nameof(AddressDataType), _AddressDataType, value);
                _AddressDataType = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool UseWarring
        {
            get { return _UseWarring; }
            set
            {
                if (_UseWarring == value)
                    return;
                // Bools and the other value types reach ChangeObjectDetail boxed as objects, like
                // every other property in this class.
                if (ChangeObjectDetail(_UseWarring, value))
                    SetChanged(nameof(UseWarring), _UseWarring, value);
                _UseWarring = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public NumberData WarningUp
        {
            get { return _WarningUp; }
            set
            {
                if (_WarningUp == value)
                    return;
                if (ChangeObjectDetail(_WarningUp, value))
                    SetChanged(nameof(WarningUp), _WarningUp, value);
                _WarningUp = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public NumberData WarningDown
        {
            get { return _WarningDown; }
            set
            {
                if (_WarningDown == value)
                    return;
                if (ChangeObjectDetail(_WarningDown, value))
                    SetChanged(nameof(WarningDown), _WarningDown, value);
                _WarningDown = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public NumberData MaxData
        {
            get { return _MaxData; }
            set
            {
                if (_MaxData == value)
                    return;
                if (ChangeObjectDetail(_MaxData, value))
                    SetChanged(nameof(MaxData), _MaxData, value);
                _MaxData = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public NumberData MinData
        {
            get { return _MinData; }
            set
            {
                if (_MinData == value)
                    return;
                if (ChangeObjectDetail(_MinData, value))
                    SetChanged(nameof(MinData), _MinData, value);
                _MinData = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식] - 눈금")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public TrendAxisInfo GraphInfoXaxis
        {
            get { return _GraphInfoXaxis; }
            set
            {
                if (_GraphInfoXaxis == value)
                    return;
                if (ChangeObjectDetail(_GraphInfoXaxis, value))
                    SetChanged(nameof(GraphInfoXaxis), _GraphInfoXaxis, value);
                _GraphInfoXaxis = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식] - 눈금")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public TrendAxisInfo GraphInfoYaxis
        {
            get { return _GraphInfoYaxis; }
            set
            {
                if (_GraphInfoYaxis == value)
                    return;
                if (ChangeObjectDetail(_GraphInfoYaxis, value))
                    SetChanged(nameof(GraphInfoYaxis), _GraphInfoYaxis, value);
                _GraphInfoYaxis = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식] - 눈금")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public TrendYaxisDirect AxisLeft
        {
            get { return _AxisLeft; }
            set
            {
                if (_AxisLeft == value)
                    return;
                if (ChangeObjectDetail(_AxisLeft, value))
                    SetChanged(nameof(AxisLeft), _AxisLeft, value);
                _AxisLeft = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식] - 눈금")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(13, IsRequired = true)]
        public TrendXaxisDirect AxisTop
        {
            get { return _AxisTop; }
            set
            {
                if (_AxisTop == value)
                    return;
                if (ChangeObjectDetail(_AxisTop, value))
                    SetChanged(nameof(AxisTop), _AxisTop, value);
                _AxisTop = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식]")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(14, IsRequired = true)]
        public TrendStartLocation DataStartLocation
        {
            get { return _DataStartLocation; }
            set
            {
                if (_DataStartLocation == value)
                    return;
                if (ChangeObjectDetail(_DataStartLocation, value))
                    SetChanged(nameof(DataStartLocation), _DataStartLocation, value);
                _DataStartLocation = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식]")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public uint DataMoveCounter
        {
            get { return _DataMoveCounter; }
            set
            {
                // DataMoveCounter is unsigned, so it cannot go below 0. Nothing here limits its
                // upper end.
                if (_DataMoveCounter == value)
                    return;
                if (ChangeObjectDetail(_DataMoveCounter, value))
                    SetChanged(nameof(DataMoveCounter), _DataMoveCounter, value);
                _DataMoveCounter = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식]")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(16, IsRequired = true)]
        public FillSetting GraphBackColor
        {
            get { return _GraphBackColor; }
            set
            {
                if (_GraphBackColor == value)
                    return;
                if (ChangeObjectDetail(_GraphBackColor, value))
                    SetChanged(nameof(GraphBackColor), _GraphBackColor, value);
                _GraphBackColor = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식]")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(17, IsRequired = true)]
        public NumberData DataDisplayCount
        {
            get { return _DataDisplayCount; }
            set
            {
                if (_DataDisplayCount == value)
                    return;
                if (ChangeObjectDetail(_DataDisplayCount, value))
                    SetChanged(nameof(DataDisplayCount), _DataDisplayCount, value);
                _DataDisplayCount = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[그래프 서식]")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(18, IsRequired = true)]
        public NumberData DataGetDelay
        {
            get { return _DataGetDelay; }
            set
            {
                if (_DataGetDelay == value)
                    return;
                if (ChangeObjectDetail(_DataGetDelay, value))
                    SetChanged(nameof(DataGetDelay), _DataGetDelay, value);
                _DataGetDelay = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[참조선 탭] 설정 정보")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(19, IsRequired = true)]
        public bool UseRefLine
        {
            get { return _UseRefLine; }
            set
            {
                if (_UseRefLine == value)
                    return;
                if (ChangeObjectDetail(_UseRefLine, value))
                    SetChanged(nameof(UseRefLine), _UseRefLine, value);
                _UseRefLine = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("[참조선 탭] 설정 정보")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public HwCommList<GraphicRealTrendRefLineInfo> RefLineinfos
        {
            get { return _RefLineinfos; }
            set
            {
                // This setter records only a replacement of the whole list. Additions or edits
                // inside the list are reported through the PropertiChange callback that
                // InitProperty attaches to the list it creates.
                if (_RefLineinfos == value)
                    return;
                if (ChangeObjectDetail(_RefLineinfos, value))
                    SetChanged(nameof(RefLineinfos), _RefLineinfos, value);
                _RefLineinfos = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("디바이스 주소, 크기, 표시형태, 선모양, 선색상, 경고 상한색, 경고 하한색")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(21, IsRequired = true)]
        public HwCommList<GraphicRealTrendAddressInfo> AddressInfos
        {
            get { return _AddressInfos; }
            set
            {
                // Same as RefLineinfos: assigning a new list is recorded here, while changes
                // inside the list are reported through the callback set in InitProperty.
                if (_AddressInfos == value)
                    return;
                if (ChangeObjectDetail(_AddressInfos, value))
                    SetChanged(nameof(AddressInfos), _AddressInfos, value);
                _AddressInfos = value;
            }
        }

        #endregion
        
        #region [ 함수]
        /// <summary>
        /// Puts every setting back to the value its field initializer gives. It creates fresh,
        /// empty child lists and leaves the object with no recorded changes.
        /// </summary>
        public override void InitProperty()
        {
            // Fields are written directly, not through the properties, so none of these resets
            // calls SetChanged.
            _GraphicLayer = null;
            _Common = null;
            _AddressSize = RealTrend_AddressSize.Size16;
            _AddressDataType = NumberDataType.Decimal;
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
            _UseRefLine = false;
            // The list is created with this object as its owner. Its PropertiChange callback
            // reports the list as both old and new value, because the list is changed in place and
            // no earlier copy exists to pass.
            _RefLineinfos = new HwCommList<GraphicRealTrendRefLineInfo>(this);
            _RefLineinfos.PropertiChange = (ex) => { SetChanged(nameof(RefLineinfos), _RefLineinfos, _RefLineinfos); };
            // Same wiring as the reference-line list, reported under the AddressInfos name.
            _AddressInfos = new HwCommList<GraphicRealTrendAddressInfo>(this);
            _AddressInfos.PropertiChange = (ex) => { SetChanged(nameof(AddressInfos), _AddressInfos, _AddressInfos); };
            // This runs after every reset, so the object leaves InitProperty with an empty change
            // record.
            ClearChanged();
        }

        /// <summary>
        /// Passes this class's own type, so AllProperty describes GraphicRealTrend's properties
        /// rather than those of the base class.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicRealTrend));
        }
        #endregion

    }
}
