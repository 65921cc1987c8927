/*
 * Shows a live debug window for a SocketServer. The form subscribes to the server's connection,
 * packet, file, keep-alive, security and error events and turns each one into log lines, list rows
 * and a flashing event label. Every server handler first goes through EventFired_Core, which
 * counts the event, logs it to the Message tab and briefly highlights its label in the top strip.
 * Connected clients are kept in listClient with their ClientSocketInfo in each row's Tag, packets
 * go to listComm, file transfers go to listFile keyed by the hidden FileKey column, and keep-alive
 * results go to listKeepAlive. A one-second timer serializes the server's CONFIG and DATA into the
 * browser tabs, refreshes per-client statistics and clears the send and receive markers that the
 * packet handlers light. The handlers and InitializeComponent share fixed subitem indices, so
 * changing a column order means changing both.
 */
using System;
using System.Collections.Generic;

using System.IO;

using System.Xml.Serialization;

using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Net.Sockets;

using sydetro.Type;
using sydetro.Win.Tool.UI;
using sydetro.Base.Socket;

using sydetro.Properties;

namespace sydetro.Base.Socket {
    public partial class FrmDebugSocketServer : System.Windows.Forms.Form {
        private sydetro.Win.Tool.UI.PanelEx PanDebug;
        /// <summary>
        /// ClientConnectAuth through KeepAliveServer, plus the three event labels declared further
        /// down, are the per-event indicators. EventFired_Core rewrites each one with a count and
        /// flashes it yellow for about half a second.
        /// </summary>
        private System.Windows.Forms.Label ClientConnectAuth;
        private System.Windows.Forms.Label ClientInfoChanged;
        private System.Windows.Forms.Label OnReceiveServer;
        private System.Windows.Forms.Label OnSendServer;
        private System.Windows.Forms.Label NeedProgramExit;
        private System.Windows.Forms.Label OnFileRequest;
        private System.Windows.Forms.Label OnFileProgress;
        private System.Windows.Forms.Label KeepAliveServer;
        /// <summary>
        /// StatusMessage mirrors the latest Message text and colour. StatusS and StatusR hold the S
        /// and R send/receive markers, which BaseTimer_Tick clears after a second.
        /// </summary>
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusMessage;
        private System.Windows.Forms.ToolStripStatusLabel StatusSComm;
        private System.Windows.Forms.ToolStripStatusLabel StatusRComm;
        private System.Windows.Forms.ToolStripProgressBar StatusPBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusS;
        private System.Windows.Forms.ToolStripStatusLabel StatusR;
        private System.Windows.Forms.ToolStripStatusLabel StatusTime;
        public System.Windows.Forms.ToolStripStatusLabel StatusClient;
        public System.Windows.Forms.ToolStripStatusLabel StatusDebug;
        /// <summary>
        /// Twelve equal 8.33 percent columns in one row: eleven event labels fill columns 0 to 10
        /// and lblConStatus fills column 11. The constructor stretches every cell's control to fill
        /// its cell.
        /// </summary>
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableEvents;
        private System.Windows.Forms.TabControl tabDebug;
        private System.Windows.Forms.TabPage tabPage3;
        private sydetro.Win.Tool.UI.RichTextBoxEx mes;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The browser tabs receive XML strings through Message(WebBrowser, string), which assigns
        /// DocumentText only when it differs, so an unchanged snapshot is not reloaded on each
        /// timer tick.
        /// </summary>
        private System.Windows.Forms.WebBrowser br_server_config;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.WebBrowser br_server_data;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.WebBrowser br_mssql;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.WebBrowser br_connectionrequestinfo;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.WebBrowser br_clientinfochanged;
        private System.Windows.Forms.TabPage tabPage7;
        /// <summary>
        /// Rows carry 16 subitems: No, time, status, product, ID, name, company, network, PC, MAC
        /// and serial, then five statistics cells at indices 11 to 15 that RefreshClientStatics
        /// rewrites.
        /// </summary>
        private System.Windows.Forms.ListView listClient;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader61;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.TabPage tabPage8;
        /// <summary>
        /// Thirteen columns. Column 0 (Chk) has width 0 and repeats the row number that column 1
        /// shows, and both packet handlers add their cells in exactly this column order.
        /// </summary>
        private System.Windows.Forms.ListView listComm;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        /// <summary>
        /// Shows the selected listComm packet decoded against a PacketConfig; it is filled by
        /// listComm_SelectedIndexChanged.
        /// </summary>
        private VelraniaPacketDebug velraniaPacketDebug1;
        private System.Windows.Forms.TabPage tabPage9;
        /// <summary>
        /// Each row has 17 cells. Index 6 is the hidden FileKey column (width 0, display position
        /// 13) that GetFileListViewItem searches, and indices 9 to 16 are the progress cells
        /// rewritten on every progress and end event.
        /// </summary>
        private System.Windows.Forms.ListView listFile;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader51;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader48;
        private System.Windows.Forms.ColumnHeader columnHeader49;
        private System.Windows.Forms.ColumnHeader columnHeader50;
        private System.Windows.Forms.ColumnHeader columnHeader52;
        private System.Windows.Forms.ColumnHeader columnHeader53;
        private System.Windows.Forms.ColumnHeader columnHeader54;
        private System.Windows.Forms.TabPage tabPage10;
        /// <summary>
        /// Columns are Chk, No, time, SQL type, command type, statement, result, success and error
        /// message.
        /// </summary>
        private System.Windows.Forms.ListView listSql;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.TabPage tabPage13;
        /// <summary>
        /// Columns are hidden Chk, No, time, client ID, attempt number, response time and success,
        /// matching the seven cells m_Server_KeepAliveServer adds.
        /// </summary>
        private System.Windows.Forms.ListView listKeepAlive;
        private System.Windows.Forms.ColumnHeader columnHeader55;
        private System.Windows.Forms.ColumnHeader columnHeader56;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        private System.Windows.Forms.ColumnHeader columnHeader58;
        private System.Windows.Forms.ColumnHeader columnHeader59;
        private System.Windows.Forms.ColumnHeader columnHeader60;
        private System.Windows.Forms.ColumnHeader columnHeader63;
        private System.Windows.Forms.TabPage tabPage14;
        /// <summary>
        /// Receives only OnCommError lines, in red; the same lines are also written to the general
        /// log in mes.
        /// </summary>
        private sydetro.Win.Tool.UI.RichTextBoxEx mesError;
        private System.Windows.Forms.Label OnCommError;
        private System.Windows.Forms.Label OnSecurityWork;
        private System.Windows.Forms.Label ManualKeepAlive;
        /// <summary>
        /// Enabled with a 1000 ms interval in InitializeComponent, so RefreshDebug and marker
        /// clearing run about once a second.
        /// </summary>
        private System.Windows.Forms.Timer BaseTimer;
        /// <summary>
        /// Shows the server's client count; RefreshDebug writes it only when the text changes.
        /// </summary>
        private System.Windows.Forms.Label lblConStatus;

        // 1. 공용 변수 ..
        public FormFlags FFLAG = null;

        /// <summary>
        /// The server being watched. It is supplied to the constructor, which subscribes to its
        /// events, and it is read by RefreshDebug and listComm_SelectedIndexChanged.
        /// </summary>
        public SocketServer m_Server = null;

        /// <summary>
        /// Time the S marker was last lit. BaseTimer_Tick blanks the marker once this time is 1000
        /// ms or more in the past.
        /// </summary>
        private DateTime beSendTime = DateTime.Now;
        /// <summary>
        /// True while a task to light the S marker is pending, so a burst of sends queues only one
        /// such task.
        /// </summary>
        private bool beSending = false;

        /// <summary>
        /// Receive counterpart of beSendTime and beSending, used in the same way for the R marker.
        /// </summary>
        private DateTime beReceiveTime = DateTime.Now;
        private bool beReceiving = false;

        /// <summary>
        /// Counts Message calls; every tenth call pumps iasm.DoEvents(false) before the line is
        /// logged.
        /// </summary>
        private int mesCount = 0;

        /// <summary>
        /// Name of the most recent event, set by EventFired_Core.
        /// </summary>
        private string LastEvents = "";
        /// <summary>
        /// Per-event firing counts. Each is passed by ref to EventFired_Core, and the result is
        /// shown on the matching label.
        /// </summary>
        private int cnt_ClientConnectAuth = 0;
        private int cnt_ClientInfoChanged = 0;
        private int cnt_OnReceiveServer = 0;
        private int cnt_OnSendServer = 0;
        private int cnt_NeedProgramExit = 0;
        private int cnt_OnFileRequest = 0;
        private int cnt_OnFileProgress = 0;
        private int cnt_KeepAliveServer = 0;
        private int cnt_ManualKeepAlive = 0;
        private int cnt_OnSecurityWork = 0;
        private int cnt_OnCommError = 0;

        /// <summary>
        /// Designer container; it owns BaseTimer and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Needs a non-null server, because its events are subscribed right here.
        /// InitializeComponent must run first so the labels, lists and tableEvents exist before the
        /// layout loop runs and before any handler can touch them.
        /// </summary>
        public FrmDebugSocketServer(SocketServer target) {
            m_Server = target;

            // 생성자 ..
            InitializeComponent();
            // The designer places tabDebug at a fixed offset and size. Filling at runtime makes it
            // take all the space left by PanDebug and StatusBar.
            tabDebug.Dock = DockStyle.Fill;

            // Stretches every event label into its table cell with a 1 pixel gap, replacing the
            // designer sizes, which differ slightly (85x34 against 84x33).
            for (int inx = 0; inx < this.tableEvents.Controls.Count; inx++) {
                tableEvents.Controls[inx].Margin = new Padding(1);
                tableEvents.Controls[inx].Dock = DockStyle.Fill;
            }

            // FormFlags wraps this form; its LoadComplete flag is set in the Load handler.
            FFLAG = new FormFlags(this);

            // Several subscriptions are followed by a SocketEventFlag value for that event on the
            // server. BeginInvoke is used for client changes, packets and file progress, and Task
            // for keep-alive and communication errors. Events without such a line keep whatever
            // the server already has.
            m_Server.ClientConnectAuth += new ClientConnectAuthEventHandler(m_Server_ClientConnectAuth);
            m_Server.ClientInfoChanged += new ClientInfoChangedEventHandler(m_Server_ClientInfoChanged);
            m_Server.ClientInfoChangedFlag = SocketEventFlag.BeginInvoke;

            m_Server.OnReceiveServer += new OnReceiveServerEventHandler(m_Server_OnReceiveServer);
            m_Server.OnReceiveServerFlag = SocketEventFlag.BeginInvoke;

            m_Server.OnSendServer += new OnSendServerEventHandler(m_Server_OnSendServer);
            m_Server.OnSendServerFlag = SocketEventFlag.BeginInvoke;

            m_Server.NeedProgramExit += new NeedProgramExitEventHandler(m_Server_NeedProgramExit);
            m_Server.OnFileRequest += new OnFileRequestEventHandler(m_Server_OnFileRequest);
            m_Server.OnFileProgress += new OnFileProgressEventHandler(m_Server_OnFileProgress);
            m_Server.OnFileProgressFlag = SocketEventFlag.BeginInvoke;

            m_Server.KeepAliveServer += new EventHandler<KeepAliveServerArgs>(m_Server_KeepAliveServer);
            m_Server.KeepAliveServerFlag = SocketEventFlag.Task;
            m_Server.ManualKeepAlive += new EventHandler<ManualKeepAliveArgs>(m_Server_ManualKeepAlive);
            m_Server.OnSecurityWork += new EventHandler<SecurityWorkArgs>(m_Server_OnSecurityWork);

            m_Server.OnCommError += new OnCommErrorEventHandler(m_Server_OnCommError);
            m_Server.OnCommErrorFlag = SocketEventFlag.Task;
        }

        #region Form : ..
        /// <summary>
        /// Marks load complete. Then, when a parent form is found and more than one screen exists,
        /// it moves the window onto a different screen than the parent's and maximises it there.
        /// </summary>
        private void FrmDebugSocketServer_Load(object sender, EventArgs e) {
            FFLAG.LoadComplete = true;

            // FindForm is tried first and Owner is the fallback. With neither, the form stays at
            // its designer position in the centre of the screen.
            Form parentFrm = this.FindForm();
            if (parentFrm == null) parentFrm = this.Owner;

            if (parentFrm != null) {
                // fs is the screen holding the parent form, the one to avoid.
                Screen fs = Screen.FromControl(parentFrm);

                if (Screen.AllScreens.Length > 1) {
                    bool isSecondScreenFind = false;

                    for (int inx = 0; inx < Screen.AllScreens.Length; inx++) {
                        Screen cur = Screen.AllScreens[inx];

                        if (fs == cur) {
                            continue;
                        }

                        // First choice is a screen whose left edge lies to the right of fs. For
                        // example, with fs at x=0 and another screen at (1920,0), the window moves
                        // to (1930,10).
                        if (cur.Bounds.Left > fs.Bounds.Left) {
                            isSecondScreenFind = true;

                            this.Location = new Point(cur.Bounds.Left + 10, cur.Bounds.Top + 10);
                            // Setting Location before maximising puts the window on cur, so it
                            // maximises on that screen rather than the original one.
                            this.WindowState = FormWindowState.Maximized;

                            break;
                        }
                    }

                    // No screen lies to the right, for example the only other one is at x=-1920.
                    // In that case the first screen that is not fs is taken, giving a location of
                    // (-1910, top+10).
                    if (!isSecondScreenFind) {
                        for (int inx = 0; inx < Screen.AllScreens.Length; inx++) {
                            Screen cur = Screen.AllScreens[inx];

                            if (fs == cur) {
                                continue;
                            }

                            this.Location = new Point(cur.Bounds.Left + 10, cur.Bounds.Top + 10);
                            this.WindowState = FormWindowState.Maximized;

                            break;
                        }
                    }
                }
            }
        }

        private void FrmDebugSocketServer_Shown(object sender, EventArgs e) {
        }

        private void FrmDebugSocketServer_Resize(object sender, EventArgs e) {
        }

        private void FrmDebugSocketServer_FormClosing(object sender, FormClosingEventArgs e) {
        }
        #endregion

        #region Method : ..
        /// <summary>
        /// Logs txt in black with no extra lines.
        /// </summary>
        public void Message(string txt) {
            Message(txt, Color.Black, "");
        }
        /// <summary>
        /// Updates StatusMessage and appends a timestamped line to mes. A non-empty desc adds
        /// further black lines, so desc "a\r\nb" puts lines a and b under the title. The view then
        /// scrolls to the end.
        /// </summary>
        public void Message(string txt, System.Drawing.Color color, string desc = "") {
            mesCount++;
            // The counter is never reset; with 25 calls, DoEvents runs on calls 10 and 20.
            if (mesCount % 10 == 0) iasm.DoEvents(false);

            this.InvokeEx(() => {
                // The colour is assigned only when it changes; the text is always assigned.
                if (StatusMessage.ForeColor != color) StatusMessage.ForeColor = color;
                StatusMessage.Text = " " + txt;

                mes.AppendLine(DateTime.Now.ToStringDB(false) + "] " + txt, color);
                if (desc != "") {
                    // CRLF is turned into LF first so that Split gives "a" and "b" rather than
                    // "a\r" and "b" for text with Windows line endings.
                    string moevidesc = desc.ReplaceEx("\r\n", "\n");
                    string[] moevidescAry = moevidesc.Split("\n");
                    for (int inx = 0; inx < moevidescAry.Length; inx++) mes.AppendLine(moevidescAry[inx], System.Drawing.Color.Black);
                }

                mes.ScollPageEnd();
            }, sydetro.Type.AggregateExceptionHandle.MessageBox);
        }
        /// <summary>
        /// Same layout for any rich text box, with the title line in SteelBlue and the desc lines
        /// in black.
        /// </summary>
        public void Message(sydetro.Win.Tool.UI.RichTextBoxEx richtext, string title, string desc) {
            this.InvokeEx(() => {
                richtext.AppendLine(DateTime.Now.ToStringDB(false) + "] " + title, Color.SteelBlue);
                if (desc != "") {
                    string moevidesc = desc.ReplaceEx("\r\n", "\n");
                    string[] moevidescAry = moevidesc.Split("\n");
                    for (int inx = 0; inx < moevidescAry.Length; inx++) richtext.AppendLine(moevidescAry[inx], System.Drawing.Color.Black);
                }

                richtext.ScollPageEnd();
            }, sydetro.Type.AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Writes TaretText into a browser only when it differs from the current DocumentText, so
        /// RefreshDebug's calls each second with unchanged XML do not reload the page. Any
        /// exception from the call is discarded.
        /// </summary>
        public void Message(WebBrowser br, string TaretText) {
            try {
                this.InvokeEx(() => {
                    if (br.DocumentText != TaretText) br.DocumentText = TaretText;
                }, sydetro.Type.AggregateExceptionHandle.MessageBox);
            }
            catch {
            }
        }

        /// <summary>
        /// Each EventFired_ wrapper binds one event label, its display name and its counter field
        /// to EventFired_Core, passing the parameter along as given.
        /// </summary>
        public void EventFired_ClientConnectAuth(object parameter) {
            EventFired_Core(ClientConnectAuth, "ClientConnectAuth", ref cnt_ClientConnectAuth, parameter);
        }
        public void EventFired_ClientInfoChanged(object parameter) {
            EventFired_Core(ClientInfoChanged, "ClientInfoChanged", ref cnt_ClientInfoChanged, parameter);
        }
        public void EventFired_OnReceiveServer(object parameter) {
            EventFired_Core(OnReceiveServer, "OnReceiveServer", ref cnt_OnReceiveServer, parameter);
        }
        public void EventFired_OnSendServer(object parameter) {
            EventFired_Core(OnSendServer, "OnSendServer", ref cnt_OnSendServer, parameter);
        }
        public void EventFired_NeedProgramExit(object parameter) {
            EventFired_Core(NeedProgramExit, "NeedProgramExit", ref cnt_NeedProgramExit, parameter);
        }
        public void EventFired_OnFileRequest(object parameter) {
            EventFired_Core(OnFileRequest, "OnFileRequest", ref cnt_OnFileRequest, parameter);
        }
        public void EventFired_OnFileProgress(object parameter) {
            EventFired_Core(OnFileProgress, "OnFileProgress", ref cnt_OnFileProgress, parameter);
        }
        public void EventFired_KeepAliveServer(object parameter) {
            EventFired_Core(KeepAliveServer, "KeepAliveServer", ref cnt_KeepAliveServer, parameter);
        }
        public void EventFired_ManualKeepAlive(object parameter) {
            EventFired_Core(ManualKeepAlive, "ManualKeepAlive", ref cnt_ManualKeepAlive, parameter);
        }

        public void EventFired_OnSecurityWork(object parameter) {
            EventFired_Core(OnSecurityWork, "OnSecurityWork", ref cnt_OnSecurityWork, parameter);
        }
        public void EventFired_OnCommError(object parameter) {
            EventFired_Core(OnCommError, "OnCommError", ref cnt_OnCommError, parameter);
        }

        /// <summary>
        /// Steps for each firing: record the name, increase the counter, log in dark orange, then
        /// through BeginInvokeEx show Name=count in black on yellow. A task then waits 500 ms and
        /// restores a transparent background with white text. For example, the third OnSendServer
        /// firing shows OnSendServer=FormatNumber(3) followed by 번 발생.
        /// </summary>
        public void EventFired_Core(Label target, string EventName, ref int tCount, object parameter) {
            LastEvents = EventName;
            tCount++;

            // The text is built here because a ref parameter cannot be captured by the deferred
            // lambda, and building it now fixes the count for this firing.
            string evText = EventName + "=" + ExtensionNumber.FormatNumber(tCount) + "번 발생";

            Message(EventName + " 이벤트 발생", Color.DarkOrange);
            this.BeginInvokeEx(() => {
                try {
                }
                catch {
                }

                target.Text = evText;
                target.BackColor = Color.Yellow;
                target.ForeColor = Color.Black;

                // The 500 ms wait runs on a task rather than inside the BeginInvokeEx callback,
                // and the colour reset is posted back through BeginInvokeEx.
                iasm.TaskEx(() => {
                    Thread.Sleep(500);
                    this.BeginInvokeEx(() => {
                        target.BackColor = Color.Transparent;
                        target.ForeColor = Color.White;
                    }, sydetro.Type.AggregateExceptionHandle.MessageBox);
                }, sydetro.Type.AggregateExceptionHandle.MessageBox);
            }, sydetro.Type.AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Called each second by BaseTimer_Tick. It serializes m_Server.CONFIG and m_Server.DATA to
        /// XML for their tabs, updates the client count label, and refreshes the statistics cells
        /// of each client row.
        /// </summary>
        public void RefreshDebug() {
            Message(br_server_config, ExtensionObject.ToXMLString(m_Server.CONFIG));
            Message(br_server_data, ExtensionObject.ToXMLString(m_Server.DATA));

            // For example, three connected clients give FormatNumber(3) followed by " Client"; the
            // label is assigned only on change.
            string constat = ExtensionNumber.FormatNumber(m_Server.DATA.Clients.Count) + " Client";
            if (this.lblConStatus.Text != constat) this.lblConStatus.Text = constat;

            // 클라이언트 통계 ...
            for (int inx = 0; inx < this.listClient.Items.Count; inx++) {
                ListViewItem target = this.listClient.Items[inx];
                ClientSocketInfo client = null;

                try {
                    // A row whose Tag is not a ClientSocketInfo leaves client null and is skipped.
                    // Rows added by ADD_NEW_CLIENT set the Tag.
                    client = (ClientSocketInfo)target.Tag;
                }
                catch {
                }

                if (client != null) RefreshClientStatics(target, client);
            }
        }
        #endregion

        #region Timer : ..
        /// <summary>
        /// Runs every 1000 ms. It refreshes the tabs, then blanks each S/R marker that has been lit
        /// for at least a second and restores the system Control colour.
        /// </summary>
        private void BaseTimer_Tick(object sender, EventArgs e) {
            RefreshDebug();

            // SEND/Receive Padding
            if (DateTime.Now.Subtract(this.beSendTime).TotalMilliseconds >= 1000 && StatusS.Text != "") {
                StatusS.Text = "";

                if (StatusS.BackColor != Color.FromName("Control")) StatusS.BackColor = Color.FromName("Control");
            }
            if (DateTime.Now.Subtract(this.beReceiveTime).TotalMilliseconds >= 1000 && StatusR.Text != "") {
                StatusR.Text = "";

                if (StatusR.BackColor != Color.FromName("Control")) StatusR.BackColor = Color.FromName("Control");
            }
        }
        #endregion

        #region Event : ClientConnectAuth(연결 요청 이벤트)
        /// <summary>
        /// Counts the event and shows the full event arguments as XML on the connection request
        /// tab.
        /// </summary>
        private void m_Server_ClientConnectAuth(object sender, ClientConnectAuthEventArgs e) {
            EventFired_ClientConnectAuth(e);

            Message(br_connectionrequestinfo, ExtensionObject.ToXMLString(e));
        }
        #endregion
        #region Event : ClientInfoChanged(접속자 정보 변경 이벤트)
        /// <summary>
        /// Counts the event and shows the arguments as XML. Then, through InvokeEx, it adds,
        /// updates or removes the client's listClient row according to e.Flag.
        /// </summary>
        private void m_Server_ClientInfoChanged(object sender, ClientInfoChangedEventArgs e) {
            EventFired_ClientInfoChanged(e);

            Message(br_clientinfochanged, ExtensionObject.ToXMLString(e));

            this.InvokeEx(() => {
                // The trimmed, lower-cased IDs are what REMOVE_CLIENT compares against cells 3 and
                // 4.
                string procid = e.ClientInfo.ProductID.ToTrimLower();
                string clientid = e.ClientInfo.ClientID.ToTrimLower();

                if (e.Flag == ClientChangeFlag.ADD_NEW_CLIENT) {
                    // The row number is the row count plus one at insert time; after removals a
                    // new row can repeat a number still shown.
                    ListViewItem target = new ListViewItem((listClient.Items.Count + 1).ToString());

                    target.SubItems.Add(DateTime.Now.ToStringDB(false));
                    target.SubItems.Add(iasm.Module.GetAppGlobalResource("__GLO_0238", "접속"));
                    target.SubItems.Add(e.ClientInfo.ProductID);
                    target.SubItems.Add(e.ClientInfo.ClientID);
                    target.SubItems.Add(e.ClientInfo.ClientName + " -" + e.ClientInfo.UserStatus.ToStringClientUserStatus());
                    target.SubItems.Add(e.ClientInfo.ClientCompany);
                    target.SubItems.Add(e.ClientInfo.ClientIP + "(" + e.ClientInfo.ClientPort.ToString() + "ㆍext:" + e.ClientInfo.ClientIPExtern + ")");

                    // The isSmartPhone enum text is shown as is, except that NONE becomes PC,
                    // giving for example [PC] followed by the computer name.
                    string isSmartPhone = e.ClientInfo.ClientPCInfo.isSmartPhone.ToString().ReplaceEx("NONE", "PC");

                    target.SubItems.Add("[" + isSmartPhone + "] " + e.ClientInfo.ClientPCInfo.ComputerName);
                    target.SubItems.Add(e.ClientInfo.ClientPCInfo.MacAddress);
                    // Dashes are removed from the serial, so AB-CD becomes ABCD.
                    target.SubItems.Add(e.ClientInfo.ClientSerial.Replace("-", ""));

                    // These five empty cells give the row subitems through index 15.
                    // RefreshClientStatics then overwrites five cells, starting at index 11.
                    target.SubItems.Add("");
                    target.SubItems.Add("");
                    target.SubItems.Add("");
                    target.SubItems.Add("");
                    target.SubItems.Add("");

                    // Must come after the five blank cells, since it writes indices 11 to 15.
                    RefreshClientStatics(target, e.ClientInfo);

                    // RefreshDebug and the double-click viewer find the ClientSocketInfo again
                    // through this Tag.
                    target.Tag = e.ClientInfo;

                    listClient.Items.Add(target);
                    try {
                        target.EnsureVisible();
                    }
                    catch {
                    }
                    // Storing the row on the client lets MODIFY_CLIENT update it directly without
                    // searching.
                    e.ClientInfo.lvITEM = target;

                    Message(iasm.Module.GetAppGlobalResource("__GLO_0239", "{a}[{b}] Client가 신규 접속하였습니다.").Replace("{a}", e.ClientInfo.ClientID).Replace("{b}", e.ClientInfo.ProductID));
                }
                else if (e.Flag == ClientChangeFlag.MODIFY_CLIENT) {
                    // A client without a stored row is ignored. Only the status (cell 2) and the
                    // name/status text (cell 5) change.
                    if (e.ClientInfo.lvITEM != null) {
                        e.ClientInfo.lvITEM.SubItems[2].Text = iasm.Module.GetAppGlobalResource("", "변경");
                        e.ClientInfo.lvITEM.SubItems[5].Text = e.ClientInfo.ClientName + " -" + e.ClientInfo.UserStatus.ToStringClientUserStatus();
                    }
                }
                else if (e.Flag == ClientChangeFlag.REMOVE_CLIENT) {
                    string closeCode = "";
                    // The suffix is added only when SocketErrNo is 0 or above: 0 gives " [LE:0]"
                    // and -1 gives nothing.
                    if (e.SocketErrNo >= 0) closeCode = " [LE:" + e.SocketErrNo.ToString() + "]";

                    string statuscloseText = "";

                    // Each removal kind logs its own message. A RemovedFLAG outside these three
                    // leaves statuscloseText empty and logs nothing.
                    if (e.RemovedFLAG == ClientRemoveTypeFlag.Normal) {
                        statuscloseText = "Disconnected" + closeCode;
                        Message(e.ClientInfo.ClientID + "[" + e.ClientInfo.ProductID + "] " + iasm.Module.GetAppGlobalResource("__GLO_0241", "Client가 접속을 끊었습니다.") + closeCode);
                    }
                    else if (e.RemovedFLAG == ClientRemoveTypeFlag.KeepAliveFail) {
                        statuscloseText = "KeepAliveErr" + closeCode;
                        Message(e.ClientInfo.ClientID + "[" + e.ClientInfo.ProductID + "] " + iasm.Module.GetAppGlobalResource("__GLO_0242", "Client가 KeepAlive에 응답하지 않아 해지 처리 하였습니다.") + closeCode);
                    }
                    else if (e.RemovedFLAG == ClientRemoveTypeFlag.Etc) {
                        statuscloseText = "ETC" + closeCode;
                        Message(e.ClientInfo.ClientID + "[" + e.ClientInfo.ProductID + "] " + iasm.Module.GetAppGlobalResource("__GLO_0243", "Client가 알수없는 오류로 해지 처리되었습니다.") + closeCode);
                    }

                    // The row is found by product and client ID, not by lvITEM, and only the first
                    // match is removed. The time and status cells are written just before the
                    // removal.
                    for (int inx = 0; inx < listClient.Items.Count; inx++) {
                        ListViewItem target = listClient.Items[inx];

                        if (target.SubItems[3].Text.ToTrimLower() == procid && target.SubItems[4].Text.ToTrimLower() == clientid) {
                            target.SubItems[1].Text = DateTime.Now.ToStringDB(false);
                            target.SubItems[2].Text = statuscloseText;

                            listClient.Items.RemoveAt(inx);
                            break;
                        }
                    }
                }
            }, sydetro.Type.AggregateExceptionHandle.MessageBox);
        }

        /// <summary>
        /// Opens a modal XML view of the ClientSocketInfo of the single selected row. Nothing
        /// happens for zero or several selections, or for a row without one.
        /// </summary>
        private void listClient_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListView lv = (ListView)sender;
            if (lv.SelectedItems == null || (lv.SelectedItems.Count != 1)) {
                return;
            }

            ListViewItem selectedItem = lv.SelectedItems[0];

            ClientSocketInfo info = selectedItem.Tag as ClientSocketInfo;
            if (info == null) return;

            string body = ExtensionObject.ToXMLString(info);
            Win.Forms.FrmHtmlViewer viewer = new Win.Forms.FrmHtmlViewer("접속자 정보", body);

            viewer.ShowDialog();
        }
        /// <summary>
        /// Writes five statistics cells at SubItems[11] through [15], so the row must already hold
        /// at least 16 subitems. Spans under 60 seconds show as seconds only, longer ones as
        /// minutes and seconds; for example 125 seconds gives 2분5초.
        /// </summary>
        private void RefreshClientStatics(ListViewItem item, ClientSocketInfo Info) {
            // 자료 갱신 (합당한 이유를 발견하기 전 까지는 Tag 값을 부여하지 말기 ..)
            int inx = 11;
            string connectSpan = "";
            // The cast truncates, so 59.9 seconds counts as 59.
            int tspn = (int)DateTime.Now.Subtract(Info.ConnectionTime).TotalSeconds;
            if (tspn < 60) {
                connectSpan = tspn.ToString() + iasm.Module.GetAppGlobalResource("__GLO_0244", "초");
            }
            else {
                connectSpan = (tspn / 60).ToString() + iasm.Module.GetAppGlobalResource("__GLO_0245", "분") + (tspn % 60).ToString() + iasm.Module.GetAppGlobalResource("__GLO_0244", "초");
            }
            item.SubItems[inx++].Text = Info.ConnectionTime.ToStringDB(false) + " [" + connectSpan + "]";
            // Send counters in the order system | packet | file | error, for example 4 | 120 | 2 |
            // 0.
            item.SubItems[inx++].Text = Info.Manager.CntSendSystemPacket.ToString() + " | " + Info.Manager.CntSendPacket.ToString() + " | " + Info.Manager.CntSendFile.ToString() + " | " + Info.Manager.CntErrorSend.ToString();

            // Last Send
            int lspn = (int)DateTime.Now.Subtract(Info.Manager.LastCommSendTime).TotalSeconds;
            if (lspn < 60) {
                item.SubItems[inx++].Text = lspn.ToString() + iasm.Module.GetAppGlobalResource("__GLO_0244", "초");
            }
            else {
                item.SubItems[inx++].Text = (lspn / 60).ToString() + iasm.Module.GetAppGlobalResource("__GLO_0245", "분") + (lspn % 60).ToString() + iasm.Module.GetAppGlobalResource("__GLO_0244", "초");
            }

            // Receive counters in the same system | packet | file | error order.
            item.SubItems[inx++].Text = Info.Manager.CntReceiveSystemPacket.ToString() + " | " + Info.Manager.CntReceivePacket.ToString() + " | " + Info.Manager.CntReceiveFile.ToString() + " | " + Info.Manager.CntErrorReceive.ToString();

            // Last Recv
            int rspn = (int)DateTime.Now.Subtract(Info.Manager.LastCommRecvTime).TotalSeconds;
            if (rspn < 60) {
                item.SubItems[inx++].Text = rspn.ToString() + iasm.Module.GetAppGlobalResource("__GLO_0244", "초");
            }
            else {
                item.SubItems[inx++].Text = (rspn / 60).ToString() + iasm.Module.GetAppGlobalResource("__GLO_0245", "분") + (rspn % 60).ToString() + iasm.Module.GetAppGlobalResource("__GLO_0244", "초");
            }
        }
        #endregion
        #region Event : OnReceiveServer(PACKET 수신 이벤트)
        /// <summary>
        /// Appends one listComm row per received packet, with 13 cells matching the listComm
        /// columns. It colours the row, tags it for the packet viewer, then lights the R marker.
        /// </summary>
        private void m_Server_OnReceiveServer(object sender, OnReceiveServerEventArgs e) {
            EventFired_OnReceiveServer(e);

            if (this.listComm != null) {
                string rrtime = System.DateTime.Now.ToLongTimeString();
                // Cells 0 and 1 both hold the running number; column 0 is the zero-width Chk
                // column.
                int inx = listComm.Items.Count + 1;

                ListViewItem target = new ListViewItem(inx.ToString());

                target.SubItems.Add(inx.ToString());
                target.SubItems.Add(DateTime.Now.ToStringDB(false));
                target.SubItems.Add(iasm.Module.GetAppGlobalResource("__GLO_0207", "수신"));
                target.SubItems.Add(e.Client.ClientID);
                // The Sys cell is Y for system packets and empty otherwise.
                if (e.Packet.isSystemPacket) {
                    target.SubItems.Add("Y");
                }
                else {
                    target.SubItems.Add("");
                }

                try {
                    if (e.Packet.isSystemPacket) {
                        // System codes of 31000 and above are named through
                        // SOCKETDEFINE.BD_Code_Text, lower ones through SocketCommCode.
                        if (e.Packet.Code >= 31000) {
                            target.SubItems.Add(SOCKETDEFINE.BD_Code_Text(e.Packet.Code));
                        }
                        else {
                            target.SubItems.Add(((SocketCommCode)e.Packet.Code).ToString());
                        }
                    }
                    else {
                        // An int with no matching TcpCommCode member prints as a number from
                        // ToString, so only the raw code is shown. A named code shows as
                        // Name[code]. Any exception while naming falls back to the raw code.
                        if (((TcpCommCode)e.Packet.Code).ToString().isNumber()) {
                            target.SubItems.Add(e.Packet.Code.ToString());
                        }
                        else {
                            target.SubItems.Add(((TcpCommCode)e.Packet.Code).ToString() + "[" + e.Packet.Code.ToString() + "]");
                        }
                    }
                }
                catch {
                    target.SubItems.Add(e.Packet.Code.ToString());
                }

                // Each of the five recognised PacketType values adds exactly two cells, Mode and
                // Data; any other type adds neither.
                if (e.Packet.PacketType == PacketDataType.BYTES_DATA) {
                    target.SubItems.Add("byte");
                    int byteSize = e.Packet.Data.Byte.Length;

                    // Payloads longer than Var.ByteDataDebugMax are summarised as Var.ByteLongText
                    // plus their formatted length instead of being rendered.
                    if (byteSize > Var.ByteDataDebugMax) {
                        target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(byteSize) + "Bytes]");
                    }
                    else {
                        target.SubItems.Add(iasm.Convert.ByteToHexDisplay(e.Packet.Data.Byte));
                    }
                }
                else if (e.Packet.PacketType == PacketDataType.FILE_DATA) {
                    target.SubItems.Add("file");
                    // The file cell reads original name | save name | size.
                    target.SubItems.Add(e.Packet.Data.FileInfo.FileName + " | " + e.Packet.Data.FileInfo.SaveFileName + " | " + e.Packet.Data.FileInfo.FileSize.ToString());
                }
                else if (e.Packet.PacketType == PacketDataType.STRING_DATA) {
                    target.SubItems.Add("text");

                    int streamLength = e.Packet.Data.String.Length;
                    if (streamLength > Var.ByteDataDebugMax) {
                        target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(streamLength) + "Bytes]");
                    }
                    else {
                        target.SubItems.Add(e.Packet.Data.String);
                    }
                }
                else if (e.Packet.PacketType == PacketDataType.DATATABLE) {
                    target.SubItems.Add("DT");
                    // A DataTable is shown as its row count, for example "12 row".
                    target.SubItems.Add(e.Packet.Data.DataTable.Rows.Count.ToString() + " row");
                }
                else if (e.Packet.PacketType == PacketDataType.STRING_ARRAY_DATA) {
                    target.SubItems.Add("array");

                    int strlen = 0;
                    string tmpval = "";
                    // strlen sums the element lengths without commas: {"ab","c"} gives tmpval
                    // "ab,c," and strlen 3. The trailing comma is handed to RemoveRight only when
                    // the data is shown.
                    for (int winx = 0; winx < e.Packet.Data.StringArray.Length; winx++) {
                        tmpval += e.Packet.Data.StringArray[winx] + ",";
                        strlen += e.Packet.Data.StringArray[winx].Length;
                    }

                    if (strlen > Var.ByteDataDebugMax) {
                        target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(strlen) + "Bytes]");
                    }
                    else {
                        tmpval = ExtensionString.RemoveRight(tmpval, ",");
                        target.SubItems.Add(tmpval);
                    }
                }

                // TypeData values are joined with commas, or "-" is shown when TypeData is null.
                if (e.Packet.TypeData == null) {
                    target.SubItems.Add("-");
                }
                else {
                    string val = "";
                    for (int inx_td = 0; inx_td < e.Packet.TypeData.Length; inx_td++) {
                        val += e.Packet.TypeData[inx_td] + ",";
                    }
                    val = ExtensionString.RemoveRight(val, ",");
                    target.SubItems.Add(val);
                }

                // Operation number for the OPNO column.
                target.SubItems.Add(e.Packet.OperationNo.ToString());

                // The message cell holds the packet's ErrorMessage. For an ActionResult it adds
                // that result's Message; for a BD_COMMDATA it adds one line per item with its key,
                // value text, group text and any trimmed debug text.
                using (StringWriter writer = new StringWriter()) {
                    writer.Write(e.Packet.ErrorMessage);
                    if (e.SystemTransData != null) {
                        System.Type tartype = e.SystemTransData.GetType();
                        // Comparing GetType() with typeof matches only these exact types; a
                        // derived type adds nothing.
                        if (tartype == typeof(sydetro.Type.ActionResult)) {
                            sydetro.Type.ActionResult trans = (sydetro.Type.ActionResult)e.SystemTransData;
                            writer.Write("\r\n" + trans.Message);
                        }
                        else if (tartype == typeof(sydetro.Type.BD_COMMDATA)) {
                            sydetro.Type.BD_COMMDATA trans = (sydetro.Type.BD_COMMDATA)e.SystemTransData;
                            
                            if (trans.Items.Count > 0) {
                                for (int inx_bigdata = 0; inx_bigdata < trans.Items.Count; inx_bigdata++) {
                                    BD_DATA item = trans.Items[inx_bigdata];

                                    writer.Write("\r\n[" + item.Key + "] = " + item.ValueText);
                                    if (item.isGroupData) writer.Write(" " + item.ToText());

                                    // The debug text is trimmed and added on its own indented line
                                    // only when it is not empty.
                                    if (item.DebugText.ToTrim() != "") writer.Write("\r\n " + item.DebugText.ToTrim() + "\r\n");
                                }
                            }
                        }
                    }
                    target.SubItems.Add(writer.ToString());
                }

                // The whole packet is shown in hex unless it is longer than Var.ByteDataDebugMax.
                int packetsize = e.Packet.FullPacket.Length;
                if (packetsize > Var.ByteDataDebugMax) {
                    target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(packetsize) + "Bytes]");
                }
                else {
                    target.SubItems.Add(ExtensionByte.ToHexDisplay(e.Packet.FullPacket));
                }

                // Rows are black on Ivory by default and white on IndianRed when the packet
                // reports an error.
                target.ForeColor = System.Drawing.Color.Black;
                target.BackColor = System.Drawing.Color.Ivory;
                if (e.Packet.Error) {
                    target.ForeColor = System.Drawing.Color.White;
                    target.BackColor = System.Drawing.Color.IndianRed;
                }

                // The Tag has three elements: client, packet and transferred data.
                // listComm_SelectedIndexChanged reads only the first two, so the two-element tags
                // on send rows also work.
                target.Tag = new object[] { e.Client, e.Packet, e.SystemTransData };

                listComm.Items.Add(target);
                try {
                    target.EnsureVisible();
                }
                catch {
                }
            }

            // Only a receive arriving while no marker task is pending records beReceiveTime and
            // queues a task. Receives in that window neither queue another task nor move the time.
            if (this.beReceiving == false) {
                this.beReceiveTime = DateTime.Now;
                this.beReceiving = true;

                iasm.TaskEx(() => {
                    this.InvokeEx(() => {
                        if (StatusR.Text != "R") StatusR.Text = "R";
                        if (StatusR.BackColor != System.Drawing.Color.FromName("SteelBlue")) StatusR.BackColor = System.Drawing.Color.FromName("SteelBlue");

                        this.beReceiving = false;
                    }, sydetro.Type.AggregateExceptionHandle.MessageBox);
                }, sydetro.Type.AggregateExceptionHandle.MessageBox);
            }
        }

        /// <summary>
        /// Opens a modal text dump of the single selected row through ToStringDebug(true).
        /// </summary>
        private void listComm_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListView lv = (ListView)sender;
            if (lv.SelectedItems == null || (lv.SelectedItems.Count != 1)) {
                return;
            }

            ListViewItem selectedItem = lv.SelectedItems[0];

            Win.Forms.FrmTextDebug sda = new Win.Forms.FrmTextDebug(iasm.Module.GetAppGlobalResource("", "통신 디버깅"), selectedItem.ToStringDebug(true), null, null);
            sda.ShowDialog(this);
        }
        /// <summary>
        /// With any selection, decodes the first selected packet in velraniaPacketDebug1 using the
        /// PacketConfig for its client.
        /// </summary>
        private void listComm_SelectedIndexChanged(object sender, EventArgs e) {
            if (listComm.SelectedItems == null || !(listComm.SelectedItems.Count > 0)) return;

            // Relies on the object[] Tag set by both packet handlers, with the client at index 0
            // and the packet at index 1.
            object[] find = (object[])listComm.SelectedItems[0].Tag;
            ClientSocketInfo client = (ClientSocketInfo)find[0];
            PACKET packet = (PACKET)find[1];

            velraniaPacketDebug1.ShowData = true;
            PacketConfig conf = m_Server.GetPacketConfig(client);
            // When no config is found for the client, the first entry of CONFIG.PacketConfig is
            // used, which needs at least one entry.
            if (conf == null) {
                // 못찾을 시에는 첫번째 항목이라도 할당하기 ..
                conf = m_Server.CONFIG.PacketConfig[0];
            }
            velraniaPacketDebug1.MakePacket(conf, packet);
        }
        #endregion
        #region Event : OnSendServer(PACKET 전송 이벤트)
        /// <summary>
        /// Send counterpart of the receive handler, with the same 13 cells, except that system
        /// codes always go through SocketCommCode, a null DataTable shows "null", the message cell
        /// holds only ErrorMessage, non-error rows keep the default colours, and the Tag has two
        /// elements.
        /// </summary>
        private void m_Server_OnSendServer(object sender, OnSendServerEventArgs e) {
            EventFired_OnSendServer(e);

            if (this.listComm != null) {
                string rrtime = System.DateTime.Now.ToLongTimeString();
                int inx = listComm.Items.Count + 1;

                ListViewItem target = new ListViewItem(inx.ToString());

                target.SubItems.Add(inx.ToString());
                target.SubItems.Add(DateTime.Now.ToStringDB(false));
                target.SubItems.Add("Send");
                target.SubItems.Add(e.Client.ClientID);
                if (e.Packet.isSystemPacket) {
                    target.SubItems.Add("Y");
                }
                else {
                    target.SubItems.Add("");
                }

                try {
                    if (e.Packet.isSystemPacket) {
                        target.SubItems.Add(((SocketCommCode)e.Packet.Code).ToString());
                    }
                    else {
                        if (((TcpCommCode)e.Packet.Code).ToString().isNumber()) {
                            target.SubItems.Add(e.Packet.Code.ToString());
                        }
                        else {
                            target.SubItems.Add(((TcpCommCode)e.Packet.Code).ToString() + "[" + e.Packet.Code.ToString() + "]");
                        }
                    }
                }
                catch {
                    target.SubItems.Add(e.Packet.Code.ToString());
                }

                if (e.Packet.PacketType == PacketDataType.BYTES_DATA) {
                    target.SubItems.Add("byte");

                    int byteSize = e.Packet.Data.Byte.Length;

                    if (byteSize > Var.ByteDataDebugMax) {
                        target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(byteSize) + "Bytes]");
                    }
                    else {
                        target.SubItems.Add(iasm.Convert.ByteToHexDisplay(e.Packet.Data.Byte));
                    }
                }
                else if (e.Packet.PacketType == PacketDataType.FILE_DATA) {
                    target.SubItems.Add("file");
                    target.SubItems.Add(e.Packet.Data.FileInfo.FileName + " | " + e.Packet.Data.FileInfo.SaveFileName + " | " + e.Packet.Data.FileInfo.FileSize.ToString());
                }
                else if (e.Packet.PacketType == PacketDataType.STRING_DATA) {
                    target.SubItems.Add("text");

                    int streamLength = e.Packet.Data.String.Length;
                    if (streamLength > Var.ByteDataDebugMax) {
                        target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(streamLength) + "Bytes]");
                    }
                    else {
                        target.SubItems.Add(e.Packet.Data.String);
                    }
                }
                else if (e.Packet.PacketType == PacketDataType.DATATABLE) {
                    target.SubItems.Add("DT");
                    if (e.Packet.Data.DataTable == null) {
                        target.SubItems.Add("null");
                    }
                    else {
                        target.SubItems.Add(e.Packet.Data.DataTable.Rows.Count.ToString() + " row");
                    }
                }
                else if (e.Packet.PacketType == PacketDataType.STRING_ARRAY_DATA) {
                    target.SubItems.Add("array");

                    int strlen = 0;
                    string tmpval = "";
                    for (int winx = 0; winx < e.Packet.Data.StringArray.Length; winx++) {
                        tmpval += e.Packet.Data.StringArray[winx] + ",";
                        strlen += e.Packet.Data.StringArray[winx].Length;
                    }
                    // The trailing comma is trimmed here before the size check; strlen counts only
                    // element lengths either way.
                    tmpval = ExtensionString.RemoveRight(tmpval, ",");

                    if (strlen > Var.ByteDataDebugMax) {
                        target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(strlen) + "Bytes]");
                    }
                    else {
                        target.SubItems.Add(tmpval);
                    }
                }

                if (e.Packet.TypeData == null) {
                    target.SubItems.Add("-");
                }
                else {
                    string val = "";
                    for (int inx_td = 0; inx_td < e.Packet.TypeData.Length; inx_td++) {
                        val += e.Packet.TypeData[inx_td] + ",";
                    }
                    val = ExtensionString.RemoveRight(val, ",");
                    target.SubItems.Add(val);
                }

                target.SubItems.Add(e.Packet.OperationNo.ToString());
                target.SubItems.Add(e.Packet.ErrorMessage);

                // Colours are set only for errors; other rows keep the list's defaults.
                if (e.Packet.Error) {
                    target.ForeColor = System.Drawing.Color.White;
                    target.BackColor = System.Drawing.Color.IndianRed;
                }

                int packetsize = e.Packet.FullPacket.Length;
                if (packetsize > Var.ByteDataDebugMax) {
                    target.SubItems.Add(Var.ByteLongText + "[" + ExtensionNumber.FormatNumber(packetsize) + "Bytes]");
                }
                else {
                    target.SubItems.Add(ExtensionByte.ToHexDisplay(e.Packet.FullPacket));
                }

                target.Tag = new object[] { e.Client, e.Packet };

                listComm.Items.Add(target);
                try {
                    target.EnsureVisible();
                }
                catch {
                }
            }
            
            // Lights the S marker with the same single-pending-task rule as the R marker.
            if (this.beSending == false) {
                this.beSendTime = DateTime.Now;
                this.beSending = true;

                iasm.TaskEx(() => {
                    this.InvokeEx(() => {
                        if (StatusS.Text != "S") StatusS.Text = "S";
                        if (StatusS.BackColor != System.Drawing.Color.FromName("SteelBlue")) StatusS.BackColor = System.Drawing.Color.FromName("SteelBlue");

                        this.beSending = false;
                    }, sydetro.Type.AggregateExceptionHandle.MessageBox);
                }, sydetro.Type.AggregateExceptionHandle.MessageBox);
            }
        }
        #endregion
        #region Event : NeedProgramExit(S/W 강제 종료 이벤트)
        /// <summary>
        /// Counts the event and logs a fixed message; no other action is taken here.
        /// </summary>
        private void m_Server_NeedProgramExit(object sender, NeedProgramExitEventArgs e) {
            EventFired_NeedProgramExit(e);
            Message("프로그램 강제 접속 종료 By Sockets");
        }
        #endregion
        #region Event : OnFileRequest(파일 수신 요청)
        private void m_Server_OnFileRequest(object sender, OnFileRequestEventArgs e) {
            EventFired_OnFileRequest(e);
        }
        #endregion
        #region Event : OnFileProgress(파일 송수신 진행 상황)
        /// <summary>
        /// Keeps one listFile row per file key (e.info.FileNo). FileStart inserts or resets that
        /// row. FileProgress, FileEnd and FileError update cells 9 to 16 of an existing row and are
        /// ignored when there is none.
        /// </summary>
        private void m_Server_OnFileProgress(object sender, OnFileProgressEventArgs e) {
            EventFired_OnFileProgress(e);

            if (this.listFile != null) {
                switch (e.Status) {
                    case FileStatusCode.FileEnd:
                    case FileStatusCode.FileError: {
                            ListViewItem target = GetFileListViewItem(e.info.FileNo);
                            if (target != null) {
                                // Cells 9 to 16 hold percent, total time, elapsed time, remaining
                                // time, file size, transferred size, rate and status.
                                int infoidx = 9;

                                // 값 갱신
                                target.SubItems[infoidx++].Text = e.Progress.ToString() + "%";
                                target.SubItems[infoidx++].Text = e.TotalTime;
                                target.SubItems[infoidx++].Text = e.SpanTime;
                                target.SubItems[infoidx++].Text = e.RemainTime;
                                target.SubItems[infoidx++].Text = iasm.Convert.FormatByte(e.info.FileSize);
                                target.SubItems[infoidx++].Text = iasm.Convert.FormatByte(e.info.TransferSize);
                                // The rate is BPS/1024 with the format ###,###, so BPS 2,560,000
                                // gives "2,500 kbps". A value that rounds to 0 prints no digits,
                                // leaving just " kbps".
                                target.SubItems[infoidx++].Text = (e.BPS / 1024).ToString("###,###") + " kbps";

                                // A failed end turns the row white on IndianRed with 오류. Success
                                // writes 완료 and keeps the colours.
                                if (e.isSuccess == false) {
                                    target.ForeColor = System.Drawing.Color.White;
                                    target.BackColor = System.Drawing.Color.IndianRed;
                                    target.SubItems[infoidx++].Text = iasm.Module.GetAppGlobalResource("__GLO_0205", "오류");
                                }
                                else {
                                    target.SubItems[infoidx++].Text = iasm.Module.GetAppGlobalResource("__GLO_0209", "완료");
                                }
                            }
                            break;
                        }
                    case FileStatusCode.FileStart: {
                            bool isInsert = false;
                            string rrtime = DateTime.Now.ToLongTimeString();
                            int inx = listFile.Items.Count + 1;

                            ListViewItem target = GetFileListViewItem(e.info.FileNo);
                            // A repeated FileStart for a key already listed rewrites that row
                            // instead of adding a second one.
                            if (target == null) {
                                isInsert = true;

                                // New rows get 17 cells: the number twice, then 15 blanks filled
                                // below, matching the 17 listFile columns.
                                target = new ListViewItem(inx.ToString());
                                target.SubItems.Add(inx.ToString());
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");

                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                                target.SubItems.Add("");
                            }

                            // Writes cells 2 to 16 in column order: time, direction, client ID,
                            // Sys, file key, code, file name with TypeData, percent, six cells
                            // cleared for a restart, then 시작.
                            int infoidx = 2;

                            target.SubItems[infoidx++].Text = DateTime.Now.ToStringDB(false);
                            if (e.isSend) {
                                target.SubItems[infoidx++].Text = "Send";
                            }
                            else {
                                target.SubItems[infoidx++].Text = iasm.Module.GetAppGlobalResource("__GLO_0207", "수신");
                            }
                            target.SubItems[infoidx++].Text = e.Client.ClientID;
                            if (e.isSystemPacket) {
                                target.SubItems[infoidx++].Text = "Y";
                            }
                            else {
                                target.SubItems[infoidx++].Text = "";
                            }
                            // Cell 6 is the zero-width FileKey column that GetFileListViewItem
                            // matches.
                            target.SubItems[infoidx++].Text = e.info.FileNo;

                            try {
                                if (e.isSystemPacket) {
                                    target.SubItems[infoidx++].Text = ((SocketCommCode)e.Code).ToString();
                                }
                                else {
                                    if (((TcpCommCode)e.Code).ToString().isNumber()) {
                                        target.SubItems[infoidx++].Text = e.Code.ToString();
                                    }
                                    else {
                                        target.SubItems[infoidx++].Text = ((TcpCommCode)e.Code).ToString() + "[" + e.Code.ToString() + "]";
                                    }
                                }
                            }
                            catch {
                                target.SubItems[infoidx++].Text = e.Code.ToString();
                            }

                            string typeval = "";
                            // TypeData, when present, is appended to the file name after " - ".
                            if (e.info.TypeData != null) typeval = " - " + e.info.TypeData.ToStringDebug();
                            target.SubItems[infoidx++].Text = e.info.FileName + typeval;

                            target.SubItems[infoidx++].Text = e.Progress.ToString() + "%";
                            target.SubItems[infoidx++].Text = "";
                            target.SubItems[infoidx++].Text = "";
                            target.SubItems[infoidx++].Text = "";
                            target.SubItems[infoidx++].Text = "";
                            target.SubItems[infoidx++].Text = "";
                            target.SubItems[infoidx++].Text = "";
                            target.SubItems[infoidx++].Text = iasm.Module.GetAppGlobalResource("__GLO_0211", "시작");

                            // Only new rows are added and scrolled into view; reused rows are
                            // already in the list.
                            if (isInsert) {
                                listFile.Items.Add(target);
                                try {
                                    target.EnsureVisible();
                                }
                                catch {
                                }
                            }
                            break;
                        }
                    case FileStatusCode.FileProgress: {
                            ListViewItem target = GetFileListViewItem(e.info.FileNo);
                            if (target != null) {
                                int infoidx = 9;

                                // 값 갱신
                                target.SubItems[infoidx++].Text = e.Progress.ToString() + "%";
                                target.SubItems[infoidx++].Text = e.TotalTime;
                                target.SubItems[infoidx++].Text = e.SpanTime;
                                target.SubItems[infoidx++].Text = e.RemainTime;
                                target.SubItems[infoidx++].Text = iasm.Convert.FormatByte(e.info.FileSize);
                                target.SubItems[infoidx++].Text = iasm.Convert.FormatByte(e.info.TransferSize);
                                target.SubItems[infoidx++].Text = (e.BPS / 1024).ToString("###,###") + " kbps";
                                target.SubItems[infoidx++].Text = iasm.Module.GetAppGlobalResource("__GLO_0212", "전송중");
                            }
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Linear search comparing trimmed, lower-cased keys in cell 6, so keys that differ only in
        /// case or surrounding spaces match the same row. It returns the first match, or null when
        /// there is none.
        /// </summary>
        public ListViewItem GetFileListViewItem(string FileKey) {
            FileKey = FileKey.ToTrimLower();

            ListViewItem target = null;
            for (int inx = 0; inx < listFile.Items.Count; inx++) {
                if (listFile.Items[inx].SubItems[6].Text.ToTrimLower() == FileKey) {
                    target = listFile.Items[inx];
                    break;
                }
            }
            return target;
        }
        #endregion
        #region Event : KeepAliveServer(KeepAlive 발생 이벤트)
        /// <summary>
        /// Builds a seven-cell row: hidden Chk and No share the running number, followed by time,
        /// client ID, attempt number, response time and 성공/실패. Failed attempts are white on
        /// IndianRed.
        /// </summary>
        private void m_Server_KeepAliveServer(object sender, KeepAliveServerArgs e) {
            EventFired_KeepAliveServer(e);

            if (this.listKeepAlive != null) {
                int inx = listKeepAlive.Items.Count + 1;

                ListViewItem target = new ListViewItem(inx.ToString());

                target.SubItems.Add(inx.ToString());
                target.SubItems.Add(DateTime.Now.ToStringDB(false));
                target.SubItems.Add(e.Client.ClientID);
                target.SubItems.Add(e.KeepAliveNo.FormatNumber());
                target.SubItems.Add(e.Times.ToPeriodString());
                target.SubItems.Add(e.Success.ToYesNoString("성공","실패"));
                if (e.Success==false) {
                    target.BackColor = Color.IndianRed;
                    target.ForeColor = Color.White;
                }

                // Only the list insert and the scroll go through listKeepAlive.BeginInvokeEx; the
                // row itself is built in the handler.
                this.listKeepAlive.BeginInvokeEx(() => {
                    listKeepAlive.Items.Add(target);
                    try {
                        target.EnsureVisible();
                    }
                    catch {
                    }
                }, sydetro.Type.AggregateExceptionHandle.MessageBox);
            }
        }
        #endregion
        #region Event : ManualKeepAlive(발생 이벤트)
        private void m_Server_ManualKeepAlive(object sender, ManualKeepAliveArgs e) {
            EventFired_ManualKeepAlive(e);
        }
        #endregion
        #region Event : OnSecurityWork(보안 작업 실시 이벤트)
        private void m_Server_OnSecurityWork(object sender, SecurityWorkArgs e) {
            EventFired_OnSecurityWork(e);
            
            if (e.Order == PacketSecurityOrder.EncodeByte) {
            }
            else if (e.Order == PacketSecurityOrder.DecodeByte) {
            }
        }
        #endregion
        #region Event : OnCommError(통신 Error 이벤트)
        /// <summary>
        /// Builds one text as [time]ErrorType - ErrorMessage and appends it in red to the error
        /// tab. It also logs it in red through Message, so each error appears in both the error tab
        /// and the general log.
        /// </summary>
        private void m_Server_OnCommError(object sender, OnCommErrorEventArgs e) {
            EventFired_OnCommError(e);
            string errMessage = "[" + DateTime.Now.ToStringTime() + "]" + e.ErrorType.ToString() + " - " + e.ErrorMessage;
            this.InvokeEx(() => {
                this.mesError.AppendLine(errMessage, Color.Red);
            }, sydetro.Type.AggregateExceptionHandle.MessageBox);

            this.Message(errMessage, Color.Red);
        }
        #endregion

        #region Etc : InitializeComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the container and its components, including BaseTimer, only when disposing
            // is true.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The column orders here set the fixed subitem indices the handlers use:
        /// 16 columns in listClient, 13 in listComm, 17 in listFile and 7 in listKeepAlive.
        /// BaseTimer is enabled at 1000 ms, and the form and list events are wired here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDebugSocketServer));
            this.ClientConnectAuth = new System.Windows.Forms.Label();
            this.ClientInfoChanged = new System.Windows.Forms.Label();
            this.OnReceiveServer = new System.Windows.Forms.Label();
            this.OnSendServer = new System.Windows.Forms.Label();
            this.NeedProgramExit = new System.Windows.Forms.Label();
            this.OnFileRequest = new System.Windows.Forms.Label();
            this.OnFileProgress = new System.Windows.Forms.Label();
            this.KeepAliveServer = new System.Windows.Forms.Label();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusSComm = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusRComm = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusS = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusR = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusClient = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusDebug = new System.Windows.Forms.ToolStripStatusLabel();
            this.PanDebug = new sydetro.Win.Tool.UI.PanelEx();
            this.tableEvents = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.OnCommError = new System.Windows.Forms.Label();
            this.OnSecurityWork = new System.Windows.Forms.Label();
            this.ManualKeepAlive = new System.Windows.Forms.Label();
            this.tabDebug = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.mes = new sydetro.Win.Tool.UI.RichTextBoxEx();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.br_server_config = new System.Windows.Forms.WebBrowser();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.br_server_data = new System.Windows.Forms.WebBrowser();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.br_connectionrequestinfo = new System.Windows.Forms.WebBrowser();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.br_clientinfochanged = new System.Windows.Forms.WebBrowser();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.listClient = new System.Windows.Forms.ListView();
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader61 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader15 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader18 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader19 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader20 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader21 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader22 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader23 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader24 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader25 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.listComm = new System.Windows.Forms.ListView();
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader26 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader27 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader28 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader29 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader30 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader31 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader32 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader33 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader34 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader35 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader36 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader37 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.velraniaPacketDebug1 = new sydetro.Base.Socket.VelraniaPacketDebug();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.listFile = new System.Windows.Forms.ListView();
            this.columnHeader38 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader39 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader40 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader41 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader42 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader43 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader51 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader44 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader45 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader46 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader47 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader48 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader49 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader50 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader52 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader53 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader54 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.listKeepAlive = new System.Windows.Forms.ListView();
            this.columnHeader55 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader56 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader57 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader58 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader59 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader60 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader63 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.mesError = new sydetro.Win.Tool.UI.RichTextBoxEx();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.br_mssql = new System.Windows.Forms.WebBrowser();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.listSql = new System.Windows.Forms.ListView();
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.BaseTimer = new System.Windows.Forms.Timer(this.components);
            this.lblConStatus = new System.Windows.Forms.Label();
            this.StatusBar.SuspendLayout();
            this.PanDebug.SuspendLayout();
            this.tableEvents.SuspendLayout();
            this.tabDebug.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClientConnectAuth
            // 
            this.ClientConnectAuth.BackColor = System.Drawing.Color.Transparent;
            this.ClientConnectAuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClientConnectAuth.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.ClientConnectAuth.Location = new System.Drawing.Point(3, 0);
            this.ClientConnectAuth.Name = "ClientConnectAuth";
            this.ClientConnectAuth.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ClientConnectAuth.Size = new System.Drawing.Size(85, 34);
            this.ClientConnectAuth.TabIndex = 19;
            this.ClientConnectAuth.Text = "ClientConnectAuth";
            this.ClientConnectAuth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClientInfoChanged
            // 
            this.ClientInfoChanged.BackColor = System.Drawing.Color.Transparent;
            this.ClientInfoChanged.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClientInfoChanged.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.ClientInfoChanged.Location = new System.Drawing.Point(109, 0);
            this.ClientInfoChanged.Name = "ClientInfoChanged";
            this.ClientInfoChanged.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ClientInfoChanged.Size = new System.Drawing.Size(85, 34);
            this.ClientInfoChanged.TabIndex = 27;
            this.ClientInfoChanged.Text = "ClientInfoChanged";
            this.ClientInfoChanged.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnReceiveServer
            // 
            this.OnReceiveServer.BackColor = System.Drawing.Color.Transparent;
            this.OnReceiveServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnReceiveServer.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnReceiveServer.Location = new System.Drawing.Point(215, 0);
            this.OnReceiveServer.Name = "OnReceiveServer";
            this.OnReceiveServer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnReceiveServer.Size = new System.Drawing.Size(85, 34);
            this.OnReceiveServer.TabIndex = 26;
            this.OnReceiveServer.Text = "OnReceiveServer";
            this.OnReceiveServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnSendServer
            // 
            this.OnSendServer.BackColor = System.Drawing.Color.Transparent;
            this.OnSendServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnSendServer.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnSendServer.Location = new System.Drawing.Point(321, 0);
            this.OnSendServer.Name = "OnSendServer";
            this.OnSendServer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnSendServer.Size = new System.Drawing.Size(85, 34);
            this.OnSendServer.TabIndex = 25;
            this.OnSendServer.Text = "OnSendServer";
            this.OnSendServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NeedProgramExit
            // 
            this.NeedProgramExit.BackColor = System.Drawing.Color.Transparent;
            this.NeedProgramExit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NeedProgramExit.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.NeedProgramExit.Location = new System.Drawing.Point(427, 0);
            this.NeedProgramExit.Name = "NeedProgramExit";
            this.NeedProgramExit.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.NeedProgramExit.Size = new System.Drawing.Size(85, 34);
            this.NeedProgramExit.TabIndex = 24;
            this.NeedProgramExit.Text = "NeedProgramExit";
            this.NeedProgramExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnFileRequest
            // 
            this.OnFileRequest.BackColor = System.Drawing.Color.Transparent;
            this.OnFileRequest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnFileRequest.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnFileRequest.Location = new System.Drawing.Point(533, 0);
            this.OnFileRequest.Name = "OnFileRequest";
            this.OnFileRequest.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnFileRequest.Size = new System.Drawing.Size(85, 34);
            this.OnFileRequest.TabIndex = 23;
            this.OnFileRequest.Text = "OnFileRequest";
            this.OnFileRequest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnFileProgress
            // 
            this.OnFileProgress.BackColor = System.Drawing.Color.Transparent;
            this.OnFileProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnFileProgress.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnFileProgress.Location = new System.Drawing.Point(639, 0);
            this.OnFileProgress.Name = "OnFileProgress";
            this.OnFileProgress.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnFileProgress.Size = new System.Drawing.Size(85, 34);
            this.OnFileProgress.TabIndex = 22;
            this.OnFileProgress.Text = "OnFileProgress";
            this.OnFileProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KeepAliveServer
            // 
            this.KeepAliveServer.BackColor = System.Drawing.Color.Transparent;
            this.KeepAliveServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KeepAliveServer.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.KeepAliveServer.Location = new System.Drawing.Point(745, 0);
            this.KeepAliveServer.Name = "KeepAliveServer";
            this.KeepAliveServer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.KeepAliveServer.Size = new System.Drawing.Size(85, 34);
            this.KeepAliveServer.TabIndex = 21;
            this.KeepAliveServer.Text = "KeepAliveServer";
            this.KeepAliveServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatusBar
            // 
            this.StatusBar.AutoSize = false;
            this.StatusBar.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusMessage,
            this.StatusSComm,
            this.StatusRComm,
            this.StatusPBar,
            this.StatusS,
            this.StatusR,
            this.StatusTime,
            this.StatusClient,
            this.StatusDebug});
            this.StatusBar.Location = new System.Drawing.Point(0, 855);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(1278, 25);
            this.StatusBar.TabIndex = 125;
            // 
            // StatusMessage
            // 
            this.StatusMessage.AutoSize = false;
            this.StatusMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusMessage.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusMessage.Margin = new System.Windows.Forms.Padding(1, 3, 2, 0);
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Size = new System.Drawing.Size(722, 22);
            this.StatusMessage.Spring = true;
            this.StatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusSComm
            // 
            this.StatusSComm.ActiveLinkColor = System.Drawing.Color.Red;
            this.StatusSComm.AutoSize = false;
            this.StatusSComm.BackColor = System.Drawing.SystemColors.Control;
            this.StatusSComm.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusSComm.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusSComm.ForeColor = System.Drawing.Color.White;
            this.StatusSComm.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusSComm.Name = "StatusSComm";
            this.StatusSComm.Size = new System.Drawing.Size(21, 22);
            // 
            // StatusRComm
            // 
            this.StatusRComm.AutoSize = false;
            this.StatusRComm.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusRComm.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusRComm.ForeColor = System.Drawing.Color.White;
            this.StatusRComm.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusRComm.Name = "StatusRComm";
            this.StatusRComm.Size = new System.Drawing.Size(21, 22);
            // 
            // StatusPBar
            // 
            this.StatusPBar.AutoSize = false;
            this.StatusPBar.ForeColor = System.Drawing.Color.SteelBlue;
            this.StatusPBar.Margin = new System.Windows.Forms.Padding(1, 3, 4, 1);
            this.StatusPBar.Name = "StatusPBar";
            this.StatusPBar.Size = new System.Drawing.Size(100, 21);
            this.StatusPBar.Step = 1;
            this.StatusPBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // StatusS
            // 
            this.StatusS.AutoSize = false;
            this.StatusS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusS.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusS.ForeColor = System.Drawing.Color.White;
            this.StatusS.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusS.Name = "StatusS";
            this.StatusS.Size = new System.Drawing.Size(21, 22);
            // 
            // StatusR
            // 
            this.StatusR.AutoSize = false;
            this.StatusR.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusR.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusR.ForeColor = System.Drawing.Color.White;
            this.StatusR.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusR.Name = "StatusR";
            this.StatusR.Size = new System.Drawing.Size(21, 22);
            // 
            // StatusTime
            // 
            this.StatusTime.AutoSize = false;
            this.StatusTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusTime.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusTime.Name = "StatusTime";
            this.StatusTime.Size = new System.Drawing.Size(135, 22);
            // 
            // StatusClient
            // 
            this.StatusClient.AutoSize = false;
            this.StatusClient.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusClient.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusClient.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusClient.Name = "StatusClient";
            this.StatusClient.Size = new System.Drawing.Size(150, 22);
            // 
            // StatusDebug
            // 
            this.StatusDebug.AutoSize = false;
            this.StatusDebug.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusDebug.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusDebug.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            this.StatusDebug.Name = "StatusDebug";
            this.StatusDebug.Size = new System.Drawing.Size(50, 22);
            // 
            // PanDebug
            // 
            this.PanDebug.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanDebug.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanDebug.BorderColorRight = System.Drawing.Color.Empty;
            this.PanDebug.BorderColorTop = System.Drawing.Color.Empty;
            this.PanDebug.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanDebug.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanDebug.Controls.Add(this.tableEvents);
            this.PanDebug.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanDebug.DoubleBuffering = true;
            this.PanDebug.Effect = sydetro.Type.ImageEffect.None;
            this.PanDebug.FocusAble = false;
            this.PanDebug.Font = new System.Drawing.Font("나눔고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.PanDebug.ForeColor = System.Drawing.Color.White;
            this.PanDebug.HueRotateStep = 5;
            this.PanDebug.HueRotateTimer = 100;
            this.PanDebug.IgnoreSetFocus = false;
            this.PanDebug.ImageBack = global::sydetro.Properties.Resources.itembg_long;
            this.PanDebug.ImageBottomPixel = 1;
            this.PanDebug.ImageFore = null;
            this.PanDebug.ImageLeftMargin = 0;
            this.PanDebug.ImageRightPixel = 1;
            this.PanDebug.ImageSizeFixed = false;
            this.PanDebug.ImageTopMargin = 0;
            this.PanDebug.Location = new System.Drawing.Point(0, 0);
            this.PanDebug.MouseScroll = false;
            this.PanDebug.Name = "PanDebug";
            this.PanDebug.Padding = new System.Windows.Forms.Padding(1);
            this.PanDebug.PrintBackColor = System.Drawing.Color.White;
            this.PanDebug.PrintLike = false;
            this.PanDebug.RightUnderText = "";
            this.PanDebug.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanDebug.Size = new System.Drawing.Size(1278, 36);
            this.PanDebug.TabIndex = 18;
            this.PanDebug.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanDebug.UseAntialias = false;
            // 
            // tableEvents
            // 
            this.tableEvents.BackColor = System.Drawing.Color.Transparent;
            this.tableEvents.ColumnCount = 12;
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableEvents.Controls.Add(this.lblConStatus, 11, 0);
            this.tableEvents.Controls.Add(this.OnCommError, 10, 0);
            this.tableEvents.Controls.Add(this.OnSecurityWork, 9, 0);
            this.tableEvents.Controls.Add(this.ManualKeepAlive, 8, 0);
            this.tableEvents.Controls.Add(this.ClientConnectAuth, 0, 0);
            this.tableEvents.Controls.Add(this.ClientInfoChanged, 1, 0);
            this.tableEvents.Controls.Add(this.KeepAliveServer, 7, 0);
            this.tableEvents.Controls.Add(this.OnReceiveServer, 2, 0);
            this.tableEvents.Controls.Add(this.OnFileProgress, 6, 0);
            this.tableEvents.Controls.Add(this.OnSendServer, 3, 0);
            this.tableEvents.Controls.Add(this.OnFileRequest, 5, 0);
            this.tableEvents.Controls.Add(this.NeedProgramExit, 4, 0);
            this.tableEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableEvents.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableEvents.Location = new System.Drawing.Point(1, 1);
            this.tableEvents.Name = "tableEvents";
            this.tableEvents.RowCount = 1;
            this.tableEvents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableEvents.Size = new System.Drawing.Size(1276, 34);
            this.tableEvents.TabIndex = 126;
            // 
            // OnCommError
            // 
            this.OnCommError.BackColor = System.Drawing.Color.Transparent;
            this.OnCommError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnCommError.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnCommError.Location = new System.Drawing.Point(1063, 0);
            this.OnCommError.Name = "OnCommError";
            this.OnCommError.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnCommError.Size = new System.Drawing.Size(84, 33);
            this.OnCommError.TabIndex = 129;
            this.OnCommError.Text = "OnCommError";
            this.OnCommError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OnSecurityWork
            // 
            this.OnSecurityWork.BackColor = System.Drawing.Color.Transparent;
            this.OnSecurityWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnSecurityWork.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.OnSecurityWork.Location = new System.Drawing.Point(957, 0);
            this.OnSecurityWork.Name = "OnSecurityWork";
            this.OnSecurityWork.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.OnSecurityWork.Size = new System.Drawing.Size(84, 33);
            this.OnSecurityWork.TabIndex = 128;
            this.OnSecurityWork.Text = "OnSecurityWork";
            this.OnSecurityWork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ManualKeepAlive
            // 
            this.ManualKeepAlive.BackColor = System.Drawing.Color.Transparent;
            this.ManualKeepAlive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ManualKeepAlive.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.ManualKeepAlive.Location = new System.Drawing.Point(851, 0);
            this.ManualKeepAlive.Name = "ManualKeepAlive";
            this.ManualKeepAlive.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ManualKeepAlive.Size = new System.Drawing.Size(84, 33);
            this.ManualKeepAlive.TabIndex = 127;
            this.ManualKeepAlive.Text = "ManualKeepAlive";
            this.ManualKeepAlive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabDebug
            // 
            this.tabDebug.Controls.Add(this.tabPage3);
            this.tabDebug.Controls.Add(this.tabPage2);
            this.tabDebug.Controls.Add(this.tabPage5);
            this.tabDebug.Controls.Add(this.tabPage4);
            this.tabDebug.Controls.Add(this.tabPage6);
            this.tabDebug.Controls.Add(this.tabPage7);
            this.tabDebug.Controls.Add(this.tabPage8);
            this.tabDebug.Controls.Add(this.tabPage9);
            this.tabDebug.Controls.Add(this.tabPage13);
            this.tabDebug.Controls.Add(this.tabPage14);
            this.tabDebug.Controls.Add(this.tabPage11);
            this.tabDebug.Controls.Add(this.tabPage10);
            this.tabDebug.ItemSize = new System.Drawing.Size(70, 24);
            this.tabDebug.Location = new System.Drawing.Point(59, 259);
            this.tabDebug.Multiline = true;
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.SelectedIndex = 0;
            this.tabDebug.Size = new System.Drawing.Size(1184, 547);
            this.tabDebug.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabDebug.TabIndex = 126;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.mes);
            this.tabPage3.Location = new System.Drawing.Point(4, 52);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1176, 491);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Message";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mes
            // 
            this.mes.AutoWordSelection = true;
            this.mes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mes.HiglightColor = System.Drawing.Color.White;
            this.mes.LeftMargin = 0;
            this.mes.LineHeight = 0;
            this.mes.Location = new System.Drawing.Point(3, 3);
            this.mes.Name = "mes";
            this.mes.Size = new System.Drawing.Size(1170, 485);
            this.mes.TabIndex = 0;
            this.mes.Text = "";
            this.mes.TextColor = System.Drawing.Color.Black;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.br_server_config);
            this.tabPage2.Location = new System.Drawing.Point(4, 52);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1176, 491);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "m_Server.Config (소켓서버 설정)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // br_server_config
            // 
            this.br_server_config.Dock = System.Windows.Forms.DockStyle.Fill;
            this.br_server_config.Location = new System.Drawing.Point(0, 0);
            this.br_server_config.MinimumSize = new System.Drawing.Size(20, 20);
            this.br_server_config.Name = "br_server_config";
            this.br_server_config.Size = new System.Drawing.Size(1176, 491);
            this.br_server_config.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.br_server_data);
            this.tabPage5.Location = new System.Drawing.Point(4, 52);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1176, 491);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "m_Server.Data  (소켓서버 통계)";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // br_server_data
            // 
            this.br_server_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.br_server_data.Location = new System.Drawing.Point(0, 0);
            this.br_server_data.MinimumSize = new System.Drawing.Size(20, 20);
            this.br_server_data.Name = "br_server_data";
            this.br_server_data.Size = new System.Drawing.Size(1176, 491);
            this.br_server_data.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.br_connectionrequestinfo);
            this.tabPage4.Location = new System.Drawing.Point(4, 52);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1176, 491);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "연결 요청 이벤트 (ClientConnectAuth)";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // br_connectionrequestinfo
            // 
            this.br_connectionrequestinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.br_connectionrequestinfo.Location = new System.Drawing.Point(3, 3);
            this.br_connectionrequestinfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.br_connectionrequestinfo.Name = "br_connectionrequestinfo";
            this.br_connectionrequestinfo.Size = new System.Drawing.Size(1170, 485);
            this.br_connectionrequestinfo.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.br_clientinfochanged);
            this.tabPage6.Location = new System.Drawing.Point(4, 52);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1176, 491);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "접속자 정보변경 이벤트(ClientInfoChanged)";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // br_clientinfochanged
            // 
            this.br_clientinfochanged.Dock = System.Windows.Forms.DockStyle.Fill;
            this.br_clientinfochanged.Location = new System.Drawing.Point(0, 0);
            this.br_clientinfochanged.MinimumSize = new System.Drawing.Size(20, 20);
            this.br_clientinfochanged.Name = "br_clientinfochanged";
            this.br_clientinfochanged.Size = new System.Drawing.Size(1176, 491);
            this.br_clientinfochanged.TabIndex = 1;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.listClient);
            this.tabPage7.Location = new System.Drawing.Point(4, 52);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1176, 491);
            this.tabPage7.TabIndex = 5;
            this.tabPage7.Text = "[접속자 목록]";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // listClient
            // 
            this.listClient.CheckBoxes = true;
            this.listClient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader61,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25});
            this.listClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listClient.FullRowSelect = true;
            this.listClient.GridLines = true;
            this.listClient.Location = new System.Drawing.Point(3, 3);
            this.listClient.Name = "listClient";
            this.listClient.Size = new System.Drawing.Size(1170, 485);
            this.listClient.TabIndex = 84;
            this.listClient.UseCompatibleStateImageBehavior = false;
            this.listClient.View = System.Windows.Forms.View.Details;
            this.listClient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listClient_MouseDoubleClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "No";
            this.columnHeader11.Width = 45;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "시간";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader12.Width = 150;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "상태";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader13.Width = 40;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "제품";
            this.columnHeader61.Width = 80;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "ID";
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Name";
            this.columnHeader15.Width = 150;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Company";
            this.columnHeader16.Width = 70;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Network";
            this.columnHeader17.Width = 140;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "PcName";
            this.columnHeader18.Width = 140;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "MacAddress";
            this.columnHeader19.Width = 130;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Serial";
            this.columnHeader20.Width = 130;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Connect";
            this.columnHeader21.Width = 200;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "발송수";
            this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader22.Width = 120;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Last발송";
            this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader23.Width = 80;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "수신수";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader24.Width = 120;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Last수신";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader25.Width = 80;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.listComm);
            this.tabPage8.Controls.Add(this.velraniaPacketDebug1);
            this.tabPage8.Location = new System.Drawing.Point(4, 52);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1176, 491);
            this.tabPage8.TabIndex = 6;
            this.tabPage8.Text = "[데이터 통신 패킷]";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // listComm
            // 
            this.listComm.CheckBoxes = true;
            this.listComm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader37});
            this.listComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listComm.FullRowSelect = true;
            this.listComm.GridLines = true;
            this.listComm.Location = new System.Drawing.Point(3, 3);
            this.listComm.Name = "listComm";
            this.listComm.Size = new System.Drawing.Size(1170, 381);
            this.listComm.TabIndex = 84;
            this.listComm.UseCompatibleStateImageBehavior = false;
            this.listComm.View = System.Windows.Forms.View.Details;
            this.listComm.SelectedIndexChanged += new System.EventHandler(this.listComm_SelectedIndexChanged);
            this.listComm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listComm_MouseDoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Chk";
            this.columnHeader10.Width = 0;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "No";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader26.Width = 43;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "시간";
            this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader27.Width = 150;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "R/S";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader28.Width = 70;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "ID";
            this.columnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader29.Width = 70;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Sys";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader30.Width = 54;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Code";
            this.columnHeader31.Width = 180;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "Mode";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader32.Width = 80;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Data";
            this.columnHeader33.Width = 390;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "TypeData";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader34.Width = 91;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "OPNO";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "메세지";
            this.columnHeader36.Width = 150;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "TotalBytes";
            this.columnHeader37.Width = 150;
            // 
            // velraniaPacketDebug1
            // 
            this.velraniaPacketDebug1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.velraniaPacketDebug1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.velraniaPacketDebug1.Location = new System.Drawing.Point(3, 384);
            this.velraniaPacketDebug1.Name = "velraniaPacketDebug1";
            this.velraniaPacketDebug1.PacketType = SocketPacket.FENBEMEX;
            this.velraniaPacketDebug1.Padding = new System.Windows.Forms.Padding(1);
            this.velraniaPacketDebug1.ShowData = false;
            this.velraniaPacketDebug1.Size = new System.Drawing.Size(1170, 104);
            this.velraniaPacketDebug1.TabIndex = 85;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.listFile);
            this.tabPage9.Location = new System.Drawing.Point(4, 52);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1176, 491);
            this.tabPage9.TabIndex = 7;
            this.tabPage9.Text = "[파일 패킷 목록]";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // listFile
            // 
            this.listFile.CheckBoxes = true;
            this.listFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader51,
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader52,
            this.columnHeader53,
            this.columnHeader54});
            this.listFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFile.FullRowSelect = true;
            this.listFile.GridLines = true;
            this.listFile.Location = new System.Drawing.Point(3, 3);
            this.listFile.Name = "listFile";
            this.listFile.Size = new System.Drawing.Size(1170, 485);
            this.listFile.TabIndex = 85;
            this.listFile.UseCompatibleStateImageBehavior = false;
            this.listFile.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "Chk";
            this.columnHeader38.Width = 0;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "No";
            this.columnHeader39.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader39.Width = 43;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "시간";
            this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader40.Width = 150;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "R/S";
            this.columnHeader41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader41.Width = 70;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "ID";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader42.Width = 70;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "Sys";
            this.columnHeader43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader43.Width = 54;
            // 
            // columnHeader51
            // 
            this.columnHeader51.DisplayIndex = 13;
            this.columnHeader51.Text = "FileKey";
            this.columnHeader51.Width = 0;
            // 
            // columnHeader44
            // 
            this.columnHeader44.DisplayIndex = 6;
            this.columnHeader44.Text = "Code";
            this.columnHeader44.Width = 180;
            // 
            // columnHeader45
            // 
            this.columnHeader45.DisplayIndex = 7;
            this.columnHeader45.Text = "FileName";
            this.columnHeader45.Width = 390;
            // 
            // columnHeader46
            // 
            this.columnHeader46.DisplayIndex = 8;
            this.columnHeader46.Text = "%";
            this.columnHeader46.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader46.Width = 80;
            // 
            // columnHeader47
            // 
            this.columnHeader47.DisplayIndex = 9;
            this.columnHeader47.Text = "전체시간";
            this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader47.Width = 70;
            // 
            // columnHeader48
            // 
            this.columnHeader48.DisplayIndex = 10;
            this.columnHeader48.Text = "진행시간";
            this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader48.Width = 70;
            // 
            // columnHeader49
            // 
            this.columnHeader49.DisplayIndex = 11;
            this.columnHeader49.Text = "남은시간";
            this.columnHeader49.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader49.Width = 70;
            // 
            // columnHeader50
            // 
            this.columnHeader50.DisplayIndex = 12;
            this.columnHeader50.Text = "전체크기";
            this.columnHeader50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader50.Width = 80;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "전송크기";
            this.columnHeader52.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader52.Width = 80;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "bps";
            this.columnHeader53.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader53.Width = 120;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "상태";
            this.columnHeader54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader54.Width = 70;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.listKeepAlive);
            this.tabPage13.Location = new System.Drawing.Point(4, 52);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(1176, 491);
            this.tabPage13.TabIndex = 10;
            this.tabPage13.Text = "[KeepAlive]";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // listKeepAlive
            // 
            this.listKeepAlive.CheckBoxes = true;
            this.listKeepAlive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader55,
            this.columnHeader56,
            this.columnHeader57,
            this.columnHeader58,
            this.columnHeader59,
            this.columnHeader60,
            this.columnHeader63});
            this.listKeepAlive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listKeepAlive.FullRowSelect = true;
            this.listKeepAlive.GridLines = true;
            this.listKeepAlive.Location = new System.Drawing.Point(3, 3);
            this.listKeepAlive.Name = "listKeepAlive";
            this.listKeepAlive.Size = new System.Drawing.Size(1170, 485);
            this.listKeepAlive.TabIndex = 84;
            this.listKeepAlive.UseCompatibleStateImageBehavior = false;
            this.listKeepAlive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "Chk";
            this.columnHeader55.Width = 0;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "No";
            this.columnHeader56.Width = 39;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "시간";
            this.columnHeader57.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader57.Width = 150;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "ID";
            this.columnHeader58.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader58.Width = 150;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "시도번호";
            this.columnHeader59.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader59.Width = 100;
            // 
            // columnHeader60
            // 
            this.columnHeader60.Text = "응답시간";
            this.columnHeader60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader60.Width = 140;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "성공여부";
            this.columnHeader63.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader63.Width = 100;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.mesError);
            this.tabPage14.Location = new System.Drawing.Point(4, 52);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(1176, 491);
            this.tabPage14.TabIndex = 11;
            this.tabPage14.Text = "통신 오류";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // mesError
            // 
            this.mesError.AutoWordSelection = true;
            this.mesError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mesError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mesError.HiglightColor = System.Drawing.Color.White;
            this.mesError.LeftMargin = 0;
            this.mesError.LineHeight = 0;
            this.mesError.Location = new System.Drawing.Point(3, 3);
            this.mesError.Name = "mesError";
            this.mesError.Size = new System.Drawing.Size(1170, 485);
            this.mesError.TabIndex = 1;
            this.mesError.Text = "";
            this.mesError.TextColor = System.Drawing.Color.Black;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.br_mssql);
            this.tabPage11.Location = new System.Drawing.Point(4, 52);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(1176, 491);
            this.tabPage11.TabIndex = 9;
            this.tabPage11.Text = "ixlaVel.Base.CntMSSQL  (DB 통계)";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // br_mssql
            // 
            this.br_mssql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.br_mssql.Location = new System.Drawing.Point(0, 0);
            this.br_mssql.MinimumSize = new System.Drawing.Size(20, 20);
            this.br_mssql.Name = "br_mssql";
            this.br_mssql.Size = new System.Drawing.Size(1176, 491);
            this.br_mssql.TabIndex = 1;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.listSql);
            this.tabPage10.Location = new System.Drawing.Point(4, 52);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(1176, 491);
            this.tabPage10.TabIndex = 8;
            this.tabPage10.Text = "[SQL문 목록]";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // listSql
            // 
            this.listSql.CheckBoxes = true;
            this.listSql.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader9,
            this.columnHeader5,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader6,
            this.columnHeader7});
            this.listSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listSql.FullRowSelect = true;
            this.listSql.GridLines = true;
            this.listSql.Location = new System.Drawing.Point(3, 3);
            this.listSql.Name = "listSql";
            this.listSql.Size = new System.Drawing.Size(1170, 485);
            this.listSql.TabIndex = 83;
            this.listSql.UseCompatibleStateImageBehavior = false;
            this.listSql.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Chk";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 39;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "시간";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "SQL타입";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "명령타입";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Sql State";
            this.columnHeader3.Width = 198;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Result";
            this.columnHeader4.Width = 68;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "성공";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 47;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "오류메세지";
            this.columnHeader7.Width = 77;
            // 
            // BaseTimer
            // 
            this.BaseTimer.Enabled = true;
            this.BaseTimer.Interval = 1000;
            this.BaseTimer.Tick += new System.EventHandler(this.BaseTimer_Tick);
            // 
            // lblConStatus
            // 
            this.lblConStatus.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.lblConStatus.Location = new System.Drawing.Point(1169, 0);
            this.lblConStatus.Name = "lblConStatus";
            this.lblConStatus.Size = new System.Drawing.Size(89, 30);
            this.lblConStatus.TabIndex = 127;
            this.lblConStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmDebugSocketServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1278, 880);
            this.Controls.Add(this.tabDebug);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.PanDebug);
            this.Font = new System.Drawing.Font("나눔고딕", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmDebugSocketServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fenbemex Socket Server Debug";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDebugSocketServer_FormClosing);
            this.Load += new System.EventHandler(this.FrmDebugSocketServer_Load);
            this.Shown += new System.EventHandler(this.FrmDebugSocketServer_Shown);
            this.Resize += new System.EventHandler(this.FrmDebugSocketServer_Resize);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.PanDebug.ResumeLayout(false);
            this.tableEvents.ResumeLayout(false);
            this.tabDebug.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
