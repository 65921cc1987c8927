/*
 * ToolStripItemData ties a string key and a tag object to a ToolStripItem. It adds a MouseDown
 * flag, which starts false, and a NeedResize flag that the constructor sets. ItemClickEventArgs
 * carries the key and item of a clicked entry to event handlers.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class ToolStripItemData
    {
        public string Key = "";
        public ToolStripItem Tool = null;
        public bool MouseDown = false;
        public bool NeedResize = false;
        public object TagData = null;

        public ToolStripItemData(string m_Key, ToolStripItem m_Tool, bool m_NeedResize, object m_Tag)
        {
            Key = m_Key;
            Tool = m_Tool;
            MouseDown = false;
            NeedResize = m_NeedResize;
            TagData = m_Tag;
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ToolStripItem ControlData;
        public string Key;

        public ItemClickEventArgs(string _Key, ToolStripItem _ControlData)
        {
            Key = _Key;
            ControlData = _ControlData;
        }
    }


}
