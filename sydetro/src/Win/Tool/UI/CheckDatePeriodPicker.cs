/*
 * Places two check-and-date pickers side by side with a "~" label between them, and re-raises each
 * picker's CheckedChanged and ValueChanged as this control's numbered events. CheckSize runs on
 * load and whenever either picker resizes, so picker1, the label and picker2 stay packed left to
 * right.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    public partial class CheckDatePeriodPicker : PanelD
    {
        public CheckDatePeriodPicker()
        {
            InitializeComponent();
        }

        private void CheckDatePeriodPicker_Load(object sender, EventArgs e)
        {
            CheckSize();
        }

        private void checkDateTimePicker1_Resize(object sender, EventArgs e)
        {
            CheckSize();
        }

        private void checkDateTimePicker2_Resize(object sender, EventArgs e)
        {
            CheckSize();
        }

        /// <summary>
        /// The label is placed first because picker2's position depends on its Right; e.g. picker1
        /// Right 228 puts the label at 230, a 16-wide label ends at 246, picker2 starts at 248.
        /// </summary>
        public void CheckSize()
        {
            lblP.Left = checkDateTimePicker1.Right + 2;
            checkDateTimePicker2.Left = lblP.Right + 2;
            this.Width = checkDateTimePicker2.Right;
        }

        public void Cancel()
        {
            checkDateTimePicker1.Cancel();
            checkDateTimePicker2.Cancel();
        }

        private void checkDateTimePicker1_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckedChanged1();
        }

        private void checkDateTimePicker2_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckedChanged2();
        }

        private void checkDateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged1();
        }

        private void checkDateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged2();
        }
    }
}
