/*
 * Hosts a RadioButton in a ToolStrip or StatusStrip, exposing Checked and a tag stored on the
 * inner control. The control's CheckedChanged is re-raised with this item as sender, through the
 * subscribe overrides. Unlike the check box host, there is no flag to suppress the event.
 */
using System;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace sydetro
{
	// CLASS TO PUT A RadioButton CONTROL INTO A TOOLSTRIP

	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripRadioButton : ToolStripControlHost
	{
		public ToolStripRadioButton()
			: base(new RadioButton())
		{

		}

		public RadioButton RadioButtonControl
		{
			get
			{
				// Returns null if the hosted control is not a RadioButton; the Checked and
				// CheckTag accessors then throw.
				return Control as RadioButton;
			}
		}

		public bool Checked
		{
			get
			{
				return this.RadioButtonControl.Checked;
			}
			set
			{
				this.RadioButtonControl.Checked = value;
			}
		}

		/// <summary>
		/// Stored in the inner radio button's Tag, separate from the ToolStripItem's own Tag.
		/// </summary>
		public object CheckTag
		{
			get
			{
				return this.RadioButtonControl.Tag;
			}
			set
			{
				this.RadioButtonControl.Tag = value;
			}
		}

		public event EventHandler CheckedChanged;

		/// <summary>
		/// Fires for both the check and the uncheck, because the inner control raises
		/// CheckedChanged both ways.
		/// </summary>
		public void OnCheckedChanged(object sender, EventArgs e)
		{
			// Raise the CheckedChanged event.
			if (CheckedChanged != null)
			{
				CheckedChanged(this, e);
			}
		}

		protected override void OnSubscribeControlEvents(Control control)
		{
			// Call the base functionality.
			base.OnSubscribeControlEvents(control);

			// Add the event.
			(control as RadioButton).CheckedChanged += new EventHandler(OnCheckedChanged);
		}

		protected override void OnUnsubscribeControlEvents(Control control)
		{
			// Call the base functionality.
			base.OnUnsubscribeControlEvents(control);

			// Remove the event.
			(control as RadioButton).CheckedChanged -= new EventHandler(OnCheckedChanged);
		}
	}
}
