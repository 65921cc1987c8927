/*
 * Handles the tunneling mouse press on the drawing control and routes it by mode. It first records
 * button and double-click flags and drops presses that land on scroll parts, foreign borders or
 * tracker thumbs. It then starts a shape preview, grabs a handle of the current resize adorner,
 * changes the selection, or starts a rubber-band or part-zoom rectangle. The branches follow
 * SimulationMode (NoMode or PathEditMode), MouseDragMode and isInserting. The points, flags and
 * handle selections it sets are fields of the partial class rather than locals, so they outlast
 * this call. Several branches capture the mouse on TopPannel or on the control so that later
 * events keep arriving while the button is held.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using GarphicDrawingPannelLibrary;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        #region [B] Main Body

        /// <summary>
        /// Overrides the preview (tunneling) handler, so it runs before child elements see the
        /// press. The order of work is flag updates, then source filtering, then mode-specific
        /// work. Many branches end with an early return that also skips the EventMouseDown raise
        /// near the end.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // isMouseDown is set before any filtering. Only the scroll-part branch below clears it
            // again, so the other early returns leave it true.
            isMouseDown = true;
            isMouseRightDown = false;
            // ClickCount is 2 for a double click and higher for triple clicks, and every value of
            // 2 or more counts as a double click here.
            if (e.ClickCount >= 2)
            {
                isMouseDoubleClick = true;
            }
            else
            {
                isMouseDoubleClick = false;
            }

            if (isMouseDoubleClick == false)
            {
                // Runs only on a non-double right press. In Shape insert mode with MultiLine or
                // Polygon, isMouseRightDown stays at the false set above. Every other shape type
                // and every non-Shape insert mode marks it true.
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    if (InsertLargeType == InsertLargeTypes.Shape)
                    {
                        if (InsertType == InsertTypes.MultiLine || InsertType == InsertTypes.Polygon)
                            isMouseRightDown = false;
                        else
                            isMouseRightDown = true;
                    }
                    else isMouseRightDown = true;

                    // When fixed pins are shown, a right press while any ShapeEx child reports
                    // isFixedMouseOver ends the handler at once. Children that are not ShapeEx are
                    // skipped by the null check after the cast.
                    if (PROJECTDEFINE.isFixPinShow)
                    {
                        for (int i = 0; i < DrawPannel.Children.Count; i++)
                        {
                            var item = DrawPannel.Children[i] as ShapeEx;
                            if (item == null) continue;
                            if (item.isFixedMouseOver) return;
                        }
                    }
                }
            }

            // Matching on the runtime type name catches scroll chrome, repeat buttons and similar
            // template parts without referencing their types. Name is the runtime type's own name,
            // so only exact Rectangle or Path instances stop here, not subclasses of them.
            if (e.OriginalSource.GetType().Name == "ScrollChrome" ||
                e.OriginalSource.GetType().Name == "Rectangle" ||
                e.OriginalSource.GetType().Name == "RepeatButton" ||
                e.OriginalSource.GetType().Name == "Path" ||
                e.OriginalSource.GetType().Name == "DXBorder")
            {
                isMouseDown = false;
                return;//ZoomAndPanControl의 Scroll을 이동시에는 선택 List의 변경을 일으나지 않는다.
            }
            else if (e.OriginalSource.GetType().Name == "Border")
            {
                // A Border source goes on only when its templated parent is a ZoomAndPanControl. A
                // Border with another templated parent, or with none, ends the handler.
                var cs = e.OriginalSource as Border;
                if (cs.TemplatedParent != null)
                {
                    if ((e.OriginalSource as Border).TemplatedParent.GetType() != typeof(ZoomAndPanControl))
                        return;
                }
                else return;
            }
            else if (e.OriginalSource.GetType() == typeof(TrackerThumb))
            {
                // Presses on a TrackerThumb are left to the thumb, and none of the selection or
                // insert logic below runs.
                return;
            }

            //mouse down 시에 캡쳐를 시키면 화살표를 클릭시 문제가 발생한다.
            if (SimulationMode == SimulationModes.NoMode)
            {
                // Normal drag in NoMode either inserts a new item or selects and edits existing
                // ones.
                if (MouseDragMode == MouseDragModes.Normal)
                {
                    // While inserting, only the left button seeds a preview. Other presses do
                    // nothing more here, and EventMouseDown is also skipped further down.
                    if (isInserting)
                    {
                        if (e.LeftButton == MouseButtonState.Pressed)
                        {
                            isInsertingMouseDown = true;
                            // Capturing TopPannel keeps move and release events coming to it even
                            // if the pointer leaves the panel during the drag.
                            TopPannel.CaptureMouse();

                            insertStartPoint = e.GetPosition(TopPannel);
                            // Snapping runs before clamping, so a snapped point that falls outside
                            // the panel is still pulled back inside.
                            if (CurrentOption.isGridLineAlign)
                                insertStartPoint = GirdLineCalCul(insertStartPoint);

                            // Clamps the start point to the panel bounds. With ActualWidth 500, an
                            // X of -3 becomes 0 and an X of 520 becomes 500. Y is clamped the same
                            // way against ActualHeight.
                            if (insertStartPoint.X <= 0) insertStartPoint.X = 0;
                            else if (insertStartPoint.X >= TopPannel.ActualWidth)
                                insertStartPoint.X = TopPannel.ActualWidth;

                            if (insertStartPoint.Y <= 0) insertStartPoint.Y = 0;
                            else if (insertStartPoint.Y >= TopPannel.ActualHeight)
                                insertStartPoint.Y = TopPannel.ActualHeight;

                            // Each shape type seeds its own preview geometry at the start point.
                            // Insert types not listed in the switch get no seed here.
                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                switch (InsertType)
                                {
                                    case InsertTypes.MultiLine:
                                        // MultiLine adds one vertex per click. On the first click
                                        // the segment is empty, so the figure's StartPoint is set
                                        // to the press point and the same point is also added as
                                        // the first segment point.
                                        if (Preview_MultiLineSegMent.Points.Count == 0) Preview_MultiLineFigure.StartPoint = insertStartPoint;
                                        Preview_MultiLineSegMent.Points.Add(insertStartPoint);
                                        break;

                                    case InsertTypes.Circle:  //원
                                        // A circle preview starts as a zero-radius ellipse centred
                                        // on the press point.
                                        PreviewCircleGeo.Center = insertStartPoint;
                                        PreviewCircleGeo.RadiusX = PreviewCircleGeo.RadiusY = 0;
                                        break;

                                    case InsertTypes.Polygon:
                                        // Polygon builds its preview the same way as MultiLine,
                                        // one vertex per click, with the first click also setting
                                        // the figure start.
                                        if (Preview_PolygonSegMent.Points.Count == 0) Preview_PolygonFigure.StartPoint = insertStartPoint;
                                        Preview_PolygonSegMent.Points.Add(insertStartPoint);
                                        break;

                                    case InsertTypes.RoundRect://직사각형의 코너가 둥근 사각형
                                        // Rect(p, p) gives a rectangle of zero width and height at
                                        // the press point. The RoundRect, Rectangle, Chord, Arc
                                        // and Fan previews all begin this way, and Object inserts
                                        // always use the rectangle preview.
                                        Preview_RoundRectGeo.Rect = new Rect(insertStartPoint, insertStartPoint);
                                        break;

                                    case InsertTypes.Rectangle:
                                        PreviewRectangleGeo.Rect = new Rect(insertStartPoint, insertStartPoint);
                                        break;

                                    case InsertTypes.Chord:
                                        Preview_ChordRect = new Rect(insertStartPoint, insertStartPoint);
                                        break;

                                    case InsertTypes.Arc:
                                        Preview_ArcRect = new Rect(insertStartPoint, insertStartPoint);
                                        break;

                                    case InsertTypes.Fan:
                                        Preview_FanRect = new Rect(insertStartPoint, insertStartPoint);
                                        break;
                                }
                            }
                            else if (InsertLargeType == InsertLargeTypes.Object)
                            {
                                //객체라면 무조건 직사각형 Preview로 한다.
                                PreviewRectangleGeo.Rect = new Rect(insertStartPoint, insertStartPoint);
                            }
                        }
                    }
                    else
                    {
                        // When a support line is under the mouse, the press only captures the
                        // mouse on TopPannel. Releasing an existing capture first makes the
                        // capture start fresh.
                        if (isSupportLinesMouseover)//표준선 선택 및 이동 처리 
                        {
                            //이미 캡쳐가 있는 경우는 해제후 캡쳐
                            if (TopPannel.IsMouseCaptured) TopPannel.ReleaseMouseCapture();

                            TopPannel.CaptureMouse();
                        }
                        else
                        {
                            // Both left and right presses run the selection logic, so a right
                            // click also selects the shape under it.
                            if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed)
                            {
                                // After the reset below, ret records whether the Shift pass
                                // removed a shape from the selection.
                                bool ret = false; //Key(Shift)가 눌려진 상태가 아니면 이벤트에 의해서 선택된게 변경되지 아니하였다.                                                

                                // Without Shift, handles of the current resize adorner get the
                                // first chance at the press, in select mode and on single clicks
                                // only.
                                if (System.Windows.Input.Keyboard.IsKeyDown(Key.LeftShift) == false &&
                                    System.Windows.Input.Keyboard.IsKeyDown(Key.RightShift) == false)
                                {
                                    if (isSelectMode)
                                    {
                                        if (!isMouseDoubleClick)//더블 클릭시는 이동을 처리하면 않된다.
                                        {
                                            //이미 선택되어진 ShapeEx의 Bar인가? 판별
                                            if (SelectedObjectaLayerResizeAdorner == null) return;
                                            // With no resize adorner the handler has already
                                            // returned just above. So a non-Shift single click in
                                            // select mode reaches the hit test below only when an
                                            // adorner exists. In every edit mode, a Pen cursor on
                                            // the control is the condition for grabbing a handle.
                                            if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Pointer)
                                            {
                                                if (Cursor == System.Windows.Input.Cursors.Pen)
                                                {
                                                    foreach (var var in SelectedObjectaLayerResizeAdorner.PointList.Children)
                                                    {
                                                        // Each PointList child is cast to EllipseGeometry
                                                        // and tested against the press position in the
                                                        // adorned element's coordinates. The first ellipse
                                                        // that contains it becomes SelectedEp. For a single
                                                        // selection, CoreBeforePointRefresh is called on
                                                        // that shape, and the handler returns without
                                                        // touching the selection.
                                                        var ep = (EllipseGeometry)var;
                                                        if (ep.FillContains(e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement)))
                                                        {
                                                            SelectedObjectaLayerResizeAdorner.SelectedEp = ep;
                                                            if (SelectedItem.Count == 1) SelectedItem[0].CoreBeforePointRefresh();
                                                            return;//이미 선택된 BarDragThum을 선택하였다. 리턴
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    //선택된 점들을 맞이 해제 하였으므로 전체 미선택 처리 하기
                                                    if (SelectedObjectaLayerResizeAdorner.SelectedEp != null)
                                                        SelectAllNone();
                                                }
                                            }
                                            else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.RoundRect)
                                            {
                                                if (Cursor == System.Windows.Input.Cursors.Pen)
                                                {
                                                    // Marks the corner-radius handle as pressed and
                                                    // calls BreforeShapeAngleRefresh on a lone selected
                                                    // shape. It then returns, so the selection stays as
                                                    // it is.
                                                    SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown = true;
                                                    if (SelectedItem.Count == 1) SelectedItem[0].BreforeShapeAngleRefresh();
                                                    return;
                                                }
                                                else
                                                {
                                                    //selecteditem 초기화
                                                    if (SelectedObjectaLayerResizeAdorner.RoundRectRadius != null)
                                                    {
                                                        //라운드 사각형을 다른 객체 선택으로 넘어 갈 때
                                                        SelectedObjectaLayerResizeAdorner.RoundRectRadius.isMouseDown = false;
                                                        // Leaving round-rect editing with a non-Pen cursor
                                                        // clears the handle's pressed flag and deselects
                                                        // everything. The hit test below then picks the new
                                                        // target.
                                                        SelectAllNone();
                                                    }
                                                }
                                            }
                                            else if (SelectedObjectaLayerResizeAdorner.EditMode == ResizingAdorner.EditModes.Arc)
                                            {
                                                if (Cursor == System.Windows.Input.Cursors.Pen)
                                                {
                                                    // The arc start handle is tested before the end
                                                    // handle, so if both contain the point the start
                                                    // handle wins. If neither contains it, processing
                                                    // falls through to the selection logic.
                                                    Point pt = e.GetPosition(SelectedObjectaLayerResizeAdorner.AdornedElement);
                                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart.FillContains(pt))
                                                    {
                                                        SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown = true;
                                                        if (SelectedItem.Count == 1) SelectedItem[0].BreforeShapeAngleRefresh();
                                                        return;
                                                    }
                                                    else if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.FillContains(pt))
                                                    {
                                                        SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown = true;
                                                        if (SelectedItem.Count == 1) SelectedItem[0].BreforeShapeAngleRefresh();
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    //selecteditem 초기화
                                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusStart != null) SelectedObjectaLayerResizeAdorner.ArcRadiusStart.isMouseDown = false;
                                                    // Each arc handle flag is cleared only if that
                                                    // handle exists, and the selection is dropped in
                                                    // either case.
                                                    if (SelectedObjectaLayerResizeAdorner.ArcRadiusEnd != null) SelectedObjectaLayerResizeAdorner.ArcRadiusEnd.isMouseDown = false;
                                                    SelectAllNone();
                                                }
                                            }
                                        }
                                    }

                                    //선택에 의해 선택이 변경되었는가?
                                    if (isSelectMode)
                                    {
                                        // Double clicks are handled only here, without Shift and
                                        // in select mode. They always end the handler with
                                        // e.Handled set, so no selection change, drag start or
                                        // EventMouseDown follows.
                                        if (e.ChangedButton == MouseButton.Left)
                                        {
                                            if (e.ClickCount >= 2)
                                            {
                                                // With several shapes selected, EventItemDoubleClick
                                                // is raised for the first selected shape, in list
                                                // order, whose isMouseOverCheck accepts the point in
                                                // its own coordinates. If none accepts it, no event
                                                // is raised.
                                                if (SelectedItem.Count >= 2)
                                                {
                                                    //다중 선택일 때는 double Cilck시 Bar가 생성되지 않으므로 더블클릭 이벤트를 발생 시킨다.
                                                    for (int i = 0; i < SelectedItem.Count; i++)
                                                    {
                                                        var shape = SelectedItem[i];
                                                        if (shape.isMouseOverCheck(e.GetPosition(shape)))
                                                        {
                                                            if (EventItemDoubleClick != null)
                                                                EventItemDoubleClick(shape);

                                                            break;
                                                        }
                                                    }
                                                }
                                                else if (SelectedItem.Count != 0)
                                                {
                                                    //도형의 더블클릭 이벤트(ShapeEx.isMouseRightDown가 true인 상황에서 Shape를 Resize하지 않도록 주의!!)
                                                    var shape = SelectedItem[0] as ShapeEx;
                                                    // With exactly one selected shape, the event is
                                                    // raised without a position check, but not when that
                                                    // shape is a group.
                                                    if (shape.ItemType != GroupTypes.Group)
                                                    {
                                                        if (EventItemDoubleClick != null)
                                                        {
                                                            EventItemDoubleClick(shape);
                                                            e.Handled = true;
                                                        }
                                                    }
                                                }
                                                e.Handled = true;
                                                return;
                                            }
                                        }
                                    }
                                }

                                // ret is reset here. From this point only the Shift pass below can
                                // set it.
                                ret = false;
                                // With Shift held, clicking a selected shape removes it. The shape
                                // must accept the point through isMouseOverCheck, and the topmost
                                // visual hit on DrawPannel must map back to that same ShapeEx
                                // through SelectShapeExCheck. Removal is by index and the loop
                                // breaks at once, so at most one shape is removed per click.
                                if (System.Windows.Input.Keyboard.IsKeyDown(Key.LeftShift) ||
                                    System.Windows.Input.Keyboard.IsKeyDown(Key.RightShift))
                                {
                                    //key가 down되었는지?
                                    //선택된 목록에 있는 다중 선택된 ShapeEx의 Bar인가?      
                                    if (SelectedItem.Count != 0)
                                    {
                                        for (int i = 0; i < SelectedItem.Count; i++)
                                        {
                                            ShapeEx shape = SelectedItem[i];

                                            if (shape.ItemType == GroupTypes.Group)
                                            {
                                                if (shape.isMouseOverCheck(e.GetPosition(shape)))
                                                {
                                                    HitTestResult hitTestResult = VisualTreeHelper.HitTest(DrawPannel, e.GetPosition(DrawPannel));
                                                    if (hitTestResult != null)
                                                    {
                                                        if (hitTestResult.VisualHit != null)
                                                        {
                                                            if (shape.Equals(SelectShapeExCheck(hitTestResult.VisualHit)))
                                                            {//그룹도형 처리
                                                                SelectedItem.RemoveAt(i);
                                                                ret = true;
                                                                break;//이미 선택돤 ShapeEx를 선택한거이니 처리 종료
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (shape.isMouseOverCheck(e.GetPosition(shape)))
                                                {
                                                    HitTestResult hitTestResult = VisualTreeHelper.HitTest(DrawPannel, e.GetPosition(DrawPannel));
                                                    if (hitTestResult != null)
                                                    {
                                                        if (hitTestResult.VisualHit != null)
                                                        {
                                                            if (shape.Equals(SelectShapeExCheck(hitTestResult.VisualHit)))
                                                            {
                                                                ret = true;
                                                                SelectedItem.RemoveAt(i);//그룹도형은 삭제하지 않고, 그룹도형에 속한 하나인 경우만 처리
                                                                break;//이미 선택돤 ShapeEx를 선택한거이니 처리 종료
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // When no Shift removal happened, the topmost visual under the
                                // pointer decides the new selection.
                                if (ret != true)
                                {
                                    //선택에 따른 ShapeEx의 선택 처리 및 표시
                                    HitTestResult hitTestResult = VisualTreeHelper.HitTest(DrawPannel, e.GetPosition(DrawPannel));
                                    if (hitTestResult != null)
                                    {
                                        if (hitTestResult.VisualHit != null)
                                        {
                                            ShapeEx selectObj = SelectShapeExCheck(hitTestResult.VisualHit);
                                            // A hit visual that does not resolve to a ShapeEx
                                            // clears the whole selection, even with Shift held.
                                            if (selectObj != null)
                                            {
                                                if (SelectedItem.Count == 0)
                                                {
                                                    // With nothing selected, the hit shape alone becomes
                                                    // the selection.
                                                    SelectedItemFunc(new List<ShapeEx> { selectObj });
                                                }
                                                else
                                                {
                                                    bool preSelect = false;

                                                    //선택된 목록에 있는 다중 선택된 ShapeEx
                                                    for (int i = 0; i < SelectedItem.Count; i++)
                                                    {
                                                        // preSelect records whether the hit shape is already
                                                        // in SelectedItem. With left Ctrl held, that
                                                        // already-selected shape becomes the standard:
                                                        // KeyOfStandard takes its Key, IsGroupStandard is
                                                        // false, and the selection rectangle is recomputed.
                                                        if (SelectedItem[i].Equals(selectObj) == true)
                                                        {
                                                            if (Keyboard.IsKeyDown(Key.LeftCtrl))
                                                            {
                                                                IsGroupStandard = false;
                                                                KeyOfStandard = selectObj.Key;
                                                                CoreSelectedRectSizeRefresh(SelectedItem);
                                                            }

                                                            preSelect = true;
                                                            break;
                                                        }
                                                    }

                                                    // A group hit with left Ctrl makes the group the
                                                    // standard through its GroupKey, selected or not.
                                                    // Because this runs after the loop, for a selected
                                                    // group it overrides the Key just set inside the
                                                    // loop.
                                                    if (selectObj.ItemType == GroupTypes.Group && Keyboard.IsKeyDown(Key.LeftCtrl))
                                                    {
                                                        IsGroupStandard = true;
                                                        KeyOfStandard = selectObj.GroupKey;
                                                        CoreSelectedRectSizeRefresh(SelectedItem);
                                                    }

                                                    if (Keyboard.IsKeyDown(Key.LeftShift) ||
                                                        Keyboard.IsKeyDown(Key.RightShift)) //Shift Key가 눌러진 상태, 목록에 add
                                                    {
                                                        // With Shift held, a copy of the current selection
                                                        // gets the hit shape added if it was not selected,
                                                        // or removed if it was, and the copy goes to
                                                        // SelectedItemFunc. For example, a selection of A
                                                        // and B, Shift-clicked on C, becomes A, B and C.
                                                        var shapeLst = new List<ShapeEx>();
                                                        for (int i = 0; i < SelectedItem.Count; i++)
                                                            shapeLst.Add(SelectedItem[i]);
                                                        if (preSelect == false)
                                                            shapeLst.Add(selectObj);
                                                        else
                                                            shapeLst.Remove(selectObj);
                                                        SelectedItemFunc(shapeLst);
                                                    }
                                                    else
                                                    {
                                                        //preSelect가 이미 선택되어진 도형이므로 선택 toggle을 실행 시키지 않도록 해야 전체 선택시에 문제가 발생하지 않는다.
                                                        if (preSelect == false)
                                                            SelectedItemFunc(new List<ShapeEx> { selectObj });
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //전체 선택되지 않음
                                                SelectAllNone();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty hit clears the selection only when Shift is up.
                                        // Shift-clicking empty space keeps the current selection,
                                        // and the rubber band below can then start.
                                        if (!(Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))) //Shift Key가 눌러진 상태가 아니면
                                        {
                                            //전체 선택되지 않음
                                            SelectAllNone();
                                        }
                                    }
                                }
                                else
                                {
                                    // After a Shift removal, the remaining shapes are copied
                                    // before SelectAllNone runs. The copy is then passed back to
                                    // SelectedItemFunc, so the new selection is exactly the list
                                    // left after the removal, whatever SelectAllNone does to
                                    // SelectedItem.
                                    var shapeLsts = new List<ShapeEx>();
                                    for (int i = 0; i < SelectedItem.Count; i++)
                                        shapeLsts.Add(SelectedItem[i]);
                                    SelectAllNone();
                                    SelectedItemFunc(shapeLsts);
                                }

                                //LEFT DOWN 처리
                                if (e.LeftButton == MouseButtonState.Pressed)//mouse move시 이동하거나 SelectedArea 좌표 및 영역을 표시
                                {
                                    // isSelectedRectShow being false is what starts the rubber
                                    // band. That happens when Shift is held, or when select mode
                                    // is off. In select mode without Shift, a left press starts no
                                    // band here.
                                    bool isSelectedRectShow = true;
                                    if (Keyboard.IsKeyDown(Key.LeftShift) ||
                                        Keyboard.IsKeyDown(Key.RightShift))
                                    {
                                        isSelectedRectShow = false;
                                    }
                                    else
                                    {
                                        isSelectedRectShow = isSelectMode;
                                    }

                                    if (isSelectedRectShow == false)
                                    {
                                        TopPannel.CaptureMouse();

                                        // The band start is kept in two coordinate spaces:
                                        // MouseSelectGrid, used to place MouseSelectRect on its
                                        // canvas, and mainpannel, stored in MouseDragStartPoint.
                                        // The rectangle is placed at zero size and made visible.
                                        MouseDragStartRectPoint = e.GetPosition(MouseSelectGrid);
                                        MouseDragStartPoint = e.GetPosition(mainpannel);

                                        Canvas.SetLeft(MouseSelectRect, MouseDragStartRectPoint.X);
                                        Canvas.SetTop(MouseSelectRect, MouseDragStartRectPoint.Y);
                                        MouseSelectRect.Height = 0;
                                        MouseSelectRect.Width = 0;
                                        MouseSelectRect.Visibility = Visibility.Visible;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (MouseDragMode == MouseDragModes.MousePartZoom)
                {
                    // Part zoom captures the mouse on the control itself rather than on TopPannel.
                    // It shows MousePartZoomRect at zero size at the press point, in
                    // MouseSelectGrid coordinates.
                    CaptureMouse();
                    MouseDragZoomPartRectPoint = e.GetPosition(MouseSelectGrid);
                    Canvas.SetLeft(MousePartZoomRect, MouseDragZoomPartRectPoint.X);
                    Canvas.SetTop(MousePartZoomRect, MouseDragZoomPartRectPoint.Y);
                    MousePartZoomRect.Height = 0;
                    MousePartZoomRect.Width = 0;
                    MousePartZoomRect.Visibility = Visibility.Visible;
                }

                //도형 그리기중일 떄는 하이라이트하지 않음
                if (isInserting == false)
                {
                    // EventMouseDown is raised only in NoMode, only when not inserting, and only
                    // for presses that got here without an early return.
                    if (EventMouseDown != null) EventMouseDown(e);
                }
            }
            else if (SimulationMode == SimulationModes.PathEditMode)//Path Edit 상태
            {
                // In PathEditMode only left presses in normal drag mode do anything. No
                // EventMouseDown is raised in this mode.
                if (MouseDragMode == MouseDragModes.Normal)
                {
                    if (e.LeftButton == MouseButtonState.Pressed)
                    {
                        if (isInserting)
                        {
                            TopPannel.CaptureMouse();

                            // The path point is clamped to TopPannel as in NoMode, but without
                            // grid snapping.
                            insertStartPoint = e.GetPosition(TopPannel);

                            if (insertStartPoint.X <= 0) insertStartPoint.X = 0;
                            else if (insertStartPoint.X >= TopPannel.ActualWidth)
                                insertStartPoint.X = TopPannel.ActualWidth;

                            if (insertStartPoint.Y <= 0) insertStartPoint.Y = 0;
                            else if (insertStartPoint.Y >= TopPannel.ActualHeight)
                                insertStartPoint.Y = TopPannel.ActualHeight;

                            if (InsertLargeType == InsertLargeTypes.Shape)
                            {
                                // For AnimationMove, the figure starts at AnimationMoveStartPT
                                // rather than at the click. Each click appends the clamped press
                                // point as the next vertex, and other insert types do nothing
                                // here.
                                if (InsertType == InsertTypes.AnimationMove)//애니메이션 경로
                                {
                                    //애니메이션 경로
                                    if (Preview_AnimationMultiLineSegMent.Points.Count == 0) Preview_AnimationMultiLineFigure.StartPoint = AnimationMoveStartPT;
                                    Preview_AnimationMultiLineSegMent.Points.Add(insertStartPoint);
                                }
                            }
                        }
                        else
                        {
                            // Outside inserting, a Pen cursor means a path handle may be grabbed.
                            // Any other left press clears the selection.
                            if (Cursor == System.Windows.Input.Cursors.Pen)
                            {
                                // SelectedEp is reset before the search, so a press that hits no
                                // handle leaves no handle selected.
                                if (SelectedObjectaLayerResizeAdorner.items[0] != null)
                                {
                                    bool isFisrtPoint = true;
                                    SelectedObjectaLayerResizeAdorner.SelectedEp = null;
                                    foreach (EllipseGeometry var in SelectedObjectaLayerResizeAdorner.PointList.Children)
                                    {
                                        // When isPointMove is false, the first handle in PointList
                                        // is skipped and cannot be grabbed.
                                        if (isPointMove == false)//CCTV에서 이동 불가 요청
                                            if (isFisrtPoint)//시작점 이동 불가 처리
                                            {
                                                isFisrtPoint = false;
                                                continue;
                                            }

                                        // Handles are tested with the position in TopPannel
                                        // coordinates here, unlike the adorned-element coordinates
                                        // used in NoMode. The first handle that contains the point
                                        // becomes SelectedEp.
                                        if (var.FillContains(e.GetPosition(TopPannel)))
                                        {
                                            SelectedObjectaLayerResizeAdorner.SelectedEp = var;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                                SelectAllNone();
                        }
                    }
                }
            }
        }

        #endregion [B] Main Body
    }
}
