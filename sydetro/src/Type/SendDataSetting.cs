/*
 * Holds the settings for one sending target: identity fields (HashCode, SendID, Display), a
 * TransferType choice, dead-band settings, a list of product IDs, connection fields for a client
 * endpoint and for FTP, a path, and a flag. Each property is serialized by protobuf-net under its
 * own tag, 10 through 180 in steps of 10. Each setter skips equal values; otherwise
 * ChangeObjectDetail decides whether SetChanged logs the old and new values before the field is
 * written. InitProperty resets every field, creates RT_Product as an HwCommList bound to this
 * object, and wires the list's PropertiChange so that edits inside the list are logged.
 * MakeProperty builds AllProperty, which the two lookup methods search by normalized field name.
 */
namespace sydetro.Type {
    using System;
    using System.Collections.Generic;


    [Serializable]
    [ProtoBuf.ProtoContract]
    public class SendDataSetting : HwCommStruct
    {
        #region Property
	/// <summary>
	/// Tag 10. The value is generated by the constructor rather than entered by a user, and
	/// InitProperty sets it back to null.
	/// </summary>
	[System.ComponentModel.Category("자동생성"), System.ComponentModel.Description(""), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(10, IsRequired = true)]
        public string HashCode
        {
            get { return _HashCode; }
            set
            {
                // A string comparison here is by value. The old value is passed to SetChanged
                // before the field is overwritten, so swapping the order would log the new value
                // as both old and new.
                if (_HashCode != value)
                {
                    if (ChangeObjectDetail(_HashCode, value))
                        SetChanged("HashCode", _HashCode, value);
                    _HashCode = value;
                }
            }
        }
	private string _HashCode = null;

	/// <summary>
	/// SendID is a separate string from HashCode. Nothing in this class generates or checks it.
	/// </summary>
	[System.ComponentModel.Category("기본설정"), System.ComponentModel.Description("데드밴드 전송 설정 아이디"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(20, IsRequired = true)]
        public string SendID
        {
            get { return _SendID; }
            set
            {
                if (_SendID != value)
                {
                    if (ChangeObjectDetail(_SendID, value))
                        SetChanged("SendID", _SendID, value);
                    _SendID = value;
                }
            }
        }
	private string _SendID = null;

	[System.ComponentModel.Category("기본설정"), System.ComponentModel.Description("데드밴드 표시명"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(30, IsRequired = true)]
        public string Display
        {
            get { return _Display; }
            set
            {
                if (_Display != value)
                {
                    if (ChangeObjectDetail(_Display, value))
                        SetChanged("Display", _Display, value);
                    _Display = value;
                }
            }
        }
	private string _Display = null;

	/// <summary>
	/// UseSend picks one TransferType value. Enum != compares the underlying values, so setting the
	/// same member again does nothing.
	/// </summary>
	[System.ComponentModel.Category("기본설정"), System.ComponentModel.Description("저장여부 선텍 ( 미전송, Tcp/IP Socket Server, UDP Socket, TCP Client, UDT Client, 파일전"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(40, IsRequired = true)]
        public TransferType UseSend
        {
            get { return _UseSend; }
            set
            {
                if (_UseSend != value)
                {
                    if (ChangeObjectDetail(_UseSend, value))
                        SetChanged("UseSend", _UseSend, value);
                    _UseSend = value;
                }
            }
        }
	/// <summary>
	/// NoTransfer is both the initializer value and the value InitProperty restores. A new object
	/// and a reset object therefore agree on it.
	/// </summary>
	private TransferType _UseSend = TransferType.NoTransfer;

	[System.ComponentModel.Category("DeadBand"), System.ComponentModel.Description("false면 무조건 저장, true면 조건 체크가 모두 True이면 저장"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(50, IsRequired = true)]
        public bool UseDeadBand
        {
            get { return _UseDeadBand; }
            set
            {
                if (_UseDeadBand != value)
                {
                    if (ChangeObjectDetail(_UseDeadBand, value))
                        SetChanged("UseDeadBand", _UseDeadBand, value);
                    _UseDeadBand = value;
                }
            }
        }
	private bool _UseDeadBand = false;

	/// <summary>
	/// A reference comparison on List&lt;T&gt;. Changing entries inside the current list is not
	/// logged here, unlike RT_Product, which has a callback for inner edits.
	/// </summary>
	[System.ComponentModel.Category("DeadBand"), System.ComponentModel.Description("데드밴드 다중 개수로  List<DeadBandSetting>"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(60, IsRequired = true)]
        public List<DeadBandSetting> AllBands
        {
            get { return _AllBands; }
            set
            {
                if (_AllBands != value)
                {
                    if (ChangeObjectDetail(_AllBands, value))
                        SetChanged("AllBands", _AllBands, value);
                    _AllBands = value;
                }
            }
        }
	private List<DeadBandSetting> _AllBands = new List<DeadBandSetting>();

	/// <summary>
	/// RT_Product uses HwCommList&lt;string&gt; rather than List&lt;T&gt;. That type lets
	/// InitProperty attach a PropertiChange callback, so edits inside the list are logged.
	/// </summary>
	[System.ComponentModel.Category("TCP_Server"), System.ComponentModel.Description("수신형일때 제품 아이디"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(70, IsRequired = true)]
        public HwCommList<string> RT_Product
        {
            get { return _RT_Product; }
            set
            {
                // A list assigned through this setter has no PropertiChange callback attached
                // here. Only the instance created in InitProperty reports its own edits through
                // SetChanged.
                if (_RT_Product != value)
                {
                    if (ChangeObjectDetail(_RT_Product, value))
                        SetChanged("RT_Product", _RT_Product, value);
                    _RT_Product = value;
                }
            }
        }
	/// <summary>
	/// Starts as null. Only InitProperty creates the list, so RT_Product stays null until
	/// InitProperty runs or a list is assigned.
	/// </summary>
	private HwCommList<string> _RT_Product = null;

	[System.ComponentModel.Category("TCP_Client"), System.ComponentModel.Description("데드밴드 서버 주소"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(80, IsRequired = true)]
        public string ST_ServerAddr
        {
            get { return _ST_ServerAddr; }
            set
            {
                if (_ST_ServerAddr != value)
                {
                    if (ChangeObjectDetail(_ST_ServerAddr, value))
                        SetChanged("ST_ServerAddr", _ST_ServerAddr, value);
                    _ST_ServerAddr = value;
                }
            }
        }
	private string _ST_ServerAddr = null;

	/// <summary>
	/// An int port compared by value. It starts at 0, so assigning 0 to a fresh object logs
	/// nothing. No range check is made on the value.
	/// </summary>
	[System.ComponentModel.Category("TCP_Client"), System.ComponentModel.Description("데드밴드 서버 포트"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(90, IsRequired = true)]
        public int ST_ServerPort
        {
            get { return _ST_ServerPort; }
            set
            {
                if (_ST_ServerPort != value)
                {
                    if (ChangeObjectDetail(_ST_ServerPort, value))
                        SetChanged("ST_ServerPort", _ST_ServerPort, value);
                    _ST_ServerPort = value;
                }
            }
        }
	private int _ST_ServerPort = 0;

	/// <summary>
	/// ST_ProductID is a single string, separate from the RT_Product list. The two are never
	/// compared or synchronized here.
	/// </summary>
	[System.ComponentModel.Category("TCP_Client"), System.ComponentModel.Description("데브밴드 제품 구분"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(100, IsRequired = true)]
        public string ST_ProductID
        {
            get { return _ST_ProductID; }
            set
            {
                if (_ST_ProductID != value)
                {
                    if (ChangeObjectDetail(_ST_ProductID, value))
                        SetChanged("ST_ProductID", _ST_ProductID, value);
                    _ST_ProductID = value;
                }
            }
        }
	private string _ST_ProductID = null;

	[System.ComponentModel.Category("TCP_Client"), System.ComponentModel.Description("데드밴드 계정"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(110, IsRequired = true)]
        public string ST_ClientID
        {
            get { return _ST_ClientID; }
            set
            {
                if (_ST_ClientID != value)
                {
                    if (ChangeObjectDetail(_ST_ClientID, value))
                        SetChanged("ST_ClientID", _ST_ClientID, value);
                    _ST_ClientID = value;
                }
            }
        }
	private string _ST_ClientID = null;

	[System.ComponentModel.Category("TCP_Client"), System.ComponentModel.Description("데드밴드 암호"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(120, IsRequired = true)]
        public string ST_ClientPW
        {
            get { return _ST_ClientPW; }
            set
            {
                if (_ST_ClientPW != value)
                {
                    if (ChangeObjectDetail(_ST_ClientPW, value))
                        SetChanged("ST_ClientPW", _ST_ClientPW, value);
                    _ST_ClientPW = value;
                }
            }
        }
	private string _ST_ClientPW = null;

	[System.ComponentModel.Category("FTP"), System.ComponentModel.Description("데드밴드 FTP 주소"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(130, IsRequired = true)]
        public string FTP_Address
        {
            get { return _FTP_Address; }
            set
            {
                if (_FTP_Address != value)
                {
                    if (ChangeObjectDetail(_FTP_Address, value))
                        SetChanged("FTP_Address", _FTP_Address, value);
                    _FTP_Address = value;
                }
            }
        }
	private string _FTP_Address = null;

	/// <summary>
	/// The same value-compared int as ST_ServerPort, defaulting to 0 and restored to 0 by
	/// InitProperty.
	/// </summary>
	[System.ComponentModel.Category("FTP"), System.ComponentModel.Description("데드밴드  FTP 포트 번호"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(140, IsRequired = true)]
        public int FTP_Port
        {
            get { return _FTP_Port; }
            set
            {
                if (_FTP_Port != value)
                {
                    if (ChangeObjectDetail(_FTP_Port, value))
                        SetChanged("FTP_Port", _FTP_Port, value);
                    _FTP_Port = value;
                }
            }
        }
	private int _FTP_Port = 0;

	[System.ComponentModel.Category("FTP"), System.ComponentModel.Description("데드밴드 FTP 아이디"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(150, IsRequired = true)]
        public string FTP_ID
        {
            get { return _FTP_ID; }
            set
            {
                if (_FTP_ID != value)
                {
                    if (ChangeObjectDetail(_FTP_ID, value))
                        SetChanged("FTP_ID", _FTP_ID, value);
                    _FTP_ID = value;
                }
            }
        }
	private string _FTP_ID = null;

	[System.ComponentModel.Category("FTP"), System.ComponentModel.Description("데드밴드 FTP 비밀번호"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(160, IsRequired = true)]
        public string FTP_PW
        {
            get { return _FTP_PW; }
            set
            {
                if (_FTP_PW != value)
                {
                    if (ChangeObjectDetail(_FTP_PW, value))
                        SetChanged("FTP_PW", _FTP_PW, value);
                    _FTP_PW = value;
                }
            }
        }
	private string _FTP_PW = null;

	/// <summary>
	/// SavePath is stored as given; the setter does no path validation or normalization.
	/// </summary>
	[System.ComponentModel.Category("기타"), System.ComponentModel.Description("데드밴드 저장 경로"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(170, IsRequired = true)]
        public string SavePath
        {
            get { return _SavePath; }
            set
            {
                if (_SavePath != value)
                {
                    if (ChangeObjectDetail(_SavePath, value))
                        SetChanged("SavePath", _SavePath, value);
                    _SavePath = value;
                }
            }
        }
	private string _SavePath = null;

	/// <summary>
	/// Tag 180 is the last tag. A new property should take a higher tag rather than one already
	/// used, so older serialized data still maps correctly.
	/// </summary>
	[System.ComponentModel.Category("기타"), System.ComponentModel.Description("로컬서버와 메인서버간 Client 설정인지 여부(로컬서버에서 유일함)"), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(180, IsRequired = true)]
        public bool isLocalToMainConnect
        {
            get { return _isLocalToMainConnect; }
            set
            {
                if (_isLocalToMainConnect != value)
                {
                    if (ChangeObjectDetail(_isLocalToMainConnect, value))
                        SetChanged("isLocalToMainConnect", _isLocalToMainConnect, value);
                    _isLocalToMainConnect = value;
                }
            }
        }
	private bool _isLocalToMainConnect = false;

        #endregion Property

        /// <summary>
        /// StructID 70 is what distinguishes this type from SaveDataSetting, because StructName and
        /// StructDescription carry the same text in both constructors.
        /// </summary>
        public SendDataSetting()
        {
            StructID = 70;
            ProductID = "iasm";
            StructVariable = "SendDataSetting";
            StructName = "데이터 저장 세트";
            StructDescription = "저장(또는 통신)에 대한 설정을 갖는 클래스. 저장(Active)여부와 DeadBand 사용여부, 종류를 설정합니다.";
            Version = 1;
            // Goes through the HashCode setter, so the change from null to the generated value
            // passes through ChangeObjectDetail and may be logged.
            HashCode = iasm.Convert.MakeSerialNoString(30, true, false, false);
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Writes the fields directly, so none of these assignments is logged. The only logging
        /// hook is the RT_Product callback, and nothing triggers it during the reset.
        /// </summary>
        public override void InitProperty()
        {
	_HashCode = null;
	_SendID = null;
	_Display = null;
	_UseSend = TransferType.NoTransfer;
	_UseDeadBand = false;
	_AllBands = new List<DeadBandSetting>();
	// Passing this ties the new list to its owning settings object. A fresh instance replaces any
	// earlier list, and the earlier list's callback is not removed here.
	_RT_Product = new HwCommList<string>(this);
	// The callback ignores its argument and calls SetChanged with the same list as both old and
	// new value. A change inside the list is therefore logged under the name RT_Product, with no
	// before/after difference in the values passed.
	_RT_Product.PropertiChange = (ex) => { SetChanged("RT_Product", _RT_Product, _RT_Product);};
	_ST_ServerAddr = null;
	_ST_ServerPort = 0;
	_ST_ProductID = null;
	_ST_ClientID = null;
	_ST_ClientPW = null;
	_FTP_Address = null;
	_FTP_Port = 0;
	_FTP_ID = null;
	_FTP_PW = null;
	_SavePath = null;
	_isLocalToMainConnect = false;
            // Clears whatever was logged before the reset, including any entries from the
            // constructor's HashCode assignment. After this call, the object counts as unchanged.
            ClearChanged();
        }

        /// <summary>
        /// AllProperty is built from typeof(SendDataSetting), so it reflects this type's members
        /// rather than another settings type's.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(SendDataSetting));
        }

        /// <summary>
        /// Compares the ToTrimLower forms of the argument and each Field in list order. The first
        /// match is returned, and null is returned when none matches.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a];
            }
            return null;
        }

        /// <summary>
        /// Uses the same scan as GetPropertyInfo but returns the Unit. An unknown name gives ""
        /// rather than null.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a].Unit;
            }
            return "";
        }

	}
}
