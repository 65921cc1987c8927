/*
 * Hosts a CheckDateTimePicker as a ToolStrip or StatusStrip item and exposes its Checked, ChkText
 * and DateValue. The item forwards the control's CheckedChanged and ValueChanged as its own
 * events. The handlers are attached once in the constructor rather than through the subscribe
 * overrides, so they stay attached for the item's lifetime.
 */
using System;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using sydetro.Win.Tool.UI;
using sydetro;

namespace sydetro
{
	// CLASS TO PUT A CheckDateTimePicker CONTROL INTO A TOOLSTRIP
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripCheckDateTimePickerEx : ToolStripControlHost
	{
		public ToolStripCheckDateTimePickerEx()
			: base(new sydetro.Win.Tool.UI.CheckDateTimePicker())
		{
			// Subscribes straight to the inner control so that changes are raised from this item,
			// with this item as the sender.
			CheckDateTimePickerControl.CheckedChanged += new EventHandler(CheckDateTimePickerControl_CheckedChanged);
			CheckDateTimePickerControl.ValueChanged += new EventHandler(CheckDateTimePickerControl_ValueChanged);
		}

		private void CheckDateTimePickerControl_CheckedChanged(object sender, EventArgs e)
		{
			// The inner control's sender and arguments are dropped; the item's events always
			// receive new EventArgs.
			OnCheckedChanged();
		}
		private void CheckDateTimePickerControl_ValueChanged(object sender, EventArgs e)
		{
			OnValueChanged();
		}

		public bool Checked
		{
			get
			{
				return this.CheckDateTimePickerControl.Checked;
			}
			set
			{
				this.CheckDateTimePickerControl.Checked = value;
			}
		}
		public string ChkText
		{
			get
			{
				return this.CheckDateTimePickerControl.ChkText;
			}
			set
			{
				this.CheckDateTimePickerControl.ChkText = value;
			}
		}
		public DateTime DateValue
		{
			get
			{
				return this.CheckDateTimePickerControl.DateValue;
			}
			set
			{
				this.CheckDateTimePickerControl.DateValue = value;
			}
		}
		public sydetro.Win.Tool.UI.CheckDateTimePicker CheckDateTimePickerControl
		{
			get
			{
				// Returns null if the hosted control is not a CheckDateTimePicker, so every
				// property above depends on this cast.
				return Control as sydetro.Win.Tool.UI.CheckDateTimePicker;
			}
		}

		public event EventHandler CheckedChanged;

		/// <summary>
		/// Public, so callers can also raise CheckedChanged without changing the control.
		/// </summary>
		public void OnCheckedChanged()
		{
			// Raise the CheckedChanged event.
			if (CheckedChanged != null)
			{
				CheckedChanged(this, new EventArgs());
			}
		}

		public event EventHandler ValueChanged;

		public void OnValueChanged()
		{
			// Raise the ValueChanged event.
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}
	}
}
