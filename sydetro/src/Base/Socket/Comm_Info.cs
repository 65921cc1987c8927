using sydetro.Type;
using System;


namespace sydetro.Base.Socket
{
    /// <summary>
    /// Keep-alive defaults: off, with the time values 180 and 60 and up to 3 retries.
    /// </summary>
    public class SocketClientConfig
    {
        public bool UseKeepAlive = false;
        public int KeepAliveTime = 180;
        public int KeepAliveResponseTime = 60;
        public int MaxKeepAliveRetry = 3;
        public int LingerStateTime = 60;
        public int NoSeatForcedSec = 0;
        public bool SystemUseHwCommStruct = false;
        public PacketConfig PacketConfig = new PacketConfig();
    }

    /// <summary>
    /// Per-connection server state, stamped with creation time for both ConnectionTime and
    /// LastCommTime.
    /// </summary>
    public class ClientInfo
    {
        public byte[] m_byBuff = null;

        //--접속된 클라이언트의 포트 번호
        //--실제 클라이언트가 어떤 포트로 접속하는지 알 수없으므로,
        //--서버 쪽에서 자신이 할당한 포트를 사용하도록 한다.
        public int ClientPort = 0;
        //실제 서버에서 연결될때 사용한 포트 번호
        public int ServerPort = 0;
        //--접속된 클라이언트의 IP
        public string ClientIP = "";

        public System.DateTime ConnectionTime = System.DateTime.Now;
        public System.DateTime LastCommTime = System.DateTime.Now;

        //--서버에 접속된 클라이언트가 사용하는 소켓
        public System.Net.Sockets.Socket SOCKET = null;


        public ClientInfo()
        {
            // Every instance allocates its own receive buffer of SOCKETDEFINE.MaxBuffer bytes.
            m_byBuff = new byte[SOCKETDEFINE.MaxBuffer];
        }

    }

}
