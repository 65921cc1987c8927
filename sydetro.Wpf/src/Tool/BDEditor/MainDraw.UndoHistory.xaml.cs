using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using sydetro.Type;

namespace sydetro.Wpf.Tool.BDEditor
{
		public partial class MainDraw : UserControl
		{
				/// <summary>
				/// Returns the ShapeEx children of DrawPannel in child order, skipping any other
				/// element; an empty panel gives an empty list.
				/// </summary>
				public List<ShapeEx> ItemTotalData()
				{
						List<ShapeEx> result = new List<ShapeEx>();
						for (int i = 0; i < DrawPannel.Children.Count; i++)
						{
								ShapeEx shape = DrawPannel.Children[i] as ShapeEx;
								if (shape == null) continue;
								result.Add(shape);
						}
						return result;
				}

				/// <summary>
				/// Returns the last child of DrawPannel, or null when the panel is empty; that
				/// child must be a ShapeEx, since the cast here is not checked.
				/// </summary>
				public ShapeEx FindTopitem()
				{
						ShapeEx result = null;
						if (DrawPannel.Children.Count != 0) result = (ShapeEx)DrawPannel.Children[DrawPannel.Children.Count - 1];
						return result;
				}

				/// <summary>
				/// Position of item among DrawPannel's children, or -1 when it is not one of them.
				/// </summary>
				public int FinditemIndex(ShapeEx item)
				{
						return DrawPannel.Children.IndexOf(item);
				}

				/// <summary>
				/// Builds a history label of three comma-separated fields: name, key and TextData.
				/// For a single item named "A" with key "K1" and TextData "Rotate" this gives
				/// "A,K1,Rotate". items must hold at least one entry, because both branches read
				/// items[0].
				/// </summary>
				string UndoListViewText(List<ShapeEx> items, string TextData)
				{
						string result = "";
						if (items.Count == 1)
						{
								if (items[0].ItemType == GroupTypes.item)
								{
										BD_GraphicsLayer bd = BD_DEFINE.Target_GetGraphicsLayerItem(items[0].ObjectData);
										string name = bd.ObjectName;
										string key = bd.ObjectKey;
										result = name + "," + key + "," + TextData;
								}
								else
								{
										string name = iasm.Module.GetAppResource("", "그룹", "", "", "");
										string key = "-";
										result = name + "," + key + "," + TextData;
								}
						}
						else
						{
								// With several shapes, only the first one names the label. A type
								// that is neither item nor Group leaves name and key empty.
								string name = "";
								string key = "";
								switch (items[0].ItemType)
								{
										case GroupTypes.item:
												BD_GraphicsLayer bd = BD_DEFINE.Target_GetGraphicsLayerItem(items[0].ObjectData);
												name = bd.ObjectName;
												key = bd.ObjectKey;
												break;
										case GroupTypes.Group:
												name = iasm.Module.GetAppResource("", "그룹", "", "", "");
												key = "-";
												break;
								}
								// The marker after the name and key shows that more shapes are
								// involved. With name "A", key "K1" and TextData "Rotate" the
								// result is "A··,K1··,Rotate".
								result = name + "··" +
										"," + key + "··" +
										"," + TextData;
						}
						return result;
				}

				/// <summary>
				/// Called after shapes have been moved. Each shape's record holds its previous
				/// points (BeforePoints) and current points (Points), keyed by GroupKey for groups
				/// and by Key otherwise. An empty list records nothing.
				/// </summary>
				public void UndoListMove(List<ShapeEx> ChangeData, string Title)
				{
						if (ChangeData.Count == 0) return;
						UndoList_MoveInfos data = new UndoList_MoveInfos();
						data.WorkName = Title;
						foreach (ShapeEx item in ChangeData)
						{
								UndoList_MoveInfo Undoitem = new UndoList_MoveInfo();
								if (item.ItemType == GroupTypes.Group)
								{
										Undoitem.Key = item.GroupKey;
										Undoitem.isGroup = true;
								}
								else
								{
										Undoitem.Key = item.Key;
										Undoitem.isGroup = false;
								}
								// The points are copied into new arrays, so later edits to the
								// shape's point lists do not change this history entry.
								Undoitem.BeforePoints = new Point[item.BeforePoints.Count];
								item.BeforePoints.CopyTo(Undoitem.BeforePoints);
								Undoitem.AfterPoints = new Point[item.Points.Count];
								item.Points.CopyTo(Undoitem.AfterPoints);
								data.Items.Add(Undoitem);
						}
						// A new edit invalidates any pending redo entries, so they are dropped
						// before the entry is registered.
						if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
						// isAdd is true because the move is already on screen; only the entry is
						// registered here.
						UndoMove(data, true);
				}

				/// <summary>
				/// Registers RedoMove as this entry's invocation. When not adding, it applies
				/// AfterPoints. Together with RedoMove, each invocation re-registers the opposite
				/// step with the same record.
				/// </summary>
				void UndoMove(UndoList_MoveInfos Item, bool isAdd)
				{
						DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoMove(Item, false));
						if (!isAdd)
						{
								if (Item != null) CoreMoveFunc(Item, false);
						}
						// Raised on both registration and replay, so listeners refresh after every
						// history change.
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				/// <summary>
				/// Registers UndoMove with the same record and, when replayed, restores
				/// BeforePoints. The first invocation after UndoListMove lands here, returning the
				/// shapes to their old position.
				/// </summary>
				void RedoMove(UndoList_MoveInfos Item, bool isAdd)
				{
						DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoMove(Item, false));
						if (!isAdd)
						{
								if (Item != null) CoreMoveFunc(Item, true);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				/// <summary>
				/// Moves each recorded shape back onto the stored points. Shapes are looked up by
				/// key rather than kept by reference, so shapes that were recreated under the same
				/// key are still found and deleted ones are skipped.
				/// </summary>
				void CoreMoveFunc(UndoList_MoveInfos Item, bool isRedo)
				{
						List<ShapeEx> Sitems = new List<ShapeEx>();
						foreach (UndoList_MoveInfo v in Item.Items)
						{
								ShapeEx Shape = null;
								if (v.isGroup) Shape = FindGroup(v.Key);
								else Shape = FindItem(v.Key);
								if (Shape == null) continue;
								// The shape joins the reselection list before the null check, so
								// it is reselected even when no points are stored for it.
								Sitems.Add(Shape);
								Point[] New = null;
								// isRedo picks BeforePoints (the state before the edit); false
								// picks AfterPoints.
								if (isRedo) New = v.BeforePoints;
								else New = v.AfterPoints;
								if (New == null)
								{
										continue;
								}
								// Only the top-left of the points' range is used; the shape is
								// translated there and its size is not changed.
								Rect oldrect = iasm.MathEx.Point_RectPointofRange(New);
								Shape.TransMove(oldrect.TopLeft, default(Rect), PointCalcultypes.RawPoint, SizeChangeTypes.None);
						}
						// While ALLUndoRedoInvoke is set, the per-entry reselection and
						// notification are skipped.
						if (ALLUndoRedoInvoke)
						{
						}
						else
						{
								// Deferred to ContextIdle so the selection refresh runs after the
								// layout caused by the moves. Exceptions from the callback are
								// ignored.
								this.InvokeEx(() =>
								{
										if (isSelectMode)
										{
												CoreSelectedRectSizeRefresh(Sitems);
										}
										else
										{
												SelecteItem(Sitems);
										}
										if (UndoListMoveEvent != null) UndoListMoveEvent(Sitems);
								}, DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);
						}
				}

				/// <summary>
				/// Same record layout as UndoListMove, replayed through CoreSizeFunc, which applies
				/// every stored point rather than only a new top-left.
				/// </summary>
				public void UndoListSize(List<ShapeEx> ChangeData, string Title)
				{
						if (ChangeData.Count == 0) return;
						UndoList_MoveInfos data = new UndoList_MoveInfos();
						data.WorkName = Title;
						foreach (ShapeEx item in ChangeData)
						{
								UndoList_MoveInfo Undoitem = new UndoList_MoveInfo();
								if (item.ItemType == GroupTypes.Group)
								{
										Undoitem.Key = item.GroupKey;
										Undoitem.isGroup = true;
								}
								else
								{
										Undoitem.Key = item.Key;
										Undoitem.isGroup = false;
								}
								Undoitem.BeforePoints = new Point[item.BeforePoints.Count];
								item.BeforePoints.CopyTo(Undoitem.BeforePoints);
								Undoitem.AfterPoints = new Point[item.Points.Count];
								item.Points.CopyTo(Undoitem.AfterPoints);
								data.Items.Add(Undoitem);
						}
						if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
						UndoSize(data, true);
				}

				void UndoSize(UndoList_MoveInfos Item, bool isAdd)
				{
						DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoSize(Item, false));
						if (!isAdd)
						{
								if (Item != null) CoreSizeFunc(Item, false);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				void RedoSize(UndoList_MoveInfos Item, bool isAdd)
				{
						DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoSize(Item, false));
						if (!isAdd)
						{
								if (Item != null) CoreSizeFunc(Item, true);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				/// <summary>
				/// Like CoreMoveFunc, but hands the whole point list to TransMoveSize so both
				/// position and size are restored.
				/// </summary>
				void CoreSizeFunc(UndoList_MoveInfos Item, bool isRedo)
				{
						List<ShapeEx> Sitems = new List<ShapeEx>();
						foreach (UndoList_MoveInfo v in Item.Items)
						{
								ShapeEx Shape = null;
								if (v.isGroup) Shape = FindGroup(v.Key);
								else Shape = FindItem(v.Key);
								if (Shape == null) continue;
								Sitems.Add(Shape);
								Point[] New = null;
								if (isRedo) New = v.BeforePoints;
								else New = v.AfterPoints;
								if (New == null)
								{
										continue;
								}
								// Line, MultiLine and Polygon shapes get isLinesPointChangeBlock
								// set before their points are reapplied.
								if (Shape.DrawType == InsertTypes.Line || Shape.DrawType == InsertTypes.MultiLine ||
										Shape.DrawType == InsertTypes.Polygon)
								{
										Shape.isLinesPointChangeBlock = true;
								}
								Shape.TransMoveSize(New.ToHwCommList(), Shape.isParentGroup, Shape.ItemType, false);
						}
						if (ALLUndoRedoInvoke)
						{
						}
						else
						{
								this.InvokeEx(() =>
								{
										if (isSelectMode)
										{
												CoreSelectedRectSizeRefresh(Sitems);
										}
										else
										{
												SelecteItem(Sitems);
										}
										if (UndoListSizeEvent != null) UndoListSizeEvent(Sitems);
								}, DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);
						}
				}

				/// <summary>
				/// Records a single non-group shape under the work name "Modify". The before values
				/// come from PointEditValue and PointEditValue2. ChangeData must not be null.
				/// </summary>
				public void UndoListShapeAngle(ShapeEx ChangeData)
				{
						UndoList_PointEditInfos data = new UndoList_PointEditInfos();
						data.WorkName = "Modify";
						UndoList_PointEditInfo Item = new UndoList_PointEditInfo();
						Item.Key = ChangeData.Key;
						Item.isGroup = false;
						Item.BeforeShapeValue1 = ChangeData.PointEditValue;
						Item.BeforeShapeValue2 = ChangeData.PointEditValue2;
						// The shape's EventShapeAngleGET handler, if any, receives the record and
						// can fill in the remaining values.
						if (ChangeData.EventShapeAngleGET != null) ChangeData.EventShapeAngleGET(Item);
						data.Items.Add(Item);
						if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
						UndoShapeAngle(data, true);
				}

				void UndoShapeAngle(UndoList_PointEditInfos Item, bool isAdd)
				{
						DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoShapeAngle(Item, false));
						if (!isAdd)
						{
								if (Item != null) CoreShapeAngleFunc(Item, false);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				void RedoShapeAngle(UndoList_PointEditInfos Item, bool isAdd)
				{
						DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.UndoShapeAngle(Item, false));
						if (!isAdd)
						{
								if (Item != null) CoreShapeAngleFunc(Item, true);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				/// <summary>
				/// Clears the selection, then replays only the first record of the entry. It looks
				/// the shape up as a plain item, never as a group, and returns with nothing
				/// selected when the shape is gone.
				/// </summary>
				void CoreShapeAngleFunc(UndoList_PointEditInfos Item, bool isRedo)
				{
						SelectAllNone(true);
						UndoList_PointEditInfo TextAngleData = Item.Items[0];
						ShapeEx UnDoItem = FindItem(TextAngleData.Key);
						if (UnDoItem == null) return;
						float fValue = 0, fValue2 = 0;
						if (isRedo)
						{
								fValue = TextAngleData.BeforeShapeValue1;
								fValue2 = TextAngleData.BeforeShapeValue2;
						}
						else
						{
								fValue = TextAngleData.AfterShapeValue1;
								fValue2 = TextAngleData.AfterShapeValue2;
						}
						// The chosen values always travel in the After fields of a fresh record,
						// whichever direction is replayed; the shape's EventShapeAngleUndo handler
						// applies them.
						if (UnDoItem.EventShapeAngleUndo != null) UnDoItem.EventShapeAngleUndo(new UndoList_PointEditInfo()
						{
								AfterShapeValue1 = fValue,
								AfterShapeValue2 = fValue2,
						});
						// Forces a repaint, since the handler may change how the shape renders.
						UnDoItem.InvalidateVisual();
						if (ALLUndoRedoInvoke)
						{
						}
						else
						{
								this.InvokeEx(() =>
								{
										SelecteItem(new List<ShapeEx>() { UnDoItem });
								}, DispatcherPriority.ContextIdle, AggregateExceptionHandle.Ignore);
						}
				}

				/// <summary>
				/// Records one grouping (isGroup true) or ungrouping (false) covering every entry
				/// in GroupInfos. For grouping, BeforeGroup is false and AfterGroup is true;
				/// ungrouping stores the opposite.
				/// </summary>
				public void UndoListGroup(List<UndoGroupItemInfo> GroupInfos, bool isGroup)
				{
						UndoListModifyInfos data = new UndoListModifyInfos();
						UndoListModifyInfo Item = new UndoListModifyInfo();
						if (isGroup)
						{
								Item.BeforeGroup = false;
								Item.AfterGroup = true;
						}
						else
						{
								Item.BeforeGroup = true;
								Item.AfterGroup = false;
						}
						Item.GroupInfos = GroupInfos;
						if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
						data.Items.Add(Item);
						// Grouping starts the cycle at UndoGroup, so its first invocation is
						// RedoGroup, which ungroups. Ungrouping starts at RedoGroup, so its first
						// invocation is UndoGroup, which regroups.
						if (isGroup) UndoGroup(data, true, isGroup);
						else RedoGroup(data, true, isGroup);
				}

				void UndoGroup(UndoListModifyInfos Item, bool isAdd, bool isGroup)
				{
						// The "-,-," prefix fills the name and key fields of the three-field label
						// format that UndoListViewText produces.
						DefaultUndoManager.RegisterInvocation(this, "-," + "-," + "" +
								iasm.Module.GetAppResource("", "그룹화해제", "", "", ""), p => p.RedoGroup(Item, false, isGroup));
						if (!isAdd)
						{
								if (Item != null) CoreGroupFunc(Item, false, isGroup);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				void RedoGroup(UndoListModifyInfos Item, bool isAdd, bool isGroup)
				{
						DefaultUndoManager.RegisterInvocation(this, "-," + "-," + "" +
								iasm.Module.GetAppResource("", "그룹화", "", "", ""), p => p.UndoGroup(Item, false, isGroup));
						if (!isAdd)
						{
								if (Item != null) CoreGroupFunc(Item, true, isGroup);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

				/// <summary>
				/// Rebuilds or dissolves the groups listed in the record. Tracing a grouping: the
				/// first replay (isRedo true, BeforeGroup false, isGroup true) ungroups each
				/// Groupkey, and the next (isRedo false, AfterGroup true) regroups. An ungrouping
				/// runs the regroup branch first, then the ungroup branch.
				/// </summary>
				void CoreGroupFunc(UndoListModifyInfos Item, bool isRedo, bool isGroup)
				{
						SelectAllNone(true);
						UndoListModifyInfo UnDoItem = Item.Items[0];
						// isOne marks an entry that covers exactly one group. It is passed on to
						// Gruop and UnGroup, and it suppresses the final multi-selection.
						bool isOne = UnDoItem.GroupInfos.Count == 1;
						List<ShapeEx> Aitems = new List<ShapeEx>();
						if (isRedo)
						{
								if (UnDoItem.BeforeGroup)
								{
										if (isGroup)
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														List<ShapeEx> Sitems = new List<ShapeEx>();
														// Each member key is tried first as an item and then
														// as a group, so nested groups can be regrouped.
														foreach (string s in menu.UnGroupKey)
														{
																ShapeEx item = FindItem(s);
																if (item == null) item = FindGroup(s);
																if (item == null)
																{
																		continue;
																}
																// Members already inside another group are skipped,
																// so a shape is never placed in two groups.
																if (item.isParentGroup)
																{
																		continue;
																}
																Sitems.Add(item);
														}
														// The group is recreated under its recorded key, and
														// only when at least one member was found.
														if (Sitems.Count != 0) Aitems.Add(Gruop(Sitems, menu.Groupkey, true, false, false, isOne, true, true, false));
												}
										}
										else
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														ShapeEx item = FindGroup(menu.Groupkey);
														// One missing group ends the whole replay here:
														// later groups are not processed and the final
														// selection is not made.
														if (item == null) return;
														Aitems.AddRange(UnGroup(new List<ShapeEx>() { item }, false, false, true, true, true));
												}
										}
								}
								else
								{
										if (isGroup)
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														ShapeEx item = FindGroup(menu.Groupkey);
														if (item == null) return;
														Aitems.AddRange(UnGroup(new List<ShapeEx>() { item }, false, false, true, true, false));
												}
										}
										else
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														List<ShapeEx> Sitems = new List<ShapeEx>();
														foreach (string s in menu.UnGroupKey)
														{
																ShapeEx item = FindItem(s);
																if (item == null) item = FindGroup(s);
																if (item == null)
																{
																		continue;
																}
																if (item.isParentGroup)
																{
																		continue;
																}
																Sitems.Add(item);
														}
														if (Sitems.Count != 0) Aitems.Add(Gruop(Sitems, menu.Groupkey, true, false, false, isOne, true, true, false));
												}
										}
								}
						}
						else
						{
								if (UnDoItem.AfterGroup)
								{
										if (isGroup)
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														List<ShapeEx> Sitems = new List<ShapeEx>();
														foreach (string s in menu.UnGroupKey)
														{
																ShapeEx item = FindItem(s);
																if (item == null) item = FindGroup(s);
																if (item == null)
																{
																		continue;
																}
																if (item.isParentGroup)
																{
																		continue;
																}
																Sitems.Add(item);
														}
														if (Sitems.Count != 0) Aitems.Add(Gruop(Sitems, menu.Groupkey, true, false, false, isOne, true, true, true));
												}
										}
										else
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														ShapeEx item = FindGroup(menu.Groupkey);
														if (item == null) return;
														Aitems.AddRange(UnGroup(new List<ShapeEx>() { item }, false, false, true, false, false));
												}
										}
								}
								else
								{
										if (isGroup)
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														ShapeEx item = FindGroup(menu.Groupkey);
														if (item == null) return;
														Aitems.AddRange(UnGroup(new List<ShapeEx>() { item }, false, false, isOne, false, false));
												}
										}
										else
										{
												foreach (var menu in UnDoItem.GroupInfos)
												{
														List<ShapeEx> Sitems = new List<ShapeEx>();
														foreach (string s in menu.UnGroupKey)
														{
																ShapeEx item = FindItem(s);
																if (item == null) item = FindGroup(s);
																if (item == null)
																{
																		continue;
																}
																if (item.isParentGroup)
																{
																		continue;
																}
																Sitems.Add(item);
														}
														if (Sitems.Count != 0) Aitems.Add(Gruop(Sitems, menu.Groupkey, true, false, false, isOne, true, true, false));
												}
										}
								}
						}
						// With more than one group, all rebuilt or released shapes are selected
						// together.
						if(!isOne) SelectedItemFunc(Aitems, true, true);
				}

				/// <summary>
				/// Records a rotation for each shape, keyed like the move records. The label comes
				/// from UndoListViewText, so the list must not be empty; the early return ensures
				/// this.
				/// </summary>
				public void UndoListRotate(List<ShapeEx> ChangeData)
				{
						if (ChangeData.Count == 0) return;
						UndoListModifyInfos data = new UndoListModifyInfos();
						data.WorkName = UndoListViewText(ChangeData, iasm.Module.GetAppResource("", "회전", "", "", ""));
						foreach (var item in ChangeData)
						{
								UndoListModifyInfo Undoitem = new UndoListModifyInfo();
								if (item.ItemType == GroupTypes.Group)
								{
										Undoitem.Key = item.GroupKey;
										Undoitem.isGroup = true;
								}
								else
								{
										Undoitem.Key = item.Key;
										Undoitem.isGroup = false;
								}
								// AngleInfo holds the angle before the rotation; the angle types
								// are stored for both sides.
								Undoitem.AngleInfo = item.BeforeAngle;
								Undoitem.BeforeAngleTypes = item.BeforeAngleTypes;
								Undoitem.AfterAngleTypes = item.AfterAngleTypes;
								data.Items.Add(Undoitem);
						}
						if (DefaultUndoManager.CanRedo) DefaultUndoManager.RedoClear();
						UndoRotate(data, true);
				}

				/// <summary>
				/// Registers RedoRotate with the same record and, when not adding, applies the
				/// rotated state through CoreRotateFunc with isRedo false.
				/// </summary>
				void UndoRotate(UndoListModifyInfos Item, bool isAdd)
				{
						DefaultUndoManager.RegisterInvocation(this, Item.WorkName, p => p.RedoRotate(Item, false));
						if (!isAdd)
						{
								if (Item != null) CoreRotateFunc(Item, false);
						}
						if (EventUnDoRedo != null) EventUnDoRedo(0);
				}

		}
}
