using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace sydetro.Base.Forms
{
    /// <summary>
    /// 컨트롤(폼)을 미리 한 번 띄워 핸들과 화면을 만들게 하는 보이지 않는 창.
    /// 화면에 나타나면(Shown) waitEvent 를 켭니다.
    /// </summary>
    public class FrmPreLoadControl : Form
    {
        public ManualResetEvent waitEvent = new ManualResetEvent(false);

        public FrmPreLoadControl()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            // Placed far off every screen, so it never shows to the user.
            this.Location = new Point(-100000, -100000);
            this.Shown += (s, e) => waitEvent.Set();
        }
    }
}
