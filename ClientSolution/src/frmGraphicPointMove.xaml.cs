/*
 * A modal settings dialog edits a point-move graphic object: its states, fill and frame per state,
 * text, security, interlock, offset, script and common effects, plus its on-screen rectangle.
 * DrawLoad must run before the window loads: it stores the on-canvas object, its inner
 * GraphicPointMove, the panel's project data and the reference entries, and takes a snapshot of
 * the data with SaveTempData. The Loaded handler builds the tab tree, whose selection callback
 * creates each tab's editor inside its own menu panel, and wires the buttons and a live preview
 * canvas. OK checks the settings, fits the rectangle to the screen and writes it back through
 * TransMoveSize. Cancel, or a close that leaves DialogResult false, rolls the data back to the
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class FrmGraphicPointMove : CustomWindows
    {
        /// <summary>
        /// Main window, taken from the global client reference; it is the owner passed to FormInit
        /// and the target of the help request.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        
        /// <summary>
        /// Settings that every tab edits in place. It starts as a fresh instance and is replaced in
        /// DrawLoad by the inner data of the object being edited, when one is given.
        /// </summary>
        public GraphicPointMove DrawData = new GraphicPointMove();
        
        /// <summary>
        /// On-canvas object being edited; Points[0] and Points[1] are its start and end corners.
        /// The Loaded handler reads Points with no null check, so DrawLoad must receive a non-null
        /// object before the window loads.
        /// </summary>
        GraphicPointMoveEx DrawDataEx;
        
        MainDraw DrawPannel;
        
        ProjectData Pdata;
        /// <summary>
        /// Reference entries looked up with ReferenceFileFunc keys and handed to every control
        /// setup call in the Loaded handler.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;
        
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on each tab switch, so that helper can
        /// track the menu panel last shown.
        /// </summary>
        private FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Separate instance used only to draw the preview. It renders DrawData, not its own data.
        /// </summary>
        GraphicPointMoveEx DrawDataExPreview;
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset of the preview drawing area. Half of it goes on each side.
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// State index shown in the preview, set by the tab tree's position change event.
        /// </summary>
        int PreviewPos = 0;
        
        /// <summary>
        /// Sets the localized labels for the tab tree's default and expander groups, then
        /// initializes the window with its title, an 800 x 740 size and the main window as owner.
        /// </summary>
        public FrmGraphicPointMove()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            base.FormInit(Module.GetAppResource("__SYS_0092", "좌표이동"), new Size(800, 740), main);
        }

        /// <summary>
        /// Stores everything the Loaded handler needs. The handler is only subscribed here, so the
        /// UI is never built before these fields are set.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicPointMoveEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;
            this.Pdata = (ProjectData)DrawPannel.GetTag("project");
            this.DrawDataRefs = m_DrawDataRefs;
            // When no object is passed, the fresh GraphicPointMove from the field initializer
            // stays in use.
            if(m_DrawData != null) this.DrawData = m_DrawData.DrawData;
            // Snapshot taken before any editing. SaveTempRestore in Cancel and in the Closed
            // handler goes back to this state.
            this.DrawData.SaveTempData();

            this.Loaded += new RoutedEventHandler(FrmLineSetting_Loaded);
        }

        /// <summary>
        /// Builds the whole dialog once the window has loaded: tabs, their lazy editors, position
        /// fields, buttons and the preview.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> TABItems = new List<TabTreeItem>();
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            TABItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Called with the selected tab id. Base, security, interlock, offset, script and
            // common effect build their editor only the first time, so later selections reuse the
            // same control and its edits. Display and char rebuild on every selection.
            TabTreeItems.TabItemSelectEvent = delegate(int pos)
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Lets the helper switch the visible panel to Menu1 before its content is
                    // checked or built.
                    UIControlFunc.IsShowUserControl(this.Menu1, ref this.ShowUserControl);
                    if (this.Menu1.Child == null)
                    {
                        StackPanel stkpanel = new StackPanel();
                        UIControlFunc.UserControlSET(stkpanel);
                        stkpanel.Orientation = Orientation.Vertical;
                        
                        UserNameDesc UserNameDesc = new UserNameDesc();
                        // The name/description control edits the object's GraphicLayer directly.
                        UserNameDesc.Load(DrawData.GraphicLayer);
                        stkpanel.Children.Add(UserNameDesc);
                        
                        UserPointMove UserObj = new UserPointMove();
                        UserObj.Margin = new Thickness(0, 24, 0, 0);
                        // Control type and device type options come from the reference entries
                        // before Load, so the control is configured when it fills itself.
                        UserObj.SET_GRAPHICPOINTMOVE_CONTROLTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_CONTROLTYPE));
                        UserObj.SET_GRAPHICPOINTMOVE_DEVICETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_DEVICETYPE));
                        UserObj.Load(Pdata, DrawData, DrawDataRefs, DrawPannel);
                        // When the base tab changes the number of states, the tab tree gets the
                        // new highest state index. For example, 3 background entries give index 2,
                        // so preview positions 0 to 2 stay valid.
                        UserObj.EventStateCounterChanged += delegate(GraphicPointMove exx)
                        {
                            TabTreeItems.RefreshPos(DrawData.GraphicLayer.Background.Count - 1);
                        };
                        stkpanel.Children.Add(UserObj);
                        
                        Menu1.Child = stkpanel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(this.Menu2, ref this.ShowUserControl);
                    // Cleared and rebuilt on each selection. The titles below come from the
                    // current Background count, which the base tab can change.
                    if (this.Menu2.Child != null) this.Menu2.Child = null;
                    StackPanel stkpanel = new StackPanel();
                    UIControlFunc.UserControlSET(stkpanel);
                    stkpanel.Orientation = Orientation.Vertical;
                    
                    List<string> Titles = new List<string>();
                    string title = Module.GetAppResource("__SYS_0132", "상태");
                    Titles.Add(Module.GetAppResource("__SYS_0752", "기본값"));
                    // Index 0 is the default entry and each later entry is named "state" plus its
                    // index. For example, Count 3 gives default, state1, state2. A count of 0 or 1
                    // still yields the single default title.
                    for (int i = 1; i < DrawData.GraphicLayer.Background.Count; i++) Titles.Add(title + i.ToString());
                    
                    UserFillPatternSetting UserObj = new UserFillPatternSetting();
                    RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FILL_BLINK_SPEED);
                    // The control gets the Background list itself, so fill edits land straight in
                    // DrawData; Cancel undoes them through the snapshot.
                    UserObj.LoadArray(Pdata, DrawData.GraphicLayer.Background, Titles.ToArray());
                    // Any fill change repaints the preview so it shows the edited state.
                    UserObj.EventPropertyChanged += delegate(List<FillSetting> exx)
                    {
                        this.IMGPreview.Refresh();
                    };
                    stkpanel.Children.Add(UserObj);

                    UserLineSetting UserObj2 = new UserLineSetting();
                    UserObj2.Margin = new Thickness(0, 24, 0, 0);
                    RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserObj2, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICPOINTMOVE_BACK_FREAME_BLINK_SPEED);
                    UserObj2.IsUseLineShow = true;
                    UserObj2.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용");
                    // The frame list is labeled with the titles built from the Background count,
                    // not from the OutLine count.
                    UserObj2.SETLineList(DrawData.GraphicLayer.OutLine, Pdata, Titles.ToArray());
                    UserObj2.EventPropertyChanged += delegate (sydetro.Type.HwCommList<LineSetting> exx)
                    {
                        this.IMGPreview.Refresh();
                    };
                    stkpanel.Children.Add(UserObj2);

                    this.Menu2.Child = stkpanel;
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(this.Menu3, ref this.ShowUserControl);
                    // The text tab is also rebuilt on each selection. Its titles come from the
                    // Char list's own count.
                    if (this.Menu3.Child != null) this.Menu3.Child = null;
                    List<string> Titles = new List<string>();
                    string title = Module.GetAppResource("__SYS_0132", "상태");
                    Titles.Add(Module.GetAppResource("__SYS_0752", "기본값"));
                    for (int i = 1; i < DrawData.GraphicLayer.Char.Count; i++) Titles.Add(title + i.ToString());

                    UserCharSetting UserObj = new UserCharSetting();
                    UIControlFunc.UserControlSET(UserObj);
                    RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICPOINTMOVE_CHAR_BASE_BLINK_SPEED);
                    // Only vector and bitmap text types are offered for this object.
                    UserObj.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.Vetor, CharDataType.Bitmap }, Titles.ToArray());
                    UserObj.EventPropertyChanged += delegate(int exx)
                    {
                        this.IMGPreview.Refresh();
                    };
                    this.Menu3.Child = UserObj;
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_SECURITY, ref this.ShowUserControl);
                    if (this.Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting UserObj = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UserObj);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICPOINTMOVE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Security, interlock and offset all use UserCommonSetting on the same
                        // DrawData.Common. Each tab differs only in the single view it passes in
                        // the list.
                        UserObj.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth });
                        this.Menu_SECURITY.Child = UserObj;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_INTERLOCK, ref this.ShowUserControl);
                    if (this.Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting UserObj = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UserObj);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICPOINTMOVE_INTERLOCK_DISPLAY_AREANUMBER);
                        UserObj.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble });
                        this.Menu_INTERLOCK.Child = UserObj;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_OFFSET, ref this.ShowUserControl);
                    if (this.Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting UserObj = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UserObj);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_OFFSET_USEOFFSET);
                        UserObj.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Offset });
                        this.Menu_OFFSET.Child = UserObj;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(this.Menu_SCRIPT, ref this.ShowUserControl);
                    if (this.Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting UserObj = new UserScriptSetting();
                        UIControlFunc.UserControlSET(UserObj);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_SCRIPT_OUTPUT_USE);
                        // Script input and output settings are stored in DrawData.Common as well.
                        UserObj.Load(Pdata, DrawData.Common);
                        this.Menu_SCRIPT.Child = UserObj;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(this.Menu6, ref this.ShowUserControl);
                    if (this.Menu6.Child == null)
                    {
                        UserCommEffectSet UserObj = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(UserObj);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, UserObj, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPOINTMOVE_COMMEFFECT_BLINK_SPEED);
                        // Shadow and blink effects edit GraphicLayer.FigureEffects, and each
                        // change repaints the preview.
                        UserObj.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        UserObj.EventPropertyChanged += delegate(CommonEffect exx)
                        {
                            this.IMGPreview.Refresh();
                        };
                        this.Menu6.Child = UserObj;
                    }
                }
            };
            // Loads the tab list with the base tab as the initial selection.
            TabTreeItems.Load(TABItems, PROJECTDEFINE.ObjectTab_BASE);
            // Each tab gets its reference entry, looked up by its own key.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPOINTMOVE_GROUP_EXPANDER));

            int displayW = 0;
            int displayH = 0;
            // In vertical screen mode the target resolution is swapped. For example, a 800 x 480
            // machine gives displayW 480 and displayH 800, and the position limits below use the
            // swapped values.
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

            // Position and size fields are seeded only when the object has both corners. Otherwise
            // they keep their defaults.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point StartPoint = DrawDataEx.Points[0];
                Point EndPoint = DrawDataEx.Points[1];

                TabTreeItems.SetPointX(StartPoint.X.ToString(), displayW);
                TabTreeItems.SetPointY(StartPoint.Y.ToString(), displayH);
                // Width and height count both corner pixels. For example, X from 10 to 109 gives
                // 109 - 10 + 1 = 100.
                TabTreeItems.SetWidth((EndPoint.X.ToInteger() - StartPoint.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((EndPoint.Y.ToInteger() - StartPoint.Y.ToInteger() + 1).ToString());
            }
            
            List<NameValue> Buttons_info = new List<NameValue>();
            Buttons_info.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            Buttons_info.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            Buttons_info.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(Buttons_info);
            // Button indexes follow the order of Buttons_info: 0 confirms, 1 cancels, 2 opens
            // help.
            Buttons.ButtonClickEvent = delegate(int btnindex)
            {
                if (btnindex == 0)
                {
                    // If the object opens a window on missing permission, that window number must
                    // exist as a window screen in the project before OK is accepted.
                    if (this.DrawData.Common.CMAuth != null)
                    {
                        if (this.DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, this.DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                // Shows the security tab and returns, leaving the dialog open so
                                // the user can correct the window number.
                                this.TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Bit length is the device's address bit size times its device count, cast to
                    // byte. A zero result skips every min/max check below.
                    byte _xcodeBitLen = (byte)(AddressFunc.DevCodeAddressBitSize(this.DrawData.ControlDevice.Address) * this.DrawData.ControlDevice.DeviceCount);

                    if (_xcodeBitLen != 0)
                    {
                        if (this.DrawData.ControlType == PointMoveControlType.XPos || this.DrawData.ControlType == PointMoveControlType.XYPos)
                        {
                            if (this.DrawData.XMin != null && this.DrawData.XMax != null)
                            {
                                // Only two constant values can be compared here. Limits of any
                                // other value type pass unchecked.
                                if (this.DrawData.XMin.ValueType == NumberValueType.constant && this.DrawData.XMax.ValueType == NumberValueType.constant)
                                {
                                    double XMinDouble = DisplayFunc.BytesToStringNumberData(this.DrawData.XMin).ToDouble();
                                    double XMaxDouble = DisplayFunc.BytesToStringNumberData(this.DrawData.XMax).ToDouble();

                                    // Equal limits are rejected too. For example, a minimum of 100
                                    // and a maximum of 100 shows the message and keeps the dialog
                                    // open.
                                    if (XMinDouble >= XMaxDouble)
                                    {
                                        MessageBoxEx.Show("X " + Module.GetAppResource("__SYS_1911", "최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                        return;
                                    }
                                }
                            }
                        }

                        // Y limits are checked for Y-only and XY control, just as X is checked for
                        // X-only and XY.
                        if (this.DrawData.ControlType == PointMoveControlType.YPos || this.DrawData.ControlType == PointMoveControlType.XYPos)
                        {
                            if (this.DrawData.YMin != null && this.DrawData.YMax != null)
                            {
                                if (this.DrawData.YMin.ValueType == NumberValueType.constant && this.DrawData.YMax.ValueType == NumberValueType.constant)
                                {
                                    double YMinDouble = DisplayFunc.BytesToStringNumberData(this.DrawData.YMin).ToDouble();
                                    double YMaxDouble = DisplayFunc.BytesToStringNumberData(this.DrawData.YMax).ToDouble();

                                    if (YMinDouble >= YMaxDouble)
                                    {
                                        MessageBoxEx.Show("Y " + Module.GetAppResource("__SYS_1911", "최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // Reads back the edited start position and size.
                    double StartX = this.TabTreeItems.GetPointX();
                    double StartY = this.TabTreeItems.GetPointY();
                    double W = this.TabTreeItems.GetWidth();
                    double H = this.TabTreeItems.GetHeight();
                    // First caps the size and start at the screen size, then moves the start back
                    // so the rectangle ends on screen. For example, with displayW 800, W 300 and
                    // StartX 600, 600 > 500, so StartX becomes 500 and the end X is 300 + 500 - 1
                    // = 799.
                    if (W > displayW) W = displayW;
                    if (H > displayH) H = displayH;
                    if (StartX > displayW) StartX = displayW;
                    if (StartY > displayH) StartY = displayH;
                    if (StartX > (displayW - W)) { if ((displayW - W) < 0) StartX = 0; else StartX = (displayW - W); }
                    if (StartY > (displayH - H)) { if ((displayH - H) < 0) StartY = 0; else StartY = (displayH - H); }
                    Point SPoint = new Point(StartX, StartY); 
                    // End corner is inclusive, the inverse of the +1 used when the fields were
                    // seeded.
                    Point EPoint = new Point(W + StartX - 1, H + StartY - 1);

                    // Replaces the first corner in place. After the insert the list has its old
                    // count again, so RemoveAt(1) below removes the old end corner.
                    this.DrawDataEx.Points.RemoveAt(0);
                    this.DrawDataEx.Points.Insert(0, SPoint);

                    this.DrawDataEx.Points.RemoveAt(1);
                    this.DrawDataEx.Points.Insert(1, EPoint);

                    // Applies the new corners to the on-canvas object through its move/resize
                    // routine, with its parent-group flag passed along.
                    this.DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);
                    // Clears the drawing panel's selection after the object is moved.
                    this.DrawPannel.SelectAllNone(true);

                    // Setting DialogResult to true means the Closed handler does not restore the
                    // snapshot, so the edits are kept.
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Rolls every tab's edits back to the snapshot taken in DrawLoad before
                    // closing.
                    this.DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help topic for this object type.
                    main.LoadDirectHelp("14.PointMove", MainWindow.HelpTypes.Object);
                }
            };

            DrawDataExPreview = new GraphicPointMoveEx();

            IMGPreview.Margin = new Thickness(3);
            // Draws DrawData at the chosen state into a rectangle inset by half the margin on each
            // side. For example, a 200 x 100 canvas with margin 10 draws into (5, 5, 190, 90).
            IMGPreview.LowPaint += delegate(ImageCanvas.DrawOnRender e)
            {
                DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), PreviewPos, true);
            };
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Puts the preview canvas into the tab tree's parent preview area.
            this.TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.ParentPreview, IMGPreview);

            // Sets the starting preview range from the current state count, as the base tab does
            // when the count changes.
            TabTreeItems.RefreshPos(this.DrawData.GraphicLayer.Background.Count - 1);
            // Stores the chosen state index, then repaints so the preview draws that state.
            TabTreeItems.PreviewPosChangeEvent = delegate(int Pos)
            {
                PreviewPos = Pos;
                IMGPreview.Refresh();
            };
        }

        /// <summary>
        /// Runs after the window closes. Any close that leaves DialogResult false restores the
        /// snapshot, so edits are undone unless OK set DialogResult to true.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if(this.DialogResult == false)
            {
                this.DrawData.SaveTempRestore();
            }
        }

        
    }
}
