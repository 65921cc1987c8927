/*
 * A modal editor for a LinkItem, with one base tab and OK, Cancel and Help buttons. Load stores
 * the project and item and snapshots the item's values. When the window loads it builds the tab
 * and the buttons, and selecting the tab creates the settings control once, feeding it reference
 * lists from the project. OK keeps the edits made in place on Data, Cancel restores the snapshot,
 * and Help opens the help page.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using sydetro.Wpf.Tool.UI;
using LibrarySolution;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;


namespace ClientSolution
{
    public partial class FrmLinkDevice : DevExpress.Xpf.Core.DXWindow
    {
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// The caller's item, edited in place by the settings control, so the caller sees the
        /// changes without a copy back.
        /// </summary>
        public LinkItem Data;
        private ProjectData Pdata;
        /// <summary>
        /// Passed by ref to IsShowUserControl, which changes the visibility of the shown control.
        /// </summary>
        private FrameworkElement ShowUserControl = null;
        public FrmLinkDevice()
        {
            InitializeComponent();
            this.Loaded += FrmLineSetting_Loaded;
        }

        /// <summary>
        /// Should be called before the tab handler runs, because that handler reads Pdata and Data.
        /// </summary>
        public void Load(ProjectData m_Pdata, LinkItem _Data)
        {
            Data = _Data;
            Pdata = m_Pdata;
            // Takes the snapshot that Cancel rolls back to through SaveTempRestore.
            Data.SaveTempData();
            TabTreeItems.HideObjectPositionAndSize();
        }


        private void FrmLineSetting_Loaded(object sender, RoutedEventArgs ex)
        {
            List<TabTreeItem> tabTreeItems = new List<TabTreeItem>();

            TabTreeItems.DefaultName = "__SYS_0038".GetAppResource("기본");
            TabTreeItems.Expandername = "__SYS_0614".GetAppResource("확장");
            tabTreeItems.Add(new TabTreeItem(PROJECTDEFINE.ShapeTab_BASE, "__SYS_0038".GetAppResource("기본"), @"SET_TAB_BASE.png", true, @"SET_TAB_BASE_2.png"));


            // The handler is attached before Load, which is given ShapeTab_BASE as the starting
            // tab.
            TabTreeItems.TabItemSelectEvent = TabEvnetCore;
            TabTreeItems.Load(tabTreeItems, PROJECTDEFINE.ShapeTab_BASE);

            List<NameValue> Items = new List<NameValue>();
            // The button values 0, 1 and 2 are the indexes that BtnCore checks.
            Items.Add(new NameValue("__SYS_0097".GetAppResource("확인"), 0));
            Items.Add(new NameValue("__SYS_0098".GetAppResource("취소"), 1));
            Items.Add(new NameValue("__SYS_0389".GetAppResource("도움말"), 2));
            btns.Load(Items);
            btns.ButtonClickEvent = BtnCore;
        }

        private void TabEvnetCore(int pos)
        {
            if (pos == PROJECTDEFINE.ShapeTab_BASE)
            {
                UIControlFunc.IsShowUserControl(grpoint, ref ShowUserControl, Visibility.Hidden);
                // The settings control is built only while grpoint is empty, so selecting the tab
                // again reuses it and keeps its edits.
                if (grpoint.Child == null)
                {
                    UserLinkDeviceSetting userControl = new UserLinkDeviceSetting();
                    UIControlFunc.UserControlSET(userControl, double.NaN, double.NaN);
                    // Every option list is read from the project's reference data before
                    // userControl.Load binds the item.
                    userControl.SET_COMMON_LINKDEVICE_LINKTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LINKDEVICE_LINKTYPE));
                    userControl.SET_COMMON_LINKDEVICE_REPEATCOUNT(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LINKDEVICE_REPEATCOUNT));
                    userControl.SET_COMMON_LINKDEVICE_REPEATCYCLE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LINKDEVICE_REPEATCYCLE));
                    userControl.SET_COMMON_LINKDEVICE_RUNTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LINKDEVICE_RUNTYPE));
                    userControl.SET_COMMON_LINKDEVICE_COMMTYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LINKDEVICE_COMMTYPE));
                    userControl.SET_COMMON_LINKDEVICE_DEVICETYPE(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LINKDEVICE_DEVICETYPE));
                    userControl.SET_COMMON_LINKDEVICE_COMMLENGTH(ReferenceFileFunc.Get_RefInfo(Pdata, ReferenceFileFunc.COMMON_LINKDEVICE_COMMLENGTH));
                    userControl.Load(Pdata, Data);
                    grpoint.Child = userControl;
                }
            }
        }

        private void BtnCore(int btnindex)
        {
            if (btnindex == 0)
            {
                // OK keeps the in-place edits as they are.
                DialogResult = true;
                this.Close();
            }
            else if (btnindex == 1)
            {
                // The snapshot is restored before closing, so edits made in the control are
                // undone.
                Data.SaveTempRestore();
                DialogResult = false;
                this.Close();
            }
            else if (btnindex == 2)
            {
                // Help leaves the dialog open.
                main.LoadDirectHelp("Link device", MainWindow.HelpTypes.Commom);
            }
        }
    }
}
