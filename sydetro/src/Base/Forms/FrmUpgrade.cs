using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Base.Forms
{
    /// <summary>
    /// ClickOnce 업그레이드가 진행되는 동안 보이는 진행 창.
    /// </summary>
    public class FrmUpgrade : Form
    {
        private Label lblMessage = new Label();
        private ProgressBar barProgress = new ProgressBar();

        public FrmUpgrade()
        {
            this.Text = "Upgrade";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Without a control box the user cannot dismiss the window, so whoever shows it has to
            // close it.
            this.ControlBox = false;
            this.TopMost = true;
            this.ClientSize = new Size(420, 70);

            lblMessage.SetBounds(10, 8, 400, 18);
            lblMessage.Text = "프로그램을 업그레이드 하고 있습니다. 잠시 기다려 주세요.";
            barProgress.SetBounds(10, 34, 400, 22);
            barProgress.Maximum = 100;
            this.Controls.AddRange(new Control[] { lblMessage, barProgress });
        }

        /// <summary>
        /// 진행률(0~100)을 표시합니다. 다른 스레드에서 불러도 됩니다.
        /// </summary>
        public void SetProgressBar(int Percent)
        {
            // ProgressBar.Value throws outside 0..Maximum, so the input is clamped first. Example:
            // 120 shows as 100 and -5 shows as 0.
            Action work = () => barProgress.Value = Math.Min(Math.Max(Percent, 0), 100);
            if (this.IsDisposed) return;
            if (this.InvokeRequired) this.BeginInvoke(work);
            else work();
        }
    }
}
