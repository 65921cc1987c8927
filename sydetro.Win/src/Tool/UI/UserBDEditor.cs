/*
 * UserBDEditor is a WinForms control that shows a loaded screen definition inside a
 * SimpleGDIEditor. It draws the screen's items on each paint and hosts child panels for image
 * animations, rotate animations, screen switches and point/range bars. LoadData sets
 * MainScreenData and ProjectData, builds either one screen or a set of key-remapped page copies,
 * and shows one of them through ChangeScreen, which sets CurrentScreenData and creates or reuses
 * each item's panel. Drawing code calls back into e_ItemSerachData, which fills graph and bar
 * objects through SearchSubitems, PointBarDataSearch and RangeBarDataSearch, in some cases on a
 * background task. CoreTotalRefresh sends values to the rotate-animation clients, marks real-time
 * bars for reload and repaints, unless a bar cursor drag or a point-bar history search is in
 * progress. The nested panel classes keep a reference back to this control and call its private
 * data helpers directly.
 */
namespace sydetro.Win.Tool.UI
{
    using sydetro.Base;
    using sydetro.Base.Extension;
    using sydetro.Base.Socket;
    using sydetro.Type;
    using sydetro.Win;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;

    public class UserBDEditor : UserControl
    {
        /// <summary>
        /// Paint arguments from the most recent full Paint pass, kept so ObjectRefresh can map one
        /// item rectangle to surface coordinates between paints. It stays null until the first
        /// paint gets past the early returns in SimpleGDIEditor1_ItemPaint, and until then
        /// ObjectRefresh does nothing.
        /// </summary>
        private sydetro.Type.ItemPaintArgs Tempe;

        #region Auto_Code

        /// <summary>
        /// Invoked with the item under the mouse when the user picks the single entry of the
        /// right-click menu built in simpleGDIEditor1_MouseInfoChange. While it is null, a
        /// right-click shows no menu at all.
        /// </summary>
        public System.Action<sydetro.Type.EditorCommStruct> itemSetting;
        public SimpleGDIEditor simpleGDIEditor1;
        /// <summary>
        /// Passed unchanged to every BDALLDraw call in the paint handler; this class never assigns
        /// it again.
        /// </summary>
        private Rect AreaRect = new Rect(0, 0, 0, 0);
        public BD_Project ProjectData = null;
        /// <summary>
        /// The screen whose items are painted and whose panels are visible; it changes only through
        /// ChangeScreen. In keyed MultiPage mode it is one of the page copies in
        /// MainScreenData.MultiPageScreenData. When no page keys are defined, that list holds
        /// MainScreenData itself, so the two can be the same object.
        /// </summary>
        public BD_ScreenData CurrentScreenData = null;
        /// <summary>
        /// The screen passed to LoadData. In MultiPage mode it also owns the list of page copies
        /// that the screen-switch panels search by MultiPageUkey.
        /// </summary>
        public BD_ScreenData MainScreenData = null;
        /// <summary>
        /// Raised with a screen after LoadData or a page switch has initialised it. In keyed
        /// MultiPage mode the handler receives the page copy, not MainScreenData.
        /// </summary>
        public System.Action<BD_ScreenData> ScriptRunEvent = null;
        /// <summary>
        /// Raised with the switch's ScreenMoveKey when a ScreenMoveKeycontrol switch is clicked;
        /// this control does not change its own screen in that case.
        /// </summary>
        public System.Action<string> ScreenMoveEvent = null;
        #endregion

        private IContainer components = null;

        /// <summary>
        /// Sets the embedded editor to full zoom without rulers and calls its Hide methods. It then
        /// wires the paint, mouse and Load handlers, so all later drawing of screen items goes
        /// through SimpleGDIEditor1_ItemPaint.
        /// </summary>
        public UserBDEditor()
        {
            InitializeComponent();

            this.simpleGDIEditor1.gdiEditor1.ZoomMode = GDIZoomType.Full;
            this.simpleGDIEditor1.gdiEditor1.ShowRuller = false;
            this.simpleGDIEditor1.HideRight(false);
            this.simpleGDIEditor1.HideBottom(false);
            this.simpleGDIEditor1.HideFunction();
            this.simpleGDIEditor1.HideTop(false);
            // ItemPaint both draws every screen item and registers its hit area; MouseInfoChange
            // reads those hit areas back to find the item under the mouse.
            this.simpleGDIEditor1.ItemPaint += new EventHandler<ItemPaintArgs>(SimpleGDIEditor1_ItemPaint);
            this.simpleGDIEditor1.MouseInfoChange += new EventHandler<MouseInfoChangeArgs>(simpleGDIEditor1_MouseInfoChange);
            this.Load += new EventHandler(this.UserScreenPreview_Load);
        }

        /// <summary>
        /// On load the editor is refreshed once with CurrentScreenData as LoadData left it. If
        /// LoadData has not run yet, CoreTotalRefresh returns at once because CurrentScreenData is
        /// null.
        /// </summary>
        void UserScreenPreview_Load(object sender, EventArgs e)
        {
            this.TotalRefresh(null);
            
            // Zoom mode and focus are set again through BeginInvokeEx rather than inline, after
            // the initial refresh has been requested.
            this.BeginInvokeEx(() =>
            {
                this.simpleGDIEditor1.gdiEditor1.ZoomMode = GDIZoomType.Full;
                this.simpleGDIEditor1.gdiEditor1.Focus();
            });
        }

        /// <summary>
        /// Tears down the hosted panels. Every rotate-animation panel is cleared first, which ends
        /// its embedded program and stops the shared socket server, and then all panels are removed
        /// from PanMain. Controls.Clear removes them without disposing them, and the screen objects
        /// keep their Pannel references. A later ChangeScreen therefore re-adds the same panel
        /// objects and calls DataRefresh on them again.
        /// </summary>
        public void DisposeUI()
        {
            if (this.simpleGDIEditor1.gdiEditor1.PanMain.Controls.Count > 0)
            {
                for (int i = 0; i < this.simpleGDIEditor1.gdiEditor1.PanMain.Controls.Count; i++)
                {
                    BD_RotateAnimation_UI item = this.simpleGDIEditor1.gdiEditor1.PanMain.Controls[i] as BD_RotateAnimation_UI;
                    if (item != null)
                    {
                         item.Clear();
                    }
                }
            }

            if (this.simpleGDIEditor1.gdiEditor1.PanMain.Controls.Count > 0)
                this.simpleGDIEditor1.gdiEditor1.PanMain.Controls.Clear();

        }

       
        /// <summary>
        /// Reports one progress step. The callback receives the total, the current step number and
        /// the message, and the counter is advanced afterwards, so the first report shows step 1.
        /// With a null callback nothing is reported and the counter does not move.
        /// </summary>
        private void InitProgressBar(Action<int,int, string> RuningMeg,int Total,ref int Current, string Meg)
        {
                 if (RuningMeg != null)
                {
                    RuningMeg(Total, Current, Meg);
                    Current = Current + 1;
                }
        }
        
        /// <summary>
        /// Loads a screen for display. Single mode shows the screen as it is. MultiPage mode builds
        /// one independent copy of the screen per page entry, rewrites each copy's data keys to
        /// that page's mapping, initialises and shows each copy once, then returns to the first
        /// page. Progress is reported three times per screen built. The second switch selects the
        /// first page button and fills the bars of the shown screen, and the editor surface is then
        /// sized to MainScreenData's width and height.
        /// </summary>
        public void LoadData(BD_ScreenData m_ScreenData, BD_Project m_ProjectData,Action<int,int, string> RuningMeg)
        {
            this.MainScreenData = m_ScreenData;
            this.ProjectData = m_ProjectData;
            // MegCount is the total number of steps shown in progress. MegCurrentCount starts at 1
            // and is advanced by InitProgressBar after each report.
            int MegCount = 0;
            int MegCurrentCount = 1;
            // Option selects one screen or a set of pages. Any other option value builds nothing
            // and leaves CurrentScreenData as it was, but the surface is still sized at the end.
            switch (this.MainScreenData.Option)
            {
                case BD_ScreenOptions.Single:
                    {
                        MegCount = 3;
                        // ChangeScreen must come before SimDataInit and ScriptRunEvent, because
                        // both of those act on CurrentScreenData, which ChangeScreen sets.
                        InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, iasm.Module.GetAppResource("", "UI 초기화", "", "", ""));
                        this.ChangeScreen(this.MainScreenData);
                        InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, iasm.Module.GetAppResource("", "데이터 초기화", "", "", ""));
                        if (this.CurrentScreenData != null)
                            this.CurrentScreenData.SimDataInit();

                        InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, iasm.Module.GetAppResource("", "스크립트 초기화", "", "", ""));
                        if (ScriptRunEvent != null)
                            this.ScriptRunEvent(this.CurrentScreenData);
                    }
                    break;
                case BD_ScreenOptions.MultiPage:
                    {
                        // The page list is made to exist and to be empty, so loading the same
                        // screen again does not keep pages from an earlier call.
                        if (this.MainScreenData.MultiPageScreenData == null)
                            this.MainScreenData.MultiPageScreenData = new List<BD_ScreenData>();

                        if (this.MainScreenData.MultiPageScreenData.Count > 0)
                            this.MainScreenData.MultiPageScreenData = new List<BD_ScreenData>();

                        // With no page definitions the main screen itself becomes the only page
                        // and goes through the same three steps as Single mode.
                        if (this.MainScreenData.MultiPageInfo.Keyinfos.Count == 0)
                        {
                            MegCount = 3;
                            this.MainScreenData.MultiPageScreenData.Add(this.MainScreenData);
                            InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, iasm.Module.GetAppResource("", "UI 초기화", "", "", ""));
                            this.ChangeScreen(this.MainScreenData);
                            InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, iasm.Module.GetAppResource("", "데이터 초기화", "", "", ""));
                            if (this.CurrentScreenData != null)
                                this.CurrentScreenData.SimDataInit();

                            InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, iasm.Module.GetAppResource("", "스크립트 초기화", "", "", ""));
                            if (ScriptRunEvent != null)
                                this.ScriptRunEvent(this.CurrentScreenData);
                        }
                        else
                        {
                            // A protobuf clone of the main screen, with MultiPageInfo removed, is
                            // serialised once. Each page below deserialises its own object graph
                            // from these bytes, so key rewrites on one page do not reach another
                            // page or MainScreenData. Page copies also do not carry the page list.
                            BD_ScreenData temp = MainScreenData.CloneUseProtobuf<BD_ScreenData>();
                            temp.MultiPageInfo = null;
                            byte[] BackupData = temp.ToProtobufBytes();

                            // There are three progress steps per page. For example, with two page
                            // entries the total is 6 and the reports run from 1 to 6.
                            MegCount = this.MainScreenData.MultiPageInfo.Keyinfos.Count * 3;
                            for (int i = 0; i < this.MainScreenData.MultiPageInfo.Keyinfos.Count; i++)
                            {
                               
                                // PageScreenItem describes one page: UKey identifies it, and its
                                // Keys list pairs an OriginKey found in the screen with the
                                // MappingKey that replaces it on this page.
                                BD_MultiScreenPage PageScreenItem = this.MainScreenData.MultiPageInfo.Keyinfos[i];

                                BD_ScreenData PageScreenData = HwCommStruct.FromByteSW<BD_ScreenData>(BackupData);
                                PageScreenData.MultiPageUkey = PageScreenItem.UKey;
                                // The prefix labels each progress message with the screen title
                                // and the 1-based page number, for example "Title(2) - " for the
                                // second page entry.
                                string Prefix = string.Format("{0}({1}) - ", PageScreenData.ScreenTitle, (i + 1));
                                InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, Prefix + iasm.Module.GetAppResource("", "키 변환 초기화", "", "", ""));

                                // ScreenKeyAllData returns entries that each carry a TargetKey and
                                // the key, script or rule objects tied to it in this page copy.
                                // The first pass handles only the None entries. When a page key's
                                // OriginKey matches the TargetKey, every key object of the entry
                                // is repointed to that page key's MappingKey.
                                List<BD_FindKeyData> m_MultiData = BD_DEFINE.ScreenKeyAllData(PageScreenData, true);
                                for (int k = 0; k < m_MultiData.Count; k++)
                                {
                                    BD_FindKeyData keyitem = m_MultiData[k];
                                    switch(keyitem.KeyType)
                                    {
                                        case BD_FindKeyTypes.None:
                                            {

                                                for (int j = 0; j < PageScreenItem.Keys.Count; j++)
                                                {
                                                    BD_MultiPageKeyinfo KeyItem = PageScreenItem.Keys[j];
                                                    // isCompare decides whether a page key applies to
                                                    // this entry. The break below means only the first
                                                    // matching page key rewrites the entry.
                                                    if (KeyItem.OriginKey.isCompare(keyitem.TargetKey))
                                                    {
                                                        for (int l = 0; l < keyitem.TotalKeys.Count; l++)
                                                        {
                                                           BD_Keyinfo TargetKey = keyitem.TotalKeys[l];
                                                            // Each key object is changed in place on this page
                                                            // copy: it becomes a RealType key and takes the
                                                            // mapping key's Key, Version and GroupSubName.
                                                            TargetKey.KeyType = BD_KeyTypes.RealType;
                                                            TargetKey.Key = KeyItem.MappingKey.Key;
                                                            TargetKey.Version = KeyItem.MappingKey.Version;
                                                            TargetKey.GroupSubName = KeyItem.MappingKey.GroupSubName;
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }

                                // A second pass handles Script and Warning entries; None entries
                                // were done above and other types fall through the switch
                                // unchanged. There is no break after a match here, so every
                                // matching page key is applied in list order.
                                for (int k = 0; k < m_MultiData.Count; k++)
                                {
                                    BD_FindKeyData keyitem = m_MultiData[k];
                                    if (keyitem.KeyType == BD_FindKeyTypes.None) continue;

                                    for (int j = 0; j < PageScreenItem.Keys.Count; j++)
                                    {
                                        BD_MultiPageKeyinfo KeyItem = PageScreenItem.Keys[j];
                                        if (KeyItem.OriginKey.isCompare(keyitem.TargetKey))
                                        {
                                            switch (keyitem.KeyType)
                                            {
                                                case BD_FindKeyTypes.Script:
                                                    {

                                                        for (int l = 0; l < keyitem.TotalScriptKeys.Count; l++)
                                                        {
                                                            // The search text is the target key in square
                                                            // brackets. For example, with ScTargetKey A1 the
                                                            // text [A1] in each script is replaced by the
                                                            // mapping key's ScriptKeyTrans() form.
                                                            keyitem.TotalScriptKeys[l].ScriptInfo = keyitem.TotalScriptKeys[l].ScriptInfo.ReplaceEx("[" + keyitem.ScTargetKey + "]", KeyItem.MappingKey.ScriptKeyTrans()); ;
                                                        }
                                                    }
                                                    break;
                                                case BD_FindKeyTypes.Warning:
                                                    {
                                                        for (int l = 0; l < keyitem.TotalRules.Count; l++)
                                                        {
                                                            RuleEngineItem Wairs = keyitem.TotalRules[l];
                                                            Wairs.ItemKey = KeyItem.MappingKey.Key;
                                                        }
                                                    }
                                                    break;
                                                    
                                            }
                                        }
                                    }
                                }
                                // For page copies SimDataInit runs before ChangeScreen, the
                                // reverse of the Single path.
                                InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, Prefix + iasm.Module.GetAppResource("", "데이터 초기화", "", "", ""));

                                if (PageScreenData != null)
                                    PageScreenData.SimDataInit();

                                // Every page is shown once while loading, so ChangeScreen creates
                                // and adds its panels now. The loop ends with the last page shown,
                                // which is why the first page is shown again afterwards.
                                this.ChangeScreen(PageScreenData);
                                InitProgressBar(RuningMeg, MegCount, ref MegCurrentCount, Prefix + iasm.Module.GetAppResource("", "스크립트 초기화", "", "", ""));

                                if (this.ScriptRunEvent != null)
                                    this.ScriptRunEvent(PageScreenData);

                                // The page list follows the order of Keyinfos; the screen-switch
                                // panels later find pages in it by MultiPageUkey.
                                this.MainScreenData.MultiPageScreenData.Add(PageScreenData);
                            }

                            // Returns the display to the first page, because the loop left the
                            // last page shown.
                            if (this.MainScreenData.MultiPageScreenData.Count > 0)
                                this.ChangeScreen(this.MainScreenData.MultiPageScreenData[0]);
                        }

                    }
                    break;
            }



            // Post-load setup for MultiPage only. Among the objects of the shown page, the first
            // CurrentScreencontrol switch is marked selected and every later one is cleared, and
            // each point bar and range bar gets its data loaded once. Objects are matched by exact
            // runtime type.
            switch (this.MainScreenData.Option)
            {
                case BD_ScreenOptions.Single://상단 메뉴바
                    break;
                case BD_ScreenOptions.MultiPage://상단 메뉴바
                    {
                        bool isFirstScreenSelect = false;
                        // This runs on CurrentScreenData, which at this point is the first page in
                        // both MultiPage branches.
                        for (int i = 0; i < this.CurrentScreenData.AllObjects.Count; i++)
                        {
                            EditorCommStruct item = this.CurrentScreenData.AllObjects[i];
                            if (item.GetType() == typeof(BD_ScreenSwitch))
                            {
                                BD_ScreenSwitch itema = item as BD_ScreenSwitch;
                                switch (itema.SwitchType)
                                {
                                    case BD_SwitchTypes.CurrentScreencontrol:
                                        if (!isFirstScreenSelect)
                                        {
                                            itema.isSelectedbtn = true;
                                            isFirstScreenSelect = true;
                                        }
                                        else
                                        {
                                            itema.isSelectedbtn = false;
                                        }
                                        break;
                                    case BD_SwitchTypes.ScreenMoveKeycontrol:
                                        break;
                                }
                            }
                            if (item.GetType() == typeof(BD_PointBar))
                            {
                                BD_PointBar itema = item as BD_PointBar;
                                if (itema != null)
                                    PointBarDataSearch(itema);
                            }
                            else if (item.GetType() == typeof(BD_RangeBar))
                            {
                                BD_RangeBar itema = item as BD_RangeBar;
                                if (itema != null)
                                    RangeBarDataSearch(itema);
                            }

                        }
                    }
                    break;
            }


            // Sizes the drawing surface to MainScreenData's screen size. Page copies share that
            // size because they come from the same serialised screen.
            this.simpleGDIEditor1.gdiEditor1.Initalize_Manual(new SizeF(MainScreenData.ScreenWidth, MainScreenData.ScreenHeight), null);
        }

        /// <summary>
        /// Paint handler for the whole screen. It draws nothing until both a screen and a project
        /// are set, and it acts only on Paint passes. For each object it registers a hit area keyed
        /// "item-" plus the object key and tagged with {"item", object}, which
        /// simpleGDIEditor1_MouseInfoChange reads back, and then draws the object. The arguments
        /// are kept in Tempe at the end.
        /// </summary>
        private void SimpleGDIEditor1_ItemPaint(object sender, ItemPaintArgs e)
        {

            if (this.CurrentScreenData == null || this.ProjectData == null) return;
            if (e.ItemType != DrawingItemType.Paint) return;
            if (e.g != null) e.g.Clear(System.Drawing.Color.White);
            // Removing before adding leaves exactly one e_ItemSerachData subscription on these
            // arguments, even if the same arguments object is painted again. Removing a handler
            // that is not attached has no effect.
            e.ItemSerachData -= new ItemPaintArgs.ItemSerachDataEventHandler(e_ItemSerachData);
            e.ItemSerachData += new ItemPaintArgs.ItemSerachDataEventHandler(e_ItemSerachData);
            switch (this.CurrentScreenData.Option)
            {
                case BD_ScreenOptions.Single:
                    break;
                case BD_ScreenOptions.MultiPage:
                    // MultiPage screens get the top menu drawn over the full screen rectangle
                    // before any item is drawn.
                    System_Drawing.DrawTopMenuDrawing(e, this.CurrentScreenData, new Rect(0, 0, CurrentScreenData.ScreenWidth, CurrentScreenData.ScreenHeight));
                    break;
            }




            for (int i = 0; i < this.CurrentScreenData.AllObjects.Count; i++)
            {
                
               EditorCommStruct itema = this.CurrentScreenData.AllObjects[i];
               System.Type Mode = itema.GetType();

               // Objects without a graphics layer get no hit area, but they are still drawn below.
               BD_GraphicsLayer m_gr = BD_DEFINE.Target_GetGraphicsLayerItem(itema);
               if (m_gr != null)
               {
                   
                   // Lines and multi-lines are hit-tested along their point list, polygons by
                   // their outline, and every other item by its layer rectangle.
                   if (Mode == typeof(BD_DrawLine) || Mode == typeof(BD_DrawMultiLine))
                   {
                       HwCommList<System.Windows.Point> m_Point = m_gr.Point.PointTrans();
                       e.AddRectInfo("item-" + m_gr.ObjectKey, m_Point,ItemLocationICheckType.Line, new object[]{"item",  itema});
                   }
                   else if (Mode == typeof(BD_DrawPolygon))
                   {
                       HwCommList<System.Windows.Point> m_Point = m_gr.Point.PointTrans();
                       e.AddRectInfo("item-" + m_gr.ObjectKey, m_Point, ItemLocationICheckType.Polygon, new object[] { "item", itema });
                   }
                   else
                   {
                       e.AddRectInfo("item-" + m_gr.ObjectKey, new Rect(m_gr.Rect_X, m_gr.Rect_Y, m_gr.Rect_Width, m_gr.Rect_Height), new object[] { "item", itema });
                   }


                  
               }
                
                System_Drawing.BDALLDraw(e,AreaRect, itema, new BDEditorData(this.ProjectData, this.CurrentScreenData),true);
            }

            // Kept so ObjectRefresh can reuse this pass's coordinate transform; it is overwritten
            // on every Paint pass that gets this far.
            Tempe = e;
        }

        /// <summary>
        /// Mouse handler for the editor surface. When the mouse is over a registered item and the
        /// right button goes down, it shows a context menu with one settings entry that passes that
        /// item to itemSetting. Hit areas without an object[] tag, and tags other than "item", are
        /// ignored.
        /// </summary>
        private void simpleGDIEditor1_MouseInfoChange(object sender, MouseInfoChangeArgs e)
        {
            // The cursor is reset to an arrow on every mouse change, whatever lies under the
            // pointer.
            this.Cursor = Cursors.Arrow;
            if (e.LocationData != null && e.LocationData.Tag != null)
            {
                object[] Tags = e.LocationData.Tag as object[];
                if (Tags == null || Tags.Length == 0) return;
                // Tags[0] is "item" for every area registered in SimpleGDIEditor1_ItemPaint, and
                // Tags[1] is the screen object.
                string TagType = Tags[0].ToString();
                if (TagType == "item")
                {
                    if (this.itemSetting != null)
                    {
                        EditorCommStruct Checkitem = Tags[1] as EditorCommStruct;
                        if (Checkitem != null)
                        {
                            if (e.EventFlag == MouseEventFlag.MouseDown && e.Button == MouseButtons.Right)
                            {
                                // A new menu is built on each right-click. Checkitem, captured by
                                // the click handler, is the object that was under the mouse at
                                // that moment, and itemSetting is checked again on click because
                                // it may have been cleared in the meantime.
                                ContextMenuStrip menu = new ContextMenuStrip();
                                ToolStripMenuItem settingItem = new ToolStripMenuItem();
                                settingItem.Text = iasm.Module.GetAppResource("", "설정", "", "", "");
                                settingItem.Click += (senderx, ex) =>
                                {
                                    if (this.itemSetting != null)
                                        this.itemSetting(Checkitem);
                                };
                                menu.Items.Add(settingItem);
                                // The menu appears two pixels to the right of the pointer, in this
                                // control's coordinates.
                                menu.Show(this, new System.Drawing.Point((int)e.Location.X + 2, (int)e.Location.Y));
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Data request from the drawing code; it is subscribed on paint arguments here and in the
        /// bar panels. A None request for a range bar (CursorValue) or a point bar (CursorPosition)
        /// either reloads the bar's data, when its isDataRecentInit flag is set, or otherwise runs
        /// CursorFind for the objects tied to the cursor. Any other combination is ignored. A
        /// SubItem request fills one graph or display object through SearchSubitems.
        /// </summary>
        public void e_ItemSerachData(object sender, BD_DataGetInfo e)
        {


            switch (e.SearchType)
            {
                case BD_DataGetInfo_SearchType.None:
                    {

                        if (e.Data.GetType() == typeof(BD_RangeBar))
                        {

                            BD_RangeBar item = e.Data as BD_RangeBar;
                            switch (e.SearchData.Type)
                            {
                                case SearchBdDataTypes.CursorValue://cursor

                                    switch (item.KeyDataTypes)
                                    {
                                        case BD_KeyDataTypes.RealTimeType:

                                            // isDataRecentInit is consumed here. CoreTotalRefresh
                                            // with its internal flag sets it on real-time bars, so
                                            // the first request after such a refresh reloads the
                                            // bar and later requests go to CursorFind.
                                            if (item.isDataRecentInit)
                                            {
                                                item.isDataRecentInit = false;
                                                RangeBarDataSearch(item);
                                            }
                                            else
                                            {
                                                CursorFind(e);
                                            }

                                            break;
                                        case BD_KeyDataTypes.HistoryType:
                                            // For history bars the reload runs on a background
                                            // task. isUsedHistorySearch stays false while the task
                                            // runs, so a request that finds isDataRecentInit set
                                            // during that time starts no second task and is
                                            // dropped. Requests without the flag go to CursorFind
                                            // as usual.
                                            if (item.isDataRecentInit)
                                            {
                                                item.isDataRecentInit = false;
                                                if (item.isUsedHistorySearch)
                                                {
                                                    iasm.TaskEx(() =>
                                                    {
                                                        try
                                                        {
                                                            item.isSearching = true;
                                                            item.isUsedHistorySearch = false;
                                                            // History is keyed "Key:Version". A repeated pair is
                                                            // skipped, and a key with no KeySetting gets no
                                                            // entry, so its series is missing when the bar is
                                                            // rebuilt.
                                                            item.HistoryDatas = new SortedList<string, List<BD_DATA>>();

                                                            for (int i = 0; i < e.SearchData.Datas.Count; i++)
                                                            {
                                                                ObjectKeyDatas target = e.SearchData.Datas[i];
                                                                string finds = target.BD_Key + ":" + target.Version;
                                                                if (item.HistoryDatas.ContainsKey(finds)) continue;
                                                                List<BD_DATA> Datas = new List<BD_DATA>();

                                                                // GetKeySetting receives the requested key type,
                                                                // key, version and group name. The list stored for
                                                                // the key holds the entries of the setting's
                                                                // RecentList at this moment, or is empty when there
                                                                // are none.
                                                                KeySetting keset = BD_DEFINE.GetKeySetting(new BD_Keyinfo() { KeyType = target.KeyType, Key = target.BD_Key, Version = target.Version, GroupSubName = target.GroupSubName });
                                                                if (keset == null) continue;

                                                                if (keset.RecentList != null && keset.RecentList.Count > 0)
                                                                    Datas.AddRange(keset.RecentList);


                                                                item.HistoryDatas.Add(finds, Datas);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        finally
                                                        {
                                                            // The finally block also runs after an exception,
                                                            // which the empty catch swallows.
                                                            // isUsedHistorySearch and isSearching are therefore
                                                            // restored, and the bar is rebuilt from whatever
                                                            // history was gathered. RangeBarDataSearch still
                                                            // runs inside the task; only CoreTotalRefresh is
                                                            // passed through gdiEditor1.InvokeEx.
                                                            item.isUsedHistorySearch = true;
                                                            item.isSearching = false;
                                                            item.isForceRefresh = true;

                                                            RangeBarDataSearch(item);
                                                            this.simpleGDIEditor1.gdiEditor1.InvokeEx(() =>
                                                            {
                                                                this.CoreTotalRefresh();
                                                            });

                                                        }
                                                    });
                                                }
                                            }
                                            else
                                            {
                                                CursorFind(e);
                                            }


                                            break;
                                    }

                                   

                                    break;
                            }
                        }
                        else if (e.Data.GetType() == typeof(BD_PointBar))
                        {
                            // Point bars follow the range-bar path above, but they answer
                            // CursorPosition instead of CursorValue, and their finally block does
                            // not set isForceRefresh.
                            BD_PointBar item = e.Data as BD_PointBar;
                            switch (e.SearchData.Type)
                            {
                                case SearchBdDataTypes.CursorPosition://cursor
                                    switch (item.KeyDataTypes)
                                    {
                                        case BD_KeyDataTypes.RealTimeType:

                                            if (item.isDataRecentInit)
                                            {
                                                item.isDataRecentInit = false;
                                                PointBarDataSearch(item);
                                            }
                                            else
                                            {
                                                CursorFind(e);
                                            }

                                            break;
                                        case BD_KeyDataTypes.HistoryType:
                                            if (item.isDataRecentInit)
                                            {
                                                item.isDataRecentInit = false;
                                                if (item.isUsedHistorySearch)
                                                {
                                                    iasm.TaskEx(() =>
                                                    {
                                                        try
                                                        {
                                                            // While isSearching is set, CoreTotalRefresh returns
                                                            // without repainting, so the editor is not redrawn
                                                            // from a point-bar history that is still being
                                                            // gathered.
                                                            item.isSearching = true;
                                                            item.isUsedHistorySearch = false;
                                                            item.HistoryDatas = new SortedList<string, List<BD_DATA>>();

                                                            for (int i = 0; i < e.SearchData.Datas.Count; i++)
                                                            {
                                                                ObjectKeyDatas target = e.SearchData.Datas[i];
                                                                string finds = target.BD_Key + ":" + target.Version;
                                                                if (item.HistoryDatas.ContainsKey(finds)) continue;
                                                                List<BD_DATA> Datas = new List<BD_DATA>();

                                                                KeySetting keset = BD_DEFINE.GetKeySetting(new BD_Keyinfo() { KeyType = target.KeyType, Key = target.BD_Key, Version = target.Version, GroupSubName = target.GroupSubName });
                                                                if (keset == null) continue;
                                                                if (keset.RecentList != null && keset.RecentList.Count > 0)
                                                                Datas.AddRange(keset.RecentList);


                                                                item.HistoryDatas.Add(finds, Datas);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                        finally
                                                        {
                                                            item.isUsedHistorySearch = true;
                                                            item.isSearching = false;
                                                            PointBarDataSearch(item);
                                                            this.simpleGDIEditor1.gdiEditor1.InvokeEx(() =>
                                                            {
                                                                this.CoreTotalRefresh();
                                                            });
                                                        }
                                                    });
                                                }
                                            }
                                            else
                                            {
                                                CursorFind(e);
                                            }
                                            break;
                                    }

                                   

                                    break;
                            }


                          
                        }
                    }
                    break;
                // SubItem requests carry the target type and object directly; e.Type selects
                // Scale, Warning or AllItem handling.
                case BD_DataGetInfo_SearchType.SubItem:
                    SearchSubitems(e.Type, e.Data);
                    break;
            }


        }



        /// <summary>
        /// Switches the displayed screen. Panels of the old screen are hidden, and
        /// CurrentScreenData is set before any panel is built, because the screen-switch panel
        /// reads Main.CurrentScreenData in DataRefresh. For the five hosted types, each object of
        /// the new screen gets its panel created on first use. A panel already in PanMain is only
        /// made visible; one that is not is refreshed with the current data and added. Panels of
        /// screens left behind stay in PanMain, hidden.
        /// </summary>
        private void ChangeScreen(BD_ScreenData ChangeValue)
        {

            if (this.CurrentScreenData != null)
            {
                for (int i = 0; i < this.CurrentScreenData.AllObjects.Count; i++)
                {
                    HwCommStruct item = this.CurrentScreenData.AllObjects[i];
                    if (item == null) continue;
                    if (item.Pannel != null)
                        item.Pannel.Visible = false;
                }
            }

            this.CurrentScreenData = ChangeValue;


            BDEditorData EditorData = new BDEditorData(this.ProjectData, this.CurrentScreenData);
            // The same element is read once as EditorCommStruct and once as HwCommStruct, because
            // the Pannel reference is read and set through the HwCommStruct view.
            for (int i = 0; i < ChangeValue.AllObjects.Count; i++)
            {


                EditorCommStruct item = ChangeValue.AllObjects[i];
                HwCommStruct itema = ChangeValue.AllObjects[i];
                System.Type Mode = item.GetType();
                // Objects of other types get no panel and are drawn only by the paint handler.
                if (itema.Pannel == null)
                {
                    if (Mode == typeof(BD_Animation))
                    {
                        itema.Pannel = new BD_Animation_UI(item as BD_Animation, EditorData, this);
                    }
                    else if (Mode == typeof(BD_ScreenSwitch))
                    {
                        itema.Pannel = new BD_ScreenSwitch_UI(item as BD_ScreenSwitch, EditorData, this);
                    }
                    else if (Mode == typeof(BD_PointBar))
                    {
                        itema.Pannel = new BD_PointBar_UI(item as BD_PointBar, EditorData, this);
                    }
                    else if (Mode == typeof(BD_RangeBar))
                    {
                        itema.Pannel = new BD_RangeBar_UI(item as BD_RangeBar, EditorData, this);
                    }
                    else if (Mode == typeof(BD_RotateAnimation))
                    {
                        itema.Pannel = new BD_RotateAnimation_UI(item as BD_RotateAnimation, EditorData, this);
                    }
                   
                }

                if (itema.Pannel != null)
                {
                    bool isConatin = false;
                    // Membership is checked by a reference scan of PanMain. With n panels already
                    // hosted, each object costs up to n comparisons.
                    for (int j = 0; j < this.simpleGDIEditor1.gdiEditor1.PanMain.Controls.Count; j++)
                    {
                        if (this.simpleGDIEditor1.gdiEditor1.PanMain.Controls[j].Equals(itema.Pannel))
                        {
                            isConatin = true;
                            break;
                        }
                    }

                    itema.Pannel.Visible = true;
                    User_BDPannel itempanel = itema.Pannel as User_BDPannel;
                    if (!isConatin)
                    {
                        // A panel created just above has already run DataRefresh in its
                        // constructor and runs it again here. A panel reused after DisposeUI
                        // emptied PanMain is refreshed only here.
                        itempanel.DataRefresh(item, EditorData, this);
                        this.simpleGDIEditor1.gdiEditor1.PanMain.Controls.Add(itema.Pannel);
                    }
                }
            }
            

        }

        /// <summary>
        /// Public refresh entry. It always passes the internal flag, so real-time bars on the
        /// current screen are marked to reload on their next data request.
        /// </summary>
        public void TotalRefresh(List<string> Updatekey)
        {
            this.CoreTotalRefresh(Updatekey, true);
        }

        /// <summary>
        /// Repaints only one item's area instead of the whole surface. The item rectangle, grown by
        /// 10 in width and height, is mapped through the last paint's transform and invalidated.
        /// For example, an item at (100, 50) sized 40 by 20 becomes a 50 by 30 rectangle at (100,
        /// 50) before mapping. Before the first paint Tempe is null and nothing happens.
        /// </summary>
        public void ObjectRefresh(BD_GraphicsLayer gr)
        {
            if (Tempe == null) return;
            int AddZoomSize = 10;
            Rect Area = Tempe.AddPointAndZoomSize(new Rect(gr.Rect_X, gr.Rect_Y, gr.Rect_Width + AddZoomSize, gr.Rect_Height + AddZoomSize), Tempe.gData);
            this.simpleGDIEditor1.gdiEditor1.InvalidateArea(Area);
        }

        /// <summary>
        /// Refresh core. It first sends fresh values to every rotate-animation client, then scans
        /// the point bars and range bars. A point bar with its cursor rectangle selected or a
        /// search running, or a range bar with one of its cursor handles selected, sets isStay, and
        /// the repaint is skipped. When isinterNal is set, real-time bars visited before that point
        /// are flagged isDataRecentInit so their next data request reloads them. Otherwise the
        /// whole editor is invalidated.
        /// </summary>
        private void CoreTotalRefresh(List<string> Updatekey = null, bool isinterNal = false)
        {
            bool isStay = false;

            // Nothing is sent or repainted before LoadData or ChangeScreen has set a screen.
            if (this.CurrentScreenData == null) return; 

            for (int i = 0; i < this.CurrentScreenData.AllObjects.Count; i++)
            {
                
                EditorCommStruct item = this.CurrentScreenData.AllObjects[i];
                if (item == null) continue;
                System.Type Mode = item.GetType();
                // Exact type match, so the cast below targets the panel type that ChangeScreen
                // creates for this object type.
                if (Mode == typeof(BD_RotateAnimation))
                {
                    BD_RotateAnimation itema = item as BD_RotateAnimation;
                    if (itema != null)
                        if (itema.Pannel != null)
                           ( (BD_RotateAnimation_UI)itema.Pannel).SendData();
                }
                                
            }
           

            // The scan stops at the first bar that holds the refresh. Bars after it are not
            // flagged even when isinterNal is set, and if a point bar stops the scan the range
            // bars are not examined at all.
            if (this.CurrentScreenData.Total_PointBar != null)
            {

                if (this.CurrentScreenData.Total_PointBar.Count > 0)
                {
                    for (int i = 0; i < this.CurrentScreenData.Total_PointBar.Count; i++)
                    {
                        BD_PointBar item = this.CurrentScreenData.Total_PointBar[i];

                        if (item.isCursorSelectRect)
                        {
                            isStay = true;
                            break;
                        }

                        if (item.isSearching)
                        {
                            isStay = true;
                            break;
                        }

                        // History bars are not flagged in this method.
                        if(isinterNal)
                        {
                        switch (item.KeyDataTypes)
                        {
                            case BD_KeyDataTypes.RealTimeType:
                                item.isDataRecentInit = true;
                                break;
                            case BD_KeyDataTypes.HistoryType:
                                break;
                        }
                        }
                       
                    }
                }
            }

            // Range bars are checked only for their three cursor handles here, not for
            // isSearching.
            if (isStay == false)
            {
                if (this.CurrentScreenData.Total_RangeBar != null)
                {
                    if (this.CurrentScreenData.Total_RangeBar.Count > 0)
                    {
                        for (int i = 0; i < this.CurrentScreenData.Total_RangeBar.Count; i++)
                        {
                            BD_RangeBar item = this.CurrentScreenData.Total_RangeBar[i];
                            if (item.isCursorStartSelectRect || item.isCursorEndSelectRect || item.isCursorCenterSelectRect)
                            {
                                isStay = true;
                                break;
                            }

                            if (isinterNal)
                            {
                            switch (item.KeyDataTypes)
                            {
                                case BD_KeyDataTypes.RealTimeType:
                                    item.isDataRecentInit = true;
                                    break;
                                case BD_KeyDataTypes.HistoryType:
                                    break;
                            }
                            }
                        }
                    }
                }
            }

            if (isStay) return;
            this.simpleGDIEditor1.gdiEditor1.InvalidateManager(false);
        }


       

        /// <summary>
        /// Returns the single latest sample of one key for an object. If the object's layer key is
        /// empty, or the screen reports BDSearchTypes.None for it, the sample comes from the key
        /// setting's Real value. For TimeStampRange or TimeStampPoint it comes from
        /// FindRecentKeyData for the object. A non-null result always has TimeData set, so callers
        /// can read TimeData.TimeCreate without a null check.
        /// </summary>
        private BD_DATA GetOneNumberData(EditorCommStruct Data, BD_Keyinfo Keyinfo, KeySetting Value)
        {
            BD_DATA outItem = null;
            if (Data == null) return outItem;
            BD_GraphicsLayer gr = BD_DEFINE.Target_GetGraphicsLayerItem(Data);
            BDSearchTypes stype = BDSearchTypes.None;
            if (string.IsNullOrEmpty(gr.ObjectKey)) {
            }
            else
            {
                // isDataRecevieType maps the object key to the BDSearchTypes value that selects
                // the source below.
                stype = CurrentScreenData.isDataRecevieType(gr.ObjectKey);
            }

            switch (stype)
            {
                case BDSearchTypes.None:
                        // Under None with no Real value, null is returned.
                        if (Value.Real != null)
                            outItem = BD_DEFINE.FindKeyData(Value.Real, Keyinfo);
                    break;
                case BDSearchTypes.TimeStampRange:
                case BDSearchTypes.TimeStampPoint:
                    outItem = BD_DEFINE.FindRecentKeyData(Data, Keyinfo);
                    break;
            }

            if (outItem != null && outItem.TimeData == null) outItem.TimeData = new BDTimeInfo();

            return outItem;
        }
        /// <summary>
        /// Returns all recent samples of one key for an object. Under None these are the samples in
        /// the setting's RecentList that FindKeyListData matches to the key. Under TimeStampRange
        /// and TimeStampPoint only samples whose creation time lies in the linked range bar's
        /// cursor window, widened by one second on each side, are kept. The result is an empty
        /// list, not null, when there is no RecentList, no range bar is linked, or a cursor end is
        /// still DateTime.MinValue.
        /// </summary>
        private List<BD_DATA> GetMultiNumberData(EditorCommStruct Data, BD_Keyinfo Keyinfo, KeySetting Value,BD_GraphicsLayer gr,BDSearchTypes Stype)
        {
            List<BD_DATA> outlist = new List<BD_DATA>();
            SampleDataCreate(Value,Keyinfo.Key);
            // Stype is taken by callers from isDataRecevieType for the object's key.
            switch (Stype)
            {
                case BDSearchTypes.None:
                    if (Value.RecentList != null && Value.RecentList.Count > 0)
                        outlist = BD_DEFINE.FindKeyListData(Value.RecentList, Keyinfo);
                    break;
                case BDSearchTypes.TimeStampRange:
                    if (Value.RecentList != null && Value.RecentList.Count > 0)
                    {
                        List<BD_DATA> temps1 = BD_DEFINE.FindKeyListData(Value.RecentList, Keyinfo);
                        BD_RangeBar Rangeitem = BD_DEFINE.TargetRangeBar_GetData(Data);
                        if (Rangeitem != null)
                        {
                            for (int j = 0; j < temps1.Count; j++)
                            {
                                BD_DATA item = temps1[j];
                                if (Rangeitem.CursorPosStart == DateTime.MinValue || Rangeitem.CursorPosEnd == DateTime.MinValue) continue;
                                // Example: with cursors at 10:00:00 and 10:05:00 the window is
                                // 09:59:59 to 10:05:01 inclusive, so a sample at 09:59:59 is kept
                                // and one at 09:59:58 is dropped.
                                if (Rangeitem.CursorPosStart.AddSeconds(-1) <= item.TimeData.TimeCreate && item.TimeData.TimeCreate <= Rangeitem.CursorPosEnd.AddSeconds(1))
                                {
                                    outlist.Add(item);
                                }
                            }
                        }
                    }
                    break;
                // TimeStampPoint applies the same range-bar window as TimeStampRange.
                case BDSearchTypes.TimeStampPoint:
                    if (Value.RecentList != null && Value.RecentList.Count > 0)
                    {
                        List<BD_DATA> temps1 = BD_DEFINE.FindKeyListData(Value.RecentList, Keyinfo);
                        BD_RangeBar Rangeitem1 = BD_DEFINE.TargetRangeBar_GetData(Data);
                        if (Rangeitem1 != null)
                        {
                            for (int j = 0; j < temps1.Count; j++)
                            {
                                BD_DATA item = temps1[j];
                                if (Rangeitem1.CursorPosStart == DateTime.MinValue || Rangeitem1.CursorPosEnd == DateTime.MinValue) continue;
                                if (Rangeitem1.CursorPosStart.AddSeconds(-1) <= item.TimeData.TimeCreate && item.TimeData.TimeCreate <= Rangeitem1.CursorPosEnd.AddSeconds(1))
                                {
                                    outlist.Add(item);
                                }
                            }
                        }
                    }
                    break;
            }

            return outlist;
        }

        /// <summary>
        /// Fills one display or graph object from key data before it is drawn, chosen by request
        /// type. Scale handles single-value objects: number display, date time, bar, panel, pie and
        /// radar graphs. Warning handles objects built from the latest sample of each key: line,
        /// orbit, time-based XY, time-base and spectrum graphs. AllItem handles objects built from
        /// sample lists: trend, XY, shaft centre line, polar and 3D graphs. Types are matched
        /// exactly, and an object of any other type is left untouched.
        /// </summary>
        private void SearchSubitems(BD_DataGetInfoTypes Type, EditorCommStruct Data)
        {

            if (Data == null) return;
            System.Type Mode = Data.GetType();

            
            switch (Type)
            {
                case BD_DataGetInfoTypes.Scale:
                    if (Mode == typeof(BD_NumberDisplay))
                    {
                        BD_NumberDisplay item = Data as BD_NumberDisplay;
                        // GetOneNumber returns {value, scale min, scale max}. No scale is passed
                        // for a number display, so only index 0 is used.
                        double[] getValue = GetOneNumber(item, item.KeyInfo, null,item.GraphicLayer, item.isSampleData);

                        // When conditions are enabled, the shown value comes from the script
                        // result stored under the object's own key, and a NaN or infinite result
                        // leaves the previous RealValue in place. Without conditions the key value
                        // is used directly.
                        if (item.GraphicLayer.Common.UsedCondition)
                        {
                            if (item.GraphicLayer.Common.TotalScriptDatas.Count > 0)
                            {
                                if (item.GraphicLayer.Common.TotalScriptDatas.ContainsKey(item.GraphicLayer.ObjectKey))
                                {
                                    BD_ScriptInfo ScItem = item.GraphicLayer.Common.TotalScriptDatas[item.GraphicLayer.ObjectKey];
                                    if (!ScItem.ReusltValue.isNaNOrInfinity())
                                        item.RealValue = ScItem.ReusltValue;
                                }
                            }
                        }
                        else
                        {
                            // With no scale passed, a missing or non-finite key value arrives here
                            // as NaN and is stored as NaN.
                            item.RealValue = getValue[0];
                        }


                      
                    }
                     else if (Mode == typeof(BD_DateTime))
                     {
                         BD_DateTime item = Data as BD_DateTime;
                         // DateTime.MaxValue marks "no time found" and ends in "-" below. For
                         // example, a Cursor item whose key has no setting gets Value set to an
                         // empty string in this switch, but CurrentData stays MaxValue, so the
                         // final else replaces that with "-".
                         DateTime CurrentData = DateTime.MaxValue;
                         switch (item.ValueType)
                         {
                             case BD_DateTimeValueTypes.Cursor:

                                 KeySetting KveSet = FindKeySetting(item.KeyInfo);
                                 if (KveSet != null)
                                 {
                                     BD_DATA itemData = GetOneNumberData(item, item.KeyInfo, KveSet);
                                     if (itemData != null)
                                     {
                                         DateTime? SetValue = null;
                                         // The sample value is either a nested BD_DATA, whose own
                                         // Value is used, or the DateTime itself; any other value
                                         // type makes the cast throw.
                                         if (itemData.Value.GetType() == typeof(BD_DATA))
                                         {
                                             SetValue = (DateTime)(itemData.Value as BD_DATA).Value;
                                         }
                                         else
                                         {
                                             SetValue = (DateTime)itemData.Value;
                                         }

                                         if (SetValue.HasValue)
                                         {
                                             CurrentData = SetValue.Value;
                                         }
                                     }
                                     else
                                         item.Value = "";
                                 }
                                 else
                                 {
                                     item.Value = "";
                                 }
                                 break;
                             // CreateTime shows the current local time each time the object is
                             // filled.
                             case BD_DateTimeValueTypes.CreateTime:
                                 CurrentData = DateTime.Now;
                                 break;
                             // ScreenKey uses the latest time among all key entries of the current
                             // screen. With no entries it stays DateTime.MinValue, which is not
                             // the MaxValue marker and is therefore shown.
                             case BD_DateTimeValueTypes.ScreenKey:
                                 if (CurrentScreenData != null)
                                 {
                                     DateTime ScreenKeydt = DateTime.MinValue;
                                     for (int i = 0; i < CurrentScreenData.TotalKeyDatas.Count; i++)
                                     {
                                         BD_Keyinfo itemData = CurrentScreenData.TotalKeyDatas.Values[i].keyinfo;
                                         if (itemData == null) continue;
                                         DateTime currentDt = itemData.GetTimeData();
                                         if (ScreenKeydt < currentDt)
                                             ScreenKeydt = currentDt;


                                     }
                                     CurrentData = ScreenKeydt;
                                 }
                                 break;
                         }

                         if (CurrentData != DateTime.MaxValue)
                         {
                             // Example: 10:00:00 with an offset of 01:30:15 gives 11:30:15 when
                             // isPlus is set, and 08:29:45 otherwise.
                             if (item.UseOffset)
                             {
                                 if (item.isPlus)
                                 {
                                     CurrentData = CurrentData.AddHours(item.Offset.Hour);
                                     CurrentData = CurrentData.AddMinutes(item.Offset.Minute);
                                     CurrentData = CurrentData.AddSeconds(item.Offset.Second);
                                 }
                                 else
                                 {
                                     CurrentData = CurrentData.AddHours(-item.Offset.Hour);
                                     CurrentData = CurrentData.AddMinutes(-item.Offset.Minute);
                                     CurrentData = CurrentData.AddSeconds(-item.Offset.Second);
                                 }

                             }
                             else
                             {

                             }

                             // The conversion is skipped when UTCinfo is empty. An id that the
                             // system does not know makes ConvertTimeBySystemTimeZoneId throw.
                             if (item.isUTC)
                             {
                                 if (!string.IsNullOrEmpty(item.UTCinfo))
                                 {
                                     CurrentData = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(CurrentData, item.UTCinfo);

                                 }
                             }

                             // DisplayDateTime formats the final time according to the object's
                             // DateTimeDisplay setting.
                             item.Value = System_Drawing.DisplayDateTime(CurrentData, item.DateTimeDisplay, false);
                         }
                         else
                         {
                             item.Value = "-";
                         }
                     }
                     else if (Mode == typeof(BD_RectBarGraph))
                     {
                         // Bar, panel and pie graphs follow the number-display rule for Value and
                         // also take Min and Max from GetOneNumber. A Fix scale gives the
                         // configured limits; an Auto scale gives the limits from the key
                         // setting's MinMax mode.
                         BD_RectBarGraph item = Data as BD_RectBarGraph;
                         double[] getValue = GetOneNumber(item, item.KeyInfo, item.Scale, item.GraphicLayer, item.isSampleData);

                         if (item.GraphicLayer.Common.UsedCondition)
                         {
                             if (item.GraphicLayer.Common.TotalScriptDatas.Count > 0)
                             {
                                 if (item.GraphicLayer.Common.TotalScriptDatas.ContainsKey(item.GraphicLayer.ObjectKey))
                                 {
                                     BD_ScriptInfo ScItem = item.GraphicLayer.Common.TotalScriptDatas[item.GraphicLayer.ObjectKey];
                                     if (!ScItem.ReusltValue.isNaNOrInfinity())
                                         item.Value = ScItem.ReusltValue;
                                 }
                             }
                         }
                         else
                         {
                             item.Value = getValue[0];
                         }

                         item.Min = getValue[1];
                         item.Max = getValue[2];



                     }
                     else if (Mode == typeof(BD_PannelGraph))
                     {
                         BD_PannelGraph item = Data as BD_PannelGraph;
                         double[] getValue = GetOneNumber(item, item.KeyInfo, item.Scale, item.GraphicLayer, item.isSampleData);
                         if (item.GraphicLayer.Common.UsedCondition)
                         {
                             if (item.GraphicLayer.Common.TotalScriptDatas.Count > 0)
                             {
                                 if (item.GraphicLayer.Common.TotalScriptDatas.ContainsKey(item.GraphicLayer.ObjectKey))
                                 {
                                     BD_ScriptInfo ScItem = item.GraphicLayer.Common.TotalScriptDatas[item.GraphicLayer.ObjectKey];
                                     if (!ScItem.ReusltValue.isNaNOrInfinity())
                                         item.Value = ScItem.ReusltValue;
                                 }
                             }
                         }
                         else
                         {
                             item.Value = getValue[0];
                         }
                         item.Min = getValue[1];
                         item.Max = getValue[2];
                     }
                     else if (Mode == typeof(BD_PieGraph))
                     {

                         BD_PieGraph item = Data as BD_PieGraph;
                         double[] getValue = GetOneNumber(item, item.Keyinfo, item.Scale, item.GraphicLayer, item.isSampleData);
                         if (item.GraphicLayer.Common.UsedCondition)
                         {
                             if (item.GraphicLayer.Common.TotalScriptDatas.Count > 0)
                             {
                                 if (item.GraphicLayer.Common.TotalScriptDatas.ContainsKey(item.GraphicLayer.ObjectKey))
                                 {
                                     BD_ScriptInfo ScItem = item.GraphicLayer.Common.TotalScriptDatas[item.GraphicLayer.ObjectKey];
                                     if (!ScItem.ReusltValue.isNaNOrInfinity())
                                         item.Value = ScItem.ReusltValue;
                                 }
                             }
                         }
                         else
                         {
                             item.Value = getValue[0];
                         }
                         item.Min = getValue[1];
                         item.Max = getValue[2];



                     }
                     else if (Mode == typeof(BD_RadarGraph))
                     {
                         // Each radar key appends one value and one label. Nothing here clears
                         // ValueData or ValueDisplay, and Max and Min only widen from their
                         // current values.
                         BD_RadarGraph item = Data as BD_RadarGraph;
                         for (int i = 0; i < item.Keyinfo.Count; i++)
                         {
                             double[] getValue = GetOneNumber(item, item.Keyinfo[i].KeyInfo, item.Scale, item.GraphicLayer, item.isSampleData);

                             item.ValueData.Add(getValue[0]);
                             item.ValueDisplay.Add(item.Keyinfo[i].KeyDisplay);
                             item.Max = Math.Max(item.Max, getValue[2]);
                             item.Min = Math.Min(item.Min, getValue[1]);
                         }
                     }
                     break;

                // Warning objects read one sample per key through GetOneNumberData. Keys without a
                // setting, and keys whose sample or value is null, are skipped.
                case BD_DataGetInfoTypes.Warning:
                     if (Mode == typeof(BD_LineGraph))
                     {
                         BD_LineGraph item = Data as BD_LineGraph;

                         for (int i = 0; i < item.Keyinfos.Count; i++)
                         {
                             BD_GraphKeys Keyinfo = item.Keyinfos[i];
                             if (Keyinfo == null) continue;
                             KeySetting keyset = FindKeySetting(Keyinfo.KeyInfo);
                             if (keyset == null) continue;
                             BD_DATA Values = GetOneNumberData(item, Keyinfo.KeyInfo, keyset);

                             if (isBDDataValueNULL(Values)) continue;

                             // Bounds start inverted (MaxValue and MinValue) so the first real
                             // value replaces them. If CalculArrayMinMax finds no usable array
                             // they stay inverted, and Math.Min and Math.Max then leave the item's
                             // bounds as they were.
                             double getYMin = double.MaxValue;
                             double getYMax = double.MinValue;
                             double getXMin = double.MaxValue;
                             double getXMax = double.MinValue;
                             CalculArrayMinMax(Values, ref getYMin, ref getYMax, ref getXMin, ref getXMax);

                             item.Ymin = Math.Min(getYMin, item.Ymin);
                             item.Ymax = Math.Max(getYMax, item.Ymax);
                             item.Xmin = Math.Min(getXMin, item.Xmin);
                             item.Xmax = Math.Max(getXMax, item.Xmax);

                             // Value and DataLineStyles are appended in step, one entry per key,
                             // so index i of one matches index i of the other.
                             item.Value.Add(Values.Value);
                             item.DataLineStyles.Add(new GraphPenStyle(Keyinfo.UsedLine, Keyinfo.LineColor, Keyinfo.LineWidth, Keyinfo.LineDash, Keyinfo.Point.Used, Keyinfo.Point.PointColor, Keyinfo.Point.PointSize));
                         }
                     }
                     else if (Mode == typeof(BD_OrbitGraph))
                     {
                         // For an orbit graph, the value range of the X key becomes the horizontal
                         // range and that of the Y key the vertical range. That is why getYMin and
                         // getYMax feed Xmin and Xmax in this first block, and why the array index
                         // range is ignored. getXMin and getXMax are seeded with 0 here rather
                         // than inverted.
                         BD_OrbitGraph item = Data as BD_OrbitGraph;

                         #region Targets
                         KeySetting keySet = FindKeySetting(item.KeyinfoX);
                         if (keySet != null)
                         {
                             BD_DATA Values = GetOneNumberData(item, item.KeyinfoX, keySet);
                             if (!isBDDataValueNULL(Values))
                             {
                                 double getYMin = double.MaxValue;
                                 double getYMax = double.MinValue;
                                 double getXMin = 0;
                                 double getXMax = 0;
                                 CalculArrayMinMax(Values, ref getYMin, ref getYMax, ref getXMin, ref getXMax);

                                 item.Xmin = Math.Min(getYMin, item.Xmin);
                                 item.Xmax = Math.Max(getYMax, item.Xmax);

                                 item.ValueX = Values;
                             }
                         }
                         #endregion

                         #region Targeta
                         KeySetting keySeta = FindKeySetting(item.KeyinfoY);
                         if (keySeta != null)
                         {
                             BD_DATA Values = GetOneNumberData(item, item.KeyinfoY, keySeta);
                             if (!isBDDataValueNULL(Values))
                             {
                                 double getYMin = double.MaxValue;
                                 double getYMax = double.MinValue;
                                 double getXMin = 0;
                                 double getXMax = 0;
                                 CalculArrayMinMax(Values, ref getYMin, ref getYMax, ref getXMin, ref getXMax);

                                 item.Ymin = Math.Min(getYMin, item.Ymin);
                                 item.Ymax = Math.Max(getYMax, item.Ymax);

                                 item.ValueY = Values;
                             }
                         }
                         #endregion
                     }
                     else if (Mode == typeof(BD_TimebaseXYGraph))
                     {
                         // Same scheme as the orbit graph: the X key's value range sets Xmin and
                         // Xmax, and the Y key's value range sets Ymin and Ymax.
                         BD_TimebaseXYGraph item = Data as BD_TimebaseXYGraph;
                         #region Targets
                         KeySetting keySet = FindKeySetting(item.KeyinfoX);
                         if (keySet != null)
                         {
                             BD_DATA Values = GetOneNumberData(item, item.KeyinfoX, keySet);
                             if (!isBDDataValueNULL(Values))
                             {
                                 double getYMin = double.MaxValue;
                                 double getYMax = double.MinValue;
                                 double getXMin = 0;
                                 double getXMax = 0;
                                 CalculArrayMinMax(Values, ref getYMin, ref getYMax, ref getXMin, ref getXMax);

                                 item.Xmin = Math.Min(getYMin, item.Xmin);
                                 item.Xmax = Math.Max(getYMax, item.Xmax);

                                 item.ValueX = Values;
                             }
                         }
                         #endregion

                         #region Targeta
                         KeySetting keySeta = FindKeySetting(item.KeyinfoY);
                         if (keySeta != null)
                         {
                             BD_DATA Values = GetOneNumberData(item, item.KeyinfoY, keySeta);
                             if (!isBDDataValueNULL(Values))
                             {
                                 double getYMin = double.MaxValue;
                                 double getYMax = double.MinValue;
                                 double getXMin = 0;
                                 double getXMax = 0;
                                 CalculArrayMinMax(Values, ref getYMin, ref getYMax, ref getXMin, ref getXMax);

                                 item.Ymin = Math.Min(getYMin, item.Ymin);
                                 item.Ymax = Math.Max(getYMax, item.Ymax);

                                 item.ValueY = Values;
                             }
                         }
                         #endregion


                     }
                     else if (Mode == typeof(BD_TimeBaseGraph))
                     {
                         // Time-base graphs keep a cache per key: TAG holds the computed points
                         // and TAG1 the bounds {Ymin, Ymax, Xmin, Xmax}. When the sample's key,
                         // creation time and version equal the stamp stored last time, the cached
                         // bounds are reused and nothing is recomputed. Otherwise the points are
                         // rebuilt and the stamp is updated.
                         BD_TimeBaseGraph item = Data as BD_TimeBaseGraph;

                         for (int i = 0; i < item.Keyinfos.Count; i++)
                         {
                             BD_GraphKeys Keyinfo = item.Keyinfos[i];
                             if (Keyinfo == null) continue;
                             KeySetting keyset = FindKeySetting(Keyinfo.KeyInfo);
                             if (keyset == null) continue;
                             BD_DATA Values = GetOneNumberData(item, Keyinfo.KeyInfo, keyset);

                             if (isBDDataValueNULL(Values)) continue;

                             double WavYmin = double.MaxValue;
                             double WavYmax = double.MinValue;
                             double WavXmin = double.MaxValue;
                             double WavXmax = double.MinValue;

                             switch(item.Filter)
                             {
                                 case BD_ChartsDataTypes.PointData:
                                     // On a cache hit with TAG1 still null, the bounds stay
                                     // inverted and the item's range does not change.
                                     if (Keyinfo.LastKey == Values.Key && Keyinfo.LastCreateTime == Values.TimeData.TimeCreate && Keyinfo.LastVersion == Values.info.Version)
                                     {
                                         if (Keyinfo.TAG1 != null)
                                         {
                                             double[] Setvalue = (double[])Keyinfo.TAG1;
                                             WavYmin = Setvalue[0];
                                             WavYmax = Setvalue[1];
                                             WavXmin = Setvalue[2];
                                             WavXmax = Setvalue[3];
                                         }
                                     }
                                     else
                                     {
                                         Keyinfo.LastKey = Values.Key;
                                         Keyinfo.LastCreateTime = Values.TimeData.TimeCreate;
                                         Keyinfo.LastVersion = Values.info.Version;

                                         // PointData builds one point per array element, starting
                                         // from index 1. Point 0 keeps its default (0, 0) and is
                                         // not included in the bounds. Only double and float
                                         // arrays produce points; other array types leave TAG and
                                         // TAG1 unchanged.
                                         BDrArrayData itemArrData = BD_DEFINE.IAllArrayData(Values.Value);
                                         // XScalevalue is MaxFreq × 2.56. For example, MaxFreq
                                         // 1000 gives 2560, so in Freq mode point l sits at l ×
                                         // 1000 / 2560 = l × 0.390625.
                                         double XScalevalue = (double)(item.MaxFreq * 2.56);
                                         if (itemArrData.Type == PointDataType.Double)
                                         {
                                             System.Windows.Point[] pt = new System.Windows.Point[itemArrData.dDoubleArray.Length];
                                             for (int l = 1; l < pt.Length; l++)
                                             {
                                                 switch (item.DataTypes)
                                                 {
                                                     case BD_WaveFFTDataType.Time:
                                                         // Time mode example: XRange 60, RPM 1200 and
                                                         // SampleRev 256 place point l at l × 60000 / 1200 /
                                                         // 256, about l × 0.195.
                                                         pt[l].X = l * (item.XRange * 1000) / (double)item.RPM / item.SampleRev;
                                                         break;
                                                     case BD_WaveFFTDataType.Freq:
                                                         pt[l].X = l * (1 / XScalevalue) * 1000;
                                                         break;
                                                 }
                                                 
                                                 pt[l].Y = itemArrData.dDoubleArray[l];

                                                 WavYmin = Math.Min(pt[l].Y, WavYmin);
                                                 WavYmax = Math.Max(pt[l].Y, WavYmax);
                                                 WavXmin = Math.Min(pt[l].X, WavXmin);
                                                 WavXmax = Math.Max(pt[l].X, WavXmax);
                                             }
                                             Keyinfo.TAG = pt;
                                             Keyinfo.TAG1 = new double[] { WavYmin, WavYmax, WavXmin, WavXmax };
                                         }
                                         else if (itemArrData.Type == PointDataType.Float)
                                         {
                                             System.Windows.Point[] pt = new System.Windows.Point[itemArrData.dFloatArray.Length];
                                             for (int l = 1; l < pt.Length; l++)
                                             {
                                                 switch (item.DataTypes)
                                                 {
                                                     case BD_WaveFFTDataType.Time:
                                                         pt[l].X = l * (item.XRange * 1000) / (double)item.RPM / item.SampleRev;
                                                         break;
                                                     case BD_WaveFFTDataType.Freq:
                                                         pt[l].X = l * (1 / XScalevalue) * 1000;
                                                         break;
                                                 }

                                                 pt[l].Y = itemArrData.dFloatArray[l];

                                                 WavYmin = Math.Min(pt[l].Y, WavYmin);
                                                 WavYmax = Math.Max(pt[l].Y, WavYmax);
                                                 WavXmin = Math.Min(pt[l].X, WavXmin);
                                                 WavXmax = Math.Max(pt[l].X, WavXmax);
                                             }
                                             Keyinfo.TAG = pt;
                                             Keyinfo.TAG1 = new double[] { WavYmin, WavYmax, WavXmin, WavXmax };
                                         }
                                     }
                                     break;
                                 case BD_ChartsDataTypes.FFTValue:
                                    
                                     if (Keyinfo.LastKey == Values.Key && Keyinfo.LastCreateTime == Values.TimeData.TimeCreate && Keyinfo.LastVersion == Values.info.Version)
                                     {
                                         if (Keyinfo.TAG1 != null)
                                         {
                                             double[] Setvalue = (double[])Keyinfo.TAG1;
                                             WavYmin = Setvalue[0];
                                             WavYmax = Setvalue[1];
                                             WavXmin = Setvalue[2];
                                             WavXmax = Setvalue[3];
                                         }
                                     }
                                     else
                                     {
                                         Keyinfo.LastKey = Values.Key;
                                         Keyinfo.LastCreateTime = Values.TimeData.TimeCreate;
                                         Keyinfo.LastVersion = Values.info.Version;


                                         // FFTValue rebuilds one harmonic as a cosine wave. The
                                         // sample array is transformed by FFT.ANAL, whose last
                                         // argument is true in Time mode and false in Freq mode.
                                         // The window chosen by FFTWindowType supplies the
                                         // amplitude scale, and the bin picked by nX and Rev gives
                                         // the magnitude and phase.
                                         FFT _FFT = new FFT();
                                         double[] data = new double[0];

                                         // Hanning is the default, so a window type not listed
                                         // below maps to it.
                                         FFTWindowType m_Size = FFTWindowType._Hanning;
                                             switch(item.FFTWindowType)
                                             {
                                                 case BD_FFTWindowType.Hann:
                                                     m_Size = FFTWindowType._Hanning;
                                                     break;
                                                 case BD_FFTWindowType.Hamming:
                                                     m_Size = FFTWindowType._Hamming;
                                                     break;
                                                 case BD_FFTWindowType.Rectangle:
                                                     m_Size = FFTWindowType._Rectangular;
                                                     break;
                                                 case BD_FFTWindowType.FlatTop:
                                                     m_Size = FFTWindowType._FlatTop;
                                                     break;
                                                 case BD_FFTWindowType.Triangle:
                                                     m_Size = FFTWindowType._Triangular;
                                                     break;
                                                 case BD_FFTWindowType.Bartlett:
                                                     m_Size = FFTWindowType._Bartlett;
                                                     break;
                                                 case BD_FFTWindowType.Blackman:
                                                     m_Size = FFTWindowType._Blackman;
                                                     break;
                                             }

                                        BDrArrayData itemArrData = BD_DEFINE.IAllArrayData(Values.Value);
                                        if (itemArrData.Type == PointDataType.Double)
                                        {
                                            switch (item.DataTypes)
                                            {
                                                case BD_WaveFFTDataType.Time:
                                                    _FFT.ANAL(itemArrData.dDoubleArray, out data, m_Size, true);
                                                    break;
                                                case BD_WaveFFTDataType.Freq:
                                                    _FFT.ANAL(itemArrData.dDoubleArray, out data, m_Size, false);
                                                    break;
                                            }
                                        }
                                        else if (itemArrData.Type == PointDataType.Float)
                                        {
                                            switch (item.DataTypes)
                                            {
                                                case BD_WaveFFTDataType.Time:
                                                    _FFT.ANAL(itemArrData.dFloatArray, out data, m_Size, true);
                                                    break;
                                                case BD_WaveFFTDataType.Freq:
                                                    _FFT.ANAL(itemArrData.dFloatArray, out data, m_Size, false);
                                                    break;
                                            }
                                        }


                                        double Re, Im, angle;
                                        int index = 0;
                                        double n = item.nX;
                                        double m = 0;
                                        Windowing win = null;
                                        // Window objects are cached in the CFFT dictionaries by
                                        // data length, so each length is built once and shared by
                                        // later calls.
                                        switch (m_Size)
                                        {
                                            case FFTWindowType._Hanning:
                                                if (!CFFT.Hanning.ContainsKey(data.Length))
                                                    CFFT.Hanning.Add(data.Length, new Hanning(data.Length));
                                                win = CFFT.Hanning[data.Length];

                                                break;
                                            case FFTWindowType._Hamming:
                                                if (!CFFT.Hamming.ContainsKey(data.Length))
                                                    CFFT.Hamming.Add(data.Length, new Hamming(data.Length));
                                                win = CFFT.Hamming[data.Length];
                                                break;
                                            case FFTWindowType._Rectangular:
                                                if (!CFFT.Rectangular.ContainsKey(data.Length))
                                                    CFFT.Rectangular.Add(data.Length, new Rectangular(data.Length));
                                                win = CFFT.Rectangular[data.Length];
                                                break;
                                            case FFTWindowType._FlatTop:
                                                if (!CFFT.FlatTop.ContainsKey(data.Length))
                                                    CFFT.FlatTop.Add(data.Length, new FlatTop(data.Length));
                                                win = CFFT.FlatTop[data.Length];
                                                break;
                                            case FFTWindowType._Triangular:
                                                if (!CFFT.Triangular.ContainsKey(data.Length))
                                                    CFFT.Triangular.Add(data.Length, new Triangular(data.Length));
                                                win = CFFT.Triangular[data.Length];
                                                break;
                                            case FFTWindowType._Bartlett:
                                                if (!CFFT.Bartlett.ContainsKey(data.Length))
                                                    CFFT.Bartlett.Add(data.Length, new Bartlett(data.Length));
                                                win = CFFT.Bartlett[data.Length];
                                                break;
                                            case FFTWindowType._Blackman:
                                                if (!CFFT.Blackman.ContainsKey(data.Length))
                                                    CFFT.Blackman.Add(data.Length, new Blackman(data.Length));
                                                win = CFFT.Blackman[data.Length];
                                                break;
                                        }

                                        double XScalevalue = item.SampleRev;
                                        double Series = item.Rev;
                                        // data holds real and imaginary parts interleaved, so the
                                        // bin is read at index 2 × nX × Rev and at the element
                                        // after it. For example, nX 1 and Rev 2 give index 4,
                                        // reading data[4] and data[5]. An index past the end of
                                        // data throws.
                                        index = (int)(2 * n * Series);
                                        Re = data[index];
                                        Im = data[index + 1];
                                        // The magnitude is the length of (Re, Im) times the
                                        // window's Amplitude_Scale. The phase is Atan2 converted
                                        // to degrees, negated, plus the item's Angle.
                                        m = Math.Sqrt(Re * Re + Im * Im) * win.Amplitude_Scale;

                                        double epha = item.Angle;
                                        angle = -(Math.Atan2(Im, Re) * 180 / Math.PI) + epha;


                                        // The wave has SampleRev × Rev points. For example,
                                        // SampleRev 256 and Rev 2 give 512 points, each spaced
                                        // XRange × 1000 / RPM / SampleRev apart in X, as in
                                        // PointData Time mode.
                                        int length = (int)(XScalevalue * Series);
                                        System.Windows.Point[] pt = new System.Windows.Point[length];
                                        double YScalevalue = item.amp;

                                        // Each Y is amp × magnitude × cos(2π × (RPM / XRange × nX)
                                        // × t + angle) with t = j × XRange / RPM / SampleRev, and
                                        // every point widens the bounds.
                                        for (int j = 0; j < pt.Length; j++)
                                        {
                                            pt[j].X = j * (item.XRange * 1000) / (double)item.RPM / XScalevalue;
                                            pt[j].Y = YScalevalue * m * Math.Cos(2 * Math.PI * (item.RPM / item.XRange * n) * (j * item.XRange / item.RPM / XScalevalue) + angle);

                                            WavYmin = Math.Min(pt[j].Y, WavYmin);
                                            WavYmax = Math.Max(pt[j].Y, WavYmax);
                                            WavXmin = Math.Min(pt[j].X, WavXmin);
                                            WavXmax = Math.Max(pt[j].X, WavXmax);
                                        }

                                        Keyinfo.TAG = pt;
                                        Keyinfo.TAG1 = new double[] { WavYmin, WavYmax, WavXmin, WavXmax };
                                    }
                                     break;
                             }

                             // Cached or fresh bounds only widen the item's range, so a smaller
                             // data set does not shrink bounds left over from earlier calls.
                             item.Ymin = Math.Min(WavYmin, item.Ymin);
                             item.Ymax = Math.Max(WavYmax, item.Ymax);
                             item.Xmin = Math.Min(WavXmin, item.Xmin);
                             item.Xmax = Math.Max(WavXmax, item.Xmax);

                             // PointData graphs get the raw sample value; FFTValue graphs get the
                             // rebuilt point array from TAG.
                             switch(item.Filter)
                             {
                                 case BD_ChartsDataTypes.PointData:
                                     item.Value.Add(Values.Value);
                                     break;
                                 case BD_ChartsDataTypes.FFTValue:
                                     item.Value.Add(Keyinfo.TAG);
                                     break;
                             }

                             
                             item.DataLineStyles.Add(new GraphPenStyle() { Color = Keyinfo.LineColor, LineWidth = Keyinfo.LineWidth, LineDash = Keyinfo.LineDash});
                         }
                     }
                     else if (Mode == typeof(BD_SpectrumGraph))
                     {
                         // Spectrum graphs use the same per-key cache stamp as time-base graphs,
                         // with SpectrumCalcul doing the transform. The RPM used for RPM-based X
                         // axes is read from the latest sample of Calculinfo.RPMKey, and it stays
                         // 0 when that key has no setting or no sample.
                         BD_SpectrumGraph item = Data as BD_SpectrumGraph;

                         for (int i = 0; i < item.Keyinfos.Count; i++)
                         {
                             BD_GraphKeys Keyinfo = item.Keyinfos[i];
                             if (Keyinfo == null) continue;
                             KeySetting keyset = FindKeySetting(Keyinfo.KeyInfo);
                             if (keyset == null) continue;
                             BD_DATA Values = GetOneNumberData(item, Keyinfo.KeyInfo, keyset);
                                 KeySetting RPMKeySetting = FindKeySetting(item.Calculinfo.RPMKey);
                                 double getRPM = 0;
                                 if (RPMKeySetting != null)
                                 {
                                     BD_DATA temp = GetOneNumberData(item, item.Calculinfo.RPMKey, RPMKeySetting);
                                     if(temp != null)
                                         getRPM = BD_DEFINE.iNumberData(temp.DataType, temp.Value).Value.ToDouble();
                                     else
                                         getRPM = 0;
                                 }
                             if (isBDDataValueNULL(Values)) continue;

                                 double getYMin = double.MaxValue;
                                 double getYMax = double.MinValue;
                                 double getXMin = double.MaxValue;
                                 double getXMax = double.MinValue;

                                 if (Keyinfo.LastKey == Values.Key && Keyinfo.LastCreateTime == Values.TimeData.TimeCreate && Keyinfo.LastVersion == Values.info.Version)
                                 {
                                     if (Keyinfo.TAG1 != null)
                                     {
                                         double[] Setvalue = (double[])Keyinfo.TAG1;
                                         getYMin = Setvalue[0];
                                         getYMax = Setvalue[1];
                                         getXMin = Setvalue[2];
                                         getXMax = Setvalue[3];
                                     }
                                 }
                                 else
                                 {
                                     Keyinfo.LastKey = Values.Key;
                                     Keyinfo.LastCreateTime = Values.TimeData.TimeCreate;
                                     Keyinfo.LastVersion = Values.info.Version;


                                    // SpectrumCalcul returns {points, bounds}, and these become
                                    // the new TAG and TAG1 for this key.
                                    object[] spectrumData = SpectrumCalcul(Values, item.Calculinfo, getRPM, ref getYMin, ref getYMax, ref getXMin, ref getXMax);
                                    Keyinfo.TAG = spectrumData[0];
                                     Keyinfo.TAG1 = spectrumData[1];
                                     

                                 }

                                 // In Freq mode with isBoiler set and an RPM X axis, the
                                 // horizontal range is fixed to 0–300 instead of following the
                                 // data.
                                 if(item.Calculinfo.DataTypes == BD_WaveFFTDataType.Freq&&item.Calculinfo.isBoiler && item.Calculinfo.FFType == BD_FFTXType.RPM)
                                 {
                                     item.Ymin = Math.Min(getYMin, item.Ymin);
                                     item.Ymax = Math.Max(getYMax, item.Ymax);
                                     item.Xmin = 0;
                                     item.Xmax = 300;
                                 }
                                 else
                                 {
                                     item.Ymin = Math.Min(getYMin, item.Ymin);
                                     item.Ymax = Math.Max(getYMax, item.Ymax);
                                     item.Xmin = Math.Min(getXMin, item.Xmin);
                                     item.Xmax = Math.Max(getXMax, item.Xmax);
                                 }

                                 // Value gets TAG, the cached or freshly computed point array, for
                                 // every key with a usable sample; keys skipped above add no
                                 // series.
                                 item.Value.Add(Keyinfo.TAG);
                                
                                     item.DataLineStyles.Add(new GraphPenStyle() { Color = Keyinfo.LineColor, LineWidth = Keyinfo.LineWidth, LineDash = Keyinfo.LineDash });
                                     item.DataLineStyles.Add(new GraphPenStyle() { Color = Keyinfo.LineColor, LineWidth = Keyinfo.LineWidth, LineDash = Keyinfo.LineDash });
                                 
                         }
                     }
                     break;

                // AllItem objects are built from the sample lists that GetMultiNumberData returns,
                // so their content depends on the screen's search type for the object's key.
                case BD_DataGetInfoTypes.AllItem:
                     #region ListLine

                     if (Mode == typeof(BD_TrendGraph))
                     {
                         // A trend graph's left and right series are rebuilt from scratch on each
                         // call, with one list and one style per key that has a setting. The Y and
                         // X bounds only widen from their current values; they are not reset here.
                         BD_TrendGraph item = Data as BD_TrendGraph;
                         if (item.Left_Value.Count > 0)
                             item.Left_Value.Clear();
                         if (item.Left_DataLineStyles.Count > 0)
                             item.Left_DataLineStyles.Clear();

                         for (int i = 0; i < item.YLeftDatakeys.Count; i++)
                         {
                             BD_GraphKeys Keyinfo = item.YLeftDatakeys[i];
                             KeySetting keyset = FindKeySetting(Keyinfo.KeyInfo);
                             if (keyset == null) continue;

                             // The search type of the graph's own object key is passed along, so
                             // the same key yields either the full recent list or only the
                             // range-bar cursor window, depending on the screen.
                             List<BD_DATA> Datas = GetMultiNumberData(item, Keyinfo.KeyInfo, keyset,item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));
                             if (Datas != null)
                             {
                                 for (int j = 0; j < Datas.Count; j++)
                                 {
                                     BD_DATA itemData = Datas[j];

                                     double Current = BD_DEFINE.iNumberData(itemData.DataType, itemData.Value).Value.ToDouble();
                                     item.LeftYmin = Math.Min(item.LeftYmin, Current);
                                     item.LeftYmax = Math.Max(item.LeftYmax, Current);
                                     if (itemData.TimeData != null)
                                     {
                                         // X bounds are compared as times: a sample earlier than
                                         // Xmin lowers it, and one later than Xmax raises it.
                                         if (item.Xmin >= itemData.TimeData.TimeCreate) item.Xmin = itemData.TimeData.TimeCreate;
                                         if (item.Xmax <= itemData.TimeData.TimeCreate) item.Xmax = itemData.TimeData.TimeCreate;
                                     }
                                 }
                                 item.Left_Value.Add(Datas);
                                 item.Left_DataLineStyles.Add(new GraphPenStyle() { Color = Keyinfo.LineColor, LineWidth = Keyinfo.LineWidth, LineDash = Keyinfo.LineDash });
                             }
                         }


                         if (item.Right_Value.Count > 0)
                             item.Right_Value.Clear();
                         if (item.Right_DataLineStyles.Count > 0)
                             item.Right_DataLineStyles.Clear();

                         for (int i = 0; i < item.YRightDatakeys.Count; i++)
                         {
                             BD_GraphKeys Keyinfo = item.YRightDatakeys[i];
                             KeySetting keyset = FindKeySetting(Keyinfo.KeyInfo);
                             if (keyset == null) continue;

                             List<BD_DATA> Datas = GetMultiNumberData(item, Keyinfo.KeyInfo, keyset, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));
                             if (Datas != null)
                             {
                                 for (int j = 0; j < Datas.Count; j++)
                                 {
                                     BD_DATA itemData = Datas[j];

                                     double Current = BD_DEFINE.iNumberData(itemData.DataType, itemData.Value).Value.ToDouble();
                                     item.RightYmin = Math.Min(item.RightYmin, Current);
                                     item.RightYmax = Math.Max(item.RightYmax, Current);

                                     if (itemData.TimeData != null)
                                     {
                                         if (item.Xmin >= itemData.TimeData.TimeCreate) item.Xmin = itemData.TimeData.TimeCreate;
                                         if (item.Xmax <= itemData.TimeData.TimeCreate) item.Xmax = itemData.TimeData.TimeCreate;
                                     }
                                 }
                                 item.Right_Value.Add(Datas);
                                 item.Right_DataLineStyles.Add(new GraphPenStyle() { Color = Keyinfo.LineColor, LineWidth = Keyinfo.LineWidth, LineDash = Keyinfo.LineDash });
                             }
                         }


                     }
                     else if (Mode == typeof(BD_XYGraph))
                     {
                         // An XY graph's X list sets Xmin and Xmax, and its Y list sets Ymin and
                         // Ymax, through CalculMinMaxNumber. An empty list leaves the previous
                         // bounds and series in place.
                         BD_XYGraph item = Data as BD_XYGraph;


                         #region Targets
                         KeySetting keySet = FindKeySetting(item.KeyinfoX);
                         if (keySet != null)
                         {
                             List<BD_DATA> Datas = GetMultiNumberData(item, item.KeyinfoX, keySet, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));
                             if (Datas != null && Datas.Count > 0)
                             {
                                 CalculMinMaxNumber(Datas, out item.Xmin, out item.Xmax);
                                 item.ValueX = Datas;
                             }
                         }
                         #endregion

                         #region Targeta
                         KeySetting keySeta = FindKeySetting(item.KeyinfoY);
                         if (keySeta != null)
                         {
                             List<BD_DATA> Datas = GetMultiNumberData(item, item.KeyinfoY, keySeta, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));
                             if (Datas != null && Datas.Count > 0)
                             {
                                 CalculMinMaxNumber(Datas, out item.Ymin, out item.Ymax);
                                 item.ValueY = Datas;
                             }
                         }
                         #endregion
                     }
                     else if (Mode == typeof(BD_ShaftCenterLine))
                     {
                         // Shaft centre line values become displacements from a reference: each
                         // sample becomes −(value − reference) × (1000 / sensor scale). For
                         // example, reference 2.0, sample 2.5 and X_SenSorScale 8 give 1000 / 8 =
                         // 125, a gap of 62.5 and a stored value of −62.5. The reference is RefX
                         // or RefY in Manual mode, the first sample in FirstValue mode when the
                         // list has more than two entries, and 0 otherwise.
                         BD_ShaftCenterLine item = Data as BD_ShaftCenterLine;

                         double RefX = 0;
                         double RefY = 0;
                         float xsen = 1000 / item.X_SenSorScale;
                         float ysen = 1000 / item.Y_SenSorScale;
                         #region Target_X
                         KeySetting keySet = FindKeySetting(item.KeyinfoX);

                         if (keySet != null)
                         {
                             List<BD_DATA> Datas = GetMultiNumberData(item, item.KeyinfoX, keySet, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));

                             switch (item.RefMode)
                             {
                                 case BD_RefMode.Manual:
                                     RefX = item.RefX;
                                     break;
                                 case BD_RefMode.FirstValue:
                                     try
                                     {
                                         if (Datas.Count > 2)
                                         {
                                             object Values = BD_DEFINE.iNumberData(Datas[0].DataType, Datas[0].Value).Value;
                                             if (Values != null)
                                                 RefX = Values.ToDouble();
                                         }
                                     }
                                     catch { }
                                     break;
                             }

                             // The new BD_DATA objects carry only the converted number and the
                             // Number type; the samples' time data is not kept.
                             List<BD_DATA> newsDatas = new List<BD_DATA>();
                             for (int j = 0; j < Datas.Count; j++)
                             {
                                 BD_DATA temp = Datas[j];
                                 if (temp == null) continue;
                                 object Values = BD_DEFINE.iNumberData(temp.DataType, temp.Value).Value;
                                 if (Values == null) continue;
                                 double Current = Values.ToDouble();

                                 double CurrentData = -this.CalCulGap(RefX, Current, xsen);
                                 BD_DATA temps = new BD_DATA();
                                 temps.DataType = PointDataType.Number;
                                 temps.Value = CurrentData;
                                 newsDatas.Add(temps);
                             }

                             if (newsDatas != null && newsDatas.Count > 0)
                             {
                                 CalculMinMaxNumber(newsDatas, out item.Xmin, out item.Xmax);
                                 item.ValueX = newsDatas;
                             }
                         }
                         #endregion

                         #region Target_Y
                         KeySetting keySetb = FindKeySetting(item.KeyinfoY);

                         if (keySetb != null)
                         {
                             List<BD_DATA> Datas = GetMultiNumberData(item, item.KeyinfoY, keySetb, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));

                             switch (item.RefMode)
                             {
                                 case BD_RefMode.Manual:
                                     RefY = item.RefY;
                                     break;
                                 case BD_RefMode.FirstValue:
                                     try
                                     {
                                         if (Datas.Count > 2)
                                         {
                                             object Values = BD_DEFINE.iNumberData(Datas[0].DataType, Datas[0].Value).Value;
                                             if (Values != null)
                                                 RefY = Values.ToDouble();
                                         }
                                     }
                                     catch { }
                                     break;
                             }

                             List<BD_DATA> newsDatas = new List<BD_DATA>();
                             for (int j = 0; j < Datas.Count; j++)
                             {
                                 BD_DATA temp = Datas[j];
                                 if (temp == null) continue;
                                 object Values = BD_DEFINE.iNumberData(temp.DataType, temp.Value).Value;
                                 if (Values == null) continue;
                                 double Current = Values.ToDouble();

                                double CurrentData = -this.CalCulGap(RefY, Current, ysen);

                                 BD_DATA temps = new BD_DATA();
                                 temps.DataType = PointDataType.Number;
                                 temps.Value = CurrentData;
                                 newsDatas.Add(temps);
                             }

                             if (newsDatas != null && newsDatas.Count > 0)
                             {
                                 CalculMinMaxNumber(newsDatas, out item.Ymin, out item.Ymax);
                                 item.ValueY = newsDatas;
                             }
                         }
                         #endregion
                     }
                     else if (Mode == typeof(BD_PolarGraph))
                     {
                         // Polar graphs put amplitudes from Keyinfo_Value into ValueAmp and phases
                         // from Keyinfo_Phase into ValuePhase, and null samples fall back to
                         // Scale.Min. Min and Max only widen, and both lists are appended to, not
                         // cleared, here.
                         BD_PolarGraph item = Data as BD_PolarGraph;
                         #region Target
                         KeySetting keySet = FindKeySetting(item.Keyinfo_Value);

                         if (keySet != null)
                         {

                             List<BD_DATA> Datas = GetMultiNumberData(item, item.Keyinfo_Value, keySet, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));
                             if (Datas != null && Datas.Count > 0)
                             {
                                 for (int i = 0; i < Datas.Count; i++)
                                 {
                                     BD_DATA Values = Datas[i];
                                     double Current = 0;
                                     if (Values != null)
                                     {
                                         Current = BD_DEFINE.iNumberData(Values.DataType, Values.Value).Value.ToDouble();
                                     }
                                     else
                                     {
                                         Current = item.Scale.Min;
                                     }
                                     item.Min = Math.Min(item.Min, Current);
                                     item.Max = Math.Max(item.Max, Current);
                                     item.ValueAmp.Add(Current);
                                 }
                             }
                         }

                         // DataFormat is set even when the amplitude key has no setting; keySet is
                         // then passed to NumberFormat as null.
                         item.DataFormat = System_Drawing.NumberFormat(item.Format, keySet);
                         #endregion

                         #region Target_Y
                         KeySetting keySetb = FindKeySetting(item.Keyinfo_Phase);

                         if (keySetb != null)
                         {
                             List<BD_DATA> Datas = GetMultiNumberData(item, item.Keyinfo_Phase, keySetb, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));
                             if (Datas != null && Datas.Count > 0)
                             {
                                 for (int i = 0; i < Datas.Count; i++)
                                 {
                                     BD_DATA Values = Datas[i];
                                     double Current = 0;
                                     if (Values != null)
                                     {
                                         Current = BD_DEFINE.iNumberData(Values.DataType, Values.Value).Value.ToDouble();
                                     }
                                     else
                                     {
                                         Current = item.Scale.Min;
                                     }
                                     item.ValuePhase.Add(Current);
                                 }
                             }
                         }
                         #endregion

                     }

                     #endregion

                     #region 3DGraph
                     else if (Mode == typeof(BD_3DGraph))
                     {

                         // 3D graphs turn each sample of the key into one spectrum line. Lines are
                         // computed for the time-stamp search types, or under None when the key's
                         // Real value holds data. Under None, the latest Real sample's key,
                         // creation time and version act as a cache stamp: on a match, the bounds
                         // stored in ValuesMINMAX are reused and Values is left as it is;
                         // otherwise Values and ValuesMINMAX are rebuilt.
                         BD_3DGraph item = Data as BD_3DGraph;

                         KeySetting keySeta = FindKeySetting(item.Keyinfo);

                         if (keySeta != null)
                         {
                             List<BD_DATA> Datas = GetMultiNumberData(item, item.Keyinfo, keySeta, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));
                             if (Datas != null && Datas.Count > 0)
                             {



                                 double getYMin = double.MaxValue;
                                 double getYMax = double.MinValue;
                                 double getXMin = double.MaxValue;
                                 double getXMax = double.MinValue;


                                 bool isCalcul = false;

                                 BDSearchTypes stype =  CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey);
                                 switch (stype)
                                 {
                                     case BDSearchTypes.None:
                                         BD_DATA CheckData = BD_DEFINE.FindKeyData(keySeta.Real, item.Keyinfo);
                                         isCalcul = !isBDDataValueNULL(CheckData);
                                         break;
                                     case BDSearchTypes.TimeStampRange:
                                         isCalcul = true;
                                         break;
                                     case BDSearchTypes.TimeStampPoint:
                                         isCalcul = true;
                                         break;
                                 }





                                 
                                 if (isCalcul)
                                 {

                                     // isSecurity marks a cache hit, and it can only be set under
                                     // None, so the time-stamp types always take the rebuild path.
                                     bool isSecurity = false;
                                     switch (stype)
                                     {
                                         case BDSearchTypes.None:
                                             if (item.LastKey == keySeta.Real.Key && item.LastCreateTime == keySeta.Real.TimeData.TimeCreate && item.LastVersion == keySeta.Real.info.Version)
                                             {
                                                 isSecurity = true;
                                             }
                                             break;
                                         case BDSearchTypes.TimeStampRange:
                                             break;
                                         case BDSearchTypes.TimeStampPoint:
                                             break;
                                     }

                                     if (isSecurity)
                                     {
                                         if (item.ValuesMINMAX != null && item.ValuesMINMAX.Count > 0)
                                         {
                                             for (int i = 0; i < item.ValuesMINMAX.Count; i++)
                                             {
                                                 double[] MinMax = (double[])item.ValuesMINMAX[i];
                                                 getYMin = MinMax[0];
                                                 getYMax = MinMax[1];
                                                 getXMin = MinMax[2];
                                                 getXMax = MinMax[3];
                                                 item.Ymin = Math.Min(getYMin, item.Ymin);
                                                 item.Ymax = Math.Max(getYMax, item.Ymax);
                                                 item.Xmin = Math.Min(getXMin, item.Xmin);
                                                 item.Xmax = Math.Max(getXMax, item.Xmax);
                                             }
                                         }

                                         // Z spans the sample positions 0 to count − 1, widened
                                         // from its current maximum. A single sample would give 0
                                         // to 0, so Zmax is then set to 1. The waterfall start and
                                         // end times are the creation times of the first and last
                                         // samples.
                                         item.Zmin = 0;
                                         item.Zmax = Math.Max(item.Zmax, Datas.Count - 1);

                                         if(item.Zmin == 0 && item.Zmax ==0) item.Zmax = 1;
                                         if (Datas.Count >= 2)
                                         {
                                             item.WaterFullStartTime = Datas[0].TimeData.TimeCreate;
                                             item.WaterFullEndTime = Datas[Datas.Count - 1].TimeData.TimeCreate;
                                         }
                                         else if(Datas.Count == 1)
                                         {
                                             item.WaterFullStartTime = item.WaterFullEndTime = Datas[0].TimeData.TimeCreate;
                                         }
                                     }
                                     else
                                     {
                                         
                                         switch (stype)
                                         {
                                             case BDSearchTypes.None:
                                                 item.LastKey = keySeta.Real.Key;
                                                 item.LastCreateTime = keySeta.Real.TimeData.TimeCreate;
                                                 item.LastVersion = keySeta.Real.info.Version;
                                                 break;
                                             case BDSearchTypes.TimeStampRange:
                                                 break;
                                             case BDSearchTypes.TimeStampPoint:
                                                 break;
                                         }

                                         item.Values = new List<object>();
                                         item.ValuesMINMAX = new List<object>();

                                         // RPM samples are loaded once for the whole list. Each
                                         // line then uses the RPM sample with exactly the same
                                         // creation time, failing that the first one at or after
                                         // it, and 0 when there is none.
                                         KeySetting RPMKeySetting = FindKeySetting(item.Calculinfo.RPMKey);
                                         List<BD_DATA> RPMDatas = null;
                                         if (RPMKeySetting != null)
                                             RPMDatas = GetMultiNumberData(item, item.Calculinfo.RPMKey, RPMKeySetting, item.GraphicLayer, CurrentScreenData.isDataRecevieType(item.GraphicLayer.ObjectKey));




                                         // For Water graphs the Z range and waterfall times are
                                         // set here as in the cache-hit branch, except that a
                                         // single sample leaves the times unchanged.
                                         switch (item.Type)
                                         {
                                             case BD_Chart3DTypes.Time:
                                                 break;
                                             case BD_Chart3DTypes.Water:
                                                 item.Zmin = 0;
                                                 item.Zmax = Math.Max(item.Zmax, Datas.Count - 1);

                                                 if (item.Zmin == 0 && item.Zmax == 0)
                                                 {
                                                     item.Zmax = 1;
                                                 }
                                                 if (Datas.Count >= 2)
                                                 {
                                                     item.WaterFullStartTime = Datas[0].TimeData.TimeCreate;
                                                     item.WaterFullEndTime = Datas[Datas.Count - 1].TimeData.TimeCreate;
                                                 }

                                                 break;
                                         }

                                         for (int i = 0; i < Datas.Count; i++)
                                         {
                                             BD_DATA itemData = Datas[i];

                                             double RPM = 0;

                                             if (RPMDatas != null)
                                             {
                                                 BD_DATA itemRpm = null;
                                                 for (int j = 0; j < RPMDatas.Count; j++)
                                                 {
                                                     if (RPMDatas[j].TimeData.TimeCreate == itemData.TimeData.TimeCreate)
                                                     {
                                                         itemRpm = RPMDatas[j];
                                                         break;
                                                     }
                                                 }

                                                 if (itemRpm == null)
                                                 {
                                                     for (int j = 0; j < RPMDatas.Count; j++)
                                                     {
                                                         if (RPMDatas[j].TimeData.TimeCreate >= itemData.TimeData.TimeCreate)
                                                         {
                                                             itemRpm = RPMDatas[j];
                                                             break;
                                                         }
                                                     }
                                                 }
                                                 if (itemRpm != null) RPM = BD_DEFINE.iNumberData(itemRpm.DataType, itemRpm.Value).Value.ToDouble();
                                             }


                                             // Each line goes through SpectrumCalcul separately.
                                             // getYMin and the other bounds are passed by
                                             // reference and carry over from sample to sample,
                                             // while the per-line bounds are stored in
                                             // ValuesMINMAX in the same order as Values.
                                             object[] spectrumData = SpectrumCalcul(itemData, item.Calculinfo, RPM, ref getYMin, ref getYMax, ref getXMin, ref getXMax);
                                             System.Windows.Point[] pt = (System.Windows.Point[])spectrumData[0];
                                             item.ValuesMINMAX.Add(spectrumData[1]);

                                             double[] MinMax = (double[])spectrumData[1];
                                             item.Ymin = Math.Min(MinMax[0], item.Ymin);
                                             item.Ymax = Math.Max(MinMax[1], item.Ymax);
                                             item.Xmin = Math.Min(MinMax[2], item.Xmin);
                                             item.Xmax = Math.Max(MinMax[3], item.Xmax);

                                             bool isWater = false;

                                             switch (item.Type)
                                             {
                                                 case BD_Chart3DTypes.Time:
                                                     break;
                                                 case BD_Chart3DTypes.Water:
                                                     if (item.Zmax - Datas.Count >= i)
                                                     {
                                                         if (Datas.Count == 1)
                                                         {
                                                             isWater = false;
                                                         }
                                                         else
                                                         {
                                                             if (Datas.Count < i)
                                                                 isWater = true;
                                                         }

                                                     }
                                                     break;
                                             }
                                             // Each Values entry is {point array, source sample,
                                             // RPM used, isWater flag}, kept in sample order.
                                             item.Values.Add(new object[] { pt, itemData ,RPM , isWater});
                                         }

                                     }
                                 }

                             }



                         }
                     }
                     #endregion
                     break;
            }




        }




        /// <summary>
        /// Cursor lookup for the objects named in a bar's search data. Each object key found on the
        /// current screen is refilled through SearchSubitems, using the request type the object
        /// reports from TargetBar_CheckType. For point-bar positions, the object's stored position
        /// is compared first. Only when it changed is the object's script list evaluated again, and
        /// Resultindex becomes the index of the first script whose result check returns true, or −1
        /// when none does. Any object found causes one refresh at the end.
        /// </summary>
        private void CursorFind(BD_DataGetInfo e)
        {
            bool isUpdate = false;
            for (int i = 0; i < e.SearchData.Datas.Count; i++)
            {
                string ukey = e.SearchData.Datas[i].ObjectKey;
                if (string.IsNullOrEmpty(ukey)) continue;
                // Keys are looked up on the current screen only, so objects that live on other
                // pages are skipped.
                EditorCommStruct data = BD_DEFINE.Target_FindData(CurrentScreenData, ukey);
                if (data == null) continue;

                if(e.SearchData.Type == SearchBdDataTypes.CursorPosition)
                {
                    BD_GraphicsLayer gr = BD_DEFINE.Target_GetGraphicsLayerItem(data);
                     if(gr.TempPointBarPos != e.SearchData.Pointdt)
                    {
                        gr.TempPointBarPos = e.SearchData.Pointdt;
                        string brKey = ukey;
                        if(CurrentScreenData.TotalScriptDatas != null && CurrentScreenData.TotalScriptDatas.Count > 0)
                        {
                            if (CurrentScreenData.TotalScriptDatas.ContainsKey(brKey))
                            {
                                BD_ScriptInfo item = CurrentScreenData.TotalScriptDatas[brKey];
                                if (item != null)
                                {
                                item.Resultindex = -1;

                                
                                for(int j = 0; j < item.Value.Count; j++)
                                {
                                   BD_ScriptCommon Sitem =  item.Value[j];
                                   bool isEvent = Sitem.ScirptReusltRun(item);
                                   if (isEvent)
                                   {
                                       item.Resultindex = j;
                                       isUpdate = true;
                                       break;
                                   }
                                }
                                }

                            }
                        }

                    }
                }

                // SearchSubitems runs for every object found, whether or not the position changed.
                this.SearchSubitems(data.TargetBar_CheckType(),data);
                isUpdate = true;
            }

            if (isUpdate)
            {
                // The refresh passes isinterNal false, so real-time bars are not flagged for
                // reload, and the next data request from a bar goes back to CursorFind instead of
                // rebuilding the bar.
                this.CoreTotalRefresh(null, false);
            }
        }


        /// <summary>
        /// Rebuilds a point bar's series and ranges from the keys mapped to it. For each mapped key
        /// with a setting, real-time bars take the matching recent samples, and history bars take
        /// the list stored in HistoryDatas under the setting's KeyVesion. Samples set the overall
        /// time range, and samples of mapping keys are also grouped by creation time into
        /// RecentDatas. A key goes on the left or right axis when it matches a left or right graph
        /// key on key, version, group name and type; keys that match neither still affect the time
        /// range.
        /// </summary>
        private void PointBarDataSearch(BD_PointBar item)
        {
            HwCommList<BD_GraphKeys> Keys = item.TotalDatasKeys();

            List<ObjectKeyDatas> MappingKeys = CurrentScreenData.FindMappingKeysData(Keys, item.MappingKey);

            DateTime Startdt = DateTime.MaxValue;
            DateTime Enddt = DateTime.MinValue;

            // Samples are grouped by exact creation time, so two mapping keys sampled at the same
            // instant share one entry; the same sample object is never added twice.
            SortedList<DateTime, List<BD_DATA>> newRecentDatas = new SortedList<DateTime, List<BD_DATA>>();

            item.Left_Value = new List<List<BD_DATA>>();
            item.Left_DataLineStyles = new List<GraphPenStyle>();

            item.Right_Value = new List<List<BD_DATA>>();
            item.Right_DataLineStyles = new List<GraphPenStyle>();

            // Y bounds start inverted so the first value replaces them. If no key adds a value
            // they stay at double.MaxValue and double.MinValue. With an Auto scale the 5 % padding
            // is then infinite and the range becomes −∞ to +∞.
            item.LeftYmin = double.MaxValue;
            item.RightYmin = double.MaxValue;

            item.LeftYmax = double.MinValue;
            item.RightYmax = double.MinValue;
            for (int i = 0; i < MappingKeys.Count; i++)
            {
                ObjectKeyDatas Keyinfo = MappingKeys[i];
                // Settings are looked up by key name only, as in FindKeySetting.
                KeySetting keyset = BD_DEFINE.GetKeySetting(Keyinfo.BD_Key, 0);
                if (keyset == null) continue;
                SampleDataCreate(keyset, Keyinfo.BD_Key);
                List<BD_DATA> RecentDatas = new List<BD_DATA>();

                switch (item.KeyDataTypes)
                {
                    case BD_KeyDataTypes.RealTimeType:
                        RecentDatas = BD_DEFINE.FindKeyListData(keyset.RecentList, new BD_Keyinfo() { Key = Keyinfo.BD_Key, Version = Keyinfo.Version, KeyType = Keyinfo.KeyType, GroupSubName = Keyinfo.GroupSubName });
                        break;
                    case BD_KeyDataTypes.HistoryType:
                        if (item.HistoryDatas != null)
                        {
                             if (item.HistoryDatas.ContainsKey(keyset.KeyVesion))
                                RecentDatas = item.HistoryDatas[keyset.KeyVesion];
                        }
                        break;
                }

                // A key with no samples is skipped entirely: it appears on neither axis and adds
                // nothing to the time range.
                if (RecentDatas == null || RecentDatas.Count == 0) continue;


              

                for (int j = 0; j < RecentDatas.Count; j++)
                {
                    BD_DATA itemData = RecentDatas[j];
                    // Samples without a value or time are left out of the time range and the
                    // grouping, but they still enter the axis lists below.
                    if (itemData.Value == null) continue;
                    if (itemData.TimeData == null) continue;
                    DateTime time = itemData.TimeData.TimeCreate;
                    if (Startdt > time) Startdt = time;
                    if (Enddt < time) Enddt = time;



                    // Only samples of mapping keys are grouped by time; other keys add only to the
                    // time range and the axes.
                    if (Keyinfo.isMappingKey)
                    {
                        if (!newRecentDatas.ContainsKey(time))
                        {
                            newRecentDatas.Add(time, new List<BD_DATA>() { itemData });
                        }
                        else
                        {
                            List<BD_DATA> Tempts = newRecentDatas[time];
                            if (!Tempts.Contains(itemData)) Tempts.Add(itemData);
                        }


                    }
                }


                for (int j = 0; j < item.YLeftDatakeys.Count; j++)
                {
                    BD_GraphKeys Keyitem = item.YLeftDatakeys[j];
                    if (Keyitem.KeyInfo.Key == Keyinfo.BD_Key && Keyitem.KeyInfo.Version == Keyinfo.Version && Keyitem.KeyInfo.GroupSubName == Keyinfo.GroupSubName && Keyitem.KeyInfo.KeyType == Keyinfo.KeyType)
                    {
                        // Only the first matching left key is used; a key listed on both sides
                        // appears on both axes.
                        for (int k = 0; k < RecentDatas.Count; k++)
                        {
                            BD_DATA Valuetime = RecentDatas[k];
                            double Current = BD_DEFINE.iNumberData(Valuetime.DataType, Valuetime.Value).Value.ToDouble();
                            item.LeftYmin = Math.Min(item.LeftYmin, Current);
                            item.LeftYmax = Math.Max(item.LeftYmax, Current);
                        }
                        item.Left_Value.Add(RecentDatas);
                        item.Left_DataLineStyles.Add(new GraphPenStyle() { Color = Keyitem.LineColor, LineWidth = Keyitem.LineWidth, LineDash = Keyitem.LineDash });
                        break;
                    }
                }


                for (int j = 0; j < item.YRightDatakeys.Count; j++)
                {
                    BD_GraphKeys Keyitem = item.YRightDatakeys[j];
                    if (Keyitem.KeyInfo.Key == Keyinfo.BD_Key && Keyitem.KeyInfo.Version == Keyinfo.Version && Keyitem.KeyInfo.GroupSubName == Keyinfo.GroupSubName && Keyitem.KeyInfo.KeyType == Keyinfo.KeyType)
                    {
                        for (int k = 0; k < RecentDatas.Count; k++)
                        {
                            BD_DATA Valuetime = RecentDatas[k];
                            double Current = BD_DEFINE.iNumberData(Valuetime.DataType, Valuetime.Value).Value.ToDouble();
                            item.RightYmin = Math.Min(item.RightYmin, Current);
                            item.RightYmax = Math.Max(item.RightYmax, Current);
                        }
                        item.Right_Value.Add(RecentDatas);
                        item.Right_DataLineStyles.Add(new GraphPenStyle() { Color = Keyitem.LineColor, LineWidth = Keyitem.LineWidth, LineDash = Keyitem.LineDash });
                        break;
                    }
                }


            }

            item.RecentDatas = newRecentDatas;
            item.Startdt = Startdt;
            item.Enddt = Enddt;



            // With a single time instant the range is widened by one second so the time axis has a
            // non-zero width. With no samples at all, Startdt stays MaxValue and Enddt stays
            // MinValue.
            if (item.Startdt == item.Enddt)
                item.Enddt = item.Startdt.AddSeconds(1);

            // The left axis uses Yaxis.XScale and the right axis Yaxis.YScale. Auto adds 5 % of
            // the span on each side unless the bar shows sample data; for example, values from 10
            // to 30 span 20, so the axis becomes 9 to 31. Fix replaces the data range with the
            // configured limits.
            switch (item.Yaxis.XScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        double XScaleValue = Math.Abs(item.LeftYmax - item.LeftYmin) * 0.05f;
                        item.LeftYmin = item.LeftYmin - XScaleValue;
                        item.LeftYmax = item.LeftYmax + XScaleValue;
                    }
                    break;

                case BD_AxisScaleTypes.Fix:
                        item.LeftYmin = item.Yaxis.XScale.Min;
                        item.LeftYmax = item.Yaxis.XScale.Max;
                    break;
            }

            switch (item.Yaxis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        double YScaleValue = Math.Abs(item.RightYmax - item.RightYmin) * 0.05f;
                        item.RightYmin = item.RightYmin - YScaleValue;
                        item.RightYmax = item.RightYmax + YScaleValue;
                    }
                    break;

                case BD_AxisScaleTypes.Fix:
                        item.RightYmin = item.Yaxis.YScale.Min;
                        item.RightYmax = item.Yaxis.YScale.Max;
                    break;
            }
           

        }

        /// <summary>
        /// Range-bar counterpart of PointBarDataSearch, without the grouping by time. After the
        /// time range is found, the two cursors are kept only when both already lie inside it;
        /// otherwise both are reset to the full range. For example, data from 10:00 to 11:00 with
        /// cursors at 09:30 and 10:30 resets the cursors to 10:00 and 11:00.
        /// </summary>
        private void RangeBarDataSearch(BD_RangeBar item)
        {
            HwCommList<BD_GraphKeys> Keys = item.TotalDatasKeys();
            // The bar's graph keys are resolved against its MappingKey on the current screen, as
            // for point bars.
            List<ObjectKeyDatas> MappingKeys = CurrentScreenData.FindMappingKeysData(Keys, item.MappingKey);

            DateTime Startdt = DateTime.MaxValue;
            DateTime Enddt = DateTime.MinValue;

            item.Left_Value = new List<List<BD_DATA>>();
            item.Left_DataLineStyles = new List<GraphPenStyle>();

            item.Right_Value = new List<List<BD_DATA>>();
            item.Right_DataLineStyles = new List<GraphPenStyle>();

            item.LeftYmin = double.MaxValue;
            item.RightYmin = double.MaxValue;
            item.LeftYmax = double.MinValue;
            item.RightYmax = double.MinValue;
            for (int i = 0; i < MappingKeys.Count; i++)
            {
                ObjectKeyDatas Keyinfo = MappingKeys[i];
                KeySetting keyset = BD_DEFINE.GetKeySetting(Keyinfo.BD_Key, 0);
                if (keyset == null) continue;
                SampleDataCreate(keyset, Keyinfo.BD_Key);
                List<BD_DATA> RecentDatas = new List<BD_DATA>();
                switch (item.KeyDataTypes)
                {
                    case BD_KeyDataTypes.RealTimeType:
                        RecentDatas = BD_DEFINE.FindKeyListData(keyset.RecentList, new BD_Keyinfo() { Key = Keyinfo.BD_Key, Version = Keyinfo.Version, KeyType = Keyinfo.KeyType, GroupSubName = Keyinfo.GroupSubName });
                        break;
                    case BD_KeyDataTypes.HistoryType:
                        if (item.HistoryDatas != null)
                        {
                            if (item.HistoryDatas.ContainsKey(keyset.KeyVesion))
                                RecentDatas = item.HistoryDatas[keyset.KeyVesion];
                        }
                        break;
                }

                if (RecentDatas == null || RecentDatas.Count == 0) continue;

                // Only the time range is collected here; samples are not grouped by time as in the
                // point bar.
                for (int j = 0; j < RecentDatas.Count; j++)
                {
                    BD_DATA itemData = RecentDatas[j];
                    if (itemData.Value == null) continue;
                    if (itemData.TimeData == null) continue;
                    DateTime time = itemData.TimeData.TimeCreate;
                    if (Startdt > time) Startdt = time;
                    if (Enddt < time) Enddt = time;
                }


                for (int j = 0; j < item.YLeftDatakeys.Count; j++)
                {
                    BD_GraphKeys Keyitem = item.YLeftDatakeys[j];
                    if (Keyitem.KeyInfo.Key == Keyinfo.BD_Key && Keyitem.KeyInfo.Version == Keyinfo.Version && Keyitem.KeyInfo.GroupSubName == Keyinfo.GroupSubName && Keyitem.KeyInfo.KeyType == Keyinfo.KeyType)
                    {
                        for (int k = 0; k < RecentDatas.Count; k++)
                        {
                            BD_DATA Valuetime = RecentDatas[k];
                            double Current = BD_DEFINE.iNumberData(Valuetime.DataType, Valuetime.Value).Value.ToDouble();
                            item.LeftYmin = Math.Min(item.LeftYmin, Current);
                            item.LeftYmax = Math.Max(item.LeftYmax, Current);
                        }
                        item.Left_Value.Add(RecentDatas);
                        item.Left_DataLineStyles.Add(new GraphPenStyle() { Color = Keyitem.LineColor, LineWidth = Keyitem.LineWidth, LineDash = Keyitem.LineDash });
                        break;
                    }
                }


                for (int j = 0; j < item.YRightDatakeys.Count; j++)
                {
                    BD_GraphKeys Keyitem = item.YRightDatakeys[j];
                    if (Keyitem.KeyInfo.Key == Keyinfo.BD_Key && Keyitem.KeyInfo.Version == Keyinfo.Version && Keyitem.KeyInfo.GroupSubName == Keyinfo.GroupSubName && Keyitem.KeyInfo.KeyType == Keyinfo.KeyType)
                    {
                        for (int k = 0; k < RecentDatas.Count; k++)
                        {
                            BD_DATA Valuetime = RecentDatas[k];
                            double Current = BD_DEFINE.iNumberData(Valuetime.DataType, Valuetime.Value).Value.ToDouble();
                            item.RightYmin = Math.Min(item.RightYmin, Current);
                            item.RightYmax = Math.Max(item.RightYmax, Current);
                        }
                        item.Right_Value.Add(RecentDatas);
                        item.Right_DataLineStyles.Add(new GraphPenStyle() { Color = Keyitem.LineColor, LineWidth = Keyitem.LineWidth, LineDash = Keyitem.LineDash });
                        break;
                    }
                }
            }


            item.Startdt = Startdt;
            item.Enddt = Enddt;


            // The cursor check runs before the one-second widening below. With a single instant,
            // both cursors end up at that instant while Enddt moves one second later.
            if (item.Startdt <= item.CursorPosStart && item.CursorPosStart <= item.Enddt &&
                item.Startdt <= item.CursorPosEnd && item.CursorPosEnd <= item.Enddt)
            {
            }
            else
            {
                item.CursorPosStart = item.Startdt;
                item.CursorPosEnd = item.Enddt;
            }


            if (item.Startdt == item.Enddt)
                item.Enddt = item.Startdt.AddSeconds(1);


            // Same axis rules as the point bar: XScale drives the left axis and YScale the right
            // axis.
            switch (item.Yaxis.XScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        double XScaleValue = Math.Abs(item.LeftYmax - item.LeftYmin) * 0.05f;
                        item.LeftYmin = item.LeftYmin - XScaleValue;
                        item.LeftYmax = item.LeftYmax + XScaleValue;
                    }
                    break;

                case BD_AxisScaleTypes.Fix:
                        item.LeftYmin = item.Yaxis.XScale.Min;
                        item.LeftYmax = item.Yaxis.XScale.Max;
                    break;
            }

            switch (item.Yaxis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        double YScaleValue = Math.Abs(item.RightYmax - item.RightYmin) * 0.05f;
                        item.RightYmin = item.RightYmin - YScaleValue;
                        item.RightYmax = item.RightYmax + YScaleValue;
                    }
                    break;

                case BD_AxisScaleTypes.Fix:
                        item.RightYmin = item.Yaxis.YScale.Min;
                        item.RightYmax = item.Yaxis.YScale.Max;
                    break;
            }
        }


        /// <summary>
        /// Returns {value, axis min, axis max} for one key. The axis range comes from the scale:
        /// Fix uses the scale's Min and Max; Auto uses the key setting's MinMax mode, with NotUse
        /// giving 0 to 0; no scale gives 0 to 0. The value is the latest sample from the setting
        /// looked up by key alone, whatever the key type. When it is missing, NaN or infinite, the
        /// scale minimum is used instead, and without a scale the value stays NaN.
        /// </summary>
        private double[] GetOneNumber(EditorCommStruct Data, BD_Keyinfo Keyinfo, BD_AxisScale itemScale, BD_GraphicsLayer gr, bool isSampleData)
        {
            KeySetting keyRSet = BD_DEFINE.GetKeySetting(Keyinfo.Key, 0);
            KeySetting keyset = null;
            switch (Keyinfo.KeyType)
            {
                case BD_KeyTypes.RealType:
                    keyset = keyRSet;
                    break;
                case BD_KeyTypes.target:
                    keyset = BD_DEFINE.GetKeySetting(Keyinfo);
                    break;
            }

            double getValue = double.NaN;
            double getXMin = 0;
            double getXMax = 0;
            if (itemScale != null)
            {
                switch (itemScale.ScaleType)
                {
                    case BD_AxisScaleTypes.Auto:
                        // RealType keys use the setting looked up by key alone, and target keys
                        // use the one matching the full key info. Any other key type finds no
                        // setting and takes the else branch.
                        if (keyset != null)
                        {
                            if (keyset.MinMax != null)
                            {
                                switch (keyset.MinMax.UseMinMax)
                                {
                                    case MinMaxType.NotUse:
                                        getXMin = 0;
                                        getXMax = 0;
                                        break;
                                    case MinMaxType.MinMax:
                                        getXMin = keyset.MinMax.MinSetting;
                                        getXMax = keyset.MinMax.MaxSetting;
                                        break;
                                    case MinMaxType.MinOnly:
                                        getXMin = 0;
                                        getXMax = keyset.MinMax.MinSetting;
                                        break;
                                    case MinMaxType.MaxOnly:
                                        getXMin = 0;
                                        getXMax = keyset.MinMax.MaxSetting;
                                        break;
                                }

                            }
                        }
                        else
                        {
                            // In this branch getValue is still NaN, so both bounds become NaN here
                            // and are replaced by the final value at the end of the method.
                            double OneGetValue = Math.Abs(getValue * 0.1);

                            double XScalevalue = getValue - OneGetValue;
                            double XMaxvalue = getValue + OneGetValue;

                            getXMin = XScalevalue;
                            getXMax = XMaxvalue;
                        }
                        break;

                    case BD_AxisScaleTypes.Fix:
                            getXMin = itemScale.Min;
                            getXMax = itemScale.Max;
                        break;
                }
            }


            if (keyRSet != null)
            {
                double OneGetValue = double.NaN;
                BD_DATA newItem = GetOneNumberData(Data, Keyinfo, keyRSet);
                if (newItem != null)
                {
                    OneGetValue = newItem.Value.ToDouble();
                }

                if (OneGetValue.isNaNOrInfinity())
                {
                    if (itemScale != null)
                        getValue = itemScale.Min;
                }
                else
                {
                    getValue = OneGetValue;
                }
            }
            else
            {
                // 키셋팅이 없다는 이야기는 값을 잘못 세팅했다는 겁니다.. 이럴땐 최소 Scale 적용
                if (itemScale != null) getValue = itemScale.Min;
            }


            // NaN or infinite bounds collapse to the value itself. For example, with an Auto scale
            // and no setting for the key, both bounds end equal to the scale minimum.
            if (getXMin.isNaNOrInfinity()) getXMin = getValue;
            if (getXMax.isNaNOrInfinity()) getXMax = getValue;

            return new double[] { getValue, getXMin, getXMax };
        }

        /// <summary>
        /// Finds the value range and index range of one sample's array. A precomputed ValueMinMax
        /// entry is used first when present; otherwise the array is read by element type, and X
        /// runs from 0 to the element count. For example, a double array {3, −1, 5} gives Y −1 to 5
        /// and X 0 to 3. Bool arrays give Y 0 to 1, DateTime arrays use ToUnixTimeMil of the
        /// earliest and latest times, and null, unknown, nested or empty arrays leave the ref
        /// values unchanged.
        /// </summary>
        private void CalculArrayMinMax(BD_DATA BData, ref double Ymin, ref double Ymax, ref double XMinCount, ref double XMaxcount)
        {
            // Only the first ValueMinMax entry is read.
            if (BData.ValueMinMax.Count > 0)
            {
                Ymin = BData.ValueMinMax[0].yMin;
                Ymax = BData.ValueMinMax[0].yMax;

                XMinCount = BData.ValueMinMax[0].xMin;
                XMaxcount = BData.ValueMinMax[0].xMax;
            }
            else
            {
                BDrArrayData arrdata = BD_DEFINE.IAllArrayData(BData.Value);
                switch (arrdata.Type)
                {
                    case PointDataType.NullData:
                        break;
                    case PointDataType.Unknown:
                        break;
                    case PointDataType.Bool:
                        if (arrdata.dBoolArray.Length >= 1)
                        {
                            Ymax = 1;
                            Ymin = 0;
                            XMaxcount = arrdata.dBoolArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.Byte:
                        if (arrdata.dSmallArray.Length >= 1)
                        {
                            Ymax = arrdata.dSmallArray.Max();
                            Ymin = arrdata.dSmallArray.Min();
                            XMaxcount = arrdata.dSmallArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.Short:
                        if (arrdata.dShortArray.Length >= 1)
                        {
                            Ymax = arrdata.dShortArray.Max();
                            Ymin = arrdata.dShortArray.Min();
                            XMaxcount = arrdata.dShortArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.Int:
                        if (arrdata.dIntArray.Length >= 1)
                        {
                            Ymax = arrdata.dIntArray.Max();
                            Ymin = arrdata.dIntArray.Min();
                            XMaxcount = arrdata.dIntArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.Long:
                        if (arrdata.dLongArray.Length >= 1)
                        {
                            Ymax = arrdata.dLongArray.Max();
                            Ymin = arrdata.dLongArray.Min();
                            XMaxcount = arrdata.dLongArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.Float:
                        if (arrdata.dFloatArray.Length >= 1)
                        {
                            Ymax = arrdata.dFloatArray.Max();
                            Ymin = arrdata.dFloatArray.Min();
                            XMaxcount = arrdata.dFloatArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.Double:
                        if (arrdata.dDoubleArray.Length >= 1)
                        {
                            Ymax = arrdata.dDoubleArray.Max();
                            Ymin = arrdata.dDoubleArray.Min();
                            XMaxcount = arrdata.dDoubleArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.DateTime:
                        if (arrdata.dDateTimeArray.Length >= 1)
                        {
                            Ymax = arrdata.dDateTimeArray.Max().ToUnixTimeMil();
                            Ymin = arrdata.dDateTimeArray.Min().ToUnixTimeMil();
                            XMaxcount = arrdata.dDateTimeArray.Length;
                            XMinCount = 0;
                        }
                        break;
                    case PointDataType.Array:
                        break;
                }
            }

        }

        /// <summary>
        /// Scans a sample list for its numeric range, skipping null samples and null values. An
        /// empty list, or one in which every entry is skipped, gives the inverted pair
        /// double.MaxValue and double.MinValue.
        /// </summary>
        private void CalculMinMaxNumber(List<BD_DATA> BDatas, out double min, out double max)
        {
            double Valuemin = double.MaxValue;
            double ValueMax = double.MinValue;

            if (BDatas == null || BDatas.Count == 0)
            {
                min = Valuemin;
                max = ValueMax;
                return;
            }
            for (int i = 0; i < BDatas.Count; i++)
            {
                BD_DATA itemData = BDatas[i];
                if (itemData == null) continue;
                object values = BD_DEFINE.iNumberData(itemData.DataType, itemData.Value).Value;
                if (values == null) continue;
                double getValue = values.ToDouble();
                Valuemin = Math.Min(Valuemin, getValue);
                ValueMax = Math.Max(ValueMax, getValue);
            }
            min = Valuemin;
            max = ValueMax;

        }

        /// <summary>
        /// Looks up a key setting by key name only, with 0 as the second argument, so the version,
        /// key type and group name in the key info play no part. Null key info gives null.
        /// </summary>
        private KeySetting FindKeySetting(BD_Keyinfo Value)
        {
            
            if (Value == null) return null;
            return BD_DEFINE.GetKeySetting(Value.Key, 0);
        }

        /// <summary>
        /// True when the sample or its Value is null; callers use it to skip keys without usable
        /// data.
        /// </summary>
        private static bool isBDDataValueNULL(BD_DATA BData)
        {
            bool Check = false;
            if (BData == null) Check = true;
            if (!Check)
            {
                if (BData.Value == null) Check = true;
            }
            return Check;
        }

        /// <summary>
        /// Turns one sample's array into spectrum points and bounds, returned as {Point[] points,
        /// double[] {Ymin, Ymax, Xmin, Xmax}}. The ref bounds carry values in from the caller and
        /// are widened by every point. When the sample allows temporary data, the first call stores
        /// the result array on the sample before filling it, and later calls return that stored
        /// array and its bounds without recomputing.
        /// </summary>
        private object[] SpectrumCalcul(BD_DATA BData, BD_SpectrumInfo item, double RPM, ref double Ymin, ref double Ymax, ref double Xmin, ref double Xmax)
        {
            object[] outvalues = new object[2];
            if (BData.usedTempData)
            {
                if (BData.TempData == null)
                {
                    // The same array object is filled below, so the stored reference ends up
                    // holding the finished result.
                    BData.TempData = outvalues;

                }
                else
                {
                    outvalues = (object[])BData.TempData;
                    double[] speMinMax = (double[])outvalues[1];
                    Ymin = speMinMax[0];
                    Ymax = speMinMax[1];
                    Xmin = speMinMax[2];
                    Xmax = speMinMax[3];
                    return outvalues;
                }
            }




            double[] data = new double[0];
            BDrArrayData itemArrData = BD_DEFINE.IAllArrayData(BData.Value);
            FFT _FFT = new FFT();
            // Window mapping and transform match the FFTValue branch of the time-base graph. data
            // stays empty for arrays other than double and float.
            FFTWindowType m_Size = FFTWindowType._Hanning;

            switch (item.FFTWindowType)
            {
                case BD_FFTWindowType.Hann:
                    m_Size = FFTWindowType._Hanning;
                    break;
                case BD_FFTWindowType.Hamming:
                    m_Size = FFTWindowType._Hamming;
                    break;
                case BD_FFTWindowType.Rectangle:
                    m_Size = FFTWindowType._Rectangular;
                    break;
                case BD_FFTWindowType.FlatTop:
                    m_Size = FFTWindowType._FlatTop;
                    break;
                case BD_FFTWindowType.Triangle:
                    m_Size = FFTWindowType._Triangular;
                    break;
                case BD_FFTWindowType.Bartlett:
                    m_Size = FFTWindowType._Bartlett;
                    break;
                case BD_FFTWindowType.Blackman:
                    m_Size = FFTWindowType._Blackman;
                    break;
            }

            if (itemArrData.Type == PointDataType.Double)
            {
                switch (item.DataTypes)
                {
                    case BD_WaveFFTDataType.Time:
                        _FFT.ANAL(itemArrData.dDoubleArray, out data, m_Size, true);
                        break;
                    case BD_WaveFFTDataType.Freq:
                        _FFT.ANAL(itemArrData.dDoubleArray, out data, m_Size, false);
                        break;
                }
            }
            else if (itemArrData.Type == PointDataType.Float)
            {
                switch (item.DataTypes)
                {
                    case BD_WaveFFTDataType.Time:
                        _FFT.ANAL(itemArrData.dFloatArray, out data, m_Size, true);
                        break;
                    case BD_WaveFFTDataType.Freq:
                        _FFT.ANAL(itemArrData.dFloatArray, out data, m_Size, false);
                        break;
                }
            }



            // Time mode example: SampleRev 256 and Rev 4 give 512 points at X = 0 to 511. The
            // first four points are set to 0, and each later point is AmpSize × FFTScale × the
            // length of (data[2i], data[2i+1]). An empty transform result leaves every point at
            // its default (0, 0) and the bounds unchanged.
            double getAscaleValue = item.AmpSize;
            switch (item.DataTypes)
            {
                case BD_WaveFFTDataType.Time:
                    {
                    System.Windows.Point[] pt = new System.Windows.Point[(int)(item.SampleRev * item.Rev) / 2];

                    for (int i = 0; i < pt.Length; i++)
                    {
                        if (data.Length == 0)
                            break;
                        pt[i].X = i;
                        if (i < 4)
                            pt[i].Y = 0;
                        else
                            pt[i].Y = (float)(getAscaleValue * (double)item.FFTScale * Math.Sqrt(data[i * 2] * data[i * 2] + data[i * 2 + 1] * data[i * 2 + 1]));

                        Ymin = Math.Min(pt[i].Y, Ymin);
                        Ymax = Math.Max(pt[i].Y, Ymax);
                        Xmin = Math.Min(pt[i].X, Xmin);
                        Xmax = Math.Max(pt[i].X, Xmax);
                    }

                    outvalues[0] = pt;
                    outvalues[1] = new double[] { Ymin, Ymax, Xmin, Xmax };
                    }
                    break;
                case BD_WaveFFTDataType.Freq:
                    {

                        double fAsyncFMax = item.AsyncFMax; //fmax (Hz)
                        double fAsyncLine = item.AsyncLine; //FFT's size

                        // Freq mode example: MaxFreq 800 gives 400 points, and with AsyncFMax 1000
                        // and AsyncLine 400 each step is 2.5. The last point uses its index plus
                        // one, so X runs 0, 2.5, up to 995 and then 1000 for the final point. In
                        // RPM mode each X is further divided by RPM and by 60.
                        System.Windows.Point[] pt = new System.Windows.Point[(int)(item.MaxFreq / 2)];
                        for (int i = 0; i < pt.Length; i++)
                        {
                            int temps = 0;
                            if (i == pt.Length - 1)
                                temps = i + 1;
                            else
                                temps = i;
                            switch (item.FFType)
                            {
                                case BD_FFTXType.Freq:
                                    pt[i].X = temps * (fAsyncFMax / fAsyncLine);
                                    break;
                                case BD_FFTXType.RPM:
                                    pt[i].X = temps * (fAsyncFMax / fAsyncLine) / RPM / 60;
                                    break;
                            }
                            try
                            {
                                
                                // Bins past the end of data keep Y at 0. The empty catch keeps any
                                // failure in this step from ending the loop.
                                if(data.Length > i * 2 + 1)
                                    pt[i].Y = (float)(getAscaleValue *(double)item.FFTScale * Math.Sqrt(data[i * 2] * data[i * 2] + data[i * 2 + 1] * data[i * 2 + 1]));

                            }

                            catch (Exception)
                            {
                            }

                            Ymin = Math.Min(pt[i].Y, Ymin);
                            Ymax = Math.Max(pt[i].Y, Ymax);
                            Xmin = Math.Min(pt[i].X, Xmin);
                            Xmax = Math.Max(pt[i].X, Xmax);

                            if (i > item.MaxFreq)
                            {
                                break;
                            }
                        }

                        pt = pt.Take((int)item.MaxFreq).ToArray();
                        
                        outvalues[0] = pt;
                        outvalues[1] = new double[] { Ymin, Ymax, Xmin, Xmax };
                    }
                    break;
            }

            return outvalues;
        }

        /// <summary>
        /// Scaled difference (Value − Ref) × Scale; the shaft centre line negates it. For example,
        /// Ref 1, Value 3 and Scale 50 give 100.
        /// </summary>
        private double CalCulGap(double Ref, double Value,double Scale)
        {
            return (Value - Ref) * Scale;
        }

        #region simData

        /// <summary>
        /// Called before key data is read in the bar searches and in GetMultiNumberData; it returns
        /// at once when no debugger is attached.
        /// </summary>
        private void SampleDataCreate(KeySetting keyset, string Key)
        {
            if (!Debugger.IsAttached) return;
        }
        #endregion
        #region Events


        /// <summary>
        /// Only the designer container is disposed here. Rotate-animation panels are ended through
        /// DisposeUI, not through this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.simpleGDIEditor1 = new SimpleGDIEditor();
            this.SuspendLayout();
            // 
            // simpleGDIEditor1
            // 
            this.simpleGDIEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleGDIEditor1.Location = new System.Drawing.Point(0, 0);
            this.simpleGDIEditor1.Margin = new System.Windows.Forms.Padding(0);
            this.simpleGDIEditor1.Name = "simpleGDIEditor1";
            this.simpleGDIEditor1.Size = new System.Drawing.Size(1048, 679);
            this.simpleGDIEditor1.TabIndex = 2;
            // 
            // UserBDEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleGDIEditor1);
            this.Name = "UserBDEditor";
            this.Size = new System.Drawing.Size(1048, 679);
            this.ResumeLayout(false);

        }

        #endregion




        /// <summary>
        /// Panel for an animated image object. DataRefresh loads the bitmap from the fill's
        /// resource path when the file exists and registers PannelStateAction, so "Start" and
        /// "Stop" strings sent to the object start or stop frame animation. Painting starts the
        /// animation on the first paint, advances frames and stretches the current frame over the
        /// panel. Each frame change repaints the panel until it is hidden.
        /// </summary>
        public class BD_Animation_UI : User_BDPannel
        {
            private BD_Animation DrawData;
            private BDEditorData Data;
            private UserBDEditor Main;
            public BD_Animation_UI(BD_Animation m_DrawData, BDEditorData m_Data, UserBDEditor m_Main)
            {
                DataRefresh(m_DrawData, m_Data, m_Main);
            }



            public override void DataRefresh(EditorCommStruct Value, BDEditorData m_Data, UserBDEditor m_Main)
            {
                this.DrawData = Value as BD_Animation;
                this.Data = m_Data;
                this.Main = m_Main;

                // When the file is missing, the previous bitmap, or null, is kept, and
                // isCanAnimate is computed from it.
                if (iasm.File.FileExist(this.DrawData.GraphicLayer.FigureFill.ResourcePath, true))
                {
                    this.animatedImage = new System.Drawing.Bitmap(this.DrawData.GraphicLayer.FigureFill.ResourcePath);
                }
                this.isCanAnimate = System.Drawing.ImageAnimator.CanAnimate(this.animatedImage);

                // The action replaces any earlier one on the object, so only the panel refreshed
                // last receives Start and Stop.
                this.DrawData.PannelStateAction = (string s) =>
                {
                    if (s == "Start")
                    {
                        this.AnimateImageStart();
                    }
                    else if(s == "Stop")
                    {
                        this.AnimateImageStop();
                    }
                };

                base.DataRefresh(Value, m_Data, m_Main);
            }

            System.Drawing.Bitmap animatedImage = null;
            bool currentlyAnimating = false;

            bool isCanAnimate = false;
            /// <summary>
            /// Draws the current frame of the animated image.
            /// </summary>
            /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
            protected override void OnPaint(PaintEventArgs e)
            {
                
                // Only animatable images are drawn; a still image or a missing file leaves the
                // panel unpainted here.
                if (animatedImage != null && isCanAnimate)
                {
                    Var.RenderOption(e.Graphics,RenderTypes.HightQuanlity);

                    this.AnimateImageStart();

                    // Begin the animation only once.

                    ImageAnimator.UpdateFrames();
                    e.Graphics.DrawImage(animatedImage, new System.Drawing.RectangleF(0, 0, this.Width, this.Height));
                }
            }

            /// <summary>
            /// Starts animating the image.
            /// </summary>
            public void AnimateImageStart()
            {
                // currentlyAnimating keeps the frame handler from being registered twice. A new
                // EventHandler for the same method and instance compares equal to the registered
                // one, which is how StopAnimate below finds it.
                if (!currentlyAnimating)
                {
                    ImageAnimator.Animate(animatedImage, new EventHandler(OnFrameChanged));
                    currentlyAnimating = true;
                }
            }

            /// <summary>
            /// Stops animating the image.
            /// </summary>
            public void AnimateImageStop()
            {

                if (currentlyAnimating)
                {
                    ImageAnimator.StopAnimate(animatedImage, new EventHandler(OnFrameChanged));
                    currentlyAnimating = false;
                }
            }



            /// <summary>
            /// Handles the frame change of the animated image.
            /// </summary>
            /// <param name="o">The source of the event.</param>
            /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
            private void OnFrameChanged(object o, EventArgs e)
            {
                // A hidden panel stops animating on its next frame change, and its next paint
                // starts the animation again.
                if (!this.Visible) this.AnimateImageStop();
                // Force a call to the Paint event handler.
                this.Invalidate();
            }
            /// <summary>
            /// Finalizer: stops the animation and disposes the bitmap when the panel is collected.
            /// </summary>
            ~BD_Animation_UI()
            {
                ImageAnimator.StopAnimate(animatedImage, new System.EventHandler(this.OnFrameChanged));

                if (animatedImage != null)
                    animatedImage.Dispose();
            }
        }
        /// <summary>
        /// Panel that embeds the main window of a program started from the application folder. All
        /// instances share one static socket server, started by the first DataRefresh on Port;
        /// connected clients receive the current key value as text. Once the panel is shown,
        /// ProcessCheck starts the program with a comma-separated argument line, and Run waits for
        /// it, reparents its window into the panel and keeps it centred as a square. Clear ends
        /// what DrawData.pr refers to and stops the shared server.
        /// </summary>
        public class BD_RotateAnimation_UI : User_BDPannel
        {


            /// <summary>
            /// Static, so one server and one port serve every rotate-animation panel. Its event
            /// handlers are bound to the instance that created it, so a CoreClientSend triggered by
            /// ClientInfoChanged reads that instance's DrawData.
            /// </summary>
            static SocketServer m_server;

            private BD_RotateAnimation DrawData;
            private BDEditorData Data;
            private UserBDEditor Main;
            /// <summary>
            /// Port the shared server listens on; it is also the first field of the argument line
            /// passed to the started program.
            /// </summary>
            private int Port = 7845;

            /// <summary>
            /// True until Run has embedded the window; while it is true, OnPaint draws a loading
            /// box.
            /// </summary>
            private bool isProgramLoading = true;

            private bool isShown = false;
            public BD_RotateAnimation_UI(BD_RotateAnimation m_DrawData, BDEditorData m_Data, UserBDEditor m_Main)
            {
                DataRefresh(m_DrawData, m_Data, m_Main);
                
                // Shown is subscribed after the first DataRefresh, which therefore starts nothing,
                // since isShown is still false then.
                base.Shown += new EventHandler(BD_RotateAnimation_UI_Shown);
            }

           



            public override void DataRefresh(EditorCommStruct Value, BDEditorData m_Data, UserBDEditor m_Main)
            {
                this.DrawData = Value as BD_RotateAnimation;

                this.Data = m_Data;
                this.Main = m_Main;

               

                // Only the first instance creates and starts the server. A start failure shows the
                // error message, and the server object is kept anyway, so later instances do not
                // try again.
                if (m_server == null)
                {
                m_server = new SocketServer();
                m_server.CONFIG.UseKeepAlive = false;
                m_server.CONFIG.KeepAliveResponseTime = 300;
                m_server.CONFIG.KeepAliveTime = 10;
                m_server.CONFIG.MaxKeepAliveRetry = 3;
                m_server.ClientConnectAuth += new ClientConnectAuthEventHandler(m_server_ClientConnectAuth);
                m_server.ClientInfoChanged += new ClientInfoChangedEventHandler(m_server_ClientInfoChanged);
                m_server.OnReceiveServer += new OnReceiveServerEventHandler(m_server_OnReceiveServer);
                m_server.OnCommError += new OnCommErrorEventHandler(m_server_OnCommError);
                ServerStartResult result = m_server.StartServer(Port, false);
                if (result.isSuccess)
                {

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(result.ErrorMessage);
                }
                }






                // DataRefresh sets the loading flag again. ProcessCheck runs from here only once
                // the panel has been shown; the Shown handler covers the first time.
                isProgramLoading = true;
                if(isShown)
                    ProcessCheck();
                
            }


            /// <summary>
            /// Every connection request gets the same fixed identity fields and AUTH_SUCCESS,
            /// whatever product or client ID it carries.
            /// </summary>
            private void m_server_ClientConnectAuth(object sender, ClientConnectAuthEventArgs e)
            {
                string productid = e.RequestInfo.ProductID.ToTrimLower();


                string originclientid = e.RequestInfo.ClientID;
                string clientid = e.RequestInfo.ClientID.ToTrimLower();
                string clientip = e.RequestInfo.ClientIP;

                e.ClientName = "Test";
                e.ClientCompany = "SampleCompany";
                e.ClientNickName = "SampleCompany";
                e.ClientType = "123";
                e.SiteKey = "SiteKey";
                e.ServiceKey = "ServiceKey";
                e.ResultMessage = "ResultMessage";
                e.ClientSerial = "시리얼";
                e.ResultCode = AuthResultCode.AUTH_SUCCESS;
            }

            /// <summary>
            /// Sends the current value to a client whenever the server reports a change in that
            /// client's information, so the client does not wait for the next refresh.
            /// </summary>
            private void m_server_ClientInfoChanged(object sender, ClientInfoChangedEventArgs e)
            {
                CoreClientSend(e.ClientInfo);
            }

            private void m_server_OnReceiveServer(object sender, OnReceiveServerEventArgs e)
            {
            }

            private void m_server_OnCommError(object sender, OnCommErrorEventArgs e)
            {
            }



            /// <summary>
            /// Called from CoreTotalRefresh for this panel. It sends the current value only to the
            /// first connected client whose ClientID equals the object's key.
            /// </summary>
            public void SendData()
            {
                if (m_server == null) return;
                if (m_server.DATA.Clients.Count == 0) return;
                for (int i = 0; i < m_server.DATA.Clients.Count; i++)
                {
                    ClientSocketInfo itema = m_server.DATA.Clients[i];
                    if (itema.ClientID == this.DrawData.GraphicLayer.ObjectKey)
                    {

                        CoreClientSend(itema);
                        break;
                    }
                }

            }

            /// <summary>
            /// The value is the latest sample of DrawData.Key, or 0 when the key has no setting,
            /// sample or value. It is sent as the text of the float, with 1000 as the second Send
            /// argument.
            /// </summary>
            private void CoreClientSend(ClientSocketInfo info)
            {
                double getValue = 0;
                KeySetting keyset = this.Main.FindKeySetting(this.DrawData.Key);
                if (keyset != null)
                {
                    BD_DATA newItem = this.Main.GetOneNumberData(this.DrawData, this.DrawData.Key, keyset);
                    if (newItem != null)
                    {
                        if (newItem.Value != null)
                            getValue = newItem.Value.ToDouble();
                    }
                }
                m_server.Send(info, 1000, ((float)getValue).ToString());
            }


            /// <summary>
            /// While loading, the rectangle from ClientRectangle.Compact(3) is filled light gray,
            /// outlined, and given a loading text before the base painting runs.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                if (isProgramLoading)
                {
                    RectangleF rt = ClientRectangle.Compact(3);
                    e.Graphics.FillRectangle(Brushes.LightGray, rt);
                    e.Graphics.DrawRectangle(Pens.Black, rt);
                    e.Graphics.DrawString("Display Loding.....", new Font("tahoma", 12), Brushes.Black, new PointF(4, 4));

                }
                base.OnPaint(e);
            }

            /// <summary>
            /// Starts the program only while DrawData.pr is null, so a revisit or a second refresh
            /// does not launch it again. The argument line is: port, object key, the fixed text
            /// 1234, the back, middle and fore image paths (each empty unless its fill mode is
            /// LocalFile), direction "1" for Right or "0" for Left (with "1" as the default), then
            /// the three margins. Run is started on a background task.
            /// </summary>
            private void ProcessCheck()
            {
                if (this.DrawData.pr == null)
                {
                    string BackMode = "";
                    if (this.DrawData.Backward.FillMode == BD_FillMode.LocalFile)
                        BackMode = this.DrawData.Backward.ResourcePath;

                    string MiddleMode = "";
                    if (this.DrawData.Middle.FillMode == BD_FillMode.LocalFile)
                        MiddleMode = this.DrawData.Middle.ResourcePath;

                    string ForwardMode = "";
                    if (this.DrawData.Foreward.FillMode == BD_FillMode.LocalFile)
                        ForwardMode = this.DrawData.Foreward.ResourcePath;

                    string Direct = "1";
                    switch (this.DrawData.Direct)
                    {
                        case BD_AniRotateDiect.Right:
                            Direct = "1";
                            break;
                        case BD_AniRotateDiect.Left:
                            Direct = "0";
                            break;
                    }

                    string Datainfo = Port.ToString() + "," + this.DrawData.GraphicLayer.ObjectKey + ",1234," + BackMode + "," + MiddleMode + "," + ForwardMode + "," + Direct + "," + this.DrawData.Back_Margin + "," + this.DrawData.Middle_Margin + "," + this.DrawData.Fore_Margin;
                    iasm.TaskEx(() => { Run(Datainfo); });

                }
                else
                {
                }
            }

            /// <summary>
            /// On first show the panel is marked shown and the program is started; later
            /// DataRefresh calls start it directly.
            /// </summary>
            private void BD_RotateAnimation_UI_Shown(object sender, EventArgs e)
            {
                isShown = true;
                ProcessCheck();
            }
            
            /// <summary>
            /// Called from DisposeUI. CloseMainWindow, Kill and Dispose on DrawData.pr each run in
            /// their own try, so one failure, shown in a message box, does not skip the others; the
            /// field is then cleared. The shared server is stopped and set to null, so the next
            /// DataRefresh of any rotate-animation panel creates and starts a new one.
            /// </summary>
            public void Clear()
            {
                if (this.DrawData.pr != null)
                {
                    try
                    {
                        this.DrawData.pr.CloseMainWindow();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("BD_RotateAnimation" + ex.Message);
                    }

                    try
                    {
                        this.DrawData.pr.Kill();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("BD_RotateAnimation" + ex.Message);
                    }

                    try
                    {

                    this.DrawData.pr.Dispose();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("BD_RotateAnimation" + ex.Message);
                    }
                    this.DrawData.pr = null;
                }

                if (m_server != null)
                {
                    m_server.StopServer();
                    m_server = null;
                }
            }

            /// <summary>
            /// Runs on a background task. It starts the executable named by
            /// System_Drawing.Program_BDEditor_Animation from the application folder, then scans
            /// the system process list, calling Sleep(500, true) between scans, until an entry with
            /// the Id of DrawData.pr appears. Inside InvokeEx it removes the window's caption,
            /// makes this panel its parent, sizes it and clears the loading state. isRun then ends
            /// the loop.
            /// </summary>
            private void Run(string Datainfo)
            {
                bool isRun = false;
                this.DrawData.pr = iasm.Process.RunProcess(iasm.Module.AppPath() + @"\" + System_Drawing.Program_BDEditor_Animation + ".exe", Datainfo);
                iasm.Process.Sleep(2);
                while (true)
                {
                    Process[] processes = System.Diagnostics.Process.GetProcesses();
                    foreach (Process p in processes)
                    {
                        if (this.DrawData.pr == null) break;
                        if (p.Id == this.DrawData.pr.Id)
                        {
                            this.InvokeEx(() =>
                            {
                                int GWL_STYLE = -16;
                                int WS_BORDER = 0x00800000;
                                int WS_DLGFRAME = 0x00400000;
                                int WS_CAPTION = (WS_BORDER | WS_DLGFRAME);

                                int temprr = API.GetWindowLong(this.DrawData.pr.MainWindowHandle, GWL_STYLE);
                                API.SetWindowLong(this.DrawData.pr.MainWindowHandle, GWL_STYLE, temprr & ~WS_CAPTION); //remove control box.

                                API.SetParent(this.DrawData.pr.MainWindowHandle, this.Handle);

                                int space = 0;
                                int twidth = this.Width - (space * 2);
                                int theight = this.Height - (space * 2);
                                // The window is a centred square whose side is the smaller of the
                                // panel's width and height. For example, a 300 by 200 panel gets a
                                // 200 by 200 window at (50, 0).
                                int tblock = Math.Min(twidth, theight);
                                System.Drawing.Point nalLocation = new System.Drawing.Point((space) + (int)((this.Width - tblock) / 2.0), (space) + (int)((this.Height - tblock) / 2.0));
                                System.Drawing.Size nalSize = new System.Drawing.Size(tblock, tblock);

                                API.MoveWindow(this.DrawData.pr.MainWindowHandle, nalLocation.X, nalLocation.Y, nalSize.Width, nalSize.Height, true);

                                // Resize keeps the same square layout; once DrawData.pr has been
                                // cleared, the handler skips MoveWindow.
                                this.Resize += (sender, ex) =>
                                {
                                    space = 0;
                                    twidth = this.Width - (space * 2);
                                    theight = this.Height - (space * 2);
                                    tblock = Math.Min(twidth, theight);
                                    nalLocation = new System.Drawing.Point((space) + (int)((this.Width - tblock) / 2.0), (space) + (int)((this.Height - tblock) / 2.0));
                                    nalSize = new System.Drawing.Size(tblock, tblock);
                                    if(this.DrawData.pr != null)
                                    API.MoveWindow(this.DrawData.pr.MainWindowHandle, nalLocation.X, nalLocation.Y, nalSize.Width, nalSize.Height, true);
                                };

                                // Clearing the flag and calling Refresh removes the loading box
                                // now that the window is in place.
                                isProgramLoading = false;
                                this.Refresh();
                                isRun = true;
                            });
                        }
                    }

                    if (isRun) break;
                    iasm.Process.Sleep(500, true);
                }
            }

        }

        /// <summary>
        /// Panel for a clickable screen switch. It paints through DrawScreenSwitch using the
        /// switch's hover, click and selected state. On a left click or double click it performs
        /// the switch's action: open a page of the multi-page screen, raise ScreenMoveEvent, or
        /// select an image in a linked image-slider panel.
        /// </summary>
        public class BD_ScreenSwitch_UI : User_BDPannel
        {
            private BD_ScreenSwitch DrawData;
            private BDEditorData Data;
            private UserBDEditor Main;
            private bool isClick = false;
            public BD_ScreenSwitch_UI(BD_ScreenSwitch m_DrawData, BDEditorData m_Data, UserBDEditor m_Main)
            {
                DataRefresh(m_DrawData, m_Data, m_Main);
            }

            public override void DataRefresh(EditorCommStruct Value, BDEditorData m_Data, UserBDEditor m_Main)
            {
                this.DrawData = Value as BD_ScreenSwitch;
                this.Data = m_Data;
                this.Main = m_Main;

                // btn holds the mouse state used when drawing, and it is created on the first
                // refresh.
                if (this.DrawData.btn == null)
                    this.DrawData.btn = new DrawButtonInfo("", MouseEventFlag.None);

                switch (this.DrawData.SwitchType)
                {
                    case BD_SwitchTypes.CurrentScreencontrol:

                        break;
                    case BD_SwitchTypes.ScreenMoveKeycontrol:
                        break;
                    // An image-slider switch becomes selected when the panel linked by
                    // ImageSliderMappingKey shows this switch's 1-based ImageSliderIndex. For
                    // example, index 3 matches SelectIndex 2. A non-matching state does not clear
                    // a selection that is already set.
                    case BD_SwitchTypes.ImageSliderKeycontrol:
                        {
                            for (int i = 0; i < Main.CurrentScreenData.AllObjects.Count; i++)
                            {
                                EditorCommStruct item = Main.CurrentScreenData.AllObjects[i];
                                System.Type Mode = item.GetType();

                                if (Mode == typeof(BD_Pannel))
                                {
                                    BD_Pannel itema = item as BD_Pannel;
                                    if (itema.GraphicLayer.ObjectKey == this.DrawData.ImageSliderMappingKey)
                                    {
                                        if (itema.SelectIndex == this.DrawData.ImageSliderIndex - 1)
                                        {
                                            this.DrawData.isSelectedbtn = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }


                base.DataRefresh(Value, m_Data, m_Main);
            }


            protected override void OnPaint(PaintEventArgs ex)
            {

                // A fresh ItemPaintArgs sized to the panel at scale 1 lets the shared drawing code
                // paint the switch in panel coordinates.
                ex.Graphics.Clear(System.Drawing.Color.White);

                Rect AllArea = new Rect(0, 0, this.Width, this.Height);
                ItemPaintArgs e = new ItemPaintArgs(new GraphicData(new System.Windows.Size(this.Width, this.Height), null, 1d, 1d) { VisibleSize = new System.Windows.Size(this.Width, this.Height) }, ex.Graphics, DrawingItemType.Control, AllArea, new MathMainData());

                Rect destArea1 = new Rect(AllArea.X, AllArea.Y, AllArea.Width, AllArea.Height);

                e.DrawScreenSwitch(destArea1, this.DrawData, this.Data);

                base.OnPaint(ex);
            }


            /// <summary>
            /// Hover sets the button state to MouseMove with a hand cursor; leaving restores None
            /// and the arrow cursor.
            /// </summary>
            protected override void OnMouseEnter(EventArgs e)
            {
                DrawData.btn.Type = MouseEventFlag.MouseMove;


                this.Cursor = Cursors.Hand;

                DrawRefresh();
            }
            protected override void OnMouseLeave(EventArgs e)
            {
                DrawData.btn.Type = MouseEventFlag.None;

                DrawRefresh();

                this.Cursor = Cursors.Arrow;
            }


            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (isClick) return;
                DrawData.btn.Type = MouseEventFlag.MouseMove;

                DrawRefresh();
            }

            /// <summary>
            /// Buttons other than the left one only set and clear isClick; the action runs for the
            /// left button only.
            /// </summary>
            protected override void OnMouseClick(MouseEventArgs e)
            {
                isClick = true;
                if (e.Button == MouseButtons.Left)
                {
                    DrawData.btn.Type = MouseEventFlag.MouseClick;
                    ClickRun();
                }
                isClick = false;
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                isClick = true;
                if (e.Button == MouseButtons.Left)
                {
                    DrawData.btn.Type = MouseEventFlag.MouseDoubleClick;
                    ClickRun();
                }
                isClick = false;
            }

            private void ClickRun()
            {
                switch (this.DrawData.SwitchType)
                {
                    // The page whose MultiPageUkey equals this switch's MultiPageKey is shown.
                    // When that page reports isSimDataInit false, SimDataInit runs and its point
                    // and range bars are loaded too. On every visit, the page's switches of this
                    // type are re-marked so that only those with the same MultiPageKey are
                    // selected. Scripts then run for the page, and a refresh with the internal
                    // flag follows. When no page matches, nothing is shown or refreshed.
                    case BD_SwitchTypes.CurrentScreencontrol:
                        {
                            DrawData.isSelectedbtn = false;

                            for (int i = 0; i < this.Main.MainScreenData.MultiPageScreenData.Count; i++)
                            {

                                if (this.Main.MainScreenData.MultiPageScreenData[i].MultiPageUkey == this.DrawData.MultiPageKey)
                                {
                                    // ChangeScreen shows the page copy built in LoadData and
                                    // reuses its existing panels.
                                    this.Main.ChangeScreen(this.Main.MainScreenData.MultiPageScreenData[i]);
                                    bool isFirscreen = false;
                                    if (this.Main.CurrentScreenData != null)
                                    {
                                        if (!this.Main.CurrentScreenData.isSimDataInit)
                                        {
                                            this.Main.CurrentScreenData.SimDataInit();
                                            isFirscreen = true;
                                        }
                                    }


                                    for (int j = 0; j < this.Main.CurrentScreenData.AllObjects.Count; j++)
                                    {

                                        EditorCommStruct item = this.Main.CurrentScreenData.AllObjects[j];
                                        System.Type Mode = item.GetType();

                                        if (Mode == typeof(BD_ScreenSwitch))
                                        {
                                            BD_ScreenSwitch itema = item as BD_ScreenSwitch;

                                            if (itema.SwitchType != this.DrawData.SwitchType) continue;

                                            if (this.DrawData.MultiPageKey == itema.MultiPageKey)
                                                itema.isSelectedbtn = true;
                                            else
                                                itema.isSelectedbtn = false;
                                        }
                                        // The bar reload below applies only when SimDataInit ran
                                        // just now; switch selection is updated on every visit.
                                        if (isFirscreen == false) continue;
                                        if (Mode == typeof(BD_PointBar))
                                        {
                                            BD_PointBar itema = item as BD_PointBar;

                                            if (itema != null)
                                                this.Main.PointBarDataSearch(itema);
                                        }
                                        else if (Mode == typeof(BD_RangeBar))
                                        {
                                            BD_RangeBar itema = item as BD_RangeBar;
                                            if (itema != null)
                                                this.Main.RangeBarDataSearch(itema);
                                        }

                                    }
                                    if (this.Main.ScriptRunEvent != null)
                                        this.Main.ScriptRunEvent(this.Main.CurrentScreenData);

                                    // The internal flag marks the page's real-time bars, so their
                                    // next data request reloads them.
                                    this.Main.CoreTotalRefresh(null, true);
                                    break;
                                }
                            }
                        }
                        break;
                    case BD_SwitchTypes.ScreenMoveKeycontrol:
                        if (this.Main.ScreenMoveEvent != null)
                            this.Main.ScreenMoveEvent(DrawData.ScreenMoveKey);
                        break;
                    // In Single mode this switch is selected and the change is applied to the
                    // current screen. In MultiPage mode every page gets the change, with the
                    // switch found on each page by its object key; all pages come from one
                    // serialised screen and keep the same keys. A refresh with the internal flag
                    // follows.
                    case BD_SwitchTypes.ImageSliderKeycontrol:
                        {


                            switch (Main.MainScreenData.Option)
                            {
                                case BD_ScreenOptions.Single:
                                    {
                                        this.DrawData.isSelectedbtn = true;
                                        ImageSliderKeyChange(Main.CurrentScreenData, this.DrawData);
                                    }
                                    break;
                                case BD_ScreenOptions.MultiPage:
                                    for (int i = 0; i < Main.MainScreenData.MultiPageScreenData.Count; i++)
                                    {

                                        BD_ScreenData itemPage = Main.MainScreenData.MultiPageScreenData[i];
                                        if (itemPage == null) continue;

                                        BD_ScreenSwitch CurrentScreenSwitch = null;
                                        for (int j = 0; j < itemPage.AllObjects.Count; j++)
                                        {
                                            BD_ScreenSwitch itemSc = itemPage.AllObjects[j] as BD_ScreenSwitch;
                                            if (itemSc == null) continue;
                                            if (itemSc.GraphicLayer.ObjectKey == this.DrawData.GraphicLayer.ObjectKey)
                                            {
                                                itemSc.isSelectedbtn = true;
                                                CurrentScreenSwitch = itemSc;
                                                break;
                                            }
                                        }


                                        if (CurrentScreenSwitch != null)
                                            ImageSliderKeyChange(itemPage, CurrentScreenSwitch);

                                    }
                                    break;
                            }



                            Main.CoreTotalRefresh(null, true);
                        }
                        break;
                }
            }


            /// <summary>
            /// Applies an image-slider selection to one screen. Other slider switches bound to the
            /// same mapping key are deselected, and repainted if they had been selected. The linked
            /// panel's SelectIndex becomes ImageSliderIndex minus one; for example,
            /// ImageSliderIndex 2 sets SelectIndex 1.
            /// </summary>
            private void ImageSliderKeyChange(BD_ScreenData ScData, BD_ScreenSwitch CheckDrawData)
            {

                for (int j = 0; j < ScData.AllObjects.Count; j++)
                {

                    EditorCommStruct item = ScData.AllObjects[j];
                    System.Type Mode = item.GetType();

                    if (Mode == typeof(BD_ScreenSwitch))
                    {
                        BD_ScreenSwitch itema = item as BD_ScreenSwitch;

                        if (itema.SwitchType != CheckDrawData.SwitchType) continue;

                        if (CheckDrawData.GraphicLayer.ObjectKey != itema.GraphicLayer.ObjectKey)
                        {
                            if (CheckDrawData.ImageSliderMappingKey == itema.ImageSliderMappingKey)
                            {
                                bool BA = false;
                                if (itema.isSelectedbtn) BA = true;
                                itema.isSelectedbtn = false;
                                if (BA)
                                {
                                    if (itema.Pannel != null)
                                        itema.Pannel.Refresh();
                                }
                            }
                        }
                    }
                    else if (Mode == typeof(BD_Pannel))
                    {
                        BD_Pannel itema = item as BD_Pannel;

                        if (CheckDrawData.ImageSliderMappingKey == itema.GraphicLayer.ObjectKey)
                            itema.SelectIndex = CheckDrawData.ImageSliderIndex.ToInteger() - 1;
                    }
                }



            }
        }
        /// <summary>
        /// Panel that draws a point bar and forwards its mouse input to the bar's CursorEvent
        /// together with the main editor, repainting after each event. Its drawing requests data
        /// through the main control's e_ItemSerachData.
        /// </summary>
        public class BD_PointBar_UI : User_BDPannel
        {
            private BD_PointBar DrawData;
            private BDEditorData Data;
            private UserBDEditor Main;
            public BD_PointBar_UI(BD_PointBar m_DrawData, BDEditorData m_Data, UserBDEditor m_Main)
            {
                DataRefresh(m_DrawData, m_Data, m_Main);
            }


            public override void DataRefresh(EditorCommStruct Value, BDEditorData m_Data, UserBDEditor m_Main)
            {
                this.DrawData = Value as BD_PointBar;
                this.Data = m_Data;
                this.Main = m_Main;



                base.DataRefresh(Value, m_Data, m_Main);
            }

            protected override void OnPaint(PaintEventArgs ex)
            {

                ex.Graphics.Clear(System.Drawing.Color.White);

                Rect AllArea = new Rect(0, 0, this.Width, this.Height);
                ItemPaintArgs e = new ItemPaintArgs(new GraphicData(new System.Windows.Size(this.Width, this.Height), null, 1d, 1d) { VisibleSize = new System.Windows.Size(this.Width, this.Height) }, ex.Graphics, DrawingItemType.Control, AllArea, new MathMainData());
                // Same remove-then-add pattern as the main paint handler, so these fresh arguments
                // carry one data-request subscription.
                e.ItemSerachData -= new ItemPaintArgs.ItemSerachDataEventHandler(Main.e_ItemSerachData);
                e.ItemSerachData += new ItemPaintArgs.ItemSerachDataEventHandler(Main.e_ItemSerachData);
                Rect destArea1 = new Rect(AllArea.X, AllArea.Y, AllArea.Width, AllArea.Height);


                // Below 720 by 70 pixels, only a centred static message text is drawn instead of
                // the bar.
                if (destArea1.Width < 720 || destArea1.Height < 70)
                {
                    e.FillRectangle(Brushes.White, destArea1, false);
                    System_Drawing.BD_DrawTextDraw(e, destArea1, new BD_DrawText() { GraphicLayer = new BD_GraphicsLayer() { Char = new BD_CharSetting() { Data = new BD_CharData() { DataType = BD_CharDataType.Static, StaticText = iasm.Module.GetAppResource("", "크기가 작습니다.", "", "", "") }, Display = new BD_CharDisplay() { ForeColor = System.Drawing.Color.Black, FontName = "나눔고딕", FontSizes = 10, HorizontalAlign = BD_HAlign.Align_Center, VertialAlign = BD_VAlign.Align_Center } } } }, this.Data);
                }
                else
                {
                    // The first two MathMainData arguments are fixed at 0 and 100. The left values
                    // use the LeftYmin–LeftYmax range, the right values the y1 range, and the time
                    // axis runs from Startdt to Enddt as set by PointBarDataSearch.
                    e.DrawPointBar(destArea1, this.DrawData, new MathMainData(0, 100, this.DrawData.LeftYmin, this.DrawData.LeftYmax) { xdtMin = this.DrawData.Startdt, xdtMax = this.DrawData.Enddt, y1Max = this.DrawData.RightYmax, y1Min = this.DrawData.RightYmin },
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Xaxis.XLargeRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Xaxis.XSmallRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.XLargeRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.XSmallRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.YLargeRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.YSmallRuler), this.Data);
                }
                base.OnPaint(ex);
            }

            /// <summary>
            /// MouseDown, MouseMove, MouseUp and MouseClick are all forwarded the same way, with
            /// the pointer position in panel coordinates and the main editor as the second
            /// argument, and the panel repaints after each one.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseDown,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);

                this.DrawRefresh();

                base.OnMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseMove,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);

                this.DrawRefresh();

                base.OnMouseMove(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseUp,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);

                this.DrawRefresh();

                base.OnMouseUp(e);

            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseClick,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);

                this.DrawRefresh();

                base.OnMouseClick(e);
            }
        }
        /// <summary>
        /// Range-bar panel with the same painting and mouse forwarding as the point-bar panel. Its
        /// minimum size is smaller, 300 by 70, and in history mode it tracks hover over the range
        /// setting button.
        /// </summary>
        public class BD_RangeBar_UI : User_BDPannel
        {
            private BD_RangeBar DrawData;
            private BDEditorData Data;
            private UserBDEditor Main;
            /// <summary>
            /// These two flags record which side of btn_RangeSettingArea the pointer was last seen
            /// on, so the hover repaint happens only when the pointer crosses the edge, not on
            /// every move.
            /// </summary>
            private bool isContainSetting = false;
            private bool isContainNotSetting = false;
            public BD_RangeBar_UI(BD_RangeBar m_DrawData, BDEditorData m_Data, UserBDEditor m_Main)
            {
                DataRefresh(m_DrawData, m_Data, m_Main);
            }


            public override void DataRefresh(EditorCommStruct Value, BDEditorData m_Data, UserBDEditor m_Main)
            {
                this.DrawData = Value as BD_RangeBar;
                this.Data = m_Data;
                this.Main = m_Main;



                base.DataRefresh(Value, m_Data, m_Main);
            }

            protected override void OnPaint(PaintEventArgs ex)
            {

                ex.Graphics.Clear(System.Drawing.Color.White);

                Rect AllArea = new Rect(0, 0, this.Width, this.Height);
                ItemPaintArgs e = new ItemPaintArgs(new GraphicData(new System.Windows.Size(this.Width, this.Height), null, 1d, 1d) { VisibleSize = new System.Windows.Size(this.Width, this.Height) }, ex.Graphics, DrawingItemType.Control, AllArea, new MathMainData());
                e.ItemSerachData -= new ItemPaintArgs.ItemSerachDataEventHandler(Main.e_ItemSerachData);
                e.ItemSerachData += new ItemPaintArgs.ItemSerachDataEventHandler(Main.e_ItemSerachData);
                Rect destArea1 = new Rect(AllArea.X, AllArea.Y, AllArea.Width, AllArea.Height);


                if (destArea1.Width < 300 || destArea1.Height < 70)
                {
                    e.FillRectangle(Brushes.White, destArea1, false);
                    System_Drawing.BD_DrawTextDraw(e, destArea1, new BD_DrawText() { GraphicLayer = new BD_GraphicsLayer() { Char = new BD_CharSetting() { Data = new BD_CharData() { DataType = BD_CharDataType.Static, StaticText = iasm.Module.GetAppResource("", "크기가 작습니다.", "", "", "") }, Display = new BD_CharDisplay() { ForeColor = System.Drawing.Color.Black, FontName = "나눔고딕", FontSizes = 10, HorizontalAlign = BD_HAlign.Align_Center, VertialAlign = BD_VAlign.Align_Center } } } }, this.Data);
                }
                else
                {
                    e.DrawRangeBar(destArea1, this.DrawData, new MathMainData(0, 100, this.DrawData.LeftYmin, this.DrawData.LeftYmax) { xdtMin = this.DrawData.Startdt, xdtMax = this.DrawData.Enddt, y1Max = this.DrawData.RightYmax, y1Min = this.DrawData.RightYmin },
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Xaxis.XLargeRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Xaxis.XSmallRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.XLargeRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.XSmallRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.YLargeRuler),
                                                    System_Drawing.TransGraphXYRulerGDI(this.DrawData.Yaxis.YSmallRuler), this.Data);
                }
                base.OnPaint(ex);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseDown,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);

                this.DrawRefresh();

                base.OnMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseMove,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);


                if (this.DrawData.KeyDataTypes == BD_KeyDataTypes.HistoryType)
                {
                    if (this.DrawData.btn_RangeSettingArea.Contains(new System.Windows.Point(e.Location.X, e.Location.Y)))
                    {
                        if (!isContainSetting)
                        {
                            isContainSetting = true;
                            DrawRefresh();
                        }

                        isContainNotSetting = false;
                    }
                    else
                    {
                        isContainSetting = false;
                        if (!isContainNotSetting)
                        {
                            isContainNotSetting = true;
                            DrawRefresh();
                        }
                    }
                }



                // While a cursor handle is being dragged, every move repaints; otherwise moves
                // repaint only for the button hover change above.
                if (this.DrawData.isCursorStartSelectRect || this.DrawData.isCursorEndSelectRect || this.DrawData.isCursorCenterSelectRect)
                    this.DrawRefresh();
                base.OnMouseMove(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseUp,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);

                this.DrawRefresh();

                base.OnMouseUp(e);

            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                if (this.DrawData.CursorEvent != null)
                    this.DrawData.CursorEvent(new MouseInfoChangeArgs()
                    {
                        Location = new System.Windows.Point(e.Location.X, e.Location.Y),
                        EventFlag = MouseEventFlag.MouseClick,
                        Button = e.Button
                    }, this.Main.simpleGDIEditor1.gdiEditor1);

                this.DrawRefresh();

                base.OnMouseClick(e);
            }
        }


        /// <summary>
        /// Base for all hosted panels; ChangeScreen casts each panel to it in order to call
        /// DataRefresh. The image-animation, switch and bar panels end their DataRefresh with the
        /// base call, which stores Main.
        /// </summary>
        public class User_BDPannel : PanelD
        {

            private UserBDEditor Main;

            public bool isPaintNotDrawing = false;
            public User_BDPannel()
            {

            }

            /// <summary>
            /// 배경이 투명한 폼으로 보여준다.
            /// </summary>
            public  void SETTransparent()
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = System.Drawing.Color.Transparent;
            }


            public virtual void DataRefresh(EditorCommStruct Value, BDEditorData m_Data, UserBDEditor m_Main)
            {
                this.Main = m_Main;
            }

            /// <summary>
            /// Repaint requests from the panels go through Invalidate, so they are merged into the
            /// next paint rather than drawn at once.
            /// </summary>
            public void DrawRefresh()
            {
                this.Invalidate();
            }
        }

    }
}
