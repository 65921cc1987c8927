using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// BigData 서버 접속 정보 (주소, 포트, 사용자, 암호, 최근데이터 동기화) 입력창
    /// </summary>
    public class FrmBDLogin : Form
    {
        public TextBox txtAddress = new TextBox();
        public TextBox txtPort = new TextBox();
        public TextBox txtUserID = new TextBox();
        public TextBox txtUserPw = new TextBox();
        public CheckBox chkRecentData = new CheckBox();
        private Label lblConnected = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// 자동접속 사용이고 주소와 포트가 있으면 창 없이 접속할 수 있음
        /// </summary>
        public bool CanAutoConnect { get; private set; }

        public FrmBDLogin(BD_FS_MODE DataSyncMode, string NowConnectedInfo, string ServerAddr, int ServerPort, string UserID, bool isFromUser, bool UseAutoConnect)
        {
            InitializeComponent();
            lblConnected.Text = NowConnectedInfo;
            txtAddress.Text = ServerAddr;
            txtPort.Text = ServerPort.ToString();
            txtUserID.Text = UserID;
            // Only KeyData_RealAadRecent ticks Recent Data. Every other sync mode leaves it clear.
            chkRecentData.Checked = DataSyncMode == BD_FS_MODE.KeyData_RealAadRecent;
            // Auto-connect needs all three: the flag, an address other than "", and a port above
            // 0. Port 0 alone keeps it false.
            CanAutoConnect = UseAutoConnect && ServerAddr != "" && ServerPort > 0;
        }

        private void InitializeComponent()
        {
            this.Text = "BigData Login";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(300, 210);

            string[] names = { "Address", "Port", "User ID", "Password" };
            TextBox[] boxes = { txtAddress, txtPort, txtUserID, txtUserPw };
            for (int i = 0; i < boxes.Length; i++)
            {
                this.Controls.Add(new Label { Text = names[i], Location = new Point(12, 15 + i * 30), Size = new Size(80, 20) });
                boxes[i].Location = new Point(100, 12 + i * 30);
                boxes[i].Size = new Size(185, 21);
                this.Controls.Add(boxes[i]);
            }
            txtUserPw.PasswordChar = '*';

            chkRecentData.Text = "Recent Data";
            chkRecentData.Location = new Point(100, 132);
            chkRecentData.Size = new Size(185, 20);
            lblConnected.Location = new Point(12, 182);
            lblConnected.Size = new Size(110, 20);

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(130, 175);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(210, 175);

            this.Controls.AddRange(new Control[] { chkRecentData, lblConnected, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }
    }
}
