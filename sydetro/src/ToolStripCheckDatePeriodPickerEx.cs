/*
 * Hosts a CheckDatePeriodPicker control on a ToolStrip or StatusStrip. The constructor creates the
 * hosted control and subscribes to its four change events. Each handler calls a matching On method
 * that raises a same-named event with this host as sender, so toolbar code can listen without
 * reaching the inner control. Every property and Cancel forward straight to the hosted control, so
 * the host keeps no values of its own beyond event subscriptions.
 */
using sydetro.Type;
using sydetro.Win.Tool.UI;
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
namespace sydetro
{
    /// <summary>
    /// This attribute lets the designer offer the item on ToolStrip and StatusStrip surfaces.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripCheckDatePeriodPickerEx : ToolStripControlHost
    {
        /// <summary>
        /// The control passed to the base constructor becomes Control, which
        /// CheckDatePeriodPickerControl casts back to reach the picker's events and properties.
        /// </summary>
        public ToolStripCheckDatePeriodPickerEx() : base(new CheckDatePeriodPicker())
        {
            CheckDatePeriodPickerControl.CheckedChanged1 += new EventHandler(CheckDatePeriodPickerControl_CheckedChanged1);
            CheckDatePeriodPickerControl.CheckedChanged2 += new EventHandler(CheckDatePeriodPickerControl_CheckedChanged2);
            CheckDatePeriodPickerControl.ValueChanged1 += new EventHandler(CheckDatePeriodPickerControl_ValueChanged1);
            CheckDatePeriodPickerControl.ValueChanged2 += new EventHandler(CheckDatePeriodPickerControl_ValueChanged2);
        }

        /// <summary>
        /// The inner sender and arguments are dropped, so subscribers of this host receive the host
        /// and a fresh EventArgs.
        /// </summary>
        private void CheckDatePeriodPickerControl_ValueChanged2(object sender, EventArgs e)
        {
            OnValueChanged2();
        }

        private void CheckDatePeriodPickerControl_ValueChanged1(object sender, EventArgs e)
        {
            OnValueChanged1();
        }

        private void CheckDatePeriodPickerControl_CheckedChanged1(object sender, EventArgs e)
        {
            OnCheckedChanged1();
        }
        private void CheckDatePeriodPickerControl_CheckedChanged2(object sender, EventArgs e)
        {
            OnCheckedChanged2();
        }
        /// <summary>
        /// This delegates entirely to the hosted control's Cancel.
        /// </summary>
        public void Cancel()
        {
            CheckDatePeriodPickerControl.Cancel();
        }
        /// <summary>
        /// Checked1 and Checked2 read and write the hosted control directly, so the value lives in
        /// that control and not in this host.
        /// </summary>
        public bool Checked1
        {
            get
            {
                return CheckDatePeriodPickerControl.Checked1;
            }
            set
            {
                CheckDatePeriodPickerControl.Checked1 = value;
            }
        }
        public string ChkText1
        {
            get
            {
                return CheckDatePeriodPickerControl.ChkText1;
            }
            set
            {
                CheckDatePeriodPickerControl.ChkText1 = value;
            }
        }
        public bool Checked2
        {
            get
            {
                return CheckDatePeriodPickerControl.Checked2;
            }
            set
            {
                CheckDatePeriodPickerControl.Checked2 = value;
            }
        }
        public string ChkText2
        {
            get
            {
                return CheckDatePeriodPickerControl.ChkText2;
            }
            set
            {
                CheckDatePeriodPickerControl.ChkText2 = value;
            }
        }
        /// <summary>
        /// DateValue1 and DateValue2 pass through unchanged, and no order between the two dates is
        /// enforced here.
        /// </summary>
        public DateTime DateValue1
        {
            get
            {
                return CheckDatePeriodPickerControl.DateValue1;
            }
            set
            {
                CheckDatePeriodPickerControl.DateValue1 = value;
            }
        }
        public DateTime DateValue2
        {
            get
            {
                return CheckDatePeriodPickerControl.DateValue2;
            }
            set
            {
                CheckDatePeriodPickerControl.DateValue2 = value;
            }
        }
        public DateTimePickerType PicketType1
        {
            get { return CheckDatePeriodPickerControl.PicketType1; }
            set { CheckDatePeriodPickerControl.PicketType1 = value; }
        }
        public DateTimePickerType PicketType2
        {
            get { return CheckDatePeriodPickerControl.PicketType2; }
            set { CheckDatePeriodPickerControl.PicketType2 = value; }
        }
        public CheckDatePeriodPicker CheckDatePeriodPickerControl
        {
            get
            {
                // The as cast yields null rather than throwing if Control is not a
                // CheckDatePeriodPicker. The constructor here supplies one.
                return Control as CheckDatePeriodPicker;
            }
        }

        public event EventHandler CheckedChanged1;
        /// <summary>
        /// This method is public, so callers can raise CheckedChanged1 directly. The null check
        /// makes it do nothing when no handler is attached.
        /// </summary>
        public void OnCheckedChanged1()
        {
            if (CheckedChanged1 != null) { CheckedChanged1(this, new EventArgs()); }
        }
        public event EventHandler CheckedChanged2;
        public void OnCheckedChanged2()
        {
            if (CheckedChanged2 != null) { CheckedChanged2(this, new EventArgs()); }
        }
        public event EventHandler ValueChanged1;
        public void OnValueChanged1()
        {
            if (ValueChanged1 != null) { ValueChanged1(this, new EventArgs()); }
        }
        public event EventHandler ValueChanged2;
        public void OnValueChanged2()
        {
            if (ValueChanged2 != null) { ValueChanged2(this, new EventArgs()); }
        }
    }
}
