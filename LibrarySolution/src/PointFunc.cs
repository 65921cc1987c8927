/*
 * Offsets, measures, rescales and grid-snaps shapes whose coordinates are stored as flat lists of
 * doubles. The lists are read as (x, y, z) triples. The two PointTrans overloads convert between
 * those flat lists and point lists, dropping z on the way in and writing z as 0 on the way out.
 * The translate and bounds methods reach each item's layer through its "GraphicLayer" property and
 * build on those conversions. SnapCalculCore separately maps a position onto a grid of SnapSize
 * cells, limited to the screen.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows;

namespace LibrarySolution
{
    /// <summary>
    /// 포인트 함수 사이즈
    /// </summary>
    public static class PointFunc
    {
        public static void Init()
        {
        }

        /// <summary>
        /// Items의 모든 좌표에 Point만큼 더해줌
        /// </summary>
        /// <param name="items"></param>
        /// <param name="pt"></param>
        public static void PointPlusTrans(List<GraphicsCommStruct> items, Point pt)
        {
            foreach (GraphicsCommStruct key in items)
            {
                // The property is looked up by name on every item, and the value found there is
                // cast to GraphicsLayer before its coordinates are read.
                var prop = key.GetProperty("GraphicLayer", false);
                GraphicsLayer item = key[prop.Field] as GraphicsLayer;
                // The flat list becomes points for the shift. It is then rebuilt by the other
                // overload, so each item's z values come back as 0 whatever they held before.
                HwCommList<Point> MarkerPts = PointTrans(item.Point);
                for (int i = 0; i < MarkerPts.Count; i++)
                {
                    // The offset goes to every vertex, so a point (10, 20) with pt (5, -3) becomes
                    // (15, 17).
                    MarkerPts[i] = new Point(MarkerPts[i].X + pt.X, MarkerPts[i].Y + pt.Y);
                }
                item.Point = PointTrans(MarkerPts);
            }
        }

        /// <summary>
        /// Items의 모든 좌표에 Point만큼 빼줌
        /// </summary>
        /// <param name="items"></param>
        /// <param name="pt"></param>
        public static void PointMinusTrans(List<GraphicsCommStruct> items, Point pt)
        {
            foreach (GraphicsCommStruct key in items)
            {
                var prop = key.GetProperty("GraphicLayer", false);
                GraphicsLayer item = key[prop.Field] as GraphicsLayer;
                HwCommList<Point> MarkerPts = PointTrans(item.Point);
                for (int i = 0; i < MarkerPts.Count; i++)
                {
                    // This mirrors PointPlusTrans, subtracting instead: (10, 20) minus (5, -3)
                    // gives (5, 23).
                    MarkerPts[i] = new Point(MarkerPts[i].X - pt.X, MarkerPts[i].Y - pt.Y);
                }
                item.Point = PointTrans(MarkerPts);
            }
        }

        /// <summary>
        /// Items의 외각선에 맞는 Rect를 만들어 줌
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static Rect GetObjectsBoundRect(List<GraphicsCommStruct> items)
        {
            // The extremes start inverted, so the first item's rectangle replaces them; if no item
            // contributes, they keep these starting values.
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;

            foreach (GraphicsCommStruct item in items)
            {
                var prop = item.GetProperty("GraphicLayer", false);
                // Items with no GraphicLayer property, or whose value is not a GraphicsLayer, are
                // skipped and do not widen the bounds.
                if (prop is null)
                    continue;

                GraphicsLayer graphicsLayer = item[prop.Field] as GraphicsLayer;
                if (graphicsLayer is null)
                    continue;
                // Each item adds its own bounding rectangle, and only those rectangles' corners
                // grow the union.
                Rect rt = PointTransRect(graphicsLayer.Point);
                minX = Math.Min(rt.TopLeft.X, minX);
                minY = Math.Min(rt.TopLeft.Y, minY);
                maxX = Math.Max(rt.BottomRight.X, maxX);
                maxY = Math.Max(rt.BottomRight.Y, maxY);
            }
            return new Rect(new Point(minX, minY), new Point(maxX, maxY));
        }

        /// <summary>
        /// Point의 item V순서(0,1,2,3,4,5)를 가진 HwCommList&lt;Point&gt;를 반환
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static HwCommList<Point> PointTrans(HwCommList<double> items)
        {
            HwCommList<Point> pt = new HwCommList<Point>(null);
            // The list is walked in steps of three: entry i is X, entry i + 1 is Y and entry i + 2
            // (z) is ignored. For example, [1, 2, 0, 3, 4, 0] yields (1, 2) and (3, 4). Each
            // triple's first two entries must exist.
            for (int i = 0; i < items.Count; i += 3)
            {
                if (i/3 == items.Count)
                {
                    break;
                }
                Point po = new Point();
                po.X = items[i];
                po.Y = items[i + 1];
                pt.Add(po);
            }
            return pt;
        }

        /// <summary>
        /// Point의 item V순서(0,1,2,3,4,5)를 가진 Rect를 반환
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static Rect PointTransRect(HwCommList<double> items)
        {
            Rect rt = new Rect();
            HwCommList<Point> Pts = PointTrans(items);
            // With exactly two points, Rect(Point, Point) takes them as opposite corners and
            // orders them itself. So (5, 4) and (2, 0) give X=2, Y=0, width 3 and height 4.
            if (Pts.Count == 2)
            {
                rt = new Rect(Pts[0], Pts[1]);
            }
            else
            {
                // With any other count, the box is the min/max of every vertex. For example, (5,
                // 1), (2, 4) and (3, 0) span (2, 0) to (5, 4).
                double minX = double.MaxValue;
                double minY = double.MaxValue;
                double maxX = double.MinValue;
                double maxY = double.MinValue;
                for (int i = 0; i < Pts.Count; i++)
                {
                    minX = Math.Min(Pts[i].X, minX);
                    minY = Math.Min(Pts[i].Y, minY);
                    maxX = Math.Max(Pts[i].X, maxX);
                    maxY = Math.Max(Pts[i].Y, maxY);
                }
                rt = new Rect(new Point(minX, minY), new Point(maxX, maxY));
            }
            return rt;
        }

        /// <summary>
        /// Point의 x,y를 item에 V순서(0,1,2,3,4,5)를 가진 HwCommList&lt;double&gt;로 반환
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static HwCommList<double> PointTrans(HwCommList<Point> items)
        {
            HwCommList<double> pt = new HwCommList<double>(null);
            foreach (Point key in items)
            {
                pt.Add(key.X);
                pt.Add(key.Y);
                // The third slot of every triple is written as 0, which keeps the list in the
                // layout the double-list overload reads back.
                pt.Add(0);
            }
            return pt;
        }

        /// <summary>
        /// Scales each point by the ratio of the previous size to the current size, per axis. For
        /// example, PreSize 1920x1080 with CurrentSize 960x540 gives ratio 2, so (100, 50) becomes
        /// (200, 100). The list is changed in place.
        /// </summary>
        public static void ScreenSizeChangeTransPoint(Size CurrentSize, Size PreSize, ref HwCommList<Point> item)
        {
            double widthrate = PreSize.Width / CurrentSize.Width;
            double heightrate = PreSize.Height / CurrentSize.Height;

            for (int i = 0; i < item.Count; i++)
                item[i] = (new Point(item[i].X * widthrate, item[i].Y * heightrate));
        }

        /// <summary>
        /// Scales both axes by a single factor so shapes keep their aspect ratio. If the widths
        /// match, the height ratio is used for both axes. Otherwise the width ratio is used and
        /// height changes are ignored. For example, Pre 800x600 against Current 400x500 uses 2 for
        /// both X and Y.
        /// </summary>
        public static void ScreenSizeChangeTransPointForPieAndPanel(Size CurrentSize, Size PreSize, ref HwCommList<Point> item)
        {
            double widthrate = PreSize.Width / CurrentSize.Width;
            double heightrate = 1;

            if (CurrentSize.Width == PreSize.Width)
            {
                heightrate = PreSize.Height / CurrentSize.Height;
                widthrate = heightrate;
            }
            else
            {
                heightrate = widthrate;
            }

            for (int i = 0; i < item.Count; i++)
                item[i] = (new Point(item[i].X * widthrate, item[i].Y * heightrate));
        }

        /// <summary>
        /// Right and Bottom share the values of RIGHT and BOTTOM, so either spelling compares
        /// equal.
        /// </summary>
        public enum SizeChangeTypes
        {
            LEFT,
            RIGHT,
            TOP,
            BOTTOM,
            None,
            MouseDragMove,
            Total,
            Right = RIGHT,
            Bottom = BOTTOM
        }

        /// <summary>
        /// Returns the top-left corner snapped to the SnapSize grid for a move (None) or a resize
        /// from one side. Cells beyond the screen fall back to edge values, and the result is then
        /// shifted so that TotalSize fits on screen.
        /// </summary>
        public static Point SnapCalculCore(Size ScreenSize, Size SnapSize, Point pt, SizeChangeTypes SizeDirect, Rect TotalSize, ref bool Result)
        {
            // NaN marks an axis for which no grid cell was found. The checks after the side
            // adjustments rely on it.
            Point ReCalculPoint = new Point(double.NaN, double.NaN);
            Result = true;
            double DisplayDevide_x = ScreenSize.Width / SnapSize.Width;
            double DisplayDevide_y = ScreenSize.Height / SnapSize.Height;
            Point OgPt;
            if (SizeDirect == SizeChangeTypes.None)
            {
                // For a move, the reference position is the total rectangle's location minus pt.
                // For a resize, it is the location itself.
                OgPt = new Point(TotalSize.X - pt.X, TotalSize.Y - pt.Y);
            }
            else
            {
                OgPt = TotalSize.Location;
            }

            // This finds the first cell whose right bound passes the position, and stores that
            // cell's index. For example, a snap width of 100 with OgPt.X = 250 stops at i = 3,
            // giving cell 2. If no bound up to the last cell is greater, X stays NaN.
            for (int i = 1; i < DisplayDevide_x + 1; i++)
            {
                if (OgPt.X < SnapSize.Width * i)
                {
                    ReCalculPoint.X = i - 1;
                    break;
                }
            }

            // The same search is run vertically with the snap height.
            for (int i = 1; i < DisplayDevide_y + 1; i++)
            {
                if (OgPt.Y < i * SnapSize.Height)
                {
                    ReCalculPoint.Y = i - 1;
                    break;
                }
            }

            if (SizeDirect == SizeChangeTypes.RIGHT)
            {
                // Resizing to the right moves one cell further. An X that is still NaN stays NaN.
                ReCalculPoint.X = ReCalculPoint.X + 1;
            }
            else if (SizeDirect == SizeChangeTypes.LEFT)
            {
                // Resizing left steps back one cell. The step is undone if that cell's right edge
                // lies left of pt.X. For example, a cell width of 100, cell 2 and pt.X = 250: cell
                // 1 ends at 200 < 250, so the result returns to cell 2.
                ReCalculPoint.X = ReCalculPoint.X - 1;
                if (ReCalculPoint.X * SnapSize.Width + SnapSize.Width < pt.X)
                    ReCalculPoint.X = ReCalculPoint.X + 1;
            }

            else if (SizeDirect == SizeChangeTypes.TOP)
            {
                // Same rule as LEFT, applied vertically with pt.Y.
                ReCalculPoint.Y = ReCalculPoint.Y - 1;
                if (ReCalculPoint.Y * SnapSize.Height + SnapSize.Height < pt.Y)
                    ReCalculPoint.Y = ReCalculPoint.Y + 1;
            }
            else if (SizeDirect == SizeChangeTypes.BOTTOM)
            {
                ReCalculPoint.Y = ReCalculPoint.Y + 1;
            }
            bool IsNaNPointX = false;
            bool IsNaNPointY = false;

            double xFinal = 0;
            double yFinal = 0;

            if (double.IsNaN(ReCalculPoint.X))
            {
                IsNaNPointX = true;
                // Past the screen, LEFT places X at the screen width minus the object's width, or
                // minus one cell if the width is 0. Other directions go one width past the edge.
                // The clamp at the end then pulls that back when the width is positive.
                if (OgPt.X >= ScreenSize.Width)
                {
                    if (SizeDirect == SizeChangeTypes.LEFT)
                    {
                        if (TotalSize.Width == 0)
                            xFinal = ScreenSize.Width - SnapSize.Width;
                        else
                            xFinal = ScreenSize.Width - TotalSize.Width;
                    }
                    else
                    {
                        if (TotalSize.Width == 0)
                            xFinal = ScreenSize.Width + SnapSize.Width;
                        else
                            xFinal = ScreenSize.Width + TotalSize.Width;
                    }

                }
                else if (OgPt.X <= 0)
                {
                    // The position is at or before the origin, so X becomes 0; other NaN cases
                    // also keep the default 0.
                    xFinal = 0;
                }
            }
            else
            {
                IsNaNPointX = false;
            }

            if (double.IsNaN(ReCalculPoint.Y))
            {
                IsNaNPointY = true;

                // The vertical fallback follows the same rule as X, with TOP playing the role of
                // LEFT.
                if (OgPt.Y >= ScreenSize.Height)
                {
                    if (SizeDirect == SizeChangeTypes.TOP)
                    {
                        if (TotalSize.Height == 0)
                        {
                            yFinal = ScreenSize.Height - SnapSize.Height;
                        }
                        else
                        {
                            yFinal = ScreenSize.Height - TotalSize.Height;
                        }
                    }
                    else
                    {
                        if (TotalSize.Height == 0)
                            yFinal = ScreenSize.Height + SnapSize.Height;
                        else
                            yFinal = ScreenSize.Height + TotalSize.Height;
                    }

                }
                else if (OgPt.Y <= 0)
                    yFinal = 0;
            }
            else
            {
                IsNaNPointY = false;
            }

            if (IsNaNPointX == false && IsNaNPointY == false)
            {
                // Both axes found a cell, so the cell indices are turned back into coordinates:
                // cell (2, 3) with 100x50 cells gives (200, 150).
                pt = new Point(ReCalculPoint.X * SnapSize.Width, ReCalculPoint.Y * SnapSize.Height);
            }
            else
            {
                // Each axis uses its own fallback only when that axis is NaN; the other axis still
                // comes from its grid cell.
                double x = 0;
                double y = 0;
                if (IsNaNPointX)
                    x = xFinal;
                else
                    x = ReCalculPoint.X * SnapSize.Width;

                if (IsNaNPointY)
                    y = yFinal;
                else
                    y = ReCalculPoint.Y * SnapSize.Height;


                pt = new Point(x, y);
            }

            // This keeps the whole rectangle on screen. For example, screen width 1000, pt.X 900
            // and width 200 give 800.
            if (pt.X + TotalSize.Width > ScreenSize.Width)
                pt.X = ScreenSize.Width - TotalSize.Width;
            if (pt.Y + TotalSize.Height > ScreenSize.Height)
                pt.Y = ScreenSize.Height - TotalSize.Height;

            return pt;
        }
    }
}
