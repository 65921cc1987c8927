/*
 * Runs a modal settings window for one pie-graph drawing object and writes the edits back to it.
 * DrawLoad must run before the window loads: it stores the panel, the object, its wrapper and the
 * reference table, and snapshots the object's state. The Loaded handler then builds the tab tree,
 * the position and size fields, the buttons and the live preview. Each tab's editor is built on
 * its first selection and edits the shared DrawData in place, so the preview repaints straight
 * from it. OK checks the data and then moves or resizes the wrapper, while Cancel or a false
 * DialogResult restores the snapshot.
 */
using System;
using System.Collections.Generic;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro.Type;
using System.Windows;
using System.Windows.Controls;
using sydetro.Wpf.Graph;
using System.Windows.Threading;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicPie.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicPie : CustomWindows
    {
        /// <summary>
        /// Owner window for this dialog and the host for help lookups, read once when the form is
        /// created.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Editing panel that owns the object; DrawLoad reads its "project" tag, and the ruler tab
        /// reads its "screen" tag.
        /// </summary>
        MainDraw DrawPannel;
        ProjectData Pdata;

        /// <summary>
        /// The object being edited. Its default instance is replaced in DrawLoad when a wrapper is
        /// passed, and every tab editor binds to this same instance.
        /// </summary>
        public GraphicPie DrawData = new GraphicPie();
        /// <summary>
        /// Reference entries looked up by the GRAPHICPIE_* keys and handed to each control's SET_
        /// methods and to the RefControlSetting helpers before the control loads.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Wrapper holding the object's on-screen points; the OK path rewrites its first two points
        /// and calls TransMoveSize on it.
        /// </summary>
        GraphicPieEx DrawDataEx;
        /// <summary>
        /// Separate wrapper used only to render DrawData into the preview canvas, so painting never
        /// touches the real object's geometry.
        /// </summary>
        GraphicPieEx DrawDataExPreview;

        public FrmGraphicPie()
        {
            // InitializeComponent must run first, because the tab tree and button controls used
            // below come from the XAML.
            InitializeComponent();

            // These labels name the two groups of tabs in the tree. The defaults here are the
            // fallback text for the resource keys.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
            this.TreeviewWidthSize = 140;

            // Sets the title, a fixed 820 by 740 size and the main window as owner.
            FormInit(Module.GetAppResource("__SYS_1220", "파이 그래프"), new System.Windows.Size(820, 740), main);
        }
        


        /// <summary>
        /// Must be called after construction and before the window is shown, because the Loaded
        /// handler reads every field set here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicPieEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The project data supplies the target machine, screen direction and common settings
            // that all tab editors need.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // When a wrapper is passed, its object becomes the one edited, so edits reach the
            // caller's object directly.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Points the wrapper back at the chosen object, so that TransMoveSize and the ruler
            // tab work on the same instance the tabs edit.
            DrawDataEx.ObjectData = DrawData;
            // Snapshot taken before any editor can change the object. SaveTempRestore on Cancel,
            // or on a false close, rolls back to this state.
            DrawData.SaveTempData();

            // Subscribed here rather than in the constructor, so the handler only runs once the
            // fields above are set.
            this.Loaded += FrmLineSetting_Loaded;
        }

        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            //탭 버튼 초기화
            List<TabTreeItem> tabItems = new List<TabTreeItem>();
            // The fourth argument is true for the first three tabs and false for the remaining
            // six, which splits the tree into two sets. The BASE tab is also the one selected by
            // TabTreeItems.Load below.
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH, Module.GetAppResource("__SYS_0708", "서식"), "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png"));
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BACK, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));

            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_RULLERSETTING, Module.GetAppResource("__SYS_1909", "눈금수치표시"), "SET_TAB_RULLERSETTING.png", false, "SET_TAB_RULLERSETTING_2.png"));
            tabItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));

            // Called with the selected tab id each time the user picks a tab. Each branch first
            // shows that tab's host border, with ShowUserControl passed by ref so it always tracks
            // the visible host. It then builds the editor only while the host's Child is null, so
            // each editor is built once per window and keeps its edits when the user switches
            // tabs.
            TabTreeItems.TabItemSelectEvent = new Action<int>
            (
                delegate(int pos)
                {
                    #region 서식
                    // The base tab edits the object's name and the address with its minimum and
                    // maximum range.
                    if (pos == PROJECTDEFINE.ObjectTab_BASE)
                    {
                        UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                        if (Menu1.Child == null)
                        {
                            StackPanel MenuPanel = new StackPanel();
                            UIControlFunc.UserControlSET(MenuPanel);
                            MenuPanel.Orientation = Orientation.Vertical;

                            UserNameDesc UserName = new UserNameDesc();
                            UserName.Load(DrawData.GraphicLayer);
                            MenuPanel.Children.Add(UserName);

                            UserNumberTranserSetting UserNumberTranser = new UserNumberTranserSetting();
                            UserNumberTranser.Margin = new Thickness(0, 24, 0, 0);
                            // Reference entries are applied before Load, so that Load sees them
                            // when it fills the control.
                            UserNumberTranser.SET_NUMBERDATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_NUMBERDATATYPE));

                            UserNumberTranser.SET_START_DATA_KINDS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_START_DATA_KINDS));
                            UserNumberTranser.SET_START_DATA_STATIC(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_START_DATA_STATIC));

                            UserNumberTranser.SET_END_DATA_KINDS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_END_DATA_KINDS));
                            UserNumberTranser.SET_END_DATA_STATIC(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_END_DATA_STATIC));

                            // Limits address selection to the Bit, Word, WordByte and WordF device
                            // areas and to the MultiType value type. The address object is edited
                            // in place, and the OK path later validates it.
                            UserNumberTranser.Load(Pdata, DrawData.Address, new List<DeviceCodeArea> { DeviceCodeArea.Bit, DeviceCodeArea.Word, DeviceCodeArea.WordByte, DeviceCodeArea.WordF }, new List<NumberValueType> { NumberValueType.MultiType }, false);

                            // The two number-area fields are relabelled as minimum and maximum.
                            // The OK handler rejects a minimum that is greater than or equal to
                            // the maximum.
                            UserNumberTranser.txtnumberarea.FirstName = Module.GetAppResource("__SYS_0703", "최소값");
                            UserNumberTranser.txtnumberarea.SecondName = Module.GetAppResource("__SYS_0704", "최대값");

                            MenuPanel.Children.Add(UserNumberTranser);
                            Menu1.Child = MenuPanel;
                        }
                    }
                    else if (pos == PROJECTDEFINE.ObjectTab_GRAPH)
                    {
                        UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
                        if (Menu2.Child == null)
                        {
                            // The format tab edits pie shape, ruler ticks, outline and blink
                            // options through one composite control.
                            UserGraphicPie MenuPanel = new UserGraphicPie();
                            UIControlFunc.UserControlSET(MenuPanel);

                            MenuPanel.SET_GRAPHICPIE_VALUESTARTLOCATIONDIRECT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_VALUESTARTLOCATIONDIRECT));
                            MenuPanel.SET_GRAPHICPIE_PIESHAPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_PIESHAPE));
                            MenuPanel.SET_GRAPHICPIE_PIESHAPE_ELLIPSE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_PIESHAPE_ELLIPSE));
                            MenuPanel.SET_GRAPHICPIE_PIESHAPE_HALFE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_PIESHAPE_HALF));
                            MenuPanel.SET_GRAPHICPIE_PIESHAPE_QUARTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_PIESHAPE_QUARTER));
                            MenuPanel.SET_GRAPHICPIE_PIESHAPE_QUARTERTHREE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_PIESHAPE_QUARTERTHREE));
                            
                            MenuPanel.SET_GRAPHICPIE_RULLER_COLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_COLOR));
                            MenuPanel.SET_GRAPHICPIE_RULLER_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_THICKNESS));
                            MenuPanel.SET_GRAPHICPIE_RULLER_LENGTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_LENGTH));
                            MenuPanel.SET_GRAPHICPIE_RULLER_SMALLLENGTH(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_SMALLLENGTH));
                            MenuPanel.SET_GRAPHICPIE_RULLER_LARGECOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_LARGECOUNT));
                            MenuPanel.SET_GRAPHICPIE_RULLER_SMALLCOUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_SMALLCOUNT));

                            MenuPanel.SET_GRAPHICPIE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_GROUPBOX));

                            MenuPanel.SET_GRAPHICPIE_USEPIEOUTLINE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_USEPIEOUTLINE));
                            MenuPanel.SET_GRAPHICPIE_PIEOUTLINECOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_PIEOUTLINECOLOR));

                            MenuPanel.SET_GRAPHICPIE_RULLERAXIS_FILL_BLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_GROUPBOX));
                            MenuPanel.SET_GRAPHICPIE_RULLERAXIS_FILL_BLINK_USEED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_USEED));
                            MenuPanel.SET_GRAPHICPIE_RULLERAXIS_FILL_BLINK_SPEED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_RULLER_RULLERAXIS_FILL_BLINK_SPEED));

                            // Load comes after all SET_ calls, so the reference settings are in
                            // place when the control reads DrawData.
                            MenuPanel.Load(Pdata, DrawData);

                            // Any property change only repaints the preview. The control has
                            // already written the value into DrawData, which IMGPreview_LowPaint
                            // draws from.
                            MenuPanel.EventPropertyChanged = delegate(GraphicPie exx)
                            {
                                IMGPreview.Refresh();
                            };

                            Menu2.Child = MenuPanel;
                        }
                    }
                    #endregion
                    #region FillSetting	
                    else if (pos == PROJECTDEFINE.ObjectTab_BACK)
                    {
                        UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Hidden);
                        if (Menu4.Child == null)
                        {
                            StackPanel MenuPanel = new StackPanel();
                            UIControlFunc.UserControlSET(MenuPanel);
                            MenuPanel.Orientation = Orientation.Vertical;

                            UserFillPatternSetting FillPatternSetting = new UserFillPatternSetting();
                            // Applies the full set of background-fill reference keys to the fill
                            // control before it loads, covering solid, gradient, pattern, image,
                            // vector, GIF, part, shape, mask and blink options.
                            RefControlSetting.FillSetting(
                                DrawDataRefs, Pdata.TargetMachine, FillPatternSetting,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERN,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBRARY,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFAULTLIBESTRECH,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_FIND,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_VECTOR_FIND,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_GIF_EDIT,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_DEFALUTLIB,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_PART_FIND,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BASESHAPETYPE,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_MASK_PATTERN,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_BACK_FILL_BLINK_SPEED);

                            // Loads the background as an array of two fill states named BITOFF and
                            // BITON, edited in place on DrawData.GraphicLayer.Background.
                            FillPatternSetting.LoadArray(Pdata, DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });
                            FillPatternSetting.EventPropertyChanged = delegate(List<FillSetting> e)
                            {
                                IMGPreview.Refresh();
                            };

                            MenuPanel.Children.Add(FillPatternSetting);

                            UserLineSetting FrameSettingControl = new UserLineSetting();
                            FrameSettingControl.Margin = new Thickness(0, 24, 0, 0);
                            // Shows the "use frame" toggle with a custom title, so the frame can
                            // be turned on or off from this control.
                            FrameSettingControl.IsUseLineShow = true;
                            FrameSettingControl.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용");
                            RefControlSetting.LineSetting(
                                DrawDataRefs, Pdata.TargetMachine, FrameSettingControl,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_COLOR,
                                ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_LINESTYLE,
                                 ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_GROUPBOX,
                                 ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_BACK_FREAME_BLINK_SPEED);

                            // Binds the editor to the object's outline list, so frame edits change
                            // DrawData directly.
                            FrameSettingControl.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                            FrameSettingControl.EventPropertyChanged = delegate (sydetro.Type.HwCommList<LineSetting> e)
                            {
                                IMGPreview.Refresh();
                            };

                            MenuPanel.Children.Add(FrameSettingControl);
                            Menu4.Child = MenuPanel;
                        }
                    }
                    #endregion

                    #region Security
                    else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                    {
                        UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden);
                        if (Menu_SECURITY.Child == null)
                        {
                            // The security tab uses the shared common-settings control, limited to
                            // the Auth view. The OK handler later checks the no-auth window id
                            // this tab sets.
                            UserCommonSetting MenuPanel = new UserCommonSetting();
                            UIControlFunc.UserControlSET(MenuPanel);

                            RefControlSetting.Security_Auth(DrawDataRefs,
                                Pdata.TargetMachine, MenuPanel,
                                 ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_GROUPBOX,
                                 ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USESAVEHIDE,
                                 ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICPIE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                            MenuPanel.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Auth });

                            Menu_SECURITY.Child = MenuPanel;
                        }
                    }
                    #endregion

                    #region Interlock
                    else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                    {
                        UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden);
                        if (Menu_INTERLOCK.Child == null)
                        {
                            UserCommonSetting MenuPanel = new UserCommonSetting();
                            UIControlFunc.UserControlSET(MenuPanel);

                            RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, MenuPanel,
                                ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_USECONDITION,
                                ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_BITNUMBER,
                                ReferenceFileFunc.GRAPHICPIE_INTERLOCK_DISPLAY_AREANUMBER);

                            // Gives the interlock editor the object's own address as its default
                            // word area; this must be set before Load reads it.
                            MenuPanel.WordAreaDefaultData = DrawData.Address.AddressInfo;
                            // Only the visibility view is shown. Interlock settings live in
                            // DrawData.Common, which the security, offset and script tabs also
                            // edit.
                            MenuPanel.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Visble });

                            Menu_INTERLOCK.Child = MenuPanel;
                            
                        }
                    }
                    #endregion

                    #region Offset

                    else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                    {
                        UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Hidden);
                        if (Menu_OFFSET.Child == null)
                        {
                            UserCommonSetting MenuPanel = new UserCommonSetting();
                            UIControlFunc.UserControlSET(MenuPanel);

                            // The offset tab only applies a group box and a use-offset reference
                            // before loading the Offset view of the common settings.
                            RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, MenuPanel,
                                ReferenceFileFunc.GRAPHICPIE_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_OFFSET_USEOFFSET);

                            MenuPanel.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { UserCommonSetting.CommonSettingViews.Offset });

                            Menu_OFFSET.Child = MenuPanel;
                        }
                    }
                    #endregion

                    #region Script

                    else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                    {
                        UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Hidden);
                        if (Menu_SCRIPT.Child == null)
                        {
                            UserScriptSetting MenuPanel = new UserScriptSetting();
                            UIControlFunc.UserControlSET(MenuPanel);

                            // Input and output script references are both applied to the same
                            // control before it loads the object's common settings.
                            RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, MenuPanel,
                                ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_SCRIPT_INPUT_USE);
                            RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, MenuPanel,
                                ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPIE_SCRIPT_OUTPUT_USE);

                            MenuPanel.Load(Pdata, DrawData.Common);
                            Menu_SCRIPT.Child = MenuPanel;
                        }

                    }
                    #endregion

                    #region AutoCreate
                    else if (pos == PROJECTDEFINE.ObjectTab_RULLERSETTING)
                    {
                        UIControlFunc.IsShowUserControl(this.Menu_RullerSetting, ref ShowUserControl, Visibility.Hidden);
                        if (Menu_RullerSetting.Child == null)
                        {
                            // The ruler-number tab works on the object key, the wrapper, the
                            // current screen (the panel's "screen" tag) and the panel itself, not
                            // only on DrawData.
                            UserRullerNumberAutoCreate userRulerNumber = new UserRullerNumberAutoCreate();
                            UIControlFunc.UserControlSET(userRulerNumber);
                            userRulerNumber.Load(ObjectList.GraphicPie, Pdata, DrawData.GraphicLayer.ObjectKey, DrawDataEx, ((ScreenData)DrawPannel.GetTag("screen")), DrawPannel);

                            Menu_RullerSetting.Child = userRulerNumber;
                        }
                    }
                    #endregion

                    #region CommonEffect
                    else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                    {
                        UIControlFunc.IsShowUserControl(Menu8, ref ShowUserControl, Visibility.Hidden);
                        if (Menu8.Child == null)
                        {
                            // The common-effect tab edits shadow and blink effects on the layer's
                            // FigureEffects and repaints the preview on each change.
                            UserCommEffectSet MenuPanel = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(MenuPanel);

                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, MenuPanel,
                                ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DISTANCE,
                                ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPIE_COMMEFFECT_BLINK_SPEED);

                            MenuPanel.Load(DrawData.GraphicLayer.FigureEffects, Pdata);

                            MenuPanel.EventPropertyChanged = delegate(CommonEffect exx)
                            {
                                IMGPreview.Refresh();
                            };

                            Menu8.Child = MenuPanel;
                        }
                    }
                    #endregion
                });
            // Loads the nine tabs and selects the BASE tab first. This selection goes through
            // TabItemSelectEvent, so the event must be assigned before this call.
            this.TabTreeItems.Load(tabItems, PROJECTDEFINE.ObjectTab_BASE);
            // Applies a reference entry to each tab item by id. The key names do not always match
            // the tab names: TAB_GRAPHIC goes to the GRAPH tab, TAB_DIAPLY to BACK, and
            // TAB_AUTOCREATE to RULLERSETTING.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_GRAPHIC), PROJECTDEFINE.ObjectTab_GRAPH);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_AUTOCREATE), PROJECTDEFINE.ObjectTab_RULLERSETTING);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);

            // Reference entries for the two tab groups named in the constructor.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPIE_GROUP_EXPANDER));

            // Screen size in the editor's frame, used both to bound the position fields and to
            // clamp the OK result.
            int displayW = 0;
            int displayH = 0;

            // A vertical screen swaps the machine's width and height. For example, an 800 by 480
            // target in vertical mode gives displayW 480 and displayH 800.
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

            // The first two points are the top-left and bottom-right corners, both inclusive,
            // which is why one is added to each span. For example, corners (10,20) and (109,69)
            // give width 100 and height 50.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger() + 1).ToString());
            }

            // The button indexes 0, 1 and 2 are the values matched in ButtonClickEvent below: OK,
            // Cancel and Help.
            List<NameValue> btns = new List<NameValue>();
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            btns.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));

            Buttons.Load(btns);
            Buttons.ButtonClickEvent = new Action<int>
            (
                delegate(int btnindex)
                {
                    // OK path. Each failed check shows a message and returns, so the window stays
                    // open with the edits kept.
                    if (btnindex == 0)
                    {
                        //보안 권한없음 시 창번호가 존재하지 않으면 에러 
                        if(DrawData.Common.CMAuth != null)
                        {
                            if (DrawData.Common.CMAuth.UseNoAuthWindow == true)
                            {
                                if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Display) == false)
                                {
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                    TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                    return;
                                }
                            }
                        }

                        // The range check runs only when both ends are fixed values. When either
                        // end uses another value type, the range is not checked here.
                        if(DrawData.Address.NumberArea != null)
                        {
                            if(DrawData.Address.NumberArea.StartValue.ValueType == NumberValueType.Fixed && DrawData.Address.NumberArea.EndValue.ValueType == NumberValueType.Fixed)
                            {
                                // Each fixed value is stored as bytes, so it is turned into a
                                // number string and then a double before comparing.
                                double mindata = ExtensionString.ToDouble(DisplayFunc.BytesToStringNumberData(DrawData.Address.NumberArea.StartValue));
                                double maxdata = ExtensionString.ToDouble(DisplayFunc.BytesToStringNumberData(DrawData.Address.NumberArea.EndValue));
                                
                                // An equal minimum and maximum also fails. For example, min 100
                                // with max 100 is rejected, and min 0 with max 100 passes.
                                if (mindata >= maxdata)
                                {
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1911", "최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                    return;
                                }

                                if (mindata >= maxdata)
                                {
                                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1911", "최대값은 최소값 보다 커야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                                    return;
                                }
                            }
                        }

                        // The middle value is cleared on every OK before the geometry is applied.
                        DrawData.Address.MiddleValue = null;
                        
                        double dXPos = TabTreeItems.GetPointX();
                        double dYPos = TabTreeItems.GetPointY();

                        double dWidth = TabTreeItems.GetWidth();
                        double dHeight = TabTreeItems.GetHeight();

                        // Clamps the size to the screen first, so the position fix below is
                        // measured against a size that fits.
                        if (dWidth > displayW) dWidth = displayW;
                        if (dHeight > displayH) dHeight = displayH;

                        if (dXPos > displayW) dXPos = displayW;
                        if (dYPos > displayH) dYPos = displayH;

                        // Pulls the object back inside the right edge. For example, with displayW
                        // 800 and width 300, an X of 600 is beyond 500 and becomes 500.
                        if (dXPos > (displayW - dWidth))
                        {
                            if ((displayW - dWidth) < 0) dXPos = 0;
                            else dXPos = displayW - dWidth;
                        }

                        // Same rule on the vertical axis. With displayH 480 and height 100, a Y of
                        // 450 becomes 380.
                        if (dYPos > (displayH - dHeight))
                        {
                            if ((displayH - dHeight) < 0) dYPos = 0;
                            else dYPos = displayH - dHeight;
                        }

                        Point p1 = new Point(dXPos, dYPos);
                        // The bottom-right corner is inclusive, matching the plus one used when
                        // the fields were filled. For example, X 500 and width 300 give a right
                        // edge of 799.
                        Point p2 = new Point(((dWidth + dXPos) - 1), ((dHeight + dYPos) - 1));

                        // Replaces the two corners in place and keeps their order, so the list
                        // must already hold at least two points; any later points are left
                        // untouched.
                        DrawDataEx.Points.RemoveAt(0);
                        DrawDataEx.Points.Insert(0, p1);
                        DrawDataEx.Points.RemoveAt(1);
                        DrawDataEx.Points.Insert(1, p2);
                         
                        // Applies the new corners to the wrapper, passing its group membership and
                        // the currently selected group as the grouping scope.
                        DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.CurrentSelectGroup, true);
                        // Clears the panel's selection once the object has been moved or resized.
                        DrawPannel.SelectAllNone(true);
                     
                        this.DialogResult = true;
                        this.Close();
                    }
                    else if (btnindex == 1)
                    {
                        // Rolls the object back to the snapshot from DrawLoad before closing,
                        // undoing every in-place tab edit.
                        DrawData.SaveTempRestore();
                        this.DialogResult = false;
                        this.Close();
                    }
                    else if (btnindex == 2)
                    {
                        // Opens the help page for the pie-graph object topic.
                        main.LoadDirectHelp("7.Graph_Pie", MainWindow.HelpTypes.Object);
                    }
                });

            //프리뷰
            DrawDataExPreview = new GraphicPieEx();

            IMGPreview.Margin = new Thickness(3);
            // LowPaint triggers IMGPreview_LowPaint; the tab editors call IMGPreview.Refresh after
            // each change so the preview redraws.
            IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler(IMGPreview_LowPaint);

            // Keeps preview drawing inside the canvas, even when the object's settings would paint
            // past the canvas edges.
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Hands the canvas to the tab tree to show in absolute preview mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Absolute, IMGPreview);
        }

        /// <summary>
        /// Total inset around the preview drawing, split evenly between opposite sides.
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Draws the current DrawData into a rectangle inset by half the margin on each side. For
        /// example, a 200 by 150 canvas gives Rect(5, 5, 190, 140).
        /// </summary>
        void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            //프리뷰
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Created with the form, so it exists before the Loaded handler sets it up and subscribes
        /// to LowPaint.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();

        /// <summary>
        /// The tab host border now shown. IsShowUserControl updates it through ref when a tab is
        /// selected.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// A false DialogResult restores the snapshot taken in DrawLoad; OK sets it to true, so
        /// accepted edits are kept.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false) // cancel
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
