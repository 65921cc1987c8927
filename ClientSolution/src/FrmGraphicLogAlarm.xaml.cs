/*
 * Implements the settings dialog for an alarm-list object on a drawing panel. The caller
 * constructs it, calls DrawLoad with the panel object and its optional reference table, then shows
 * it. DrawLoad links the object to its settings data, records a restore point and attaches the
 * Loaded handler. That handler builds eight tabs whose editors are created the first time each tab
 * is selected; each editor receives a part of DrawData plus entries from DrawDataRefs, and some
 * refresh a preview canvas. OK validates the no-authority window, queues a special-switch layout
 * rebuild, clamps the typed position and size to the display and writes them back as the object's
 * two corner points; Cancel restores the recorded data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicLogAlarm.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicLogAlarm : CustomWindows
    {
        /// <summary>
        /// Owner window for FormInit, also passed to the special-switch rebuild on OK and used to
        /// open help; the as-cast leaves it null when ClientMain is not a MainWindow.
        /// </summary>
        MainWindow main = PROJECTDEFINE.ClientMain as MainWindow;
        /// <summary>
        /// Panel holding the edited object; DrawLoad reads the project from its "project" tag, and
        /// OK uses it to queue the special-switch rebuild and to clear the panel selection.
        /// </summary>
        private MainDraw DrawPannel;
        /// <summary>
        /// Project data taken from the panel tag; its TargetMachine resolution bounds the position
        /// fields and the clamp on OK, and it is handed to every tab editor and to the preview
        /// renderer.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Settings object the tabs edit. It starts as a fresh instance, but DrawLoad replaces it
        /// with the settings held by the passed panel object, and each tab editor receives one part
        /// of it: GraphicLayer, Background, CharDisplay, Common or FigureEffects.
        /// </summary>
        public GraphicLogAlarm DrawData = new GraphicLogAlarm();
        /// <summary>
        /// Object on the panel whose first two Points are the inclusive top-left and bottom-right
        /// corners; Loaded reads them into the tab tree and OK writes clamped corners back.
        /// </summary>
        private GraphicLogAlarmEx DrawDataEx;
        /// <summary>
        /// Optional reference table keyed by ReferenceFileFunc names; every GetRefInfo lookup and
        /// every RefControlSetting call in this class draws its per-field entries from it.
        /// </summary>
        private SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Tracks which tab host is currently shown; each tab branch passes it by ref to
        /// IsShowUserControl so the helper can switch from the previous host to the new one.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Default special button, filled by ref in DrawLoad, then passed by ref to the
        /// special-switch tab builder and passed again to the layout rebuild on OK, so all three
        /// work from this one field.
        /// </summary>
        GraphicSpecial DefaultSpeicalButton = null;
        /// <summary>
        /// Preview surface shown by the tab tree; its LowPaint event draws DrawData, and several
        /// tab editors call Refresh on it when a property changes.
        /// </summary>
        private ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Separate object used only to render the preview, so drawing the preview does not go
        /// through DrawDataEx on the panel; it is created in the Loaded handler.
        /// </summary>
        private GraphicLogAlarmEx DrawDataExPreview;
        /// <summary>
        /// Total inset of the preview drawing area, half on each side: a 200 by 150 canvas gives
        /// the drawing rect (5, 5, 190, 140).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// Sets the tab tree captions, a 140-wide tree column, the window title and an 820 by 740
        /// size owned by main. No tabs are built here; DrawLoad must follow before the window
        /// loads, because it attaches the handler that builds them.
        /// </summary>
        public FrmGraphicLogAlarm()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
            TreeviewWidthSize = 140;
            base.FormInit(Module.GetAppResource("__SYS_1230", "알람 리스트"), new Size(820, 740), main);
        }

        /// <summary>
        /// Call after construction and before showing the window: it fills the fields every later
        /// handler reads, and without it no Loaded handler is attached and no tabs appear.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicLogAlarmEx m_DrawData, Rect Area, SortedList<string, LibrarySolution.ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The explicit cast throws InvalidCastException when the tag holds an object of some
            // other type.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // DrawData takes the settings held by the passed object, and the next step assigns
            // that value back to the object's ObjectData, so the object and the dialog start from
            // the same settings.
            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;

            DrawDataEx.ObjectData = DrawData;

            // Fills DefaultSpeicalButton by ref for the xWindows button size before any tab
            // exists, so both the special-switch tab and the OK rebuild start from it even if that
            // tab is never opened.
            ObjectInitFunc.init_GraphicSpecialSwLayout(Pdata, DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.xWindows);
            // Called once DrawData is settled and before any tab editor can change it; Cancel
            // calls SaveTempRestore on the same object to return to this point.
            DrawData.SaveTempData();

            // Tab building waits for Loaded, by which time DrawLoad has set Pdata, DrawDataEx and
            // DrawDataRefs, all of which the handler reads.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds, in order, the tab list, the tab factory, the position fields, the OK, Cancel and
        /// Help buttons, and the preview.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Eight tabs; each TabTreeItem pairs a PROJECTDEFINE tab id with a caption and two
            // icon names, and the same ids pick the branches of the selection handler below.
            List<TabTreeItem> LList = new List<TabTreeItem>();
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, Module.GetAppResource("__SYS_1063", "특수 스위치"), "SET_TAB_SWLAYOUT.png", false, "SET_TAB_SWLAYOUT_2.png"));
            LList.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Each branch first shows its host through IsShowUserControl, then builds the editor
            // only while the host's Child is still null. Revisiting a tab reuses the control
            // already there, so its state lasts until the dialog closes.
            TabTreeItems.TabItemSelectEvent = (e) =>
                {
                    if (e == PROJECTDEFINE.ObjectTab_BASE)
                    {
                        UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        // For the base tab the content is a vertical stack of the name editor and
                        // the alarm-list settings editor.
                        if (Menu1.Child == null)
                        {
                            StackPanel SP = new StackPanel();
                            UIControlFunc.UserControlSET(SP, double.NaN, double.NaN);
                            SP.Orientation = Orientation.Vertical;

                            UserNameDesc UserName = new UserNameDesc();
                            // The name editor works on DrawData.GraphicLayer, the same layer the
                            // display and common-effect tabs use.
                            UserName.Load(DrawData.GraphicLayer);
                            SP.Children.Add(UserName);

                            UserLogAlarmSetting UserDiscreteAlarmSetting = new UserLogAlarmSetting();
                            UserDiscreteAlarmSetting.Margin = new Thickness(0, 24, 0, 0);

                            // Each SET_ call hands the settings editor one entry from
                            // DrawDataRefs, looked up by its ReferenceFileFunc key; all of them
                            // run before Load, which then receives the data itself.
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_ISCOLUMNRESOURCETEXT(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ISCOLUMNRESOURCETEXT)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_ROWNUMBER(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ROWNUMBER)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_SORTDATA(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_SORTDATA)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_TABLELINECOLOR(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TABLELINECOLOR)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_TABLELINETHICKNESS(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TABLELINETHICKNESS)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_GROUPBOX(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_GROUPBOX)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_USEDETAILWINDOWSLOCATION(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_USEDETAILWINDOWSLOCATION)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE_STATICVALUE(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE_STATICVALUE)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE_STATICVALUE(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE_STATICVALUE)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_LOGALRAMREPAIRTYPE(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_LOGALRAMREPAIRTYPE)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_LOGALRAMCONFIRMTYPE(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_LOGALRAMCONFIRMTYPE)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_USEALARMGROUPTARGET(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_USEALARMGROUPTARGET)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_ALARMGROUPINDEX(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ALARMGROUPINDEX)
                                );


                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_USEARISE(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_USEARISE)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_USEGROUP(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_USEGROUP)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_USEREPAIR(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_USEREPAIR)
                                );
                            UserDiscreteAlarmSetting.SET_GRAPHICLOGALARM_USECOMFIRM(
                                ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_USECOMFIRM)
                                );

                            // Load gets the project, DrawData and the whole reference table after
                            // the per-field entries above are in place.
                            UserDiscreteAlarmSetting.Load(Pdata, DrawData, DrawDataRefs);

                            // Asks the preview canvas to repaint, which draws through
                            // IMGPreview_LowPaint. Only the base, display and common-effect tabs
                            // hook this refresh.
                            UserDiscreteAlarmSetting.EventPropertyChanged = (exx) =>
                                {
                                    IMGPreview.Refresh();
                                };

                            SP.Children.Add(UserDiscreteAlarmSetting);
                            Menu1.Child = SP;
                        }
                    }
                    else if (e == PROJECTDEFINE.ObjectTab_DISPLAY)
                    {
                        UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu2.Child == null)
                        {

                            StackPanel SP = new StackPanel();
                            UIControlFunc.UserControlSET(SP, double.NaN, double.NaN);
                            SP.Orientation = Orientation.Vertical;

                            UserFillPatternSetting UserFillPatternSetting = new UserFillPatternSetting();
                            // The background fill editor gets the target machine and the reference
                            // keys for every fill option, covering fill type, solid, gradient and
                            // pattern colours, image, vector and GIF sources, base shapes, mask
                            // and blink.
                            RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserFillPatternSetting,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_TYPE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_SOLIDFILL,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GRADIENT,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERN,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERNFORECOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERNBACKCOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFAULTLIBRARY,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_IMAGEIMAGESTRECH,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTORIMAGESTRECH,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFAULTLIBESTRECH,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PROJECTFIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_FIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTOR_PROJECTFIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTOR_FIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_PROJECTFIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_FIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_EDIT,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFALUTLIB,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PART_PROJECTFIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PART_FIND,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPEFLATECOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPETYPE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_TYPE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_PATTERN,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_USEED,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_SPEED
                                );
                            // LoadArray then hands it DrawData.GraphicLayer.Background.
                            UserFillPatternSetting.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                            UserFillPatternSetting.EventPropertyChanged = (exx) =>
                                {
                                    IMGPreview.Refresh();
                                };
                            SP.Children.Add(UserFillPatternSetting);

                            Menu2.Child = SP;
                        }
                    }
                    else if (e == PROJECTDEFINE.ObjectTab_CHAR)
                    {
                        UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu3.Child == null)
                        {
                            // Unlike the other tabs, the character editor becomes Menu3's Child
                            // directly, and the sizing call is applied to Menu3 after the child is
                            // set.
                            UserCharDisplaySetting UserCharDisplaySetting = new UserCharDisplaySetting();
                            RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, UserCharDisplaySetting,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_FONTTYPE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTNAME,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTSIZE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTHSTRECH,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_HORI,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_VERTI,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_BOLD,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTITALIC,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_UNDERLINE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_MARGIN,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTNAME,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTSIZEX,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTSIZEY,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_HORI,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_VERTI,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_MARGIN,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_USEED,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_SPEED
                                                          );
                            // Loads DrawData.CharDisplay in OnlyDisplay mode, with null for the
                            // third argument.
                            UserCharDisplaySetting.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);
                            Menu3.Child = UserCharDisplaySetting;
                            UIControlFunc.UserControlSET(Menu3, double.NaN, double.NaN);
                        }
                    }
                    else if (e == PROJECTDEFINE.ObjectTab_SECURITY)
                    {
                        UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu_SECURITY.Child == null)
                        {
                            // The security and interlock tabs each create their own
                            // UserCommonSetting over the same DrawData.Common; the view list
                            // chooses which sections show, here authority and click options.
                            UserCommonSetting UserCommonSetting = new UserCommonSetting();
                            UIControlFunc.UserControlSET(UserCommonSetting, double.NaN, double.NaN);

                            RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, UserCommonSetting,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_GROUPBOX,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_RANK,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_ONLYONECHECK,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USESAVEHIDE,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USENOAUTHWINDOW,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWID,
                                                          ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                                                          );
                            RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, UserCommonSetting,
                                                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTIONGROUPBOX,
                                                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_USEMINCLICKTIME,
                                                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_MINCLICKTIME,
                                                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOW,
                                                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                                );

                            // The Auth view edits DrawData.Common.CMAuth, which OK checks before
                            // closing.
                            UserCommonSetting.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click }
                                                                                , null);
                            Menu_SECURITY.Child = UserCommonSetting;

                        }
                    }
                    else if (e == PROJECTDEFINE.ObjectTab_INTERLOCK)
                    {
                        UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu_INTERLOCK.Child == null)
                        {
                            // Second UserCommonSetting, paired with the interlock display and
                            // control reference keys.
                            UserCommonSetting UserCommonSetting = new UserCommonSetting();
                            UIControlFunc.UserControlSET(UserCommonSetting, double.NaN, double.NaN);

                            RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, UserCommonSetting,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_GROUPBOX,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_USECONDITION,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_TRANSTYPE,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_BITNUMBER,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_AREANUMBER
                                                                    );
                            RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, UserCommonSetting,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_GROUPBOX,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_USECONDITION,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_TRANSTYPE,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_BITNUMBER,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_AREANUMBER
                                                                    );

                            // Shows only the Visble and Enable views of DrawData.Common.
                            UserCommonSetting.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                            Menu_INTERLOCK.Child = UserCommonSetting;

                        }
                    }
                    else if (e == PROJECTDEFINE.ObjectTab_SCRIPT)
                    {
                        UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu_SCRIPT.Child == null)
                        {
                            // The script editor gets the input and output script reference keys.
                            UserScriptSetting UserAlarmScriptSetting = new UserScriptSetting();
                            UIControlFunc.UserControlSET(UserAlarmScriptSetting, double.NaN, double.NaN);

                            RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, UserAlarmScriptSetting,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_GROUPBOX,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_USE
                                                                );

                            RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, UserAlarmScriptSetting,
                                                                  ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_GROUPBOX,
                                                                  ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_USE
                                                               );

                            // Loads from DrawData.Common as well, so three tab editors share that
                            // object.
                            UserAlarmScriptSetting.Load(Pdata, DrawData.Common);
                            Menu_SCRIPT.Child = UserAlarmScriptSetting;
                        }
                    }
                    else if (e == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                    {
                        UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu5.Child == null)
                        {
                            // Builds the special-switch layout from DrawData.ReferenceKeys and the
                            // default button, passed by ref, for the xWindows size. OK rebuilds
                            // the layout only when this host has a Child, so the rebuild happens
                            // only if this tab was opened.
                            UserSwitchLayout Swlayout = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.xWindows, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);
                            UIControlFunc.UserControlSET(Swlayout, double.NaN, double.NaN);

                            Menu5.Child = Swlayout;
                        }
                    }
                    else if (e == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                    {
                        UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu4.Child == null)
                        {
                            // The common effect editor gets the shadow and blink reference keys.
                            UserCommEffectSet CommEffectSet = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(CommEffectSet, double.NaN, double.NaN);
                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, CommEffectSet,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_USED,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_GROUPBOX,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_COLOR,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DISTANCE,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DIRECT,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_GROUPBOX,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_USEED,
                                                                   ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_SPEED
                                                                    );
                            // Loads DrawData.GraphicLayer.FigureEffects.
                            CommEffectSet.Load(DrawData.GraphicLayer.FigureEffects, Pdata);


                            CommEffectSet.EventPropertyChanged = (exx) =>
                                {
                                    IMGPreview.Refresh();
                                };

                            Menu4.Child = CommEffectSet;
                        }
                    }
                };


            // The selection handler is assigned before Load, so it is already in place if Load
            // selects the base tab it is given.
            TabTreeItems.Load(LList, PROJECTDEFINE.ObjectTab_BASE);

            // Each SETControl call passes the reference entry for one tab together with that tab's
            // id.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);


            // Reference entries for the default and expander groups, whose captions the
            // constructor set.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_GROUP_EXPANDER));

            // 버튼 셋팅
            int displayW = 0;
            int displayH = 0;
            // With ScreenDirect.Horizontal the machine resolution is read swapped: a machine 800
            // wide by 480 high gives displayW 480 and displayH 800. These two values bound the
            // position fields here and the clamp on OK.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Horizontal)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }


            // Points[0] and Points[1] are inclusive corners, so size is the difference plus one:
            // P0 (10, 20) and P1 (109, 69) show as X 10, Y 20, width 100 and height 50. With fewer
            // than two points these fields are not filled here.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point P0 = DrawDataEx.Points[0];
                Point P1 = DrawDataEx.Points[1];
                //좌표 셋팅
                TabTreeItems.SetPointX(P0.X.ToString(), displayW);
                TabTreeItems.SetPointY(P0.Y.ToString(), displayH);
                TabTreeItems.SetWidth((P1.X.ToInteger() - P0.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((P1.Y.ToInteger() - P0.Y.ToInteger() + 1).ToString());
            }


            // Values 0, 1 and 2 are the indices ButtonClickEvent receives for OK, Cancel and Help.
            List<NameValue> LButtons = new List<NameValue>();
            LButtons.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            LButtons.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            LButtons.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(LButtons);
            Buttons.ButtonClickEvent = (btnindex) =>
                {
                    if (btnindex == 0)
                    {
                        // When the object asks for a window on missing authority, that window id
                        // must exist among window screens. If ScreenNoExist reports false, a
                        // message says the window number does not exist, the security tab is
                        // selected and the handler returns, leaving the dialog open and the corner
                        // points unchanged.
                        if (DrawData.Common.CMAuth != null)
                        {
                            if (DrawData.Common.CMAuth.UseNoAuthWindow)
                            {
                                if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                                {
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."),
                                        MessageBoxButton.OK, MessageBoxImage.Hand);
                                    TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                    return;
                                }
                            }

                        }


                        // Menu5.Child is set only once the special-switch tab has been opened, so
                        // an untouched layout is not rebuilt.
                        if (Menu5.Child != null)
                        {
                            UserSwitchLayout Swlayout = Menu5.Child as UserSwitchLayout;

                            // The rebuild goes to DrawPannel.BeginInvokeEx at ContextIdle, a WPF
                            // dispatcher priority below input and render, and stores its result in
                            // DrawData.ReferenceKeys when it runs; Swlayout is captured by the
                            // lambda.
                            DrawPannel.BeginInvokeEx(
                                (Action)(() =>
                                {
                                    DrawData.ReferenceKeys = SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate
                                                                                       (Pdata
                                                                                        , DrawPannel
                                                                                        , DrawDataEx
                                                                                        , DrawData.GraphicLayer.ObjectKey
                                                                                        , DefaultSpeicalButton
                                                                                        , Swlayout
                                                                                        , main
                                                                                        );
                                })
                                , System.Windows.Threading.DispatcherPriority.ContextIdle);
                        }


                        // Position and size come from the tab tree as typed and are clamped to the
                        // display: width and height are capped first, then x and y, then the box
                        // is moved back inside.
                        double x = TabTreeItems.GetPointX();
                        double y = TabTreeItems.GetPointY();
                        double width = TabTreeItems.GetWidth();
                        double height = TabTreeItems.GetHeight();
                        //화면 사이즈보다 큰지 확인
                        if (width > displayW)
                            width = displayW;
                        if (height > displayH)
                            height = displayH;

                        if (x > displayW)
                            x = displayW;
                        if (y > displayH)
                            y = displayH;

                        // A box past the right edge is shifted to end at displayW: displayW 800, x
                        // 750 and width 100 give x 700. A width of 900 is first capped to 800,
                        // after which x 50 moves to 0.
                        if (x > displayW - width)
                        {
                            if ((displayW - width) < 0)
                                x = 0;
                            else
                                x = displayW - width;
                        }

                        // The same rule applies vertically: displayH 480, y 400 and height 200
                        // give y 280.
                        if (y > (displayH - height))
                        {
                            if ((displayH - height) < 0)
                                y = 0;
                            else
                                y = displayH - height;
                        }

                        Point P0 = new Point(x, y);
                        // Corners are inclusive again, so the far corner is x + width - 1: x 700
                        // and width 100 give 799.
                        Point P1 = new Point(width + x - 1, height + y - 1);

                        //포인터 윈치가 설정한 좌표대로 이동함.
                        DrawDataEx.Points.RemoveAt(0);
                        // Replaces the first two points in place. After index 0 is swapped, the
                        // old second corner is back at index 1 and is swapped next, and any
                        // further points keep their positions.
                        DrawDataEx.Points.Insert(0, P0);

                        DrawDataEx.Points.RemoveAt(1);
                        DrawDataEx.Points.Insert(1, P1);
                        // Passes the updated Points to TransMoveSize together with the object's
                        // own isParentGroup flag.
                        DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);

                        // Clears the panel selection before closing. Setting DialogResult requires
                        // the window to have been opened with ShowDialog; WPF throws
                        // InvalidOperationException otherwise.
                        DrawPannel.SelectAllNone();
                        this.DialogResult = true;
                        this.Close();
                    }
                    else if (btnindex == 1)
                    {
                        // Returns DrawData to the point recorded in DrawLoad. The corner points
                        // are written only on OK, so they need no restore here.
                        DrawData.SaveTempRestore();
                        this.DialogResult = false;
                        this.Close();
                    }
                    else if (btnindex == 2)
                    {
                        // Opens this object's help topic under the object help type.
                        main.LoadDirectHelp("11.AlarmList", MainWindow.HelpTypes.Object);
                    }
                };
            // A new preview object is made on each Loaded; it is only used for rendering and is
            // not added to the panel here.
            DrawDataExPreview = new GraphicLogAlarmEx();


            // The preview is clipped to its bounds and snapped to device pixels, LowPaint supplies
            // the drawing, and the tab tree shows the canvas in its preview area.
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Preview_Control, IMGPreview);
        }

        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Draws DrawData, not the panel's DrawDataEx, onto the paint event's drawing context,
            // inset by PreviewMargin so the object sits inside a border of PreviewMargin / 2 on
            // each side.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin));
        }
    }
}
