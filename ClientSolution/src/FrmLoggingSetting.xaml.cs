/*
 * Edits project-wide logging options on two pages, backup and buffer, each built on the first
 * visit to its tab. Load must run first. It fills in any missing BackupSetting or BufferSetting,
 * then snapshots both the logging settings and the project's save-device settings so Cancel can
 * restore them. When the buffer page holds uncommitted edits, OK commits them through a callback
 * and closes only if that commit reports success.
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
    /// FrmLoggingSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmLoggingSetting : CustomWindows
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        /// <summary>
        /// The logging settings under edit. Here the field is private and is passed in through
        /// Load.
        /// </summary>
        LoggingSetting Data;
        ProjectData Pdata;

        public FrmLoggingSetting()
        {
            InitializeComponent();
            TabTreeItems.DefaultName = Module.GetAppResource("__SYS_0038", "기본", "", "", "");
            TabTreeItems.Expandername = Module.GetAppResource("__SYS_0614", "확장", "", "", "");

            // Unlike FrmLogging, Loaded is hooked after FormInit. The setup work still waits until
            // the window actually loads.
            FormInit(Module.GetAppResource("__SYS_1941", "로깅 설정", "", "", ""), new Size(800, 740), main);
            Loaded += FrmLineSetting_Loaded;
        }

        public void Load(LoggingSetting _Data, ProjectData _Pdata)
        {
            this.Data = _Data;
            this.Pdata = _Pdata;

            // The missing parts are created before SaveTempData, so the snapshot already contains
            // them. The buffer page can then always be handed a non-null BufferSetting.
            if (Data.BackupSetting == null) Data.BackupSetting = new LoggingBackSetting();
            if (Data.BufferSetting == null) Data.BufferSetting = new LoggingBufferSetting();
            Data.SaveTempData();
            // The backup page also writes the project's save-device settings, so Cancel needs
            // their snapshot too.
            Pdata.CommonSetting.SaveDeviceSetting.SaveTempData();

            TabTreeItems.HideObjectPositionAndSize();
        }

        FrameworkElement ShowUserControl = null;

        private void UserControlSET(FrameworkElement ur)
        {
            ur.Margin = new Thickness(10, 10, 0, 0);
            ur.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            ur.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
        }
        /// <summary>
        /// Only two tabs are built. The backup tab uses ObjectTab_BASE as its id and is the one
        /// selected on open.
        /// </summary>
        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> ListItems = new List<TabTreeItem>();
            ListItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_BASE, Module.GetAppResource("__SYS_1942", "백업", "", "", ""), "SET_TAB_BASE.png", true, "SET_TAB_BASE_2.png"));
            ListItems.Add(new TabTreeItem(PROJECTDEFINE.ObjectTab_COMMOMEFFECT, Module.GetAppResource("__SYS_0924", "버퍼", "", "", ""), "SET_TAB_TABLE.png", true, "SET_TAB_TABLE_2.png"));

            TabTreeItems.TabItemSelectEvent = TabTreeItems_TabItemSelectEvent;
            TabTreeItems.Load(ListItems, PROJECTDEFINE.ObjectTab_BASE);

            List<sydetro.Type.NameValue> nv = new List<sydetro.Type.NameValue>();
            nv.Add(new sydetro.Type.NameValue(Module.GetAppResource("__SYS_0097", "확인", "", "", ""), 0));
            nv.Add(new sydetro.Type.NameValue(Module.GetAppResource("__SYS_0098", "취소", "", "", ""), 1));
            nv.Add(new sydetro.Type.NameValue(Module.GetAppResource("__SYS_0389", "도움말", "", "", ""), 2));
            Buttons.Load(nv);
            Buttons.ButtonClickEvent = Buttons_ButtonClickEvent;
        }

        private void TabTreeItems_TabItemSelectEvent(int pos)
        {
            if (pos == PROJECTDEFINE.ObjectTab_BASE)
            {
                UIControlFunc.IsShowUserControl(Menu1, ref ShowUserControl);
                if (Menu1.Child == null)
                {
                    // The backup page is loaded from Pdata alone. Data.BackupSetting is created in
                    // Load but is not handed to any page here.
                    UserLoggingBackSetting UI = new UserLoggingBackSetting();
                    UIControlFunc.UserControlSET((FrameworkElement)UI, double.NaN, double.NaN);

                    UI.SET_PROJECT_SAVEDEVICE_LOGGINGLOCATION(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGLOCATION));
                    UI.SET_PROJECT_SAVEDEVICE_LOGGINGLOCATIONPATH(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGLOCATIONPATH));
                    UI.SET_PROJECT_SAVEDEVICE_LOGGINGDELETE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGDELETE));

                    UI.Load(Pdata);
                    Menu1.Child = UI;
                }
            }
            else if (pos == PROJECTDEFINE.ObjectTab_COMMOMEFFECT)
            {
                UIControlFunc.IsShowUserControl(Menu2, ref ShowUserControl);
                if (Menu2.Child == null)
                {
                    UserLoggingBufferSetting UserSet = new UserLoggingBufferSetting();
                    UIControlFunc.UserControlSET((FrameworkElement)UserSet, double.NaN, double.NaN);
                    UserSet.SET_COMMON_LOGGING_CALCULDISPLAY(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_CALCULDISPLAY));
                    UserSet.SET_COMMON_LOGGING_BUFFERSIZE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BUFFERSIZE));
                    UserSet.SET_COMMON_LOGGING_BUFFERSIZETOTALMAX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BUFFERSIZETOTALMAX));
                    UserSet.SET_COMMON_LOGGING_BUFFERGROUPBOX(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LOGGING_BUFFERGROUPBOX));

                    // BufferSetting is guaranteed non-null by Load.
                    UserSet.Load(Data.BufferSetting, Pdata);
                    Menu2.Child = UserSet;
                }
            }
        }
        /// <summary>
        /// OK has three paths. If the buffer page was never opened, or holds no edits, the dialog
        /// closes at once. Otherwise the close is deferred to the commit result.
        /// </summary>
        private void Buttons_ButtonClickEvent(int btnindex)
        {
            if (btnindex == 0)
            {
                if (Menu2.Child != null)
                {
                    var UserSet = (UserLoggingBufferSetting)Menu2.Child;
                    if (UserSet.isEdited)
                    {
                        // The callback is attached before EditCommit, so the result can reach it
                        // even if the commit reports back immediately. It detaches itself on both
                        // outcomes, which means the next OK press attaches a fresh one. On a false
                        // result the dialog stays open for correction.
                        UserSet.EventEditErrorCheck = (bool Result) => 
                        {
                            if (Result)
                            {
                                if (UserSet.EventEditErrorCheck != null) UserSet.EventEditErrorCheck = null;

                                this.DialogResult = true;
                                this.Close();
                            }
                            else
                            {
                                if (UserSet.EventEditErrorCheck != null) UserSet.EventEditErrorCheck = null;
                            }
                        };
                        UserSet.EditCommit();
                    }
                    else
                    {
                        this.DialogResult = true;
                        this.Close();
                    }
                }
                else
                {
                    this.DialogResult = true;
                    this.Close();
                }
            }
            else if (btnindex == 1)
            {
                // Cancel puts back the values captured in Load, undoing edits the pages already
                // wrote into Data and the save-device settings.
                Data.SaveTempRestore();
                Pdata.CommonSetting.SaveDeviceSetting.SaveTempRestore();
                this.DialogResult = false;
                this.Close();
            }
            else if (btnindex == 2)
            {
                // Uses the Object help type and the "17.Logging" topic, unlike FrmLogging. The
                // dialog stays open.
                main.LoadDirectHelp("17.Logging", MainWindow.HelpTypes.Object);
            }
        }
    }
}
