/*
 * Backs a dialog that edits one GraphicLoggingDistributionInfo for a distribution graph. Load
 * takes the record, the graph type and the project, and assigns Data from CopyHwCommStruct. It
 * then gives each input control an EventTextChanged handler that writes back into Data, and after
 * that seeds the control's text. Choosing a logging entry or a number type computes a width from
 * the project's logging settings and passes it to ValueNumberArea, which reshapes the six
 * NumberData bounds through Func_Fixed and then Func_Device. The OK handler checks that bounds are
 * ordered or bound to devices before closing with DialogResult true.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicLoggingDistribution_Info.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class FrmGraphicLoggingDistribution_Info
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Set by Load; decides which axis groups are shown and which axis bounds the OK handler
        /// validates.
        /// </summary>
        private DistributeGraphType GraphType;
        /// <summary>
        /// Project whose logging list supplies device codes, sizes and addresses. Load assigns it,
        /// and ValueNumberArea, Func_Device and the handlers read it, so none of them may run
        /// before Load.
        /// </summary>
        private ProjectData Pdata;

        ///<summary>데이터</summary>
        public GraphicLoggingDistributionInfo Data = new GraphicLoggingDistributionInfo();
        /// <summary>
        /// Brings the X/Y min and max and the warning up and down bounds in line with the current
        /// logging entry and number type. Missing bounds are created, and each bound gets the
        /// entry's DeviceSize as DeviceCount and Data.LoggingNumberType as its type. Func_Fixed
        /// then sets the static width and control mode, and Func_Device checks any bound device
        /// against NumberSize and reloads the control. NumberSize is the width the callers compute,
        /// e.g. an address size of 16 times a DeviceSize of 2 gives 32.
        /// </summary>
        private void ValueNumberArea(byte NumberSize)
        {
            // When created here, only the four axis bounds get a FourByte static type; the warning
            // bounds keep whatever a new NumberData starts with.
            if (Data.XMin == null)
            {
                Data.XMin = new NumberData();
                Data.XMin.StaticValueType = ByteDataType.FourByte;
            }
            if (Data.XMax == null)
            {
                Data.XMax = new NumberData();
                Data.XMax.StaticValueType = ByteDataType.FourByte;
            }
            if (Data.YMin == null)
            {
                Data.YMin = new NumberData();
                Data.YMin.StaticValueType = ByteDataType.FourByte;
            }
            if (Data.YMax == null)
            {
                Data.YMax = new NumberData();
                Data.YMax.StaticValueType = ByteDataType.FourByte;
            }
            if (Data.WarningUP == null)
                Data.WarningUP = new NumberData();

            if (Data.WarningDown == null)
                Data.WarningDown = new NumberData();

            // If no logging entry has Data.LoggingIndex, DeviceCount keeps its previous value on
            // every bound, while the type assignment and control reload below still run.
            var Log = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == Data.LoggingIndex);
            if (Log != null)
            {
                byte Count = Log.DefaultSetting.DeviceSize;
                Data.XMin.DeviceCount = Count;
                Data.XMax.DeviceCount = Count;
                Data.YMin.DeviceCount = Count;
                Data.YMax.DeviceCount = Count;
                Data.WarningUP.DeviceCount = Count;
                Data.WarningDown.DeviceCount = Count;
            }
            // All six bounds take the logging number type, which is what Func_Fixed switches on
            // below.
            NumberDataType Type = Data.LoggingNumberType;
            Data.XMin.NumberDataType = Type;
            Data.XMax.NumberDataType = Type;
            Data.YMin.NumberDataType = Type;
            Data.YMax.NumberDataType = Type;
            Data.WarningUP.NumberDataType = Type;
            Data.WarningDown.NumberDataType = Type;

            // Func_Fixed runs for all six bounds before Func_Device, so each control's Load in
            // Func_Device receives the StaticValueType chosen here.
            Func_Fixed(Data.XMin, NumberSize, txtexXMin);
            Func_Fixed(Data.XMax, NumberSize, txtexXMax);
            Func_Fixed(Data.YMin, NumberSize, txtexYMin);
            Func_Fixed(Data.YMax, NumberSize, txtexYMax);
            Func_Fixed(Data.WarningDown, NumberSize, txtexWarningDown);
            Func_Fixed(Data.WarningUP, NumberSize, txtexWarningUp);

            Func_Device(Data.XMin, NumberSize, txtexXMin);
            Func_Device(Data.XMax, NumberSize, txtexXMax);
            Func_Device(Data.YMin, NumberSize, txtexYMin);
            Func_Device(Data.YMax, NumberSize, txtexYMax);
            Func_Device(Data.WarningDown, NumberSize, txtexWarningDown);
            Func_Device(Data.WarningUP, NumberSize, txtexWarningUp);
        }
        /// <summary>
        /// Maps NumberSize and the bound's NumberDataType to a StaticValueType and sets the
        /// control's entry mode. For Bit and TwoByteFloat, the width picks the integer or float
        /// variant: 8 gives OneByte/OneByteFloat, 16 gives TwoByte/TwoByteFloat, 32 gives
        /// FourByte/FourByteFloat, 64 gives EighbByte/EighbByteFloat, and any other size gives the
        /// four-byte pair. For example, TwoByteFloat with 16 becomes TwoByteFloat. BCD becomes
        /// FourByteFloat whatever the size, and other number types keep their existing
        /// StaticValueType.
        /// </summary>
        private void Func_Fixed(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            // The display string is taken before StaticValueType changes, so it is formatted with
            // the old width and then handed to StaticValueCheck together with the new one.
            string DataValue = DisplayFunc.BytesToStringNumberData(Data);
            switch (Data.NumberDataType)
            {
                case NumberDataType.Bit:
                case NumberDataType.TwoByteFloat:
                    {
                        switch (NumberSize)
                        {
                            case 8:
                                {
                                    switch (Data.NumberDataType)
                                    {
                                        case NumberDataType.Bit:
                                            Data.StaticValueType = ByteDataType.OneByte;
                                            break;
                                        case NumberDataType.TwoByteFloat:
                                            Data.StaticValueType = ByteDataType.OneByteFloat;
                                            break;
                                    }
                                }
                                break;
                            case 16:
                                {
                                    switch (Data.NumberDataType)
                                    {
                                        case NumberDataType.Bit:
                                        case NumberDataType.BCD:
                                            Data.StaticValueType = ByteDataType.TwoByte;
                                            break;
                                        case NumberDataType.TwoByteFloat:
                                            Data.StaticValueType = ByteDataType.TwoByteFloat;
                                            break;
                                    }
                                }
                                break;
                            case 32:
                                {
                                    switch (Data.NumberDataType)
                                    {
                                        case NumberDataType.Bit:
                                        case NumberDataType.BCD:
                                            Data.StaticValueType = ByteDataType.FourByte;
                                            break;
                                        case NumberDataType.TwoByteFloat:
                                            Data.StaticValueType = ByteDataType.FourByteFloat;
                                            break;
                                    }
                                }
                                break;
                            case 64:
                                {
                                    switch (Data.NumberDataType)
                                    {
                                        case NumberDataType.Bit:
                                        case NumberDataType.BCD:
                                            Data.StaticValueType = ByteDataType.EighbByte;
                                            break;
                                        case NumberDataType.TwoByteFloat:
                                            Data.StaticValueType = ByteDataType.EighbByteFloat;
                                            break;
                                    }
                                }
                                break;
                            // Sizes other than 8, 16, 32 or 64 land here, including 0 from a width
                            // product that wrapped when cast to byte.
                            default:
                                {
                                    switch (Data.NumberDataType)
                                    {
                                        case NumberDataType.Bit:
                                        case NumberDataType.BCD:
                                            Data.StaticValueType = ByteDataType.FourByte;
                                            break;
                                        case NumberDataType.TwoByteFloat:
                                            Data.StaticValueType = ByteDataType.FourByteFloat;
                                            break;
                                    }
                                }
                                break;
                        }
                        break;
                    }
                // For BCD the static type ignores NumberSize; the size reaches the control as
                // BCDBitSize instead.
                case NumberDataType.BCD:
                    {
                        Data.StaticValueType = ByteDataType.FourByteFloat;
                        break;
                    }
            }
            // Mode depends only on the number type: BCD switches the control to BCD entry with a
            // bit size of NumberSize, and every other type uses Nomal.
            if (Data.NumberDataType == NumberDataType.BCD)
            {
                Control.Mode = UserNumberDataSetting.Modes.BCD;
                Control.BCDBitSize = NumberSize;
            }
            else
            {
                Control.Mode = UserNumberDataSetting.Modes.Nomal;
            }
            Control.StaticValueCheck(Data.StaticValueType, DataValue);
        }
        /// <summary>
        /// Keeps a bound's device address only if AddressFunc.DeviceSizeContainCheck accepts it for
        /// NumberSize; otherwise the address is replaced by an empty Device-type address. It then
        /// loads the control with the project, the bound, a value-type list holding only
        /// NumberValueType.Value, and the size. Addresses that are null or have no Device pass
        /// through unchanged.
        /// </summary>
        private void Func_Device(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            if (Data.ValueAddress != null)
            {
                if (Data.ValueAddress.Device != null)
                {
                    // Without this reset, an address the check rejects for the new width would
                    // stay on the bound and be loaded into the control.
                    if (!AddressFunc.DeviceSizeContainCheck(Pdata, Data.ValueAddress, NumberSize))
                    {
                        Data.ValueAddress = new AddressData();
                        Data.ValueAddress.AddressType = AddressTargetType.Device;
                        Data.ValueAddress.Device = new DeviceAddress();
                    }
                }
            }
            Control.Load(Pdata, Data, new List<NumberValueType>() { NumberValueType.Value }, NumberSize);
        }
        /// <summary>
        /// 메시지 정보 1
        /// </summary>
        private string Meg1 = Module.GetAppResource("__SYS_1698", "디바이스 크기가 변경 되었습니다.");

        /// <summary>
        /// 메시지 정보 2
        /// </summary>
        private string Meg2 = Module.GetAppResource("__SYS_1719", "디바이스 형태가 변경 되었습니다.");

        /// <summary>
        /// 메시지 정보 3
        /// </summary>
        private string Meg3 = Module.GetAppResource("__SYS_1720", "데이터를 변경 하시겠습니까?");
        /// <summary>
        /// 텍스트 로깅
        /// </summary>
        private string Text_Logging = Module.GetAppResource("__SYS_0376", "로깅");

        /// <summary>
        /// 텍스트 번
        /// </summary>
        private string Text_Number = Module.GetAppResource("__SYS_0552", "번");

        public FrmGraphicLoggingDistribution_Info()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each control's handler is attached before its Text is seeded, so the seeding can run the
        /// handler and apply the stored value through the same path as a user edit. GraphType,
        /// Pdata and Data are assigned first because every handler reads them.
        /// </summary>
        public void Load(GraphicLoggingDistributionInfo m_Data, DistributeGraphType m_GraphType, ProjectData m_Pdata)
        {
            GraphType = m_GraphType;
            Pdata = m_Pdata;
            // Data is replaced here, so anything set on the public field before Load is discarded.
            Data = sydetro.iasm.Convert.CopyHwCommStruct(m_Data);
            // ChartType1 shows the grx and gry groups and hides tab2; XYType2 hides grx and shows
            // gry and tab2. Other graph types leave the visibility as declared in XAML.
            switch (GraphType)
            {
                case DistributeGraphType.ChartType1:
                    {
                        grx.Visibility = Visibility.Visible;
                        gry.Visibility = Visibility.Visible;
                        tab2.Visibility = Visibility.Collapsed;
                    }
                    break;
                case DistributeGraphType.XYType2:
                    {
                        grx.Visibility = Visibility.Collapsed;
                        gry.Visibility = Visibility.Visible;
                        tab2.Visibility = Visibility.Visible;
                    }
                    break;
            }

            // Offers only logging entries for which isBitAreaOrWordArea returns false, in
            // ascending LoggingIndex order. Each entry is labelled with its index between the two
            // resource texts and carries the index as its value.
            List<NameValue> LoggingLists = new List<NameValue>();
            foreach (LoggingItem item in m_Pdata.Logging.LogItems.OrderBy(data => data.LoggingIndex))
            {
                if (AddressFunc.isBitAreaOrWordArea(item.DefaultSetting.Device.Device.DevCode) == false)
                {
                    LoggingLists.Add(new NameValue(Text_Logging + item.LoggingIndex.ToString() + Text_Number, item.LoggingIndex));
                }
            }
            // Set just before a declined prompt restores the previous index, so the handler call
            // caused by that restore returns at once instead of prompting again or recomputing the
            // bounds.
            bool ForceLoggingID = false;
            txtexlogindex.ListData = LoggingLists;
            txtexlogindex.EventTextChanged = (TextBoxEx e) =>
            {
                if (ForceLoggingID)
                {
                    ForceLoggingID = false;
                    return;
                }
                // The selected index arrives as text and is cast to byte, so an integer above 255
                // wraps.
                byte curType = (byte)e.Text.ToInteger();
                // The confirmation appears only once the window is loaded, so seeding the index
                // during Load applies it without a prompt when Load runs before the window is
                // shown.
                if (this.IsLoaded == true)
                {
                    if (curType != Data.LoggingIndex)
                    {
                        if (MessageBoxEx.Show(Meg2 + "\r\n" + Meg3,
                            MessageBoxButton.YesNo,
                            MessageBoxImage.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            ForceLoggingID = true;
                            txtexlogindex.Text = Data.LoggingIndex.ToString();
                            return;
                        }
                    }
                }
                // Data.LoggingIndex is stored before the lookup. An index with no matching entry,
                // or with a null DefaultSetting, is therefore kept, while the bounds and the
                // device and size displays stay as they were.
                Data.LoggingIndex = (byte)e.Text.ToInteger();
                LoggingItem item = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == curType);
                if (item == null) return;
                if (item.DefaultSetting == null) return;
                // The width is the device code's address size times the entry's DeviceSize, cast
                // to byte. For example, 16 × 4 gives 64, while 16 × 16 gives 256, which wraps to 0
                // and takes the default branch in Func_Fixed.
                int Count = AddressFunc.DevCodeAddressSize(item.DefaultSetting.Device.Device.DevCode) * item.DefaultSetting.DeviceSize;
                ValueNumberArea((byte)Count);
                // A second pass over all entries fills the device and size displays. The size text
                // is the name of the first supported option whose value equals DeviceSize, or
                // empty when none matches.
                foreach (LoggingItem searchInDataitem in Pdata.Logging.LogItems)
                {
                    if (searchInDataitem.LoggingIndex == Data.LoggingIndex)
                    {
                        txtexdevice.Text = AddressFunc.GetAddressDisplay(Pdata,searchInDataitem.DefaultSetting.Device);
                        bool Is = false;
                        foreach (NameValue SupportDataItem in AddressFunc.DevCountGetSupportDatas(Pdata, searchInDataitem.DefaultSetting.Device))
                        {
                            if ((byte)SupportDataItem.Value.ToInteger() == searchInDataitem.DefaultSetting.DeviceSize)
                            {
                                txtexsize.Text = SupportDataItem.Name;
                                Is = true;
                                break;
                            }
                        }
                        if (!Is)
                            txtexsize.Text = "";
                        break;
                    }
                }
            };
            // Keeps the stored index if it is among the offered entries, otherwise selects the
            // first offered entry. With an empty list the text is not set here, so the index
            // handler is not triggered by this step.
            if (LoggingLists.Where(itemnew => (byte)sydetro.ExtensionString.ToInteger(itemnew.Value) == Data.LoggingIndex).Count() != 0)
            {
                txtexlogindex.Text = Data.LoggingIndex.ToString();
            }
            else
            {
                if (LoggingLists.Count != 0)
                    txtexlogindex.Text = LoggingLists[0].Value.ToString();
            }
            // 타입
            bool ForceAddressSize = false;
            // ForceAddressSize does for the type box what ForceLoggingID does for the index box:
            // it absorbs the handler call caused by restoring the old type after a declined
            // prompt.
            txtextype.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
            txtextype.EventTextChanged = (TextBoxEx e) =>
            {
                // Unlike the index handler, this one does nothing until the window is loaded, so
                // seeding the type a few lines below neither prompts nor calls ValueNumberArea.
                if (this.IsLoaded == false) return;
                if (ForceAddressSize)
                {
                    ForceAddressSize = false;
                    return;
                }
                NumberDataType curType = (NumberDataType)e.Text.ToInteger();
                if (curType != Data.LoggingNumberType)
                {
                    if (MessageBoxEx.Show(Meg2 + "\r\n" + Meg3,
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        ForceAddressSize = true;
                        txtextype.Text = Data.LoggingNumberType.ToInteger().ToString();
                        return;
                    }
                }
                Data.LoggingNumberType = (NumberDataType)e.Text.ToInteger();

                // Uses the LoggingIndex already stored, so a type change reshapes the bounds with
                // the current entry's width. When no entry matches, the new type is stored but the
                // bounds are left untouched.
                LoggingItem item = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == Data.LoggingIndex);
                if (item == null) return;
                var size = AddressFunc.DevCodeAddressSize(item.DefaultSetting.Device.Device.DevCode) * item.DefaultSetting.DeviceSize;
                ValueNumberArea((byte)(size));

            };
            txtextype.Text = Data.LoggingNumberType.ToInteger().ToString();
            // Line type and line color are editable only while UseLIne is true; seeding the flag
            // afterwards lets the handler set that enabled state from the stored value.
            txtexUseLIne.EventTextChanged = (TextBoxEx e) =>
            {
                Data.UseLIne = e.Text.ToBool();
                if (Data.UseLIne)
                {
                    txtexLineType.IsEnabled = true;
                    txtexLineColor.IsEnabled = true;
                }
                else
                {
                    txtexLineType.IsEnabled = false;
                    txtexLineColor.IsEnabled = false;
                }
            };
            txtexUseLIne.Text = Data.UseLIne.ToString();
            // 라인타입
            txtexLineType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphLineType));
            txtexLineType.EventTextChanged = (TextBoxEx e) =>
            {
                Data.LineType = (DistributeGraphLineType)e.Text.ToInteger();
            };
            txtexLineType.Text = Data.LineType.ToInteger().ToString();
            // 라인색상
            UIControlFunc.SETColorSelectedMode(txtexLineColor, m_Pdata);
            // Each color box holds text. Its handler converts that text to an ARGB color on Data,
            // and seeding converts the stored color back to the box's text form; the point and
            // warning color boxes below follow the same pattern.
            txtexLineColor.EventTextChanged = (TextBoxEx e) =>
            {
                Data.LineColor = e.Text.ToStringARGBToColor();
            };
            txtexLineColor.Text = Data.LineColor.ToSystemColorTransMediaColor();

            // 포인트 사용
            txtexUsePoint.EventTextChanged = (TextBoxEx e) =>
            {
                // Point type and point color are editable only while UsePoint is true.
                Data.UsePoint = e.Text.ToBool();
                if (Data.UsePoint)
                {
                    txtexPointType.IsEnabled = true;
                    txtexPointColor.IsEnabled = true;
                }
                else
                {
                    txtexPointType.IsEnabled = false;
                    txtexPointColor.IsEnabled = false;
                }
            };
            // ChartType1 forces UsePoint on and disables its box, so this dialog cannot turn
            // points off for that graph type. The flag is forced before the Text is seeded, so the
            // handler leaves the point type and color enabled.
            if (GraphType == DistributeGraphType.ChartType1)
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
            // 포인트 타입
            txtexPointType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DistributeGraphPointType));
            txtexPointType.EventTextChanged = (TextBoxEx e) =>
            {
                Data.PointType = (DistributeGraphPointType)e.Text.ToInteger();
            };
            txtexPointType.Text = Data.PointType.ToInteger().ToString();
            // 포인트 색상
            UIControlFunc.SETColorSelectedMode(txtexPointColor, m_Pdata);
            txtexPointColor.EventTextChanged = (TextBoxEx e) =>
            {
                Data.PointColor = e.Text.ToStringARGBToColor();
            };
            txtexPointColor.Text = Data.PointColor.ToSystemColorTransMediaColor();

            //Warning UpLine Color
            txtexWarningUpLineColor.EventTextChanged = (TextBoxEx e) =>
            {
                Data.WarningUpLineColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningUpLineColor.Text = Data.WarningUpLineColor.ToSystemColorTransMediaColor();
            // Warning DownLineColor
            txtexWarningDownLineColor.EventTextChanged = (TextBoxEx e) =>
            {
                Data.WarningDownLineColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningDownLineColor.Text = Data.WarningDownLineColor.ToSystemColorTransMediaColor();
            // Warning Up PointColor
            txtexWarningUpPointColor.EventTextChanged = (TextBoxEx e) =>
            {
                Data.WarningUpPointColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningUpPointColor.Text = Data.WarningUpPointColor.ToSystemColorTransMediaColor();
            //Warning Down PoinColor
            txtexWarningDownPointColor.EventTextChanged = (TextBoxEx e) =>
            {
                Data.WarningDownPointColor = e.Text.ToStringARGBToColor();
            };
            txtexWarningDownPointColor.Text = Data.WarningDownPointColor.ToSystemColorTransMediaColor();
            //Warning Use
            txtexUseWarning.EventTextChanged = (TextBoxEx e) =>
            {
                // The warning bound controls are editable only while UseWarning is true, and
                // btnokay_Click_1 validates the warning bounds only in that case.
                Data.UseWarning = e.Text.ToBool();
                if (Data.UseWarning)
                {
                    txtexWarningUp.IsEnabled = true;
                    txtexWarningDown.IsEnabled = true;
                }
                else
                {
                    txtexWarningUp.IsEnabled = false;
                    txtexWarningDown.IsEnabled = false;
                }
            };
            txtexUseWarning.Title = Data.UseWarning.ToString();
        }

        /// <summary>
        /// Validates before closing and stops at the first failure, showing a message and switching
        /// tabmain to the page holding the field. The warning bounds (index 2) are checked first
        /// when UseWarning is set, then the axis bounds (index 3). Only when every check passes
        /// does it set DialogResult to true and close.
        /// </summary>
        private void btnokay_Click_1(object sender, MouseButtonEventArgs e)
        {
            if (Data.UseWarning)
            {
                // When both bounds are static, their displayed values are parsed as doubles and
                // down must be strictly below up, so down 10 with up 10 is rejected. When either
                // bound is not static, the else branch requires a device name on both controls.
                if (Data.WarningDown.ValueType == NumberValueType.Static && Data.WarningUP.ValueType == NumberValueType.Static)
                {
                    double WarningDownValue = DisplayFunc.BytesToStringNumberData(Data.WarningDown).ToDouble();
                    double WarningUpValue = DisplayFunc.BytesToStringNumberData(Data.WarningUP).ToDouble();
                    if (WarningDownValue >= WarningUpValue)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1948", "상한값은 하한값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 2;
                        return;
                    }
                }
                else
                {
                    if (txtexWarningDown.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1953", "하한값 디바이스를 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 2;
                        return;
                    }
                    if (txtexWarningUp.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1954", "상한값 디바이스를 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 2;
                        return;
                    }
                }
            }
            // XYType2 checks only the Y range, matching its collapsed X group. Every other graph
            // type checks X and then Y with the same static-or-device rule.
            if (GraphType == DistributeGraphType.XYType2)
            {
                if (Data.YMax.ValueType == NumberValueType.Static && Data.YMin.ValueType == NumberValueType.Static)
                {
                    double Ymin = DisplayFunc.BytesToStringNumberData(Data.YMin).ToDouble();
                    double Ymax = DisplayFunc.BytesToStringNumberData(Data.YMax).ToDouble();
                    if (Ymin >= Ymax)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1955", "Y축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
                else
                {
                    if (txtexYMin.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1956", "Y축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                    if (txtexYMax.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1957", "Y축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
            }
            else
            {
                // Same rule as for Y: when both bounds are static, min must be strictly below max;
                // otherwise both X controls need a device name.
                if (Data.XMax.ValueType == NumberValueType.Static && Data.XMin.ValueType == NumberValueType.Static)
                {
                    double Xmin = DisplayFunc.BytesToStringNumberData(Data.XMin).ToDouble();
                    double Xmax = DisplayFunc.BytesToStringNumberData(Data.XMax).ToDouble();
                    if (Xmin >= Xmax)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1950", "X축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
                else
                {
                    if (txtexXMin.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1951", "X축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                    if (txtexXMax.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1952", "X축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
                if (Data.YMax.ValueType == NumberValueType.Static && Data.YMin.ValueType == NumberValueType.Static)
                {
                    double Ymin = DisplayFunc.BytesToStringNumberData(Data.YMin).ToDouble();
                    double Ymax = DisplayFunc.BytesToStringNumberData(Data.YMax).ToDouble();
                    if (Ymin >= Ymax)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1955", "Y축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
                else
                {
                    if (txtexYMin.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1956", "Y축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                    if (txtexYMax.txtvalueaddress.GetDeviceName.IsNullOrEmpty() == true)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1957", "Y축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        tabmain.SelectedIndex = 3;
                        return;
                    }
                }
            }
            // Setting DialogResult makes a ShowDialog call return true; at this point Data holds
            // the validated values.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// The handlers write into Data as the user edits, so when this closes with false, Data may
        /// already differ from its state right after Load.
        /// </summary>
        private void btncancel_Click_1(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
