/*
 * Edits a project's barcode-reader settings for a serial reader and a USB reader, writing each
 * user change straight into the BarCodeSetting passed to Load. Load fills in missing sub-objects,
 * attaches to each control a handler that converts its text and stores it, then writes the stored
 * value into the control. The SET_ methods apply reference entries to single controls or group
 * boxes. Four of them also keep their entry in a field that the toggle handlers check, and the
 * list-control ones may narrow the list fields that Load hands to the combo controls. Load copies
 * those list references when it runs, so a list field reassigned afterwards is not seen by its
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LibrarySolution;
using sydetro.Type;
using sydetro;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    public partial class UserProjectSpecialDevice : UserControl
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Settings object being edited; the handlers write into it directly, so every change lands
        /// in the caller's object with no separate save step.
        /// </summary>
        private BarCodeSetting Data;
        /// <summary>
        /// Project data handed on to the four address editors.
        /// </summary>
        private ProjectData PData;


        /// <summary>
        /// Reference entries kept by the matching SET_ methods; while null, the toggle handlers
        /// leave the dependent field's enabled state to the toggle alone.
        /// </summary>
        private ReferenceStruct RefDataSReadByteCount;
        private ReferenceStruct RefDataSReadAddress;
        private ReferenceStruct RefDataReadByteCount;
        private ReferenceStruct RefDataReadAddress;

        public UserProjectSpecialDevice() {
            InitializeComponent();
        }

        /// <summary>
        /// Two separate lists of the same enum so the serial and USB save-location choices can be
        /// restricted independently; each is passed by ref to RefTrans_Enum and may be replaced
        /// there.
        /// </summary>
        List<NameValue> SDataSaveLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(BarCodeSaveLocation));
        List<NameValue> UDataSaveLocationListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(BarCodeSaveLocation));
       
        /// <summary>
        /// Serial communication choice lists, built from the enums; each combo shows an enum's
        /// integer value and the handlers cast it back.
        /// </summary>
        List<NameValue> BitrateListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(Baud));
        List<NameValue> DataBitListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(DataBit));
        List<NameValue> SFlowControlListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(SerialFlowControl));
        List<NameValue> SParityListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(ParityType));
        List<NameValue> StopBitListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(StopBit));

        /// <summary>
        /// Expects the SET_ methods that narrow lists to have run first, because ListData is taken
        /// from the list fields here; the settings object must not be null, or the first access
        /// throws.
        /// </summary>
        public void Load( BarCodeSetting m_Data , ProjectData m_PData )
        {
            // 데이터 초기화
            Data = m_Data;
            PData = m_PData;

            #region 시리얼 데이터 처리
            // Missing sub-settings are created with defaults so every binding below has an object
            // to read and write.
            if (Data.SerialBarcodeSetting == null) Data.SerialBarcodeSetting = new SerialBarCodeSetting();

            // 시리얼바코드사용여부에 따른 처리
            SUseBarCode.EventTextChanged = (e) => {
                // Chained assignment: text "True" gives true, which is stored in the setting and
                // also enables the serial group box, so the box's state always follows the stored
                // flag.
                grserial.IsEnabled = Data.SerialBarcodeSetting.UseBarCode
                = e.Text.ToBool();             
            }; SUseBarCode.Title = Data.SerialBarcodeSetting.UseBarCode.ToString();

            // 바코드사용시 읽어올 byte의 수 를 가져올지 여부에 따른 처리
            SUseReadByteCount.EventTextChanged = (e) => {
                // The byte-count box is enabled from the toggle first, then the reference check
                // below can turn it off again.
                SReadByteCount.IsEnabled = Data.SerialBarcodeSetting.UseReadByteCount
                = e.Text.ToBool();
                // A reference entry with IsEnable false keeps the box disabled even when the
                // toggle is switched on; with no entry or IsEnable true, the toggle alone decides.
                if ( RefDataSReadByteCount != null ) { 
                    if (!RefDataSReadByteCount.IsEnable) SReadByteCount.IsEnabled = false;
                }
            }; SUseReadByteCount.Text = Data.SerialBarcodeSetting.UseReadByteCount.ToString();

            // 바코드사용시 읽어올 byte의 수
            SReadByteCount.EventTextChanged = (e) => {
                // Stored as ushort, so the count ranges from 0 to 65535.
                Data.SerialBarcodeSetting.ReadByteCount
                = e.Text.ToUShort();
            }; SReadByteCount.Text = Data.SerialBarcodeSetting.ReadByteCount.ToString();

            // 데이터 저장영역
            SDataSaveLocation.ListData = SDataSaveLocationListData;
            // Combo text is the enum's integer value: a stored value of 2 is shown as "2", and
            // choosing "2" casts back to the same enum member.
            SDataSaveLocation.EventTextChanged = (e) => {
                Data.SerialBarcodeSetting.DataSaveLocation
                = (BarCodeSaveLocation)e.Text.ToInteger();
            }; SDataSaveLocation.Text = Data.SerialBarcodeSetting.DataSaveLocation.ToInteger().ToString();

            // 저장준비필드
            if (Data.SerialBarcodeSetting.SaveAddress == null)
            {
                // A new save address defaults to a device address before the editor gets it.
                Data.SerialBarcodeSetting.SaveAddress = new AddressData();
                Data.SerialBarcodeSetting.SaveAddress.AddressType = AddressTargetType.DeviceAddress;
            }
            // The save address may target word, double word, float or string areas, matching the
            // kinds of data a barcode value can be written as.
            SSaveAddress.Load(PData, Data.SerialBarcodeSetting.SaveAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DoubleWord, DeviceCodeArea.Float, DeviceCodeArea.String }, false);

            // 읽기준비필드
            SUseReadAddress.EventTextChanged = (e) => {
                // Same pattern as the byte count: toggle decides first, then a reference entry
                // with IsEnable false forces the read address off.
                SReadAddress.IsEnabled = Data.SerialBarcodeSetting.UseReadAddress
                = e.Text.ToBool();
                if ( RefDataSReadAddress != null ) { 
                if (!RefDataSReadAddress.IsEnable) SReadAddress.IsEnabled = false;
                }
            }; SUseReadAddress.Text = Data.SerialBarcodeSetting.UseReadAddress.ToString();

            // Created here, after the toggle is bound, so the read-address editor below always
            // gets an object.
            if (Data.SerialBarcodeSetting.ReadAddress == null)
            {
                Data.SerialBarcodeSetting.ReadAddress = new AddressData();
                Data.SerialBarcodeSetting.ReadAddress.AddressType = AddressTargetType.DeviceAddress;
            }
            // The read address is limited to bit areas, unlike the save address.
            SReadAddress.Load(PData, Data.SerialBarcodeSetting.ReadAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);

            //통신속도
            SBitrate.ListData = BitrateListData;
            // Bit rate, data bits, flow control, parity and stop bits all follow the same
            // integer-to-enum round trip as the save location.
            SBitrate.EventTextChanged = (e) => {
                Data.SerialBarcodeSetting.Bitrate
                = (Baud)e.Text.ToInteger();
            }; SBitrate.Text = Data.SerialBarcodeSetting.Bitrate.ToInteger().ToString();

            //데이터 비트
            SDataBit.ListData = DataBitListData;
            SDataBit.EventTextChanged = (e) => {
                Data.SerialBarcodeSetting.DataBit
                = (DataBit)e.Text.ToInteger();
            }; SDataBit.Text = Data.SerialBarcodeSetting.DataBit.ToInteger().ToString();

            //플로우콘트롤
            SFlowControl.ListData = SFlowControlListData;
            SFlowControl.EventTextChanged = (e) => {
                Data.SerialBarcodeSetting.FlowControl
                = (SerialFlowControl)e.Text.ToInteger();
            }; SFlowControl.Text = Data.SerialBarcodeSetting.FlowControl.ToInteger().ToString();

            //패리티
            SParity.ListData = SParityListData;
            SParity.EventTextChanged = (e) => {
                Data.SerialBarcodeSetting.Parity
                = (ParityType)e.Text.ToInteger();
            }; SParity.Text = Data.SerialBarcodeSetting.Parity.ToInteger().ToString();

            //정지비트
            SStopBit.ListData = StopBitListData;
            SStopBit.EventTextChanged = (e) => {
                Data.SerialBarcodeSetting.StopBit
                = (StopBit)e.Text.ToInteger();
            }; SStopBit.Text = Data.SerialBarcodeSetting.StopBit.ToInteger().ToString();
            #endregion

            #region USB 데이터 재처리
            // The USB side repeats the serial bindings against UsbBarcodeSetting, but has no
            // communication settings.
            if (Data.UsbBarcodeSetting == null) Data.UsbBarcodeSetting = new USBBarCodeSetting();

            // USB바코드사용여부에 따른 처리
            UseBarCode.EventTextChanged = (e) => {
                // Enables the USB panel together with storing the flag, as the serial toggle does
                // for its group box.
                spusb.IsEnabled = Data.UsbBarcodeSetting.UseBarCode
                = e.Text.ToBool();
            }; UseBarCode.Title = Data.UsbBarcodeSetting.UseBarCode.ToString();

            // 바코드사용시 읽어올 byte의 수 를 가져올지 여부에 따른 처리
            UseReadByteCount.EventTextChanged = (e) => {
                // Enabled from the toggle, then forced off when the USB byte-count reference entry
                // has IsEnable false.
                ReadByteCount.IsEnabled = Data.UsbBarcodeSetting.UseReadByteCount
                = e.Text.ToBool();
                if (RefDataReadByteCount != null) {
                    if (!RefDataReadByteCount.IsEnable) ReadByteCount.IsEnabled = false;
                }
            }; UseReadByteCount.Text = Data.UsbBarcodeSetting.UseReadByteCount.ToString();

            // 바코드사용시 읽어올 byte의 수
            ReadByteCount.EventTextChanged = (e) => {
                // Same 0 to 65535 ushort range as the serial count.
                Data.UsbBarcodeSetting.ReadByteCount
                = e.Text.ToUShort();
            }; ReadByteCount.Text = Data.UsbBarcodeSetting.ReadByteCount.ToString();

            // 데이터 저장영역
            UDataSaveLocation.ListData = UDataSaveLocationListData;
            // The list comes from a field, as on the serial side, so the reference file can
            // restrict it.
            UDataSaveLocation.EventTextChanged = (e) => {
                // Stored as the enum cast of the chosen integer value.
                Data.UsbBarcodeSetting.DataSaveLocation
                = (BarCodeSaveLocation)e.Text.ToInteger();
            }; UDataSaveLocation.Text = Data.UsbBarcodeSetting.DataSaveLocation.ToInteger().ToString();

            // 저장준비필드
            if (Data.UsbBarcodeSetting.SaveAddress == null)
            {
                // Defaults to a device address, as on the serial side.
                Data.UsbBarcodeSetting.SaveAddress = new AddressData();
                Data.UsbBarcodeSetting.SaveAddress.AddressType = AddressTargetType.DeviceAddress;
            }

            // Allowed areas are the same four as the serial save address.
            SaveAddress.Load(PData, Data.UsbBarcodeSetting.SaveAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DoubleWord, DeviceCodeArea.Float, DeviceCodeArea.String }, false);

            // 읽기준비필드
            UseReadAddress.EventTextChanged = (e) => {
                // Reference entry with IsEnable false keeps the USB read address disabled whatever
                // the toggle says.
                ReadAddress.IsEnabled = Data.UsbBarcodeSetting.UseReadAddress
                = e.Text.ToBool();
                if (RefDataReadAddress != null) {
                if (!RefDataReadAddress.IsEnable) ReadAddress.IsEnabled = false;
                }
            }; UseReadAddress.Text = Data.UsbBarcodeSetting.UseReadAddress.ToString();

            // Created only when absent, so an existing address and its type are kept.
            if (Data.UsbBarcodeSetting.ReadAddress == null)
            {
                Data.UsbBarcodeSetting.ReadAddress = new AddressData();
                Data.UsbBarcodeSetting.ReadAddress.AddressType = AddressTargetType.DeviceAddress;
            }
            // Bit areas only, matching the serial read address.
            ReadAddress.Load(PData, Data.UsbBarcodeSetting.ReadAddress, new List<DeviceCodeArea>() { DeviceCodeArea.Bit }, false);
            #endregion

        }

        #region 화면제어(READ전용모드)
        /// <summary>
        /// Each SET_ method ignores a null entry, applies the entry to one control through
        /// LayoutControl, and discards any exception so the method returns normally.
        /// </summary>
        public void SET_PROJECT_SPECIAL_SERIAL_GROUPBOX (ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies to the serial group box as a whole.
                ReferenceFileFunc.LayoutControl(grSUseBarCode, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_USB_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grUseBarCode, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_USEBARCODE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SUseBarCode, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_USEREADBYTECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SUseReadByteCount, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_READBYTECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Kept so the serial byte-count toggle handler can check IsEnable each time it
                // fires; toggles already handled are not rechecked.
                RefDataSReadByteCount = data;
                ReferenceFileFunc.LayoutControl(SReadByteCount, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_DATASAVELOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // The list field is passed by ref, so it may be replaced here; Load only sees the
                // result if this runs first.
                ReferenceFileFunc.RefTrans_Enum(data, ref SDataSaveLocationListData);
                ReferenceFileFunc.LayoutControl(SDataSaveLocation, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_SAVEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Applies to the whole serial save-address editor.
                ReferenceFileFunc.LayoutControl(SSaveAddress, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_USEREADADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SUseReadAddress, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_READADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Kept for the serial read-address toggle handler, which rechecks IsEnable on each
                // change.
                RefDataSReadAddress = data;
                ReferenceFileFunc.LayoutControl(SReadAddress, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_SERIAL_BITRATE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Bit rate, data bits, flow control, parity and stop bits each narrow their own
                // list field before laying out the combo, the same way as the save location.
                ReferenceFileFunc.RefTrans_Enum(data, ref BitrateListData);
                ReferenceFileFunc.LayoutControl(SBitrate, data);
            }
            catch { }
        }
        public void SET_PROJECT_SPECIAL_SERIAL_DATABIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref DataBitListData);
                ReferenceFileFunc.LayoutControl(SDataBit, data);
            }
            catch { }
        }
        public void SET_PROJECT_SPECIAL_SERIAL_FLOWCONTROL(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref SFlowControlListData);
                ReferenceFileFunc.LayoutControl(SFlowControl, data);
            }
            catch { }
        }
        public void SET_PROJECT_SPECIAL_SERIAL_PARITY(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref SParityListData);
                ReferenceFileFunc.LayoutControl(SParity, data);
            }
            catch { }
        }
        public void SET_PROJECT_SPECIAL_SERIAL_STOPBIT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.RefTrans_Enum(data, ref StopBitListData);
                ReferenceFileFunc.LayoutControl(SStopBit, data);
            }
            catch { }
        }

        /// <summary>
        /// The USB methods mirror the serial ones and work on the unprefixed controls.
        /// </summary>
        public void SET_PROJECT_SPECIAL_USB_USEBARCODE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseBarCode, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_USB_USEREADBYTECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseReadByteCount, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_USB_READBYTECOUNT(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Kept for the USB byte-count toggle handler's IsEnable check.
                RefDataReadByteCount = data;
                ReferenceFileFunc.LayoutControl(ReadByteCount, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_USB_DATASAVELOCATION(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;                
                // Narrows only the USB save-location list; the serial list is a separate field and
                // stays unchanged.
                ReferenceFileFunc.RefTrans_Enum(data, ref UDataSaveLocationListData);
                ReferenceFileFunc.LayoutControl(UDataSaveLocation, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_USB_SAVEADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(SaveAddress, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_USB_USEREADADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(UseReadAddress, data);
            }
            catch { }
        }

        public void SET_PROJECT_SPECIAL_USB_READADDRESS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                // Kept for the USB read-address toggle handler's IsEnable check.
                RefDataReadAddress = data;
                ReferenceFileFunc.LayoutControl(ReadAddress, data);
            }
            catch { }
        }

        /// <summary>
        /// The last three methods apply entries to the serial settings, serial communication and
        /// USB settings group boxes; no other method here touches these boxes.
        /// </summary>
        public void SET_PROJECT_SPECIAL_SERIAL_SETTINGGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grserialsetting, data);
            }
            catch { }
        }
        public void SET_PROJECT_SPECIAL_SERIAL_COMMSETGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grserialcomm, data);
            }
            catch { }
        }
        public void SET_PROJECT_SPECIAL_USB_SETTINGGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grusbsetting, data);
            }
            catch { }
        }
        #endregion 
    }
}
