/*
 * Shows the settings dialog for a system logging table object on the drawing panel. DrawLoad must
 * be called before the window loads: it attaches the object, its project data and reference
 * settings, and snapshots the data so Cancel can undo changes. On load the window builds the tab
 * tree, turns the object's two corner points into position and size fields, and sets up the
 * OK/Cancel/Help buttons and a preview canvas. Each tab's editor is built the first time the tab
 * is selected and is bound directly to parts of DrawData, so edits apply at once and redraw the
 * preview. OK checks the no-authority window, queues special-switch key generation, fits the
 * position and size to the target screen and writes the corners back; Cancel restores the
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicSystemLoggingTable.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicSystemLoggingTable : CustomWindows
    {
        #region Classprivate 변수
        /// <summary>
        /// Main application window, cast from the shared client reference; used as the dialog
        /// owner, for switch-layout generation and for opening help.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        #endregion
        /****************************************
         * public 변수
         ***************************************/
        #region public 변수
        #region DrawData 최신값
        public GraphicSystemLoggingTable DrawData = new GraphicSystemLoggingTable();
        #endregion
        #region 파라미터 변수
        /// <summary>
        /// Drawing panel that owns the object; DrawLoad reads the project data from its "project"
        /// tag, and OK-time work is queued on its dispatcher.
        /// </summary>
        MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Drawing wrapper of the edited object; its Points list holds the top-left and
        /// bottom-right corners, read on load and replaced on OK.
        /// </summary>
        GraphicSystemLoggingTableEx DrawDataEx;
        /// <summary>
        /// Reference settings passed to DrawLoad; every editor and tab looks up its own entry here
        /// by key. It may be null, since the parameter defaults to null.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Target screen width and height after the orientation swap in the Loaded handler; OK uses
        /// them to clamp position and size.
        /// </summary>
        int displayW;
        int displayH;
        #endregion       
        #region 그림 변수
        /// <summary>
        /// Tab content that is currently shown, tracked by UIControlFunc.IsShowUserControl so the
        /// previous tab's content can be hidden when another tab is selected.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        #endregion
        #region SpButtonLayout 변수
        /// <summary>
        /// Default special switch, filled by the layout init in DrawLoad and later passed by
        /// reference to the switch-layout editor and to key generation on OK.
        /// </summary>
        private GraphicSpecial DefaultSpeicalButton = null;
        #endregion

        #region 미리보기 관련
        /// <summary>
        /// Canvas on the preview pane; its LowPaint handler redraws the edited data each time it is
        /// refreshed.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Separate wrapper used only to render the preview, so preview drawing does not touch the
        /// real object's wrapper.
        /// </summary>
        GraphicSystemLoggingTableEx DrawDataExPreview;
        /// <summary>
        /// Total inset in pixels between the preview canvas edge and the drawn table, split evenly
        /// between opposite sides.
        /// </summary>
        double PreviewMargin = 10;
        #endregion


        #endregion

        #region C# 생성자 ↔ Construct and Relational Functions
        /// <summary>
        /// Sets the tab tree's default and expander group captions and a 140-pixel tree width
        /// before FormInit builds the window, titled from a resource, at 820 by 740 and owned by
        /// the main window.
        /// </summary>
        public FrmGraphicSystemLoggingTable()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            TreeviewWidthSize = 140;
            FormInit(Module.GetAppResource("__SYS_0091", "시스템로깅테이블", "", "", ""), new Size(820, 740), main);

        }
        /// <summary>
        /// Must run before the window loads, because the Loaded handler reads Pdata, DrawDataEx and
        /// DrawDataRefs. Area is not read here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicSystemLoggingTableEx m_DrawData, Rect Area, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // Project data comes from the panel's "project" tag, not from a parameter.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // When an object is supplied, the dialog edits that object's own data instance rather
            // than a copy.
            if (m_DrawData != null) DrawData = DrawDataEx.DrawData;
            // Snapshot taken before any editing; the Cancel button calls SaveTempRestore to return
            // DrawData to this state.
            DrawData.SaveTempData();
            Loaded += FrmLineSetting_Loaded;

            // Points the wrapper's ObjectData at the same instance the editors change.
            DrawDataEx.ObjectData = DrawData;

            // Fills DefaultSpeicalButton (passed by ref) for object-sized switch layouts; both the
            // switch-layout tab and OK use it later.
            ObjectInitFunc.init_GraphicSpecialSwLayout(Pdata, DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.Object);

        }

        #endregion

        #region Function of 윈도우 로드


        /// <summary>
        /// Runs once when the window loads; everything it uses was set in DrawLoad.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {

            #region TabTree 랜더링
            List<TabTreeItem> Lists = new List<TabTreeItem>();
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시", "", "", ""), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            // The special-switch tab is added only when ProjectDataFuncEx.CheckRefrence returns
            // false for the project; without it Menu7 is never filled, so OK skips switch-key
            // generation.
            if (!ProjectDataFuncEx.CheckRefrence(Pdata))
                Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, Module.GetAppResource("__SYS_1063", "특수 스위치", "", "", ""), "SET_TAB_SWLAYOUT.png", false, "SET_TAB_SWLAYOUT_2.png"));
            Lists.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // The selection callback is set before Load so that selecting a tab, including the
            // base tab chosen in Load, builds that tab's content.
            TabTreeItems.TabItemSelectEvent = poistionChange;
            TabTreeItems.Load(Lists, PROJECTDEFINE.ObjectTab_BASE);

            // Each tab gets its reference entry from DrawDataRefs under a fixed key. The
            // special-switch tab is also set up even if that tab was not added above.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_GROUP_EXPANDER));

            #endregion
            // Reset before the orientation check so the size limits always match the current
            // project.
            displayW = 0;
            displayH = 0;

            #region 범위 설정
            // In vertical orientation the target resolution is swapped. For example, 800 by 480
            // gives displayW 480 and displayH 800.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertically)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Corner points are inclusive, so size is the difference plus one. For example, p1
            // (10,20) and p2 (109,69) show X 10, Y 20, width 100, height 50. With fewer than two
            // points the fields are left unset.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }
            #endregion

            #region OK/NO Layout 구성
            // The numbers given to the buttons are the indexes that BtnKeyClick checks: 0 OK, 1
            // Cancel, 2 Help.
            List<NameValue> btns = new List<NameValue>();
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            Buttons.Load(btns);
            Buttons.ButtonClickEvent = BtnKeyClick;
            #endregion

            #region 미리보기 그림 이벤츠
            // A fresh wrapper used only for preview rendering.
            DrawDataExPreview = new GraphicSystemLoggingTableEx();
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler(IMGPreview_LowPaint);
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            // Puts the preview canvas into the tab tree's type-1 preview area.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Type1, IMGPreview, null);
            #endregion

        }
        
        #region 속성성 
        /// <summary>
        /// Draws the current DrawData into the canvas, inset by half of PreviewMargin on each side.
        /// For example, a 200 by 100 canvas with margin 10 gets the rectangle (5, 5, 190, 90).
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        #endregion
        #endregion


        #region Function of TabTreeItem

        /// <summary>
        /// Tab selection handler. For each tab it shows that tab's container through
        /// IsShowUserControl, which also hides the previously shown content. It builds the editor
        /// only while the container's Child is null, so each editor is created once and keeps its
        /// state when the user switches tabs.
        /// </summary>
        private void poistionChange(int pos)
        {
            if (pos == PROJECTDEFINE.ObjectTab_BASE)
            {
                UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                if (Menu1.Child == null)
                {
                    // Base tab: object name editor bound to GraphicLayer, followed by the table
                    // settings editor bound to TableSetting.
                    StackPanel grid1 = new StackPanel();
                    UIControlFunc.UserControlSET(grid1, double.NaN, double.NaN);

                    UserNameDesc nd1 = new UserNameDesc();
                    nd1.StringName = Module.GetAppResource("__SYS_1916", "오브젝트 이름", "", "", ""); ;
                    nd1.Load(DrawData.GraphicLayer);
                    grid1.Children.Add(nd1);



                    UserSystemLoggingTableSetting tnk = new UserSystemLoggingTableSetting();
                    tnk.Margin = new Thickness(0, 24, 0, 0);


                    // Each table option gets its reference entry before Load, so the editor can
                    // apply it while loading.
                    tnk.SET_GRAPHICSYSTEMLOGGINGTABLE_ISCOLUMNRESOURCETEXT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ISCOLUMNRESOURCETEXT));
                    tnk.SET_GRAPHICSYSTEMLOGGINGTABLE_ROWNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_ROWNUMBER));
                    tnk.SET_GRAPHICSYSTEMLOGGINGTABLE_SORTDATA(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SORTDATA));
                    tnk.SET_GRAPHICSYSTEMLOGGINGTABLE_TABLELINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINECOLOR));
                    tnk.SET_GRAPHICSYSTEMLOGGINGTABLE_TABLELINETHICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TABLELINETHICKNESS));



                    tnk.Load(Pdata, DrawData.TableSetting, DrawDataRefs);

                    // Table edits change DrawData.TableSetting directly; this only redraws the
                    // preview.
                    tnk.EventPropertyChanged = (exx) =>
                    {
                        IMGPreview.Refresh();
                    };
                    grid1.Children.Add(tnk);
                    Menu1.Child = grid1;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
            {
                UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Hidden);
                if (Menu5.Child == null)
                {
                    StackPanel grid1 = new StackPanel();
                    UIControlFunc.UserControlSET(grid1, double.NaN, double.NaN);
                    // Display tab: one fill editor for the object's background.
                    grid1.Orientation = System.Windows.Controls.Orientation.Vertical;

                    UserFillPatternSetting ted = new UserFillPatternSetting();

                    // Passes every background fill, mask and blink reference key so the fill
                    // editor can set each sub-control from DrawDataRefs.
                    RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, ted,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_TYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_SOLIDFILL,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GRADIENT,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERN,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBRARY,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_FIND,
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_VECTOR_FIND,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_FIND,
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_GIF_EDIT,
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_DEFALUTLIB,
                       ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_PROJECTFIND,
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_PART_FIND,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFRAMECOLOR,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPEFLATECOLOR,
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BASESHAPETYPE,
                       ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_GROUPBOX,
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_TYPE, 
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_MASK_PATTERN,
                     ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_GROUPBOX,
                      ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_BACK_FILL_BLINK_SPEED);
                    // Binds the editor to GraphicLayer.Background, so fill changes land in
                    // DrawData at once.
                    ted.LoadArray(Pdata, DrawData.GraphicLayer.Background);

                    ted.EventPropertyChanged = (e) =>
                    {
                        IMGPreview.Refresh();

                    };

                    grid1.Children.Add(ted);

                    Menu5.Child = grid1;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
            {
                UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
                if (Menu3.Child == null)
                {
                    // Character tab: a text display editor bound to DrawData.CharDisplay, loaded
                    // in display-only mode.
                    UserCharDisplaySetting grid3 = new UserCharDisplaySetting();
                    #region REFERENCE 설정

                    RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, grid3,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BASE_BITMAP_MARGIN,
               ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_CHAR_BLINK_SPEED);

                    #endregion


                    // The third argument is null here; the last argument is passed as true.
                    grid3.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);

                    Menu3.Child = grid3;
                    // Unlike the other tabs, the sizing call is applied to the container rather
                    // than to the editor.
                    UIControlFunc.UserControlSET(Menu3, double.NaN, double.NaN);
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
            {
                UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden);
                if (Menu_SECURITY.Child == null)
                {
                    // Security tab: a common-settings editor that shows only the authority view of
                    // DrawData.Common. The fields it sets are the ones OK checks.
                    UserCommonSetting items2 = new UserCommonSetting();
                    UIControlFunc.UserControlSET(items2, double.NaN, double.NaN);

                    #region REF 설정
                    RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, items2,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                    #endregion
                    items2.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth }, null);
                    Menu_SECURITY.Child = items2;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
            {
                UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden);
                if (Menu_INTERLOCK.Child == null)
                {
                    // Interlock tab reuses the common-settings editor on the same DrawData.Common,
                    // showing only the visibility-condition view.
                    UserCommonSetting items2 = new UserCommonSetting();
                    UIControlFunc.UserControlSET(items2, double.NaN, double.NaN);
                    #region REF 설정
                    RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, items2,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_AREANUMBER);
                    #endregion
                    items2.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble }, null);
                    Menu_INTERLOCK.Child = items2;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
            {
                UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Hidden);
                if (Menu_SCRIPT.Child == null)
                {
                    // Script tab: script editor bound to DrawData.Common, with reference entries
                    // for both the input and output script groups.
                    UserScriptSetting items2 = new UserScriptSetting();
                    UIControlFunc.UserControlSET(items2, double.NaN, double.NaN);
                    #region REF 설정
                    RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, items2,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_USE);

                    RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, items2,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_USE);
                    #endregion
                    items2.Load(Pdata, DrawData.Common);
                    Menu_SCRIPT.Child = items2;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
            {
                UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl, Visibility.Hidden);
                if (Menu7.Child == null)
                {
                    // Switch-layout tab: the editor is built from the object's current
                    // ReferenceKeys and the default special switch. Its presence in Menu7 is what
                    // makes OK generate the keys.
                    UserSwitchLayout co = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.Object, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);

                    UIControlFunc.UserControlSET(co, double.NaN, double.NaN);
                    Menu7.Child = co;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
            {
                UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl, Visibility.Hidden);
                if (Menu6.Child == null)
                {
                    // Common effects tab: shadow and blink settings bound to
                    // GraphicLayer.FigureEffects, with preview refresh on change.
                    UserCommEffectSet grid6 = new UserCommEffectSet();
                    UIControlFunc.UserControlSET(grid6, double.NaN, double.NaN);

                    #region REF 설정

                    RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, grid6,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_SPEED);

                    #endregion

                    grid6.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                    grid6.EventPropertyChanged = (exx) =>
                    {
                        IMGPreview.Refresh();
                    };
                    Menu6.Child = grid6;
                }
            }

        }





        #endregion

        #region Function of 버튼
        /// <summary>
        /// Handles the three dialog buttons by the indexes set in the Loaded handler.
        /// </summary>
        private void BtnKeyClick(int btnindex)
        {
            if (btnindex == 0)
            {
                #region  ReferenceKets 설정 

                // When the no-authority window option is on, its window number must exist as an
                // open-window screen. Otherwise the error is shown, the security tab is selected,
                // and the dialog stays open without applying anything.
                if (DrawData.Common.CMAuth != null)
                {
                    if (DrawData.Common.CMAuth.UseNoAuthWindow)
                    {
                        if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.OpenWindows))
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."),
                           MessageBoxButton.OK, MessageBoxImage.Error);

                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                            return;
                        }
                    }
                }
                // Only runs if the switch-layout tab was opened. Key generation is queued on the
                // panel's dispatcher at ContextIdle priority, so it runs after this handler has
                // finished and the dialog has closed, and then replaces DrawData.ReferenceKeys.
                if (Menu7.Child != null)
                {
                    UserSwitchLayout Swlayout = Menu7.Child as UserSwitchLayout;
                    ExtensionControl.BeginInvokeEx(DrawPannel, delegate()
                    {
                        DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(Pdata, DrawPannel, DrawDataEx, DrawData.GraphicLayer.ObjectKey, DefaultSpeicalButton, Swlayout, main);
                    }, DispatcherPriority.ContextIdle);
                }
                #endregion
                #region 위치와 크기변경 Begin --------------------------

                // Clamps the entered size and position to the target screen. For example, on an
                // 800-wide screen, width 300 at X 600 becomes X 500. Width 900 is cut to 800, and
                // X then becomes 0.
                double Point_x = TabTreeItems.GetPointX();
                double Point_y = TabTreeItems.GetPointY();
                double Width = TabTreeItems.GetWidth();
                double Height = TabTreeItems.GetHeight();
                if (Width > displayW) Width = displayW;
                if (Height > displayH) Height = displayH;
                if (Point_x > displayW) Point_x = displayW;
                if (Point_y > displayH) Point_y = displayH;
                if (Point_x > displayW - Width)
                {
                    if (displayW - Width < 0) Point_x = 0;
                    else Point_x = displayW - Width;
                }
                if (Point_y > displayH - Height)
                {
                    if (displayH - Height < 0) Point_y = 0;
                    else Point_y = displayH - Height;
                }
                // Converts back to inclusive corners. For example, X 500 and width 300 give a
                // right edge of 799.
                Point point0 = new Point(Point_x, Point_y);
                Point point1 = new Point((Width + Point_x) - 1, (Height + Point_y) - 1);
                // Replaces the first two points in place. After RemoveAt(0) and Insert(0), the old
                // second point is at index 1 again, so the second RemoveAt and Insert replace it.
                // This needs at least two points.
                DrawDataEx.Points.RemoveAt(0);
                DrawDataEx.Points.Insert(0, point0);

                DrawDataEx.Points.RemoveAt(1);
                DrawDataEx.Points.Insert(1, point1);
                // Applies the new corners to the object on the panel;
                // DrawPannel.SelectAllNone(true) is then called on the panel.
                DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);
                DrawPannel.SelectAllNone(true);
                #endregion



                // Setting DialogResult to true tells the caller that changes were accepted.
                DialogResult = true;
                this.Close();
            }
            else if (btnindex == 1)
            {
                // Cancel: all edits made through the tabs went straight into DrawData, so they are
                // undone by restoring the snapshot taken in DrawLoad.
                DrawData.SaveTempRestore();
                DialogResult = false;
                this.Close();
            }
            else if (btnindex == 2)
            {
                // Help opens the object help page and leaves the dialog open.
                main.LoadDirectHelp("10.SystemLoggingTable", MainWindow.HelpTypes.Object);
            }

        }
        #endregion

    }
}
