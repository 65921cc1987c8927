using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Forms;
using sydetro.Win.Tool.UI;
using Xunit;

namespace Program.Tests
{
    public class SydetroFormsTests
    {
        // OK on the input dialog with a failed check: the error box is shown and the result stays
        // None, so a modal dialog stays open with the input.
        [Fact]
        public void FailedValidationKeepsInputDialogOpen()
        {
            // No rows and not shown: under Mono, TextBoxEx and the form's Load fail on Win32-only calls.
            using (var lForm = new FrmInputListEx("Setting", "Press OK", null, new TextBoxExSimple[0], null))
            using (var lTimer = new Timer { Interval = 100 })
            {
                // Closes the error box the failed check shows.
                lTimer.Tick += (s, e) =>
                {
                    foreach (Form lOpen in Application.OpenForms)
                        if (lOpen != lForm) { lOpen.Close(); return; }
                };
                lForm.ValidateData += (s, e) => { e.isValid = false; e.ErrorMessage = "Root Dir is wrong"; };
                lTimer.Start();
                // As a user's press does: Button.OnClick sets the button's OK result, then runs btnOK_Click.
                var lOk = lForm.Controls.Find("btnOK", true)[0];
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(lOk, new object[] { System.EventArgs.Empty });
                Assert.Equal(DialogResult.None, lForm.DialogResult);
            }
        }

        // An enum list filtered down to no member still builds the dialog.
        [Fact]
        public void EnumSelectWithNoMatchingMemberBuilds()
        {
            using (var lForm = new FrmSelect("Day", "Select", System.DayOfWeek.Monday, -1, new[] { 99 }))
                Assert.Equal(-1, lForm.SelectedIndex);
            using (var lForm = new FrmSelect("Day", "Select", System.DayOfWeek.Monday, -1, new[] { 99 }, null, true))
                Assert.Equal(-1, lForm.SelectedIndex);
        }

        // As ShowFullWindow hosts a control: a form given as the target is hosted, not refused.
        [Fact]
        public void FullWindowHostsAForm()
        {
            using (var lTarget = new Form())
            using (var lWindow = new FrmMaxWindow("Full", lTarget, FormWindowState.Normal))
                Assert.Same(lWindow, lTarget.Parent);
            using (var lTarget = new Form())
            using (var lWindow = new FrmMaxWindow("Full", new Control[] { lTarget }, FormWindowState.Normal))
                Assert.Same(lWindow, lTarget.Parent);
        }

        class HoverButton : ButtonEx
        {
            public void Hover(bool aIn)
            {
                if (aIn) OnMouseEnter(System.EventArgs.Empty); else OnMouseLeave(System.EventArgs.Empty);
            }
        }

        // Hover once, move away, set a new over image: the next hover shows the new image.
        [Fact]
        public void NewOverImageIsShownOnNextHover()
        {
            using (var lRed = new Bitmap(8, 8))
            using (var lBlue = new Bitmap(8, 8))
            using (var lButton = new HoverButton())
            {
                using (var g = Graphics.FromImage(lRed)) g.Clear(Color.Red);
                using (var g = Graphics.FromImage(lBlue)) g.Clear(Color.Blue);
                lButton.ButtonImage = lRed;
                lButton.ButtonOverImage = lRed;
                lButton.Hover(true);
                lButton.Hover(false);
                lButton.ButtonOverImage = lBlue;
                lButton.Hover(true);
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)lButton.Image).GetPixel(16, 16).ToArgb());
            }
        }
    }
}
