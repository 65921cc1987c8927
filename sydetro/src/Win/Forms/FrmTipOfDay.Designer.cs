namespace sydetro.Win.Forms
{
    partial class FrmTipOfDay
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblTipTitle;
        private System.Windows.Forms.TextBox txtTipDesc;
        private System.Windows.Forms.Panel PanBottom;
        private System.Windows.Forms.Label lblCnt;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드
        private void InitializeComponent()
        {
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblTipTitle = new System.Windows.Forms.Label();
            this.txtTipDesc = new System.Windows.Forms.TextBox();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.lblCnt = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanHeader.Name = "PanHeader";
            this.PanHeader.Size = new System.Drawing.Size(460, 60);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Location = new System.Drawing.Point(3, 3);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(54, 54);
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Gulim", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(63, 10);
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Location = new System.Drawing.Point(63, 34);
            this.lblDesc.Name = "lblDesc";
            // 
            // lblTipTitle
            // 
            this.lblTipTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTipTitle.Font = new System.Drawing.Font("Gulim", 10F, System.Drawing.FontStyle.Bold);
            this.lblTipTitle.Name = "lblTipTitle";
            this.lblTipTitle.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblTipTitle.Size = new System.Drawing.Size(460, 32);
            this.lblTipTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTipDesc
            // 
            this.txtTipDesc.BackColor = System.Drawing.Color.White;
            this.txtTipDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTipDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTipDesc.Multiline = true;
            this.txtTipDesc.Name = "txtTipDesc";
            this.txtTipDesc.ReadOnly = true;
            this.txtTipDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTipDesc.TabStop = false;
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.lblCnt);
            this.PanBottom.Controls.Add(this.btnPrev);
            this.PanBottom.Controls.Add(this.btnNext);
            this.PanBottom.Controls.Add(this.btnClose);
            this.PanBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.Size = new System.Drawing.Size(460, 45);
            // 
            // lblCnt
            // 
            this.lblCnt.AutoSize = true;
            this.lblCnt.Location = new System.Drawing.Point(12, 16);
            this.lblCnt.Name = "lblCnt";
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.Location = new System.Drawing.Point(184, 9);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(85, 28);
            this.btnPrev.Text = "< Prev";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(275, 9);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(85, 28);
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(366, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmTipOfDay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(460, 320);
            this.Controls.Add(this.txtTipDesc);
            this.Controls.Add(this.lblTipTitle);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.PanBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTipOfDay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tip of the Day";
            this.Load += new System.EventHandler(this.FrmTipOfDay_Load);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanBottom.ResumeLayout(false);
            this.PanBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
