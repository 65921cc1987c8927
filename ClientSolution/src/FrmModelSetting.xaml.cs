/*
 * Wraps the urmodelselect control so the user can choose the target model and its devices for a
 * new project. The constructor stores the model list and the current selection, and the Loaded
 * handler passes them to the control in NewProject mode. OK copies the control's choices back into
 * the public fields and checks them with CheckInvaildDeviceList; the dialog closes with true only
 * when that check passes.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using LibrarySolution;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// FrmModelSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmModelSetting : global::DevExpress.Xpf.Core.DXWindow
    {
        public ModelSetting TargetMachine = null;
        public HwCommList<DeviceSetting> TargetDevices;

        private HwCommList<ModelSetting> Items;

        public FrmModelSetting(HwCommList<ModelSetting> m_Items, ModelSetting m_TargetMachine, HwCommList<DeviceSetting> m_TargetDevices)
        {
            Items = m_Items;
            TargetMachine = m_TargetMachine;
            TargetDevices = m_TargetDevices;

            this.InitializeComponent();

            // Handing the data to the control is deferred to Loaded, when the window's content has
            // been built and shown.
            this.Loaded += new RoutedEventHandler(this.FrmModelSetting_Loaded);
        }

        private void FrmModelSetting_Loaded(object sender, RoutedEventArgs e)
        {
            urmodelselect.Load(global::ClientSolution.UserModelSelect.Modes.NewProject, Items, TargetMachine, TargetDevices);
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // The public fields are overwritten before validation, so they change even when OK is
            // rejected; callers should read them only after DialogResult true.
            TargetMachine = urmodelselect.TargetMachine;
            TargetDevices = urmodelselect.TargetDevices;

            string errorMessage = "";

            if (!ConnectedDeviceFunc.CheckInvaildDeviceList(TargetMachine, TargetDevices, ref errorMessage))
            {
                MessageBoxEx.Show(errorMessage, MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult= false;
            this.Close();
        }
    }
}
