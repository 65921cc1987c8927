/*
 * Plain data holders for the socket layer. SocketData keeps one client connection's address,
 * identity, status and authentication result, along with wait handles that other threads block on.
 * The other classes carry the outcome of a packet send or of a Modbus read or write. None of them
 * hold logic beyond default values, and their wait handles start unsignaled and are kept out of
 * XML serialization.
 */
using System;
using System.Threading;
using sydetro.Type;
using System.Net.Sockets;
using BitMiracle.LibTiff.Classic;
using System.Windows.Forms;
using sydetro.Base.Extension;
using System.Net.NetworkInformation;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace sydetro.Base.Socket
{
    public class SocketData
    {
        public string ServerAddress;
        public string ServerIP;
        public string ExternIP;
        public int ServerPort;
        public int ServerFileListenPort;
        public int ConnectedPortServer;
        public int ConnectedPortClient;

        public bool isConnected = false;
        public string ProductID;
        public string ClientID;
        public string DBUserID;
        public string ClientName;
        public string ClientCompany;
        public string ClientSerial;
        public string Pass;
        public string PcInfo;

        public bool isClientSystemReady = false;
        /// <summary>
        /// XmlIgnore keeps the wait handle out of XML serialization. On deserialization the field
        /// initializer creates a fresh, unsignaled event instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Threading.AutoResetEvent ClientSystemReady = new System.Threading.AutoResetEvent(false);

        public ClientUserStatus UserStatus = ClientUserStatus.Online;
        public bool UserStatusForcedSet = false;

        public bool isConnectting = false;
        public bool isDelete = false;
        public int PcIDLETime = 0;

        public ClintAuthResult AuthResult = new ClintAuthResult();

        /// <summary>
        /// Both handles start unsignaled and reset automatically, so each Set releases a single
        /// waiter and then closes again. A thread that waits before Set is called blocks until it
        /// happens.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Threading.AutoResetEvent WAIT_Connect = new System.Threading.AutoResetEvent(false);
        [System.Xml.Serialization.XmlIgnore]
        public System.Threading.AutoResetEvent WAIT_DisConnect = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// The null is cast to HwCommStruct so the compiler picks the constructor overload that
        /// takes that type. The list is created with no such struct attached.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public HwCommList<NameValue> MoreData = new HwCommList<NameValue>((HwCommStruct)null);
        [System.Xml.Serialization.XmlIgnore]
        public HwCommList<NameBytes> MoreBytes = new HwCommList<NameBytes>((HwCommStruct)null);

        public bool isSimMode = false;

        public bool isDirectReconnect = false;

        public SocketDebugConfig DebugConfig = new SocketDebugConfig();

        /// <summary>
        /// Presets a failure code and an empty message. Code that reads AuthResult before any
        /// authentication then sees a failure instead of a default enum value and a null string.
        /// </summary>
        public SocketData()
        {
            AuthResult.ResultCode = AuthResultCode.AUTH_NONE_FAIL;
            AuthResult.Message = "";
        }
    }


    /// <summary>
    /// 디버그 창(FrmDebugSocketClient)의 표시 설정
    /// </summary>
    public class SocketDebugConfig
    {
        public bool DebugFileRequestProcess = true;
    }

    public class PacketSendResult
    {
        public ushort Code;
        public bool SendSuccess;
        public byte[] SendByte = null;
        public bool Success = false;
        public PACKET Packet = new PACKET();
        public string ErrorMessage = "";
        public ClientSocketInfo ClientInfo = null;
    }

    public class ModbusReadResult
    {
        public ushort Adress;
        public ushort DataLength;
        public bool isSuccess;
        public string ErrorCode;
        public string ErrorMessage;
        public DateTime SendTime;
        public DateTime ResponseTime;
        public TimeSpan Times;
        public int OperationNo;

        public byte[] SendByte = null;
        public byte[] ResponseBytes = null;

        public byte[] ResponseData = null;
    }

    public class ModbusWriteResult
    {
        public ushort Adress;
        public ushort DataLength;
        public bool isSuccess;
        public string ErrorCode;
        public string ErrorMessage;
        public DateTime SendTime;
        public DateTime ResponseTime;
        public TimeSpan Times;
        public int OperationNo;

        public byte[] SendByte = null;
        public byte[] ResponseBytes = null;

        public byte[] ResponseData = null;
    }
}
