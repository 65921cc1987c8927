/*
 * Connects the editor to its drawing panel by assigning callbacks on LastDrawPanel. The callbacks
 * cover adding, removing, updating, moving, resizing, grouping, aligning, drag-copying and
 * selecting items, plus zoom, snap grid, screen size and keyboard shortcuts. Most edit callbacks
 * record an undo entry, refresh the screen display and often the group manager; the matching undo
 * callbacks replay a stored copy by deleting or re-pasting items. The panel's tags pass state
 * between calls: "UIBeforeIndex" and "DataBeforeIndex" for removals, "BeforeData" and "UpdateData"
 * for edits, and "project" for saving. The lambdas read LastDrawPanel when they run, not when they
 * are assigned.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using sydetro.Wpf.Tool.BDEditor;
using sydetro.Base;
using sydetro.Win.Tool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using static sydetro.Wpf.Tool.BDEditor.MainDraw;
#nullable disable
#pragma warning disable CS1591 // 필수 XML 주석이 누락됨
namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Wires item creation: new-item placement, recording added items for undo, replaying those
        /// adds on undo or redo, and custom-item mouse and drawing hooks.
        /// </summary>
        private void Init_ItemAdd()
        {
            // A new item is placed only when the panel has screen data. It gets a fresh number
            // from CreateScreenObjectNo and goes through the shared add/update routine in
            // ItemNewAdd mode.
            LastDrawPanel.EventDrawItemNewAdd = (AddItem) =>
            {
                if (LastDrawPanel.ScData == null)
                    return;
                DrawItemUpdateOrNewADD(LastDrawPanel, LastDrawPanel.ScData, AddItem, CreateScreenObjectNo(LastDrawPanel.ScData), DrawItemFuncType.ItemNewAdd);
            };
            LastDrawPanel.EventDrawItemAdd = (List<ShapeEx> items) =>
            {
                // An empty add records nothing, so no empty undo entry is created.
                if (items.Count == 0)
                    return;
                // The undo entry holds a clipboard-style copy of the added items, which the undo
                // handler below later finds or re-pastes.
                LastDrawPanel.UndoListAdd(ClipBoardItem_Copy(LastDrawPanel, LastDrawPanel.ScData, items, false, true));
                // The group manager only needs a refresh when at least one added shape is a group.
                ShapeEx? a = items.Find(CheckData => CheckData.ItemType == GroupTypes.Group);
                if (a != null)
                    GroupManagerRefresh();
                ScreenDisplayRefresh(LastDrawPanel, LastDrawPanel.ScData);
                ExcuteALLDelete(LastDrawPanel.ItemCount);
            };
            // Replays an add entry. isDelete true removes the recorded items from the panel; false
            // pastes the stored copy back at its recorded point.
            LastDrawPanel.UndoListAddEvent = (MainDraw.UndoListModifyInfos Item, bool isDelete) =>
            {
                // Only the first entry of the undo record is read; its copy holds every item of
                // that add.
                ClipShapeExItems Copyinfo = Item.Items[0].Copyitems;
                if (isDelete)
                {
                    List<ShapeEx> items = new();
                    // Groups are found by their group key. Plain items are found by the object key
                    // of their first stored data struct.
                    foreach (ClipShapeExItem x in Copyinfo.items)
                    {
                        ShapeEx? Object = null;
                        if (x.isGroup)
                            Object = LastDrawPanel.FindGroup(x.Key);
                        else
                            Object = LastDrawPanel.FindItem(GetObjectKey(x.items[0] as EditorCommStruct));

                        // An item that cannot be found shows a message and is skipped, so the
                        // remaining items are still deleted.
                        if (Object == null)
                        {
                            System.Windows.Forms.MessageBox.Show("내부 버그 - 삭제가 되지 않는 버그");
                            continue;
                        }
                        items.Add(Object);
                    }
                    LastDrawPanel.itemDelete(items, false);
                    // After the removal, the selection moves to the item FindTopitem returns, if
                    // there is one.
                    ShapeEx? sItem = LastDrawPanel.FindTopitem();
                    if (sItem != null)
                        LastDrawPanel.SelecteItem(new List<ShapeEx>() { sItem });
                }
                else
                    Edit_Paste(LastDrawPanel, LastDrawPanel.ScData, new Copyinfo(Copyinfo, true), CopyPointType.CopyPoint);
                GroupManagerRefresh();

            };

            LastDrawPanel.EventitemaddComplateOrCancel = (ex) =>
            {
                initFigureSelected();
            };


            // The mouse and drawing hooks compare exact runtime types, so a subclass of
            // BD_DrawCustomEx does not match.
            LastDrawPanel.EventCustomMouseDown = (item, pos) =>
            {
                if (item == null) return;
                System.Type Findtype = item.GetType();
                if (Findtype == typeof(BD_DrawCustomEx))
                {

                }
            };
            LastDrawPanel.EventCustomMouseMove = (item, pos) =>
            {
                if (item == null) return;
                System.Type Findtype = item.GetType();
                if (Findtype == typeof(BD_DrawCustomEx))
                {

                }
            };
            // Draws a custom item as a black rectangle filling its bounds, crossed corner to
            // corner by two white lines of width 2.
            LastDrawPanel.EventCustomDrawing = (item, Rect, gr) =>
            {
                if (item == null) return;
                System.Type Findtype = item.GetType();
                if (Findtype == typeof(BD_DrawCustomEx))
                {
                    gr.DrawRectangle(Brushes.Black, null, Rect);
                    gr.DrawLine(new Pen(Brushes.White, 2), Rect.TopLeft, Rect.BottomRight);
                    gr.DrawLine(new Pen(Brushes.White, 2), Rect.TopRight, Rect.BottomLeft);
                }
            };
        }
        /// <summary>
        /// Wires deletion: recording removed items with their former positions for undo, replaying
        /// deletes, and forwarding index and data removal to the Func handlers.
        /// </summary>
        private void Init_ItemRemove()
        {
            LastDrawPanel.EventItemRemove = (List<ShapeEx> Deleteitem, bool isUndoList) =>
            {
                // The undo entry stores the removed items together with the UI and data index
                // lists kept in the panel tags. The tags must hold List<int> or null for the casts
                // to succeed.
                if (isUndoList)
                    LastDrawPanel.UndoListDelete(ClipBoardItem_Copy(LastDrawPanel, LastDrawPanel.ScData, Deleteitem, false, true)
                        , (List<int>)LastDrawPanel.GetTag("UIBeforeIndex")
                        , (List<int>)LastDrawPanel.GetTag("DataBeforeIndex"));

                ScreenDisplayRefresh(LastDrawPanel, LastDrawPanel.ScData);
                GroupManagerRefresh();
            };

            // Replays a delete entry. It finds items the same way as the add handler, but it skips
            // missing items silently and does not change the selection.
            LastDrawPanel.UndoListDeleteEvent = (MainDraw.UndoListModifyInfos Item, bool isDelete) =>
            {
                ClipShapeExItems Copyinfo = Item.Items[0].Copyitems;
                if (isDelete)
                {
                    List<ShapeEx> items = new();
                    foreach (ClipShapeExItem x in Copyinfo.items)
                    {
                        ShapeEx? Object = null;
                        if (x.isGroup)
                            Object = LastDrawPanel.FindGroup(x.Key);
                        else
                            Object = LastDrawPanel.FindItem(GetObjectKey(x.items[0] as EditorCommStruct));

                        if (Object == null)
                        {
                            continue;
                        }
                        items.Add(Object);
                    }
                    LastDrawPanel.itemDelete(items, false);
                }
                else
                    Edit_Paste(LastDrawPanel, LastDrawPanel.ScData, new Copyinfo(Copyinfo, true) { DataDeleteIndex = Item.DataDeleteIndex, UIDeleteIndex = Item.UIDeleteIndex }
                        , CopyPointType.CopyPoint);
                GroupManagerRefresh();
            };

            LastDrawPanel.ActionRemoveIndexSave = (List<int> Data, IOrderedEnumerable<ShapeEx>
                items) =>
            {
                FuncActionRemoveIndexSave(Data, items);
            };

            LastDrawPanel.ActionRemoveData = (sItem) =>
            {
                // The removal callback given to FuncActionRemoveData does nothing.
                FuncActionRemoveData(sItem, (DeleteData) => { });
            };
        }
        private void Init_ItemUpdate()
        {
            // Double-clicking an item edits it in place through the shared routine, using the
            // item's own key. An undo entry is recorded only when the routine reports a change,
            // and it is built from the before/after snapshots in the panel tags.
            LastDrawPanel.EventItemDoubleClick = (item) =>
            {
                if (DrawItemUpdateOrNewADD(LastDrawPanel, LastDrawPanel.ScData, item, item.Key, DrawItemFuncType.ItemUpdate))
                {
                    ScreenDisplayRefresh(LastDrawPanel, LastDrawPanel.ScData);
                    LastDrawPanel.UndoListUpdate((EditorCommStruct)LastDrawPanel.GetTag("BeforeData"), (EditorCommStruct)LastDrawPanel.GetTag("UpdateData"));
                    LastDrawPanel.SetTag("BeforeData", null);
                    LastDrawPanel.SetTag("UpdateData", null);
                }
                else
                {
                    // Both snapshot tags are cleared on either outcome, so a cancelled edit cannot
                    // leak its snapshot into the next undo entry.
                    LastDrawPanel.SetTag("BeforeData", null);
                    LastDrawPanel.SetTag("UpdateData", null);
                }
            };

            LastDrawPanel.UndoListModifyEvent = (object ex) =>
            {
                // DrawitemUndoListUpdate applies the stored data struct and returns the affected
                // shape, which then becomes the refreshed selection.
                LastDrawPanel.SelecteItemRefresh(new List<ShapeEx>() { DrawitemUndoListUpdate(LastDrawPanel, (EditorCommStruct)ex) });
                ScreenDisplayRefresh(LastDrawPanel, LastDrawPanel.ScData);
            };

            LastDrawPanel.ActionModifyChange = (isRedo, AfteritemEx, BeforeitemEx) =>
            {
                FuncActionModifyChange(isRedo, AfteritemEx, BeforeitemEx);
            };
        }
        private void Init_ItemMove()
        {
            LastDrawPanel.EventMoveChange = (ex) =>
            {
                // A move undo entry is labelled with the application resource text looked up for
                // this key.
                LastDrawPanel.UndoListMove(ex, iasm.Module.GetAppResource("", "이동", "", "", ""));
                ScreenDisplayRefresh(LastDrawPanel, LastDrawPanel.ScData);
            };
            LastDrawPanel.UndoListMoveEvent = (ex) =>
            {
            };
        }

        private void Init_ItemSizeChange()
        {
            LastDrawPanel.EventRealTimeSizeChange = (data) =>
            {

            };
            LastDrawPanel.EventSizeChange = (ChangeData) =>
            {
                // The changed items are copied into a new list, so the undo entry keeps its own
                // list.
                List<ShapeEx> FindData = new List<ShapeEx>();
                foreach (var item in ChangeData)
                {
                    FindData.Add(item);
                }
                ScreenDisplayRefresh(LastDrawPanel, LastDrawPanel.ScData);
                // Size undo entries are recorded with an empty label.
                LastDrawPanel.UndoListSize(FindData, "");
            };

            LastDrawPanel.UndoListSizeEvent = (ex) =>
            {

            };
        }
        private void init_ItemUndoReDo()
        {
            // Only an existing undo manager is replaced. The new manager and both of its stacks
            // start empty.
            if (LastDrawPanel.DefaultUndoManager != null)
            {
                LastDrawPanel.DefaultUndoManager = new UndoRedo.UndoManager();
                LastDrawPanel.DefaultUndoManager.RedoClear();
                LastDrawPanel.DefaultUndoManager.UndoClear();
            }
            UndoRedoCheck();
            LastDrawPanel.EventUnDoRedo = (ex) =>
            {
                // The undo and redo stacks share a cap of 50 entries. For example, 51 entries
                // after an action drop the oldest undo entry, leaving 50. Only one entry is
                // removed per event, so the total is reduced by one each time.
                int a = LastDrawPanel.DefaultUndoManager.UndoCount + LastDrawPanel.DefaultUndoManager.RedoCount;
                int maxcount = 50;

                if (a > maxcount)
                    LastDrawPanel.DefaultUndoManager.UndoRemove();
                UndoRedoCheck();
            };
        }
        private void Init_ItemGroup()
        {
            // Any group change redraws the screen display. Group index changes below also refresh
            // the group manager.
            LastDrawPanel.EventGroupChange = (ex) =>
            {
                ScreenDisplayRefresh(LastDrawPanel, LastDrawPanel.ScData);
            };

            LastDrawPanel.ActionGroupIndexChange = (Gitem) =>
            {
                FuncActionGroupIndexChange(Gitem);
                GroupManagerRefresh();
            };

            LastDrawPanel.ActionUnGroupIndexChange = (Gitem) =>
            {
                FuncActionUnGroupIndexChange(Gitem);
                GroupManagerRefresh();
            };
        }

        private void Init_ItemAlignment()
        {
            // Alignment and step-index callbacks are forwarded to the matching Func handlers. The
            // before-save, move and after-save actions pass the index information between them.
            LastDrawPanel.ActionAlignChange = (DataFindData, DataInsertData) =>
            {
                FuncActionAlignChange(DataFindData, DataInsertData);
            };
            LastDrawPanel.ActionCoreStepIndexBeforeSave = (Type, items, DataBeforeIndexInfo) =>
            {
                FuncActionCoreStepIndexBeforeSave(Type, items, DataBeforeIndexInfo);
            };
            LastDrawPanel.ActionCoreStepIndexMove = (Type, item, Check) =>
            {
                FuncActionCoreStepIndexMove(Type, item, Check);
            };
            LastDrawPanel.ActionCoreStepIndexAfterSave = (Type, items, DataAfterIndexInfo) =>
            {
                FuncActionCoreStepIndexAfterSave(Type, items, DataAfterIndexInfo);
            };
        }
        private void Init_ItemDragDrop()
        {
            LastDrawPanel.EventControlKeyCopObjectDragDrop = (pannel, objectlist, margin) =>
            {
                // A Ctrl-drag copy pastes the dragged objects, offset by the given margin, into
                // the panel passed in. It always uses LastDrawPanel's screen data.
                Edit_Paste(pannel, LastDrawPanel.ScData, new Copyinfo(objectlist, margin), CopyPointType.CopyPoint);
            };
        }
        private void Init_ItemSelected()
        {
            LastDrawPanel.EventSelectedCheck = (item) =>
            {
                // Accepts every item, so no selection is ever refused.
                return true;
            };

            LastDrawPanel.EventEventItemSelected = (isSelected, items) =>
            {
                if (isSelected)
                {

                }
                // The menu is rebuilt on every selection change, whether items were selected or
                // cleared.
                Init_Menu(LastDrawPanel);
            };
        }
        private void Init_PannelZoom()
        {
            // Each zoom step changes the scale by 0.15.
            LastDrawPanel.ZoomFactor = 0.15f;
            // Fit-to-screen and one zoom-out are queued on the dispatcher rather than run inline.
            ExtensionControl.BeginInvokeEx(LastDrawPanel, () =>
            {
                LastDrawPanel.ZoomScreenSize();
                LastDrawPanel.ZoomOut();
            }, DispatcherPriority.Normal);
        }
        private void Init_PannelMousePos()
        {
            LastDrawPanel.EventOnPreviewMouseMove = (ex) =>
            {
                if (LastDrawPanel != null)
                {
                }
            };
        }

        private void Init_PannelSnap()
        {
            LastDrawPanel.isSnapAlign = Option.isGridLineAlign;
            // The stored option maps to the snap position: 0 gives Bottom, 1 gives None, and any
            // other value gives Top.
            if (Option.SnapPosType == 0)
                LastDrawPanel.SnapPosType = SnapPosTypes.Bottom;
            else if (Option.SnapPosType == 1)
                LastDrawPanel.SnapPosType = SnapPosTypes.None;
            else
                LastDrawPanel.SnapPosType = SnapPosTypes.Top;

            LastDrawPanel.SnapLineColor = Option.GridLineColor;
            LastDrawPanel.SnapSizeHeight = Option.SnapSizeHeight;
            LastDrawPanel.SnapSizeWidth = Option.SnapSizeWidth;
            LastDrawPanel.SnapDrawingType = SnapDrawingTypes.Dot;
            // Draws the snap grid by tiling a single cell across the whole render area instead of
            // drawing every line.
            LastDrawPanel.SanpCustomDrawingEvent = (gr, RenderSize) =>
            {
                DrawingGroup? drawingGroup = new DrawingGroup();
                Brush? brush = Brushes.Black;
                Pen? pen = new Pen(brush, 0.5);
                if (pen.CanFreeze)
                    pen.Freeze();
                double lineThickness = 1 / (LastDrawPanel.CurrentZoom);

                //plot as geometry, because it is efficient
                GeometryGroup? gp = new GeometryGroup();
                pen = new Pen(brush, 1);

                //line
                gp.Children.Add(new LineGeometry(new Point(0, 0), new Point(0, LastDrawPanel.SnapSizeHeight)));
                gp.Children.Add(new LineGeometry(new Point(0, LastDrawPanel.SnapSizeHeight), new Point(LastDrawPanel.SnapSizeWidth, LastDrawPanel.SnapSizeHeight)));
                drawingGroup.Children.Add(new GeometryDrawing(brush, pen, gp));
                if (gp.CanFreeze)
                    gp.Freeze();

                //이게 제일 부하가는것이다 Node 그리기
                DrawingBrush? blockBrush = new DrawingBrush();
                blockBrush.Drawing = drawingGroup;
                blockBrush.Stretch = Stretch.None;
                // The viewport is in absolute units and sized to one cell. With a 20 by 10 snap
                // size, for example, vertical lines repeat every 20 units and horizontal lines
                // every 10.
                blockBrush.ViewportUnits = BrushMappingMode.Absolute;
                blockBrush.Viewport = new Rect(0, 0, LastDrawPanel.SnapSizeWidth, LastDrawPanel.SnapSizeHeight);
                blockBrush.TileMode = TileMode.Tile;
                // Frozen WPF objects cannot be changed afterwards and need no change tracking,
                // which keeps repeated grid rendering cheaper.
                if (blockBrush.CanFreeze)
                    blockBrush.Freeze();
                gr.DrawRectangle(blockBrush, null, new Rect(RenderSize));
            };
        }
        private void init_PannelSize()
        {
            LastDrawPanel.EventScreenSizeChange = (ex) =>
            {
            };

            //Screen small/big zoom out로 전체 보기
            LastDrawPanel.ScreenSizeInit(new Size(LastDrawPanel.ScData.ScreenWidth, LastDrawPanel.ScData.ScreenHeight), new Thickness(0), new CornerRadius(), System.Drawing.Color.Black, System.Drawing.Color.Black);
            LastDrawPanel.PreviewitemColor = System.Windows.Media.Brushes.White;
        }
        private void init_PannelKeyEvent()
        {
            // RepeatCount is captured by the key handler below, so it persists between key events
            // for the life of this handler.
            int RepeatCount = 0;
            LastDrawPanel.EventKeyDown = (KeyEventArgs ex) =>
            {
                // While a key is held, every fifth auto-repeat is swallowed. Repeats 5, 10 and 15
                // are dropped, so a held key acts on four of every five repeats. A fresh press
                // resets the count.
                if (ex.IsRepeat)
                {
                    RepeatCount++;
                    if (RepeatCount % 5 == 0)
                    {
                        ex.Handled = true;
                        return;
                    }
                }
                else
                    RepeatCount = 0;
                if (LastDrawPanel == null)
                    return;
                if (!LastDrawPanel.isisPannelReadOnly)
                {
                    // Ctrl is read from the live keyboard state, so either Ctrl key enables these
                    // shortcuts.
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        if (ex.Key == Key.C)
                        {
                            // Copying happens only on the first press; holding Ctrl+C does not
                            // copy again. A successful copy or cut enables the Paste menu.
                            if (ex.IsRepeat)
                            { }
                            else
                            {
                                if (Edit_Copy(LastDrawPanel, LastDrawPanel.ScData, LastDrawPanel.SelectedItem))
                                {
                                    ex.Handled = true;
                                    ChangeMenuEnable(Menu_Edit_Paste, true);
                                }
                            }
                        }
                        else if (ex.Key == Key.X)
                        {
                            if (Edit_Cut(LastDrawPanel, LastDrawPanel.ScData))
                            {
                                ChangeMenuEnable(Menu_Edit_Paste, true);
                                ex.Handled = true;
                            }
                        }
                        else if (ex.Key == Key.V)
                        {
                            // Paste always builds a copy from the current clipboard item and
                            // places it at the copy point.
                            ex.Handled = true;
                            Edit_Paste(LastDrawPanel, LastDrawPanel.ScData, new Copyinfo(ClipBoardItemGet()), CopyPointType.CopyPoint);
                        }
                        else if (ex.Key == Key.A)
                        {
                            LastDrawPanel.SelectAll();
                            ex.Handled = true;
                        }
                        else if (ex.Key == Key.Z) //UnDo
                        {
                            // Undo and redo are skipped while BlockingUndoRedo is set. The key is
                            // still marked handled, so it is not passed on.
                            if (!BlockingUndoRedo)
                            {
                                Undo(LastDrawPanel, LastDrawPanel.ScData);
                                UndoRedoCheck();
                            }
                            ex.Handled = true;
                        }
                        else if (ex.Key == Key.Y) //ReDo
                        {
                            if (!BlockingUndoRedo)
                            {
                                Redo(LastDrawPanel, LastDrawPanel.ScData);
                                UndoRedoCheck();
                            }
                            ex.Handled = true;
                        }
                        else if (ex.Key == Key.S)
                        {
                            // Saving happens only when the panel's "project" tag holds a
                            // BD_Project. The key is not marked handled.
                            object? obj = LastDrawPanel.GetTag("project");
                            if (obj != null)
                            {
                                if (obj is BD_Project project)
                                    if (project != null)
                                        SaveProject(project, false, false);
                            }
                        }
                        else if (ex.Key == Key.G)
                        {
                            // Grouping needs screen data to create a new group number.
                            if (LastDrawPanel.ScData != null)
                                LastDrawPanel.Gruop(CreateScreenGroupNo(LastDrawPanel.ScData));
                        }
                        else if (ex.Key == Key.U)
                        {
                            if (LastDrawPanel != null)
                                LastDrawPanel.UnGroup();
                        }
                    }
                    else if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                    {
                        // With Alt held, WPF reports the pressed key in SystemKey rather than Key,
                        // so Alt+Z is checked there.
                        if (ex.SystemKey == Key.Z)
                        {
                            FireMenuButton(Menu_Show_zoom_out);
                        }
                    }
                    else
                    {
                        // Without modifiers: Delete removes the selection, H switches to pan, Z
                        // zooms in, and F5 opens the simulation form.
                        if (ex.Key == Key.Delete)
                        {
                            CoreDelete();
                            ex.Handled = true;
                        }
                        else if (ex.Key == Key.H)
                            FireMenuButton(Menu_Show_zoom_pan);
                        else if (ex.Key == Key.Z)
                            FireMenuButton(Menu_Show_zoom_in);
                        else if (ex.Key == Key.F5)
                        {
                            SimForm(LastDrawPanel, false);
                            ex.Handled = true;
                        }
                    }
                }
                else // Readonly : true면 단축키 아무것도 못하게 한다.
                {
                }
            };
        }
    }
}
