/*
 * Drives a modal dialog that edits the settings of one file-manager graphic object on a drawing
 * panel and then applies its position and size. DrawLoad must run before the window loads: it
 * binds the object data, the reference settings and the project, and takes a snapshot of the data.
 * The Loaded handler then builds the tab tree and fills the position and size fields. It also
 * wires the OK, Cancel and Help buttons and sets up the preview. Each tab's editor is built the
 * first time its tab is selected, is loaded with a section of DrawData, and refreshes the preview
 * when a property changes. OK fits the entered rectangle inside the target screen and moves the
 * object there, while Cancel restores the snapshot taken in DrawLoad.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro.Wpf.Graph;
using System.Reflection;
using System.Runtime.CompilerServices;
using sydetro;
using sydetro.Type;
using System.Windows.Media.Effects;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicFileManager.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicFileManager : CustomWindows
    {
        /// <summary>
        /// Main window taken from the shared client reference; it is the owner passed to FormInit,
        /// the host for help, and an argument to the switch layout generation on OK.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Starts as an empty instance and is replaced in DrawLoad by the object's own data
        /// whenever a wrapper is passed in, so editors and the preview then work on the live
        /// object.
        /// </summary>
        public GraphicFileManager DrawData = new GraphicFileManager();

        private MainDraw DrawPannel;
        private ProjectData Pdata;

        /// <summary>
        /// Wrapper whose Points list and TransMoveSize place the object on the panel; its first two
        /// points are the corners read on load and rewritten on OK.
        /// </summary>
        private GraphicFileManagerEx DrawDataEx;
        /// <summary>
        /// Reference settings looked up by ReferenceFileFunc keys to configure each tab,
        /// sub-control and group in this dialog.
        /// </summary>
        private System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Tracks the host currently shown; every tab branch passes it by ref to IsShowUserControl
        /// so the previous host can be swapped for the selected one.
        /// </summary>
        private FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Separate instance used only to render the preview; it draws DrawData rather than its own
        /// data.
        /// </summary>
        private GraphicFileManagerEx DrawDataExPreview;

        /// <summary>
        /// Filled by init_GraphicSpecialSwLayout in DrawLoad, then passed by ref to the switch
        /// layout tab and read again on OK, so DrawLoad has to run first.
        /// </summary>
        private GraphicSpecial DefaultSpeicalButton = null;

        /// <summary>
        /// Preview surface; it is repainted through its LowPaint handler each time an editor
        /// reports a change.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset of the drawn preview: half of it (5) is the left and top offset, and the
        /// full 10 is subtracted from the width and height.
        /// </summary>
        double PreviewMargin = 10;

        public FrmGraphicFileManager()
        {
            // Sets the tree labels, a 140 wide tree and an 820 by 740 window owned by the main
            // window; no object data exists yet at this point.
            InitializeComponent();

            TabTreeItems.DefaultName = iasm.Module.GetAppResource("__SYS_0038");
            TabTreeItems.Expandername = iasm.Module.GetAppResource("__SYS_0614");

            TreeviewWidthSize = 140;
            FormInit(iasm.Module.GetAppResource("__SYS_1232"), new Size(820, 740), main);
        }

        /// <summary>
        /// Must be called before the window is shown, because the Loaded handler uses Pdata,
        /// DrawDataRefs and DrawDataEx, and it subscribes that handler here so it cannot run
        /// without them.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicFileManagerEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;

            this.DrawPannel = m_DrawPannel;
            // The project is read from the panel's "project" tag; the tab setup, the screen size
            // and every editor rely on it.
            this.Pdata = (ProjectData)DrawPannel.GetTag("project");

            this.DrawDataRefs = m_DrawDataRefs;

            // When a wrapper is given, its own data object becomes DrawData, so edits land on the
            // existing object and not on the default instance.
            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;

            // Links the wrapper back to the same DrawData instance, so the wrapper and the editors
            // share one object.
            DrawDataEx.ObjectData = DrawData;

            // Prepares the default special button before the switch layout tab or the OK handler
            // can use it.
            ObjectInitFunc.init_GraphicSpecialSwLayout(this.Pdata, this.DrawDataRefs, ref this.DefaultSpeicalButton, SpButtonLargeType.FileManager);

            // Snapshot taken before any editor touches the data; Cancel restores it with
            // SaveTempRestore.
            DrawData.SaveTempData();

            Loaded += FrmLineSetting_Loaded;
        }

        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            #region "Tree 설정"
            // The list order is the order of the tree; each entry pairs a tab id with a resource
            // caption, two icons and a flag passed through unchanged.
            List<TabTreeItem> Source = new List<TabTreeItem>();
            Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, iasm.Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, iasm.Module.GetAppResource("__SYS_0598"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, iasm.Module.GetAppResource("__SYS_0600"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, iasm.Module.GetAppResource("__SYS_0601"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, iasm.Module.GetAppResource("__SYS_0602"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, iasm.Module.GetAppResource("__SYS_0183"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));

            // The switch layout tab is added only when ProjectDataFuncEx.CheckRefrence returns
            // false for the project.
            if (ProjectDataFuncEx.CheckRefrence(Pdata) == false)                
                Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, iasm.Module.GetAppResource("__SYS_1063"), "SET_TAB_SWLAYOUT.png", false, "SET_TAB_SWLAYOUT_2.png"));

            Source.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, iasm.Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Runs on each tab selection: every branch shows its host first, then builds the
            // editor only while the host has no child, so each editor is created once and keeps
            // its state when the user switches tabs.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref this.ShowUserControl);
                    if (this.Menu1.Child == null)
                    {
                        StackPanel sp = new StackPanel();
                        // The stack panel gets the common control styling and stacks the
                        // name/description block above the file list settings.
                        UIControlFunc.UserControlSET(sp);
                        sp.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserNameDesc userNameDesc = new UserNameDesc();
                        // The name and description editor is bound to the graphic layer of the
                        // edited object.
                        userNameDesc.Load(DrawData.GraphicLayer);
                        userNameDesc.Margin = new Thickness(0, 0, 0, 5);
                        sp.Children.Add(userNameDesc);

                        UserFilemanagerBaseSetting base_setting = new UserFilemanagerBaseSetting();
                        // Each SET_ call hands the base settings control the reference info for
                        // one of its groups or fields before Load runs.
                        base_setting.SET_GRAPHICFILEMANAGER_FILELIST_GROUPBOX(
                            ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_FILELIST_GROUPBOX));
                        base_setting.SET_GRAPHICFILEMANAGER_FILELIST_COUNT(
                            ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_FILELIST_COUNT));
                        base_setting.SET_GRAPHICFILEMANAGER_FILELIST_ORDERBY(
                            ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_FILELIST_ORDERBY));
                        base_setting.SET_GRAPHICFILEMANAGER_SETTING_LINECOLOR(
                            ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_SETTING_LINECOLOR));
                        base_setting.SET_GRAPHICFILEMANAGER_SETTING_LINETHICKNESS(
                            ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_SETTING_LINETHICKNESS));
                        
                        // Loaded after the reference info is applied, so the control is configured
                        // before it shows the project and object values.
                        base_setting.Load(Pdata, DrawData);
                        // Any base setting change repaints the preview, which draws straight from
                        // DrawData.
                        base_setting.EventPropertyChanged = (exx) =>
                        {
                            //미리 보기 갱신
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(base_setting);

                        this.Menu1.Child = sp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref this.ShowUserControl);
                    if (this.Menu2.Child == null)
                    {
                        StackPanel sp = new StackPanel();
                        UIControlFunc.UserControlSET(sp);
                        sp.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserFillPatternSetting fill_setting = new UserFillPatternSetting();
                        // Configures the background fill editor from one reference key per fill,
                        // mask and blink option, using the target machine.
                        RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, fill_setting,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPETYPE,

                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_PATTERN,

                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_SPEED
                            );

                        // Loads the layer background with two state names, so the editor handles a
                        // fill for each of the two bit states.
                        fill_setting.LoadArray(Pdata, DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });

                        fill_setting.EventPropertyChanged = (e) =>
                        {
                            //미리 보기 갱신
                            IMGPreview.Refresh();
                        };

                        sp.Children.Add(fill_setting);

                        this.Menu2.Child = sp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref this.ShowUserControl);
                    if (this.Menu4.Child == null)
                    {
                        UserCharDisplaySetting baSetting = new UserCharDisplaySetting();                        

                        // Configures the character editor with separate key sets for vector fonts,
                        // bitmap fonts and blinking.
                        RefControlSetting.CharDisplay(this.DrawDataRefs, this.Pdata.TargetMachine, baSetting,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_MARGIN,
                              
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTNAME,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTSIZEX,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTSIZEY,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_HORI,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_VERTI,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                              ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_MARGIN,

                        ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_SPEED);

                        // Binds the object's CharDisplay in OnlyDisplay mode; SETASCiiMODE then
                        // allows both ASCII and non-ASCII text input.
                        baSetting.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);
                        baSetting.SETASCiiMODE(TextInputType.NonASCIIOrASCII);

                        baSetting.EventPropertyChanged = (exx) =>
                        {
                            //미리 보기 갱신
                            IMGPreview.Refresh();
                        };

                        // This tab hosts the editor directly, so the common styling is applied to
                        // the host rather than to a stack panel.
                        this.Menu4.Child = baSetting;

                        UIControlFunc.UserControlSET(Menu4);
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref this.ShowUserControl);
                    if (this.Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting baSetting = new UserCommonSetting();
                        UIControlFunc.UserControlSET(baSetting);

                        // Security uses two reference groups on one UserCommonSetting: object
                        // authority first, then click options.
                        RefControlSetting.Security_Auth(this.DrawDataRefs, this.Pdata.TargetMachine, baSetting,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );

                        RefControlSetting.Security_ClickOption(this.DrawDataRefs, this.Pdata.TargetMachine, baSetting,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                            );
                        
                        // Only the Auth and Click views are shown; the interlock tab uses another
                        // UserCommonSetting on the same Common object with other views.
                        baSetting.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click            
                        });

                        this.Menu_SECURITY.Child = baSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref this.ShowUserControl);
                    if (this.Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting baSetting = new UserCommonSetting();
                        UIControlFunc.UserControlSET(baSetting);

                        RefControlSetting.interLock_Display(this.DrawDataRefs, this.Pdata.TargetMachine, baSetting,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_AREANUMBER);

                        RefControlSetting.interLock_Control(this.DrawDataRefs, this.Pdata.TargetMachine, baSetting,
                           ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_USECONDITION,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_BITNUMBER,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_AREANUMBER);

                        // Shows the Visble and Enable views, which the two interlock reference
                        // groups above configured.
                        baSetting.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable            
                        });

                        this.Menu_INTERLOCK.Child = baSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref this.ShowUserControl);
                    if (this.Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting baSetting = new UserScriptSetting();
                        UIControlFunc.UserControlSET(baSetting);

                        RefControlSetting.Script_Input(this.DrawDataRefs, this.Pdata.TargetMachine, baSetting,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_USE);

                        RefControlSetting.Script_Output(this.DrawDataRefs, this.Pdata.TargetMachine, baSetting,
                           ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_GROUPBOX,
                           ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_USE);

                        // Script input and output settings are loaded from the same Common object
                        // as the security and interlock tabs.
                        baSetting.Load(Pdata, DrawData.Common);

                        this.Menu_SCRIPT.Child = baSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SwLayout, ref this.ShowUserControl);
                    if (this.Menu_SwLayout.Child == null)
                    {                        
                        // The layout panel is built from the object's current ReferenceKeys; the
                        // OK handler later reads this child back as a UserSwitchLayout.
                        this.Menu_SwLayout.Child =
                            SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.FileManager, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);
                    }                   
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref this.ShowUserControl);
                    if (this.Menu7.Child == null)
                    {
                        UIControlFunc.IsShowUserControl(Menu7, ref this.ShowUserControl);
                        if (this.Menu7.Child == null)
                        {
                            UserCommEffectSet userComSet = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(userComSet);

                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, userComSet,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_USED,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_GROUPBOX,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_COLOR,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DISTANCE,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DIRECT,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_GROUPBOX,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_USEED,
                                  ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_SPEED);

                            // The editor is put into the host before Load, and the change callback
                            // is attached after Load.
                            this.Menu7.Child = userComSet;

                            // Binds the figure effects of the graphic layer, covering shadow and
                            // blink per the reference keys above.
                            userComSet.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            userComSet.EventPropertyChanged = (exx) =>
                            {
                                //미리 보기 갱신
                                IMGPreview.Refresh();
                            };
                        }
                    }
                }
            };
            // Loads the tree with BASE as the initial tab; the selection callback has to be
            // assigned before this call.
            TabTreeItems.Load(Source, PROJECTDEFINE.ObjectTab_BASE);

            #region Base0
            {
                // Each tab gets its own reference info; the switch layout entry is configured here
                // even when that tab was not added.
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_BASE),PROJECTDEFINE.ObjectTab_BASE);
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
                TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
                TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_GROUP_BASE));
                TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_GROUP_EXPANDER));
            }
            #endregion
            #endregion

            #region "디스플레이 해상도 설정"
            // Screen size used to bound the position and size fields; portrait swaps the target
            // resolution, so an 800 by 480 machine gives displayW 480 and displayH 800.
            int displayW = 0, displayH = 0;
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Portrait)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            #endregion

            #region Property 설정
            // Points[0] is the top-left and Points[1] the bottom-right corner, both inclusive, so
            // the size is the difference plus one; x0 10 and x1 109 give a width of 100.
            if (this.DrawDataEx.Points.Count >= 2)
            {
                var point0 = this.DrawDataEx.Points[0];
                var point1 = this.DrawDataEx.Points[1];

                // The X field is given the screen width and the Y field the screen height as their
                // bounds.
                this.TabTreeItems.SetPointX(point0.X.ToString(), displayW);
                this.TabTreeItems.SetPointY(point0.Y.ToString(), displayH);
                this.TabTreeItems.SetWidth((point1.X.ToInteger() - point0.X.ToInteger() + 1).ToString());
                this.TabTreeItems.SetHeight((point1.Y.ToInteger() - point0.Y.ToInteger() + 1).ToString());
            }
            #endregion

            #region Button
            // The values 0, 1 and 2 are the indexes received by ButtonClickEvent below.
            List<NameValue> buttonItems = new List<NameValue>();
            buttonItems.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0097"), 0));
            buttonItems.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0098"), 1));
            buttonItems.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0389"), 2));

            Buttons.Load(buttonItems);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK: validates the no-authority window, regenerates the switch layout, fits the
                // rectangle on screen, moves the object and closes with true.
                if (btnindex == 0)
                {
                    //권한 설정에서 권한 없을시 창에 대한 확인(기존에는 윈도우에 창이 없으면 검은화면이 나옴...)                   
                    if (DrawData.Common.CMAuth != null)
                    {
                        // When the no-authority window is enabled and ScreenFunc.ScreenNoExist
                        // returns false for its window id, a warning is shown, the security tab is
                        // selected and the dialog stays open.
                        if (DrawData.Common.CMAuth.UseNoAuthWindow == true)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1904"), MessageBoxButton.OK, MessageBoxImage.Warning, MsgBoxEx.PUB_MSG_WARRING_CONFIRM);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    //스위치 레이아웃


                    if (Menu_SwLayout.Child != null)
                    {
                        // Reached only if the switch layout tab was opened at least once; the
                        // object's ReferenceKeys are regenerated from that layout through the
                        // panel's BeginInvokeEx.
                        UserSwitchLayout Swlayout = (UserSwitchLayout)(Menu_SwLayout.Child);
                        DrawPannel.BeginInvokeEx(() =>
                        {
                            DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(
                            Pdata, DrawPannel, DrawDataEx, DrawData.GraphicLayer.ObjectKey, DefaultSpeicalButton, Swlayout, main);
                        });
                    }

                    #region "엘리먼트 사이즈 설정"
                    // Size is clamped first, then the position, then the position is pulled back
                    // so the box fits; on an 800 wide screen, width 200 at x 700 becomes x 600,
                    // with a right edge of 799.
                    double pointx = TabTreeItems.GetPointX(), pointy = TabTreeItems.GetPointY();
                    double width = TabTreeItems.GetWidth(), height = TabTreeItems.GetHeight();

                    //크기만큼 줄여서 
                    if (width >= displayW) width = displayW;
                    // The height is clamped to the screen height before the vertical position is
                    // checked.
                    if (height >= displayH) height = displayH;

                    //크키 큰후에 목표지점 설정
                    if (pointx >= displayW) pointx = displayW;
                    // A start point beyond the screen is clamped to the screen edge before the fit
                    // check.
                    if (pointy >= displayH) pointy = displayH;

                    //목표지점에서 크기 설정                    
                    if (pointx > displayW - width)
                    {
                        // If the box is as wide as the screen, displayW minus width is 0, so
                        // pointx becomes 0.
                        if ((displayW - width) < 0) pointx = 0;
                        else pointx = displayW - width;
                    }

                    // The vertical fit works the same way as the horizontal one.
                    if (pointy > displayH - height)
                    {
                        if ((displayH - height) < 0) pointy = 0;
                        else pointy = displayH - height;
                    }

                    Point point1 = new Point(pointx, pointy);
                    // The end point is inclusive, so the minus one here matches the plus one used
                    // when the fields were filled.
                    Point point2 = new Point(pointx + width - 1, pointy + height - 1);

                    // Each corner is replaced at its own index, so the list must already hold at
                    // least two points.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, point1);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, point2);
                    #endregion

                    // Applies the new corners to the object on the panel.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);

                    // Clears the panel selection before the dialog closes.
                    DrawPannel.SelectAllNone();

                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel: restores the snapshot from DrawLoad, which undoes the changes made
                    // through the editors, and closes with false.
                    DrawData.SaveTempRestore();

                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the fixed topic id "54" in the object help section and leaves the
                    // dialog open.
                    main.LoadDirectHelp("54", MainWindow.HelpTypes.Object);
                }
            };
            #endregion

            #region Preview 만들기
            DrawDataExPreview = new GraphicFileManagerEx();
            this.IMGPreview.Margin = new Thickness(3);
            // Every Refresh from an editor ends in this paint handler.
            this.IMGPreview.LowPaint += IMGPreview_LowPaint;
            this.IMGPreview.ClipToBounds = true;
            this.IMGPreview.SnapsToDevicePixels = true;
            // The tree view shows the preview canvas in image mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Image, IMGPreview);
            #endregion
        }

        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Draws DrawData inside the inset rectangle; a 200 by 150 canvas gives Rect(5, 5, 190,
            // 140).
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr,
                new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }
    }
}
