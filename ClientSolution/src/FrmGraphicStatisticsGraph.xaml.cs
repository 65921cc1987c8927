/*
 * Runs the property dialog for a statistics graph object on a drawing panel: callers construct it,
 * call DrawLoad with the panel, the object and its reference table, and then show it. DrawLoad
 * snapshots the object's settings and leaves all UI setup to the Loaded event. In that handler a
 * tab tree is filled, each tab's settings panel is built the first time the tab is selected, and
 * the position and size boxes are seeded from the object's first two points. The tab panels and
 * the preview canvas share DrawData, and change events from the panels redraw the preview. OK
 * checks the no-authority window, clamps the rectangle to the target screen and writes it back;
 * Cancel, or closing with DialogResult false, restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicStatisticsGraph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicStatisticsGraph : LibrarySolution.CustomWindows
    {
        /// <summary>
        /// The main window is cast from the global client reference and is used as the owner in
        /// FormInit and for the help call.
        /// </summary>
        private MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The wrapper object being edited; its Points hold the top-left and bottom-right corners
        /// that the OK handler rewrites.
        /// </summary>
        private GraphicStatisticsGraphEx DrawDataEx;
        /// <summary>
        /// Starts as a fresh instance so the field is never null, and is replaced by the wrapper's
        /// own settings when DrawLoad receives a wrapper.
        /// </summary>
        public GraphicStatisticsGraph DrawData = new GraphicStatisticsGraph();
        //------------------------
        private MainDraw DrawPannel;
        /// <summary>
        /// Project data taken from the panel's "project" tag; it supplies the target machine
        /// resolution, the screen direction and the screen list.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Reference table keyed by string; every GetRefInfo and RefControlSetting call reads its
        /// per-control setup from here.
        /// </summary>
        private System.Collections.Generic.SortedList<string, ReferenceStruct> DrawDataRefs;
        //------------------------
        private FrameworkElement ShowUserControl = null;
        //----------------
        private ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset around the preview drawing, split evenly between opposite sides.
        /// </summary>
        private double PreviewMargin = 10;
        /// <summary>
        /// A separate wrapper used only to render the preview, so drawing the preview never goes
        /// through the object on the panel.
        /// </summary>
        private GraphicStatisticsGraphEx DrawDataExPreview;

        /// <summary>
        /// The tab tree captions and the window title come from app resources, with the Korean text
        /// used as the fallback; the window is sized 800 by 740 and owned by the main window.
        /// </summary>
        public FrmGraphicStatisticsGraph()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
            FormInit(Module.GetAppResource("__SYS_0077", "통계그래프"), new Size(800, 740), main);
        }

        /// <summary>
        /// Must be called before the window loads, because the Loaded handler it subscribes reads
        /// Pdata, DrawDataRefs and DrawDataEx. SaveTempData runs here, before any panel can edit
        /// DrawData, so that SaveTempRestore later returns it to its state at entry.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicStatisticsGraphEx m_DrawData = null, System.Collections.Generic.SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The cast assumes the panel's "project" tag holds a ProjectData; a different type
            // would throw InvalidCastException here.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            // With a wrapper, the dialog edits that wrapper's settings object itself rather than
            // the default instance.
            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;
            //--tempData Save
            DrawData.SaveTempData();
            //------------
            this.Loaded += FrmLineSetting_Loaded;
        }

        //----------------------------------
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Eight tabs are listed, each with a resource caption and a pair of icons; the
            // PROJECTDEFINE constant is the key that the select event below compares against.
            List<TabTreeItem> listTabTreeItem = new List<TabTreeItem>();
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH, Module.GetAppResource("__SYS_0708", "서식"), "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png"));
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            listTabTreeItem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            //-----------------------------------
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                // Every branch follows one pattern: hand the tab's host to IsShowUserControl along
                // with the shared ShowUserControl reference, then build the host's content only
                // while Child is null. Returning to a tab therefore reuses the same panel and
                // keeps its edits.
                if (pos == PROJECTDEFINE.ObjectTab_BASE) //기본
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel stack = new StackPanel();
                        UIControlFunc.UserControlSET(stack);
                        stack.Orientation = Orientation.Vertical;
                        //--사용자명 설정
                        UserNameDesc select1 = new UserNameDesc();
                        // The name control is bound to the graphic layer, and the address control
                        // below is bound to DrawData.Address, so both work on parts of DrawData
                        // rather than on copies made here.
                        select1.Load(DrawData.GraphicLayer);
                        stack.Children.Add(select1);
                        //--사용자 어드레스
                        UserAdrressDataExtend objSetAddressData = new UserAdrressDataExtend();
                        objSetAddressData.Margin = new Thickness(0, 24, 0, 0);
                        objSetAddressData.SET_AddressNumberDataType(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_NUMBERDATATYPE));
                        // The address picker is limited to the Bit, Word, DWord and File device
                        // areas, and NONE is the only number value type passed.
                        objSetAddressData.Load(Pdata, DrawData.Address, new List<DeviceCodeArea> { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.File }, new List<NumberValueType> { NumberValueType.NONE }, false);
                        stack.Children.Add(objSetAddressData);
                        //===============
                        Menu1.Child = stack;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_GRAPH) //서식
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        UserGraphicStatisticsGraph select1 = new UserGraphicStatisticsGraph();
                        UIControlFunc.UserControlSET(select1);
                        select1.SET_GRAPHICSTATISTICSGRAPH_GRAPHTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_GRAPHTYPE));
                        select1.SET_GRAPHICSTATISTICSGRAPH_AREACOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREACOUNT));
                        select1.SET_GRAPHICSTATISTICSGRAPH_AREAUSEBORDER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREAUSEBORDER));
                        select1.SET_GRAPHICSTATISTICSGRAPH_AREABORDERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_AREABORDERCOLOR));
                        // The format panel receives the whole DrawData and the reference table,
                        // and each property change repaints the preview through
                        // IMGPreview.Refresh, which raises LowPaint.
                        select1.Load(Pdata, DrawData, DrawDataRefs);
                        select1.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu2.Child = select1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY) //표시
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
                    if (Menu4.Child == null)
                    {
                        StackPanel stack = new StackPanel();
                        UIControlFunc.UserControlSET(stack);
                        stack.Orientation = Orientation.Vertical;
                        //--도형색
                        UserFillPatternSetting fillsetting = new UserFillPatternSetting();
                        // The background fill panel is configured entirely from reference keys:
                        // group box, fill types, image, vector, GIF and library sources, base
                        // shape, mask and blink settings.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, fillsetting, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FILL_BLINK_SPEED);
                        // The fill panel edits GraphicLayer.Background, so the preview refresh
                        // below shows fill changes right away.
                        fillsetting.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        fillsetting.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stack.Children.Add(fillsetting);
                        //--테두리선
                        UserLineSetting linesetting = new UserLineSetting();
                        linesetting.Margin = new Thickness(0, 24, 0, 0);
                        // The frame line panel shows its use checkbox with a "frame use" caption,
                        // and it edits GraphicLayer.OutLine.
                        linesetting.IsUseLineShow = true;
                        linesetting.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용");
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, linesetting, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_BACK_FREAME_BLINK_SPEED);
                        linesetting.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        linesetting.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stack.Children.Add(linesetting);
                        //===============
                        Menu4.Child = stack;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY) //보안
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
                    if (Menu_SECURITY.Child == null)
                    {
                        //--Common
                        UserCommonSetting select1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(select1);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, select1, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // The same UserCommonSetting control is used on the security, interlock
                        // and offset tabs, each time showing a single view (Auth, Visble or
                        // Offset) over the shared DrawData.Common.
                        select1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
                        Menu_SECURITY.Child = select1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK) //인터락
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting select1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(select1);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, select1, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_AREANUMBER);
                        // The interlock panel gets the object's own address as its default word
                        // area before Load is called.
                        select1.WordAreaDefaultData = DrawData.Address;
                        select1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });
                        Menu_INTERLOCK.Child = select1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET) //옵셋
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl);
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting select1 = new UserCommonSetting();
                        UIControlFunc.UserControlSET(select1);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, select1, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_USEOFFSET);
                        select1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
                        Menu_OFFSET.Child = select1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT) //스크립트
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting select1 = new UserScriptSetting();
                        UIControlFunc.UserControlSET(select1);
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, select1, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, select1, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_USE);
                        // Script input and output are both configured on one control bound to
                        // DrawData.Common.
                        select1.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = select1;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT) //공통효과
                {
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl);
                    if (Menu6.Child == null)
                    {
                        if (Menu6.Child == null)
                        {
                            UserCommEffectSet select1 = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(select1);
                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, select1, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DISTANCE,
                                ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_SPEED);
                            // The common effects (shadow and blink) edit
                            // GraphicLayer.FigureEffects, and each change refreshes the preview.
                            select1.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                            select1.EventPropertyChanged = (e) =>
                            {
                                IMGPreview.Refresh();
                            };
                            Menu6.Child = select1;
                        }
                    }
                }
            };
            // The event handler must be assigned before Load, since Load receives the base tab as
            // its initial selection.
            TabTreeItems.Load(listTabTreeItem, PROJECTDEFINE.ObjectTab_BASE);
            //--첫화면
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            // Applies the reference settings for each tab key, then for the default group and the
            // expander group.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_GRAPHIC), PROJECTDEFINE.ObjectTab_GRAPH);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_GROUP_EXPANDER));

            int displayW = 0;
            int displayH = 0;
            // In horizontal screen direction the machine's height and width are swapped, so
            // displayW and displayH give the size used for clamping. For example, a 800x480
            // machine gives displayW 480 and displayH 800.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Horizontal)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            //--x,y
            if (DrawDataEx.Points.Count >= 2)
            {
                // Width and height count both corner pixels. For example, p1 (10,20) and p2
                // (109,69) give width 109-10+1 = 100 and height 69-20+1 = 50.
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }

            //======================
            List<NameValue> listname = new List<NameValue>();
            listname.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            listname.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            listname.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(listname);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // Index 0 is OK, 1 is Cancel and 2 is Help, matching the NameValue list above.
                if (btnindex == 0)
                {
                    // When "no-authority window" is enabled, its window ID must exist as a Window
                    // screen. If it does not, the dialog shows a message, switches to the security
                    // tab and returns, so nothing is written back and the dialog stays open.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."),
                                    MessageBoxButton.OK, MessageBoxImage.Hand);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }
                    //--위치
                    double x = TabTreeItems.GetPointX();
                    // The values typed in the tab tree are clamped to the display, first size and
                    // origin separately and then together so the rectangle fits.
                    double y = TabTreeItems.GetPointY();
                    double width = TabTreeItems.GetWidth();
                    double height = TabTreeItems.GetHeight();
                    if (width > displayW) width = displayW;
                    if (height > displayH) height = displayH;
                    if (x > displayW) x = displayW;
                    if (y > displayH) y = displayH;
                    //--
                    if (x > (displayW - width))
                    {
                        // Example with displayW 480: x 450 and width 100 gives 450 > 380, so x
                        // becomes 380. If width equals displayW after clamping, displayW - width
                        // is 0, so any positive x becomes 0.
                        if ((displayW - width) < 0) x = 0; else x = (displayW - width);
                    }
                    // The vertical clamp works the same way as the horizontal one, using displayH
                    // and height.
                    if (y > (displayH - height))
                    {
                        if ((displayH - height) < 0) y = 0; else y = (displayH - height);
                    }
                    //--
                    Point pt1 = new Point(x, y);
                    // The bottom-right corner uses the same inclusive count as the seeding above:
                    // x 380 and width 100 give 479.
                    Point pt2 = new Point(width + x - 1, height + y - 1);
                    // Each corner is replaced in place by removing and inserting at the same
                    // index. Replacing index 0 first keeps the list length, so index 1 still
                    // points at the second corner when it is replaced.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, pt1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, pt2);
                    // Applies the new corners to the wrapper, passing along its own group state,
                    // before the panel's selection is cleared and the dialog closes with a true
                    // result.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);
                    DrawPannel.SelectAllNone(true);
                    //--End
                    DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Restores the snapshot taken in DrawLoad, undoing everything the tab panels
                    // wrote into DrawData.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the object help page in the main window; the dialog stays open.
                    main.LoadDirectHelp("7.Graph_Statistics", MainWindow.HelpTypes.Object);
                }
            };

            //--Preview
            DrawDataExPreview = new GraphicStatisticsGraphEx();
            // The preview canvas gets a 3 px margin and clipping so drawing stays inside it. It is
            // painted through LowPaint and placed in the tab tree's normal preview area.
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Normal, IMGPreview);
        }

        //--IMGPreview
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Renders DrawData into a rectangle inset by half of PreviewMargin on each side. For
            // example, a 300x200 canvas gives Rect(5, 5, 290, 190). The canvas must be at least
            // PreviewMargin in each dimension, since Rect rejects a negative size.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        //----------------------------------
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // DialogResult is a nullable bool, so this matches only an explicit false and not
            // null. OK sets true first, so a confirmed edit is never rolled back here.
            if (this.DialogResult == false)
            {
                //--tempData Restore
                DrawData.SaveTempRestore();
                //------------
            }
        }
    }
}
