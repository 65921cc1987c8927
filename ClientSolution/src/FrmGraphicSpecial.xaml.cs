/*
 * Runs the property dialog for one special-switch graphic object on the drawing panel. DrawLoad
 * receives the panel, the placed object and its reference table, and attaches a Loaded handler.
 * That handler builds the tabbed settings pages, the OK/Cancel/Help buttons and two preview
 * canvases. Every settings page edits the same shared DrawData instance, and property changes
 * repaint both previews. OK clamps the entered position and size to the target screen and writes
 * them back to the placed object. Cancel, or a close with DialogResult false, calls
 * SaveTempRestore on DrawData, the counterpart of the SaveTempData call made in DrawLoad.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Collections;

using System.IO.Ports;
using System.Windows.Threading;
using System.Windows.Media.Media3D;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicSpecial.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicSpecial : CustomWindows
    {

        /// <summary>
        /// Placed object being edited, as passed to DrawLoad; its Points list is read to fill the
        /// position fields and rewritten on OK.
        /// </summary>
        private GraphicSpecialEx DrawDataEx = null;
        /// <summary>
        /// Drawing panel that owns the object; it supplies the project through its "project" tag,
        /// and its selection is cleared on OK.
        /// </summary>
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel = null;
        private ProjectData Pdata = null;
        /// <summary>
        /// Reference entries looked up by ReferenceFileFunc keys; each tab page, tab entry and
        /// group control is configured from this table.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;
        /// <summary>
        /// Separate renderer used only for the two preview canvases; it is created when the window
        /// loads, and DrawDataEx is not used for drawing previews.
        /// </summary>
        private GraphicSpecialEx DrawDataExPreview = null;
        /// <summary>
        /// Cast from PROJECTDEFINE.ClientMain when the window is constructed; used as owner in
        /// FormInit and to open help.
        /// </summary>
        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Settings shared by every tab page; it starts as a new GraphicSpecial and is replaced by
        /// the placed object's DrawData when DrawLoad receives one.
        /// </summary>
        public GraphicSpecial DrawData = new GraphicSpecial();
        /// <summary>
        /// Passed by reference to UIControlFunc.IsShowUserControl on every tab switch, so all seven
        /// tab branches work with the same field.
        /// </summary>
        private FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Builds the window chrome only; data and the UI that depends on it come later, from
        /// DrawLoad and the Loaded handler.
        /// </summary>
        public FrmGraphicSpecial()
        {
            InitializeComponent();

            // Tab tree labels are taken from application resources, with the Korean text as the
            // fallback value.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장", "", "", "");

            base.FormInit(Module.GetAppResource("__SYS_1063", "특수 스위치", "", "", ""), new Size(800, 740), Main);
        }

        /// <summary>
        /// Must be called before the window is shown, because the Loaded handler it attaches reads
        /// DrawDataEx, DrawPannel, Pdata and DrawDataRefs. Without this call those fields stay null
        /// and the tabs are never built.
        /// </summary>
        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicSpecialEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The project is not a parameter; it is read from the panel's "project" tag and cast,
            // so the panel must carry that tag.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // When an existing object is passed, the dialog edits that object's own DrawData
            // rather than the freshly created instance.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Called before any tab page can modify DrawData; Cancel and the Closed handler later
            // call SaveTempRestore on the same instance.
            DrawData.SaveTempData();

            // The UI is built on Loaded, not here, so it is created against the data assigned
            // above.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the seven tab entries, wires their lazy page builders, fills the position and
        /// size fields, sets up the buttons and creates the preview canvases.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Each entry gets a tab id constant, a localized label, and a normal and a "_2" icon.
            // The fourth argument is true for Base, Display and Char and false for the other four.
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시", "", "", ""), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Each branch first calls IsShowUserControl with the tab's host, then builds the page
            // only if the host has no child yet. A page is therefore created on first visit and
            // reused on later visits, keeping edits made earlier.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel stackPanel1 = new StackPanel();
                        UIControlFunc.UserControlSET(stackPanel1, double.NaN, double.NaN);
                        stackPanel1.Orientation = Orientation.Vertical;

                        // Name and description page, bound to the graphic layer of DrawData.
                        UserNameDesc tabuser = new UserNameDesc();
                        tabuser.Load(DrawData.GraphicLayer);
                        stackPanel1.Children.Add(tabuser);

                        UserFunctionObjectSetting tabuser2 = new UserFunctionObjectSetting();
                        tabuser2.Margin = new Thickness(0, 24, 0, 0);
                        // Each function-type sub-option is given its own reference entry before
                        // Load, so the control has its reference settings when it loads the
                        // function settings.
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_LargeTypeItems = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_LARGETYPEITEMS);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_HistoryExplore = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_HISTORYEXPLORE);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_AlrarmExplore_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ALRARMEXPLORE_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTrend_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTREND_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_LoggingTable_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_LOGGINGTABLE_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_SystemLoggingTable_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_SYSTEMLOGGINGTABLE_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_RecipeEditor_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_RECIPEEDITOR_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_FileManager_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILEMANAGER_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Filelist_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_FILELIST_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Multimedia_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_MULTIMEDIA_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_Another_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_ANOTHER_SUB);
                        tabuser2.SET_GraphicSpecial_BASE_FunctionType_SmallItem_ControlKey_Sub = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_BASE_FUNCTIONTYPE_SMALLITEM_CONTROLKEY_SUB);
                        // Loads against DrawData.FunctionSetting, so changes land directly in the
                        // shared data.
                        tabuser2.Load(Pdata, DrawData.FunctionSetting);
                        stackPanel1.Children.Add(tabuser2);

                        UserSwitchKey tabuser3 = new UserSwitchKey();
                        // The switch-key page receives the whole DrawData object rather than one
                        // part of it.
                        tabuser3.Load(DrawData);
                        stackPanel1.Children.Add(tabuser3);

                        Menu1.Child = stackPanel1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        StackPanel stackPanel = new StackPanel();
                        UIControlFunc.UserControlSET(stackPanel, double.NaN, double.NaN);
                        stackPanel.Orientation = Orientation.Vertical;

                        // One control holds two fill settings: the first FillSetting call passes
                        // false with the OFF_BACK_FILL keys, the second passes true with the
                        // ON_BACK_FILL keys.
                        UserDoubleFillSetting tabuser2 = new UserDoubleFillSetting();
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, false, tabuser2, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FILL_BLINK_SPEED);
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, true, tabuser2, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FILL_BLINK_SPEED);
                        // Both halves edit DrawData.GraphicLayer.Background.
                        tabuser2.Load(Pdata, DrawData.GraphicLayer.Background);
                        // Any fill change repaints both previews.
                        tabuser2.EventPropertyChanged = (e) => { IMGPreviewON.Refresh(); IMGPreviewOFF.Refresh(); };
                        stackPanel.Children.Add(tabuser2);

                        UserDoubleLineSetting tabuser = new UserDoubleLineSetting();
                        tabuser.Margin = new Thickness(0, 24, 0, 0);
                        // Same off/on pattern as the fill page: false with the OFF frame keys,
                        // then true with the ON frame keys, before loading
                        // DrawData.GraphicLayer.OutLine.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, false, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_BACK_FREAME_BLINK_SPEED);
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, true, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_BACK_FREAME_BLINK_SPEED);
                        tabuser.Load(Pdata, DrawData.GraphicLayer.OutLine);
                        tabuser.EventPropertyChanged = (exx) => { IMGPreviewON.Refresh(); IMGPreviewOFF.Refresh(); };
                        stackPanel.Children.Add(tabuser);

                        Menu2.Child = stackPanel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        // The character page control is used directly as the tab content, without
                        // a wrapping StackPanel.
                        UserDoubleCharSetting stackPanel = new UserDoubleCharSetting();
                        UIControlFunc.UserControlSET(stackPanel, double.NaN, double.NaN);
                        // Off settings use the OFF_CHAR keys with false, and on settings use the
                        // ON_CHAR keys with true; each call passes separate vector and bitmap font
                        // keys.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, false, stackPanel, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_OFF_CHAR_BASE_BLINK_SPEED);
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, true, stackPanel, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_ON_CHAR_BASE_BLINK_SPEED);
                        // Only the Vector and Bitmap character data types are offered on this
                        // page.
                        stackPanel.Load(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Vector, CharDataType.Bitmap });
                        stackPanel.EventPropertyChanged = (exx) => { IMGPreviewON.Refresh(); IMGPreviewOFF.Refresh(); };
                        Menu3.Child = stackPanel;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
                    if (Menu4.Child == null)
                    {
                        // Shadow and blink settings for DrawData.GraphicLayer.FigureEffects;
                        // changes repaint both previews.
                        UserCommEffectSet stackPanel = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(stackPanel, double.NaN, double.NaN);

                        if (Menu4.Child == null)
                        {
                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, stackPanel, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_SPEED);
                            stackPanel.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            stackPanel.EventPropertyChanged = (exx) => { IMGPreviewON.Refresh(); IMGPreviewOFF.Refresh(); };
                            Menu4.Child = stackPanel;
                        }

                    }
                }

                //보안
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        // The Security and Interlock pages both use UserCommonSetting on
                        // DrawData.Common, and differ only in which reference keys and views are
                        // passed.
                        UserCommonSetting tabuser = new UserCommonSetting();
                        UIControlFunc.UserControlSET(tabuser, double.NaN, double.NaN);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        RefControlSetting.Security_ClickOption(DrawDataRefs, Pdata.TargetMachine, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // Shows only the Auth and Click views. The Auth values set here feed the
                        // no-permission window check that runs on OK.
                        tabuser.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth, UserCommonSetting.CommonSettingViews.Click });
                        Menu_SECURITY.Child = tabuser;
                    }
                }

                //인터락
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting tabuser = new UserCommonSetting();
                        UIControlFunc.UserControlSET(tabuser, double.NaN, double.NaN);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_AREANUMBER);
                        RefControlSetting.interLock_Control(DrawDataRefs, Pdata.TargetMachine, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_AREANUMBER);
                        // Shows only the Visble and Enable views of the common settings.
                        tabuser.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble, UserCommonSetting.CommonSettingViews.Enable });
                        Menu_INTERLOCK.Child = tabuser;
                    }
                }

                //스크립트
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        // Input and output script options, each configured from its own group box
                        // and "use" reference entries, then loaded from DrawData.Common.
                        UserScriptSetting tabuser = new UserScriptSetting();
                        UIControlFunc.UserControlSET(tabuser, double.NaN, double.NaN);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, tabuser, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_USE);
                        tabuser.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = tabuser;
                    }
                }
            };

            // The select handler is assigned above, before Load, so it is already in place
            // whenever a tab gets selected; Base is passed as the initial tab.
            TabTreeItems.Load(tabTreeItems, PROJECTDEFINE.ObjectTab_BASE);
            // Each tab id is paired with its own reference entry. The reference key is spelled
            // TAB_DIAPLY for the Display tab.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            // The default group and the expander group get their own reference entries, separate
            // from the per-tab ones.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_GROUP_EXPANDER));

            // Target screen size used both when filling the position fields and for clamping on
            // OK.
            int displayW = 0;
            int displayH = 0;

            // With a vertical screen direction, the target's width and height are swapped. For
            // example, a 800x480 target becomes displayW 480 and displayH 800.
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


            // The first two points are taken as the top-left and bottom-right corners. Fewer than
            // two points leaves the position and size fields unset.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];

                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                // Corners are inclusive, so the size is the difference plus one. For example, p1
                // (10,20) and p2 (109,69) give width 100 and height 50.
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }
            // The values 0, 1 and 2 are the indexes that ButtonClickEvent tests, so this order
            // decides which button is OK, Cancel and Help.
            List<NameValue> buttonItems = new List<NameValue>();
            buttonItems.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            buttonItems.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            buttonItems.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            Buttons.Load(buttonItems);

            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK validates, clamps the position and size to the screen, rewrites the object's
                // corners, clears the panel selection and closes with DialogResult true.
                if (btnindex == 0)
                {
                    // The check runs only when auth settings exist and the no-permission window
                    // option is on.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            // The configured window id must exist as a Window screen in the
                            // project. Otherwise an error is shown, the Security tab is selected
                            // and nothing is saved or closed.
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    double x = TabTreeItems.GetPointX();
                    double y = TabTreeItems.GetPointY();
                    double width = TabTreeItems.GetWidth();
                    double height = TabTreeItems.GetHeight();

                    // Size and origin are first capped at the screen size. For example, width 900
                    // on an 800-wide screen becomes 800.
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;


                    // Then the origin is pulled back so the box fits. For example, on an 800-wide
                    // screen with width 300, x 600 becomes 500, so the right edge ends at 799.
                    if (x > displayW - width)
                    {
                        if ((displayW - width) < 0) x = 0;
                        else x = displayW - width;
                    }
                    if (y > displayH - height)
                    {
                        if ((displayH - height) < 0) y = 0;
                        else y = displayH - height;
                    }

                    Point p1 = new Point(x, y);
                    // Converts back to an inclusive bottom-right corner, the reverse of the +1
                    // used when filling the fields. For example, x 500 and width 300 give 799.
                    Point p2 = new Point((width + x - 1), (height + y - 1));

                    // After the first slot is replaced, index 1 still holds the old second point,
                    // so the next RemoveAt/Insert replaces exactly that point.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);

                    // The rewritten point list is applied to the object together with its
                    // isParentGroup flag.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup);

                    DrawPannel.SelectAllNone();

                    this.DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Calls SaveTempRestore on DrawData before closing with DialogResult false.
                    DrawData.SaveTempRestore();

                    this.DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help topic for this object type by its fixed key.
                    Main.LoadDirectHelp("2.Switch_Special", MainWindow.HelpTypes.Object);
                }
            };


            // Preview renderer created fresh for each load; both paint handlers below call it with
            // the shared DrawData.
            DrawDataExPreview = new GraphicSpecialEx();

            IMGPreviewON.Margin = new Thickness(3);
            // Repainting happens through LowPaint; the page EventPropertyChanged handlers call
            // Refresh on both canvases.
            IMGPreviewON.LowPaint += new ImageCanvas.DrawOnRenderHandler(IMGPreviewON_LowPaint);
            IMGPreviewON.ClipToBounds = true;
            IMGPreviewON.SnapsToDevicePixels = true;

            IMGPreviewOFF.Margin = new Thickness(3);
            IMGPreviewOFF.LowPaint += new ImageCanvas.DrawOnRenderHandler(IMGPreviewOFF_LowPaint);
            IMGPreviewOFF.ClipToBounds = true;
            IMGPreviewOFF.SnapsToDevicePixels = true;
            // Both canvases are handed to the tab tree in dual preview mode, ON first and OFF
            // second.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.DualChangeValue, IMGPreviewON, IMGPreviewOFF);
        }


        /// <summary>
        /// Preview canvases are created with the window, but their paint handlers and margins are
        /// attached only in the Loaded handler.
        /// </summary>
        private ImageCanvas IMGPreviewON = new ImageCanvas();
        private ImageCanvas IMGPreviewOFF = new ImageCanvas();
        /// <summary>
        /// Total inset per axis. Half goes on each side, so a 200x100 canvas renders into Rect(5,
        /// 5, 190, 90).
        /// </summary>
        private double PreviewMargin = 10;

        /// <summary>
        /// Draws DrawData into the inset rectangle with true as the last argument; the OFF handler
        /// passes false for the same call.
        /// </summary>
        private void IMGPreviewON_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewON.ActualWidth - PreviewMargin, IMGPreviewON.ActualHeight - PreviewMargin), true);
        }

        private void IMGPreviewOFF_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewOFF.ActualWidth - PreviewMargin, IMGPreviewOFF.ActualHeight - PreviewMargin), false);
        }

        /// <summary>
        /// Calls SaveTempRestore on DrawData when the window closes with DialogResult false. The
        /// Cancel button also calls it before setting that result.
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
