/*
 * Holds a target control together with its last location, size, parent, dock style and child
 * index, which starts at -1.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sydetro.Type
{
    public class FullWInData
    {
        public Point LastLocation;
        public Size LastSize;
        public Control LastParent = null;
        public DockStyle LastDockStyle = DockStyle.None;
        public Control TargetControl = null;
        public int LastCtlIndex = -1;
    }
}
