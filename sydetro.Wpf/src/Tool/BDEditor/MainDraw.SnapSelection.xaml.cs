/*
 * Computes grid-snapped and docking positions for shapes on DrawPannel and keeps track of which
 * shapes are selected. The snap methods turn a point into a grid line index on each axis by
 * scanning the cells, multiply the index back by the snap size, and keep the result inside the
 * screen size. The docking methods scan the edges of the other children and pull the dragged
 * rectangle onto the first edge in range, then show or hide the preview's dock lines. The
 * selection methods keep SelectedItem, each shape's IsSelected and a single ResizingAdorner on the
 * panel's adorner layer in step, and raise EventEventItemSelected. SelectedItemFunc is the common
 * selection path, and CoreSelectedRectSizeRefresh rebuilds the adorner after selection changes and
 * moves.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Linq;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class MainDraw : UserControl
    {
        #region Core

        /// <summary>
        /// 해당 지점에 보정값을 돌려준다,
        /// 아이템의 전체 사이즈가 아닌 중심점 
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public Point GirdLineCalCul(Point pt)
        {
            // The count is a double, so a partial last cell still gets a loop pass. For example,
            // ActualWidth 105 with SnapSizeWidth 10 gives 10.5, and the loop below runs for i = 0
            // through 10.
            double widthCount = DrawPannel.ActualWidth / SnapSizeWidth;         // 화면 width 사이즈에 해당하는 그리드 갯수 구하기
            double HeightCount = DrawPannel.ActualHeight / SnapSizeHeight;      // 화면 height 사이즈에 해당하는 그리드 갯수 구하기

            // NaN marks an axis where no grid line was found yet. The fallback below replaces it,
            // and it is returned unchanged only when the counts fail the guard.
            Point Result = new Point(double.NaN, double.NaN);               // 최종적으로 보정된 값을 돌려줘함

            // A zero snap size divides to Infinity or NaN. That would break the cell loops, so the
            // caller gets the NaN point instead of a snapped one.
            if (ExtensionObject.isNaNOrInfinity(widthCount) || ExtensionObject.isNaNOrInfinity(HeightCount))
            {
                return Result;
            }

            // Half a cell. Each cell i has its centre at i * SnapSizeWidth + WidthMargin, and this
            // decides whether the point rounds down to line i or up to line i + 1.
            double WidthMargin = SnapSizeWidth / 2;

            // 화면 그리드 구하기
            for (int i = 0; i < widthCount; i++)
            {
                double CenterPos = i * SnapSizeWidth + WidthMargin;     // 현재 서클의 Center 지점
                if (CenterPos >= pt.X)                                  // 중심점을 기준으로 현재 위치가 X_객체의 범위에 있으면 Result값 설정 
                {
                    Result.X = (double)i;
                    break;
                }

                double NextPos = CenterPos + WidthMargin;          // 마지막 위치인가?
                if (NextPos >= pt.X)
                {
                    Result.X = (double)i + 1;
                    break;
                }
            }


            double HeightMargin = SnapSizeHeight / 2;
            for (int i = 0; i < HeightCount; i++)
            {
                double CenterPos = i * SnapSizeHeight + HeightMargin;      // 현재 서클의 Center 지점
                if (CenterPos >= pt.Y)                                     // 중심점을 기준으로 현재 위치가 X_객체의 범위에 있으면 Result값 설정 
                {
                    Result.Y = (double)i;
                    break;
                }

                double NextPos = CenterPos + HeightMargin;          // 마지막 위치인가?
                if (NextPos >= pt.Y)
                {
                    Result.Y = (double)i + 1;
                    break;
                }
            }

            // The point lies beyond every scanned cell. Using the fractional count makes count *
            // size equal the panel's full extent, so 10.5 * 10 gives 105.
            if (double.IsNaN(Result.X))
            {
                Result.X = widthCount;
            }
            if (double.IsNaN(Result.Y))
            {
                Result.Y = HeightCount;
            }

            // Converts the line indices back to pixel coordinates.
            Point retData = new Point(Result.X * SnapSizeWidth, Result.Y * SnapSizeHeight);

            // Clamps against GetScreenSize, which is separate from the panel's ActualWidth and
            // ActualHeight used for the counts above.
            if (retData.X > GetScreenSize.Width)
            {
                retData.X = GetScreenSize.Width;
            }

            if (retData.Y > GetScreenSize.Height)
            {
                retData.Y = GetScreenSize.Height;
            }


            return retData;
        }

        /// <summary>
        /// Snaps the top-left of a preview rectangle of size TotalSize to the nearest grid line,
        /// using the ScreenSize member, and then keeps the rectangle on the screen. Result ends up
        /// true only when both axes land in a grid window and neither clamp fires.
        /// </summary>
        public Point SnapPreviewCalculCore(Point pt, Size TotalSize, ref bool Result)
        {
            Point CalCuel = new Point(double.NaN, double.NaN);
            Result = true;
            double widthCount = ScreenSize.Width / SnapSizeWidth;
            double HeightCount = ScreenSize.Height / SnapSizeHeight;
            Point MouseInput = pt;
            double WidthMargin = SnapSizeWidth / 2;

            #region 가로 선 구하기

            for (int i = 0; i <= widthCount; i++)
            {
                double StartPos = SnapSizeWidth * i;
                // The window's top is pt.Y, so only the X range decides containment on this pass.
                // The Y pass below does the same with pt.X.
                Rect OriRect = new Rect(StartPos - WidthMargin, pt.Y, SnapSizeWidth, SnapSizeHeight);
                if (OriRect.Contains(pt))
                {
                    CalCuel.X = (double)i;
                    break;
                }
            }
            #endregion

            #region 세로 선 구하기
            double HeightMargin = SnapSizeHeight / 2;
            for (int i = 0; i <= HeightCount; i++)
            {
                double StartPos = SnapSizeHeight * i;
                Rect OriRect = new Rect(pt.X, StartPos - HeightMargin, SnapSizeWidth, SnapSizeHeight);
                if (OriRect.Contains(pt))
                {
                    CalCuel.Y = (double)i;
                    break;
                }
            }
            #endregion

            bool isXBreak = false;
            bool isYBreak = false;

            double fixXPos = 0;
            double fixYPos = 0;

            #region 객체의 실체 사이즈 보정하기
            // NaN means pt.X missed every window. At or past the right edge, the item is placed
            // flush against the right edge. At or below zero, it is placed at 0. A point that
            // misses the windows while inside the screen keeps the default 0.
            if (double.IsNaN(CalCuel.X))
            {
                isXBreak = true;
                if (pt.X >= ScreenSize.Width)
                {
                    fixXPos = ScreenSize.Width - TotalSize.Width;
                }
                else if (pt.X <= 0)
                {
                    fixXPos = 0;
                }
            }
            else
            {
                isXBreak = false;
            }

            if (double.IsNaN(CalCuel.Y))
            {
                isYBreak = true;
                if (pt.Y >= ScreenSize.Height)
                {
                    fixYPos = ScreenSize.Height - TotalSize.Height;
                }
                else if (pt.Y <= 0)
                {
                    fixYPos = 0;
                }
            }
            else
            {
                isYBreak = false;
            }

            // Both axes snapped, so the point is the grid line position on each axis.
            if (!isXBreak && !isYBreak)
            {
                pt = new Point(CalCuel.X * SnapSizeWidth, CalCuel.Y * SnapSizeHeight);
            }
            else
            {
                // Mixed case: each axis takes either its snapped line or its edge fallback
                // independently.
                double TargetX = 0;
                double TargetY = 0;
                if (isXBreak) TargetX = fixXPos;
                else TargetX = CalCuel.X * SnapSizeWidth;

                if (isYBreak) TargetY = fixYPos;
                else TargetY = CalCuel.Y * SnapSizeHeight;

                pt = new Point(TargetX, TargetY);

                // Any axis that needed the fallback reports Result false.
                Result = false;
            }


            // Keeps the far edge inside the screen. For example, screen width 100, item width 30
            // and snapped X 80 become X 70 with Result false. An item wider than the screen ends
            // up with a negative X.
            if (pt.X + TotalSize.Width > ScreenSize.Width)
            {
                pt.X = ScreenSize.Width - TotalSize.Width;
                Result = false;
            }
            if (pt.Y + TotalSize.Height > ScreenSize.Height)
            {
                pt.Y = ScreenSize.Height - TotalSize.Height;
                Result = false;
            }
            #endregion

            return pt;
        }


        /// <summary>
        /// 해당 지점에 보정값을 돌려준다,
        /// 만약에 스냅을 오른쪽으로 늘린다고 
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="Result">
        /// false 일경우 원래 위치에서 형태 변경이 없다.
        /// 보정할때 형태 변경이 잇다
        /// </param>
        /// <returns></returns>
        public Point SnapCalculCore(Size ScreenSize, Size SnapSize, Point pt, SizeChangeTypes SizeDirect, Rect TotalSize , ref bool Result)
        {
            // This variant takes the screen and snap sizes as arguments. It floors instead of
            // rounding, and when resizing it moves the cell one step toward the dragged edge.
            Point CalCuel = new Point(double.NaN, double.NaN);
            // Result is set to true here, and no later step in this method changes it.
            Result = true;
            double widthCount = ScreenSize.Width / SnapSize.Width;
            double HeightCount = ScreenSize.Height / SnapSize.Height;



            Point converPT;             // 옵셋위치에 실제 아이템이 1/2 되는 위치로 시프트 시킨다.
            converPT = new Point(0, 0);
            // For a plain move (None), pt is an offset subtracted from the item's location. For
            // example, location (53, 27) with pt (3, 7) gives (50, 20). For a resize, the location
            // is used as is, and pt is only compared in the adjustment step.
            switch (SizeDirect)
            {
                case SizeChangeTypes.None:
                    converPT = new Point(TotalSize.X - pt.X, TotalSize.Y - pt.Y);
                    break;
                default:
                    converPT = TotalSize.Location;
                    break;
            }


            #region 가로 선 구하기
            // Floors converPT.X to a cell: the first i whose line i * width lies beyond the point
            // gives cell i - 1. With width 10, X = 57 stops at i = 6 and gives cell 5. A negative
            // X stops at i = 1 and gives cell 0. With positive sizes, NaN is left only when X
            // reaches the screen width or more.
            for (int i = 1; i < widthCount + 1; i++)
            {
                if (!(converPT.X >= SnapSize.Width * i))
                {
                    CalCuel.X = (double)(i - 1);
                    break;
                }
            }
            #endregion
            #region 세로 선 구하기
            for (int i = 1; i < HeightCount + 1; i++)
            {
                // Same floor on the Y axis. For example, height 10 and converPT.Y = 20 give cell
                // 2.
                if (!(converPT.Y >= i * SnapSize.Height))
                {
                    CalCuel.Y = (double)(i - 1);
                    break;
                }
            }
            #endregion

            #region 아이템 크기 조절 하기 (강제로 Snap 구한 후 + 1을 해준다.) - 여기서 조건에 따른 크기 제한이 들어 갈수 있다.

            // RIGHT and BOTTOM move one whole cell forward, so the dragged edge lands on the next
            // line. If the cell is NaN, the arithmetic keeps it NaN, and the fallback below still
            // applies.
            if (SizeDirect == SizeChangeTypes.RIGHT)
            {
                CalCuel.X = CalCuel.X + 1;
            }
            else if (SizeDirect == SizeChangeTypes.LEFT)
            {
                // LEFT moves one cell back, then steps forward again if the line after the new
                // cell is still left of pt.X. With width 10 and cell 5: LEFT gives 4, and 4 * 10 +
                // 10 = 50 < 55 = pt.X restores cell 5.
                CalCuel.X = CalCuel.X - 1;
                if ((CalCuel.X * SnapSize.Width + SnapSize.Width) < pt.X) CalCuel.X = CalCuel.X + 1;
            }
            else if (SizeDirect == SizeChangeTypes.TOP)
            {
                // TOP applies the LEFT rule on the Y axis, using pt.Y and the snap height.
                CalCuel.Y = CalCuel.Y - 1;
                if ((CalCuel.Y * SnapSize.Height + SnapSize.Height) < pt.Y) CalCuel.Y = CalCuel.Y + 1;
            }
            else if (SizeDirect == SizeChangeTypes.BOTTOM)
            {
                CalCuel.Y = CalCuel.Y + 1;
            }
            #endregion

            #region 아이템 X,Y 분리 및 이상한 값 보정
            bool isXBreak = false;
            bool isYBreak = false;

            double fixXPos = 0;
            double fixYPos = 0;

            // The fallback runs when the floor found no cell. Past the right edge, LEFT keeps the
            // item's right edge at the screen edge, using one snap width when the item has zero
            // width. Every other direction places X at the screen width plus that width, which is
            // beyond the screen. The <= 0 branch keeps 0.
            if (double.IsNaN(CalCuel.X))
            {
                isXBreak = true;
                if (converPT.X >= ScreenSize.Width)
                {
                    if (SizeDirect == SizeChangeTypes.LEFT)
                    {
                        if (TotalSize.Width == 0) fixXPos = ScreenSize.Width - SnapSize.Width;
                        else fixXPos = ScreenSize.Width - TotalSize.Width;
                    }
                    else
                    {
                        if (TotalSize.Width == 0) fixXPos = ScreenSize.Width + SnapSize.Width;
                        else fixXPos = ScreenSize.Width + TotalSize.Width;
                    }
                }
                else if (converPT.X <= 0)
                {
                    fixXPos = 0;
                }
            }
            else
            {
                isXBreak = false;
            }

            // Y mirrors X: TOP keeps the bottom edge on the screen, and every other direction
            // places Y past the bottom by the item height, or by one snap height when the height
            // is zero.
            if (double.IsNaN(CalCuel.Y))
            {
                isYBreak = true;
                if (converPT.Y >= ScreenSize.Height)
                {
                    if (SizeDirect == SizeChangeTypes.TOP)
                    {
                        if (TotalSize.Height == 0)
                        {
                            fixYPos = ScreenSize.Height - SnapSize.Height;
                        }
                        else
                        {
                            fixYPos = ScreenSize.Height - TotalSize.Height;
                        }
                    }
                    else
                    {
                        if (TotalSize.Height == 0) fixYPos = ScreenSize.Height + SnapSize.Height;
                        else fixYPos = ScreenSize.Height + TotalSize.Height;
                    }
                }
                else if (converPT.Y <= 0)
                {
                    fixYPos = 0;
                }
            }
            else
            {
                isYBreak = false;
            }

            if (!isXBreak && !isYBreak)
            {
                // Both axes snapped: convert the cell indices back to pixels.
                pt = new Point(CalCuel.X * SnapSize.Width, CalCuel.Y * SnapSize.Height);
            }
            else
            {
                double TargetX = 0;
                double TargetY = 0;
                if (isXBreak) TargetX = fixXPos;
                else TargetX = CalCuel.X * SnapSize.Width;

                if (isYBreak) TargetY = fixYPos;
                else TargetY = CalCuel.Y * SnapSize.Height;

                pt = new Point(TargetX, TargetY);
            }
            #endregion

            #region 화면 밖으로 튕기체 만들기
            // The screen clamp applies only when isScreenAreaFix is set. With screen width 100 and
            // item width 30, an X of 80 becomes 70. This clamp also pulls back the
            // beyond-the-screen fallback positions above.
            if (isScreenAreaFix)
            {
                if (pt.X + TotalSize.Width > ScreenSize.Width)
                    pt.X = ScreenSize.Width - TotalSize.Width;
                if (pt.Y + TotalSize.Height > ScreenSize.Height)
                    pt.Y = ScreenSize.Height - TotalSize.Height;
            }
            #endregion

            return pt;
        }

        /// <summary>
        ///  드레그 개체와 인접한 개체과 얼마나적은 차이가 있는지를 확인하고, 도킹 처리도 해준다
        /// </summary>
        /// <param name="Curitem"></param>
        /// <param name="RealPoint"></param>
        /// <param name="TotalSize"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        public Point CalCulAutoDocking(ShapeEx Curitem, Point RealPoint, Rect TotalSize, ref bool Result)
        {
            #region 각각의 개체에 Position 값 적용

            // Tolerance in pixels on each side of an edge, giving a 10 px capture band. The first
            // pass compares both edges of the dragged rectangle against each other child's left X,
            // and the first child in Children order that matches wins.
            double DockingPixelSize = 5;        // 혼색할 간격
            bool isCDFindX = false;
            ShapeEx CDFindXData = null;
            int CDFindXPos = 0;                 // 0 = Left, 1 = Reight;

            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (Curitem.Equals(item)) continue;         // 자기 자신은 체크안함


                double StartCheck = item.ShapeExRenderSize.X;
                // The dragged left edge is within 5 px of the child's left edge, so the left edges
                // are aligned.
                if ((StartCheck - DockingPixelSize <= RealPoint.X) && (StartCheck + DockingPixelSize >= RealPoint.X))
                {
                    RealPoint.X = item.ShapeExRenderSize.X;
                    // Result is only ever set to true in this method, so the caller's value stays
                    // when nothing docks.
                    Result = true;
                    isCDFindX = true;
                    CDFindXData = item;
                    CDFindXPos = 0;
                    break;
                }

                // Uses the same left coordinate to test the dragged right edge. With the child at
                // X = 100, width 40 and RealPoint.X = 58, the right edge 98 is within 95 to 105,
                // so X becomes 60 and the item touches the child from the left.
                double EndCheck = StartCheck;
                if ((EndCheck - DockingPixelSize <= (RealPoint.X + TotalSize.Width)) && (EndCheck + DockingPixelSize >= (RealPoint.X + TotalSize.Width)))
                {
                    RealPoint.X = EndCheck - TotalSize.Width;
                    Result = true;
                    isCDFindX = true;
                    CDFindXData = item;
                    CDFindXPos = 1;
                    break;
                }
            }


            // 체크 못햇을경우 오른쪽 도킹 처리
            if (!isCDFindX)
            {
                // Second pass against each child's Right. A left edge near it makes the item abut
                // the child from the right, and a right edge near it aligns the two right edges.
                foreach (ShapeEx item in DrawPannel.Children)
                {
                    if (Curitem.Equals(item)) continue;         // 자기 자신은 체크안함


                    double StartCheck = item.ShapeExRenderSize.Right;
                    if ((StartCheck - DockingPixelSize <= RealPoint.X) && (StartCheck + DockingPixelSize >= RealPoint.X))
                    {
                        RealPoint.X = item.ShapeExRenderSize.Right;
                        Result = true;
                        isCDFindX = true;
                        CDFindXData = item;
                        CDFindXPos = 0;
                        break;
                    }

                    double EndCheck = StartCheck;
                    if ((EndCheck - DockingPixelSize <= (RealPoint.X + TotalSize.Width)) && (EndCheck + DockingPixelSize >= (RealPoint.X + TotalSize.Width)))
                    {
                        RealPoint.X = EndCheck - TotalSize.Width;
                        Result = true;
                        isCDFindX = true;
                        CDFindXData = item;
                        CDFindXPos = 1;
                        break;
                    }
                }
            }


            // The Y passes repeat the X logic with Y and Bottom. They read only Y values, so the X
            // docking above does not affect which Y edge is chosen.
            bool isCDFindY = false;
            ShapeEx CDFindYData = null;
            int CDFindYPos = 0;                 // 0 = Left, 1 = Reight;
            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (Curitem.Equals(item)) continue;         // 자기 자신은 체크안함


                double StartCheck = item.ShapeExRenderSize.Y;
                if ((StartCheck - DockingPixelSize <= RealPoint.Y) && (StartCheck + DockingPixelSize >= RealPoint.Y))
                {
                    RealPoint.Y = item.ShapeExRenderSize.Y;
                    Result = true;
                    isCDFindY = true;
                    CDFindYData = item;
                    CDFindYPos = 0;
                    break;
                }

                double EndCheck = StartCheck;
                if ((EndCheck - DockingPixelSize <= (RealPoint.Y + TotalSize.Height)) && (EndCheck + DockingPixelSize >= (RealPoint.Y + TotalSize.Height)))
                {
                    RealPoint.Y = EndCheck - TotalSize.Height;
                    Result = true;
                    isCDFindY = true;
                    CDFindYData = item;
                    CDFindYPos = 1;
                    break;
                }
            }

            if (!isCDFindY)
            {
                foreach (ShapeEx item in DrawPannel.Children)
                {
                    if (Curitem.Equals(item)) continue;         // 자기 자신은 체크안함


                    double StartCheck = item.ShapeExRenderSize.Bottom;
                    if ((StartCheck - DockingPixelSize <= RealPoint.Y) && (StartCheck + DockingPixelSize >= RealPoint.Y))
                    {
                        RealPoint.Y = item.ShapeExRenderSize.Bottom;
                        Result = true;
                        isCDFindY = true;
                        CDFindYData = item;
                        CDFindYPos = 0;
                        break;
                    }

                    double EndCheck = StartCheck;
                    if ((EndCheck - DockingPixelSize <= (RealPoint.Y + TotalSize.Height)) && (EndCheck + DockingPixelSize >= (RealPoint.Y + TotalSize.Height)))
                    {
                        RealPoint.Y = EndCheck - TotalSize.Height;
                        Result = true;
                        isCDFindY = true;
                        CDFindYData = item;
                        CDFindYPos = 1;
                        break;
                    }
                }
            }
            #endregion

            #region 도킹 LINE 표시
            // The vertical dock line runs from the docked corner to the vertical centre of the
            // matched child. Position 1 draws it at the dragged rectangle's right edge.
            if (isCDFindX)
            {
                if (CDFindXPos == 0)
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X, RealPoint.Y), new Point(RealPoint.X, CDFindXData.ShapeExRenderSize.Y + CDFindXData.ShapeExRenderSize.Height / 2), true);
                }
                else
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X + TotalSize.Width, RealPoint.Y),
                                                    new Point(RealPoint.X + TotalSize.Width, CDFindXData.ShapeExRenderSize.Y + CDFindXData.ShapeExRenderSize.Height / 2),
                                                    true);
                }
            }
            else
            {
                // No X dock was found, so the X line is hidden with empty points.
                _PreviewObjectMove.SetDockLineX(new Point(), new Point(), false);
            }


            if (isCDFindY)        // 도킹 영역시에 
            {
                if (CDFindYPos == 0)
                {
                    // The horizontal dock line runs from the docked corner to the horizontal
                    // centre of the matched child. Position 1 draws it along the dragged
                    // rectangle's bottom edge.
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X, RealPoint.Y), new Point(CDFindYData.ShapeExRenderSize.X + CDFindYData.ShapeExRenderSize.Width / 2, RealPoint.Y), true);
                }
                else
                {
                    double yy = RealPoint.Y + TotalSize.Height;
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X + TotalSize.Width, yy),
                                                    new Point(CDFindYData.ShapeExRenderSize.X + CDFindYData.ShapeExRenderSize.Width / 2, yy),
                                                    true);
                }
            }
            else
            {
                _PreviewObjectMove.SetDockLineY(new Point(), new Point(), false);
            }


            #endregion

            return RealPoint;
        }

        /// <summary>
        /// Pairs one edge coordinate with the shape it belongs to, so that sorting edges keeps
        /// track of which shape to dock against.
        /// </summary>
        public struct DockingValueInfo
        {
            public DockingValueInfo(double value, ShapeEx Item)
            {
                Value = value;
                this.Item = Item;
            }
            public double Value;
            public ShapeEx Item;
        }
        /// <summary>
        /// Ascending comparison by Value, used with List.Sort. That sort is not stable, so entries
        /// with equal values may come out in any order.
        /// </summary>
        public static int DockingValueCompare(DockingValueInfo x, DockingValueInfo y)
        {
            return x.Value.CompareTo(y.Value);
        }

        /// <summary>
        /// 그리드 옆에 붙은 개체를 체크 이후 도킹 시켜준다.
        /// 그리드 옆에 개체를 체크한  
        /// </summary>
        /// <param name="Curitem"></param>
        /// <param name="RealPoint"></param>
        /// <param name="SnapSize"></param>
        /// <param name="TotalSize"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        public Point CalCulAutoDockingGrid(ShapeEx Curitem, Point RealPoint, Size SnapSize, Rect TotalSize, ref bool Result, Point MargineOffset)
        {
            #region 객체에 위치한 X 값으로 ShapeEx의 값을 정렬하기, 개체에 위치한 Y로도 정렬 하기 
            // One snap cell is both the width of each capture window on X and the distance between
            // its start and end windows. DockingPair2Range plays the same role on Y.
            double Range = SnapSize.Width;
            double DockingPair2Range = SnapSize.Height;

            bool xDirect = false;           // X (true = Left, false = right)  최대값 추천
            // The offset's sign picks the scan order. A positive X offset keeps the edge list
            // ascending, so the smallest edges are tried first. Zero or negative reverses it, so
            // the largest edges come first.
            if (MargineOffset.X <= 0)
            {
                xDirect = false;
            }
            else
            {
                xDirect = true;
            }

            bool yDirect = false;           // X (true = Left, false = right)  최대값 추천
            if (MargineOffset.Y <= 0)
            {
                yDirect = false;
            }
            else
            {
                yDirect = true;
            }



            List<DockingValueInfo> MargineXList = new List<DockingValueInfo>();
            List<DockingValueInfo> MargineYList = new List<DockingValueInfo>();


            #region Step #1 ShapeEx를 차례대로 돌면서 각각의 위치 정보와, ShapeEx 레퍼러스 연결하기
            // Each other child adds both of its edges on each axis, giving two entries per child
            // in each list. Curitem is left out here.
            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (Curitem.Equals(item)) continue;         // 자기 자신은 체크안함

                MargineXList.Add(new DockingValueInfo(item.ShapeExRenderSize.Left, item));      // 왼쪽 
                MargineXList.Add(new DockingValueInfo(item.ShapeExRenderSize.Right, item));      // 오른쪽

                MargineYList.Add(new DockingValueInfo(item.ShapeExRenderSize.Top, item));      // 위
                MargineYList.Add(new DockingValueInfo(item.ShapeExRenderSize.Bottom, item));      // 아래
            }


            MargineXList.Sort(DockingValueCompare);
            if (xDirect)
            {

            }
            else
            {
                MargineXList.Reverse();
            }


            MargineYList.Sort(DockingValueCompare);
            if (yDirect)
            {
            }
            else
            {
                MargineYList.Reverse();
            }
            #endregion
            #endregion

            #region 개체 자석 정열

            #region X 정열
            Rect StartCheck = new Rect();
            Rect EndCheck = new Rect();

            int CDFindXPos = 0;                 // 0 = Left, 1 = Reight
            bool isCDFindX = false;
            ShapeEx CDFindXData = null;

            foreach (DockingValueInfo item in MargineXList)
            {
                if (Curitem.Equals(item.Item)) continue;         // 자기 자신은 체크안함

                // In every branch, the rectangle actually tested spans from edge − W/2 to edge +
                // W/2, where W is the snap width. Its Y is 0 and the test point's Y is 0, so only
                // X decides.
                double ChkPoint = item.Value - (SnapSize.Width / 2);
                if (xDirect)
                {
                    StartCheck = new Rect(ChkPoint - Range, 0, Range, SnapSize.Height);
                    EndCheck = new Rect(ChkPoint, 0, Range, SnapSize.Height);
                }
                else
                {
                    StartCheck = new Rect(ChkPoint, 0, Range, SnapSize.Height);
                    EndCheck = new Rect(ChkPoint + Range, 0, Range, SnapSize.Height);
                }

                double posXParseRect = 0;
                if (xDirect)
                {
                    // Ascending order tests the dragged left edge, and descending order tests the
                    // dragged right edge.
                    posXParseRect = RealPoint.X;
                }
                else
                {
                    posXParseRect = RealPoint.X + TotalSize.Width;
                }



                #region 아래(또는 오른쪽)로 스냅 체크
                if (xDirect)
                {
                    // With W = 20 and an edge at 100, the window spans 90 to 110. A left edge at
                    // 104 matches, so X becomes 100 and the left edge sits on that edge.
                    if (EndCheck.Contains(new Point(posXParseRect, 0)))
                    {
                        RealPoint.X = item.Value;
                        Result = true;
                        CDFindXPos = 0;
                        isCDFindX = true;
                        CDFindXData = item.Item;
                        break;
                    }
                }
                else
                {
                    // In descending order, the right edge is tested against the window. On a
                    // match, X is moved so that the right edge lands exactly on the found edge.
                    if (StartCheck.Contains(new Point(posXParseRect, 0)))
                    {
                        RealPoint.X = item.Value - TotalSize.Width;
                        Result = true;
                        CDFindXPos = 1;
                        isCDFindX = true;
                        CDFindXData = item.Item;
                        break;
                    }
                }
                #endregion
            }


            // The fallback is gated on Result rather than isCDFindX, so it runs only while Result
            // is still false, which also depends on the value the caller passed in. It tries the
            // opposite edge of the dragged rectangle: the right edge when ascending, the left edge
            // when descending.
            if (!Result)
            {
                foreach (DockingValueInfo item in MargineXList)
                {
                    if (Curitem.Equals(item.Item)) continue;         // 자기 자신은 체크안함

                    double ChkPoint = item.Value - (SnapSize.Width / 2);
                    if (xDirect)
                    {
                        StartCheck = new Rect(ChkPoint, 0, Range, SnapSize.Height);
                        EndCheck = new Rect(ChkPoint + Range, 0, Range, SnapSize.Height);
                    }
                    else
                    {
                        StartCheck = new Rect(ChkPoint - Range, 0, Range, SnapSize.Height);
                        EndCheck = new Rect(ChkPoint, 0, Range, SnapSize.Height);
                    }

                    double posXParseRect = 0;
                    if (xDirect)
                    {
                        posXParseRect = RealPoint.X + TotalSize.Width;
                    }
                    else
                    {
                        posXParseRect = RealPoint.X;
                    }

                    if (xDirect)
                    {
                        if (StartCheck.Contains(new Point(posXParseRect, 0)))
                        {
                            RealPoint.X = item.Value - TotalSize.Width;
                            Result = true;
                            isCDFindX = true;
                            CDFindXPos = 1;
                            CDFindXData = item.Item;
                            break;
                        }
                    }
                    else
                    {
                        if (EndCheck.Contains(new Point(posXParseRect, 0)))
                        {
                            RealPoint.X = item.Value;
                            Result = true;
                            isCDFindX = true;
                            CDFindXPos = 0;
                            CDFindXData = item.Item;
                            break;
                        }
                    }
                }
            }
            // Clamps to the ScreenSize member whether or not a dock was found, so docking never
            // pushes the rectangle off screen. For example, screen width 100 and item width 30
            // turn X 75 into 70.
            if (RealPoint.X <= 0) RealPoint.X = 0;
            if (RealPoint.X + TotalSize.Width >= ScreenSize.Width)
                RealPoint.X = ScreenSize.Width - TotalSize.Width;
            #endregion

            #region Y 정열
            Rect StartCheckY = new Rect();
            Rect EndCheckY = new Rect();

            int CDFindYPos = 0;                 // 0 = Left, 1 = Reight;
            bool isCDFindY = false;
            ShapeEx CDFindYData = null;

            // Y pass repeats the X logic with SnapSize.Height windows; it starts after X, and the
            // Y fallback pass below runs only when this pass found no Y dock.
            foreach (DockingValueInfo item in MargineYList)
            {
                if (Curitem.Equals(item.Item)) continue;         // 자기 자신은 체크안함

                // Builds windows the same way with SnapSize.Height. The tested window again spans
                // from edge − H/2 to edge + H/2, where H is the snap height.
                double ChkPoint = item.Value - (SnapSize.Height / 2);
                if (yDirect)
                {
                    StartCheckY = new Rect(0, ChkPoint - DockingPair2Range, SnapSize.Width, DockingPair2Range);
                    EndCheckY = new Rect(0, ChkPoint, SnapSize.Width, DockingPair2Range);
                }
                else
                {
                    StartCheckY = new Rect(0, ChkPoint, SnapSize.Width, DockingPair2Range);
                    EndCheckY = new Rect(0, ChkPoint + DockingPair2Range, SnapSize.Width, DockingPair2Range);
                }

                double posXParseRect = 0;
                if (yDirect)
                {
                    posXParseRect = RealPoint.Y;
                }
                else
                {
                    posXParseRect = RealPoint.Y + TotalSize.Height;
                }



                #region 아래(또는 오른쪽)로 스냅 체크
                if (yDirect)
                {
                    if (EndCheckY.Contains(new Point(0, posXParseRect)))
                    {
                        RealPoint.Y = item.Value;
                        Result = true;
                        CDFindYPos = 0;
                        isCDFindY = true;
                        CDFindYData = item.Item;
                        break;
                    }
                }
                else
                {
                    if (StartCheckY.Contains(new Point(0, posXParseRect)))
                    {
                        RealPoint.Y = item.Value - TotalSize.Height;
                        Result = true;
                        CDFindYPos = 1;
                        isCDFindY = true;
                        CDFindYData = item.Item;
                        break;
                    }
                }
                #endregion
            }


            // 체크 못햇을경우 오른쪽 도킹 처리
            if (!isCDFindY)
            {
                // MargineYList already excludes Curitem, so this pass needs no self-check.
                foreach (DockingValueInfo item in MargineYList)
                {
                    double ChkPoint = item.Value - (SnapSize.Height / 2);
                    if (yDirect)
                    {
                        StartCheckY = new Rect(0, ChkPoint, SnapSize.Width, DockingPair2Range);
                        EndCheckY = new Rect(0, ChkPoint + DockingPair2Range, SnapSize.Width, DockingPair2Range);
                    }
                    else
                    {
                        StartCheckY = new Rect(0, ChkPoint - DockingPair2Range, SnapSize.Width, DockingPair2Range);
                        EndCheckY = new Rect(0, ChkPoint, SnapSize.Width, DockingPair2Range);
                    }

                    double posXParseRect = 0;
                    if (yDirect)
                    {
                        posXParseRect = RealPoint.Y + TotalSize.Height;
                    }
                    else
                    {
                        posXParseRect = RealPoint.Y;
                    }

                    if (yDirect)
                    {
                        if (StartCheckY.Contains(new Point(0, posXParseRect)))
                        {
                            RealPoint.Y = item.Value - TotalSize.Height;
                            Result = true;
                            isCDFindY = true;
                            CDFindYPos = 0;
                            CDFindYData = item.Item;
                            break;
                        }
                    }
                    else
                    {
                        if (EndCheckY.Contains(new Point(0, posXParseRect)))
                        {
                            RealPoint.Y = item.Value;
                            Result = true;
                            isCDFindY = true;
                            CDFindYPos = 1;
                            CDFindYData = item.Item;
                            break;
                        }
                    }
                }
            }
            // Same screen clamp as X, applied to the top and bottom edges.
            if (RealPoint.Y <= 0) RealPoint.Y = 0;
            if (RealPoint.Y + TotalSize.Height >= ScreenSize.Height)
                RealPoint.Y = ScreenSize.Height - TotalSize.Height;
            #endregion


            #endregion

            #region 도킹 LINE 표시
            // Draws the dock lines in the same way as CalCulAutoDocking, using the final clamped
            // RealPoint.
            if (isCDFindX)
            {
                if (CDFindXPos == 0)
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X, RealPoint.Y), new Point(RealPoint.X, CDFindXData.ShapeExRenderSize.Y + CDFindXData.ShapeExRenderSize.Height / 2), true);
                }
                else
                {
                    _PreviewObjectMove.SetDockLineX(new Point(RealPoint.X + TotalSize.Width, RealPoint.Y),
                                                    new Point(RealPoint.X + TotalSize.Width, CDFindXData.ShapeExRenderSize.Y + CDFindXData.ShapeExRenderSize.Height / 2),
                                                    true);
                }
            }
            else
            {
                _PreviewObjectMove.SetDockLineX(new Point(), new Point(), false);
            }


            if (isCDFindY)        // 도킹 영역시에 
            {
                if (CDFindYPos == 0)
                {
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X, RealPoint.Y), new Point(CDFindYData.ShapeExRenderSize.X + CDFindYData.ShapeExRenderSize.Width / 2, RealPoint.Y), true);
                }
                else
                {
                    double yy = RealPoint.Y + TotalSize.Height;
                    _PreviewObjectMove.SetDockLineY(new Point(RealPoint.X + TotalSize.Width, yy),
                                                    new Point(CDFindYData.ShapeExRenderSize.X + CDFindYData.ShapeExRenderSize.Width / 2, yy),
                                                    true);
                }
            }
            else
            {
                _PreviewObjectMove.SetDockLineY(new Point(), new Point(), false);
            }


            #endregion

            return RealPoint;
        }

        #endregion

        #region 선택 영역

        public void SelectAllNone(bool isEvent = true)
        {
            // Clears the selection mode first, then each shape's flag, then the list, then the
            // adorner.
            isSelectMode = false;

            #region SelecteItem clear ,  IsSelected false 처리
            foreach (System.Windows.UIElement item in SelectedItem)
            {
                if (item == null) continue;

                ShapeEx param = item as ShapeEx;
                param.IsSelected = false;
            }
            // The list is emptied only after the loop has cleared IsSelected on each shape it
            // held.
            if (SelectedItem.Count != 0) SelectedItem.Clear();
            #endregion

            #region Draw 적인 개체 관련 Adorner 제거
            // Only ResizingAdorner instances on DrawPannel are removed, and each is disposed
            // before it is removed. The field is reset to null, so ObjectMoveSetting sees no
            // adorner afterwards.
            if (SelectedObjectaLayer != null)
            {
                Adorner[] adorners = SelectedObjectaLayer.GetAdorners(DrawPannel);
                if (adorners != null)
                {
                    if (adorners.Length > 0)
                    {
                        foreach (Adorner adorner in adorners)
                        {
                            ResizingAdorner element = adorner as ResizingAdorner;
                            if (element == null) continue;

                            element.Dispose();
                            SelectedObjectaLayer.Remove(element);
                        }
                    }
                }
                SelectedObjectaLayerResizeAdorner = null;
            }


            #endregion


            #region  이벤트 상에서 선택 중인 개체가 없다
            // IsSelected 값만 수정해서 
            // 선택 되면 DrawPannel 개체의 IsSelected 를 세팅해준다.
            if (isEvent)
            {
                // The handler receives false together with the now-empty SelectedItem.
                // SelecteItemRefresh passes isEvent false so that it does not raise a deselect
                // event right before it selects again.
                if (EventEventItemSelected != null) EventEventItemSelected(false, SelectedItem);
            }
            #endregion
        }

        // TreeView 또는 리스트 뷰에 개체 선택시 이처리
        public void SelecteItem(string Key)
        {
            // Searches only the top-level children. A group matches when one of its direct
            // children has the Key, and then the whole group is selected. Other shapes match on
            // their own Key. The search stops at the first match. When nothing matches, the empty
            // list makes SelectedItemFunc deselect everything and raise the deselect event.
            if (isSelectMode) SelectAllNone();     // 선택된 개체가 있으면 선택해제

            List<ShapeEx> FindItem = new List<ShapeEx>();
            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (item.ItemType == GroupTypes.Group)
                {
                    bool isFind = false;
                    foreach (ShapeEx i in item.Children)
                    {
                        if (i.Key == Key)
                        {
                            isFind = true;
                            break;
                        }
                    }

                    if (isFind)
                    {
                        FindItem.Add(item);
                        break;
                    }
                }
                else
                {
                    if (item.Key == Key)
                    {
                        FindItem.Add(item);
                        break;
                    }
                }
            }

            SelectedItemFunc(FindItem, true);
        }

        public void SelectedOneItem(ShapeEx item)
        {
            // Selects just this one shape through the common path. The event is raised with a
            // one-item list.
            SelectedItemFunc(new List<ShapeEx>() { item }, true);
        }
        public void SelecteItem(ShapeEx item)
        {
            SelectedItemFunc(new List<ShapeEx>() { item }, true);
        }
        public void SelecteItem(List<ShapeEx> item)
        {
            SelectedItemFunc(item, true);
        }
        public void SelecteItemRefresh(List<ShapeEx> item)
        {
            // The copy keeps the shapes when the caller passes SelectedItem itself, because
            // SelectAllNone(false) clears that list before it is reused.
            List<ShapeEx> Datas = new List<ShapeEx>();
            foreach (ShapeEx data in item) Datas.Add(data);


            SelectAllNone(false);
            SelectedItemFunc(Datas, true);
        }

        public void CoreSelectedRectSizeRefresh(List<ShapeEx> items)
        {
            // With an empty list, the current adorner is left in place.
            if (items.Count == 0) return;


            // 전 단계 선택 한것 Adorner를 취소하기
            if (SelectedObjectaLayer != null)
            {
                // Removes the ResizingAdorner of the previous selection, so the panel carries only
                // one.
                Adorner[] adorners = SelectedObjectaLayer.GetAdorners(DrawPannel);
                if (adorners != null)
                {
                    if (adorners.Length > 0)
                    {
                        foreach (Adorner adorner in adorners)
                        {
                            ResizingAdorner element = adorner as ResizingAdorner;
                            if (element == null) continue;

                            element.Dispose();
                            SelectedObjectaLayer.Remove(element);
                        }
                    }
                }
                SelectedObjectaLayerResizeAdorner = null;
            }

            // 라인 추가 (다중 선택으로 변경)
            SelectedObjectaLayer = AdornerLayer.GetAdornerLayer(DrawPannel);
            // A single adorner covers the bounding rectangle of all the given shapes.
            // AdornerLayer.GetAdornerLayer returns null when the panel has no adorner layer above
            // it, so this needs the control to be in a loaded visual tree.
            SelectedObjectaLayerResizeAdorner = new ResizingAdorner(DrawPannel, GetBoundingRectangle(items), items, this);
            SelectedObjectaLayer.Add(SelectedObjectaLayerResizeAdorner);

        }


        /// <summary>
        /// 모든 아이템을 선택 처리 한다.
        /// </summary>
        public void SelectAll()
        {
            // With no children, only the selection mode is cleared, and no event is raised.
            if (DrawPannel.Children.Count == 0)
            {
                isSelectMode = false;
            }
            else
            {

                if (SelectedItem.Count != 0) SelectedItem.Clear();
                foreach (ShapeEx item in DrawPannel.Children)
                {
                    // Fixed shapes are never selected by select-all, and EventSelectedCheck, when
                    // set, can veto each of the others.
                    if (item.isFixed) continue;
                    if (EventSelectedCheck != null)
                    {
                        if (EventSelectedCheck(item))
                        {
                            if (item.IsSelected == false) item.IsSelected = true;
                            SelectedItem.Add(item);
                        }
                    }
                    else
                    {
                        if (item.IsSelected == false) item.IsSelected = true;
                        SelectedItem.Add(item);
                    }
                }
                // Only when at least one shape was taken does this rebuild the adorner, raise the
                // selected event and move focus to the control.
                if (SelectedItem.Count == 0)
                {
                    isSelectMode = false;
                }
                else
                {
                    isSelectMode = true;
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    if (EventEventItemSelected != null) EventEventItemSelected(true, SelectedItem);
                    this.Focus();
                }
            }
        }
        /// <summary>
        /// EventEventItemSelected 실행 여부
        /// </summary>
        /// <param name="items">파라미터 개체</param>
        /// <param name="isSelect">개체의 선택 여부 True, False</param>
        /// <param name="isRanegView">도형 테두리 표시 여부</param>
        public void SelectedItemFunc(List<ShapeEx> items, bool isSelect, bool isRanegView = true)
        {
            //isSelect - 개체의 선택 여부
            if (items.Count == 0)
            {
                // An empty request becomes a full deselect, with the event raised.
                SelectAllNone(true);
            }
            else
            {
                // Only shapes leaving the selection are unflagged, so shapes kept from the old
                // selection are not toggled off and then on again.
                foreach (ShapeEx item in SelectedItem)
                    if (item != null && !items.Contains(item)) item.IsSelected = false;
                if (SelectedItem.Count != 0) SelectedItem.Clear();
                foreach (ShapeEx item in items)
                {
                    // EventSelectedCheck, when set, decides which requested shapes enter
                    // SelectedItem.
                    if (EventSelectedCheck != null)
                    {
                        if (EventSelectedCheck(item))
                            SelectedItem.Add(item);
                    }
                    else
                    {
                        //items 이게 SelectedItem 으로 들어오고 
                        SelectedItem.Add(item);
                    }
                }
                // When the check rejects every item the method returns with SelectedItem empty but
                // without clearing the adorners of the earlier selection.
                if (SelectedItem.Count == 0) return;


                // IsSelected is set on every entry of items, including ones the check kept out of
                // SelectedItem. The event also receives items rather than SelectedItem.
                isSelectMode = isSelect;
                foreach (ShapeEx item in items) item.IsSelected = isSelect; // IsSelected = (bool)true <- Add , property set 호출

                // Passing isRanegView false skips the adorner rebuild, so the previous adorner
                // stays on the panel.
                if (isRanegView) CoreSelectedRectSizeRefresh(SelectedItem);

                if (EventEventItemSelected != null)
                {
                    EventEventItemSelected(isSelect, items);        //IsSelected = (bool)true <- Add
                }
                this.Focus();
            }
        }

        /// <summary>
        /// o 파라미터에 선택 할 수 있는 또는 아이템을 구한다.
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        private ShapeEx SelectShapeExCheck(DependencyObject Data)
        {
            // Maps a hit visual to the shape to select: anything that is not a ShapeEx gives null,
            // and a fixed shape gives null. A shape inside a group resolves to TopParentGroup, so
            // the whole group is selected, and it falls back to itself when that is null. Other
            // item types pass through unchanged.
            ShapeEx item = Data as ShapeEx;
            if (item == null) return null;

            switch (item.ItemType)
            {
                case GroupTypes.item:

                    if (item.isParentGroup)
                    {
                        // The fixed check runs before the group lookup, so a fixed child is never
                        // resolved to its group.
                        if (item.isFixed) return null;

                        ShapeEx ParentElement = item.TopParentGroup;
                        if (ParentElement != null) return ParentElement;
                    }
                    else
                    {
                        if (item.isFixed) return null;

                    }
                    break;
                case GroupTypes.Group:
                    if (item.isFixed) return null;
                    break;
            }


            return item;
        }
        #endregion

        #region Filters


        private HitTestResultBehavior MouselClickSelectback(HitTestResult result)
        {
            // Keeps the hit test running over every result without collecting anything.
            return HitTestResultBehavior.Continue;
        }

        private HitTestFilterBehavior MouselClickSelectFilter(DependencyObject o)
        {

            // Compares the exact runtime type, so subclasses of ShapeEx do not match here.
            if (o.GetType() == typeof(ShapeEx))
            {
                return HitTestFilterBehavior.Stop;
            }
            else
            {
                return HitTestFilterBehavior.Continue;
            }
        }

        private HitTestResultBehavior MouseDragSelectCallback(HitTestResult result)
        {
            // The cast needs a geometry-based hit test, such as a rubber-band rectangle. A point
            // hit test would not produce a GeometryHitTestResult.
            System.Windows.Media.IntersectionDetail detail = ((System.Windows.Media.GeometryHitTestResult)result).IntersectionDetail;

            HitTestResultBehavior hitTestResultBehavior;
            switch (detail)
            {
                case System.Windows.Media.IntersectionDetail.FullyContains:
                    hitTestResultBehavior = HitTestResultBehavior.Continue;
                    break;
                case System.Windows.Media.IntersectionDetail.Intersects:
                    hitTestResultBehavior = HitTestResultBehavior.Continue;
                    break;
                // A visual fully inside the selection geometry is resolved to its selectable shape
                // and added once. The Contains check stops a group from being added again for each
                // child inside it.
                case System.Windows.Media.IntersectionDetail.FullyInside:
                    ShapeEx paramItem = SelectShapeExCheck(result.VisualHit);
                    if (paramItem != null)
                    {
                        if (!SelectedItem.Contains(paramItem))
                            SelectedItem.Add(paramItem);
                    }

                    hitTestResultBehavior = HitTestResultBehavior.Continue;
                    break;
                // Any other detail, such as Empty or NotCalculated, ends the hit test.
                default:
                    hitTestResultBehavior = HitTestResultBehavior.Stop;
                    break;
            }
            return hitTestResultBehavior;
        }

        private HitTestFilterBehavior MouseDragSelectFilter(DependencyObject o)
        {
            // Lets the drag hit test reach every visual and its children.
            return HitTestFilterBehavior.Continue;
        }

        #endregion

        /// <summary>
        /// 객체 이동관련 마우스 연산 처리
        /// </summary>
        /// <param name="isMove"></param>
        public void ObjectMoveSetting(bool isMove)
        {
            if (isMove)
            {
                // While a move is in progress, hit testing is turned off on the panel and on the
                // adorner's thumbs, so pointer hits no longer reach the shapes or the resize
                // handles. The else branch turns both back on.
                DrawPannel.IsHitTestVisible = DrawPannel.IsHitTestVisible = false;      // Thump
                if (SelectedObjectaLayerResizeAdorner != null) SelectedObjectaLayerResizeAdorner.ThumbIsHitTestVisible(false);
            }
            else
            {
                DrawPannel.IsHitTestVisible = DrawPannel.IsHitTestVisible = true;      // Thump
                if (SelectedObjectaLayerResizeAdorner != null) SelectedObjectaLayerResizeAdorner.ThumbIsHitTestVisible(true);
            }
        }



        /// <summary>
        /// Down, Left, Top, Right 길이값 만큼 이동시킨다
        /// </summary>
        public void itemMoveDot(Point pt, PointCalcultypes Type)
        {
            // Each selected shape moves by pt according to Type, starting from its current render
            // rectangle. The adorner is rebuilt once afterwards, and EventMoveChange receives the
            // whole selection.
            if (SelectedItem.Count != 0)
            {
                foreach (ShapeEx item in SelectedItem)
                {
                    item.TransMove(pt, item.ShapeExRenderSize, Type, SizeChangeTypes.None);
                }
                CoreSelectedRectSizeRefresh(SelectedItem);
                if (EventMoveChange != null) EventMoveChange(SelectedItem);
            }
        }


        public void itemMove(Point TopLeft, ShapeEx item)
        {
            // Moves to the raw top-left with an empty rectangle. The adorner refresh and the event
            // still use SelectedItem, whether or not the shape is in it.
            item.TransMove(TopLeft, new Rect(), PointCalcultypes.RawPoint, SizeChangeTypes.None);
            CoreSelectedRectSizeRefresh(SelectedItem);
            if (EventMoveChange != null) EventMoveChange(SelectedItem);
        }

        /// <summary>
        /// Snap 사이즈로 강제 이동 시키기
        /// 화면을 벗어나면 화면 밖으로 이동시키지 말기
        /// </summary>
        /// <param name="Type"></param>
        public bool itemMoveSnap(SizeChangeTypes Type)
        {
            // Returns false only when nothing is selected. Otherwise each shape makes a snap move
            // in the direction Type, starting from its current render rectangle.
            bool Result = true;
            if (SelectedItem.Count != 0)
            {
                foreach (ShapeEx item in SelectedItem)
                {
                    item.TransMove(new Point(), item.ShapeExRenderSize, PointCalcultypes.Snap, Type);
                }

                CoreSelectedRectSizeRefresh(SelectedItem);
                if (EventMoveChange != null) EventMoveChange(SelectedItem);
            }
            else
            {
                Result = false;
            }
            return Result;
        }
    }
}
