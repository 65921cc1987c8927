/*
 * Bundles a menu item and a drop-down button so one caller can enable, show or hide both together,
 * and attaches a description entry to the button once. Either control may be null; the setters
 * skip a missing one, while the getters read the menu alone.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace sydetro.Type
{
    public class AddTopDropToolAndMenuResultEx
    {
        public bool Enabled
        {
            set
            {
                if (AddedMenu != null) AddedMenu.Enabled = value;
                if (AddedButton != null) AddedButton.Enabled = value;
            }
            get
            {
                return AddedMenu.Enabled;
            }
        }
        public bool Visible
        {
            set
            {
                if (AddedMenu != null) AddedMenu.Visible = value;
                if (AddedButton != null) AddedButton.Visible = value;
            }
            get
            {
                return AddedMenu.Visible;
            }
        }
        public ToolStripMenuItem AddedMenu = null;
        public ToolStripDropDownButtonEx AddedButton = null;

        ToolStripMenuItem descItem = null;
        public void AddButtonTopDesc(string DescText, string Line2 = "", Image imgIcon = null,int MaxMenuWidth=250)
        {
            if (AddedButton == null) return;
            if (AddedMenu != null) AddedMenu.ToolTipText = (DescText +" "+Line2).ToTrim();
            // The tooltip is refreshed on every call, but the description item is built only on
            // the first call that has a button present.
            if (descItem != null) return;
            descItem = iasm.Convert.AddButtonTopDesc(AddedButton, DescText, Line2, imgIcon, MaxMenuWidth);
        }

    }
}
