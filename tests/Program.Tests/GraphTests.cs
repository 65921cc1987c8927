using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;
using sydetro.Win.Tool.DataConvert;
using sydetro.Win.Tool.Graph;
using Xunit;

namespace Program.Tests
{
    public class GraphTests
    {
        static readonly DateTime T0 = new DateTime(2020, 1, 1);

        static ValueData Times(params int[] aSeconds)
        {
            var lList = new List<ConvertDataInfo>();
            foreach (int s in aSeconds) lList.Add(new ConvertDataInfo { X_dt = T0.AddSeconds(s), Y = 1 });
            return new ValueData(lList, ValueDataTypes.X_axisDateTime);
        }

        static string Pixels(Action<Graphics> aDraw)
        {
            var lText = new System.Text.StringBuilder();
            using (var lBitmap = new Bitmap(400, 400))
            {
                using (var lGraphics = Graphics.FromImage(lBitmap)) aDraw(lGraphics);
                for (int x = 0; x < lBitmap.Width; x++)
                    for (int y = 0; y < lBitmap.Height; y++)
                        if (lBitmap.GetPixel(x, y).A != 0) lText.Append(x).Append(',').Append(y).Append(';');
            }
            return lText.ToString();
        }

        // Time windows: two samples logged in the same second both go into the window.
        [Fact]
        public void TwoPointsAtTheSameTimeAreGrouped()
        {
            var lConvert = new MathDataConvert { TransTypes = XAxisTypes.Time };
            Assert.Equal(1, lConvert.AddData(Times(0, 1, 1, 2), 0, TimeSpan.FromSeconds(10)));
            Assert.Equal(4, lConvert.GETData[0].Count);
        }

        // Time windows: points the previous call already stored are not counted again.
        [Fact]
        public void OverlappingPointsAreNotCountedTwice()
        {
            var lConvert = new MathDataConvert { TransTypes = XAxisTypes.Time };
            lConvert.AddData(Times(0, 1, 2, 3, 4, 5, 6, 7, 8, 9), 0, TimeSpan.FromSeconds(5));
            lConvert.AddData(Times(8, 9, 10, 11, 12, 13, 14), 0, TimeSpan.FromSeconds(5));
            Assert.Equal(4, lConvert.GETData[2].Count);    // 10, 11, 12 and the closing 13
        }

        // Sample groups: a point merged into a stored time group leaves its average at the midpoint.
        [Fact]
        public void AMergedTimeGroupAveragesToItsMidpoint()
        {
            var lConvert = new MathDataConvert { TransTypes = XAxisTypes.Sample };
            lConvert.AddData(Times(0, 10, 20, 30), 4);
            lConvert.AddData(Times(15), 4);
            Assert.Equal(T0.AddSeconds(10), lConvert.GETData[0].XAvg_dt);
        }

        // CameraMove places the camera as the CamPosition setter does.
        [Fact]
        public void AMovedCameraProjectsLikeASetOne()
        {
            var lMoved = new Graph3DMathClass(300, 300, 100, 100, 100, 0, 10, 0, 10, 0, 10, new Graph3DVector(0, 0, 300));
            var lSet = new Graph3DMathClass(300, 300, 100, 100, 100, 0, 10, 0, 10, 0, 10, new Graph3DVector(0, 0, 300));
            lMoved.CameraMove(new Graph3DVector(300, 0, 0));
            lSet.CamPosition = new Graph3DVector(300, 0, 0);
            var lPoint = new Graph3DVector(10, 10, 10);
            Assert.Equal(lSet.ValueDataTransPointF(lPoint), lMoved.ValueDataTransPointF(lPoint));
        }

        // Side-filled walls: a row with no point inside the X range is skipped, not an error.
        [Fact]
        public void AWallRowOutsideTheXRangeIsSkipped()
        {
            var lGraph = new Graph3DMathClass(300, 300, 100, 100, 100, 0, 10, 0, 10, 0, 10, new Graph3DVector(0, 0, 300));
            var lRow = new DataPoint3Ds { ZData = 5 };
            lRow.ValueDatas.Add(new DataPoint3D { XData = 20, YData = 5 });
            lRow.ValueDatas.Add(new DataPoint3D { XData = 30, YData = 5 });
            using (var lBitmap = new Bitmap(300, 300))
            using (var lGraphics = Graphics.FromImage(lBitmap))
                lGraph.DrawWallsPlot(new List<DataPoint3Ds> { lRow }, lGraphics, Pens.Black, Brushes.Red, 1f, true, false, false, false);
        }

        // A fixed-range date axis whose labels fit draws its small ticks.
        [Fact]
        public void AFixedRangeAxisDrawsItsSmallTicks()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 400, 100), new Padding(10), 1f, Point.Empty);
            var lValue = new RulerTypesGDI(T0, T0.AddDays(10), "dd") { RangeValue = TimeSpan.FromDays(1).Ticks };
            var lLarge = new GraphXYRulerGDI { RulerLength = 5 };
            lLarge.RulerText.isTextView = false;
            var lSmall = new GraphXYRulerGDI { RulerCount = 1, RulerLength = 5 };
            var lInked = new int[2];
            for (int i = 0; i < 2; i++)
            {
                lSmall.isRulerShow = i == 1;
                using (var lBitmap = new Bitmap(400, 100))
                {
                    using (var lGraphics = Graphics.FromImage(lBitmap))
                        lDraw.DrawXRuler(lGraphics, lValue, lLarge, lSmall);
                    lInked[i] = SydetroEnumTests.InkedPixels(lBitmap);
                }
            }
            Assert.True(lInked[1] > lInked[0]);
        }

        // A date Y axis of 1..5 January shows 01 to 05 on its five lines, as the same labels given as text do.
        [Fact]
        public void DateAxisLabelsStartAtTheMinimum()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 400, 400), new Padding(30), 1f, Point.Empty);
            var lLarge = new GraphXYRulerGDI { RulerCount = 5, RulerLength = 5 };
            var lSmall = new GraphXYRulerGDI();
            var lTexts = new List<string> { "01", "02", "03", "04", "05" };
            Assert.Equal(Pixels(g => lDraw.DrawYRuler(g, new RulerTypesGDI(lTexts), lLarge, lSmall, false, true, true)),
                         Pixels(g => lDraw.DrawYRuler(g, new RulerTypesGDI(T0, T0.AddDays(4), "dd"), lLarge, lSmall, false, true, true)));
        }

        // A right-origin chart reads back the value it placed, with a nonzero minimum.
        [Fact]
        public void ARightOriginChartReadsBackItsValue()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 100), new Padding(10), 1f, Point.Empty, GraphDirect.W);
            Assert.Equal(150f, lDraw.TransXPointToData(lDraw.TransXDataToPoint(150f, 100f, 200f), 100f, 200f), 3);
        }

        // Zoomed, a list of values is placed where the single values go.
        [Fact]
        public void AZoomedListIsPlacedLikeSingleValues()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 100), new Padding(10), 2f, Point.Empty);
            var lList = new List<float> { 50f };
            Assert.Equal(lDraw.TransXDataToPoint(50f, 0f, 100f), lDraw.TransXDataToPoint(lList, 0f, 100f)[0]);
            Assert.Equal(lDraw.TransYDataToPoint(50f, 0f, 100f), lDraw.TransYDataToPoint(lList, 0f, 100f)[0]);
        }

        // A half-circle gauge of 100..200 puts 100 where a 0..100 gauge puts 0.
        [Fact]
        public void AHalfCircleGaugeStartsAtItsMinimum()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 200), new Padding(10), 1f, Point.Empty);
            var lStart = new PointF(100, 100);
            Assert.Equal(lDraw.DrawHalfEllipseCalCulPoint(0, 100, 0, 50, EllipseDirection.In), lDraw.DrawHalfEllipseCalCulPoint(100, 200, 100, 50, EllipseDirection.In));
            Assert.Equal(lDraw.DrawHalfEllipseCalCulPoint(0, 100, 0, 50, lStart, EllipseDirection.In), lDraw.DrawHalfEllipseCalCulPoint(100, 200, 100, 50, lStart, EllipseDirection.In));
        }

        // Log axes: a tiny positive value of a -1000..1000 axis sits at zero, and 0 of a -1000..0 axis at its end.
        [Fact]
        public void ALogAxisPutsNearZeroValuesAtZero()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 200), new Padding(10), 1f, Point.Empty);
            Assert.Equal(lDraw.ValueToLogPoint(true, 0, -1000, 1000), lDraw.ValueToLogPoint(true, 1e-5, -1000, 1000), 3);
            Assert.Equal(lDraw.GraphArea.Right, lDraw.ValueToLogPoint(true, 0, -1000, 0), 3);
        }

        // An ellipse ruler with the large ticks hidden still reports its small ticks.
        [Fact]
        public void SmallEllipseTicksShowWithoutTheLargeOnes()
        {
            var lDraw = new GraphExDraw(new RectangleF(0, 0, 200, 200), new Padding(10), 1f, Point.Empty);
            var lLarge = new GraphEllipseRulerGDI { EllipseRulerShow = false, EllipseRulerCounter = 8 };
            var lSmall = new GraphEllipseRulerGDI { EllipseRulerCounter = 4 };
            int lSmallTicks = 0;
            using (var lBitmap = new Bitmap(200, 200))
            using (var lGraphics = Graphics.FromImage(lBitmap))
                lDraw.DrawEllipseRuler(lGraphics, lLarge, lSmall, (g, i, n, p, s, e, a, isLarge) => { if (!isLarge) lSmallTicks++; });
            Assert.Equal(32, lSmallTicks);
        }
    }
}
