/*
 * Shows an image in a maximized, resizable window whose picture box fills the client area. Its
 * close button is also the Cancel button, so Escape closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using sydetro;
using sydetro.Win.Tool.UI;


namespace sydetro.Win.Forms
{
    public class FrmFullImage : Form
    {
        private System.Windows.Forms.PictureBox picMain;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        Image cimg = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The form keeps its own clone of img and disposes it in Dispose, so the caller keeps
        /// ownership of the original; a null img throws before the form is built.
        /// </summary>
        public FrmFullImage(Image img)
        {
            cimg = (Image)img.Clone();
            this.InitializeComponent();
            picMain.Image = cimg;
        }

        private void FrmFullImage_Load(object sender, EventArgs e)
        {
            picMain.Left = 0;
            picMain.Top = 0;
            FrmFullImage_Resize(null, null);
        }

        /// <summary>
        /// Runs on resize and from Load with null arguments, sizing the picture box that Load
        /// placed at the origin to the full client area.
        /// </summary>
        private void FrmFullImage_Resize(object sender, EventArgs e)
        {
            Rectangle rect = ClientRectangle;
            picMain.Width = rect.Width;
            picMain.Height = rect.Height;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (cimg != null)
                {
                    cimg.Dispose();
                    cimg = null;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFullImage));
            this.picMain = new System.Windows.Forms.PictureBox();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.SuspendLayout();
            // 
            // picMain
            // 
            resources.ApplyResources(this.picMain, "picMain");
            this.picMain.Name = "picMain";
            this.picMain.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmFullImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.picMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmFullImage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmFullImage_Load);
            this.Resize += new System.EventHandler(this.FrmFullImage_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
