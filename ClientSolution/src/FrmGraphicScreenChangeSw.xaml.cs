/*
 * Runs the settings dialog for a screen change switch graphic. DrawLoad takes the drawing panel,
 * the switch object and its reference table, snapshots the switch's settings, and leaves the UI
 * work to the window's Loaded event. The Loaded handler builds eight tabs whose editors are
 * created on first selection, each bound to part of DrawData and configured from DrawDataRefs. It
 * also builds two live preview canvases, ON and OFF, that repaint when an editor reports a change.
 * OK checks the referenced screens, fits the entered rectangle inside the target display and
 * writes it back as the object's two corner points; Cancel, or a close with DialogResult false,
 * restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class FrmGraphicScreenChangeSw : CustomWindows
    {
        /// <summary>
        /// Global client window: it is passed to FormInit and serves the Help button.
        /// </summary>
        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Switch object being edited. Its Points list supplies the two corners shown on load and
        /// receives the clamped corners on OK.
        /// </summary>
        private GraphicScreenChangeSwEx DrawDataEx = null;
        /// <summary>
        /// Drawing panel: it supplies the project through its "project" tag, and its selection is
        /// cleared after OK.
        /// </summary>
        private MainDraw DrawPannel = null;
        /// <summary>
        /// Project data: the target machine resolution, the screen direction and the screen list
        /// used by the OK checks all come from here.
        /// </summary>
        private ProjectData Pdata = null;
        /// <summary>
        /// Reference table handed to every RefControlSetting and GetRefInfo call so that each
        /// editor and tab is configured from the same entries.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;

        /// <summary>
        /// Settings every tab editor and both previews work on. This default instance is replaced
        /// in DrawLoad by the switch's own DrawData whenever an object is passed.
        /// </summary>
        public GraphicScreenChangeSw DrawData = new GraphicScreenChangeSw();
        /// <summary>
        /// Shared by all tabs: each tab switch passes it by reference to
        /// UIControlFunc.IsShowUserControl together with that tab's panel.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Used only to render the two preview canvases, and always drawn with DrawData rather than
        /// with any data of its own.
        /// </summary>
        private GraphicScreenChangeSwEx DrawDataExPreview;
        ImageCanvas IMGPreviewON = new ImageCanvas();
        ImageCanvas IMGPreviewOFF = new ImageCanvas();
        /// <summary>
        /// Total inset per axis; the drawn rectangle starts at half of it. A 200x120 canvas is
        /// drawn into (5, 5, 190, 110).
        /// </summary>
        private double PreviewMargin = 10; //미리보기 범위가 10만큼 넘어감

        /// <summary>
        /// Only sets up the window; all data wiring waits for DrawLoad and the Loaded event.
        /// </summary>
        public FrmGraphicScreenChangeSw()
        {
            InitializeComponent();
            // Captions for the tab tree's default and expander groups; their reference info is
            // applied later by SETDefaultControl and SETExpanderControl.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038"); // 기본
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614");  // 확장
            // Localized title, fixed 800x740 size, and Main passed along to the base window setup.
            FormInit(Module.GetAppResource("__SYS_0061"), new Size(800, 740),Main); // 화면전환스위치
        }
        /// <summary>
        /// Must be called before the window is shown. It only stores its arguments and takes a
        /// snapshot; the Loaded handler it subscribes then reads DrawDataEx.Points and Pdata.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicScreenChangeSwEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The panel's "project" tag is cast to ProjectData. Later code reads TargetMachine and
            // CommonSetting from it, so the tag must hold one.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // With an object, DrawData points at that object's own settings, so the editors act on
            // it directly. Without one, the default instance from the field initializer stays.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;           
            // Snapshot taken before any editor exists. SaveTempRestore in Cancel and in the Closed
            // handler rolls DrawData back to this state.
            DrawData.SaveTempData();
            // Building is deferred to Loaded. Subscribing after the window has already loaded
            // would leave the handler unrun.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the tab list, the per-tab editor factory, the position and size fields, the
        /// buttons and the previews, all from the fields DrawLoad set.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Each descriptor holds a tab id, a localized caption, an icon and a second icon. The
            // bool is true only for the base, display and character tabs.
            var tc = new List<TabTreeItem>();
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png")); // 기본
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png")); // 표시
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png")); // 문자
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png")); // 보안
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png")); // 인터락
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png")); // 옵셋
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png")); // 스크립트
            tc.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png")); // 공통효과
            // Called with the selected tab id. Every branch first passes its panel to
            // IsShowUserControl, then fills the panel only while its Child is null. Each editor is
            // therefore built once, and later selections reuse it with the user's pending edits
            // intact.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Base tab: name and description, the screen function and the switch key,
                    // stacked vertically.
                    UIControlFunc.IsShowUserControl(Menu1,ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        var st = new StackPanel();
                        UIControlFunc.UserControlSET(st);
                        st.Orientation = Orientation.Vertical;

                        var NameDesc = new UserNameDesc();
                        // The name editor is given DrawData.GraphicLayer.
                        NameDesc.Load(DrawData.GraphicLayer);
                        st.Children.Add(NameDesc);

                        var FunctionSetting = new UserFunctionObjectSetting()
                        {
                            Margin = new Thickness(0, 24,0, 0)
                        };
                        // The three screen-function reference entries are assigned before Load is
                        // called with DrawData.FunctionSetting. OK later checks
                        // FunctionSetting.ScreenChange.
                        FunctionSetting.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION);
                        FunctionSetting.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN);
                        FunctionSetting.SET_GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREENBUTTON);
                        FunctionSetting.Load(Pdata, DrawData.FunctionSetting);
                        st.Children.Add(FunctionSetting);

                        var UserSwitchKey = new UserSwitchKey();
                        // The key editor receives the whole DrawData, not one sub-part.
                        UserSwitchKey.Load(DrawData);
                        st.Children.Add(UserSwitchKey);
                        // Assigning Child marks the base tab as built, so the null check skips
                        // this block next time.
                        Menu1.Child = st;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // Display tab: background fill and outline, each with an OFF and an ON variant
                    // inside one double editor.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        var st = new StackPanel();
                        UIControlFunc.UserControlSET(st);
                        st.Orientation = Orientation.Vertical;

                        #region CBElement 배경 영역

                        // One editor carries both backgrounds. The FillSetting call with false
                        // gets the OFF_ reference keys, and the call with true gets the ON_ keys.
                        UserDoubleFillSetting DoubleFill = new UserDoubleFillSetting();
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, false, DoubleFill,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BLINK_SPEED);

                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, true, DoubleFill,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_SOLIDFILL,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_VECTORIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_VECTOR_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GIF_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PART_PROJECTFIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_MASK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BLINK_SPEED);

                        // Binding happens after both FillSetting calls have configured the editor,
                        // with GraphicLayer.Background as the data.
                        DoubleFill.Load(Pdata, DrawData.GraphicLayer.Background);
                        // Any fill change repaints both canvases. Both render the same DrawData,
                        // so either state may be affected.
                        DoubleFill.EventPropertyChanged = delegate (List<FillSetting> e)
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        st.Children.Add(DoubleFill);

                        #endregion

                        #region CBElement 라인 영역
                        // The outline editor follows the same pattern: LineSetting with false
                        // takes the OFF_ frame keys, LineSetting with true takes the ON_ keys,
                        // then Load binds GraphicLayer.OutLine.
                        var DoubleLine = new UserDoubleLineSetting()
                        {
                            Margin = new Thickness(0, 24, 0, 0)
                        };
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, false, DoubleLine,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_SPEED);

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, true, DoubleLine,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_SPEED);

                        DoubleLine.Load(Pdata, DrawData.GraphicLayer.OutLine);
                        // Outline changes repaint both previews, as fill changes do.
                        DoubleLine.EventPropertyChanged = delegate (sydetro.Type.HwCommList<LineSetting> exx)
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        st.Children.Add(DoubleLine);

                        #endregion
                        // The display tab's stack holds the fill editor and then the line editor,
                        // which is pushed down by a 24-unit top margin.
                        Menu2.Child = st;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    // Character tab: a single double editor with no surrounding StackPanel.
                    UIControlFunc.IsShowUserControl(Menu3,ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        #region CBElement 문자 영역
                        var DoubleChar = new UserDoubleCharSetting()
                        {

                        };
                        UIControlFunc.UserControlSET(DoubleChar);
                        // The false call gets the OFF_ keys and the true call the ON_ keys. Each
                        // covers the vector font fields, the bitmap font fields and blinking.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, false, DoubleChar,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_MARGIN,

                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BLINK_SPEED);

                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, true, DoubleChar,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_MARGIN,

                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BLINK_SPEED);

                        // Binds GraphicLayer.Char and offers only the Vector and Bitmap character
                        // types.
                        DoubleChar.Load(Pdata, DrawData.GraphicLayer.Char,new List<CharDataType>() { CharDataType.Vector, CharDataType.Bitmap });
                        // Text changes repaint both previews.
                        DoubleChar.EventPropertyChanged = delegate (List<CharSetting> exx)
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        // The editor itself becomes the tab content.
                        Menu3.Child = DoubleChar;
                        #endregion
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security tab. This tab, the offset tab and the interlock tab each build
                    // their own UserCommonSetting over the same DrawData.Common. The views list
                    // decides which sections each one shows.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY,ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        var UC = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UC);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // Auth and Click sections. OK later validates Common.CMAuth, which holds
                        // the settings set here.
                        UC.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        Menu_SECURITY.Child = UC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET,ref ShowUserControl);
                    if (Menu_OFFSET.Child == null)
                    {
                        var UC = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UC);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_USEOFFSET);

                        // Offset section only, configured by the offset group and use-offset
                        // reference keys.
                        UC.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                        Menu_OFFSET.Child = UC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK,ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        var UC = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UC);
                        // Display and control interlock settings are configured separately. Each
                        // has its own use-condition, trans-type, bit-number and area-number
                        // reference keys.
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_AREANUMBER);


                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_USECONDITION,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_BITNUMBER,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_AREANUMBER);

                        // The Visble and Enable views carry the interlock display and control
                        // settings.
                        UC.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        Menu_INTERLOCK.Child = UC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT,ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        // Script tab: a script editor configured for input and output from its
                        // reference entries, then loaded with DrawData.Common without a views
                        // list.
                        var UC = new UserScriptSetting();
                        UIControlFunc.UserControlSET(UC);

                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, UC,
                        ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_USE);

                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, UC,
                        ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_USE);

                        UC.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = UC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // Common effect tab: shadow and blink settings.
                    UIControlFunc.IsShowUserControl(Menu4,ref ShowUserControl);
                    if (Menu4.Child == null)
                    {
                        UIControlFunc.IsShowUserControl(Menu4,ref ShowUserControl);
                        if (Menu4.Child == null)
                        {
                            var UC = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(UC);
                            // Shadow and blink reference keys are applied before the editor is
                            // loaded.
                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_SPEED);
                            // This Load takes the effect list first and the project second, the
                            // reverse of the other editors. It binds GraphicLayer.FigureEffects.
                            UC.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            // Effect changes repaint both previews.
                            UC.EventPropertyChanged = (CommonEffect) =>
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };
                            Menu4.Child = UC;
                        }
                    }
                }
            };
            // The selection handler is assigned before the tabs are loaded, so it is in place when
            // BASE, the initial tab, is chosen.
            TabTreeItems.Load(tc, PROJECTDEFINE.ObjectTab_BASE);
            // Reference info is applied per tab id, then to the default and expander groups whose
            // captions the constructor set.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_GROUP_EXPANDER));
            
            //그래픽 위치 및 크기
            int displayW = 0;
            int displayH = 0;

            // With Reverse direction the target's width and height swap. An 800x480 target becomes
            // a display 480 wide and 800 high for both loading and clamping.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Reverse)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // The first two points are the rectangle's corners, and the size counts both edges.
            // For example, (10,20) to (109,69) shows width 100 and height 50. With fewer than two
            // points, the position and size fields are left unset.
            if (DrawDataEx.Points.Count >= 2) // 그래픽 갯수 확인
            {
                System.Windows.Point first = DrawDataEx.Points[0];
                System.Windows.Point second = DrawDataEx.Points[1];

                // The display extent is passed along with each coordinate.
                TabTreeItems.SetPointX(first.X.ToString(), displayW);
                TabTreeItems.SetPointY(first.Y.ToString(), displayH);
                // Each coordinate is converted with ToInteger before subtracting, so the size is
                // shown as a whole number.
                TabTreeItems.SetWidth((second.X.ToInteger() - first.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((second.Y.ToInteger() - first.Y.ToInteger() + 1).ToString());
            }

            //버튼
            var btn = new List<NameValue>();
            // The values 0, 1 and 2 come back as btnindex in ButtonClickEvent and select OK,
            // Cancel and Help.
            btn.Add(new NameValue(Module.GetAppResource("__SYS_0097"), 0)); // 확인
            btn.Add(new NameValue(Module.GetAppResource("__SYS_0098"), 1)); // 취소
            btn.Add(new NameValue(Module.GetAppResource("__SYS_0389"), 2)); // 도움말
            Buttons.Load(btn);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK validates first. Any failed check shows an error, selects the tab where it
                // can be corrected and returns with the dialog still open and nothing written
                // back.
                if (btnindex == 0)
                {
                    // The no-auth window check runs only when auth settings exist and the option
                    // is on. The window number is checked with ScreenNoExist against Window-type
                    // screens, and a false result fails.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904"), // 권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // For a fixed screen change, the fixed screen is checked the same way against
                    // Base-type screens, and a failure returns to the Base tab.
                    if (DrawData.FunctionSetting.ScreenChange != null)
                    {
                        if (DrawData.FunctionSetting.ScreenChange.ScreenFunction == ScreenFunctionType.FixdScreenChange)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.FunctionSetting.ScreenChange.FixedScreen, ScreenType.Base) == false)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1906"), // 베이스 화면이 존재 하지 않습니다.
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                                return;
                            }
                        }
                    }

                    // 화면의 범위를 벗어나는 경우 화면 안으로 맞춰 준다.
                    var x = TabTreeItems.GetPointX();
                    // Position and size are read back from the tab tree as entered by the user.
                    var y = TabTreeItems.GetPointY();
                    var width = TabTreeItems.GetWidth();
                    var height = TabTreeItems.GetHeight();

                    // Size is capped to the display first, then the origin is capped.
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;

                    // If the rectangle would cross the right edge, it is pulled back so that its
                    // last column is displayW - 1. With displayW 800, x 750 and width 100: 750 >
                    // 700, so x becomes 700.
                    if (x > displayW - width)
                    {
                        if (displayW - width < 0)
                            x = 0;
                        else
                            x = displayW - width;
                    }

                    // Same for the bottom. With displayH 480, y 450 and height 60: 450 > 420, so y
                    // becomes 420.
                    if (y > displayH - height)
                    {
                        if (displayH - height < 0)
                            y = 0;
                        else
                            y = displayH - height;
                    }

                    // The second corner is inclusive, matching the +1 used on load. x 700 and
                    // width 100 give X 799.
                    Point NewFirst = new Point(x, y);
                    Point NewSecond = new Point(width + x - 1, height + y - 1);

                    // Replacement order matters. After the new first corner is inserted at 0,
                    // index 1 again holds the old second corner, which is then removed and
                    // replaced. Any points after the first two are kept.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, NewFirst);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, NewSecond);

                    // Applies the updated corner list as a move and resize of the object, keeping
                    // its parent-group flag and using no group mode.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, isGroup: GroupTypes.GroupModeNone);
                    // Clears the panel's selection before the dialog closes.
                    DrawPannel.SelectAllNone();
                    // DialogResult true makes the Closed handler skip the restore, so the edits
                    // made through the tabs stay on the object.
                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Rolls DrawData back to the DrawLoad snapshot. DialogResult false is also
                    // seen by the Closed handler.
                    DrawData.SaveTempRestore();                   
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help page for this object under the object help type.
                    Main.LoadDirectHelp("2.Switch_ScreenChange", MainWindow.HelpTypes.Object);
                }
            };
            //라이브 미리보기 화면
            DrawDataExPreview = new GraphicScreenChangeSwEx();
            // Both canvases use the same setup: a 3-unit margin, clipping to bounds and pixel
            // snapping, and a LowPaint handler that draws the preview. The editors' change
            // callbacks call Refresh on them.
            IMGPreviewON.Margin = new Thickness(3);           
            IMGPreviewON.LowPaint += IMGPreviewON_LowPaint;
            IMGPreviewON.ClipToBounds = true;
            IMGPreviewON.SnapsToDevicePixels = true;

            IMGPreviewOFF.Margin = new Thickness(3);
            IMGPreviewOFF.LowPaint += IMGPreviewOFF_LowPaint;
            IMGPreviewOFF.ClipToBounds = true;
            IMGPreviewOFF.SnapsToDevicePixels = true;

            // Double mode shows both canvases, ON passed first and OFF second.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Double, IMGPreviewON, IMGPreviewOFF);
        }
        /// <summary>
        /// Draws the current DrawData into the canvas area inset by PreviewMargin, with the first
        /// flag true for this ON canvas.
        /// </summary>
        private void IMGPreviewON_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, DrawData, Pdata, e.gr,
               new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewON.ActualWidth - PreviewMargin, IMGPreviewON.ActualHeight - PreviewMargin),
               true, true);
        }
        /// <summary>
        /// Same drawing as the ON canvas, but with the first flag false for the OFF state.
        /// </summary>
        private void IMGPreviewOFF_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, DrawData, Pdata, e.gr,
               new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewOFF.ActualWidth - PreviewMargin, IMGPreviewOFF.ActualHeight - PreviewMargin),
               false, true);
        }

        /// <summary>
        /// Restores the DrawLoad snapshot whenever the window closes with DialogResult false; OK
        /// sets it to true first, so its edits survive.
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
