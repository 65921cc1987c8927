/*
 * Provides the settings dialog for a polygon shape. The caller runs DrawLoad before the window
 * loads; it stores the drawing panel, the project data and the reference map, and snapshots
 * DrawData with SaveTempData. On Loaded the dialog builds five tabs. Each tab's panel is created
 * the first time that tab is selected, and it binds editor controls to parts of
 * DrawData.GraphicLayer or DrawData.Animation. Most editors refresh a preview canvas, which
 * redraws DrawData through a separate DrawPolygonEx. OK rejects the case where the fill and the
 * outline are both off. Cancel, or a close with a false DialogResult, puts the snapshot back with
 * SaveTempRestore.
 */
using DevExpress.Xpf.Grid;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmPolygonSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmPolygonSetting : CustomWindows
    {
        /// <summary>
        /// Owning main window, used as the owner in FormInit and for the help lookup. Because it is
        /// obtained with the as operator, it is null whenever ClientMain is not a MainWindow.
        /// </summary>
        MainWindow Main = PROJECTDEFINE.ClientMain as MainWindow;
        /// <summary>
        /// Polygon settings being edited. DrawLoad replaces this instance with the passed shape's
        /// DrawData, so the initial new instance is kept only when no shape is supplied.
        /// </summary>
        public DrawPolygon DrawData = new DrawPolygon();

        /// <summary>
        /// Shape being edited. Loaded reads its Points and the animation tab reads its
        /// ShapeExRenderSize, so DrawLoad must receive a non-null shape for those paths to work.
        /// </summary>
        DrawPolygonEx DrawDataEx;
        /// <summary>
        /// Drawing panel that owns the shape. Its "project" and "screen" tags supply the project
        /// data and the screen data.
        /// </summary>
        MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Reference map passed to every RefControlSetting call and GetRefInfo lookup. Each lookup
        /// takes a string key from ReferenceFileFunc, and the map is consulted for the base, back,
        /// char, common and animation groups.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Renderer used only by the preview canvas. It is kept apart from DrawDataEx so that
        /// painting the preview does not go through the edited shape object.
        /// </summary>
        DrawPolygonEx DrawDataExPreview;

        /// <summary>
        /// Builds the XAML tree, labels the default and expander groups, and sizes the window to
        /// 800 by 740. The Korean strings are fallbacks used when the resource keys are not found.
        /// </summary>
        public FrmPolygonSetting()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            // FormInit receives the localized title, the fixed size and Main. Main may be null, as
            // noted on the field.
            FormInit(Module.GetAppResource("__SYS_0048", "다각형"), new System.Windows.Size(800, 740), Main);
        }
        /// <summary>
        /// Must be called before the window loads, because it subscribes the Loaded handler and
        /// fills the fields that handler reads. Each call adds one more Loaded handler.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawPolygonEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null) // 참고 파일 추가
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The project data comes from the panel's "project" tag. A direct cast is used here,
            // so a tag holding another type throws at this point.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // 취소 복원 UI 보여짐 문제로 수정
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // The snapshot is taken after DrawData has been chosen, so a later SaveTempRestore
            // returns this same object to the state it had when the dialog opened.
            DrawData.SaveTempData();

            // All tab and button wiring happens on Loaded, after the fields above are set.
            this.Loaded += FrmLineSetting_Loaded;
        }


        /// <summary>
        /// Panel currently visible in the tab area. It is hidden before the next tab's panel is
        /// shown, and it starts null before any tab has been selected.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Canvas that shows the live preview. Every editor's change callback calls its Refresh.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset for the preview drawing, split into half on each side. For example, a canvas
        /// of 200 by 100 draws into Rect(5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;
        /// <summary>
        /// Builds the tab list, the reference-driven tab controls, the position fields, the dialog
        /// buttons and the preview.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Only the base tab is passed true in its fourth argument, and the animation tab has
            // no second image name.
            List<TabTreeItem> tabs = new List<TabTreeItem>();
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, Module.GetAppResource("__SYS_1048", "배경"), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            tabs.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, Module.GetAppResource("__SYS_0686", "애니메이션"), "SET_TAB_Animation.png", false, ""));
            // Every branch follows the same order: hide the previous panel, show MenuN, and record
            // it as current. Content is built only when Child is null, so returning to a tab keeps
            // its existing controls and their state.
            this.TabTreeItems.TabItemSelectEvent = new System.Action<int>((int pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    ReferenceFileFunc.View_Hide(this.ShowUserControl);
                    ReferenceFileFunc.View_Show(this.Menu1);
                    ReferenceFileFunc.View_GetNow(this.Menu1, out this.ShowUserControl);
                    // First visit to the base tab builds two editors: a frame line bound to
                    // FigureLine, and a fill bound to FigureFill.
                    if (this.Menu1.Child == null)
                    {
                        StackPanel sd = new StackPanel();
                        UIControlFunc.UserControlSET(sd);
                        sd.Orientation = Orientation.Vertical;

                        // The line-style selector and the use-line toggle are hidden here. That
                        // matches the two null keys passed for them in the LineSetting call below.
                        UserLineSetting LineStyleSetting = new UserLineSetting();
                        LineStyleSetting.isLineStyleHIDE = true;
                        LineStyleSetting.IsUseLineShow = false;
                        LineStyleSetting.GroupBoxTitle = Module.GetAppResource("__SYS_1934", "선 모양");
                        // RefControlSetting applies the reference map to the editor's parts, one
                        // ReferenceFileFunc key per part.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, LineStyleSetting,
                        ReferenceFileFunc.POLYGON_BASE_FREAME_GROUPBOX, null,
                        ReferenceFileFunc.POLYGON_BASE_FREAME_COLOR,
                        ReferenceFileFunc.POLYGON_BASE_FREAME_THICKNESS,
                        ReferenceFileFunc.POLYGON_BASE_FREAME_DASH, null,
                        ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_USEED,
                        ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_SPEED);
                        // Binds the editor to the FigureLine list. The OK button later checks
                        // LineUse on element 0 of that list.
                        LineStyleSetting.SETLineList(this.DrawData.GraphicLayer.FigureLine, this.Pdata);
                        // Each line change repaints the preview from DrawData.
                        LineStyleSetting.EventPropertyChanged = new Action<List<LineSetting>>((List<LineSetting> item) =>
                        {
                            this.IMGPreview.Refresh();
                        });

                        sd.Children.Add(LineStyleSetting);


                        // The top margin of 24 separates the fill group from the line group above
                        // it.
                        UserFillPatternSetting FillPatternSetting = new UserFillPatternSetting();
                        FillPatternSetting.Margin = new Thickness(0, 24, 0, 0);
                        // The fill keys cover fill type, solid, gradient, pattern colours, image,
                        // vector, GIF and part sources, then mask and blink. Three null arguments
                        // leave those slots without a reference key.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, FillPatternSetting,
                        ReferenceFileFunc.POLYGON_BASE_FILL_GROUPBOX,
                        ReferenceFileFunc.POLYGON_BASE_FILL_TYPE,
                        ReferenceFileFunc.POLYGON_BASE_FILL_SOLIDFILL,
                        ReferenceFileFunc.POLYGON_BASE_FILL_GRADIENT,
                        ReferenceFileFunc.POLYGON_BASE_FILL_PATTERN,
                        ReferenceFileFunc.POLYGON_BASE_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.POLYGON_BASE_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.POLYGON_BASE_FILL_DEFAULTLIBRARY,
                        ReferenceFileFunc.POLYGON_BASE_FILL_IMAGEIMAGESTRECH,
                        ReferenceFileFunc.POLYGON_BASE_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.POLYGON_BASE_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.POLYGON_BASE_FILL_IMAGE_PROJECTFIND,
                        ReferenceFileFunc.POLYGON_BASE_FILL_IMAGE_FIND,
                        ReferenceFileFunc.POLYGON_BASE_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.POLYGON_BASE_FILL_VECTOR_FIND,
                        ReferenceFileFunc.POLYGON_BASE_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.POLYGON_BASE_FILL_GIF_FIND,
                        ReferenceFileFunc.POLYGON_BASE_FILL_GIF_EDIT,
                        ReferenceFileFunc.POLYGON_BASE_FILL_DEFALUTLIB,
                        ReferenceFileFunc.POLYGON_BASE_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.POLYGON_BASE_FILL_PART_FIND, null, null, null,
                        ReferenceFileFunc.POLYGON_BASE_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.POLYGON_BASE_FILL_MASK_TYPE,
                        ReferenceFileFunc.POLYGON_BASE_FILL_MASK_PATTERN,
                        ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_USEED,
                        ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_SPEED);
                        // Binds the fill editor to FigureFill. The OK button checks FillMode on
                        // element 0 of that list.
                        FillPatternSetting.LoadArray(Pdata, this.DrawData.GraphicLayer.FigureFill);

                        FillPatternSetting.EventPropertyChanged = new Action<List<FillSetting>>((List<FillSetting> item) =>
                        {
                            this.IMGPreview.Refresh();
                        });

                        // Each fill change repaints the preview.
                        sd.Children.Add(FillPatternSetting);

                        // Setting Child marks the base tab as built, so later visits skip
                        // construction.
                        this.Menu1.Child = sd;
                    }

                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    ReferenceFileFunc.View_Hide(this.ShowUserControl);
                    ReferenceFileFunc.View_Show(this.Menu2);
                    ReferenceFileFunc.View_GetNow(this.Menu2, out this.ShowUserControl);
                    // First visit to the back tab builds a frame line bound to OutLine and a fill
                    // bound to Background. Unlike the base tab, both the use-line toggle and the
                    // line-style key are supplied.
                    if (this.Menu2.Child == null)
                    {
                        StackPanel sd = new StackPanel();
                        UIControlFunc.UserControlSET(sd);
                        sd.Orientation = Orientation.Vertical;

                        UserLineSetting LineStyleSetting = new UserLineSetting();
                        LineStyleSetting.GroupBoxTitle = Module.GetAppResource("__SYS_1935", "프레임");
                        LineStyleSetting.Margin = new Thickness(0, 0, 0, 5);
                        LineStyleSetting.IsUseLineShow = true;
                        // Every line-setting key for the back tab is provided, including USELINE
                        // and LINESTYLE, because those controls are visible on this tab.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, LineStyleSetting,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_GROUPBOX,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_USELINE, 
                        ReferenceFileFunc.POLYGON_BACK_FREAME_COLOR,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_DASH ,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_LINESTYLE ,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_SPEED);

                        // The outline editor edits GraphicLayer.OutLine, not FigureLine, so the OK
                        // validation does not look at this list.
                        LineStyleSetting.SETLineList(this.DrawData.GraphicLayer.OutLine, this.Pdata);
                        LineStyleSetting.EventPropertyChanged = new Action<List<LineSetting>>((List<LineSetting> item) =>
                        {
                            this.IMGPreview.Refresh();
                        });
                        sd.Children.Add(LineStyleSetting);

                        UserFillPatternSetting FillPatternSetting = new UserFillPatternSetting();
                        FillPatternSetting.Margin = new Thickness(0, 0, 0, 5);
                        // Same fill key layout as the base tab, with BACK keys in place of BASE
                        // keys and the same three null slots.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, FillPatternSetting,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_GROUPBOX,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_TYPE,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_SOLIDFILL,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_GRADIENT,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_PATTERN,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_PATTERNFORECOLOR,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_PATTERNBACKCOLOR,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_DEFAULTLIBRARY,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_IMAGEIMAGESTRECH,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_VECTORIMAGESTRECH,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_DEFAULTLIBESTRECH,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_IMAGE_PROJECTFIND,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_IMAGE_FIND,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_VECTOR_PROJECTFIND,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_VECTOR_FIND,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_GIF_PROJECTFIND,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_GIF_FIND,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_GIF_EDIT,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_DEFALUTLIB,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_PART_PROJECTFIND,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_PART_FIND, null, null, null,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_MASK_GROUPBOX,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_MASK_TYPE,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_MASK_PATTERN,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_GROUPBOX,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_USEED,
                                                ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_SPEED);
                        // The background fill is bound to GraphicLayer.Background.
                        FillPatternSetting.LoadArray(Pdata, this.DrawData.GraphicLayer.Background);

                        FillPatternSetting.EventPropertyChanged = new Action<List<FillSetting>>((List<FillSetting> item) =>
                        {
                            this.IMGPreview.Refresh();
                        });
                        sd.Children.Add(FillPatternSetting);

                        // Marks the back tab as built.
                        this.Menu2.Child = sd;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    ReferenceFileFunc.View_Hide(this.ShowUserControl);
                    ReferenceFileFunc.View_Show(this.Menu3);
                    ReferenceFileFunc.View_GetNow(this.Menu3, out this.ShowUserControl);
                    // First visit to the character tab builds one character editor bound to
                    // GraphicLayer.Char.
                    if (this.Menu3.Child == null)
                    {
                        UserCharSetting CharSetting = new UserCharSetting();
                        UIControlFunc.UserControlSET(CharSetting);
                        // The character keys are split into vector-font fields, bitmap-font fields
                        // and blink fields, each with its own reference key.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, CharSetting,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_USEED,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_FONTTYPE,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_DATATYPE,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTNAME,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTSIZE,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_HORI,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_VERTI,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_BOLD,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTITALIC,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_UNDERLINE,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_MARGIN,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_DATATYPE,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTNAME,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTSIZEY,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_HORI,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_VERTI,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_MARGIN,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_GROUPBOX,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_USEED,
                                                ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_SPEED);
                        // The editor is limited to the Text and Bitmap data types and receives a
                        // string array with one empty entry.
                        CharSetting.SETCharList(this.Pdata, this.DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Text, CharDataType.Bitmap }, new string[] { "" });
                        // Each character change repaints the preview. The int argument is ignored.
                        CharSetting.EventPropertyChanged = new Action<int>((int exxx) =>
                        {
                            this.IMGPreview.Refresh();
                        });
                        
                        // The margin is applied after loading, directly on the control that
                        // becomes Menu3's child.
                        CharSetting.Margin = new Thickness(10);
                        this.Menu3.Child = CharSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    ReferenceFileFunc.View_Hide(this.ShowUserControl);
                    ReferenceFileFunc.View_Show(this.Menu4);
                    ReferenceFileFunc.View_GetNow(this.Menu4, out this.ShowUserControl);
                    // First visit to the common tab builds the shadow and blink effect editor,
                    // bound to GraphicLayer.FigureEffects.
                    if (this.Menu4.Child == null)
                    {
                        UserCommEffectSet CommEffectSet = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(CommEffectSet);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, CommEffectSet,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_USED,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_GROUPBOX,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_COLOR,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_DISTANCE,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_DIRECT,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_GROUPBOX,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_USEED,
                                                ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_SPEED);
                        // The effect list is loaded together with the project data, after the
                        // reference keys have been applied.
                        CommEffectSet.Load(this.DrawData.GraphicLayer.FigureEffects,Pdata);
                        // Each effect change repaints the preview.
                        CommEffectSet.EventPropertyChanged = new Action<CommonEffect>((CommonEffect exx) =>
                        {
                            this.IMGPreview.Refresh();
                        });
                        this.Menu4.Child = CommEffectSet;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    ReferenceFileFunc.View_Hide(this.ShowUserControl);
                    ReferenceFileFunc.View_Show(this.Menu5);
                    ReferenceFileFunc.View_GetNow(this.Menu5, out this.ShowUserControl);
                    // First visit to the animation tab builds the move and rotate animation
                    // editor. No preview refresh callback is attached to it.
                    if (this.Menu5.Child == null)
                    {
                        UserAnimationLayerSetting AnimationLayer = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(AnimationLayer);
                        // Move and rotate each get group, use, speed, repeat, device-type,
                        // direction and max-count keys.
                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, AnimationLayer,
                                            ReferenceFileFunc.POLYGON_ANIMATION_MOVE_GROUP,
                                            ReferenceFileFunc.POLYGON_ANIMATION_MOVE_USEED,
                                            ReferenceFileFunc.POLYGON_ANIMATION_MOVE_SPEED,
                                            ReferenceFileFunc.POLYGON_ANIMATION_MOVE_REPEAT,
                                            ReferenceFileFunc.POLYGON_ANIMATION_MOVE_DEVICETYPES,
                                            ReferenceFileFunc.POLYGON_ANIMATION_MOVE_DIRECTTYPE,
                                            ReferenceFileFunc.POLYGON_ANIMATION_MOVE_MAXCOUNT,
                                            ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_GROUP,
                                            ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_USEED,
                                            ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_SPEED,
                                            ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_REPEAT,
                                            ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_DEVICETYPES,
                                            ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_DIRECTTYPE,
                                            ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_MAXCOUNT);
                        // Loads with the panel's "screen" tag, read with as and so possibly null,
                        // and with DrawData.Animation and DrawDataEx.ShapeExRenderSize. This path
                        // dereferences DrawDataEx, so it needs a shape from DrawLoad.
                        AnimationLayer.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, this.DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, this.DrawData);
                        this.Menu5.Child = AnimationLayer;
                    }
                }
                                
            });

            // Registers the five tabs with base as the initial one, then applies each tab's
            // reference entry to its tab control.
            TabTreeItems.Load(tabs, PROJECTDEFINE.ShapeTab_BASE);
            // 다각형 
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.POLYGON_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.POLYGON_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.POLYGON_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.POLYGON_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.POLYGON_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);
            // The default and expander groups also get reference entries, looked up under the
            // group keys.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.POLYGON_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.POLYGON_GROUP_EXPANDER));// 확장
                       

            // Builds the target resolution passed to the position fields. In vertical screen
            // direction, width and height swap: a 1920 by 1080 target gives TMWidth 1080 and
            // TMHeight 1920.
            int TMWidth = 0;
            int TMHeight = 0;
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
            {
                TMWidth = Pdata.TargetMachine.ResolutionsHeight;
                TMHeight = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                TMWidth = Pdata.TargetMachine.ResolutionsWidth;
                TMHeight = Pdata.TargetMachine.ResolutionsHeight;
            }

            // With two or more points, the first point is shown as X and Y with the fields
            // read-only, and width and height are hidden. With fewer points these fields are left
            // unchanged.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p = DrawDataEx.Points[0];
                this.TabTreeItems.SetPointX(p.X.ToString(), TMWidth);
                this.TabTreeItems.SetPointY(p.Y.ToString(), TMHeight);
                this.TabTreeItems.SetPointXdisable();
                this.TabTreeItems.SetPointYdisable();

                this.TabTreeItems.SetWidthInvisible();
                this.TabTreeItems.SetHeightInvisible();
            }


            // Button indexes are 0 for OK, 1 for Cancel and 2 for Help, and the click handler
            // matches on these values.
            List<NameValue> bv = new List<NameValue>();
            bv.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            bv.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            bv.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(bv);
            Buttons.ButtonClickEvent = new System.Action<int>((int btnindex) =>
            {
                // OK keeps the edits already written into DrawData, but only if some part of the
                // polygon is still visible.
                if (btnindex == 0)
                {
                    if (this.DrawData.GraphicLayer.FigureFill[0].FillMode == FillMode.NoFill && this.DrawData.GraphicLayer.FigureLine[0].LineUse == false)
                    {
                        MessageBoxEx.Show(
                            Module.GetAppResource("__SYS_1936", "채우기 없음과 테두리 없음을 설정 할 수 없습니다. ") + "\r\n" + 
                            Module.GetAppResource("__SYS_1937", "둘 중 하나는 사용해야 합니다."),
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error,
                            -1,"","","","","","","");
                        return;
                    }
                    // Setting DialogResult to true before closing lets the Closed handler skip the
                    // restore.
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // 취소 복원 UI 보여짐 문제로 수정
                    this.DrawData.SaveTempRestore();
                    // The snapshot was restored just above, so the shape shows its original
                    // settings again before the window closes.
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Help opens the polygon topic in the shape help section and leaves the dialog
                    // open.
                    Main.LoadDirectHelp("5.Polygon", MainWindow.HelpTypes.Shape);
                }
            });

            // The preview gets its own DrawPolygonEx instance, which is used only inside the paint
            // handler below.
            DrawDataExPreview = new DrawPolygonEx();
            this.IMGPreview.Margin = new Thickness(3);
            // On every paint, draws the current DrawData inset by half of PreviewMargin on each
            // side. The Refresh calls in the tab editors trigger this handler, so edits appear as
            // they are made.
            this.IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler((ImageCanvas.DrawOnRender e) =>
            {
                DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, this.IMGPreview.ActualWidth - PreviewMargin, this.IMGPreview.ActualHeight - PreviewMargin), true);
            });

            // Clipping keeps preview drawing inside the canvas, and pixel snapping aligns its
            // edges to device pixels.
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Places the preview canvas in the tab tree's border-mode preview area.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Border, IMGPreview);
        }

        /// <summary>
        /// Restores the snapshot whenever the window closes with DialogResult false. A null or true
        /// result leaves DrawData with its edits.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                this.DrawData.SaveTempRestore();
            }
        }
    }
}
