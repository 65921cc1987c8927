namespace ClientSolution {
    using LibrarySolution;
    using Microsoft.Win32;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using sydetro;

    /// <summary>
    /// 재생 목록 항목 (미디어 위치와 파일 이름) 설정. 확인을 누르면 Info 에 쓴다
    /// </summary>
    public partial class FrmMultimediaType : CustomWindows {

        /// <summary>
        /// Pdata and Info stay null until Load is called, and OK writes to Info, so Load must run
        /// before the dialog is shown.
        /// </summary>
        LibrarySolution.ProjectData Pdata = null;
        PlayList Info = null;

        /// <summary>
        /// 파일 선택으로 고른 파일의 전체 경로 (프로젝트 폴더로 복사할 원본)
        /// </summary>
        public string RealFilePath = "";

        List<sydetro.Type.NameValue> MediaLocationListData = LibrarySolution.COMMCODEINFO.GetCommCodeListNameValue(typeof(LibrarySolution.MultimediaTypes));

        public FrmMultimediaType() {
            InitializeComponent();
        }

        public void Load(LibrarySolution.ProjectData m_Pdata, PlayList m_Info) {
            Pdata = m_Pdata;
            Info = m_Info;
            MediaLocation.ListData = MediaLocationListData;
            // The combo text holds the MultimediaTypes value as an integer string, which is the
            // form OK parses back with ToInteger.
            MediaLocation.Text = ((int)Info.MediaLocation).ToString();
            txtFileName.Text = Info.FileName;
        }

        private void btnFile_Click(object sender, RoutedEventArgs e) {
            OpenFileDialog open = new OpenFileDialog();
            if (open.ShowDialog() == true) {
                // Set only when the dialog is confirmed. The text box gets just the file name,
                // while the full path stays here.
                RealFilePath = open.FileName;
                txtFileName.Text = System.IO.Path.GetFileName(open.FileName);
            }
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e) {
            // Info is written only on OK. Cancel leaves it untouched.
            Info.MediaLocation = (MultimediaTypes)MediaLocation.Text.ToInteger();
            Info.FileName = txtFileName.Text;
            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e) {
            this.DialogResult = false;
            this.Close();
        }
    }
}
