/*
 * Builds the connected-device choices for a controller model and enforces the model's port limits.
 * GetProjectConnectedDevices loads each device file the model lists, and
 * TransProjectConnectedDevice sorts the results and wraps each one in DeviceSettingPlcPassing,
 * which splits the PLC model ID into manufacturer, series and model codes. The manufacturer,
 * series and GetComInterface helpers then narrow that wrapped list one level at a time.
 * CommTypeView and SeriesGetDeviceSetting produce the port and interface entries a model offers.
 * CheckInvaildDeviceList, CheckInvaildDevice and ModelDeviceMaxCheck compare device counts with
 * the ReferenceComm capacities, where Ethernet capacity is the total counter minus both serial
 * capacities.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Base;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace LibrarySolution
{
    public static class ConnectedDeviceFunc
    {
        /// <summary>
        /// Pairs a loaded DeviceSetting with the codes decoded from its PLC model ID, so the
        /// selection helpers can filter by manufacturer and series without parsing the ID again.
        /// </summary>
        public class DeviceSettingPlcPassing
        {
            public DeviceSetting Data;
            public uint PLCID = 0;
            public int Manufactor = 0;
            public int Series = 0;
            public int ModelNumber = 0;
            public DeviceSettingPlcPassing(uint VauleData, DeviceSetting m_Data)
            {
                this.PLCID = VauleData;
                this.Data = m_Data;
                // The ID's hex text, with spaces removed, is split into four digits of
                // manufacturer, two of series and two of model number. For the text 12345678 that
                // gives Manufactor 0x1234 = 4660, Series 0x56 = 86 and ModelNumber 0x78 = 120.
                string Check = PLCID.ToHexDisplay(true).ReplaceEx(" ", "", false);
                string ManufactorID = Check.Left(4);
                Check = Check.RemoveLeft(4);
                string SeriesID = Check.Left(2);
                Check = Check.RemoveLeft(2);
                string ModelNumberID = Check.Left(2);
                Manufactor = ManufactorID.HexTextToInteger(false);
                Series = SeriesID.HexTextToInteger(false);
                ModelNumber = ModelNumberID.HexTextToInteger(false);
            }
        }
        public static void Init()
        {            
        }
        /// <summary>
        /// Returns one entry per physical port of the requested kind, each valued as "interface
        /// code,port key" text. An interface kind without a case returns an empty list.
        /// </summary>
        public static List<NameValue> CommTypeView(ModelSetting TargetMachine, CommInterfaceType Comtype)
        {
            List<NameValue> Result = new List<NameValue>();
            switch (Comtype)
            {
                case CommInterfaceType.Serial:
                    {
                        int key = 0;
                        string Name = string.Empty;
                        // RS-422/485 ports come first, with keys starting at 0. A single port gets
                        // a plain name, and several ports get letter suffixes A, B and so on.
                        if (TargetMachine.ReferenceComm.DeviceInput422485MaxCount == 1)
                        {
                            Result.Add(new NameValue("RS-422/485", "1," + key.ToString()));
                            key++;
                        }
                        else
                        {
                            int keyChar = 0;
                            for (int i = 0; i < TargetMachine.ReferenceComm.DeviceInput422485MaxCount; i++)
                            {
                                Name = ((char)(65 + keyChar)).ToString() ?? "";
                                Result.Add(new NameValue("RS-422/485-" + Name, "1," + key.ToString()));
                                keyChar++;
                                key++;
                            }
                        }
                        // RS-232C keys continue after the RS-422/485 ones. When there are several
                        // RS-232C ports, the letter is taken from key, so the letters continue as
                        // well: two RS-422/485 and two RS-232C ports give RS-422/485-A (1,0),
                        // RS-422/485-B (1,1), RS-232C-C (0,2) and RS-232C-D (0,3).
                        if (TargetMachine.ReferenceComm.DeviceInputSerialMaxCount == 1)
                        {
                            Result.Add(new NameValue("RS-232C", "0," + key.ToString()));
                            key++;
                        }
                        else
                        {
                            for (int i = 0; i < TargetMachine.ReferenceComm.DeviceInputSerialMaxCount; i++)
                            {
                                Name = ((char)(65 + key)).ToString() ?? "";
                                Result.Add(new NameValue("RS-232C-" + Name, "0," + key.ToString()));
                                key++;
                            }
                        }
                    }
                    break;
                case CommInterfaceType.Ethernet:
                    {
                        // Ethernet keys start at 16. One port gives Eth at 16, and exactly two
                        // give the fixed pair Eth 16 and Wifi 26. Any other count, say 3, gives
                        // Eth-A 16, Eth-B 17 and Eth-C 18, while a count of 0 gives nothing.
                        int EthMax = TargetMachine.ReferenceComm.DeviceInputEthernetMaxCount;
                        int startChar = 16;
                        int key = startChar;
                        string Name = string.Empty;

                        if (EthMax == 1)
                        {
                            Result.Add(new NameValue("Eth", "3," + key.ToString()));
                            key++;
                        }
                        else if (EthMax == 2)
                        {
                            Result.Add(new NameValue("Eth", "3," + 16.ToString()));
                            Result.Add(new NameValue("Wifi", "3," + 26.ToString()));
                        }
                        else
                        {
                            for (int i = 0; i < EthMax; i++)
                            {
                                Name = ((char)(65 + key - startChar)).ToString() ?? "";
                                Result.Add(new NameValue("Eth-" + Name, "3," + key.ToString()));
                                key++;
                            }
                        }
                    }
                    break;
                case CommInterfaceType.Usb:
                    {
                        int UsbMax = 0;
                        int startChar = 32;
                        int key = startChar;
                        string Name = string.Empty;

                        if (UsbMax == 1)
                        {
                            Result.Add(new NameValue("Usb", "4," + key.ToString()));
                            key++;
                        }
                        else
                        {
                            for (int i = 0; i < UsbMax; i++)
                            {
                                Name = ((char)(65 + key - startChar)).ToString() ?? "";
                                Result.Add(new NameValue("Usb-" + Name, "4," + key.ToString()));
                                key++;
                            }
                        }
                    }
                    break;
                case CommInterfaceType.Can:
                    {
                        int CanMax = 0;
                        int startChar = 64;
                        int key = startChar;
                        string Name = string.Empty;

                        if (CanMax == 1)
                        {
                            Result.Add(new NameValue("Can", "5," + key.ToString()));
                            key++;
                        }
                        else
                        {
                            for (int i = 0; i < CanMax; i++)
                            {
                                Name = ((char)(65 + key - startChar)).ToString() ?? "";
                                Result.Add(new NameValue("Can-" + Name, "5," + key.ToString()));
                                key++;
                            }
                        }
                    }
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Collects each communication interface type used by any device, once each and in
        /// first-seen order, as entries from the COMMCODEINFO list for CommInterfaceType. Types the
        /// model has no port for are dropped.
        /// </summary>
        public static List<NameValue> SeriesGetDeviceSetting(ModelSetting TargetMachine, List<DeviceSettingPlcPassing> Items)
        {
            List<NameValue> Result = new List<NameValue>();
            foreach (DeviceSettingPlcPassing CurrentPlcData in Items)
            {
                if (CurrentPlcData.Data.DeviceCommList.Count == 0) continue;

                foreach (DeviceSettingCommInfo addtype in CurrentPlcData.Data.DeviceCommList)
                {
                    // A type that is already in Result is skipped, so each type is added at most
                    // once.
                    if (Result.Exists(data => data.Value.ToInteger() == addtype.CommType.ToInteger()))
                        continue;

                    foreach (NameValue checkvalue in COMMCODEINFO.GetCommCodeListNameValue(typeof(CommInterfaceType)))
                    {
                        if (addtype.CommType.ToInteger() == checkvalue.Value.ToInteger())
                        {
                            switch (addtype.CommType)
                            {
                                case CommInterfaceType.Serial:
                                    {
                                        // The continue here resumes the COMMCODEINFO loop without
                                        // adding anything. Serial is dropped only when the model
                                        // has neither RS-232C nor RS-422/485 ports, and Ethernet
                                        // is dropped when its capacity is 0. Types without a case
                                        // are added unconditionally.
                                        if (TargetMachine.ReferenceComm.DeviceInputSerialMaxCount == 0 && TargetMachine.ReferenceComm.DeviceInput422485MaxCount == 0)
                                            continue;
                                    }
                                    break;
                                case CommInterfaceType.Ethernet:
                                    {
                                        if (TargetMachine.ReferenceComm.DeviceInputEthernetMaxCount == 0)
                                            continue;
                                        break;
                                    }
                            }
                            Result.Add(checkvalue);
                            // The search stops at the first code-list entry that matches the type.
                            break;
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Loads the DeviceSetting for each file name in the model's DeviceListPath, resolved under
        /// AppDeviceDataRoot, and keeps the results in path order. A file that is missing or fails
        /// to decode is reported in a message box and left out, and the loop carries on with the
        /// rest.
        /// </summary>
        public static List<DeviceSetting> GetProjectConnectedDevices(ModelSetting Pdata)
        {
            List<DeviceSetting> Result = new List<DeviceSetting>();
            foreach (string Devicefile in Pdata.DeviceListPath)
            {
                string TargetFilePath = PROJECTDEFINE.AppDeviceDataRoot + Devicefile;
                if (sydetro.iasm.File.FileExist( TargetFilePath, true))
                {
                    DeviceSetting readdata = new DeviceSetting();

                    byte[] OpenData = sydetro.iasm.File.OpenBinary(TargetFilePath, false);
                    bool isSuccess = false;

                    // PROJECTDEFINE.projectisProto selects the decoder. The first branch uses
                    // HwCommStruct.FromByteSW, whose exceptions are caught and shown. The second
                    // uses DeviceSetting.FromBytes in client mode, whose failure result is passed
                    // to HwCommStruct.ErrorMessage.
                    if (PROJECTDEFINE.projectisProto)
                    {
                        // 프로토버프
                        try
                        {
                            readdata = HwCommStruct.FromByteSW<DeviceSetting>(OpenData);
                            isSuccess = true;
                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.Show(ex.Message + "\r\n" + Module.GetAppResource("__SYS_0002", "관리자에게 문의 하세요.")  , MessageBoxButton.OK, MessageBoxImage.Error);
                            isSuccess = false;
                        }
                    }
                    else
                    {
                        // 기존 방식                       
                        var rltReadFile = readdata.FromBytes(CommWorkMode.Client, OpenData);
                        isSuccess = rltReadFile.isSuccess;
                        if (rltReadFile.isSuccess == false)
                        {
                            HwCommStruct.ErrorMessage(rltReadFile);
                        }
                    }
                    if (isSuccess)
                    {
                        Result.Add(readdata);
                    }
                }
                else
                {
                    MessageBoxEx.Show(TargetFilePath + "\r\n" + Module.GetAppResource("__SYS_0002", "관리자에게 문의 하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            return Result;
        }
        public static List<DeviceSettingPlcPassing> TransProjectConnectedDevice(List<DeviceSetting> ValuDatas)
        {
            //PlcModelID 순으로 정렬
            List<DeviceSettingPlcPassing> Result = new List<DeviceSettingPlcPassing>();
            // OrderBy is a stable sort, so devices with the same PlcModelID keep their input
            // order. Each wrapper decodes its codes from that same ID.
            foreach (DeviceSetting Data in ValuDatas.OrderBy(Check => Check.PlcModelID))
            {
                Result.Add(new DeviceSettingPlcPassing(Data.PlcModelID, Data));
            }
            return Result;
        }
        /// <summary>
        /// Returns the distinct manufacturer codes among the wrappers. GetManufactorNameValueList
        /// turns these codes into named entries.
        /// </summary>
        public static List<int> GetManufactorList(List<DeviceSettingPlcPassing> items)
        {
            return items.Select(data => data.Manufactor).Distinct().ToList<int>();
        }
        /// <summary>
        /// For one manufacturer, lists each distinct series code with a display name taken from the
        /// Series text of the first device that has both codes. The Find always succeeds, because
        /// every series code came from such a device.
        /// </summary>
        public static List<NameValue> GetSeriesList(int ManufactorKey, List<DeviceSettingPlcPassing> items)
        {
            List<NameValue> SerieseOrder = new List<NameValue>();
            List<int> SeriesIDOrder = items.FindAll(data => data.Manufactor == ManufactorKey).Select(data => data.Series).Distinct().ToList<int>();
            foreach (int SeriesKey in SeriesIDOrder)
            {
                DeviceSettingPlcPassing Checkitem = items.Find(CheckData => CheckData.Series == SeriesKey && CheckData.Manufactor == ManufactorKey);
                if (Checkitem != null)
                    SerieseOrder.Add(new NameValue(Checkitem.Data.Series, SeriesKey));
            }
            return SerieseOrder;
        }
        /// <summary>
        /// Returns the devices of one manufacturer and series, from which the concrete device is
        /// chosen.
        /// </summary>
        public static List<DeviceSettingPlcPassing> GetComInterface(int ManufactorKey, int Serieskey, List<DeviceSettingPlcPassing> items)
        {
            return items.FindAll(check => check.Manufactor == ManufactorKey && check.Series == Serieskey);
        }
        /// <summary>
        /// Names each manufacturer code with the Manufactor text of the first device that carries
        /// it. Codes with no device in DeviceList are left out.
        /// </summary>
        public static List<NameValue> GetManufactorNameValueList(List<int> ManufactorList, List<DeviceSettingPlcPassing> DeviceList)
        {
            List<NameValue> Results = new List<NameValue>();
            foreach (int result in ManufactorList)
            {
                DeviceSettingPlcPassing CheckItem = DeviceList.Find(data => data.Manufactor == result);
                if (CheckItem != null)
                    Results.Add(new NameValue(CheckItem.Data.Manufactor, result));
            }
            return Results;
        }

        /// <summary>
        /// 제어기 타입에 따라 연결기기 최대 개수 비교
        /// </summary>
        public static bool CheckInvaildDeviceList(ModelSetting TargetMachine, List<DeviceSetting> TargetDevices,ref string Meg)
        {
            // Checks the whole list at once and reports only the first violation, testing
            // Ethernet, then RS-422/485, then RS-232C. Meg is written only on failure, and an
            // empty list always passes.
            if (TargetDevices.Count == 0)
                return true;
            int EthernetCount = TargetDevices.Count(data => data.IF == CommInterface.Ethernet);
            int SerialCount = TargetDevices.Count(data => data.IF == CommInterface.Serial_232C);
            int Serial485Count = TargetDevices.Count(data => data.IF == CommInterface.Serial_422_485);
            // Ethernet capacity is what remains after both serial capacities. With
            // DeviceInputMaxCounter 8, two RS-422/485 ports and one RS-232C port, five Ethernet
            // devices pass and a sixth fails.
            if (TargetMachine.ReferenceComm.DeviceInputMaxCounter - (TargetMachine.ReferenceComm.DeviceInput422485MaxCount + TargetMachine.ReferenceComm.DeviceInputSerialMaxCount) < EthernetCount)
            {
                Meg = Module.GetAppResource("__SYS_0003", "Ethernet 최대 접속기기 개수를 초과 하였습니다.");
                return false; //이더넷 
            }
            else if (TargetMachine.ReferenceComm.DeviceInput422485MaxCount < Serial485Count)
            {
                Meg = Module.GetAppResource("__SYS_0004", "RS422 또는 RS485 최대 접속기기 개수를 초과 하였습니다.");
                return false; // 시리얼 422 ,485
            }
            else if (TargetMachine.ReferenceComm.DeviceInputSerialMaxCount < SerialCount)
            {
                Meg = Module.GetAppResource("__SYS_0005", "RS232 최대 접속기기 개수를 초과 하였습니다.");
                return false;//시리얼 232
            }
            return true;
        }

        /// <summary>
        /// Validates adding (isUpdate false) or editing (isUpdate true) one device of interface
        /// Type against the devices already present, and shows its own message box on failure. A
        /// Type whose capacity is 0, or any other interface, passes without a check.
        /// </summary>
        public static bool CheckInvaildDevice(ModelSetting TargetMachine, List<DeviceSetting> TargetDevices,CommInterface Type, byte CommType,bool isUpdate = false)
        {
            if (Type == CommInterface.Serial_422_485)
            {
                if (TargetMachine.ReferenceComm.DeviceInput422485MaxCount != 0)
                {
                    int SerialCount = TargetDevices.Count(data => data.IF == CommInterface.Serial_422_485);
                    // An add counts the new device on top of SerialCount, so the limit is already
                    // reached at >=. An edited device is already in the list, so only > fails.
                    // With capacity 2 and two devices present, an add is refused and an edit is
                    // allowed.
                    if (isUpdate == false)
                    {
                        if (SerialCount >= TargetMachine.ReferenceComm.DeviceInput422485MaxCount)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0004", "RS422 또는 RS485 최대 접속기기 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (SerialCount > TargetMachine.ReferenceComm.DeviceInput422485MaxCount)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0004", "RS422 또는 RS485 최대 접속기기 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    if (isUpdate)
                        return true;

                    // On add only, the new device may not reuse the CommType byte of any existing
                    // device, and this check covers both RS-422/485 and RS-232C devices.
                    List<DeviceSetting> CommLists = TargetDevices.FindAll(Check => Check.IF == CommInterface.Serial_422_485 || Check.IF == CommInterface.Serial_232C);                
                    DeviceSetting DupliDevice = CommLists.Find(Check => Check.CommType == CommType);
                    if (DupliDevice != null)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0006", "이미 등록 되어 있습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                }
            }
            else if (Type == CommInterface.Serial_232C)
            {
                if (TargetMachine.ReferenceComm.DeviceInputSerialMaxCount != 0)
                {
                    int SerialCount = TargetDevices.Count(data => data.IF == CommInterface.Serial_232C);
                    if (isUpdate == false)
                    {
                        if (SerialCount >= TargetMachine.ReferenceComm.DeviceInputSerialMaxCount)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0005", "RS232 최대 접속기기 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // In update mode, models whose ID is in this fixed set keep the add rule
                        // (>=), so an edit is refused once RS-232C is full. All other models use
                        // >.
                        int intModelId = TargetMachine.ModelID.ToInteger();
                        var hashSet = new HashSet<int>() { 34834, 34850, 34882, 34914, 35394, 35426 };

                        if (hashSet.Contains(intModelId))
                        {
                            if (SerialCount >= TargetMachine.ReferenceComm.DeviceInputSerialMaxCount)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0005", "RS232 최대 접속기기 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                        else
                        {
                            if (SerialCount > TargetMachine.ReferenceComm.DeviceInputSerialMaxCount)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_0005", "RS232 최대 접속기기 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                    }

                    if (isUpdate)
                        return true;

                    List<DeviceSetting> CommLists = TargetDevices.FindAll(Check => Check.IF == CommInterface.Serial_422_485 || Check.IF == CommInterface.Serial_232C);
                    DeviceSetting DupliDevice = CommLists.Find(Check => Check.CommType == CommType);
                    if (DupliDevice != null)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_0006", "이미 등록 되어 있습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                }
            }
            else if (Type == CommInterface.Ethernet)
            {
                if (TargetMachine.ReferenceComm.DeviceInputEthernetMaxCount != 0)
                {
                    int EthernetCount = TargetDevices.Count(data => data.IF == CommInterface.Ethernet);
                    // Ethernet uses the same remainder capacity as CheckInvaildDeviceList. No
                    // duplicate-port check is made for Ethernet.
                    int EthuMax = TargetMachine.ReferenceComm.DeviceInputMaxCounter - (TargetMachine.ReferenceComm.DeviceInput422485MaxCount + TargetMachine.ReferenceComm.DeviceInputSerialMaxCount);
                    if (isUpdate == false)
                    {
                        if (EthernetCount >= EthuMax)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0003", "Ethernet 최대 접속기기 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return false; //이더넷 
                        }
                    }
                    else
                    {
                        if (EthernetCount > EthuMax)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_0003", "Ethernet 최대 접속기기 개수를 초과 하였습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return false; //이더넷 
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Trims the list in place to fit a model. Devices are classified by
        /// SelectedDeviceInfo.CommType here, not by IF as in the check methods.
        /// </summary>
        public static void ModelDeviceMaxCheck(List<DeviceSetting> TargetDevices, ModelSetting CurrentModel)
        {
            if (CurrentModel.ReferenceComm.DeviceInputEthernetMaxCount == 0)
            {
                // When the model has no Ethernet, every Ethernet device is removed. The i--
                // revisits the index that the next element shifts into; without it, a second
                // Ethernet device right after a removed one would be skipped.
                for (int i = 0; i < TargetDevices.Count; i++)
                {
                    if (TargetDevices[i].SelectedDeviceInfo.CommType == CommInterfaceType.Ethernet)
                    {
                        TargetDevices.RemoveAt(i);
                        i--;
                    }
                }

            }
            else
            {
                int EthernetCount = TargetDevices.Count(data => data.SelectedDeviceInfo.CommType == CommInterfaceType.Ethernet);
                int EthuMax = CurrentModel.ReferenceComm.DeviceInputMaxCounter - (CurrentModel.ReferenceComm.DeviceInput422485MaxCount + CurrentModel.ReferenceComm.DeviceInputSerialMaxCount);
                if (EthernetCount > EthuMax)
                {
                    // Only the excess is removed, starting with the Ethernet devices that have the
                    // highest ChannelKey. Capacity 3 with five Ethernet devices on keys 1 to 5
                    // removes keys 5 and 4.
                    List<DeviceSetting> Checkdata = TargetDevices.FindAll(data => data.SelectedDeviceInfo.CommType == CommInterfaceType.Ethernet).OrderByDescending(data => data.ChannelKey).ToList();
                    int removeCount = Math.Abs(EthernetCount - EthuMax);
                    if (Checkdata != null && Checkdata.Count != 0)
                    {
                        foreach (DeviceSetting removeitem in Checkdata.GetRange(0, removeCount))
                        {
                            // Each removal deletes the first device in TargetDevices that has that
                            // ChannelKey.
                            TargetDevices.RemoveAt(TargetDevices.FindIndex(data => data.ChannelKey == removeitem.ChannelKey));
                        }
                    }
                }
            }
        }

    }
}
