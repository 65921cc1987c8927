/*
 * A TCP server that accepts clients on one listening port and, if asked, file-transfer connections
 * on a block of ports starting at ListenPort + 1. Each accepted client gets a ClientSocketInfo
 * with its own CommHandler. Asynchronous receives feed bytes into that handler, which calls back
 * into ProcessReceive; authentication, keep-alive, exit and message relay codes are handled there,
 * and other packets go to SOCKETDEFINE or the OnReceiveServer event. File connections are handed
 * to a SocketFileThread on a background thread and tracked in FILEPGSOCKET. The client list is
 * guarded by DATA.ClientLock and copied before it is iterated, and a timer drives keep-alive
 * probes; StartServer opens everything and StopServer closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    using Socket = System.Net.Sockets.Socket;

    /// <summary>
    /// 파일 전송용 소켓 정보 (FILEPGSOCKET)
    /// </summary>
    public class SocketInfoEx
    {
        public Socket SOCKET = null;
        /// <summary>
        /// Both times are set when the object is created.
        /// </summary>
        public DateTime ConnectTime = DateTime.Now;
        public DateTime LastTime = DateTime.Now;
    }

    /// <summary>
    /// TCP 서버: 접속 클라이언트마다 CommHandler 를 두고 인증, Keep Alive, 대화 전달, 패킷 수신 이벤트를 처리한다.
    /// 파일 전송 포트(ListenPort + 1 부터 SOCKETDEFINE.MultiPortCount 개)는 SocketFileThread 가 처리한다.
    /// </summary>
    public partial class SocketServer
    {
        /// <summary>
        /// DATA holds the client list with its lock, the ports, the started flag and the status
        /// counters. CONFIG is read at start, on each connection and during keep-alive checks.
        /// </summary>
        public SocketServerData DATA = new SocketServerData();
        public SocketServerConfig CONFIG = new SocketServerConfig();
        /// <summary>
        /// Additions lock on the list object itself, which matches the locking in GetInfo and
        /// RemoveInfo when this list is passed to them.
        /// </summary>
        public List<SocketInfoEx> FILEPGSOCKET = new List<SocketInfoEx>();

        private Socket m_ListenSock = null;
        private List<Socket> m_FileListenSock = new List<Socket>();
        /// <summary>
        /// A server-level handler not tied to any socket. It dispatches events through FireEvent
        /// and passes its MainForm and itself on to client handlers and file threads.
        /// </summary>
        private CommHandler ServerHandler = new CommHandler();
        private System.Threading.Timer KeepAliveTimer = null;
        /// <summary>
        /// Incremented on each keep-alive tick and reported in KeepAliveServerArgs as that round's
        /// number.
        /// </summary>
        private int KeepAliveNo = 0;

        public SocketServer()
        {
            // The back reference lets the handler call back into this server.
            ServerHandler.Server = this;
        }

        #region 이벤트
        [Description("Client Auth Events"), Category("Controller Event")]
        public event ClientConnectAuthEventHandler ClientConnectAuth;
        [Description("Changed Client Events"), Category("Controller Event")]
        public event ClientInfoChangedEventHandler ClientInfoChanged;
        /// <summary>
        /// Each Flag field sets how FireEvent dispatches the matching event; they all start as
        /// Direct.
        /// </summary>
        public SocketEventFlag ClientInfoChangedFlag = SocketEventFlag.Direct;
        public event OnReceiveServerEventHandler OnReceiveServer;
        public SocketEventFlag OnReceiveServerFlag = SocketEventFlag.Direct;
        public event OnSendServerEventHandler OnSendServer;
        public SocketEventFlag OnSendServerFlag = SocketEventFlag.Direct;
        public event NeedProgramExitEventHandler NeedProgramExit;
        public event OnFileRequestEventHandler OnFileRequest;
        public event OnFileProgressEventHandler OnFileProgress;
        public SocketEventFlag OnFileProgressFlag = SocketEventFlag.Direct;
        public event EventHandler<KeepAliveServerArgs> KeepAliveServer;
        public SocketEventFlag KeepAliveServerFlag = SocketEventFlag.Direct;
        public event EventHandler<ManualKeepAliveArgs> ManualKeepAlive;
        public event EventHandler<SecurityWorkArgs> OnSecurityWork;
        public event OnCommErrorEventHandler OnCommError;
        public SocketEventFlag OnCommErrorFlag = SocketEventFlag.Direct;

        public void FireOnReceiveServer(PACKET packet, ClientSocketInfo client)
        {
            if (OnReceiveServer != null) ServerHandler.FireEvent(OnReceiveServerFlag, () => OnReceiveServer(this, new OnReceiveServerEventArgs(packet, client)));
        }
        internal void FireOnSendServer(PACKET packet, ClientSocketInfo client)
        {
            // The sent-packet counter is incremented even when nobody subscribes to OnSendServer.
            DATA.Status.ToClientCount++;
            if (OnSendServer != null) ServerHandler.FireEvent(OnSendServerFlag, () => OnSendServer(this, new OnSendServerEventArgs(packet, client)));
        }
        internal void FireOnFileProgress(OnFileProgressEventArgs e)
        {
            if (OnFileProgress != null) ServerHandler.FireEvent(OnFileProgressFlag, () => OnFileProgress(this, e));
        }
        internal void FireOnCommError(OnCommErrorEventArgs e)
        {
            if (OnCommError != null) ServerHandler.FireEvent(OnCommErrorFlag, () => OnCommError(this, e));
        }
        private void FireClientInfoChanged(ClientChangeFlag Flag, ClientSocketInfo info, ClientRemoveTypeFlag RemovedFLAG, int SocketErrNo)
        {
            if (ClientInfoChanged != null) ServerHandler.FireEvent(ClientInfoChangedFlag, () => ClientInfoChanged(this, new ClientInfoChangedEventArgs(Flag, info, RemovedFLAG, SocketErrNo)));
        }
        #endregion

        #region 시작 / 종료
        /// <summary>
        /// Binds the main port first, then the file ports. If any bind or listen throws, StopServer
        /// closes whatever was opened and the result is returned without isSuccess being set. For
        /// example, ListenPort 9000 with MultiPortCount 3 uses 9000 for clients and 9001 to 9003
        /// for files. The backlog is 100 on every socket.
        /// </summary>
        public ServerStartResult StartServer(int ListenPort, bool UseFileServer)
        {
            ServerStartResult result = new ServerStartResult();
            m_ListenSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                m_ListenSock.Bind(new IPEndPoint(IPAddress.Any, ListenPort));
                m_ListenSock.Listen(100);
                if (UseFileServer)
                {
                    DATA.FileListenPort = ListenPort + 1;
                    for (int i = 0; i < SOCKETDEFINE.MultiPortCount; i++)
                    {
                        Socket fsock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        fsock.Bind(new IPEndPoint(IPAddress.Any, DATA.FileListenPort + i));
                        fsock.Listen(100);
                        m_FileListenSock.Add(fsock);
                        DATA.FileStatus.ListenSocket++;
                        // Accepting on each file port starts as soon as that port is bound, before
                        // the main port starts accepting.
                        fsock.BeginAccept(new AsyncCallback(OnFileConnectRequest), fsock);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ListenPort + " 포트로 서버를 시작하지 못하였습니다.";
                result.ExceptionMessage = ex.ToString();
                StopServer();
                return result;
            }
            // These are set only after every bind has succeeded, and the main accept loop starts
            // after isStarted is true.
            DATA.ListenPort = ListenPort;
            DATA.isStarted = true;
            DATA.Status.ListenSocket++;
            m_ListenSock.BeginAccept(new AsyncCallback(OnConnectRequest), m_ListenSock);
            if (CONFIG.UseKeepAlive)
                KeepAliveTimer = new System.Threading.Timer(o => CheckKeepAlive(), null, CONFIG.KeepAliveTime * 1000, CONFIG.KeepAliveTime * 1000);
            result.isSuccess = true;
            return result;
        }

        public void StopServer()
        {
            // Disposing the timer first stops further keep-alive ticks while clients are being
            // removed.
            if (KeepAliveTimer != null) { KeepAliveTimer.Dispose(); KeepAliveTimer = null; }
            List<ClientSocketInfo> clients;
            // The list is copied under the lock because RemoveClient removes entries from
            // DATA.Clients and takes the same lock.
            lock (DATA.ClientLock) clients = new List<ClientSocketInfo>(DATA.Clients);
            for (int i = 0; i < clients.Count; i++) RemoveClient(clients[i], ClientRemoveTypeFlag.Normal, -1);
            if (m_ListenSock != null)
            {
                // Closing a listening socket ends its pending BeginAccept; EndAccept then throws
                // ObjectDisposedException, which ends the accept loop.
                try { m_ListenSock.Close(); } catch { }
                m_ListenSock = null;
            }
            for (int i = 0; i < m_FileListenSock.Count; i++)
            {
                try { m_FileListenSock[i].Close(); } catch { }
            }
            m_FileListenSock.Clear();
            // The status counters are not reset here.
            DATA.isStarted = false;
        }
        #endregion

        #region 접속 처리
        /// <summary>
        /// Each call re-arms BeginAccept at the end, which forms the accept loop. A SocketException
        /// from EndAccept leaves soc null, so the connection is skipped and accepting continues.
        /// </summary>
        private void OnConnectRequest(IAsyncResult ar)
        {
            Socket listen = (Socket)ar.AsyncState;
            Socket soc = null;
            try
            {
                soc = listen.EndAccept(ar);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException) { }
            if (soc != null)
            {
                SOCKETDEFINE.DefaultOption(soc);
                IPEndPoint RemoteIP = (IPEndPoint)soc.RemoteEndPoint;
                IPEndPoint LocalIP = (IPEndPoint)soc.LocalEndPoint;
                ClientSocketInfo info = new ClientSocketInfo();
                info.ClientIP = RemoteIP.Address.ToString();
                info.ClientPort = RemoteIP.Port;
                info.ServerPort = LocalIP.Port;
                info.SOCKET = soc;
                // A random GUID in "N" format, 32 hex digits without dashes, later copied over
                // whatever the client sends in its auth request.
                info.RndClientID = Guid.NewGuid().ToString("N");
                info.Manager = new CommHandler();
                info.Manager.Server = this;
                info.Manager.ClientInfo = info;
                info.Manager.MainForm = ServerHandler.MainForm;
                info.Manager.ServerFileListenPort = DATA.FileListenPort;
                // The handler is reset onto the new socket before its events and packet option are
                // wired.
                info.Manager.Reset(soc);
                // Security events from the client's packet handler are re-raised from the server,
                // with the server as sender.
                info.Manager.pHandler.OnSecurityWork += (s, e) => { if (OnSecurityWork != null) OnSecurityWork(this, e); };
                // The first configured packet option applies until authentication picks one that
                // matches the product through GetPacketConfig.
                if (CONFIG.PacketConfig.Count > 0) info.Manager.pHandler.Option = CONFIG.PacketConfig[0];
                info.SocketReady = true;
                // The client is listed and announced before its first receive is posted, so
                // subscribers see it before any of its packets.
                lock (DATA.ClientLock) DATA.Clients.Add(info);
                DATA.Status.CreateSocket++;
                FireClientInfoChanged(ClientChangeFlag.ADD_NEW_CLIENT, info, ClientRemoveTypeFlag.Normal, -1);
                try
                {
                    soc.BeginReceive(info.m_byBuff, 0, info.m_byBuff.Length, SocketFlags.None, new AsyncCallback(OnReceivedData), info);
                }
                catch (Exception)
                {
                    // A failure to post the first receive removes the client at once, which raises
                    // REMOVE_CLIENT right after ADD_NEW_CLIENT.
                    RemoveClient(info, ClientRemoveTypeFlag.Etc, -1);
                }
            }
            try
            {
                listen.BeginAccept(new AsyncCallback(OnConnectRequest), listen);
            }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// File connections get no receive here; all socket I/O belongs to the SocketFileThread.
        /// That thread runs in the background, so it does not keep the process alive.
        /// </summary>
        private void OnFileConnectRequest(IAsyncResult ar)
        {
            Socket listen = (Socket)ar.AsyncState;
            Socket soc = null;
            try
            {
                soc = listen.EndAccept(ar);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException) { }
            if (soc != null)
            {
                SocketInfoEx skif = new SocketInfoEx();
                skif.SOCKET = soc;
                lock (FILEPGSOCKET) FILEPGSOCKET.Add(skif);
                DATA.FileStatus.CreateSocket++;
                // RemainBeforeCount is incremented on each file connection and is not decremented
                // in this class.
                DATA.FileStatus.RemainBeforeCount++;
                SocketFileThread job = new SocketFileThread();
                job.isServer = true;
                job.Socket = soc;
                job.Server = this;
                job.parent = ServerHandler;
                job.AttImage_Thumb = CONFIG.AttImage_Thumb;
                job.AttImage_Width = CONFIG.AttImage_Width;
                job.AttImage_Height = CONFIG.AttImage_Height;
                job.AttImage_Quality = CONFIG.AttImage_Quality;
                job.FileFolder = CONFIG.FileFolder;
                Thread th = new Thread(job.ServerThread);
                th.IsBackground = true;
                th.Start();
            }
            try
            {
                listen.BeginAccept(new AsyncCallback(OnFileConnectRequest), listen);
            }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// One pass of a client's receive loop. A null SOCKET means RemoveClient has already run.
        /// Zero bytes means the peer closed the connection, which counts as a Normal removal. A
        /// SocketException removes the client as Etc with its error code, and
        /// ObjectDisposedException ends the loop quietly.
        /// </summary>
        private void OnReceivedData(IAsyncResult ar)
        {
            ClientSocketInfo info = (ClientSocketInfo)ar.AsyncState;
            Socket sock = info.SOCKET;
            if (sock == null) return;
            int nReadSize = 0;
            try
            {
                nReadSize = sock.EndReceive(ar);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException e)
            {
                RemoveClient(info, ClientRemoveTypeFlag.Etc, e.ErrorCode);
                return;
            }
            if (nReadSize <= 0)
            {
                RemoveClient(info, ClientRemoveTypeFlag.Normal, -1);
                return;
            }
            DATA.Status.FromClientCount++;
            try
            {
                // Only the first nReadSize bytes of the shared buffer are passed on. Errors while
                // processing them are reported through FireCommError, and the receive loop still
                // continues.
                info.Manager.ReceiveBytes(info.m_byBuff, nReadSize);
            }
            catch (Exception ex)
            {
                info.Manager.FireCommError(ex.Message);
            }
            try
            {
                // SOCKET is checked again because processing the packet may have removed the
                // client, for example on IAM_EXIT or a failed authentication.
                if (info.SOCKET != null)
                    info.SOCKET.BeginReceive(info.m_byBuff, 0, info.m_byBuff.Length, SocketFlags.None, new AsyncCallback(OnReceivedData), info);
            }
            catch (Exception)
            {
                RemoveClient(info, ClientRemoveTypeFlag.Etc, -1);
            }
        }

        /// <summary>
        /// 클라이언트 연결 종료 및 목록에서 제거
        /// </summary>
        public void RemoveClient(ClientSocketInfo info, ClientRemoveTypeFlag RemovedFLAG, int SocketErrNo)
        {
            // Only the caller that actually takes the client out of the list goes on. So when the
            // receive callback, a keep-alive check and StopServer race, the socket is closed once
            // and REMOVE_CLIENT fires once.
            bool removed;
            lock (DATA.ClientLock) removed = DATA.Clients.Remove(info);
            if (!removed) return;
            Socket sock = info.SOCKET;
            // SOCKET is cleared before the socket closes, so a receive callback that runs later
            // sees null and stops.
            info.SOCKET = null;
            info.SocketReady = false;
            if (info.Manager != null)
            {
                info.Manager.SOCKET = null;
                info.Manager.TerminateWork();
            }
            if (sock != null)
            {
                // Shutdown and Close each swallow their own errors, so a socket that is already
                // broken is still closed.
                try { sock.Shutdown(SocketShutdown.Both); } catch { }
                try { sock.Close(); } catch { }
            }
            DATA.Status.KillSocket++;
            FireClientInfoChanged(ClientChangeFlag.REMOVE_CLIENT, info, RemovedFLAG, SocketErrNo);
        }
        #endregion

        #region 수신 패킷 처리
        /// <summary>
        /// 응답대기가 아닌 수신 패킷 처리 (클라이언트의 CommHandler 에서 호출)
        /// </summary>
        internal void ProcessReceive(CommHandler hand, PACKET packet)
        {
            ClientSocketInfo info = hand.ClientInfo;
            // 로그인을 쓰는데 인증되지 않은 클라이언트의 패킷은 처리하지 않고 끊는다 (인증 실패와 같이)
            if (packet.Code != (ushort)SocketCommCode.Auth_REQUEST && hand.pHandler.Option.useLogin && info.AuthResult != AuthResultCode.AUTH_SUCCESS)
            {
                RemoveClient(info, ClientRemoveTypeFlag.Etc, -1);
                return;
            }
            // The codes handled in this switch return early and never reach SOCKETDEFINE or
            // OnReceiveServer.
            switch (packet.Code)
            {
                case (ushort)SocketCommCode.Auth_REQUEST:
                    ProcessAuth(hand, packet);
                    return;
                case (ushort)SocketCommCode.Keep_Alive_Check:
                    // The reply carries the request's TypeData and OperationNo back, so the
                    // probing side can match it to its request.
                    hand.Send((ushort)SocketCommCode.Keep_Alive_Response, new byte[] { }, packet.TypeData, packet.OperationNo);
                    return;
                case (ushort)SocketCommCode.IAM_EXIT:
                    RemoveClient(info, ClientRemoveTypeFlag.Normal, -1);
                    return;
                case (ushort)SocketCommCode.Net_Send:
                    {
                        // 받을 제품ID, 받을 ID, 메세지, 색상, 보낸 제품ID, 보낸 ID, 보낸 이름
                        string[] arr = packet.Data.StringArray;
                        // With fewer than 7 items, or no matching target, the message is dropped
                        // without a reply. Otherwise it is forwarded as sender product ID, sender
                        // ID, sender name, message and colour.
                        if (arr != null && arr.Length >= 7)
                        {
                            ClientSocketInfo target = SearchClient(arr[0], arr[1]);
                            if (target != null)
                                target.Manager.Send((ushort)SocketCommCode.Net_Send_FRM, new string[] { arr[4], arr[5], arr[6], arr[2], arr[3] });
                        }
                    }
                    return;
            }

            // When SOCKETDEFINE reports the packet as consumed, OnReceiveServer is not raised.
            if (SOCKETDEFINE.Manager_OnReceiveData(this, hand, new OnReceiveDataEventArgs(packet, info), true)) return;
            FireOnReceiveServer(packet, info);
        }

        private void ProcessAuth(CommHandler hand, PACKET packet)
        {
            ClientSocketInfo info = hand.ClientInfo;
            // The request arrives as XML bytes. Its IP and RndClientID are replaced with the
            // values the server observed before the auth handler sees them.
            ClientRequestInfo req = (ClientRequestInfo)packet.Data.Byte.ToXMLStruct(typeof(ClientRequestInfo));
            req.ClientIPExtern = info.ClientIP;
            req.RndClientID = info.RndClientID;

            ClientConnectAuthEventArgs e = new ClientConnectAuthEventArgs();
            e.RequestInfo = req;
            e.ClientName = req.ClientName;
            e.ClientCompany = req.ClientCompany;
            e.ClientSerial = req.ClientSerial;
            // The subscribed handler can rewrite name, company and serial, and can set the
            // nickname, database, type, result code, message and extra data that are copied below.
            if (ClientConnectAuth != null) ClientConnectAuth(this, e);

            info.ProductID = req.ProductID;
            info.ClientID = req.ClientID;
            info.ClientIPExtern = req.ClientIPExtern;
            info.ClientName = e.ClientName;
            info.ClientNickName = e.ClientNickName;
            info.ClientCompany = e.ClientCompany;
            info.ClientSerial = e.ClientSerial;
            info.ClientPCInfoStr = req.ClientPCInfoStr;
            info.ClientDataBase = e.ClientDataBase;
            info.ClientType = e.ClientType;
            info.MoreData = req.MoreData;
            info.MoreBytes = req.MoreBytes;
            info.AuthResult = e.ResultCode;
            // ProductID has just been set, so GetPacketConfig can now pick the option configured
            // for this product.
            hand.pHandler.Option = GetPacketConfig(info);

            ClintAuthResult auth = new ClintAuthResult();
            auth.ResultCode = e.ResultCode;
            auth.Message = e.ResultMessage;
            auth.MoreData = e.MoreData;
            auth.MoreBytes = e.MoreBytes;
            // The response is sent before a failed client is removed, so the client still receives
            // the result code and message.
            hand.Send((ushort)SocketCommCode.Auth_RESPONSE, auth.ToXMLBytes(false), packet.TypeData, packet.OperationNo);

            // Success is announced as MODIFY_CLIENT; any other result code disconnects the client.
            if (e.ResultCode == AuthResultCode.AUTH_SUCCESS)
                FireClientInfoChanged(ClientChangeFlag.MODIFY_CLIENT, info, ClientRemoveTypeFlag.Normal, -1);
            else
                RemoveClient(info, ClientRemoveTypeFlag.Etc, -1);
        }
        #endregion

        #region 송신
        public PacketSendResult Send(ClientSocketInfo client, ushort Code, byte[] sendData, params string[] typeData)
        {
            // Each overload delegates to the client's own CommHandler, so client.Manager must be
            // set.
            return client.Manager.Send(Code, sendData, typeData);
        }
        public PacketSendResult Send(ClientSocketInfo client, ushort Code, byte[] sendData, string[] typeData, int OperationNo)
        {
            return client.Manager.Send(Code, sendData, typeData, OperationNo);
        }
        public PacketSendResult Send(ClientSocketInfo client, ushort Code, string sendData, string[] typeData = null, int OperationNo = 0)
        {
            return client.Manager.Send(Code, sendData, typeData, OperationNo);
        }
        #endregion

        #region 조회
        /// <summary>
        /// 클라이언트 제품에 맞는 패킷 설정 (없으면 첫 설정, 설정이 없으면 기본값)
        /// </summary>
        public PacketConfig GetPacketConfig(ClientSocketInfo client)
        {
            // The first ProductID match wins; for example, with configs for "A" then "B", a client
            // of product "C" gets "A".
            for (int i = 0; i < CONFIG.PacketConfig.Count; i++)
                if (CONFIG.PacketConfig[i].ProductID == client.ProductID) return CONFIG.PacketConfig[i];
            if (CONFIG.PacketConfig.Count > 0) return CONFIG.PacketConfig[0];
            return new PacketConfig();
        }

        public ClientSocketInfo SearchClient(string ProductID, string ClientID)
        {
            // Returns the first match found under the lock; the returned client can still be
            // removed after the lock is released.
            lock (DATA.ClientLock)
            {
                for (int i = 0; i < DATA.Clients.Count; i++)
                    if (DATA.Clients[i].ProductID == ProductID && DATA.Clients[i].ClientID == ClientID) return DATA.Clients[i];
            }
            return null;
        }

        public SocketInfoEx GetInfo(List<SocketInfoEx> list, Socket socket)
        {
            lock (list)
            {
                for (int i = 0; i < list.Count; i++)
                    if (list[i].SOCKET == socket) return list[i];
            }
            return null;
        }

        /// <summary>
        /// 목록에서 소켓 정보를 지운다 (CloseSocket 이면 소켓도 닫는다). 지웠으면 true.
        /// </summary>
        public bool RemoveInfo(List<SocketInfoEx> list, Socket socket, bool CloseSocket)
        {
            SocketInfoEx found = GetInfo(list, socket);
            if (found == null) return false;
            lock (list) list.Remove(found);
            if (CloseSocket && found.SOCKET != null)
            {
                try { found.SOCKET.Close(); } catch { }
            }
            // KillSocket is counted only when an entry was found and removed.
            DATA.FileStatus.KillSocket++;
            return true;
        }
        #endregion

        #region Keep Alive
        /// <summary>
        /// Works on a copy of the client list. Clients that communicated within the last
        /// KeepAliveTime seconds are skipped. Each other client is probed up to MaxKeepAliveRetry
        /// times, stopping at the first response; the event reports the round number, the outcome
        /// and the last measured time, and a failed client is removed. If MaxKeepAliveRetry is 0,
        /// no probe is sent, ok stays false and every idle client is removed.
        /// </summary>
        private void CheckKeepAlive()
        {
            List<ClientSocketInfo> clients;
            lock (DATA.ClientLock) clients = new List<ClientSocketInfo>(DATA.Clients);
            int no = ++KeepAliveNo;
            for (int i = 0; i < clients.Count; i++)
            {
                ClientSocketInfo info = clients[i];
                if (DateTime.Now.Subtract(info.LastCommTime).TotalSeconds < CONFIG.KeepAliveTime) continue;
                bool ok = false;
                TimeSpan times = new TimeSpan(0);
                for (int retry = 0; retry < CONFIG.MaxKeepAliveRetry && !ok; retry++)
                {
                    WaitResponseResult res = info.Manager.SendWaitResponse((ushort)SocketCommCode.Keep_Alive_Check, (ushort)SocketCommCode.Keep_Alive_Response, new byte[] { }, null, CONFIG.KeepAliveResponseTime);
                    ok = res.isSuccess;
                    times = res.Times;
                }
                // info, ok and times are declared inside the loop, so each client's event lambda
                // captures that client's own values.
                if (KeepAliveServer != null) ServerHandler.FireEvent(KeepAliveServerFlag, () => KeepAliveServer(this, new KeepAliveServerArgs(info, no, ok, times)));
                if (!ok) RemoveClient(info, ClientRemoveTypeFlag.KeepAliveFail, -1);
            }
        }
        #endregion
    }
}
