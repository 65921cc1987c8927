using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Base.Forms
{
    /// <summary>
    /// 단계(Step)와 단계 안의 작업(Working) 진행을 두 막대로 보여주는 진행 창.
    /// 다른 스레드에서 불러도 되며, DoClose 의 메세지가 있으면 닫은 뒤 알린다.
    /// CanCancel 이면 취소 버튼이 CancelFlag 를 켠다 (작업 쪽이 CancelFlag 를 보고 멈춘다).
    /// </summary>
    public class FrmProgressDialogEx : Form
    {
        private Label lblStep = new Label();
        private ProgressBar barStep = new ProgressBar();
        private Label lblWork = new Label();
        private ProgressBar barWork = new ProgressBar();
        private Button btnCancel = new Button();
        public bool CancelFlag = false;

        public FrmProgressDialogEx(string Title, int StepCount, int WorkCount, bool CanCancel = false, bool KeepOnTop = false)
        {
            this.Text = Title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = KeepOnTop;
            this.ClientSize = new Size(420, CanCancel ? 136 : 106);

            lblStep.SetBounds(10, 8, 400, 18);
            barStep.SetBounds(10, 28, 400, 20);
            barStep.Maximum = Math.Max(StepCount, 1);
            lblWork.SetBounds(10, 56, 400, 18);
            barWork.SetBounds(10, 76, 400, 20);
            barWork.Maximum = Math.Max(WorkCount, 1);
            btnCancel.SetBounds(330, 104, 80, 24);
            btnCancel.Text = "Cancel";
            btnCancel.Visible = CanCancel;
            btnCancel.Click += (s, e) => { CancelFlag = true; btnCancel.Enabled = false; };
            this.Controls.AddRange(new Control[] { lblStep, barStep, lblWork, barWork, btnCancel });
        }

        private void Run(Action work)
        {
            if (this.IsDisposed) return;
            if (this.InvokeRequired) this.BeginInvoke(work);
            else work();
        }

        /// <summary>
        /// 단계 진행: 단계 번호와 메세지, 이번 단계의 작업 수
        /// </summary>
        public void DoStep(int Step, string Message, int WorkCount)
        {
            Run(() =>
            {
                barStep.Value = Math.Min(Math.Max(Step, 0), barStep.Maximum);
                lblStep.Text = Message;
                barWork.Maximum = Math.Max(WorkCount, 1);
                barWork.Value = 0;
            });
        }

        /// <summary>
        /// 단계 안의 작업 진행
        /// </summary>
        public void DoWorking(int Value, string Message)
        {
            Run(() =>
            {
                barWork.Value = Math.Min(Math.Max(Value, 0), barWork.Maximum);
                lblWork.Text = Message;
            });
        }

        public void DoWorkingMessage(string Message)
        {
            Run(() => { lblWork.Text = Message; });
        }

        /// <summary>
        /// 창을 닫고, 메세지가 있으면 알린다.
        /// </summary>
        public void DoClose(string Message)
        {
            Run(() =>
            {
                IWin32Window owner = this.Owner;
                this.Close();
                if (!string.IsNullOrEmpty(Message)) MessageBox.Show(owner, Message, this.Text);
            });
        }
    }
}
