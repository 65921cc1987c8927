/*
 * Provides the property dialog for a logging trend graph object placed on a drawing panel. The
 * caller creates the form, calls DrawLoad with the panel, the object wrapper and the reference
 * entries, and then shows it. The Loaded handler builds a tab tree, and each tab's page is created
 * only the first time that tab is selected. Every page edits the same DrawData instance directly,
 * and several pages call IMGPreview.Refresh so the preview can be redrawn from that live data.
 * DrawLoad takes a snapshot of DrawData first; OK validates the edits, clamps position and size to
 * the target screen and moves the object, while Cancel or a close with a false DialogResult
 * restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro.Type;
using LibrarySolution;
using sydetro;
using sydetro.Wpf.Graph;
using DevExpress.Xpf.Core;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicLoggingTrend.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicLoggingTrend : CustomWindows
    {
        /// <summary>
        /// Cast from the shared client main window when the form instance is created. It is passed
        /// to FormInit, used when OK regenerates the special switch layout, and used to open help.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Starts as a fresh object so the form always has something to edit. DrawLoad replaces it
        /// with the wrapper's object whenever a wrapper is supplied, and every tab page then works
        /// on this one instance.
        /// </summary>
        public GraphicLoggingTrend DrawData = new GraphicLoggingTrend();

        /// <summary>
        /// Panel that holds the object being edited. The project and screen data are read from its
        /// tags, and on OK the object is moved on it and its selection is cleared.
        /// </summary>
        GraphicDrawingPannelLibrary.MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Wrapper around DrawData that carries the object's corner points. Its first two points
        /// fill the position and size boxes and are overwritten on OK.
        /// </summary>
        GraphicLoggingTrendEx DrawDataEx;
        /// <summary>
        /// Reference table. Each lookup passes it with a key constant to
        /// ReferenceFileFunc.GetRefInfo, and the result goes to the matching SET_ call, SETControl
        /// call or RefControlSetting helper.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Holds the page currently shown. It is passed by ref to UIControlFunc.IsShowUserControl
        /// on every tab switch, together with the host panel of the newly selected tab.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Filled by reference in DrawLoad. It is then passed by reference to the special switch
        /// layout page and read again when OK regenerates the switch layout.
        /// </summary>
        GraphicSpecial DefaultSpeicalButton = null;

        public FrmGraphicLoggingTrend()
        {
            // Must run first, because the named controls used below, such as TabTreeItems, are
            // assigned by InitializeComponent.
            InitializeComponent();
            // The labels of the default group and the expander group of the tab tree are looked up
            // in the application resources by key.
            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장");
            TreeviewWidthSize = 140;

            // The base class receives the resource-based title, a fixed 820 by 740 window size and
            // the main window.
            base.FormInit(sydetro.iasm.Module.GetAppResource("__SYS_1224", "로깅 트렌드 그래프"), new Size(820, 740), main);
        }

        /// <summary>
        /// Must be called before the window loads, because it fills the fields that the Loaded
        /// handler reads and only then subscribes that handler. m_DrawData supplies the wrapper
        /// and, when not null, the object to edit. m_DrawDataRefs supplies the reference table that
        /// every page consults.
        /// </summary>
        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicLoggingTrendEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;

            // Project data comes from the panel's "project" tag. The explicit cast throws if the
            // tag holds some other type.
            Pdata = (ProjectData)DrawPannel.GetTag("project");

            DrawDataRefs = m_DrawDataRefs;

            // When m_DrawData is null, DrawData keeps the empty instance created by the field
            // initializer.
            if (m_DrawData != null)//다중 속성 적용시 null이 전달 됨
                DrawData = m_DrawData.DrawData;

            // Points the wrapper back at the object being edited, so the wrapper, the preview and
            // every tab page refer to the same GraphicLoggingTrend.
            DrawDataEx.ObjectData = DrawData;

            // DefaultSpeicalButton is passed by ref so it can be set here for the control switch
            // type. The special switch tab and the OK handler both reuse whatever this call leaves
            // in the field.
            ObjectInitFunc.init_GraphicSpecialSwLayout(Pdata, DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.Type_ControlSwitch);
            // The snapshot is restored both by the Cancel button and by CustomWindows_Closed when
            // DialogResult is false. OK leaves the edited values in place.
            DrawData.SaveTempData();//Cancel시 되돌리기 위해서 처리
            // The pages are built inside the Loaded handler, so Pdata, DrawDataRefs and DrawDataEx
            // must already be set by the lines above when the window loads.
            Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Wires the tab tree and its reference entries, fills the position and size boxes, sets up
        /// the dialog buttons and attaches the preview. No tab page is created here; pages are
        /// created later, when their tabs are selected.
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Receives the id of the selected tab. Each branch first lets IsShowUserControl switch
            // to that tab's host panel, then builds the page only if the panel has no child yet.
            // As a result, each page is built at most once and keeps its state when the user
            // returns to it.
            TabTreeItems.TabItemSelectEvent = new Action<int>(pos =>
            {
                #region pos
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {

                        // The base page stacks the name and description control above the address
                        // settings control in one vertical panel.
                        StackPanel mainStackPanel = new StackPanel();
                        UIControlFunc.UserControlSET(mainStackPanel);
                        mainStackPanel.Orientation = Orientation.Vertical;

                        UserNameDesc preview = new UserNameDesc();
                        preview.Load(DrawData.GraphicLayer);
                        mainStackPanel.Children.Add(preview);

                        UserGraphicLoggingTrend_Address ugAddress = new UserGraphicLoggingTrend_Address();
                        ugAddress.Margin = new Thickness(0, 24, 0, 0);
                        // Each SET_ call hands the address control the reference entry for one of
                        // its settings: data type, display order, condition, minimum, maximum,
                        // warning limits and device count. All of these calls are made before
                        // Load.
                        ugAddress.SET_GRAPHICLOGGINGTREND_ADDRESS_DATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_ADDRESS_DATATYPE));
                        ugAddress.SET_GRAPHICLOGGINGTREND_DATADISPLAYORDER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYORDER));
                        ugAddress.SET_GRAPHICLOGGINGTREND_DISPLAYCONDITION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DISPLAYCONDITION));

                        ugAddress.SET_GRAPHICLOGGINGTREND_MINDATA_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE));
                        ugAddress.SET_GRAPHICLOGGINGTREND_MINDATA_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_MINDATA_VALUETYPE_STATICVALUE));

                        ugAddress.SET_GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE));
                        ugAddress.SET_GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_MAXDATA_VALUETYPE_STATICVALUE));

                        ugAddress.SET_GRAPHICLOGGINGTREND_WARRING_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_GROUPBOX));
                        ugAddress.SET_GRAPHICLOGGINGTREND_WARRING_USEWARRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_USEWARRING));
                        ugAddress.SET_GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE));
                        ugAddress.SET_GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGUP_VALUETYPE_STATICVALUE));
                        ugAddress.SET_GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE));
                        ugAddress.SET_GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_WARRING_WARNINGDOWN_VALUETYPE_STATICVALUE));

                        ugAddress.SET_GRAPHICLOGGINGTREND_DEVICEMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DEVICEMAXCOUNTER));

                        ugAddress.Load(DrawData, Pdata);
                        // When the address settings change, the reference line page is refreshed
                        // only if it has already been built. If that tab has not been opened yet,
                        // nothing is done, since that page is given DrawData when it is first
                        // built.
                        ugAddress.EventAddressPropertyChanged = new System.Action<GraphicLoggingTrend>(exx =>
                        {
                            if (Menu3.Child != null)
                                (Menu3.Child as UserGraphicLoggingTrend_Ref).DataRefresh();
                        });
                        // Any other property change only repaints the preview, which
                        // IMGPreview_LowPaint draws from DrawData.
                        ugAddress.EventPropertyChanged = new System.Action<GraphicLoggingTrend>(exx =>
                        {
                            IMGPreview.Refresh();
                        });
                        mainStackPanel.Children.Add(ugAddress);

                        // Assigning the child is what marks this tab as built; the null check
                        // above skips all of this work on later visits.
                        Menu1.Child = mainStackPanel;
                    }

                }
                else if (pos == PROJECTDEFINE.ObjectTab_GRAPH)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        // The graph page's SET_ calls cover the start location, the move unit, the
                        // display count and the ruler settings for both the X and Y axes.
                        UserGraphicLoggingTrend_Graph ugGraph = new UserGraphicLoggingTrend_Graph();
                        ugGraph.Margin = new Thickness(10);

                        ugGraph.SET_GRAPHICLOGGINGTREND_DATASTARTLOCATION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DATASTARTLOCATION));
                        ugGraph.SET_GRAPHICLOGGINGTREND_DATAMOVECOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DATAMOVECOUNTER));

                        ugGraph.SET_GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE));
                        ugGraph.SET_GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));

                        ugGraph.SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_USERULLER));
                        ugGraph.SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RATE));
                        ugGraph.SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_MARGIN));
                        ugGraph.SET_GRAPHICLOGGINGTREND_XASIS_AXISTOP(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_AXISTOP));
                        ugGraph.SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_COUNT));
                        ugGraph.SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_THICKNESS));
                        ugGraph.SET_GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_XASIS_RULLERAXIS_RULLERCOLOR));

                        ugGraph.SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_USERULLER));
                        ugGraph.SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RATE));
                        ugGraph.SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_MARGIN));
                        ugGraph.SET_GRAPHICLOGGINGTREND_YASIS_AXISLEFT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_AXISLEFT));
                        ugGraph.SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_COUNT));
                        ugGraph.SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_THICKNESS));
                        ugGraph.SET_GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_YASIS_RULLERAXIS_RULLERCOLOR));

                        // This control takes the project first and the object second, the reverse
                        // of the address control's Load order.
                        ugGraph.Load(Pdata, DrawData);
                        // Format changes only repaint the preview.
                        ugGraph.EventPropertyChanged = new Action<GraphicLoggingTrend>(exx =>
                        {
                            IMGPreview.Refresh();
                        });
                        
                        UIControlFunc.UserControlSET(ugGraph);
                        Menu2.Child = ugGraph;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        StackPanel spm = new StackPanel();
                        UIControlFunc.UserControlSET(spm);
                        spm.Orientation = Orientation.Vertical;

                        // For the background fill page, RefControlSetting.FillSetting receives the
                        // reference table, the target machine, the control and the whole set of
                        // background fill, mask and blink key constants in a single call.
                        UserFillPatternSetting ufps = new UserFillPatternSetting();

                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, ufps,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_GIF_EDIT,
                             ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_DEFALUTLIB,
                             ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_PROJECTFIND,
                             ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_BACK_FILL_BLINK_SPEED);

                        // The fill control edits the graphic layer's Background, and any fill
                        // change repaints the preview.
                        ufps.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        ufps.EventPropertyChanged = new Action<List<FillSetting>>(e =>
                        {
                            IMGPreview.Refresh();
                        });
                        spm.Children.Add(ufps);

                        Menu7.Child = spm;
                    }
                }

                else if (pos == PROJECTDEFINE.ObjectTab_REFERLINE)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        // Besides its two SET_ entries, the reference line page receives the whole
                        // reference table in Load. The base page's address handler calls
                        // DataRefresh on this same instance.
                        UserGraphicLoggingTrend_Ref ugReflines = new UserGraphicLoggingTrend_Ref();
                        UIControlFunc.UserControlSET(ugReflines);

                        ugReflines.SET_GRAPHICLOGGINGTREND_USEREFLINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_USEREFLINE));
                        ugReflines.SET_GRAPHICLOGGINGTREND_REFLINEMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_REFLINEMAXCOUNTER));

                        ugReflines.Load(Pdata, DrawData, DrawDataRefs);
                        Menu3.Child = ugReflines;
                    }

                }
                else if (pos == PROJECTDEFINE.ObjectTab_CURSOR)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
                    if (Menu4.Child == null)
                    {
                        UserGraphicLoggingTrend_Cursor ugCursor = new UserGraphicLoggingTrend_Cursor();
                        UIControlFunc.UserControlSET(ugCursor);

                        ugCursor.SET_GRAPHICLOGGINGTREND_CURSOR_USECURSOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_USECURSOR));
                        ugCursor.SET_GRAPHICLOGGINGTREND_CURSOR_CURSORCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_CURSORCOLOR));
                        ugCursor.SET_GRAPHICLOGGINGTREND_CURSOR_CURSORDASH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_CURSOR_CURSORDASH));

                        // The cursor page edits the cursor use, colour and dash settings of
                        // DrawData.
                        ugCursor.Load(Pdata, DrawData);
                        UIControlFunc.UserControlSET(ugCursor, 630);
                        Menu4.Child = ugCursor;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        // The security and interlock tabs both use a UserCommonSetting bound to
                        // DrawData.Common. The view list passed to Load picks the sections shown;
                        // here they are Auth and Click.
                        UserCommonSetting ucmn = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ucmn);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, ucmn,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, ucmn,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // The auth part of these settings is what the OK handler checks for a
                        // valid no-auth window id.
                        ucmn.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        Menu_SECURITY.Child = ucmn;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        // The interlock page is a separate UserCommonSetting on the same
                        // DrawData.Common, with the display and control condition key groups
                        // applied just below.
                        UserCommonSetting ucmn = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ucmn);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, ucmn,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_AREANUMBER);

                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, ucmn,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_USECONDITION,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_BITNUMBER,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_AREANUMBER);

                        // Only the Visble and Enable sections are shown on this page.
                        ucmn.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        Menu_INTERLOCK.Child = ucmn;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_RULLERSETTING)
                {
                    UIControlFunc.IsShowUserControl(Menu_RullerSetting, ref ShowUserControl);
                    if (Menu_RullerSetting.Child == null)
                    {
                        // The ruler number page receives the object type, the project, the
                        // object's key, the wrapper, the screen data from the panel's "screen" tag
                        // and the panel itself.
                        UserRullerNumberAutoCreate ugScript = new UserRullerNumberAutoCreate();
                        UIControlFunc.UserControlSET(Menu_RullerSetting);
                        ugScript.Load(ObjectList.GraphicLoggingTrend, Pdata, DrawData.GraphicLayer.ObjectKey, DrawDataEx, (ScreenData)DrawPannel.GetTag("screen"), this.DrawPannel);

                        Menu_RullerSetting.Child = ugScript;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        // The script page applies the input and output key groups and then edits
                        // DrawData.Common.
                        UserScriptSetting ussc = new UserScriptSetting();
                        UIControlFunc.UserControlSET(ussc);

                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, ussc, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, ussc, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_USE);
                        ussc.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = ussc;
                    }

                }
                else if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SwLayout, ref ShowUserControl);

                    if (Menu_SwLayout.Child == null)
                    {
                        // Built through the helper from the object's ReferenceKeys, with
                        // DefaultSpeicalButton passed by ref. When this page exists, OK reads it
                        // back to regenerate ReferenceKeys.
                        UserSwitchLayout spButtonLayout = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.Type_ControlSwitch, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);
                        UIControlFunc.UserControlSET(spButtonLayout);
                        Menu_SwLayout.Child = spButtonLayout;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);
                    if (Menu6.Child == null)
                    {
                        // The common effect page edits the layer's FigureEffects and repaints the
                        // preview on each change.
                        UserCommEffectSet uc = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(uc);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, uc,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_SPEED);

                        uc.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        uc.EventPropertyChanged = new Action<CommonEffect>(exx =>
                        {
                            IMGPreview.Refresh();

                        });

                        Menu6.Child = uc;
                    }
                }
                #endregion

            });
            // Registers the eleven tabs in display order and selects ObjectTab_BASE at the start.
            // The select handler is assigned above, before this call, so it is already in place if
            // selecting the first tab raises it.
            TabTreeItems.Load(new List<TabTreeItem>
                                {
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH, sydetro.iasm.Module.GetAppResource("__SYS_0708", "서식"), "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_REFERLINE, sydetro.iasm.Module.GetAppResource("__SYS_0711", "참조선"), "SET_TAB_REFERLINE.png", true, "SET_TAB_REFERLINE_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png",false, "SET_TAB_SECURITY_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK , sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png",false, "SET_TAB_INTERLOCK_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT , sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png",false, "SET_TAB_SCRIPT_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_CURSOR , sydetro.iasm.Module.GetAppResource("__SYS_0721", "커서"), "SET_TAB_CURSOR.png",false, "SET_TAB_CURSOR_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_RULLERSETTING , sydetro.iasm.Module.GetAppResource("__SYS_1909", "눈금수치표시"), "SET_TAB_RULLERSETTING.png",false, "SET_TAB_RULLERSETTING_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT , sydetro.iasm.Module.GetAppResource("__SYS_1063", "특수 스위치"), "SET_TAB_SWLAYOUT.png",false, "SET_TAB_SWLAYOUT_2.png"),
                                    new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT , sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png",false, "SET_TAB_COMMOM_2.png")
                                }, PROJECTDEFINE.ObjectTab_BASE);

            // Each SETControl call pairs one tab id with its reference entry. The two calls after
            // these do the same for the default group and the expander group.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_GRAPHIC), PROJECTDEFINE.ObjectTab_GRAPH);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_AUTOCREATE), PROJECTDEFINE.ObjectTab_RULLERSETTING);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_GROUP_EXPANDER));//확장설정


            //TabTreeItems XY값 설정
            int displayW = 0;
            int displayH = 0;
            // In the vertical direction, the target resolution's width and height are swapped. For
            // example, an 800 by 480 target gives displayW 480 and displayH 800. The OK handler
            // captures these bounds for clamping.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }



            // The boxes are filled only when the wrapper has at least two points. Points[0] is the
            // start corner and Points[1] the inclusive end corner, so (10, 20) to (109, 69) shows
            // width 100 and height 50.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p = DrawDataEx.Points[0];//XY
                Point p2 = DrawDataEx.Points[1];//XY

                TabTreeItems.SetPointX(p.X.ToString(), displayW);
                TabTreeItems.SetPointY(p.Y.ToString(), displayH);

                TabTreeItems.SetWidth((p2.X.ToInteger() - p.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p.Y.ToInteger() + 1).ToString());
            }

            // The values 0, 1 and 2 match the three branches of the click handler below.
            List<NameValue> btns = new List<NameValue>();
            btns.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인"), 0));
            btns.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소"), 1));
            btns.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(btns);
            Buttons.ButtonClickEvent = new Action<int>(delegate(int btnindex)
            {
                // OK runs its checks in order. Each failing check shows a message, selects the tab
                // that holds the bad setting and returns, so the dialog stays open with the edits
                // unchanged. The geometry is written and the dialog closes with true only when
                // every check passes.
                if (btnindex == 0)
                {
                    // Checked only when an auth setting exists and its no-auth window option is
                    // on. The stored window id must then name an existing screen of type Windows.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow == true)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Windows) == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."));
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Runs only if the special switch tab was opened, and rebuilds ReferenceKeys
                    // from that page. This step comes before the checks that follow, so its result
                    // stays in DrawData even when a later check keeps the dialog open.
                    if (Menu_SwLayout.Child != null)
                    {
                        UserSwitchLayout uc = Menu_SwLayout.Child as UserSwitchLayout;
                        DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(Pdata, DrawPannel, DrawDataEx, DrawData.GraphicLayer.ObjectKey,
                                                                                                    DefaultSpeicalButton, uc, main);
                    }


                    //로깅번호 선택함
                    LoggingItem select = Pdata.Logging.LogItems.Find(Check => Check.LoggingIndex == DrawData.LoggingIndex);
                    // The chosen logging number must match the LoggingIndex of some log item in
                    // the project; with no match, the base tab is selected.
                    if (select == null)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1725", "로깅 번호가 선택 되지 않았습니다."));
                        TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                        return;
                    }



                    //범위
                    //최소 최대값
                    if (DrawData.MinData.ValueType == NumberValueType.Fixed && DrawData.MaxData.ValueType == NumberValueType.Fixed)
                    {
                        // When both limits are Fixed, each is converted from its stored bytes to a
                        // string and then to a double. Equal values are rejected: minimum 100 with
                        // maximum 100 fails, while 0 with 100 passes. If either side is not Fixed,
                        // no range check is made here.
                        double checkMin = DisplayFunc.BytesToStringNumberData(DrawData.MinData).ToDouble();
                        double checkMax = DisplayFunc.BytesToStringNumberData(DrawData.MaxData).ToDouble();
                        if (checkMin >= checkMax)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1944", "범위 - 최대값은 최소값 보다 커야 합니다."));
                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                            return;
                        }
                    }
                    //경보표시
                    if(DrawData.UseWarring == true)
                    {
                        // This check applies only when warnings are enabled. The lower limit must
                        // be strictly below the upper limit, and it is only checked when both use
                        // the Fixed value type.
                        if (DrawData.WarningDown.ValueType == NumberValueType.Fixed && DrawData.WarningUp.ValueType == NumberValueType.Fixed)
                        {
                            // Applies the same conversion and strict comparison to the warning
                            // lower and upper limits. A failure selects the base tab, whose
                            // address page holds the warning settings.
                            double checkMin = DisplayFunc.BytesToStringNumberData(DrawData.WarningDown).ToDouble();
                            double checkMax = DisplayFunc.BytesToStringNumberData(DrawData.WarningUp).ToDouble();
                            if (checkMin >= checkMax)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1944", "범위 - 최대값은 최소값 보다 커야 합니다."));
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                                return;
                            }
                        }
                    }

                    //LogIndex 중복 체크
                    foreach (GraphicLoggingAddressInfo Checkitem in DrawData.AddressInfos)
                    {
                        // Each item rescans the whole list for entries with its LoggingIndex. With
                        // indexes 1, 2, 1, the first item already finds two matches and the check
                        // fails. An empty list passes.
                        List<GraphicLoggingAddressInfo> multi = DrawData.AddressInfos.FindAll(compare => compare.LoggingIndex == Checkitem.LoggingIndex);
                        if (multi.Count > 1)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1945", "로깅 인덱스에 중복값이 존재 합니다."));
                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                            return;
                        }

                    }

                    //Graph Move & X-Axis
                    if (DrawData.DataMoveCounter == 0)
                    {
                        // A move unit of zero is rejected, and the graph tab, where it is set, is
                        // selected.
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1946", "이동 단위는 1 이상을 입력 해야 합니다."));
                        TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_GRAPH);
                        return;
                    }

                    // When the display count is Fixed, the move unit may equal it but not exceed
                    // it: 5 with a count of 5 passes, 10 with 5 fails. A display count that is not
                    // Fixed is not compared.
                    if (DrawData.DataDisplayCount.ValueType == NumberValueType.Fixed)
                    {
                        double checkMax = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount).ToDouble();
                        if (DrawData.DataMoveCounter > checkMax)
                        {
                            MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1947", "이동 단위는 X축 표시개수를 초과 할 수 없습니다."));
                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_GRAPH);
                            return;
                        }
                    }


                    //TabTreeItems XY값 설정
                    double X = TabTreeItems.GetPointX();
                    // Reads back the position and size boxes, which the user may have edited on
                    // any tab.
                    double Y = TabTreeItems.GetPointY();
                    double W = TabTreeItems.GetWidth();
                    double H = TabTreeItems.GetHeight();

                    // Size is limited to the display first, then the start is limited so the box
                    // fits. For example, with displayW 800, W 300 and X 600, X exceeds 800 - 300 =
                    // 500, so X becomes 500.
                    if (W > displayW) W = displayW;
                    if (H > displayH) H = displayH;

                    if (X > displayW) X = displayW;
                    if (Y > displayH) Y = displayH;

                    if (X > displayW - W)
                    {
                        if (displayW - W < 0)
                            X = 0;
                        else
                            X = displayW - W;
                    }
                    if (Y > displayH - H)
                    {
                        if (displayH - H < 0)
                            Y = 0;
                        else
                            Y = displayH - H;
                    }

                    // The end corner is inclusive, which reverses the +1 used when the boxes were
                    // filled. Continuing the example, end X is 300 + 500 - 1 = 799, the last
                    // column of an 800 wide display.
                    Point start = new Point(X, Y);
                    Point end = new Point(W + X - 1, H + Y - 1);
                    // Replaces the first two points in place. After index 0 is removed and
                    // reinserted, index 1 still holds the old end point, which is then removed and
                    // replaced. Any further points keep their positions.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, start);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, end);
                    // Applies the new points with the wrapper's own isParentGroup flag and
                    // NONE_GROUP, then clears the panel's selection.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.NONE_GROUP, true);
                    this.DrawPannel.SelectAllNone(true);

                    // Because DialogResult is true, CustomWindows_Closed skips its restore and the
                    // edits are kept.
                    DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel restores the snapshot taken in DrawLoad before closing.
                    // CustomWindows_Closed then sees DialogResult false and restores once more.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help entry for this object type in the main window.
                    main.LoadDirectHelp("7.Graph_LoggingTrend", MainWindow.HelpTypes.Object);
                }
            });

            #region 미리보기
            // A separate wrapper used in this form only by IMGPreview_LowPaint, which paints
            // DrawData into the preview canvas.
            DrawDataExPreview = new GraphicLoggingTrendEx();
            IMGPreview.Margin = new Thickness(3);
            // IMGPreview_LowPaint draws the preview each time the canvas raises LowPaint.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            // Hands the canvas to the tab tree in preview-only mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.OnlyPreview, IMGPreview);
            #endregion
        }

        /// <summary>
        /// Created with the form, so the page handlers can call Refresh on it no matter which tab
        /// is built first.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        GraphicLoggingTrendEx DrawDataExPreview;
        /// <summary>
        /// Paints the current, unsaved DrawData, so the preview shows edits before OK is pressed.
        /// </summary>
        void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {

            // Draws inset by half of PreviewMargin on each side. A 300 by 200 canvas with a margin
            // of 10 gives Rect(5, 5, 290, 190).
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata,
                                                     e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2,
                                                             IMGPreview.ActualWidth - PreviewMargin,
                                                             IMGPreview.ActualHeight - PreviewMargin
                                                             ), true);

        }

        /// <summary>
        /// Runs after the window closes and restores the snapshot whenever DialogResult is false. A
        /// close that does not go through OK and leaves DialogResult false therefore also discards
        /// the edits.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }

        /// <summary>
        /// Total inset of the preview drawing, split evenly between the two sides of each axis in
        /// IMGPreview_LowPaint.
        /// </summary>
        double PreviewMargin = 10;
    }
}
