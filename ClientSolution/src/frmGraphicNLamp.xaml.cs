/*
 * Runs the settings dialog for a multi-state lamp object. DrawLoad receives the drawing panel, the
 * on-canvas object and its reference settings, then snapshots the lamp data and defers building
 * the UI to the Loaded event. On load, a tab tree is filled with seven tabs, and each tab's editor
 * panel is built when it is first selected. Every editor writes straight into DrawData, and many
 * of them repaint a live preview. OK clamps the entered position and size to the target screen and
 * writes them back to the object, while Cancel restores the snapshot taken in DrawLoad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using static sydetro.iasm;
using time = System.Windows.Threading;
namespace ClientSolution
{
    public partial class FrmGraphicNLamp : CustomWindows
    {
        /// <summary>
        /// The object on the drawing panel. Its first two Points are the top-left and bottom-right
        /// corners that OK rewrites.
        /// </summary>
        private GraphicNLampEx DrawDataEx;
        /// <summary>
        /// Drawing panel the object lives on. It supplies the project data through its "project"
        /// tag and has its selection cleared on OK.
        /// </summary>
        private MainDraw DrawPannel;
        /// <summary>
        /// Project data read from the panel. It gives the target machine's resolution, the screen
        /// rotation and the context that every editor control is loaded with.
        /// </summary>
        private ProjectData Pdata;

        /// <summary>
        /// Main window, used as the owner in FormInit and for opening help.
        /// </summary>
        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Lamp data being edited. This default instance is replaced in DrawLoad when an object is
        /// passed, so the editors then change that object's own data.
        /// </summary>
        public LibrarySolution.GraphicNLamp DrawData = new LibrarySolution.GraphicNLamp();
        /// <summary>
        /// Reference settings keyed by string. ReferenceFileFunc.GetRefInfo and the
        /// RefControlSetting helpers read them to configure each control and tab.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Separate lamp instance used only as a renderer. OnRenderDrawingPreview draws DrawData
        /// with it, so the preview never touches DrawDataEx.
        /// </summary>
        private GraphicNLampEx DrawDataExPreview = null;

        /// <summary>
        /// The editor panel currently shown. UIControlFunc.IsShowUserControl receives it by ref
        /// each time a tab is chosen.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Canvas for the live preview. Its LowPaint event draws the lamp, and editors call Refresh
        /// after each change.
        /// </summary>
        private 
           sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();

        /// <summary>
        /// Total inset in pixels between the preview canvas edge and the drawn lamp, split evenly
        /// so that half goes on each side.
        /// </summary>
        private double PreviewMargin = 10.0;
        /// <summary>
        /// Index of the lamp state shown in the preview. The tab tree's PreviewPosChangeEvent sets
        /// it.
        /// </summary>
        private int PreviewPos = 0;

        /// <summary>
        /// Sets up the window shell only. The data arrives later through DrawLoad.
        /// </summary>
        public FrmGraphicNLamp()
        {
            InitializeComponent();
            // Captions for the default and expander groups come from app resources, each with a
            // built-in fallback text.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            // Initializes the window with a localized title, a fixed 800x740 size and the main
            // window as owner.
            this.FormInit(Module.GetAppResource("__SYS_0057", "N상램프", "", "", ""), new Size(800, 740), Main);
        }
        /// <summary>
        /// Must be called before the window is shown. The Loaded handler reads Pdata, DrawDataRefs
        /// and DrawDataEx, which are set only here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicNLampEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // Without an object, the fresh DrawData from the field initializer is edited.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Takes the snapshot that SaveTempRestore returns to on Cancel or on a false
            // DialogResult. It has to come after DrawData is chosen, so the snapshot covers the
            // data actually being edited.
            DrawData.SaveTempData();
            // UI building waits until the window is loaded so the tab tree and preview controls
            // exist.
            Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the tabs, the lazy per-tab editors, the position and size fields, the dialog
        /// buttons and the preview, in that order.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {

            // Target screen size, adjusted for rotation below. The OK handler captures these
            // values to clamp the geometry.
            int displayW = 0;
            int displayH = 0;
            // Tab order is base, display, character, security, interlock, script and common
            // effect. Each tab has a normal and an alternate icon.
            List<TabTreeItem> Tabs = new List<TabTreeItem>();
            Tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            Tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시", "", "", ""), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            Tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            Tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            Tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            Tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            Tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Runs when a tab is selected. Most panels are created once and reused. The display
            // and character panels are rebuilt each time because their per-state lists depend on
            // the current layer count, which the base tab can change.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                #region 트리 탭 선택시 
                ///탭 선택시
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Switches the visible panel to Menu1 and records it in ShowUserControl.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);

                    if (Menu1.Child == null)
                    {
                        StackPanel list = new StackPanel();
                        UIControlFunc.UserControlSET(list);
                        list.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserNameDesc usernamedesc = new UserNameDesc();
                        usernamedesc.Load(DrawData.GraphicLayer);
                        list.Children.Add(usernamedesc);

                        UserNLampSetting nlampSetting = new UserNLampSetting();
                        nlampSetting.Margin = new Thickness(0, 24, 0, 0);
                        // Limits the state-count control according to the reference setting for
                        // this lamp type.
                        nlampSetting.SET_STATECOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_STATECOUNTER));
                        // Receives the chosen state index. The new layer count is that index plus
                        // one, and the Background, OutLine and Char lists are grown or shrunk
                        // together so that one entry per state stays in each list.
                        nlampSetting.DataChangedEvent = (e) =>
                        {
                            // The value is used as a count, not an index. For example, selecting
                            // index 4 means 5 states.
                            int value = ExtensionObject.ToInteger(e) + 1;
                            // Nothing changes when the count already matches, so existing layer
                            // settings are kept.
                            if (value == DrawData.GraphicLayer.Background.Count) return;

                            // After the change, StateCount is one less than the number of layers.
                            // For example, 5 layers give StateCount 4.
                            DrawData.StateCount = value - 1;
                            // Positive means layers are added and negative means layers are
                            // removed. For example, with 3 layers and a new count of 5, diff is 2.
                            int diff = value - DrawData.GraphicLayer.Background.Count;
                            if (diff == 0) return;

                            if (diff > 0)
                            {
                                for (int i = 0, loopTo = Math.Abs(diff); i < loopTo; i++)
                                {
                                    // Each new state gets a fill initialized from the reference
                                    // defaults, so added states start with configured values
                                    // rather than blank ones.
                                    FillSetting swlamp1 = new FillSetting();
                                    PropertySetFunc.Init_FillSetting(Pdata, swlamp1, DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GROUPBOX,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_SOLIDFILL,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERN,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNBACKCOLOR,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_FIND,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_FIND,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_FIND,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFALUTLIB,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_FIND,

                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_GROUPBOX,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_PATTERN,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_USEED,
                                       ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_SPEED);

                                    // The fill, outline and character setting are added one of
                                    // each per iteration, which keeps the three lists the same
                                    // length.
                                    DrawData.GraphicLayer.Background.Add(swlamp1);
                                    LineSetting lLamp = new LineSetting();
                                    PropertySetFunc.Init_LineSetting(Pdata, lLamp, DrawDataRefs,
                                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_COLOR,
                                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_LINESTYLE,
                                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_SPEED);
                                    DrawData.GraphicLayer.OutLine.Add(lLamp);

                                    // Creates the character setting with the project's core font
                                    // choice before the reference defaults are applied.
                                    CharSetting charlamp1 = PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.UnKnown);

                                    PropertySetFunc.Init_CharSetting(Pdata, charlamp1, DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_FONTTYPE,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_VERTI,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_UNDERLINE,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_MARGIN,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_VERTI,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_MARGIN,
                                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_SPEED);

                                    DrawData.GraphicLayer.Char.Add(charlamp1);
                                }
                            }
                            else
                            {
                                // Shrinking removes from the end of all three lists. For example,
                                // going from 5 states to 2 drops the last 3 entries of each, and
                                // states 1 and 2 keep their settings.
                                for (int i = 0, loopTo1 = Math.Abs(diff); i < loopTo1; i++)
                                {
                                    DrawData.GraphicLayer.Background.RemoveAt(DrawData.GraphicLayer.Background.Count - 1);
                                    DrawData.GraphicLayer.Char.RemoveAt(DrawData.GraphicLayer.Char.Count - 1);
                                    DrawData.GraphicLayer.OutLine.RemoveAt(DrawData.GraphicLayer.OutLine.Count - 1);
                                }
                            }

                            // Tells the tab tree that the highest state index is now count minus
                            // one, so the preview state selector covers every state.
                            TabTreeItems.RefreshPos(DrawData.GraphicLayer.Background.Count - 1);
                        };
                        // Loaded after DataChangedEvent is assigned, so any change raised during
                        // loading is already handled.
                        nlampSetting.Load(Pdata, DrawData);
                        nlampSetting.Margin = new Thickness(0, 24, 0, 0);
                        list.Children.Add(nlampSetting);

                        Menu1.Child = list;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    // The old display panel is discarded so the per-state lists below reflect the
                    // current layer count.
                    if (Menu2.Child != null)
                        Menu2.Child = null;
                    StackPanel list = new StackPanel();
                    UIControlFunc.UserControlSET(list);
                    list.Orientation = System.Windows.Controls.Orientation.Vertical;

                    // Builds one label per state from the localized state word plus a 1-based
                    // number. For example, 3 layers give the labels for states 1, 2 and 3.
                    List<string> layerlist = new List<string>();
                    string Jstate = Module.GetAppResource("__SYS_0132", "상태");
                    layerlist.Add(Jstate + "1");
                    for (int i = 1; i < DrawData.GraphicLayer.Background.Count; i++)
                        layerlist.Add(Jstate + (i + 1));

                    UserFillPatternSetting fillSetting = new UserFillPatternSetting();
                    // Applies the reference settings for the background fill to the fill editor,
                    // including the blink and angle-animation options.
                    RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, fillSetting, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_SOLIDFILL,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNFORECOLOR,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_IMAGEIMAGESTRECH,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFAULTLIBESTRECH,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_FIND,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_VECTOR_FIND,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_FIND,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_DEFALUTLIB,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_PART_FIND,

                                        ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPEFLATECOLOR,
                    ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_GROUPBOX,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_MASK_PATTERN,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_USEED,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_BLINK_SPEED, false,
                      ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_ANGLEANIMATE_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_ANGLEANIMATE_USED, ReferenceFileFunc.GRAPHICNLAMP_BACK_FILL_ANGLEANIMATE_REF);

                    // The fill editor edits the Background list in place, one entry per label.
                    fillSetting.LoadArray(Pdata, DrawData.GraphicLayer.Background, layerlist.ToArray());
                    // Repaints the preview after every fill change.
                    fillSetting.EventPropertyChanged = (e) =>
                    {
                        IMGPreview.Refresh();
                    };
                    list.Children.Add(fillSetting);
                    UserLineSetting line = new UserLineSetting();
                    line.Margin = new Thickness(0, 24, 0, 0);
                    // lineSetting
                    RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, line, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_COLOR,
                                             ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_LINESTYLE
                                            , ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICNLAMP_BACK_FREAME_BLINK_SPEED, true, 90);
                    line.IsUseLineShow = true;
                    line.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용");

                    // The line editor edits the per-state OutLine list with the same state labels.
                    line.SETLineList(DrawData.GraphicLayer.OutLine, Pdata, layerlist.ToArray());
                    line.EventPropertyChanged = (ex) =>
                    {
                        IMGPreview.Refresh();
                    };
                    list.Children.Add(line);

                    Menu2.Child = list;
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);

                    // Rebuilt on every visit for the same reason as the display panel.
                    if (Menu3.Child != null)
                        Menu3.Child = null;

                    List<string> layerlist = new List<string>();
                    string Jstate = Module.GetAppResource("__SYS_0132", "상태");
                    layerlist.Add(Jstate + "1");
                    for (int i = 1; i < DrawData.GraphicLayer.Background.Count; i++)
                        layerlist.Add(Jstate + (i + 1));

                    UserCharSetting bitXVAlign = new UserCharSetting();

                    UIControlFunc.UserControlSET(bitXVAlign);
                    RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, bitXVAlign, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICNLAMP_CHAR_BASE_BLINK_SPEED);

                    // Restricts the character editor to vector and bitmap fonts and binds it to
                    // the per-state Char list.
                    bitXVAlign.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.VectorFont, CharDataType.BitmapFont }, layerlist.ToArray());
                    bitXVAlign.EventPropertyChanged = (ex) =>
                    {
                        IMGPreview.Refresh();
                    };
                    Menu3.Child = bitXVAlign;
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);

                    // The security panel is built only once. It edits DrawData.Common, which the
                    // state count does not affect.
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting auth = new UserCommonSetting();
                        UIControlFunc.UserControlSET(auth);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, auth,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICNLAMP_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Shows only the authorization part of the shared common-settings control.
                        // The OK handler later validates the window it references.
                        auth.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth });
                        Menu_SECURITY.Child = auth;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);

                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting interlock = new UserCommonSetting();
                        UIControlFunc.UserControlSET(interlock);

                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, interlock,
                            ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICNLAMP_INTERLOCK_DISPLAY_AREANUMBER);

                        // The same common-settings control shows only the visibility view here.
                        interlock.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble });
                        Menu_INTERLOCK.Child = interlock;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);
                    if (Menu6.Child == null)
                    {
                        UserScriptSetting scriptinout = new UserScriptSetting();
                        UIControlFunc.UserControlSET(scriptinout);
                        // Input and output script options are configured on the same control
                        // before it is loaded with the shared settings.
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, scriptinout,
                            ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, scriptinout,
                          ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_SCRIPT_OUTPUT_USE);
                        scriptinout.Load(Pdata, DrawData.Common);
                        Menu6.Child = scriptinout;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl);
                    if (Menu7.Child == null)
                    {
                        UserCommEffectSet commeffect = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(commeffect);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, commeffect, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_USED,
                           ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_COLOR,
                           ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_SHADOW_DIRECT,
                          ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICNLAMP_COMMEFFECT_BLINK_SPEED);
                        // Edits the lamp's figure effects, and each change repaints the preview.
                        commeffect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        commeffect.EventPropertyChanged = (ex) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu7.Child = commeffect;
                    }
                }
                #endregion
            };
            // The selection handler is assigned before Load so that the initial selection of the
            // base tab finds it.
            TabTreeItems.Load(Tabs, PROJECTDEFINE.ObjectTab_BASE);
            // Each tab is configured from its own reference entry, looked up by tab id.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            //확장
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_GROUP_BASE));
            // Configures the default and expander groups that hold the position and size fields
            // from reference entries.
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNLAMP_GROUP_EXPANDER));

            // On a screen rotated 90 degrees counterclockwise, width and height swap. For example,
            // an 800x480 target gives displayW 480 and displayH 800.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Rotate90CCW)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Fills the position and size fields from the first two points, which are the
            // inclusive corners of the object.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];

                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                // Width and height are inclusive. For example, p1 (10,20) and p2 (109,59) give W
                // 100 and H 40.
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }
            #region 버튼 창 로드
            // Button indexes 0, 1 and 2 select OK, Cancel and Help in the handler below.
            List<NameValue> btns = new List<NameValue>();
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(btns);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    #region 확인

                    #region 보안 권한없음시 창 존재 체크
                    // OK is refused when the no-authorization window option is on but its window
                    // number does not exist as a window screen.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow == true)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                // Opens the security tab so the user can correct the window
                                // number. The dialog stays open.
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }
                    #endregion


                    // Reads the edited geometry back from the tab tree fields.
                    double X = TabTreeItems.GetPointX();
                    double Y = TabTreeItems.GetPointY();
                    double W = TabTreeItems.GetWidth();
                    double H = TabTreeItems.GetHeight();

                    // Each value is first capped at the screen size.
                    if (W > displayW) W = displayW;
                    if (H > displayH) H = displayH;
                    if (X > displayW) X = displayW;
                    if (Y > displayH) Y = displayH;

                    // Pulls the object left so that it ends at the screen edge. For example, with
                    // displayW 800, W 100 and X 750, X becomes 700 and the right edge lands on
                    // 799.
                    if (X > displayW - W) if (displayW - W < 0) X = 0; else X = displayW - W;

                    if (Y > displayH - H) if (displayH - H < 0) Y = 0; else Y = displayH - H;

                    Point PointNew1 = new Point(X, Y);
                    // The second point is the inclusive bottom-right corner, so 1 is subtracted
                    // from each far edge.
                    Point PointNew2 = new Point((W + X) - 1, (H + Y) - 1);

                    // Replaces the points at indexes 0 and 1 in turn. Each insert goes back to the
                    // same index, so the corner order stays the same.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, PointNew1);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, PointNew2);

                    // Applies the new corners to the object as a lamp-type move and resize,
                    // passing its group membership.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.LampNomal, true);
                    // Clears the panel selection after the object is changed.
                    DrawPannel.SelectAllNone(true);
                    DialogResult = true;
                    Close();

                    #endregion
                }
                else if (btnindex == 1)
                {
                    #region 취소
                    // Reverts all edits to the snapshot taken in DrawLoad before the dialog
                    // closes.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    Close();
                    #endregion
                }
                else if (btnindex == 2)
                {
                    #region 도움말
                    // Opens the help topic for multi-state lamps.
                    Main.LoadDirectHelp("1.Lamp_Multi", MainWindow.HelpTypes.Object);
                    #endregion
                }
            };
            #endregion

            // Created here so that the first preview paint has a renderer.
            DrawDataExPreview = new GraphicNLampEx();

            // The preview draws only inside its bounds, aligned to device pixels.
            IMGPreview.Margin = new Thickness(3.0);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            
            //RENDERER
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Swich, IMGPreview);
            // Sets the preview state range from the initial layer count, as the base tab does
            // after each count change.
            TabTreeItems.RefreshPos(DrawData.GraphicLayer.Background.Count - 1);
            // Selecting a state in the tab tree changes which state is previewed and repaints.
            TabTreeItems.PreviewPosChangeEvent = (Pos) =>
            {
                PreviewPos = Pos;
                IMGPreview.Refresh();
            };
        }
        /// <summary>
        /// Draws the lamp state PreviewPos into the canvas inset by PreviewMargin. For example, a
        /// 200x100 canvas with margin 10 gives Rect(5, 5, 190, 90).
        /// </summary>
        private void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), PreviewPos, true);
        }

        /// <summary>
        /// Restores the snapshot whenever the dialog ends with DialogResult false, so edits do not
        /// stay on the object. The Cancel path therefore restores a second time.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
