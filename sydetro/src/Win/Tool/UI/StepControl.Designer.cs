namespace sydetro.Win.Tool.UI
{
	partial class StepControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// StepControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("나눔고딕", 9F);
			this.Name = "StepControl";
			this.Size = new System.Drawing.Size(601, 175);
			this.Load += new System.EventHandler(this.StepControl_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.StepControl_Paint);
			this.Resize += new System.EventHandler(this.StepControl_Resize);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
