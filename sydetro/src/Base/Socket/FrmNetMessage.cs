/*
 * Chat window for talking with one peer over a SocketClient. Text typed in txtInput is echoed into
 * the rich box and sent through m_Client.NetSend along with the chosen text color. Incoming text
 * arrives through AddMessage, which writes a start-of-conversation line before the first message.
 * CloseClient logs the peer's logout and disables input until the next AddMessage turns it back
 * on. The chosen text color is kept in the registry, per product and client id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace sydetro.Base.Socket
{
	public partial class FrmNetMessage : Form
	{
        public string S_PRODUCTID = "";
        public string S_CLIENTID = "";
        public string S_CLIENTNAME = "";
        public string MY_CLIENTNAME = "";
        public SocketClient m_Client = null;

        /// <summary>
        /// Tracks whether the start-of-conversation line has been written; CloseClient clears it,
        /// so the next incoming message writes a new one.
        /// </summary>
        bool haveFirst = false;
        public FrmNetMessage(SocketClient _Client, string Title, string Desc, string _PRODUCTID, string _CLIENTID, string _CLIENTNAME,string _MY_CLIENTNAME)
        {
            InitializeComponent();

            iasm.Project.NormalizeForm(PanHeader, picIcon, lblTitle, lblDesc, null, null, "", "",
            HorizontalAlignment.Left, 3, false, true, true);

            m_Client = _Client;
            this.Text = lblTitle.Text = Title;
            this.lblDesc.Text = Desc;

            S_PRODUCTID = _PRODUCTID;
            S_CLIENTID = _CLIENTID;
            S_CLIENTNAME = _CLIENTNAME;
            MY_CLIENTNAME = _MY_CLIENTNAME;

            // The key is product id + client id + "ForeColor", trimmed and lowercased, so each
            // peer keeps its own color; ForeColor_Click writes the same key. The value is an ARGB
            // integer as a string, and any failure building the color leaves the designer's black.
            string ForeColor = iasm.Registry.GetValue((S_PRODUCTID+S_CLIENTID+"ForeColor").ToTrimLower());
            if (ForeColor != "")
            {
                try
                {
                    ForeColorPan.BackColor = Color.FromArgb(ForeColor.ToInteger());
                }
                catch
                { }
            }
            
        }



        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel PanBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.TextBox txtInput;
        private sydetro.Win.Tool.UI.RichTextBoxEx rich;
        private System.Windows.Forms.Panel ForeColorPan;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label lblLast;

        #region Main Control --------------------

        private void FrmNetMessage_Load(object sender, System.EventArgs e)
		{
		}

        private void FrmNetMessage_Shown(object sender, EventArgs e)
        {
            txtInput.Focus();
        }

		#endregion 

		#region Interface -----------------------

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The trimmed text is used only for the empty check and the local echo; NetSend
            // receives the untrimmed txtInput.Text.
            string txt = txtInput.Text.ToTrim();
            if (txt == "")
            {
                txtInput.Focus();
                return;
            }

            rich.AppendLine("[" + MY_CLIENTNAME + "] "+ txt, ForeColorPan.BackColor);
            rich.ScollPageEnd();

            m_Client.NetSend(S_PRODUCTID, S_CLIENTID, txtInput.Text, ForeColorPan.BackColor);
            txtInput.Text = "";

            lblLast.Text = "ㆍ마지막 대화시간 :" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
	        this.Close();
		}
		
		private void FrmNetMessage_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

        private void FrmNetMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void txtInput_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter sends the message through the OK handler, which never reads its event
            // arguments, so passing null is harmless there.
            if (e.KeyCode == Keys.Return) btnOK_Click(btnOK, null);
        }


        private void ForeColor_Click(object sender, EventArgs e)
        {

            // The dialog opens on the current color; on OK the new color is stored as an ARGB
            // integer string under the key the constructor reads.
            colorDialog1.Color = ForeColorPan.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                ForeColorPan.BackColor = colorDialog1.Color;
                iasm.Registry.SetValue((S_PRODUCTID + S_CLIENTID + "ForeColor").ToTrimLower(), ForeColorPan.BackColor.ToArgb().ToString());
            }
        }


        /// <summary>
        /// agb is the sender's ARGB color value; for example -16777216 (0xFF000000) gives opaque
        /// black.
        /// </summary>
        public void AddMessage(string txt,int agb)
        {
            if (!haveFirst)
            {
                rich.AppendLine("* "+S_CLIENTNAME+" 님과 대화를 시작 하셨습니다. " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString(), Color.Gray);
                haveFirst = true;
            }

            Color txtColor = Color.Black;
            txtColor = Color.FromArgb(agb);

            // Input stays disabled after CloseClient until a message arrives from the peer again.
            if (btnOK.Enabled == false)
            {
                txtInput.Enabled = btnOK.Enabled = true;
                txtInput.Focus();
            }

            rich.AppendLine("[" + S_CLIENTNAME + "] " +txt, txtColor);
            rich.ScollPageEnd();
            lblLast.Text = "ㆍ마지막 대화시간 :" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
        }

        /// <summary>
        /// Called when the peer logs out. Besides logging it, this disables sending and clears
        /// haveFirst so a later conversation gets a fresh start line.
        /// </summary>
        public void CloseClient()
        {
            rich.AppendLine("* "+S_CLIENTNAME + " 님이 서버에서 로그아웃 하셨습니다. " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString(),Color.Gray);
            rich.AppendLine("");
            txtInput.Enabled = btnOK.Enabled = false;
            haveFirst = false;
        }

        #endregion


        private void ForeColor_Paint(object sender, PaintEventArgs e)
        {
        }

	}
}
