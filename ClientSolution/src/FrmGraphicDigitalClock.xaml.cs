/*
 * A settings dialog for a digital clock drawing object, with a live preview. DrawLoad must run
 * before the window loads: it stores the panel, the object and its reference table, snapshots the
 * clock data with SaveTempData, and subscribes the Loaded handler. The Loaded handler builds four
 * tabs whose panels are created on first selection, and every edit callback repaints the preview
 * from DrawData. On OK the position and size fields are clamped to the screen and written back
 * into the object's first two points. Cancel, and a close where DialogResult is false, roll the
 * data back through SaveTempRestore.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;

using LibrarySolution;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using static sydetro.iasm;


namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicDigitalClock.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicDigitalClock : LibrarySolution.CustomWindows
    {
        #region [멤버변수]
        /// <summary>
        /// Cast from PROJECTDEFINE.ClientMain when the field is initialized; used in FormInit and
        /// for opening help.
        /// </summary>
        MainWindow Main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The clock data that the tab controls are loaded with and that the preview renders.
        /// DrawLoad replaces it with the passed object's DrawData; otherwise it stays this default
        /// instance.
        /// </summary>
        public LibrarySolution.GraphicDigitalClock DrawData = new LibrarySolution.GraphicDigitalClock();
        /// <summary>
        /// The drawing object on the panel. Its Points list holds the top-left corner at index 0
        /// and the inclusive bottom-right corner at index 1, and both the Loaded handler and the OK
        /// path read that list.
        /// </summary>
        GraphicDigitalClockEx DrawDataEx;
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel;
        LibrarySolution.ProjectData Pdata;
        /// <summary>
        /// Looked up through ReferenceFileFunc.GetRefInfo with the GRAPHICDIGITALCLOCK_* keys to
        /// configure each control and tab.
        /// </summary>
        SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, so it persists
        /// across the switches.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Total inset in pixels, halved on each side when painting: a 200x100 canvas is drawn into
        /// the rect (5, 5, 190, 90).
        /// </summary>
        double PreviewMargin = 10;
        sydetro.Wpf.Graph.ImageCanvas IMGPreview = new sydetro.Wpf.Graph.ImageCanvas();
        /// <summary>
        /// A separate instance used only as the renderer in IMGPreview_LowPaint; it is created near
        /// the end of the Loaded handler.
        /// </summary>
        GraphicDigitalClockEx DrawDataExPreview;
        #endregion

        #region [클래스함수]
        /// <summary>
        /// Sets the tab labels from app resources (with Korean fallbacks), then calls FormInit with
        /// the window title, an 800x740 size and Main.
        /// </summary>
        public FrmGraphicDigitalClock()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");
            FormInit(Module.GetAppResource("__SYS_1227", "시계"), new Size(800, 740), Main);
        }

        /// <summary>
        /// Only stores inputs and snapshots data; all UI construction is deferred to the Loaded
        /// handler, which needs these fields to be set.
        /// </summary>
        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicDigitalClockEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The panel's "project" tag provides the target machine and screen settings that the
            // tabs and coordinate limits use.
            Pdata = (LibrarySolution.ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // Snapshot taken before any control can change DrawData; SaveTempRestore in the Cancel
            // button and in the Closed handler return to this state.
            DrawData.SaveTempData();
            this.Loaded += new RoutedEventHandler(FrmLineSetting_Loaded);
        }
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {

            // Each tab entry carries its id, label, icon, a flag and a second icon. The flag is
            // true for the first three tabs and false for the common effect tab.
            List<TabTreeItem> items = new List<TabTreeItem>
            {
                new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"),
                new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, Module.GetAppResource("__SYS_0598", "표시"), "SET_TAB_DISP.png", true, "SET_TAB_DISP_2.png"),
                new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, Module.GetAppResource("__SYS_0600", "문자"), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"),
                new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0604", "공통효과"), "SET_TAB_COMMOM.png", false, "SET_TAB_COMMOM_2.png"),
            };
            // Each branch shows its Menu host, then builds the content only while Child is null.
            // As a result, each panel is created once and keeps its state when the user switches
            // tabs.
            TabTreeItems.TabItemSelectEvent = delegate (int pos)
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel S = new StackPanel();
                        UIControlFunc.UserControlSET(S, double.NaN, double.NaN);
                        S.Orientation = Orientation.Vertical;
                        // Name/description editor, loaded from the graphic layer.
                        UserNameDesc UN = new UserNameDesc();
                        UN.Load(DrawData.GraphicLayer);
                        S.Children.Add(UN);

                        // The SET_* calls hand the date/time control its reference entries before
                        // Load fills it from DrawData.DateTimeDisplay.
                        UserDateTimeDisplayInfo US = new UserDateTimeDisplayInfo();
                        // The 24-pixel top margin spaces this control from the one above; the
                        // display tab uses the same spacing.
                        US.Margin = new Thickness(0, 24, 0, 0);
                        US.SET_DATETIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_DATETIMETYPE));
                        US.SET_DISPLAYDATETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYDATETYPE));
                        US.SET_DISPLAYTIMETYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_DISPLAYTIMETYPE));
                        US.SET_ISDAY(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISDAY));
                        US.SET_ISZEROFILL(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_ISZEROFILL));
                        US.Load(DrawData.DateTimeDisplay);
                        // Repainting the preview re-renders from DrawData through
                        // IMGPreview_LowPaint. The other tabs wire their change events the same
                        // way.
                        US.EventPropertyChanged =
                        delegate (DateTimeDisplayInfo exx)
                        {
                            IMGPreview.Refresh();
                        };
                        S.Children.Add(US);
                        Menu1.Child = S;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Hidden);
                    if (Menu2.Child == null)
                    {
                        StackPanel S = new StackPanel();
                        UIControlFunc.UserControlSET(S, double.NaN, double.NaN);
                        S.Orientation = Orientation.Vertical;

                        UserFillPatternSetting UserF = new UserFillPatternSetting();
                        // Configures the background fill control from the BACK_FILL reference keys
                        // for the target machine.
                        RefControlSetting.FillSetting(DrawDataRefs, Pdata.TargetMachine, UserF,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_TYPE,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_SOLIDFILL,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERN,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PATTERNBACKCOLOR,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBRARY,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFAULTLIBESTRECH,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_IMAGE_FIND,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_VECTOR_FIND,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_GIF_EDIT,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_PART_FIND,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPEFLATECOLOR,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_TYPE,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_USEED,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FILL_BLINK_SPEED);
                        // Loads the control from the layer's Background fills, with the project
                        // passed in.
                        UserF.LoadArray(Pdata, DrawData.GraphicLayer.Background);
                        UserF.EventPropertyChanged = delegate (List<FillSetting> e)
                        {
                            IMGPreview.Refresh();
                        };
                        S.Children.Add(UserF);
                        UserLineSetting UserL = new UserLineSetting();
                        UserL.Margin = new Thickness(0, 24, 0, 0);
                        // Enables the frame on/off option, labelled with the resource text
                        // fallback "프레임 사용".
                        UserL.IsUseLineShow = true;
                        UserL.IsUseCharTitle = Module.GetAppResource("__SYS_1905", "프레임 사용");
                        // Configures the frame line control from the BACK_FREAME reference keys.
                        RefControlSetting.LineSetting(DrawDataRefs, Pdata.TargetMachine, UserL,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_GROUPBOX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_USELINE,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_DASH,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_USEED,
                                                ReferenceFileFunc.GRAPHICDIGITALCLOCK_BACK_FREAME_BLINK_SPEED);
                        // Binds the control to the layer's OutLine list.
                        UserL.SETLineList(DrawData.GraphicLayer.OutLine, Pdata);
                        UserL.EventPropertyChanged = delegate (sydetro.Type.HwCommList<LineSetting> e)
                        {
                            IMGPreview.Refresh();
                        };
                        S.Children.Add(UserL);
                        Menu2.Child = S;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                {
                    UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, Visibility.Hidden);
                    if (Menu3.Child == null)
                    {
                        // Character settings are the tab's whole content, with no wrapping
                        // StackPanel.
                        UserCharSetting UserC = new UserCharSetting();
                        UIControlFunc.UserControlSET(UserC, double.NaN, double.NaN);
                        // Hides the control's character group section.
                        UserC.isCharGroupVisble = false;
                        // Configures both the vector and bitmap font options from the CHAR_BASE
                        // reference keys.
                        RefControlSetting.CharSetting(DrawDataRefs, Pdata.TargetMachine, UserC,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_FONTTYPE,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTNAME,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTFORECOLOR,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_VERTI,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_DATATYPE,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTSIZEY,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_HORI,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_USEED,
                                              ReferenceFileFunc.GRAPHICDIGITALCLOCK_CHAR_BASE_BLINK_SPEED);
                        // Loads the clock's character list from GraphicLayer.Char.
                        UserC.SETClockCharList(Pdata, DrawData.GraphicLayer.Char);
                        UserC.EventPropertyChanged = delegate (int exx)
                        {
                            IMGPreview.Refresh();
                        };
                        Menu3.Child = UserC;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
                {
                    UIControlFunc.IsShowUserControl(Menu5, ref ShowUserControl, Visibility.Hidden);
                    if (Menu5.Child == null)
                    {
                        UserCommEffectSet UserM = new UserCommEffectSet();
                        UIControlFunc.UserControlSET(UserM, double.NaN, double.NaN);

                        // Configures shadow and blink options from the COMMEFFECT reference keys.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, Pdata.TargetMachine, UserM,
                                 ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_COLOR,
                                 ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_GROUPBOX,
                                 ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_SPEED);
                        // Loads the layer's FigureEffects, with the project passed in.
                        UserM.Load(DrawData.GraphicLayer.FigureEffects, Pdata);
                        UserM.EventPropertyChanged = delegate (CommonEffect exx)
                        {
                            IMGPreview.Refresh();
                        };
                        Menu5.Child = UserM;
                    }
                }
            };
            // Base is passed as the initial tab.
            TabTreeItems.Load(items, PROJECTDEFINE.ObjectTab_BASE);
            // Each tab receives its own reference entry, matched by tab id.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);                 // 기본
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_TAB_DIAPLY), PROJECTDEFINE.ObjectTab_DISPLAY);           // 표시
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);                   // 문자
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_TAB_COMMOMEFFECT), PROJECTDEFINE.ObjectTab_COMMOMEFFECT); // 공통효과

            // Reference entries for the default group and the expander group.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_GROUP_EXPANDER));


            #region 좌표설정

            // The screen extent in the current orientation; it bounds both the initial fields and
            // the values clamped on OK.
            int displayW = 0;
            int displayH = 0;

            // Vertical orientation swaps the machine resolution: an 800x480 machine gives displayW
            // 480 and displayH 800.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical) { displayW = Pdata.TargetMachine.ResolutionsHeight; displayH = Pdata.TargetMachine.ResolutionsWidth; }
            else { displayW = Pdata.TargetMachine.ResolutionsWidth; displayH = Pdata.TargetMachine.ResolutionsHeight; }

            // The fields are filled only when the object has at least two points; otherwise they
            // keep whatever TabTreeItems holds.
            if (DrawDataEx.Points.Count >= 2)
            {
                Point p1 = DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                // Width and height are inclusive pixel counts: p1.X = 10 and p2.X = 109 give 100.
                TabTreeItems.SetWidth((ExtensionObject.ToInteger(p2.X) - ExtensionObject.ToInteger(p1.X) + 1).ToString());
                TabTreeItems.SetHeight((ExtensionObject.ToInteger(p2.Y) - ExtensionObject.ToInteger(p1.Y) + 1).ToString());
            }
            #endregion

            // The button values 0, 1 and 2 map to OK, Cancel and Help in ButtonClickEvent.
            List<NameValue> items2 = new List<NameValue> { new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0), new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1), new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2) };
            Buttons.Load(items2);
            Buttons.ButtonClickEvent = delegate (int btnindex)
            {
                if (btnindex == 0)
                {

                    // These are the values the user has entered in the coordinate fields.
                    double x = TabTreeItems.GetPointX();
                    double y = TabTreeItems.GetPointY();
                    double width = TabTreeItems.GetWidth();
                    double height = TabTreeItems.GetHeight();

                    // Size is clamped first, so the position adjustment below works against a size
                    // that fits the screen.
                    if (width > (double)displayW) width = (double)displayW;
                    if (height > (double)displayH) height = (double)displayH;

                    // A position beyond the screen is pulled to the edge before the fit check.
                    if (x > (double)displayW) x = (double)displayW;
                    if (y > (double)displayH) y = (double)displayH;

                    // Shifts the origin so the right edge stays on screen: with displayW 800,
                    // width 300 and x 600, x becomes 500.
                    if (x > displayW - width)
                    {
                        if (((double)displayW - width) < 0) x = 0;
                        else x = (double)displayW - width;
                    }
                    // The same fit rule applies vertically, using displayH and height.
                    if (y > displayH - height)
                    {
                        if (((double)displayH - height) < 0) y = 0;
                        else y = (double)displayH - height;
                    }

                    Point p1 = new Point(x, y);
                    // The inverse of the inclusive size: x 500 and width 300 give p2.X 799.
                    Point p2 = new Point(width + x - 1, height + y - 1);
                    // Each RemoveAt/Insert pair replaces one corner in place, index 0 first and
                    // then index 1, so any further points keep their positions. The list must hold
                    // at least two points.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);
                    // Applies the new corners to the object on the panel, passing its group
                    // membership and the ObjectGroup group type.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.ObjectGroup, true);

                    // Clears the panel's selection before the dialog closes.
                    DrawPannel.SelectAllNone(true);
                    this.DialogResult = true;
                    Close();
                }
                else if (btnindex == 1)
                {
                    // Cancel discards every edit made through the tabs by restoring the snapshot
                    // taken in DrawLoad.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the help page "8.Clock" under the object help type.
                    Main.LoadDirectHelp("8.Clock", MainWindow.HelpTypes.Object);
                }
            };

            DrawDataExPreview = new GraphicDigitalClockEx();

            // Insets the preview canvas by 3 on every side; the margin parameter is written as 1 +
            // 2.
            IMGPreview.Margin = new Thickness(1 + 2);
            // Painting is routed to IMGPreview_LowPaint, which the tab callbacks trigger through
            // Refresh.
            IMGPreview.LowPaint += IMGPreview_LowPaint;
            IMGPreview.ClipToBounds = true;
            IMGPreview.SnapsToDevicePixels = true;

            // Registers the canvas as the tab tree's preview in STAGE mode.
            TabTreeItems.Preview(WindowsTabTreeview.PreviewMode.STAGE, IMGPreview, null);
        }
        private void IMGPreview_LowPaint(sydetro.Wpf.Graph.ImageCanvas.DrawOnRender e)
        {
            // Renders DrawData rather than DrawDataEx, so the preview shows edits that have not
            // been applied yet. The drawing rect is the canvas shrunk by PreviewMargin, split
            // evenly on both sides.
            DrawDataExPreview.OnRenderDrawingPreview(IMGPreview, DrawData, Pdata, e.gr, new Rect(PreviewMargin / 2, PreviewMargin / 2, IMGPreview.ActualWidth - PreviewMargin, IMGPreview.ActualHeight - PreviewMargin), true);
        }
        private void CustomWindows_Closed(object sender, EventArgs e)
        {
            // DialogResult is a bool?, so null does not compare equal to false and leaves the data
            // as it is; the OK path sets true, which keeps the edits.
            if (DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
            #endregion
        }
}
