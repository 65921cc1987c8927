using System;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    /// <summary>
    /// Asks for the new date of a calendar item; isChanged is true when OK was pressed with another
    /// date, NewDateTime then holds it.
    /// </summary>
    public class FrmCalendarChangeDate : Form
    {
        public bool isChanged = false;
        public DateTime NewDateTime;

        private DateTimePicker dtpDate;
        private Button btnOK;
        private Button btnCancel;

        public FrmCalendarChangeDate(DateTime CurDate)
        {
            NewDateTime = CurDate;

            dtpDate = new DateTimePicker();
            dtpDate.Format = DateTimePickerFormat.Custom;
            // The format shows minutes only, but Value keeps the seconds of CurDate, and the
            // comparison on OK uses the full value.
            dtpDate.CustomFormat = "yyyy-MM-dd HH:mm";
            // DateTimePicker throws if CurDate lies outside its MinDate and MaxDate range.
            dtpDate.Value = CurDate;
            dtpDate.SetBounds(12, 12, 200, 23);

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(56, 48, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            // Cancel closes through DialogResult alone, so isChanged stays false and NewDateTime
            // keeps CurDate.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(137, 48, 75, 25);

            this.Controls.Add(dtpDate);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 85);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "날짜 변경";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This must run before NewDateTime is overwritten, since NewDateTime still holds the
            // starting date here.
            isChanged = dtpDate.Value != NewDateTime;
            NewDateTime = dtpDate.Value;
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
