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
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 100), new Padding(0), 1f, Point.Empty);
            var lCursor = new GraphLineCursor();
            lCursor.RefreshGraphExDraw(lDraw, CursorTypes.Hori, 0f, 100f);
            lCursor.CursorinfoReset();
            for (int i = 0; i < 5; i++)
                lCursor.CursorDatas.Add(new CursorXY { CursorPos = new PointF(lDraw.TransXDataToPoint(i * 25f, 0f, 100f), 50), ValueX = i * 25f });
            lCursor.SetCursorData(new CursorXY { ValueX = 100f });
            lCursor.CursorinfoReset();
            for (int i = 0; i < 2; i++)
                lCursor.CursorDatas.Add(new CursorXY { CursorPos = new PointF(lDraw.TransXDataToPoint(i * 25f, 0f, 100f), 50), ValueX = i * 25f });
            using (var lBmp = new Bitmap(200, 100))
            using (var lGr = Graphics.FromImage(lBmp))
                Assert.Null(Record.Exception(() => lCursor.DrawingCursor(lGr)));
        }
    }
}
