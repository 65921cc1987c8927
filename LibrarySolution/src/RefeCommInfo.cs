/*
 * Four protobuf-serializable settings classes nest into one tree. RefComSetting holds four
 * ReferenceScreen slots, one BitmapFontinfo, a string list and five ReferenceStruct lists. Each
 * ReferenceScreen holds a list of ReferenceObjectinfo, and BitmapFontinfo holds a list of
 * BitmapFontSubItem. Every class follows the same HwCommStruct cycle: the constructor sets
 * identity metadata, InitProperty resets fields and wires list callbacks before calling
 * ClearChanged, and MakeProperty loads AllProperty by reflection on its own type. Every property
 * setter skips equal values and asks ChangeObjectDetail whether to report. When it does, it calls
 * SetChanged with the name, old value and new value, and then stores the value.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// ProtoMember tags 1 to 21 identify each field in the protobuf stream, so renumbering a tag
    /// makes data written earlier unreadable into that property. IsRequired = true makes
    /// protobuf-net write the value even when it equals the default, such as 0, false or Mono.
    /// </summary>
    [Serializable, ProtoContract]
    public class RefComSetting : HwCommStruct
    {
        #region HwCommStruct Override...

        /// <summary>
        /// The constructor only fills metadata and never touches the backing fields. StructID 43468
        /// differs from the other three classes here (43469, 43470, 43477), and each class keeps
        /// its own id.
        /// </summary>
        public RefComSetting()
        {
            StructID = 43468;
            ProductID = "SmartDesigner";
            StructVariable = "RefComSetting";
            StructName = "HMI 참조파일정보";
            StructDescription = "모델에 따라서 최대값  / 최소값 / 제약 등 조건 정보를 가지고 있는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DataType5;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// InitProperty writes the backing fields directly instead of going through the setters, so
        /// none of these assignments calls ChangeObjectDetail or SetChanged. Afterwards the four
        /// screen slots and BitmapFonts are null while the six lists are new and empty, so callers
        /// must null-check the screens and bitmap fonts but can add to the lists at once.
        /// </summary>
        public override void InitProperty()
        {
            _ColorType = MarchineColorType.Mono;
            _UseStationNo = false;
            _StationNoMin =0;
            _StationNoMax = 0;
            _BaseScreenInfo = null;
            _WindowsScreenInfo = null;
            _KeyScreenInfo = null;
            _OverlabScreenInfo = null;
            _BaseWindowsOverLabCount =0;
            _DeviceInputMaxCounter =0;
            _DeviceInputSerialMaxCount =0;
            _DeviceInput422485MaxCount =0;
            _DeviceInputEthernetMaxCount =0;
            _FontKind = ModelFontKinds.ALL;
            // Each list is built with this as its owner. Its PropertiChange callback passes the
            // list as both old and new value, because adding or removing items changes the
            // contents, not the reference held in the field.
            _VectorFonts = new HwCommList<string>(this);
            _VectorFonts.PropertiChange = (ex) =>
            {
                // The lambda reads _VectorFonts when it fires, not when it is created, so it
                // always reports whatever list the field holds at that moment.
                base.SetChanged("VectorFonts", _VectorFonts, _VectorFonts);
            };
            _BitmapFonts = null;
            _ShapeReference = new HwCommList<ReferenceStruct>(this);
            _ShapeReference.PropertiChange = (ex) =>
            {
                base.SetChanged("ShapeReference", _ShapeReference, _ShapeReference);
            };
            _ObjectReference = new HwCommList<ReferenceStruct>(this);
            _ObjectReference.PropertiChange = (ex) =>
            {
                base.SetChanged("ObjectReference", _ObjectReference, _ObjectReference);
            };
            _CommomReference = new HwCommList<ReferenceStruct>(this);
            _CommomReference.PropertiChange = (ex) =>
            {
                base.SetChanged("CommomReference", _CommomReference, _CommomReference);
            };
            _ProjectReference = new HwCommList<ReferenceStruct>(this);
            _ProjectReference.PropertiChange = (ex) =>
            {
                base.SetChanged("ProjectReference", _ProjectReference, _ProjectReference);
            };
            _OtherReference = new HwCommList<ReferenceStruct>(this);
            _OtherReference.PropertiChange = (ex) =>
            {
                base.SetChanged("OtherReference", _OtherReference, _OtherReference);
            };
            // ClearChanged comes after every field and callback is in place, so the reset it
            // performs applies to the final default state rather than a partly built one.
            ClearChanged();
        }

        /// <summary>
        /// AllProperty is filled from typeof(RefComSetting) rather than GetType(), so a subclass
        /// calling this base version gets this class's property info.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RefComSetting));
        }
        #endregion...

        /// <summary>
        /// Example of the shared setter pattern: setting ColorType from Mono to another value
        /// passes the equality check. ChangeObjectDetail(Mono, newValue) runs,
        /// SetChanged("ColorType", Mono, newValue) fires only if that returned true, and the field
        /// is then assigned either way. Setting the same value again returns at the first check and
        /// nothing is reported.
        /// </summary>
        MarchineColorType _ColorType = MarchineColorType.Mono;
        [ProtoMember(1, IsRequired = true),
        Category(""), Description("0:모노, 1:트루컬러"),
        Localizable(true), Browsable(true)]
        public MarchineColorType ColorType
        {
            get { return _ColorType; }
            set
            {
                if (_ColorType == value) return;
                var isChanged = ChangeObjectDetail(_ColorType, value);
                if (isChanged == true)
                    base.SetChanged("ColorType", _ColorType, value);
                // The assignment happens after SetChanged, so any handler reached from SetChanged
                // still sees the old value in the field and gets the new one only as an argument.
                _ColorType = value;
            }
        }
        bool _UseStationNo = false;
        [ProtoMember(2, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public bool UseStationNo
        {
            get { return _UseStationNo; }
            set
            {
                if (_UseStationNo == value) return;
                var isChanged = ChangeObjectDetail(_UseStationNo, value);
                if (isChanged == true)
                    base.SetChanged("UseStationNo", _UseStationNo, value);
                _UseStationNo = value;
            }
        }
        /// <summary>
        /// StationNoMin and StationNoMax each default to 0 and are stored independently. Neither
        /// setter reads the other bound or UseStationNo, so any ordering between them has to be
        /// enforced by callers.
        /// </summary>
        int _StationNoMin = 0;
        [ProtoMember(3, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int StationNoMin
        {
            get { return _StationNoMin; }
            set
            {
                if (_StationNoMin == value) return;
                var isChanged = ChangeObjectDetail(_StationNoMin, value);
                if (isChanged == true)
                    base.SetChanged("StationNoMin", _StationNoMin, value);
                _StationNoMin = value;
            }
        }
        int _StationNoMax=0;
        [ProtoMember(4, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int StationNoMax
        {
            get { return _StationNoMax; }
            set
            {
                if (_StationNoMax == value) return;
                var isChanged = ChangeObjectDetail(_StationNoMax, value);
                if (isChanged == true)
                    base.SetChanged("StationNoMax", _StationNoMax, value);
                _StationNoMax = value;
            }
        }

        /// <summary>
        /// The four ReferenceScreen slots (tags 5 to 8) start null and InitProperty sets them back
        /// to null. Assigning a screen records it through the same setter pattern, but the owner
        /// does not attach any callback to it, so edits inside a screen are not reported through
        /// this object's PropertiChange wiring.
        /// </summary>
        private ReferenceScreen _BaseScreenInfo = null;
        [ProtoMember(5, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public ReferenceScreen BaseScreenInfo
        {
            get { return _BaseScreenInfo; }
            set
            {
                if (_BaseScreenInfo == value) return;
                var isChanged = ChangeObjectDetail(_BaseScreenInfo, value);
                if (isChanged == true)
                    base.SetChanged("BaseScreenInfo", _BaseScreenInfo, value);
                _BaseScreenInfo = value;
            }
        }

        private ReferenceScreen _WindowsScreenInfo = null;
        [ProtoMember(6, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public ReferenceScreen WindowsScreenInfo
        {
            get { return _WindowsScreenInfo; }
            set
            {
                if (_WindowsScreenInfo == value) return;
                var isChanged = ChangeObjectDetail(_WindowsScreenInfo, value);
                if (isChanged == true)
                    base.SetChanged("WindowsScreenInfo", _WindowsScreenInfo, value);
                _WindowsScreenInfo = value;
            }
        }

        private ReferenceScreen _KeyScreenInfo = null;
        [ProtoMember(7, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public ReferenceScreen KeyScreenInfo
        {
            get { return _KeyScreenInfo; }
            set
            {
                if (_KeyScreenInfo == value) return;
                var isChanged = ChangeObjectDetail(_KeyScreenInfo, value);
                if (isChanged == true)
                    base.SetChanged("KeyScreenInfo", _KeyScreenInfo, value);
                _KeyScreenInfo = value;
            }
        }

        private ReferenceScreen _OverlabScreenInfo = null;
        [ProtoMember(8, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public ReferenceScreen OverlabScreenInfo
        {
            get { return _OverlabScreenInfo; }
            set
            {
                if (_OverlabScreenInfo == value) return;
                var isChanged = ChangeObjectDetail(_OverlabScreenInfo, value);
                if (isChanged == true)
                    base.SetChanged("OverlabScreenInfo", _OverlabScreenInfo, value);
                _OverlabScreenInfo = value;
            }
        }
        /// <summary>
        /// The count properties from BaseWindowsOverLabCount through DeviceInputEthernetMaxCount
        /// are plain ints defaulting to 0. Their setters accept any int, zero and negative
        /// included, and apply no limits of their own.
        /// </summary>
        int _BaseWindowsOverLabCount =0;
        [ProtoMember(9, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int BaseWindowsOverLabCount
        {
            get { return _BaseWindowsOverLabCount; }
            set
            {
                if (_BaseWindowsOverLabCount == value) return;
                var isChanged = ChangeObjectDetail(_BaseWindowsOverLabCount, value);
                if (isChanged == true)
                    base.SetChanged("BaseWindowsOverLabCount", _BaseWindowsOverLabCount, value);
                _BaseWindowsOverLabCount = value;
            }
        }
        int _DeviceInputMaxCounter =0;
        [ProtoMember(10, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int DeviceInputMaxCounter
        {
            get { return _DeviceInputMaxCounter; }
            set
            {
                if (_DeviceInputMaxCounter == value) return;
                var isChanged = ChangeObjectDetail(_DeviceInputMaxCounter, value);
                if (isChanged == true)
                    base.SetChanged("DeviceInputMaxCounter", _DeviceInputMaxCounter, value);
                _DeviceInputMaxCounter = value;
            }
        }
        int _DeviceInputSerialMaxCount = 0;
        [ProtoMember(11, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int DeviceInputSerialMaxCount
        {
            get { return _DeviceInputSerialMaxCount; }
            set
            {
                if (_DeviceInputSerialMaxCount == value) return;
                var isChanged = ChangeObjectDetail(_DeviceInputSerialMaxCount, value);
                if (isChanged == true)
                    base.SetChanged("DeviceInputSerialMaxCount", _DeviceInputSerialMaxCount, value);
                _DeviceInputSerialMaxCount = value;
            }
        }
        int _DeviceInput422485MaxCount = 0;
        [ProtoMember(12, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int DeviceInput422485MaxCount
        {
            get { return _DeviceInput422485MaxCount; }
            set
            {
                if (_DeviceInput422485MaxCount == value) return;
                var isChanged = ChangeObjectDetail(_DeviceInput422485MaxCount, value);
                if (isChanged == true)
                    base.SetChanged("DeviceInput422485MaxCount", _DeviceInput422485MaxCount, value);
                _DeviceInput422485MaxCount = value;
            }
        }
       int _DeviceInputEthernetMaxCount = 0;
        [ProtoMember(13, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int DeviceInputEthernetMaxCount
        {
            get { return _DeviceInputEthernetMaxCount; }
            set
            {
                if (_DeviceInputEthernetMaxCount == value) return;
                var isChanged = ChangeObjectDetail(_DeviceInputEthernetMaxCount, value);
                if (isChanged == true)
                    base.SetChanged("DeviceInputEthernetMaxCount", _DeviceInputEthernetMaxCount, value);
                _DeviceInputEthernetMaxCount = value;
            }
        }
        /// <summary>
        /// FontKind defaults to ModelFontKinds.ALL both here and in InitProperty, so a new object
        /// and a re-initialised one start from the same value.
        /// </summary>
        ModelFontKinds _FontKind = ModelFontKinds.ALL;
        [ProtoMember(14, IsRequired = true),
        Category(""), Description("1: 벡터 및 비트맵 폰트, 2: 벡터 폰트, 3:비트맵 폰트 모델에서 지원하는 폰트 종류 , [모델관리]-[기타설정]"),
        Localizable(true), Browsable(true)]
        public ModelFontKinds FontKind
        {
            get { return _FontKind; }
            set
            {
                if (_FontKind == value) return;
                var isChanged = ChangeObjectDetail(_FontKind, value);
                if (isChanged == true)
                    base.SetChanged("FontKind", _FontKind, value);
                _FontKind = value;
            }
        }
        /// <summary>
        /// Replacing the whole list through this setter stores the new instance without setting its
        /// PropertiChange. Only the lists created in InitProperty get the callback that calls
        /// SetChanged, and the same holds for the five ReferenceStruct lists below.
        /// </summary>
        private HwCommList<string> _VectorFonts = null;
        [ProtoMember(15, IsRequired = true),
        Category(""), Description("[모델관리]-[기타설정]"),
        Localizable(true), Browsable(true)]
        public HwCommList<string> VectorFonts
        {
            get { return _VectorFonts; }
            set
            {
                if (_VectorFonts == value) return;
                var isChanged = ChangeObjectDetail(_VectorFonts, value);
                if (isChanged == true)
                    base.SetChanged("VectorFonts", _VectorFonts, value);
                _VectorFonts = value;
            }
        }

        /// <summary>
        /// BitmapFonts is a single BitmapFontinfo object, not a list like VectorFonts, and it stays
        /// null until something assigns one. Its own Infos list carries the per-font entries.
        /// </summary>
        private BitmapFontinfo _BitmapFonts = null;
        [ProtoMember(16, IsRequired = true),
        Category(""), Description("[모델관리]-[기타설정]"),
        Localizable(true), Browsable(true)]
        public BitmapFontinfo BitmapFonts
        {
            get { return _BitmapFonts; }
            set
            {
                if (_BitmapFonts == value) return;
                var isChanged = ChangeObjectDetail(_BitmapFonts, value);
                if (isChanged == true)
                    base.SetChanged("BitmapFonts", _BitmapFonts, value);
                _BitmapFonts = value;
            }
        }

        /// <summary>
        /// The five ReferenceStruct lists (tags 17 to 21) share one shape. Each is created empty in
        /// InitProperty with a callback that reports under its own property name, so a change to
        /// ObjectReference reports "ObjectReference" and not another list's name.
        /// </summary>
        private HwCommList<ReferenceStruct> _ShapeReference = null;
        [ProtoMember(17, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public HwCommList<ReferenceStruct> ShapeReference
        {
            get { return _ShapeReference; }
            set
            {
                if (_ShapeReference == value) return;
                var isChanged = ChangeObjectDetail(_ShapeReference, value);
                if (isChanged == true)
                    base.SetChanged("ShapeReference", _ShapeReference, value);
                _ShapeReference = value;
            }
        }
        private HwCommList<ReferenceStruct> _ObjectReference = null;
        [ProtoMember(18, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public HwCommList<ReferenceStruct> ObjectReference
        {
            get { return _ObjectReference; }
            set
            {
                if (_ObjectReference == value) return;
                var isChanged = ChangeObjectDetail(_ObjectReference, value);
                if (isChanged == true)
                    base.SetChanged("ObjectReference", _ObjectReference, value);
                _ObjectReference = value;
            }
        }
        /// <summary>
        /// CommomReference is spelled this way in the field, the property and the SetChanged name
        /// string alike. Anything that looks properties up by name must use the same spelling.
        /// </summary>
        private HwCommList<ReferenceStruct> _CommomReference = null;
        [ProtoMember(19, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public HwCommList<ReferenceStruct> CommomReference
        {
            get { return _CommomReference; }
            set
            {
                if (_CommomReference == value) return;
                var isChanged = ChangeObjectDetail(_CommomReference, value);
                if (isChanged == true)
                    base.SetChanged("CommomReference", _CommomReference, value);
                _CommomReference = value;
            }
        }
        private HwCommList<ReferenceStruct> _ProjectReference = null;
        [ProtoMember(20, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public HwCommList<ReferenceStruct> ProjectReference
        {
            get { return _ProjectReference; }
            set
            {
                if (_ProjectReference == value) return;
                var isChanged = ChangeObjectDetail(_ProjectReference, value);
                if (isChanged == true)
                    base.SetChanged("ProjectReference", _ProjectReference, value);
                _ProjectReference = value;
            }
        }
        private HwCommList<ReferenceStruct> _OtherReference = null;
        [ProtoMember(21, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public HwCommList<ReferenceStruct> OtherReference
        {
            get { return _OtherReference; }
            set
            {
                if (_OtherReference == value) return;
                var isChanged = ChangeObjectDetail(_OtherReference, value);
                if (isChanged == true)
                    base.SetChanged("OtherReference", _OtherReference, value);
                _OtherReference = value;
            }
        }

    }
    /// <summary>
    /// ReferenceObjectinfo pairs one ObjectList value with an ObjectCount, and ReferenceScreen
    /// keeps a list of these pairs. Its ProtoMember tags restart at 1 because each class is its own
    /// protobuf message.
    /// </summary>
    [Serializable, ProtoContract]
    public class ReferenceObjectinfo : HwCommStruct
    {
        #region HwCommStruct Override...

        public ReferenceObjectinfo()
        {
            StructID = 43469;
            ProductID = "SmartDesigner";
            StructVariable = "ReferenceObjectinfo";
            StructName = "HMI 참조파일관련정보";
            StructDescription = "오브젝트 종류 및 제한 개수 정보";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DataType5;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// InitProperty restores the same defaults the field initialisers give, DrawLine and 1, and
        /// then calls ClearChanged. A re-initialised object therefore matches a newly built one.
        /// </summary>
        public override void InitProperty()
        {
           _ObjectList = ObjectList.DrawLine;
            _ObjectCount=1;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ReferenceObjectinfo));
        }
        #endregion...
        /// <summary>
        /// The property has the same name as its enum type ObjectList. Inside this class,
        /// ObjectList.DrawLine still resolves to the enum member, because C# lets a member share
        /// its type's name.
        /// </summary>
        private ObjectList _ObjectList = ObjectList.DrawLine;
        [ProtoMember(1, IsRequired = true),
        Category(""), Description("화면에서 등록 할 수 있는 오브젝트 종류 정의"),
        Localizable(true), Browsable(true)]
        public ObjectList ObjectList
        {
            get { return _ObjectList; }
            set
            {
                if (_ObjectList == value) return;
                var isChanged = ChangeObjectDetail(_ObjectList, value);
                if (isChanged == true)
                    base.SetChanged("ObjectList", _ObjectList, value);
                _ObjectList = value;
            }
        }

        /// <summary>
        /// ObjectCount defaults to 1 rather than 0, and the setter accepts any int, including 0 or
        /// negative values.
        /// </summary>
        private int _ObjectCount=1;
        [ProtoMember(2, IsRequired = true),
        Category(""), Description("화면에서 최대로 등록 할 수 있는 오브젝트의 개수 입니다."),
        Localizable(true), Browsable(true)]
        public int ObjectCount
        {
            get { return _ObjectCount; }
            set
            {
                if (_ObjectCount == value) return;
                var isChanged = ChangeObjectDetail(_ObjectCount, value);
                if (isChanged == true)
                    base.SetChanged("ObjectCount", _ObjectCount, value);
                _ObjectCount = value;
            }
        }

    }
    /// <summary>
    /// ReferenceScreen combines a list of object-kind and count pairs with three int sizes. A
    /// screen built by the constructor alone has a null ObjectListinfo until InitProperty runs.
    /// </summary>
    [Serializable, ProtoContract]
    public class ReferenceScreen : HwCommStruct
    {
        #region HwCommStruct Override...

        public ReferenceScreen()
        {
            StructID = 43470;
            ProductID = "SmartDesigner";
            StructVariable = "ReferenceScreen";
            StructName = "화면 정보(참조파일)";
            StructDescription = "참조파일 생성 툴에서 만든 화면 정보(참조파일)";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DataType5;
            TableName = "";
            UseHistory = false;
        }

        public override void InitProperty()
        {
            // The list is owned by this screen. Its callback reports "ObjectListinfo" with the
            // list as both old and new value, so adding or removing a ReferenceObjectinfo shows up
            // as a change to this screen.
            _ObjectListinfo = new HwCommList<ReferenceObjectinfo>(this);
            _ObjectListinfo.PropertiChange = (ex) =>
            {
                base.SetChanged("ObjectListinfo", _ObjectListinfo, _ObjectListinfo);
            };
            _ScreenWidth =0;
            _ScreenHeight =0;
            _MaxScreenCounter =0;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ReferenceScreen));
        }
        #endregion...

        /// <summary>
        /// Each ReferenceObjectinfo entry in the list tracks its own field changes through its own
        /// setters, and nothing shown here passes those edits up to the screen.
        /// </summary>
        private HwCommList<ReferenceObjectinfo> _ObjectListinfo = null;
        [ProtoMember(1, IsRequired = true),
        Category(""), Description("화면에 작화 가능한 오브젝트 종류 및 개수"),
        Localizable(true), Browsable(true)]
        public HwCommList<ReferenceObjectinfo> ObjectListinfo
        {
            get { return _ObjectListinfo; }
            set
            {
                if (_ObjectListinfo == value) return;
                var isChanged = ChangeObjectDetail(_ObjectListinfo, value);
                if (isChanged == true)
                    base.SetChanged("ObjectListinfo", _ObjectListinfo, value);
                _ObjectListinfo = value;
            }
        }

        /// <summary>
        /// ScreenWidth and ScreenHeight default to 0 and are set independently. No setter checks
        /// them against each other or against a minimum.
        /// </summary>
        int _ScreenWidth=0;
        [ProtoMember(2, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int ScreenWidth
        {
            get { return _ScreenWidth; }
            set
            {
                if (_ScreenWidth == value) return;
                var isChanged = ChangeObjectDetail(_ScreenWidth, value);
                if (isChanged == true)
                    base.SetChanged("ScreenWidth", _ScreenWidth, value);
                _ScreenWidth = value;
            }
        }
        int _ScreenHeight = 0;
        [ProtoMember(3, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public int ScreenHeight
        {
            get { return _ScreenHeight; }
            set
            {
                if (_ScreenHeight == value) return;
                var isChanged = ChangeObjectDetail(_ScreenHeight, value);
                if (isChanged == true)
                    base.SetChanged("ScreenHeight", _ScreenHeight, value);
                _ScreenHeight = value;
            }
        }

        /// <summary>
        /// MaxScreenCounter defaults to 0 and is not tied to the number of entries in
        /// ObjectListinfo. The two are separate values.
        /// </summary>
        int _MaxScreenCounter = 0;
        [ProtoMember(4, IsRequired = true),
        Category(""), Description("에디터에서 등록할 수 있는 화면 개수"),
        Localizable(true), Browsable(true)]
        public int MaxScreenCounter
        {
            get { return _MaxScreenCounter; }
            set
            {
                if (_MaxScreenCounter == value) return;
                var isChanged = ChangeObjectDetail(_MaxScreenCounter, value);
                if (isChanged == true)
                    base.SetChanged("MaxScreenCounter", _MaxScreenCounter, value);
                _MaxScreenCounter = value;
            }
        }
    }
    /// <summary>
    /// BitmapFontinfo is a wrapper around one list of BitmapFontSubItem, serialised as tag 1, and
    /// RefComSetting.BitmapFonts refers to it.
    /// </summary>
    [Serializable, ProtoContract]
    public class BitmapFontinfo : HwCommStruct
    {
        #region HwCommStruct Override...

        public BitmapFontinfo()
        {
            StructID = 43477;
            ProductID = "SmartDesigner";
            StructVariable = "BitmapFontinfo";
            StructName = "비트맵 폰트 정보 (참조파일)";
            StructDescription = "";
            Version = 1;
            UseDBAutomation = HwDBAutomation.DataType5;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Same cycle as the other classes: build the owned list, point its PropertiChange at
        /// SetChanged("Infos", ...), then call ClearChanged last.
        /// </summary>
        public override void InitProperty()
        {
            _Infos = new HwCommList<BitmapFontSubItem>(this);
            _Infos.PropertiChange = (ex) =>
            {
                base.SetChanged("Infos", _Infos, _Infos);
            };
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(BitmapFontinfo));
        }
        #endregion...

        /// <summary>
        /// The field has no access modifier, so it is private by C#'s default, the same as the
        /// explicitly private fields elsewhere in this file.
        /// </summary>
        HwCommList<BitmapFontSubItem> _Infos = null;
        [ProtoMember(1, IsRequired = true),
        Category(""), Description(""),
        Localizable(true), Browsable(true)]
        public HwCommList<BitmapFontSubItem> Infos
        {
            get { return _Infos; }
            set
            {
                // As with the other list properties, a list assigned here keeps whatever
                // PropertiChange it arrived with. Only the list built in InitProperty reports item
                // changes as changes to Infos.
                if (_Infos == value) return;
                var isChanged = ChangeObjectDetail(_Infos, value);
                if (isChanged == true)
                    base.SetChanged("Infos", _Infos, value);
                _Infos = value;
            }
        }

    }
}
