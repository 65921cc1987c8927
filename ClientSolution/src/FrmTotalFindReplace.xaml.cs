/*
 * Finds or replaces one PLC device address, or a run of consecutive addresses, across project
 * areas such as screens, alarms, recipes, logging and tags. A check tree built in Load sets one
 * bool flag per area, and both the find path and the replace path read these flags to choose which
 * areas to visit. FindData turns the entered find device and repeat count into either one tag
 * entry or a list of addresses. btnfind_Click passes each entry to the main window's per-area
 * search methods through ALLSearchData. btnreplace_Click passes the set, with each area's address
 * list, to CoreReplaceAddressData and then reloads any open editor for that area. Load must run
 * before the window's Loaded event, because that handler uses the tree and starts a device reload
 * that needs the project data.
 */
using DevExpress.Xpf.Docking;
using GraphicDrawingPannelLibrary;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Wpf.Extension;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// FrmTotalFindReplace.xaml 에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmTotalFindReplace : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Check tree of search areas. It stays null until Load creates it, and
        /// FrmFindReplace_Loaded calls AllCheck on it, so Load must come first.
        /// </summary>
        Treelistview tr;
        /// <summary>
        /// Result of FindData. For a tag find only SearchTagData is filled, and for an address find
        /// only SearchData is. FindDeviceType tells btnfind_Click and CoreReplaceAddressData which
        /// of the two to read.
        /// </summary>
        private class FindReplaceData
        {
            /// <summary>
            /// Defaults to Address; FindData switches it to Tag when the find device uses a tag.
            /// </summary>
            public DeviceType FindDeviceType = DeviceType.Address;
            /// <summary>
            /// Copy of the find address, read only in tag mode.
            /// </summary>
            public AddressData SearchTagData = new AddressData();
            /// <summary>
            /// Holds the start address plus each following address when the repeat count is above
            /// one. It is empty when the count is zero or less, and then find and replace in
            /// address mode do nothing.
            /// </summary>
            public List<AddressData> SearchData = new List<AddressData>();
        }
        private enum DeviceType
        {
            Address,
            Tag
        }

        /// <summary>
        /// Cast during field initialisation, so creating this window throws InvalidCastException if
        /// PROJECTDEFINE.ClientMain is not a MainWindow. Every area search and editor refresh goes
        /// through this reference.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Set only in Load. The device boxes, FindData and isErrorCheck all read it, so it is null
        /// until Load runs.
        /// </summary>
        ProjectData PData;

        /// <summary>
        /// Address objects handed to the find and replace device boxes. rbBit_Checked and
        /// rbWord_Checked replace both with new instances whenever the size choice changes, so a
        /// reference held across a switch no longer matches these fields.
        /// </summary>
        AddressData FindAddr = new AddressData();
        AddressData ReplaceAddr = new AddressData();

        /// <summary>
        /// Each tree item pairs with the bool after it. Its key string must match a branch in the
        /// check callback in Load, or ticking it changes nothing. All flags start true, which
        /// agrees with the AllCheck call made when the window loads.
        /// </summary>
        TreeItem tr1 = new TreeItem("1", sydetro.iasm.Module.GetAppResource("__SYS_1873", "프로젝트속성"), new List<string>());
        bool isprosetting = true;
        TreeItem tr2 = new TreeItem("2", sydetro.iasm.Module.GetAppResource("__SYS_0371", "링크디바이스"), new List<string>());
        bool islink = true;
        TreeItem tr3 = new TreeItem("3", sydetro.iasm.Module.GetAppResource("__SYS_0372", "흐름알람"), new List<string>());
        bool isflowalarm = true;
        TreeItem tr4 = new TreeItem("4", sydetro.iasm.Module.GetAppResource("__SYS_0373", "이력알람"), new List<string>());
        bool ishistoryalarm = true;
        TreeItem tr5 = new TreeItem("5", sydetro.iasm.Module.GetAppResource("__SYS_0374", "스케줄러"), new List<string>());
        bool isScheduler = true;
        TreeItem tr6 = new TreeItem("6", sydetro.iasm.Module.GetAppResource("__SYS_0375", "레시피"), new List<string>());
        bool isRecipe = true;
        TreeItem tr7 = new TreeItem("7", sydetro.iasm.Module.GetAppResource("__SYS_0376", "로깅"), new List<string>());
        bool isLogging = true;
        TreeItem tr8 = new TreeItem("8", sydetro.iasm.Module.GetAppResource("__SYS_0377", "태그"), new List<string>());
        bool isTag = true;
        TreeItem tr10 = new TreeItem("10", sydetro.iasm.Module.GetAppResource("__SYS_1035", "시스템로깅"), new List<string>());
        bool isSystemLogging = true;


        /// <summary>
        /// Screen sub-items use keys "0-1" to "0-4" and sit under a parent keyed "0", which the
        /// callback has no branch for. Their flags filter screens by ScreenType in ALLSearchData
        /// and btnreplace_Click.
        /// </summary>
        TreeItem tr11 = new TreeItem("0-1", sydetro.iasm.Module.GetAppResource("__SYS_1874", "베이스화면"), new List<string>());
        bool isBase = true;
        TreeItem tr12 = new TreeItem("0-2", sydetro.iasm.Module.GetAppResource("__SYS_1875", "윈도우화면"), new List<string>());
        bool isWindows = true;
        TreeItem tr13 = new TreeItem("0-3", sydetro.iasm.Module.GetAppResource("__SYS_1876", "오버랩화면"), new List<string>());
        bool isOverlab = true;
        TreeItem tr14 = new TreeItem("0-4", sydetro.iasm.Module.GetAppResource("__SYS_1877", "키윈도우화면"), new List<string>());
        bool isKey = true;
        /// <summary>
        /// Hooks the radio buttons before Loaded fires, so the IsChecked change made in
        /// FrmFindReplace_Loaded reaches rbBit_Checked.
        /// </summary>
        public FrmTotalFindReplace()
        {
            InitializeComponent();
            rbBit.Checked += rbBit_Checked;
            rbWord.Checked += rbWord_Checked;


            this.Loaded += FrmFindReplace_Loaded;
        }

        private void FrmFindReplace_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting this raises Checked when the button was not already checked. That runs
            // rbBit_Checked, which loads the device boxes with the project data, so PData must
            // already be set.
            rbBit.IsChecked = true;
            // Limits the repeat count box to 1 through 100; FindData uses that value as the number
            // of consecutive addresses.
            txtexContinueDevice.NumberArea = new double[] { 1, 100 };

            // Ticks every area. This throws if Load has not yet built the tree.
            tr.AllCheck();
        }

        /// <summary>
        /// Must be called before the window is shown. It stores the project, builds the area tree
        /// into the br container and sets the repeat count to 1.
        /// </summary>
        public void Load(ProjectData m_PData)
        {
            PData = m_PData;
            txtexContinueDevice.Text = "1";
            // FindData ignores the repeat count for a tag, so the count box is disabled whenever
            // the chosen find device is a tag and enabled again otherwise.
            txtexFindDevice.EventPropertyChanged = new Action<AddressData>((e) =>
            {
                if (e.Device.UseTag)
                {
                    txtexContinueDevice.IsEnabled = false;
                }
                else
                {
                    txtexContinueDevice.IsEnabled = true;
                }
            });

            // A single column, 400 wide, labelled as the search area.
            List<HeaderInfo> headers = new List<HeaderInfo>();
            headers.Add(new HeaderInfo(sydetro.iasm.Module.GetAppResource("__SYS_1878", "검색 영역"), 400, TextAlignment.Left, new Thickness(1)));
            List<TreeItem> trs = new List<TreeItem>();

            List<TreeItem> trsub = new List<TreeItem>();
            trsub.Add(tr11);
            trsub.Add(tr12);
            trsub.Add(tr13);
            trsub.Add(tr14);

            // The order of these additions sets the tree's display order; tr10 is listed before
            // tr8.
            trs.Add(new TreeItem("0", sydetro.iasm.Module.GetAppResource("__SYS_1059", "화면"), new List<string>(), _Children: trsub));
            trs.Add(tr1);
            trs.Add(tr2);
            trs.Add(tr3);
            trs.Add(tr4);
            trs.Add(tr5);
            trs.Add(tr6);
            trs.Add(tr7);
            trs.Add(tr10);
            trs.Add(tr8);
            // The callback receives the toggled item and its new check state and copies that state
            // into the matching flag. Any value other than true clears the flag.
            tr = new Treelistview(headers, trs, null, null, true, (Data, isCheck) =>
            {
                if (Data.Key == "1")
                {
                    if (isCheck == true)
                        isprosetting = true;
                    else
                        isprosetting = false;
                }
                else if (Data.Key == "2")
                {
                    if (isCheck == true)
                        islink = true;
                    else
                        islink = false;

                }
                else if (Data.Key == "3")
                {
                    if (isCheck == true)
                        isflowalarm = true;
                    else
                        isflowalarm = false;

                }
                else if (Data.Key == "4")
                {
                    if (isCheck == true)
                        ishistoryalarm = true;
                    else
                        ishistoryalarm = false;

                }
                else if (Data.Key == "5")
                {
                    if (isCheck == true)
                        isScheduler = true;
                    else
                        isScheduler = false;

                }
                else if (Data.Key == "6")
                {
                    if (isCheck == true)
                        isRecipe = true;
                    else
                        isRecipe = false;

                }
                else if (Data.Key == "7")
                {
                    if (isCheck == true)
                        isLogging = true;
                    else
                        isLogging = false;

                }
                else if (Data.Key == "8")
                {
                    if (isCheck == true)
                        isTag = true;
                    else
                        isTag = false;

                }
                else if (Data.Key == "10")
                {
                    if (isCheck == true)
                        isSystemLogging = true;
                    else
                        isSystemLogging = false;

                }
                else if (Data.Key == "0-1")
                {
                    if (isCheck == true)
                        isBase = true;
                    else
                        isBase = false;

                }
                else if (Data.Key == "0-2")
                {
                    if (isCheck == true)
                        isWindows = true;
                    else
                        isWindows = false;

                }
                else if (Data.Key == "0-3")
                {
                    if (isCheck == true)
                        isOverlab = true;
                    else
                        isOverlab = false;

                }
                else if (Data.Key == "0-4")
                {
                    if (isCheck == true)
                        isKey = true;
                    else
                        isKey = false;

                }

            });
            // Places the finished tree inside the br element from the XAML.
            br.Child = tr;

        }



        /// <summary>
        /// Word mode accepts Word, DWord, Float and Double areas. New empty addresses are created
        /// so that an address entered in bit mode is not carried over, and both boxes receive the
        /// same project and area list.
        /// </summary>
        private void rbWord_Checked(object sender, RoutedEventArgs e)
        {
            FindAddr = new AddressData();
            ReplaceAddr = new AddressData();
            txtexFindDevice.Load(PData, FindAddr, new List<DeviceCodeArea> { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.Double },false);
            txtexReplaceDevice.Load(PData, ReplaceAddr, new List<DeviceCodeArea> { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.Float, DeviceCodeArea.Double },false);
        }


        /// <summary>
        /// Bit mode limits both boxes to bit areas and likewise starts from new empty addresses.
        /// </summary>
        private void rbBit_Checked(object sender, RoutedEventArgs e)
        {
            FindAddr = new AddressData();
            ReplaceAddr = new AddressData();
            txtexFindDevice.Load(PData, FindAddr, new List<DeviceCodeArea> { DeviceCodeArea.Bit },false);
            txtexReplaceDevice.Load(PData, ReplaceAddr, new List<DeviceCodeArea> { DeviceCodeArea.Bit },false);
        }



        /// <summary>
        /// Builds the search set from FindAddr and the repeat count. For example, with a count of 3
        /// and a non-tag device, SearchData gets FindAddr itself and then two copies taken after
        /// the first and second one-step advances of a working copy, three entries in all. With a
        /// count of 1 the loop does not run and only FindAddr is listed.
        /// </summary>
        private FindReplaceData FindData()
        {
            FindReplaceData data = new FindReplaceData();

            // Parsed from the text box. A value of zero or below leaves SearchData empty in
            // address mode.
            int ContinueCount = ExtensionString.ToInteger(txtexContinueDevice.Text);

            //디바이스가 Tag일경우
            if (FindAddr.Device.UseTag)
            {
                // A tag find stores a single copy and does not use the repeat count.
                AddressData addr = new AddressData();
                addr = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(FindAddr);
                data.FindDeviceType = DeviceType.Tag;
                data.SearchTagData = addr;
            }
            else
            {

                // The first entry is the FindAddr object itself, not a copy.
                if (ContinueCount > 0)
                    data.SearchData.Add(FindAddr);


                // Working copy that the loop advances, so FindAddr itself is not the object being
                // stepped.
                AddressData Addr = new AddressData();
                Addr = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(FindAddr);

                // Element info for the starting device, computed once and reused by every advance
                // step.
                List<PlcElementInfo> elements = AddressFunc.DevAddressTransPlcElementInfos(this.PData, Addr.Device.ChannelNo, Addr.Device.DevCode, Addr.Device.DevAddress);
                for (int i = 1; i < ContinueCount; i++)
                {
                    // Moves Addr on by one step. The copy made after it is what goes into the
                    // list, so later steps on Addr do not alter entries already stored.
                    AddressFunc.AddressincreseCalCulFast(PData, ref Addr, elements, 1);
                    AddressData CopyAddr = new AddressData();
                    CopyAddr = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Addr);

                    data.SearchData.Add(CopyAddr);
                }

                data.FindDeviceType = DeviceType.Address;
            }

            return data;
        }
        /// <summary>
        /// Returns true when the input is bad, after showing a message. The replace device is
        /// checked only when isReplace is set and the find device passed, so at most one message
        /// appears.
        /// </summary>
        private bool isErrorCheck(bool isReplace = false)
        {
            //디바이스 0인경우 체크
            bool isError = false;
            // The check sets isError through the ref argument, and ErrDesc is shown after the
            // field label.
            string ErrDesc = AddressFunc.InvaildCheckAddressDataString(PData, FindAddr, ref isError);

            if (isError == true)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1879", "찾을 디바이스") + "-" + ErrDesc, MessageBoxButton.OK, MessageBoxImage.Hand);
                return true;
            }
            else
            {
                if (isReplace == true)
                {
                    ErrDesc = AddressFunc.InvaildCheckAddressDataString(PData, ReplaceAddr, ref isError);
                    if (isError == true)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1880", "바꿀 디바이스") + "-" + ErrDesc, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return true;
                    }
                }
                return false;
            }

        }

        /// <summary>
        /// Runs the main window's find for one address over every enabled area in a fixed order:
        /// project settings, link, flow alarm, history alarm, scheduler, screens, recipe, logging,
        /// tag, system logging. isFindSecond is passed through so that results go to the second
        /// list instead of the first.
        /// </summary>
        private void ALLSearchData(ProjectData Pdata, AddressData AddrData, bool isTotalCompare, bool isFindSecond = false)
        {


            if (isprosetting == true)
                main.ProjectSettingFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);

            if (islink == true)
                main.LinkFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);

            if (isflowalarm == true)
                main.FlowAlarmFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);

            if (ishistoryalarm == true)
                main.HistroyFindAlarmAddress(Pdata, AddrData, isTotalCompare, isFindSecond);

            if (isScheduler == true)
                main.SchedulerFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);




            // Screens of type AllSearch, and any type not listed in the switch, are always
            // searched. When a screen type's flag is off, the continue statements move on to the
            // next screen rather than only leaving the switch.
            if (Pdata.AllScreens.Count > 0)
            {
                foreach (ScreenData obj in Pdata.AllScreens)
                {
                    switch (obj.Type)
                    {
                        case ScreenType.AllSearch:
                            break;
                        case ScreenType.Base:
                            if (isBase == false)
                                continue;
                            break;
                        case ScreenType.Window:
                            if (isWindows == false)
                                continue;
                            break;
                        case ScreenType.Popup:
                            if (isOverlab == false)
                                continue;
                            break;
                        case ScreenType.Keywindow:
                            if (isKey == false)
                                continue;
                            break;
                    }

                    // Each screen that passes the filter is searched separately through the main
                    // window.
                    main.ObjectFindAddress(Pdata, obj, AddrData, isTotalCompare, isFindSecond);
                }
            }

            if (isRecipe == true)
                main.RecipeFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);

            if (isLogging == true)
                main.LoggingFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);


            if (isTag == true)
                main.TagFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);

            if (isSystemLogging == true)
                main.SystemLoggingFindAddress(Pdata, AddrData, isTotalCompare, isFindSecond);

        }


        /// <summary>
        /// Find flow: validate the input, build the search set, clear the chosen result list,
        /// search every entry, bring that list's panel forward and report how many rows the list
        /// now holds.
        /// </summary>
        private void btnfind_Click(object sender, MouseButtonEventArgs e)
        {
            // Turns off focus on both device boxes before the search; nothing in this class sets
            // it back to true.
            txtexFindDevice.Focusable = false;
            txtexReplaceDevice.Focusable = false;

            if (isErrorCheck() == true)
                return;


            FindReplaceData data = FindData();
            // The all-find option and the result-list choice are read as booleans from their
            // controls' Text.
            bool isTotalCompare = ExtensionString.ToBool(txtexAllFind.Text);
            bool isFindSecond = ExtensionString.ToBool(txtFindDisplay.Text);
            // Only the list about to be filled is cleared, so results in the other list remain.
            if (isFindSecond == false)
                main.ClearSearchResult(1);
            else
                main.ClearSearchResult(2);

            // A tag find searches once. An address find searches each consecutive entry, and all
            // of them add to the same list.
            if (data.FindDeviceType == DeviceType.Tag)
            {
                ALLSearchData(PData, data.SearchTagData, isTotalCompare, isFindSecond);
            }
            else
            {
                foreach (AddressData aData in data.SearchData)
                    ALLSearchData(PData, aData, isTotalCompare, isFindSecond);
            }

            // The result panel is activated only if it is not already active.
            if (isFindSecond)
            {
                if (main.BottomSearch2LayoutPanel.IsActive == false)
                    main.DockMain.DockController.Activate(main.BottomSearch2LayoutPanel);
            }
            else
            {
                if (main.BottomSearch1LayoutPanel.IsActive == false)
                    main.DockMain.DockController.Activate(main.BottomSearch1LayoutPanel);
            }



            // The reported number is the item count of the result list, so it counts result rows
            // over all searched entries.
            int Count = 0;

            if (isFindSecond == false)
                Count = main.SearchList1.Items.Count;
            else
                Count = main.SearchList2.Items.Count;

            string unit = sydetro.iasm.Module.GetAppResource("__SYS_0041", "개");
            string Title = "";
            if (isFindSecond == false)
                Title = sydetro.iasm.Module.GetAppResource("__SYS_1881", "찾기결과1 창");
            else
                Title = sydetro.iasm.Module.GetAppResource("__SYS_1882", "찾기결과2 창");

            MessageBoxEx.Show(Title + " : " + Count.ToString() + unit + sydetro.iasm.Module.GetAppResource("__SYS_1883", "찾았습니다."));
        }

        /// <summary>
        /// Replace flow: validate both devices and ask for confirmation. Then, for each enabled
        /// area, gather its AddressData objects, rewrite matches through CoreReplaceAddressData,
        /// and reload that area's editor if it is open and something changed. replaceCount totals
        /// the matches across all areas for the final message.
        /// </summary>
        private void btnreplace_Click(object sender, MouseButtonEventArgs e)
        {

            if (isErrorCheck(true) == true)
                return;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(sydetro.iasm.Module.GetAppResource("__SYS_1884", "디바이스 모두 바꾸기를 실행하면 기존에 설정된 데이터가 사라 질 수 있습니다."));
            sb.AppendLine(sydetro.iasm.Module.GetAppResource("__SYS_1885", "바꾸기는 실행 취소 할수 없는 작업입니다."));
            sb.AppendLine(sydetro.iasm.Module.GetAppResource("__SYS_1886", "그래도 계속 진행 하시겠습니까?"));
            // Only an explicit No stops here; the warning tells the user the change cannot be
            // undone.
            System.Windows.Forms.DialogResult res = MessageBoxEx.Show(sb.ToString(), MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
            if (res == System.Windows.Forms.DialogResult.No)
                return;

            FindReplaceData find = FindData();
            bool isTotalCompare = ExtensionString.ToBool(txtexAllFind.Text);
            AddressData ReplaceData = new AddressData();
            // One copy of the replacement is made here, and CoreReplaceAddressData copies its
            // Device again for every row it changes.
            ReplaceData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(ReplaceAddr);
            int replaceCount = 0;

            // Project settings get no editor refresh after replacement.
            if (isprosetting == true)
            {
                List<AddressData> addressList = AddressFunc.GetAddressDataList(PData.CommonSetting);

                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);
            }

            if (islink == true)
            {
                List<AddressData> addressList = AddressFunc.GetAddressDataList(PData.LinkDevice);

                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);
                // The link editor is refreshed only when it is open and at least one address
                // changed.
                if (isChange == true)
                {
                    //탭이 띄어져 있을경우 갱신
                    if (main.HaveLinkDeviceBase(PData) == true)
                    {
                        UserLinkDevice userdevice = main.GetUserLinkDevice(PData);
                        userdevice.Refresh();
                    }
                }
            }

            if (isflowalarm == true)
            {
                List<AddressData> addressList = AddressFunc.GetAddressDataList(PData.FlowAlarm);

                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);
                if (isChange == true)
                {
                    if (main.HaveFlowAlarmItemBase(PData) == true)
                    {
                        UserFlowAlram userdevice = main.GetUserFlowAlram(PData);
                        userdevice.Load(PData);
                    }
                }
            }

            // The shared history alarm settings are gathered by hand from seven fixed address
            // fields, not through GetAddressDataList.
            if (ishistoryalarm == true)
            {
                //이력 알람
                List<AddressData> addressList = new List<AddressData>();
                addressList.Add(PData.HistoryAlarm.DeleteAddress);
                addressList.Add(PData.HistoryAlarm.DeleteComplete);
                addressList.Add(PData.HistoryAlarm.NonRecoveryAddress);
                addressList.Add(PData.HistoryAlarm.BackupDeviceAddress);
                addressList.Add(PData.HistoryAlarm.BackpCompleteDevice);
                addressList.Add(PData.HistoryAlarm.PrintStartAddress);
                addressList.Add(PData.HistoryAlarm.PrintCompleteAddress);


                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);


                if (isChange == true)
                {
                    if (main.HaveHistoryAlarmGroupCommomBase(PData) == true)
                    {
                        UserHistoryalarmCommSetting userdevice = main.GetUserHistoryalarmCommSetting(PData);

                        // The open settings editor receives each reference entry from
                        // ReferenceFileFunc, and then Load(PData) redraws it from the changed
                        // project.
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_BACKUPLOCATION(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_BACKUPLOCATION));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESSGROUPBOX(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESSGROUPBOX));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESS));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESSGROUPBOX(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESSGROUPBOX));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESS));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESSGROUPBOX(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESSGROUPBOX));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESS));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPCOMPLETEEMAIL(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPCOMPLETEEMAIL));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USEPRINTGROUP(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEPRINTGROUP));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_USEPRINT(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEPRINT));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_MARGINGROUP(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINGROUP));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_MARGINLEFT(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINLEFT));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_MARGINRIGHT(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINRIGHT));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_MARGINTOP(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINTOP));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_MARGINBOTTOM(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINBOTTOM));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_DELETEADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_DELETEADDRESS));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_DELETECOMPLETE(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_DELETECOMPLETE));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_BACKUPDEVICEADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_BACKUPDEVICEADDRESS));
                        userdevice.SET_COMMON_HISTORYALRAM_SETTING_BACKPCOMPLETEDEVICE(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_BACKPCOMPLETEDEVICE));
                        userdevice.SET_PROJECT_SAVEDEVICE_ALARMLOCATION(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATION));
                        userdevice.SET_PROJECT_SAVEDEVICE_ALARMLOCATIONPATH(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATIONPATH));

                        userdevice.Load(PData);
                    }
                }





                //그룹
                if (PData.HistoryAlarm.GroupData.Count > 0)
                {
                    // Each alarm item in each group is handled separately, and only the list view
                    // of an item whose addresses changed is reloaded.
                    foreach (var group in PData.HistoryAlarm.GroupData)
                    {
                        //alarmitem
                        foreach (var item in group.AlarmList)
                        {
                            List<AddressData> addressListItem = AddressFunc.GetAddressDataList(item);

                            bool isChange_Item = false;
                            CoreReplaceAddressData(find, ReplaceData, addressListItem, isTotalCompare, ref isChange_Item, ref replaceCount);


                            if (isChange_Item == true)
                            {
                                if (main.HaveHistoryAlarmListBase(item) == true)
                                {
                                    UserHistoryalarmList listview = main.GetUserHistoryAlarmList(item);

                                    listview.Load(PData, item);
                                }
                            }
                        }
                    }
                }
            }



            // Follows the same gather, replace and reload steps as the link section, using the
            // scheduler editor.
            if (isScheduler == true)
            {
                List<AddressData> addressList = AddressFunc.GetAddressDataList(PData.SchedulerSetting);

                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);
                if (isChange == true)
                {
                    if (main.HaveSchedulerBase(PData) == true)
                    {
                        UserScheduler userdevice = main.GetUserScheduler(PData);
                        userdevice.Load(PData);
                    }
                }
            }



            if (isRecipe == true)
            {

                //레시피
                List<AddressData> addressListRecipe = new List<AddressData>();
                // Ten fixed recipe control addresses are collected by hand.
                addressListRecipe.Add(PData.Recipe.WriteStartAddress);
                addressListRecipe.Add(PData.Recipe.ReadStartAddress);
                addressListRecipe.Add(PData.Recipe.RecipeWorkAddress);
                addressListRecipe.Add(PData.Recipe.RecipeWorkWriteAddress);
                addressListRecipe.Add(PData.Recipe.RecipeNoAddress);
                addressListRecipe.Add(PData.Recipe.RecipeBlockAddress);
                addressListRecipe.Add(PData.Recipe.PrintCompleteAddress);
                addressListRecipe.Add(PData.Recipe.PrintErrorAddress);
                addressListRecipe.Add(PData.Recipe.PrintBackupStartAddress);
                addressListRecipe.Add(PData.Recipe.PrintBackupCompleteAddress);



                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressListRecipe, isTotalCompare, ref isChange, ref replaceCount);


                if (isChange == true)
                {
                    if (main.HaveRecipeCommonBase(PData) == true)
                    {
                        UserRecipeSetting userdevice = main.GetUserRecipeSetting(PData);
                        // The editor is tested for null before use, even after the Have check
                        // passed.
                        if (userdevice != null)
                        {
                            userdevice.SET_COMMON_RECIPE_SETTING_USEWRITESTART(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_USEWRITESTART));
                            userdevice.SET_COMMON_RECIPE_SETTING_WRITESTARTEDGE(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITESTARTEDGE));
                            userdevice.SET_COMMON_RECIPE_SETTING_WRITEGROUP(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITEGROUP));
                            userdevice.SET_COMMON_RECIPE_SETTING_USEREADSTART(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_USEREADSTART));
                            userdevice.SET_COMMON_RECIPE_SETTING_READSTARTEDGE(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_READSTARTEDGE));
                            userdevice.SET_COMMON_RECIPE_SETTING_READGROUP(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_READGROUP));
                            userdevice.SET_COMMON_RECIPE_SETTING_RECIPEWORKADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKADDRESS));
                            userdevice.SET_COMMON_RECIPE_SETTING_RECIPEWORKWRITEADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKWRITEADDRESS));
                            userdevice.SET_COMMON_RECIPE_SETTING_RECIPENOADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPENOADDRESS));
                            userdevice.SET_COMMON_RECIPE_SETTING_RECIPEBLOCKADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEBLOCKADDRESS));

                            userdevice.SET_COMMON_RECIPE_SETTING_CONTROLDEVICEGROUPBOX(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_CONTROLDEVICEGROUPBOX));
                            userdevice.SET_COMMON_RECIPE_SETTING_USECONTROLDEVICE(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_USECONTROLDEVICE));

                            userdevice.SET_COMMON_RECIPE_SETTING_PRINTCOMPLETEADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTCOMPLETEADDRESS));
                            userdevice.SET_COMMON_RECIPE_SETTING_PRINTERRORADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTERRORADDRESS));
                            userdevice.SET_COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS));
                            userdevice.SET_COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE));
                            userdevice.SET_COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS));

                            userdevice.SET_PROJECT_SAVEDEVICE_RECIPELOCATION(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATION));
                            userdevice.SET_PROJECT_SAVEDEVICE_RECIPELOCATIONPATH(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATIONPATH));
                            userdevice.SET_PROJECT_SAVEDEVICE_RECIPEDELETE(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPEDELETE));

                            userdevice.Load(PData);
                        }
                    }
                }




                // Each default recipe is processed on its own, and its item editor is reloaded
                // with that recipe when something changed.
                if (PData.Recipe.DefaultRecipes.Count > 0)
                {

                    foreach (var recipeitem in PData.Recipe.DefaultRecipes)
                    {
                        List<AddressData> addressListItem = AddressFunc.GetAddressDataList(recipeitem);

                        bool isChange_Item = false;
                        CoreReplaceAddressData(find, ReplaceData, addressListItem, isTotalCompare, ref isChange_Item, ref replaceCount);


                        if (isChange_Item == true)
                        {
                            if (main.HaveRecipeitemBase(recipeitem) == true)
                            {
                                UserRecipeItemSetting userdevice = main.GetUserRecipeItemSetting(PData, recipeitem);
                                if (userdevice != null)
                                {
                                    userdevice.SET_COMMON_RECIPE_BLOCKCOUNT(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_BLOCKCOUNT));
                                    userdevice.SET_COMMON_RECIPE_ADDRESSCOUNT(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_ADDRESSCOUNT));
                                    userdevice.SET_COMMON_RECIPE_USESIGN(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_USESIGN));
                                    userdevice.SET_COMMON_RECIPE_ISSHOWHEX(ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.COMMON_RECIPE_ISSHOWHEX));


                                    userdevice.Load(PData, recipeitem);
                                }
                            }
                        }
                    }
                }
            }





            if (isLogging == true)
            {
                List<AddressData> addressList = AddressFunc.GetAddressDataList(PData.Logging);

                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);
                if (isChange == true)
                {
                    if (main.HaveLoggingItemBase(PData) == true)
                    {
                        UserLogging userdevice = main.GetUserLogging(PData);
                        userdevice.Load(PData);
                    }
                }
            }




            // Tag sub-items keep their device fields directly rather than as AddressData, so they
            // are compared and rewritten field by field here instead of in CoreReplaceAddressData.
            if (isTag == true)
            {

                //TAG의 경우 서브타입에 있는 값만 기준으로 찾아서 변경하여줌
                if (FindAddr.Device.UseTag)
                {
                    // Runs only for a tag find; in address mode this area changes nothing.
                    if (find.FindDeviceType == DeviceType.Tag)
                    {
                        // The tag editor's presence and its instance are looked up once, before
                        // the loop.
                        bool isHaveTagBase = main.HaveTagItemBase(PData);
                        UserTagSetting userTagSetting = main.GetTagWindows(PData);

                        foreach (TagData tag in PData.AllTag.AllTagList)
                        {
                            bool isChangeTag = false;
                            foreach (TagDataSubItem item in tag.TagItem)
                            {
                                // A temporary AddressData is built from the sub-item so the common
                                // compare can be used. Its total-compare argument is fixed to
                                // true, whatever the all-find option says.
                                AddressData addr = new AddressData();
                                addr.AddressType = AddressTargetType.Device;
                                addr.Device = new DeviceAddress();
                                addr.Device.ChannelNo = item.ChannelNo;
                                addr.Device.StationNo = item.StationNo;
                                addr.Device.DevCode = item.DevCode;
                                addr.Device.DevAddress = item.DeviceAddress;

                                if (AddressFunc.DeviceAddressCompare(addr, find.SearchTagData, true))
                                {
                                    // Channel, station, code and address are copied from the
                                    // replacement, and the display name is then rebuilt from it.
                                    item.ChannelNo = ReplaceData.Device.ChannelNo;
                                    item.StationNo = ReplaceData.Device.StationNo;
                                    item.DevCode = ReplaceData.Device.DevCode;
                                    item.DeviceAddress = ReplaceData.Device.DevAddress;

                                    //디바이스 명칭을 참조해온다.
                                    item.DeviceName = AddressFunc.GetAddressDisplay(this.PData, ReplaceData, false);

                                    // Each matching sub-item counts once toward replaceCount.
                                    replaceCount++;
                                    isChangeTag = true;
                                }
                            }

                            // The tag view is refreshed only when the tree's selected node belongs
                            // to the same group as the changed tag.
                            if (isChangeTag == true)
                            {
                                if (isHaveTagBase == true)
                                {
                                    if (userTagSetting != null)
                                    {
                                        if (userTagSetting.tr.SelectedItem != null)
                                        {
                                            // The selected node's Tag is expected to hold a
                                            // TagData; the as casts give null otherwise.
                                            TreeViewWithIcons item = userTagSetting.tr.SelectedItem as TreeViewWithIcons;
                                            TagData data2 = item.Tag as TagData;
                                            if (tag.GroupKey == data2.GroupKey)
                                                userTagSetting.GroupRefresh(item);

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }



            // System logging addresses are replaced, but no editor is reloaded.
            if (isSystemLogging == true)
            {
                List<AddressData> addressList = AddressFunc.GetAddressDataList(PData.SystemLogging);

                bool isChange = false;
                CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);
            }



            // Uses the same screen-type filter as ALLSearchData.
            if (PData.AllScreens.Count > 0)
            {
                foreach (ScreenData screen in PData.AllScreens)
                {
                    switch (screen.Type)
                    {
                        case ScreenType.AllSearch:
                            break;
                        case ScreenType.Base:
                            if (isBase == false)
                                continue;
                            break;
                        case ScreenType.Window:
                            if (isWindows == false)
                                continue;
                            break;
                        case ScreenType.Popup:
                            if (isOverlab == false)
                                continue;
                            break;
                        case ScreenType.Keywindow:
                            if (isKey == false)
                                continue;
                            break;
                    }


                    List<AddressData> addressList = AddressFunc.GetAddressDataList(screen);

                    bool isChange = false;
                    CoreReplaceAddressData(find, ReplaceData, addressList, isTotalCompare, ref isChange, ref replaceCount);
                    if (isChange == true)
                    {
                        // Open screen drawings are refreshed only when
                        // PROJECTDEFINE.ALLisObjectAddress is set.
                        if (PROJECTDEFINE.ALLisObjectAddress)
                        {
                            if (main.HaveScreenItemBase(screen) == true)
                            {
                                // GetMainDraw can return null, so the result is checked before
                                // refreshing.
                                MainDraw draw = main.GetMainDraw(screen);
                                if (draw != null)
                                    draw.ALLRefresh();
                            }
                        }
                    }
                }
            }


            // The last active draw panel gets an address refresh under the same setting, even when
            // no screen changed.
            if (PROJECTDEFINE.ALLisObjectAddress)
            {
                if (main.TabLastDrawPanel != null)
                {
                    main.TabLastDrawPanel.ALLRefreshAddress();
                }
            }
            // The message reports the total of every replacement counted across all areas,
            // including tag sub-items.
            string unit = sydetro.iasm.Module.GetAppResource("__SYS_0041", "개");
            string Title = sydetro.iasm.Module.GetAppResource("__SYS_1887", "바꾸기 결과") + " : " + replaceCount.ToString() +
                unit
                + " " + sydetro.iasm.Module.GetAppResource("__SYS_1888", "변경 되었습니다.");

            MessageBoxEx.Show(Title, MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }

        /// <summary>
        /// Replaces every row in Datas that matches the find set with a new copy of the
        /// replacement's Device, so no two rows share one DeviceAddress object. Despite the names,
        /// ReplaceData holds the find set and ReplaceCopyData holds the new device. isChange and
        /// ReplaceCount are only set or increased, never reset, so callers pass false and the
        /// running total.
        /// </summary>
        void CoreReplaceAddressData(FindReplaceData ReplaceData, AddressData ReplaceCopyData, List<AddressData> Datas, bool isTotalSearch, ref bool isChange, ref int ReplaceCount)
        {

            // Tag mode compares each row against the single tag address, using the caller's
            // isTotalSearch.
            if (ReplaceData.FindDeviceType == DeviceType.Tag)
            {
                foreach (AddressData row in Datas)
                {
                    if (AddressFunc.DeviceAddressCompare(row, ReplaceData.SearchTagData, isTotalSearch))
                    {
                        DeviceAddress target = new DeviceAddress();
                        target = sydetro.iasm.Convert.CopyHwCommStruct<DeviceAddress>(ReplaceCopyData.Device);
                        row.Device = target;

                        ReplaceCount++;
                        isChange = true;
                    }
                }
            }
            else
            {
                // Address mode compares each row against every entry of the range. The inner loop
                // keeps going after a match and compares the row's new device with the remaining
                // entries, so a row can be counted more than once when the replacement equals a
                // later entry in the range.
                foreach (AddressData row in Datas)
                {

                    foreach (AddressData searchdata in ReplaceData.SearchData)
                    {
                        if (AddressFunc.DeviceAddressCompare(row, searchdata, isTotalSearch))
                        {
                            DeviceAddress target = new DeviceAddress();
                            target = sydetro.iasm.Convert.CopyHwCommStruct<DeviceAddress>(ReplaceCopyData.Device);
                            row.Device = target;

                            ReplaceCount++;
                            isChange = true;
                        }
                    }
                }
            }

        }



        /// <summary>
        /// Collects the AddressData values that COMMDEFINE.GetPropertyListByType finds on the given
        /// screen. Null property entries and null targets are skipped, and an empty list is
        /// returned when nothing is found.
        /// </summary>
        List<AddressData> ScreenDeviceinfos(ScreenData findscreen)
        {
            List<AddressData> devices = new List<AddressData>();

            List<PropertyTypeList> types = new List<PropertyTypeList>();
            COMMDEFINE.GetPropertyListByType(types, findscreen, typeof(AddressData), true);
            if (types.Count > 0)
            {
                for (int i = 0; i < types.Count; i++)
                {
                    if (types[i] == null)
                        continue;

                    // Target is cast directly, relying on the AddressData type filter passed
                    // above.
                    AddressData target = (AddressData)types[i].Target;
                    if (target != null)
                        devices.Add(target);
                }
            }

            return devices;
        }

        /// <summary>
        /// Closes the dialog; replacements already made are not undone.
        /// </summary>
        private void btnclose_Click(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void btnreplace_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
