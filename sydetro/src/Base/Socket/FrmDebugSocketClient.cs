/*
 * Shows a live debug window for one SocketClient. The constructor subscribes a handler to each
 * client event, and every handler first calls its EventFired_ method, which bumps a per-event
 * counter, logs the event and briefly flashes the matching label in tableEvents. Send and receive
 * handlers then add a packet row to listComm and light StatusS or StatusR, which BaseTimer clears
 * once a second has passed; selecting a row feeds its PACKET to velraniaPacketDebug1. File
 * progress events create or update listFile rows keyed by file key, keep-alive results go to
 * listKeepAlive, and communication errors go to mesError and the main log. Every BaseTimer tick
 * also rewrites the client's CONFIG and DATA as XML into the two browser tabs, and ConnectedStatus
 * locks the tabs while a connection is in progress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace sydetro.Base.Socket {
    public partial class FrmDebugSocketClient : System.Windows.Forms.Form {
        /// <summary>
        /// Built in the constructor from this form, after InitializeComponent and the label layout
        /// loop.
        /// </summary>
        public sydetro.Type.FormFlags FFLAG = null;
        /// <summary>
        /// The client being watched. Every handler and RefreshDebug read it, so it is assigned
        /// before anything else in the constructor.
        /// </summary>
        private SocketClient m_Client = null;

        /// <summary>
        /// beSendTime and beSending drive the StatusS light. The send handler stamps the time only
        /// when no indicator update is pending, and BaseTimer_Tick clears the light once at least
        /// 1000 ms have passed since that stamp.
        /// </summary>
        private DateTime beSendTime = DateTime.Now;
        private bool beSending = false;
        /// <summary>
        /// The same pair for the receive side and StatusR.
        /// </summary>
        private DateTime beReceiveTime = DateTime.Now;
        private bool beReceiving = false;
        /// <summary>
        /// Counts Message calls so that every tenth one calls iasm.DoEvents.
        /// </summary>
        private int mesCount = 0;

        /// <summary>
        /// Wires the form to target. InitializeComponent must run before the later steps because
        /// they touch tabDebug, tableEvents and velraniaPacketDebug1.
        /// </summary>
        public FrmDebugSocketClient(SocketClient target) {
            m_Client = target;
            this.InitializeComponent();

            // The designer gives tabDebug a fixed point and size. Docking it to fill makes it take
            // the space left between PanDebug, docked at the top, and the status strip at the
            // bottom.
            tabDebug.Dock = DockStyle.Fill;

            // Each of the 19 labels in tableEvents, the two status labels included, gets a
            // one-pixel margin and fills its cell. They then stretch with the table's 10 equal
            // columns and 2 equal rows.
            for(int i = 0; i < tableEvents.Controls.Count; i++) {
                tableEvents.Controls[i].Margin = new Padding(1);
                tableEvents.Controls[i].Dock = DockStyle.Fill;
            }

            this.FFLAG = new sydetro.Type.FormFlags(this);
            // Each client event gets its handler here. Some are also given a SocketEventFlag value
            // (Task or BeginInvoke), which the client reads; events without such a line keep
            // whatever flag the client already had.
            m_Client.OnBeforeConnect += new BeforeConnectEventHandler(this.m_Client_OnBeforeConnect);
            m_Client.OnBeforeConnectFlag = SocketEventFlag.Task;
            m_Client.OnConnecting += new ConnectingEventHandler(this.m_Client_OnConnecting);
            m_Client.OnConnectingFlag = SocketEventFlag.Task;
            m_Client.OnConnected += new ConnectedEventHandler(this.m_Client_OnConnected);
            // OnConnected is set to BeginInvoke, while the two earlier connect events use Task.
            // Its handler calls ConnectedStatus, which sets lblConStatus and tabDebug directly
            // without InvokeEx.
            m_Client.OnConnectedFlag = SocketEventFlag.BeginInvoke;
            m_Client.OnConnectError += new ConnectErrorEventHandler(this.m_Client_OnConnectError);
            m_Client.OnDisConnected += new DisConnectedEventHandler(this.m_Client_OnDisConnected);

            m_Client.OnSendClient += new OnSendClientEventHandler(this.m_Client_OnSendClient);
            // The send, receive and file-progress handlers change listComm, listFile and their own
            // fields directly. These three events are given the BeginInvoke flag.
            m_Client.OnSendClientFlag = SocketEventFlag.BeginInvoke;
            m_Client.OnReceiveClient += new OnReceiveClientEventHandler(this.m_Client_OnReceiveClient);
            m_Client.OnReceiveClientFlag = SocketEventFlag.BeginInvoke;
            m_Client.OnFileRequest += new OnFileRequestEventHandler(this.m_Client_OnFileRequest);

            m_Client.OnFileProgress += new OnFileProgressEventHandler(m_Client_OnFileProgress);
            m_Client.OnFileProgressFlag = SocketEventFlag.BeginInvoke;
            m_Client.OnNeedNetMessageForm += new NeedNetMessageFormEventHandler(this.m_Client_OnNeedNetMessageForm);
            m_Client.OnUserStateChanged += new EventHandler<OnUserStateChangedArgs>(this.m_Client_OnUserStateChanged);
            m_Client.NeedProgramExit += new NeedProgramExitEventHandler(this.m_Client_NeedProgramExit);

            m_Client.KeepAliveClient += new EventHandler<KeepAliveClientArgs>(this.m_Client_KeepAliveClient);
            // KeepAliveClient and OnCommError are set to Task. Their handlers wrap their list and
            // text-box updates in InvokeEx.
            m_Client.KeepAliveClientFlag = SocketEventFlag.Task;
            m_Client.ManualKeepAlive += new EventHandler<ManualKeepAliveArgs>(this.m_Client_ManualKeepAlive);
            m_Client.OnSecurityWork += new EventHandler<SecurityWorkArgs>(this.m_Client_OnSecurityWork);

            m_Client.OnCommError += new EventHandler<OnCommErrorEventArgs>(this.m_Client_OnCommError);
            m_Client.OnCommErrorFlag = SocketEventFlag.Task;

            // Passes the client's packet configuration to the packet viewer before any listComm
            // row can be selected.
            velraniaPacketDebug1.ApplyPacketConfig(m_Client.CONFIG.PacketConfig);
        }

        /// <summary>
        /// When more than one screen exists, moves the window to another screen and maximizes it.
        /// It prefers a screen lying wholly to the left of the current one; with a single screen
        /// the designer's CenterScreen placement stands.
        /// </summary>
        private void FrmDebugSocketClient_Load(object sender, EventArgs e) {
            Form fBase = this.FindForm();
            if(fBase == null) fBase = this.Owner;
            if(fBase != null) {
                // curScreen is the screen showing fBase, and every other screen is compared with
                // it.
                Screen curScreen = Screen.FromControl(fBase);
                if(Screen.AllScreens.Length > 1) {
                    bool isSetLocation = false;
                    for(int i = 0; i < Screen.AllScreens.Length; i++) {
                        Screen item = Screen.AllScreens[i];
                        if(curScreen == item) continue;
                        // A screen counts as lying to the left when its right edge is at or before
                        // the current screen's left edge. For example, a current screen spanning x
                        // 0 to 1920 and another spanning -1920 to 0 gives 0 <= 0, so the window
                        // moves to (-1910, top + 10).
                        if(item.Bounds.Right <= curScreen.Bounds.Left) {
                            isSetLocation = true;
                            // The location is set before maximizing, so the maximized window opens
                            // on the chosen screen.
                            this.Location = new System.Drawing.Point(item.Bounds.Left + 10, item.Bounds.Top + 10);
                            this.WindowState = FormWindowState.Maximized;
                            break;
                        }
                    }
                    // No screen lies to the left, so the first screen in Screen.AllScreens order
                    // that is not the current one is used.
                    if(!isSetLocation) {
                        for(int i = 0; i < Screen.AllScreens.Length; i++) {
                            Screen item = Screen.AllScreens[i];
                            if(curScreen == item) continue;

                            this.Location = new System.Drawing.Point(item.Bounds.Left + 10, item.Bounds.Top + 10);
                            this.WindowState = FormWindowState.Maximized;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shortcut that logs in black with no description.
        /// </summary>
        public void Message(string txt) {
            Message(txt, Color.Black);
        }

        /// <summary>
        /// Logs txt to the status bar with a leading space and to mes after a timestamp, then
        /// appends each line of desc in black. The status label's color is assigned only when it
        /// differs from the requested color.
        /// </summary>
        public void Message(string txt, Color color, string desc = "") {
            mesCount++;
            if(mesCount % 10 == 0)
                iasm.DoEvents();
            this.InvokeEx(new Action(() => {
                if(StatusMessage.ForeColor != color)
                    StatusMessage.ForeColor = color;
                StatusMessage.Text = " " + txt;
                mes.AppendLine(DateTime.Now.ToStringDB() + "] " + txt, color);
                if(desc != "") {
                    // CRLF pairs become LF first, so one split on LF yields clean lines. For
                    // example, desc "a\r\nb\nc" gives the three lines a, b and c.
                    string tdesc = desc.ReplaceEx("\r\n", "\n");
                    string[] tdescs = tdesc.Split("\n");
                    for(int i = 0; i < tdescs.Length; i++)
                        mes.AppendLine(tdescs[i], Color.Black);
                }
                
                mes.ScollPageEnd();
            }), sydetro.Type.AggregateExceptionHandle.MessageBox);
        }
        /// <summary>
        /// Same layout for any RichTextBoxEx: the title line in SteelBlue after a timestamp, then
        /// desc split into black lines. An empty desc adds only the title line.
        /// </summary>
        public void Message(sydetro.Win.Tool.UI.RichTextBoxEx richtext, string title, string desc) {
            this.InvokeEx(new Action(() => {
                richtext.AppendLine(DateTime.Now.ToStringDB() + "] " + title, Color.SteelBlue);
                if(desc != "") {
                    string tdesc = desc.ReplaceEx("\r\n", "\n");
                    string[] tdescs = tdesc.Split("\n");
                    for(int i = 0; i < tdescs.Length; i++)
                        richtext.AppendLine(tdescs[i], Color.Black);
                }
                richtext.ScollPageEnd();
            }), sydetro.Type.AggregateExceptionHandle.MessageBox);
        }
        /// <summary>
        /// Replaces a browser's HTML only when it changed, because assigning DocumentText reloads
        /// the page and RefreshDebug calls this every second. Any exception from the browser is
        /// swallowed, so a timer tick does not fail here.
        /// </summary>
        public void Message(WebBrowser br, string TaretText) {
            try {
                if(br.DocumentText != TaretText)
                    br.DocumentText = TaretText;
            } catch { }
        }

        /// <summary>
        /// Rewrites both browser tabs from the client's CONFIG and DATA as produced by ToXMLString.
        /// Called on every BaseTimer tick and from ConnectedStatus.
        /// </summary>
        public void RefreshDebug() {
            Message(br_client_config, m_Client.CONFIG.ToXMLString());
            Message(br_client_data, m_Client.DATA.ToXMLString());
        }

        /// <summary>
        /// LastEvents holds the name of the latest event passed to EventFired_Core. The cnt_ fields
        /// count each event since the form was created and are handed to EventFired_Core by ref.
        /// </summary>
        string LastEvents = "";
        int cnt_OnBeforeConnect = 0;
        int cnt_OnConnecting = 0;
        int cnt_OnConnected = 0;
        int cnt_OnConnectError = 0;
        int cnt_OnDisConnected = 0;
        int cnt_OnSendClient = 0;
        int cnt_OnReceiveClient = 0;
        int cnt_OnFileRequest = 0;
        int cnt_OnFileProgress = 0;
        int cnt_OnNeedNetMessageForm = 0;
        int cnt_OnUserStateChanged = 0;
        int cnt_OnNeedForm = 0;
        int cnt_NeedProgramExit = 0;
        int cnt_KeepAliveClient = 0;
        int cnt_ManualKeepAlive = 0;
        int cnt_OnSecurityWork = 0;
        int cnt_OnCommError = 0;
        /// <summary>
        /// Each EventFired_ method pairs one event with its label, its display name and its
        /// counter, so the shared logic lives in EventFired_Core.
        /// </summary>
        public void EventFired_OnBeforeConnect(object parameter) {
            EventFired_Core(this.OnBeforeConnect, "OnBeforeConnect", ref cnt_OnBeforeConnect, parameter);
        }
        public void EventFired_OnConnecting(object parameter) {
            EventFired_Core(this.OnConnecting, "OnConnecting", ref cnt_OnConnecting, parameter);
        }
        public void EventFired_OnConnected(object parameter) {
            EventFired_Core(this.OnConnected, "OnConnected", ref cnt_OnConnected, parameter);
        }
        public void EventFired_OnConnectError(object parameter) {
            EventFired_Core(this.OnConnectError, "OnConnectError", ref cnt_OnConnectError, parameter);
        }
        public void EventFired_OnDisConnected(object parameter) {
            EventFired_Core(this.OnDisConnected, "OnDisConnected", ref cnt_OnDisConnected, parameter);
        }
        public void EventFired_OnSendClient(object parameter) {
            EventFired_Core(this.OnSendClient, "OnSendClient", ref cnt_OnSendClient, parameter);
        }
        public void EventFired_OnReceiveClient(object parameter) {
            EventFired_Core(this.OnReceiveClient, "OnReceiveClient", ref cnt_OnReceiveClient, parameter);
        }
        public void EventFired_OnFileRequest(object parameter) {
            EventFired_Core(this.OnFileRequest, "OnFileRequest", ref cnt_OnFileRequest, parameter);
        }
        public void EventFired_OnFileProgress(object parameter) {
            EventFired_Core(this.OnFileProgress, "OnFileProgress", ref cnt_OnFileProgress, parameter);
        }
        public void EventFired_OnNeedNetMessageForm(object parameter) {
            EventFired_Core(this.OnNeedNetMessageForm, "OnNeedNetMessageForm", ref cnt_OnNeedNetMessageForm, parameter);
        }
        public void EventFired_OnUserStateChanged(object parameter) {
            EventFired_Core(this.OnUserStateChanged, "OnUserStateChanged", ref cnt_OnUserStateChanged, parameter);
        }
        public void EventFired_OnNeedForm(object parameter) {
            EventFired_Core(this.OnNeedForm, "OnNeedForm", ref cnt_OnNeedForm, parameter);
        }
        public void EventFired_NeedProgramExit(object parameter) {
            EventFired_Core(this.NeedProgramExit, "NeedProgramExit", ref cnt_NeedProgramExit, parameter);
        }
        public void EventFired_KeepAliveClient(object parameter) {
            EventFired_Core(this.KeepAliveClient, "KeepAliveClient", ref cnt_KeepAliveClient, parameter);
        }
        public void EventFired_ManualKeepAlive(object parameter) {
            EventFired_Core(this.ManualKeepAlive, "ManualKeepAlive", ref cnt_ManualKeepAlive, parameter);
        }
        public void EventFired_OnSecurityWork(object parameter) {
            EventFired_Core(this.OnSecurityWork, "OnSecurityWork", ref cnt_OnSecurityWork, parameter);
        }
        public void EventFired_OnCommError(object parameter) {
            EventFired_Core(this.OnCommError, "OnCommError", ref cnt_OnCommError, parameter);
        }

        /// <summary>
        /// Counts one occurrence of an event, logs it in DarkOrange and flashes its label. The
        /// count is incremented and turned into evText before the UI action is queued, since a ref
        /// parameter cannot be captured by a lambda. The label therefore shows the count from this
        /// call: the event name, "=", the formatted count and the suffix "번 발생".
        /// </summary>
        public void EventFired_Core(Label target, string EventName, ref int tCount, object parameter) {
            LastEvents = EventName;
            tCount++;
            string evText = EventName + "=" + tCount.FormatNumber() + "번 발생";
            Message(EventName + " 이벤트 발생", Color.DarkOrange);
            this.BeginInvokeEx(new Action(
                    () => {
                        // The tooltip holds the event arguments as XML, so hovering a label shows
                        // the data of its latest event.
                        toolTip1.SetToolTip(target, parameter.ToXMLString());
                        target.Text = evText;
                        target.BackColor = Color.Yellow;
                        target.ForeColor = Color.Black;
                        // A separate task sleeps 500 ms and then queues the color reset, so the
                        // label stays yellow for about half a second without blocking the UI
                        // thread. A second event during that wait sets yellow again, but the first
                        // task still resets the colors at its own 500 ms mark.
                        global::sydetro.iasm.TaskEx(
                            new Action(() => {
                                System.Threading.Thread.Sleep(500);
                                this.BeginInvokeEx(new Action(() => {
                                    target.BackColor = Color.Transparent;
                                    target.ForeColor = Color.White;
                                }), sydetro.Type.AggregateExceptionHandle.MessageBox);
                            }), sydetro.Type.AggregateExceptionHandle.MessageBox);
                    }), sydetro.Type.AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Runs every 1000 ms, as set in the designer. Besides refreshing the browsers, it clears
        /// StatusS and StatusR once at least 1000 ms have passed since the last recorded send or
        /// receive. For a send stamped at 0.2 s, the tick at 1.0 s sees 0.8 s and keeps the light,
        /// and the tick at 2.0 s clears it.
        /// </summary>
        private void BaseTimer_Tick(object sender, EventArgs e) {
            RefreshDebug();

            if(DateTime.Now.Subtract(beSendTime).TotalMilliseconds >= 1000 && StatusS.Text != "") {
                StatusS.Text = "";
                // The back color is reassigned only when it is not already the named system color
                // Control.
                if(StatusS.BackColor != Color.FromName("Control")) StatusS.BackColor = Color.FromName("Control");
            }
            if(DateTime.Now.Subtract(beReceiveTime).TotalMilliseconds >= 1000 && StatusR.Text != "") {
                StatusR.Text = "";
                if(StatusR.BackColor != Color.FromName("Control")) StatusR.BackColor = Color.FromName("Control");
            }
        }

        /// <summary>
        /// 접속여부에 따른 표시
        /// </summary>
        public void ConnectedStatus() {
            // While the client reports isConnectting, the tabs are disabled and the label reads
            // Connecting... Otherwise the tabs are enabled and isConnected chooses Connected or
            // DisConnected.
            if(m_Client.DATA.isConnectting) {
                lblConStatus.Text = " Connecting..";
                tabDebug.Enabled = false;
            } else {
                tabDebug.Enabled = true;
                if(m_Client.DATA.isConnected) {
                    lblConStatus.Text = " Connected";
                } else {
                    lblConStatus.Text = " DisConnected";
                }
            }
            RefreshDebug();
        }

        private void m_Client_OnBeforeConnect(object sender, BeforeConnectEventArgs e) {
            EventFired_OnBeforeConnect(e);
        }

        /// <summary>
        /// Counts the event and logs the client's connecting message in black.
        /// </summary>
        private void m_Client_OnConnecting(object sender, ConnectingEventArgs e) {
            EventFired_OnConnecting(e);
            Message(e.ConnectingMessage);
        }

        /// <summary>
        /// Counts the event, refreshes the connection label and browsers, then logs that the
        /// connection to the server completed.
        /// </summary>
        private void m_Client_OnConnected(object sender, ConnectedEventArgs e) {
            EventFired_OnConnected(e);
            ConnectedStatus();
            Message("서버에 연결이 완료 되었습니다.");
        }

        /// <summary>
        /// Builds a multi-line log entry. For AUTH_ID_INUSE it writes the authentication message, a
        /// blank line, a heading looked up with GetAppGlobalResource (with a default text), then
        /// the computer, login, user, domain, IP, MAC and UUID of the session already holding the
        /// ID. Any other code gives a single "Code] Message" line.
        /// </summary>
        private void m_Client_OnConnectError(object sender, ConnectErrorEventArgs e) {
            EventFired_OnConnectError(e);
            StringWriter wr = new StringWriter();
            if(e.Code == ConnectErrorCode.AUTH_ID_INUSE) {
                wr.WriteLine(e.resultAuth.Message ?? "");
                wr.WriteLine("");
                wr.WriteLine(iasm.Module.GetAppGlobalResource("__GLO_0463", " 기존 접속된 사용자에 대한 정보는 아래와 같습니다."));
                wr.WriteLine("ㆍ컴퓨터명 : " + e.InUserData.ComputerName);
                wr.WriteLine("ㆍ로그인명 : " + e.InUserData.LoginName);
                wr.WriteLine("ㆍ사용자명 : " + e.InUserData.UserName);
                wr.WriteLine("ㆍ도메인명 : " + e.InUserData.Domain);
                wr.WriteLine("ㆍIP : " + e.InUserData.IP);
                wr.WriteLine("ㆍMacAddress : " + e.InUserData.MacAddress);
                wr.WriteLine("ㆍWindow UUID : " + e.InUserData.UUID);
            } else {
                wr.Write(e.Code + "] " + e.Message);
            }
            // The block goes in as txt rather than desc, so all of it becomes the status-bar text
            // and one red append to mes. ConnectedStatus then resets the label and tab lock from
            // the client's current flags.
            Message(wr.ToString(), Color.Red, "");
            ConnectedStatus();
        }

        private void m_Client_OnDisConnected(object sender, DisConnectedEventArgs e) {
            EventFired_OnDisConnected(e);
            // Logs the disconnect code and message; the status refresh follows.
            Message("[Logout By " + e.Code + "] " + e.Message);

            if(e.Code == DisConnectedCode.PROGRAM_SILENCE_DISCONNECTED) {
            } else if(e.Code == DisConnectedCode.SERVER_PUSH_DISCONNECT) {
            }
            ConnectedStatus();
        }

        /// <summary>
        /// Adds one listComm row per sent packet and lights StatusS. The cells line up with the 13
        /// columns: hidden Chk (the item text), No, time, "Send", "-" for ID, Sys, Code, Mode,
        /// Data, TypeData, OPNO, error and TotalBytes.
        /// </summary>
        private void m_Client_OnSendClient(object sender, OnSendClientEventArgs e) {
            EventFired_OnSendClient(e);
            if(listComm != null) {
                string key = DateTime.Now.ToLongTimeString();
                // The running number is the list size plus one, so the first row is 1. Both the
                // item text and the No cell carry it.
                int listCount = listComm.Items.Count + 1;
                ListViewItem newItem = new ListViewItem(listCount.ToString());
                newItem.SubItems.Add(listCount.ToString());
                newItem.SubItems.Add(DateTime.Now.ToStringDB());
                newItem.SubItems.Add("Send");
                newItem.SubItems.Add("-");
                if(e.Packet.isSystemPacket) newItem.SubItems.Add("Y"); else newItem.SubItems.Add("");

                try {
                    // System packets show the SocketCommCode name. Other packets use TcpCommCode:
                    // when that enum has no member for the value, its ToString is digits and the
                    // raw code is shown alone (for example "57"); a named value shows as
                    // "Name[57]". Any exception falls back to the raw code.
                    if(e.Packet.isSystemPacket) {
                        newItem.SubItems.Add(((SocketCommCode)e.Packet.Code).ToString());
                    } else {
                        if(((TcpCommCode)e.Packet.Code).ToString().isNumber()) {
                            newItem.SubItems.Add(e.Packet.Code.ToString());
                        } else {
                            newItem.SubItems.Add(((TcpCommCode)e.Packet.Code).ToString() + "[" + e.Packet.Code + "]");
                        }
                    }
                } catch {
                    newItem.SubItems.Add(e.Packet.Code.ToString());
                }

                // Each known PacketType adds two cells, the mode word and a data summary. The
                // summary is hex for bytes; name, save name and size for files; the string itself;
                // a row count or "null" for a DataTable; or the joined array. A type outside these
                // five adds neither cell.
                if(e.Packet.PacketType == PacketDataType.BYTES_DATA) {
                    newItem.SubItems.Add("byte");
                    newItem.SubItems.Add(iasm.Convert.ByteToHexDisplay(e.Packet.Data.Byte));
                } else if(e.Packet.PacketType == PacketDataType.FILE_DATA) {
                    newItem.SubItems.Add("file");
                    newItem.SubItems.Add(e.Packet.Data.FileInfo.FileName + " | " + e.Packet.Data.FileInfo.SaveFileName + " | " + e.Packet.Data.FileInfo.FileSize);
                } else if(e.Packet.PacketType == PacketDataType.STRING_DATA) {
                    newItem.SubItems.Add("text");
                    newItem.SubItems.Add(e.Packet.Data.String);
                } else if(e.Packet.PacketType == PacketDataType.DATATABLE) {
                    newItem.SubItems.Add("DT");
                    if(e.Packet.Data.DataTable == null) {
                        newItem.SubItems.Add("null");
                    } else {
                        newItem.SubItems.Add(e.Packet.Data.DataTable.Rows.Count + " row");
                    }
                } else if(e.Packet.PacketType == PacketDataType.STRING_ARRAY_DATA) {
                    newItem.SubItems.Add("array");

                    // Joins the elements with commas, then passes the result through
                    // RemoveRight(",") for the trailing separator. For example, ["a","b"] first
                    // builds "a,b,".
                    string sarry = "";
                    for(int i = 0; i < e.Packet.Data.StringArray.Length; i++) {
                        sarry += e.Packet.Data.StringArray[i] + ",";
                    }
                    sarry = sarry.RemoveRight(",");
                    newItem.SubItems.Add(sarry);
                }

                // TypeData becomes "-" when null; otherwise it is joined with commas the same way.
                if(e.Packet.TypeData == null) {
                    newItem.SubItems.Add("-");
                } else {
                    string srow = "";
                    for(int i = 0; i < e.Packet.TypeData.Length; i++) {
                        srow += e.Packet.TypeData[i] + ",";
                    }

                    srow = srow.RemoveRight(",");
                    newItem.SubItems.Add(srow);
                }

                newItem.SubItems.Add(e.Packet.OperationNo.ToString());
                newItem.SubItems.Add(e.Packet.ErrorMessage);
                // Failed packets are shown white on IndianRed; other sent rows keep the list's
                // default colors.
                if(e.Packet.Error) {
                    newItem.ForeColor = Color.White;
                    newItem.BackColor = Color.IndianRed;
                }
                // TotalBytes holds the hex display of the full packet.
                newItem.SubItems.Add(e.Packet.FullPacket.ToHexDisplay(null, null, null, true));

                // The packet rides in Tag, which listComm_SelectedIndexChanged casts back to
                // PACKET.
                newItem.Tag = e.Packet;

                // Exceptions from Add and EnsureVisible are swallowed, so a list error does not
                // escape the handler.
                try {
                    listComm.Items.Add(newItem);
                    try {
                        newItem.EnsureVisible();
                    } catch { }
                } catch { }
            }
            // Only one indicator update is queued at a time: beSending is raised here and lowered
            // inside the queued action. beSendTime is stamped only when no update is pending, so
            // sends in a burst keep the first stamp until that action has run.
            if(!beSending) {
                beSendTime = DateTime.Now;
                beSending = true;
                global::sydetro.iasm.TaskEx(new Action(() => {
                    this.InvokeEx(new Action(() => {
                        if(StatusS.Text != "S") StatusS.Text = "S";
                        if(StatusS.BackColor != Color.FromName("SteelBlue")) StatusS.BackColor = Color.FromName("SteelBlue");
                        beSending = false;
                    }), sydetro.Type.AggregateExceptionHandle.MessageBox);
                }), sydetro.Type.AggregateExceptionHandle.MessageBox);
            }
        }

        /// <summary>
        /// Same row layout as the send handler, with "수신" as the direction. Receive rows are black
        /// on Ivory to stand apart from sent rows; errors override this with white on IndianRed.
        /// </summary>
        private void m_Client_OnReceiveClient(object sender, OnReceiveClientEventArgs e) {
            EventFired_OnReceiveClient(e);
            if(listComm != null) {
                string key = DateTime.Now.ToLongTimeString();
                int listCount = listComm.Items.Count + 1;
                ListViewItem newItem = new ListViewItem(listCount.ToString());
                newItem.SubItems.Add(listCount.ToString());
                newItem.SubItems.Add(DateTime.Now.ToStringDB());
                newItem.SubItems.Add("수신");
                newItem.SubItems.Add("-");
                if(e.Packet.isSystemPacket) newItem.SubItems.Add("Y"); else newItem.SubItems.Add("");

                try {
                    if(e.Packet.isSystemPacket) {
                        newItem.SubItems.Add(((SocketCommCode)e.Packet.Code).ToString());
                    } else {
                        if(((TcpCommCode)e.Packet.Code).ToString().isNumber())
                            newItem.SubItems.Add(e.Packet.Code.ToString());
                        else
                            newItem.SubItems.Add(((TcpCommCode)e.Packet.Code).ToString() + "[" + e.Packet.Code + "]");
                    }
                } catch {
                    newItem.SubItems.Add(e.Packet.Code.ToString());
                }

                if(e.Packet.PacketType == PacketDataType.BYTES_DATA) {
                    newItem.SubItems.Add("byte");
                    newItem.SubItems.Add(iasm.Convert.ByteToHexDisplay(e.Packet.Data.Byte));
                } else if(e.Packet.PacketType == PacketDataType.FILE_DATA) {
                    newItem.SubItems.Add("file");
                    newItem.SubItems.Add(e.Packet.Data.FileInfo.FileName + " | " + e.Packet.Data.FileInfo.SaveFileName + " | " + e.Packet.Data.FileInfo.FileSize);
                } else if(e.Packet.PacketType == PacketDataType.STRING_DATA) {
                    newItem.SubItems.Add("text");
                    newItem.SubItems.Add(e.Packet.Data.String);
                } else if(e.Packet.PacketType == PacketDataType.DATATABLE) {
                    newItem.SubItems.Add("DT");
                    // A null DataTable shows "no data" here, where the send handler writes "null".
                    if(e.Packet.Data.DataTable == null) {
                        newItem.SubItems.Add("no data");
                    } else {
                        newItem.SubItems.Add(e.Packet.Data.DataTable.Rows.Count + " row");
                    }
                } else if(e.Packet.PacketType == PacketDataType.STRING_ARRAY_DATA) {
                    newItem.SubItems.Add("array");

                    string sarry = "";
                    for(int i = 0; i < e.Packet.Data.StringArray.Length; i++) {
                        sarry += e.Packet.Data.StringArray[i] + ",";
                    }
                    sarry = sarry.RemoveRight(",");
                    newItem.SubItems.Add(sarry);
                }

                if(e.Packet.TypeData == null) {
                    newItem.SubItems.Add("-");
                } else {
                    string srow = "";
                    for(int i = 0; i < e.Packet.TypeData.Length; i++) {
                        srow += e.Packet.TypeData[i] + ",";
                    }

                    srow = srow.RemoveRight(",");
                    newItem.SubItems.Add(srow);
                }

                newItem.SubItems.Add(e.Packet.OperationNo.ToString());
                newItem.SubItems.Add(e.Packet.ErrorMessage);
                newItem.SubItems.Add(e.Packet.FullPacket.ToHexDisplay(null, null, null, true));
                newItem.ForeColor = Color.Black;
                newItem.BackColor = Color.Ivory;
                if(e.Packet.Error) {
                    newItem.ForeColor = Color.White;
                    newItem.BackColor = Color.IndianRed;
                }
                newItem.Tag = e.Packet;

                try {
                    listComm.Items.Add(newItem);
                } catch { }

                // EnsureVisible has its own try, so it is still attempted after a failed Add.
                try {
                    newItem.EnsureVisible();
                } catch { }
            }
            // Same single-pending-update gate as the send side, using beReceiving, beReceiveTime
            // and StatusR.
            if(!beReceiving) {
                beReceiveTime = DateTime.Now;
                beReceiving = true;
                global::sydetro.iasm.TaskEx(new Action(() => {
                    this.InvokeEx(new Action(() => {
                        if(StatusR.Text != "R") StatusR.Text = "R";
                        if(StatusR.BackColor != Color.FromName("SteelBlue")) StatusR.BackColor = Color.FromName("SteelBlue");
                        beReceiving = false;
                    }), sydetro.Type.AggregateExceptionHandle.MessageBox);
                }), sydetro.Type.AggregateExceptionHandle.MessageBox);
            }
        }

        /// <summary>
        /// Shows the first selected row's packet in velraniaPacketDebug1 and turns ShowData on,
        /// which the designer leaves off. The count check covers the change event that fires when
        /// the selection is cleared. Rows added by the send and receive handlers store a PACKET in
        /// Tag, which the cast relies on.
        /// </summary>
        private void listComm_SelectedIndexChanged(object sender, EventArgs e) {
            if((listComm.SelectedItems != null) && (listComm.SelectedItems.Count > 0)) {
                PACKET pkt = (PACKET)listComm.SelectedItems[0].Tag;
                this.velraniaPacketDebug1.ShowData = true;
                this.velraniaPacketDebug1.MakePacket(pkt);
            }
        }

        /// <summary>
        /// Opens a modal text window with the debug dump of the row, only when exactly one row is
        /// selected. The title comes from GetAppGlobalResource with an empty key and the default
        /// "통신 디버깅".
        /// </summary>
        private void listComm_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListView ls = (ListView)sender;
            if((ls.SelectedItems != null) && (ls.SelectedItems.Count == 1)) {
                ListViewItem tag = ls.SelectedItems[0];

                sydetro.Win.Forms.FrmTextDebug frm = new Win.Forms.FrmTextDebug(iasm.Module.GetAppGlobalResource("", "통신 디버깅"), tag.ToStringDebug(true));
                frm.ShowDialog(this);
            }
        }

        private void m_Client_OnFileRequest(object sender, OnFileRequestEventArgs e) {
            EventFired_OnFileRequest(e);
        }

        /// <summary>
        /// The event is always counted and flashed, but listFile rows are maintained only while the
        /// client's DebugConfig.DebugFileRequestProcess is on. A REQUESTED event creates or reuses
        /// a row; every other order finds the row by key, creating a blank one if needed, and
        /// rewrites cells by index.
        /// </summary>
        private void m_Client_OnFileProgress(object sender, OnFileProgressEventArgs e) {
            EventFired_OnFileProgress(e);
            if(!m_Client.DATA.DebugConfig.DebugFileRequestProcess) return;



            if(listFile != null) {
                // Subitem 6 holds the file key, under the FileKey column that the designer gives
                // width 0, so the key is kept but not visible.
                if(e.ItemOrder == FileOrderEvent.REQUESTED) {
                    ListViewItem titem = null, akItem = null;
                    //이전의 작업이 있으면 조회
                    for(int i = 0; i < listFile.Items.Count; i++) {
                        // A row is reused only when its key matches exactly and its trimmed
                        // subitem 14 is none of "완료", "오류", "전송" or "수신"; the first such row wins.
                        // This match is case- and space-sensitive, unlike GetFileListViewItem.
                        if((listFile.Items[i].SubItems[6].Text == e.FileKey) &&
                            (!ExtensionString.isEquals(listFile.Items[i].SubItems[14].Text.Trim(), "완료", "오류", "전송", "수신"))) {
                            akItem = listFile.Items[i];
                            break;
                        }
                    }
                    if(akItem == null) {
                        string key = DateTime.Now.ToLongTimeString();
                        // A new row starts with the same leading cells as the other lists (item
                        // text and No, time, "-", "-", blank Sys), then the key at index 6.
                        int listCount = listFile.Items.Count + 1;
                        ListViewItem newItem = new ListViewItem(listCount.ToString());
                        newItem.SubItems.Add(listCount.ToString());
                        newItem.SubItems.Add(DateTime.Now.ToStringDB());
                        newItem.SubItems.Add("-");
                        newItem.SubItems.Add("-");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add(e.FileKey);

                        try {
                            // REQUEST and ACCEPT rows differ in the code name, the file text (with
                            // or without the save name) and the transfer size shown (remote versus
                            // local). Each adds ten cells after the key, ending with "요청" at index
                            // 16, so a REQUESTED row has 17 cells.
                            if(e.Event == FileRequestEvent.REQUEST) {
                                newItem.SubItems.Add(TcpCommCode.S_PACKET_FILE_REQUESTER.ToString());
                                newItem.SubItems.Add(e.FileInfo.FileName + " | " + e.FileInfo.SaveFileName);
                                newItem.SubItems.Add(e.CompletePorcess.ToString("N0"));
                                // The three period cells are filled only once the total time
                                // reaches 5000 ms. At 3 s they stay blank; at 7 s they show the
                                // local, total and remaining periods.
                                if(e.TotalMillisecond.TotalMilliseconds >= 5 * 1000) {
                                    newItem.SubItems.Add(ExtensionTimeSpan.ToPeriodString(e.LocalMillisecond, true));
                                    newItem.SubItems.Add(ExtensionTimeSpan.ToPeriodString(e.TotalMillisecond, true));
                                    newItem.SubItems.Add(ExtensionTimeSpan.ToPeriodString(e.RemainMillisecond, true));
                                } else {
                                    newItem.SubItems.Add("");
                                    newItem.SubItems.Add("");
                                    newItem.SubItems.Add("");
                                }
                                newItem.SubItems.Add(e.FileSize.ToString());
                                newItem.SubItems.Add(e.RemoteTransferSize.ToString());

                                // Throughput is PortProcess divided by local elapsed seconds as a
                                // double. At zero elapsed seconds this yields infinity or NaN
                                // rather than throwing.
                                double bps = e.PortProcess / e.LocalMillisecond.TotalSeconds;
                                newItem.SubItems.Add(bps.FormatByte());

                                newItem.SubItems.Add("요청");
                            } else if(e.Event == FileRequestEvent.ACCEPT) {
                                newItem.SubItems.Add(TcpCommCode.S_PACKET_FILE_RECEIVER.ToString());
                                newItem.SubItems.Add(e.FileInfo.FileName);
                                newItem.SubItems.Add(e.CompletePorcess.ToString("N0"));
                                if(e.TotalMillisecond.TotalMilliseconds >= 5 * 1000) {
                                    newItem.SubItems.Add(ExtensionTimeSpan.ToPeriodString(e.LocalMillisecond, true));
                                    newItem.SubItems.Add(ExtensionTimeSpan.ToPeriodString(e.TotalMillisecond, true));
                                    newItem.SubItems.Add(ExtensionTimeSpan.ToPeriodString(e.RemainMillisecond, true));
                                } else {
                                    newItem.SubItems.Add("");
                                    newItem.SubItems.Add("");
                                    newItem.SubItems.Add("");
                                }
                                newItem.SubItems.Add(e.FileSize.ToString());
                                newItem.SubItems.Add(e.LocalTransferSize.ToString());

                                double bps = e.PortProcess / e.LocalMillisecond.TotalSeconds;
                                newItem.SubItems.Add(bps.FormatByte());

                                newItem.SubItems.Add("요청");
                            }
                        } catch { }
                        // If building the cells threw, the partly built row is still tagged and
                        // added. Tag keeps the latest event args, and the reuse path below
                        // overwrites it as well.
                        newItem.Tag = e;
                        try {
                            listFile.Items.Add(newItem);
                            titem = newItem;
                        } catch { }
                    } else {
                        titem = akItem;
                    }
                    if(titem != null) {
                        titem.Tag = e;
                        try {
                            titem.EnsureVisible();
                        } catch { }
                    }
                } else {
                    // Any other order looks the row up by key. When none exists, a placeholder is
                    // added: the leading cells, the key, ten blanks and a trailing "-", 18 cells
                    // in all.
                    ListViewItem newItem = this.GetFileListViewItem(e.FileKey);
                    if(newItem == null) {
                        string key = DateTime.Now.ToLongTimeString();
                        int listCount = listFile.Items.Count + 1;
                        newItem = new ListViewItem(listCount.ToString());
                        newItem.SubItems.Add(listCount.ToString());
                        newItem.SubItems.Add(DateTime.Now.ToStringDB());
                        newItem.SubItems.Add("-");
                        newItem.SubItems.Add("-");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add(e.FileKey);
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("");
                        newItem.SubItems.Add("-");

                        try {
                            listFile.Items.Add(newItem);
                        } catch { }
                    }

                    // Rows are padded to 21 cells so the fixed indexes 13 to 20 below always
                    // exist. A placeholder row of 18 cells gains three blanks; a REQUESTED row of
                    // 17 gains four.
                    if(newItem != null) {
                        while(newItem.SubItems.Count < 21) newItem.SubItems.Add("");
                        newItem.Tag = e;

                        // START_PROCESS rewrites progress and the period cells, and sets the state
                        // at index 19 to "전송" for REQUEST or "수신" otherwise.
                        if(e.ItemOrder == FileOrderEvent.START_PROCESS) {
                            newItem.SubItems[13].Text = e.CompletePorcess.ToString("N0");
                            if(e.TotalMillisecond.TotalMilliseconds >= 5 * 1000) {
                                newItem.SubItems[14].Text = ExtensionTimeSpan.ToPeriodString(e.LocalMillisecond, true);
                                newItem.SubItems[15].Text = ExtensionTimeSpan.ToPeriodString(e.TotalMillisecond, true);
                                newItem.SubItems[16].Text = ExtensionTimeSpan.ToPeriodString(e.RemainMillisecond, true);
                            } else {
                                newItem.SubItems[14].Text = "";
                                newItem.SubItems[15].Text = "";
                                newItem.SubItems[16].Text = "";
                            }

                            if(e.Event == FileRequestEvent.REQUEST) {
                                newItem.SubItems[19].Text = "전송";
                            } else {
                                newItem.SubItems[19].Text = "수신";
                            }
                        } else if(e.ItemOrder == FileOrderEvent.PROGRESS_CACHE) {
                            newItem.SubItems[13].Text = e.CompletePorcess.ToString("N0");
                            if(e.TotalMillisecond.TotalMilliseconds >= 5 * 1000) {
                                newItem.SubItems[14].Text = ExtensionTimeSpan.ToPeriodString(e.LocalMillisecond, true);
                                newItem.SubItems[15].Text = ExtensionTimeSpan.ToPeriodString(e.TotalMillisecond, true);
                                newItem.SubItems[16].Text = ExtensionTimeSpan.ToPeriodString(e.RemainMillisecond, true);
                            } else {
                                newItem.SubItems[14].Text = "";
                                newItem.SubItems[15].Text = "";
                                newItem.SubItems[16].Text = "";
                            }
                            newItem.SubItems[17].Text = e.LocalTransferSize.ToString();
                            newItem.SubItems[18].Text = e.RemoteTransferSize.ToString();

                            double bps = e.PortProcess / e.LocalMillisecond.TotalSeconds;
                            newItem.SubItems[20].Text = bps.FormatByte();
                        } else if(e.ItemOrder == FileOrderEvent.CANCEL) {
                            newItem.SubItems[13].Text = e.CompletePorcess.ToString("N0");
                            if(e.TotalMillisecond.TotalMilliseconds >= 5 * 1000) {
                                newItem.SubItems[14].Text = ExtensionTimeSpan.ToPeriodString(e.LocalMillisecond, true);
                                newItem.SubItems[15].Text = ExtensionTimeSpan.ToPeriodString(e.TotalMillisecond, true);
                                newItem.SubItems[16].Text = ExtensionTimeSpan.ToPeriodString(e.RemainMillisecond, true);
                            } else {
                                newItem.SubItems[14].Text = "";
                                newItem.SubItems[15].Text = "";
                                newItem.SubItems[16].Text = "";
                            }
                            if(e.Event == FileRequestEvent.REQUEST) {
                                newItem.SubItems[19].Text = "요청취소";
                            } else {
                                newItem.SubItems[19].Text = "수락취소";
                            }
                        } else if(e.ItemOrder == FileOrderEvent.COMPLETE_PROCESS) {
                            newItem.SubItems[13].Text = e.CompletePorcess.ToString("N0");
                            if(e.TotalMillisecond.TotalMilliseconds >= 5 * 1000) {
                                newItem.SubItems[14].Text = ExtensionTimeSpan.ToPeriodString(e.LocalMillisecond, true);
                                newItem.SubItems[15].Text = ExtensionTimeSpan.ToPeriodString(e.TotalMillisecond, true);
                                newItem.SubItems[16].Text = ExtensionTimeSpan.ToPeriodString(e.RemainMillisecond, true);
                            } else {
                                newItem.SubItems[14].Text = "";
                                newItem.SubItems[15].Text = "";
                                newItem.SubItems[16].Text = "";
                            }
                            newItem.SubItems[17].Text = e.LocalTransferSize.ToString();
                            newItem.SubItems[18].Text = e.RemoteTransferSize.ToString();

                            if(e.Event == FileRequestEvent.REQUEST) {
                                newItem.SubItems[19].Text = "전송완료";
                                newItem.ForeColor = Color.White;
                                newItem.BackColor = Color.BurlyWood;
                            } else {
                                newItem.SubItems[19].Text = "수신완료";
                            }
                        } else if(e.ItemOrder == FileOrderEvent.ERROR_PROCESS) {
                            newItem.SubItems[13].Text = e.CompletePorcess.ToString("N0");
                            if(e.TotalMillisecond.TotalMilliseconds >= 5 * 1000) {
                                newItem.SubItems[14].Text = ExtensionTimeSpan.ToPeriodString(e.LocalMillisecond, true);
                                newItem.SubItems[15].Text = ExtensionTimeSpan.ToPeriodString(e.TotalMillisecond, true);
                                newItem.SubItems[16].Text = ExtensionTimeSpan.ToPeriodString(e.RemainMillisecond, true);
                            } else {
                                newItem.SubItems[14].Text = "";
                                newItem.SubItems[15].Text = "";
                                newItem.SubItems[16].Text = "";
                            }
                            if(e.Event == FileRequestEvent.REQUEST) {
                                newItem.SubItems[19].Text = "전송오류";
                            } else {
                                newItem.SubItems[19].Text = "수신오류";
                            }
                            newItem.ForeColor = Color.White;
                            newItem.BackColor = Color.IndianRed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first listFile row whose subitem 6, trimmed and lowercased, equals FileKey
        /// trimmed and lowercased, or null if none does. For example, " AbC " matches a row keyed
        /// "abc". Both row builders put the key at index 6, so every row has that cell.
        /// </summary>
        public ListViewItem GetFileListViewItem(string FileKey) {
            FileKey = FileKey.ToTrimLower();
            ListViewItem newItem = null;
            for(int i = 0; i < listFile.Items.Count; i++) {
                if(listFile.Items[i].SubItems[6].Text.ToTrimLower() == FileKey) {
                    newItem = listFile.Items[i];
                    break;
                }
            }
            return newItem;
        }

        /// <summary>
        /// With isCreate set, a new FrmNetMessage owned by this form is handed back through
        /// e.resultForm. Otherwise the message is added to the form already in e.resultForm, which
        /// must be set, and that form is shown with this one as owner; any Show exception is
        /// ignored.
        /// </summary>
        private void m_Client_OnNeedNetMessageForm(object sender, NeedNetMessageFormEventArgs e) {
            EventFired_OnNeedNetMessageForm(e);
            if(e.isCreate) {
                e.resultForm = new FrmNetMessage(e.Client, e.Title, e.Desc, e.PRODUCTID, e.CLIENTID, e.CLIENTNAME, e.MY_CLIENTNAME);
                e.resultForm.Owner = this;
            } else {
                e.resultForm.AddMessage(e.Message, e.agb);
                try {
                    e.resultForm.Show(this);
                } catch { }
            }
        }

        /// <summary>
        /// The whole handler, the counting included, runs inside lblUserStatus.BeginInvokeEx, so
        /// the status text and the label flash are queued together. The label shows NewStatus
        /// through ToString.
        /// </summary>
        private void m_Client_OnUserStateChanged(object sender, OnUserStateChangedArgs e) {
            lblUserStatus.BeginInvokeEx(new Action(() => {
                lblUserStatus.Text = e.NewStatus.ToString();
                EventFired_OnUserStateChanged(e);
            }), sydetro.Type.AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Counts the event and logs that the program's connection was forcibly ended by the
        /// socket.
        /// </summary>
        private void m_Client_NeedProgramExit(object sender, NeedProgramExitEventArgs e) {
            EventFired_NeedProgramExit(e);
            this.Message("프로그램 강제 접속 종료 By Sockets");
        }

        /// <summary>
        /// Appends one row per keep-alive result inside InvokeEx. The cells are item text and No,
        /// time, "-" for ID, the attempt number, the response time, and "성공" or "실패"; failed
        /// attempts are white on IndianRed.
        /// </summary>
        private void m_Client_KeepAliveClient(object sender, KeepAliveClientArgs e) {
            EventFired_KeepAliveClient(e);
            if(listKeepAlive != null) this.InvokeEx(new Action(() => {
                int listCount = listKeepAlive.Items.Count + 1;
                ListViewItem newItem = new ListViewItem(listCount.ToString());
                newItem.SubItems.Add(listCount.ToString());
                newItem.SubItems.Add(DateTime.Now.ToStringDB());
                newItem.SubItems.Add("-");
                newItem.SubItems.Add(e.KeepAliveNo.FormatNumber());
                newItem.SubItems.Add(e.Times.ToPeriodString(true, true));
                newItem.SubItems.Add(e.Success.ToYesNoString("성공", "실패"));

                if(e.Success == false) {
                    newItem.BackColor = Color.IndianRed;
                    newItem.ForeColor = Color.White;
                }

                listKeepAlive.Items.Add(newItem);
                try {
                    newItem.EnsureVisible();
                } catch { }
            }), sydetro.Type.AggregateExceptionHandle.MessageBox);
        }
        /// <summary>
        /// Only counted and flashed.
        /// </summary>
        private void m_Client_ManualKeepAlive(object sender, ManualKeepAliveArgs e) {
            EventFired_ManualKeepAlive(e);
        }

        /// <summary>
        /// Counted and flashed like the other events.
        /// </summary>
        private void m_Client_OnSecurityWork(object sender, SecurityWorkArgs e) {
            EventFired_OnSecurityWork(e);
            if(e.Order == PacketSecurityOrder.EncodeByte) {
            } else if(e.Order == PacketSecurityOrder.DecodeByte) {
            }
        }

        /// <summary>
        /// Builds one line from the time, error type and message and appends it in red to the error
        /// tab inside InvokeEx. It then passes the same text to Message, so it also reaches mes and
        /// the status bar.
        /// </summary>
        private void m_Client_OnCommError(object sender, OnCommErrorEventArgs e) {
            EventFired_OnCommError(e);

            string txt = "[" + DateTime.Now.ToStringTime() + "]" + e.ErrorType.ToString() + " - " + e.ErrorMessage;
            this.InvokeEx(new Action(() => mesError.AppendLine(txt, Color.Red)), sydetro.Type.AggregateExceptionHandle.MessageBox);

            this.Message(txt, Color.Red);
        }
    }
}
