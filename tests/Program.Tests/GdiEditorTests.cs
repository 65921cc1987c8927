using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using Xunit;

namespace Program.Tests
{
    public class GdiEditorTests
    {
        /// <summary>
        /// Counts pixels with red below 128 in aArea, that is, anything the control paints dark.
        /// </summary>
        static int Inked(Control aControl, Rectangle aArea)
        {
            using (var lBmp = new Bitmap(aControl.Width, aControl.Height))
            {
                // The bitmap is cleared to white so the background does not count as ink.
                using (var g = Graphics.FromImage(lBmp)) g.Clear(Color.White);
                aControl.DrawToBitmap(lBmp, new Rectangle(0, 0, lBmp.Width, lBmp.Height));
                int n = 0;
                for (int x = aArea.Left; x < aArea.Right; x++)
                    for (int y = aArea.Top; y < aArea.Bottom; y++)
                        if (lBmp.GetPixel(x, y).R < 128) n++;
                return n;
            }
        }

        // A header label with text and no image still shows its text.
        [Fact]
        public void HeaderTextShowsWithoutImage()
        {
            // No image is set, so any dark pixel proves the text was drawn.
            using (var lLabel = new LabelHeader { Size = new Size(200, 40), DrawingText = "WWWW", DrawingTextColor = Color.Black })
                Assert.True(Inked(lLabel, new Rectangle(0, 0, 200, 40)) > 0);
        }

        // A bullet label laid out top-to-bottom at its default size shows its text under the bullet.
        [Fact]
        public void BulletTextShowsInTopBottomLayout()
        {
            // Only rows from y = 20 down are counted, which is the area below the bullet.
            using (var lLabel = new LabelEx { Mode = LabelMode.Bullet, BulletLR = false, Text = "WWWW" })
                Assert.True(Inked(lLabel, new Rectangle(0, 20, lLabel.Width, lLabel.Height - 20)) > 0);
        }

        // A row added after scrolling goes right under the last row.
        [Fact]
        public void RowAddedWhileScrolledFollowsLastRow()
        {
            using (var lForm = new Form { Size = new Size(300, 200) })
            {
                var lList = new LabelList { Size = new Size(200, 100) };
                lForm.Controls.Add(lList);
                // The list is shown on a form so its scroll position can actually change.
                lForm.Show();
                PanelE lLast = null;
                for (int i = 0; i < 10; i++) lLast = lList.MakeLabel();
                // After scrolling, the new row must still sit YSpace below the last one.
                lList.AutoScrollPosition = new Point(0, 100);
                var lNew = lList.MakeLabel();
                Assert.Equal(lLast.Bottom + lList.YSpace, lNew.Top);
            }
        }
    }
}
