/*
 * Dialog that lets the user pick a time range, either a preset span ending now or a user-set start
 * and end. At load, a combo-style list of presets is filled and the last choice is restored from
 * the registry. Each change of choice enables or locks the two date pickers, stores the choice and
 * recomputes both picker values. The picker values are copied into the public StartDateTime and
 * EndDateTime fields, which the caller reads after Save closes the dialog with DialogResult.OK.
 */
using sydetro;
using sydetro.Win.Tool.UI;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    public partial class FrmBDEditorSelectedDate : Form
    {
        /// <summary>
        /// The numbers are what the list stores and what the registry keeps, so they are not in
        /// display order (Hours1 is 9); changing a number changes the meaning of any stored choice.
        /// </summary>
        public enum SerachDateTimes
        {
            User = 1,
            Hours1 = 9,
            Hours3 = 2,
            Hours6 = 3,
            Hours12 = 4,
            Day = 5,
            Week = 6,
            Month = 7,
            Year = 8
        }
        public SerachDateTimes SerachDateTime = SerachDateTimes.Hours1;
        /// <summary>
        /// Set when the form is created and overwritten only through dtStart_ValueChanged, so it
        /// stays at creation time until a picker value is copied in.
        /// </summary>
        public DateTime StartDateTime = DateTime.Now;
        public DateTime EndDateTime = DateTime.Now;
        public bool LoadComplete = false;
        /// <summary>
        /// The constructor appends Key, so each Key gets its own registry section and remembers its
        /// own last choice.
        /// </summary>
        string ProgramAppIDS = "BDEditor";
        bool DateChanged = false;
        public FrmBDEditorSelectedDate(string Key)
        {
            InitializeComponent();
            this.Text = iasm.Module.GetAppResource("", "범위 선택");
            btnSave.Text = iasm.Module.GetAppResource("", "검색");
            btnClose.Text = iasm.Module.GetAppResource("", "닫기");
            txtexSearchDateTimeType.HeaderText = iasm.Module.GetAppResource("", "종류");
            ProgramAppIDS += Key;
            this.Load += new EventHandler(FrmSelectedDate_Load);
        }

        void FrmSelectedDate_Load(object sender, EventArgs e)
        {
            // The TextChange handler is attached before the stored choice is written into Text, so
            // a restored choice can go through the same path as a user selection.
            this.txtexSearchDateTimeType.TextInputMode = InputMode.ComboSelect;
            this.txtexSearchDateTimeType.ListData = new List<NameValue>
                                 {new NameValue(iasm.Module.GetAppResource("", "사용자 지정"), SerachDateTimes.User.ToInteger()),
                                new NameValue(iasm.Module.GetAppResource("", "1시간전"), SerachDateTimes.Hours1.ToInteger()),
                                new NameValue(iasm.Module.GetAppResource("", "3시간전"), SerachDateTimes.Hours3.ToInteger()),
                                 new NameValue(iasm.Module.GetAppResource("", "6시간전"), SerachDateTimes.Hours6.ToInteger()),
                                 new NameValue(iasm.Module.GetAppResource("", "12시간전"), SerachDateTimes.Hours12.ToInteger()),
                                new NameValue(iasm.Module.GetAppResource("", "하루"),SerachDateTimes.Day.ToInteger()),
                                new NameValue(iasm.Module.GetAppResource("", "일주일"),SerachDateTimes.Week.ToInteger()),
                                new NameValue(iasm.Module.GetAppResource("", "한달"),SerachDateTimes.Month.ToInteger()),
                                 };
            this.txtexSearchDateTimeType.TextChange += new EventHandler(txtexSearchDateTimeType_TextChange);
            // Only a positive stored number is applied; otherwise the default Hours1 stays in the
            // field.
            if (iasm.Registry.GetValue(ProgramAppIDS, "LastSelecteDateType", "").ToInteger() > 0)
            {
                SerachDateTime = (SerachDateTimes)iasm.Registry.GetValue(ProgramAppIDS, "LastSelecteDateType", "").ToInteger();
                txtexSearchDateTimeType.Text = ((int)SerachDateTime).ToString();
            }
            LoadComplete = true;
        }

        void txtexSearchDateTimeType_TextChange(object sender, EventArgs e)
        {
            if (DateChanged) return;
            // The list value is cast straight to the enum; for example, text "2" gives Hours3.
            SerachDateTime = (SerachDateTimes)txtexSearchDateTimeType.Text.ToInteger();
            if (SerachDateTime == SerachDateTimes.User)
            {
                dtStart.Enabled = dtEnd.Enabled = true;
            }
            else
            {
                dtStart.Enabled = false;
                dtEnd.Enabled = false;
            }
            // Saved on every change, so the next dialog opened with the same Key starts on this
            // choice.
            iasm.Registry.SetValue(ProgramAppIDS, "LastSelecteDateType", ((int)SerachDateTime).ToString());
            CoreDateTimeRefresh();
        }
        /// <summary>
        /// Recomputes both pickers from the current choice; User leaves them as the user set them.
        /// </summary>
        private void CoreDateTimeRefresh()
        {
            switch (SerachDateTime)
            {
                case SerachDateTimes.User:
                    break;
                case SerachDateTimes.Hours1:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    // Example: at 14:00 Hours3 sets end 14:00 and start 11:00; for Month,
                    // AddMonths(-1) on March 31 gives the last day of February.
                    dtStart.Text = DateTime.Now.AddHours(-1).ToStringDB();
                    break;
                case SerachDateTimes.Hours3:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    dtStart.Text = DateTime.Now.AddHours(-3).ToStringDB();
                    break;
                case SerachDateTimes.Hours6:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    dtStart.Text = DateTime.Now.AddHours(-6).ToStringDB();
                    break;
                case SerachDateTimes.Hours12:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    dtStart.Text = DateTime.Now.AddHours(-12).ToStringDB();
                    break;
                case SerachDateTimes.Day:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    dtStart.Text = DateTime.Now.AddDays(-1).ToStringDB();
                    break;
                case SerachDateTimes.Week:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    dtStart.Text = DateTime.Now.AddDays(-7).ToStringDB();
                    break;
                case SerachDateTimes.Month:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    dtStart.Text = DateTime.Now.AddMonths(-1).ToStringDB();
                    break;
                case SerachDateTimes.Year:
                    dtEnd.Text = DateTime.Now.ToStringDB();
                    dtStart.Text = DateTime.Now.AddYears(-1).ToStringDB();
                    break;
            }
            // Called directly so both fields match the pickers even when setting Text raises no
            // ValueChanged, such as when the value does not change.
            dtStart_ValueChanged(dtStart, null);
            dtStart_ValueChanged(dtEnd, null);
        }
        /// <summary>
        /// Wired to both pickers in the designer; the sender decides which field receives the
        /// value.
        /// </summary>
        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker a = (DateTimePicker)sender;
            if (a == dtStart)
                StartDateTime = a.Value;
            else
                EndDateTime = a.Value;
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close leaves whatever DialogResult is set; the designer gives this button Cancel.
            this.Close();
        }

    }
}
