/*
 * Handles mouse, keyboard and drag-and-drop input for the MainDraw surface. The handlers share
 * state fields such as MouseDragMode, isInserting, SelectedObjectaLayerResizeAdorner,
 * ResizeAdornerChange and _PreviewObjectMove. Mouse moves draw the selection or zoom rectangle,
 * size an item being inserted, or drag a resize adorner's vertex, corner-radius or arc-angle
 * handle and set ResizeAdornerChange. The next left release reads that flag to record the edit, or
 * turns the dragged rectangle into a selection or a zoom. Dragging selected shapes uses a
 * MovingAdorner preview: OnDragEnter creates it, OnDragOver moves it with axis locking and
 * snapping, and OnDrop finishes the move, raises a copy event or discards it. Insert arms
 * insertion mode, which the mouse handlers follow until Escape cancels it.
 */
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        #region PreviewMouseUp

        /// <summary>
        /// Ends a mouse gesture. It releases capture, then acts on MouseDragMode unless the panel
        /// is read-only or isMouseSetting is set. In Normal mode a left release finishes an insert,
        /// turns a dragged rectangle into a selection, or records a pending adorner edit; a right
        /// release during an insert calls PreviewitemUpset with false. In MousePartZoom mode the
        /// drawn rectangle becomes the zoom target. At the end isMouseSetting is cleared and
        /// EventOnPreviewMouseUp is raised, but the early returns below skip those last steps and
        /// the base call.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            // Both captures are released before any branch can return, so no path through this
            // method leaves this control or TopPannel holding the mouse.
            if (IsMouseCaptured) ReleaseMouseCapture();
            if (TopPannel.IsMouseCaptured) TopPannel.ReleaseMouseCapture();
            if (!isisPannelReadOnly)
            {
                if (!isMouseSetting)
                {
                    // The test uses the runtime type name of the element that was hit, so any type
                    // with one of these names matches, whatever its namespace.
                    var typename = e.OriginalSource.GetType().Name;
                    bool breakbool = false;
                    // A release on scroll bar chrome, repeat buttons, thumbs or any Rectangle or
                    // Path is not treated as aimed at the canvas. The selection rectangle is reset
                    // and the method returns before drag-mode handling, the isMouseSetting reset
                    // and EventOnPreviewMouseUp.
                    if (typename == "ScrollChrome" || typename == "Rectangle" || typename == "RepeatButton" || typename == "Path" || typename == "Thumb")
                    {
                        breakbool = true;
                    }
                    else if (typename == "Border")
                    {
                        // A Border counts as canvas only when it sits in a ZoomAndPanControl
                        // template. A templated Border of any other control, or a Border with no
                        // templated parent, ends the release the same way as the types above.
                        Border border = e.OriginalSource as Border;
                        if (border.TemplatedParent != null)
                        {
                            if ((e.OriginalSource as Border).TemplatedParent.GetType() != typeof(ZoomAndPanControl)) breakbool = true;
                        }
                        else
                        {
                            breakbool = true;
                        }
                    }
                    else if (e.OriginalSource.GetType() == typeof(TrackerThumb))
                    {
                        breakbool = true;
                    }
                    if (breakbool)
                    {
                        // The rectangle is shrunk to zero size at the origin but left Visible. It
                        // draws nothing yet and is ready to be resized by MouseDragRect on the
                        // next drag.
                        Canvas.SetLeft(MouseSelectRect, 0);
                        Canvas.SetTop(MouseSelectRect, 0);
                        MouseSelectRect.Height = 0;
                        MouseSelectRect.Width = 0;
                        MouseSelectRect.Visibility = Visibility.Visible;
                        return;
                    }

                    switch (MouseDragMode)
                    {
                        case MouseDragModes.Normal:
                            if (e.ChangedButton == MouseButton.Left)
                            {
                                // While inserting, a left release places the preview item through
                                // PreviewitemUpset(true, e).
                                if (isInserting)
                                {
                                    #region Previewitem Set
                                    PreviewitemUpset(true, e);
                                    // Setting the drag start to NaN keeps the area-selection check
                                    // below from using this point on a later release until a new
                                    // press sets it again.
                                    MouseDragStartRectPoint = new Point(double.NaN, double.NaN);
                                    #endregion
                                }
                                else
                                {
                                    #region Item Select

                                    // isSelection true sends the release to the size-change
                                    // history branch instead of area selection. isMultiSelect
                                    // makes area selection toggle against the current selection.
                                    // isGroupCheck is cleared while the adorner reports
                                    // isSizeChange, so Shift during a resize cannot switch to area
                                    // selection.
                                    bool isSelection = true;
                                    bool isMultiSelect = false;
                                    bool isGroupCheck = true;

                                    if (SelectedObjectaLayerResizeAdorner != null)
                                    {
                                        if (SelectedObjectaLayerResizeAdorner.isSizeChange)
                                        {
                                            isGroupCheck = false;
                                        }
                                    }

                                    // With Shift held and no resize in progress, the release
                                    // becomes a toggling area selection. Without Shift it follows
                                    // isSelectMode, so area selection happens only when
                                    // isSelectMode is false.
                                    if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                                    {
                                        if (isGroupCheck)
                                        {
                                            isSelection = false;
                                            isMultiSelect = true;
                                        }
                                    }
                                    else
                                    {
                                        isSelection = isSelectMode;
                                    }
                                    if (!isSelection)
                                    {
                                        // isMouseDown is consumed here, so one press yields at
                                        // most one area selection.
                                        if (isMouseDown)
                                        {
                                            isMouseDown = false;
                                            Point CurrentPoint = e.GetPosition(mainpannel);
                                            // A release within 10 units of the drag start on both
                                            // axes counts as a click, not a drag. From a start of
                                            // (100, 100), a release at (105, 108) selects nothing,
                                            // while a release at (150, 108) builds an area.
                                            int mouseclickoffset = 10;

                                            if (!ExtensionObject.isNaNOrInfinity(MouseDragStartRectPoint))
                                            {

                                                if (!(Math.Abs(MouseDragStartRectPoint.X - CurrentPoint.X) <= mouseclickoffset && Math.Abs(MouseDragStartRectPoint.Y - CurrentPoint.Y) <= mouseclickoffset))
                                                {
                                                    // Min and Abs normalise the rectangle, so a drag in
                                                    // any direction gives a positive size. For example,
                                                    // start (200, 80) and release (150, 120) give x 150,
                                                    // y 80, width 50 and height 40.
                                                    Rect SelectionArea = new Rect(Math.Min(MouseDragStartPoint.X, CurrentPoint.X),
                                                        Math.Min(MouseDragStartPoint.Y, CurrentPoint.Y),
                                                        Math.Abs(MouseDragStartPoint.X - CurrentPoint.X),
                                                        Math.Abs(MouseDragStartPoint.Y - CurrentPoint.Y));

                                                    List<ShapeEx> drawobject = new List<ShapeEx>();

                                                    // A shape counts only when its whole
                                                    // ShapeExRenderSize lies inside the area, because
                                                    // Rect.Contains(Rect) is used; overlapping is not
                                                    // enough. The object collected is whatever
                                                    // SelectShapeExCheck returns for the shape, and null
                                                    // results, duplicates and isFixed objects are left
                                                    // out.
                                                    for (int i = 0; i < DrawPannel.Children.Count; i++)
                                                    {
                                                        ShapeEx shape = DrawPannel.Children[i] as ShapeEx;
                                                        if (shape == null) continue;
                                                        if (SelectionArea.Contains(shape.ShapeExRenderSize))
                                                        {
                                                            ShapeEx check = SelectShapeExCheck(shape);
                                                            if (check != null)
                                                            {
                                                                if (!drawobject.Contains(check))
                                                                {
                                                                    if (!check.isFixed) drawobject.Add(check);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Objects with a non-empty GroupKey are tested again
                                                    // against their own ShapeExRenderSize and dropped
                                                    // unless that too lies inside the area. i-- keeps
                                                    // the loop on the element that moved into the
                                                    // removed slot.
                                                    for (int i = 0; i < drawobject.Count; i++)
                                                    {
                                                        ShapeEx item = drawobject[i];
                                                        if (!ExtensionString.IsNullOrEmpty(item.GroupKey))
                                                        {
                                                            if (!SelectionArea.Contains(item.ShapeExRenderSize))
                                                            {
                                                                drawobject.RemoveAt(i);
                                                                i--;
                                                            }
                                                        }
                                                    }

                                                    // Shift selection toggles: area objects not yet
                                                    // selected are added, area objects already selected
                                                    // are dropped, and selected objects outside the area
                                                    // are kept. With {A, B} selected and an area holding
                                                    // {B, C}, AddSelectItem becomes [C, A]. If the
                                                    // result is empty, as with {A} selected and an area
                                                    // holding only A, SelectedItemFunc is not called.
                                                    if (isMultiSelect)
                                                    {
                                                        if (SelectedItem.Count != 0)
                                                        {
                                                            var AddSelectItem = new List<ShapeEx>();
                                                            var DelSelectItem = new List<ShapeEx>();

                                                            // This first pass splits the area objects, compared
                                                            // with Equals, into ones new to the selection and
                                                            // ones already in SelectedItem.
                                                            foreach (var item in drawobject)
                                                            {
                                                                var bl = false;
                                                                foreach (var _item in SelectedItem)
                                                                {
                                                                    if (_item.Equals(item))
                                                                    {
                                                                        bl = true;
                                                                        break;
                                                                    }
                                                                }
                                                                if (!bl)
                                                                {
                                                                    AddSelectItem.Add(item);

                                                                }
                                                                else
                                                                {
                                                                    DelSelectItem.Add(item);
                                                                }
                                                            }
                                                            // This second pass carries over every selected
                                                            // object that the toggle did not remove.
                                                            foreach (var _item in SelectedItem)
                                                            {
                                                                bool bl = false;
                                                                foreach (var item in DelSelectItem)
                                                                {
                                                                    if (item.Equals(_item))
                                                                    {
                                                                        bl = true;
                                                                        break;
                                                                    }
                                                                }
                                                                if (bl == false) AddSelectItem.Add(_item);
                                                            }
                                                            if (AddSelectItem.Count != 0) SelectedItemFunc(AddSelectItem, true, true);
                                                        }
                                                        else
                                                        {
                                                            if (drawobject.Count != 0) SelectedItemFunc(drawobject, true, true);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without Shift the area objects replace the
                                                        // selection through SelectedItemFunc. An empty area
                                                        // makes no call and leaves the current selection as
                                                        // it is.
                                                        if (drawobject.Count != 0) SelectedItemFunc(drawobject, true, true);
                                                    }
                                                }
                                            }
                                            // The rectangle is hidden after every consumed press,
                                            // whether or not anything was selected.
                                            MouseSelectRect.Visibility = Visibility.Hidden;
                                            e.Handled = true;
                                        }
                                    }

                                    #endregion
                                    #region SizeChange History

                                    else
                                    {
                                        // A double-click release records nothing.
                                        // OnPreviewMouseMove sets ResizeAdornerChange while a
                                        // handle is dragged, and it is reset here so each drag is
                                        // recorded once.
                                        if (!isMouseDoubleClick)
                                        {

                                            if (ResizeAdornerChange)
                                            {
                                                ResizeAdornerChange = false;
                                                if (SelectedObjectaLayerResizeAdorner != null)
                                                {
                                                    // A vertex edit raises FireEventSizeChange for the
                                                    // whole selection. A corner-radius or arc-angle edit
                                                    // is recorded through UndoListShapeAngle only when
                                                    // exactly one item is selected; the move handler
                                                    // edits items[0] of the adorner.
                                                    if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Pointer)
                                                    {
                                                        FireEventSizeChange(SelectedItem);
                                                    }
                                                    else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.RoundRect)
                                                    {
                                                        if (SelectedItem.Count == 1) UndoListShapeAngle(SelectedItem[0]);
                                                    }
                                                    else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Arc)
                                                    {
                                                        if (SelectedItem.Count == 1) UndoListShapeAngle(SelectedItem[0]);
                                                    }
                                                    // Clearing SelectedEp ends the vertex drag, because
                                                    // the move handler returns early while it is null.
                                                    SelectedObjectaLayerResizeAdorner.SelectedEp = null;
                                                }
                                            }
                                        }

                                        // With nothing selected, the cursor goes back to the arrow
                                        // after the release.
                                        if (SelectedItem.Count == 0) Cursor = Cursors.Arrow;
                                    }
                                    #endregion

                                }
                            }
                            else if (e.ChangedButton == MouseButton.Right)
                            {
                                // A right release while inserting passes the preview to
                                // PreviewitemUpset(false, e) and returns. This skips the rectangle
                                // reset, the isMouseSetting reset and EventOnPreviewMouseUp.
                                if (isInserting)
                                {
                                    #region Previewitem Set
                                    PreviewitemUpset(false, e);
                                    #endregion
                                    return;
                                }
                            }
                            // Reached by every Normal-mode release that did not return above,
                            // including right releases when no insert is in progress.
                            Canvas.SetLeft(MouseSelectRect, 0);
                            Canvas.SetTop(MouseSelectRect, 0);
                            MouseSelectRect.Height = 0;
                            MouseSelectRect.Width = 0;
                            MouseSelectRect.Visibility = Visibility.Visible;

                            break;
                        // Panning mode has nothing to finish on release in this handler.
                        case MouseDragModes.Panning:

                            break;
                        case MouseDragModes.MousePartZoom:
                            // The rectangle that MouseDragRect sized during moves is read back
                            // from its Canvas position and size and passed to ZoomTo. It is then
                            // hidden and shrunk to zero so the next zoom starts from nothing.
                            if (e.ChangedButton == MouseButton.Left)
                            {
                                var x = Canvas.GetLeft(MousePartZoomRect);
                                var y = Canvas.GetTop(MousePartZoomRect);
                                var w = MousePartZoomRect.Width;
                                var h = MousePartZoomRect.Height;
                                zoomAndPanControl1.ZoomTo(new Rect(x, y, w, h));
                                MousePartZoomRect.Visibility = Visibility.Hidden;
                                MousePartZoomRect.Width = 0;
                                MousePartZoomRect.Height = 0;
                                Cursor = Cursors.Arrow;
                            }
                            break;
                    }
                }
                else
                {
                    // While isMouseSetting is set, a release only resets the selection rectangle
                    // and the cursor.
                    Canvas.SetLeft(MouseSelectRect, 0);
                    Canvas.SetTop(MouseSelectRect, 0);
                    MouseSelectRect.Height = 0;
                    MouseSelectRect.Width = 0;
                    MouseSelectRect.Visibility = Visibility.Visible;
                    Cursor = Cursors.Arrow;
                }
            }
            // The flag lasts for one press-release cycle. Releases that returned early above leave
            // it set.
            isMouseSetting = false;
            if (EventOnPreviewMouseUp != null) EventOnPreviewMouseUp(e);
            base.OnPreviewMouseUp(e);
        }
        #endregion

        #region PreviewMouseMove
        /// <summary>
        /// Tracks the pointer for the current gesture. CurrentPosition is first clamped by
        /// CheckPannelMouseOutLine and, when isSnapAlign is set, passed through GirdLineCalCul. In
        /// Normal mode the method sizes the item being inserted or draws the selection rectangle.
        /// In select mode it then drags the adorner handle being held and sets ResizeAdornerChange
        /// for OnPreviewMouseUp to record. In MousePartZoom mode it sizes the zoom rectangle.
        /// Several returns skip EventOnPreviewMouseMove and the base call.
        /// </summary>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // The hit element's type is read once. The insert branch compares it by name and the
            // drag-rectangle branch compares it by exact type.
            System.Type OriginalSource = e.OriginalSource.GetType();
            if (!isisPannelReadOnly)
            {
                if (!isMouseSetting)
                {
                    CurrentPosition = CheckPannelMouseOutLine(e.GetPosition(TopPannel));
                    if (isSnapAlign) CurrentPosition = GirdLineCalCul(CurrentPosition);

                    /* 도형편집모드 */
                    switch (MouseDragMode)
                    {
                        case MouseDragModes.Normal:
                            // isInsertingMouseDown separates sizing an item after the press from
                            // hovering before it.
                            if (isInserting && isInsertingMouseDown)
                            {
                                #region Draw
                                if (e.LeftButton == MouseButtonState.Pressed)
                                {
                                    // The same element names that end a release also block sizing,
                                    // so dragging over scroll bar parts leaves CurrentRect
                                    // unchanged.
                                    if (!(OriginalSource.Name == "ScrollChrome" || OriginalSource.Name == "Rectangle" || OriginalSource.Name == "RepeatButton" || OriginalSource.Name == "Path" || OriginalSource.Name == "Thumb"))
                                    {
                                        // With no start point recorded there is nothing to size,
                                        // and the method returns early.
                                        if (double.IsNaN(insertStartPoint.X) || double.IsNaN(insertStartPoint.Y)) return;
                                        // With Shift held, the result is a square whose side is
                                        // the horizontal distance alone, anchored at the start and
                                        // growing right and down. Start (10, 10) and pointer (50,
                                        // 30) give Rect(10, 10, 40, 40), and pointer (-30, 30)
                                        // also gives a side of 40 to the right. Without Shift,
                                        // Rect(Point, Point) spans the two points in any
                                        // direction.
                                        if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                                        {
                                            var Size = Math.Abs(insertStartPoint.X - CurrentPosition.X);
                                            CurrentRect = new Rect(insertStartPoint, new Size(Size, Size));
                                        }
                                        else
                                        {
                                            CurrentRect = new Rect(insertStartPoint, CurrentPosition);
                                        }
                                        PreviewitemMouseDownMoveSet();
                                        // TopPannel is refreshed after the preview update so the
                                        // new size is drawn.
                                        if (TopPannel != null) TopPannel.Refresh();
                                    }
                                }
                                else
                                {
                                    // With the button up, PreviewitemMouseMoveSet runs instead of
                                    // the sizing step.
                                    PreviewitemMouseMoveSet();

                                }
                                #endregion
                            }
                            else
                            {
                                #region Draw Item Drag Rect
                                // The selection rectangle grows only from a left drag that is not
                                // part of a double-click and whose source is none of TrackerThumb,
                                // Border, ResizingAdorner, Thumb or RoundRectShape. The types are
                                // compared exactly, so subclasses of these still draw.
                                if (e.MouseDevice.LeftButton == MouseButtonState.Pressed && !isMouseDoubleClick) //mouse drag rect 
                                {
                                    if (!(OriginalSource == typeof(TrackerThumb)
                                        || OriginalSource == typeof(Border) || OriginalSource == typeof(ResizingAdorner) || OriginalSource == typeof(Thumb) || OriginalSource == typeof(RoundRectShape)))
                                    {
                                        if (e.LeftButton == MouseButtonState.Pressed)
                                        {
                                            // When a resize adorner is in Pointer, Arc or
                                            // RoundRect mode, the handle edit below takes the drag
                                            // and no selection rectangle is drawn.
                                            bool breakbool = false;
                                            if (SelectedObjectaLayerResizeAdorner != null)
                                            {
                                                if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Pointer || SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Arc)
                                                {
                                                    breakbool = true;
                                                }
                                                else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.RoundRect)
                                                {
                                                    breakbool = true;
                                                }
                                            }
                                            if (!breakbool) MouseDragRect(e.GetPosition(MouseSelectGrid), MouseDragStartRectPoint, MouseSelectRect);
                                        }
                                    }
                                }
                                #endregion
                            }

                            // Handle edits run only in select mode and always act on items[0] of
                            // the adorner.
                            if (isSelectMode)
                            {
                                #region EditMode

                                if (SelectedObjectaLayerResizeAdorner != null)
                                {
                                    #region EditMode - Pointer
                                    if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Pointer)
                                    {
                                        if (e.LeftButton == MouseButtonState.Pressed)
                                        {
                                            // With no vertex handle picked there is nothing to
                                            // move; the return also skips EventOnPreviewMouseMove.
                                            if (SelectedObjectaLayerResizeAdorner.SelectedEp == null) return;
                                            // The pointer position is taken relative to the
                                            // adorned element.
                                            var v = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                            var v2 = new Point(v.X, v.Y);
                                            if (isSnapAlign) v2 = GirdLineCalCul(v2);
                                            SelectedObjectaLayerResizeAdorner.SelectedEp.Center = new Point(v2.X, v2.Y);
                                            // The handle's index among the PointList children is
                                            // used as the index of the shape point it edits, both
                                            // for the Shift anchor and for ShapePointRefresh.
                                            int index = SelectedObjectaLayerResizeAdorner.PointList.Children.IndexOf(SelectedObjectaLayerResizeAdorner.SelectedEp);
                                            Point DestPoint = new Point(SelectedObjectaLayerResizeAdorner.SelectedEp.Center.X, SelectedObjectaLayerResizeAdorner.SelectedEp.Center.Y);

                                            // Only Shift alone counts, because Modifiers is
                                            // compared for equality; Shift with Ctrl or Alt gives
                                            // a free move. For a Line the anchor is the other
                                            // endpoint. For MultiLine and Polygon it is the
                                            // previous point, or point 1 when the first point is
                                            // dragged. LineFunc_VerHoriPoint receives the anchor
                                            // and the pointer, and its result is clamped by
                                            // CheckPannelMouseOutLine.
                                            if (Keyboard.Modifiers == ModifierKeys.Shift)
                                            {
                                                if (SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.Line)
                                                {
                                                    Point pt3 = new Point();

                                                    var pt1 = DestPoint;
                                                    if (index == 0)
                                                    {
                                                        pt3 = SelectedObjectaLayerResizeAdorner.items[0].Points[1];
                                                    }
                                                    else if (index == 1)
                                                    {
                                                        pt3 = SelectedObjectaLayerResizeAdorner.items[0].Points[0];
                                                    }
                                                    DestPoint = CheckPannelMouseOutLine(iasm.MathEx.LineFunc_VerHoriPoint(pt3, pt1));
                                                }
                                                else if (SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.MultiLine || SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.Polygon)
                                                {
                                                    Point pt3 = new Point();
                                                    if (index == 0)
                                                    {
                                                        pt3 = SelectedObjectaLayerResizeAdorner.items[0].Points[1];
                                                    }
                                                    else
                                                    {
                                                        pt3 = SelectedObjectaLayerResizeAdorner.items[0].Points[index - 1];
                                                    }
                                                    var pt2 = DestPoint;
                                                    DestPoint = CheckPannelMouseOutLine(iasm.MathEx.LineFunc_VerHoriPoint(pt3, pt2));
                                                }
                                            }

                                            // The point goes through GirdLineCalCul again after
                                            // the Shift step, so the constrained result is snapped
                                            // as well.
                                            if (isSnapAlign) DestPoint = GirdLineCalCul(DestPoint);
                                            // Only line-type shapes have their geometry updated
                                            // point by point here. For other types only the handle
                                            // moves.
                                            if (SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.Line || SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.MultiLine || SelectedObjectaLayerResizeAdorner.items[0].DrawType == InsertTypes.Polygon)
                                            {
                                                SelectedObjectaLayerResizeAdorner.items[0].ShapePointRefresh(index, DestPoint);
                                            }

                                            SelectedObjectaLayerResizeAdorner.SelectedEp.Center = DestPoint;

                                            // This marks an edit for OnPreviewMouseUp to record
                                            // through FireEventSizeChange.
                                            ResizeAdornerChange = true;
                                        }
                                        else
                                        {
                                            // With the button up, hovering over any vertex handle
                                            // shows the Pen cursor.
                                            if (SelectedObjectaLayerResizeAdorner.PointList.FillContains(e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement))) Cursor = Cursors.Pen;
                                            else Cursor = Cursors.Arrow;
                                        }
                                    }
                                    #endregion
                                    #region EditMode - RoundRect
                                    else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.RoundRect)
                                    {
                                        if (e.LeftButton == MouseButtonState.Pressed)
                                        {
                                            // The radius drag continues only while the radius
                                            // handle exists and has isMouseDown set. Otherwise the
                                            // method returns early.
                                            if (SelectedObjectaLayerResizeAdorner.RoundRectRadius == null) return;
                                            if (!SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown) return;
                                            ResizeAdornerChange = true;

                                            var RelativelyoutPt = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                            var item = SelectedObjectaLayerResizeAdorner.items[0];
                                            // The handle moves only horizontally, between the
                                            // shape's left edge and half its shorter side in from
                                            // that edge. With ShapeExRenderSize X 20, width 80 and
                                            // height 60, ssize is 60 and X is held within [20,
                                            // 50].
                                            double ssize = Math.Min(item.ShapeExRenderSize.Width, item.ShapeExRenderSize.Height);

                                            if (RelativelyoutPt.X <= item.ShapeExRenderSize.X) RelativelyoutPt.X = item.ShapeExRenderSize.X;
                                            else if (RelativelyoutPt.X >= item.ShapeExRenderSize.X + ssize / 2) RelativelyoutPt.X = item.ShapeExRenderSize.X + ssize / 2;

                                            SelectedObjectaLayerResizeAdorner.RoundRectRadius.Center = new Point(RelativelyoutPt.X, SelectedObjectaLayerResizeAdorner.RoundRectRadius.Center.Y);
                                            if (item.EventRoundRadiusChange != null)
                                            {
                                                // The offset from the edge becomes a percentage of
                                                // half the shorter side. In that example a handle at
                                                // X 35 is 15 from the edge, giving 100 / 30 * 15 =
                                                // 50. The clamp keeps the value between 0 and 100.
                                                var w = ((100.0 / (ssize / 2.0)) * Math.Abs(item.ShapeExRenderSize.X - (SelectedObjectaLayerResizeAdorner.RoundRectRadius.Center.X)));
                                                item.EventRoundRadiusChange(w);
                                            }
                                            SelectedObjectaLayerResizeAdorner.InvalidateVisual();
                                        }
                                        else
                                        {
                                            var RelativelyoutPt = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                            if (SelectedObjectaLayerResizeAdorner.RoundRectRadius != null && SelectedObjectaLayerResizeAdorner.RoundRectRadius.FillContains(RelativelyoutPt))
                                            {
                                                Cursor = Cursors.Pen;
                                            }
                                            else
                                            {
                                                // Leaving the handle with the button up clears
                                                // isMouseDown. A later press elsewhere then cannot
                                                // resume a radius drag through the check above.
                                                Cursor = Cursors.Arrow;
                                                if (SelectedObjectaLayerResizeAdorner != null)
                                                {
                                                    if (SelectedObjectaLayerResizeAdorner.RoundRectRadius != null) SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown = false;
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                    #region EditMode - Arc
                                    else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Arc)
                                    {
                                        if (e.LeftButton == MouseButtonState.Pressed)
                                        {
                                            if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart == null) return;

                                            // The change flag is set for any left drag while the
                                            // start handle exists, even when neither arc handle is
                                            // held.
                                            ResizeAdornerChange = true;
                                            // The start handle is checked first. Its angle is
                                            // measured from the centre of ShapeExRenderSize to the
                                            // pointer, counted clockwise from three o'clock, and
                                            // NaN is passed in the end-angle slot of
                                            // EventArcAnglChange.
                                            if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown)
                                            {
                                                var item = SelectedObjectaLayerResizeAdorner.items[0];
                                                var RelativelyoutPt = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);

                                                //startpoint ------------------------

                                                var itemCP = iasm.MathEx.Point_CenterPoint(item.ShapeExRenderSize);
                                                var getnAngle = iasm.MathEx.Point_GradeAngle(itemCP, RelativelyoutPt, AngleStart.ThreeOClock_0, AngleCourse.Clockwise_1);
                                                if (item.EventArcAnglChange != null) item.EventArcAnglChange(getnAngle, double.NaN);
                                                SelectedObjectaLayerResizeAdorner.InvalidateVisual();
                                                return;
                                            }
                                            else if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd == null) return;
                                            else if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown)
                                            {
                                                var item = SelectedObjectaLayerResizeAdorner.items[0];
                                                var RelativelyoutPt = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);

                                                //endpoint ------------------------

                                                var itemCP = iasm.MathEx.Point_CenterPoint(item.ShapeExRenderSize);
                                                var getnAngle = iasm.MathEx.Point_GradeAngle(itemCP, RelativelyoutPt, AngleStart.ThreeOClock_0, AngleCourse.Clockwise_1);
                                                if (item.EventArcAnglChange != null) item.EventArcAnglChange(double.NaN, getnAngle);
                                                SelectedObjectaLayerResizeAdorner.InvalidateVisual();
                                                return;
                                            }

                                        }
                                        else
                                        {
                                            var RelativelyoutPt = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                            // This hover test reads each arc handle only when it
                                            // is set, like the pressed branch above.
                                            if ((SelectedObjectaLayerResizeAdorner.ArcRadiusStart != null && SelectedObjectaLayerResizeAdorner.ArcRadiusStart.FillContains(RelativelyoutPt)) || (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd != null && SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.FillContains(RelativelyoutPt)))
                                            {
                                                Cursor = Cursors.Pen;
                                            }
                                            else
                                            {
                                                // Away from both handles the cursor resets and both
                                                // isMouseDown flags are cleared, so the pressed
                                                // branch does not pick up a stale handle.
                                                Cursor = Cursors.Arrow;
                                                if (SelectedObjectaLayerResizeAdorner != null)
                                                {
                                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart != null) SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown = false;
                                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd != null) SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown = false;
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                }
                                #endregion
                            }


                            break;
                        case MouseDragModes.Panning:

                            break;
                        case MouseDragModes.MousePartZoom:
                            // In zoom mode every move, pressed or not, resizes MousePartZoomRect
                            // from MouseDragZoomPartRectPoint. OnPreviewMouseUp then turns it into
                            // a zoom.
                            MouseDragRect(e.GetPosition(MouseSelectGrid), MouseDragZoomPartRectPoint, MousePartZoomRect);
                            break;

                    }
                }
            }
            // Raised even while the panel is read-only, but skipped by the early returns above.
            if (EventOnPreviewMouseMove != null) EventOnPreviewMouseMove(e);
            base.OnPreviewMouseMove(e);
        }
        #endregion

        #region OnKeyDown
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Escape cancels a pending insert through InsertCancel and redraws TopPannel. Every
            // key, Escape included, is then passed to EventKeyDown.
            if (e.Key == Key.Escape)
            {
                InsertCancel();
                TopPannel.Refresh();
                e.Handled = true;
            }

            if (EventKeyDown != null) EventKeyDown(e);
            base.OnPreviewKeyDown(e);
        }
        #endregion

        #region Drop
        /// <summary>
        /// Completes an internal shape drag that carries the "OBJECTADD" format, with the ShapeEx
        /// under "item". A drop is discarded if it arrives while isMouseSetting or
        /// isMouseDoubleClick is set, or within 100 ms of OnDragOverTime. With snapping off, a drop
        /// at SizeChangeStartPT is discarded too. Otherwise Ctrl or Ctrl+Shift with Copy allowed
        /// raises EventControlKeyCopObjectDragDrop, and any other drop calls FinishMove. Every path
        /// that handles the item removes the preview.
        /// </summary>
        protected override void OnDrop(DragEventArgs e)
        {
            // Object-move state is switched off first, for every drop, whatever data it carries.
            ObjectMoveSetting(false);
            if (e.Data.GetDataPresent("OBJECTADD"))
            {
                ShapeEx thisitem = e.Data.GetData("item") as ShapeEx;
                // The drop point is converted into DrawPannel coordinates for the no-movement test
                // below.
                Point pt = thisitem.TranslatePoint(e.GetPosition(thisitem), DrawPannel);
                if (isMouseSetting || isMouseDoubleClick)
                {
                    RemovePreviewObject();
                }
                else
                {
                    if (isSnapAlign)
                    {
                        bool bl = false;
                        if (!bl)
                        {
                            // A drop that arrives less than 100 ms after OnDragOverTime is
                            // discarded together with the preview.
                            TimeSpan tsDIFF = DateTime.Now.Subtract(OnDragOverTime);
                            if (tsDIFF.TotalMilliseconds < 100) bl = true;
                        }
                        if (bl)
                        {
                            RemovePreviewObject();
                            return;
                        }
                    }
                    else
                    {
                        // With snapping off, a drop whose point equals SizeChangeStartPT on both
                        // axes is a click rather than a move. Start (40, 40) and drop (40, 40)
                        // give w 0 and h 0 and are discarded, while a one-unit move on either axis
                        // counts.
                        double w = Math.Abs(pt.X - thisitem.SizeChangeStartPT.X);
                        double h = Math.Abs(pt.Y - thisitem.SizeChangeStartPT.Y);
                        bool bl = false;
                        if (DateTime.Now.Subtract(OnDragOverTime).TotalMilliseconds < 100) bl = true;
                        if (w == 0 && h == 0)
                        {
                            bl = true;
                        }
                        if (bl)
                        {
                            RemovePreviewObject();
                            return;
                        }
                    }

                    var bl2 = false;
                    // KeyStates must equal exactly Ctrl or Ctrl+Shift, and the source must allow
                    // Copy. Any other combination falls through to a move.
                    if (e.KeyStates == (DragDropKeyStates.ShiftKey | DragDropKeyStates.ControlKey) && e.AllowedEffects.HasFlag(DragDropEffects.Copy))
                    {
                        bl2 = true;
                    }
                    else if (e.KeyStates == DragDropKeyStates.ControlKey && e.AllowedEffects.HasFlag(DragDropEffects.Copy))
                    {
                        bl2 = true;
                    }

                    if (bl2)
                    {
                        // A copy is raised only when a preview exists and its MoveMargin is
                        // non-zero; a zero offset copies nothing. The event receives SelectedItem,
                        // not only the dragged item.
                        if (_PreviewObjectMove == null || (_PreviewObjectMove.MoveMargin.X == 0 && _PreviewObjectMove.MoveMargin.Y == 0)) { }
                        else
                        {
                            if (EventControlKeyCopObjectDragDrop != null) EventControlKeyCopObjectDragDrop(this, SelectedItem, _PreviewObjectMove.MoveMargin);
                        }
                    }
                    else
                    {
                        // A plain drop commits the move through FinishMove before the preview is
                        // removed.
                        if (_PreviewObjectMove != null) _PreviewObjectMove.FinishMove();
                    }

                    RemovePreviewObject();
                }
            }
        }
        #endregion

        #region Drag
        /// <summary>
        /// Moves the MovingAdorner preview while a selected shape is dragged. The pointer's travel
        /// from SizeChangeStartPT, stored as InternalMargin, is applied to FirstLocation. Shift
        /// locks the move to the dominant axis; otherwise snapping or docking adjusts the point.
        /// For an unselected, non-fixed item, only the hover cursor is updated.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            ObjectMoveSetting(true);
            if (e.Data.GetDataPresent("OBJECTADD"))
            {
                ShapeEx thisitem = e.Data.GetData("item") as ShapeEx;
                // Items with isFixed set get no cursor change and no preview movement.
                if (thisitem.isFixed == false)
                {
                    if (thisitem.IsSelected == false)
                    {
                        // An unselected item shows SizeAll only while isMouseOverCheck reports the
                        // pointer over it.
                        if (thisitem.isMouseOverCheck(e.GetPosition(thisitem))) thisitem.Cursor = Cursors.SizeAll;
                        else thisitem.Cursor = Cursors.Arrow;
                    }
                    else
                    {
                        Point pt = thisitem.TranslatePoint(e.GetPosition(thisitem), mainpannel);
                        // InternalMargin is start minus pointer, so subtracting it from
                        // FirstLocation adds the pointer's travel. With FirstLocation (100, 50),
                        // start (200, 200) and pointer (230, 210), InternalMargin is (-30, -10)
                        // and setpoint is (130, 60).
                        thisitem.InternalMargin = new Point(thisitem.SizeChangeStartPT.X - pt.X, thisitem.SizeChangeStartPT.Y - pt.Y);

                        if (_PreviewObjectMove != null)
                        {
                            Point setpoint = new Point(_PreviewObjectMove.FirstLocation.Location.X - thisitem.InternalMargin.X,
                                                        _PreviewObjectMove.FirstLocation.Location.Y - thisitem.InternalMargin.Y);
                            bool bl = true;
                            // Shift, with or without Ctrl, keeps only the larger component of the
                            // travel. In the example |-30| > |-10|, so Y returns to 50 and
                            // setpoint becomes (130, 50). On a tie X is reset, which leaves only
                            // vertical movement.
                            if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
                            {
                                var v1 = Math.Abs(thisitem.InternalMargin.X);
                                var v2 = Math.Abs(thisitem.InternalMargin.Y);

                                if (v1 > v2)
                                {
                                    setpoint.Y = _PreviewObjectMove.FirstLocation.Location.Y;
                                }
                                else
                                {
                                    setpoint.X = _PreviewObjectMove.FirstLocation.Location.X;
                                }


                            }
                            else if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                            {
                                var v1 = Math.Abs(thisitem.InternalMargin.X);
                                var v2 = Math.Abs(thisitem.InternalMargin.Y);

                                if (v1 > v2)
                                {
                                    setpoint.Y = _PreviewObjectMove.FirstLocation.Location.Y;
                                }
                                else
                                {
                                    setpoint.X = _PreviewObjectMove.FirstLocation.Location.X;
                                }

                            }
                            else
                            {
                                /*여기에서 전반적인 AutoSnapSetting*/
                                if (isSnapAlign)
                                {
                                    // With snapping on, CalCulAutoDockingGrid runs first when
                                    // isSmartGuide is set; unless it reports iscalculfail,
                                    // SnapPreviewCalculCore then adjusts the point. The preview
                                    // moves only when SnapPreviewCalculCore returns a point that
                                    // differs from its input; an unchanged result leaves the
                                    // preview where it was. If docking reports failure, bl stays
                                    // true and the point docking returned is applied.
                                    bool isgoingtoset = false;
                                    if (!isgoingtoset)
                                    {
                                        bool isgoingtoset2 = false;
                                        if (!isgoingtoset2)
                                        {
                                            bool iscalculfail = false;
                                            if (isSmartGuide)
                                            {
                                                setpoint = CalCulAutoDockingGrid(thisitem, setpoint, new Size(SnapSizeWidth, SnapSizeHeight), thisitem.ShapeExRenderSize, ref iscalculfail, thisitem.InternalMargin);
                                            }
                                            if (!iscalculfail)
                                            {
                                                bool isChange = false;
                                                var v = SnapPreviewCalculCore(setpoint, _PreviewObjectMove.FirstLocation.Size, ref isChange);
                                                if (setpoint.X != v.X || setpoint.Y != v.Y)
                                                {
                                                    bl = true;
                                                }
                                                else
                                                {
                                                    bl = false;
                                                }
                                                setpoint = v;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without snapping, CalCulAutoDocking adjusts the point when
                                    // isSmartGuide is set, and the preview is always moved.
                                    var oo = true;
                                    if (isSmartGuide) setpoint = CalCulAutoDocking(thisitem, setpoint, thisitem.ShapeExRenderSize, ref oo);
                                }
                            }
                            if (bl) _PreviewObjectMove.SetPos(setpoint);
                        }
                    }
                }
            }
            base.OnDragOver(e);
        }
        /// <summary>
        /// Leaving the control removes the preview from the adorner layer and marks the event
        /// handled.
        /// </summary>
        protected override void OnDragLeave(DragEventArgs e)
        {
            ObjectMoveSetting(false);
            if (e.Data.GetDataPresent("OBJECTADD"))
            {
                RemovePreviewObject();
            }
            e.Handled = true;
            base.OnDragLeave(e);
        }
        /// <summary>
        /// A preview is created only when the source offers exactly Copy and Move together, and an
        /// existing preview is reused. The item's "previewfirstsize" tag must hold a boxed Rect,
        /// because the unboxing cast throws otherwise; that Rect becomes the preview's starting
        /// bounds.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            ObjectMoveSetting(true);
            if (e.Effects == (DragDropEffects.Copy | DragDropEffects.Move))
            {
                if (e.Data.GetDataPresent("OBJECTADD"))
                {
                    ShapeEx thisitem = e.Data.GetData("item") as ShapeEx;
                    if (_PreviewObjectMove == null) CreatePreviewObject((Rect)thisitem.GetTag("previewfirstsize"));
                }
                e.Handled = true;
            }
            base.OnDragEnter(e);
        }
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
        }
        /// <summary>
        /// Raised on the drag source. Escape turns the drag into a cancel, and any cancel clears
        /// move state and the preview, so an aborted drag leaves no adorner behind.
        /// </summary>
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                e.Handled = true;
            }
            if (e.Action == DragAction.Cancel)
            {
                ObjectMoveSetting(false);
                RemovePreviewObject();
            }
            base.OnQueryContinueDrag(e);

        }

        #region MovingAdorner

        /// <summary>
        /// Removes the preview from the adorner layer of its adorned element and clears the field.
        /// With no preview it does nothing, so the drag handlers can call it at any point.
        /// </summary>
        public void RemovePreviewObject()
        {
            if (_PreviewObjectMove != null)
            {
                AdornerLayer.GetAdornerLayer(_PreviewObjectMove.AdornedElement).Remove(_PreviewObjectMove);
                _PreviewObjectMove = null;
            }
        }

        /// <summary>
        /// Builds a MovingAdorner over DrawPannel with the given bounds, adds it to DrawPannel's
        /// adorner layer and places it at Size.Location. FirstLocation keeps that rectangle as the
        /// fixed origin to which OnDragOver adds the pointer's travel. The field is overwritten
        /// without removing any earlier preview, so callers check it first, as OnDragEnter does.
        /// </summary>
        public void CreatePreviewObject(Rect Size)
        {
            _PreviewObjectMove = new MovingAdorner(DrawPannel, this, Size);
            AdornerLayer adorner = AdornerLayer.GetAdornerLayer(DrawPannel);
            adorner.Add(_PreviewObjectMove);
            _PreviewObjectMove.SetPos(Size.Location);
            _PreviewObjectMove.FirstLocation = Size;
        }


        #endregion
        #endregion
        /// <summary>
        /// Arms insertion of item as m_InsertType, and does nothing while the panel is read-only.
        /// Forcing Normal drag mode sends later moves and releases into their insert branches.
        /// Making TopPannel hit-testable lets it receive pointer input. Focus lets Escape reach
        /// OnPreviewKeyDown, which cancels the insert.
        /// </summary>
        public void Insert(InsertTypes m_InsertType, ShapeEx item)
        {
            if (isisPannelReadOnly) return;
            _MouseDragMode = MouseDragModes.Normal;
            InsertType = m_InsertType;
            if (InsertItem != null) InsertItem = null;
            InsertItem = item;
            isInserting = true;
            TopPannel.IsHitTestVisible = true;
            SelectAllNone(true);
            Cursor = Cursors.Cross;
            Focus();
        }

    }
}
