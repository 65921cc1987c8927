/*
 * Shows a progress dialog whose icon cycles through the image list on a timer, with a title and
 * description callers can change while it is open. It can instead be embedded borderless in a
 * parent control. Load sizes and centres the panel and starts the timer; Set*Text may widen the
 * panel and form when AutoResize is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sydetro;

using sydetro.Win.Tool.UI;
using sydetro.Win.Properties;

using sydetro.Win.Tool;

namespace sydetro.Win.Forms
{
    public partial class FrmWait : Form
    {
        int curIndex = 0;
        /// <summary>
        /// Tick interval in milliseconds; Load applies it, replacing the designer's 300.
        /// </summary>
        int RefTimer = 100;

        public bool DockFullMode = false;
        public bool AutoResize = false;

        public FrmWait(string title, string maintext, string desc, int _RefTimer=100, bool m_DockFullMode=false, Color BgColor=new Color(), bool m_AutoResize=false)
        {
            InitializeComponent();
            Text = title;

            lblTitle.Text = maintext;
            lblDesc.Text = desc;

            RefTimer = _RefTimer;
            DockFullMode = m_DockFullMode;
            AutoResize = m_AutoResize;

            // A non-top-level form can be placed in another control and fill it, so its border is
            // dropped.
            if (DockFullMode) {
                this.TopLevel = false;
                this.Dock = DockStyle.Fill;

                this.FormBorderStyle = FormBorderStyle.None;
            }

            // The default new Color() is Empty, so the background changes only when a colour is
            // passed.
            if (BgColor.IsEmpty==false) this.BackColor = BgColor;
        }

        public void SetMainText(string txt)
        {
            lblTitle.Text = txt;
            CalculatePan();

            // Refresh paints at once instead of waiting for the message loop.
            this.Refresh();
        }

        public void SetDescText(string txt)
        {
            lblDesc.Text = txt;
            CalculatePan();

            this.Refresh();
        }

        public string GetDescText()
        {
            return lblDesc.Text;
        }

        private void FrmWait_Load(object sender, EventArgs e)
        {
            // Resizing the panel first lets the centring use its final width.
            CalculatePan();

            FrmWait_Resize(null, null);

            curIndex = 0;
            TimerRefresh.Interval = RefTimer;
            TimerRefresh.Enabled = true;
        }

        private void FrmWait_Shown(object sender, EventArgs e)
        {

        }

        private void TimerRefresh_Tick(object sender, EventArgs e)
        {
            Image img = null;
            img = picIcon.Image;

            picIcon.Image = imageList1.Images[curIndex];
            // The replaced image is disposed once the next frame is shown.
            if (img != null) { img.Dispose(); img = null; }

            curIndex++;
            // With 8 frames the index runs 0 to 7, then wraps to 0.
            if (curIndex >= imageList1.Images.Count) curIndex = 0;

            this.Refresh();
        }
        private void FrmWait_Resize(object sender, EventArgs e)
        {
            Rectangle r = ClientRectangle;

            // A 476x88 client and 463x78 panel give Left 6 and Top 5; clamping keeps the panel
            // on-screen when the form is smaller.
            PanMain.Left = (r.Width - PanMain.Width) / 2;
            PanMain.Top = (r.Height - PanMain.Height) / 2;

            if (PanMain.Left < 0) { PanMain.Left = 0; }
            if (PanMain.Top < 0) PanMain.Top = 0;
        }

        private void CalculatePan()
        {
            if (AutoResize == false) return;

            // Title right 385, description right 338 and panel left 6 give a width of 431.
            int maxRight = Math.Max(lblTitle.Right, lblDesc.Right) + PanMain.Left + 40;
            PanMain.Width = maxRight;

            // The form only grows here, never shrinks.
            if (PanMain.Left + PanMain.Width > ClientRectangle.Width) {
                this.Width = PanMain.Left + PanMain.Width;
            }
        }

        private void FrmWait_Deactivate(object sender, EventArgs e)
        {
            
        }
    }
}
