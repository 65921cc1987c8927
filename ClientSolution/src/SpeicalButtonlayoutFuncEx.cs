/*
 * Builds and applies the quick-layout panel for special buttons that belong to one drawn object.
 * SpeicalButtonLayoutCreate reads the existing special buttons listed in ReferenceKeys, decodes
 * their function IDs into NameValue entries, sets the panel's type and default size from
 * DrawDataRefs, and loads a UserSwitchLayout. SpeicalButtonLayoutAutoCreate then takes that
 * panel's checked and unchecked sub items: it keeps checked buttons that already exist, creates
 * and places the missing ones in columns of five around the target object, and removes unchecked
 * ones. If the target sits in a group, the group is taken apart first and rebuilt with the new
 * buttons at the end.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace ClientSolution
{
    /*
     *  元件按鈕快速排版
     *  元件按鈕自動配置
     * 
     * */
    public static class SpeicalButtonlayoutFuncEx
    {
        /// <summary>
        /// Returns a loaded UserSwitchLayout for the given large-button Type. ReferenceKeys is
        /// changed in place: keys whose objects are no longer on the screen are removed, so the
        /// caller's list is pruned as well. Only special objects whose keys remain in the list
        /// become NameValue entries for the panel.
        /// </summary>
        public static UserSwitchLayout SpeicalButtonLayoutCreate(ProjectData Pdata, MainDraw DrawPannel,SpButtonLargeType Type,List<int> ReferenceKeys,ref GraphicSpecial DefaultSpeicalButton, SortedList<string, ReferenceStruct> DrawDataRefs)
        {
            UserSwitchLayout userSwitchLayout = new UserSwitchLayout();
            // The screen is taken from the drawing panel's "screen" tag; the loops below walk this
            // screen's objects.
            ScreenData screen = DrawPannel.GetTag("screen") as ScreenData;
            List<NameValue> names = new List<NameValue>();

            //移除所有不存在的物件
            if (ReferenceKeys.Count != 0)
            {
                // Stepping back with i-- after RemoveAt keeps the index on the item that slid into
                // the removed slot. For keys {5, 7, 9} where 7 is gone, i=1 removes 7, drops back
                // to 0, then rises to 1 and checks 9.
                for(int i =0;i < ReferenceKeys.Count; i++)
                {
                    if (!ObjectFunc.ObjectScreenExist(screen, ReferenceKeys[i]))
                    {
                        ReferenceKeys.RemoveAt(i);
                        i--;
                    }
                }
                //所有圖件內的指定元件
                for (int j = 0; j < screen.AllObjects.Count; j++)
                {
                    // Every object on the screen is checked against the pruned key list, so the
                    // entries follow the screen's object order, not the order of ReferenceKeys.
                    GraphicsCommStruct bitem = screen.AllObjects[j];
                    GraphicsLayer layer = ObjectFunc.GetGraphicsLayerItem(bitem);
                    //如果位於指定範圍內
                    if (ReferenceKeys.Exists(data => data == layer.ObjectKey))
                    {
                        // Only special objects are decoded; other objects whose keys appear in the
                        // list are skipped.
                        if (ObjectFunc.GetObjectObjectList(bitem) == ObjectList.Special)
                        {
                            GraphicSpecial graphicSpecial = bitem as GraphicSpecial;
                            // Byte 1 of the decoded function ID becomes the entry's value. Bytes 2
                            // and 3 are kept as the "Vaule1" and "Vaule2" tags, so the panel can
                            // show the current setting of each existing button.
                            byte[] ids = SpeicalButtonFunc.GETSpecialFunctionIDByte(graphicSpecial.FunctionSetting.Special.Button.SpecialFunctionID);
                            // The entry's name is the object key as text, which ties the panel row
                            // back to the drawn button.
                            NameValue nv = new NameValue(layer.ObjectKey.ToString(), ids[1]);
                            nv.SetTag("Vaule1", ids[2]);
                            nv.SetTag("Vaule2", ids[3]);
                            names.Add(nv);
                        }
                    }
                }
            }
            // Each listed type reads three entries from DrawDataRefs: the select type, and the
            // default width and height for new buttons. The keys for these entries are chosen per
            // type.
            switch (Type)
            {
                case SpButtonLargeType.GraphicLogAlarm:
                    // The select-type setter is also given Type, so the panel keeps the requested
                    // type along with the looked-up value.
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicAlarmExplorer:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicLogTable:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicLoggingTrend:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicSystemLoggingTable:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicRecipeListEdit:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicFileManager:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicFileList:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_GRAPHICSPECIALSP_HEIGHT));
                    break;
                case SpButtonLargeType.GraphicMultimedia:
                    userSwitchLayout.SET_GRAPHICSPECIALSELECTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIALSELECTTYPE), Type);
                    userSwitchLayout.SET_GRAPHICSPECIALSP_WIDTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIALSP_WIDTH));
                    userSwitchLayout.SET_GRAPHICSPECIALSP_HEIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_GRAPHICSPECIALSP_HEIGHT));
                    break;
                // The password and user-management types read nothing from DrawDataRefs, so the
                // panel keeps whatever select type and size it had before.
                case SpButtonLargeType.GraphicUserChangePassword:
                    break;
                case SpButtonLargeType.GraphicUserManage:
                    break;
            }
            // Load runs after the type and size setters, so it sees the values set in the switch
            // above.
            userSwitchLayout.Load(Pdata, Type, DefaultSpeicalButton,names, DrawDataRefs);
            return userSwitchLayout;
        }

        /// <summary>
        /// Applies the user's choices from Swlayout to the object DrawDataEx (key
        /// CurrentObjectKey). It returns the keys of the buttons that stay on the screen: checked
        /// buttons that already existed plus newly created ones, minus any unchecked item keys.
        /// FileManager gets its own placement around the object; every other type stacks buttons in
        /// one grid to the right of it.
        /// </summary>
        public static HwCommList<int> SpeicalButtonLayoutAutoCreate(ProjectData Pdata,MainDraw DrawPannel, ShapeEx DrawDataEx, int CurrentObjectKey,GraphicSpecial DefaultSpeicalButton, UserSwitchLayout Swlayout, MainWindow main)
        {
            HwCommList<int> keys = new HwCommList<int>();
            ScreenData screen = DrawPannel.GetTag("screen") as ScreenData;
            // The width and height text boxes are parsed as integers and then held as doubles for
            // the point arithmetic; a fractional entry therefore does not carry its fraction.
            double itemWidth = Swlayout.Sp_Width.Text.ToInteger();
            double itemHeight = Swlayout.Sp_Height.Text.ToInteger();
            int Row = 0;


            // The grid for non-FileManager types starts at the object's top-right corner and is
            // moved by the Row counter below.
            Point start = DrawDataEx.ShapeExRenderSize.TopRight;
            List<ShapeEx> graphicSpecialExs = new List<ShapeEx>();

            //Group判斷
            bool isGroup = false;
            List<int> groupKey = new List<int>();
            // For a grouped object, every child key is kept and the group is dissolved. This lets
            // buttons be added or removed one by one, and the group is rebuilt at the end with the
            // new keys included.
            if (DrawDataEx.isParentGroup)
            {
                isGroup = true;
                //取得Group
                ShapeEx shapes = DrawPannel.FindGroup(DrawDataEx.GroupKey);

                // Children that are not ShapeEx are skipped, so only ShapeEx keys return to the
                // rebuilt group.
                for (int i = 0; i < shapes.Children.Count; i++)
                {
                    ShapeEx item = shapes.Children[i] as ShapeEx;
                    if (item == null) { continue; }
                    groupKey.Add(item.Key);
                }
                if (shapes != null)
                    DrawPannel.UnGroup(new List<ShapeEx>() { shapes }, false);
            }


            //FileManager
            if (Swlayout.SelectType == SpButtonLargeType.GraphicFileManager)
            {
                //設定快速配置專用制跡變數以及參數
                double locationToWidth = DrawDataEx.InternalRenderSize.Width / 100 * 40;
                // These two offsets are 40% and 20% of the object's inner width. Their sum places
                // the bottom-right cursor: for a width of 500 it starts 200 + 100 = 300 to the
                // right of the bottom-left corner.
                double directoryToWidth = DrawDataEx.InternalRenderSize.Width / 100 * 20;

                // Up, Down, UpFile and DownFile buttons go in columns beside the object. Direction
                // 0 goes to the left cursor and anything else to the right cursor; each side has
                // its own count.
                int up2Count = 0;
                int down2Count = 0;
                List<FileManager_Sub> filemanagerUpDown = new List<FileManager_Sub>() { FileManager_Sub.Up, FileManager_Sub.Down, FileManager_Sub.UpFile, FileManager_Sub.DownFile };
                // The left column starts one item width to the left of the object's top-left
                // corner, so its first button ends at the object's left edge.
                Point filemanagerLeft = new Point(DrawDataEx.ShapeExRenderSize.TopLeft.X - itemWidth, DrawDataEx.ShapeExRenderSize.TopLeft.Y);
                // The right column starts at the object's top-right corner.
                Point filemanagerRight = new Point(DrawDataEx.ShapeExRenderSize.TopRight.X, DrawDataEx.ShapeExRenderSize.TopRight.Y);


                // Copy and Paste buttons go in rows under the object, with one count per
                // direction.
                int up1Count = 0;
                int down1Count = 0;
                List<FileManager_Sub> filemanagerUp1Down1 = new List<FileManager_Sub>() { FileManager_Sub.Copy, FileManager_Sub.Paste };
                // Direction 0 fills from the bottom-left corner; the other direction fills from
                // the 60% offset worked out above.
                Point filemanagerBottomToLeft = DrawDataEx.ShapeExRenderSize.BottomLeft;
                Point filemanagerBottomToRight = new Point(DrawDataEx.ShapeExRenderSize.BottomLeft.X + locationToWidth + directoryToWidth, DrawDataEx.ShapeExRenderSize.BottomLeft.Y);

                // Refresh and NewDir stack downward from the top edge, centred on the object: Left
                // + Width/2 - itemWidth/2. For Left 0, Width 500 and item width 80 they start at X
                // = 210.
                int l2Top3Count = 0;
                List<FileManager_Sub> filemanagerL2Top3 = new List<FileManager_Sub>() { FileManager_Sub.Refresh, FileManager_Sub.NewDir };
                Point start2 = new Point(DrawDataEx.ShapeExRenderSize.Left + DrawDataEx.ShapeExRenderSize.Width / 2 - itemWidth / 2, DrawDataEx.ShapeExRenderSize.Top);
                // Sub items are handled in the panel's order. Existing and new buttons share the
                // same counts and cursors, so existing ones take their places first and new ones
                // are placed after them.
                foreach (NameValue nv in Swlayout.AddSubItems)
                {
                    // Items without an "ObjectKey" tag use key -1, which takes them into the
                    // create path. The cast needs the tag to be a string or null.
                    string ItemKey = (string)nv.GetTag("ObjectKey");
                    if (ItemKey.IsNullOrEmpty()) ItemKey = "-1";
                    int itemKey = ItemKey.ToInteger();

                    // Checked items are kept or created. Unchecked items are deleted in the else
                    // branch further down.
                    if (nv.isChecked == true)
                    {
                        FileManager_Sub Location;

                        //如果已經存在則不建立物件
                        if (ObjectFunc.ObjectScreenExist(screen, itemKey))
                        {
                            // An existing button is not moved. It is decoded only to push the
                            // cursor for its group, so the next new button lands after it.
                            ShapeEx item = DrawPannel.FindItem(itemKey);
                            if (item != null)
                            {
                                if (item.ObjectData != null)
                                {
                                    if (ObjectFunc.GetObjectObjectList(item.ObjectData) == ObjectList.Special)
                                    {
                                        GraphicSpecial graphicSpecial = item.ObjectData as GraphicSpecial;
                                        byte[] ids = SpeicalButtonFunc.GETSpecialFunctionIDByte(graphicSpecial.FunctionSetting.Special.Button.SpecialFunctionID);
                                        // The sub type is read from byte 1 only when byte 0 equals
                                        // 64. Otherwise the existing button moves no cursor but is
                                        // still added to the result.
                                        if (ids[0] == 64)
                                        {
                                            // Byte 1 is read as a FileManager_Sub and byte 2 as
                                            // the direction. These are the same positions this
                                            // method fills with the item value and the "direct"
                                            // tag when it creates a button.
                                            FileManager_Sub CheckFileSubType = (FileManager_Sub)ids[1];
                                            if (filemanagerUpDown.Exists(data => data == CheckFileSubType))
                                            {
                                                // The cursor moves down one item height only once
                                                // the count is above zero, like the create path. The
                                                // first button stays at the start point. No
                                                // five-per-column wrap is applied here.
                                                if (ids[2] == 0)
                                                {
                                                    if (down2Count !=0)
                                                    filemanagerLeft.Y = filemanagerLeft.Y + itemHeight;
                                                    down2Count++;
                                                }
                                                else
                                                {
                                                    if (up2Count != 0)
                                                    filemanagerRight.Y = filemanagerRight.Y + itemHeight;
                                                    up2Count++;
                                                }
                                            }
                                            else if (filemanagerUp1Down1.Exists(data => data == CheckFileSubType))
                                            {
                                                // Copy and Paste move right by one item width per
                                                // existing button after the first.
                                                if (ids[2] == 0)
                                                {
                                                    if (down1Count != 0)
                                                    filemanagerBottomToLeft.X = filemanagerBottomToLeft.X + itemWidth;
                                                    down1Count++;
                                                }
                                                else
                                                {
                                                    if (up1Count != 0)
                                                    filemanagerBottomToRight.X = filemanagerBottomToRight.X + itemWidth;
                                                    up1Count++;
                                                }
                                            }
                                            else if (filemanagerL2Top3.Exists(data => data == CheckFileSubType))
                                            {
                                                // Existing Refresh or NewDir buttons move the
                                                // centred stack down one item height after the
                                                // first.
                                                if (l2Top3Count != 0)
                                                start2.Y = start2.Y + itemHeight;
                                                l2Top3Count++;
                                            }
                                        }
                                    }
                                }
                            }
                            // The key of an existing checked button is returned even if its sub
                            // type matched none of the groups above.
                            keys.Add(itemKey);
                        }
                        else
                        {
                            // The item's value is read as its FileManager_Sub. It picks the
                            // placement group and is also written as byte 1 of the new function
                            // ID.
                            Location = (FileManager_Sub)nv.Value.ToInteger();
                            HwCommList<Point> points = new HwCommList<Point>();
                            if (filemanagerUpDown.Exists(data => data == Location))
                            {
                                // The "direct" tag picks the side: 0 goes to the left column and
                                // any other value to the right column.
                                byte direct = (byte)nv.GetTag("direct").ToInteger();
                                if (direct == 0)
                                {
                                    // Every fifth button starts a new column. The cursor moves one
                                    // width further left and Y is set one height above the top, so
                                    // the step that follows brings it back to the top. With top Y
                                    // 100 and height 30, buttons 0 to 4 sit at Y 100, 130, 160,
                                    // 190, 220 and button 5 at Y 100 in the next column.
                                    if (down2Count % 5 == 0)
                                    {
                                        if (down2Count != 0)
                                        {
                                            filemanagerLeft.X = filemanagerLeft.X - itemWidth;
                                            filemanagerLeft.Y = DrawDataEx.ShapeExRenderSize.TopRight.Y - itemHeight;
                                        }
                                    }
                                    if (down2Count != 0)
                                        filemanagerLeft.Y = filemanagerLeft.Y + itemHeight;
                                    // The two points are the top-left and bottom-right corners of
                                    // the new button's area, so each button is exactly itemWidth
                                    // by itemHeight.
                                    points.Add(filemanagerLeft);//itemToPoint
                                    points.Add(new Point(filemanagerLeft.X + itemWidth, filemanagerLeft.Y + itemHeight));//itemToPoint
                                    down2Count++;
                                }
                                else
                                {
                                    // The right side mirrors the left, but new columns move one
                                    // width to the right.
                                    if (up2Count % 5 == 0)
                                    {
                                        if (up2Count != 0)
                                        {
                                            filemanagerRight.X = filemanagerRight.X + itemWidth;
                                            filemanagerRight.Y = DrawDataEx.ShapeExRenderSize.TopRight.Y - itemHeight;
                                        }
                                    }
                                    if (up2Count != 0)
                                        filemanagerRight.Y = filemanagerRight.Y + itemHeight;
                                    points.Add(filemanagerRight);//itemToPoint
                                    points.Add(new Point(filemanagerRight.X + itemWidth, filemanagerRight.Y + itemHeight));//itemToPoint
                                    up2Count++;
                                }
                            }
                            else if (filemanagerUp1Down1.Exists(data => data == Location))
                            {
                                // Copy and Paste rows use the same "direct" tag to choose between
                                // the bottom-left and bottom-right cursors.
                                byte direct = (byte)nv.GetTag("direct").ToInteger();
                                if (direct == 0)
                                {
                                    // After five buttons the left cursor goes back to the object's
                                    // bottom-left X and drops one row. The shared step below then
                                    // adds one item width to X before placing.
                                    if (down1Count % 5 == 0)
                                    {
                                        if (down1Count != 0)
                                        {
                                            filemanagerBottomToLeft.X = DrawDataEx.ShapeExRenderSize.BottomLeft.X;
                                            filemanagerBottomToLeft.Y = filemanagerBottomToLeft.Y + itemHeight;
                                        }
                                    }
                                    if (down1Count != 0)
                                        filemanagerBottomToLeft.X = filemanagerBottomToLeft.X + itemWidth;
                                    points.Add(filemanagerBottomToLeft);//itemToPoint
                                    points.Add(new Point(filemanagerBottomToLeft.X + itemWidth, filemanagerBottomToLeft.Y + itemHeight));//itemToPoint
                                    down1Count++;
                                }
                                else
                                {
                                    if (up1Count % 5 == 0)
                                    {
                                        if (up1Count != 0)
                                        {
                                            // On wrap, the right-hand cursor goes to the object's
                                            // bottom-right X, not to its 60% starting offset, and
                                            // drops one row.
                                            filemanagerBottomToRight.X = DrawDataEx.ShapeExRenderSize.BottomRight.X;
                                            filemanagerBottomToRight.Y = filemanagerBottomToRight.Y + itemHeight;
                                        }
                                    }
                                    if (up1Count != 0)
                                        filemanagerBottomToRight.X = filemanagerBottomToRight.X + itemWidth;
                                    points.Add(filemanagerBottomToRight);//itemToPoint
                                    points.Add(new Point(filemanagerBottomToRight.X + itemWidth, filemanagerBottomToRight.Y + itemHeight));//itemToPoint
                                    up1Count++;
                                }
                            }
                            else if (filemanagerL2Top3.Exists(data => data == Location))
                            {
                                // The centred Refresh/NewDir stack wraps after five buttons,
                                // moving one width left and back to the top. A sub type outside
                                // all three groups gets no points.
                                if (l2Top3Count % 5 == 0)
                                {
                                    if (l2Top3Count != 0)
                                    {
                                        start2.X = start2.X - itemWidth;
                                        start2.Y = DrawDataEx.ShapeExRenderSize.TopRight.Y - itemHeight;
                                    }
                                }
                                if (l2Top3Count != 0)
                                    start2.Y = start2.Y + itemHeight;
                                points.Add(start2);//itemToPoint
                                points.Add(new Point(start2.X + itemWidth, start2.Y + itemHeight));//itemToPoint
                                l2Top3Count++;
                            }
                            // A new object number is taken from the screen for each created
                            // button. CurrentObjectKey is passed in the list argument.
                            int key = ObjectFunc.CreateScreenObjectNo(screen, new List<int>() { CurrentObjectKey });
                            GraphicSpecialEx gsp = new GraphicSpecialEx();
                            GraphicSpecial gspData;
                            gspData = new GraphicSpecial();
                            // The new button's data is built from DefaultSpeicalButton through
                            // CopyHwCommStruct, so its look comes from the default button.
                            gspData = sydetro.iasm.Convert.CopyHwCommStruct(DefaultSpeicalButton);
                            gsp.DrawData = gspData;
                            // The Button is replaced with a new SpecialButton, so no function ID
                            // or values carry over from the default button.
                            gsp.DrawData.FunctionSetting.Special.Button = new SpecialButton();
                            int PLCvaule = nv.Value.ToInteger();

                            // The function ID packs four bytes: the panel's select type, the item
                            // value, the direction from the "direct" tag, and 0.
                            gsp.DrawData.FunctionSetting.Special.Button.SpecialFunctionID = 
                                SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Swlayout.SelectType, (byte)PLCvaule, (byte)nv.GetTag("direct").ToInteger(), 0);
                            
                            // The target ID links the new button to the object it controls.
                            gsp.DrawData.FunctionSetting.Special.TargetObjectID = CurrentObjectKey;


                            //依Client版本而不同
                            #region ClientTypeUI
                            for (int i = 0; i < gspData.GraphicLayer.Char.Count; i++)
                            {

                                // Every text or bitmap character layer gets the item's name as its
                                // static text. Layers with other font types keep the default
                                // button's text.
                                CharSetting cs = gspData.GraphicLayer.Char[i];
                                switch (cs.Display.FontType)
                                {
                                    case FontTypes.TEXT:
                                        cs.Data.Vector.StaticText = nv.Name;
                                        break;
                                    case FontTypes.Bitmap:
                                        cs.Data.Bitmap.StaticText = nv.Name;
                                        break;
                                }
                            }
                            #endregion

                            // DrawItemCopy places the button in the two-point area and returns its
                            // shape. Shapes are collected so they can be announced together at the
                            // end.
                            graphicSpecialExs.Add(main.DrawItemCopy(DrawPannel, screen, gsp, key, true, 0, false, CopyPointType.AreaStart, points, true));
                            keys.Add(key);
                            // New keys are added to the group list so the rebuilt group includes
                            // them.
                            if (isGroup)
                                groupKey.Add(key);
                        }
                    }
                    else
                    {
                        // An unchecked item's object is removed from the panel and its key is
                        // dropped from both lists. Items with no "ObjectKey" tag use key -1 here.
                        DrawPannel.itemRemove(itemKey);
                        keys.Remove(itemKey);
                        if (isGroup)
                            groupKey.Remove(itemKey);
                    }
                }
            }
            else
            {
                
                // All types other than FileManager share one grid to the right of the object,
                // filled column by column.
                foreach (NameValue nv in Swlayout.AddSubItems)
                {

                    string ItemKey = (string)nv.GetTag("ObjectKey");
                    if (ItemKey.IsNullOrEmpty()) ItemKey = "-1";
                    int itemKey = ItemKey.ToInteger();

                    // Only checked items move the grid cursor; unchecked ones go to removal.
                    if (nv.isChecked == true)
                    {
                        // Every fifth checked item starts a new column one width to the right,
                        // with Y set one height above the top. The step below brings Y back to the
                        // top. From (400,100) with size 80x30, items 0 to 4 fill X 400 at Y 100 to
                        // 220, and item 5 goes to (480,100).
                        if (Row % 5 == 0)
                        {
                            if (Row != 0)
                            {
                                start.X = start.X + itemWidth;
                                start.Y = DrawDataEx.ShapeExRenderSize.TopRight.Y - itemHeight;
                            }
                        }
                        if (Row != 0)
                            start.Y = start.Y + itemHeight;
                        // Row is counted before the existence check, so an existing checked button
                        // also takes a grid cell even though it is not moved.
                        Row++;
                        //如果已經存在則不建立物件
                        if (ObjectFunc.ObjectScreenExist(screen, itemKey))
                        {
                            // Existing checked buttons are kept as they are and only reported in
                            // the result.
                            keys.Add(itemKey);
                        }
                        else
                        {
                            // The create path matches the FileManager one: new key, copy of the
                            // default button, new SpecialButton, then the ID and target.
                            int key = ObjectFunc.CreateScreenObjectNo(screen, new List<int>() { CurrentObjectKey });
                            GraphicSpecialEx gsp = new GraphicSpecialEx();
                            GraphicSpecial gspData;
                            gspData = new GraphicSpecial();
                            gspData = sydetro.iasm.Convert.CopyHwCommStruct(DefaultSpeicalButton);
                            gsp.DrawData = gspData;
                            gsp.DrawData.FunctionSetting.Special.Button = new SpecialButton();
                            int PLCvaule = nv.Value.ToInteger();

                            // The direction byte is always 0 here, since these types are not split
                            // by side.
                            gsp.DrawData.FunctionSetting.Special.Button.SpecialFunctionID = 
                                SpeicalButtonFunc.SETSpecialFunctionIDByte((byte)Swlayout.SelectType, (byte)PLCvaule, 0, 0);

                            // Only GraphicLogAlarm with LoadHistory changes the new button; every
                            // other type and sub type keeps the defaults.
                            switch (Swlayout.SelectType)
                            {
                                case SpButtonLargeType.GraphicLogAlarm:
                                    switch ((HistoryExplore_Sub)PLCvaule)
                                    {
                                        case HistoryExplore_Sub.AlarmPage:
                                            break;
                                        case HistoryExplore_Sub.HistoryPage:
                                            break;
                                        case HistoryExplore_Sub.SavePage:
                                            break;
                                        case HistoryExplore_Sub.CopyPage:
                                            break;
                                        case HistoryExplore_Sub.PrintPage:
                                            break;
                                        case HistoryExplore_Sub.Record:
                                            break;
                                        case HistoryExplore_Sub.ScreenBack:
                                            break;
                                        case HistoryExplore_Sub.AlarmUp:
                                            break;
                                        case HistoryExplore_Sub.AlarmDown:
                                            break;
                                        case HistoryExplore_Sub.LoadHistory:
                                            // LoadHistory gets a one-element SpecialFunctionValue
                                            // array if the new button has none.
                                            if (gsp.DrawData.FunctionSetting.Special.Button.SpecialFunctionValue == null)
                                                gsp.DrawData.FunctionSetting.Special.Button.SpecialFunctionValue = new int[1];
                                            break;
                                        case HistoryExplore_Sub.LogAlarmAck:
                                            break;
                                        case HistoryExplore_Sub.LogAlarmClear:
                                            break;
                                        case HistoryExplore_Sub.LogAlarmPageUp:
                                            break;
                                        case HistoryExplore_Sub.LogAlarmPageDown:
                                            break;
                                    }
                                    break;
                                case SpButtonLargeType.GraphicAlarmExplorer:
                                    break;
                                case SpButtonLargeType.GraphicLogTable:
                                    break;
                                case SpButtonLargeType.GraphicLoggingTrend:
                                    break;
                                case SpButtonLargeType.GraphicSystemLoggingTable:
                                    break;
                                case SpButtonLargeType.GraphicRecipeListEdit:
                                    break;
                                case SpButtonLargeType.GraphicFileManager:
                                    break;
                                case SpButtonLargeType.GraphicFileList:
                                    break;
                                case SpButtonLargeType.GraphicMultimedia:
                                    break;
                                case SpButtonLargeType.GraphicUserChangePassword:
                                    break;
                                case SpButtonLargeType.GraphicUserManage:
                                    break;
                            }


                            // The button is linked to the controlled object, as in the FileManager
                            // path.
                            gsp.DrawData.FunctionSetting.Special.TargetObjectID = CurrentObjectKey;

                            //依Client版本而不同
                            #region ClientTypeUI
                            for (int i = 0; i < gspData.GraphicLayer.Char.Count; i++)
                            {

                                CharSetting cs = gspData.GraphicLayer.Char[i];
                                switch (cs.Display.FontType)
                                {
                                    case FontTypes.TEXT:
                                        cs.Data.Vector.StaticText = nv.Name;
                                        break;
                                    case FontTypes.Bitmap:
                                        cs.Data.Bitmap.StaticText = nv.Name;
                                        break;
                                }
                            }
                            #endregion

                            // The button's area runs from the grid cursor to one item width and
                            // height beyond it.
                            HwCommList<Point> points = new HwCommList<Point>();
                            points.Add(start);
                            points.Add(new Point(start.X + itemWidth, start.Y + itemHeight));
                            graphicSpecialExs.Add(main.DrawItemCopy(DrawPannel, screen, gsp, key, true, 0, false, CopyPointType.AreaStart, points, true));
                            keys.Add(key);
                            if (isGroup)
                                groupKey.Add(key);
                        }
                    }
                    else
                    {
                        // Removal works the same as in the FileManager path.
                        DrawPannel.itemRemove(itemKey);
                        keys.Remove(itemKey);
                        if (isGroup)
                            groupKey.Remove(itemKey);
                    }
                }
            }
            
            //Group判斷
            if (isGroup)
            {
                // Keys are copied into a new list before the group is rebuilt, and keys whose
                // shapes are no longer found on the panel are skipped.
                List<ShapeEx> shapess = new List<ShapeEx>();
                List<int> keys2 = new List<int>(groupKey);

                foreach (int key in keys2)
                {
                    ShapeEx item = DrawPannel.FindItem(key);
                    if (item == null) { continue; }
                    shapess.Add(item);
                }
                // The group is rebuilt with a new group number from the screen, not the old
                // GroupKey.
                DrawPannel.Gruop(shapess, ObjectFunc.CreateScreenGroupNo(screen));
            }

            if (!isGroup)
            {
                // The add event is raised only when no group was rebuilt, and only if a handler is
                // attached. It gets every shape created in this call.
                if ((DrawPannel.EventDrawItemAdd != null))
                    DrawPannel.EventDrawItemAdd(graphicSpecialExs);
            }
            // The returned keys are in the order the panel items were handled. An item unchecked
            // after its key was added is taken out again by Remove.
            return keys;
        }
    }
}
