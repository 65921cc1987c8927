/*
 * Records drawing-panel edits (reordering, adding, deleting, text changes and object updates) as
 * paired undo/redo invocations on DefaultUndoManager, and replays them when those invocations run.
 * Each UndoX method registers a call to its RedoX counterpart and each RedoX registers a call back
 * to UndoX, so every replay re-registers its inverse. The isAdd flag separates recording (true:
 * only register, because the edit already happened) from replaying (false: also apply the change).
 * Reordering and object updates are applied here directly to DrawPannel.Children and
 * Screen.AllObjects; add, delete and text-change replays are forwarded to event handlers.
 * EventUnDoRedo(0) is raised after every step.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using sydetro;
using LibrarySolution;
using Microsoft.Win32;
using PrintDialog = System.Windows.Controls.PrintDialog;
using static sydetro.iasm;

using System.Security;

namespace GraphicDrawingPannelLibrary
{
	#region 함수정의부

	public partial class MainDraw : UserControl
    {
        #region Undo/Redo - Func

        #region Undo/Redo - Order 개체 세밀한 이동
        /// <summary>
        /// Registers RedoOrder with the same item and WorkName; when isAdd is false it also
        /// re-applies the stored order change through CoreOrderFunc in its non-swapped direction.
        /// </summary>
        public void UndoOrder(UndoListModifyInfos Item, bool isAdd)
        {
            // Registration comes first, so the inverse entry exists even when isAdd is true and
            // nothing is applied.
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoOrder(Item, false));
            //내부수정에 관한 사항일때는

            if (isAdd == false)
            {
                // Only replays (isAdd false) move objects; at record time the reorder has already
                // been done by the caller.
                if (Item != null)
                    CoreOrderFunc(Item, false);
            }

            // Listeners are notified with 0 on both recording and replaying paths.
            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }

        /// <summary>
        /// Mirror of UndoOrder: registers UndoOrder and, when replaying, runs CoreOrderFunc with
        /// isRedo true, which swaps the before and after index lists.
        /// </summary>
        public void RedoOrder(UndoListModifyInfos Item, bool isAdd)
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoOrder(Item, false));

            //내부수정에 관한 사항일때는

            if (isAdd == false)
            {
                if (Item != null)
                    CoreOrderFunc(Item, true);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }

        /// <summary>
        /// Moves shapes and their data records from one set of indices to another. Only the first
        /// UndoListModifyInfo in Item is read. The before and after lists are paired by position,
        /// so each after list needs at least as many entries as its before list.
        /// </summary>
        public void CoreOrderFunc(UndoListModifyInfos Item, bool isRedo)
        {
            // Any further entries in Item.Items are ignored here.
            UndoListModifyInfo Temp = Item.Items[0];


            List<int> UIBeforeIndexInfos = new List<int>();
            List<int> UIAfterIndexInfos = new List<int>();
            List<int> DataBeforeIndexInfos = new List<int>();
            List<int> DataAfterIndexInfos = new List<int>();

            // With isRedo true the before and after lists trade places, so the move goes back the
            // other way; the four fresh lists created above are simply replaced.
            if (isRedo == true)
            {
                #region Redo
                UIBeforeIndexInfos = Temp.UIAfterIndexInfo;
                UIAfterIndexInfos = Temp.UIBeforeIndexInfo;
                DataBeforeIndexInfos = Temp.DataAfterIndexInfo;
                DataAfterIndexInfos = Temp.DataBeforeIndexInfo;

                #endregion
            }
            else
            {
                #region Undo
                UIBeforeIndexInfos = Temp.UIBeforeIndexInfo;
                UIAfterIndexInfos = Temp.UIAfterIndexInfo;
                DataBeforeIndexInfos = Temp.DataBeforeIndexInfo;
                DataAfterIndexInfos = Temp.DataAfterIndexInfo;
                #endregion
            }

            // All shapes are looked up before any removal, because removing one shifts the indices
            // of the rest. The cast throws if a child at a listed index is not a ShapeEx.
            List<ShapeEx> TempUIItem = new List<ShapeEx>();
            for (int Cpunt = 0; Cpunt < UIBeforeIndexInfos.Count; Cpunt++)
            {
                ShapeEx _Item = (ShapeEx)DrawPannel.Children[UIBeforeIndexInfos[Cpunt]];
                TempUIItem.Add(_Item);
            }

            // Removal is by reference, so the shapes found above are taken out wherever they now
            // sit.
            for (int BCount = 0; BCount < TempUIItem.Count; BCount++)
                DrawPannel.Children.Remove(TempUIItem[BCount]);

            // Shapes go back in the same order they were collected. Example with children
            // [A,B,C,D], before [0], after [2]: A is removed giving [B,C,D], then inserted at 2
            // giving [B,C,A,D]; swapped lists (before [2], after [0]) restore [A,B,C,D].
            for (int AFCount = 0; AFCount < TempUIItem.Count; AFCount++)
                DrawPannel.Children.Insert(UIAfterIndexInfos[AFCount], TempUIItem[AFCount]);

            // The same collect, remove, insert sequence is repeated on Screen.AllObjects with the
            // data index lists, so the data order is kept in step with the visual order.
            List<LibrarySolution.GraphicsCommStruct> TempDatadata = new List<LibrarySolution.GraphicsCommStruct>();
            for (int Cpunt = 0; Cpunt < DataBeforeIndexInfos.Count; Cpunt++)
            {
                LibrarySolution.GraphicsCommStruct _Item = Screen.AllObjects[DataBeforeIndexInfos[Cpunt]];
                TempDatadata.Add(_Item);
            }

            for (int BCount = 0; BCount < TempDatadata.Count; BCount++)
                Screen.AllObjects.Remove(TempDatadata[BCount]);

            for (int AFCount = 0; AFCount < TempDatadata.Count; AFCount++)
                Screen.AllObjects.Insert(DataAfterIndexInfos[AFCount], TempDatadata[AFCount]);
        }


        #endregion

        #region Undo/Redo - Add 개체 추가
        /// <summary>
        /// Starts a new add record: wraps the copied items in a single UndoListModifyInfo, discards
        /// any pending redo history, and registers the inverse without applying anything.
        /// </summary>
        public void UndoListAdd(ClipShapeExItems DeleteData)
        {
            UndoListModifyInfos UndoListModifyInfos = new UndoListModifyInfos();

            UndoListModifyInfo UndoListModifyInfo = new UndoListModifyInfo();
            UndoListModifyInfo.Copyitems = DeleteData;

            UndoListModifyInfos.Items.Add(UndoListModifyInfo);

            // A fresh edit invalidates the redo chain, so it is cleared before the new entry is
            // registered.
            if (DefaultUndoManager.CanRedo == true)
                DefaultUndoManager.RedoClear();


            // isAdd true: only registration happens, since the objects are already on the panel.
            UndoAdd(UndoListModifyInfos, true);
        }

        /// <summary>
        /// Builds a display label "names,keys,action" for the history entry and registers RedoAdd
        /// under it; on replay it forwards to CoreAddFunc with isRedo false.
        /// </summary>
        public void UndoAdd(UndoListModifyInfos Item, bool isAdd)
        {
            string sItemNames = "";
            string sKeys = "";

            // Label rules: one top-level entry that is a group gives the group resource text and
            // key "-"; one entry with one object gives that object's name and key; one entry with
            // several objects gives the first object's name and key followed by ".."; several
            // top-level entries give the "multiple" resource text and "-".
            if (Item.Items[0].Copyitems.items.Count == 1)
            {
                if (Item.Items[0].Copyitems.items[0].isGroup == true)
                {
                    sItemNames = Module.GetAppResource("__SYS_0014", "그룹", "", "", "");
                    sKeys = "-";
                }
                else
                {
                    // Only the first object of the entry is named; the ".." suffix in the else
                    // branch marks that more follow.
                    if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp));
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString();
                    }
                    else
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp)) + "..";
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString() + "..";
                    }
                }
            }
            else
            {
                // With more than one top-level entry no single object is named.
                sItemNames = Module.GetAppResource("__SYS_2967", "여러개..", "", "", "");
                sKeys = "-";
            }




            // The entry registered from UndoAdd carries the add-action resource text as its third
            // label part.
            DefaultUndoManager.RegisterInvocation(this, sItemNames + "," + sKeys + "," + Module.GetAppResource("__SYS_0099", "추가", "", "", ""), p => p.RedoAdd(Item, false));

            if (isAdd == false)
            {
                if (Item != null)
                    CoreAddFunc(Item, false);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        /// <summary>
        /// Same label construction as UndoAdd, but the registered UndoAdd entry is labelled with
        /// the delete-action text, and replays forward to CoreAddFunc with isRedo true.
        /// </summary>
        public void RedoAdd(UndoListModifyInfos Item, bool isAdd)
        {
            string sItemNames = "";
            string sKeys = "";

            if (Item.Items[0].Copyitems.items.Count == 1)
            {
                if (Item.Items[0].Copyitems.items[0].isGroup == true)
                {
                    sItemNames = Module.GetAppResource("__SYS_0014", "그룹", "", "", "");
                    sKeys = "-";
                }
                else
                {
                    if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp));
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString();
                    }
                    else
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp)) + "..";
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString() + "..";
                    }
                }
            }
            else
            {
                sItemNames = Module.GetAppResource("__SYS_2967", "여러개..", "", "", "");
                sKeys = "-";
            }

            // Because the labels differ, the history shows the add text on one side of the pair
            // and the delete text on the other.
            DefaultUndoManager.RegisterInvocation(this, sItemNames + "," + sKeys + "," + Module.GetAppResource("__SYS_0102", "삭제", "", "", ""), p => p.UndoAdd(Item, false));

            if (isAdd == false)
            {
                if (Item != null)
                    CoreAddFunc(Item, true);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);

        }
        /// <summary>
        /// Forwards the replay to UndoListAddEvent, passing isRedo through unchanged; the handler
        /// does the actual adding or removing. Nothing happens if no handler is attached.
        /// </summary>
        public void CoreAddFunc(UndoListModifyInfos Item, bool isRedo)
        {
            if (isRedo == true)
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

        #region Undo/Redo - Text 개체 글자 변경
        /// <summary>
        /// Starts a new text-change record: the caller supplies the prepared UndoListModifyInfos,
        /// redo history is cleared, and only the inverse is registered.
        /// </summary>
        public void UndoListTextChange(UndoListModifyInfos Datas)
        {
            if (DefaultUndoManager.CanRedo == true)
                DefaultUndoManager.RedoClear();

            UndoTextChange(Datas, true);
        }
        /// <summary>
        /// Builds the label and registers RedoTextChange; when replaying it forwards to
        /// CoreTextChangeFunc with isRedo false.
        /// </summary>
        public void UndoTextChange(UndoListModifyInfos Item, bool isAdd)
        {
            string WorkModiName = "";
            string sKeys = "";

            if (Item.Items.Count == 1)
            {
                if (Item.Items[0].isGroup == true)
                {
                    WorkModiName = Module.GetAppResource("__SYS_0014", "그룹", "", "", "");
                    sKeys = "-";
                }
                else
                {
                    // The object is looked up in DicBeforeGraphicsLayer by the entry's own Key; a
                    // missing key throws. The ".." suffix is added even though only one item is
                    // present.
                    LibrarySolution.GraphicsCommStruct BeforeForstData = Item.Items[0].DicBeforeGraphicsLayer[Item.Items[0].Key];
                    WorkModiName = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(BeforeForstData)) + "..";
                    sKeys = ObjectFunc.GetObjectKey(BeforeForstData).ToString() + "..";
                }
            }
            else
            {
                WorkModiName = Module.GetAppResource("__SYS_2967", "여러개..", "", "", "");
                sKeys = "-";
            }


            // Both directions use the modify-action resource text, unlike add and delete, whose
            // labels switch.
            DefaultUndoManager.RegisterInvocation(
            this,
            WorkModiName + "," + sKeys + "," + Module.GetAppResource("__SYS_0100", "수정", "", "", ""),
            p => p.RedoTextChange(Item, false)
            );

            //내부수정에 관한 사항일때는

            if (isAdd == false)
            {
                if (Item != null)
                    CoreTextChangeFunc(Item, false);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        public void RedoTextChange(UndoListModifyInfos Item, bool isAdd)
        {
            string WorkModiName = "";
            string sKeys = "";

            if (Item.Items.Count == 1)
            {
                if (Item.Items[0].isGroup == true)
                {
                    WorkModiName = Module.GetAppResource("__SYS_0014", "그룹", "", "", "");
                    sKeys = "-";
                }
                else
                {
                    LibrarySolution.GraphicsCommStruct BeforeForstData = Item.Items[0].DicBeforeGraphicsLayer[Item.Items[0].Key];
                    WorkModiName = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(BeforeForstData)) + "..";
                    sKeys = ObjectFunc.GetObjectKey(BeforeForstData).ToString() + "..";
                }
            }
            else
            {
                WorkModiName = Module.GetAppResource("__SYS_2967", "여러개..", "", "", "");
                sKeys = "-";
            }

            DefaultUndoManager.RegisterInvocation(
            this,
            WorkModiName + "," + sKeys + "," + Module.GetAppResource("__SYS_0100", "수정", "", "", ""),
            p => p.UndoTextChange(Item, false)
            );

            //내부수정에 관한 사항일때는

            if (isAdd == false)
            {
                if (Item != null)
                    CoreTextChangeFunc(Item, true);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        /// <summary>
        /// Forwards to UndoListTextChangeEvent with the flag inverted: isRedo true sends false and
        /// isRedo false sends true. Keep this inversion if the handler's meaning of its flag is
        /// changed.
        /// </summary>
        public void CoreTextChangeFunc(UndoListModifyInfos Item, bool isRedo)
        {
            if (isRedo == true)
            {
                if (UndoListTextChangeEvent != null)
                    UndoListTextChangeEvent(Item, false);
            }
            else
            {
                if (UndoListTextChangeEvent != null)
                    UndoListTextChangeEvent(Item, true);
            }

            // EventUnDoRedo is raised here as well as by the calling Undo/Redo method, so
            // listeners get it twice per text replay.
            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }

        #endregion

        #region Undo/Redo - 개체 삭제
        /// <summary>
        /// Starts a new delete record. The UI and data index lists of the deleted objects are
        /// stored on the outer UndoListModifyInfos next to the copied items, so the delete handler
        /// receives everything it needs in one object.
        /// </summary>
        public void UndoListDelete(ClipShapeExItems DeleteData, List<int> UIDeleteIndex, List<int> DataDeleteIndex)
        {
            UndoListModifyInfos UndoListModifyInfos = new UndoListModifyInfos();
            // These lists are not read in this class; they travel with Item to
            // UndoListDeleteEvent.
            UndoListModifyInfos.UIDeleteIndex = UIDeleteIndex;
            UndoListModifyInfos.DataDeleteIndex = DataDeleteIndex;

            UndoListModifyInfo UndoListModifyInfo = new UndoListModifyInfo();
            UndoListModifyInfo.Copyitems = DeleteData;

            UndoListModifyInfos.Items.Add(UndoListModifyInfo);

            if (DefaultUndoManager.CanRedo == true)
                DefaultUndoManager.RedoClear();

            UndoDelete(UndoListModifyInfos, true);
        }
        /// <summary>
        /// Registers RedoDelete under a label built by the same rules as UndoAdd, with the
        /// delete-action text; when replaying it forwards to CoreDeleteFunc with isRedo false.
        /// </summary>
        public void UndoDelete(UndoListModifyInfos Item, bool isAdd)
        {
            string sItemNames = "";
            string sKeys = "";

            if (Item.Items[0].Copyitems.items.Count == 1)
            {
                if (Item.Items[0].Copyitems.items[0].isGroup == true)
                {
                    sItemNames = Module.GetAppResource("__SYS_0014", "그룹", "", "", "");
                    sKeys = "-";
                }
                else
                {
                    if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp));
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString();
                    }
                    else
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp)) + "..";
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString() + "..";
                    }
                }
            }
            else
            {
                sItemNames = Module.GetAppResource("__SYS_2967", "여러개..", "", "", "");
                sKeys = "-";
            }


            // The entry registered from UndoDelete carries the delete text; the one from
            // RedoDelete carries the add text.
            DefaultUndoManager.RegisterInvocation(this, sItemNames + "," + sKeys + "," + Module.GetAppResource("__SYS_0102", "삭제", "", "", ""), p => p.RedoDelete(Item, false));

            if (isAdd == false)
            {
                if (Item != null)
                    CoreDeleteFunc(Item, false);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        /// <summary>
        /// Mirror of UndoDelete: same label rules, registers UndoDelete with the add-action text,
        /// and replays through CoreDeleteFunc with isRedo true.
        /// </summary>
        public void RedoDelete(UndoListModifyInfos Item, bool isAdd)
        {
            string sItemNames = "";
            string sKeys = "";
            if (Item.Items[0].Copyitems.items.Count == 1)
            {
                if (Item.Items[0].Copyitems.items[0].isGroup == true)
                {
                    sItemNames = Module.GetAppResource("__SYS_0014", "그룹", "", "", "");
                    sKeys = "-";
                }
                else
                {
                    if (Item.Items[0].Copyitems.items[0].items.Count == 1)
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp));
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString();
                    }
                    else
                    {
                        LibrarySolution.GraphicsCommStruct Temp = Item.Items[0].Copyitems.items[0].items[0];
                        sItemNames = ObjectFunc.GetObjectName(ObjectFunc.GetObjectObjectList(Temp)) + "..";
                        sKeys = ObjectFunc.GetObjectKey(Temp).ToString() + "..";
                    }
                }
            }
            else
            {
                sItemNames = Module.GetAppResource("__SYS_2967", "여러개..", "", "", "");
                sKeys = "-";
            }

            DefaultUndoManager.RegisterInvocation(this, sItemNames + "," + sKeys + "," + Module.GetAppResource("__SYS_0099", "추가", "", "", ""), p => p.UndoDelete(Item, false));

            if (isAdd == false)
            {
                if (Item != null)
                    CoreDeleteFunc(Item, true);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        /// <summary>
        /// Forwards to UndoListDeleteEvent with the flag inverted, the same way as
        /// CoreTextChangeFunc and unlike CoreAddFunc.
        /// </summary>
        public void CoreDeleteFunc(UndoListModifyInfos Item, bool isRedo)
        {
            //내부수정에 대한 사항이면
            if (isRedo == true)
            {
                // isRedo true sends false to the handler; isRedo false sends true.
                if (UndoListDeleteEvent != null)
                    UndoListDeleteEvent(Item, false);
            }
            else
            {
                if (UndoListDeleteEvent != null)
                    UndoListDeleteEvent(Item, true);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        #endregion

        #region Undo/Redo - 개체 수정

        /// <summary>
        /// Records an object update as a before/after pair of data records; the label comes from
        /// UndoListViewText using a temporary ShapeEx that wraps Beforeitem as a plain item.
        /// </summary>
        public void UndoListUpdate(LibrarySolution.GraphicsCommStruct Beforeitem, LibrarySolution.GraphicsCommStruct Afteritem)
        {
            // With either record missing nothing is recorded and redo history is left untouched.
            if (Beforeitem == null || Afteritem == null)
                return;

            UndoListModifyInfos UndoListModifyInfos = new UndoListModifyInfos();
            // The temporary ShapeEx exists only to give UndoListViewText the list shape it
            // expects; it is never added to the panel.
            UndoListModifyInfos.WorkName = UndoListViewText(new List<ShapeEx>() { new ShapeEx() { ItemType = GroupTypes.Item, ObjectData = Beforeitem } }, Module.GetAppResource("__SYS_0100", "수정", "", "", ""));

            UndoListModifyInfo UndoListModifyInfo = new UndoListModifyInfo();
            UndoListModifyInfo.Beforeitem = Beforeitem;
            UndoListModifyInfo.Afteritem = Afteritem;

            UndoListModifyInfos.Items.Add(UndoListModifyInfo);

            // As with the other record methods, redo history is cleared only after the inputs are
            // known to be usable.
            if (DefaultUndoManager.CanRedo == true)
                DefaultUndoManager.RedoClear();

            UndoUpdate(UndoListModifyInfos, true);
        }

        /// <summary>
        /// Registers RedoUpdate under the stored WorkName; when replaying it applies CoreUpdateFunc
        /// with isRedo false.
        /// </summary>
        public void UndoUpdate(UndoListModifyInfos Item, bool isAdd)
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoUpdate(Item, false));

            if (isAdd == false)
            {
                if (Item != null)
                    CoreUpdateFunc(Item, false);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }

        /// <summary>
        /// Registers UndoUpdate under the same WorkName; when replaying it applies CoreUpdateFunc
        /// with isRedo true.
        /// </summary>
        public void RedoUpdate(UndoListModifyInfos Item, bool isAdd)
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoUpdate(Item, false));
            if (isAdd == false)
            {
                if (Item != null)
                    CoreUpdateFunc(Item, true);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        /// <summary>
        /// Swaps one data record for the other in Screen.AllObjects and tells UndoListModifyEvent
        /// which record is now current. Only the first info entry is used.
        /// </summary>
        public void CoreUpdateFunc(UndoListModifyInfos Item, bool isRedo)
        {
            UndoListModifyInfo Temp = Item.Items[0];

            if (isRedo == true)
            {
                // isRedo true puts Beforeitem back wherever Afteritem is found; the loop does not
                // stop at the first match, so every matching entry is replaced.
                for (int Count = 0; Count < Screen.AllObjects.Count; Count++)
                {
                    if (Screen.AllObjects[Count].Equals(Temp.Afteritem) == true)
                        Screen.AllObjects[Count] = Temp.Beforeitem;
                }

                // The handler receives the record now in the list, here Beforeitem. It is raised
                // even if no entry matched.
                if (UndoListModifyEvent != null)
                    UndoListModifyEvent(Temp.Beforeitem);
            }
            else
            {
                // isRedo false goes forward: every entry equal to Beforeitem becomes Afteritem.
                // Matching uses GraphicsCommStruct's Equals.
                for (int Count = 0; Count < Screen.AllObjects.Count; Count++)
                {
                    if (Screen.AllObjects[Count].Equals(Temp.Beforeitem) == true)
                        Screen.AllObjects[Count] = Temp.Afteritem;
                }

                if (UndoListModifyEvent != null)
                    UndoListModifyEvent(Temp.Afteritem);
            }

            if (EventUnDoRedo != null)
                EventUnDoRedo(0);
        }
        #endregion

        #region Animation Change
        /// <summary>
        /// Re-centres move animations for a list of shapes. Group shapes are opened one level and
        /// each direct child is handled; nested groups inside a group are not opened further.
        /// </summary>
        private void ShapeAnimationChange(List<ShapeEx> items)
        {
            foreach (ShapeEx G in items)
            {
                // Each child of a group is cast to ShapeEx by the foreach, so a child of another
                // type throws.
                if (G.ItemType == GroupTypes.Group)
                {
                    foreach (ShapeEx TemporaryCheckShape in G.Children)
                        CoreShapeAnimationChange(TemporaryCheckShape);
                }
                else
                {
                    CoreShapeAnimationChange(G);
                }
            }

        }
        /// <summary>
        /// Resets the first point of every move-animation path to the centre of the shape's current
        /// render box.
        /// </summary>
        private void CoreShapeAnimationChange(ShapeEx CheckItem)
        {
            // Only shapes of the Shape large type with data and a MoveAni are changed; everything
            // else returns without effect.
            if (CheckItem.DrawLargeType != InsertLargeTypes.Shape) return;
            if (CheckItem.ObjectData != null)
            {
                AnimaionLayer SL = ObjectFunc.GetAnimaionLayerItem(CheckItem.ObjectData);
                if (SL != null)
                {
                    if (SL.MoveAni != null)
                    {
                        for (int i = 0; i < SL.MoveAni.PointsInfo.Count; i++)
                        {
                            // Empty point lists are skipped; a non-empty list needs at least three
                            // entries, or the writes below throw.
                            if (SL.MoveAni.PointsInfo[i].Points.Count != 0)
                            {
                                // Centre is the box origin plus half its size. Example: X 10 and
                                // Width 40 give 30; Y 20 and Height 10 give 25.
                                SL.MoveAni.PointsInfo[i].Points[0] = CheckItem.ShapeExRenderSize.X + CheckItem.ShapeExRenderSize.Width/2;
                                SL.MoveAni.PointsInfo[i].Points[1] = CheckItem.ShapeExRenderSize.Y + CheckItem.ShapeExRenderSize.Height/2;
                                // The third value is set to 0 whatever it held before.
                                SL.MoveAni.PointsInfo[i].Points[2] = 0;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion
    }

    #endregion
}
