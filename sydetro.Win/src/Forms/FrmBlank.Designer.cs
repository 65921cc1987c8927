using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace sydetro.Win.Forms
{
	public class FrmBlank : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		public FrmBlank()
		{
			InitializeComponent();
		}

		private void FrmBlank_Load(object sender, EventArgs e)
		{

		}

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
			this.SuspendLayout();
			// 
			// FrmBlank
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Name = "FrmBlank";
			this.Text = "FrmBlank";
			this.Load += new System.EventHandler(this.FrmBlank_Load);
			this.ResumeLayout(false);
		}
	}


}
