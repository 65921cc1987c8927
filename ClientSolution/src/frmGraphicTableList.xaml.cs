/*
 * Edits one graphic table list object in a tabbed property dialog and writes the accepted position
 * and size back to it. DrawLoad must run before the window loads: it keeps the object, its drawing
 * panel, the project data and the reference settings, and snapshots the table data with
 * SaveTempData. The Loaded handler builds the tab tree, creating each tab's editor the first time
 * that tab is selected, fills the position and size fields from the object's first two points, and
 * wires the OK, Cancel and Help buttons. OK checks the no-permission window and the object size,
 * clamps the rectangle to the target display and applies it with TransMoveSize, while Cancel and a
 * false dialog result restore the snapshot. A separate preview object repaints the edited data
 * into an image canvas when the table, background or effect editors report a change.
 */
using DevExpress.Xpf.Core;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LibrarySolution;
using sydetro;
using sydetro.Type;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicTableList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicTableList : LibrarySolution.CustomWindows
    {
        /// <summary>
        /// Main window taken from PROJECTDEFINE.ClientMain; it is the owner passed to FormInit and
        /// the target of the Help button.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Object being edited; its Points list holds the start and end corners that the OK button
        /// overwrites.
        /// </summary>
        private GraphicTableListEx DrawDataEx;
        private MainDraw DrawPannel;
        private LibrarySolution.ProjectData Pdata;
        /// <summary>
        /// Table data that every tab editor loads and the preview draws; DrawLoad replaces this
        /// fresh instance with the edited object's DrawData whenever an object is passed.
        /// </summary>
        public GraphicTableList DrawData = new GraphicTableList();
        /// <summary>
        /// Reference settings looked up by key through ReferenceFileFunc for every tab, editor
        /// field and the auto-size flag; DrawLoad lets it stay null.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Shared by all tab branches: each one passes it by ref to IsShowUserControl together with
        /// its own host, so what the helper stores here carries over to the next tab switch.
        /// </summary>
        private FrameworkElement ShowUserControl = null; //표시용

        /*
         * 
         * 그래픽 데이터 미리보기
         * 
         */
        private GraphicTableListEx DrawDataExPreview;
        /// <summary>
        /// Created with the form so the editor callbacks can call Refresh on it before the preview
        /// is attached in the Loaded handler.
        /// </summary>
        private sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();

        /// <summary>
        /// Total inset around the preview drawing, split evenly per side: a 200 x 150 canvas is
        /// drawn into the rect (5, 5, 190, 140).
        /// </summary>
        double PreviewMargin = 10;


        /// <summary>
        /// Sets the localized labels for the default and expander groups of the tab tree, then
        /// titles the window and sizes it to 800 x 740 with the main window as owner.
        /// </summary>
        public FrmGraphicTableList()
        {
            // Must come first, because TabTreeItems is created by the XAML and is used on the next
            // lines.
            InitializeComponent();
            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장");
            // 창 초기화
            this.FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0084", "데이터 목록 보기"), new Size(800, 740), main);
        }

        /// <summary>
        /// Binds the dialog to the object being edited and snapshots its data; call it before
        /// showing the window, because the Loaded handler reads every field set here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicTableListEx m_DrawData, System.Windows.Rect Area, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // Project data is read from the drawing panel's "project" tag and supplies the target
            // machine, screen direction and the project passed to every editor.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Snapshot taken before any editor runs, so SaveTempRestore on Cancel or on a false
            // dialog result can undo all edits made in the tabs.
            DrawData.SaveTempData();

            // Tabs, buttons and preview are built only once the window has loaded, when the values
            // above are already in place.
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Builds the whole dialog: the tab list and its lazy editors, the reference-driven
        /// visibility of each tab and group, the position and size fields, the button actions and
        /// the preview canvas.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            //탭오더
            List<LibrarySolution.TabTreeItem> TabOrder = new List<LibrarySolution.TabTreeItem>();
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_TABLE, sydetro.iasm.Module.GetAppResource("__SYS_1929", "표서식"), "SET_TAB_TABLE.png", true, "SET_TAB_TABLE_2.png"));
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            TabOrder.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            // Called with the selected tab id; every branch first runs IsShowUserControl on that
            // tab's host and then builds the editor only when the host is still empty, so each
            // editor is created once and reused on later visits.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                // 선택 이벤트
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    //기본
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu1, ref this.ShowUserControl, Visibility.Collapsed);
                    // First visit to the base tab: a vertical stack of the name and description
                    // editor over the table list settings.
                    if (this.Menu1.Child == null)
                    {

                        StackPanel control = new StackPanel();
                        LibrarySolution.UIControlFunc.UserControlSET(control);
                        control.Orientation = Orientation.Vertical;

                        UserNameDesc Name = new UserNameDesc();
                        // Name and description are edited on DrawData.GraphicLayer, the same layer
                        // whose Background and FigureEffects the display and effect tabs use.
                        Name.Load(DrawData.GraphicLayer);
                        control.Children.Add(Name);

                        UserGraphicTableListSetting User = new UserGraphicTableListSetting();
                        User.Margin = new Thickness(0, 24, 0, 0);
                        // The five SET_DISPLAYTYPE calls pass the reference entries for the number
                        // display group and its fields before Load fills the control from Pdata
                        // and DrawData.
                        User.txtexnumberdisplay.SET_DISPLAYTYPE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_GROUPBOX));
                        User.txtexnumberdisplay.SET_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DISPLAYTYPE));
                        User.txtexnumberdisplay.SET_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_INTEGERNUMBER));
                        User.txtexnumberdisplay.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_DECIMALPOINTNUMBER));
                        User.txtexnumberdisplay.SET_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_DISPLAYTYPE_TOZEROSTRING));
                        User.Load(Pdata, DrawData);
                        control.Children.Add(User);
                        this.Menu1.Child = control;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_TABLE)
                {
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu2, ref this.ShowUserControl, Visibility.Collapsed);
                    if (this.Menu2.Child == null)
                    {
                        // Table tab: row and column counts, sort, line colour and thickness are
                        // set from reference entries, then the editor loads the table, number and
                        // character settings in TableList mode.
                        UserTableSetting User = new UserTableSetting();
                        LibrarySolution.UIControlFunc.UserControlSET(User);
                        User.SET_ROWNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_ROWNUMBER));
                        User.SET_COLUMNNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_COLUMNNUMBER));
                        User.SET_TABLESORT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TABLESORT));
                        User.SET_TABLELINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TABLELINECOLOR));
                        User.SET_TABLELINETHICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TABLELINETHICKNESS));
                        User.Load(Pdata, DrawData.Table, DrawData.NumberDefault, DrawData.CharDisplay, DrawDataRefs, UserTableSetting.TableTypes.TableList);
                        // Any table property change repaints the preview through IMGPreview's
                        // LowPaint handler.
                        User.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        this.Menu2.Child = User;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    //배경색
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu3, ref this.ShowUserControl, Visibility.Collapsed);
                    // Display tab: a single fill editor for the layer background inside a vertical
                    // stack.
                    if (this.Menu3.Child == null)
                    {
                        StackPanel control = new StackPanel();
                        LibrarySolution.UIControlFunc.UserControlSET(control);
                        control.Orientation = Orientation.Vertical;

                        UserFillPatternSetting User1 = new UserFillPatternSetting();
                        // RefControlSetting.FillSetting receives DrawDataRefs, the target machine
                        // and all of the background fill keys, covering fill type, gradient,
                        // pattern, image, vector, GIF, library, base shape, mask and blink.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, User1,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_TYPE,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_SOLIDFILL,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GRADIENT,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERN,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNFORECOLOR,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PATTERNBACKCOLOR,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBRARY,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_IMAGEIMAGESTRECH,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTORIMAGESTRECH,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFAULTLIBESTRECH,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_FIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_VECTOR_FIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_FIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_GIF_EDIT,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_DEFALUTLIB,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_PART_FIND,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPEFLATECOLOR,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BASESHAPETYPE,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_TYPE,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_MASK_PATTERN,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_USEED,
                                                                ReferenceFileFunc.GRAPHICTABLELIST_BACK_FILL_BLINK_SPEED
                                                                );

                        // LoadArray binds the editor to DrawData.GraphicLayer.Background, and each
                        // change it reports triggers a preview repaint.
                        User1.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        User1.EventPropertyChanged = (e) =>
                                       {
                                           IMGPreview.Refresh();
                                       };
                        control.Children.Add(User1);
                        this.Menu3.Child = control;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    //문자
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu4, ref this.ShowUserControl, Visibility.Collapsed);
                    // Character tab: vector and bitmap font fields plus blink are configured from
                    // reference entries before loading DrawData.CharDisplay.
                    if (this.Menu4.Child == null)
                    {
                        UserCharDisplaySetting control = new UserCharDisplaySetting();
                        RefControlSetting.CharDisplay(DrawDataRefs, Pdata.TargetMachine, control,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_FONTTYPE,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_VETOR_MARGIN,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BASE_BITMAP_MARGIN,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICTABLELIST_CHAR_BLINK_SPEED
                            );
                        // Loaded in OnlyDisplay mode with null as the third argument; this editor
                        // sets no EventPropertyChanged, so character edits do not refresh the
                        // preview here.
                        control.Load(Pdata, DrawData.CharDisplay, null, UserCharDisplaySetting.CharDisplayType.OnlyDisplay, true);
                        this.Menu4.Child = control;
                        // Unlike the other tabs, UserControlSET is applied to the host Menu4 after
                        // the child is set, not to the editor itself.
                        LibrarySolution.UIControlFunc.UserControlSET(Menu4);

                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    //보안
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu_SECURITY, ref this.ShowUserControl, Visibility.Collapsed);
                    if (this.Menu_SECURITY.Child == null)
                    {
                        // Security tab: a UserCommonSetting limited to the Auth view of
                        // DrawData.Common, whose CMAuth values the OK button checks.
                        UserCommonSetting control = new UserCommonSetting();
                        LibrarySolution.UIControlFunc.UserControlSET(control);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, control,
                            ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Only the Auth view is listed, so this instance shows the permission
                        // settings alone.
                        control.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> {
                            UserCommonSetting.CommonSettingViews.Auth,
                        });
                        this.Menu_SECURITY.Child = control;
                    }

                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    //인터락
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu_INTERLOCK, ref this.ShowUserControl, Visibility.Collapsed);
                    if (this.Menu_INTERLOCK.Child == null)
                    {
                        // Interlock tab: a second UserCommonSetting on the same DrawData.Common,
                        // limited to the Visble view and configured from the interlock display
                        // keys.
                        UserCommonSetting control = new UserCommonSetting();
                        LibrarySolution.UIControlFunc.UserControlSET(control);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, control,
                            ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_AREANUMBER);

                        control.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> {
                            UserCommonSetting.CommonSettingViews.Visble,
                        });
                        this.Menu_INTERLOCK.Child = control;
                    }

                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    //스크립트
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu_SCRIPT, ref this.ShowUserControl, Visibility.Collapsed);

                    if (this.Menu_SCRIPT.Child == null)
                    {
                        // Script tab: input and output script fields are configured from reference
                        // entries, then loaded from DrawData.Common without a view list.
                        UserScriptSetting control = new UserScriptSetting();
                        LibrarySolution.UIControlFunc.UserControlSET(control);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, control,
                            ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_USE);

                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, control,
                            ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_USE);

                        control.Load(Pdata, DrawData.Common);
                        this.Menu_SCRIPT.Child = control;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    //공통효과
                    LibrarySolution.UIControlFunc.IsShowUserControl(this.Menu7, ref this.ShowUserControl, Visibility.Collapsed);
                    if (this.Menu7.Child == null)
                    {
                        // Common effect tab: shadow and blink settings from reference entries,
                        // bound to DrawData.GraphicLayer.FigureEffects.
                        UserCommEffectSet control = new UserCommEffectSet();
                        LibrarySolution.UIControlFunc.UserControlSET(control);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, control,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_USED,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_GROUPBOX,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_COLOR,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DISTANCE,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DIRECT,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_GROUPBOX,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_USEED,
                                                                            ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_SPEED);

                        control.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        // Effect changes repaint the preview, as the table and background editors
                        // do.
                        control.EventPropertyChanged = (exx) =>
                                                       {
                                                           IMGPreview.Refresh();
                                                       };
                        this.Menu7.Child = control;
                    }

                }
            };
            // Loads the eight tabs and selects the base tab first.
            TabTreeItems.Load(TabOrder, PROJECTDEFINE.ObjectTab_BASE);
            // Each SETControl passes one tab's reference entry; the two calls after these do the
            // same for the default and expander groups.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_TABLE), PROJECTDEFINE.ObjectTab_TABLE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_GROUP_EXPANDER));

            //화면 크기
            int displayW = 0, displayH = 0;

            // In portrait mode the machine resolution is swapped, so an 800 x 480 machine gives
            // displayW 480 and displayH 800; these bounds are used again by the OK button.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Portrait)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }


            //데이터 표시
            if (DrawDataEx.Points.Count >= 2)
            {
                // Point 0 is the start corner and point 1 the end corner; the X and Y fields also
                // receive the display size.
                Point SPos = DrawDataEx.Points[0];
                Point EPos = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(SPos.X.ToString(), displayW);
                TabTreeItems.SetPointY(SPos.Y.ToString(), displayH);
                // Width and height count the end pixel as well: start (10, 20) and end (109, 69)
                // give width 100 and height 50.
                TabTreeItems.SetWidth((EPos.X.ToInteger() - SPos.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((EPos.Y.ToInteger() - SPos.Y.ToInteger() + 1).ToString());
            }

            // The numbers 0, 1 and 2 are the indexes that ButtonClickEvent receives for OK, Cancel
            // and Help.
            List<NameValue> buttonlist = new List<NameValue>();
            buttonlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인"), 0));
            buttonlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소"), 1));
            buttonlist.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말"), 2));

            this.Buttons.Load(buttonlist);
            this.Buttons.ButtonClickEvent = (int btnindex) =>
            {
                // OK: the permission window check and the size check can each stop here and leave
                // the dialog open before anything is written back.
                if (btnindex == 0)
                {
                    //보안
                    if (DrawData.Common.CMAuth != null)
                    {
                        // When a no-permission window is enabled, its window id is passed to
                        // ScreenFunc.ScreenNoExist; a false result shows the error and switches to
                        // the security tab so the value can be changed.
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, LibrarySolution.ScreenType.Window) == false)
                            {
                                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                                this.TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;

                            }
                        }
                    }



                    // CheckSizeInvaild shows its own message when the object is larger than the
                    // screen, and the dialog stays open.
                    if (CheckSizeInvaild() == false) return;

                    //확인
                    double sx = this.TabTreeItems.GetPointX();
                    // The entered position and size are clamped to displayW and displayH from the
                    // Loaded handler, with portrait already taken into account.
                    double sy = this.TabTreeItems.GetPointY();
                    double ex = this.TabTreeItems.GetWidth();
                    double ey = this.TabTreeItems.GetHeight();
                    // Width and height are capped first, so displayW - ex and displayH - ey are
                    // never negative when the start point is fitted below.
                    if (ex > (double)displayW) ex = (double)displayW;
                    if (ey > (double)displayH) ey = (double)displayH;

                    //넘는거 방지
                    if (sx > displayW) sx = displayW;
                    if (sy > displayH) sy = displayH;

                    // The start is moved back until the rectangle fits: with displayW 800, sx 750
                    // and ex 100, sx becomes 700 and the end X is 799.
                    if (sx > displayW - ex)
                    {
                        if (displayW - ex < 0) sx = 0;
                        else sx = displayW - ex;
                    }

                    if (sy > displayH - ey)
                    {
                        if (displayH - ey < 0) sy = 0;
                        else sy = displayH - ey;
                    }
                    Point PosS = new Point(sx, sy);
                    // The end corner is inclusive, matching the width and height that the Loaded
                    // handler computed as end - start + 1.
                    Point PosE = new Point(ex + sx - 1, ey + sy - 1);

                    // Points 0 and 1 are replaced in place and any later points are kept; this
                    // relies on the object having at least two points.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, PosS);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, PosE);
                    // TransMoveSize applies the new corners to the object, passing whether it
                    // belongs to a group.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup);

                    // Clears the panel selection before closing with a true result, so the Closed
                    // handler keeps the edits.
                    DrawPannel.SelectAllNone(true);
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    //취소
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the data list page as object help in the main window.
                    main.LoadDirectHelp("12.DataList", MainWindow.HelpTypes.Object);
                }
            };

            //미리보기
            DrawDataExPreview = new GraphicTableListEx();
            // The preview object is a separate GraphicTableListEx used only to render DrawData;
            // the edited object is never drawn here.
            IMGPreview.Margin = new Thickness(3);
            // LowPaint is where the canvas gets its drawing, and the editors' IMGPreview.Refresh
            // calls lead back to it.
            IMGPreview.LowPaint += new sydetro.Wpf.Graph.ImageCanvas.DrawOnRenderHandler(IMGPreview_LowPaint);
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Places the canvas in the tab tree's preview area.
            TabTreeItems.Preview(LibrarySolution.WindowsTabTreeview.PreviewMode.Preview, IMGPreview);
        }

        /// <summary>
        /// Renders the current DrawData, including edits not yet accepted, into the canvas inset by
        /// PreviewMargin.
        /// </summary>
        private void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            // The rect shrinks with the canvas, so a canvas smaller than 10 pixels in either
            // direction gives a negative size.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Returns false, after showing a message, when the table would be wider or taller than the
        /// screen stored in the drawing panel's "screen" tag.
        /// </summary>
        private bool CheckSizeInvaild()
        {
            bool isvaild = true;
            double ObjectWidth = 0;
            double ObjectHeight = 0;

            // With auto drawing set in the reference settings, DataTableFunc sizes the table from
            // its number, table and character settings.
            if (ReferenceFileFunc.GetRefDefalutBool(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_AUTODRAWING))
            {
                // AutoWidth is used as the total width, while AutoHeight is used as the height of
                // one row and is multiplied by the row count further down.
                ObjectWidth = DataTableFunc.AutoWidth(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);
                ObjectHeight = DataTableFunc.AutoHeight(Pdata, DrawData.NumberDefault, DrawData.Table, DrawData.CharDisplay);
            }
            else
            {
                // The manual branch measures the object's current Width and Height, not the size
                // typed in the dialog; width 300 with 4 columns gives a cellWidth of 75, which
                // adds back up to 300.
                double cellWidth = DrawDataEx.Width / DrawDataEx.DrawData.Table.ColumnWidth.Count;
                // With zero columns the loop does not run and ObjectWidth stays 0.
                for (int i = 0; i < DrawData.Table.ColumnWidth.Count; i++) ObjectWidth += cellWidth;
                int iTableCharSpace = 0;
                if (DrawData.Table.UseColumn) iTableCharSpace = 1;


                // The height is split over the data rows plus one header row when UseColumn is
                // set, so height 200 with 9 rows and a header gives 20 per row.
                ObjectHeight = DrawDataEx.Height / ((double)(DrawData.Table.RowNumber + iTableCharSpace));

            }

            // In manual mode this total width equals the object's Width.
            double displayW = ObjectWidth;
            int iTableCharSpace_ = 0;
            if (DrawData.Table.UseColumn) iTableCharSpace_ = 1;

            // Multiplies the per-row height by the same row count, so in manual mode the object's
            // Height comes back: 10 × 20 = 200.
            double displayH = (DrawData.Table.RowNumber + iTableCharSpace_) * ObjectHeight;
            // The limit is the screen data's width and height, not the machine resolution the OK
            // button clamps against.
            ScreenData screen = (ScreenData)DrawPannel.GetTag("screen");
            bool isBig = false;
            // Either dimension above the screen size is enough to reject the object.
            if (displayW > screen.ScreenWidth)
                isBig = true;
            if (displayH > screen.ScreenHeight)
                isBig = true;

            if (isBig)
            {
                sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1969", "오브젝트가 화면크기 보다 큽니다."), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                isvaild = false;
            }


            return isvaild;
        }

        //종료시
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // Restores the snapshot whenever the dialog closes with a false result; the OK path
            // sets true first, so accepted edits stay.
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
