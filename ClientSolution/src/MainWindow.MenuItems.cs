/*
 * Handles the socket client's events for the main window and keeps a menu registry that the rest
 * of the window uses for help, visibility and permissions. Connect, disconnect and exit events
 * come in from the socket layer. They update the status bar, rebuild the screen through MakeScreen
 * and, in Auto or Manual mode, call ReLogin after a drop. HELP.MENUS maps each menu ID to a
 * MENUDATA record. Each record holds a name and description per language and a list of attached UI
 * items, and the visibility, enable and check helpers walk that list. GetMenuData and every helper
 * built on it read HELP, which LoadHelp replaces when its XML read succeeds, MakeMenuData fills
 * and SaveHelp writes back. Permission lookups combine the menu ID with the current DB user ID as
 * the key into AUTH.AUTHS.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Base.Socket;
using sydetro.Type;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Xml;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;
using System.ComponentModel;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Runs when a socket connects. In Auto or Manual connect mode it hands the socket to
        /// MakeConnectStatus, and in User mode it leaves the screen unchanged.
        /// </summary>
        private void m_Client_OnConnected(ClientSockets SocketInfo, sydetro.Base.Socket.ConnectedEventArgs e)
        {
            if (PROJECTDEFINE.ConnectMode == ClientConnectMode.Auto || PROJECTDEFINE.ConnectMode == ClientConnectMode.Manual)
            {
                MakeConnectStatus(SocketInfo);
            }
            else if (PROJECTDEFINE.ConnectMode == ClientConnectMode.User)
            {

            }
        }


        /// <summary>
        /// Supplies the network message form the socket client asks for. When isCreate is true it
        /// builds a new FrmNetMessage from the event's client, title, description and IDs and
        /// returns it in resultForm. Otherwise it appends the message to the form already held in
        /// resultForm.
        /// </summary>
        private void m_Client_OnNeedNetMessageForm(object sender, NeedNetMessageFormEventArgs e)
        {
            DevMessage("[m_Client_OnNeedNetMessageForm] 시작");
            sydetro.Base.Socket.SocketClient Client = (sydetro.Base.Socket.SocketClient)sender;
            if (e.isCreate == true)
            {
                e.resultForm = new sydetro.Base.Socket.FrmNetMessage(e.Client, e.Title, e.Desc, e.PRODUCTID, e.CLIENTID, e.CLIENTNAME, e.MY_CLIENTNAME);
            }
            else
            {
                // This branch relies on resultForm holding a form from an earlier isCreate call.
                // Any exception from Show is swallowed, so delivering a message never throws back
                // into the socket client.
                e.resultForm.AddMessage(e.Message, e.agb);
                try
                {

                    e.resultForm.Show();
                }
                catch { }
            }
            DevMessage("[m_Client_OnNeedNetMessageForm] 완료");
        }


        /// <summary>
        /// Marks outgoing traffic on the status bar: StatusBarSend gets "S" and beSendTime records
        /// when the last send happened.
        /// </summary>
        private void m_Client_OnSendClient(object sender, OnSendClientEventArgs e)
        {                
            sydetro.Base.Socket.SocketClient Client = (sydetro.Base.Socket.SocketClient)sender;            
            DevMessage("[m_Client_OnSendClient] " + PacketCode(e.Packet.Code) + "처리");
            // beSending is set before the two assignments and cleared after them, so a call that
            // arrives while it is true skips the status update.
            if (beSending == false)
            {
                beSending = true;
                StatusBarSend = "S";
                beSendTime = DateTime.Now;
                beSending = false;
            }
            DevMessage("[m_Client_OnSendClient] " + PacketCode(e.Packet.Code) + "완료");
        }
        /// <summary>
        /// Receive counterpart of m_Client_OnSendClient: StatusBarReceive gets "R", beReceiveTime
        /// records the moment, and beReceiving guards the update the same way.
        /// </summary>
        private void m_Client_OnReceiveClient(object sender, OnReceiveClientEventArgs e)
        {                
            sydetro.Base.Socket.SocketClient Client = (sydetro.Base.Socket.SocketClient)sender;                
            DevMessage("[m_Client_OnReceiveClient] " + PacketCode(e.Packet.Code) + "처리");

            if (beReceiving == false)
            {
                beReceiving = true;
                StatusBarReceive = "R";
                beReceiveTime = DateTime.Now;

                beReceiving = false;
            }

            // System packets are filtered out here, except codes 30134 and 30135, which pass like
            // ordinary packets.
            bool execute = true;
            if (e.Packet.isSystemPacket)
            {
                execute = false;
                if (e.Packet.Code == 30134 || e.Packet.Code == 30135)
                    execute = true;
            }
            if(execute)
            {
                // For packets that pass the filter, work is queued on the window's dispatcher at
                // ContextIdle priority with exceptions ignored, so the socket callback returns
                // without waiting for the UI.
                this.BeginInvokeEx(() => {                            
                }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);            
            }

            DevMessage("[m_Client_OnReceiveClient] " + PacketCode(e.Packet.Code) + "완료");
        }

        /// <summary>
        /// Reacts to a server disconnect: it shows a balloon, then a message box chosen by the
        /// disconnect code, refreshes the screen and may log in again.
        /// </summary>
        private void m_Client_OnDisConnected(object sender, DisConnectedEventArgs e)
        {
            sydetro.Base.Socket.SocketClient Client = (sydetro.Base.Socket.SocketClient)sender;
            Message("Server log out complete..", BalloonIcon.Info, true);
            // Nothing more runs while the program is ending (FFLAG.isProgramEnd), so closing the
            // app raises no disconnect boxes and no re-login. User connect mode also stops here.
            if (FFLAG.isProgramEnd == false)
            {
                if (PROJECTDEFINE.ConnectMode == ClientConnectMode.User)
                {
                }
                else
                {
                    try
                    {

                        // The box depends on the code. NotUseProgram shows none. RemoteMessage
                        // shows the server's text in place of {a}, with the buttons, icon and
                        // DisconMessageTime from the event. Any other code shows a generic notice
                        // whose icon is Information when LogoffFromMenu is set and Error
                        // otherwise.
                        if (e.Code == DisConnectedCode.NotUseProgram)
                        {
                        }
                        else if (e.Code == DisConnectedCode.RemoteMessage)
                        {
                            sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("", "서버에서 연결 해지 메세지가 도착하였습니다. 연결을 해지합니다.\n{a}",
                                                                        "", "", "").ReplaceEx("{a}", e.Message), e.Buttons, e.Icons, DisconMessageTime);
                        }
                        else
                        {
                            sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("", "서버와 연결이 해지 되었습니다.", "", "", ""), MessageBoxButton.OK, LogoffFromMenu ? MessageBoxImage.Information : MessageBoxImage.Error, DisconMessageTime);

                        }

                        // The sender is mapped back to its ClientSockets entry so
                        // MakeDisConnectStatus can rebuild the screen. Any exception in this block
                        // is swallowed, and that also skips ReLogin.
                        ClientSockets ConnectedSocket = PROJECTDEFINE.FindSockets(PROJECTDEFINE.SOCKET, Client);
                        MakeDisConnectStatus(ConnectedSocket);

                        if (PROJECTDEFINE.ConnectMode == ClientConnectMode.Auto || PROJECTDEFINE.ConnectMode == ClientConnectMode.Manual)
                        {
                            ReLogin();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Closes the application when the socket layer asks for it, logging the reason code first.
        /// </summary>
        private void m_Client_NeedProgramExit(object sender, NeedProgramExitEventArgs e)
        {
            DevMessage("[m_Client_NeedProgramExit] " + e.Code.ToString());
            CloseProgram();
        }

        /// <summary>
        /// The file request, file progress and user-state handlers only cast the sender and take no
        /// further action.
        /// </summary>
        private void m_Client_OnFileRequest(object sender, OnFileRequestEventArgs e)
        {
            SocketClient Client = (SocketClient)sender;
        }

        private void m_Client_OnFileProgress(object sender, OnFileProgressEventArgs e)
        {
            SocketClient Client = (SocketClient)sender;
        }

        private void m_Client_OnUserStateChanged(object sender, OnUserStateChangedArgs e)
        {
            SocketClient Client = (SocketClient)sender;
        }

        /// <summary>
        /// Completes a login. It shows a balloon with the socket's user ID in place of {a}, then
        /// loads the start-up data.
        /// </summary>
        public void MakeConnectStatus(ClientSockets SocketInfo)
        {
            Message(sydetro.iasm.Module.GetAppGlobalResource("__GLO_0027", "{a} 아이디로 로그인 되었습니다.", "", "", "").Replace("{a}", SocketInfo.SocketUserID), BalloonIcon.Info, true);
            if (GetOnLoadDataFromServer(SocketInfo) == true)
            {
                // On success the ClientSystemReady signal is set and isClientSystemReady is
                // raised, which tells anything waiting on this client that it is ready.
                SocketInfo.m_Client.DATA.ClientSystemReady.Set();
                SocketInfo.m_Client.DATA.isClientSystemReady = true;
            }
            else
            {
                // If loading fails, this code runs on the dispatcher. It closes the splash, shows
                // an error box and disconnects the socket with NotUseProgram.
                this.InvokeEx(() => {
                    FrmSplash.CloseSplash();
                    MessageBox.Show(sydetro.iasm.Module.GetAppGlobalResource("__GLO_0028", "Client Program에 필요한 데이타를 서버에서 받아오는중 오류가 발생하였습니다.", "", "", ""), "Error",
                                        MessageBoxButton.OK, MessageBoxImage.Error);
                    SocketInfo.m_Client.DisConnect(DisConnectedCode.NotUseProgram, true);
                }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);
            }

            // AnyConnected is read into a local before the dispatcher call, so MakeScreen receives
            // the value as it was here rather than re-reading it inside the delegate.
            bool CatchAnyConnected = PROJECTDEFINE.AnyConnected;
            this.InvokeEx(() => { MakeScreen(CatchAnyConnected); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);
        }
        /// <summary>
        /// Rebuilds the screen after a disconnect, enabling the base screen only if some socket is
        /// still connected.
        /// </summary>
        public void MakeDisConnectStatus(ClientSockets SocketInfo)
        {
            bool AnyConnected = PROJECTDEFINE.AnyConnected;
            MakeScreen(AnyConnected);
        }

        /// <summary>
        /// Passes baseEnable on to CLIENT_MakeScreen; both branches of the test above are empty.
        /// </summary>
        public void MakeScreen(bool baseEnable)
        {
            if (baseEnable == false)
            {
            }
            else
            {
            }

            CLIENT_MakeScreen(baseEnable);
        }


        /// <summary>
        /// Reports whether the start-up data for the socket was loaded. As written it returns true,
        /// so MakeConnectStatus takes its success path.
        /// </summary>
        private bool GetOnLoadDataFromServer(ClientSockets SocketInfo)
        {
            bool result = false;


            result = true;
            return result;
        }


        /// <summary>
        /// Runs one timer tick at once instead of waiting for BaseTimer, so the tick count and
        /// clock text refresh immediately.
        /// </summary>
        public void RefreshBaseTimer()
        {
            BaseTimer_Tick(null, null);
        }

        /// <summary>
        /// Each tick increments BaseTimerCount and builds the clock text from the short date and
        /// long time. When UseClientTimeOsBoot is on, " (Boot: …)" is appended with the PC boot
        /// time formatted by ToStringMDHM. The count and text both go to CLIENT_BaseTimer.
        /// </summary>
        void BaseTimer_Tick(object sender, EventArgs e)
        {
            BaseTimerCount++;
            string Now = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            if (PROJECTDEFINE.UseClientTimeOsBoot == true) //Bootup 표시모드
            {                
                DateTime Boot = sydetro.iasm.ComputerInfo.PCBootTime();
                Now = Now + " (Boot: " + Boot.ToStringMDHM() + ")";
            }

            CLIENT_BaseTimer(BaseTimerCount, Now);
        }


        /// <summary>
        /// Lets code outside the event system run the same show-and-restore handler without event
        /// arguments.
        /// </summary>
        public void Task_ShowProgram_Click()
        {
            Task_ShowProgram_Click(null, null);
        }

        /// <summary>
        /// Shows the window, restores it to LastWindowState and brings it to the foreground through
        /// its window handle.
        /// </summary>
        private void Task_ShowProgram_Click(object sender, RoutedEventArgs e)
        {
            Show();
            this.WindowState = this.LastWindowState;
            sydetro.iasm.Process.ForegroundWindow(this.Handle);
        }


        /// <summary>
        /// Closes the program through CloseProgram, the same path a socket exit request uses.
        /// </summary>
        private void Task_Exit_Click(object sender, RoutedEventArgs e)
        {
            CloseProgram();
        }

        /// <summary>
        /// Loaded handler for help windows built by ShowHelp. Tag holds the WebBrowser at index 0
        /// and the MENUDATA at index 1, and the browser renders MenuDesc as an HTML string.
        /// </summary>
        private void win_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Window win = (Window)sender;
            var item = (System.Windows.Controls.WebBrowser)((object[])win.Tag)[0];
            var data = (sydetro.Type.MENUDATA)((object[])win.Tag)[1];
            item.NavigateToString(data.MenuDesc);
        }

        /// <summary>
        /// Opens a menu's help text in a 648x480 modal window. Holding Control while a debugger is
        /// attached selects makeMode, which shows nothing here. A menu whose MenuDesc is empty also
        /// opens no window.
        /// </summary>
        public void ShowHelp(string m_MenuID)
        {
            sydetro.Type.MENUDATA data = (sydetro.Type.MENUDATA)this.HELP.MENUS[m_MenuID];
            bool makeMode = System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control && Debugger.IsAttached;
            if (makeMode)
            {
            }
            else
            {
                if (data.MenuDesc != "")
                {
                    var htmlViewer = new System.Windows.Controls.WebBrowser();
                    Window win = new System.Windows.Window();
                    // The browser and the menu record travel in Tag as a two-item array, which
                    // win_Loaded unpacks by position, so the order here must match.
                    win.Tag = new object[] { htmlViewer, data };
                    win.Loaded += new System.Windows.RoutedEventHandler(win_Loaded);
                    win.Content = htmlViewer;
                    win.Width = 648;
                    win.Height = 480;
                    // ShowDialog blocks the caller until the help window is closed.
                    win.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Loads the help registry from AppHelpPath plus HelpFIleName. HELP is replaced only when
        /// the read succeeds with a non-null result; otherwise the current HELP stays and null is
        /// returned.
        /// </summary>
        public HelpData LoadHelp()
        {
            HelpData result = null;
            string CalcFileName = PROJECTDEFINE.PATH.AppHelpPath + PROJECTDEFINE.HelpFIleName;

            // A missing file is first written as an empty HelpData, so the read below always has a
            // file to parse and a first run starts with an empty registry.
            if (sydetro.iasm.File.FileExist(CalcFileName, true) == false)
            {
                HelpData Data = new HelpData();
                sydetro.iasm.Xml.SaveXML(CalcFileName, Data);
            }
            ReadXMLResult TempResult = sydetro.iasm.Xml.ReadXML(CalcFileName, typeof(HelpData));

            if (TempResult.isSuccess)
            {
                result = (HelpData)TempResult.result;
            }
            if (result != null)
                HELP = result;
            return result;
        }

        /// <summary>
        /// Returns the HTML help text for a key, or an empty string when no file exists. For key
        /// "Main" with language "en" it tries "Main.en.html", then "Main.html", both under
        /// CONFIG.PATH.AppHelpPath.
        /// </summary>
        public string LoadHelpHtmlViewer(string Key)
        {
            string nonGlobalVersion = CONFIG.PATH.AppHelpPath + Key + ".html";
            string globalVersion = CONFIG.PATH.AppHelpPath + Key + "." + sydetro.iasm.Language + ".html";
            string CalcPath = "";
            if(sydetro.iasm.File.FileExist(globalVersion, true) == true)
            {
                CalcPath = globalVersion;
            }
            else if(sydetro.iasm.File.FileExist(nonGlobalVersion, true) == true)
            {
                CalcPath = nonGlobalVersion;
            }
            if (CalcPath == "") return "";

            return sydetro.iasm.File.OpenText(CalcPath);
        }

        /// <summary>
        /// Writes the in-memory HELP, including menus added by MakeMenuData, to the file LoadHelp
        /// reads.
        /// </summary>
        public void SaveHelp()
        {
            string CalcFileName = PROJECTDEFINE.PATH.AppHelpPath + PROJECTDEFINE.HelpFIleName;
            sydetro.iasm.Xml.SaveXML(CalcFileName, this.HELP);
        }

        /// <summary>
        /// Looks up a menu ID in HELP.MENUS and returns null for a null or unknown ID. Every menu
        /// helper below returns early on that null, so an unregistered ID is ignored without error.
        /// </summary>
        public sydetro.Type.MENUDATA GetMenuData(string m_MenuID)
        {
            sydetro.Type.MENUDATA result = null;

            if (m_MenuID == null) return result;

            if (HELP.MENUS.ContainsKey(m_MenuID))
            {
                result = (sydetro.Type.MENUDATA)HELP.MENUS[m_MenuID];
            }
            

            return result;
        }


        /// <summary>
        /// Builds a context menu item for a registered menu: it is named "context_" plus the ID,
        /// uses the menu name as header and the description as tooltip. Unknown IDs give null.
        /// </summary>
        public MenuItemEx MakeMenuItemEx(string m_MenuID, Action<object> clickLink = null)
        {
            MenuItemEx result = null;

            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return result;
            result = new MenuItemEx();
            result.Name = "context_" + m_MenuID;
            result.Header = data.MenuName;
            result.ToolTip = data.MenuDesc;
            if (clickLink != null)
            {
                // The action is stored in the item's tag under "clickLink" rather than captured in
                // a lambda, and MakeMenuItemEx_Click reads it back by that key.
                result.SetTag("clickLink", clickLink);
                result.Click += new RoutedEventHandler(MakeMenuItemEx_Click);
            }
            // Attaching the item to the menu record lets SetMenuVisible, SetMenuEnable and
            // SetMenuReferenceControl act on it together with the menu's other items.
            data.MenuItem.Add(result);
            return result;
        }

        /// <summary>
        /// Same as MakeMenuItemEx, except the action is wired to Checked and Unchecked instead of
        /// Click, so it runs on every toggle with the item passed in.
        /// </summary>
        public MenuItemEx MakeCheckMenuItemEx(string m_MenuID, Action<object> clickLink = null)
        {
            MenuItemEx result = null;

            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return result;
            result = new MenuItemEx();
            result.Name = "context_" + m_MenuID;
            result.Header = data.MenuName;
            result.ToolTip = data.MenuDesc;
            if (clickLink != null)
            {
                result.SetTag("clickLink", clickLink);
                result.Checked += new RoutedEventHandler(MakeMenuItemEx_Checked);
                result.Unchecked += new RoutedEventHandler(MakeMenuItemEx_Unchecked);
            }
            data.MenuItem.Add(result);
            return result;
        }

        /// <summary>
        /// Fetches the action stored under "clickLink" and calls it with the clicked item. A failed
        /// lookup or cast is swallowed and leaves the action null, so nothing runs.
        /// </summary>
        private void MakeMenuItemEx_Click(object sender, RoutedEventArgs e)
        {
            MenuItemEx wk = (MenuItemEx)sender;
            Action<object> clickLink = null;
            try
            {
                clickLink = (Action<object>)wk.GetTag("clickLink");
            }
            catch
            {
            }
            if (clickLink != null) clickLink(wk);
        }


        /// <summary>
        /// Does the same lookup as the click handler, so one stored action serves both toggle
        /// directions.
        /// </summary>
        private void MakeMenuItemEx_Unchecked(object sender, RoutedEventArgs e)
        {
            MenuItemEx wk = (MenuItemEx)sender;
            Action<object> clickLink = null;
            try
            {
                clickLink = (Action<object>)wk.GetTag("clickLink");
            }
            catch
            {
            }
            if (clickLink != null) clickLink(wk);
        }

        private void MakeMenuItemEx_Checked(object sender, RoutedEventArgs e)
        {
            MenuItemEx wk = (MenuItemEx)sender;
            Action<object> clickLink = null;
            try
            {
                clickLink = (Action<object>)wk.GetTag("clickLink");
            }
            catch
            {
            }
            if (clickLink != null) clickLink(wk);
        }

        /// <summary>
        /// Shows or hides the attached items whose type is exactly BarButtonItem. The exact-type
        /// test skips subclasses and every other kind of attached item.
        /// </summary>
        public void SetTopMenuVisible(string m_MenuID, bool menuVisible)
        {
            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return;
            for (int i = 0; i < data.MenuItem.Count; i++)
            {
                System.Type itemType = data.MenuItem[i].GetType();
                if (itemType == typeof(DevExpress.Xpf.Bars.BarButtonItem))
                {
                    DevExpress.Xpf.Bars.BarButtonItem item = (DevExpress.Xpf.Bars.BarButtonItem)data.MenuItem[i];
                    item.IsVisible = menuVisible;
                }
            }
        }

        /// <summary>
        /// Sets IsChecked on each attached item whose type is exactly BarCheckItem. The nullable
        /// value is passed through as given.
        /// </summary>
        public void SetMenuChecked(string m_MenuID, bool? _checked)
        {
            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return;
            for (int i = 0; i < data.MenuItem.Count; i++)
            {
                System.Type itemType = data.MenuItem[i].GetType();
                if (itemType == typeof(DevExpress.Xpf.Bars.BarCheckItem))
                {
                    DevExpress.Xpf.Bars.BarCheckItem item = (DevExpress.Xpf.Bars.BarCheckItem)data.MenuItem[i];
                    item.IsChecked = _checked;
                }
            }
        }

        /// <summary>
        /// Returns IsChecked of the first attached item whose type is exactly BarCheckItem. It
        /// returns false when the menu is unknown or has no such item.
        /// </summary>
        public bool? GetMenuChecked(string m_MenuID)
        {
            bool? result = false;

            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return result;
            for (int i = 0; i < data.MenuItem.Count; i++)
            {
                System.Type itemType = data.MenuItem[i].GetType();
                if (itemType == typeof(DevExpress.Xpf.Bars.BarCheckItem))
                {
                    DevExpress.Xpf.Bars.BarCheckItem item = (DevExpress.Xpf.Bars.BarCheckItem)data.MenuItem[i];
                    result = item.IsChecked;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Applies visibility and enabled state to each attached item. UIElements become Visible or
        /// Hidden, where Hidden keeps their layout space, and take menuEnable. Other item types go
        /// to MenuVisibleExtension with both flags and true, or stay unchanged when no extension is
        /// given.
        /// </summary>
        public void SetMenuVisible(string m_MenuID, bool menuVisible, bool menuEnable, Action<object, bool, bool, bool> MenuVisibleExtension = null)
        {
            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return;
            for (int i = 0; i < data.MenuItem.Count; i++)
            {
                if (data.MenuItem[i] is UIElement)
                {
                    UIElement item = (UIElement)data.MenuItem[i];
                    item.Visibility = menuVisible ? Visibility.Visible : Visibility.Hidden;
                    item.IsEnabled = menuEnable;
                }
                else
                {
                    if (MenuVisibleExtension != null) MenuVisibleExtension(data.MenuItem[i], menuVisible, menuEnable, true);
                }
            }
        }

        /// <summary>
        /// Enable-only version of SetMenuVisible. Non-UIElement items go to MenuEnableExtension, or
        /// stay unchanged when it is null.
        /// </summary>
        public void SetMenuEnable(string m_MenuID, bool menuEnable, Action<object, bool> MenuEnableExtension = null)
        {
            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return;
            for (int i = 0; i < data.MenuItem.Count; i++)
            {
                if (data.MenuItem[i] is UIElement)
                {
                    UIElement item = (UIElement)data.MenuItem[i];
                    item.IsEnabled = menuEnable;
                }
                else
                {
                    if (MenuEnableExtension != null) MenuEnableExtension(data.MenuItem[i], menuEnable);
                }
            }
        }

        /// <param name="isApplyEnable">True일 경우 권한이 없다고 가정시 메뉴의 Enable을 끔</param>
        public ReferenceStruct SetMenuReferenceControl(ReferenceStruct Data, string m_MenuID, Action<object, bool, bool, bool> MenuVisibleExtension = null, bool isApplyEnable = true)
        {
            // Applies a permission record to each attached item and returns Data unchanged. When
            // Data is null, every UIElement is made visible, its enabled state is left alone, and
            // non-UIElements get true for both flags.
            sydetro.Type.MENUDATA data = GetMenuData(m_MenuID);
            if (data == null) return Data;
            for (int i = 0; i < data.MenuItem.Count; i++)
            {
                if (data.MenuItem[i] is UIElement)
                {
                    UIElement item = (UIElement)data.MenuItem[i];
                    if (Data != null)
                    {
                        // Visibility is set in two steps: IsVisble chooses Visible or Collapsed,
                        // then a visible item is collapsed again unless UserAuth contains the
                        // current user's auth. For example, IsVisble true with no matching auth
                        // ends Collapsed.
                        if (Data.IsVisble == true) item.Visibility = Visibility.Visible; else item.Visibility = Visibility.Collapsed;
                        if (Data.IsVisble == true)
                        {                            
                            if (Data.UserAuth.Contains(PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth)) item.Visibility = Visibility.Visible; else item.Visibility = Visibility.Collapsed;
                        }
                        // With isApplyEnable false, the enabled state is left as it was, which
                        // lets callers apply visibility without disabling menus.
                        if(isApplyEnable)
                        {
                            if (Data.IsEnable == true) item.IsEnabled = true; else item.IsEnabled = false;
                        }
                    }
                    else
                    {
                        item.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    if (MenuVisibleExtension != null)
                    {
                        if (Data != null) MenuVisibleExtension(data.MenuItem[i], Data.IsVisble, Data.IsEnable, isApplyEnable);
                        else MenuVisibleExtension(data.MenuItem[i], true, true, isApplyEnable);
                    }
                }
            }

            return Data;
        }


        /// <summary>
        /// Context-menu version of the visibility rule in SetMenuReferenceControl. A null record
        /// leaves the control unchanged, and the enabled state is never touched.
        /// </summary>
        public void SetScreenContextMenu(ReferenceStruct Data, System.Windows.Controls.MenuItem Control)
        {
            if (Data == null) return;
            System.Windows.UIElement item = Control;
            if (Data != null)
            {
                if (Data.IsVisble == true) item.Visibility = Visibility.Visible; else item.Visibility = Visibility.Collapsed;
                if (Data.IsVisble == true)
                {                    
                    if (Data.UserAuth.Contains(PROJECTDEFINE.ObjectCONFIG.CurrentUserAuth)) item.Visibility = Visibility.Visible; else item.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Registers or updates a menu in HELP.MENUS and returns its record. A new ID gets a
        /// MENUDATA with one MENUSUB for the current language.
        /// </summary>
        public MENUDATA MakeMenuData(string m_DeptData, string m_MenuID, string m_ImageID, bool m_SkipAuth, string m_MenuName, string m_MenuDesc, string m_DBTableName = "", string m_DBViewName = "", object m_MenuItem = null)
        {
            MENUDATA result = null;
            string lang = sydetro.iasm.Language;
            string formlang = lang.ToTrimLower();
            if (HELP.MENUS.ContainsKey(m_MenuID) == false)
            {
                MENUDATA data = new MENUDATA(m_DeptData, m_MenuID, m_ImageID, m_SkipAuth, m_MenuItem, m_DBTableName, m_DBViewName);
                MENUSUB sub = new MENUSUB(lang, m_MenuName, m_MenuDesc);
                data.SUB.Add(sub);
                HELP.MENUS.Add(m_MenuID, data);
                result = data;
            }
            else
            {
                // For an existing ID, SkipAuth and ImageID are overwritten. The table name, view
                // name and item are added only if not listed yet; with the defaults, an empty
                // string goes into each name list once.
                MENUDATA Data = (MENUDATA)HELP.MENUS[m_MenuID];
                result = Data;
                Data.SkipAuth = m_SkipAuth;
                if (Data.DBTableName.Contains(m_DBTableName) == false)
                    Data.DBTableName.Add(m_DBTableName);
                if (Data.DBViewName.Contains(m_DBViewName) == false)
                    Data.DBViewName.Add(m_DBViewName);
                Data.ImageID = m_ImageID;
                if (m_MenuItem != null && Data.MenuItem.Contains(m_MenuItem) == false)
                    Data.MenuItem.Add(m_MenuItem);

                bool found = false;
                // Finds the MENUSUB for the current language by comparing trimmed, lowercased
                // codes. It updates the name and description there, or adds a new MENUSUB when
                // none matches, so each language keeps its own text.
                for (int i = 0; i < Data.SUB.Count; i++)
                {
                    if (Data.SUB[i].Language.ToTrimLower() == sydetro.iasm.Language.ToTrimLower())
                    {
                        if (Data.SUB[i].MenuName != m_MenuName)
                        {
                            Data.SUB[i].MenuName = m_MenuName;
                        }
                        if (Data.SUB[i].MenuDesc != m_MenuDesc)
                        {
                            Data.SUB[i].MenuDesc = m_MenuDesc;
                        }
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    MENUSUB sub = new MENUSUB(lang, m_MenuName, m_MenuDesc);
                    Data.SUB.Add(sub);
                }
            }

            if (result.MenuName == "")
            {

            }

            return result;
        }

        /// <summary>
        /// Returns the auth level for a menu for the current DB user. A menu registered with
        /// SkipAuth, and any ID not in HELP.MENUS, gives 1 without a lookup, because par starts as
        /// true.
        /// </summary>
        public int HaveAuth(string m_MenuID)
        {
            int result = 0;
            string SearchKey = m_MenuID + Var.spField + PROJECTDEFINE.CurrentSocket.DBUserID;
            bool par = true;
            if(HELP.MENUS.ContainsKey(m_MenuID)) par = HELP.MENUS[m_MenuID].SkipAuth;
            if (par) return 1;
            // Otherwise the key is the menu ID, Var.spField and the DB user ID joined together.
            // The stored HaveAuth is returned, or 0 when there is no entry.
            if (AUTH.AUTHS.ContainsKey(SearchKey) == true)
            {
                MENUAUTH Auth = (MENUAUTH)AUTH.AUTHS[SearchKey];
                result = Auth.HaveAuth;
            }
            return result;
        }

        /// <summary>
        /// Stores an auth level under the same key HaveAuth uses, updating an existing MENUAUTH in
        /// place or adding a new one. HaveAuth reads it only for registered menus whose SkipAuth is
        /// false.
        /// </summary>
        public void AddAuthManual(string m_MenuID, int Auth)
        {
            string SearchKey = m_MenuID + Var.spField + PROJECTDEFINE.CurrentSocket.DBUserID;
            if (AUTH.AUTHS.ContainsKey(SearchKey) == true)
            {
                MENUAUTH CalcData = (MENUAUTH)AUTH.AUTHS[SearchKey];
                CalcData.HaveAuth = Auth;
            }
            else
            {
                MENUAUTH NewAuth = new MENUAUTH(m_MenuID, PROJECTDEFINE.CurrentSocket.DBUserID, Auth);
                AUTH.AUTHS.Add(SearchKey, NewAuth);
            }
        }
        /// <summary>
        /// Resets the status bar progress to zero before a loading sequence.
        /// </summary>
        void BarLoadStart()
        {
            StatusBarProgress = 0;

        }

        /// <summary>
        /// Advances progress by value and clamps at StatusBarProgressMax. With max 100, progress 98
        /// and value 5, the result is 100, not 103; once at the max, further calls change nothing.
        /// </summary>
        public void BarLoading(int value = 1)
        {
            if (!(this.StatusBarProgress + value > this.StatusBarProgressMax))
            {
                StatusBarProgress += value;
            }
            else
            {
                if (!(StatusBarProgress == StatusBarProgressMax))
                {
                    StatusBarProgress = StatusBarProgressMax;
                }
            }
        }

        /// <summary>
        /// Clears the progress one second later on a background task, so the full bar stays visible
        /// briefly. The reset is marshalled back to the UI thread through InvokeEx.
        /// </summary>
        void BarLoadEnd()
        {            
            sydetro.iasm.TaskEx(new Action(() => {
                Thread.Sleep(1000);
                this.InvokeEx(() =>
                {
                    StatusBarProgress = 0;
                }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);                                                
            }), AggregateExceptionHandle.Ignore);
            
        }
        public void MakeMenu()
        {
        }





        /// <summary>
        /// Checks for a ClickOnce update, using CompanyID plus AppIDS as the identity, and collects
        /// the check's output in CatchResult.
        /// </summary>
        public void DoUpgrade(bool showMessage = true)
        {            
            StringWriter CatchResult = new StringWriter();
            if (sydetro.iasm.Module.UpdateClickOnce(true, false, true, PROJECTDEFINE.CompanyID + PROJECTDEFINE.AppIDS, this, CatchResult) == true)
            {                
                try
                {                    
                    // After a successful update the base timer stops, NeedRestart is set unless
                    // ClickOnceByLocal is true, and the program closes. The early return skips
                    // writing the check log.
                    BaseTimer.Stop();
                    if (sydetro.iasm.Module.ClickOnceByLocal == false) PROJECTDEFINE.NeedRestart = true;
                    CloseProgram();
                    return;
                }
                catch
                {
                }
            }
            else
            {                
                // When no update was applied, a no-new-version box appears only if the check was
                // not cancelled and showMessage is true.
                if (sydetro.iasm.Module.HaveClickOnceCancel == false & showMessage == true)
                {
					sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppGlobalResource("__GLO_0029", "서버에 새 버전이 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }

			// The collected output is saved to AppIDS plus "_UpdateCheck.txt" at the root of drive
			// C, overwriting any earlier check.
			sydetro.iasm.File.SaveText(@"c:\" + PROJECTDEFINE.AppIDS + "_UpdateCheck.txt", CatchResult.ToTrim(""));
        }


        /// <summary>
        /// Picks the company name to display: CompanyName by default, or CompanyID when a language
        /// is set.
        /// </summary>
        public void ShowAbout()
        {
            string CompanyName = PROJECTDEFINE.CompanyName;
            if (sydetro.iasm.Language != "")
                CompanyName = PROJECTDEFINE.CompanyID;
        }

        /// <summary>
        /// Asks for confirmation, then switches the app language, stores the culture in
        /// CONFIG.Language and saves the config. Declining the first prompt changes nothing.
        /// </summary>
        public void ChangeLanguage(string culture)
        {
            string mesg = sydetro.iasm.Module.GetAppResource("__SYS_2970", "선택한 언어로 프로그램의 언어를 변경하시겠습니까?", "", "", "");
            if (sydetro.Type.MessageBoxEx.Show(mesg, MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                sydetro.iasm.ChangeLanguage(culture, true);
                string name = sydetro.iasm.Module.GetLanguageName(culture, false);
                CONFIG.Language = culture;                
                SaveConfig(true);
                // A second prompt offers an immediate restart. Accepting it sets FFLAG.ForcedExit
                // before calling ReStart; declining leaves the new language saved for the next
                // start.
                if (sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppGlobalResource("__SYS_2971", "프로그램 표시 언어가 변경 되었습니다. 적용을 위해 지금 재시작 하시겠습니까? ({a})", name, "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    FFLAG.ForcedExit = true;
                    sydetro.iasm.Module.ReStart();
                }
            }          
        }

        /// <summary>
        /// Writes an unhandled dispatcher exception to a new file in an UnExcept folder under the
        /// app path. The file name carries the time down to milliseconds, so each exception gets
        /// its own file.
        /// </summary>
        public void UnExcept(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            string CalcPath = sydetro.iasm.Module.AppPath() + "\\\\UnExcept\\\\";
            sydetro.iasm.File.CreateDirectory(CalcPath);
            using (StreamWriter writer = new StreamWriter(CalcPath + string.Format("UnExcept_{0:yyyyMMdd_HHmmssfff}.txt", DateTime.Now), true))
            {
                // Each record holds a timestamp line, the exception's source, message and stack
                // trace, then blank lines. e.Handled is left as it was.
                writer.WriteLine(string.Format("[ {0:yyyy-MM-dd HH:mm:ss} ] Application Name", DateTime.Now));
                writer.WriteLine("Module : " + e.Exception.Source);
                writer.WriteLine("Message : " + e.Exception.Message);
                writer.WriteLine(e.Exception.StackTrace.ToString());
                writer.WriteLine("\n\n");
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Returns the MainDraw shown in the selected document tab of MainArea. It is null when
        /// there is no area, no selection, a selection that is not a DocumentPanel, or content
        /// whose type is not exactly MainDraw.
        /// </summary>
        public MainDraw TabLastDrawPanel
        {
            get
            {
                MainDraw result = null;
                if (MainArea != null)
                {
                    if (MainArea.SelectedItem != null)
                    {
                        DocumentPanel panel = MainArea.SelectedItem as DocumentPanel;
                        if (panel != null)
                        {
                            object content = panel.Content;
                            if (content != null)
                            {
                                if (content.GetType() == typeof(MainDraw))
                                {
                                    result = content as MainDraw;
                                }
                            }
                        }
                    }
                }
                return result;
            }
        }
    }
}
