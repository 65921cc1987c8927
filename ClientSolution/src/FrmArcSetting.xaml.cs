/*
 * A WPF dialog for editing one arc shape, with five tabs: outline, background frame and fill,
 * text, common effects, and animation. Each tab builds its settings panel only the first time it
 * is selected. DrawLoad must run before the window loads: it stores the shape, the drawing panel,
 * the project data and the reference table, snapshots the arc with SaveTempData, and hooks the
 * Loaded handler. That handler builds the tabs, the buttons and the preview. The settings controls
 * are given the arc's layer objects, and most of them refresh the preview canvas when a property
 * changes. OK keeps the edits, while Cancel, or a close with a false DialogResult, calls
 * SaveTempRestore to return to the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro.Type;
using sydetro;
using sydetro.Wpf.Graph;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmArcSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmArcSetting : CustomWindows
    {
        // Main 사용 안한다.. 여기서 직접 꼭 써야할때만 사용...
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The arc data whose layers the tabs edit and whose snapshot is restored on cancel.
        /// DrawLoad replaces it with DrawDataEx.DrawData only when a shape is passed in; otherwise
        /// the caller must have assigned this public field first, or SaveTempData throws.
        /// </summary>
        public DrawArc DrawData;
        /// <summary>
        /// The shape wrapper passed to DrawLoad. Loaded reads its Points and ShapeExRenderSize
        /// without a null check, so a null here fails once the window loads.
        /// </summary>
        DrawArcEx DrawDataEx;

        /// <summary>
        /// The drawing panel the shape lives on. Its "project" tag supplies Pdata, and its "screen"
        /// tag is passed to the animation tab.
        /// </summary>
        MainDraw DrawPannel;
        ProjectData Pdata;
        /// <summary>
        /// Reference table keyed by string. It is passed to every RefControlSetting call and to
        /// every GetRefInfo lookup for the tabs, and it may be null because DrawLoad defaults it to
        /// null.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// The menu host currently on display. It is passed by ref to IsShowUserControl each time a
        /// tab is selected, so the helper can swap which host is visible.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// A separate arc instance used only to render the preview. It is created in the Loaded
        /// handler, and IMGPreview_LowPaint draws DrawData through it, not through the edited
        /// shape.
        /// </summary>
        DrawArcEx DrawDataExPreview = null;
        ImageCanvas IMGPreview = new ImageCanvas();
        /// <summary>
        /// Total inset of the preview drawing, split evenly between the two sides. On a 200x100
        /// canvas, the arc is drawn in the rect (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;

        /// <summary>
        /// Sets the localized captions for the default and expander groups before FormInit.
        /// FormInit gives the window its localized title, an 800x740 size and Main as the owner.
        /// </summary>
        public FrmArcSetting()
        {
            InitializeComponent();

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            FormInit(Module.GetAppResource("__SYS_0050", "호"), new Size(800, 740), (DevExpress.Xpf.Core.DXWindow)Main);
        }

        /// <summary>
        /// Must be called after construction and before the window is shown. Loaded depends on
        /// every field set here, and the snapshot taken here is what Cancel later restores.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, DrawArcEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;


            // Takes the arc data from the wrapper. With a null wrapper, DrawData keeps whatever
            // value it already had.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Records the arc's current settings so that the Cancel button and the Closed handler
            // can roll back every change made through the tabs.
            DrawData.SaveTempData();

            // 시작시 Tree Load
            Loaded += FrmLineSetting_Loaded;
        }



        #region UserSET

        /// <summary>
        /// Runs once the window is loaded. It builds the tab list, registers the tab-selection
        /// callback, then loads the tabs with the base tab selected and applies the reference info
        /// to each tab. After that it fills the position fields, wires the three buttons and
        /// attaches the preview canvas.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            // One entry per tab, in display order. Each entry gives the tab's key, localized
            // caption, icon, a flag set only for the base tab, and a second icon, which is empty
            // for the animation tab.
            List<TabTreeItem> DrawControlsList = new List<TabTreeItem>();
            DrawControlsList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            DrawControlsList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BACK, Module.GetAppResource("__SYS_1048", "배경"), "SET_TAB_FILL.png", false, "SET_TAB_FILL_2.png"));
            DrawControlsList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", false, "SET_TAB_CHAR_2.png"));
            DrawControlsList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_COMMOM, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"));
            DrawControlsList.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_ANIMATION, Module.GetAppResource("__SYS_0686", "애니메이션"), "SET_TAB_Animation.png", false, ""));

            // Selection callback keyed by tab constant. Each branch first shows its own host
            // (Menu1 to Menu5) and then builds a control only when the host's Child is null.
            // Returning to a tab therefore reuses the control already built, along with its
            // current state.
            TabTreeItems.TabItemSelectEvent = (pos) =>
            {
                if (pos == PROJECTDEFINE.ShapeTab_BASE)
                {
                    // Makes Menu1 the visible host and records it in ShowUserControl before the
                    // content check below. This means an existing panel is shown without being
                    // rebuilt.
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);

                    if (Menu1.Child == null)
                    {
                        UserLineSetting UserLineSettingControls = new UserLineSetting();
                        UIControlFunc.UserControlSET(UserLineSettingControls);

                        UserLineSettingControls.GroupBoxTitle = Module.GetAppResource("__SYS_1934", "선 모양");
                        UserLineSettingControls.Margin = new Thickness(10);
                        // The base outline hides the line-style choice. To match, the call below
                        // passes null for both the use-line key and the line-style key.
                        UserLineSettingControls.isLineStyleHIDE = true;

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserLineSettingControls,
                                                      ReferenceFileFunc.ARC_BASE_FREAME_GROUPBOX,
                                                      null, ReferenceFileFunc.ARC_BASE_FREAME_COLOR,
                                                      ReferenceFileFunc.ARC_BASE_FREAME_THICKNESS, ReferenceFileFunc.ARC_BASE_FREAME_DASH,
                                                      null, ReferenceFileFunc.ARC_BASE_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.ARC_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.ARC_BASE_FREAME_BLINK_SPEED);
                        // Binds the control to the arc's FigureLine layer, the outline that this
                        // tab edits.
                        UserLineSettingControls.SETLineList(DrawData.GraphicLayer.FigureLine, Pdata);

                        // Every property change repaints the preview. The preview then redraws
                        // DrawData through IMGPreview_LowPaint.
                        UserLineSettingControls.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };

                        Menu1.Child = UserLineSettingControls;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_BACK)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Visible);

                    if (Menu2.Child == null)
                    {
                        // The background tab stacks two controls vertically: a frame line editor
                        // on top of a fill editor, both in one host.
                        StackPanel MainPannel = new StackPanel();
                        UIControlFunc.UserControlSET(MainPannel);
                        MainPannel.Orientation = Orientation.Vertical;

                        UserLineSetting UserLineSettingControls = new UserLineSetting();
                        UserLineSettingControls.GroupBoxTitle = Module.GetAppResource("__SYS_1935", "프레임");
                        UserLineSettingControls.Margin = new Thickness(0, 0, 0, 5);
                        // Unlike the base tab, the frame shows a use-line toggle. The matching
                        // ARC_BACK_FREAME_USELINE key is passed below, along with a line-style
                        // key.
                        UserLineSettingControls.IsUseLineShow = true;

                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserLineSettingControls,
                                                      ReferenceFileFunc.ARC_BACK_FREAME_GROUPBOX,
                                                      ReferenceFileFunc.ARC_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.ARC_BACK_FREAME_COLOR,
                                                      ReferenceFileFunc.ARC_BACK_FREAME_THICKNESS, ReferenceFileFunc.ARC_BACK_FREAME_DASH,
                                                      ReferenceFileFunc.ARC_BACK_FREAME_LINESTYLE, ReferenceFileFunc.ARC_BACK_FREAME_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.ARC_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.ARC_BACK_FREAME_BLINK_SPEED);
                        // The frame editor works on the arc's OutLine layer, which is separate
                        // from the FigureLine layer edited on the base tab.
                        UserLineSettingControls.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        UserLineSettingControls.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        MainPannel.Children.Add(UserLineSettingControls);
                        UserFillPatternSetting UserFillSettingControls = new UserFillPatternSetting();

                        // Fill editor configured with reference keys for each fill kind, plus mask
                        // and blink groups. Three slots before the mask keys are passed as null,
                        // so those entries receive no reference key.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserFillSettingControls,
                                                      ReferenceFileFunc.ARC_BACK_FILL_GROUPBOX,
                                                      ReferenceFileFunc.ARC_BACK_FILL_TYPE, ReferenceFileFunc.ARC_BACK_FILL_SOLIDFILL, ReferenceFileFunc.ARC_BACK_FILL_GRADIENT, ReferenceFileFunc.ARC_BACK_FILL_PATTERN,
                                                      ReferenceFileFunc.ARC_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.ARC_BACK_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.ARC_BACK_FILL_DEFAULTLIBRARY,
                                                      ReferenceFileFunc.ARC_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.ARC_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.ARC_BACK_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.ARC_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.ARC_BACK_FILL_IMAGE_FIND,
                                                      ReferenceFileFunc.ARC_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.ARC_BACK_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.ARC_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.ARC_BACK_FILL_GIF_FIND, ReferenceFileFunc.ARC_BACK_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.ARC_BACK_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.ARC_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.ARC_BACK_FILL_PART_FIND,
                                                      null, null, null,
                                                      ReferenceFileFunc.ARC_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.ARC_BACK_FILL_MASK_TYPE, ReferenceFileFunc.ARC_BACK_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.ARC_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.ARC_BACK_FILL_BLINK_USEED, ReferenceFileFunc.ARC_BACK_FILL_BLINK_SPEED); // 마스크 추가

                        // Loads the fill editor from the arc's Background layer. Its change
                        // handler, set just below, refreshes the preview like the frame editor
                        // does.
                        UserFillSettingControls.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        UserFillSettingControls.Margin = new Thickness(0, 0, 0, 5);
                        UserFillSettingControls.EventPropertyChanged = (item) =>
                        {
                            IMGPreview.Refresh();
                        };
                        MainPannel.Children.Add(UserFillSettingControls);
                        Menu2.Child = MainPannel;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Visible);

                    if (Menu3.Child == null)
                    {
                        // Text settings for the arc. It takes reference keys for both a
                        // vector-font branch and a bitmap-font branch, plus a blink group.
                        UserCharSetting UserBitmapGroup = new UserCharSetting();
                        UIControlFunc.UserControlSET(UserBitmapGroup);

                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, UserBitmapGroup,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_USEED,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_FONTTYPE,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_DATATYPE,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTSIZE,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTHSTRECH,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.ARC_CHAR_BASE_VETOR_VERTI,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTITALIC,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.ARC_CHAR_BASE_VETOR_UNDERLINE,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_VETOR_MARGIN,

                                                          ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_DATATYPE,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTSIZEX,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_VERTI,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_MARGIN,
                                                          ReferenceFileFunc.ARC_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.ARC_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.ARC_CHAR_BASE_BLINK_SPEED);

                        // Limits the text source choices to the GENERAL and REFERENCE data types,
                        // and binds the control to the arc's Char layer.
                        UserBitmapGroup.SETCharList(Pdata, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.GENERAL,
                                                                                                              CharDataType.REFERENCE }, "");
                        UserBitmapGroup.EventPropertyChanged = (exx) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu3.Child = UserBitmapGroup;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_COMMOM)
                {
                    UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl, Visibility.Visible);

                    if (Menu4.Child == null)
                    {
                        // Common effects editor, covering shadow colour, distance and direction
                        // plus a blink group, through the reference keys below.
                        UserCommEffectSet UserBitmapGroup = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(UserBitmapGroup);

                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, UserBitmapGroup,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_USED,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_GROUPBOX,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_COLOR,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_DISTANCE,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_DIRECT,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_BLINK_GROUPBOX,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_BLINK_USEED,
                                                          ReferenceFileFunc.ARC_COMMEFFECT_BLINK_SPEED);
                        // Binds to the arc's FigureEffects layer. Its change callback below
                        // refreshes the preview like the other tabs.
                        UserBitmapGroup.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        UserBitmapGroup.EventPropertyChanged = (e) =>
                        {
                            IMGPreview.Refresh();
                        };
                        Menu4.Child = UserBitmapGroup;
                    }
                }
                else if (pos == PROJECTDEFINE.ShapeTab_ANIMATION)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Visible);

                    if (Menu5.Child == null)
                    {
                        // Animation editor for move and rotate settings. No EventPropertyChanged
                        // handler is set on it, so changes on this tab do not repaint the preview
                        // canvas.
                        UserAnimationLayerSetting UserFrameSettingControls = new UserAnimationLayerSetting();
                        UIControlFunc.UserControlSET(UserFrameSettingControls);

                        RefControlSetting.AnimationSetting(DrawDataRefs, Pdata.TargetMachine, UserFrameSettingControls,
                                                           ReferenceFileFunc.ARC_ANIMATION_MOVE_GROUP,
                                                           ReferenceFileFunc.ARC_ANIMATION_MOVE_USEED, ReferenceFileFunc.ARC_ANIMATION_MOVE_SPEED,
                                                           ReferenceFileFunc.ARC_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.ARC_ANIMATION_MOVE_DEVICETYPES,
                                                           ReferenceFileFunc.ARC_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.ARC_ANIMATION_MOVE_MAXCOUNT,

                                                           ReferenceFileFunc.ARC_ANIMATION_ROTATE_GROUP,
                                                           ReferenceFileFunc.ARC_ANIMATION_ROTATE_USEED, ReferenceFileFunc.ARC_ANIMATION_ROTATE_SPEED,
                                                           ReferenceFileFunc.ARC_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.ARC_ANIMATION_ROTATE_DEVICETYPES,
                                                           ReferenceFileFunc.ARC_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.ARC_ANIMATION_ROTATE_MAXCOUNT);

                        // The screen tag is cast with "as", so a tag that is not a ScreenData
                        // arrives as null. The render size comes from DrawDataEx, so this tab
                        // needs a non-null wrapper.
                        UserFrameSettingControls.Load(Pdata, DrawPannel.GetTag("screen") as ScreenData, DrawData.Animation, DrawPannel, DrawDataEx.ShapeExRenderSize, DrawData);
                        Menu5.Child = UserFrameSettingControls;
                    }
                }
            };
            // The callback is assigned before Load, so it is already in place for any selection
            // Load makes. The base tab is passed as the initial one.
            TabTreeItems.Load(DrawControlsList, PROJECTDEFINE.ShapeTab_BASE);

            // Applies each tab's reference info from DrawDataRefs. The default and expander groups
            // get their own reference entries after the five tabs.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ARC_TAB_BASE), PROJECTDEFINE.ShapeTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ARC_TAB_BACK), PROJECTDEFINE.ShapeTab_BACK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ARC_TAB_CHAR), PROJECTDEFINE.ShapeTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ARC_TAB_COMMON), PROJECTDEFINE.ShapeTab_COMMOM);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ARC_TAB_ANIMATION), PROJECTDEFINE.ShapeTab_ANIMATION);
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ARC_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.ARC_GROUP_EXPANDER));

            int iWidth = 0;
            int iHeight = 0;

            // When the screen is rotated 90 degrees counter-clockwise, width and height are
            // swapped. A 800x480 target is then treated as 480 wide and 800 high for the position
            // fields.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.CCW90)
            {
                iWidth = Pdata.TargetMachine.ResolutionsHeight; iHeight = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                iWidth = Pdata.TargetMachine.ResolutionsWidth;
                iHeight = Pdata.TargetMachine.ResolutionsHeight;
            }


            // Only when the arc has at least two points does the dialog show the first point as X
            // and Y, lock both fields and hide width and height. With fewer points, the position
            // fields are left as Load set them.
            if (DrawDataEx.Points.Count >= 2)
            {
                TabTreeItems.SetPointX(DrawDataEx.Points[0].X.ToString(), iWidth);
                TabTreeItems.SetPointY(DrawDataEx.Points[0].Y.ToString(), iHeight);

                TabTreeItems.SetPointXdisable();
                TabTreeItems.SetPointYdisable();
                TabTreeItems.SetWidthInvisible();
                TabTreeItems.SetHeightInvisible();
            }

            // Button indices 0, 1 and 2 are what ButtonClickEvent receives to tell OK, Cancel and
            // Help apart.
            List<NameValue> btnList = new List<NameValue>();
            btnList.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            btnList.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            btnList.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(btnList);
            Buttons.ButtonClickEvent = (btnindex) =>
            {
                if (btnindex == 0)
                {
                    // OK keeps all edits already applied to DrawData. The Closed handler does
                    // nothing here, because DialogResult is true.
                    DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel rolls the arc back to the snapshot taken in DrawLoad before it sets a
                    // false result and closes.
                    DrawData.SaveTempRestore();

                    DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the arc help page in the shape help category. The dialog stays open.
                    Main.LoadDirectHelp("9.Arc", MainWindow.HelpTypes.Shape);
                }
            };
            /*
             * Preview관련
             */
            DrawDataExPreview = new DrawArcEx();
            // Small margin around the canvas inside the preview area. The drawing's own inset
            // comes from PreviewMargin.
            IMGPreview.Margin = new Thickness(3);
            // The canvas calls back into IMGPreview_LowPaint on each render. That is how Refresh
            // calls from the tabs become a redraw.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            // Clips any part of the arc that renders outside the canvas, and snaps drawing to
            // device pixels for crisp lines.
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Hands the canvas to the tab control, which places it in its preview area using the
            // PotVisible mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.PotVisible, IMGPreview);
        }

        /// <summary>
        /// Renders the edited DrawData using the project settings into a rect inset by half of
        /// PreviewMargin on each side. It uses the canvas's current ActualWidth and ActualHeight,
        /// so it follows the canvas size at every repaint.
        /// </summary>
        private void IMGPreview_LowPaint(ImageCanvas.DrawOnRender e)
        {
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }


        /// <summary>
        /// Restores the snapshot only when DialogResult equals false. A true result keeps the
        /// edits, and a null result also skips the restore, because a nullable comparison with
        /// false is not true for null.
        /// </summary>
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            if (base.DialogResult == false)
            {
                /* 임시 저장한 정보 불러오기 */
                DrawData.SaveTempRestore();
            }
        }
        #endregion UserSET
    }
}
