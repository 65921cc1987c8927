/*
 * Draws the live preview of a shape or object being inserted, and builds, dissolves and refreshes
 * groups of ShapeEx items on DrawPannel. A group is a new ShapeEx whose point list holds only the
 * top-left and bottom-right corners of its members' bounding rectangle. Each member is added as a
 * child of the group, tagged with the group key and parent, and moved relative to that rectangle's
 * origin. Ungrouping reverses this and reinserts the members at the group's former panel index.
 * Selection, undo recording and the EventGroupChange notification run later through a ContextIdle
 * dispatch, and some paths skip them when ALLUndoRedoInvoke is set. The file ends with grid
 * drawing and bulk refresh of items and group members.
 */
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using LibrarySolution;
using static LibrarySolution.PointFunc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        /// <summary>
        /// Render callback for the top overlay that paints insertion previews with a white pen of
        /// width 1.5. The preview geometries are fields set elsewhere; only the line and rectangle
        /// geometries are updated here, from insertStartPoint, currentPosition and CurrentRect.
        /// </summary>
        private void TopPannel_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Animation mode shows only the animation polyline and returns, so no insert preview
            // is drawn over it.
            if (SimulationMode == SimulationModes.Animation)
            {
                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), Preview_AnimationMultiLineGeometry);
                return;
            }

            // Nothing is drawn unless the drag mode is Normal and an insert is in progress.
            if (_MouseDragMode == MouseDragModes.Normal)
            {
                if (isInserting)
                {
                    if (InsertLargeType == InsertLargeTypes.Shape)
                    {
                        switch (InsertType)
                        {
                            case InsertTypes.Line:
                                PreviewLineGeo.StartPoint = insertStartPoint;
                                // This is an exact comparison, so Shift held together with Ctrl or
                                // Alt takes the plain branch and the end point follows the mouse
                                // freely.
                                if (Keyboard.Modifiers == ModifierKeys.Shift)
                                    PreviewLineGeo.EndPoint = CheckPannelMouseOutLine(iasm.MathEx.LineFunc_VerHoriPoint(insertStartPoint, currentPosition));    //shift line ver & Hori 고정
                                else
                                    PreviewLineGeo.EndPoint = currentPosition;
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewLineGeo);
                                break;

                            // The multi-line, circle, polygon, round-rectangle and animation
                            // previews are drawn exactly as their fields stand at paint time.
                            case InsertTypes.MultiLine:
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), Preview_MultiLineGeometry);
                                break;

                            case InsertTypes.Rectangle:
                                PreviewRectangleGeo.Rect = CurrentRect;
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewRectangleGeo);
                                break;

                            case InsertTypes.Circle:
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewCircleGeo);
                                break;
                            case InsertTypes.Polygon:
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), Preview_PolygonGeometry);
                                break;
                            case InsertTypes.Arc:
                                // Arc, chord and fan previews are built anew on every paint from
                                // their bounding rectangles. They use fixed angle arguments (90
                                // and 340, or 90 and 360 with a trailing 0 for the fan) and a
                                // clockwise direction.
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), ixsaFen.Geometry.DrawArcShape(Preview_ArcRect, 90, 340, EllipseDirection.Clock));
                                break;
                            case InsertTypes.Chord:
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), ixsaFen.Geometry.DrawChordShape(Preview_ChordRect, 90, 340, EllipseDirection.Clock));
                                break;
                            case InsertTypes.Fan:
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), ixsaFen.Geometry.DrawFanShape(Preview_FanRect, 90, 360, EllipseDirection.Clock, 0));
                                break;
                            case InsertTypes.RoundRect:
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), Preview_RoundRectGeo);
                                break;
                            case InsertTypes.AnimationMove:
                                e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), Preview_AnimationMultiLineGeometry);
                                break;
                            // Any other insert type paints nothing.
                            default:
                                return;
                        }
                    }
                    else if (InsertLargeType == InsertLargeTypes.Object)
                    {
                        // Object inserts pick a preview image by the runtime type name of
                        // InsertItem. The cast throws if InsertItem is not a ShapeEx, and GetType
                        // throws if it is null.
                        PreviewRectangleGeo.Rect = CurrentRect;
                        var type = ((ShapeEx)InsertItem).GetType();
                        // The three lamp types share one image. It is loaded from disk on every
                        // paint with IgnoreImageCache and OnLoad and stretched over CurrentRect.
                        // If no brush comes back, only the outline of CurrentRect is drawn.
                        if (type.Name == "GraphicBitLampEx" || type.Name == "GraphicWordLampEx" || type.Name == "GraphicNLampEx")
                        {
                            var filename = @"C:\Miledor\SmartDesigner\Client\Model\ObjDrawImageFiles\Lamp_1_Circle_001_01_2_OFF.png";
                            var brush = ixsaFen.Picture.ImageBrushToPath(filename, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                            if (brush != null) e.gr.DrawRectangle(brush, null, CurrentRect);
                            else e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewRectangleGeo);
                        }
                        else if (type.Name == "GraphicBitSwitchEx" || type.Name == "GraphicWordSwitchEx" || type.Name == "GraphicSpecialEx" || type.Name == "GraphicMultiSwitchEx")
                        {
                            // The bit, word, special and multi switch types share one button
                            // image, with the same outline fallback.
                            var filename = @"C:\Miledor\SmartDesigner\Client\Model\ObjDrawImageFiles\Button_1_Circle_001_01_1_ON.png";
                            var brush = ixsaFen.Picture.ImageBrushToPath(filename, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                            if (brush != null) e.gr.DrawRectangle(brush, null, CurrentRect);
                            else e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewRectangleGeo);
                        }
                        else if (type.Name == "GraphicScreenChangeSwEx")
                        {
                            // The screen-change switch has its own arrow button image, with the
                            // same outline fallback.
                            var filename = @"C:\Miledor\SmartDesigner\Client\Model\ObjDrawImageFiles\Button_3_Arrow_001_4_01_1_ON.png";
                            var brush = ixsaFen.Picture.ImageBrushToPath(filename, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                            if (brush != null) e.gr.DrawRectangle(brush, null, CurrentRect);
                            else e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewRectangleGeo);
                        }
                        else if (type.Name == "GraphicNumberInputEx" || type.Name == "GraphicNumberDisplayEx" || type.Name == "GraphicASCIIInputEx" || type.Name == "GraphicASCIIDisplayEx")
                        {
                            // Number and ASCII input and display objects all share one label
                            // image.
                            var filename = @"C:\Miledor\SmartDesigner\Client\Model\ObjDrawImageFiles\Label_001_01.png";
                            var brush = ixsaFen.Picture.ImageBrushToPath(filename, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                            if (brush != null) e.gr.DrawRectangle(brush, null, CurrentRect);
                            else e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewRectangleGeo);
                        }
                        else if (type.Name == "GraphicBitMegEx" || type.Name == "GraphicWordMegEx")
                        {
                            // Bit and word message objects share one square button image.
                            var filename = @"C:\Miledor\SmartDesigner\Client\Model\ObjDrawImageFiles\Button_2_Square_007_05_1_ON.png";
                            var brush = ixsaFen.Picture.ImageBrushToPath(filename, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad);
                            if (brush != null) e.gr.DrawRectangle(brush, null, CurrentRect);
                            else e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewRectangleGeo);
                        }
                        else
                        {
                            // Object types not listed above show only the outline of CurrentRect.
                            e.gr.DrawGeometry(null, new Pen(Brushes.White, 1.5), PreviewRectangleGeo);
                        }
                    }
                }
            }
        }

        #region - Single Item ReDesign -

        /// <summary>
        /// Builds a group around items without taking them off DrawPannel, and records no undo
        /// step, changes no selection and raises no group-change event. The group's corners come
        /// from GetBoundingRectangle over the items. Each item's size and canvas position are reset
        /// from ShapeExRenderSize before it is moved relative to the rectangle origin. The group is
        /// appended to the panel only when isPannelAdd is true; otherwise the caller must place the
        /// returned item.
        /// </summary>
        public ShapeEx GroupLoad(List<ShapeEx> items, int GroupKey, bool isPannelAdd = true)
        {
            Rect itemrect = GetBoundingRectangle(items, true);
            var GroupItem = new ShapeEx();
            GroupItem.GroupKey = GroupKey;
            GroupItem.DrawLargeType = InsertLargeTypes.None;
            GroupItem.DrawType = InsertTypes.None;

            // The group's geometry is defined by just two points: the bounding rectangle's
            // top-left and bottom-right.
            HwCommList<Point> pointlist = new HwCommList<Point>(null);
            pointlist.Add(itemrect.TopLeft);
            pointlist.Add(itemrect.BottomRight);


            GroupItem.InitPointItem(pointlist, GroupTypes.Group, true, true);
            GroupItem.Frmmain = this;
            // The group shows its fixed pins, and each member's pins are hidden below, so only the
            // outer group shows pins.
            GroupItem.isFixedPinVisable = true;
            foreach (var item in items)
            {
                GroupItem.GroupChildAdd(item);
                item.isFixedPinVisable = false;
                // Layout size and Canvas.Left/Top are taken from ShapeExRenderSize first, so
                // TransMove starts from the item's rendered bounds.
                item.Width = item.ShapeExRenderSize.Width;
                item.Height = item.ShapeExRenderSize.Height;
                Canvas.SetLeft(item, item.ShapeExRenderSize.Left);
                Canvas.SetTop(item, item.ShapeExRenderSize.Top);

                item.isParentGroup = true;
                item.GroupKey = GroupKey;
                item.GroupParent = GroupItem;
                // Every grouping path moves members this way: the rectangle origin is passed with
                // PointCalcultypes.Minus and MouseDragMove.
                item.TransMove(new Point(itemrect.X, itemrect.Y), default(Rect), PointCalcultypes.Minus, SizeChangeTypes.MouseDragMove);

            }

            if (isPannelAdd) DrawPannel.Children.Add(GroupItem);

            // Move notifications from the group are forwarded to this control's EventMoveChange.
            // The null check runs each time the group fires, not when the handler is attached.
            GroupItem.EventMoveChanged = (List<ShapeEx> e) =>
            {
                if (EventMoveChange != null) EventMoveChange(e);
            };
            return GroupItem;
        }

        /// <summary>
        /// Builds a group the same way as GroupLoad, but always adds it to the panel. An Index of
        /// -1 appends the group; any other value inserts it at that position in
        /// DrawPannel.Children, so its place in the child order can be given explicitly.
        /// </summary>
        public ShapeEx GroupUndoListLoad(List<ShapeEx> items, int GroupKey, int Index)
        {
            Rect itemrect = GetBoundingRectangle(items, true);
            var GroupItem = new ShapeEx();
            GroupItem.GroupKey = GroupKey;
            GroupItem.DrawLargeType = InsertLargeTypes.None;
            GroupItem.DrawType = InsertTypes.None;

            HwCommList<Point> pointlist = new HwCommList<Point>(null);
            pointlist.Add(itemrect.TopLeft);
            pointlist.Add(itemrect.BottomRight);


            GroupItem.InitPointItem(pointlist, GroupTypes.Group, true, true);
            GroupItem.Frmmain = this;
            GroupItem.isFixedPinVisable = true;
            foreach (var item in items)
            {
                GroupItem.GroupChildAdd(item);
                item.isFixedPinVisable = false;
                item.Width = item.ShapeExRenderSize.Width;
                item.Height = item.ShapeExRenderSize.Height;
                Canvas.SetLeft(item, item.ShapeExRenderSize.Left);
                Canvas.SetTop(item, item.ShapeExRenderSize.Top);

                item.isParentGroup = true;
                item.GroupKey = GroupKey;
                item.GroupParent = GroupItem;
                item.TransMove(new Point(itemrect.X, itemrect.Y), default(Rect), PointCalcultypes.Minus, SizeChangeTypes.MouseDragMove);

            }
            if (Index == -1) DrawPannel.Children.Add(GroupItem);
            else DrawPannel.Children.Insert(Index, GroupItem);

            GroupItem.EventMoveChanged = (List<ShapeEx> e) =>
            {
                if (EventMoveChange != null) EventMoveChange(e);
            };
            return GroupItem;
        }
        /// <summary>
        /// The selection is copied into a new list, so later changes to SelectedItem do not affect
        /// the items being grouped. Events and undo recording are both turned on.
        /// </summary>
        public void Gruop(int GroupNumberKey)
        {
            var SelectedList = new List<ShapeEx>();
            foreach (ShapeEx item in SelectedItem) SelectedList.Add(item);
            Gruop(SelectedList, GroupNumberKey, true, true);
        }
        /// <summary>
        /// The selection is copied for the same reason, then ungrouped with events and undo
        /// recording on.
        /// </summary>
        public void UnGroup()
        {
            var SelectedList = new List<ShapeEx>();
            foreach (ShapeEx item in SelectedItem) SelectedList.Add(item);
            UnGroup(SelectedList, true, true);
        }
        /// <summary>
        /// An empty list does nothing. If no item is already a group, the items are wrapped
        /// directly. Otherwise existing groups are dissolved and their members are merged with the
        /// plain items into one new group keyed by GroupNumberKey, so groups are never nested.
        /// </summary>
        public void Gruop(List<ShapeEx> GroupItems, int GroupNumberKey, bool isEventRun = true, bool isUndoListEvent = false)
        {
            if (GroupItems.Count == 0) return;
            SelectAllNone(true);
            // The count of existing groups decides which of the two branches runs.
            int GroupCnt = GroupItems.Count((ShapeEx data) => data.ItemType == GroupTypes.Group);
            if (GroupCnt == 0)
            {
                Rect itemrect = GetBoundingRectangle(GroupItems, true);
                var GroupItem = new ShapeEx();
                GroupItem.GroupKey = GroupNumberKey;
                GroupItem.DrawLargeType = InsertLargeTypes.None;
                GroupItem.DrawType = InsertTypes.None;

                HwCommList<Point> pointlist = new HwCommList<Point>(null);
                pointlist.Add(itemrect.TopLeft);
                pointlist.Add(itemrect.BottomRight);


                GroupItem.InitPointItem(pointlist, GroupTypes.Group, true, true);
                GroupItem.Frmmain = this;
                GroupItem.isFixedPinVisable = true;

                // OrderBy is lazy and sorts on the first step of the foreach below. That happens
                // after InsertItemAdd but before any Remove, so members keep their back-to-front
                // panel order inside the group.
                var OrderByList = GroupItems.OrderBy(item => DrawPannel.Children.IndexOf(item));
                InsertItemAdd(new List<ShapeEx> { GroupItem }, false, false);
                // A single undo record carries the group key and, in order, the Key of each
                // member.
                var Grinfos = new List<UndoGroupItemInfo>();
                var Grinfo = new UndoGroupItemInfo();
                Grinfo.Groupkey = GroupNumberKey;
                Grinfos.Add(Grinfo);
                foreach (ShapeEx item in OrderByList)
                {
                    // A WPF element can have only one visual parent, so the item leaves DrawPannel
                    // before it becomes a child of the group.
                    DrawPannel.Children.Remove(item);
                    GroupItem.GroupChildAdd(item);
                    item.isParentGroup = true;
                    item.GroupKey = GroupNumberKey;
                    item.GroupParent = GroupItem;
                    item.TransMove(new Point(itemrect.X, itemrect.Y), default(Rect), PointCalcultypes.Minus, SizeChangeTypes.MouseDragMove);
                    Grinfo.GroupChild.Add(item.Key);

                }
                // Each member's entry in Screen.AllObjects is moved to the end, in child order,
                // and keys that are not found are skipped. For example, grouping B and D in
                // [A,B,C,D] leaves [A,C,B,D].
                foreach (ShapeEx item in GroupItem.Children)
                {
                    var findkey = ObjectFunc.FindKeyIndex(Screen.AllObjects, item.Key);
                    if (findkey == -1) continue;
                    var rdata = Screen.AllObjects[findkey];
                    Screen.AllObjects.Remove(rdata);
                    Screen.AllObjects.Add(rdata);
                }


                // Undo recording, the event and selecting the new group are posted at ContextIdle
                // priority. They therefore run after the dispatcher has handled layout and
                // rendering of the new group.
                ExtensionControl.InvokeEx(this, new Action(() =>
                {
                    if (isUndoListEvent)
                    {
                        // Passing true records a grouping; UnGroup passes false for the reverse.
                        UndoListGroup(Grinfos, true);
                    }

                    if (isEventRun)
                    {
                        if (EventGroupChange != null) EventGroupChange(this);
                    }

                    SelectedOneItem(GroupItem);
                    CoreSelectedRectSizeRefresh(new List<ShapeEx> { GroupItem });
                }), DispatcherPriority.ContextIdle);
            }
            else
            {
                // Items are walked in panel order. Plain items are kept as they are. Each existing
                // group is emptied, and its members are reset to standalone items with key 0 in
                // their order within that group.
                var SelectedItems = new List<ShapeEx>();
                foreach (ShapeEx item in GroupItems.OrderBy(sub => DrawPannel.Children.IndexOf(sub)).ToList())
                {
                    // Only the Item and Group cases are handled, so an item of any other type is
                    // not carried into the new group.
                    switch (item.ItemType)
                    {
                        case GroupTypes.Item:
                            SelectedItems.Add(item);
                            break;
                        case GroupTypes.Group:
                            var chlidrens = new List<ShapeEx>();
                            foreach (ShapeEx item2 in item.Children) chlidrens.Add(item2);
                            foreach (ShapeEx item2 in chlidrens.OrderBy(sub => item.Children.IndexOf(sub)))
                            {
                                item2.isParentGroup = false;
                                item2.GroupKey = 0;
                                item2.InitPointItem(item2.Points, GroupTypes.Item, true, true);
                                SelectedItems.Add(item2);
                            }
                            // The old group's children are cleared so its members are free to join
                            // the new group.
                            item.Children.Clear();
                            break;
                    }
                }
                // Every original item, plain or group, leaves the panel here, before the new group
                // is built.
                foreach (ShapeEx item in GroupItems) DrawPannel.Children.Remove(item);


                // The bounds cover the flattened list, so the new group replaces all the old
                // groups rather than containing them.
                Rect itemrect = GetBoundingRectangle(SelectedItems, true);
                var GroupItem = new ShapeEx();
                GroupItem.GroupKey = GroupNumberKey;
                GroupItem.DrawLargeType = InsertLargeTypes.None;
                GroupItem.DrawType = InsertTypes.None;

                HwCommList<Point> pointlist = new HwCommList<Point>(null);
                pointlist.Add(itemrect.TopLeft);
                pointlist.Add(itemrect.BottomRight);


                GroupItem.InitPointItem(pointlist, GroupTypes.Group, true, true);
                GroupItem.Frmmain = this;
                GroupItem.isFixedPinVisable = true;

                // Every entry has already left the panel, so IndexOf returns -1 for all of them.
                // The stable sort then keeps SelectedItems order: panel order, with each old
                // group's members expanded in place.
                var OrderByList = SelectedItems.OrderBy(item => DrawPannel.Children.IndexOf(item));
                InsertItemAdd(new List<ShapeEx> { GroupItem }, false, false);
                var Grinfos = new List<UndoGroupItemInfo>();
                var Grinfo = new UndoGroupItemInfo();
                Grinfo.Groupkey = GroupNumberKey;
                Grinfos.Add(Grinfo);
                foreach (ShapeEx item in OrderByList)
                {
                    DrawPannel.Children.Remove(item);
                    GroupItem.GroupChildAdd(item);
                    item.isParentGroup = true;
                    item.GroupKey = GroupNumberKey;
                    item.GroupParent = GroupItem;
                    item.TransMove(new Point(itemrect.X, itemrect.Y), default(Rect), PointCalcultypes.Minus, SizeChangeTypes.MouseDragMove);
                    Grinfo.GroupChild.Add(item.Key);

                }


                foreach (ShapeEx item in GroupItem.Children)
                {
                    var findkey = ObjectFunc.FindKeyIndex(Screen.AllObjects, item.Key);
                    if (findkey == -1) continue;
                    var rdata = Screen.AllObjects[findkey];
                    Screen.AllObjects.Remove(rdata);
                    Screen.AllObjects.Add(rdata);
                }

                // During a bulk undo or redo, only the structural change is made; selection, undo
                // recording and the event are skipped.
                if (ALLUndoRedoInvoke) return;
                ExtensionControl.InvokeEx(this, new Action(() =>
                {
                    if (isUndoListEvent)
                    {
                        UndoListGroup(Grinfos, true);
                    }

                    if (isEventRun)
                    {
                        if (EventGroupChange != null) EventGroupChange(this);
                    }

                    SelectedOneItem(GroupItem);
                    CoreSelectedRectSizeRefresh(new List<ShapeEx> { GroupItem });
                }), DispatcherPriority.ContextIdle);
            }

        }
        /// <summary>
        /// Does nothing if the list is empty or holds no group. Each group is removed from the
        /// panel, and its members are reinserted at the group's old index as standalone items.
        /// Items that are not groups stay on the panel and are simply selected again afterwards.
        /// One undo record is kept per dissolved group.
        /// </summary>
        public void UnGroup(List<ShapeEx> UngroupItems, bool isEventRun = true, bool isUndoListEvent = false)
        {
            if (UngroupItems.Count == 0) return;
            if (!UngroupItems.Exists((ShapeEx item) => item.ItemType == GroupTypes.Group)) return;

            var SelectedItems = new List<ShapeEx>();
            SelectAllNone(true);
            var Grinfos = new List<UndoGroupItemInfo>();
            for (int j = 0; j < UngroupItems.Count; j++)
            {
                ShapeEx item = UngroupItems[j];
                if (item.ItemType == GroupTypes.Group)
                {
                    var grinfo = new UndoGroupItemInfo();
                    grinfo.Groupkey = item.GroupKey;
                    // The index is read before removal, so the members take over the group's slot
                    // in the panel's child order.
                    var itemIndex = DrawPannel.Children.IndexOf(item);
                    DrawPannel.Children.Remove(item);
                    var chlidrens = new List<ShapeEx>();
                    foreach (ShapeEx item2 in item.Children) chlidrens.Add(item2);
                    // Members are inserted at the same index in reverse child order, so they end
                    // up in their original order. For a group at index 3 with [A,B,C], inserting
                    // C, then B, then A at 3 gives A, B and C at indexes 3, 4 and 5.
                    foreach (ShapeEx item2 in chlidrens.OrderByDescending(sub => item.Children.IndexOf(sub)))
                    {
                        item2.isParentGroup = false;
                        // Parent and key are cleared and pins are shown again before the item is
                        // reinitialised as a plain Item.
                        item2.GroupParent = null;
                        item2.GroupKey = 0;
                        item2.isFixedPinVisable = true;
                        item2.InitPointItem(item2.Points, GroupTypes.Item, true, true);
                        item.Children.Remove(item2);
                        DrawPannel.Children.Insert(itemIndex, item2);
                        // Canvas position and size are set from ShapeExRenderSize after insertion,
                        // so the item is laid out on the panel where it rendered.
                        Canvas.SetLeft(item2, item2.ShapeExRenderSize.Left);
                        Canvas.SetTop(item2, item2.ShapeExRenderSize.Top);
                        item2.Width = item2.ShapeExRenderSize.Width;
                        item2.Height = item2.ShapeExRenderSize.Height;
                        SelectedItems.Add(item2);
                        // Because of the descending order, member keys are recorded from last to
                        // first.
                        grinfo.GroupChild.Add(item2.Key);
                    }
                    Grinfos.Add(grinfo);
                }
                else
                {
                    SelectedItems.Add(item);
                }

            }

            // During a bulk undo or redo, the structure changes but no selection, undo record or
            // event follows.
            if (ALLUndoRedoInvoke) return;
            ExtensionControl.InvokeEx(this, new Action(() =>
            {
                // Dissolved members and plain items are selected together before the undo record
                // and the event.
                SelectedItemFunc(SelectedItems, true, true);
                if (isUndoListEvent)
                {
                    UndoListGroup(Grinfos, false);
                }

                if (isEventRun)
                {
                    if (EventGroupChange != null) EventGroupChange(this);
                }
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Recomputes a group's bounds from its current children and moves every child relative to
        /// the new origin. Nothing happens if no group has the given key. Children that are not
        /// ShapeEx are skipped. The group's points are reinitialised with false as the third
        /// argument, where every creation path passes true.
        /// </summary>
        public void GroupRefresh(int GroupNumberKey)
        {
            var Group_Item = FindGroup(GroupNumberKey);
            if (Group_Item == null)
            {
                return;
            }
            var SelectedItems = new List<ShapeEx>();
            for (var i = 0; i < Group_Item.Children.Count; i++)
            {
                var item = Group_Item.Children[i] as ShapeEx;
                if (item == null) continue;
                SelectedItems.Add(item);
            }

            // Bounds are computed from the children themselves, so the group tracks members that
            // have moved or resized.
            var itemrect = GetBoundingRectangle(SelectedItems, true);

            HwCommList<Point> pointlist = new HwCommList<Point>(null);
            pointlist.Add(itemrect.TopLeft);
            pointlist.Add(itemrect.BottomRight);

            Group_Item.InitPointItem(pointlist, GroupTypes.Group, false, true);
            foreach (var item in SelectedItems)
            {
                item.Width = item.ShapeExRenderSize.Width;
                item.Height = item.ShapeExRenderSize.Height;
                Canvas.SetLeft(item, item.ShapeExRenderSize.Left);
                Canvas.SetTop(item, item.ShapeExRenderSize.Top);
                item.TransMove(new Point(itemrect.X, itemrect.Y), default(Rect), PointCalcultypes.Minus, SizeChangeTypes.MouseDragMove);
            }

        }
        #endregion

        /// <summary>
        /// Walks one level only, matching Gruop, which never nests groups. A group refreshes its
        /// members but not itself. The foreach casts every panel child to ShapeEx, so any other
        /// element type throws.
        /// </summary>
        public void ALLRefresh()
        {
            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (item.ItemType == GroupTypes.Group)
                {
                    foreach(ShapeEx item2 in item.Children)
                    {
                        item2.RefreshItem();
                    }
                }
                else
                {
                    item.RefreshItem();
                }
            }
        }

        /// <summary>
        /// Uses the same one-level walk as ALLRefresh, calling RefreshAddress on plain items and on
        /// each group member.
        /// </summary>
        public void ALLRefreshAddress()
        {
            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (item.ItemType == GroupTypes.Group)
                {
                    foreach (ShapeEx item2 in item.Children)
                    {
                        item2.RefreshAddress();
                    }
                }
                else
                {
                    item.RefreshAddress();
                }
            }
        }

        #region - 격자무늬 생성(디자인 그리기) -

        /// <summary>
        /// The grid on the top snap layer is drawn only when _isShowGridLine is set and the mode is
        /// Normal, Simple or Animation, and it is sized to SnapTop.
        /// </summary>
        private void SnapTop_LowPaint(ImageCanvas.DrawOnRender e)
        { 
            if (    this.SimulationMode == SimulationModes.Normal
                 || this.SimulationMode == SimulationModes.Simple
                 || this.SimulationMode == SimulationModes.Animation)
            {
                if (_isShowGridLine)
                    CoreDrawingSnapGrid(e, SnapTop.RenderSize);
            }
        }

        /// <summary>
        /// This is the same rule as the top layer, sized to SnapBottom.
        /// </summary>
        private void SnapBottom_LowPaint(ImageCanvas.DrawOnRender e)
        { 
            if (    this.SimulationMode == SimulationModes.Normal
                 || this.SimulationMode == SimulationModes.Simple
                 || this.SimulationMode == SimulationModes.Animation)
            {
                if (_isShowGridLine) CoreDrawingSnapGrid(e, SnapBottom.RenderSize); 
            }
        }

        #endregion
    }
}
