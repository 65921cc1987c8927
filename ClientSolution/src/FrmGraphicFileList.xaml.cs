/*
 * Runs a settings dialog for a graphic file list object on a drawing panel. DrawLoad must run
 * before the window loads: it stores the panel, project data, wrapped object and reference map,
 * takes a snapshot of DrawData and hooks the Loaded handler. On load, an eight-tab tree is built,
 * and each tab's editor panel is created the first time that tab is selected, then kept in its
 * Menu container. Several panels refresh a preview canvas that repaints DrawData through
 * IMGPreview_LowPaint. OK checks the no-permission window, rebuilds special switch keys if that
 * tab was opened, clamps position and size to the screen and writes them back; Cancel restores the
 * snapshot.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using LibrarySolution;
using sydetro;
using sydetro.Wpf.Graph;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicFileList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicFileList : CustomWindows
    {
        /// <summary>
        /// Cast with `as`, so this is null when ClientMain is not a MainWindow; it is used as the
        /// window owner in FormInit, for help on the third button, and in special switch layout
        /// creation on OK.
        /// </summary>
        MainWindow main = PROJECTDEFINE.ClientMain as MainWindow;

        /// <summary>
        /// Starts as a fresh object but is replaced in DrawLoad when a wrapped object is passed;
        /// every tab panel and the preview read this same instance.
        /// </summary>
        public GraphicFileList DrawData = new GraphicFileList();

        private MainDraw DrawPannel;
        private ProjectData Pdata;
        private GraphicFileListEx DrawDataEx;
        /// <summary>
        /// Keyed reference entries; each ReferenceFileFunc.GetRefInfo call and RefControlSetting
        /// helper looks up per-control settings from this map.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Records the container currently shown, passed by ref to IsShowUserControl on every tab
        /// switch so the handler can switch which container is visible.
        /// </summary>
        private FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Filled by init_GraphicSpecialSwLayout in DrawLoad before any tab opens, then passed by
        /// ref to the switch layout tab and read again on OK.
        /// </summary>
        private GraphicSpecial DefaultSpeicalButton = null;

        /// <summary>
        /// Separate instance created on load and used only to render the preview, so drawing the
        /// preview does not go through DrawDataEx.
        /// </summary>
        private GraphicFileListEx DrawDataExPreview;
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset for the preview, split evenly: for a 200 x 100 canvas the drawing rectangle
        /// is (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// Sets the tab tree's group labels, a tree width of 140, the title and an 820 x 740 size
        /// with main as owner; data is attached later by DrawLoad.
        /// </summary>
        public FrmGraphicFileList()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = iasm.Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = iasm.Module.GetAppResource("__SYS_0614", "확장");

            TreeviewWidthSize = 140;
            FormInit(iasm.Module.GetAppResource("__SYS_1231", "파일 리스트"), new Size(820, 740), main);
        }

        /// <summary>
        /// Must be called before the window is shown, because the Loaded handler that builds all
        /// tabs is attached here and reads the fields set here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicFileListEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;
            // The panel's "project" tag is cast directly to ProjectData; Pdata supplies the target
            // machine, screen direction and project for every panel.
            this.Pdata = ((ProjectData)DrawPannel.GetTag("project"));
            this.DrawDataRefs = m_DrawDataRefs;

            // When a wrapped object is given, DrawData switches to its inner object, and the next
            // line points the wrapper's ObjectData back at that same instance, so edits and the
            // wrapper agree.
            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;

            this.DrawDataEx.ObjectData = DrawData;

            // Prepares the default special button before the switch layout tab or OK can use it;
            // the ref parameter is how it gets assigned.
            ObjectInitFunc.init_GraphicSpecialSwLayout(Pdata, DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.Std_Key_Ascii_04);

            // Snapshot is taken after DrawData is chosen, so SaveTempRestore on Cancel returns to
            // the state as of this call.
            DrawData.SaveTempData();       //임시 저장

            // Tab building is deferred to Loaded so the XAML controls and the data from this
            // method are both in place.
            Loaded += FrmLineSetting_Loaded;
        }

        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Eight tabs in display order; the first argument is the id that the select handler
            // and SETControl calls compare against.
            List<TabTreeItem> tree_items = new List<TabTreeItem>();
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, iasm.Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, iasm.Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, iasm.Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, iasm.Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, iasm.Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, iasm.Module.GetAppResource("__SYS_1063", "특수 스위치"), "SET_TAB_SWLAYOUT.png", false, "SET_TAB_SWLAYOUT_2.png"));
            tree_items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, iasm.Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            
            // Each branch first shows its container through IsShowUserControl, then builds the
            // panel only when the container's Child is null, so each panel is built once and keeps
            // its state across tab switches.
            TabTreeItems.TabItemSelectEvent = (pos) => {

                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Base tab: a name/description panel over the file list base settings, stacked
                    // vertically.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);

                    if (Menu1.Child == null)
                    {
                        StackPanel newStackPanel = new StackPanel();
                        UIControlFunc.UserControlSET(newStackPanel);
                        newStackPanel.Orientation = Orientation.Vertical;

                        UserNameDesc paneluserNameDesc = new UserNameDesc();
                        // The name and description panel edits DrawData.GraphicLayer.
                        paneluserNameDesc.Load(DrawData.GraphicLayer);
                        paneluserNameDesc.Margin = new Thickness(0,0,0,5);
                        newStackPanel.Children.Add(paneluserNameDesc);

                        UserFileListBaseSetting paneluser = new UserFileListBaseSetting();

                        // Reference info for each control is applied before Load, in the same
                        // order for each SET_ call, so the panel has its control settings when
                        // values are loaded.
                        paneluser.SET_GRAPHICFILELIST_FILELIST_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_FILELIST_GROUPBOX));
                        paneluser.SET_GRAPHICFILELIST_FILELIST_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_FILELIST_COUNT));
                        paneluser.SET_GRAPHICFILELIST_FILELIST_ORDERBY(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_FILELIST_ORDERBY));
                        paneluser.SET_GRAPHICFILELIST_SETTING_LINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_SETTING_LINECOLOR));
                        paneluser.SET_GRAPHICFILELIST_SETTING_LINETHICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_SETTING_LINETHICKNESS));

                        // Loads the base panel with the project and DrawData; its change callback
                        // repaints the preview so edits show at once.
                        paneluser.Load(Pdata, DrawData);
                        paneluser.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        newStackPanel.Children.Add(paneluser);

                        // Assigning Child marks the tab as built; later selections skip this
                        // block.
                        Menu1.Child = newStackPanel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // Display tab: a single fill pattern editor for the object's background.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Visible);

                    if (Menu2.Child == null)
                    {
                        StackPanel newStackPanel = new StackPanel();
                        UIControlFunc.UserControlSET(newStackPanel);
                        newStackPanel.Orientation = Orientation.Vertical;

                        UserFillPatternSetting paneluser = new UserFillPatternSetting();
                        paneluser.Margin = new Thickness(0,0,0,5);
                        // FillSetting binds every background fill, mask and blink reference key to
                        // the matching control on the fill panel.
                        RefControlSetting.FillSetting(DrawDataRefs,Pdata.TargetMachine, paneluser, ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICFILELIST_BACK_FILL_BLINK_SPEED);
                        // The fill editor works on DrawData.GraphicLayer.Background, so background
                        // changes land on the edited object.
                        paneluser.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        paneluser.EventPropertyChanged = (ExampleEventArgs) =>
                        {
                            IMGPreview.Refresh();
                        };

                        newStackPanel.Children.Add(paneluser);

                        Menu2.Child = newStackPanel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    // Character tab: text display settings, with the panel used directly as the
                    // container child.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Visible);

                    if (Menu3.Child == null)
                    {
                        UserCharDisplaySetting paneluser = new UserCharDisplaySetting();
                        UIControlFunc.UserControlSET(paneluser);

                        // Passes the vector font keys, then the bitmap font keys, then the blink
                        // keys, so each font mode's controls get their reference settings.
                        RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_VETOR_MARGIN,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICFILELIST_CHAR_BLINK_SPEED
                        );
                        // Loads DrawData.CharDisplay in display-only mode; the following call sets
                        // the text input type to display-only as well.
                        paneluser.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);
                        paneluser.SETASCiiMODE(TextInputType.OnlyDisplay);
                        paneluser.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu3.Child = paneluser;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security tab: permission and click-option settings, both stored on
                    // DrawData.Common.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Visible);

                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting paneluser = new UserCommonSetting();
                        UIControlFunc.UserControlSET(paneluser);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // The view list limits the common settings panel to the Auth and Click
                        // sections; the interlock tab reuses the same panel type with other views.
                        paneluser.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click },null);

                        Menu_SECURITY.Child = paneluser;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // Interlock tab: display and control conditions on the same DrawData.Common
                    // object.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Visible);

                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting paneluser = new UserCommonSetting();
                        UIControlFunc.UserControlSET(paneluser);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_DISPLAY_AREANUMBER);

                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_USECONDITION,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_BITNUMBER,
                            ReferenceFileFunc.GRAPHICFILELIST_INTERLOCK_CONTROL_AREANUMBER);

                        // Only the Visble and Enable sections are shown here, matching the display
                        // and control interlock keys bound above.
                        paneluser.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable },null);

                        Menu_INTERLOCK.Child = paneluser;
                    }
                } else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    // Script tab: input and output script use flags, each with its own group box
                    // key.
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl, Visibility.Visible);

                    if (Menu7.Child == null)
                    {
                        UserScriptSetting paneluser = new UserScriptSetting();
                        UIControlFunc.UserControlSET(paneluser);

                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_INPUT_USE);

                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_SCRIPT_OUTPUT_USE);

                        paneluser.Load(Pdata, DrawData.Common);

                        Menu7.Child = paneluser;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                {
                    // Special switch tab: the layout element is created by
                    // SpeicalButtonLayoutCreate from the current ReferenceKeys; OK later reads it
                    // back as a UserSwitchLayout.
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Visible);

                    if (Menu4.Child == null)
                    {
                        Menu4.Child = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.Std_Key_Ascii_04, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // Common effect tab: shadow and blink settings on the graphic layer's figure
                    // effects, with a preview refresh on change.
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Visible);

                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet paneluser = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(paneluser);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, paneluser,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_SPEED);

                        paneluser.Load(DrawData.GraphicLayer.FigureEffects,  Pdata);
                        paneluser.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu5.Child = paneluser;
                    }
                }

            };

            // The select handler is set before Load, and BASE is given as the tab to select first.
            TabTreeItems.Load(tree_items, PROJECTDEFINE.ObjectTab_BASE);

            // Each tab header gets its own reference entry, applied by tab id.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            // The base group and the expander group get their own reference entries.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_GROUP_EXPANDER));

            // Screen bounds used to seed the position fields and to clamp the result on OK.
            int displayW = 0;
            int displayH = 0;

            // A 90-degree screen swaps the axes: an 800 x 480 target gives displayW 480 and
            // displayH 800.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Direct_90)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Points[0] is the top-left and Points[1] the inclusive bottom-right corner; with
            // fewer than two points the position and size fields are not filled here.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point P0 = ((Point)DrawDataEx.Points[0]);
                Point P1 = ((Point)DrawDataEx.Points[1]);

                TabTreeItems.SetPointX(P0.X.ToString(),displayW);
                TabTreeItems.SetPointY(P0.Y.ToString(),displayH);

                // Inclusive size: P0 (10, 20) and P1 (109, 69) give width 100 and height 50.
                TabTreeItems.SetWidth((P1.X.ToInteger() - P0.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((P1.Y.ToInteger() - P0.Y.ToInteger() + 1).ToString());
            }

            //버튼 생성
            List<NameValue> btns = new List<NameValue>();
            // The value of each button is the index passed to ButtonClickEvent: 0 OK, 1 Cancel, 2
            // Help.
            btns.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0097", "확인"), 0));
            btns.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0098", "취소"), 1));
            btns.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0389", "도움말"), 2));

            Buttons.Load(btns);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // When the no-permission window option is on, its window id must exist as a
                    // window screen; if not, an error is shown, the security tab is selected and
                    // the dialog stays open.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Only runs if the switch layout tab was opened, since Menu4.Child is set only
                    // there; ReferenceKeys are rebuilt from that layout and the default button.
                    if (Menu4.Child != null)
                    {
                        var Swlayout = (Menu4.Child as UserSwitchLayout);
                        // The rebuild is passed as a lambda to BeginInvokeEx with DrawPannel
                        // rather than run in this line, and it assigns DrawData.ReferenceKeys from
                        // the auto-created layout.
                        ExtensionControl.BeginInvokeEx(DrawPannel, () =>
                        {
                            DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(Pdata, DrawPannel, DrawDataEx, DrawData.GraphicLayer.ObjectKey, DefaultSpeicalButton, Swlayout, main);
                        });
                    }

                    // Despite their names, p1X and p1Y hold the width and height entered in the
                    // tab tree, not a second corner.
                    double p0X = TabTreeItems.GetPointX();
                    double p0Y = TabTreeItems.GetPointY();
                    double p1X = TabTreeItems.GetWidth();
                    double p1Y = TabTreeItems.GetHeight();

                    // Size is clamped to the screen first, then the origin, so the shift below
                    // works with a size that fits.
                    if (p1X > displayW)
                        p1X = displayW;
                    
                    if (p1Y > displayH)
                        p1Y = displayH;
                    
                    if (p0X > displayW)
                        p0X = displayW;

                    if (p0Y > displayH)
                        p0Y = displayH;

                    // Moves the origin back so the box ends on screen: with displayW 800, X 750
                    // and width 100, 750 > 700 so X becomes 700; a negative room value puts X at
                    // 0.
                    if (p0X > displayW - p1X)
                    {
                        if ((displayW - p1X) < 0)
                            p0X = 0;
                        else
                            p0X = displayW - p1X;
                    }

                    // Same shift on the vertical axis, using displayH and the height.
                    if (p0Y > displayH - p1Y)
                    {
                        if ((displayH - p1Y) < 0)
                            p0Y = 0;
                        else
                            p0Y = displayH - p1Y;
                    }

                    Point newP0 = new Point(p0X, p0Y);
                    // Converts back to an inclusive corner: origin 700 with width 100 gives 799,
                    // the last pixel column of an 800-wide screen.
                    Point newP1 = new Point(p1X + p0X - 1, p1Y + p0Y - 1);
                    
                    // Replacing by remove then insert keeps the list at the same count, so the
                    // RemoveAt(1) below removes the old second point, not the new first one.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, newP0);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, newP1);

                    // Applies the new corner points to the wrapped object with the PointZero group
                    // type.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.PointZero, true);

                    // Clears the panel selection before closing; DialogResult true tells the
                    // caller to keep the changes.
                    DrawPannel.SelectAllNone(true);
                    this.DialogResult = true;
                    this.Close();
                }
                else if(btnindex == 1)
                {
                    // Cancel rolls DrawData back to the snapshot from DrawLoad, then closes with a
                    // false result.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens help topic "53" of the object help type; the dialog stays open.
                    main.LoadDirectHelp("53", MainWindow.HelpTypes.Object);
                }
            };

            // Created here so it exists before the first LowPaint fires.
            DrawDataExPreview = new GraphicFileListEx();

            //미리보기
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            
            // Clipping keeps preview drawing from spilling past the canvas.
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Places the preview canvas in the tab tree with the None preview mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.None, IMGPreview);
        }

        /// <summary>
        /// Draws DrawData into the canvas area minus PreviewMargin, using the render context from
        /// the event; called for each repaint, including those triggered by panel change callbacks.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin));
        }
    }
}
