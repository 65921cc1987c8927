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
    public class TailEnumTests009
    {
        static int InkedPixels(Bitmap aBitmap)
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
    }
}
