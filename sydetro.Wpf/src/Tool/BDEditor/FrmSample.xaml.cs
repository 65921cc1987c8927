/*
 * A modal dialog with localized okay and cancel captions whose buttons only set DialogResult and
 * close the window. LoadData keeps references to the set form, draw editor and project in fields
 * that the methods here don't read.
 */
using sydetro.Type;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class FrmSample : Window
    {
        private FrmSet FrmMain = null;
        private DrawEditor drawEditor = null;
        private BD_Project Pdata = null;

        public FrmSample()
        {
            InitializeComponent();

            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowStyle = WindowStyle.SingleBorderWindow;
            this.ResizeMode = ResizeMode.NoResize;

            btnokay.Text = iasm.Module.GetAppResource("", "확인");
            btncancel.Text = iasm.Module.GetAppResource("", "취소");

        }
        /// <summary>
        /// Stores the three references as given, with no null checks.
        /// </summary>
        public void LoadData(FrmSet m_FrmMain, DrawEditor m_drawEditor, BD_Project m_Pdata)
        {
            this.FrmMain = m_FrmMain;
            this.drawEditor = m_drawEditor;
            this.Pdata = m_Pdata;
        }

        private void btnokay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // In WPF, setting DialogResult on a window shown with ShowDialog also closes it,
                // so the Close call after the try matters only for a window shown with Show.
                this.DialogResult = true;
            }
            catch (System.InvalidOperationException)
            {
                // Not shown with ShowDialog; DialogResult cannot be set.
            }
            this.Close();
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch (System.InvalidOperationException)
            {
                // Not shown with ShowDialog; DialogResult cannot be set.
            }
            this.Close();
        }
    }
}
