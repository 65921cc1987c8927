/*
 * Holds the rendering side of the drawing surface: snapping a box to support lines, stacking other
 * drawings as overlay layers, refreshing simulation visuals, rendering shapes scaled into a
 * DrawingGroup, applying view options, painting ID and address labels, and drawing rulers. Shapes
 * are the ShapeEx children of DrawPannel, and most methods walk that list. Labels and rulers size
 * themselves from CurrentZoom and CurrentOption. OverLapAdd and MasterOverLabAdd move other
 * drawings' elements into grids, and SimulationRefresh later finds each moved drawing canvas
 * inside those grids by its name. So the overlay calls have to run before refreshes can reach the
 * overlaid shapes.
 */
using LibrarySolution;
using sydetro;
using sydetro.Wpf;
using sydetro.Type;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Graph;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Rect = System.Windows.Rect;
using Path = System.Windows.Shapes.Path;
using WPF_Canvas = System.Windows.Controls.Canvas;
using Color = System.Windows.Media.Color;
using DataTable = System.Data.DataTable;
using System.Windows.Documents;
using iasm = sydetro.iasm;
using System.Windows.Controls.Primitives;
using System.Xml.Linq;
using System.IO;
using System.Windows.Media.Media3D;
using System.Data;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        /// <summary>
        /// Snaps a box, whose top-left is RealPoint and whose size is TotalSize, to a support line
        /// on each axis, then clamps it inside ScreenSize. It returns the adjusted point and sets
        /// Result when any edge snapped. A line catches an edge within half of SnapSize on either
        /// side, so with width 10 a line at x=100 catches an edge anywhere in 95..105.
        /// </summary>
        public System.Windows.Point CalCulSupportLineGrid(List<Path> SupportLines, System.Windows.Point RealPoint, Rect TotalSize, System.Windows.Size SnapSize, ref bool Result, System.Windows.Point MargineOffset)
        {
            double w = SnapSize.Width;
            double h = SnapSize.Height;
            // A positive MargineOffset.X makes the left edge the first one tested and puts lines
            // in ascending order. Zero or negative makes it the right edge with descending order.
            // The same rule on Y sets Top.
            bool Left;
            if (MargineOffset.X <= 0)
                Left = false;
            else
                Left = true;

            bool Top;
            if (MargineOffset.Y <= 0)
                Top = false;
            else
                Top = true;

            List<double> posList_X = new List<double>();
            List<double> posList_Y = new List<double>();
            // Each path's Tag must be a SupportLineInfo. Vertical lines (isHorizontal false) give
            // X candidates and horizontal lines give Y candidates, both read from the line's
            // StartPoint.
            foreach (Path item in SupportLines)
            {
                SupportLineInfo Temp = item.Tag as SupportLineInfo;
                if (Temp.isHorizontal == false)
                    posList_X.Add(Temp.Line.StartPoint.X);
                else
                    posList_Y.Add(Temp.Line.StartPoint.Y);
            }
            posList_X.Sort();
            if (Left == true)
            {
            }
            else
            {
                posList_X.Reverse();
            }
            posList_Y.Sort();
            if (Top == true)
            {
            }
            else
            {
                posList_Y.Reverse();
            }

            Rect rt = new Rect();
            Rect rt2 = new Rect();
            // The first pass tests the preferred edge. In each branch only the rect starting at x
            // minus half the width is checked, which is a window centered on the line; the other
            // rect is built but not read there.
            foreach (double x in posList_X)
            {
                double Pos = x - SnapSize.Width / 2;
                if (Left == true)
                {
                    rt = new Rect(Pos - w, 0, w, SnapSize.Height);
                    rt2 = new Rect(Pos, 0, w, SnapSize.Height);
                }
                else
                {
                    rt = new Rect(Pos, 0, w, SnapSize.Height);
                    rt2 = new Rect(Pos + w, 0, w, SnapSize.Height);
                }

                double targetPos = 0;
                if (Left == true)
                    targetPos = RealPoint.X;
                else
                    targetPos = RealPoint.X + TotalSize.Width;

                // Left true: if the left edge is within the window, it moves onto the line.
                // Example: x=100, w=10, RealPoint.X=97 gives the window 95..105, 97 is inside, and
                // X becomes 100.
                if (Left == true)
                {
                    if (rt2.Contains(new Point(targetPos, 0)))
                    {
                        RealPoint.X = x;
                        Result = true;
                        break;
                    }
                }
                // Left false: the right edge is compared, and snapping it to x puts the left edge
                // at x minus the box width. With x=300, width 50 and a right edge at 298, X
                // becomes 250.
                if (Left == false)
                {
                    if (rt.Contains(new Point(targetPos, 0)))
                    {
                        RealPoint.X = x - TotalSize.Width;
                        Result = true;
                        break;
                    }
                }
            }

            // The fallback pass tries the opposite edge only when nothing has snapped yet. Because
            // Result is a ref flag, a true value passed in also skips it.
            if (Result == false)
            {
                foreach (double x in posList_X)
                {
                    double Pos = x - SnapSize.Width / 2;
                    if (Left == true)
                    {
                        rt = new Rect(Pos, 0, w, SnapSize.Height);
                        rt2 = new Rect(Pos + w, 0, w, SnapSize.Height);
                    }
                    else
                    {
                        rt = new Rect(Pos - w, 0, w, SnapSize.Height);
                        rt2 = new Rect(Pos, 0, w, SnapSize.Height);
                    }
                    double targetPos = 0;
                    if (Left == true)
                    {
                        targetPos = RealPoint.X + TotalSize.Width;
                    }
                    else
                        targetPos = RealPoint.X;
                    if (Left == true)
                    {
                        if (rt.Contains(new Point(targetPos, 0)))
                        {
                            RealPoint.X = x - TotalSize.Width;
                            Result = true;
                            break;
                        }
                    }
                    else
                    {
                        if (rt2.Contains(new Point(targetPos, 0)))
                        {
                            RealPoint.X = x;
                            Result = true;
                            break;
                        }
                    }
                }
            }

            // Clamping runs after snapping and can pull the box off a line it just snapped to. For
            // a box wider than ScreenSize the second test runs last, so X ends up negative.
            if (RealPoint.X <= 0)
                RealPoint.X = 0;
            if (RealPoint.X + TotalSize.Width >= ScreenSize.Width)
                RealPoint.X = ScreenSize.Width - TotalSize.Width;

            // The Y passes mirror the X passes, using Top in place of Left and heights in place of
            // widths. The test point uses X 0, so only the vertical extent of each rect matters.
            rt = new Rect();
            rt2 = new Rect();
            foreach (double x in posList_Y)
            {
                double Pos = x - SnapSize.Height / 2;
                if (Top == true)
                {
                    rt = new Rect(0, Pos - h, SnapSize.Width, h);
                    rt2 = new Rect(0, Pos, SnapSize.Width, h);
                }
                else
                {
                    rt = new Rect(0, Pos, SnapSize.Width, h);
                    rt2 = new Rect(0, Pos + h, SnapSize.Width, h);
                }

                double targetPos = 0;
                if (Top == true)
                {
                    targetPos = RealPoint.Y;
                }
                else
                    targetPos = RealPoint.Y + TotalSize.Height;

                if (Top == true)
                {
                    if (rt2.Contains(new Point(0, targetPos)))
                    {
                        RealPoint.Y = x;
                        Result = true;
                        break;
                    }
                }
                else
                {
                    if (rt.Contains(new Point(0, targetPos)))
                    {
                        RealPoint.Y = x - TotalSize.Height;
                        Result = true;
                        break;
                    }
                }
            }

            // Result is shared with the X passes, so once an X edge has snapped this Y fallback is
            // skipped and only the preferred Y edge can snap.
            if (Result == false)
            {
                foreach (double x in posList_Y)
                {
                    double Pos = x - SnapSize.Height / 2;

                    if (Top == true)
                    {
                        rt = new Rect(0, Pos, SnapSize.Width, h);
                        rt2 = new Rect(0, Pos + h, SnapSize.Width, h);
                    }
                    else
                    {
                        rt = new Rect(0, Pos - h, SnapSize.Width, h);
                        rt2 = new Rect(0, Pos, SnapSize.Width, h);
                    }

                    double targetPos = 0;
                    if (Top == true)
                    {
                        targetPos = RealPoint.Y + TotalSize.Height;
                    }
                    else
                        targetPos = RealPoint.Y;

                    if (Top == true)
                    {
                        if (rt.Contains(new Point(0, targetPos)))
                        {
                            RealPoint.Y = x - TotalSize.Height;
                            Result = true;
                            break;
                        }
                    }
                    else
                    {
                        if (rt2.Contains(new Point(0, targetPos)))
                        {
                            RealPoint.Y = x;
                            Result = true;
                            break;
                        }
                    }
                }
            }
            if (RealPoint.Y <= 0)
                RealPoint.Y = 0;
            if (RealPoint.Y + TotalSize.Height >= ScreenSize.Height)
                RealPoint.Y = ScreenSize.Height - TotalSize.Height;

            return RealPoint;
        }
        /// <summary>
        /// Moves the visible content of each given MainDraw into its own Grid under OverLapPannel,
        /// so the other drawings show stacked on this one. Drawings in Operation mode are shown at
        /// half opacity.
        /// </summary>
        public void OverLapAdd(List<MainDraw> Items)
        {
            // Clearing removes the grids from an earlier call; the elements inside them are not
            // returned to their source panels.
            if (OverLapPannel.Children.Count != 0)
                OverLapPannel.Children.Clear();
            foreach (MainDraw item in Items)
            {
                Grid grd = new Grid();
                if (item.SimulationMode == SimulationModes.Operation)
                {
                    grd.Opacity = 0.5;
                }
                // A WPF element can have only one parent, so each child is removed from the source
                // panel before it is added to the grid. Stepping i back keeps the loop on the
                // element that slid into the freed index. Thumbs and the two overlay canvases stay
                // behind, while other canvases, including the drawing canvas, move. The type test
                // is exact, so subclasses of Thumb or Canvas are not matched.
                for (int i = 0; i < item.mainpannel.Children.Count; i++)
                {
                    UIElement temp = item.mainpannel.Children[i];
                    if (temp.GetType() == typeof(Thumb)) continue;
                    if (temp.GetType() == typeof(Canvas)) //DrawCanvas같은경우 빼주지 않고 Overlap시킨다.
                    {
                        if ((temp as Canvas).Name == "OverLapPannel") continue;
                        if ((temp as Canvas).Name == "MasterOverLapPannel") continue;
                    }
                    item.mainpannel.Children.RemoveAt(i);
                    grd.Children.Add(temp);
                    i -= 1;
                }
                OverLapPannel.Children.Add(grd);
            }
        }
        /// <summary>
        /// Same steps as OverLapAdd, but fills MasterOverLapPannel, a second overlay layer that
        /// SimulationRefresh walks separately.
        /// </summary>
        public void MasterOverLabAdd(List<MainDraw> Items)
        {
            if (MasterOverLapPannel.Children.Count != 0)
                MasterOverLapPannel.Children.Clear();
            foreach (MainDraw item in Items)
            {
                Grid grd = new Grid();
                if (item.SimulationMode == SimulationModes.Operation)
                {
                    grd.Opacity = 0.5;
                }
                for (int i = 0; i < item.mainpannel.Children.Count; i++)
                {
                    UIElement temp = item.mainpannel.Children[i];
                    if (temp.GetType() == typeof(Thumb)) continue;
                    if (temp.GetType() == typeof(Canvas)) //DrawCanvas같은경우 빼주지 않고 Overlap시킨다.
                    {
                        if ((temp as Canvas).Name == "OverLapPannel") continue;
                        if ((temp as Canvas).Name == "MasterOverLapPannel") continue;
                    }
                    item.mainpannel.Children.RemoveAt(i);
                    grd.Children.Add(temp);
                    i -= 1;
                }
                MasterOverLapPannel.Children.Add(grd);
            }
        }
        #region [Simulation Logic]
        /// <summary>
        /// Plain wrapper over _SimulationMode. Setting it triggers no refresh; it decides which
        /// branch IDAddress_LowPaint runs.
        /// </summary>
        public SimulationModes SimulationMode
        {
            get { return _SimulationMode; }
            set { _SimulationMode = value; }
        }
        /// <summary>
        /// Advances the blink counter and redraws simulation state for this drawing and for each
        /// drawing canvas moved into either overlay layer.
        /// </summary>
        public void SimulationRefresh()
        {
            // BlinkCnt cycles from 1 to 8: from 8 it becomes 9 and is reset to 1.
            BlinkCnt++;
            if (BlinkCnt < 9) { }
            else
                BlinkCnt = 1;
            BackPannel.Refresh();
            // Every child of DrawPannel must be a ShapeEx, or the foreach cast throws.
            foreach (ShapeEx item in DrawPannel.Children) //Color, Visble
                item.SimulationRefresh();
            if (OverLapPannel.Children.Count != 0)
            {
                // Each overlay child is cast to Grid, which holds because OverLapAdd only adds
                // grids. Inside a grid, only the canvas named DrawPannel, moved there from the
                // source drawing, holds shapes to refresh.
                for (int i = 0; i < OverLapPannel.Children.Count; i++)
                {
                    Grid Temp = (Grid)OverLapPannel.Children[i];
                    if (Temp.Children.Count == 0) continue;
                    for (int j = 0; j < Temp.Children.Count; j++)
                    {
                        UIElement Temp2 = Temp.Children[j];
                        if (Temp2.GetType() == typeof(Canvas))
                        {
                            if ((Temp2 as Canvas).Name != "DrawPannel") continue;
                            foreach (ShapeEx Confirm in ((Canvas)Temp2).Children) //Color, Visble
                                Confirm.SimulationRefresh();
                        }
                    }
                }
            }
            if (MasterOverLapPannel.Children.Count != 0)
            {
                for (int i = 0; i < MasterOverLapPannel.Children.Count; i++)
                {
                    Grid Temp = (Grid)MasterOverLapPannel.Children[i];
                    if (Temp.Children.Count == 0) continue;
                    for (int j = 0; j < Temp.Children.Count; j++)
                    {
                        UIElement Temp2 = Temp.Children[j];
                        if (Temp2.GetType() == typeof(Canvas))
                        {
                            if ((Temp2 as Canvas).Name != "DrawPannel") continue;
                            foreach (ShapeEx Confirm in ((Canvas)Temp2).Children) //Color, Visble
                                Confirm.SimulationRefresh();
                        }
                    }
                }
            }
        }
        #endregion

        #region [Drawing Logic]
        /// <summary>
        /// Asks each shape on DrawPannel to redraw its text; shapes in the overlay layers are not
        /// touched.
        /// </summary>
        public void TextRefresh()
        {
            foreach (ShapeEx item in DrawPannel.Children)
                item.RefreshText();
        }
        /// <summary>
        /// Point editing starts by making the given shape the only selection through
        /// SelectedOneItem.
        /// </summary>
        public void PointEdit(ShapeEx Selectitem)
        {
            SelectedOneItem(Selectitem);
        }
        /// <summary>
        /// Draws the shapes into a new DrawingGroup, scaling them from a PartWidth by PartHeight
        /// space into DrawingArea, then puts each shape's points and render rect back. A null list
        /// yields an empty group.
        /// </summary>
        public DrawingGroup PartBackFill(List<ShapeEx> CheckData, double PartWidth, double PartHeight, Rect DrawingArea)
        {
            DrawingGroup Result = new DrawingGroup();
            if (CheckData != null)
            {
                // Example: DrawingArea (10,20,200,100) with a 400 by 200 part gives rates 0.5 and
                // 0.5, so the point (100,50) maps to (60,45). A zero part size gives infinite or
                // NaN rates.
                double WidthRate = DrawingArea.Width / PartWidth;
                double HeightRate = DrawingArea.Height / PartHeight;
                using (DrawingContext dc = Result.Open())
                {
                    foreach (ShapeEx item in CheckData)
                    {
                        // The points and render rect are copied first, because the shape is scaled
                        // in place for drawing and later restored from these copies.
                        Point[] tempPoints = new Point[item.Points.Count];
                        item.Points.CopyTo(tempPoints, 0);
                        Rect tempRect = new Rect(item.ShapeExRenderSize.X, item.ShapeExRenderSize.Y, item.ShapeExRenderSize.Width, item.ShapeExRenderSize.Height);

                        // Line, MultiLine and Polygon shapes fall back to the unscaled coordinate
                        // when the result is NaN, and then get a render rect recomputed from the
                        // scaled points. Other types are scaled without that check and keep their
                        // render rect; the scaled rect is passed to OnRenderDrawing instead.
                        if (item.DrawType == InsertTypes.Line || item.DrawType == InsertTypes.MultiLine || item.DrawType == InsertTypes.Polygon)
                        {
                            for (int i = 0; i < item.Points.Count; i++)
                            {
                                double NewX = item.Points[i].X;
                                // A NaN here comes from a NaN rate (0 divided by 0) or from an
                                // infinite rate times a zero coordinate.
                                double 상대X = DrawingArea.X + (NewX * WidthRate);
                                if (double.IsNaN(상대X))
                                    상대X = item.Points[i].X;
                                double NewY = item.Points[i].Y;
                                double 상대Y = DrawingArea.Y + (NewY * HeightRate);
                                if (double.IsNaN(상대Y))
                                    상대Y = item.Points[i].Y;

                                item.Points[i] = new System.Windows.Point(상대X, 상대Y);
                            }
                            item.ShapeExRenderSize = iasm.MathEx.Point_RectPointofRange(item.Points);
                        }
                        else
                        {
                            for (int i = 0; i < item.Points.Count; i++)
                            {
                                item.Points[i] = new System.Windows.Point(DrawingArea.X + (item.Points[i].X * WidthRate), DrawingArea.Y + (item.Points[i].Y * HeightRate));
                            }
                        }
                        // The drawing rect is the saved render rect put through the same mapping,
                        // so it lines up with the scaled points.
                        item.OnRenderDrawing(dc, new Rect(DrawingArea.X + (tempRect.X * WidthRate), DrawingArea.Y + (tempRect.Y * HeightRate), tempRect.Width * WidthRate, tempRect.Height * HeightRate), true);
                        // Restoring both values leaves the shape as it was before the call.
                        // Closing the DrawingContext at the end of the using block commits the
                        // drawn content to Result.
                        item.Points = tempPoints.ToHwCommList();
                        item.ShapeExRenderSize = tempRect;
                    }
                }
            }
            return Result;
        }
        #endregion
        #region [Graphic Setting Logic]
        /// <summary>
        /// Applies a ViewOption: stores it, updates the margin lines, recolours the support lines,
        /// refreshes each shape's address ID, and shows at most one snap bar. It ends by clearing
        /// the selection through SelectAllNone(true).
        /// </summary>
        public void SETViewOption(ViewOption m_CurrentOption)
        {
            CurrentOption = m_CurrentOption;
            SETMarginLine(CurrentOption.isMarginView);
            foreach (Path item in SupportLines)
                item.Stroke = CurrentOption.SublineColor.ToSolidColorBrush();
            foreach (ShapeEx Confirm in DrawPannel.Children)
                Confirm.AddressIDRefresh();
            // None hides both snap bars. Top or Bottom shows that bar, refreshes it, and hides the
            // other.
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
            }
            SelectAllNone(true);
        }
        /// <summary>
        /// Write-only: the value is not stored, only pushed to the shapes on DrawPannel right now,
        /// so shapes added later do not get it.
        /// </summary>
        public bool isFixPinShow
        {
            set
            {
                foreach (ShapeEx Confirm in DrawPannel.Children)
                    Confirm.isFixedPinVisable = value;
            }            
        }
        /// <summary>
        /// Enables or disables the context menu item named "context_" plus Key, so Key "Copy" looks
        /// for "context_Copy". Null slots are skipped, only the first match changes, and an unknown
        /// key changes nothing.
        /// </summary>
        public void ContextEnable(string Key,bool Enable)
        {
            for (int i = 0; i < ContextTempitems.Count; i++)
            {
                MenuItemEx temp = ContextTempitems[i];
                if (temp == null) continue;
                if (temp.Name == "context_"+Key)
                {
                    temp.IsEnabled = Enable;
                    break;
                }
            }
        }
        #endregion
        #region [EventPannel]
        /// <summary>
        /// Paints ID and address labels over the shapes. This happens only in Design mode and only
        /// once a view option is set; every other mode draws nothing here.
        /// </summary>
        private void IDAddress_LowPaint(ImageCanvas.DrawOnRender e)
        {
            if (CurrentOption == null) return;
            switch (this.SimulationMode)
            {
                case SimulationModes.Design:
                    double LeftMargine = 0;
                    // Frozen brushes cannot change afterwards, which lets WPF skip change tracking
                    // while they are reused for every label in this paint.
                    SolidColorBrush Background = CurrentOption.ObjectBackColor.ToSolidColorBrush();
                    if (Background.CanFreeze) Background.Freeze();
                    SolidColorBrush Foreground = CurrentOption.ObjectForeColor.ToSolidColorBrush();
                    if (Foreground.CanFreeze) Foreground.Freeze();
                    double Fontsize = CurrentOption.ObjectFontSize;
                    foreach (ShapeEx item in DrawPannel.Children)
                    {
                        // A shape with no ObjectData and a nonzero GroupKey counts as a group, and
                        // its child shapes get the labels instead of the group itself.
                        List<ShapeEx> Temp = new List<ShapeEx>();
                        bool isGrouping = false;
                        if(item.ObjectData == null)
                        {
                            if (item.GroupKey != 0)
                                isGrouping = true;
                        }
                        if (isGrouping == false)
                            Temp.Add(item);
                        else
                        {
                            foreach (ShapeEx cm in item.Children)
                                Temp.Add(cm);
                        }
                        foreach (ShapeEx Confirm in Temp)
                        {
                            // When the visibility check is on, shapes outside the scroll viewer's
                            // view get no labels.
                            if (sydetro.ixsaFen.Visual.ScrollViwerObjectContainCheck(this.MainScrollView, Confirm) == false && IsScrollViwerObjectContainCheck == true) continue;
                            double StartPos = 0;
                            #region Object ID
                            if (PROJECTDEFINE.ALLisObjectVisable == true)
                            {
                                // The ID is the object type, a dash, and the key padded to four
                                // digits, so key 7 ends in -0007. The font size is divided by
                                // CurrentZoom, so at zoom 2 a size of 12 is drawn at 6 units.
                                // StartPos records how far below the shape's top the next label
                                // starts.
                                int Num = Confirm.Key;
                                string ID = ObjectFunc.GetObjectType(Confirm.ObjectData) + "-" + Num.ToString("0000");
                                GlyphRunExtendInfo InfoData = new GlyphRunExtendInfo(ID, new Typeface("나눔고딕"), Fontsize / CurrentZoom, 100);
                                e.gr.DrawRectangle(Background, null, new System.Windows.Rect(Confirm.ShapeExRenderSize.X, Confirm.ShapeExRenderSize.Y, InfoData.FontWidth, InfoData.FontHeight));
                                ExtensionDrawingContext.DrawText(e.gr, InfoData, Foreground, new System.Windows.Point(Confirm.ShapeExRenderSize.X + LeftMargine, Confirm.ShapeExRenderSize.Y), true);
                                StartPos += InfoData.FontHeight;
                            }
                            #endregion
                            #region Object Address
                            if (PROJECTDEFINE.ALLisObjectAddress == true)
                            {
                                List<string> Addrs = Confirm.AddressList;
                                if (Addrs.Count != 0)
                                {
                                    // A single address goes at the top when no ID was drawn.
                                    // Otherwise it goes below the ID with an extra half line of
                                    // gap.
                                    if (Addrs.Count == 1) //1개인 경우 바로 표현하자.
                                    {
                                        GlyphRunExtendInfo InfoData = new GlyphRunExtendInfo(Addrs[0], new Typeface("나눔고딕"), Fontsize / CurrentZoom, 100);
                                        System.Windows.Point Pos = new System.Windows.Point();
                                        if(StartPos == 0)
                                        {
                                            Pos = new System.Windows.Point(Confirm.ShapeExRenderSize.X + LeftMargine, Confirm.ShapeExRenderSize.Y + StartPos);
                                        }
                                        else
                                        {
                                            Pos = new System.Windows.Point(Confirm.ShapeExRenderSize.X + LeftMargine, Confirm.ShapeExRenderSize.Y + StartPos+InfoData.FontHeight/2);
                                        }
                                        e.gr.DrawRectangle(Background, null, new System.Windows.Rect(Pos.X, Pos.Y, InfoData.FontWidth, InfoData.FontHeight));
                                        ExtensionDrawingContext.DrawText(e.gr, InfoData, Foreground, Pos, true);
                                    }
                                    else //1개 이상인 경우 토글형태로 표현, ExpanderNode와 동일하게 표현
                                    {
                                        // With several addresses, the list starts 10 units lower
                                        // at zoom 1, and all gaps shrink as zoom grows. A round
                                        // marker of radius 4 sits just right of the shape's left
                                        // edge, and its geometry is kept on the shape in AddrRect.
                                        StartPos += 10/CurrentZoom;
                                        double Bet = 5/ CurrentZoom;
                                        double B_Indent = 10 / CurrentZoom;
                                        // When isAddressHide is true the marker uses IMG_None and
                                        // only the first address is shown.
                                        if (Confirm.isAddressHide == true)
                                        {
                                            Confirm.AddrRect.RadiusX = 4 / CurrentZoom;
                                            Confirm.AddrRect.RadiusY = 4 / CurrentZoom;
                                            Confirm.AddrRect.Center = new System.Windows.Point(Confirm.ShapeExRenderSize.X + Confirm.AddrRect.RadiusX + 2/CurrentZoom, Confirm.ShapeExRenderSize.Y + StartPos);
                                            e.gr.DrawGeometry(IMG_None, null, Confirm.AddrRect);
                                            GlyphRunExtendInfo InfoData = new GlyphRunExtendInfo(Addrs[0], new Typeface("나눔고딕"), Fontsize / CurrentZoom, 100);
                                            System.Windows.Point Pos = new System.Windows.Point(Confirm.ShapeExRenderSize.X + LeftMargine, Confirm.ShapeExRenderSize.Y + StartPos + InfoData.FontHeight/2);
                                            e.gr.DrawRectangle(Background, null, new System.Windows.Rect(Pos.X, Pos.Y, InfoData.FontWidth, InfoData.FontHeight));
                                            ExtensionDrawingContext.DrawText(e.gr, InfoData, Foreground, Pos, true);
                                        }
                                        else
                                        {
                                            // Otherwise the marker uses IMG_Open and every address
                                            // is listed, indented by B_Indent, each line moving
                                            // StartPos down by its font height plus Bet.
                                            Confirm.AddrRect.RadiusX = 4 / CurrentZoom;
                                            Confirm.AddrRect.RadiusY = 4 / CurrentZoom;
                                            Confirm.AddrRect.Center = new System.Windows.Point(Confirm.ShapeExRenderSize.X + Confirm.AddrRect.RadiusX + 2 / CurrentZoom, Confirm.ShapeExRenderSize.Y + StartPos);
                                            e.gr.DrawGeometry(IMG_Open, null, Confirm.AddrRect);
                                            foreach (string item2 in Addrs)
                                            {
                                                GlyphRunExtendInfo InfoData = new GlyphRunExtendInfo(item2, new Typeface("나눔고딕"), Fontsize / CurrentZoom, 100);
                                                System.Windows.Point Pos = new System.Windows.Point(Confirm.ShapeExRenderSize.X + LeftMargine+B_Indent, Confirm.ShapeExRenderSize.Y + StartPos + InfoData.FontHeight / 2);
                                                e.gr.DrawRectangle(Background, null, new System.Windows.Rect(Pos.X, Pos.Y, InfoData.FontWidth, InfoData.FontHeight));
                                                ExtensionDrawingContext.DrawText(e.gr, InfoData, Foreground, Pos, true);
                                                StartPos += InfoData.FontHeight + Bet;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    break;
                case SimulationModes.Operation:
                    break;
                case SimulationModes.Disable:
                    break;
                case SimulationModes.Script:
                    break;
                case SimulationModes.Lock:
                    break;
                case SimulationModes.Function:

                    break;
                case SimulationModes.OperLock:
                    break;
            }
        }
        #endregion
        #region [Ruler Logic]
        /// <summary>
        /// Rebuilds both rulers: Ruler1 ticks X along the top and Ruler2 ticks Y along the side,
        /// positioned to match the zoomed and scrolled panel.
        /// </summary>
        private void RulerDraw()
        {
            double CurrZoom = CurrentZoom;
            Ruler1.Children.Clear();
            Ruler2.Children.Clear();
            double V_WIDTH = mainpannel.Width;
            double V_HEIGHT = mainpannel.Height;
            // Width and Height are NaN when not set explicitly, and scroll viewer sizes can be NaN
            // before layout. The rulers are already cleared, so they stay empty until a later
            // call.
            if (double.IsNaN(V_WIDTH)) return;
            if (double.IsNaN(V_HEIGHT)) return;
            if (double.IsNaN(MainScrollView.ExtentWidth)) return;
            if (double.IsNaN(MainScrollView.ExtentHeight)) return;
            if (double.IsNaN(MainScrollView.ActualWidth)) return;
            if (double.IsNaN(MainScrollView.ActualHeight)) return;
            // RESTx is the screen position of panel coordinate 0. It is the negative scroll
            // offset, plus half of the larger of extent and viewport (the middle of the centered
            // content), minus half the zoomed panel width. Example: viewport 1000, extent 800,
            // offset 0, and a panel of 600 at zoom 1 give 0 + 500 - 300 = 200.
            double RESTx = -MainScrollView.HorizontalOffset;
            double RESTy = -MainScrollView.VerticalOffset;
            if (MainScrollView.ExtentWidth > MainScrollView.ActualWidth)
            {
                RESTx += MainScrollView.ExtentWidth / 2;
            }
            else
                RESTx += MainScrollView.ActualWidth / 2;

            if (MainScrollView.ExtentHeight > MainScrollView.ActualHeight)
            {
                RESTy += MainScrollView.ExtentHeight / 2;
            }
            else
                RESTy += MainScrollView.ActualHeight / 2;
            RESTx = RESTx - (V_WIDTH / 2 * CurrZoom);
            RESTy = RESTy - (V_HEIGHT / 2 * CurrZoom);

            // Ticks run every 10 units from -200 up to, but not including, the panel size plus
            // 200, so the ruler reaches past both sides. Every 50 units the tick is long (3 to 18)
            // and labelled, while the others run from 10 to 18. The values stay whole multiples of
            // 10, so the modulo test is exact, negatives included.
            double GAB = 200;
            double _Start = 0 - GAB;


            while (_Start < V_WIDTH + GAB)
            {
                if (_Start % 50 == 0)
                {
                    TextBlock RULERTEXTBLOCK;
                    RULERTEXTBLOCK = new TextBlock();
                    RULERTEXTBLOCK.Text = string.Format("{0}", _Start);
                    // Labels on the horizontal ruler sit 2 pixels right of their tick.
                    RULERTEXTBLOCK.Margin = new Thickness(_Start * CurrZoom + RESTx + 2, 0, 0, 0);
                    RULERTEXTBLOCK.FontSize = 8;
                    RULERTEXTBLOCK.Foreground = new SolidColorBrush(Colors.White);
                    Ruler1.Children.Add(RULERTEXTBLOCK);

                    Line Line = new Line();
                    Line.X1 = _Start * CurrZoom + RESTx; Line.Y1 = 18; Line.X2 = _Start * CurrZoom + RESTx; Line.Y2 = 3; Line.StrokeThickness = 1; Line.Stroke = new SolidColorBrush(Colors.Black);
                    Ruler1.Children.Add(Line);
                }
                else
                {
                    Line Line = new Line();
                    Line.X1 = _Start * CurrZoom + RESTx; Line.Y1 = 18; Line.X2 = _Start * CurrZoom + RESTx; Line.Y2 = 10; Line.StrokeThickness = 1; Line.Stroke = new SolidColorBrush(Colors.Black);
                    Ruler1.Children.Add(Line);
                }

                _Start += 10;
            }

            // Same loop for the vertical ruler, using RESTy and laying ticks along Y. Its labels
            // start at the tick position with no offset.
            double _Start_2 = 0 - GAB;

            while (_Start_2 < V_HEIGHT + GAB)
            {
                if (_Start_2 % 50 == 0)
                {
                    TextBlock RULERTEXTBLOCK;
                    RULERTEXTBLOCK = new TextBlock();
                    RULERTEXTBLOCK.Text = string.Format("{0}", _Start_2);
                    RULERTEXTBLOCK.Margin = new Thickness(0, _Start_2 * CurrZoom + RESTy, 0, 0);
                    RULERTEXTBLOCK.FontSize = 8;
                    RULERTEXTBLOCK.Foreground = new SolidColorBrush(Colors.White);
                    Ruler2.Children.Add(RULERTEXTBLOCK);

                    Line Line = new Line();
                    Line.X1 = 18; Line.Y1 = _Start_2 * CurrZoom + RESTy; Line.X2 = 3; Line.Y2 = _Start_2 * CurrZoom + RESTy; Line.StrokeThickness = 1; Line.Stroke = new SolidColorBrush(Colors.Black);

                    Ruler2.Children.Add(Line);
                }
                else
                {
                    Line Line = new Line();
                    Line.X1 = 18; Line.Y1 = _Start_2 * CurrZoom + RESTy; Line.X2 = 10; Line.Y2 = _Start_2 * CurrZoom + RESTy; Line.StrokeThickness = 1; Line.Stroke = new SolidColorBrush(Colors.Black);
                    Ruler2.Children.Add(Line);
                }

                _Start_2 += 10;
            }
        }
        #endregion

        #region [Add file Section]
        /// <summary>
        /// Passes the shapes and character settings unchanged to EventTextChanged.
        /// </summary>
        public void TextChange(List<ShapeEx> datas, CharSetting charData)
        {
            EventTextChanged(datas, charData);
        }
        #endregion
    }
}
