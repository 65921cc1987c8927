/*
 * Keeps a screen's stored objects (ScData.AllObjects) in step with the shapes drawn on the current
 * panel. Each stored object carries a "GraphicLayer" property that holds its object key and group
 * key. Loading draws one shape per object and then replays the saved group tree, so nested groups
 * are rebuilt from the bottom up. GroupManagerRefresh does the reverse: it writes the panel's
 * groups into a tree under a single "TOP" root in ScData.Gitems. Lookup helpers find objects by
 * key, group key or name with linear scans, new keys are GUID strings, and cut and copy flatten
 * the selected shapes and groups into a clipboard payload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using sydetro.Type;
using System.Linq;
using System.Windows;
using HelixToolkit.Wpf;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Media.Animation;
using System.IO.Ports;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Media.TextFormatting;
using System.Diagnostics.Tracing;




namespace sydetro.Wpf.Tool.BDEditor
{
    public partial class DrawEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Rebuilds the panel's shapes from the stored objects. It clears the drawn items and adds
        /// one shape per object, in list order, through DrawItemTrans. Grouping is restored only
        /// after that, because initGroup finds shapes by object key and needs every one of them on
        /// the panel first. A null object list is replaced with an empty one, so a new screen loads
        /// with no shapes.
        /// </summary>
        private void init_itemSetPannel()
        {
            List<GroupItemList> GroupItems = new List<GroupItemList>();
            if (LastDrawPanel.ScData.AllObjects == null)
                LastDrawPanel.ScData.AllObjects = new List<EditorCommStruct>();

            LastDrawPanel.OnlyitemClear();
            for (int i = 0; i < LastDrawPanel.ScData.AllObjects.Count; i++)
            {
                BD_GraphicsLayer gl = GetGraphicsLayerItem(LastDrawPanel.ScData.AllObjects[i]);
                LastDrawPanel.InsertItemAdd(new List<ShapeEx>() { DrawItemTrans(LastDrawPanel, LastDrawPanel.ScData.AllObjects[i], false, false, false) }, false, false, -1);
            }
            initGroup(LastDrawPanel.ScData, LastDrawPanel);
        }

        public EditorCommStruct GetObjectData(ShapeEx item)
        {
            return item.GetDrawData();
        }
        /// <summary>
        /// Data of the current screen's object at the given position in ScData.AllObjects.
        /// </summary>
        public EditorCommStruct GetData(int ItemUID)
        {
            return LastDrawPanel.ScData.AllObjects[ItemUID];
        }
        /// <summary>
        /// Finds the drawn shape whose key matches the object key in AddItem and reloads that shape
        /// from AddItem, so the existing shape is updated in place. If anything throws, the message
        /// and stack trace are shown in a message box and the method returns null.
        /// </summary>
        public ShapeEx DrawitemUndoListUpdate(MainDraw DrawPannel, EditorCommStruct AddItem)
        {
            try
            {
                ShapeEx FindItemShape = DrawPannel.FindItem(GetObjectKey(AddItem));
                FindItemShape.LoadData(AddItem);
                return FindItemShape;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message + "\r\n" + ex.StackTrace, "", "", "", "", "", "", "");
            }
            return null;
        }

        


        /// <summary>
        /// Tells whether any object on the screen already uses ObjectName. It compares the layer's
        /// ObjectName, not its key, after applying ToTrimLower to both sides. Objects without a
        /// "GraphicLayer" property are skipped, the scan stops at the first match, and an empty
        /// screen returns false.
        /// </summary>
        public static bool CheckExistObjectKey(BD_ScreenData Screen,string ObjectName)
        {
            bool ret = false;
            for (int i = 0; i < Screen.AllObjects.Count; i++)
            {
                TextBoxExSimple txGraphicsLayerProp = Screen.AllObjects[i].GetProperty(("GraphicLayer"));
                if (txGraphicsLayerProp == null)
                    continue;

                BD_GraphicsLayer gl = Screen.AllObjects[i][txGraphicsLayerProp.Field] as BD_GraphicsLayer;
                if (gl.ObjectName.ToTrimLower() == ObjectName.ToTrimLower())
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns "" when the object has no "GraphicLayer" property and also when that property's
        /// field does not hold a BD_GraphicsLayer, so callers that compare keys see such objects as
        /// having no key.
        /// </summary>
        public string GetObjectKey(EditorCommStruct Data)
        {
            TextBoxExSimple txGraphicsLayerProp = Data.GetProperty(("GraphicLayer"));
            if (txGraphicsLayerProp == null)
                return "";

            BD_GraphicsLayer gl = Data[txGraphicsLayerProp.Field] as BD_GraphicsLayer;
            if (gl == null)
                return "";
            return gl.ObjectKey;
        }
        /// <summary>
        /// Does the same lookup as GetObjectKey but returns the group key; "" comes back only when
        /// the property is missing.
        /// </summary>
        public string GetGroupKeyDrawitem(EditorCommStruct Data)
        {
            TextBoxExSimple txGraphicsLayerProp = Data.GetProperty(("GraphicLayer"));
            if (txGraphicsLayerProp == null)
                return "";

            BD_GraphicsLayer gl = Data[txGraphicsLayerProp.Field] as BD_GraphicsLayer;
            return gl.GroupKey;
        }
        /// <summary>
        /// Returns null when there is no "GraphicLayer" property or when its field does not hold a
        /// BD_GraphicsLayer; ObjectScreenExist checks for that null.
        /// </summary>
        public BD_GraphicsLayer GetGraphicsLayerItem(EditorCommStruct Data)
        {
            TextBoxExSimple txGraphicsLayerProp = Data.GetProperty(("GraphicLayer"));
            if (txGraphicsLayerProp == null)
                return null;
            else
                return Data[txGraphicsLayerProp.Field] as BD_GraphicsLayer;
        }

        /// <summary>
        /// Finds the screen object whose object key matches Data's. The key is read by indexing
        /// Data with the literal "GraphicLayer" rather than through the property's Field. The first
        /// object whose GetObjectKey equals it is returned, or null if none does. For example, if
        /// Data's key is "k1" and the second object's key is "k1", the second object is returned.
        /// </summary>
        public object UpdateDrawItem(BD_ScreenData items, object Data)
        {
            BD_GraphicsLayer GraphLayer = (Data as EditorCommStruct)["GraphicLayer"] as BD_GraphicsLayer;
            string key = GraphLayer.ObjectKey;
            for (int i = 0; i < items.AllObjects.Count; i++)
            {
                EditorCommStruct drawItem = items.AllObjects[i];
                string No = GetObjectKey(drawItem);
                if (key == No)
                    return drawItem;
            }
            return null;
        }
        /// <summary>
        /// Turns ordered panel shapes into their stored objects and keeps the shapes' order. A
        /// plain item adds the one object with its key, or null if no object matches. A group adds
        /// every object whose group key equals the group's, in AllObjects order, and passes
        /// isRemove as false so AllObjects stays unchanged. A shape of any other ItemType adds
        /// nothing.
        /// </summary>
        public List<EditorCommStruct> GetOrderTotalitems(List<EditorCommStruct> AllObjects, IOrderedEnumerable<ShapeEx> items)
        {
            List<EditorCommStruct> itemRet = new List<EditorCommStruct>();
            foreach (ShapeEx Inneritem in items)
            {
                switch (Inneritem.ItemType)
                {
                    case GroupTypes.item:
                        itemRet.Add(FindKeyItem(AllObjects, Inneritem.Key));
                        break;
                    case GroupTypes.Group:

                        List<EditorCommStruct> GetList = FindGroupKeyitems(AllObjects, Inneritem.GroupKey, false);
                        itemRet.AddRange(GetList);
                        break;
                }
            }
            return itemRet;
        }
        /// <summary>
        /// Returns the first object whose layer ObjectKey equals Key, or null. Unlike GetObjectKey,
        /// this expects every object to have a "GraphicLayer" property holding a BD_GraphicsLayer.
        /// </summary>
        public EditorCommStruct FindKeyItem(List<EditorCommStruct> items, string Key)
        {
            EditorCommStruct itemRet = null;
            for (int i = 0; i < items.Count; i++)
            {
                TextBoxExSimple txGraphicsLayerProp = (items[i]).GetProperty(("GraphicLayer"));
                BD_GraphicsLayer GraphLayer = items[i][txGraphicsLayerProp.Field] as BD_GraphicsLayer;

                if (GraphLayer.ObjectKey == Key)
                {
                    itemRet = items[i];
                    break;
                }
            }
            return itemRet;
        }

        /// <summary>
        /// Works like FindKeyItem but returns the position of the first match, or -1 when nothing
        /// matches.
        /// </summary>
        public int FindKeyIndex(List<EditorCommStruct> items, string Key)
        {
            int retindex = -1;
            for (int i = 0; i < items.Count; i++)
            {
                TextBoxExSimple txGraphicsLayerProp = (items[i]).GetProperty(("GraphicLayer"));
                BD_GraphicsLayer GraphLayer = items[i][txGraphicsLayerProp.Field] as BD_GraphicsLayer;

                if (GraphLayer.ObjectKey == Key)
                {
                    retindex = i;
                    break;
                }
            }
            return retindex;
        }


        /// <summary>
        /// Collects one group's objects in list order and, by default, removes them from the list
        /// passed in. All indices are gathered before anything is removed; removing during the
        /// index scan would shift later positions. For example, with group keys A, B, A, the call
        /// returns objects 0 and 2 and leaves only the B object in items.
        /// </summary>
        public List<EditorCommStruct> FindGroupKeyitems(List<EditorCommStruct> items, string GroupKey, bool isRemove = true)
        {
            List<EditorCommStruct> itemRet = new List<EditorCommStruct>();
            List<int> iRemoveIndex = FinditemGroupindex(items, GroupKey);
            foreach (int irm in iRemoveIndex)
                itemRet.Add(items[irm]);

            if (isRemove)
            {
                foreach (EditorCommStruct irmitem in itemRet)
                    items.Remove(irmitem);
            }
            return itemRet;
        }
        /// <summary>
        /// Returns the positions, in ascending order, of every object whose layer GroupKey equals
        /// GroupKey.
        /// </summary>
        public List<int> FinditemGroupindex(List<EditorCommStruct> items, string GroupKey)
        {

            List<int> itemRetindex = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                BD_GraphicsLayer GraphLayer = GetGraphicsLayerItem(items[i]);
                if (GraphLayer.GroupKey == GroupKey)
                    itemRetindex.Add(i);
            }
            return itemRetindex;
        }



        /// <summary>
        /// 스크린에 있는 아이템 그룹화 생성 (최초 로드시 그룹화 최초 복원용)
        /// </summary>
        private void initGroup(BD_ScreenData ScData, MainDraw Pannel)
        {
            if (ScData.Gitems.Count < 1)
                return;

            // 그룹화 계산 초기화 TOP노드에서부터 재귀적으로 내려간다.
            // TOP 노드는 무시.
            foreach (BD_GroupInfo item in ScData.Gitems[0].items)
                InitGroupSub(item, Pannel, true, true);
        }
        /// <summary>
        /// 그룹화 초기화 서브
        /// </summary>
        private void InitGroupSub(BD_GroupInfo item, MainDraw Pannel, bool isGroupFirstInit, bool isitemSelected = true)
        {
            // Turns each child of a top-level node into a shape and then groups those shapes under
            // this node's key. A child is either an existing item found by key or a nested group
            // already built by initGroupCore. A node whose children turn into no shapes returns
            // without grouping.
            List<ShapeEx> GroupItems = new List<ShapeEx>();
            foreach (BD_GroupInfo Inneritem in item.items)
            {
                ShapeEx CI = initGroupCore(Inneritem, Pannel, true);
                if (CI == null)
                    continue;
                GroupItems.Add(CI);
            }
            if (GroupItems.Count == 0)
                return;

            Pannel.Gruop(GroupItems, item.Groupkey, false, false, isGroupFirstInit, isitemSelected,false,false,false);
        }
        /// <summary>
        /// Works depth-first and post-order: a group node builds all of its child groups first, so
        /// each Gruop call receives shapes that already exist. The group shape it returns then
        /// becomes a member of its parent. A leaf node is looked up on the panel by ObjectKey.
        /// Children that come back null are dropped, and a group left empty returns null so its
        /// parent skips it.
        /// </summary>
        private ShapeEx initGroupCore(BD_GroupInfo item, MainDraw Pannel, bool isGroupFirstInit = true)
        {
            if (item.isGroup)
            {
                List<ShapeEx> GroupItems = new List<ShapeEx>();

                foreach (BD_GroupInfo Inneritem in item.items)
                {
                    ShapeEx CI = initGroupCore(Inneritem, Pannel, true);
                    if (CI == null)
                        continue;
                    GroupItems.Add(CI);
                }
                if (GroupItems.Count == 0)
                    return null;
                return Pannel.Gruop(GroupItems, item.Groupkey, false, false, isGroupFirstInit,true,false,true,false);
            }
            else
            {
                return Pannel.FindItem(item.ObjectKey);
            }
        }

        /// <summary>
        /// Searches the tree depth-first for the first leaf whose ObjectKey equals FindKey and
        /// changes that key to ChangeKey. Returning true stops the search, so only that first leaf
        /// changes and later duplicates keep the old key. Returns false when no leaf matches.
        /// </summary>
        private bool GroupObjectIDChange(BD_GroupInfo item, string FindKey, string ChangeKey)
        {
            bool retFlag = false;
            if (item.isGroup)
            {
                foreach (BD_GroupInfo Inneritem in item.items)
                {
                    if (GroupObjectIDChange(Inneritem, FindKey, ChangeKey))
                    {
                        retFlag = true;
                        break;
                    }
                }
            }
            else
            {
                if (item.ObjectKey == FindKey)
                {
                    item.ObjectKey = ChangeKey;
                    retFlag = true;
                }
            }
            return retFlag;
        }
        /// <summary>
        /// Gives this node and every group beneath it a new GUID key from CreateScreenGroupNo; leaf
        /// object keys are left alone. A leaf returns false, and a group returns true only when a
        /// child does, so the result is false for any tree and the loop visits every child.
        /// </summary>
        private bool SubGroupChange(BD_GroupInfo item, bool isSubitem = false)
        {
            bool retFlag = false;
            if (item.isGroup)
            {
                item.Groupkey = CreateScreenGroupNo(null);
                foreach (BD_GroupInfo Inneritem in item.items)
                {
                    if (SubGroupChange(Inneritem, true))
                    {
                        retFlag = true;
                        break;
                    }
                }
            }

            return retFlag;
        }



        /// <summary>
        /// Appends the plain items under a group shape to items, going into nested groups
        /// depth-first in child order. Group shapes themselves are not added.
        /// </summary>
        public void GetGroupSubitem(ShapeEx Gitem, ref List<ShapeEx> items)
        {

            foreach (ShapeEx item in Gitem.Children)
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
            return;
        }

        /// <summary>
        /// Rebuilds ScData.Gitems from the groups now on the panel, as a single "TOP" root node.
        /// Panel entries that are not ShapeEx, and plain items at the top level, are skipped. As a
        /// result, the root's children are groups only and ungrouped objects are not in the tree.
        /// initGroup relies on Gitems[0] being this root.
        /// </summary>
        private void GroupManagerRefresh()
        {
            if (LastDrawPanel.ScData.Gitems.Count != 0)
                LastDrawPanel.ScData.Gitems.Clear();

            BD_GroupInfo L1Group = new BD_GroupInfo();
            L1Group.Groupkey = "TOP";
            L1Group.isGroup = true;
            LastDrawPanel.ScData.Gitems.Add(L1Group);

            for (int i = 0; i < LastDrawPanel.items.Count; i++)
            {
                ShapeEx item = LastDrawPanel.items[i] as ShapeEx;
                if (item == null)
                    continue;
                if (item.ItemType == GroupTypes.item)
                    continue;
                GroupSubitemCreate(item, ref L1Group);
            }
        }
        /// <summary>
        /// Turns one shape into a tree node. A plain item becomes a leaf holding its Key with an
        /// empty group key. A group becomes a group node holding its GroupKey with an empty object
        /// key, and its children are converted recursively before the node is attached to Gitem.
        /// Any other ItemType adds nothing.
        /// </summary>
        private void GroupSubitemCreate(ShapeEx item, ref BD_GroupInfo Gitem)
        {
            switch (item.ItemType)
            {
                case GroupTypes.item:
                    BD_GroupInfo bdgItem = new BD_GroupInfo();
                    bdgItem.Groupkey = "";
                    bdgItem.ObjectKey = item.Key;
                    bdgItem.isGroup = false;
                    Gitem.items.Add(bdgItem);
                    break;
                case GroupTypes.Group:
                    BD_GroupInfo bdggroupItem = new BD_GroupInfo();
                    bdggroupItem.Groupkey = item.GroupKey;
                    bdggroupItem.ObjectKey = "";
                    bdggroupItem.isGroup = true;
                    foreach (ShapeEx subitem in item.Children)
                        GroupSubitemCreate(subitem, ref bdggroupItem);

                    Gitem.items.Add(bdggroupItem);
                    break;
            }
        }
        #region 새로운 스크린 생성시 오브젝트명, 그룹명 생성 랜덤루틴


        /// <summary>
        ///  Object명 존재 여부 
        /// </summary>
        public bool ObjectScreenExist(BD_ScreenData Screen, string Key)
        {
            // Returns true when any object with a graphics layer has exactly this ObjectKey;
            // objects without a layer are skipped.
            bool retFlag = false;
            if (Screen.AllObjects.Count != 0)
            {
                foreach (EditorCommStruct TargetItem in Screen.AllObjects)
                {
                    BD_GraphicsLayer GraphLayer = GetGraphicsLayerItem(TargetItem);
                    if (GraphLayer != null)
                    {
                        if (GraphLayer.ObjectKey == Key)
                        {
                            retFlag = true;
                            break;
                        }
                    }
                }
            }
            return retFlag;
        }


        /// <summary>
        /// A group key is a fresh GUID in the 36-character hyphenated form that Guid.ToString()
        /// produces. Screen is not used, and the new key is not checked against existing keys.
        /// </summary>
        public string CreateScreenGroupNo(BD_ScreenData Screen)
        {
            // 신규 코드 그룹명을 추적하지 않고 걍 guid로.
            return System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Object keys use the same GUID scheme as group keys.
        /// </summary>
        public string CreateScreenObjectNo(BD_ScreenData Screen)
        {
            // 신규 코드 그룹명을 추적하지 않고 걍 guid로.
            return System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Key번호 여러개 빠르게 생성시 
        /// </summary>
        public List<string> CreateScreenObjectNo(BD_ScreenData Screen, int CreateCount)
        {
            // Makes one GUID per requested key; a CreateCount of zero or less returns an empty
            // list.
            List<string> RetKeys = new List<string>();
            for (int i = 0; i < CreateCount; i++)
                RetKeys.Add(System.Guid.NewGuid().ToString());
            return RetKeys;
        }

        #endregion

        #region MenuEdit 기능 모음


        /// <summary>
        /// Copies the selection with isDeepCopy true and only then deletes it, so the clipboard
        /// payload is built while the selected shapes are still on the panel. The display is
        /// refreshed last. When nothing is selected, it does nothing and returns false.
        /// </summary>
        private bool Edit_Cut(MainDraw LastDrawPannel, BD_ScreenData Screen)
        {

            bool RetFlag = false;
            if (LastDrawPannel.SelectedItem.Count != 0)
            {
                this.ClipBoardItem_Copy(LastDrawPannel, Screen, LastDrawPannel.SelectedItem, true, true);
                LastDrawPannel.itemDelete(LastDrawPannel.SelectedItem, true);
                this.ScreenDisplayRefresh(LastDrawPannel, Screen);
                RetFlag = true;

            }
            return RetFlag;
        }
        /// <summary>
        /// Copies the given shapes to the clipboard with isDeepCopy false. An empty list returns
        /// false and leaves the clipboard unchanged.
        /// </summary>
        private bool Edit_Copy(MainDraw LastDrawPannel, BD_ScreenData Screen, List<ShapeEx> items)
        {

            bool RetFlag = false;

            if (items.Count != 0)
            {
                this.ClipBoardItem_Copy(LastDrawPannel, Screen, items, true, false);
                RetFlag = true;
            }
            return RetFlag;
        }
        /// <summary>
        /// MenuEdit에서 Copy 복사 구현, isClipBoardCopy== false 이면, Clip보드로 보내지 않고 Clip보드에 복사된 데이터를 리턴
        /// </summary>
        private ClipShapeExItems ClipBoardItem_Copy(MainDraw LastDrawPannel, BD_ScreenData screen, List<ShapeEx> CopyData, bool isClipBoardCopy = true, bool isDeepCopy = false)
        {

            ClipShapeExItems ClipBoardSender = new ClipShapeExItems();
            // The payload records the source screen's GetHashCode value, plus one entry for each
            // copied shape.
            ClipBoardSender.ScreenDataHashCode = screen.GetHashCode();
            foreach (ShapeEx item in CopyData)
            {
                // A group entry stores its leaves in the reverse of GetGroupSubitem's order, along
                // with the group's tree node. For each leaf it also stores the sub-index and
                // sub-count tags, keyed by the leaf's Key.
                if (item.ItemType == GroupTypes.Group)
                {

                    ClipShapeExItem groupItem = new ClipShapeExItem();
                    groupItem.isGroup = true;
                    groupItem.Key = item.GroupKey;
                    GroupItemList GroupData = new GroupItemList();
                    GroupData.GroupKey = item.GroupKey;
                    List<ShapeEx> SubTotalItem = new List<ShapeEx>();
                    GetGroupSubitem(item, ref SubTotalItem);
                    SubTotalItem.Reverse();
                    // The group's node is searched for only among the direct children of the TOP
                    // root, so Gitems must not be empty. Indexing Gitems[0] on an empty list
                    // throws ArgumentOutOfRangeException. When the node is not found, a message
                    // box is shown and copying continues with a null Groupinfo.
                    groupItem.Groupinfo = screen.Gitems[0].items.Find(CheckData => CheckData.Groupkey == item.GroupKey);

                    if (groupItem.Groupinfo == null)
                        System.Windows.Forms.MessageBox.Show("ClipBoardItem_Copy 그룹화 정보가 복사 되지 않음. 내부 버그");
                    
                    groupItem.TagList = new SortedList<string, SortedList<string, object>>();
                    foreach (ShapeEx SubItem in SubTotalItem)
                    {
                        if (SubItem == null)
                            continue;
                        // Each leaf's stored data goes through DrawItemTrans with isDeepCopy and
                        // is read back with GetObjectData. The clipboard therefore holds the
                        // converted data, not the data taken straight from the shape.
                        groupItem.items.Add(this.GetObjectData(DrawItemTrans(LastDrawPannel, GetObjectData(SubItem), false, isDeepCopy, false)));

                        SortedList<string, object> items = new SortedList<string, object>();
                        items.Add(LastDrawPannel.Group_SubitemIndex, SubItem.GetTagString(LastDrawPannel.Group_SubitemIndex));
                        items.Add(LastDrawPannel.Group_SubitemCount, SubItem.GetTagString(LastDrawPannel.Group_SubitemCount));
                        // SortedList.Add throws an ArgumentException when two leaves have the same
                        // Key.
                        groupItem.TagList.Add(SubItem.Key, items);

                    }
                    ClipBoardSender.items.Add(groupItem);
                }
                else
                {
                    // A plain item becomes a one-object entry with an empty Key and a single set
                    // of tags.
                    ClipShapeExItem groupItem = new ClipShapeExItem();
                    groupItem.isGroup = false;
                    groupItem.Key = "";
                
                    SortedList<string, object> items = new SortedList<string, object>();
                    items.Add(LastDrawPannel.Group_SubitemIndex, item.GetTagString(LastDrawPannel.Group_SubitemIndex));
                    items.Add(LastDrawPannel.Group_SubitemCount, item.GetTagString(LastDrawPannel.Group_SubitemCount));
                    groupItem.TagList = new SortedList<string, SortedList<string, object>>();
                    groupItem.TagList.Add(item.Key, items);
                    groupItem.items.Add(this.GetObjectData(DrawItemTrans(LastDrawPannel, GetObjectData(item), false, isDeepCopy, false)));
                    ClipBoardSender.items.Add(groupItem);

                }
            }
            // The payload is put on the WPF clipboard under the CopyDataName format only when
            // isClipBoardCopy is true; it is returned either way.
            if (isClipBoardCopy)
                System.Windows.Clipboard.SetData(CopyDataName, ClipBoardSender);

            return ClipBoardSender;
        }
         


        #endregion
    }
}
