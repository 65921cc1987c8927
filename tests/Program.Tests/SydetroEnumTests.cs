using System.Drawing;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;
using sydetro.Win.Tool.Graph;
using sydetro.Win.Tool.UI;
using Xunit;

namespace Program.Tests
{
    // sydetro enums whose members are set under one spelling and read under another.
    public class SydetroEnumTests
    {
        internal static int InkedPixels(Bitmap aBitmap)
        {
            int lCount = 0;
            for (int x = 0; x < aBitmap.Width; x++)
                for (int y = 0; y < aBitmap.Height; y++)
                    if (aBitmap.GetPixel(x, y).A != 0) lCount++;
            return lCount;
        }

        // SimpleChart's scale choice offers each mode once, under its declared name.
        [Fact]
        public void AnEnumChoiceListNamesEachValueOnce()
        {
            var lList = iasm.Convert.ToListNameValue(SimpleChartScaleMode.Automatic);   // as SimpleChart fills XScaleCb
            Assert.Equal(new[] { "Auto", "Manual" }, lList.ConvertAll(n => n.Name));
        }

        // A log axis of 1..1000 gets its decade ticks (the range is sorted as PositiveOnly, drawn as Large).
        [Fact]
        public void ALogRulerDrawsItsDecadeTicks()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 200), new Padding(20), 1f, Point.Empty);
            using (var lBitmap = new Bitmap(200, 200))
            {
                using (var lGraphics = Graphics.FromImage(lBitmap))
                    lDraw.DrawYLogRuller(lGraphics, 1, 1000, new LogRullerInfo { isSmallRuler = false });
                Assert.NotEqual(0, InkedPixels(lBitmap));
            }
        }

        // SimpleChart places its graph with RightMinus1: value 0 sits on the bottom margin, not at the top.
        [Fact]
        public void TheSimpleChartOriginIsAtTheBottomLeft()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 100), new Padding(10), 1f, Point.Empty, GraphDirect.RightMinus1);
            Assert.Equal(new PointF(10, 90), lDraw.MathPointTrans(0, 0));
        }

        // The up/down buttons of the 3D graph turn the camera (X axis), the view presets put it on an axis.
        [Fact]
        public void The3DGraphCameraTurnsAndTakesAPresetView()
        {
            using (var lGraph = new Graph3DEx { Width = 300, Height = 300 })
            {
                lGraph.Load(100, 100, 100, 0, 10, 0, 10, 0, 10, new Graph3DVector(0, 300, 0));
                lGraph.UpRotate();
                Assert.NotEqual(0, lGraph.Graph3D.CamPosition.Z, 3);
                lGraph.CameraViewShowDirect(Graph3DShowView.X);
                Assert.Equal(0, lGraph.Graph3D.CamPosition.Y, 3);
                Assert.Equal(0, lGraph.Graph3D.CamPosition.Z, 3);
                Assert.True(lGraph.Graph3D.CamPosition.X > 0);
            }
        }

        // A WinForms program without a resource file shows each text's default, not an empty string.
        [Fact]
        public void WithoutAResourceFileTheDefaultTextIsShown()
        {
            iasm.SetLanguage("ko-KR", null, null, null);
            Assert.Equal("확인", iasm.Module.GetAppResource("__T009_MISSING", "확인"));
        }

        // A yearly chart groups its rows by year, not by minute.
        [Fact]
        public void AYearlyChartGroupsByYear()
        {
            Assert.Contains("DATEPART(year", ixlaVel.Base.GetDateGroupField(TimeChartType.Year, "LogTime").GroupField);
        }

        // The Blackman window peaks at 1 in its middle, the Bartlett(-Hann) window is 0 at its edges.
        [Fact]
        public void TheBlackmanAndBartlettWindowsHaveTheirShape()
        {
            Assert.Equal(1.0, new Blackman(5).Amp_Data[2], 6);
            Assert.Equal(0.0, new Bartlett(5).Amp_Data[0], 6);
        }

        // A matrix point keeps its rows when written and read back.
        [Fact]
        public void AnIntMatrixPointReadsBackItsRows()
        {
            var lBytes = new sydetro.Base.Extension.ByteControl(false, true, false);
            BD_DEFINE.AddOneData(lBytes, PointDataType.dIntMatrix, new System.Collections.Generic.List<int[]> { new[] { 1, 2 }, new[] { 3, 4 } });
            var lRead = BD_DEFINE.ReadOneData(new sydetro.Base.Extension.ByteControl(lBytes.ResultBytes, false, false), PointDataType.dIntMatrix);
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 } }, (System.Collections.Generic.List<int[]>)lRead.Value);
        }

        // A list of structs with an empty slot is sent with the count of the structs it carries.
        [Fact]
        public void AStructListWithAnEmptySlotReadsBackItsStructs()
        {
            var lSource = new BD_ResourceItem { Lang = "ko" };
            lSource.Items.Add(null);
            lSource.Items.Add(new BD_ResourceItemSub { RowIndex = 2, VectorValue = "On" });
            var lRead = new BD_ResourceItem();
            Assert.True(lRead.FromBytes(CommWorkMode.FullMode, lSource.ToBytes(CommWorkMode.FullMode).Result).isSuccess);
            Assert.Equal(new object[] { 1, 2, "On" }, new object[] { lRead.Items.Count, lRead.Items[0].RowIndex, lRead.Items[0].VectorValue });
        }
    }
}
