/*
 * Layout options for a web-style menu: the source menu item, its submenu panel, a bottom area
 * height, a fixed submenu left offset, and flags for placement, size and hiding after a click.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class WebMenuStyleData
    {
        public ToolStripMenuItem tMenu;
        public sydetro.Win.Tool.UI.PanelEx PanSub;
        public int BottomAreaHeight = 0;
        public int FixSubLeft = 0;
        public bool OnTheTopTool = false;
        public bool SubMenuFullSize = false;
        public bool OnSubClickHideMenus = false;
    }
}
