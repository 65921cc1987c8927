/*
 * Edits the base device of a NumberTranser and the operator applied to it. Separate child controls
 * hold the device address, the device count and the number data type, and a preview shows the
 * resulting operator text. Load fills in missing parts of the object, then wires three handlers
 * that share local flags. The address handler refills the allowed counts. The count and data-type
 * handlers ask for confirmation before a change that would invalidate operator values already
 * entered, and clear those values through DataClear when the user agrees. Each handler fires
 * EventPropertyChanged once it stores a change, and a detail dialog edits the operator itself.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// 숫자 연산자를 설정 할수 잇는 UserControl
    /// </summary>
    public partial class UserOperatorSetting : UserControl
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
            // Called by each handler after it stores a change; does nothing when no handler is
            // assigned.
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

        /// <summary>
        /// [ path: CC_37 ] 디바이스 크기가 변경 되었습니다.
        /// </summary>
        private string Meg1 = sydetro.iasm.Module.GetAppResource("__SYS_1698", "디바이스 크기가 변경 되었습니다.");

        /// <summary>
        /// [ path: CC_38 ] 작성된 조건문의 식은 모두 초기화 하시겠습니까?
        /// </summary>
        private string Meg2 = sydetro.iasm.Module.GetAppResource("__SYS_1699", "작성된 조건문의 식은 모두 초기화 하시겠습니까?");

        public UserOperatorSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before any handler or button is used, because they all read the Data and
        /// Pdata stored here. A null _Data is replaced by a new object created here. The handlers
        /// below are assigned, not added, and they close over local variables of this call, so each
        /// Load starts them with fresh flags.
        /// </summary>
        public void Load(ProjectData m_Pdata, NumberTranser _Data, System.Collections.Generic.List<DeviceCodeArea> Type = null, System.Collections.Generic.List<NumberValueType> RemoveValueType = null)
        {
            Data = _Data;
            Pdata = m_Pdata;

            if (Data == null)
                Data = new NumberTranser();

            #region [NULL 체크]
            if (Data.AddressInfo == null)
            {
                Data.AddressInfo = new LibrarySolution.AddressExtend();
                Data.AddressInfo.Address = new LibrarySolution.AddressData();
                Data.AddressInfo.Address.AddressType = AddressTargetType.Unknow;
            }

            // A missing middle value is created as a used static value with the base's data type.
            // Decimal types get Byte32 and BCD gets UnsignedByte32; any other data type keeps
            // whatever StaticValueType new NumberData gives it.
            if (Data.MiddleValue == null)
            {
                Data.MiddleValue = new NumberData();
                Data.MiddleValue.UseValue = true;
                Data.MiddleValue.NumberDataType = Data.AddressInfo.NumberDataType;
                Data.MiddleValue.ValueType = NumberValueType.Static;

                switch (Data.MiddleValue.NumberDataType)
                {
                    //singed int32
                    case NumberDataType.DecimalSigned:
                    //unsigned int32
                    case NumberDataType.DecimalUnsigned:
                        Data.MiddleValue.StaticValueType = ByteDataType.Byte32;
                        break;
                    // BCD
                    case NumberDataType.BCD:
                        Data.MiddleValue.StaticValueType = ByteDataType.UnsignedByte32;
                        break;
                }
            }

            // Only StartValue is set up for a new NumberArea; EndValue stays as NumberAreaValue
            // creates it.
            if (Data.NumberArea == null)
            {
                Data.NumberArea = new NumberAreaValue();
                Data.NumberArea.StartValue = new NumberData();
                Data.NumberArea.StartValue.UseValue = true;
                Data.NumberArea.StartValue.NumberDataType = Data.AddressInfo.NumberDataType;
                
                switch (Data.NumberArea.StartValue.NumberDataType)
                {
                    //singed int32
                    case NumberDataType.DecimalSigned:
                    //unsigned int32
                    case NumberDataType.DecimalUnsigned:
                        Data.NumberArea.StartValue.StaticValueType = ByteDataType.Byte32;
                        break;
                    // BCD
                    case NumberDataType.BCD:
                        Data.NumberArea.StartValue.StaticValueType = ByteDataType.UnsignedByte32;
                        break;
                }
            }
            #endregion

            // Set while the address handler writes the count text. The count handler reads it to
            // tell that a size change came from a new address, and then skips its confirmation
            // prompt.
            bool isCenterAddrEvent = false;
            txtexCenterAddr.EventPropertyChanged = (AddressData e) =>
            {
                // A new address changes which device counts are supported. The list is rebuilt,
                // the current count is kept when it is still allowed, and otherwise the first
                // allowed count is chosen.
                txtexCenterNumberType.ListData = LibrarySolution.AddressFunc.DevCountGetSupportDatas(Pdata, e);
                if (txtexCenterNumberType.ListData != null)
                {
                    if (txtexCenterNumberType.ListData.Count != 0)
                    {
                        isCenterAddrEvent = true;
                        if (txtexCenterNumberType.ListData.Exists((NameValue CheckData) => { return CheckData.Value == Data.AddressInfo.DeviceCount.ToString(); }))
                        {
                            txtexCenterNumberType.Text = Data.AddressInfo.DeviceCount.ToString();
                        }
                        else
                        {
                            txtexCenterNumberType.Text = txtexCenterNumberType.ListData[0].Value;
                        }
                        isCenterAddrEvent = false;

                        // Before the control is loaded, a stored count of 0 is filled from the
                        // chosen entry, e.g. a chosen text of 2 stores 2.
                        if (!this.IsLoaded)
                        {
                            if (Data.AddressInfo.DeviceCount == 0)
                            {
                                Data.AddressInfo.DeviceCount = (byte)txtexCenterNumberType.Text.ToInteger();
                            }
                        }
                    }
                }
                FireEventPropertyChanged();
            };
            txtexCenterAddr.Load(Pdata, Data.AddressInfo.Address, Type);

            // Bit size of one device of the base address. It is taken now and refreshed only when
            // a count change is accepted, so after an address change it still holds the old
            // device's size. That lets the count handler compare the old total against the new
            // one.
            byte CurrentSize = LibrarySolution.AddressFunc.DevCodeAddressBitSize(Data.AddressInfo.Address);
            // Set just before a refused change writes the old count back. The next call of the
            // count handler only clears it, so that write neither prompts nor stores anything.
            bool ForceChangeNumberType = false;
            txtexCenterNumberType.ListData = LibrarySolution.AddressFunc.DevCountGetSupportDatas(Pdata, Data.AddressInfo.Address);
            txtexCenterNumberType.EventTextChanged = (TextBoxEx e) =>
            {
                if (ForceChangeNumberType)
                {
                    ForceChangeNumberType = false;
                }
                else
                {
                    // Example: a 16-bit device going from count 1 to 2 gives Before 16 and Now 32.
                    // The sizes differ, so with a nonzero stored count after loading the user is
                    // asked, and any answer other than No marks the entered values for clearing.
                    byte NowDevSize = (byte)(LibrarySolution.AddressFunc.DevCodeAddressBitSize(Data.AddressInfo.Address) * e.Text.ToInteger());
                    byte BeforeDevSize = (byte)(CurrentSize * Data.AddressInfo.DeviceCount);
                    bool isChanged = false;

                    // 로드 된 후이며, 숫자데이터 사용갯수가 입력 되어 있을 때
                    if (this.IsLoaded)
                    {
                        if (Data.AddressInfo.DeviceCount != 0)
                        {
                            // [ischanged: false] 현제 디바이스 사용 사이즈가 변경되서 데이터를 다시 입력해야 할 경우
                            if (NowDevSize != BeforeDevSize)
                            {
                                if (!isCenterAddrEvent)
                                {
                                    if (MessageBoxEx.Show(Meg1 + "\r\n" + Meg2, MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.No)
                                    {
                                        // On refusal the old count text is restored, and the
                                        // handler returns before DeviceCount, CurrentSize or any
                                        // entered value changes.
                                        ForceChangeNumberType = true;
                                        txtexCenterNumberType.Text = Data.AddressInfo.DeviceCount.ToString();
                                        return;
                                    }
                                }
                                else
                                {
                                    isCenterAddrEvent = false;
                                }

                                isChanged = true;
                            }
                        }
                    }

                    // CurrentSize is updated before DeviceCount, so the next comparison starts
                    // from the size just accepted. ChangeAddressRange clears the entered values
                    // only when isChanged is true.
                    CurrentSize = LibrarySolution.AddressFunc.DevCodeAddressBitSize(Data.AddressInfo.Address);
                    Data.AddressInfo.DeviceCount = (byte)e.Text.ToInteger();
                    ChangeAddressRange(NowDevSize, isChanged);
                    FireEventPropertyChanged();
                }
            };
            // Initial count is the stored DeviceCount when the allowed list contains it, otherwise
            // the first entry. A null or empty list leaves the text as it is.
            if (txtexCenterNumberType.ListData != null)
            {
                if (txtexCenterNumberType.ListData.Count != 0)
                {
                    bool isChecked = false;
                    foreach(NameValue item in txtexCenterNumberType.ListData)
                    {
                        if ((byte)item.Value.ToInteger() == Data.AddressInfo.DeviceCount)
                        {
                            isChecked = true;
                            break;
                        }
                    }

                    if(isChecked)
                    {
                        txtexCenterNumberType.Text = Data.AddressInfo.DeviceCount.ToString();
                    }
                    else
                    {
                        txtexCenterNumberType.Text = txtexCenterNumberType.ListData[0].Value;
                    }
                }
            }

            // Same refusal pattern as ForceChangeNumberType, applied to the data-type list.
            bool ForceChangeNumberDataType = false;
            txtexCenterNumberDataType.ListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(NumberDataType));
            txtexCenterNumberDataType.EventTextChanged = (TextBoxEx e) =>
            {
                if (ForceChangeNumberDataType)
                {
                    ForceChangeNumberDataType = false;
                }
                else
                {
                    // The text holds the enum's numeric value, as written at the end of Load, so
                    // it is cast straight back to NumberDataType.
                    NumberDataType Now = (NumberDataType)e.Text.ToInteger();

                    // 로드 된 후이며, 숫자데이터 사용갯수가 입력 되어 있을 때
                    if (this.IsLoaded)
                    {
                        // The user is prompted only after loading, with a nonzero device count and
                        // a type that differs from the stored one. Agreeing clears the entered
                        // values at once through DataClear(true). No restores the previous type
                        // text without storing anything.
                        if (Data.AddressInfo.DeviceCount != 0)
                        {
                            if (e.Text.ToInteger() != (int)Data.AddressInfo.NumberDataType)
                            {
                                if (MessageBoxEx.Show(Meg1 + "\r\n" + Meg2, MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    ForceChangeNumberDataType = true;
                                    txtexCenterNumberDataType.Text = ((object)Data.AddressInfo.NumberDataType).ToInteger().ToString();
                                    return;
                                }
                                DataClear(true);
                            }
                        }
                    }

                    Data.AddressInfo.NumberDataType = Now;
                    FireEventPropertyChanged();
                }
            };
            // Writes the stored type as integer text only after the handler above is assigned.
            txtexCenterNumberDataType.Text = ((object)Data.AddressInfo.NumberDataType).ToInteger().ToString();

            // Shows the preview for the object as filled in above.
            OperatorRefresh();
        }

        /// <summary>
        /// Maps the total size to one DeviceCodeArea entry: 8 to Byte, 16 to ByteWord, 32 to
        /// ByteDWord, 64 to ByteLWord, and any other size to none. It then passes IsChange to
        /// DataClear, so with IsChange false nothing is cleared.
        /// </summary>
        private void ChangeAddressRange(byte AddressRealSize, bool IsChange = false)
        {
            System.Collections.Generic.List<DeviceCodeArea> TempType = new System.Collections.Generic.List<DeviceCodeArea>();
            switch (AddressRealSize)
            {
                case 8:
                    TempType.Add(DeviceCodeArea.Byte);  //8 Bit Read
                    break;
                case 16:
                    TempType.Add(DeviceCodeArea.ByteWord);  //16 Bit Read
                    break;
                case 32:
                    TempType.Add(DeviceCodeArea.ByteDWord);  //32 Bit Read
                    break;
                case 64:
                    TempType.Add(DeviceCodeArea.ByteLWord);  //64 Bit Read
                    break;
            }

            DataClear(IsChange);
        }

        private void DataClear(bool IsChange)
        {
            // For the Middle_temp operator type only the start and middle values are reset and
            // EndValue is kept; for any other type the end value is reset too. Each reset value
            // gets an empty address of type Unknow, and the middle value stays marked as used.
            if (LibrarySolution.OperFunc.isCheckOperType(Data) == OperFunc.OperTypes.Middle_temp)
            {
                if (IsChange)
                {
                    Data.NumberArea.StartValue = new NumberData();
                    Data.NumberArea.StartValue.ValueAddress = new AddressData();
                    Data.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.Unknow;
                    Data.MiddleValue = new NumberData();
                    Data.MiddleValue.UseValue = true;
                    Data.MiddleValue.ValueAddress = new AddressData();
                    Data.MiddleValue.ValueAddress.AddressType = AddressTargetType.Unknow;
                }
            }
            else
            {
                if (IsChange)
                {
                    Data.NumberArea.StartValue = new NumberData();
                    Data.NumberArea.StartValue.ValueAddress = new AddressData();
                    Data.NumberArea.StartValue.ValueAddress.AddressType = AddressTargetType.Unknow;
                    Data.MiddleValue = new NumberData();
                    Data.MiddleValue.ValueAddress = new AddressData();
                    Data.MiddleValue.UseValue = true;
                    Data.MiddleValue.ValueAddress.AddressType = AddressTargetType.Unknow;
                    Data.NumberArea.EndValue = new NumberData();
                    Data.NumberArea.EndValue.ValueAddress = new AddressData();
                    Data.NumberArea.EndValue.ValueAddress.AddressType = AddressTargetType.Unknow;
                }
            }

            // The preview is rebuilt only when values were reset.
            if (IsChange)
                OperatorRefresh();
        }

        //숫자 연산자 미리보기
        private void OperatorRefresh()
        {
            txtexPreviewOper.Content = LibrarySolution.OperFunc.RefreshOper(Pdata, Data);
        }

        /// <summary>
        /// Returns true when no error is found, because the library check reports an error as true
        /// and this method inverts it. The first argument is true only for the Middle_temp operator
        /// type.
        /// </summary>
        public bool isCheckedErrorOper()
        {
            if (LibrarySolution.OperFunc.isCheckOperType(Data) == OperFunc.OperTypes.Middle_temp)
            {
                // 현재 저장된 외부설정 연속숫자 연산자 입력 타입일때
                if (LibrarySolution.OperFunc.isCheckedErrorOper(true, Data, Pdata) == true)
                {
                    return false;    //실패
                }
            }
            else
            {
                // 현재 저장된 외부설정 연속숫자 연산자가 아닌 단일숫자 연산자 입력 타입일때
                if (LibrarySolution.OperFunc.isCheckedErrorOper(false, Data, Pdata) == true)
                {
                    return false;    //실패
                }
            }
            return true; //성공
        }

        /// <summary>
        /// 기준 디바이스 검증 체크
        /// </summary>
        /// <param name="sender">ToggleButton 등등, 체크 해제를 할 object를 입력한다.</param>
        private bool CheckOperInvaild(object sender)
        {
            // Fails when the base address does not pass CheckAddressDataOnlyAddress. The user is
            // told, and a ToggleButton passed as sender is unchecked so its state matches the
            // refusal; any other sender, or null, is left alone.
            if (LibrarySolution.AddressFunc.CheckAddressDataOnlyAddress(Pdata, Data.AddressInfo.Address) == false)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1700", "기준 디바이스를 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                if (sender != null)
                {
                    ToggleButton fw = sender as ToggleButton;
                    if (fw != null)
                        fw.IsChecked = false;
                }
                return false;
            }
            return true;
        }

        // 연산자 입력 화면
        private void btnDetall_Click(object sender, MouseButtonEventArgs e)
        {
            if (!CheckOperInvaild(null))
                return;

            // The library computes the size from the base address and its device count. The dialog
            // receives that size together with the object itself.
            byte real_bytesize = LibrarySolution.AddressFunc.DeviceSizeFromAddressData(Data.AddressInfo.Address, Data.AddressInfo.DeviceCount);
            FrmOperatorInput Fm = new FrmOperatorInput();
            Fm.Owner = Window.GetWindow(this);
            Fm.Load(Pdata, Data, real_bytesize);
            // The preview is refreshed only when the dialog returns true.
            var result = Fm.ShowDialog();
            if (result == true)
            {
                OperatorRefresh();
            }

        }

        #region [프로퍼티]
        /// <summary>
        /// 메인 프로젝트 주소 사용 여부
        /// </summary>
        public bool IsMainAddressEnable
        {
            // Set-only: enables or disables spMainAddress, and no value is stored to read back.
            set
            {
                spMainAddress.IsEnabled = value;
            }
        }

        /// <summary>
        /// Registered under the name isNumberTranserHide, which the wrapper property below uses,
        /// with SettingFunc called on each change.
        /// </summary>
        public static readonly DependencyProperty isCharCheckBoxVisbleProperty =
            DependencyProperty.Register("isNumberTranserHide", typeof(bool), typeof(UserOperatorSetting), new PropertyMetadata(new PropertyChangedCallback(SettingFunc)));

        /// <summary>
        /// [Category: 기타] NumberTranser 입력화면 가리기
        /// </summary>
        [System.ComponentModel.Description("NumberTranser 입력화면 가리기"), System.ComponentModel.Category("기타"), System.ComponentModel.Browsable(true)]
        public bool isNumberTranserHide
        {
            get
            {
                return (bool)GetValue(isCharCheckBoxVisbleProperty);
            }
            set
            {
                SetValue(isCharCheckBoxVisbleProperty, value);
            }
        }
        #endregion

        /// <summary>[Method]:<see cref="isNumberTranserHide"/>에 대한 콜백한 함수</summary>
        /// <param name="d"><see cref="isNumberTranserHide"/>에 값이 바인딩 된 것의 객체</param>
        /// <param name="e"><see cref="isNumberTranserHide"/>에 바인딩된 값</param>
        private static void SettingFunc(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Returns early when there is no new value, or when old and new are the same object.
            if (e.NewValue == null) return;
            if (e.NewValue == e.OldValue) return;

            UserOperatorSetting FindControl = d as UserOperatorSetting;
            bool isControl = e.NewValue.ToBool();

            // True collapses the address control and grsizetype so they take no layout space, and
            // false shows them again. Only visibility changes; the data is untouched.
            if (e.Property == isCharCheckBoxVisbleProperty)
            {
                if (isControl)
                {
                    FindControl.txtexCenterAddr.Visibility = Visibility.Collapsed;
                    FindControl.grsizetype.Visibility = Visibility.Collapsed;
                }
                else
                {
                    FindControl.txtexCenterAddr.Visibility = Visibility.Visible;
                    FindControl.grsizetype.Visibility = Visibility.Visible;
                }
            }
        }

    }
}
