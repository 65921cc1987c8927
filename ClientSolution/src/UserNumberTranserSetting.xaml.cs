/*
 * Edits a NumberTranser through two child controls. An embedded address control edits its
 * AddressInfo, and a number-area control edits the start and end NumberData bounds. Load fills in
 * missing objects, wires the address control's change handler and, when the number area is shown,
 * runs the same refresh that handler runs. Each refresh multiplies the address's bit size by its
 * device count to get a total width. Func_Fixed then picks a static value type and display mode
 * for each bound, and Func_Device drops a bound's device address that no longer fits that width
 * before reloading the bound's control.
 */
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// 숫자 데이터를 설정 할수 잇는 UserControl
    /// </summary>
    public partial class UserNumberTranserSetting : UserControl
    {
        /// <summary>
        /// 데이터 변경 이벤트
        /// </summary>
        public Action<NumberTranser> EventPropertyChanged;

        /// <summary>
        /// 데이터 변경 이벤트 함수
        /// </summary>
        private void FireEventPropertyChanged()
        {
            if (EventPropertyChanged != null)
                EventPropertyChanged(Data);
        }

        // 메인 화면
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// 로드된 설정객체
        /// </summary>
        private NumberTranser Data;

        /// <summary>
        /// 로드된 프로젝트정보
        /// </summary>
        private ProjectData Pdata;

        /// <summary>NumberData를 사용 여부</summary>
        private bool _isShowNumberArea = true;
        /// <summary>
        /// List of the NumberDataType common codes as name/value pairs, built once when the control
        /// is constructed.
        /// </summary>
        private List<sydetro.Type.NameValue> NumberDataTypeListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));

        public UserNumberTranserSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the number-area controls are used, because the handler and Func_Device
        /// read the project and object stored here. A null _Data is replaced by a new object
        /// created here, so the caller's own reference is not the one edited. Type is passed on to
        /// the address control. The isShowNumberArea flag is read here and in the handler, so set
        /// it before calling Load.
        /// </summary>
        public void Load(ProjectData m_Pdata, NumberTranser _Data, System.Collections.Generic.List<DeviceCodeArea> Type = null, System.Collections.Generic.List<NumberValueType> RemoveNumberValueType = null, bool isAnimation = false)
        {
            Data = _Data;
            Pdata = m_Pdata;

            if (Data == null)
            {
                Data = new NumberTranser();
                Data.AddressInfo.Address = new LibrarySolution.AddressData();
                Data.AddressInfo.Address.AddressType = AddressTargetType.Unknow;
            }

            // This check also runs after the null replacement above, so from here on AddressInfo
            // is never null when it reaches the address control.
            if (Data.AddressInfo == null)
            {
                Data.AddressInfo = new LibrarySolution.AddressExtend();
                Data.AddressInfo.Address = new LibrarySolution.AddressData();
                Data.AddressInfo.Address.AddressType = AddressTargetType.Unknow;
            }


            txtaddress.Load(Pdata, Data.AddressInfo, Type, null, false);
            // Runs when the user edits the address. With the number area shown, both bounds first
            // receive the address's device count and data type, so the width and type decisions
            // below use the new values.
            txtaddress.EventPropertyChanged = (LibrarySolution.AddressExtend eData) =>
            {
                if (_isShowNumberArea)
                {
                    //데이터 타입, 데이터 갯수 갱신
                    Data.NumberArea.EndValue.DeviceCount = Data.NumberArea.StartValue.DeviceCount = Data.AddressInfo.DeviceCount;
                    Data.NumberArea.EndValue.NumberDataType = Data.NumberArea.StartValue.NumberDataType = Data.AddressInfo.NumberDataType;
                }

                // Total width in bits is the bit size of one device times the device count, e.g. a
                // 16-bit device with count 2 gives 32. The byte cast keeps only the low 8 bits in
                // an unchecked context, so a product such as 320 becomes 64.
                byte NumberSize = (byte)(LibrarySolution.AddressFunc.DevCodeAddressBitSize(Data.AddressInfo.Address) * Data.AddressInfo.DeviceCount);
                Func_Fixed(Data.NumberArea.StartValue, NumberSize, txtnumberarea.txtStartValue);
                Func_Fixed(Data.NumberArea.EndValue, NumberSize, txtnumberarea.txtEndValue);

                // Func_Fixed runs before Func_Device for each bound, so the bound's
                // StaticValueType already matches the new width when its control is reloaded.
                Func_Device(Data.NumberArea.StartValue, NumberSize, txtnumberarea.txtStartValue);
                Func_Device(Data.NumberArea.EndValue, NumberSize, txtnumberarea.txtEndValue);
            };

            // With isShowNumberArea false, NumberArea is neither created nor refreshed here.
            if (_isShowNumberArea)
            {
                if (Data.NumberArea == null)
                    Data.NumberArea = new NumberAreaValue();

                byte NumberSize = (byte)(LibrarySolution.AddressFunc.DevCodeAddressBitSize(Data.AddressInfo.Address) * Data.AddressInfo.DeviceCount);
                Func_Fixed(Data.NumberArea.StartValue, NumberSize, txtnumberarea.txtStartValue);
                Func_Fixed(Data.NumberArea.EndValue, NumberSize, txtnumberarea.txtEndValue);

                Func_Device(Data.NumberArea.StartValue, NumberSize, txtnumberarea.txtStartValue);
                Func_Device(Data.NumberArea.EndValue, NumberSize, txtnumberarea.txtEndValue);
            }

        }

        /// <summary>
        /// Sets the bound's StaticValueType from its data type and the total width, switches the
        /// control between BCD and normal mode, and passes it the value text. Decimal types map 8,
        /// 16, 32 and 64 bits to the matching signed or unsigned byte type, e.g. DecimalUnsigned at
        /// 16 bits gives UnsignedByte16. BCD gives UnsignedByte32 at any width. Any other data type
        /// keeps its current StaticValueType.
        /// </summary>
        public void Func_Fixed(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            // The text is taken before StaticValueType is reassigned below, so it is formatted
            // under the bound's previous settings.
            string str = LibrarySolution.DisplayFunc.BytesToStringNumberData(Data);
            switch (Data.NumberDataType)
            {
                //singed int32
                case NumberDataType.DecimalSigned:
                //unsigned int32
                case NumberDataType.DecimalUnsigned:
                    switch (NumberSize)
                    {
                        //8bit
                        case 8:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.DecimalSigned:
                                    Data.StaticValueType = ByteDataType.Byte8;
                                    break;
                                case NumberDataType.DecimalUnsigned:
                                    Data.StaticValueType = ByteDataType.UnsignedByte8;
                                    break;
                            }
                            break;
                        //16bit
                        case 16:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.DecimalSigned:
                                case NumberDataType.BCD:
                                    Data.StaticValueType = ByteDataType.Byte16;
                                    break;
                                case NumberDataType.DecimalUnsigned:
                                    Data.StaticValueType = ByteDataType.UnsignedByte16;
                                    break;
                            }
                            break;
                        //32bit
                        case 32:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.DecimalSigned:
                                case NumberDataType.BCD:
                                    Data.StaticValueType = ByteDataType.Byte32;
                                    break;
                                case NumberDataType.DecimalUnsigned:
                                    Data.StaticValueType = ByteDataType.UnsignedByte32;
                                    break;
                            }
                            break;
                        //64bit
                        case 64:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.DecimalSigned:
                                case NumberDataType.BCD:
                                    Data.StaticValueType = ByteDataType.Byte64;
                                    break;
                                case NumberDataType.DecimalUnsigned:
                                    Data.StaticValueType = ByteDataType.UnsignedByte64;
                                    break;
                            }
                            break;
                        // Any width other than 8, 16, 32 or 64 falls back to 32 bits; this
                        // includes 0, which results when the device count is 0.
                        default:
                            switch (Data.NumberDataType)
                            {
                                case NumberDataType.DecimalSigned:
                                case NumberDataType.BCD:
                                    Data.StaticValueType = ByteDataType.Byte32;
                                    break;
                                case NumberDataType.DecimalUnsigned:
                                    Data.StaticValueType = ByteDataType.UnsignedByte32;
                                    break;
                            }
                            break;
                    }

                    break;
                // BCD
                case NumberDataType.BCD:
                    Data.StaticValueType = ByteDataType.UnsignedByte32;
                    break;
            }

            // In BCD mode the control also receives the total width as its BCD bit size.
            if (Data.NumberDataType == NumberDataType.BCD)
            {
                Control.Mode = UserNumberDataSetting.Modes.BCD;
                Control.BCDBitSize = NumberSize;
            }
            else
            {
                Control.Mode = UserNumberDataSetting.Modes.Nomal;
            }


            Control.StaticValueCheck(Data.StaticValueType, str);
        }

        /// <summary>
        /// Checks a bound's device address against the total width with DeviceSizeContainCheck. If
        /// it does not fit, the address is replaced by an empty one of type Unknow, so a device
        /// chosen for the old width is not kept. A null ValueAddress or Device is left as it is.
        /// The control is then reloaded with the bound, the width and a list holding only
        /// NumberValueType.Static.
        /// </summary>
        public void Func_Device(NumberData Data, byte NumberSize, UserNumberDataSetting Control)
        {
            if (Data.ValueAddress != null)
            {
                if (Data.ValueAddress.Device != null)
                {
                    // 현재 설정 된 타입이 맞지 않을 때
                    if (!LibrarySolution.AddressFunc.DeviceSizeContainCheck(Pdata, Data.ValueAddress, NumberSize))
                    {
                        Data.ValueAddress = new LibrarySolution.AddressData();
                        Data.ValueAddress.AddressType = AddressTargetType.Unknow;
                        Data.ValueAddress.Device = new LibrarySolution.DeviceAddress();
                    }
                }
            }

            Control.Load(Pdata, Data, new System.Collections.Generic.List<NumberValueType>() { NumberValueType.Static }, NumberSize);
        }

        #region [프로퍼티]
        /// <summary>
        /// [Category: 외부설정] NumberArea 사용 여부
        /// </summary>
        [System.ComponentModel.Description("NumberArea 사용 여부"), System.ComponentModel.Category("외부설정"), System.ComponentModel.Browsable(true)]
        public bool isShowNumberArea
        {
            get
            {
                return _isShowNumberArea;
            }
            // Only visibility changes here. The data is touched again only on the next Load or
            // address change, and both read this backing field.
            set
            {
                _isShowNumberArea = value;
                if (_isShowNumberArea)
                {
                    txtnumberarea.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    txtnumberarea.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
        #endregion

        /// <summary>
        /// Forwards straight to the address control with no null check or exception handling,
        /// unlike the four methods below.
        /// </summary>
        public void SET_NUMBERDATATYPE(ReferenceStruct data)
        {
            txtaddress.SET_AddressNumberDataType(data);
        }

        public void SET_START_DATA_KINDS(ReferenceStruct data)
        {
            // A null argument is ignored, and any exception from the number-area control is
            // swallowed without being reported to the caller.
            try
            {
                if (data == null)
                    return;

                txtnumberarea.SET_START_DATA_KINDS(data);
            }
            catch
            {
            }
        }

        public void SET_START_DATA_STATIC(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtnumberarea.SET_START_DATA_STATIC(data);
            }
            catch
            {
            }
        }

        public void SET_END_DATA_KINDS(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtnumberarea.SET_END_DATA_KINDS(data);
            }
            catch
            {
            }
        }

        public void SET_END_DATA_STATIC(ReferenceStruct data)
        {
            try
            {
                if (data == null)
                    return;

                txtnumberarea.SET_END_DATA_STATIC(data);
            }
            catch
            {
            }
        }
    }
}
