/*
 * Edits one bit-switch graphic object in a tabbed dialog. DrawLoad receives the drawing panel, the
 * object and a reference table, snapshots the object's data with SaveTempData, and hooks the
 * Loaded handler, so it must run before the window loads. On Loaded, eight tabs are registered;
 * each page is built only the first time its tab is selected, bound straight to parts of DrawData,
 * and configured from DrawDataRefs. Fill, line, character and effect pages repaint the ON and OFF
 * previews whenever they report a change. OK clamps the edited position and size into the target
 * screen and writes them back to the object's points, while Cancel, or a close with DialogResult
 * false, restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Core;
using sydetro.Wpf.Graph;
using LibrarySolution;
using sydetro.Type;
using GraphicDrawingPannelLibrary;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// 비트 스위치 설정 윈도우창
    /// </summary>
    public partial class FrmGraphicBitSwitch : LibrarySolution.CustomWindows
    {
        /// <summary>
        /// Owner window, taken by casting the shared client reference; FormInit uses it as the
        /// owner and the Help button asks it to open the help topic.
        /// </summary>
        private MainWindow Main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The object's data that every page edits in place, so edits apply immediately. The
        /// default instance is kept only when DrawLoad receives no extended object. Rolling edits
        /// back relies on the SaveTempData snapshot.
        /// </summary>
        public LibrarySolution.GraphicBitSwitch DrawData = new GraphicBitSwitch();
        /// <summary>
        /// Extended object whose Points hold the on-screen corners. Both the Loaded handler and the
        /// OK button read its Points without a null check, so DrawLoad is expected to receive it.
        /// </summary>
        private GraphicBitSwitchEx DrawDataEx = null;
        /// <summary>
        /// Drawing panel. It supplies the project through its "project" tag, and its selection is
        /// cleared after OK.
        /// </summary>
        private MainDraw DrawPannel = null;
        /// <summary>
        /// Project data. It supplies TargetMachine to every reference-setting call, the screen
        /// direction and resolution used for clamping, and the project argument for each page's
        /// Load.
        /// </summary>
        private ProjectData Pdata = null;
        /// <summary>
        /// Reference table, keyed by string. It is passed to every GetRefInfo and RefControlSetting
        /// call, which configure the tabs, groups and page controls.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// Tracks the currently shown page host; each tab branch passes it by ref to
        /// IsShowUserControl together with its own host.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Preview canvas rendered with the ON flag set; its LowPaint handler draws DrawData in the
        /// ON state.
        /// </summary>
        private ImageCanvas IMGPreviewON = new ImageCanvas();
        /// <summary>
        /// Preview canvas rendered with the ON flag cleared, showing the OFF state.
        /// </summary>
        private ImageCanvas IMGPreviewOFF = new ImageCanvas();
        /// <summary>
        /// Renderer for both previews, created in the Loaded handler. The data it draws always
        /// comes from DrawData, not from this instance.
        /// </summary>
        private GraphicBitSwitchEx DrawDataExPreview = null;
        /// <summary>
        /// Total inset applied on each axis of a preview. Half of it goes on each side, so 10
        /// leaves a 5-pixel border all around.
        /// </summary>
        private double PreviewMargin = 10;

        /// <summary>
        /// 생성자
        /// </summary>
        public FrmGraphicBitSwitch()
        {
            // Must run first: TabTreeItems, the Menu hosts and Buttons are created by the markup
            // and are used right after.
            InitializeComponent();

            // Captions for the default and expander groups, looked up by resource key, with the
            // Korean text as fallback.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
            // Sets the title from a resource, an initial size of 800 by 740, and Main as the
            // owner.
            base.FormInit(Module.GetAppResource("__SYS_1213", "비트 스위치"), new Size(800, 740), (DXWindow)Main);
        }

        /// <summary>
        /// Stores the objects to edit and snapshots the data, before the window is shown. The panel
        /// is required because the project is read from it at once. When m_DrawData is null,
        /// DrawData stays the default new instance.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicBitSwitchEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            
            // DrawData becomes the same object the extended object holds, so edits made in this
            // window reach it directly.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Takes the snapshot that SaveTempRestore rolls back to on Cancel or on a close with
            // DialogResult false. It must come after DrawData is chosen, or the wrong object would
            // be snapshotted.
            DrawData.SaveTempData();

            // Subscribed here rather than in the constructor, so all fields are set when Loaded
            // fires. Calling DrawLoad twice would add the handler twice.
            this.Loaded += new RoutedEventHandler(FrmLineSetting_Loaded);
        }

        /// <summary>
        /// Builds the tab tree with its lazy page factory, fills in the position and size fields,
        /// wires the dialog buttons, and sets up the two previews.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Target screen width and height in the current orientation. The OK button's lambda
            // captures both for clamping.
            int displayW = 0;      //화면가로
            int displayH = 0;      //화면세로

            // Tabs in display order. Each pairs a tab id with a localized caption and two image
            // names; the id is what TabItemSelectEvent compares against.
            List<TabTreeItem> tabTree = new List<TabTreeItem>();
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tabTree.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Called with the selected tab id. Each branch first shows its host through
            // IsShowUserControl, then builds the page only if the host has no child yet. Every
            // page is therefore created once and kept, and reselecting a tab redisplays it with
            // its edits intact.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);

                    // Base page: a vertical stack holding name and description, function settings,
                    // and the switch key control.
                    if (Menu1.Child == null)
                    {
                        StackPanel panel = new System.Windows.Controls.StackPanel();
                        UIControlFunc.UserControlSET(panel, Double.NaN, Double.NaN);
                        panel.Orientation = Orientation.Vertical;
           
                        UserNameDesc userNameDesc1 = new UserNameDesc();
                        // Name and description are read from and written to DrawData.GraphicLayer.
                        userNameDesc1.Load(DrawData.GraphicLayer);
                        panel.Children.Add(userNameDesc1);

                        UserFunctionObjectSetting UserSetting = new UserFunctionObjectSetting();
                        UserSetting.Margin = new Thickness(0, 24, 0, 0);
                        // The five reference entries are assigned before Load is called on this
                        // control, matching the other pages, where reference setup precedes Load.
                        UserSetting.SET_CONTROLTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_CONTROLTYPE);
                        UserSetting.SET_BASE_LAMPCONDITION_GROUPBOX = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_GROUPBOX);
                        UserSetting.SET_BASE_LAMPCONDITION_USED = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_USED);
                        UserSetting.SET_LAMPCONDITION_TRANSTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_TRANSTYPE);
                        UserSetting.SET_LAMPCONDITION_USEDOFFSET = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_USEDOFFSET);

                        // Function settings are bound to DrawData.FunctionSetting with the
                        // project.
                        UserSetting.Load(Pdata, DrawData.FunctionSetting);
                        panel.Children.Add(UserSetting);

                        UserSwitchKey userSwitch1 = new UserSwitchKey();
                        // The switch key control receives the whole DrawData, not a sub-object.
                        userSwitch1.Load(DrawData);
                        panel.Children.Add(userSwitch1);
                        
                        Menu1.Child = panel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // Display page: background fill and outline, each with separate OFF and ON
                    // settings in a single double control.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);

                    if (Menu2.Child == null)
                    {

                        StackPanel panel = new System.Windows.Controls.StackPanel();
                        UIControlFunc.UserControlSET(panel, Double.NaN, Double.NaN);
                        panel.Orientation = Orientation.Vertical;

                        // One control carries both states. The boolean argument of FillSetting
                        // selects the half being configured: false for OFF, true for ON.
                        UserDoubleFillSetting userFill = new UserDoubleFillSetting();
                        
                        //OFF
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, false, userFill,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_SPEED
                                );
                        // ON half, mirroring the OFF call key for key with the ON reference
                        // entries.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, true, userFill,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_SPEED
                                );

                        // Loaded only after both FillSetting calls; bound to
                        // GraphicLayer.Background.
                        userFill.Load(Pdata, DrawData.GraphicLayer.Background);
                        // Any fill change repaints both previews, since either state's fill may
                        // have changed.
                        userFill.EventPropertyChanged = (e) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        panel.Children.Add(userFill);

                        // Outline control, spaced 24 units below the fill, with OFF and ON halves
                        // configured the same way as the fill.
                        UserDoubleLineSetting userLine = new UserDoubleLineSetting();
                        userLine.Margin = new Thickness(0, 24, 0, 0);

                        //OFF
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, false, userLine,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_USELINE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_COLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_THICKNESS,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_DASH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_SPEED
                                );
                        //ON
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, true, userLine,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_USELINE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_COLOR,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_THICKNESS,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_DASH,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_SPEED
                                );

                        // Bound to GraphicLayer.OutLine after both halves are configured.
                        userLine.Load(Pdata, DrawData.GraphicLayer.OutLine);
                        // Outline changes repaint both previews.
                        userLine.EventPropertyChanged = (exx) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };

                        panel.Children.Add(userLine);

                        Menu2.Child = panel;

                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    // Character page: one double control holding OFF and ON text settings.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);

                    if (Menu3.Child == null)
                    {
                        // Vector and bitmap keys are passed to both CharSetting calls, along with
                        // blink settings; the boolean again selects OFF (false) or ON (true).
                        UserDoubleCharSetting userControl1 = new UserDoubleCharSetting();
                        UIControlFunc.UserControlSET(userControl1, Double.NaN, Double.NaN);

                        //OFF
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, false, userControl1,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,

                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_SPEED
                            );
                        //ON
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, true, userControl1,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,

                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_SPEED
                            );

                        // Bound to GraphicLayer.Char; the list passed limits the offered character
                        // data types to Vecter and Bitmap.
                        userControl1.Load(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Vecter, CharDataType.Bitmap });
                        // Text changes repaint both previews.
                        userControl1.EventPropertyChanged = (exx) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };

                        Menu3.Child = userControl1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security, interlock and offset each build their own UserCommonSetting on the
                    // same DrawData.Common. The view list passed to Load decides which part each
                    // instance shows.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden);

                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting userCommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(userCommon, Double.NaN, Double.NaN);

                        // Auth reference entries: rank, the only-one check, save/hide, and the
                        // no-auth window with its id and button. The OK button checks the no-auth
                        // window id before closing.
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, userCommon,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_RANK,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_ONLYONECHECK,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USESAVEHIDE,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Click option entries: minimum click time and the confirm window with its
                        // auto-hide.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, userCommon,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTIONGROUPBOX,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_USEMINCLICKTIME,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_MINCLICKTIME,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOW,
                                    ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                                    );

                        // This instance shows only the Auth and Click views.
                        userCommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Auth,
                            UserCommonSetting.CommonSettingViews.Click
                        });

                        Menu_SECURITY.Child = userCommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // Interlock page, showing only the Visble and Enable views of DrawData.Common.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden);

                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting userCommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(userCommon, Double.NaN, Double.NaN);

                        // Display and control interlocks are each configured with a use-condition
                        // flag, a trans type, a bit number and an area number.
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, userCommon, 
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_USECONDITION,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_BITNUMBER, 
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_AREANUMBER);

                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, userCommon, 
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_USECONDITION,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_TRANSTYPE, 
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_BITNUMBER,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_AREANUMBER);

                        userCommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Visble,
                            UserCommonSetting.CommonSettingViews.Enable
                        });

                        Menu_INTERLOCK.Child = userCommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    // Offset page, showing only the Offset view of DrawData.Common.
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Hidden);

                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting userCommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(userCommon, Double.NaN, Double.NaN);

                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, userCommon, 
                                            ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_USEOFFSET);

                        userCommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Offset
                        });

                        Menu_OFFSET.Child = userCommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    // Script page: input and output script use, bound to DrawData.Common.
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl, Visibility.Hidden);
                    if (Menu7.Child == null)
                    {
                        UserScriptSetting userScript = new UserScriptSetting();
                        UIControlFunc.UserControlSET(userScript, Double.NaN, Double.NaN);

                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, userScript, 
                                            ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_USE);

                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, userScript, 
                                            ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_GROUPBOX,
                                            ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_USE);

                        // Load is called after both script reference calls, so the control is
                        // configured first.
                        userScript.Load(Pdata, DrawData.Common);

                       

                        Menu7.Child = userScript;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // Common effect page for shadow and blink.
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Hidden);
                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet userEffect = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(userEffect, Double.NaN, Double.NaN);

                        // Note that the shadow's use key comes before its group box key here,
                        // unlike the other groups.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, userEffect, 
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_SPEED);

                        // Argument order differs from the other pages: the effects object comes
                        // first, then the project.
                        userEffect.Load(DrawData.GraphicLayer.FigureEffects,Pdata);
                        // Effect changes repaint both previews.
                        userEffect.EventPropertyChanged = (exx) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };

                        Menu5.Child = userEffect;
                    }
                }
            };
            // Registers the tabs and gives ObjectTab_BASE as the initially selected tab.
            TabTreeItems.Load(tabTree, PROJECTDEFINE.ObjectTab_BASE);

            // Per-tab reference entries, one for each of the eight tab ids registered above.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            
            // Group-level reference entries for the default and expander groups, whose captions
            // were set in the constructor.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_GROUP_EXPANDER));
            

            // A vertical screen direction swaps the axes. For a 800 by 480 target, displayW
            // becomes 480 and displayH 800.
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


            // Points 0 and 1 are the top-left and bottom-right corners, both inclusive. Width is
            // p1 minus p0 plus 1, so X values of 10 and 109 give a width of 100. With fewer than
            // two points, the fields are left unset.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p0 = DrawDataEx.Points[0];
                Point p1 = DrawDataEx.Points[1];

                // The position setters also receive the screen extent on that axis.
                TabTreeItems.SetPointX(p0.X.ToString(), displayW);
                TabTreeItems.SetPointY(p0.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p1.X.ToInteger() - p0.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p1.Y.ToInteger() - p0.Y.ToInteger() + 1).ToString());
            }

            // Button indexes 0, 1 and 2 are the values ButtonClickEvent branches on.
            List<NameValue> buttonNames = new List<NameValue>();
            buttonNames.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            buttonNames.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            buttonNames.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(buttonNames);

            // 0 validates and applies the geometry, 1 restores the snapshot, 2 opens help.
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // When the no-auth window is enabled, its id must name an existing window-type
                    // screen in the project. Otherwise an error is shown, the security tab is
                    // selected, and the handler returns with the dialog still open and nothing
                    // applied.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error, -1, "", "", "", "", "", "", "");
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    
                   
                    // Position and size are read back from the tab tree fields.
                    double posX = TabTreeItems.GetPointX();
                    double posY = TabTreeItems.GetPointY();
                    double uX = TabTreeItems.GetWidth();
                    double uY = TabTreeItems.GetHeight();

                    //좌표값 보정

                    if (uX > displayW) uX = displayW;
                    // Size is clamped to the screen first, on both axes, and then the position is
                    // clamped.
                    if (uY > displayH) uY = displayH;
                    if (posX > displayW) posX = displayW;
                    if (posY > displayH) posY = displayH;

                    // The position is pulled back so the object ends inside the screen. With
                    // displayW 800, uX 200 and posX 700, 700 exceeds 600, so posX becomes 600 and
                    // the object spans 600 to 799. A negative room value sets the position to 0.
                    if (posX > displayW - uX) { if (displayW - uX < 0) posX = 0; else posX = displayW - uX; }
                    if (posY > displayH - uY) { if (displayH - uY < 0) posY = 0; else posY = displayH - uY; }



                    Point pos0 = new Point(posX, posY);
                    // The bottom-right corner is inclusive, hence the minus 1: 600 + 200 - 1 gives
                    // 799.
                    Point pos1 = new Point(uX + posX - 1, uY + posY - 1);

                    // Only the first two points are replaced, each by removing and then inserting
                    // at the same index. Any further points are untouched.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, pos0);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, pos1);
                    // Applies the updated corner points to the object, passing its isParentGroup
                    // value and GroupTypes.child.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.child, true);

                    // Clears the panel's selection once the object has been moved or resized.
                    DrawPannel.SelectAllNone(true);

                    // Setting DialogResult to true keeps CustomWindows_Closed from restoring the
                    // snapshot, so the edits stay.
                    DialogResult = true;
                    this.Close();

                }
                else if (btnindex == 1)
                {
                    // Rolls DrawData back to the snapshot taken in DrawLoad, undoing every edit
                    // made on any page.
                    DrawData.SaveTempRestore();

                    // DialogResult false also makes CustomWindows_Closed perform the same restore.
                    DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the object help topic for the bit switch; the window stays open.
                    Main.LoadDirectHelp("2.Switch_Bit", MainWindow.HelpTypes.Object);
                }
            };

            // A fresh renderer instance used by both paint handlers.
            DrawDataExPreview = new GraphicBitSwitchEx();
            IMGPreviewON.Margin = new Thickness(3);
            // Both canvases are clipped to their bounds so preview drawing does not spill outside
            // them.
            IMGPreviewON.LowPaint += on_IMGPreviewON_PaintEvent;
            IMGPreviewON.ClipToBounds = true;
            IMGPreviewON.SnapsToDevicePixels = true;
            IMGPreviewOFF.Margin = new Thickness(3);
            IMGPreviewOFF.LowPaint += on_IMGPreviewOFF_PaintEvent;
            IMGPreviewOFF.ClipToBounds = true;
            IMGPreviewOFF.SnapsToDevicePixels = true;
            // TwoView mode shows both canvases, with ON passed first and OFF second.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.TwoView, IMGPreviewON, IMGPreviewOFF);
        }

        /// <summary>
        /// Draws DrawData into the canvas inset by half of PreviewMargin on each side. A 200 by 120
        /// canvas gives Rect(5, 5, 190, 110). The first flag is true for the ON state.
        /// </summary>
        private void on_IMGPreviewON_PaintEvent(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewON.ActualWidth - PreviewMargin, IMGPreviewON.ActualHeight - PreviewMargin), true, true);
        }

        /// <summary>
        /// Same as the ON handler, except the first flag is false, which renders the OFF state.
        /// </summary>
        private void on_IMGPreviewOFF_PaintEvent(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewOFF.ActualWidth - PreviewMargin, IMGPreviewOFF.ActualHeight - PreviewMargin), false, true);
        }

        /// <summary>
        /// Restores the snapshot whenever DialogResult is false. DialogResult is a nullable bool,
        /// so a null value does not equal false and does not trigger a restore, and after OK it is
        /// true.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }

    }
}
