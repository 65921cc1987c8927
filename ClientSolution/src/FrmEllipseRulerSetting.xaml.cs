/*
 * Runs the settings dialog for an ellipse ruler shape. DrawLoad takes the drawing panel, the shape
 * wrapper and the reference entries, snapshots the shape data and hooks Loaded. The Loaded handler
 * builds five tabs. Each tab's editor is created the first time that tab is selected and is bound
 * straight to a part of DrawData, so edits change the shape at once and redraw the small preview.
 * The position and size fields start from the shape's first two points. OK clamps them to the
 * target display and writes them back. Cancel restores the snapshot, and so does the Closed
 * handler when the result is false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using sydetro;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro.Type;
using sydetro.Wpf.Graph;

namespace ClientSolution
{
    /// <summary>
    /// FrmEllipseRulerSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmEllipseRulerSetting : CustomWindows
    {
        /// <summary>
        /// Owner window, cast from the global client main. It is passed to FormInit as the owner
        /// and is used later to open help.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Shape data that every editor tab edits in place. This default instance is replaced in
        /// DrawLoad when a wrapper is supplied, so edits then land on the real shape.
        /// </summary>
        public DrawEllipseRuler DrawData = new DrawEllipseRuler();
        /// <summary>
        /// Wrapper that holds the shape's points. The Loaded handler and the animation tab read it
        /// without a null check, so DrawLoad must receive a non-null wrapper.
        /// </summary>
        private DrawEllipseRulerEx DrawDataEx;
        private MainDraw DrawPannel;
        private ProjectData Pdata;
        /// <summary>
        /// Reference entries keyed by string. RefControlSetting and GetRefInfo look up each
        /// control's key here to configure that control.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;

        /// <summary>
        /// Tab host that is currently visible. It is passed by ref to IsShowUserControl, which
        /// swaps it for the newly selected host.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Preview canvas. It is sized to 85x85 in the Loaded handler and drawn by
        /// IMGPreview_LowPaint.
        /// </summary>
        ImageCanvas IMGPreview = new ImageCanvas();

        public FrmEllipseRulerSetting()
        {
            InitializeComponent();

            // The tab tree captions are set before FormInit so the localized names are in place
            // when the window is initialised.
            TabTreeItems.DefaultName = iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = iasm.Module.GetAppResource("__SYS_0614", "확장", "", "", "");
            // Initialises the window with a localized title, an 800x740 size and Main as the
            // owner.
            FormInit(iasm.Module.GetAppResource("__SYS_0054", "원눈금", "", "", ""), new Size(800, 740), Main);
        }

        /// <summary>
        /// Must be called before the window loads, because it is what attaches the Loaded handler
        /// that builds the whole UI.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawEllipseRulerEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The project comes from the panel's "project" tag. A direct cast is used, so a tag of
            // another type throws here.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // When a wrapper is given, its inner data becomes DrawData, so the editors modify the
            // actual shape rather than the default instance.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Takes the snapshot that SaveTempRestore later rolls back to on Cancel or on a false
            // close.
            DrawData.SaveTempData();

            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Separate shape object used only as a renderer for the preview. It draws DrawData and
        /// never touches the edited shape.
        /// </summary>
        private DrawEllipseRulerEx DrawDataExPreview;
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // Five tabs, each with an id, a localized caption and icons. Only the base tab is
            // passed true as the fourth argument.
            List<LibrarySolution.TabTreeItem> TabItems = new List<LibrarySolution.TabTreeItem>();
            TabItems.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            TabItems.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, iasm.Module.GetAppResource("__SYS_1048", "배경", "", "", ""), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            TabItems.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            TabItems.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            TabItems.Add(new LibrarySolution.TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, iasm.Module.GetAppResource("__SYS_0686", "애니메이션", "", "", ""), "SET_TAB_Animation.png", false, ""));

            // Each branch first shows its host border through IsShowUserControl. It then builds
            // the editor only while the host has no child, so each editor is created once and
            // keeps its state across tab switches.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        UserRullerSetting SetDisplay = new UserRullerSetting();
                        UIControlFunc.UserControlSET(SetDisplay, Double.NaN, Double.NaN);
                        // Applies the reference entries to the ruler editor, one key per setting.
                        // Null is passed for the slots this shape does not use.
                        RefControlSetting.RullerSetting(DrawDataRefs, Pdata.TargetMachine, SetDisplay, null,
                                                   ReferenceFileFunc.ELLIPSERULER_BASE_RULLERDIRECT, ReferenceFileFunc.ELLIPSERULER_BASE_COLOR, ReferenceFileFunc.ELLIPSERULER_BASE_THICKNESS, null, ReferenceFileFunc.ELLIPSERULER_BASE_LENGTH,
                                                   ReferenceFileFunc.ELLIPSERULER_BASE_LARGECOUNT, ReferenceFileFunc.ELLIPSERULER_BASE_SMALLCOUNT, ReferenceFileFunc.ELLIPSERULER_BASE_USEMIDDLE);

                        // Binds the editor to DrawData.RulerSetting. Any property change repaints
                        // the preview.
                        SetDisplay.Load(DrawData.RulerSetting, Pdata);
                        SetDisplay.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };
                        Menu1.Child = SetDisplay;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu2.Child == null)
                    {
                        // The background tab stacks a frame line editor above a fill editor in one
                        // vertical panel.
                        StackPanel stack = new StackPanel();
                        UIControlFunc.UserControlSET(stack, Double.NaN, Double.NaN);

                        stack.Orientation = Orientation.Vertical;

                        UserLineSetting SetLine = new UserLineSetting();
                        SetLine.GroupBoxTitle = iasm.Module.GetAppResource("__SYS_1935", "프레임", "", "", "");
                        SetLine.IsUseLineShow = true;
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, SetLine, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_USELINE, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_COLOR, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_DASH, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_LINESTYLE, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_SPEED);
                        // The frame editor is bound to the outline lines of the graphic layer.
                        SetLine.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        SetLine.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };
                        stack.Children.Add(SetLine);

                        UserFillPatternSetting SetFill = new UserFillPatternSetting();
                        // A 24 px top margin separates the fill editor from the frame editor above
                        // it.
                        SetFill.Margin = new Thickness(0, 24, 0, 0);
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, SetFill, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_TYPE,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GRADIENT, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERN, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_FIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PART_FIND, null, null, null,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_TYPE, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_SPEED);
                        // The fill editor is bound to the background of the graphic layer, and its
                        // changes also repaint the preview.
                        SetFill.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        SetFill.EventPropertyChanged = (item) => { IMGPreview.Refresh(); };
                        stack.Children.Add(SetFill);

                        Menu2.Child = stack;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu3.Child == null)
                    {
                        UserCharSetting SetChar = new UserCharSetting();
                        UIControlFunc.UserControlSET(SetChar, Double.NaN, Double.NaN);
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, SetChar,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_USEED, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_FONTTYPE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_SPEED);

                        // Only vector and bitmap font types are offered to the character editor,
                        // which is bound to the layer's character data.
                        SetChar.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType> { CharDataType.VectorFont, CharDataType.BitmapFont }, new string[] { "" });
                        SetChar.EventPropertyChanged = (iex) => { IMGPreview.Refresh(); };
                        Menu3.Child = SetChar;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu4.Child == null)
                    {
                        UserCommEffectSet SetCommonEffect = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(SetCommonEffect, Double.NaN, Double.NaN);
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, SetCommonEffect, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_SPEED);

                        // The common effects editor is bound to the figure effects of the graphic
                        // layer, such as shadow and blink.
                        SetCommonEffect.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        SetCommonEffect.EventPropertyChanged = (exx) => { IMGPreview.Refresh(); };
                        SetCommonEffect.Margin = new Thickness(10);
                        Menu4.Child = SetCommonEffect;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, System.Windows.Visibility.Hidden);
                    if (Menu5.Child == null)
                    {
                        UserAnimationLayerSetting Animation = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(Animation, Double.NaN, Double.NaN);
                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, Animation,
                        ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_GROUP , ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_USEED, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_SPEED, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_REPEAT,
                        ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_MAXCOUNT,
                        ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_USEED, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_SPEED ,ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_REPEAT,
                        ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_MAXCOUNT);

                        // The animation editor gets the screen from the panel's "screen" tag, the
                        // render size of the wrapper and DrawData itself. Unlike the other tabs,
                        // no preview refresh is attached here.
                        Animation.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
                        Menu5.Child = Animation;
                    }
                }
            };
            // Loads the tabs with the base tab as the initial selection.
            TabTreeItems.Load(TabItems, PROJECTDEFINE.ShapeTab_BASE);
            // Each tab, and then the default and expander groups, is configured from its own
            // reference entry.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_GROUP_EXPANDER));

            // Display extent used for the field ranges and for clamping on OK. With a 90-degree
            // clockwise screen, width and height are swapped, so an 800x480 target gives displayW
            // 480 and displayH 800.
            int displayW = 0;
            int displayH = 0;
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Clockwise90ScreenDirect)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            // The first point is treated as the top-left corner and the second as the opposite
            // corner. For p1 (10,20) and p2 (110,70) the fields show X 10, Y 20, width 100 and
            // height 50. With fewer than two points the fields keep their defaults.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                // Both coordinates are converted with ToInteger before subtracting, so the width
                // and height shown are whole numbers.
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger()).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger()).ToString());
            }

            // The button index values are what ButtonClickEvent receives: 0 is OK, 1 is Cancel and
            // 2 is Help.
            List<NameValue> BtnItems = new List<NameValue>();
            BtnItems.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            BtnItems.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            BtnItems.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            Buttons.Load(BtnItems);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    double ptX = TabTreeItems.GetPointX();
                    double ptY = TabTreeItems.GetPointY();
                    double Width = TabTreeItems.GetWidth();
                    double Height = TabTreeItems.GetHeight();
                    // Size and origin are first capped at the display extent on their own.
                    if (Width > displayW) Width = displayW;
                    if (Height > displayH) Height = displayH;
                    if (ptX > displayW) ptX = displayW;
                    if (ptY > displayH) ptY = displayH;

                    // Then the origin is pulled back so the far edge stays inside the display.
                    // With displayW 800, Width 300 and ptX 600, 600 > 500, so ptX becomes 500 and
                    // the right edge lands on 800.
                    if (ptX > (displayW - Width))
                    {
                        if ((displayW - Width) < 0.0) ptX = 0.0;
                        else ptX = (displayW - Width);
                    }
                    if (ptY > (displayH - Height))
                    {
                        if ((displayH - Height) < 0.0) ptY = 0.0;
                        else ptY = (displayH - Height);
                    }
                    Point p1 = new Point(ptX, ptY);
                    // The second point is rebuilt as origin plus size, so it always stays to the
                    // lower right of p1.
                    Point p2 = new Point(Width + ptX, Height + ptY);

                    // Replaces the first two points in place. After RemoveAt(0) and Insert(0) the
                    // old second point is back at index 1, so RemoveAt(1) removes it and not the
                    // new p1.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);
                    // Applies the new points to the shape as a move and resize, using the
                    // parent-group flag and the NonScalePoint group type.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.NonScalePoint, true);
                    // Clears the panel selection before the dialog closes with a true result.
                    DrawPannel.SelectAllNone(true);
                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Rolls DrawData back to the DrawLoad snapshot, undoing the edits the bound
                    // editors made live.
                    DrawData.SaveTempRestore();
                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help topic for this shape type through the owner window.
                    Main.LoadDirectHelp("11.CircleRuller", MainWindow.HelpTypes.Shape);
                }
            };

            // The preview renderer is created before the canvas is handed to the tab tree, so
            // LowPaint never sees it null.
            DrawDataExPreview = new DrawEllipseRulerEx();
            this.IMGPreview.Margin = new Thickness(3);
            // Each repaint, including those triggered by the editors' Refresh calls, goes through
            // IMGPreview_LowPaint.
            this.IMGPreview.LowPaint += new ImageCanvas.DrawOnRenderHandler(this.IMGPreview_LowPaint);
            this.IMGPreview.ClipToBounds = true;
            this.IMGPreview.SnapsToDevicePixels = true;
            this.IMGPreview.Width = 85;
            this.IMGPreview.Height = 85;
            // Shows the canvas inside the tab tree in XY position preview mode.
            TabTreeItems.Preview(LibrarySolution.WindowsTabTreeview.PreviewMode.XYPosition, IMGPreview, null);
        }

        /// <summary>
        /// Total inset of the preview, split evenly between the two sides.
        /// </summary>
        private double PreviewMargin = 10;
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            // Renders the current DrawData inside the inset rectangle. An 85x85 canvas gives a
            // rectangle at (5,5) that is 75x75.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, this.IMGPreview.ActualWidth - PreviewMargin, this.IMGPreview.ActualHeight - PreviewMargin), true);
        }

        /// <summary>
        /// Covers closes that do not come from OK. When the result is false, the snapshot is
        /// restored so unsaved edits do not stay on the shape.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
