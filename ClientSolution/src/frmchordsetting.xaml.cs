/*
 * Runs the modal settings dialog for a chord shape. The caller first passes in the drawing panel,
 * the shape and its reference table through DrawLoad. DrawLoad saves a snapshot of the shape's
 * DrawChord data and registers the Loaded handler. That handler builds five tabs whose editors are
 * created lazily and are bound directly to lists inside DrawData, so every edit lands on the live
 * object and refreshes a preview canvas. OK checks that the chord has a visible fill or line,
 * clamps the position and size typed in the tab tree to the display, and writes them back as the
 * shape's first two points. Cancel, or closing with a false DialogResult, restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using LibrarySolution;
using sydetro.Type;
using System.Collections;
using DevExpress.Xpf.Core;
using sydetro;
using DevExpress.Xpf.Grid;
using GraphicDrawingPannelLibrary;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// Frm_ChordSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmChordSetting : CustomWindows
    {
        /// <summary>
        /// Shape being edited. Its Points supply the initial position and size, its
        /// ShapeExRenderSize goes to the animation editor, and the OK handler rewrites its first
        /// two points and calls TransMoveSize. The Loaded handler dereferences it unconditionally.
        /// </summary>
        private DrawChordEx DrawDataEx;
        /// <summary>
        /// Drawing panel that owns the shape. It supplies the "project" and "screen" tags, goes to
        /// the animation editor, and has its selection cleared on OK.
        /// </summary>
        private MainDraw DrawPannel;
        /// <summary>
        /// Project data read from the panel's "project" tag. Its TargetMachine resolution and
        /// ScreenDirect set the display bounds used for clamping, and the data is passed to every
        /// editor.
        /// </summary>
        private ProjectData Pdata;
        /// <summary>
        /// Reference table keyed by string. It is handed to each RefControlSetting call and to
        /// every GetRefInfo lookup that configures the tabs and groups.
        /// </summary>
        private SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Main window, cast once when the dialog is constructed; it is used as the owner in
        /// FormInit and to open help.
        /// </summary>
        private MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// Chord data the editors modify in place. It stays a fresh empty DrawChord unless DrawLoad
        /// receives a shape, in which case it becomes that shape's own DrawData, so edits reach the
        /// real shape before OK is pressed.
        /// </summary>
        public DrawChord DrawData = new DrawChord();

        /// <summary>
        /// Separate chord instance used only to render the preview from DrawData; it is never
        /// written back to the panel.
        /// </summary>
        private DrawChordEx DrawDataExPreview;
        /// <summary>
        /// Tracks the currently shown tab panel; it is passed by ref to IsShowUserControl each time
        /// a tab is selected.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        private sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();
        /// <summary>
        /// Total margin around the preview drawing, split evenly per side: a 200x150 canvas is
        /// drawn into Rect(5, 5, 190, 140).
        /// </summary>
        private double PreviewMargin = 10.0;

        public FrmChordSetting()
        {                        
            InitializeComponent();

            this.TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038"); // 기본
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614"); // 확장

            // Initializes the window with a localized title, an 800x740 size and the main window
            // as owner.
            base.FormInit(Module.GetAppResource("__SYS_0051") /* 현 */, new Size(800, 740), Main);
        }
#region 파라메타 설정 - 사용자 지정 <- json
        /// <summary>
        /// Must be called before the window loads, because the Loaded handler it registers reads
        /// every field set here. When m_DrawData is null, DrawData keeps its empty default while
        /// DrawDataEx stays null.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawChordEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;
            // The "project" tag is cast directly, so the panel is expected to carry a ProjectData
            // under that key.
            this.Pdata = (ProjectData)DrawPannel.GetTag("project");
            this.DrawDataRefs = m_DrawDataRefs;
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;

            // Snapshots DrawData before any editor is bound to it; SaveTempRestore in the Cancel
            // and Closed paths rolls back to this state.
            DrawData.SaveTempData();

            this.Loaded += FrmLineSetting_Loaded;
        }        

        /// <summary>
        /// Builds the tab tree, the position and size fields, the buttons and the preview. Tab
        /// content is not created here but on first selection of each tab.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> TabList = new List<TabTreeItem>();
            TabList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, Module.GetAppResource("__SYS_0038"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png")); // 기본
            TabList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, Module.GetAppResource("__SYS_1048"), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png")); // 배경
            TabList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, Module.GetAppResource("__SYS_0600"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png")); // 문자
            TabList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, Module.GetAppResource("__SYS_0604"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png")); // 공통효과
            TabList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, Module.GetAppResource("__SYS_0686"), "SET_TAB_Animation.png", false, "")); // 애니메이션

            // Each branch shows its own Menu container through IsShowUserControl, then fills it
            // only when Child is still null. Returning to a tab therefore reuses the editor built
            // earlier, along with its state.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(this.Menu1, ref ShowUserControl, System.Windows.Visibility.Visible);
                    if (Menu1.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UIControlFunc.UserControlSET(Panel, double.NaN, double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        #region RefFile - 선모양                        
                        // Outline editor for the chord figure with the line style selector hidden.
                        UserLineSetting UserSettingA = new UserLineSetting();
                        UserSettingA.GroupBoxTitle = Module.GetAppResource("__SYS_1934"); // 선 모양
                        UserSettingA.isLineStyleHIDE = true;
                        // Compared with the background tab's call, this passes null for the
                        // use-line and line-style keys, so those slots receive no reference entry
                        // on this tab.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserSettingA,
                            ReferenceFileFunc.CHORD_BASE_FREAME_GROUPBOX,
                            null,
                            ReferenceFileFunc.CHORD_BASE_FREAME_COLOR,
                            ReferenceFileFunc.CHORD_BASE_FREAME_THICKNESS,
                            ReferenceFileFunc.CHORD_BASE_FREAME_DASH,
                            null,
                            ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_USEED,
                            ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_SPEED);
                        // Binds the editor to FigureLine. The OK handler later reads
                        // FigureLine[0].LineUse from the same list.
                        UserSettingA.SETLineList(DrawData.GraphicLayer.FigureLine, Pdata);
                        // Any property change repaints the preview, which redraws from DrawData
                        // through IMGPreview_LowPaint.
                        UserSettingA.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSettingA);
                        #endregion

                        #region RefFile - 채우기 
                        // Fill editor for the chord figure, configured from the CHORD_BASE_FILL
                        // reference keys.
                        UserFillPatternSetting UserSettingB = new UserFillPatternSetting();
                        // The three nulls fall between the part-find keys and the mask group, so
                        // those slots receive no reference key.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserSettingB,
                            ReferenceFileFunc.CHORD_BASE_FILL_GROUPBOX,
                            ReferenceFileFunc.CHORD_BASE_FILL_TYPE,
                            ReferenceFileFunc.CHORD_BASE_FILL_SOLIDFILL,
                            ReferenceFileFunc.CHORD_BASE_FILL_GRADIENT,
                            ReferenceFileFunc.CHORD_BASE_FILL_PATTERN,
                            ReferenceFileFunc.CHORD_BASE_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.CHORD_BASE_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.CHORD_BASE_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.CHORD_BASE_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.CHORD_BASE_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.CHORD_BASE_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.CHORD_BASE_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BASE_FILL_IMAGE_FIND,
                            ReferenceFileFunc.CHORD_BASE_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BASE_FILL_VECTOR_FIND,
                            ReferenceFileFunc.CHORD_BASE_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BASE_FILL_GIF_FIND,
                            ReferenceFileFunc.CHORD_BASE_FILL_GIF_EDIT,
                            ReferenceFileFunc.CHORD_BASE_FILL_DEFALUTLIB,
                            ReferenceFileFunc.CHORD_BASE_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BASE_FILL_PART_FIND,
                            null, null, null,
                            ReferenceFileFunc.CHORD_BASE_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.CHORD_BASE_FILL_MASK_TYPE,
                            ReferenceFileFunc.CHORD_BASE_FILL_MASK_PATTERN,
                            ReferenceFileFunc.CHORD_BASE_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.CHORD_BASE_FILL_BLINK_USEED,
                            ReferenceFileFunc.CHORD_BASE_FILL_BLINK_SPEED);
                        // Binds the fill editor to FigureFill; the OK handler's check reads
                        // FigureFill[0].FillMode.
                        UserSettingB.LoadArray(Pdata, DrawData.GraphicLayer.FigureFill);
                        // The 24-unit top margin separates the fill group from the line group
                        // above it.
                        UserSettingB.Margin = new Thickness(0, 24.0, 0, 0);
                        UserSettingB.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSettingB);
                        #endregion

                        Menu1.Child = Panel;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    UIControlFunc.IsShowUserControl(this.Menu2, ref ShowUserControl, System.Windows.Visibility.Visible);
                    if (Menu2.Child == null)
                    {
                        StackPanel Panel = new StackPanel();
                        UIControlFunc.UserControlSET(Panel, double.NaN, double.NaN);
                        Panel.Orientation = Orientation.Vertical;

                        #region RefFile - 프레임                        
                        // Background frame editor. Unlike the base tab, it shows the use-line
                        // option and is bound to GraphicLayer.OutLine.
                        UserLineSetting UserSettingA = new UserLineSetting();
                        UserSettingA.GroupBoxTitle = Module.GetAppResource("__SYS_1935");
                        UserSettingA.Margin = new Thickness(0, 0, 0, 5.0);
                        UserSettingA.IsUseLineShow = true;
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserSettingA,
                            ReferenceFileFunc.CHORD_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.CHORD_BACK_FREAME_USELINE,
                            ReferenceFileFunc.CHORD_BACK_FREAME_COLOR,
                            ReferenceFileFunc.CHORD_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.CHORD_BACK_FREAME_DASH,
                            ReferenceFileFunc.CHORD_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_SPEED);
                        UserSettingA.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        UserSettingA.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSettingA);
                        #endregion

                        #region RefFile - 채우기 
                        // Background fill editor, bound to GraphicLayer.Background; neither this
                        // list nor OutLine takes part in the OK validation.
                        UserFillPatternSetting UserSettingB = new UserFillPatternSetting();
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserSettingB,
                            ReferenceFileFunc.CHORD_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.CHORD_BACK_FILL_TYPE,
                            ReferenceFileFunc.CHORD_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.CHORD_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.CHORD_BACK_FILL_PATTERN,
                            ReferenceFileFunc.CHORD_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.CHORD_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.CHORD_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.CHORD_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.CHORD_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.CHORD_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.CHORD_BACK_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BACK_FILL_IMAGE_FIND,
                            ReferenceFileFunc.CHORD_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.CHORD_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.CHORD_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.CHORD_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.CHORD_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.CHORD_BACK_FILL_PART_FIND,
                            null, null, null,
                            ReferenceFileFunc.CHORD_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.CHORD_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.CHORD_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.CHORD_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.CHORD_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.CHORD_BACK_FILL_BLINK_SPEED);
                        UserSettingB.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        UserSettingB.Margin = new Thickness(0, 0, 0, 5.0);
                        UserSettingB.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Panel.Children.Add(UserSettingB);
                        #endregion

                        Menu2.Child = Panel;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(this.Menu3, ref ShowUserControl, System.Windows.Visibility.Visible);
                    if (Menu3.Child == null)
                    {
                        // The text tab uses a single character editor as Menu3's child directly,
                        // without a wrapping StackPanel.
                        UserCharSetting UserSettingA = new UserCharSetting();
                        UIControlFunc.UserControlSET(UserSettingA, double.NaN, double.NaN);

                        // Passes separate vector and bitmap font keys, plus blink keys, from the
                        // CHORD_CHAR_BASE group.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, UserSettingA,
                            ReferenceFileFunc.CHORD_CHAR_BASE_USEED,
                            ReferenceFileFunc.CHORD_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_MARGIN,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_SPEED);
                        // Loads the character list from GraphicLayer.Char, offering the TagName
                        // and AddressName data types and passing an empty string as the last
                        // argument.
                        UserSettingA.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.TagName, CharDataType.AddressName }, "");
                        UserSettingA.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        UserSettingA.Margin = new Thickness(10);
                        Menu3.Child = UserSettingA;    
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    UIControlFunc.IsShowUserControl(this.Menu4, ref ShowUserControl, System.Windows.Visibility.Visible);
                    if (Menu4.Child == null)
                    {
                        // Common effects editor (shadow and blink), bound to
                        // GraphicLayer.FigureEffects.
                        UserCommEffectSet UserSettingA = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(UserSettingA, double.NaN, double.NaN);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, UserSettingA,
                            ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_SPEED);
                        UserSettingA.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        UserSettingA.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu4.Child = UserSettingA;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    UIControlFunc.IsShowUserControl(this.Menu5, ref ShowUserControl, System.Windows.Visibility.Visible);
                    if (Menu5.Child == null)
                    {
                        // Animation editor for move and rotate settings. Unlike the other tabs, it
                        // assigns no EventPropertyChanged handler, so its changes do not refresh
                        // the preview.
                        UserAnimationLayerSetting UserSettingA = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(UserSettingA, double.NaN, double.NaN);

                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, UserSettingA,
                            ReferenceFileFunc.CHORD_ANIMATION_MOVE_GROUP,
                            ReferenceFileFunc.CHORD_ANIMATION_MOVE_USEED,
                            ReferenceFileFunc.CHORD_ANIMATION_MOVE_SPEED,
                            ReferenceFileFunc.CHORD_ANIMATION_MOVE_REPEAT,
                            ReferenceFileFunc.CHORD_ANIMATION_MOVE_DEVICETYPES,
                            ReferenceFileFunc.CHORD_ANIMATION_MOVE_DIRECTTYPE,
                            ReferenceFileFunc.CHORD_ANIMATION_MOVE_MAXCOUNT,
                            ReferenceFileFunc.CHORD_ANIMATION_ROTATE_GROUP,
                            ReferenceFileFunc.CHORD_ANIMATION_ROTATE_USEED,
                            ReferenceFileFunc.CHORD_ANIMATION_ROTATE_SPEED,
                            ReferenceFileFunc.CHORD_ANIMATION_ROTATE_REPEAT,
                            ReferenceFileFunc.CHORD_ANIMATION_ROTATE_DEVICETYPES,
                            ReferenceFileFunc.CHORD_ANIMATION_ROTATE_DIRECTTYPE,
                            ReferenceFileFunc.CHORD_ANIMATION_ROTATE_MAXCOUNT);
                        // Needs the "screen" tag, the panel and the shape's render size besides
                        // the project; the screen is cast with "as" and may reach Load as null.
                        UserSettingA.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
                        Menu5.Child = UserSettingA;
                    }
                }
            };
            // Registers the five tabs with the base tab as the one given at load.
            TabTreeItems.Load(TabList, PROJECTDEFINE.ShapeTab_BASE);
            // Applies the reference entry for each tab's key, matched to the tab by its
            // PROJECTDEFINE id.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CHORD_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CHORD_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CHORD_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CHORD_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CHORD_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);

            // The default and expander groups of the tab tree get their own reference entries.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CHORD_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.CHORD_GROUP_EXPANDER));

            int displayW = 0;
            int displayH = 0;
            // Swaps the axes for a 90-degree screen: an 800x480 machine becomes displayW 480 and
            // displayH 800. These values are also captured by the OK handler for clamping.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.R90)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // Points[0] is taken as the top-left corner and Points[1] as the opposite corner.
            // Points (10,20) and (110,70) give X 10, Y 20, width 100 and height 50. With fewer
            // than two points, the fields are left unset.
            if (DrawDataEx.Points.Count>=2)
            {
                Point pt1 = DrawDataEx.Points[0];
                Point pt2 = DrawDataEx.Points[1];
                // The coordinate is sent as text together with the display extent for its axis.
                TabTreeItems.SetPointX(pt1.X.ToString(), displayW);
                TabTreeItems.SetPointY(pt1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((pt2.X.ToInteger() - pt1.X.ToInteger()).ToString());
                TabTreeItems.SetHeight((pt2.Y.ToInteger() - pt1.Y.ToInteger()).ToString());
            }

            // The numeric values are the button indexes the click handler switches on: 0 OK, 1
            // Cancel, 2 Help.
            List<NameValue> BList = new List<NameValue>();
            BList.Add(new NameValue(Module.GetAppResource("__SYS_0097") /* 확인 */, 0));
            BList.Add(new NameValue(Module.GetAppResource("__SYS_0098") /* 취소 */, 1));
            BList.Add(new NameValue(Module.GetAppResource("__SYS_0389") /* 도움말 */, 2));
            this.Buttons.Load(BList);
            this.Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // Rejects a chord whose first fill entry is Empty while its first line is
                    // turned off; an error box is shown and the dialog stays open. Both lists are
                    // indexed at 0, so each must hold at least one entry.
                    if (DrawData.GraphicLayer.FigureFill[0].FillMode == FillMode.Empty && DrawData.GraphicLayer.FigureLine[0].LineUse == false)
                    {
                        MessageBoxEx.Show(
                            Module.GetAppResource("__SYS_1936") + "\r\n" +
                            Module.GetAppResource("__SYS_1937"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        // Reads back the edited rectangle, then caps width, height and position at
                        // the display extent.
                        double nowposX = this.TabTreeItems.GetPointX();
                        double nowposY = this.TabTreeItems.GetPointY();
                        double w = this.TabTreeItems.GetWidth();
                        double h = this.TabTreeItems.GetHeight();
                        if (w > displayW) w = displayW;
                        if (h > displayH) h = displayH;
                        if (nowposX > displayW) nowposX = displayW;
                        if (nowposY > displayH) nowposY = displayH;
                        // Pulls the rectangle back inside the right edge: with displayW 800, X 750
                        // and width 100, X exceeds 700 and becomes 700.
                        if (nowposX > (displayW - w))
                        {
                            if ((displayW - w) < 0) nowposX = 0;
                            else nowposX = (displayW - w);
                        }
                        // Same clamp on the vertical axis against displayH minus the height.
                        if (nowposY > (displayH - h))
                        {
                            if ((displayH - h) < 0) nowposY = 0;
                            else nowposY = (displayH - h);
                        }
                        Point p1 = new Point(nowposX, nowposY);
                        // The second point is the bottom-right corner, at the clamped position
                        // plus the size.
                        Point p2 = new Point(w + nowposX, h + nowposY);
                        // Each point is replaced by a remove followed by an insert at the same
                        // index, so any points after index 1 keep their order. After the first
                        // pair, index 1 still holds the old second point, which the next pair
                        // replaces.
                        DrawDataEx.Points.RemoveAt(0);
                        DrawDataEx.Points.Insert(0, p1);
                        DrawDataEx.Points.RemoveAt(1);
                        DrawDataEx.Points.Insert(1, p2);
                        // Applies the new points to the shape's geometry, passing its group flag,
                        // GroupTypes.None and true.
                        DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.None, true);
                        DrawPannel.SelectAllNone(true);
                        // A true result keeps the Closed handler from restoring the snapshot, so
                        // the edits made to DrawData are kept.
                        this.DialogResult = true;
                        this.Close();
                    }
                }
                else if (btnindex == 1)
                {
                    // Cancel rolls DrawData back to the DrawLoad snapshot. Since DialogResult is
                    // then false, the Closed handler also runs the restore.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help topic for this shape in the Shape help category.
                    Main.LoadDirectHelp("8.Chord", MainWindow.HelpTypes.Shape);
                }
            };
            
            // The preview gets its own chord instance, so rendering never touches DrawDataEx.
            DrawDataExPreview = new DrawChordEx();
            IMGPreview.Margin = new Thickness(3.0);
            // Painting is driven by LowPaint; each editor's Refresh call re-enters
            // IMGPreview_LowPaint.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;
            // Hands the canvas to the tab tree for display in normal preview mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.NormalPreview, IMGPreview);
        }

        /// <summary>
        /// Draws the current DrawData with the preview instance into the canvas's graphics object,
        /// inset by half of PreviewMargin on every side. Because it reads the live DrawData, every
        /// edit shows up on the next refresh.
        /// </summary>
        private void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr
                                                    , new Rect(PreviewMargin / 2.0, PreviewMargin / 2.0, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }
#endregion
        #region Close Events
        /// <summary>
        /// Restores the snapshot when the dialog ends with a false result. If the window closes
        /// without DialogResult being set, the value is null, the comparison with false is not
        /// true, and no restore happens.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
        #endregion Close Events
    }
}
