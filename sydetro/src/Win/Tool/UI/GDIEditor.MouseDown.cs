/*
 * Handles a mouse press on the editor's main panel. PanMain_MouseDown records where the press
 * started and the scroll offset, then branches on the current tool mode in SelectUtil. Modes that
 * work with items ask the host for the items under the cursor through OnManualSelectItem and pass
 * them to SelectWork. SelectWork changes the shared SelectedItem list according to Ctrl, Shift and
 * Alt, and uses a FrmSelect dialog when Alt is held over overlapping items. Right clicks over
 * items raise OnRightContext, and ShowContextMenu runs only when no handler set isHandled. The
 * flags set here (ScrollMouseMode, SelectedItemDown, UtilMouseDowned) stay on the control after
 * the handler returns.
 */
using sydetro.Type;
using sydetro.Win;
using sydetro.Win.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace sydetro.Win.Tool.UI
{
    public partial class GDIEditor : UserControl
    {
        #region 그외 함수들 모음

        /// <summary>
        /// 그리드뷰 셀을 선택하는 항목에 대해 처리한다. True 일 경우 출력한 항목이 없거나 마우스 클릭이 되었으므로 다른 항목을 진행하면 안된다.
        /// </summary>
        private bool SelectWork(MouseEventArgs e, ManualSelectItemArgs arg, System.Windows.Point MousePixel, System.Windows.Point MouseSource)
        {
            // The result says whether the click was used up by selection. It stays false on the
            // early exits that leave the click to the caller: no items under the cursor, only
            // non-movable items, or a cancelled Alt dialog. Every branch that changes the
            // selection or arms a drag sets it to true before returning.
            bool RetBool = false;


            // Modifier state is read from Control.ModifierKeys when SelectWork runs, not from the
            // event arguments. All three flags therefore reflect the keyboard at the moment of the
            // press.
            bool ctrlDown = ((Control.ModifierKeys & Keys.Control) == Keys.Control);
            bool shiftDown = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
            bool altDown = ((Control.ModifierKeys & Keys.Alt) == Keys.Alt);



            //1. AreaItems 에서 마우스 위 있는 항목 수집
            //Col,Row 데이터가 있는 셀과, 데이터가 없는 셀이 같이 출력될 수 있다.
            //Col,Row 데이터가 있는 셀을 모두 선택하기
            int Before_Item_Count = arg.AreaItems.Count;

            //Col,Row 데이터가 있는지 체크
            bool ItemCountHasColRow = false;
            //선택된 항목이 있는지 체크
            bool ItemCountHasSelected = false;
            //이동가능한 항목이 있는지 체크
            bool ItemCountHasMovable = false;
            //1-1. 선택된 항목 체크, 이동가능 된 항목 체크
            for (int i = 0; i < arg.AreaItems.Count; i++)
            {

                // An item counts as having grid data only when both Row and Col are above zero.
                // The flag is set before non-movable items are removed, so a removed item can
                // still have set it.
                if (((arg.AreaItems[i].Row > 0) && (arg.AreaItems[i].Col > 0)))
                {
                    ItemCountHasColRow = true;
                }


                //isSelected 체크 시행 됨
                arg.AreaItems[i].isSelected = isSelectedItem(arg.AreaItems[i]);

                // isSelected has just been refreshed from isSelectedItem, so this flag matches the
                // live SelectedItem list. It is also set before the CanMove check, so a selected
                // item that is removed below still counts.
                if (arg.AreaItems[i].isSelected == true)
                {
                    ItemCountHasSelected = true;
                }

                //이동 가능 체크
                if (arg.AreaItems[i].CanMove == true)
                {
                    // Only items with CanMove stay in AreaItems. From here on, every branch works
                    // only with movable items.
                    ItemCountHasMovable = true;
                }
                else
                {
                    //이동가능 하지 않는 항목은 삭제한다.
                    arg.AreaItems.RemoveAt(i);
                    // Stepping back after RemoveAt keeps the loop on the element that shifted into
                    // slot i. Example: with [A (fixed), B], A is removed at 0, i becomes -1, and
                    // the loop's increment brings it back to 0, which now holds B. Without this
                    // step B would never be checked.
                    i--;
                }
            }

            // Items were under the cursor, but none of them can move. The selection is left
            // unchanged and false is returned, so the caller may treat the press as its own, for
            // example to start a measurement.
            if ((Before_Item_Count > 0) && (arg.AreaItems.Count == 0))
            {
                //선택된 항목이 있었으나, 이동가능 하지 않는 항목일 경우 동작 안함
                return RetBool;
            }
            // Nothing is under the cursor, so a click on empty space clears the selection.
            // Listeners get null and the panel repaints. False is still returned, so tools such as
            // measurement or text entry go on with the press.
            if (arg.AreaItems.Count == 0)
            {
                //선택된 항목이 없다면 종료
                this.SelectedItem = new List<GdiItemData>();
                OnSelectitemChanged(null);
                InvalidateCore();
                return RetBool;
            }
            if (ItemCountHasMovable == false)
            {
                //이동가능 하지 않는 항목일 경우 동작
                return RetBool;
            }


            //2. 선택되어있는 항목이 있는가 체크
            if (ItemCountHasSelected == true)
            {
                //2-1. Ctrl키가 눌려서 들어온 경우
                if (ctrlDown == true)
                {
                    //겹치는 항목이 2개 이상인 경우
                    //겹치는 항목에서 선택하기, 마우스 위에 맨위껄 선택한다
                    if (arg.AreaItems.Count > 1)
                    {
                        // Ctrl with overlapping items toggles exactly one item. Without Alt, that
                        // item is the last entry of AreaItems, which is the one the dialog lists
                        // first and marks as the default.
                        GdiItemData SelectItem = null;

                        if (altDown == false)
                        {
                            //해당영역 하나만 선택, 순서상 가장 앞쪽에 있는 한개만, 순서상 가장 뒤에 있는것
                            SelectItem = arg.AreaItems[arg.AreaItems.Count - 1];
                        }
                        else
                        {
                            //알트키가 눌려있을 때 리스트에서 직접 선택한다


                            //목록 리스트를 출력한다
                            List<NameValue> itemsList = new List<NameValue>();
                            // The list is built in reverse, so the last AreaItems entry comes
                            // first. This matches the dialog hint and the default key passed to
                            // FrmSelect.
                            for (int i = arg.AreaItems.Count - 1; i >= 0; i--)
                            {
                                GdiItemData item = arg.AreaItems[i];
                                string itemname = item.Name;

                                if (item.isSelected == true)
                                {
                                    itemname += " [선택됨]";
                                }

                                // The display name may carry the " [선택됨]" marker. Only the Key is
                                // used to find the chosen item again.
                                itemsList.Add(new NameValue(itemname, item.Key));
                            }


                            //출력할 리스트폼 정의
                            var frm = new FrmSelect("중복 항목 선택", "맨위 항목이 맨앞 항목입니다", itemsList, arg.AreaItems[arg.AreaItems.Count - 1].Key, null, false, true, 250);
                            // The close button is relabelled as cancel. Any dialog result other
                            // than OK returns false and leaves the selection as it was.
                            frm.btnClose.Text = "취소";

                            //리스트폼을 호출하고 결과를 확인합니다.
                            if (!(frm.ShowDialog() == DialogResult.OK))
                            {
                                //사용자가 취소를 선택한 경우 이 함수 종료
                                return RetBool;

                            }

                            //결과 항목이 들어있는 아이템을 서치
                            string SelectedKey = ((FrmSelect)frm).SelectedKey;
                            // The chosen item is found by exact Key equality. If several items
                            // share a key, the first match in AreaItems wins.
                            SelectItem = arg.AreaItems.Find(x => x.Key == SelectedKey);
                        }

                        //여기까지 오면 결국 SelectItem 는 항목이 정해짐


                        if (SelectItem.isSelected == true)
                        {
                            //이미 선택된 항목이라면 선택하지 않도록 한다

                            SelectedItem.Remove(SelectItem);
                            // Ctrl-clicking an item that is already selected removes only that
                            // item. The rest of the multi-selection stays.
                            OnSelectitemChanged(null);
                            InvalidateCore();
                            RetBool = true;
                            return RetBool;
                        }
                        else
                        {
                            //아직 선택되지 않은 항목이라면 선택처리를 한다.
                            SelectedItem.Add(SelectItem);
                            // An item that is not yet selected is appended, so Ctrl builds up the
                            // selection. No drag is armed on this path.
                            OnSelectitemChanged(null);
                            InvalidateCore();
                            RetBool = true;
                            return RetBool;
                        }
                    }
                    else
                    {
                        //겹치는 항목이 1개인경우, 단순 하나를 선택한 경우
                        RemoveSelectedItem(arg.AreaItems[0]);
                        // There is only one movable item under the cursor. RemoveSelectedItem gets
                        // it, so a Ctrl-click on a single item works as deselect.
                        OnSelectitemChanged(null);
                        InvalidateCore();
                        RetBool = true;
                        return RetBool;
                    }
                    
                }
                else
                {
                    //Ctrl 이 눌러지지 않았다.

                    //2-2. Ctrl키가 눌리지 않은 경우


                    //마우스를 드래그해서 스크롤 못하고 일반적인 경우

                    if (arg.AreaItems.Count > 1)
                    {
                        GdiItemData LastItem = null;

                        if (altDown == false)
                        {
                            //해당영역 하나만 선택, 순서상 가장 앞쪽에 있는 한개만, 순서상 가장 뒤에 있는것

                            if( SelectedItem.Count == 1 )
                            {
                                //이전에 선택된 항목이 하나일 경우 해당 항목을 선택한다
                                LastItem = SelectedItem[0];
                                // When exactly one item is already selected, that selection is
                                // kept even if other items overlap the cursor. A drag of it is
                                // armed: the SelectedItemDown flag is set, the cursor becomes a
                                // hand and start rectangles are saved. InvalidateCore is skipped
                                // because nothing visible changed.
                                SelectedItemDown = true;
                                PanMain.Cursor = System.Windows.Forms.Cursors.Hand;
                                SaveSelectedMouseStartRect();
                                OnSelectitemChanged(null);
                                RetBool = true;
                                return RetBool;
                            }
                            else
                            {
                                //이전에 선택된 항목이 없거나 여러개 일 경우 다른 항목을 선택한다

                                LastItem = arg.AreaItems[arg.AreaItems.Count - 1];
                            }
                        }
                        else
                        {

                            //목록 리스트를 출력한다
                            List<NameValue> itemsList = new List<NameValue>();
                            for (int i = arg.AreaItems.Count - 1; i >= 0; i--)
                            {
                                GdiItemData item = arg.AreaItems[i];
                                string itemname = item.Name;

                                if (item.isSelected == true)
                                {
                                    itemname += " [선택됨]";
                                }

                                itemsList.Add(new NameValue(itemname, item.Key));
                            }


                            //출력할 리스트폼 정의
                            var frm = new FrmSelect("중복 항목 선택", "맨위 항목이 맨앞 항목입니다", itemsList, arg.AreaItems[arg.AreaItems.Count - 1].Key, null, false, true, 250);
                            frm.btnClose.Text = "취소";

                            //리스트폼을 호출하고 결과를 확인합니다.
                            if (!(frm.ShowDialog() == DialogResult.OK))
                            {
                                //사용자가 취소를 선택한 경우 이 함수 종료
                                return RetBool;

                            }

                            //결과 항목이 들어있는 아이템을 서치
                            string SelectedKey = ((FrmSelect)frm).SelectedKey;
                            // The Alt dialog decides which overlapping item is meant. Its key is
                            // matched back to AreaItems in the same way as in the Ctrl branch.
                            LastItem = arg.AreaItems.Find(x => x.Key == SelectedKey);
                        }


                        //여기까지 오면 결국 LastItem 는 항목이 정해짐
                        

                        if (LastItem.isSelected == true)
                        {
                            // The picked item is already part of the selection. The whole current
                            // selection is kept and a drag is armed for all selected items, not
                            // only the picked one.
                            SelectedItemDown = true;
                            PanMain.Cursor = System.Windows.Forms.Cursors.Hand;
                            SaveSelectedMouseStartRect();
                            OnSelectitemChanged(null);
                            RetBool = true;
                            return RetBool;
                        }
                        else
                        {
                            // The picked item is not selected yet, so it replaces the selection.
                            // No drag is armed here, so moving it needs a second press.
                            SelectedItem = new List<GdiItemData>();
                            SelectedItem.Add(LastItem);
                            OnSelectitemChanged(null);
                            InvalidateCore();
                            RetBool = true;
                            return RetBool;
                        }
                    }
                    else
                    {
                        // A single movable item is under the cursor and something is already
                        // selected. The selection stays as it is and a drag of it is armed.
                        SelectedItemDown = true;
                        PanMain.Cursor = System.Windows.Forms.Cursors.Hand;
                        SaveSelectedMouseStartRect();
                        OnSelectitemChanged(null);
                        RetBool = true;
                        return RetBool;
                    }
                }
            }
            else
            {
                //2-3. 선택되어있는 항목이 없음


                //겹치는 항목이 2개 이상인 경우
                if (arg.AreaItems.Count > 1)
                {
                    // No item under the cursor is selected. With several overlapping items, the
                    // last entry is taken unless Alt asks for the choice dialog.
                    GdiItemData SelectItem = null;
                    if (altDown == false)
                    {
                        SelectItem = arg.AreaItems[arg.AreaItems.Count - 1];
                    }
                    else
                    {
                        //목록 리스트를 출력한다
                        List<NameValue> itemsList = new List<NameValue>();
                        // The dialog list is built in the same reversed order as the other overlap
                        // dialogs. The last AreaItems entry is shown first and is the default
                        // choice.
                        for (int i = arg.AreaItems.Count - 1; i >= 0; i--)
                        {
                            GdiItemData item = arg.AreaItems[i];
                            string itemname = item.Name;
                            if (item.isSelected == true)
                            {
                                itemname += " [선택됨]";
                            }
                            
                            itemsList.Add(new NameValue(itemname, item.Key));
                        }


                        //출력할 리스트폼 정의
                        var frm = new FrmSelect("중복 항목 선택", "맨위 항목이 맨앞 항목입니다", itemsList, arg.AreaItems[arg.AreaItems.Count - 1].Key, null, false, true, 250);
                        frm.btnClose.Text = "취소";

                        //리스트폼을 호출하고 결과를 확인합니다.
                        if (!(frm.ShowDialog() == DialogResult.OK))
                        {
                            //사용자가 취소를 선택한 경우 이 함수 종료
                            return RetBool;

                        }

                        //결과 항목이 들어있는 아이템을 서치
                        string SelectedKey = ((FrmSelect)frm).SelectedKey;
                        // The item is found again by its exact Key. A cancelled dialog has already
                        // returned false above, leaving the selection unchanged.
                        SelectItem = arg.AreaItems.Find(x => x.Key == SelectedKey);
                    }


                    //여기까지 오면 결국 SelectItem 는 항목이 정해짐


                    if (SelectItem.isSelected == true)
                    {
                        //이미 선택된 항목이라면 선택하지 않도록 한다

                        SelectedItem.Remove(SelectItem);
                        OnSelectitemChanged(null);
                        InvalidateCore();
                        RetBool = true;
                        return RetBool;
                    }
                    else
                    {
                        //아직 선택되지 않은 항목이라면 선택처리를 한다.
                        if (ctrlDown == false)
                        {
                            //Ctrl 누르지 않은 경우 기존의 스택을 무시한다.
                            SelectedItem = new List<GdiItemData>();
                        }
                        // Without Ctrl the old list was just replaced, so the picked item becomes
                        // the only selection. With Ctrl it is appended to the current selection.
                        SelectedItem.Add(SelectItem);
                        // A drag is armed only when the item was picked directly. When the item
                        // came from the Alt dialog, it is selected but not set up for moving.
                        if (altDown == false)
                        {
                            SelectedItemDown = true;
                            PanMain.Cursor = System.Windows.Forms.Cursors.Hand;
                            SaveSelectedMouseStartRect();

                        }


                        OnSelectitemChanged(null);
                        InvalidateCore();
                        RetBool = true;
                        return RetBool;
                    }
                }
                else
                {
                    //겹치는 항목이 1개인경우, 단순 하나를 선택한 경우

                    if( (shiftDown == true) && (SelectedItem.Count == 1) && ItemCountHasColRow )
                    {
                        //shift키가 눌러져있으며, 선택된 항목이 1개 있으며, Col,Row 데이터가 있는 항목일 때
                        //만약 선택된 항목이 같은 라인에 있다면 다중선택 해주기

                        if(SelectedItem[0].Col == arg.AreaItems[0].Col )
                        {
                            //열이 같으면 열다중 선택 발생

                            ManualSelectItemArgs args2 = new ManualSelectItemArgs(MousePixel, MouseSource, "", SelectedItem[0].Col, 0, GDIEditorSelect.None);
                            // The column of the already selected item is passed with row 0 in a
                            // new request. The items the handler returns in args2.AreaItems are
                            // merged into the selection.
                            OnManualSelectItem(args2);

                            for (int i = 0; i < args2.AreaItems.Count; i++)
                            {
                                GdiItemData lastVis3 = args2.AreaItems[i];

                                //기존 선택한 목록에 해당 항목이 있는지 체크
                                bool exitsatSelectitem = false;
                                // This is a linear duplicate check against the whole current
                                // selection, so one merge costs items × selection size
                                // comparisons.
                                for (int j = 0; j < SelectedItem.Count; j++)
                                {
                                    // Keys are compared after ToTrimLower. Example: "A1 " and "a1"
                                    // count as the same item and are not added twice.
                                    if (ExtensionString.ToTrimLower(SelectedItem[j].Key) == ExtensionString.ToTrimLower(lastVis3.Key))
                                    {
                                        //기존에 목록에 있는 항목이다.
                                        exitsatSelectitem = true;
                                        break;
                                    }
                                }

                                // Only items not yet in the selection are added. The first
                                // selected item stays at index 0.
                                if (exitsatSelectitem == false)
                                {
                                    SelectedItem.Add(lastVis3);
                                }
                            }

                            OnSelectitemChanged(null);
                            InvalidateCore();
                            RetBool = true;
                            return RetBool;
                        }
                        else
                        {
                            //다른 줄이면 행다중 선택 발생
                            if (SelectedItem[0].Row == arg.AreaItems[0].Row)
                            {

                                // Reached only when the columns differ but the rows match. Row 0
                                // is replaced by the selected item's row and column 0 is passed
                                // instead. When both column and row differ, execution drops out to
                                // the ordinary single-click handling below.
                                ManualSelectItemArgs args2 = new ManualSelectItemArgs(MousePixel, MouseSource, "", 0, SelectedItem[0].Row, GDIEditorSelect.None);
                                OnManualSelectItem(args2);

                                for (int i = 0; i < args2.AreaItems.Count; i++)
                                {
                                    GdiItemData lastVis3 = args2.AreaItems[i];

                                    //기존 선택한 목록에 해당 항목이 있는지 체크
                                    bool exitsatSelectitem = false;
                                    for (int j = 0; j < SelectedItem.Count; j++)
                                    {
                                        if (ExtensionString.ToTrimLower(SelectedItem[j].Key) == ExtensionString.ToTrimLower(lastVis3.Key))
                                        {
                                            //기존에 목록에 있는 항목이다.
                                            exitsatSelectitem = true;
                                            break;
                                        }
                                    }

                                    if (exitsatSelectitem == false)
                                    {
                                        // The row merge follows the same rule as the column merge.
                                        // Trimmed, case-insensitive keys prevent duplicates and
                                        // existing entries keep their order.
                                        SelectedItem.Add(lastVis3);
                                    }
                                }

                                OnSelectitemChanged(null);
                                InvalidateCore();
                                RetBool = true;
                                return RetBool;
                            }
                        }
                        
                    }
                    
                    
                    // In single-select mode a click on one unselected item replaces the selection
                    // with that item. It still returns true, so tools do not act on this
                    // click.
                    if (SelectUtil == GDIEditorSelect.SelectOne)
                    {
                        //일단 선택한건 지워버린다
                        SelectedItem = new List<GdiItemData>();
                        // This test comes before the Ctrl check, so in SelectOne mode Ctrl cannot
                        // add a second item. A drag is not armed here either.
                        SelectedItem.Add(arg.AreaItems[0]);
                        OnSelectitemChanged(null);
                        InvalidateCore();
                        RetBool = true;
                        return RetBool;
                    }

                    // In multi-select mode, Ctrl adds the single clicked item without a duplicate
                    // check. Reaching this branch already means the item was not selected.
                    if (ctrlDown == true)
                    {
                        //Ctrl 누른 경우 기존의 스택에 추가한다.
                        SelectedItem.Add(arg.AreaItems[0]);
                        // Adding with Ctrl only updates and repaints. No drag is armed, so
                        // Ctrl-click never starts a move.
                        OnSelectitemChanged(null);
                        InvalidateCore();
                        RetBool = true;
                        return RetBool;
                    }
                    else
                    {

                        //일단 선택한건 지워버린다
                        SelectedItem = new List<GdiItemData>();


                        // A plain click on one unselected item makes it the only selection.
                        SelectedItem.Add(arg.AreaItems[0]);

                        {
                            // The drag is armed in the same press, so pressing on an unselected
                            // item and moving the mouse selects it and moves it in one gesture.
                            SelectedItemDown = true;
                            PanMain.Cursor = System.Windows.Forms.Cursors.Hand;
                            SaveSelectedMouseStartRect();
                            OnSelectitemChanged(null);
                            InvalidateCore();
                            RetBool = true;
                            return RetBool;
                        }
                    }
                }
            }
        }



        #endregion 그외 함수들 모음



        #region 마우스 관련 동작 정의

        /// <summary>
        /// 마우스 DOWN의 동작을 정의한다(1)
        /// 메인패널의 MouseDown 함수
        /// </summary>
        private void PanMain_MouseDown(object sender, MouseEventArgs e)
        {
            // The panel takes focus on any press, so keyboard input goes to it afterwards.
            if (!PanMain.Focused) PanMain.Focus();

            // Mouse info listeners are told about every press before any other handling, including
            // presses that only clear isFixMouseDown.
            OnMouseInfoChange(MouseEventFlag.MouseDown, e.Location, e.Button);

            // While isFixMouseDown is set, a press only clears it. No start point is recorded and
            // no tool runs for that press.
            if (isFixMouseDown)
            {
                //마우스 고정에 대한 처리
                isFixMouseDown = false;
            }
            else
            {
                //마우스 위치 저장(마우스를 누른 그 위치)
                ClickStartX = e.X;
                // The press point is stored in panel client pixels, before any scroll or zoom is
                // applied.
                ClickStartY = e.Y;

                //이벤트 발생 여부 (스크롤, 유틸, 다른거 다운하고 움직여도 False 이며 업에서 이벤트가 발생하지 않습니다)
                ScrollAnyMoved = false;
                // Reset at every press, so the utility state of an earlier press cannot leak into
                // this one.
                UtilMouseDowned = false;
                UtilMouseMoved = false;

                //스크롤 상단 위치 저장(마우스를 누른 그 위치)
                ClickStartScrollX = -PanMain.AutoScrollPosition.X;
                // AutoScrollPosition is negative when the panel is scrolled, so negating it gives
                // the scroll offset. Example: scrolled 120 pixels right gives AutoScrollPosition.X
                // = -120, and ClickStartScrollX = 120.
                ClickStartScrollY = -PanMain.AutoScrollPosition.Y;

                //마우스 다운에 관련하여 정리한다
                bool SelectWorking = false;

                //선택한 항목에 대한 처리를 한다
                if(SelectUtil == GDIEditorSelect.None)
                {
                    //도구모드 - 참조모드, 선택안함, 항목 수정모드, 설정많지않음

                    //스크롤을 할 수 있으며 CTRL 키를 누르고 마우스 왼쪽버튼을 눌렀다면
                    if (CanScroll && ((Control.ModifierKeys & Keys.Control) == Keys.Control) && e.Button == MouseButtons.Left)
                    {
                        //스크롤 모드를 켠다
                        ScrollMouseMode = true;
                        // In None mode, Ctrl plus the left button starts scrolling when scrolling
                        // is allowed. The handler returns at once, so no item query takes place.
                        return;
                    }

                    //마우스로 항목에 대한 정보를 얻을 수 있는 곳을 체크한다
                    bool GridWork = false;

                    // With GridWork false, this block runs and returns. In None mode a press
                    // therefore only resets the last grid position and may start scrolling.
                    if (GridWork == false)
                    {
                        // -1 marks that no grid column or row is tracked.
                        LastColindex = -1;
                        LastRowindex = -1;

                        if (CanScroll == true)
                        {
                            //그리드 영역 밖인 경우 마우스 클릭에 대한 처리


                            //스크롤을 할 수 있으며 마우스 왼쪽버튼 또는 휠마우스버튼을 눌렀다면
                            if ((e.Button == System.Windows.Forms.MouseButtons.Left) || (e.Button == System.Windows.Forms.MouseButtons.Middle))
                            {
                                //스크롤 모드를 켠다
                                ScrollMouseMode = true;
                            }
                        }

                        // Any other button in None mode, or scrolling not allowed, ends the press
                        // here with no effect beyond the resets.
                        return;
                    }
                }
                else if (SelectUtil == GDIEditorSelect.SelectOne || SelectUtil == GDIEditorSelect.SelectMulti)
                {
                    //도구모드 - 선택도구, 클릭, 드래그(포인트), 드래그(영역), 다중선택 가능
                    editorContextMenu.Hide();
                    // Any open context menu is hidden first, so it does not stay over a fresh
                    // press.
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        // Drag flags from an earlier press are cleared before SelectWork may set
                        // them again.
                        this.SelectedItemDown = false;
                        SelectedItemMoving = false;

                        //클릭한 RectCanvas 기준 위치 구함
                        RectangleF RectCanvas = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, (LastMousePosition.X - ClickStartX), (LastMousePosition.Y - ClickStartY));

                        //스크린 픽셀 기준위치 구함
                        System.Windows.Point StartPixel = new System.Windows.Point(ClickStartScrollX + e.X, ClickStartScrollY + e.Y);
                        // The canvas pixel position is divided by zoom to get source coordinates.
                        // Example: scroll offset 100, click X 50 and ZoomX 2 give (100 + 50) / 2 =
                        // 75. Only the X and Y of RectCanvas are used; its size is not.
                        System.Windows.Point start = new System.Windows.Point(RectCanvas.X / ZoomX, RectCanvas.Y / ZoomY);

                        // The request carries the None mode here, while the measurement and text
                        // tools pass their own SelectUtil.
                        ManualSelectItemArgs args = new ManualSelectItemArgs(StartPixel, start, "", 0, 0, GDIEditorSelect.None);
                        OnManualSelectItem(args);
                        // In the selection tools the result of SelectWork is ignored. A left press
                        // does nothing beyond what SelectWork did.
                        SelectWork(e, args, StartPixel, start);
                    }
                    else
                    {
                        //선택도구에서 우클릭인경우
                        SelectWorking = true;
                    }
                }
                else if (SelectUtil == GDIEditorSelect.ZoomMove)
                {
                    //도구모드 - 스크롤 이동
                    if ((e.Button == System.Windows.Forms.MouseButtons.Left) || (e.Button == System.Windows.Forms.MouseButtons.Middle))
                    {
                        // The pan tool grabs with the left or middle button, and only when
                        // scrolling is allowed. Otherwise it just shows the arrow cursor.
                        if (CanScroll == true)
                        {
                            //커서도 그랩핑 커서로 바꾸고
                            this.PanMain.Cursor = System.Windows.Forms.Cursors.NoMove2D;


                            //스크롤 모드를 켠다
                            ScrollMouseMode = true;
                            // UtilMouseDowned marks that this press started a utility action,
                            // alongside the scroll mode.
                            this.UtilMouseDowned = true;
                        }
                        else
                        {
                            //스크롤할 수 없는 경우 기본 화살표 커서 사용
                            this.PanMain.Cursor = System.Windows.Forms.Cursors.Arrow;
                        }
                    }
                }
                else if (SelectUtil == GDIEditorSelect.AreaZoom)
                {
                    // Area zoom only sets the cross cursor and marks the press. No items are
                    // queried.
                    this.PanMain.Cursor = System.Windows.Forms.Cursors.Cross;
                    this.UtilMouseDowned = true;
                }
                else if (SelectUtil == GDIEditorSelect.Meas_Area)
                {
                    //도구모드 - 영역계측
                    //클릭한 RectCanvas 기준 위치 구함
                    RectangleF RectCanvas = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, (LastMousePosition.X - ClickStartX), (LastMousePosition.Y - ClickStartY));

                    //스크린 픽셀 기준위치 구함
                    System.Windows.Point StartPixel = new System.Windows.Point(ClickStartScrollX + e.X, ClickStartScrollY + e.Y);
                    System.Windows.Point start = new System.Windows.Point(RectCanvas.X / ZoomX, RectCanvas.Y / ZoomY);

                    // Items under the cursor are requested with the area measurement mode passed
                    // in the arguments.
                    ManualSelectItemArgs args = new ManualSelectItemArgs(StartPixel, start, "", 0, 0, SelectUtil);
                    OnManualSelectItem(args);

                    if (e.Button == MouseButtons.Left)
                    {
                        // A left press first tries selection. If SelectWork used it up,
                        // measurement does not start. It does start when false comes back: empty
                        // space (after clearing the selection), only non-movable items, or a
                        // cancelled Alt dialog.
                        if (SelectWork(e, args, StartPixel, start))
                        {
                            return;
                        }
                        else
                        {
                            // The measurement press is marked with the cross cursor and
                            // UtilMouseDowned.
                            this.PanMain.Cursor = System.Windows.Forms.Cursors.Cross;
                            this.UtilMouseDowned = true;
                        }
                    }
                    else
                    {
                        // A right press leads to the context-menu path only when items were found.
                        // The items are queried again there.
                        if(args.AreaItems.Count > 0 )
                        {
                            SelectWorking = true;
                        }
                    }
                }
                else if(SelectUtil == GDIEditorSelect.Meas_Line)
                {
                    //도구모드 - 라인계측
                    //클릭한 RectCanvas 기준 위치 구함
                    RectangleF RectCanvas = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, (LastMousePosition.X - ClickStartX), (LastMousePosition.Y - ClickStartY));

                    //스크린 픽셀 기준위치 구함
                    System.Windows.Point StartPixel = new System.Windows.Point(ClickStartScrollX + e.X, ClickStartScrollY + e.Y);
                    System.Windows.Point start = new System.Windows.Point(RectCanvas.X / ZoomX, RectCanvas.Y / ZoomY);

                    ManualSelectItemArgs args = new ManualSelectItemArgs(StartPixel, start, "", 0, 0, SelectUtil);
                    OnManualSelectItem(args);
                    if (e.Button == MouseButtons.Left)
                    {
                        if (SelectWork(e, args, StartPixel, start))
                        {
                            return;
                        }
                        else
                        {
                            this.PanMain.Cursor = System.Windows.Forms.Cursors.Cross;
                            this.UtilMouseDowned = true;
                            // The line start is the press point in source units. It uses the same
                            // formula as start: scroll offset plus click point, divided by zoom.
                            Meas_Line_CurrentStart = new System.Windows.Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                        }
                    }
                    else
                    {
                        if (args.AreaItems.Count > 0)
                        {
                            //다른 도구일 경우
                            SelectWorking = true;
                        }
                    }
                }
                else if(SelectUtil == GDIEditorSelect.TextTool)
                {
                    //도구모드 - 문자입력 시작
                    //클릭한 RectCanvas 기준 위치 구함
                    RectangleF RectCanvas = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, (LastMousePosition.X - ClickStartX), (LastMousePosition.Y - ClickStartY));

                    //스크린 픽셀 기준위치 구함
                    System.Windows.Point StartPixel = new System.Windows.Point(ClickStartScrollX + e.X, ClickStartScrollY + e.Y);
                    // These are the same source coordinates as in the measurement tools. The text
                    // tool uses them both for selection and as the text location.
                    System.Windows.Point start = new System.Windows.Point(RectCanvas.X / ZoomX, RectCanvas.Y / ZoomY);

                    ManualSelectItemArgs args = new ManualSelectItemArgs(StartPixel, start, "", 0, 0, SelectUtil);
                    OnManualSelectItem(args);
                    if (e.Button == MouseButtons.Left)
                    {
                        if (SelectWork(e, args, StartPixel, start))
                        {
                            return;
                        }
                        else
                        {
                            // The text location is the press point in source units, computed
                            // directly from the current scroll position.
                            System.Windows.Point location = new System.Windows.Point((-PanMain.AutoScrollPosition.X + e.X) / ZoomX, (-PanMain.AutoScrollPosition.Y + e.Y) / ZoomY);
                            TextToolCompleteArgs tcmparg = new TextToolCompleteArgs(location);
                            // The handler receives the location and sets TextAdded when it created
                            // an item. When TextAdded stays null, nothing else happens.
                            OnTextToolComplete(tcmparg);
                            if (tcmparg.TextAdded != null)
                            {
                                //텍스트가 성공적으로 만들어졌음
                                //곧장 로드된 GdiItemData 을 선택시키고 정보수정창을 출력한다. 만약 완료가 되지 않았다면 항목을 삭제한다.
                                SelectedItem = new List<GdiItemData>();
                                // The new text item becomes the only selection before the info
                                // edit window opens, so it is shown as selected while it is
                                // edited.
                                SelectedItem.Add(tcmparg.TextAdded);
                                OnSelectitemChanged(null);
                                InvalidateCore();

                                // A false result from ShowInfoEditWindow means editing did not
                                // complete. Deletion of the new item is then requested.
                                if (ShowInfoEditWindow(tcmparg.TextAdded) == false)
                                {
                                    //실패했을 시 텍스트를 삭제한다
                                    var arg2 = new ItemDeleteRequestArgs(this, false, new GdiItemData[] { tcmparg.TextAdded }, false);
                                    // Only the delete request is raised here. The selection is
                                    // cleared only when the handler allows deletion by setting
                                    // CanDelete. Otherwise the new item stays selected.
                                    OnItemDeleteRequest(arg2);
                                    if (arg2.CanDelete == true)
                                    {
                                        SelectedItem = new List<GdiItemData>();
                                        OnSelectitemChanged(null);
                                        InvalidateCore();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A right press in the text tool leads to the context-menu path only over
                        // items.
                        if (args.AreaItems.Count > 0)
                        {
                            //다른 도구일 경우
                            SelectWorking = true;
                        }
                    }
                }

                // Reached for right presses in the selection tools, and for right presses over
                // items in the measurement and text tools.
                if (SelectWorking == true)
                {
                    //우클릭하여 2번 동작하는 경우가 있다.
                    //영역 항목이 1개 이상일 경우 우클릭 관련 이벤트를 발생시킨다

                    bool ctrlDown = ((Control.ModifierKeys & Keys.Control) == Keys.Control);
                    bool shiftDown = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
                    // Of the modifiers read here, only Alt changes what happens below: it decides
                    // whether the choice dialog appears.
                    bool altDown = ((Control.ModifierKeys & Keys.Alt) == Keys.Alt);


                    //클릭한 RectCanvas 기준 위치 구함
                    RectangleF RectCanvas = new RectangleF(ClickStartScrollX + ClickStartX, ClickStartScrollY + ClickStartY, (LastMousePosition.X - ClickStartX), (LastMousePosition.Y - ClickStartY));

                    //스크린 픽셀 기준위치 구함
                    System.Windows.Point StartPixel = new System.Windows.Point(ClickStartScrollX + e.X, ClickStartScrollY + e.Y);
                    System.Windows.Point start = new System.Windows.Point(RectCanvas.X / ZoomX, RectCanvas.Y / ZoomY);

                    // The query is made again with the None mode, independent of any arguments
                    // built earlier in this handler.
                    ManualSelectItemArgs args = new ManualSelectItemArgs(StartPixel, start, "", 0, 0, GDIEditorSelect.None);
                    OnManualSelectItem(args);


                    bool ItemCountHasSelected = false;
                    for (int i = 0; i < args.AreaItems.Count; i++)
                    {
                        //isSelected 체크 시행 됨
                        args.AreaItems[i].isSelected = isSelectedItem(args.AreaItems[i]);

                        // The items' isSelected is refreshed so that ShowContextMenu and the
                        // dialog labels show the live selection state.
                        if (args.AreaItems[i].isSelected == true)
                        {
                            ItemCountHasSelected = true;
                        }
                    }

                    //우클릭 메뉴에서 출력할 항목 확인하고 있다면 출력한다.
                    GdiItemData selectitem = null;
                    // Unlike SelectWork, non-movable items are not removed here, so a context menu
                    // can open for any item under the cursor.
                    if (args.AreaItems.Count > 0)
                    {
                        if (args.AreaItems.Count > 1)
                        {
                            if( altDown == false )
                            {
                                //단일선택 할 수 있는 경우에는 맨 아래를 출력한다.
                                selectitem = args.AreaItems[args.AreaItems.Count - 1];
                            }
                            else
                            {
                                //목록 리스트를 출력한다
                                List<NameValue> itemsList = new List<NameValue>();
                                // The reversed list puts the last AreaItems entry first. This
                                // matches the hint text and the default key passed to FrmSelect.
                                for (int i = args.AreaItems.Count - 1; i >= 0; i--)
                                {
                                    GdiItemData item = args.AreaItems[i];
                                    string itemname = item.Name;

                                    if (item.isSelected == true)
                                    {
                                        itemname += " [선택됨]";
                                    }

                                    itemsList.Add(new NameValue(itemname, item.Key));
                                }


                                //출력할 리스트폼 정의
                                var frm = new FrmSelect("중복 항목 선택", "맨위 항목이 맨앞 항목입니다", itemsList, args.AreaItems[args.AreaItems.Count - 1].Key, null, false, true, 250);
                                frm.btnClose.Text = "취소";

                                //리스트폼을 호출하고 결과를 확인합니다.
                                if (!(frm.ShowDialog() == DialogResult.OK))
                                {
                                    //사용자가 취소를 선택한 경우 이 함수 종료
                                    return;

                                }

                                //결과 항목이 들어있는 아이템을 서치
                                string SelectedKey = ((FrmSelect)frm).SelectedKey;
                                // The chosen item is matched back by exact Key. If no key matches,
                                // selectitem stays null and no menu appears.
                                selectitem = args.AreaItems.Find(x => x.Key == SelectedKey);
                            }
                        }
                        else
                        {
                            selectitem = args.AreaItems[0];
                        }
                    }


                    // selectitem is null when nothing is under the cursor, so a right click on
                    // empty space shows nothing.
                    if (selectitem != null)
                    {

                        //우클릭 이벤트 발생시킴

                        var infoarg = new RightContextArgs(this.SelectUtil, selectitem, e.Location, PanMain.PointToScreen(e.Location));
                        // The host gets the mode, the item, the panel point and the screen point.
                        // If it sets isHandled, the built-in menu is skipped.
                        OnRightContext(infoarg);

                        if (infoarg.isHandled == false)
                        {
                            // The host's ItemInfoText replaces the default position and size line
                            // unless it is an empty string.
                            ShowContextMenu(selectitem, e.Location, infoarg.ItemInfoText);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Stores each selected item's SourceRect as its MouseStartRect at press time. It is called
        /// wherever a drag is armed, right after SelectedItemDown is set.
        /// </summary>
        private void SaveSelectedMouseStartRect()
        {
            for (int i = 0; i < SelectedItem.Count; i++)
            {
                GdiItemData temp = SelectedItem[i];
                // The rectangle is rebuilt from its components, so MouseStartRect keeps the
                // press-time values separate from SourceRect.
                temp.MouseStartRect = new System.Windows.Rect(temp.SourceRect.X, temp.SourceRect.Y, temp.SourceRect.Width, temp.SourceRect.Height);
            }
        }

        /// <summary>
        /// Prepares the context menu for one item and shows it at a panel-relative point. The
        /// item's isSelected must already be refreshed, as the caller does.
        /// </summary>
        private void ShowContextMenu(GdiItemData selectitem, Point Location, string CustomInfoText)
        {
            // Exactly one of Select and DeSelect is visible, chosen by the item's current
            // selection state.
            if (selectitem.isSelected == true)
            {
                menu_Select.Visible = false;
                menu_DeSelect.Visible = true;
            }
            else
            {
                menu_Select.Visible = true;
                menu_DeSelect.Visible = false;
            }

            // In multi-select mode with an existing selection, the first entry is labelled as a
            // single select and the second select entry is shown. Otherwise that second entry is
            // hidden.
            if (this.SelectUtil == GDIEditorSelect.SelectMulti && this.SelectedItem.Count > 0 )
            {
                menu_Select.Text = "해당 항목 선택 (단일선택)";
                menu_Select2.Visible = true;
            }
            else
            {
                menu_Select.Text = "해당 항목 선택";
                menu_Select2.Visible = false;
            }

            // When the name equals the key after trimming and lowering case, only the name is
            // shown. Example: key "R12" with name "Resistor" gives "[R12] Resistor".
            if (selectitem.Name.ToTrimLower() == selectitem.Key.ToTrimLower())
            {
                menu_InfoName.Text = selectitem.Name;
            }
            else
            {
                menu_InfoName.Text = "[" + selectitem.Key + "] " + selectitem.Name;
            }

            // An empty custom text falls back to a default line built from the item's source
            // position and size.
            if(CustomInfoText != "")
            {
                menu_InfoText.Text = CustomInfoText;
            }
            else
            {
                // Each SourceRect value is formatted with MeasFormat and followed by RealSizeUnit,
                // giving a line with X, Y, width and height.
                menu_InfoText.Text = ("ㆍ위치: " + ((GdiItemData)selectitem).SourceRect.X.ToString(this.MeasFormat) + this.RealSizeUnit + " , " + ((GdiItemData)selectitem).SourceRect.Y.ToString(this.MeasFormat) + this.RealSizeUnit + " ㆍ크기: " + ((GdiItemData)selectitem).SourceRect.Width.ToString(this.MeasFormat) + this.RealSizeUnit + " x " + ((GdiItemData)selectitem).SourceRect.Height.ToString(this.MeasFormat) + this.RealSizeUnit);
            }
            // The Tag keeps the item the menu was opened for.
            editorContextMenu.Tag = selectitem;
            // Location is relative to the panel, so it is converted to screen coordinates for the
            // menu.
            editorContextMenu.Show(PanMain.PointToScreen(Location));
        }
        #endregion 마우스 관련 동작 정의



    }
}
