/*
 * Searches the selected project for every place a device address is used, both in screen objects
 * and in project-wide common settings, and lets the user sort the hits, open them or export them.
 * Each selector control writes its choice into a private field through an EventTextChanged
 * handler. Picking a project rebuilds the object list and the channel list, and picking a channel
 * rebuilds the device list, with each device entry tagged by its source index. The search handler
 * reads those fields, turns the channel and device choice into a find type plus a list of device
 * codes, collects results through FindAddressFunc, filters, sorts and numbers them, and binds them
 * to the grid. Double-clicking a row asks the main window to open the matching editor, and export
 * copies the grid rows to Excel on a BackgroundWorker once the progress window has rendered.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Progressbar;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows.Media.Animation;
using static LibrarySolution.AddressFunc;
using System.Linq;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmDeviceView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmDeviceView : DXWindow
    {
        /// <summary>
        /// Main window taken from the shared ClientMain reference. It supplies ALLPROJECT for every
        /// lookup and the Move_ methods used to open editors from a result row. The cast throws if
        /// ClientMain holds an object of another type.
        /// </summary>
        private MainWindow main = (ClientSolution.MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        //Data
        private CommomTypes CommomType = CommomTypes.ALL;
        /// <summary>
        /// Position in main.ALLPROJECT, taken from the project selector's value. The selector's
        /// values are built as 0..Count-1, so the index matches a list position.
        /// </summary>
        private int ProjectIndex = 0;
        /// <summary>
        /// Chooses between the combined search, the object-only search and the common-settings-only
        /// search.
        /// </summary>
        private SearchTypes SearchType = SearchTypes.ALL;
        /// <summary>
        /// Screens to scan. It also limits the object kinds offered in txtexObject, and the ALL
        /// search applies it too.
        /// </summary>
        private ScreenRanges ScreenRange = ScreenRanges.ALL;
        /// <summary>
        /// Selected channel value: -2 is the catch-all entry added in RefreshConnectDevice, -1
        /// selects the machine's own address settings, and other values come from
        /// CreateChannelList. It drives the device list, the find type and the final channel
        /// filter.
        /// </summary>
        private int ChannelIndex = -1;
        /// <summary>
        /// Device entries for the current channel. Each entry's value is a devCode, and its INDEX
        /// tag is -1 for the machine or a TargetDevices position. btnSearch_Click searches this
        /// list to recover that tag.
        /// </summary>
        private List<NameValue> DeviceList;
        /// <summary>
        /// Sort key for the results. The default ScreenName is also the selector's first shown
        /// value.
        /// </summary>
        private OrderTypes OrderType = OrderTypes.ScreenName;
        /// <summary>
        /// 0 sorts ascending, and every other value sorts descending.
        /// </summary>
        private int Order = 0;
        /// <summary>
        /// Rows read back from the grid for export. They are set on the UI thread before the worker
        /// that writes them starts.
        /// </summary>
        private List<AddressDatainfo> Exportitems;
        /// <summary>
        /// Progress window for the current export. The worker updates it, and the completion
        /// handler closes it.
        /// </summary>
        private ProgressBar_Single ProgressBar;
        /// <summary>
        /// File name picked in the save dialog, passed to Workbook.SaveFile.
        /// </summary>
        private string FIlePath = "";
        /// <summary>
        /// Path returned by SaveFile, which the completion handler opens.
        /// </summary>
        private string tempRealFilePath = "";

        /// <summary>
        /// Result buffer. It is cleared at each search and passed by ref to the finders, then
        /// replaced by the filtered copies.
        /// </summary>
        private List<AddressDatainfo> Datainfos = new List<AddressDatainfo>();

        /// <summary>
        /// DeviceView
        /// </summary>
        public FrmDeviceView()
        {
            // Must run first, because the setup methods below use the named controls it creates.
            this.InitializeComponent();

            this.Title = Module.GetAppResource("__SYS_2253");
            // UIControlInit fills the selectors, including the initial project selection that
            // builds the object and device lists. ColumnInit then adds the grid columns and the
            // double-click handler.
            UIControlInit();
            ColumnInit();
        }

        /// <summary>
        /// 오브젝트 리스트 갱신
        /// </summary>
        private void RefreshObjectList()
        {
            // Reads the current project. RefreshObjectList is called again whenever the project or
            // screen range changes.
            ProjectData Current = main.ALLPROJECT[ProjectIndex];
            List<ScreenData> ScreenGetData = null;

            // Maps ScreenRange to a screen list. btnSearch_Click repeats the same mapping, so the
            // kinds offered here come from the same screens that are searched.
            switch (ScreenRange)
            {
                case ScreenRanges.ALL:
                    ScreenGetData = Current.AllScreens;
                    break;
                case ScreenRanges.BASE:
                    ScreenGetData = ScreenFunc.ScreenTypeGetData(Current, ScreenType.Base);
                    break;
                case ScreenRanges.WINDOWS:
                    ScreenGetData = ScreenFunc.ScreenTypeGetData(Current, ScreenType.Window);
                    break;
                case ScreenRanges.KEY:
                    ScreenGetData = ScreenFunc.ScreenTypeGetData(Current, ScreenType.Keywindow);
                    break;
                case ScreenRanges.OVERLAB:
                    ScreenGetData = ScreenFunc.ScreenTypeGetData(Current, ScreenType.Overlab);
                    break;
            }

            List<ObjectList> ObjectDatas = new List<ObjectList>();

            foreach (var Item in ScreenGetData)
            {
                // Screens without objects add nothing.
                if (Item.AllObjects.Count == 0)
                    continue;

                foreach (var subItem in Item.AllObjects)
                {
                    // Each placed object is reduced to its ObjectList kind. Shapes are left out of
                    // the selector.
                    var FindObj = ObjectFunc.GetObjectObjectList(subItem);

                    if (ObjectFunc.isShape(FindObj))
                        continue;

                    // A kind is added only once, so a kind used on many screens appears as one
                    // entry.
                    if (ObjectDatas.Exists(Check => Check == FindObj) == false)
                        ObjectDatas.Add(FindObj);
                }
            }

            List<NameValue> ObjNames = new List<NameValue>();
            // The first entry has value 0. That is the same object filter the ALL search passes to
            // FindObjectData.
            ObjNames.Add(new NameValue(Module.GetAppResource("__SYS_1982"), 0));

            foreach (var Item in ObjectDatas)
                ObjNames.Add(new NameValue(ObjectFunc.GetObjectName(Item), Item.ToInteger()));

            this.txtexObject.ListData = ObjNames;
            // Selects the first entry, so each rebuild resets the object filter to 0.
            this.txtexObject.Text = "0";
        }

        /// <summary>
        /// 접속 Device 목록 갱신
        /// </summary>
        private void RefreshConnectDevice()
        {
            // CurrentData is captured by the channel handler below, so device lists come from the
            // project that was selected when this method last ran.
            ProjectData CurrentData = main.ALLPROJECT[ProjectIndex];

            List<NameValue> ConnectDeviceList = new List<NameValue>();
            // The -2 value marks the catch-all channel. AddressCheckEnable, CheckDeviceType and
            // btnSearch_Click all test for it.
            ConnectDeviceList.Add(new NameValue(Module.GetAppResource("__SYS_1982"), -2));
            // The channel entries come from CreateChannelList, limited to the same five code areas
            // that the device lists use.
            ConnectDeviceList.AddRange(LibrarySolution.AddressFunc.CreateChannelList(CustomAuthMods.ThisObject, CurrentData,
                new List<DeviceCodeArea> { DeviceCodeArea.External, DeviceCodeArea.Internal, DeviceCodeArea.Variable, DeviceCodeArea.Label, DeviceCodeArea.Recipe }));
            this.txtexConnect.ListData = ConnectDeviceList;
            // Assigned with =, so a later project change replaces this handler and its captured
            // project instead of adding a second one.
            this.txtexConnect.EventTextChanged = (ex) =>
            {
                // Text holds the selected entry's value, which ToInteger turns back into the
                // channel number.
                ChannelIndex = ex.Text.ToInteger();
                AddressCheckEnable();

                // DeviceList is rebuilt on every channel change and kept in a field, because the
                // search looks entries up in it by value.
                DeviceList = new List<NameValue>();
                DeviceList.Add(new NameValue(Module.GetAppResource("__SYS_1982"), -2));

                List<DeviceCodeArea> Type = new List<DeviceCodeArea>() { DeviceCodeArea.External, 
                    DeviceCodeArea.Internal, DeviceCodeArea.Variable, DeviceCodeArea.Label, DeviceCodeArea.Recipe };

                // The catch-all channel lists the machine's devices (tagged -1) followed by every
                // target device's devices (tagged 0, 1, ...). For example, with two target devices
                // the tags run -1, 0, 1.
                if (ChannelIndex == -2)
                {
                    DeviceList.AddRange(CreateDeviceNames(-1, CustomAuthMods.ThisObject, CurrentData.TargetMachine.AddressSetting, Type));

                    for (int i = 0; i < CurrentData.TargetDevices.Count; i++)
                    {
                        DeviceSetting Device = CurrentData.TargetDevices[i];
                        DeviceList.AddRange(CreateDeviceNames(i, CustomAuthMods.ThisObject, Device.AddressSetting, Type));
                    }
                }
                else if (ChannelIndex == -1)
                {
                    // Channel -1 lists only the machine's devices.
                    DeviceList.AddRange(CreateDeviceNames(-1, CustomAuthMods.ThisObject, CurrentData.TargetMachine.AddressSetting, Type));
                }
                else
                {
                    // Any other channel lists the devices of every target device, each tagged with
                    // its position. The channel filter in btnSearch_Click later narrows the
                    // results.
                    for (int i = 0; i < CurrentData.TargetDevices.Count; i++)
                    {
                        DeviceSetting Device = CurrentData.TargetDevices[i];
                        DeviceList.AddRange(CreateDeviceNames(i, CustomAuthMods.ThisObject, Device.AddressSetting, Type));
                    }
                }

                this.txtexDeviceName.ListData = DeviceList;
                // Changing the device shows or hides the address box.
                this.txtexDeviceName.EventTextChanged = (exx) => {
                    AddressCheckEnable();
                };
                // Every channel change resets the device back to the catch-all -2 entry.
                this.txtexDeviceName.Text = "-2";
            };
            // The handler is attached before Text is set, so the initial catch-all channel goes
            // through the same code as a user choice.
            this.txtexConnect.Text = "-2";
        }

        /// <summary>
        /// Shows the address box only when a concrete device is selected. With the catch-all device
        /// -2 it is hidden, and the channel value gives the same outcome in both branches.
        /// </summary>
        private void AddressCheckEnable()
        {
            if (ChannelIndex == -2)
            {
                if (this.txtexDeviceName.Text == "-2")
                {
                    this.txtexAddr.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.txtexAddr.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (this.txtexDeviceName.Text == "-2")
                {
                    this.txtexAddr.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.txtexAddr.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// 찾기 타입값 체크
        /// </summary>
        /// <returns></returns>
        private DeviceFindTypes CheckDeviceType()
        {
            // Outcomes: catch-all channel with catch-all device gives ForceFind. A concrete device
            // with an empty address gives DevCode, and a concrete device with an address gives
            // Device. A specific channel with the catch-all device gives DevCode.
            var CheckDeviceCodeNum = DeviceFindTypes.ForceFind;

            if (ChannelIndex == -2)
            {
                if (this.txtexDeviceName.Text == "-2")
                {
                    CheckDeviceCodeNum = DeviceFindTypes.ForceFind;
                }
                else
                {
                    if (txtexAddr.Text.IsNullOrEmpty())
                    {
                        CheckDeviceCodeNum = DeviceFindTypes.DevCode;
                    }
                    else
                    {
                        CheckDeviceCodeNum = DeviceFindTypes.Device;
                    }
                }
            }
            else
            {
                if (this.txtexDeviceName.Text == "-2")
                {
                    CheckDeviceCodeNum = DeviceFindTypes.DevCode;
                }
                else
                {
                    if (txtexAddr.Text.IsNullOrEmpty())
                    {
                        CheckDeviceCodeNum = DeviceFindTypes.DevCode;
                    }
                    else
                    {
                        CheckDeviceCodeNum = DeviceFindTypes.Device;
                    }
                }
            }

            return CheckDeviceCodeNum;
        }

        /// <summary>
        /// Builds selector entries for one address-setting list, skipping items without bUseEdit.
        /// Each entry's value is the devCode, and the INDEX tag stores Index so the search can find
        /// which list holds the code.
        /// </summary>
        private List<NameValue> CreateDeviceNames(int Index, CustomAuthMods CustomAuthMode, List<PLCDeviceInfo> data, List<DeviceCodeArea> Type)
        {
            List<NameValue> datas = new List<NameValue>();

            foreach (var Item in data)
            {
                if (Item.bUseEdit == true)
                {
                    // With no area filter, the entry name is the bare devName.
                    if (Type == null)
                    {
                        var nv = new NameValue(Item.devName, Item.devCode);
                        nv.SetTag("INDEX", Index);
                        datas.Add(nv);
                    }
                    else
                    {
                        // With a filter, an item is listed only if its code's area is in Type. The
                        // area's declared name is appended after " - ", and break stops at the
                        // first match, so each item is added at most once.
                        foreach (var sItem in Type)
                        {
                            if (GetDevCodeArea(Item.devCode, CustomAuthMode) == sItem)
                            {
                                var nv = new NameValue(Item.devName + " - " + sItem.ToDeclaredName(), Item.devCode);
                                nv.SetTag("INDEX", Index);
                                datas.Add(nv);
                                break;
                            }
                        }
                    }
                }
            }

            return datas;
        }

        /// <summary>
        /// UIControl Init
        /// </summary>
        private void UIControlInit()
        {
            // Project values are list positions 0..Count-1, which ProjectIndex uses directly.
            List<NameValue> PjtNames = new List<NameValue>();

            for (int i = 0; i < main.ALLPROJECT.Count; i++)
                PjtNames.Add(new NameValue(main.ALLPROJECT[i].CommonSetting.Information.ProjectName, i));

            this.txtexProject.ListData = PjtNames;
            // A project change refreshes both the object list and the channel/device lists, since
            // both depend on that project's screens and devices.
            this.txtexProject.EventTextChanged = (ex) =>
            {
                ProjectIndex = ex.Text.ToInteger();
                RefreshObjectList();
                RefreshConnectDevice();
            };
            this.txtexProject.Text = "0";

            // Each value is the enum member cast to int, and the handler casts Text back, so these
            // values and the enum always agree.
            List<NameValue> SearchTypes = new List<NameValue>()
            {
                new NameValue(Module.GetAppResource("__SYS_1982"), (int)ClientSolution.FrmDeviceView.SearchTypes.ALL),
                new NameValue(Module.GetAppResource("__SYS_0381"), (int)ClientSolution.FrmDeviceView.SearchTypes.OBJECT),
                new NameValue(Module.GetAppResource("__SYS_0384"), (int)ClientSolution.FrmDeviceView.SearchTypes.COMMOM)
            };
            this.txtexSearchType.ListData = SearchTypes;
            this.txtexSearchType.EventTextChanged = (ex) =>
            {
                this.SearchType = (ClientSolution.FrmDeviceView.SearchTypes)ex.Text.ToInteger();

                // ALL collapses all three filters. OBJECT shows the screen range and object kind,
                // and COMMOM shows only the category. In ALL, ScreenRange is still applied to the
                // object part of the search even though its selector is collapsed.
                switch (this.SearchType)
                {
                    case ClientSolution.FrmDeviceView.SearchTypes.ALL:
                        this.txtexScreen.Visibility = Visibility.Collapsed;
                        this.txtexObject.Visibility = Visibility.Collapsed;
                        this.txtexCommom.Visibility = Visibility.Collapsed;
                        break;
                    case ClientSolution.FrmDeviceView.SearchTypes.OBJECT:
                        this.txtexScreen.Visibility = Visibility.Visible;
                        this.txtexObject.Visibility = Visibility.Visible;
                        this.txtexCommom.Visibility = Visibility.Collapsed;
                        break;
                    case ClientSolution.FrmDeviceView.SearchTypes.COMMOM:
                        this.txtexScreen.Visibility = Visibility.Collapsed;
                        this.txtexObject.Visibility = Visibility.Collapsed;
                        this.txtexCommom.Visibility = Visibility.Visible;
                        break;
                }
            };
            // The initial selection is taken from the field's default, so the field and the
            // control start out in agreement.
            this.txtexSearchType.Text = ((int)this.SearchType).ToString();

            List<NameValue> ScreenRanges = new List<NameValue>()
            {
                new NameValue(Module.GetAppResource("__SYS_1982"), (int)ClientSolution.FrmDeviceView.ScreenRanges.ALL),
                new NameValue(Module.GetAppResource("__SYS_2254"), (int)ClientSolution.FrmDeviceView.ScreenRanges.BASE),
                new NameValue(Module.GetAppResource("__SYS_1468"), (int)ClientSolution.FrmDeviceView.ScreenRanges.WINDOWS),
                new NameValue(Module.GetAppResource("__SYS_0606"), (int)ClientSolution.FrmDeviceView.ScreenRanges.KEY),
                new NameValue(Module.GetAppResource("__SYS_2255"), (int)ClientSolution.FrmDeviceView.ScreenRanges.OVERLAB)
            };
            this.txtexScreen.ListData = ScreenRanges;
            // A new range rebuilds the object list, so only kinds found on those screens are
            // offered, and the object filter returns to 0.
            this.txtexScreen.EventTextChanged = (ex) => {
                ScreenRange = (ClientSolution.FrmDeviceView.ScreenRanges)ex.Text.ToInteger();

                RefreshObjectList();
            };
            this.txtexScreen.Text = ((int)ScreenRange).ToString();

            // Category values are the CommomTypes members cast to int. btnSearch_Click switches on
            // them after the handler casts them back.
            List<NameValue> CommomTypes = new List<NameValue>()
            {
                new NameValue(Module.GetAppResource("__SYS_1982"), (int)ClientSolution.CommomTypes.ALL),
                new NameValue(Module.GetAppResource("__SYS_0670"), (int)ClientSolution.CommomTypes.ProjectSetting),
                new NameValue(Module.GetAppResource("__SYS_0371"), (int)ClientSolution.CommomTypes.LinkDeivce),
                new NameValue(Module.GetAppResource("__SYS_0372"), (int)ClientSolution.CommomTypes.FlowAlarm),
                new NameValue(Module.GetAppResource("__SYS_0373"), (int)ClientSolution.CommomTypes.HistoryAlarm),
                new NameValue(Module.GetAppResource("__SYS_0374"), (int)ClientSolution.CommomTypes.Scheduler),
                new NameValue(Module.GetAppResource("__SYS_0375"), (int)ClientSolution.CommomTypes.Recipe),
                new NameValue(Module.GetAppResource("__SYS_0376"), (int)ClientSolution.CommomTypes.Logging),
                new NameValue(Module.GetAppResource("__SYS_1035"), (int)ClientSolution.CommomTypes.SystemLogging)
            };
            this.txtexCommom.ListData = CommomTypes;
            this.txtexCommom.EventTextChanged = (ex) => {
                // Only the field changes. Nothing else depends on the category until the next
                // search.
                CommomType = (ClientSolution.CommomTypes)ex.Text.ToInteger();
            };
            this.txtexCommom.Text = ((int)CommomType).ToString();

            // Sort-key entries. The handler stores the chosen key, and it is only applied at the
            // next search.
            List<NameValue> OrderTypes = new List<NameValue>()
            {
                new NameValue(Module.GetAppResource("__SYS_2256"), (int)ClientSolution.FrmDeviceView.OrderTypes.ScreenNumber),
                new NameValue(Module.GetAppResource("__SYS_2257"), (int)ClientSolution.FrmDeviceView.OrderTypes.ScreenName),
                new NameValue(Module.GetAppResource("__SYS_1419"), (int)ClientSolution.FrmDeviceView.OrderTypes.ObjectID),
                new NameValue(Module.GetAppResource("__SYS_2258"), (int)ClientSolution.FrmDeviceView.OrderTypes.ObjectName),
                new NameValue(Module.GetAppResource("__SYS_0723"), (int)ClientSolution.FrmDeviceView.OrderTypes.Device)
            };
            this.txtexOrderType.ListData = OrderTypes;
            this.txtexOrderType.EventTextChanged = (ex) => {
                OrderType = (ClientSolution.FrmDeviceView.OrderTypes)ex.Text.ToInteger();
            };
            this.txtexOrderType.Text = ((int)OrderType).ToString();


            // Value 0 sorts ascending and 1 descending. btnSearch_Click tests Order == 0, so only
            // 0 gives ascending order.
            List<NameValue> OrderTypes2 = new List<NameValue>()
            {
                new NameValue("ASC", 0),
                new NameValue("DSC", 1)
            };
            this.txtexOrder.ListData = OrderTypes2;
            this.txtexOrder.EventTextChanged = (ex) => {
                Order = ex.Text.ToInteger();
            };
            this.txtexOrder.Text = "0";
        }

        /// <summary>
        /// 찾기
        /// </summary>
        private void btnSearch_Click(object sender, MouseButtonEventArgs e)
        {
            // Starts from an empty buffer so hits from a previous search are not mixed in.
            if (Datainfos.Count != 0)
                Datainfos.Clear();
            if (dgResult.ItemsSource != null)
                dgResult.ItemsSource = null;

            // All lookups below use the project picked in txtexProject.
            ProjectData CurrentData = main.ALLPROJECT[ProjectIndex];
            var CheckDeviceCodeNum = CheckDeviceType();

            // The find type used below is set here from the selectors. It is ForceFind only when
            // both channel and device are the catch-all -2, and DevCode otherwise, with any
            // address text applied later as a name filter.
            if (ChannelIndex == -2 && this.txtexDeviceName.Text == "-2")
            {
                CheckDeviceCodeNum = DeviceFindTypes.ForceFind;
            }
            else
            {
                CheckDeviceCodeNum = DeviceFindTypes.DevCode;
            }
            // DevCodeS holds the device codes to match and RealAddr a parsed address. For
            // ForceFind both keep their empty or default values.
            List<byte> DevCodeS = new List<byte>();
            AddressData RealAddr = new AddressData();

            switch (CheckDeviceCodeNum)
            {
                case DeviceFindTypes.DevCode:

                    // Catch-all channel with a concrete device: the entry's INDEX tag tells which
                    // address-setting list holds the code.
                    if (ChannelIndex == -2)
                    {
                        byte Devcode = 0;
                        // This local hides the ChannelIndex field inside this block. The field
                        // keeps -2, so the channel filter after the search leaves the results
                        // unfiltered.
                        int ChannelIndex = 0;
                        string ChannelName = "";

                        // Matches on value text only. A code shared by several lists resolves to
                        // the first entry in DeviceList, and the machine's entries come before any
                        // target device's.
                        foreach (NameValue obj in DeviceList)
                        {
                            if (obj.Value == txtexDeviceName.Text)
                            {
                                Devcode = (byte)obj.Value.ToInteger();
                                ChannelName = obj.Name;
                                ChannelIndex = obj.GetTag("INDEX").ToInteger();
                                break;
                            }
                        }

                        PLCDeviceInfo findItem = null;

                        // INDEX -1 means the machine's own settings, and any other value is a
                        // TargetDevices position.
                        if (ChannelIndex == -1)
                        {
                            foreach (var obj in CurrentData.TargetMachine.AddressSetting)
                            {
                                if (obj.devCode == Devcode)
                                {
                                    findItem = obj;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (var obj in CurrentData.TargetDevices[ChannelIndex].AddressSetting)
                            {
                                if (obj.devCode == Devcode)
                                {
                                    findItem = obj;
                                    break;
                                }
                            }
                        }

                        // Only the single selected code is searched.
                        DevCodeS.Add(findItem.devCode);
                    }
                    else
                    {
                        // A specific channel with the catch-all device searches every code in that
                        // channel's address settings, whether or not bUseEdit is set.
                        if(this.txtexDeviceName.Text == "-2")
                        {
                            if (ChannelIndex == -1)
                            {
                                foreach (var Item in CurrentData.TargetMachine.AddressSetting)
                                    DevCodeS.Add(Item.devCode);
                            }
                            else
                            {
                                // Channel value n reads TargetDevices[n - 1]; for example, channel
                                // 1 collects the codes of the first target device.
                                foreach (var Item in CurrentData.TargetDevices[ChannelIndex - 1].AddressSetting)
                                    DevCodeS.Add(Item.devCode);
                            }
                        }
                        else
                        {
                            // A concrete device contributes only its own code, parsed from the
                            // selector's value.
                            DevCodeS.Add((byte)this.txtexDeviceName.Text.ToInteger());
                        }
                    }

                    break;
                // ForceFind adds no codes, so the finders get an empty code list and a default
                // address.
                case DeviceFindTypes.ForceFind:

                    break;
                case DeviceFindTypes.Device:

                    byte Devcode2 = 0;
                    int ChannelIndex2 = 0;
                    string ChannelName2 = "";

                    foreach (NameValue obj in DeviceList)
                    {
                        if (obj.Value == txtexDeviceName.Text)
                        {
                            Devcode2 = (byte)obj.Value.ToInteger();
                            ChannelName2 = obj.Name;
                            ChannelIndex2 = obj.GetTag("INDEX").ToInteger();
                            break;
                        }
                    }

                    PLCDeviceInfo findItem2 = null;

                    if (ChannelIndex2 == -1)
                    {
                        foreach (var obj in CurrentData.TargetMachine.AddressSetting)
                        {
                            if (obj.devCode == Devcode2)
                            {
                                findItem2 = obj;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (var obj in CurrentData.TargetDevices[ChannelIndex2].AddressSetting)
                        {
                            if (obj.devCode == Devcode2)
                            {
                                findItem2 = obj;
                                break;
                            }
                        }
                    }

                    if (ChannelIndex2 == -1)
                        ChannelIndex2 = 0;

                    if (AddressFunc.GetStringAddress(CurrentData, 
                        ChannelIndex2.ToString() + ":-1:" + ChannelName2 + this.txtexAddr.Text, AddressRange.PACN, ref RealAddr) == false)
                    {
                        // A failed parse ends the search before the cursor is changed, leaving the
                        // grid unbound.
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_2259"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    break;
            }

            // Busy cursor while the finders run on the UI thread. It is set back to the arrow
            // after binding.
            this.Cursor = System.Windows.Input.Cursors.AppStarting;

            switch (this.SearchType)
            {
                // ALL runs the eight common categories first, then the objects on the ScreenRange
                // screens with object filter 0.
                case ClientSolution.FrmDeviceView.SearchTypes.ALL:

                    List<CommomTypes> CommTypes = new List<CommomTypes>()
                    {
                        CommomTypes.ProjectSetting, CommomTypes.LinkDeivce, CommomTypes.FlowAlarm, CommomTypes.HistoryAlarm,
                        CommomTypes.Scheduler, CommomTypes.Recipe, CommomTypes.Logging, CommomTypes.SystemLogging
                    };

                    foreach (var Item in CommTypes)
                    {
                        FindAddressFunc.FindCommomData(CurrentData, Item, CheckDeviceCodeNum, ref Datainfos, DevCodeS, RealAddr);
                    }

                    List<ScreenData> AllScreenData = null;

                    switch (ScreenRange)
                    {
                        case ClientSolution.FrmDeviceView.ScreenRanges.ALL:
                            AllScreenData = CurrentData.AllScreens;
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.BASE:
                            AllScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Base);
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.WINDOWS:
                            AllScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Window);
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.KEY:
                            AllScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Keywindow);
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.OVERLAB:
                            AllScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Overlab);
                            break;
                    }

                    // Object filter 0 is the value of the first object-selector entry.
                    FindAddressFunc.FindObjectData(new FindDataInfo(CurrentData, CheckDeviceCodeNum, DevCodeS, RealAddr), AllScreenData, ref Datainfos, 0);

                    break;
                case ClientSolution.FrmDeviceView.SearchTypes.OBJECT:

                    List<ScreenData> obj_ScreenData = null;

                    switch (ScreenRange)
                    {
                        case ClientSolution.FrmDeviceView.ScreenRanges.ALL:
                            obj_ScreenData = CurrentData.AllScreens;
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.BASE:
                            obj_ScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Base);
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.WINDOWS:
                            obj_ScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Window);
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.KEY:
                            obj_ScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Keywindow);
                            break;
                        case ClientSolution.FrmDeviceView.ScreenRanges.OVERLAB:
                            obj_ScreenData = ScreenFunc.ScreenTypeGetData(CurrentData, ScreenType.Overlab);
                            break;
                    }

                    // The selected object-kind value from txtexObject narrows the object search.
                    FindAddressFunc.FindObjectData(new FindDataInfo(CurrentData, CheckDeviceCodeNum, DevCodeS, RealAddr),
                        obj_ScreenData, ref Datainfos, this.txtexObject.Text.ToInteger());
                    break;
                case ClientSolution.FrmDeviceView.SearchTypes.COMMOM:

                    // Category ALL runs the same eight finders as the ALL search, and a single
                    // category runs only its own finder.
                    switch (CommomType)
                    {
                        case CommomTypes.ALL:
                            List<CommomTypes> CommTypes2 = new List<CommomTypes>()
                            {
                                CommomTypes.ProjectSetting, CommomTypes.LinkDeivce, CommomTypes.FlowAlarm, CommomTypes.HistoryAlarm,
                                CommomTypes.Scheduler, CommomTypes.Recipe, CommomTypes.Logging, CommomTypes.SystemLogging
                            };

                            foreach (var Item in CommTypes2)
                            {
                                FindAddressFunc.FindCommomData(CurrentData, Item, CheckDeviceCodeNum, ref Datainfos, DevCodeS, RealAddr);
                            }
                            break;
                        case CommomTypes.ProjectSetting:
                        case CommomTypes.LinkDeivce:
                        case CommomTypes.FlowAlarm:
                        case CommomTypes.HistoryAlarm:
                        case CommomTypes.Scheduler:
                        case CommomTypes.Recipe:
                        case CommomTypes.Logging:
                        case CommomTypes.SystemLogging:

                            FindAddressFunc.FindCommomData(CurrentData, CommomType, CheckDeviceCodeNum, ref Datainfos, DevCodeS, RealAddr);

                            break;
                    }
                    break;
            }

            // Channel filter: -2 keeps everything, -1 keeps results on ChannelNo 0, and other
            // values keep results whose ChannelNo equals the channel value. The lambda reads the
            // field, not the block local above.
            if (ChannelIndex != -2)
            {
                if(ChannelIndex == -1)
                    Datainfos = Datainfos.FindAll(i => i.AddressData.Device.ChannelNo == 0).ToList();
                else
                    Datainfos = Datainfos.FindAll(i => i.AddressData.Device.ChannelNo == ChannelIndex).ToList();
            }

            // In a DevCode search, non-empty address text keeps only results whose AddressName
            // contains it as a substring, so "100" keeps both "D100" and "D1000".
            if (CheckDeviceCodeNum == DeviceFindTypes.DevCode && !txtexAddr.Text.IsNullOrEmpty())
            {
                Datainfos = Datainfos.FindAll(i => i.AddressName.Contains(this.txtexAddr.Text)).ToList();
            }

            // New list for the sorted results. The grid is bound to it rather than to Datainfos.
            List<AddressDatainfo> OrderItems = new List<AddressDatainfo>();

            switch (OrderType)
            {
                // Sorts object results by screen number, screen name, object name, channel,
                // station and code. Common results are appended afterwards in their found order,
                // so DSC reverses only the object part.
                case ClientSolution.FrmDeviceView.OrderTypes.ScreenNumber:

                    var Commom = Datainfos.FindAll(Check => Check.FindType == FindTypes.Commom);
                    var Object = Datainfos.FindAll(Check => Check.FindType == FindTypes.Object);

                    if (Order == 0)
                    {
                        foreach (var item in Object.OrderBy(Check => Check.ScreenNumber)
                            .ThenBy(Check => Check.ScreenName)
                            .ThenBy(Check => Check.ObjectName)
                            .ThenBy(Check => Check.AddressData.Device.ChannelNo)
                            .ThenBy(Check => Check.AddressData.Device.StationNo)
                            .ThenBy(Check => Check.AddressData.Device.DevCode))
                            OrderItems.Add(item);
                    }
                    else
                    {
                        foreach (var item in Object.OrderByDescending(Check => Check.ScreenNumber)
                            .ThenByDescending(Check => Check.ScreenName)
                            .ThenByDescending(Check => Check.ObjectName)
                            .ThenByDescending(Check => Check.AddressData.Device.ChannelNo)
                            .ThenByDescending(Check => Check.AddressData.Device.StationNo)
                            .ThenByDescending(Check => Check.AddressData.Device.DevCode))
                            OrderItems.Add(item);
                    }

                    OrderItems.AddRange(Commom);
                    break;
                // Sorts all results together, common ones included, by screen name, object name,
                // channel, station and code.
                case ClientSolution.FrmDeviceView.OrderTypes.ScreenName:

                    if (Order == 0)
                    {
                        foreach (var item in Datainfos.OrderBy(Check => Check.ScreenName)
                            .ThenBy(Check => Check.ObjectName)
                            .ThenBy(Check => Check.AddressData.Device.ChannelNo)
                            .ThenBy(Check => Check.AddressData.Device.StationNo)
                            .ThenBy(Check => Check.AddressData.Device.DevCode))
                            OrderItems.Add(item);
                    }
                    else
                    {
                        foreach (var item in Datainfos.OrderByDescending(Check => Check.ScreenName)
                            .ThenByDescending(Check => Check.ObjectName)
                            .ThenByDescending(Check => Check.AddressData.Device.ChannelNo)
                            .ThenByDescending(Check => Check.AddressData.Device.StationNo)
                            .ThenByDescending(Check => Check.AddressData.Device.DevCode))
                            OrderItems.Add(item);
                    }

                    break;
                // Object results are sorted by ObjectId alone, and common results follow unsorted.
                case ClientSolution.FrmDeviceView.OrderTypes.ObjectID:

                    var Commom2 = Datainfos.FindAll(Check => Check.FindType == FindTypes.Commom);
                    var Object2 = Datainfos.FindAll(Check => Check.FindType == FindTypes.Object);

                    if (Order == 0)
                    {
                        foreach (var item in Object2.OrderBy(Check => Check.ObjectId))
                            OrderItems.Add(item);
                    }
                    else
                    {
                        foreach (var item in Object2.OrderByDescending(Check => Check.ObjectId))
                            OrderItems.Add(item);
                    }

                    OrderItems.AddRange(Commom2);
                    break;
                // Object results are sorted by name and then by screen number, and common results
                // follow unsorted.
                case ClientSolution.FrmDeviceView.OrderTypes.ObjectName:

                    var Commom3 = Datainfos.FindAll(Check => Check.FindType == FindTypes.Commom);
                    var Object3 = Datainfos.FindAll(Check => Check.FindType == FindTypes.Object);

                    if (Order == 0)
                    {
                        foreach (var item in Object3.OrderBy(Check => Check.ObjectName).ThenBy(Check => Check.ScreenNumber))
                            OrderItems.Add(item);
                    }
                    else
                    {
                        foreach (var item in Object3.OrderByDescending(Check => Check.ObjectName).ThenByDescending(Check => Check.ScreenNumber))
                            OrderItems.Add(item);
                    }

                    OrderItems.AddRange(Commom3);
                    break;
                // Sorts all results by channel, station and device code, ignoring screens and
                // objects.
                case ClientSolution.FrmDeviceView.OrderTypes.Device:

                    if (Order == 0)
                    {
                        foreach (var item in Datainfos.OrderBy(Check => Check.AddressData.Device.ChannelNo)
                            .ThenBy(Check => Check.AddressData.Device.StationNo)
                            .ThenBy(Check => Check.AddressData.Device.DevCode))
                        {
                            OrderItems.Add(item);
                        }
                    }
                    else
                    {
                        foreach (var item in Datainfos.OrderByDescending(Check => Check.AddressData.Device.ChannelNo)
                            .ThenByDescending(Check => Check.AddressData.Device.StationNo)
                            .ThenByDescending(Check => Check.AddressData.Device.DevCode))
                        {
                            OrderItems.Add(item);
                        }
                    }

                    break;
            }

            // Numbers run from 1 in display order and are written onto the result objects. Three
            // results get 1, 2 and 3, which both the grid's and the export's first column show.
            int No = 1;

            foreach (var Item in OrderItems)
            {
                Item.Number = No;
                No++;
            }

            // btnExport_Click later reads this list back as List<AddressDatainfo>, so it exports
            // the last search in its displayed order.
            dgResult.ItemsSource = OrderItems;
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// 내보내기
        /// </summary>
        private void btnExport_Click(object sender, MouseButtonEventArgs e)
        {
            // Export needs a bound search result. It shows a message and stops otherwise.
            if (dgResult.ItemsSource == null) // 검색 결과가 존재 하지 않습니다.
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_2260"), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            Exportitems = new List<AddressDatainfo>();

            // The export list is the grid's own list, holding the same objects the grid shows.
            Exportitems = dgResult.ItemsSource as List<AddressDatainfo>;

            if (Exportitems.Count == 0) // 검색 결과가 존재 하지 않습니다.
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_2260"), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Checks only that an Excel COM class is registered, before any dialog opens.
            Type ExcelApp = Type.GetTypeFromProgID("Excel.Application");

            if (ExcelApp == null) // 엑셀이 설치 되지 않았습니다.
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1208"), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            // The dialog offers only the .xls pattern.
            sfd.Filter = "(*.xls)|*.xls";

            if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            FIlePath = sfd.FileName;
            var normalname = FIlePath;
            // Both the chosen name and its .xlsx form are tested, so a file open under either name
            // stops the export before Excel starts.
            var extendedname = FIlePath.ReplaceEx(".xls", ".xlsx");

            if (CheckFileInUsed(normalname)) // 파일이 사용중입니다.
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_2014"),
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (CheckFileInUsed(extendedname)) // 파일이 사용중입니다.
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_2014"),
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Exportitems.Count is passed to the progress window, matching the per-row Value
            // updates of 1..Count made by the worker.
            ProgressBar = new ProgressBar_Single(Module.GetAppResource("__SYS_1603"), false, true, 0, Exportitems.Count, 0, false);
            ProgressBar.SimepleSetting(Brushes.Gray, Brushes.Black, new Thickness(1), Brushes.White);
            // The export starts only when the progress window has rendered, so the window is
            // visible before the worker begins.
            ProgressBar.ContentRendered += ProgressBar_ContentRendered;
        }

        private void ProgressBar_ContentRendered(object sender, EventArgs e)
        {
            // Work runs on a BackgroundWorker. Its completion handler runs on the thread that
            // started it, here the UI thread.
            System.ComponentModel.BackgroundWorker BW = new BackgroundWorker();
            BW.RunWorkerCompleted += Thread_RunWorkerCompleted;
            BW.DoWork += Thread_DoWork;
            if (BW.IsBusy == false)
                BW.RunWorkerAsync();
        }

        private void Thread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts Excel through COM from a fixed class id and casts it to the interop
            // Application type.
            Microsoft.Office.Interop.Excel.Application oXL = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));

            WorkbookManager Workbook = new WorkbookManager(oXL);

            int i = 1;

            // The same resource text is both the progress caption and the sheet title passed to
            // WorksheetManager.
            string TextHeader = Module.GetAppResource("__SYS_2261");

            ProgressBar.Text = TextHeader;

            Microsoft.Office.Interop.Excel.Worksheet CreatdSheet = Workbook.CreateWorksheet();
            WorksheetManager CurrentSheet = new WorksheetManager(CreatdSheet, TextHeader);

            int StartLineNumber = 0;

            // The header goes in row 2, and StartLineNumber advances once per item, so the first
            // item lands in row 3.
            StartLineNumber += 2;
            var Number = "A" + StartLineNumber.ToString();

            CurrentSheet.InsertText(Number, Module.GetAppResource("__SYS_1734"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("B" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_0941"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("C" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_2262"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("D" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_0565"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("E" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_1693"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("F" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_1722"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("G" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_2263"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("H" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_1783"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.InsertText("I" + StartLineNumber.ToString(), Module.GetAppResource("__SYS_0032"), WorksheetManager.NORMAL, System.Drawing.Color.Black);
            CurrentSheet.SetAlign("A" + StartLineNumber.ToString(), "I" + StartLineNumber.ToString(), WorksheetManager.CENTER);
            CurrentSheet.SetBackgroundColor("A" + StartLineNumber.ToString(), "I" + StartLineNumber.ToString(), System.Drawing.Color.FromArgb(0, 112, 192));

            foreach (var Item in Exportitems)
            {
                // Value runs from 1 to Count, one step per written row.
                ProgressBar.Value = i;
                i++;

                StartLineNumber++;

                // Each row copies the same nine fields the grid shows, using InsertTextFast with
                // no per-cell styling.
                CurrentSheet.InsertTextFast("A" + StartLineNumber.ToString(), Item.Number.ToString());
                CurrentSheet.InsertTextFast("B" + StartLineNumber.ToString(), Item.ScreenNumber.ToString());
                CurrentSheet.InsertTextFast("C" + StartLineNumber.ToString(), Item.ScreenName);
                CurrentSheet.InsertTextFast("D" + StartLineNumber.ToString(), Item.ObjectId.ToString());
                CurrentSheet.InsertTextFast("E" + StartLineNumber.ToString(), Item.ObjectName);
                CurrentSheet.InsertTextFast("F" + StartLineNumber.ToString(), Item.AddressName);
                CurrentSheet.InsertTextFast("G" + StartLineNumber.ToString(), Item.TagName);
                CurrentSheet.InsertTextFast("H" + StartLineNumber.ToString(), Item.Location);
                CurrentSheet.InsertTextFast("I" + StartLineNumber.ToString(), Item.Desc);
                CurrentSheet.SetAlign("A" + StartLineNumber.ToString(), "I" + StartLineNumber.ToString(), WorksheetManager.CENTER);
            }

            CurrentSheet.SetTableBorder(Number, "I" + StartLineNumber.ToString());
            CurrentSheet.AutoFit();
            // SaveFile returns the path actually written, which the completion handler opens.
            tempRealFilePath = Workbook.SaveFile(FIlePath);

            // Releases the COM reference to the Excel application held by this thread.
            Marshal.ReleaseComObject(oXL);
        }

        private void Thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress window is closed first, whether the work succeeded or threw.
            ProgressBar.Exit();
            // An exception thrown in Thread_DoWork arrives here as e.Error. Its message is shown
            // and no file is opened.
            if (e.Error != null)
            {
                MessageBoxEx.Show(e.Error.Message, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Passes the written path to Process.RunFile.
            Process.RunFile(tempRealFilePath, false);
        }

        /// <summary>
        /// Reports whether a file exists but cannot be opened exclusively for reading and writing.
        /// If File.FileExist reports it missing, it counts as free.
        /// </summary>
        public bool CheckFileInUsed(string FilePath)
        {
            System.IO.FileStream fstrm = null;
            if (File.FileExist(FilePath, true) == false)
            {
                return false;
            }

            System.IO.FileInfo currFileInfo = new System.IO.FileInfo(FilePath);

            try
            {
                // FileShare.None fails with IOException while any other handle is open. A
                // read-only file, or one without write permission, throws
                // UnauthorizedAccessException, which is also reported as in use.
                fstrm = currFileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (System.IO.IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
            finally
            {
                // The handle is released right away, so the check itself leaves the file unlocked.
                if (fstrm != null)
                {
                    fstrm.Dispose();
                    fstrm.Close();
                    fstrm = null;
                }
            }
            return false;
        }

        private void dgResult_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens unless a result row is selected.
            AddressDatainfo FindData = dgResult.SelectedItem as AddressDatainfo;

            if (FindData == null)
                return;

            // Each result carries tags set by the finders. Their keys are read exactly as written
            // here, so they must match the keys used when the results were built.
            switch (FindData.FindType)
            {
                case FindTypes.Object:

                    ScreenData findScreen = (ScreenData)FindData.GetTag("ScreenData");

                    // The callback passed to Move_ObjectWindows reruns the search. btnSearch_Click
                    // reads neither sender nor e, so nulls are passed.
                    Action<int> CloseAction = (ex) =>
                    {
                        btnSearch_Click(null, null);
                    };

                    main.Move_ObjectWindows(FindData.PData, findScreen, FindData.ObjectId, CloseAction);
                    break;

                case FindTypes.Commom:

                    switch (FindData.CommomType)
                    {
                        case CommomTypes.LinkDeivce:
                            // For link devices, system logging and project settings, the search
                            // reruns right after the Move_ call returns.
                            main.Move_LinkDeviceWindows(FindData.PData, (LinkItem)FindData.GetTag("LinkDeivce"));
                            btnSearch_Click(null, null);
                            break;
                        case CommomTypes.FlowAlarm:

                            // Index -1 opens the flow alarm view without choosing an entry, and
                            // other values open that entry.
                            var FlowIndex = (int)FindData.GetTag("FlowAlram");

                            if (FlowIndex == -1)
                            {
                                main.Move_FlowAlarm(FindData.PData);
                            }
                            else
                            {
                                main.Move_FlowAlarm(FindData.PData, FlowIndex);
                            }

                            break;
                        case CommomTypes.HistoryAlarm:

                            // Only "setting" and "item" are handled, and other values do nothing.
                            // The search is not rerun here.
                            var HistryType = (string)FindData.GetTag("movetype");

                            if (HistryType == "setting")
                            {
                                main.Move_HistoryAlarmCommon(FindData.PData);
                            }
                            else if (HistryType == "item")
                            {
                                HistoryAlarmList his = (HistoryAlarmList)FindData.GetTag("itemtype");
                                int index = FindData.GetTag("index").ToInteger();

                                main.Move_HistoryAlarmList(FindData.PData, his, index);
                            }
                            break;
                        case CommomTypes.Scheduler:

                            // "base" opens the scheduler item itself, and any other value also
                            // passes the SchedulerRun tag. The search reruns only when the Move_
                            // call returns true.
                            var Schedultype = (string)FindData.GetTag("itmetype").ToString();
                            SchedulerItem SItem = (SchedulerItem)FindData.GetTag("Value");

                            if (Schedultype == "base")
                            {
                                if (main.Move_SchedulerWindows(FindData.PData, SItem))
                                    btnSearch_Click(null, null);
                            }
                            else
                            {
                                SchedulerRun SItem2 = (SchedulerRun)FindData.GetTag("item");
                                if (main.Move_SchedulerWindowRun(FindData.PData, SItem, SItem2))
                                {
                                    btnSearch_Click(null, null);
                                }
                            }
                            break;
                        case CommomTypes.Recipe:

                            // "setting" opens the common recipe view, and any other value opens
                            // the tagged recipe item at its index. No rerun follows.
                            var Recipetype = (string)FindData.GetTag("movetype").ToString();
                            if (Recipetype == "setting")
                            {
                                main.Move_RecipeCommon(FindData.PData);
                            }
                            else
                            {
                                RecipeItem RItem = (RecipeItem)FindData.GetTag("item");
                                int index = FindData.GetTag("index").ToInteger();
                                main.Move_RecipeMove(FindData.PData, RItem, index);
                            }
                            break;
                        case CommomTypes.Logging:

                            // The logging editor opens at the tagged tab, and the search reruns
                            // only when the call returns true.
                            LoggingItem LItem = (LoggingItem)FindData.GetTag("item");
                            int TabIndex = FindData.GetTag("TabIndex").ToInteger();

                            if (main.Move_LoggingWindows(FindData.PData, LItem, TabIndex))
                            {
                                btnSearch_Click(null, null);
                            }
                            break;
                        case CommomTypes.SystemLogging:

                            main.Move_SystemLogging(FindData.PData);
                            btnSearch_Click(null, null);
                            break;
                        case CommomTypes.ProjectSetting:

                            // The TabIndex tag picks which project-setting tab opens.
                            int ProjectType = FindData.GetTag("TabIndex").ToInteger();

                            main.Move_ProjectSetting(FindData.PData,ProjectType);
                            btnSearch_Click(null, null);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 컬럼 셋 Init
        /// </summary>
        private void ColumnInit()
        {
            // Nine columns bound by property name to AddressDatainfo, in the same order as export
            // columns A to I, all with a 15-unit header. Location and Desc are left aligned.
            var HeaderHeight = 15d;

            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_1734"), 30, HeaderHeight, "Number", System.Windows.TextAlignment.Center));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_0941"), 75, HeaderHeight, "ScreenNumber", System.Windows.TextAlignment.Center));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_2262"), 80, HeaderHeight, "ScreenName", System.Windows.TextAlignment.Center));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_0565"), 75, HeaderHeight, "ObjectId", System.Windows.TextAlignment.Center));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_1693"), 100, HeaderHeight, "ObjectName", System.Windows.TextAlignment.Center));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_0723"), 100, HeaderHeight, "AddressName", System.Windows.TextAlignment.Center));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_2263"), 100, HeaderHeight, "TagName", System.Windows.TextAlignment.Center));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_1783"), 120, HeaderHeight, "Location", System.Windows.TextAlignment.Left));
            this.dgResult.Columns.Add(CreateHeader(Module.GetAppResource("__SYS_0032"), 100, HeaderHeight, "Desc", System.Windows.TextAlignment.Left));

            // Double-click is wired here rather than in markup. It opens the editor for the
            // selected result.
            this.dgResult.MouseDoubleClick += dgResult_MouseDoubleClick;
        }

        /// <summary>
        /// Wraps the DataGridFunc header and text templates in a template column. The alignment
        /// argument goes to the cell template, not to the header.
        /// </summary>
        private DataGridTemplateColumn CreateHeader(string TitleName, double HeaderWidth, double HeaderHeight,
            string BindingName, System.Windows.TextAlignment HedaerAlingment = System.Windows.TextAlignment.Center)
        {
            var column = new DataGridTemplateColumn();
            column.HeaderTemplate = DataGridFunc.CreateHeader(TitleName, HeaderWidth, HeaderHeight);
            column.CellTemplate = DataGridFunc.CreateTextBlock(BindingName, HedaerAlingment);
            return column;
        }

        /// <summary>
        /// 오더 타입
        /// </summary>
        private enum OrderTypes
        {
            ScreenNumber,
            ScreenName,
            ObjectID,
            ObjectName,
            Device
        }

        /// <summary>
        /// 찾기 범위
        /// </summary>
        private enum ScreenRanges
        {
            /// <summary>
            /// ALL uses every screen of the project, and the other members each select one
            /// ScreenType through ScreenFunc.ScreenTypeGetData.
            /// </summary>
            ALL,
            BASE,
            WINDOWS,
            KEY,
            OVERLAB
        }

        /// <summary>
        /// 찾기 타입
        /// </summary>
        private enum SearchTypes
        {
            /// <summary>
            /// ALL runs both the common and the object searches, OBJECT only the object search, and
            /// COMMOM only the common one.
            /// </summary>
            ALL,
            OBJECT,
            COMMOM
        }
    }
}
