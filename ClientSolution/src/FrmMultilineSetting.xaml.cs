/*
 * Runs a modal settings dialog for a multi-line shape. DrawLoad receives the shape, its drawing
 * panel and reference entries, calls SaveTempData on the shape's DrawData, and hooks the Loaded
 * handler that builds the tab tree, position fields, buttons and a live preview canvas. Each tab's
 * editor is built on first selection in TabItemSelectEvent and bound directly to parts of
 * DrawData.GraphicLayer or DrawData.Animation, so edits change the shape in place and most change
 * events repaint the preview. OK closes with DialogResult true and keeps the edits, while Cancel,
 * or a close where DialogResult reads false, calls SaveTempRestore.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using static sydetro.Wpf.Graph.ImageCanvas;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmMultilineSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmMultilineSetting : CustomWindows
    {
        /// <summary>
        /// Owner window, cast from PROJECTDEFINE.ClientMain when the form is constructed; passed to
        /// FormInit and used to open help.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Shape passed to DrawLoad; its Points and ShapeExRenderSize are read, while all editing
        /// goes through DrawData.
        /// </summary>
        private DrawMultiLineEx DrawDataEx;
        /// <summary>
        /// Drawing panel whose "project" and "screen" tags supply the project data and the screen
        /// for the animation editor.
        /// </summary>
        private MainDraw DrawPannel;
        /// <summary>
        /// Project data from the panel's "project" tag; supplies the target machine resolution and
        /// screen direction, and is handed to every editor control.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Reference entries looked up by ReferenceFileFunc keys to configure each tab and editor;
        /// passed straight through, so it is null when DrawLoad gets no third argument.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Settings object every editor binds to. It starts as a fresh DrawMultiLine, so it is not
        /// null before DrawLoad; DrawLoad swaps in the shape's own DrawData when one is given, so
        /// edits reach that shape directly.
        /// </summary>
        public DrawMultiLine DrawData = new DrawMultiLine();
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on each tab switch, so that helper can
        /// replace it.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Separate instance used only to call OnRenderDrawingPreview for the preview canvas, with
        /// DrawData passed in.
        /// </summary>
        private DrawMultiLineEx DrawDataExPreview;

        /// <summary>
        /// Preview canvas handed to the tab tree in the Loaded handler and repainted through
        /// IMGPreview_LowPaint when an editor raises its change event.
        /// </summary>
        private sydetro.Wpf.Graph.ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset, in device-independent units, between the preview canvas edge and the drawn
        /// shape; half goes on each side.
        /// </summary>
        private double PreviewMargin = 10.0;
        public FrmMultilineSetting()
        {
            InitializeComponent();

            // Names for the tab tree's default and expander groups, looked up by resource key.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            // Initialises the window with a resource title, an 800 x 740 size and Main.
            this.FormInit(Module.GetAppResource("__SYS_0049", "다중선", "", "", ""), new Size(800, 740), Main);
        }

        /// <summary>
        /// Stores the inputs and prepares for editing. It must run before the window loads, because
        /// FrmLineSetting_Loaded reads DrawDataEx, Pdata and DrawDataRefs and is only subscribed
        /// here.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawMultiLineEx m_DrawData=null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // Cast rather than as: a tag holding another type throws InvalidCastException, and a
            // null tag leaves Pdata null.
            Pdata = (ProjectData)DrawPannel.GetTag("project");

            DrawDataRefs = m_DrawDataRefs;
          
            // Editing works on the shape's own DrawData object; SaveTempData is paired with
            // SaveTempRestore on Cancel and on a close without a true DialogResult.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            DrawData.SaveTempData();

            // The Loaded handler is attached only here, so a window shown without DrawLoad builds
            // no tabs, buttons or preview.
            this.Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Builds the whole dialog once the window is loaded: tabs and their reference entries,
        /// position limits, buttons, and the preview canvas.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> items = new List<TabTreeItem>();
            // Five tabs; each item takes an id, label, icon, a flag set only on the first tab, and
            // a second icon that is empty for animation.
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, Module.GetAppResource("__SYS_1048", "배경", "", "", ""), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, Module.GetAppResource("__SYS_0686", "애니메이션", "", "", ""), "SET_TAB_Animation.png", false, ""));

            // The callback is assigned before Load, so any selection Load raises for ShapeTab_BASE
            // already reaches TabItemSelectEvent.
            TabTreeItems.TabItemSelectEvent = TabItemSelectEvent;
            TabTreeItems.Load(items, PROJECTDEFINE.ShapeTab_BASE);

            // Each tab and the two groups below get their reference entry from DrawDataRefs by a
            // MULTILINE_ key.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.MULTILINE_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.MULTILINE_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.MULTILINE_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.MULTILINE_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.MULTILINE_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);

            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.MULTILINE_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.MULTILINE_GROUP_EXPANDER));

            // Coordinate limits for the position fields, swapped for a vertical screen: an 800 x
            // 480 target in Vertical mode gives xymax 480 for X and yxmax 800 for Y; otherwise X
            // gets 800 and Y 480.
            int xymax = 0;
            int yxmax = 0;

            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
            {
                xymax = Pdata.TargetMachine.ResolutionsHeight;
                yxmax = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                xymax = Pdata.TargetMachine.ResolutionsWidth;
                yxmax = Pdata.TargetMachine.ResolutionsHeight;
            }
            // With two or more vertices, position shows the first vertex read-only and width and
            // height are hidden; with fewer points these fields are left as they are.
            if (DrawDataEx.Points.Count >= 2)
            {
                System.Windows.Point point = DrawDataEx.Points[0];
                // Coordinates go in as text together with the limit for that axis.
                TabTreeItems.SetPointX(point.X.ToString(), xymax);
                TabTreeItems.SetPointY(point.Y.ToString(), yxmax);

                TabTreeItems.SetPointXdisable();
                TabTreeItems.SetPointYdisable();
                TabTreeItems.SetWidthInvisible();
                TabTreeItems.SetHeightInvisible();
            }

            // Values 0, 1 and 2 are the btnindex values ButtonClickEvent branches on.
            List<NameValue> buttonitems = new List<NameValue>();
            buttonitems.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            buttonitems.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            buttonitems.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            this.Buttons.Load(buttonitems);
            this.Buttons.ButtonClickEvent = ButtonClickEvent;

            DrawDataExPreview = new DrawMultiLineEx();

            IMGPreview.Margin = new Thickness(3);

            // LowPaint is subscribed before the canvas reaches the tab tree, and ClipToBounds
            // keeps drawing that overruns the inset inside the canvas.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.All_Only_Image, IMGPreview, null);
        }

        /// <summary>
        /// Renders the edited DrawData, not the stored shape, into the canvas bounds shrunk by
        /// PreviewMargin: with 10 and a 200 x 150 canvas the target Rect is (5, 5, 190, 140).
        /// </summary>
        private void IMGPreview_LowPaint(DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new System.Windows.Rect(PreviewMargin/2, PreviewMargin/2, 
                IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin),true);

        }

        /// <summary>
        /// Calls SaveTempRestore whenever the window closes with DialogResult false. On Cancel,
        /// ButtonClickEvent has already restored before Close, so this call restores again.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
        /// <summary>
        /// Shows the host for the selected tab and builds its editor only on the first visit; the
        /// Child null check makes later visits reuse the same controls, so their values survive tab
        /// switches. A pos matching no tab does nothing.
        /// </summary>
        private void TabItemSelectEvent(int pos)
        {
            if (pos == PROJECTDEFINE.ShapeTab_BASE)
            {
                // ShowUserControl is passed by ref so the helper can replace the recorded control.
                UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                if (Menu1.Child == null)
                {
                    StackPanel panel = new StackPanel();
                    UIControlFunc.UserControlSET(panel, Double.NaN, Double.NaN);
                    panel.Orientation = System.Windows.Controls.Orientation.Vertical;

                    UserLineSetting userLineSetting = new UserLineSetting();
                    userLineSetting.GroupBoxTitle = Module.GetAppResource("__SYS_1934", "선 모양", "", "", "");
                    // The null stands where the BACK tab passes MULTILINE_BACK_FREAME_USELINE, and
                    // IsUseLineShow is not set here, unlike on that tab.
                    RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, userLineSetting,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_GROUPBOX,
                        null,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_COLOR,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_THICKNESS,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_DASH,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_LINESTYLE,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_USEED,
                        ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_SPEED);

                    userLineSetting.isLineStyleHIDE = true;
                    // Binds to GraphicLayer.FigureLine, so changes land in the shape itself; each
                    // change repaints the preview.
                    userLineSetting.SETLineList(DrawData.GraphicLayer.FigureLine, Pdata);
                    userLineSetting.EventPropertyChanged = (e) =>
                    {
                        IMGPreview.Refresh();
                    };

                    panel.Children.Add(userLineSetting);

                    UserPointSetting userPointSetting = new UserPointSetting();
                    userPointSetting.HeaderName = Module.GetAppResource("__SYS_1939", "점 모양", "", "", "");
                    // A 24-unit top gap separates the point editor from the line editor above it.
                    userPointSetting.Margin = new Thickness(0, 24, 0, 0);
                    RefControlSetting.PointSetting(DrawDataRefs, Pdata.TargetMachine, userPointSetting,
                        ReferenceFileFunc.MULTILINE_BASE_POINT_GROUPBOX,                       
                        ReferenceFileFunc.MULTILINE_BASE_POINT_STARTCOLOR,
                        ReferenceFileFunc.MULTILINE_BASE_POINT_STARTSHAPE,
                        ReferenceFileFunc.MULTILINE_BASE_POINT_ENDCOLOR,
                        ReferenceFileFunc.MULTILINE_BASE_POINT_ENDSHAPE);

                    // Start and end point settings come from GraphicLayer.PointShape.
                    userPointSetting.Load(DrawData.GraphicLayer.PointShape, Pdata);
                    userPointSetting.EventPropertyChanged = (item) =>
                    {
                        IMGPreview.Refresh();
                    };

                    panel.Children.Add(userPointSetting);

                    // Assigning Child is what stops this build from repeating on the next visit.
                    Menu1.Child = panel;
                }
            }
            else if (pos == PROJECTDEFINE.ShapeTab_BACK)
            {
                UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
                if (Menu2.Child == null)
                {
                    StackPanel panel = new StackPanel();
                    UIControlFunc.UserControlSET(panel, Double.NaN, Double.NaN);
                    panel.Orientation = System.Windows.Controls.Orientation.Vertical;

                    UserLineSetting userLineSetting = new UserLineSetting();
                    userLineSetting.GroupBoxTitle = Module.GetAppResource("__SYS_1935", "프레임", "", "", "");
                    userLineSetting.Margin = new Thickness(0, 0, 0, 5);
                    // The frame editor shows its use-line option, configured by the
                    // MULTILINE_BACK_FREAME_USELINE key passed next.
                    userLineSetting.IsUseLineShow = true;

                    RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, userLineSetting,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_USELINE,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_COLOR,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_DASH,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_SPEED);

                    // Frame edits go to GraphicLayer.OutLine, kept apart from FigureLine on the
                    // base tab.
                    userLineSetting.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                    userLineSetting.EventPropertyChanged = (item) =>
                    {
                        IMGPreview.Refresh();
                    };

                    panel.Children.Add(userLineSetting);

                    UserFillPatternSetting userBackSetting = new UserFillPatternSetting();
                    userBackSetting.Margin = new Thickness(0, 0, 0, 5);
                    // Fill editor configuration; the three null entries leave those positions of
                    // FillSetting without a reference key.
                    RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, userBackSetting,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_TYPE,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_SOLIDFILL,

                        ReferenceFileFunc.MULTILINE_BACK_FILL_GRADIENT,

                        ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERN,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERNFORECOLOR,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERNBACKCOLOR,

                        ReferenceFileFunc.MULTILINE_BACK_FILL_DEFAULTLIBRARY,   // 디폴트 이미지
                        ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGEIMAGESTRECH, // 일반 이미지
                        ReferenceFileFunc.MULTILINE_BACK_FILL_VECTORIMAGESTRECH,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGE_PROJECTFIND,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGE_FIND,

                        ReferenceFileFunc.MULTILINE_BACK_FILL_VECTOR_PROJECTFIND,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_VECTOR_FIND,

                        ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_PROJECTFIND,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_FIND,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_EDIT,

                        ReferenceFileFunc.MULTILINE_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_PART_PROJECTFIND,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_PART_FIND,
                        null, null, null,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_TYPE,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_PATTERN,

                        ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_USEED,
                        ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_SPEED
                        );
                    // LoadArray binds the fill editor to GraphicLayer.Background.
                    userBackSetting.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                    userBackSetting.EventPropertyChanged = (item) =>
                    {
                        IMGPreview.Refresh();
                    };

                    panel.Children.Add(userBackSetting);               

                    Menu2.Child = panel;
                }
            }
            else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
            {
                UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
                if (Menu3.Child == null)
                {
                    // The character editor becomes the host's child directly, without a wrapping
                    // panel.
                    UserCharSetting userCharSetting = new UserCharSetting();
                    UIControlFunc.UserControlSET(userCharSetting, Double.NaN, Double.NaN);

                    RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, userCharSetting,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_USEED,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_FONTTYPE,

                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_DATATYPE,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTSIZE,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTFORECOLOR,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_HORI,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_BOLD,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_UNDERLINE,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_MARGIN,

                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_DATATYPE,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTSIZEX,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_HORI,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_MARGIN,

                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_USEED,
                        ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_SPEED);

                    // Only the Vetor and Bitmap character types are offered, and the settings are
                    // bound to GraphicLayer.Char.
                    userCharSetting.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.Vetor, CharDataType.Bitmap }, "");
                    userCharSetting.EventPropertyChanged = (ex) =>
                    {
                        IMGPreview.Refresh();
                    };

                    Menu3.Child = userCharSetting;
                }
            }
            else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
            {
                UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Hidden);
                if (Menu4.Child == null)
                {
                    // The name userCharSetting is reused here for the common-effect editor.
                    UserCommEffectSet userCharSetting = new UserCommEffectSet();
                    UIControlFunc.UserControlSET(userCharSetting, Double.NaN, Double.NaN);

                    RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, userCharSetting,
                        ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_USED,
                        ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_COLOR,
                        ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_DISTANCE,
                        ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_DIRECT,

                        ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_GROUPBOX,
                        ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_USEED,
                        ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_SPEED);

                    // Shadow and blink settings are bound to GraphicLayer.FigureEffects.
                    userCharSetting.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                    userCharSetting.EventPropertyChanged = (ex) =>
                    {
                        IMGPreview.Refresh();
                    };

                    Menu4.Child = userCharSetting;
                }
            }
            else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
            {
                UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Hidden);
                if (Menu5.Child == null)
                {
                    // Unlike the other tabs, no EventPropertyChanged handler is attached, so
                    // animation edits do not repaint the preview.
                    UserAnimationLayerSetting userLayerSetting = new UserAnimationLayerSetting();
                    UIControlFunc.UserControlSET(userLayerSetting, Double.NaN, Double.NaN);

                    RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, userLayerSetting,
                        ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_GROUP,
                        ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_USEED,
                        ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_SPEED,      
                        ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_REPEAT,
                        ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_DEVICETYPES,
                        ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_DIRECTTYPE,
                        ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_MAXCOUNT,
                        ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_GROUP,
                        ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_USEED,
                        ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_SPEED,
                        ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_REPEAT,
                        ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_DEVICETYPES,
                        ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_DIRECTTYPE,
                        ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_MAXCOUNT);

                    // The screen comes from the panel's "screen" tag through as, so it is null
                    // when that tag is not ScreenData; the editor binds to DrawData.Animation and
                    // receives DrawDataEx.ShapeExRenderSize.
                    userLayerSetting.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
                    Menu5.Child = userLayerSetting;
                }
            }
        }

        /// <summary>
        /// Handles the three buttons loaded in FrmLineSetting_Loaded by their values; other values
        /// do nothing.
        /// </summary>
        private void ButtonClickEvent(int btnindex)
        {
            if (btnindex == 0)
            {
                // OK keeps the in-place edits, and DialogResult true stops CustomWindows_Closed
                // from restoring.
                this.DialogResult = true;
                this.Close();
            }
            else if (btnindex == 1)
            {
                // Cancel calls SaveTempRestore on DrawData before closing.
                DrawData.SaveTempRestore();
                this.DialogResult = false;
                this.Close();
            }
            else if (btnindex == 2)
            {
                // Help opens the multi-line shape topic and leaves the dialog open.
                Main.LoadDirectHelp("2.MultiLine", MainWindow.HelpTypes.Shape);
            }
        }
    }
}
