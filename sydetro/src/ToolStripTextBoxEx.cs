/*
 * Hosts a TextBoxEx on a ToolStrip or StatusStrip and re-raises its TextChange event as this
 * item's own TextChange, with the host as sender and the original event arguments.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

//Toolstrip TextBoxEx 확장..
namespace sydetro
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripTextBoxEx : ToolStripControlHost
    {
        public ToolStripTextBoxEx() : base(new TextBoxEx())
        {
            TextBoxExControl.TextChange += new System.EventHandler(TextBoxExControl_TextChange);
        }
        public event EventHandler TextChange;
        /// <summary>
        /// This method is public and can be called directly. It passes e through unchanged,
        /// replaces the sender with this host, and does nothing when there are no subscribers.
        /// </summary>
        public void OnTextChange(object sender, System.EventArgs e)
        {
            if (TextChange != null) { TextChange(this, e); }
        }
        public TextBoxEx TextBoxExControl
        {
            get
            {
                return Control as TextBoxEx;
            }
        }
        private void TextBoxExControl_TextChange(object sender, System.EventArgs e)
        {
            OnTextChange(sender, e);
        }

    }

}
