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

        // A dialog made with no second bar: a detail step shows 0% instead of dividing by zero.
        [Fact]
        public void DetailStepWithoutSecondBarShowsZero()
        {
            using (var lDialog = new FrmProgressDialog(false, "Loading.....", 3, 0, 0, false, null, null, 1000))
            {
                lDialog.SetDetailPercent(0, "table");
                Application.DoEvents();
                Assert.Equal("0%", Text(lDialog, "lblinfo2"));
            }
        }
    }

    public class FtpUploadTests
    {
        // As Net.PutFtpFile does when given a progress function and no data: each block reports to it.
        [Fact]
        public void ProgressFunctionWithoutDataIsCalled()
        {
            var lDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(lDir);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(lDir, "a.bin"), new byte[100]);
            var lInfo = new sydetro.Type.FtpUploadInfo("ftp.example", 21, "", "u", "p", "", "a.bin", lDir, "a.bin", true);
            long lReported = 0;
            sydetro.Type.FileProgress lFnc = (a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w) => lReported = p;
            using (var lForm = new FrmFtpUpload("Upload", "", new[] { lInfo }, false, false, sydetro.Type.FrmShowDialogFlag.NoDialog, true, lFnc))
                lForm.DoProgress(new sydetro.Type.FtpState { TAG = lInfo }, 100, 50, 2, 1);
            Assert.Equal(50, lReported);
        }
    }

    public class ShortcutTests
    {
        // Desktop holds the program "App.exe" and the "App.exe.lnk" that Update made for it: Remove deletes the link only.
        [Fact]
        public void RemoveDeletesTheLinkNotTheProgram()
        {
            var lDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(lDir);
            var lBase = new System.IO.DirectoryInfo(lDir).FullName + @"\";
            System.IO.File.WriteAllText(lBase + "App.exe", "exe");
            System.IO.File.WriteAllText(lBase + "App.exe.lnk", "lnk");
            new sydetro.Win.Functions.ShortCut().Remove(lDir, "App.exe");
            Assert.True(System.IO.File.Exists(lBase + "App.exe"));
            Assert.False(System.IO.File.Exists(lBase + "App.exe.lnk"));
            System.IO.File.Delete(lBase + "App.exe");
            System.IO.Directory.Delete(lDir);
        }
    }

    public class BlinkTests
    {
        // A button blinked once: every colour change happens on the thread that owns the button.
        [Fact]
        public void BlinkChangesColoursOnTheUiThread()
        {
            using (var lForm = new Form())
            {
                var lButton = new Button();
                lForm.Controls.Add(lButton);
                lForm.Show();
                int lUi = System.Threading.Thread.CurrentThread.ManagedThreadId;
                var lThreads = new System.Collections.Concurrent.ConcurrentBag<int>();
                lButton.BackColorChanged += (s, e) => lThreads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                new sydetro.Win.FormsMain().BlinkControl(lButton, 20, 1);
                for (int i = 0; i < 300 && lThreads.Count < 2; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal(2, lThreads.Count);
                Assert.All(lThreads, t => Assert.Equal(lUi, t));
            }
        }
    }
}
