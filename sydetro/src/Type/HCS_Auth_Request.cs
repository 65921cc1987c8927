/*
 * Describes a login authentication request: product and client identifiers, password, PC
 * information, company, serial, an external IP, a reconnect flag, and two open-ended lists of
 * extra name/value and name/bytes data. Scalars use a guarded setter that passes the old and new
 * value to SetChanged before storing. InitProperty nulls the strings but gives each of the three
 * lists a fresh HwCommList owned by this struct, with a PropertiChange handler so that edits
 * inside a list are logged under the list's property name. It then calls ClearChanged.
 * MakeProperty and the two lookup methods serve property metadata.
 */
using System;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable, ProtoContract]
    public class HCS_Auth_Request : HwCommStruct
    {

        public HCS_Auth_Request()
            : base()
        {
            // Inside this class the name ProductID binds to the property declared below. This
            // assignment therefore runs that setter and stores the value in _ProductID, which is
            // serialized as tag 10.
            StructID = 2300;
            ProductID = "iasm";
            StructVariable = "HCS_Auth_Request";
            StructName = "HCS_Auth_Request";
            StructDescription = "로그인 인증 정보 요청 구조체 입니다.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;

        }              
        
        #region 각 요소 재정의
        /// <summary>
        /// Every reference field starts null here, lists included. Only InitProperty gives the
        /// lists instances, so a list property reads null until InitProperty has run or a list has
        /// been assigned.
        /// </summary>
        private string _ProductID = null;
        private string _ClientID = null;
        private string _ClientPass = null;
        private HwCommList<string> _ClientComInfo = null;
        private string _ClientCompany = null;
        private string _ClientSerial = null;
        private bool _DirectReconnect = false;
        private string _ClientExternIP = null;
        private HwCommList<NameValue> _MoreData = null;
        private HwCommList<NameBytes> _MoreBytes = null;


        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"같은 서버에 여러 제품이 접속할수 있게 하는 구분 ID")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string ProductID
        { 
            get { return _ProductID; } 
            // The string != operator compares contents, so assigning an equal string held in a
            // different instance records nothing.
            set { if (_ProductID != value) { if (ChangeObjectDetail(_ProductID, value)) SetChanged("ProductID", _ProductID, value); _ProductID = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"사용자ID")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public string ClientID
        { 
            get { return _ClientID; } 
            set { if (_ClientID != value) { if (ChangeObjectDetail(_ClientID, value)) SetChanged("ClientID", _ClientID, value); _ClientID = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"접속에 필요한 암호 입니다. 대소문자는 구분되지 않습니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public string ClientPass
        { 
            get { return _ClientPass; } 
            set { if (_ClientPass != value) { if (ChangeObjectDetail(_ClientPass, value)) SetChanged("ClientPass", _ClientPass, value); _ClientPass = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"접속자 PC의 정보를 설정합니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public HwCommList<string> ClientComInfo
        { 
            get { return _ClientComInfo; } 
            // A list assigned through this setter is stored as given, and no PropertiChange
            // handler is attached here. Only lists created in InitProperty report their inner
            // edits.
            set { if (_ClientComInfo != value) { if (ChangeObjectDetail(_ClientComInfo, value)) SetChanged("ClientComInfo", _ClientComInfo, value); _ClientComInfo = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"서버에서 표시되는 접속자의 회사 정보.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public string ClientCompany
        { 
            get { return _ClientCompany; } 
            set { if (_ClientCompany != value) { if (ChangeObjectDetail(_ClientCompany, value)) SetChanged("ClientCompany", _ClientCompany, value); _ClientCompany = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"시리얼 번호를 서버에 전송하여 제품 관리 정보로 사용.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(60, IsRequired = true)]
        public string ClientSerial
        { 
            get { return _ClientSerial; } 
            set { if (_ClientSerial != value) { if (ChangeObjectDetail(_ClientSerial, value)) SetChanged("ClientSerial", _ClientSerial, value); _ClientSerial = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"기존에 접속이 유지되는 경우 강제로 끊고 다시 접속할지 여부(메세지로 묻지 않음)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(70, IsRequired = true)]
        public bool DirectReconnect
        { 
            get { return _DirectReconnect; } 
            set { if (_DirectReconnect != value) { if (ChangeObjectDetail(_DirectReconnect, value)) SetChanged("DirectReconnect", _DirectReconnect, value); _DirectReconnect = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"외부에서 접근되는 ClientPC의 IP. Direct가 아닌경우 공유기의 IP가 설정됩니다.")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(80, IsRequired = true)]
        public string ClientExternIP
        { 
            get { return _ClientExternIP; } 
            set { if (_ClientExternIP != value) { if (ChangeObjectDetail(_ClientExternIP, value)) SetChanged("ClientExternIP", _ClientExternIP, value); _ClientExternIP = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"NameValue형식의 추가 정보(로그인하면서 서버에 제공)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(90, IsRequired = true)]
        public HwCommList<NameValue> MoreData
        { 
            get { return _MoreData; } 
            set { if (_MoreData != value) { if (ChangeObjectDetail(_MoreData, value)) SetChanged("MoreData", _MoreData, value); _MoreData = value; } }
        }

        [System.ComponentModel.Category(@"")]
        [System.ComponentModel.Description(@"NameByte형식의 추가 정보(로그인하면서 서버에 제공)")]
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
            // Fields are written directly, so resetting them logs no change through the setters.
            _ProductID = null;
            _ClientID = null;
            _ClientPass = null;
            // The list receives this struct as its constructor argument. Its handler passes the
            // same list as both old and new value, so SetChanged sees an in-place edit under the
            // name ClientComInfo rather than a replacement.
            _ClientComInfo = new HwCommList<string>(this);
            _ClientComInfo.PropertiChange = (ex) =>
            {
                // The lambda reads the field when it fires, not when it was created. If the field
                // has since been replaced, it reports whatever list the field holds at that
                // moment.
                SetChanged("ClientComInfo", _ClientComInfo, _ClientComInfo);
            };
            _ClientCompany = null;
            _ClientSerial = null;
            _DirectReconnect = false;
            _ClientExternIP = null;
            // This uses the same wiring as ClientComInfo: a fresh owned list whose edits are
            // logged under MoreData. MoreBytes below repeats the pattern.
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

            // This runs last, after the lists and their handlers exist, so it acts on the fully
            // reset struct.
            ClearChanged();
        }

     
        
        protected override void MakeProperty()
        {
            // AllProperty is built from this type's property info. The lookups below read it and
            // fail on AllProperty.Count if it is still null.
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(HCS_Auth_Request));
        }
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            // This is a linear scan comparing the ToTrimLower forms of the argument and each
            // Field; the first match wins, and the result is null if none matches.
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
            // No match yields an empty string, not null.
            return "";
        }
    }
}
