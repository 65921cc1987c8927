/*
 * Handles drag and drop onto the drawing control and starts or cancels shape insertion. Drops come
 * in three kinds: library items ("OBJLIB"/"PARTLIB"), image-library items ("imagelibrary") and
 * moves or Ctrl-copies of shapes already on the canvas ("OBJECTADD"). OnDragEnter creates a
 * preview adorner for the drag, either `_overlayElement` for library drags or `_PreviewObjectMove`
 * for shape moves. OnDragOver repositions that preview, applying margin-line, support-line,
 * smart-guide and grid snapping in a fixed priority order. OnDrop, OnDragLeave and an
 * Esc-cancelled drag remove it again. The Insert methods put the control into insert mode,
 * InsertCancel leaves it, InsertItemAdd places finished shapes on DrawPannel, and
 * PreviewDrawItemSizeView builds the dimension-line geometry shown while a shape is drawn.
 */
using GarphicDrawingPannelLibrary;
using sydetro;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace GraphicDrawingPannelLibrary
{
    public partial class MainDraw : UserControl
    {
        /// <summary>
        /// Raises EventKeyUp during the tunnelling preview phase, before the base class handles the
        /// key release.
        /// </summary>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            if (EventKeyUp != null) EventKeyUp(e);
            base.OnPreviewKeyUp(e);
        }
        protected override void OnDrop(DragEventArgs e)
        {
            // The drag is over at this point, so move mode is switched off before any branch below
            // can return early.
            ObjectMoveSetting(false);
            // A shape-move preview whose MoveMargin rounds to within ±5 on both axes counts as a
            // click, not a move. For example, a margin of (3,-4) is discarded here, while (6,0)
            // goes on. This test runs before the data format is checked.
            if (_PreviewObjectMove != null && 
                _PreviewObjectMove.MoveMargin.X.ToInteger() <= 5 && _PreviewObjectMove.MoveMargin.X.ToInteger() >= -5 &&
                _PreviewObjectMove.MoveMargin.Y.ToInteger() <= 5 && _PreviewObjectMove.MoveMargin.Y.ToInteger() >= -5)
            {
                RemovePreviewObject();
                return;
            }


            if (e.Data.GetDataPresent("OBJLIB") || e.Data.GetDataPresent("PARTLIB"))
            {
                // The AppStarting cursor is shown while the library entry is loaded and the event
                // runs, and is reset to Arrow at the end of this branch.
                this.Cursor = Cursors.AppStarting;
                // The preview image size is read before the adorner is removed and nulled just
                // below. With no adorner, an empty Size is passed to the snap calculation.
                Size size = _overlayElement != null ? new Size(_overlayElement.PreviewImagePath.Width, _overlayElement.PreviewImagePath.Height) : new Size();
                if(_overlayElement != null)
                {
                    AdornerLayer.GetAdornerLayer(_overlayElement.AdornedElement).Remove(_overlayElement);
                    _overlayElement = null;
                }
                // The "LIBPATH" payload is converted to a string and loaded as an ObjectLibrary. A
                // null result means no drop event is raised.
                ObjectLibrary obj = LibraryFunc.DropDataGetObjectLibrary(e.Data.GetData("LIBPATH").ToString());
                if(obj != null)
                {
                    if (EventObjectDragDrop != null)
                    {
                        // The drop point is taken relative to TopPannel, the same panel whose
                        // coordinates the drag-enter preview used.
                        Point result = e.GetPosition(TopPannel);
                        if(CurrentOption.isGridLineAlign)
                        {
                            bool isResult = false;
                            // The snapped point replaces the raw one only when
                            // SnapPreviewCalculCore reports a hit through isResult.
                            Point p = SnapPreviewCalculCore(result,size,ref isResult);
                            if (isResult) result = p;
                        }
                        // Subscribers receive the control, the possibly snapped point and the
                        // loaded library object.
                        EventObjectDragDrop(this,result, obj);

                    }
                }

                this.Cursor = Cursors.Arrow;
            }
            // DB에 있는 이미지를 드롭했을때
            else if (e.Data.GetDataPresent("imagelibrary"))
            {
                // Mirrors the library branch but passes the raw "LIBPATH" string to the event
                // instead of a loaded object, and leaves the cursor unchanged.
                Size size = _overlayElement != null ? new Size(_overlayElement.PreviewImagePath.Width, _overlayElement.PreviewImagePath.Height) : new Size();
                if (_overlayElement != null)
                {
                    AdornerLayer.GetAdornerLayer(_overlayElement.AdornedElement).Remove(_overlayElement);
                    _overlayElement = null;
                }
                if (EventImageLibraryDragDrop != null)
                {
                    Point result = e.GetPosition(TopPannel);
                    if (CurrentOption.isGridLineAlign)
                    {
                        bool isResult = false;
                        Point p = SnapPreviewCalculCore(result, size, ref isResult);
                        if (isResult) result = p;
                    }
                    EventImageLibraryDragDrop(this,result, e.Data.GetData("LIBPATH").ToString());
                }
            }

            // 복사 이동할때
            else if (e.Data.GetDataPresent("OBJECTADD"))
            {
                // The dragged shape travels in the data object under "item".
                ShapeEx item = e.Data.GetData("item") as ShapeEx;
                if (SimulationMode == SimulationModes.Running)
                {
                    return;
                }
                // 시뮬레이션 모드일때는 이동 무시하고 선택
                else if (SimulationMode == SimulationModes.SelectRunning)
                {
                    // In select-running mode the drop only shows a hand cursor, and no move or
                    // copy is committed.
                    item.Cursor = Cursors.Hand;
                }
                else
                {
                    // The drop point is converted from the shape's coordinates to DrawPannel
                    // coordinates, so it is comparable with the preview location and the first
                    // click position.
                    Point pos = item.TranslatePoint(e.GetPosition(item), DrawPannel);
                    // 그리드 선 맞춤선 설정

                    if (CurrentOption.isGridLineAlign)
                    {
                        // With grid alignment, a drop within 2 units of the preview's location on
                        // both axes counts as no move, and the preview is discarded.
                        double x = Math.Abs(pos.X - _PreviewObjectMove.Location.X);
                        double y = Math.Abs(pos.Y - _PreviewObjectMove.Location.Y);
                        if (x < 2 && y < 2)
                        {
                            //프리뷰 삭제
                            RemovePreviewObject();
                            return;
                        }
                    }
                    else
                    {
                        // Without grid alignment, only a drop exactly on the shape's
                        // SizeChangeStartPT counts as no move.
                        if (pos.X == item.SizeChangeStartPT.X && pos.Y == item.SizeChangeStartPT.Y)
                        {
                            RemovePreviewObject();
                            return;
                        }
                    }
                
                    // Ctrl + 드래그 상태암 아니면 컨틀롤 이동을 테스트해라
                    if (e.KeyStates == DragDropKeyStates.ControlKey && e.AllowedEffects.HasFlag(DragDropEffects.Copy))
                    {
                        // The copy handler gets the current selection and the preview's MoveMargin
                        // as the offset for the copies.
                        if (SelectedItem != null) EventControlKeyCopObjectDragDrop?.Invoke(this, SelectedItem, _PreviewObjectMove.MoveMargin);
                    }
                    else
                    {
                        // Either axis must change by more than 1 unit before the move is committed.
                        // A purely horizontal or purely vertical drag therefore also calls
                        // FinishMove.
                        double InsertEditItemmag_X = Math.Abs(_PreviewObjectMove.FirstClickPos.X - pos.X);
                        double InsertEditItemmag_Y = Math.Abs(_PreviewObjectMove.FirstClickPos.Y - pos.Y);

                        // 마우스를 움직였을때만 이벤트시켜라
                        if (_PreviewObjectMove != null && (InsertEditItemmag_X > 1 || InsertEditItemmag_Y > 1)) _PreviewObjectMove.FinishMove();
                        
                    }

                    // The preview is removed whether a copy was requested, a move was finished, or
                    // the drag stayed under the threshold.
                    RemovePreviewObject();

                }
            }
        }
        protected override void OnDragOver(DragEventArgs e)
        {
            // Move mode is re-asserted on every drag-over, not only on enter.
            ObjectMoveSetting(true);
            // 툴팩에서 드래그인 경우
            if (e.Data.GetDataPresent("OBJLIB") || e.Data.GetDataPresent("PARTLIB"))
            {
                // Library previews simply follow the pointer, here measured relative to this
                // control.
                if (_overlayElement != null) _overlayElement.SetPos(e.GetPosition(this));
            }

            // 이미지 라이브러리에서 드래그 인 경우
            else if (e.Data.GetDataPresent("imagelibrary"))
            {
                if (_overlayElement != null) _overlayElement.SetPos(e.GetPosition(this));
            }

            else if (e.Data.GetDataPresent("OBJECTADD"))
            {
                ShapeEx item = e.Data.GetData("item") as ShapeEx;
                // Both the running return and the select-running return skip base.OnDragOver.
                if (SimulationMode == SimulationModes.Running)
                {
                    return;
                }
                // 시뮬레이션 모드일때는 이동 무시하고 선택
                else if (SimulationMode == SimulationModes.SelectRunning)
                {
                    item.Cursor = Cursors.Hand;
                    return;
                }
                else if (item.isFixed == false)
                {
                    //누르고 이동은 Select 일때만 활성화 
                    if (item.IsSelected == false)
                    { 
                        // An unselected, movable shape only gets cursor feedback from its own hit
                        // test, so a shape lying under another one shows the arrow. Fixed shapes
                        // get no handling at all.
                        if(item.isMouseOverCheck(e.GetPosition(item))) item.Cursor = Cursors.SizeAll;
                        else item.Cursor = Cursors.Arrow; //겹쳐있는 도형에 대한 변경됨.
                    }
                    else
                    {
                        // 그리드 선 맞춤선 설정

                        // 현재 선택된 도형 이동량 측정
                        Point CurrentItemMove = item.TranslatePoint(e.GetPosition(item), mainpannel);
                        // 이전 이동량 측정
                        Point beforepos = item.InternalMargin;

                        // 기본 이동 마진 설정
                        item.InternalMargin = new Point(item.SizeChangeStartPT.X - CurrentItemMove.X, item.SizeChangeStartPT.Y - CurrentItemMove.Y);

                        // 보조선 오버레이
                        if (_PreviewObjectMove != null)
                        {
                            // The candidate top-left is the preview's first location minus that
                            // margin. Continuing the example, a first location of (50,50) gives
                            // (80,40).
                            Point supportGenLinePoint = new Point(_PreviewObjectMove.FirstLocation.Location.X - item.InternalMargin.X,
                                            _PreviewObjectMove.FirstLocation.Location.Y - item.InternalMargin.Y);
                            // The candidate is clamped to ScreenSize so the shape stays on screen.
                            // For example, a width of 100 and X=750 on an 800-wide screen become
                            // X=700. The right-hand clamp runs last, so a shape wider than the
                            // screen ends with a negative X.
                            if (supportGenLinePoint.X <= 0) supportGenLinePoint.X = 0;
                            if (supportGenLinePoint.X + item.ShapeExRenderSize.Width >= ScreenSize.Width) supportGenLinePoint.X = ScreenSize.Width - item.ShapeExRenderSize.Width;
                            if (supportGenLinePoint.Y <= 0) supportGenLinePoint.Y = 0;
                            if (supportGenLinePoint.Y + item.ShapeExRenderSize.Height >= ScreenSize.Height) supportGenLinePoint.Y = ScreenSize.Height - item.ShapeExRenderSize.Height;

                            // Only the final grid-snap step below can set this to false. Every
                            // other path keeps the preview eligible to move.
                            bool isNotMove = true;

                            // With grid alignment the snap sources are tried in priority order:
                            // margin lines, then support lines, then smart guide, then the plain
                            // grid. Each later step runs only when the earlier one reports no hit
                            // through its ref flag.
                            if (CurrentOption.isGridLineAlign)
                            {
                                // 스냅 선 설정시


                                // 우선 순위 1 : 여백선

                                bool is여백 = false;
                                if (isMarginLine)
                                {
                                    // 그리드 스냅선 찾기
                                    supportGenLinePoint = CalCulSupportMarginLineGrid(supportGenLinePoint, item.ShapeExRenderSize, new Size(CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight), ref is여백, item.InternalMargin);
                                }
                                //보조선 이동

                                // 우선 순위 2 : 보조선

                                if (is여백 == false)
                                {
                                    bool isSupport = false;
                                    if (isSupportLineAlign)
                                    {
                                        supportGenLinePoint = CalCulSupportLineGrid(SupportLines, supportGenLinePoint, 
                                            item.ShapeExRenderSize, new Size(CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight),ref isSupport, item.InternalMargin);
                                    }
                                    // 우선 순위 3 : 도형의 여백선만이 남은 칸
                                    if (isSupport == false)
                                    {
                                        bool isSmartGuid = false;
                                        if (CurrentOption.isSmartGuide)
                                        {
                                            supportGenLinePoint = CalCulAutoDockingGrid(item, supportGenLinePoint, 
                                                new Size(CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight), item.ShapeExRenderSize, ref isSmartGuid, item.InternalMargin);
                                        }
                                        if (isSmartGuid == false)
                                        {

                                            bool isSmartSnap = false;
                                            // The grid snap uses the preview's original size, not
                                            // the shape's current render size.
                                            Point p = SnapPreviewCalculCore(supportGenLinePoint, _PreviewObjectMove.FirstLocation.Size, ref isSmartSnap);

                                            // When the grid snap leaves the point unchanged,
                                            // isNotMove becomes false and the preview is not
                                            // repositioned in this pass. When the snap shifts the
                                            // point, the preview moves to the snapped position.
                                            if (supportGenLinePoint.X != p.X || supportGenLinePoint.Y != p.Y)
                                            {
                                                isNotMove = true;
                                            }
                                            else
                                            {
                                                isNotMove = false;
                                            }
                                            supportGenLinePoint = p;
                                        }
                                    }
                                }
                               
                             
                            }
                            else
                            {
                                // 여백 선만 작동될 뿐.. 다른 것은 작동하지 않는다.
                                bool isResult = false;
                                // Without grid alignment the order is margin lines, then smart
                                // guide, then support lines. This differs from the grid branch,
                                // and the support-line step here reports no hit flag.
                                if (isMarginLine) supportGenLinePoint = CalCulSupportMarginLine(supportGenLinePoint, item.ShapeExRenderSize, ref isResult);

                                if (isResult == false)
                                {
                                    bool isAuto = false;
                                    if (CurrentOption.isSmartGuide) supportGenLinePoint = CalCulAutoDocking(item, supportGenLinePoint, item.ShapeExRenderSize, ref isAuto);

                                    if (isAuto == false) //스마트 가이드 작동 안되왔다.
                                    {
                                        if (isSupportLineAlign) supportGenLinePoint = CalCulSupportLine(SupportLines, supportGenLinePoint, item.ShapeExRenderSize); //외부선 계산
                                    }
                                }

                            }

                            // 이동량이 1px 이하이면
                            double offsetx = Math.Abs(_PreviewObjectMove.FirstClickPos.X - CurrentItemMove.X);
                            double offsety = Math.Abs(_PreviewObjectMove.FirstClickPos.Y - CurrentItemMove.Y);
                            // As in the drop, either axis must move more than 1 unit from the first
                            // click before the preview is repositioned.
                            if (isNotMove && (offsetx > 1 || offsety > 1))
                                _PreviewObjectMove.SetPos(supportGenLinePoint);
                        }

                    }
                }
            }
            // Reached on every path except the two simulation-mode returns above.
            base.OnDragOver(e);
        }
        protected override void OnDragLeave(DragEventArgs e)
        {
            // Move mode is cleared on every leave, even when the effect test below fails.
            ObjectMoveSetting(false);
            // Cleanup runs only when the allowed effects are exactly Copy plus Move. Otherwise the
            // previews stay in place and the event is left unhandled.
            if (e.Effects == (DragDropEffects.Copy | DragDropEffects.Move))
            {
                // 툴팩에서 드래그인 경우
                if (e.Data.GetDataPresent("OBJLIB") || e.Data.GetDataPresent("PARTLIB"))
                {
                    if (_overlayElement != null)
                    {
                        AdornerLayer.GetAdornerLayer(_overlayElement.AdornedElement).Remove(_overlayElement);
                        _overlayElement = null;
                    }
                }


                // 이미지 라이브러리에서 드래그 인 경우
                else if (e.Data.GetDataPresent("imagelibrary"))
                {
                    if (_overlayElement != null)
                    {
                        AdornerLayer.GetAdornerLayer(_overlayElement.AdornedElement).Remove(_overlayElement);
                        _overlayElement = null;
                    }
                }
                else if (e.Data.GetDataPresent("OBJECTADD"))
                {
                    ShapeEx item = e.Data.GetData("item") as ShapeEx;
                    // Only the shared move preview is removed here. The dragged shape itself is
                    // not touched.
                    RemovePreviewObject();
                }


                e.Handled = true;
            }
            base.OnDragLeave(e);
        }
        protected override void OnDragEnter(DragEventArgs e)
        {
            // Move mode is switched on before any preview is created.
            ObjectMoveSetting(true);
            // 툴팩에서 드래그인 경우
            if (e.Effects == (DragDropEffects.Copy | DragDropEffects.Move))
            {
                // 툴팩에서 드래그인 경우
                if (e.Data.GetDataPresent("OBJLIB") || e.Data.GetDataPresent("PARTLIB"))
                {
                    // An adorner is created only when none exists, so entering again during the
                    // same drag does not stack previews.
                    if (_overlayElement == null)
                    {
                        // The preview bitmap comes from the data object's "preview" entry. The
                        // adorner is attached to this control's adorner layer and placed at the
                        // pointer position relative to TopPannel.
                        _overlayElement = new DragPreviewAdorner(this, e.Data.GetData("preview") as BitmapImage);
                        _overlayElement.SetPos(Mouse.GetPosition(TopPannel));
                        AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this);
                        adornerLayer.Add(_overlayElement);
                    }
                }


                // 이미지 라이브러리에서 드래그 인 경우
                else if (e.Data.GetDataPresent("imagelibrary"))
                {
                    if (_overlayElement == null)
                    {
                        _overlayElement = new DragPreviewAdorner(this, e.Data.GetData("preview") as BitmapImage);
                        _overlayElement.SetPos(Mouse.GetPosition(TopPannel));
                        AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this);
                        adornerLayer.Add(_overlayElement);
                    }
                }
                else if (e.Data.GetDataPresent("OBJECTADD"))
                {
                    ShapeEx item = e.Data.GetData("item") as ShapeEx;
                    // The move preview starts from the Rect stored on the shape under the
                    // "previewfirstsize" tag, and is created only if none exists yet.
                    if (_PreviewObjectMove == null) CreatePreviewObject((Rect)item.GetTag("previewfirstsize"));
                }
                e.Handled = true;
            }
            base.OnDragEnter(e);
        }
        /// <summary>
        /// Adds no behaviour, so default cursor feedback applies.
        /// </summary>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            base.OnGiveFeedback(e);
        }
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            // Esc turns the drag into a cancel and marks the query handled.
            if (e.EscapePressed)  // ESC 키 체크
            {
                e.Action = DragAction.Cancel;
                e.Handled = true;
            }

            // Any cancel, whether from Esc or set earlier on the route, clears move mode and the
            // shape-move preview. A library `_overlayElement` is not removed here.
            if (e.Action == DragAction.Cancel)
            {
                ObjectMoveSetting(false);
                RemovePreviewObject();
            }
            base.OnQueryContinueDrag(e);
        }

        /// <summary>
        /// Can be called repeatedly. Nulling the field lets the next drag-enter create a fresh
        /// preview, and removing the adorner from its layer stops it lingering on screen.
        /// </summary>
        public void RemovePreviewObject()
        {
            // 잔상보정을 위해 프리뷰 삭제
            if (_PreviewObjectMove != null)
            {
                AdornerLayer.GetAdornerLayer(_PreviewObjectMove.AdornedElement).Remove(_PreviewObjectMove);
                _PreviewObjectMove = null;
            }
        }
        /// <summary>
        /// The parameter is a Rect despite its name. FirstLocation and FirstClickPos are the
        /// reference values that drag-over and drop measure movement against, so they must be set
        /// here before the first drag-over. The click position is taken in DrawPannel coordinates.
        /// </summary>
        public void CreatePreviewObject(Rect Size)
        {
            _PreviewObjectMove = new MovingAdorner(DrawPannel,this, Size);
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(DrawPannel);
            adornerLayer.Add(_PreviewObjectMove);
            _PreviewObjectMove.SetPos(Size.Location);
            _PreviewObjectMove.FirstLocation = Size;
            _PreviewObjectMove.FirstClickPos = Mouse.GetPosition(DrawPannel);
        }

        public Point InsertStartPoint { get; set; }
        public Point CurrentPosition { get; set; }

        public Rect Preview_ArcRect { get; set; }
        public Rect Preview_ChordRect { get; set; }
        public Rect Preview_FanRect { get; set; }


        /// <summary>
        /// 개체로 삽입을 시작합니다.
        /// </summary>
        /// <param name="m_InsertType"></param>
        public void Insert(InsertTypes m_InsertType, UIElement item)
        {
            // Entering shape insert mode makes TopPannel hit-testable so it receives the pointer
            // input over the drawing. It also clears the selection, shows a cross cursor and takes
            // focus so key events reach this control.
            _MouseDragMode = MouseDragModes.Normal;
            InsertType = m_InsertType;
            InsertItem = item;
            isInserting = true;
            TopPannel.IsHitTestVisible = true;
            InsertLargeType = InsertLargeTypes.Shape;
            SelectAllNone(true);
            this.Cursor = Cursors.Cross;
            this.Focus();
        }
        /// <summary>
        /// 개체로 삽입을 시작합니다.
        /// </summary>
        /// <param name="m_InsertType"></param>
        public void InsertAnimationMove(InsertTypes m_InsertType, UIElement item, Point m_StartPoint, bool m_isPointMove = false)
        {
            // Same as Insert, but first records whether the animation moves by points and where
            // the animation movement starts.
            isPointMove = m_isPointMove;
            // 애니메이션 시작위치
            AnimationMoveStartPT = m_StartPoint;
            _MouseDragMode = MouseDragModes.Normal;
            InsertType = m_InsertType;
            InsertItem = item;
            isInserting = true;
            TopPannel.IsHitTestVisible = true;
            InsertLargeType = InsertLargeTypes.Shape;
            SelectAllNone(true);
            this.Cursor = Cursors.Cross;
            this.Focus();
        }
        /// <summary>
        /// 도면요소로 삽입을 시작합니다.
        /// </summary>
        /// <param name="item"></param>
        public void InsertObject(UIElement item)
        {
            // Object insert mode sets InsertLargeType to Object and leaves InsertType at its
            // previous value.
            _MouseDragMode = MouseDragModes.Normal;
            InsertLargeType = InsertLargeTypes.Object;
            InsertItem = item;
            isInserting = true;
            TopPannel.IsHitTestVisible = true;
            SelectAllNone(true);
            this.Cursor = Cursors.Cross;
            this.Focus();
        }

        /// <summary>
        /// 개체 삽입을 취소합니다.
        /// </summary>
        public void InsertCancel(bool isEvent = true)
        {
            // During animation running, only the animation multi-line preview is reset. Otherwise
            // the multi-line, polygon and straight-line previews are all collapsed to the origin.
            if (SimulationMode == SimulationModes.AnimationRunning)
            {
                if (Preview_AnimationMultiLineSegMent.Points.Count != 0) Preview_AnimationMultiLineSegMent.Points.Clear();
                Preview_AnimationMultiLineFigure.StartPoint = new Point(0, 0);
            }
            else
            {
                if (Preview_MultiLineSegMent.Points.Count != 0) Preview_MultiLineSegMent.Points.Clear();
                Preview_MultiLineFigure.StartPoint = new Point(0, 0);

                if (Preview_PolygonSegMent.Points.Count != 0) Preview_PolygonSegMent.Points.Clear();
                Preview_PolygonFigure.StartPoint = new Point(0, 0);

                PreviewLineGeo.StartPoint = new Point(0, 0);
                PreviewLineGeo.EndPoint = new Point(0, 0);
            }
            this.Cursor = Cursors.Arrow;
            isInserting = false;
            // Reverses Insert, so TopPannel stops capturing input once insertion ends.
            TopPannel.IsHitTestVisible = false;
            if (isEvent)
            {
               // The completion-or-cancel event is raised with 0 only when isEvent is true.
               if(EventitemaddComplateOrCancel !=null) EventitemaddComplateOrCancel?.Invoke(0);
            }
        }
        /// <summary>
        /// 객체를 화면에 추가합니다. 이벤트 발생하여 객체 수정가능
        /// </summary>
        /// <param name="items">추가 할 객체</param>
        /// <param name="isSelected">추가된 객체 선택모드 체크</param>
        /// <param name="isEvent">객체 추가이벤트 체크</param>
        public void InsertItemAdd(List<ShapeEx> items, bool isSelected = false, bool isEvent = true)
        {
            // Null entries are skipped here but stay in the list passed to EventDrawItemAdd.
            foreach (ShapeEx item in items)
            {
                if (item == null) continue;

                // Each shape forwards its move notifications to EventMoveChange. The field is read
                // at call time, so handlers attached later are also reached.
                item.EventMoveChanged = (e) =>
                {
                    if (EventMoveChange != null) EventMoveChange(e);
                };
                // Canvas position and element size come from ShapeExRenderSize, so it must be set
                // before the shape is added.
                Canvas.SetLeft(item, item.ShapeExRenderSize.Left);
                Canvas.SetTop(item, item.ShapeExRenderSize.Top);
                item.Width = item.ShapeExRenderSize.Width;
                item.Height = item.ShapeExRenderSize.Height;
                // The existing selection is not cleared first, so newly added shapes join whatever
                // is already selected.
                if (isSelected)
                {
                    item.IsSelected = isSelected;
                    isSelectMode = isSelected;
                    SelectedItem.Add(item);
                }
                DrawPannel.Children.Add(item);
             
            }
            // The selection rectangle is refreshed whenever anything is selected, including shapes
            // selected before this call.
            if (SelectedItem.Count != 0) CoreSelectedRectSizeRefresh(SelectedItem);
            // The add event is queued through BeginInvokeEx with the whole list, instead of being
            // raised inline.
            if (isEvent) this.BeginInvokeEx(() => { EventDrawItemAdd?.Invoke(items); });
        }

        /// <summary>
        /// 실시간 그리기 값 초기화 생성
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        private GeometryGroup PreviewDrawItemSizeView(Point Start, Point End)
        {
            // OffShort is the gap between the shape and its dimension lines, and OffLong is used
            // as the text size.
            double OffShort = 25;
            double OffLong = 20;
            // The signed differences encode the drag direction, while rect is the normalised box.
            // For example, Start (100,50) and End (40,80) give width 60 and height -30, so rect is
            // X40, Y50, W60, H30.
            double width = Start.X - End.X;
            double height = Start.Y - End.Y;
            Rect rect = new Rect();
            rect.Width = Math.Abs(width);
            rect.Height = Math.Abs(height);
            rect.X = Math.Min(Start.X, End.X);
            rect.Y = Math.Min(Start.Y, End.Y);

            PathFigure TopLinemark = null;
            PathFigure MiddleLinemark = null;
            PathFigure BottomLinemark = null;
            PathFigure LeftLinemark = null;
            PathFigure Top_LeftLinemark = null;
            PathFigure Bottom_LeftLinemark = null;

            // When the signs differ, the vertical dimension is drawn on the right. When they
            // match, it is drawn on the left. Dragging from (0,50) to (100,0) gives -100 and 50,
            // so the dimension goes on the right.
            if (((width < 0 && height >= 0) || ((width >= 0 && height < 0))))
            {
                // Two 25-unit extension ticks leave the right-hand corners, and the dimension line
                // runs between them 12.5 units out from the edge.
                TopLinemark = new PathFigure(rect.TopRight, new List<PathSegment>() { new LineSegment(new Point(rect.TopRight.X + OffShort, rect.TopRight.Y), true) } , false);
                MiddleLinemark = new PathFigure(new Point(rect.TopRight.X + OffShort / 2, rect.TopRight.Y), new List<PathSegment>() { new LineSegment(new Point(rect.BottomRight.X + OffShort / 2, rect.BottomRight.Y), true) }, false);
                BottomLinemark = new PathFigure(rect.BottomRight, new List<PathSegment>() { new LineSegment(new Point(rect.BottomRight.X + OffShort, rect.BottomRight.Y), true) }, false);
            }

            else if ((width >= 0 && height >= 0) || (width < 0 && height < 0))
            {
                // This is the same figure set mirrored to the left edge.
                TopLinemark = new PathFigure(rect.TopLeft, new List<PathSegment>() { new LineSegment(new Point(rect.TopLeft.X - OffShort, rect.TopLeft.Y), true) }, false);
                MiddleLinemark = new PathFigure(new Point(rect.TopLeft.X - OffShort / 2, rect.TopLeft.Y), new List<PathSegment>() { new LineSegment(new Point(rect.BottomLeft.X - OffShort / 2, rect.BottomLeft.Y), true) }, false);
                BottomLinemark = new PathFigure(rect.BottomLeft, new List<PathSegment>() { new LineSegment(new Point(rect.BottomLeft.X - OffShort, rect.BottomLeft.Y), true) }, false);
            }

            // The label shows the absolute width rounded to a whole number in the current culture.
            // Only its outline survives BuildGeometry, so the brush does not carry into the
            // result.
            FormattedText widthText = new FormattedText(Math.Abs(width).ToString("0"), System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Tahoma"), OffLong, Brushes.Red);
            widthText.TextAlignment = TextAlignment.Center;
            widthText.SetFontWeight(FontWeights.Normal);

            FormattedText heightText = new FormattedText(Math.Abs(height).ToString("0"), System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Tahoma"), OffLong, Brushes.Red);
            heightText.SetFontWeight(FontWeights.Normal);
            PathGeometry path = new PathGeometry();

            // 하단
            Bottom_LeftLinemark = new PathFigure(rect.BottomLeft, new List<PathSegment>() { new LineSegment(new Point(rect.BottomLeft.X, rect.BottomLeft.Y + OffShort), true) }, false);
            LeftLinemark = new PathFigure(new Point(rect.BottomLeft.X, rect.BottomLeft.Y + OffShort / 2), new List<PathSegment>() { new LineSegment(new Point(rect.BottomRight.X, rect.BottomLeft.Y + OffShort / 2), true) }, false);
            Top_LeftLinemark = new PathFigure(new Point(rect.BottomRight.X, rect.BottomRight.Y) , new List<PathSegment>() { new LineSegment(new Point(rect.BottomRight.X, rect.BottomRight.Y + OffShort), true) }, false);
            path.Figures.Add(Bottom_LeftLinemark);
            path.Figures.Add(Top_LeftLinemark);
            path.Figures.Add(LeftLinemark);

            path.Figures.Add(TopLinemark);
            path.Figures.Add(MiddleLinemark);
            path.Figures.Add(BottomLinemark);


            GeometryGroup group = new GeometryGroup();
            // The width label is centred under the box, 25 units below its bottom edge, which is
            // past the horizontal dimension line.
            group.Children.Add(widthText.BuildGeometry(new Point(rect.BottomLeft.X + rect.Width / 2, rect.Bottom + OffShort)));

            // The height label goes on the same side as the vertical dimension and is centred
            // vertically by subtracting half the text height. On the right it is left-aligned from
            // Right+25; on the left it is right-aligned ending at Left-25.
            if ((width < 0 && height >= 0) || (width >= 0 && height < 0))
            {
                heightText.TextAlignment = TextAlignment.Left;
                group.Children.Add(heightText.BuildGeometry(new Point(rect.Right + OffShort, rect.Bottom - (rect.Height / 2) - heightText.Height / 2)));
            }

            else
            {
                heightText.TextAlignment = TextAlignment.Right;
                group.Children.Add(heightText.BuildGeometry(new Point(rect.Left - OffShort, rect.Bottom - (rect.Height / 2 + heightText.Height / 2))));
            }
            // The line figures are added after both labels, and the group is returned for display.
            group.Children.Add(path);
            return group;
        }
    }
}
