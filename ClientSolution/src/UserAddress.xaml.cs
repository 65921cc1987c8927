/*
 * Edits an AddressData through the embedded txtdeviceName editor, with a detail button that opens
 * a full settings dialog. Each of the three Load overloads picks a mode (channel, project or
 * address-size check) and then follows the same steps: give a device address a Device object,
 * snapshot Data into CanecelData, load the editor, attach its callbacks and refresh. Changes are
 * reported through EventPropertyChanged with the live Data and through EventPropertytwoChanged
 * with a copied before-value and the after-value. isButttonClick keeps the editor's lost-focus
 * callback from refreshing while the detail button handles a click. The Header and HeaderLength
 * dependency properties set the label text and the width of the first grid column.
 */
namespace ClientSolution
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using sydetro.Type;
    using sydetro;

    using LibrarySolution;
using static sydetro.iasm;

    public partial class UserAddress : UserControl
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Subscribers receive a copy of Before made by CopyHwCommStruct, not the object itself.
        /// Nothing runs when no handler is attached.
        /// </summary>
        private void FireEventPropertytwoChanged(AddressData Before, AddressData After)
        {
            if (EventPropertytwoChanged != null)
            {
                AddressData Temp = new AddressData();
                Temp = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Before);

                EventPropertytwoChanged(Temp, After);
            }
        }

        private void FireAddressChange()
        {
            // Passes the same Data instance this control keeps editing.
            if (EventPropertyChanged != null) EventPropertyChanged(Data);
        }

        /// <summary>
        /// 디바이스 이름
        /// </summary>
        public String GetDeviceName
        {
            get
            {
                return txtdeviceName.Text;
            }
        }

        /// <summary>
        /// Instance shared with the caller. Editor callbacks and the detail dialog write the new
        /// Device back into it.
        /// </summary>
        public AddressData Data;
        /// <summary>
        /// Snapshot of Data taken in Load after a missing Device has been filled in. It is passed
        /// to the editor along with Data.
        /// </summary>
        public AddressData CanecelData;
        /// <summary>
        /// When null in channel mode, the detail button first asks for BIT/WORD areas and keeps the
        /// answer in TempType.
        /// </summary>
        private List<DeviceCodeArea> Type;
        private ProjectData Pdata;
        private ChannelModes Mode;

        public Action<AddressData> EventPropertyChanged = null;
        public Action<AddressData, AddressData> EventPropertytwoChanged = null;
        public Action<int> EventAddressWindowsClose = null;

        private AddressFunc.DeviceModes DeviceMode = AddressFunc.DeviceModes.ChannelMode;
        /// <summary>
        /// Used only in the address-size check mode. It is passed on to the channel list and the
        /// settings dialog.
        /// </summary>
        private byte CheckAddressSize = 0;
        private bool isButttonClick = false;
        /// <summary>
        /// Remembers the last BIT/WORD choice between clicks. The next prompt is seeded with it,
        /// and a cancelled prompt leaves it unchanged.
        /// </summary>
        private List<DeviceCodeArea> TempType = null;

        public UserAddress()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Channel-mode overload. Mode is not set here and keeps whatever value it already had.
        /// </summary>
        public void Load(ProjectData m_Pdata, AddressData _Data, List<DeviceCodeArea> _Type = null, bool isAnimation = false)
        {
            DeviceMode = AddressFunc.DeviceModes.ChannelMode;
            Data = _Data;
            Type = _Type;
            Pdata = m_Pdata;

            // A device address without a Device gets an empty one, and listeners are notified
            // before the editor is loaded.
            if (Data.AddressType == AddressTargetType.Device)
            {
                if (Data.Device == null) Data.Device = new DeviceAddress();
                FireAddressChange();
            }

            CanecelData = new AddressData();
            CanecelData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Data);

            txtdeviceName.Load(Pdata, CanecelData, Data, Type, DeviceMode, Mode);

            // Order matters here: handlers of EventPropertytwoChanged run before After.Device is
            // copied into Data, so at that point Data still holds the old Device.
            txtdeviceName.AddressChanage = new Action<AddressData, AddressData>((Before, After) =>
            {
                RefreshTag();
                FireEventPropertytwoChanged(Before, After);
                Data.Device = After.Device;
            });

            // Focus leaving the editor because the detail button was pressed only clears the flag.
            // Any other focus loss refreshes the label and raises EventPropertyChanged.
            txtdeviceName.LostkeyBoardEvent = new Action<int>((e) =>
            {
                if (isButttonClick == true)
                {
                    isButttonClick = false;

                    return;
                }

                RefreshTag();
                FireAddressChange();
            });

            RefreshDeviceAddress();
        }

        /// <summary>
        /// Project-mode overload. It also stores Mode, which reaches both the editor and the
        /// settings dialog.
        /// </summary>
        public void Load(ProjectData m_Pdata, AddressData _Data, ChannelModes m_Mode, List<DeviceCodeArea> _Type = null)
        {
            DeviceMode = AddressFunc.DeviceModes.ProjectMode;
            Data = _Data;
            Type = _Type;
            Pdata = m_Pdata;
            Mode = m_Mode;

            if (Data.AddressType == AddressTargetType.Device)
            {
                if (Data.Device == null) Data.Device = new DeviceAddress();
                FireAddressChange();
            }

            CanecelData = new AddressData();
            CanecelData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Data);

            txtdeviceName.Load(Pdata, CanecelData, Data, Type, DeviceMode, Mode);

            txtdeviceName.AddressChanage = new Action<AddressData, AddressData>((Before, After) =>
            {
                RefreshTag();
                FireEventPropertytwoChanged(Before, After);
                Data.Device = After.Device;
            });

            txtdeviceName.LostkeyBoardEvent = new Action<int>((e) =>
            {
                if (isButttonClick == true)
                {
                    isButttonClick = false;

                    return;
                }

                RefreshTag();
                FireAddressChange();
            });

            RefreshDeviceAddress();
        }

        /// <summary>
        /// Address-size check overload. Type is not assigned here, so it keeps its previous value,
        /// which is null on a new control.
        /// </summary>
        public void Load(ProjectData m_Pdata, AddressData _Data, byte _CheckAddressSize)
        {
            DeviceMode = AddressFunc.DeviceModes.DeviceAddressSpaceCheckMode;
            Data = _Data;
            Pdata = m_Pdata;
            CheckAddressSize = _CheckAddressSize;

            if (Data.AddressType == AddressTargetType.Device)
            {
                if (Data.Device == null) Data.Device = new DeviceAddress();
                FireAddressChange();
            }

            CanecelData = new AddressData();
            CanecelData = sydetro.iasm.Convert.CopyHwCommStruct<AddressData>(Data);

            txtdeviceName.Load(Pdata, CanecelData, Data, Type, DeviceMode, Mode);

            txtdeviceName.AddressChanage = new Action<AddressData, AddressData>((Before, After) =>
            {
                RefreshTag();
                FireEventPropertytwoChanged(Before, After);
                Data.Device = After.Device;
            });

            txtdeviceName.LostkeyBoardEvent = new Action<int>((e) =>
            {
                if (isButttonClick == true)
                {
                    isButttonClick = false;

                    return;
                }

                RefreshTag();
                FireAddressChange();
            });

            RefreshDeviceAddress();
        }

        private void btndetail_Click(object sender, MouseButtonEventArgs e)
        {
            if (Data == null) return;

            // Set before any dialog opens, so a lost-focus callback from the editor during this
            // click skips its refresh. It is cleared again at the end.
            isButttonClick = true;

            if (Data.AddressType == AddressTargetType.Device)
            {
                List<NameValue> Temp = new List<NameValue>();

                // The candidate channels depend on the mode. An empty list shows an error and no
                // settings dialog opens.
                if (DeviceMode == AddressFunc.DeviceModes.DeviceAddressSpaceCheckMode) //OpenMod에서는 DeviceAddressSizeCheckMode(2)*
                {
                    Temp = AddressFunc.CreateChannelALLAddrSizeList(Pdata, CheckAddressSize);
                }
                else //ProjectMode(1), ChannelMode(0)
                {
                    // main is null when ClientMain was null at construction. CustomAuthMods.NO is
                    // used in that case.
                    if (main != null) Temp = AddressFunc.CreateChannelList(main.CONFIG.CustomAuthMode, Pdata, Type);
                    else Temp = AddressFunc.CreateChannelList(CustomAuthMods.NO, Pdata, Type);
                }

                if (Temp.Count == 0)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_0573", "주소 영역이 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //Type.None의 Channel에 대해 예외처리 (BIT/WORD주소선택)
                if (Type == null && DeviceMode == AddressFunc.DeviceModes.ChannelMode)
                {
                    FrmAdrressBitWordSetting win1 = new FrmAdrressBitWordSetting();
                    win1.Load(TempType);
                    bool? dr1 = win1.ShowDialog();

                    if (dr1 == true)
                    {
                        TempType = win1.Type;
                    }
                }

                var win = new FrmAddrDeviceSettingEx();
                win.Owner = Window.GetWindow(this);

                if (PROJECTDEFINE.ClientMain != null) win.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;

                // Each mode calls a different dialog Load overload with its own extra argument:
                // Type or TempType, Mode with Type, or CheckAddressSize.
                switch (DeviceMode)
                {
                    case AddressFunc.DeviceModes.ChannelMode: //0
                        if (Type == null) win.Load(Pdata, Data.Device, TempType);
                        else win.Load(Pdata, Data.Device, Type);

                        break;
                    case AddressFunc.DeviceModes.ProjectMode: //1
                        win.Load(Pdata, Data.Device, Mode, Type, -1);
                        break;

                    case AddressFunc.DeviceModes.DeviceAddressSpaceCheckMode: //2
                        win.Load(Pdata, Data.Device, CheckAddressSize);
                        break;
                }

                bool? dr = win.ShowDialog();

                // On OK the new Device replaces Data.Device. The before-value is a fresh
                // AddressData holding only the dialog's BeforeData as its Device.
                // EventAddressWindowsClose(1) fires below whether the dialog was accepted or
                // cancelled, but only for device addresses.
                if (dr == true)
                {
                    Data.Device = win.Data;

                    AddressData beforeData = new AddressData();
                    beforeData.Device = win.BeforeData;

                    FireEventPropertytwoChanged(beforeData, Data);

                    RefreshDeviceAddress();
                    FireAddressChange();
                }

                if (EventAddressWindowsClose != null) EventAddressWindowsClose(1);
            }

            isButttonClick = false;
        }

        public void ForeFocusChange()
        {
            txtdeviceName.ForeFocusChange();
        }
        /// <summary>
        /// Reloads the editor with the current Data and CheckAddressSize, redraws its address, then
        /// updates the label. The Load overloads therefore load the editor twice.
        /// </summary>
        private void RefreshDeviceAddress()
        {
            txtdeviceName.Load(Pdata, CanecelData, Data, Type, DeviceMode, Mode, CheckAddressSize);
            txtdeviceName.RefreshAddress();
            RefreshTag();
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(String), typeof(UserAddress),
            new PropertyMetadata(new PropertyChangedCallback(HeaderCallBack)));

        public String Header
        {
            get
            {
                return (String)GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
            }
        }

        private static void HeaderCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sender = d as UserAddress;

            if (e.NewValue == e.OldValue)
            {
                return;
            }

            // Setting Header writes the label directly. RefreshTag also prefers a non-empty Header
            // over its fallback text.
            sender.lblstate.Content = e.NewValue;
        }

        private void RefreshTag()
        {
            if (Data == null) return;
            if (Data.Device == null) return;

            // A non-empty Header always wins. Otherwise the label reads "Tag" or "Device"
            // depending on UseTag.
            if (Data.Device.UseTag == true)
            {
                if (Header == null || Header == "") lblstate.Content = "Tag";
                else lblstate.Content = Header;
            }
            else
            {
                if (Header == null || Header == "") lblstate.Content = "Device";
                else lblstate.Content = Header;
            }
        }


        /// <summary>
        /// The default of 98 does not invoke the callback, so the first column's width changes only
        /// when a value is actually set.
        /// </summary>
        public static readonly DependencyProperty HeaderLengthProperty =
          DependencyProperty.Register("HeaderLength", typeof(Double), typeof(UserAddress),
          new PropertyMetadata((Double)98, new PropertyChangedCallback(HeaderLengthPropertyChanged)));

        public Double HeaderLength
        {
            get
            {
                return (Double)GetValue(HeaderLengthProperty);
            }
            set
            {
                SetValue(HeaderLengthProperty, value);
            }
        }

        private static void HeaderLengthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sender = d as UserAddress;

            if (e.NewValue == e.OldValue)
            {
                return;
            }

            // Expects gdDev to define at least one column.
            sender.gdDev.ColumnDefinitions[0].Width = new GridLength((Double)e.NewValue);
        }
    }

}
