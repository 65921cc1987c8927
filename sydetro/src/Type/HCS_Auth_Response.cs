/*
 * Holds the answer to a login authentication request: a result code, messages for users and
 * developers, client PC information, a listen port, the client name, site and service keys, and
 * extra name/value and name/bytes lists. Each scalar setter stores a value that differs from the
 * current one, first passing old and new to SetChanged when ChangeObjectDetail allows.
 * InitProperty sets the result code back to AUTH_NONE_FAIL, nulls the strings, and rebuilds the
 * three lists as fresh HwCommList instances owned by this struct. Each list gets a PropertiChange
 * handler that logs in-place edits under the list's name, and ClearChanged runs last.
 */
using System;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable, ProtoContract]
    public class HCS_Auth_Response : HwCommStruct
    {

        public HCS_Auth_Response()
            : base()
        {
            // StructID 2310 differs from the request's 2300. ProductID is not redeclared in this
            // class, so the assignment goes to the inherited member.
            StructID = 2310;
            ProductID = "iasm";
            StructVariable = "HCS_Auth_Response";
            StructName = "HCS_Auth_Response";
            StructDescription = "로그인 인증 정보 결과 구조체 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;

        }              
        
        #region 각 요소 재정의
        /// <summary>
        /// AUTH_NONE_FAIL is both the declared default and the value InitProperty restores, so a
        /// response whose code was never set reads as this value.
        /// </summary>
        private sydetro.Base.Socket.AuthResultCode _ResultCode = sydetro.Base.Socket.AuthResultCode.AUTH_NONE_FAIL;
        private string _ResultMessage = null;
        private HwCommList<string> _ClientComInfo = null;
        /// <summary>
        /// The port is kept as a string, so no numeric range is checked here; the setter accepts
        /// any text, including null.
        /// </summary>
        private string _ListenPort = null;
        private string _ClientName = null;
        private string _SiteKey = null;
        private string _ServiceKey = null;
        private string _ResultDevMessage = null;
        private HwCommList<NameValue> _MoreData = null;
        private HwCommList<NameBytes> _MoreBytes = null;


        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"서버에서 보내온 인증 결과 여부(Enum)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public sydetro.Base.Socket.AuthResultCode ResultCode
        { 
            get { return _ResultCode; } 
            // An enum compares by value, so reassigning the current code logs nothing. A changed
            // code reaches SetChanged with the previous code as the old value.
            set { if (_ResultCode != value) { if (ChangeObjectDetail(_ResultCode, value)) SetChanged("ResultCode", _ResultCode, value); _ResultCode = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"서버에서 보내온 인증 결과 메세지.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public string ResultMessage
        { 
            get { return _ResultMessage; } 
            set { if (_ResultMessage != value) { if (ChangeObjectDetail(_ResultMessage, value)) SetChanged("ResultMessage", _ResultMessage, value); _ResultMessage = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"클라이언트 PC정보.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public HwCommList<string> ClientComInfo
        { 
            get { return _ClientComInfo; } 
            // A list given to this setter is stored as is and gets no PropertiChange handler from
            // this class. Only the lists built in InitProperty log their inner edits.
            set { if (_ClientComInfo != value) { if (ChangeObjectDetail(_ClientComInfo, value)) SetChanged("ClientComInfo", _ClientComInfo, value); _ClientComInfo = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"서버에서 인식되는 포트번호.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public string ListenPort
        { 
            get { return _ListenPort; } 
            set { if (_ListenPort != value) { if (ChangeObjectDetail(_ListenPort, value)) SetChanged("ListenPort", _ListenPort, value); _ListenPort = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"클라이언트의 이름 (서버에서 채워져서 넘어옴.ID에의해 관리되는 DB에서 Query)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public string ClientName
        { 
            get { return _ClientName; } 
            set { if (_ClientName != value) { if (ChangeObjectDetail(_ClientName, value)) SetChanged("ClientName", _ClientName, value); _ClientName = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"접속한 서버와 연결된 DB의 최상위 구분키.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public string SiteKey
        { 
            get { return _SiteKey; } 
            set { if (_SiteKey != value) { if (ChangeObjectDetail(_SiteKey, value)) SetChanged("SiteKey", _SiteKey, value); _SiteKey = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"같은 제품 OEM구분의 DB부분 서비스키 명칭. (OEMKEY)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public string ServiceKey
        { 
            get { return _ServiceKey; } 
            set { if (_ServiceKey != value) { if (ChangeObjectDetail(_ServiceKey, value)) SetChanged("ServiceKey", _ServiceKey, value); _ServiceKey = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"개발자가 식별 가능한 좀더 상세한 메세지.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public string ResultDevMessage
        { 
            get { return _ResultDevMessage; } 
            set { if (_ResultDevMessage != value) { if (ChangeObjectDetail(_ResultDevMessage, value)) SetChanged("ResultDevMessage", _ResultDevMessage, value); _ResultDevMessage = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"NameValue형식의 추가 정보(로그인하면서 서버가 접속하는 클리아언트에 제공)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public HwCommList<NameValue> MoreData
        { 
            get { return _MoreData; } 
            set { if (_MoreData != value) { if (ChangeObjectDetail(_MoreData, value)) SetChanged("MoreData", _MoreData, value); _MoreData = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"NameByte형식의 추가 정보(로그인하면서 서버가 접속하는 클리아언트에 제공)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(100, IsRequired = true)]
        public HwCommList<NameBytes> MoreBytes
        { 
            get { return _MoreBytes; } 
            set { if (_MoreBytes != value) { if (ChangeObjectDetail(_MoreBytes, value)) SetChanged("MoreBytes", _MoreBytes, value); _MoreBytes = value; } }
        }
        #endregion 각 요소 재정의

        public override void InitProperty()
        {
            // This is assigned directly, bypassing the setter, so the reset does not log a change
            // of result code.
            _ResultCode = sydetro.Base.Socket.AuthResultCode.AUTH_NONE_FAIL;
            _ResultMessage = null;
            // Passing this to the list, and handing the same list to SetChanged as both old and
            // new value, records an in-place edit under ClientComInfo rather than a swap of lists.
            _ClientComInfo = new HwCommList<string>(this);
            _ClientComInfo.PropertiChange = (ex) =>
            {
                // The field is read when the handler fires, so after the field is replaced the
                // handler reports the list the field then holds.
                SetChanged("ClientComInfo", _ClientComInfo, _ClientComInfo);
            };
            _ListenPort = null;
            _ClientName = null;
            _SiteKey = null;
            _ServiceKey = null;
            _ResultDevMessage = null;
            // MoreData and MoreBytes get the same wiring, each logging under its own property
            // name.
            _MoreData = new HwCommList<NameValue>(this);
            _MoreData.PropertiChange = (ex) =>
            {
                SetChanged("MoreData", _MoreData, _MoreData);
            };
            _MoreBytes = new HwCommList<NameBytes>(this);
            _MoreBytes.PropertiChange = (ex) =>
            {
                SetChanged("MoreBytes", _MoreBytes, _MoreBytes);
            };

            // This comes after every field and handler is in place, so it acts on the fully reset
            // struct.
            ClearChanged();
        }

     
        
        protected override void MakeProperty()
        {
            // This fills AllProperty from the metadata of this response type. Both lookups below
            // read AllProperty.Count and throw NullReferenceException if it is still null.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(HCS_Auth_Response));
        }
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // The argument and each entry's Field both go through ToTrimLower before comparison.
            // The scan returns the first equal entry, or null after checking every one.
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i];
            }
            return null;
        }

        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int i = 0; i < AllProperty.Count; i++)
            {
                if (AllProperty[i].Field.ToTrimLower() == propertyName) return AllProperty[i].Unit;
            }
            // An unmatched name yields an empty string, so callers can't tell it apart from an
            // entry whose Unit is itself empty.
            return "";
        }
    }
}
