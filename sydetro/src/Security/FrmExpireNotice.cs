/*
 * Shows a fixed-size dialog telling the user how many days remain before the license expires. The
 * caller creates the form, passes the day count and notice text through SetData, then shows it.
 * The close button is also the form's CancelButton, so either it or Escape closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using sydetro.Win.Tool.UI;

namespace sydetro.Security
{
    public class FrmExpireNotice : Form
    {
        #region "Windows Form Designer generated code "
        public System.Windows.Forms.Label lblDescBack;
        public System.Windows.Forms.Label lblVersion;
        public System.Windows.Forms.Label lblTitle;
        
        
        private System.Windows.Forms.PictureBox pictureBox1;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private sydetro.Win.Tool.UI.RichTextBoxEx lblDesc;
        #endregion

        #region "Private Field"
        /// <summary>
        /// Both fields are set only by SetData; until it runs, the controls keep their designer
        /// values.
        /// </summary>
        private int RemainDate = 0;
        private string noticeText = "";
        #endregion
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;


        public FrmExpireNotice()
        {
            InitializeComponent();
        }


        public void SetData(int _RemainDate, string _noticeText)
        {
            RemainDate = _RemainDate;
            // Each Type.Var.spFileField separator becomes a line break and every "{d}" becomes the
            // day count, so with 7 days "{d} days" reads "7 days".
            noticeText = _noticeText.Replace(Type.Var.spFileField, "\r\n").Replace("{d}", RemainDate.ToString());
            // The Korean title says that the license expires after the given number of days.
            lblTitle.Text = "라이센스가 " + RemainDate.ToString() + "일 이후에 만료됩니다.";

            // Clearing first keeps repeated SetData calls from stacking text, and the blank line
            // places the notice on the second line.
            lblDesc.Text = "";
            lblDesc.AppendLine("");
            lblDesc.AppendLine(noticeText);
        }

        private void FrmExpireNotice_Load(object sender, System.EventArgs e)
        {
            
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }



        #region "Windows Form Designer generated code "
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExpireNotice));this.lblDescBack = new System.Windows.Forms.Label();this.lblVersion = new System.Windows.Forms.Label();this.lblTitle = new System.Windows.Forms.Label();this.lblDesc = new sydetro.Win.Tool.UI.RichTextBoxEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescBack
            // 
            this.lblDescBack.BackColor = System.Drawing.Color.White;this.lblDescBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblDescBack, "lblDescBack");this.lblDescBack.ForeColor = System.Drawing.Color.Black;
            this.lblDescBack.Name = "lblDescBack";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.ActiveCaption;this.lblVersion.Name = "lblVersion";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;resources.ApplyResources(this.lblTitle, "lblTitle");this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoWordSelection = true;this.lblDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDesc.HiglightColor = System.Drawing.Color.White;resources.ApplyResources(this.lblDesc, "lblDesc");this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "";
            this.lblDesc.TextColor = System.Drawing.Color.Black;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;this.btnClose.Name = "btnClose";this.btnClose.UseVisualStyleBackColor = true;this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");this.pictureBox1.Name = "pictureBox1";this.pictureBox1.TabStop = false;
            // 
            // FrmExpireNotice
            // 
            resources.ApplyResources(this, "$this");this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;this.CancelButton = this.btnClose;this.Controls.Add(this.lblDesc);this.Controls.Add(this.btnClose);this.Controls.Add(this.pictureBox1);this.Controls.Add(this.lblVersion);this.Controls.Add(this.lblTitle);this.Controls.Add(this.lblDescBack);this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;this.MaximizeBox = false;this.MinimizeBox = false;this.Name = "FrmExpireNotice";this.Load += new System.EventHandler(this.FrmExpireNotice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
