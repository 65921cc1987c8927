/*
 * Lets the user choose between a bit area and word areas with two radio buttons, and returns the
 * choice in the public Type list. Load preselects a button from the caller's list. The confirm
 * button, Enter and Escape all rebuild Type from the checked button before closing, and
 * DialogResult tells the caller whether the choice was accepted.
 */
using System.Windows;
using System.Windows.Input;
using LibrarySolution;
using System.Collections.Generic;

namespace ClientSolution
{
    /// <summary>
    /// FrmAdrressBitWordSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmAdrressBitWordSetting
    {
        /// <summary>
        /// Stays null until a close path runs, because Load reads the caller's list but never
        /// assigns this field.
        /// </summary>
        public List<DeviceCodeArea> Type;

        public FrmAdrressBitWordSetting()
        {
            InitializeComponent();
        }

        // 화면 초기 로딩, Address.Type0 일 경우 비트로 아니면 워드로
        public void Load(List<DeviceCodeArea> _Type)
        {
            // A null list counts as bit, so with no earlier choice the bit button is preselected;
            // any list without Bit selects word.
            if (_Type == null || _Type.Contains(DeviceCodeArea.Bit))
            {
                rbBit.IsChecked = true;
            }
            else
            {
                rbWord.IsChecked = true;
            }
        }

        // 확인버튼 마우스 클릭
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            SetTypeFromSelectedRadioButton();
            DialogResult = true;
            Close();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                SetTypeFromSelectedRadioButton();
                DialogResult = true;
                Close();
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                SetTypeFromSelectedRadioButton();
                DialogResult = false;
                Close();
            }

            base.OnKeyUp(e);
        }

        // 선택된 라디오버튼 타입 적용
        private void SetTypeFromSelectedRadioButton()
        {
            if (rbBit.IsChecked == true)
            {
                Type = new List<DeviceCodeArea>() { DeviceCodeArea.Bit };
            }
            else if (rbWord.IsChecked == true)
            {
                // Word stands for four areas at once; if neither button is checked, Type keeps its
                // previous value.
                Type = new List<DeviceCodeArea>() { DeviceCodeArea.TIMER, DeviceCodeArea.COUNTER, DeviceCodeArea.STEP, DeviceCodeArea.Word };
            }
        }
    }
}
