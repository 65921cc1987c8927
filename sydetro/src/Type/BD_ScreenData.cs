/*
 * Holds one drawing screen's persisted settings and its list of drawn objects, plus runtime-only
 * lookup tables that SimDataInit builds from those objects for simulation data searches. Each
 * ProtoMember property uses the same setter pattern: it compares, asks ChangeObjectDetail whether
 * the value differs, and records the old and new value through SetChanged before storing. Every
 * lookup table is marked NonSerialized and ProtoIgnore, so none of them is written with the
 * screen. SimDataInit first sorts the bars' mapping keys into recent and history sets and groups
 * objects by key version. Only after that does it ask isDataRecevieType to split those key
 * versions into real-time and recent lists, and it hands every graphics layer one shared
 * TotalScriptDatas instance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Data.Common;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract()]
    public partial class BD_ScreenData : HwCommStruct
    {
        #region 기본 데이터들

        /// <summary>
        /// Object keys mapped by BD_PointBar items whose KeyDataTypes is Recent; only key presence
        /// matters, because the stored value is always Recent.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public SortedList<string, BD_KeyDataTypes> TotalRecentRangeBar = new SortedList<string, BD_KeyDataTypes>();

        /// <summary>
        /// Object keys mapped by BD_PointBar items whose KeyDataTypes is History; isDataRecevieType
        /// looks here only after both recent sets miss.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public SortedList<string, BD_KeyDataTypes> TotalHistoryRangeBar = new SortedList<string, BD_KeyDataTypes>();

        /// <summary>
        /// Filled by SimDataInit from the mapping keys of BD_RangeBar items whose KeyDataTypes is
        /// Recent.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public SortedList<string, BD_KeyDataTypes> TotalRecentPointBar = new SortedList<string, BD_KeyDataTypes>();

        /// <summary>
        /// Filled by SimDataInit from the mapping keys of BD_RangeBar items whose KeyDataTypes is
        /// History.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public SortedList<string, BD_KeyDataTypes> TotalHistoryPointBar = new SortedList<string, BD_KeyDataTypes>();

        /// <summary>
        /// Key versions classified as RealTime; this stays null until SimDataInit creates it, so
        /// reading it before that call finds no list.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public List<string> TotalKeyVersion_RealTime = null;

        /// <summary>
        /// Key versions classified as Recent; this is also null until SimDataInit runs.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public List<string> TotalKeyVersion_Recent = null;

        //수식용 데이터 검색 시 사용
        //기존 알고리즘에서 쓰이지 않은 새로 추가된 스크립트 속성을 가진것 처리
        [NonSerialized()]
        [ProtoIgnore()]
        public SortedList<string, BD_ScriptInfo> TotalScriptDatas = new SortedList<string, BD_ScriptInfo>();

        [NonSerialized()]
        [ProtoIgnore()]
        public BD_Project TartgetProject;

        /// <summary>
        /// 시뮬레이션 데이터 초기화
        /// </summary>
        public void SimDataInit()
        {
            //실제 screenData개체와 simscreendata개체는 다르고 이미 한번 초기화 작업을 진행한것은 중복 처리하지 않도록 한다.
            isSimDataInit = true;

            // Each table is replaced with a new instance rather than cleared, so a repeated call
            // starts empty, while anything that kept a reference from an earlier call still holds
            // the old instance.
            TotalRecentRangeBar = new SortedList<string, BD_KeyDataTypes>();
            TotalRecentPointBar = new SortedList<string, BD_KeyDataTypes>();
            TotalHistoryRangeBar = new SortedList<string, BD_KeyDataTypes>();
            TotalHistoryPointBar = new SortedList<string, BD_KeyDataTypes>();

            Total_PointBar = new List<BD_PointBar>();
            Total_RangeBar = new List<BD_RangeBar>();
            TotalKeyDatas = new SortedList<string, BD_ScreenInfo>();

            TotalKeyVersion_RealTime = new List<string>();
            TotalKeyVersion_Recent = new List<string>();

            TotalScriptDatas = new SortedList<string, BD_ScriptInfo>();

            // A single pass over AllObjects in list order; each object can independently feed the
            // bar lists, the key-version groups and the script table.
            for (int i = 0; i < AllObjects.Count; i++)
            {
                EditorCommStruct item = AllObjects[i];
                System.Type GType = item.GetType();

                // Target_GetGraphicsLayerItem can return null; such objects are still grouped by
                // key version but skip the layer setup, the script table and the real-time/recent
                // classification.
                BD_GraphicsLayer glayer = BD_DEFINE.Target_GetGraphicsLayerItem(item);
                if (glayer != null)
                {
                    // On every call each layer is pointed back at this screen and its
                    // TempPointBarPos is reset to DateTime.MinValue.
                    glayer.ParentScreenData = this;
                    glayer.TempPointBarPos = DateTime.MinValue;
                }

                // This is an exact type comparison, so an instance of a subclass of BD_PointBar or
                // BD_RangeBar matches neither branch and is not recorded as a bar.
                if (GType == typeof(BD_PointBar))
                {
                    //포인트바
                    BD_PointBar bar = item as BD_PointBar;
                    Total_PointBar.Add(bar);

                    for (int j = 0; j < bar.MappingKey.Count; j++)
                    {
                        string ObjectKey = bar.MappingKey[j].ObjectKey;

                        // When Target_FindData finds the object named by the mapping key on this
                        // screen, that object is bound to the bar; the key is recorded below
                        // whether or not it was found.
                        EditorCommStruct data = BD_DEFINE.Target_FindData(this, ObjectKey);
                        if (data != null) BD_DEFINE.TargetPointBar_SetData(data, bar);

                        // A KeyDataTypes value other than Recent or History adds nothing, so
                        // isDataRecevieType later reports that key as RealTime. The ContainsKey
                        // checks stop SortedList.Add from throwing when several bars map the same
                        // key.
                        switch (bar.KeyDataTypes)
                        {
                            case BD_KeyDataTypes.Recent:
                                if (TotalRecentRangeBar.ContainsKey(ObjectKey) == false)
                                    TotalRecentRangeBar.Add(ObjectKey, bar.KeyDataTypes);
                                break;
                            case BD_KeyDataTypes.History:
                                if (TotalHistoryRangeBar.ContainsKey(ObjectKey) == false)
                                    TotalHistoryRangeBar.Add(ObjectKey, bar.KeyDataTypes);
                                break;
                        }
                    }
                }
                else if (GType == typeof(BD_RangeBar))
                {
                    //레인지바
                    BD_RangeBar bar = item as BD_RangeBar;
                    Total_RangeBar.Add(bar);

                    for (int j = 0; j < bar.MappingKey.Count; j++)
                    {
                        string ObjectKey = bar.MappingKey[j].ObjectKey;

                        EditorCommStruct data = BD_DEFINE.Target_FindData(this, ObjectKey);
                        if (data != null) BD_DEFINE.TargetRangeBar_SetData(data, bar);

                        // Range-bar keys follow the same sorting into the other pair of sets.
                        // Because isDataRecevieType consults all four sets, only the Recent or
                        // History choice affects the result, not which pair holds the key.
                        switch (bar.KeyDataTypes)
                        {
                            case BD_KeyDataTypes.Recent:
                                if (TotalRecentPointBar.ContainsKey(ObjectKey) == false)
                                    TotalRecentPointBar.Add(ObjectKey, bar.KeyDataTypes);
                                break;
                            case BD_KeyDataTypes.History:
                                if (TotalHistoryPointBar.ContainsKey(ObjectKey) == false)
                                    TotalHistoryPointBar.Add(ObjectKey, bar.KeyDataTypes);
                                break;
                        }
                    }
                }

                //시뮬레이션 데이터 검색용 처리
                List<PropertyTypeList> proKeyDatas = new List<PropertyTypeList>();
                COMMDEFINE.GetPropertyListByType(proKeyDatas, item, typeof(BD_Keyinfo), true);
                if (proKeyDatas.Count > 0)
                {
                    for (int j = 0; j < proKeyDatas.Count; j++)
                    {
                        // Null entries, null targets, empty Key values and empty key-version
                        // strings are all skipped.
                        if (proKeyDatas[j] == null) continue;
                        BD_Keyinfo keyinfo = (BD_Keyinfo)proKeyDatas[j].Target;
                        if (keyinfo != null)
                        {
                            if (keyinfo.Key.IsNullOrEmpty()) continue;

                            //딕셔너리 처리 키:[값종류들]
                            string key = keyinfo.GetKeyVesion();
                            if (key.IsNullOrEmpty() == true) continue;

                            if (TotalKeyDatas.ContainsKey(key) == false)
                                TotalKeyDatas.Add(key, new BD_ScreenInfo()
                                {
                                    keyinfo = keyinfo,
                                    item = new List<EditorCommStruct>() { item }
                                });
                            else
                            {
                                TotalKeyDatas[key].item.Add(item);
                        }
                    }
                }
                }

                //스크립트 결과 값 처리
                if (glayer != null && glayer.Common.UsedCondition)
                {
                    if (glayer.Common.Datas.Count > 0)
                    {
                        if (TotalScriptDatas.ContainsKey(glayer.ObjectKey) == false)
                        {
                            TotalScriptDatas.Add(
                                glayer.ObjectKey,
                                new BD_ScriptInfo()
                                {
                                    Value = glayer.Common.Datas,
                                    DrawData = item
                                });
                        }
                    }
                }

                // Every layer gets a reference to the same TotalScriptDatas instance, so layers
                // handled early in the loop also see entries added later for other objects.
                if (glayer != null) glayer.Common.TotalScriptDatas = TotalScriptDatas;
            }

            // This second pass must run after the first loop has filled all four recent/history
            // sets, because isDataRecevieType reads them. Classifying inside the first loop would
            // report RealTime for keys of bars not reached yet.
            for (int i = 0; i < TotalKeyDatas.Keys.Count; i++)
            {
                string Key = TotalKeyDatas.Keys[i];
                BD_ScreenInfo datas = TotalKeyDatas[Key];

                for (int j = 0; j < datas.item.Count; j++)
                {
                    BD_GraphicsLayer glayer = BD_DEFINE.Target_GetGraphicsLayerItem(datas.item[j]);
                    if (glayer == null) continue; //실시간 처리 시 static 처리가 많으니 패스 조치 : 15-11-25

                    // The classification uses each layer's ObjectKey, not the key version. A key
                    // version therefore lands in the RealTime list if any of its objects' layers
                    // is in no bar set, and in the Recent list if any is in a recent set, so it
                    // can appear in both. History results add it to neither list.
                    switch (isDataRecevieType(glayer.ObjectKey))
                    {
                        case BDSearchTypes.RealTime:
                            // Exists is a linear scan that keeps each list free of duplicates.
                            if (TotalKeyVersion_RealTime.Exists((Check) => Check == Key) == false)
                                TotalKeyVersion_RealTime.Add(Key);
                            break;
                        case BDSearchTypes.Recent:
                            if (TotalKeyVersion_Recent.Exists((Check) => Check == Key) == false)
                                TotalKeyVersion_Recent.Add(Key);
                            break;
                        case BDSearchTypes.History:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 시뮬레이션 쿼리 데이터 조회를 하며, 포인트바, 레인지바가 사용하는 쿼리 정보별로 검색용 리스트를 만들어 낼 수 있는 사용 여부를 얻어낸다.
        /// </summary>
        public BDSearchTypes isDataRecevieType(string ObjectKey)
        {
            // The four sets are tested in fixed order, recent before history, so a key in both a
            // recent and a history set reports Recent, and a key in none reports RealTime.
            // Example: a key only in TotalHistoryPointBar gives History. Before SimDataInit runs,
            // the sets are empty and every key reports RealTime.
            BDSearchTypes RetSearchType = BDSearchTypes.RealTime;
            if (TotalRecentRangeBar.ContainsKey(ObjectKey) == true)
            {
                RetSearchType = BDSearchTypes.Recent;
            }
            else if (TotalRecentPointBar.ContainsKey(ObjectKey) == true)
            {
                RetSearchType = BDSearchTypes.Recent;
            }
            else if (TotalHistoryRangeBar.ContainsKey(ObjectKey) == true)
            {
                RetSearchType = BDSearchTypes.History;
            }
            else if (TotalHistoryPointBar.ContainsKey(ObjectKey) == true)
            {
                RetSearchType = BDSearchTypes.History;
            }
            return RetSearchType;
        }

        /// <summary>
        /// Exact BD_PointBar instances from AllObjects in list order, rebuilt by SimDataInit.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public List<BD_PointBar> Total_PointBar = new List<BD_PointBar>();

        [NonSerialized()]
        [ProtoIgnore()]
        public List<BD_RangeBar> Total_RangeBar = new List<BD_RangeBar>();

        /// <summary>
        /// Maps each key version to its BD_ScreenInfo; SimDataInit's second pass walks it in sorted
        /// key order to fill the TotalKeyVersion lists.
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public SortedList<string, BD_ScreenInfo> TotalKeyDatas = new SortedList<string, BD_ScreenInfo>();

        /// <summary>
        /// 실제 데이터가 전송되기 전 시뮬레이션 데이터가 이미 한번 초기화를 했다면.. 재처리는 알고리즘상 반복삭제 후 추가가 되어
        /// 진행 시간은 늘어나기 때문에 이걸 처리하고 호출부분에서 처리
        /// true=이미 시뮬레이션 처리 완료, false=미처리
        /// </summary>
        [NonSerialized()]
        [ProtoIgnore()]
        public bool isSimDataInit = false;

        [NonSerialized()]
        [ProtoIgnore()]
        public List<BD_ScreenData> MultiPageScreenData = new List<BD_ScreenData>();

        [NonSerialized()]
        [ProtoIgnore()]
        public string MultiPageUkey = "";

        /// <summary>
        /// 전체 데이터들
        /// </summary>
        private List<EditorCommStruct> _AllObjects = new List<EditorCommStruct>();
        /// <summary>
        /// 전체 데이터들 사용자가 보는 명칭 정보 입니다.
        /// </summary>
        [Category("객체")]
        [Description("전체 객체 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public List<EditorCommStruct> AllObjects
        {
            get { return _AllObjects; }
            set
            {
                // For list properties != compares references, so editing the contents of the
                // current list never reaches this setter or SetChanged; only assigning a different
                // list instance does.
                if (_AllObjects != value)
                {
                    // SetChanged receives the old value before the field is overwritten. If
                    // ChangeObjectDetail reports no difference, the field is still replaced but
                    // nothing is recorded.
                    if (ChangeObjectDetail(_AllObjects, value) == true)
                        SetChanged("AllObjects", _AllObjects, value);

                    _AllObjects = value;
                }
            }
        }
        private List<BD_GroupInfo> _Gitems = new List<BD_GroupInfo>();
        /// <summary>
        /// ProtoMember tag numbers identify each property in stored protobuf data, so a renumbered
        /// tag no longer matches existing data. IsRequired = true makes protobuf-net write the
        /// value even when it equals the default.
        /// </summary>
        [Category("기본")]
        [Description("그룹화 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public List<BD_GroupInfo> Gitems
        {
            get { return _Gitems; }
            set
            {
                if (_Gitems != value)
                {
                    if (ChangeObjectDetail(_Gitems, value) == true)
                        SetChanged("Gitems", _Gitems, value);

                    _Gitems = value;
                }
            }
        }

        private string _ScreenTitle = null;
        [Category("기본")]
        [Description("사용자가 보는 화면 명칭 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public string ScreenTitle
        {
            get { return _ScreenTitle; }
            set
            {
                // Strings compare by content, so assigning an equal string does nothing; null and
                // an empty string count as different values.
                if (_ScreenTitle != value)
                {
                    if (ChangeObjectDetail(_ScreenTitle, value) == true)
                        SetChanged("ScreenTitle", _ScreenTitle, value);

                    _ScreenTitle = value;
                }
            }
        }
        /// <summary>
        /// BaseScreen is the default both at construction and after InitProperty.
        /// </summary>
        private BD_ScreenTypes _ScreenType = BD_ScreenTypes.BaseScreen;
        [Category("기본")]
        [Description("화면 종류를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public BD_ScreenTypes ScreenType
        {
            get { return _ScreenType; }
            set
            {
                if (_ScreenType != value)
                {
                    if (ChangeObjectDetail(_ScreenType, value) == true)
                        SetChanged("ScreenType", _ScreenType, value);

                    _ScreenType = value;
                }
            }
        }

        private bool _isStartScreen = false;
        [Category("기본")]
        [Description("처음 프로그램 시작 할 때 시작 화면")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public bool isStartScreen
        {
            get { return _isStartScreen; }
            set
            {
                if (_isStartScreen != value)
                {
                    if (ChangeObjectDetail(_isStartScreen, value) == true)
                        SetChanged("isStartScreen", _isStartScreen, value);

                    _isStartScreen = value;
                }
            }
        }
        /// <summary>
        /// ScreenNo is unsigned, so it cannot hold a negative screen number.
        /// </summary>
        private uint _ScreenNo = 0;
        [Category("기본")]
        [Description("화면 번호를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public uint ScreenNo
        {
            get { return _ScreenNo; }
            set
            {
                if (_ScreenNo != value)
                {
                    if (ChangeObjectDetail(_ScreenNo, value) == true)
                        SetChanged("ScreenNo", _ScreenNo, value);

                    _ScreenNo = value;
                }
            }
        }

        private string _Ukey = null;
        [Category("기본")]
        [Description("화면 고유키 정보 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(61, IsRequired = true)]
        public string Ukey
        {
            get { return _Ukey; }
            set
            {
                if (_Ukey != value)
                {
                    if (ChangeObjectDetail(_Ukey, value) == true)
                        SetChanged("Ukey", _Ukey, value);

                    _Ukey = value;
                }
            }
        }
        private string _Description = null;
        [Category("기본")]
        [Description("화면 설명")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    if (ChangeObjectDetail(_Description, value) == true)
                        SetChanged("Description", _Description, value);

                    _Description = value;
                }
            }
        }
        private float _ScreenWidth = 0;
        [Category("기본")]
        [Description("화면 가로 길이")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public float ScreenWidth
        {
            get { return _ScreenWidth; }
            set
            {
                // Floats are compared exactly, so any rounding difference counts as a change and
                // gets recorded.
                if (_ScreenWidth != value)
                {
                    if (ChangeObjectDetail(_ScreenWidth, value) == true)
                        SetChanged("ScreenWidth", _ScreenWidth, value);

                    _ScreenWidth = value;
                }
            }
        }
        private float _ScreenHeight = 0;
        [Category("기본")]
        [Description("화면 세로 길이")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public float ScreenHeight
        {
            get { return _ScreenHeight; }
            set
            {
                if (_ScreenHeight != value)
                {
                    if (ChangeObjectDetail(_ScreenHeight, value) == true)
                        SetChanged("ScreenHeight", _ScreenHeight, value);

                    _ScreenHeight = value;
                }
            }
        }
        private BD_ScreenOptions _Option = BD_ScreenOptions.None;
        [Category("멀티 화면")]
        [Description("멀티 화면 사용 여부 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public BD_ScreenOptions Option
        {
            get { return _Option; }
            set
            {
                if (_Option != value)
                {
                    if (ChangeObjectDetail(_Option, value) == true)
                        SetChanged("Option", _Option, value);

                    _Option = value;
                }
            }
        }

        private BD_TabDirect _MultiPageDirect = BD_TabDirect.Top;
        [Category("멀티 화면")]
        [Description("멀티 화면 탭 방향 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(120, IsRequired = true)]
        public BD_TabDirect MultiPageDirect
        {
            get { return _MultiPageDirect; }
            set
            {
                if (_MultiPageDirect != value)
                {
                    if (ChangeObjectDetail(_MultiPageDirect, value) == true)
                        SetChanged("MultiPageDirect", _MultiPageDirect, value);

                    _MultiPageDirect = value;
                }
            }
        }
        /// <summary>
        /// The tab size starts at 30, and InitProperty restores that same value.
        /// </summary>
        private double _MultiPageSize = 30;
        [Category("멀티 화면")]
        [Description("멀티 화면 사용시 - 탭 크기 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(130, IsRequired = true)]
        public double MultiPageSize
        {
            get { return _MultiPageSize; }
            set
            {
                if (_MultiPageSize != value)
                {
                    if (ChangeObjectDetail(_MultiPageSize, value) == true)
                        SetChanged("MultiPageSize", _MultiPageSize, value);

                    _MultiPageSize = value;
                }
            }
        }
        /// <summary>
        /// MultiPageInfo is compared by reference and starts as null.
        /// </summary>
        private BD_MultiScreen _MultiPageInfo = null;
        [Category("멀티화면")]
        [Description("멀티 화면 키 정보를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(140, IsRequired = true)]
        public BD_MultiScreen MultiPageInfo
        {
            get { return _MultiPageInfo; }
            set
            {
                if (_MultiPageInfo != value)
                {
                    if (ChangeObjectDetail(_MultiPageInfo, value) == true)
                        SetChanged("MultiPageInfo", _MultiPageInfo, value);

                    _MultiPageInfo = value;
                }
            }
        }

        #endregion
        #region INIT_PROPERTY

        /// <summary>
        /// 초기화
        /// </summary>
        public override void InitProperty()
        {
            // The backing fields are written directly instead of through the setters, so no change
            // is recorded for them, and ClearChanged then drops whatever was recorded before. The
            // values match the field initializers. The SimDataInit tables and isSimDataInit are
            // left untouched.
            _AllObjects = new List<EditorCommStruct>();
            _Gitems = new List<BD_GroupInfo>();
            _ScreenTitle = null;
            _ScreenType = BD_ScreenTypes.BaseScreen;
            _isStartScreen = false;
            _ScreenNo = 0;
            _Ukey = null;
            _Description = null;
            _ScreenWidth = 0;
            _ScreenHeight = 0;
            _Option = BD_ScreenOptions.None;
            _MultiPageDirect = BD_TabDirect.Top;
            _MultiPageSize = 30;
            _MultiPageInfo = null;
            ClearChanged();
        }

        #endregion
        #region INIT

        /// <summary>
        /// 기본 생성자 재정의
        /// </summary>
        public BD_ScreenData()
        {
            //StructID는 데이터에 따른 고유값이므로 Base는 지우고 새로 만들어 주어야 합니다.
            StructID = 370;
            //PacketID는 제품 고유이므로 Base Object에서 설정됩니다.
            ProductID = "iasm";
            // Every instance created through this constructor gets StructID 370 and these fixed
            // strings and flags.
            StructVariable = "BD_ScreenData";
            StructName = "작화 화면 정보";
            StructDescription = "작화 화면 정보 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion
        #region ETC

        /// <summary>
        /// 코드 기반의 속성 정보를 만듭니다.
        /// </summary>
        protected override void MakeProperty()
        {
            //  각 속성에 대하여 정의함. (각 속성당 한줄 코드로 대체)
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ScreenData));

            return;
        }

        /// <summary>
        /// 코드 기반의 속성 정보를 가져온다.
        /// </summary>        
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // Both sides pass through ToTrimLower before they are compared. The scan returns the
            // first matching AllProperty entry, which MakeProperty assigns, or null when nothing
            // matches.
            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i];
            }
            return null;
        }
        /// <summary>
        /// 코드 기반의 속성 정보를 가져오는데 Unit만 리턴 한다.
        /// </summary>
        public string GetPropertyUnit(string propertyName)

        {
            // This is the same lookup as GetPropertyInfo but it returns the entry's Unit. It
            // returns an empty string instead of null when nothing matches, so a missing property
            // looks the same as one with an empty unit.
            propertyName = propertyName.ToTrimLower();

            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i].Unit;
            }
            return "";
        }
        #endregion
    }
}
