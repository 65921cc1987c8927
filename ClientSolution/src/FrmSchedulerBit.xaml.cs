/*
 * A dialog edits the bit address and description of a bit-type scheduler step, whose run type is
 * bit on, bit off or bit toggle. Load must be called before the window is shown. It stores the
 * step and project data, sets the title from the run type and binds the address editor and the
 * description box. Confirming validates the bit address against the project. The description is
 * copied back only on success.
 */
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmSchedulerBit.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmSchedulerBit : DevExpress.Xpf.Core.DXWindow
    {
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public SchedulerRun Data;
        private ProjectData Pdata;
        /// <summary>
        /// Holds the edited description; it reaches Data.Desc only when the dialog is confirmed.
        /// </summary>
        private string _Desc = "";

        public FrmSchedulerBit()
        {
            InitializeComponent();
        }
        public void Load(ProjectData m_Pdata, SchedulerRun m_Data)
        {
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            // Run types other than the three listed leave the title unchanged.
            if (Data.RunType == SchedulerRunType.BitON)
            {
                this.Title = Module.GetAppResource("__SYS_0180", "비트ON");
            }
            else if (Data.RunType == SchedulerRunType.Bitoff)
            {
                this.Title = Module.GetAppResource("__SYS_0181", "비트OFF");
            }
            else if (Data.RunType == SchedulerRunType.Bit_Toggle)
            {
                this.Title = Module.GetAppResource("__SYS_0182", "비트반전");
            }
            txtbit.Load(Pdata, Data.BitAddress, new List<DeviceCodeArea>() { DeviceCodeArea.BIT_ALL }, false);
            // The handler is attached before the initial text is assigned below, so any change
            // event raised by that assignment also reaches _Desc.
            Desc.EventTextChanged = (e) => {
                this._Desc = e.Text;
            };
            Desc.Text = this.Data.Desc;
        }
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            bool AddressError = false;
            // AddressError is set through the ref argument; when it is true, the returned string
            // is the message shown to the user.
            var AddrName = AddressFunc.InvaildCheckAddressDataString(Pdata, Data.BitAddress, ref AddressError);
            if (AddressError)
            {
                MessageBoxEx.Show(AddrName, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                Data.Desc = _Desc;
                this.DialogResult = true;
                this.Close();
            }
        }
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Cancel only sets the result, so Data.Desc keeps its value from before the dialog
            // opened.
            this.DialogResult = false;
            this.Close();
        }
    }
}
