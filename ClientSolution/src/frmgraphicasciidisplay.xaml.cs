/*
 * Runs a modal settings dialog for one ASCII display object and writes the result back to the
 * drawing. DrawLoad takes the object, the drawing panel and a table of reference entries, and
 * snapshots the object's data so a cancel can restore it. When the window loads, it builds the tab
 * tree, its per-tab pages, the OK/Cancel/Help buttons and a live preview; each page edits the
 * shared DrawData in place and triggers a preview repaint. On OK the dialog validates the entered
 * values, clamps position and size to the target screen and moves the object.
 */
using sydetro;
using System.Windows;
using System.Windows.Controls;
using sydetro.Type;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro.Wpf.Graph;
using System.Collections.Generic;
using System;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicASCIIDisplay.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicASCIIDisplay : CustomWindows
    {
        /// <summary>
        /// Main window taken from PROJECTDEFINE.ClientMain; it is used as the FormInit argument,
        /// for the keypad-screen object check and for opening help.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Object data that every settings page edits directly; DrawLoad replaces this default
        /// instance with the wrapped object's data when one is passed.
        /// </summary>
        public GraphicASCIIDisplay DrawData = new GraphicASCIIDisplay();
        /// <summary>
        /// Wrapper around the edited object; its first two Points are read to fill the position
        /// fields and are replaced on OK.
        /// </summary>
        GraphicASCIIDisplayEx DrawDataEx;
        MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Reference entries keyed by the ReferenceFileFunc constants; GetRefInfo and the
        /// RefControlSetting helpers look them up to configure each control.
        /// </summary>
        System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, so that helper can
        /// track which page panel is currently shown.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Separate wrapper used only to render the preview; it is never added to the drawing.
        /// </summary>
        GraphicASCIIDisplayEx DrawDataExPreview;
        /// <summary>
        /// Preview canvas; every page's change handler calls Refresh on it so edits show at once.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total preview inset; half is applied on each side, so 10 gives a 5-unit border.
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Position chosen in the tab tree's preview selector, passed through to the preview
        /// renderer.
        /// </summary>
        int PreviewPos = 0;

        /// <summary>
        /// Sets the tab tree's default and expander captions from app resources, then initialises
        /// the window at 800 by 740 with the main window.
        /// </summary>
        public FrmGraphicASCIIDisplay()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614");
            FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0067"), new Size(800, 740),main);
        }
        /// <summary>
        /// Must be called before the window loads, because it subscribes the Loaded handler that
        /// builds the whole UI from the fields set here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicASCIIDisplayEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // Project data is read from the panel's "project" tag; every page and the screen-size
            // logic below depend on it.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // When no wrapper is given, DrawData keeps the fresh instance from its field
            // initialiser.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Snapshot taken before any page edits DrawData in place; SaveTempRestore on Cancel or
            // in the Closed handler rolls back to it.
            DrawData.SaveTempData();

            Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Builds the nine tab entries, the lazy page factory, reference-driven control settings,
        /// position fields, buttons and preview. It runs once, when the window loads.
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Each tab gets an id, a resource caption, two icon files and a flag that is true for
            // the first three tabs and false for the rest.
            List<TabTreeItem> TabItems = new List<TabTreeItem>();
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, sydetro.iasm.Module.GetAppResource("__SYS_0598"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, sydetro.iasm.Module.GetAppResource("__SYS_0601"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, sydetro.iasm.Module.GetAppResource("__SYS_0602"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, sydetro.iasm.Module.GetAppResource("__SYS_0603"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, sydetro.iasm.Module.GetAppResource("__SYS_0183"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY, sydetro.iasm.Module.GetAppResource("__SYS_0605"), "SET_TAB_CONDITION.png", false, "SET_TAB_CONDITION_2.png"));
            TabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, sydetro.iasm.Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Page factory called with the selected tab id: each branch shows its container and
            // builds the page only the first time, when Child is still null, so later visits reuse
            // the same controls and their edits.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    // Base page: name/description plus the ASCII display's own options, bound to
                    // DrawData.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);
                    if (Menu1.Child == null)
                    {
                        StackPanel Child = new StackPanel();
                        UIControlFunc.UserControlSET(Child);
                        Child.Orientation = Orientation.Vertical;

                        UserNameDesc NameDesc = new UserNameDesc();
                        NameDesc.Load(DrawData.GraphicLayer);
                        Child.Children.Add(NameDesc);

                        UserGraphicASCIIDisplay UserGraphicNumberDisplay1 = new UserGraphicASCIIDisplay();
                        UserGraphicNumberDisplay1.Margin = new Thickness(0, 24, 0, 0);
                        // The four SET_ calls apply the reference entries for type, byte swap,
                        // byte count and display type before Load, so the control is configured
                        // when it binds the data.
                        UserGraphicNumberDisplay1.SET_GRAPHICASCIIDISPLAY_TYPES(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TYPES));
                        UserGraphicNumberDisplay1.SET_GRAPHICASCIIDISPLAY_BYTESWAP(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_BYTESWAP));
                        UserGraphicNumberDisplay1.SET_GRAPHICASCIIDISPLAY_BYTECOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_BYTECOUNT));
                        UserGraphicNumberDisplay1.SET_GRAPHICASCIIDISPLAY_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_DISPLAYTYPE));
                        UserGraphicNumberDisplay1.Load(Pdata, DrawData);
                        // Besides repainting, a base-page change pushes the new input type into
                        // the character page if it has already been built; if not, that page reads
                        // DrawData.inputType itself when it is first created.
                        UserGraphicNumberDisplay1.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                            if (Menu3.Child!=null)  (Menu3.Child as UserCharSetting).ExtendFunc_SETASCiiMODE(e.inputType);
                        };
                        Child.Children.Add(UserGraphicNumberDisplay1);
                        Menu1.Child = Child;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    // Display page: background fill and frame line of the graphic layer, each
                    // configured from its block of reference keys.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Visible);
                    if (Menu2.Child == null)
                    {
                        StackPanel Child = new StackPanel();
                        UIControlFunc.UserControlSET(Child);
                        Child.Orientation = Orientation.Vertical;

                        UserFillPatternSetting UserBackFillSetting1 = new UserFillPatternSetting();
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserBackFillSetting1,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNBACKCOLOR,

                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBRARY,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGEIMAGESTRECH,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTORIMAGESTRECH,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBESTRECH,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_PROJECTFIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_FIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_PROJECTFIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_FIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_PROJECTFIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_FIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_EDIT,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFALUTLIB,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_PROJECTFIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_FIND,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPETYPE,

                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_GROUPBOX,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_TYPE,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_PATTERN,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_GROUPBOX,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_USEED,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_SPEED


                            );


                        // The fill control edits DrawData.GraphicLayer.Background directly;
                        // changes only trigger a repaint.
                        UserBackFillSetting1.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        UserBackFillSetting1.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Child.Children.Add(UserBackFillSetting1);

                        UserLineSetting UserBackLineSetting1 = new UserLineSetting();
                        UserBackLineSetting1.Margin = new Thickness(0, 24, 0, 0);
                        // Frame line page shows the line-use option with its own caption from app
                        // resources.
                        UserBackLineSetting1.IsUseLineShow = true;
                        UserBackLineSetting1.IsUseCharTitle = sydetro.iasm.Module.GetAppResource("__SYS_1905");
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserBackLineSetting1,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_SPEED);
                        // Binds the control to the layer's OutLine list; as with the fill, no copy
                        // is applied on OK.
                        UserBackLineSetting1.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        UserBackLineSetting1.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Child.Children.Add(UserBackLineSetting1);
                        Menu2.Child = Child;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    // Character page: font and colour settings for the layer's characters.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Visible);
                    if (Menu3.Child == null)
                    {
                        UserCharSetting SetChar1 = new UserCharSetting();
                        // The character group box is hidden before the reference settings are
                        // applied.
                        SetChar1.isCharGroupVisble = false;
                        UIControlFunc.UserControlSET(SetChar1);
                        // Null arguments leave those reference slots unset; the rest map vector
                        // and bitmap font options and blink settings to their reference keys.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, SetChar1,
                            null,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_FONTTYPE,
                            null,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTNAME,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTSIZE,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_HORI,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_VERTI,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_BOLD,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTITALIC,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_UNDERLINE,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_MARGIN,
                             null,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTNAME,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_HORI,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_VERTI,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_MARGIN,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_GROUPBOX,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_USEED,
                             ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_SPEED
                             );
                        // Only the Text character data type is offered for this object.
                        SetChar1.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<LibrarySolution.CharDataType>() { LibrarySolution.CharDataType.Text });
                        // Starts in the object's current input type; later base-page changes
                        // update it through ExtendFunc_SETASCiiMODE.
                        SetChar1.ExtendFunc_SETASCiiMODE(DrawData.inputType);
                        SetChar1.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu3.Child = SetChar1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // Security page: a UserCommonSetting limited to the Auth view of
                    // DrawData.Common; the OK check below reads the resulting CMAuth settings.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Visible);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting SetCommon1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(SetCommon1);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, SetCommon1,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );
                        SetCommon1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
                        Menu_SECURITY.Child = SetCommon1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // Interlock page: UserCommonSetting limited to the Visble view of
                    // DrawData.Common.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Visible);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting SetInterLock1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(SetInterLock1);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, SetInterLock1,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);
                        // Default word area is seeded with the object's own address.
                        SetInterLock1.WordAreaDefaultData = new LibrarySolution.AddressExtend() { Address = DrawData.Address };
                        SetInterLock1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });
                        Menu_INTERLOCK.Child = SetInterLock1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    // Offset page: UserCommonSetting limited to the Offset view, with the offset
                    // group and use flag set from references.
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Visible);
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting SetOffset1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(SetOffset1);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, SetOffset1,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_GROUPBOX,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_USEOFFSET);
                        SetOffset1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                        Menu_OFFSET.Child = SetOffset1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY)
                {
                    // Condition page edits DrawData.Conditions, with its maximum counter taken
                    // from the reference table.
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl, Visibility.Visible);
                    if (Menu6.Child == null)
                    {
                        UserGraphicNumberDisplayCondition UserGraphicNumberDisplayCondition1 = new UserGraphicNumberDisplayCondition();
                        UIControlFunc.UserControlSET(UserGraphicNumberDisplayCondition1);
                        UserGraphicNumberDisplayCondition1.SET_CONDITIONMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_CONDITIONMAXCOUNTER));
                        // The condition page's word area also defaults to the object's own
                        // address.
                        UserGraphicNumberDisplayCondition1.WordAreaDefaultData = new LibrarySolution.AddressExtend() { Address = DrawData.Address };
                        UserGraphicNumberDisplayCondition1.Load(Pdata, DrawData.Conditions);
                        UserGraphicNumberDisplayCondition1.EventPropertyChanged = (exx) =>
                        {
                            // Condition count can change here, so the preview position selector is
                            // resized to the new count before repainting.
                            TabTreeItems.RefreshPos(DrawData.Conditions.Count);
                            IMGPreview.Refresh();
                        };
                        Menu6.Child = UserGraphicNumberDisplayCondition1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    // Script page: input and output script options on DrawData.Common, each
                    // configured from its own reference pair.
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Visible);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting SetScript1 = new UserScriptSetting();
                        UIControlFunc.UserControlSET(SetScript1);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, SetScript1,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, SetScript1,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_GROUPBOX,
                        ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_USE);
                        SetScript1.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = SetScript1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // Effects page: shadow and blink options bound to the layer's FigureEffects;
                    // changes repaint the preview.
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Visible);
                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet UserCommEffectSet1 = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(UserCommEffectSet1);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, UserCommEffectSet1, ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_SPEED);
                        UserCommEffectSet1.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        UserCommEffectSet1.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu5.Child = UserCommEffectSet1;
                    }
                }
            };
            // Loads the tab list with the base tab as the starting selection; the page factory
            // above must be assigned before this call.
            TabTreeItems.Load(TabItems, PROJECTDEFINE.ObjectTab_BASE);

            // Applies a reference entry to each of the nine tabs, letting the reference table
            // adjust each tab.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_CONDITIONDISPLAY), PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY);

            // Default group and expander controls are configured from their reference entries too.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_GROUP_EXPANDER));

            // Target screen size; with a 90-degree rotation width and height swap, so an 800 by
            // 480 target gives displayW 480 and displayH 800.
            int displayW = 0; int displayH = 0;
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Rotate90)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // Points hold inclusive corners, so size is end minus start plus one: corners (10,20)
            // and (109,69) show width 100 and height 50.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }


            // Button indices 0, 1 and 2 map to OK, Cancel and Help in the click handler below.
            List<NameValue> TabItems1 = new List<NameValue>();
            TabItems1.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097"), 0));
            TabItems1.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098"), 1));
            TabItems1.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389"), 2));
            Buttons.Load(TabItems1);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // OK: validates, clamps, applies the geometry and closes; any failed check returns
                // early and keeps the dialog open.
                if (btnindex == 0)
                {
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            // When a no-auth window is enabled, the check fails if ScreenNoExist
                            // returns false for that window id; the error is shown and the
                            // security tab is selected so the user can correct it.
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1904"), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // On a keypad screen, objects whose exact type is GraphicASCIIDisplay and that
                    // are in asc_mode are counted; once two are found, OK is refused with an
                    // error.
                    if (main.LastScreenData.Type == ScreenType.Keypad)
                    {
                        int cnt = 0;
                        foreach (GraphicsCommStruct e in main.LastScreenData.AllObjects)
                        {
                            if (e.GetType() == typeof(GraphicASCIIDisplay) == true)
                            {
                                if (((GraphicASCIIDisplay)e).DisplayType == DisplayType.asc_mode) cnt = cnt + 1;
                                if (cnt >= 2)
                                {
                                    MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_3011"), MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }
                            }
                        }
                    }

                    // Values entered in the position fields; they are clamped to the display
                    // before use.
                    double X = TabTreeItems.GetPointX();
                    double Y = TabTreeItems.GetPointY();
                    double W = TabTreeItems.GetWidth();
                    double H = TabTreeItems.GetHeight();
                    // Width and height are capped at the display, then X and Y are capped, so each
                    // stays within 0..display.
                    if (W > displayW) W = displayW;
                    if (H > displayH) H = displayH;
                    if (X > displayW) X = displayW;
                    if (Y > displayH) Y = displayH;
                    // If the box would run past the right edge, it is shifted left: displayW 800,
                    // X 750, W 100 gives X 700, so the right corner lands at 799.
                    if (X > displayW - W)
                    {
                        if ((displayW - W) < 0)
                            X = 0;
                        else
                            X = displayW - W;
                    }
                    // Same shift for the bottom edge; a negative room value puts the origin at 0.
                    if (Y > displayH - H)
                    {
                        if ((displayH - H) < 0)
                            Y = 0;
                        else
                            Y = displayH - H;
                    }
                    Point P1 = new Point(X, Y);
                    // Second corner is inclusive: X 700 and W 100 give 799, matching the size
                    // formula used when the fields were filled.
                    Point P2 = new Point((W + X) - 1, (H + Y) - 1);
                    // Replaces the first two points in place, keeping their order; index 1 is
                    // removed only after the new first point is inserted at 0.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, P1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, P2);
                    // Moves and resizes the object to the new corners, passing its parent-group
                    // flag with no group type.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);

                    // Clears the panel's selection before the dialog closes.
                    DrawPannel.SelectAllNone(true);

                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel restores the snapshot taken in DrawLoad, undoing every in-place edit
                    // made by the pages.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the ASCII display topic in the object help section.
                    main.LoadDirectHelp("4.Ascii_Display", MainWindow.HelpTypes.Object);
                }
            };

            // Preview setup: a separate wrapper renders DrawData onto a clipped, pixel-snapped
            // canvas placed at the top of the tab tree.
            DrawDataExPreview = new GraphicASCIIDisplayEx();
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Top, IMGPreview, null);
            // Sizes the preview position selector to the current condition count.
            TabTreeItems.RefreshPos(DrawData.Conditions.Count);
            TabTreeItems.PreviewPosChangeEvent = (Pos) =>
            {
                // Stores the chosen position and repaints so the preview shows that state.
                PreviewPos = Pos;
                IMGPreview.Refresh();
            };
        }
        /// <summary>
        /// Paint callback: renders the current DrawData into the canvas minus the margin, for
        /// example a 300 by 200 canvas gives the rect (5,5,290,190), at the chosen PreviewPos.
        /// </summary>
        void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), PreviewPos, true);
        }
        /// <summary>
        /// Closed handler: restores the DrawLoad snapshot whenever DialogResult is false, so every
        /// close that ends with false rolls back the edits, not only the Cancel button.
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
