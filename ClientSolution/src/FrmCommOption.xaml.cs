/*
 * Lets the user pick a serial, Ethernet or USB connection and its settings, and scan the chosen
 * kind of link for attached machines. The constructor snapshots the option object with
 * SaveTempData and starts a UDP broadcast listener. Changing the comm type shows exactly one
 * settings group, and each group's IsVisibleChanged handler fills its pick lists and binds edits
 * to main.CONFIG.ComOption. btnSearch_Click probes every port, broadcast responder or USB device,
 * queries each with SearchData, and shows the results in a tree whose row clicks fill the address
 * fields. OK stores a copy in SavedComOption, while Cancel restores the snapshot and pushes
 * SavedComOption back into the controls.
 */
using sydetro;
using sydetro.Base.Extension;
using static sydetro.iasm;
using sydetro.Type;
using sydetro.Wpf.Progressbar;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// FrmCommOption.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmCommOption : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Progress bar used by the Bar helpers. The shown code only closes it or sets it to null,
        /// so every Bar helper returns early or does nothing while it is null.
        /// </summary>
        sydetro.Wpf.Progressbar.ProgressBar_Double DownloadBar;

        /// <summary>
        /// Cast when the field is initialised, so the form throws InvalidCastException on creation
        /// if PROJECTDEFINE.ClientMain holds something other than a MainWindow.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Created and started in the constructor and stopped in DXWindow_Closing; its responses
        /// fill ReceivedIP.
        /// </summary>
        private UDPBroadcast BROD = null;

        /// <summary>
        /// Result tree of the last search. It is removed from MainTable when the comm type changes
        /// or a new search starts.
        /// </summary>
        private Treelistview trBackup = null;
        /// <summary>
        /// Running id for result rows. It is never reset, so ids keep rising across searches made
        /// in one window.
        /// </summary>
        private int treedcnt = 0;

        /// <summary>
        /// IPs whose broadcast reply matched PROJECTDEFINE.BRODCASTDATAR. The Ethernet search
        /// replaces it with a fresh list before each broadcast.
        /// </summary>
        private List<string> ReceivedIP = new List<string>();

        public FrmCommOption()
        {
            InitializeComponent();
            try
            {
                // Snapshot taken before any handler can edit ComOption; btncancel_Click restores
                // it with SaveTempRestore. Any failure here is swallowed, so the dialog still
                // opens.
                main.CONFIG.ComOption.SaveTempData();
            }
            catch { }
            
            BROD = new UDPBroadcast();
            BROD.ReceiveResponse += BROD_ReceiveResponse;
            // Listening starts when the form is built, before any search, so replies to a later
            // broadcast can be caught.
            BROD.Start(9000);

            this.grserial.IsVisibleChanged += grserial_IsVisibleChanged;
            this.grehternet.IsVisibleChanged += grehternet_IsVisibleChanged;
            this.grusb.IsVisibleChanged += grusb_IsVisibleChanged;

            this.txtaddrtype.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(CommOptionTypes));
            // Runs when the comm type text changes: it drops the old result tree, because its rows
            // belong to the previous link type, and stores the new type in the config. It then
            // makes one group visible, which triggers that group's IsVisibleChanged handler.
            this.txtaddrtype.EventTextChanged = (e) =>
            {
                if(trBackup != null)
                {
                    MainTable.Children.Remove(trBackup);
                    trBackup = null;
                }
                // The text holds the integer value of the enum, for example "1" becomes
                // (CommOptionTypes)1. A value outside the three cases changes no visibility.
                main.CONFIG.ComOption.CommType = (CommOptionTypes)e.Text.ToInteger();
                switch (main.CONFIG.ComOption.CommType)
                {
                    case CommOptionTypes.Serial:
                        grserial.Visibility = Visibility.Visible;
                        grehternet.Visibility = Visibility.Hidden;
                        grusb.Visibility = Visibility.Hidden;
                        break;
                    case CommOptionTypes.Ethernet:
                        grserial.Visibility = Visibility.Hidden;
                        grehternet.Visibility = Visibility.Visible;
                        grusb.Visibility = Visibility.Hidden;
                        break;
                    case CommOptionTypes.USB:
                        grserial.Visibility = Visibility.Hidden;
                        grehternet.Visibility = Visibility.Hidden;
                        grusb.Visibility = Visibility.Visible;
                        break;
                }
            };

            // Assigned after the handler above is attached, from the saved CommType, so the form
            // opens on the configured link type.
            this.txtaddrtype.Text = main.CONFIG.ComOption.CommType.ToInteger().ToString();
        }

        /// <summary>
        /// Fills the USB device list each time the USB group becomes visible. It uses HID path
        /// discovery by main.vid and main.pid when main.UsbisHID is set, and otherwise LibUsbDotNet
        /// registry entries from main.USBCOMM.SearchDevice.
        /// </summary>
        private void grusb_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs ex)
        {
            if (ex.NewValue.ToBool())
            {
                if (main.UsbisHID)
                {
                    List<NameValue> datad = new List<NameValue>();

                    // HID devices are labelled "Device 1", "Device 2"… in discovery order, with
                    // the device path as the value. btnSearch_Click numbers them the same way.
                    string[] finders = UsbHid.USB.Classes.DeviceDiscovery.FindTargetDevicePath(main.vid, main.pid);

                    int deviceNo = 1;
                    foreach (string s in finders)
                    {
                        datad.Add(new NameValue("Device " + deviceNo.ToString(), s));
                        deviceNo++;
                    }

                    u_info.ListData = datad;
                    u_info.EventTextChanged = (e) =>
                    {
                        main.CONFIG.ComOption.Usb_info = e.Text;
                    };
                    // A stored Usb_info wins. Otherwise the first listed device is chosen, and an
                    // empty list leaves the text unchanged.
                    if (!main.CONFIG.ComOption.Usb_info.IsNullOrEmpty())
                        u_info.Text = main.CONFIG.ComOption.Usb_info;
                    else
                    {
                        if (datad.Count != 0)
                        {
                            u_info.Text = datad[0].Value;
                        }
                    }
                }
                else
                {
                    List<NameValue> datad = new List<NameValue>();

                    List<LibUsbDotNet.Main.UsbRegistry> finders = main.USBCOMM.SearchDevice();

                    foreach (LibUsbDotNet.Main.UsbRegistry s in finders)
                    {
                        // Shown name is the registry FullName; the stored value is its
                        // SymbolicName.
                        datad.Add(new NameValue(s.FullName, s.SymbolicName));
                    }

                    u_info.ListData = datad;
                    u_info.EventTextChanged = (e) =>
                    {
                        main.CONFIG.ComOption.Usb_info = e.Text;
                    };
                    if (!main.CONFIG.ComOption.Usb_info.IsNullOrEmpty())
                        u_info.Text = main.CONFIG.ComOption.Usb_info;
                    else
                    {
                        if (datad.Count != 0)
                        {
                            u_info.Text = datad[0].Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the PC-side adapter list and binds the Ethernet fields each time the Ethernet
        /// group becomes visible.
        /// </summary>
        private void grehternet_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs ex)
        {
            if (ex.NewValue.ToBool())
            {

                List<NameValue> datac = new List<NameValue>();

                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

                // Only adapters whose type name is exactly "Ethernet" are listed. An exception
                // from any one adapter is swallowed, so the remaining adapters are still checked.
                foreach (NetworkInterface adap in adapters)
                {
                    try
                    {
                        if (adap.NetworkInterfaceType.ToString().Equals("Ethernet"))
                        {
                            IPInterfaceProperties properties = adap.GetIPProperties();
                            UnicastIPAddressInformationCollection ips = properties.UnicastAddresses;
                            if (ips.Count > 0)
                            {
                                if (ips[1] != null)
                                {
                                    int iplen = ips[1].Address.ToString().Length;
                                    if (iplen < 15)
                                    {
                                        int rev = 15 - iplen;
                                        string pado = "";
                                        string padocnt = pado.PadLeft(rev * 2);
                                        datac.Add(new NameValue(ips[1].Address.ToString() + padocnt + "   -   " + adap.Description, ips[1].Address.ToString() + padocnt + "   -   " + adap.Description));
                                    }
                                    else
                                    {
                                        datac.Add(new NameValue(ips[1].Address.ToString() + "   -   " + adap.Description, ips[1].Address.ToString() + "   -   " + adap.Description));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                e_pcIP.ListData = datac;
                // With no stored PC IP the first adapter entry is put in the box before the
                // handler is attached. The following assignment then writes the stored config
                // value to the control.
                if (main.CONFIG.ComOption.Ethernet_PC_IP.IsNullOrEmpty())
                {
                    if(datac.Count != 0)
                    {
                        e_pcIP.Text = datac[0].Value;
                    }
                }
                e_pcIP.EventTextChanged = (e) =>
                {
                    main.CONFIG.ComOption.Ethernet_PC_IP = e.Text;
                };
                e_pcIP.Text = main.CONFIG.ComOption.Ethernet_PC_IP;

                // An empty device IP is replaced with a fixed default before it is shown.
                if (main.CONFIG.ComOption.Ethernet_IP.IsNullOrEmpty())
                    main.CONFIG.ComOption.Ethernet_IP = "192.168.0.1";
                e_ip.EventTextChanged = (e) =>
                {
                    main.CONFIG.ComOption.Ethernet_IP = e.Text;
                };
                e_ip.Text = main.CONFIG.ComOption.Ethernet_IP;

                e_port.EventTextChanged = (e) =>
                {
                    // Port and direct-mode text are converted with ToInteger and ToBool before
                    // being stored.
                    main.CONFIG.ComOption.Ethernet_Port = e.Text.ToInteger();
                };
                e_port.Text = main.CONFIG.ComOption.Ethernet_Port.ToString();

                e_direct.EventTextChanged = (e) =>
                {
                    main.CONFIG.ComOption.Ethernet_Direct = e.Text.ToBool();
                };
                e_direct.Text = main.CONFIG.ComOption.Ethernet_Direct.ToString();
            }
        }

        /// <summary>
        /// Fills the COM port list from SerialPort.GetPortNames and offers a fixed list of eleven
        /// baud rates, from 300 to 115200, each time the serial group becomes visible.
        /// </summary>
        private void grserial_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs ex)
        {
            if (ex.NewValue.ToBool())
            {
                List<NameValue> data = new List<NameValue>();
                string[] ports = SerialPort.GetPortNames();
                foreach (string port in ports)
                {
                    data.Add(new NameValue(port, port));
                }
                s_com.ListData = data;
                s_com.EventTextChanged = delegate (TextBoxEx e)
                {
                    main.CONFIG.ComOption.Serial_Port = e.Text;
                };
                // A stored port wins. Otherwise the first detected port is chosen, and no ports
                // leaves the text unchanged.
                if (main.CONFIG.ComOption.Serial_Port.IsNullOrEmpty())
                {
                    if (data.Count != 0) s_com.Text = data[0].Value;
                }
                else
                {
                    s_com.Text = main.CONFIG.ComOption.Serial_Port;
                }
                s_baud.ListData = new List<NameValue>() {
                    new NameValue("300", "300"),
                    new NameValue("600", "600"),
                    new NameValue("900", "900"),
                    new NameValue("1200", "1200"),
                    new NameValue("2400", "2400"),
                    new NameValue("4800", "4800"),
                    new NameValue("9600", "9600"),
                    new NameValue("19200", "19200"),
                    new NameValue("38400", "38400"),
                    new NameValue("57600", "57600"),
                    new NameValue("115200", "115200")
                };
                s_baud.EventTextChanged = delegate (TextBoxEx e)
                {
                    main.CONFIG.ComOption.Serial_Baud = e.Text.ToInteger();
                };
                s_baud.Text = main.CONFIG.ComOption.Serial_Baud.ToString();
            }
        }

        /// <summary>
        /// Keeps the edited options by storing ComOption.DeepCopy() as SavedComOption, which
        /// savedComOptionRestore reads on a later cancel.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            main.CONFIG.SavedComOption = main.CONFIG.ComOption.DeepCopy();

            this.DialogResult = true;
            this.Close();
        }
        /// <summary>
        /// Restores the snapshot taken in the constructor first, then reapplies SavedComOption to
        /// the controls.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            main.CONFIG.ComOption.SaveTempRestore();
            savedComOptionRestore();

            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Copies every SavedComOption field back into its control and does nothing if none was
        /// saved. The comm type is set last, so the group switch happens after the field values are
        /// in place.
        /// </summary>
        private void savedComOptionRestore()
        {
            if (main.CONFIG.SavedComOption != null)
            {
                s_com.Text = main.CONFIG.SavedComOption.Serial_Port;
                s_baud.Text = main.CONFIG.SavedComOption.Serial_Baud.ToString();

                e_pcIP.Text = main.CONFIG.SavedComOption.Ethernet_PC_IP;
                e_ip.Text = main.CONFIG.SavedComOption.Ethernet_IP;
                e_port.Text = main.CONFIG.SavedComOption.Ethernet_Port.ToString();
                e_direct.Text = main.CONFIG.SavedComOption.Ethernet_Direct.ToString();

                u_info.Text = main.CONFIG.SavedComOption.Usb_info;

                this.txtaddrtype.Text = (main.CONFIG.SavedComOption.CommType).ToInteger().ToString();
            }
        }


        /// <summary>
        /// Asks for confirmation, then sets COMMDEFINE.CancleComm. The search loops test this flag
        /// after each item and stop early. The label update is queued on the dispatcher.
        /// </summary>
        private void DownloadBar_ForceCancel(object sender, RoutedEventArgs e)
        {
            if (MessageBoxEx.Show(Module.GetAppResource("__SYS_1814", "다운로드를 취소 하겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                COMMDEFINE.CancleComm = true;

                this.Dispatcher.BeginInvoke(new Action(delegate
                {
                    DownloadBar.TopText = DownloadBar.BottomText = Module.GetAppResource("__SYS_1815", "작업을 취소중 입니다.");
                }));
            }
        }
        /// <summary>
        /// Fills both bars to 100, hides the bar after the Process.Sleep(1000) call, and shows mes
        /// unless it is the empty string.
        /// </summary>
        private void BarSucess(string mes)
        {
            if (DownloadBar != null)
            {
                DownloadBar.TopValue = 100;
                DownloadBar.BottomValue = 100;
                Process.Sleep(1000);
                DownloadBar.Visibility = Visibility.Hidden;

                if (mes != "") MessageBoxEx.Show(mes);
            }
        }
        /// <summary>
        /// Advances the top bar by Step, clamped at 100. For example, 95 plus 10 gives 100 rather
        /// than 105.
        /// </summary>
        private void BarMain(int Step, string text)
        {
            if (DownloadBar == null) return;
            if (DownloadBar.TopValue + Step <= 100)
            {
                DownloadBar.TopValue = DownloadBar.TopValue + Step;
            }
            else
            {
                DownloadBar.TopValue = 100;
            }

            DownloadBar.TopText = text;
        }
        /// <summary>
        /// Sets the bottom bar's maximum to the number of items to scan and resets it to zero.
        /// </summary>
        private void BarSubInit(int BottomMax)
        {
            if (DownloadBar == null) return;
            DownloadBar.BottomMax = BottomMax;
            DownloadBar.BottomValue = 0;
        }

        /// <summary>
        /// Same clamping as BarMain, on the bottom bar. The cap is 100 whatever BottomMax was set
        /// to.
        /// </summary>
        private void BarSub(int Step, string text)
        {
            if (DownloadBar == null) return;
            if (DownloadBar.BottomValue + Step <= 100)
            {
                DownloadBar.BottomValue = DownloadBar.BottomValue + Step;
            }
            else
            {
                DownloadBar.BottomValue = 100;
            }
            DownloadBar.BottomText = text;
        }
        /// <summary>
        /// An empty EndText is replaced with a generic unknown-error message. Both bars turn red,
        /// and the bar is hidden before the error box is shown, all inside a dispatcher call.
        /// </summary>
        private void BarError(string EndText = "")
        {
            if (DownloadBar == null) return;
            this.Dispatcher.BeginInvoke(new Action(delegate
            {
                if (EndText == "") EndText = Module.GetAppResource("__SYS_1816", "알수 없는 오류가 발생하였습니다.");

                DownloadBar.TopBackground = DownloadBar.BottomBackground = new SolidColorBrush(Colors.Red);
                DownloadBar.TopText = DownloadBar.BottomText = EndText;

                Process.Sleep(1000);
                DownloadBar.Visibility = Visibility.Hidden;

                MessageBoxEx.Show(EndText, MessageBoxButton.OK, MessageBoxImage.Error);
            }));
        }

        /// <summary>
        /// Appends one result row with the next treedcnt id. Failed results get an "[Error] "
        /// prefix on the message, for example "[Error] Serial Port Open Fail".
        /// </summary>
        private void AddResult(List<TreeItem> Items, string LocationText, bool success, string message)
        {
            string pre = "";
            if (success == false) pre = "[Error] ";
            TreeItem Datac = new TreeItem(treedcnt++.ToString(),
                LocationText,
                new List<string>() { pre + message },
                null);
            Items.Add(Datac);
        }

        /// <summary>
        /// Same as AddResult, but also passes deviceInfo (an HID path or LibUsbDotNet symbolic
        /// name) to the TreeItem.
        /// </summary>
        private void AddResultForUSB(List<TreeItem> Items, string LocationText, bool success, string message, string deviceInfo)
        {
            string pre = "";
            if (success == false) pre = "[Error] ";
            TreeItem Datac = new TreeItem(treedcnt++.ToString(),
                LocationText,
                new List<string>() { pre + message },
                null,null,deviceInfo);
            Items.Add(Datac);
        }

        /// <summary>
        /// Queries whatever link the caller has just opened; it opens and closes nothing itself. It
        /// sends a download-start request and parses the returned firmware info through
        /// main.FirmwareInfo. It then reports the first model in ALLMODELS whose ModelID matches,
        /// as "ModelName Version". A failed request, a parse exception or an unknown model each add
        /// one error row instead.
        /// </summary>
        private void SearchData(List<TreeItem> Items, string LocationText, string usbDevicePath = "")
        {
            this.main.OPERNO = -1;
            Result_SW_DownloadStart Res = COMMCODEINFO.Do_SW_DownloadStart(new Comm_SW_DownloadStart(2, false));
            if(!Res.isSuccess)
            {
                AddResultForUSB(Items, LocationText, false, "Not Miledor Machine Connected", usbDevicePath);
                return;
            }
            FirmwareInfoData firm = null;
            try
            {
                firm = this.main.FirmwareInfo(Res.Result.FirmwareInfo.ToArray());  // I/F
            }
            catch(Exception)
            {
                AddResultForUSB(Items, LocationText, false, Module.GetAppResource("__SYS_1842", "하드웨어 응답 해석 오류"), usbDevicePath);
                return;
            }
            ModelSetting model = null;
            for (int m = 0; m < this.main.ALLMODELS.Count; m++)
            {
                if (this.main.ALLMODELS[m].ModelID == firm.ModelID)
                {
                    model = this.main.ALLMODELS[m];
                    break;
                }
            }
            if (model is null)
            {
                AddResultForUSB(Items, LocationText, false, Module.GetAppResource("__SYS_1868", "장비 모델정보가 Editor에 없습니다"), usbDevicePath);
            }
            else AddResultForUSB(Items, LocationText, success:true, $"{model.ModelName} {firm.Version}", usbDevicePath);
        }

        /// <summary>
        /// Accepts a reply only if its bytes are identical in length and content to
        /// PROJECTDEFINE.BRODCASTDATAR. Each IP is recorded at most once, checked both on entry and
        /// before adding. A reply that matches in length but differs in one byte is ignored.
        /// </summary>
        private void BROD_ReceiveResponse(object sender, UDPBroadcast.ReceiveResponseArgs e)
        {
            string ipaddress = e.IP;

            if (ReceivedIP.Contains(e.IP)) return;

            if (e.ReceiveBytes.Length != 0)
            {
                if (e.ReceiveBytes.Length == PROJECTDEFINE.BRODCASTDATAR.Length)
                {
                    var ss = Encoding.UTF8.GetString(e.ReceiveBytes);
                    bool CompleteChk = true;
                    for (int i = 0; i < PROJECTDEFINE.BRODCASTDATAR.Length; i++)
                    {
                        if (PROJECTDEFINE.BRODCASTDATAR[i] != e.ReceiveBytes[i])
                        {
                            CompleteChk = false;
                            break;
                        }
                    }
                    if(CompleteChk)
                    {
                        if (!ReceivedIP.Contains(e.IP)) ReceivedIP.Add(e.IP);
                    }
                }
            }
        }

        /// <summary>
        /// Disables the window and scans every candidate of the current comm type, adding one
        /// result row per candidate. It then shows the rows in a new tree at grid row 2 and
        /// re-enables the window.
        /// </summary>
        private void btnSearch_Click(object sender, MouseButtonEventArgs e)
        {
            this.IsEnabled = false;
            COMMDEFINE.CancleComm = false;

            if (DownloadBar != null)
            {
                this.DownloadBar.Close();
                this.DownloadBar = null;
            }

            // Read from the combo text only for the completion message; the switch below uses the
            // config CommType, which the text handler keeps in step.
            CommOptionTypes CommBuf = (CommOptionTypes)this.txtaddrtype.Text.ToInteger();
            if (trBackup != null) MainTable.Children.Remove(trBackup);
            List<HeaderInfo> TreeHeader = new List<HeaderInfo>()
            {
                new HeaderInfo(Module.GetAppResource("__SYS_1870", "검색위치"), 200, TextAlignment.Left, new Thickness(5)),
                new HeaderInfo(Module.GetAppResource("__SYS_1871", "장비정보"), 300, TextAlignment.Left, new Thickness(5))
            };

            // A 2000 ms timeout and no struct header are used only during the scan. The end of
            // this method restores 5000 and true.
            COMMDEFINE.UseStructHeader = false;
            COMMDEFINE.CommTimeout = 2000;

            List<TreeItem> Items = new List<TreeItem>();
            switch (main.CONFIG.ComOption.CommType)
            {
                case CommOptionTypes.Serial:
                    string[] comports = SerialPort.GetPortNames();

                    this.BarSubInit(comports.Length);
                    for (int i = 0; i < comports.Length; i++)
                    {
                        string port = comports[i];
                        string text = port;

                        this.BarSub(1, $"Searching {text}");
                        // Each port is opened at the configured baud with even parity, 8 data bits
                        // and one stop bit. Buffers are cleared before the query, and the port is
                        // closed before the next one is tried.
                        SuccessFlagResult ress = this.main.SERIALCOMM.OpenSerial(port, main.CONFIG.ComOption.Serial_Baud, Parity.Even, 8, StopBits.One);
                        if (ress.isSuccess)
                        {
                            this.main.SERIALCOMM.ClearBuffer();
                            this.main.SERIALCOMM.ClearErroredBuffer();

                            SearchData(Items, text);

                            this.main.SERIALCOMM.CloseSerial();
                            // Cancellation is checked only after a port opened successfully.
                            if (COMMDEFINE.CancleComm)
                            {
                                break;
                            }
                        }
                        else
                        {
                            AddResult(Items, text, false, "Serial Port Open Fail");
                        }
                    }
                    break;
                case CommOptionTypes.Ethernet:
                    string orignalip = main.CONFIG.ComOption.Ethernet_IP;

                    // The bottom bar maximum is 255 here, not the number of responders.
                    this.BarSubInit(255);


                    this.BarSub(1, "BrodCasting..");
                    // Fresh list so that IPs seen in an earlier search are probed again. The
                    // broadcast runs on a pool thread, and only replies recorded by the time the
                    // Process.Sleep(2000) call returns are probed.
                    ReceivedIP = new List<string>();

                    Task BrodCasting = Task.Run(() =>
                    {
                        BROD.Send(PROJECTDEFINE.BRODCASTDATA);
                    });
                    Process.Sleep(2000);

                    for (int i = 0; i < ReceivedIP.Count; i++)
                    {
                        string text = "";
                        string IP = ReceivedIP[i];

                        text = IP;
                        this.BarSub(1, $"Searching {text}");

                        // Any open socket is closed first, so each responder gets its own socket
                        // on the configured Ethernet port.
                        if (main.UDPCOMM.SocketConnected)
                            main.UDPCOMM.UDPSocketClose();

                        main.UDPCOMM.UDPSocketOpen(IP, main.CONFIG.ComOption.Ethernet_Port);

                        main.UDPCOMM.ClearBuffer();
                        main.UDPCOMM.ClearErroredBuffer();

                        SearchData(Items, text);

                        if (COMMDEFINE.CancleComm)
                        {
                            break;
                        }
                    }
                    break;
                case CommOptionTypes.USB:
                    if (main.UsbisHID)
                    {
                        string[] finders = UsbHid.USB.Classes.DeviceDiscovery.FindTargetDevicePath(main.vid, main.pid);
                        this.BarSubInit(finders.Length);

                        for (int i = 0; i < finders.Length; i++)
                        {
                            string text = finders[i];
                            string devicename = "Device " + (i + 1).ToString();

                            this.BarSub(1, $"Searching {devicename}");
                            bool openisok = false;
                            DateTime Start = DateTime.Now;
                            SuccessFlagResult ress = this.main.USBCOMM.OpenHID(main.vid, main.pid, text, main.fbuffer);
                            if (ress.isSuccess)
                            {
                                // Polls HidConnected with no delay until it turns true or 2000 ms
                                // have passed since the open call. An open that never connects is
                                // reported as a failure row.
                                while (true)
                                {
                                    openisok = main.USBCOMM.HidConnected;
                                    if (openisok) break;

                                    if (DateTime.Now.Subtract(Start).TotalMilliseconds >= 2000)
                                    {
                                        break;
                                    }
                                }

                                if (openisok)
                                {
                                    SearchData(Items, devicename, text);
                                }
                                else
                                {
                                    AddResultForUSB(Items, devicename, false, "USB Device Open Fail", text);
                                }
                            }
                            else
                            {
                                AddResultForUSB(Items, devicename, false, "USB Device Open Fail", text);
                            }
                            // Closed after every device, whether or not it opened, before the
                            // cancel check.
                            this.main.USBCOMM.CloseHID();
                            if (COMMDEFINE.CancleComm)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        var ureg = main.USBCOMM.SearchDevice();
                        foreach (LibUsbDotNet.Main.UsbRegistry data in ureg)
                        {
                            string text = data.FullName;

                            this.BarSub(1, $"Searching {text}");
                            SuccessFlagResult ress = this.main.USBCOMM.OpenUSB(data);
                            if (ress.isSuccess)
                            {
                                this.main.USBCOMM.ClearBuffer();
                                this.main.USBCOMM.ClearErroredBuffer();

                                // The SymbolicName goes into the row's device info; an open
                                // failure uses AddResult, which carries none.
                                SearchData(Items, text, data.SymbolicName);

                                this.main.USBCOMM.CloseUSB();

                                if (COMMDEFINE.CancleComm)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                AddResult(Items, text, false, "USB Port Open Fail");
                            }
                        }
                    }
                    break;
            }

            // Row clicks copy the row's TreeNameName into the COM port box for serial or the
            // device IP box for Ethernet. For USB they copy Data.Tag into u_info. The right-click
            // and check callbacks do nothing.
            trBackup = new Treelistview(TreeHeader, Items, (Data) =>
            {
                switch (main.CONFIG.ComOption.CommType)
                {
                    case CommOptionTypes.Serial:
                        s_com.Text = Data.TreeNameName;
                        break;
                    case CommOptionTypes.Ethernet:
                        e_ip.Text = Data.TreeNameName;
                        break;
                    case CommOptionTypes.USB:
                        u_info.Text = Data.Tag.ToString();
                        break;
                }
            }, (rightclick) =>
            {
            }, false, (Datas, ischeck) =>
            {
            });
            Grid.SetRow(trBackup, 2);
            trBackup.Background = new SolidColorBrush(Colors.White);
            MainTable.Children.Add(trBackup);

            // The completion message is the declared name of the searched type followed by the
            // localized completion text.
            this.BarSucess($"{CommBuf.ToDeclaredName()}{Module.GetAppResource("__SYS_1872", " 검색이 완료 되었습니다.")}");

            COMMDEFINE.CommTimeout = 5000;
            COMMDEFINE.UseStructHeader = true;
            this.IsEnabled = true;
            COMMDEFINE.CancleComm = false;
        }

        /// <summary>
        /// Stops the broadcast listener started in the constructor; OK and Cancel both reach it
        /// through Close.
        /// </summary>
        private void DXWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BROD.Stop();
        }
    }
}
