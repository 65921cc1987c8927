/*
 * Dialog that shows the main window's auto-backup flag and interval as text, and on OK parses them
 * back into the main window's CONFIG and saves it, while Cancel closes without writing anything.
 */
using sydetro;
using LibrarySolution;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ClientSolution
{
    /// <summary>
    /// FrmProgramOption.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmProgramOption : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Taken once per dialog from PROJECTDEFINE.ClientMain; the cast assumes that object is a
        /// MainWindow.
        /// </summary>
        MainWindow main = ((MainWindow)PROJECTDEFINE.ClientMain);
        public FrmProgramOption()
        {
            this.InitializeComponent();
            this.useAutoBackup.Text = main.CONFIG.UseProjectAutoBackup.ToString();
            this.backupInterval.Text = main.CONFIG.ProjectAutoBackupInterval.ToString();
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Zeroed before the new flag and interval are stored.
            main.AutoBackupTimerCount = 0;
            main.CONFIG.UseProjectAutoBackup = this.useAutoBackup.Text.ToBool();
            main.CONFIG.ProjectAutoBackupInterval = this.backupInterval.Text.ToInteger();
            // Settings are persisted only on this OK path.
            main.SaveConfig(false);
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
