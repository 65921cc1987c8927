/*
 * Edits the settings of a bit-window graphic object in a tabbed dialog and, on confirmation,
 * writes its position on the target display back to the object. DrawLoad must run before the
 * window loads. It binds the drawing panel, the project and the reference info, picks the object's
 * GraphicBitWindows data and snapshots it with SaveTempData. On load, five tabs are registered
 * whose panels are built lazily and edit parts of DrawData in place. OK checks the referenced
 * screens, clamps the position and rewrites the object's first two points. Cancel restores the
 * snapshot so in-place edits are undone.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using LibrarySolution;

using sydetro.Type;
using sydetro.Wpf;
using sydetro;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicBitWindows.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicBitWindows : CustomWindows
    {
        /// <summary>
        /// Cast from PROJECTDEFINE.ClientMain when the form is created; used as the owner in
        /// FormInit and to open help.
        /// </summary>
        MainWindow Main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        private GraphicBitWindowsEx DrawDataEx = null;
        private GraphicDrawingPannelLibrary.MainDraw DrawPannel = null;
        private ProjectData Pdata;
        private SortedList<string, ReferenceStruct> DrawDataRefs = null;
        /// <summary>
        /// Edited in place by the tab panels; DrawLoad replaces it with the object's own data when
        /// one is given.
        /// </summary>
        public GraphicBitWindows DrawData = new GraphicBitWindows();
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl for every tab, so the helper can change
        /// which element the form records as shown.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        public FrmGraphicBitWindows()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource(msgSysStrings.__SYS_0038);
            TabTreeItems.Expandername = Module.GetAppResource(msgSysStrings.__SYS_0614);

            // Sets the title, an 800 by 740 size and Main as owner.
            FormInit(Module.GetAppResource(msgSysStrings.__SYS_0414), new Size(800, 740), Main);
        }


        public void DrawLoad(GraphicDrawingPannelLibrary.MainDraw m_DrawPannel, GraphicBitWindowsEx m_DrawData = null, SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            DrawDataEx = m_DrawData;
            DrawPannel = m_DrawPannel;
            // The project comes from the panel's "project" tag; the tab panels, the display size
            // and the OK checks all dereference it.
            Pdata = (ProjectData)DrawPannel.GetTag("project");
            DrawDataRefs = m_DrawDataRefs;

            // Without m_DrawData the default empty DrawData is kept, but the Loaded handler reads
            // DrawDataEx.Points unconditionally, so callers need to pass the object.
            if (m_DrawData != null) DrawData = m_DrawData.DrawData;
            // The snapshot is taken before any tab edits DrawData, so Cancel and a close with a
            // false result can roll back through SaveTempRestore.
            DrawData.SaveTempData();

            // Tabs and buttons are built only when the window loads, after DrawLoad has set every
            // field they use.
            this.Loaded += new RoutedEventHandler(FrmLineSetting_Loaded);
        }

        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> tabitem = new List<TabTreeItem>();
            tabitem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource(msgSysStrings.__SYS_0038), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabitem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource(msgSysStrings.__SYS_0601), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tabitem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource(msgSysStrings.__SYS_0602), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tabitem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource(msgSysStrings.__SYS_0603), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
            tabitem.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource(msgSysStrings.__SYS_0183), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));

            // Each branch shows its panel and builds it only while the container's Child is still
            // null, so a panel and the edits in it survive switching tabs.
            TabTreeItems.TabItemSelectEvent = delegate(int pos)
            {
                if (pos == PROJECTDEFINE.ObjectTab_BASE)
                {

                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Hidden);
                    if (Menu1.Child == null)
                    {
                        StackPanel st = new StackPanel();
                        UIControlFunc.UserControlSET(st, double.NaN, double.NaN);
                        st.Orientation = Orientation.Vertical;

                        UserNameDesc ctlnamedesc = new UserNameDesc();
                        // The base panel edits the GraphicLayer name and description and the
                        // FunctionSetting; the four reference infos are assigned before Load.
                        ctlnamedesc.Load(DrawData.GraphicLayer);
                        st.Children.Add(ctlnamedesc);

                        UserFunctionObjectSetting ctlfuncset = new UserFunctionObjectSetting();
                        ctlfuncset.Margin = new Thickness(0, 24, 0, 0);
                        ctlfuncset.SET_GRAPHICBITWINDOWS_GROUPBOX = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_GROUPBOX);
                        ctlfuncset.SET_GRAPHICBITWINDOWS_WINDWOSTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_WINDWOSTYPE);
                        ctlfuncset.SET_GRAPHICBITWINDOWS_POPUPTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_POPUPTYPE);
                        ctlfuncset.SET_GRAPHICBITWINDOWS_WINDOWSALIGN = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_WINDOWSALIGN);
                        ctlfuncset.Load(Pdata, DrawData.FunctionSetting);
                        st.Children.Add(ctlfuncset);
                        Menu1.Child = st;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                {
                    UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_SECURITY.Child == null)
                    {
                        UserCommonSetting ctlcommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ctlcommon, double.NaN, double.NaN);
                        RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, ctlcommon,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // The security, interlock and offset tabs each load a separate
                        // UserCommonSetting on the same DrawData.Common, limited to one view
                        // (Auth, Visble, Offset), so their edits land in one shared object.
                        ctlcommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth }, null);
                        Menu_SECURITY.Child = ctlcommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                {
                    UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_INTERLOCK.Child == null)
                    {

                        UserCommonSetting ctlcommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ctlcommon, double.NaN, double.NaN);
                        RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, ctlcommon,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                        ctlcommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble }, null);
                        Menu_INTERLOCK.Child = ctlcommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_OFFSET)
                {
                    UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_OFFSET.Child == null)
                    {

                        UserCommonSetting ctlcommon = new UserCommonSetting();
                        UIControlFunc.UserControlSET(ctlcommon, double.NaN, double.NaN);
                        RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, ctlcommon,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_USEOFFSET);
                        ctlcommon.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset }, null);
                        Menu_OFFSET.Child = ctlcommon;
                    }
                }
                else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                {
                    UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, Visibility.Hidden);
                    if (Menu_SCRIPT.Child == null)
                    {

                        UserScriptSetting ctlcommon = new UserScriptSetting();
                        UIControlFunc.UserControlSET(ctlcommon, double.NaN, double.NaN);
                        // The script panel gets both the input and the output reference settings
                        // before it loads DrawData.Common.
                        RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, ctlcommon,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, ctlcommon,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_USE);
                        ctlcommon.Load(Pdata, DrawData.Common);
                        Menu_SCRIPT.Child = ctlcommon;
                    }
                }
            };
            TabTreeItems.Load(tabitem, PROJECTDEFINE.ObjectTab_BASE);


            // Reference info from DrawDataRefs is applied to each tab, then to the default group
            // and the expander.
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_OFFSET), PROJECTDEFINE.ObjectTab_OFFSET);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);

            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_GROUP_EXPANDER));


            int displayW = 0;
            int displayH = 0;
            // In vertical screen direction width and height are swapped: an 800 by 480 machine
            // gives a display 480 wide and 800 high.
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == LibrarySolution.ScreenDirect.Vertical)
            {
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }

            //extend
            if (DrawDataEx.Points.Count >= 2)
            {
                // Only when at least two points exist is the first point used to seed X and Y. The
                // width and height inputs are hidden because OK always uses a fixed size.
                Point p1 = (Point)DrawDataEx.Points[0];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidthInvisible();
                TabTreeItems.SetHeightInvisible();
            }
            #region <<--Custom-->>

            List<NameValue> list = new List<NameValue>();
            list.Add(new NameValue(Module.GetAppResource(msgSysStrings.__SYS_0097), 0));
            list.Add(new NameValue(Module.GetAppResource(msgSysStrings.__SYS_0098), 1));
            list.Add(new NameValue(Module.GetAppResource(msgSysStrings.__SYS_0389), 2));
            Buttons.Load(list);
            // Button 0 is OK, 1 is Cancel and 2 is Help, matching the order of the list above.
            Buttons.ButtonClickEvent = delegate(int btnindex)
            {
                if (btnindex == 0)
                {
                    if (DrawData.FunctionSetting.BitWindow != null)
                    {
                        // When ScreenNoExist returns false for the bit window's ScreenID, an error
                        // is shown and the base tab is selected; the dialog stays open.
                        if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.FunctionSetting.BitWindow.ScreenID, ScreenType.Windows))
                        {
                            MessageBoxEx.Show(Module.GetAppResource(msgSysStrings.__SYS_1970), MessageBoxButton.OK, MessageBoxImage.Error);
                            this.TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_BASE);
                            return;
                        }
                    }
                    if (DrawData.Common.CMAuth != null)
                    {
                        // The no-auth window ID is checked only when UseNoAuthWindow is set; a
                        // failed check jumps to the security tab and keeps the dialog open.
                        if (DrawData.Common.CMAuth.UseNoAuthWindow)
                        {
                            if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Windows))
                            {
                                MessageBoxEx.Show(Module.GetAppResource(msgSysStrings.__SYS_1904), MessageBoxButton.OK, MessageBoxImage.Error);
                                this.TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                return;
                            }
                        }
                    }


                    // X and Y are clamped so the box fits the display: on 800 by 480, X 900
                    // becomes 800 then 780, and Y 470 becomes 460, giving points (780,460) and
                    // (800,480). Values below zero are not raised.
                    double x1 = TabTreeItems.GetPointX();
                    double y1 = TabTreeItems.GetPointY();
                    // The box size is fixed at 20 by 20 and shrunk to the display when the display
                    // is smaller.
                    double sizew = 20;
                    double sizeh = 20;

                    //window > display
                    if (sizew > displayW) sizew = displayW;
                    if (sizeh > displayH) sizeh = displayH;

                    //좌표 > 확장
                    if (x1 > displayW) x1 = displayW;
                    if (y1 > displayH) y1 = displayH;

                    //화면 벗어남
                    if (x1 > (displayW - sizew))
                    {
                        if ((displayW - sizew) < 0)
                            x1 = 0;
                        else
                            x1 = (displayW - sizew);
                    }

                    if (y1 > (displayH - sizeh))
                    {
                        if ((displayH - sizeh) < 0)
                            y1 = 0;
                        else
                            y1 = (displayH - sizeh);
                    }

                    //포인트 위치 조정
                    Point p1 = new Point(x1, y1);
                    Point p2 = new Point(sizew + x1, sizeh + y1);
                    // Replaces the first two points in place: after RemoveAt(0) and Insert(0),
                    // index 1 still holds the old second point, so the second pair swaps that one;
                    // any later points are kept.
                    DrawDataEx.Points.RemoveAt(0);
                    DrawDataEx.Points.Insert(0, p1);
                    DrawDataEx.Points.RemoveAt(1);
                    DrawDataEx.Points.Insert(1, p2);
                    // The new points are applied to the object with its parent-group flag, then
                    // the panel's selection is cleared before closing with true.
                    DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GraphicDrawingPannelLibrary.GroupTypes.None, true);
                    DrawPannel.SelectAllNone(true);
                    this.DialogResult = true;
                    this.Close();
                }
                else if (btnindex == 1)
                {
                    // Undoes the tab edits by restoring the snapshot taken in DrawLoad.
                    DrawData.SaveTempRestore();
                    this.DialogResult = false;
                    this.Close();
                }
                else if (btnindex == 2)
                {
                    // Opens the object help topic "5.Window_Bit" without closing the dialog.
                    Main.LoadDirectHelp("5.Window_Bit", MainWindow.HelpTypes.Object);
                }
            };
            #endregion
        }

        void CustomWindows_Closed(object sender, EventArgs e)
        {
            // Restores only when DialogResult is false; a null result does not match, since a
            // nullable bool holding null compared with false is false.
            if (this.DialogResult == false)
            {
                DrawData.SaveTempRestore();
            }
        }
    }
}
