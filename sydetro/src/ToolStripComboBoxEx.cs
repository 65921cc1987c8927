/*
 * Hosts a standard ComboBox in a ToolStrip or StatusStrip. The control is reached only through
 * ComboBoxControl, and none of its events are re-raised.
 */
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace sydetro
{
	// CLASS TO PUT A ComboBox CONTROL INTO A TOOLSTRIP

	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripComboBoxEx : ToolStripControlHost
	{
		public ToolStripComboBoxEx()
			: base(new ComboBox())
		{
		}
		public ComboBox ComboBoxControl
		{
			get
			{
				// Returns null if the hosted control is not a ComboBox.
				return Control as ComboBox;
			}
		}
	}
}
