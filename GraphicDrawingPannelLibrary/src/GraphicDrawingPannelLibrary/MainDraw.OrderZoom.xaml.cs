/*
 * Changes the stacking order of selected shapes in the drawing panel and keeps Screen.AllObjects
 * in the same order, then handles zoom, pan and scroll for the surrounding scroll viewer. The four
 * reordering methods follow one pattern: sort the selection by current child index, optionally
 * take a snapshot of child and AllObjects indices, move each shape in DrawPannel.Children, move
 * its GraphicsCommStruct entries (one for an item, the group's members for a group), take a second
 * snapshot and pass both to UndoListOrder. GetOrderTotalitems maps shapes to their AllObjects
 * entries for those snapshots. The zoom half sends input to zoomAndPanControl1 and refreshes
 * rulers, snap guides and the resize adorner when the scale or scroll changes, once initZoomScroll
 * has wired the handlers.
 */
namespace GraphicDrawingPannelLibrary
{
    using GarphicDrawingPannelLibrary;
    using sydetro.Wpf.Graph;
    using sydetro.Wpf.Tool.UI;
    using LibrarySolution;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    public partial class MainDraw : UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Brings every selected shape to the top, the end of DrawPannel.Children, and moves its
        /// data to the end of Screen.AllObjects, keeping the selection's relative order. When
        /// isUndoListEvent is false no index snapshots are taken and UndoListOrder is not called.
        /// </summary>
        void CoreForward(List<ShapeEx> sitems, bool isUndoListEvent)
        {
            if (sitems.Count == 0) return;
            // The query is deferred, so each enumeration sorts again by the indices current at
            // that moment. OrderBy sorts the whole sequence when enumeration starts, so the Remove
            // and Add calls in the loop below don't change the order being walked. Ascending order
            // moves the lowest shape to the end first: shapes at indices 2 and 5 end up as the
            // last two children, in the order 2 then 5.
            var items = sitems.OrderBy(item => this.DrawPannel.Children.IndexOf(item));
            var undoListchildrenIndex = new List<int>();
            var undoListchildrenIndex2 = new List<int>();
            var undoListkeyIndex = new List<int>();
            var undoListkeyIndex2 = new List<int>();
            List<GraphicsCommStruct> undoListallObjects = null;
            if (isUndoListEvent)
            {
                // Before-move snapshot: the child index of each shape in sorted order, and the
                // AllObjects index of each underlying object.
                foreach (var item in items) undoListchildrenIndex.Add(this.DrawPannel.Children.IndexOf(item));
                undoListallObjects = GetOrderTotalitems(items);
                foreach (var item1 in undoListallObjects) undoListkeyIndex.Add(Screen.AllObjects.IndexOf(item1));
            }
            //Where Forward item is already Forward then we lossed 
            if (DrawPannel.Children.Count != 0)
            {
                // The operation stops, with nothing moved and nothing recorded, when any selected
                // shape already sits at the last child index. This test reads the snapshot list,
                // which is filled only when isUndoListEvent is true.
                int lastIndex = DrawPannel.Children.Count - 1;
                for (int i = 0; i < undoListchildrenIndex.Count; i++)
                {
                    if (undoListchildrenIndex[i] == lastIndex) return;
                }
            }

            foreach (var item in items)
            {
                // Removing and then adding puts the shape at the end of Children, which WPF draws
                // last, so it appears above all other children.
                DrawPannel.Children.Remove(item);
                DrawPannel.Children.Add(item);
                if (item.ItemType == GroupTypes.Group)
                {
                    // For a group, the objects that FindGroupKeyitems returns for its GroupKey are
                    // appended to AllObjects. Every reinsertion in this file passes true as the
                    // third argument, while GetOrderTotalitems passes false.
                    Screen.AllObjects.AddRange(LibrarySolution.ObjectFunc.FindGroupKeyitems(Screen.AllObjects, item.GroupKey, true));
                }
                else
                {
                    var index = ObjectFunc.FindKeyIndex(Screen.AllObjects, item.Key);
                    // A shape whose key isn't in AllObjects has already been moved in Children,
                    // but its data entry is left where it is.
                    if (index == -1)
                    {
                        continue;
                    }

                    // Removing and then adding moves the data entry to the end, in step with the
                    // child move above.
                    var removeItemO = Screen.AllObjects[index];
                    Screen.AllObjects.Remove(removeItemO);
                    Screen.AllObjects.Add(removeItemO);
                }
            }
            if (isUndoListEvent)
            {
                // After-move snapshot. The relative order is kept, so sorting again yields the
                // same shape sequence and each before/after index pair refers to the same shape.
                foreach (var item in items) undoListchildrenIndex2.Add(this.DrawPannel.Children.IndexOf(item));
                undoListallObjects = GetOrderTotalitems(items);
                foreach (var item1 in undoListallObjects) undoListkeyIndex2.Add(Screen.AllObjects.IndexOf(item1));
            }
            // UndoListOrder gets the unsorted input list together with the before and after child
            // indices and the before and after AllObjects indices.
            if (isUndoListEvent) UndoListOrder(sitems, undoListchildrenIndex, undoListchildrenIndex2, undoListkeyIndex, undoListkeyIndex2);
        }

        /// <summary>
        /// Moves the selection up one step. Every selected shape is placed directly above the shape
        /// that sits just above the highest selected one, and its data goes right after that
        /// shape's data in AllObjects. Example: with children A B C D E and B and D selected, the
        /// result is A C E B D.
        /// </summary>
        void CoreFirstForward(List<ShapeEx> sitems, bool isUndoListEvent)
        {
            if (sitems.Count == 0) return;
            var items = sitems.OrderBy(item => this.DrawPannel.Children.IndexOf(item));
            var maxChildIndex = items.Max(item => this.DrawPannel.Children.IndexOf(item));
            // When the highest selected shape is already the top child nothing is done, and this
            // return happens before any snapshot is taken.
            if (maxChildIndex == this.DrawPannel.Children.Count - 1) return;

            var undoListchildrenIndex = new List<int>();
            var undoListchildrenIndex2 = new List<int>();
            var undoListkeyIndex = new List<int>();
            var undoListkeyIndex2 = new List<int>();
            List<GraphicsCommStruct> undoListallObjects = null;
            if (isUndoListEvent)
            {
                foreach (var item in items) undoListchildrenIndex.Add(this.DrawPannel.Children.IndexOf(item));
                undoListallObjects = GetOrderTotalitems(items);
                foreach (var item1 in undoListallObjects) undoListkeyIndex.Add(Screen.AllObjects.IndexOf(item1));
            }
            ShapeEx keyShapeEx;
            GraphicsCommStruct keyGraphicsCommStruct = null;
            int keyGraphicsCommStructIndex = -1;
            // The shape just above the highest selected one is the anchor. The position of its
            // data decides where the moved data is inserted.
            keyShapeEx = DrawPannel.Children[maxChildIndex + 1] as ShapeEx;
            foreach (var item in items)
            {
                DrawPannel.Children.Remove(item);
                // Each removed shape sat below maxChildIndex + 1, so removing it shifts the anchor
                // down by one, and the insert lands just after it and after the shapes placed
                // earlier. Trace for A B C D E with B and D selected: removing B and inserting at
                // 4 gives A C D E B, then removing D and inserting at 4 gives A C E B D.
                DrawPannel.Children.Insert(maxChildIndex + 1, item);
                switch (item.ItemType)
                {
                    case GroupTypes.Item:
                        var removeIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects, item.Key);
                        if (removeIndex == -1)
                        {
                            // continue skips the data move for a shape whose key isn't found, but
                            // its child move has already happened. keyGraphicsCommStruct is left
                            // unchanged, so the next shape still follows the previous anchor.
                            continue;
                        }
                        var removeItemO = Screen.AllObjects[removeIndex];
                        Screen.AllObjects.Remove(removeItemO);
                        // The first data move anchors on the key shape: its own entry for an item,
                        // or its group's highest AllObjects index so the moved data lands after
                        // the whole group. Later moves anchor on the entry inserted last, found
                        // again by key because removals shift the indices.
                        if (keyGraphicsCommStructIndex == -1)
                        {
                            switch (keyShapeEx.ItemType)
                            {
                                case GroupTypes.Item:
                                    keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects, keyShapeEx.Key);
                                    break;
                                case GroupTypes.Group:
                                    keyGraphicsCommStructIndex = ObjectFunc.FinditemGroupindex(Screen.AllObjects, keyShapeEx.GroupKey).Max();
                                    break;
                            }
                        }
                        else
                        {
                            keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects,
                                ObjectFunc.GetObjectKey(keyGraphicsCommStruct));
                        }

                        // Inserting at anchor + 1 puts the entry just after the anchor. Making it
                        // the new anchor keeps the moved data in the same order as the selection.
                        Screen.AllObjects.Insert(keyGraphicsCommStructIndex + 1, removeItemO);
                        keyGraphicsCommStruct = removeItemO;

                        break;
                    case GroupTypes.Group:
                        // A group's entries are fetched and inserted as one block after the
                        // anchor, using the same anchor rules as the item case.
                        var groopRemoveItemObjs = ObjectFunc.FindGroupKeyitems(Screen.AllObjects, item.GroupKey, true);
                        if (keyGraphicsCommStructIndex == -1)
                        {
                            switch (keyShapeEx.ItemType)
                            {
                                case GroupTypes.Item:
                                    keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects, keyShapeEx.Key);
                                    break;
                                case GroupTypes.Group:
                                    keyGraphicsCommStructIndex = ObjectFunc.FinditemGroupindex(Screen.AllObjects, keyShapeEx.GroupKey).Max();
                                    break;
                            }
                        }
                        else
                        {
                            keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects,
                                ObjectFunc.GetObjectKey(keyGraphicsCommStruct));
                        }
                        Screen.AllObjects.InsertRange(keyGraphicsCommStructIndex + 1, groopRemoveItemObjs);

                        // The last entry of the block becomes the anchor, so the next shape's data
                        // follows the whole group.
                        keyGraphicsCommStruct = groopRemoveItemObjs[groopRemoveItemObjs.Count - 1];
                        break;
                }
            }
            if (isUndoListEvent)
            {
                foreach (var item in items) undoListchildrenIndex2.Add(this.DrawPannel.Children.IndexOf(item));
                // Sorting by the new child positions gives the same shape order as the before
                // snapshot, so the index pairs line up.
                undoListallObjects = GetOrderTotalitems(items.OrderBy(item => this.DrawPannel.Children.IndexOf(item)));
                foreach (var item1 in undoListallObjects) undoListkeyIndex2.Add(Screen.AllObjects.IndexOf(item1));
            }
            if (isUndoListEvent) UndoListOrder(sitems, undoListchildrenIndex, undoListchildrenIndex2, undoListkeyIndex, undoListkeyIndex2);
        }
        /// <summary>
        /// Moves the selection down one step, as the mirror of CoreFirstForward. Every selected
        /// shape is placed directly below the shape just under the lowest selected one, and its
        /// data goes just before that shape's data. Example: with A B C D E and B and D selected,
        /// the result is B D A C E.
        /// </summary>
        void CoreFirstBackward(List<ShapeEx> sitems, bool isUndoListEvent)
        {
            if (sitems.Count == 0) return;
            // Descending order is used because each shape is inserted at the same index, which
            // pushes the shapes inserted earlier up. That leaves the selection's relative order
            // intact.
            var items = sitems.OrderByDescending(item => this.DrawPannel.Children.IndexOf(item));
            var minChildIndex = items.Min(item => this.DrawPannel.Children.IndexOf(item));
            // When the lowest selected shape is already the bottom child nothing is done and no
            // undo record is made.
            if (minChildIndex == 0) return;

            var undoListchildrenIndex = new List<int>();
            var undoListchildrenIndex2 = new List<int>();
            var undoListkeyIndex = new List<int>();
            var undoListkeyIndex2 = new List<int>();
            List<GraphicsCommStruct> undoListallObjects = null;
            if (isUndoListEvent)
            {
                // Reversing the descending query gives ascending child order, which matches the
                // ascending AllObjects snapshot taken on the next line.
                foreach (var item in items.Reverse()) undoListchildrenIndex.Add(this.DrawPannel.Children.IndexOf(item));
                undoListallObjects = GetOrderTotalitems(sitems.OrderBy(item => this.DrawPannel.Children.IndexOf(item)));
                foreach (var item1 in undoListallObjects) undoListkeyIndex.Add(Screen.AllObjects.IndexOf(item1));
            }
            // The shape directly below the lowest selected one is the anchor.
            ShapeEx keyShapeEx = DrawPannel.Children[minChildIndex - 1] as ShapeEx;
            GraphicsCommStruct keyGraphicsCommStruct = null;
            int keyGraphicsCommStructIndex = -1;
            foreach (var item in items)
            {
                DrawPannel.Children.Remove(item);
                // Every removed shape sits above the anchor, so removing it never shifts the
                // anchor's index. Trace for A B C D E with B and D selected: D goes to index 0 and
                // gives D A B C E, then B goes to index 0 and gives B D A C E.
                DrawPannel.Children.Insert(minChildIndex - 1, item);
                switch (item.ItemType)
                {
                    case GroupTypes.Item:
                        int removeIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects, item.Key);
                        // break only leaves the switch, so a shape whose key isn't found keeps its
                        // new child position while its data stays where it was.
                        if (removeIndex == -1)
                        {
                            break;
                        }
                        GraphicsCommStruct removeItemO = Screen.AllObjects[removeIndex];
                        Screen.AllObjects.Remove(removeItemO);
                        // The first anchor is the key shape's own entry, or its group's lowest
                        // index so the data lands before the whole group. Later anchors are the
                        // entry inserted last, found again by key.
                        if (keyGraphicsCommStructIndex == -1)
                        {
                            switch (keyShapeEx.ItemType)
                            {
                                case GroupTypes.Item:
                                    keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects, keyShapeEx.Key);
                                    break;
                                case GroupTypes.Group:
                                    keyGraphicsCommStructIndex = ObjectFunc.FinditemGroupindex(Screen.AllObjects, keyShapeEx.GroupKey).Min();
                                    break;
                            }
                        }
                        else
                        {
                            keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects,
                                ObjectFunc.GetObjectKey(keyGraphicsCommStruct));
                        }
                        // Inserting at the anchor's own index puts the entry just before the
                        // anchor.
                        Screen.AllObjects.Insert(keyGraphicsCommStructIndex, removeItemO);
                        keyGraphicsCommStruct = removeItemO;

                        break;
                    case GroupTypes.Group:
                        var groopRemoveItemObjs = ObjectFunc.FindGroupKeyitems(Screen.AllObjects, item.GroupKey, true);
                        if (keyGraphicsCommStructIndex == -1)
                        {
                            switch (keyShapeEx.ItemType)
                            {
                                case GroupTypes.Item:
                                    keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects, keyShapeEx.Key);
                                    break;
                                case GroupTypes.Group:
                                    keyGraphicsCommStructIndex = ObjectFunc.FinditemGroupindex(Screen.AllObjects, keyShapeEx.GroupKey).Min();
                                    break;
                            }
                        }
                        else
                        {
                            keyGraphicsCommStructIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects,
                                ObjectFunc.GetObjectKey(keyGraphicsCommStruct));
                        }
                        Screen.AllObjects.InsertRange(keyGraphicsCommStructIndex, groopRemoveItemObjs);
                        // The first entry of the block becomes the anchor, so the data of the
                        // next, lower shape goes before the whole group.
                        keyGraphicsCommStruct = groopRemoveItemObjs[0];
                        break;
                }
            }
            if (isUndoListEvent)
            {
                foreach (var item in items.Reverse()) undoListchildrenIndex2.Add(this.DrawPannel.Children.IndexOf(item));
                undoListallObjects = GetOrderTotalitems(sitems.OrderBy(item => this.DrawPannel.Children.IndexOf(item)));
                foreach (var item1 in undoListallObjects) undoListkeyIndex2.Add(Screen.AllObjects.IndexOf(item1));
            }
            if (isUndoListEvent) UndoListOrder(sitems, undoListchildrenIndex, undoListchildrenIndex2, undoListkeyIndex, undoListkeyIndex2);
        }

        /// <summary>
        /// Sends the selection to the very bottom by inserting each shape at child index 0 and its
        /// data at AllObjects index 0. Descending order keeps the relative order: shapes at indices
        /// 2 and 5 end at 0 and 1, in the order 2 then 5.
        /// </summary>
        void CoreBackward(List<ShapeEx> sitems, bool isUndoListEvent)
        {
            if (sitems.Count == 0) return;
            var items = sitems.OrderByDescending(item => this.DrawPannel.Children.IndexOf(item));
            var undoListchildrenIndex = new List<int>();
            var undoListchildrenIndex2 = new List<int>();
            var undoListkeyIndex = new List<int>();
            var undoListkeyIndex2 = new List<int>();
            List<GraphicsCommStruct> undoListallObjects = null;
            if (isUndoListEvent)
            {
                foreach (var item in items.Reverse()) undoListchildrenIndex.Add(this.DrawPannel.Children.IndexOf(item));
                undoListallObjects = GetOrderTotalitems(sitems.OrderBy(item => this.DrawPannel.Children.IndexOf(item)));
                foreach (var item1 in undoListallObjects) undoListkeyIndex.Add(Screen.AllObjects.IndexOf(item1));
            }
            if (isUndoListEvent)
            {
                // The operation stops when any selected shape already sits at child index 0. i
                // stays 0, so every snapshot entry is compared with 0, and the snapshot exists
                // only when isUndoListEvent is true.
                if (DrawPannel.Children.Count != 0)
                {
                    //Where backward item is already backward then we lossed 
                    for (int i = 0, j = 0; j < undoListchildrenIndex.Count; j++)
                    {
                        if (undoListchildrenIndex[j] == i) return;
                    }
                }
            }

            foreach (var item in items)
            {
                this.DrawPannel.Children.Remove(item);
                // Inserting at index 0 makes the shape the first child, which WPF draws first, so
                // it appears beneath all others.
                this.DrawPannel.Children.Insert(0, item);
                if (item.ItemType == GroupTypes.Group)
                {
                    var removeItem1 = LibrarySolution.ObjectFunc.FindGroupKeyitems(Screen.AllObjects, item.GroupKey, true);
                    // A group's objects are inserted as one block at the start of AllObjects.
                    Screen.AllObjects.InsertRange(0, removeItem1);
                }
                else
                {
                    var removeIndex = ObjectFunc.FindKeyIndex(Screen.AllObjects, item.Key);
                    if (removeIndex == -1)
                    {
                        continue;
                    }
                    // The entry is removed and then inserted at index 0, in step with the child
                    // move.
                    var removeItem = Screen.AllObjects[removeIndex];
                    Screen.AllObjects.Remove(removeItem);
                    Screen.AllObjects.Insert(0, removeItem);

                }
            }
            if (isUndoListEvent)
            {
                foreach (var item in items.Reverse()) undoListchildrenIndex2.Add(this.DrawPannel.Children.IndexOf(item));
                undoListallObjects = GetOrderTotalitems(sitems.OrderBy(item => this.DrawPannel.Children.IndexOf(item)));
                foreach (var item1 in undoListallObjects) undoListkeyIndex2.Add(Screen.AllObjects.IndexOf(item1));
            }
            if (isUndoListEvent) UndoListOrder(sitems, undoListchildrenIndex, undoListchildrenIndex2, undoListkeyIndex, undoListkeyIndex2);
        }
        /// <summary>
        /// Turns shapes into their AllObjects entries, in the order of the sequence passed in. An
        /// item adds one entry from FindKeyItem, and a group adds all of its members. The caller's
        /// ordering sets the snapshot's order, so the before and after index lists pair up position
        /// by position.
        /// </summary>
        private List<GraphicsCommStruct> GetOrderTotalitems(IOrderedEnumerable<ShapeEx> items)
        {
            List<GraphicsCommStruct> allObject = new List<GraphicsCommStruct>();
            foreach (var item in items)
            {
                switch (item.ItemType)
                {
                    case GroupTypes.Item:
                        allObject.Add(ObjectFunc.FindKeyItem(Screen.AllObjects, item.Key));
                        break;
                    case GroupTypes.Group:
                        List<GraphicsCommStruct> groupObjects = ObjectFunc.FindGroupKeyitems(Screen.AllObjects, item.GroupKey, false);
                        allObject.AddRange(groupObjects);
                        break;
                }

            }
            return allObject;
        }
        /// <summary>
        /// Setting the mode also sets the cursor: a hand for panning, an arrow for normal and
        /// part-zoom. The preview mouse handlers read this property to decide whether a
        /// right-button drag pans.
        /// </summary>
        public MouseDragModes MouseDragMode
        {
            get
            {
                return _MouseDragMode;
            }
            set
            {
                _MouseDragMode = value;
                switch (_MouseDragMode)
                {
                    case MouseDragModes.Normal:
                        this.Cursor = Cursors.Arrow;
                        break;
                    case MouseDragModes.Panning:
                        this.Cursor = Cursors.Hand;
                        break;
                    case MouseDragModes.MousePartZoom:
                        this.Cursor = Cursors.Arrow;
                        break;
                }
            }
        }
        /// <summary>
        /// Wires the scroll viewer's preview mouse, wheel and scroll events, and sets the zoom
        /// control's change callback. The callback does its work only when ZoomChangeEvent has a
        /// subscriber; without one the snap guides, adorner, IDAddress and rulers are not refreshed
        /// on zoom.
        /// </summary>
        private void initZoomScroll()
        {
            this.MainScrollView.PreviewMouseMove += this.MainScrollView_PreviewMouseMove;
            this.MainScrollView.PreviewMouseWheel += this.MainScrollView_PreviewMouseWheel;
            this.MainScrollView.PreviewMouseLeftButtonDown += this.MainScrollView_PreviewMouseLeftButtonDown;
            this.MainScrollView.PreviewMouseRightButtonDown += this.MainScrollView_PreviewMouseRightButtonDown;
            this.MainScrollView.ScrollChanged += this.MainScrollView_ScrollChanged;
            this.zoomAndPanControl1.ZoomAndPanControlZoomChangeEvent = (e) =>
            {
                if (this.ZoomChangeEvent != null)
                {
                    // Only the snap guide that matches the current SnapPosType is refreshed.
                    switch (CurrentOption.SnapPosType)
                    {
                        case LibrarySolution.SnapPosType.None:
                            break;
                        case LibrarySolution.SnapPosType.Top:
                            this.SnapTop.Refresh();
                            break;
                        case LibrarySolution.SnapPosType.Bottom:
                            this.SnapBottom.Refresh();
                            break;
                    }
                    if (this.SelectedObjectaLayer != null)
                    {
                        // The resize adorner exists only while something is selected, so both
                        // references are checked before it is told the new zoom.
                        if (SelectedObjectaLayerResizeAdorner != null) this.SelectedObjectaLayerResizeAdorner.ZoomSizeRefresh(e);
                    }
                    IDAddress.Refresh();
                    this.RulerDraw();
                    this.ZoomChangeEvent(e);

                }
            };
        }

        /// <summary>
        /// Gives callers direct access to the zoom control, including scale and offsets this class
        /// also changes.
        /// </summary>
        public ZoomAndPanControl GetZoomPannel
        {
            get
            {
                return this.zoomAndPanControl1;
            }
        }

        private void MainScrollView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only Ctrl with no other modifier zooms, because the comparison is exact. Marking the
            // event handled stops the scroll viewer from also scrolling, and the zoom centres on
            // the pointer's position in main. A delta of zero does nothing. Without Ctrl the wheel
            // scrolls normally.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
                if (e.Delta > 0) this.ZoomIn(e.GetPosition(this.main));
                else if (e.Delta < 0) this.ZoomOut(e.GetPosition(this.main));
            }
        }

        private void MainScrollView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// In panning mode a right-button press records the drag start, but only when the content
        /// can scroll in some direction and the point lies inside the viewport.
        /// </summary>
        private void MainScrollView_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.MouseDragMode == MouseDragModes.Panning)
            {
                if (this.MainScrollView.ScrollableHeight != 0 || this.MainScrollView.ScrollableWidth != 0)
                {
                    Point localPoint = e.GetPosition(this.main);
                    if (localPoint.X <= this.MainScrollView.ViewportWidth && localPoint.Y < this.MainScrollView.ViewportHeight)
                    {
                        this.lastDragPoint = localPoint;
                    }
                }
            }
        }

        private void MainScrollView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (this.MouseDragMode == MouseDragModes.Panning)
            {
                // Events that come from scrollbar parts, matched by the type names ScrollChrome,
                // Rectangle and RepeatButton, are skipped so that using a scrollbar doesn't pan.
                // Dragging 10 px to the right lowers ContentOffsetX by 10. Resetting lastDragPoint
                // on every move makes each offset step incremental.
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    if (!(e.OriginalSource.GetType().Name == "ScrollChrome" || e.OriginalSource.GetType().Name == "Rectangle") &&
                        e.OriginalSource.GetType().Name != "RepeatButton")
                    {
                        Point currentPosition = e.GetPosition(this.main);
                        Vector dragOffset = currentPosition - this.lastDragPoint;
                        zoomAndPanControl1.ContentOffsetX -= dragOffset.X;
                        zoomAndPanControl1.ContentOffsetY -= dragOffset.Y;
                        this.lastDragPoint = currentPosition;
                    }
                }

            }
        }

        /// <summary>
        /// Scrolling changes what is visible, so IDAddress and the rulers are redrawn.
        /// </summary>
        private void MainScrollView_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            IDAddress.Refresh();
            this.RulerDraw();
        }
        public double CurrentZoom
        {
            // 1 means actual size, the value that ZoomOneHundrePercent sets.
            get { return this.zoomAndPanControl1.ContentScale; }
            set { this.zoomAndPanControl1.ContentScale = value; }
        }

        /// <summary>
        /// Zoom percentage
        /// </summary>
        public void ZoomPercent(double value)
        {
            // For example, 150 becomes a scale of 1.5.
            this.zoomAndPanControl1.ZoomTo(value / 100.0);
        }
        /// <summary>
        /// Zoom value
        /// </summary>
        public void ZoomValue(double value)
        {
            this.zoomAndPanControl1.ZoomTo(value);
        }
        public void ZoomOut()
        {
            // Zooms around the control's current zoom focus.
            ZoomOut(new Point(this.zoomAndPanControl1.ContentZoomFocusX, this.zoomAndPanControl1.ContentZoomFocusY));
        }
        private void ZoomOut(Point contentZoomCenter)
        {
            // Steps down the fixed ladder 4, 2, 1.5, 1, 0.75, 0.5, and only while the scale is
            // above 0.25. The tests use exact equality, so a scale that isn't on the ladder, such
            // as 1.2 after ZoomPercent(120), reaches the final branch.
            if (this.zoomAndPanControl1.ContentScale > 0.25)
            {
                if (zoomAndPanControl1.ContentScale == 0.75) zoomAndPanControl1.ContentScale = 0.5;
                else if (zoomAndPanControl1.ContentScale == 1) zoomAndPanControl1.ContentScale = 0.75;
                else if (zoomAndPanControl1.ContentScale == 1.5) zoomAndPanControl1.ContentScale = 1;
                else if (zoomAndPanControl1.ContentScale == 2) zoomAndPanControl1.ContentScale = 1.5;
                else if (zoomAndPanControl1.ContentScale == 4) zoomAndPanControl1.ContentScale = 2;
                else
                    zoomAndPanControl1.ZoomAboutPoint(zoomAndPanControl1.ContentScale, contentZoomCenter);
            }
        }
        public void ZoomIn()
        {
            // Zooms around the control's current zoom focus.
            ZoomIn(new Point(zoomAndPanControl1.ContentZoomFocusX, zoomAndPanControl1.ContentZoomFocusY));
        }
        private void ZoomIn(Point contentZoomCenter)
        {
            // Below 4, the scale steps up 0.5, 0.75, 1, 1.5, 2, 4. Any other value, such as 0.3 or
            // 1.2, jumps to 1. ZoomAboutPoint then applies the new scale centred on the given
            // point.
            if (this.zoomAndPanControl1.ContentScale < 4)
            {
                if (zoomAndPanControl1.ContentScale == 0.5) zoomAndPanControl1.ContentScale = 0.75;
                else if (zoomAndPanControl1.ContentScale == 0.75) zoomAndPanControl1.ContentScale = 1;
                else if (zoomAndPanControl1.ContentScale == 1) zoomAndPanControl1.ContentScale = 1.5;
                else if (zoomAndPanControl1.ContentScale == 1.5) zoomAndPanControl1.ContentScale = 2;
                else if (zoomAndPanControl1.ContentScale == 2) zoomAndPanControl1.ContentScale = 4;
                else zoomAndPanControl1.ContentScale = 1;
                zoomAndPanControl1.ZoomAboutPoint(zoomAndPanControl1.ContentScale, contentZoomCenter);
            }
        }
        public void ZoomScreenSize()
        {
            // The zoom control's origin is translated into PannelBorder coordinates and its
            // absolute value becomes the rectangle's origin. The border's actual size is the area
            // the control fits to the screen.
            Point screenStartPos = this.zoomAndPanControl1.TranslatePoint(new Point(0, 0), this.PannelBorder);
            this.zoomAndPanControl1.ZoomObjectScreenFull(new Rect(Math.Abs(screenStartPos.X), Math.Abs(screenStartPos.Y),
                this.PannelBorder.ActualWidth, this.PannelBorder.ActualHeight));
        }
        public void ZoomScreenSizeWidth()
        {
            // Same origin and rectangle as ZoomScreenSize, but fitted by width.
            Point screenStartPos = this.zoomAndPanControl1.TranslatePoint(new Point(0, 0), this.PannelBorder);
            this.zoomAndPanControl1.ZoomToFixWidth(new Rect(Math.Abs(screenStartPos.X), Math.Abs(screenStartPos.Y),
                this.PannelBorder.ActualWidth, this.PannelBorder.ActualHeight));
        }
        public void ZoomScreenSizeHeight()
        {
            // Same absolute origin, fitted by height through ZoomToFixHeight.
            Point screenStartPos = this.zoomAndPanControl1.TranslatePoint(new Point(0, 0), this.PannelBorder);
            this.zoomAndPanControl1.ZoomToFixHeight(new Rect(Math.Abs(screenStartPos.X), Math.Abs(screenStartPos.Y),
                this.PannelBorder.ActualHeight, this.PannelBorder.ActualHeight));
        }
        /// <summary>
        /// 실사이즈로 줌인
        /// </summary>
        public void ZoomOneHundrePercent()
        {
            zoomAndPanControl1.ZoomTo(1.0);
        }
        /// <summary>
        /// 선택한 객체 영역만 줌인
        /// </summary>
        public void ZoomObjectSelectRect()
        {
            // With an empty selection the method returns here, which keeps the min/max seeds from
            // ever forming a rectangle.
            if (this.SelectedItem.Count < 1) return;
            double minX = double.MaxValue, minY = double.MaxValue; ;
            double maxX = double.MinValue, maxY = double.MinValue;
            // Builds the union box of every ShapeExRenderSize. For example, (10,10)-(50,40) and
            // (30,20)-(80,60) give (10,10)-(80,60), which is 70 by 50.
            foreach (var item in this.SelectedItem)
            {
                minX = Math.Min(minX, item.ShapeExRenderSize.X);
                minY = Math.Min(minY, item.ShapeExRenderSize.Y);
                maxX = Math.Max(maxX, item.ShapeExRenderSize.BottomRight.X);
                maxY = Math.Max(maxY, item.ShapeExRenderSize.BottomRight.Y);
            }

            Rect itemRect = new Rect(new Point(minX, minY), new Point(maxX, maxY));
            // Only the top-left corner is translated from DrawPannel into MouseSelectGrid
            // coordinates; the size is carried over unchanged.
            zoomAndPanControl1.ZoomTo(new Rect(this.DrawPannel.TranslatePoint(itemRect.Location, this.MouseSelectGrid),
                new Size(itemRect.Width, itemRect.Height)));
        }
        public Size ScreenSize
        {
            get
            {
                // Uses DrawPannel's actual layout size, which is 0 by 0 before the first layout
                // pass.
                return new System.Windows.Size(DrawPannel.ActualWidth, DrawPannel.ActualHeight);
            }
        }
    }
}
