// Stand-in for AForge.NET's AForge.Math.Geometry.GrahamConvexHull: the convex hull of a point set,
// counter-clockwise from the lowest-leftmost point, collinear points dropped.
using System.Collections.Generic;

namespace AForge.Math.Geometry
{
    public class GrahamConvexHull
    {
        public List<IntPoint> FindHull(List<IntPoint> points)
        {
            var pts = new List<IntPoint>(points);
            pts.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
            var unique = new List<IntPoint>();
            foreach (var p in pts)
                if (unique.Count == 0 || unique[unique.Count - 1].X != p.X || unique[unique.Count - 1].Y != p.Y) unique.Add(p);
            if (unique.Count < 3) return unique;

            // Monotone chain: lower hull left to right, upper hull right to left.
            var hull = new List<IntPoint>();
            for (int pass = 0; pass < 2; pass++)
            {
                int start = hull.Count;
                for (int k = 0; k < unique.Count; k++)
                {
                    var p = pass == 0 ? unique[k] : unique[unique.Count - 1 - k];
                    while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
                        hull.RemoveAt(hull.Count - 1);
                    hull.Add(p);
                }
                hull.RemoveAt(hull.Count - 1);
            }
            return hull;
        }

        internal static long Cross(IntPoint o, IntPoint a, IntPoint b)
        {
            return (long)(a.X - o.X) * (b.Y - o.Y) - (long)(a.Y - o.Y) * (b.X - o.X);
        }
    }
}
