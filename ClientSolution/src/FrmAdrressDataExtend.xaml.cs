/*
 * Edits an extended address in a dialog whose address control offers only the word-type areas
 * TIMER, COUNTER, STEP and Word. Load must run before the dialog is confirmed, because it stores
 * the project data and address that the confirm check reads. Confirming by button or Enter checks
 * the address against the project, and if the check fails it shows an error and keeps the dialog
 * open. Cancel or Escape closes with DialogResult false and runs no check.
 */
using System.Windows.Input;
using LibrarySolution;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    public partial class FrmAdrressDataExtend
    {
        private readonly MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        #region Member
        ProjectData PData;
        AddressExtend Address;
        #endregion

        #region Construct
        public FrmAdrressDataExtend()
        {
            InitializeComponent();
        }
        #endregion

        #region Load
        // 화면 초기 로딩
        public void Load(ProjectData m_PData, AddressExtend m_Address)
        {
            this.PData = m_PData;
            // The same AddressExtend object is handed to the user control below and read again by
            // the check on confirm.
            this.Address = m_Address;

            this.UserAddress.Load(PData, Address, new System.Collections.Generic.List<DeviceCodeArea> { 
                DeviceCodeArea.TIMER,
                DeviceCodeArea.COUNTER,
                DeviceCodeArea.STEP,
                DeviceCodeArea.Word
            }, null, false);
        }
        #endregion

        #region Control Event
        // 확인 버튼 마우스 클릭
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            var AddressFuncValid = false;
            // A false result leaves the dialog open after the message, so this path cannot accept
            // an address that fails the check.
            if (!AddressFunc.InvaildCheckAddressData(this.PData, this.Address.Address, ref AddressFuncValid))
            {
                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1790", "디바이스가 올바르지 않습니다."));
                return;
            }

            DialogResult = true;
            Close();
        }

        // 취소 버튼 마우스 클릭
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                var AddressFuncValid = false;
                // Enter repeats the button's check, so the keyboard path cannot accept a failing
                // address either.
                if (!AddressFunc.InvaildCheckAddressData(this.PData, this.Address.Address, ref AddressFuncValid))
                {
                    MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1790", "디바이스가 올바르지 않습니다."));
                    return;
                }

                DialogResult = true;
                Close();
            }
            else if (e.Key == Key.Escape)
            {
                // Escape needs no check because the dialog closes with DialogResult false.
                e.Handled = true;
                DialogResult = false;
                Close();
            }

            base.OnKeyUp(e);
        }
        #endregion
    }
}
