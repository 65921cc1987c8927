/*
 * Edits a numeric condition for an address: a start operator and value, a middle value and, in
 * three-term mode, an end operator and value, with a live text preview. Load snapshots the middle
 * value and number area. It then wires every editor so that each change writes straight into the
 * passed NumberTranser and rebuilds the preview through OperFunc.RefreshOper. Switching between
 * the two-term and three-term type adds or removes the end value and re-applies the display format
 * that ChangeNumberStaticAreaCheck picks from the bit size and number type. Accepting keeps the
 * live edits, while cancel and Escape roll them back from the snapshot.
 */
using System.Windows;
using System.Windows.Input;
using sydetro;
using sydetro.Type;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// FrmOperatorInput.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmOperatorInput
    {
        private readonly MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        #region Member
        private ProjectData Pdata;
        /// <summary>
        /// The editor callbacks write into this object directly, and the cancel paths restore it
        /// from the snapshot taken in Load.
        /// </summary>
        private NumberTranser Data;
        #endregion

        /// <summary>
        /// Item codes for the condition-type list: "0" selects two-term (AB) and "1" selects
        /// three-term (ABC). The type handler and ChangeNumberStaticAreaCheck compare the list's
        /// Text against these codes.
        /// </summary>
        private string OperTwo = "0";
        private string OperThree = "1";

        public FrmOperatorInput()
        {
            InitializeComponent();
        }

        public void Load(ProjectData m_PData, NumberTranser m_Data, byte m_AddressCurrentSize)
        {
            this.Pdata = m_PData;
            this.Data = m_Data;

            // The snapshots are taken before any editor is wired, so SaveTempRestore can return
            // both parts to their state when the dialog opened; a null part is neither saved nor
            // restored.
            if (Data.MiddleValue != null) Data.MiddleValue.SaveTempData();
            if (Data.NumberArea != null) Data.NumberArea.SaveTempData();

            // The dialog opens on the start tab only when the address passes this check; otherwise
            // every tab is unchecked and every panel hidden until a tab button is clicked.
            if (AddressFunc.CheckAddressDataOnlyAddress(Pdata, Data.AddressInfo.Address))
            {
                btnstart.IsChecked = true;
                btnaddress.IsChecked = false;
                btnend.IsChecked = false;

                grstart.Visibility = Visibility.Visible;
                graddress.Visibility = Visibility.Hidden;
                grend.Visibility = Visibility.Hidden;
            }
            else
            {
                btnstart.IsChecked = false;
                btnaddress.IsChecked = false;
                btnend.IsChecked = false;

                grstart.Visibility = Visibility.Hidden;
                graddress.Visibility = Visibility.Hidden;
                grend.Visibility = Visibility.Hidden;
            }

            OperFunc.OperTypes TempOperType = OperFunc.isCheckOperType(Data);

            // 주소 세팅 창 안 보이게 하기
            txtexstartvalue.isAddressSettingShow = false;
            txtexmiddlevalue.isAddressSettingShow = false;
            txtexendvalue.isAddressSettingShow = false;

            // The combo text is the integer code of an OperationTerms value, which is parsed back
            // and stored as the start operator.
            txtexstartoper.EventTextChanged = (e) =>
                    {
                        Data.NumberArea.StartOperator = (OperationTerms)e.Text.ToInteger();
                        OperatorRefresh();
                    };

            txtexstartoper.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(OperationTerms));
            txtexstartoper.Text = Data.NumberArea.StartOperator.ToInteger().ToString();

            // The end operator follows the same pattern and is disabled while two-term mode is
            // selected.
            txtexendoper.EventTextChanged = (e) =>
            {
                Data.NumberArea.EndOperator = (OperationTerms)e.Text.ToInteger();
                OperatorRefresh();
            };

            txtexendoper.ListData = COMMCODEINFO.GetCommCodeListNameValue(typeof(OperationTerms));
            txtexendoper.Text = Data.NumberArea.EndOperator.ToInteger().ToString();

            // Each value editor's callback replaces the matching part of Data with the edited
            // value and then refreshes the preview.
            txtexstartvalue.EventPropertyChanged = (x) =>
            {
                Data.NumberArea.StartValue = x;

                OperatorRefresh();
            };
            txtexmiddlevalue.EventPropertyChanged = (x) =>
            {
                Data.MiddleValue = x;

                OperatorRefresh();
            };
            txtexendvalue.EventPropertyChanged = (x) =>
            {
                Data.NumberArea.EndValue = x;

                OperatorRefresh();
            };

            // The end editor is not loaded here. The type handler loads it only for three-term
            // mode, with a size computed from the address instead of m_AddressCurrentSize.
            txtexstartvalue.Load(Pdata, Data.NumberArea.StartValue, m_AddressCurrentSize);
            txtexmiddlevalue.Load(Pdata, Data.MiddleValue, m_AddressCurrentSize);

            // 조건문 타입 설정
            txtexOperTypes.ListData = new System.Collections.Generic.List<NameValue>() {
                            new NameValue(iasm.Module.GetAppResource("__SYS_1788", "AB(2항)"), OperTwo.ToString()),
                            new NameValue(iasm.Module.GetAppResource("__SYS_1789", "ABC(3항)"), OperThree.ToString())};

            // Both branches force the start value into use; only the handling of the end value and
            // the end controls differs.
            txtexOperTypes.EventTextChanged = (e) =>
            {
                if (e.Text == OperTwo)
                {
                    if (!Data.NumberArea.StartValue.UseValue)
                        Data.NumberArea.StartValue.UseValue = true;

                    // Two-term mode drops the end value entirely, so the data and the preview
                    // describe only the start and middle values.
                    if (Data.NumberArea.EndValue != null)
                        Data.NumberArea.EndValue = null;

                    btnend.IsEnabled = false;
                    txtexendoper.IsEnabled = false;
                }
                else
                {
                    if (!Data.NumberArea.StartValue.UseValue)
                        Data.NumberArea.StartValue.UseValue = true;

                    // Three-term mode reuses an existing end value or creates a new one, then
                    // copies the start value's StaticValueType so that both bounds share one
                    // format.
                    if (Data.NumberArea.EndValue == null)
                            Data.NumberArea.EndValue = new NumberData();

                    Data.NumberArea.EndValue.UseValue = true;
                    Data.NumberArea.EndValue.StaticValueType = (Data.NumberArea.StartValue as NumberData).StaticValueType;

                    // The size is the device bit size times DeviceCount, for example 16 × 2 = 32;
                    // the byte cast keeps only the low 8 bits of larger products.
                    txtexendvalue.Load(Pdata,
                                       Data.NumberArea.EndValue,
                                       (byte)(AddressFunc.DevCodeAddressBitSize(Data.AddressInfo.Address) * Data.AddressInfo.DeviceCount));

                    // 버튼 사용 가능으로 풀기
                    btnstart.IsEnabled = true;
                    btnend.IsEnabled = true;
                    txtexendoper.IsEnabled = true;
                }

                // This runs after every type switch, so the editors used in the new mode,
                // including a freshly loaded end editor, receive the display format.
                ChangeNumberStaticAreaCheck(AddressFunc.DevCodeAddressBitSize(Data.AddressInfo.Address) * Data.AddressInfo.DeviceCount, Data.AddressInfo.NumberDataType);
                txtexPreviewOper.Content = OperFunc.RefreshOper(Pdata, Data);
            };

            // The starting type comes from the data. Three-term is chosen when both bounds are
            // NumberData with UseValue set, or when only the end value is NumberData. Two-term is
            // chosen when the end value is not NumberData, or when both are NumberData but either
            // UseValue is false.
            if ((Data.NumberArea.StartValue is NumberData) && (Data.NumberArea.EndValue is NumberData))
            {
                if (((NumberData)Data.NumberArea.StartValue).UseValue && ((NumberData)Data.NumberArea.EndValue).UseValue)
                {
                    txtexOperTypes.Text = OperThree.ToString();
                }
                else
                {
                    txtexOperTypes.Text = OperTwo.ToString();
                }
            }
            else
            {
                if (!(Data.NumberArea.EndValue is NumberData))
                {
                    txtexOperTypes.Text = OperTwo.ToString();
                }
                else
                {
                    txtexOperTypes.Text = OperThree.ToString();
                }
            }
        }

        // UserControl 초기화
        private void ChangeNumberStaticAreaCheck(int NumberSize, NumberDataType DisplayType)
        {
            // Any size or type without a matching case leaves this default value, which is still
            // passed to the editors.
            ByteDataType m_bType = default(ByteDataType);

            // Fixed-point also passes NumberSize to the editors; for example, size 1 or 8 gives
            // DEC_WORD_LSB and size 16 gives DEC_DWORD_LSB.
            if (DisplayType == NumberDataType.FIXEDPOINT)
            {
                switch (NumberSize)
                {
                    case 1: m_bType = ByteDataType.DEC_WORD_LSB; break;
                    case 8: m_bType = ByteDataType.DEC_WORD_LSB; break;
                    case 16: m_bType = ByteDataType.DEC_DWORD_LSB; break;
                    case 32: m_bType = ByteDataType.DEC_DWORD3_3LSB; break;
                    case 64: m_bType = ByteDataType.DEC_DWORD7_7LSB; break;
                }

                // The end editor is updated only in three-term mode, because two-term mode has no
                // end value.
                if (txtexOperTypes.Text == OperTwo)
                {
                    txtexstartvalue.StaticValue(m_bType, NumberSize);
                    txtexmiddlevalue.StaticValue(m_bType, NumberSize);
                }
                else
                {
                    txtexstartvalue.StaticValue(m_bType, NumberSize);
                    txtexmiddlevalue.StaticValue(m_bType, NumberSize);
                    txtexendvalue.StaticValue(m_bType, NumberSize);
                }
            }
            else
            {
                // Integer maps to the DEC_BYTEn types, and Unsigned gets the same type that the
                // fixed-point branch picks for that size. For example, a 16-bit device with
                // DeviceCount 2 as Integer gives size 32 and DEC_BYTE4_LSB; size 1 has no case
                // here.
                switch (NumberSize)
                {
                    case 8:
                        switch (DisplayType)
                        {
                            case NumberDataType.Integer: m_bType = ByteDataType.DEC_BYTE1_LSB; break;
                            case NumberDataType.Unsigned: m_bType = ByteDataType.DEC_WORD_LSB; break;
                        }
                        break;
                    case 16:
                        switch (DisplayType)
                        {
                            case NumberDataType.Integer:
                            case NumberDataType.FIXEDPOINT: m_bType = ByteDataType.DEC_BYTE2_LSB; break;
                            case NumberDataType.Unsigned: m_bType = ByteDataType.DEC_DWORD_LSB; break;
                        }
                        break;
                    case 32:
                        switch (DisplayType)
                        {
                            case NumberDataType.Integer:
                            case NumberDataType.FIXEDPOINT: m_bType = ByteDataType.DEC_BYTE4_LSB; break;
                            case NumberDataType.Unsigned: m_bType = ByteDataType.DEC_DWORD3_3LSB; break;
                        }
                        break;
                    case 64:
                        switch (DisplayType)
                        {
                            case NumberDataType.Integer:
                            case NumberDataType.FIXEDPOINT: m_bType = ByteDataType.DEC_BYTE8_LSB; break;
                            case NumberDataType.Unsigned: m_bType = ByteDataType.DEC_DWORD7_7LSB; break;
                        }
                        break;
                }

                // As in the fixed-point branch, the end editor is left alone in two-term mode.
                if (txtexOperTypes.Text == OperTwo)
                {
                    txtexstartvalue.StaticValue(m_bType);
                    txtexmiddlevalue.StaticValue(m_bType);
                }
                else
                {
                    txtexstartvalue.StaticValue(m_bType);
                    txtexmiddlevalue.StaticValue(m_bType);
                    txtexendvalue.StaticValue(m_bType);
                }
            }
        }

        // 조건 설명 ㄱㄱ
        private void OperatorRefresh()
        {
            // The preview is rebuilt from the whole project data and condition after every
            // operator, value or type change.
            txtexPreviewOper.Content = OperFunc.RefreshOper(this.Pdata, this.Data);
        }

        /// <summary>
        /// The three tab buttons act as one choice: each checks itself, unchecks the others and
        /// shows only its own panel.
        /// </summary>
        private void btnstart_Click(object sender, RoutedEventArgs e)
        {
            btnstart.IsChecked = true;
            btnaddress.IsChecked = false;
            btnend.IsChecked = false;

            grstart.Visibility = Visibility.Visible;
            graddress.Visibility = Visibility.Hidden;
            grend.Visibility = Visibility.Hidden;
        }

        private void btnaddress_Click(object sender, RoutedEventArgs e)
        {
            btnstart.IsChecked = false;
            btnaddress.IsChecked = true;
            btnend.IsChecked = false;

            grstart.Visibility = Visibility.Hidden;
            graddress.Visibility = Visibility.Visible;
            grend.Visibility = Visibility.Hidden;
        }

        private void btnend_Click(object sender, RoutedEventArgs e)
        {
            btnstart.IsChecked = false;
            btnaddress.IsChecked = false;
            btnend.IsChecked = true;

            grstart.Visibility = Visibility.Hidden;
            graddress.Visibility = Visibility.Hidden;
            grend.Visibility = Visibility.Visible;
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Nothing is validated or copied here, because every edit was already written into
            // Data as it was made.
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Undoes the live edits by restoring the snapshots taken in Load.
            if (Data.MiddleValue != null) Data.MiddleValue.SaveTempRestore();
            if (Data.NumberArea != null) Data.NumberArea.SaveTempRestore();

            DialogResult = false;
            Close();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Escape behaves like cancel and Enter like the confirm button, and both mark the key
            // as handled before closing.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                if (Data.MiddleValue != null) Data.MiddleValue.SaveTempRestore();
                if (Data.NumberArea != null) Data.NumberArea.SaveTempRestore();
                DialogResult = false;
                Close();
            }

            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                DialogResult = true;
                Close();
            }

            base.OnKeyUp(e);
        }
    }
}
