/*
 * Shows a small, always-on-top status window without a control box. The caller sets its message
 * through SetMessage, and a one-second timer appends animated dots below the message. Refresh and
 * Application.DoEvents let both repaint while the caller keeps the UI thread busy.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using sydetro;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.Forms
{
	/// <summary>
	/// FrmClosing에 대한 요약 설명입니다.
	/// </summary>
	public class FrmClosing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblProgressText;
		private System.Windows.Forms.Timer timer1;
		private int mesDotCount = 0;

		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmClosing()
		{
			InitializeComponent();
		}

		private void FrmClosing_Load(object sender, System.EventArgs e)
		{
        }

        public void SetMessage(string txt)
        {
            lblMessage.Text = txt;
            lblMessage.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// timer1 is a Windows Forms timer, so ticks arrive only while messages are pumped. The
        /// first cycle grows to 30 dots. On the tick where the count passes 30, it resets to 0 and
        /// the label restarts at one dot, so later cycles peak at 31.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            mesDotCount++;
            Application.DoEvents();
            if (mesDotCount > 30)
            {
                mesDotCount = 0;
                lblProgressText.Text = "";
            }
            lblProgressText.Text += ".";
            lblProgressText.Refresh();
        }

		/// <summary>
		/// 사용되고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClosing));
            this.label1 = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblProgressText = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Name = "label1";
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_frmdown;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.ForeColor = System.Drawing.Color.DimGray;
            this.lblMessage.Name = "lblMessage";
            // 
            // lblProgressText
            // 
            resources.ApplyResources(this.lblProgressText, "lblProgressText");
            this.lblProgressText.ForeColor = System.Drawing.Color.DimGray;
            this.lblProgressText.Name = "lblProgressText";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmClosing
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblProgressText);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClosing";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmClosing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
