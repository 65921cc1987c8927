/*
 * Dialog that edits one screen of a project: its number, title, size and description, a rank for
 * base screens, the background fill and the scripts. The caller must call Load with the project
 * and the screen before the window is shown, because the Loaded handler and every tab read Data.
 * Load takes a snapshot with SaveTempData and then wires each input control so that it writes
 * straight into that ScreenData. The tab tree calls TabItemSelected, which shows the basic panel
 * or builds the fill and script panels the first time they are opened. The public SET_ hooks pass
 * layout references either straight to controls or, for script items, into fields that are held
 * until the script panel is built; OK checks the values and returns true, while Cancel restores
 * the snapshot and returns false.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;


using sydetro;
using sydetro.Type;

using MahApps.Metro.Controls;
using LibrarySolution;
using sydetro.Wpf.Tool.UI;

namespace ClientSolution
{
    /// <summary>
    /// FrmScreenSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmScreenSetting : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// The cast runs in a field initializer, before the constructor body, so construction
        /// throws InvalidCastException if the shared client main reference is not a MainWindow.
        /// </summary>
        MainWindow main = (MainWindow)LibrarySolution.PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The screen being edited, set by Load; the control handlers write into it while the user
        /// types, so its values change before OK is pressed.
        /// </summary>
        ScreenData Data;
        /// <summary>
        /// Owning project; it supplies the target machine's resolution limits, the AllScreens list
        /// for the duplicate-number check and the start screen setting.
        /// </summary>
        ProjectData Pdata;

        /// <summary>
        /// Builds only the XAML content and the fixed texts; no screen data exists yet, so all
        /// setup that needs data waits for Load and the Loaded event.
        /// </summary>
        public FrmScreenSetting()
        {
            InitializeComponent();

            Title = "__SYS_2236".GetAppResource("화면속성");

            // Labels for the tab tree's basic and expanded sections; they are set here, before the
            // Loaded handler builds the tabs.
            this.TabTreeItems.DefaultName = "__SYS_0038".GetAppResource("기본");
            this.TabTreeItems.Expandername = "__SYS_0614".GetAppResource("확장");

            // The tabs are built on Loaded rather than here because the script tab depends on
            // Data.Type, which is known only after Load.
            this.Loaded += FrmScreenSetting_Loaded;
        }

        /// <summary>
        /// 스크린의기본 셋팅
        /// </summary>
        /// <param name="m_Pdata">프로젝트정보</param>
        /// <param name="m_Data">스크린 정보</param>
        public void Load(ProjectData m_Pdata, ScreenData m_Data)
        {
            // Handlers below write into this object, so it must be the screen the caller wants
            // changed.
            this.Data = m_Data;
            this.Pdata = m_Pdata;
            // The snapshot is taken before any handler is wired, so Cancel's SaveTempRestore can
            // bring back the values as they were when the dialog opened.
            this.Data.SaveTempData();

            //스크린번호
            ScreenNo.NumberArea = new double[] { 1, 65535 };
            // The number area limits typed values to 1 through 65535; whatever ToInteger returns
            // is stored, and a result of 0 is rejected later by btnokay_Click.
            ScreenNo.EventTextChanged = (e) => { Data.ScreenNo = e.Text.ToInteger(); };
            ScreenNo.Text = Data.ScreenNo.ToString();

            //스크린제목
            ScreenTitle.MaxLength = 128;
            // The title is capped at 128 characters and stored as typed; an empty title is refused
            // when OK is pressed.
            ScreenTitle.EventTextChanged = (e) => { Data.ScreenTitle = e.Text; };
            ScreenTitle.Text = Data.ScreenTitle;

            //스크린폭
            if (Data.Type == ScreenType.BaseScreen || Data.Type == ScreenType.SWITCHPAD)
            {
                // Base screens and switch pads keep their stored width: the field is read-only and
                // no handler is attached, so nothing here writes ScreenWidth.
                ScreenWidth.IsReadOnly = true;
                // The header border of the read-only field is drawn without its right edge.
                ScreenWidth.HeaderBorderThickness = new Thickness(1, 1, 0, 1);
            }
            else
            {
                // For other screen types the width may run from 1 up to the target machine's
                // horizontal resolution, for example 1 to 800 on a target 800 pixels wide.
                ScreenWidth.NumberArea = new double[] { 1, Pdata.TargetMachine.ResolutionsWidth };
                ScreenWidth.EventTextChanged = (e) => { Data.ScreenWidth = e.Text.ToInteger(); };
            }
            // Filled for every type, so screens with a read-only width still show their current
            // value.
            ScreenWidth.Text = Data.ScreenWidth.ToString();

            //스크린높이
            if (Data.Type == ScreenType.BaseScreen || Data.Type == ScreenType.SWITCHPAD)
            {
                // Same rule as the width: base screens and switch pads keep a fixed height.
                ScreenHeight.IsReadOnly = true;
                ScreenHeight.HeaderBorderThickness = new Thickness(1, 1, 0, 1);
            }
            else
            {
                // The upper bound is the target's vertical resolution; a target 480 pixels high
                // gives a range of 1 to 480.
                ScreenHeight.NumberArea = new double[] { 1, Pdata.TargetMachine.ResolutionsHeight };
                ScreenHeight.EventTextChanged = (e) => { Data.ScreenHeight = e.Text.ToInteger(); };
            }
            ScreenHeight.Text = Data.ScreenHeight.ToString();

            //설명
            Description.MaxLength = 64;
            // The description is limited to 64 characters and, unlike the title, may stay empty
            // because OK does not check it.
            Description.EventTextChanged = (e) => { Data.Description = e.Text; };
            Description.Text = Data.Description;

            // The rank group is shown and wired only for base screens; for other types RankAuth is
            // never written from this dialog.
            if (Data.Type == ScreenType.BaseScreen)
            {
                grbase_ax.Visibility = Visibility.Visible;


                //기본화면랭크권한
                List<NameValue> list = new List<NameValue>();
                // Offers the choices 1 through 15: the loop stops before 16, so the list has 15
                // entries, and each entry uses the same text for its name and its value.
                for (int i = 1; i < 16; i++)
                    list.Add(new NameValue(i.ToString(), i.ToString()));
                txtexScreenRank.ListData = list;
                // The chosen text is turned back into an integer for RankAuth.
                txtexScreenRank.EventTextChanged = (e) => { Data.RankAuth = e.Text.ToInteger(); };
                txtexScreenRank.Text = Data.RankAuth.ToString();
            }
            else
            {
                grbase_ax.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Runs when the window is shown; it reads Data.Type, so Load must already have run by
        /// then.
        /// </summary>
        void FrmScreenSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List< TabTreeItem > list = new List<TabTreeItem>();
            // The basic and display tabs are added for every screen type.
            list.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, "__SYS_0038".GetAppResource("기본"),
                "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            list.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_DISPLAY, "__SYS_0598".GetAppResource("표시"),
                "SET_TAB_FILL.png", true, "SET_TAB_FILL_2.png"));
            // Colour pads get no script tab, so TabItemSelected never builds the script panel for them.
            if (Data.Type != ScreenType.COLORPAD)
                list.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_SCRIPT, "__SYS_0183".GetAppResource("스크립트"),
                    "SET_TAB_SCRIPT.png", true, "SET_TAB_SCRIPT_2.png"));

            // The selection callback is attached before Load, so any tab selection raised while
            // loading is routed to TabItemSelected.
            TabTreeItems.TabItemSelectEvent = new Action<int>(TabItemSelected);
            TabTreeItems.HideObjectPositionAndSize();
            // Opens on the basic tab; the display and script panels are built only when their tabs
            // are first selected.
            TabTreeItems.Load(list, PROJECTDEFINE.ObjectTab_BASE);
        }

        /// <summary>
        /// Writes into Data at once, like the text fields, so Cancel's restore is what undoes it.
        /// </summary>
        private void rb_global_Checked(object sender, RoutedEventArgs e)
        {
            Data.IsLocalWindows = false;
        }

        /// <summary>
        /// Counterpart of rb_global_Checked; whichever button was checked last decides
        /// IsLocalWindows.
        /// </summary>
        private void rb_local_Checked(object sender, RoutedEventArgs e)
        {
            Data.IsLocalWindows = true;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure: the number must not be 0,
        /// it must be unique within the same screen type, and the title must not be empty. On a
        /// failure the dialog stays open and the edits stay in Data.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            if (Data.ScreenNo == 0)
            {
                MessageBoxEx.Show("__SYS_2237".GetAppResource("화면번호가 올바르지 않습니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only screens of the same Type count as duplicates, so a window and a base screen may
            // both use number 3, but two windows numbered 3 are refused.
            foreach (ScreenData item in Pdata.AllScreens)
            {
                if (item.Type == Data.Type)
                {
                    // The entry for which Equals(Data) is true is skipped, so the screen keeping
                    // its own number is not a clash.
                    if (!item.Equals(Data))
                    {
                        if (item.ScreenNo == Data.ScreenNo)
                        {
                            MessageBoxEx.Show("__SYS_2238".GetAppResource("같은 화면 번호가 존재합니다."), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                }
            }

            if (Data.ScreenTitle.IsNullOrEmpty())
            {
                MessageBoxEx.Show("__SYS_2239".GetAppResource("화면 이름을 입력하세요."), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only a screen marked as the start screen moves the project's StartScreenID to its
            // number, which may have just changed; a screen that is not marked leaves
            // StartScreenID untouched.
            if (Data.isStartScreen==true )
            {
                  Pdata.CommonSetting.ScreenSetting.StartScreenID = Data.ScreenNo;
            }

            // Setting DialogResult ends a window opened with ShowDialog and hands true to the
            // caller; WPF throws if the window was not opened as a dialog.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// The handlers have already written the typed values into Data, so without this restore of
        /// the Load snapshot those values would stay even though the dialog was cancelled.
        /// </summary>
        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            //데이터를 원상복귀 시키다.
            HashSet<string> set = new HashSet<string>();
            set.Add("AllObjects");
            this.Data.SaveTempRestore(set);

            // The caller sees false only after the restore above has run.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Layout hook for the screen-size group: a null reference is ignored, and any exception
        /// from LayoutControl is caught here and never leaves the method.
        /// </summary>
        public void SET_BASESCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grScreenSize, data);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Window-screen version; it applies its reference to the same grScreenSize group as the
        /// base-screen hook.
        /// </summary>
        public void SET_WINDOWSSCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grScreenSize, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Key-screen version, again applied to grScreenSize with the same null check and the same
        /// caught exceptions.
        /// </summary>
        public void SET_KEYSCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grScreenSize, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overlay-screen version; all four screen-size hooks share grScreenSize as their target.
        /// </summary>
        public void SET_OVERLABSCREENSETTING_SCREENSIZE_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grScreenSize, data);
            }
            catch
            {
            }
        }

         /// <summary>
         /// Targets grbase_ax, the group that Load shows only for base screens.
         /// </summary>
         public void SET_BASESCREENSETTING_OTHERSETTING_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(grbase_ax, data);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Targets the rank selector inside grbase_ax.
        /// </summary>
        public void SET_BASESCREENSETTING_OTHERSETTING_RANKS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                ReferenceFileFunc.LayoutControl(txtexScreenRank, data);
            }
            catch
            {
            }
        }

        public void SET_WINDOWSSCREENSETTING_LOCALWINDOWS_GROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            {
            }
        }

        public void SET_WINDOWSSCREENSETTING_LOCALWINDOWS(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The script panel does not exist until its tab is first opened. Script-related references
        /// are stored here and handed to the panel when TabItemSelected creates it.
        /// </summary>
        ReferenceStruct SET_BUTTONSCHEDULER;
        /// <summary>
        /// A null argument keeps any earlier stored value. A reference that arrives after the
        /// script panel has been built is never passed on, because TabItemSelected forwards these
        /// fields only when it creates the panel.
        /// </summary>
        public void SET_BASESCREENSETTING_OTHERSETTING_BUTTONSCHEDULER(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_BUTTONSCHEDULER = data;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Held for the script panel's show group box and forwarded only if it is not null.
        /// </summary>
        ReferenceStruct SET_SCRIPTSHOWGROUPBOX;
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOWGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_SCRIPTSHOWGROUPBOX = data;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Held for the script panel's show setting and forwarded only if it is not null.
        /// </summary>
        ReferenceStruct SET_SCRIPTSHOW;
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOW(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_SCRIPTSHOW = data;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Held for the script panel's hide group box and forwarded only if it is not null.
        /// </summary>
        ReferenceStruct SET_SCRIPTHIDEGROUPBOX;
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDEGROUPBOX(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_SCRIPTHIDEGROUPBOX = data;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Held for the script panel's hide setting and forwarded only if it is not null.
        /// </summary>
        ReferenceStruct SET_SCRIPTHIDE;
        public void SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDE(ReferenceStruct data)
        {
            try
            {
                if (data == null) return;
                SET_SCRIPTHIDE = data;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The panel currently shown in the settings area, passed by ref so
        /// UIControlFunc.IsShowUserControl can read and replace it on each tab switch.
        /// </summary>
        private System.Windows.FrameworkElement ShowUserControl = null;

        /// <summary>
        /// Called by the tab tree with the id of the selected tab. The display and script panels
        /// are built on their first selection and stay in their borders, so later selections switch
        /// what is visible and reuse the same instances.
        /// </summary>
        private void TabItemSelected(int pos)
        {
            #region // 기본
            if (pos == PROJECTDEFINE.ObjectTab_BASE)
            {
                UIControlFunc.IsShowUserControl(br_base, ref ShowUserControl, Visibility.Visible);
                // NaN is passed for both sizes, which is the WPF value for automatic Width and
                // Height.
                UIControlFunc.UserControlSET(br_base, double.NaN, double.NaN);
            }
            #endregion
            #region // 표시
            else if (pos == PROJECTDEFINE.ObjectTab_DISPLAY)
            {
                UIControlFunc.IsShowUserControl(br_Back, ref ShowUserControl, Visibility.Visible);

                // Child is null only on the first visit; after that the existing fill panel, with
                // any edits made in it, is shown again.
                if (br_Back.Child == null)
                {
                    StackPanel sp = new StackPanel();
                    UIControlFunc.UserControlSET(sp, double.NaN, double.NaN);
                    UserFillPatternSetting sp2 = new UserFillPatternSetting();
                    // The three transparency check options of the fill panel are hidden in this
                    // dialog.
                    sp2.txtIMGTransCheck.Visibility = Visibility.Collapsed;
                    sp2.txtGIFTransCheck.Visibility = Visibility.Collapsed;
                    sp2.txtDefaultLibTransCheck.Visibility = Visibility.Collapsed;

                    // Each screen type picks its own project key list and its own reference keys
                    // for the fill panel; a type not listed here skips FillSetting, but the panel
                    // is still loaded and attached below.
                    switch (Data.Type)
                    {
                        case ScreenType.BaseScreen:
                            {
                                // Base screens use the base filling key list and the
                                // BASESCREENSETTING references; all four cases pass null in the
                                // same three argument slots.
                                RefControlSetting.FillSetting(
                                                               ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.RefScreenBaseFilling)
                                                                , Pdata.TargetMachine, sp2

                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GROUPBOX
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_TYPE
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_SOLIDFILL
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GRADIENT
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PATTERN
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PATTERNFORECOLOR
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PATTERNBACKCOLOR
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_DEFAULTLIBRARY
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_VECTORIMAGESTRECH
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PROJECTFIND
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_FIND
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_VECTOR_FIND
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GIF_PROJECTFIND
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GIF_FIND
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_GIF_EDIT
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_DEFALUTLIB
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PART_PROJECTFIND
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_PART_FIND
                                                                , null
                                                                , null
                                                                , null
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_MASK_GROUPBOX
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_MASK_TYPE
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_MASK_PATTERN
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_BLINK_GROUPBOX
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_BLINK_USEED
                                                                , ReferenceFileFunc.BASESCREENSETTING_BACK_FILL_BLINK_SPEED
                                                                );
                            }
                            break;

                        case ScreenType.Window:
                            {
                                // Window screens use the same argument layout with the windows
                                // filling list and the WINDOWSSCREENSETTING references.
                                RefControlSetting.FillSetting(
                                                               ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.RefScreenWindowsFilling)
                                                                , Pdata.TargetMachine, sp2
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GROUPBOX
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_TYPE
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_SOLIDFILL
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GRADIENT
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PATTERN
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PATTERNFORECOLOR
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PATTERNBACKCOLOR
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_DEFAULTLIBRARY
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_VECTORIMAGESTRECH
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PROJECTFIND
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_FIND
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_VECTOR_FIND
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GIF_PROJECTFIND
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GIF_FIND
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_GIF_EDIT
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_DEFALUTLIB
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PART_PROJECTFIND
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_PART_FIND
                                                                , null
                                                                , null
                                                                , null
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_MASK_GROUPBOX
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_MASK_TYPE
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_MASK_PATTERN
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_BLINK_GROUPBOX
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_BLINK_USEED
                                                                , ReferenceFileFunc.WINDOWSSCREENSETTING_BACK_FILL_BLINK_SPEED
                                                                );
                            }
                            break;

                        case ScreenType.SWITCHPAD:
                            {
                                // Switch pads use the overlay filling list and the
                                // OVERLABSCREENSETTING references.
                                RefControlSetting.FillSetting(
                                                               ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.RefScreenOverlayFilling)
                                                                , Pdata.TargetMachine, sp2
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GROUPBOX
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_TYPE
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_SOLIDFILL
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GRADIENT
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PATTERN
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PATTERNFORECOLOR
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PATTERNBACKCOLOR
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_DEFAULTLIBRARY
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_VECTORIMAGESTRECH
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PROJECTFIND
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_FIND
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_VECTOR_FIND
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GIF_PROJECTFIND
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GIF_FIND
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_GIF_EDIT
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_DEFALUTLIB
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PART_PROJECTFIND
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_PART_FIND
                                                                , null
                                                                , null
                                                                , null
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_MASK_GROUPBOX
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_MASK_TYPE
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_MASK_PATTERN
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_BLINK_GROUPBOX
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_BLINK_USEED
                                                                , ReferenceFileFunc.OVERLABSCREENSETTING_BACK_FILL_BLINK_SPEED
                                                                );
                            }
                            break;

                        case ScreenType.COLORPAD:
                            {
                                // Colour pads use the key-pad filling list and the
                                // KEYSCREENSETTING references.
                                RefControlSetting.FillSetting(
                                                               ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.RefScreenKeyPadFilling)
                                                                , Pdata.TargetMachine, sp2

                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GROUPBOX
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_TYPE
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_SOLIDFILL
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GRADIENT
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PATTERN
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PATTERNFORECOLOR
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PATTERNBACKCOLOR
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_DEFAULTLIBRARY
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_IMAGEIMAGESTRECH
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_VECTORIMAGESTRECH
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_DEFAULTLIBESTRECH
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PROJECTFIND
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_FIND
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_VECTOR_PROJECTFIND
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_VECTOR_FIND
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GIF_PROJECTFIND
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GIF_FIND
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_GIF_EDIT
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_DEFALUTLIB
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PART_PROJECTFIND
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_PART_FIND
                                                                , null
                                                                , null
                                                                , null
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_MASK_GROUPBOX
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_MASK_TYPE
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_MASK_PATTERN
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_BLINK_GROUPBOX
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_BLINK_USEED
                                                                , ReferenceFileFunc.KEYSCREENSETTING_BACK_FILL_BLINK_SPEED
                                                                );
                            }
                            break;
                    }
                   


                    // The list holds only Data.Fill, so the panel edits that one fill of this
                    // screen.
                    sp2.LoadArray(Pdata, new HwCommList<FillSetting>() { Data.Fill });
                    // An empty handler, so property changes inside the panel trigger nothing more
                    // in this dialog.
                    sp2.EventPropertyChanged = (e) => { };
                    sp.Children.Add(sp2);
                    // Assigning Child marks the display tab as built, so later visits skip the
                    // construction above.
                    br_Back.Child = sp;
                }
            }
            #endregion
            #region // 스크립트
            else if (pos == PROJECTDEFINE.ObjectTab_SCRIPT)
            {
                UIControlFunc.IsShowUserControl(br_BaseScript, ref ShowUserControl, Visibility.Visible);

                // Built once, with the same Pdata and Data that Load received, so the script panel
                // works on the screen being edited.
                if (br_BaseScript.Child == null)
                {
                    UserBasrScriptSetting us = new UserBasrScriptSetting();
                    UIControlFunc.UserControlSET(us, double.NaN, double.NaN);
                    us.Load(Pdata, Data);
                    // Stored references are forwarded after us.Load, and only those that arrived
                    // non-null before this first build.
                    if (SET_BUTTONSCHEDULER != null) us.SET_BASESCREENSETTING_OTHERSETTING_BUTTONSCHEDULER(SET_BUTTONSCHEDULER);
                    if (SET_SCRIPTSHOWGROUPBOX != null) us.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOWGROUPBOX(SET_SCRIPTSHOWGROUPBOX);
                    if (SET_SCRIPTSHOW != null) us.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTSHOW(SET_SCRIPTSHOW);
                    if (SET_SCRIPTHIDEGROUPBOX != null) us.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDEGROUPBOX(SET_SCRIPTHIDEGROUPBOX);
                    if (SET_SCRIPTHIDE != null) us.SET_BASESCREENSETTING_OTHERSETTING_SCRIPTHIDE(SET_SCRIPTHIDE);
                    // From now on br_BaseScript.Child is not null, so the panel is never rebuilt
                    // and its stored references are never passed again.
                    br_BaseScript.Child = us;
                }
            }
            #endregion
        }
    }
}
