/*
 * Asks the user to confirm a translation. It shows the source text next to an editable translated
 * text. Result starts as the source text. The Yes button replaces Result with whatever is in the
 * translation box at that moment and sets DialogResult to OK. The close button only closes the
 * window, so Result still holds the source.
 */
namespace sydetro.Base.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using sydetro;
    using sydetro.Win.Tool.UI;

    public class FrmTransConfirm : Form
    {
        private string Source;
        private string Translated;
        public Label lblVersion;
        public Label lblTitle;
        private PictureBox picIcon;
        private Label label1;
        public Label lblVersion2;
        private ButtonEx btnClose;
        private RichTextBoxEx lblTranslate;
        private ButtonEx btnYes;
        private Panel PanHeader;
        public Label label2;
        public Label lblDescBack;
        public Label label3;
        private Label lblSource;
        public string Result = "";
        private System.ComponentModel.IContainer components = null;

        public FrmTransConfirm(string m_Source, string m_Translated)
        {
            this.Source = m_Source;
            this.Translated = m_Translated;
            // The controls exist only after InitializeComponent, so the header setup and text
            // assignments must come after it.
            this.InitializeComponent();
            iasm.Project.NormalizeForm(this.PanHeader, this.picIcon, this.lblVersion, this.lblVersion2, null, null, "", "", HorizontalAlignment.Left,3, false, true, true);
            lblSource.Text = this.Source;
            lblTranslate.Text = this.Translated;
            // A caller that reads Result after the window closes any way other than Yes receives
            // the untranslated source.
            Result = this.Source;
        }

        private void btnClose_Click(object sender, EventArgs e) => base.Close();

        private void btnYes_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            // The value is read from the box rather than from Translated, so edits the user made
            // in the box are returned.
            Result = this.lblTranslate.Text;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmTransConfirm_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTransConfirm));
            lblVersion = new System.Windows.Forms.Label();
            lblTitle = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblVersion2 = new System.Windows.Forms.Label();
            lblTranslate = new sydetro.Win.Tool.UI.RichTextBoxEx();
            btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            picIcon = new System.Windows.Forms.PictureBox();
            btnYes = new sydetro.Win.Tool.UI.ButtonEx();
            PanHeader = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            lblDescBack = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            lblSource = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(picIcon)).BeginInit();
            PanHeader.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(lblVersion, "lblVersion");
            lblVersion.BackColor = System.Drawing.Color.Transparent;
            lblVersion.ForeColor = System.Drawing.Color.White;
            lblVersion.Name = "lblVersion";
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.ForeColor = System.Drawing.Color.Black;
            lblTitle.Name = "lblTitle";
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // lblVersion2
            // 
            resources.ApplyResources(lblVersion2, "lblVersion2");
            lblVersion2.BackColor = System.Drawing.Color.Transparent;
            lblVersion2.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblVersion2.Name = "lblVersion2";
            // 
            // lblTranslate
            // 
            lblTranslate.AutoWordSelection = true;
            lblTranslate.BackColor = System.Drawing.Color.Ivory;
            lblTranslate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lblTranslate.HiglightColor = System.Drawing.Color.White;
            resources.ApplyResources(lblTranslate, "lblTranslate");
            lblTranslate.Name = "lblTranslate";
            lblTranslate.TextColor = System.Drawing.Color.Black;
            // 
            // btnClose
            // 
            btnClose.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            btnClose.ButtonImage = sydetro.Properties.Resources.btn_block;
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // picIcon
            // 
            picIcon.BackColor = System.Drawing.Color.Transparent;
            picIcon.Image = sydetro.Properties.Resources.btn_search;
            resources.ApplyResources(picIcon, "picIcon");
            picIcon.Name = "picIcon";
            picIcon.TabStop = false;
            // 
            // btnYes
            // 
            btnYes.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            btnYes.ButtonImage = sydetro.Properties.Resources.btn_ok;
            resources.ApplyResources(btnYes, "btnYes");
            btnYes.Name = "btnYes";
            btnYes.UseVisualStyleBackColor = true;
            btnYes.Click += new System.EventHandler(btnYes_Click);
            // 
            // PanHeader
            // 
            PanHeader.BackgroundImage = sydetro.Properties.Resources.defaultlibrary;
            PanHeader.Controls.Add(picIcon);
            PanHeader.Controls.Add(lblVersion);
            PanHeader.Controls.Add(lblVersion2);
            resources.ApplyResources(PanHeader, "PanHeader");
            PanHeader.Name = "PanHeader";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.SteelBlue;
            label2.Name = "label2";
            // 
            // lblDescBack
            // 
            lblDescBack.BackColor = System.Drawing.Color.White;
            lblDescBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(lblDescBack, "lblDescBack");
            lblDescBack.ForeColor = System.Drawing.Color.Black;
            lblDescBack.Name = "lblDescBack";
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Name = "label3";
            // 
            // lblSource
            // 
            lblSource.BackColor = System.Drawing.Color.White;
            lblSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(lblSource, "lblSource");
            lblSource.Name = "lblSource";
            // 
            // FrmTransConfirm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(lblSource);
            Controls.Add(PanHeader);
            Controls.Add(label2);
            Controls.Add(lblTranslate);
            Controls.Add(btnYes);
            Controls.Add(btnClose);
            Controls.Add(label1);
            Controls.Add(label3);
            Controls.Add(lblTitle);
            Controls.Add(lblDescBack);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmTransConfirm";
            Load += new System.EventHandler(FrmTransConfirm_Load);
            ((System.ComponentModel.ISupportInitialize)(picIcon)).EndInit();
            PanHeader.ResumeLayout(false);
            PanHeader.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
