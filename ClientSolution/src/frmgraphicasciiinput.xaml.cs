/*
 * Edits one ASCII input graphic object in a tabbed dialog and writes the result back to the
 * drawing. DrawLoad must run first: it stores the panel, the project data, the reference settings
 * and the object, and it hooks the Loaded handler. The Loaded handler builds each tab's editor the
 * first time that tab is selected. Every tab edits part of the shared DrawData, and property
 * changes repaint the preview canvas. The OK button validates screen numbers, clamps the position
 * and size to the display, and rewrites the first two points. Cancel and a false DialogResult both
 * call SaveTempRestore on DrawData.
 */
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicASCIIInput.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicASCIIInput : CustomWindows
    {
        /// <summary>
        /// Wrapper object whose Points list supplies the initial position and size fields and is
        /// rewritten when OK is pressed.
        /// </summary>
        private GraphicASCIIInputEx DrawDataEx;
        /// <summary>
        /// Cast once at construction from PROJECTDEFINE.ClientMain; it is the owner passed to
        /// FormInit and the target of the help request.
        /// </summary>
        private MainWindow main = (MainWindow) PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Object that every tab edits (GraphicLayer, Common, Conditions, Keypad, inputType). It
        /// starts as a fresh instance and is replaced in DrawLoad when a wrapper is supplied.
        /// </summary>
        public GraphicASCIIInput DrawData = new GraphicASCIIInput();
        /// <summary>
        /// Drawing panel; its "project" and "screen" tags supply Pdata and the keypad tab's screen,
        /// and it receives SelectAllNone after OK.
        /// </summary>
        private MainDraw DrawPannel;
        private ProjectData Pdata;
        /// <summary>
        /// Reference entries keyed by name. Every ReferenceFileFunc.GetRefInfo and
        /// RefControlSetting call looks up its per-control settings here.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Shared by reference across all tab branches through UIControlFunc.IsShowUserControl, so
        /// every tab switch works against the same slot.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Preview surface; its LowPaint event draws DrawData, and each editor's change callback
        /// calls Refresh on it.
        /// </summary>
        private ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset in pixels, split evenly on both sides when the preview rectangle is built.
        /// </summary>
        private double PreviewMargin = 10;
        /// <summary>
        /// Preview page index set by PreviewPosChangeEvent and passed to the preview renderer; it
        /// starts at 0.
        /// </summary>
        private int PreviewPos = 0;

        /// <summary>
        /// Sets the tab tree's default and expander group captions from resources, then calls
        /// FormInit with the localized title, an 800 by 740 size and the main window.
        /// </summary>
        public FrmGraphicASCIIInput()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            FormInit(Module.GetAppResource("__SYS_0066", "문자입력"), new System.Windows.Size(800, 740), main);
        }

        /// <summary>
        /// Must be called before the window loads, because the Loaded handler reads DrawDataEx,
        /// DrawPannel, Pdata and DrawDataRefs, which are set only here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicASCIIInputEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData) DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // When a wrapper is given, the dialog edits the wrapper's own DrawData instance, so
            // changes go straight into the drawn object without a copy.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Called after DrawData is chosen, so it acts on the same object that SaveTempRestore
            // later acts on when the dialog is cancelled or closed with a false result.
            DrawData.SaveTempData();

            // Subscribing here instead of in the constructor delays tab and preview construction
            // until the fields above are filled.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the tab list and the lazy tab builder, fills the position and size fields from
        /// the object's points, wires the OK, Cancel and Help buttons, and sets up the preview.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, System.Windows.RoutedEventArgs ex)
        {
            // 개체별 지정된 Tab순서
            var TABITEMS = new List<TabTreeItem>();
            // Tabs are listed in display order. The fourth constructor argument is true only for
            // the base, display and character tabs.
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY, Module.GetAppResource("__SYS_0605", "조건별표시"), "SET_TAB_CONDITION.png", false, "SET_TAB_CONDITION_2.png"));
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_KEYPAD, Module.GetAppResource("__SYS_0606", "키윈도우"), "SET_TAB_KEYPAD.png", false, "SET_TAB_KEYPAD_2.png"));

            // The common effect tab is added last, after the keypad tab, so it appears at the end
            // of the list.
            TABITEMS.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Receives the selected tab id. Each branch calls IsShowUserControl with its own
            // container, then builds that container's child only when Child is null. A tab's
            // editor is therefore created on its first visit and reused on later visits, keeping
            // the state the user entered.
            TabTreeItems.TabItemSelectEvent = pos =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE) // 기본
                {
                    // The base tab holds the name and description editor followed by the ASCII
                    // input options editor.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel p1 = new StackPanel();
                        p1.UserControlSET(double.NaN, double.NaN);

                        p1.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserNameDesc ND = new UserNameDesc();
                        ND.Load(DrawData.GraphicLayer);
                        p1.Children.Add(ND);

                        UserGraphicASCIIInput bx = new UserGraphicASCIIInput();
                        bx.Margin = new System.Windows.Thickness(0, 24, 0, 0);
                        // The four SET_ calls apply the reference entries for type, byte swap,
                        // byte count and encryption before Load, so they are in place when the
                        // editor binds to DrawData.
                        bx.SET_GRAPHICASCIIINPUT_TYPES(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TYPES));
                        bx.SET_GRAPHICASCIIINPUT_BYTESWAP(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_BYTESWAP));
                        bx.SET_GRAPHICASCIIINPUT_BYTECOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_BYTECOUNT));
                        bx.SET_GRAPHICASCIIINPUT_USEENCRYPTION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_USEENCRYPTION));
                        bx.Load(Pdata, DrawData);
                        // When the input type changes, the preview repaints. If the character tab
                        // already exists, its ASCII mode is updated to match; if it does not exist
                        // yet, it reads DrawData.inputType when it is first built.
                        bx.EventPropertyChanged = e =>
                        {
                            IMGPreview.Refresh();
                            if (Menu3.Child != null) ((UserCharSetting) Menu3.Child).ExtendFunc_SETASCiiMODE(e.inputType);
                        };
                        p1.Children.Add(bx);

                        Menu1.Child = p1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY) // 표시
                {
                    // The display tab stacks the background fill editor above the frame line
                    // editor.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
                    if (Menu2.Child == null)
                    {
                        StackPanel p2 = new StackPanel();
                        p2.UserControlSET(double.NaN, double.NaN);

                        p2.Orientation = System.Windows.Controls.Orientation.Vertical;

                        //배경
                        UserFillPatternSetting p3 = new UserFillPatternSetting();
                        // Applies the long list of fill reference keys to the fill editor, using
                        // the target machine as context, before any data is loaded into it.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, p3,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_FIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_SPEED);

                        // Loads the object's Background into the fill editor with two labelled
                        // entries, "BITOFF" and "BITON".
                        p3.LoadArray(Pdata, DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });
                        p3.EventPropertyChanged = e => IMGPreview.Refresh();
                        p2.Children.Add(p3);

                        //배경테두리
                        UserLineSetting p4 = new UserLineSetting();
                        p4.Margin = new System.Windows.Thickness(0, 24, 0, 0);
                        // Shows the "use line" option and captions it with the localized frame-use
                        // title, so the outline can be turned on or off.
                        p4.IsUseLineShow = true;
                        p4.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용");
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, p4,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_USELINE, // 프레임사용
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_SPEED);
                        // Binds the editor to GraphicLayer.OutLine. Changes repaint the preview
                        // through the callback on the next line.
                        p4.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        p4.EventPropertyChanged = e => IMGPreview.Refresh();
                        p2.Children.Add(p4);

                        Menu2.Child = p2;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR) // 문자
                {
                    // The character tab holds one UserCharSetting whose character group is hidden.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
                    if (Menu3.Child == null)
                    {
                        // 기본 문자
                        UserCharSetting p6 = new UserCharSetting();
                        p6.UserControlSET(double.NaN, double.NaN);
                        p6.isCharGroupVisble = false;
                        // The null arguments leave those reference slots of CharSetting unset; the
                        // rest cover the vector font, bitmap font and blink settings.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, p6, null,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_FONTTYPE, null, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_MARGIN,
                            null, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_SPEED);
                        // Limits the character editor to the GraphicCharASCII character data type.
                        p6.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> {
                                CharDataType.GraphicCharASCII,
                            });
                        // Initializes the ASCII mode from the current input type; later type
                        // changes arrive through the base tab's callback.
                        p6.ExtendFunc_SETASCiiMODE(DrawData.inputType);
                        p6.EventPropertyChanged = e => IMGPreview.Refresh();
                        Menu3.Child = p6;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)// 보안
                {
                    // The security tab combines the authority and click option groups on one
                    // UserCommonSetting.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden); // 보안
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting p20 = new UserCommonSetting();
                        p20.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, p20,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, p20,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // Only the Auth and Click views of the common settings are shown, bound to
                        // DrawData.Common.
                        p20.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        Menu_SECURITY.Child = p20;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK) // 인터락
                {
                    // The interlock tab combines display and control interlock groups on one
                    // UserCommonSetting.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden); // 인터락
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting p30 = new UserCommonSetting();
                        p30.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, p30,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_USECONDITION,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_AREANUMBER);

                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, p30,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_USECONDITION,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_BITNUMBER,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_AREANUMBER);
                        // Seeds the default word area from the object's own Address, so new
                        // interlock addresses start from the object's address.
                        p30.WordAreaDefaultData = new AddressExtend() { Address = DrawData.Address };
                        // Only the Visble and Enable views are shown, again bound to
                        // DrawData.Common.
                        p30.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        Menu_INTERLOCK.Child = p30;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET) // 오프셋
                {
                    // The offset tab shows the general, read and write offset groups.
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Hidden); // 오프셋
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting p40 = new UserCommonSetting();
                        p40.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, p40,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_USEOFFSET);

                        RefControlSetting.Offset_Read(DrawDataRefs, Pdata.TargetMachine, p40,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_USEOFFSET);

                        RefControlSetting.Offset_Write(DrawDataRefs, Pdata.TargetMachine, p40,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_USEOFFSET,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_DEVICETIME);
                   
                        // The three offset views share the same DrawData.Common instance as the
                        // security and interlock tabs, so edits in any of them meet in one object.
                        p40.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset, UserCommonSetting.CommonSettingViews.OffsetRead, UserCommonSetting.CommonSettingViews.OffsetWrite });
                        Menu_OFFSET.Child = p40;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT) // 스크립트
                {
                    // The script tab shows the input and output script groups bound to
                    // DrawData.Common.
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Hidden); // 스크립트
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting p5 = new UserScriptSetting();
                        p5.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, p5,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_USE);

                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, p5,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_USE);
                        p5.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = p5;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY) // 조건별표시
                {
                    // The conditional display tab edits DrawData.Conditions.
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl, Visibility.Hidden);
                    if (Menu6.Child == null)
                    {
                        UserGraphicNumberDisplayCondition p7 = new UserGraphicNumberDisplayCondition();
                        p7.UserControlSET(double.NaN, double.NaN);
                        // Applies the reference entry for the maximum condition count before
                        // loading the conditions.
                        p7.SET_CONDITIONMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_CONDITIONMAXCOUNTER));
                        p7.WordAreaDefaultData = new AddressExtend() { Address = DrawData.Address };
                        p7.Load(Pdata, DrawData.Conditions);
                        // Adding or removing conditions changes the page count. RefreshPos
                        // receives the new Conditions.Count so the preview page selector stays in
                        // step, and then the preview repaints.
                        p7.EventPropertyChanged = e =>
                        {
                            TabTreeItems.RefreshPos(DrawData.Conditions.Count);
                            IMGPreview.Refresh();
                        };

                        Menu6.Child = p7;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_KEYPAD) // 키패드
                {
                    // The keypad tab edits DrawData.Keypad.
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl, Visibility.Hidden);
                    if (Menu7.Child == null)
                    {
                        UserKeyPadSetting p8 = new UserKeyPadSetting();
                        p8.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.KeypadSetting(DrawDataRefs, Pdata.TargetMachine, p8,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEKEYPAD,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENID,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENIDBUTTON,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_XPOS,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_YPOS,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_INPUTSEQUENCE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEGROUP,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPNO);
                        // The editor also receives the current screen from the panel's "screen"
                        // tag.
                        p8.Load(Pdata, DrawData.Keypad, (ScreenData) DrawPannel.GetTag("screen"));
                        Menu7.Child = p8;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT) // 공통효과
                {
                    // The common effect tab edits the shadow and blink effects in
                    // GraphicLayer.FigureEffects.
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Hidden);
                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet p9 = new UserCommEffectSet();
                        p9.UserControlSET(double.NaN, double.NaN);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, p9,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_SPEED);
                        p9.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        p9.EventPropertyChanged = e => IMGPreview.Refresh();

                        Menu5.Child = p9;
                    }
                }
            };
            // The select callback is assigned before Load, so it is in place when the tabs are
            // loaded with the base tab as the initial selection.
            TabTreeItems.Load(TABITEMS, PROJECTDEFINE.ObjectTab_BASE);

            // 탭별 참조 설정
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            // Each SETControl call applies one tab's reference entry to the tab with the matching
            // id. The last two calls apply the base group and expander group entries.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_KEYPAD), PROJECTDEFINE.ObjectTab_KEYPAD);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_CONDITIONDISPLAY), PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_GROUP_EXPANDER));

            // Usable display extent in pixels. It is swapped for the VerticalLeft direction; for
            // example, an 800 by 480 target gives displayW 480 and displayH 800.
            int displayW = 0; int displayH = 0;
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.VerticalLeft)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Only when at least two points exist are the fields filled from the first point and
            // an inclusive size. For example, points (10,20) and (109,69) give X 10, Y 20, width
            // 100 and height 50.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];

                // The display extent is passed along with each coordinate.
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }

            // The button values 0, 1 and 2 are the indexes that ButtonClickEvent receives below.
            List<NameValue> buttons = new List<NameValue>();
            buttons.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            buttons.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            buttons.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(buttons);
            Buttons.ButtonClickEvent = btnindex =>
            {
                // OK path. Both screen checks run before any geometry is touched, so a failed
                // check leaves the object unchanged and the dialog open on the tab that needs
                // fixing.
                if (btnindex == 0)
                {
                    // The no-authority window number is checked only when CMAuth exists and
                    // UseNoAuthWindow is set. It must exist as a Window type screen in the
                    // project.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }
                    // When the keypad is enabled, its ScreenID must exist as a KeyPanel type
                    // screen, or the keypad tab is selected and the dialog stays open.
                    if (DrawData.Keypad.UseKeyPad)
                    {
                        if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Keypad.ScreenID, ScreenType.KeyPanel))
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1917", "키윈도우 번호가 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_KEYPAD);
                            return;
                        }
                    }

                    // Reads back the position and size fields as doubles for clamping.
                    double locShapeX = TabTreeItems.GetPointX();
                    double locShapeY = TabTreeItems.GetPointY();
                    double szW = TabTreeItems.GetWidth();
                    double szH = TabTreeItems.GetHeight();

                    // First each size and coordinate is capped at the display extent.
                    if (szW > displayW) szW = displayW;
                    if (szH > displayH) szH = displayH;
                    if (locShapeX > displayW) locShapeX = displayW;
                    if (locShapeY > displayH) locShapeY = displayH;

                    // 개체 위치 제어
                    if (locShapeX > (displayW - szW))
                    {
                        if (displayW - szW < 0)
                            locShapeX = 0;
                        else
                            locShapeX = displayW - szW;
                    }
                    // 개체 위치 제어
                    if (locShapeY > (displayH - szH))
                    {
                        if (displayH - szH < 0)
                            locShapeY = 0;
                        else
                            locShapeY = displayH - szH;
                    }

                    // 개체의  MIN, MAX
                    var Pt1 = new Point(locShapeX, locShapeY);
                    var Pt2 = new Point(szW + locShapeX - 1, szH + locShapeY - 1);

                    // Replacing at index 0 and then at index 1 keeps the list length and order, so
                    // any points after the first two stay as they were.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, Pt1);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, Pt2);

                    // Applies the rewritten points to the object, passing whether it belongs to a
                    // parent group.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup);

                    // Clears the panel's selection before the dialog returns a true result and
                    // closes.
                    DrawPannel.SelectAllNone(true);

                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel calls SaveTempRestore on DrawData before closing with a false result.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2) { main.LoadDirectHelp("4.Ascii_Input", MainWindow.HelpTypes.Object); }
            };

            // 미리보기 정의
            DrawDataExPreview = new GraphicASCIIInputEx();
            // The preview clips to its bounds and snaps to device pixels. It is handed to the tab
            // tree in multi-page preview mode, and its page count is set from the current number
            // of conditions.
            IMGPreview.Margin = new System.Windows.Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Multi, IMGPreview);
            TabTreeItems.RefreshPos(DrawData.Conditions.Count);
            // Stores the page chosen in the tab tree's preview and repaints, so LowPaint draws
            // that page.
            TabTreeItems.PreviewPosChangeEvent = Pos =>
            {
                PreviewPos = Pos;
                IMGPreview.Refresh();
            };
        }

        // 미리보기 정의
        private GraphicASCIIInputEx DrawDataExPreview;
        /// <summary>
        /// DrawDataExPreview is created in the Loaded handler and serves only as the renderer; the
        /// data drawn is the edited DrawData at page PreviewPos. The drawing rectangle is inset by
        /// half of PreviewMargin on each side; for example, a 200 by 150 canvas gives the rectangle
        /// (5, 5, 190, 140).
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), PreviewPos, true);
        }


        // 창이 false로 닫히면 저장된 내용을 되돌림
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // DialogResult is a nullable bool. Only an explicit false, as set by the Cancel
            // button, reaches the restore; a null result does not, because null == false evaluates
            // to false.
            if (DialogResult == false)
            {
                // 저장안하고 종료
                DrawData.SaveTempRestore();
            }
        }
    }
}
