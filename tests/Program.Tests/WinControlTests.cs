using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;
using Xunit;

namespace Program.Tests
{
    public class WinControlTests
    {
        public class Row
        {
            public string Name;
            public string Value;
        }

        // As a debug list with a converter shows it: refreshing the same data keeps one row per key.
        [Fact]
        public void ConvertedKeyRowIsFoundOnRefresh()
        {
            using (var lList = new ListDebug())
            {
                var lData = new List<Row> { new Row { Name = "a", Value = "1" } };
                System.Func<string, object, string> lConv = (n, v) => "<" + v + ">";
                lList.DataUpDate(lData, "Name", true, null, lConv);
                lList.DataUpDate(lData, "Name", true, null, lConv);
                Assert.Equal(1, lList.ItemCounts);
            }
        }

        // A row missing from one refresh and back in the next is no longer drawn as missing.
        [Fact]
        public void ReturningRowLosesMissingColors()
        {
            using (var lList = new ListDebug())
            {
                var lA = new Row { Name = "a", Value = "1" };
                var lB = new Row { Name = "b", Value = "2" };
                lList.DataUpDate(new List<Row> { lA, lB }, "Name");
                lList.DataUpDate(new List<Row> { lA }, "Name");
                lList.DataUpDate(new List<Row> { lA, lB }, "Name");
                var lRow = lList.listView1.Items[1];
                Assert.NotEqual(Color.White.ToArgb(), lRow.SubItems[2].ForeColor.ToArgb());
                Assert.NotEqual(Color.Gray.ToArgb(), lRow.SubItems[1].BackColor.ToArgb());
            }
        }

        // A step bar with a progressed line image but no background line paints without error.
        [Fact]
        public void StepBarWithoutBackgroundLinePaints()
        {
            using (var lStep = new StepControl())
            using (var lIcon = new Bitmap(20, 20))
            using (var lLine = new Bitmap(10, 4))
            using (var lOut = new Bitmap(300, 60))
            {
                lStep.Size = new Size(300, 60);
                lStep.AddStep(lIcon);
                lStep.AddStep(lIcon);
                lStep.AddStep(lIcon);
                lStep.StepLineOn = lLine;
                lStep.Step = 2;
                lStep.DrawToBitmap(lOut, new Rectangle(0, 0, 300, 60));
            }
        }

        // Fix mode turned on through the one-argument call still paints the image.
        [Fact]
        public void FixModePaints()
        {
            using (var lViewer = new imageViewer())
            using (var lImg = new Bitmap(40, 30))
            using (var lOut = new Bitmap(100, 100))
            {
                lViewer.Size = new Size(100, 100);
                lViewer.LoadImage(lImg);
                lViewer.SetFixMode(true);
                lViewer.DrawToBitmap(lOut, new Rectangle(0, 0, 100, 100));
            }
        }

        // As DoFullWindow opens it: the full-screen window follows the main viewer to the next file.
        [Fact]
        public void FullWindowFollowsNextFile()
        {
            var lFile1 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".png");
            var lFile2 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".png");
            using (var lImg = new Bitmap(8, 8)) lImg.Save(lFile1);
            using (var lImg = new Bitmap(9, 9)) lImg.Save(lFile2);
            using (var lForm = new Form())
            using (var lFull = new sydetro.Win.Forms.ImageViewerFullFrm())
            {
                var lViewer = new imageViewer();
                lViewer.LoadImgThread = false;
                lForm.Controls.Add(lViewer);
                lForm.Show();
                lViewer.LoadImage(lFile1);
                lFull.imgCtl.LoadImage(lViewer.imageControlSource, true);
                lViewer.LastFullWin = lFull;
                lFull.Show();
                lViewer.LoadImage(lFile2);
                Assert.False(lFull.PreventDraw);
                Assert.Equal(9, lFull.imgCtl.ImageSource.Width);
            }
            System.IO.File.Delete(lFile1);
            System.IO.File.Delete(lFile2);
        }

        // Converting a point forth and back on a scrolled view gives the same percentage.
        [Fact]
        public void ScrolledPointConvertsBack()
        {
            using (var lForm = new Form())
            {
                var lCtl = new imageControl();
                lCtl.Size = new Size(100, 100);
                lForm.Controls.Add(lCtl);
                lForm.Show();
                lCtl.PanelSize(800, 600, true);
                lCtl.AutoScrollPosition = new Point(50, 40);
                var lPoint = lCtl.PointF(25, 50);
                var lBack = lCtl.PointFRetrun(lPoint);
                Assert.Equal(25f, lBack.X, 3);
                Assert.Equal(50f, lBack.Y, 3);
            }
        }
    }
}
