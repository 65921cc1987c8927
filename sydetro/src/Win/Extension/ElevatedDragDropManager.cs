using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace sydetro.Base.Extension
{
    /// <summary>
    /// Files dropped on a window of an elevated process from a non-elevated one (Explorer): Windows
    /// blocks the OLE drag and drop there, so the window takes the old WM_DROPFILES message instead,
    /// let through the UIPI message filter.
    /// </summary>
    public class ElevatedDragDropManager : IMessageFilter
    {
        private static ElevatedDragDropManager instance = null;
        public static ElevatedDragDropManager Instance
        {
            get
            {
                // The first access creates the single instance and registers it as an
                // application-wide message filter. From then on, PreFilterMessage sees the
                // messages of every window on this message loop, not only the windows passed to
                // EnableDragDrop.
                if (instance == null)
                {
                    instance = new ElevatedDragDropManager();
                    Application.AddMessageFilter(instance);
                }
                return instance;
            }
        }

        public event EventHandler<ElevatedDragDropArgs> ElevatedDragDrop;

        private const uint WM_DROPFILES = 0x233;
        private const uint WM_COPYDATA = 0x004A;
        private const uint WM_COPYGLOBALDATA = 0x0049;
        private const uint MSGFLT_ALLOW = 1;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ChangeWindowMessageFilterEx(IntPtr hWnd, uint msg, uint action, IntPtr pChangeFilterStruct);

        [DllImport("shell32.dll")]
        private static extern void DragAcceptFiles(IntPtr hwnd, bool fAccept);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern uint DragQueryFile(IntPtr hDrop, uint iFile, StringBuilder lpszFile, int cch);

        [DllImport("shell32.dll")]
        private static extern bool DragQueryPoint(IntPtr hDrop, out System.Drawing.Point lppt);

        [DllImport("shell32.dll")]
        private static extern void DragFinish(IntPtr hDrop);

        protected ElevatedDragDropManager()
        {
        }

        public void EnableDragDrop(IntPtr hWnd)
        {
            // Each call opens the UIPI filter for this one window handle only. If the handle is
            // recreated, EnableDragDrop has to be called again for the new handle.
            ChangeWindowMessageFilterEx(hWnd, WM_DROPFILES, MSGFLT_ALLOW, IntPtr.Zero);
            ChangeWindowMessageFilterEx(hWnd, WM_COPYDATA, MSGFLT_ALLOW, IntPtr.Zero);
            ChangeWindowMessageFilterEx(hWnd, WM_COPYGLOBALDATA, MSGFLT_ALLOW, IntPtr.Zero);
            DragAcceptFiles(hWnd, true);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Returning false passes every other message on unchanged.
            if (m.Msg != WM_DROPFILES) return false;

            IntPtr hDrop = m.WParam;
            // Index 0xFFFFFFFF makes DragQueryFile return the number of dropped files instead of a
            // name.
            uint count = DragQueryFile(hDrop, 0xFFFFFFFF, null, 0);
            List<string> files = new List<string>();
            for (uint i = 0; i < count; i++)
            {
                // With a null buffer the returned length excludes the terminating null, hence the
                // +1.
                int size = (int)DragQueryFile(hDrop, i, null, 0) + 1;
                StringBuilder sb = new StringBuilder(size);
                if (DragQueryFile(hDrop, i, sb, size) > 0) files.Add(sb.ToString());
            }
            System.Drawing.Point pt;
            DragQueryPoint(hDrop, out pt);
            // DragFinish frees the drop handle, so it must come after the last DragQueryFile and
            // DragQueryPoint. Returning true below consumes the message, so the window procedure
            // never sees WM_DROPFILES.
            DragFinish(hDrop);

            if (ElevatedDragDrop != null) ElevatedDragDrop(this, new ElevatedDragDropArgs(m.HWnd, files, pt.X, pt.Y));
            return true;
        }
    }

    public class ElevatedDragDropArgs : EventArgs
    {
        public IntPtr HWnd;
        public List<string> Files;
        public int X;
        public int Y;

        public ElevatedDragDropArgs(IntPtr m_HWnd, List<string> m_Files, int m_X, int m_Y)
        {
            HWnd = m_HWnd;
            Files = m_Files;
            X = m_X;
            Y = m_Y;
        }
    }
}
