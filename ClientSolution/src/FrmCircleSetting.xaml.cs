/*
 * Edits one circle shape: its outline and inner fill, its background frame and fill, its text,
 * shadow and blink effects, its animation, and its position and size on the target display.
 * DrawLoad must run before the window loads. It stores the shape, panel, project and reference
 * table, snapshots the circle's data with SaveTempData and hooks the Loaded handler. The Loaded
 * handler builds five tabs whose setting controls are created on first selection, each handed a
 * list inside DrawData.GraphicLayer and refreshing one shared preview canvas on change. OK clamps
 * the entered rectangle to the display and writes it into the shape's first two points, while
 * Cancel restores the snapshot.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Security;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    /// <summary>
    /// FrmCircleSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmCircleSetting : CustomWindows
    {

        #region FuncOrMember

        /// <summary>
        /// Cast once at field initialization from the global client reference; an explicit cast
        /// throws InvalidCastException if that object is not a MainWindow. It is the owner passed
        /// to FormInit and the target of the help request.
        /// </summary>
        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Shape being edited on the panel. Points[0] and Points[1] are the rectangle corners that
        /// are read when the window loads and rewritten on OK.
        /// </summary>
        private DrawCircleEx DrawDataEx;
        /// <summary>
        /// Panel that holds the shape. It supplies the "project" and "screen" tags and has its
        /// selection cleared on OK.
        /// </summary>
        private MainDraw DrawPannel;
        private ProjectData Pdata;
        /// <summary>
        /// Reference table handed to every RefControlSetting call and to GetRefInfo for the tab
        /// tree, so each control is configured from entries keyed by the CIRCLE_* names.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// A second DrawCircleEx used only to paint the preview; it is created in the Loaded
        /// handler and never added to the panel.
        /// </summary>
        private DrawCircleEx DrawDataExPreview;

        /// <summary>
        /// Starts as an empty DrawCircle and is replaced by the shape's own DrawData when DrawLoad
        /// receives a non-null shape. Every tab and the preview work on this object.
        /// </summary>
        public DrawCircle DrawData = new DrawCircle();

        /// <summary>
        /// Passed by ref on each tab switch so UIControlFunc.IsShowUserControl can track which Menu
        /// panel is currently shown.
        /// </summary>
        private FrameworkElement ShowUserControl = null;

        private ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset of the preview drawing, split evenly on both sides. For a 200x150 canvas the
        /// circle is drawn in Rect(5, 5, 190, 140).
        /// </summary>
        private double PreviewMargin = 10;

        #endregion

        #region Initialize

        /// <summary>
        /// Sets the localized captions of the tab tree's default and expander groups, then calls
        /// FormInit with a localized title, an 800x740 size and Main as owner.
        /// </summary>
        public FrmCircleSetting()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장", "", "", "");

            FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0045", "원", "", "", ""), new Size(800, 740), Main);
        }

        /// <summary>
        /// Must be called before the window is shown. The Loaded handler reads DrawDataEx.Points
        /// and Pdata, so the shape passed in and the panel's "project" tag must both be set by
        /// then.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawCircleEx m_DrawData, SortedList<string, ReferenceStruct> m_DrawDataRefs)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The cast throws if the "project" tag holds some other type. Pdata supplies
            // TargetMachine to every RefControlSetting call and the screen direction used for the
            // display size.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            if (m_DrawData != null)
                DrawData = m_DrawData.DrawData;

            // The snapshot is taken before any control can change DrawData, so SaveTempRestore on
            // Cancel or in CustomWindows_Closed returns the circle to this state.
            DrawData.SaveTempData();

            // Attached here rather than in the constructor so that the tab controls are built only
            // after DrawLoad has filled the fields they read.
            this.Loaded += FrmLineSetting_Loaded;
        }

        //저장된 함수를 실행하여 객체를 로드한다.
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            //선탭 로드
            var TabTreeItems_tmp = new List<TabTreeItem>();
            // Five tabs are listed: base, background, text, common effects and animation. Each has
            // a PROJECTDEFINE id, a caption and icon names, and the animation tab has no second
            // icon.
            TabTreeItems_tmp.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TabTreeItems_tmp.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, sydetro.iasm.Module.GetAppResource("__SYS_1048", "배경", "", "", ""), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            TabTreeItems_tmp.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            TabTreeItems_tmp.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            TabTreeItems_tmp.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", ""), "SET_TAB_Animation.png", false, ""));

            // Receives the id of the selected tab. Each branch first shows its Menu panel and then
            // builds the controls only while Menu.Child is null, so returning to a tab reuses the
            // same controls and whatever they already changed in DrawData.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                //기본
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);

                    #region 폼 입력 추가

                    // Built once per window. The controls are created inside the selection
                    // handler, so a tab that is never opened never builds its controls.
                    if (Menu1.Child == null)
                    {
                        var GridS = new StackPanel();
                        UIControlFunc.UserControlSET(GridS);
                        GridS.Orientation = Orientation.Vertical;

                        //선 설정
                        UserLineSetting t1 = new UserLineSetting();
                        t1.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1934", "선 모양", "", "", "");
                        // The base outline hides the line-style option, and its LineSetting call
                        // passes null for the use-line and line-style keys. The background frame
                        // tab wires both.
                        t1.isLineStyleHIDE = true;

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, t1, ReferenceFileFunc.CIRCLE_BASE_FREAME_GROUPBOX, null, ReferenceFileFunc.CIRCLE_BASE_FREAME_COLOR
                            , ReferenceFileFunc.CIRCLE_BASE_FREAME_THICKNESS, ReferenceFileFunc.CIRCLE_BASE_FREAME_DASH, null
                            , ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_SPEED);

                        // FigureLine is the same list whose first entry the OK handler checks for
                        // LineUse.
                        t1.SETLineList(DrawData.GraphicLayer.FigureLine, Pdata);

                        // Repaints the preview after an edit; IMGPreview_LowPaint then draws from
                        // the updated DrawData.
                        t1.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        GridS.Children.Add(t1);
                        //내부 채우기 설정
                        UserFillPatternSetting t2 = new UserFillPatternSetting();

                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, t2, ReferenceFileFunc.CIRCLE_BASE_FILL_GROUPBOX, ReferenceFileFunc.CIRCLE_BASE_FILL_TYPE
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_SOLIDFILL, ReferenceFileFunc.CIRCLE_BASE_FILL_GRADIENT, ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERN
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.CIRCLE_BASE_FILL_DEFAULTLIBRARY
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.CIRCLE_BASE_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.CIRCLE_BASE_FILL_DEFAULTLIBESTRECH
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGE_FIND
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.CIRCLE_BASE_FILL_VECTOR_FIND
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_FIND, ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_EDIT
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_DEFALUTLIB, ReferenceFileFunc.CIRCLE_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.CIRCLE_BASE_FILL_PART_FIND
                            , null, null, null, ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_TYPE, ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_PATTERN
                            , ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_USEED, ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_SPEED);

                        // FigureFill is the list whose first entry the OK handler checks for
                        // FillMode.None.
                        t2.LoadArray(Pdata, DrawData.GraphicLayer.FigureFill);
                        // A 24-unit top margin separates the fill group from the outline group
                        // above it.
                        t2.Margin = new Thickness(0, 24,0, 0);
                        t2.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        GridS.Children.Add(t2);
                        Menu1.Child = GridS;
                    }

                    #endregion
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    // Background tab: a frame line and a fill drawn behind the figure, edited on
                    // OutLine and Background instead of the figure lists.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);

                    #region 폼 입력 추가

                    if (Menu2.Child == null)
                    {
                        var GridS = new StackPanel();
                        UIControlFunc.UserControlSET(GridS);
                        GridS.Orientation = Orientation.Vertical;

                        //배경선 설정
                        UserLineSetting t1 = new UserLineSetting();

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, t1, ReferenceFileFunc.CIRCLE_BACK_FREAME_GROUPBOX, ReferenceFileFunc.CIRCLE_BACK_FREAME_USELINE
                            , ReferenceFileFunc.CIRCLE_BACK_FREAME_COLOR, ReferenceFileFunc.CIRCLE_BACK_FREAME_THICKNESS, ReferenceFileFunc.CIRCLE_BACK_FREAME_DASH
                            , ReferenceFileFunc.CIRCLE_BACK_FREAME_LINESTYLE, ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_SPEED);

                        t1.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1935", "프레임", "", "", "");
                        t1.Margin = new Thickness(0, 0, 0, 5);
                        // Unlike the base outline, this frame exposes a use-line switch, matching
                        // the CIRCLE_BACK_FREAME_USELINE key given above.
                        t1.IsUseLineShow = true;

                        // OutLine is not part of the OK check, so the frame may be switched off
                        // freely.
                        t1.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);

                        t1.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        GridS.Children.Add(t1);
                        //배경 채우기 설정
                        UserFillPatternSetting t2 = new UserFillPatternSetting();

                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, t2, ReferenceFileFunc.CIRCLE_BACK_FILL_GROUPBOX, ReferenceFileFunc.CIRCLE_BACK_FILL_TYPE
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.CIRCLE_BACK_FILL_GRADIENT, ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERN
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.CIRCLE_BACK_FILL_DEFAULTLIBRARY
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.CIRCLE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.CIRCLE_BACK_FILL_DEFAULTLIBESTRECH
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGE_FIND
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.CIRCLE_BACK_FILL_VECTOR_FIND
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_FIND, ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_EDIT
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.CIRCLE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.CIRCLE_BACK_FILL_PART_FIND
                            , null, null, null, ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_PATTERN
                            , ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_SPEED);

                        // Background is edited here and is also not part of the OK check.
                        t2.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        t2.Margin = new Thickness(0, 0, 0, 5);

                        t2.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        GridS.Children.Add(t2);
                        Menu2.Child = GridS;
                    }

                    #endregion
                }

                //문자
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    // Text tab: a single UserCharSetting is used directly as the panel child, with
                    // no StackPanel around it.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);

                    #region 폼 입력 추가

                    if (Menu3.Child == null)
                    {
                        //문자 입력
                        var m_CharSetting = new UserCharSetting();
                        UIControlFunc.UserControlSET(m_CharSetting);

                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, m_CharSetting, ReferenceFileFunc.CIRCLE_CHAR_BASE_USEED, ReferenceFileFunc.CIRCLE_CHAR_BASE_FONTTYPE
                            , ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTBACKCOLOR
                            , ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_STRIKETHOUGHT
                            , ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_DATATYPE
                            , ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTBACKCOLOR
                            , ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_MARGIN,
                             ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_SPEED);

                        // Only Vector and BIT character data types are offered. The text is stored
                        // in DrawData.GraphicLayer.Char.
                        m_CharSetting.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.Vector, CharDataType.BIT }, "");

                        m_CharSetting.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        m_CharSetting.Margin = new Thickness(10);

                        Menu3.Child = m_CharSetting;
                    }

                    #endregion
                }

                //공통효과
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    // Common effects tab: shadow and blink settings, stored in
                    // DrawData.GraphicLayer.FigureEffects.
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Hidden);

                    #region 폼 입력 추가

                    if (Menu4.Child == null)
                    {
                        var m_CommEffect = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(m_CommEffect);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, m_CommEffect
                            , ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_GROUPBOX
                            , ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_DIRECT
                            , ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_SPEED);

                        m_CommEffect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);

                        m_CommEffect.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu4.Child = m_CommEffect;
                    }

                    #endregion
                }

                //애니매이션
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    // Animation tab. Its control gets no EventPropertyChanged hook, so animation
                    // edits do not repaint the preview.
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Hidden);

                    #region 폼 입력 추가

                    if (Menu5.Child == null)
                    {
                        var Animation = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(Animation);

                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, Animation
                            , ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_GROUP, ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_USEED, ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_SPEED, ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_MAXCOUNT
                            , ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_USEED, ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_MAXCOUNT);

                        // The "as" cast yields null if the "screen" tag is not a ScreenData. The
                        // control also receives the panel, the shape's render size and the whole
                        // DrawData besides its Animation part.
                        Animation.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
                        Menu5.Child = Animation;
                    }

                    #endregion
                }
            };

            // The selection handler is assigned before Load, so it is already in place for
            // whatever tab Load selects.
            TabTreeItems.Load(TabTreeItems_tmp, PROJECTDEFINE.ShapeTab_BASE);

            //UI 컨트롤 값 입력
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CIRCLE_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            // Each tab is configured from its own reference entry, looked up by key through
            // GetRefInfo.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CIRCLE_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CIRCLE_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CIRCLE_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CIRCLE_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);
            // The default and expander groups, whose captions the constructor set, take their own
            // reference entries.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CIRCLE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CIRCLE_GROUP_EXPANDER));

            // Size of the target display used to clamp the rectangle on OK.
            int displayW = 0;
            int displayH = 0;

            //기본위치
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.CCW
               )
            {
                // Only a CCW direction swaps the machine's width and height; for example, a
                // machine at 800x480 gives displayW 480 and displayH 800. Every other direction
                // keeps them as they are.
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            // The position fields are filled only when the shape has at least two points;
            // otherwise they keep whatever the tab tree holds.
            if (DrawDataEx.Points.Count >= 2)
            {
                var x1 = DrawDataEx.Points[0];
                var x2 = DrawDataEx.Points[1];

                // The display width and height are passed along with each coordinate.
                TabTreeItems.SetPointX(x1.X.ToString(),displayW);
                TabTreeItems.SetPointY(x1.Y.ToString(), displayH);

                // Width and height are the differences of the integer-converted corners. Corners
                // (10,20) and (110,70) give width 100 and height 50, and a second corner left of
                // or above the first gives a negative value.
                TabTreeItems.SetWidth((x2.X.ToInteger() - x1.X.ToInteger()).ToString());
                TabTreeItems.SetHeight((x2.Y.ToInteger() - x1.Y.ToInteger()).ToString());
            }

            // The values 0, 1 and 2 are the indexes that ButtonClickEvent tests for OK, Cancel and
            // Help.
            var TabButtonction = new List<NameValue>();
            TabButtonction.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            TabButtonction.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            TabButtonction.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));

            Buttons.Load(TabButtonction);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // OK is refused while the first fill entry has FillMode.None and the first
                    // outline entry is off, because such a circle would draw nothing. Only index 0
                    // of each list is checked, so both lists must hold at least one entry.
                    if (DrawData.GraphicLayer.FigureFill[0].FillMode == FillMode.None && DrawData.GraphicLayer.FigureLine[0].LineUse == false)
                    {
                        sydetro.Type.MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1938", "채우기 없음과 테두리 없음을 설정 할 수 없습니다. \r\n둘 중 하나는 사용해야 합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    //입력받은 원래 사이즈
                    var x = TabTreeItems.GetPointX();
                    var y = TabTreeItems.GetPointY();
                    var w = TabTreeItems.GetWidth();
                    var h = TabTreeItems.GetHeight();

                    //넓이 체크
                    if (w > displayW)
                        w = displayW;
                    //높이 체크
                    if (h > displayH)
                        h = displayH;

                    //x체크
                    if (x > displayW)
                        x = displayW;
                    //y체크
                    if (y > displayH)
                        y = displayH;


                    //X 좌표+넓이가 화면 넓이보다 큰경우
                    if (x > displayW - w)
                    {
                        // This branch is reached when x is above displayW - w. When that
                        // difference is negative, x is set to 0; otherwise x moves left so that x
                        // + w equals displayW.
                        if (displayW - w < 0)
                            x = 0;
                        else
                            x = displayW - w;
                    }
                    //Y 좌표+높이가 화면높이보다 큰경우
                    if (y > displayH - h)
                    {
                        // The same vertical fit as for x: y moves up so that y + h equals
                        // displayH, or is set to 0 when that difference is negative.
                        if (displayH - h < 0)
                            y = 0;
                        else
                            y = displayH - h;
                    }



                    //사각형 좌표
                    var p1 = new System.Windows.Point(x, y);
                    // p1 is the top-left and p2 the bottom-right corner of the clamped rectangle,
                    // in display units.
                    var p2 = new System.Windows.Point(w + x, h + y);

                    // Each RemoveAt followed by an Insert at the same index replaces a corner
                    // while keeping any later points in order. RemoveAt throws
                    // ArgumentOutOfRangeException if the shape has fewer than two points.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);

                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);

                    // Applies the rewritten corner points to the shape, passing its isParentGroup
                    // flag along.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup);

                    // Clears the panel's selection before the dialog closes.
                    DrawPannel.SelectAllNone();

                    // A true result keeps CustomWindows_Closed from restoring the snapshot, so the
                    // edits made in the tabs stay in DrawData.
                    this.DialogResult = true;
                    this.Close();
                }
                //취소
                else if (btnindex == 1)
                {
                    // Reverts every tab edit. Setting DialogResult to false also makes
                    // CustomWindows_Closed call SaveTempRestore once more on the same snapshot.
                    DrawData.SaveTempRestore();

                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help topic for the circle shape; the dialog stays open.
                    Main.LoadDirectHelp("6.Circle", MainWindow.HelpTypes.Shape);
                }
            };

            // The preview uses a fresh DrawCircleEx so that drawing it never touches the shape on
            // the panel.
            DrawDataExPreview = new DrawCircleEx();

            IMGPreview.Margin = new Thickness(3);
            // The canvas calls IMGPreview_LowPaint whenever it paints, including after each
            // Refresh from a tab.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            // Places the preview canvas in the tab tree's preview area.
            TabTreeItems.Preview(0, IMGPreview, null);
        }

        /// <summary>
        /// Draws the current DrawData onto the canvas graphics, inset by half of PreviewMargin on
        /// each side. It reads ActualWidth and ActualHeight at paint time, so the preview follows
        /// canvas resizes.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect((PreviewMargin / 2), (PreviewMargin / 2), IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Restores the snapshot whenever the dialog ends with a false result, so a close that does
        /// not pass through OK leaves the circle's data as it was before DrawLoad.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }

        #endregion
    }
}
