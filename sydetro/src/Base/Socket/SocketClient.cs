using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    /// <summary>
    /// TCP 클라이언트: 서버 접속, 인증(Auth_REQUEST/Auth_RESPONSE), Keep Alive, 패킷 송수신 이벤트.
    /// 실제 송수신은 Manager(CommHandler)가 한다.
    /// </summary>
    public partial class SocketClient
    {
        public SocketData DATA = new SocketData();
        public SocketClientConfig CONFIG = new SocketClientConfig();
        public CommHandler Manager = new CommHandler();

        private System.Threading.Timer KeepAliveTimer = null;
        private int KeepAliveNo = 0;
        private int KeepAliveFailCount = 0;

        /// <summary>
        /// The back-reference is set first, so CommHandler can call ProcessReceive and the Fire
        /// methods. Security events are re-raised with this client as the sender.
        /// </summary>
        public SocketClient()
        {
            Manager.Client = this;
            Manager.pHandler.OnSecurityWork += (s, e) => { if (OnSecurityWork != null) OnSecurityWork(this, e); };
        }
        /// <summary>
        /// Chains to the default constructor so the handler wiring is done before the packet type
        /// is stored.
        /// </summary>
        public SocketClient(SocketPacket PacketType) : this()
        {
            CONFIG.PacketConfig.ClientPacketType = PacketType;
        }

        #region 이벤트
        [Description("Before Connect Events"), Category("Controller Event")]
        public event BeforeConnectEventHandler OnBeforeConnect;
        public SocketEventFlag OnBeforeConnectFlag = SocketEventFlag.Direct;
        [Description("Connecting Events"), Category("Controller Event")]
        public event ConnectingEventHandler OnConnecting;
        public SocketEventFlag OnConnectingFlag = SocketEventFlag.Direct;
        [Description("Connected Events"), Category("Controller Event")]
        public event ConnectedEventHandler OnConnected;
        public SocketEventFlag OnConnectedFlag = SocketEventFlag.Direct;
        public event ConnectErrorEventHandler OnConnectError;
        public event DisConnectedEventHandler OnDisConnected;
        public event OnSendClientEventHandler OnSendClient;
        public SocketEventFlag OnSendClientFlag = SocketEventFlag.Direct;
        public event OnReceiveClientEventHandler OnReceiveClient;
        public SocketEventFlag OnReceiveClientFlag = SocketEventFlag.Direct;
        public event OnNeedTransDataEventHandler OnNeedTransData;
        public event OnFileRequestEventHandler OnFileRequest;
        public event OnFileProgressEventHandler OnFileProgress;
        public SocketEventFlag OnFileProgressFlag = SocketEventFlag.Direct;
        public event NeedNetMessageFormEventHandler OnNeedNetMessageForm;
        public event EventHandler<OnUserStateChangedArgs> OnUserStateChanged;
        public event NeedProgramExitEventHandler NeedProgramExit;
        public event EventHandler<KeepAliveClientArgs> KeepAliveClient;
        public SocketEventFlag KeepAliveClientFlag = SocketEventFlag.Direct;
        public event EventHandler<ManualKeepAliveArgs> ManualKeepAlive;
        public event EventHandler<SecurityWorkArgs> OnSecurityWork;
        public event EventHandler<OnCommErrorEventArgs> OnCommError;
        public SocketEventFlag OnCommErrorFlag = SocketEventFlag.Direct;

        internal void FireOnSendClient(PACKET packet)
        {
            if (OnSendClient != null) Manager.FireEvent(OnSendClientFlag, () => OnSendClient(this, new OnSendClientEventArgs(packet)));
        }
        internal void FireOnFileProgress(OnFileProgressEventArgs e)
        {
            if (OnFileProgress != null) Manager.FireEvent(OnFileProgressFlag, () => OnFileProgress(this, e));
        }
        internal void FireOnCommError(OnCommErrorEventArgs e)
        {
            if (OnCommError != null) Manager.FireEvent(OnCommErrorFlag, () => OnCommError(this, e));
        }
        private void FireConnectError(ConnectErrorCode Code, string Message, string DevMessage)
        {
            DATA.isConnectting = false;
            DATA.WAIT_Connect.Set();
            if (OnConnectError != null) OnConnectError(this, new ConnectErrorEventArgs(Code, Message, DevMessage, DATA.AuthResult));
        }
        #endregion

        /// <summary>
        /// CONFIG.PacketConfig 를 패킷 처리기에 적용
        /// </summary>
        public void ApplyPacketConfig()
        {
            // Called at the start of every DoConnect, so changes to CONFIG.PacketConfig take
            // effect on the next connect.
            Manager.pHandler.Option = CONFIG.PacketConfig;
        }

        #region 접속 / 해제
        public void Connect(string ServerAddress, int ServerPort, string ProductID, string ClientID, string Pass,
            string ClientName, string ClientCompany, string ClientSerial, bool isAsync,
            HwCommList<NameValue> MoreData = null, HwCommList<NameBytes> MoreBytes = null)
        {
            if (DATA.isConnected || DATA.isConnectting)
            {
                FireConnectError(ConnectErrorCode.ALREADY_CONNECTED, "이미 연결되어 있습니다.", "");
                return;
            }
            DATA.ServerAddress = ServerAddress;
            DATA.ServerPort = ServerPort;
            DATA.ProductID = ProductID;
            DATA.ClientID = ClientID;
            DATA.Pass = Pass;
            DATA.ClientName = ClientName;
            DATA.ClientCompany = ClientCompany;
            DATA.ClientSerial = ClientSerial;
            // A null argument keeps the value from an earlier Connect instead of clearing it.
            if (MoreData != null) DATA.MoreData = MoreData;
            if (MoreBytes != null) DATA.MoreBytes = MoreBytes;
            DATA.isConnectting = true;
            // The flag and the reset both happen before the connecting work starts, so a waiter
            // cannot see a signal left over from the previous attempt.
            DATA.WAIT_Connect.Reset();
            // With isAsync false, the caller blocks through the TCP connect and the auth send, but
            // not the auth reply, which arrives on the receive callback.
            if (isAsync)
                Task.Run(() => DoConnect());
            else
                DoConnect();
        }

        private void DoConnect()
        {
            if (OnBeforeConnect != null) Manager.FireEvent(OnBeforeConnectFlag, () => OnBeforeConnect(this, new BeforeConnectEventArgs()));
            if (OnConnecting != null) Manager.FireEvent(OnConnectingFlag, () => OnConnecting(this, new ConnectingEventArgs(DATA.ServerAddress + ":" + DATA.ServerPort + " 서버에 연결중입니다.", true)));

            ApplyPacketConfig();
            System.Net.Sockets.Socket sock = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                sock.Connect(DATA.ServerAddress, DATA.ServerPort);
            }
            catch (Exception ex)
            {
                try { sock.Close(); } catch { }
                FireConnectError(ConnectErrorCode.CONNECT_FAIL, "서버에 연결하지 못하였습니다.", ex.ToString());
                return;
            }
            SOCKETDEFINE.DefaultOption(sock);
            // A LingerStateTime of 0 or less leaves the socket's default linger behaviour.
            if (CONFIG.LingerStateTime > 0) sock.LingerState = new LingerOption(true, CONFIG.LingerStateTime);
            // Must come before BeginReceive, because OnReceivedData reads the socket from
            // Manager.SOCKET and returns at once when it is null.
            Manager.Reset(sock);
            Manager.ServerAddress = DATA.ServerAddress;
            Manager.ServerFileListenPort = DATA.ServerFileListenPort;
            DATA.ServerIP = ((IPEndPoint)sock.RemoteEndPoint).Address.ToString();
            DATA.ConnectedPortServer = ((IPEndPoint)sock.RemoteEndPoint).Port;
            DATA.ConnectedPortClient = ((IPEndPoint)sock.LocalEndPoint).Port;

            // One buffer per connection is passed as AsyncState and reused for every read.
            byte[] buff = new byte[SOCKETDEFINE.MaxBuffer];
            // Reading starts before the auth request is sent. The connection completes only when
            // Auth_RESPONSE reaches ProcessReceive, and DoConnect does not wait for it.
            sock.BeginReceive(buff, 0, buff.Length, SocketFlags.None, new AsyncCallback(OnReceivedData), buff);

            if (CONFIG.PacketConfig.useLogin)
            {
                ClientRequestInfo req = new ClientRequestInfo();
                req.ProductID = DATA.ProductID;
                req.ClientID = DATA.ClientID;
                req.ClientPass = DATA.Pass;
                req.ClientName = DATA.ClientName;
                req.ClientCompany = DATA.ClientCompany;
                req.ClientSerial = DATA.ClientSerial;
                req.ClientPCInfoStr = DATA.PcInfo;
                req.ClientIP = ((IPEndPoint)sock.LocalEndPoint).Address.ToString();
                req.ClientPort = DATA.ConnectedPortClient;
                req.MoreData = DATA.MoreData;
                req.MoreBytes = DATA.MoreBytes;
                PacketSendResult sent = Manager.Send((ushort)SocketCommCode.Auth_REQUEST, req.ToXMLBytes(false));
                // isConnectting is still true here, so CloseSocket reports this as an
                // AUTH_COMM_FAIL connect error rather than a disconnect.
                if (!sent.SendSuccess) CloseSocket(DisConnectedCode.FROM_ERROR_DISCONNECTED, sent.ErrorMessage, false);
            }
            else
                SetConnected(new ClintAuthResult() { ResultCode = AuthResultCode.AUTH_SUCCESS, Message = "" });
        }

        private void SetConnected(ClintAuthResult auth)
        {
            DATA.AuthResult = auth;
            DATA.isConnected = true;
            DATA.isConnectting = false;
            // State is set before the wait handle is signalled, so a released waiter sees
            // isConnected true.
            DATA.WAIT_Connect.Set();
            KeepAliveFailCount = 0;
            if (CONFIG.UseKeepAlive)
                KeepAliveTimer = new System.Threading.Timer(o => CheckKeepAlive(), null, CONFIG.KeepAliveTime * 1000, CONFIG.KeepAliveTime * 1000);
            if (OnConnected != null) Manager.FireEvent(OnConnectedFlag, () => OnConnected(this, new ConnectedEventArgs(auth)));
        }

        /// <summary>
        /// 서버와 연결 해제 (서버에 종료를 알린다)
        /// </summary>
        public void DisConnect()
        {
            DisConnect(DisConnectedCode.NORMAL_DISCONNECTED, true);
        }
        public void DisConnect(DisConnectedCode Code, bool fireEvent)
        {
            if (DATA.isConnected)
            {
                // The exit notice is only attempted while connected, and any failure is ignored
                // because the socket is closed next anyway.
                try { Manager.Send((ushort)SocketCommCode.IAM_EXIT, new byte[] { }); } catch { }
            }
            CloseSocket(Code, "연결을 해제하였습니다.", fireEvent);
        }

        private void CloseSocket(DisConnectedCode Code, string Message, bool fireEvent)
        {
            // Captured before isConnected is cleared, so the disconnect-event decision below uses
            // the prior state.
            bool wasConnected = DATA.isConnected;
            if (KeepAliveTimer != null) { KeepAliveTimer.Dispose(); KeepAliveTimer = null; }
            System.Net.Sockets.Socket sock = Manager.SOCKET;
            // Cleared before closing, so a pending OnReceivedData sees null and stops re-arming
            // reads.
            Manager.SOCKET = null;
            Manager.TerminateWork();
            if (sock != null)
            {
                try { sock.Shutdown(SocketShutdown.Both); } catch { }
                try { sock.Close(); } catch { }
            }
            DATA.isConnected = false;
            DATA.isClientSystemReady = false;
            DATA.WAIT_DisConnect.Set();
            // A close during connection or authentication is reported as a connect error, and
            // OnDisConnected is not raised.
            if (DATA.isConnectting)
            {
                FireConnectError(ConnectErrorCode.AUTH_COMM_FAIL, Message, "");
                return;
            }
            // Raised directly on the calling thread rather than through Manager.FireEvent.
            if ((wasConnected || fireEvent) && OnDisConnected != null) OnDisConnected(this, new DisConnectedEventArgs(Code, Message));
        }
        #endregion

        #region 송신
        public PacketSendResult Send(ushort Code, byte[] sendData, params string[] typeData)
        {
            return Manager.Send(Code, sendData, typeData);
        }
        public PacketSendResult Send(ushort Code, byte[] sendData, string[] typeData, int OperationNo)
        {
            return Manager.Send(Code, sendData, typeData, OperationNo);
        }
        public PacketSendResult Send(ushort Code, string[] sendData, string[] typeData = null, int OperationNo = 0)
        {
            return Manager.Send(Code, sendData, typeData, OperationNo);
        }

        /// <summary>
        /// 다른 클라이언트에게 대화 메세지 전송 (서버가 받는 클라이언트로 전달)
        /// </summary>
        public PacketSendResult NetSend(string ProductID, string ClientID, string Message, Color TextColor)
        {
            // Field order is target product, target client, message, and the colour as an ARGB
            // integer string, followed by this client's product, ID and name.
            return Manager.Send((ushort)SocketCommCode.Net_Send, new string[] { ProductID, ClientID, Message, TextColor.ToArgb().ToString(), DATA.ProductID, DATA.ClientID, DATA.ClientName });
        }
        #endregion

        #region 수신
        private void OnReceivedData(IAsyncResult ar)
        {
            byte[] buff = (byte[])ar.AsyncState;
            System.Net.Sockets.Socket sock = Manager.SOCKET;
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
                Manager.FireCommError(e.Message);
                CloseSocket(DisConnectedCode.FROM_ERROR_DISCONNECTED, e.Message, false);
                return;
            }
            // Zero bytes means the server closed the connection in an orderly way.
            if (nReadSize <= 0)
            {
                CloseSocket(DisConnectedCode.FROM_SERVER_DISCONNECTED, "서버에서 연결을 종료하였습니다.", false);
                return;
            }
            try
            {
                Manager.ReceiveBytes(buff, nReadSize);
            }
            catch (Exception ex)
            {
                // A parse or handler error is reported, but the connection stays open and reading
                // continues.
                Manager.FireCommError(ex.Message);
            }
            try
            {
                // Rechecked because ReceiveBytes may have closed the socket, for example on
                // Exit_To_Client or a failed auth.
                if (Manager.SOCKET != null)
                    Manager.SOCKET.BeginReceive(buff, 0, buff.Length, SocketFlags.None, new AsyncCallback(OnReceivedData), buff);
            }
            catch (Exception ex)
            {
                CloseSocket(DisConnectedCode.FROM_ERROR_DISCONNECTED, ex.Message, false);
            }
        }

        /// <summary>
        /// 응답대기가 아닌 수신 패킷 처리 (CommHandler 에서 호출)
        /// </summary>
        internal void ProcessReceive(PACKET packet)
        {
            switch (packet.Code)
            {
                case (ushort)SocketCommCode.Auth_RESPONSE:
                    {
                        ClintAuthResult auth = (ClintAuthResult)packet.Data.Byte.ToXMLStruct(typeof(ClintAuthResult));
                        DATA.AuthResult = auth;
                        if (auth.ResultCode == AuthResultCode.AUTH_SUCCESS)
                            SetConnected(auth);
                        else
                        {
                            // FireConnectError clears isConnectting, and wasConnected is false
                            // with fireEvent false, so CloseSocket then raises no OnDisConnected.
                            FireConnectError(ConnectErrorCode.AUTH_COMM_FAIL, auth.Message, "");
                            CloseSocket(DisConnectedCode.FROM_SERVER_DISCONNECTED, auth.Message, false);
                        }
                    }
                    return;
                case (ushort)SocketCommCode.Keep_Alive_Check:
                    // TypeData and OperationNo are echoed so the server can match the reply to its
                    // check.
                    Manager.Send((ushort)SocketCommCode.Keep_Alive_Response, new byte[] { }, packet.TypeData, packet.OperationNo);
                    return;
                case (ushort)SocketCommCode.Exit_To_Client:
                    // fireEvent true makes OnDisConnected fire even if the client was not yet
                    // connected. NeedProgramExit follows once the socket is closed.
                    CloseSocket(DisConnectedCode.SERVER_PUSH_DISCONNECT, packet.Data.String, true);
                    if (NeedProgramExit != null) NeedProgramExit(this, new NeedProgramExitEventArgs());
                    return;
                case (ushort)SocketCommCode.Net_Send_FRM:
                    {
                        string[] arr = packet.Data.StringArray;
                        // arr: 보낸 제품ID, 보낸 ID, 보낸 이름, 메세지, 색상
                        if (OnNeedNetMessageForm != null && arr != null && arr.Length >= 5)
                        {
                            // The handler is called twice: first to supply a form in resultForm,
                            // then to deliver the message text and colour to that form.
                            NeedNetMessageFormEventArgs create = new NeedNetMessageFormEventArgs(this, arr[2], "", arr[0], arr[1], arr[2], DATA.ClientName);
                            OnNeedNetMessageForm(this, create);
                            if (create.resultForm != null)
                                OnNeedNetMessageForm(this, new NeedNetMessageFormEventArgs(create.resultForm, arr[3], arr[4].ToInteger()));
                        }
                    }
                    return;
                case (ushort)SocketCommCode.CLIENT_INFO_USERSTATUS_NOTIFY:
                    {
                        string[] arr = packet.Data.StringArray;
                        if (arr != null && arr.Length >= 2)
                        {
                            DATA.UserStatus = (ClientUserStatus)arr[0].ToInteger();
                            DATA.UserStatusForcedSet = arr[1] == "1";
                            if (OnUserStateChanged != null) OnUserStateChanged(this, new OnUserStateChangedArgs(this, DATA.UserStatus, DATA.UserStatusForcedSet));
                        }
                    }
                    // break rather than return, so status notices also go through generic handling
                    // and OnReceiveClient.
                    break;
            }

            bool done = SOCKETDEFINE.Manager_OnReceiveData(this, Manager, new OnReceiveDataEventArgs(packet, null), false);
            if (done) return;

            OnReceiveClientEventArgs e = new OnReceiveClientEventArgs(packet);
            // The range is inclusive from BD_START to CV_END and is only translated when
            // OnNeedTransData has a subscriber.
            if (OnNeedTransData != null && packet.Code >= (ushort)SocketCommCode.Component_CSharp_BD_START && packet.Code <= (ushort)SocketCommCode.Component_CSharp_CV_END)
            {
                BDSystemTransResult trans = SOCKETDEFINE.Manager_SystemTransData(packet, Manager, a => OnNeedTransData(this, a), a => { }, null);
                e.SystemTransData = trans;
                if (trans != null) e.bb = trans.bb;
            }
            if (OnReceiveClient != null) Manager.FireEvent(OnReceiveClientFlag, () => OnReceiveClient(this, e));
        }
        #endregion

        #region Keep Alive
        private void CheckKeepAlive()
        {
            if (!DATA.isConnected) return;
            KeepAliveNo++;
            // Blocks this timer thread for up to KeepAliveResponseTime while waiting for
            // Keep_Alive_Response.
            WaitResponseResult res = Manager.SendWaitResponse((ushort)SocketCommCode.Keep_Alive_Check, (ushort)SocketCommCode.Keep_Alive_Response, new byte[] { }, null, CONFIG.KeepAliveResponseTime);
            int no = KeepAliveNo;
            if (KeepAliveClient != null) Manager.FireEvent(KeepAliveClientFlag, () => KeepAliveClient(this, new KeepAliveClientArgs(no, res.isSuccess, res.Times)));
            if (res.isSuccess)
                KeepAliveFailCount = 0;
            else if (++KeepAliveFailCount >= CONFIG.MaxKeepAliveRetry)
                CloseSocket(DisConnectedCode.KEEP_ALIVE_DISCONNECTED, "서버의 응답이 없어 연결을 종료합니다.", false);
        }

        #endregion
    }
}
