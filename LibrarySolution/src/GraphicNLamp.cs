using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ProtoBuf;
using sydetro.Type;
using sydetro.Base;
#if WPF
#endif
#if Smart_Designer
#endif
namespace LibrarySolution
{
    /// <summary>
    /// 그래픽 편집용 N상(P,J,W,S) 전용 램프 클래스
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicNLamp : GraphicsCommStruct
    {
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private int _StateCount = 0;
        private AddressData _Device1 = null;
        private AddressData _Device2 = null;
        private AddressData _Device3 = null;
        private AddressData _Device4 = null;
        private HwCommList<NLampCondtion> _Condition = null;

        public GraphicNLamp() : base()
        {
            StructID = 43260;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicNLamp";
            StructName = "오브젝트 - 램프 - N상";
            StructDescription = "";
            Version = 1;

            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region Property

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }

        [Category(""), Description("확장설정 - 보안,인터락,옵셋,스크립트"), Localizable(true), Browsable(true)]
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
                    if (ChangeObjectDetail(_Common, value))
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int StateCount
        {
            get
            {
                return _StateCount;
            }
            set
            {
                if (_StateCount != value)
                {
                    if (ChangeObjectDetail(_StateCount, value))
                        SetChanged("StateCount", _StateCount, value);
                    _StateCount = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public AddressData Device1
        {
            get
            {
                return _Device1;
            }
            set
            {
                if (_Device1 != value)
                {
                    if (ChangeObjectDetail(_Device1, value))
                        SetChanged("Device1", _Device1, value);
                    _Device1 = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public AddressData Device2
        {
            get
            {
                return _Device2;
            }
            set
            {
                if (_Device2 != value)
                {
                    if (ChangeObjectDetail(_Device2, value))
                        SetChanged("Device2", _Device2, value);
                    _Device2 = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public AddressData Device3
        {
            get
            {
                return _Device3;
            }
            set
            {
                if (_Device3 != value)
                {
                    if (ChangeObjectDetail(_Device3, value))
                        SetChanged("Device3", _Device3, value);
                    _Device3 = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public AddressData Device4
        {
            get
            {
                return _Device4;
            }
            set
            {
                if (_Device4 != value)
                {
                    if (ChangeObjectDetail(_Device4, value))
                        SetChanged("Device4", _Device4, value);
                    _Device4 = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public HwCommList<NLampCondtion> Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                if (_Condition != value)
                {
                    if (ChangeObjectDetail(_Condition, value))
                        SetChanged("Condition", _Condition, value);
                    _Condition = value;
                }
            }
        }
        #endregion Property

        #region Init Property

        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _StateCount = 0;
            _Device1 = null;
            _Device2 = null;
            _Device3 = null;
            _Device4 = null;
            _Condition = new HwCommList<NLampCondtion>(this);
            _Condition.PropertiChange = ((ex) =>
            {
                SetChanged("Condition", _Condition, _Condition);
            });
            ClearChanged();
        }

        #endregion

        #region Make Property

        protected override void MakeProperty()
        {
            base.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicNLamp));
        }

        #endregion Make Property
    }

    /// <summary>
    /// 그래픽 N상 램프 컨디션 클래스
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class NLampCondtion : GraphicsCommStruct
    {
        private bool _UseDevice1 = false;
        private bool _Device1BitInfo = false;
        private bool _UseDevice2 = false; 
        private bool _Device2BitInfo = false;
        private bool _UseDevice3 = false;
        private bool _Device3BitInfo = false;
        private bool _UseDevice4 = false;
        private bool _Device4BitInfo = false; 

        public NLampCondtion() : base()
        {
            StructID = 43261;
            ProductID = "SmartDesigner";
            StructVariable = "NLampCondtion";
            StructName = "오브젝트 - 램프 - N상 - 상태 조건 정보";
            StructDescription = "";
            Version = 1;

            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region Property
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseDevice1
        {
            get
            {
                return _UseDevice1;
            }
            set
            {
                if (_UseDevice1 != value)
                {
                    if (ChangeObjectDetail(_UseDevice1, value))
                        SetChanged("UseDevice1", _UseDevice1, value);
                    _UseDevice1 = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public bool Device1BitInfo
        {
            get
            {
                return _Device1BitInfo;
            }
            set
            {
                if (_Device1BitInfo != value)
                {
                    if (ChangeObjectDetail(_Device1BitInfo, value))
                        SetChanged("Device1BitInfo", _Device1BitInfo, value);
                    _Device1BitInfo = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool UseDevice2
        {
            get
            {
                return _UseDevice2;
            }
            set
            {
                if (_UseDevice2 != value)
                {
                    if (ChangeObjectDetail(_UseDevice2, value))
                        SetChanged("UseDevice2", _UseDevice2, value);
                    _UseDevice2 = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool Device2BitInfo
        {
            get
            {
                return _Device2BitInfo;
            }
            set
            {
                if (_Device2BitInfo != value)
                {
                    if (ChangeObjectDetail(_Device2BitInfo, value))
                        SetChanged("Device2BitInfo", _Device2BitInfo, value);
                    _Device2BitInfo = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool UseDevice3
        {
            get
            {
                return _UseDevice3;
            }
            set
            {
                if (_UseDevice3 != value)
                {
                    if (ChangeObjectDetail(_UseDevice3, value))
                        SetChanged("UseDevice3", _UseDevice3, value);
                    _UseDevice3 = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool Device3BitInfo
        {
            get
            {
                return _Device3BitInfo;
            }
            set
            {
                if (_Device3BitInfo != value)
                {
                    if (ChangeObjectDetail(_Device3BitInfo, value))
                        SetChanged("Device3BitInfo", _Device3BitInfo, value);
                    _Device3BitInfo = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public bool UseDevice4
        {
            get
            {
                return _UseDevice4;
            }
            set
            {
                if (_UseDevice4 != value)
                {
                    if (ChangeObjectDetail(_UseDevice4, value))
                        SetChanged("UseDevice4", _UseDevice4, value);
                    _UseDevice4 = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public bool Device4BitInfo
        {
            get
            {
                return _Device4BitInfo;
            }
            set
            {
                if (_Device4BitInfo != value)
                {
                    if (ChangeObjectDetail(_Device4BitInfo, value))
                        SetChanged("Device4BitInfo", _Device4BitInfo, value);
                    _Device4BitInfo = value;
                }
            }
        }
        #endregion Property

        #region Init Property

        public override void InitProperty()
        {
            _UseDevice1 = false;
            _Device1BitInfo = false;
            _UseDevice2 = false;
            _Device2BitInfo = false;
            _UseDevice3 = false;
            _Device3BitInfo = false;
            _UseDevice4 = false;
            _Device4BitInfo = false;
            ClearChanged();
        }

        #endregion

        #region Make Property

        protected override void MakeProperty()
        {
            base.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(NLampCondtion));
        }

        #endregion Make Property
    }

    /// <summary>
    /// 그래픽 편집용 비트 스위치 클래스
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicBitSwitch : GraphicsCommStruct
    {
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private FunctionObjectSetting _FunctionSetting = null;
        private bool _IsDownTiming = false;

        public GraphicBitSwitch() : base()
        {
            StructID = 43262;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicBitSwitch";
            StructName = "오브젝트 - 스위치 - 비트";
            StructDescription = "";
            Version = 2;

            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region Property

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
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
                    if (ChangeObjectDetail(_Common, value))
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public FunctionObjectSetting FunctionSetting
        {
            get
            {
                return _FunctionSetting;
            }
            set
            {
                if (_FunctionSetting != value)
                {
                    if (ChangeObjectDetail(_FunctionSetting, value))
                        SetChanged("FunctionSetting", _FunctionSetting, value);
                    _FunctionSetting = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool IsDownTiming
        {
            get
            {
                return _IsDownTiming;
            }
            set
            {
                if (_IsDownTiming != value)
                {
                    if (ChangeObjectDetail(_IsDownTiming, value))
                        SetChanged("UseLamp", _IsDownTiming, value);
                    _IsDownTiming = value;
                }
            }
        }
        #endregion Property

        #region Init Property

        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _FunctionSetting = null;
            _IsDownTiming = false;
            ClearChanged();
        }

        #endregion

        #region Make Property

        protected override void MakeProperty()
        {
            base.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicBitSwitch));
        }

        #endregion Make Property
    }

    /// <summary>
    /// 그래픽 편집용 워드 스위치 클래스
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicWordSwitch : GraphicsCommStruct
    {
        #region 전역 변수

        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private FunctionObjectSetting _FunctionSetting = null;
        private bool _IsDownTiming = false;

        #endregion 전역 변수

        public GraphicWordSwitch() : base()
        {
            StructID = 43263;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicWordSwitch";
            StructName = "오브젝트 - 스위치 - 워드";
            StructDescription = "";
            Version = 2;

            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region Property

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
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
                    if (ChangeObjectDetail(_Common, value))
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public FunctionObjectSetting FunctionSetting
        {
            get
            {
                return _FunctionSetting;
            }
            set
            {
                if (_FunctionSetting != value)
                {
                    if (ChangeObjectDetail(_FunctionSetting, value))
                        SetChanged("FunctionSetting", _FunctionSetting, value);
                    _FunctionSetting = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool IsDownTiming
        {
            get
            {
                return _IsDownTiming;
            }
            set
            {
                if (_IsDownTiming != value)
                {
                    if (ChangeObjectDetail(_IsDownTiming, value))
                        SetChanged("UseLamp", _IsDownTiming, value);
                    _IsDownTiming = value;
                }
            }
        }
        #endregion Property

        #region Init Property

        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _FunctionSetting = null;
            _IsDownTiming = false;
            ClearChanged();
        }

        #endregion

        #region Make Property

        protected override void MakeProperty()
        {
            base.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicWordSwitch));
        }

        #endregion Make Property
    }

    /// <summary>
    /// 그래픽 편집용 화면 전환 스위치 클래스
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicScreenChangeSw : GraphicsCommStruct
    {
        private GraphicsLayer _GraphicLayer = null;
        private CommonSetting _Common = null;
        private FunctionObjectSetting _FunctionSetting = null;
        private bool _IsDownTiming = false;

        public GraphicScreenChangeSw() : base()
        {
            StructID = 43264;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicScreenChangeSw";
            StructName = "오브젝트 - 스위치 - 화면 전환";
            StructDescription = "";
            Version = 2;

            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region Property
        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }
        [Category(""), Description(""), Localizable(true), Browsable(true)]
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
                    if (ChangeObjectDetail(_Common, value))
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public FunctionObjectSetting FunctionSetting
        {
            get
            {
                return _FunctionSetting;
            }
            set
            {
                if (_FunctionSetting != value)
                {
                    if (ChangeObjectDetail(_FunctionSetting, value))
                        SetChanged("FunctionSetting", _FunctionSetting, value);
                    _FunctionSetting = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool IsDownTiming
        {
            get
            {
                return _IsDownTiming;
            }
            set
            {
                if (_IsDownTiming != value)
                {
                    if (ChangeObjectDetail(_IsDownTiming, value))
                        SetChanged("UseLamp", _IsDownTiming, value);
                    _IsDownTiming = value;
                }
            }
        }
        #endregion Property

        #region Init Property

        public override void InitProperty()
        {
            _GraphicLayer = null;
            _Common = null;
            _FunctionSetting = null;
            _IsDownTiming = false;
            ClearChanged();
        }

        #endregion

        #region Make Property

        protected override void MakeProperty()
        {
            base.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicScreenChangeSw));
        }

        #endregion Make Property
    }

    /// <summary>
    /// 그래픽 특수 스위치 클래스
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GraphicSpecial : GraphicsCommStruct
    {
        private GraphicsLayer _GraphicLayer = null;
        private FunctionObjectSetting _FunctionSetting = null;
        private CommonSetting _Common = null;
        private bool _IsDownTiming = false;
        public GraphicSpecial() : base()
        {
            StructID = 43265;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicSpecial";
            StructName = "오브젝트 - 스위치 - 특수";
            StructDescription = "";
            Version = 2;

            UseDBAutomation = HwDBAutomation.None;
            TableName = "";
            UseHistory = false;

            Mode = GraphicsCommMode.Editing_WPFMode;
        }

        #region Property

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicsLayer GraphicLayer
        {
            get
            {
                return _GraphicLayer;
            }
            set
            {
                if (_GraphicLayer != value)
                {
                    if (ChangeObjectDetail(_GraphicLayer, value))
                        SetChanged("GraphicLayer", _GraphicLayer, value);
                    _GraphicLayer = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public FunctionObjectSetting FunctionSetting
        {
            get
            {
                return _FunctionSetting;
            }
            set
            {
                if (_FunctionSetting != value)
                {
                    if (ChangeObjectDetail(_FunctionSetting, value))
                        SetChanged("FunctionSetting", _FunctionSetting, value);
                    _FunctionSetting = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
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
                    if (ChangeObjectDetail(_Common, value))
                        SetChanged("Common", _Common, value);
                    _Common = value;
                }
            }
        }

        [Category(""), Description(""), Localizable(true), Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public bool IsDownTiming
        {
            get
            {
                return _IsDownTiming;
            }
            set
            {
                if (_IsDownTiming != value)
                {
                    if (ChangeObjectDetail(_IsDownTiming, value))
                        SetChanged("UseLamp", _IsDownTiming, value);
                    _IsDownTiming = value;
                }
            }
        }
        #endregion Property

        #region Init Property

        public override void InitProperty()
        {
            _GraphicLayer = null;
            _FunctionSetting = null;
            _Common = null;
            _IsDownTiming = false;
            ClearChanged();
        }

        #endregion

        #region Make Property

        protected override void MakeProperty()
        {
            base.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicSpecial));
        }

        #endregion Make Property
    }
}
