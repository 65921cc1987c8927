using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.Graph;
using sydetro.Win.Tool.UI;
using Xunit;

namespace Program.Tests
{
    public class SkinCalendarTests
    {
        // A graph refills its cursor points after CursorinfoReset; the repaint must not index the old, longer list.
        [Fact]
        public void CursorRepaintAfterShorterRefillDoesNotThrow()
        {
            // A 200 by 100 area with no padding.
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 100), new Padding(0), 1f, Point.Empty);
            var lCursor = new GraphLineCursor();
            // The first fill has five points, at 0, 25, 50, 75 and 100.
            lCursor.RefreshGraphExDraw(lDraw, CursorTypes.Hori, 0f, 100f);
            lCursor.CursorinfoReset();
            for (int i = 0; i < 5; i++)
                lCursor.CursorDatas.Add(new CursorXY { CursorPos = new PointF(lDraw.TransXDataToPoint(i * 25f, 0f, 100f), 50), ValueX = i * 25f });
            // SetCursorData runs against the five-point list before it is cleared.
            lCursor.SetCursorData(new CursorXY { ValueX = 100f });
            // The refill has only two points, at 0 and 25, so drawing must not reach indexes 2 to
            // 4.
            lCursor.CursorinfoReset();
            for (int i = 0; i < 2; i++)
                lCursor.CursorDatas.Add(new CursorXY { CursorPos = new PointF(lDraw.TransXDataToPoint(i * 25f, 0f, 100f), 50), ValueX = i * 25f });
            // Record.Exception catches any throw from the repaint, so Assert.Null reports it as a
            // failure.
            using (var lBmp = new Bitmap(200, 100))
            using (var lGr = Graphics.FromImage(lBmp))
                Assert.Null(Record.Exception(() => lCursor.DrawingCursor(lGr)));
        }

        // As DataListViewer pages months: after a six-row month, a five-row month shows only its own cells.
        [Fact]
        public void ShorterMonthHidesSurplusDayCells()
        {
            using (var lForm = new Form())
            {
                var lCal = new Calendar { Dock = DockStyle.Fill };
                lForm.Controls.Add(lCal);
                lForm.Show();
                // March first, then February. The second month needs fewer grid days, so cells
                // left over from March must be hidden.
                lCal.Month = new DateTime(2024, 3, 1);
                lCal.Month = new DateTime(2024, 2, 1);
                int lShown = lCal.Controls.OfType<CalendarDay>().Count(d => d.Visible);
                // Both ends of the span are shown, hence the +1. For example, 28 Jan to 2 Mar 2024
                // is 34 days apart, which gives 35 cells.
                Assert.Equal((lCal.CalendarEnd - lCal.CalendarStart).Days + 1, lShown);
            }
        }

        // An item that starts after the last shown day is not placed on the grid.
        [Fact]
        public void ItemAfterGridIsNotPlaced()
        {
            using (var lForm = new Form())
            {
                var lCal = new Calendar { Dock = DockStyle.Fill };
                lForm.Controls.Add(lCal);
                lForm.Show();
                lCal.Month = new DateTime(2024, 2, 1);
                // Ten days past CalendarEnd lies outside the grid wherever the grid ends.
                DateTime lLater = lCal.CalendarEnd.AddDays(10);
                lCal.AddData(lLater, lLater, "k1", "Later", "", null, true, null, false, false);
                // A placed item shows as a Button inside a day cell's PanWork, so no cell may hold
                // one.
                Assert.Equal(0, lCal.Controls.OfType<CalendarDay>().Sum(d => d.PanWork.Controls.OfType<Button>().Count()));
            }
        }
    }
}
