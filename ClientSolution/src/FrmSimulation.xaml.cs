/*
 * Runs a simulation window for a project. It shows the start screen in a preview panel, lets the
 * user page through view screens, and keeps three device grids current. The constructor builds the
 * grid columns and loads the project into PROJECTDEFINE.SimulationManage. Once the window is
 * loaded, a 512 ms DispatcherTimer drives every refresh: the preview's SimulationRefresh, then
 * re-reading device values for the current screen's addresses, the optional system-device list and
 * the user-entered rows. Values are read through SimulationManage.ReadDevice and written back
 * through WriteDevice after a FrmSimDeviceValue dialog returns true. CurrentScreen, the address
 * lists and DataGridTagInfos are the state shared by navigation, timer ticks and the edit
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using System.Windows.Threading;
using LibrarySolution;
using System.Windows.Controls.Primitives;

using System.IO;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using sydetro;
using sydetro.Type;
using System.Reflection;
using ProjectData = LibrarySolution.ProjectData;

namespace ClientSolution
{
    /// <summary>
    /// FrmSimulation.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmSimulation : DXWindow
    {
        /// <summary>
        /// Cast once when the window object is created. ScreenMove checks it for null before
        /// drawing, and CreateSystemDevice reads its ALLMODELS list to resolve a missing
        /// system-device file name.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// 프로젝트 데이터
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// Drives all periodic refreshes. It starts from the Loaded handler and stops on Closed.
        /// Its Tick handler is attached in btnblinkStart_Click and removed in btnblinkEnd_Click, so
        /// a start/end pair leaves no extra subscription behind.
        /// </summary>
        public System.Windows.Threading.DispatcherTimer SimulationTimer = new System.Windows.Threading.DispatcherTimer();

        #region "화면시뮬레이션"
        /// <summary>
        /// Header height passed to every DataGridFunc.CreateHeader call in the three grids.
        /// </summary>
        private double DataGridHeaderHeight = 15;

        //윈도우에 보여지는 스크린리스트
        private List<AddressDatainfo> CurScreenAddressData = new List<AddressDatainfo>();

        //현재표시중인 화면의 주소정보
        private LibrarySolution.ScreenData CurrentScreen;

        /// <summary>
        /// The left address grid's columns are kept as fields so dgLeftAddressHeaderView can toggle
        /// the name, ID, location and connection-type columns after they are built.
        /// </summary>
        DataGridTemplateColumn ScDevice_HeaderObjectName = new DataGridTemplateColumn();
        DataGridTemplateColumn ScDevice_HeaderObjectId = new DataGridTemplateColumn();
        DataGridTemplateColumn ScDevice_HeaderLocation = new DataGridTemplateColumn();
        DataGridTemplateColumn ScDevice_HeaderAddressSize = new DataGridTemplateColumn();
        DataGridTemplateColumn ScDevice_HeaderAddress = new DataGridTemplateColumn();
        DataGridTemplateColumn ScDevice_HeaderDeviceNumber = new DataGridTemplateColumn();
        DataGridTemplateColumn ScDevice_HeaderDevice = new DataGridTemplateColumn();
        #endregion

        #region "SYSTEM Device"
        /// <summary>
        /// Read from the target machine's common settings in the constructor. When false, the
        /// system-device grid is never filled and Refresh_SystemDevice is skipped on each tick.
        /// </summary>
        private bool isSystemDeviceView=true;
        DataGridTemplateColumn SystemDevice_HeaderName = new DataGridTemplateColumn();
        DataGridTemplateColumn SystemDevice_HeaderDesc = new DataGridTemplateColumn();
        DataGridTemplateColumn SystemDevice_HeaderType = new DataGridTemplateColumn();
        DataGridTemplateColumn SystemDevice_HeaderAddress = new DataGridTemplateColumn();
        DataGridTemplateColumn SystemDevice_HeaderValue = new DataGridTemplateColumn();

        /// <summary>
        /// Rows of the system-device grid. CreateSystemDevice fills them from the system-device
        /// file, and each timer tick re-reads their values.
        /// </summary>
        private List<AddressDatainfo> CurSystemDeviceAddressData = new List<AddressDatainfo>();
        #endregion

        #region "USER DEVICE"
        /// <summary>
        /// Set while a user-device cell is being edited. It is cleared when the edit ends or when
        /// BeginningEdit refuses the edit.
        /// </summary>
        bool isCellEditMode = false;
        /// <summary>
        /// Snapshot of the row made by CloneObject when editing starts. CellEditEnding compares it
        /// with the live row to detect a changed connection type.
        /// </summary>
        UserDeviceData editOriginalInfo = null;

        /// <summary>
        /// One row of the user-device grid. ConnectType holds a combo-box id ("0" for internal,
        /// otherwise a channel key as text), and Type holds "0" for BIT or "1" for Word. Device
        /// holds the formatted address text. DeviceInit copies the four numeric address parts into
        /// TAG so the timer can read the value.
        /// </summary>
        [Serializable]
        public class UserDeviceData : INotifyPropertyChanged
        {
            /// <summary>
            /// Position of the row in DataGridTagInfos, set when the 1000 rows are created.
            /// CellEditEnding uses it to look the row up again.
            /// </summary>
            public int Index
            {
                get;
                set;
            }

            /// <summary>
            /// Latest value stored by UserDeviceRefresh. Raising PropertyChanged here is what makes
            /// the value button in the grid show each new reading.
            /// </summary>
            public string DeviceNumberValue
            {
                get
                {
                    return _DeviceNumberValue ;
                }
                set
                {
                    _DeviceNumberValue = value;
                    OnPropertyChanged("DeviceNumberValue");
                }
            }
            public string _DeviceNumberValue = "";

            /// <summary>
            /// The setter notifies because the connection-type combo column writes this property
            /// through a two-way binding.
            /// </summary>
            public string ConnectType
            {
                get
                {
                    return _ConnectType;
                }
                set
                {
                    _ConnectType = value;
                    OnPropertyChanged("ConnectType");
                }
            }
            private string _ConnectType = "";

            public string Type
            {
                get
                {
                    return _Type;
                }
                set
                {
                    _Type = value;
                    OnPropertyChanged("Type");
                }
            }
            private string _Type = "";

            public string Device
            {
                get
                {
                    return _Device;
                }
                set
                {
                    _Device = value;
                    OnPropertyChanged("Device");
                }
            }
            private string _Device = "";

            /// <summary>
            /// The numeric address parts raise no change notification. The grid shows the Device
            /// string instead, and every path here assigns Device after setting these parts.
            /// </summary>
            public byte ChannelNo
            {
                get;
                set;
            }
            public short StationNo
            {
                get;
                set;
            }
            public byte DevCode
            {
                get;
                set;
            }
            public uint DeviceAddress
            {
                get;
                set;
            }

            /// <summary>
            /// Returns the row to "no address": Device becomes empty, the numeric parts become zero
            /// and TAG becomes null. As a result, UserDeviceRefresh skips the row and AddressClick
            /// opens the picker on a new address. ConnectType, Type and the last read value are
            /// left as they were.
            /// </summary>
            public void ClearAddress()
            {
                Device = "";
                ChannelNo = 0;
                StationNo = 0;
                DevCode = 0;
                DeviceAddress = 0;

                TAG = null;
            }

            public  event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged only when at least one handler is attached.
            /// </summary>
            private void OnPropertyChanged(string prop)
            {
             if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }

            /// <summary>
            /// Address used for reads and writes. It is null until DeviceInit runs and becomes null
            /// again after ClearAddress.
            /// </summary>
            public DeviceAddress TAG;
            /// <summary>
            /// Builds a new TAG from ChannelNo, StationNo, DevCode and DeviceAddress, so it must
            /// run after those four are assigned. Later changes to them do not reach TAG until it
            /// is called again.
            /// </summary>
            public void DeviceInit()
            {
                TAG = new DeviceAddress();
                TAG.ChannelNo = ChannelNo;
                TAG.StationNo = StationNo;
                TAG.DevCode = DevCode;
                TAG.DevAddress = DeviceAddress;
            }
            /// <summary>
            /// Copies the row by reflection. Activator.CreateInstance needs the parameterless
            /// constructor, and each writable property is copied through its setter. Every property
            /// of this class (Index, the four string properties, ChannelNo, StationNo, DevCode,
            /// DeviceAddress) is a value type or string, so each is assigned directly. TAG is a
            /// field rather than a property, so it stays null in the copy.
            /// </summary>
            public object CloneObject()
            {
                Type t = this.GetType();
                // Type이 가진 생성자를 통해 객체 생성
                object obj = Activator.CreateInstance(t);

                // 현재 객체가 가진 모든 property를 찾아서
                PropertyInfo[] properties = t.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

                // Setting the copy's properties raises PropertyChanged on the copy, which has no
                // subscribers at that point.
                foreach (PropertyInfo property in properties)
                {
                    // 읽고 쓸 수 있으면
                    if (property.CanWrite)
                    {
                        // 값타입이거나, string 타입이면
                        if (property.PropertyType.IsValueType || property.PropertyType.IsEnum || property.PropertyType.Equals(typeof(System.String)))
                        {
                            // 그냥 대입
                            property.SetValue(obj, property.GetValue(this, null), null);
                        }
                        else // 레퍼런스 타입이면
                        {
                            // 다시 Clone을 호출하여 실제 값을 복제
                            object objPropertyValue = property.GetValue(this, null);
                            if (objPropertyValue == null)
                            {
                                property.SetValue(obj, null, null);
                            }
                            else
                            {
                                property.SetValue(obj, this.CloneObject(), null);
                            }
                        }
                    }
                }
                return obj;
            }
        }
       /// <summary>
       /// Backing collection of the user-device grid. InitUserDevice fills it with 1000 empty rows
       /// whose Index equals their position.
       /// </summary>
       ObservableCollection<UserDeviceData> DataGridTagInfos = new ObservableCollection<UserDeviceData>();
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because the Init methods add columns to the named
        /// grids. The system-device setting is read before choosing between building that grid and
        /// closing its dock panel. The preview is switched to simulation mode and given the project
        /// under the tag "project" before SimulationManage.Load prepares MonitorOnline mode. The
        /// timer starts only in the Loaded handler.
        /// </summary>
        public FrmSimulation(ProjectData m_PData)
        {
            this.PData = m_PData;
            InitializeComponent();

            InitLeftAddress();

            isSystemDeviceView = ReferenceFileFunc.GetRefDefalutBool(ReferenceFileFunc.Get_CommonSetting_KeyList(PData.TargetMachine, RefCommSetting.CommonSetting),
                ReferenceFileFunc.COMMON_SYSTEMDEVICEVIEW);
            if (isSystemDeviceView)
            {
                InitSystemDevice();
            }
            else
            {
                // With the view turned off, the system-device dock panel is closed and its grid
                // gets no columns or rows.
                MainDockMange.DockController.Close(MainBottomSystemDevice);
            }

            InitUserDevice();

            this.WindowStartupLocation = WindowStartupLocation.Manual;
            this.WindowState = WindowState.Maximized;
            this.WindowStyle = WindowStyle.SingleBorderWindow;

            this.Loaded += FrmSimulation_Loaded;
            this.Closed += FrmSimulation_Closed;

            PreviewPannel.SimulationMode = SimulationModes.Simulation;
            PreviewPannel.SetTag("project", PData);
            PROJECTDEFINE.SimulationManage.Load(PData, SimModes.MonitorOnline);
        }

        /// <summary>
        /// Runs on Loaded so the panel is in place before drawing. It sizes the preview to the
        /// start screen, shows that screen and sets the previous/next buttons from its position. It
        /// then starts the timer by calling the start button's handler with null arguments.
        /// </summary>
        private void FrmSimulation_Loaded(object sender, RoutedEventArgs e)
        {
            //기본화면을 찾아서 보여준다
            ScreenData scData = ScreenFunc.FindStartScreen(PData);

            //화면의 크기를 설정
            PreviewPannel.ScreenSizeChange(new Size(scData.ScreenWidth, scData.ScreenHeight));

            //해당화면으로 이동하라.
            ScreenMove(scData);

            //이전 다음 버튼 설정
            NextBeforeScreenCheck();
            btnblinkStart_Click(null,null);
        }

        /// <summary>
        /// Stops the timer and detaches its handler when the window closes, so no further ticks
        /// reach the closed window.
        /// </summary>
        private void FrmSimulation_Closed(object sender, EventArgs e)
        {
            btnblinkEnd_Click(null, null);
        }

        /// <summary>
        /// CurrentScreen keeps the project's own ScreenData, which navigation later matches by
        /// ScreenNo. The drawing call receives the object returned by CopyHwCommStruct instead. The
        /// left address grid is then rebuilt for the new screen.
        /// </summary>
        private void ScreenMove(LibrarySolution.ScreenData ScData)
        {
            //화면이동시 목적지화면을 현재화면으로 설정한다.
            CurrentScreen = ScData;

            LibrarySolution.ScreenData m_ScData = iasm.Convert.CopyHwCommStruct<ScreenData>(ScData);

            if (main != null)
                main.GraphicDrawingPannelSimulation(PreviewPannel, m_ScData);

            //좌측에 있는 주소 정보를 리프레시한다.
            RefreshScreenAddress(CurrentScreen);
        }

        /// <summary>
        /// Sets the navigation buttons from the current screen's position among the view screens.
        /// For example, with three view screens: at index 0 only Next is enabled, at index 2 only
        /// Before, and at index 1 both. When the current screen is not in the list, the buttons
        /// keep their state.
        /// </summary>
        private void NextBeforeScreenCheck()
        {
            if (CurrentScreen == null) return;

            List<ScreenData> scList = ScreenFunc.ScreenTypeGetData(PData, ScreenType.View);

            if (scList == null) return;
            if (scList.Count == 0) return;

            for (int i = 0; i < scList.Count; i++)
            {
                ScreenData sc = scList[i];

                if (sc == null) continue;
                if (CurrentScreen.ScreenNo == sc.ScreenNo)
                {
                    if (i == 0)
                    {
                        btnBefore.IsEnabled = false;
                        btnNext.IsEnabled = true;
                    }
                    else if (scList.Count - 1 == i)
                    {
                        btnNext.IsEnabled = false;
                        btnBefore.IsEnabled = true;
                    }
                    else
                    {
                        btnNext.IsEnabled = true;
                        btnBefore.IsEnabled = true;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the current screen by ScreenNo and moves to the one before it. The button states
        /// are computed from the index being left, before the move. At index 0 nothing moves.
        /// </summary>
        private void btnBefore_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentScreen == null) return;

            List<ScreenData> scList = ScreenFunc.ScreenTypeGetData(PData, ScreenType.View);

            if (scList == null) return;
            if (scList.Count == 0) return;

            for (int i = 0; i < scList.Count; i++)
            {
                ScreenData sc = scList[i];

                if (sc == null) continue;
                if (CurrentScreen.ScreenNo == sc.ScreenNo)
                {
                    if (i == 0)
                    {
                        btnBefore.IsEnabled = false;
                        btnNext.IsEnabled = true;
                    }
                    else if (scList.Count - 1 == i)
                    {
                        btnNext.IsEnabled = true;
                        btnBefore.IsEnabled = true;
                    }
                    else
                    {
                        btnNext.IsEnabled = true;
                        btnBefore.IsEnabled = true;
                    }

                    // Index 0 has no earlier screen to move to.
                    if (i - 1 < 0) return;

                    ScreenMove(scList[i - 1]);
                    break;
                }
            }
        }

        /// <summary>
        /// Works like btnBefore_Click in the other direction. It finds the current screen and moves
        /// to the next one, and the button states again come from the index being left.
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentScreen == null) return;

            List<LibrarySolution.ScreenData> scList = ScreenFunc.ScreenTypeGetData(PData, ScreenType.View);

            if (scList == null) return;
            if (scList.Count == 0) return;

            for (int i = 0; i < scList.Count; i++)
            {
                ScreenData sc = scList[i];

                if (sc == null) continue;
                if (CurrentScreen.ScreenNo == sc.ScreenNo)
                {
                    if (i == 1)
                    {
                        btnBefore.IsEnabled = true;
                        btnNext.IsEnabled = true;
                    }
                    else if (scList.Count - 1 == i)
                    {
                        btnNext.IsEnabled = false;
                        btnBefore.IsEnabled = true;
                    }
                    else
                    {
                        btnNext.IsEnabled = true;
                        btnBefore.IsEnabled = true;
                    }

                    // Already on the last view screen, so there is nothing further to move to.
                    if (scList.Count == i + 1)
                    {
                        return;
                    }
                    ScreenMove(scList[i + 1]);
                    break;
                }
            }
        }

        /// <summary>
        /// Disables its own button while the timer runs, so the Tick handler is not attached a
        /// second time. DispatcherTimer raises Tick on the UI thread through the dispatcher, here
        /// every 512 ms.
        /// </summary>
        private void btnblinkStart_Click(object sender, RoutedEventArgs e)
        {
            btnblinkStart.IsEnabled = false;
            btnblinkEnd.IsEnabled = true;
            SimulationTimer.Interval = TimeSpan.FromMilliseconds(512);
            SimulationTimer.Tick += SimulationTimer_Tick;
            SimulationTimer.Start();
        }

        /// <summary>
        /// Reverses btnblinkStart_Click. Removing the handler as well as stopping the timer lets a
        /// later start attach it once again.
        /// </summary>
        private void btnblinkEnd_Click(object sender, RoutedEventArgs e)
        {
            btnblinkStart.IsEnabled = true;
            btnblinkEnd.IsEnabled = false;
            SimulationTimer.Stop();
            SimulationTimer.Tick -= SimulationTimer_Tick;
        }

        /// <summary>
        /// Order within each tick: the preview panel first, then the current screen's addresses,
        /// then the system devices when that view is on, and the user rows last. Every read goes
        /// through SimulationManage.ReadDevice.
        /// </summary>
        private void SimulationTimer_Tick(object sender, EventArgs e)
        {
            PreviewPannel.SimulationRefresh();

            ScreenDeviceRefresh();
            if(isSystemDeviceView)
                Refresh_SystemDevice();

            UserDeviceRefresh();
        }

        #region "화면주소"
        /// <summary>
        /// Builds the seven columns of the left address grid. All but the value column are text
        /// templates bound by name to AddressDatainfo properties. Each header takes a localized
        /// string from the app resources, with the given fallback text and a fixed width.
        /// </summary>
        private void InitLeftAddress()
        {
            // 오브젝트 명칭
            ScDevice_HeaderObjectName.CanUserReorder = false;
            ScDevice_HeaderObjectName.CanUserSort = false;
            ScDevice_HeaderObjectName.HeaderTemplate = DataGridFunc.CreateHeader( iasm.Module.GetAppResource("__SYS_1693", "명칭"), 80, DataGridHeaderHeight);
            ScDevice_HeaderObjectName.CellTemplate =  DataGridFunc.CreateDefault("ObjectName");
            ScDevice_HeaderObjectName.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center,VerticalAlignment.Center);
            dgLeftAddress.Columns.Add(ScDevice_HeaderObjectName);

            // 오브젝트 ID
            ScDevice_HeaderObjectId.CanUserReorder = false;
            ScDevice_HeaderObjectId.CanUserSort = false;
            ScDevice_HeaderObjectId.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0565", "오브젝트ID"), 60, DataGridHeaderHeight);
            ScDevice_HeaderObjectId.CellTemplate = DataGridFunc.CreateDefault("ObjectId");
            ScDevice_HeaderObjectId.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgLeftAddress.Columns.Add(ScDevice_HeaderObjectId);

            // 설명
            ScDevice_HeaderLocation.CanUserReorder = false;
            ScDevice_HeaderLocation.CanUserSort = false;
            ScDevice_HeaderLocation.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0032", "설명"), 130, DataGridHeaderHeight);
            ScDevice_HeaderLocation.CellTemplate = DataGridFunc.CreateDefault("Location", new System.Windows.Thickness(5, 0, 0, 0), VerticalAlignment.Center, HorizontalAlignment.Left);
            ScDevice_HeaderLocation.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgLeftAddress.Columns.Add(ScDevice_HeaderLocation);

            // 타입
            ScDevice_HeaderAddressSize.CanUserReorder = false;
            ScDevice_HeaderAddressSize.CanUserSort = false;
            ScDevice_HeaderAddressSize.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0567", "크기"), 50, DataGridHeaderHeight);
            ScDevice_HeaderAddressSize.CellTemplate = DataGridFunc.CreateDefault("AddressType");
            ScDevice_HeaderAddressSize.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgLeftAddress.Columns.Add(ScDevice_HeaderAddressSize);

            // 주소
            ScDevice_HeaderAddress.CanUserReorder = false;
            ScDevice_HeaderAddress.CanUserSort = false;
            ScDevice_HeaderAddress.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0037", "주소"), 110, DataGridHeaderHeight);
            ScDevice_HeaderAddress.CellTemplate = DataGridFunc.CreateDefault("AddressName");
            ScDevice_HeaderAddress.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgLeftAddress.Columns.Add(ScDevice_HeaderAddress);

            // 번호
            ScDevice_HeaderDeviceNumber.CanUserReorder = false;
            ScDevice_HeaderDeviceNumber.CanUserSort = false;
            ScDevice_HeaderDeviceNumber.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0019", "값"), 100, DataGridHeaderHeight);
            // The value column is a flat, transparent Button bound to DeviceNumberValue, so
            // clicking a value opens the write dialog. AddHandler's third argument is true, so
            // Click runs even if the event was already marked handled.
            DataTemplate DataTemplate_DeviceNumber = new DataTemplate();
            FrameworkElementFactory textblockHostObject = new FrameworkElementFactory(typeof(System.Windows.Controls.Button));
            textblockHostObject.SetBinding(System.Windows.Controls.Button.ContentProperty, DataGridFunc.CreateBaseBinding("DeviceNumberValue"));
            textblockHostObject.SetValue(System.Windows.Controls.Button.BorderThicknessProperty, new Thickness(0));
            textblockHostObject.SetValue(System.Windows.Controls.Button.BackgroundProperty, Brushes.Transparent);
            RoutedEventHandler handlerButton = new RoutedEventHandler(Click);
            textblockHostObject.AddHandler(System.Windows.Controls.Button.ClickEvent, handlerButton, true);

            DataTemplate_DeviceNumber.VisualTree = textblockHostObject;
            ScDevice_HeaderDeviceNumber.CellTemplate = DataTemplate_DeviceNumber;
            dgLeftAddress.Columns.Add(ScDevice_HeaderDeviceNumber);

            // 연결 종류
            ScDevice_HeaderDevice.CanUserReorder = false;
            ScDevice_HeaderDevice.CanUserSort = false;
            ScDevice_HeaderDevice.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1694", "연결 종류"), 120, DataGridHeaderHeight);
            ScDevice_HeaderDevice.CellTemplate = DataGridFunc.CreateDefault("DeviceName");
            ScDevice_HeaderDevice.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgLeftAddress.Columns.Add(ScDevice_HeaderDevice);
        }

        /// <summary>
        /// 화면주소 갱신
        /// </summary>
        private void RefreshScreenAddress(ScreenData ScData)
        {
            // BeginInit and EndInit bracket the reload so the grid defers updating until the list
            // is complete. FindObjectData fills the shared list for this single screen in
            // ForceFind mode.
            dgLeftAddress.BeginInit();
            if (CurScreenAddressData.Count != 0)
                CurScreenAddressData.Clear();

            FindAddressFunc.FindObjectData(new FindDataInfo(PData, DeviceFindTypes.ForceFind, new List<byte>(), new AddressData(), true),
                new List<ScreenData>() { ScData }, ref CurScreenAddressData, 0);

            // The list is the same instance as before, and a List<T> raises no change events.
            // ItemsSource is therefore cleared and reassigned so the grid reads the list again.
            dgLeftAddress.ItemsSource = null;
            dgLeftAddress.ItemsSource = CurScreenAddressData;
            dgLeftAddress.EndInit();
        }

        /// <summary>
        /// Handler of the left grid's value button, whose DataContext is the row's AddressDatainfo.
        /// The device is written only when the dialog returns true, using the ReadWriteInfo the
        /// dialog built.
        /// </summary>
        private void Click(object sender, RoutedEventArgs e)
        {
            AddressDatainfo info = (sender as FrameworkElement).DataContext as AddressDatainfo;
            if (info == null) return;

            FrmSimDeviceValue frm = new FrmSimDeviceValue(PData, info,false);
            bool? rec = frm.ShowDialog();
            if (rec == true)
            {
                AddressData addr = new AddressData();
                PROJECTDEFINE.SimulationManage.WriteDevice(frm.ReadWriteInfo);
            }
        }

        /// <summary>
        /// For each row of the current screen, builds a read descriptor from the row and stores the
        /// simulated value back on it. With no rows the loop does nothing.
        /// </summary>
        void ScreenDeviceRefresh()
        {
            for (int i = 0; i < CurScreenAddressData.Count; i++)
            {
                DeviceRWinfo rwinfo = SimulationUIFunc.ToDeviceRWinfo(CurScreenAddressData[i]);

                CurScreenAddressData[i].DeviceNumberValue = PROJECTDEFINE.SimulationManage.ReadDevice(rwinfo);
            }

        }

        /// <summary>
        /// Both checkbox handlers pass the checkbox itself on, and dgLeftAddressHeaderView picks
        /// the column by the checkbox's Name.
        /// </summary>
        private void cb_Checked(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;
            dgLeftAddressHeaderView(cb, true);
        }

        private void cb_Unchecked(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;
            dgLeftAddressHeaderView(cb, false);
        }
        /// <summary>
        /// Recognizes exactly four names, matching the name, ID, location and connection-type
        /// columns. A checkbox with any other name changes nothing.
        /// </summary>
        private void dgLeftAddressHeaderView(CheckBox cb, bool Check)
        {
            String CName = cb.Name;
            if (CName == "cbObjectName")
            {
                if (Check)
                    ScDevice_HeaderObjectName.Visibility = Visibility.Visible;
                else
                    ScDevice_HeaderObjectName.Visibility = Visibility.Collapsed;
            }
            else if (CName == "cbObjectID")
            {
                if (Check)
                    ScDevice_HeaderObjectId.Visibility = Visibility.Visible;
                else
                    ScDevice_HeaderObjectId.Visibility = Visibility.Collapsed;
            }
            else if (CName == "cbLocation")
            {
                if (Check)
                    ScDevice_HeaderLocation.Visibility = Visibility.Visible;
                else
                    ScDevice_HeaderLocation.Visibility = Visibility.Collapsed;
            }
            else if (CName == "cbDeviceName")
            {
                if (Check)
                    ScDevice_HeaderDevice.Visibility = Visibility.Visible;
                else
                    ScDevice_HeaderDevice.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        #region "시스템디바이스"
        /// <summary>
        /// Builds the five columns of the system-device grid, the last showing the read value as
        /// plain text, then loads the rows. It is called only when isSystemDeviceView is true.
        /// </summary>
        private void InitSystemDevice()
        {
            // 명칭
            SystemDevice_HeaderName.CanUserReorder = false;
            SystemDevice_HeaderName.CanUserSort = false;
            SystemDevice_HeaderName.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1693", "명칭"), 80, DataGridHeaderHeight);
            SystemDevice_HeaderName.CellTemplate = DataGridFunc.CreateDefault("ObjectName", new System.Windows.Thickness(5, 0, 0, 0));
            SystemDevice_HeaderName.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgBottomSystemDeivce.Columns.Add(SystemDevice_HeaderName);

            // 설명
            SystemDevice_HeaderDesc.CanUserReorder = false;
            SystemDevice_HeaderDesc.CanUserSort = false;
            SystemDevice_HeaderDesc.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0032", "설명"), 200, DataGridHeaderHeight);
            SystemDevice_HeaderDesc.CellTemplate = DataGridFunc.CreateDefault("Location", new System.Windows.Thickness(5, 0, 0, 0), VerticalAlignment.Center, HorizontalAlignment.Left);
            SystemDevice_HeaderDesc.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgBottomSystemDeivce.Columns.Add(SystemDevice_HeaderDesc);

            // 타입
            SystemDevice_HeaderType.CanUserReorder = false;
            SystemDevice_HeaderType.CanUserSort = false;
            SystemDevice_HeaderType.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0567", "크기"), 50, DataGridHeaderHeight);
            SystemDevice_HeaderType.CellTemplate = DataGridFunc.CreateDefault("AddressType");
            SystemDevice_HeaderType.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgBottomSystemDeivce.Columns.Add(SystemDevice_HeaderType);

            // 주소
            SystemDevice_HeaderAddress.CanUserReorder = false;
            SystemDevice_HeaderAddress.CanUserSort = false;
            SystemDevice_HeaderAddress.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0037", "주소"), 110, DataGridHeaderHeight);
            SystemDevice_HeaderAddress.CellTemplate = DataGridFunc.CreateDefault("AddressName");
            SystemDevice_HeaderAddress.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgBottomSystemDeivce.Columns.Add(SystemDevice_HeaderAddress);

            // 값
            SystemDevice_HeaderValue.CanUserReorder = false;
            SystemDevice_HeaderValue.CanUserSort = false;
            SystemDevice_HeaderValue.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0019", "값"), 110, DataGridHeaderHeight);
            SystemDevice_HeaderValue.CellTemplate = DataGridFunc.CreateDefault("DeviceNumberValue");
            SystemDevice_HeaderValue.HeaderStyle = DataGridFunc.CreateHeaderAlignmenStyle(HorizontalAlignment.Center, VerticalAlignment.Center);
            dgBottomSystemDeivce.Columns.Add(SystemDevice_HeaderValue);

            CreateSystemDevice();
        }

        /// <summary>
        /// Loads the system-device definition file and turns each tag into a row that addresses a
        /// device. If the file is not found, the grid stays empty. If parsing fails, the error is
        /// shown in a message box and the method returns after closing the BeginInit.
        /// </summary>
        private void CreateSystemDevice()
        {
            dgBottomSystemDeivce.BeginInit();
            if (CurSystemDeviceAddressData.Count != 0)
                CurSystemDeviceAddressData.Clear();

            String SDName = PData.TargetMachine.SystemDeviceFileName;
            // When the project has no file name, it is taken from the first model in
            // main.ALLMODELS with the same ModelID and written back into the project's target
            // machine. With no match, SDName stays null.
            if (PData.TargetMachine.SystemDeviceFileName==null)
            {
                //기존사용자를 위한 코드. 옛 프로젝트 시스템에는 시스템디바이스에 대한 정의가 존재하지 않았다.
                for(int i = 0; i < main.ALLMODELS.Count; i++)
                {
                    if(main.ALLMODELS[i].ModelID == PData.TargetMachine.ModelID)
                    {
                        SDName = PData.TargetMachine.SystemDeviceFileName = main.ALLMODELS[i].SystemDeviceFileName;
                        break;
                    }
                }
            }

            //파일명이 있으면 경로를 붙인다.
            if (!SDName.IsNullOrEmpty()) SDName = PROJECTDEFINE.AppSystemDevicePath + SDName;
            // The application's system-device folder is prefixed only to a non-empty name.
            // FileExist then decides whether any rows are built.
            if (iasm.File.FileExist(SDName, true))
            {
                byte[] Bytes = iasm.File.OpenBinary(SDName, false);
                LibrarySolution.SystemDeviceData SDData = new SystemDeviceData();
                try
                {
                    SDData = sydetro.Type.HwCommStruct.FromByteSW<LibrarySolution.SystemDeviceData>(Bytes);   //통신 테이블과 같이 바이트 데이터를 스트럭처로 바로 처리
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.ToTrim(), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    // EndInit is required here because BeginInit has already been called.
                    // Returning without it would leave the grid in deferred initialization.
                    dgBottomSystemDeivce.EndInit();
                    return;
                }

                // Each subitem's channel, station, code and address become a Device-type
                // AddressData. That object serves as both the displayed and the real address. When
                // isBitAreaOrWordArea returns true for the code, the size column shows BIT;
                // otherwise it shows WORD.
                if (SDData.TagItem != null)
                {
                    foreach(SystemDeviceDataSubitem i in SDData.TagItem)
                    {
                        AddressDatainfo info = new AddressDatainfo();
                        info.ObjectName = i.TagName;
                        info.Location = i.Description;
                        info.RealAddressType = AddressTypes.AddressData;

                        AddressData data = new AddressData();
                        data.AddressType = AddressTargetType.Device;
                        data.Device = new DeviceAddress();
                        data.Device.ChannelNo = i.ChannelNo;
                        data.Device.StationNo = i.StationNo;
                        data.Device.DevCode = i.DevCode;
                        data.Device.DevAddress = i.DeviceAddress;

                        info.RealAddressData = info.AddressData = data;
                        info.AddressName = i.DeviceName;
                        if (AddressFunc.isBitAreaOrWordArea(data.Device.DevCode))
                            info.AddressType = "BIT";
                        else
                            info.AddressType = "WORD";

                        CurSystemDeviceAddressData.Add(info);
                    }

                    // ItemsSource is assigned only when the file contained a tag list.
                    dgBottomSystemDeivce.ItemsSource = CurSystemDeviceAddressData;

                }
            }
            dgBottomSystemDeivce.EndInit();
        }

        /// <summary>
        /// The same read loop as ScreenDeviceRefresh, applied to the system-device rows.
        /// </summary>
        private void Refresh_SystemDevice()
        {
            for (int i = 0; i < CurSystemDeviceAddressData.Count; i++)
            {
                DeviceRWinfo rwinfo = SimulationUIFunc.ToDeviceRWinfo(CurSystemDeviceAddressData[i]);

                CurSystemDeviceAddressData[i].DeviceNumberValue = PROJECTDEFINE.SimulationManage.ReadDevice(rwinfo);
            }
        }
        #endregion

        #region "User Device"
        /// <summary>
        /// Sets up the user-device grid with four columns: a combo box for connection type, a combo
        /// box for size, an address column that shows text but edits through an address box, and a
        /// value button. Row and column virtualization are turned on because the grid is filled
        /// with 1000 rows up front.
        /// </summary>
        private void InitUserDevice()
        {
            dgBottomUserDevice.EnableRowVirtualization = true;
            dgBottomUserDevice.EnableColumnVirtualization = true;
            dgBottomUserDevice.IsSynchronizedWithCurrentItem = true;
            VirtualizingPanel.SetIsVirtualizing(dgBottomUserDevice, true);  // IsVirtualizing="True" 

            ObservableCollection<AddressTransType> AddressTransTypes = new ObservableCollection<AddressTransType>();

            AddressTransTypes.Add(new AddressTransType("0", "internal"));   //interal 로직은 채널명을 인터널로 사용한다.
            // Each target device adds a choice whose id is its ChannelKey as text and whose label
            // is its PLC model name. Id "0" is taken by the internal entry.
            for (int i = 0; i < PData.TargetDevices.Count; i++)
            {
                AddressTransTypes.Add(new AddressTransType(PData.TargetDevices[i].ChannelKey.ToString(), PData.TargetDevices[i].PlcModelName));   //채널의 수만큼 채널명 저장
            }
            // 연결종류
            DataGridComboBoxColumn ConnectType = new DataGridComboBoxColumn();
            ConnectType.CanUserReorder = false;
            ConnectType.CanUserSort = false;
            ConnectType.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_1694", "연결 종류"), 100, DataGridHeaderHeight);

            Binding bind = new Binding("ConnectType");      //현재 바인딩은 그리드쪽은 ConnectType 이며 ItemsSource는AddressTrans...콜랙션 내용이다. 이걸를 이용해 선택하여 넣으면 값이  ConnectType에 들어간다. 거기에 바인딩으로 그리드에 보이는것이다.
            bind.Mode = BindingMode.TwoWay;
            bind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bind.ValidatesOnExceptions = true;
            bind.NotifyOnValidationError = true;
            ConnectType.SelectedValueBinding = bind;

            // The combo box writes the chosen item's AddressId into the row and displays its
            // AddressName, so ConnectType ends up holding "0" or a channel key as text.
            ConnectType.SelectedValuePath = "AddressId";
            ConnectType.DisplayMemberPath = "AddressName";
            ConnectType.ItemsSource = AddressTransTypes;
            dgBottomUserDevice.Columns.Add(ConnectType);

            //타입
            DataGridComboBoxColumn Type = new DataGridComboBoxColumn();
            Type.CanUserReorder = false;
            Type.CanUserSort = false;
            Type.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0877", "타입"), 100, DataGridHeaderHeight);
            Binding bind1 = new Binding("Type");
            bind1.Mode = BindingMode.TwoWay;
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bind1.ValidatesOnExceptions = true;
            bind1.NotifyOnValidationError = true;
            Type.SelectedValueBinding = bind1;
            Type.SelectedValuePath = "AddressId";
            Type.DisplayMemberPath = "AddressName";
            // Type ids are "0" for BIT and "1" for Word. CellEditEnding and AddressClick test
            // these literal strings.
            Type.ItemsSource = new ObservableCollection<AddressTransType>() { new AddressTransType("0","BIT"), new AddressTransType("1", "Word") };
            dgBottomUserDevice.Columns.Add(Type);

            // 주소
            DataGridTemplateColumn DevicePowerType = new DataGridTemplateColumn();
            DevicePowerType.CanUserReorder = false;
            DevicePowerType.CanUserSort = false;
            DevicePowerType.HeaderTemplate = DataGridFunc.CreateHeader("주소", 150, DataGridHeaderHeight);

            // The editing template comes from CreateAddressBox, which is given AddressClick as its
            // handler. PreparingCellForEdit and CellEditEnding look inside that template for an
            // element named "_textbox". The display template shows Device as centered text.
            DevicePowerType.SetValue(DataGridTemplateColumn.CellEditingTemplateProperty, DataGridFunc.CreateAddressBox("Device", AddressClick));    //주소 감시
            DevicePowerType.SetValue(DataGridTemplateColumn.CellTemplateProperty, DataGridFunc.CreateTextBlock("Device", TextAlignment.Center));    //주소 값을 설정 다른건 안보이고 이게 보인다 

            dgBottomUserDevice.Columns.Add(DevicePowerType);

          
            //값
            DataGridTemplateColumn DeviceValue = new DataGridTemplateColumn();
            DeviceValue.CanUserReorder = false;
            DeviceValue.CanUserSort = false;
            DeviceValue.HeaderTemplate = DataGridFunc.CreateHeader(iasm.Module.GetAppResource("__SYS_0019", "값"), 100, DataGridHeaderHeight);
            DataTemplate DataTemplate_DeviceValue = new DataTemplate();
            // Uses the same flat-button pattern as the left grid's value column, here wired to
            // UserClick. The style is cleared and the border made transparent so only the bound
            // value shows.
            FrameworkElementFactory textblockHostObject = new FrameworkElementFactory(typeof(System.Windows.Controls.Button));
            textblockHostObject.SetBinding(System.Windows.Controls.Button.ContentProperty, DataGridFunc.CreateBaseBinding("DeviceNumberValue"));
            textblockHostObject.SetValue(System.Windows.Controls.Button.BorderThicknessProperty, new Thickness(0));
            textblockHostObject.SetValue(System.Windows.Controls.Button.BackgroundProperty, Brushes.Transparent);
            textblockHostObject.SetValue(System.Windows.Controls.Button.BorderBrushProperty, Brushes.Transparent);
            textblockHostObject.SetValue(System.Windows.Controls.Button.StyleProperty, null);
            RoutedEventHandler handlerButton = new RoutedEventHandler(UserClick);
            textblockHostObject.AddHandler(System.Windows.Controls.Button.ClickEvent, handlerButton, true);
            DataTemplate_DeviceValue.VisualTree = textblockHostObject;
            DeviceValue.CellTemplate = DataTemplate_DeviceValue;
            dgBottomUserDevice.Columns.Add(DeviceValue);

            // Rows are created in advance. Index equals each row's position and is what
            // CellEditEnding uses to find the row.
            for (int i = 0; i < 1000; i++)
            {
                DataGridTagInfos.Add(new UserDeviceData() { Index = i });
            }

            dgBottomUserDevice.ItemsSource = DataGridTagInfos;
            // Together these handlers enforce the entry order: connection type, then type, then
            // address.
            dgBottomUserDevice.BeginningEdit += dgBottomUserDevice_BeginningEdit;
            dgBottomUserDevice.PreparingCellForEdit += dgBottomUserDevice_PreparingCellForEdit;
            dgBottomUserDevice.CellEditEnding += dgBottomUserDevice_CellEditEnding;
        }

        /// <summary>
        /// Every column has CanUserReorder set to false, so DisplayIndex stays equal to the order
        /// the columns were added: 0 is connection type, 1 is type, 2 is address. Column 1 needs a
        /// connection type first, and column 2 needs both a connection type and a type. A refused
        /// edit shows a message, clears isCellEditMode and sets Cancel.
        /// </summary>
        private void dgBottomUserDevice_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (e.Cancel) return;
            isCellEditMode = true;
            UserDeviceData info = e.Row.Item as UserDeviceData;
            // The clone is made before the checks, so even a refused edit replaces the previous
            // snapshot.
            editOriginalInfo = info.CloneObject() as UserDeviceData;
            if (e.Column.DisplayIndex == 0)
            {

            }
            else if (e.Column.DisplayIndex == 1)
            {
                if (info.ConnectType.IsNullOrEmpty())
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1695", "연결 종류를 선택 하세요."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    isCellEditMode = false;
                    e.Cancel = true;
                }
            }
            else if (e.Column.DisplayIndex == 2)
            {
                if (info.ConnectType.IsNullOrEmpty())
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1695", "연결 종류를 선택 하세요."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    isCellEditMode = false;
                    e.Cancel = true;
                }
                else if (info.Type.IsNullOrEmpty())
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1696", "타입을 선택 하세요."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                    isCellEditMode = false;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// For the address column, focuses the editing text box and selects its text so typing
        /// replaces the old address.
        /// </summary>
        private void dgBottomUserDevice_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            if (e.Column.DisplayIndex == 2)
            {
                ContentPresenter contentPresenter = e.EditingElement as ContentPresenter;
                DataTemplate dataTemplate = contentPresenter.ContentTemplate;
                TextBox textbox = dataTemplate.FindName("_textbox", contentPresenter) as TextBox;
                textbox.Focus();
                textbox.SelectAll();
            }

        }
        /// <summary>
        /// Applies the rules that keep a committed row consistent; a cancelled edit changes nothing
        /// except the edit flag. Column 0: a changed connection type clears the address. Column 1:
        /// a BIT row keeps its address only if its code is in the bit area, and a Word row only if
        /// it is not. Column 2: the typed text is parsed against the project in the range that
        /// matches the row's type.
        /// </summary>
        private void dgBottomUserDevice_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The row is looked up by its Index in the collection. For these rows, Index equals
            // the position, so this is the same object the grid edited.
            UserDeviceData OldItem = DataGridTagInfos[(e.Row.Item as UserDeviceData).Index];
            // This snapshot is taken when editing began, before the binding changed the row.
            UserDeviceData originalInfo = editOriginalInfo ?? OldItem.CloneObject() as UserDeviceData;    
            if (e.EditAction == DataGridEditAction.Commit)
            {

                 if (e.Column.DisplayIndex == 0)
                    {
                        if (OldItem.ConnectType != originalInfo.ConnectType)
                        {
                            //값이 변경됬으면 초기화를 해준다.
                            OldItem.ClearAddress();
                        }
                    }
                    else if (e.Column.DisplayIndex == 1)
                    {
                        // TYPE에 따라 값을 초기화 한다.
                        if (OldItem.Type == "0") // BIT 구분 일때
                        {
                            // For example, switching a row whose code is a word code to BIT clears
                            // it, because GetDevCodeArea does not return Area for that code. A row
                            // with a bit code keeps its address.
                            if (AddressFunc.GetDevCodeArea(OldItem.DevCode) != DeviceCodeArea.Area)
                            {
                                OldItem.ClearAddress();
                            }
                        }
                        else //WORD 구분 일때
                        {
                            if (AddressFunc.GetDevCodeArea(OldItem.DevCode) == DeviceCodeArea.Area)
                            {
                                OldItem.ClearAddress();
                            }
                        }
                    }
                    else if (e.Column.DisplayIndex == 2)
                    {
                        ContentPresenter contentPresenter = e.EditingElement as ContentPresenter;
                        DataTemplate dataTemplate = contentPresenter.ContentTemplate;
                        TextBox textbox = dataTemplate.FindName("_textbox", contentPresenter) as TextBox;
                        // Parsing runs only when the text differs from the current Device string.
                        // On success, the numeric parts are set first, Device is reformatted by
                        // GetAddressDisplay, and DeviceInit rebuilds TAG. On failure, the text box
                        // is put back to the old Device.
                        if (textbox.Text != OldItem.Device)
                        {
                            AddressData addr = new AddressData();
                            addr.Device = new DeviceAddress();
                            addr.AddressType = AddressTargetType.Device;
                            // The initial All is always replaced: type "1" uses Word, and any
                            // other type uses Bit.
                            AddressFunc.AddressRange mode = AddressFunc.AddressRange.All;
                            if (OldItem.Type == "1")   //"BIT"  0  "WORD"  1
                                mode = AddressFunc.AddressRange.Word;
                            else
                                mode = AddressFunc.AddressRange.Bit;

                            // On true, the parsed parts are read back from addr, which
                            // GetStringAddress receives by ref.
                            if (AddressFunc.GetStringAddress(PData, textbox.Text, mode, ref addr))
                            {
                                OldItem.ChannelNo = addr.Device.ChannelNo;
                                OldItem.StationNo = addr.Device.StationNo;
                                OldItem.DevCode = addr.Device.DevCode;
                                OldItem.DeviceAddress = addr.Device.DevAddress;
                                OldItem.Device = AddressFunc.GetAddressDisplay(PData, addr.Device.ChannelNo, addr.Device.StationNo, addr.Device.DevCode, addr.Device.DevAddress);
                                OldItem.DeviceInit();
                            }
                            else
                            {
                                textbox.Text = OldItem.Device;
                            }
                        }
                    }
            }
            else
            {
            }
            // Reset after both commit and cancel.
            isCellEditMode = false;

        }

        /// <summary>
        /// Opens the address picker for a user row. The picker starts from a new DeviceAddress when
        /// Device is empty, otherwise from one built from the row's numeric parts. BIT rows are
        /// limited to the bit area and Word rows to the four word areas. Internal rows pass
        /// ChannelModes.Internal with channel -1; other rows pass ChannelModes.External with
        /// ConnectType converted to an integer. A Type other than "0" or "1" returns without
        /// showing the dialog.
        /// </summary>
        private void AddressClick(object sender, RoutedEventArgs e)
        {
            UserDeviceData info = (sender as FrameworkElement).DataContext as UserDeviceData;
            FrmAddrDeviceSettingEx Dlg = new FrmAddrDeviceSettingEx();
            // The dialog receives the main window's CONFIG only when a client main window exists.
            if (PROJECTDEFINE.ClientMain != null)
                Dlg.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;

            Dlg.isTagEnable = false;
            if (info.Device.IsNullOrEmpty())    //Device에 아무것도 없으면 실행
            {
                if (info.Type == "0") //BIT
                {
                    if (info.ConnectType == "0")
                    {
                        Dlg.Load(PData, new DeviceAddress(), ChannelModes.Internal, new List<DeviceCodeArea>() { DeviceCodeArea.Area }, -1);
                    }
                    else
                    {
                        Dlg.Load(PData, new DeviceAddress(), ChannelModes.External, new List<DeviceCodeArea>() { DeviceCodeArea.Area }, info.ConnectType.ToInteger());
                    }
                }
                else if (info.Type == "1") //Word
                {
                    if (info.ConnectType == "0")
                    {
                        Dlg.Load(PData, new DeviceAddress(), ChannelModes.Internal, new List<DeviceCodeArea>() { DeviceCodeArea.Internal_WORD,
                            DeviceCodeArea.External_WORD, DeviceCodeArea.Link_WORD, DeviceCodeArea.Special_WORD}, -1);
                    }
                    else
                    {
                        Dlg.Load(PData, new DeviceAddress(), ChannelModes.External, new List<DeviceCodeArea>() { DeviceCodeArea.Internal_WORD,
                            DeviceCodeArea.External_WORD, DeviceCodeArea.Link_WORD,DeviceCodeArea.Special_WORD }, info.ConnectType.ToInteger());
                    }
                }
                else
                    return;

                // On OK with a selected item, the row takes channel, station and address from
                // Dlg.Data and the code from Dlg.m_Curitem. Device is then reformatted and TAG
                // rebuilt, in that order, so TAG sees the new numbers.
                bool? rec = Dlg.ShowDialog();
                if (rec == true)
                {
                    if (Dlg.m_Curitem == null) return;

                    info.ChannelNo = Dlg.Data.ChannelNo;
                    info.StationNo = Dlg.Data.StationNo;
                    info.DevCode = Dlg.m_Curitem.devCode;
                    info.DeviceAddress = Dlg.Data.DevAddress;
                    info.Device = AddressFunc.GetAddressDisplay(PData, info.ChannelNo, info.StationNo, info.DevCode, info.DeviceAddress);
                    info.DeviceInit();
                }
            }
            else
            {
                // The row already has an address, so the picker opens on the row's current numeric
                // parts.
                DeviceAddress Device = new DeviceAddress();
                Device.ChannelNo = info.ChannelNo;
                Device.StationNo = info.StationNo;
                Device.DevCode = info.DevCode;
                Device.DevAddress = info.DeviceAddress;

                if (info.Type == "0") //BIT
                {
                    if (info.ConnectType == "0")
                    {
                        Dlg.Load(PData,  Device, ChannelModes.Internal, new List<DeviceCodeArea>() { DeviceCodeArea.Area }, -1);
                    }
                    else
                    {
                        Dlg.Load(PData,  Device, ChannelModes.External, new List<DeviceCodeArea>() { DeviceCodeArea.Area }, info.ConnectType.ToInteger());
                    }
                }
                else if (info.Type == "1") //Word
                {
                    if (info.ConnectType == "0")
                    {
                        Dlg.Load(PData,  Device, ChannelModes.Internal, new List<DeviceCodeArea>() { DeviceCodeArea.Internal_WORD,
                            DeviceCodeArea.External_WORD, DeviceCodeArea.Link_WORD,DeviceCodeArea.Special_WORD}, -1);
                    }
                    else
                    {
                        Dlg.Load(PData,  Device, ChannelModes.External, new List<DeviceCodeArea>() { DeviceCodeArea.Internal_WORD,
                            DeviceCodeArea.External_WORD, DeviceCodeArea.Link_WORD, DeviceCodeArea.Special_WORD }, info.ConnectType.ToInteger());
                    }
                }
                else
                    return;

                // Same update as in the empty-address branch.
                bool? rec = Dlg.ShowDialog();
                if (rec == true)
                {
                    if (Dlg.m_Curitem == null) return;

                    info.ChannelNo = Dlg.Data.ChannelNo;
                    info.StationNo = Dlg.Data.StationNo;
                    info.DevCode = Dlg.m_Curitem.devCode;
                    info.DeviceAddress = Dlg.Data.DevAddress;

                    info.Device = AddressFunc.GetAddressDisplay(PData,info.ChannelNo, info.StationNo, info.DevCode, info.DeviceAddress);
                    info.DeviceInit();
                }
            }

          
        }

        /// <summary>
        /// Opens the write dialog for a user row that has an address. The row is wrapped in an
        /// AddressDatainfo whose real address is the row's TAG and whose current value is the last
        /// one read. The device is written only if the dialog returns true.
        /// </summary>
        void UserClick(object sender, RoutedEventArgs e)
        {
            UserDeviceData info = (sender as FrameworkElement).DataContext as UserDeviceData;
            // Every path here sets Device together with TAG, so an empty Device means there is no
            // address to write.
            if (info.Device.IsNullOrEmpty())
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1697", "주소를 선택 하세요."), MessageBoxButton.OK, MessageBoxImage.Error, -1);
                return;
            }

            FrmSimDeviceValue frm = new FrmSimDeviceValue(PData, new AddressDatainfo() { RealAddressType = AddressTypes.AddressData,  RealAddressData=new AddressData() {AddressType = AddressTargetType.Device, Device = info.TAG }              ,DeviceNumberValue = info.DeviceNumberValue }, true);
            bool? rec = frm.ShowDialog();
            if (rec == true)
                PROJECTDEFINE.SimulationManage.WriteDevice(frm.ReadWriteInfo);

        }


        /// <summary>
        /// 각각의 디바이스를 리프레시한다
        /// </summary>
        void UserDeviceRefresh()
        {
            // Rows without a TAG, because they never got an address or were cleared, are skipped.
            // For the rest, a read descriptor is built from TAG and the value stored back, which
            // updates the grid through DeviceNumberValue's PropertyChanged.
            for(int i =0; i<DataGridTagInfos.Count; i++)
            {
                UserDeviceData info = DataGridTagInfos[i];
                if (info.TAG == null) continue;
                
                DeviceRWinfo rwinfo =  SimulationUIFunc.ToDeviceRWinfo(new AddressDatainfo() { RealAddressType = AddressTypes.AddressData, RealAddressData = new AddressData() { AddressType = AddressTargetType.Device, Device = info.TAG }, DeviceNumberValue = info.DeviceNumberValue });
                DataGridTagInfos[i].DeviceNumberValue = PROJECTDEFINE.SimulationManage.ReadDevice(rwinfo);
            }
        }

        /// <summary>
        /// 디바이스 전환 변수
        /// </summary>
        private class AddressTransType : INotifyPropertyChanged
        {
            /// <summary>
            /// Text shown in the combo box, through DisplayMemberPath.
            /// </summary>
            public String AddressName { get; set; }
            private String _AddressId;
            /// <summary>
            /// Value written into the row, through SelectedValuePath: "0" or "1" in the type
            /// column, and "0" or a channel key in the connection column.
            /// </summary>
            public String AddressId
            {
                get
                {
                    return _AddressId;
                }
                set
                {
                    _AddressId = value;
                    OnPropertyChanged("AddressId");
                }
            }
            /// <summary>
            /// Sets both values. The id goes through the property, so PropertyChanged is raised,
            /// although no handler can be attached yet during construction.
            /// </summary>
            public AddressTransType(String id,String name)
            {
                AddressName = name;
                AddressId = id;
            }


            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string prop)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion
    }
}
