/*
 * Code-behind for a WPF user control; constructing it grabs the main window and loads its XAML
 * layout.
 */
using System.Windows;
using System.Windows.Controls;
using LibrarySolution;
using UserControl = System.Windows.Controls.UserControl;


namespace ClientSolution
{
    /// <summary>
    /// UserStartScreenView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserStartScreenView : UserControl
    {
        private System.Windows.Controls.Image displayImage;

        /// <summary>
        /// Runs before InitializeComponent; the cast throws if ClientMain holds a non-MainWindow
        /// object.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        private string[] recentPrjPath = new string[12];

        public UserStartScreenView()
        {
            InitializeComponent();
        }

    }
}
