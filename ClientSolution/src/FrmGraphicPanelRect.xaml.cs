/*
 * A settings dialog for one bar-graph object (the window title resource is marked 막대 그래프).
 * DrawLoad must be called after construction and before the window loads: it stores the panel, the
 * object wrapper and the reference table, takes the project from the panel's "project" tag, and
 * snapshots the edited data. The Loaded handler builds the tab list and a selection handler that
 * creates each tab's editor the first time it is shown. It also fills the position and size fields
 * from the wrapper's two points, sets up the OK, Cancel and Help buttons, and attaches a preview
 * canvas that redraws DrawData when the graph, display or effect tabs report a change. OK
 * validates, clamps the rectangle to the display and writes it back through TransMoveSize; Cancel,
 * or any close that leaves DialogResult false, restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Core;
using sydetro; 
using sydetro.Type;
using LibrarySolution;
using sydetro.Wpf.Graph;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicPanelRect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicPanelRect : CustomWindows
    {
        /// <summary>
        /// The main window, read from PROJECTDEFINE.ClientMain when the form is constructed; it is
        /// the owner passed to FormInit and the target of the help request.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The drawing panel given to DrawLoad. Its "project" and "screen" tags supply the project
        /// and screen data, and OK calls SelectAllNone on it.
        /// </summary>
        GraphicDrawingPannelLibrary.MainDraw DrawPannel;
        /// <summary>
        /// Project data taken from the panel's "project" tag. It gives the target machine
        /// resolution and screen direction, and it is passed to every child editor's Load.
        /// </summary>
        ProjectData Pdata;
        /// <summary>
        /// The data every tab edits. When DrawLoad receives a wrapper, this becomes that wrapper's
        /// own DrawData instance, so edits go straight into the object and Cancel depends on
        /// SaveTempRestore to undo them.
        /// </summary>
        public GraphicPanelRect DrawData = new GraphicPanelRect(); //편집본 데이터
   
        /// <summary>
        /// Each SET_ call and each RefControlSetting helper receives entries looked up from this
        /// table by a ReferenceFileFunc key.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;    /// 컨트롤 관련 공통 리소스 참조

        /// <summary>
        /// The object's wrapper. Points[0] and Points[1] are its start and end corners; OK reads
        /// and rewrites them and then applies them with TransMoveSize.
        /// </summary>
        GraphicPanelRectEx DrawDataEx;                       /// 원본 데이터
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab selection, so the helper
        /// can keep its record of the shown tab content between calls.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// A separate wrapper created in the Loaded handler and used only to render the preview, so
        /// preview drawing does not go through DrawDataEx.
        /// </summary>
        GraphicPanelRectEx DrawDataExPreview; //미리보기 Control

        /// <summary>
        /// Handed to TabTreeItems.Preview. Its LowPaint event does the drawing, and the change
        /// callbacks of the tab editors call its Refresh.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas(); //미리보기

        /// <summary>
        /// The total inset in pixels, split evenly between the two sides. A 200x100 canvas is drawn
        /// into the rect (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// The constructor only sets labels, the 140-pixel tree width and an 820x740 window owned
        /// by main. The object data arrives later through DrawLoad.
        /// </summary>
        public FrmGraphicPanelRect()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038"); // 기본
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614"); // 확장
            TreeviewWidthSize = 140;

            base.FormInit(Module.GetAppResource("__SYS_1219"), new Size(820, 740), main); // 막대 그래프
        }


        /// <summary>
        /// 개체 설정 초기화
        /// </summary>
        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicPanelRectEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            // All four fields must be set here before Loaded fires, because the Loaded handler
            // reads every one of them without further checks.
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            //연속체 설정
            if (m_DrawData != null) DrawData = (GraphicPanelRect)m_DrawData.DrawData;

            // Points the wrapper's ObjectData at the same instance the tabs edit, so the wrapper
            // and this dialog share one data object.
            DrawDataEx.ObjectData = (GraphicsCommStruct)DrawData;
            // The snapshot taken before any edit. SaveTempRestore in the Cancel button and in
            // CustomWindows_Closed rolls back to it.
            DrawData.SaveTempData(); //임시저장.
            // Subscribed here rather than in the constructor, so the tabs are built only after the
            // data fields above exist.
            Loaded += FrmLineSetting_Loaded;
        }




        //*************************************************************
        //** 폼 로드
        //*************************************************************
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            #region // * 탭 기본 설정(폭/높이/항목별 탭)

            // Nine tabs are added. The fourth constructor argument is true for the first three
            // (base, graph, display) and false for the other six.
            List<TabTreeItem> tabtreeitems = new List<TabTreeItem>();
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png")); // 기본
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_GRAPH, Module.GetAppResource("__SYS_0708"), "SET_TAB_GRAPH.png", true, "SET_TAB_GRAPH_2.png")); // 서식
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png")); // 표시

            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png")); // 보안
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png")); // 인터락
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png")); // 옵셋
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png")); // 스크립트
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_RULLERSETTING, Module.GetAppResource("__SYS_1909"), "SET_TAB_RULLERSETTING.png", false, "SET_TAB_RULLERSETTING_2.png")); // 눈금수치표시 
            tabtreeitems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png")); // 공통효과 




            //항목별 메뉴 상태
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                // Every branch follows the same pattern. It first shows the tab's host through
                // IsShowUserControl. It builds the content only while Child is null, so each
                // editor is created once and keeps its state across tab switches. Each editor is
                // bound to a part of DrawData.
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);

                    if (Menu1.Child == null)
                    {
                        StackPanel sp = new StackPanel();
                        // Double.NaN is WPF's value for automatic size, so the panel sizes to its
                        // content.
                        UIControlFunc.UserControlSET(sp, Double.NaN, Double.NaN);
                        sp.Orientation = Orientation.Vertical;

                        //오브젝트 명칭 및 설명
                        UserNameDesc ctrlObjNameDesc = new UserNameDesc();
                        // The name and description editor works on DrawData.GraphicLayer.
                        ctrlObjNameDesc.Load(DrawData.GraphicLayer);
                        sp.Children.Add(ctrlObjNameDesc);

                        //수치데이터전송설정
                        UserNumberTranserSetting uCtrl3 = new UserNumberTranserSetting();
                        uCtrl3.Margin = new Thickness(0, 24, 0, 0);
                        // The reference entries are applied before Load, matching the order used
                        // by every other editor in this handler.
                        uCtrl3.SET_NUMBERDATATYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_NUMBERDATATYPE));
                        uCtrl3.SET_START_DATA_KINDS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_KINDS));
                        uCtrl3.SET_START_DATA_STATIC(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_START_DATA_STATIC));
                        uCtrl3.SET_END_DATA_KINDS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_KINDS));
                        uCtrl3.SET_END_DATA_STATIC(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_END_DATA_STATIC));
                        // Binds the editor to DrawData.Address and limits the device areas to D,
                        // W, R and LW, and the value types to DeviceLink only.
                        uCtrl3.Load(Pdata, DrawData.Address,
                            new List<DeviceCodeArea>() { DeviceCodeArea.D, DeviceCodeArea.W, DeviceCodeArea.R, DeviceCodeArea.LW, },
                            new List<NumberValueType>() { NumberValueType.DeviceLink }, false);
                        // The two number fields are relabelled as the minimum and maximum. OK
                        // later requires that start be less than end when both are static values.
                        uCtrl3.txtnumberarea.FirstName = Module.GetAppResource("__SYS_0703"); // 최소값
                        uCtrl3.txtnumberarea.SecondName = Module.GetAppResource("__SYS_0704"); // 최대값
                        sp.Children.Add(uCtrl3);

                        Menu1.Child = sp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_GRAPH)
                {
                    // The graph-format tab. Its editor receives DrawData as a whole rather than
                    // just one part of it.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Visible);

                    if (Menu2.Child == null)
                    {
                        UserGraphicPanelRect uCtrl32 = new UserGraphicPanelRect();
                        UIControlFunc.UserControlSET(uCtrl32, Double.NaN, Double.NaN);
                        uCtrl32.SET_GRAPHICPANELRECT_DIRECT_FILL(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_FILL)); // 진행방향
                        uCtrl32.SET_GRAPHICPANELRECT_DIRECT_BARFROMBOTTOM(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_BARFROMBOTTOM)); // 아래에서 위로
                        uCtrl32.SET_GRAPHICPANELRECT_DIRECT_BARFROMRIGHT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_DIRECT_BARFROMRIGHT)); // 오른쪽에서 왼쪽으로
                        uCtrl32.SET_GRAPHICPANELRECT_BAR_USEBORDER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_BAR_USEBORDER)); // 테두리 색상 사용
                        uCtrl32.SET_GRAPHICPANELRECT_BAR_BORDERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_BAR_BORDERCOLOR)); // 테두리 색상
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_USERULLER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_USERULLER));// 눈금 사용
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_RATE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_RATE));//비율
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_MARGIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_MARGIN));//여백
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_ISAXISLEFT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_ISAXISLEFT));//수치위치(왼쪽 위에)
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_ISAXISTOP(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_ISAXISTOP));//수치위치(왼쪽 위에)
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_COUNT(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_COUNT));//눈금갯수
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_THICKNESS(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_THICKNESS));//눈금두께
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_RULLERCOLOR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_GROUPBOX));//눈금색상


                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_GROUPBOX));
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_USEED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_USEED));//점멸표시
                        uCtrl32.SET_GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_SPEED(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_RULLERAXIS_FILL_BLINK_SPEED));//점멸속도

                        // Load runs only after all the SET_ calls above, so the editor starts with
                        // its reference settings in place.
                        uCtrl32.Load(Pdata, DrawData);

                        // Each property change redraws the preview. The preview renders DrawData
                        // itself, so edits appear at once.
                        uCtrl32.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu2.Child = uCtrl32;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Visible);

                    if (Menu3.Child == null)
                    {
                        StackPanel sp = new StackPanel();
                        UIControlFunc.UserControlSET(sp, Double.NaN, Double.NaN);
                        sp.Orientation = Orientation.Vertical;

                        UserFillPatternSetting ctrlFill = new UserFillPatternSetting();
                        // FillSetting maps the background-fill reference keys (type, solid,
                        // gradient, pattern, image, GIF, part, base shape, mask and blink) onto
                        // ctrlFill in a single call.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, ctrlFill,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GROUPBOX, // 배경 색상
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_TYPE, // 색상타입:0
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBRARY, // 색상타입:1
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_IMAGEIMAGESTRECH, // 색상타입:2
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTORIMAGESTRECH, // 색상타입:3
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_FIND,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_PROJECTFIND, // 색상타입:4
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_DEFALUTLIB, // 색상;타입:5
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFRAMECOLOR, // 색상타입:6
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_GROUPBOX, // 마스크
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_GROUPBOX,//깜박임
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_USEED,//색상 바꾸기
                            ReferenceFileFunc.GRAPHICPANELRECT_BACK_FILL_BLINK_SPEED); //색상 진행속도

                        // The fill editor works on GraphicLayer.Background and is given the two
                        // state labels "BITOFF" and "BITON".
                        ctrlFill.LoadArray(Pdata, DrawData.GraphicLayer.Background, new string[] { "BITOFF", "BITON" });

                        ctrlFill.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        sp.Children.Add(ctrlFill);

                        Menu3.Child = sp;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    // The security tab. Its settings are checked again on OK, and a failed check
                    // selects this tab.
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Visible);

                    if (Menu_SECURITY.Child == null)
                    {
                        #region // * 보안설정
                        UserCommonSetting ctrl = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ctrl, Double.NaN, Double.NaN);

                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, ctrl,
                            ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_GROUPBOX, // 객채권한

                            ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);



                        // The shared common editor is limited to the Auth view and edits
                        // DrawData.Common.
                        ctrl.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Auth,  // 보안설정 뷰
                        });

                        Menu_SECURITY.Child = ctrl;

                        #endregion
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    // The interlock tab, which uses the same UserCommonSetting editor as security
                    // but with a different view.
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Visible);

                    if (Menu_INTERLOCK.Child == null)
                    {
                        #region // * 인터락 설정
                        UserCommonSetting ctrl = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ctrl, Double.NaN, Double.NaN);

                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, ctrl,
                            ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_GROUPBOX, // 표시:제어 조건
                            ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_AREANUMBER);

                        // Sets the editor's default word area to the object's own address before
                        // Load, so the interlock condition starts from that address.
                        ctrl.WordAreaDefaultData = DrawData.Address.AddressInfo;

                        // Only the Visble view is shown, again working on DrawData.Common.
                        ctrl.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Visble, // 인터락 설정 뷰
                        });

                        Menu_INTERLOCK.Child = ctrl;

                        #endregion


                    }

                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    // The offset tab, which again uses UserCommonSetting, this time limited to the
                    // Offset view.
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Visible);

                    if (Menu_OFFSET.Child == null)
                    {
                        #region // * 옵셋 설정
                        UserCommonSetting ctrl = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ctrl, Double.NaN, Double.NaN);

                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, ctrl,
                            ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_GROUPBOX, // 옵셋 설정
                            ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_USEOFFSET);

                        // Shows only the Offset view of DrawData.Common.
                        ctrl.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() {
                            UserCommonSetting.CommonSettingViews.Offset, // 옵셋 설정 뷰
                        });

                        Menu_OFFSET.Child = ctrl;

                        #endregion
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Visible);

                    if (Menu_SCRIPT.Child == null)
                    {
                        #region // * 스크립트 설정
                        UserScriptSetting ctrl = new UserScriptSetting();
                        UIControlFunc.UserControlSET(ctrl, Double.NaN, Double.NaN);

                        // Applies the input-script reference keys; the existing comments mark this
                        // as the start-time script.
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, ctrl,
                            ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_GROUPBOX, // 스크립트 - 시작시
                            ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_INPUT_USE);

                        // Applies the output-script reference keys; the existing comments mark
                        // this as the end-time script.
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, ctrl,
                            ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_GROUPBOX, // 스크립트 - 종료시
                            ReferenceFileFunc.GRAPHICPANELRECT_SCRIPT_OUTPUT_USE);

                        // No view list is passed here, unlike the UserCommonSetting tabs.
                        ctrl.Load(Pdata, DrawData.Common);

                        Menu_SCRIPT.Child = ctrl;

                        #endregion
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_RULLERSETTING)
                {
                    UIControlFunc.IsShowUserControl(Menu_RullerSetting, ref ShowUserControl, Visibility.Visible);

                    if (Menu_RullerSetting.Child == null)
                    {
                        #region // * 눈금수치 자동생성
                        UserRullerNumberAutoCreate ctrl = new UserRullerNumberAutoCreate();
                        UIControlFunc.UserControlSET(ctrl, Double.NaN, Double.NaN);

                        // This is the only editor given the original wrapper, the "screen" tag and
                        // the panel itself, besides the project and the object key.
                        ctrl.Load( ObjectList.GraphicPanelRect, Pdata, DrawData.GraphicLayer.ObjectKey,DrawDataEx ,(ScreenData)DrawPannel.GetTag("screen"),DrawPannel);

                        Menu_RullerSetting.Child = ctrl;

                        #endregion
                    }
                }

                //공통효과.
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    // The common-effect tab, covering shadow and blink.
                    UIControlFunc.IsShowUserControl(Menu6, ref ShowUserControl, Visibility.Visible);

                    if (Menu6.Child == null)
                    {
                        if (Menu6.Child == null)
                        {
                            UserCommEffectSet ctrl = new UserCommEffectSet();
                            UIControlFunc.UserControlSET(ctrl, Double.NaN, Double.NaN);

                            RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, ctrl,
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_USED, // ShadowUsed
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_GROUPBOX, // 그림자
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_COLOR,
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DISTANCE,
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_GROUPBOX, // 깜박임
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICPANELRECT_COMMEFFECT_BLINK_SPEED);

                            // This editor works on GraphicLayer.FigureEffects, and its changes
                            // refresh the preview.
                            ctrl.Load(DrawData.GraphicLayer.FigureEffects, Pdata);

                            ctrl.EventPropertyChanged = (exx) =>
                            {
                                IMGPreview.Refresh();
                            };

                            Menu6.Child = ctrl;
                        }
                    }
                }
            };
            // Passes the tab list and names the base tab as the one selected at start.
            TabTreeItems.Load(tabtreeitems, PROJECTDEFINE.ObjectTab_BASE);

            // Each tab receives its own reference entry through SETControl, keyed by the matching
            // tab constant.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_GRAPHIC), PROJECTDEFINE.ObjectTab_GRAPH);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_AUTOCREATE), PROJECTDEFINE.ObjectTab_RULLERSETTING);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);
            // The default group and the expander group each receive their own reference entry.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_GROUP_EXPANDER));
            #endregion

            #region // * 기존 데이터 매칭

            // The display size used to limit the object. Width and height are swapped for
            // PORTRAIT_LEFT, so an 800x480 machine gives displayW 480 and displayH 800. The OK
            // handler captures both values.
            int displayW = 0;
            int displayH = 0;

            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.PORTRAIT_LEFT)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // The fields are filled only when the wrapper has at least two points; otherwise they
            // keep whatever TabTreeItems holds.
            if (DrawDataEx.Points.Count >= 2)
            {
                // The points' coordinates are doubles; ToInteger is applied before the width and
                // height are computed.
                Point ptXYStart, ptXYEnd;
                ptXYStart = DrawDataEx.Points[0]; //시작점.
                ptXYEnd = DrawDataEx.Points[1];

                //X,Y
                TabTreeItems.SetPointX(ptXYStart.X.ToString(), displayW);
                TabTreeItems.SetPointY(ptXYStart.Y.ToString(), displayH);

                //W,H
                TabTreeItems.SetWidth((ptXYEnd.X.ToInteger() - ptXYStart.X.ToInteger() + 1).ToString());
                TabTreeItems.SetHeight((ptXYEnd.Y.ToInteger() - ptXYStart.Y.ToInteger() + 1).ToString());

  
            }
      
            #endregion

            #region // * 하단 버튼

            List<NameValue> liBtnName = new List<NameValue>();
            liBtnName.Add(new NameValue(Module.GetAppResource("__SYS_0097"), 0)); // 확인
            liBtnName.Add(new NameValue(Module.GetAppResource("__SYS_0098"), 1)); // 취소

            liBtnName.Add(new NameValue(Module.GetAppResource("__SYS_0389"), 2)); // 도움말
            Buttons.Load(liBtnName);

            Buttons.ButtonClickEvent = (btnindex) =>
            {
                // The checks run in order, and a failure returns early with the dialog left open.
                if (btnindex == 0)
                {
                    //serucity auth window
                    if (DrawData.Common.CMAuth != null)
                    {
                        // When a no-auth window is enabled, its ID must exist as a Window screen
                        // in the project. Otherwise an error is shown and the security tab is
                        // selected.
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window) == false)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1904"), MessageBoxButton.OK, MessageBoxImage.Error);
                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }

                    //제한 설정( 항목에 맞게 설정해주시면 됩니다. 최소값, 최대값 관계 점검)



                    if (DrawData.Address.NumberArea != null)
                    {
                        if(DrawData.Address.NumberArea.StartValue.ValueType == NumberValueType.StaticValue 
                            && DrawData.Address.NumberArea.EndValue.ValueType == NumberValueType.StaticValue) //사칙연산의 숫자가 모두 고정값 일 경우 확인.
                        {
                            double valStart = DisplayFunc.BytesToStringNumberData(DrawData.Address.NumberArea.StartValue).ToDouble();
                            double valEnd = DisplayFunc.BytesToStringNumberData(DrawData.Address.NumberArea.EndValue).ToDouble();
                            if (valStart >= valEnd)
                            {
                                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1911"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                        }
                    }

                    // This runs only after every check has passed, so a rejected OK leaves
                    // MiddleValue unchanged.
                    DrawData.Address.MiddleValue = null; //중간값(현재값) 제거. ex) D100~D1000까지 설정시 D100에 값 있으면 D1000까지 무조건 초기화시킴.(실시간 생생보기의 우선 적용을 위해)

                    #region 인물창 지원
                    
                    // The fields are read back and the rectangle is kept on the display. Size is
                    // clamped first, then position, then the position is pulled back so the
                    // rectangle ends inside the display. For example, on an 800x480 display with
                    // x=700 and cx=200, x becomes 800-200=600 and the end X becomes 799.
                    double x, y, cx, cy;
                
                    x = TabTreeItems.GetPointX(); //X
                    y = TabTreeItems.GetPointY(); //Y
                    cx = TabTreeItems.GetWidth();
                    cy = TabTreeItems.GetHeight();
                    // The size is clamped first. A width of 900 on an 800-wide display becomes
                    // 800, and the position step below then moves x to 0.
                    if (cx > displayW) cx = displayW; //가로크기
                    if (cy > displayH) cy = displayH; //세로크기

                    //x 또는 y 위치 미존재시.. 부품크기 조절.
                    if (x > displayW)
                        x = displayW;
                    if (y > displayH)
                        y = displayH;

                    //보정,넘어가면 강제 위치 보정.
                    if (x > displayW - cx)
                    {
                        // When the space left would be negative, the rectangle is placed at 0
                        // instead.
                        if (displayW - cx < 0)
                            x = 0;
                        else
                            x = displayW - cx;
                    }

                    //보정, 넘어가면 강제 위치 보정.
                    if (y > displayH - cy)
                    {
                        // The same correction as for x, applied to the vertical axis.
                        if (displayH - cy < 0)
                            y = 0;
                        else
                            y = displayH - cy;
                    }

                    Point ptStart = new Point(x, y);
                    // The end corner is inclusive, the inverse of the +1 used when the fields were
                    // filled. x=600 and cx=200 give an end X of 799.
                    Point ptEnd = new Point(cx + x - 1, cy + y - 1);
                  
                    /// 편집본 데이터 저장
                    DrawDataEx.Points.RemoveAt(0); // 시작점
                    DrawDataEx.Points.Insert(0, ptStart);

                    DrawDataEx.Points.RemoveAt(1); // 끝점
                    DrawDataEx.Points.Insert(1, ptEnd);
                     
                    #endregion

                    //최종저장
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.None, true);
                     
                    // The panel's selection is cleared before the dialog closes with DialogResult
                    // true, so CustomWindows_Closed does not roll back.
                    DrawPannel.SelectAllNone(true);
                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1) // 취소
                {
                    // Rolls back the snapshot taken in DrawLoad. CustomWindows_Closed also
                    // restores when DialogResult is false, which covers closing without this
                    // button.
                    DrawData.SaveTempRestore(); //임시저장 복원.
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2) // 도움말
                {
                    // Opens the object help topic "7.Graph_Bar" through the main window.
                    main.LoadDirectHelp("7.Graph_Bar", MainWindow.HelpTypes.Object);
                }
            };
            #endregion

            #region // * 프리뷰
            // A new wrapper used only by IMGPreview_LowPaint to draw the edited data.
            DrawDataExPreview = new GraphicPanelRectEx();
            IMGPreview.Margin = new Thickness(3);
            // The LowPaint event does the drawing whenever the canvas renders or Refresh is
            // called.
            IMGPreview.LowPaint += IMGPreview_LowPaint;

            //Direct2D로 캔버스 사용시 외곽선에서 배경끼리 출동됨
            //잘림 사용( 가장자리에서 안 잘림( 정렬시 여백부분도 그리도록 조절))

            IMGPreview.ClipToBounds = true;
            // Snaps the canvas to device pixels.
            IMGPreview.SnapsToDevicePixels = true;

            // Places the canvas in the tab tree's preview area using BMPRAWData mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.BMPRAWData, IMGPreview, null);
            #endregion
        }


        //*******************************
        //*** OnRenderDrawing 모니터 Preview   원본 소스 : FrmScreenSetting
        //*******************************

        void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Draws DrawData, the edited data rather than DrawDataEx, into the canvas inset by
            // half of PreviewMargin on each side. The rect size follows ActualWidth and
            // ActualHeight at each paint.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }
      



        //Cancel Event
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // Runs on close. OK sets DialogResult to true before Close, so only a close that
            // leaves it false restores the snapshot.
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
