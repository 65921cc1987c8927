/*
 * Pastes shapes into a screen and keeps the screen's object data list (`AllObjects`) in step with
 * the draw panel's visual list for paste, undo, redo, grouping, ungrouping, removal and
 * reordering. `Edit_Paste` has two paths. One builds shapes from stored clipboard entries, either
 * as a fresh paste or as an undo restore at recorded positions. The other duplicates live shapes
 * shifted by a margin. Both paths give pasted objects new keys, record each old-to-new key pair,
 * and then rewrite references between the pasted shapes. `Undo` and `Redo` run the panel's undo
 * manager with `BlockingUndoRedo` raised and then redraw. The private `FuncAction` helpers all
 * work on the `LastDrawPanel` field: some capture indices in `AllObjects` before an edit, and
 * others remove and reinsert entries so the data order follows the visual order.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.BDEditor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using xceed = Xceed.Wpf.Toolkit;
using windows = System.Windows;
using win = System.Windows.Forms;


namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : win.UserControl
    {
        /// <summary>
        /// 객체 붙여넣기
        /// </summary>
        /// <param name="LastDrawPannel">붙여넣기 객체 정보</param>
        /// <param name="Screen">붙여넣기 화면번호 정보</param>
        /// <param name="Info">붙여넣기 정보(원본 복사정보 포함</param>
        /// <param name="PointChangeType">객체 원본 복사 위치 정보</param>
        public List<ShapeEx> Edit_Paste(MainDraw LastDrawPannel, sydetro.Type.BD_ScreenData Screen, Copyinfo Info, CopyPointType PointChangeType = CopyPointType.CopyPoint)
        {
            // Gitem is the returned and selected result: one group shape per pasted group (fetched
            // with FindGroup) and each standalone shape. items holds every individual shape
            // created, group members included, for the key-rewriting passes.
            List<ShapeEx> Gitem = new List<ShapeEx>();
            List<ShapeEx> items = new List<ShapeEx>();
            // When isCtrlCopy is false, shapes are rebuilt from serialized entries in Info.Data,
            // either as a fresh paste or, with isUndoList set, as a restore. When it is true, the
            // live shapes in Info.PasteAdditem are duplicated and shifted by Info.Margin.
            if (Info.isCtrlCopy == false)
            {
                ClipShapeExItems Data = Info.Data;

                // Missing or empty clipboard data returns null rather than an empty list, so
                // callers of this path must handle null.
                if (Data == null)
                    return null;

                if (Data.items.Count == 0)
                    return null;

                // Set only for a fresh paste (not an undo restore) onto the same screen the data
                // was taken from, judged by comparing the stored hash code with this screen's. A
                // stored value of -1 never matches. When set, CopyPoint pastes are nudged off the
                // originals.
                bool IscopyDrawPointPlus = false; ;
                if (!Info.isUndoList)
                {
                    if (Data.ScreenDataHashCode != -1)
                    {
                        if (Screen.GetHashCode() == Data.ScreenDataHashCode)
                            IscopyDrawPointPlus = true;
                    }
                }

                // Selection is cleared first so that, at the end, only the pasted shapes are
                // selected.
                LastDrawPannel.SelectAllNone(false);

                //맵핑오브젝트 리스트들의 연속 오브젝트들을 위한 변수
                List<string> OriginKeyList = new List<string>();
                // OriginKeyList and NewKeyList are parallel: entry k of the first is an old object
                // key and entry k of the second is the key it was given. The passes after the loop
                // use them to repoint references among the pasted shapes.
                List<string> NewKeyList = new List<string>();

                // n counts clipboard entries, groups and single shapes alike. It indexes
                // UIDeleteIndex and DataDeleteIndex, which hold one recorded position per entry.
                int n = 0;
                foreach (ClipShapeExItem item in Data.items)
                {
                    if (item.isGroup)
                    {
                        // Model collects the new group key and the shapes created for this group's
                        // members.
                        GroupItemList Model = new GroupItemList();
                        //저장하기 전에는 기존에 복사된 그룹번호를 붙여넣어준다.
                        if (!Info.isUndoList)
                            Model.GroupKey = CreateScreenGroupNo(Screen);
                        else
                            Model.GroupKey = item.Key;
                        // One new object number is reserved per stored member. GroupObjectNo[i] is
                        // matched by position with GroupSubItem[i], which is the reversed member
                        // order.
                        List<string> GroupObjectNo = CreateScreenObjectNo(Screen, item.items.Count);

                        //역순으로 추가하기 위한 List.
                        List<object> GroupSubItem = new List<object>();
                        foreach (object obj in item.items)
                            GroupSubItem.Add(obj);
                        // After the reversal, GroupObjectNo[0] goes to the last stored member, and
                        // restored members are inserted in this reversed order.
                        GroupSubItem.Reverse();

                        //그룹번호와 서브객체들의 연속 index를 검색하여, 있다면 못그리게 하기 위해 그룹속성에 추가된 서브객체들 리스트를 비워준다.
                        sydetro.Type.BD_GroupInfo ItemTagModel = (sydetro.Type.BD_GroupInfo)item.Groupinfo;
                        // The chained assignment writes the group key into both the clipboard
                        // entry and its group info. A fresh paste therefore carries the newly
                        // created group number, and an undo restore keeps the stored key.
                        item.Key = ItemTagModel.Groupkey = Model.GroupKey;

                        //복사시 데이터 검색인지 Ctrl + Z 인경우인지 판단해야한다.
                        if (!Info.isUndoList)
                            SubGroupChange(ItemTagModel, false);

                        //파일 객체가 삭제되었을 경우를 대비하여 , 삭제된 곳에 키를 리턴한다.
                        int SaveIndex = -1;
                        //인덱스가 0 이상일 경우
                        if (Info.UIDeleteIndex.Count != 0)
                            SaveIndex = Info.UIDeleteIndex[n];

                        for (int i = 0; i < GroupSubItem.Count; i++)
                        {
                            // Each stored member must be an EditorCommStruct; any other type makes
                            // the cast throw InvalidCastException.
                            sydetro.Type.EditorCommStruct Data1 = (sydetro.Type.EditorCommStruct)GroupSubItem[i];

                            //복사할 데이터가 화면에 서브객체 오브젝트 포인트가 중복되는지 감지하여, 중복되면 div 하지마라 ㅎ
                            if (!CheckFullObjectData(Screen, Data1, false))
                            {
                                var item1 = GetGraphicsLayerItem(Data1);

                                // Only fresh pastes are rekeyed; restores keep stored keys.
                                // GroupObjectIDChange must run while item1 still has its old key,
                                // which is why the old key is recorded before being overwritten.
                                if (!Info.isUndoList)
                                {
                                    //복사할 객체가 서브객체 그룹키만 참조하기때문에 오브젝트키도 바꿔줘야한다.
                                    GroupObjectIDChange(ItemTagModel, item1.ObjectKey, GroupObjectNo[i]);
                                    OriginKeyList.Add(item1.ObjectKey);
                                    //키 변경
                                    item1.ObjectKey = GroupObjectNo[i];
                                    NewKeyList.Add(item1.ObjectKey);
                                }

                                //복사본인경우 원래 영역에 그대로 찍어줌
                                //복사를 했을 경우 해당 화면하고 같으면 조금씩 움직여서 복사해라 ㅎ
                                switch (PointChangeType)
                                {
                                    // This switch is not guarded by isUndoList, unlike the
                                    // single-shape branch, but IscopyDrawPointPlus is always false
                                    // on a restore, so restored members keep their coordinates.
                                    // LocalPoint and CustomPoint change nothing here.
                                    case CopyPointType.CopyPoint:
                                        // PointTrans turns the stored point data into a point
                                        // list, CopyObjectPointPlus shifts it by the 6 passed, and
                                        // the result replaces the stored point before
                                        // DrawItemTrans builds the shape from Data1.
                                        if (IscopyDrawPointPlus)
                                        {
                                            //생성 되고있는 객체의 포인트값과 복사할 객체의 포인트 값이 동일한 경우에만 조금 움직여서
                                            //복사하게 시킨다.
                                            item1.Point = LastDrawPannel.CopyObjectPointPlus(LastDrawPannel.PointTrans(item1.Point), 6);
                                        }
                                        break;
                                    case CopyPointType.LocalPoint:
                                        break;
                                    case CopyPointType.CustomPoint:
                                        break;
                                }

                                // Every member gets Model.GroupKey, which is either the new group
                                // number or the stored key.
                                item1.GroupKey = Model.GroupKey;

                                //화면 그리기에 사용되는 객체로 변경해준다.
                                ShapeEx items2 = DrawItemTrans(LastDrawPannel, Data1, false, true, true);

                                //CTRL+Z 의 경우는 저장정보를 그대로 넣기 하기때문에 좌표가 바뀌지 않는다.
                                if (Info.isUndoList)
                                {
                                    //삭제한 아이템을 넣어주고
                                    if (SaveIndex == -1)
                                    {
                                        //아이템중에 해당 인덱스를 찾지 못했을경우 기존에 삽입하던 방식으로 삽입해준다.
                                        SaveIndex = LastDrawPannel.ItemCount;
                                        // For a restore with no recorded position, SaveIndex
                                        // becomes the panel's current item count, so the visual
                                        // goes at the end while the data is appended. With a
                                        // recorded position, the data is inserted at that same UI
                                        // index.
                                        Screen.AllObjects.Add(GetObjectData(items2));
                                    }
                                    else
                                    {
                                        //삭제 취소를 할경우 같은 자리에 복구를 시켜줘야한다.
                                        Screen.AllObjects.Insert(SaveIndex, GetObjectData(items2));
                                    }
                                }
                                else
                                {
                                    //저장아이템에 아이템 정보를 집어넣는다.
                                    Screen.AllObjects.Add(GetObjectData(items2));
                                }

                                //맵핑객체
                                if (Info.isUndoList)
                                {
                                    // Only restores bring back the sub-item index and count tags
                                    // from TagList, looked up by the member's stored object key.
                                    // Tags that are absent are left unset on the rebuilt shape.
                                    if (item.TagList != null)
                                    {
                                        if (item.TagList.ContainsKey(item1.ObjectKey))
                                        {
                                            //TagList 저장변수에 객체에 저장된 값을 잠시 가져온다
                                            SortedList<string, object> NewMappingMapper = item.TagList[item1.ObjectKey];

                                            //현재 서브객체의 순서 태그가 존재하면
                                            if (NewMappingMapper.ContainsKey(LastDrawPannel.Group_SubitemIndex))
                                            {
                                                //서브객체 순서태그를 불러온다.
                                                string SubItemIndex = NewMappingMapper[LastDrawPannel.Group_SubitemIndex].ToString();

                                                //복사할 객체에 서브객체 순서태그를 값을 넣어준다.
                                                items2.SetTag(LastDrawPannel.Group_SubitemIndex, SubItemIndex);
                                            }

                                            //현재 서브객체 갯수 태그가 존재하면
                                            if (NewMappingMapper.ContainsKey(LastDrawPannel.Group_SubitemCount))
                                            {
                                                //서브객체 갯수태그를 불러온다.
                                                string SubItemCount = NewMappingMapper[LastDrawPannel.Group_SubitemCount].ToString();
                                                //복사할 객체에 서브객체 갯수태그에 값을 넣어준다.
                                                items2.SetTag(LastDrawPannel.Group_SubitemCount, SubItemCount);
                                            }
                                        }
                                    }
                                }

                                if (Info.isUndoList)
                                {
                                    //CTRL+X의 경우는 기존 UI에 객체가 삭제되었을 경우 삭제된 인덱스 위치에 그대로 삽입해줘야 하기때문에, 인덱스 정보를 넣어준다.
                                    LastDrawPannel.InsertItemAdd(new List<ShapeEx>() { items2 }, false, false, SaveIndex);
                                    // Advancing SaveIndex keeps restored members contiguous. For
                                    // example, SaveIndex 4 with three members places them at 4, 5
                                    // and 6, in both AllObjects and the panel.
                                    SaveIndex += 1;
                                }
                                else
                                {
                                    //기존에는 Shapeex 객체의 경우 붙여넣기 할 경우 맨 마지막에 삽입된다. (추가를 하였을 경우 객체 표시 순서에 영향줄수 있으므로)
                                    LastDrawPannel.InsertItemAdd(new List<ShapeEx>() { items2 }, false, false, -1);
                                }

                                // Members go into both items (for rewriting) and Model.items, but
                                // Gitem receives only the group shape below.
                                items.Add(items2);
                                Model.items.Add(items2);
                            }
                        }
                        // InitGroupSub builds the group from its updated info once all members
                        // exist, and FindGroup then fetches the group shape by the new key for the
                        // result.
                        InitGroupSub(ItemTagModel, LastDrawPannel, false, false);
                        Gitem.Add(LastDrawPannel.FindGroup(ItemTagModel.Groupkey));
                        // n advances once per group entry, whether or not any member was pasted.
                        n += 1;
                    }
                    else
                    {
                        // A non-group clipboard entry holds its single shape at items[0].
                        EditorCommStruct Data1 = (EditorCommStruct)item.items[0];
                        // The overlap check (flag true) runs only for fresh pastes; undo restores
                        // always proceed.
                        bool Check = false;
                        if(Info.isUndoList == false)
                            Check = CheckFullObjectData(Screen, Data1, true);
                        if (!Check)
                        {
                            // Fresh pastes give the shape a new object number from
                            // CreateScreenObjectNo and record the old-to-new pair for the
                            // rewriting passes.
                            var Item = GetGraphicsLayerItem(Data1);

                            //저장하기 전에는 기존에 복사된 그룹번호를 붙여넣어준다.
                            if (!Info.isUndoList)
                            {
                                //복사할 객체가 맵핑객체 그룹키만 참조하기때문에 오브젝트키도 바꿔줘야한다.
                                OriginKeyList.Add(Item.ObjectKey);
                                Item.ObjectKey = CreateScreenObjectNo(Screen);
                                NewKeyList.Add(Item.ObjectKey);
                            }

                            //복사본인경우 원래 영역에 그대로 찍어줌
                            if (!Info.isUndoList)
                            {
                                // Only fresh pastes may be offset, and only when
                                // IscopyDrawPointPlus was set for a same-screen paste.
                                switch (PointChangeType)
                                {
                                    case CopyPointType.CopyPoint:
                                        if (IscopyDrawPointPlus)
                                        {
                                            Item.Point = LastDrawPannel.CopyObjectPointPlus(LastDrawPannel.PointTrans(Item.Point), 6);
                                        }
                                        break;
                                    case CopyPointType.LocalPoint:
                                        break;
                                    case CopyPointType.CustomPoint:
                                        break;
                                }
                            }

                            //복사하고자 하는 오브젝트 정보를 이용하여 Shapeex객체를 생산한다.
                            var item2 = DrawItemTrans(LastDrawPannel, Data1, false, true, !Info.isUndoList);

                            //맵핑객체
                            if (item.TagList != null)
                            {
                                // Unlike the group branch, tag restoration also runs on fresh
                                // pastes. In that case Item.ObjectKey already holds the new
                                // number, so the TagList lookup uses the new key.
                                if (item.TagList.ContainsKey(Item.ObjectKey))
                                {
                                    //TagList 저장변수에 객체에 저장된 값을 잠시 가져온다
                                    SortedList<string, object> NewMappingMapper = item.TagList[Item.ObjectKey];

                                    //현재 서브객체의 순서 태그가 존재하면
                                    if (NewMappingMapper.ContainsKey(LastDrawPannel.Group_SubitemIndex))
                                    {
                                        //서브객체 순서태그를 불러온다.
                                        string SubItemIndex = NewMappingMapper[LastDrawPannel.Group_SubitemIndex].ToString();

                                        //복사할 객체에 서브객체 순서태그를 값을 넣어준다.
                                        item2.SetTag(LastDrawPannel.Group_SubitemIndex, SubItemIndex);
                                    }

                                    //현재 서브객체 갯수 태그가 존재하면
                                    if (NewMappingMapper.ContainsKey(LastDrawPannel.Group_SubitemCount))
                                    {
                                        //서브객체 갯수태그를 불러온다.
                                        string SubItemCount = NewMappingMapper[LastDrawPannel.Group_SubitemCount].ToString();
                                        //복사할 객체에 서브객체 갯수태그에 값을 넣어준다.
                                        item2.SetTag(LastDrawPannel.Group_SubitemCount, SubItemCount);
                                    }
                                }
                            }

                            //CTRL+Z 의 경우는 저장정보를 그대로 넣기 하기때문에 좌표가 바뀌지 않는다.
                            if (Info.isUndoList)
                            {
                                //삭제한 아이템을 넣어주고
                                if (Info.DataDeleteIndex.Count != 0)
                                {
                                    // A restore with recorded positions puts the data back at
                                    // DataDeleteIndex[n] and the visual at UIDeleteIndex[n]. The
                                    // two lists are indexed separately, and only DataDeleteIndex
                                    // is checked for entries, so UIDeleteIndex must hold entry n
                                    // too.
                                    Screen.AllObjects.Insert(Info.DataDeleteIndex[n], GetObjectData(item2));
                                    LastDrawPannel.InsertItemAdd(new List<ShapeEx>() { item2 }, false, false, Info.UIDeleteIndex[n]);
                                }
                                else
                                {
                                    // A restore without recorded positions appends both the data
                                    // and the visual.
                                    Screen.AllObjects.Add(GetObjectData(item2));
                                    LastDrawPannel.InsertItemAdd(new List<ShapeEx>() { item2 }, false, false, -1);
                                }
                            }
                            else
                            {
                                //저장아이템에 아이템 정보를 집어넣는다.
                                Screen.AllObjects.Add(GetObjectData(item2));
                                // Passing -1 appends the pasted shape at the end of the panel's
                                // item list.
                                LastDrawPannel.InsertItemAdd(new List<ShapeEx>() { item2 }, false, false, -1);
                            }

                            // Standalone shapes go directly into the result, unlike group members.
                            Gitem.Add(item2);
                            items.Add(item2);

                        }
                        // n advances even when the shape was skipped, so n stays aligned with the
                        // entry's position in the delete-index lists.
                        n += 1;
                    }
                }

                /// 카피 /컷방식의 경우 백 객체가 맵핑객체를 참조할 경우 오브젝트 번호 바꾸기
                for (int j = 0; j < items.Count; j++)
                {
                    // First rewriting pass, for point bars and range bars. Each MappingKey entry
                    // naming an old key from this paste is repointed to the new key. For example,
                    // a bar pasted together with object A, which became B, now maps to B.
                    // References to objects outside the paste are left unchanged. The type test is
                    // exact, so subclasses are not matched.
                    ShapeEx item = items[j];
                    System.Type type = item.GetType();
                    if (typeof(BD_PointBarEx) == type)
                    {
                        BD_PointBarEx BarEx = item as BD_PointBarEx;
                        for (int i = 0; i < BarEx.DrawData.MappingKey.Count; i++)
                        {
                            for (int k = 0; k < OriginKeyList.Count; k++)
                            {
                                if (OriginKeyList[k] == BarEx.DrawData.MappingKey[i].ObjectKey)
                                {
                                    BarEx.DrawData.MappingKey[i].ObjectKey = NewKeyList[k];
                                }
                            }
                        }
                    }
                    else if (typeof(BD_RangeBarEx) == type)
                    {
                        BD_RangeBarEx BarEx = item as BD_RangeBarEx;
                        for (int i = 0; i < BarEx.DrawData.MappingKey.Count; i++)
                        {
                            for (int k = 0; k < OriginKeyList.Count; k++)
                            {
                                if (OriginKeyList[k] == BarEx.DrawData.MappingKey[i].ObjectKey)
                                {
                                    BarEx.DrawData.MappingKey[i].ObjectKey = NewKeyList[k];
                                }
                            }
                        }
                    }
                }

                //카피/컷방식의 경우 백 객체가 맵핑객체를 참조할 경우 오브젝트 번호 바꾸기
                for (int j = 0; j < items.Count; j++)
                {
                    // Second pass, for image-slider screen switches. The slider's mapping key is
                    // rewritten to the new key when its target was pasted too; otherwise it is set
                    // to an empty string, so the copy does not keep the original target. C_Wizard
                    // and I_Key switches are left untouched.
                    ShapeEx item = items[j];
                    System.Type type = item.GetType();
                    if (typeof(BD_ScreenSwitchEx) == type)
                    {
                        BD_ScreenSwitchEx ScreenEx = item as BD_ScreenSwitchEx;
                        switch ((sydetro.Type.BD_SwitchTypes)ScreenEx.DrawData.SwitchType)
                        {
                            case sydetro.Type.BD_SwitchTypes.C_Wizard:
                                break;
                            case sydetro.Type.BD_SwitchTypes.I_Key:
                                break;
                            case sydetro.Type.BD_SwitchTypes.ImageSlider:
                                bool IsCheck = false;
                                for (int k = 0; k < OriginKeyList.Count; k++)
                                {
                                    if (OriginKeyList[k] == ScreenEx.DrawData.ImageSliderMappingKey)
                                    {
                                        IsCheck = true;
                                        ScreenEx.DrawData.ImageSliderMappingKey = NewKeyList[k];
                                        break;
                                    }
                                }
                                if (IsCheck == false)
                                    ScreenEx.DrawData.ImageSliderMappingKey = "";
                                break;
                        }
                    }
                }

                //화면 다시 그리기
                if (!Info.isUndoList)
                {
                    // A fresh paste that produced something raises EventDrawItemAdd when it has
                    // listeners, passes the results to ClipBoardItem_Copy, selects them and
                    // redraws. An empty result skips all of this.
                    if (Gitem.Count >= 1)
                    {
                        if(LastDrawPannel.EventDrawItemAdd != null)
                            LastDrawPannel.EventDrawItemAdd(Gitem);
                        //팔레트에 복사된 객체는 추가해라.
                        ClipBoardItem_Copy(LastDrawPannel, Screen, Gitem, true, true);
                        LastDrawPannel.SelectedItemFunc(Gitem, true, true);
                        ScreenDisplayRefresh(LastDrawPannel, LastDrawPanel.ScData);
                    }
                }
                else
                {
                    // Restores always select and redraw, even with an empty Gitem, and never raise
                    // the add event or call ClipBoardItem_Copy.
                    LastDrawPannel.SelectedItemFunc(Gitem, true, true);
                    ScreenDisplayRefresh(LastDrawPannel, LastDrawPanel.ScData);
                }
            }
            else
            {
                // The busy cursor is set for the whole Ctrl-copy path and reset to Arrow at both
                // of its exits.
                this.Cursor = win.Cursors.AppStarting;

                // Info.PasteAdditem holds live shapes to duplicate; Margin is added to every point
                // of every copy.
                List<ShapeEx> PasteAdditem = Info.PasteAdditem;
                windows.Point Margin = Info.Margin;

                // Copyitems is a separate list, so the loop below iterates a snapshot of
                // PasteAdditem.
                List<ShapeEx> Copyitems = new List<ShapeEx>();
                for (int i = 0; i < PasteAdditem.Count; i++)
                    Copyitems.Add(PasteAdditem[i]);
                LastDrawPannel.SelectAllNone(false);
                //맵핑오브젝트 리스트들의 연속 오브젝트들을 위한 변수
                List<string> OriginKeyList = new List<string>();
                List<string> NewKeyList = new List<string>();
                foreach (var Copyitem in Copyitems)
                {
                    // Null entries in the source list are skipped.
                    if (Copyitem == null)
                        continue;

                    //그룹인 경우
                    if (Copyitem.ItemType == GroupTypes.Group)
                    {
                        GroupItemList Model = new GroupItemList();
                        // Ctrl-copy always creates a new group number; there is no restore case on
                        // this path.
                        Model.GroupKey = CreateScreenGroupNo(Screen);
                        List<ShapeEx> GroupitemList = new List<ShapeEx>();
                        // GetGroupSubitem collects the group's member shapes into GroupitemList,
                        // and one new object number is reserved per member, matched by position i.
                        GetGroupSubitem(Copyitem, ref GroupitemList);

                        List<string> GroupObjectNo = CreateScreenObjectNo(Screen, GroupitemList.Count);

                        // The group info is found in the first Gitems entry by the source shape's
                        // group key. The object returned by CopyHwCommStruct, not the found one,
                        // receives the new group key.
                        sydetro.Type.BD_GroupInfo item = iasm.Convert.CopyHwCommStruct<sydetro.Type.BD_GroupInfo>((Screen.Gitems[0].items.Find(CheckData => CheckData.Groupkey == Copyitem.GroupKey)));
                        item.Groupkey = Model.GroupKey;

                        SubGroupChange(item, false);

                        for (int i = 0; i < GroupitemList.Count; i++)
                        {
                            ShapeEx Data = GroupitemList[i];

                            if (Data == null)
                                continue;

                            //복사할 데이터가 화면에 서브객체 오브젝트 포인트가 중복되는지 감지하여, 중복되면 div 하지마라 ㅎ
                            if (!CheckFullObjectData(Screen, GetObjectData(Data), false))
                            {
                                var item1 = GetGraphicsLayerItem(GetObjectData(Data));
                                // The old key and the reserved new key are recorded at the same
                                // position before GroupObjectIDChange updates the copied group
                                // info.
                                OriginKeyList.Add(item1.ObjectKey);
                                NewKeyList.Add(GroupObjectNo[i]);
                                //오브젝트도 새롭게 바꿔줘야 하는 갯수
                                GroupObjectIDChange(item, item1.ObjectKey, GroupObjectNo[i]);
                                // Each point is shifted by Margin. For example, with a Margin of
                                // (10,10), the point (50,20) becomes (60,30).
                                var Points = LastDrawPannel.PointTrans(item1.Point);
                                for (int j = 0; j < Points.Count; j++)
                                    Points[j] = new windows.Point(Points[j].X + Margin.X, Points[j].Y + Margin.Y);
                                // DrawItemCopy builds the new member from the live shape with the
                                // reserved key, the new group key, CustomPoint and the shifted
                                // points.
                                ShapeEx Additem = DrawItemCopy(LastDrawPannel, Screen, Data, GroupObjectNo[i], true, Model.GroupKey, true, CopyPointType.CustomPoint, Points);
                                Model.items.Add(Additem);
                                items.Add(Additem);
                            }
                        }
                        // The group is built from the copied info and added to the result, as on
                        // the clipboard path.
                        InitGroupSub(item, LastDrawPannel, false, false);
                        Gitem.Add(LastDrawPannel.FindGroup(item.Groupkey));
                    }
                    else
                    {
                        // Shapes without object data are skipped.
                        if (GetObjectData(Copyitem) == null)
                            continue;

                        ShapeEx Item = Copyitem;

                        //복사할 데이터가 화면에 오브젝트 포인트가 중복되는지 감지하여, 중복되면 div 하지마라 ㅎ
                        if (!CheckFullObjectData(Screen, GetObjectData(Item), true))
                        {
                            var item1 = GetGraphicsLayerItem(GetObjectData(Item));
                            OriginKeyList.Add(item1.ObjectKey);
                            var NewKey = CreateScreenObjectNo(Screen);
                            NewKeyList.Add(NewKey);
                            var Points = LastDrawPannel.PointTrans(item1.Point);
                            for (int j = 0; j < Points.Count; j++)
                                Points[j] = new windows.Point(Points[j].X + Margin.X, Points[j].Y + Margin.Y);
                            // A standalone copy gets a new object number and an empty group key,
                            // with false where group members pass true.
                            ShapeEx Additem = DrawItemCopy(LastDrawPannel, Screen, Item, NewKey, true, "", false, CopyPointType.CustomPoint, Points);
                            Gitem.Add(Additem);
                            items.Add(Additem);
                        }
                        else if (Gitem.Count == 0)
                        {
                            // The cursor is reset here because this early exit bypasses the reset
                            // at the end of the path.
                            this.Cursor = win.Cursors.Arrow;
                            // If a single shape overlaps before anything was pasted, the whole
                            // call returns null. Otherwise the overlapping shape is skipped.
                            return null;
                        }
                    }
                }

                //카피/컷방식의 경우 백 객체가 맵핑객체를 참조할 경우 오브젝트 번호 바꾸기
                for (int j = 0; j < items.Count; j++)
                {
                    // Only the image-slider rewriting pass runs on this path; bar MappingKey
                    // references are not rewritten here.
                    ShapeEx item = items[j];
                    System.Type type = item.GetType();
                    if (typeof(BD_ScreenSwitchEx) == type)
                    {
                        BD_ScreenSwitchEx ScreenEx = item as BD_ScreenSwitchEx;
                        switch ((sydetro.Type.BD_SwitchTypes)ScreenEx.DrawData.SwitchType)
                        {
                            case sydetro.Type.BD_SwitchTypes.C_Wizard:
                                break;
                            case sydetro.Type.BD_SwitchTypes.I_Key:
                                break;
                            case sydetro.Type.BD_SwitchTypes.ImageSlider:
                                bool IsCheck = false;
                                for (int k = 0; k < OriginKeyList.Count; k++)
                                {
                                    if (OriginKeyList[k] == ScreenEx.DrawData.ImageSliderMappingKey)
                                    {
                                        IsCheck = true;
                                        ScreenEx.DrawData.ImageSliderMappingKey = NewKeyList[k];
                                        break;
                                    }
                                }
                                if (IsCheck == false)
                                    ScreenEx.DrawData.ImageSliderMappingKey = "";
                                break;
                        }
                    }
                }
                // The add event, selection and redraw happen only when something was pasted.
                if (Gitem.Count != 0)
                {
                    if (LastDrawPannel.EventDrawItemAdd != null)
                        LastDrawPannel.EventDrawItemAdd(Gitem);
                    LastDrawPannel.SelectedItemFunc(Gitem, true, true);
                    ScreenDisplayRefresh(LastDrawPannel, LastDrawPanel.ScData);
                }
                this.Cursor = win.Cursors.Arrow;
            }
            // The clipboard path returns null on missing or empty data; otherwise the result list,
            // which may be empty, is returned.
            return Gitem;
        }

        public bool Undo(MainDraw DrawPanel, sydetro.Type.BD_ScreenData ScreenData)
        {
            // Returns true only when a panel is given and its undo manager had a step to undo.
            // BlockingUndoRedo is raised for the undo and the redraw, and lowered before
            // returning.
            bool IsKeyUp = false;
            BlockingUndoRedo = true;
            if (DrawPanel != null)
            {
                if (DrawPanel.DefaultUndoManager.CanUndo == true)
                {
                    DrawPanel.DefaultUndoManager.Undo();

                    ////리드로잉 호출
                    ScreenDisplayRefresh(DrawPanel, ScreenData);

                    // Redraws the given screen after the undo manager has applied the step, then
                    // reports success.
                    IsKeyUp = true;
                }
            }
            BlockingUndoRedo = false;
            return IsKeyUp;
        }

        public bool Redo(MainDraw DrawPanel, sydetro.Type.BD_ScreenData ScreenData)
        {
            // Mirrors Undo, using CanRedo and Redo; BlockingUndoRedo is raised only while the redo
            // and redraw run.
            bool IsKeyUp = false;
            BlockingUndoRedo = true;
            if (DrawPanel != null)
            {
                if (DrawPanel.DefaultUndoManager.CanRedo == true)
                {
                    DrawPanel.DefaultUndoManager.Redo();
                    // The result is set before the redraw here, but both methods return the same
                    // value for the same case.
                    IsKeyUp = true;

                    ////리드로잉 호출
                    ScreenDisplayRefresh(DrawPanel, ScreenData);
                }
            }
            BlockingUndoRedo = false;
            return IsKeyUp;
        }

        /// <summary>
        /// 그룹 인덱스 이동 visual 과 data 이동
        /// </summary>
        private void FuncActionGroupIndexChange(ShapeEx Gitem)
        {
            // Moves a group's member data so it sits contiguously at the group's visual position.
            // It first removes each member's entry, matched by object key with only the first
            // match removed, and then reinserts the members. Uses the LastDrawPanel field rather
            // than a parameter.
            List<ShapeEx> items = new List<ShapeEx>();
            GetGroupSubitem(Gitem, ref items);

            foreach (var item in items)
            {
                var ItemData = GetObjectData(item);
                if (ItemData == null)
                    continue;
                var Key = GetObjectKey(ItemData);
                for (int j = 0; j < LastDrawPanel.ScData.AllObjects.Count; j++)
                {
                    var OData = LastDrawPanel.ScData.AllObjects[j];
                    // Null data entries are skipped during the key search.
                    if (OData == null)
                        continue;
                    string ObjectKey = GetObjectKey(OData);
                    if (ObjectKey == Key)
                    {
                        LastDrawPanel.ScData.AllObjects.RemoveAt(j);
                        break;
                    }
                }
            }

            // The target index comes from the group shape's visual index, converted by
            // GetGroupDownCount, after the removals above.
            int DefaultChangeIndex = LastDrawPanel.FinditemIndex(Gitem);
            int DefaultIndexDown = LastDrawPanel.GetGroupDownCount(DefaultChangeIndex);
            // Inserting the reversed list at one fixed index restores the original order. For
            // example, members a, b, c with target 2 give c, then b, then a at 2, leaving a, b, c
            // at indices 2 to 4.
            items.Reverse();
            foreach (var item in items)
            {
                // The index is clamped to the current count so Insert never receives an index past
                // the end.
                if (LastDrawPanel.ScData.AllObjects.Count < DefaultIndexDown)
                    DefaultIndexDown = LastDrawPanel.ScData.AllObjects.Count;
                LastDrawPanel.ScData.AllObjects.Insert(DefaultIndexDown, GetObjectData(item));
            }
        }

        /// <summary>
        /// 그룹 해제
        /// 그룹 해제는 Iscrtl이 있는경우에만 동작하므로 이떄는 백업용으로 쓰는 Lastitem을 지워줘야한다.
        /// </summary>
        private void FuncActionUnGroupIndexChange(List<ShapeEx> Gitem)
        {
            // Flattens the selection into single shapes, where group entries contribute all their
            // members, and removes each one's data from AllObjects by equality.
            List<ShapeEx> items = new List<ShapeEx>();
            foreach (var item in Gitem)
            {
                switch (item.ItemType)
                {
                    case GroupTypes.item:
                        items.Add(item);
                        break;
                    case GroupTypes.Group:
                        GetGroupSubitem(item, ref items);
                        break;
                }
            }
            foreach (var item in items)
            {
                LastDrawPanel.ScData.AllObjects.Remove(GetObjectData(item));
            }

            //서브아이템 리스트 검색
            foreach (var item in Gitem)
            {
                // Reinserts the removed data in the order of the original entries. A single shape
                // goes at the position derived from its own visual index; a group's members go,
                // reversed, at one position derived from the group's index so they land in their
                // original order.
                switch (item.ItemType)
                {
                    case GroupTypes.item:
                        int DefaultChangeIndex = LastDrawPanel.FinditemIndex(item);
                        int DefaultIndexDown = LastDrawPanel.GetGroupDownCount(DefaultChangeIndex);
                        // Clamped as elsewhere, since the computed index may exceed the shortened
                        // list.
                        if (LastDrawPanel.ScData.AllObjects.Count < DefaultIndexDown)
                            DefaultIndexDown = LastDrawPanel.ScData.AllObjects.Count;
                        LastDrawPanel.ScData.AllObjects.Insert(DefaultIndexDown, GetObjectData(item));
                        break;
                    case GroupTypes.Group:
                        //아이템들을 갖고있다면 붙여주고 그렇지않으면

                        List<ShapeEx> SubItems = new List<ShapeEx>();
                        GetGroupSubitem(item, ref SubItems);

                        int DIA = LastDrawPanel.FinditemIndex(item);
                        int DIAInCount = LastDrawPanel.GetGroupDownCount(DIA);
                        if (LastDrawPanel.ScData.AllObjects.Count < DIAInCount)
                            DIAInCount = LastDrawPanel.ScData.AllObjects.Count;

                        SubItems.Reverse();
                        foreach (var item1 in SubItems)
                            LastDrawPanel.ScData.AllObjects.Insert(DIAInCount, GetObjectData(item1));
                        break;
                }
            }
        }


        /// <summary>
        /// 그룹화할 객체에 대해 인덱스 저장하기
        /// </summary>
        private void FuncActionRemoveIndexSave(List<int> Data, IOrderedEnumerable<ShapeEx> items)
        {
            // Records, in the order GetOrderTotalitems yields, each object's current index in
            // AllObjects into Data, for later restoration.
            var GtitemGroupIndexitemsItems = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);

            foreach (var item in GtitemGroupIndexitemsItems)
            {
                int findIndex = LastDrawPanel.ScData.AllObjects.IndexOf(item);
                // A missing object shows an error box, but -1 is still added, so Data keeps one
                // entry per object.
                if (findIndex == -1)
                    System.Windows.Forms.MessageBox.Show("itemDelete 함수 인덱스 버그", "버그", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                Data.Add(findIndex);
            }
        }


        /// <summary>
        /// 객체 구별에 따른 삭제
        /// </summary>
        private void FuncActionRemoveData(ShapeEx sItem, Action<sydetro.Type.EditorCommStruct> Deleteitem)
        {
            //itemdelete function 에 item를 바로 삭제할려고하면, for문에서 item.count가 달라지므로 따로 저장함
            switch (sItem.ItemType)
            {
                // A single shape removes the first data entry whose object key equals the shape's
                // key, and hands it to Deleteitem when a callback is given.
                case GroupTypes.item:
                    for (int j = 0; j < LastDrawPanel.ScData.AllObjects.Count; j++)
                    {
                        var subitem = LastDrawPanel.ScData.AllObjects[j];
                        if (sItem.Key == GetObjectKey(subitem))
                        {
                            LastDrawPanel.ScData.AllObjects.Remove(subitem);
                            if (Deleteitem != null)
                                Deleteitem(subitem);
                            break;
                        }
                    }
                    break;
                case GroupTypes.Group:
                    // For a group, the entries are collected by index first and then removed by
                    // reference, because each removal would shift the remaining indices.
                    List<sydetro.Type.EditorCommStruct> GItems = new List<sydetro.Type.EditorCommStruct>();

                    List<int> Index = FinditemGroupindex(LastDrawPanel.ScData.AllObjects, sItem.GroupKey);
                    foreach (var index in Index)
                        GItems.Add(LastDrawPanel.ScData.AllObjects[index]);
                    foreach (var item in GItems)
                    {
                        LastDrawPanel.ScData.AllObjects.Remove(item);
                        if (Deleteitem != null)
                            Deleteitem(item);
                    }
                    break;
            }
        }

        /// <summary>
        /// 예전 데이터들을 Visual 영역에 맞게 다시 읽어들이기
        /// </summary>
        private void FuncActionAlignChange(List<int> DataFindData, List<int> DataInsertData)
        {
            // Objects are gathered by index before any removal, because removing shifts later
            // indices.
            List<sydetro.Type.EditorCommStruct> ItemSave = new List<sydetro.Type.EditorCommStruct>();

            for (int i = 0; i < DataFindData.Count; i++)
            {
                var ItemFind = LastDrawPanel.ScData.AllObjects[DataFindData[i]];
                ItemSave.Add(ItemFind);
            }

            // DataFindData and DataInsertData are parallel, and insert positions are final
            // positions. For example, in A to F, finding indices 0 and 3 (A and D) and inserting
            // them at 2 and 5 gives B, C, A, E, F, D.
            for (int i = 0; i < ItemSave.Count; i++)
                LastDrawPanel.ScData.AllObjects.Remove(ItemSave[i]);

            // Positions must be ascending and within range as each insert happens; an index past
            // the current count throws.
            for (int i = 0; i < ItemSave.Count; i++)
                LastDrawPanel.ScData.AllObjects.Insert(DataInsertData[i], ItemSave[i]);
        }

        /// <summary>
        /// 정렬 객체 인덱스 저장하기
        /// </summary>
        private void FuncActionCoreStepIndexBeforeSave(MainDraw.Alignments Type, IOrderedEnumerable<ShapeEx> items, List<int> DataBeforeIndexInfo)
        {
            // All four alignment types record the same thing: each ordered object's current index
            // in AllObjects. Any other type adds nothing.
            List<sydetro.Type.EditorCommStruct> ItemSave = null;
            switch (Type)
            {
                case MainDraw.Alignments.Forward:
                    ItemSave = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var item in ItemSave)
                        DataBeforeIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(item));
                    break;
                case MainDraw.Alignments.FirstForward:
                    ItemSave = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var item in ItemSave)
                        DataBeforeIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(item));
                    break;
                case MainDraw.Alignments.Backward:
                    ItemSave = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var item in ItemSave)
                        DataBeforeIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(item));
                    break;
                case MainDraw.Alignments.FirstBackward:
                    ItemSave = GetOrderTotalitems(LastDrawPanel.ScData.AllObjects, items);
                    foreach (var item in ItemSave)
                        DataBeforeIndexInfo.Add(LastDrawPanel.ScData.AllObjects.IndexOf(item));
                    break;
            }
        }

        /// <summary>
        /// 정렬 객체 인덱스 이동
        /// </summary>
        private void FuncActionCoreStepIndexMove(MainDraw.Alignments Type, ShapeEx item, ShapeEx Check)
        {
            // Reorders data to follow a z-order change: Forward moves to the end of the list,
            // Backward moves to index 0, and FirstForward and FirstBackward move next to the Check
            // shape.
            switch (Type)
            {
                case MainDraw.Alignments.Forward:
                    if (item.ItemType == GroupTypes.Group)
                    {
                        // The group's data entries returned by FindGroupKeyitems are appended as
                        // one block.
                        LastDrawPanel.ScData.AllObjects.AddRange(FindGroupKeyitems(LastDrawPanel.ScData.AllObjects, item.GroupKey, true));
                    }
                    else
                    {
                        int index = FindKeyIndex(LastDrawPanel.ScData.AllObjects, item.Key);
                        // A shape whose key has no data entry leaves the list untouched.
                        if (index == -1) return;
                        var Data = LastDrawPanel.ScData.AllObjects[index];
                        LastDrawPanel.ScData.AllObjects.Remove(Data);
                        LastDrawPanel.ScData.AllObjects.Add(Data);
                    }
                    break;
                case MainDraw.Alignments.Backward:
                    if (item.ItemType == GroupTypes.Group)
                    {
                        var Data = FindGroupKeyitems(LastDrawPanel.ScData.AllObjects, item.GroupKey, true);
                        // The group's block is inserted at the start.
                        LastDrawPanel.ScData.AllObjects.InsertRange(0, Data);
                    }
                    else
                    {
                        int index = FindKeyIndex(LastDrawPanel.ScData.AllObjects, item.Key);
                        if (index != -1)
                        {
                            var Data = LastDrawPanel.ScData.AllObjects[index];
                            LastDrawPanel.ScData.AllObjects.Remove(Data);
                            LastDrawPanel.ScData.AllObjects.Insert(0, Data);
                        }
                    }
                    break;
                case MainDraw.Alignments.FirstForward:
                    // The moved data goes right after Check, at Check's index or at the highest
                    // index among Check's group members. For example, if Check sits at 3 after the
                    // removal, the shape lands at 4.
                    sydetro.Type.EditorCommStruct SaveData1 = null;
                    int RealIndex1 = -1;
                    ShapeEx RealShapeEx = Check;
                    switch (item.ItemType)
                    {
                        case GroupTypes.item:
                            int index = FindKeyIndex(LastDrawPanel.ScData.AllObjects, item.Key);
                            if (index == -1) return;
                            var Data = LastDrawPanel.ScData.AllObjects[index];
                            LastDrawPanel.ScData.AllObjects.Remove(Data);

                            if (RealIndex1 == -1)
                            {
                                switch (RealShapeEx.ItemType)
                                {
                                    case GroupTypes.item:
                                        RealIndex1 = FindKeyIndex(LastDrawPanel.ScData.AllObjects, RealShapeEx.Key);
                                        break;
                                    case GroupTypes.Group:
                                        // Check's group must have at least one data entry, since
                                        // Max over an empty list throws.
                                        RealIndex1 = FinditemGroupindex(LastDrawPanel.ScData.AllObjects, RealShapeEx.GroupKey).Max();
                                        break;
                                }
                            }
                            else
                            {
                                RealIndex1 = FindKeyIndex(LastDrawPanel.ScData.AllObjects, GetObjectKey(SaveData1));
                            }

                            LastDrawPanel.ScData.AllObjects.Insert(RealIndex1 + 1, Data);
                            SaveData1 = Data;
                            break;
                        case GroupTypes.Group:
                            List<sydetro.Type.EditorCommStruct> Data1 = FindGroupKeyitems(LastDrawPanel.ScData.AllObjects, item.GroupKey, true);

                            if (RealIndex1 == -1)
                            {
                                switch (RealShapeEx.ItemType)
                                {
                                    case GroupTypes.item:
                                        RealIndex1 = FindKeyIndex(LastDrawPanel.ScData.AllObjects, RealShapeEx.Key);
                                        break;
                                    case GroupTypes.Group:
                                        RealIndex1 = FinditemGroupindex(LastDrawPanel.ScData.AllObjects, RealShapeEx.GroupKey).Max();
                                        break;
                                }
                            }
                            else
                            {
                                RealIndex1 = FindKeyIndex(LastDrawPanel.ScData.AllObjects, GetObjectKey(SaveData1));
                            }

                            // A group block is inserted as a range right after Check's position.
                            LastDrawPanel.ScData.AllObjects.InsertRange(RealIndex1 + 1, Data1);
                            SaveData1 = Data1.Last();
                            break;
                    }
                    break;
                case MainDraw.Alignments.FirstBackward:
                    // Mirrors FirstForward, but inserts at Check's index, or at the lowest index
                    // of Check's group, so the moved data lands just before Check.
                    sydetro.Type.EditorCommStruct SaveData = null;
                    int RealIndex = -1;
                    ShapeEx RealShapeEx1 = Check;
                    switch (item.ItemType)
                    {
                        case GroupTypes.item:
                            int index = FindKeyIndex(LastDrawPanel.ScData.AllObjects, item.Key);
                            if (index == -1) return;
                            var Data = LastDrawPanel.ScData.AllObjects[index];
                            LastDrawPanel.ScData.AllObjects.Remove(Data);

                            if (RealIndex == -1)
                            {
                                switch (RealShapeEx1.ItemType)
                                {
                                    case GroupTypes.item:
                                        RealIndex = FindKeyIndex(LastDrawPanel.ScData.AllObjects, RealShapeEx1.Key);
                                        break;
                                    case GroupTypes.Group:
                                        // Min over the group's indices places the data ahead of
                                        // Check's whole group; an empty group would make Min
                                        // throw.
                                        RealIndex = FinditemGroupindex(LastDrawPanel.ScData.AllObjects, RealShapeEx1.GroupKey).Min();
                                        break;
                                }
                            }
                            else
                            {
                                RealIndex = FindKeyIndex(LastDrawPanel.ScData.AllObjects, GetObjectKey(SaveData));
                            }

                            LastDrawPanel.ScData.AllObjects.Insert(RealIndex, Data);
                            SaveData = Data;
                            break;
                        case GroupTypes.Group:
                            List<sydetro.Type.EditorCommStruct> Data1 = FindGroupKeyitems(LastDrawPanel.ScData.AllObjects, item.GroupKey, true);

                            if (RealIndex == -1)
                            {
                                switch (RealShapeEx1.ItemType)
                                {
                                    case GroupTypes.item:
                                        RealIndex = FindKeyIndex(LastDrawPanel.ScData.AllObjects, RealShapeEx1.Key);
                                        break;
                                    case GroupTypes.Group:
                                        RealIndex = FinditemGroupindex(LastDrawPanel.ScData.AllObjects, RealShapeEx1.GroupKey).Min();
                                        break;
                                }
                            }
                            else
                            {
                                RealIndex = FindKeyIndex(LastDrawPanel.ScData.AllObjects, GetObjectKey(SaveData));
                            }

                            // The group block is inserted at Check's index, pushing Check and the
                            // entries after it back.
                            LastDrawPanel.ScData.AllObjects.InsertRange(RealIndex, Data1);
                            SaveData = Data1[0];
                            break;
                    }
                    break;
            }
        }

    }
}
