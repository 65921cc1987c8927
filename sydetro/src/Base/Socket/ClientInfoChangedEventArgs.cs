/*
 * Plain data holders for the socket client and server layer. They cover event payloads for client
 * changes, connecting, disconnecting, receiving and security steps, the server and protocol
 * settings, running counters, and the per-client record ClientSocketInfo. Almost all state is
 * public fields with defaults, filled in by whoever raises the event or runs the server.
 * ClientSocketInfo derives DBUserID whenever a non-empty ClientID is assigned through its
 * property. Fields holding sockets, controls, list items, data rows, handlers and tasks carry
 * XmlIgnore, so XmlSerializer output keeps only the plain values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    public class ClientInfoChangedEventArgs : EventArgs
    {
        public ClientChangeFlag Flag;
        public ClientSocketInfo ClientInfo;
        public ClientRemoveTypeFlag RemovedFLAG;
        /// <summary>
        /// Holds -1 when the parameterless constructor is used; the four-argument constructor
        /// overwrites it with the given error number.
        /// </summary>
        public int SocketErrNo = -1;

        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this WinForms control, which is not a plain
        /// serializable value; the field stays null unless a caller sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Control LinkControl = null;
        public ClientInfoChangedEventArgs()
        {
        }
        /// <summary>
        /// Copies all four arguments into the public fields; LinkControl is not touched and stays
        /// null.
        /// </summary>
        public ClientInfoChangedEventArgs(ClientChangeFlag m_Flag, ClientSocketInfo info, ClientRemoveTypeFlag m_RemovedFLAG, int m_SocketErrNo)
        {
            Flag = m_Flag;
            ClientInfo = info;
            RemovedFLAG = m_RemovedFLAG;
            SocketErrNo = m_SocketErrNo;
        }
    }
    public class SocketServerConfig
    {
        /// <summary>
        /// Empty by default; nothing in this class fills it.
        /// </summary>
        public string ServerID = "";
        /// <summary>
        /// 연결이 끊어진 경우에 자동으로 서버로부터 응답을 받도록 할것인지 확인하는 옵션(8080, 8090)
        /// </summary>
        public bool UseKeepAlive = false;
        /// <summary>
        /// KeepAlive일 경우 요청되는 시간(초)을 지정(기본 60*3=3분)
        /// </summary>
        public int KeepAliveTime = 180;
        /// <summary>
        /// Keep-Alive 신호 요청시 몇 초동안 응답이 없으면 연결이 끊어졌다고 판단할 것인지를 지정하는 값(60)
        /// </summary>
        public int KeepAliveResponseTime = 60;
        /// <summary>
        /// Keep-Alive 요청시 몇 번 재요청을 시도 할 것 인가
        /// </summary>
        public int MaxKeepAliveRetry = 3;
        /// <summary>
        /// 윈도우 서비스인지 여부
        /// </summary>
        public bool ServerisService = false;
        /// <summary>
        /// 프로토콜 구분
        /// </summary>
        public List<PacketConfig> PacketConfig = new List<PacketConfig>();
        /// <summary>
        /// Attached-image settings: the Thumb flag starts false, the size at 500 by 500 and the
        /// quality at 100.
        /// </summary>
        public bool AttImage_Thumb = false;
        public int AttImage_Width = 500;
        public int AttImage_Height = 500;
        public int AttImage_Quality = 100;
        /// <summary>
        /// Folder the file server reads and writes for its clients; a path a client names is kept
        /// inside it.
        /// </summary>
        public string FileFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Starts as NoLink, so a new configuration is linked to nothing until a caller picks
        /// another SocketServerLink value.
        /// </summary>
        public SocketServerLink UseLink = SocketServerLink.NoLink;

        public SocketServerConfig()
        {
        }
    }


    /// <summary>
    /// 프로토콜 구분
    /// </summary>
    public class PacketConfig
    {
        /// <summary>
        /// Default product identifier when the parameterless constructor runs; the other two
        /// constructors replace it.
        /// </summary>
        public string ProductID = "FenbemexSw";
        public bool SVRhaveStartEnd = false;
        public bool SVRhaveCRC = false;
        public bool SVRBigEndian = false;
        public bool SVR2ByteLen = false;
        public bool useCompress = true;
        public bool useSecurity = true;
        public bool useReceiveThread = true;
        public bool useLogin = true;
        public bool useFirstSendProductID = true;
        /// <summary>
        /// Backing store for ClientPacketType; no constructor sets it, so every new PacketConfig
        /// starts at FENBEMEX.
        /// </summary>
        private SocketPacket m_ClientPacketType = SocketPacket.FENBEMEX;
        public PacketConfig()
        {
        }
        public PacketConfig(string m_ProductID)
        {
            ProductID = m_ProductID;
        }
        /// <summary>
        /// Sets every public flag from its matching argument; ClientPacketType is not a parameter
        /// and keeps its FENBEMEX default.
        /// </summary>
        public PacketConfig(string m_ProductID, bool m_SVRhaveStartEnd, bool m_SVRhaveCRC, bool m_SVRBigEndian, bool m_SVR2ByteLen, bool m_useCompress, bool m_useSecurity, bool m_useReceiveThread, bool m_useLogin, bool m_useFirstSendProductID)
        {
            ProductID = m_ProductID;
            SVRhaveStartEnd = m_SVRhaveStartEnd;
            SVRhaveCRC = m_SVRhaveCRC;
            SVRBigEndian = m_SVRBigEndian;
            SVR2ByteLen = m_SVR2ByteLen;
            useCompress = m_useCompress;
            useSecurity = m_useSecurity;
            useReceiveThread = m_useReceiveThread;
            useLogin = m_useLogin;
            useFirstSendProductID = m_useFirstSendProductID;
        }
        /// <summary>
        /// Packet format used for clients; defaults to FENBEMEX.
        /// </summary>
        public SocketPacket ClientPacketType
        {
            get { return m_ClientPacketType; }
            set { m_ClientPacketType = value; }
        }
    }
    /// <summary>
    /// 암호화 처리 Event
    /// </summary>
    public class SecurityWorkArgs : EventArgs
    {
        public PacketSecurityOrder Order;
        public byte[] Data;
        /// <summary>
        /// Null until a handler assigns it; the constructor sets only Order and Data.
        /// </summary>
        public byte[] Result = null;

        public SecurityWorkArgs(PacketSecurityOrder _Order, byte[] _Data)
        {
            Order = _Order;
            Data = _Data;
        }
    }


    /// <summary>
    /// 클라이언트 소켓 서버 정보
    /// </summary>
    /// 
    public class SocketServerData
    {
        /// <summary>
        /// Both ports have no initializer and read 0 until assigned.
        /// </summary>
        public int ListenPort;
        public int FileListenPort;
        /// <summary>
        /// 서버 시작되었는지 여부
        /// </summary>
        public bool isStarted = false;
        /// <summary>
        /// 삭제를 위해 표시해되는지 여부
        /// </summary>
        public bool isDelete = false;
        /// <summary>
        /// 시뮬레이트 모드인지 여부
        /// </summary>
        public bool isSimMode = false;
        /// <summary>
        /// 접속된 장비 정보
        /// </summary>
        public List<ClientSocketInfo> Clients = new List<ClientSocketInfo>();
        /// <summary>
        /// 접속 상태
        /// </summary>
        public ServerSocketStatus Status = new ServerSocketStatus();
        /// <summary>
        /// File-port counters, held in their own object apart from Status.
        /// </summary>
        public ServerSocketFileStatus FileStatus = new ServerSocketFileStatus();
        /// <summary>
        /// Lock 
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object ClientLock = new object();
    }
    /// <summary>
    /// 서버 접속 상태 
    /// </summary>
    public class ServerSocketStatus
    {
        /// <summary>
        /// These counters start at zero as int defaults; nothing in this class changes them.
        /// </summary>
        public int ListenSocket;
        public int CreateSocket;
        public int KillSocket;
        public int ToClientCount;
        public int FromClientCount;
        public int FromClientPacketErrorCount;

        public int TotalBeforeCount;
        public int RemainBeforeCount;
        public int ForceCloseBeforeCount;

        /// <summary>
        /// Starts at zero, the same value the counters without an initializer get as their int
        /// default.
        /// </summary>
        public int PcIDLETime = 0;
    }
    /// <summary>
    /// 서버 파일 접속 상태 
    /// </summary>
    public class ServerSocketFileStatus
    {
        public int ListenSocket;
        public int CreateSocket;
        public int KillSocket;
        public int ToClientCount;
        public int FromClientCount;
        public int ToClientErrorCount;
        public int FromClientErrorCount;
        public int UnKnownErrorCount;

        public int TotalBeforeCount;
        public int RemainBeforeCount;
        public int ForceCloseBeforeCount;
    }
    /// <summary>
    /// Serializable marks the type for runtime serialization; the XmlIgnore attributes on the
    /// members below govern only XmlSerializer.
    /// </summary>
    [Serializable()]
    public class ClientSocketInfo
    {
        public bool SocketReady;

        /// <summary>
        /// Receive buffer; the initializer leaves it null, but the constructor always replaces it
        /// with a new array of SOCKETDEFINE.MaxBuffer bytes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte[] m_byBuff = null;

        public string RndClientID = "";
        public string ProductID = "";
        /// <summary>
        /// Backing field for ClientID; writing through the ClientID property also refreshes
        /// DBUserID, which assigning this field directly would not.
        /// </summary>
        string _ClientID = "";

        /// <summary>
        /// Starts at a failure code, so the record reads as not authenticated until some code
        /// stores a success value.
        /// </summary>
        public AuthResultCode AuthResult = AuthResultCode.AUTH_NONE_FAIL;
        public string DBUserID = "";
        public string ClientIP = "";
        public string ClientIPExtern = "";
        public string ClientName = "";
        public string ClientNickName = "";
        public string ClientCompany = "";
        public string ClientSerial = "";
        public ComputerInfoData ClientPCInfo = new ComputerInfoData();
        public string ClientPCInfoStr = "";

        [System.Xml.Serialization.XmlIgnore]
        public DataRow ClientDataBase = null;
        public string ClientType = "";

        [System.Xml.Serialization.XmlIgnore]
        public ListViewItem lvITEM = null;

        public int ClientPort = 0;
        public int ServerPort = 0;

        /// <summary>
        /// ConnectionTime and LastCommTime each take DateTime.Now in local time at construction;
        /// they are two separate calls and can differ by a few ticks.
        /// </summary>
        public DateTime ConnectionTime = DateTime.Now;
        public DateTime LastCommTime = DateTime.Now;
        [System.Xml.Serialization.XmlIgnore]
        public System.Net.Sockets.Socket SOCKET = null;
        [System.Xml.Serialization.XmlIgnore]
        public CommHandler Manager = null;
        [System.Xml.Serialization.XmlIgnore]
        public Control LinkControl = null;
        /// <summary>
        /// Online by default; UserStatusForcedSet starts false beside it.
        /// </summary>
        public ClientUserStatus UserStatus = ClientUserStatus.Online;
        public bool UserStatusForcedSet = false;


        /// <summary>
        /// Built with a null constructor argument, as is MoreBytes below; XmlIgnore on both means
        /// an XML round trip drops them.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public HwCommList<NameValue> MoreData = new HwCommList<NameValue>(null);

        [System.Xml.Serialization.XmlIgnore]
        public HwCommList<NameBytes> MoreBytes = new HwCommList<NameBytes>(null);

        /// <summary>
        /// SortedList keeps its string keys sorted with the default comparer and throws
        /// ArgumentException when Add is given a key already present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SortedList<string, object> ClientData = new SortedList<string, object>();
        public ClientSocketInfo()
        {
            // Allocates a fresh buffer per instance, so no two clients share the same array.
            m_byBuff = new byte[SOCKETDEFINE.MaxBuffer];
        }
        public string ClientID
        {
            get { return _ClientID; }
            set
            {
                _ClientID = value;
                // Only a non-empty value refreshes DBUserID; setting "" clears _ClientID but
                // leaves the previous DBUserID in place. A null value passes this check and is
                // handed to GetAutoHomeSourceID.
                if (_ClientID != "")
                    DBUserID = iasm.Net.GetAutoHomeSourceID(_ClientID);
            }
        }
    }

    public class WaitResponseEvent
    {
        public ushort SendCode;
        /// <summary>
        /// Holds more than one code, unlike the single SendCode.
        /// </summary>
        public ushort[] ResponseCode;
        public int OperationNo;
        public PACKET ResponsePacket;
        public byte[] ResponseBytes;
        public ushort SendAddress;
        public SocketPacket PacketType = SocketPacket.FENBEMEX;
        /// <summary>
        /// Created unsignaled; an AutoResetEvent releases a single waiter per Set and then resets
        /// itself.
        /// </summary>
        public System.Threading.AutoResetEvent Event = new System.Threading.AutoResetEvent(false);
        public string LocalSaveFileName = "";
        public WaitResponseEvent()
        {
        }
    }
    public class WaitResponseResult
    {
        /// <summary>
        /// False until set; SendSuccess beside it has no initializer and also starts false.
        /// </summary>
        public bool isSuccess = false;
        public bool SendSuccess;
        public string ErrorMessage;
        public PACKET ResponsePacket;
        public DateTime SendTime;
        public DateTime ResponseTime;
        public TimeSpan Times;
        public int OperationNo;
        /// <summary>
        /// XmlIgnore keeps the Task out of XML output, as with CodeData below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Threading.Tasks.Task ReturnTask;
        [System.Xml.Serialization.XmlIgnore]
        public string[] CodeData;
        public byte[] SendByte = null;

        public WaitResponseResult()
        {
        }
    }
    public class BeforeConnectEventArgs : EventArgs
    {
        /// <summary>
		/// 생성자
        /// </summary>
        public BeforeConnectEventArgs()
        {
        }
    }

    public class ConnectedEventArgs : EventArgs
    {
        /// <summary>
		/// 인증 결과
        /// </summary>
        public ClintAuthResult resultAuth;

        /// <summary>
		/// 생성자
        /// </summary>
        public ConnectedEventArgs()
        {
        }

        /// <summary>
		/// 생성자
        /// </summary>
        /// <param name="m_resultAuth">인증결과</param>
        public ConnectedEventArgs(ClintAuthResult m_resultAuth)
        {
            resultAuth = m_resultAuth;
        }
    }
    /// <summary>
	/// 프로그램에 진행 상황을 표시할때 쓰는 이벤트 핸들러
    /// </summary>
    public class ConnectingEventArgs : EventArgs
    {
        /// <summary>
		/// 최초 이벤트 인지 아닌지
        /// </summary>
        public bool isFirstEvents;
        /// <summary>
		/// 메시지
        /// </summary>
        public string ConnectingMessage;

        /// <summary>
		/// 생성자
        /// </summary>
        public ConnectingEventArgs()
        {
        }

        /// <summary>
		/// 생성자
        /// </summary>
        /// <param name="m_ConnectingMessage">메시지</param>
        /// <param name="m_isFirstEvents">처음이벤트인지</param>
        public ConnectingEventArgs(string m_ConnectingMessage, bool m_isFirstEvents)
        {
            ConnectingMessage = m_ConnectingMessage;
            isFirstEvents = m_isFirstEvents;
        }
    }

    public class ConnectErrorEventArgs : EventArgs
    {
        public ConnectErrorCode Code;
        public string Message;
        public string DeveloperMessage;
        public ClintAuthResult resultAuth;
        public ComputerInfoData InUserData;
        public ConnectErrorEventArgs()
        {
        }

        public ConnectErrorEventArgs(ConnectErrorCode m_Code, string m_Message, string m_DevMessage, ClintAuthResult retAuth)
        {
            Code = m_Code;
            Message = m_Message;
            DeveloperMessage = m_DevMessage;
            resultAuth = retAuth;
            // Reads retAuth.InUserData, so retAuth must not be null here; the other fields are
            // plain copies.
            InUserData = retAuth.InUserData;
        }
    }

    /// <summary>
    /// 접속이 끊겼음
    /// </summary>
    public class DisConnectedEventArgs : EventArgs
    {
        /// <summary>
        /// 사유코드
        /// </summary>
        public DisConnectedCode Code;
        /// <summary>
        /// 사유메시지
        /// </summary>
        public string Message;

        /// <summary>
        /// Caption, Buttons and Icons share their defaults with the optional parameters of the
        /// second constructor: "INFORMATION", OK and Asterisk.
        /// </summary>
        public string Caption = "INFORMATION";
        public System.Windows.Forms.MessageBoxButtons Buttons = System.Windows.Forms.MessageBoxButtons.OK;
        public System.Windows.Forms.MessageBoxIcon Icons = System.Windows.Forms.MessageBoxIcon.Asterisk;
        /// <summary>
        /// 생성자
        /// </summary>
        public DisConnectedEventArgs()
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_Code"></param>
        /// <param name="m_Message"></param>
        public DisConnectedEventArgs(DisConnectedCode m_Code, string m_Message, string _Caption = "INFORMATION", System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Asterisk)
        {
            Code = m_Code;
            Message = m_Message;
            Caption = _Caption;
            Buttons = buttons;
            Icons = icon;
        }
    }

    /// <summary>
	/// 수신 이벤트 핸들러(데이터)
    /// </summary>
    public class OnReceiveClientEventArgs : EventArgs
    {
        /// <summary>
		/// 수신된 패킷
        /// </summary>
        public PACKET Packet = new PACKET();
        /// <summary>
        /// Null unless the receiver assigns it; neither constructor sets it or bb.
        /// </summary>
        public object SystemTransData = null;
        public Extension.ByteControl bb = null;
        /// <summary>
		/// 생성자
        /// </summary>
        public OnReceiveClientEventArgs()
        {
        }

        /// <summary>
		/// 생성자
        /// </summary>
        /// <param name="packet">수신된 패킷</param>
        public OnReceiveClientEventArgs(PACKET packet)
        {
            // Replaces the PACKET created by the field initializer with the caller's packet.
            Packet = packet;
        }
    }
}
