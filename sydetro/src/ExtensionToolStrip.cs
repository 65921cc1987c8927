/*
 * Creates a new menu item from a toolbar button by copying its Name, Text, ToolTipText and Image.
 * Nothing else is copied, so click handlers, checked state and drop-down children are not carried
 * over.
 */
using System.Windows.Forms;
namespace sydetro
{
	public static class ExtensionToolStrip
	{
		public static ToolStripMenuItem ToToolStripMenuItem(this ToolStripDropDownButton button)
		{
			ToolStripMenuItem retVal = new ToolStripMenuItem();
			retVal.Name = button.Name;
			retVal.Text = button.Text;
			retVal.ToolTipText = button.ToolTipText;
			retVal.Image = button.Image;
			return retVal;
		}
		public static ToolStripMenuItem ToToolStripMenuItem(this ToolStripButton button)
		{
			ToolStripMenuItem retVal = new ToolStripMenuItem();
			retVal.Name = button.Name;
			retVal.Text = button.Text;
			retVal.ToolTipText = button.ToolTipText;
			retVal.Image = button.Image;
			return retVal;
		}
		public static ToolStripMenuItemEx ToToolStripMenuItemEx(this ToolStripButtonEx button)
		{
			ToolStripMenuItemEx retVal = new ToolStripMenuItemEx();
			retVal.Name = button.Name;
			retVal.Text = button.Text;
			retVal.ToolTipText = button.ToolTipText;
			retVal.Image = button.Image;
			return retVal;
		}
	}
}
