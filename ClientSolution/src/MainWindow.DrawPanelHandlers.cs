/*
 * Reacts to events from a MainDraw drawing panel that shows one screen of a project, turning adds,
 * deletions, text-style edits, moves, resizes and selection changes into undo entries, screen-data
 * updates and ribbon menu states. Adds and deletions are stored as ClipShapeExItems snapshots with
 * one entry per loose item or per group. The matching undo callbacks either delete the shapes
 * again by key, or rebuild them with freshly reserved keys and put them back into the panel and
 * into Screen.AllObjects. Text edits instead keep per-object before and after copies keyed by
 * object key. Most handlers do nothing unless the panel's SimulationMode allows editing, and
 * several read data that was parked in panel tags before the event fired. The small nested classes
 * hold state for predicates and event callbacks used elsewhere in MainWindow.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Ribbon;
using GarphicDrawingPannelLibrary;
using ICSharpCode.AvalonEdit;
using LibrarySolution;
using MahApps.Metro.Controls;
using Serilog;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Xceed.Wpf.Toolkit;
using sydetro.Base;
using sydetro.Type;
using sydetro;
using Serilog.Sinks.File;
using Microsoft.Win32;
using sydetro.Security;
using Microsoft.VisualBasic;
using GraphicDrawingPannelLibrary;

namespace ClientSolution
{
    public partial class MainWindow
    {
        /// <summary>
        /// Holds a project, a group key and an index so a tag predicate or callback can be bound to
        /// one tag group.
        /// </summary>
        private class TagGroup
        {
            public LibrarySolution.ProjectData project;
            public int GroupKey;
            public int Index;

            /// <summary>
            /// Matches a tag purely on GroupKey equality; the project and Index fields play no part
            /// in the test.
            /// </summary>
            internal bool IsInGroup(
              LibrarySolution.TagData data)
            {
                return data.GroupKey == this.GroupKey;
            }
        }
        /// <summary>
        /// Binds a tag settings control to one TagGroup so OnSelect can be attached as a
        /// RoutedEventHandler without a closure at the call site.
        /// </summary>
        private class TagGroupSelect
        {
            public UserTagSetting TagUI;
            public MainWindow.TagGroup Group;

            /// <summary>
            /// Selects the first tag in the project's AllTagList whose GroupKey equals the group's
            /// key, passing the stored Index along. When no tag matches, the control is left
            /// untouched.
            /// </summary>
            internal void OnSelect(object sender, RoutedEventArgs e)
            {
                LibrarySolution.TagData tagData = this.Group.project.AllTag.AllTagList.Find(
                  data => data.GroupKey == this.Group.GroupKey);
                if (tagData == null)
                    return;
                this.TagUI.SelectTagData(tagData, this.Group.Index);
            }
        }
        /// <summary>
        /// Holds the bitmap to compare against, so its methods can serve as predicates over
        /// BitmapData lists.
        /// </summary>
        private class BitmapMatch
        {
            public BitmapData Bititem;

            /// <summary>
            /// Two bitmaps count as the same only when ImageInfo, ImageFileSize, ImageWidth and
            /// ImageHeight all compare equal with ==; the first mismatch returns false.
            /// </summary>
            internal bool IsSameBitmap(
              LibrarySolution.BitmapData CheckData)
            {
                if (!(CheckData.ImageInfo == this.Bititem.ImageInfo))
                    return false;
                if (!(CheckData.ImageFileSize == this.Bititem.ImageFileSize) || !(CheckData.ImageWidth == this.Bititem.ImageWidth))
                    return false;
                return CheckData.ImageHeight == this.Bititem.ImageHeight;
            }

            /// <summary>
            /// Applies the same four equality tests as IsSameBitmap, combined into one condition.
            /// </summary>
            internal bool Matches(
              LibrarySolution.BitmapData CheckData)
            {
                if (!(CheckData.ImageInfo == this.Bititem.ImageInfo) || !(CheckData.ImageFileSize == this.Bititem.ImageFileSize) || !(CheckData.ImageWidth == this.Bititem.ImageWidth))
                    return false;
                return CheckData.ImageHeight == this.Bititem.ImageHeight;
            }
        }
        private partial class DrawPanelHandlers
        {
            /// <summary>
            /// The panel whose events these handlers serve; every undo, find and select call goes
            /// to it.
            /// </summary>
            public MainDraw DrawPannel;
            /// <summary>
            /// Window that owns the menus, screen refresh and item conversion helpers these
            /// handlers call back into.
            /// </summary>
            public MainWindow Owner;
            /// <summary>
            /// Project of the screen; passed to the auto-size check and the reference-setting
            /// lookup for the undo length.
            /// </summary>
            public ProjectData PData;
            /// <summary>
            /// Screen shown in the panel; it reserves new object and group keys and holds
            /// AllObjects, which undo restores write into.
            /// </summary>
            public ScreenData Screen;
            /// <summary>
            /// Last object key reserved by OnDrawItemNewAdd. It is the only field these handlers
            /// reassign.
            /// </summary>
            public int DrawKey;

            /// <summary>
            /// Outside Diagnosis mode this reserves a new object key for the added shape and passes
            /// it to DrawItemUpdateOrNewADD as a new add.
            /// </summary>
            internal void OnDrawItemNewAdd(ShapeEx AddItem)
            {
                if (this.DrawPannel.SimulationMode != SimulationModes.Diagnosis)
                {
                    // A true result from ObjectAddMaxCheck abandons the add before a key is
                    // reserved, and also skips the delete-menu refresh below.
                    if (this.Owner.ObjectAddMaxCheck(this.PData, this.Screen, AddItem))
                        return;
                    this.DrawKey = this.Screen.CreateScreenObjectNo(null);
                    this.Owner.DrawItemUpdateOrNewADD(this.DrawPannel, this.Screen, AddItem, this.DrawKey, MainWindow.DrawItemFuncType.ItemNewAdd);
                }
                // Runs in any mode, including Diagnosis, so the delete-all command state always
                // follows the screen's contents.
                this.Owner.AllDeleteEnableDisable(this.Screen);
            }

            /// <summary>
            /// Records shapes that were just added as one undo entry. It does this only in Normal
            /// mode and only for a non-empty list.
            /// </summary>
            internal void OnDrawItemAdd(List<ShapeEx> e)
            {
                if (this.DrawPannel.SimulationMode != SimulationModes.Normal || e.Count == 0)
                    return;
                // One snapshot entry is built per top-level shape. A loose item gives an entry
                // with one object, and a group gives an entry flagged isGroup that holds its key
                // and every non-null child's data.
                ClipShapeExItems item = new ClipShapeExItems();
                foreach (ShapeEx o in e)
                {
                    switch (o.ItemType)
                    {
                        case GroupTypes.Item:
                            ClipShapeExItem clipShapeExItem1 = new ClipShapeExItem();
                            clipShapeExItem1.isGroup = false;
                            // The shape's object data is passed through DrawItemTrans, and the
                            // resulting shape's ObjectData is what gets stored in the snapshot.
                            ShapeEx shapeEx1 = this.Owner.DrawItemTrans(this.DrawPannel, o.ObjectData, false, true, false);
                            clipShapeExItem1.items.Add(shapeEx1.ObjectData);
                            item.items.Add(clipShapeExItem1);
                            continue;
                        case GroupTypes.Group:
                            ClipShapeExItem clipShapeExItem2 = new ClipShapeExItem();
                            clipShapeExItem2.isGroup = true;
                            clipShapeExItem2.Key = o.GroupKey;
                            MainWindow.GroupItemList groupItemList = new MainWindow.GroupItemList();
                            groupItemList.GroupNumber = o.GroupKey;
                            // The group is treated as a Panel, and its Children are enumerated as
                            // ShapeEx. Null children are skipped.
                            foreach (ShapeEx child in (o as Panel).Children)
                            {
                                if (child != null)
                                {
                                    ShapeEx shapeEx2 = this.Owner.DrawItemTrans(this.DrawPannel, child.ObjectData, false, true, false);
                                    clipShapeExItem2.items.Add(shapeEx2.ObjectData);
                                }
                                else
                                    continue;
                            }
                            item.items.Add(clipShapeExItem2);
                            continue;
                        // Item types other than Item and Group add nothing to the snapshot.
                        default:
                            continue;
                    }
                }
                // The whole batch becomes a single undo step, so undoing reverses every shape
                // added by this event together.
                this.DrawPannel.UndoListAdd(item);
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.AllDeleteEnableDisable(this.Screen);
            }

            /// <summary>
            /// Undo/redo callback for an add entry; only the first info's Copyitems is read. When
            /// isDelete is true, the snapshot's shapes are removed again. Otherwise they are
            /// recreated with new keys.
            /// </summary>
            internal void OnUndoListAdd(
              MainDraw.UndoListModifyInfos Item,
              bool isDelete)
            {
                ClipShapeExItems copyitems = Item.Items[0].Copyitems;
                if (isDelete)
                {
                    List<ShapeEx> Items = new List<ShapeEx>();
                    // Each shape is located by key: a group by its group key, and a loose item by
                    // the object key of its single stored object. Entries whose shape is no longer
                    // on the panel are skipped.
                    foreach (ClipShapeExItem clipShapeExItem in copyitems.items)
                    {
                        ShapeEx shapeEx = null;
                        if (clipShapeExItem.isGroup)
                            shapeEx = this.DrawPannel.FindGroup(clipShapeExItem.Key);
                        else
                            shapeEx = this.DrawPannel.FindItem(clipShapeExItem.items[0].GetObjectKey());
                        if (shapeEx == null)
                            continue;
                        Items.Add(shapeEx);
                    }
                    this.DrawPannel.itemDelete(Items, false);
                    // After the deletion the panel's top item, if any, becomes the selection, so
                    // the property menus have a target.
                    ShapeEx ex = this.DrawPannel.FindTopitem();
                    if (ex != null)
                        this.DrawPannel.SelecteItem(new List<ShapeEx>()
            {
              ex
            });
                }
                else
                {
                    // Clears the selection first, so that only the recreated shapes end up
                    // selected at the end.
                    this.DrawPannel.SelectAllNone(false);
                    List<ShapeEx> shapeExList = new List<ShapeEx>();
                    for (int index = 0; index < copyitems.items.Count; ++index)
                    {
                        ClipShapeExItem clipShapeExItem = copyitems.items[index];
                        if (clipShapeExItem.isGroup)
                        {
                            MainWindow.GroupItemList groupItemList = new MainWindow.GroupItemList();
                            // A recreated group gets a new group number, and each member gets a
                            // new object key, rather than reusing the keys stored in the snapshot.
                            groupItemList.GroupNumber = this.Screen.CreateScreenGroupNo();
                            List<int> objectKeys = new List<int>();
                            // Keys are reserved before any member is added to AllObjects, so each
                            // call is given the keys already reserved in this loop. For example, a
                            // three-member group calls CreateScreenObjectNo with 0, then 1, then 2
                            // keys in the list.
                            for (int i = 0; i < clipShapeExItem.items.Count; ++i)
                                objectKeys.Add(this.Screen.CreateScreenObjectNo(objectKeys));
                            for (int index1 = 0; index1 < clipShapeExItem.items.Count; ++index1)
                            {
                                GraphicsCommStruct graphicsCommStruct = clipShapeExItem.items[index1];
                                GraphicsLayer graphicsLayerItem = graphicsCommStruct.GetGraphicsLayerItem();
                                // New keys are written into the stored layer before DrawItemTrans,
                                // so the shape built from it carries the new key and group ID.
                                graphicsLayerItem.ObjectKey = objectKeys[index1];
                                graphicsLayerItem.GroupID = groupItemList.GroupNumber;
                                ShapeEx shapeEx = this.Owner.DrawItemTrans(this.DrawPannel, graphicsCommStruct, false, true, false);
                                groupItemList.items.Add(shapeEx);
                            }
                            // Members go into AllObjects only after every shape is built, and then
                            // the group is rebuilt on the panel. An index of -1 is passed here,
                            // while the delete restore passes a saved index instead.
                            foreach (ShapeEx shapeEx in groupItemList.items)
                                this.Screen.AllObjects.Add(shapeEx.ObjectData);
                            shapeExList.Add(this.DrawPannel.GroupUndoListLoad(groupItemList.items, groupItemList.GroupNumber, -1));
                        }
                        else
                        {
                            GraphicsCommStruct graphicsCommStruct = clipShapeExItem.items[0];
                            GraphicsLayer graphicsLayerItem = graphicsCommStruct.GetGraphicsLayerItem();
                            // A loose item gets one fresh key with no reserved list, because it is
                            // built and added to AllObjects right away.
                            graphicsLayerItem.ObjectKey = this.Screen.CreateScreenObjectNo(null);
                            ShapeEx shapeEx = this.Owner.DrawItemTrans(this.DrawPannel, graphicsCommStruct, false, true, false);
                            this.Screen.AllObjects.Add(shapeEx.ObjectData);
                            this.DrawPannel.DrawitemUndoListADD(shapeEx, -1);
                            shapeExList.Add(shapeEx);
                        }
                    }
                    this.DrawPannel.SelecteItem(shapeExList);
                }
                this.Owner.AllDeleteEnableDisable(this.Screen);
            }

            /// <summary>
            /// Clears insert mode on every panel other than this one, so that only one panel can be
            /// placing a shape. It then resets the figure selection. The argument is not read.
            /// </summary>
            internal void OnItemAddCompleteOrCancel(int e)
            {
                // The last active tab's panel is handled first, even if its screen is not reached
                // by the scan below.
                if (this.DrawPannel != this.Owner.TabLastDrawPanel && this.Owner.TabLastDrawPanel != null && this.Owner.TabLastDrawPanel.isInserting)
                    this.Owner.TabLastDrawPanel.InsertCancel(false);
                // Scans every screen of every open project for its docked panel. Only a
                // DocumentPanel whose content is exactly a MainDraw, and not a subclass, is
                // considered.
                foreach (ProjectData project in this.Owner.ALLPROJECT)
                {
                    foreach (ScreenData allScreen in project.AllScreens)
                    {
                        object oData = this.Owner.DockMain_GetScreenData(project, allScreen);
                        if (oData != null && oData.GetType() == typeof(DocumentPanel))
                        {
                            object content = (oData as DocumentPanel)?.Content;
                            if (content != null && content.GetType() == typeof(MainDraw))
                            {
                                MainDraw mainDraw = (MainDraw)content;
                                if (this.DrawPannel != mainDraw)
                                {
                                    // Another panel that is still inserting is cancelled with
                                    // InsertCancel(false); this panel itself is skipped.
                                    if (this.DrawPannel != mainDraw && mainDraw.isInserting)
                                        mainDraw.InsertCancel(false);
                                }
                                else
                                    continue;
                            }
                        }
                    }
                }
                this.Owner.initFigureSelected();
            }

            /// <summary>
            /// Outside Diagnosis mode this opens the item's update through DrawItemUpdateOrNewADD.
            /// A true result means the change was accepted and must be recorded for undo.
            /// </summary>
            internal void OnItemDoubleClick(ShapeEx item)
            {
                if (this.DrawPannel.SimulationMode == SimulationModes.Diagnosis)
                    return;
                if (this.Owner.DrawItemUpdateOrNewADD(this.DrawPannel, this.Screen, item, item.Key, MainWindow.DrawItemFuncType.ItemUpdate))
                {
                    // Fixed-size objects are re-checked against the edited item before the screen
                    // refresh, so the refresh shows the adjusted size.
                    FixedObejctAutoSize.SizeChangeObjectCheck(this.PData, this.DrawPannel, new List<ShapeEx>()
          {
            item
          });
                    this.Owner.RefreshScreentemp(this.Screen);
                    // The undo entry is built from the BeforeData and UpdateData panel tags, which
                    // must hold the item's data before and after the edit when this line runs.
                    this.DrawPannel.UndoListUpdate((GraphicsCommStruct)this.DrawPannel.GetTag("BeforeData"), (GraphicsCommStruct)this.DrawPannel.GetTag("UpdateData"));
                    // A member of a group changes the group's outline, so the parent group is
                    // refreshed by its key.
                    if (item.isParentGroup)
                        this.DrawPannel.GroupRefresh(item.GroupKey);
                    this.DrawPannel.SetTag("BeforeData", null);
                    this.DrawPannel.SetTag("UpdateData", null);
                }
                else
                {
                    // Both tags are cleared on either result, so a later double-click never
                    // records stale snapshots.
                    this.DrawPannel.SetTag("BeforeData", null);
                    this.DrawPannel.SetTag("UpdateData", null);
                }
            }

            /// <summary>
            /// Undo/redo callback for an item update: applies the stored data through the owner,
            /// reselects the resulting shape and refreshes the screen.
            /// </summary>
            internal void OnUndoListModify(GraphicsCommStruct exx)
            {
                ShapeEx shapeEx = this.Owner.DrawitemUndoListUpdate(this.DrawPannel, exx);
                this.DrawPannel.SelecteItemRefresh(new List<ShapeEx>()
        {
          shapeEx
        });
                this.Owner.RefreshScreentemp(this.Screen);
            }

            /// <summary>
            /// In Normal mode this applies CharSetting's Display to every Char entry of each item,
            /// or of each group child, and records copies of the data before and after as one undo
            /// step. Other CharSetting values are stored in AfterChar but not applied here.
            /// </summary>
            internal void OnTextChanged(
              List<ShapeEx> Items,
              CharSetting CharSetting)
            {
                if (this.DrawPannel.SimulationMode != SimulationModes.Normal)
                    return;
                // One info is created per top-level item. Groups are keyed by GroupKey with one
                // dictionary entry per child key, and loose items are keyed by their own Key.
                MainDraw.UndoListModifyInfos UndoItems = new MainDraw.UndoListModifyInfos();
                foreach (ShapeEx Item in Items)
                {
                    MainDraw.UndoListModifyInfo info = new MainDraw.UndoListModifyInfo();
                    info.Key = Item.Key;
                    // AfterChar is a copy, and each Char entry gets its own copy of its Display,
                    // so later changes to the caller's CharSetting do not reach the shapes.
                    info.AfterChar = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.CharSetting>(CharSetting);
                    info.DicBeforeGraphicsLayer = new Dictionary<int, GraphicsCommStruct>();
                    info.DicAfterGraphicsLayer = new Dictionary<int, GraphicsCommStruct>();
                    if (Item.ItemType == GroupTypes.Group)
                    {
                        info.isGroup = true;
                        info.Key = Item.GroupKey;
                        foreach (ShapeEx child in (Item as Panel).Children)
                        {
                            GraphicsLayer graphicsLayer = ((HwCommStruct)child.ObjectData)["GraphicLayer"] as GraphicsLayer;
                            // The before copy must be taken before the Display loop changes the
                            // layer, and the after copy after it. Swapping these steps would make
                            // undo and redo identical.
                            info.DicBeforeGraphicsLayer.Add(child.Key, sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(child.ObjectData));
                            for (int index = 0; index < graphicsLayer.Char.Count; ++index)
                                graphicsLayer.Char[index].Display = sydetro.iasm.Convert.CopyHwCommStruct<CharDisplay>(info.AfterChar.Display);
                            child.InvalidateVisual();
                            info.DicAfterGraphicsLayer.Add(child.Key, sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(child.ObjectData));
                        }
                    }
                    else
                    {
                        info.isGroup = false;
                        GraphicsLayer graphicsLayer = ((HwCommStruct)Item.ObjectData)["GraphicLayer"] as GraphicsLayer;
                        info.DicBeforeGraphicsLayer.Add(info.Key, sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(Item.ObjectData));
                        for (int index = 0; index < graphicsLayer.Char.Count; ++index)
                            graphicsLayer.Char[index].Display = sydetro.iasm.Convert.CopyHwCommStruct<CharDisplay>(info.AfterChar.Display);
                        Item.InvalidateVisual();
                        info.DicAfterGraphicsLayer.Add(info.Key, sydetro.iasm.Convert.CopyHwCommStruct<GraphicsCommStruct>(Item.ObjectData));
                    }
                    UndoItems.Items.Add(info);
                }
                // Registering happens after every item is changed, so the panel receives one undo
                // step for the whole selection.
                this.DrawPannel.UndoListTextChange(UndoItems);
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.AllDeleteEnableDisable(this.Screen);
            }

            /// <summary>
            /// Restores text display settings from a text-change entry. When isUndo is false the
            /// before copies are used, and when it is true the after copies are used.
            /// </summary>
            internal void OnUndoListTextChange(
              MainDraw.UndoListModifyInfos Item,
              bool isUndo)
            {
                for (int index = 0; index < Item.Items.Count; ++index)
                {
                    MainDraw.UndoListModifyInfo undoListModifyInfo = Item.Items[index];
                    ShapeEx shapeEx1 = null;
                    ShapeEx shapeEx2 = null;
                    GraphicsCommStruct graphicsCommStruct;
                    if (undoListModifyInfo.isGroup)
                    {
                        shapeEx1 = this.DrawPannel.FindGroup(undoListModifyInfo.Key);
                        // Each group child is looked up again on the panel by its key, and its
                        // copy is fetched by the same key. A child that was not in the group when
                        // the entry was made throws KeyNotFoundException.
                        foreach (ShapeEx child in (shapeEx1 as Panel).Children)
                        {
                            shapeEx2 = this.DrawPannel.FindItem(child.Key);
                            if (!isUndo)
                                graphicsCommStruct = undoListModifyInfo.DicBeforeGraphicsLayer[child.Key];
                            else
                                graphicsCommStruct = undoListModifyInfo.DicAfterGraphicsLayer[child.Key];
                            GraphicsLayer graphicsLayer1 = ((HwCommStruct)shapeEx2.ObjectData)["GraphicLayer"] as GraphicsLayer;
                            GraphicsLayer graphicsLayer2 = ((HwCommStruct)graphicsCommStruct)["GraphicLayer"] as GraphicsLayer;
                            // Display is copied index by index up to the live layer's Char count,
                            // so the stored copy must have at least as many Char entries as the
                            // live shape.
                            for (int index1 = 0; index1 < graphicsLayer1.Char.Count; ++index1)
                                graphicsLayer1.Char[index1].Display = graphicsLayer2.Char[index1].Display;
                            shapeEx2.InvalidateVisual();
                        }
                        // Children are redrawn one by one, and then the group shape itself, so the
                        // group's visual reflects the restored text.
                        shapeEx1.InvalidateVisual();
                    }
                    else
                    {
                        shapeEx1 = this.DrawPannel.FindItem(undoListModifyInfo.Key);
                        if (!isUndo)
                            graphicsCommStruct = undoListModifyInfo.DicBeforeGraphicsLayer[shapeEx1.Key];
                        else
                            graphicsCommStruct = undoListModifyInfo.DicAfterGraphicsLayer[shapeEx1.Key];
                        GraphicsLayer graphicsLayer3 = ((HwCommStruct)shapeEx1.ObjectData)["GraphicLayer"] as GraphicsLayer;
                        GraphicsLayer graphicsLayer4 = ((HwCommStruct)graphicsCommStruct)["GraphicLayer"] as GraphicsLayer;
                        for (int index1 = 0; index1 < graphicsLayer3.Char.Count; ++index1)
                            graphicsLayer3.Char[index1].Display = graphicsLayer4.Char[index1].Display;
                        shapeEx1.InvalidateVisual();
                    }
                }
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.AllDeleteEnableDisable(this.Screen);
            }

            /// <summary>
            /// In Normal mode this marks the screen data state on the owner's LastProjectData, and
            /// then, when isUndoList is true, records the deleted shapes for undo. Undo callbacks
            /// can call it with false, so that no new entry is made.
            /// </summary>
            internal void OnItemRemove(List<ShapeEx> Deleteitem, bool isUndoList)
            {
                if (this.DrawPannel.SimulationMode != SimulationModes.Normal)
                    return;
                this.Owner.CheckDataState(this.Owner.LastProjectData, ObjectList.Screen);
                if (isUndoList)
                {
                    ClipShapeExItems item = new ClipShapeExItems();
                    foreach (ShapeEx shapeEx1 in Deleteitem)
                    {
                        // Shapes without object data are left out of the snapshot entirely; apart
                        // from that, the snapshot is built as in OnDrawItemAdd.
                        if (shapeEx1.ObjectData == null)
                            continue;
                        switch (shapeEx1.ItemType)
                        {
                            case GroupTypes.Item:
                                ClipShapeExItem clipShapeExItem1 = new ClipShapeExItem();
                                clipShapeExItem1.isGroup = false;
                                // DrawItemTrans gets false for its third flag here, while the add
                                // path passes true.
                                ShapeEx shapeEx2 = this.Owner.DrawItemTrans(this.DrawPannel, shapeEx1.ObjectData, false, false, false);
                                clipShapeExItem1.items.Add(shapeEx2.ObjectData);
                                item.items.Add(clipShapeExItem1);
                                continue;
                            case GroupTypes.Group:
                                ClipShapeExItem clipShapeExItem2 = new ClipShapeExItem();
                                clipShapeExItem2.isGroup = true;
                                clipShapeExItem2.Key = shapeEx1.GroupKey;
                                MainWindow.GroupItemList groupItemList = new MainWindow.GroupItemList();
                                groupItemList.GroupNumber = shapeEx1.GroupKey;
                                foreach (ShapeEx child in (shapeEx1 as Panel).Children)
                                {
                                    if (child != null)
                                    {
                                        ShapeEx shapeEx3 = this.Owner.DrawItemTrans(this.DrawPannel, child.ObjectData, false, false, false);
                                        clipShapeExItem2.items.Add(shapeEx3.ObjectData);
                                    }
                                    else
                                        continue;
                                }
                                item.items.Add(clipShapeExItem2);
                                continue;
                            default:
                                continue;
                        }
                    }
                    // The UIBeforeIndex and DataBeforeIndex tags must hold the deleted shapes'
                    // former positions in the panel and in AllObjects, so that a later restore can
                    // put each one back where it was.
                    this.DrawPannel.UndoListDelete(item, (List<int>)this.DrawPannel.GetTag("UIBeforeIndex"), (List<int>)this.DrawPannel.GetTag("DataBeforeIndex"));
                }
                // Refresh and delete-menu update run whether or not an undo entry was made.
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.AllDeleteEnableDisable(this.Screen);
            }

            /// <summary>
            /// Undo/redo callback for a delete entry. When isDelete is true, the shapes are deleted
            /// again by key. Otherwise they are rebuilt with fresh keys at their saved positions.
            /// </summary>
            internal void OnUndoListDelete(
              MainDraw.UndoListModifyInfos Item,
              bool isDelete)
            {
                ClipShapeExItems copyitems = Item.Items[0].Copyitems;
                if (isDelete)
                {
                    List<ShapeEx> Items = new List<ShapeEx>();
                    foreach (ClipShapeExItem clipShapeExItem in copyitems.items)
                    {
                        ShapeEx shapeEx = null;
                        if (clipShapeExItem.isGroup)
                            shapeEx = this.DrawPannel.FindGroup(clipShapeExItem.Key);
                        else
                            shapeEx = this.DrawPannel.FindItem(clipShapeExItem.items[0].GetObjectKey());
                        if (shapeEx == null)
                            continue;
                        Items.Add(shapeEx);
                    }
                    // Unlike the add callback, nothing is reselected after the deletion.
                    this.DrawPannel.itemDelete(Items, false);
                }
                else
                {
                    this.DrawPannel.SelectAllNone(false);
                    List<ShapeEx> ex = new List<ShapeEx>();
                    // index1 counts individual objects across all entries, and index2 counts
                    // entries. For a loose item, a three-member group and a loose item, the data
                    // indices used are 0, 1 to 3 and 4, and the UI indices are 0, 1 and 2.
                    int index1 = 0;
                    for (int index2 = 0; index2 < copyitems.items.Count; ++index2)
                    {
                        ClipShapeExItem clipShapeExItem = copyitems.items[index2];
                        if (clipShapeExItem.isGroup)
                        {
                            MainWindow.GroupItemList groupItemList = new MainWindow.GroupItemList();
                            groupItemList.GroupNumber = this.Screen.CreateScreenGroupNo();
                            List<int> objectKeys = new List<int>();
                            for (int index3 = 0; index3 < clipShapeExItem.items.Count; ++index3)
                                objectKeys.Add(this.Screen.CreateScreenObjectNo(objectKeys));
                            for (int index4 = 0; index4 < clipShapeExItem.items.Count; ++index4)
                            {
                                GraphicsCommStruct graphicsCommStruct = clipShapeExItem.items[index4];
                                GraphicsLayer graphicsLayerItem = graphicsCommStruct.GetGraphicsLayerItem();
                                graphicsLayerItem.ObjectKey = objectKeys[index4];
                                graphicsLayerItem.GroupID = groupItemList.GroupNumber;
                                ShapeEx shapeEx = this.Owner.DrawItemTrans(this.DrawPannel, graphicsCommStruct, false, true, false);
                                groupItemList.items.Add(shapeEx);
                            }
                            foreach (ShapeEx shapeEx in groupItemList.items)
                            {
                                // Members are inserted one after another at the saved data
                                // positions, so DataDeleteIndex must list them in the order the
                                // snapshot holds them.
                                this.Screen.AllObjects.Insert(Item.DataDeleteIndex[index1], shapeEx.ObjectData);
                                ++index1;
                            }
                            // The rebuilt group goes back to its saved panel position instead of
                            // the -1 used when redoing an add.
                            ex.Add(this.DrawPannel.GroupUndoListLoad(groupItemList.items, groupItemList.GroupNumber, Item.UIDeleteIndex[index2]));
                        }
                        else
                        {
                            GraphicsCommStruct graphicsCommStruct = clipShapeExItem.items[0];
                            GraphicsLayer graphicsLayerItem = graphicsCommStruct.GetGraphicsLayerItem();
                            graphicsLayerItem.ObjectKey = this.Screen.CreateScreenObjectNo(null);
                            // The last DrawItemTrans flag is true on this path only.
                            ShapeEx shapeEx = this.Owner.DrawItemTrans(this.DrawPannel, graphicsCommStruct, false, true, true);
                            this.Screen.AllObjects.Insert(Item.DataDeleteIndex[index1], shapeEx.ObjectData);
                            this.DrawPannel.DrawitemUndoListADD(shapeEx, Item.UIDeleteIndex[index2]);
                            ex.Add(shapeEx);
                            ++index1;
                        }
                    }
                    this.DrawPannel.SelecteItem(ex);
                }
                this.Owner.AllDeleteEnableDisable(this.Screen);
            }

            /// <summary>
            /// Outside Diagnosis mode this updates animation points for the moved shapes, records
            /// the move for undo and refreshes the screen and pointer/shape info.
            /// </summary>
            internal void OnMoveChange(
              List<ShapeEx> ex)
            {
                if (this.DrawPannel.SimulationMode == SimulationModes.Diagnosis)
                    return;
                this.Owner.AnimationMoveChangePoint(ex);
                this.DrawPannel.UndoListMove(ex);
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.MousePosAndShapeExInfo(this.DrawPannel, this.DrawPannel.GetPannelPos);
            }

            /// <summary>
            /// In Normal mode this runs the fixed-size check on the resized shapes, then updates
            /// animation points and records the resize for undo on a separate copy of the list.
            /// </summary>
            internal void OnSizeChange(
              List<ShapeEx> ChangeData)
            {
                if (this.DrawPannel.SimulationMode != SimulationModes.Normal)
                    return;
                // A new list holding the same shape references, so later changes to the caller's
                // ChangeData list do not change what animation and undo receive.
                List<ShapeEx> shapeExList = new List<ShapeEx>();
                foreach (ShapeEx shapeEx in ChangeData)
                {
                    shapeExList.Add(shapeEx);
                }
                FixedObejctAutoSize.SizeChangeObjectCheck(this.PData, this.DrawPannel, ChangeData);
                this.Owner.AnimationMoveChangePoint(shapeExList);
                this.DrawPannel.UndoListSize(shapeExList);
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.MousePosAndShapeExInfo(this.DrawPannel, this.DrawPannel.GetPannelPos);
            }

            /// <summary>
            /// Outside Diagnosis mode this only refreshes the screen and the pointer/shape info; no
            /// undo entry is recorded here for a rotation.
            /// </summary>
            internal void OnAngleChange(ShapeEx data)
            {
                if (this.DrawPannel.SimulationMode == SimulationModes.Diagnosis)
                    return;
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.MousePosAndShapeExInfo(this.DrawPannel, this.DrawPannel.GetPannelPos);
            }

            /// <summary>
            /// In Normal mode this only refreshes the screen after an alignment; neither argument
            /// is read.
            /// </summary>
            internal void OnItemAlignment(MainDraw.AlignmentInfo e, bool isGroup)
            {
                if (this.DrawPannel.SimulationMode != SimulationModes.Normal)
                    return;
                this.Owner.RefreshScreentemp(this.Screen);
            }

            /// <summary>
            /// In Normal mode this refreshes the screen and pointer/shape info after a group
            /// change.
            /// </summary>
            internal void OnGroupChange(MainDraw e)
            {
                if (this.DrawPannel.SimulationMode != SimulationModes.Normal)
                    return;
                this.Owner.RefreshScreentemp(this.Screen);
                this.Owner.MousePosAndShapeExInfo(this.DrawPannel, this.DrawPannel.GetPannelPos);
            }

            /// <summary>
            /// Sets ribbon commands for the current selection. Any mode except Diagnosis is
            /// accepted, unlike handlers that require Normal. When e is false, the base menus are
            /// disabled.
            /// </summary>
            internal void OnItemSelected(bool e, List<ShapeEx> item)
            {
                if (this.DrawPannel.SimulationMode == SimulationModes.Diagnosis)
                    return;
                // The group and alignment checks run before e is looked at, so they also run when
                // e is false.
                this.Owner.ExcuteGroupEnableCheck(this.DrawPannel, item);
                this.Owner.ExcuteEditAlign(this.DrawPannel, item);
                if (e)
                {
                    // An empty selection disables the base menus but still falls through to the
                    // property view and RB15_7 below.
                    if (item.Count == 0)
                    {
                        this.Owner.DisableBaseMenu();
                    }
                    else
                    {
                        if (item.Count == 1)
                        {
                            if (item[0].ItemType == GroupTypes.Item)
                            {
                                // A single item with no object data returns at once, which skips
                                // the property view and the position info update.
                                if (item[0].ObjectData == null)
                                    return;
                                ObjectList val = item[0].ObjectData.GetObjectObjectList();
                                // LightShape and Curve items disable RB8_3, and other single items
                                // enable it.
                                if (val == ObjectList.LightShape || val == ObjectList.Curve)
                                    this.Owner.SetMenuEnable(this.Owner.RB8_3, false, new Action<object, bool>(this.Owner.MenuEnableExtension));
                                else
                                    this.Owner.SetMenuEnable(this.Owner.RB8_3, true, new Action<object, bool>(this.Owner.MenuEnableExtension));
                                this.Owner.CheckShapeEnableDisable(this.DrawPannel, item, val, this.PData);
                                this.Owner.SetMenuEnable(this.Owner.RB8_2, true, new Action<object, bool>(this.Owner.MenuEnableExtension));
                                // Rotation is off for IniText and ForwardText, on for types whose
                                // isShape is true, and off for everything else.
                                if (val == ObjectList.IniText || val == ObjectList.ForwardText)
                                    this.Owner.ExcuteRotation(false);
                                else if (val.isShape())
                                    this.Owner.ExcuteRotation(true);
                                else
                                    this.Owner.ExcuteRotation(false);
                            }
                            else
                            {
                                // A single selected group disables RB8_2, RB8_3 and rotation.
                                this.Owner.SetMenuEnable(this.Owner.RB8_2, false, new Action<object, bool>(this.Owner.MenuEnableExtension));
                                this.Owner.SetMenuEnable(this.Owner.RB8_3, false, new Action<object, bool>(this.Owner.MenuEnableExtension));
                                this.Owner.ExcuteRotation(false);
                            }
                        }
                        else
                        {
                            // Rotation is enabled for a multi-selection once any non-text object
                            // is a shape. For example, a ForwardText plus a shape enables it,
                            // while two texts leave it off. The loop stops at the first shape.
                            bool flag = false;
                            foreach (ShapeEx shapeEx in item)
                            {
                                if (shapeEx.ObjectData == null)
                                    continue;
                                ObjectList objectObjectList = shapeEx.ObjectData.GetObjectObjectList();
                                if (objectObjectList == ObjectList.IniText || objectObjectList == ObjectList.ForwardText)
                                    continue;
                                flag = objectObjectList.isShape();
                                if (flag)
                                    break;
                            }
                            if (flag)
                                this.Owner.ExcuteRotation(true);
                            else
                                this.Owner.ExcuteRotation(false);
                            this.Owner.SetMenuEnable(this.Owner.RB8_2, false, new Action<object, bool>(this.Owner.MenuEnableExtension));
                            this.Owner.SetMenuEnable(this.Owner.RB8_3, false, new Action<object, bool>(this.Owner.MenuEnableExtension));
                        }
                        // These commands, the size and order commands and the default settings
                        // apply to any non-empty selection.
                        this.Owner.SetMenuEnable(this.Owner.RB8_1, true, new Action<object, bool>(this.Owner.MenuEnableExtension));
                        this.Owner.SetMenuEnable(this.Owner.RB7_3, true, new Action<object, bool>(this.Owner.MenuEnableExtension));
                        this.Owner.SetMenuEnable(this.Owner.RB7_5, true, new Action<object, bool>(this.Owner.MenuEnableExtension));
                        this.Owner.ExcuteSizeChange(item.Count);
                        this.Owner.ExcuteOrder(true);
                        this.Owner.ExcuteDeafult(this.DrawPannel, item);
                    }
                    this.Owner.ExcuteProperty(this.DrawPannel, item);
                    this.Owner.SetMenuEnable(this.Owner.RB15_7, true, new Action<object, bool>(this.Owner.MenuEnableExtension));
                }
                else
                    this.Owner.DisableBaseMenu();
                this.Owner.MousePosAndShapeExInfo(this.DrawPannel, this.DrawPannel.GetPannelPos);
            }

            /// <summary>
            /// Runs after each undo or redo change. It caps the stored history at the project's
            /// undo-length setting, or at 20 when the setting is missing or not a number, and then
            /// updates the undo/redo buttons and the undo list.
            /// </summary>
            internal void OnUndoRedo(int e)
            {
                ReferenceStruct refInfo = ReferenceFileFunc.Get_RefInfo(this.PData, ReferenceFileFunc.MENUSETTING_PROJECT_UTILITY_UTILITYUNDOLISTMAXLENGTH);
                int maxLength = 20;
                if (refInfo != null && refInfo.Default.isNumber())
                    maxLength = refInfo.Default.ToInteger();
                // UndoRemove is called at most once per event. For example, with a limit of 20, 15
                // undo steps plus 6 redo steps make 21, which is over the limit, so one removal is
                // made.
                if (this.DrawPannel.DefaultUndoManager.UndoCount + this.DrawPannel.DefaultUndoManager.RedoCount > maxLength)
                    this.DrawPannel.DefaultUndoManager.UndoRemove();
                this.Owner.SetMenuEnable(this.Owner.RB7_1, this.DrawPannel.DefaultUndoManager.CanUndo, new Action<object, bool>(this.Owner.MenuEnableExtension));
                this.Owner.SetMenuEnable(this.Owner.RB7_2, this.DrawPannel.DefaultUndoManager.CanRedo, new Action<object, bool>(this.Owner.MenuEnableExtension));
                // The undo list view is reloaded from this panel after trimming, so it shows the
                // trimmed history.
                this.Owner.UrUndoList.Load(this.DrawPannel);
            }
        }
    }
}
