/*
 * Edits the settings of one numeric-input graphic object in a modal dialog and writes its edited
 * position and size back to the drawing panel. The caller constructs the window, calls DrawLoad
 * with the panel, the object and an optional reference table, then shows it. DrawLoad snapshots
 * the data and hooks the Loaded handler, which builds the tab tree, the buttons and a live
 * preview. Each tab's control is built on first selection and edits the shared DrawData in place.
 * OK validates, clamps the rectangle to the screen and moves the object, while Cancel rolls
 * DrawData back to the snapshot.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Security;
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
    /// FrmGraphicNumberInput.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicNumberInput : CustomWindows
    {
        /// <summary>
        /// Owner window taken from the global client reference when the form is constructed; it is
        /// passed to FormInit and used for the help call, so PROJECTDEFINE.ClientMain must already
        /// hold a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Object whose settings every tab edits in place. It starts as a fresh instance, and
        /// DrawLoad replaces it with the wrapped object's data when one is supplied, so edits reach
        /// the real object directly rather than a copy made here.
        /// </summary>
        public GraphicNumberInput DrawData = new GraphicNumberInput();
        /// <summary>
        /// Wrapper holding the object's corner points on the drawing panel; the Loaded handler
        /// reads its first two points and the OK button replaces them and calls TransMoveSize on
        /// it.
        /// </summary>
        GraphicNumberInputEx DrawDataEx;
        MainDraw DrawPannel;
        /// <summary>
        /// Shared with UIControlFunc.IsShowUserControl by ref, so each tab switch can record which
        /// panel is currently shown.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        ProjectData Pdata;
        /// <summary>
        /// Per-object reference table that supplies the entries handed to each tab and each setting
        /// control through ReferenceFileFunc.GetRefInfo; it is whatever DrawLoad received, possibly
        /// null.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Separate wrapper used only to paint the preview, so rendering never touches DrawDataEx's
        /// points.
        /// </summary>
        GraphicNumberInputEx DrawDataExPreview;
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset in pixels around the preview drawing, split evenly: half on each side, so 10
        /// leaves a 5-pixel border.
        /// </summary>
        double PreviewMargin = 10.0;
        /// <summary>
        /// Index of the state condition the preview shows; updated by the tab tree's preview
        /// selector and read by each repaint.
        /// </summary>
        int PreviewPos = 0;
        /// <summary>
        /// Sets the localized names of the tab tree's default and expander groups, then initializes
        /// the window as an 800 by 740 form owned by the main window.
        /// </summary>
        public FrmGraphicNumberInput()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");//basic
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");//expand

            // The size given here is the dialog's initial size; the title comes from the
            // application resources with the Korean text as fallback.
            base.FormInit(Module.GetAppResource("__SYS_0064", "수치입력"), new System.Windows.Size(800, 740), main); ;
        }
        /// <summary>
        /// Must be called before the window is shown, because the Loaded handler it subscribes
        /// reads Pdata, DrawDataEx and DrawDataRefs set here. The Loaded handler also reads
        /// DrawDataEx.Points, so m_DrawData needs to be supplied for it to run through.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicNumberInputEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The project settings (target machine resolution, screen orientation, screen lists)
            // come from the panel's "project" tag and are used by every tab and by the OK checks.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // Taking the wrapper's inner object makes this dialog edit the same instance the panel
            // draws.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Snapshot taken before any tab can change DrawData; SaveTempRestore in the Cancel
            // button and the Closed handler returns to this state.
            DrawData.SaveTempData();
            // Building the UI in Loaded rather than here means the tab tree and preview exist only
            // once the window's named controls are live and this method has supplied data.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the ten tabs, the lazily-created settings pages, the position and size fields,
        /// the OK/Cancel/Help buttons and the preview, in that order.
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Declared here so the OK button's lambda captures them and clamps against the
            // resolution computed further down.
            int displayW = 0;
            int displayH = 0;

            // List order is the order shown in the tree; each item carries a tab id, a localized
            // caption and two icon names, and the ids are what the selection lambda below compares
            // against.
            List<TabTreeItem> items = new List<TabTreeItem>();
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));//basic
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));//view
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));//character
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));//security
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));//DLS 
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));//อื่นๆ
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY, Module.GetAppResource("__SYS_0605", "조건별표시"), "SET_TAB_CONDITION.png", false, "SET_TAB_CONDITION_2.png"));//state dispaly
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_KEYPAD, Module.GetAppResource("__SYS_0606", "키윈도우"), "SET_TAB_KEYPAD.png", false, "SET_TAB_KEYPAD_2.png"));//key pad window
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));//effect

            // Runs on every tab selection. Each branch first shows its container through
            // IsShowUserControl, then builds the page only when the container has no child yet, so
            // a page is built once and keeps its state across tab switches.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)//basic
                {
                    // Switching the visible container happens before the null check so a revisited
                    // tab is shown even though nothing is rebuilt.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UIControlFunc.UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;
                        UserNameDesc userNameDesc = new UserNameDesc();
                        userNameDesc.Load(DrawData.GraphicLayer);
                        panel.Children.Add(userNameDesc);
                        UserGraphicNumberInput userGraphicNumberInput = new UserGraphicNumberInput();
                        userGraphicNumberInput.Margin = new Thickness(0, 24, 0, 0);
                        // Each setter receives the reference entry looked up by its
                        // GRAPHICNUMBERINPUT key; all of them are applied before Load so the
                        // control is configured before it reads DrawData.
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_ISENDIANCHANGE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_ISENDIANCHANGE));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_GROUPBOX));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_DECIMALPOINTNUMBER));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_SCALE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_GROUPBOX));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_SCALE_UseMinMaxScale(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_USEMINMAXSCALE));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMIN));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMAX));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_SCALE_INPUTMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMAX));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_SCALE_INPUTMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMIN));
                        userGraphicNumberInput.SET_GRAPHICNUMBERINPUT_USEENCRYPTION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_USEENCRYPTION));
                        // Load binds the control to DrawData itself, so later edits change the
                        // object that SaveTempRestore would roll back.
                        userGraphicNumberInput.Load(Pdata, DrawData);
                        // Repainting on every property change keeps the preview in step with the
                        // basic settings; the same pattern is used by the fill, frame, character,
                        // condition and effect pages.
                        userGraphicNumberInput.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(userGraphicNumberInput);
                        Menu1.Child = panel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)//view
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UIControlFunc.UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;
                        #region 배경

                        UserFillPatternSetting userFillPatternSetting = new UserFillPatternSetting();
                        // Passes the full list of background-fill reference keys, in the order
                        // FillSetting takes them, together with the target machine, before the
                        // control is loaded.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, userFillPatternSetting,
                             ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_SPEED
                            );
                        // The control edits the object's background fill settings directly.
                        userFillPatternSetting.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        userFillPatternSetting.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(userFillPatternSetting);
                        #endregion
                        #region 프레임

                        // Frame settings reuse the line control with its "use line" switch shown
                        // and relabeled, placed 24 pixels below the fill section.
                        UserLineSetting userFreameSetting = new UserLineSetting();
                        userFreameSetting.Margin = new Thickness(0, 24, 0, 0);
                        userFreameSetting.IsUseLineShow = true;
                        userFreameSetting.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용");
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, userFreameSetting,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_SPEED);
                        // Binds the control to the object's outline settings; the preview
                        // refreshes on each change through the handler below.
                        userFreameSetting.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        userFreameSetting.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        panel.Children.Add(userFreameSetting);
                        #endregion
                        Menu2.Child = panel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)//character
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        UserCharSetting userCharSetting = new UserCharSetting();
                        UIControlFunc.UserControlSET(userCharSetting);
                        // The character-group section is hidden for this object, and only the
                        // normal vector font type is offered through the list passed to
                        // SETCharList.
                        userCharSetting.isCharGroupVisble = false;
                        userCharSetting.userchar.UseHighQualityFont();
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, userCharSetting, null,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_FONTTYPE,
                            null,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_MARGIN,
                            null,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_SPEED
                            );
                        // The one-element type list limits the character page to
                        // CharDataType.VectorFontNormal even though bitmap-font reference keys are
                        // also passed above.
                        userCharSetting.SETCharList(Pdata, DrawData.GraphicLayer.Char,
                           new List<CharDataType>() { CharDataType.VectorFontNormal });
                        userCharSetting.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu3.Child = userCharSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)//security
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting userCommonSetting = new UserCommonSetting();
                        UIControlFunc.UserControlSET(userCommonSetting);
                        // Security uses the shared common-settings control with only the
                        // authorization and click-option reference entries applied.
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, userCommonSetting,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_GROUPBOX,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_RANK,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_ONLYONECHECK,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USESAVEHIDE,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, userCommonSetting,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTIONGROUPBOX,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_USEMINCLICKTIME,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_MINCLICKTIME,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOW,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // The view list limits this instance to the Auth and Click sections; the
                        // OK check on CMAuth relies on the values edited here.
                        userCommonSetting.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        Menu_SECURITY.Child = userCommonSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)//DLS
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting userCommonSetting = new UserCommonSetting();
                        UIControlFunc.UserControlSET(userCommonSetting);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, userCommonSetting,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_AREANUMBER);
                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, userCommonSetting,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_USECONDITION,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_BITNUMBER,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_AREANUMBER
                       );
                        // The interlock page gets the object's own address as the default word
                        // area, so new conditions start from the address this object uses.
                        userCommonSetting.WordAreaDefaultData = new AddressExtend();
                        userCommonSetting.WordAreaDefaultData.Address = DrawData.Address;
                        // Same common-settings control as the security and offset tabs, but
                        // showing only the visibility and enable sections.
                        userCommonSetting.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        Menu_INTERLOCK.Child = userCommonSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)//อื่นๆ
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl);
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting userCommonSetting = new UserCommonSetting();
                        UIControlFunc.UserControlSET(userCommonSetting);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, userCommonSetting,
                             ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_GROUPBOX,
                             ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_USEOFFSET);
                        RefControlSetting.Offset_Read(DrawDataRefs, Pdata.TargetMachine, userCommonSetting,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_USEOFFSET);
                        RefControlSetting.Offset_Write(DrawDataRefs, Pdata.TargetMachine, userCommonSetting,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_USEOFFSET,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_DEVICETIME);
                        // Offset page shows the general offset plus the separate read and write
                        // offset sections, all stored in DrawData.Common.
                        userCommonSetting.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Offset, UserCommonSetting.CommonSettingViews.OffsetRead, UserCommonSetting.CommonSettingViews.OffsetWrite });
                        Menu_OFFSET.Child = userCommonSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)//script
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting userScriptSetting = new UserScriptSetting();
                        UIControlFunc.UserControlSET(userScriptSetting);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, userScriptSetting, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, userScriptSetting, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_USE);
                        // Script input and output settings are stored in DrawData.Common alongside
                        // the security, interlock and offset settings.
                        userScriptSetting.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = userScriptSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY)//state dispaly
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        UserNumberInputCondition userNumberInputCondition = new UserNumberInputCondition();
                        UIControlFunc.UserControlSET(userNumberInputCondition);
                        // The maximum number of conditions comes from the reference table before
                        // Load, so the control applies its limit before showing the existing
                        // conditions.
                        userNumberInputCondition.SET_CONDITIONMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_CONDITIONMAXCOUNTER));
                        userNumberInputCondition.WordAreaDefaultData = new AddressExtend();
                        // As on the interlock page, the object's address is the default word area
                        // for new conditions.
                        userNumberInputCondition.WordAreaDefaultData.Address = DrawData.Address;
                        userNumberInputCondition.Load(Pdata, DrawData.StateConditions);
                        // Adding or removing a condition changes how many preview positions exist,
                        // so the tab tree is told the new count before the preview is repainted.
                        userNumberInputCondition.EventPropertyChanged = (exx) =>
                        {
                            TabTreeItems.RefreshPos(DrawData.StateConditions.Count);
                            IMGPreview.Refresh();
                        };
                        Menu7.Child = userNumberInputCondition;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_KEYPAD)//key pad window
                {
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);
                    if (Menu6.Child == null)
                    {
                        UserKeyPadSetting userKeyPadSetting = new UserKeyPadSetting();
                        UIControlFunc.UserControlSET(userKeyPadSetting);
                        RefControlSetting.KeypadSetting(DrawDataRefs, Pdata.TargetMachine, userKeyPadSetting,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPBOX,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEKEYPAD,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENID,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENIDBUTTON,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_XPOS,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_YPOS,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_INPUTSEQUENCE,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEGROUP,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPNO
                           );
                        // The keypad page also receives the screen from the panel's "screen" tag;
                        // the OK check on Keypad.ScreenID validates what is chosen here.
                        userKeyPadSetting.Load(Pdata, DrawData.Keypad, DrawPannel.GetTag("screen") as ScreenData);
                        Menu6.Child = userKeyPadSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)//effect
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);
                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet userCommEffectSet = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(userCommEffectSet);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, userCommEffectSet,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DIRECT,
                          ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_SPEED);
                        // Shadow and blink effect settings are edited on the object's
                        // FigureEffects and repaint the preview on change.
                        userCommEffectSet.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        userCommEffectSet.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu5.Child = userCommEffectSet;
                    }
                }
            };
            // Loading with the base tab as default selects it first, which builds the basic page
            // through the selection lambda above.
            TabTreeItems.Load(items, PROJECTDEFINE.ObjectTab_BASE);//basic
            // Each tab receives its own reference entry keyed by its GRAPHICNUMBERINPUT_TAB
            // constant, and the default and expander groups get theirs below.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);//basic
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);//view
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);//character
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);//security
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_KEYPAD), PROJECTDEFINE.ObjectTab_KEYPAD);//key pad window
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);//DLS
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);//script
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);//effect
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_CONDITIONDISPLAY), PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY);//state dispaly
            //default
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_GROUP_BASE));
            //expand
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_GROUP_EXPANDER));

            displayW = 0;
            displayH = 0;
            // In portrait orientation the target's width and height are swapped, so an 800 by 480
            // target gives displayW 480 and displayH 800; these bounds drive both the position
            // fields and the OK clamping.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Portrait)//portrait
            {

                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;

            }
            else//landscape
            {

                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Points[0] is the top-left and Points[1] the bottom-right corner, both inclusive.
            // Fields stay unset when fewer than two points exist.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point P1 = DrawDataEx.Points[0];
                Point P2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(P1.X.ToString(), displayW);
                TabTreeItems.SetPointY(P1.Y.ToString(), displayH);
                // The plus one converts inclusive corners to a size: P1 (10, 20) and P2 (109, 69)
                // give width 100 and height 50.
                TabTreeItems.SetWidth((P2.X.ToInteger() - P1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((P2.Y.ToInteger() - P1.Y.ToInteger() + 1).ToString());
            }


            // Button values 0, 1 and 2 are the indexes the click handler tests for OK, Cancel and
            // Help.
            List<NameValue> nvb = new List<NameValue>();
            nvb.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            nvb.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            nvb.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(nvb);
            // On OK, each check that fails shows an error and returns, leaving the dialog open and
            // DrawData unchanged from its edited state.
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // Scale limits are checked only when min/max scaling is on; the stored byte
                    // values are formatted as number text and parsed, and equal values also fail,
                    // so device min 0 with max 0 is rejected.
                    if (DrawData.UseMinMaxScale)
                    {
                        double min = DisplayFunc.BytesToStringNumberData(DrawData.DeviceArea.StartValue).ToDouble();
                        double max = DisplayFunc.BytesToStringNumberData(DrawData.DeviceArea.EndValue).ToDouble();
                        if (min >= max)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1964", "디바이스 스케일 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // The input scale is checked the same way after the device scale passes,
                        // so at most one of the two errors is shown per click.
                        min = DisplayFunc.BytesToStringNumberData(DrawData.InputArea.StartValue).ToDouble();
                        max = DisplayFunc.BytesToStringNumberData(DrawData.InputArea.EndValue).ToDouble();
                        if (min >= max)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1968", "입력 스케일 최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                    // When a no-authorization window is enabled, its ID must name an existing
                    // window-type screen; on failure the security tab is selected so the field is
                    // in view.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }
                    // An enabled keypad must point to an existing keypad-type screen; on failure
                    // the keypad tab is selected.
                    if (DrawData.Keypad.UseKeyPad)
                    {
                        if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Keypad.ScreenID, ScreenType.Keypad))
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1917", "키윈도우 번호가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_KEYPAD);
                            return;
                        }
                    }

                    // Values come from the tab tree's position and size fields.
                    double pointX = TabTreeItems.GetPointX();
                    double pointY = TabTreeItems.GetPointY();
                    double width = TabTreeItems.GetWidth();
                    double height = TabTreeItems.GetHeight();
                    // Size is capped to the screen first, so later subtraction works with a
                    // rectangle that fits; a 900-wide object on an 800-wide screen becomes 800
                    // wide.
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;
                    if (pointX > displayW) pointX = displayW;
                    if (pointY > displayH) pointY = displayH;

                    // If the right or bottom edge would pass the screen, the origin is pulled
                    // back: width 200 at x 700 on an 800-wide screen moves to x 600, and a
                    // full-width 800 at x 100 moves to x 0.
                    if (pointX > displayW - width)
                    {
                        if (displayW - width < 0) pointX = 0;
                        else pointX = displayW - width;
                    }
                    if (pointY > displayH - height)
                    {
                        if (displayH - height < 0) pointY = 0;
                        else pointY = displayH - height;
                    }
                    // Converts back to inclusive corners: x 600 with width 200 gives P2.X of 799,
                    // the last pixel column of an 800-wide screen.
                    Point P1 = new Point(pointX, pointY);
                    Point P2 = new Point(width + pointX - 1, height + pointY - 1);
                    // The order matters: after P1 is inserted at index 0 the old second point sits
                    // at index 1 again, so the next RemoveAt(1) removes the old P2 and not the new
                    // P1. The list needs at least two points here.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, P1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, P2);

                    // Applies the new corner list to the object, passing whether it belongs to a
                    // parent group and treating it as a base object.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.BaseObject);
                    // Clears the panel selection once the object is resized, before the dialog
                    // reports success.
                    DrawPannel.SelectAllNone();
                    this.DialogResult = true;
                    this.Close();
                }
                // Cancel restores the snapshot taken in DrawLoad, discarding every change the tabs
                // wrote into DrawData.
                if (btnindex == 1)//no save
                {
                    // Restoring before setting DialogResult means the data is back to its loaded
                    // state by the time the caller sees false; the Closed handler then restores
                    // again on this path.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                // Help opens the number-input topic of the object help section and leaves the
                // dialog open.
                if (btnindex == 2)//help
                {
                    main.LoadDirectHelp("3.Number_Input", MainWindow.HelpTypes.Object);
                }
            };
            // The preview wrapper is created once and reused for every repaint.
            DrawDataExPreview = new GraphicNumberInputEx();
            IMGPreview.Margin = new Thickness(3);
            // LowPaint supplies the drawing context for each repaint, so every IMGPreview.Refresh
            // call in the tab handlers ends in IMGPreview_LowPaint.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Hands the preview canvas to the tab tree, which hosts it in mask preview mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Mask, IMGPreview);
            // Tells the tab tree how many state conditions exist, so its preview selector offers
            // positions matching DrawData.StateConditions.
            TabTreeItems.RefreshPos(DrawData.StateConditions.Count);
            // Choosing another preview position stores it for the paint handler and repaints, so
            // the preview shows the object in that state.
            TabTreeItems.PreviewPosChangeEvent = (Pos) =>
            {
                PreviewPos = Pos;
                IMGPreview.Refresh();
            };
        }

        /// <summary>
        /// Draws DrawData, not the wrapper on the panel, so the preview reflects unsaved edits; the
        /// last argument is passed as true for every repaint.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // The target rectangle is inset by half the margin on each side: a 200 by 100 canvas
            // with margin 10 draws into (5, 5, 190, 90).
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2,
                IMGPreview.ActualWidth - PreviewMargin,
                IMGPreview.ActualHeight - PreviewMargin), PreviewPos, true);
        }

        /// <summary>
        /// Rolls DrawData back when the dialog closes with a false result, covering closes that do
        /// not go through the Cancel button.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // A true result from OK keeps the edits, while a false result, including the Cancel
            // path, restores the snapshot from DrawLoad.
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
