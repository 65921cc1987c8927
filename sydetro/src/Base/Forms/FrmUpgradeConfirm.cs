using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.Forms
{
    /// <summary>
    /// 서버의 새 버전 내역(VerData)을 보여주고 지금 업그레이드할지 묻는 창. 선택은 DoUpgrade 에 남습니다.
    /// </summary>
    public class FrmUpgradeConfirm : Form
    {
        public VersionHistory VerData = null;
        public string AppTitle = "";
        public string RemainWork = "";
        /// <summary>
        /// Stays false unless the upgrade button is pressed. Esc, the later button and the title
        /// bar close all leave it false.
        /// </summary>
        public bool DoUpgrade = false;

        private Label lblTitle = new Label();
        private TextBox txtDesc = new TextBox();
        private Button btnUpgrade = new Button();
        private Button btnLater = new Button();

        public FrmUpgradeConfirm()
        {
            this.Text = "Upgrade";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(460, 300);

            lblTitle.SetBounds(10, 10, 440, 40);
            txtDesc.SetBounds(10, 56, 440, 200);
            txtDesc.Multiline = true;
            txtDesc.ReadOnly = true;
            txtDesc.ScrollBars = ScrollBars.Vertical;
            btnUpgrade.SetBounds(250, 264, 96, 26);
            btnUpgrade.Text = "업그레이드";
            btnUpgrade.Click += (s, e) => { DoUpgrade = true; this.Close(); };
            btnLater.SetBounds(354, 264, 96, 26);
            btnLater.Text = "나중에";
            btnLater.Click += (s, e) => { DoUpgrade = false; this.Close(); };
            this.AcceptButton = btnUpgrade;
            this.CancelButton = btnLater;
            this.Controls.AddRange(new Control[] { lblTitle, txtDesc, btnUpgrade, btnLater });
            // The public fields are read at Load, not in the constructor, so callers set them
            // after construction and before showing.
            this.Load += FrmUpgradeConfirm_Load;
        }

        private void FrmUpgradeConfirm_Load(object sender, EventArgs e)
        {
            if (AppTitle != "") this.Text = AppTitle;
            if (VerData != null)
            {
                lblTitle.Text = "[" + VerData.Version + "] " + VerData.Title + "  (" + VerData.ReleaseDate + ")";
                // The remaining-work note is appended after a blank line only when it is
                // non-empty. With VerData null, the title and the text stay blank.
                txtDesc.Text = VerData.Desc + (RemainWork != "" ? "\r\n\r\n" + RemainWork : "");
            }
        }
    }
}
