/*
 * Runs a find and replace of device addresses on one screen of a project. Load stores the project
 * and screen, and the bit and word options rebuild FindAddr and ReplaceAddr and rebind both device
 * boxes to the device areas they allow. Load is expected to run before the window is shown,
 * because the Loaded handler checks the bit option and its handler passes PData to the device
 * boxes. FindData turns the find entry into either one tag or a run of consecutive addresses. Find
 * hands each one to the main window's search, which fills one of two result panels. Replace
 * overwrites the Device of every matching AddressData collected from the screen.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using static LibrarySolution.AddressFunc;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmFindReplace.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmFindReplace : DXWindow
    {
        /// <summary>
        /// The main window is taken once, when the dialog is built; it runs the searches, owns both
        /// result panels and gives access to the screen's drawing.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        ProjectData PData;
        ScreenData ScData;

        /// <summary>
        /// FindAddr and ReplaceAddr are the objects the device boxes edit. Switching between bit
        /// and word swaps in new instances, so an entry made for the other kind is dropped.
        /// </summary>
        AddressData FindAddr = new AddressData();
        AddressData ReplaceAddr = new AddressData();
        public FrmFindReplace()
        {
            InitializeComponent();
            rbBit.Checked += rbBit_Checked;
            rbWord.Checked += rbWord_Checked;
            this.Loaded += FrmFindReplace_Loaded;
        }

        /// <summary>
        /// Checking rbBit here raises rbBit_Checked, so the boxes start in bit mode. The run length
        /// is limited to 1 through 100.
        /// </summary>
        private void FrmFindReplace_Loaded(object sender, RoutedEventArgs e)
        {
            rbBit.IsChecked = true;
            txtexContinueDevice.NumberArea = new double[] { 1, 100 };
        }

        public void Load(ProjectData m_PData, ScreenData m_ScData)
        {
            PData = m_PData;
            ScData = m_ScData;

            txtexContinueDevice.Text = "1";
            // A tag entry disables the run length, because FindData searches a tag as a single
            // item and never reads the count for it.
            txtexFindDevice.EventPropertyChanged = e =>
            {
                if (e.Device.UseTag)
                {
                    txtexContinueDevice.IsEnabled = false;
                }
                else
                {
                    txtexContinueDevice.IsEnabled = true;
                }
            };
        }

        /// <summary>
        /// Word mode lets both boxes take Word, Int32, Float32 and String areas. Bit mode allows
        /// only Bit.
        /// </summary>
        private void rbWord_Checked(object sender, RoutedEventArgs e)
        {
            FindAddr = new AddressData();
            ReplaceAddr = new AddressData();
            txtexFindDevice.Load(PData, FindAddr,
                new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.Int32, DeviceCodeArea.Float32, DeviceCodeArea.String },
                false);
            txtexReplaceDevice.Load(PData, ReplaceAddr,
                new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.Int32, DeviceCodeArea.Float32, DeviceCodeArea.String },
                false);
        }

        private void rbBit_Checked(object sender, RoutedEventArgs e)
        {
            FindAddr = new AddressData();
            ReplaceAddr = new AddressData();
            txtexFindDevice.Load(PData, FindAddr, 
                new List<DeviceCodeArea>() { DeviceCodeArea.Bit },
                false);
            txtexReplaceDevice.Load(PData, ReplaceAddr,
                new List<DeviceCodeArea>() { DeviceCodeArea.Bit },
                false);
        }

        enum DeviceType {
            Address = 0,
            Tag = 1,
        }
        /// <summary>
        /// FindDeviceType decides which member is used: SearchTagData for a tag, and SearchData for
        /// a list of addresses.
        /// </summary>
        private class FindReplaceData
        {
            public DeviceType FindDeviceType = DeviceType.Address;
            public AddressData SearchTagData = new AddressData();
            public List<AddressData> SearchData = new List<AddressData>();

            public FindReplaceData()
            {
               
            }
        }
        /// <summary>
        /// Builds the search set from the entered run length. For example, with a count of 3 and a
        /// start address A, SearchData becomes FindAddr, A+1 and A+2. With a count of 0 or less,
        /// SearchData stays empty and the loop does not run.
        /// </summary>
        private FindReplaceData FindData()
        {
            FindReplaceData Data = new FindReplaceData();
            int continuecount = txtexContinueDevice.Text.ToInteger();
            if (FindAddr.Device.UseTag)
            {
                AddressData findTagData = new AddressData();
                findTagData = FindAddr.CopyHwCommStruct<AddressData>();

                Data.FindDeviceType = DeviceType.Tag;
                Data.SearchTagData = findTagData;
            }
            else
            {
                // The first entry is FindAddr itself. The later ones are copies taken from
                // findaddr after it advances, so each list entry keeps its own address while
                // findaddr moves on.
                if(continuecount > 0)
                    Data.SearchData.Add(FindAddr);

                AddressData findaddr = new AddressData();
                findaddr = FindAddr.CopyHwCommStruct<AddressData>();

                // The element infos are worked out once from the start address and reused by every
                // one-step increment in the loop.
                List<PlcElementInfo> infos = AddressFunc.DevAddressTransPlcElementInfos(PData, findaddr.Device.ChannelNo, findaddr.Device.DevCode, findaddr.Device.DevAddress);

                for (int i = 1; i < continuecount; i++)
                {
                    AddressFunc.AddressincreseCalCulFast(PData, ref findaddr, infos, 1);
                    AddressData addrinfo = new AddressData();
                    addrinfo = findaddr.CopyHwCommStruct<AddressData>();
                    Data.SearchData.Add(addrinfo);
                }

                Data.FindDeviceType = DeviceType.Address;
            }

            return Data;
        }
        /// <summary>
        /// Collects every AddressData property found on the screen by GetPropertyListByType,
        /// skipping null entries and null targets. Replace assigns Device directly on the objects
        /// returned here.
        /// </summary>
        private List<AddressData> ScreenDeviceinfos(ScreenData findscreen)
        {
            List<AddressData> list = new List<AddressData>();
            List<PropertyTypeList> infos = new List<PropertyTypeList>();

            COMMDEFINE.GetPropertyListByType(infos, findscreen, typeof(AddressData), true);

            if(infos.Count > 0)
            {
                for (int i = 0; i < infos.Count; i++)
                {
                    if (infos[i] == null) continue;
                    AddressData addr = (AddressData)infos[i].Target;
                    if (addr != null)
                        list.Add(addr);
                }
            }
            return list;
        }
        /// <summary>
        /// Returns true, after showing a message, when the find address is invalid, or when the
        /// replace address is invalid and isReplace is set. With isReplace false, ReplaceAddr is
        /// never checked.
        /// </summary>
        private bool isErrorCheck(bool isReplace=false)
        {
            bool isinValid = false;
            string message = AddressFunc.InvaildCheckAddressDataString(PData, FindAddr, ref isinValid);
            if (isinValid)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1879", "찾을 디바이스", "", "", "") + "-" + message, MessageBoxButton.OK, MessageBoxImage.Hand);
                return true;
            }

            if(isReplace)
            {
                message = AddressFunc.InvaildCheckAddressDataString(PData, ReplaceAddr, ref isinValid);
                if (isinValid)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1880", "바꿀 디바이스", "", "", "") + "-" + message, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return true;
                }
            }

            return false;
        }
        private void btnfind_Click(object sender, MouseButtonEventArgs e)
        {
            txtexFindDevice.ForeFocusChange();
            txtexReplaceDevice.ForeFocusChange();
            if (isErrorCheck()) return;

            FindReplaceData Data = FindData();
            // The two switches are read from their text. isfinddisplay chooses result panel 2 over
            // panel 1. The chosen panel is cleared, searched into, activated and counted.
            bool allfind= txtexAllFind.Text.ToBool();
            bool isfinddisplay = txtFindDisplay.Text.ToBool();
            if (!isfinddisplay)
                main.ClearSearchResult(1);
            else
                main.ClearSearchResult(2);

            // A tag makes a single search. Addresses make one search per address, and all results
            // pile up in the same panel because it was cleared only once.
            if(Data.FindDeviceType == DeviceType.Tag)
            {
                main.ObjectFindAddress(PData, ScData, Data.SearchTagData, allfind, isfinddisplay);
            }
            else
            {
                foreach (AddressData addinfo in Data.SearchData)
                    main.ObjectFindAddress(PData, ScData, addinfo, allfind, isfinddisplay);
            }

            if (isfinddisplay)
            {
                if (!main.BottomSearch2LayoutPanel.IsActive)
                    main.DockMain.DockController.Activate(main.BottomSearch2LayoutPanel);
            }
            else
            {
                if (!main.BottomSearch1LayoutPanel.IsActive)
                    main.DockMain.DockController.Activate(main.BottomSearch1LayoutPanel);
            }
            
            // The reported count is the chosen panel's total item count after every search has
            // finished.
            int cnt = 0;
            if (!isfinddisplay)
                cnt = main.SearchList1.Items.Count;
            else
                cnt = main.SearchList2.Items.Count;

            string count = Module.GetAppResource("__SYS_0041", "개", "", "", "");
            string msg = "";
            if (!isfinddisplay)
                msg = Module.GetAppResource("__SYS_1881", "찾기결과1 창", "", "", "");
            else
                msg = Module.GetAppResource("__SYS_1882", "찾기결과2 창", "", "", "");

            MessageBoxEx.Show(msg + " : " + cnt.ToString() + count + Module.GetAppResource("__SYS_1883", "찾았습니다.", "", "", ""), "");
        }

        /// <summary>
        /// Replace cannot be undone, so the user must confirm it first; answering No leaves
        /// everything unchanged.
        /// </summary>
        private void btnreplace_Click(object sender, MouseButtonEventArgs e)
        {
            txtexFindDevice.ForeFocusChange();
            txtexReplaceDevice.ForeFocusChange();
            if (isErrorCheck(true)) return;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine(Module.GetAppResource("__SYS_1884", "디바이스 모두 바꾸기를 실행하면 기존에 설정된 데이터가 사라 질 수 있습니다.", "", "", ""));
            sb.AppendLine(Module.GetAppResource("__SYS_1885", "바꾸기는 실행 취소 할수 없는 작업입니다.", "", "", ""));
            sb.AppendLine(Module.GetAppResource("__SYS_1886", "그래도 계속 진행 하시겠습니까?", "", "", ""));
            if (MessageBoxEx.Show(sb.ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.No)
                return;

            FindReplaceData Data = FindData();

            List<AddressData> screenaddrs = ScreenDeviceinfos(ScData);

            bool allfind = txtexAllFind.Text.ToBool();

            // Replacedata is copied once. Each match then gets its own DeviceAddress copy, so no
            // two changed addresses share one Device instance.
            AddressData Replacedata = new AddressData();

            Replacedata = ReplaceAddr.CopyHwCommStruct<AddressData>();
            int changecount = 0;
            // In tag mode, each screen address is compared with the single tag using
            // DeviceAddressCompare under the allfind switch.
            if (Data.FindDeviceType == DeviceType.Tag)
            {
                foreach (AddressData addrinfo in screenaddrs)
                {
                    if (DeviceAddressCompare(addrinfo, Data.SearchTagData, allfind))
                    {
                        DeviceAddress deviceaddr = new DeviceAddress();

                        deviceaddr = Replacedata.Device.CopyHwCommStruct<DeviceAddress>();
                        addrinfo.Device = deviceaddr;
                        changecount++;
                    }
                }
            }
            else
            {
                // Each screen address is tested against every address in the run, and changecount
                // rises once for each matching pair.
                foreach (AddressData self in screenaddrs)
                {
                    foreach (AddressData addrinfo in Data.SearchData)
                    {
                        if (DeviceAddressCompare(self, addrinfo, allfind))
                        {
                            DeviceAddress deviceaddr = new DeviceAddress();

                            deviceaddr = Replacedata.Device.CopyHwCommStruct<DeviceAddress>();
                            self.Device = deviceaddr;
                            changecount++;
                        }
                    }
                }
            }

            // The drawing is refreshed only when something changed and ALLisObjectAddress is set.
            // If GetMainDraw returns null, no refresh happens.
            if(changecount > 0)
            {
                if(PROJECTDEFINE.ALLisObjectAddress)
                {
                    MainDraw main = this.main.GetMainDraw(ScData);
                    if(main != null)
                    {
                        main.ALLRefreshAddress();
                    }
                }
            }

            string count = Module.GetAppResource("__SYS_0041", "개", "", "", "");

            string msg = Module.GetAppResource("__SYS_1887", "바꾸기 결과", "", "", "") + " : " + changecount.ToString() + count + " " + Module.GetAppResource("__SYS_1888", "변경 되었습니다.", "", "", "");
            MessageBoxEx.Show(msg, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Closing reports false as the dialog result.
        /// </summary>
        private void btnclose_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
