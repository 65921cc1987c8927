/*
 * Displays help content either as HTML in a WebBrowser or as a rich-text file in a RichTextBox,
 * chosen by the constructor flag. The constructor records the source and caption. Load fills and
 * shows one of the two controls and hides the other, and the resize handler lays both out. The
 * close button is also the Cancel button, so Escape closes the form.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using sydetro;

namespace sydetro.Win.Forms
{
	/// <summary>
	/// Help Frame
	/// </summary>
	public class FrmHelp : System.Windows.Forms.Form
	{
        private string FileName = "";
        private string CaptionText = "";
        private bool isBrowser = false;
        private System.Windows.Forms.RichTextBox rtb1;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private WebBrowser webBrowser1;
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// m_DocSource is HTML markup when m_isBrowser is true and a file path otherwise. state is
        /// set after InitializeComponent, so it overrides the designer's window state.
        /// </summary>
        public FrmHelp(string m_DocSource, string m_CaptionText, bool m_isBrowser, FormWindowState state = FormWindowState.Normal)
        {
            this.InitializeComponent();
            FileName = m_DocSource;
            CaptionText = m_CaptionText;
            this.Text = CaptionText;
            isBrowser = m_isBrowser;
            this.WindowState = state;
        }

        /// <summary>
        /// For a 600 x 400 client, rtb1 sits at (15, 15) sized 570 x 370, and webBrowser1 sits at
        /// the origin sized 616 x 400, reaching 16 px past the right edge.
        /// </summary>
        private void FrmHelp_Resize(object sender, EventArgs e)
        {
            Rectangle rect = ClientRectangle;
            this.rtb1.Left = 15;
            this.rtb1.Top = 15;
            this.rtb1.Width = rect.Width - this.rtb1.Left * 2;
            this.rtb1.Height = rect.Height - this.rtb1.Top * 2;
            
            this.webBrowser1.Top = 0;
            this.webBrowser1.Left = 0;
            this.webBrowser1.Width = rect.Width + 16;
            this.webBrowser1.Height = rect.Height;
        }

        private void FrmHelp_Load(object sender, EventArgs e)
        {
            if (isBrowser)
            {
                webBrowser1.DocumentText = FileName;
                webBrowser1.Visible = true;
                this.rtb1.Visible = false;
            }
            else {
                // When the file check fails, the rich text box is still shown, just empty.
                // RichTextBox.LoadFile reads the file as RTF.
                if (sydetro.iasm.File.FileExist(FileName, true))
                {
                    rtb1.LoadFile(FileName);
                }
                webBrowser1.Visible = false;
                this.rtb1.Visible = true;
            }
            FrmHelp_Resize(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmHelp_KeyUp(object sender, KeyEventArgs e)
        {
        }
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
		#region Windows Form 디자이너 생성 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHelp));
            this.rtb1 = new System.Windows.Forms.RichTextBox();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // rtb1
            // 
            this.rtb1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtb1, "rtb1");
            this.rtb1.Name = "rtb1";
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
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.Name = "webBrowser1";
            // 
            // FrmHelp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rtb1);
            this.Name = "FrmHelp";
            this.Load += new System.EventHandler(this.FrmHelp_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmHelp_KeyUp);
            this.Resize += new System.EventHandler(this.FrmHelp_Resize);
            this.ResumeLayout(false);

        }
        #endregion

	}
}
