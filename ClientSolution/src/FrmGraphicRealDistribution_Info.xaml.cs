/*
 * Dialog that edits a real-time or snapshot distribution graph setting held in a
 * GraphicRealDistributionInfo. Load takes a snapshot of the object with SaveTempData, then binds
 * each input control to one of its members through change handlers, so edits are written into Data
 * as they happen. Cancel rolls those edits back with SaveTempRestore, and OK closes only after
 * tab-by-tab validation passes. The control device's bit width (bit size of its device code times
 * device count) drives NumberAreaRefresh, which sets the static value type of each axis and
 * warning bound and checks its device address. With automatic setting on, CalCulWatchDevice
 * derives the watch address and count from the control device, and the SET_ methods apply
 * reference-file layout entries to single controls.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicRealDistribution_Info.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicRealDistribution_Info : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Main window taken from the project-wide client reference; the cast runs when the dialog
        /// is constructed, before Load.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Project data passed to every address and number control's Load and to the address
        /// checks. It is set in Load, so Load must run before any control handler can fire.
        /// </summary>
        private LibrarySolution.ProjectData Pdata;
        /// <summary>
        /// Object edited in place, because every handler writes user input straight into it. It is
        /// public so the caller can read the result after OK, including the case where Load created
        /// it because null was passed.
        /// </summary>
        public LibrarySolution.GraphicRealDistributionInfo Data;
        /// <summary>
        /// Set in Load. It decides which range groups and tabs are shown, whether points are forced
        /// on, and which axes OK validates.
        /// </summary>
        private LibrarySolution.DistributeGraphType GraphType;

        /// <summary>
        /// Name/value choices for the line type combo, built from the DistributeGraphLineType enum.
        /// The SET_ line-type method may rewrite it through RefTrans_Enum.
        /// </summary>
        private System.Collections.Generic.List<NameValue> LineTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.DistributeGraphLineType));
        /// <summary>
        /// Name/value choices for the point type combo, built from the DistributeGraphPointType
        /// enum and rewritable by the SET_ point-type method.
        /// </summary>
        private System.Collections.Generic.List<NameValue> PointTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.DistributeGraphPointType));

        public FrmGraphicRealDistribution_Info()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prepares the dialog for one graph setting and must run before the window is shown,
        /// because every handler reads Data and Pdata. A null m_Data is replaced with a new object,
        /// so the caller must read the edited instance back through Data. For each setting the
        /// change handler is attached before the stored value is written to the control. If a
        /// control raises its change event on that write, the loaded value then sets the enabled
        /// state of the inputs that depend on it.
        /// </summary>
        public void Load(LibrarySolution.ProjectData m_Pdata, LibrarySolution.GraphicRealDistributionInfo m_Data, LibrarySolution.DistributeGraphType m_GraphType)
        {
            GraphType = m_GraphType;
            this.Pdata = m_Pdata;
            if (m_Data == null)
                m_Data = new LibrarySolution.GraphicRealDistributionInfo();
            Data = m_Data;
            // Snapshot taken before any handler can modify Data; the cancel button restores it
            // with SaveTempRestore.
            Data.SaveTempData();

            // RealTimeDistribute shows both the X and Y range groups and hides tab2, while
            // SnapShot hides the X range and shows tab2. Any other graph type leaves the
            // visibility defined in the XAML.
            switch (GraphType)
            {
                case LibrarySolution.DistributeGraphType.RealTimeDistribute:
                    grx.Visibility = Visibility.Visible;
                    gry.Visibility = Visibility.Visible;
                    tab2.Visibility = Visibility.Collapsed;
                    break;
                case LibrarySolution.DistributeGraphType.SnapShot:
                    grx.Visibility = Visibility.Collapsed;
                    gry.Visibility = Visibility.Visible;
                    tab2.Visibility = Visibility.Visible;
                    break;
            }
            // The control device must exist before the bit width is computed below and before OK
            // reads its DevCode, so a missing one is created as an empty device-type address.
            if (Data.ControlDeviceEx == null)
            {
                Data.ControlDeviceEx = new LibrarySolution.AddressExtend();
                Data.ControlDeviceEx.Address = new LibrarySolution.AddressData();
                Data.ControlDeviceEx.Address.AddressType = LibrarySolution.AddressTargetType.Device;
            }
            // While auto setting is on, a change to the control device derives the watch address
            // and count again.
            txtexControlDevice.EventPropertyChanged = (eData) =>
            {
                if (Data.UseAutoSetting)
                    CalCulWatchDevice();
            };
            // The control device input accepts only the W, SW, DW and SDW device areas. The same
            // four areas are passed to every address input in this dialog.
            txtexControlDevice.Load(Pdata, Data.ControlDeviceEx, new System.Collections.Generic.List<LibrarySolution.DeviceCodeArea>()
           {
               LibrarySolution.DeviceCodeArea.W,
               LibrarySolution.DeviceCodeArea.SW,
               LibrarySolution.DeviceCodeArea.DW,
               LibrarySolution.DeviceCodeArea.SDW
           }, null);


            // Whenever the control device changes, the range and warning inputs are rebuilt for
            // the new bit width, which is the device code's bit size times the device count. For
            // example, a 16-bit code with a count of 2 gives 32, so signed bounds become INT32 and
            // unsigned bounds become _UInt32.
            txtexControlDevice.EventPropertyChanged = (eData) =>
            {
                byte temp1 = (byte)(LibrarySolution.AddressFunc.DevCodeAddressBitSize(Data.ControlDeviceEx.Address) * Data.ControlDeviceEx.DeviceCount);
                NumberAreaRefresh(temp1);
            };
            // First build of the range and warning inputs from the loaded control device, done
            // before any user edit.
            NumberAreaRefresh((byte)(LibrarySolution.AddressFunc.DevCodeAddressBitSize(Data.ControlDeviceEx.Address) * Data.ControlDeviceEx.DeviceCount));

            // Auto setting disables the manual watch address and count inputs and fills them from
            // the control device. Turning it off enables them again but keeps the values last
            // derived.
            txtexUseAutoSetting.EventTextChanged = (e) =>
            {
                Data.UseAutoSetting = e.Text.ToBool();
                if (Data.UseAutoSetting)
                {
                    txtexAddress.IsEnabled = txtexWatchDeviceCount.IsEnabled = false;
                    CalCulWatchDevice();
                }
                else
                {
                    txtexAddress.IsEnabled = txtexWatchDeviceCount.IsEnabled = true;
                }
            };
            txtexUseAutoSetting.Text = Data.UseAutoSetting.ToString();

            // Created only when absent. In auto mode the handler above may already have replaced
            // it with an address derived from the control device.
            if (Data.WatchAddressEx == null)
                Data.WatchAddressEx = new LibrarySolution.AddressData();

            txtexAddress.Load(Pdata, Data.WatchAddressEx, new System.Collections.Generic.List<LibrarySolution.DeviceCodeArea>()
            {
                LibrarySolution.DeviceCodeArea.W,
                LibrarySolution.DeviceCodeArea.SW,
                LibrarySolution.DeviceCodeArea.DW,
                LibrarySolution.DeviceCodeArea.SDW
            });

            // A missing watch count starts as a 32-bit signed static value.
            if (Data.WatchDeviceCount == null)
            {
                Data.WatchDeviceCount = new LibrarySolution.NumberData();
                Data.WatchDeviceCount.StaticValueType = LibrarySolution.ByteDataType.INT32;
            }
            txtexWatchDeviceCount.Load(Pdata, Data.WatchDeviceCount, new System.Collections.Generic.List<LibrarySolution.NumberValueType>()
            {
                LibrarySolution.NumberValueType.Indirect
            }, new System.Collections.Generic.List<LibrarySolution.DeviceCodeArea>()
            {
                LibrarySolution.DeviceCodeArea.W,
                LibrarySolution.DeviceCodeArea.SW,
                LibrarySolution.DeviceCodeArea.DW,
                LibrarySolution.DeviceCodeArea.SDW
            });

            // The offset value input can be edited only while offset is used, and OK checks the
            // offset device only in that state.
            txtexUseOffset.EventTextChanged = (e) =>
            {
                Data.UseOffset = e.Text.ToBool();
                if (Data.UseOffset)
                {
                    txtexOffsetInfo.IsEnabled = true;
                }
                else
                {
                    txtexOffsetInfo.IsEnabled = false;
                }
            };
            txtexUseOffset.Title = Data.UseOffset.ToString();


            // OK reads OffsetInfo.ValueType whatever the UseOffset flag is, so the object must
            // exist even when offset is off.
            if (Data.OffsetInfo == null)
                Data.OffsetInfo = new LibrarySolution.NumberData();
            txtexOffsetInfo.Load(Pdata, Data.OffsetInfo, new System.Collections.Generic.List<LibrarySolution.NumberValueType>()
            {
                LibrarySolution.NumberValueType.Indirect
            }, new System.Collections.Generic.List<LibrarySolution.DeviceCodeArea>()
            {
                LibrarySolution.DeviceCodeArea.W,
                LibrarySolution.DeviceCodeArea.SW,
                LibrarySolution.DeviceCodeArea.DW,
                LibrarySolution.DeviceCodeArea.SDW
            });


            // Sets the NumberArea of the static watch count to 1 and 32; CalCulWatchDevice applies
            // the same pair again after it reloads this control.
            txtexWatchDeviceCount.txtstaticvalue.NumberArea = new double[] { 1, 32 };

            // The line type and color inputs are enabled only while the line is drawn.
            txtexUseLIne.EventTextChanged = (e) =>
            {
                Data.UseLIne = e.Text.ToBool();
                if (Data.UseLIne)
                {
                    txtexLineType.IsEnabled = txtexLineColor.IsEnabled = true;
                }
                else
                {
                    txtexLineType.IsEnabled = txtexLineColor.IsEnabled = false;
                }
            };
            txtexUseLIne.Text = Data.UseLIne.ToString();

            // The line type is exchanged as the enum's integer value in text form, both when
            // reading the combo and when showing the stored type.
            txtexLineType.ListData = LineTypeListData;
            txtexLineType.EventTextChanged = (e) =>
            {
                Data.LineType = (LibrarySolution.DistributeGraphLineType)e.Text.ToInteger();
            };
            txtexLineType.Text = Data.LineType.ToInteger().ToString();

            // Puts the color control into color-selection mode before its handler and first text
            // are set. Text is turned into the stored color with ToStringARGBToColor, and back
            // with ToSystemColorTransMediaColor.
            LibrarySolution.UIControlFunc.SETColorSelectedMode(txtexLineColor, Pdata);
            txtexLineColor.EventTextChanged = (e) =>
            {
                Data.LineColor = e.Text.ToStringARGBToColor();
            };
            txtexLineColor.Text = Data.LineColor.ToSystemColorTransMediaColor();

            // The point type and color inputs follow UsePoint in the same way that the line inputs
            // follow UseLIne.
            txtexUsePoint.EventTextChanged = (e) =>
            {
                Data.UsePoint = e.Text.ToBool();
                if (Data.UsePoint)
                {
                    txtexPointType.IsEnabled = txtexPointColor.IsEnabled = true;
                }
                else
                {
                    txtexPointType.IsEnabled = txtexPointColor.IsEnabled = false;
                }
            };
            // A real-time graph must draw points, so UsePoint is forced to true and its checkbox
            // locked. This matches the OK check that rejects a non-snapshot graph without points,
            // while snapshot graphs leave the choice to the user.
            if (GraphType == LibrarySolution.DistributeGraphType.RealTimeDistribute)
            {
                if (Data.UsePoint == false)
                {
                    Data.UsePoint = true;
                }
                txtexUsePoint.IsEnabled = false;
            }
            else
            {
                txtexUsePoint.IsEnabled = true;
            }

            txtexUsePoint.Text = Data.UsePoint.ToString();

            txtexPointType.ListData = PointTypeListData;
            txtexPointType.EventTextChanged = (e) =>
            {
                Data.PointType = (LibrarySolution.DistributeGraphPointType)e.Text.ToInteger();
            };
            txtexPointType.Text = Data.PointType.ToInteger().ToString();

            LibrarySolution.UIControlFunc.SETColorSelectedMode(txtexPointColor, Pdata);
            txtexPointColor.EventTextChanged = (e) =>
            {
                Data.PointColor = e.Text.ToStringARGBToColor();
            };
            txtexPointColor.Text = Data.PointColor.ToSystemColorTransMediaColor();

            // The four warning colors have no enabled state of their own. Each handler stores the
            // converted color as soon as the text changes, using the same conversions as the line
            // and point colors.
            txtexWarningUpLineColor.EventTextChanged = (e) =>
            {
                Data.WarningUpLineColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningUpLineColor.Text = Data.WarningUpLineColor.ToSystemColorTransMediaColor();

            txtexWarningDownLineColor.EventTextChanged = (e) =>
            {
                Data.WarningDownLineColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningDownLineColor.Text = Data.WarningDownLineColor.ToSystemColorTransMediaColor();

            txtexWarningUpPointColor.EventTextChanged = (e) =>
            {
                Data.WarningUpPointColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningUpPointColor.Text = Data.WarningUpPointColor.ToSystemColorTransMediaColor();

            txtexWarningDownPointColor.EventTextChanged = (e) =>
            {
                Data.WarningDownPointColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningDownPointColor.Text = Data.WarningDownPointColor.ToSystemColorTransMediaColor();

            // The upper and lower warning inputs can be edited only while warnings are used, and
            // OK validates them only in that state.
            txtexUseWarning.EventTextChanged = (e) =>
            {
                Data.UseWarning = e.Text.ToBool();
                if (Data.UseWarning)
                {
                    txtexWarningUp.IsEnabled = txtexWarningDown.IsEnabled = true;
                }
                else
                {
                    txtexWarningUp.IsEnabled = txtexWarningDown.IsEnabled = false;
                }
            };

            txtexUseWarning.Title = Data.UseWarning.ToString();
        }
        /// <summary>
        /// Rebuilds the six bound inputs (X min and max, Y min and max, warning down and up) for a
        /// value width of NumberSize bits. Missing axis bounds start as INT32. Missing warning
        /// bounds start with no static type set, and Func_Fixed then assigns one for signed,
        /// unsigned and BCD data.
        /// </summary>
        public void NumberAreaRefresh(byte NumberSize)
        {
            if (Data.XMin == null)
            {
                Data.XMin = new LibrarySolution.NumberData();
                Data.XMin.StaticValueType = LibrarySolution.ByteDataType.INT32;
            }
            if (Data.XMax == null)
            {
                Data.XMax = new LibrarySolution.NumberData();
                Data.XMax.StaticValueType = LibrarySolution.ByteDataType.INT32;
            }

            if (Data.YMin == null)
            {
                Data.YMin = new LibrarySolution.NumberData();
                Data.YMin.StaticValueType = LibrarySolution.ByteDataType.INT32;
            }
            if (Data.YMax == null)
            {
                Data.YMax = new LibrarySolution.NumberData();
                Data.YMax.StaticValueType = LibrarySolution.ByteDataType.INT32;
            }
            if (Data.WarningUP == null)
                Data.WarningUP = new LibrarySolution.NumberData();
            if (Data.WarningDown == null)
                Data.WarningDown = new LibrarySolution.NumberData();

            // Each bound copies the control device's device count and number data type, so it is
            // read with the same width and signedness as the controlled value.
            Data.XMin.DeviceCount = Data.XMax.DeviceCount = Data.YMin.DeviceCount = Data.YMax.DeviceCount = Data.WarningUP.DeviceCount = Data.WarningDown.DeviceCount = Data.ControlDeviceEx.DeviceCount;
            Data.XMin.NumberDataType = Data.XMax.NumberDataType = Data.YMin.NumberDataType = Data.YMax.NumberDataType = Data.WarningUP.NumberDataType = Data.WarningDown.NumberDataType = Data.ControlDeviceEx.NumberDataType;

            // All six static types are set first, and only then does Func_Device check the device
            // addresses and load the controls.
            Func_Fixed(Data.XMin, NumberSize, this.txtexXMin);
            Func_Fixed(Data.XMax, NumberSize, this.txtexXMax);

            Func_Fixed(Data.YMin, NumberSize, this.txtexYMin);
            Func_Fixed(Data.YMax, NumberSize, this.txtexYMax);

            Func_Fixed(Data.WarningDown, NumberSize, this.txtexWarningDown);
            Func_Fixed(Data.WarningUP, NumberSize, this.txtexWarningUp);

            Func_Device(Data.XMin, NumberSize, this.txtexXMin);
            Func_Device(Data.XMax, NumberSize, this.txtexXMax);

            Func_Device(Data.YMin, NumberSize, this.txtexYMin);
            Func_Device(Data.YMax, NumberSize, this.txtexYMax);

            Func_Device(Data.WarningDown, NumberSize, this.txtexWarningDown);
            Func_Device(Data.WarningUP, NumberSize, this.txtexWarningUp);
        }

        /// <summary>
        /// Chooses one bound's static value type from its number data type and bit width, switches
        /// the control between BCD and normal mode, and has it check the current value against the
        /// new type. Signed and unsigned data map 8, 16, 32 and 64 bits to the matching type, and
        /// any other width falls back to 32 bits. For example, 24 bits signed gives INT32 and 16
        /// bits unsigned gives _UInt16. Inside this method Data is the parameter, not the dialog's
        /// field.
        /// </summary>
        public void Func_Fixed(LibrarySolution.NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            // The value text is read before StaticValueType changes, so StaticValueCheck receives
            // the value as it was stored under the old type.
            string tempvalue = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data);
            switch (Data.NumberDataType)
            {
                case LibrarySolution.NumberDataType.Signed:
                case LibrarySolution.NumberDataType.Unsigned:
                    switch (NumberSize)
                    {
                        case 8:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.INT8;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.UINT8;
                                    break;
                            }
                            break;
                        case 16:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCD:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.Int16;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType._UInt16;
                                    break;
                            }
                            break;
                        case 32:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCD:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.INT32;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType._UInt32;
                                    break;
                            }
                            break;
                        case 64:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCD:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.Int64;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.UInt64;
                                    break;
                            }
                            break;
                        default:
                            switch (Data.NumberDataType)
                            {
                                case LibrarySolution.NumberDataType.Signed:
                                case LibrarySolution.NumberDataType.BCD:
                                    Data.StaticValueType = LibrarySolution.ByteDataType.INT32;
                                    break;
                                case LibrarySolution.NumberDataType.Unsigned:
                                    Data.StaticValueType = LibrarySolution.ByteDataType._UInt32;
                                    break;
                            }
                            break;
                    }
                    break;
                // BCD is kept as an unsigned 32-bit static value whatever the width; the width
                // reaches the control only through BCDBitSize below.
                case LibrarySolution.NumberDataType.BCD:
                    Data.StaticValueType = LibrarySolution.ByteDataType._UInt32;
                    break;
            }
            // Number data types other than BCD, signed and unsigned keep their StaticValueType
            // unchanged and put the control in normal mode.
            if (Data.NumberDataType == LibrarySolution.NumberDataType.BCD)
            {
                Control.Mode = UserNumberDataSetting.Modes.BCD;
                Control.BCDBitSize = NumberSize;
            }
            else
            {
                Control.Mode = UserNumberDataSetting.Modes.Nomal;
            }
            Control.StaticValueCheck(Data.StaticValueType, tempvalue);
        }

        /// <summary>
        /// Checks that a bound's device address can still hold NumberSize bits, then loads the
        /// bound into its control with that width. When DeviceSizeContainCheck fails, the address
        /// is replaced with a new, empty device address, so the user has to pick the device again.
        /// A bound with no address, or with no device in it, is loaded unchanged. Data here is the
        /// parameter, not the field.
        /// </summary>
        public void Func_Device(LibrarySolution.NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            if (Data.ValueAddress != null)
            {
                if (Data.ValueAddress.Device != null)
                {
                    //워쳐의 제어 주소가
                    //디바이스 사이즈를 초과 했나?
                    if (!LibrarySolution.AddressFunc.DeviceSizeContainCheck(Pdata, Data.ValueAddress, NumberSize))
                    {
                        Data.ValueAddress = new LibrarySolution.AddressData();
                        Data.ValueAddress.AddressType = LibrarySolution.AddressTargetType.Device;
                        Data.ValueAddress.Device = new LibrarySolution.DeviceAddress();
                    }
                }
            }
            // Load receives the bit width, so the control works with the same size that Func_Fixed
            // used to choose the static type.
            Control.Load(Pdata, Data, new System.Collections.Generic.List<LibrarySolution.NumberValueType>()
            {
                LibrarySolution.NumberValueType.Indirect
            }, NumberSize);
        }
        /// <summary>
        /// Auto setting derives the watch address and the watch count address from the control
        /// device address. The watch address is a CopyHwCommStruct result of the control address
        /// passed to AddressincreseCalCul with 2, and the count address is another such result
        /// passed with 1. Each control is reloaded only when its AddressincreseCalCul call returns
        /// true.
        /// </summary>
        private void CalCulWatchDevice()
        {
            Data.WatchAddressEx = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.AddressData>(Data.ControlDeviceEx.Address);
            LibrarySolution.AddressData watchAddress = Data.WatchAddressEx;
            // The local exists because the call takes its address by ref; txtexAddress is reloaded
            // from Data.WatchAddressEx only when the call returns true.
            if (LibrarySolution.AddressFunc.AddressincreseCalCul(Pdata, ref watchAddress, 2))
            {
                txtexAddress.Load(Pdata, Data.WatchAddressEx, new System.Collections.Generic.List<LibrarySolution.DeviceCodeArea>()
                {
                    LibrarySolution.DeviceCodeArea.W,
                    LibrarySolution.DeviceCodeArea.SW,
                    LibrarySolution.DeviceCodeArea.DW,
                    LibrarySolution.DeviceCodeArea.SDW
                });
            }

            // A missing count is created as a device-type value with an empty device address and
            // is not reloaded into its control here. Only an existing count receives the derived
            // address.
            if (Data.WatchDeviceCount == null)
            {
                Data.WatchDeviceCount = new LibrarySolution.NumberData();
                Data.WatchDeviceCount.ValueType = LibrarySolution.NumberValueType.Device;
                Data.WatchDeviceCount.ValueAddress = new LibrarySolution.AddressData();
                Data.WatchDeviceCount.ValueAddress.AddressType = LibrarySolution.AddressTargetType.Device;
            }
            else
            {
                Data.WatchDeviceCount.ValueType = LibrarySolution.NumberValueType.Device;
                // The count is switched to a device value whose address is derived from the
                // control address with 1.
                Data.WatchDeviceCount.ValueAddress = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.AddressData>(Data.ControlDeviceEx.Address);
                LibrarySolution.AddressData countAddress = Data.WatchDeviceCount.ValueAddress;
                if (LibrarySolution.AddressFunc.AddressincreseCalCul(Pdata, ref countAddress, 1))
                {
                    txtexWatchDeviceCount.Load(Pdata, Data.WatchDeviceCount, new System.Collections.Generic.List<LibrarySolution.NumberValueType>()
                    {
                        LibrarySolution.NumberValueType.Indirect
                    }, new System.Collections.Generic.List<LibrarySolution.DeviceCodeArea>()
                    {
                        LibrarySolution.DeviceCodeArea.W,
                        LibrarySolution.DeviceCodeArea.SW,
                        LibrarySolution.DeviceCodeArea.DW,
                        LibrarySolution.DeviceCodeArea.SDW
                    });
                    // The NumberArea of 1 and 32 from Load is applied again after the reload.
                    txtexWatchDeviceCount.txtstaticvalue.NumberArea = new double[] { 1, 32 };
                }
            }
        }
        /// <summary>
        /// Validates the settings tab by tab and closes with DialogResult true only when every
        /// check passes. Each failure shows a message and selects the tab holding the rejected
        /// input: 0 for devices, 1 for line and point, 2 for warnings, 3 for axis ranges. Data
        /// already holds the edits, so nothing is copied here.
        /// </summary>
        private void btnokay_Click_1(object sender, MouseButtonEventArgs e)
        {
            // A DevCode of 0 counts as no control device chosen. Load makes sure ControlDeviceEx
            // and its Address exist before this check runs.
            if (Data.ControlDeviceEx.Address.Device.DevCode == 0)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1958", "제어 디바이스 주소를 선택 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                tabmain.SelectedIndex = 0;
                return;
            }

            // The offset device is required only when offset is enabled and its value is read from
            // a device.
            if (Data.OffsetInfo.ValueType == LibrarySolution.NumberValueType.Device)
            {
                if (Data.UseOffset)
                {
                    if (string.IsNullOrEmpty(txtexOffsetInfo.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1959", "오프셋 주소를 선택 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 0;
                        return;
                    }
                }
            }
            // The manual watch settings are checked only with auto setting off; in auto mode
            // CalCulWatchDevice fills them.
            if (!Data.UseAutoSetting)
            {
                if (Data.WatchAddressEx.Device.DevCode == 0)
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1960", "감시 디바이스 주소를 선택 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    tabmain.SelectedIndex = 0;
                    return;
                }
                if (Data.WatchDeviceCount.ValueType == LibrarySolution.NumberValueType.Device)
                {
                    if (string.IsNullOrEmpty(txtexWatchDeviceCount.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1961", "디바이스개수 주소를 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 0;
                        return;
                    }
                }
            }

            // Snapshot graphs need a line or points, and other graph types need points, which Load
            // already forces on for real-time graphs.
            if (GraphType == LibrarySolution.DistributeGraphType.SnapShot)
            {
                if (!Data.UseLIne && !Data.UsePoint)
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1962", "점 또는 선을 사용해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    tabmain.SelectedIndex = 1;
                    return;
                }
            }
            else
            {
                if (!Data.UsePoint)
                {
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1963", "점을 사용 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                    tabmain.SelectedIndex = 1;
                    return;
                }
            }

            // With two static warning bounds, the lower one must be strictly below the upper one,
            // so 10 and 10 are rejected. If either bound is not static, both controls must name a
            // device.
            if (Data.UseWarning)
            {
                if (Data.WarningDown.ValueType == LibrarySolution.NumberValueType.StaticValue && Data.WarningUP.ValueType == LibrarySolution.NumberValueType.StaticValue)
                {
                    double down = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.WarningDown).ToDouble();
                    double up = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.WarningUP).ToDouble();
                    if (down >= up)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1948", "상한값은 하한값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 2;
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtexWarningDown.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1953", "하한값 디바이스를 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 2;
                        return;
                    }

                    if (string.IsNullOrEmpty(txtexWarningUp.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1954", "상한값 디바이스를 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 2;
                        return;
                    }
                }
            }

            // Snapshot graphs hide the X range in Load, so only the Y bounds are checked for them.
            // Other types check X and then Y with the same rules as the warning bounds.
            if (GraphType == LibrarySolution.DistributeGraphType.SnapShot)
            {
                if (Data.YMax.ValueType == LibrarySolution.NumberValueType.StaticValue && Data.YMin.ValueType == LibrarySolution.NumberValueType.StaticValue)
                {
                    double ymin = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.YMin).ToDouble();
                    double ymax = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.YMax).ToDouble();
                    if (ymin >= ymax)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1955", "Y축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtexYMin.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1956", "Y축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                    if (string.IsNullOrEmpty(txtexYMax.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1957", "Y축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
            }
            else
            {
                if (Data.XMax.ValueType == LibrarySolution.NumberValueType.StaticValue && Data.XMin.ValueType == LibrarySolution.NumberValueType.StaticValue)
                {
                    double xmin = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.XMin).ToDouble();
                    double xmax = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.XMax).ToDouble();
                    if (xmin >= xmax)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1950", "X축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtexXMin.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1951", "X축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                    if (string.IsNullOrEmpty(txtexXMax.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1952", "X축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }

                if (Data.YMax.ValueType == LibrarySolution.NumberValueType.StaticValue && Data.YMin.ValueType == LibrarySolution.NumberValueType.StaticValue)
                {
                    double ymin = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.YMin).ToDouble();
                    double ymax = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data.YMax).ToDouble();
                    if (ymin >= ymax)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1955", "Y축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtexYMin.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1956", "Y축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                    if (string.IsNullOrEmpty(txtexYMax.txtvalueaddress.GetDeviceName))
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1957", "Y축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
            }
            // Reached only when every check above has passed.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Rolls Data back to the snapshot taken in Load before closing, because the handlers have
        /// already written every edit into it.
        /// </summary>
        private void btncancel_Click_1(object sender, MouseButtonEventArgs e)
        {
            Data.SaveTempRestore();
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Applies a reference-file entry to the auto setting checkbox through LayoutControl. A
        /// null entry is ignored and any exception is discarded, so a bad entry leaves the control
        /// as it was and the caller carries on.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_USEAUTOSETTING(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexUseAutoSetting, data);
            }
            catch { }
        }
        /// <summary>
        /// Passes the number data type entry to the control device input. Unlike the LayoutControl
        /// methods there is no null check or catch here, so that handling is left to the control.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_NUMBERDATATYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexControlDevice.SET_AddressNumberDataType(data);
        }
        /// <summary>
        /// The watch count's value type entry is passed on to its number control without a null
        /// check.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexWatchDeviceCount.SET_VALUETYPE(data);
        }
        /// <summary>
        /// The watch count's static value entry is passed on to its number control without a null
        /// check.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_DEVICECOUNTER_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexWatchDeviceCount.SET_VALUETYPE_STATICVALUE(data);
        }
        /// <summary>
        /// Applies the entry to the offset group box, with the same null and exception handling as
        /// the auto setting method.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(groffset, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the use-offset checkbox, ignoring null entries and discarding
        /// exceptions.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_USEOFFSET(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexUseOffset, data);
            }
            catch { }
        }
        /// <summary>
        /// The offset value type and static value entries are passed on to the offset number
        /// control.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexOffsetInfo.SET_VALUETYPE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_DEVICE_OFFSET_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexOffsetInfo.SET_VALUETYPE_STATICVALUE(data);
        }
        /// <summary>
        /// Applies the entry to the line settings group box, ignoring null entries and discarding
        /// exceptions.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grLineset, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the use-line checkbox in the same way.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_USELINE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexUseLIne, data);
            }
            catch { }
        }
        /// <summary>
        /// Passes the line type list by ref to RefTrans_Enum before laying out the combo. Load
        /// reads LineTypeListData only when it assigns ListData, so if the list is replaced here
        /// after Load, the combo sees the new list only after a later Load.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINETYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref LineTypeListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexLineType, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the line color control, ignoring null entries and discarding
        /// exceptions.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_LINE_LINECOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexLineColor, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the point settings group box in the same way.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grPointset, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the use-point checkbox, which Load locks for real-time graphs.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexUsePoint, data);
            }
            catch { }
        }
        /// <summary>
        /// Same as the line type method, using PointTypeListData and the point type combo.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTTYPE(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.RefTrans_Enum(data, ref PointTypeListData);
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexPointType, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the point color control, ignoring null entries and discarding
        /// exceptions.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_LINEPOINT_POINT_POINTCOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexPointColor, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the group box that holds the four warning colors.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grUpDownColor, data);
            }
            catch { }
        }
        /// <summary>
        /// Each of the four warning color methods applies its entry to one color control, ignoring
        /// null entries and discarding exceptions.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPLINECOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexWarningUpLineColor, data);
            }
            catch { }
        }
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNLINECOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexWarningDownLineColor, data);
            }
            catch { }
        }
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGUPPOINTCOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexWarningUpPointColor, data);
            }
            catch { }
        }
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_COLOR_WARNINGDOWNPOINTCOLOR(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexWarningDownPointColor, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the warning group box in the same way.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_GROUPBOX(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(grWarning, data);
            }
            catch { }
        }
        /// <summary>
        /// Applies the entry to the use-warning checkbox in the same way.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_USEWARNING(LibrarySolution.ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;
                LibrarySolution.ReferenceFileFunc.LayoutControl(txtexUseWarning, data);
            }
            catch { }
        }
        /// <summary>
        /// The warning bound entries are passed on to the matching number control's SET_VALUETYPE
        /// or SET_VALUETYPE_STATICVALUE without a null check.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexWarningUp.SET_VALUETYPE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGUP_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexWarningUp.SET_VALUETYPE_STATICVALUE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexWarningDown.SET_VALUETYPE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_WARNING_MAXMIN_WARNINGDOWN_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexWarningDown.SET_VALUETYPE_STATICVALUE(data);
        }
        /// <summary>
        /// The axis range entries follow the same pattern: each one goes to the X or Y min or max
        /// number control unchanged.
        /// </summary>
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexXMin.SET_VALUETYPE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MIN_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexXMin.SET_VALUETYPE_STATICVALUE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexXMax.SET_VALUETYPE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_X_MAX_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexXMax.SET_VALUETYPE_STATICVALUE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexYMin.SET_VALUETYPE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MIN_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexYMin.SET_VALUETYPE_STATICVALUE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE(LibrarySolution.ReferenceStruct data)
        {
            txtexYMax.SET_VALUETYPE(data);
        }
        public void SET_GRAPHICREALDISTRIBUTION_MAXMIN_Y_MAX_VALUETYPE_STATICVALUE(LibrarySolution.ReferenceStruct data)
        {
            txtexYMax.SET_VALUETYPE_STATICVALUE(data);
        }
    }
}
