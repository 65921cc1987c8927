using sydetro;
using static sydetro.iasm;
using sydetro.Type;
using LibrarySolution;
using static LibrarySolution.PointFunc;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Threading;
using UndoRedo;

namespace GraphicDrawingPannelLibrary
{
    public partial class MainDraw {

        #region Undo Redo Move
        /// <summary>
        /// Replays a move record: registers UndoMove as its opposite and, when isAdd is false,
        /// restores the before positions through CoreMoveFunc with isRedo true.
        /// </summary>
        private void RedoMove(UndoListModifyInfos Item, bool isAdd) 
        {
            // Registration comes first, so the manager always has the reverse step for the record
            // being applied now.
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoMove(Item, false));

            // With isAdd true the move has already been made on screen, so only the registration
            // is wanted.
            if (!isAdd)
            {
                if (Item != null)
                    CoreMoveFunc(Item, true);
            }

            // Listeners are notified after every registration, including the first one made while
            // recording.
            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// Moves each recorded shape back to its stored before points (isRedo true) or after points
        /// (isRedo false), then refreshes animation and selection for the shapes it found.
        /// </summary>
        void CoreMoveFunc(UndoListModifyInfos Item, bool isRedo)
        {

            List<ShapeEx> Sitems = new List<ShapeEx>();
            foreach (UndoListModifyInfo info in Item.Items)
            {
                ShapeEx item = null;
                if (info.isGroup)
                    item = FindGroup(info.Key);
                else
                    item = FindItem(info.Key);

                // A key that no longer resolves, such as a deleted shape, is skipped. The other
                // entries are still replayed.
                if (item == null)
                    continue;
                // The shape joins Sitems before the points check, so a shape with no stored points
                // is still animated and selected but not moved.
                Sitems.Add(item);
                Point[] points = null;
                if (isRedo)
                    points = info.BeforePoints;
                else
                    points = info.AfterPoints;

                if (points == null)
                    continue;

                // Only the top-left corner of the rectangle spanning the stored points is used.
                // The shape is moved there as a raw point, not resized.
                Rect rect = MathEx.Point_RectPointofRange(points);
                item.TransMove(rect.TopLeft, default(Rect), PointCalcultypes.RawPoint);
            }

            // Runs for the found shapes even when ALLUndoRedoInvoke is set; only the selection
            // step and the event below are skipped.
            this.ShapeAnimationChange(Sitems);

            // When this flag is set, the geometry change stays in place but no selection update or
            // UndoListMoveEvent follows.
            if (ALLUndoRedoInvoke == true)
                return;

            // In select mode only the selection rectangle is recalculated around the shapes.
            // Otherwise the replayed shapes become the selection.
            this.InvokeEx(() =>
            {
                if (isSelectMode)
                    CoreSelectedRectSizeRefresh(Sitems);
                else
                    SelecteItem(Sitems);

                UndoListMoveEvent?.Invoke(Sitems);
            });
        }

        #endregion

        #region UndoListSize,ShapeAngle
        /// <summary>
        /// UnDo Redo 리스트에 사이즈 변경 사항 추가
        /// </summary>
        /// <param name="ChangeData"></param>
        public void UndoListSize(List<ShapeEx> ChangeData)
        {
            // An empty list records nothing and leaves the redo history untouched. ChangeData
            // itself must not be null.
            if (ChangeData.Count == 0)
                return;
            UndoListModifyInfos Undoitem = new UndoListModifyInfos();
            Undoitem.WorkName = UndoListViewText(ChangeData, Module.GetAppResource("__SYS_2965", "수정", "", "", ""));
            foreach (ShapeEx item in ChangeData)
            {
                UndoListModifyInfo info = new UndoListModifyInfo();
                // Groups are recorded under GroupKey and replayed through FindGroup; other shapes
                // use Key with FindItem.
                if (item.ItemType == GroupTypes.Group)
                {
                    info.Key = item.GroupKey;
                    info.isGroup = true;
                }
                else
                {
                    info.Key = item.Key;
                    info.isGroup = false;
                }
                // The points are copied into new arrays, so the record does not share the shape's
                // point lists.
                info.BeforePoints = new Point[item.BeforePoints.Count];
                item.BeforePoints.CopyTo(info.BeforePoints);
                info.AfterPoints = new Point[item.Points.Count];
                item.Points.CopyTo(info.AfterPoints);
                Undoitem.Items.Add(info);

            }
            // A new edit discards any redo steps that were still pending.
            if (DefaultUndoManager.CanRedo)
                DefaultUndoManager.RedoClear();
            // isAdd true only registers RedoSize; the resize itself is not applied again.
            UndoSize(Undoitem, true);
        }

        /// <summary>
        /// Applies the after points via CoreSizeFunc when invoked by the manager, and registers
        /// RedoSize as its opposite.
        /// </summary>
        private void UndoSize(UndoListModifyInfos Item, bool isAdd) 
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoSize(Item, false));

            if (!isAdd)
            {
                if (Item != null)
                    CoreSizeFunc(Item, false);
            }

            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// Applies the before points via CoreSizeFunc(isRedo true), and registers UndoSize so the
        /// step can be applied again.
        /// </summary>
        private void RedoSize(UndoListModifyInfos Item, bool isAdd) 
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoSize(Item, false));

            if (!isAdd)
            {
                if (Item != null)
                    CoreSizeFunc(Item, true);
            }

            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// Same lookup and skip rules as CoreMoveFunc, but hands the whole point list to
        /// TransMoveSize, so shape and size are restored and not just position. For example, a
        /// rectangle resized from before points (0,0),(10,10) to (0,0),(20,20) gets back
        /// (0,0),(10,10) when isRedo is true.
        /// </summary>
        void CoreSizeFunc(UndoListModifyInfos Item, bool isRedo)
        {
            List<ShapeEx> Sitems = new List<ShapeEx>();
            foreach (UndoListModifyInfo info in Item.Items)
            {
                ShapeEx item = null;
                if (info.isGroup)
                    item = FindGroup(info.Key);
                else
                    item = FindItem(info.Key);

                if (item == null)
                    continue;
                Sitems.Add(item);
                Point[] points = null;
                if (isRedo)
                    points = info.BeforePoints;
                else
                    points = info.AfterPoints;

                if (points == null)
                    continue;
                // Line, MultiLine and Polygon shapes get isLinesPointChangeBlock set before their
                // points are replaced; other draw types leave it unchanged.
                if (item.DrawType == InsertTypes.Line || item.DrawType == InsertTypes.MultiLine || item.DrawType == InsertTypes.Polygon)
                {
                    item.isLinesPointChangeBlock = true;
                }
                // The shape's own group membership and item type are passed through with the
                // converted point list.
                item.TransMoveSize(points.ToHwCommList(), item.isParentGroup, item.ItemType);
            }

            this.ShapeAnimationChange(Sitems);

            if (ALLUndoRedoInvoke == true)
                return;

            this.InvokeEx(() =>
            {
                if (isSelectMode)
                    CoreSelectedRectSizeRefresh(Sitems);
                else
                    SelecteItem(Sitems);

                UndoListSizeEvent?.Invoke(Sitems);
            });
        }

        /// <summary>
        /// UnDo Redo 리스트에 각도 변경 사항 추가
        /// </summary>
        /// <param name="ChangeData"></param>
        public void UndoListShapeAngle(ShapeEx ChangeData)
        {
            // Records one edge-round or angle edit. There is no count or null check, so ChangeData
            // and its ObjectData must be set. The record is always for a single non-group shape.
            UndoListModifyInfos Undoitem = new UndoListModifyInfos();
            Undoitem.WorkName = UndoListViewText(new List<ShapeEx>() { ChangeData }, Module.GetAppResource("__SYS_0100", "수정", "", "", ""));

            UndoListModifyInfo info = new UndoListModifyInfo();
            info.Key = ChangeData.Key;
            info.isGroup = false;
            // Before values come from PointEditValue and PointEditValue2, which the caller must
            // still hold from before the edit.
            info.BeforeShapeValue1 = ChangeData.PointEditValue;
            info.BeforeShapeValue2 = ChangeData.PointEditValue2;

            // Exact type comparison is used, so a subclass of these types matches no branch and
            // its after values are left unset. A round rectangle stores only EdgeRound, in value
            // 1.
            if (ChangeData.ObjectData.GetType() == typeof(DrawRoundRectangle))
            {
                DrawRoundRectangle dr = (DrawRoundRectangle)ChangeData.ObjectData;
                info.AfterShapeValue1 = dr.EdgeRound;
            }
            else if (ChangeData.ObjectData.GetType() == typeof(DrawFan))
            {
                DrawFan dr = (DrawFan)ChangeData.ObjectData;
                info.AfterShapeValue1 = dr.StartAngle;
                info.AfterShapeValue2 = dr.EndAngle;
            }
            else if (ChangeData.ObjectData.GetType() == typeof(DrawChord))
            {
                DrawChord dr = (DrawChord)ChangeData.ObjectData;
                info.AfterShapeValue1 = dr.StartAngle;
                info.AfterShapeValue2 = dr.EndAngle;
            }
            else if (ChangeData.ObjectData.GetType() == typeof(DrawArc))
            {
                DrawArc dr = (DrawArc)ChangeData.ObjectData;
                info.AfterShapeValue1 = dr.StartAngle;
                info.AfterShapeValue2 = dr.EndAngle;
            }

            Undoitem.Items.Add(info);
            if (DefaultUndoManager.CanRedo)
                DefaultUndoManager.RedoClear();
            UndoShapeAngle(Undoitem, true);
        }
        /// <summary>
        /// Applies the after values via CoreShapeAngleFunc(isRedo false) and registers
        /// RedoShapeAngle as its opposite.
        /// </summary>
        private void UndoShapeAngle(UndoListModifyInfos Item, bool isAdd) 
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoShapeAngle(Item, false));
            if (!isAdd)
            {
                if (Item != null)
                    CoreShapeAngleFunc(Item, false);
            }

            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// Applies the before values via CoreShapeAngleFunc(isRedo true) and registers
        /// UndoShapeAngle as its opposite.
        /// </summary>
        private void RedoShapeAngle(UndoListModifyInfos Item, bool isAdd) 
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoShapeAngle(Item, false));

            if (!isAdd)
            {
                if (Item != null)
                    CoreShapeAngleFunc(Item, true);
            }

            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// Clears the selection, writes the chosen value pair back into the shape's drawing object
        /// by exact type, redraws the shape and reselects it.
        /// </summary>
        void CoreShapeAngleFunc(UndoListModifyInfos Item, bool isRedo)
        {
            SelectAllNone();
            // Only the first entry is read, which matches the single-entry records built by
            // UndoListShapeAngle.
            UndoListModifyInfo info = Item.Items[0];

            // A missing shape ends the method. The selection has already been cleared by then.
            ShapeEx UnDoItem = FindItem(info.Key);
            if (UnDoItem == null)
                return;

            float Value1 = 0f;
            float Value2 = 0f;

            // Example: a fan edited from PointEditValue 30 and PointEditValue2 90 to StartAngle 45
            // and EndAngle 120 goes back to 30 and 90 when isRedo is true, and to 45 and 120
            // otherwise.
            if (isRedo)
            {
                Value1 = info.BeforeShapeValue1;
                Value2 = info.BeforeShapeValue2;
            }
            else
            {
                Value1 = info.AfterShapeValue1;
                Value2 = info.AfterShapeValue2;
            }

            if (UnDoItem.ObjectData.GetType() == typeof(DrawRoundRectangle))
            {
                DrawRoundRectangle dr = (DrawRoundRectangle)UnDoItem.ObjectData;
                dr.EdgeRound = Value1;
            }
            else if (UnDoItem.ObjectData.GetType() == typeof(DrawFan))
            {
                DrawFan dr = (DrawFan)UnDoItem.ObjectData;
                dr.StartAngle = Value1;
                dr.EndAngle = Value2;
            }
            else if (UnDoItem.ObjectData.GetType() == typeof(DrawChord))
            {
                DrawChord dr = (DrawChord)UnDoItem.ObjectData;
                dr.StartAngle = Value1;
                dr.EndAngle = Value2;
            }
            else if (UnDoItem.ObjectData.GetType() == typeof(DrawArc))
            {
                DrawArc dr = (DrawArc)UnDoItem.ObjectData;
                dr.StartAngle = Value1;
                dr.EndAngle = Value2;
            }
            // The shape is redrawn even when its type matched no branch and nothing was written.
            UnDoItem.InvalidateVisual();

            if (ALLUndoRedoInvoke == true)
                return;

            this.InvokeEx(() =>
            {
                SelecteItem(new List<ShapeEx>() { UnDoItem });
            });

        }

        #endregion

        #region UndoListGroup
        /// <summary>
        ///  UnDo Redo 리스트에 그룹 사항 추가
        /// </summary>
        /// <param name="GroupInfos"></param>
        /// <param name="isGroup"></param>
        public void UndoListGroup(List<UndoGroupItemInfo> GroupInfos, bool isGroup)
        {
            // Records a grouping (isGroup true) or an ungrouping (isGroup false). No WorkName is
            // set here; the entry text comes from the fixed labels in UndoGroup and RedoGroup.
            UndoListModifyInfos Undoitem = new UndoListModifyInfos();

            UndoListModifyInfo info = new UndoListModifyInfo();
            if (isGroup)
            {
                // BeforeGroup and AfterGroup are always opposite, and AfterGroup equals isGroup.
                info.BeforeGroup = false;
                info.AfterGroup = true;

            }
            else
            {
                info.BeforeGroup = true;
                info.AfterGroup = false;
            }
            info.GroupInfos = GroupInfos;
            if (DefaultUndoManager.CanRedo)
                DefaultUndoManager.RedoClear();
            Undoitem.Items.Add(info);
            // After grouping, UndoGroup registers RedoGroup, which ungroups. After ungrouping,
            // RedoGroup registers UndoGroup, which regroups.
            if (isGroup)
                UndoGroup(Undoitem, true, isGroup);
            else
                RedoGroup(Undoitem, true, isGroup);
        }

        private void UndoGroup(UndoListModifyInfos Item, bool isAdd, bool isGroup) 
        {
            // Both group methods use a fixed list label built from a resource string, whatever the
            // record holds.
            DefaultUndoManager.RegisterInvocation(this, $"-,-,{Module.GetAppResource("__SYS_2966", "그룹화해제", "", "", "")}", p => p.RedoGroup(Item, false, isGroup));
            if (!isAdd)
            {
                if (Item != null)
                    CoreGroupBoxFunc(Item, false, isGroup);
            }

            EventUnDoRedo?.Invoke(0);
        }

        private void RedoGroup(UndoListModifyInfos Item, bool isAdd, bool isGroup) 
        {
            DefaultUndoManager.RegisterInvocation(this, $"-,-,{Module.GetAppResource("__SYS_1337", "그룹화", "", "", "")}", p => p.UndoGroup(Item, false, isGroup));
            if (!isAdd)
            {
                if (Item != null)
                    CoreGroupBoxFunc(Item, true, isGroup);
            }

            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// The checked flag is BeforeGroup when isRedo is true and AfterGroup otherwise. When that
        /// flag equals isGroup every recorded group is rebuilt from its children; when they differ
        /// every recorded group is ungrouped. For example, a recorded grouping replayed by
        /// RedoGroup compares BeforeGroup false with isGroup true and ungroups.
        /// </summary>
        void CoreGroupBoxFunc(UndoListModifyInfos Item, bool isRedo, bool isGroup)
        {
            SelectAllNone();
            UndoListModifyInfo info = Item.Items[0];

            if (isRedo)
            {
                if (info.BeforeGroup == true)
                {
                    if (isGroup)
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            List<ShapeEx> Groupchilds = new List<ShapeEx>();
                            // Children are looked up one key at a time. Missing shapes are
                            // skipped, and so are shapes that already belong to a group, so a
                            // child cannot join two groups.
                            foreach (int key in groupinfo.GroupChild)
                            {
                                ShapeEx temp = FindItem(key);

                                if (temp == null)
                                    continue;

                                if (temp.isParentGroup == true)
                                    continue;

                                Groupchilds.Add(temp);
                            }

                            // The group is rebuilt under its recorded Groupkey, the same key that
                            // move, size and rotate records look up through FindGroup. No group is
                            // made when no child is left.
                            if (Groupchilds.Count != 0)
                                Gruop(Groupchilds, groupinfo.Groupkey, true, false);
                        }
                    }
                    else
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            ShapeEx Groupitem = FindGroup(groupinfo.Groupkey);

                            // A missing group ends the whole method, so groups after it in
                            // GroupInfos are not ungrouped.
                            if (Groupitem == null)
                                return;

                            UnGroup(new List<ShapeEx>() { Groupitem }, false, false);
                        }
                    }
                }
                else
                {
                    if (isGroup)
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            ShapeEx Groupitem = FindGroup(groupinfo.Groupkey);

                            if (Groupitem == null)
                                return;

                            UnGroup(new List<ShapeEx>() { Groupitem }, false, false);
                        }
                    }
                    else
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            List<ShapeEx> Groupchilds = new List<ShapeEx>();
                            foreach (int key in groupinfo.GroupChild)
                            {
                                ShapeEx temp = FindItem(key);

                                if (temp == null)
                                    continue;

                                if (temp.isParentGroup == true)
                                    continue;

                                Groupchilds.Add(temp);
                            }

                            if (Groupchilds.Count != 0)
                                Gruop(Groupchilds, groupinfo.Groupkey, true, false);
                        }
                    }
                }
            }
            else
            {
                if (info.AfterGroup == true)
                {
                    if (isGroup)
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            List<ShapeEx> Groupchilds = new List<ShapeEx>();
                            foreach (int key in groupinfo.GroupChild)
                            {
                                ShapeEx temp = FindItem(key);

                                if (temp == null)
                                    continue;

                                if (temp.isParentGroup == true)
                                    continue;

                                Groupchilds.Add(temp);
                            }

                            if (Groupchilds.Count != 0)
                                Gruop(Groupchilds, groupinfo.Groupkey, true, false);
                        }
                    }
                    else
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            ShapeEx Groupitem = FindGroup(groupinfo.Groupkey);

                            if (Groupitem == null)
                                return;
                            UnGroup(new List<ShapeEx>() { Groupitem }, false, false);
                        }
                    }
                }
                else
                {
                    if (isGroup)
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            ShapeEx Groupitem = FindGroup(groupinfo.Groupkey);

                            if (Groupitem == null)
                                return;
                            UnGroup(new List<ShapeEx>() { Groupitem }, false, false);
                        }
                    }
                    else
                    {
                        foreach (UndoGroupItemInfo groupinfo in info.GroupInfos)
                        {
                            List<ShapeEx> Groupchilds = new List<ShapeEx>();
                            foreach (int key in groupinfo.GroupChild)
                            {
                                ShapeEx temp = FindItem(key);

                                if (temp == null)
                                    continue;
                                if (temp.isParentGroup == true)
                                    continue;
                                Groupchilds.Add(temp);
                            }
                            if (Groupchilds.Count != 0)
                                Gruop(Groupchilds, groupinfo.Groupkey, true, false);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// UnDo Redo 리스트에 회전 변경 사항 추가
        /// </summary>
        /// <param name="ChangeData"></param>
        public void UndoListRotate(List<ShapeEx> ChangeData)
        {
            // Records a rotation for each shape in the list. An empty list records nothing and
            // keeps the redo history.
            if (ChangeData.Count == 0)
                return;
            UndoListModifyInfos Undoitem = new UndoListModifyInfos();
            Undoitem.WorkName = UndoListViewText(ChangeData, Module.GetAppResource("__SYS_0687", "회전", "", "", ""));
            foreach (ShapeEx item in ChangeData)
            {
                UndoListModifyInfo info = new UndoListModifyInfo();
                if (item.ItemType == GroupTypes.Group)
                {
                    info.Key = item.GroupKey;
                    info.isGroup = true;
                }
                else
                {
                    info.Key = item.Key;
                    info.isGroup = false;
                }
                // Only the angle from before the rotation is kept. The before and after angle
                // types are stored separately and choose how SETAngle applies it.
                info.AngleInfo = item.BeforeAngle;
                info.BeforeAngleTypes = item.BeforeAngleTypes;
                info.AfterAngleTypes = item.AfterAngleTypes;
                Undoitem.Items.Add(info);
            }
            if (DefaultUndoManager.CanRedo)
                DefaultUndoManager.RedoClear();
            UndoRotate(Undoitem, true);
        }

        /// <summary>
        /// Replays with isRedo false (after angle type) and registers RedoRotate as its opposite.
        /// </summary>
        private void UndoRotate(UndoListModifyInfos Item, bool isAdd) 
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoRotate(Item, false));
            if (isAdd == false)
            {
                if (Item != null)
                    CoreRotateFunc(Item, false);
            }

            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// Replays with isRedo true (before angle type) and registers UndoRotate as its opposite.
        /// </summary>
        private void RedoRotate(UndoListModifyInfos Item, bool isAdd) 
        {
            DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoRotate(Item, false));

            if (!isAdd)
            {
                if (Item != null)
                    CoreRotateFunc(Item, true);
            }

            EventUnDoRedo?.Invoke(0);
        }

        /// <summary>
        /// Clears the selection, applies the recorded angle to each shape found, then reselects
        /// them unless ALLUndoRedoInvoke is set. Unlike move and size, no animation refresh is
        /// made.
        /// </summary>
        void CoreRotateFunc(UndoListModifyInfos Item, bool isRedo)
        {
            SelectAllNone();
            List<ShapeEx> Sitems = new List<ShapeEx>();

            foreach (UndoListModifyInfo info in Item.Items)
            {
                ShapeEx UnDoItem = null;
                if (info.isGroup)
                    UnDoItem = FindGroup(info.Key);
                else
                    UnDoItem = FindItem(info.Key);

                if (UnDoItem == null)
                    continue;

                // Found shapes join the new selection even when the checks below skip the
                // rotation.
                Sitems.Add(UnDoItem);

                // The same AngleInfo serves both directions; only the angle type depends on
                // isRedo.
                AngleInfo anglevalue = info.AngleInfo;
                ShapeEx.AngleTypes angletype;
                if (isRedo)
                    angletype = info.BeforeAngleTypes;
                else
                    angletype = info.AfterAngleTypes;

                if (anglevalue == null)
                    continue;

                // A None angle type leaves the shape's rotation unchanged.
                if (angletype == ShapeEx.AngleTypes.None)
                    continue;

                UnDoItem.SETAngle(anglevalue, angletype);
            }

            // When this flag is set, the selection stays cleared after the rotation is applied.
            if (ALLUndoRedoInvoke == true)
                return;

            this.InvokeEx(() =>
            {
                SelecteItem(Sitems);
            });
        }
        /// <summary>
        /// UnDo Redo 리스트에 Shape순서 변경 사항 추가
        /// </summary>
        /// <param name="SelectedItem"></param>
        /// <param name="UIBeforeIndexInfo"></param>
        /// <param name="UIAfterIndexInfo"></param>
        /// <param name="DataBeforeIndexInfo"></param>
        /// <param name="DataAfterIndexInfo"></param>
        public void UndoListOrder(List<ShapeEx> SelectedItem, List<int> UIBeforeIndexInfo, List<int> UIAfterIndexInfo, List<int> DataBeforeIndexInfo, List<int> DataAfterIndexInfo)
        {
            // Records a change of drawing order for the selected shapes. An empty selection
            // records nothing and keeps the redo history.
            if (SelectedItem.Count == 0)
                return;
            UndoListModifyInfos Undoitem = new UndoListModifyInfos();
            Undoitem.WorkName = UndoListViewText(SelectedItem, Module.GetAppResource("__SYS_0574", "순서", "", "", ""));

            UndoListModifyInfo info = new UndoListModifyInfo();
            // The four index lists are stored as given, not copied, so the record shares them with
            // the caller.
            info.UIBeforeIndexInfo = UIBeforeIndexInfo;
            info.UIAfterIndexInfo = UIAfterIndexInfo;
            info.DataBeforeIndexInfo = DataBeforeIndexInfo;
            info.DataAfterIndexInfo = DataAfterIndexInfo;
            Undoitem.Items.Add(info);
            if (DefaultUndoManager.CanRedo)
                DefaultUndoManager.RedoClear();
            // The record is passed with isAdd true, like the other recorders, after any redo
            // history has been cleared.
            UndoOrder(Undoitem, true);
        }
    }
}
