/*
 * Builds a measurement preview, polygon vertices, grouping and ungrouping of drawn shapes, and the
 * snap-grid background for the drawing panel. Gruop pulls the chosen ShapeEx items out of
 * DrawPannel into a new container shape and UnGroup puts them back in order. Both keep per-item
 * tags that store a panel index and a group count, and GroupIndexSetChange shifts those stored
 * indices whenever the panel's child count changes. Undo records, change events and reselection
 * are skipped while ALLUndoRedoInvoke is set. The snap properties redraw one of two ImageCanvas
 * layers through CoreSnapRefresh, whose LowPaint handlers (wired by SnapInit) call
 * CoreDrawingSnapGrid.
 */
using sydetro.Type;
using sydetro.Wpf.Graph;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Forms.Design;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using Color = System.Drawing.Color;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {

        /// <summary>
        /// Returns dimension-line outlines for the rectangle spanned by Start and End: a width line
        /// under the rectangle and a height line on its left or right side, each with its length as
        /// text. The text is converted to geometry, so the red brush given to FormattedText does
        /// not carry into the result; the caller's brush and pen decide the look.
        /// </summary>
        private GeometryGroup PreviewDrawItemSizeView(System.Windows.Point Start, System.Windows.Point End)
        {

            // Length of the tick marks that extend away from the rectangle; the dimension line
            // itself sits halfway along them, at lineCross / 2.
            double lineCross = 25;
            double fontSize = 20;
            // Signed deltas pick the side for the height label; the rectangle below is normalised
            // with Abs and Min so it is valid for a drag in any direction.
            double Width = Start.X - End.X;
            double Height = Start.Y - End.Y;
            Rect rect = new Rect();
            rect.Width = Math.Abs(Width);
            rect.Height = Math.Abs(Height);
            rect.X = Math.Min(Start.X, End.X);
            rect.Y = Math.Min(Start.Y, End.Y);
            PathFigure customSecond = null;
            PathFigure customThree = null;
            PathFigure customFour = null;
            PathFigure CustomOne = null;
            PathFigure customSix = null;
            PathFigure customSeven = null;


            // Deltas with opposite signs put the height dimension on the right edge. Example:
            // Start (100,50), End (40,120) gives Width 60 and Height -70, so the rect is X 40, Y
            // 50, 60 by 70; ticks run from (100,50) and (100,120) out to x 125, and the line is at
            // x 112.5.
            if ((Width < 0 & Height >= 0) | (Width >= 0 & Height < 0))
            {
                customSecond = new PathFigure(rect.TopRight, new List<PathSegment>()
                {
                    new LineSegment() {Point = new System.Windows.Point(rect.TopRight.X + lineCross, rect.TopRight.Y )}
                }, false);

                customThree = new PathFigure(new System.Windows.Point(rect.TopRight.X + lineCross / 2, rect.TopRight.Y), new List<PathSegment>()
                {
                    new LineSegment() {Point = new System.Windows.Point(rect.BottomRight.X + lineCross / 2, rect.BottomRight.Y)},
                }, false);

                customFour = new PathFigure(rect.BottomRight, new List<PathSegment>()
                {
                    new LineSegment() {Point = new System.Windows.Point(rect.BottomRight.X + lineCross, rect.BottomRight.Y)}
                }, false);
            }
            else if ((Width >= 0 & Height >= 0) | (Width < 0 & Height < 0))
            {
                customSecond = new PathFigure(rect.TopLeft, new List<PathSegment>()
                {
                    new LineSegment() {Point = new System.Windows.Point(rect.TopLeft.X - lineCross, rect.TopLeft.Y )}
                }, false);

                customThree = new PathFigure(new System.Windows.Point(rect.TopLeft.X - lineCross / 2, rect.TopLeft.Y), new List<PathSegment>()
                {
                    new LineSegment() {Point = new System.Windows.Point(rect.BottomLeft.X - lineCross / 2, rect.BottomLeft.Y)},
                }, false);

                customFour = new PathFigure(rect.BottomLeft, new List<PathSegment>()
                {
                    new LineSegment() {Point = new System.Windows.Point(rect.BottomLeft.X - lineCross, rect.BottomLeft.Y)}
                }, false);
            }


            // The "0" format rounds the length to a whole number, e.g. 59.6 is shown as 60.
            var FWidth = new FormattedText(
                 Math.Abs(Width).ToString("0"),
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface("tahoma"),
                fontSize,
                System.Windows.Media.Brushes.Red);
            FWidth.TextAlignment = TextAlignment.Center;
            FWidth.SetFontWeight(FontWeights.Normal);

            var FHeight = new FormattedText(
                Math.Abs(Height).ToString("0"),
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface("tahoma"),
                fontSize,
                System.Windows.Media.Brushes.Red);
            FHeight.SetFontWeight(FontWeights.Normal);

            PathGeometry pathGeometry = new PathGeometry();
            // Width dimension: ticks drop 25 below both bottom corners, and the line joining them
            // runs 12.5 below the bottom edge.
            CustomOne = new PathFigure(rect.BottomLeft, new List<PathSegment>()
            {
                new LineSegment() {Point = new System.Windows.Point(rect.BottomLeft.X, rect.BottomLeft.Y + lineCross)}
            }, false);

            customSix = new PathFigure(new System.Windows.Point(rect.BottomLeft.X, rect.BottomLeft.Y + lineCross / 2), new List<PathSegment>
            {
                new LineSegment() {Point = new System.Windows.Point(rect.BottomRight.X, rect.BottomRight.Y + lineCross / 2)},
            }, false);

            customSeven = new PathFigure(rect.BottomRight, new List<PathSegment>()
            {
                new LineSegment() {Point = new System.Windows.Point(rect.BottomRight.X, rect.BottomRight.Y + lineCross)}
            }, false);

            pathGeometry.Figures.Add(CustomOne);
            pathGeometry.Figures.Add(customSeven);
            pathGeometry.Figures.Add(customSix);
            pathGeometry.Figures.Add(customSecond);
            pathGeometry.Figures.Add(customThree);
            pathGeometry.Figures.Add(customFour);

            GeometryGroup gg = new GeometryGroup();
            // The width text is centred on the rectangle's horizontal middle, one tick length
            // below the bottom edge; in the example above that is (70,145).
            gg.Children.Add(FWidth.BuildGeometry(new System.Windows.Point(rect.BottomLeft.X + rect.Width / 2, rect.Bottom + lineCross)));

            if ((Width < 0 & Height >= 0) | (Width >= 0 & Height < 0))
            {
                FHeight.TextAlignment = TextAlignment.Left;
                // Left-aligned text starts just past the right-hand ticks and is centred
                // vertically by subtracting half the text height from the rectangle's middle.
                gg.Children.Add(FHeight.BuildGeometry(new System.Windows.Point(rect.Right + lineCross, rect.Bottom - rect.Height / 2 - FHeight.Height / 2)));
            }
            else
            {
                FHeight.TextAlignment = TextAlignment.Right;
                // Right-aligned text ends one tick length left of the rectangle, matching the
                // left-side ticks drawn in the else-if branch.
                gg.Children.Add(FHeight.BuildGeometry(new System.Windows.Point(rect.Left - lineCross, rect.Bottom - (rect.Height / 2 + FHeight.Height / 2))));
            }
            gg.Children.Add(pathGeometry);
            return gg;
        }

        /// <summary>
        /// Returns points spaced evenly on a circle, starting at startingAngle. Example: 4 sides,
        /// radius 10, start 0, centre (0,0) gives (10,0), (0,-10), (-10,0), (0,10).
        /// </summary>
        private HwCommList<System.Windows.Point> CalculateVertices(double sides, double radius, double startingAngle,
           System.Windows.Point center)
        {
            if (sides < 3)
            {
                throw new ArgumentException("Polygon must have 3 sides or more.");
            }
            var points = new HwCommList<System.Windows.Point>();
            double step = 360.0 / sides;
            double angle = startingAngle;
            // The counter i only bounds the loop; angle advances in step with it and is the value
            // actually converted.
            for (double i = startingAngle; i < startingAngle + 360.0; i += step)
            {
                points.Add(DegreesToXY(angle, radius, center));
                angle += step;
            }
            return points;
        }
        private System.Windows.Point DegreesToXY(double degrees, double radius, System.Windows.Point origin)
        {
            System.Windows.Point xy = new System.Windows.Point();
            double radians = degrees * Math.PI / 180.0;
            xy.X = Math.Cos(radians) * radius + origin.X;
            // Y uses the negated angle because screen Y grows downward, so increasing angles go up
            // on screen, e.g. 90 degrees lands at (0,-radius) from the origin.
            xy.Y = Math.Sin(-radians) * radius + origin.Y;
            return xy;
        }
        #region Group
        /// <summary>
        /// Groups the current selection. It copies the selection into its own list first, so
        /// clearing the selection inside the overload does not change the members, then asks for an
        /// undo record, a change event and selection of the new group.
        /// </summary>
        public void Gruop(string grKey)
        {
            List<ShapeEx> gitem = new List<ShapeEx>();
            foreach (ShapeEx item in SelectedItem)
                gitem.Add(item);
            Gruop(gitem, grKey, true, true, false, true);
        }

        /// <summary>
        /// Ungroups the current selection from a copied list, raising the change event and adding
        /// an undo record.
        /// </summary>
        public void UnGroup()
        {
            List<ShapeEx> gitem = new List<ShapeEx>();
            foreach (ShapeEx item in SelectedItem)
                gitem.Add(item);
            UnGroup(gitem, true, true);
        }

        /// <summary>
        /// Wraps gitems in a new group ShapeEx sized to their bounding rectangle and returns it, or
        /// null when the list is empty. isinitGroup skips clearing the selection, the index-change
        /// action, undo, events and selection. isReDoUnDo and isRedo only change how the count tag
        /// is kept.
        /// </summary>
        public ShapeEx Gruop(List<ShapeEx> gitems, string GroupNumberKey,
              bool isEventRun = true, bool isUndoListEvent = false, bool isinitGroup = false, bool isitemSelected = true,
              bool isReDoUnDo = false, bool isSaveIndexKey = true, bool isRedo=false)
        {
            if (gitems.Count == 0)
                return null;
            if (!isinitGroup)
                SelectAllNone(true);
            List<string> GroupSubitemsKey = new List<string>(); //GroupItems 의 key 리스트 <UnDO /Redo>
            Rect rect = GetBoundingRectangle(gitems);   //Bounding rectangle 만들기
            ShapeEx NewShapeEx = new ShapeEx();  //그룹화 Array만들기
            NewShapeEx.GroupKey = GroupNumberKey;
            NewShapeEx.DrawType = InsertTypes.None;
            // The group is initialised from just two points, the bounding rectangle's top-left and
            // bottom-right corners.
            NewShapeEx.InitPointItem(new HwCommList<System.Windows.Point>() { rect.TopLeft, rect.BottomRight }, GroupTypes.Group);
            NewShapeEx.Frmmain = this;          //Frommain 이벤트 의뢰
            NewShapeEx.isFixedPinVisable = true;  //Group 그룹의 패스로 그룹화는 의미가 없음 정렬 절대값으로 변경될 경우 해당 pin처리 할지 고려
            //Action 동작
            IOrderedEnumerable<ShapeEx> NewArrayShapeEx = gitems.OrderBy(item => DrawPannel.Children.IndexOf(item));
            foreach (ShapeEx item in NewArrayShapeEx)
            {
                //키 구하기
                if (!item.Key.IsNullOrEmpty())
                    GroupSubitemsKey.Add(item.Key);
                else
                    GroupSubitemsKey.Add(item.GroupKey);

                item.isFixedPinVisable = false; //Group 내부의 Pin은 모두 숨김            
                // For plain items, Group_SubitemIndex keeps the first panel index seen, and
                // Group_SubitemCount counts how many groupings hold the item. A fresh grouping
                // turns an empty count into "1" and "1" into 2; undo and redo calls only fill in
                // an empty count.
                if (isSaveIndexKey)
                {
                    if (item.ItemType == GroupTypes.item)
                    {
                        if (item.GetTagString(Group_SubitemIndex).IsNullOrEmpty())
                            item.SetTag(Group_SubitemIndex, DrawPannel.Children.IndexOf(item));    //복원의 경우 Shape에 Add될 경우만 해당

                        if (!isReDoUnDo) //처음 실행되는 Group함수가 아닌 Redo undo 호출의 경우는 Append 하지 않음
                        {
                            //group으로 포함된 개수 
                            if (item.GetTagString(Group_SubitemCount).IsNullOrEmpty())
                                item.SetTag(Group_SubitemCount, "1");
                            else
                                item.SetTag(Group_SubitemCount, item.GetTagString(Group_SubitemCount).ToInteger() + 1);
                        }
                        else
                        {
                            //group으로 포함된 개수 
                            if (isRedo)
                            {
                                if (item.GetTagString(Group_SubitemCount).IsNullOrEmpty())
                                    item.SetTag(Group_SubitemCount, "1");
                            }
                            else
                            {
                                if (item.GetTagString(Group_SubitemCount).IsNullOrEmpty())
                                    item.SetTag(Group_SubitemCount, "1");
                            }
                        }
                    }
                }
            }

            // The highest current index among the members is taken before any of them are removed,
            // so it still refers to the ungrouped layout.
            int MaxIndex = gitems.Max(item => DrawPannel.Children.IndexOf(item));  //Group 만들어지기 전 가장 마지막 Index 구하기
            InsertItemAdd(new List<ShapeEx>() { NewShapeEx }, false, false, MaxIndex);  //추가되는 항목 Index 1증가

            foreach (ShapeEx item in NewArrayShapeEx)
            {
                // Each member leaves the panel and becomes a child of the group. It is then moved
                // by the bounding rectangle's top-left corner with the Minus mode, tying its
                // position to the group's origin.
                DrawPannel.Children.Remove(item);  //스택 외 UI 만 변경                 
                NewShapeEx.GroupChildAdd(item); //PointingChange()가 호출되기 때문에 GroupChildAdd 먼저 호출요청
                item.isParentGroup = true;
                item.GroupSubitem(item,GroupNumberKey);
                item.ParentGroup = NewShapeEx;
                item.TransMove(new System.Windows.Point(rect.X, rect.Y), default(Rect), PointCalcultypes.Minus);

            }

            if (!isinitGroup)
                if (ActionGroupIndexChange != null) ActionGroupIndexChange(NewShapeEx);

            // Shapes after the new group have their stored indices lowered by one less than the
            // member count. Grouping 3 items removes 3 children and adds 1, so a stored index of
            // 10 becomes 8.
            int NewItemShaindIndex = DrawPannel.Children.IndexOf(NewShapeEx);  //Event받은 UI에서 Main에 추가된 INdex 조회
            for (int ii = NewItemShaindIndex + 1; ii < DrawPannel.Children.Count; ii++) //
            {
                GroupIndexSetChange((ShapeEx)DrawPannel.Children[ii], NewArrayShapeEx.Count(), false);
            }

            if (!isinitGroup)
            {
                if (!ALLUndoRedoInvoke)
                {
                    if (isUndoListEvent || isEventRun)
                    {   //execute 스택 처리

                        // When an undo record or event is wanted, the work runs at ContextIdle
                        // priority, after pending layout and input; without either flag the group
                        // is selected at once.
                        this.InvokeEx(() =>
                        {

                            if (isUndoListEvent)
                            {
                                // The undo entry pairs the group key with each member's Key, or
                                // its GroupKey when Key is empty, in z-order.
                                UndoListGroup(new List<UndoGroupItemInfo>() { new UndoGroupItemInfo() { Groupkey = GroupNumberKey, UnGroupKey = GroupSubitemsKey } }, true);
                            }

                            if (isEventRun)
                            {
                                if (EventGroupChange != null) EventGroupChange(this);
                            }
                            if (isitemSelected)
                            {
                                SelectedOneItem(NewShapeEx);
                            }
                        }, DispatcherPriority.ContextIdle);

                    }
                    else
                    {
                        if (isitemSelected)
                            SelectedOneItem(NewShapeEx);

                    }
                }
            }

            return NewShapeEx;


        }

        /// <summary>
        /// Restores the members of every group in UngroupItems to the panel and returns all
        /// released members plus any non-group items passed in. It returns null when the list is
        /// empty or has no group.
        /// </summary>
        public List<ShapeEx> UnGroup(List<ShapeEx> UngroupItems,
              bool isEventRun = true, bool isUndoListEvent = false, bool isSelected = true, 
              bool isReDoUnDo = false, bool isRedo = false)
        {
            if (UngroupItems.Count == 0)
                return null;
            if (!UngroupItems.Exists(item => item.ItemType == GroupTypes.Group))   //Gruop이 아닌 경우 처리하지 않음
                return null;
            List<ShapeEx> SelectedItems = new List<ShapeEx>();
            SelectAllNone(true);
            // With a single group, the index-change action fires once after the loop. With
            // several, it fires after each group and receives the accumulated list, so later calls
            // also include earlier groups' members.
            bool isAllEvent = (UngroupItems.Count == 1 ? true : false);

            List<ShapeEx> IndexChangeItem = new List<ShapeEx>();
            List<UndoGroupItemInfo> GrounpItemInfo = new List<UndoGroupItemInfo>();

            for (int ii = 0; ii < UngroupItems.Count; ii++)
            {
                ShapeEx item = UngroupItems[ii];
                if (item.ItemType == GroupTypes.Group)  //Gruop of item only
                {
                    UndoGroupItemInfo GroupItem = new UndoGroupItemInfo(); //redo/undo 항목구축
                    GroupItem.Groupkey = item.GroupKey;

                    // The group's old position is where its members go back in; groupIndex then
                    // advances as each member is inserted.
                    int groupIndex = DrawPannel.Children.IndexOf(item);  //UI와 Main이 일치하는 항목
                    DrawPannel.Children.Remove(item);   //갭조구축 UI에서 group을 지움 <Undo Redo>
                                                        //INclude item listing
                    List<ShapeEx> NewSubItem = new List<ShapeEx>();
                    // Children are copied first because each member is removed from item.Children
                    // inside the next loop.
                    foreach (ShapeEx child in item.Children)
                    {
                        NewSubItem.Add(child);
                    }

                    foreach (ShapeEx citem in NewSubItem)
                    {
                        citem.isFixedPinVisable = true;    //다시 Pin 처리
                        SelectedItems.Add(citem);//외부 요청시 선택 항목 전달 용                                                     
                        switch (citem.ItemType)
                        {
                            case GroupTypes.item:
                                citem.isParentGroup = false;
                                citem.ParentGroup = null;
                                citem.GroupSubitem(citem, "");
                                break;
                            // A nested group keeps its own GroupKey so it stays a group after its
                            // parent is released; plain items get an empty key.
                            case GroupTypes.Group:  //Group안에 또다른 group의 경우에는 해당그룹키가 필요함
                                citem.ParentGroup = null;
                                citem.isParentGroup = false;
                                citem.GroupSubitem(citem, citem.GroupKey);
                                break;
                        }
                        // Re-initialising from the member's own points and type clears its
                        // group-based indexing.
                        citem.InitPointItem(citem.Points, citem.ItemType);  //Group인덱스 해제
                        item.Children.Remove(citem);


                        // Undo and redo try to return plain items to the panel index saved when
                        // they were grouped. An item counted once gives up both tags on undo, but
                        // on redo only its count, so its index tag stays. An item counted more
                        // than once just has the count lowered and goes back at the group's
                        // position.
                        if (isReDoUnDo)
                        {
                            string citemSetIndex = "";
                            if (citem.ItemType == GroupTypes.item)
                            {
                                if (!citem.GetTagString(Group_SubitemCount).IsNullOrEmpty())
                                {
                                    int gCount = citem.GetTagString(Group_SubitemCount).ToInteger();
                                    if (gCount == 1) //그룹에 현재만 포함되어 있는 경우
                                    {
                                        if (isRedo)
                                        {
                                            // 복원은 Index 를 변경하지 않아야함.
                                            citem.SetTag(Group_SubitemCount, null);
                                        }
                                        else
                                        {
                                            citemSetIndex = citem.GetTagString(Group_SubitemIndex);
                                            citem.SetTag(Group_SubitemIndex, null);
                                            citem.SetTag(Group_SubitemCount, null);
                                        }
                                    }
                                    else
                                    {
                                        gCount--;
                                        citem.SetTag(Group_SubitemCount, gCount.ToString());

                                    }

                                }
                                else
                                {
                                    citemSetIndex = citem.GetTagString(Group_SubitemIndex);
                                    citem.SetTag(Group_SubitemIndex, null);
                                }
                            }
                            int indexItem = 0;
                            if (citemSetIndex.IsNullOrEmpty())  //그룹에 보관된 Index 값이 없는 경우
                            {
                                indexItem = groupIndex;
                            }
                            else    //그룹에 보관된 Index 값이 있는 경우
                            {
                                indexItem = citemSetIndex.ToInteger();
                            }
                            // A saved index past the end of the panel is replaced by the group's
                            // position, or by the end of the panel if that is also too large.
                            // Example: 5 children, group at 2, saved index 7, so the item goes in
                            // at 2 and groupIndex becomes 3.
                            if (DrawPannel.Children.Count < indexItem) //그룹에 Set Index 가 Draw Children 보다 큰 경우 Index를 변경해줌.
                            {
                                if (DrawPannel.Children.Count < groupIndex)
                                {
                                    indexItem = DrawPannel.Children.Count;
                                }
                                else
                                {
                                    indexItem = groupIndex;
                                    groupIndex++;
                                }
                            }
                            else
                            {
                                groupIndex++;
                            }

                            if (indexItem < 0) indexItem = 0;
                            DrawPannel.Children.Insert(indexItem, citem);
                        }
                        else    //순수 ungroup인 경우 항목 -1해줌
                        {
                            if (groupIndex < 0) groupIndex = 0;
                            // Plain ungroup inserts members in order at consecutive positions; a
                            // group at 4 with three members fills 4, 5 and 6, leaving groupIndex
                            // at 7.
                            DrawPannel.Children.Insert(groupIndex, citem);
                            groupIndex++;
                        }

                        //group index 변경 이벤트 필요
                        IndexChangeItem.Add(citem);

                        if (!citem.Key.IsNullOrEmpty())
                            GroupItem.UnGroupKey.Add(citem.Key);
                        else
                            GroupItem.UnGroupKey.Add(citem.GroupKey);

                    }

                    // Shapes after the restored members have their stored indices raised by one
                    // less than the member count, reversing the shift made in Gruop.
                    for (int ii2 = groupIndex; ii2 < DrawPannel.Children.Count; ii2++)
                    {
                        GroupIndexSetChange((ShapeEx)DrawPannel.Children[ii2], NewSubItem.Count, true);
                    }
                    GrounpItemInfo.Add(GroupItem);

                    if (!isAllEvent)
                    {
                        if (ActionUnGroupIndexChange != null) ActionUnGroupIndexChange(IndexChangeItem);  //마지막 Group 이 풀린 경우 다시 그릴 필요 없음
                    }

                }
                else
                {
                    SelectedItems.Add(item);//외부 Event 호출 시 선택항목 전달 Undo/redo에서 Undo/Redo에서 상태실행 및 표시
                }
            }

            if (isAllEvent)
            {
                if (ActionUnGroupIndexChange != null) ActionUnGroupIndexChange(IndexChangeItem);  //마지막 Group 이 풀린 경우 다시 그릴 필요 없음
            }


            // While ALLUndoRedoInvoke is set, no undo record, change event or selection is
            // produced.
            if (ALLUndoRedoInvoke)
            { //Undo/Redo 전용
            }
            else
            {

                if (isUndoListEvent)
                {   //execute 스택 처리                 
                    // The false flag marks this undo entry as an ungroup; Gruop passes true for
                    // the same call.
                    UndoListGroup(GrounpItemInfo, false);
                }

                if (isEventRun)
                {
                    if (EventGroupChange != null) EventGroupChange(this);
                }

                if (isSelected)
                {   //group 해제되면서 노드 선택
                    // Released items are selected at ContextIdle priority, after the panel changes
                    // have been processed.
                    this.InvokeEx(() =>
                    {
                        SelectedItemFunc(SelectedItems, true);
                    }, DispatcherPriority.ContextIdle);
                }

            }

            return SelectedItems;
        }


        //Group된 item index 변수 조정
        private void GroupIndexSetChange(ShapeEx item, int OffsetIndex, bool isPlus)
        {
            // Only plain items carry an index tag and only when it is set; groups pass the shift
            // on to each child. Shifting by OffsetIndex - 1 accounts for a group of N members
            // taking one panel slot.
            switch (item.ItemType)
            {
                case GroupTypes.item:
                    string iIndex = item.GetTagString(Group_SubitemIndex);
                    if (!iIndex.IsNullOrEmpty())
                    {
                        if (isPlus)
                        {
                            item.SetTag(Group_SubitemIndex, (iIndex.ToInteger() + (OffsetIndex - 1)).ToString());
                        }
                        else
                        {
                            item.SetTag(Group_SubitemIndex, (iIndex.ToInteger() - (OffsetIndex - 1)).ToString());
                        }
                    }
                    break;
                case GroupTypes.Group:  //다만 group안에 group을 넣는 경우는 없음
                                        //save전용
                    foreach (ShapeEx subitem in item.Children)
                        GroupIndexSetChange(subitem, OffsetIndex, isPlus);
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Every panel child is cast to ShapeEx. For a group, only its direct children are
        /// refreshed, not the group shape itself.
        /// </summary>
        public void ALLRefresh()
        {
            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (item.ItemType == GroupTypes.Group)
                {
                    foreach (ShapeEx gitem in item.Children)
                    {
                        gitem.RefreshItem();
                    }
                }
                else
                {
                    item.RefreshItem();
                }
            }
        }

        /// <summary>
        /// Same traversal as ALLRefresh, but it only marks each shape's visual as needing to be
        /// redrawn.
        /// </summary>
        public void ALLInvalidateVisual()
        {
            foreach (ShapeEx item in DrawPannel.Children)
            {
                if (item.ItemType == GroupTypes.Group)
                {
                    foreach (ShapeEx gitem in item.Children)
                    {
                        gitem.InvalidateVisual();
                    }
                }
                else
                {
                    item.InvalidateVisual();
                }
            }
        }

        #region Snap
        /// <summary>
        /// SnapGridPostion None=그리지 안음 , Top=Draw Pannel 상단 Grid , Bottom = Draw Panel 하단 그리드
        /// </summary>
        public SnapPosTypes SnapPosType
        {
            get { return m_SnapPosType; }
            // Changing the position hides or shows the two snap layers and redraws the visible
            // one.
            set { m_SnapPosType = value; CoreSnapRefresh(); }
        }

        /// <summary>
        /// SnapLine의 라인 색상
        /// </summary>
        public Color SnapLineColor
        {
            get { return m_GridLineColor; }
            // Stored in m_GridLineColor; the grid draws this colour at alpha 120.
            set { m_GridLineColor = value; CoreSnapRefresh(); }
        }

        /// <summary>
        /// SnapGrid의 크기폭을 지정한다
        /// </summary>
        public double SnapSizeWidth
        {
            get { return m_SnapSizeWidth; }
            // Also sets the tile width of the DrawingBrush that repeats the grid.
            set { m_SnapSizeWidth = value; CoreSnapRefresh(); }
        }

        /// <summary>
        /// SnapGrid의 크기높이를 지정한다.
        /// </summary>
        public double SnapSizeHeight
        {
            get { return m_SnapSizeHeight; }
            set { m_SnapSizeHeight = value; CoreSnapRefresh(); }
        }

        /// <summary>
        /// SnapGrid의 그리기 방식 지섬
        /// Custom의 경우 SanpCustomDrawingEvent 이벤트에서 연산후 그려줌
        /// </summary>
        public SnapDrawingTypes SnapDrawingType
        {
            get { return m_SnapDrawingType; }
            set { m_SnapDrawingType = value; CoreSnapRefresh(); }
        }

        /// <summary>
        /// SnapGrid에 선택된 개체의 시작점을 맞추어줌
        /// </summary>
        public bool isSnapAlign
        {
            get { return m_isSnapAlign; }
            // Unlike the other snap properties, this setter only stores the flag and does not
            // redraw.
            set { m_isSnapAlign= value; }
        }
        /// <summary>
        /// Must run before either snap layer paints; until then neither LowPaint event reaches
        /// CoreDrawingSnapGrid.
        /// </summary>
        void SnapInit()
        {
            SnapBottom.LowPaint += new ImageCanvas.DrawOnRenderHandler(SnapBottom_LowPaint);
            SnapTop.LowPaint += new ImageCanvas.DrawOnRenderHandler(SnapTop_LowPaint);
        }

        private void SnapTop_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Each layer draws with its own RenderSize, so the tiling fills exactly the area of
            // that layer.
            if (SnapPosType != SnapPosTypes.None)
                CoreDrawingSnapGrid(e, SnapTop.RenderSize);
        }

        private void SnapBottom_LowPaint(ImageCanvas.DrawOnRender e)
        {
            if (SnapPosType != SnapPosTypes.None)
                CoreDrawingSnapGrid(e, SnapBottom.RenderSize);
        }

        void CoreSnapRefresh()
        {
            // At most one snap layer is visible, and only that one is refreshed; an unlisted value
            // leaves both unchanged.
            switch (SnapPosType)
            {
                case SnapPosTypes.None:
                    SnapTop.Visibility = System.Windows.Visibility.Collapsed;
                    SnapBottom.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case SnapPosTypes.Top:
                    SnapTop.Visibility = System.Windows.Visibility.Visible;
                    SnapTop.Refresh();
                    SnapBottom.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case SnapPosTypes.Bottom:
                    SnapBottom.Visibility = System.Windows.Visibility.Visible;
                    SnapBottom.Refresh();
                    SnapTop.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Draws one tile of size SnapSizeWidth by SnapSizeHeight into a tiled DrawingBrush and
        /// fills the whole render size with it. Custom mode hands the drawing context to
        /// SanpCustomDrawingEvent and draws nothing when no handler is attached.
        /// </summary>
        void CoreDrawingSnapGrid(ImageCanvas.DrawOnRender e, System.Windows.Size SnapRenderSize)
        {
            if (SnapDrawingType == SnapDrawingTypes.Custom)
            {
                if (SanpCustomDrawingEvent != null) SanpCustomDrawingEvent(e.gr, SnapRenderSize);
            }
            else
            {
                DrawingGroup dmg = new DrawingGroup();

                System.Windows.Media.Brush br = Color.FromArgb(120, SnapLineColor).ToSolidColorBrush();
                System.Windows.Media.Pen pen = new System.Windows.Media.Pen(br, 0.5);
                // Freezing makes the pen, geometry and brush read-only, which lets them be shared
                // by the render thread without copies.
                if (pen.CanFreeze) pen.Freeze();

                // The dot radius is divided by CurrentZoom so dots keep about the same screen
                // size; at zoom 2 the radius is half what it is at zoom 1.
                double rectSize = 0.6000000238418579 / CurrentZoom;
                GeometryGroup collection = new GeometryGroup();

                switch (SnapDrawingType)
                {
                    case SnapDrawingTypes.Dot:
                        // A dot at each tile corner; neighbouring tiles overlap at the corners, so
                        // the grid shows a dot at every intersection.
                        collection.Children.Add(new EllipseGeometry(new System.Windows.Point(0, 0), rectSize, rectSize));
                        collection.Children.Add(new EllipseGeometry(new System.Windows.Point(SnapSizeWidth, 0), rectSize, rectSize));
                        collection.Children.Add(new EllipseGeometry(new System.Windows.Point(SnapSizeWidth, SnapSizeHeight), rectSize, rectSize));
                        collection.Children.Add(new EllipseGeometry(new System.Windows.Point(0, SnapSizeHeight), rectSize, rectSize));
                        break;
                    case SnapDrawingTypes.Line:
                        // Line mode replaces the pen with a 1-unit one; the same brush is used for
                        // fill and stroke.
                        pen = new System.Windows.Media.Pen(br, Math.Abs(1));
                        double penWidth = pen.Thickness / 2;
                        if (pen.CanFreeze) pen.Freeze();
                        collection.Children.Add(new LineGeometry(new System.Windows.Point(0, 0), new System.Windows.Point(SnapSizeWidth, 0)));
                        // Each tile draws only its top and left edges, and the vertical line
                        // starts half a pen width above the top so the two meet cleanly at the
                        // corner.
                        collection.Children.Add(new LineGeometry(new System.Windows.Point(0, -penWidth), new System.Windows.Point(0, SnapSizeHeight)));
                        break;
                }
                dmg.Children.Add(new GeometryDrawing(br, pen, collection));
                if (collection.CanFreeze) collection.Freeze();

                DrawingBrush db = new DrawingBrush();
                db.Drawing = dmg;
                db.Stretch = System.Windows.Media.Stretch.None;
                // Absolute units with Stretch None keep each tile at its set size in panel
                // coordinates, tiled from the origin of the filled rectangle.
                db.ViewportUnits = BrushMappingMode.Absolute;
                db.Viewport = new Rect(0, 0, SnapSizeWidth, SnapSizeHeight);
                db.TileMode = TileMode.Tile;

                if (db.CanFreeze) db.Freeze();
                e.gr.DrawRectangle(db, null, new Rect(new System.Windows.Point(0, 0), SnapRenderSize));

                // The tiled lines cover only the top and left edges of each cell, so the right and
                // bottom borders of the whole area are drawn separately.
                if (SnapDrawingType == SnapDrawingTypes.Line)
                {
                    //일반2선의 실선의 경우에는 축 정중앙에 위치하여 선이　안보일 수 있어 별도로 추가함
                    double penWidht = Math.Abs(pen.Thickness) / 2;
                    System.Windows.Media.Pen BoldPen = new System.Windows.Media.Pen(br, Math.Abs(penWidht));
                    System.Windows.Point tr = new System.Windows.Point(SnapRenderSize.Width, 0);
                    System.Windows.Point br_ = new System.Windows.Point(SnapRenderSize.Width, SnapRenderSize.Height);
                    System.Windows.Point b = new System.Windows.Point(0, SnapRenderSize.Height);
                    System.Windows.Point br2 = new System.Windows.Point(SnapRenderSize.Width, SnapRenderSize.Height);
                    // Guidelines offset by half the pen width snap the border lines to device
                    // pixels so they render sharp instead of blurred across two pixels.
                    GuidelineSet gset = new GuidelineSet();

                    gset.GuidelinesX.Add(tr.X + penWidht);
                    gset.GuidelinesX.Add(br_.X + penWidht);
                    gset.GuidelinesY.Add(tr.Y + penWidht);
                    gset.GuidelinesY.Add(br_.Y + penWidht);
                    gset.GuidelinesX.Add(b.X + penWidht);
                    gset.GuidelinesX.Add(br2.X + penWidht);
                    gset.GuidelinesY.Add(b.Y + penWidht);
                    gset.GuidelinesY.Add(br2.Y + penWidht);

                    e.gr.PushGuidelineSet(gset);
                    e.gr.PushGuidelineSet(gset);
                    e.gr.DrawLine(BoldPen, tr, br_);
                    e.gr.DrawLine(BoldPen, b, br2);
                    e.gr.Pop();

                }
            }


        }

        #endregion

    }
}
