/*
 * Edits one NumberData through a value-type selector that decides whether the value comes from a
 * device address with a device count and number data type, from a plain address, or from a typed
 * static number. Load stores the data and project, then wires the selectors in a fixed order:
 * value type, device address, device count, number data type, static text. Each selector installs
 * its change handler and shows the stored value. Edits are written straight into the caller's
 * NumberData, and most of them are announced through EventPropertyChanged. The StaticValue
 * overloads change the allowed range of the static text box and re-encode or reset its text, while
 * isAddressSettingShow hides the address settings and stops count and data-type selections from
 * being stored.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;


using LibrarySolution;

using System.Runtime.Serialization.Formatters.Binary;

using System.Collections.Concurrent;

using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;

#region Windows
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Shell;
using System.Xaml;
#endregion

#endregion

namespace ClientSolution
{
    /// <summary>
    /// UserNumberDataSetting2입니다.
    /// </summary>
    public partial class UserNumberDataSetting2
    {
        #region 변수정의
        /// <summary>
        /// The caller's object, held by reference; every handler below writes into it, so edits
        /// show up in the caller's data without a copy.
        /// </summary>
        NumberData Data;
        ProjectData Pdata;
        /// <summary>
        /// Carries either a device filter list or an address size; Type says which of the two
        /// Device_Address reads.
        /// </summary>
        private class DeviceInfo
        {
            public DeviceTypes Type;
            public byte AddressSize;
            public List<DeviceCodeArea> AddressType;
        }

        private enum DeviceTypes
        {
            Type,
            Size,
        }
        /// <summary>
        /// Relays the address window's close from the inner address editor, passing its int
        /// argument through unchanged.
        /// </summary>
        public Action<int> EventAddressWindowsClose = null;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public Action<NumberData> EventPropertyChanged = null;

        /// <summary>
        /// Starts true; when false, choices made in the device-count and number-data-type selectors
        /// are not written to Data.
        /// </summary>
        private bool _isAddressSettingShow = true;
        #endregion

        #region 생성 함수
        public UserNumberDataSetting2()
        {
            InitializeComponent();
        }
        #endregion

        #region 멤버 함수
        /// <summary>
        /// 디바이스 주소를 설정하는 Generic 입니다.
        /// </summary>
        /// <param name="m_Pdata">프로젝트 정보</param>
        /// <param name="_Data">디바이스 데이터</param>
        /// <param name="Type">특정 디바이스 설정</param>
        public void Load(ProjectData m_Pdata, NumberData _Data, List<DeviceCodeArea> Type = null, List<NumberValueType> RemoveValueType = null)
        {
            // _Data must not be null, since its ValueAddress is read at once; a missing
            // ValueAddress is replaced with a new AddressData.
            Data = _Data;
            Pdata = m_Pdata;

            if (Data.ValueAddress == null)
                Data.ValueAddress = new AddressData();

            List<NameValue> VT = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberValueType));

            if (RemoveValueType != null)
            {
                // Removing an entry shifts later entries down, so i is stepped back to test the
                // entry that moved into the freed slot. With entries A, B, C and B removed at i =
                // 1, C moves to index 1 and is checked next.
                for (int i = 0; i < VT.Count; i++)
                {
                    // Each entry's value text is parsed as an integer and cast to NumberValueType
                    // before it is matched against the removal list.
                    int k = VT[i].Value.ToInteger();
                    if (RemoveValueType.Contains((NumberValueType)k))
                    {
                        VT.RemoveAt(i);
                        i--;
                    }
                }
            }
            ValueType(VT);

            // The device-count list built next depends on Data.ValueAddress, so the address editor
            // is loaded on it first.
            Device_Address(new DeviceInfo()
            {
                Type = DeviceTypes.Type,
                AddressType = Type,
            });

            Device_AddressSize();

            Device_NumberDataType();

            Fix();
        }

        /// <summary>
        /// 디바이스 주소를 설정하는 Generic 입니다.
        /// </summary>
        /// <param name="m_Pdata">프로젝트 정보</param>
        /// <param name="_Data">디바이스 데이터</param>
        /// <param name="AddressSize">특정 디바이스 설정</param>
        public void Load(ProjectData m_Pdata, NumberData _Data, byte AddressSize)
        {
            Data = _Data;
            Pdata = m_Pdata;
            if (Data.ValueAddress == null)
                Data.ValueAddress = new AddressData();

            // Unlike the other overload, every NumberValueType is offered, and the address editor
            // is limited by size rather than by a filter list.
            ValueType(COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberValueType)));

            Device_Address(new DeviceInfo()
            {
                Type = DeviceTypes.Size,
                AddressSize = AddressSize,
            });

            Device_AddressSize();

            Device_NumberDataType();

            Fix();
        }

        #region 생성 함수
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }
        /// <summary>
        /// The handler is assigned before Text is set, so the stored type takes the same path as a
        /// user choice if the selector reports the assignment.
        /// </summary>
        private void ValueType(List<NameValue> ValueTypes)
        {
            txtexValueType.ListData = ValueTypes;
            txtexValueType.EventTextChanged = (e) =>
            {
                // The selector's text holds the enum's integer value, which is parsed back here.
                Data.ValueType = (NumberValueType)e.Text.ToInteger();

                switch (Data.ValueType)
                {
                    case NumberValueType.NumberData:
                        grdevice.Visibility = Visibility.Visible;
                        grstatic.Visibility = Visibility.Collapsed;
                        break;
                    // A plain address hides both the device panel and the static panel; any other
                    // value leaves visibility as it was.
                    case NumberValueType.Address:
                        grdevice.Visibility = Visibility.Collapsed;
                        grstatic.Visibility = Visibility.Collapsed;
                        break;
                    case NumberValueType.StaticValue:
                        grdevice.Visibility = Visibility.Collapsed;
                        grstatic.Visibility = Visibility.Visible;
                        break;
                }

                FireEventPropertyChanged();
            };
            txtexValueType.Text = Data.ValueType.ToInteger().ToString();
        }
        private void Device_Address(DeviceInfo Addrinfo)
        {
            // When the address changes, the device-count choices are rebuilt for the new address.
            // The stored DeviceCount is kept if it is still offered; otherwise the first choice is
            // shown, and with an empty list the text is left alone. Only the selector text is set
            // here, so Data.DeviceCount changes through the selector's own handler, subject to
            // isAddressSettingShow.
            txtvalueaddress.EventPropertyChanged = (e) =>
            {
                txtexNumberType.ListData = AddressFunc.DevCountGetSupportDatas(Pdata, e);
                if (txtexNumberType.ListData != null)
                {
                    // Example: with choices "1", "2" and "4", a DeviceCount of 2 shows "2"; a
                    // DeviceCount of 3 matches no entry, so "1" is shown.
                    NameValue nv = txtexNumberType.ListData.Find(data => (byte)data.Value.ToInteger() == Data.DeviceCount);
                    if (nv == null)
                    {
                        if (txtexNumberType.ListData.Count != 0)
                            txtexNumberType.Text = txtexNumberType.ListData[0].Value;
                    }
                    else
                    {
                        txtexNumberType.Text = Data.DeviceCount.ToString();
                    }

                    // Fired only when the support list is not null.
                    FireEventPropertyChanged();
                }

            };
            switch (Addrinfo.Type)
            {
                case DeviceTypes.Type:
                    txtvalueaddress.Load(Pdata, Data.ValueAddress, Addrinfo.AddressType);
                    break;
                case DeviceTypes.Size:
                    txtvalueaddress.Load(Pdata, Data.ValueAddress, Addrinfo.AddressSize);
                    break;
            }

            txtvalueaddress.EventAddressWindowsClose = (e =>
            {
                if (EventAddressWindowsClose != null)
                    EventAddressWindowsClose(e);
            });
        }
        /// <summary>
        /// Fills the device-count selector for the address as loaded. If the stored count is not
        /// among the choices, the first choice is written to Data.DeviceCount directly, whatever
        /// isAddressSettingShow says.
        /// </summary>
        private void Device_AddressSize()
        {
            List<NameValue> TT = AddressFunc.DevCountGetSupportDatas(Pdata, Data.ValueAddress);
            txtexNumberType.ListData = TT;
            txtexNumberType.EventTextChanged = (e) =>
            {
                // Count selections are stored without being announced through
                // EventPropertyChanged.
                if(_isAddressSettingShow)
                   Data.DeviceCount = (byte)e.Text.ToInteger();
            };

            NameValue nv = TT.Find(data => (byte)data.Value.ToInteger() == Data.DeviceCount);

            if (nv == null)
            {
                if (TT.Count != 0)
                {
                    Data.DeviceCount = (byte)TT[0].Value.ToInteger();

                    txtexNumberType.Text = Data.DeviceCount.ToString();
                }
            }
            else
                txtexNumberType.Text = Data.DeviceCount.ToString();
        }
        /// <summary>
        /// Lists every NumberDataType and shows the stored one; selections are stored only while
        /// the address settings are shown, and no change event is fired for them.
        /// </summary>
        private void Device_NumberDataType()
        {
            txtexNumberDataType.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
            txtexNumberDataType.EventTextChanged = (e) =>
            {
                if (_isAddressSettingShow)
                    Data.NumberDataType = (NumberDataType)e.Text.ToInteger();
            };

            txtexNumberDataType.Text = Data.NumberDataType.ToInteger().ToString();
        }
        #endregion

        #region StaticValue
        /// <summary>
        /// The default full int range is set only while the control is not yet loaded, so a range
        /// chosen later through StaticValue survives a repeated Load.
        /// </summary>
        private void Fix()
        {
            if (!IsLoaded)
                txtstaticvalue.NumberArea = new double[] { -2147483648, 2147483647 };
            txtstaticvalue.EventTextChanged = ((e) =>
            {
                StaticTextDataChange(e.Text);
            });

            // Shows the stored bytes decoded with the current static value type.
            txtstaticvalue.Text = DisplayFunc.BytesToStringNumberData(Data.StaticValueType, Data.StaticValue);
        }

        /// <summary>
        /// Converts the text to bytes for the current static value type and stores them in a new
        /// list, so the previous StaticValue list is replaced rather than edited. The change is
        /// then announced.
        /// </summary>
        private void StaticTextDataChange(string TextData)
        {
            string ddf = TextData;

            List<byte> tmpData = DisplayFunc.StringNumberDataToBytes(Data.StaticValueType,ddf);

            Data.StaticValue = null;

            HwCommList<byte> newList = new HwCommList<byte>(null);
            foreach (byte _value in tmpData)
                newList.Add(_value);

            Data.StaticValue = newList;

            FireEventPropertyChanged();
        }
        #endregion

        /// <summary>
        /// Sets the range of the static text box to the limits of the chosen type and checks
        /// whether the current text parses as that type. If it does, the text is re-encoded into
        /// StaticValue with the new type; if not, the text is reset to "0". Example: switching to
        /// UnsignedByte while "300" or "-5" is shown fails byte parsing, so the text becomes "0".
        /// Before Load, Data is null and only the range changes.
        /// </summary>
        public void StaticValue(ByteDataType Type)
        {
            bool isUsed = false;
            if (Data != null)
            {
                isUsed = true;
                Data.StaticValueType = Type;
            }

            string NoneDataText = "";

            switch (Type)
            {
                // None keeps the current range and re-encodes the text as it stands.
                case ByteDataType.None:
                    break;
                case ByteDataType.Tbyte:
                    txtstaticvalue.NumberArea = new double[] { -128, 127 };
                    sbyte _0;
                    if(!sbyte.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _0))
                    {
                        NoneDataText = "0";
                    }
                    break;
                case ByteDataType.UnsignedByte:
                    txtstaticvalue.NumberArea = new double[] { 0, 255 };
                    byte _1;
                    if (!byte.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _1))
                    {
                        NoneDataText = "0";
                    }
                    break;
                case ByteDataType.word:
                    txtstaticvalue.NumberArea = new double[] { -32768, 32767 };
                    short _2;
                    if (!short.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _2))
                    {
                        NoneDataText = "0";
                    }
                    break;
                case ByteDataType.UnsignedWord:
                    txtstaticvalue.NumberArea = new double[] { 0, 65535 };
                    ushort _3;
                    if (!ushort.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _3))
                    {
                        NoneDataText = "0";
                    }
                    break;
                case ByteDataType.Tint:
                    txtstaticvalue.NumberArea = new double[] { -2147483648, 2147483647 };
                    int _4;
                    if (!int.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _4))
                    {
                        NoneDataText = "0";
                    }
                    break;
                case ByteDataType.UnsignedInt:
                    txtstaticvalue.NumberArea = new double[] { 0, 4294967295 };
                    uint _5;
                    if (!uint.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _5))
                    {
                        NoneDataText = "0";
                    }
                    break;
                case ByteDataType.LONG:
                    txtstaticvalue.NumberArea = new double[] { -9223372036854775808, 9223372036854775808 };
                    long _6;
                    if (!long.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _6))
                    {
                        NoneDataText = "0";
                    }
                    break;
                case ByteDataType.UnsignedLong:
                    txtstaticvalue.NumberArea = new double[] { 0, 18446744073709551615 };
                    ulong _7;
                    if (!ulong.TryParse(txtstaticvalue.Text, System.Globalization.NumberStyles.Number, null, out _7))
                    {
                        NoneDataText = "0";
                    }
                    break;
            }
            if (isUsed)
            {
                if (NoneDataText.IsNullOrEmpty())
                    StaticTextDataChange(txtstaticvalue.Text);
                else
                    txtstaticvalue.Text = NoneDataText;
            }
        }

        /// <summary>
        /// Chooses the range from a bit count instead of a type. Sizes other than the five listed
        /// keep the current range, and the type is stored only once Data has been loaded.
        /// </summary>
        public void StaticValue(ByteDataType Type, int NumberSize)
        {
            // The text is read before the range changes so it can be tested against the new
            // limits.
            double _1 = txtstaticvalue.Text.ToDouble();

            bool isUsed = false;
            if (Data != null)
            {
                isUsed = true;
                Data.StaticValueType = Type;
            }

            switch (NumberSize)
            {
                case 1:
                    txtstaticvalue.NumberArea = new double[] { 0, 1 };
                    break;
                case 8:
                    txtstaticvalue.NumberArea = new double[] { 0, 99 };
                    break;
                case 16:
                    txtstaticvalue.NumberArea = new double[] { 0, 9999 };
                    break;
                case 32:
                    txtstaticvalue.NumberArea = new double[] { 0, 99999999 };
                    break;
                case 64:
                    txtstaticvalue.NumberArea = new double[] { 0, 9999999999999999 };
                    break;
            }

            if (isUsed)
            {
                string NoneDataText = "";
                // Example: with NumberSize 8, a shown "150" is above 99, so the text becomes "0";
                // "42" is in range and is re-encoded.
                if (!(txtstaticvalue.NumberArea[0] <= _1 && txtstaticvalue.NumberArea[1] >= _1))
                {
                    NoneDataText = "0";
                }

                if (NoneDataText.IsNullOrEmpty())
                {
                    // An empty text that passes the range check is replaced with "0" rather than
                    // encoded.
                    if (txtstaticvalue.Text.IsNullOrEmpty())
                    {
                        txtstaticvalue.Text = "0";
                    }
                    else
                    {
                        StaticTextDataChange(txtstaticvalue.Text);
                    }
                }
                else
                {
                    txtstaticvalue.Text = NoneDataText;
                }
            }
        }
        #endregion

        /// <summary>
        /// Set-only, and nothing happens when the value is unchanged. Turning it off collapses the
        /// address settings panel and stops count and data-type selections from being stored.
        /// </summary>
        public bool isAddressSettingShow
        {
            set
            {
                if (_isAddressSettingShow != value)
                {
                    _isAddressSettingShow = value;
                    if (_isAddressSettingShow)
                        grAddrSetting.Visibility = Visibility.Visible;
                    else
                        grAddrSetting.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
