/*
 * Sizes and centers a WPF drawing screen, draws its margin guide lines, lets resize thumbs change
 * area-panel screens, snaps points to a grid, manages the shape items on DrawPannel, and records
 * moves for undo. ScreenDataPannelSetting must run before any thumb drag, because CoreScreenChange
 * reads Screen and SelectProjectData. itemRemove, itemAllRemove and itemSelectDelete all hand
 * their shapes to itemDelete. itemDelete removes the visuals, removes the matching entries from
 * Screen.AllObjects, trims the selection and raises EventItemRemove. UndoListMove turns each moved
 * shape's before and after points into a record, and UndoMove registers that record with
 * DefaultUndoManager.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Documents.Serialization;
using System.Windows.Media.TextFormatting;
using sydetro;

using System.Windows.Input;

using LibrarySolution;
using sydetro.Type;
using System.Reflection;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// Interaction logic for main.xaml
    /// </summary>
    public partial class MainDraw : UserControl
    {
        /// <summary>
        /// Applies a new screen size and then restyles the control for the current SimulationMode.
        /// In the view and preview modes the border is flattened and the panel is centered in the
        /// control. Select modes make the overlay panels opaque, and judge-area or wait-point modes
        /// turn the overlays into half-transparent, click-through layers over cleared backgrounds.
        /// </summary>
        public void ScreenSizeChange(Size m_Size)
        {
            mainpannel.Width = m_Size.Width;
            mainpannel.Height = m_Size.Height;
            if (SimulationMode == SimulationModes.None ||
                SimulationMode == SimulationModes.Simulator_View||
                SimulationMode== SimulationModes.Designer_Preview)
            {
                // With zero border thickness the border width below equals the panel width, so the
                // centering maths only offsets by the panel itself.
                PannelBorder.BorderThickness = new Thickness(0);
                PannelBorder.CornerRadius = new CornerRadius(0);
                //Set the pannel screen size.
                PannelBorder.Width = mainpannel.Width + (PannelBorder.BorderThickness.Left + PannelBorder.BorderThickness.Right);
                PannelBorder.Height = mainpannel.Height + (PannelBorder.BorderThickness.Top + PannelBorder.BorderThickness.Bottom);

                // Centers the border in the control: an ActualWidth of 1000 and a panel width of
                // 800 give a left of 1000/2 - 800/2 - 0 = 100.
                Canvas.SetLeft(PannelBorder, (ActualWidth / 2) - (mainpannel.Width / 2) - PannelBorder.BorderThickness.Left);
                Canvas.SetTop(PannelBorder, (ActualHeight / 2) - (mainpannel.Height / 2) - PannelBorder.BorderThickness.Top);
            }
            else if (SimulationMode == SimulationModes.Simulator_Select ||
                        SimulationMode == SimulationModes.Designer_Select)
            {
                PannelBorder.Background = Brushes.Transparent;
                OverLapPannel.Opacity = 1;
                MasterOverLapPannel.Opacity = 1;
            }
            else if (SimulationMode == SimulationModes.Judge_Area_Panel ||
                     SimulationMode == SimulationModes.Wait_Point_Select_Mode)
            {
                // Turning off hit testing lets clicks pass through the overlays to what lies
                // beneath while they stay visible at half opacity.
                MasterOverLapPannel.IsHitTestVisible = OverLapPannel.IsHitTestVisible = false;
                MasterOverLapPannel.Opacity = OverLapPannel.Opacity = 0.5;
                OverLapPannel.Background = null;
                MasterOverLapPannel.Background = null;
                MainScrollView.Background = null;
                zoomAndPanControl1.Background = null;
                main.Background = null;
                mainpannel.Background = null;
                PannelBorder.Background = null;
            }
            // Margin lines are only repositioned when an option set exists; otherwise they keep
            // their previous geometry.
            if(CurrentOption !=null)
            {
                Margin_Top.Stroke = Margin_Bottom.Stroke = Margin_Left.Stroke = Margin_Right.Stroke= CurrentOption.MarginColor.ToSolidColorBrush();
                Margin_TopLineGeo.StartPoint = new Point(0, CurrentOption.MarginLineTop);
                Margin_TopLineGeo.EndPoint = new Point(mainpannel.Width, CurrentOption.MarginLineTop);

                // Bottom and right margins are measured inward from the far edge: a height of 600
                // and MarginLineBottom of 20 put the line at y = 580.
                Margin_BottomLineGeo.StartPoint = new Point(0, mainpannel.Height- CurrentOption.MarginLineBottom);
                Margin_BottomLineGeo.EndPoint = new Point(mainpannel.Width, mainpannel.Height - CurrentOption.MarginLineBottom);

                Margin_LeftLineGeo.StartPoint = new Point(CurrentOption.MarginLineLeft, 0);
                Margin_LeftLineGeo.EndPoint = new Point(CurrentOption.MarginLineLeft, mainpannel.Height);

                Margin_RightLineGeo.StartPoint = new Point(mainpannel.Width - CurrentOption.MarginLineRight, 0);
                Margin_RightLineGeo.EndPoint = new Point(mainpannel.Width - CurrentOption.MarginLineRight, mainpannel.Height);

            }
            // Listeners are told of the change on every call, whichever mode branch ran.
            if (EventScreenSizeChange != null) EventScreenSizeChange(true);
        }
        /// <summary>
        /// Sizes the panel for a preview. The outer main element is resized only when both parts of
        /// m_TopSize are nonzero, so passing a zero size leaves main as it is. Unlike
        /// ScreenSizeChange, this ignores SimulationMode and raises no event.
        /// </summary>
        public void ScreenPreviewSize(Size m_Size,Size m_TopSize, bool isBorderSet = true)
        {
            mainpannel.Width = m_Size.Width;
            mainpannel.Height = m_Size.Height;

            // A width or height of zero in m_TopSize means no outer size was given.
            if(m_TopSize.Width !=0 && m_TopSize.Height!=0)
            {
                main.Width = m_TopSize.Width;
                main.Height = m_TopSize.Height;
            }
            main.Background = Brushes.White;
            // The flattening and centering below match the view-mode branch of ScreenSizeChange.
            if (isBorderSet)
            {
                PannelBorder.BorderThickness = new Thickness(0);
                PannelBorder.CornerRadius = new CornerRadius(0);
                //Set the pannel screen size.
                PannelBorder.Width = mainpannel.Width + (PannelBorder.BorderThickness.Left + PannelBorder.BorderThickness.Right);
                PannelBorder.Height = mainpannel.Height + (PannelBorder.BorderThickness.Top + PannelBorder.BorderThickness.Bottom);

                Canvas.SetLeft(PannelBorder, (ActualWidth / 2) - (mainpannel.Width / 2) - PannelBorder.BorderThickness.Left);
                Canvas.SetTop(PannelBorder, (ActualHeight / 2) - (mainpannel.Height / 2) - PannelBorder.BorderThickness.Top);
            }
            
        }

        /// <summary>
        /// Reports the panel's set Width and Height, not its rendered ActualWidth and ActualHeight.
        /// </summary>
        public Size GetScreenSize
        {
            get
            {
                return new Size(mainpannel.Width, mainpannel.Height);
            }
        }
        /// <summary>
        /// Renders the main element into an image through the ixsaFen.Picture helper each time it
        /// is read.
        /// </summary>
        public ImageSource GetDrawScreen
        {
            get
            {
                return sydetro.ixsaFen.Picture.FrameworkElementToimageSource(main);
            }
        }
        /// <summary>
        /// Binds a screen and its project to the control. Screen is assigned before its Fill is
        /// read for the background. The eight resize thumbs are shown and hit-testable only for
        /// AreaPanel and AreaPanelBase screens, so only those can be resized by dragging.
        /// </summary>
        public void ScreenDataPannelSetting(ScreenData m_Screen, ProjectData m_SelectProjectData, ProjectPathData m_SelectProjectPathData)
        {
            //Setting Function
            Screen = m_Screen;
            PannelScreenBackGround = Screen.Fill;
            SelectProjectData = m_SelectProjectData;
            SelectProjectPathData = m_SelectProjectPathData;
            // Refreshes the back panel after the new screen and project data are in place.
            BackPannel.Refresh();

            if (Screen.Type == ScreenType.AreaPanel || Screen.Type == ScreenType.AreaPanelBase)
            {
                sc_BottomCenter.Visibility = sc_BottomLeft.Visibility = sc_BottomRight.Visibility = sc_middleLeft.Visibility = 
                    sc_middleRight.Visibility = sc_topCenter.Visibility = sc_topLeft.Visibility = sc_topRight.Visibility
                    = Visibility.Visible;
                sc_BottomCenter.IsHitTestVisible = sc_BottomLeft.IsHitTestVisible = sc_BottomRight.IsHitTestVisible = sc_middleLeft.IsHitTestVisible =
                sc_middleRight.IsHitTestVisible = sc_topCenter.IsHitTestVisible = sc_topLeft.IsHitTestVisible = sc_topRight.IsHitTestVisible = true;
            }
            else
            {
                sc_BottomCenter.Visibility = sc_BottomLeft.Visibility = sc_BottomRight.Visibility = sc_middleLeft.Visibility =
                   sc_middleRight.Visibility = sc_topCenter.Visibility = sc_topLeft.Visibility = sc_topRight.Visibility = Visibility.Collapsed;
                sc_BottomCenter.IsHitTestVisible = sc_BottomLeft.IsHitTestVisible = sc_BottomRight.IsHitTestVisible = sc_middleLeft.IsHitTestVisible =
                sc_middleRight.IsHitTestVisible = sc_topCenter.IsHitTestVisible = sc_topLeft.IsHitTestVisible = sc_topRight.IsHitTestVisible = false;
             
            }
        }
        /// <summary>
        /// Maps each resize thumb to a signed size change. Left and top thumbs negate the drag,
        /// because moving them left or up (a negative change) should enlarge the screen. Corner
        /// thumbs combine both axes.
        /// </summary>
        private void main_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            System.Windows.Controls.Primitives.Thumb thumb = sender as System.Windows.Controls.Primitives.Thumb;
            if (thumb == sc_middleRight)
            {
                // Fractional drag amounts are truncated by the int cast, so a drag of 0.7 pixel
                // produces no change.
                CoreScreenChange((int)e.HorizontalChange,0);
            }
            else if(thumb == sc_middleLeft)
            {
                CoreScreenChange(-(int)e.HorizontalChange, 0);
            }
            else if(thumb == sc_topCenter)
            {
                CoreScreenChange(0, -(int)e.VerticalChange);
            }
            else if(thumb == sc_BottomCenter)
            {
                CoreScreenChange(0, (int)e.VerticalChange);
            }
            else if(thumb == sc_topLeft)
            {
                CoreScreenChange(-(int)e.HorizontalChange, -(int)e.VerticalChange);
            }
            else if(thumb == sc_BottomLeft)
            {
                CoreScreenChange(-(int)e.HorizontalChange, (int)e.VerticalChange);
            }
            else if(thumb == sc_topRight)
            {
                CoreScreenChange((int)e.HorizontalChange, -(int)e.VerticalChange);
            }
            else if(thumb == sc_BottomRight)
            {
                CoreScreenChange((int)e.HorizontalChange, (int)e.VerticalChange);
            }
        }
        /// <summary>
        /// Adds the deltas to the current panel size, clamps each axis, writes the result into the
        /// screen data and re-lays out the control.
        /// </summary>
        private void CoreScreenChange(int XSize,int YSize)
        {
            int width = (int)(mainpannel.Width + XSize);
            // Clamped first to the target machine's resolution and then to a minimum of 10, so the
            // minimum wins if the resolution were under 10. Example: width 800 plus 25 against a
            // resolution of 800 gives 800.
            if (width > SelectProjectData.TargetMachine.ResolutionsWidth) width = SelectProjectData.TargetMachine.ResolutionsWidth;
            if (width < 10) width = 10;
            int height = (int)(mainpannel.Height + YSize);
            if (height > SelectProjectData.TargetMachine.ResolutionsHeight) height = SelectProjectData.TargetMachine.ResolutionsHeight;
            if (height < 10) height = 10;
            // The screen data is updated before the visual resize, so ScreenSizeChange and its
            // listeners see the new size in Screen.
            Screen.ScreenWidth = width;
            Screen.ScreenHeight = height;
            ScreenSizeChange(new Size(width, height));
        }
        /// <summary>
        /// Current mouse position in the panel's own coordinates, read fresh on each access.
        /// </summary>
        public Point GetPannelPos
        {
            get
            {
                return Mouse.GetPosition(mainpannel);
            }
        }


        /// <summary>
        /// Builds one rectangle that encloses every given item. Items are measured either from
        /// their on-screen render bounds or, when isUILocation is false, from the point data of
        /// their graphics layer. Items without object data or a layer are skipped in the data case.
        /// </summary>
        public Rect GetBoundingRectangle(List<ShapeEx> items, bool isUILocation = true)
        {
            // Despite their names, x1 and x2 hold the smallest left and top values, and y1 and y2
            // the largest right and bottom values.
            double x1 = Double.MaxValue;
            double x2 = Double.MaxValue;
            double y1 = Double.MinValue;
            double y2 = Double.MinValue;
            foreach (ShapeEx item in items)
            {
                if (isUILocation)
                {
                    x1 = Math.Min(item.ShapeExRenderSize.TopLeft.X, x1);
                    x2 = Math.Min(item.ShapeExRenderSize.TopLeft.Y, x2);
                    y1 = Math.Max(item.ShapeExRenderSize.BottomRight.X, y1);
                    y2 = Math.Max(item.ShapeExRenderSize.BottomRight.Y, y2);
                }
                else
                {
                    if (item.ObjectData == null) continue;
                    GraphicsLayer info = ObjectFunc.GetGraphicsLayerItem(item.ObjectData);
                    if (info == null) continue;
                    Rect Target = PointFunc.PointTransRect(info.Point);
                    x1 = Math.Min(Target.TopLeft.X, x1);
                    x2 = Math.Min(Target.TopLeft.Y, x2);
                    y1 = Math.Max(Target.BottomRight.X, y1);
                    y2 = Math.Max(Target.BottomRight.Y, y2);
                }
            }
            // Example: items spanning (10,20)-(50,60) and (30,5)-(80,40) give the corners (10,5)
            // and (80,60).
            return new Rect(new Point(x1, x2), new Point(y1, y2));
        }
        /// <summary>
        /// Fits a rubber-band rectangle between the drag start and the current mouse point,
        /// whichever direction the drag goes. The width and height are always the absolute
        /// difference, and the left and top are always the smaller coordinate.
        /// </summary>
        private void MouseDragRect(Point currentPosition, Point MouseStartRectPoint, Rectangle Rect)
        {
            if (currentPosition.X > MouseStartRectPoint.X)
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - currentPosition.X);
                Canvas.SetLeft(Rect, MouseStartRectPoint.X);
            }
            else if (currentPosition.X == MouseStartRectPoint.X)
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - currentPosition.X);
                Canvas.SetLeft(Rect, currentPosition.X);
            }
            else
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - currentPosition.X);
                // Dragging left from a start x of 50 to 20 gives a width of 30 and a left of 50 -
                // 30 = 20, which is the current x.
                Canvas.SetLeft(Rect, MouseStartRectPoint.X - Math.Abs(MouseStartRectPoint.X - currentPosition.X));
            }

            if (currentPosition.Y > MouseStartRectPoint.Y)
            {
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - currentPosition.Y);
                Canvas.SetTop(Rect, MouseStartRectPoint.Y);
            }
            else if (currentPosition.Y == MouseStartRectPoint.Y)
            {
                Canvas.SetTop(Rect, currentPosition.Y);
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - currentPosition.Y);
            }
            else
            {
                Canvas.SetTop(Rect, MouseStartRectPoint.Y - Math.Abs(MouseStartRectPoint.Y - currentPosition.Y));
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - currentPosition.Y);
            }
        }
        /// <summary>
        /// Clamps a point to the area from 0 to TopPannel's rendered size on each axis. Point is a
        /// struct, so only the local copy is changed and returned.
        /// </summary>
        public Point CheckPannelMouseOutLine(Point CurrentPoint)
        {
            if (CurrentPoint.X <= 0) CurrentPoint.X = 0;
            else if (CurrentPoint.X >= TopPannel.ActualWidth) CurrentPoint.X = TopPannel.ActualWidth;

            if (CurrentPoint.Y <= 0) CurrentPoint.Y = 0;
            else if (CurrentPoint.Y >= TopPannel.ActualHeight) CurrentPoint.Y = TopPannel.ActualHeight;

            return CurrentPoint;
        }
        /// <summary>
        /// Finds where the item sits inside DrawPannel by mapping DrawPannel's origin into the
        /// item's space and dropping the sign. For an item at (120,40) with no transform, the
        /// origin maps to (-120,-40), and the result is (120,40).
        /// </summary>
        public Point GetCurrentPos(ShapeEx Cur)
        {
            Point Tr = DrawPannel.TranslatePoint(new Point(0, 0), Cur);

            return new Point(Math.Abs(Tr.X), Math.Abs(Tr.Y));
        }

        /// <summary>
        /// Rebuilds a polyline or polygon's vertex list: the figure's start point followed by the
        /// points of its first segment. This requires that segment to be a PolyLineSegment. A start
        /// of (0,0) with segment points (10,0) and (10,10) yields three points.
        /// </summary>
        private HwCommList<Point> MultiLineOrPolygonGetPoint(PathFigure pathfig)
        {
            PolyLineSegment pl = pathfig.Segments[0] as PolyLineSegment;
            HwCommList<Point> Result = new HwCommList<Point>(null);
            Result.Add(pathfig.StartPoint);
            for (int i = 0; i < pl.Points.Count; i++) Result.Add(pl.Points[i]);
            return Result;
        }
        /// <summary>
        /// Snaps a point to the grid cell of size SnapSizeWidth by SnapSizeHeight and keeps an
        /// object of TotalSize inside ScreenSize. Result is set false whenever the point could not
        /// snap on an axis or had to be pulled back inside the screen.
        /// </summary>
        public Point SnapPreviewCalculCore(Point pt, Size TotalSize, ref bool Result)
        {
            Point calculate = new Point(double.NaN, double.NaN);
            Result = true;
            // The number of grid lines per axis. It may be fractional, and the loop runs while i
            // is at most that value, so the last line is tested.
            double XScount = ScreenSize.Width / CurrentOption.SnapSizeWidth;
            double YScount = ScreenSize.Height / CurrentOption.SnapSizeHeight;

            double DrawCentterPosX = CurrentOption.SnapSizeWidth / 2;
            for (int i = 0; i <= XScount; i++)
            {
                double TargetPosX = CurrentOption.SnapSizeWidth * i;
                // Each grid line i owns a band half a cell wide on either side. Rect.Contains
                // includes its edges, so a point exactly between two lines matches the lower i
                // first.
                Rect CalculRect = new Rect(TargetPosX - DrawCentterPosX, pt.Y, CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight);
                if (CalculRect.Contains(pt))
                {
                    // Example: a cell width of 10 and pt.X of 23 match i = 2 (band 15 to 25),
                    // which later gives a snapped x of 20.
                    calculate.X = i;
                    break;
                }
            }
            double DrawCentterPosY = CurrentOption.SnapSizeHeight / 2;
            for (int i = 0; i <= YScount; i++)
            {
                double TargetPosY = CurrentOption.SnapSizeHeight * i;
                Rect CalculRect = new Rect(pt.X, TargetPosY - DrawCentterPosY, CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight);
                if (CalculRect.Contains(pt))
                {
                    calculate.Y = i;
                    break;
                }
            }

            bool Ns = false, Ns1 = false;
            double NaNx = 0, NaNy = 0;
            // NaN means no band held the point: it lies past the last grid line or more than half
            // a cell before 0.
            if (double.IsNaN(calculate.X))
            {
                Ns = true;
                // Beyond the right edge the object is placed flush against it. For example, with a
                // screen width of 100 and an object width of 30, x becomes 70. A point that missed
                // every band while lying between 0 and the width keeps x = 0.
                if (pt.X >= ScreenSize.Width) NaNx = ScreenSize.Width - TotalSize.Width;
                else if (pt.X <= 0) NaNx = 0;
            }
            else
            {
                Ns = false;
            }

            if (double.IsNaN(calculate.Y))
            {
                Ns1 = true;
                if (pt.Y >= ScreenSize.Height) NaNy = ScreenSize.Height - TotalSize.Height;
                else if (pt.Y <= 0) NaNy = 0;
            }
            else
            {
                Ns1 = false;
            }

            if (!Ns && !Ns1)
            {
                // Both axes snapped: grid index times cell size, so indices (2,5) with 10 by 10
                // cells give (20,50).
                pt = new Point(calculate.X * CurrentOption.SnapSizeWidth, calculate.Y * CurrentOption.SnapSizeHeight);
            }
            else
            {
                double x1 = 0, y1 = 0;
                if (Ns) x1 = NaNx;
                else x1 = calculate.X * CurrentOption.SnapSizeWidth;

                if (Ns1) y1 = NaNy;
                else y1 = calculate.Y * CurrentOption.SnapSizeHeight;
                pt = new Point(x1, y1);
                Result = false;
            }
            // Final clamp so the object's far edge never passes the screen. A snapped x of 80 with
            // a width of 30 on a 100-wide screen moves back to 70.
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
            return pt;
        }

        /// <summary>
        /// Puts a shape back on DrawPannel, for example when an undo re-adds it. Its position and
        /// size come from its stored render bounds. Index -1 appends the shape on top; any other
        /// value inserts it at that stacking position.
        /// </summary>
        public void DrawitemUndoListADD(ShapeEx item, int Index)
        {
            // The preview shape is removed first, so it is not counted in the child indexes used
            // for insertion.
            RemovePreviewObject();

            // Forwards the shape's move notifications to this control's EventMoveChange listeners.
            item.EventMoveChanged = (e) =>
            {
                if (EventMoveChange != null) EventMoveChange(e);
            };

            Canvas.SetLeft(item, item.ShapeExRenderSize.Left);
            Canvas.SetTop(item, item.ShapeExRenderSize.Top);
            item.Width = item.ShapeExRenderSize.Width;
            item.Height = item.ShapeExRenderSize.Height;

            if(Index != -1)DrawPannel.Children.Insert(Index,item);
            else DrawPannel.Children.Add(item);
       
        }
        /// <summary>
        /// Removes shapes from the panel and their data from Screen.AllObjects, then updates the
        /// selection and notifies listeners. Group shapes take all objects with their GroupKey with
        /// them. isUndoListEvent is only passed on to EventItemRemove.
        /// </summary>
        public void itemDelete(List<ShapeEx> DeleteItem,bool isUndoListEvent)
        {
            RemovePreviewObject();
            // A deferred LINQ query: each enumeration re-sorts DeleteItem by the current child
            // index. OrderBy reads all keys when enumeration starts, so removing children inside
            // the loop below does not disturb that loop.
            var DeleteItemByIndex = from item in DeleteItem
                              orderby DrawPannel.Children.IndexOf(item)
                              select item;

            // In the None mode, the positions of the shapes and their data are recorded before
            // anything is removed, because afterwards IndexOf would return -1. The lists are
            // stored as tags first and filled afterwards; the tags hold the same list objects.
            if(SimulationMode== SimulationModes.None)
            {
                var UIBeforeIndex = new List<int>();
                SetTag("UIBeforeIndex", UIBeforeIndex);
                var DataBeforeIndiex = new List<int>();
                SetTag("DataBeforeIndex", DataBeforeIndiex);

                foreach (ShapeEx DeleteInfo in DeleteItemByIndex) 
                    UIBeforeIndex.Add(DrawPannel.Children.IndexOf(DeleteInfo));
                foreach (GraphicsCommStruct DeleteInfo in GetOrderTotalitems(DeleteItemByIndex))
                {
                    var t = Screen.AllObjects.IndexOf(DeleteInfo);
                    // Data entries that are not in AllObjects are left out of the recorded
                    // indexes.
                    if (t == -1) continue;
                    DataBeforeIndiex.Add(t);
                }
            }

            //만약 그룹을 삭제하면, 그룹에 속한 AllObjects가 삭제된다.

            List < ShapeEx > fs = new List < ShapeEx >();
            foreach (ShapeEx DeleteInfo in DeleteItemByIndex)
            {
                fs.Add(DeleteInfo);
                DrawPannel.Children.Remove(DeleteInfo);
                switch (DeleteInfo.ItemType)
                {
                    case GroupTypes.Item:
                        for (int i = 0; i < Screen.AllObjects.Count; i++)
                        {
                            GraphicsCommStruct Info = Screen.AllObjects[i];
                            // Only the first AllObjects entry with the shape's key is removed; the
                            // break stops the search.
                            if (DeleteInfo.Key == ObjectFunc.GetObjectKey(Info))
                            {
                                ObjectList t = ObjectFunc.GetObjectObjectList(Info);
                                Screen.AllObjects.Remove(Info);
                              
                                // PLC-info entries have their special data removed through
                                // RemoveGraphicSpecialData; every other kind goes through
                                // RemoveTarGetData.
                                if(t== ObjectList.PLCInfo)SpeicalButtonlayoutFunc.RemoveGraphicSpecialData(Info as GraphicSpecial, Screen);
                                else SpeicalButtonlayoutFunc.RemoveTarGetData(Info, Screen);
                               break;
                            }
                        }
                        break;
                    case GroupTypes.Group:
                        List<GraphicsCommStruct> TotalItemGroup = new List<GraphicsCommStruct>();
                        List<int> t2 = ObjectFunc.FinditemGroupindex(Screen.AllObjects, DeleteInfo.GroupKey);
                        // Group members are collected into their own list before any removal,
                        // because removing entries shifts the indexes that FinditemGroupindex
                        // returned.
                        foreach (var item in t2) TotalItemGroup.Add(Screen.AllObjects[item]);
                        foreach (var item3 in TotalItemGroup)
                        {
                            var t = ObjectFunc.GetObjectObjectList(item3);
                            Screen.AllObjects.Remove(item3);
                            if (t == ObjectList.PLCInfo) SpeicalButtonlayoutFunc.RemoveGraphicSpecialData(item3 as GraphicSpecial, Screen);
                            else SpeicalButtonlayoutFunc.RemoveTarGetData(item3, Screen);
                        }
                        break;
                }
            }
           
            // Selected shapes that were not deleted stay selected. If every selected shape was
            // deleted, the selection is cleared.
            if(SelectedItem.Count!=0)
            {
                List<ShapeEx> fw = new List<ShapeEx>();
                foreach (var item in SelectedItem)
                {
                    if (DeleteItemByIndex.Contains(item)) continue;
                    fw.Add(item);
                }
                if(fw.Count == 0)SelectAllNone(true);
                else SelecteItem(fw);
            }
            // IDAddress is refreshed only when a removal listener is attached.
            if(EventItemRemove !=null)
            {
                EventItemRemove(fs, isUndoListEvent);
                IDAddress.Refresh();
            }
        }
        /// <summary>
        /// Deletes the first shape whose Key matches, looking at top-level items and at the direct
        /// children of groups. A group itself is never matched by its key here. Returns true if a
        /// shape was found. itemDelete is called with false, and EventItemRemove is then raised
        /// here with the caller's flag.
        /// </summary>
        public bool itemRemove(int itemkey,bool isUndoListEvent = true)
        {
            bool Result = false;
            RemovePreviewObject();

            ShapeEx t = null;
            for (int i = 0; i < DrawPannel.Children.Count; i++)
            {
                ShapeEx ObjectData = DrawPannel.Children[i] as ShapeEx;
                if (ObjectData == null) continue;

                //Group의 경우, 하위 Item을 Search한다.
                if (ObjectData.ItemType == GroupTypes.Group)
                {
                    bool fe = false;
                    for (int j = 0; j < ObjectData.Children.Count; j++)
                    {
                        ShapeEx SubObjectData = ObjectData.Children[j] as ShapeEx;
                        if (SubObjectData == null) continue;

                        if(SubObjectData.Key ==itemkey)
                        {
                            t = SubObjectData;
                            itemDelete(new List<ShapeEx>() { t },false);
                           
                            fe = true;
                            break;
                        }
                    }
                    // Stops the outer scan once a group member matched.
                    if(fe)
                    {
                        break;
                    }
                }
                else
                {
                    if (ObjectData.Key == itemkey)
                    {
                        t = ObjectData;
                        itemDelete(new List<ShapeEx>() { t }, false);
                        break;
                    }
                }
            }
            if(t !=null)
            {
                Result = true;
                if(EventItemRemove !=null)
                {
                    EventItemRemove(new List<ShapeEx>() { t }, isUndoListEvent);
                    IDAddress.Refresh();
                }
            }


            return Result;
        }
        /// <summary>
        /// Clears the selection, collects every shape child into a separate list and deletes them
        /// as one undoable removal. Collecting first avoids changing DrawPannel.Children while
        /// looping over it. Keyboard focus returns to the control.
        /// </summary>
        public void itemAllRemove()
        {
            SelectAllNone(true);
            RemovePreviewObject();

            List<ShapeEx> fs = new List<ShapeEx>();
            for (int i = 0; i < DrawPannel.Children.Count; i++)
            {
                ShapeEx ObjectData = DrawPannel.Children[i] as ShapeEx;
                if (ObjectData == null) continue;
                fs.Add(ObjectData);
            }
            itemDelete(fs, true);
            this.Focus();
        }
        /// <summary>
        /// Deletes the current selection only while select mode is on; focus returns to the control
        /// either way.
        /// </summary>
        public void itemSelectDelete()
        {
            if (isSelectMode)
            {
                itemDelete(SelectedItem, true);
                SelectAllNone(true);
            }
            this.Focus();
        }
        /// <summary>
        /// Clears only the visual children. Screen.AllObjects, the selection and the removal
        /// listeners are left untouched.
        /// </summary>
        public void OnlyitemClear()
        {
            if (DrawPannel.Children.Count != 0) DrawPannel.Children.Clear();
           
        }
        public int ItemCount()
        {
            return DrawPannel.Children.Count;
        }
        /// <summary>
        /// Returns the first top-level group shape with the given GroupKey, or null if none is
        /// found.
        /// </summary>
        public ShapeEx FindGroup(int GroupKey)
        {
            ShapeEx fs = null;
            if (DrawPannel.Children.Count == 0) return fs;
            for (int i = 0; i < DrawPannel.Children.Count; i++)
            {
                ShapeEx ObjectData = DrawPannel.Children[i] as ShapeEx;
                if (ObjectData == null) continue;
                if (ObjectData.ItemType == GroupTypes.Group)
                {
                    if (ObjectData.GroupKey == GroupKey)
                    {
                        fs = ObjectData;
                        break;
                    }
                }
            }
            return fs;
        }
        /// <summary>
        /// Looks for a shape by Key among top-level items and inside groups' direct children, and
        /// returns null when nothing matches.
        /// </summary>
        public ShapeEx FindItem(int ObjectKey)
        {
            ShapeEx  fw = null;
            for (int i = 0; i < DrawPannel.Children.Count; i++)
            {
                ShapeEx ObjectData = DrawPannel.Children[i] as ShapeEx;
                if (ObjectData == null) continue;

                //Group의 경우, 하위 Item을 Search한다.
                if (ObjectData.ItemType == GroupTypes.Group)
                {
                    for (int j = 0; j < ObjectData.Children.Count; j++)
                    {
                        ShapeEx SubObjectData = ObjectData.Children[j] as ShapeEx;
                        if (SubObjectData == null) continue;
                 
                        if (SubObjectData.Key == ObjectKey)
                        {
                            fw = SubObjectData;
                            break;
                        }
                    }
                }
                else
                {
                    if (ObjectData.Key == ObjectKey)
                    {
                        fw = ObjectData;
                        break;
                    }
                }
            }
            return fw;
        }
        /// <summary>
        /// Returns a new list of the top-level shapes; child elements that are not ShapeEx are left
        /// out.
        /// </summary>
        public List<ShapeEx> ItemTotalData()
        {
            List<ShapeEx> fw = new List<ShapeEx>();
            for (int i = 0; i < DrawPannel.Children.Count; i++)
            {
                ShapeEx ObjectData = DrawPannel.Children[i] as ShapeEx;
                if (ObjectData == null) continue;
                fw.Add(ObjectData);
            }
            return fw;
        }
        /// <summary>
        /// On a Canvas with default z-order, the last child draws on top. The result is null when
        /// the panel is empty or the last child is not a ShapeEx.
        /// </summary>
        public ShapeEx FindTopitem()
        {
            ShapeEx fs = null;
            if (DrawPannel.Children.Count != 0) fs = DrawPannel.Children[DrawPannel.Children.Count - 1] as ShapeEx;
            return fs;
        }
        #region UNDO와 Redo자료
        //패널의 움직이던 UI들의 형태 
        public void UndoListMove(List<ShapeEx> ChangeData)
        {
            // An empty change set records nothing, so no empty undo step appears.
            if (ChangeData.Count == 0) return;
            UndoListModifyInfos Workedit = new UndoListModifyInfos();
            // The step's display name is built from the moved items and the resource text for a
            // move.
            Workedit.WorkName = UndoListViewText(ChangeData, sydetro.iasm.Module.GetAppResource("__SYS_0101", "이동", "", "", ""));
            foreach (ShapeEx ObjectInfo in ChangeData)
            {
                UndoListModifyInfo InfoData = new UndoListModifyInfo();
                // Groups are recorded by GroupKey with isGroup set, so replaying the step can find
                // the group rather than a single item.
                if (ObjectInfo.ItemType == GroupTypes.Group)
                {
                    InfoData.Key = ObjectInfo.GroupKey;
                    InfoData.isGroup = true;
                }
                else
                {
                    InfoData.Key = ObjectInfo.Key;
                    InfoData.isGroup = false;
                }
                // Copies the point lists into fresh arrays, so later edits to the shape's lists do
                // not change the recorded step.
                InfoData.BeforePoints = new Point[ObjectInfo.BeforePoints.Count];
                ObjectInfo.BeforePoints.CopyTo(InfoData.BeforePoints);
                InfoData.AfterPoints = new Point[ObjectInfo.Points.Count];
                ObjectInfo.Points.CopyTo(InfoData.AfterPoints);
                Workedit.Items.Add(InfoData);
            }

            // A new user action invalidates the redo history, so it is cleared before the step is
            // registered.
            if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
            UndoMove(Workedit, true);
        }
        /// <summary>
        /// Registers with DefaultUndoManager, under the step's name, a call to RedoMove(Item,
        /// false) to run when the step is reversed. When isAdd is true the shapes have already
        /// moved, so nothing is applied. On a replay (isAdd false), CoreMoveFunc applies the
        /// recorded points.
        /// </summary>
        void UndoMove(UndoListModifyInfos Item, bool isAdd)
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoMove(Item, false));

            if (!isAdd)
            {
                if (Item !=null) CoreMoveFunc(Item,false);
            }
            // Listeners are notified with 0 after each registration or replay.
            if (EventUnDoRedo != null) EventUnDoRedo(0);
        }
        #endregion
    }
}
