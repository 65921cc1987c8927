/*
 * Shows a selected-item count, prefills a title box with the caller's text and returns the edited
 * title. The constructor fills the controls, Load runs the same width fit as Resize, and Save
 * closes with OK only when the title is not blank.
 */
using sydetro.Win.Properties;
using System;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    public partial class FrmChangeTitleMulti : Form
    {
        /// <summary>
        /// Set only by an accepted Save, so read it only after DialogResult is OK.
        /// </summary>
        public string ResultTitle = "";
        public string OpenedText = "";
        public FrmChangeTitleMulti(System.Drawing.Image TitleBg, int SelRCCount, string m_OpenedText)
        {
            InitializeComponent();
            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblTitle, this.lblDesc, null, null);

            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);

            this.OpenedText = m_OpenedText;

            this.RcNoCount.Text = "총 " + SelRCCount.FormatNumber() + "개";
            this.txTitle.Text = this.OpenedText;

            if (TitleBg != null)
                this.PanHeader.BackgroundImage = TitleBg;
        }

        private void FrmChangeTitleMulti_Load(object sender, EventArgs e)
        {
            FrmChangeTitleMulti_Resize(null, null);

        }

        private void FrmChangeTitleMulti_Resize(object sender, EventArgs e)
        {
            System.Drawing.Rectangle cli = this.ClientRectangle;
            // Keeps equal side margins: Left 8 in a 400-wide client gives width 384.
            this.PanMain.Width = cli.Width - this.PanMain.Left * 2;

            btnClose.Left = cli.Width - this.btnClose.Width - 9;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only titles are refused, yet the untrimmed text is what gets
            // stored.
            if (this.txTitle.Text.ToTrim() == "")
            {
                this.txTitle.Focus();
                return;
            }

            this.ResultTitle = this.txTitle.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the caller sees Cancel.
            this.Close();
        }
    }
}
