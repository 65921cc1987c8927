/*
 * Brings drawing objects on the canvas back to their fixed width-to-height ratios, or up to a
 * computed minimum size, after a resize. SizeChangeObjectCheck is the entry point: for each
 * selected item, or for each child of a selected group, it reads the object kind and, for pies and
 * circles, the shape and start location, then calls one of the resize helpers. Squares become
 * squares, half shapes become 2:1 or 1:2 rectangles, and table-like objects grow to a minimum size
 * when their auto-drawing setting for the target machine is on. Every helper keeps the item's
 * top-left corner and applies the new corners through TransMoveSize.
 */
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro.Base;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ClientSolution
{
    /// <summary>
    /// A stateless set of static helpers. Each method works only on the shapes and project data
    /// passed to it, so calls don't depend on each other and can be made in any order.
    /// </summary>
    public static class FixedObejctAutoSize
    {
        #region check object original rate changing
        /// <summary>
        /// Forces a GraphicPanelCircleEx to the ratio its own shape and start location need,
        /// keeping its top-left corner. Returns true only when the size was off and a resize was
        /// applied. For Selectshaped items at Up or Down it makes a square, while
        /// SizeChangeObjectCheck makes those 2:1 wide.
        /// </summary>
        public static bool CheckRateRect(GraphicPanelCircleEx CheckItem)
        {
            // OutRect stays an empty Rect unless a case below finds a mismatch, and it is only
            // used when IsChange is set.
            bool IsChange = false;
            Rect OutRect = new Rect();
            // Shapes or locations without a case here leave IsChange false, so the item is left
            // untouched and false is returned.
            switch (CheckItem.DrawData.PannelShape)
            {
                case PiePannelShape.Circle:
                    // Full circle: the bounding box must be square. Exact double comparison, so
                    // any difference at all triggers a resize.
                    if (CheckItem.ShapeExRenderSize.Width != CheckItem.ShapeExRenderSize.Height)
                    {
                        // Uses the shorter side so the square never grows. Example: 120x80 gives
                        // an 80x80 square at the same location.
                        double SquareSide = (Math.Min(CheckItem.ShapeExRenderSize.Width, CheckItem.ShapeExRenderSize.Height));
                        OutRect = new Rect(CheckItem.ShapeExRenderSize.Location, new Size(SquareSide, SquareSide));
                        IsChange = true;
                    }
                    break;
                // Half shape: one side must be exactly twice the other, and which side depends on
                // where the flat edge sits.
                case PiePannelShape.Halfshaped:
                    switch (CheckItem.DrawData.PannelStartLocation)
                    {
                        case PiePannelShapeLoaction.Left:
                        case PiePannelShapeLoaction.Right:
                            // Left/Right half shapes keep the current width and set height to
                            // twice the width. Example: 80x100 becomes 80x160. Unlike
                            // FixedSizeHalf, the minimum side is not used here, so the height can
                            // grow.
                            if (CheckItem.ShapeExRenderSize.Width * 2.0 != CheckItem.ShapeExRenderSize.Height)
                            {
                                OutRect = new Rect(CheckItem.ShapeExRenderSize.Location, new Size(CheckItem.ShapeExRenderSize.Width, CheckItem.ShapeExRenderSize.Width * 2.0));
                                IsChange = true;
                            }
                            break;
                        case PiePannelShapeLoaction.Up:
                        case PiePannelShapeLoaction.Down:
                            // Up/Down half shapes keep the current height and set width to twice
                            // the height. Example: 100x60 becomes 120x60.
                            if (CheckItem.ShapeExRenderSize.Width != CheckItem.ShapeExRenderSize.Height * 2.0)
                            {
                                OutRect = new Rect(CheckItem.ShapeExRenderSize.Location, new Size(CheckItem.ShapeExRenderSize.Height * 2.0, CheckItem.ShapeExRenderSize.Height));
                                IsChange = true;
                            }
                            break;
                    }
                    break;
                // Both location groups below give the same square resize based on the shorter
                // side.
                case PiePannelShape.Selectshaped:
                    switch (CheckItem.DrawData.PannelStartLocation)
                    {
                        case PiePannelShapeLoaction.Left:
                        case PiePannelShapeLoaction.Up:
                        case PiePannelShapeLoaction.Down:
                        case PiePannelShapeLoaction.Right:
                            if (CheckItem.ShapeExRenderSize.Width != CheckItem.ShapeExRenderSize.Height)
                            {
                                double SquareSide = (Math.Min(CheckItem.ShapeExRenderSize.Width, CheckItem.ShapeExRenderSize.Height));
                                OutRect = new Rect(CheckItem.ShapeExRenderSize.Location, new Size(SquareSide, SquareSide));
                                IsChange = true;
                            }
                            break;
                        // Corner start locations also use the square rule, the same as the four
                        // edge locations above.
                        case PiePannelShapeLoaction.LeftDown:
                        case PiePannelShapeLoaction.LeftUp:
                        case PiePannelShapeLoaction.RightDown:
                        case PiePannelShapeLoaction.RightUp:
                            if (CheckItem.ShapeExRenderSize.Width != CheckItem.ShapeExRenderSize.Height)
                            {
                                double SquareSide = (Math.Min(CheckItem.ShapeExRenderSize.Width, CheckItem.ShapeExRenderSize.Height));
                                OutRect = new Rect(CheckItem.ShapeExRenderSize.Location, new Size(SquareSide, SquareSide));
                                IsChange = true;
                            }
                            break;
                    }
                    break;
                // Square panel shape: same shorter-side square rule as Circle.
                case PiePannelShape.Square:
                    if (CheckItem.ShapeExRenderSize.Width != CheckItem.ShapeExRenderSize.Height)
                    {
                        double SquareSide = (Math.Min(CheckItem.ShapeExRenderSize.Width, CheckItem.ShapeExRenderSize.Height));
                        OutRect = new Rect(CheckItem.ShapeExRenderSize.Location, new Size(SquareSide, SquareSide));
                        IsChange = true;
                    }
                    break;
            }
            // The resize runs only after a mismatch, so a call on an item already at the right
            // ratio changes nothing.
            if (IsChange)
            {
                // Passes the new top-left and bottom-right corners, with the item's own
                // isParentGroup flag and GroupTypes.None.
                CheckItem.TransMoveSize(new HwCommList<Point> { OutRect.TopLeft, OutRect.BottomRight }, CheckItem.isParentGroup, GroupTypes.None, true);
            }
            return IsChange;
        }
        #endregion
        #region Group Check
        #region 整個概述
        /*
        概述：

        1.利用swtich 將所有物件進行選取
                依據物件的不同，調用已做好的功能                
        */
        #endregion
        public static void SizeChangeObjectCheck(ProjectData Pdata, MainDraw DrawPannel, List<ShapeEx> SelectedItems)
        {
            bool ApplyChengedCheckBox = true;
            // Walks the selection by index. A group is handled by fixing each child and then
            // resizing the group to fit them; any other item is fixed on its own.
            for (int i = 0; i < SelectedItems.Count; i++)
            {
                // Group items are treated as a Panel whose Children are all ShapeEx. The foreach
                // below casts each child to ShapeEx.
                if (SelectedItems[i].ItemType == GroupTypes.Group)
                {
                    // Collects the children that carry ObjectData, so the group bounds below are
                    // computed only from them.
                    List<ShapeEx> GroupSelectedItem = new List<ShapeEx>();
                    #region Group - GetBoundingRectangle(); 讓Group來算他的size
                    // Each child is resized in place first. The group's own rectangle is
                    // recomputed only after the loop, so it reflects the children's new sizes.
                    foreach (ShapeEx FindOut in ((Panel)SelectedItems[i]).Children)
                    {
                        // A null child ends the whole method at once. Later selected items are not
                        // processed and the selection refresh at the end does not run.
                        if (FindOut == null)
                            return;
                        if (FindOut.ObjectData != null)
                            GroupSelectedItem.Add(FindOut);
                        // The object kind read from ObjectData chooses the resize rule. Kinds
                        // without a case here are left at their current size.
                        ObjectList TempObjectList = ObjectFunc.GetObjectObjectList(FindOut.ObjectData);
                        switch (TempObjectList)
                        {

                            case ObjectList.Square://方形
                                // Square objects are forced to a square using the shorter side.
                                if (FixedSize(DrawPannel, FindOut))
                                    ApplyChengedCheckBox = true;
                                break;
                            case ObjectList.Rectangle://矩形
                                // Rectangle objects use the default FixedSizeHalf type, so width
                                // becomes twice height.
                                if (FixedSizeHalf(DrawPannel, FindOut))
                                    ApplyChengedCheckBox = true;
                                break;
                            case ObjectList.Pie://扇形
                            case ObjectList.GraphicPanelCircle://圓形
                                // Starting values for the shape and location. They are replaced
                                // below by the values read from the concrete Pie or circle object.
                                PiePannelShape TempPiePannelShape = PiePannelShape.Circle;
                                PiePannelShapeLoaction TempPiePannelShapeLoaction = PiePannelShapeLoaction.Down;
                                // Pies and circles keep their shape settings under different
                                // property names, so each is read through its own concrete type.
                                if (TempObjectList == ObjectList.Pie)
                                {
                                    GraphicPieEx TempGraphicPiePannelEx = FindOut as GraphicPieEx;
                                    TempPiePannelShape = TempGraphicPiePannelEx.DrawData.PieShape;
                                    TempPiePannelShapeLoaction = TempGraphicPiePannelEx.DrawData.PieStartLocation;
                                }
                                else if (TempObjectList == ObjectList.GraphicPanelCircle)
                                {
                                    GraphicPanelCircleEx TempGraphicPiePannelEx = FindOut as GraphicPanelCircleEx;
                                    TempPiePannelShape = TempGraphicPiePannelEx.DrawData.PannelShape;
                                    TempPiePannelShapeLoaction = TempGraphicPiePannelEx.DrawData.PannelStartLocation;
                                }

                                // Maps the shape and start location to a resize rule: Circle and
                                // Square give a square, edge locations give a 2:1 or 1:2
                                // rectangle, and corner locations give a square.
                                switch (TempPiePannelShape)//圓形Type
                                {
                                    case PiePannelShape.Circle:
                                    case PiePannelShape.Square:
                                        if (FixedSize(DrawPannel, FindOut))
                                            ApplyChengedCheckBox = true;
                                        break;
                                    case PiePannelShape.Selectshaped:
                                        // The edge locations are split again below: Up/Down want a
                                        // wide box and Left/Right want a tall one.
                                        switch (TempPiePannelShapeLoaction)
                                        {
                                            case PiePannelShapeLoaction.Left://左邊
                                            case PiePannelShapeLoaction.Right://右邊
                                            case PiePannelShapeLoaction.Up://上面
                                            case PiePannelShapeLoaction.Down://下面                            
                                                switch (TempPiePannelShapeLoaction)
                                                {
                                                    case PiePannelShapeLoaction.Up:
                                                    case PiePannelShapeLoaction.Down:
                                                        // Up/Down use the default WidthTwoHeightOne type.
                                                        // Example: 100x100 becomes 200x100.
                                                        if (FixedSizeHalf(DrawPannel, FindOut))
                                                            ApplyChengedCheckBox = true;
                                                        break;
                                                    case PiePannelShapeLoaction.Left:
                                                    case PiePannelShapeLoaction.Right:
                                                        // Left/Right need height twice width. Example:
                                                        // 100x100 becomes 100x200.
                                                        if (FixedSizeHalf(DrawPannel, FindOut, FixedSizeHalfType.WidthOneHeightTwo))
                                                            ApplyChengedCheckBox = true;
                                                        break;
                                                }
                                                break;
                                            // A corner sector fits a square box, so FixedSize is
                                            // used.
                                            case PiePannelShapeLoaction.LeftDown://左下
                                            case PiePannelShapeLoaction.LeftUp://左上
                                            case PiePannelShapeLoaction.RightDown://右下
                                            case PiePannelShapeLoaction.RightUp://右上
                                                if (FixedSize(DrawPannel, FindOut))
                                                    ApplyChengedCheckBox = true;
                                                break;
                                        }
                                        break;
                                    // Half shapes use the same edge mapping as Selectshaped:
                                    // Up/Down give 2:1 wide, Left/Right give 1:2 tall. Corner
                                    // locations have no case and are left unchanged.
                                    case PiePannelShape.Halfshaped:
                                        switch (TempPiePannelShapeLoaction)
                                        {
                                            case PiePannelShapeLoaction.Up://上面
                                            case PiePannelShapeLoaction.Down://下面
                                                if (FixedSizeHalf(DrawPannel, FindOut))
                                                    ApplyChengedCheckBox = true;
                                                break;
                                            case PiePannelShapeLoaction.Left://左邊
                                            case PiePannelShapeLoaction.Right://右邊
                                                if (FixedSizeHalf(DrawPannel, FindOut, FixedSizeHalfType.WidthOneHeightTwo))
                                                    ApplyChengedCheckBox = true;
                                                break;
                                        }
                                        break;
                                }
                                break;
                            case ObjectList.GraphicTableListEx://資料表 2020-08-13
                                // Reads the reference settings for this object kind on the
                                // project's TargetMachine. The minimum-size growth applies only
                                // when the auto-drawing key reads true.
                                SortedList<string, ReferenceStruct> CurRef = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef, ReferenceFileFunc.GRAPHICTABLELIST_AUTODRAWING))
                                {
                                    // Grows the table to its computed minimum size if it is
                                    // smaller; it never shrinks.
                                    if (DataTableMinSize(Pdata, FindOut, TempObjectList))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // The editor table uses the same minimum-size helper as the data
                            // table, gated by its own auto-drawing key.
                            case ObjectList.GraphicTableListEditorEx://編輯表 2020-08-14
                                SortedList<string, ReferenceStruct> CurRef3 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef3, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_AUTODRAWING))
                                {
                                    if (DataTableMinSize(Pdata, FindOut, TempObjectList))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // File list: grown to its list minimum size when its auto-drawing key
                            // reads true.
                            case ObjectList.GraphicFileListEx://2020-08-17
                                SortedList<string, ReferenceStruct> CurRef5 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef5, ReferenceFileFunc.GRAPHICFILELIST_AUTODRAWING))
                                {
                                    // The same helper serves the file manager below; ObjectType
                                    // chooses which minimum-size calculation it uses.
                                    if (FileListManageSize(Pdata, FindOut, TempObjectList))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // File manager: gated by its own key, sized through the manager branch
                            // of FileListManageSize.
                            case ObjectList.GraphicFileManagerEx://2020-08-20
                                SortedList<string, ReferenceStruct> CurRef4 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef4, ReferenceFileFunc.GRAPHICFILEMANAGER_AUTODRAWING))
                                {
                                    if (FileListManageSize(Pdata, FindOut, TempObjectList))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // Recipe list editor: the gating key is the display-type auto-drawing
                            // setting.
                            case ObjectList.GraphicRecipeListEditEx:
                                SortedList<string, ReferenceStruct> CurRef7 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef7, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_AUTODRAWING))
                                {
                                    if (RecipeListEditSize(Pdata, FindOut, TempObjectList))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // Log table: grown to LoggingTableFunc's minimum size when enabled.
                            case ObjectList.GaraphicLogTableEx:
                                SortedList<string, ReferenceStruct> CurRef8 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef8, ReferenceFileFunc.GRAPHICLOGTABLE_AUTODRAWING))
                                {
                                    if (LoggingMinSize(Pdata, FindOut))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // System logging table: grown to SystemLoggingTableFunc's minimum size
                            // when enabled.
                            case ObjectList.GraphicSystemLoggingTableEx:
                                SortedList<string, ReferenceStruct> CurRef9 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef9, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_AUTODRAWING))
                                {
                                    if (SystemLoggingTableSize(Pdata, FindOut))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // Alarm explorer: grown to AlarmExplorerFunc's minimum size when
                            // enabled.
                            case ObjectList.GraphicAlarmExplorerEx:
                                SortedList<string, ReferenceStruct> CurRef10 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef10, ReferenceFileFunc.GRAPHICALARMEXPLORER_AUTODRAWING))
                                {
                                    if (AlarmExplorerSize(Pdata, FindOut))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                            // Alarm log viewer: grown to LogAlarmFunc's minimum size when enabled.
                            case ObjectList.GraphicLogAlarmEx:
                                SortedList<string, ReferenceStruct> CurRef11 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                                if (ReferenceFileFunc.GetRefDefalutBool(CurRef11, ReferenceFileFunc.GRAPHICLOGALARM_AUTODRAWING))
                                {
                                    if (LogAlarmSize(Pdata, FindOut))
                                        ApplyChengedCheckBox = true;
                                }
                                break;
                        }
                    }                   
                    // Bounding box of the resized children that have ObjectData, so the group
                    // frame matches them after their sizes changed.
                    Rect BoundingRect = DrawPannel.GetBoundingRectangle(GroupSelectedItem, false);
                    // Re-initializes the group's own corners from that bounding box, marked as
                    // GroupTypes.Group.
                    SelectedItems[i].InitPointItem(new HwCommList<Point> { BoundingRect.TopLeft, BoundingRect.BottomRight }, GroupTypes.Group, false, true);

                    #endregion
                }
                else
                {
                    // Items outside a group go through the same rules as group children, but are
                    // resized directly with no bounding-box step afterwards.
                    ShapeEx TempSelectedItem = SelectedItems[i];
                    // Items without ObjectData are skipped, and the loop continues with the next
                    // selected item.
                    if (TempSelectedItem.ObjectData == null)
                        continue;
                    ObjectList TempObjectList = ObjectFunc.GetObjectObjectList(TempSelectedItem.ObjectData);
                    switch (TempObjectList)
                    {
                        // Square object: made square using the shorter side.
                        case ObjectList.Square://方形P1，新增
                            if (FixedSize(DrawPannel, TempSelectedItem))
                                ApplyChengedCheckBox = true;
                            break;
                        // Rectangle object: width made twice height using the default
                        // FixedSizeHalf type.
                        case ObjectList.Rectangle://矩形P1，新增
                            if (FixedSizeHalf(DrawPannel, TempSelectedItem))
                                ApplyChengedCheckBox = true;
                            break;
                        // Pie and circle objects share the shape-and-location mapping used for
                        // group children above.
                        case ObjectList.Pie://扇形P1，新增
                        case ObjectList.GraphicPanelCircle://圓形P1
                            // Starting values, replaced below by the values read from the concrete
                            // object.
                            PiePannelShape TempPiePannelShape = PiePannelShape.Circle;
                            PiePannelShapeLoaction TempPiePannelShapeLoaction = PiePannelShapeLoaction.Down;
                            if (TempObjectList == ObjectList.Pie)
                            {
                                GraphicPieEx TempGraphicPiePannelEx = TempSelectedItem as GraphicPieEx;
                                TempPiePannelShape = TempGraphicPiePannelEx.DrawData.PieShape;
                                TempPiePannelShapeLoaction = TempGraphicPiePannelEx.DrawData.PieStartLocation;
                            }
                            else if (TempObjectList == ObjectList.GraphicPanelCircle)
                            {
                                GraphicPanelCircleEx TempGraphicPiePannelEx = TempSelectedItem as GraphicPanelCircleEx;
                                TempPiePannelShape = TempGraphicPiePannelEx.DrawData.PannelShape;
                                TempPiePannelShapeLoaction = TempGraphicPiePannelEx.DrawData.PannelStartLocation;
                            }

                            // Circle and Square give a square; Selectshaped edges give 2:1 or 1:2;
                            // Selectshaped corners give a square; Halfshaped edges give 2:1 or
                            // 1:2.
                            switch (TempPiePannelShape)//圓形Type
                            {
                                case PiePannelShape.Circle:
                                case PiePannelShape.Square:
                                    if (FixedSize(DrawPannel, TempSelectedItem))
                                        ApplyChengedCheckBox = true;
                                    break;
                                case PiePannelShape.Selectshaped:
                                    switch (TempPiePannelShapeLoaction)
                                    {
                                        case PiePannelShapeLoaction.Left://左邊
                                        case PiePannelShapeLoaction.Right://右邊
                                        case PiePannelShapeLoaction.Up://上面
                                        case PiePannelShapeLoaction.Down://下面                            
                                            // Up/Down call FixedSizeHalf with the default wide
                                            // type; Left/Right pass WidthOneHeightTwo for a tall
                                            // box.
                                            switch (TempPiePannelShapeLoaction)
                                            {
                                                case PiePannelShapeLoaction.Up:
                                                case PiePannelShapeLoaction.Down:
                                                    if (FixedSizeHalf(DrawPannel, TempSelectedItem))
                                                        ApplyChengedCheckBox = true;
                                                    break;
                                                case PiePannelShapeLoaction.Left:
                                                case PiePannelShapeLoaction.Right:
                                                    if (FixedSizeHalf(DrawPannel, TempSelectedItem, FixedSizeHalfType.WidthOneHeightTwo))
                                                        ApplyChengedCheckBox = true;
                                                    break;
                                            }
                                            break;
                                        // Corner start locations use the square rule.
                                        case PiePannelShapeLoaction.LeftDown://左下
                                        case PiePannelShapeLoaction.LeftUp://左上
                                        case PiePannelShapeLoaction.RightDown://右下
                                        case PiePannelShapeLoaction.RightUp://右上
                                            if (FixedSize(DrawPannel, TempSelectedItem))
                                                ApplyChengedCheckBox = true;
                                            break;
                                    }
                                    break;
                                // Half shapes: Up/Down wide, Left/Right tall. Corner locations
                                // fall through with no change.
                                case PiePannelShape.Halfshaped:
                                    switch (TempPiePannelShapeLoaction)
                                    {
                                        case PiePannelShapeLoaction.Up://上面
                                        case PiePannelShapeLoaction.Down://下面
                                            if (FixedSizeHalf(DrawPannel, TempSelectedItem))
                                                ApplyChengedCheckBox = true;
                                            break;
                                        case PiePannelShapeLoaction.Left://左邊
                                        case PiePannelShapeLoaction.Right://右邊
                                            if (FixedSizeHalf(DrawPannel, TempSelectedItem, FixedSizeHalfType.WidthOneHeightTwo))
                                                ApplyChengedCheckBox = true;
                                            break;
                                    }
                                    break;
                            }
                            break;
                        // Table, file, recipe, log and alarm objects are grown only when the
                        // matching auto-drawing reference key for the target machine reads true.
                        case ObjectList.GraphicTableListEx://資料表 2020-08-13
                            SortedList<string, ReferenceStruct> CurRef = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef, ReferenceFileFunc.GRAPHICTABLELIST_AUTODRAWING))
                            {
                                if (DataTableMinSize(Pdata, TempSelectedItem, TempObjectList))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        case ObjectList.GraphicTableListEditorEx://編輯表 2020-08-14
                            SortedList<string, ReferenceStruct> CurRef3 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef3, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_AUTODRAWING))
                            {
                                if (DataTableMinSize(Pdata, TempSelectedItem, TempObjectList))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        // File list and file manager share FileListManageSize, which uses the
                        // passed ObjectType to choose the size calculation.
                        case ObjectList.GraphicFileListEx://2020-08-17
                            SortedList<string, ReferenceStruct> CurRef5 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef5, ReferenceFileFunc.GRAPHICFILELIST_AUTODRAWING))
                            {
                                if (FileListManageSize(Pdata, TempSelectedItem, TempObjectList))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        case ObjectList.GraphicFileManagerEx://2020-08-20
                            SortedList<string, ReferenceStruct> CurRef4 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef4, ReferenceFileFunc.GRAPHICFILEMANAGER_AUTODRAWING))
                            {
                                if (FileListManageSize(Pdata, TempSelectedItem, TempObjectList))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        // Recipe list editor is grown to RecipeListEditFunc's minimum size.
                        case ObjectList.GraphicRecipeListEditEx:
                            SortedList<string, ReferenceStruct> CurRef7 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef7, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_DISPLAYTYPE_AUTODRAWING))
                            {
                                if (RecipeListEditSize(Pdata, TempSelectedItem, TempObjectList))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        // Log, system log, alarm explorer and alarm log use their own minimum-size
                        // helpers, each with the same grow-only rule.
                        case ObjectList.GaraphicLogTableEx:
                            SortedList<string, ReferenceStruct> CurRef8 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef8, ReferenceFileFunc.GRAPHICLOGTABLE_AUTODRAWING))
                            {
                                if (LoggingMinSize(Pdata, TempSelectedItem))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        case ObjectList.GraphicSystemLoggingTableEx:
                            SortedList<string, ReferenceStruct> CurRef9 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef9, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_AUTODRAWING))
                            {
                                if (SystemLoggingTableSize(Pdata, TempSelectedItem))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        case ObjectList.GraphicAlarmExplorerEx:
                            SortedList<string, ReferenceStruct> CurRef10 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef10, ReferenceFileFunc.GRAPHICALARMEXPLORER_AUTODRAWING))
                            {
                                if (AlarmExplorerSize(Pdata, TempSelectedItem))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                        case ObjectList.GraphicLogAlarmEx:
                            SortedList<string, ReferenceStruct> CurRef11 = ReferenceFileFunc.GetKeyList(Pdata.TargetMachine, TempObjectList);
                            if (ReferenceFileFunc.GetRefDefalutBool(CurRef11, ReferenceFileFunc.GRAPHICLOGALARM_AUTODRAWING))
                            {
                                if (LogAlarmSize(Pdata, TempSelectedItem))
                                    ApplyChengedCheckBox = true;
                            }
                            break;
                    }
                }

            }
            // Refreshes the selection rectangle for the whole selection after the items have been
            // resized, so the selection frame follows the new sizes.
            if (ApplyChengedCheckBox)
                DrawPannel.CoreSelectedRectSizeRefresh(SelectedItems);
        }

        #region 特殊功能

        #region 正方形特別調整
        /// <summary>
        /// Makes an item square using its shorter render side, keeping its top-left corner. It
        /// returns true whether or not a resize happened, so callers can't tell the two cases
        /// apart. DrawPannel is not read here.
        /// </summary>
        public static bool FixedSize(MainDraw DrawPannel, ShapeEx CurData)
        {
            bool BackResult = false;
            // The check uses the render size, and the side length is taken from the same render
            // size.
            if (CurData.ShapeExRenderSize.Width != CurData.ShapeExRenderSize.Height)//如果長寬不相同
            {
                // The side length is cast to float, so it is rounded to single precision before
                // the square is built. Example: 150x90 gives a 90x90 square.
                float Value = (float)(Math.Min(CurData.ShapeExRenderSize.Width, CurData.ShapeExRenderSize.Height));
                Rect OutRect = new Rect(CurData.ShapeExRenderSize.Location, new Size(Value, Value));
                // The new corners go through TransMoveSize with the item's own isParentGroup flag
                // and GroupTypes.None.
                CurData.TransMoveSize(new HwCommList<Point> { OutRect.TopLeft, OutRect.BottomRight }, CurData.isParentGroup, GroupTypes.None, true);
                BackResult = true;
            }
            else
            {
                // Already square: nothing is moved, but the result is still true.
                BackResult = true;
            }
            return BackResult;
        }
        #endregion
        #region 矩形特別調整
        /// <summary>
        /// Selects which side FixedSizeHalf doubles.
        /// </summary>
        public enum FixedSizeHalfType
        {
            /// <summary>
            /// Height is twice width, used for shapes whose flat edge is on the left or right.
            /// </summary>
            WidthOneHeightTwo,
            /// <summary>
            /// Width is twice height. This is the default for FixedSizeHalf.
            /// </summary>
            WidthTwoHeightOne,
        }
        /// <summary>
        /// Forces a 1:2 or 2:1 box built from the shorter render side, keeping the top-left corner.
        /// Like FixedSize, it returns true whether or not a resize happened.
        /// </summary>
        public static bool FixedSizeHalf(MainDraw DrawPannel, ShapeEx CurData, FixedSizeHalfType Type = FixedSizeHalfType.WidthTwoHeightOne)
        {

            bool BackResult = false;
            switch (Type)
            {
                // Tall box: the shorter side becomes the width and the height is twice that.
                case FixedSizeHalfType.WidthOneHeightTwo:
                    // Both sides are cast to float before the comparison, so differences below
                    // single precision count as equal and cause no resize.
                    if ((float)(CurData.ShapeExRenderSize.Width * 2) != (float)CurData.ShapeExRenderSize.Height)//如果長寬不相同
                    {
                        // Example: 100x150 gives a minimum of 100, and the box becomes 100x200. A
                        // 50x100 box already matches and is left alone.
                        double Value = (Math.Min(CurData.ShapeExRenderSize.Width, CurData.ShapeExRenderSize.Height));
                        Rect OutRect = new Rect(CurData.ShapeExRenderSize.Location, new Size(Value, Value * 2.0));
                        CurData.TransMoveSize(new HwCommList<Point> { OutRect.TopLeft, OutRect.BottomRight }, CurData.isParentGroup, GroupTypes.None, true);
                        BackResult = true;
                    }
                    else
                    {
                        BackResult = true;
                    }
                    break;
                // Wide box: the shorter side becomes the height and the width is twice that.
                case FixedSizeHalfType.WidthTwoHeightOne:
                    // Example: 300x100 compares 300 against 200, finds a mismatch, and becomes
                    // 200x100, so a too-wide box can shrink.
                    if ((float)CurData.ShapeExRenderSize.Width != (float)(CurData.ShapeExRenderSize.Height * 2))//如果長寬不相同
                    {
                        double Value = (Math.Min(CurData.ShapeExRenderSize.Width, CurData.ShapeExRenderSize.Height));
                        Rect OutRect = new Rect(CurData.ShapeExRenderSize.Location, new Size(Value * 2.0, Value));
                        CurData.TransMoveSize(new HwCommList<Point> { OutRect.TopLeft, OutRect.BottomRight }, CurData.isParentGroup, GroupTypes.None, true);
                        BackResult = true;
                    }
                    else
                    {
                        BackResult = true;
                    }
                    break;
            }
            return BackResult;
        }
        #endregion
        #region 資料表
        /// <summary>
        /// Grows a data table or editor table to the minimum size from DataTableFunc, one dimension
        /// at a time, keeping the top-left corner. Returns true only when a resize was applied. The
        /// item must be the concrete type that matches ObjectType, because the hard casts throw
        /// InvalidCastException otherwise.
        /// </summary>
        private static bool DataTableMinSize(ProjectData Pdata, ShapeEx item, ObjectList ObjectType)
        {
            bool result = false;
            Size minSize = new Size();
            // The minimum size is built from the object's NumberDefault, Table and CharDisplay
            // settings.
            if (ObjectType == ObjectList.GraphicTableListEx)
            {
                GraphicTableListEx crntObject = (GraphicTableListEx)item;
                // minsize 入力データサンプルバックグラウンド描画エリア最小サイズ
                minSize = DataTableFunc.DataTableMinsize(Pdata, crntObject.DrawData.NumberDefault, crntObject.DrawData.Table, crntObject.DrawData.CharDisplay);
            }
            else if (ObjectType == ObjectList.GraphicTableListEditorEx)
            {
                GraphicTableListEditorEx crntObject = (GraphicTableListEditorEx)item;
                // minsize 入力データサンプルバックグラウンド描画エリア最小サイズ
                minSize = DataTableFunc.DataTableMinsize(Pdata, crntObject.DrawData.NumberDefault, crntObject.DrawData.Table, crntObject.DrawData.CharDisplay);
            }
            // If ObjectType is neither table kind, minSize stays 0x0 and neither dimension grows.
            bool isCurSizeChanged = false;
            double curSizeWidth = 0.0;
            double curSizeHeight = 0.0;
            // Each dimension is checked on its own and only grows. Example: render 120x40 with
            // minimum 150x30 becomes 150x40.
            if (minSize.Width > item.ShapeExRenderSize.Width)
            {
                isCurSizeChanged = true;
                curSizeWidth = minSize.Width;
            }
            else
            {
                curSizeWidth = item.ShapeExRenderSize.Width;
            }
            if (minSize.Height > item.ShapeExRenderSize.Height)
            {
                isCurSizeChanged = true;
                curSizeHeight = minSize.Height;
            }
            else
            {
                curSizeHeight = item.ShapeExRenderSize.Height;
            }
            // No resize call when both dimensions already meet the minimum, so repeated calls on a
            // large enough table do nothing.
            if (isCurSizeChanged)
            {
                Rect CurChangedRect = new Rect(item.ShapeExRenderSize.Location, new Size(curSizeWidth, curSizeHeight));
                // The corners keep the original location, so growth extends right and down.
                item.TransMoveSize(new HwCommList<Point> { CurChangedRect.TopLeft, CurChangedRect.BottomRight }, item.isParentGroup, GroupTypes.None, true);
                result = true;
            }
            return result;
        }

        #endregion

        #region 記錄表大小
        /// <summary>
        /// Grows a log table to LoggingTableFunc's minimum for its DrawData, using the same
        /// grow-only, per-dimension rule as DataTableMinSize. The item must be a GraphicLogTableEx
        /// or the cast throws.
        /// </summary>
        private static bool LoggingMinSize(ProjectData Pdata, ShapeEx item)
        {
            bool result = false;
            Size minSize = new Size();
            GraphicLogTableEx crntObject = (GraphicLogTableEx)item;
            // minsize 入力データサンプルバックグラウンド描画エリア最小サイズ
            minSize = LoggingTableFunc.Minsize(Pdata, crntObject.DrawData);
            bool isCurSizeChanged = false;
            double curSizeWidth = 0.0;
            double curSizeHeight = 0.0;
            // Example: render 200x300 with minimum 250x100 becomes 250x300; the height is kept
            // because it already exceeds the minimum.
            if (minSize.Width > item.ShapeExRenderSize.Width)
            {
                isCurSizeChanged = true;
                curSizeWidth = minSize.Width;
            }
            else
            {
                curSizeWidth = item.ShapeExRenderSize.Width;
            }
            if (minSize.Height > item.ShapeExRenderSize.Height)
            {
                isCurSizeChanged = true;
                curSizeHeight = minSize.Height;
            }
            else
            {
                curSizeHeight = item.ShapeExRenderSize.Height;
            }
            // Returns true only when at least one dimension was raised and the item was resized.
            if (isCurSizeChanged)
            {
                Rect CurChangedRect = new Rect(item.ShapeExRenderSize.Location, new Size(curSizeWidth, curSizeHeight));
                item.TransMoveSize(new HwCommList<Point> { CurChangedRect.TopLeft, CurChangedRect.BottomRight }, item.isParentGroup, GroupTypes.None, true);
                result = true;

            }
            return result;
        }
        #endregion

        #region 文件清單管理
        /// <summary>
        /// Grows a file list or file manager to its minimum size, both computed from FileListCount
        /// and CharDisplay, with the grow-only, per-dimension rule. The cast matching ObjectType
        /// must succeed or it throws.
        /// </summary>
        private static bool FileListManageSize(ProjectData Pdata, ShapeEx item, ObjectList ObjectType)
        {
            bool result = false;
            Size minSize = new Size();
            // The list and manager variants call different calculations on FileListManagerFunc for
            // the same inputs.
            if (ObjectType == ObjectList.GraphicFileListEx)
            {
                GraphicFileListEx crntObject = (GraphicFileListEx)item;
                // minsize 入力データサンプルバックグラウンド描画エリア最小サイズ
                minSize = FileListManagerFunc.MinListSize(Pdata, crntObject.DrawData.FileListCount, crntObject.DrawData.CharDisplay);
            }
            else if (ObjectType == ObjectList.GraphicFileManagerEx)
            {
                GraphicFileManagerEx crntObject = (GraphicFileManagerEx)item;
                minSize = FileListManagerFunc.MinManagerSize(Pdata, crntObject.DrawData.FileListCount, crntObject.DrawData.CharDisplay);
            }
            // A minSize left at 0x0, when ObjectType matches neither kind, leads to no resize.
            bool isCurSizeChanged = false;
            double curSizeWidth = 0.0;
            double curSizeHeight = 0.0;
            // Width and height are each raised to the minimum only if smaller, and are otherwise
            // kept as rendered.
            if (minSize.Width > item.ShapeExRenderSize.Width)
            {
                isCurSizeChanged = true;
                curSizeWidth = minSize.Width;
            }
            else
            {
                curSizeWidth = item.ShapeExRenderSize.Width;
            }
            if (minSize.Height > item.ShapeExRenderSize.Height)
            {
                isCurSizeChanged = true;
                curSizeHeight = minSize.Height;
            }
            else
            {
                curSizeHeight = item.ShapeExRenderSize.Height;
            }
            if (isCurSizeChanged)
            {
                Rect CurChangedRect = new Rect(item.ShapeExRenderSize.Location, new Size(curSizeWidth, curSizeHeight));
                item.TransMoveSize(new HwCommList<Point> { CurChangedRect.TopLeft, CurChangedRect.BottomRight }, item.isParentGroup, GroupTypes.None, true);
                result = true;
            }
            return result;
        }

        #endregion

        #region 配方清單編輯表大小
        /// <summary>
        /// Grows a recipe list editor to RecipeListEditFunc's minimum, computed from NumberDefault,
        /// Table and CharDisplay, with the grow-only, per-dimension rule. The item must be a
        /// GraphicRecipeListEditEx or the cast throws.
        /// </summary>
        public static bool RecipeListEditSize(ProjectData Pdata, ShapeEx item, ObjectList ObjectType)
        {
            bool result = false;
            Size minSize = new Size();
            GraphicRecipeListEditEx crntObject = (GraphicRecipeListEditEx)item;
            // minsize 入力データサンプルバックグラウンド描画エリア最小サイズ
            minSize = RecipeListEditFunc.Minsize(Pdata, crntObject.DrawData.NumberDefault, crntObject.DrawData.Table, crntObject.DrawData.CharDisplay);

            bool isCurSizeChanged = false;
            double curSizeWidth = 0.0;
            double curSizeHeight = 0.0;
            // Example: render 90x60 with minimum 80x100 becomes 90x100.
            if (minSize.Width > item.ShapeExRenderSize.Width)
            {
                isCurSizeChanged = true;
                curSizeWidth = minSize.Width;
            }
            else
            {
                curSizeWidth = item.ShapeExRenderSize.Width;
            }
            if (minSize.Height > item.ShapeExRenderSize.Height)
            {
                isCurSizeChanged = true;
                curSizeHeight = minSize.Height;
            }
            else
            {
                curSizeHeight = item.ShapeExRenderSize.Height;
            }
            // The top-left corner is kept and the new size is applied through TransMoveSize; true
            // signals that a change was made.
            if (isCurSizeChanged)
            {
                Rect CurChangedRect = new Rect(item.ShapeExRenderSize.Location, new Size(curSizeWidth, curSizeHeight));
                item.TransMoveSize(new HwCommList<Point> { CurChangedRect.TopLeft, CurChangedRect.BottomRight }, item.isParentGroup, GroupTypes.None, true);
                result = true;
            }
            return result;
        }

        #endregion
        #region 系統記錄表
        /// <summary>
        /// Grows a system logging table to SystemLoggingTableFunc's minimum for its DrawData, using
        /// the same grow-only rule. The item must be a GraphicSystemLoggingTableEx or the cast
        /// throws.
        /// </summary>
        public static bool SystemLoggingTableSize(ProjectData Pdata, ShapeEx item)
        {
            bool result = false;
            Size minSize = new Size();
            GraphicSystemLoggingTableEx crntObject = (GraphicSystemLoggingTableEx)item;
            minSize = SystemLoggingTableFunc.Minsize(Pdata, crntObject.DrawData);
            bool isCurSizeChanged = false;
            double curSizeWidth = 0.0;
            double curSizeHeight = 0.0;
            // Dimensions are raised independently, so only the too-small side changes.
            if (minSize.Width > item.ShapeExRenderSize.Width)
            {
                isCurSizeChanged = true;
                curSizeWidth = minSize.Width;
            }
            else
            {
                curSizeWidth = item.ShapeExRenderSize.Width;
            }
            if (minSize.Height > item.ShapeExRenderSize.Height)
            {
                isCurSizeChanged = true;
                curSizeHeight = minSize.Height;
            }
            else
            {
                curSizeHeight = item.ShapeExRenderSize.Height;
            }
            // No call to TransMoveSize, and a false result, when the table already meets its
            // minimum in both directions.
            if (isCurSizeChanged)
            {
                Rect CurChangedRect = new Rect(item.ShapeExRenderSize.Location, new Size(curSizeWidth, curSizeHeight));
                item.TransMoveSize(new HwCommList<Point> { CurChangedRect.TopLeft, CurChangedRect.BottomRight }, item.isParentGroup, GroupTypes.None, true);
                result = true;
            }
            return result;
        }
        #endregion

        #region 警報瀏覽器大小
        /// <summary>
        /// Grows an alarm explorer to AlarmExplorerFunc's minimum for its DrawData, using the same
        /// grow-only rule. The item must be a GraphicAlarmExplorerEx or the cast throws.
        /// </summary>
        public static bool AlarmExplorerSize(ProjectData Pdata, ShapeEx item)
        {
            bool result = false;
            Size minSize = new Size();
            GraphicAlarmExplorerEx crntObject = (GraphicAlarmExplorerEx)item;
            minSize = AlarmExplorerFunc.Minsize(Pdata, crntObject.DrawData);
            bool isCurSizeChanged = false;
            double curSizeWidth = 0.0;
            double curSizeHeight = 0.0;
            // Example: render 400x150 with minimum 300x200 becomes 400x200.
            if (minSize.Width > item.ShapeExRenderSize.Width)
            {
                isCurSizeChanged = true;
                curSizeWidth = minSize.Width;
            }
            else
            {
                curSizeWidth = item.ShapeExRenderSize.Width;
            }
            if (minSize.Height > item.ShapeExRenderSize.Height)
            {
                isCurSizeChanged = true;
                curSizeHeight = minSize.Height;
            }
            else
            {
                curSizeHeight = item.ShapeExRenderSize.Height;
            }
            // The resize keeps the original top-left, so the explorer grows right and down only.
            if (isCurSizeChanged)
            {
                Rect CurChangedRect = new Rect(item.ShapeExRenderSize.Location, new Size(curSizeWidth, curSizeHeight));
                item.TransMoveSize(new HwCommList<Point> { CurChangedRect.TopLeft, CurChangedRect.BottomRight }, item.isParentGroup, GroupTypes.None, true);
                result = true;
            }
            return result;
        }
        #endregion

        #region 警報記錄瀏覽器大小
        /// <summary>
        /// Grows an alarm log viewer to LogAlarmFunc's minimum for its DrawData, using the same
        /// grow-only, per-dimension rule. The item must be a GraphicLogAlarmEx or the cast throws.
        /// </summary>
        public static bool LogAlarmSize(ProjectData Pdata, ShapeEx item)
        {
            bool result = false;
            Size minSize = new Size();
            GraphicLogAlarmEx crntObject = (GraphicLogAlarmEx)item;
            minSize = LogAlarmFunc.Minsize(Pdata, crntObject.DrawData);
            bool isCurSizeChanged = false;
            double curSizeWidth = 0.0;
            double curSizeHeight = 0.0;
            // Width and height are raised to the minimum only where the render size falls short.
            if (minSize.Width > item.ShapeExRenderSize.Width)
            {
                isCurSizeChanged = true;
                curSizeWidth = minSize.Width;
            }
            else
            {
                curSizeWidth = item.ShapeExRenderSize.Width;
            }
            if (minSize.Height > item.ShapeExRenderSize.Height)
            {
                isCurSizeChanged = true;
                curSizeHeight = minSize.Height;
            }
            else
            {
                curSizeHeight = item.ShapeExRenderSize.Height;
            }
            // Applies the enlarged rectangle only if some dimension was raised, and returns true
            // in that case.
            if (isCurSizeChanged)
            {
                Rect CurChangedRect = new Rect(item.ShapeExRenderSize.Location, new Size(curSizeWidth, curSizeHeight));
                item.TransMoveSize(new HwCommList<Point> { CurChangedRect.TopLeft, CurChangedRect.BottomRight }, item.isParentGroup, GroupTypes.None, true);
                result = true;
            }
            return result;
        }
        #endregion
        #endregion

        #endregion
    }
}
