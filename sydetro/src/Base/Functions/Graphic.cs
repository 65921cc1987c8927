using sydetro.Base.Extension;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace sydetro.Base.Functions
{
    /// <summary>
    /// sydetro.Base.Functions.Graphic
    /// <para></para>
    /// CRoot.Graphic
    /// </summary>
    public class Graphic : CBase
    {
        public Graphic()
        {
        }
        public Graphic(CRoot pClass) : base(pClass)
        {
        }

        #region PolygonToRectangeF
        
        /// <summary>
        /// pts1에서 pts2까지 감싸는 RectangeF를 반환하는 함수
        /// </summary>
        /// <param name="pts1">시작점</param>
        /// <param name="pts2">끝점</param>
        /// <returns></returns>
        public RectangleF PolygonToRectangeF(PointF pts1, PointF pts2)
        {
            // Two opposite corners in either order give the same rectangle, because the array
            // overload takes min and max on each axis.
            return PolygonToRectangeF(new PointF[] { pts1, pts2 });
        }

        /// <summary>
        ///  pts1에서 pts2까지 감싸는 RectangeF를 반환하는 함수
        /// </summary>
        /// <param name="pts1">시작점</param>
        /// <param name="pts2">끝점</param>
        /// <returns></returns>
        public System.Windows.Rect PolygonToRectangeF(System.Windows.Point pts1, System.Windows.Point pts2)
        {
            return PolygonToRectangeF(new System.Windows.Point[] { pts1, pts2 });
        }

        /// <summary>
        /// 포인트배열을 감싸는 RectangeF를 반환하는 함수
        /// </summary>
        /// <param name="pts">포인트배열</param>
        /// <returns></returns>
        public RectangleF PolygonToRectangeF(Point[] pts)
        {
            return PolygonToRectangeF(pts.ToPointsF());
        }

        /// <summary>
        /// 포인트배열을 감싸는 RectangeF를 반환하는 함수
        /// </summary>
        /// <param name="pts">포인트배열</param>
        /// <returns></returns>
        public RectangleF PolygonToRectangeF(PointF[] pts)
        {
            // Bounding box of all points. Max corner starts at float.MinValue and min corner at
            // float.MaxValue, so the first point always replaces both.
            RectangleF re;
            // With an empty array the loop does not run: X and Y stay at float.MaxValue and width
            // and height come out as negative infinity.
            PointF lb = new PointF(float.MinValue, float.MinValue);
            PointF lf = new PointF(float.MaxValue, float.MaxValue);
            for (int i = 0; i < pts.Length; i++)
            {
                lb.X = System.Math.Max(lb.X, pts[i].X);
                lb.Y = System.Math.Max(lb.Y, pts[i].Y);
                lf.X = System.Math.Min(lf.X, pts[i].X);
                lf.Y = System.Math.Min(lf.Y, pts[i].Y);
            }
            // The width and height are never negative for a non-empty array. Example: points (5,2)
            // and (1,8) give X 1, Y 2, width 4, height 6.
            re = new RectangleF(lf.X, lf.Y, lb.X - lf.X, lb.Y - lf.Y);
            return re;
        }
        
        /// <summary>
        /// 포인트배열을 감싸는 RectangeF를 반환하는 함수
        /// </summary>
        /// <param name="pts">포인트배열</param>
        /// <returns></returns>
        public System.Windows.Rect PolygonToRectangeF(System.Windows.Point[] pts)
        {
            // The WPF double version of the bounding box. Rect.Empty is always replaced on the
            // line that builds the result, so the seed value is never returned.
            System.Windows.Rect re = System.Windows.Rect.Empty;
            System.Windows.Point lb = new System.Windows.Point(double.MinValue, double.MinValue);
            System.Windows.Point lf = new System.Windows.Point(double.MaxValue, double.MaxValue);
            for (int i = 0; i < pts.Length; i++)
            {
                lb.X = System.Math.Max(lb.X, pts[i].X);
                lb.Y = System.Math.Max(lb.Y, pts[i].Y);
                lf.X = System.Math.Min(lf.X, pts[i].X);
                lf.Y = System.Math.Min(lf.Y, pts[i].Y);
            }
            // System.Windows.Rect throws ArgumentException on a negative width or height. An empty
            // array leaves double.MinValue - double.MaxValue here, so it needs at least one point.
            re = new System.Windows.Rect(lf.X, lf.Y, lb.X - lf.X, lb.Y - lf.Y);
            return re;
        }

        #endregion
        #region PointMinMax

        public MinMaxPointF PointMinMax(PointF pt1, PointF pt2)
        {
            return PointMinMax(new PointF[] { pt1, pt2 }, 0, 0, 0);
        }

        /// <summary>
        /// 여러개의 포인트중에서 가장 작은 포인트(X, Y)와 가장 큰포인트(X, Y)를 반환한다.
        /// </summary>
        /// <param name="pts">포인트 배열</param>
        /// <param name="MultiFlyHalf">실패율값을 지정하여 주면 최종값에서 지정된 값의 비율을 늘려준다.</param>
        /// <param name="maxXadd">가장큰 모서리에 추가적으로 늘려줄 X값</param>
        /// <param name="maxYadd">가장큰 모서리에 추가적으로 늘려줄 Y값</param>
        public MinMaxPointF PointMinMax(PointF[] pts, float MultiFlyHalf = 0, float maxXadd = 0, float maxYadd = 0)
        {
            MinMaxPointF re = new MinMaxPointF();
            PointF lb = new PointF(float.MinValue, float.MinValue);
            PointF lf = new PointF(float.MaxValue, float.MaxValue);
            for (int i = 0; i < pts.Length; i++)
            {
                // The add is applied to every point before taking the max, so the max corner moves
                // by exactly maxXadd and maxYadd and the min corner stays put.
                lb.X = System.Math.Max(lb.X, pts[i].X + maxXadd);
                lb.Y = System.Math.Max(lb.Y, pts[i].Y + maxYadd);
                lf.X = System.Math.Min(lf.X, pts[i].X);
                lf.Y = System.Math.Min(lf.Y, pts[i].Y);
            }
            re.Min = lf;
            re.Max = lb;
            // This rectangle is measured before the expansion, so the margin is a fraction of the
            // raw extent and not of the grown one.
            RectangleF rect = PolygonToRectangeF(re.Min, re.Max);
            // Zero or negative MultiFlyHalf leaves Min and Max as found, and LeftSpace and
            // TopSpace stay at their defaults.
            if (MultiFlyHalf > 0)
            {
                re.LeftSpace = (rect.Width) * MultiFlyHalf;
                re.TopSpace = (rect.Height) * MultiFlyHalf;
                // Example: Min (0,0), Max (10,20), MultiFlyHalf 0.1 gives LeftSpace 1, TopSpace 2,
                // Min (-1,-2), Max (11,22). The total growth is twice the factor on each axis.
                re.Min = new PointF(re.Min.X - (rect.Width * MultiFlyHalf), re.Min.Y - (rect.Height * MultiFlyHalf));
                re.Max = new PointF(re.Max.X + (rect.Width * MultiFlyHalf), re.Max.Y + (rect.Height * MultiFlyHalf));
            }
            // Rect is rebuilt from the final corners, so it always includes any expansion.
            re.Rect = PolygonToRectangeF(re.Min, re.Max);
            return re;
        }

        /// <summary>
        /// 여러개의 포인트중에서 가장 작은 포인트(X, Y)와 가장 큰포인트(X, Y)를 반환한다.
        /// </summary>
        /// <param name="pts">포인트 배열</param>
        /// <param name="MultiFlyHalf">실패율값을 지정하여 주면 최종값에서 지정된 값의 비율을 늘려준다.</param>
        /// <param name="maxXadd">가장큰 모서리에 추가적으로 늘려줄 X값</param>
        /// <param name="maxYadd">가장큰 모서리에 추가적으로 늘려줄 Y값</param>
        public MinMaxPointD PointMinMax(System.Windows.Point[] pts, double MultiFlyHalf = 0, double maxXadd = 0, double maxYadd = 0)
        {
            MinMaxPointD re = new MinMaxPointD();
            System.Windows.Point lb = new System.Windows.Point(double.MinValue, double.MinValue);
            System.Windows.Point lf = new System.Windows.Point(double.MaxValue, double.MaxValue);
            // Same rules as the PointF overload, in double. An empty array also ends at the Rect
            // constructor with a negative size.
            for (int i = 0; i < pts.Length; i++)
            {
                lb.X = System.Math.Max(lb.X, pts[i].X + maxXadd);
                lb.Y = System.Math.Max(lb.Y, pts[i].Y + maxYadd);
                lf.X = System.Math.Min(lf.X, pts[i].X);
                lf.Y = System.Math.Min(lf.Y, pts[i].Y);
            }
            re.Min = lf;
            re.Max = lb;
            System.Windows.Rect rect = PolygonToRectangeF(re.Min, re.Max);
            if (MultiFlyHalf > 0)
            {
                re.LeftSpace = (rect.Width) * MultiFlyHalf;
                re.TopSpace = (rect.Height) * MultiFlyHalf;
                re.Min = new System.Windows.Point(re.Min.X - (rect.Width * MultiFlyHalf), re.Min.Y - (rect.Height * MultiFlyHalf));
                re.Max = new System.Windows.Point(re.Max.X + (rect.Width * MultiFlyHalf), re.Max.Y + (rect.Height * MultiFlyHalf));
            }
            re.Rect = PolygonToRectangeF(re.Min, re.Max);
            return re;
        }

        #endregion
        #region 사각형최소최대좌표 계산

        /// <summary>
        /// 여러개의 사각형중에서 가장 작은 포인트(X, Y)와 가장 큰포인트(X, Y)를 반환한다.
        /// </summary>
        /// <param name="rects">사각형 배열</param>
        /// <param name="MultiFlyHalf">실패율값을 지정하여 주면 최종값에서 지정된 값의 비율을 늘려준다.</param>
        public MinMaxPointF RectangleMinMax(RectangleF[] rects, float MultiFlyHalf = 0)
        {
            MinMaxPointF re = new MinMaxPointF();
            PointF lb = new PointF(float.MinValue, float.MinValue);
            PointF lf = new PointF(float.MaxValue, float.MaxValue);
            // An empty array leaves the extreme float seeds in Min and Max.
            for (int i = 0; i < rects.Length; i++)
            {
                lb.X = System.Math.Max(lb.X, rects[i].Left);
                lb.X = System.Math.Max(lb.X, rects[i].Right);
                lb.Y = System.Math.Max(lb.Y, rects[i].Top);
                lb.Y = System.Math.Max(lb.Y, rects[i].Bottom);
                lf.X = System.Math.Min(lf.X, rects[i].Left);
                lf.X = System.Math.Min(lf.X, rects[i].Right);
                lf.Y = System.Math.Min(lf.Y, rects[i].Top);
                lf.Y = System.Math.Min(lf.Y, rects[i].Bottom);
            }
            re.Min = lf;
            re.Max = lb;
            RectangleF rect = PolygonToRectangeF(re.Min, re.Max);
            // The margin works the same way as in PointMinMax: it is a fraction of the combined
            // box, applied to both sides.
            if (MultiFlyHalf > 0)
            {
                re.LeftSpace = (rect.Width) * MultiFlyHalf;
                re.TopSpace = (rect.Height) * MultiFlyHalf;
                re.Min = new PointF(re.Min.X - (rect.Width * MultiFlyHalf), re.Min.Y - (rect.Height * MultiFlyHalf));
                re.Max = new PointF(re.Max.X + (rect.Width * MultiFlyHalf), re.Max.Y + (rect.Height * MultiFlyHalf));
            }
            re.Rect = PolygonToRectangeF(re.Min, re.Max);
            return re;
        }
        /// <summary>
        /// 여러개의 사각형중에서 가장 작은 포인트(X, Y)와 가장 큰포인트(X, Y)를 반환한다.
        /// </summary>
        /// <param name="rects">사각형 배열</param>
        /// <param name="MultiFlyHalf">실패율값을 지정하여 주면 최종값에서 지정된 값의 비율을 늘려준다.</param>
        public MinMaxPointD RectangleMinMax(System.Windows.Rect[] rects, double MultiFlyHalf = 0)
        {
            MinMaxPointD re = new MinMaxPointD();
            System.Windows.Point lb = new System.Windows.Point(double.MinValue, double.MinValue);
            System.Windows.Point lf = new System.Windows.Point(double.MaxValue, double.MaxValue);
            for (int i = 0; i < rects.Length; i++)
            {
                lb.X = System.Math.Max(lb.X, rects[i].Left);
                lb.X = System.Math.Max(lb.X, rects[i].Right);
                lb.Y = System.Math.Max(lb.Y, rects[i].Top);
                lb.Y = System.Math.Max(lb.Y, rects[i].Bottom);
                lf.X = System.Math.Min(lf.X, rects[i].Left);
                lf.X = System.Math.Min(lf.X, rects[i].Right);
                lf.Y = System.Math.Min(lf.Y, rects[i].Top);
                lf.Y = System.Math.Min(lf.Y, rects[i].Bottom);
            }
            re.Min = lf;
            re.Max = lb;
            System.Windows.Rect rect = PolygonToRectangeF(re.Min, re.Max);
            if (MultiFlyHalf > 0)
            {
                re.LeftSpace = (rect.Width) * MultiFlyHalf;
                re.TopSpace = (rect.Height) * MultiFlyHalf;
                re.Min = new System.Windows.Point(re.Min.X - (rect.Width * MultiFlyHalf), re.Min.Y - (rect.Height * MultiFlyHalf));
                re.Max = new System.Windows.Point(re.Max.X + (rect.Width * MultiFlyHalf), re.Max.Y + (rect.Height * MultiFlyHalf));
            }
            re.Rect = PolygonToRectangeF(re.Min, re.Max);
            return re;
        }

        #endregion

        #region 가로형분할사각형 정의

        /// <summary>
        /// RectangeF을 DivCount개로 수평분할하는 함수
        /// </summary>
        /// <param name="DivCount">DivCount개</param>
        /// <param name="source">original rectrange</param>
        /// <returns></returns>
        public RectangleF[] SplitHorizontalRectangeF(RectangleF source, int DivCount)
        {
            // A negative DivCount throws when the array is created. Zero returns an empty array,
            // and the division by zero only yields infinity, which is never used.
            RectangleF[] re = new RectangleF[DivCount];
            float split = source.Width / DivCount;
            float top = source.Top;
            float height = source.Height;
            for (int i = 0; i < DivCount; i++)
            {
                float left = 0f;
                if (i == 0)
                {
                    left = source.Left;
                }
                else
                {
                    // Each slice starts at the previous Right, so the slices join with no gap even
                    // when split is not exact in float.
                    left = re[i - 1].Right;
                }
                if (i == DivCount - 1)
                {
                    // The last slice runs to source.Right and absorbs the rounding. Example: width
                    // 100 with 3 slices gives 33.333 each and a last slice of about 33.334.
                    re[i] = new RectangleF(left, top, source.Right - left, height);
                }
                else
                {
                    re[i] = new RectangleF(left, top, split, height);
                }
            }

            return re;
        }

        #endregion

        /// <summary>
        /// "x,y" 형태의 문자열을 포인트로 반환합니다. 값이 부족하면 (0,0)을 반환합니다.
        /// </summary>
        /// <param name="pt">"x,y" 문자열</param>
        /// <returns></returns>
        public PointF MakePoint(string pt)
        {
            string[] pair = pt.Split(",");
            if (pair.Length >= 2)
            {
                // The float conversion comes from the ToFloat string extension.
                return new PointF(pair[0].ToFloat(), pair[1].ToFloat());
            }
            else
            {
                return new PointF(0, 0);
            }
        }

        /// <summary>
        /// source에서 target을 뺀 결과값을 돌려준다.
        /// </summary>
        /// <param name="source">원본</param>
        /// <param name="target">뺄 포인트</param>
        /// <returns></returns>
        public PointF MinusPoint(PointF source, PointF target)
        {
            return new PointF(source.X - target.X, source.Y - target.Y);
        }

        /// <summary>
        /// 1,2;3,3;4,2 형태의 포인트 데이터에서 포인트 데이터 배열로 반환합니다.
        /// </summary>
        /// <param name="DBStr"></param>
        /// <returns></returns>
        public PointF[] GetPoints(string DBStr)
        {
            // The first pass only counts usable entries, so the result array has the exact length
            // and no empty slots.
            int icount = 0;
            string[] strarr = DBStr.RemoveLeft(";").RemoveRight(";").Split(";");
            for (int i = 0; i < strarr.Length; i++)
            {
                string[] pair = strarr[i].Split(",");
                // An entry with fewer than two comma parts is skipped. Example: "1,2;;3;4,5"
                // yields two points.
                if (pair.Length >= 2)
                {
                    icount++;
                }
            }
            PointF[] re = new PointF[icount];
            int idx = 0;
            for (int i = 0; i < strarr.Length; i++)
            {
                string[] pair = strarr[i].Split(",");
                if (pair.Length >= 2)
                {
                    // idx can never pass icount, because both passes apply the same pair.Length
                    // test.
                    re[idx++] = new PointF(pair[0].ToFloat(), pair[1].ToFloat());
                }
            }
            return re;
        }

        #region 다각형IsAttached

        /// <summary>
        /// 다각형 겹침여부
        /// </summary>
        /// <param name="Poligon1">다각형 point배열</param>
        /// <param name="Poligon2">다각형 point배열</param>
        /// <param name="MinArea">MinArea 이하라면 false</param>
        /// <returns></returns>
        public bool isPolygonAttached(PointF[] Poligon1, PointF[] Poligon2, float MinArea)
        {
            PolygonData polydata1 = new PolygonData();
            for (int i = 0; i < Poligon1.Length; i++) polydata1.Points.Add(new VectorData(Poligon1[i].X, Poligon1[i].Y));
            // BuildEdges must run after all points are added, because the collision test loops
            // over Edges.
            polydata1.BuildEdges();

            PolygonData polydata2 = new PolygonData();
            for (int i = 0; i < Poligon2.Length; i++) polydata2.Points.Add(new VectorData(Poligon2[i].X, Poligon2[i].Y));
            polydata2.BuildEdges();

            // The velocity is zero, so only the current overlap matters. Intersect is the only
            // value returned.
            PolygonCollisionResult result = PolygonCollision(polydata1, polydata2, new VectorData(0, 0), MinArea);
            return result.Intersect;
        }

        /// <summary>
        /// http://www.gamedev.net/reference/articles/article440.asp
        /// 다각형 겹침 정보
        /// </summary>
        /// <param name="polygonA"></param>
        /// <param name="polygonB"></param>
        /// <param name="velocity"></param>
        /// <param name="OffSet">실제 값에서 얼마나 확장(OffSet, 2~3)</param>
        public PolygonCollisionResult PolygonCollision(PolygonData polygonA, PolygonData polygonB, VectorData velocity, float OffSet)
        {
            PolygonCollisionResult result = new PolygonCollisionResult();
            // Both flags start true and are only cleared when a separating axis is found.
            result.Intersect = true;
            result.WillIntersect = true;

            float minIntervalDistance = float.PositiveInfinity;
            int edgeCountA = polygonA.Edges.Count;
            int edgeCountB = polygonB.Edges.Count;
            float minDistance = float.PositiveInfinity;
            VectorData translationAxis = new VectorData();
            VectorData edge;

            // Indices below edgeCountA take edges of A, and the rest take edges of B.
            for (int edgeIndex = 0; edgeIndex < edgeCountA + edgeCountB; edgeIndex++)
            {
                if (edgeIndex < edgeCountA)
                {
                    edge = polygonA.Edges[edgeIndex];
                }
                else
                {
                    edge = polygonB.Edges[edgeIndex - edgeCountA];
                }

                // ===== 1. Find if the polygons are currently intersecting =====

                // Find the axis perpendicular to the current edge
                VectorData axis = new VectorData(-edge.Y, edge.X);
                // The axis is normalised so that projected lengths and gap distances are in
                // coordinate units and can be compared with OffSet.
                axis.Normalize();

                // Find the projection of the polygon on the current axis
                float minA = 0; float minB = 0; float maxA = 0; float maxB = 0;
                ProjectPolygon(axis, polygonA, ref minA, ref maxA);
                ProjectPolygon(axis, polygonB, ref minB, ref maxB);

                // Check if the polygon projections are currentlty intersecting
                float Range = IntervalDistance(minA, maxA, minB, maxB) - OffSet;
                if (Range > 0) result.Intersect = false;
                if (Range >= 0)
                {
                    // Only non-negative gaps are recorded. If every axis overlaps,
                    // minIntervalDistance stays at positive infinity.
                    if (Range < minIntervalDistance) minIntervalDistance = System.Math.Abs(Range);
                }
                // ===== 2. Now find if the polygons *will* intersect =====

                // Project the velocity on the current axis
                float velocityProjection = axis.DotProduct(velocity);

                // Get the projection of polygon A during the movement
                if (velocityProjection < 0) minA += velocityProjection; else maxA += velocityProjection;
                // Do the same test as above for the new projection
                float intervalDistance = IntervalDistance(minA, maxA, minB, maxB) - OffSet;
                if (intervalDistance > 0) result.WillIntersect = false;
                // If the polygons are not intersecting and won't intersect, exit the loop
                if (!result.Intersect && !result.WillIntersect) break;

                // Check if the current interval distance is the minimum one. If so store
                // the interval distance and the current distance.
                // This will be used to calculate the minimum translation vector
                intervalDistance = System.Math.Abs(intervalDistance);

                if (intervalDistance < minDistance)
                {
                    minDistance = intervalDistance;
                    translationAxis = axis;

                    // The axis is flipped so that the translation vector points from B towards A.
                    if ((polygonA.Center - polygonB.Center).DotProduct(translationAxis) < 0)
                        translationAxis = -translationAxis;
                }
            }

            // The minimum translation vector
            // can be used to push the polygons appart.
            if (result.WillIntersect)
                result.MinimumTranslationVector = translationAxis * minDistance;
            result.minIntervalDistance = minIntervalDistance;
            return result;
        }

        // Calculate the distance between [minA, maxA] and [minB, maxB]
        // The distance will be negative if the intervals overlap
        private float IntervalDistance(float minA, float maxA, float minB, float maxB)
        {
            // Whichever interval starts first, the result is the gap between its end and the start
            // of the other. It is negative when the intervals overlap.
            if (minA < minB)
            {
                return minB - maxA;
            }
            else
            {
                return minA - maxB;
            }
        }

        // Calculate the projection of a polygon on an axis
        // and returns it as a [min, max] interval
        private void ProjectPolygon(VectorData axis, PolygonData polygon, ref float min, ref float max)
        {
            // To project a point on an axis use the dot product
            float d = axis.DotProduct(polygon.Points[0]);
            min = d;
            max = d;
            for (int i = 0; i < polygon.Points.Count; i++)
            {
                d = polygon.Points[i].DotProduct(axis);
                // The else branch is enough, because min and max both start at the first value. A
                // value cannot be below min and above max at once.
                if (d < min)
                {
                    min = d;
                }
                else
                {
                    if (d > max)
                    {
                        max = d;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 문자열 X, Y로 만든 포인트에 Addx, Addy를 더해준 결과값을 돌려준다.
        /// </summary>
        /// <param name="X">X값 문자열</param>
        /// <param name="Y">Y값 문자열</param>
        /// <param name="Addx">더할Width값</param>
        /// <param name="Addy">더할Height값</param>
        /// <returns></returns>
        public PointF AddPoint(string X, string Y, float Addx, float Addy)
        {
            return AddPoint(new PointF(X.ToFloat(), Y.ToFloat()), Addx, Addy);
        }

        /// <summary>
        /// Source에 Addx, Addy를 더해준 결과값을 돌려준다.
        /// </summary>
        /// <param name="Source">원본</param>
        /// <param name="Addx">더할Width값</param>
        /// <param name="Addy">더할Height값</param>
        /// <returns></returns>
        public PointF AddPoint(PointF Source, float Addx, float Addy)
        {
            return new PointF(Source.X + Addx, Source.Y + Addy);
        }

        #region [영역그리기(TableLayoutCellPaintEventArgs)]

        /// <summary>
        /// [그리기]
        /// <para>OnBackColor/OnForeColor로 그려지는데 isOn상태에 따라 on/off가 달라진다.</para>
        /// <param>OnText, OffText에 맞춰서 텍스트를 출력한다.</param>
        /// </summary>
        /// <param name="table">TableLayoutPanel타입</param>
        /// <param name="e">TableLayoutCellPaintEventArgs타입, e.Graphics, e.CellBounds를 이용한다.</param>
        /// <param name="OffBackColor">off일때 배경</param>
        /// <param name="OffForeColor">off일때 전경</param>
        /// <param name="OnBackColor">on일때 배경</param>
        /// <param name="OnForeColor">on일때 전경</param>
        /// <param name="isOn">On인지 파악(if-if)하여 색상을 선택</param>
        /// <param name="fnt">폰트</param>
        /// <param name="OnText">on일때 텍스트</param>
        /// <param name="OffText">off일때 텍스트</param>
        /// <param name="BorderColor">테두리 색상</param>
        /// <param name="txtformat">문자정렬(중앙 default)</param>
        /// <param name="ColumnSpan">그려질 셀부터 ColumnSpan만큼 셀영역으로</param>
        /// <returns></returns>
        public void DrawArea(TableLayoutPanel table, TableLayoutCellPaintEventArgs e, Brush OffBackColor, Brush OffForeColor, Brush OnBackColor, Brush OnForeColor, bool isOn, Font fnt, string OnText, string OffText, Pen BorderColor = null, StringFormat txtformat = null, int ColumnSpan = 1)
        {
            //............................................
            // on off판단하여 on/off에 해당하는 색상을 선택한다.
            string showtext = OffText;
            Brush backc = OffBackColor;
            Brush forec = OffForeColor;
            if (isOn)
            {
                backc = OnBackColor;
                showtext = OnText;
                forec = OnForeColor;
            }
            //............................................
            Rectangle rect = e.CellBounds;
            #region [ColumnSpan에 따른 재정의]
            // When spanning, the width is the sum of the real column widths from e.Column on.
            // e.Column + ColumnSpan must not exceed the column count, or the index throws.
            if (ColumnSpan > 1)
            {
                float spanwidths = 0;
                // GetColumnWidths is called again on each pass. The sum is cut to int when the
                // rectangle is built.
                for (int i = 0; i < ColumnSpan; i++) spanwidths += table.GetColumnWidths()[e.Column + i];
                rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, (int)spanwidths, e.CellBounds.Height);
            }
            #endregion
            e.Graphics.FillRectangle(backc, rect);
            // A null format falls back to iasm.AllCenterFormat.
            if (txtformat == null)
            {
                //............................................
                // 문자출력(showtext)
                e.Graphics.DrawString(showtext, fnt, forec, rect.ToRectangleF(), iasm.AllCenterFormat);
            }
            else
            {
                //............................................
                // 문자출력(showtext)
                e.Graphics.DrawString(showtext, fnt, forec, rect.ToRectangleF(), txtformat);
            }
            // A null pen or a Transparent pen skips the border.
            if (BorderColor != null && BorderColor.Color != Color.Transparent)
                e.Graphics.DrawRectangle(BorderColor, rect);
        }

        /// <summary>
        /// [그리기]
        /// <para>OnBackImage/OnForeColor로 그려지는데 isOn상태에 따라 on/off가 달라진다.</para>
        /// <param>OnText, OffText에 맞춰서 텍스트를 출력한다.</param>
        /// </summary>
        /// <param name="table">TableLayoutPanel타입</param>
        /// <param name="e">TableLayoutCellPaintEventArgs타입, e.Graphics, e.CellBounds를 이용한다.</param>
        /// <param name="OffBackImage">off일때 배경</param>
        /// <param name="OffForeColor">off일때 전경</param>
        /// <param name="OnBackImage">on일때 배경</param>
        /// <param name="OnForeColor">on일때 전경</param>
        /// <param name="isOn">On인지 파악(if-if)하여 색상을 선택</param>
        /// <param name="fnt">폰트</param>
        /// <param name="OnText">on일때 텍스트</param>
        /// <param name="OffText">off일때 텍스트</param>
        /// <param name="BorderColor">테두리 색상</param>
        /// <param name="txtformat">문자정렬(중앙 default)</param>
        /// <param name="ColumnSpan">그려질 셀부터 ColumnSpan만큼 셀영역으로</param>
        /// <returns></returns>
        public void DrawArea(TableLayoutPanel table, TableLayoutCellPaintEventArgs e, Bitmap OffBackImage, Brush OffForeColor, Bitmap OnBackImage, Brush OnForeColor, bool isOn, Font fnt, string OnText, string OffText, Pen BorderColor = null, StringFormat txtformat = null, int ColumnSpan = 1)
        {
            //............................................
            // on off판단하여 on/off에 해당하는 색상을 선택한다.
            string showtext = OffText;
            Bitmap Back = OffBackImage;
            Brush forec = OffForeColor;
            if (isOn)
            {
                Back = OnBackImage;
                showtext = OnText;
                forec = OnForeColor;
            }

            Rectangle rect = e.CellBounds;
            #region [ColumnSpan에 따른 재정의]
            if (ColumnSpan > 1)
            {
                float spanwidths = 0;
                for (int i = 0; i < ColumnSpan; i++) spanwidths += table.GetColumnWidths()[e.Column + i];
                rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, (int)spanwidths, e.CellBounds.Height);
            }
            #endregion
            //............................................
            if (Back != null) e.Graphics.DrawImage(Back, rect);
            //............................................
            if (txtformat == null)
            {
                e.Graphics.DrawString(showtext, fnt, forec, rect.ToRectangleF(), iasm.AllCenterFormat);
            }
            else
            {
                e.Graphics.DrawString(showtext, fnt, forec, rect.ToRectangleF(), txtformat);
            }
            //............................................
            if (BorderColor != null && BorderColor.Color != Color.Transparent)
                e.Graphics.DrawRectangle(BorderColor, rect);
        }

        /// <summary>
        /// [그리기]
        /// <para>BackColor/ForeColor와 fnt, targetText 로만 그림</para>
        /// </summary>
        /// <param name="table">TableLayoutPanel타입</param>
        /// <param name="e">TableLayoutCellPaintEventArgs타입, e.Graphics, e.CellBounds를 이용한다.</param>
        /// <param name="BackColor">배경</param>
        /// <param name="ForeColor">전경</param>
        /// <param name="fnt">폰트</param>
        /// <param name="targetText">Text</param>
        /// <param name="BorderColor">테두리 색상</param>
        /// <param name="txtformat">문자정렬(중앙 default)</param>
        /// <param name="ColumnSpan">그려질 셀부터 ColumnSpan만큼 셀영역으로</param>
        /// <returns></returns>
        public void DrawArea(TableLayoutPanel table, TableLayoutCellPaintEventArgs e, Brush BackColor, Brush ForeColor, Font fnt, string targetText, Pen BorderColor = null, StringFormat txtformat = null, int ColumnSpan = 1)
        {
            Rectangle rect = e.CellBounds;
            #region [ColumnSpan에 따른 재정의]
            if (ColumnSpan > 1)
            {
                float spanwidths = 0;
                for (int i = 0; i < ColumnSpan; i++) spanwidths += table.GetColumnWidths()[e.Column + i];
                rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, (int)spanwidths, e.CellBounds.Height);
            }
            #endregion

            //............................................
            e.Graphics.FillRectangle(BackColor, rect);
            //............................................
            if (txtformat == null)
            {
                e.Graphics.DrawString(targetText, fnt, ForeColor, rect.ToRectangleF(), iasm.AllCenterFormat);
            }
            else
            {
                e.Graphics.DrawString(targetText, fnt, ForeColor, rect.ToRectangleF(), txtformat);
            }
            //............................................
            if (BorderColor != null && BorderColor.Color != Color.Transparent)
                e.Graphics.DrawRectangle(BorderColor, rect);
        }

        /// <summary>
        /// [그리기]
        /// <para>BackImage/ForeColor와 fnt, Text 로만 그림</para>
        /// </summary>
        /// <param name="table">TableLayoutPanel타입</param>
        /// <param name="e">TableLayoutCellPaintEventArgs타입, e.Graphics, e.CellBounds를 이용한다.</param>
        /// <param name="BackImage">배경</param>
        /// <param name="ForeColor">전경</param>
        /// <param name="fnt">폰트</param>
        /// <param name="Text">Text</param>
        /// <param name="BorderColor">테두리 색상</param>
        /// <param name="txtformat">문자정렬(중앙 default)</param>
        /// <param name="ColumnSpan">그려질 셀부터 ColumnSpan만큼 셀영역으로</param>
        /// <returns></returns>
        public void DrawArea(TableLayoutPanel table, TableLayoutCellPaintEventArgs e, Bitmap BackImage, Brush ForeColor, Font fnt, string Text, Pen BorderColor = null, StringFormat txtformat = null, int ColumnSpan = 1)
        {
            Rectangle rect = e.CellBounds;
            #region [ColumnSpan에 따른 재정의]
            if (ColumnSpan > 1)
            {
                float spanwidths = 0;
                for (int i = 0; i < ColumnSpan; i++) spanwidths += table.GetColumnWidths()[e.Column + i];
                rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, (int)spanwidths, e.CellBounds.Height);
            }
            #endregion
            //............................................
            if (BackImage != null) e.Graphics.DrawImage(BackImage, rect);
            //............................................
            if (txtformat == null)
                e.Graphics.DrawString(Text, fnt, ForeColor, rect.ToRectangleF(), iasm.AllCenterFormat);
            else
                e.Graphics.DrawString(Text, fnt, ForeColor, rect.ToRectangleF(), txtformat);
            //............................................
            if (BorderColor != null && BorderColor.Color != Color.Transparent)
                e.Graphics.DrawRectangle(BorderColor, rect);
        }


        #endregion

        /// <summary>
        /// 라벨 박스 스타일 목록 그리기
        /// </summary>
        /// <param name="panel">대상 패널</param>
        /// <param name="e">대상 컨트롤 그리기 이벤트아규</param>
        /// <param name="HeaderBack">라벨 배경</param>
        /// <param name="allData">라벨/박스 텍스트 목록</param>
        /// <param name="HeaderWidth">라벨 영역 크기</param>
        public void DrawLabelBoxList(Panel panel, PaintEventArgs e, Bitmap HeaderBack, NameValue[] allData, int RowHeight = 30, int RowSpace = 1, int HeaderWidth = 80, Font DataFont = null, List<Color> rowColors=null, List<Font> rowFont=null)
        {
            // The default font is created here when none is given, and all rows share it.
            if (DataFont == null) DataFont = new System.Drawing.Font("나눔고딕", 9, FontStyle.Regular);
            int Scrolly = panel.AutoScrollPosition.Y;
            // The scroll offset is added to the start so that the rows move with the scrollbar.
            int rowtop = RowSpace + Scrolly;
            int ptHeight = RowSpace;
            for (int i = 0; i < allData.Length; i++)
            {
                NameValue nv = allData[i];
                string LabelText = nv.Name;
                string DataText = nv.Value;
                Rectangle rect = new Rectangle(panel.AutoScrollPosition.X + e.ClipRectangle.Left, rowtop, e.ClipRectangle.Width, RowHeight);
                Color rowroewcolor = Color.Black;
                // Missing entries, or an empty Color, leave the row text black. The lists may be
                // shorter than allData.
                if (rowColors != null && i < rowColors.Count)
                {
                    if (rowColors[i].IsEmpty == false)
                        rowroewcolor = rowColors[i];
                }

                Font rowfront = DataFont;
                if (rowFont != null && i < rowFont.Count)
                {
                    // A null entry falls back to DataFont.
                    if (rowFont[i] != null)
                        rowfront = rowFont[i];
                }
                // The same font is used for both the label and the value, and only the value text
                // takes the row color.
                DrawLabelBox(e.Graphics, rect, HeaderWidth, HeaderBack, LabelText, DataText, rowfront, rowfront, rowroewcolor, Color.Gray, Color.Gainsboro, Color.Gainsboro, 2, 2);
                rowtop += RowHeight + RowSpace;

                // The total content height is RowSpace + n*(RowHeight+RowSpace). Example: 3 rows
                // of 30 with a space of 1 give 94.
                ptHeight += RowHeight + RowSpace;
            }
            // The width leaves room for the vertical scrollbar plus 3 pixels.
            var viewAreaSize = new Size(panel.Width - SystemInformation.VerticalScrollBarWidth - 3, ptHeight);
            // AutoScrollMinSize is only assigned when it differs, so repeated paints do not set it
            // again.
            if (panel.AutoScrollMinSize.Width != viewAreaSize.Width || panel.AutoScrollMinSize.Height != viewAreaSize.Height)
                panel.AutoScrollMinSize = viewAreaSize;
            if (!panel.AutoScroll) panel.AutoScroll = true;
        }

        /// <summary>
        /// 라벨 박스 스타일 그리기
        /// </summary>
        /// <param name="e">대상 컨트롤 그리기 이벤트아규</param>
        /// <param name="HeaerBack">라벨 배경</param>
        /// <param name="HeaderText">라벨 텍스트</param>
        /// <param name="DataText">박스 텍스트</param>
        /// <param name="HeaderWidth">라벨 영역 크기</param>
        public void DrawLabelBox(PaintEventArgs e, Bitmap HeaerBack, string HeaderText, string DataText, int HeaderWidth = 80)
        {
            Font DataFont = new System.Drawing.Font("나눔고딕", 9, FontStyle.Regular);
            DrawLabelBox(e.Graphics, e.ClipRectangle, HeaderWidth, HeaerBack, HeaderText, DataText, DataFont, DataFont, Color.Black, Color.Gray, Color.Gainsboro, Color.Gainsboro, 2, 2);
        }

        /// <summary>
        /// 라벨 박스 스타일 그리기
        /// </summary>
        /// <param name="e">대상 컨트롤 그리기 이벤트아규</param>
        /// <param name="HeaderWidth">라벨 영역 크기</param>
        /// <param name="HeaerBack">라벨 배경</param>
        /// <param name="HeaderText">라벨 텍스트</param>
        /// <param name="DataText">박스 텍스트</param>
        public void DrawLabelBox(PaintEventArgs e, int HeaderWidth, Bitmap HeaerBack, string HeaderText, string DataText)
        {
            Font DataFont = new System.Drawing.Font("나눔고딕", 9, FontStyle.Regular);
            DrawLabelBox(e.Graphics, e.ClipRectangle, HeaderWidth, HeaerBack, HeaderText, DataText, DataFont, DataFont, Color.Black, Color.Gray, Color.Gainsboro, Color.Gainsboro, 2, 2);
        }

        /// <summary>
        /// 라벨 박스 스타일 그리기
        /// </summary>
        /// <param name="g">대상 객체(Graphic)</param>
        /// <param name="controlrect">대상 객체의 한계(Clip)<para>ex) e.ClipRectangle</para></param>
        /// <param name="HeaderWidth">라벨 영역 크기</param>
        /// <param name="HeaerBack">라벨 배경</param>
        /// <param name="HeaderText">라벨 텍스트</param>
        /// <param name="DataText">박스 텍스트</param>
        /// <param name="HeaderFont">라벨 폰트</param>
        /// <param name="DataFont">박스 폰트</param>
        /// <param name="HeaderForeColor">라벨 텍스트 색</param>
        /// <param name="DataForeColor">박스 텍스트 색</param>
        /// <param name="HeaderBorderColor">라벨 테두리 색</param>
        /// <param name="DataBorderColor">박스 테두리 색</param>
        /// <param name="HeaderSpace">라벨과 박스 사이 간격</param>
        /// <param name="DataAreaCompact">박스 텍스트 영역</param>
        public void DrawLabelBox(Graphics g, Rectangle controlrect, int HeaderWidth, Bitmap HeaerBack, string HeaderText, string DataText, Font HeaderFont, Font DataFont, Color HeaderForeColor, Color DataForeColor, Color HeaderBorderColor, Color DataBorderColor, int HeaderSpace = 2, int DataAreaCompact = 2)
        {
            RectangleF headrect = new RectangleF(controlrect.Left, controlrect.Top, HeaderWidth, controlrect.Height);
            RectangleF areard = new RectangleF(controlrect.Left + HeaderWidth + HeaderSpace, controlrect.Top, controlrect.Width - (HeaderWidth + HeaderSpace), controlrect.Height);
            RectangleF brect = areard;
            // With DataAreaCompact 2, Compact gets 4, 1, 4, 1. The text area is brect, while the
            // border still uses the full areard.
            if (DataAreaCompact > 0) brect = areard.Compact((int)DataAreaCompact + 2, DataAreaCompact - 1, (int)DataAreaCompact + 2, (int)DataAreaCompact - 1);

            // HeaerBack is drawn without a null check, so an image is required.
            g.DrawImage(HeaerBack, headrect);//배경이미지 그리기
            ControlPaint.DrawBorder(g, headrect.ToRectangle(), HeaderBorderColor, ButtonBorderStyle.Solid);
            g.DrawString(HeaderText, HeaderFont, new SolidBrush(HeaderForeColor), headrect, iasm.AllCenterFormat);//라벨그리기
            // Any exception from drawing the value text is swallowed, so the value border below is
            // still drawn.
            try
            {
                g.DrawString(DataText, DataFont, new SolidBrush(DataForeColor), brect, iasm.AllRightFormat);//박스텍스트그리기
            }
            catch
            {
            }
            ControlPaint.DrawBorder(g, areard.ToRectangle(), DataBorderColor, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 라벨 박스 스타일 그리기
        /// </summary>
        /// <param name="g">대상 객체(Graphic)</param>
        /// <param name="controlrect">대상 객체의 한계(Clip)<para>ex) e.ClipRectangle</para></param>
        /// <param name="HeaderWidth">라벨 영역 크기</param>
        /// <param name="HeaerBack">라벨 배경색</param>
        /// <param name="HeaderText">라벨 텍스트</param>
        /// <param name="DataText">박스 텍스트</param>
        /// <param name="HeaderFont">라벨 폰트</param>
        /// <param name="DataFont">박스 폰트</param>
        /// <param name="HeaderForeColor">라벨 텍스트 색</param>
        /// <param name="DataForeColor">박스 텍스트 색</param>
        /// <param name="HeaderBorderColor">라벨 테두리 색</param>
        /// <param name="DataBorderColor">박스 테두리 색</param>
        /// <param name="HeaderSpace">라벨과 박스 사이 간격</param>
        /// <param name="DataAreaCompact">박스 텍스트 영역</param>
        public void DrawLabelBox(Graphics g, Rectangle controlrect, int HeaderWidth, Color HeaerBack, string HeaderText, string DataText, Font HeaderFont, Font DataFont, Color HeaderForeColor, Color DataForeColor, Color HeaderBorderColor, Color DataBorderColor, int HeaderSpace = 2, int DataAreaCompact = 2)
        {
            RectangleF headrect = new RectangleF(controlrect.Left, controlrect.Top, HeaderWidth, controlrect.Height);
            RectangleF areard = new RectangleF(controlrect.Left + HeaderWidth + HeaderSpace, controlrect.Top, controlrect.Width - (HeaderWidth + HeaderSpace), controlrect.Height);
            RectangleF brect = areard;
            if (DataAreaCompact > 0) brect = areard.Compact((int)DataAreaCompact + 2, DataAreaCompact - 1, (int)DataAreaCompact + 2, (int)DataAreaCompact - 1);

            g.FillRectangle(new SolidBrush(HeaerBack), headrect);//배경색 그리기
            ControlPaint.DrawBorder(g, headrect.ToRectangle(), HeaderBorderColor, ButtonBorderStyle.Solid);
            g.DrawString(HeaderText, HeaderFont, new SolidBrush(HeaderForeColor), headrect, iasm.AllCenterFormat);//라벨그리기
            // Any exception from drawing the value text is swallowed, so the border still follows.
            try
            {
                g.DrawString(DataText, DataFont, new SolidBrush(DataForeColor), brect, iasm.AllRightFormat);//박스텍스트그리기
            }
            catch
            {
            }
            ControlPaint.DrawBorder(g, areard.ToRectangle(), DataBorderColor, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 사각영역(width,height)내 꽉 채워지는 폰트 계산
        /// </summary>
        /// <param name="g">대상 객체(Graphic)</param>
        /// <param name="measstr">사이즈 계산값을 구하기 위한 문자</param>
        /// <param name="fontName">체크할 폰트명</param>
        /// <param name="style">폰트 스타일</param>
        /// <param name="twidth">체크할 시작너비</param>
        /// <param name="theight">체크할 시작체이</param>
        /// <param name="space">브랜치 공간</param>
        /// <returns>폰트</returns>
        public Font CalculateStringFullFont(Graphics g, string measstr, string fontName, FontStyle style, double twidth, double theight, double space = 5)
        {
            return CalculateStringFullFont(g, measstr, fontName, style, new System.Windows.Rect(0, 0, twidth, theight), space);
        }

        /// <summary>
        /// 사각영역(width,height)내 꽉 채워지는 폰트 계산
        /// </summary>
        /// <param name="g">대상 객체(Graphic)</param>
        /// <param name="measstr">사이즈 계산값을 구하기 위한 문자</param>
        /// <param name="fontName">체크할 폰트명</param>
        /// <param name="style">폰트 스타일</param>
        /// <param name="layoutRectangle">폰트가 채워질 영역</param>
        /// <param name="space">브랜치 공간</param>
        /// <returns>폰트</returns>
        public Font CalculateStringFullFont(Graphics g, string measstr, string fontName, FontStyle style, System.Windows.Rect layoutRectangle, double space = 5)
        {
            Font re = null;
            float fsize = 4;
            // The returned font is the last size that passed the check, or 4 points if even that
            // does not fit.
            while (true)
            {
                re = new Font(fontName, fsize, style);
                SizeF mSize = g.MeasureString(measstr, re);
                // space is added to both the measured width and the measured height. Example: an
                // area 100 wide with space 5 needs the text to be under 95 wide.
                if ((mSize.Width + space) < layoutRectangle.Width && (mSize.Height + space) < layoutRectangle.Height)
                {
                    fsize++;
                }
                else
                {
                    if (fsize > 4) re = new Font(fontName, fsize - 1, style);
                    break;
                }
            }
            return re;
        }
    }
}
