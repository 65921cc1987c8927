/*
 * Shows a message and caption in a fixed dialog whose one button is the cancel button and closes
 * it. When the constructor is given a positive seconds count, Load starts a timer whose first tick
 * closes the form.
 */
using System;
using System.Windows.Forms;

using sydetro.Win.Tool;

namespace sydetro.Win.Forms
{
    public partial class FrmMessageBox : Form
    {
        MessageBoxButtons btn = MessageBoxButtons.OK;
        MessageBoxIcon icon = MessageBoxIcon.None;

        /// <summary>
        /// Delay in seconds before the dialog closes itself. The four-argument constructor leaves
        /// it at 0, which means no timer.
        /// </summary>
        int CloseSecs = 0;

        public FrmMessageBox(String Message, String Caption, MessageBoxButtons _btn, MessageBoxIcon _icon, int CloseSecs)
        {
            InitializeComponent();
            this.lblMessage.Text = Message;
            this.Text = Caption;
            this.icon = _icon;
            this.btn = _btn;
            this.CloseSecs = CloseSecs;
        }


        public FrmMessageBox(String Message, String Caption, MessageBoxButtons _btn, MessageBoxIcon _icon)
        {
            InitializeComponent();
            this.lblMessage.Text = Message;
            this.Text = Caption;
            this.icon = _icon;
            this.btn = _btn;
        }


        private void Timer_Close_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it does not fire again while the form closes.
            Timer_Close.Enabled = false;
            Close();
        }

        private void FrmMessageBox_Load(object sender, EventArgs e)
        {
            if (CloseSecs > 0 )
            {
                // Converts seconds to milliseconds, e.g. 5 gives an Interval of 5000.
                Timer_Close.Interval = CloseSecs * 1000;
                Timer_Close.Enabled = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
