// Stand-in for AForge.NET's AForge.Math.Geometry.SimpleShapeChecker and PolygonSubType: tells
// whether a blob's edge points form a circle or a quadrilateral, and whether a quadrilateral is a
// rectangle. A shape passes when the mean distance of its edge points from the ideal shape stays
// within max(MinAcceptableDistortion, RelativeDistortionLimit * mean blob size).
using System;
using System.Collections.Generic;

namespace AForge.Math.Geometry
{
    public enum PolygonSubType
    {
        Unknown,
        Rectangle,
    }

    public class SimpleShapeChecker
    {
        /// <summary>
        /// These limits are fixed in this stub; in AForge they are public properties that callers
        /// can set.
        /// </summary>
        private float MinAcceptableDistortion { get; set; } = 0.5f;
        private float RelativeDistortionLimit { get; set; } = 0.03f;
        private float AngleError { get; set; } = 7f;

        public bool IsCircle(List<IntPoint> edgePoints, out AForge.Point center, out float radius)
        {
            center = new AForge.Point();
            radius = 0;
            if (edgePoints.Count < 8) return false;

            Bounds(edgePoints, out int minX, out int minY, out int maxX, out int maxY);
            float w = maxX - minX, h = maxY - minY;
            center = new AForge.Point(minX + w / 2f, minY + h / 2f);
            radius = (w + h) / 4f;

            double sum = 0;
            foreach (var p in edgePoints)
                sum += System.Math.Abs(Dist(p.X, p.Y, center.X, center.Y) - radius);
            double mean = sum / edgePoints.Count;
            return mean <= System.Math.Max(MinAcceptableDistortion, RelativeDistortionLimit * (w + h) / 2f);
        }

        public bool IsQuadrilateral(List<IntPoint> edgePoints, out List<IntPoint> corners)
        {
            corners = new List<IntPoint>();
            if (edgePoints.Count < 4) return false;

            List<IntPoint> found = FindQuadrilateralCorners(edgePoints);
            if (found.Count != 4) return false;

            Bounds(edgePoints, out int minX, out int minY, out int maxX, out int maxY);
            double sum = 0;
            foreach (var p in edgePoints)
            {
                double best = double.MaxValue;
                for (int i = 0; i < 4; i++)
                    best = System.Math.Min(best, SegmentDistance(p, found[i], found[(i + 1) % 4]));
                sum += best;
            }
            double mean = sum / edgePoints.Count;
            if (mean > System.Math.Max(MinAcceptableDistortion, RelativeDistortionLimit * ((maxX - minX) + (maxY - minY)) / 2f))
                return false;

            corners = found;
            return true;
        }

        /// <summary>
        /// Only Rectangle or Unknown comes back here, so a square gives Rectangle; AForge also
        /// tells apart Square, Rhombus, Trapezoid and other subtypes.
        /// </summary>
        public PolygonSubType CheckPolygonSubType(List<IntPoint> corners)
        {
            if (corners.Count != 4) return PolygonSubType.Unknown;
            for (int i = 0; i < 4; i++)
            {
                IntPoint a = corners[(i + 3) % 4], b = corners[i], c = corners[(i + 1) % 4];
                double v1x = a.X - b.X, v1y = a.Y - b.Y, v2x = c.X - b.X, v2y = c.Y - b.Y;
                double angle = System.Math.Atan2(System.Math.Abs(v1x * v2y - v1y * v2x), v1x * v2x + v1y * v2y) * 180.0 / System.Math.PI;
                if (System.Math.Abs(angle - 90) > AngleError) return PolygonSubType.Unknown;
            }
            return PolygonSubType.Rectangle;
        }

        // Four corners in order around the shape: the two points furthest apart, then on each
        // side of the line between them the point furthest from it.
        private List<IntPoint> FindQuadrilateralCorners(List<IntPoint> points)
        {
            var result = new List<IntPoint>();
            List<IntPoint> hull = new GrahamConvexHull().FindHull(points);
            if (hull.Count < 4) return result;

            IntPoint a = hull[0], c = hull[0];
            double best = -1;
            for (int i = 0; i < hull.Count; i++)
                for (int j = i + 1; j < hull.Count; j++)
                {
                    double d = Dist(hull[i].X, hull[i].Y, hull[j].X, hull[j].Y);
                    if (d > best) { best = d; a = hull[i]; c = hull[j]; }
                }

            IntPoint b = a, d2 = a;
            long bestLeft = 0, bestRight = 0;
            foreach (var p in hull)
            {
                long cross = GrahamConvexHull.Cross(a, c, p);
                if (cross > bestLeft) { bestLeft = cross; b = p; }
                if (-cross > bestRight) { bestRight = -cross; d2 = p; }
            }
            if (bestLeft == 0 || bestRight == 0) return result;

            result.Add(a); result.Add(d2); result.Add(c); result.Add(b);
            return result;
        }

        private static void Bounds(List<IntPoint> pts, out int minX, out int minY, out int maxX, out int maxY)
        {
            minX = minY = int.MaxValue; maxX = maxY = int.MinValue;
            foreach (var p in pts)
            {
                if (p.X < minX) minX = p.X;
                if (p.Y < minY) minY = p.Y;
                if (p.X > maxX) maxX = p.X;
                if (p.Y > maxY) maxY = p.Y;
            }
        }

        private static float Dist(float x1, float y1, float x2, float y2)
        {
            return (float)System.Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }

        private static double SegmentDistance(IntPoint p, IntPoint a, IntPoint b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len2 = dx * dx + dy * dy;
            double t = len2 == 0 ? 0 : System.Math.Max(0, System.Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
            double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return System.Math.Sqrt(x * x + y * y);
        }
    }
}
