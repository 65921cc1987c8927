/*
 * Edits a multimedia graphic object in a tabbed dialog and applies or rolls back the changes.
 * DrawLoad must run before the window loads: it binds the drawing panel, the object wrapper, the
 * project data and the reference info, then snapshots DrawData with SaveTempData. When the window
 * loads, the tab list is built and a selection callback creates each tab's panel the first time
 * that tab is shown. The position and size fields are filled from the wrapper's first two points.
 * On OK they are clamped to the display, written back as corner points and applied through
 * TransMoveSize; Cancel restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using LibrarySolution;
using LibrarySolution;
using sydetro;
using System.Windows.Media.Animation;

using GraphicDrawingPannelLibrary;
using System.Xml.Linq;
using sydetro.Type;
using System.Windows.Controls.Primitives;
using System.Collections;
using System.Reflection;
using System.Windows.Markup;

namespace ClientSolution
{
    /// <summary>
    /// FrmGraphicMultimedia.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmGraphicMultimedia : CustomWindows
    {
        /// <summary>
        /// Wrapper that holds the object's screen points and, after DrawLoad, points its ObjectData
        /// at DrawData.
        /// </summary>
        GraphicMultimediaEx DrawDataEx;
        MainDraw DrawPannel;
        /// <summary>
        /// Cast once when the form is built; used as the owner in FormInit, passed to the
        /// special-button auto creation and used to open help.
        /// </summary>
        MainWindow main= (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Starts as a fresh instance and is replaced by the wrapper's own GraphicMultimedia in
        /// DrawLoad; every tab panel reads and writes this object.
        /// </summary>
        public GraphicMultimedia DrawData = new GraphicMultimedia();
        private ProjectData Pdata;
        /// <summary>
        /// Reference info looked up per control through ReferenceFileFunc.GetRefInfo; the DrawLoad
        /// parameter defaults to null.
        /// </summary>
        private SortedList<string, ReferenceStruct> DrawDataRefs;
        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, together with the
        /// Hidden visibility.
        /// </summary>
        FrameworkElement ShowUserControl = null;
        /// <summary>
        /// Set by ref in DrawLoad, may be replaced by ref when the special switch tab is built, and
        /// read again by the auto layout creation on OK.
        /// </summary>
        GraphicSpecial DefaultSpeicalButton = null;
        public FrmGraphicMultimedia()
        {
            InitializeComponent();
            // Each GetAppResource call passes a resource key and a Korean fallback text; the
            // trailing comments repeat that fallback.
            TabTreeItems.DefaultName = iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""); // "기본";
            TabTreeItems.Expandername = iasm.Module.GetAppResource("__SYS_0614", "확장", "", "", ""); // "확장";
            TreeviewWidthSize = 140;
            // Titles the window and sizes it 820 by 740, with the main window passed as the owner.
            this.FormInit(iasm.Module.GetAppResource("__SYS_0089", "멀티미디어", "", "", ""), new Size(820, 740), (DevExpress.Xpf.Core.DXWindow)this.main);
        }

        /// <summary>
        /// The Loaded subscription happens here, so the tabs and buttons are set up only if this
        /// method runs before the window loads.
        /// </summary>
        public void DrawLoad(MainDraw m_DrawPannel, GraphicMultimediaEx m_DrawData,  SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
        {
            this.DrawDataEx=m_DrawData;
            this.DrawPannel = m_DrawPannel;
            // The project data comes from the drawing panel's "project" tag and is used by nearly
            // every tab and by the OK check.
            this.Pdata = (ProjectData)DrawPannel.GetTag("project");
            this.DrawDataRefs = m_DrawDataRefs;

            // When a wrapper is given, the dialog edits the wrapper's existing GraphicMultimedia
            // instead of the default instance.
            if (m_DrawData != null) this.DrawData = m_DrawData.DrawData;
            DrawDataEx.ObjectData = DrawData;
            // Prepares DefaultSpeicalButton for the Multimedia special button type before any tab
            // can use it.
            ObjectInitFunc.init_GraphicSpecialSwLayout(Pdata, DrawDataRefs, ref DefaultSpeicalButton, SpButtonLargeType.Multimedia);
            // Takes the snapshot before any panel exists, so SaveTempRestore on Cancel or Closed
            // returns the object to its state at load time.
            DrawData.SaveTempData();

            // Tab and button construction waits for the Loaded event.
            Loaded += FrmLineSetting_Loaded;
        }

        void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            #region 객체 공통 코드 셋팅
            List<TabTreeItem> tablist = new List<TabTreeItem>();
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_CHAR, iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), "SET_TAB_CHAR.png", true, "SET_TAB_CHAR_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SECURITY, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_INTERLOCK, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));
            tablist.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SWLAYOUT, iasm.Module.GetAppResource("__SYS_1063", "특수 스위치", "", "", ""), "SET_TAB_SWLAYOUT.png", false, "SET_TAB_SWLAYOUT_2.png"));

            // Gets the selected tab position. Each branch first shows its host border, then builds
            // the content only when Child is still null. Each panel is therefore created once and
            // reused, and edits survive when the user switches tabs.
            TabTreeItems.TabItemSelectEvent = new Action<int>(
                delegate(int pos)
                {
                    if (pos == PROJECTDEFINE.ObjectTab_BASE)
                    {
                        UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu1.Child == null)
                        {
                            // The base tab stacks the name and description control for the graphic
                            // layer above the overall multimedia settings, all inside a scroll
                            // viewer.
                            StackPanel panel = new StackPanel();
                            UIControlFunc.UserControlSET(panel);
                            panel.Orientation = System.Windows.Controls.Orientation.Vertical;
                            UserNameDesc user = new UserNameDesc();

                            user.Load(DrawData.GraphicLayer);
                            user.Margin = new System.Windows.Thickness(0, 0, 0, 5);
                            panel.Children.Add(user);

                            UserMultimediaTotalSetting user2 = new UserMultimediaTotalSetting();
                            user2.Margin = new System.Windows.Thickness(5);
                            // Reference info is handed to the control before Load, the same order
                            // the other tabs use.
                            user2.SET_GRAPHICMULTIMEDIA_MULTIMEDIAKIND(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_MULTIMEDIAKIND));
                            user2.Load(Pdata, DrawData, DrawDataRefs);
                            panel.Children.Add(user2);

                            ScrollViewer ScView = new ScrollViewer();
                            ScView.Content = panel;
                            // Scrolls by the raw wheel delta. For example, a wheel step up (Delta
                            // +120) lowers VerticalOffset by 120, and a step down raises it by
                            // 120.
                            ScView.PreviewMouseWheel += delegate(object senders, MouseWheelEventArgs es)
                            {
                                ScView.ScrollToVerticalOffset(ScView.VerticalOffset - es.Delta);
                            };
                            Menu1.Child = ScView;
                        }
                    }
                    else if (pos == PROJECTDEFINE.ObjectTab_CHAR)
                    {
                        UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu2.Child == null)
                        {
                            // The text tab configures the title bar control with five reference
                            // entries before loading the object data.
                            UserMultimediaTitleBar user1 = new UserMultimediaTitleBar();
                            user1.SET_GRAPHICMULTIMEDIA_USETITLEBAR(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_USETITLEBAR));
                            user1.SET_GRAPHICMULTIMEDIA_VIEWFILENUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENUMBER));
                            user1.SET_GRAPHICMULTIMEDIA_VIEWMOIVEFILELOCATION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWMOIVEFILELOCATION));
                            user1.SET_GRAPHICMULTIMEDIA_VIEWFILENAME(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWFILENAME));
                            user1.SET_GRAPHICMULTIMEDIA_VIEWDESC(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_VIEWDESC));

                            user1.Load(Pdata, DrawData, DrawDataRefs);

                            user1.Margin = new System.Windows.Thickness(5);
                            Menu2.Child = user1;
                        }
                    }
                    else if (pos == PROJECTDEFINE.ObjectTab_SECURITY)
                    {
                        UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu_SECURITY.Child == null)
                        {
                            UserCommonSetting user1 = new UserCommonSetting();
                            UIControlFunc.UserControlSET(user1);
                            // Binds the authorization reference keys (group box, rank, single
                            // check, hide on save, no-auth window and its ID and button) to the
                            // common settings control.
                            RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, user1,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_GROUPBOX,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_RANK,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_ONLYONECHECK,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USESAVEHIDE,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USENOAUTHWINDOW,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWID,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                          
                            // Only the Auth view is shown. The control edits DrawData.Common,
                            // whose CMAuth is checked when OK is pressed.
                            user1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
                            Menu_SECURITY.Child = user1;
                        }
                    }
                    else if (pos == PROJECTDEFINE.ObjectTab_INTERLOCK)
                    {
                        UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu_INTERLOCK.Child == null)
                        {
                            UserCommonSetting user1 = new UserCommonSetting();
                            UIControlFunc.UserControlSET(user1);
                            // Binds the interlock display reference keys: group box, use
                            // condition, transfer type, bit number and area number.
                            RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, user1, 
                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_GROUPBOX,
                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_USECONDITION,
                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_TRANSTYPE,
                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_BITNUMBER,
                                     ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_AREANUMBER);
                            // Reuses the common settings control, showing only the Visble view.
                            user1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });
                            Menu_INTERLOCK.Child = user1;
                        }
                    }
                    else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
                    {
                        UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu_SCRIPT.Child == null)
                        {
                            UserScriptSetting user1 = new UserScriptSetting();
                            UIControlFunc.UserControlSET(user1);
                            // The script tab wires its input and output sections separately, each
                            // with a group box key and a use key.
                            RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, user1,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_USE);

                            RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, user1,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_GROUPBOX,
                                ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_USE);

                            user1.Load(Pdata, DrawData.Common);
                            Menu_SCRIPT.Child = user1;
                        }
                    }
                    else if (pos == PROJECTDEFINE.ObjectTab_SWLAYOUT)
                    {
                        UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl, System.Windows.Visibility.Hidden);
                        if (Menu3.Child == null)
                        {
                            // Builds the special switch layout and may replace
                            // DefaultSpeicalButton by ref. On OK this child is cast to
                            // UserSwitchLayout.
                            Menu3.Child=SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutCreate(Pdata, DrawPannel, SpButtonLargeType.Multimedia, DrawData.ReferenceKeys, ref DefaultSpeicalButton, DrawDataRefs);
                        }
                    }
                   
                });

            // Registers the tab list and makes the base tab the initial selection.
            TabTreeItems.Load(tablist, PROJECTDEFINE.ObjectTab_BASE);
            //탭컨트롤에 internalname 인지 배열순서가 중요함
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_BASE), PROJECTDEFINE.ObjectTab_BASE);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_CHAR), PROJECTDEFINE.ObjectTab_CHAR);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_SECURITY), PROJECTDEFINE.ObjectTab_SECURITY);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_INTERLOCK), PROJECTDEFINE.ObjectTab_INTERLOCK);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_SCRIPT), PROJECTDEFINE.ObjectTab_SCRIPT);
            TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_SWLAYOUT), PROJECTDEFINE.ObjectTab_SWLAYOUT);
            // The default and expander groups of the tab tree get their own reference info after
            // the per-tab controls.
            TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_GROUP_BASE));
            TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_GROUP_EXPANDER));
              #endregion

            // Sizes of the target display, used both to fill the position fields and to clamp them
            // on OK.
            int displayW = 0;
            int displayH = 0;

            //배치화면
            if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.Vertical)
            {
                // A vertical screen swaps the machine resolution; for example, an 800 by 480
                // machine gives displayW 480 and displayH 800.
                displayW = Pdata.TargetMachine.ResolutionsHeight;
                displayH = Pdata.TargetMachine.ResolutionsWidth;
            }
            else
            {
                displayW = Pdata.TargetMachine.ResolutionsWidth;
                displayH = Pdata.TargetMachine.ResolutionsHeight;
            }
            //화면좌표 입력
            if (DrawDataEx.Points.Count>1)
            {
                // Points[0] is the top-left corner and Points[1] is the inclusive bottom-right
                // corner, so an X range from 10 to 109 gives width 100. The fields stay unset
                // unless at least two points exist.
                Point p1=DrawDataEx.Points[0];
                Point p2 = DrawDataEx.Points[1];
                TabTreeItems.SetPointX(p1.X.ToString(), displayW);
                TabTreeItems.SetPointY(p1.Y.ToString(), displayH);
                TabTreeItems.SetWidth((p2.X.ToInteger() - p1.X.ToInteger()+1).ToString());
                TabTreeItems.SetHeight((p2.Y.ToInteger() - p1.Y.ToInteger()+1).ToString());
            }
            #region 하단 버튼 수행
            List<NameValue> buttonNames = new List<NameValue>();
            buttonNames.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0)); // "확인"
            buttonNames.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1)); // "취소"
            buttonNames.Add(new NameValue(iasm.Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2)); // "도움말"
            Buttons.Load(buttonNames);

            Buttons.ButtonClickEvent = new Action<int>(
                 delegate(int btnindex)
                 {
                     // Button index 0 is OK, 1 is Cancel and 2 is Help, matching the values given
                     // to the NameValue entries.
                     if (btnindex == 0)
                     {
                         #region 화면 보안 체크 (보안 지정창번호가 설계화면 상에 존재하는지 체크한다)
                         // When a no-auth window is enabled, its ID must exist as a Window screen.
                         // Otherwise a message is shown, the security tab is selected and the
                         // dialog stays open.
                         if (DrawData.Common.CMAuth != null)
                         {
                             if (DrawData.Common.CMAuth.UseNoAuthWindow)
                             {
                                 if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
                                 {
                                     MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand); // "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."
                                     TabTreeItems.SETSelect(PROJECTDEFINE.ObjectTab_SECURITY);
                                     return;
                                 }
                             }
                         }
                         #endregion
                         double px, py, w, h;
                         Point startpos, endpos;
                         // Menu3 has a child only if the special switch tab was opened. In that
                         // case the layout is auto-created and the returned keys replace
                         // DrawData.ReferenceKeys.
                         if (Menu3.Child != null)
                         {
                             UserSwitchLayout user3 = Menu3.Child as UserSwitchLayout;
                             DrawData.ReferenceKeys=SpeicalButtonlayoutFuncEx.SpeicalButtonLayoutAutoCreate(Pdata, DrawPannel, DrawDataEx, DrawData.GraphicLayer.ObjectKey, DefaultSpeicalButton, user3, main);
                         }
                         px = TabTreeItems.GetPointX();
                         py = TabTreeItems.GetPointY();
                         w = TabTreeItems.GetWidth();
                         h = TabTreeItems.GetHeight();
                         //보정
                         if (w > displayW) w = displayW;
                         if (h > displayH) h = displayH;
                         if (px > displayW) px = displayW;
                         if (py > displayH) py = displayH;

                         if (px > displayW - w)
                         {
                             if (displayW - w < 0)
                                 px = 0;
                             else
                                 px = displayW - w;
                         }

                         // The vertical clamp follows the same steps as the horizontal one, using
                         // displayH and h.
                         if (py > displayH - h)
                         {
                             if (displayH - h < 0)
                                 py = 0;
                             else
                                 py = displayH - h;
                         }

                         startpos = new Point(px, py);
                         // The end point is inclusive, so px 500 and w 300 give endpos.X 799, the
                         // last pixel of an 800-wide display.
                         endpos = new Point(w + px - 1, h + py - 1);

                         // Replaces only the first two points in place, keeping their order and
                         // leaving any further points untouched.
                         DrawDataEx.Points.RemoveAt(0);
                         DrawDataEx.Points.Insert(0,startpos);
                         DrawDataEx.Points.RemoveAt(1);
                         DrawDataEx.Points.Insert(1, endpos);

                         // Applies the new corner points to the object, passing the wrapper's
                         // parent-group flag through with GroupTypes.None.
                         DrawDataEx.TransMoveSize(DrawDataEx.Points,DrawDataEx.isParentGroup , GroupTypes.None, true);

                         //그리기 패널 선택 해제
                         DrawPannel.SelectAllNone(true);

                         // Setting DialogResult to true closes the dialog, and the Closed handler
                         // then leaves the edits in place.
                         this.DialogResult = true;
                         this.Close();
                     }
                     else if (btnindex == 1)
                     {
                         // Cancel rolls DrawData back to the snapshot taken in DrawLoad before
                         // closing.
                         DrawData.SaveTempRestore();
                         this.DialogResult = false;
                         this.Close();
                     }
                     else if (btnindex == 2)
                     {
                         //도움말           
                         main.LoadDirectHelp("50", MainWindow.HelpTypes.Object);
                     }
                 }
             );
            #endregion

        }
      
        /// <summary>
        /// Runs when the window closes. A false DialogResult, as set by Cancel, restores the
        /// snapshot, so changes made in the tab panels are discarded.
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
