namespace sydetro.Win.Forms
{
	partial class FrmProgressDialog
	{
		private System.ComponentModel.IContainer components = null;

		private sydetro.Win.Tool.UI.ProgressBarV pbar1;
		private System.Windows.Forms.Label lblinfo1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDetail;
		private sydetro.Win.Tool.UI.ProgressBarV pbar2;
		private System.Windows.Forms.Label lblinfo2;
		private System.Windows.Forms.Label lblMain;
		private sydetro.Win.Tool.UI.ButtonEx btnClose;
		public sydetro.Win.Tool.UI.RichTextBoxEx Debug;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel PanMain;
		private System.Windows.Forms.Panel PanHeader;
		private System.Windows.Forms.PictureBox picIcon;
		public System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.Label lblDesc;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgressDialog));
			this.pbar1 = new sydetro.Win.Tool.UI.ProgressBarV();
			this.lblinfo1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDetail = new System.Windows.Forms.Label();
			this.pbar2 = new sydetro.Win.Tool.UI.ProgressBarV();
			this.lblinfo2 = new System.Windows.Forms.Label();
			this.lblMain = new System.Windows.Forms.Label();
			this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
			this.Debug = new sydetro.Win.Tool.UI.RichTextBoxEx();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.PanMain = new System.Windows.Forms.Panel();
			this.PanHeader = new System.Windows.Forms.Panel();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.PanMain.SuspendLayout();
			this.PanHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pbar1
			// 
			this.pbar1.BackColor = System.Drawing.Color.Transparent;
			this.pbar1.EndColor = System.Drawing.Color.SteelBlue;
			this.pbar1.ForeColor = System.Drawing.Color.SteelBlue;
			resources.ApplyResources(this.pbar1, "pbar1");
			this.pbar1.Name = "pbar1";
			this.pbar1.ShadowColor = System.Drawing.Color.Black;
			this.pbar1.StartColor = System.Drawing.Color.MediumTurquoise;
			this.pbar1.Value = 100;
			// 
			// lblinfo1
			// 
			resources.ApplyResources(this.lblinfo1, "lblinfo1");
			this.lblinfo1.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblinfo1.Name = "lblinfo1";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lblDetail
			// 
			resources.ApplyResources(this.lblDetail, "lblDetail");
			this.lblDetail.Name = "lblDetail";
			// 
			// pbar2
			// 
			this.pbar2.BackColor = System.Drawing.SystemColors.Control;
			this.pbar2.EndColor = System.Drawing.Color.ForestGreen;
			this.pbar2.ForeColor = System.Drawing.Color.SteelBlue;
			resources.ApplyResources(this.pbar2, "pbar2");
			this.pbar2.Name = "pbar2";
			this.pbar2.ShadowColor = System.Drawing.Color.Black;
			this.pbar2.StartColor = System.Drawing.Color.DarkSeaGreen;
			this.pbar2.Value = 10;
			// 
			// lblinfo2
			// 
			resources.ApplyResources(this.lblinfo2, "lblinfo2");
			this.lblinfo2.Name = "lblinfo2";
			// 
			// lblMain
			// 
			resources.ApplyResources(this.lblMain, "lblMain");
			this.lblMain.Name = "lblMain";
			// 
			// btnClose
			// 
			this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
			this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_cancel;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// Debug
			// 
			this.Debug.AutoWordSelection = true;
			this.Debug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Debug.HiglightColor = System.Drawing.Color.White;
			resources.ApplyResources(this.Debug, "Debug");
			this.Debug.Name = "Debug";
			this.Debug.TextColor = System.Drawing.Color.Black;
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// PanMain
			// 
			this.PanMain.Controls.Add(this.lblMain);
			this.PanMain.Controls.Add(this.Debug);
			this.PanMain.Controls.Add(this.btnClose);
			this.PanMain.Controls.Add(this.pbar1);
			this.PanMain.Controls.Add(this.pbar2);
			this.PanMain.Controls.Add(this.groupBox1);
			this.PanMain.Controls.Add(this.groupBox2);
			this.PanMain.Controls.Add(this.lblDetail);
			this.PanMain.Controls.Add(this.lblinfo1);
			this.PanMain.Controls.Add(this.lblinfo2);
			resources.ApplyResources(this.PanMain, "PanMain");
			this.PanMain.Name = "PanMain";
			// 
			// PanHeader
			// 
			this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
			this.PanHeader.Controls.Add(this.picIcon);
			this.PanHeader.Controls.Add(this.lblTitle);
			this.PanHeader.Controls.Add(this.lblDesc);
			resources.ApplyResources(this.PanHeader, "PanHeader");
			this.PanHeader.Name = "PanHeader";
			// 
			// picIcon
			// 
			this.picIcon.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.picIcon, "picIcon");
			this.picIcon.Name = "picIcon";
			this.picIcon.TabStop = false;
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			// 
			// lblDesc
			// 
			resources.ApplyResources(this.lblDesc, "lblDesc");
			this.lblDesc.BackColor = System.Drawing.Color.Transparent;
			this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDesc.Name = "lblDesc";
			// 
			// FrmProgressDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.PanMain);
			this.Controls.Add(this.PanHeader);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmProgressDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
			this.Load += new System.EventHandler(this.DownloadProgressDialog_Load);
			this.Shown += new System.EventHandler(this.FrmProgressDialog_Shown);
			this.Resize += new System.EventHandler(this.FrmProgressDialog_Resize);
			this.PanMain.ResumeLayout(false);
			this.PanHeader.ResumeLayout(false);
			this.PanHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
