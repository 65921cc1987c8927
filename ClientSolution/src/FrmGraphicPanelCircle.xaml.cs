/*
 * Runs a settings dialog for one circular panel-meter graphic object on a drawing panel. The
 * caller first calls DrawLoad to hand over the panel, the object wrapper and a table of reference
 * entries. DrawLoad binds the wrapper to a shared DrawData instance, takes a snapshot of it and
 * registers the Loaded handler. When the window loads, the handler builds the tab list, a
 * tab-selection delegate that creates each tab's editor on first visit, and a preview canvas that
 * re-renders DrawData whenever an editor reports a change. The OK button validates the settings,
 * clamps position and size to the target display and writes the corner points back to the wrapper;
 * Cancel, or closing with a false DialogResult, restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicPanelCircle.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicPanelCircle : CustomWindows
    {
        /// <summary>
        /// Main window taken from PROJECTDEFINE.ClientMain; it is the owner passed to FormInit and
        /// the target of the help request from the third button.
        /// </summary>
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Settings object that every tab editor and the preview work on. It starts as a new
        /// instance and is replaced by the wrapper's own DrawData when DrawLoad receives a wrapper.
        /// </summary>
        public LibrarySolution.GraphicPanelCircle DrawData = new LibrarySolution.GraphicPanelCircle();

        /// <summary>
        /// Drawing panel that hosts the object; supplies the "project" and "screen" tags and is
        /// refreshed or deselected on OK.
        /// </summary>
        private MainDraw DrawPannel;
        /// <summary>
        /// Project data read from the panel's "project" tag in DrawLoad; gives target machine
        /// resolution, screen direction and other context to every editor.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Object wrapper whose Points list (start corner at index 0, end corner at index 1) is
        /// read on load and rewritten on OK.
        /// </summary>
        private GraphicPanelCircleEx DrawDataEx;
        /// <summary>
        /// Reference entries keyed by setting constants; each editor control gets its entries
        /// through ReferenceFileFunc.GetRefInfo.
        /// </summary>
        private System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Passed by ref to each tab host's IsShowUserControl so the hosts can track which tab
        /// content is currently shown.
        /// </summary>
        private System.Windows.FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Preview canvas; its LowPaint event draws DrawData through DrawDataExPreview, and editors
        /// call Refresh on it after each change.
        /// </summary>
        private ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Separate wrapper used only to render the preview, so drawing the preview does not go
        /// through the real object's wrapper.
        /// </summary>
        private GraphicPanelCircleEx DrawDataExPreview;
        /// <summary>
        /// Total preview inset in pixels, split in half on each side of the preview rectangle.
        /// </summary>
        double PreviewMargin = 10;

        public FrmGraphicPanelCircle()
        {
            // Loads the XAML layout before any named control such as TabTreeItems is used below.
            this.InitializeComponent();

            // Localized captions for the two tab groups, falling back to the Korean literal when
            // the resource key is absent.
            this.TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            this.TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            this.TreeviewWidthSize = 140;

            // Sets the localized window title, an 820 x 740 size and the main window as owner.
            FormInit(Module.GetAppResource("__SYS_1221", "판넬미터 그래프"), new System.Windows.Size(820, 740), this.main);
        }

        /// <summary>
        /// Must be called before the window loads, because the Loaded handler reads DrawPannel,
        /// Pdata, DrawDataEx and DrawDataRefs.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicPanelCircleEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;

            // Project data comes from the panel's tag store under the "project" key.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // With no wrapper given, DrawData keeps the fresh instance created in the field
            // initializer.
            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;


            // Points the wrapper at the same DrawData instance, so edits made in the dialog are
            // seen through the wrapper.
            this.DrawDataEx.ObjectData = DrawData;
            // Snapshot taken before any editing; SaveTempRestore on Cancel or in the Closed
            // handler rolls DrawData back to this state.
            this.DrawData.SaveTempData();


            // Tab, preview and button setup is deferred to the Loaded event, after DrawLoad has
            // supplied the data.
            Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Builds the tab list, the lazy tab-content factory, coordinate fields, buttons and
        /// preview once the window has loaded.
        /// </summary>
        void FrmLineSetting_Loaded(object sender, System.Windows.RoutedEventArgs ex)
        {
            List<TabTreeItem> TreeItems = new List<TabTreeItem>();



            // Each entry pairs a tab id from PROJECTDEFINE with a localized caption and two icon
            // names; the selection delegate below branches on these same ids.
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH, Module.GetAppResource("__SYS_0708", "서식"), "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_RULLERSETTING, Module.GetAppResource("__SYS_1909", "눈금수치표시"), "SET_TAB_RULLERSETTING.png", false, "SET_TAB_RULLERSETTING_2.png"));
            TreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));


            // Runs when a tab is selected. Each branch first asks its host to show itself, then
            // builds the editor only if the host has no child yet, so an editor is created on the
            // first visit and reused on every later visit.
            this.TabTreeItems.TabItemSelectEvent = delegate (int pos)
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    Menu1.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu1.Child == null)
                    {
                        // Base tab stacks the name/description editor above the numeric range
                        // editor.
                        System.Windows.Controls.StackPanel newp = new System.Windows.Controls.StackPanel();
                        newp.UserControlSET();
                        newp.Orientation = System.Windows.Controls.Orientation.Vertical;

                        UserNameDesc unamedesc = new UserNameDesc();
                        // Name and description edit the object's GraphicLayer.
                        unamedesc.Load(DrawData.GraphicLayer);
                        newp.Children.Add(unamedesc);

                        UserNumberTranserSetting userRange = new UserNumberTranserSetting();
                        // A 24-pixel top margin separates the range editor from the name editor
                        // above it.
                        userRange.Margin = new Thickness(0, 24, 0, 0);
                        // Each SET_ call hands the control the reference entry for one setting
                        // key; the control is configured this way before Load fills it with data.
                        userRange.SET_NUMBERDATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NUMBERDATATYPE));
                        userRange.SET_START_DATA_KINDS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_KINDS));
                        userRange.SET_START_DATA_STATIC(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_START_DATA_STATIC));
                        userRange.SET_END_DATA_KINDS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_KINDS));
                        userRange.SET_END_DATA_STATIC(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_END_DATA_STATIC));

                        // Binds the range editor to DrawData.Address, allowing constant, register,
                        // file and input-register device areas, with Address as the permitted
                        // number value type.
                        userRange.Load(Pdata, DrawData.Address, new List<DeviceCodeArea>() { DeviceCodeArea.Constant, DeviceCodeArea.Resister, DeviceCodeArea.File, DeviceCodeArea.InputRegister }, new List<LibrarySolution.NumberValueType>() { LibrarySolution.NumberValueType.Address });
                        // Relabels the two range fields as minimum and maximum, the same pair
                        // checked on OK.
                        userRange.txtnumberarea.FirstName = Module.GetAppResource("__SYS_0703", "최소값");
                        userRange.txtnumberarea.SecondName = Module.GetAppResource("__SYS_0704", "최대값");
                        newp.Children.Add(userRange);



                        this.Menu1.Child = newp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_GRAPH)
                {
                    Menu2.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu2.Child == null)
                    {
                        // Graph tab: one editor covers the pie shape, ruler, needle, pin, outline
                        // and ruler blink settings.
                        UseGraphicPanelCircle leftns = new UseGraphicPanelCircle();
                        leftns.UserControlSET();

                        leftns.SET_GRAPHICPANELCIRCLE_VALUESTARTLOCATIONDIRECT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_VALUESTARTLOCATIONDIRECT));
                        leftns.SET_GRAPHICPANELCIRCLE_PIESHAPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE));
                        leftns.SET_GRAPHICPANELCIRCLE_PIESHAPE_ELLIPSE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_ELLIPSE));
                        leftns.SET_GRAPHICPANELCIRCLE_PIESHAPE_HALF(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_HALF));
                        leftns.SET_GRAPHICPANELCIRCLE_PIESHAPE_QUARTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_QUARTER));
                        leftns.SET_GRAPHICPANELCIRCLE_PIESHAPE_QUARTERTHREE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIESHAPE_QUARTERTHREE));

                        leftns.SET_GRAPHICPANELCIRCLE_RULLER_COLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_COLOR));
                        leftns.SET_GRAPHICPANELCIRCLE_RULLER_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_THICKNESS));
                        leftns.SET_GRAPHICPANELCIRCLE_RULLER_LENGTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_LENGTH));
                        leftns.SET_GRAPHICPANELCIRCLE_RULLER_SMALLLENGTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_SMALLLENGTH));
                        leftns.SET_GRAPHICPANELCIRCLE_RULLER_LARGECOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_LARGECOUNT));
                        leftns.SET_GRAPHICPANELCIRCLE_RULLER_SMALLCOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLER_SMALLCOUNT));

                        leftns.SET_GRAPHICPANELCIRCLE_NIDDLESHAPETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPETYPE));
                        leftns.SET_GRAPHICPANELCIRCLE_NIDDLESHAPETHICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPETHICKNESS));
                        leftns.SET_GRAPHICPANELCIRCLE_NIDDLESHAPELENGTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPELENGTH));
                        leftns.SET_GRAPHICPANELCIRCLE_NIDDLESHAPECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPECOLOR));
                        leftns.SET_GRAPHICPANELCIRCLE_NIDDLESHAPEBORDERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_NIDDLESHAPEBORDERCOLOR));

                        leftns.SET_GRAPHICPANELCIRCLE_PINFILLCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PINFILLCOLOR));
                        leftns.SET_GRAPHICPANELCIRCLE_PINBORDERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PINBORDERCOLOR));

                        leftns.SET_GRAPHICPANELCIRCLE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_GROUPBOX));
                        leftns.SET_GRAPHICPANELCIRCLE_USEPIEOUTLINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_USEPIEOUTLINE));
                        leftns.SET_GRAPHICPANELCIRCLE_PIEOUTLINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_PIEOUTLINECOLOR));

                        leftns.SET_GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_GROUPBOX));
                        leftns.SET_GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_USEED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_USEED));
                        leftns.SET_GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_SPEED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_RULLERAXIS_FILL_BLINK_SPEED));

                        // Loads the configured editor with the project and the whole DrawData
                        // object.
                        leftns.Load(Pdata, DrawData);
                        // Every property change in the graph editor redraws the preview from the
                        // current DrawData.
                        leftns.EventPropertyChanged = delegate (GraphicPanelCircle exx)
                        {
                            this.IMGPreview.Refresh();
                        };

                        this.Menu2.Child = leftns;

                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    Menu3.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu3.Child == null)
                    {
                        // Display tab stacks the background fill editor above the frame line
                        // editor.
                        System.Windows.Controls.StackPanel newp = new System.Windows.Controls.StackPanel();
                        newp.UserControlSET();
                        newp.Orientation = System.Windows.Controls.Orientation.Vertical;

                        // 배경
                        UserFillPatternSetting userfillpattern = new UserFillPatternSetting();

                        // Hands the fill editor the reference entries for the background fill,
                        // mask and blink keys, together with the target machine.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, userfillpattern,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FILL_BLINK_SPEED);
                        // Fill editor works on the GraphicLayer.Background list.
                        userfillpattern.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        // Any change to the fill list redraws the preview.
                        userfillpattern.EventPropertyChanged = delegate (List<FillSetting> e)
                        {
                            this.IMGPreview.Refresh();
                        };

                        newp.Children.Add(userfillpattern);


                        // 프레임
                        UserLineSetting userline = new UserLineSetting();
                        userline.Margin = new Thickness(0, 24, 0, 0);
                        // Shows the use-line option in the frame editor, captioned with the
                        // localized "use outline" text.
                        userline.IsUseLineShow = true;
                        userline.IsUseCharTitle = Module.GetAppResource("__SYS_1910", "외각선사용");

                        // Hands the line editor the reference entries for the frame group, use
                        // flag, color, thickness, dash, style and blink keys.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, userline, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELCIRCLE_BACK_FREAME_BLINK_SPEED);

                        // Line editor works on the GraphicLayer.OutLine list.
                        userline.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        userline.EventPropertyChanged = delegate (sydetro.Type.HwCommList<LineSetting> e)
                        {
                            this.IMGPreview.Refresh();
                        };

                        newp.Children.Add(userline);

                        Menu3.Child = newp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    Menu_SECURITY.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu_SECURITY.Child == null)
                    {
                        // Security tab uses the shared common-settings editor limited to the Auth
                        // view.
                        UserCommonSetting acommett = new UserCommonSetting();
                        acommett.UserControlSET();

                        // Applies reference entries for rank, single-check, save-hide and the
                        // no-permission window options; the no-permission window id is checked
                        // again on OK.
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, acommett, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICPANELCIRCLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Loaded with DrawData.Common, which the interlock, offset and script tabs
                        // also edit, each through its own view.
                        acommett.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth });

                        Menu_SECURITY.Child = acommett;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    Menu_INTERLOCK.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu_INTERLOCK.Child == null)
                    {
                        // Interlock tab uses the common-settings editor limited to the Visble
                        // view.
                        UserCommonSetting ucticc = new UserCommonSetting();
                        ucticc.UserControlSET();

                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, ucticc, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICPANELCIRCLE_INTERLOCK_DISPLAY_AREANUMBER);

                        // Gives the interlock editor the object's own address info as its default
                        // word area.
                        ucticc.WordAreaDefaultData = DrawData.Address.AddressInfo;
                        ucticc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble });

                        Menu_INTERLOCK.Child = ucticc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    Menu_OFFSET.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu_OFFSET.Child == null)
                    {
                        // Offset tab uses the common-settings editor limited to the Offset view.
                        UserCommonSetting ucticc = new UserCommonSetting();
                        ucticc.UserControlSET();

                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, ucticc, ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_OFFSET_USEOFFSET);

                        ucticc.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Offset });

                        Menu_OFFSET.Child = ucticc;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_RULLERSETTING)
                {
                    Menu_RullerSetting.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu_RullerSetting.Child == null)
                    {
                        // Ruler-number auto-create editor; it gets the object kind, the layer's
                        // ObjectKey, the wrapper, the screen from the panel's "screen" tag and the
                        // panel itself.
                        UserRullerNumberAutoCreate scriptInput = new UserRullerNumberAutoCreate();
                        scriptInput.UserControlSET();
                        scriptInput.Load(ObjectList.GraphicPanelCircle, Pdata, DrawData.GraphicLayer.ObjectKey, DrawDataEx, (ScreenData)DrawPannel.GetTag("screen"), DrawPannel);

                        Menu_RullerSetting.Child = scriptInput;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    Menu_SCRIPT.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu_SCRIPT.Child == null)
                    {
                        // Script tab configures input and output reference entries, then loads
                        // DrawData.Common.
                        UserScriptSetting scriptInput = new UserScriptSetting();
                        scriptInput.UserControlSET();

                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, scriptInput, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, scriptInput, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_USE);

                        scriptInput.Load(Pdata, DrawData.Common);

                        Menu_SCRIPT.Child = scriptInput;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    Menu6.IsShowUserControl(ref ShowUserControl);

                    if (this.Menu6.Child == null)
                    {
                        if (this.Menu6.Child == null)
                        {
                            // Common-effect tab edits the shadow and blink settings of
                            // GraphicLayer.FigureEffects.
                            UserCommEffectSet left = new UserCommEffectSet();
                            left.UserControlSET();

                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, left,
                                ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_SPEED);

                            left.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            // Each effect change redraws the preview.
                            left.EventPropertyChanged = delegate (LibrarySolution.CommonEffect exx)
                            {
                                this.IMGPreview.Refresh();
                            };


                            this.Menu6.Child = left;
                        }
                    }
                }
            };
            // Loads the nine tab entries with the base tab as the initial selection.
            TabTreeItems.Load(TreeItems, PROJECTDEFINE.ObjectTab_BASE);
            // Gives each tab its reference entry, keyed by tab id.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_GRAPHIC), PROJECTDEFINE.ObjectTab_GRAPH);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_AUTOCREATE), PROJECTDEFINE.ObjectTab_RULLERSETTING);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            // Reference entries for the default group and the expander group of the tab tree.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_GROUP_EXPANDER));

            // Usable display size of the target machine, used both to range-check the coordinate
            // fields and to clamp the result on OK.
            int displayW = 0, displayH = 0;

            // With a Reverse90 screen direction the resolution is swapped, so a 800 x 480 machine
            // gives displayW 480 and displayH 800.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Reverse90)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // 좌표
            if (DrawDataEx.Points.Count >= 2)
            {
                System.Windows.Point PointStart = DrawDataEx.Points[0];
                System.Windows.Point PointEnd = DrawDataEx.Points[1];

                // Start corner fills the X and Y fields, each with its display limit.
                this.TabTreeItems.SetPointX(PointStart.X.ToString(), displayW);
                this.TabTreeItems.SetPointY(PointStart.Y.ToString(), displayH);

                // Width and height count pixels inclusively: a start at (10,20) and an end at
                // (109,69) give width 100 and height 50.
                this.TabTreeItems.SetWidth((PointEnd.X.ToInteger() - PointStart.X.ToInteger() + 1).ToString());
                this.TabTreeItems.SetHeight((PointEnd.Y.ToInteger() - PointStart.Y.ToInteger() + 1).ToString());
            }

            // 버튼
            List<NameValue> BtnDatas = new List<NameValue>();
            // The value of each button is the index the click delegate receives: 0 OK, 1 Cancel, 2
            // Help.
            BtnDatas.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            BtnDatas.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            BtnDatas.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));

            this.Buttons.Load(BtnDatas);
            this.Buttons.ButtonClickEvent = delegate (int btnindex)
            {
                // OK: validates, writes geometry back and closes with a true result; any failed
                // check returns early with the dialog left open.
                if (btnindex == 0)
                {
                    // When the no-permission window option is on and ScreenFunc.ScreenNoExist
                    // returns false for its id with the DW_WINTER screen type, an error is shown
                    // and the security tab is selected so the id can be fixed.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.DW_WINTER))
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                this.TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);

                                return;
                            }
                        }
                    }

                    // Range check applies only when both minimum and maximum are constants;
                    // address-based bounds are not compared here.
                    if (DrawData.Address.NumberArea != null)
                    {
                        if (DrawData.Address.NumberArea.StartValue.ValueType == NumberValueType.constant && DrawData.Address.NumberArea.EndValue.ValueType == NumberValueType.constant)
                        {

                            // Each bound is turned from its stored form into a number string and
                            // then into a double.
                            double BaseData = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.Address.NumberArea.StartValue).ToDouble();

                            double LimitData = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.Address.NumberArea.EndValue).ToDouble();

                            // Equal bounds are rejected too: a minimum of 100 with a maximum of
                            // 100 shows the error and keeps the dialog open.
                            if (BaseData >= LimitData)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1911", "최대값은 최소값 보다 커야 합니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                return;
                            }
                        }
                    }

                    // MiddleValue is cleared on every confirmed save.
                    DrawData.Address.MiddleValue = null;

                    // For an object inside a group, the group is refreshed only when CheckRateRect
                    // returns true; for a standalone object the call runs and its result is
                    // ignored.
                    if (DrawDataEx != null)
                    {
                        if (DrawDataEx.isParentGroup)
                        {
                            if (FixedObejctAutoSize.CheckRateRect(DrawDataEx))
                                DrawPannel.GroupRefresh(DrawDataEx.GroupKey);
                        }
                        else
                        {
                            FixedObejctAutoSize.CheckRateRect(DrawDataEx);
                        }
                    }

                    // Reads the position and size fields as edited by the user.
                    double StartPointX = this.TabTreeItems.GetPointX();
                    double StartPointY = this.TabTreeItems.GetPointY();
                    double WidthSize = this.TabTreeItems.GetWidth();
                    double HeightSize = this.TabTreeItems.GetHeight();


                    // Size is capped at the display first, then the start is capped, then the
                    // start is pulled back so the whole box fits.
                    if (WidthSize > displayW)
                        WidthSize = displayW;

                    if (HeightSize > displayH)
                        HeightSize = displayH;

                    if (StartPointX > displayW)
                        StartPointX = displayW;

                    if (StartPointY > displayH)
                        StartPointY = displayH;

                    // Example with displayW 800 and width 100: a start X of 750 exceeds 700 and
                    // becomes 700, so the box ends at 799. Because the width was already capped at
                    // displayW, a box as wide as the display starts at 0.
                    if (StartPointX > displayW - WidthSize)
                    {
                        if (displayW - WidthSize < 0)
                            StartPointX = 0;
                        else
                            StartPointX = displayW - WidthSize;
                    }

                    // Same pull-back on the vertical axis, using displayH and the height.
                    if (StartPointY > displayH - HeightSize)
                    {
                        if (displayH - HeightSize < 0)
                            StartPointY = 0;
                        else
                            StartPointY = displayH - HeightSize;
                    }

                    // End corner is inclusive: start (700,20) with size 100 x 50 gives end
                    // (799,69), matching the width and height arithmetic used when the fields were
                    // filled.
                    System.Windows.Point PointStart = new System.Windows.Point(StartPointX, StartPointY);
                    System.Windows.Point PointEnd = new System.Windows.Point(WidthSize + StartPointX - 1, HeightSize + StartPointY - 1);

                    // Replaces the two corner points in place at indices 0 and 1, leaving any
                    // further points in the list untouched.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, PointStart);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, PointEnd);

                    // Applies the new corners to the wrapper as a top-left to bottom-right move
                    // and resize, taking group membership into account.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.TopLeftToBottomRight, true);

                    // Clears the panel selection before the dialog closes.
                    DrawPannel.SelectAllNone(true);

                    DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel rolls DrawData back to the snapshot taken in DrawLoad, undoing every
                    // edit made by any tab.
                    DrawData.SaveTempRestore();

                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the panel-meter page of the object help.
                    main.LoadDirectHelp("7.Graph_PanelMeter", MainWindow.HelpTypes.Object);
                }
            };

            // The preview wrapper is created here, after DrawLoad, and only ever draws DrawData.
            DrawDataExPreview = new GraphicPanelCircleEx();

            this.IMGPreview.Margin = new Thickness(3);
            // Preview drawing is hooked to the canvas's LowPaint event, so each Refresh call from
            // an editor repaints through IMGPreview_LowPaint.
            this.IMGPreview.LowPaint += IMGPreview_LowPaint;
            // Clipping keeps the preview drawing inside the canvas bounds.
            this.IMGPreview.ClipToBounds = true;
            this.IMGPreview.SnapsToDevicePixels = true;

            // Places the canvas in the tab tree's image-only preview area.
            this.TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.OnlyImage, this.IMGPreview);
        }

        /// <summary>
        /// Renders the current DrawData into the preview canvas using the graphics context supplied
        /// by the event.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // The target rectangle is inset by half of PreviewMargin on each side: a 300 x 200
            // canvas gives a 290 x 190 rectangle at (5,5).
            this.DrawDataExPreview.OnRenderDrawingPreview(this.IMGPreview, this.DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, this.IMGPreview.ActualWidth - PreviewMargin, this.IMGPreview.ActualHeight - PreviewMargin), true);
        }
        /// <summary>
        /// Restores the snapshot whenever the window closes with a false DialogResult, so edits are
        /// dropped on every path that does not end with OK.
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
