/*
 * Runs the settings dialog for one word-switch drawing object on a drawing canvas. DrawLoad must
 * be called before the window loads: it stores the canvas, the drawing object, its project and its
 * reference settings, snapshots DrawData with SaveTempData, and subscribes the Loaded handler. The
 * Loaded handler builds the tab tree, where each tab's editor is built on first selection and then
 * reused. It also fills the position and size fields from the object's first two points, wires the
 * OK/Cancel/Help buttons, and sets up ON and OFF preview canvases that display, character and
 * effect edits refresh. OK clamps the entered rectangle to the screen and writes it back to the
 * object; Cancel calls SaveTempRestore.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro.Base;
using sydetro;

using sydetro.Wpf;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;




using LibrarySolution;
using sydetro.Type;

using sydetro.Wpf.Graph;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// frmGraphicWordSwitch.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicWordSwitch : CustomWindows
    {
        /// <summary>
        /// Drawing object being edited; the Loaded handler reads its Points for the initial
        /// geometry, and OK replaces Points[0] and Points[1] and calls TransMoveSize on it, so it
        /// must be non-null by the time the window loads.
        /// </summary>
        private GraphicWordSwitchEx DrawDataEx;
        private MainDraw DrawPannel;
        /// <summary>
        /// Project taken from the canvas "project" tag in DrawLoad; its target machine resolution
        /// and screen direction bound the OK geometry, and it is passed to every tab editor and to
        /// the preview renderer.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Reference settings passed through to ReferenceFileFunc.GetRefInfo and every
        /// RefControlSetting call; each tab, group and field looks up its own key here.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Settings object the tab editors load from. It starts as a fresh instance, and DrawLoad
        /// replaces it with the passed object's DrawData when one is given; the previews draw from
        /// it.
        /// </summary>
        public GraphicWordSwitch DrawData = new GraphicWordSwitch();

        /// <summary>
        /// Field initializers run before the constructor body, so Main is already set when the
        /// constructor passes it to FormInit.
        /// </summary>
        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Shared slot passed by ref to UIControlFunc.IsShowUserControl on every tab switch, so the
        /// helper can read and update it across selections.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// ON and OFF preview canvases; both are refreshed together whenever a display, character
        /// or common-effect editor reports a change.
        /// </summary>
        ImageCanvas IMGPreviewON = new ImageCanvas();
        ImageCanvas IMGPreviewOFF = new ImageCanvas();
        /// <summary>
        /// Separate instance used only to render the previews from DrawData, so preview drawing
        /// does not go through the edited DrawDataEx.
        /// </summary>
        GraphicWordSwitchEx DrawDataExPreview;
        /// <summary>
        /// Total inset of the preview drawing area, split evenly: each preview draws at
        /// PreviewMargin / 2 = 5 from the left and top and is 10 narrower and shorter than its
        /// canvas.
        /// </summary>
        private double PreviewMargin = 10.0;

        /// <summary>
        /// Builds the XAML layout, sets localized tab tree captions, and initializes the base
        /// window with a localized title, an 800 x 740 size and the main window as owner.
        /// </summary>
        public FrmGraphicWordSwitch()
        {
            InitializeComponent(); //xaml을 이용한 화면구성을 초기화

            // Localized captions for the tab tree's default and expander groups; the second
            // argument of GetAppResource is the fallback text for the key.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            // Window title uses the localized word-switch name; the 800 x 740 size is fixed here.
            base.FormInit(Module.GetAppResource("__SYS_0060", "워드스위치"), new Size(800, 740), Main);
        }

        /// <summary>
        /// Windows 최초 로딩
        /// </summary>
        /// <param name="m_DrawPannel">캔버스</param>
        /// <param name="m_DrawData">속성창 설정값</param>
        /// <param name="m_DrawDataRefs">속성창 참조값</param>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicWordSwitchEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            // Stores the editing context for the Loaded handler. Because it subscribes to Loaded
            // at the end rather than building the UI itself, it has to be called before the window
            // is shown, or the handler will not run. With m_DrawData null, DrawData stays a fresh
            // object, but the Loaded handler still reads DrawDataEx.Points.
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The canvas stores the project under the "project" tag; the cast requires that tag to
            // hold a ProjectData.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // From here on, the tab editors load DrawData's sub-objects, which come from the
            // passed drawing's own DrawData.
            if (m_DrawData!= null) DrawData = m_DrawData.DrawData;

            // Snapshot taken before any editor can change DrawData; the Cancel button and the
            // Closed handler call SaveTempRestore against it.
            DrawData.SaveTempData();

            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// 화면 로딩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Builds the whole dialog. It defines the eight tabs, registers a selection handler
            // that creates each tab's editor lazily, applies reference settings to the tabs and
            // groups, and fills the position and size fields from the object's points. It then
            // wires the OK/Cancel/Help buttons and attaches the two preview canvases. The boolean
            // fourth argument of TabTreeItem is true only for Base, Display and Char.
            List<TabTreeItem> mTabTTree = new List<TabTreeItem>();
            //기본, 표시, 문자, 보안, 인터락, 옵셋, 스크립트, 공통효과
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            mTabTTree.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Called with the selected tab position. Each branch first shows that tab's host
            // through IsShowUserControl. It then builds the editor only while the host's Child is
            // null, so a tab's editor is created once and later selections reuse it with its
            // edited state.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                #region Base
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Base tab: stacks the name/description editor, the function settings editor
                    // and the switch key editor vertically in Menu1.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel allchild = new StackPanel();
                        UIControlFunc.UserControlSET(allchild, Double.NaN, Double.NaN);
                        allchild.Orientation = Orientation.Vertical;
                        
                        // The name editor loads from GraphicLayer, the same layer object the
                        // Display and Char tabs edit parts of.
                        UserNameDesc names = new UserNameDesc();
                        names.Load(DrawData.GraphicLayer);
                        names.Margin = new Thickness(0, 0, 0, 5);
                        allchild.Children.Add(names);

                        UserFunctionObjectSetting temp1 = new UserFunctionObjectSetting();
                        // Each reference key is read and handed to the function editor before
                        // Load, so those settings are already on the control when Load fills it
                        // from FunctionSetting.
                        temp1.SET_WORDCONTROLTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DEVICETYPE);
                        temp1.SET_FuntionType = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_FUNTIONTYPE);
                        temp1.SET_DATA_KINDS = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_KINDS);
                        temp1.SET_DATA_STATIC = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_DATA_STATIC);
                        temp1.SET_NUMERUP_DATATYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_DATATYPE);
                        temp1.SET_NUMERUP_LENPOS = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_BASE_NUMERUP_LENPOS);
                        // The editor works on DrawData.FunctionSetting; the Interlock tab later
                        // reads FunctionSetting.Word.NumberAddress from it as its default word
                        // area.
                        temp1.Load(Pdata, DrawData.FunctionSetting);
                        allchild.Children.Add(temp1);

                        UserSwitchKey key = new UserSwitchKey();
                        key.Load(DrawData);
                        allchild.Children.Add(key);

                        Menu1.Child = allchild;
                    }
                }
                #endregion
                #region Dispaly
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
            // Display tab: one fill editor and one line editor stacked in Menu2, each with
            // separate OFF and ON reference key sets.
            UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
            if (Menu2.Child == null)
            {
                        StackPanel Base_Sub = new StackPanel();
                            UIControlFunc.UserControlSET(Base_Sub, Double.NaN, Double.NaN);
                Base_Sub.Orientation = Orientation.Vertical;

                            UserDoubleFillSetting Base_Back = new UserDoubleFillSetting();
                            // FillSetting is applied twice to the same double editor: false with
                            // the OFF background keys, then true with the ON keys, so both halves
                            // are configured before Load.
                            RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, false, Base_Back,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_TYPE, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GRADIENT, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_FIND, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FILL_BLINK_SPEED
                                );
                            RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, true, Base_Back,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_TYPE,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GRADIENT,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_FIND,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_TYPE,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FILL_BLINK_SPEED
                                );
                            // Fills the editor from the layer background. The change callback then
                            // redraws both previews, because either state may be affected.
                            Base_Back.Load(Pdata, DrawData.GraphicLayer.Background);
                            Base_Back.EventPropertyChanged = (e) =>
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };
                            Base_Sub.Children.Add(Base_Back);

                            UserDoubleLineSetting Base_LineData = new UserDoubleLineSetting();
                // 24-unit top margin separates the line editor from the fill editor above it.
                Base_LineData.Margin = new Thickness(0, 24, 0, 0);
                            RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, false, Base_LineData,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_USELINE, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_THICKNESS, 
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_BACK_FREAME_BLINK_SPEED);
                            // The same OFF-then-ON pattern as the fill editor, for the outline
                            // (frame) keys.
                            RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, true, Base_LineData,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_USELINE,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_THICKNESS,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_LINESTYLE,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICWORDSWITCH_ON_BACK_FREAME_BLINK_SPEED);
                            // Loads from GraphicLayer.OutLine and, like the fill editor, refreshes
                            // both previews on any change.
                            Base_LineData.Load(Pdata, DrawData.GraphicLayer.OutLine);
                            Base_LineData.EventPropertyChanged = (e) =>
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };
                            Base_Sub.Children.Add(Base_LineData);

                Menu2.Child = Base_Sub;
            }

	}
                #endregion
                #region CHAR
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
            // Char tab: a single double character editor in Menu3, with OFF keys applied first
            // (false), then ON keys (true).
            UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
            if (Menu3.Child == null)
            {
                            UserDoubleCharSetting Base_Fort = new UserDoubleCharSetting();
                            UIControlFunc.UserControlSET(Base_Fort, Double.NaN, Double.NaN);
                            RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, false, Base_Fort,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_FONTTYPE,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_OFF_CHAR_BASE_BLINK_SPEED
                                        );
                            RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, true, Base_Fort,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_FONTTYPE,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                                        ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_ON_CHAR_BASE_BLINK_SPEED
                            );
                            // Only vector and bitmap font types are offered to this editor; edits
                            // refresh both previews.
                            Base_Fort.Load(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>(){CharDataType.VectorFont, CharDataType.BitmapFont});
                            Base_Fort.EventPropertyChanged = (e) =>
                            {
                                IMGPreviewON.Refresh();
                                IMGPreviewOFF.Refresh();
                            };
                            Menu3.Child = Base_Fort;
                        }
                }
                #endregion
                #region Menu_SECURITY
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security tab: a common settings editor limited to the Auth and Click views.
                    // The Auth values it edits in DrawData.Common are what the OK button
                    // validates.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting common = new UserCommonSetting();
                        UIControlFunc.UserControlSET(common, Double.NaN, Double.NaN);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // The view list restricts which sections of the shared common editor
                        // appear; the Interlock and Offset tabs reuse the same control type and
                        // the same DrawData.Common with different lists.
                        common.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        Menu_SECURITY.Child = common;
                    }
                }
                #endregion
                #region Menu_INTERLOCK
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // Interlock tab: display and control interlock reference keys, shown with the
                    // Visble and Enable views.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting common = new UserCommonSetting();
                        UIControlFunc.UserControlSET(common, Double.NaN, Double.NaN);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_AREANUMBER);
                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_AREANUMBER);
                        // The editor's default word area is taken from the function settings' word
                        // address at the time this tab is first opened. Later edits on the Base
                        // tab do not update an already built Interlock editor.
                        common.WordAreaDefaultData = DrawData.FunctionSetting.Word.NumberAddress;
                        common.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        Menu_INTERLOCK.Child = common;
                    }
                }
                #endregion
                #region Menu_OFFSET
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    // Offset tab: only the offset group and its use flag are configured, with the
                    // Offset view.
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting common = new UserCommonSetting();
                        UIControlFunc.UserControlSET(common, Double.NaN, Double.NaN);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFFSET_USEOFFSET);
                        common.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                        Menu_OFFSET.Child = common;
                    }
                }
                #endregion
                #region Menu7
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    // Script tab: input and output script reference keys on a script editor loaded
                    // from DrawData.Common with no view list.
                    UIControlFunc.IsShowUserControl(Menu7, ref ShowUserControl, Visibility.Hidden);
                    if (Menu7.Child == null)
                    {
                        UserScriptSetting common = new UserScriptSetting();
                        UIControlFunc.UserControlSET(common, Double.NaN, Double.NaN);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_OUTPUT_USE);
                        common.Load(Pdata, DrawData.Common);
                        Menu7.Child = common;
                    }
                }
                #endregion
                #region Commom
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // Common effect tab: shadow and blink settings loaded from the layer's
                    // FigureEffects. Changes refresh both previews.
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Hidden);
                    if (Menu4.Child == null)
                    {
                        UserCommEffectSet common = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(common, Double.NaN, Double.NaN);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, common, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_SPEED);
                        // This editor's Load takes the data first and the project second, the
                        // reverse order of the other editors.
                        common.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        common.EventPropertyChanged = (e) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        Menu4.Child = common;
                    }
                }
                #endregion
            };
            // The selection handler is assigned above, before Load, so it is in place when the tab
            // list is loaded with Base as the initial position.
            TabTreeItems.Load(mTabTTree, PROJECTDEFINE.ObjectTab_BASE);
            // Applies each tab's own reference entry to the matching tab position, one call per
            // tab for all eight tabs.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            // Reference entries for the default and expander groups whose captions the constructor
            // set.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_GROUP_EXPANDER));

            // Usable screen size for clamping. In vertical orientation the machine's width and
            // height are swapped; for example, an 800 x 480 machine gives displayW 480 and
            // displayH 800.
            int displayW = 0;
            int displayH = 0;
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

            //------------------------------------------------------------------------------------
            if (DrawDataEx.Points.Count >= 2) {
                // Points[0] is the top-left corner and Points[1] the bottom-right. The X and Y
                // fields receive the screen size alongside the coordinate. With fewer than two
                // points the fields are left unset.
                Point point0 = DrawDataEx.Points[0];
                Point point2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(point0.X.ToString(), displayW);
                TabTreeItems.SetPointY(point0.Y.ToString(), displayH);
                // Size is inclusive of both corner pixels: points (10, 20) and (109, 69) give
                // width 109 - 10 + 1 = 100 and height 69 - 20 + 1 = 50.
                TabTreeItems.SetWidth((((point2.X.ToInteger() - point0.X.ToInteger()) + 1)).ToString());
                TabTreeItems.SetHeight((((point2.Y.ToInteger() - point0.Y.ToInteger()) + 1)).ToString());
            }
            //------------------------------------------------------------------------------------
            List<NameValue> comboboxAlligDirList2 = new List<NameValue>();
            // Button indices 0, 1 and 2 are OK, Cancel and Help; ButtonClickEvent branches on
            // these same values.
            comboboxAlligDirList2.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            comboboxAlligDirList2.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            comboboxAlligDirList2.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(comboboxAlligDirList2);
            // OK validates, clamps and writes the geometry back. Cancel restores the snapshot.
            // Help opens the help page and leaves the dialog open.
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0) {
                    // Only when auth settings exist and the no-auth window option is on does OK
                    // check that NoAuthWindowID names an existing window-type screen.
                    if (DrawData.Common.CMAuth != null) {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow) {
                            //*****************************************************
                            //화면 번호 존재 검사
                            //*****************************************************
                            bool screenExist = ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window);
                            if (screenExist == false) {
                                // The window numbers may not exist on the screen when there is no authority.
                                sydetro.Type.MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                // On a missing screen, the message is shown, the Security tab is
                                // selected so the user can fix the ID, and OK returns without
                                // writing anything or closing.
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // Reads back the position and size the user entered; these may differ from the
                    // values set in the Loaded handler.
                    double lx = TabTreeItems.GetPointX();
                    double ty = TabTreeItems.GetPointY();
                    double fx = TabTreeItems.GetWidth();
                    double fy = TabTreeItems.GetHeight();

                    // First clamp: size and position may not exceed the screen extent. For
                    // example, on an 800-wide screen a width of 900 becomes 800.
                    if (fx > displayW) fx = displayW;
					if (fy > displayH) fy = displayH;
                    if (lx > displayW) lx = displayW;
					if (ty > displayH) ty = displayH;

					// Then the left edge is pulled in so the box ends at the screen edge. With
					// displayW 800, fx 100 and lx 750, lx exceeds 700 and becomes 700. With fx
					// clamped to 800, any lx above 0 becomes 0.
					if (lx > displayW - fx) {
						if (displayW - fx < 0) lx = 0; else lx = displayW - fx;
					}
					if (ty > displayH - fy) {
						if (displayH - fy < 0) ty = 0; else ty = displayH - fy;
					}

					Point startPoint = new Point(lx, ty);
					// The end point reverses the inclusive size used in the Loaded handler: lx 700
					// and fx 100 give an end X of 700 + 100 - 1 = 799, the last pixel column of an
					// 800-wide screen.
					Point endPoint = new Point(fx + lx - 1, fy + ty - 1);

					// Replaces the first two points in place: after RemoveAt(0) and Insert(0),
					// index 1 again holds the old end point, which the next pair replaces. This
					// expects at least two points.
					DrawDataEx.Points.RemoveAt(0);
					DrawDataEx.Points.Insert(0, startPoint);
					DrawDataEx.Points.RemoveAt(1);
					DrawDataEx.Points.Insert(1, endPoint);

					// Applies the new point list to the drawing object with its parent-group flag
					// and the inner group type. The canvas selection is then cleared before the
					// dialog returns true.
					DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.GRAPHICGROUPINNER, true);
					DrawPannel.SelectAllNone(true);
					this.DialogResult = true;
                    this.Close();
			} else if (btnindex == 1) {
                    // Cancel restores DrawData from the snapshot taken in DrawLoad, so edits made
                    // in any tab are reverted before the dialog closes with false.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
            } else if (btnindex == 2) {
                    //******************************************
                    //도움말 호출
                    //******************************************
                    Main.LoadDirectHelp("2.Switch_Word", MainWindow.HelpTypes.Object);
			}
            };

            // The preview canvases redraw through their LowPaint handlers. Margin, clipping and
            // pixel snapping keep each drawing inside its own canvas.
            DrawDataExPreview = new GraphicWordSwitchEx();
            IMGPreviewON.Margin = new Thickness(3);
            IMGPreviewON.LowPaint += new ImageCanvas.DrawOnRenderHandler(this.IMGPreviewON_LowPaint);
            IMGPreviewON.ClipToBounds = true;
            IMGPreviewON.SnapsToDevicePixels = true;
            IMGPreviewOFF.Margin = new Thickness(3);
            IMGPreviewOFF.LowPaint += new ImageCanvas.DrawOnRenderHandler(this.IMGPreviewOFF_LowPaint);
            IMGPreviewOFF.ClipToBounds = true;
            IMGPreviewOFF.SnapsToDevicePixels = true;
            // Hands both canvases to the tab tree in lamp preview mode, ON first and OFF second.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.LAMP, IMGPreviewON, IMGPreviewOFF);
        }

        private void IMGPreviewON_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            // Renders DrawData in its ON state (true) into the canvas area inset by the preview
            // margin; for a 120 x 80 canvas the area is (5, 5, 110, 70).
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, this.DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewON.ActualWidth - PreviewMargin, IMGPreviewON.ActualHeight - PreviewMargin), true, true);
        }
        private void IMGPreviewOFF_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            // Same as the ON preview, with the state argument false, so the OFF look of the same
            // DrawData is drawn.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, this.DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewOFF.ActualWidth - PreviewMargin, IMGPreviewOFF.ActualHeight - PreviewMargin), false, true);
        }

        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // DialogResult is a nullable bool, so the restore runs only when it was explicitly
            // false, not when it is still null.
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }

    }
}
