using System.Windows.Forms;
using sydetro.Win.Forms;
using Xunit;

namespace Program.Tests
{
    public class ProgressDialogTests
    {
        static string Text(Control aForm, string aName)
        {
            return aForm.Controls.Find(aName, true)[0].Text;
        }

        // As the BD editor's project load drives it: each step of the main bar shows its count and text.
        [Fact]
        public void DialogShowsEachStepOfTheWork()
        {
            var lDialog = new FrmProgressDialog(false, "Loading.....", 3, 0, 0, false, null, null, 1000);
            try
            {
                lDialog.SetMainPercent(2, "UI");
                Application.DoEvents();
                Assert.Equal("2/3", Text(lDialog, "lblinfo1"));
                Assert.Equal("UI", Text(lDialog, "lblMain"));
            }
            finally
            {
                lDialog.Dispose();
            }
        }
    }
}
