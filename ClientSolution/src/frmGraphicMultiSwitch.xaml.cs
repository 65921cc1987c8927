/*
 * Runs the settings dialog for a multi-switch graphic object: DrawLoad stores the drawing panel,
 * the object wrapper and the reference table, snapshots DrawData and hooks the Loaded event, so it
 * must be called before the window is shown. The Loaded handler builds seven tabs whose content
 * panels are created only on first selection and are loaded from parts of DrawData. It also fills
 * the position and size fields from the wrapper's first two points. The OK button validates,
 * clamps the rectangle to the display and writes the points back. Cancel, or a close that leaves
 * DialogResult false, restores the snapshot, and two preview canvases draw the ON and OFF looks
 * again whenever a display setting changes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using System;
using sydetro.Wpf.Graph;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// frmGraphicMultiSwitch.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicMultiSwitch : CustomWindows
    {
        //MAIN
        MainWindow Main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;

        //Default
        public GraphicMultiSwitch DrawData = new GraphicMultiSwitch();
        /// <summary>
        /// Wrapper whose Points are read when the window loads and replaced on OK; set only by
        /// DrawLoad, and the Loaded handler reads its Points without a null check.
        /// </summary>
        GraphicMultiSwitchEx DrawDataEx;

        /// <summary>
        /// Panel that supplies the project data through its "project" tag and whose selection is
        /// cleared on OK.
        /// </summary>
        MainDraw DrawPannel;
        /// <summary>
        /// Project data taken from the panel tag in DrawLoad; every tab reads its TargetMachine,
        /// and the Loaded handler also reads its screen orientation and resolution.
        /// </summary>
        ProjectData Pdata;

        /// <summary>
        /// One field shared by all tabs and passed by ref to UIControlFunc.IsShowUserControl on
        /// every tab switch, so that helper can read and replace the element it last handled.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        //Control Data Ref
        SortedList<string, ReferenceStruct> DrawDataRefs;

        //Preview
        GraphicMultiSwitchEx DrawDataExPreview;
        /// <summary>
        /// Both preview canvases are created with the form, so the change handlers attached in the
        /// display, char and effect tabs can call Refresh on them whenever those tabs get built.
        /// </summary>
        ImageCanvas IMGPreviewON = new ImageCanvas();
        ImageCanvas IMGPreviewOFF = new ImageCanvas();
        /// <summary>
        /// Total inset taken off each preview dimension, with half of it used as the left and top
        /// offset: a 200 by 100 canvas draws into the rect (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;

        //Init
        public FrmGraphicMultiSwitch()
        {
            // Must run first, because TabTreeItems and the other named elements exist only after
            // the XAML is loaded.
            InitializeComponent();

            // Captions for the default and expander tab groups come from the application resource
            // lookup by key.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            // Sets the window title, an 800 by 740 size and the main window as owner through the
            // base class.
            base.FormInit(Module.GetAppResource("__SYS_1072", "다중 스위치", "", "", ""), new System.Windows.Size(800, 740), Main);
        }

        /// <summary>
        /// 초기 데이터
        /// </summary>
        /// <param name="m_DrawPannel">Draw Pannel</param>
        /// <param name="m_DrawData">draw data</param>
        /// <param name="m_DrawDataRefs">draw data refs</param>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicMultiSwitchEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            //Value Set
            DrawDataEx    = m_DrawData;
            // The panel must be non-null here, since its tag is read on the next line.
            DrawPannel    = m_DrawPannel;
            // The tag must hold a ProjectData, or the cast throws; the Loaded handler dereferences
            // Pdata without a check.
            Pdata         = (ProjectData)DrawPannel.GetTag("project");
            // May stay null; it is only passed on to ReferenceFileFunc.GetRefInfo and the
            // RefControlSetting helpers.
            DrawDataRefs  = m_DrawDataRefs;

            // With a wrapper, DrawData becomes the wrapper's DrawData object; without one it stays
            // the fresh instance from the field initializer. The snapshot taken next belongs to
            // whichever object DrawData then holds, so SaveTempRestore later rolls back that same
            // object.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData; //복사본

            //임시 데이터 저장
            DrawData.SaveTempData();

            // The UI is built in the Loaded handler, not here, so all fields set above are in
            // place when it runs; each call to DrawLoad adds one more handler.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Loaded Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            //표시 창 크기
            int displayW = 0;
            // Display extents are declared here because the OK button closure below captures them;
            // they are set after the tab setup from the project's orientation.
            int displayH = 0;

            // Each tab gets its id, caption, icon and a second icon; the boolean is true for the
            // first three tabs and false for the last four.
            List<TabTreeItem> items = new List<TabTreeItem>();
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE     , Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY  , Module.GetAppResource("__SYS_0598", "표시", "", "", ""), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR     , Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY , Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Each branch first calls IsShowUserControl with its host element and builds content
            // only while that host's Child is null. A tab is therefore built once, and selecting
            // it again reuses the same controls and their state.
            TabTreeItems.TabItemSelectEvent = delegate(int pos)
            {
                // Base tab: name and description, the multi-switch base settings and the switch
                // key settings, stacked vertically.
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Called on every selection of this tab, before the build check, so it also
                    // runs when the panel already exists.
                    UIControlFunc.IsShowUserControl(this.Menu1, ref ShowUserControl);

                    if (this.Menu1.Child == null)
                    {
                        // UserControlSET is applied to the container before its children are
                        // added.
                        StackPanel panel = new StackPanel();
                        UIControlFunc.UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        //Name
                        UserNameDesc namepanel = new UserNameDesc();
                        // The name panel edits DrawData.GraphicLayer directly, so changes land in
                        // the object the snapshot covers.
                        namepanel.Load(DrawData.GraphicLayer);
                        panel.Children.Add(namepanel);

                        //멀티스위치기본
                        UserGraphicMultiSwitch userGraphicMultiSwitch = new UserGraphicMultiSwitch();
                        userGraphicMultiSwitch.Margin = new Thickness(0, 0, 0, 0);
                        // Each reference entry is handed to the control before Load(Pdata,
                        // DrawData, DrawPannel) runs, so the control already holds them when it
                        // loads the data.
                        userGraphicMultiSwitch.SET_GRAPHICMULTISWITCH_BASE_RUNMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_RUNMAXCOUNTER));
                        userGraphicMultiSwitch.SET_GRAPHICMULTISWITCH_BASE_BITACTION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_BITACTION));
                        userGraphicMultiSwitch.SET_GRAPHICMULTISWITCH_BASE_WORDACTION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_WORDACTION));
                        userGraphicMultiSwitch.SET_GRAPHICMULTISWITCH_BASE_SPECIALACTION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_SPECIALACTION));
                        userGraphicMultiSwitch.SET_GRAPHICMULTISWITCH_BASE_SCREENMOVE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_SCREENMOVE));
                        userGraphicMultiSwitch.Load(Pdata, DrawData, DrawPannel);
                        panel.Children.Add(userGraphicMultiSwitch);

                        //Use
                        UserFunctionObjectSetting userControl = new UserFunctionObjectSetting();
                        userControl.Margin = new System.Windows.Thickness(0, 0, 0, 0);
                        userControl.SET_CONTROLTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_CONTROLTYPE);
                        userControl.SET_BASE_LAMPCONDITION_GROUPBOX = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_GROUPBOX);
                        userControl.SET_BASE_LAMPCONDITION_USED = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_USED);
                        userControl.SET_LAMPCONDITION_TRANSTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_TRANSTYPE);
                        userControl.SET_LAMPCONDITION_USEDOFFSET = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_BASE_LAMPCONDITION_USEDOFFSET);

                        // The switch key control receives the whole DrawData rather than one
                        // layer.
                        UserSwitchKey switchkey = new UserSwitchKey();
                        switchkey.Load(DrawData);
                        panel.Children.Add(switchkey);

                        // Assigning Child is what marks the tab as built, so later selections skip
                        // construction.
                        this.Menu1.Child = panel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // Display tab: one double-fill control and one double-line control, each
                    // holding both an OFF and an ON setting.
                    UIControlFunc.IsShowUserControl(this.Menu2, ref ShowUserControl);

                    if (this.Menu2.Child == null)
                    {
                        StackPanel panel = new StackPanel();
                        UIControlFunc.UserControlSET(panel);
                        panel.Orientation = Orientation.Vertical;

                        //ON,OFF에서 사라짐
                        UserDoubleFillSetting fill = new UserDoubleFillSetting();
                        // The same fill control is configured twice, first with false and the OFF
                        // reference keys, then with true and the matching ON keys.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, false, fill,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_TYPE,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_SOLIDFILL,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_FIND,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_VECTOR_FIND,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_GIF_EDIT,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_DEFALUTLIB,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_PART_FIND,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_MASK_PATTERN,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FILL_BLINK_SPEED);

                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, true, fill,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_TYPE,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_SOLIDFILL,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_FIND,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_VECTOR_FIND,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_GIF_EDIT,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_DEFALUTLIB,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_PART_FIND,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BASESHAPETYPE,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_MASK_PATTERN,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FILL_BLINK_SPEED);

                        // Load runs only after both configurations and binds the control to
                        // GraphicLayer.Background.
                        fill.Load(Pdata, DrawData.GraphicLayer.Background);
                        // Both previews are refreshed on any fill change, because each preview
                        // paints from the same DrawData.
                        fill.EventPropertyChanged = delegate(List<FillSetting> e)
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        panel.Children.Add(fill);

                        //ON,OFF에서 사라짐
                        UserDoubleLineSetting lineSetting = new UserDoubleLineSetting();
                        // A top margin of 3 * 8 = 24 separates the line block from the fill block
                        // above it.
                        lineSetting.Margin = new Thickness(0, 3 * 8, 0, 0);
                        // Same OFF-then-ON pattern as the fill, here with the frame reference
                        // keys.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, false, lineSetting,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_COLOR,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_LINESTYLE,
                                  ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_BACK_FREAME_BLINK_SPEED);

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, true, lineSetting,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_COLOR,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_LINESTYLE,
                              ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_BACK_FREAME_BLINK_SPEED);

                        // Binds the line control to GraphicLayer.OutLine after both
                        // configurations.
                        lineSetting.Load(Pdata, DrawData.GraphicLayer.OutLine);
                        // Line changes refresh both previews, as fill changes do.
                        lineSetting.EventPropertyChanged = delegate (sydetro.Type.HwCommList<LineSetting> exx)
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        panel.Children.Add(lineSetting);


                        this.Menu2.Child = panel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    // Char tab: the char control itself becomes the host's child, with no
                    // surrounding StackPanel.
                    UIControlFunc.IsShowUserControl(this.Menu3, ref ShowUserControl);

                    if(this.Menu3.Child == null)
                    {
                        UserDoubleCharSetting charSetting = new UserDoubleCharSetting();
                        UIControlFunc.UserControlSET(charSetting);
                        //ON,OFF에서 사라짐
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, false, charSetting,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_FONTTYPE,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_OFF_CHAR_BASE_BLINK_SPEED);

                        // ON configuration, following the OFF call made just before with false and
                        // the OFF keys.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, true, charSetting,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_FONTTYPE,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                               ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_ON_CHAR_BASE_BLINK_SPEED);

                        // Binds to GraphicLayer.Char and offers only the Vetor and Bitmap data
                        // types.
                        charSetting.Load(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.Vetor, CharDataType.Bitmap});
                        // Char changes refresh both ON and OFF previews.
                        charSetting.EventPropertyChanged = delegate(List<CharSetting> exx)
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };

                        // Setting Child marks the char tab as built.
                        this.Menu3.Child = charSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security tab: one common-setting control configured with both the auth and
                    // the click-option reference groups.
                    UIControlFunc.IsShowUserControl(this.Menu_SECURITY, ref ShowUserControl);

                    if (this.Menu_SECURITY.Child == null)
                    {
                        //인증 보안 설정
                        UserCommonSetting UCommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UCommon);

                        // Applies the object authority reference entries to the shared common
                        // control.
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, UCommon,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Applies the click option entries (minimum click time, confirm window) to
                        // the same control.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, UCommon,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_MINCLICKTIME,
                             ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // Loads DrawData.Common with only the Auth and Click views; the OK handler
                        // later checks the no-auth window chosen here.
                        UCommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });

                        this.Menu_SECURITY.Child = UCommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // Interlock tab: a separate UserCommonSetting instance that loads the same
                    // DrawData.Common, so both tabs edit one shared object.
                    UIControlFunc.IsShowUserControl(this.Menu_INTERLOCK, ref ShowUserControl);

                    if (this.Menu_INTERLOCK.Child == null)
                    {
                        //표시, 제어 설정
                        UserCommonSetting UCommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UCommon);

                        //표시 설정
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, UCommon,
                         ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_USECONDITION,
                         ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_AREANUMBER);

                        //제어 설정
                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, UCommon,
                         ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_USECONDITION,
                         ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_AREANUMBER);

                        // Loads only the Visble and Enable views of the common data.
                        UCommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        this.Menu_INTERLOCK.Child = UCommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    // Script tab: input and output reference groups are applied before the control
                    // loads DrawData.Common.
                    UIControlFunc.IsShowUserControl(this.Menu_SCRIPT, ref ShowUserControl);

                    if (this.Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting ScriptSetting = new UserScriptSetting();
                        UIControlFunc.UserControlSET(ScriptSetting);

                        //Input
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, ScriptSetting,
                         ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_USE);
                        //Output
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, ScriptSetting,
                         ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_USE);

                        // Load comes after both script reference calls, as in the other tabs.
                        ScriptSetting.Load(Pdata, DrawData.Common);

                        this.Menu_SCRIPT.Child = ScriptSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // Common effect tab: shadow and blink settings for GraphicLayer.FigureEffects.
                    UIControlFunc.IsShowUserControl(this.Menu4, ref ShowUserControl);

                    if (this.Menu4.Child == null)
                    {
                        if (this.Menu4.Child == null)
                        {
                            //공통 그림자
                            UserCommEffectSet CommUserControl = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(CommUserControl);
                            // The shadow-used key comes first, ahead of the shadow group box and
                            // the blink keys.
                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, CommUserControl, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_USED,
                                ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_SPEED);

                            // Load takes the effects first and the project second, the reverse of
                            // the order the other controls use.
                            CommUserControl.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            // Effect changes refresh both previews.
                            CommUserControl.EventPropertyChanged = delegate(CommonEffect exx)
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };

                            this.Menu4.Child = CommUserControl;
                        }
                    }
                }
            };
            // The selection delegate is assigned above, before Load receives the list with BASE as
            // the initial tab.
            TabTreeItems.Load(items, PROJECTDEFINE.ObjectTab_BASE);
            // Each tab gets its own reference entry, keyed by the same tab id used in the
            // selection delegate.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            //기본, 확장 그룹 저장
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_GROUP_BASE));
            // The default and expander groups get reference entries of their own.
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_GROUP_EXPANDER));

            //Axis 설정
            if(Pdata.CommonSetting.AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Portrait)
            {
                // Portrait swaps the axes: a machine of 800 by 480 gives displayW 480 and displayH
                // 800.
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Point 0 is the top-left and point 1 the inclusive bottom-right, so the size is end
            // minus start plus one: X from 10 to 109 shows width 100. With fewer than two points
            // the fields are left as they are.
            if (DrawDataEx.Points.Count >= 2)
            {
                System.Windows.Point point1 = DrawDataEx.Points[0];
                System.Windows.Point point2 = DrawDataEx.Points[1];
                // Each coordinate is passed along with the display extent on its axis.
                TabTreeItems.SetPointX(point1.X.ToString(), displayW);
                TabTreeItems.SetPointY(point1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((point2.X.ToInteger() - point1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((point2.Y.ToInteger() - point1.Y.ToInteger() + 1).ToString());
            }

            //버튼 상태
            List<NameValue> nameValues = new List<NameValue>();
            // The numbers 0, 1 and 2 are the indices that ButtonClickEvent receives for OK, Cancel
            // and Help.
            nameValues.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            nameValues.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            nameValues.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            Buttons.Load(nameValues);
            Buttons.ButtonClickEvent = (btnindex) => {
                if (btnindex == 0)
                {
                    // When the no-auth window option is on, its window ID must exist among the
                    // project's Windows-type screens. Otherwise an error is shown, the security
                    // tab is selected and the dialog stays open with nothing written.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID,ScreenType.Windows))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    //Default
                    double x = TabTreeItems.GetPointX();
                    double y = TabTreeItems.GetPointY();
                    double width = TabTreeItems.GetWidth();
                    double height = TabTreeItems.GetHeight();
                    // Clamping runs in order. First width and height are capped at the display and
                    // x and y at its edges, then the origin is pulled back so the rectangle fits.
                    // On an 800-wide display, x 750 with width 100 exceeds 700 and becomes 700.
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;
                    if (x > displayW - width)
                    {
                        if ((displayW - width) < 0) x = 0; else x = displayW - width;
                    }
                    if (y > displayH - height)
                    {
                        if ((displayH - height) < 0) y = 0; else y = displayH - height;
                    }
                    System.Windows.Point point1 = new System.Windows.Point(x, y);
                    // Converts back to the inclusive corner: x 700 with width 100 gives point2.X
                    // 799, the last pixel of the display.
                    System.Windows.Point point2 = new System.Windows.Point(width + x - 1, height + y - 1);
                    // After the first remove and insert, the list has its old length again, so
                    // index 1 on the next line still refers to the old second point.
                    DrawDataEx.Points.RemoveAt(0); DrawDataEx.Points.Insert(0, point1);
                    DrawDataEx.Points.RemoveAt(1); DrawDataEx.Points.Insert(1, point2);

                    // Applies the updated points to the object, passing its own isParentGroup flag
                    // and GroupTypes.None.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None);
                    // Clears the panel selection before the dialog reports true and closes.
                    DrawPannel.SelectAllNone();
                    this.DialogResult = true;
                    this.Close();
                }
                else if(btnindex == 1)
                {
                    //임시 데이터 원상복귀
                    DrawData.SaveTempRestore();

                    // The snapshot was restored on the line before, and DialogResult is then set
                    // to false.
                    this.DialogResult = false;
                    this.Close();
                }
                else if(btnindex == 2)
                {
                    // Opens the object help topic for the multi-switch; the dialog stays open.
                    Main.LoadDirectHelp("2.Switch_Multi", MainWindow.HelpTypes.Object);
                }
            };

            //Preview
            DrawDataExPreview = new GraphicMultiSwitchEx();
            // Both canvases get the same 3-unit margin, clipping and pixel snapping.
            IMGPreviewON.Margin = new Thickness(3);
            // Painting is driven by LowPaint; the Refresh calls in the tab handlers lead back into
            // these handlers.
            this.IMGPreviewON.LowPaint += IMGPreviewON_LowPaint;
            this.IMGPreviewON.ClipToBounds = true;
            this.IMGPreviewON.SnapsToDevicePixels = true;
            IMGPreviewOFF.Margin = new Thickness(3);
            this.IMGPreviewOFF.LowPaint += IMGPreviewOFF_LowPaint;
            this.IMGPreviewOFF.ClipToBounds = true;
            this.IMGPreviewOFF.SnapsToDevicePixels = true;
            // Places both canvases in the tab view in ON/OFF preview mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.OnOff, IMGPreviewON, IMGPreviewOFF);
        }
        /// <summary>
        /// Paints the ON state (true) from the edited DrawData, not from DrawDataEx, inset by half
        /// of PreviewMargin on the left and top.
        /// </summary>
        private void IMGPreviewON_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, this.IMGPreviewON.ActualWidth - PreviewMargin, this.IMGPreviewON.ActualHeight - PreviewMargin), true, true);
        }
        /// <summary>
        /// Same rect math as the ON preview, but with false for the OFF state.
        /// </summary>
        private void IMGPreviewOFF_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, this.IMGPreviewOFF.ActualWidth - PreviewMargin, this.IMGPreviewOFF.ActualHeight - PreviewMargin), false, true);
        }

        /// <summary>
        /// Restores the snapshot whenever the window closes with DialogResult false, which includes
        /// the Cancel path; a null DialogResult does not match false, so nothing is restored then.
        /// </summary>
        private void CustomWindows_Closed(object sender, System.EventArgs e)
        {
            if (this.DialogResult == false)
            {
                //임시 데이터 원상복귀
                DrawData.SaveTempRestore();
            }
        }
    }
}
