/*
 * Edits one LoggingItem across four pages (basic, condition, control, backup), each created the
 * first time its tab is chosen and kept in the Menu1 to Menu4 containers. Load must run before the
 * window is shown. It stores the project and the item, stamps the item's index, and snapshots the
 * item so that Cancel can roll it back with SaveTempRestore. On Loaded the window builds the tab
 * list and the OK/Cancel/Help buttons. The basic page forwards device-size changes to the backup
 * page once that page exists. OK checks the address and, for word-device conditions, the condition
 * page's input before closing with a true result.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;

using sydetro;
using sydetro.Type;

using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// FrmLogging.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmLogging : CustomWindows
    {
        /// <summary>
        /// Taken from PROJECTDEFINE.ClientMain when the field initializes. It serves as the owner
        /// passed to FormInit and as the host that opens help.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The item under edit. The pages receive this object, or its ConditionSetting and
        /// BackupSetting parts, directly, so their changes land here before OK is pressed.
        /// </summary>
        public LoggingItem Data;
        ProjectData Pdata;

        /// <summary>
        /// Loaded is hooked here, but the tab and button setup waits until that event fires. By
        /// then Load and LoadTabSelected have had their chance to set Pdata, Data and TabIndex.
        /// </summary>
        public FrmLogging()
        {
            InitializeComponent();

            Loaded += FrmLineSetting_Loaded;

            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TreeviewWidthSize = 140;
            // Sets the dialog title, an 800x740 size, and the main window as owner.
            FormInit(Module.GetAppResource("__SYS_1941", "로깅 설정", "", "", ""), new Size(800, 740), main);
        }

        /// <summary>
        /// Call before showing the dialog: the tab handlers read Pdata and Data when a page is
        /// first built, and Cancel relies on the snapshot taken here.
        /// </summary>
        public void Load(ProjectData m_Pdata, LoggingItem _Data, int m_index)
        {
            this.Data = _Data;
            this.Pdata = m_Pdata;
            // The index is written before SaveTempData, so the snapshot is taken with the new
            // index already in place.
            Data.LoggingIndex = m_index;
            Data.SaveTempData();

            TabTreeItems.HideObjectPositionAndSize();
        }
        /// <summary>
        /// -1 means no tab was requested, and the dialog then opens on tab 1.
        /// </summary>
        int TabIndex = -1;
        /// <summary>
        /// Only FrmLineSetting_Loaded reads this value, so it has an effect only when called before
        /// the window loads. Useful values are the tab ids 1 to 4, for example 4 opens the backup
        /// page.
        /// </summary>
        public void LoadTabSelected(int Index = -1)
        {
            this.TabIndex = Index;
        }

        /// <summary>
        /// Passed by ref to UIControlFunc.IsShowUserControl on every tab switch, together with the
        /// container of the newly selected tab.
        /// </summary>
        FrameworkElement ShowUserControl = null;

        private void UserControlSET(FrameworkElement ur)
        {
            ur.Margin = new Thickness(10, 10, 0, 0);
            ur.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            ur.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
        }
        /// <summary>
        /// The tab ids 1 to 4 built here are the pos values that TabTreeItems_TabItemSelectEvent
        /// branches on.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> ListItems = new List<TabTreeItem>();
            ListItems.Add(new TabTreeItem(1, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            ListItems.Add(new TabTreeItem(2, Module.GetAppResource("__SYS_0453", "조건", "", "", ""), "SET_TAB_COMMOM.png", true, "SET_TAB_COMMOM_2.png"));
            ListItems.Add(new TabTreeItem(3, Module.GetAppResource("__SYS_0748", "제어", "", "", ""), "SET_TAB_CONDITION.png", true, "SET_TAB_CONDITION_2.png"));
            ListItems.Add(new TabTreeItem(4, Module.GetAppResource("__SYS_1942", "백업", "", "", ""), "SET_TAB_CURSOR.png", true, "SET_TAB_CURSOR_2.png"));

            // The handler is assigned before TabTreeItems.Load, so a selection raised while
            // loading can already reach it.
            TabTreeItems.TabItemSelectEvent = TabTreeItems_TabItemSelectEvent;

            if (TabIndex == -1) TabTreeItems.Load(ListItems, 1);
            else TabTreeItems.Load(ListItems, TabIndex);

            // The values 0, 1 and 2 come back as btnindex in Buttons_ButtonClickEvent: OK, Cancel
            // and Help.
            List<sydetro.Type.NameValue> nv = new List<sydetro.Type.NameValue>();
            nv.Add(new sydetro.Type.NameValue(Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            nv.Add(new sydetro.Type.NameValue(Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            nv.Add(new sydetro.Type.NameValue(Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            Buttons.Load(nv);
            Buttons.ButtonClickEvent = Buttons_ButtonClickEvent;
        }

        /// <summary>
        /// Each branch first switches the visible container, then builds its page only if the
        /// container is still empty. Later visits reuse the same page instance, so unsaved page
        /// state survives switching tabs.
        /// </summary>
        private void TabTreeItems_TabItemSelectEvent(int pos)
        {
            if (pos == 1)
            {
                UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                if (Menu1.Child == null)
                {
                    UserLoggingDefaultSetting UserSet = new UserLoggingDefaultSetting();
                    UserSet.SET_COMMON_LOGGING_DEVICETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICETYPE));
                    UserSet.SET_COMMON_LOGGING_DEVICECOUNTERT(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICECOUNTERT));

                    // The basic page gets the whole item, not just one sub-setting.
                    UserSet.Load(Pdata, Data);

                    // Device-size changes reach the backup page only if it has already been built.
                    // Otherwise the backup page reads the current DeviceSize itself when it is
                    // created on tab 4.
                    UserSet.EventPropertyChanged = (int e) =>
                    {
                        if (Menu4.Child != null) (Menu4.Child as UserLoggingItemBackSetting).ChangeDisplayTypeListDataFrom(e);
                    };

                    UIControlFunc.UserControlSET((FrameworkElement)UserSet, double.NaN, double.NaN);
                    Menu1.Child = UserSet;
                }
            }
            else if (pos == 2)
            {
                UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                if (Menu2.Child == null)
                {
                    UserLoggingCondition UI = new UserLoggingCondition();
                    UI.SET_COMMON_SCHEDULER_LOGGINGTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_LOGGINGTYPE));
                    UI.SET_COMMON_SCHEDULER_TIME_TIMETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_TIMETYPE));
                    UI.SET_COMMON_SCHEDULER_TIME_REPEATCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_REPEATCOUNTER));
                    UI.SET_COMMON_SCHEDULER_TIME_DAY(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_DAY));
                    UI.SET_COMMON_SCHEDULER_TIME_HOUR(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_HOUR));
                    UI.SET_COMMON_SCHEDULER_TIME_MIN(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_MIN));
                    UI.SET_COMMON_SCHEDULER_TIME_SEC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_SEC));
                    UI.SET_COMMON_SCHEDULER_DEVICE_EDGETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICE_EDGETYPE));
                    UI.SET_COMMON_SCHEDULER_DEVICE_REPEATCOUNTER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATCOUNTER));
                    UI.SET_COMMON_SCHEDULER_DEVICE_REPEATDAY(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATDAY));
                    UI.SET_COMMON_SCHEDULER_DEVICE_REPEATHOUR(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATHOUR));
                    UI.SET_COMMON_SCHEDULER_DEVICE_REPEATMINUTE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATMINUTE));
                    UI.SET_COMMON_SCHEDULER_DEVICE_REPEATSEC(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_DEVICE_REPEATSEC));
                    UI.SET_COMMON_SCHEDULER_CONDITION_CONDITIONTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CONDITION_CONDITIONTYPE));
                    UI.SET_COMMON_SCHEDULER_CONDITION_EDGETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CONDITION_EDGETYPE));
                    UI.SET_COMMON_SCHEDULER_TIME_REPEAT_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_REPEAT_GROUPBOX));
                    UI.SET_COMMON_SCHEDULER_TIME_REPEATTIME_GROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_TIME_REPEATTIME_GROUPBOX));

                    // The condition page is bound only to ConditionSetting. The OK check below
                    // relies on reading that page's word-device box.
                    UI.Load(Pdata, Data.ConditionSetting);

                    UIControlFunc.UserControlSET((FrameworkElement)UI, double.NaN, double.NaN);
                    Menu2.Child = UI;
                }
            }
            else if (pos == 3)
            {
                UIControlFunc.IsShowUserControl(Menu3, ref ShowUserControl);
                if (Menu3.Child == null)
                {
                    UserLoggingControlDevice UI = new UserLoggingControlDevice();
                    UIControlFunc.UserControlSET((FrameworkElement)UI, double.NaN, double.NaN);
                    UI.SET_COMMON_LOGGING_CONTROLDEVICE_PROGRESS(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CONTROLDEVICE_PROGRESS));
                    UI.SET_COMMON_LOGGING_CONTROLDEVICE_STOP(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CONTROLDEVICE_STOP));
                    UI.SET_COMMON_LOGGING_CONTROLDEVICE_AREADELETE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CONTROLDEVICE_AREADELETE));
                    UI.SET_COMMON_LOGGING_CONTROLDEVICE_AREADELETECOMPLATE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CONTROLDEVICE_AREADELETECOMPLATE));
                    UI.SET_COMMON_LOGGING_CONTROLDEVICE_AREAFULL(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CONTROLDEVICE_AREAFULL));

                    // The control page, like the basic page, is loaded with the whole item.
                    UI.Load(Pdata, Data);
                    Menu3.Child = UI;
                }
            }
            else if (pos == 4)
            {
                UIControlFunc.IsShowUserControl(Menu4, ref ShowUserControl);
                if (Menu4.Child == null)
                {
                    UserLoggingItemBackSetting UI = new UserLoggingItemBackSetting();
                    UIControlFunc.UserControlSET((FrameworkElement)UI, double.NaN, double.NaN);
                    UI.SET_COMMON_LOGGING_BACKUP_USEBACKUP(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEBACKUP));
                    UI.SET_COMMON_LOGGING_BACKUP_USEAUTOBACK(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEAUTOBACK));
                    UI.SET_COMMON_LOGGING_BACKUP_USEEMAILSEND(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEEMAILSEND));
                    UI.SET_COMMON_LOGGING_BACKUP_USEBACKUPCONTROL(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_USEBACKUPCONTROL));
                    UI.SET_COMMON_LOGGING_BACKUP_BACKUPCONTROLGROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_BACKUPCONTROLGROUPBOX));
                    UI.SET_COMMON_LOGGING_BACKUP_BACKUPSTARTDEVICE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_BACKUPSTARTDEVICE));
                    UI.SET_COMMON_LOGGING_BACKUP_BACKUPCOMPLATEDEVICE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_BACKUPCOMPLATEDEVICE));
                    UI.SET_COMMON_LOGGING_BACKUP_DISPLAYTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_DISPLAYTYPE));
                    UI.SET_COMMON_LOGGING_BACKUP_DISPLAYTYPE_32BIT(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_DISPLAYTYPE_32BIT));
                    UI.SET_COMMON_LOGGING_BACKUP_DISPLAYCOUNT(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_DISPLAYCOUNT));
                    UI.SET_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_DECIMALPOINTNUMBER));
                    UI.SET_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BACKUP_TOZEROSTRING));

                    // The display-type list is set from the item's current DeviceSize before Load,
                    // so the page can load its values against a list that matches the device size.
                    // DeviceSize is boxed to object for the ToInteger extension.
                    UI.ChangeDisplayTypeListDataFrom(((object)Data.DefaultSetting.DeviceSize).ToInteger());

                    // The backup page is bound to BackupSetting only.
                    UI.Load(Pdata, Data.BackupSetting);
                    Menu4.Child = UI;
                }
            }
        }
        private void FrmLogging_ChangeDisplayTypeDataEvent(int e)
        {
            if (Menu4.Child != null) (Menu4.Child as UserLoggingItemBackSetting).ChangeDisplayTypeListDataFrom(e);
        }

        /// <summary>
        /// OK closes only when every check passes. Each failing check leaves the dialog open with
        /// the user's edits in place.
        /// </summary>
        private void Buttons_ButtonClickEvent(int btnindex)
        {
            if (btnindex == 0)
            {
                // A DevCode of 0 means no address was set on the basic page. The user gets a
                // message and the dialog stays open.
                if (Data.DefaultSetting.Device.Device.DevCode == 0)
                {
                    MessageBoxEx.Show(Module.GetAppResource("__SYS_1943", "기본 - 주소값을 입력 해야합니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Hand, -1);
                }
                else
                {
                    if (Data.ConditionSetting != null)
                    {
                        // The word-device input is checked only when logging is condition-based on
                        // a word device and the condition page was actually opened. If that page
                        // was never visited, this check is skipped.
                        if (Data.ConditionSetting.LoggingType == LoggingConditionType.Condition)
                        {
                            if (Data.ConditionSetting.Condition.ConditionType == LoggingDeviceType.WordDevice)
                            {
                                if (Menu2.Child != null)
                                {
                                    var ctrl = Menu2.Child as UserLoggingCondition;
                                    if (ctrl != null)
                                    {
                                        // A failed check returns early, so the dialog stays open
                                        // with no result set.
                                        if (ctrl.txtexWordDevice.isCheckedErrorOper() == false) return;
                                    }
                                }
                            }
                        }
                    }

                    this.DialogResult = true;
                    this.Close();
                }
            }
            else if (btnindex == 1)
            {
                // Restores the snapshot taken in Load before closing with a false result, which
                // undoes changes the pages made to Data.
                Data.SaveTempRestore();
                this.DialogResult = false;
                this.Close();
            }
            else if (btnindex == 2)
            {
                // Opens help without closing the dialog.
                main.LoadDirectHelp("Logging", MainWindow.HelpTypes.Commom);
            }
        }
    }
}
