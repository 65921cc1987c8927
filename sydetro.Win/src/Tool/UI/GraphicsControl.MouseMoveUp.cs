/*
 * Turns mouse moves and releases on the drawing surface into panning, item move/resize, and
 * rubber-band frames for part zoom or multi-select, and handles double-click editing and painting
 * of the preview overlay. Each move first converts the pixel position into data coordinates and
 * reports it through Fire_Hs_Point. Flags such as _IsMouseDrag, isSelectItemMove, IsSizeChange and
 * _partzoom, and reference points such as DragStartX, SelectedItemPoint and StartMouseArea, are
 * read here but not set here. MouseUp finishes what the moves started: it raises change events,
 * resets the move/resize flags and applies the zoom or rectangle selection. Shared fields such as
 * TrnsAxis, SelctItemPositon, isItemsMove, _sizeable and theRectangle carry state from one handler
 * call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using sydetro;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using System.Windows.Threading;
using DP = System.Windows.Threading.Dispatcher;

using System.Drawing.Drawing2D;


namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl
    {
        /// <summary>
        /// The order inside this handler matters: coordinate conversion and the point event run
        /// first, so listeners get every position even when the util hook or a later early return
        /// skips the editing, frame and zoom-check steps below.
        /// </summary>
        private void GraphicsControl_MouseMove(object sender, MouseEventArgs e)
        {
             // Focus is taken on every move, not only on click, so the control is the one
             // receiving keyboard input while the pointer is over it.
             this.Focus();

            // Both fields hold the raw client-area pixel position, before any scroll or margin
            // correction.
            MousePoint = e.Location;
            LastMousePosition = e.Location;

            // tAxis ends up as the pointer position in data coordinates; it is a local, while
            // TrnsAxis below is the shared copy that grid snapping may change.
            PointF tAxis = new PointF();       //터치한좌표

            // DataSize is the number of data units per screen pixel on each axis, from the data
            // range (_StartPoint to _Endpoint) over the pixel range (MStartPoint to MEndPoint);
            // e.g. data 0..1000 drawn across pixels 0..500 gives 2 units per pixel.
            PointF DataSize = new PointF();
            DataSize.X = (_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X);
            DataSize.Y = (_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y);

            // AutoScrollPosition reads back as a negative offset in WinForms, so subtracting it
            // adds the scrolled distance; the margin plus ruler width is then removed and the
            // pixel count is scaled and shifted into data space. Example: X=120, scroll -30,
            // margin+ruler 50, 2 units per pixel, start 0 gives (120+30-50)*2+0 = 200.
            TrnsAxis.X = tAxis.X = ((e.Location.X - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) * DataSize.X + _StartPoint.X) ;
            TrnsAxis.Y = tAxis.Y = ((e.Location.Y - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) * DataSize.Y + _StartPoint.Y) ;

            // tmpPoint comes from HSTransPoinReal and is passed on unchanged as the last value of
            // the point event.
            PointF tmpPoint = HSTransPoinReal(e.Location);
            // The event carries five views of the same position: the scroll-corrected pixel, the
            // data coordinate, the raw client pixel, the full drawing size (_AllWidth, _AllHeight)
            // and tmpPoint.
            sydetro.Type.HSMousePoint mousePoint = new sydetro.Type.HSMousePoint(
                new PointF(e.Location.X - AutoScrollPosition.X, e.Location.Y - AutoScrollPosition.Y),
                tAxis,
                e.Location,
                new PointF(_AllWidth,_AllHeight),
                tmpPoint
                );
            Fire_Hs_Point(mousePoint);

            // When the util mode is on and Util_MouseMove reports that it handled the move,
            // everything below is skipped, including the zoom frame and CheckZoomedImage.
            if (_IsGraphicsControlUtil)
            {
                if (Util_MouseMove(e)) return;
            }


            // _ISMouseMove gates only panning and item editing; the part-zoom and multi-select
            // frame code after this block runs whatever its value.
            if (_ISMouseMove)
            {
                // Panning by drag: the content follows the pointer by moving the scroll position
                // against the pointer's travel since the drag started.
                if (_IsMouseDrag)//___________________________Drag
                {
                    // Only the button stored in _DragButton pans, so a drag with another button
                    // falls through to the item editing below.
                    if (e.Button == _DragButton)
                    {
                        if (!CursorLock)
                        {
                            this.Cursor = Cursors.NoMove2D;
                        }
                        // Gaps are measured from DragStartX/DragStartY, not from the previous
                        // move, so the scroll position is recomputed from the drag start each time
                        // and small moves do not add up rounding errors.
                        int xGap = e.X - DragStartX;
                        int yGap = e.Y - DragStartY;
                        // Example: drag started at x=200 with scroll 100; pointer now at 250 gives
                        // gap 50 and new scroll 50, so the view moves right with the pointer.
                        int NewX = DragStartCurX - xGap;
                        int NewY = DragStartCurY - yGap;
                        // The AutoScrollPosition setter takes positive offsets, so a drag past the
                        // top-left edge is held at 0 rather than passing a negative value.
                        if (NewX < 0)
                            NewX = 0;
                        if (NewY < 0)
                            NewY = 0;


                        AutoScrollPosition = new Point(NewX, NewY);
                    }
                }
                // Any exception thrown while moving or resizing items is caught and discarded
                // below, so the frame drawing and CheckZoomedImage after this block still run.
                try
                {
                    if (_ItemSelectType == ItemSelectType.Single)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            // Item editing needs single-select mode, the left button, a current
                            // selection and a move or resize flag; otherwise nothing in this block
                            // runs.
                            if (isSelectitem && (IsSizeChange || isSelectItemMove)) ///// 선택한 아이템만 반응하는 로직이다.
                            {
                                #region (SelectedItem.Count < 2)

                                // 첫번쨰 선택은 무시하자.
                                if (FirstSelected)
                                {
                                    // The first move after a selection is swallowed: the flag is
                                    // cleared and the whole handler returns, so that event neither
                                    // moves the item nor draws any frame or runs CheckZoomedImage.
                                    FirstSelected = false;
                                    return;
                                }
                                // tmpB marks that there is nothing to edit: no items at all or
                                // none selected.
                                bool tmpB = false;
                                if (HSItem.Count == 0) { tmpB = true; }
                                if (SelectedItem.Count == 0) { tmpB = true; }

                                if (!tmpB)
                                {
                                    // isItemsMove tells MouseUp that a drag actually happened, so
                                    // a multi-selection is kept instead of being collapsed to one
                                    // item on release.
                                    isItemsMove = true;

                                    // With two or more selected items, resizing works from saved
                                    // points plus the cursor's distance from SelectedItemPoint,
                                    // while moving goes through HSItemMove for each item.
                                    if (SelectedItem.Count >= 2)
                                    {
                                        // tmpDiffPoint holds only sizes (absolute values); the
                                        // direction comes from PointCompare in tmpCmpType, and
                                        // each case below chooses whether to add or subtract on
                                        // each axis.
                                        PointF tmpDiffPoint = new PointF(
                                            Math.Abs(SelectedItemPoint.X - tAxis.X),
                                            Math.Abs(SelectedItemPoint.Y - tAxis.Y));
                                        CompareType tmpCmpType = PointCompare(SelectedItemPoint, tAxis);

                                        // Items with none of the size, move or visible flags set
                                        // are skipped; any one of the three is enough for the item
                                        // to be edited.
                                        for (int i = 0; i < SelectedItem.Count; i++)
                                        {
                                            if (!SelectedItem[i].isSize && !SelectedItem[i].isMove && !SelectedItem[i].isVisble)
                                                continue;

                                            // This check repeats the outer left-button test, so
                                            // for this path it always passes.
                                            if (e.Button == MouseButtons.Left)
                                            {
                                                // isRealMoveOrResize tells MouseUp to raise a Modify
                                                // change event for each selected item.
                                                isRealMoveOrResize = true;

                                                // Grid snapping moves TrnsAxis to the lower-left
                                                // corner of the grid cell it falls in; tAxis itself
                                                // is left unsnapped.
                                                if (_HsisGrid)
                                                {
                                                    // The cell counts are whole numbers: the data range
                                                    // is cast to int and divided by the int cell size,
                                                    // so a partial cell at the end is not counted.
                                                    int gridXCnt = Math.Abs((int)_StartPoint.X - (int)_Endpoint.X) / (int)_GridWidthHeight.X;
                                                    int gridYCnt = Math.Abs((int)_StartPoint.Y - (int)_Endpoint.Y) / (int)_GridWidthHeight.Y;
                                                    int gridStartX = 0;
                                                    int gridStartY = 0;
                                                    // The first j whose cell edge lies beyond the point
                                                    // gives cell j-1. Example: start 0, cell width 10,
                                                    // TrnsAxis.X 37 stops at j=4, so cell 3 and a
                                                    // snapped X of 30. A point before the start stops at
                                                    // j=1 (cell 0); a point past the last whole cell
                                                    // leaves the index at 0.
                                                    for (int j = 1; j < gridXCnt + 1; j++)
                                                    {
                                                        if (TrnsAxis.X < _StartPoint.X + _GridWidthHeight.X * j)
                                                        {
                                                            gridStartX = j - 1;
                                                            break;
                                                        }
                                                    }

                                                    for (int j = 1; j < gridYCnt + 1; j++)
                                                    {
                                                        if (TrnsAxis.Y < _StartPoint.Y + j * _GridWidthHeight.Y)
                                                        {
                                                            gridStartY = j - 1;
                                                            break;
                                                        }
                                                    }

                                                    // The snapped value is written back into the shared
                                                    // TrnsAxis field, which HSItemMove receives; on
                                                    // later loop passes the value is already on a cell
                                                    // corner and snaps to itself.
                                                    TrnsAxis.X = _StartPoint.X + (_GridWidthHeight.X * gridStartX);
                                                    TrnsAxis.Y = _StartPoint.Y + (_GridWidthHeight.Y * gridStartY);
                                                }

                                                // For polygons in multi-select only moving takes
                                                // effect; the resize branch does nothing.
                                                if (SelectedItem[i].type == DrawType.Polygon)
                                                {
                                                    if (IsSizeChange)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (isSelectItemMove)
                                                        {
                                                            if (!CursorLock) this.Cursor = Cursors.SizeAll;
                                                            if (_HsisGrid)
                                                            {
                                                                // The last argument passes whether grid snapping is
                                                                // on; TrnsAxis has already been snapped above in
                                                                // that case.
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }

                                                    }
                                                }
                                                else if (SelectedItem[i].type == DrawType.Rectangle ||
                                                    SelectedItem[i].type == DrawType.Circle ||
                                                    SelectedItem[i].type == DrawType.Triangle ||
                                                    SelectedItem[i].type == DrawType.Text)
                                                {
                                                    // Multi-item resize: each item is rebuilt from its
                                                    // saved points rather than from its current
                                                    // Start/End, so repeated moves do not pile up
                                                    // offsets.
                                                    if (IsSizeChange)
                                                    {
                                                        PointF[] itemPoints = new PointF[2];
                                                        // SelectPPtt is indexed in step with SelectedItem,
                                                        // so both lists must hold the same number of entries
                                                        // in the same order; element 0 holds the saved Start
                                                        // and element 1 the saved End.
                                                        itemPoints = SelectPPtt[i].Points;

                                                        // SelctItemPositon names the dragged corner: 0 moves
                                                        // Start X/Y, 1 moves End.X with Start.Y, 2 moves End
                                                        // X/Y, 3 moves Start.X with End.Y. The same mapping
                                                        // is used in the single-item branch.
                                                        if (SelctItemPositon == 0)
                                                        {
                                                            // Example: a distance of (10,20) with LeftTop gives
                                                            // Start = saved Start minus (10,20); RightBottom
                                                            // would add both; the "Same" cases change one axis
                                                            // only.
                                                            switch (tmpCmpType)
                                                            {
                                                                case CompareType.LeftTop:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.LeftBottom:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightTop:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightBottom:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYup:
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYdown:
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.YSameXup:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X + tmpDiffPoint.X;
                                                                    break;
                                                                case CompareType.YSameXDown:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X - tmpDiffPoint.X;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }

                                                        }
                                                        else if (SelctItemPositon == 1)
                                                        {
                                                            // Corner 1 is the End-X/Start-Y corner, so
                                                            // horizontal changes go to End.X from saved point 1
                                                            // and vertical changes go to Start.Y from saved
                                                            // point 0.
                                                            switch (tmpCmpType)
                                                            {
                                                                case CompareType.LeftTop:
                                                                    SelectedItem[i].End.X = itemPoints[1].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.LeftBottom:
                                                                    SelectedItem[i].End.X = itemPoints[1].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightTop:
                                                                    SelectedItem[i].End.X = itemPoints[1].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightBottom:
                                                                    SelectedItem[i].End.X = itemPoints[1].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYup:
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYdown:
                                                                    SelectedItem[i].Start.Y = itemPoints[0].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.YSameXup:
                                                                    SelectedItem[i].End.X = itemPoints[1].X + tmpDiffPoint.X;
                                                                    break;
                                                                case CompareType.YSameXDown:
                                                                    SelectedItem[i].End.X = itemPoints[1].X - tmpDiffPoint.X;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                        else if (SelctItemPositon == 2)
                                                        {
                                                            // Corner 2 is the End corner, so both axes are taken
                                                            // from saved point 1.
                                                            switch (tmpCmpType)
                                                            {
                                                                case CompareType.LeftTop:
                                                                    SelectedItem[i].End.X = itemPoints[1].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.LeftBottom:
                                                                    SelectedItem[i].End.X = itemPoints[1].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightTop:
                                                                    SelectedItem[i].End.X = itemPoints[1].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightBottom:
                                                                    SelectedItem[i].End.X = itemPoints[1].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYup:
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYdown:
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.YSameXup:
                                                                    SelectedItem[i].End.X = itemPoints[1].X + tmpDiffPoint.X;
                                                                    break;
                                                                case CompareType.YSameXDown:
                                                                    SelectedItem[i].End.X = itemPoints[1].X - tmpDiffPoint.X;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }

                                                        }
                                                        else if (SelctItemPositon == 3)
                                                        {
                                                            // Corner 3 is the Start-X/End-Y corner, the mirror
                                                            // of corner 1.
                                                            switch (tmpCmpType)
                                                            {
                                                                case CompareType.LeftTop:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.LeftBottom:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X - tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightTop:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.RightBottom:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X + tmpDiffPoint.X;
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYup:
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y - tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.XSameYdown:
                                                                    SelectedItem[i].End.Y = itemPoints[1].Y + tmpDiffPoint.Y;
                                                                    break;
                                                                case CompareType.YSameXup:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X + tmpDiffPoint.X;
                                                                    break;
                                                                case CompareType.YSameXDown:
                                                                    SelectedItem[i].Start.X = itemPoints[0].X - tmpDiffPoint.X;
                                                                    break;
                                                                default:
                                                                    break;
                                                            }

                                                        }
                                                        // The whole client area is repainted once per item
                                                        // after each resize step.
                                                        Invalidate(ClientRectangle);
                                                    }
                                                    else
                                                    {
                                                        // Moving rectangles, circles, triangles and text
                                                        // goes through HSItemMove, which gets the item's key
                                                        // and the possibly snapped TrnsAxis.
                                                        if (isSelectItemMove)
                                                        {
                                                            if (!CursorLock) this.Cursor = Cursors.SizeAll;
                                                            // An item with an empty Key ends the whole handler
                                                            // for this event, so later items in the list and the
                                                            // frame and zoom code below are not reached.
                                                            if (SelectedItem[i].Key == "") return;
                                                            if (_HsisGrid)
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }

                                                    }
                                                }
                                                else if (SelectedItem[i].type == DrawType.Text)
                                                {
                                                    if (IsSizeChange)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (isSelectItemMove)
                                                        {
                                                            if (!CursorLock) this.Cursor = Cursors.SizeAll;
                                                            if (SelectedItem[i].Key == "") return;
                                                            if (_HsisGrid)
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (SelectedItem[i].type == DrawType.Line || SelectedItem[i].type == DrawType.MultiPolygon)
                                                {
                                                    // Lines and multi-polygons in multi-select can only
                                                    // be moved; unlike the other moves this one leaves
                                                    // the cursor unchanged.
                                                    if (IsSizeChange)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (isSelectItemMove)
                                                        {
                                                            if (_HsisGrid)
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else // 하나가 선택되어 있을 때
                                    {

                                        // Single-item case: the dragged handle goes straight to
                                        // the cursor position instead of using saved points and a
                                        // distance.
                                        for (int i = 0; i < SelectedItem.Count; i++)
                                        {
                                            if (!SelectedItem[i].isSize && !SelectedItem[i].isMove && !SelectedItem[i].isVisble)
                                                continue;

                                            if (e.Button == MouseButtons.Left)
                                            {
                                                // Snapping runs before isRealMoveOrResize is set
                                                // here, but the result is the same as in the
                                                // multi-item branch: TrnsAxis is on a cell corner
                                                // when the grid is on.
                                                if (_HsisGrid)
                                                {
                                                    int gridXCnt = Math.Abs((int)_StartPoint.X - (int)_Endpoint.X) / (int)_GridWidthHeight.X;
                                                    int gridYCnt = Math.Abs((int)_StartPoint.Y - (int)_Endpoint.Y) / (int)_GridWidthHeight.Y;
                                                    int gridStartX = 0;
                                                    int gridStartY = 0;
                                                    for (int j = 1; j < gridXCnt + 1; j++)
                                                    {
                                                        if (TrnsAxis.X < _StartPoint.X + _GridWidthHeight.X * j)
                                                        {
                                                            gridStartX = j - 1;
                                                            break;
                                                        }
                                                    }

                                                    for (int j = 1; j < gridYCnt + 1; j++)
                                                    {
                                                        if (TrnsAxis.Y < _StartPoint.Y + j * _GridWidthHeight.Y)
                                                        {
                                                            gridStartY = j - 1;
                                                            break;
                                                        }
                                                    }

                                                    TrnsAxis.X = _StartPoint.X + (_GridWidthHeight.X * gridStartX);
                                                    TrnsAxis.Y = _StartPoint.Y + (_GridWidthHeight.Y * gridStartY);
                                                }
                                                isRealMoveOrResize = true;
                                                if (SelectedItem[i].type == DrawType.Polygon)
                                                {
                                                    // Polygon resize sets one vertex, chosen by
                                                    // SelctItemPositon, to the unsnapped tAxis, so grid
                                                    // snapping does not apply to vertex edits.
                                                    if (IsSizeChange)
                                                    {
                                                        SelectedItem[i].Lines[SelctItemPositon] = tAxis;
                                                        Invalidate(ClientRectangle);
                                                    }
                                                    else
                                                    {
                                                        if (isSelectItemMove)
                                                        {
                                                            if (!CursorLock) this.Cursor = Cursors.SizeAll;
                                                            if (_HsisGrid)
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }

                                                    }
                                                }
                                                else if (SelectedItem[i].type == DrawType.Rectangle || SelectedItem[i].type == DrawType.Circle ||
                                                    SelectedItem[i].type == DrawType.Triangle)
                                                {
                                                    if (IsSizeChange)
                                                    {
                                                        // Rectangle-type resize uses TrnsAxis, so with the
                                                        // grid on the dragged corner lands on a cell corner.
                                                        // Example: dragging corner 1 to (30,50) sets
                                                        // Start.Y=50 and End.X=30 and leaves Start.X and
                                                        // End.Y as they were.
                                                        if (SelctItemPositon == 0)
                                                        {
                                                            SelectedItem[i].Start = TrnsAxis;
                                                        }
                                                        else if (SelctItemPositon == 1)
                                                        {
                                                            SelectedItem[i].Start.Y = TrnsAxis.Y;
                                                            SelectedItem[i].End.X = TrnsAxis.X;
                                                        }
                                                        else if (SelctItemPositon == 2)
                                                        {
                                                            SelectedItem[i].End = TrnsAxis;
                                                        }
                                                        else if (SelctItemPositon == 3)
                                                        {
                                                            SelectedItem[i].End.Y = TrnsAxis.Y;
                                                            SelectedItem[i].Start.X = TrnsAxis.X;
                                                        }
                                                        Invalidate(ClientRectangle);
                                                    }
                                                    else
                                                    {
                                                        if (isSelectItemMove)
                                                        {
                                                            if (!CursorLock) this.Cursor = Cursors.SizeAll;
                                                            if (SelectedItem[i].Key == "") return;
                                                            if (_HsisGrid)
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (SelectedItem[i].type == DrawType.Text)
                                                {
                                                    if (IsSizeChange)
                                                    {
                                                        // Text resizes horizontally only: corners 0 and 3
                                                        // move Start.X, corners 1 and 2 move End.X, and Y is
                                                        // never changed; it uses the unsnapped tAxis.
                                                        if (SelctItemPositon == 0)
                                                        {
                                                            SelectedItem[i].Start.X = tAxis.X;
                                                        }
                                                        else if (SelctItemPositon == 1)
                                                        {
                                                            SelectedItem[i].End.X = tAxis.X;
                                                        }
                                                        else if (SelctItemPositon == 2)
                                                        {
                                                            SelectedItem[i].End.X = tAxis.X;
                                                        }
                                                        else if (SelctItemPositon == 3)
                                                        {
                                                            SelectedItem[i].Start.X = tAxis.X;
                                                        }
                                                        Invalidate(ClientRectangle);
                                                    }
                                                    else
                                                    {
                                                        if (isSelectItemMove)
                                                        {
                                                            if (!CursorLock) this.Cursor = Cursors.SizeAll;
                                                            if (SelectedItem[i].Key == "") return;
                                                            if (_HsisGrid)
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (SelectedItem[i].type == DrawType.Line || SelectedItem[i].type == DrawType.MultiPolygon)
                                                {
                                                    if (IsSizeChange)
                                                    {
                                                        // The index check skips the write when no handle is
                                                        // chosen, since MouseUp resets SelctItemPositon to
                                                        // -1.
                                                        if (SelctItemPositon >= 0)
                                                        {
                                                            SelectedItem[i].Lines[SelctItemPositon] = tAxis;
                                                        }
                                                        Invalidate(ClientRectangle);
                                                    }
                                                    else
                                                    {
                                                        if (isSelectItemMove)
                                                        {
                                                            if (_HsisGrid)
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, true);
                                                            }
                                                            else
                                                            {
                                                                HSItemMove(SelectedItem[i].Key,
                                                                    TrnsAxis,
                                                                    true, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            //================================ SubPartZoom
            if (_ISPartZoom)
            {
                // Part zoom draws a square dashed frame while the left button is held after the
                // zoom tool is armed.
                if (e.Button == MouseButtons.Left && _partzoom)
                {
                    // _sizeable marks that the frame was dragged at least once; MouseUp applies
                    // the zoom only when it is set and cancels otherwise.
                    EndMouseeArea = tAxis;
                    _sizeable = true;
                    // DrawReversibleFrame draws by inverting screen pixels, so drawing the
                    // previous rectangle again erases it before the new one is drawn; skipping
                    // this step would leave trails.
                    ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
                    // The frame is drawn in screen coordinates, so the pointer is converted with
                    // PointToScreen and ZOOMSelectPointer is treated as a screen point.
                    Point pa =
                        ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                    int X = pa.X - (int)ZOOMSelectPointer.X;
                    // Height is set equal to width, so the zoom frame is always square and follows
                    // only the horizontal drag; e.g. anchor X 400 and pointer X 460 give a 60 by
                    // 60 frame.
                    int Y = X;
                    theRectangle = new Rectangle(
                        (int)ZOOMSelectPointer.X,
                        (int)ZOOMSelectPointer.Y, X, Y);
                    ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
                }
            }
            else
            {
                // Without part zoom, a left drag may become a rectangle selection once it passes a
                // small threshold.
                if (e.Button == MouseButtons.Left)
                {
                    if (FirstMultiSelect)
                    {
                        // The threshold is 5 data units along X only, measured from
                        // StartMouseArea; once passed, FirstMultiSelect is cleared and rubber-band
                        // mode stays on until the button is released.
                        if (Math.Abs(StartMouseArea.X - tAxis.X) > 5)
                        {
                            FirstMultiSelect = false;
                            _SubIsMultiSelect = true;
                        }
                        else
                        {
                            _SubIsMultiSelect = false;
                        }
                    }
                    // The frame is drawn only when rectangle selection is enabled
                    // (_RealMultiSelect) and the threshold was passed.
                    if (_RealMultiSelect)
                    {
                        if (_SubIsMultiSelect)
                        {
                            EndMouseeArea = tAxis;
                            _sizeable = true;
                            // As with the zoom frame, the old rectangle is inverted again to erase
                            // it before the new thick frame is drawn in screen coordinates.
                            ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Thick);
                            Point pa =
                                ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                            // Width and height follow both axes here and may be negative when
                            // dragging up or left.
                            int X = pa.X - (int)SelectPointer.X;
                            int Y = pa.Y - (int)SelectPointer.Y;
                            theRectangle = new Rectangle(
                                (int)SelectPointer.X,
                                (int)SelectPointer.Y, X, Y);
                            ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Thick);
                        }
                    }
                }
            }
            // CheckZoomedImage gets the raw client position on every move that reaches the end of
            // the handler.
            CheckZoomedImage(e.Location);
        }
        /// <summary>
        /// Finishes the gesture started by the moves: commits item edits, resets editing state, and
        /// applies the zoom or rectangle selection.
        /// </summary>
        private void GraphicsControl_MouseUp(object sender, MouseEventArgs e)
        {
            // A util hook that handles the release stops processing here, leaving every flag below
            // as it was.
            if (_IsGraphicsControlUtil)
            {
                if (Util_MouseUp(e)) return;
            }

            if (_ISMouseUP)
            {
                // The cursor is reset before any branch, unless CursorLock holds it.
                if (!CursorLock) this.Cursor = Cursors.Default;
                if (_ItemSelectType == ItemSelectType.None)
                {
                }
                else if (_ItemSelectType == ItemSelectType.Single)
                {
                    // A plain click (no drag) inside a multi-selection collapses it to
                    // SelectOneItem; holding Control or having dragged the items keeps the whole
                    // selection.
                    if (SelectedItem.Count >= 2)
                    {
                        // Equals compares the full modifier state, so only Control on its own
                        // counts; Control with Shift, for example, still collapses the selection.
                        if (!ModifierKeys.Equals(Keys.Control))
                        {
                            if (!isItemsMove)
                            {
                                SelectedItem.Clear();
                                SelectedItem.Add(SelectOneItem);
                                // Listeners are told about the new selection before the control
                                // repaints.
                                CheckFireChange(SelectedItem);
                                Invalidate();
                                isItemsMove = false;
                            }
                        }
                        // isItemsMove is cleared on every release with two or more selected, so
                        // the next click starts fresh.
                        isItemsMove = false;
                    }
                    // This runs after any collapse, so after a plain click only SelectOneItem is
                    // processed.
                    if (SelectedItem != null && isSelectitem && (IsSizeChange || isSelectItemMove))
                    {
                        for (int i = 0; i < SelectedItem.Count; i++)
                        {
                            // HsItemAreaLength runs for each selected item on every release of a
                            // move or resize, even when the pointer never moved.
                            HsItemAreaLength(SelectedItem[i]);
                            // A Modify change event is raised only when a move step actually ran,
                            // as recorded by isRealMoveOrResize during MouseMove.
                            if (isRealMoveOrResize)
                            {
                                HSItemInfoChanged evn = new HSItemInfoChanged(SelectedItem[i], ItemChangeFlag.Modify, DrawItemInfoChangeType.Outside);
                                Fire_HS_HSItemInfoChanged(evn);
                            }
                        }
                    }
                    // Resetting these flags ends the edit; SelctItemPositon -1 is the no-handle
                    // value that the index check in MouseMove looks for.
                    IsSizeChange = false;
                    isSelectItemMove = false;
                    isRealMoveOrResize = false;
                    SelctItemPositon = -1;

                    if (!CursorLock) this.Cursor = Cursors.Default;
                }

                // Part zoom takes priority over rectangle selection on release.
                if (_ISPartZoom && _partzoom)
                {
                    if (_sizeable)
                    {
                        PointF TmpEndMouseArea;
                        TmpEndMouseArea = new PointF();
                        PointF DataSize = new PointF();
                        // The release point is turned into data coordinates with the same formula
                        // as in MouseMove, so the zoom end matches what the frame showed.
                        DataSize.X = (_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X);
                        DataSize.Y = (_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y);
                        TmpEndMouseArea.X = (e.Location.X - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) * DataSize.X + _StartPoint.X;
                        TmpEndMouseArea.Y = (e.Location.Y - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) * DataSize.Y + _StartPoint.Y;
                        // The last frame is inverted once more to erase it, and theRectangle is
                        // emptied so no stale frame is erased later.
                        ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Dashed);
                        theRectangle = new Rectangle(0, 0, 0, 0);
                        // The zoom runs from ZOOMStartMouseArea to the release point in data
                        // coordinates; PartZoomEnd then reports whether it finished or was
                        // cancelled.
                        HSPartZoom(ZOOMStartMouseArea, TmpEndMouseArea);
                        PartZoomEnd(GraphicsWorkFlag.Complete);
                    }
                    else
                    {
                        // Releasing without any drag cancels the zoom instead of applying a
                        // zero-size one.
                        PartZoomEnd(GraphicsWorkFlag.Cancel);
                    }
                }
                else
                {
                    if (_RealMultiSelect)
                    {
                        // Only a drag that passed the 5-unit threshold selects by rectangle; a
                        // plain click leaves the selection made elsewhere as it is.
                        if (_SubIsMultiSelect)
                        {
                            PointF TmpEndMouseArea;
                            TmpEndMouseArea = new PointF();
                            PointF DataSize = new PointF();
                            DataSize.X = (_Endpoint.X - _StartPoint.X) / (MEndPoint.X - MStartPoint.X);
                            DataSize.Y = (_Endpoint.Y - _StartPoint.Y) / (MEndPoint.Y - MStartPoint.Y);
                            TmpEndMouseArea.X = (e.Location.X - AutoScrollPosition.X - (_Margin.X + RulerSize.X)) * DataSize.X + _StartPoint.X;
                            TmpEndMouseArea.Y = (e.Location.Y - AutoScrollPosition.Y - (_Margin.Y + RulerSize.Y)) * DataSize.Y + _StartPoint.Y;
                            // The thick frame is erased the same way as in MouseMove before the
                            // selection is applied.
                            ControlPaint.DrawReversibleFrame(theRectangle, this.BackColor, FrameStyle.Thick);
                            theRectangle = new Rectangle(0, 0, 0, 0);
                            PointF _StartAt;
                            PointF _EndAt;
                            // Min and max put the corners in order so any drag direction works.
                            // Example: start (50,80) and end (20,100) give StartAt (20,80) and
                            // EndAt (50,100).
                            _StartAt = new PointF(Math.Min(StartMouseArea.X, TmpEndMouseArea.X), Math.Min(StartMouseArea.Y, TmpEndMouseArea.Y));
                            _EndAt = new PointF(Math.Max(StartMouseArea.X, TmpEndMouseArea.X), Math.Max(StartMouseArea.Y, TmpEndMouseArea.Y));
                            int length = (int)(Math.Abs(_Endpoint.X - _StartPoint.X) / 100.0f * 5.0f);
                            int width = (int)(Math.Abs(_Endpoint.Y - _StartPoint.Y) / 100.0f * 5.0f);

                            // Items found by HSFindItem inside the rectangle are selected by key
                            // through HSItemMulitSelect; an empty result passes an empty key
                            // array.
                            List<DrawingItem> SelectItems = HSFindItem(_StartAt, _EndAt);
                            // isSelectitem is set only when something was found, which lets the
                            // next drag move the new selection.
                            if (SelectItems.Count > 0) isSelectitem = true;
                            string[] Keys = new string[SelectItems.Count];
                            for (int i = 0; i < SelectItems.Count; i++)
                            {
                                Keys[i] = SelectItems[i].Key;
                            }
                            HSItemMulitSelect(Keys);

                            // Both multi-select flags are cleared so the next drag has to pass the
                            // threshold again.
                            _IsMultiSelect = false;
                            _SubIsMultiSelect = false;
                        }
                        // FirstMultiSelect is cleared whether or not a rectangle was drawn, so a
                        // click that never passed the threshold does not carry over.
                        FirstMultiSelect = false;
                    }
                }
            }

        }
        /// <summary>
        /// A double click on a selected item raises a click event, may open an edit dialog, then
        /// raises the event again; with no selection it reports AnyItem instead.
        /// </summary>
        private void GraphicsControl_DoubleClick(object sender, EventArgs e)
        {
            if (_IsGraphicsControlUtil)
            {
                // A util hook that handles the double click skips the event and dialogs.
                if (Util_DoubleClick(e)) return;
            }

            if (SelectOneItem != null)
            {
                // The first event is raised before any dialog, and a handler that sets Cancel
                // stops the dialog and the second event.
                HsItemClicked evn = new HsItemClicked(SelectOneItem, DrawItemInfoChangeType.MouseDoubleClick, false);
                Fire_HS_ItemClick(evn);
                if (evn.Cancel) return;

                // Ruller and Cross items get no edit dialog but still reach the second event
                // below.
                if (!(SelectOneItem.type == DrawType.Ruller) &&
                    !(SelectOneItem.type == DrawType.Cross))
                {
                    if (SelectOneItem.type == DrawType.Text)
                    {
                        // Text items use the text option dialog; HSModifyString applies the change
                        // only when it closes with OK.
                        ExImageProcessing.FrmTextOption frmTextOpt = new ExImageProcessing.FrmTextOption(SelectOneItem);
                        if (frmTextOpt.ShowDialog() == DialogResult.OK)
                            HSModifyString(SelectOneItem);
                    }
                    else
                    {
                        // All other item types use FrmGraphicsControl, built with null and the
                        // item, and HSModifyDrawEllipse applies the change on OK.
                        Forms.FrmGraphicsControl frmellipseOpt = new Forms.FrmGraphicsControl(null, SelectOneItem);
                        if (frmellipseOpt.ShowDialog() == DialogResult.OK)
                            HSModifyDrawEllipse(SelectOneItem);
                    }
                }

                // The event is raised again after editing so listeners see the item as it is after
                // the dialog.
                if (SelectOneItem != null)
                {
                    HsItemClicked evn1 = new HsItemClicked(SelectOneItem, DrawItemInfoChangeType.MouseDoubleClick, false);
                    Fire_HS_ItemClick(evn1);
                }
            }
            else
            {
                if (AnyItem != null)
                {
                    // Without a selected item, AnyItem is reported instead, with the third
                    // argument true where the selected-item path passes false.
                    HsItemClicked evn = new HsItemClicked(AnyItem, DrawItemInfoChangeType.MouseDoubleClick, true);
                    Fire_HS_ItemClick(evn);
                }
            }
        }

        /// <summary>
        /// Asking the preview panel to repaint runs PreviewPannel_Paint; with no panel the call
        /// does nothing.
        /// </summary>
        public void HSPreviewRefresh()
        {
            if (PreviewPannel == null) return;
            PreviewPannel.Invalidate();
        }
        /// <summary>
        /// Paints the viewport marker on the preview panel: axp and ayp are the top-left corner,
        /// and yp1 is used as the width and xp1 as the height.
        /// </summary>
        private void PreviewPannel_Paint(object sender, PaintEventArgs e)
        {
            // Writes the marker width to debug output on each paint.
            Debug.WriteLine(yp1.ToString());
            try
            {
                // Inside mode lightens only the marker rectangle with translucent white; outside
                // mode darkens the area around it with translucent black.
                if (PreviewDrawInside)
                {
                    // The brush is taken from a new Pen, and PreviewDrawAlpha sets how see-through
                    // the fill is.
                    e.Graphics.FillRectangle(new Pen(Color.FromArgb(PreviewDrawAlpha, Color.White)).Brush, axp, ayp, yp1, xp1);
                }
                else
                {
                    // The first band covers the full width above the marker, from the top edge
                    // down to ayp.
                    e.Graphics.FillRectangle(new Pen(Color.FromArgb(PreviewDrawAlpha, Color.Black)).Brush, 0, 0,
                                           PreviewPannel.Width, ayp);
                    // The second band starts at the marker's right edge (axp + yp1) and runs down
                    // from ayp.
                    e.Graphics.FillRectangle(new Pen(Color.FromArgb(PreviewDrawAlpha, Color.Black)).Brush, axp + yp1, ayp,
                        PreviewPannel.Width - axp + yp1, PreviewPannel.Height - ayp);
                    // The third band fills the strip left of the marker, from x 0 to axp, below
                    // ayp.
                    e.Graphics.FillRectangle(new Pen(Color.FromArgb(PreviewDrawAlpha, Color.Black)).Brush, 0, ayp, axp,
                        PreviewPannel.Height - ayp);
                    // The fourth band starts at the marker's bottom edge (ayp + xp1), directly
                    // under it and as wide as it.
                    e.Graphics.FillRectangle(new Pen(Color.FromArgb(PreviewDrawAlpha, Color.Black)).Brush, axp, ayp + xp1, yp1,
                        PreviewPannel.Height - ayp + xp1);
                }
                // A solid silver outline is drawn around the marker in both modes, after the fills
                // so it stays visible.
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(255, Color.Silver)), axp, ayp, yp1, xp1);

            }
            catch (Exception ee)
            {
                // A paint failure is shown to the user in a message box with the exception text
                // instead of being thrown out of the Paint handler.
                MessageBox.Show("미리보기 판넬 오류\r\n" + ee.ToTrim(), "Preview",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
    
}
