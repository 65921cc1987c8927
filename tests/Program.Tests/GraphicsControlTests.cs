using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using Xunit;

namespace Program.Tests
{
    public class GraphicsControlTests
    {
        // As a caller edits a shape by key: a key that is not drawn must not hand back another shape.
        [Fact]
        public void ModifyingAnUnknownKeyDoesNotReturnAnotherShape()
        {
            using (var lControl = new GraphicsControl())
            {
                lControl.HSAddItemDrawRectangleFill("A", "A", "G", new PointF(0, 0), new PointF(10, 10), Color.Red, Color.Black, 1, 255, false, true, true, false, null, null);
                var lResult = lControl.HSModifyRectangle(DrawTypeStyle.FillType, "B", "B", "G", new PointF(5, 5), new PointF(20, 20),
                    System.Drawing.Drawing2D.HatchStyle.Cross, Color.Blue, Color.Black, Color.White, 255, 1, false, true, true, false, null, null);
                Assert.Null(lResult);
            }
        }

        class WideProbe : GraphicsControl
        {
            public void Measure() { ProcessWideCheck(true); }
        }

        // A width measurement with no debugger attached writes no debug files to the drive root.
        [Fact]
        public void WidthMeasurementWritesNoDebugFiles()
        {
            System.IO.File.Delete(@"c:\WidthGray.png");
            using (var lControl = new WideProbe())
            using (var lImage = new Bitmap(100, 100))
            using (var lTimer = new Timer { Interval = 100 })
            {
                // Closes the result box the measurement shows.
                lTimer.Tick += (s, e) => { foreach (Form lOpen in Application.OpenForms) { lOpen.Close(); return; } };
                lTimer.Start();
                using (var lGr = Graphics.FromImage(lImage))
                {
                    lGr.Clear(Color.White);
                    lGr.FillRectangle(Brushes.Black, 48, 0, 4, 100);
                }
                lControl.HSPitToscreenSize = new System.Drawing.Point(100, 100);
                lControl.HSEndpoint = new PointF(100, 100);
                typeof(GraphicsControl).GetField("ImageSource", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(lControl, lImage);
                lControl.LastPointData = new HSMousePoint(new PointF(50, 50), new PointF(50, 50), new PointF(50, 50), new PointF(100, 100), new PointF(50, 50));
                lControl.Measure();
                Assert.False(System.IO.File.Exists(@"c:\WidthGray.png"));
            }
        }

        // A border-only rectangle is painted as a border, not filled.
        [Fact]
        public void BorderRectangleIsMarkedAsBorder()
        {
            using (var lControl = new GraphicsControl())
            {
                var lItem = lControl.HSAddItemDrawRectangleBorder("R", "R", "G", new PointF(0, 0), new PointF(10, 10), Color.Black, 255, 1, false, true, true, false, null, null);
                Assert.Equal(DrawTypeStyle.BorderType, lItem.typeStyle);
            }
        }
    }

    public class GraphExTests
    {
        // Copying the tags of a graph that has none yet gives an empty list.
        [Fact]
        public void CopyTagListBeforeAnyTagIsEmpty()
        {
            using (var lGraph = new GraphEx())
                Assert.Empty(lGraph.CopyTagList());
        }
    }

    public class SimpleChartTests
    {
        static Series NaNSeries()
        {
            var lSeries = new Series { Title = "gap", PointColor = Color.Red };
            lSeries.Pointdata.Add(new SimplePointData(double.NaN, double.NaN));
            return lSeries;
        }

        // A series that holds only missing samples must not stop the chart from recalculating.
        [Fact]
        public void SeriesWithOnlyNaNPointsDoesNotBreakRefresh()
        {
            using (var lChart = new SimpleChart())
            {
                var lOk = new Series { Title = "ok", PointColor = Color.Blue };
                lOk.Pointdata.Add(new SimplePointData(1, 2));
                lChart.Datas = new List<Series> { lOk, NaNSeries() };
                lChart.RefreshData();
            }
        }

        // After Datas is assigned again, UiCheck still drives the legend boxes.
        [Fact]
        public void LegendFollowsUiCheckAfterDatasReassigned()
        {
            using (var lChart = new SimpleChart())
            {
                var lA = new Series { Title = "a", PointColor = Color.Red };
                var lB = new Series { Title = "b", PointColor = Color.Blue };
                lChart.Datas = new List<Series> { lA, lB };
                lChart.Datas = new List<Series> { lA, lB };
                lA.isVisble = false;
                lChart.UiCheck = new List<Series> { lA, lB };
                var lBoxes = AllControls(lChart).OfType<CheckBox>().ToList();
                Assert.Equal(2, lBoxes.Count);
                Assert.False(lBoxes.Single(b => b.Text == "a").Checked);
            }
        }

        static IEnumerable<Control> AllControls(Control aParent)
        {
            foreach (Control lChild in aParent.Controls)
            {
                yield return lChild;
                foreach (var lSub in AllControls(lChild))
                    yield return lSub;
            }
        }
    }
}
