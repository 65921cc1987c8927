/*
 * Runs a settings dialog for a real-time trend graph object on a drawing panel. DrawLoad takes the
 * panel, the object wrapper and a reference map, snapshots the object's data and hooks the Loaded
 * handler, so it must be called before the window loads. On load, a tab tree is built. Its pages
 * are created the first time their tab is selected, and they edit the shared DrawData in place;
 * each takes its per-field reference info from DrawDataRefs and repaints a preview canvas on
 * change. OK validates value ranges, clamps position and size to the target resolution and writes
 * the two corner points back to the wrapper; Cancel, or a close with a false result, restores the
 * snapshot.
 */
using System;

using System.Collections.Generic;






using System.Windows;

using System.Windows.Controls;


using System.Windows.Documents;






using GraphicDrawingPannelLibrary;

using LibrarySolution;

using sydetro;


using sydetro.Type;

using sydetro.Wpf.Graph;
using static sydetro.iasm;



namespace ClientSolution

{
    /// <summary>
    /// frmGraphicRealTrend.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicRealTrend : CustomWindows

    {

        /// <summary>
        /// Owner window taken from the client-wide main object by cast; it is passed to FormInit as
        /// the owner and is used later to open help.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;



        /// <summary>
        /// Sets the tab tree captions and tree width before FormInit, so the window opens with its
        /// localized title and a fixed 820 x 740 size.
        /// </summary>
        public FrmGraphicRealTrend()

        {

            InitializeComponent();



            // Resource lookups take a key plus a fallback text, which is used when the key has no
            // entry.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");

            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            // Width of the tab tree column, in device-independent units.
            TreeviewWidthSize = 140;

            base.FormInit(Module.GetAppResource("__SYS_1223", "실시간 트렌드 그래프"), new Size(820, 740), main);

        }



        #region <<< Public Function(Load) >>>



        /// <summary>
        /// The one object that every page, the validation and the preview read and write. It starts
        /// as a fresh instance and is replaced in DrawLoad when a wrapper is passed, so edits land
        /// directly on the drawn object.
        /// </summary>
        public GraphicRealTrend DrawData = new GraphicRealTrend();



        /// <summary>
        /// Panel that owns the object; it supplies the "project" and "screen" tags and is told to
        /// clear its selection on OK.
        /// </summary>
        private MainDraw DrawPannel = null;

        /// <summary>
        /// Project data read from the panel; it supplies the target machine for the reference
        /// lookups and the resolution used for clamping.
        /// </summary>
        private ProjectData Pdata = null;

        /// <summary>
        /// Reference entries keyed by field name; each page control gets its per-field info through
        /// ReferenceFileFunc.GetRefInfo on this list.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// Wrapper of the object being edited; it holds the corner points that OK rewrites and
        /// receives the final move/size transform.
        /// </summary>
        private GraphicRealTrendEx DrawDataEx = null;

        /// <summary>
        /// Separate wrapper used only to render the preview, so drawing the preview never touches
        /// the edited object's points.
        /// </summary>
        private GraphicRealTrendEx DrawDataExPreview = null;



        /// <summary>
        /// ProjectData = Tag 항목 ="project";
        /// </summary>
        /// <param name="m_DrawPannel"></param>
        /// <param name="m_DrawData"></param>
        /// <param name="m_DrawDataRefs"></param>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicRealTrendEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)

        {

            // Stores all inputs first, because the Loaded handler and the button delegates read
            // these fields rather than the parameters.
            DrawDataEx = m_DrawData;

            DrawPannel = m_DrawPannel;

            // The cast requires the panel's "project" tag to hold a ProjectData.
            Pdata = (ProjectData)DrawPannel.GetTag("project");

            DrawDataRefs = m_DrawDataRefs;



            // With no wrapper, DrawData stays the fresh instance created by its initializer.
            if (m_DrawData != null)

                DrawData = m_DrawData.DrawData;



            // Points the wrapper's ObjectData at DrawData, so the wrapper and this dialog share
            // one data object.
            DrawDataEx.ObjectData = DrawData;



            // Snapshot taken before any page exists, so SaveTempRestore on Cancel or a false close
            // rolls back every change the pages make.
            DrawData.SaveTempData();

            // The UI is built in the Loaded handler, after the fields above are set.
            this.Loaded += FrmLineSetting_Loaded;
        }



        #endregion

        #region << Control >>


        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, together with the
        /// host for the chosen tab.
        /// </summary>
        private FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Preview canvas; page change events call Refresh on it, and it paints through
        /// IMGPreview_LowPaint.
        /// </summary>
        private ImageCanvas IMGPreview = new ImageCanvas();



        #endregion

        #region << private Function >>



        /// <summary> Window  Load </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)

        {
            #region 1. TabTreeview 초기화 (ListView에 항목 생성)



            // Ten tabs in display order. The fourth argument is true for the first four tabs and
            // false for the other six; TabTreeItem decides its effect.
            List<TabTreeItem> tabitems = new List<TabTreeItem>();



            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));

            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH, Module.GetAppResource("__SYS_0708", "서식"), "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png"));

            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_REFERLINE, Module.GetAppResource("__SYS_0711", "참조선"), "SET_TAB_REFERLINE.png", true, "SET_TAB_REFERLINE_2.png"));



            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));

            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));

            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));

            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));

            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_RULLERSETTING, Module.GetAppResource("__SYS_1909", "눈금수치표시"), "SET_TAB_RULLERSETTING.png", false, "SET_TAB_RULLERSETTING_2.png"));
            tabitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));



            // ◈ 이벤트는 Load 이전에 생성 해도 된다   

            TabTreeItems.TabItemSelectEvent = delegate (int pos)
            {            //▶SelectChanged_ReadType_Event

                // Each branch follows the same pattern: show the tab's host, then build its page
                // only if the host has no child yet. A page is therefore created once, on first
                // selection, and kept with its edits for later switches.
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Switches the visible host to Menu1 before the page is built, so the first
                    // selection of a tab also shows it.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        // The base tab stacks the name/description editor above the address editor
                        // in one vertical panel.
                        StackPanel sc = new StackPanel();
                        sc.UserControlSET(double.NaN, double.NaN);
                        sc.Orientation = System.Windows.Controls.Orientation.Vertical;

                        // Edits the name and description held on DrawData.GraphicLayer.
                        UserNameDesc desc = new UserNameDesc();
                        desc.Load(DrawData.GraphicLayer);
                        sc.Children.Add(desc);

                        // Address and value range page. Every SET_ call hands it the reference
                        // info for one field (size, data type, min/max, warning limits, device
                        // count) before Load binds it to the data.
                        UserGraphicRealTrend_Address addr = new UserGraphicRealTrend_Address();
                        // A 24-unit top margin separates the address block from the description
                        // block.
                        addr.Margin = new System.Windows.Thickness(0, 24, 0, 0);
                        addr.SET_GRAPHICREALTREND_ADDRESS_SIZE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_ADDRESS_SIZE));
                        addr.SET_GRAPHICREALTREND_ADDRESS_DATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_ADDRESS_DATATYPE));
                        addr.SET_GRAPHICREALTREND_MINDATA_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE));
                        addr.SET_GRAPHICREALTREND_MINDATA_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_MINDATA_VALUETYPE_STATICVALUE));
                        addr.SET_GRAPHICREALTREND_MAXDATA_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE));
                        addr.SET_GRAPHICREALTREND_MAXDATA_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_MAXDATA_VALUETYPE_STATICVALUE));
                        addr.SET_GRAPHICREALTREND_WARRING_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_WARRING_GROUPBOX));
                        addr.SET_GRAPHICREALTREND_WARRING_USEWARRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_WARRING_USEWARRING));
                        addr.SET_GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE));
                        addr.SET_GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE));
                        addr.SET_GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE));
                        addr.SET_GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE));
                        addr.SET_GRAPHICREALTREND_DEVICEMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DEVICEMAXCOUNTER));
                        // Load comes after the SET_ calls, so the control receives its field
                        // reference info before it is bound to DrawData.
                        addr.Load(DrawPannel, DrawData, DrawDataRefs);
                        // An address change must reach the reference-line page, so that page is
                        // refreshed if it exists. If it has not been built yet, it reads the
                        // current DrawData when first created. Menu3 only ever receives a
                        // UserGraphicRealTrend_Ref, which the cast relies on.
                        addr.EventAddressPropertyChanged = delegate (GraphicRealTrend e)
                        {//▶EventAddressPropertyChanged
                            if (Menu3.Child != null) ((UserGraphicRealTrend_Ref)Menu3.Child).DataRefresh();
                        };
                        // Any other address-page change only needs a preview repaint.
                        addr.EventPropertyChanged = delegate (GraphicRealTrend exx)
                        {//▶EventPropertyChanged
                            IMGPreview.Refresh();
                        };
                        sc.Children.Add(addr);

                        Menu1.Child = sc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_GRAPH)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        // Graph format page: data start location, move counter, X-axis display
                        // count, read delay, and the X and Y axis ruler options (use, rate,
                        // margin, position, count, thickness, colour).
                        UserGraphicRealTrend_Graph graph = new UserGraphicRealTrend_Graph();
                        graph.UserControlSET(double.NaN, double.NaN);
                        graph.SET_GRAPHICREALTREND_DATASTARTLOCATION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DATASTARTLOCATION));
                        graph.SET_GRAPHICREALTREND_DATAMOVECOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DATAMOVECOUNTER));
                        graph.SET_GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE));
                        graph.SET_GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));
                        graph.SET_GRAPHICREALTREND_DATAGETDELAY_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE));
                        graph.SET_GRAPHICREALTREND_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_DATAGETDELAY_VALUETYPE_STATICVALUE));
                        graph.SET_GRAPHICREALTREND_XASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_USERULLER));
                        graph.SET_GRAPHICREALTREND_XASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RATE));
                        graph.SET_GRAPHICREALTREND_XASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_MARGIN));
                        graph.SET_GRAPHICREALTREND_XASIS_AXISTOP(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_AXISTOP));
                        graph.SET_GRAPHICREALTREND_XASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_COUNT));
                        graph.SET_GRAPHICREALTREND_XASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_THICKNESS));
                        graph.SET_GRAPHICREALTREND_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_XASIS_RULLERAXIS_RULLERCOLOR));
                        graph.SET_GRAPHICREALTREND_YASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_USERULLER));
                        graph.SET_GRAPHICREALTREND_YASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RATE));
                        graph.SET_GRAPHICREALTREND_YASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_MARGIN));
                        graph.SET_GRAPHICREALTREND_YASIS_AXISLEFT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_AXISLEFT));
                        graph.SET_GRAPHICREALTREND_YASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_COUNT));
                        graph.SET_GRAPHICREALTREND_YASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_THICKNESS));
                        graph.SET_GRAPHICREALTREND_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_YASIS_RULLERAXIS_RULLERCOLOR));
                        // Binds the page to the project and the shared DrawData after its
                        // reference info is set.
                        graph.Load(Pdata, DrawData);
                        graph.EventPropertyChanged = delegate (GraphicRealTrend exx)
                        {//▶EventRefPropertyChanged
                            IMGPreview.Refresh();
                        };
                        // Size is set again after Load, after the control has been bound to
                        // DrawData.
                        graph.UserControlSET(double.NaN, double.NaN);
                        Menu2.Child = graph;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
                    if (Menu4.Child == null)
                    {
                        // The display tab lives in Menu4, while the reference-line tab uses Menu3,
                        // so host numbers do not follow tab order.
                        StackPanel sc = new StackPanel();
                        sc.UserControlSET(double.NaN, double.NaN);
                        sc.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserFillPatternSetting back = new UserFillPatternSetting();
                        // Feeds every background-fill reference key (fill type, solid, gradient,
                        // pattern, image sources, mask, blink) plus the target machine into the
                        // fill editor in one call.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, back
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_TYPE
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_SOLIDFILL
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GRADIENT
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERN
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNFORECOLOR
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PATTERNBACKCOLOR
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBRARY
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_IMAGEIMAGESTRECH
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTORIMAGESTRECH
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFAULTLIBESTRECH
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_FIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_VECTOR_FIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_FIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_GIF_EDIT
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_DEFALUTLIB
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_PART_FIND
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFRAMECOLOR
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPEFLATECOLOR
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BASESHAPETYPE
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_TYPE
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_MASK_PATTERN
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICREALTREND_BACK_FILL_BLINK_SPEED
                            );
                        // Binds the editor to the Background list on GraphicLayer, which it edits
                        // in place.
                        back.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        // Fill changes pass the edited list but only trigger a preview repaint
                        // here.
                        back.EventPropertyChanged = delegate (List<FillSetting> e)
                        {//▶EventPropertyChanged
                            IMGPreview.Refresh();
                        };
                        sc.Children.Add(back);

                        Menu4.Child = sc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_REFERLINE)
                {
                    // Reference-line page; the address page's change event refreshes this same
                    // Menu3 instance.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        UserGraphicRealTrend_Ref bar = new UserGraphicRealTrend_Ref();
                        bar.UserControlSET(double.NaN, double.NaN);
                        bar.SET_GRAPHICREALTREND_USEREFLINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_USEREFLINE));
                        bar.SET_GRAPHICREALTREND_REFLINEMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_REFLINEMAXCOUNTER));
                        // Unlike the graph page, this one also receives DrawDataRefs in Load.
                        bar.Load(Pdata, DrawData, DrawDataRefs);
                        Menu3.Child = bar;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security, interlock and offset tabs each reuse UserCommonSetting on
                    // DrawData.Common, limited by the view list to one section.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting sc = new UserCommonSetting();
                        sc.UserControlSET(double.NaN, double.NaN);
                        // Passes the authorization reference keys, including the no-auth window ID
                        // and its button, which the OK check below depends on.
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, sc
                            , ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_RANK
                            , ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_ONLYONECHECK
                            , ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USESAVEHIDE
                            , ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USENOAUTHWINDOW
                            , ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWID
                            , ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );
                        // Only the Auth section is shown.
                        sc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
                        Menu_SECURITY.Child = sc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        // Interlock page: display condition, transition type, bit and area number
                        // references; Load shows only the Visble section.
                        UserCommonSetting sc = new UserCommonSetting();
                        sc.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, sc
                            , ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_USECONDITION
                            , ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_TRANSTYPE
                            , ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_BITNUMBER
                            , ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_AREANUMBER
                            );
                        sc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });
                        Menu_INTERLOCK.Child = sc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl);
                    if (Menu_OFFSET.Child == null)
                    {
                        // Offset page with its group box and use flag; Load shows only the Offset
                        // section.
                        UserCommonSetting sc = new UserCommonSetting();
                        sc.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, sc
                            , ReferenceFileFunc.GRAPHICREALTREND_OFFSET_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_OFFSET_USEOFFSET
                            );
                        sc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                        Menu_OFFSET.Child = sc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        // Script page; input and output references are configured by two separate
                        // calls before the page is bound to DrawData.Common.
                        UserScriptSetting sc = new UserScriptSetting();
                        sc.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, sc
                            , ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_USE
                            );
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, sc
                            , ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_USE
                            );
                        sc.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = sc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_RULLERSETTING)
                {
                    UIControlFunc.IsShowUserControl(Menu_RullerSetting, ref ShowUserControl);
                    if (Menu_RullerSetting.Child == null)
                    {
                        // Ruler number page. It needs the object type, the object key, the
                        // wrapper, the screen from the panel's "screen" tag and the panel itself,
                        // so it can work beyond DrawData alone.
                        UserRullerNumberAutoCreate rul = new UserRullerNumberAutoCreate();
                        rul.UserControlSET(double.NaN, double.NaN);
                        rul.Load(ObjectList.GraphicRealTrend, Pdata, DrawData.GraphicLayer.ObjectKey, DrawDataEx, (ScreenData)DrawPannel.GetTag("screen"), DrawPannel);
                        Menu_RullerSetting.Child = rul;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        // Common effects page for shadow (colour, distance, direction) and blink
                        // (use, speed), bound to GraphicLayer.FigureEffects.
                        UserCommEffectSet effect = new UserCommEffectSet();
                        effect.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, effect
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_USED
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_COLOR
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DISTANCE
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DIRECT
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_SPEED
                            );
                        effect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        effect.EventPropertyChanged = delegate (CommonEffect exx)
                        {//▶EventPropertyChanged
                            IMGPreview.Refresh();
                        };
                        Menu7.Child = effect;
                    }
                }
            };

            #endregion

            #region 2. 사용, 사용X 항목을 선택(항목, 사용여부)

            // 1. TabTreeview 컨트롤 초기화
            TabTreeItems.Load(tabitems, PROJECTDEFINE.ObjectTab_BASE);

            // 2. Child 컨트롤 삽입
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_BASE)
               , PROJECTDEFINE.ObjectTab_BASE
              );
            // Each SETControl pairs the reference entry for one tab with that tab's id.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_GRAPHIC)
               , PROJECTDEFINE.ObjectTab_GRAPH
              );
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_DIAPLY)
                          , PROJECTDEFINE.ObjectTab_BACK
                         );
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_SECURITY)
                , PROJECTDEFINE.ObjectTab_SECURITY
               );
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_OFFSET)
                , PROJECTDEFINE.ObjectTab_OFFSET
               );
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_INTERLOCK)
                , PROJECTDEFINE.ObjectTab_INTERLOCK
               );
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_SCRIPT)
                , PROJECTDEFINE.ObjectTab_SCRIPT
               );
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_AUTOCREATE)
                , PROJECTDEFINE.ObjectTab_RULLERSETTING
               );
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_COMMOMEFFECT)
                , PROJECTDEFINE.ObjectTab_COMMOMEFFECT
               );
            // 3. 기초탭 사이즈 조절 항목 설정
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_GROUP_BASE));
            // Reference entry for the expander group, paired with the base-group entry set just
            // above.
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_GROUP_EXPANDER));

            #endregion

            #region 3. 데이터 로드

            // Target screen size in pixels, used both to fill the position fields and to clamp
            // them on OK.
            int displayW = 0;
            int displayH = 0;

            //화면 방향에 따른 해상도 설정
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Portrait)
            {//세로형
                // In portrait mode the machine's width and height are swapped. For example, an 800
                // x 480 machine gives displayW 480 and displayH 800.
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Points[0] is the top-left and Points[1] the bottom-right corner, both inclusive, so
            // size is end minus start plus one. Start (10,20) with end (209,119) shows width 200
            // and height 100. With fewer than two points, the position fields are not filled.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point ptstart = DrawDataEx.Points[0];
                Point ptEnd = DrawDataEx.Points[1];
                // Position setters also receive the display extent for that axis.
                TabTreeItems.SetPointX(ptstart.X.ToString(), displayW);
                TabTreeItems.SetPointY(ptstart.Y.ToString(), displayH);
                TabTreeItems.SetWidth((ptEnd.X.ToInteger() - ptstart.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((ptEnd.Y.ToInteger() - ptstart.Y.ToInteger() + 1).ToString());
            }

            #endregion

            #region 4. 버튼 초기화

            // The button value is the index the click delegate tests: 0 OK, 1 Cancel, 2 Help.
            List<NameValue> btnlist = new List<NameValue>();
            btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0)); //확인
            btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1)); //취소.
            btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2)); //도움말.
            Buttons.Load(btnlist);
            Buttons.ButtonClickEvent = delegate (int btnindex)
            {
                // Checks run in order. On the first failure, a message is shown, the tab holding
                // the faulty setting is selected, and the delegate returns without closing, so the
                // user's edits remain in DrawData.
                if (btnindex == 0)
                {//확인

                    //Auth - 동일한 창번호 체크.
                    if (DrawData.Common.CMAuth != null)
                    {
                        // When a window is configured for users without authorization, its ID must
                        // exist among the project's Window screens.
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // The range is compared only when both limits are Static numbers; if either is
                    // another value type, no check is made. Equal values are rejected as well: min
                    // 10 with max 10 fails.
                    if (DrawData.MinData.ValueType == NumberValueType.Static && DrawData.MaxData.ValueType == NumberValueType.Static)
                    {//데이터타입.
                        double min = DisplayFunc.BytesToStringNumberData(DrawData.MinData).ToDouble();
                        double max = DisplayFunc.BytesToStringNumberData(DrawData.MaxData).ToDouble();
                        if (min >= max)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1911", "최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                            return;
                        }
                    }

                    // Warning limits are checked only when warnings are enabled; WarningDown must
                    // be strictly below WarningUp under the same Static-only rule.
                    if (DrawData.UseWarring)
                    {
                        if (DrawData.WarningDown.ValueType == NumberValueType.Static && DrawData.WarningUp.ValueType == NumberValueType.Static)
                        {//데이터타입.
                            double min = DisplayFunc.BytesToStringNumberData(DrawData.WarningDown).ToDouble();
                            double max = DisplayFunc.BytesToStringNumberData(DrawData.WarningUp).ToDouble();
                            if (min >= max)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1948", "상한값은 하한값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                                return;
                            }
                        }
                    }

                    // A move counter of zero is rejected outright. Otherwise, when the X-axis
                    // display count is Static, the move counter may not exceed it: with a display
                    // count of 50, a counter of 60 is rejected and 50 passes.
                    if (DrawData.DataMoveCounter == 0)
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1946", "이동 단위는 1 이상을 입력 해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                        TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_GRAPH);
                        return;
                    }
                    else
                    {
                        if (DrawData.DataDisplayCount.ValueType == NumberValueType.Static)
                        {//데이터타입.
                            double value = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount).ToDouble();
                            if (DrawData.DataMoveCounter > value)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1947", "이동 단위는 X축 표시개수를 초과 할 수 없습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_GRAPH);
                                return;
                            }
                        }
                    }


                    #region ▒ 보정 처리 ▒

                    // Position and size are read back from the tab tree fields, which the user may
                    // have edited.
                    double X = TabTreeItems.GetPointX();
                    double Y = TabTreeItems.GetPointY();
                    double W = TabTreeItems.GetWidth();
                    double H = TabTreeItems.GetHeight();

                    // Size is clamped first, then the position is pulled back so the box fits. On
                    // an 800-wide display, X 700 with W 200 becomes X 600, covering pixels 600 to
                    // 799.
                    if (W > displayW) W = displayW;
                    if (H > displayH) H = displayH;

                    if (X > displayW) X = displayW;
                    if (Y > displayH) Y = displayH;

                    if (X > displayW - W)
                    {//포인트X값.
                        // When the size leaves no room, the position is set to 0 instead of a
                        // negative value.
                        if (displayW - W < 0)
                            X = 0;
                        else
                            X = displayW - W;
                    }

                    if (Y > displayH - H)
                    {//포인트Y값.
                        if (displayH - H < 0)
                            Y = 0;
                        else
                            Y = displayH - H;
                    }

                    // The end point is inclusive, hence the minus one: X 600 and W 200 give end X
                    // 799.
                    Point ptstart = new Point(X, Y);
                    Point ptend = new Point((W + X - 1), (H + Y - 1));

                    // Only the first two points are replaced, at their indexes; any later points
                    // in the list stay as they are.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, ptstart);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, ptend);

                    // Applies the new corners through the wrapper's move/size transform, passing
                    // whether it belongs to a parent group.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.SELECT_TRANSFORM);

                    #endregion




                    // Clears the panel selection before the dialog closes with a true result.
                    DrawPannel.SelectAllNone();
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {//취소.
                    // Rolls DrawData back to the snapshot taken in DrawLoad, undoing everything
                    // the pages changed.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {//도움말.
                    // Opens the help topic for this object type through the main window.
                    main.LoadDirectHelp("7.Graph_RealTrend", MainWindow.HelpTypes.Object);
                }
            };

            #endregion

            #region < PreView 화면표시 >
            // Created here, after the pages are set up, and before the canvas can raise LowPaint.
            DrawDataExPreview = new GraphicRealTrendEx();

            IMGPreview.Margin = new Thickness(3);
            // Every Refresh on the canvas ends in IMGPreview_LowPaint, which redraws from the
            // current DrawData.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            // Places the canvas in the tab tree's preview area.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.UC, IMGPreview);
            #endregion
        }

        /// <summary>
        /// Total preview inset, split equally on each side: a 300 x 200 canvas draws into Rect(5,
        /// 5, 290, 190).
        /// </summary>
        double PreviewMargin = 10;
        void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            // Renders the shared DrawData with project settings into the inset rectangle of the
            // current canvas size, so each repaint shows the latest edits.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Rolls DrawData back to the DrawLoad snapshot whenever the window ends with DialogResult
        /// false. After OK the result is true, so the edits are kept.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }



        #endregion
    }
}
