/*
 * Hosts a standard DateTimePicker in a ToolStrip or StatusStrip. The control is exposed only
 * through DateTimePickerControl, and none of its events are forwarded, so callers subscribe on the
 * inner control.
 */
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using sydetro.Win.Tool.UI;

namespace sydetro
{
	// CLASS TO PUT A DateTimePicker CONTROL INTO A TOOLSTRIP

	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripDateTimePickerEx : ToolStripControlHost
	{
		public ToolStripDateTimePickerEx()
			: base(new DateTimePicker())
		{
		}
		public DateTimePicker DateTimePickerControl
		{
			get
			{
				// Returns null if the hosted control is not a DateTimePicker.
				return Control as DateTimePicker;
			}
		}
	}
}
