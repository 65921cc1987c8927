/*
 * Describes one list viewer button: its key, caption, shortcut text and image, the ButtonEx or
 * CheckBox made for it, and an isCheckButton flag.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class ListViewerButton
    {
        public string Key = "";
        public string Text = "";
        public string ShortCutKey = "";
        public Image btnImage;
        public ButtonEx Btn = null;
        public CheckBox chk = null;
        public bool isCheckButton = false;
   }
}
