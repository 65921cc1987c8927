/*
 * Checks a typed password against the project password. Load must supply the project data before
 * OK is pressed, because OK reads the stored password from it. A match sets isPasswordOkey and
 * closes with true; a mismatch shows a message and keeps the dialog open.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using sydetro;

namespace ClientSolution
{
    /// <summary>
    /// FrmProjectPassword.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmProjectPassword : global::DevExpress.Xpf.Core.DXWindow
    {
        private LibrarySolution.ProjectData PData=null;
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        public bool isPasswordOkey = false;

        public FrmProjectPassword()
        {
            InitializeComponent();
        }

        public void Load(LibrarySolution.ProjectData m_PData)
        {
            PData = m_PData;
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Uses exact string equality, so letter case matters, and an empty box matches only an
            // empty stored password.
            if (PData.CommonSetting.AllAuth.ProjectPassword == pw.Password)
            {
                isPasswordOkey = true;
            }
            else
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1971", "비밀번호가 일치 하지 않습니다."));
                isPasswordOkey = false;
                return;
            }
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            // Clearing the flag on cancel means a caller that checks only isPasswordOkey still
            // sees false.
            isPasswordOkey = false;
            this.DialogResult = false;
            this.Close();
        }
    }
}
