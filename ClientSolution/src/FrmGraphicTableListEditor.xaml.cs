/*
 * Dialog that edits a table-list drawing object: DrawLoad hands it the object, its panel and
 * optional reference settings, and snapshots the object's data before anything changes. When the
 * window loads it builds a tab tree, sets up the OK, Cancel and Help buttons and attaches a live
 * preview canvas. Each tab's settings panel is created on its first selection and edits parts of
 * DrawData; the table, fill and effect panels repaint the preview when a property changes. OK
 * checks the no-permission window and the table size, clamps position and size to the display, and
 * writes two corner points back to the object. Cancel, or a close with DialogResult false,
 * restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using sydetro;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using sydetro.Type;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicTableListEditor.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicTableListEditor : CustomWindows
    {
        /// <summary>
        /// Main window taken from the shared client reference; it owns this dialog through FormInit
        /// and opens help pages.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Starts as an empty instance and is replaced in DrawLoad by the edited object's data when
        /// one is passed; every settings panel and the preview read and write this field.
        /// </summary>
        public GraphicTableListEditor DrawData = new GraphicTableListEditor();
        /// <summary>
        /// Drawing object being edited; Points[0] is the top-left and Points[1] the bottom-right
        /// corner, both inclusive. The Loaded handler reads Points without a null check, so
        /// DrawLoad must receive a non-null object before the window loads.
        /// </summary>
        private GraphicTableListEditorEx DrawDataEx;
        /// <summary>
        /// Drawing panel that supplies the "project" and "screen" tags and clears the selection
        /// after OK.
        /// </summary>
        private MainDraw DrawPannel;
        private ProjectData Pdata;
        /// <summary>
        /// Reference settings keyed by string; each settings control gets its entry through
        /// ReferenceFileFunc with a GRAPHICTABLELISTEDITOR_* key. The DrawLoad parameter defaults
        /// to null.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Panel currently shown, passed by ref to IsShowUserControl on every tab switch so the
        /// helper can track which panel is visible.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Separate object used only to render the preview from DrawData; it is never written back
        /// to the panel.
        /// </summary>
        private GraphicTableListEditorEx DrawDataExPreview;
        ImageCanvas IMGPreview = new ImageCanvas();       // 미리보기 그래픽
        /// <summary>
        /// Total inset around the preview drawing, split evenly over both sides: a 200x100 canvas
        /// gives the rectangle (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// 생성자
        /// </summary>
        public FrmGraphicTableListEditor()
        {
            // Must run before TabTreeItems is used, because the tab tree and menu hosts are
            // created by the XAML.
            InitializeComponent();
            // Resource lookups take a key and fallback text, used when no localized string is
            // found.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
            // Sets the title, an 800x740 size and the main window as owner.
            FormInit(Module.GetAppResource("__SYS_0085", "데이터 목록 편집기"), new System.Windows.Size(800, 740), main);
        }

        /// <summary>
        /// Stores the object, panel, project and reference settings, and snapshots the data. It
        /// must run before the window is shown, because the Loaded handler relies on every field
        /// set here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicTableListEditorEx m_DrawData, Rect Area, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Snapshot taken before any panel can change the data; Cancel and the Closed handler
            // roll back to it.
            DrawData.SaveTempData();        //임시저장

            // Tab, button and preview setup is deferred until the window has loaded, when the
            // fields from this method are already in place.
            Loaded += new RoutedEventHandler(FrmLineSetting_Loaded);
        }

        /// <summary>
        /// Display size in target pixels, swapped for the rotated orientation. It is set in the
        /// Loaded handler and later used by OK to clamp position and size.
        /// </summary>
        int displayW = 0;
        int displayH = 0;
        /// <summary>
        /// 폼 로드
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {

            #region TAB
            // Each tab has an id, localized caption, two icon files and a flag; the id is what the
            // selection delegate below switches on.
            List<TabTreeItem> TabItems = new List<TabTreeItem>();
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_TABLE, Module.GetAppResource("__SYS_1929", "표서식"), "SET_TAB_TABLE.png", true, "SET_TAB_TABLE_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_KEYPAD, Module.GetAppResource("__SYS_0606", "키윈도우"), "SET_TAB_KEYPAD.png", false, "SET_TAB_KEYPAD_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Called with the selected tab id. Each branch first shows that tab's host through
            // IsShowUserControl, then builds its panel only if the host has no child yet. A panel
            // is therefore created once, and later selections reuse it with the edits it already
            // holds.
            TabTreeItems.TabItemSelectEvent = delegate (int pos)
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        // Base tab stacks the name and description editor above the table-list
                        // settings, with 24 px of space between them.
                        StackPanel St = new StackPanel();
                        UIControlFunc.UserControlSET(St, Double.NaN, Double.NaN);
                        UserNameDesc unc = new UserNameDesc();
                        unc.Load(DrawData.GraphicLayer);
                        St.Children.Add(unc);
                        UserGraphicTableListEditorSetting ucfs = new UserGraphicTableListEditorSetting();
                        ucfs.Margin = new Thickness(0, 24, 0, 0);

                        // Reference settings go to the number-display sub-control before ucfs.Load
                        // binds the data. Every panel below uses the same order: settings first,
                        // then Load.
                        ucfs.txtexnumberdisplay.SET_DISPLAYTYPE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_GROUPBOX));
                        ucfs.txtexnumberdisplay.SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DISPLAYTYPE));
                        ucfs.txtexnumberdisplay.SET_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_INTEGERNUMBER));
                        ucfs.txtexnumberdisplay.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_DECIMALPOINTNUMBER));
                        ucfs.txtexnumberdisplay.SET_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_DISPLAYTYPE_TOZEROSTRING));

                        ucfs.Load(Pdata, DrawData);
                        St.Children.Add(ucfs);
                        Menu1.Child = St;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_TABLE)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
                    if (Menu2.Child == null)
                    {
                        UserTableSetting ucts = new UserTableSetting();
                        UIControlFunc.UserControlSET(ucts, Double.NaN, Double.NaN);

                        ucts.SET_ROWNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_ROWNUMBER));
                        ucts.SET_COLUMNNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COLUMNNUMBER));
                        ucts.SET_TABLESORT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLESORT));
                        ucts.SET_TABLELINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINECOLOR));
                        ucts.SET_TABLELINETHICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TABLELINETHICKNESS));

                        // Table panel edits the table layout together with the number-default and
                        // character settings in TableListEditor mode; it receives the raw
                        // reference list as well.
                        ucts.Load(Pdata, DrawData.Table, DrawData.NumberDefault, DrawData.CharDisplay, DrawDataRefs, UserTableSetting.TableTypes.TableListEditor);
                        // Repaints the preview after each property change, so table edits appear
                        // at once.
                        ucts.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu2.Child = ucts;
                    }

                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
                    if (Menu3.Child == null)
                    {
                        StackPanel Stp = new StackPanel();
                        UIControlFunc.UserControlSET(Stp, Double.NaN, Double.NaN);
                        Stp.Orientation = System.Windows.Controls.Orientation.Vertical;
                        UserFillPatternSetting FillType = new UserFillPatternSetting();
                        // Passes the reference entry key for every control of the background fill
                        // editor: fill types, image sources, base shape, mask and blink.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, FillType
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_TYPE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_SOLIDFILL
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GRADIENT
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PATTERN
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PATTERNFORECOLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PATTERNBACKCOLOR

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_DEFAULTLIBRARY
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_IMAGEIMAGESTRECH
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_VECTORIMAGESTRECH
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_DEFAULTLIBESTRECH
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_FIND
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_VECTOR_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_VECTOR_FIND
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GIF_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GIF_FIND
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_GIF_EDIT
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_DEFALUTLIB
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PART_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_PART_FIND

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BASESHAPEFRAMECOLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BASESHAPEFLATECOLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BASESHAPETYPE

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_MASK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_MASK_TYPE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_MASK_PATTERN

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_BACK_FILL_BLINK_SPEED);

                        // Loads the background fill as an array of two states, named "BITOFF" and
                        // "BITON".
                        FillType.LoadArray(Pdata, DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });
                        // Fill changes repaint the preview, like the table and effect panels do.
                        FillType.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Stp.Children.Add(FillType);
                        Menu3.Child = Stp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Hidden);
                    if (Menu4.Child == null)
                    {
                        UserCharDisplaySetting ucs = new UserCharDisplaySetting();
                        RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, ucs
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_FONTTYPE

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTNAME
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTSIZE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTHSTRECH
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTFORECOLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTBACKCOLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_HORI
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_VERTI
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_BOLD
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_FONTITALIC
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_STRIKETHOUGHT
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_UNDERLINE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_VETOR_MARGIN

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTNAME
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTSIZEX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTSIZEY
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTFORECOLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_FONTBACKCOLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_HORI
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_VERTI
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_LARGEFONTSIZE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BASE_BITMAP_MARGIN
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CHAR_BLINK_SPEED);

                        // Character panel in OnlyDisplay mode with no second data argument. No
                        // change hook is set here, so character edits do not repaint the preview.
                        ucs.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);
                        Menu4.Child = ucs;
                        // Unlike the other tabs, the size setup is applied to the Menu4 host after
                        // its child is assigned, not to the new control.
                        UIControlFunc.UserControlSET(Menu4, Double.NaN, Double.NaN);
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden);

                    if (Menu_SECURITY.Child == null)
                    {
                        // Security tab reuses the common settings control and shows only its Auth
                        // and Click views, bound to DrawData.Common.
                        UserCommonSetting ucs = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ucs, Double.NaN, Double.NaN);

                        #region 사용자 권한
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, ucs
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_RANK
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_ONLYONECHECK
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USESAVEHIDE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_USENOAUTHWINDOW
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWID
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        #endregion

                        #region 클릭제어 옵션
                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, ucs
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CLICKOPTIONGROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CLICKOPTION_USEMINCLICKTIME
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CLICKOPTION_MINCLICKTIME
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CLICKOPTION_CONFIRMWINDOW
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        #endregion

                        // The view list limits the shared control to permission and click-option
                        // sections; the interlock tab uses the same class with other views.
                        ucs.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>()
                        {
                            UserCommonSetting.CommonSettingViews.Auth,
                            UserCommonSetting.CommonSettingViews.Click
                        }, null);
                        Menu_SECURITY.Child = ucs;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden);

                    if (Menu_INTERLOCK.Child == null)
                    {
                        // Interlock tab shows the Visble and Enable views of the same common
                        // settings on DrawData.Common.
                        UserCommonSetting ucs = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ucs, Double.NaN, Double.NaN);

                        #region 표시 인터락
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, ucs
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_USECONDITION
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_TRANSTYPE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_BITNUMBER
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_AREANUMBER);
                        #endregion

                        #region 제어 인터락
                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, ucs
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_USECONDITION
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_TRANSTYPE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_BITNUMBER
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_AREANUMBER);
                        #endregion

                        ucs.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>()
                        {
                            UserCommonSetting.CommonSettingViews.Visble,
                            UserCommonSetting.CommonSettingViews.Enable
                        }, null);
                        Menu_INTERLOCK.Child = ucs;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_SCRIPT.Child == null)
                    {
                        // Script tab edits the input and output script flags stored in
                        // DrawData.Common.
                        UserScriptSetting ucs = new UserScriptSetting();
                        UIControlFunc.UserControlSET(ucs, Double.NaN, Double.NaN);

                        #region 입력 스크립트
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, ucs
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_USE);
                        #endregion

                        #region 출력 스크립트
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, ucs
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_USE);
                        #endregion

                        ucs.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = ucs;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl, Visibility.Hidden);
                    if (Menu7.Child == null)
                    {
                        // Effect tab edits the shadow and blink effects of the graphic layer, and
                        // repaints the preview on change.
                        UserCommEffectSet uce = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(uce, Double.NaN, Double.NaN);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, uce
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_USED
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_COLOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DISTANCE
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DIRECT

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_SPEED);
                        uce.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        uce.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu7.Child = uce;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_KEYPAD)
                {
                    UIControlFunc.IsShowUserControl(Menu8, ref ShowUserControl, Visibility.Hidden);
                    if (Menu8.Child == null)
                    {
                        // Keypad tab also needs the current screen from the panel tag, used by its
                        // screen-id and position settings.
                        UserKeyPadSetting ukps = new UserKeyPadSetting();
                        UIControlFunc.UserControlSET(ukps, Double.NaN, Double.NaN);
                        RefControlSetting.KeypadSetting(DrawDataRefs, Pdata.TargetMachine, ukps
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEKEYPAD
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_SCREENID
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_SCREENIDBUTTON

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_FIXWINDOWLOCATION_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_FIXWINDOWLOCATION
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_XPOS
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_YPOS

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEAUTOCURSOR_GROUPBOX
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEAUTOCURSOR
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_INPUTSEQUENCE

                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_USEGROUP
                            , ReferenceFileFunc.GRAPHICTABLELISTEDITOR_KEYPAD_GROUPNO);
                        // The screen comes from the "screen" tag, the same source the size check
                        // uses.
                        ukps.Load(Pdata, DrawData.KeyPadInfo, (ScreenData)DrawPannel.GetTag("screen"));
                        Menu8.Child = ukps;
                    }
                }

            };

            // Loads the tab list with the base tab selected first.
            TabTreeItems.Load(TabItems, PROJECTDEFINE.ObjectTab_BASE);
            // Applies reference settings to each tab entry by id, so the order of these calls does
            // not have to match the list order.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_TABLE), PROJECTDEFINE.ObjectTab_TABLE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_KEYPAD), PROJECTDEFINE.ObjectTab_KEYPAD);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_GROUP_EXPANDER));
            #endregion

            #region 좌표, 크기 표시
            // Reset on each load before the orientation check.
            displayW = 0;
            displayH = 0;
            // In the LeftTop90 orientation width and height are swapped: an 800x480 target gives
            // displayW 480 and displayH 800.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.LeftTop90)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Position and size are shown only when both corners exist; otherwise the fields keep
            // their defaults.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);                                                          //좌표X
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);                                                          //좌표Y

                // Corners are inclusive, so size is difference plus one: p1.X 10 and p2.X 109 give
                // width 100.
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }
            #endregion
            #region 버튼 설정
            // The value of each entry is the index passed to ButtonClickEvent: 0 OK, 1 Cancel, 2
            // Help.
            List<NameValue> NV = new List<NameValue>();
            NV.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            NV.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            NV.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(NV);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)      //확인
                {
                    // If the no-permission window is enabled, its screen id must exist as a Window
                    // screen. Otherwise a message is shown, the security tab is selected and the
                    // dialog stays open.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, LibrarySolution.ScreenType.Window))
                            {
                                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."),
                                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, -1);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Returns true when the table fits the screen; on false it has already shown
                    // its message, so OK just stops.
                    if (!CheckSizeInvaild()) return;

                    double px = TabTreeItems.GetPointX();
                    double py = TabTreeItems.GetPointY();
                    double pw = TabTreeItems.GetWidth();
                    double ph = TabTreeItems.GetHeight();
                    // Clamping order: size first, then position, then pull the position back so
                    // the object ends inside. With displayW 800, pw 300 and px 700: 700 > 500, so
                    // px becomes 500.
                    if (pw > displayW) pw = displayW;
                    if (ph > displayH) ph = displayH;
                    if (px > displayW) px = displayW;
                    if (py > displayH) py = displayH;
                    if (px > displayW - pw)
                    {
                        // A width equal to the display leaves 0 room, so px becomes 0 and the
                        // object starts at the left edge.
                        if (displayW - pw < 0) px = 0;
                        else px = displayW - pw;
                    }
                    if (py > displayH - ph)
                    {
                        if (displayH - ph < 0) py = 0;
                        else py = displayH - ph;
                    }


                    Point p1 = new Point(px, py);
                    // Back to inclusive corners: px 500 and pw 300 give p2.X 799, the last pixel
                    // of an 800-wide display.
                    Point p2 = new Point(pw + px - 1, ph + py - 1);

                    // Replaces index 0 and then index 1 in place, keeping any points after them
                    // where they are; this needs at least two points.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);
                    // Applies the new corners to the object as ungrouped, passing on its
                    // parent-group flag and true for the last argument.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.UnGrouped, true);
                    DrawPannel.SelectAllNone(true);
                    // Setting true keeps the Closed handler from restoring the snapshot.
                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)//취소
                {
                    // Rolls DrawData back to the snapshot from DrawLoad, undoing all tab edits.
                    DrawData.SaveTempRestore();     //임시저장 복원
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)   //도움말
                {
                    // Opens the help topic for this object type.
                    main.LoadDirectHelp("12.DataEditor", MainWindow.HelpTypes.Object);
                }
            };
            #endregion

            #region 미리보기
            // Preview draws with a fresh object, so rendering never touches the edited object.
            DrawDataExPreview = new GraphicTableListEditorEx();
            IMGPreview.Margin = new Thickness(3);
            // The LowPaint handler paints the preview; the panels' change hooks call Refresh to
            // trigger it.
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler(IMGPreview_LowPaint);
            // Clipping keeps drawing that goes past the canvas from showing over the tab layout.
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            // Hands the canvas to the tab tree in low-quality preview mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.LowQuality, IMGPreview);
            #endregion
        }

        /// <summary>
        /// Draws the current DrawData with project settings inside the canvas, inset by half the
        /// margin on each side.
        /// </summary>
        void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Estimates the table's full width and height and rejects them when either exceeds the
        /// screen size. Despite its name, it returns true when the size is valid. It uses the
        /// object's current Width and Height, not the values typed into the position fields.
        /// </summary>
        bool CheckSizeInvaild()
        {
            bool IsValid = true;
            double PreWidth = 0;
            double RowHeight = 0;

            #region 자동 그리기 값
            // With the auto-drawing reference flag set, width and row height come from the
            // content: numbers, table layout and font.
            if (ReferenceFileFunc.GetRefDefalutBool(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_AUTODRAWING))
            {
                PreWidth = DataTableFunc.AutoWidth(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);
                RowHeight = DataTableFunc.AutoHeight(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);
            }
            else
            {
                // Spreads the current width evenly over the columns and sums it back, so PreWidth
                // equals Width: 300 over 4 columns gives 75 each, 300 in total.
                double ClumnW = DrawDataEx.Width / DrawDataEx.DrawData.Table.ColumnWidth.Count;
                for (int i = 0; i < DrawData.Table.ColumnWidth.Count; i++) PreWidth += ClumnW;
                int RowCount = 0;
                // The column header row counts as one more row when UseColumn is set.
                if (DrawData.Table.UseColumn) RowCount = 1;
                // Height 200 with RowNumber 9 plus a header row gives a RowHeight of 20.
                RowHeight = (DrawDataEx.Height / (DrawData.Table.RowNumber + RowCount));
            }
            #endregion

            #region 화면 크기보다 클 경우
            double TableW = PreWidth;

            int HiRow = 0;
            if (DrawData.Table.UseColumn) HiRow = 1;
            // In the non-auto case this rebuilds the object's height: 10 rows of 20 give 200.
            double TableH = (DrawData.Table.RowNumber + HiRow) * RowHeight;

            // The screen size comes from the panel's "screen" tag, the screen being edited, not
            // the target resolution used for clamping.
            ScreenData ssd = (ScreenData)DrawPannel.GetTag("screen");
            //화면 크기보다 큰지 검사
            bool Exist = false;
            // Exceeding the screen in either dimension is enough to fail.
            if (TableW > ssd.ScreenWidth) Exist = true;
            if (TableH > ssd.ScreenHeight) Exist = true;
            if (Exist)
            {
                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_1969", "오브젝트가 화면크기 보다 큽니다."),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, -1);
                IsValid = false;
            }
            #endregion
            return IsValid;
        }

        /// <summary>
        /// 폼 종료 이벤트
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // Runs after every close. A false result, from Cancel or a close without OK, restores
            // the snapshot so partial edits are not kept.
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();     //임시저장 복원
            }
        }
    }
}
