/*
 * Builds a read/write description for one address row and checks typed-in text against it.
 * AddressDatainfo holds the row: its display properties notify bindings when set, and its plain
 * fields RealAddressType, RealAddressData and ObjectInfo carry what ToDeviceRWinfo reads.
 * ToDeviceRWinfo takes the device address, decides whether it is a bit device, counts the elements
 * and, for word devices, picks a numeric type. DeviceValueCheck reads isBitDevice and NumberType
 * from that result, so ToDeviceRWinfo must run first and its DeviceRWinfo is passed on.
 */
using LibrarySolution;
using sydetro.Type;
using System;
using System.Globalization;
using System.Windows;

namespace ClientSolution
{
    /// <summary>
    /// Each property setter stores the value and then calls OnPropertyChanged with that property's
    /// own name, so bound views refresh. The public fields in this class raise no notification when
    /// they change.
    /// </summary>
    public class AddressDatainfo : ExtendBindingClass
    {
        public ProjectData PData;
        private int _Number = 0;
        public int Number
        {
            get { return _Number; }
            set { _Number = value; OnPropertyChanged("Number"); }
        }
        private int _ScreenNumber = 0;
        public int ScreenNumber
        {
            get { return _ScreenNumber; }
            set { _ScreenNumber = value; OnPropertyChanged("ScreenNumber"); }
        }
        private string _ScreenName = "";
        public string ScreenName
        {
            get { return _ScreenName; }
            set { _ScreenName = value; OnPropertyChanged("ScreenName"); }
        }
        private int _ObjectId = 0;
        public int ObjectId
        {
            get { return _ObjectId; }
            set { _ObjectId = value; OnPropertyChanged("ObjectId"); }
        }
        private string _ObjectName = "";
        public string ObjectName
        {
            get { return _ObjectName; }
            set { _ObjectName = value; OnPropertyChanged("ObjectName"); }
        }
        private string _AddressName = "";
        public string AddressName
        {
            get { return _AddressName; }
            set { _AddressName = value; OnPropertyChanged("AddressName"); }
        }
        private string _TagName = "";
        public string TagName
        {
            get { return _TagName; }
            set { _TagName = value; OnPropertyChanged("TagName"); }
        }
        private string _Desc = "";
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; OnPropertyChanged("Desc"); }
        }
        private string _Location = "";
        public string Location
        {
            get { return _Location; }
            set { _Location = value; OnPropertyChanged("Location"); }
        }
        /// <summary>
        /// FindType and CommomType are plain fields with defaults of Object and ALL, and nothing in
        /// this class reads them.
        /// </summary>
        public FindTypes FindType = FindTypes.Object;
        public CommomTypes CommomType = CommomTypes.ALL;

        private string _AddressType = "";
        public string AddressType
        {
            get { return _AddressType; }
            set { _AddressType = value; OnPropertyChanged("AddressType"); }
        }
        private string _DeviceName = "";
        public string DeviceName
        {
            get { return _DeviceName; }
            set { _DeviceName = value; OnPropertyChanged("DeviceName"); }
        }
        /// <summary>
        /// _DeviceNumberValue is public, so assigning it directly skips the notification that the
        /// DeviceNumberValue setter raises.
        /// </summary>
        public string _DeviceNumberValue = "";
        public string DeviceNumberValue
        {
            get { return _DeviceNumberValue; }
            set { _DeviceNumberValue = value; OnPropertyChanged("DeviceNumberValue"); }
        }
        /// <summary>
        /// Selects which cast ToDeviceRWinfo applies to RealAddressData: AddressData, AddressExtend
        /// or NumberData. The two must agree, or the cast throws.
        /// </summary>
        public AddressTypes RealAddressType = AddressTypes.AddressData;
        /// <summary>
        /// Optional. When set to a NumberInput or NumberDisplay graphic, ToDeviceRWinfo can take
        /// the word count from it.
        /// </summary>
        public GraphicsCommStruct ObjectInfo;
        public AddressData AddressData;
        /// <summary>
        /// Null by default. It must be set before ToDeviceRWinfo runs, because every handled case
        /// casts it and then reads its members.
        /// </summary>
        public object RealAddressData = null;
    }
    public static class SimulationUIFunc
    {
        /// <summary>
        /// Returns a fresh DeviceRWinfo. A RealAddressType outside the three cases falls through
        /// the switch and leaves every field at its default.
        /// </summary>
        public static DeviceRWinfo ToDeviceRWinfo(AddressDatainfo DeviceInfo)
        {
            DeviceRWinfo ReadWriteInfo = new DeviceRWinfo();
            #region [주소유형 추출]
            switch (DeviceInfo.RealAddressType)
            {
                case AddressTypes.AddressData:
                    AddressData CAddress = (AddressData)DeviceInfo.RealAddressData;
                    ReadWriteInfo.ValueAddress = CAddress;

                    // A true result is handled as a bit device. Bit devices always get a count of
                    // 1 here, and NumberType is left unset, because DeviceValueCheck ignores it
                    // for bits.
                    if (AddressFunc.isBitAreaOrWordArea(CAddress.Device.DevCode) == true)
                    {
                        ReadWriteInfo.isBitDevice = true;
                        ReadWriteInfo.DevCount = 1;
                    }
                    else
                    {
                        ReadWriteInfo.isBitDevice = false;

                        // Word devices default to one element. Only a NumberInput or NumberDisplay
                        // object whose own Address equals this value address can widen the count.
                        int NumberCount = 1;
                        // Without an attached object, the count stays at 1.
                        if (DeviceInfo.ObjectInfo != null)
                        {
                            ObjectList Otype = ObjectFunc.GetObjectObjectList(DeviceInfo.ObjectInfo);
                            if (Otype == ObjectList.NumberInput)
                            {
                                GraphicNumberInput OInfo = (GraphicNumberInput)DeviceInfo.ObjectInfo;
                                // The count comes from the object only when the object points at
                                // this exact address. A graphic tied to another address leaves the
                                // count at 1. Example: a NumberInput with AddressSize 2 on this
                                // address gives NumberCount 2, so the count passed to
                                // DevCodeAddressSize and stored in DevCount is 2.
                                if (ReadWriteInfo.ValueAddress.Equals(OInfo.Address))
                                    NumberCount = OInfo.AddressSize;
                            }
                            else if (Otype == ObjectList.NumberDisplay)
                            {
                                GraphicNumberDisplay OInfo = (GraphicNumberDisplay)DeviceInfo.ObjectInfo;
                                if (ReadWriteInfo.ValueAddress.Equals(OInfo.Address))
                                    NumberCount = OInfo.AddressSize;
                            }
                        }

                        // The numeric type comes from the device code together with the element
                        // count, so the same device code can yield a different NumberType for a
                        // count of 1 than for a count of 2.
                        ReadWriteInfo.NumberType = AddressFunc.DevCodeAddressSize(CAddress.Device.DevCode,NumberCount);
                        ReadWriteInfo.DevCount = NumberCount;
                    };
                    break;
                // AddressExtend carries its own DeviceCount. That count is used as is for both bit
                // and word devices, with no object lookup.
                case AddressTypes.AddressExtend:
                    AddressExtend CAddressExZ = (AddressExtend)DeviceInfo.RealAddressData;
                    ReadWriteInfo.ValueAddress = CAddressExZ.Address;

                    if (AddressFunc.isBitAreaOrWordArea(CAddressExZ.Address.Device.DevCode) == true)
                    {
                        ReadWriteInfo.isBitDevice = true;
                        ReadWriteInfo.DevCount = CAddressExZ.DeviceCount;
                    }
                    else
                    {
                        ReadWriteInfo.isBitDevice = false;
                        // DeviceCount is converted to int only for the DevCodeAddressSize call.
                        // DevCount receives it unconverted.
                        ReadWriteInfo.NumberType = AddressFunc.DevCodeAddressSize(CAddressExZ.Address.Device.DevCode,(int)CAddressExZ.DeviceCount);
                        ReadWriteInfo.DevCount = CAddressExZ.DeviceCount;
                    }
                    break;
                // NumberData follows the same path as AddressExtend, but reads its address from
                // ValueAddress.
                case AddressTypes.NumberData:
                    NumberData CAddressNZ = (NumberData)DeviceInfo.RealAddressData;
                    ReadWriteInfo.ValueAddress = CAddressNZ.ValueAddress;

                    if (AddressFunc.isBitAreaOrWordArea(CAddressNZ.ValueAddress.Device.DevCode) == true)
                    {
                        ReadWriteInfo.isBitDevice = true;
                        ReadWriteInfo.DevCount = CAddressNZ.DeviceCount;
                    }
                    else
                    {
                        ReadWriteInfo.isBitDevice = false;
                        ReadWriteInfo.NumberType = AddressFunc.DevCodeAddressSize(CAddressNZ.ValueAddress.Device.DevCode,(int)CAddressNZ.DeviceCount);
                        ReadWriteInfo.DevCount = CAddressNZ.DeviceCount;
                    }
                    break;
            }
            #endregion
            return ReadWriteInfo;
        }
        /// <summary>
        /// Checks only that Value parses for the chosen type. The parsed numbers are discarded, so
        /// Result is the only output. When isForce is true, the error box is skipped for word
        /// devices, but false is still returned.
        /// </summary>
        public static bool DeviceValueCheck(DeviceRWinfo ReadWriteInfo, string Value, bool isForce = false)
        {
            bool Result = true;
            // Word devices are checked by NumberType. A NumberType matching none of the eight
            // cases leaves Result true, so any text is accepted.
            if (ReadWriteInfo.isBitDevice == false)
            {
                switch (ReadWriteInfo.NumberType)
                {
                    case ByteDataType.SByte:
                        sbyte kk1 = 0;
                        // NumberStyles.Number with a null provider parses using the current
                        // culture. It allows surrounding whitespace, a leading or trailing sign,
                        // thousands separators and a decimal point whose fraction digits are all
                        // zero. "1.0" passes, "1.5" fails, and text out of range, empty or null
                        // fails.
                        if (sbyte.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk1) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            // The range shown is the type's own minimum and maximum, so a failed
                            // SByte entry such as "200" reports (-128~127).
                            lowValue = String.Format("{0:D}", sbyte.MinValue);
                            hightValue = String.Format("{0:D}", sbyte.MaxValue);
                            // Only a non-forced check shows the error box. The forced path stays
                            // silent, and both reach Result = false.
                            if (isForce == false)
                            {
                                // The message is the resource text, or its built-in fallback,
                                // followed by a new line and "(low~high)".
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }

                            Result = false;
                        }
                        break;
                    case ByteDataType.Byte:
                        byte kk2 = 0;
                        // Example: "-1" or "256" fails for Byte, and the box shows (0~255).
                        if (Byte.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk2) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            lowValue = String.Format("{0:D}", Byte.MinValue);
                            hightValue = String.Format("{0:D}", Byte.MaxValue);
                            if (isForce == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }
                            Result = false;
                        }
                        break;
                    case ByteDataType.Int16:
                        Int16 kk3 = 0;
                        // Example: "40000" overflows Int16, so TryParse returns false and the
                        // range shown is (-32768~32767).
                        if (Int16.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk3) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            lowValue = String.Format("{0:D}", Int16.MinValue);
                            hightValue = String.Format("{0:D}", Int16.MaxValue);
                            if (isForce == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }

                            Result = false;
                        }
                        break;
                    case ByteDataType._UInt16:
                        UInt16 kk4 = 0;
                        if (UInt16.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk4) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            // Byte.MinValue and UInt16.MinValue are both 0, so this displays
                            // (0~65535).
                            lowValue = String.Format("{0:D}", Byte.MinValue);
                            hightValue = String.Format("{0:D}", UInt16.MaxValue);
                            if (isForce == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }

                            Result = false;
                        }
                        break;
                    case ByteDataType.INT32:
                        Int32 kk5 = 0;
                        if (Int32.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk5) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            lowValue = String.Format("{0:D}", Int32.MinValue);
                            hightValue = String.Format("{0:D}", Int32.MaxValue);
                            if (isForce == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }

                            Result = false;
                        }
                        break;
                    case ByteDataType._UInt32:
                        UInt32 kk6 = 0;
                        if (UInt32.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk6) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            lowValue = String.Format("{0:D}", UInt32.MinValue);
                            hightValue = String.Format("{0:D}", UInt32.MaxValue);
                            if (isForce == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }

                            Result = false;
                        }
                        break;
                    case ByteDataType.Int64:
                        Int64 kk7 = 0;
                        // Int64 and UInt64 fail the same way. "-5" for UInt64 gives
                        // (0~18446744073709551615).
                        if (Int64.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk7) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            lowValue = String.Format("{0:D}", Int64.MinValue);
                            hightValue = String.Format("{0:D}", Int64.MaxValue);
                            if (isForce == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }

                            Result = false;
                        }
                        break;
                    case ByteDataType.UInt64:
                        UInt64 kk8 = 0;
                        if (UInt64.TryParse(Value, System.Globalization.NumberStyles.Number, null, out kk8) == true)
                        {
                            Result = true;
                        }
                        else
                        {
                            string lowValue = "";
                            string hightValue = "";

                            lowValue = String.Format("{0:D}", UInt64.MinValue);
                            hightValue = String.Format("{0:D}", UInt64.MaxValue);
                            if (isForce == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", "") + "\r\n(" + lowValue + "~" + hightValue + ")", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {

                            }
                            Result = false;
                        }
                        break;
                }
            }
            else
            {
                // Bit devices accept only the exact strings "0" and "1". " 1", "01" and "true" are
                // rejected, and culture plays no part.
                if (Value == "0" || Value == "1")
                    Result = true;
                else
                {
                    // This box has no range suffix and is shown whether or not isForce is set.
                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0578", "입력값이 유효하지 않거나 범위를 초과 하였습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);

                    Result = false;
                }

            }
            // True means the text fits the device; false means it was rejected, after any box was
            // shown.
            return Result;
        }
    }
}
