/*
 * Shared helpers for the flow-alarm and history-alarm grids, whose rows are
 * UserFlowAlram.DataGridinfo or UserHistoryalarmList.DataGridinfo objects holding display strings
 * (address, condition) and a Tag with the underlying address and condition data. Every public
 * method branches on the exact runtime type of its object argument, and an argument of any other
 * type is ignored. Address entry first checks that the project defines the needed device area,
 * then runs FrmAddrDeviceSettingEx on the Tag's DeviceAddress. It writes the chosen address back
 * as display text and marks the row "isNew" when that text changes. The clear methods reset a
 * row's strings and Tag data, and for word alarms they call ConditionInit on the Tag.
 * ConditionInit rebuilds a NumberTranser whose start and middle values are zero, sized from the
 * device's bit width.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using LibrarySolution;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using static LibrarySolution.PROJECTDEFINE;
using static LibrarySolution.DisplayFunc;
using static LibrarySolution.AddressFunc;
using static LibrarySolution.OperFunc;

namespace ClientSolution
{
    /// <summary>
    /// Alarm로그와 이력알람 화면에서 사용되는 공통 함수 Class
    /// </summary>
    public static class FlowAndHistoryAlarmFunc
    {
        /// <summary>
        /// Static and writable, so an assignment anywhere changes the value that every reader in
        /// the process sees.
        /// </summary>
        public static double DataGridHeaderHeight = (double)15;

        #region 기능함수
        /// <summary>
        /// 자동입력 여부
        /// </summary>
        public static bool CheckisAutoUpdate(object ValueData, string CurrentText)
        {
            // True when the row is already flagged isNew = "1" or when CurrentText differs from
            // the row's stored address text. Example: a row with isNew "0" and address "D100"
            // gives false for "D100" and true for "D101". Any other object type returns false.
            bool result = false;
            // The GetType() equality check matches the exact class only, so a derived row type
            // falls through to false, and a null ValueData throws before any branch runs.
            if (ValueData.GetType() == typeof(ClientSolution.UserHistoryalarmList.DataGridinfo))
            {
                var valus = ValueData as ClientSolution.UserHistoryalarmList.DataGridinfo;
                if (valus.GetTagString("isNew") == "1")
                {
                    result = true;
                }
                else
                {
                    // History rows compare against AlarmItemAddress; the flow branch below
                    // compares against Device.
                    if (CurrentText != valus.AlarmItemAddress)
                        result = true;
                }
            }
            else if (ValueData.GetType() == typeof(ClientSolution.UserFlowAlram.DataGridinfo))
            {
                var valus = ValueData as ClientSolution.UserFlowAlram.DataGridinfo;
                if (valus.GetTagString("isNew") == "1")
                {
                    result = true;
                }
                else
                {
                    if (CurrentText != valus.Device)
                        result = true;
                }
            }
            return result;
        }


        /// <summary>
        /// 주소값을 입력 및 교체
        /// </summary>
        public static void AddressInput(ProjectData Pdata , object ValueData , ContinueTypes isDeviceContinue  , AlarmDataType DeviceType, AlarmDeviceType DataType)
        {
            // Edits the Tag's address in place through a modal dialog and refreshes the row's
            // display text on OK. In the history branch, DeviceType (an AlarmDataType) chooses
            // between bit and word, and DataType (an AlarmDeviceType) chooses the word width. The
            // flow branch reads these settings from Pdata.FlowAlarm instead of from the
            // parameters.
            if (ValueData.GetType() == typeof(ClientSolution.UserHistoryalarmList.DataGridinfo))
            {
                var valus = ValueData as ClientSolution.UserHistoryalarmList.DataGridinfo;
                // A row without a Tag gets no dialog and no change.
                if (valus.Tag != null)
                {
                    var frmAddressInput = new FrmAddrDeviceSettingEx();
                    // Owning the dialog by the main window keeps the modal ShowDialog call below
                    // tied to that window.
                    frmAddressInput.Owner = Application.Current.MainWindow;
                    if (PROJECTDEFINE.ClientMain != null)
                        frmAddressInput.main = ((object)PROJECTDEFINE.ClientMain as MainWindow).CONFIG;
                    // The dialog receives the DeviceAddress object itself, so the AddressData and
                    // its Device must exist before Load is called.
                    if (valus.Tag.AlarmItemAddress == null)
                    {
                        valus.Tag.AlarmItemAddress = new AddressData();
                        valus.Tag.AlarmItemAddress.Device = new DeviceAddress();
                        valus.Tag.AlarmItemAddress.AddressType = AddressTargetType.None;
                    }

                    if (valus.Tag.AlarmItemAddress.Device == null)
                        valus.Tag.AlarmItemAddress.Device = new DeviceAddress();


                    // In Continue mode the isNew flag is reset from whether the row already shows
                    // an address: empty gives "1", otherwise "0". Other modes leave the flag as it
                    // was.
                    if (isDeviceContinue == ContinueTypes.Continue)
                    {
                        if (valus.AlarmItemAddress.IsNullOrEmpty())
                            valus.SetTag("isNew", "1");
                        else
                            valus.SetTag("isNew", "0");
                    }

                    // Bit alarms may only pick from the Bit code area, and the dialog is not
                    // opened if the project has no Bit area.
                    if (DeviceType == AlarmDataType.Bit)
                    {
                        var inCodeArea = new List<DeviceCodeArea>();
                        inCodeArea.Add(DeviceCodeArea.Bit);
                        foreach (var vals in inCodeArea)
                        {
                            if (isDeviceCodeArea(Pdata, vals) == false)
                            {
                                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다."), "");
                                // This early return happens after the isNew flag may already have
                                // been rewritten above, so the flag change stays even though no
                                // dialog is shown.
                                return;
                            }
                        }


                        frmAddressInput.Load(Pdata, valus.Tag.AlarmItemAddress.Device, inCodeArea);
                    }
                    else
                    {
                        // Maps the alarm word width to a bit size: Word gives 16, DoubleWord gives
                        // 32 and FourWord gives 64. Any other value leaves 0, which is then passed
                        // as is to isDeviceSizeArea and Load.
                        byte bytevalue = 0;
                        switch(DataType)
                        {
                            case AlarmDeviceType.Word:
                                bytevalue = 16;
                                break;
                            case AlarmDeviceType.DoubleWord:
                                bytevalue = 32;
                                break;
                            case AlarmDeviceType.FourWord:
                                bytevalue = 64;
                                break;
                        }
                        // Stops before opening the dialog when the project has no device area of
                        // this bit size, for example none of 32 bits for a DoubleWord alarm.
                        if (isDeviceSizeArea(Pdata, bytevalue) == false)
                        {
                            sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다."), "");
                            return;
                        }

                        frmAddressInput.Load(Pdata, valus.Tag.AlarmItemAddress.Device, bytevalue);
                    }
                    // Only an OK result (true) updates the row. Cancel leaves the display text
                    // alone, even though the Tag objects created above remain.
                    if (frmAddressInput.ShowDialog() == true)
                    {
                        // Builds the display text from the edited AddressData. If it differs from
                        // the previous text, for example "D100" changed to "D102", the row is
                        // flagged new. An identical result leaves the flag as it is.
                        var insertaddress = GetAddressDisplay(Pdata, valus.Tag.AlarmItemAddress);
                        if (valus.AlarmItemAddress != insertaddress)
                            valus.SetTag("isNew", "1");
                        valus.AlarmItemAddress = insertaddress;
                    }
                }
            }
            else if (ValueData.GetType() == typeof(ClientSolution.UserFlowAlram.DataGridinfo))
            {
                // Same sequence as the history branch, but the address lives in Tag.Device and the
                // display text in Device.
                var valus = ValueData as ClientSolution.UserFlowAlram.DataGridinfo;
                if (valus.Tag != null)
                {
                    var frmAddressInput = new FrmAddrDeviceSettingEx();
                    frmAddressInput.Owner = Application.Current.MainWindow;
                    if (PROJECTDEFINE.ClientMain != null)
                        frmAddressInput.main = ((object)PROJECTDEFINE.ClientMain as MainWindow).CONFIG;
                    // A new AddressData gets only its AddressType here; its inner DeviceAddress is
                    // supplied by the next check.
                    if (valus.Tag.Device == null)
                    {
                        valus.Tag.Device = new AddressData();
                        valus.Tag.Device.AddressType = AddressTargetType.None;
                    }

                    if (valus.Tag.Device.Device == null)
                        valus.Tag.Device.Device = new DeviceAddress();


                    // Continue mode, bit/word choice and word width all come from Pdata.FlowAlarm,
                    // so the isDeviceContinue, DeviceType and DataType arguments have no effect on
                    // flow rows.
                    if (Pdata.FlowAlarm.isDeviceContinue == ContinueTypes.Continue)
                    {
                        if (valus.Device.IsNullOrEmpty())
                            valus.SetTag("isNew", "1");
                        else
                            valus.SetTag("isNew", "0");
                    }

                    if (Pdata.FlowAlarm.DeviceType == AlarmDataType.Bit)
                    {
                        var inCodeArea = new List<DeviceCodeArea>();
                        inCodeArea.Add(DeviceCodeArea.Bit);
                        foreach (var vals in inCodeArea)
                        {
                            if (isDeviceCodeArea(Pdata, vals) == false)
                            {
                                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다."), "");
                                return;
                            }
                        }


                        frmAddressInput.Load(Pdata, valus.Tag.Device.Device, inCodeArea);
                    }
                    else
                    {
                        byte bytevalue = 0;
                        // Uses the same mapping as the history branch (16, 32 or 64 bits,
                        // otherwise 0).
                        switch(Pdata.FlowAlarm.WordArea)
                        {
                            case AlarmDeviceType.Word:
                                bytevalue = 16;
                                break;
                            case AlarmDeviceType.DoubleWord:
                                bytevalue = 32;
                                break;
                            case AlarmDeviceType.FourWord:
                                bytevalue = 64;
                                break;
                        }
                        if (isDeviceSizeArea(Pdata, bytevalue) == false)
                        {
                            sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0541", "해당 영역에 주소 정보가 존재 하지 않습니다."), "");
                            return;
                        }

                        frmAddressInput.Load(Pdata, valus.Tag.Device.Device, bytevalue);
                    }
                    if (frmAddressInput.ShowDialog() == true)
                    {
                        // The changed-text check and isNew flagging work the same way as in the
                        // history branch.
                        var insertaddress = GetAddressDisplay(Pdata, valus.Tag.Device);
                        if (valus.Device != insertaddress)
                            valus.SetTag("isNew", "1");
                        valus.Device = insertaddress;
                    }
                }
            }
        }

        /// <summary>
        /// 연산식 입력
        /// </summary>
        public static void WordOperConditionInput(ProjectData Pdata, object ValueData)
        {
           
            // Opens the operator-expression dialog on the row's Tag.Condition, limited to Bit,
            // Word, TWord and Register areas. On OK, the display Condition string is regenerated
            // by RefreshOper from whatever Tag.Condition holds at that point.
            if (ValueData.GetType() == typeof(ClientSolution.UserHistoryalarmList.DataGridinfo))
            {
                var valus = ValueData as ClientSolution.UserHistoryalarmList.DataGridinfo;
                // An expression can only be edited once the row has an address, so an empty
                // address text shows an error and opens no dialog.
                if (valus.AlarmItemAddress.IsNullOrEmpty())
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0542", "디바이스를 설정 해야 합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
                else
                {
                    var frmWordSetting = new FrmOperatorSetting();
                    // Turning off the main-address field in the expression editor keeps the dialog
                    // from changing the row's address.
                    frmWordSetting.txtexoper.IsMainAddressEnable = false;
                    frmWordSetting.Load(Pdata, valus.Tag.Condition, new List<DeviceCodeArea>() { DeviceCodeArea.Bit, DeviceCodeArea.Word ,DeviceCodeArea.TWord,DeviceCodeArea.Register });

                    // Cancel leaves the Condition string unchanged.
                    if (frmWordSetting.ShowDialog() == true)
                    {
                        valus.Condition = RefreshOper(Pdata, valus.Tag.Condition);
                    }
                }
            }
            else if (ValueData.GetType() == typeof(ClientSolution.UserFlowAlram.DataGridinfo))
            {
                var valus = ValueData as ClientSolution.UserFlowAlram.DataGridinfo;
                // Flow rows test their Device text for the same precondition.
                if (valus.Device.IsNullOrEmpty())
                {
                    sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0542", "디바이스를 설정 해야 합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
                else
                {
                    var frmWordSetting = new FrmOperatorSetting();
                    frmWordSetting.txtexoper.IsMainAddressEnable = false;
                    frmWordSetting.Load(Pdata, valus.Tag.Condition, new List<DeviceCodeArea>() { DeviceCodeArea.Bit, DeviceCodeArea.Word ,DeviceCodeArea.TWord,DeviceCodeArea.Register });

                    if (frmWordSetting.ShowDialog() == true)
                    {
                        valus.Condition = RefreshOper(Pdata, valus.Tag.Condition);
                    }
                }
            }
        }

        /// <summary>
        /// 디바이스 정보 체크
        /// </summary>
        public static bool DeviceCheck(
            string CurrentText,
            ref AddressData adrr,
            AlarmDataType DataType,
            ProjectData Pdata,
            string Data,
            ref AddressData AddressData,
            bool isTagSearch = true)
        {
            // Parses CurrentText into adrr through GetStringAddress and returns whether parsing
            // succeeded. The initial All range is always replaced: Bit alarms use BitChoice, and
            // every other data type uses AllIgnoreBit.
            AddressRange range = AddressRange.All;
            if (DataType == AlarmDataType.Bit)
                range = AddressRange.BitChoice;
            else
                range = AddressRange.AllIgnoreBit;
            return GetStringAddress(Pdata, CurrentText, range, ref adrr);
        }

        /// <summary>
        /// 해당 Grid 줄 속성 전체 삭제.
        /// </summary>
        public static void CoreClearALLAddress(AlarmDataType DeviceType, object ValueData, DeviceSignType NumberType)
        {
            // Resets one row to having no device. The display address and condition become empty,
            // and the Tag receives brand-new AddressData and DeviceAddress objects, so anything
            // still holding the old objects keeps the old values.
            if (ValueData.GetType() == typeof(ClientSolution.UserFlowAlram.DataGridinfo))
            {
                var valus = (ClientSolution.UserFlowAlram.DataGridinfo)ValueData;
                valus.Device = "";

                valus.Tag.Device = new AddressData();
                valus.Tag.Device.AddressType = AddressTargetType.None;
                valus.Tag.Device.Device = new DeviceAddress();

                valus.Condition = "";

                // Only word alarms rebuild Tag.Condition. ConditionInit then copies the fresh,
                // empty AddressData into the condition. Pdata is null, so no device-count
                // correction happens. Bit alarms keep their old Tag.Condition even though the
                // display text is cleared.
                if (DeviceType == AlarmDataType.Word)
                    ConditionInit(null, valus.Tag, NumberType);
            }
            else if (ValueData.GetType() == typeof(ClientSolution.UserHistoryalarmList.DataGridinfo))
            {
                var valus = (ClientSolution.UserHistoryalarmList.DataGridinfo)ValueData;

                valus.AlarmItemAddress = "";

                valus.Tag.AlarmItemAddress = new AddressData();
                valus.Tag.AlarmItemAddress.AddressType = AddressTargetType.None;
                valus.Tag.AlarmItemAddress.Device = new DeviceAddress();

                valus.Condition = "";

                if (DeviceType == AlarmDataType.Word)
                    ConditionInit(null, valus.Tag, NumberType);
            }
        }

        /// <summary>
        /// 타입별 Condition만 초기화
        /// </summary>
        public static void CoreClearWordCondition(AlarmDataType DeviceType, object ValueData, DeviceSignType NumberType)
        {
            // Clears only the expression and keeps the address. For word alarms, ConditionInit
            // rebuilds the condition around the row's current address with zero start and middle
            // values.
            if (ValueData.GetType() == typeof(ClientSolution.UserFlowAlram.DataGridinfo))
            {
                var valus = (ClientSolution.UserFlowAlram.DataGridinfo)ValueData;
                valus.Condition = "";

                if (DeviceType == AlarmDataType.Word)
                    ConditionInit(null, valus.Tag, NumberType);
            }
            else if (ValueData.GetType() == typeof(ClientSolution.UserHistoryalarmList.DataGridinfo))
            {
                var valus = (ClientSolution.UserHistoryalarmList.DataGridinfo)ValueData;
                valus.Condition = "";

                if (DeviceType == AlarmDataType.Word)
                    ConditionInit(null, valus.Tag, NumberType);
            }
        }

        /// <summary>
        /// 디바이스 정보 일괄 삭제.
        /// </summary>
        public static void ClearALLAddress(AlarmDataType DeviceType, object ValueData, DeviceSignType NumberType)
        {
            // Only an ObservableCollection of exactly one of the two row types is processed; a
            // List or another collection type is ignored. Each row is cleared in index order by
            // CoreClearALLAddress.
            if (ValueData.GetType() == typeof(System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserFlowAlram.DataGridinfo>))
            {
                var valus = (System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserFlowAlram.DataGridinfo>)ValueData;
                for (int loop = 0; loop < valus.Count; ++loop)
                    CoreClearALLAddress(DeviceType, valus[loop], NumberType);
            }
            else if (ValueData.GetType() == typeof(System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserHistoryalarmList.DataGridinfo>))
            {
                var valus = (System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserHistoryalarmList.DataGridinfo>)ValueData;
                for (int loop = 0; loop < valus.Count; ++loop)
                    CoreClearALLAddress(DeviceType, valus[loop], NumberType);
            }
        }

        /// <summary>
        /// 연산식 일괄 삭제
        /// </summary>
        public static void ClearWordCondition(AlarmDataType DeviceType, object ValueData, DeviceSignType NumberType)
        {
            // Applies CoreClearWordCondition to every row of either recognised collection type.
            // Other collection types are left untouched.
            if (ValueData.GetType() == typeof(System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserFlowAlram.DataGridinfo>))
            {
                var valus = (System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserFlowAlram.DataGridinfo>)ValueData;
                for (int loop = 0; loop < valus.Count; ++loop)
                    CoreClearWordCondition(DeviceType, valus[loop], NumberType);
            }
            else if (ValueData.GetType() == typeof(System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserHistoryalarmList.DataGridinfo>))
            {
                var valus = (System.Collections.ObjectModel.ObservableCollection<ClientSolution.UserHistoryalarmList.DataGridinfo>)ValueData;
                for (int loop = 0; loop < valus.Count; ++loop)
                    CoreClearWordCondition(DeviceType, valus[loop], NumberType);
            }
        }

        /// <summary>
        /// 연산 식및 디바이스 정보 초기화
        /// </summary>
        public static void ConditionInit(ProjectData Pdata ,object ValueData, DeviceSignType NumberType, bool OnlyMainAddrRefresh = false)
        {
            // Rebuilds the condition of a FlowAlarmItem or HistoryAlarmItem. By default the whole
            // NumberTranser is replaced and its start and middle values are zeroed. With
            // OnlyMainAddrRefresh, the existing condition is kept, only missing objects are
            // created, and just the address, device count and number type are refreshed.
            if (ValueData.GetType() == typeof(LibrarySolution.FlowAlarmItem))
            {
                var valus = (LibrarySolution.FlowAlarmItem)ValueData;

                if (!OnlyMainAddrRefresh)
                {
                    valus.Condition = new NumberTranser();
                    valus.Condition.AddressInfo = new AddressExtend();
                }
                else
                {
                    if (valus.Condition == null)
                        valus.Condition = new NumberTranser();
                    if (valus.Condition.AddressInfo == null)
                        valus.Condition.AddressInfo = new AddressExtend();
                }

                // Assigns the item's own address object to the condition, so the expression's main
                // operand is always the alarm's device.
                valus.Condition.AddressInfo.Address = valus.Device;

                // DevCountInvalidChange runs only with a project. Callers that pass null, such as
                // the clear methods, keep whatever DeviceCount the AddressExtend already has,
                // which is its default when it was just created.
                if(Pdata != null)
                    valus.Condition.AddressInfo.DeviceCount = DevCountInvalidChange(Pdata, valus.Condition.AddressInfo.Address, valus.Condition.AddressInfo.DeviceCount);
                // A NumberType outside these three values leaves NumberDataType as it was.
                switch (NumberType)
                {
                    case DeviceSignType.Unsign:
                        valus.Condition.AddressInfo.NumberDataType = NumberDataType.UnSign;
                        break;
                    case DeviceSignType.Sign:
                        valus.Condition.AddressInfo.NumberDataType = NumberDataType.Sign;
                        break;
                    case DeviceSignType.Float:
                        valus.Condition.AddressInfo.NumberDataType = NumberDataType.Float;
                        break;
                }
                if (!OnlyMainAddrRefresh)
                {
                    valus.Condition.NumberArea = new NumberAreaValue();

                    // Total width = bit size of the device code × device count. Example: a 16-bit
                    // word device with count 2 gives 32, which selects _4Byte for Unsign and
                    // _4ByteSign for Sign or Float.
                    int numberBitSize = AddressFunc.DevCodeAddressBitSize(valus.Condition.AddressInfo.Address) * valus.Condition.AddressInfo.DeviceCount;
                    // Fallback used when the Unsign or Sign switch finds no matching width, for
                    // example 48 bits.
                    ByteDataType _type = ByteDataType._4Byte;
                    switch (NumberType)
                    {
                        case DeviceSignType.Unsign:
                            switch (numberBitSize)
                            {
                                case 8:
                                    _type = ByteDataType._1Byte;
                                    break;
                                case 16:
                                    _type = ByteDataType._2Byte;
                                    break;
                                case 32:
                                    _type = ByteDataType._4Byte;
                                    break;
                                case 64:
                                    _type = ByteDataType._8Byte;
                                    break;
                            }
                            break;
                        case DeviceSignType.Sign:
                            switch (numberBitSize)
                            {
                                case 8:
                                    _type = ByteDataType._1ByteSign;
                                    break;
                                case 16:
                                    _type = ByteDataType._2ByteSign;
                                    break;
                                case 32:
                                    _type = ByteDataType._4ByteSign;
                                    break;
                                case 64:
                                    _type = ByteDataType._8ByteSign;
                                    break;
                            }
                            break;
                        case DeviceSignType.Float:
                            switch (numberBitSize)
                            {
                                // Only Float accepts a width of 1 (a single bit), treating it like
                                // 8. Its default branch uses _4ByteSign rather than the unsigned
                                // fallback.
                                case 1:
                                case 8:
                                    _type = ByteDataType._1ByteSign;
                                    break;
                                case 16:
                                    _type = ByteDataType._2ByteSign;
                                    break;
                                case 32:
                                    _type = ByteDataType._4ByteSign;
                                    break;
                                case 64:
                                    _type = ByteDataType._8ByteSign;
                                    break;
                                default:
                                    _type = ByteDataType._4ByteSign;
                                    break;
                            }
                            break;
                    }

                    // The start value becomes a static zero encoded in the chosen byte type, so
                    // its width matches the device width computed above.
                    valus.Condition.NumberArea.StartValue = new NumberData();
                    valus.Condition.NumberArea.StartValue.UseValue = true;
                    valus.Condition.NumberArea.StartValue.StaticValueType = _type;
                    valus.Condition.NumberArea.StartValue.StaticValue = StringNumberDataToBytes(_type, "0");

                    // MiddleValue sits on the Condition itself rather than inside NumberArea, and
                    // it is initialised the same way to a static zero.
                    valus.Condition.MiddleValue = new NumberData();
                    valus.Condition.MiddleValue.UseValue = true;
                    valus.Condition.MiddleValue.StaticValueType = _type;
                    valus.Condition.MiddleValue.StaticValue = StringNumberDataToBytes(_type, "0");
                }
            }
            else if (ValueData.GetType() == typeof(LibrarySolution.HistoryAlarmItem))
            {
                // Same rebuild as the flow branch, except that the history item's address comes
                // from AlarmItemAddress.
                var valus = (LibrarySolution.HistoryAlarmItem)ValueData;
                if (!OnlyMainAddrRefresh)
                {
                    valus.Condition = new NumberTranser();
                    valus.Condition.AddressInfo = new AddressExtend();
                }
                else
                {
                    if (valus.Condition == null)
                        valus.Condition = new NumberTranser();
                    if (valus.Condition.AddressInfo == null)
                        valus.Condition.AddressInfo = new AddressExtend();
                }

                // Links the condition's main operand to the history item's address object.
                valus.Condition.AddressInfo.Address = valus.AlarmItemAddress;
                if (Pdata != null)
                    valus.Condition.AddressInfo.DeviceCount = DevCountInvalidChange(Pdata, valus.Condition.AddressInfo.Address, valus.Condition.AddressInfo.DeviceCount);
                switch (NumberType)
                {
                    case DeviceSignType.Unsign:
                        valus.Condition.AddressInfo.NumberDataType = NumberDataType.UnSign;
                        break;
                    case DeviceSignType.Sign:
                        valus.Condition.AddressInfo.NumberDataType = NumberDataType.Sign;
                        break;
                    case DeviceSignType.Float:
                        valus.Condition.AddressInfo.NumberDataType = NumberDataType.Float;
                        break;
                }
                if (!OnlyMainAddrRefresh)
                {
                    valus.Condition.NumberArea = new NumberAreaValue();

                    // Computes the width in the same way (device bit size × count) and applies the
                    // same type mapping as the flow branch.
                    int numberBitSize = AddressFunc.DevCodeAddressBitSize(valus.Condition.AddressInfo.Address) * valus.Condition.AddressInfo.DeviceCount;
                    ByteDataType _type = ByteDataType._4Byte;
                    switch (NumberType)
                    {
                        case DeviceSignType.Unsign:
                            switch (numberBitSize)
                            {
                                case 8:
                                    _type = ByteDataType._1Byte;
                                    break;
                                case 16:
                                    _type = ByteDataType._2Byte;
                                    break;
                                case 32:
                                    _type = ByteDataType._4Byte;
                                    break;
                                case 64:
                                    _type = ByteDataType._8Byte;
                                    break;
                            }
                            break;
                        case DeviceSignType.Sign:
                            switch (numberBitSize)
                            {
                                case 8:
                                    _type = ByteDataType._1ByteSign;
                                    break;
                                case 16:
                                    _type = ByteDataType._2ByteSign;
                                    break;
                                case 32:
                                    _type = ByteDataType._4ByteSign;
                                    break;
                                case 64:
                                    _type = ByteDataType._8ByteSign;
                                    break;


                            }
                            break;
                        case DeviceSignType.Float:
                            switch (numberBitSize)
                            {
                                case 1:
                                case 8:
                                    _type = ByteDataType._1ByteSign;
                                    break;
                                case 16:
                                    _type = ByteDataType._2ByteSign;
                                    break;
                                case 32:
                                    _type = ByteDataType._4ByteSign;
                                    break;
                                case 64:
                                    _type = ByteDataType._8ByteSign;
                                    break;
                                default:
                                    _type = ByteDataType._4ByteSign;
                                    break;
                            }
                            break;
                    }
                    // Zeroes the start and middle values with the chosen type, the same way as the
                    // flow branch.
                    valus.Condition.NumberArea.StartValue = new NumberData();
                    valus.Condition.NumberArea.StartValue.UseValue = true;
                    valus.Condition.NumberArea.StartValue.StaticValueType = _type;
                    valus.Condition.NumberArea.StartValue.StaticValue = StringNumberDataToBytes(_type, "0");

                    valus.Condition.MiddleValue = new NumberData();
                    valus.Condition.MiddleValue.UseValue = true;
                    valus.Condition.MiddleValue.StaticValueType = _type;
                    valus.Condition.MiddleValue.StaticValue = StringNumberDataToBytes(_type, "0");
                }
            }
        }
        #endregion
    }
}
