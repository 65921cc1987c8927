/*
 * Defines editor data types for drawn screen objects: an event argument for data requests, screen
 * and script holders whose fields are kept out of both serializers, and two HwCommStruct-derived
 * classes, BD_Common and BD_GraphicsLayer, whose stored properties are numbered protobuf-net
 * members. Every property setter in those two classes takes one path: compare with the current
 * value, call SetChanged only when ChangeObjectDetail returns true, then store the value.
 * InitProperty resets the backing fields directly and ends with ClearChanged. MakeProperty fills
 * AllProperty, which GetPropertyInfo and GetPropertyUnit then search by normalized name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace sydetro.Type
{
    #region 사용자 정의 클래스

    #region 에디터 관련

    /// <summary>
    /// Event argument carrying a data request: the search mode, the editor item concerned, and
    /// either a request type or a search descriptor. Which of Type or SearchData holds a value
    /// depends on the constructor used.
    /// </summary>
    public class BD_DataGetInfo : EventArgs
    {
        public BD_DataGetInfo_SearchType SearchType;
        public BD_DataGetInfoTypes Type;
        public EditorCommStruct Data;
        public SearchBdDataInfo SearchData;

        /// <summary>
        /// Builds a request by type; SearchData is not assigned and stays null.
        /// </summary>
        public BD_DataGetInfo(BD_DataGetInfo_SearchType m_SearchType, BD_DataGetInfoTypes m_Type,
            EditorCommStruct m_Data)
        {
            SearchType = m_SearchType;
            Type = m_Type;
            Data = m_Data;
        }

        /// <summary>
        /// Builds a request from a search descriptor; Type is not assigned and keeps its enum
        /// default, the member whose value is 0.
        /// </summary>
        public BD_DataGetInfo(BD_DataGetInfo_SearchType m_SearchType, SearchBdDataInfo m_SearchData,
            EditorCommStruct m_Data)
        {
            SearchType = m_SearchType;
            SearchData = m_SearchData;
            Data = m_Data;
        }
    }

    #endregion

    /// <summary>
    /// 화면의 정보를 가지고 있는 클래스 입니다.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_ScreenInfo
    {
        /// <summary>
        /// [NonSerialized] keeps this field out of runtime serialization and [ProtoIgnore] keeps it
        /// out of protobuf-net, so a deserialized instance has keyinfo null until it is assigned
        /// again.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public BD_Keyinfo keyinfo;

        /// <summary>
        /// Excluded from both serializers like keyinfo; with both fields excluded, an instance
        /// carries no data through serialization.
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public List<EditorCommStruct> item;
    }
    /// <summary>
    /// 조건판에 사용 될 객체를 관리 하는 클래스 입니다.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_ScriptInfo 
    {
        /// <summary>
        /// 스크립팅 파싱 데이터
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public HwCommList<BD_ScriptCommon> Value;
        /// <summary>
        /// 결과 위치값
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public int Resultindex = -1;
        /// <summary>
        /// 결과값
        /// </summary>
        [NonSerialized] [ProtoIgnore] public double ReusltValue = double.NaN;
        /// <summary>
        /// 결과 값으로 출력 될 Data
        /// </summary>
        [NonSerialized] [ProtoIgnore] public EditorCommStruct DrawData;
    }

    /// <summary>
    /// 객체 공통으로 사용하는 정보를 나타내는 클래스 입니다.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_Common : HwCommStruct
    {
        /// <summary>
        /// 스크립팅 아이템 정보
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public SortedList<string, BD_ScriptInfo> TotalScriptDatas = new SortedList<string, BD_ScriptInfo>();

        /// <summary>
        /// Stamps the identity and storage metadata inherited from HwCommStruct; the values are
        /// constants, so every BD_Common reports the same StructID and StructVariable.
        /// </summary>
        public BD_Common()
        {
            StructID = 480;
            ProductID = "iasm";
            StructVariable = "BD_Common";
            StructName = "공통설정";
            StructDescription = "객체에서 사용 하는 공통 정보를 가지고 있는 클래스 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        #region 변수

        /// <summary>
        /// Backing field for ScriptType; starts at Rule, the same value InitProperty restores.
        /// </summary>
        BD_ScriptLanguage _ScriptType = BD_ScriptLanguage.Rule;
        /// <summary>
        /// Category, Description and Browsable group and show the property in a property-grid
        /// editor; ProtoMember tag 10 identifies it in protobuf data, and IsRequired makes
        /// protobuf-net write it even when it holds the default value.
        /// </summary>
        [Category("스크립트")]
        [Description("조건 제어를 종류를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public BD_ScriptLanguage ScriptType
        {
            get { return _ScriptType; }
            set
            {
                // Assigning the value already held stops here, so nothing is reported and nothing
                // is stored.
                if (_ScriptType != value)
                {
                    // SetChanged runs only when ChangeObjectDetail returns true, but the
                    // assignment below runs either way, so a change that is not reported still
                    // takes effect.
                    if (ChangeObjectDetail(_ScriptType, value))
                        SetChanged(nameof(ScriptType), _ScriptType, value);
                    _ScriptType = value;
                }
            }
        }

        bool _UsedCondition = false;
        /// <summary>
        /// Tags are per type: tag 40 here has no link to tag 40 in BD_GraphicsLayer, but
        /// renumbering it would make earlier stored BD_Common data load into the wrong member.
        /// </summary>
        [Category("스크립트")]
        [Description("조건 제어 사용 여부를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public bool UsedCondition
        {
            get { return _UsedCondition; }
            set
            {
                if (_UsedCondition != value)
                {
                    if (ChangeObjectDetail(_UsedCondition, value))
                        SetChanged(nameof(UsedCondition), _UsedCondition, value);
                    _UsedCondition = value;
                }
            }
        }

        /// <summary>
        /// Starts null; only InitProperty creates a list and attaches its change callback.
        /// </summary>
        HwCommList<BD_ScriptCommon> _Datas = null;
        [Category("스크립트")]
        [Description("조건에 사용 될 전체 목록을 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public HwCommList<BD_ScriptCommon> Datas
        {
            get { return _Datas; }
            set
            {
                // Compared by reference: assigning a different list with the same items counts as
                // a change, while adding or removing items in the current list never passes
                // through this setter.
                if (!ReferenceEquals(_Datas, value))
                {
                    if (ChangeObjectDetail(_Datas, value)) SetChanged(nameof(Datas), _Datas, value);
                    _Datas = value;
                }

            }
        }
        #endregion

        /// <summary>
        /// Writes the backing fields directly instead of through the setters, so none of these
        /// resets calls ChangeObjectDetail or SetChanged.
        /// </summary>
        public override void InitProperty()
        {
            _ScriptType = BD_ScriptLanguage.Rule;
            _UsedCondition = false;
            _Datas = new HwCommList<BD_ScriptCommon>();
            // Routes the list's PropertiChange notification into SetChanged for Datas, passing the
            // same list as old and new value because the list itself is not replaced.
            _Datas.PropertiChange = (ex) =>
            {
                SetChanged(nameof(Datas), _Datas, _Datas);
            };
            // Comes after every field reset and the callback hookup, so it acts on the fully reset
            // object.
            ClearChanged();
        }
        /// <summary>
        /// Uses typeof(BD_Common) rather than GetType(), so a subclass that does not override this
        /// method still gets BD_Common's property list.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_Common));
        }

        /// <summary>
        /// Linear scan of AllProperty: the argument and each entry's Field both go through
        /// ToTrimLower before comparing, and the first match is returned, or null if none matches.
        /// AllProperty must already be filled, as MakeProperty does.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i];
            }
            return null;

        }

        /// <summary>
        /// Same scan as GetPropertyInfo but returns the matched entry's Unit; a miss returns an
        /// empty string, so the result alone cannot separate an unknown property from one whose
        /// Unit is empty.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i].Unit;
            }
            return "";
        }
    }



    /// <summary>
    ///  그리그 정보 설정을 나타냅니다.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BD_GraphicsLayer : HwCommStruct
    {
        #region 변수


        /// <summary>
        /// Back-reference to the owning screen data, kept out of both serializers and null after
        /// deserialization until reassigned. The isFixed field below has no ProtoMember, so
        /// protobuf data omits it, while runtime serialization keeps it because it is not marked
        /// [NonSerialized].
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public BD_ScreenData ParentScreenData;

        /// <summary>
        /// 클릭 하더라도 지정된 위치로 이동 하지 않음..
        /// </summary>
        public bool isFixed = false;
        /// <summary>
        /// 포인트바 콘트롤에서만 드래그 여부를 체크 하기 위해 사용 함..
        /// </summary>
        [NonSerialized]
        [ProtoIgnore]
        public DateTime TempPointBarPos = DateTime.MinValue;

        /// <summary>
        /// String properties compare with !=, which for strings is value equality: assigning an
        /// equal string built elsewhere is not a change, while going from null to an empty string
        /// is.
        /// </summary>
        string _ObjectKey = null;
        [Category("기본")]
        [Description("객체를 구분 하기 위한 키")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string ObjectKey
        {
            get { return _ObjectKey; }
            set
            {
                if (_ObjectKey != value)
                {
                    if (ChangeObjectDetail(_ObjectKey, value)) SetChanged(nameof(ObjectKey), _ObjectKey, value);
                    _ObjectKey = value;
                }

            }
        }

        string _ObjectName = null;
        [Category("기본")]
        [Description("객체 명칭을 나타냄")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public string ObjectName
        {
            get { return _ObjectName; }
            set
            {
                if (_ObjectName != value)
                {
                    if (ChangeObjectDetail(_ObjectName, value)) SetChanged(nameof(ObjectName), _ObjectName, value);
                    _ObjectName = value;
                }

            }
        }

        string _Description = null;
        [Category("기본")]
        [Description("객체를 설명 합니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    if (ChangeObjectDetail(_Description, value)) SetChanged(nameof(Description), _Description, value);
                    _Description = value;
                }

            }
        }

        /// <summary>
        /// Starts at 0; because of IsRequired, a ScreenID of 0 is still written to protobuf data
        /// rather than omitted.
        /// </summary>
        uint _ScreenID = 0;
        [Category("화면")]
        [Description("객체가 포함된 화면 번호를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public uint ScreenID
        {
            get { return _ScreenID; }
            set
            {
                if (_ScreenID != value)
                {
                    if (ChangeObjectDetail(_ScreenID, value)) SetChanged(nameof(ScreenID), _ScreenID, value);
                    _ScreenID = value;
                }

            }
        }


        string _GroupKey = null;
        [Category("기본")]
        [Description("객체가 그룹화 될 경우 사용 되는 키 입니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public string GroupKey
        {
            get { return _GroupKey; }
            set
            {
                if (_GroupKey != value)
                {
                    if (ChangeObjectDetail(_GroupKey, value)) SetChanged(nameof(GroupKey), _GroupKey, value);
                    _GroupKey = value;
                }

            }
        }

        /// <summary>
        /// Reference-typed settings such as this one start null and are compared by reference, so
        /// editing a field inside the current BD_AngleInfo is not seen here; only assigning another
        /// instance is.
        /// </summary>
        BD_AngleInfo _Angle = null;
        [Category("각도")]
        [Description("객체의 회전 정보 가지고 있음.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(55, IsRequired = true)]
        public BD_AngleInfo Angle
        {
            get { return _Angle; }
            set
            {
                if (!ReferenceEquals(_Angle, value))
                {
                    if (ChangeObjectDetail(_Angle, value)) SetChanged(nameof(Angle), _Angle, value);
                    _Angle = value;
                }

            }
        }

        /// <summary>
        /// Null until InitProperty creates the list, passing this layer to the list constructor,
        /// and maps the list's PropertiChange to a change of Point.
        /// </summary>
        HwCommList<double> _Point = null;
        [Category("기본")]
        [Description("객체의 위치값 나타냄")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public HwCommList<double> Point
        {
            get { return _Point; }
            set
            {
                if (!ReferenceEquals(_Point, value))
                {
                    if (ChangeObjectDetail(_Point, value)) SetChanged(nameof(Point), _Point, value);
                    _Point = value;
                }

            }
        }

        /// <summary>
        /// Shares the BD_PointSetting type with EndPointShape; the two are separate instances, each
        /// with its own tag and change report.
        /// </summary>
        BD_PointSetting _StartPointShape = null;
        [Category("서식")]
        [Description("객체의 시작점 모양(직선.다중선에서만 사용)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public BD_PointSetting StartPointShape
        {
            get { return _StartPointShape; }
            set
            {
                if (!ReferenceEquals(_StartPointShape, value))
                {
                    if (ChangeObjectDetail(_StartPointShape, value)) SetChanged(nameof(StartPointShape), _StartPointShape, value);
                    _StartPointShape = value;
                }

            }
        }

        BD_PointSetting _EndPointShape = null;
        [Category("서식")]
        [Description("객체의 끝점 모양(직선.다중선에서만 사용)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public BD_PointSetting EndPointShape
        {
            get { return _EndPointShape; }
            set
            {
                if (!ReferenceEquals(_EndPointShape, value))
                {
                    if (ChangeObjectDetail(_EndPointShape, value)) SetChanged(nameof(EndPointShape), _EndPointShape, value);
                    _EndPointShape = value;
                }

            }
        }

        /// <summary>
        /// FigureLine and OutLine both use BD_LineSetting; assigning the same instance to both
        /// makes later edits through one visible through the other.
        /// </summary>
        BD_LineSetting _FigureLine = null;
        [Category("서식")]
        [Description("선 모양 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public BD_LineSetting FigureLine
        {
            get { return _FigureLine; }
            set
            {
                if (!ReferenceEquals(_FigureLine, value))
                {
                    if (ChangeObjectDetail(_FigureLine, value)) SetChanged(nameof(FigureLine), _FigureLine, value);
                    _FigureLine = value;
                }

            }
        }
        BD_FillSetting _FigureFill = null;
        [Category("서식")]
        [Description("채우기 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(110, IsRequired = true)]
        public BD_FillSetting FigureFill
        {
            get { return _FigureFill; }
            set
            {
                if (!ReferenceEquals(_FigureFill, value))
                {
                    if (ChangeObjectDetail(_FigureFill, value)) SetChanged(nameof(FigureFill), _FigureFill, value);
                    _FigureFill = value;
                }

            }
        }

        BD_LineSetting _OutLine = null;
        [Category("서식")]
        [Description("외각선 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(120, IsRequired = true)]
        public BD_LineSetting OutLine
        {
            get { return _OutLine; }
            set
            {
                if (!ReferenceEquals(_OutLine, value))
                {
                    if (ChangeObjectDetail(_OutLine, value)) SetChanged(nameof(OutLine), _OutLine, value);
                    _OutLine = value;
                }

            }
        }


        BD_CharSetting _Char = null;
        [Category("서식")]
        [Description("문자 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(130, IsRequired = true)]
        public BD_CharSetting Char
        {
            get { return _Char; }
            set
            {
                if (!ReferenceEquals(_Char, value))
                {
                    if (ChangeObjectDetail(_Char, value)) SetChanged(nameof(Char), _Char, value);
                    _Char = value;
                }

            }
        }

        /// <summary>
        /// The only settings field created when the object is built; InitProperty also gives it a
        /// fresh BD_FillSetting, so Background is non-null after either step unless null is
        /// assigned through the setter.
        /// </summary>
        BD_FillSetting _Background = new BD_FillSetting();
        [Category("서식")]
        [Description("배경 정보")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(140, IsRequired = true)]
        public BD_FillSetting Background
        {
            get { return _Background; }
            set
            {
                if (!ReferenceEquals(_Background, value))
                {
                    if (ChangeObjectDetail(_Background, value)) SetChanged(nameof(Background), _Background, value);
                    _Background = value;
                }

            }
        }

        /// <summary>
        /// Holds a BD_Common, itself an HwCommStruct with its own change tracking: replacing the
        /// instance is reported here, but edits inside it go through BD_Common's own setters.
        /// </summary>
        BD_Common _Common = null;
        [Category("서식")]
        [Description("공통 설정 정보에 따른 서식 표시")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(150, IsRequired = true)]
        public BD_Common Common
        {
            get { return _Common; }
            set
            {
                if (!ReferenceEquals(_Common, value))
                {
                    if (ChangeObjectDetail(_Common, value)) SetChanged(nameof(Common), _Common, value);
                    _Common = value;
                }

            }
        }

        /// <summary>
        /// Doubles compare with !=, which has a NaN edge: NaN != NaN is true, so while the field
        /// holds NaN, assigning NaN again passes the check every time. For ordinary values, 10.0 to
        /// 10.0 stops at the check and 10.0 to 10.5 continues.
        /// </summary>
        double _Rect_X = 0;
        [Category("기본")]
        [Description("X 위치값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(160, IsRequired = true)]
        public double Rect_X
        {
            get { return _Rect_X; }
            set
            {
                if (_Rect_X != value)
                {
                    if (ChangeObjectDetail(_Rect_X, value)) SetChanged(nameof(Rect_X), _Rect_X, value);
                    _Rect_X = value;
                }

            }
        }

        double _Rect_Y = 0;
        [Category("기본")]
        [Description("Y 위치값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(170, IsRequired = true)]
        public double Rect_Y
        {
            get { return _Rect_Y; }
            set
            {
                if (_Rect_Y != value)
                {
                    if (ChangeObjectDetail(_Rect_Y, value)) SetChanged(nameof(Rect_Y), _Rect_Y, value);
                    _Rect_Y = value;
                }

            }
        }

        /// <summary>
        /// Width and height start at 0, and nothing in this class rejects negative values.
        /// </summary>
        double _Rect_Width = 0;
        [Category("기본")]
        [Description("너비값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(180, IsRequired = true)]
        public double Rect_Width
        {
            get { return _Rect_Width; }
            set
            {
                if (_Rect_Width != value)
                {
                    if (ChangeObjectDetail(_Rect_Width, value)) SetChanged(nameof(Rect_Width), _Rect_Width, value);
                    _Rect_Width = value;
                }

            }
        }
        double _Rect_Height = 0;
        [Category("기본")]
        [Description("높이 값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(190, IsRequired = true)]
        public double Rect_Height
        {
            get { return _Rect_Height; }
            set
            {
                if (_Rect_Height != value)
                {
                    if (ChangeObjectDetail(_Rect_Height, value)) SetChanged(nameof(Rect_Height), _Rect_Height, value);
                    _Rect_Height = value;
                }

            }
        }

        /// <summary>
        /// Starts at Recent, the value InitProperty also restores.
        /// </summary>
        BD_KeyDataTypes _DataTypes = BD_KeyDataTypes.Recent;
        [Category("타입")]
        [Description("객체에 사용 될 데이터 타입")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(200, IsRequired = true)]
        public BD_KeyDataTypes DataTypes
        {
            get { return _DataTypes; }
            set
            {
                if (_DataTypes != value)
                {
                    if (ChangeObjectDetail(_DataTypes, value)) SetChanged(nameof(DataTypes), _DataTypes, value);
                    _DataTypes = value;
                }

            }
        }

        /// <summary>
        /// Nothing in this class ties isPannel to PannelUKey; each is set and reported separately.
        /// </summary>
        bool _isPannel = false;
        [Category("패널")]
        [Description("패널 상속 여부를 나타냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(210, IsRequired = true)]
        public bool isPannel
        {
            get { return _isPannel; }
            set
            {
                if (_isPannel != value)
                {
                    if (ChangeObjectDetail(_isPannel, value)) SetChanged(nameof(isPannel), _isPannel, value);
                    _isPannel = value;
                }

            }
        }

        string _PannelUKey = null;
        [Category("패널")]
        [Description("패널 상속된 키 정보를 나타 냅니다.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(220, IsRequired = true)]
        public string PannelUKey
        {
            get { return _PannelUKey; }
            set
            {
                if (_PannelUKey != value)
                {
                    if (ChangeObjectDetail(_PannelUKey, value)) SetChanged(nameof(PannelUKey), _PannelUKey, value);
                    _PannelUKey = value;
                }

            }
        }

        #endregion

        /// <summary>
        /// Sets only metadata; the property fields keep their initializers, so Point stays null
        /// until InitProperty runs.
        /// </summary>
        public BD_GraphicsLayer()
        {
            StructID = 400;
            ProductID = "iasm";
            StructVariable = "BD_GraphicsLayer";
            StructName = "그리기 정보";
            StructDescription = "공용으로 사용되는 그리기 정보 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Restores each backing field to its initializer value, except Point, which gets a new
        /// list instead of null. Fields are written directly, so no per-field change is reported,
        /// and isFixed, ParentScreenData and TempPointBarPos are left untouched.
        /// </summary>
        public override void InitProperty()
        {
            _ObjectKey = null;
            _ObjectName = null;
            _Description = null;
            _ScreenID = 0;
            _GroupKey = null;
            _Angle = null;
            _Point = new HwCommList<double>(this);
            // Reports an edit inside the point list as a change of Point, with the same list as
            // old and new value.
            _Point.PropertiChange = (ex) =>
            {
                SetChanged(nameof(Point), _Point, _Point);
            };
            _StartPointShape = null;
            _EndPointShape = null;
            _FigureLine = null;
            _FigureFill = null;
            _OutLine = null;
            _Char = null;
            // A new BD_FillSetting, not the previous one, so settings edited on the old instance
            // are dropped.
            _Background = new BD_FillSetting();
            _Common = null;
            _Rect_X = 0;
            _Rect_Y = 0;
            _Rect_Width = 0;
            _Rect_Height = 0;
            _DataTypes = BD_KeyDataTypes.Recent;
            _isPannel = false;
            _PannelUKey = null;

            // Runs after every reset and the callback hookup, so it acts on the complete reset
            // state.
            ClearChanged();
        }
        /// <summary>
        /// Builds the list from typeof(BD_GraphicsLayer), so a subclass that does not override this
        /// gets only this type's property list.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_GraphicsLayer));
        }

        /// <summary>
        /// Same first-match scan as BD_Common.GetPropertyInfo, over this type's AllProperty;
        /// returns null when no normalized Field matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i];
            }
            return null;

        }

        /// <summary>
        /// Returns the Unit of the first normalized match, or an empty string when there is no
        /// match.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName)
                    return AllProperty[i].Unit;
            }
            return "";
        }
    }

    #endregion
}
