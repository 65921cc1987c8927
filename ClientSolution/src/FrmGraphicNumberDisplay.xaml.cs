/*
 * Runs a modal dialog that edits the settings of one graphic number display object on a drawing
 * panel, with a live preview. DrawLoad must be called before the window loads: it picks the
 * settings object, takes a snapshot of it with SaveTempData and subscribes the Loaded handler. On
 * Loaded the tab tree, the button bar and the preview are wired up, and each tab builds its
 * setting panel the first time it is selected. Those panels write straight into DrawData and ask
 * the preview to repaint. The confirm button validates DrawData and writes the clamped position
 * and size back into the object's points; the discard button and a close with DialogResult false
 * roll DrawData back to the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using sydetro;
using sydetro.Type;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using System.Windows.Markup;

using GraphicDrawingPannelLibrary;

using LibrarySolution;
using sydetro.Wpf.Graph;
using static sydetro.iasm;


namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicNumberDisplay.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class FrmGraphicNumberDisplay : CustomWindows
    {
        /// <summary>
        /// Object on the drawing panel whose Points hold the top-left and bottom-right corners;
        /// Loaded reads them and the confirm path replaces them.
        /// </summary>
        GraphicNumberDisplayEx DrawDataEx;
        /// <summary>
        /// Settings that every tab panel edits in place, so changes show at once and are undone
        /// only through SaveTempRestore. DrawLoad swaps this default instance for the object's own
        /// settings when a wrapper is given.
        /// </summary>
        public GraphicNumberDisplay DrawData = new GraphicNumberDisplay();

        /// <summary>
        /// Drawing panel that hosts the object; DrawLoad reads the project data from its "project"
        /// tag, and the confirm path clears its selection.
        /// </summary>
        MainDraw DrawPannel;
        /// <summary>
        /// Project data supplying the target machine, its resolution, screen orientation and screen
        /// list, which the panels and checks use.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// Main window cast from PROJECTDEFINE.ClientMain; used as the owner in FormInit and to
        /// open the help page.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Reference info keyed by string; each control looks up its entry with a ReferenceFileFunc
        /// key through GetRefInfo. DrawLoad may leave this null, since the parameter defaults to
        /// null.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Panel that is currently shown; passed by ref to IsShowUserControl on every tab change so
        /// it can switch from the old panel to the new one.
        /// </summary>
        FrameworkElement ShowUserControl = null;


        /// <summary>
        /// Canvas that shows the preview; each panel's change event calls Refresh on it, which
        /// leads to IMGPreview_LowPaint.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Separate instance used only to render the preview, so drawing it never touches the
        /// object on the panel.
        /// </summary>
        GraphicNumberDisplayEx DrawDataExPreview;
        /// <summary>
        /// Total inset in pixels around the preview drawing; half of it goes on each side.
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Preview position chosen in the tab tree and passed to the renderer; its range is set by
        /// RefreshPos from the condition count.
        /// </summary>
        int PreviewPos = 0;

        /// <summary>
        /// Target screen width and height in pixels after any swap for vertical orientation; Loaded
        /// sets them, and they bound both the point fields and the clamping on confirm.
        /// </summary>
        int displayW = 0;
        int displayH = 0;

        /// <summary>
        /// Builds the XAML content, names the tab tree's default and expander entries from app
        /// resources, and sets up the window with a title resource, an 800 by 740 size and the main
        /// window.
        /// </summary>
        public FrmGraphicNumberDisplay()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614");


            FormInit(Module.GetAppResource("__SYS_1461"), new Size(800, 740), main);
        }

        /// <summary>
        /// Must run before the window is shown, because it subscribes the Loaded handler that
        /// builds everything else. The snapshot is taken only after DrawData has been chosen, so a
        /// later restore returns exactly the settings the object had when the dialog opened.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicNumberDisplayEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");

            DrawDataRefs = m_DrawDataRefs;

            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;

            DrawData.SaveTempData();

            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the tab list and the lazy panel builder, binds reference info to the tabs, fills
        /// the position and size fields, wires the buttons and sets up the preview. It needs
        /// DrawLoad to have set Pdata, DrawDataEx and DrawData first.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Each tab gets an id from PROJECTDEFINE, a resource title, two icon names and a flag;
            // the select event below compares the id to pick a panel.
            List<TabTreeItem> tabs = new List<TabTreeItem>();
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY, Module.GetAppResource("__SYS_0605"), "SET_TAB_CONDITION.png", false, "SET_TAB_CONDITION_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Every branch first shows its host element through IsShowUserControl and builds
            // content only while that host's Child is null. Each panel is therefore created once
            // per dialog and reused, and its edits stay in place across tab switches.
            TabTreeItems.TabItemSelectEvent = (selecte) =>
            {
                if (selecte == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);

                    // Base tab: a name and description panel over GraphicLayer, with the number
                    // display panel under it.
                    if (Menu1.Child == null)
                    {
                        StackPanel ppset = new StackPanel();
                        UIControlFunc.UserControlSET(ppset);

                        ppset.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserNameDesc namedesc = new UserNameDesc(); ;
                        namedesc.Load(DrawData.GraphicLayer);
                        ppset.Children.Add(namedesc);
                        UserGraphicNumberDisplay part = new UserGraphicNumberDisplay();
                        // 24-pixel top margin spaces this panel from the name panel above it in
                        // the vertical stack.
                        part.Margin = new Thickness(0, 24, 0, 0);

                        // Each setter receives the reference info for one control before Load
                        // fills the values.
                        part.SET_GRAPHICNUMBERDISPLAY_ISENDIANCHANGE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_ISENDIANCHANGE));

                        part.SET_GRAPHICNUMBERDISPLAY_USETEXTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_USETEXTTYPE));
                        part.SET_GRAPHICNUMBERDISPLAY_TEXTTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TEXTTYPE));
                        part.SET_GRAPHICNUMBERDISPLAY_DISCARDCOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISCARDCOUNT));

                        part.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX));
                        part.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE));
                        part.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER));
                        part.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DECIMALPOINTNUMBER));
                        part.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING));

                        part.SET_GRAPHICNUMBERDISPLAY_SCALE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_GROUPBOX));
                        part.SET_GRAPHICNUMBERDISPLAY_SCALE_UseMinMaxScale(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_USEMINMAXSCALE));
                        part.SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN));
                        part.SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX));
                        part.SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX));
                        part.SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN));

                        // Load binds the panel to DrawData; its change event only repaints the
                        // preview, because the panel has already written the value into DrawData.
                        part.Load(Pdata, DrawData);
                        part.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        ppset.Children.Add(part);
                        Menu1.Child = ppset;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);

                    if (Menu2.Child == null)
                    {
                        StackPanel ppset = new StackPanel();
                        UIControlFunc.UserControlSET(ppset);

                        ppset.Orientation = System.Windows.Controls.Orientation.Vertical;

                        // Display tab: background fill settings on top and outline settings below,
                        // both stacked vertically.
                        UserFillPatternSetting namedesc = new UserFillPatternSetting();
                        // FillSetting maps each background fill reference key to its control on
                        // the fill panel for the target machine.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, namedesc,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGE_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_SPEED);
                        // Edits the GraphicLayer.Background array, labelling its entries BITOFF
                        // and BITON.
                        namedesc.LoadArray(Pdata, DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });
                        namedesc.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        ppset.Children.Add(namedesc);

                        UserLineSetting idds = new UserLineSetting();
                        idds.Margin = new Thickness(0, 24, 0, 0);
                        // Turns on the line show option, and the next line sets its caption from
                        // an app resource.
                        idds.IsUseLineShow = true;
                        idds.IsUseCharTitle = Module.GetAppResource("__SYS_1905");

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, idds,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_SPEED);
                        // Binds the outline list of the graphic layer together with the project
                        // data.
                        idds.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        idds.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        ppset.Children.Add(idds);

                        Menu2.Child = ppset;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);

                    if (Menu3.Child == null)
                    {
                        // Char tab: a single char setting panel with its char group hidden and
                        // high quality font rendering.
                        UserCharSetting dps = new UserCharSetting();
                        UIControlFunc.UserControlSET(dps);
                        dps.isCharGroupVisble = false;
                        dps.userchar.UseHighQualityFont();
                        // Null is passed for the slots that have no GRAPHICNUMBERDISPLAY reference
                        // key; the rest map to the vector and bitmap font controls.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, dps, null,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_FONTTYPE, null,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_MARGIN, null,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_SPEED);
                        // Only CharDataType.Vector is offered for the display's text.
                        dps.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Vector });
                        dps.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu3.Child = dps;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);

                    if (Menu_SECURITY.Child == null)
                    {
                        // Security tab: the shared common setting panel, limited to its Auth view
                        // over DrawData.Common.
                        UserCommonSetting dddb = new UserCommonSetting();
                        UIControlFunc.UserControlSET(dddb);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, dddb,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        dddb.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
                        Menu_SECURITY.Child = dddb;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);

                    if (Menu_INTERLOCK.Child == null)
                    {
                        // Interlock tab: the common setting panel in its Visble view.
                        UserCommonSetting dddb = new UserCommonSetting();
                        UIControlFunc.UserControlSET(dddb);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, dddb,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);
                        // Seeds the panel's default word area with the object's own address, so a
                        // new area entry starts from that address.
                        dddb.WordAreaDefaultData = new AddressExtend();
                        dddb.WordAreaDefaultData.Address = DrawData.Address;
                        dddb.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });
                        Menu_INTERLOCK.Child = dddb;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl);

                    if (Menu_OFFSET.Child == null)
                    {
                        // Offset tab: the common setting panel in its Offset view.
                        UserCommonSetting dddb = new UserCommonSetting();
                        UIControlFunc.UserControlSET(dddb);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, dddb,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_USEOFFSET);
                        dddb.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                        Menu_OFFSET.Child = dddb;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);

                    if (Menu_SCRIPT.Child == null)
                    {
                        // Script tab: binds the input and output reference keys, then loads
                        // DrawData.Common without a view list.
                        UserScriptSetting dddb = new UserScriptSetting();
                        UIControlFunc.UserControlSET(dddb);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, dddb,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, dddb,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_USE);

                        dddb.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = dddb;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);

                    if (Menu6.Child == null)
                    {
                        // Condition tab: edits DrawData.Conditions, with the maximum condition
                        // count taken from reference info.
                        UserGraphicNumberDisplayCondition dddb = new UserGraphicNumberDisplayCondition();
                        UIControlFunc.UserControlSET(dddb);

                        dddb.SET_CONDITIONMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CONDITIONMAXCOUNTER));

                        // As on the interlock tab, the default word area starts from the object's
                        // address.
                        dddb.WordAreaDefaultData = new AddressExtend();
                        dddb.WordAreaDefaultData.Address = DrawData.Address;
                        dddb.Load(Pdata, DrawData.Conditions);
                        // Adding or removing a condition changes DrawData.Conditions.Count, so the
                        // preview selector range is reset to that count before repainting.
                        dddb.EventPropertyChanged = delegate (int exx)
                        {
                            TabTreeItems.RefreshPos(DrawData.Conditions.Count);
                            IMGPreview.Refresh();
                        };
                        // The condition editor is placed in a ScrollViewer so a long list stays
                        // reachable inside the host.
                        ScrollViewer pannel = new ScrollViewer();
                        pannel.Content = dddb;

                        Menu6.Child = pannel;
                    }
                }
                else if (selecte == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);

                    if (Menu5.Child == null)
                    {
                        // Common effect tab: shadow and blink settings that edit
                        // GraphicLayer.FigureEffects.
                        UserCommEffectSet dddb = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(dddb);
                        RefControlSetting.CommonEffectSetting(
                            DrawDataRefs,
                            Pdata.TargetMachine,
                            dddb,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_SPEED);
                        dddb.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        dddb.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu5.Child = dddb;
                    }
                }

            };

            // Loads the tabs with the base tab as the initial selection.
            TabTreeItems.Load(tabs, PROJECTDEFINE.ObjectTab_BASE);
            // Binds reference info to each tab by id, then to the default group and the expander.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_CONDITIONDISPLAY), PROJECTDEFINE.ObjectTab_CONDITIONDISPLAY);

            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_GROUP_EXPANDER));

            displayW = 0;
            displayH = 0;

            // In vertical orientation the machine's width and height swap; for example an 800 by
            // 480 machine gives displayW 480 and displayH 800.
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

            // Points[0] is the top-left corner and Points[1] the bottom-right, both inclusive. For
            // example (10,20) and (109,69) show X 10, Y 20, width 100 and height 50. With fewer
            // than two points the fields keep their defaults.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point spos = DrawDataEx.Points[0];
                Point ppos = DrawDataEx.Points[1];

                TabTreeItems.SetPointX(spos.X.ToString(), displayW);
                TabTreeItems.SetPointY(spos.Y.ToString(), displayH);
                TabTreeItems.SetWidth((ppos.X.ToInteger() - spos.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((ppos.Y.ToInteger() - spos.Y.ToInteger() + 1).ToString());
            }

            // The values 0, 1 and 2 are the indexes that ButtonClickEvent receives below.
            List<NameValue> btnlist = new List<NameValue>();

            btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0097"), 0));
            btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0098"), 1));
            btnlist.Add(new NameValue(Module.GetAppResource("__SYS_0389"), 2));

            Buttons.Load(btnlist);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // Index 0 confirms. Each check that fails shows a message and returns with the
                // window still open and the points unchanged; the panels' edits to DrawData stay
                // live until confirm or discard.
                if (btnindex == 0)
                {
                    // Stored range bounds are bytes, turned into a number string and then a
                    // double. With min/max scaling on, both the device range and the output range
                    // must rise strictly; for example a device range of 0 to 0 is rejected.
                    if (DrawData.UseMinMaxScale)
                    {
                        double deviceMin = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.DeviceArea.StartValue).ToDouble();
                        double deviceMax = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.DeviceArea.EndValue).ToDouble();

                        if (deviceMin >= deviceMax)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1964"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }

                        // The same two locals are reused here to check the output range.
                        deviceMin = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.OutputArea.StartValue).ToDouble();
                        deviceMax = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.OutputArea.EndValue).ToDouble();

                        if (deviceMin >= deviceMax)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1965"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                    }


                    // The integer digit count must be strictly greater than the decimal digit
                    // count: 5 and 2 pass, while 3 and 3 fail.
                    if (!(DrawData.NumberDisplay.IntegerNumber > DrawData.NumberDisplay.DecimalPointNumber))
                    {
                        MessageBoxEx.Show(Module.GetAppResource("__SYS_1966"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }


                    // With a text template in use, the count of '*' in it must equal the integer
                    // digit count minus DiscardCount. For example IntegerNumber 6 and DiscardCount
                    // 2 need exactly four, so "**.**" passes. A null template skips this check.
                    if (DrawData.UseTextType)
                    {
                        if (DrawData.TextType != null)
                        {
                            string text = DrawData.TextType;
                            char searchChar = '*';

                            int found = 0;

                            foreach (var ch in text.ToCharArray())
                            {
                                if (ch.Equals(searchChar))
                                {
                                    found = found + 1;
                                }
                            }

                            // With DiscardCount 0 the required count is the integer digit count
                            // itself.
                            if (DrawData.DiscardCount == 0)
                            {
                                if (!(found == DrawData.NumberDisplay.IntegerNumber))
                                {
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1967"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                    return;
                                }
                            }
                            else
                            {
                                uint def = DrawData.NumberDisplay.IntegerNumber - DrawData.DiscardCount;

                                if (!(found == def))
                                {
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1967"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                    return;
                                }
                            }
                        }
                    }




                    // When a no-auth window is configured, its ID must name an existing window
                    // screen in the project; otherwise the security tab is selected so the user
                    // can correct it.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Windows))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    // The rectangle comes from the fields and is forced onto the screen. Size is
                    // capped to the screen first, then the origin, and then the origin is pulled
                    // back so the far edge fits. For example with displayW 800, px 750 and ew 100,
                    // px becomes 700.
                    double px = TabTreeItems.GetPointX();
                    double ey = TabTreeItems.GetPointY();
                    double ew = TabTreeItems.GetWidth();
                    double eh = TabTreeItems.GetHeight();

                    if (ew > displayW)
                        ew = displayW;

                    if (eh > displayH)
                        eh = displayH;

                    if (px > displayW)
                        px = displayW;

                    if (ey > displayH)
                        ey = displayH;

                    if (px > displayW - ew)
                    {
                        if (displayW - ew < 0)
                            px = 0;
                        else
                            px = displayW - ew;
                    }

                    if (ey > displayH - eh)
                    {
                        if (displayH - eh < 0)
                            ey = 0;
                        else
                            ey = displayH - eh;
                    }



                    // The second point is the inclusive bottom-right corner: px 700 and ew 100
                    // give X 799.
                    Point pos1 = new Point(px, ey);
                    Point pos2 = new Point(ew + px - 1, eh + ey - 1);

                    // Replaces each corner by removing it and inserting at the same index; doing
                    // index 0 first keeps index 1 on the old second point. The list must already
                    // hold at least two points.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, pos1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, pos2);

                    // Applies the new corners to the object as a transform, clears the panel's
                    // selection and closes with DialogResult true, which keeps the edits.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.Transform, true);
                    DrawPannel.SelectAllNone(true);
                    this.DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Index 1 discards: it restores the snapshot before closing, undoing every
                    // edit the panels wrote into DrawData.
                    DrawData.SaveTempRestore();

                    this.DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Index 2 opens the object help page and leaves the dialog open.
                    main.LoadDirectHelp("3.Number_Display", MainWindow.HelpTypes.Object);
                }

            };

            // Fresh instance used only for drawing the preview, kept apart from the edited object.
            DrawDataExPreview = new GraphicNumberDisplayEx();
        

            IMGPreview.Margin = new Thickness(3);
            // LowPaint drives the preview drawing; ClipToBounds keeps it inside the canvas.
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler(IMGPreview_LowPaint);

            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Hosts the canvas in the tab tree's preview area, sets the position range from the
            // condition count, and repaints when the user picks another position.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.PreviewMode_DXPreview, IMGPreview);
            TabTreeItems.RefreshPos(DrawData.Conditions.Count);
            TabTreeItems.PreviewPosChangeEvent = (Pos) =>
            {
                PreviewPos = Pos;
                IMGPreview.Refresh();
            };

        }

        /// <summary>
        /// Draws DrawData into the canvas inset by half the margin on each side; a 200 by 100
        /// canvas with margin 10 gives the rect (5, 5, 190, 90). The chosen preview position
        /// selects what the renderer shows.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), PreviewPos,true);
        }

        /// <summary>
        /// When the dialog ends with DialogResult false, the snapshot is restored so unconfirmed
        /// edits do not remain in DrawData; the confirm path sets true and keeps them.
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
