namespace sydetro.Win.Forms
{
    partial class FrmWait
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWait));
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TimerRefresh = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.PanMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
            this.picIcon.Location = new System.Drawing.Point(9, 9);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(60, 60);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Refresh000.png");
            this.imageList1.Images.SetKeyName(1, "Refresh045.png");
            this.imageList1.Images.SetKeyName(2, "Refresh090.png");
            this.imageList1.Images.SetKeyName(3, "Refresh135.png");
            this.imageList1.Images.SetKeyName(4, "Refresh180.png");
            this.imageList1.Images.SetKeyName(5, "Refresh225.png");
            this.imageList1.Images.SetKeyName(6, "Refresh270.png");
            this.imageList1.Images.SetKeyName(7, "Refresh315.png");
            // 
            // TimerRefresh
            // 
            this.TimerRefresh.Interval = 300;
            this.TimerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("나눔고딕", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle.Location = new System.Drawing.Point(78, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(307, 28);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Program Version History";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.lblDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDesc.Location = new System.Drawing.Point(83, 50);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(255, 14);
            this.lblDesc.TabIndex = 5;
            this.lblDesc.Text = "You can find details of each program version.";
            // 
            // PanMain
            // 
            this.PanMain.Controls.Add(this.lblTitle);
            this.PanMain.Controls.Add(this.picIcon);
            this.PanMain.Controls.Add(this.lblDesc);
            this.PanMain.Location = new System.Drawing.Point(6, 6);
            this.PanMain.Name = "PanMain";
            this.PanMain.Size = new System.Drawing.Size(463, 78);
            this.PanMain.TabIndex = 6;
            // 
            // FrmWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(476, 88);
            this.ControlBox = false;
            this.Controls.Add(this.PanMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWait";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Working...";
            this.Deactivate += new System.EventHandler(this.FrmWait_Deactivate);
            this.Load += new System.EventHandler(this.FrmWait_Load);
            this.Shown += new System.EventHandler(this.FrmWait_Shown);
            this.Resize += new System.EventHandler(this.FrmWait_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanMain.ResumeLayout(false);
            this.PanMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer TimerRefresh;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel PanMain;
    }
}
