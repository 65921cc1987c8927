/*
 * File name, arguments and desired window state for a process.
 */
using System.Windows.Forms;

namespace sydetro.Type
{
    public struct ProcessWinStatusData
    {
        public string fileName;
        public string Arguments;
        public FormWindowState winStyle;
    }
}
