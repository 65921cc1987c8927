/*
 * A modal settings dialog for one real-time distribution graph object on a drawing panel. DrawLoad
 * must run first: it stores the panel, the object and its reference entries, and snapshots the
 * graph data with SaveTempData. When the window loads, it builds the tab tree, fills the position
 * and size fields from the object's first two points, and wires the OK, Cancel and Help buttons.
 * Each tab's editor is built only when that tab is first selected, and any property change in an
 * editor repaints a preview canvas from the same DrawData. OK validates, clamps the rectangle to
 * the target screen and moves the object; Cancel rolls DrawData back to the snapshot.
 */
using static ClientSolution.RefControlSetting;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.NavBar;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicRealDistribution.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicRealDistribution : CustomWindows
    {
        /// <summary>
        /// The graph data every tab editor and the preview work on. It starts as a fresh instance
        /// but is replaced by the draw object's own data when DrawLoad receives one.
        /// </summary>
        public GraphicRealDistribution DrawData = new GraphicRealDistribution();
        /// <summary>
        /// The draw object on the panel whose first two points give the position and size; the OK
        /// handler writes the clamped rectangle back into it.
        /// </summary>
        GraphicRealDistributionEx DrawDataEx;
        MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Per-object reference entries that each tab control receives through
        /// ReferenceFileFunc.GetRefInfo; it may be null when DrawLoad is called without it.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, so it holds
        /// whichever tab panel was shown last.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// A separate draw object used only for its preview rendering method; it is created in the
        /// Loaded handler, so the preview cannot paint before that.
        /// </summary>
        GraphicRealDistributionEx DrawDataExPreview;
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset of the preview drawing; half of it goes on each side, so a 200 x 100 canvas
        /// draws into a 190 x 90 rectangle at (5, 5).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// Sets the localized names for the default and expander groups, then sets up the window as
        /// an 800 x 740 dialog owned by the main window.
        /// </summary>
        public FrmGraphicRealDistribution()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            FormInit(Module.GetAppResource("__SYS_1225", "실시간 분포도 그래프"), new Size(800, 740), main);
        }

        /// <summary>
        /// Must be called before the window is shown, because it subscribes the Loaded handler that
        /// reads DrawDataEx, DrawPannel and Pdata. The Loaded handler reads DrawDataEx.Points
        /// directly, so a draw object has to be passed here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicRealDistributionEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;
            // The project is read from the panel's "project" tag; its TargetMachine resolution and
            // screen direction later bound the position and size.
            this.Pdata = (ProjectData)DrawPannel.GetTag("project");
            this.DrawDataRefs = m_DrawDataRefs;

            // With no draw object, the default GraphicRealDistribution created with the field
            // stays in use.
            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;

            // The snapshot is taken before any editor exists, so Cancel or a close with
            // DialogResult false can restore every change made through the tabs.
            DrawData.SaveTempData();

            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the whole dialog once it is loaded: the tab list and its lazy tab builder, the
        /// reference-driven tab settings, the coordinate fields, the buttons and the preview.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            //탭 아이템 설정 - 필요한 탭만 사용
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            // The boolean in each entry differs between the first three tabs (true) and the last
            // four (false); TabTreeItems interprets it.
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE,
                Module.GetAppResource("__SYS_0038", "기본"),
                "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH,
                Module.GetAppResource("__SYS_0708", "서식"),
                "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY,
                Module.GetAppResource("__SYS_0598", "표시"),
                "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY,
                Module.GetAppResource("__SYS_0601", "보안"),
                "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK,
                Module.GetAppResource("__SYS_0602", "인터락"),
                "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT,
                Module.GetAppResource("__SYS_0183", "스크립트"),
                "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT,
                Module.GetAppResource("__SYS_0604", "공통효과"),
                "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Runs on every tab selection with the tab's ID. Each branch first shows its host
            // panel, then builds the editor only if the host still has no child, so switching back
            // to a tab reuses the existing editor and its state.
            TabTreeItems.TabItemSelectEvent = (int pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Shows this tab's host panel and records it in ShowUserControl before the
                    // child check below.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel sp = new StackPanel();
                        UIControlFunc.UserControlSET(sp);
                        sp.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserNameDesc u2 = new UserNameDesc();
                        u2.Load(DrawData.GraphicLayer);
                        sp.Children.Add(u2);

                        UserGraphicRealDistribution u1 = new UserGraphicRealDistribution(); 
                        u1.Margin = new Thickness(0, 24, 0, 0);
                        // The reference entries are applied before Load, so each editor is
                        // configured by its reference entry before it is filled from DrawData.
                        u1.SET_GRAPHICREALDISTRIBUTION_GRAPHTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_GRAPHTYPE));
                        u1.SET_GRAPHICREALDISTRIBUTION_CBDEVICE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_CBDEVICE));
                        u1.SET_GRAPHICREALDISTRIBUTION_CBMINMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_CBMINMAX));
                        u1.SET_GRAPHICREALDISTRIBUTION_CBLINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_CBLINE));
                        u1.SET_GRAPHICREALDISTRIBUTION_CBWARNNING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_CBWARNNING));
                        u1.SET_GRAPHICREALDISTRIBUTION_DEVICEMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DEVICEMAXCOUNTER));
                        // The base editor gets the graph data, the project and the full reference
                        // list together.
                        u1.Load(DrawData, Pdata, DrawDataRefs);
                        // Every edit only triggers a repaint; IMGPreview.Refresh leads to
                        // IMGPreview_LowPaint, which redraws DrawData as it now stands.
                        u1.EventPropertyChanged = (GraphicRealDistribution exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(u1);
                        Menu1.Child = sp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_GRAPH)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        UserGraphicRealDistribution_Graph u1 = new UserGraphicRealDistribution_Graph();
                        UIControlFunc.UserControlSET(u1);

                        u1.SET_GRAPHICREALDISTRIBUTION_DATASTARTLOCATION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATASTARTLOCATION));
                        u1.SET_GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE));
                        u1.SET_GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));
                        u1.SET_GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE));
                        u1.SET_GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE));

                        u1.SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_USERULLER));
                        u1.SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RATE));
                        u1.SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_MARGIN));
                        u1.SET_GRAPHICREALDISTRIBUTION_XASIS_AXISTOP(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_AXISTOP));
                        u1.SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_COUNT));
                        u1.SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS));
                        u1.SET_GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR));

                        u1.SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_USERULLER));
                        u1.SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RATE));
                        u1.SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_MARGIN));
                        u1.SET_GRAPHICREALDISTRIBUTION_YASIS_AXISLEFT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_AXISLEFT));
                        u1.SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_COUNT));
                        u1.SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS));
                        u1.SET_GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR));

                        // The format tab editor takes the project first and the graph data second,
                        // the reverse of the base editor's Load.
                        u1.Load(Pdata, DrawData);

                        u1.EventPropertyChanged = (GraphicRealDistribution exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu2.Child = u1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        StackPanel sp = new StackPanel();
                        UIControlFunc.UserControlSET(sp);
                        sp.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserFillPatternSetting u3 = new UserFillPatternSetting();
                        // Passes the background fill reference keys to FillSetting, which applies
                        // them to the fill editor using the reference list and the target machine;
                        // the keys cover fill types, image sources, mask and blink.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, u3,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_BACK_FILL_BLINK_SPEED);
                        // The fill editor is given the layer's Background collection, and its
                        // change event reports a List<FillSetting>.
                        u3.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        u3.EventPropertyChanged = (List<FillSetting> e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(u3);
                        Menu7.Child = sp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        // The security, interlock and script tabs all edit DrawData.Common through
                        // a shared settings control, each limited to its own section.
                        UserCommonSetting u2 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(u2);

                        //권한보안 사용
                        Security_Auth(DrawDataRefs, Pdata.TargetMachine, u2,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Only the Auth view of the common settings is requested here, matching
                        // the permission reference keys applied just above.
                        u2.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>()
                {UserCommonSetting.CommonSettingViews.Auth});

                        Menu_SECURITY.Child = u2;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting u2 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(u2);

                        //인터락(표시 제어) 사용
                        interLock_Display(DrawDataRefs, Pdata.TargetMachine, u2,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);

                        // The interlock tab shows only the Visble view of the same Common data,
                        // configured by the display interlock reference keys.
                        u2.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>()
                                                { UserCommonSetting.CommonSettingViews.Visble });

                        Menu_INTERLOCK.Child = u2;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting u2 = new UserScriptSetting();
                        UIControlFunc.UserControlSET(u2);

                        //스크립트 입력 제어 사용
                        Script_Input(DrawDataRefs, Pdata.TargetMachine, u2,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_INPUT_USE);

                        //스크립트 출력 제어 사용
                        Script_Output(DrawDataRefs, Pdata.TargetMachine, u2,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_SCRIPT_OUTPUT_USE);

                        // The script editor is configured for input and output control before it
                        // loads the Common settings.
                        u2.Load(Pdata, DrawData.Common);

                        Menu_SCRIPT.Child = u2;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);
                    if (Menu5.Child == null)
                    {
                        UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);
                        if (Menu5.Child == null)
                        {
                            UserCommEffectSet u1 = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(u1);

                            CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, u1,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_USED,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_COLOR,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_USEED,
                                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_COMMEFFECT_BLINK_SPEED);


                            // The common effects editor edits the layer's FigureEffects, and its
                            // changes repaint the preview like the other tabs.
                            u1.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            u1.EventPropertyChanged = (CommonEffect exx) =>
                            {
                                IMGPreview.Refresh();
                            };
                            Menu5.Child = u1;
                        }
                    }
                }
            };
            // Loads the tab list with the base tab as the starting selection.
            TabTreeItems.Load(tabTreeItems, PROJECTDEFINE.ObjectTab_BASE);
            #region 연관 함수들 명칭 변경시
            //도형별 맞춤 설정 - 순서 지켜줄것 아니면 null
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_GRAPHIC), PROJECTDEFINE.ObjectTab_GRAPH);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            #endregion

            // Default and expander group settings are taken from the object's reference entries.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_GROUP_EXPANDER));

            //좌표 설정
            int displayW = 0;
            int displayH = 0;
            // On a 90-degree screen the target resolution is swapped, so on a 1024 x 768 machine
            // the limits become 768 wide and 1024 high.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.화면90도)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // The fields are only filled when the object has at least two points; point 0 is the
            // top-left corner and point 1 the bottom-right corner.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                // The display width and height are passed along with the coordinates so the tab
                // tree knows the screen limits.
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                // Size is inclusive of both corners: points at X 10 and X 109 give a width of 100.
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }

            List<NameValue> btns = new List<NameValue>();
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(btns);
            // Index 0 is OK, 1 is Cancel and 2 is Help, in the order the buttons were added.
            Buttons.ButtonClickEvent = (int btnindex) =>
            {

                if (btnindex == 0)
                {
                    // If the object is set to open a window when the user lacks permission, that
                    // window ID must exist as a window screen before OK is accepted.
                    if(DrawData.Common.CMAuth != null)
                    {
                        if(DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if(!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
                            {
                                // On failure the dialog stays open and jumps to the security tab
                                // so the window ID can be corrected.
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);

                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    //그래프 추가 정보: 검증
                    if (DrawData.GraphType == DistributeGraphType.SeveralTrand)
                    {
                        // One-based counter used only in error messages, so the first device list
                        // entry is reported as number 1.
                        int index = 1;
                        foreach (var item in DrawData.Infos)
                        {
                            string strt = Module.GetAppResource("__SYS_1949", "디바이스 목록 번호") + " " + index + "번 - ";
                            // When both X limits are constants they are compared as numbers, and
                            // the minimum must be strictly lower: min 10 with max 10 is rejected.
                            if (item.XMax.ValueType == NumberValueType.Number &&
                                item.XMin.ValueType == NumberValueType.Number)
                            {

                                // The constant values are held in a byte form and are converted to
                                // text and then to double for the comparison.
                                double numberdata1 = DisplayFunc.BytesToStringNumberData(item.XMin).ToDouble();
                                double numberdata2 = DisplayFunc.BytesToStringNumberData(item.XMax).ToDouble();
                                if (numberdata1 >= numberdata2)
                                {
                                    MessageBoxEx.Show(strt + Module.GetAppResource("__SYS_1950", "X축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                            }
                            else
                            {
                                // If either limit is not a plain number, both XMin and XMax must
                                // refer to a device, shown by a non-zero device code; the first
                                // missing one is reported and OK is cancelled.
                                if(item.XMin.ValueAddress.Device.DevCode == 0)
                                {
                                    MessageBoxEx.Show(strt + Module.GetAppResource("__SYS_1951", "X축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                                if (item.XMax.ValueAddress.Device.DevCode == 0)
                                {
                                    MessageBoxEx.Show(strt + Module.GetAppResource("__SYS_1952", "X축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                            }
                            index++;
                        }
                    }

                    //확인 버튼일때
                    double x = TabTreeItems.GetPointX();
                    // The values read here are the ones the user typed in the coordinate fields.
                    double y = TabTreeItems.GetPointY();
                    double w = TabTreeItems.GetWidth();
                    double h = TabTreeItems.GetHeight();
                    // Clamps in a fixed order: size to the screen, then origin to the screen, then
                    // origin so the rectangle ends on the screen. With a width of 800, w 300 and x
                    // 600, x becomes 800 - 300 = 500.
                    if (w > displayW) w = displayW;
                    if (h > displayH) h = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;
                    if (x > displayW - w)
                    {
                        // The branch that sets 0 covers a size larger than the screen.
                        if (displayW - w < 0) 
                            x = 0;
                        else
                            x = displayW - w;
                    }
                    if (y > displayH - h)
                    {
                        if (displayH - h < 0)
                            y = 0;
                        else
                            y = displayH - h;
                    }
                    Point p1 = new Point(x, y);
                    // The bottom-right corner is inclusive, so x 500 with w 300 gives X 799, the
                    // last pixel of an 800-wide screen.
                    Point p2 = new Point(w + x - 1, h + y - 1);

                    // Replaces the first two points in place; after inserting p1 at index 0 the
                    // old second point is back at index 1, so the second RemoveAt removes the old
                    // bottom-right corner. The list must hold at least two points here.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);
                    // Applies the new corner points to the object, passing whether it sits inside
                    // a group.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup);

                    // The panel's selection is cleared before the dialog closes with DialogResult
                    // true, which keeps the edited DrawData.
                    DrawPannel.SelectAllNone();
                    DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    //취소 버튼일때
                    DrawData.SaveTempRestore();
                    // Cancel restores the snapshot taken in DrawLoad and closes with DialogResult
                    // false.
                    DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the object help page and leaves the dialog open.
                    main.LoadDirectHelp("7.Graph_RealDistribution", MainWindow.HelpTypes.Object);
                }
            };


            // The preview object is created here, after all tab builders are set up and before the
            // canvas is handed to the tab tree.
            DrawDataExPreview = new GraphicRealDistributionEx();
            IMGPreview.Margin = new Thickness(3);
            // LowPaint is where the canvas draws; each Refresh from a tab editor comes back
            // through this handler.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // The canvas is placed in the tab tree's preview area in simulation mode.
            this.TabTreeItems.Preview(LibrarySolution.WindowsTabTreeview.PreviewMode.SIMULATION, IMGPreview);
        }

        /// <summary>
        /// Draws the current DrawData through the preview object into the canvas, inset by half of
        /// PreviewMargin on each side, passing the project and the canvas's drawing context.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        #region 취소 버튼 눌렀을때
        /// <summary>
        /// Whenever the window closes with DialogResult false, the snapshot is restored, so
        /// DrawData is rolled back even if Cancel was not used.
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
