/*
 * Shows one release's version-history entry in a topmost dialog: the caller fills VerData,
 * AppTitle and RemainWork before showing it, Load writes them into the labels and rich-text box,
 * and DoNotNotifyMore follows the checkbox for the caller to read after close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using sydetro;

namespace sydetro.Win.Forms
{
    public partial class FrmCurVersion : System.Windows.Forms.Form
    {
        public FrmCurVersion()
        {
            InitializeComponent();

            // Runs after InitializeComponent so this size replaces the one ApplyResources gave
            // lblDescBack.
            this.lblDescBack.Size = new Size(465, 381);
        }

        public sydetro.Type.VersionHistory VerData = new sydetro.Type.VersionHistory();

        public string AppTitle = "";

        public string RemainWork = "";

        private void FrmCurVersion_Load(object sender, EventArgs e)
        {
            this.lblVersion.Text = this.AppTitle;
            this.lblVersion.Text = this.lblVersion.Text.ToTrim();
            // Strips a ".*" wildcard, so a Version of "2.1.*" shows as "Version 2.1".
            this.lblVersion2.Text = "Version " + VerData.Version.Replace(".*","");
            this.lblReleaseDate.Text = "Release Date : " + VerData.ReleaseDate;
            this.lblTitle.Text = VerData.Title;


            this.lblDesc.AppendLine("");
            this.lblDesc.AppendLine(VerData.Desc);

            // The extra section is appended only when RemainWork, after ToTrim, is neither empty
            // nor exactly "\r\n".
            if (this.RemainWork.ToTrim()!="" && this.RemainWork.ToTrim() != "\r\n")
            {
                this.lblDesc.AppendLine("");
                this.lblDesc.AppendLine("");
                this.lblDesc.AppendLine("");
                this.lblDesc.AppendLine("");
                this.lblDesc.AppendLine("[노바랩 남은 작업 공지]",
                            new Font(this.lblDesc.Font.Name, this.lblDesc.Font.Size, FontStyle.Bold),Color.SteelBlue);
                this.lblDesc.AppendLine(this.RemainWork);
                this.lblDesc.AppendLine("");


                this.lblDesc.AppendLine(" (해당 남은 작업 내용은 개발 기간중에만 표시됩니다)",
                            new Font(this.lblDesc.Font.Name, this.lblDesc.Font.Size - 1, FontStyle.Regular),Color.Gray);

            }
        }

        /// <summary>
        /// Starts true to match the designer's checked box, since CheckedChanged fires only on a
        /// change.
        /// </summary>
        public bool DoNotNotifyMore = true;
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkDoNotNotifyMore_CheckedChanged(object sender, EventArgs e)
        {
            this.DoNotNotifyMore = chkDoNotNotifyMore.Checked;

        }

        private void FrmCurVersion_Shown(object sender, EventArgs e)
        {
            // Switching TopMost off and back on re-applies the topmost state to the now-visible
            // window.
            this.TopMost = false;
            this.TopMost = true;

            iasm.Process.ForegroundWindow(this);
        }
    }
}
