/*
 * Runs the property dialog for a logging distribution graph object on a drawing panel. DrawLoad
 * must be called first: it stores the panel, the project data from the panel's "project" tag, the
 * object being edited and its reference table, snapshots the graph settings and hooks Loaded. On
 * load the window builds the tab list, fills the position and size fields from the object's first
 * two points, and wires the OK, Cancel and Help buttons; each tab page is created on first
 * selection and edits DrawData in place. Every page change refreshes a preview canvas that redraws
 * DrawData through a separate graph instance. OK validates the settings and writes the clamped
 * rectangle back to the object, while Cancel and a false DialogResult on close restore the
 * snapshot.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Wpf.Graph;
using sydetro.Type;
using System.Windows.Threading;
using static sydetro.iasm;
using static System.Net.Mime.MediaTypeNames;
using System.Security.Cryptography.X509Certificates;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicLoggingDistribution.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicLoggingDistribution : CustomWindows
    {
        /// <summary>
        /// Owning main window, cast from PROJECTDEFINE.ClientMain when the form is constructed; it
        /// is handed to FormInit and used to open the help topic.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Drawing panel passed to DrawLoad; it supplies Pdata through its "project" tag, and its
        /// selection is cleared after OK.
        /// </summary>
        GraphicDrawingPannelLibrary.MainDraw DrawPannel = null;
        /// <summary>
        /// Project data read from the panel in DrawLoad. Its target machine gives the display
        /// resolution and is passed to most setting controls, so DrawLoad must run before the
        /// Loaded handler reads it.
        /// </summary>
        ProjectData Pdata = null;
        /// <summary>
        /// Graph settings that every tab edits. It starts as a fresh instance, but DrawLoad
        /// replaces it with the settings held by the edited object when one is given.
        /// </summary>
        public GraphicLoggingDistribution DrawData = new GraphicLoggingDistribution();
        /// <summary>
        /// Reference entries keyed by the ReferenceFileFunc constants; each tab control, tab header
        /// and group receives its entry through GetRefInfo.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs = null;
        /// <summary>
        /// Object on the panel whose first two points are the inclusive top-left and bottom-right
        /// corners; the Loaded handler reads them into the fields and OK rewrites them.
        /// </summary>
        GraphicLoggingDistributionEx DrawDataEx = null;
        /// <summary>
        /// Separate graph instance used only to render the preview; it is created near the end of
        /// the Loaded handler.
        /// </summary>
        GraphicLoggingDistributionEx DrawDataExPreview = null;
        /// <summary>
        /// Host currently recorded as shown; each tab branch passes it by ref to
        /// UIControlFunc.IsShowUserControl together with its own host.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Canvas placed in the preview area of the tab tree; its LowPaint event draws DrawData.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset in pixels around the preview drawing, split evenly between opposite edges:
        /// 10 leaves 5 on each side.
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// Sets the captions of the default and expander groups of the tab tree from app resources,
        /// then initialises the window with its title, an 800 by 740 size and the main window.
        /// </summary>
        public FrmGraphicLoggingDistribution()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
            base.FormInit(Module.GetAppResource("__SYS_1226", "로깅 분포도 그래프"), new Size(800, 740), main);
        }

        /// <summary>
        /// Stores the inputs the Loaded handler relies on. When m_DrawData is given, its settings
        /// become DrawData, so the tabs edit that object's settings in place. Both optional
        /// arguments default to null, but the Loaded handler reads DrawDataEx.Points, so the object
        /// must be supplied before the window loads.
        /// </summary>
        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicLoggingDistributionEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            if (m_DrawData != null)
            {
                DrawData = m_DrawData.DrawData;
                                
            }

            // The snapshot is taken after DrawData is swapped, so it covers the settings actually
            // being edited; taken earlier it would hold the unused default instance and Cancel
            // could not roll anything back.
            DrawData.SaveTempData();


            // Subscribing here rather than in the constructor keeps the tab setup from running
            // before the panel, project data and object are known.
            this.Loaded += FrmLineSetting_Loaded;
        }
        
        /// <summary>
        /// Builds the whole dialog once the window has loaded: the tab list and its page factory,
        /// the tab header references, the position fields, the buttons and the preview.
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Seven tabs in display order; each gets an id from PROJECTDEFINE, a localized
            // caption, two icon names and a flag that is true for the first three tabs and false
            // for the other four.
            List<TabTreeItem> tabTreeItem = new List<TabTreeItem>();
            tabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH, Module.GetAppResource("__SYS_0708", "서식"), "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png"));
            tabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));            
            
            // Receives the id of the selected tab. Each branch first records its host as shown,
            // then builds the page only if the host has no child yet. A page is therefore created
            // on its first visit and reused afterwards, so edits made earlier in the session stay
            // visible.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                // Basic tab: a name and description block for the graphic layer, stacked above the
                // main logging distribution settings.
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel stkPanel = new StackPanel();
                        UIControlFunc.UserControlSET(stkPanel);
                        stkPanel.Orientation = Orientation.Vertical;

                        // Name and description are loaded from DrawData.GraphicLayer, the same
                        // layer the display and common effect tabs edit.
                        UserNameDesc tabname = new UserNameDesc();                        
                        tabname.Load(DrawData.GraphicLayer);
                        stkPanel.Children.Add(tabname);

                        UserGraphicLoggingDistribution TabBASE = new UserGraphicLoggingDistribution();

                        TabBASE.Margin = new Thickness(0, 24, 0, 0);
                        // Each SET_ call hands the control the reference entry for one of its
                        // fields, looked up in DrawDataRefs by key; all of them run before Load.
                        TabBASE.SET_GRAPHICLOGGINGDISTRIBUTION_GRAPHTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_GRAPHTYPE));
                        TabBASE.SET_GRAPHICLOGGINGDISTRIBUTION_CBDEVICE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_CBDEVICE));
                        TabBASE.SET_GRAPHICLOGGINGDISTRIBUTION_CBMINMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_CBMINMAX));
                        TabBASE.SET_GRAPHICLOGGINGDISTRIBUTION_CBLINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_CBLINE));
                        TabBASE.SET_GRAPHICLOGGINGDISTRIBUTION_CBWARNNING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_CBWARNNING));
                        TabBASE.SET_GRAPHICLOGGINGDISTRIBUTION_DEVICEMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DEVICEMAXCOUNTER));

                        // Load receives DrawData itself, so changes made in this control go
                        // straight into the edited settings.
                        TabBASE.Load(DrawData, Pdata, DrawDataRefs);

                        // Every property change repaints the preview, which redraws from DrawData
                        // in IMGPreview_LowPaint, so each edit shows at once.
                        TabBASE.EventPropertyChanged = delegate (GraphicLoggingDistribution exx) {
                            IMGPreview.Refresh();
                        };

                        stkPanel.Children.Add(TabBASE);

                        Menu1.Child = stkPanel;                        
                    }
                }

                // Graph tab: data start location, display count and fetch delay, plus the ruler
                // settings of the X and Y axes.
                if (pos == PROJECTDEFINE.ObjectTab_GRAPH)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        UserGraphicLoggingDistribution_Graph TabGraph = new UserGraphicLoggingDistribution_Graph();
                        UIControlFunc.UserControlSET(TabGraph);

                        // Reference entries for the data start, display count and fetch delay
                        // fields; the last two each have a value-type selector and a static value
                        // entry.
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_DATASTARTLOCATION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATASTARTLOCATION));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATADISPLAYCOUNT_VALUETYPE_STATICVALUE));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_DATAGETDELAY_VALUETYPE_STATICVALUE));

                        //X축
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_USERULLER));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RATE));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_MARGIN));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_AXISTOP(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_AXISTOP));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_COUNT));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_THICKNESS));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_XASIS_RULLERAXIS_RULLERCOLOR));

                        //Y축
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_USERULLER));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RATE));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_MARGIN));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_AXISLEFT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_AXISLEFT));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_COUNT));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_THICKNESS));
                        TabGraph.SET_GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_YASIS_RULLERAXIS_RULLERCOLOR));
                        // This control takes the project first and the settings second, the
                        // reverse of the basic tab's Load.
                        TabGraph.Load(Pdata, DrawData);

                        TabGraph.EventPropertyChanged = delegate (GraphicLoggingDistribution exx) {
                            IMGPreview.Refresh();
                        };

                        UIControlFunc.UserControlSET(TabGraph);
                        Menu2.Child = TabGraph;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // Display tab: fill settings for the background of the graphic layer, hosted
                    // in Menu7.
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        StackPanel stkPanel = new StackPanel();
                        UIControlFunc.UserControlSET(stkPanel);
                        stkPanel.Orientation = Orientation.Vertical;

                        UserFillPatternSetting TabBack_Fill = new UserFillPatternSetting();
                        // Going by its keys, FillSetting binds the fill control to the reference
                        // entries for every fill mode (solid, gradient, pattern, image, vector,
                        // animated image, library part and base shape) and for mask and blink,
                        // along with the target machine.
                        RefControlSetting.FillSetting(
                                                      DrawDataRefs
                                                     , Pdata.TargetMachine
                                                     , TabBack_Fill
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_TYPE
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_SOLIDFILL
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GRADIENT
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERN
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNFORECOLOR
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PATTERNBACKCOLOR
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBRARY
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_IMAGEIMAGESTRECH
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTORIMAGESTRECH
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFAULTLIBESTRECH
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PROJECTFIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_FIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_PROJECTFIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_VECTOR_FIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_PROJECTFIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_FIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_GIF_EDIT
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_DEFALUTLIB
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_PROJECTFIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_PART_FIND
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFRAMECOLOR
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPEFLATECOLOR
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BASESHAPETYPE
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_TYPE
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_MASK_PATTERN
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_GROUPBOX
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_USEED
                                                     , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_BACK_FILL_BLINK_SPEED);



                        // LoadArray receives the background of DrawData's graphic layer, so fill
                        // edits change the edited object's background directly.
                        TabBack_Fill.LoadArray(Pdata, DrawData.GraphicLayer.Background);


                        // The handler receives the fill list but does not use it, because the
                        // preview reads the background from DrawData.
                        TabBack_Fill.EventPropertyChanged = delegate (List<FillSetting> e) {
                            IMGPreview.Refresh();
                        };

                        stkPanel.Children.Add(TabBack_Fill);

                        Menu7.Child = stkPanel;                         
                    }
                }

                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security tab: object authorization only, shown by limiting UserCommonSetting
                    // to its Auth view.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting TabBack_Auth = new UserCommonSetting();
                        UIControlFunc.UserControlSET(TabBack_Auth);

                        RefControlSetting.Security_Auth(
                                                        DrawDataRefs
                                                        , Pdata.TargetMachine
                                                        , TabBack_Auth
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_GROUPBOX
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_RANK
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_ONLYONECHECK
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USESAVEHIDE
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                                                        );

                        // DrawData.Common is shared by the security, interlock and script tabs,
                        // and each of them shows its own part of it.
                        TabBack_Auth.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
                        Menu_SECURITY.Child = TabBack_Auth;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // Interlock tab: the same common-settings control limited to the Visble view
                    // and bound to the interlock display reference entries.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting TabBack_Interlock = new UserCommonSetting();
                        UIControlFunc.UserControlSET(TabBack_Interlock);

                        RefControlSetting.interLock_Display(
                                                            DrawDataRefs
                                                            , Pdata.TargetMachine
                                                            , TabBack_Interlock
                                                            , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_GROUPBOX
                                                            , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_USECONDITION
                                                            , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_TRANSTYPE
                                                            , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_BITNUMBER
                                                            , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_INTERLOCK_DISPLAY_AREANUMBER);
                        TabBack_Interlock.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble  });
                        Menu_INTERLOCK.Child = TabBack_Interlock;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    // Script tab: input and output script settings, each bound to its own
                    // reference group before Load.
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting TabBack_Script = new UserScriptSetting();
                        UIControlFunc.UserControlSET(TabBack_Script);
                        RefControlSetting.Script_Input(
                                                       DrawDataRefs
                                                       , Pdata.TargetMachine
                                                       , TabBack_Script
                                                       , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_GROUPBOX
                                                       , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_INPUT_USE
                                                       );
                        RefControlSetting.Script_Output(
                                                        DrawDataRefs
                                                        , Pdata.TargetMachine
                                                        , TabBack_Script
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_GROUPBOX
                                                        , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_SCRIPT_OUTPUT_USE
                                                        );

                        TabBack_Script.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = TabBack_Script;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // Common effect tab: the shadow and blink settings of the graphic layer's
                    // figure effects.
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);
                    if (Menu6.Child == null)
                    {
                        UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);
                        if (Menu6.Child == null)
                        {
                            UserCommEffectSet TabBack_CommonEffect = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(TabBack_CommonEffect);

                            RefControlSetting.CommonEffectSetting(
                                                                  DrawDataRefs
                                                                  , Pdata.TargetMachine
                                                                  , TabBack_CommonEffect
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_USED
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_GROUPBOX
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_COLOR
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DISTANCE
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_SHADOW_DIRECT
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_GROUPBOX
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_USEED
                                                                  , ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_COMMEFFECT_BLINK_SPEED
                                                                  );

                            // Effects are loaded from DrawData.GraphicLayer.FigureEffects, so
                            // changes apply to the edited graph and show in the preview.
                            TabBack_CommonEffect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);


                            TabBack_CommonEffect.EventPropertyChanged = delegate (CommonEffect exx) {
                                IMGPreview.Refresh();
                            };

                            Menu6.Child = TabBack_CommonEffect;
                        }
                    }
                }
            
            };
            // Loads the tab list with the basic tab preselected; the selection handler is assigned
            // above so it is already in place when this call runs.
            TabTreeItems.Load(tabTreeItem, PROJECTDEFINE.ObjectTab_BASE);

            
            // Each tab header and the two groups get their reference entries, keyed by the tab ids
            // passed alongside.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_GRAPHIC), PROJECTDEFINE.ObjectTab_GRAPH);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGDISTRIBUTION_GROUP_EXPANDER));


            // Display size in the project's orientation: portrait swaps the machine's width and
            // height, so an 800 by 480 machine gives displayW 480 and displayH 800. OK later
            // clamps the rectangle against these bounds.
            int displayW = 0;
            int displayH = 0;

            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Portrait)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            
            // Position and size fields are filled only when the object has at least two points.
            // The corners are inclusive, so the width is p1.X - p0.X + 1: corners at x 10 and 109
            // give 100. SetPointX and SetPointY also receive the display size.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p0 = DrawDataEx.Points[0];
                Point p1 = DrawDataEx.Points[1];

                TabTreeItems.SetPointX(p0.X.ToString(),displayW);
                TabTreeItems.SetPointY(p0.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p1.X.ToInteger() - p0.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p1.Y.ToInteger() - p0.Y.ToInteger() + 1).ToString());
            }

            //객체 버튼 활성화
            var lstButton = new List<NameValue>();
            // Button indices 0, 1 and 2 are the values ButtonClickEvent receives for OK, Cancel
            // and Help.
            lstButton.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            lstButton.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            lstButton.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(lstButton);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK validates the settings, clamps the rectangle, writes it back and closes with
                // DialogResult true. Any failed check shows a message and returns, leaving the
                // dialog open with the edits kept.
                if (btnindex == 0)
                {
                    // When authorization uses a no-authorization window, its ID must name an
                    // existing Window-type screen in the project. Otherwise the security tab is
                    // selected so the value can be corrected there.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Input graphs are checked device entry by device entry, numbered from 1 in
                    // the message. When both X limits are static, the minimum must be strictly
                    // smaller, so min 100 with max 100 fails. Otherwise the device code of XMin,
                    // then XMax, is checked, and 0 counts as not entered. The first failing entry
                    // stops the loop.
                    if (DrawData.GraphType == DistributeGraphType.Input)
                    {
                        int deviceIndex = 1;
                        foreach (var info in DrawData.Infos)
                        {
                            string temppstr = Module.GetAppResource("__SYS_1949", "디바이스 목록 번호") + " " + deviceIndex.ToString() + "번 - ";
                            if (info.XMax.ValueType == NumberValueType.ValueStaticCustom && info.XMin.ValueType == NumberValueType.ValueStaticCustom)
                            {
                                // Static limits are converted by
                                // DisplayFunc.BytesToStringNumberData to text and then to double
                                // before they are compared.
                                double mindouble = DisplayFunc.BytesToStringNumberData(info.XMin).ToDouble();
                                double maxdouble = DisplayFunc.BytesToStringNumberData(info.XMax).ToDouble();

                                if (mindouble >= maxdouble)
                                {
                                    MessageBoxEx.Show(temppstr + Module.GetAppResource("__SYS_1950", "X축 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                            }
                            else
                            {
                                if (info.XMin.ValueAddress.Device.DevCode == 0)
                                {
                                    MessageBoxEx.Show(temppstr + Module.GetAppResource("__SYS_1951", "X축 최소값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                                else if (info.XMax.ValueAddress.Device.DevCode == 0)
                                {
                                    MessageBoxEx.Show(temppstr + Module.GetAppResource("__SYS_1952", "X축 최대값을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }

                            }
                            deviceIndex = deviceIndex + 1;
                        }

                    }



                    // The typed position and size are clamped in two passes against the display
                    // bounds computed at load.
                    double x = TabTreeItems.GetPointX(); 
                    double y = TabTreeItems.GetPointY();
                    double w = TabTreeItems.GetWidth();
                    double h = TabTreeItems.GetHeight();

                    // The first pass caps each value at the display size independently.
                    if (w > displayW) w = displayW;
                    if (h > displayH) h = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;



                    // The second pass moves the origin back so the rectangle ends inside the
                    // display: with displayW 800, w 300 and x 600, x becomes 500.
                    if (x > (displayW) - w)
                    {
                        if ((displayW) - w < 0)
                            x = 0;
                        else
                            x = (displayW) - w;

                    }

                    if (y > displayH - h)
                    {
                        if ((displayH) - h < 0)
                            y = 0;
                        else
                            y = displayH - h;
                    }



                    // Corners are inclusive: x 500 and w 300 give p1.X 799, the last pixel column
                    // of an 800-wide display, which matches the +1 used when the fields were
                    // filled.
                    Point p0 = new Point(x, y);
                    Point p1 = new Point((w) + x - 1, y + (h) - 1);

                    // Replaces the first two points by removing and inserting at the same index,
                    // so any later points and the list length stay as they were; this relies on
                    // the object having at least two points.
                    DrawDataEx.Points.RemoveAt(0); // 왼쪽 포인트
                    DrawDataEx.Points.Insert(0, p0);

                    DrawDataEx.Points.RemoveAt(1);  // 오른쪽 포인트
                    DrawDataEx.Points.Insert(1, p1);



                    // TransMoveSize receives the whole points list and the object's isParentGroup
                    // flag; after it runs, the panel's selection is cleared and the dialog closes.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup);
                    DrawPannel.SelectAllNone(true);
                    DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel puts back the snapshot taken in DrawLoad, undoing every tab's edits
                    // to DrawData, then closes with DialogResult false.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the object help topic and leaves the dialog open.
                    main.LoadDirectHelp("7.Graph_LoggingDistribution", MainWindow.HelpTypes.Object);
                }
            };

            // The preview instance is created after the buttons are set up and is used only by
            // IMGPreview_LowPaint.
            DrawDataExPreview = new GraphicLoggingDistributionEx();           

            IMGPreview.Margin = new Thickness(3);
            // LowPaint draws the preview each time the canvas renders; the tab handlers call
            // Refresh after each change.
            IMGPreview.LowPaint += IMGPreview_LowPaint;

            // Clipping keeps the drawing inside the canvas, and pixel snapping keeps lines aligned
            // to device pixels.
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Preview, IMGPreview);

        }

        /// <summary>
        /// Renders DrawData through DrawDataExPreview into a rectangle inset by half of
        /// PreviewMargin on each side: a 300 by 200 canvas gives Rect(5, 5, 290, 190). Because it
        /// reads DrawData on every paint, any refresh shows the current edits.
        /// </summary>
        void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin),true);
        }


        /// <summary>
        /// Rolls DrawData back to the snapshot when the window closes with DialogResult false, as
        /// after Cancel; a true or unset result keeps the edits.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
                DrawData.SaveTempRestore();
        }
    }
}
