/*
 * Shows a settings dialog for one round-rectangle shape on a drawing panel and applies or undoes
 * the user's edits to it. The caller constructs the window and calls DrawLoad before showing it;
 * DrawLoad stores the shape, panel, project data and reference table, takes a snapshot of the
 * shape data, and hooks the Loaded handler. On load, five tabs are built, and each tab's editor
 * panel is created only the first time that tab is selected. Each editor is handed one of the
 * shape's GraphicLayer or Animation collections. OK checks the fill and outline, clamps position
 * and size to the target display, rewrites the two corner points and applies them through
 * TransMoveSize. Cancel, or a close with DialogResult false, restores the snapshot.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using DevExpress.Xpf;
using DevExpress.Xpf.Grid;
using sydetro.Wpf;
using sydetro.Wpf.Graph;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using DevExpress.Xpf.Core;

namespace ClientSolution
{
    /// <summary>
    /// FrmRoundRectangleSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmRoundRectangleSetting : CustomWindows
    {
        #region DELG

        #endregion

        #region 멤버 변수........
        /// <summary>
        /// Taken from the global client main window when the dialog is constructed; it is passed as
        /// owner to FormInit and is used again by the help button.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The shape on the panel that this dialog edits. The Loaded handler reads its two corner
        /// points, and OK writes the new corners back into it.
        /// </summary>
        private DrawRoundRectangleEx DrawDataEx;
        MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Shape data that all tab editors and the preview work on. It hides the base member of the
        /// same name. It starts as a fresh instance and is replaced by the passed shape's DrawData
        /// in DrawLoad when a shape is given.
        /// </summary>
        public new DrawRoundRectangle DrawData = new DrawRoundRectangle();
        /// <summary>
        /// Holds the menu border currently shown; IsShowUserControl receives it by ref when a tab
        /// switches which border is visible.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Reference table looked up with ReferenceFileFunc keys, together with the target machine,
        /// to configure each editor control and tab.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Separate shape object used only to render the preview of DrawData, so painting the
        /// preview never touches the real shape on the panel.
        /// </summary>
        DrawRoundRectangleEx DrawDataExPreview;
        /// <summary>
        /// Total inset of the preview drawing, with half applied on each side. For example, a 200
        /// by 100 canvas gets the drawing rect (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;
        #endregion
        #region 창 액션 이벤트 ..
        /// <summary>
        /// Sets the tab tree's default and expander group captions from app resources, then
        /// initialises the window with its title, an 800 by 740 size and the main window.
        /// </summary>
        public FrmRoundRectangleSetting()
        {
            InitializeComponent();

            #region over ride
            this.TabTreeItems.DefaultName = sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본");
            this.TabTreeItems.Expandername = sydetro.iasm.Module.GetAppResource("__SYS_0614", "확장");
            #endregion
            this.FormInit(sydetro.iasm.Module.GetAppResource("__SYS_0044", "둥근사각형"), new Size(800, 740), Main);
        }
        /// <summary>
        /// Must run before the window loads, because it subscribes the Loaded handler, and that
        /// handler depends on every field set here. Project data comes from the panel's "project"
        /// tag.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawRoundRectangleEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx = m_DrawData;
            this.DrawPannel = m_DrawPannel;
            this.Pdata = (ProjectData)this.DrawPannel.GetTag("project");
            this.DrawDataRefs = m_DrawDataRefs;
            // With no shape passed, DrawData keeps the fresh instance created by the field
            // initializer.
            if (m_DrawData != null)
                this.DrawData = m_DrawData.DrawData;
            // The snapshot is taken before any editor can change DrawData, so a later
            // SaveTempRestore returns the shape to its state when the dialog opened.
            this.DrawData.SaveTempData();
            this.Loaded += FrmLineSetting_Loaded;
        }
        /// <summary>
        /// Builds the tab list and the lazy editor callback, sets per-tab reference info, fills the
        /// position and size fields, wires the three buttons and attaches the preview canvas.
        /// </summary>
        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            #region 탭 생성
            // Five tabs are created: base, background, character, common effect and animation. The
            // base tab is passed to Load below as the one selected first.
            List<TabTreeItem> Items = new List<TabTreeItem>();
            Items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            Items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, sydetro.iasm.Module.GetAppResource("__SYS_1048", "배경"), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            Items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            Items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            Items.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, sydetro.iasm.Module.GetAppResource("__SYS_0686", "애니메이션"), "SET_TAB_Animation.png", false, ""));
            // Each branch shows its own Menu border and builds that border's content only while
            // Child is still null. A panel is therefore created once and reused on later
            // selections, keeping whatever the user changed in it.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(this.Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (this.Menu1.Child == null)
                    {
                        StackPanel sk1 = new StackPanel();
                        UIControlFunc.UserControlSET(sk1, double.NaN, double.NaN);
                        sk1.Orientation = Orientation.Vertical;

                        // Base-tab outline editor with the line-style and use-line parts hidden.
                        // The nulls in the LineSetting call sit in the positions where the
                        // background tab passes its use-line and line-style keys.
                        UserLineSetting ULSetting = new UserLineSetting();
                        ULSetting.isLineStyleHIDE = true;
                        ULSetting.IsUseLineShow = false;
                        ULSetting.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1934", "선 모양");
                        RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, ULSetting, ReferenceFileFunc.ROUNDRECT_BASE_FREAME_GROUPBOX, null, ReferenceFileFunc.ROUNDRECT_BASE_FREAME_COLOR, ReferenceFileFunc.ROUNDRECT_BASE_FREAME_THICKNESS,
                                                   ReferenceFileFunc.ROUNDRECT_BASE_FREAME_DASH, null, ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_SPEED);
                        // Edits the figure's FigureLine list. OK later checks the first entry of
                        // this list for LineUse.
                        ULSetting.SETLineList(this.DrawData.GraphicLayer.FigureLine, this.Pdata);
                        // Any change in the outline editor repaints the preview, which draws
                        // straight from DrawData.
                        ULSetting.EventPropertyChanged = e => { this.IMGPreview.Refresh(); };
                        sk1.Children.Add(ULSetting);

                        UserFillPatternSetting FillSetting = new UserFillPatternSetting();
                        // Applies the base fill reference keys to the fill editor. The three nulls
                        // are positions that no key from this table fills.
                        RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, FillSetting,  ReferenceFileFunc.ROUNDRECT_BASE_FILL_GROUPBOX, ReferenceFileFunc.ROUNDRECT_BASE_FILL_TYPE,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_SOLIDFILL,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_GRADIENT, ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERN, ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERNFORECOLOR,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGEIMAGESTRECH,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGE_PROJECTFIND,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGE_FIND, ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTOR_FIND,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_FIND, ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_EDIT, ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFALUTLIB,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.ROUNDRECT_BASE_FILL_PART_FIND,null,null,null, ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_GROUPBOX,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_TYPE, ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_PATTERN, ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_GROUPBOX,
                                                                        ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_USEED, ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_SPEED);
                        // The 24-unit top margin separates the fill editor from the outline editor
                        // stacked above it.
                        FillSetting.Margin = new Thickness(0, 24, 0, 0);
                        // Edits FigureFill. OK rejects the dialog when the first entry has
                        // FillMode.None while the outline is also unused.
                        FillSetting.LoadArray(this.Pdata, this.DrawData.GraphicLayer.FigureFill);
                        FillSetting.EventPropertyChanged = (item) => { this.IMGPreview.Refresh(); };
                        sk1.Children.Add(FillSetting);
                        this.Menu1.Child = sk1;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    UIControlFunc.IsShowUserControl(this.Menu2, ref ShowUserControl, Visibility.Hidden);
                    if (this.Menu2.Child == null)
                    {
                        StackPanel sk1 = new StackPanel();
                        UIControlFunc.UserControlSET(sk1, double.NaN, double.NaN);
                        sk1.Orientation = Orientation.Vertical;


                        // Frame editor for the background tab. Unlike the base outline editor, it
                        // gets use-line and line-style keys and shows the use-line toggle, so the
                        // frame can be switched off.
                        UserLineSetting ULSetting = new UserLineSetting();
                        RefControlSetting.LineSetting(this.DrawDataRefs, this.Pdata.TargetMachine, ULSetting, ReferenceFileFunc.ROUNDRECT_BACK_FREAME_GROUPBOX, ReferenceFileFunc.ROUNDRECT_BACK_FREAME_USELINE, ReferenceFileFunc.ROUNDRECT_BACK_FREAME_COLOR, ReferenceFileFunc.ROUNDRECT_BACK_FREAME_THICKNESS,
                                                   ReferenceFileFunc.ROUNDRECT_BACK_FREAME_DASH, ReferenceFileFunc.ROUNDRECT_BACK_FREAME_LINESTYLE, ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_USEED,
                                                   ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_SPEED);
                        ULSetting.GroupBoxTitle = sydetro.iasm.Module.GetAppResource("__SYS_1935", "프레임");
                        ULSetting.Margin = new Thickness(0, 0, 0, 5);
                        ULSetting.IsUseLineShow = true;

                        // The frame edits the OutLine list, which is separate from the figure's
                        // own FigureLine.
                        ULSetting.SETLineList(this.DrawData.GraphicLayer.OutLine, this.Pdata);
                        ULSetting.EventPropertyChanged = (item) => { this.IMGPreview.Refresh(); };
                        sk1.Children.Add(ULSetting);

                        UserFillPatternSetting FillSetting = new UserFillPatternSetting();
                        FillSetting.Margin = new Thickness(0, 0, 0, 5);
                        RefControlSetting.FillSetting(this.DrawDataRefs, this.Pdata.TargetMachine, FillSetting, ReferenceFileFunc.ROUNDRECT_BACK_FILL_GROUPBOX, ReferenceFileFunc.ROUNDRECT_BACK_FILL_TYPE,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_SOLIDFILL,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_GRADIENT, ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERN, ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERNFORECOLOR,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGEIMAGESTRECH,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGE_PROJECTFIND,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTOR_FIND,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_FIND, ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_EDIT, ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFALUTLIB,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.ROUNDRECT_BACK_FILL_PART_FIND, null, null, null, ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_GROUPBOX,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_TYPE, ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_GROUPBOX,
                                                                        ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_USEED, ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_SPEED);
                        // The background fill edits the Background list, which is separate from
                        // FigureFill on the base tab.
                        FillSetting.LoadArray(this.Pdata, this.DrawData.GraphicLayer.Background);
                        FillSetting.EventPropertyChanged = (e) => { this.IMGPreview.Refresh(); };
                        sk1.Children.Add(FillSetting);

                        this.Menu2.Child = sk1;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(this.Menu3, ref ShowUserControl, Visibility.Hidden);
                    if (this.Menu3.Child == null)
                    {
                        // Character editor. Its reference keys cover both the vector and bitmap
                        // font settings plus blinking.
                        UserCharSetting CharSetting = new UserCharSetting();
                        UIControlFunc.UserControlSET(CharSetting, double.NaN, double.NaN);

                        RefControlSetting.CharSetting(this.DrawDataRefs, this.Pdata.TargetMachine, CharSetting,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_USEED,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_MARGIN,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_SPEED);

                        // Text data is limited to the Text and Tag types, and an empty string is
                        // passed as the last argument.
                        CharSetting.SETCharList(this.Pdata, this.DrawData.GraphicLayer.Char, (new List<CharDataType>() { CharDataType.Text, CharDataType.Tag }), "");
                        CharSetting.EventPropertyChanged = (exx) => { this.IMGPreview.Refresh(); };
                        CharSetting.Margin = new Thickness(10);
                        this.Menu3.Child = CharSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    UIControlFunc.IsShowUserControl(this.Menu4, ref ShowUserControl, Visibility.Hidden);
                    if (this.Menu4.Child == null)
                    {
                        // Common effects editor for shadow and blinking. It is loaded with
                        // FigureEffects and repaints the preview on any change.
                        UserCommEffectSet CommonEffectSetting = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(CommonEffectSetting, double.NaN, double.NaN);
                        RefControlSetting.CommonEffectSetting(this.DrawDataRefs, this.Pdata.TargetMachine, CommonEffectSetting, ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_COLOR,
                        ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_USEED,
                        ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_SPEED);
                        CommonEffectSetting.Load(this.DrawData.GraphicLayer.FigureEffects, this.Pdata);
                        CommonEffectSetting.EventPropertyChanged = (exx) => { this.IMGPreview.Refresh(); };
                        this.Menu4.Child = CommonEffectSetting;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    UIControlFunc.IsShowUserControl(this.Menu5, ref ShowUserControl, Visibility.Hidden);
                    if (this.Menu5.Child == null)
                    {
                        // Animation editor for move and rotate. It is not wired to the preview, so
                        // its changes do not trigger a repaint here.
                        UserAnimationLayerSetting AnimationSetting = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(AnimationSetting, double.NaN, double.NaN);
                        RefControlSetting.AnimationSetting(this.DrawDataRefs, this.Pdata.TargetMachine, AnimationSetting, ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_GROUP, ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_USEED,
                            ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_SPEED, ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_DIRECTTYPE,
                            ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_MAXCOUNT, ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_USEED, ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_SPEED,
                            ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_DIRECTTYPE,
                            ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_MAXCOUNT);
                        // Screen data comes from the panel's "screen" tag through an as-cast, so a
                        // non-ScreenData tag arrives as null. Render size is read from DrawDataEx,
                        // so this tab needs a shape passed to DrawLoad.
                        AnimationSetting.Load(this.Pdata, this.DrawPannel.GetTag("screen") as ScreenData, this.DrawData.Animation, this.DrawPannel, this.DrawDataEx.ShapeExRenderSize, this.DrawData);
                        this.Menu5.Child = AnimationSetting;
                    }
                }
            };

            // The select callback is assigned above, before the tab list is loaded with the base
            // tab as the initial selection.
            TabTreeItems.Load(Items, PROJECTDEFINE.ShapeTab_BASE);
            // Each tab receives the reference info stored under its own key, so the reference
            // table can adjust tabs one by one.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ROUNDRECT_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ROUNDRECT_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ROUNDRECT_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ROUNDRECT_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ROUNDRECT_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);

            // The default and expander groups, captioned in the constructor, receive their own
            // reference entries.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ROUNDRECT_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ROUNDRECT_GROUP_EXPANDER));

            // Target display size in the current orientation. Portrait swaps the machine
            // resolution, so an 800 by 480 machine in portrait gives displayW 480 and displayH
            // 800. These values bound the position fields here and the clamp on OK.
            int displayW = 0, displayH = 0;
            if (this.Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Protrait)
            {
                displayW = this.Pdata.TargetMachine.ResolutionsHeight;
                displayH = this.Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = this.Pdata.TargetMachine.ResolutionsWidth;
                displayH = this.Pdata.TargetMachine.ResolutionsHeight;
            }
           
            // Points[0] is taken as the top-left corner and Points[1] as the opposite corner.
            // Width and height are the integer differences, so (10,20) and (110,70) give width 100
            // and height 50. With fewer than two points, the fields are left unset.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                // The X and Y fields also receive the display width and height respectively.
                TabTreeItems.SetPointX(p1.X.ToString(),displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger()).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger()).ToString());
            }
            #endregion
            #region 버턴 설정
            // The values 0, 1 and 2 are the indices that ButtonClickEvent receives for OK, Cancel
            // and Help.
            List<NameValue> BtnItems = new List<NameValue>();
            BtnItems.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0097", "확인"), 0));
            BtnItems.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0098", "취소"), 1));
            BtnItems.Add(new NameValue(sydetro.iasm.Module.GetAppResource("__SYS_0389", "도움말"), 2));
            this.Buttons.Load(BtnItems);
            this.Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // A shape with neither a fill nor an outline is refused and the dialog stays
                    // open. Only the first entry of FigureFill and of FigureLine is checked.
                    if (DrawData.GraphicLayer.FigureFill[0].FillMode == FillMode.None && !DrawData.GraphicLayer.FigureLine[0].LineUse)
                    {
                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_1936", "채우기 없음과 테두리 없음을 설정 할 수 없습니다. ") + Environment.NewLine +
                                                 sydetro.iasm.Module.GetAppResource("__SYS_1937", "둘 중 하나는 사용해야 합니다."), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    else
                    {
                        // Reads the values typed into the tab tree's position and size fields.
                        double width = this.TabTreeItems.GetWidth();
                        double height = this.TabTreeItems.GetHeight();
                        double x = this.TabTreeItems.GetPointX();
                        double y = this.TabTreeItems.GetPointY();

                        // Width and height are first capped at the display size, so the rectangle
                        // can never be larger than the screen.
                        if (width > displayW)
                        {
                            width = displayW;
                        }
                        if (height > displayH)
                        {
                            height = displayH;
                        }

                        // An origin beyond the screen edge is moved onto the edge.
                        if (x > displayW)
                        {
                            x = displayW;
                        }
                        if (y > displayH)
                        {
                            y = displayH;
                        }

                        // Pulls the origin back so the whole rectangle stays on screen. With
                        // displayW 800, width 300 and x 600, x becomes 500.
                        if (x > (displayW - width))
                        {
                            if ((displayW - width) < 0)
                                x = 0;
                            else
                                x = displayW - width;
                        }
                        if (y > (displayH - height))
                        {
                            if ((displayH - height) < 0)
                                y = 0;
                            else
                                y = displayH - height;
                        }

                        Point P2, P1;
                        P1 = new Point(x, y);
                        // The opposite corner is rebuilt from the clamped origin plus size. With x
                        // 500, y 0, width 300 and height 50, this gives (800, 50).
                        P2 = new Point(width + P1.X, height + P1.Y);

                        // Replaces both points in place without changing the list length. [A, B]
                        // becomes [B], then [P1, B], then [P1], then [P1, P2]. Removing at 1 only
                        // works after the insert at 0, and the sequence needs at least two points.
                        this.DrawDataEx.Points.RemoveAt(0);
                        this.DrawDataEx.Points.Insert(0, P1);
                        this.DrawDataEx.Points.RemoveAt(1);
                        this.DrawDataEx.Points.Insert(1, P2);

                        // Applies the new points to the shape, passing whether it sits inside a
                        // group, with the SelectMove group type.
                        this.DrawDataEx.TransMoveSize(this.DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.SelectMove, true);
                        // Clears the panel's selection after the shape has been moved or resized.
                        this.DrawPannel.SelectAllNone(true);
                        // Setting true keeps the Closed handler from restoring the snapshot, so
                        // the edits stay.
                        this.DialogResult = true;
                        this.Close();
                    }
                }
                else if (btnindex == 1)
                {
                    // Restores the snapshot before closing. Because DialogResult is false, the
                    // Closed handler also calls SaveTempRestore.
                    this.DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help page for round rectangles in the shape help section.
                    Main.LoadDirectHelp("4.RoundRect", MainWindow.HelpTypes.Shape);
                }
            };
            #endregion

            #region 이전 보기
            // A separate shape object renders the preview, and the canvas clips to its bounds so
            // the drawing cannot spill out. The preview is placed in the tab tree's title area.
            this.DrawDataExPreview = new DrawRoundRectangleEx();
            this.IMGPreview.Margin = new Thickness(3);
            this.IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler(IMGPreview_LowPaint);
            this.IMGPreview.ClipToBounds = true;
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.Title, this.IMGPreview);
            #endregion
        }
        /// <summary>
        /// Paints the current DrawData, edits included, through the preview-only shape. The drawing
        /// rect is inset by half of PreviewMargin on each side of the canvas's actual size.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            this.DrawDataExPreview.OnRenderDrawingPreview(this.IMGPreview, this.DrawData,
                this.Pdata, e.gr, new Rect(this.PreviewMargin / 2, this.PreviewMargin / 2, this.IMGPreview.ActualWidth - this.PreviewMargin, this.IMGPreview.ActualHeight - this.PreviewMargin), true);
        }
        /// <summary>
        /// When the window closes with DialogResult false, the shape data is restored to the
        /// snapshot taken in DrawLoad, undoing all edits made in the tabs.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (DialogResult == false)
            {
                this.DrawData.SaveTempRestore();
            }
        }

        #endregion
        #region 프로 세스 함수


        #endregion
    }
}
