/*
 * Dialog for editing a fan shape: its line and fill, background outline and fill, text, common
 * effects, animation, and its position and size on the target display. The caller must call
 * DrawLoad before showing the window. DrawLoad stores the shape, drawing panel, project and
 * reference table, snapshots the shape's data, and hooks the Loaded handler that builds the rest
 * of the UI. Each tab's settings control is created on first selection and kept. Every edit
 * redraws a live preview of DrawData. OK clamps the entered rectangle to the display and writes it
 * back as the shape's first two points. Cancel restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using DevExpress.Xpf.Ribbon;
using sydetro.Base;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using System.Windows.Threading;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Graph;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmFanSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmFanSetting : CustomWindows
    {
        /// <summary>
        /// Shape being edited. Its Points[0] and Points[1] are the corners that the position and
        /// size fields show and that OK rewrites.
        /// </summary>
        DrawFanEx DrawDataEx;
        /// <summary>
        /// Drawing panel that owns the shape. It supplies the "project" and "screen" tags and
        /// clears the selection after OK.
        /// </summary>
        MainDraw DrawPannel;
        /// <summary>
        /// Owner window, cast from PROJECTDEFINE.ClientMain when the field is initialized. It is
        /// used as the dialog owner and for opening help.
        /// </summary>
        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        ProjectData Pdata;
        /// <summary>
        /// Starts as a fresh DrawFan and is replaced by the shape's own DrawData when DrawLoad
        /// receives one. The settings controls and the preview both work on this object.
        /// </summary>
        public DrawFan DrawData = new DrawFan();
        /// <summary>
        /// Reference entries keyed by ReferenceFileFunc constants. They are passed to every
        /// RefControlSetting call and tab or group lookup to configure the matching controls.
        /// </summary>
        SortedList<String, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Separate DrawFanEx used only to render the preview, so preview drawing goes through a
        /// different object than the edited shape.
        /// </summary>
        DrawFanEx DrawDataExPreview;
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, so it carries the
        /// tab-display state across selections.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        private ImageCanvas IMGPreview= new ImageCanvas();
        /// <summary>
        /// Total inset around the preview drawing. Half of it goes on each side.
        /// </summary>
        private double PreviewMargin = 10;

        public FrmFanSetting()
        {
            InitializeComponent();

            // The XAML tab control's default and expander captions are set before FormInit.
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614");
            // Sets the window's title resource and its 800×740 size, with the main window as
            // owner.
            FormInit(Module.GetAppResource("__SYS_0052"), new Size(800, 740), Main);
        }

        /// <summary>
        /// Must run before the window loads. It is the only place the Loaded handler is attached,
        /// so without this call no tabs, buttons or preview are built.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawFanEx m_DrawData = null, SortedList<String, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The project is read from the panel's "project" tag. Everything later uses its
            // TargetMachine resolution and settings.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Snapshots DrawData before any control can change it. Both Cancel and the Closed
            // handler roll back with SaveTempRestore.
            DrawData.SaveTempData();
            Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Builds the tab list, the lazy tab content, the position and size fields, the
        /// OK/Cancel/Help buttons and the preview. It runs once, when the window finishes loading.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            #region 탭
            // This local list shadows the XAML TabTreeItems control. That is why the control is
            // always reached through "this.TabTreeItems" in this method.
            List<TabTreeItem> TabTreeItems = new List<TabTreeItem>();
            TabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, Module.GetAppResource("__SYS_1048"), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            TabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, Module.GetAppResource("__SYS_0600"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            TabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            TabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, Module.GetAppResource("__SYS_0686"), "SET_TAB_Animation.png", false, ""));
            // Called with a tab id on selection. Each branch builds its tab's content only when
            // the menu's Child is still null, so the control and its edits survive switching
            // between tabs.
            this.TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    // Updates the shared ShowUserControl state for Menu1 before the lazy build
                    // below. This also runs on later visits, when Menu1 already has content.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                    if (Menu1.Child == null)
                    {
                        StackPanel stack = new StackPanel();
                        UIControlFunc.UserControlSET(stack);
                        stack.Orientation = Orientation.Vertical;

                        UserLineSetting Line = new UserLineSetting();
                        // The line control receives DrawData.GraphicLayer.FigureLine itself. OK
                        // later checks FigureLine[0].LineUse on that same list.
                        Line.SETLineList(DrawData.GraphicLayer.FigureLine, Pdata);
                        Line.GroupBoxTitle = Module.GetAppResource("__SYS_1934");
                        Line.IsUseLineShow = true;
                        Line.isLineStyleHIDE = true;

                        // Binds the line control to the FAN_BASE_FREAME reference keys. A null
                        // argument passes no key for that slot, here the use-line and line-style
                        // slots.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, Line
                        , ReferenceFileFunc.FAN_BASE_FREAME_GROUPBOX, null, ReferenceFileFunc.FAN_BASE_FREAME_LINE_COLOR, ReferenceFileFunc.FAN_BASE_FREAME_THICKNESS, ReferenceFileFunc.FAN_BASE_FREAME_DASH, null,
                        ReferenceFileFunc.FAN_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.FAN_BASE_FREAME_BLINK_SPEED);
                        // Any property change repaints the preview, which draws DrawData, so edits
                        // show immediately.
                        Line.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        stack.Children.Add(Line);

                        UserFillPatternSetting Fill = new UserFillPatternSetting();
                        Fill.Margin = new Thickness(0, 24, 0, 0);
                        // Same pattern for the fill control, with the FAN_BASE_FILL keys. The
                        // three null slots pass no key.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, Fill,
                        ReferenceFileFunc.FAN_BASE_FILL_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_TYPE, ReferenceFileFunc.FAN_BASE_FILL_SOLIDFILL, ReferenceFileFunc.FAN_BASE_FILL_GRADIENT,
                        ReferenceFileFunc.FAN_BASE_FILL_PATTERN, ReferenceFileFunc.FAN_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.FAN_BASE_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.FAN_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.FAN_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.FAN_BASE_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.FAN_BASE_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.FAN_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_IMAGE_FIND, ReferenceFileFunc.FAN_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_VECTOR_FIND, ReferenceFileFunc.FAN_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_GIF_FIND, ReferenceFileFunc.FAN_BASE_FILL_GIF_EDIT, ReferenceFileFunc.FAN_BASE_FILL_DEFALUTLIB,
                        ReferenceFileFunc.FAN_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_PART_FIND, null, null, null,
                        ReferenceFileFunc.FAN_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_MASK_TYPE, ReferenceFileFunc.FAN_BASE_FILL_MASK_PATTERN,
                        ReferenceFileFunc.FAN_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_BLINK_USEED, ReferenceFileFunc.FAN_BASE_FILL_BLINK_SPEED);
                        // Loads DrawData.GraphicLayer.FigureFill. OK checks FigureFill[0].FillMode
                        // on that same list.
                        Fill.LoadArray(Pdata, DrawData.GraphicLayer.FigureFill);
                        Fill.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        stack.Children.Add(Fill);

                        Menu1.Child = stack;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    // Background tab. Its outline and fill edit GraphicLayer.OutLine and
                    // GraphicLayer.Background, which are separate from the figure's line and fill.
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                    if (Menu2.Child == null)
                    {
                        StackPanel m_asdf = new StackPanel();
                        UIControlFunc.UserControlSET(m_asdf);
                        m_asdf.Orientation = Orientation.Vertical;

                        UserLineSetting OutLine = new UserLineSetting();
                        OutLine.IsUseLineShow = true;
                        OutLine.GroupBoxTitle = Module.GetAppResource("__SYS_1935");
                        OutLine.IsUseCharTitle = Module.GetAppResource("__SYS_1905");
                        OutLine.Margin = new Thickness(0, 0, 0, 5);
                        // Unlike the base tab, this outline binds the use-line and line-style
                        // keys. It is bound here before SETLineList, while the base tab loads its
                        // list first.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, OutLine,
                        ReferenceFileFunc.FAN_BACK_FREAME_GROUPBOX, ReferenceFileFunc.FAN_BACK_FREAME_USELINE, ReferenceFileFunc.FAN_BACK_FREAME_COLOR, ReferenceFileFunc.FAN_BACK_FREAME_THICKNESS, ReferenceFileFunc.FAN_BACK_FREAME_DASH, ReferenceFileFunc.FAN_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.FAN_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.FAN_BACK_FREAME_BLINK_SPEED);
                        OutLine.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        OutLine.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        m_asdf.Children.Add(OutLine);

                        UserFillPatternSetting Fill = new UserFillPatternSetting();
                        Fill.Margin = new Thickness(0, 0, 0, 5);
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, Fill,
                        ReferenceFileFunc.FAN_BACK_FILL_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_TYPE, ReferenceFileFunc.FAN_BACK_FILL_SOLIDFILL, ReferenceFileFunc.FAN_BACK_FILL_GRADIENT,
                        ReferenceFileFunc.FAN_BACK_FILL_PATTERN, ReferenceFileFunc.FAN_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.FAN_BACK_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.FAN_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.FAN_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.FAN_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.FAN_BACK_FILL_DEFAULTLIBESTRECH,
                        ReferenceFileFunc.FAN_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.FAN_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.FAN_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_GIF_FIND, ReferenceFileFunc.FAN_BACK_FILL_GIF_EDIT, ReferenceFileFunc.FAN_BACK_FILL_DEFALUTLIB,
                        ReferenceFileFunc.FAN_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_PART_FIND, null, null, null,
                        ReferenceFileFunc.FAN_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_MASK_TYPE, ReferenceFileFunc.FAN_BACK_FILL_MASK_PATTERN,
                        ReferenceFileFunc.FAN_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_BLINK_USEED, ReferenceFileFunc.FAN_BACK_FILL_BLINK_SPEED);
                        // Background fill is loaded from GraphicLayer.Background with the
                        // FAN_BACK_FILL keys bound above.
                        Fill.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        Fill.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        m_asdf.Children.Add(Fill);
                        Menu2.Child = m_asdf;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    // Text tab. One UserCharSetting is bound to both the vector-font and the
                    // bitmap-font key sets, followed by the blink keys.
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                    if (Menu3.Child == null)
                    {
                        UserCharSetting CharText = new UserCharSetting();
                        UIControlFunc.UserControlSET(CharText);

                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, CharText
                           , ReferenceFileFunc.FAN_CHAR_BASE_USEED, ReferenceFileFunc.FAN_CHAR_BASE_FONTTYPE, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.FAN_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.FAN_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.FAN_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.FAN_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.FAN_CHAR_BASE_BLINK_SPEED);

                        // The text control edits GraphicLayer.Char. Only the CharData and RESOURCE
                        // data types are offered as choices.
                        CharText.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.CharData , CharDataType.RESOURCE} );
                        CharText.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        CharText.Margin = new Thickness(10);
                        Menu3.Child = CharText;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    // Common-effects tab, bound to the shadow and blink keys. It edits
                    // GraphicLayer.FigureEffects.
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
                    if (Menu4.Child == null)
                    {
                        UserCommEffectSet Effect = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(Effect);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, Effect,
                        ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_DIRECT,
                        ReferenceFileFunc.FAN_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.FAN_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.FAN_COMMEFFECT_BLINK_SPEED);
                        Effect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        Effect.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };

                        Menu4.Child = Effect;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    // Animation tab, bound to the move and rotate key groups. It edits
                    // DrawData.Animation.
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl);
                    if (Menu5.Child == null)
                    {
                        UserAnimationLayerSetting animation = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(animation);

                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, animation,
                       ReferenceFileFunc.FAN_ANIMATION_MOVE_GROUP, ReferenceFileFunc.FAN_ANIMATION_MOVE_USEED, ReferenceFileFunc.FAN_ANIMATION_MOVE_SPEED, ReferenceFileFunc.FAN_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.FAN_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.FAN_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.FAN_ANIMATION_MOVE_MAXCOUNT,
                       ReferenceFileFunc.FAN_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.FAN_ANIMATION_ROTATE_USEED, ReferenceFileFunc.FAN_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.FAN_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.FAN_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.FAN_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.FAN_ANIMATION_ROTATE_MAXCOUNT);

                        // The screen comes from the panel's "screen" tag through an "as" cast, so
                        // a tag of another type arrives as null. The shape's render size and the
                        // whole DrawData are also passed in.
                        animation.Load(Pdata, (DrawPannel.GetTag("screen") as ScreenData), DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);

                        Menu5.Child = animation;
                    }
                }
            };
            // Loads the five tabs with the base tab selected. Each SETControl call then gives one
            // tab its reference entry.
            this.TabTreeItems.Load(TabTreeItems, PROJECTDEFINE.ShapeTab_BASE);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.FAN_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.FAN_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.FAN_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.FAN_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            this.TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.FAN_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);

            #endregion
            #region 부채꼴값
            // Reference entries for the default group (the position and size fields) and the
            // expander group.
            this.TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.FAN_GROUP_BASE));
            this.TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.FAN_GROUP_EXPANDER));
            // Display bounds used to place the position fields and to clamp the rectangle on OK.
            int displayW = 0, displayH = 0;
            // For this ScreenDirect value the target's resolution is used with width and height
            // swapped. For example, 1920×1080 gives displayW 1080 and displayH 1920.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.선택화면좌표_상단FHD_하단UHD)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // Fields are filled only when the shape has at least two points. Width and height are
            // the corner differences: corners (100,50) and (400,250) show width 300 and height
            // 200.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point pa = DrawDataEx.Points[0];
                Point pb = DrawDataEx.Points[1];

                this.TabTreeItems.SetPointX(pa.X.ToString(), displayW);
                this.TabTreeItems.SetPointY(pa.Y.ToString(), displayH);
                this.TabTreeItems.SetWidth((pb.X.ToInteger() - pa.X.ToInteger()).ToString());
                this.TabTreeItems.SetHeight((pb.Y.ToInteger() - pa.Y.ToInteger()).ToString());
            }

            // Button values 0, 1 and 2 are the cases matched by the switch below.
            List<NameValue> listButton = new List<NameValue>();
            listButton.Add(new NameValue(Module.GetAppResource("__SYS_0097"), 0));
            listButton.Add(new NameValue(Module.GetAppResource("__SYS_0098"), 1));
            listButton.Add(new NameValue(Module.GetAppResource("__SYS_0389"), 2));
            this.Buttons.Load(listButton);
            this.Buttons.ButtonClickEvent = (btnindex) =>
            {
                switch (btnindex)
                {
                    // OK first rejects a shape whose first figure fill has FillMode.None and whose
                    // first figure line is off. The stop box is shown and the dialog stays open.
                    case 0:

                        if (DrawData.GraphicLayer.FigureFill[0].FillMode == FillMode.None && !DrawData.GraphicLayer.FigureLine[0].LineUse)
                        {
                            MessageBoxEx.Show(Module.GetAppResource("__SYS_1936")  + "\r\n" + Module.GetAppResource("__SYS_1937"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                            return;
                        }
                        else
                        {
                            double x = this.TabTreeItems.GetPointX();
                            double y = this.TabTreeItems.GetPointY();
                            double width = this.TabTreeItems.GetWidth();
                            double height = this.TabTreeItems.GetHeight();
                            // Clamping order: the size is capped to the display first, then the
                            // origin, then the origin is pulled back so the rectangle ends inside.
                            // With displayW 1920, width 500 and x 1600, x becomes 1420. With width
                            // 2000, width becomes 1920 and x becomes 0.
                            if (width > displayW) width = displayW;
                            if (height > displayH) height = displayH;
                            if (x > displayW) x = displayW;
                            if (y > displayH) y = displayH;
                            if (x > displayW - width)
                            {
                                // A negative remaining space falls back to 0. Once width has been
                                // capped this stays at least 0, so the first branch is reached
                                // only if the display size itself is negative.
                                if (displayW - width < 0) x = 0; else x = displayW - width;
                            }
                            if (y > displayH - height)
                            {
                                if (displayH - height < 0) y = 0; else y = displayH - height;
                            }

                            // The second corner is the origin plus the size, so it is always at or
                            // after p1 on both axes.
                            Point p1 = new Point(x, y);
                            Point p2 = new Point(width + x, height + y);
                            // Each corner is replaced at its own index: remove then insert at 0,
                            // then the same at 1. Indexes 0 and 1 must exist, and any points
                            // beyond them stay unchanged.
                            DrawDataEx.Points.RemoveAt(0);
                            DrawDataEx.Points.Insert(0, p1);
                            DrawDataEx.Points.RemoveAt(1);
                            DrawDataEx.Points.Insert(1, p2);
                            // Applies the rewritten corner points to the shape through
                            // TransMoveSize. The panel's selection is then cleared before the
                            // dialog closes with a true result.
                            DrawDataEx.TransMoveSize(DrawDataEx.Points);
                            DrawPannel.SelectAllNone();

                            DialogResult = true;

                            Close();
                        }
                        break;
                    case 1:
                        // Cancel rolls DrawData back to the snapshot from DrawLoad and closes with
                        // a false result.
                        DrawData.SaveTempRestore();
                        DialogResult = false;
                        Close();
                        break;
                    case 2:
                        // Opens the help page for the fan shape; the dialog stays open.
                        Main.LoadDirectHelp("7.Fan", MainWindow.HelpTypes.Shape);
                        break;
                    default: break;
                }
            };
            #endregion
            #region 미리보기
            // The preview renderer is created only here. LowPaint is attached before the canvas is
            // handed to the tab control's preview area.
            DrawDataExPreview = new DrawFanEx();
            IMGPreview.Margin = new Thickness(3);
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            // Clips the canvas so preview drawing cannot spill outside it.
            IMGPreview.ClipToBounds = true;
            this.TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.일반, IMGPreview, null);
            #endregion
        }

        /// <summary>
        /// Draws DrawData into the canvas inset by half the margin on each side. A 200×150 canvas
        /// gives Rect(5, 5, 190, 140).
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2,
            IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Restores the snapshot only when DialogResult is false. A null result does not compare
        /// equal to false, so it leaves DrawData as edited. After Cancel, this is a second restore
        /// from the same snapshot.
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
