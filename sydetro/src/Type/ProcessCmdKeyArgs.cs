using sydetro;
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// ProcessCmdKey Event 에 대한 Delegate 처리
    /// </summary>
    public class ProcessCmdKeyArgs : System.EventArgs
    {
        public Message msg;
        public System.Windows.Forms.Keys keyData;
        /// <summary>
        /// A flag the handler can set; its effect depends on whoever raises the event.
        /// </summary>
        public bool BlockingBase = false;
        /// <summary>
        /// 생성자
        /// </summary>
        public ProcessCmdKeyArgs() { }
    }
}
