/*
 * Handles pointer and key input for the drawing panel, in edit mode and in animation mode. On a
 * move, the handler works out the pointer position, snapping it to the grid when that option is
 * on. It then draws the live preview of a shape being inserted, drags support lines, selection or
 * zoom rectangles, or adorner handles, and sets ResizeAdornerChange whenever an adorner edit
 * happens. On release, the handler turns the preview into a new ShapeEx, raises
 * EventDrawItemNewAdd or AnimationDrawItemNewAdd and calls InsertCancel; otherwise it settles a
 * rectangle selection, commits the adorner edit or zooms. A right release finishes multi-point
 * shapes. Both handlers read state set before the move, such as isInserting, insertStartPoint,
 * isMouseDown and MouseDragStartRectPoint, and they rely on it being set.
 */
using sydetro;
using static sydetro.iasm;
using sydetro.Base;
using sydetro.Type;
using sydetro.Wpf;
using GarphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Reflection;
using System.Timers;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Interop;
using System.Windows.Threading;


namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// MainDraw
    /// 
    /// </summary>

    public partial class MainDraw : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Works out two positions first: an unsnapped one for support lines and a snapped one,
        /// stored in the shared currentPosition, for previews and point edits. It then picks a
        /// branch by SimulationMode, MouseDragMode and the insert or select flags. Any early return
        /// inside the branches also skips MousePointEvent and base.OnPreviewMouseMove for that
        /// move.
        /// </summary>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            /// 기본적으로 mousemove 는 창이 비활성화 되어도 이벤트가 일어난다
            /// 마우스 이벤트에 필요한 기능들을 넣지말고
            /// 필요한 기능들은 그외의 부분에 넣어서
            /// 필요한 경우에만 Enable / Disable 한다.
            /// 
            Point pp = e.GetPosition(TopPannel);

            // unsnappedPosition is kept without grid snapping. Support lines are dragged with it, while drawing
            // and point editing use the snapped currentPosition.
            Point unsnappedPosition = CheckPannelMouseOutLine(pp);
            // currentPosition is a shared field that the release handler also resets, so it is
            // written on every move before any branch runs.
            currentPosition = unsnappedPosition;

            // If there is no CurrentOption, the position is never snapped.
            if (CurrentOption != null)
            {
                if (CurrentOption.isGridLineAlign)
                    currentPosition = GirdLineCalCul(currentPosition);
            }

            // The crosshair lines are placed in MainScrollView coordinates, not TopPannel
            // coordinates, so they follow the visible viewport rather than the drawing surface.
            Point pos = e.GetPosition(MainScrollView);

            // Giving both X ends the pointer's X keeps MousePosX as a vertical line through the
            // pointer.
            MousePosX.X1 = pos.X;
            MousePosX.X2 = pos.X;

            // In the same way, both Y ends get the pointer's Y, so MousePosY stays horizontal.
            MousePosY.Y1 = pos.Y;
            MousePosY.Y2 = pos.Y;

            // Only edit mode and animation mode react to a move here. In any other mode, only the
            // crosshair and MousePointEvent are updated.
            if(SimulationMode == LibrarySolution.SimulationModes.SMS_EDIT)
            {
                if(MouseDragMode == MouseDragModes.Normal)
                {
                    // While inserting, a left drag with isInsertingMouseDown set stretches a
                    // bounding rectangle from insertStartPoint. Without a press, the move only
                    // advances the floating end point of a multi-point preview.
                    if (isInserting)
                    {
                        //inserting
                        if (e.MouseDevice.LeftButton == MouseButtonState.Pressed && isInsertingMouseDown)
                        {
                            //tracking rectangle

                            if (double.IsNaN(insertStartPoint.X) || double.IsNaN(insertStartPoint.Y))
                            {
                                // A NaN start point means no insert press has been recorded yet,
                                // so no rectangle can be built.
                                return;
                            }

                            //현재 Canvas의 왼쪽위가 원점이고 우하향 방향의 결정으로 
                            //마우스 초기 지점과의 절대값으로 처리한다.

                            if(Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                            {
                                //Circle, Arc, Fan etc...
                                double abs = Math.Abs(insertStartPoint.X - currentPosition.X);
                                // With Shift held, the rectangle becomes a square whose side is
                                // the horizontal distance only, anchored at the start point and
                                // growing right and down. For example, start (10,10) and pointer
                                // (40,25) give abs 30 and Rect (10,10,30,30).
                                CurrentRect = new Rect(insertStartPoint, new Size(abs, abs));
                            }
                            else
                            {
                                // Rect(Point, Point) puts the two corners in order, so dragging up
                                // or left works. For example, start (50,50) and pointer (20,70)
                                // give Rect (20,50,30,20).
                                CurrentRect = new Rect(insertStartPoint, currentPosition);
                            }

                            

                            // Each shape kind stores the rectangle in its own preview field, and
                            // the release handler later reads the corners back from those same
                            // fields.
                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                switch (InsertType)
                                {
                                    case InsertTypes.Circle:
                                        Rect r = CurrentRect;
                                        // The ellipse is inscribed in the rectangle. For example,
                                        // Rect (20,50,30,20) gives center (35,60), RadiusX 15 and
                                        // RadiusY 10.
                                        PreviewCircleGeo.Center = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
                                        PreviewCircleGeo.RadiusX = r.Width / 2;
                                        PreviewCircleGeo.RadiusY = r.Height / 2;
                                        break;
                                    case InsertTypes.Arc:
                                        // Arc, chord and fan previews keep only the bounding
                                        // rectangle here; their geometry is built from these
                                        // fields elsewhere.
                                        Preview_ArcRect = CurrentRect;
                                        break;
                                    case InsertTypes.Chord:
                                        Preview_ChordRect = CurrentRect;
                                        break;
                                    case InsertTypes.Fan:
                                        Preview_FanRect = CurrentRect;
                                        break;
                                    case InsertTypes.RoundRect:
                                        Preview_RoundRectGeo.Rect = CurrentRect;

                                        // Both corner radii are set to half of half the width,
                                        // which is a quarter of the width. For example, a width of
                                        // 80 gives 40 / 100 * 50 = 20.
                                        Preview_RoundRectGeo.RadiusY = Preview_RoundRectGeo.RadiusX = Math.Abs(Preview_RoundRectGeo.Rect.Width / 2) / 100 * 50;
                                        break;
                                }
                            }
                            else if (InsertLargeType == InsertLargeTypes.Object)
                            {
                                // Every object insert previews as a plain rectangle, whatever the
                                // object is.
                                PreviewRectangleGeo.Rect = CurrentRect;
                            }

                            // The refresh redraws the preview once per move during the drag.
                            if (TopPannel != null)
                                TopPannel.Refresh();
                        }
                        else
                        {
                            ///SoftFloating 인 경우 MouseMove Event 적용
                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                // The last point of the multiline preview is the floating one, and
                                // it follows the snapped pointer until a release fixes it. An
                                // empty point list is left alone.
                                if (InsertType == InsertTypes.MultiLine)
                                {
                                    if (Preview_MultiLineSegMent.Points.Count != 0)
                                        Preview_MultiLineSegMent.Points[Preview_MultiLineSegMent.Points.Count - 1] = currentPosition;
                                }
                                else if (InsertType == InsertTypes.Polygon)
                                {
                                    // The polygon preview keeps the same floating last point as
                                    // the multiline.
                                    if (Preview_PolygonSegMent.Points.Count != 0)
                                        Preview_PolygonSegMent.Points[Preview_PolygonSegMent.Points.Count - 1] = currentPosition;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The drag branch runs only while the left button is down and the press
                        // was not a double click. Hover detection happens only in the else branch,
                        // so a drag that started over a support line keeps moving it even after
                        // the pointer leaves the line.
                        if (e.MouseDevice.LeftButton == MouseButtonState.Pressed && isMouseDoubleClick == false)
                        {
                            // With support lines shown, a press over a line drags that line;
                            // otherwise the press draws the drag-select rectangle.
                            if (PROJECTDEFINE.ShowSupportLine == true)
                            {
                                if (isSupportLinesMouseover == true)
                                {
                                    if (SelectedSupportLine != null)
                                    {
                                        // A line marked isFix does not move, even while the
                                        // pointer is over it.
                                        if (SelectedSupportLine.isFix == false)
                                        {
                                            if (SelectedSupportLine.isHorizontal == true)
                                            {
                                                // A horizontal line moves only vertically: both ends
                                                // take the pointer's Y and keep their own X, so the
                                                // line's length and horizontal span stay the same.
                                                Point p = SelectedSupportLine.Line.StartPoint;
                                                Point p2 = SelectedSupportLine.Line.EndPoint;
                                                SelectedSupportLine.Line.StartPoint = new Point(p.X, unsnappedPosition.Y);
                                                SelectedSupportLine.Line.EndPoint = new Point(p2.X, unsnappedPosition.Y);
                                            }
                                            else
                                            {
                                                // A vertical line moves only sideways: both ends
                                                // take the pointer's X and keep their own Y.
                                                Point p = SelectedSupportLine.Line.StartPoint;
                                                Point p2 = SelectedSupportLine.Line.EndPoint;
                                                SelectedSupportLine.Line.StartPoint = new Point(unsnappedPosition.X, p.Y);
                                                SelectedSupportLine.Line.EndPoint = new Point(unsnappedPosition.X, p2.Y);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The selection rectangle is drawn in MouseSelectGrid
                                    // coordinates, starting from the press point stored in
                                    // MouseDragStartRectPoint.
                                    MouseDragRect(e.GetPosition(MouseSelectGrid), MouseDragStartRectPoint, MouseSelectRect);
                                }
                            }
                            else
                            {
                                MouseDragRect(e.GetPosition(MouseSelectGrid), MouseDragStartRectPoint, MouseSelectRect);
                            }
                        }
                        else
                        {
                            if (PROJECTDEFINE.ShowSupportLine == true)
                            {
                                // The hover flag is cleared before the scan, so it ends up true
                                // only if some line is under the pointer. SelectedSupportLine
                                // keeps its last value when no line matches.
                                isSupportLinesMouseover = false;
                                // Each support line path carries its SupportLineInfo in Tag. The
                                // first line whose stroke, under a default pen of width 1,
                                // contains the unsnapped pointer wins.
                                foreach (System.Windows.Shapes.Path path in SupportLines)
                                {
                                    SupportLineInfo L = path.Tag as SupportLineInfo;

                                    if (L.Line.StrokeContains(new Pen(), unsnappedPosition) == true)
                                    {
                                        isSupportLinesMouseover = true;
                                        SelectedSupportLine = L;
                                        break;
                                    }
                                }

                                // The SizeAll cursor signals that the line under the pointer can
                                // be dragged on the next press.
                                if (isSupportLinesMouseover == true)
                                    Cursor = Cursors.SizeAll;
                                else
                                    Cursor = Cursors.Arrow;
                            }
                        }
                    }

                    // Adorner handling runs after the drag and hover logic above, on the same
                    // move. It acts only when an item is selected and has a resize adorner.
                    if(isSelectMode == true)
                    {
                        if (SelectedObjectaLayerResizeAdorner != null)
                        {
                            if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Pointer)
                            {
                                if (e.LeftButton == MouseButtonState.Pressed)
                                {
                                    // With no edit point picked, a press does nothing in pointer
                                    // mode.
                                    if (SelectedObjectaLayerResizeAdorner.SelectedEp == null)
                                        return;

                                    // The new point is taken relative to the adorned element, so
                                    // the shape receives coordinates in its own space rather than
                                    // in panel space.
                                    Point po = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                    Point newPoint = new Point(po.X, po.Y);

                                    if (CurrentOption != null)
                                    {
                                        if (CurrentOption.isGridLineAlign)
                                            newPoint = GirdLineCalCul(newPoint);
                                    }

                                    SelectedObjectaLayerResizeAdorner.SelectedEp.Center = new Point(newPoint.X, newPoint.Y);

                                    // The handle's index in PointList.Children is used as the
                                    // index of the shape point it controls, so the handle order
                                    // must match the point order.
                                    int ind = SelectedObjectaLayerResizeAdorner.PointList.Children.IndexOf(SelectedObjectaLayerResizeAdorner.SelectedEp);
                                    Point wndPos = new Point(SelectedObjectaLayerResizeAdorner.SelectedEp.Center.X, SelectedObjectaLayerResizeAdorner.SelectedEp.Center.Y);

                                    if (CurrentOption != null)
                                    {
                                        if (CurrentOption.isGridLineAlign)
                                            wndPos = GirdLineCalCul(wndPos);
                                    }

                                    // Only line, multiline and polygon shapes move a single stored
                                    // point. An AnimationMove item redraws itself as a whole, and
                                    // other shape kinds only move the handle.
                                    if (SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.Line || SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.MultiLine || SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.Polygon)
                                    {
                                        SelectedObjectaLayerResizeAdorner.items[0].ShapePointRefresh(ind, wndPos);
                                    }
                                    else if (SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.AnimationMove)
                                    {
                                        SelectedObjectaLayerResizeAdorner.items[0].RefreshItem();
                                    }
                                    // This flag tells the release handler to fire the size change
                                    // or undo entry once, instead of on every move.
                                    ResizeAdornerChange = true;
                                }
                                else
                                {
                                    // With no press, hovering over any edit handle switches to the
                                    // Pen cursor.
                                    if (SelectedObjectaLayerResizeAdorner.PointList.FillContains(e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement)))
                                        Cursor = Cursors.Pen;
                                    else
                                        Cursor = Cursors.Arrow;
                                }
                            }
                            else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.RoundRect)
                            {
                                if (e.LeftButton == MouseButtonState.Pressed)
                                {
                                    // A round-rect drag needs the radius handle to exist and to
                                    // have been pressed; otherwise the move is ignored.
                                    if (SelectedObjectaLayerResizeAdorner.RoundRectRadius == null)
                                        return;

                                    if (SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown == false)
                                        return;

                                    // The flag is set before the position is clamped, so any drag
                                    // of the radius handle counts as a change.
                                    ResizeAdornerChange = true;

                                    Point po = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);

                                    ShapeEx item = SelectedObjectaLayerResizeAdorner.items[0];

                                    // The radius can reach at most half the shorter side of the
                                    // shape's render size.
                                    double min = Math.Min(item.ShapeExRenderSize.Width, item.ShapeExRenderSize.Height);


                                    // The handle's X is held between the shape's left edge and the
                                    // left edge plus half the shorter side. For example, a render
                                    // rect at X 0 that is 80 by 120 gives min 80, so X stays
                                    // within 0 to 40.
                                    if (po.X <= item.ShapeExRenderSize.X)
                                        po.X = item.ShapeExRenderSize.X;
                                    else if (po.X >= item.ShapeExRenderSize.X + min / 2)
                                        po.X = item.ShapeExRenderSize.X + min / 2;

                                    // Only X follows the pointer; the handle's Y stays where it
                                    // was.
                                    SelectedObjectaLayerResizeAdorner.RoundRectRadius.Center = new Point(po.X, SelectedObjectaLayerResizeAdorner.RoundRectRadius.Center.Y);

                                    if (item.EventRoundRadiusChange != null)
                                    {
                                        // The handle's distance from the left edge becomes a
                                        // percentage of the largest allowed radius. For example,
                                        // with min 80 and the handle 10 from the edge, 100 / 40 *
                                        // 10 = 25, and the clamp above keeps the result between 0
                                        // and 100.
                                        double per = 100 / (min / 2) * Math.Abs(item.ShapeExRenderSize.X - SelectedObjectaLayerResizeAdorner.RoundRectRadius.Center.X);
                                        item.EventRoundRadiusChange(per);
                                    }

                                    // The adorner is redrawn so that the handle appears at its new
                                    // X.
                                    SelectedObjectaLayerResizeAdorner.InvalidateVisual();
                                }
                                else
                                {
                                    Point po = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);

                                    // Hovering over the radius handle shows the Pen cursor.
                                    if (SelectedObjectaLayerResizeAdorner.RoundRectRadius != null && SelectedObjectaLayerResizeAdorner.RoundRectRadius.FillContains(po))
                                    {
                                        Cursor = Cursors.Pen;
                                    }
                                    else
                                    {
                                        Cursor = Cursors.Arrow;

                                        // Moving off the handle with the button up clears its
                                        // pressed flag, so a later press elsewhere won't drag it.
                                        if (SelectedObjectaLayerResizeAdorner != null)
                                        {
                                            if (SelectedObjectaLayerResizeAdorner.RoundRectRadius != null)
                                                SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown = false;
                                        }
                                    }
                                }
                            }
                            else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Arc)
                            {
                                if (e.LeftButton == MouseButtonState.Pressed)
                                {
                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart == null)
                                        return;

                                    // The change flag is set as soon as the start handle exists,
                                    // before either handle is checked for a press.
                                    ResizeAdornerChange = true;

                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown == true)
                                    {
                                        ShapeEx item = SelectedObjectaLayerResizeAdorner.items[0];
                                        Point po = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                        // The angle is measured around the center of the shape's
                                        // render rectangle, starting at the right and running
                                        // clockwise.
                                        Point center = MathEx.Point_CenterPoint(item.ShapeExRenderSize);
                                        double grade = MathEx.Point_GradeAngle(center, po, AngleStart.Right, AngleCourse.ClockWise);

                                        // NaN for the end angle tells the listener to leave the
                                        // end unchanged and update only the start.
                                        if (item.EventArcAnglChange != null)
                                            item.EventArcAnglChange(grade, Double.NaN);

                                        SelectedObjectaLayerResizeAdorner.InvalidateVisual();
                                        // The return ensures that the end handle is not processed
                                        // in the same move when the start handle is being dragged.
                                        return;
                                    }
                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd == null)
                                        return;

                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown == true)
                                    {
                                        ShapeEx item = SelectedObjectaLayerResizeAdorner.items[0];
                                        Point po = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                        Point center = MathEx.Point_CenterPoint(item.ShapeExRenderSize);
                                        double grade = MathEx.Point_GradeAngle(center, po, AngleStart.Right, AngleCourse.ClockWise);

                                        // Here the start angle is passed as NaN, so only the end
                                        // angle changes.
                                        if (item.EventArcAnglChange != null)
                                            item.EventArcAnglChange(Double.NaN, grade);

                                        SelectedObjectaLayerResizeAdorner.InvalidateVisual();
                                        return;
                                    }
                                }
                                else
                                {
                                    // Hover over either arc handle shows the Pen cursor.
                                    Point po = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);

                                    // Each arc handle is read only when it is set, like the
                                    // pressed branch.
                                    if ((SelectedObjectaLayerResizeAdorner.ArcRadiusStart != null && SelectedObjectaLayerResizeAdorner.ArcRadiusStart.FillContains(po)) || (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd != null && SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.FillContains(po)))
                                    {
                                        Cursor = Cursors.Pen;
                                    }
                                    else
                                    {
                                        Cursor = Cursors.Arrow;

                                        // Leaving both arc handles with the button up clears both
                                        // pressed flags, in the same way as the round-rect case.
                                        if (SelectedObjectaLayerResizeAdorner != null)
                                        {
                                            if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart != null)
                                                SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown = false;

                                            if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd != null)
                                                SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if(MouseDragMode == MouseDragModes.MousePartZoom)
                {
                    // In part-zoom drag mode, the move only stretches the zoom rectangle from its
                    // own start point. The release handler later zooms to that rectangle.
                    MouseDragRect(e.GetPosition(MouseSelectGrid), MouseDragZoomPartRectPoint, MousePartZoomRect);
                }
            }
            else if(SimulationMode == LibrarySolution.SimulationModes.SMS_ANIMATION)
            {
                // Animation mode handles only the AnimationMove path insert and dragging of points
                // on existing animation paths.
                if(MouseDragMode == MouseDragModes.Normal)
                {
                    if (isInserting)
                    {
                        // With the button up, the floating last point of the animation path
                        // follows the snapped pointer, and the panel redraws on every move.
                        if (e.MouseDevice.LeftButton != MouseButtonState.Pressed)
                        {
                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                if (InsertType == InsertTypes.AnimationMove)
                                {
                                    if (Preview_AnimationMultiLineSegMent.Points.Count != 0)
                                        Preview_AnimationMultiLineSegMent.Points[Preview_AnimationMultiLineSegMent.Points.Count - 1] = currentPosition;


                                    

                                    if (TopPannel != null)
                                        TopPannel.Refresh();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Dragging a picked edit point here uses the snapped TopPannel position,
                        // not a position relative to the adorned element as in edit mode.
                        if (e.LeftButton == MouseButtonState.Pressed)
                        {
                            if (SelectedObjectaLayerResizeAdorner != null)
                                if (SelectedObjectaLayerResizeAdorner.SelectedEp != null)
                                {
                                    SelectedObjectaLayerResizeAdorner.SelectedEp.Center = currentPosition;

                                    int ind = SelectedObjectaLayerResizeAdorner.PointList.Children.IndexOf(SelectedObjectaLayerResizeAdorner.SelectedEp);
                                    Point wndPos = new Point(SelectedObjectaLayerResizeAdorner.SelectedEp.Center.X, SelectedObjectaLayerResizeAdorner.SelectedEp.Center.Y);

                                    // Only AnimationMove items get their stored point updated. For
                                    // other items, the handle moves but the item is not changed.
                                    if (SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.AnimationMove)
                                    {
                                        SelectedObjectaLayerResizeAdorner.items[0].PointEditRefresh(ind, wndPos);
                                    }
                                }
                        }
                        else
                        {
                            if (SelectedObjectaLayerResizeAdorner != null)
                            {
                                // The hover test here also uses TopPannel coordinates.
                                if (SelectedObjectaLayerResizeAdorner.PointList.FillContains(e.GetPosition(TopPannel)))
                                {
                                    Cursor = Cursors.Pen;
                                }
                                else
                                {
                                    Cursor = Cursors.Arrow;
                                }
                            }
                        }
                    }
                }
            }
            
            // Listeners get the pointer in both scroll-view and main-panel coordinates on every
            // move that reaches this point.
            if (MousePointEvent != null)
                MousePointEvent(e.GetPosition(MainScrollView),e.GetPosition(mainpannel));

            base.OnPreviewMouseMove(e);
        }

        /// <summary>
        /// Finishes what the press and moves started: it commits inserted shapes, settles rectangle
        /// selection, commits adorner edits or applies the part zoom. Right release ends
        /// multi-point inserts.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            // A release after a double click or while the right-down flag is set is ignored
            // completely, including the base call.
            if (isMouseDoubleClick == true || isMouseRightDown == true)
                return;

            if(SimulationMode == LibrarySolution.SimulationModes.SMS_EDIT)
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    if(MouseDragMode == MouseDragModes.Normal)
                    {
                        if (isInserting)
                        {
                            // The capture taken on TopPannel during the insert drag is released
                            // first, so later moves reach other elements.
                            if (TopPannel.IsMouseCaptured)
                                TopPannel.ReleaseMouseCapture();

                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                // A left release in a multiline insert replaces the floating
                                // trailing point with the release position, leaving the count
                                // unchanged. An empty list just gets its first point.
                                if (InsertType == InsertTypes.MultiLine)
                                {
                                    if (Preview_MultiLineSegMent.Points.Count != 0)
                                        Preview_MultiLineSegMent.Points.RemoveAt(Preview_MultiLineSegMent.Points.Count - 1);

                                    Preview_MultiLineSegMent.Points.Add(e.GetPosition(TopPannel));
                                }
                                else if (InsertType == InsertTypes.Polygon)
                                {
                                    if (Preview_PolygonSegMent.Points.Count != 0)
                                        Preview_PolygonSegMent.Points.RemoveAt(Preview_PolygonSegMent.Points.Count - 1);

                                    // The polygon insert takes the same replace-or-append step as
                                    // the multiline.
                                    Preview_PolygonSegMent.Points.Add(e.GetPosition(TopPannel));
                                }
                                else
                                {
                                    // InsertItem must be a ShapeEx, or this cast throws. The
                                    // pending item receives its kind before its points are set.
                                    ShapeEx item = (ShapeEx)InsertItem;
                                    item.DrawLargeType = InsertLargeType;
                                    item.DrawType = InsertType;
                                    // The shape is defined by two corners, read from the preview
                                    // field that matches the insert type.
                                    HwCommList<Point> pp = new HwCommList<Point>((HwCommStruct)null);

                                    if (InsertType == InsertTypes.Line)
                                    {
                                        pp.Add(PreviewLineGeo.StartPoint);
                                        pp.Add(PreviewLineGeo.EndPoint);
                                    }
                                    else if (InsertType == InsertTypes.Rectangle)
                                    {
                                        pp.Add(PreviewRectangleGeo.Rect.TopLeft);
                                        pp.Add(PreviewRectangleGeo.Rect.BottomRight);
                                    }
                                    else if (InsertType == InsertTypes.RoundRect)
                                    {
                                        pp.Add(Preview_RoundRectGeo.Rect.TopLeft);
                                        pp.Add(Preview_RoundRectGeo.Rect.BottomRight);
                                    }
                                    else if (InsertType == InsertTypes.Circle)
                                    {
                                        // The circle reads CurrentRect because its preview
                                        // geometry was derived from that rectangle.
                                        pp.Add(CurrentRect.TopLeft);
                                        pp.Add(CurrentRect.BottomRight);
                                    }
                                    else if (InsertType == InsertTypes.Arc)
                                    {
                                        pp.Add(Preview_ArcRect.TopLeft);
                                        pp.Add(Preview_ArcRect.BottomRight);
                                    }
                                    else if (InsertType == InsertTypes.Chord)
                                    {
                                        pp.Add(Preview_ChordRect.TopLeft);
                                        pp.Add(Preview_ChordRect.BottomRight);
                                    }
                                    else if (InsertType == InsertTypes.Fan)
                                    {
                                        pp.Add(Preview_FanRect.TopLeft);
                                        pp.Add(Preview_FanRect.BottomRight);
                                    }

                                    // An insert is rejected when the first point's X is NaN or
                                    // infinite, or when both corners coincide, as a click with no
                                    // drag does. For example, (30,30) to (30,30) is rejected.
                                    if (pp[0].X.isNaNOrInfinity() == true || (pp[1].X - pp[0].X == 0 && pp[1].Y - pp[0].Y == 0))
                                    {
                                        // The tracking state is reset to the origin, but
                                        // InsertCancel is not called, so insert mode stays active
                                        // for another try.
                                        insertStartPoint = default(Point);
                                        currentPosition = default(Point);
                                        CurrentRect = default(Rect);

                                        return;
                                    }

                                    // Points are applied first, then the owner reference; only
                                    // after that is the item handed to listeners.
                                    item.InitPointItem(pp, GroupTypes.Item, true, true);
                                    item.Frmmain = this;

                                    if (EventDrawItemNewAdd != null)
                                        EventDrawItemNewAdd(item);


                                    // InsertCancel ends the insert after a successful add, so each
                                    // left drag adds exactly one shape.
                                    InsertCancel(true);
                                }
                            }
                            else if (InsertLargeType == InsertLargeTypes.Object)
                            {
                                // An object insert uses the same two-corner path as a shape, but
                                // always reads the rectangle preview.
                                ShapeEx item = (ShapeEx)InsertItem;
                                item.DrawLargeType = InsertLargeType;

                                //문제가 될 수 있음
                                //InsertType 을 VisualObjectType 을 사용하는 하위객체 에서만 InsertObject 로 설정
                                //현재는 강제로 설정 
                                //비표준화
                                item.DrawType = InsertTypes.None;
                                // The object is built from the two corners of the rectangle
                                // preview.
                                HwCommList<Point> pp = new HwCommList<Point>((HwCommStruct)null);

                                pp.Add(PreviewRectangleGeo.Rect.TopLeft);
                                pp.Add(PreviewRectangleGeo.Rect.BottomRight);

                                // The same degenerate check applies to an object insert, with the
                                // same reset and return.
                                if (pp[0].X.isNaNOrInfinity() == true || (pp[1].X - pp[0].X == 0 && pp[1].Y - pp[0].Y == 0))
                                {
                                    insertStartPoint = default(Point);
                                    currentPosition = default(Point);
                                    CurrentRect = default(Rect);

                                    return;
                                }

                                item.InitPointItem(pp, GroupTypes.Item, true, true);
                                item.Frmmain = this;

                                if (EventDrawItemNewAdd != null)
                                    EventDrawItemNewAdd(item);

                                InsertCancel(true);
                            }

                            // The panel is redrawn after any left release in insert mode,
                            // including multiline and polygon clicks.
                            if (TopPannel != null)
                                TopPannel.Refresh();

                            // Clearing isMouseDown here keeps the non-insert branch from treating
                            // this press as a selection drag.
                            isMouseDown = false;
                        }
                        else
                        {
                            if (TopPannel.IsMouseCaptured)
                                TopPannel.ReleaseMouseCapture();

                            // Mode rules: Shift held with no adorner size change selects by
                            // toggle; Shift held during a size change commits the adorner edit.
                            // Without Shift, isSelectMode true commits the adorner edit, and false
                            // runs a plain rectangle selection.
                            bool isAddMode = true;
                            bool isSubMode = false;
                            bool isFunly = true;


                            if (SelectedObjectaLayerResizeAdorner != null)
                            {
                                if (SelectedObjectaLayerResizeAdorner.isSizeChange == true)
                                {
                                    isFunly = false;
                                }
                            }

                            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                            {
                                if (isFunly == true)
                                {
                                    isAddMode = false;
                                    isSubMode = true;
                                }
                            }
                            else
                            {
                                isAddMode = isSelectMode;
                            }

                            // Rectangle selection runs only if the press set isMouseDown; the flag
                            // is cleared so that the release is handled once.
                            if(isAddMode == false)
                            {
                                if (isMouseDown == true)
                                {
                                    isMouseDown = false;

                                    Point d = e.GetPosition(mainpannel);

                                    //드래그가 아닌 클릭인 경우에는 Rectangle Grab 
                                    int clickRadius = 10;

                                    // A release within 10 pixels of the press, measured on each
                                    // axis against MouseDragStartRectPoint, counts as a click and
                                    // selects nothing here. For example, a press at (100,100) and
                                    // a release at (105,95) is a click.
                                    if(Math.Abs(MouseDragStartRectPoint.X - d.X) <= clickRadius && Math.Abs(MouseDragStartRectPoint.Y - d.Y) <= clickRadius)
                                    {
                                    }
                                    else
                                    {
                                        // The selection rectangle uses MouseDragStartPoint and the
                                        // release point in main-panel coordinates, put in order.
                                        // For example, (100,100) and (40,160) give Rect
                                        // (40,100,60,60).
                                        Rect r = new Rect(Math.Min(MouseDragStartPoint.X, d.X), Math.Min(MouseDragStartPoint.Y, d.Y), Math.Abs(MouseDragStartPoint.X - d.X), Math.Abs(MouseDragStartPoint.Y - d.Y));

                                        List<ShapeEx> RectItems = new List<ShapeEx>();

                                        //main
                                        for (int i = 0; i < DrawPannel.Children.Count; i++)
                                        {
                                            ShapeEx item = DrawPannel.Children[i] as ShapeEx;

                                            if (item == null)
                                                continue;

                                            // Only items whose whole render bounds lie inside the
                                            // rectangle are candidates. Each candidate is mapped
                                            // through SelectShapeExCheck, then duplicates and
                                            // fixed items are skipped.
                                            if (r.Contains(item.ShapeExRenderSize) == true)
                                            {
                                                ShapeEx s = SelectShapeExCheck(item);
                                                if (s != null)
                                                {
                                                    if (RectItems.Contains(s) == false)
                                                    {
                                                        if (s.isFixed == false)
                                                            RectItems.Add(s);
                                                    }
                                                }
                                            }
                                        }

                                        // A candidate with a non-zero GroupKey is dropped unless
                                        // its own bounds are inside the rectangle. Stepping i back
                                        // after RemoveAt keeps the next item from being skipped.
                                        for (int i = 0; i < RectItems.Count; i++)
                                        {
                                            ShapeEx s = RectItems[i];

                                            if (s.GroupKey != 0)
                                            {
                                                if (r.Contains(s.ShapeExRenderSize) == false)
                                                {
                                                    RectItems.RemoveAt(i);
                                                    i--;
                                                }
                                            }
                                        }

                                        // With Shift, the new selection is the symmetric
                                        // difference of the rectangle's items and the current
                                        // selection. For example, if A and B are selected and the
                                        // rectangle holds B and C, the result is C and A.
                                        if (isSubMode == true)
                                        {
                                            //Remove SelectedItem in RectItems
                                            if (SelectedItem.Count != 0)
                                            {
                                                // sss collects the items to select, and sss2 holds
                                                // the items that are both in the rectangle and
                                                // already selected, so they can be dropped.
                                                List<ShapeEx> sss = new List<ShapeEx>();
                                                List<ShapeEx> sss2 = new List<ShapeEx>();
                                                foreach (var o in RectItems)
                                                {
                                                    bool isNone = false;
                                                    foreach (var r2 in SelectedItem)
                                                    {
                                                        if (r2.Equals(o))
                                                        {
                                                            isNone = true;
                                                            break;
                                                        }
                                                    }

                                                    if (isNone == false)
                                                    {
                                                        //신규 추가
                                                        sss.Add(o);
                                                    }
                                                    else
                                                    {
                                                        sss2.Add(o);
                                                    }
                                                }

                                                // Selected items that are outside the rectangle stay
                                                // selected.
                                                foreach (var o in SelectedItem)
                                                {
                                                    bool isNone = false;
                                                    foreach (var r2 in sss2)
                                                    {
                                                        if (r2.Equals(o))
                                                        {
                                                            isNone = true;
                                                            break;
                                                        }
                                                    }

                                                    if (isNone == true)
                                                    {
                                                    }
                                                    else
                                                        sss.Add(o);
                                                }

                                                // If the toggle leaves nothing to select,
                                                // SelectedItemFunc is not called and the old
                                                // selection is kept.
                                                if (sss.Count != 0)
                                                    SelectedItemFunc(sss, true, true);
                                            }
                                            else
                                            {
                                                if (RectItems.Count != 0)
                                                    SelectedItemFunc(RectItems, true, true);
                                            }
                                        }
                                        else
                                        {
                                            if (RectItems.Count != 0)
                                            {
                                                SelectedItemFunc(RectItems, true, true);
                                            }
                                        }
                                    }

                                    // The selection rectangle is hidden only on this path, after
                                    // isMouseDown was set.
                                    MouseSelectRect.Visibility = Visibility.Collapsed;
                                }
                            }
                            else
                            {
                                //MouseUp 에서 MouseDown 까지 따로 코드를 구성할 필요 없음.
                                if(isMouseDoubleClick == false)
                                {
                                    //ResizingAdorner 에서 최종 Undo, List 에 값 적용
                                    if(ResizeAdornerChange == true)
                                    {
                                        // The flag is reset before the handlers run, so each
                                        // adorner drag commits once.
                                        ResizeAdornerChange = false;

                                        if (SelectedObjectaLayerResizeAdorner != null)
                                        {
                                            if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Pointer)
                                            {
                                                // A point drag reports a size change for the whole
                                                // selection.
                                                FireEventSizeChange(SelectedItem);
                                            }
                                            else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.RoundRect)
                                            {
                                                // Round-rect and arc edits record an undo entry only
                                                // when exactly one item is selected.
                                                if (SelectedItem.Count == 1)
                                                    UndoListShapeAngle(SelectedItem[0]);
                                            }
                                            else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Arc)
                                            {
                                                if (SelectedItem.Count == 1)
                                                    UndoListShapeAngle(SelectedItem[0]);
                                            }
                                        }
                                    }
                                }

                                /// 선택하지 않은 상태로 리턴
                                if (SelectedItem.Count == 0)
                                    Cursor = Cursors.Arrow;
                            }
                        }
                    }

                    else if(MouseDragMode == MouseDragModes.MousePartZoom)
                    {
                        // The part-zoom drag captured the control itself, not TopPannel, so the
                        // release frees that capture.
                        if (IsMouseCaptured)
                            ReleaseMouseCapture();

                        double x = Canvas.GetLeft(MousePartZoomRect);
                        double y = Canvas.GetTop(MousePartZoomRect);
                        double w = MousePartZoomRect.Width;
                        double h = MousePartZoomRect.Height;

                        // Zoom happens only for a rectangle with positive width and height; a
                        // click without a drag just hides the rectangle.
                        if (w > 0 && h > 0)
                            zoomAndPanControl1.ZoomTo(new Rect(x, y, w, h));

                        MousePartZoomRect.Visibility = Visibility.Collapsed;

                        // Width and height are reset to zero so the next part-zoom drag starts
                        // from an empty rectangle.
                        MousePartZoomRect.Width = 0;
                        MousePartZoomRect.Height = 0;
                        Cursor = Cursors.Arrow;
                    }
                }
                else if (e.ChangedButton == MouseButton.Right)
                {
                    if(MouseDragMode == MouseDragModes.Normal)
                    {
                        // A right release while inserting finishes a multiline or polygon from the
                        // points collected so far. InsertCancel then runs in every case, whether
                        // or not anything was added.
                        if (isInserting)
                        {
                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                if (InsertType == InsertTypes.MultiLine)
                                {
                                    ShapeEx item = (ShapeEx)InsertItem;
                                    item.DrawLargeType = InsertLargeType;
                                    item.DrawType = InsertType;

                                    // The points are read from the preview figure. At least two
                                    // are needed for an item to be added.
                                    HwCommList<Point> pp = MultiLineOrPolygonGetPoint(Preview_MultiLineFigure);

                                    if (pp.Count > 1)
                                    {
                                        item.InitPointItem(pp, GroupTypes.Item, true, true);
                                        item.Frmmain = this;

                                        if (EventDrawItemNewAdd != null)
                                            EventDrawItemNewAdd(item);
                                    }
                                }
                                else if (InsertType == InsertTypes.Polygon)
                                {
                                    ShapeEx item = (ShapeEx)InsertItem;
                                    item.DrawLargeType = InsertLargeType;
                                    item.DrawType = InsertType;

                                    HwCommList<Point> pp = MultiLineOrPolygonGetPoint(Preview_PolygonFigure);

                                    if (pp.Count > 1)
                                    {
                                        item.InitPointItem(pp, GroupTypes.Item, true, true);
                                        item.Frmmain = this;

                                        if (EventDrawItemNewAdd != null)
                                            EventDrawItemNewAdd(item);
                                    }
                                }
                            }

                            InsertCancel(true);
                        }
                        else
                        {
                            // A right release when not inserting only clears the preview objects.
                            RemovePreviewObject();
                        }
                    }
                }
            }
            else if(SimulationMode == LibrarySolution.SimulationModes.SMS_ANIMATION)
            {
                // In animation mode, only a right release does anything: it finishes an
                // AnimationMove path and reports it through the animation-specific event.
                if (e.ChangedButton == MouseButton.Right)
                {
                    if (MouseDragMode == MouseDragModes.Normal)
                    {
                        if (isInserting)
                        {
                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                if (InsertType == InsertTypes.AnimationMove)
                                {
                                    ShapeEx item = (ShapeEx)InsertItem;
                                    item.DrawLargeType = InsertLargeType;
                                    item.DrawType = InsertType;


                                    HwCommList<Point> pp = MultiLineOrPolygonGetPoint(Preview_AnimationMultiLineFigure);

                                    // A path with fewer than two points is dropped, but the insert
                                    // is still cancelled below.
                                    if (pp.Count > 1)
                                    {
                                        item.InitPointItem(pp, GroupTypes.Item, true, true);
                                        item.Frmmain = this;

                                        if (AnimationDrawItemNewAdd != null)
                                            AnimationDrawItemNewAdd(item);
                                    }

                                    if (TopPannel != null)
                                        TopPannel.Refresh();

                                    /// 새로운 아이템 추가를 취소
                                    InsertCancel(true);
                                    
                                }
                            }
                        }
                    }
                }
            }
            base.OnPreviewMouseUp(e);
        }

        /// <summary>
        /// Escape cancels any insert in progress, redraws the panel and marks the key as handled.
        /// Every other key goes to EventKeyDown, and the base handler runs in both cases.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                InsertCancel(true);
                TopPannel.Refresh();
                e.Handled = true;
            }
            else
            {
                if (EventKeyDown != null) EventKeyDown(e);
            }

            base.OnPreviewKeyDown(e);
        }
    }
}
