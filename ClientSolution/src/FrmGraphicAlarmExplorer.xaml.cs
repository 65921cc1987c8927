/*
 * Runs the property dialog for an alarm explorer drawing object. DrawLoad receives the object, its
 * drawing panel and an optional reference table, snapshots the object's data, and leaves all UI
 * building to the Loaded event. On load, a tab tree gets eight tabs whose editor panels are built
 * on first selection and bound to parts of DrawData, and the editors on three of those tabs
 * repaint a live preview. The OK button checks the security setting, clamps the entered position
 * and size to the target screen, and writes them back as the object's first two points; Cancel
 * restores the snapshot. DrawLoad must run before the window loads, because the Loaded handler
 * reads the fields it sets.
 */
using DevExpress.Xpf.Docking;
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

namespace ClientSolution
{
    public partial class FrmGraphicAlarmExplorer : CustomWindows
    {
        /// <summary>
        /// 메인화면 설정
        /// </summary>
        private MainWindow main = PROJECTDEFINE.ClientMain as MainWindow;

        /// <summary>
        /// Wrapper for the object being edited, as passed to DrawLoad. Its first two Points hold
        /// the box corners that the dialog reads on load and rewrites on OK.
        /// </summary>
        private GraphicAlarmExplorerEx DrawDataEx;
        /// <summary>
        /// Data the editors are loaded with. It starts as an empty instance, and DrawLoad replaces
        /// it with the wrapper's own DrawData whenever a wrapper is given.
        /// </summary>
        public GraphicAlarmExplorer DrawData = new GraphicAlarmExplorer();

        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, so that helper can
        /// track which menu host is currently shown.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Drawing panel that owns the object. It supplies the project tag, runs the deferred
        /// special-button rebuild on OK, and has its selection cleared before closing.
        /// </summary>
        private MainDraw DrawPannel;

        /// <summary>
        /// Project read from the panel's "project" tag. Its TargetMachine resolution and screen
        /// direction set the clamping bounds, and it is handed to every editor.
        /// </summary>
        private ProjectData Pdata;

        /// <summary>
        /// Filled by init_GraphicSpecialSwLayout in DrawLoad, then passed by ref to the
        /// switch-layout tab builder and read by the auto-create step on OK.
        /// </summary>
        private GraphicSpecial DefaultSpeicalButton = null;


        /// <summary>
        /// Canvas that renders DrawData through DrawDataExPreview. Editors call Refresh on it
        /// whenever a property changes.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset in pixels around the preview drawing. Half of it goes on each side.
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Separate instance used only for drawing the preview, so rendering does not go through
        /// the wrapper being edited.
        /// </summary>
        private GraphicAlarmExplorerEx DrawDataExPreview;

        /// <summary>
        /// Optional reference table. Its entries are looked up by ReferenceFileFunc keys to
        /// configure each tab and editor control, and it may be null when DrawLoad's default is
        /// used.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;

        public FrmGraphicAlarmExplorer()
        {
            // The tab tree and button bar are used right after this, so the XAML elements must
            // exist first.
            InitializeComponent();


            this.TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038");  // "기본";
            this.TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614");  // "확장";
            // Width given to the tab tree's navigation column.
            this.TreeviewWidthSize = 140;

            // Sets the dialog title from the resource, a fixed 820 by 740 size, and the main
            // window as owner.
            this.FormInit(sydetro.iasm.Module.GetAppResource("__SYS_1074"), new Size(820, 740), this.main);     // "알람 탐색기"
        }

        /// <summary>
        /// Must be called after construction and before the window is shown. The Area argument is
        /// not read here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicAlarmExplorerEx m_DrawData, Rect Area, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;

            // The cast assumes the panel's "project" tag holds a ProjectData, and every later step
            // depends on Pdata.
            this.Pdata = (ProjectData)DrawPannel.GetTag("project");

            this.DrawDataRefs = m_DrawDataRefs;

            // When a wrapper is given, its data object replaces the default instance, and the
            // assignment below points the wrapper back at that same object.
            if (m_DrawData != null) this.DrawData = m_DrawData.DrawData;

            this.DrawDataEx.ObjectData = DrawData;

            // Prepares the default special-button layout for the alarm explorer type before any
            // tab is built. The switch-layout tab and the OK handler both consume
            // DefaultSpeicalButton later.
            ObjectInitFunc.init_GraphicSpecialSwLayout(this.Pdata, this.DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.AlarmExplorer);
            // Snapshot that the Cancel button rolls back to with SaveTempRestore. It must come
            // after DrawData is settled above, or Cancel would restore the wrong object.
            this.DrawData.SaveTempData();

            // Building is deferred to Loaded, so the fields set above are in place before any tab
            // content is created.
            this.Loaded += FrmLineSetting_Loaded;
        }


        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Tab ids come from PROJECTDEFINE, and the same ids are matched in the selection
            // handler and in the SETControl calls below.
            var TabItemData = new List<TabTreeItem>();
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038"), @"SET_TAB_BASE.png", true, @"SET_TAB_BASE_2.png"));           // "기본",
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, sydetro.iasm.Module.GetAppResource("__SYS_0598"), @"SET_TAB_DISP.png", true, @"SET_TAB_DISP_2.png"));         // "표시",
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600"), @"SET_TAB_CHAR.png", true, @"SET_TAB_CHAR_2.png"));             //  "문자
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, sydetro.iasm.Module.GetAppResource("__SYS_0601"), @"SET_TAB_SECURITY.png", false, @"SET_TAB_SECURITY_2.png"));  //  "보안",
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, sydetro.iasm.Module.GetAppResource("__SYS_0602"), @"SET_TAB_INTERLOCK.png", false, @"SET_TAB_INTERLOCK_2.png")); //  "인터락",
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, sydetro.iasm.Module.GetAppResource("__SYS_0183"), @"SET_TAB_SCRIPT.png", false, @"SET_TAB_SCRIPT_2.png"));       //  "스크립트",
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, sydetro.iasm.Module.GetAppResource("__SYS_1063"), @"SET_TAB_SWLAYOUT.png", false, @"SET_TAB_SWLAYOUT_2.png")); // "특수 스위치",
            TabItemData.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, sydetro.iasm.Module.GetAppResource("__SYS_0604"), @"SET_TAB_COMMOM.png", false, @"SET_TAB_COMMOM_2.png")); //  "공통효과",

            // Called with the selected tab id. Each branch first tells IsShowUserControl which
            // menu host to show, then builds that host's content only when its Child is still
            // null. Returning to a tab therefore reuses the existing editor and keeps its state.
            this.TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(this.Menu1, ref this.ShowUserControl);
                    if (this.Menu1.Child == null)
                    {
                        var Stack = new StackPanel();
                        UIControlFunc.UserControlSET(Stack, double.NaN, double.NaN);
                        Stack.Orientation = System.Windows.Controls.Orientation.Vertical;

                        var UserNameDesc = new UserNameDesc();
                        // Loaded with the graphic layer, so name and description edits go to
                        // DrawData.GraphicLayer.
                        UserNameDesc.Load(this.DrawData.GraphicLayer);
                        Stack.Children.Add(UserNameDesc);

                        // Table settings editor. Each SET_ call hands it the reference entry for
                        // one table field before Load binds it to the project, DrawData and
                        // reference table.
                        var UserDataValue = new UserAlarmExplorerTableSetting();
                        UserDataValue.Margin = new System.Windows.Thickness(0, 24, 0, 0);
                        UserDataValue.SET_GRAPHICALARMEXPLORER_ISCOLUMNRESOURCETEXT(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_ISCOLUMNRESOURCETEXT));
                        UserDataValue.SET_GRAPHICALARMEXPLORER_ROWNUMBER(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_ROWNUMBER));
                        UserDataValue.SET_GRAPHICALARMEXPLORER_TABLELINECOLOR(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINECOLOR));
                        UserDataValue.SET_GRAPHICALARMEXPLORER_TABLELINETHICKNESS(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TABLELINETHICKNESS));

                        UserDataValue.Load(this.Pdata, this.DrawData, this.DrawDataRefs);
                        // Any table property change repaints the preview canvas.
                        UserDataValue.EventPropertyChanged = (exx) => { this.IMGPreview.Refresh(); };
                        Stack.Children.Add(UserDataValue);

                        this.Menu1.Child = Stack;
                    }
                }
                if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(this.Menu2, ref this.ShowUserControl);
                    if (this.Menu2.Child == null)
                    {
                        var Stack = new StackPanel();
                        UIControlFunc.UserControlSET(Stack, double.NaN, double.NaN);
                        Stack.Orientation = System.Windows.Controls.Orientation.Vertical;
                        {
                            var uf = new UserFillPatternSetting();
                            // Configures the fill editor with the reference entries for every
                            // background fill field, including the mask and blink groups, for the
                            // target machine. This happens before LoadArray binds the editor to
                            // the layer's Background.
                            RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, uf
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GROUPBOX
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_TYPE
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_SOLIDFILL
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GRADIENT
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERN
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNFORECOLOR
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PATTERNBACKCOLOR
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBRARY
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_IMAGEIMAGESTRECH
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTORIMAGESTRECH
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFAULTLIBESTRECH
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PROJECTFIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_FIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_PROJECTFIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_VECTOR_FIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_PROJECTFIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_FIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_GIF_EDIT
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_DEFALUTLIB
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_PROJECTFIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_PART_FIND
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFRAMECOLOR
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPEFLATECOLOR
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BASESHAPETYPE
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_TYPE
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_MASK_PATTERN
                                , ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICALARMEXPLORER_BACK_FILL_BLINK_SPEED);
                            uf.LoadArray(this.Pdata, this.DrawData.GraphicLayer.Background);
                            // Background edits repaint the preview.
                            uf.EventPropertyChanged = (e) => { this.IMGPreview.Refresh(); };
                            Stack.Children.Add(uf);
                        }

                        this.Menu2.Child = Stack;
                    }
                }

                if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(this.Menu3, ref this.ShowUserControl);
                    if (this.Menu3.Child == null)
                    {
                        var UserDisplayChar = new UserCharDisplaySetting();
                        // Configures the character editor with the reference entries for its
                        // vector font, bitmap font and blink fields before Load binds it.
                        RefControlSetting.CharDisplay(this.DrawDataRefs, this.Pdata.TargetMachine, UserDisplayChar
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_FONTTYPE
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTNAME
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTSIZE
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTHSTRECH
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTFORECOLOR
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTBACKCOLOR
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_HORI
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_VERTI
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_BOLD
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_FONTITALIC
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_STRIKETHOUGHT
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_UNDERLINE
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_VETOR_MARGIN

                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTNAME
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEX
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTSIZEY
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTFORECOLOR
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_FONTBACKCOLOR
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_HORI
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_VERTI
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_LARGEFONTSIZE
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BASE_BITMAP_MARGIN
                           , ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICALARMEXPLORER_CHAR_BLINK_SPEED);
                        // Bound to DrawData.CharDisplay in OnlyDisplay mode with a null third
                        // argument.
                        UserDisplayChar.Load(this.Pdata, this.DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay);
                        UserDisplayChar.EventPropertyChanged = (exx) => { this.IMGPreview.Refresh(); };
                        this.Menu3.Child = UserDisplayChar;
                        // Unlike the other tabs, the size setup here is applied to the host after
                        // the editor is attached, rather than to the editor itself.
                        UIControlFunc.UserControlSET(this.Menu3, double.NaN, double.NaN);
                    }
                }
                if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_SECURITY, ref this.ShowUserControl);
                    if (this.Menu_SECURITY.Child == null)
                    {
                        // One common-settings control covers both the object authority group and
                        // the click option group.
                        var commonctl = new UserCommonSetting();
                        UIControlFunc.UserControlSET(commonctl, double.NaN, double.NaN);

                        RefControlSetting.Security_Auth(this.DrawDataRefs, this.Pdata.TargetMachine, commonctl
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_GROUPBOX
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_RANK
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_ONLYONECHECK
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USESAVEHIDE
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USENOAUTHWINDOW
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWID
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );
                        RefControlSetting.Security_ClickOption(this.DrawDataRefs, this.Pdata.TargetMachine, commonctl
                             , ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTIONGROUPBOX
                             , ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_USEMINCLICKTIME
                             , ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_MINCLICKTIME
                             , ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOW
                             , ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                             );
                        // Only the Auth and Click views are enabled. Both read and write
                        // DrawData.Common, which the OK handler checks for a valid no-authority
                        // window.
                        commonctl.Load(this.Pdata, this.DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        this.Menu_SECURITY.Child = commonctl;
                    }
                }

                if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_INTERLOCK, ref this.ShowUserControl);
                    if (this.Menu_INTERLOCK.Child == null)
                    {
                        // Shares DrawData.Common with the security tab, but here only the Visble
                        // and Enable views are shown, configured by the display and control
                        // interlock entries.
                        var uc = new UserCommonSetting();
                        UIControlFunc.UserControlSET(uc, double.NaN, double.NaN);

                        RefControlSetting.interLock_Display(this.DrawDataRefs, this.Pdata.TargetMachine, uc
                        , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_GROUPBOX
                        , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_USECONDITION
                        , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_TRANSTYPE
                        , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_BITNUMBER
                        , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_AREANUMBER
                        );
                        RefControlSetting.interLock_Control(this.DrawDataRefs, this.Pdata.TargetMachine, uc
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_GROUPBOX
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_USECONDITION
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_TRANSTYPE
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_BITNUMBER
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_AREANUMBER
                          );
                        uc.Load(this.Pdata, this.DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        this.Menu_INTERLOCK.Child = uc;
                    }
                }

                if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_SCRIPT, ref this.ShowUserControl);
                    if (this.Menu_SCRIPT.Child == null)
                    {
                        // The script editor gets its input and output groups configured before
                        // Load binds it to DrawData.Common.
                        var uc = new UserScriptSetting();
                        UIControlFunc.UserControlSET(uc, double.NaN, double.NaN);

                        RefControlSetting.Script_Input(this.DrawDataRefs, this.Pdata.TargetMachine, uc
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_USE
                            );
                        RefControlSetting.Script_Output(this.DrawDataRefs, this.Pdata.TargetMachine, uc
                             , ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_GROUPBOX
                             , ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_USE
                             );
                        uc.Load(this.Pdata, this.DrawData.Common);
                        this.Menu_SCRIPT.Child = uc;
                    }
                }

                if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(this.Menu4, ref this.ShowUserControl);
                    if (this.Menu4.Child == null)
                    {
                        // The effect editor is configured with its shadow and blink entries, then
                        // loaded with the layer's FigureEffects.
                        var uc = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(uc, double.NaN, double.NaN);
                        RefControlSetting.CommonEffectSetting(this.DrawDataRefs, this.Pdata.TargetMachine, uc
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_USED
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_GROUPBOX
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_COLOR
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DISTANCE
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DIRECT

                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_GROUPBOX
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_USEED
                          , ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_SPEED
                          );
                        uc.Load(this.DrawData.GraphicLayer.FigureEffects, this.Pdata);
                        this.Menu4.Child = uc;
                    }
                }


                if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                {
                    UIControlFunc.IsShowUserControl(this.Menu5, ref this.ShowUserControl);
                    if (this.Menu5.Child == null)
                    {
                        // The builder receives the current ReferenceKeys and the default layout by
                        // ref. The OK handler later reads the resulting control back from Menu5 to
                        // regenerate the buttons.
                        var uc = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(this.Pdata, this.DrawPannel, SpButtonLargeType.AlarmExplorer, this.DrawData.ReferenceKeys, ref this.DefaultSpeicalButton, this.DrawDataRefs);
                        UIControlFunc.UserControlSET(uc, double.NaN, double.NaN);
                        this.Menu5.Child = uc;
                    }
                }
            };
            // Registers the tabs with the base tab as the starting selection, which should show
            // that tab's content through the handler set just above.
            this.TabTreeItems.Load(TabItemData, PROJECTDEFINE.ObjectTab_BASE);
            // Each tab and the two groups get the reference entry for their own key, taken from
            // the same table the editors use.
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            this.TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_GROUP_BASE));
            this.TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(this.DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_GROUP_EXPANDER));

            // Screen bounds used both to seed the position fields and to clamp them on OK.
            int displayW = 0, displayH = 0;
            // In vertical screen direction the machine's width and height are swapped. For
            // example, an 800 by 480 machine gives displayW 480 and displayH 800.
            if (this.Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = this.Pdata.TargetMachine.ResolutionsWidth;
                displayH = this.Pdata.TargetMachine.ResolutionsHeight;
            }

            // Objects with fewer than two points leave the position and size fields unset.
            if (this.DrawDataEx.Points.Count >= 2)
            {
                Point p1 = this.DrawDataEx.Points[0];
                Point p2 = this.DrawDataEx.Points[1];

                //위치
                this.TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                // The screen extent passed along with each coordinate is displayW for X and
                // displayH for Y.
                this.TabTreeItems.SetPointY(p1.Y.ToString(), displayH);

                //크기
                this.TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                // Corners are inclusive, so size is the difference plus one. For example, p1
                // (10,20) and p2 (109,69) give width 100 and height 50.
                this.TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }

            // Button indexes 0, 1 and 2 map to OK, Cancel and Help in the click handler below.
            var nn = new List<NameValue>();
            nn.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097"), 0));
            nn.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098"), 1));
            nn.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389"), 2));
            this.Buttons.Load(nn);
            this.Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK path: validate, schedule the special-button rebuild, clamp the box, write the
                // points, then close with a true result.
                if (btnindex == 0)
                {
                    if (this.DrawData.Common.CMAuth != null)
                    {
                        if (this.DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            // When a no-authority window is enabled, its screen number must exist
                            // in the project. If it does not, a message is shown, the security tab
                            // is selected and the dialog stays open with nothing saved.
                            if (!ScreenFunc.ScreenNoExist(this.Pdata, this.DrawData.Common.CMAuth.NoAuthWindowID))
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1904")); //  권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.
                                this.TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Menu5 is only filled if the special switch tab was opened, so the buttons
                    // are regenerated only when that tab was visited.
                    if (this.Menu5.Child != null)
                    {
                        UserSwitchLayout Swlayout = this.Menu5.Child as UserSwitchLayout;
                        // Queued at ContextIdle priority, so the rebuild and the new ReferenceKeys
                        // assignment run after this handler returns and the dialog has closed.
                        this.DrawPannel.BeginInvokeEx(() =>
                        {
                            this.DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(this.Pdata, this.DrawPannel, this.DrawDataEx, this.DrawData.GraphicLayer.ObjectKey, this.DefaultSpeicalButton, Swlayout, main);
                        }, System.Windows.Threading.DispatcherPriority.ContextIdle);
                    }

                    double x = this.TabTreeItems.GetPointX();
                    double y = this.TabTreeItems.GetPointY();
                    double width = this.TabTreeItems.GetWidth();
                    double height = this.TabTreeItems.GetHeight();

                    // Size is capped to the screen first, and then the origin is pulled back so
                    // the box fits. With displayW 800, width 100 and x 750, x becomes 700.
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;

                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;

                    if (x > displayW - width)
                    {
                        // Because the width was already capped to displayW, this falls back to
                        // zero only if the difference is negative.
                        if (displayW - width < 0) x = 0;
                        else x = displayW - width;
                    }
                    if (y > displayH - height)
                    {
                        if (displayH - height < 0) y = 0;
                        else y = displayH - height;
                    }

                    //AlarmBox
                    Point p1 = new Point(x, y);
                    // Inverse of the load-time size formula, giving an inclusive far corner. With
                    // x 700 and width 100, p2.X is 799.
                    Point p2 = new Point(width + x - 1, height + y - 1);
                    // Replaces the first two points in place. After the insert at index 0, index 1
                    // again holds the old second point, so that point is the one removed and
                    // replaced, and any further points stay as they were.
                    this.DrawDataEx.Points.RemoveAt(0);
                    this.DrawDataEx.Points.Insert(0, p1);
                    this.DrawDataEx.Points.RemoveAt(1);
                    this.DrawDataEx.Points.Insert(1, p2);

                    // Applies the new corner points to the object according to whether it sits in
                    // a parent group.
                    this.DrawDataEx.TransMoveSize(this.DrawDataEx.Points, this.DrawDataEx.isParentGroup, GroupTypes.GraphicSpecial);

                    this.DrawPannel.SelectAllNone(true);        // UnSelect
                    // Setting DialogResult on a modal window also closes it in WPF, so the caller
                    // sees true.
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Rolls DrawData back to the snapshot taken in DrawLoad, discarding changes
                    // made while the dialog was open, before reporting false.
                    this.DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help topic for this object type in the main window. The dialog
                    // stays open.
                    this.main.LoadDirectHelp("11.AlarmExplorer", MainWindow.HelpTypes.Object);
                }
            };

            // The preview wrapper is created here, before the canvas is handed to the tab tree, so
            // the first LowPaint already has an instance.
            this.DrawDataExPreview = new GraphicAlarmExplorerEx();
            this.IMGPreview.Margin = new Thickness(3);
            this.IMGPreview.LowPaint += IMGPreview_LowPaint;
            this.IMGPreview.ClipToBounds = true;
            this.IMGPreview.SnapsToDevicePixels = true;
            // Shows the canvas in the tab tree's preview area in Background mode.
            this.TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Background, IMGPreview, null);
        }

        /// <summary>
        /// Repaint handler for the preview canvas. It draws the current DrawData into a rectangle
        /// inset by half of PreviewMargin on each side. For a 300 by 200 canvas with margin 10,
        /// that gives the rect (5, 5, 290, 190).
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            this.DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(
                PreviewMargin / 2,PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }
    }
}
