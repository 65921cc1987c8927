/*
 * Edits the settings of one word-window object on a drawing panel in a modal dialog. DrawLoad must
 * run before the window loads. It stores the panel, the object and its reference table, points
 * DrawData at the object's own settings and takes a snapshot with SaveTempData. The Loaded handler
 * builds five tabs whose panels are created on demand and bound to DrawData, then wires the OK,
 * Cancel and Help buttons. OK checks the no-auth window, clamps the position to the target display
 * and moves the object, while Cancel and a close with a false DialogResult roll the settings back
 * from the snapshot.
 */
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro.Base;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static sydetro.iasm;

namespace ClientSolution
{
  /// <summary>
  /// FrmGraphicWordWindows.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class FrmGraphicWordWindows : CustomWindows
  {
    /// <summary>
    /// Main window taken from the shared client reference; it is passed to FormInit and used for
    /// the help call.
    /// </summary>
    MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;// 메인
    GraphicWordWindowsEx DrawDataEx = null;
    /// <summary>
    /// Starts as a fresh instance so the form still has settings to bind when DrawLoad gets a null
    /// object; otherwise DrawLoad replaces it with the object's own settings.
    /// </summary>
    public GraphicWordWindows DrawData = new GraphicWordWindows();
    MainDraw DrawPannel = null;
    ProjectData Pdata = null;
    /// <summary>
    /// Reference table that each control's settings are looked up in by key; it stays null when
    /// DrawLoad is called without one.
    /// </summary>
    SortedList<string, ReferenceStruct> DrawDataRefs = null;

    /// <summary>
    /// Passed by ref to every IsShowUserControl call, so all five tabs share this one value.
    /// </summary>
    FrameworkElement ShowUserControl = null;

    public FrmGraphicWordWindows()
    {
      InitializeComponent();
      TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");//기본
      TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");//확장
      // Sets the window title and an 800 x 740 size, with main as the third argument.
      FormInit(Module.GetAppResource("__SYS_0415", "워드윈도우호출"), new System.Windows.Size(800, 740), main);//워드윈도우호출
    }

    /// <summary>
    /// 데이터 로딩
    /// </summary>
    /// <param name="m_DrawPannel"></param>
    /// <param name="m_DrawData"></param>
    public void DrawLoad(MainDraw m_DrawPannel, GraphicWordWindowsEx m_DrawData,
      SortedList<string, ReferenceStruct> m_DrawDataRefs = null)
    {
      DrawDataEx = m_DrawData;
      DrawPannel = m_DrawPannel;
      // Project data stored on the panel under the "project" tag; later used for the target
      // resolution, the screen direction and the window-number check.
      Pdata = (ProjectData)DrawPannel.GetTag("project");
      DrawDataRefs = m_DrawDataRefs;


      // The dialog edits the existing object's own settings in place.
      if (m_DrawData != null)
        DrawData = m_DrawData.DrawData;

      // The snapshot is taken after DrawData points at the live object, so SaveTempRestore undoes
      // edits made through the tab panels.
      DrawData.SaveTempData();
      // Loaded is subscribed only here, so if DrawLoad is not called before the window is shown,
      // no tabs or buttons are built.
      Loaded += FrmLineSetting_Loaded;
    }
    private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
    {
      //탭 설정

      List<TabTreeItem> tabs = new List<TabTreeItem>();
      // Only the base tab passes true as the fourth argument; the other four tabs pass false.
      tabs.Add(new TabTreeItem(LibrarySolution.PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));//기본
      tabs.Add(new TabTreeItem(LibrarySolution.PROJECTDEFINE.ObjectTab_SECURITY, Module.GetAppResource("__SYS_0601", "보안"), "SET_TAB_SECURITY.png", false, "SET_TAB_SECURITY_2.png"));
      tabs.Add(new TabTreeItem(LibrarySolution.PROJECTDEFINE.ObjectTab_INTERLOCK, Module.GetAppResource("__SYS_0602", "인터락"), "SET_TAB_INTERLOCK.png", false, "SET_TAB_INTERLOCK_2.png"));
      tabs.Add(new TabTreeItem(LibrarySolution.PROJECTDEFINE.ObjectTab_OFFSET, Module.GetAppResource("__SYS_0603", "옵셋"), "SET_TAB_OFFSET.png", false, "SET_TAB_OFFSET_2.png"));
      tabs.Add(new TabTreeItem(LibrarySolution.PROJECTDEFINE.ObjectTab_SCRIPT, Module.GetAppResource("__SYS_0183", "스크립트"), "SET_TAB_SCRIPT.png", false, "SET_TAB_SCRIPT_2.png"));


      // Each branch first shows its host, then builds a panel only when the host's Child is null.
      // The first selection creates the control, and later selections reuse it with its edits
      // intact.
      TabTreeItems.TabItemSelectEvent = (pos) =>
      {
        if (pos == LibrarySolution.PROJECTDEFINE.ObjectTab_BASE)
        {
          // 기본
          UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
          if (Menu1.Child == null)
          {
            StackPanel userControl1 = new StackPanel();
            UIControlFunc.UserControlSET(userControl1);
            userControl1.Orientation = Orientation.Vertical;
            UserNameDesc uname = new UserNameDesc();
            // The name and description editor works on GraphicLayer, and the function editor below
            // it gets a 24 px top margin.
            uname.Load(DrawData.GraphicLayer);
            userControl1.Children.Add(uname);
            UserFunctionObjectSetting usets = new UserFunctionObjectSetting();
            usets.Margin = new Thickness(0, 24, 0, 0);
            // All six reference entries are set before Load is called on the function editor.
            usets.SET_GRAPHICWORDWINDOWS_NumberDataType = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_NUMBERDATATYPE);
            usets.SET_GRAPHICWORDWINDOWS_GROUPBOX = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_GROUPBOX);
            usets.SET_GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE);
            usets.SET_GRAPHICWORDWINDOWS_WINDOWCONDITION = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWCONDITION);
            usets.SET_GRAPHICWORDWINDOWS_WINDOWSALIGN = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSALIGN);
            usets.SET_GRAPHICWORDWINDOWS_STATEMAXCOUNTER = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_STATEMAXCOUNTER);
            usets.Load(Pdata, DrawData.FunctionSetting);
            userControl1.Children.Add(usets);
            Menu1.Child = userControl1;
          }
        }
        else if (pos == LibrarySolution.PROJECTDEFINE.ObjectTab_SECURITY)
        {
          //보안
          UIControlFunc.IsShowUserControl(Menu_SECURITY, ref ShowUserControl);
          if (Menu_SECURITY.Child == null)
          {
            UserCommonSetting userControl1 = new UserCommonSetting();
            UIControlFunc.UserControlSET(userControl1);
            // The security control is configured from seven reference keys, then loaded with only
            // the Auth view of DrawData.Common.
            RefControlSetting.Security_Auth(DrawDataRefs, Pdata.TargetMachine, userControl1, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_RANK,
              ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USENOAUTHWINDOW,
              ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
            userControl1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Auth });
            Menu_SECURITY.Child = userControl1;
          }
        }
        else if (pos == LibrarySolution.PROJECTDEFINE.ObjectTab_INTERLOCK)
        {
          //인터락 Visible : 표시
          UIControlFunc.IsShowUserControl(Menu_INTERLOCK, ref ShowUserControl);
          if (Menu_INTERLOCK.Child == null)
          {
            UserCommonSetting userControl1 = new UserCommonSetting();
            UIControlFunc.UserControlSET(userControl1);
            RefControlSetting.interLock_Display(DrawDataRefs, Pdata.TargetMachine, userControl1, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_USECONDITION,
              ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
            // The interlock control's default word area comes from the object's own window address
            // and is set before Load.
            userControl1.WordAreaDefaultData = DrawData.FunctionSetting.WordWindow.Address.AddressInfo;
            userControl1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Visble });
            Menu_INTERLOCK.Child = userControl1;
          }
        }
        else if (pos == LibrarySolution.PROJECTDEFINE.ObjectTab_OFFSET)
        {
          //옵셋
          UIControlFunc.IsShowUserControl(Menu_OFFSET, ref ShowUserControl);
          if (Menu_OFFSET.Child == null)
          {
            UserCommonSetting userControl1 = new UserCommonSetting();
            UIControlFunc.UserControlSET(userControl1);
            RefControlSetting.Offset_Setting(DrawDataRefs, Pdata.TargetMachine, userControl1, ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_USEOFFSET);
            userControl1.Load(Pdata, DrawData.Common, new List<UserCommonSetting.CommonSettingViews>() { UserCommonSetting.CommonSettingViews.Offset });
            Menu_OFFSET.Child = userControl1;
          }
        }
        else if (pos == LibrarySolution.PROJECTDEFINE.ObjectTab_SCRIPT)
        {
          //스크립트
          UIControlFunc.IsShowUserControl(Menu_SCRIPT, ref ShowUserControl);
          if (Menu_SCRIPT.Child == null)
          {
            UserScriptSetting userControl1 = new UserScriptSetting();
            UIControlFunc.UserControlSET(userControl1);
            RefControlSetting.Script_Input(DrawDataRefs, Pdata.TargetMachine, userControl1, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_USE);
            RefControlSetting.Script_Output(DrawDataRefs, Pdata.TargetMachine, userControl1, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_USE);
            userControl1.Load(Pdata, DrawData.Common);
            Menu_SCRIPT.Child = userControl1;
          }
        }
      };
      // Loads the five tabs and names the base tab as the starting one.
      TabTreeItems.Load(tabs, LibrarySolution.PROJECTDEFINE.ObjectTab_BASE);

      TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_BASE), LibrarySolution.PROJECTDEFINE.ObjectTab_BASE);
      TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_SECURITY), LibrarySolution.PROJECTDEFINE.ObjectTab_SECURITY);
      TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_OFFSET), LibrarySolution.PROJECTDEFINE.ObjectTab_OFFSET);
      TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_INTERLOCK), LibrarySolution.PROJECTDEFINE.ObjectTab_INTERLOCK);
      TabTreeItems.SETControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_SCRIPT), LibrarySolution.PROJECTDEFINE.ObjectTab_SCRIPT);
      TabTreeItems.SETDefaultControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_GROUP_BASE));
      TabTreeItems.SETExpanderControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_GROUP_EXPANDER));


      //버튼
      int displayW = 0, displayH = 0;

      // With the screen direction set to 세로A, width and height are swapped. For example, a 1024 x
      // 768 target gives displayW 768 and displayH 1024.
      if (Pdata.CommonSetting.AssistanceSetting.ScreenDirect == ScreenDirect.세로A)
      {
        displayW = (int)Pdata.TargetMachine.ResolutionsHeight;
        displayH = (int)Pdata.TargetMachine.ResolutionsWidth;
      }
      else
      {
        displayW = (int)Pdata.TargetMachine.ResolutionsWidth;
        displayH = (int)Pdata.TargetMachine.ResolutionsHeight;
      }



      // Only runs when there are at least two points. The first point fills the X and Y fields,
      // and the width and height fields are hidden because OK fixes the size at 20 x 20.
      if (DrawDataEx.Points.Count >= 2)
      {
        System.Windows.Point p = DrawDataEx.Points[0];
        TabTreeItems.SetPointX(p.X.ToString(), displayW);
        TabTreeItems.SetPointY(p.Y.ToString(), displayH);
        TabTreeItems.SetWidthInvisible();
        TabTreeItems.SetHeightInvisible();
      }

      List<NameValue> btns = new List<NameValue>();
      btns.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
      btns.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
      btns.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));

      Buttons.Load(btns);
      Buttons.ButtonClickEvent = (btnindex) =>
      {
        //확인
        if (btnindex == 0)
        {
          // OK stops here when a no-auth window is used and ScreenNoExist returns false for its ID
          // among Window screens. The message is shown and the security tab is selected so the
          // value can be corrected.
          if (DrawData.Common.CMAuth != null) {
            if (DrawData.Common.CMAuth.UseNoAuthWindow)
            {
              if (!ScreenFunc.ScreenNoExist(Pdata, DrawData.Common.CMAuth.NoAuthWindowID, ScreenType.Window))
              {
                // 권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다.
                MessageBoxEx.Show(Module.GetAppResource("__SYS_1904", "권한 없음시 창번호가 윈도우 화면에 존재 하지 않습니다."));
                TabTreeItems.SETSelect(LibrarySolution.PROJECTDEFINE.ObjectTab_SECURITY);
                return;
              }
            }
          }
          // Both address values are cleared before the object is moved and the dialog is accepted.
          DrawData.FunctionSetting.WordWindow.Address.MiddleValue = null;
          DrawData.FunctionSetting.WordWindow.Address.NumberArea = null;
          double x = TabTreeItems.GetPointX();
          double y = TabTreeItems.GetPointY();

          // The object box has a fixed size of 20 x 20, shrunk below only when the display is
          // smaller.
          double OBJ_HEIGHT = 20;
          double OBJ_WIDTH = 20;

          if (OBJ_WIDTH > displayW) 
            OBJ_WIDTH = displayW;
          if (OBJ_HEIGHT > displayH)
            OBJ_HEIGHT = displayH;
          // First caps x at the display width; the next block pulls it back so the whole box fits.
          if (x > displayW)
            x = displayW;
          if (y > displayH)
            y = displayH;
          // Worked example: with displayW 800 and x 790, 790 > 780, so x becomes 780 and p2.X
          // becomes 800, the right edge.
          if (x > displayW - OBJ_WIDTH)
          {
            if (displayW - OBJ_WIDTH < 0)
              x = 0;
            else x = displayW - OBJ_WIDTH;
          }
          if (y > displayH - OBJ_HEIGHT)
          {
            if (displayH - OBJ_HEIGHT < 0)
              y = 0;
            else y = displayH - OBJ_HEIGHT;
          }
          System.Windows.Point p1 = new System.Windows.Point(x, y);
          System.Windows.Point p2 = new System.Windows.Point(OBJ_WIDTH + x, OBJ_HEIGHT + y);
          // Replaces the first two points in place, keeping index 0 as the top-left corner and
          // index 1 as the bottom-right corner.
          DrawDataEx.Points.RemoveAt(0);
          DrawDataEx.Points.Insert(0, p1);
          DrawDataEx.Points.RemoveAt(1);
          DrawDataEx.Points.Insert(1, p2);

          // Applies the new corner list through TransMoveSize, passing the object's isParentGroup
          // flag and GroupTypes.None.
          DrawDataEx.TransMoveSize(DrawDataEx.Points, DrawDataEx.isParentGroup, GroupTypes.None, true);

          // Clears the panel selection before the dialog closes with DialogResult true.
          DrawPannel.SelectAllNone(true);
          DialogResult = true;
          Close();
        }
        //취소
        if (btnindex == 1)
        {
          // Cancel restores the snapshot here, and the Closed handler also restores it because
          // DialogResult is false, so a cancel runs SaveTempRestore twice.
          DrawData.SaveTempRestore();
          DialogResult = false;
          Close();
        }
        //도움말
        if (btnindex == 2)
        {
          // Opens the "5.Window_Word" help topic as an object help type; the dialog stays open.
          main.LoadDirectHelp("5.Window_Word", MainWindow.HelpTypes.Object);
        }
      };
    }

    /// <summary>
    /// Rolls the settings back from the snapshot whenever DialogResult is false at close. OK sets
    /// it to true first, so its changes are kept.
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
