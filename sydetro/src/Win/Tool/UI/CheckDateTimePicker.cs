/*
 * Pairs a check box with a DateTimePicker that is enabled only while the box is checked, exposing
 * both through properties and its own CheckedChanged and ValueChanged events. BlockingCheckChanged
 * lets Cancel uncheck without raising CheckedChanged, and ValueChangeBlock lets SetDateValue set
 * the date silently. RefreshType maps PicketType to the picker's display format.
 */
using System;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Tool.UI
{
    public partial class CheckDateTimePicker : PanelD
    {
        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("Checked"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public bool Checked { get { return chk.Checked; } set { chk.Checked = value; } }

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("CheckBox Text"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public string ChkText
        {
            get { return chk.Text; }
            // Runs the layout step directly so the picker and width are re-placed after the new
            // text is assigned.
            set { chk.Text = value; chk_TextChanged(null, null); }
        }

        private DateTimePickerType m_PicketType = DateTimePickerType.DateTimeYMDHM;

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("CheckBox Text"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public DateTimePickerType PicketType
        {
            get { return m_PicketType; }
            set {m_PicketType = value; RefreshType(); }
        }

        [System.ComponentModel.Localizable(true), System.ComponentModel.Description("CheckBox Text"), System.ComponentModel.Category("IASM"), System.ComponentModel.Browsable(true)]
        public DateTime DateValue { get { return dtp.Value; } set { dtp.Value = value; } }

        public event EventHandler CheckedChanged;
        public void OnCheckedChanged()
        {
            if (CheckedChanged != null)
                CheckedChanged(this, new EventArgs());
        }

        public event EventHandler ValueChanged;
        public void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// True only inside Cancel; while set, chk_CheckedChanged returns at once.
        /// </summary>
        bool BlockingCheckChanged = false;

		public CheckDateTimePicker()
        {
            InitializeComponent();
            RefreshType();
        }

        public void Cancel()
        {
            BlockingCheckChanged = true;
            // No CheckedChanged is raised here, so dtp.Enabled is synced by hand on the next line.
            chk.Checked = false;
            dtp.Enabled = chk.Checked;
            BlockingCheckChanged = false;
        }

        private void CheckDateTimePicker_Load(object sender, EventArgs e)
        {
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (BlockingCheckChanged) return;
            dtp.Enabled = chk.Checked;
            OnCheckedChanged();
        }

        private void chk_TextChanged(object sender, EventArgs e)
        {
            // Puts the picker 1 pixel right of the box and ends the control 2 pixels past it; e.g.
            // box Right 78 gives dtp.Left 79, and a 141-wide picker gives width 222.
            dtp.Left = chk.Right + 1;
            this.Width = dtp.Right + 2;
        }

        public void RefreshType()
        {
            if (PicketType == DateTimePickerType.DateTimeYMDHM)
            {
                dtp.CustomFormat = "yyyy-MM-dd HH:mm";
            }
            else if (PicketType == DateTimePickerType.DateTimeYMDH)
            {
                dtp.CustomFormat = "yyyy-MM-dd HH";
            }
            else if (PicketType == DateTimePickerType.DateTimeYMD)
            {
                // An empty iasm.Language picks Korean unit labels for the date-only and year-month
                // formats; any other value gives dash-separated digits. A type not listed leaves
                // the current format as it is.
                if (iasm.Language == "")
                {
                    dtp.CustomFormat = "yyyy년 MM월 dd일";
                }
                else
                {
                    dtp.CustomFormat = "yyyy-MM-dd";
                }
            }
            else if (PicketType == DateTimePickerType.DateTimeYM)
            {
                if (iasm.Language == "")
                {
                    dtp.CustomFormat = "yyyy년 MM월";
                }
                else
                {
                    dtp.CustomFormat = "yyyy-MM";
                }
            }
        }

        bool ValueChangeBlock = false;

        public void SetDateValue(DateTime dt, bool PreventEvent = false)
        {
            // The flag is set only when PreventEvent is true, so a default call still raises
            // ValueChanged if the box is checked.
            if (PreventEvent) ValueChangeBlock = true;
            dtp.Value = dt;
            if (PreventEvent) ValueChangeBlock = false;
        }

        private void dtp_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChangeBlock) return;
            // Date changes made while the box is unchecked are not reported.
            if (chk.Checked == false) return;
            OnValueChanged();
        }
    }
}
