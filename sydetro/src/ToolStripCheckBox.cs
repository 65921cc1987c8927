/*
 * Hosts a WinForms CheckBox as a ToolStrip or StatusStrip item and re-raises its CheckedChanged
 * with this item as the sender. The handler is attached and detached through the host's subscribe
 * and unsubscribe overrides, and the BlockingChange flag can silence it.
 */
using System;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace sydetro
{
	// CLASS TO PUT A CheckBox CONTROL INTO A TOOLSTRIP

	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripCheckBox : ToolStripControlHost
	{
		/// <summary>
		/// While true, changes to the check box are not forwarded to CheckedChanged subscribers.
		/// Setting it around a programmatic change of Checked keeps that change from looking like a
		/// user edit.
		/// </summary>
		public bool BlockingChange = false;

		public ToolStripCheckBox()
			: base(new CheckBox())
		{
		}

		public CheckBox CheckBoxControl
		{
			get
			{
				// Returns null if the hosted control is not a CheckBox; the Checked and CheckTag
				// accessors then throw.
				return Control as CheckBox;
			}
		}

		public bool Checked
		{
			get
			{
				return this.CheckBoxControl.Checked;
			}
			set
			{
				this.CheckBoxControl.Checked = value;
			}
		}

		/// <summary>
		/// Stored in the hosted check box's Tag, not in the ToolStripItem's own Tag.
		/// </summary>
		public object CheckTag
		{
			get
			{
				return this.CheckBoxControl.Tag;
			}
			set
			{
				this.CheckBoxControl.Tag = value;
			}
		}

		public event EventHandler CheckedChanged;

		public void OnCheckedChanged(object sender, EventArgs e)
		{
			if (BlockingChange) return;
			// Raise the CheckedChanged event.
			if (CheckedChanged != null)
			{
				// The sender is replaced with this item, while the original event arguments are
				// passed through.
				CheckedChanged(this, e);
			}
		}

		protected override void OnSubscribeControlEvents(Control control)
		{
			// Call the base functionality.
			base.OnSubscribeControlEvents(control);

			// Add the event.
			(control as CheckBox).CheckedChanged += new EventHandler(OnCheckedChanged);
		}

		protected override void OnUnsubscribeControlEvents(Control control)
		{
			// Call the base functionality.
			base.OnUnsubscribeControlEvents(control);

			// Remove the event.
			(control as CheckBox).CheckedChanged -= new EventHandler(OnCheckedChanged);
		}
	}
}
