/*
 * Geometry helpers are checked on small cases with known answers. Results come from floating-point
 * math, so comparisons use a set number of decimal places.
 */
using System.Drawing;
using sydetro;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class EllipseGeometryTests
    {
        [Theory]
        [InlineData(200f, 100f, 200f, 50f)]
        [InlineData(100f, 200f, 100f, 100f)]
        public void QuarterTurnFromTopLandsOnTheRightForWideAndTallEllipses(float aWidth, float aHeight, float aX, float aY)
        {
            // The 200 by 100 ellipse has its centre at (100, 50), so a quarter turn from the top
            // reaches its right end at (200, 50). The 100 by 200 ellipse's right end is at (100,
            // 100).
            var lPoint = iasm.MathEx.Ellipse_PointFCircum(new RectangleF(0, 0, aWidth, aHeight), 90, AngleStart.Top);
            Assert.Equal(aX, lPoint.X, 3);
            Assert.Equal(aY, lPoint.Y, 3);
        }

        [Fact]
        public void GradeAngleIsWrappedIntoOneTurn()
        {
            // From (0, 0) the point (10, -10) lies at -45 degrees, and wrapping into one turn
            // gives 315.
            var lAngle = iasm.MathEx.Point_GradeAngle(new PointF(0, 0), new PointF(10, -10), AngleStart.Right, AngleCourse.Clockwise, 0);
            Assert.Equal(315, lAngle, 6);
            // as DrawLineEx turns a line's end arrow
            Assert.Equal(lAngle, iasm.MathEx.Point_GradeAngle(new PointF(0, 0), new PointF(10, -10), AngleStart.AbsoluteAngle, AngleCourse.Clock, 0), 6);
        }

        [Fact]
        public void CircumcentreIsEquallyFarFromAllThreeCorners()
        {
            // In a right triangle the circumcentre is the midpoint of the hypotenuse; from (4, 0)
            // to (0, 2) that is (2, 1).
            var lCentre = iasm.MathEx.PointF_OutDivision(new PointF(0, 0), new PointF(4, 0), new PointF(0, 2));
            Assert.Equal(2, lCentre.X, 3);
            Assert.Equal(1, lCentre.Y, 3);
        }
    }

    public class PointGeometryTests
    {
        // Tangents from (3,1) to the unit circle round (1,0) touch it at (1,1) and (1.8,-0.6).
        [Fact]
        public void TangentSlopesFromAPointToACircleAreTheTangents()
        {
            // The slope from (3, 1) to (1, 1) is 0, and to (1.8, -0.6) it is -1.6 over -1.2, which
            // is 4/3. The sort puts them in that order.
            var lSlopes = POINT.Gradient_CitcleToOutofCirclePoint(new POINT(1, 0), new POINT(3, 1), 1);
            System.Array.Sort(lSlopes);
            Assert.Equal(0, lSlopes[0], 9);
            Assert.Equal(4.0 / 3, lSlopes[1], 9);
        }

        [Fact]
        public void AVectorWithATinyComponentCanBeASetKey()
        {
            var lSet = new System.Collections.Generic.HashSet<VECTOR> { new VECTOR(0.00001, 2) };
            Assert.Contains(new VECTOR(0.00001, 2), lSet);
        }

        [Fact]
        public void APointIsMirroredInASlantedLine()
        {
            // Mirroring (2, 0) in the line y = x through (0, 0) and (1, 1) gives (0, 2).
            var lMirror = POINT.Reflection(new POINT(2, 0), new POINT(0, 0), new POINT(1, 1));
            Assert.Equal(0, lMirror.X, 9);
            Assert.Equal(2, lMirror.Y, 9);
        }
    }
}
