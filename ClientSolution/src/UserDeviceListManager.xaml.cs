/*
 * Code-behind for a WPF control that shows and edits the communication settings of one PLC device
 * belonging to a machine model. Load stores the machine, the full device list, the device being
 * edited and the parent selector, then calls Refresh. Refresh fills the labels and shows either
 * the serial or the Ethernet panel depending on Data.IF. It also binds every field with a lambda
 * that writes edits straight back into that same DeviceSetting. The edit button opens
 * FrmDeviceSelect, copies its results into DeviceData, clears conflicting serial modes on the
 * other device, resets the tab header and rebuilds the view. Mirror and bypass choices go through
 * EthernetMirrorTypeChange, which shows the master or slave sub-panel and recolours the channel
 * tab, while the SET_PROJECT_DEVICE_* methods apply layout data to individual controls.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using sydetro;
using sydetro.Type;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserDeviceListManager.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserDeviceListManager
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The device whose settings are displayed; every lambda bound in Refresh captures this
        /// object, so user edits change it in place and the owner sees them through this same
        /// reference.
        /// </summary>
        public DeviceSetting DeviceData;
        /// <summary>
        /// Tab control that holds one tab per channel; it stays null until the owner assigns
        /// DeviceTabControl, and while it is null UpdateTabHeader does nothing.
        /// </summary>
        private System.Windows.Controls.TabControl _deviceTabControl = null;
        /// <summary>
        /// Parent selector, told to refresh its buttons once the edit dialog has been accepted and
        /// its results applied.
        /// </summary>
        private UserModelSelect _parent;
        /// <summary>
        /// Machine model the device belongs to; it filters the interface choices in Refresh and is
        /// passed to the validity check and the edit dialog.
        /// </summary>
        private ModelSetting TargetMachine;
        /// <summary>
        /// All devices configured for the machine; GetOtherDevice indexes it by position, and the
        /// RS485 mirror check scans every entry for a serial mirror or bypass mode.
        /// </summary>
        private List<DeviceSetting> TargetDevices;

        public UserDeviceListManager()
        {
            // Must run before Load, because Refresh writes to the named controls that this call
            // creates from the XAML.
            InitializeComponent();
        }
        public System.Windows.Controls.TabControl DeviceTabControl
        {
            get { return _deviceTabControl; }
            set { _deviceTabControl = value; }
        }
        /// <summary>
        /// Entry point that must be called before any handler fires, since every handler relies on
        /// the fields set here; Refresh is forced so that the first change reported by the
        /// interface selector is ignored.
        /// </summary>
        public void Load(ModelSetting m_TargetMachine, List<DeviceSetting> m_TargetDevices, DeviceSetting m_DeviceData, UserModelSelect parent)
        {
            _parent = parent;
            TargetMachine = m_TargetMachine;
            TargetDevices = m_TargetDevices;
            DeviceData = m_DeviceData;
            Refresh(DeviceData, true);
        }
        /// <summary>
        /// Mouse handler for the edit control: it lets the user pick a new device model or
        /// communication info and applies the result to DeviceData.
        /// </summary>
        private void btnEdit_Click_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FrmDeviceSelect frm = new FrmDeviceSelect();
            frm.Owner = System.Windows.Window.GetWindow(this);
            // The dialog is prefilled with the current machine, the sibling devices and this
            // device so it can offer only compatible choices.
            frm.Load_MODIFYData(TargetMachine, TargetDevices, DeviceData);
            var result = frm.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true applies changes, so
            // cancelling or closing leaves DeviceData untouched.
            if (result == true)
            {
                // Every result entry is written into the same DeviceData, so when ResultData holds
                // several items the values of the last one remain, although the reset, header and
                // refresh steps run for each item.
                for (int i = 0; i < frm.ResultData.Count; i++)
                {
                    DeviceSetting newDevice = frm.ResultData[i];

                    // When the dialog reports a full update, the model identity, station range,
                    // series and command list are replaced; otherwise only the interface and the
                    // selected communication info change.
                    if (frm.isIUpdateTotal)
                    {
                        DeviceData.UsedDevice = newDevice.UsedDevice;
                        DeviceData.PlcModelName = newDevice.PlcModelName;
                        DeviceData.PlcModelID = newDevice.PlcModelID;
                        DeviceData.Manufactor = newDevice.Manufactor;
                        DeviceData.IF = newDevice.IF;
                        DeviceData.ConnectType = newDevice.ConnectType;
                        DeviceData.AddressSetting = newDevice.AddressSetting;
                        DeviceData.UseStationNo = newDevice.UseStationNo;
                        DeviceData.StationNoMin = newDevice.StationNoMin;
                        DeviceData.StationNoMax = newDevice.StationNoMax;
                        DeviceData.Series = newDevice.Series;
                        DeviceData.DeviceCommList = newDevice.DeviceCommList;
                        DeviceData.SelectedDeviceInfo = newDevice.SelectedDeviceInfo;
                    }
                    else
                    {
                        DeviceData.IF = newDevice.IF;
                        DeviceData.SelectedDeviceInfo = newDevice.SelectedDeviceInfo;
                    }
                    // Runs before the view is rebuilt so that the sibling device is no longer in a
                    // conflicting serial mode when this device's mirror options are shown.
                    ResetOpMode(DeviceData);
                    // Puts the header back to the plain black style without the [Mirror] marker;
                    // it becomes red again only if EthernetMirrorTypeChange later runs with a
                    // mirror or bypass mode.
                    UpdateTabHeader(DeviceData, false);
                    // Rebuilds the whole view from DeviceData with a forced refresh, because the
                    // interface or model may have changed which panel and which options apply.
                    Refresh(DeviceData, true);
                }
                // Called once after all results are applied, not once per item.
                _parent.RefreshButton();
            }
        }
        /// <summary>
        /// With two or more devices, looks up the sibling at the fixed position derived from this
        /// device's ChannelKey; if that sibling is in SerialMirror or SerialBypass mode, it is set
        /// back to Normal.
        /// </summary>
        private void ResetOpMode(DeviceSetting data)
        {
            // With a single device no sibling exists, so nothing is reset.
            if (TargetDevices.Count > 1)
            {
                DeviceSetting otherDevice = GetOtherDevice(data.ChannelKey);
                // The null check covers the case where GetOtherDevice's index lies outside the
                // list.
                if (otherDevice != null && IsSpecialSerialOpMode(otherDevice.SelectedDeviceInfo.IFSetting.Serial.OpMode))
                {
                    SetDeviceOpModeToNormal(otherDevice.SelectedDeviceInfo);
                }
            }
        }

        /// <summary>
        /// Mutates the passed communication info in place, so the change is visible through every
        /// DeviceSetting that refers to it.
        /// </summary>
        private void SetDeviceOpModeToNormal(DeviceSettingCommInfo deviceInfo)
        {
            deviceInfo.IFSetting.Serial.OpMode = OpMode.Normal;
        }

        /// <summary>
        /// Maps a channel key to a list position: key 1 gives index 1 and any other key gives index
        /// 0; for example key 2 gives TargetDevices[0].
        /// </summary>
        private DeviceSetting GetOtherDevice(int channelKey)
        {
            int index = (channelKey == 1) ? 1 : 0;
            // With a one-element list, key 1 yields index 1, which fails the upper bound test, so
            // the method returns null.
            return (index >= 0 && index < TargetDevices.Count) ? TargetDevices[index] : null;
        }

        /// <summary>
        /// Only these two serial modes count as the special modes that block mirror selection and
        /// are cleared on the sibling.
        /// </summary>
        private bool IsSpecialSerialOpMode(OpMode opMode)
        {
            return opMode == OpMode.SerialMirror || opMode == OpMode.SerialBypass;
        }

        /// <summary>
        /// Rebuilds every field from Data and rebinds all handlers; because EventTextChanged is
        /// assigned with = rather than +=, each call replaces the previous lambdas instead of
        /// stacking them, and isForceRefresh is only consumed by the interface selector handler.
        /// </summary>
        private void Refresh(DeviceSetting Data, bool isForceRefresh = false)
        {
            Manufactor.Text = Data.Manufactor;
            Series.Text = Data.Series;
            PlcModelName.Text = Data.PlcModelName;

            // Finds the display name for the connect type by comparing each code's value string
            // with the enum's integer as a string; if no entry matches, ConnectType keeps whatever
            // text it had before.
            foreach (NameValue nv in COMMCODEINFO.GetCommCodeListNameValue(typeof(DeviceConnectType)))
            {
                if (nv.Value == Data.ConnectType.ToInteger().ToString())
                {
                    ConnectType.Text = nv.Name;
                    break;
                }
            }

            // Hidden in every branch of this method, so the used-device control is never shown by
            // Refresh.
            UseDevice.Visibility = Visibility.Hidden;

            // RS232 and RS485 share the serial panel; an interface that is neither these nor TCPIP
            // changes neither panel's visibility.
            if (Data.IF == CommInterface.RS232 || Data.IF == CommInterface.RS485)
            {
                grserial.Visibility = Visibility.Visible;
                grEthernet.Visibility = Visibility.Hidden;
                // A read-only communication info disables the whole serial panel while it stays
                // visible.
                grserial.IsEnabled = !Data.SelectedDeviceInfo.isReadOnly;

                // Group header: the localized communication label followed by the device's
                // CommMode in parentheses.
                grbox.Header = Module.GetAppResource("__SYS_0387", "통신", "", "", "") + "(" + Data.SelectedDeviceInfo.CommMode.ToString() + ")";
                // Each combo follows the same order: list first, then handler, then the initial
                // text taken from the stored enum's integer value, which matches the numeric
                // strings used as list values.
                SBitrate.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(Baud));
                SBitrate.EventTextChanged = e =>
                {
                    // The selected code string is converted to an integer and cast straight to the
                    // enum, with no range check at this point.
                    Data.SelectedDeviceInfo.IFSetting.Serial.Bitrate = (Baud)e.Text.ToInteger();
                };
                SBitrate.Text = Data.SelectedDeviceInfo.IFSetting.Serial.Bitrate.ToInteger().ToString();

                SDataBit.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DataBit));
                SDataBit.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.DataBit = (DataBit)e.Text.ToInteger();
                };
                SDataBit.Text = Data.SelectedDeviceInfo.IFSetting.Serial.DataBit.ToInteger().ToString();

                SFlowControl.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SerialFlowControl));
                SFlowControl.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.FlowControl = (SerialFlowControl)e.Text.ToInteger();
                };
                SFlowControl.Text = Data.SelectedDeviceInfo.IFSetting.Serial.FlowControl.ToInteger().ToString();

                SParity.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ParityType));
                SParity.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.Parity = (ParityType)e.Text.ToInteger();
                };
                SParity.Text = Data.SelectedDeviceInfo.IFSetting.Serial.Parity.ToInteger().ToString();

                SStopBit.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(StopBit));
                SStopBit.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.StopBit = (StopBit)e.Text.ToInteger();
                };
                SStopBit.Text = Data.SelectedDeviceInfo.IFSetting.Serial.StopBit.ToInteger().ToString();

                // Timeout, send-wait time and retry count are limited to 0 through 65535, the
                // range of the ushort that ToUShort produces.
                Serial_TimeOut.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                Serial_TimeOut.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.TimeOut = e.Text.ToUShort();
                };
                Serial_TimeOut.Text = Data.SelectedDeviceInfo.IFSetting.Serial.TimeOut.ToString();

                Serial_SendwaitTime.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                Serial_SendwaitTime.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.SendwaitTime = e.Text.ToUShort();
                };
                Serial_SendwaitTime.Text = Data.SelectedDeviceInfo.IFSetting.Serial.SendwaitTime.ToString();

                Serial_RetryCount.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                Serial_RetryCount.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.RetryCount = e.Text.ToUShort();
                };
                Serial_RetryCount.Text = Data.SelectedDeviceInfo.IFSetting.Serial.RetryCount.ToString();

                // Group pack count is limited to 0 through 16, a narrower range than the other
                // numeric fields.
                Serial_GroupPackInterval.NumberArea = new double[2]
{
                    0,
                    16
};
                Serial_GroupPackInterval.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Serial.GroupPack = e.Text.ToUShort();
                };
                Serial_GroupPackInterval.Text = Data.SelectedDeviceInfo.IFSetting.Serial.GroupPack.ToString();


                //=== Mirror (RS232/RS485) ===

                if (Data.SelectedDeviceInfo.IFSetting.Serial.MirrorFeatureSupported == MirrorCommOptionTypes.RS232Mirror || Data.SelectedDeviceInfo.IFSetting.Serial.MirrorFeatureSupported == MirrorCommOptionTypes.RS485Mirror)
                {
                    // Mirror settings are created on demand so that the bindings below can
                    // dereference EthernetMirror without a null check.
                    if (Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror == null)
                        Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror = new DeviceEthernetMirrorSetting();

                    // The mirror group and the operation mode selector become visible, but both
                    // sub-panels stay hidden until EthernetMirrorTypeChange picks one based on the
                    // op mode.
                    grboxMirror.Visibility = Visibility.Visible;
                    OperMode.Visibility = Visibility.Visible;
                    grMirrorSlave.Visibility = Visibility.Hidden;
                    grMirrorMaster.Visibility = Visibility.Hidden;

                    {
                        // A local flag captured by this Refresh call's lambda, so every Refresh
                        // gets a fresh guard; it stops the handler from re-entering itself when it
                        // resets OperMode.Text.
                        bool isHandlingTextChanged = false;  // 상태 변수 선언
                        OperMode.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(EthernetMirrorTypes));
                        OperMode.EventTextChanged = e =>
                        {

                            // A nested change notification raised while the handler is running
                            // returns immediately.
                            if (isHandlingTextChanged) return; // 재귀 호출 방지
                            isHandlingTextChanged = true;
                            // For RS485 mirror support, every device in the list is checked for a
                            // serial mirror or bypass mode; for RS232 mirror support, only this
                            // device's own mode is checked.
                            if (Data.SelectedDeviceInfo.IFSetting.Serial.MirrorFeatureSupported == MirrorCommOptionTypes.RS485Mirror)
                            {
                                bool isRtuOrTcp = false;
                                foreach (DeviceSetting target in TargetDevices)
                                {
                                    // Any single match among the devices, this one included, is
                                    // enough to block the change.
                                    if (target.SelectedDeviceInfo.IFSetting.Serial.OpMode == OpMode.SerialMirror || target.SelectedDeviceInfo.IFSetting.Serial.OpMode == OpMode.SerialBypass)
                                    {
                                        isRtuOrTcp = true;
                                    }
                                }
                                if (isRtuOrTcp == true)
                                {
                                    // The user is warned and the selector is set back to None,
                                    // while the stored OpMode is left as it was.
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_3107", "Mirror 기능 또는 Bypass 기능으로 이미 설정되었습니다. 해제 후 다시 시도해주세요.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                                    OperMode.Text = ((int)EthernetMirrorTypes.None).ToString();
                                }
                                else
                                {
                                    // Mapping: None to Normal, M2WEnabled to MirrorPing,
                                    // W2MEnabled to BypassMode; any other code leaves OpMode
                                    // unchanged, but the panels are still updated.
                                    switch ((EthernetMirrorTypes)e.Text.ToInteger())
                                    {
                                        case EthernetMirrorTypes.None: Data.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.Normal; break;
                                        case EthernetMirrorTypes.M2WEnabled: Data.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.MirrorPing; break;
                                        case EthernetMirrorTypes.W2MEnabled: Data.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.BypassMode; break;
                                    }
                                    // Updates the master and slave sub-panels and the tab header
                                    // to match the op mode just stored.
                                    EthernetMirrorTypeChange(Data);
                                }
                            }
                            else
                            {
                                // The RS232 path checks only the device being edited, not its
                                // sibling.
                                if (Data.SelectedDeviceInfo.IFSetting.Serial.OpMode == OpMode.SerialMirror || Data.SelectedDeviceInfo.IFSetting.Serial.OpMode == OpMode.SerialBypass)
                                {
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_3107", "Mirror 기능 또는 Bypass 기능으로 이미 설정되었습니다. 해제 후 다시 시도해주세요.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                                    OperMode.Text = ((int)EthernetMirrorTypes.None).ToString();
                                }
                                else
                                {
                                    switch ((EthernetMirrorTypes)e.Text.ToInteger())
                                    {
                                        case EthernetMirrorTypes.None: Data.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.Normal; break;
                                        case EthernetMirrorTypes.M2WEnabled: Data.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.MirrorPing; break;
                                        case EthernetMirrorTypes.W2MEnabled: Data.SelectedDeviceInfo.IFSetting.Serial.OpMode = OpMode.BypassMode; break;
                                    }
                                    EthernetMirrorTypeChange(Data);
                                }
                            }

                            // Clears the guard so the next user selection is handled normally.
                            isHandlingTextChanged = false; // 원래 상태로 복원
                        };
                    }

                    // Initial selection from the stored mode; modes other than MirrorPing and
                    // BypassMode leave OperMode's text as it is.
                    if (Data.SelectedDeviceInfo.IFSetting.Serial.OpMode == OpMode.MirrorPing)
                    {
                        OperMode.Text = ((int)EthernetMirrorTypes.M2WEnabled).ToString();
                    }
                    else if (Data.SelectedDeviceInfo.IFSetting.Serial.OpMode == OpMode.BypassMode)
                    {
                        OperMode.Text = ((int)EthernetMirrorTypes.W2MEnabled).ToString();
                    }

                    // The slave port accepts only 1000 through 9999.
                    Mirror_SlavePort.NumberArea = new double[2]
                    {
                1000,
                9999
                    };
                    Mirror_SlavePort.EventTextChanged = e =>
                    {
                        Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.S_Port = e.Text.ToUShort();
                    };
                    Mirror_SlavePort.Text = Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.S_Port.ToString();



                    // Only UDP may be chosen as the mirror transport; any other choice is switched
                    // back to UDP and a message is shown.
                    Mirror_Ether_Type.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(EthernetTypes));
                    Mirror_Ether_Type.EventTextChanged = e =>
                    {
                        // M_EthernetType is written only when a non-UDP value is picked, and at
                        // that moment it is forced to UDP.
                        if (e.Text != ((int)(EthernetTypes.UDP)).ToString())
                        {
                            e.Text = ((int)(EthernetTypes.UDP)).ToString();
                            Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_EthernetType = EthernetTypes.UDP;
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_3113", "해당 모드는 UDP 통신으로만 선택이 가능합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    };
                    // Always shows UDP initially, whatever M_EthernetType currently holds.
                    Mirror_Ether_Type.Text = ((int)(EthernetTypes.UDP)).ToString();

                    // The mirror IP text is stored exactly as typed; no format check happens here.
                    Mirror_IP.EventTextChanged = e =>
                    {
                        Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_IP = e.Text;
                    };
                    Mirror_IP.Text = Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_IP;

                    Mirror_Port.NumberArea = new double[2]
                    {
                0,
                65535
                    };
                    Mirror_Port.EventTextChanged = e =>
                    {
                        Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_Port = e.Text.ToUShort();
                    };
                    Mirror_Port.Text = Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_Port.ToString();

                    Mirror_Timeout.NumberArea = new double[2]
                    {
                0,
                65535
                    };
                    Mirror_Timeout.EventTextChanged = e =>
                    {
                        Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_Timeout = e.Text.ToUShort();
                    };
                    Mirror_Timeout.Text = Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_Timeout.ToString();

                    Mirror_SendwaitTime.NumberArea = new double[2]
                    {
                0,
                65535
                    };
                    Mirror_SendwaitTime.EventTextChanged = e =>
                    {
                        Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_SendWaitTime = e.Text.ToUShort();
                    };
                    Mirror_SendwaitTime.Text = Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_SendWaitTime.ToString();

                    Mirror_RetryCount.NumberArea = new double[2]
                    {
                0,
                65535
                    };
                    Mirror_RetryCount.EventTextChanged = e =>
                    {
                        Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_RetryCount = e.Text.ToUShort();
                    };
                    Mirror_RetryCount.Text = Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror.M_RetryCount.ToString();
                }
                else
                {
                    // A device without serial mirror support has its mirror settings dropped, so
                    // no leftover mirror configuration stays on it.
                    Data.SelectedDeviceInfo.IFSetting.Serial.EthernetMirror = null;
                    grboxMirror.Visibility = Visibility.Hidden;
                }
            }
            else if (Data.IF == CommInterface.TCPIP)
            {
                // Ethernet branch: the serial panel is hidden and the TCP/IP fields are bound the
                // same way as the serial ones.
                grserial.Visibility = Visibility.Hidden;
                grEthernet.Visibility = Visibility.Visible;
                grEthernet.IsEnabled = !Data.SelectedDeviceInfo.isReadOnly;

                grbox.Header = Module.GetAppResource("__SYS_0387", "통신", "", "", "") + "(" + Data.SelectedDeviceInfo.CommMode.ToString() + ")";
                // The transport code is cast to EthernetTypes on change, and the initial text
                // comes from the stored value's integer.
                ether_Type.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(EthernetTypes));
                ether_Type.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetType = (EthernetTypes)e.Text.ToInteger();
                };
                ether_Type.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetType.ToInteger().ToString();

                // The IP text is stored as entered, without validation here.
                IP.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.IP = e.Text;
                };
                IP.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.IP;

                // Port, timeout, send-wait time, retry count and local port share the 0 through
                // 65535 range of a ushort.
                Port.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                Port.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.Port = e.Text.ToUShort();
                };
                Port.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.Port.ToString();

                Timeout.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                Timeout.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.Timeout = e.Text.ToUShort();
                };
                Timeout.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.Timeout.ToString();

                SendwaitTime.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                SendwaitTime.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.SendWaitTime = e.Text.ToUShort();
                };
                SendwaitTime.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.SendWaitTime.ToString();

                RetryCount.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                RetryCount.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.RetryCount = e.Text.ToUShort();
                };
                RetryCount.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.RetryCount.ToString();

                LocalPort.NumberArea = new double[2]
                {
                    0,
                    65535
                };
                // Local port is written to the Ethernet settings on every text change, like the
                // other numeric fields.
                LocalPort.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.LocalPort= e.Text.ToUShort();
                };
                LocalPort.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.LocalPort.ToString();

                //묶음 PACK 개수
                Ethernet_GroupPackInterval.NumberArea = new double[2]
{
    0,
    16
};
                // Ethernet group pack is limited to 0 through 16, the same as the serial one.
                Ethernet_GroupPackInterval.EventTextChanged = e =>
                {
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.GroupPack = e.Text.ToUShort();
                };
                Ethernet_GroupPackInterval.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.GroupPack.ToString();



                //=== Mirror (Ethernet) ===
                if (Data.SelectedDeviceInfo.IFSetting.Ethernet.MirrorFeatureSupported == MirrorCommOptionTypes.TCPMirror)
                {


                    // 신규 장비 기본값
                    if (Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror == null) Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror = new DeviceEthernetMirrorSetting();

                    // Same visibility setup as the serial mirror path: the selector is shown and
                    // both sub-panels stay hidden until a mode is chosen.
                    grboxMirror.Visibility = Visibility.Visible;
                    OperMode.Visibility = Visibility.Visible;
                    grMirrorSlave.Visibility = Visibility.Hidden;
                    grMirrorMaster.Visibility = Visibility.Hidden;

                    OperMode.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(EthernetMirrorTypes));
                    // Unlike the serial path, this handler has no re-entry guard and no conflict
                    // check; it maps the code to an op mode and updates the panels.
                    OperMode.EventTextChanged = e =>
                    {
                        switch ((EthernetMirrorTypes)e.Text.ToInteger())
                        {
                            case EthernetMirrorTypes.None: Data.SelectedDeviceInfo.IFSetting.Ethernet.OpMode = OpMode.Normal; break;
                            case EthernetMirrorTypes.M2WEnabled: Data.SelectedDeviceInfo.IFSetting.Ethernet.OpMode = OpMode.MirrorPing; break;
                            case EthernetMirrorTypes.W2MEnabled: Data.SelectedDeviceInfo.IFSetting.Ethernet.OpMode = OpMode.BypassMode; break;
                        }
                        EthernetMirrorTypeChange(Data);

                    };

                    // Initial selection covers all three cases, so a Normal mode or any other mode
                    // shows None.
                    if (Data.SelectedDeviceInfo.IFSetting.Ethernet.OpMode == OpMode.MirrorPing)
                    {
                        OperMode.Text = ((int)EthernetMirrorTypes.M2WEnabled).ToString();
                    }
                    else if (Data.SelectedDeviceInfo.IFSetting.Ethernet.OpMode == OpMode.BypassMode)
                    {
                        OperMode.Text = ((int)EthernetMirrorTypes.W2MEnabled).ToString();
                    }
                    else
                    {
                        OperMode.Text = ((int)EthernetMirrorTypes.None).ToString();
                    }

                    // The slave port again accepts only 1000 through 9999.
                    Mirror_SlavePort.NumberArea = new double[2] { 1000, 9999 };
                    Mirror_SlavePort.EventTextChanged = e => { Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.S_Port = e.Text.ToUShort(); };
                    Mirror_SlavePort.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.S_Port.ToString();

                    Mirror_Ether_Type.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(EthernetTypes));
                    // Same UDP-only rule as the serial mirror transport, applied to the Ethernet
                    // mirror settings.
                    Mirror_Ether_Type.EventTextChanged = e =>
                    {
                        if (e.Text != ((int)(EthernetTypes.UDP)).ToString())
                        {
                            e.Text = ((int)(EthernetTypes.UDP)).ToString();
                            Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_EthernetType = EthernetTypes.UDP;
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_3113", "해당 모드는 UDP 통신으로만 선택이 가능합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        }

                    };
                    // Always shows UDP initially, whatever M_EthernetType holds.
                    Mirror_Ether_Type.Text = ((int)(EthernetTypes.UDP)).ToString();

                    // Mirror IP, port, timeout, send-wait time and retry count bind to the
                    // Ethernet mirror object created above.
                    Mirror_IP.EventTextChanged = e => { Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_IP = e.Text; };
                    Mirror_IP.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_IP;

                    Mirror_Port.NumberArea = new double[2] { 0, 65535 };
                    Mirror_Port.EventTextChanged = e => { Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_Port = e.Text.ToUShort(); };
                    Mirror_Port.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_Port.ToString();

                    Mirror_Timeout.NumberArea = new double[2] { 0, 65535 };
                    Mirror_Timeout.EventTextChanged = e => { Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_Timeout = e.Text.ToUShort(); };
                    Mirror_Timeout.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_Timeout.ToString();

                    Mirror_SendwaitTime.NumberArea = new double[2] { 0, 65535 };
                    Mirror_SendwaitTime.EventTextChanged = e => { Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_SendWaitTime = e.Text.ToUShort(); };
                    Mirror_SendwaitTime.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_SendWaitTime.ToString();

                    Mirror_RetryCount.NumberArea = new double[2] { 0, 65535 };
                    Mirror_RetryCount.EventTextChanged = e => { Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_RetryCount = e.Text.ToUShort(); };
                    Mirror_RetryCount.Text = Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror.M_RetryCount.ToString();


                }
                else
                {
                    // Without TCP mirror support, the Ethernet mirror settings are cleared and the
                    // mirror group is hidden.
                    Data.SelectedDeviceInfo.IFSetting.Ethernet.EthernetMirror = null;
                    grboxMirror.Visibility = Visibility.Hidden;
                }
            }

            // A copy captured by the interface handler; while it is true, the handler ignores one
            // change notification, such as one raised by the IF.Text assignments at the end of
            // this method.
            bool isForceSelect = isForceRefresh;
            // Defaults to Serial, so any interface other than RS232, RS485 or TCPIP is listed as
            // serial.
            CommInterfaceType ct = CommInterfaceType.Serial;
            switch (Data.IF)
            {
                case CommInterface.RS232:
                case CommInterface.RS485:
                    ct = CommInterfaceType.Serial;
                    break;
                case CommInterface.TCPIP:
                    ct = CommInterfaceType.Ethernet;
                    break;
            }

            // The choices are limited to the machine and the interface category; each item's value
            // is an "IF,CommType" string such as "2,0".
            IF.ListData = ConnectedDeviceFunc.CommTypeView(TargetMachine, ct);
            IF.EventTextChanged = e =>
            {
                // The skipped notification clears the flag, so the next one is handled normally.
                if (isForceSelect) isForceSelect = false;
                else
                {
                    // Splits the value, for example "2,0" into interface code 2 and comm type 0,
                    // which are then applied to Data.
                    string[] datas = e.Text.Split(",");
                    CommInterface nIF = (CommInterface)datas[0].ToInteger();
                    byte nCommType = (byte)datas[1].ToInteger();

                    // The old pair is kept so it can be restored if the new combination is
                    // rejected.
                    CommInterface oldIF = Data.IF;
                    byte oldCommType = Data.CommType;
                    // The new pair is written before the check and rolled back if the check fails.
                    Data.IF = nIF;
                    Data.CommType = nCommType;

                    if (!ConnectedDeviceFunc.CheckInvaildDevice(TargetMachine, TargetDevices, nIF, nCommType, true))
                    {
                        Data.IF = oldIF;
                        Data.CommType = oldCommType;
                        // Sets the skip flag so that re-selecting the old entry is not handled as
                        // a new user choice.
                        isForceSelect = true;
                        IF.Text = Data.IF.ToInteger().ToString() + "," + Data.CommType.ToString();
                        return;
                    }
                }
            };
            // Looks for the list item whose value equals the device's current "IF,CommType"
            // string.
            var returnData = IF.ListData.Find(i => i.Value.ToString().Equals(Data.IF.ToInteger().ToString() + "," + Data.CommType.ToString()));
            if (returnData == null)
            {
                // If the current pair is not offered, the device is switched to the first listed
                // pair, and that pair is written into Data as well as shown.
                var row = IF.ListData.FirstOrDefault();
                string[] datas = row.Value.Split(",");
                CommInterface nIF = (CommInterface)datas[0].ToInteger();
                byte nCommType = (byte)datas[1].ToInteger();

                Data.IF = nIF;
                Data.CommType = nCommType;
                IF.Text = Data.IF.ToInteger().ToString() + "," + Data.CommType.ToString();
            }
            else IF.Text = Data.IF.ToInteger().ToString() + "," + Data.CommType.ToString();
        }

        #region 부모로 부터 파일 레이아웃 적용 요청 실행 함수
        /// <summary>
        /// Layout hook for the base group box; like every SET_PROJECT_DEVICE_* method, it ignores
        /// null data and discards any exception from applying the layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_IFSETTING_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grbase, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies layout data to the interface selector.
        /// </summary>
        public void SET_PROJECT_DEVICE_IFSETTING(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(IF, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies layout data to the used-device control, which Refresh keeps hidden.
        /// </summary>
        public void SET_PROJECT_DEVICE_USED(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseDevice, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial bit rate selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_BITRATE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SBitrate, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial data bit selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_DATABIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SDataBit, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial flow control selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_FLOWCONTROL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SFlowControl, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial parity selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_PARITY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SParity, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial stop bit selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_STOPBIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SStopBit, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial timeout field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_TIMEOUT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Serial_TimeOut, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial send-wait time field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_SENDWAITTIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Serial_SendwaitTime, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies layout data to the serial retry count field.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_RESENDCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Serial_RetryCount, data);
            }
            catch { }
        }
        /// <summary>
        /// Serial group pack field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_SERIAL_GROUPPACK(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Serial_GroupPackInterval, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet transport type selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_EthernetType(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(ether_Type, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet IP field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_IP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(IP, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet port field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_Port(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Port, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet timeout field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_Timeout(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Timeout, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet send-wait time field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_SendWaitTime(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SendwaitTime, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet retry count field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_RetryCount(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(RetryCount, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet local port field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_LocalPort(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(LocalPort, data);
            }
            catch { }
        }
        /// <summary>
        /// Ethernet group pack field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_GROUPPACK(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Ethernet_GroupPackInterval, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies layout data to the mirror base group, which is shared by the serial and Ethernet
        /// mirror settings.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_IFSETTING_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grMirrorbase, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror operation mode selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_OPMODE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(OperMode, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror slave port field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_SLAVEPORT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Mirror_SlavePort, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror transport type selector layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_ETHERNETTYPE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Mirror_Ether_Type, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror IP field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_IP(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Mirror_IP, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror port field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_PORT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Mirror_Port, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror timeout field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_TIMEOUT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Mirror_Timeout, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror send-wait time field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_SENDWAITTIME(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Mirror_SendwaitTime, data);
            }
            catch { }
        }
        /// <summary>
        /// Mirror retry count field layout.
        /// </summary>
        public void SET_PROJECT_DEVICE_ETHERNET_MIRROR_RETRYCOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(Mirror_RetryCount, data);
            }
            catch { }
        }
        #endregion
        //=================================================
        // 상세 함수

        private void EthernetMirrorTypeChange(DeviceSetting Data)
        {
            // Reads the op mode from the Ethernet or the serial settings depending on the
            // interface: MirrorPing shows the master sub-panel, BypassMode shows the slave
            // sub-panel, and any other mode hides both; both of the first two count as mirror mode
            // for the header.
            bool isMirrorMode = false;  // 상태 확인용 플래그

            // Interfaces other than TCPIP, RS232 and RS485 keep Normal, which hides both
            // sub-panels.
            OpMode currentOpMode = OpMode.Normal;
            if (Data.IF == CommInterface.TCPIP)
            {
                currentOpMode = Data.SelectedDeviceInfo.IFSetting.Ethernet.OpMode;
            }
            else if (Data.IF == CommInterface.RS232 || Data.IF == CommInterface.RS485)
            {
                currentOpMode = Data.SelectedDeviceInfo.IFSetting.Serial.OpMode;
            }
            switch (currentOpMode)
            {
                case OpMode.MirrorPing:
                    grMirrorMaster.Visibility = Visibility.Visible;
                    grMirrorSlave.Visibility = Visibility.Hidden;
                    isMirrorMode = true;  // 미러 모드 활성화
                    break;
                case OpMode.BypassMode:
                    grMirrorMaster.Visibility = Visibility.Hidden;
                    grMirrorSlave.Visibility = Visibility.Visible;
                    isMirrorMode = true;  // 미러 모드 활성화
                    break;
                default:
                    grMirrorMaster.Visibility = Visibility.Hidden;
                    grMirrorSlave.Visibility = Visibility.Hidden;
                    break;
            }

            // Passes the mirror flag on, so a tab turns red for both MirrorPing and BypassMode.
            UpdateTabHeader(Data, isMirrorMode);
        }
        #region TabControl 헤더 색상 변경 함수

        /// <summary>
        /// Finds the tab whose Tag converts to this device's ChannelKey and replaces its header
        /// with a new TextBlock; for example, channel 2 with model name X in mirror mode gives
        /// "[CH2] X[Mirror]" in red, and otherwise "[CH2] X" in black.
        /// </summary>
        private void UpdateTabHeader(DeviceSetting Data, bool isMirrorMode)
        {
            // With no tab control assigned, the header is not touched.
            if (DeviceTabControl == null) return;

            // Tag에 저장된 ChannelKey를 기준으로 탭 찾기
            var targetTab = DeviceTabControl.Items.Cast<System.Windows.Controls.TabItem>()
                .FirstOrDefault(t => t.Tag.ToInteger() == Data.ChannelKey);

            // If no tab's Tag matches the channel key, nothing changes; the Cast call requires
            // every item in the tab control to be a TabItem.
            if (targetTab != null)
            {
                // TextBlock을 생성해서 문자열 입력
                var headerTextBlock = new System.Windows.Controls.TextBlock();
                // The header is built from the current PlcModelName, so it reflects a model change
                // made through the edit dialog.
                headerTextBlock.Text = $"[CH{Data.ChannelKey}] {Data.PlcModelName}{(isMirrorMode ? "[Mirror]" : "")}";
                headerTextBlock.Foreground = new System.Windows.Media.SolidColorBrush(
                    isMirrorMode ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.Black);

                // 헤더를 TextBlock으로 설정
                targetTab.Header = headerTextBlock;
            }
        }

        #endregion
    }
}
