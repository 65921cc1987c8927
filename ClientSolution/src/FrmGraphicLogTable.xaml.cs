/*
 * Runs a settings dialog for one logging-table graphic object: DrawLoad stores the object, its
 * wrapper, the project and the reference table, snapshots the object and subscribes to Loaded. On
 * Loaded, the tab tree, the position and size fields and the OK, Cancel and Help buttons are
 * built, and each tab's editor panel is created only the first time that tab is selected. Editors
 * write into DrawData and call IMGPreview.Refresh, and IMGPreview redraws DrawData through a
 * separate preview wrapper. OK checks the no-permission window, clamps the rectangle to the target
 * display and writes it back into DrawDataEx.Points before closing. Cancel restores the snapshot.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Wpf.Graph;
using static sydetro.iasm;
using sydetro.Type;

#pragma warning disable

namespace ClientSolution
{
    public partial class FrmGraphicLogTable : CustomWindows
    {
        /// <summary>
        /// Drawing panel that owns the object; it supplies the "project" tag, the dispatcher helper
        /// used on OK, and the selection reset before closing.
        /// </summary>
        private MainDraw DrawPannel;
        private ProjectData Pdata;
        /// <summary>
        /// Starts as an empty table so the field is never null, but DrawLoad replaces it with the
        /// edited object's own data whenever a wrapper is passed in.
        /// </summary>
        public GraphicLogTable DrawData = new GraphicLogTable();
        private GraphicLogTableEx DrawDataEx;
        /// <summary>
        /// Reference table keyed by name; every GetRefInfo lookup and RefControlSetting call in the
        /// tabs reads from it.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Passed by ref to IsShowUserControl on every tab switch, so it holds state shared across
        /// all tab branches.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Filled by ref in DrawLoad, then passed to the special-switch tab builder and to the
        /// auto-create step on OK.
        /// </summary>
        private GraphicSpecial DefaultSpeicalButton = null;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Preview surface shown beside the tabs; its LowPaint handler does the drawing, and
        /// editors call Refresh to trigger it.
        /// </summary>
        private ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset in pixels; half of it goes on each side of the preview drawing area.
        /// </summary>
        private double PreviewMargin = 10;
        /// <summary>
        /// Separate wrapper used only to render the preview, so drawing never touches DrawDataEx.
        /// </summary>
        private GraphicLogTableEx DrawDataExPreview;
        public FrmGraphicLogTable()
        {
            InitializeComponent();


            // Captions for the default and expander groups of the tab tree, which are configured
            // later in the Loaded handler.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");//기본
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");//확장
            TreeviewWidthSize = 140;
            // Opens the window with a fixed 820x740 size, using the main window as the owner
            // argument.
            FormInit(Module.GetAppResource("__SYS_1228", "로깅 테이블"), new Size(820, 740), main);//로깅 테이블
        }

        /// <summary>
        /// Must run before the window is shown, because it is what subscribes the Loaded handler
        /// that builds all tab content. Area is not read here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicLogTableEx m_DrawData, Rect Area, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // Makes DrawData the wrapper's own data object rather than a copy. The next step
            // dereferences DrawDataEx unconditionally, so m_DrawData must not be null.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            DrawDataEx.ObjectData = DrawData as GraphicsCommStruct;
            ObjectInitFunc.init_GraphicSpecialSwLayout(Pdata, DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.SpButtonLargeType33_80x150);
            // Takes the snapshot that Cancel restores with SaveTempRestore, so it must run before
            // any editor can change DrawData.
            DrawData.SaveTempData();

            Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the tab list, the lazy tab builders, the position fields, the buttons and the
        /// preview. Each of these reads the fields that DrawLoad set.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> ObjectTeams = new List<TabTreeItem>();
            ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));// 기본
            ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));// 표시
            ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));// 문자
            ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));// 보안
            ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));// 인터락
            ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png")); //스크립트
            // The special-switch tab is only offered when CheckRefrence returns false for the
            // project; without it Menu5 is never filled and OK skips the switch layout step.
            if (!ProjectDataFuncEx.CheckRefrence(Pdata))
                ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, Module.GetAppResource("__SYS_1063", "특수 스위치"), "SET_TAB_SWLAYOUT.png", false, "SET_TAB_SWLAYOUT_2.png"));
            ObjectTeams.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png")); // 공통효과
            
            // Each branch first switches the visible host panel, then builds its editor only if
            // the host has no child yet. Later selections reuse that editor, so its edits survive
            // switching tabs.
            TabTreeItems.TabItemSelectEvent = pos =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {

                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);

                    if (Menu1.Child == null)
                    {

                        StackPanel spmain = new StackPanel();
                        UIControlFunc.UserControlSET(spmain);
                        spmain.Orientation = Orientation.Vertical;

                        UserNameDesc Desc = new UserNameDesc();
                        // The name and description block edits the object's GraphicLayer.
                        Desc.Load(DrawData.GraphicLayer);

                        spmain.Children.Add(Desc);

                        UserLogTableSetting UserControl1 = new UserLogTableSetting();
                        UserControl1.Margin = new System.Windows.Thickness(0, 24, 0, 0);
                        // Each setter receives the reference entry for one table option (column
                        // resource text, row and column counts, sort, line color and thickness,
                        // number display), looked up by key in DrawDataRefs.
                        UserControl1.SET_GRAPHICLOGTABLE_ISCOLUMNRESOURCETEXT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_ISCOLUMNRESOURCETEXT));
                        UserControl1.SET_GRAPHICLOGTABLE_ROWNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_ROWNUMBER));
                        UserControl1.SET_GRAPHICLOGTABLE_COLUMNNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_COLUMNNUMBER));
                        UserControl1.SET_GRAPHICLOGTABLE_SORTDATA(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_SORTDATA));
                        UserControl1.SET_GRAPHICLOGTABLE_TABLELINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINECOLOR));
                        UserControl1.SET_GRAPHICLOGTABLE_TABLELINETHICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TABLELINETHICKNESS));
                        UserControl1.SET_GRAPHICLOGTABLE_USENUMBERDISPLAY(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_USENUMBERDISPLAY));

                        // Passes DrawData itself, so the table options are edited on the live
                        // object that Cancel later restores.
                        UserControl1.Load(Pdata, DrawData, DrawDataRefs);

                        // Redraws the preview after each change so the table settings are visible
                        // before OK.
                        UserControl1.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        spmain.Children.Add(UserControl1);
                        Menu1.Child = spmain;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {

                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Visible);

                    if (Menu4.Child == null)
                    {

                        StackPanel spmain = new StackPanel();
                        UIControlFunc.UserControlSET(spmain);
                        spmain.Orientation = Orientation.Vertical;

                        UserFillPatternSetting UserControl1 = new UserFillPatternSetting();
                        // Binds the fill editor to the background-fill reference keys: fill type,
                        // solid, gradient, pattern, images, mask and blink.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserControl1, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGTABLE_BACK_FILL_BLINK_SPEED);

                        // The background is edited as two entries, labelled BITOFF and BITON.
                        UserControl1.LoadArray(Pdata, DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });

                        UserControl1.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };

                        spmain.Children.Add(UserControl1);
                        Menu4.Child = spmain;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {

                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Visible);

                    if (Menu3.Child == null)
                    {

                        UserCharDisplaySetting UserControl1 = new UserCharDisplaySetting();
                        // Binds the character editor to the vector-font and bitmap-font reference
                        // keys plus the blink group.
                        RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, UserControl1, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGTABLE_CHAR_BLINK_SPEED);

                        // Edits DrawData.CharDisplay in display-only mode. Unlike the base,
                        // display and effect tabs, this tab does not wire a preview refresh.
                        UserControl1.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);

                        Menu3.Child = UserControl1;
                        // Styling is applied to the host Menu3 here, after the child is set,
                        // rather than to the editor itself.
                        UIControlFunc.UserControlSET(Menu3);
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {

                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Visible);

                    if (Menu_SECURITY.Child == null)
                    {

                        UserCommonSetting UserControl1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UserControl1);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, UserControl1, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Security and interlock both edit DrawData.Common with a
                        // UserCommonSetting; only the view passed in differs, Auth here and Visble
                        // on the interlock tab.
                        UserControl1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });

                        Menu_SECURITY.Child = UserControl1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {

                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Visible);

                    if (Menu_INTERLOCK.Child == null)
                    {

                        UserCommonSetting UserControl1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UserControl1);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, UserControl1, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_AREANUMBER);


                        UserControl1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });

                        Menu_INTERLOCK.Child = UserControl1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {

                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Visible);

                    if (Menu_SCRIPT.Child == null)
                    {

                        UserScriptSetting UserControl1 = new UserScriptSetting();
                        UIControlFunc.UserControlSET(UserControl1);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, UserControl1, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, UserControl1, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_USE);

                        // The script editor works on DrawData.Common, the same object the security
                        // and interlock tabs edit.
                        UserControl1.Load(Pdata, DrawData.Common);

                        Menu_SCRIPT.Child = UserControl1;
                    }
                }

                //스위치 레이아웃
                else if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Visible);

                    if (Menu5.Child == null)
                    {

                        // Builds the switch-layout editor from the object's current ReferenceKeys.
                        // DefaultSpeicalButton is passed by ref, so this call may replace it.
                        var Swlayout = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.SpButtonLargeType33_80x150, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);

                        UIControlFunc.UserControlSET(Swlayout);

                        Menu5.Child = Swlayout;
                    }
                }
                //공통효과
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {

                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl, Visibility.Visible);

                    if (Menu6.Child == null)
                    {

                        UserCommEffectSet UserControl1 = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(UserControl1);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, UserControl1, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_SPEED);

                        // Effects are edited on GraphicLayer.FigureEffects, and each change
                        // refreshes the preview.
                        UserControl1.Load(DrawData.GraphicLayer.FigureEffects, Pdata);

                        UserControl1.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu6.Child = UserControl1;
                    }
                }
            };

            // Loads the tab list with the base tab selected first, which runs the base branch of
            // the handler assigned above; the handler has to be set before this call.
            TabTreeItems.Load(ObjectTeams, PROJECTDEFINE.ObjectTab_BASE);
            // Applies each tab's own reference entry; the switch-layout entry is applied even when
            // that tab was not added.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_GROUP_EXPANDER));

           
            int displayW = 0;
            int displayH = 0;
            // With a right-rotated screen, the target resolution is swapped. For example, an
            // 800x600 target becomes displayW 600 and displayH 800, and all later clamping uses
            // these swapped values.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.RotateRight)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            //툴팁.표준객체 설정창에서 선택한 위치 초기값 설정
            if (DrawDataEx.Points.Count >= 2)
            {
                Point m_p = DrawDataEx.Points[0];  // 시작점
                Point m_q = DrawDataEx.Points[1];  // 끝점

                // The display size is passed along with each coordinate field.
                TabTreeItems.SetPointX(m_p.X.ToString(), displayW);
                TabTreeItems.SetPointY(m_p.Y.ToString(), displayH);
                TabTreeItems.SetWidth((m_q.X.ToInteger() - m_p.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((m_q.Y.ToInteger() - m_p.Y.ToInteger() + 1).ToString());
            }

            List<NameValue> ButtonTeams = new List<NameValue>();
            ButtonTeams.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));// 확인
            ButtonTeams.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));// 취소
            ButtonTeams.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));// 도움말

            Buttons.Load(ButtonTeams);
            // Button index 0 is OK, 1 is Cancel and 2 is Help, matching the order of the list
            // above.
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // When the no-permission window option is on and the configured screen number
                    // does not exist, OK is refused and the security tab is selected so the user
                    // can correct it; the dialog stays open.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {

                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Size_Std_800x600))
                            {

                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);//권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;

                            }
                        }
                    }

                    // Menu5 has a child only if the special-switch tab was opened during this
                    // session.
                    if (Menu5.Child != null)
                    {
                        // The layout editor is captured now, while Menu5 still holds it. The work
                        // that produces the new ReferenceKeys is handed to the panel's dispatcher
                        // helper at ContextIdle priority.
                        UserSwitchLayout Swlayout = Menu5.Child as UserSwitchLayout;



                        DrawPannel.BeginInvokeEx(() =>
                        {
                            DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(Pdata, DrawPannel, DrawDataEx, DrawData.GraphicLayer.ObjectKey, DefaultSpeicalButton, Swlayout, main);
                        }, System.Windows.Threading.DispatcherPriority.ContextIdle);
                    }

                    // Reads back the user's rectangle and fits it inside the display: size is
                    // capped first, then the origin, then the origin is pulled back so the far
                    // edge fits.
                    double X = TabTreeItems.GetPointX();
                    double Y = TabTreeItems.GetPointY();
                    double Width = TabTreeItems.GetWidth();
                    double Height = TabTreeItems.GetHeight();

                    if (Width > displayW) Width = displayW;
                    if (Height > displayH) Height = displayH;

                    if (X > displayW) X = displayW;
                    if (Y > displayH) Y = displayH;

                    // Example: displayW 800, Width 100 and X 750 gives X > 700, so X becomes 700
                    // and the right edge lands on 799.
                    if (X > displayW - Width)
                    {
                        if (displayW - Width < 0)
                            X = 0;
                        else
                            X = displayW - Width;
                    }

                    if (Y > displayH - Height)
                    {
                        if (displayH - Height < 0)
                            Y = 0;
                        else
                            Y = displayH - Height;
                    }

                    Point startPoint = new Point(X, Y);
                    // The end point is inclusive, the inverse of the +1 used when the fields were
                    // filled. For example, X 700 and Width 100 give an end X of 799.
                    Point endPoint = new Point(Width + X - 1, Height + Y - 1);

                    // Replaces only the first two points in place, leaving any later points as
                    // they are. This relies on Points holding at least two entries.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, startPoint);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, endPoint);

                    // Applies the new corners to the object, passing along whether it belongs to a
                    // parent group.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.Types1, true);

                    // Clears the panel selection before the dialog closes with a true result.
                    DrawPannel.SelectAllNone(true);

                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Reverts DrawData to the snapshot from DrawLoad, undoing every change the tab
                    // editors made, because they edited the live object.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the logging-table help page and leaves the dialog open.
                    main.LoadDirectHelp("10.LoggingTable", MainWindow.HelpTypes.Object);
                }
            };

            // A fresh wrapper, so preview rendering never changes DrawDataEx.
            DrawDataExPreview = new GraphicLogTableEx();

            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.SnapsToDevicePixels = true;
            IMGPreview.ClipToBounds = true;

            // Places the preview canvas in the tab tree's display-item preview area.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.DisplayItem, IMGPreview, null);


        }

        /// <summary>
        /// Draws the current DrawData into the canvas inset by half of PreviewMargin on each side.
        /// For example, a 300x200 canvas with margin 10 gives the rectangle (5,5,290,190).
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }
    }
}
