/*
 * Draws the snap grid, snaps points to it, docks a dragged shape against the edges of the other
 * shapes on the panel, and manages the selection together with its resize adorner. The docking
 * methods take a proposed top-left point and return an adjusted one. Along the way they show or
 * hide the guide lines on _PreviewObjectMove. The selection methods share the SelectedItem list,
 * isSelectMode, KeyOfStandard and the cached adorner fields, and every change of the selection
 * ends by rebuilding the ResizingAdorner through CoreSelectedRectSizeRefresh. Every loop over
 * DrawPannel.Children casts each child to ShapeEx, so the panel must hold only ShapeEx elements or
 * the cast throws InvalidCastException.
 */
using sydetro;
using sydetro.Wpf.Graph;
using GarphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        /// <summary>
        /// Paints the snap grid as a tiled DrawingBrush. One snap cell is drawn once, with a dot at
        /// each of its four corners, and WPF repeats that tile across a rectangle of SnapRenderSize
        /// anchored at (0,0).
        /// </summary>
        void CoreDrawingSnapGrid(ImageCanvas.DrawOnRender e, Size SnapRenderSize)
        {
            // Without an option set there is no snap size or grid colour, so nothing is drawn.
            if (CurrentOption == null) return;
            var dm = new DrawingGroup();

            Brush brush = CurrentOption.GridLineColor.ToSolidColorBrush();
            Pen pen = new Pen(brush, 0.5);
            // Freezing the pen and, below, the geometry and brush makes them immutable, so WPF
            // does not track changes on them while they are reused for every tile.
            if (pen.CanFreeze) pen.Freeze();

            // The dot radius is divided by the zoom so the dots keep about the same size on
            // screen. At zoom 2 the radius is 0.25 units, which scales back to 0.5 pixels.
            double PointSizeParam = 0.5 / CurrentZoom;

            GeometryGroup geometryGroup = new GeometryGroup();
            bool drawDots = true;
            if (drawDots)
            {
                // The dots sit on all four corners of the cell, so where tiles meet, neighbouring
                // tiles place their dots on the same grid intersection.
                geometryGroup.Children.Add(new EllipseGeometry(new Point(0, 0), PointSizeParam, PointSizeParam));

                geometryGroup.Children.Add(new EllipseGeometry(new Point(CurrentOption.SnapSizeWidth, 0), PointSizeParam, PointSizeParam));
                geometryGroup.Children.Add(new EllipseGeometry(new Point(CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight), PointSizeParam, PointSizeParam));
                geometryGroup.Children.Add(new EllipseGeometry(new Point(0, CurrentOption.SnapSizeHeight), PointSizeParam, PointSizeParam));
            }
            else
            {
                pen = new Pen(brush, 1);
                geometryGroup.Children.Add(new LineGeometry(new Point(0, 0), new Point(0, CurrentOption.SnapSizeWidth)));
                geometryGroup.Children.Add(new LineGeometry(new Point(0, CurrentOption.SnapSizeHeight), new Point(CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight)));
            }
            // The same brush fills the dots and the pen outlines them.
            dm.Children.Add(new GeometryDrawing(brush, pen, geometryGroup));

            if (geometryGroup.CanFreeze) geometryGroup.Freeze();
            var brush1 = new DrawingBrush();
            brush1.Drawing = dm;
            brush1.Stretch = Stretch.None;
            brush1.ViewportUnits = BrushMappingMode.Absolute;
            // An absolute viewport of exactly one snap cell makes the tile period equal to
            // SnapSizeWidth by SnapSizeHeight in panel units. For example, a 20x10 snap gives dots
            // every 20 units across and every 10 units down.
            brush1.Viewport = new Rect(0, 0, CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight);
            brush1.TileMode = TileMode.Tile;
            if (brush1.CanFreeze) brush1.Freeze();
            // The rectangle has no pen, so only the tiled dots are visible.
            e.gr.DrawRectangle(brush1, null, new Rect(SnapRenderSize));
        }
        /// <summary>
        /// Setting the value stores it and immediately re-applies the snap overlay visibility
        /// through CoreSnapRefresh.
        /// </summary>
        public bool ShowGridLine
        {
            get
            {
                return _isShowGridLine;
            }
            set
            {
                _isShowGridLine = value;
                CoreSnapRefresh();
            }
        }
        /// <summary>
        /// Shows at most one of the two snap overlays, according to CurrentOption.SnapPosType, and
        /// refreshes the overlay it shows. When no option is set, both overlays keep their current
        /// state.
        /// </summary>
        void CoreSnapRefresh()
        {
            if (CurrentOption == null) return;

            switch (CurrentOption.SnapPosType)
            {
                case SnapPosType.None:
                    SnapTop.Visibility = Visibility.Hidden;
                    SnapBottom.Visibility = Visibility.Hidden;
                    break;
                case SnapPosType.Top:
                    SnapTop.Visibility = Visibility.Visible;
                    SnapTop.Refresh();
                    SnapBottom.Visibility = Visibility.Hidden;
                    break;
                case SnapPosType.Bottom:
                    SnapBottom.Visibility = Visibility.Visible;
                    SnapBottom.Refresh();
                    SnapTop.Visibility = Visibility.Hidden;
                    break;
                // Any other SnapPosType value leaves both overlays exactly as they were.
                default:
                    break;
            }
        }



        /// <summary>
        /// Rounds a point to the nearest grid intersection and returns that intersection in panel
        /// coordinates, clamped to GetScreenSize. It reads CurrentOption without a null check, so
        /// an option must be set before calling it.
        /// </summary>
        public Point GirdLineCalCul(Point pt)
        {
            // These are the number of snap cells that fit across and down the panel. They bound
            // the search loops and may be fractional.
            double PannelItemGap_X = DrawPannel.ActualWidth / CurrentOption.SnapSizeWidth;
            double PannelItemGap_Y = DrawPannel.ActualHeight / CurrentOption.SnapSizeHeight;

            Point reaultPointIndex = new Point(double.NaN, double.NaN);
            double PannelItemHarfGap_X = CurrentOption.SnapSizeWidth / 2;
            // For each cell i, a point at or before the cell's midpoint rounds to i, and a point
            // up to the cell's far edge rounds to i + 1. With width 10, X = 14 fails both tests at
            // i = 0 (5 and 10), then passes at i = 1 (midpoint 15) and gives index 1, which is 10.
            // X = 17 passes the far-edge test at i = 1 (20) and gives index 2, which is 20. A
            // negative X gives index 0.
            for (int i = 0; i < PannelItemGap_X; i++)
            {
                double CheckValue = i * CurrentOption.SnapSizeWidth + PannelItemHarfGap_X;
                if (CheckValue >= pt.X)
                {
                    reaultPointIndex.X = i;
                    break;
                }
                else
                {
                    double DValue = CheckValue + PannelItemHarfGap_X;
                    if (DValue >= pt.X)
                    {
                        reaultPointIndex.X = i + 1;
                        break;
                    }
                }
            }
            double PannelItemHarfGap_Y = CurrentOption.SnapSizeHeight / 2;
            for (int i = 0; i < PannelItemGap_Y; i++)
            {
                double CheckValue = i * CurrentOption.SnapSizeHeight + PannelItemHarfGap_Y;
                if (CheckValue >= pt.Y)
                {
                    reaultPointIndex.Y = i;
                    break;
                }
                else
                {
                    double DValue = CheckValue + PannelItemHarfGap_Y;
                    if (DValue >= pt.Y)
                    {
                        reaultPointIndex.Y = i + 1;
                        break;
                    }

                }
            }

            // A point past every tested cell falls back to the cell count, so the result becomes
            // the panel's actual width or height.
            if (double.IsNaN(reaultPointIndex.X)) reaultPointIndex.X = PannelItemGap_X;
            if (double.IsNaN(reaultPointIndex.Y)) reaultPointIndex.Y = PannelItemGap_Y;

            Point resultPT = new Point(reaultPointIndex.X * CurrentOption.SnapSizeWidth, reaultPointIndex.Y * CurrentOption.SnapSizeHeight);
            // The result never exceeds the screen size, even when the panel is larger than it.
            if (resultPT.X > GetScreenSize.Width)
                resultPT.X = GetScreenSize.Width;
            if (resultPT.Y > GetScreenSize.Height)
                resultPT.Y = GetScreenSize.Height;
            return resultPT;
        }

        /// <summary>
        /// Docks a moving shape, whose top-left is RealPoint and whose size is TotalSize, to the
        /// edges of the other shapes within a fixed tolerance. It returns the adjusted top-left and
        /// draws the guide lines. Result is only ever set to true here, so the caller must pass
        /// false to learn whether any docking happened.
        /// </summary>
        public Point CalCulAutoDocking(ShapeEx Curitem, Point RealPoint, Rect TotalSize, ref bool Result)
        {

            // This is the tolerance, in panel units, on either side of a target edge.
            double MargineOffSet = 5;

            bool ExistX = false;
            ShapeEx HorizItem = null;
            int Xdoc = 0;
            // The first X pass compares the other shapes' left edges with both edges of the moving
            // shape, and the first matching shape wins. For example, another shape with left edge
            // 100 and RealPoint.X = 97 (inside 95 to 105) sets X to 100.
            foreach (ShapeEx i in DrawPannel.Children)
            {
                if (Curitem.Equals(i)) continue;
                double realPoint_x = i.ShapeExRenderSize.X;
                if ((realPoint_x - MargineOffSet) <= RealPoint.X &&
                    (realPoint_x + MargineOffSet) >= RealPoint.X)
                {
                    RealPoint.X = i.ShapeExRenderSize.X;
                    // Xdoc records which edge of the moving shape docked: 0 for its left edge, 1
                    // for its right edge.
                    Result = true;
                    ExistX = true;
                    HorizItem = i;
                    Xdoc = 0;
                    break;
                }
                else
                {
                    // The moving shape's right edge docks to the other shape's left edge. With
                    // width 40 and RealPoint.X = 57, the right edge is 97, which lies within 100 ±
                    // 5, so X becomes 60.
                    if ((realPoint_x - MargineOffSet) <= RealPoint.X + TotalSize.Width &&
                         (realPoint_x + MargineOffSet) >= RealPoint.X + TotalSize.Width)
                    {
                        RealPoint.X = realPoint_x - TotalSize.Width;
                        Result = true;
                        ExistX = true;
                        HorizItem = i;
                        Xdoc = 1;
                        break;
                    }
                }
            }

            // The other shapes' right edges are tried only when no left edge matched, so left
            // edges always take precedence.
            if (!ExistX)
            {
                foreach (ShapeEx i in DrawPannel.Children)
                {
                    if (Curitem.Equals(i)) continue;
                    double realPoint_x = i.ShapeExRenderSize.Right;
                    if ((realPoint_x - MargineOffSet) <= RealPoint.X &&
                    (realPoint_x + MargineOffSet) >= RealPoint.X)
                    {
                        RealPoint.X = (i.ShapeExRenderSize.Right);
                        Result = true;
                        ExistX = true;
                        HorizItem = i;
                        Xdoc = 0;
                        break;
                    }
                    else
                    {
                        if ((realPoint_x - MargineOffSet) <= RealPoint.X + TotalSize.Width &&
                             (realPoint_x + MargineOffSet) >= RealPoint.X + TotalSize.Width)
                        {
                            RealPoint.X = (realPoint_x - TotalSize.Width);
                            Result = true;
                            ExistX = true;
                            HorizItem = i;
                            Xdoc = 1;
                            break;
                        }
                    }
                }
            }

            // The Y passes repeat the X logic with Top and then Bottom edges and the shape's
            // height. They use the RealPoint.X already adjusted by the X passes.
            bool ExistY = false;
            ShapeEx VerticalItem = null;
            int YDoc = 0;
            foreach (ShapeEx i in DrawPannel.Children)
            {
                if (Curitem.Equals(i)) continue;
                double realPoint_y = i.ShapeExRenderSize.Y;
                if ((realPoint_y - MargineOffSet) <= RealPoint.Y &&
                    (realPoint_y + MargineOffSet) >= RealPoint.Y)
                {
                    RealPoint.Y = i.ShapeExRenderSize.Y;
                    Result = true;
                    ExistY = true;
                    VerticalItem = i;
                    YDoc = 0;
                    break;
                }
                else
                {
                    if ((realPoint_y - MargineOffSet) <= RealPoint.Y + TotalSize.Height &&
                         (realPoint_y + MargineOffSet) >= RealPoint.Y + TotalSize.Height)
                    {
                        RealPoint.Y = realPoint_y - TotalSize.Height;
                        Result = true;
                        ExistY = true;
                        VerticalItem = i;
                        YDoc = 1;
                        break;
                    }
                }
            }

            if (!ExistY)
            {
                foreach (ShapeEx i in DrawPannel.Children)
                {
                    if (Curitem.Equals(i)) continue;
                    double realPoint_y = i.ShapeExRenderSize.Bottom;
                    if ((realPoint_y - MargineOffSet) <= RealPoint.Y &&
                    (realPoint_y + MargineOffSet) >= RealPoint.Y)
                    {
                        RealPoint.Y = i.ShapeExRenderSize.Bottom;
                        Result = true;
                        ExistY = true;
                        VerticalItem = i;
                        YDoc = 0;
                        break;
                    }
                    else
                    {
                        if ((realPoint_y - MargineOffSet) <= RealPoint.Y + TotalSize.Height &&
                             (realPoint_y + MargineOffSet) >= RealPoint.Y + TotalSize.Height)
                        {
                            RealPoint.Y = realPoint_y - TotalSize.Height;
                            Result = true;
                            ExistY = true;
                            VerticalItem = i;
                            YDoc = 1;
                            break;
                        }
                    }
                }
            }

            // The vertical guide line runs along the docked X edge, from the moving shape's top
            // down or up to the vertical centre of the shape it docked to.
            if (ExistX)
            {
                if (Xdoc == 0)
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X, RealPoint.Y),
                                new Point(RealPoint.X, HorizItem.ShapeExRenderSize.Y + HorizItem.ShapeExRenderSize.Height / 2), true);
                }
                else
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X + TotalSize.Width, RealPoint.Y),
                               new Point(RealPoint.X + TotalSize.Width, HorizItem.ShapeExRenderSize.Y + HorizItem.ShapeExRenderSize.Height / 2), true);
                }
            }
            else
            {
                // An empty point pair with false hides the guide line when nothing docked on this
                // axis.
                _PreviewObjectMove.SetDockLineX(new Point(), new Point(), false);
            }

            if (ExistY)
            {
                if (YDoc == 0)
                {
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X, RealPoint.Y),
                             new Point(VerticalItem.ShapeExRenderSize.X + VerticalItem.ShapeExRenderSize.Width / 2, RealPoint.Y), true);
                }
                else
                {
                    double Ypos = RealPoint.Y + TotalSize.Height;
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X + TotalSize.Width, Ypos),
                                                           new Point(VerticalItem.ShapeExRenderSize.X + VerticalItem.ShapeExRenderSize.Width / 2, Ypos), true);
                }

            }
            else
            {
                _PreviewObjectMove.SetDockLineY(new Point(), new Point(), false);
            }



            return RealPoint;

        }

        /// <summary>
        /// Orders docking candidates by ascending edge coordinate for List.Sort.
        /// </summary>
        public static int DockingValueCompare(DockingValueInfo x, DockingValueInfo y)
        {
            return x.Value.CompareTo(y.Value);
        }
        /// <summary>
        /// A grid variant of auto-docking. Each edge of the other shapes gets a capture window one
        /// snap cell wide, centred on that edge, and MargineOffset's sign decides which edges are
        /// tried first and which candidates win. It clamps the result to ScreenSize and updates the
        /// guide lines the same way CalCulAutoDocking does.
        /// </summary>
        public Point CalCulAutoDockingGrid(ShapeEx Curitem, Point RealPoint, Size SnapSize, Rect TotalSize, ref bool Result, Point MargineOffset)
        {
            // Despite the names, these hold the full snap width and height, so the capture window
            // spans half a cell on each side of an edge.
            double MargineOffsetHarfW = SnapSize.Width;
            double MargineOffsetHarfY = SnapSize.Height;

            bool BaseDockPosX_Left = false;
            // A positive X offset selects the forward mode. Zero or negative selects the reverse
            // mode, and the Y axis is decided the same way from MargineOffset.Y.
            if (MargineOffset.X <= 0) BaseDockPosX_Left = false; else BaseDockPosX_Left = true;

            bool BaseDockPosY_Left = false;
            if (MargineOffset.Y <= 0) BaseDockPosY_Left = false; else BaseDockPosY_Left = true;


            var DockingPointXList = new List<DockingValueInfo>();
            var DockingPointYList = new List<DockingValueInfo>();
            // Each other shape contributes two X candidates (Left, Right) and two Y candidates
            // (Top, Bottom), each tagged with its owner.
            foreach (ShapeEx i in DrawPannel.Children)
            {
                if (Curitem.Equals(i)) continue;
                DockingPointXList.Add(new DockingValueInfo(i.ShapeExRenderSize.Left, i));
                DockingPointXList.Add(new DockingValueInfo(i.ShapeExRenderSize.Right, i));
                DockingPointYList.Add(new DockingValueInfo(i.ShapeExRenderSize.Top, i));
                DockingPointYList.Add(new DockingValueInfo(i.ShapeExRenderSize.Bottom, i));
            }
            // The list is ascending in forward mode and descending otherwise, and the loops stop
            // at the first hit. With edges 100 and 150 both in range, forward mode picks 100 and
            // reverse mode picks 150.
            DockingPointXList.Sort(DockingValueCompare);
            if (BaseDockPosX_Left)
            {

            }
            else
            {
                DockingPointXList.Reverse();
            }

            DockingPointYList.Sort(DockingValueCompare);
            if (BaseDockPosY_Left)
            {

            }
            else
            {
                DockingPointYList.Reverse();
            }
            Rect RectBaseMove;
            Rect RectBase;

            int XAxis = 0;
            bool ResultX = false;
            ShapeEx XitemResult = null;

            foreach (var i in DockingPointXList)
            {

                if (Curitem.Equals(i.Item)) continue;

                // LineX is the left bound of the window. With snap width 10 and an edge at 100,
                // the tested window in either mode spans 95 to 105.
                double LineX = i.Value - SnapSize.Width / 2;
                if (BaseDockPosX_Left)
                {
                    RectBase = new Rect(LineX - MargineOffsetHarfW, 0, MargineOffsetHarfW, SnapSize.Height);
                    RectBaseMove = new Rect(LineX, 0, MargineOffsetHarfW, SnapSize.Height);
                }
                else
                {
                    RectBase = new Rect(LineX, 0, MargineOffsetHarfW, SnapSize.Height);
                    RectBaseMove = new Rect(LineX + MargineOffsetHarfW, 0, MargineOffsetHarfW, SnapSize.Height);
                }

                // Forward mode probes the moving shape's left edge in this pass. Reverse mode
                // probes its right edge.
                double resulrX;
                if (BaseDockPosX_Left)
                    resulrX = RealPoint.X;
                else
                    resulrX = RealPoint.X + TotalSize.Width;

                if (BaseDockPosX_Left)
                {
                    // Rect.Contains includes the bounds, and the probe's Y of 0 always lies within
                    // 0 to SnapSize.Height, so only the X coordinate decides the match.
                    if (RectBaseMove.Contains(new Point(resulrX, 0)))
                    {
                        RealPoint.X = i.Value; Result = true;
                        XAxis = 0;
                        ResultX = true;
                        XitemResult = i.Item;
                        break;
                    }
                }
                else
                {
                    if (RectBase.Contains(new Point(resulrX, 0)))
                    {
                        RealPoint.X = i.Value - TotalSize.Width;
                        Result = true;
                        XAxis = 1;
                        ResultX = true;
                        XitemResult = i.Item;
                        break;
                    }
                }
            }
            // The second pass probes the opposite edge: the right edge in forward mode and the
            // left edge in reverse mode. It runs only while Result is still false. With snap 10,
            // width 40, edges 100 and 150 and RealPoint.X = 57, the first pass misses and this
            // pass matches the right edge 97 against 100, giving X = 60.
            if (!Result)
            {
                foreach (var i in DockingPointXList)
                {
                    if (Curitem.Equals(i.Item)) continue;

                    double LineX = i.Value - SnapSize.Width / 2; ;
                    if (BaseDockPosX_Left)
                    {
                        RectBase = new Rect(LineX, 0, MargineOffsetHarfW, SnapSize.Height);
                        RectBaseMove = new Rect(LineX + MargineOffsetHarfW, 0, MargineOffsetHarfW, SnapSize.Height);
                    }
                    else
                    {
                        RectBase = new Rect(LineX - MargineOffsetHarfW, 0, MargineOffsetHarfW, SnapSize.Height);
                        RectBaseMove = new Rect(LineX, 0, MargineOffsetHarfW, SnapSize.Height);
                    }
                    double resulrX;
                    if (BaseDockPosX_Left)
                    {
                        resulrX = RealPoint.X + TotalSize.Width;
                    }
                    else
                    {
                        resulrX = RealPoint.X;
                    }

                    if (BaseDockPosX_Left)
                    {
                        if (RectBase.Contains(new Point(resulrX, 0)))
                        {
                            RealPoint.X = (i.Value - TotalSize.Width);
                            Result = true;
                            XAxis = 1;
                            ResultX = true;
                            XitemResult = i.Item;
                            break;
                        }
                    }
                    else
                    {
                        if (RectBaseMove.Contains(new Point(resulrX, 0)))
                        {
                            RealPoint.X = (i.Value);
                            Result = true;
                            XAxis = 0;
                            ResultX = true;
                            XitemResult = i.Item;
                            break;
                        }
                    }
                }
            }
            // Clamping keeps the shape inside 0 to ScreenSize.Width. It runs after docking, so it
            // can move the shape off the edge it just docked to.
            if (RealPoint.X <= 0) RealPoint.X = 0;
            if (RealPoint.X + TotalSize.Width >= ScreenSize.Width) RealPoint.X = ScreenSize.Width - TotalSize.Width; ;


            Rect RectYBaseMove = new Rect();
            Rect RectYBase = new Rect();

            int YAxis = 0;
            bool ResultY = false;
            ShapeEx YitemResult = null;

            // The Y passes mirror the X passes, using Top and Bottom candidates, the snap height
            // as window size, and the sign of MargineOffset.Y.
            foreach (var i in DockingPointYList)
            {

                if (Curitem.Equals(i.Item)) continue;

                double LineY = i.Value - SnapSize.Height / 2;
                if (BaseDockPosY_Left)
                {
                    RectYBase = new Rect(0, LineY - MargineOffsetHarfY, SnapSize.Width, MargineOffsetHarfY);
                    RectYBaseMove = new Rect(0, LineY, SnapSize.Width, MargineOffsetHarfY);
                }
                else
                {
                    RectYBase = new Rect(0, LineY, SnapSize.Width, MargineOffsetHarfY);
                    RectYBaseMove = new Rect(0, LineY + MargineOffsetHarfY, SnapSize.Width, MargineOffsetHarfY);
                }
                double resulrY;
                if (BaseDockPosY_Left)
                {
                    resulrY = RealPoint.Y;
                }
                else
                {
                    resulrY = RealPoint.Y + TotalSize.Height;
                }
                if (BaseDockPosY_Left)
                {
                    if (RectYBaseMove.Contains(new Point(0, resulrY)))
                    {
                        RealPoint.Y = i.Value;
                        Result = true;
                        ResultY = true;
                        YitemResult = i.Item;
                        YAxis = 0;
                        break;
                    }
                }
                else
                {
                    if (RectYBase.Contains(new Point(0, resulrY)))
                    {
                        RealPoint.Y = i.Value - TotalSize.Height;
                        Result = true;
                        ResultY = true;
                        YitemResult = i.Item;
                        YAxis = 1;
                        break;
                    }
                }
            }



            // The trailing-edge Y pass runs only when the leading-edge Y pass found no dock.
            // Unlike the other loops it does not skip entries
            // owned by Curitem, though the list never holds them.
            if (!ResultY)
            {
                foreach (var i in DockingPointYList)
                {
                    double LineY = i.Value - SnapSize.Height / 2;
                    if (BaseDockPosY_Left)
                    {
                        RectYBase = new Rect(0, LineY, SnapSize.Width, MargineOffsetHarfY);
                        RectYBaseMove = new Rect(0, LineY + MargineOffsetHarfY, SnapSize.Width, MargineOffsetHarfY);
                    }
                    else
                    {
                        RectYBase = new Rect(0, LineY - MargineOffsetHarfY, SnapSize.Width, MargineOffsetHarfY);
                        RectYBaseMove = new Rect(0, LineY, SnapSize.Width, MargineOffsetHarfY);
                    }
                    double resulrY;
                    if (BaseDockPosY_Left)
                    {
                        resulrY = RealPoint.Y + TotalSize.Height;
                    }
                    else
                    {
                        resulrY = RealPoint.Y;
                    }
                    if (BaseDockPosY_Left)
                    {
                        if (RectYBase.Contains(new Point(0, resulrY)))
                        {
                            RealPoint.Y = i.Value - TotalSize.Height;
                            Result = true;
                            ResultY = true;
                            YitemResult = i.Item;
                            YAxis = 0;
                            break;
                        }
                    }
                    else
                    {
                        if (RectYBaseMove.Contains(new Point(0, (resulrY))))
                        {
                            RealPoint.Y = i.Value;
                            Result = true;
                            ResultY = true;
                            YitemResult = i.Item;
                            YAxis = 1;
                            break;
                        }
                    }

                }
            }

            // The same clamp as for X, using ScreenSize.Height and the shape's height.
            if (RealPoint.Y <= 0) RealPoint.Y = 0;
            if (RealPoint.Y + TotalSize.Height >= ScreenSize.Height) RealPoint.Y = ScreenSize.Height - TotalSize.Height; ;

            // The guide line goes at the left edge when XAxis is 0 and at the right edge when it
            // is 1, ending level with the vertical centre of the matched shape.
            if (ResultX)
            {
                if (XAxis == 0)
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X, RealPoint.Y),
                                new Point(RealPoint.X, XitemResult.ShapeExRenderSize.Y + XitemResult.ShapeExRenderSize.Height / 2), true);
                }
                else
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X + TotalSize.Width, RealPoint.Y),
                               new Point(RealPoint.X + TotalSize.Width, XitemResult.ShapeExRenderSize.Y + XitemResult.ShapeExRenderSize.Height / 2), true);
                }
            }
            else
            {
                _PreviewObjectMove.SetDockLineX(new Point(), new Point(), false);
            }

            if (ResultY)
            {
                // YAxis 0 draws the horizontal guide at RealPoint.Y. Any other value draws it at
                // RealPoint.Y plus the height, ending at the horizontal centre of the matched
                // shape.
                if (YAxis == 0)
                {
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X, RealPoint.Y),
                             new Point(YitemResult.ShapeExRenderSize.X + YitemResult.ShapeExRenderSize.Width / 2, RealPoint.Y), true);
                }
                else
                {
                    double Ypos = RealPoint.Y + TotalSize.Height;
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X + TotalSize.Width, Ypos),
                                                           new Point(YitemResult.ShapeExRenderSize.X + YitemResult.ShapeExRenderSize.Width / 2, Ypos), true);
                }

            }
            else
            {
                _PreviewObjectMove.SetDockLineY(new Point(), new Point(), false);
            }



            return RealPoint;

        }


        /// <summary>
        /// Clears the whole selection: it leaves select mode, resets KeyOfStandard to -1, clears
        /// IsSelected on every selected ShapeEx, empties SelectedItem and removes the resize
        /// adorner. Passing false suppresses the selection event so a caller can reselect without a
        /// spurious deselect notification.
        /// </summary>
        public void SelectAllNone(bool isEvent = true)
        {
            isSelectMode = false;
            KeyOfStandard = -1;
            foreach (UIElement i in SelectedItem)
            {
                if (i == null) continue;
                if (i is ShapeEx)
                {
                    var s = i as ShapeEx;
                    s.IsSelected = false;
                }
            }
            if (SelectedItem.Count != 0) SelectedItem.Clear();
            if (SelectedObjectaLayer != null)
            {
                // Every ResizingAdorner on DrawPannel is disposed and removed, not only the cached
                // one. Other adorner types stay in the layer.
                Adorner[] adorners = SelectedObjectaLayer.GetAdorners(DrawPannel);
                if (adorners != null)
                {
                    if (adorners.Length != 0)
                    {
                        foreach (var i in adorners)
                        {
                            if (!(i is ResizingAdorner)) continue;
                            var IAD = (ResizingAdorner)i;
                            IAD.Dispose();
                            SelectedObjectaLayer.Remove(IAD);
                        }
                    }
                }
                SelectedObjectaLayerResizeAdorner = null;
            }
            // The event receives false together with SelectedItem, which has already been emptied.
            if (isEvent)
            {
                if (EventEventItemSelected != null)
                    EventEventItemSelected.Invoke(false, SelectedItem);
            }
        }
        /// <summary>
        /// Replaces the selection with the given list. An empty list clears the selection.
        /// Otherwise it updates the IsSelected flags, optionally rebuilds the resize adorner,
        /// raises the selection event and takes keyboard focus.
        /// </summary>
        public void SelectedItemFunc(List<ShapeEx> items, bool isSelect = true, bool isRanegView = true)
        {
            if (items.Count == 0)
            {
                SelectAllNone();
            }
            else
            {
                // KeyOfStandard is reset only when exactly one item is selected.
                if (items.Count == 1)
                {
                    KeyOfStandard = -1;
                }
                // Only items that leave the selection are deselected. Items kept in it are set
                // again in the loop below.
                foreach (ShapeEx i in SelectedItem)
                    if (i != null && !items.Contains(i)) i.IsSelected = false;
                // The old list is cleared before the new one is assigned, so passing the
                // SelectedItem list itself would leave an empty selection. SelecteItemRefresh
                // copies the list first for this reason.
                if (SelectedItem.Count != 0) SelectedItem.Clear();
                // The caller's list object becomes the selection, so later changes to it through
                // SelectedItem also change the caller's list.
                SelectedItem = items;
                isSelectMode = isSelect;
                foreach (ShapeEx i in items)
                    i.IsSelected = isSelect;
                // Passing isRanegView = false selects the items without rebuilding the resize
                // adorner.
                if (isRanegView)
                    CoreSelectedRectSizeRefresh(SelectedItem);
                if (EventEventItemSelected != null)
                    EventEventItemSelected.Invoke(isSelect, items);
                // Focus goes to the drawing control after every non-empty selection.
                this.Focus();
            }
        }
        /// <summary>
        /// Selects the top-level shape that carries the given Key. For a group, the key is matched
        /// against its direct children and the group itself is selected. Only the first match is
        /// taken.
        /// </summary>
        public void SelectedItemKey(int Key)
        {
            // Leaving select mode first raises a deselect event before the new selection event.
            if (isSelectMode)
                SelectAllNone();
            List<ShapeEx> Curres = new List<ShapeEx>();
            foreach (ShapeEx i in DrawPannel.Children)
            {
                // A group's own Key is not checked; only its children's keys are.
                if (i.ItemType == GroupTypes.Group)
                {
                    bool IsExist = false;
                    foreach (ShapeEx j in i.Children)
                    {
                        if (j.Key == Key)
                        {
                            IsExist = true;
                            break;
                        }
                    }
                    if (IsExist)
                    {
                        Curres.Add(i);
                        break;
                    }
                }
                else
                {
                    if (i.Key == Key)
                    {
                        Curres.Add(i);
                        break;
                    }
                }
            }

            // When no shape matches, the list is empty and SelectedItemFunc clears the selection.
            SelectedItemFunc(Curres, true);
        }

        /// <summary>
        /// Wraps the item in a new list, so the selection never aliases a caller's list here.
        /// </summary>
        public void SelectedOneItem(ShapeEx item)
        {
            SelectedItemFunc(new List<ShapeEx> { item }, true);
        }
        /// <summary>
        /// Unlike SelectedOneItem, the caller's list itself becomes SelectedItem.
        /// </summary>
        public void SelecteItem(List<ShapeEx> item)
        {
            SelectedItemFunc(item, true);
        }
        /// <summary>
        /// Copies the list, clears the selection without an event, then reselects the copy. This
        /// rebuilds the adorner and raises a single selection event, even when the argument is
        /// SelectedItem itself.
        /// </summary>
        public void SelecteItemRefresh(List<ShapeEx> item)
        {
            List<ShapeEx> di = new List<ShapeEx>();

            foreach (var i in item)
                di.Add(i);
            SelectAllNone(false);

            SelectedItemFunc(di, true);
        }
        /// <summary>
        /// Selects every non-fixed shape on the panel, filtered by the object and shape selection
        /// flags, then rebuilds the adorner, raises the selection event and takes focus.
        /// </summary>
        public void SelectAll()
        {
            // On an empty panel only select mode is turned off. SelectedItem and the adorner are
            // left as they were.
            if (DrawPannel.Children.Count == 0)
            {
                isSelectMode = false;
            }
            else
            {
                isSelectMode = true;
                if (SelectedItem.Count != 0) SelectedItem.Clear();
                foreach (ShapeEx i in DrawPannel.Children)
                {
                    // Fixed shapes are neither flagged nor added to SelectedItem.
                    if (i.isFixed) continue;
                    ShapeEx shapeEx = i as ShapeEx;
                    if (shapeEx.ItemType == GroupTypes.Group)
                    {
                        // A group is selected when both kinds are allowed. When one kind is
                        // disabled, it is selected only if it has a direct child of the allowed
                        // kind. When both kinds are off, no group becomes selected.
                        if (isSelectedObejct && isSelectedShape)
                        {
                            shapeEx.IsSelected = true;
                        }
                        else
                        {
                            if (!isSelectedObejct)
                            {
                                bool IsExistShape = false;
                                foreach (ShapeEx d in shapeEx.Children)
                                {
                                    if (d.DrawLargeType == InsertLargeTypes.Shape)
                                    {
                                        IsExistShape = true;
                                        break;
                                    }
                                }
                                if (IsExistShape && isSelectedShape) shapeEx.IsSelected = true;
                            }
                            if (!isSelectedShape)
                            {
                                bool IsExistObject = false;
                                foreach (ShapeEx d in shapeEx.Children)
                                {
                                    if (d.DrawLargeType == InsertLargeTypes.Object)
                                    {
                                        IsExistObject = true;
                                        break;
                                    }
                                }
                                if (IsExistObject && isSelectedObejct) shapeEx.IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        // A single shape's IsSelected simply follows the flag that matches its
                        // DrawLargeType.
                        if (shapeEx.DrawLargeType == InsertLargeTypes.Object)
                        {
                            if (!isSelectedObejct) shapeEx.IsSelected = false; else shapeEx.IsSelected = true;
                        }
                        else
                        {
                            if (!isSelectedShape) shapeEx.IsSelected = false; else shapeEx.IsSelected = true;
                        }

                    }
                    // Every non-fixed shape is added to SelectedItem, including those the filters
                    // left unselected, so the adorner is built over all of them.
                    SelectedItem.Add(shapeEx);
                }

                if (SelectedItem.Count != 0)
                    CoreSelectedRectSizeRefresh(SelectedItem);
                if (EventEventItemSelected != null)
                    EventEventItemSelected.Invoke(true, SelectedItem);
                this.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the resize adorner around the given items. It removes any existing
        /// ResizingAdorner and adds a new one sized to the items' bounding rectangle. An empty list
        /// returns early and keeps the current adorner.
        /// </summary>
        public void CoreSelectedRectSizeRefresh(List<ShapeEx> items)
        {
            if (items.Count == 0) return;
            if (SelectedObjectaLayer != null)
            {
                Adorner[] adorners = SelectedObjectaLayer.GetAdorners(DrawPannel);
                if (adorners != null)
                {
                    if (adorners.Length != 0)
                    {
                        foreach (var i in adorners)
                        {
                            if (!(i is ResizingAdorner)) continue;
                            var IAD = (ResizingAdorner)i;
                            IAD.Dispose();
                            SelectedObjectaLayer.Remove(IAD);
                        }
                    }
                }

                SelectedObjectaLayerResizeAdorner = null;
            }

            // AdornerLayer.GetAdornerLayer returns null when DrawPannel has no adorner layer above
            // it, and the Add below then throws, so the panel must be inside a visual tree with
            // one.
            SelectedObjectaLayer = AdornerLayer.GetAdornerLayer(DrawPannel);
            // The cached reference lets ObjectMoveSetting toggle the adorner's thumbs later.
            SelectedObjectaLayerResizeAdorner = new ResizingAdorner(DrawPannel, GetBoundingRectangle(items, true), items, this);
            SelectedObjectaLayer.Add(SelectedObjectaLayerResizeAdorner);
        }

        /// <summary>
        /// Maps a hit visual to the shape that should be selected, or returns null when it may not
        /// be selected. A child of a group maps to its group parent, and the object and shape flags
        /// filter by DrawLargeType.
        /// </summary>
        private ShapeEx SelectShapeExCheck(DependencyObject Data)
        {
            var curitem = Data as ShapeEx;
            if (curitem == null) return null;
            // With both kinds disabled nothing is selectable. This also means the checks below
            // always have at least one flag set.
            if (!isSelectedShape && !isSelectedObejct) return null;

            switch (curitem.ItemType)
            {
                case GroupTypes.Item:
                    // A grouped item stands in for its group, so dragging over any child selects
                    // the whole group.
                    if (curitem.isParentGroup)
                    {
                        if (curitem.isFixed) return null;
                        // This block runs when exactly one kind is enabled. The group must then
                        // contain a direct child of that kind, or the hit is rejected.
                        if (!isSelectedObejct || !isSelectedShape)
                        {
                            if (isSelectedObejct)
                            {
                                bool IsExistBack = false;
                                foreach (ShapeEx i in curitem.GroupParent.Children)
                                {
                                    if (i.DrawLargeType == InsertLargeTypes.Object)
                                    {
                                        IsExistBack = true;
                                        break;
                                    }
                                }
                                if (!IsExistBack) return null;
                            }
                            if (isSelectedShape)
                            {
                                bool IsExistBack = false;
                                foreach (ShapeEx i in curitem.GroupParent.Children)
                                {
                                    if (i.DrawLargeType == InsertLargeTypes.Shape)
                                    {
                                        IsExistBack = true;
                                        break;
                                    }
                                }
                                if (!IsExistBack) return null;
                            }
                        }
                        return curitem.GroupParent;
                    }
                    else
                    {
                        // A standalone item must be of an enabled kind and not fixed.
                        if (curitem.isFixed) return null;
                        if (curitem.DrawLargeType == InsertLargeTypes.Shape)
                        {
                            if (!isSelectedShape) return null;
                        }
                        else
                        {
                            if (!isSelectedObejct) return null;
                        }
                        // While the pointer is over the item's address rectangle, the item is not
                        // selectable.
                        if (curitem.isAddressRectMouseover)
                        {
                            return null;
                        }
                    }
                    break;
                // A hit on a group itself goes through the same fixed and content checks as a
                // grouped item, and the group is returned.
                case GroupTypes.Group:
                    if (curitem.isFixed) return null;
                    if (!isSelectedObejct || !isSelectedShape)
                    {
                        if (isSelectedObejct)
                        {
                            bool IsExistBack = false;
                            foreach (ShapeEx i in curitem.Children)
                            {
                                if (i.DrawLargeType == InsertLargeTypes.Object)
                                {
                                    IsExistBack = true;
                                    break;
                                }
                            }
                            if (!IsExistBack) return null;
                        }
                        if (isSelectedShape)
                        {
                            bool IsExistBack = false;
                            foreach (ShapeEx i in curitem.Children)
                            {
                                if (i.DrawLargeType == InsertLargeTypes.Shape)
                                {
                                    IsExistBack = true;
                                    break;
                                }
                            }
                            if (!IsExistBack) return null;
                        }
                    }


                    break;
            }
            // Any ItemType other than Item or Group passes through unchanged.
            return curitem;
        }

        /// <summary>
        /// Reports every hit and keeps enumerating.
        /// </summary>
        private HitTestResultBehavior MouselClickSelectback(HitTestResult result)
        {
            return HitTestResultBehavior.Continue;
        }
        /// <summary>
        /// Matches only the exact runtime type ShapeEx, so subclasses do not match. Returning Stop
        /// ends the whole hit-test pass when the filter reaches such a visual.
        /// </summary>
        private HitTestFilterBehavior MouselClickSelectFilter(DependencyObject o)
        {
            if (o.GetType() == typeof(ShapeEx))
            {
                return HitTestFilterBehavior.Stop;
            }
            else
            {
                return HitTestFilterBehavior.Continue;
            }
        }
        /// <summary>
        /// Used for rectangle drag selection. The cast requires a geometry-based hit test, since a
        /// point hit test would throw here.
        /// </summary>
        private HitTestResultBehavior MouseDragSelectCallback(HitTestResult result)
        {

            var resultintersectionDetail = ((GeometryHitTestResult)result).IntersectionDetail;

            switch (resultintersectionDetail)
            {
                case IntersectionDetail.FullyContains:
                    return HitTestResultBehavior.Continue;
                case IntersectionDetail.Intersects:
                    return HitTestResultBehavior.Continue;
                case IntersectionDetail.FullyInside:
                    // Only shapes lying fully inside the drag geometry are selected. Touching or
                    // enclosing ones are skipped and the walk continues.
                    var p = SelectShapeExCheck(result.VisualHit);
                    if (p != null)
                    {
                        // Several children of one group map to the same parent, so this check
                        // keeps the group in the list only once.
                        if (!SelectedItem.Contains(p))
                            SelectedItem.Add(p);
                    }
                    return HitTestResultBehavior.Continue;
                // Empty or NotCalculated results end the hit test.
                default:
                    return HitTestResultBehavior.Stop;
            }


        }

        /// <summary>
        /// Lets every visual, and its children, take part in drag selection.
        /// </summary>
        private HitTestFilterBehavior MouseDragSelectFilter(DependencyObject o)
        {
            return HitTestFilterBehavior.Continue;
        }


        /// <summary>
        /// While a move is in progress, the panel and the adorner's thumbs stop receiving hits. The
        /// move operation therefore gets the input, and calling this with false restores hit
        /// testing.
        /// </summary>
        public void ObjectMoveSetting(bool isMove)
        {
            if (isMove)
            {
                this.DrawPannel.IsHitTestVisible = false;
                if (SelectedObjectaLayerResizeAdorner != null)
                    SelectedObjectaLayerResizeAdorner.ThumbIsHitTestVisible(false);
            }
            else
            {
                this.DrawPannel.IsHitTestVisible = true;
                if (SelectedObjectaLayerResizeAdorner != null)
                    SelectedObjectaLayerResizeAdorner.ThumbIsHitTestVisible(true);
            }
        }

        /// <summary>
        /// Moves every selected shape by the given point under the given calculation type, using
        /// each shape's current render rectangle. It then rebuilds the adorner and raises
        /// EventMoveChange. An empty selection does nothing and raises no event.
        /// </summary>
        public void itemMoveDot(Point pt, PointCalcultypes Type)
        {
            if (SelectedItem.Count != 0)
            {
                foreach (ShapeEx i in SelectedItem)
                {
                    i.TransMove(pt, i.ShapeExRenderSize, Type, PointFunc.SizeChangeTypes.Total);
                }
                // The adorner is rebuilt after all shapes have moved, so it bounds their new
                // positions.
                CoreSelectedRectSizeRefresh(SelectedItem);
                if (EventMoveChange != null)
                    EventMoveChange.Invoke(SelectedItem);

            }
        }
        /// <summary>
        /// Moves one shape so its top-left is at TopLeft, as a raw point. The adorner and the move
        /// event still use SelectedItem, whether or not the item belongs to it.
        /// </summary>
        public void itemMove(Point TopLeft, ShapeEx item)
        {
            item.TransMove(TopLeft, default, PointCalcultypes.RawPoint, PointFunc.SizeChangeTypes.Total);
            // With an empty selection this returns early without an adorner, but the move event
            // below still fires.
            CoreSelectedRectSizeRefresh(SelectedItem);
            if (EventMoveChange != null)
                EventMoveChange.Invoke(SelectedItem);
        }
    }
}
