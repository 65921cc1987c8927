/*
 * Describes one point key: its identifying strings, classification values, flags, and a set of
 * KeySetting values indexed by version number. Setting and GetSetting read from Settings using the
 * current Version or a caller-supplied number, and KeyVesion joins UKey and Version into one
 * string. Each persisted property records the old and new value through ChangeObjectDetail and
 * SetChanged before storing it. InitProperty resets the backing fields directly and then clears
 * the recorded changes.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract()]
    public partial class KeyInfo : HwCommStruct
    {
        #region 기본 데이터들

        /// <summary>
        /// 설정 데이터 - 버전 해당 키값
        /// </summary>
        public KeySetting Setting
        {
            get
            {
                // The lookup uses the current Version, and a version with no stored entry yields
                // null instead of throwing. Example: with Version 2 and Settings holding keys 1
                // and 2, this returns Settings[2].
                KeySetting Ret_Setting = null;
                if (Settings.ContainsKey(Version) == true)
                    Ret_Setting = Settings[Version];

                return Ret_Setting;
            }
        }

        /// <summary>
        /// 유저가 원하는 버전 값 얻기 [ 0이면, 현재 버전의 설정 데이터 ]
        /// </summary>
        public KeySetting GetSetting(int Version)
        {
            // Inside this method the Version parameter hides the property of the same name, so
            // every lookup uses the caller's number, and only 0 defers to Setting. Example: with
            // the property at 2, GetSetting(0) returns Settings[2], and GetSetting(3) returns
            // Settings[3], or null if that entry is absent. Negative numbers are looked up like
            // any other value.
            KeySetting Ret_Setting = null;
            if (Version == 0)
                return Setting;

            if (Settings.ContainsKey(Version) == true)
                Ret_Setting = Settings[Version];

            return Ret_Setting;
        }

        /// <summary>
        /// 키:버전 정보 가져오기 VesionKey ☆유니크 처리
        /// </summary>
        public string KeyVesion
        {
            get
            {
                // Joins the two values with a colon: UKey "A.B" with Version 3 gives "A.B:3". The
                // same UKey at different versions gives different strings.
                return UKey + ":" + Version.ToString();
            }
        }

        /// <summary>
        /// 설정 종류 > 키 전체 순회 처리 시 사용됩니다.
        /// </summary>
        [XmlIgnore()]
        public SortedList<string, KeyInfo> ALL_KEYINFO = null;

        /// <summary>
        /// Defaults to an empty string, and InitProperty restores that value.
        /// </summary>
        private string _RootKey = "";
        /// <summary>
        /// Root의 데이터 구분 키 (최상위 키)
        /// </summary>
        [Category("키정보")]
        [Description("Root의 데이터 구분 키 (최상위 키)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string RootKey
        {
            get { return _RootKey; }
            set
            {
                // ChangeObjectDetail decides whether the old and new values differ, and only then
                // does SetChanged record the property name with both values. The field is assigned
                // whenever the != test passes.
                if (_RootKey != value)
                {
                    if (ChangeObjectDetail(_RootKey, value) == true)
                        SetChanged("RootKey", _RootKey, value);

                    _RootKey = value;
                }
            }
        }

        /// <summary>
        /// UKey is the first part of KeyVesion, so changing it changes the key-version string for
        /// every version.
        /// </summary>
        private string _UKey = "";
        /// <summary>
        /// 전체 Unique 키 (Ubique Key => RootKey.MaKerKey",
        /// </summary>
        [Category("키정보")]
        [Description("전체 Unique 키 (Ubique Key => RootKey.MaKerKey")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public string UKey
        {
            get { return _UKey; }
            set
            {
                if (_UKey != value)
                {
                    if (ChangeObjectDetail(_UKey, value) == true)
                        SetChanged("UKey", _UKey, value);

                    _UKey = value;
                }
            }
        }
        /// <summary>
        /// MakerKey is the only string key here that starts as null rather than empty, both at
        /// construction and after InitProperty.
        /// </summary>
        private string _MakerKey = null;
        /// <summary>
        /// 현재 구분 내의 유일키
        /// </summary>
        [Category("키정보")]
        [Description("현재 구분 내의 유일키")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public string MakerKey
        {
            get { return _MakerKey; }
            set
            {
                if (_MakerKey != value)
                {
                    if (ChangeObjectDetail(_MakerKey, value) == true)
                        SetChanged("MakerKey", _MakerKey, value);

                    _MakerKey = value;
                }
            }
        }

        /// <summary>
        /// Tags such as 31, 45 and 46 fill gaps between earlier numbers. Each tag must stay unique
        /// and unchanged, because it identifies this property in stored protobuf data.
        /// </summary>
        private string _DisplayKey = "";
        /// <summary>
        /// 표시용 키
        /// </summary>
        [Category("키정보")]
        [Description("표시용 키")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(31, IsRequired = true)]
        public string DisplayKey
        {
            get { return _DisplayKey; }
            set
            {
                if (_DisplayKey != value)
                {
                    if (ChangeObjectDetail(_DisplayKey, value) == true)
                        SetChanged("DisplayKey", _DisplayKey, value);

                    _DisplayKey = value;
                }
            }
        }

        private string _Classify1 = "";
        /// <summary>
        /// 분류 1
        /// </summary>
        [Category("분류정보")]
        [Description("분류 1")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public string Classify1
        {
            get { return _Classify1; }
            set
            {
                if (_Classify1 != value)
                {
                    if (ChangeObjectDetail(_Classify1, value) == true)
                        SetChanged("Classify1", _Classify1, value);

                    _Classify1 = value;
                }
            }
        }

        private string _Classify2 = "";
        /// <summary>
        /// 분류 2
        /// </summary>
        [Category("분류정보")]
        [Description("분류 2")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(45, IsRequired = true)]
        public string Classify2
        {
            get { return _Classify2; }
            set
            {
                if (_Classify2 != value)
                {
                    if (ChangeObjectDetail(_Classify2, value) == true)
                        SetChanged("Classify2", _Classify2, value);

                    _Classify2 = value;
                }
            }
        }

        private string _KeyUsage = "";
        /// <summary>
        /// 키 사용처
        /// </summary>
        [Category("분류정보")]
        [Description("키 사용처")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(46, IsRequired = true)]
        public string KeyUsage
        {
            get { return _KeyUsage; }
            set
            {
                if (_KeyUsage != value)
                {
                    if (ChangeObjectDetail(_KeyUsage, value) == true)
                        SetChanged("KeyUsage", _KeyUsage, value);

                    _KeyUsage = value;
                }
            }
        }

        /// <summary>
        /// Selects which Settings entry the Setting property returns and supplies the number part
        /// of KeyVesion. The constructor sets it to 1, but InitProperty puts the field back to 0,
        /// which points Setting at Settings[0].
        /// </summary>
        private int _Version = 0;
        /// <summary>
        /// 현재 설정의 버전
        /// </summary>
        [Category("")]
        [Description("현재 설정의 버전")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public int Version
        {
            get { return _Version; }
            set
            {
                if (_Version != value)
                {
                    if (ChangeObjectDetail(_Version, value) == true)
                        SetChanged("Version", _Version, value);

                    _Version = value;
                }
            }
        }

        /// <summary>
        /// Ordered by ascending version number and may be empty, in which case both Setting and
        /// GetSetting return null.
        /// </summary>
        private SortedList<int, KeySetting> _Settings = new SortedList<int, KeySetting>();
        /// <summary>
        /// 전체 버전에 대한 구조체를 가짐. 이곳에서 원하는 버전을 찾아서 사용.
        /// </summary>
        [Category("")]
        [Description("전체 버전에 대한 구조체를 가짐. 이곳에서 원하는 버전을 찾아서 사용.")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(200, IsRequired = true)]
        public SortedList<int, KeySetting> Settings
        {
            get { return _Settings; }
            set
            {
                // This is a reference comparison, so adding or removing versions in the current
                // SortedList bypasses change tracking.
                if (_Settings != value)
                {
                    if (ChangeObjectDetail(_Settings, value) == true)
                        SetChanged("Settings", _Settings, value);

                    _Settings = value;
                }
            }
        }

        private bool _isSettingBaseData = false;
        /// <summary>
        /// 설정 종류 데이터 여부
        /// </summary>
        [Category("")]
        [Description("설정 종류 데이터 여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(250, IsRequired = true)]
        public bool isSettingBaseData
        {
            get { return _isSettingBaseData; }
            set
            {
                if (_isSettingBaseData != value)
                {
                    if (ChangeObjectDetail(_isSettingBaseData, value) == true)
                        SetChanged("isSettingBaseData", _isSettingBaseData, value);

                    _isSettingBaseData = value;
                }
            }
        }

        /// <summary>
        /// SetNo is unsigned and defaults to 0.
        /// </summary>
        private uint _SetNo = 0;
        /// <summary>
        /// 전체를 세트로 구분지을수 있는 번호
        /// </summary>
        [Category("")]
        [Description("전체를 세트로 구분지을수 있는 번호")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(300, IsRequired = true)]
        public uint SetNo
        {
            get { return _SetNo; }
            set
            {
                if (_SetNo != value)
                {
                    if (ChangeObjectDetail(_SetNo, value) == true)
                        SetChanged("SetNo", _SetNo, value);

                    _SetNo = value;
                }
            }
        }

        /// <summary>
        /// The name string passed to SetChanged is written out by hand, so renaming the property
        /// means updating that string too.
        /// </summary>
        private int _SystmFlagKey = 0;
        /// <summary>
        /// SystemFlag 번호
        /// </summary>
        [Category("")]
        [Description("SystemFlag 번호")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(400, IsRequired = true)]
        public int SystmFlagKey
        {
            get { return _SystmFlagKey; }
            set
            {
                if (_SystmFlagKey != value)
                {
                    if (ChangeObjectDetail(_SystmFlagKey, value) == true)
                        SetChanged("SystmFlagKey", _SystmFlagKey, value);

                    _SystmFlagKey = value;
                }
            }
        }

        /// <summary>
        /// Deletion is only a flag on this object; its keys and Settings stay as they are.
        /// </summary>
        private bool _isDelete = false;
        /// <summary>
        /// 삭제된 키인지 여부 : true=>삭제
        /// </summary>
        [Category("")]
        [Description("삭제된 키인지 여부 : true=>삭제")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(500, IsRequired = true)]
        public bool isDelete
        {
            get { return _isDelete; }
            set
            {
                if (_isDelete != value)
                {
                    if (ChangeObjectDetail(_isDelete, value) == true)
                        SetChanged("isDelete", _isDelete, value);

                    _isDelete = value;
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
            // Every persisted field is reset without going through a setter, and ClearChanged then
            // drops earlier records. _Settings gets a new empty list instead of clearing the old
            // one, so any other holder of the previous list keeps its contents. ALL_KEYINFO is not
            // reset.
            _RootKey = "";
            _UKey = "";
            _MakerKey = null;
            _DisplayKey = "";
            _Classify1 = "";
            _Classify2 = "";
            _KeyUsage = "";
            // Version returns to 0 here, not to the 1 the constructor assigns.
            _Version = 0;
            _Settings = new SortedList<int, KeySetting>();
            _isSettingBaseData = false;
            _SetNo = 0;
            _SystmFlagKey = 0;
            _isDelete = false;
            ClearChanged();
        }

        #endregion
        #region INIT

        /// <summary>
        /// 기본 생성자 재정의
        /// </summary>
        public KeyInfo()
        {
            //StructID는 데이터에 따른 고유값이므로 Base는 지우고 새로 만들어 주어야 합니다.
            StructID = 190;
            //PacketID는 제품 고유이므로 Base Object에서 설정됩니다.
            ProductID = "iasm";
            // StructID 190 and these strings are fixed for the type.
            StructVariable = "KeyInfo";
            StructName = "Point Key 정보";
            StructDescription = "포인트의 설정 정보(키 정보)";
            // This assignment goes through this class's own Version setter, so it reaches
            // ChangeObjectDetail like any later edit would.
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
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(KeyInfo));

            return;
        }

        /// <summary>
        /// 코드 기반의 속성 정보를 가져온다.
        /// </summary>        
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // A linear scan of AllProperty, which MakeProperty fills from
            // SystemCOMMCODEINFO.GetPropertyInfo. Names are compared after ToTrimLower is applied
            // to both sides, and the first match wins.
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
            // Returns only the matched entry's Unit, or an empty string when no field matches, so
            // an entry whose Unit is empty gives the same result.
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
