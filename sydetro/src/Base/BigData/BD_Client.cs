/*
 * Wraps a SocketClient that links this program to a BigData interface server in one of three roles
 * (Client, LocalServer or SystemClient). Each constructor counts itself in BD_DEFINE, registers
 * itself in a CBigData static slot and wires the socket events. Connect records the sync mode, may
 * apply packet settings and show a login form, then ReConnect starts a 3-second timer whose ticks
 * call ConnectBDI_Server while the socket is neither connected nor connecting and DisConnect has
 * not been called. On connect, the SystemClient and LocalServer roles request a full setting sync;
 * the code 30200 reply is applied by ReceiveLinkDataResponse, and other packets are processed as
 * data items. If the first attempt fails, ConFailCheck falls back to the local cache or to an
 * initializer. ConCount, disConnectFlag and the progress dialog prog are shared by these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using sydetro.Type;
using sydetro.DB;

using sydetro.Base.Socket;
using sydetro.Base.Extension;
using sydetro.Base.Forms;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// One instance per role is expected: each constructor overwrites its role's CBigData slot, so
    /// the most recently built instance of a role is the one registered there.
    /// </summary>
    public class BD_Client
    {
        #region Member Area

        /// <summary>
        /// Client-role constructor. Company, system, OemID and ManagedKey keep their field
        /// defaults, and BD_DEFINE.PacketCONF is left untouched; a non-null SendConfig makes
        /// eventsource report ClientPGM.
        /// </summary>
        public BD_Client(SendDataSetting _SendConfig, string m_BDI_ServerAddr, int m_BDI_ServerPort, string m_PGMID, string m_LimitID)
        {
            BD_DEFINE.ALLST_TotalCount++;
            BD_DEFINE.ALLST_STClient_Count++;
            this.Mode = BD_ClientMode.Client;
            CBigData.Trasfer_STClient = this;
            
            SendConfig = _SendConfig;

            this.BDI_ServerAddr = m_BDI_ServerAddr;
            this.BDI_ServerPort = m_BDI_ServerPort;
            this.PGMID = m_PGMID;

            LimitID = m_LimitID;

            // The handlers must be attached before any Connect, because sync requests, fallback
            // and reconnection are all driven from these socket events.
            this.m_Client.OnDisConnected += new DisConnectedEventHandler(m_Client_OnDisConnected);
            this.m_Client.OnConnectError += new ConnectErrorEventHandler(m_Client_OnConnectError);
            this.m_Client.OnConnected += new ConnectedEventHandler(m_Client_OnConnected);
            this.m_Client.OnNeedTransData += new OnNeedTransDataEventHandler(m_Client_OnNeedTransData);
            this.m_Client.OnReceiveClient += new OnReceiveClientEventHandler(m_Client_OnReceiveClient);
            BaseMessage("BigData 시스템 일반 데이터 전송용 ST Client(상대 접속주소:" + BDI_ServerAddr + " ㆍ접속포트:" + BDI_ServerPort.ToString() + " ㆍPGM:" + PGMID + " ㆍID:" + LimitID + " ) 가 생성되었습니다(" + Mode.ToString() + ")", Color.SteelBlue, false);
        }
        /// <summary>
        /// LocalServer constructor. The SocketServer is kept so that, after a sync that updated the
        /// cache, this instance can tell its own connected clients to re-sync with code 30201.
        /// </summary>
        public BD_Client(SocketServer _Server, SendDataSetting _SendConfig, string m_BDI_ServerAddr, int m_BDI_ServerPort, string m_BDCompanyName, string m_BDSystemName, string m_PGMID, string m_OemID, string m_LimitID, List<PacketConfig> m_PacketCONF = null, string _ManagedKey = "")
        {
            BD_DEFINE.ALLST_TotalCount++;
            BD_DEFINE.ALLST_STLocalServer_Count++;

            this.m_Server = _Server;
            this.Mode = BD_ClientMode.LocalServer;
            CBigData.LineServer_STClient = this;
            SendConfig = _SendConfig;
            this.BDI_ServerAddr = m_BDI_ServerAddr;
            this.BDI_ServerPort = m_BDI_ServerPort;
            this.BDCompanyName = m_BDCompanyName;
            this.BDSystemName = m_BDSystemName;
            this.PGMID = m_PGMID;
            OemID = m_OemID;
            LimitID = m_LimitID;
            ManagedKey = _ManagedKey;

            // This replaces the global packet configuration, with null when none is passed. Of the
            // shown constructors, every one except the Client-role one does this, so the last one
            // built wins.
            BD_DEFINE.PacketCONF = m_PacketCONF;

            this.m_Client.OnDisConnected += new DisConnectedEventHandler(m_Client_OnDisConnected);
            this.m_Client.OnConnectError += new ConnectErrorEventHandler(m_Client_OnConnectError);
            this.m_Client.OnConnected += new ConnectedEventHandler(m_Client_OnConnected);
            this.m_Client.OnNeedTransData += new OnNeedTransDataEventHandler(m_Client_OnNeedTransData);
            this.m_Client.OnReceiveClient += new OnReceiveClientEventHandler(m_Client_OnReceiveClient);
            BaseMessage("BigData 시스템 Remote Server의 Main Server 연결 BD Client(Main서버 접속주소:" + BDI_ServerAddr + " ㆍ접속포트:" + BDI_ServerPort.ToString()
                + " ㆍPGM:" + this.PGMID + " ㆍID:" + LimitID + " ㆍ관리키:" + this.ManagedKey + " ㆍ회사: " + this.BDCompanyName + " ㆍ시스템:" + BDSystemName + ") 가 생성되었습니다(" + Mode.ToString() + ")", Color.SteelBlue, false);
        }
        /// <summary>
        /// SystemClient constructor without an address: BDI_ServerAddr and BDI_ServerPort keep
        /// their field defaults, and SendConfig stays null, so eventsource reports Server.
        /// </summary>
        public BD_Client(string m_BDCompanyName, string m_BDSystemName, string m_PGMID, string m_OemID, string m_LimitID, List<PacketConfig> m_PacketCONF = null, string _ManagedKey = "")
        {
            BD_DEFINE.ALLST_TotalCount++;
            BD_DEFINE.ALLST_SystemClient_Count++;

            this.Mode = BD_ClientMode.SystemClient;  
            CBigData.Client_STClient = this;
            this.BDCompanyName = m_BDCompanyName;
            this.BDSystemName = m_BDSystemName;
            this.PGMID = m_PGMID;
            OemID = m_OemID;
            LimitID = m_LimitID;
            ManagedKey = _ManagedKey;

            BD_DEFINE.PacketCONF = m_PacketCONF;

            this.m_Client.OnDisConnected += new DisConnectedEventHandler(m_Client_OnDisConnected);
            this.m_Client.OnConnectError += new ConnectErrorEventHandler(m_Client_OnConnectError);
            this.m_Client.OnConnected += new ConnectedEventHandler(m_Client_OnConnected);
            this.m_Client.OnNeedTransData += new OnNeedTransDataEventHandler(m_Client_OnNeedTransData);
            this.m_Client.OnReceiveClient += new OnReceiveClientEventHandler(m_Client_OnReceiveClient);
            BaseMessage("BigData 전체 동기화 Client용 ST Client(PGM:" + this.PGMID + " ㆍID:" + LimitID + " ㆍ회사: " + this.BDCompanyName + " ㆍ시스템:" + BDSystemName + ") 가 생성되었습니다(" + Mode.ToString() + ")", Color.SteelBlue, false);
        }
        /// <summary>
        /// SystemClient constructor that also takes the server address and port; otherwise the same
        /// as the one above.
        /// </summary>
        public BD_Client(string m_BDI_ServerAddr, int m_BDI_ServerPort,
                         string m_BDCompanyName, string m_BDSystemName, string m_PGMID, string m_OemID, string m_LimitID, List<PacketConfig> m_PacketCONF = null, string _ManagedKey = "")
        {
            BD_DEFINE.ALLST_TotalCount++;
            BD_DEFINE.ALLST_SystemClient_Count++;

            this.Mode = BD_ClientMode.SystemClient;
            CBigData.Client_STClient = this;
            this.BDI_ServerAddr = m_BDI_ServerAddr;
            this.BDI_ServerPort = m_BDI_ServerPort;
            this.BDCompanyName = m_BDCompanyName;
            this.BDSystemName = m_BDSystemName;
            this.PGMID = m_PGMID;
            OemID = m_OemID;
            LimitID = m_LimitID;
            ManagedKey = _ManagedKey;

            BD_DEFINE.PacketCONF = m_PacketCONF;

            this.m_Client.OnDisConnected += new DisConnectedEventHandler(m_Client_OnDisConnected);
            this.m_Client.OnConnectError += new ConnectErrorEventHandler(m_Client_OnConnectError);
            this.m_Client.OnConnected += new ConnectedEventHandler(m_Client_OnConnected);
            this.m_Client.OnNeedTransData += new OnNeedTransDataEventHandler(m_Client_OnNeedTransData);
            this.m_Client.OnReceiveClient += new OnReceiveClientEventHandler(m_Client_OnReceiveClient);
            BaseMessage("BigData 전체 동기화 Client용 ST Client(서버접속주소:" + BDI_ServerAddr + " ㆍ접속포트:" + BDI_ServerPort.ToString() + " ㆍPGM:" + this.PGMID + " ㆍID:" + LimitID + " ㆍ회사: " + this.BDCompanyName + " ㆍ시스템:" + BDSystemName + ") 가 생성되었습니다(" + Mode.ToString() + ")", Color.SteelBlue, false);
        }

        /// <summary>
        /// Writes the framing and feature flags into the socket client's shared PacketConfig
        /// object. It then calls ApplyPacketConfig so that the socket client is told the values
        /// changed.
        /// </summary>
        private void SetPacketSetting(PacketConfig conf, string ProductID, bool m_SVRhaveStartEnd, bool m_SVRhaveCRC, bool m_SVRBigEndian, bool m_SVR2ByteLen, bool m_useCompress, bool m_useSecurity, bool m_useReceiveThread, bool m_useLogin, bool m_useFirstSendProductID, SocketPacket selpacketype)
        {
            conf.ProductID = ProductID;
            conf.SVRhaveStartEnd = m_SVRhaveStartEnd;
            conf.SVRhaveCRC = m_SVRhaveCRC;
            conf.SVRBigEndian = m_SVRBigEndian;
            conf.SVR2ByteLen = m_SVR2ByteLen;
            conf.useCompress = m_useCompress;
            conf.useSecurity = m_useSecurity;
            conf.useReceiveThread = m_useReceiveThread;
            conf.useLogin = m_useLogin;
            conf.useFirstSendProductID = m_useFirstSendProductID;

            conf.ClientPacketType = selpacketype;

            this.m_Client.ApplyPacketConfig();
        }

        #endregion

        /// <summary>
        /// Reconnects with the remembered DataSyncMode, no new address, no login form and the
        /// packet settings reapplied.
        /// </summary>
        public void Connect()
        {
            Connect(DataSyncMode, "", 0, "", false, false, false);
        }

        /// <summary>
        /// Like Connect() but lets the caller pick the sync mode and allow the login form.
        /// </summary>
        public void Connect(BD_FS_MODE m_DataSyncMode, bool CanSelect)
        {
            Connect(m_DataSyncMode, "", 0, "", CanSelect, false, false);
        }
        /// <summary>
        /// User-initiated login: the current address, port and ID are passed as the new values.
        /// With isFromUser true the form is always shown as a dialog, and the packet settings are
        /// not reapplied.
        /// </summary>
        public void Login()
        {
            Connect(DataSyncMode, this.BDI_ServerAddr, this.BDI_ServerPort, this.LimitID, true, this.userUseAutoConnect, true);
        }
        /// <summary>
        /// Remembered by every Connect call and sent with each full-sync request, including those
        /// triggered later by code 30201.
        /// </summary>
        public BD_FS_MODE DataSyncMode = BD_FS_MODE.None;
        public bool userUseAutoConnect = false;
        /// <summary>
        /// Main connect path: record state, optionally apply packet settings, take a new address
        /// and/or the login form's values, then either drop a connection to a changed address or
        /// start the reconnect timer.
        /// </summary>
        public void Connect(BD_FS_MODE m_DataSyncMode, string newBDI_ServerAddr = "", int newBDI_ServerPort = 0, string newLimitID = "", bool CanSelect = false, bool UseAutoConnect = false, bool isFromUser = false)
        {
            this.DataSyncMode = m_DataSyncMode;
            this.userUseAutoConnect = UseAutoConnect;

            // Clearing disConnectFlag lets the timer ticks and ConnectBDI_Server connect again
            // after an earlier DisConnect.
            BD_DEFINE.TryBigData = true;
            disConnectFlag = false;

            BaseMessage("BigData Interface 접속 준비.");

            // Only non-user calls reapply the packet settings. These turn on the protobuf packet
            // type, compression, the receive thread, login and sending the product ID first;
            // start/end markers, CRC, big endian, 2-byte length and security are turned off. An
            // exception here is swallowed so the connect still proceeds.
            if (!isFromUser)
            {
                try
                {
                    this.SetPacketSetting(m_Client.CONFIG.PacketConfig, PGMID, false, false, false, false, true, false, true, true, true, SocketPacket.UseBDProtobuf);
                }
                catch { }
            }

            bool isAddressChanged = false;
            bool hasNewAddress = false;

            // Passed to the login form; stays empty when the socket is not connected.
            string NowConnectedInfo = "";
            if (m_Client.DATA.isConnected) NowConnectedInfo = BDI_ServerAddr + "," + BDI_ServerPort.ToString() + " connected";

            // A new address counts only when both address and port are given. LimitID is then
            // compared even if newLimitID is empty, so Connect(mode, "h", 1, "") with LimitID "A"
            // clears LimitID and marks a change.
            if (newBDI_ServerAddr != "" && newBDI_ServerPort != 0) // 버퍼가 기본값인 0으로 들어오면 오류 발생을 방지함.
            {
                hasNewAddress = true;
                if (!(BDI_ServerAddr == newBDI_ServerAddr))
                {
                    BDI_ServerAddr = newBDI_ServerAddr;
                    isAddressChanged = true;
                }
                if (!(BDI_ServerPort == newBDI_ServerPort))
                {
                    BDI_ServerPort = newBDI_ServerPort;
                    isAddressChanged = true;
                }
                if (!(LimitID == newLimitID))
                {
                    LimitID = newLimitID;
                    isAddressChanged = true;
                }
            }

            if (CanSelect)
            {
                // The form receives the values as they stand after any new address was applied
                // above.
                FrmBDLogin LoginForm = new FrmBDLogin(m_DataSyncMode, NowConnectedInfo, BDI_ServerAddr, BDI_ServerPort, LimitID, isFromUser, UseAutoConnect);

                DialogResult resultForm = System.Windows.Forms.DialogResult.Cancel;
                // The dialog is skipped only for a non-user call when the form reports it can
                // auto-connect; in that case OK is assumed and the form's current text boxes are
                // read as they are.
                if (isFromUser || !LoginForm.CanAutoConnect)
                {
                    resultForm = LoginForm.ShowDialog();
                }
                else
                {
                    resultForm = DialogResult.OK;
                }
                // Each field that differs from the form is copied back, and the change is flagged
                // so that a live connection to the old target is dropped below.
                if (resultForm == System.Windows.Forms.DialogResult.OK)
                {
                    if (BDI_ServerAddr != LoginForm.txtAddress.Text)
                    {
                        BDI_ServerAddr = LoginForm.txtAddress.Text;
                        isAddressChanged = true;
                    }
                    // The port text is parsed with ToInteger, both for the comparison and for the
                    // assignment.
                    if (BDI_ServerPort != LoginForm.txtPort.Text.ToInteger())
                    {
                        BDI_ServerPort = LoginForm.txtPort.Text.ToInteger();
                        isAddressChanged = true;
                    }
                    if (LimitID != LoginForm.txtUserID.Text)
                    {
                        LimitID = LoginForm.txtUserID.Text;
                        isAddressChanged = true;
                    }

                    if (LoginPW != LoginForm.txtUserPw.Text)
                    {
                        LoginPW = LoginForm.txtUserPw.Text;
                        isAddressChanged = true;
                    }
                    // Only when the requested mode is not the enum's zero value does the Recent
                    // checkbox choose between KeyData_RealAadRecent and KeyData_Real.
                    if (m_DataSyncMode != 0)
                    {
                        if (LoginForm.chkRecentData.Checked)
                        {
                            DataSyncMode = BD_FS_MODE.KeyData_RealAadRecent;
                        }
                        else
                        {
                            DataSyncMode = BD_FS_MODE.KeyData_Real;
                        }
                    }
                }
                else if (resultForm == DialogResult.Cancel)
                {
                    if (isFromUser)
                    {
                        //연결중인 상태도 있다.
                    }
                    else
                    {
                        Var.AppCloseSequence();  //로그인 창에서 취소 시 프로그램 종료
                    }
                    return;
                }
            }

            // A changed target while connected only disconnects; OnDisConnected then calls
            // ReConnect, and the timer connects to the new values. Once the timer exists,
            // ReConnect does nothing, so the running timer picks up the updated fields on its next
            // tick.
            if (hasNewAddress || CanSelect)
            {
                if (isAddressChanged && m_Client.DATA.isConnected)
                {
                    BaseMessage("기존과 접속 주소가 틀려 기존 접속을 해지 합니다.");
                    this.m_Client.DisConnect();
                }
                else
                {
                    ReConnect();
                }
            }
            else
            {
                BaseMessage("BD Server로 접속 및 동기화를 시작 합니다.");
                ReConnect();
            }
        }

        /// <summary>
        /// Incremented on each ConnectBDI_Server attempt and on each OnConnected event;
        /// ConFailCheck treats the value 1 as the first attempt having failed.
        /// </summary>
        int ConCount = 0;
        /// <summary>
        /// The fallback runs only at ConCount 1, so only the first failure loads a cache or
        /// initializer; later failures just close the progress dialog. A LocalServer with
        /// registered initialize handlers skips the cache: it marks the system initialized, fires
        /// load-complete and saves refresh-sync data.
        /// </summary>
        private void ConFailCheck(string messae)
        {
            if (ConCount == 1)
            {
                if (Mode == BD_ClientMode.LocalServer)//접속 실패이며 Local Server면
                {
                    BD_DEFINE.StatusMessage("Initalize Function", Color.Green);
                    if (BD_DEFINE.BDInitalizeExecute_EventCount > 0)
                    {
                        BaseMessage("Remote 서버에서 메인 서버에 접속되지 않아 초기화 함수로 Initalize 합니다(캐쉬도 존재 안함)" + messae, Color.Red, true);
                        ixlaVel.BigData.bdinitalized = true;
                        ixlaVel.BigData.KeyLoadingComplete();
                        BD_DEFINE.SystemInfo.useBDSystem = true;
                        BD_DEFINE.FireBDLoadComplete(BD_EVENTSOURCE.Unknown, null, false);
                        BD_DEFINE.SaveLocalRefreshSyncData(SendConfig, BDCompanyName, BDSystemName, PGMID, OemID, LimitID, ManagedKey);
                        BaseMessage("Remote 서버 초기화 완료(비동기화된 초기화함수로 구동됨. 메인 서버 접속이 필요함)"+ messae);
                    }
                    else
                    {
                        LoadLocalBDSystem("");
                    }
                }
                else
                {
                    LoadLocalBDSystem("");
                }
            }

            // The dialog is closed through prog.InvokeEx, and prog is re-checked inside the lambda
            // because another path may already have cleared it.
            if(ShowProgress)
            {
                prog.InvokeEx(() =>
                {
                    if (prog != null)
                    {
                        prog.DoWorking(1, "");
                        BaseMessage("서버에 접속되지 않았습니다." + messae, Color.Red, true);
                        prog.DoClose("");
                        prog = null;
                    }
                });
            }
        }
        private void BaseMessage(string message)
        {
            BaseMessage(message, Color.Black, false);
        }
        /// <summary>
        /// Writes to the BD_DEFINE log and mirrors the text onto the progress dialog while one is
        /// open.
        /// </summary>
        private void BaseMessage(string message, Color color, bool isError = false)
        {
            BD_DEFINE.Message(message, color, isError);
            if (prog != null)
            {
                if (prog != null) prog.DoWorkingMessage(message);
            }
        }
        /// <summary>
        /// Reports the status, runs the first-failure fallback, then makes sure the reconnect timer
        /// exists.
        /// </summary>
        private void m_Client_OnConnectError(object sender, ConnectErrorEventArgs e)
        {
            BD_DEFINE.FireBDCheckConnectStatus(eventsource, this, m_Client, m_Client.DATA.isConnected);
            ConFailCheck(e.Message);
            ReConnect();
        }

        /// <summary>
        /// On success the connected counter for this role is raised. SystemClient and LocalServer
        /// then request the full setting sync, whose 30200 reply finishes the work in
        /// ReceiveLinkDataResponse. The Client role has nothing to sync, so the progress dialog
        /// closes here.
        /// </summary>
        private void m_Client_OnConnected(object sender, ConnectedEventArgs e)
        {
            if (ShowProgress)
            {
                if (prog != null) prog.DoStep(2, "키 동기화 작업 진행", 2);
            }

            BD_DEFINE.FireBDCheckConnectStatus(eventsource, this, m_Client, m_Client.DATA.isConnected);

            ConCount++;
            // The event can arrive with the socket not connected; this is then handled like a
            // failed attempt.
            if (m_Client.DATA.isConnected)
            {
                if (Mode == BD_ClientMode.Client)
                {
                    BD_DEFINE.ALLST_STClient_Connected++;
                }
                else if (Mode == BD_ClientMode.LocalServer)
                {
                    BD_DEFINE.ALLST_STLocalServer_Connected++;
                }
                else if (Mode == BD_ClientMode.SystemClient)
                {
                    BD_DEFINE.ALLST_SystemClient_Connected++;
                }

                BaseMessage("BigData Interface 서버(" + BDI_ServerAddr + ")에 통신 연결(Socket Connected) 되었습니다.", Color.SteelBlue, false);
                if (Mode == BD_ClientMode.SystemClient || Mode == BD_ClientMode.LocalServer)
                {
                    BD_DEFINE.StatusMessage("Setting SYNC Request", Color.Green);
                    BD_DEFINE.RequestALLSysnc(SendConfig, m_Client, BDCompanyName, BDSystemName, PGMID, OemID, LimitID, ManagedKey, DataSyncMode);

                }
                else
                {
                    if (ShowProgress)
                    {
                        prog.InvokeEx(() =>
                        {
                            if (prog != null)
                            {
                                prog.DoWorking(1, "");
                                BaseMessage("서버 접속을 완료 하였습니다.");
                                prog.DoClose("");
                            }
                            prog = null;
                        });
                    }
                }
            }
            else
            {
                string mes = "BigData Interface 서버(" + BDI_ServerAddr + ")에 연결되지 않았습니다";
                BaseMessage(mes);
                ConFailCheck(mes);
            }
        }
        /// <summary>
        /// Lowers the connected counter for this role, then runs the fallback and ReConnect. The
        /// timer keeps retrying unless DisConnect set disConnectFlag.
        /// </summary>
        private void m_Client_OnDisConnected(object sender, DisConnectedEventArgs e)
        {
            BD_DEFINE.FireBDCheckConnectStatus(eventsource, this, m_Client, m_Client.DATA.isConnected);
            if (Mode == BD_ClientMode.Client)
            {
                BD_DEFINE.ALLST_STClient_Connected--;
            }
            else if (Mode == BD_ClientMode.LocalServer)
            {
                BD_DEFINE.ALLST_STLocalServer_Connected--;
            }
            else if (Mode == BD_ClientMode.SystemClient)
            {
                BD_DEFINE.ALLST_SystemClient_Connected--;
            }
            
            ConFailCheck(e.Message);
            ReConnect();
        }

        public BD_ClientMode Mode = BD_ClientMode.SystemClient;

        /// <summary>
        /// ClientPGM whenever a SendConfig was supplied (only the Client and LocalServer
        /// constructors take one), otherwise Server.
        /// </summary>
        public BD_EVENTSOURCE eventsource
        {
            get
            {
                if (this.SendConfig != null) return BD_EVENTSOURCE.ClientPGM;
                return BD_EVENTSOURCE.Server;
            }
        }


        /// <summary>
        /// Defaults used by the constructors that do not take these values.
        /// </summary>
        public string BDI_ServerAddr = "bigdata-server.example";
        public int BDI_ServerPort = 8500;

        public string BDCompanyName = "CALROZO";
        public string BDSystemName = "PPDM";
        public string PGMID = "EDITOR";
        public string OemID = "";
        public string LimitID = "";
        /// <summary>
        /// Starts as BD_DEFINE.BD_TRANSPW and is replaced by the password typed into the login
        /// form.
        /// </summary>
        public string LoginPW = BD_DEFINE.BD_TRANSPW;
        public string ManagedKey = "";

        /// <summary>
        /// Created by a field initializer, which runs before any constructor body, so the
        /// constructors can subscribe to its events.
        /// </summary>
        public SocketClient m_Client = new SocketClient(SocketPacket.UseBDProtobuf);

        /// <summary>
        /// When true, ConnectBDI_Server opens a progress dialog, and the connect and sync paths
        /// step and close it.
        /// </summary>
        public bool ShowProgress = false;
        /// <summary>
        /// Set only by DisConnect and cleared by Connect; while set, timer ticks and
        /// ConnectBDI_Server do nothing.
        /// </summary>
        private bool disConnectFlag = false;
        private FrmProgressDialogEx prog = null;

        public bool isConnected
        {
            get
            {
                return m_Client.DATA.isConnected;
            }
        }

        /// <summary>
        /// A System.Windows.Forms timer, so its Tick is raised through the message loop of the
        /// thread that created it.
        /// </summary>
        private Timer ReconTimer = null;

        public SendDataSetting SendConfig = null;

        public SocketServer m_Server = null;

        /// <summary>
        /// The first call creates the timer, runs one tick at once so the first attempt does not
        /// wait 3 seconds, then enables ticks every 3000 ms. Later calls change nothing, because
        /// the existing timer already keeps retrying.
        /// </summary>
        private void ReConnect()
        {
            if (ReconTimer == null)
            {
                ReconTimer = new Timer();
                ReconTimer.Tick += new EventHandler(ReconTimer_Tick);
                ReconTimer.Interval = 3000; // 3초
                ReconTimer_Tick(ReconTimer, null);
                ReconTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Raised with every received packet before this class does its own handling.
        /// </summary>
        [Description("ReceiveData Events [TASK]")]
        [Category("velrania Component Event")]
        public event OnReceiveClientEventHandler OnReceiveClient;

        /// <summary>
        /// Supplies the data for a packet the socket layer is building, but only when the BigData
        /// system is in use. Without a work type the key setting is looked up by protocol code,
        /// otherwise by e.Key and 0. A missing setting or a failed read shows a modal message box
        /// and adds nothing.
        /// </summary>
        private void m_Client_OnNeedTransData(object sender, OnNeedTransDataEventArgs e)
        {
            if (!BD_DEFINE.SystemInfo.useBDSystem) return;

            ushort ProtocolCode = e.Packet.Code;
            int Key = e.bb.index;
            KeySetting setting = null;
            if (e.info.WORKTYPE == BDDEF.NoneType)
            { setting = BD_DEFINE.GetKeySetting(ProtocolCode); }       //업무타입이 없으면 프로토콜 코드로 키설정을 가져온다.
            else
            {
                setting = BD_DEFINE.GetKeySetting(e.Key, 0);     //업무 타입이 있으면 ProductID와 업무타입으로 키설정을 가져온다.
            }

            if (setting == null)
            {
                System.Windows.Forms.MessageBox.Show(ProtocolCode.ToString() + " 설정이 존재하지 않습니다.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ReadBDDataResult result = BD_DEFINE.ReadBDData(e.bb, setting, null);
                if (!result.isSuccess)
                {
                    System.Windows.Forms.MessageBox.Show(result.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    e.AddLoopData(result.Result, true);
                }
            }
        }

        bool testBlock = false;
        /// <summary>
        /// Dispatch by code: 30201 means the server's BigData settings changed and triggers a new
        /// full-sync request; 30200 carries the full sync reply; any other code carries data items.
        /// </summary>
        private void m_Client_OnReceiveClient(object sender, OnReceiveClientEventArgs e)
        {
            if (testBlock) return;

            if (OnReceiveClient != null) OnReceiveClient(this, e);

            ushort Code = e.Packet.Code;
            BD_COMMDATA packet = e.Packet.bdcomm;
            bool BigEndian = m_Client.CONFIG.PacketConfig.SVRBigEndian;

            if (Code == 30201)//BD Data정보가 변경됨을 알림.
            {
                BaseMessage("서버 BigData 정보가 변경됨을 알려와서 다시 동기화를 진행합니다.");
                BD_DEFINE.StatusMessage("Setting SYNC Request", Color.Green);
                BD_DEFINE.RequestALLSysnc(SendConfig, m_Client, BDCompanyName, BDSystemName, PGMID, OemID, LimitID, ManagedKey, DataSyncMode);
            }
            else if (Code == 30200)//전체 정보를 보내옴
            {
                ReceiveLinkDataResponse(BigEndian, e.Packet.Data.Byte);
            }
            else//BD데이터가 도착함.
            {
                // One save list and one GlobalBDProcess are shared by all items of a packet, so
                // every item in it is processed in the same batch.
                SortedList<string, object> NowSaveItems = new SortedList<string, object>();
                GlobalBDProcess GlobalProcess = new GlobalBDProcess();
                if (packet != null)
                {
                    for (int j = 0; j < packet.Items.Count; j++)
                    {
                        BD_DATA data = packet.Items[j];
                        ixlaVel.BigData.ProcessBDData(data, GlobalProcess, BDDataSaveMode.Min, false, NowSaveItems);

                        bool isList = true;
                        if (isList)
                        {
                            // An item whose Value is a List of BD_DATA also has each element
                            // processed after the item itself. Only one level of nesting is
                            // walked.
                            List<BD_DATA> list = data.Value as List<BD_DATA>;
                            if (list != null)
                            {
                                for (int a = 0; a < list.Count; a++)
                                {
                                    BD_DATA listdata = list[a];
                                    ixlaVel.BigData.ProcessBDData(list[a], GlobalProcess, BDDataSaveMode.Min, false, NowSaveItems);
                                }
                            }
                        }
                    }
                    // Invalidation runs once per packet after all items, not per item; a packet
                    // with no bdcomm body skips it.
                    BD_DEFINE.InvalidateALL();//이벤트 처리당 1회 전송
                }
            }
        }

        /// <summary>
        /// Decodes the protobuf BD_CLIENTLINKRES and applies it as the full sync data.
        /// ApplyFullSyncData reports whether the local cache was updated, and that flag is sent
        /// with the key-sync-complete event. Then UseBDSystem initializes from FullSyncData, with
        /// three outcomes: failure, success without keys, or success.
        /// </summary>
        public void ReceiveLinkDataResponse(bool BigEndian, byte[] receivedbytes)
        {
            string mes = "";
            if (ShowProgress)
            {
                prog.InvokeEx(() =>
                {
                    if (prog != null) prog.DoWorking(1, "");
                    BaseMessage("키 동기화 응답을 수신하였습니다.");
                });
            }
            BD_DEFINE.StatusMessage("Setting SYNC Apply", Color.SteelBlue);

            BD_CLIENTLINKRES received = receivedbytes.FromProtobufBytes<BD_CLIENTLINKRES>();

            bool isReceiveCacheUpdate = BD_DEFINE.ApplyFullSyncData(receivedbytes,received, BigEndian);
            BD_DEFINE.FireKeySyncComplete(eventsource, this, isReceiveCacheUpdate, BD_DEFINE.FullSyncData);


            if (ShowProgress)
            {
                prog.InvokeEx(() =>
                {
                    BaseMessage("수신한 설정 동기화 정보로 ixlaVel.BigData.UseBDSystem(FullSyncData 정보)로 BigData 시스템을 초기화 시작 합니다.");
                });
            }
            var res = ixlaVel.BigData.UseBDSystem(BD_DEFINE.FullSyncData, false, "", null, false);
            if (!res.isSuccess)
            {
                mes = "수신된 BigData 설정 동기화 정보 적용중 오류가 발생하여 시스템 초기화에 실패하였습니다.";
                if (ShowProgress)
                {
                    prog.InvokeEx(() =>
                    {
                        BaseMessage(mes);
                        prog.DoClose("");
                    });
                }
                BD_DEFINE.Message(mes, Color.Red, true);
                BD_DEFINE.StatusMessage("Setting SYNC ERROR", Color.Red);
            }
            else if (BD_DEFINE.ALL_KEYINFO.Count <= 0)
            {
                mes = "서버에서 수신한 설정 동기화 정보를 반영하였으나 키가 존재하지 않습니다.";
                if (ShowProgress)
                {
                    prog.InvokeEx(() =>
                    {
                        BaseMessage(mes);
                        prog.DoClose("");
                    });
                }
                BD_DEFINE.Message(mes, Color.Red, true);
                BD_DEFINE.StatusMessage("NO KeyData Error", Color.Red);
                MessageBox.Show(mes, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // For the two real-data modes, SyncDataBytes starts with a ushort key count. The
                // data is applied only when that count equals the number of keys now loaded; on a
                // mismatch the apply is skipped without a message.
                if (received.SyncDataMode == BD_FS_MODE.KeyData_Real || received.SyncDataMode == BD_FS_MODE.KeyData_RealAadRecent)
                {
                    ByteControl bb = new ByteControl(received.SyncDataBytes, BigEndian);
                    int keycount = bb.ReadUShort();
                    if (keycount == BD_DEFINE.ALL_KEYINFO.Count)
                    {
                        // This local prog is separate from the field. It is created only for
                        // payloads of 10485760 bytes or more, and is otherwise passed as null to
                        // the apply call.
                        FrmProgressDialogEx prog = null;
                        if (received.SyncDataBytes.Length >= 10485760)
                        {
                            string compmes = string.Format("서버의 메모리 도착({0}개, {1}Byte). 적용작업", ExtensionNumber.FormatNumber(BD_DEFINE.ALL_KEYINFO.Count), ExtensionNumber.FormatByte(bb.ByteData.Length));
                            prog = new FrmProgressDialogEx("ApplyData", 1, keycount, true, true);
                            iasm.MainForm.InvokeEx(() => { prog.Show(iasm.MainForm); prog.DoStep(1, compmes, keycount); });  //FileSave관련 부모Form은 항상 메인폼으로 해야 한다
                        }
                        // The apply is handed to iasm.TaskEx rather than run inline here.
                        iasm.TaskEx(() =>
                        {
                            SOCKETDEFINE.ApplyReceiveSyncData(received.SyncDataMode, false, keycount, bb, prog, false, true, 0);
                        });
                    }
                }
                
                if (ShowProgress)
                {
                    prog.InvokeEx(() =>
                    {
                        BaseMessage("BigData 시스템 초기확 모두 완료되었습니다.");
                    });
                }
                // When the LocalServer's cache changed, each connected downstream client gets an
                // empty 30201 packet, holding the server's ClientLock while the list is walked. A
                // client running this class answers 30201 by requesting a full sync again.
                if (Mode == BD_ClientMode.LocalServer)
                {
                    if (isReceiveCacheUpdate)
                    {
                        lock (m_Server.DATA.ClientLock)
                        {
                            for (int cc = 0; cc < m_Server.DATA.Clients.Count; cc++)
                            {
                                ClientSocketInfo client = m_Server.DATA.Clients[cc];
                                if (client == null) continue;
                                BaseMessage("Client중 " + client.ProductID + " " + client.ClientID + "에 내 정보가 변경됨을 알렸습니다.");
                                client.Manager.Send(30201, new byte[] { });
                            }
                        }
                    }
                }

                mes = "서버에서 수신한 설정 동기화 정보를 모두 반영하여 BigData 초기화 작업을 모두 완료하였습니다.(UseBDSystem System Ready)";
                if (ShowProgress)
                {
                    prog.InvokeEx(() =>
                    {
                        if (prog != null)
                        {
                            prog.DoWorking(2, "");
                            BaseMessage(mes);
                            prog.DoClose("");
                        }
                        prog = null;
                    });
                }
                if (Mode == BD_ClientMode.LocalServer)
                {
                    BD_DEFINE.StatusMessage("LOCALSERVER SYNCED", Color.SteelBlue);
                }
                else
                {
                    BD_DEFINE.StatusMessage("SYNC CLIENT COMPLETE", Color.SteelBlue);
                }
                
                BaseMessage(mes, Color.SteelBlue, false);
            }
        }

        /// <summary>
        /// 서버에 접속되지 못하였을 때 Local Cache를 통해서 초기화 한다.
        /// </summary>
        public ActionResult LoadLocalBDSystem(string newLimitID = "")
        {
            ActionResult result = new ActionResult();

            // An empty newLimitID keeps the current LimitID.
            if (newLimitID != "" && LimitID != newLimitID)
                LimitID = newLimitID;

            // A program of type MainServer does not load a local cache; it returns a result
            // carrying only the skip message.
            if (BD_DEFINE.PgmInfo != null && BD_DEFINE.PgmInfo.PgmType == BD_PGMType.MainServer)
            {
                result.Message = "Main Server로 Local 시스템을 Skip 합니다.";
                return result;
            }

            BD_DEFINE.StatusMessage("Load Local Cache", Color.Green);
            // The cache is looked up by company, system, PGM, OEM and limit ID, so a change to any
            // of them selects a different cache.
            result = ixlaVel.BigData.LoadLocalBDSystem(BDCompanyName, BDSystemName, PGMID, OemID, LimitID);
            if (result.isSuccess)
            {
                BaseMessage("서버에 접속되지 않아 Local Cache로 기존 BigData 설정 시스템을 그대로 구성 하였습니다.(서버와 동기화 되어야 정상적 사용이 가능합니다)", Color.DarkGreen, false);
                BD_DEFINE.StatusMessage("CACHE COMPLETE", Color.Silver);
            }
            else
            {
                BD_DEFINE.StatusMessage("Load Local Error", Color.Red);
                BaseMessage("서버에 접속되지 않아 Local Cache로 시스템을 로딩중 오류로 구성하지 못하였습니다." + result.Message, Color.Red, true);
            }


            return result;
        }
        
        /// <summary>
        /// BigData Server와 접속을 해지합니다.
        /// </summary>
        public void DisConnect()
        {
            disConnectFlag = true;
            if (this.m_Client.DATA.isConnected)
                this.m_Client.DisConnect();
        }

        /// <summary>
        /// Skips the tick while an attempt is in progress, while already connected, or after
        /// DisConnect.
        /// </summary>
        private void ReconTimer_Tick(object sender, EventArgs e)
        {
            if (m_Client.DATA.isConnectting) return;
            if (m_Client.DATA.isConnected) return;
            if (disConnectFlag) return;
            ConnectBDI_Server();
        }

        public bool ConnectBDI_Server()
        {

            bool result = false;
            if (disConnectFlag) return result;

            // Builds the login ID. LocalServer uses OemID + LimitID. Client and SystemClient
            // prefix the executable's file name and a colon. Example: "Editor.exe", OemID "X",
            // LimitID "{PCName}" on PC "PC1" gives "Editor:XPC1". An empty result, possible only
            // for LocalServer, becomes the computer name.
            string limitid = this.LimitID;

            if (Mode == BD_ClientMode.LocalServer)
            {
                limitid = OemID + this.LimitID;
                
            }
            else if (Mode == BD_ClientMode.SystemClient || Mode == BD_ClientMode.Client)
            {
                limitid = sydetro.iasm.File.GetFileOnlyName(sydetro.iasm.Module.AppExecute()) + ":" + OemID + this.LimitID;
            }

            if (limitid == "")
            {
                limitid = iasm.ComputerInfo.GetComputerName();
            }
            else
            {
                limitid = limitid.ReplaceEx("{PCName}", iasm.ComputerInfo.GetComputerName());
            }

            HwCommList<NameBytes> PRODUCT_INFO = new HwCommList<NameBytes>();

            
            if (disConnectFlag) return result;

            string messstring = "BD Server에 " + PGMID + "로 " + Mode.ToString() + " 역활 접속(" + BDI_ServerAddr + ":" + BDI_ServerPort.ToString() + ") 중입니다";
            BaseMessage(messstring);

            // Any dialog still open from an earlier attempt is closed (errors ignored) and
            // replaced by a fresh two-step dialog.
            if (ShowProgress)
            {
                if (prog != null)
                {
                    try
                    {
                        prog.DoClose("");
                    }
                    catch { }
                    prog = null;
                }
                prog = new FrmProgressDialogEx("서버 접속", 2, 3);
                prog.Show();
                prog.DoStep(1, messstring, 1);
            }
            ConCount++;
            // The first attempt in the LocalServer role waits 1000 ms on the calling thread before
            // connecting; every other attempt connects at once with the same arguments.
            if(ConCount == 1 && Mode == BD_ClientMode.LocalServer)
            {
                System.Threading.Thread.Sleep(1000);
                m_Client.Connect(BDI_ServerAddr, BDI_ServerPort, PGMID, limitid, this.LoginPW,"", "", "", true, null, PRODUCT_INFO);
            }
            else
            {
                m_Client.Connect(BDI_ServerAddr, BDI_ServerPort, PGMID, limitid, this.LoginPW,"", "", "", true, null, PRODUCT_INFO);
            }
            return result;
        }

        /// <summary>
        /// Sends only while connected; otherwise returns a result with Success false, and nothing
        /// is queued or retried.
        /// </summary>
        public PacketSendResult Send(BDDataHanddler bd, string[] typeData = null, int OperationNo = 0)
        {
            PacketSendResult result = new PacketSendResult();
            result.Success = false;
            if (m_Client != null && m_Client.DATA.isConnected)
            {
                if (BD_DEFINE.MoreDebug) BD_DEFINE.DebugMessage("BDDataHanddler Send시작(접속여부:" + m_Client.DATA.isConnected + ", BigEngian:" + m_Client.Manager.pHandler.Option.SVRBigEndian + ")");
                result = m_Client.Manager.Send(bd, typeData, OperationNo);
            }
            else
            {
                if (BD_DEFINE.MoreDebug) BD_DEFINE.DebugMessage("BDDataHanddler Send 불가능(접속안되어 있음)");
            }
            return result;
        }

        /// <summary>
        /// Requests data sync with code 31993, an empty body and three string fields: the mode as
        /// an integer, showMessage and MaxRecentCount, in that order. The connection state is not
        /// checked.
        /// </summary>
        public void SendDataSync(BD_FS_MODE flag, int MaxRecentCount, bool showMessage = true)
        {
            m_Client.Manager.Send(31993, new byte[] { }, new string[]{flag.ToInteger().ToString() , showMessage.ToString(), MaxRecentCount.ToString() });
        }
        /// <summary>
        /// Sends the same full-sync request as a new connection does; only SystemClient and
        /// LocalServer may do so, and the Client role gets a warning box instead.
        /// </summary>
        public void SendSettingSync()
        {
            if (Mode == BD_ClientMode.SystemClient || Mode == BD_ClientMode.LocalServer)
            {
                BD_DEFINE.StatusMessage("Setting SYNC Request", Color.Green);
                BD_DEFINE.RequestALLSysnc(SendConfig, m_Client, BDCompanyName, BDSystemName, PGMID, OemID, LimitID, ManagedKey, DataSyncMode);

            }
            else
            {
                MessageBox.Show("설정 동기화가 불가능한 일반 STClient 입니다","불가능",MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
