/*
 * Records and replays undoable edits on the drawing panel: z-order changes, added and deleted
 * shape sets, property updates and rotations of Mold shapes. Each `UndoListX` method packs the
 * edit into an `UndoListModifyInfos`, drops any pending redo history, and calls the matching
 * `UndoX` with `isAdd` true, so only the reverse call is registered and nothing is reapplied. From
 * then on each `UndoX`/`RedoX` registers its counterpart with `DefaultUndoManager` before acting,
 * so the two alternate on every replay. The `CoreXFunc` methods apply the change, and most of them
 * pass it on to `ActionAlignChange`, `UndoListAddEvent`, `UndoListDeleteEvent` and
 * `UndoListModifyEvent`. Printing, double-click dispatch into groups and a per-control tag store
 * sit alongside.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using sydetro.Base;
using sydetro.Type;
using Point = System.Windows.Point;
using UIElement = System.Windows.UIElement;
using static sydetro.iasm;

namespace sydetro.Wpf.Tool.BDEditor;

public partial class MainDraw : System.Windows.Controls.UserControl
{
    #region "각도 변경(좌우회전. 가로반전(좌우회전을 두번하는거), 세로반전)" 언두리두

    // 각도를 왼쪽/오른쪽 으로 회전할때 모든 변경점을 가지구 있으면 Undo/Redo 하기 쉬우나 생각보다 BD 의 Angle 클래스가 복잡해서 언두를 만들기 힘듬..
    // 각도 돌릴때 만큼만 기억을 하여 Undo 에 이용한다

    private void RedoRotate(UndoListModifyInfos Item, bool isAdd = false)
    {
        // Registers `UndoRotate` as the counterpart before doing anything, so each replay leaves
        // the opposite step available in the manager.
        DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoRotate(Item, false));

        // With `isAdd` true the rotation has already been applied on screen, so only the
        // counterpart is registered.
        if (isAdd == false)
        {
            if (Item != null)
                CoreRotateFunc(Item, true);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.Redo);
    }

    /// <summary>
    /// Finds each recorded shape by key, looking up groups and items separately, and applies
    /// `BeforeAngleTypes` when `isRedo` is true or `AfterAngleTypes` otherwise to the stored
    /// `AngleInfo`.
    /// </summary>
    private void CoreRotateFunc(UndoListModifyInfos Item, bool isRedo = false)
    {
        // Clears the current selection first, so that only the shapes touched here end up selected
        // afterwards.
        SelectAllNone(true);
        var Sitems = new List<ShapeEx>();
        foreach (var ItemMods in Item.Items)
        {
            ShapeEx shapeEx = null;
            if (ItemMods.isGroup)
                shapeEx = FindGroup(ItemMods.Key);
            else
                shapeEx = FindItem(ItemMods.Key);
            if (shapeEx == null) continue;
            // A shape is collected for reselection as soon as it is found, even if its angle data
            // is missing or its type is None and no rotation is applied to it.
            Sitems.Add(shapeEx);
            var angle = ItemMods.AngleInfo;

            ShapeEx.AngleTypes seletAngleType;

            if (isRedo)
                seletAngleType = ItemMods.BeforeAngleTypes;
            else
                seletAngleType = ItemMods.AfterAngleTypes;

            if (angle == null)
                continue;
            if (seletAngleType == ShapeEx.AngleTypes.None)
                continue;
            shapeEx.SETAngle(angle, seletAngleType);
        }

        if (ALLUndoRedoInvoke)
        {
            // 모두 끝날시 선택한것    
        }
        else
        {
            // The reselection is queued through `InvokeEx` and skipped while `ALLUndoRedoInvoke`
            // is set.
            this.InvokeEx(() => { SelecteItem(Sitems); });
        }
    }

    #endregion

    #region







    /// <summary>
    /// Records a z-order change as two index pairs: positions in `DrawPannel.Children` (UI) and
    /// positions passed on to `ActionAlignChange` (Data). An empty selection records nothing.
    /// </summary>
    public void UndoListOrder(List<ShapeEx> SelectedItem, List<int> UIBeforeIndexInfo, List<int> UIAfterIndexInfo,
        List<int> DataBeforeIndexInfo, List<int> DataAfterIndexInfo)
    {
        if (SelectedItem.Count == 0) return;
        // Undo 리스트 추가.
        var Listitems = new UndoListModifyInfos();
        Listitems.WorkName = "순서";
        var Item = new UndoListModifyInfo();
        Item.UIBeforeIndexInfo = UIBeforeIndexInfo;
        Item.UIAfterIndexInfo = UIAfterIndexInfo;
        Item.DataBeforeIndexInfo = DataBeforeIndexInfo;
        Item.DataAfterIndexInfo = DataAfterIndexInfo;
        Listitems.Items.Add(Item);
        // A new edit makes any pending redo steps meaningless, so they are discarded before the
        // entry is registered.
        if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
        UndoOrder(Listitems, true);
    }

    public void UndoOrder(UndoListModifyInfos Item, bool isAdd = false)
    {
        // Reached on redo and when recording; it registers `RedoOrder` and, unless recording,
        // moves the shapes from their before positions to their after positions.
        DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoOrder(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreOrderFunc(Item);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.UnDo);
    }

    /// <summary>
    /// Run by the manager's first undo of a recorded order change; `CoreOrderFunc` with `isRedo`
    /// true moves the shapes from their after positions back to their before positions.
    /// </summary>
    public void RedoOrder(UndoListModifyInfos Item, bool isAdd = false)
    {
        DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoOrder(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreOrderFunc(Item, true);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.Redo);
    }

    /// <summary>
    /// Reads only the first entry of `Item.Items`; the UI and Data index lists in it must be the
    /// same length and be in matching order.
    /// </summary>
    public void CoreOrderFunc(UndoListModifyInfos Item, bool isRedo = false)
    {
        var ItemMods = Item.Items[0];
        var TBeforeIndex = new List<int>();
        var TAfterIndex = new List<int>();
        var beforeIndex = new List<int>();
        var afterIndex = new List<int>();
        // Reversing simply swaps which list is the source and which is the target, for both the UI
        // and the Data indices.
        if (isRedo)
        {
            TBeforeIndex = ItemMods.UIAfterIndexInfo;
            TAfterIndex = ItemMods.UIBeforeIndexInfo;
            beforeIndex = ItemMods.DataAfterIndexInfo;
            afterIndex = ItemMods.DataBeforeIndexInfo;
        }
        else
        {
            TBeforeIndex = ItemMods.UIBeforeIndexInfo;
            TAfterIndex = ItemMods.UIAfterIndexInfo;
            beforeIndex = ItemMods.DataBeforeIndexInfo;
            afterIndex = ItemMods.DataAfterIndexInfo;
        }

        var Sitems = new List<ShapeEx>();
        // All shapes are fetched before any is removed, because each removal shifts the indices of
        // later children. Each child at a source index must be a `ShapeEx`, or the cast throws.
        for (var i = 0; i < TBeforeIndex.Count; i++)
        {
            var SItem = (ShapeEx)DrawPannel.Children[TBeforeIndex[i]];
            Sitems.Add(SItem);
        }

        // Removes every moved shape, then inserts each at its target index in list order. Example:
        // children [A,B,C,D], source [0], target [3]: A is taken, leaving [B,C,D], and inserted at
        // 3, giving [B,C,D,A]. The reverse takes index 3 and inserts it at 0, which restores
        // [A,B,C,D].
        for (var i = 0; i < Sitems.Count; i++) DrawPannel.Children.Remove(Sitems[i]);
        for (var i = 0; i < Sitems.Count; i++) DrawPannel.Children.Insert(TAfterIndex[i], Sitems[i]);

        // The Data indices are only passed on here, already swapped to match the direction.
        if (ActionAlignChange != null)
            ActionAlignChange(beforeIndex, afterIndex);
    }

    #endregion
    #region Add

    /// <summary>
    /// Records a set of added shapes. `Copyitems` must hold at least one entry, because the
    /// `UndoAdd`/`RedoAdd` label code reads `items[0]`.
    /// </summary>
    public void UndoListAdd(ClipShapeExItems DeleteData)
    {
        // Undo 리스트 추가.
        var Listitems = new UndoListModifyInfos();
        var Item = new UndoListModifyInfo();
        Item.Copyitems = DeleteData;
        Listitems.Items.Add(Item);
        if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
        UndoAdd(Listitems, true);
    }

    /// <summary>
    /// Builds the label as Name,PTname,action. A single group gets the resource for 그룹 and a "-"
    /// tag, and a single ungrouped entry gets 객체 with an empty tag. Several entries get the
    /// resource for 여러개.. and a "-" tag.
    /// </summary>
    public void UndoAdd(UndoListModifyInfos Item, bool isAdd = false)
    {
        string Name = "";
        string PTname = "";
        if (Item.Items[0].Copyitems.items.Count == 1)
        {
            if (Item.Items[0].Copyitems.items[0].isGroup)
            {
                Name = Module.GetAppResource("", "그룹", "", "", "");
                PTname = "-";
            }
            else
            {
                if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                {
                    Name = "객체";
                    PTname = "";
                }
                else
                {
                    Name = "객체";
                    PTname = "";
                }
            }
        }
        else
        {
            Name = Module.GetAppResource("", "여러개..", "", "", "");
            PTname = "-";
        }

        // The action word is the resource for 삭제 because replaying this entry removes the added
        // shapes again. Example: one ungrouped entry yields "객체,," followed by that resource.
        DefaultUndoManager.RegisterInvocation(this, Name + "," + PTname + "," + Module.GetAppResource("", "삭제", "", "", ""),
            p => p.RedoAdd(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreAddFunc(Item);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.UnDo);
    }

    /// <summary>
    /// Run by the manager's first undo of an add; it registers `UndoAdd` (labelled with the 추가
    /// resource) and calls `CoreAddFunc` with `isRedo` true.
    /// </summary>
    public void RedoAdd(UndoListModifyInfos Item, bool isAdd = false)
    {
        string Name = "";
        string PTname = "";
        if (Item.Items[0].Copyitems.items.Count == 1)
        {
            if (Item.Items[0].Copyitems.items[0].isGroup)
            {
                Name = Module.GetAppResource("", "그룹", "", "", "");
                PTname = "-";
            }
            else
            {
                if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                {
                    Name = "객체";
                    PTname = "";
                }
                else
                {
                    Name = "객체";
                    PTname = "";
                }
            }
        }
        else
        {
            Name = Module.GetAppResource("", "여러개..", "", "", "");
            PTname = "-";
        }

        DefaultUndoManager.RegisterInvocation(this, Name + "," + PTname + "," + Module.GetAppResource("", "추가", "", "", ""),
            p => p.UndoAdd(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreAddFunc(Item, true);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.Redo);
    }

    /// <summary>
    /// Only raises `UndoListAddEvent`, passing `isRedo` through unchanged; the subscriber does the
    /// actual insertion or removal.
    /// </summary>
    public void CoreAddFunc(UndoListModifyInfos Item, bool isRedo = false)
    {
        if (isRedo)
        {
            if (UndoListAddEvent != null)
                UndoListAddEvent(Item, true);
        }
        else
        {
            if (UndoListAddEvent != null)
                UndoListAddEvent(Item, false);
        }
    }

    #endregion

    #region Delete

    // 나중에 그룹이나 Last 다시보기 해야함
    public void UndoListDelete(ClipShapeExItems DeleteData, List<int> UIDeleteIndex, List<int> DataDeleteIndex)
    {
        // Undo 리스트 추가.
        var Listitems = new UndoListModifyInfos();
        // The UI and Data positions of the deleted shapes are stored on the list, not on the item,
        // so the delete subscriber can put the shapes back where they were.
        Listitems.UIDeleteIndex = UIDeleteIndex;
        Listitems.DataDeleteIndex = DataDeleteIndex;

        var Item = new UndoListModifyInfo();
        Item.Copyitems = DeleteData;
        Listitems.Items.Add(Item);
        if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
        UndoDelete(Listitems, true);
    }

    /// <summary>
    /// Uses the same label rules as `UndoAdd`, with the 추가 resource as the action word because
    /// replaying this entry restores the deleted shapes.
    /// </summary>
    public void UndoDelete(UndoListModifyInfos Item, bool isAdd = false)
    {
        string Name = "";
        string PTname = "";
        if (Item.Items[0].Copyitems.items.Count == 1)
        {
            if (Item.Items[0].Copyitems.items[0].isGroup)
            {
                Name = Module.GetAppResource("", "그룹", "", "", "");
                PTname = "-";
            }
            else
            {
                if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                {
                    Name = "객체";
                    PTname = "";
                }
                else
                {
                    Name = "객체";
                    PTname = "";
                }
            }
        }
        else
        {
            Name = Module.GetAppResource("", "여러개..", "", "", "");
            PTname = "-";
        }

        DefaultUndoManager.RegisterInvocation(this, Name + "," + PTname + "," + Module.GetAppResource("", "추가", "", "", ""),
            p => p.RedoDelete(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreDeleteFunc(Item);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.UnDo);
    }

    public void RedoDelete(UndoListModifyInfos Item, bool isAdd = false)
    {
        string Name = "";
        string PTname = "";
        if (Item.Items[0].Copyitems.items.Count == 1)
        {
            if (Item.Items[0].Copyitems.items[0].isGroup)
            {
                Name = Module.GetAppResource("", "그룹", "", "", "");
                PTname = "-";
            }
            else
            {
                if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                {
                    Name = "객체";
                    PTname = "";
                }
                else
                {
                    Name = "객체";
                    PTname = "";
                }
            }
        }
        else
        {
            Name = Module.GetAppResource("", "여러개..", "", "", "");
            PTname = "-";
        }

        DefaultUndoManager.RegisterInvocation(this, Name + "," + PTname + "," + Module.GetAppResource("", "삭제", "", "", ""),
            p => p.UndoDelete(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreDeleteFunc(Item, true);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.Redo);
    }

    /// <summary>
    /// Raises `UndoListDeleteEvent` with the opposite of `isRedo`: true when called from
    /// `UndoDelete`, false when called from `RedoDelete`.
    /// </summary>
    public void CoreDeleteFunc(UndoListModifyInfos Item, bool isRedo = false)
    {
        if (isRedo)
        {
            if (UndoListDeleteEvent != null)
                UndoListDeleteEvent(Item, false);
        }
        else
        {
            if (UndoListDeleteEvent != null)
                UndoListDeleteEvent(Item, true);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.Redo);
    }

    #endregion
    #region Update

    /// <summary>
    /// Either side being null records nothing. Both objects are stored as given and handed back to
    /// the subscribers on each replay.
    /// </summary>
    public void UndoListUpdate(object Beforeitem, object Afteritem)
    {
        if (Beforeitem == null || Afteritem == null) return;
        // Undo 리스트 추가.
        var Listitems = new UndoListModifyInfos();
        Listitems.WorkName = "수정";
        var Item = new UndoListModifyInfo();
        Item.Beforeitem = Beforeitem;
        if (Beforeitem == null)
        {
        }

        Item.Afteritem = Afteritem;
        if (Afteritem == null)
        {
        }

        Listitems.Items.Add(Item);
        if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
        UndoUpdate(Listitems, true);
    }

    public void UndoUpdate(UndoListModifyInfos Item, bool isAdd = false)
    {
        DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoUpdate(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreUpdateFunc(Item);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.UnDo);
    }

    public void RedoUpdate(UndoListModifyInfos Item, bool isAdd = false)
    {
        DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoUpdate(Item, false));

        if (isAdd == false)
        {
            if (Item != null)
                CoreUpdateFunc(Item, true);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.Redo);
    }

    /// <summary>
    /// `ActionModifyChange` always gets `Afteritem` and then `Beforeitem` in that order, so the
    /// handler has to read the `isRedo` flag to know which one to apply.
    /// </summary>
    public void CoreUpdateFunc(UndoListModifyInfos Item, bool isRedo = false)
    {
        var ItemMods = Item.Items[0];
        if (isRedo)
        {
            if (ActionModifyChange != null)
                ActionModifyChange(isRedo, ItemMods.Afteritem, ItemMods.Beforeitem);
            // On the `isRedo` path the earlier state (`Beforeitem`) is pushed to
            // `UndoListModifyEvent`; otherwise the later state (`Afteritem`) is.
            if (UndoListModifyEvent != null)
                UndoListModifyEvent(ItemMods.Beforeitem);
        }
        else
        {
            if (ActionModifyChange != null)
                ActionModifyChange(isRedo, ItemMods.Afteritem, ItemMods.Beforeitem);
            if (UndoListModifyEvent != null)
                UndoListModifyEvent(ItemMods.Afteritem);
        }

        if (EventUnDoRedo != null)
            EventUnDoRedo((int)MainDrawEventUnDoRedePreddTypes.Redo);
    }


    #endregion
    /// <summary>
    /// Rotates each selected shape that is neither a group nor of type Mold. `BeforeAngleTypes` is
    /// set to the opposite turn, Left, so that replaying the stored value reverses a Right turn.
    /// </summary>
    public void itemAngleRight90()
    {
        foreach (var shapeEx in SelectedItem)
        {
            if (shapeEx.ItemType == GroupTypes.Group) continue;
            if (shapeEx.DrawLargeType != BD_InsertLargeTypes.Mold) continue;
            shapeEx.BeforeAngleTypes = ShapeEx.AngleTypes.Left;
            shapeEx.SETAngle(shapeEx.Angle, ShapeEx.AngleTypes.Right);
        }

        // The selection rectangle is recomputed and the undo entry recorded on the dispatcher
        // through `InvokeEx`, after all the shapes have been rotated.
        this.InvokeEx(() =>
        {
            CoreSelectedRectSizeRefresh(SelectedItem); // 그룹일경우 선택한 사이즈 재계산
            // Undo 리스트 추가.
            UndoListRotate(SelectedItem);
        });
    }

    public void itemAngleLeft90()
    {
        foreach (var shapeEx in SelectedItem)
        {
            if (shapeEx.ItemType == GroupTypes.Group) continue;
            if (shapeEx.DrawLargeType != BD_InsertLargeTypes.Mold) continue;
            // Stores Right as the inverse of this left turn, mirroring `itemAngleRight90`.
            shapeEx.BeforeAngleTypes = ShapeEx.AngleTypes.Right;
            shapeEx.SETAngle(shapeEx.Angle, ShapeEx.AngleTypes.Left);
        }

        this.InvokeEx(() =>
        {
            CoreSelectedRectSizeRefresh(SelectedItem); // 그룹일경우 선택한 사이즈 재계산
            // Undo 리스트 추가.
            UndoListRotate(SelectedItem);
        });
    }

    public void itemAngleHorizontal()
    {
        foreach (var shapeEx in SelectedItem)
        {
            if (shapeEx.ItemType == GroupTypes.Group) continue;
            if (shapeEx.DrawLargeType != BD_InsertLargeTypes.Mold) continue;
            // A horizontal flip undoes itself, so the same type is stored as the inverse;
            // `itemAngleVertical` does the same with Verti.
            shapeEx.BeforeAngleTypes = ShapeEx.AngleTypes.Hori;
            shapeEx.SETAngle(shapeEx.Angle, ShapeEx.AngleTypes.Hori);
        }

        this.InvokeEx(() =>
        {
            CoreSelectedRectSizeRefresh(SelectedItem); // 그룹일경우 선택한 사이즈 재계산
            // Undo 리스트 추가.
            UndoListRotate(SelectedItem);
        });
    }

    public void itemAngleVertical()
    {
        foreach (var shapeEx in SelectedItem)
        {
            if (shapeEx.ItemType == GroupTypes.Group) continue;
            if (shapeEx.DrawLargeType != BD_InsertLargeTypes.Mold) continue;
            shapeEx.BeforeAngleTypes = ShapeEx.AngleTypes.Verti;
            shapeEx.SETAngle(shapeEx.Angle, ShapeEx.AngleTypes.Verti);
        }

        this.InvokeEx(() =>
        {
            CoreSelectedRectSizeRefresh(SelectedItem); // 그룹일경우 선택한 사이즈 재계산
            // Undo 리스트 추가.
            UndoListRotate(SelectedItem);
        });
    }


    /// <summary>
    /// On the first print or setup call only, chooses landscape when `ScreenSize` is wider than it
    /// is tall, then previews `DrawPannel`.
    /// </summary>
    public void Print()
    {
        if (isFirstSetPrintSetting)
        {
            if (ScreenSize.Width > ScreenSize.Height)
                ixsaFen.Picture.PrintDo.DefaultPageSettings.Landscape = true;
            else
                ixsaFen.Picture.PrintDo.DefaultPageSettings.Landscape = false;
            // Clearing the flag keeps any orientation picked later in the setup dialog from being
            // overwritten.
            isFirstSetPrintSetting = false;
        }

        ixsaFen.Picture.PrintPreViewer(DrawPannel);
    }

    public void PrintSetting()
    {
        if (isFirstSetPrintSetting)
        {
            if (ScreenSize.Width > ScreenSize.Height)
                ixsaFen.Picture.PrintDo.DefaultPageSettings.Landscape = true;
            else
                ixsaFen.Picture.PrintDo.DefaultPageSettings.Landscape = false;
            isFirstSetPrintSetting = false;
        }

        ixsaFen.Picture.PrintSetup();
    }

    public void PrintDeviceSetting()
    {
        ixsaFen.Picture.PrintDeviceSetting();
    }

    /// <summary>
    /// Dispatches a double-click to the shape under the mouse, searching into groups recursively.
    /// Returns true and marks the event handled once a handler has been invoked.
    /// </summary>
    private bool CoreSettingView(ShapeEx Sitem, MouseButtonEventArgs e)
    {
        bool isok = false;
        if (Sitem.ItemType == GroupTypes.Group)
        {
            // Children are walked from last to first, so a later child, which is drawn above
            // earlier ones in the panel, wins when shapes overlap.
            for (var i = Sitem.Children.Count - 1; i >= 0; i--)
            {
                var mUIElement = Sitem.Children[i] as ShapeEx;
                if (mUIElement == null) continue;

                if (mUIElement.ItemType == GroupTypes.item)
                {
                    // The hit test uses the mouse position relative to that child, and the search
                    // stops at the first leaf hit.
                    if (mUIElement.isMouseOverCheck(e.GetPosition(mUIElement)))
                    {
                        if (EventItemDoubleClick != null)
                            EventItemDoubleClick(mUIElement);
                        e.Handled = true;
                        isMouseSetting = true;
                        isok = true;
                        break;
                    }
                }
                else
                {
                    // A nested group is searched the same way, and a hit inside it ends the outer
                    // loop too.
                    bool r = CoreSettingView(mUIElement, e);

                    if (r == true)
                    {
                        isok = true;
                        break;
                    }
                }
            }
        }
        else
        {
            // A plain shape counts as handled only when a double-click handler is subscribed;
            // otherwise false is returned and the event is left unhandled.
            if (EventItemDoubleClick != null)
            {
                EventItemDoubleClick(Sitem);
                isMouseSetting = true;
                isok = true;
                e.Handled = true;
            }
        }

        return isok;
    }

    #region TagLists

    /// <summary>
    /// Returns a snapshot copy of the keys in the sorted list's order; later tag changes do not
    /// affect an array already returned.
    /// </summary>
    public string[] TagKeys => TagLists.Keys.ToArray();

    /// <summary>
    /// Creates the store lazily. An existing key is replaced, and a null value for an existing key
    /// removes it.
    /// </summary>
    public void SetTag(string Key, object Data)
    {
        if (TagLists == null) TagLists = new SortedList<string, object>();
        if (TagLists == null) return;
        if (TagLists.ContainsKey(Key))
        {
            TagLists.Remove(Key);
            // For a new key the value is added even when null, so `GetTag` then returns null for a
            // key that `TagKeys` still lists.
            if (Data != null) TagLists.Add(Key, Data);
        }
        else
        {
            if (TagLists == null) return;
            TagLists.Add(Key, Data);
        }
    }

    public object GetTag(string Key)
    {
        // Keys that `ToTrim` reduces to an empty string always yield null, whether or not a tag
        // was stored under them.
        if (Key.ToTrim() == "") return null;


        object reultObject = null;
        if (TagLists == null) TagLists = new SortedList<string, object>();
        if (TagLists == null) return reultObject;

        if (TagLists.ContainsKey(Key)) reultObject = TagLists[Key];
        return reultObject;
    }

    public bool RemoveTag(string Key)
    {
        return TagLists.Remove(Key);
    }

    /// <summary>
    /// Both a missing key and a null value come back as an empty string, so callers cannot tell the
    /// two apart.
    /// </summary>
    public string GetTagString(string Key)
    {
        if (Key.ToTrim() == "") return "";
        var v = GetTag(Key);
        if (v == null) return "";
        return v.ToString();
    }

    #endregion
}
