/*
 * A dialog that keeps the project data handed to Load and closes with DialogResult true from its
 * OK handler or false from its cancel handler, so the code that showed it can tell the two
 * outcomes apart.
 */
using System.Windows;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// Sample22.xaml 的互動邏輯
    /// </summary>
    public partial class Sample22 : DevExpress.Xpf.Core.DXWindow
    {
        private LibrarySolution.ProjectData PData;
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        public Sample22()
        {
            InitializeComponent();
        }
        public void Load(LibrarySolution.ProjectData m_PData)
        {
            PData = m_PData;
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
