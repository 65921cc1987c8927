/*
 * Edits the properties of one bit-message graphic object in a modal window. It also writes the
 * object's new position and size back to the drawing panel. DrawLoad must run first: it receives
 * the object, its reference table and the panel, and snapshots DrawData so that Cancel or a false
 * close can restore it. When the window loads, the Loaded handler registers eight tabs, such as
 * base, display, char, security and script. Each tab's editor controls are built the first time
 * that tab is selected, and they edit the shared DrawData directly. Every display, char or effect
 * change repaints two previews, one for the ON state and one for the OFF state. OK clamps the
 * entered rectangle to the screen and moves the object.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// frmGraphicBitMeg.xaml 的互動邏輯
    /// </summary>
    public partial class FrmGraphicBitMeg : CustomWindows
    {
        //속성변수
        public GraphicBitMeg DrawData = new GraphicBitMeg();
        /// <summary>
        /// Object being edited on the canvas. Its first two Points hold the start and end corners;
        /// they are read to fill the position fields and replaced when OK is pressed.
        /// </summary>
        private GraphicBitMegEx DrawDataEx;
        /// <summary>
        /// Drawing panel that owns the object. It supplies the project through its "project" tag
        /// and is told to clear its selection after OK.
        /// </summary>
        private MainDraw DrawPannel;
        /// <summary>
        /// Project taken from the panel's tag. It supplies the target machine, the screen direction
        /// and the screen list to the editors and checks.
        /// </summary>
        private ProjectData Pdata;
        //기타변수
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Tab host currently shown. Every tab switch passes it by ref to
        /// UIControlFunc.IsShowUserControl, so it is shared across all eight tab branches.
        /// </summary>
        private FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Canvas that renders the object in its ON state. OnRenderDrawingPreview receives true for
        /// this one.
        /// </summary>
        private ImageCanvas IMGPreviewON = new ImageCanvas();
        /// <summary>
        /// Canvas that renders the object in its OFF state. OnRenderDrawingPreview receives false
        /// for this one.
        /// </summary>
        private ImageCanvas IMGPreviewOFF = new ImageCanvas();
        /// <summary>
        /// Total inset, split half per side, for the preview drawing area. With 10, drawing starts
        /// 5 units in from each edge and loses 10 from width and height.
        /// </summary>
        private double PreviewMargin = 10;

        /// <summary>
        /// Reference table keyed by ReferenceFileFunc constants. Every GetRefInfo and
        /// RefControlSetting call reads from it to configure a control for the target machine.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Separate object used only to render the two previews from DrawData. It is created in the
        /// Loaded handler before the paint handlers are attached.
        /// </summary>
        GraphicBitMegEx DrawDataExPreview;
        /// <summary>
        /// 생성자
        /// </summary>
        public FrmGraphicBitMeg()
        {
            // Builds the XAML-declared controls (TabTreeItems, Buttons and the Menu hosts) before
            // any of them are touched below.
            InitializeComponent();

            // Captions for the default and expander groups of the tab tree, read from app
            // resources.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038"); //기본
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614"); //확장

            // Sets the window title from resources and a fixed 800 by 740 size, with the main
            // window passed in as the last argument.
            FormInit(Module.GetAppResource("__SYS_0073"), new System.Windows.Size(800, 740), main);
        }
        /// <summary>
        /// Must be called before the window loads, because it only stores the inputs and defers all
        /// UI building to the Loaded event. If m_DrawData stays null, DrawData keeps its default
        /// instance and DrawDataEx stays null.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicBitMegEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The explicit cast assumes the panel's "project" tag holds a ProjectData. A tag of
            // another type would throw here.
            Pdata = (ProjectData)DrawPannel.GetTag("project");

            DrawDataRefs = m_DrawDataRefs;


            // Binds the editors to the object's own settings instead of the default instance, so
            // edits change the object in place.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Snapshot taken before any editor is built. Editors write straight into DrawData, so
            // SaveTempRestore on Cancel or on a false close can only undo changes made after this
            // point.
            DrawData.SaveTempData();
            // UI construction waits for the Loaded event, which needs the fields set above.
            Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Registers the tabs and the lazy tab-building callback. It then sets tab-level reference
        /// info, fills the position fields from the object's corners, wires the OK, Cancel and Help
        /// buttons, and attaches the two previews.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
		{
            // The boolean on each entry is true for base, display and char and false for the other
            // five tabs. PROJECTDEFINE supplies the tab ids that the select callback matches on.
            List<TabTreeItem> TabTreeItemssH = new List<TabTreeItem>();
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));//기본
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"));//표시
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));//문자
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));//보안
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));//인터락
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));//옵셋
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));//스크립트
            TabTreeItemssH.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));//공통효과
            // Called with the id of the selected tab. Each branch switches the visible host first,
            // then builds that host's content only while its Child is null. Each tab is therefore
            // built once per window, and its controls, with their edits, are reused on later
            // visits.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)    //기본
                {
                    // The shared ShowUserControl reference goes by ref, so the helper can track
                    // which host is now shown when switching to Menu1.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel SPNL = new StackPanel();
                        // NaN width and height leave the panel without a fixed size.
                        UIControlFunc.UserControlSET(SPNL, double.NaN, double.NaN);
                        SPNL.Orientation = Orientation.Vertical;

                        UserNameDesc UserNameDesc1 = new UserNameDesc();
                        UserNameDesc1.Load(DrawData.GraphicLayer);
                        SPNL.Children.Add(UserNameDesc1);

                        UserAdrressDataSettingWithTitle UserAdrressDataSettingWithTitle1 = new UserAdrressDataSettingWithTitle();
                        UserAdrressDataSettingWithTitle1.Margin = new Thickness(0, 24, 0, 0);
                        // Restricts the address picker to the Bit device code area, since this
                        // object reacts to a bit.
                        UserAdrressDataSettingWithTitle1.Load(Pdata, DrawData.Address, new List<DeviceCodeArea> { DeviceCodeArea.Bit }, false);
                        SPNL.Children.Add(UserAdrressDataSettingWithTitle1);

                        UserBitMessageCondition ubmc = new UserBitMessageCondition();
                        // Group-box and bit-condition reference info must be set before Load so
                        // the control is configured when it reads DrawData.
                        ubmc.SET_GRAPHICBITMEG_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_GROUPBOX));
                        ubmc.SET_GRAPHICBITMEG_BITCONDITION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_BITCONDITION));
                        // The condition control gets the whole DrawData rather than one layer.
                        ubmc.Load(DrawData);
                        SPNL.Children.Add(ubmc);

                        Menu1.Child = SPNL;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)   //표시
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
                    if (Menu2.Child == null)
                    {
                        StackPanel SPNL = new StackPanel();
                        UIControlFunc.UserControlSET(SPNL, double.NaN, double.NaN);
                        SPNL.Orientation = Orientation.Vertical;

                        UserDoubleFillSetting udfs = new UserDoubleFillSetting();
                        // Configures the OFF side of the shared double-fill control (flag false)
                        // with the OFF_BACK_FILL keys. The call below repeats this for the ON side
                        // with true and the matching ON keys.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, false, udfs
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GROUPBOX
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_TYPE //채우기 종류
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_SOLIDFILL//솔리드 채우기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GRADIENT//단일그라데이션
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERN//패턴
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNFORECOLOR//패턴 채움색
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PATTERNBACKCOLOR//패턴 배경색
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBRARY//이미지
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_IMAGEIMAGESTRECH//이미지 늘리기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTORIMAGESTRECH//늘리기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFAULTLIBESTRECH//기본 라이브러리 늘리기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PROJECTFIND//이미지 찾기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_FIND//리소스 찾기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_PROJECTFIND//이미지 찾기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_VECTOR_FIND//리소스 찾기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_PROJECTFIND
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_FIND
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_GIF_EDIT
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_DEFALUTLIB
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_PROJECTFIND//이미지 찾기
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_PART_FIND//리소스 찾기

                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFRAMECOLOR //기본형 프레임 색상
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPEFLATECOLOR //기본형 플레이트 색상 
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BASESHAPETYPE//기본형 종류
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_GROUPBOX//마스크 Group
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_TYPE//마스크 종류
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_MASK_PATTERN//마스크 패턴
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_GROUPBOX//깜빡임 Group
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_USEED//눈금
                           , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FILL_BLINK_SPEED);//속도
                        // ON-side counterpart of the call above, with the same argument order and
                        // ON keys.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, true, udfs
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GROUPBOX
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_TYPE
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_SOLIDFILL
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GRADIENT
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERN
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNFORECOLOR
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PATTERNBACKCOLOR
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBRARY
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_IMAGEIMAGESTRECH
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTORIMAGESTRECH
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFAULTLIBESTRECH
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PROJECTFIND
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_FIND
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_PROJECTFIND
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_VECTOR_FIND
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_PROJECTFIND
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_FIND
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_GIF_EDIT
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_DEFALUTLIB
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_PROJECTFIND
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_PART_FIND

                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFRAMECOLOR //기본형 프레임 색상
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPEFLATECOLOR //기본형 플레이트 색상 
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BASESHAPETYPE //기본형 종류
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_GROUPBOX//마스크 Group
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_TYPE//마스크 종류
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_MASK_PATTERN//마스크 패턴
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_GROUPBOX//깜빡임 Group
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_USEED//눈금
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FILL_BLINK_SPEED);//속도
                        // Reference setup is done before Load, which then binds the control to the
                        // layer's Background.
                        udfs.Load(Pdata, DrawData.GraphicLayer.Background);
                        // A fill change can alter either state, so both previews repaint rather
                        // than only the side that changed.
                        udfs.EventPropertyChanged = (e) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };

                        SPNL.Children.Add(udfs);

                        // The frame editor follows the fill editor, 24 units lower.
                        UserDoubleLineSetting udls = new UserDoubleLineSetting();
                        udls.Margin = new Thickness(0, 24, 0, 0);
                        // OFF frame settings (false), then ON frame settings (true) on the same
                        // double-line control, each with its own FREAME key set.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, false, udls
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_GROUPBOX
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_USELINE//사용
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_COLOR//색상
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_THICKNESS//두께
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_DASH//대시
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_LINESTYLE//모서리
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_GROUPBOX
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_USEED
                          , ReferenceFileFunc.GRAPHICBITMEG_OFF_BACK_FREAME_BLINK_SPEED);
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, true, udls
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_GROUPBOX
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_USELINE
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_COLOR
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_THICKNESS
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_DASH
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_LINESTYLE
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_GROUPBOX
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_USEED
                           , ReferenceFileFunc.GRAPHICBITMEG_ON_BACK_FREAME_BLINK_SPEED);
                        // Binds the frame editor to the layer's OutLine after both sides are
                        // configured.
                        udls.Load(Pdata, DrawData.GraphicLayer.OutLine);
                        // Repaints both previews after any outline change, as the fill editor
                        // does.
                        udls.EventPropertyChanged = (exx) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        SPNL.Children.Add(udls);

                        Menu2.Child = SPNL;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)   //문자
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
                    if (Menu3.Child == null)
                    {
                        // The char editor is placed directly as the tab content, without a
                        // wrapping StackPanel.
                        UserDoubleCharSetting udcs = new UserDoubleCharSetting();
                        UIControlFunc.UserControlSET(udcs, double.NaN, double.NaN);

                        // OFF text settings (false), then ON text settings (true) on the same
                        // control. Each key list covers the vector font fields, the bitmap font
                        // fields and the blink settings.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, false, udcs
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_USEED//사용여부
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_FONTTYPE//폰트 형태
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_DATATYPE//폰트형태 벡터
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTNAME//폰트이름
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTSIZE//폰트크기
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTHSTRECH//가로 늘이기
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTFORECOLOR//폰트 색상
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR//폰트 배경색상
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_HORI//가로 맞춤
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_VERTI//세로 맞춤
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_BOLD//굵게
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_FONTITALIC//이텔릭
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT//취소선
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_UNDERLINE//밑줄
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_VETOR_MARGIN//여백
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_DATATYPE//폰트형태 비트맵
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTNAME//폰트이름
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEX//비트맵x
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTSIZEY//비트맵y
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR//폰트 색상
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR//폰트 배경색상
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_HORI//가로 맞춤
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_VERTI//세로 맞춤
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE//자음 크기
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE//모음 크기
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BITMAP_MARGIN//여백
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_GROUPBOX//깜박임 Group
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_USEED//눈뜸
                            , ReferenceFileFunc.GRAPHICBITMEG_OFF_CHAR_BASE_BLINK_SPEED);//속도
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, true, udcs
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_USEED
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_FONTTYPE
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_DATATYPE
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTNAME
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTSIZE
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTHSTRECH
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTFORECOLOR
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTBACKCOLOR
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_HORI
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_VERTI
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_BOLD
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_FONTITALIC
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_STRIKETHOUGHT
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_UNDERLINE
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_VETOR_MARGIN
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_DATATYPE
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTNAME
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEX
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTSIZEY
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTFORECOLOR
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_HORI
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_VERTI
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BITMAP_MARGIN
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICBITMEG_ON_CHAR_BASE_BLINK_SPEED);

                        // Offers exactly two text data types, Vetor and Bitmap, and binds to the
                        // layer's Char data.
                        udcs.Load(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.Vetor, CharDataType.Bitmap });
                        // Repaints both previews after any text change.
                        udcs.EventPropertyChanged = (exx) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        Menu3.Child = udcs;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)     //보안
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_SECURITY.Child == null)
                    {
                        // The security, interlock and offset tabs each get their own
                        // UserCommonSetting instance. All three bind to DrawData.Common, and the
                        // CommonSettingViews list passed to Load differs per tab.
                        UserCommonSetting UCSC = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UCSC, double.NaN, double.NaN);
                        // Authorization keys set here include the no-auth window id and its
                        // button. OK later validates that id.
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, UCSC
                            , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_GROUPBOX
                            , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_RANK//권한 등급
                            , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_ONLYONECHECK//한번만 권한 확인
                            , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USESAVEHIDE
                            , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USENOAUTHWINDOW
                            , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWID
                            , ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Only the Auth view is requested, so this instance edits the CMAuth part
                        // of Common.
                        UCSC.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { (UserCommonSetting.CommonSettingViews.Auth) });

                        Menu_SECURITY.Child = UCSC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)     //인터락
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_INTERLOCK.Child == null)
                    {
                        UserCommonSetting UCSC = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UCSC, double.NaN, double.NaN);
                        // Interlock display keys cover the condition use, the transition type, the
                        // bit number and the area number.
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, UCSC
                            , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_GROUPBOX
                            , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_USECONDITION
                            , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_TRANSTYPE
                            , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_BITNUMBER
                            , ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_AREANUMBER);

                        // Requests only the Visble view, spelled as the enum defines it.
                        UCSC.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { (UserCommonSetting.CommonSettingViews.Visble) });

                        Menu_INTERLOCK.Child = UCSC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)     //옵셋
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_OFFSET.Child == null)
                    {
                        UserCommonSetting UCSC = new UserCommonSetting();
                        UIControlFunc.UserControlSET(UCSC, double.NaN, double.NaN);
                        // Only the offset group and its on/off key are configured.
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, UCSC
                            , ReferenceFileFunc.GRAPHICBITMEG_OFFSET_GROUPBOX
                            , ReferenceFileFunc.GRAPHICBITMEG_OFFSET_USEOFFSET
                            );

                        // Requests only the Offset view of the shared Common data.
                        UCSC.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews> { (UserCommonSetting.CommonSettingViews.Offset) });

                        Menu_OFFSET.Child = UCSC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)     //스크립트
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_SCRIPT.Child == null)
                    {
                        UserScriptSetting USC = new UserScriptSetting();
                        UIControlFunc.UserControlSET(USC, double.NaN, double.NaN);
                        // Input and output script groups are configured separately on the same
                        // control before it binds to Common.
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, USC
                            , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_USE
                            );
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, USC
                            , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_USE
                            );
                        USC.Load(Pdata, DrawData.Common);

                        Menu_SCRIPT.Child = USC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)   //공통효과
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Hidden);
                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet userEffectSet = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(userEffectSet, double.NaN, double.NaN);
                        // Shadow and blink keys for the effect editor. Note the argument order:
                        // the shadow use flag comes before its group box.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, userEffectSet
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_USED//그림자
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_GROUPBOX//그림자 그룹
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_COLOR//색상
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DISTANCE//거리
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DIRECT//방향
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_GROUPBOX//깜박임
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_USEED//눈금
                           , ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_SPEED//속도
                        );

                        // Load takes the effects object first and the project second, unlike the
                        // other editors.
                        userEffectSet.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        // Effect changes also repaint both previews.
                        userEffectSet.EventPropertyChanged = (exx) =>
                        {
                            IMGPreviewON.Refresh();
                            IMGPreviewOFF.Refresh();
                        };
                        Menu5.Child = userEffectSet;
                    }
                }
            };


            // Hands the tab list to the tree with the base tab as the starting selection.
            TabTreeItems.Load(TabTreeItemssH, PROJECTDEFINE.ObjectTab_BASE);
            // Tab-level reference info is looked up per tab id, so each tab's display in the tree
            // follows the table.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);//기본 
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);//표시
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);//문자
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);//보안
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);//인터락
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);//옵셋
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);//스크립트
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT);//공통효과

            // Reference info for the default and expander groups, whose captions were set in the
            // constructor.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_GROUP_EXPANDER));

            // Usable screen size for position limits. With Horizontal90 the machine's width and
            // height swap; an 800 by 480 panel then gives displayW 480 and displayH 800.
            int displayW = 0;
            int displayH = 0;
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Horizontal90)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // Position fields are filled only when the object has at least two corner points;
            // otherwise they keep the tree's own defaults.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point Point = DrawDataEx.Points[0];
                Point lP = DrawDataEx.Points[1];
                // The screen limit goes along with each coordinate, so the tree receives the valid
                // range for X and Y.
                TabTreeItems.SetPointX(Point.X.ToString(), displayW);
                TabTreeItems.SetPointY(Point.Y.ToString(), displayH);
                // Size counts both corner pixels: corners 10 and 109 give 109 - 10 + 1 = 100. OK
                // reverses this with W + X - 1.
                TabTreeItems.SetWidth((lP.X.ToInteger() - Point.X.ToInteger() + 1).ToString());  // + 1
                TabTreeItems.SetHeight((lP.Y.ToInteger() - Point.Y.ToInteger() + 1).ToString());  // + 1
            }
            // The numbers 0, 1 and 2 are the indices that ButtonClickEvent receives below.
            List<NameValue> buttons = new List<NameValue>();
            buttons.Add(new NameValue(Module.GetAppResource("__SYS_0097"), 0));//확인
            buttons.Add(new NameValue(Module.GetAppResource("__SYS_0098"), 1));//취소
            buttons.Add(new NameValue(Module.GetAppResource("__SYS_0389"), 2));//도움말

            Buttons.Load(buttons);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)//확인
                {
                    // OK is refused while the no-authorization window option points to a screen id
                    // that is not an existing Display screen. The dialog then shows an error,
                    // switches to the security tab and stays open without changing the object.
                    if (DrawData.Common.CMAuth != null)
                    {
                        if (DrawData.Common.CMAuth.UseNoAuthWindow == true)
                        {
                            if (ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Display) == false)
                            {
                                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904"),
                                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error, -1); //권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.

                                TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }
                    // Reads the edited rectangle back from the position fields.
                    double X = TabTreeItems.GetPointX(); ;
                    double Y = TabTreeItems.GetPointY(); ;
                    double W = TabTreeItems.GetWidth();
                    double H = TabTreeItems.GetHeight();

                    // First clamp: no size or start larger than the screen. Negative values are
                    // not raised here.
                    if (W > displayW) W = displayW;
                    if (H > displayH) H = displayH;
                    if (X > displayW) X = displayW;
                    if (Y > displayH) Y = displayH;

                    // Moves the start back so the rectangle ends inside the screen. With displayW
                    // 800, W 300 and X 600, X exceeds 500 and becomes 500, so the right edge is
                    // 799. After the clamp above, W 900 has become 800, so X becomes 0.
                    if (X > displayW - W)
                    {
                        if (displayW - W < 0)
                            X = 0;
                        else
                            X = displayW - W;
                    }
                    // The same rule vertically, with displayH and H.
                    if (Y > displayH - H)
                    {
                        if (displayH - H < 0)
                            Y = 0;
                        else
                            Y = displayH - H;
                    }
                    // End corner is inclusive. X 500, W 300 gives an end X of 300 + 500 - 1 = 799,
                    // which matches the + 1 used when the fields were filled.
                    Point sP = new Point(X, Y);
                    Point eP = new Point(W + X - 1, H + Y - 1);

                    // Replaces the first two points in place, keeping any later points. Removing
                    // index 0 and inserting at 0 leaves the old index 1 in place, so the second
                    // pair replaces it in turn.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, sP);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, eP);
                    // Applies the new corners to the object, passing whether it sits inside a
                    // parent group.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup);

                    // Clears the panel's selection once the object has been moved.
                    DrawPannel.SelectAllNone(true);

                    // Setting DialogResult true means the Closed handler does not restore the
                    // snapshot, so all tab edits stay.
                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)//취소
                {
                    // Rolls DrawData back to the snapshot taken in DrawLoad, discarding the edits
                    // made through the tabs.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)//도움말
                {
                    // Opens the object help page for this object type; the dialog stays open.
                    main.LoadDirectHelp("6.Message_Bit", MainWindow.HelpTypes.Object);
                }
            };

            // Created before the paint handlers are attached below, since both handlers render
            // through this instance.
            DrawDataExPreview = new GraphicBitMegEx();

            IMGPreviewON.Margin = new Thickness(3);
            IMGPreviewON.LowPaint += IMGPreviewON_LowPaint;
            // Clipping keeps a preview from drawing outside its own canvas, and device-pixel
            // snapping keeps edges sharp.
            IMGPreviewON.ClipToBounds = true;
            IMGPreviewON.SnapsToDevicePixels = true;

            IMGPreviewOFF.Margin = new Thickness(3);
            IMGPreviewOFF.LowPaint += IMGPreviewOFF_LowPaint;
            IMGPreviewOFF.ClipToBounds = true;
            IMGPreviewOFF.SnapsToDevicePixels = true;

            // Double preview mode shows the ON and OFF canvases together in the tab tree.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Double, IMGPreviewON, IMGPreviewOFF);
        }
        /// <summary>
        /// Renders the current DrawData in its ON state (true) on every low paint. It uses the
        /// canvas's live size, so a 200 by 100 canvas gets the area (5, 5, 190, 90).
        /// </summary>
        private void IMGPreviewON_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewON, DrawData, Pdata
                , e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewON.ActualWidth - PreviewMargin, IMGPreviewON.ActualHeight - PreviewMargin), true, true);
        }
        /// <summary>
        /// Same as the ON handler, but passes false to render the OFF state on its own canvas.
        /// </summary>
        private void IMGPreviewOFF_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreviewOFF, DrawData, Pdata
                , e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreviewOFF.ActualWidth - PreviewMargin, IMGPreviewOFF.ActualHeight - PreviewMargin), false, true);
        }


        /// <summary>
        /// A false DialogResult restores the snapshot on close, so closing without OK also discards
        /// edits. A true result from OK does not match, and the edits are kept.
        /// </summary>
        private void CustomWindows_Closed(object sender, System.EventArgs e)
        {
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
