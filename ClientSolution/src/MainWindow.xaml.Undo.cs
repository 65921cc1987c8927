/*
 * Undoes and redoes changes on the active drawing panel, and opens, closes, finds and exports the
 * history-alarm common-settings editor. Undo and Redo work on LastDrawPanel.DefaultUndoManager.
 * They raise BlockingUndoRedo while they run, set the two ribbon buttons from the new
 * CanUndo/CanRedo state, and refresh the panel's screen. The history-alarm methods find their
 * editor through the project's "treeitem" tree, the node "projecthistoryalarm" and that node's
 * "historyalarmdocument" tag, so there is at most one editor per node. Opening fills the control
 * with reference entries, loads the project, adds the panel to MainArea and refreshes the menus
 * through MenuCanExec.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using GraphicDrawingPannelLibrary;
using sydetro.Wpf.Extension;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class MainWindow
    {
        #region 실행취소, 재실행 함수

        /// <summary>
        /// Returns true only when a drawing panel is active and its undo manager could undo.
        /// BlockingUndoRedo is set for the length of the operation and cleared before the method
        /// returns.
        /// </summary>
        public bool Undo()
        {
            bool result = false;

            BlockingUndoRedo = true;

            if (LastDrawPanel != null)
            {
                if (LastDrawPanel.DefaultUndoManager.CanUndo)
                {
                    LastDrawPanel.DefaultUndoManager.Undo();

                    // Both buttons are set from the manager's state after the undo, so they show
                    // what is still possible rather than what was possible before.
                    SetMenuEnable(RB7_1, LastDrawPanel.DefaultUndoManager.CanUndo, MenuEnableExtension);
                    SetMenuEnable(RB7_2, LastDrawPanel.DefaultUndoManager.CanRedo, MenuEnableExtension);

                    // The panel's screen is refreshed so the drawing shows the state after the
                    // undo.
                    this.RefreshScreentemp(LastDrawPanel.Screen);

                    result = true;
                }
            }
            BlockingUndoRedo = false;
            return result;
        }

        /// <summary>
        /// Works like Undo in the other direction. It returns true only when a panel is active and
        /// redo was possible, and it updates the same two buttons and refreshes the screen.
        /// </summary>
        public bool Redo()
        {
            bool result = false;

            BlockingUndoRedo = true;
            if (LastDrawPanel != null)
            {
                if (LastDrawPanel.DefaultUndoManager.CanRedo)
                {
                    LastDrawPanel.DefaultUndoManager.Redo();

                    SetMenuEnable(RB7_1, LastDrawPanel.DefaultUndoManager.CanUndo, MenuEnableExtension);
                    SetMenuEnable(RB7_2, LastDrawPanel.DefaultUndoManager.CanRedo, MenuEnableExtension);

                    this.RefreshScreentemp(LastDrawPanel.Screen);

                    result = true;
                }
            }
            BlockingUndoRedo = false;
            return result;
        }

        public void ClearUndoRedo()
        {
        }

        /// <summary>
        /// Gives false when no drawing panel is active; otherwise it passes on the state of that
        /// panel's undo manager.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                if (LastDrawPanel != null)
                    return LastDrawPanel.DefaultUndoManager.CanUndo;
                else return false;
            }
        }

        /// <summary>
        /// Gives false when no drawing panel is active, in the same way as CanUndo.
        /// </summary>
        public bool CanRedo
        {
            get
            {
                if (LastDrawPanel != null)
                    return LastDrawPanel.DefaultUndoManager.CanRedo;
                else return false;
            }
        }


        /// <summary>
        /// 이력알람문서 오픈
        /// </summary>
        public void OpenDocument_HistoryAlarmGroupCommom(ProjectData project)
        {
            // This is a hard cast, so a "treeitem" tag of another type throws, while the close and
            // lookup methods below use `as` and return early.
            var treeviewparent = (sydetro.Wpf.Extension.TreeViewWithIcons)project.GetTag("treeitem");
            var treeview = UIControlFunc.SearchTreeNode(treeviewparent, "projecthistoryalarm");

            // An editor that already exists is only activated, which keeps it to one editor per
            // tree node.
            DocumentPanel findDocumentPanel = treeview.GetTag("historyalarmdocument") as DocumentPanel;
            if (findDocumentPanel != null)
            {
                findDocumentPanel.IsActive = true;
            }
            else
            {
                // Every reference entry is passed to the new control before Load(project) runs.
                UserHistoryalarmCommSetting UserControlData = new UserHistoryalarmCommSetting();

                //HISTALARM_SETTING_BACKUPLOCATION
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_BACKUPLOCATION(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_BACKUPLOCATION));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESSGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESSGROUPBOX));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEDELETEADDRESS));

                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESSGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESSGROUPBOX));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USENONRECOVERYADDRESS));

                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESSGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESSGROUPBOX));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPDEVICEADDRESS));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USEBACKUPCOMPLETEEMAIL(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEBACKUPCOMPLETEEMAIL));

                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USEPRINTGROUP(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEPRINTGROUP));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_USEPRINT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_USEPRINT));

                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_MARGINGROUP(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINGROUP));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_MARGINLEFT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINLEFT));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_MARGINRIGHT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINRIGHT));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_MARGINTOP(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINTOP));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_MARGINBOTTOM(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_MARGINBOTTOM));

                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_DELETEADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_DELETEADDRESS));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_DELETECOMPLETE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_DELETECOMPLETE));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_BACKUPDEVICEADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_BACKUPDEVICEADDRESS));
                UserControlData.SET_COMMON_HISTORYALRAM_SETTING_BACKPCOMPLETEDEVICE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_HISTORYALRAM_SETTING_BACKPCOMPLETEDEVICE));

                // Besides the history-alarm keys, the project-level entries for the alarm save
                // location and its path are also passed to this editor.
                UserControlData.SET_PROJECT_SAVEDEVICE_ALARMLOCATION(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATION));
                UserControlData.SET_PROJECT_SAVEDEVICE_ALARMLOCATIONPATH(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATIONPATH));



                UserControlData.Load(project);
                findDocumentPanel = new DevExpress.Xpf.Docking.DocumentPanel();
                // The caption is the project name in brackets followed by the localized resource
                // "__SYS_0755", which has a Korean fallback text.
                findDocumentPanel.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + sydetro.iasm.Module.GetAppResource("__SYS_0755", "이력알람 속성");
                findDocumentPanel.Content = UserControlData;

                //테마 입력
                ThemeManager.SetThemeName(findDocumentPanel, "LightGray");

                // Adding the panel to MainArea is what makes HaveHistoryAlarmGroupCommomBase and
                // GetUserHistoryalarmCommSetting find this editor.
                MainArea.Items.Add(findDocumentPanel);
                UserControlData.SetTag("project", project);
                UserControlData.SetTag("treeitem", treeview);

                //문서판넬에 입력
                treeview.SetTag("historyalarmdocument", findDocumentPanel);

                // The panel is activated only after the tree node tag is set, so a later open call
                // takes the activate-only branch.
                findDocumentPanel.IsActive = true;

                // Selects the matching tree node so the tree follows the document that was just
                // opened.
                if (treeview != null) { if (!treeview.IsSelected) treeview.IsSelected = true; }

                //메뉴상태 입력
                this.MenuCanExec();
            }
        }

        /// <summary>
        /// 이력알람 닫기
        /// </summary>
        /// <param name="project"></param>
        public void CloseDocument_HistoryAlarmGroupCommom(ProjectData project)
        {
            // Each missing lookup step ends the call quietly; the actual closing is done by
            // CloseDocument_Screen.
            var mainTree = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (mainTree == null) return;

            var findTree = UIControlFunc.SearchTreeNode(mainTree, "projecthistoryalarm");
            if (findTree == null) return;

            DocumentPanel findDocumentPanel = findTree.GetTag("historyalarmdocument") as DocumentPanel;

            if (findDocumentPanel == null) return;

            CloseDocument_Screen(findDocumentPanel);
        }

        //이력알람이 존재하는가.
        public bool HaveHistoryAlarmGroupCommomBase(ProjectData project)
        {
            // Gives true only when the tagged panel's Content is also the Content of some
            // DocumentPanel in MainArea. It gives false for a null project or when any lookup step
            // fails.
            bool find = false;

            if (project == null) return find;

            var mainTree = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (mainTree == null) return false;

            var findTree = UIControlFunc.SearchTreeNode(mainTree, "projecthistoryalarm");
            if (findTree == null) return false;

            DocumentPanel findDocumentPanel = findTree.GetTag("historyalarmdocument") as DocumentPanel;

            if (findDocumentPanel == null) return false;

            // This is a reference comparison of Content over every DocumentPanel in MainArea, and
            // it stops at the first match.
            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                DocumentPanel doc = MainArea.Items[i] as DocumentPanel;
                if (doc != null)
                {
                    object contentitem = doc.Content;
                    if (contentitem == findDocumentPanel.Content)
                    {
                        find = true;
                        break;
                    }
                }
            }
            return find;
        }

        /// <summary>
        /// 현재 UserHistoryalarm를 반납
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public UserHistoryalarmCommSetting GetUserHistoryalarmCommSetting(ProjectData project)
        {
            // Unlike GetUserFlowAlram, this method returns a control only when its content is
            // still hosted in MainArea. It gives null for a null project or for any failed lookup.
            if (project == null) return null;

            var mainTree = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (mainTree == null) return null;

            var findTree = UIControlFunc.SearchTreeNode(mainTree, "projecthistoryalarm");
            if (findTree == null) return null;

            DocumentPanel findDocumentPanel = findTree.GetTag("historyalarmdocument") as DocumentPanel;

            if (findDocumentPanel == null) return null;

            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                DocumentPanel doc = MainArea.Items[i] as DocumentPanel;
                if (doc != null)
                {
                    object contentitem = doc.Content;
                    if (contentitem == findDocumentPanel.Content)
                    {
                        // A match whose content is not a UserHistoryalarmCommSetting also gives
                        // null, through the `as` cast.
                        return contentitem as UserHistoryalarmCommSetting;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing for a null project, for null history-alarm data or when the dialog is
        /// cancelled. Errors from serialization or from writing the file are shown in a message
        /// box.
        /// </summary>
        public void HistoryAlarmExport(ProjectData project)
        {
            if (project == null) return;
            if (project.HistoryAlarm == null) return;
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            fileDialog.Title = "HistoryAlarm Data Save";
            fileDialog.Filter = "(HistoryAlarm File)|*." + PROJECTDEFINE.HistoryAlarmExt;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The whole HistoryAlarmSetting object is turned into one byte array and
                    // written to the chosen file without change.
                    byte[] targetdata = sydetro.Type.HwCommStruct.ToByteSW<HistoryAlarmSetting>(project.HistoryAlarm);
                    sydetro.iasm.File.SaveBinary(fileDialog.FileName, targetdata);
                }
                catch (Exception excep)
                {
                    sydetro.Type.MessageBoxEx.Show(excep.Message);
                }
            }
        }


        #endregion
    }
}
