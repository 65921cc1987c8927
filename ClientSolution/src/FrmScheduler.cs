/*
 * A dialog that edits one SchedulerItem: its name, description, logging or trigger conditions, and
 * the run actions tied to it, shown on two tabs. Load has to run before the window loads, because
 * the Loaded handler and the tab builders read Data, Pdata and Mode. Load fills any missing
 * condition parts with defaults and then calls SaveTempData, and Cancel calls SaveTempRestore.
 * LoadRun can add a run entry. When one is given, the window opens on the action tab and that
 * entry is preselected. Mode decides which set of reference keys the controls get, and in Screen
 * mode the bit and word action buttons are hidden.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;
using Convert = System.Convert;


namespace ClientSolution
{
    /// <summary>
    /// FrmScheduler.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmScheduler : CustomWindows
    {
        /// <summary>
        /// Scheduler gives the controls the COMMON_SCHEDULER_* reference keys. Screen gives them
        /// the BASESCREENSETTING_SCHEDULER_* keys and hides the bit and word action buttons.
        /// </summary>
        public enum Modes { Scheduler, Screen };
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public SchedulerItem Data;
        private ProjectData Pdata;
        /// <summary>
        /// This is passed by reference to UIControlFunc.IsShowUserControl on each tab switch,
        /// together with the panel being made visible.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        private Modes Mode = Modes.Scheduler;

        /// <summary>
        /// Stays null unless LoadRun is called. It is read only when the window loads and when the
        /// action tab is first built.
        /// </summary>
        private SchedulerRun Runitem = null;

        public FrmScheduler()
        {
            InitializeComponent();
            // Tabs and buttons are wired in Loaded rather than here, because they depend on Data,
            // Pdata and Mode, and Load sets those after construction.
            Loaded += FrmLineSetting_Loaded;

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장");

            // The window is 800 by 740, and the main window is passed along to FormInit.
            FormInit(Module.GetAppResource("__SYS_0374", "스케줄러"), new System.Windows.Size(800, 740), main);
        }

        /// <summary>
        /// Stores the inputs, overwrites Data.Index with m_index and makes sure each condition part
        /// exists, so the controls built later never get a null section.
        /// </summary>
        public void Load(ProjectData m_Pdata, SchedulerItem _Data, int m_index, Modes m_Mode = Modes.Scheduler)
        {
            Data = _Data;
            Pdata = m_Pdata;
            Mode = m_Mode;
            Data.Index = m_index;

            if (Data.Conditions == null)
                Data.Conditions = new LoggingCondition();

            // A missing time condition is seeded from the local clock. At 14:05:09 on 2024-03-17,
            // for example, it becomes Year 2024, Month 3, Day 17, Hour 14, Minute 5, Sec 9. The
            // year is stored as Int16 and the other fields as bytes.
            if (Data.Conditions.Time == null)
            {
                Data.Conditions.Time = new LoggingCyclicTime();
                DateTime now = DateTime.Now;
                Data.Conditions.Time.Year = Convert.ToInt16(now.Year);
                Data.Conditions.Time.Month = Convert.ToByte(now.Month);
                Data.Conditions.Time.Day = Convert.ToByte(now.Day);
                Data.Conditions.Time.Hour = Convert.ToByte(now.Hour);
                Data.Conditions.Time.Minute = Convert.ToByte(now.Minute);
                Data.Conditions.Time.Sec = Convert.ToByte(now.Second);
            }

            if (Data.Conditions.Condition == null)
                Data.Conditions.Condition = new LoggingCyclicCondition();

            // A missing device condition takes its repeat day, hour, minute and second from the
            // same clock reading. On the 17th at 14:05:09 that gives RepeatDay 17, RepeatHour 14,
            // RepeatMinute 5 and RepeatSec 9.
            if (Data.Conditions.Device == null)
            {
                Data.Conditions.Device = new LoggingCyclicDevice();
                DateTime now = DateTime.Now;
                Data.Conditions.Device.RepeatDay = Convert.ToByte(now.Day);
                Data.Conditions.Device.RepeatHour = Convert.ToByte(now.Hour);
                Data.Conditions.Device.RepeatMinute = Convert.ToByte(now.Minute);
                Data.Conditions.Device.RepeatSec = Convert.ToByte(now.Second);
            }
            if (Data.Conditions.Condition == null)
                Data.Conditions.Condition = new LoggingCyclicCondition();


            // This is called after the defaults above are in place. The Cancel button calls
            // Data.SaveTempRestore as its counterpart.
            Data.SaveTempData();
            this.TabTreeItems.HideObjectPositionAndSize();
        }

        /// <summary>
        /// Must be called before the window loads, because Runitem is read only in the Loaded
        /// handler and when the action tab is first built.
        /// </summary>
        public void LoadRun(SchedulerRun m_Runitem)
        {
            Runitem = m_Runitem;
        }

        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_0038", "기본"), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMSET, Module.GetAppResource("__SYS_0902", "동작"), "SET_TAB_COMMOM.png", true, "SET_TAB_COMMOM_2.png"));

            // Runs on each tab selection. A tab's content is built only on its first visit, while
            // its Child is null, and is reused after that, so edits made on a tab survive
            // switching away and back.
            TabTreeItems.TabItemSelectEvent = (Integer1 =>
            {
                if (Integer1 == PROJECTDEFINE.ObjectTab_BASE)
                {
                    UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl, Visibility.Visible);
                    if (Menu1.Child == null)
                    {
                        StackPanel stackpnl1 = new StackPanel();
                        UIControlFunc.UserControlSET(stackpnl1, Double.NaN, Double.NaN);

                        // Child order matters: UserNameDesc is child 0 and UserLoggingCondition is
                        // child 1. The OK handler reads child 1 to validate the word device.
                        UserNameDesc ctr = new UserNameDesc();
                        ctr.Load(Data);
                        stackpnl1.Children.Add(ctr);

                        UserLoggingCondition ctrLoggingCondition = new UserLoggingCondition();
                        ctrLoggingCondition.Margin = new Thickness(0, 24, 0, 0);
                        // Both branches call the same 17 setters in the same order and differ only
                        // in the key prefix, so a new setting has to be added to both.
                        switch (Mode)
                        {
                            case Modes.Scheduler:
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_LOGGINGTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_LOGGINGTYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_TIMETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_TIMETYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_REPEATCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_REPEATCOUNTER));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_DAY(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_DAY));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_HOUR(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_HOUR));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_MIN(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_MIN));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_SEC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_SEC));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_EDGETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_EDGETYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATCOUNTER));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATDAY(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATDAY));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATHOUR(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATHOUR));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATMINUTE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATMINUTE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATSEC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_DEVICE_REPEATSEC));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_CONDITION_CONDITIONTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_CONDITIONTYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_CONDITION_EDGETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_CONDITION_EDGETYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_REPEAT_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_REPEAT_GROUPBOX));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_REPEATTIME_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_TIME_REPEATTIME_GROUPBOX));
                                break;
                            case Modes.Screen:
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_LOGGINGTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_LOGGINGTYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_TIMETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_TIMETYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_REPEATCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_REPEATCOUNTER));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_DAY(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_DAY));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_HOUR(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_HOUR));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_MIN(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_MIN));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_SEC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_SEC));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_EDGETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_EDGETYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATCOUNTER));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATDAY(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATDAY));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATHOUR(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATHOUR));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATMINUTE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATMINUTE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_DEVICE_REPEATSEC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_DEVICE_REPEATSEC));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_CONDITION_CONDITIONTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_CONDITION_CONDITIONTYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_CONDITION_EDGETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_CONDITION_EDGETYPE));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_REPEAT_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_REPEAT_GROUPBOX));
                                ctrLoggingCondition.SET_COMMON_SCHEDULER_TIME_REPEATTIME_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_TIME_REPEATTIME_GROUPBOX));
                                break;
                        }
                        // Called after every SET_ call, with the Conditions object whose parts
                        // Load has already filled in.
                        ctrLoggingCondition.Load(Pdata, Data.Conditions);
                        stackpnl1.Children.Add(ctrLoggingCondition);

                        Menu1.Child = stackpnl1;
                    }
                }
                else if (Integer1 == PROJECTDEFINE.ObjectTab_COMMOMSET)
                {
                    UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl, Visibility.Visible);
                    if (Menu2.Child == null)
                    {
                        StackPanel stackpnl2 = new StackPanel();
                        UIControlFunc.UserControlSET(stackpnl2, Double.NaN, Double.NaN);
                        UserSchedulerRun ctrscs = new UserSchedulerRun();
                        // Scheduler mode passes keys for bit on, bit off, bit reverse, word,
                        // script and the run counter. Screen mode hides the four bit and word
                        // buttons and passes only the run counter key.
                        switch (Mode)
                        {
                            case Modes.Scheduler:
                                ctrscs.SET_COMMON_SCHEDULER_RUN_BITON(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_RUN_BITON));
                                ctrscs.SET_COMMON_SCHEDULER_RUN_BITOFF(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_RUN_BITOFF));
                                ctrscs.SET_COMMON_SCHEDULER_RUN_BITREVERSE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_RUN_BITREVERSE));
                                ctrscs.SET_COMMON_SCHEDULER_RUN_WORD(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_RUN_WORD));
                                ctrscs.SET_COMMON_SCHEDULER_RUN_SCRIPT(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_RUN_SCRIPT));
                                ctrscs.SET_COMMON_SCHEDULER_RUNCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_SCHEDULER_RUNCOUNTER));
                                break;
                            case Modes.Screen:
                                ctrscs.btnbitoff.Visibility = Visibility.Hidden;
                                ctrscs.btnbiton.Visibility = Visibility.Hidden;
                                ctrscs.btnbtireverse.Visibility = Visibility.Hidden;
                                ctrscs.btnword.Visibility = Visibility.Hidden;
                                ctrscs.SET_COMMON_SCHEDULER_RUNCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.BASESCREENSETTING_SCHEDULER_RUNCOUNTER));
                                break;
                        }

                        ctrscs.Load(Pdata, Data);
                        // The run entry is preselected only after Load has given the control its
                        // Pdata and Data.
                        if (Runitem != null)
                            ctrscs.RunSelected(Runitem);
                        stackpnl2.Children.Add(ctrscs);

                        Menu2.Child = stackpnl2;
                    }
                }
            });

            // The initial tab is the base tab, or the action tab when LoadRun supplied an entry.
            // Selecting it builds that tab's content through the callback above.
            if (Runitem == null)
                TabTreeItems.Load(tabTreeItems, PROJECTDEFINE.ObjectTab_BASE);
            else
                TabTreeItems.Load(tabTreeItems, PROJECTDEFINE.ObjectTab_COMMOMSET);



            // The values 0, 1 and 2 are the codes that ButtonClickEvent receives in the switch
            // below.
            List<NameValue> buttonstrings = new List<NameValue>();
            buttonstrings.Add(new NameValue(Module.GetAppResource("__SYS_0097", "확인"), 0));
            buttonstrings.Add(new NameValue(Module.GetAppResource("__SYS_0098", "취소"), 1));
            buttonstrings.Add(new NameValue(Module.GetAppResource("__SYS_0389", "도움말"), 2));
            Buttons.Load(buttonstrings);
            Buttons.ButtonClickEvent = new Action<int>(Btnsource =>
            {
                switch (Btnsource)
                {
                    case 0:

                        // The word device is checked only when the logging type is Condition and
                        // the condition type is WordDevice. The base tab must also have been
                        // built. If the window opened on the action tab and the base tab was never
                        // visited, OK skips the check.
                        if (Data.Conditions != null)
                        {
                            if (Data.Conditions.LoggingType == LoggingConditionType.Condition)
                            {
                                if (Data.Conditions.Condition.ConditionType == LoggingDeviceType.WordDevice)
                                {
                                    if (Menu1.Child != null)
                                    {
                                        StackPanel stackPanel1 = Menu1.Child as StackPanel;
                                        if (stackPanel1 != null)
                                        {
                                            if (stackPanel1.Children.Count > 0)
                                            {
                                                // Relies on UserLoggingCondition being the second
                                                // child added when the base tab was built.
                                                UserLoggingCondition userLoggingCondition = stackPanel1.Children[1] as UserLoggingCondition;
                                                if (userLoggingCondition != null)
                                                {
                                                    // When the check fails, the handler returns early,
                                                    // so DialogResult is not set and the window stays
                                                    // open.
                                                    if (!userLoggingCondition.txtexWordDevice.isCheckedErrorOper())
                                                        return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        DialogResult = true;
                        Close();
                        break;
                    case 1:
                        // Cancel calls SaveTempRestore, the counterpart of the SaveTempData call
                        // made in Load, and then closes with DialogResult false.
                        Data.SaveTempRestore();                        
                        DialogResult = false;
                        Close();
                        break;
                    case 2:
                        // Help opens the help page without closing the window or touching Data.
                        main.LoadDirectHelp("Scirpt", MainWindow.HelpTypes.Commom);
                        break;
                }
            });
        }
    }
}
