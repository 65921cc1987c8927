/*
 * Keeps the project's history-alarm data and the history-alarm part of the project tree in step.
 * Alarm groups (project.HistoryAlarm.GroupData) and their alarm lists are loaded from a binary
 * file, created, copied, cut, pasted, renamed and deleted here. Each group and list stores its
 * tree node under the tag "treeitem", and each list stores its parent group under "group"; the
 * remove methods read these tags back, so an item must be added through its Add*Tree method before
 * it can be removed. Copy only records references in shared fields. Paste builds a new item from
 * CopyHwCommStruct, gives it the lowest free ID and adds it like a new one, after checking a
 * configured maximum count that defaults to 8.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.IO;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;

using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;
using System.Windows.Controls.Primitives;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, INotifyPropertyChanged, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        ///이력 알람 화면 페이지 진입점
        /// </summary>
        public void HistoryAlarmLoad(ProjectData project)
        {
            // Asks for a file whose extension is the project's history-alarm extension; nothing
            // happens if the dialog is cancelled.
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "HistoryAlarm Data Load";
            dlg.Filter = "HistoryAlarm File(*." + PROJECTDEFINE.HistoryAlarmExt + ")|*." + PROJECTDEFINE.HistoryAlarmExt;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The file is read before the try block, so only failures in parsing and merging
                // reach the message box in the catch below.
                var AlarmdataBytes = sydetro.iasm.File.OpenBinary(dlg.FileName, false);

                try
                {
                    // The whole file is parsed into one HistoryAlarmSetting, whose GroupData is
                    // trimmed and then merged group by group into the project.
                    HistoryAlarmSetting Chk_BackupData = HwCommStruct.FromByteSW<HistoryAlarmSetting>(AlarmdataBytes);
                    // This key list for the target machine is used for the group-count limit and
                    // is also passed to Trans_HistoryAlarmGroup for each incoming group.
                    var ChkTargetReference = LibrarySolution.ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.HistoryAlarm);

                    //최대 갯수를 확인한다.
                    {
                        //외부 설정에 연결된 타입을 찾는다
                        var ReferenceMaxValue = LibrarySolution.ReferenceFileFunc.GetRefInfo(ChkTargetReference, ReferenceFileFunc.COMMON_HISTORYALRAM_GROUPBOXMAXCOUNTER);
                        // A limit applies only when the reference entry exists and its Default is
                        // a numeric string; otherwise every group in the file is merged, with no
                        // default of 8 as in the other add paths.
                        if (ReferenceMaxValue != null)
                        {
                            if(!ExtensionString.IsNullOrEmpty(ReferenceMaxValue.Default))
                                if (ExtensionString.isNumber(ReferenceMaxValue.Default))
                                {
                                    int ChkCount = ExtensionString.ToInteger(ReferenceMaxValue.Default);

                                    // If the project already holds exactly ChkCount groups, the
                                    // load stops here and the project is left untouched.
                                    if (project.HistoryAlarm.GroupData.Count == ChkCount)
                                    {
                                        MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0756", "더이상 추가 할 수 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                                        return;
                                    }

                                    // TargetCount is the number of free group slots. For example,
                                    // with a limit of 8, 5 groups in the project and 6 in the
                                    // file, TargetCount is 3.
                                    int TargetCount = ChkCount - project.HistoryAlarm.GroupData.Count;
                                    // Groups are dropped from the end of the file's list. While
                                    // the count is above TargetCount, the last group is removed
                                    // and i-- keeps i at 0, so the loop runs again; once the count
                                    // fits, it breaks. With the numbers above, 6 becomes 3. The
                                    // slots are counted this way even for file groups that will
                                    // later replace a project group of the same name.
                                    for (int i = 0; i < Chk_BackupData.GroupData.Count; i++)
                                    {
                                        if (Chk_BackupData.GroupData.Count > TargetCount)
                                        {
                                            Chk_BackupData.GroupData.RemoveAt(Chk_BackupData.GroupData.Count - 1);
                                            i--;
                                            continue;
                                        }
                                        break;
                                    }

                                }
                        }
                    }

                    // Closes the open document of every alarm list already in the project before
                    // the merge, including lists in groups that the file does not replace.
                    foreach(HistoryAlarmGroup S in project.HistoryAlarm.GroupData)
                    {
                        foreach (HistoryAlarmList E in S.AlarmList)
                        {
                            if (HaveHistoryAlarmListBase(E))
                                CloseDocument_HistoryAlarmList(project, E);
                        }
                    }

                    foreach (HistoryAlarmGroup CheckData in Chk_BackupData.GroupData)
                    { 
                        // The group name alone decides whether the incoming group is added or
                        // replaces an existing one.
                        var result = project.HistoryAlarm.GroupData.Find(FindData => FindData.GroupName == CheckData.GroupName);
                        if (result == null)
                        {
                            // A new name: the group is adapted to the project, each of its lists
                            // has its addresses revalidated, and it is appended to GroupData and
                            // to the tree, together with its list nodes.
                            ObjectInitFunc.Trans_HistoryAlarmGroup(project, CheckData, ChkTargetReference);

                            foreach (HistoryAlarmList E in CheckData.AlarmList)
                                TransExportAlramList(project, E);
                            AddHistoryAlarmGroupTree(project, CheckData, true);
                        }
                        else
                        {
                            // A matching name: the old group's data and tree node are removed
                            // first, then the incoming group is added the same way. It keeps the
                            // AlarmGroupID read from the file and is not given a new one.
                            RemoveHistoryAlarmGroupTree(project, result);
                            ObjectInitFunc.Trans_HistoryAlarmGroup(project, CheckData, ChkTargetReference);

                            foreach (HistoryAlarmList E in CheckData.AlarmList)
                                TransExportAlramList(project, E);
                            AddHistoryAlarmGroupTree(project, CheckData, true);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Shows only the exception's message; any groups merged before the failure
                    // stay in the project.
                    MessageBoxEx.Show(e.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Adapts one loaded alarm list to this project. It sets the four continue flags to Exit
        /// and revalidates each address with AddressDataInVaildChange; for Word lists, the
        /// condition items are then reset or cleared depending on the result.
        /// </summary>
        private void TransExportAlramList(ProjectData project, HistoryAlarmList Checkitem)
        {
            // All four continue flags are forced to Exit, whatever value was loaded.
            Checkitem.isDeviceContinue = ContinueTypes.Exit;
            Checkitem.isLangTableContinue = ContinueTypes.Exit;
            Checkitem.isAlarmCountContinue = ContinueTypes.Exit;
            Checkitem.isWindowsContinue = ContinueTypes.Exit;
            //variable
            LibrarySolution.AddressFunc.AddressDataInVaildChange(project, Checkitem.SelectAlarmAddress);

            // Only Bit and Word are handled. For any other DeviceType, only SelectAlarmAddress is
            // revalidated and the conditions are left as loaded.
            switch (Checkitem.DeviceType)
            {
                case AlarmDataType.Bit:
                    foreach (HistoryAlarmItem Compare in Checkitem.Conditions)
                    {
                        LibrarySolution.AddressFunc.AddressDataInVaildChange(project, Compare.AlarmItemAddress);
                        // For bit alarms, a loaded Condition is replaced by a new NumberTranser,
                        // which discards its contents; a null Condition stays null.
                        if (Compare.Condition != null)
                            Compare.Condition = new NumberTranser();

                        // The occurrence-count address is optional and is revalidated only when
                        // present.
                        if (Compare.AlarmOcurrenceCountAddress != null)
                            LibrarySolution.AddressFunc.AddressDataInVaildChange(project, Compare.AlarmOcurrenceCountAddress);
                    }
                    break;
                case AlarmDataType.Word:
                    //word , dword 
                    byte ChkSize = 0;
                    // ChkSize is the bit width the address must hold: Word 16, DWord 32, Float 64.
                    // Any other WordArea leaves it at 0.
                    switch (Checkitem.WordArea)
                    {
                        case AlarmDeviceType.Word:
                            ChkSize = 16;
                            break;
                        case AlarmDeviceType.DWord:
                            ChkSize = 32;
                            break;
                        case AlarmDeviceType.Float:
                            ChkSize = 64;
                            break;
                    }

                    foreach (HistoryAlarmItem Compare in Checkitem.Conditions)
                    {
                        // The return value of AddressDataInVaildChange chooses the path. When
                        // true, the address is checked against ChkSize; when false, ConditionInit
                        // resets the whole item for the list's DeviceSigntype.
                        if (LibrarySolution.AddressFunc.AddressDataInVaildChange(project, Compare.AlarmItemAddress))
                        {
                            // If the address cannot hold ChkSize bits, only the address is
                            // cleared, to an empty DeviceAddress of type Unknown, and the
                            // Condition is kept unchanged.
                            if (LibrarySolution.AddressFunc.DeviceSizeContainCheck(project, Compare.AlarmItemAddress, ChkSize))
                            {
                                //OperData 변경사항 체크
                                if (Compare.Condition != null)
                                    LibrarySolution.OperFunc.TransOperData(project, Compare.Condition);
                            }
                            else
                            {
                                Compare.AlarmItemAddress.Device = new DeviceAddress();
                                Compare.AlarmItemAddress.AddressType = AddressTargetType.Unknown;
                            }
                        }
                        else
                        {
                            //대상 초기화
                            FlowAndHistoryAlarmFunc.ConditionInit(project, Compare, Checkitem.DeviceSigntype, false);
                        }


                        // The occurrence-count address is revalidated on both paths above.
                        if (Compare.AlarmOcurrenceCountAddress != null)
                            LibrarySolution.AddressFunc.AddressDataInVaildChange(project, Compare.AlarmOcurrenceCountAddress);
                    }

                    break;
            }
        }


        /// <summary>
        /// 우선 가장 마지막 타입으로 새로 만들어 본다.
        /// </summary>
        public bool NewHistoryAlarmGroup(ProjectData project)
        {
            // Creates a group named after its new ID and adds it to both the data and the tree.
            // Returns false when the group limit has been reached.
            bool result = false;

            // 8 is the limit used when the reference file gives no numeric default for the maximum
            // group count.
            int ChkCount = 8;
            //현제 갯수를 확인한다
            string ReferenceMaxValue = LibrarySolution.ReferenceFileFunc.GetRefDefalut(LibrarySolution.ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.HistoryAlarm), ReferenceFileFunc.COMMON_HISTORYALRAM_GROUPBOXMAXCOUNTER);
            if (!ExtensionString.IsNullOrEmpty(ReferenceMaxValue))
                if (ExtensionString.isNumber(ReferenceMaxValue))
                    ChkCount = ExtensionString.ToInteger(ReferenceMaxValue);

            // Uses >=, so a project already at or above the limit gets the error and no new group.
            if (project.HistoryAlarm.GroupData.Count >= ChkCount)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                return result;
            }

            HistoryAlarmGroup NewItem = new HistoryAlarmGroup();
            // The ID is the lowest free group ID. The name is the resource text followed directly
            // by the ID, for example ID 3 gives text + "3"; paste puts "_" in between.
            NewItem.AlarmGroupID = AlignHistoryAlarmGroup(project);
            NewItem.GroupName = sydetro.iasm.Module.GetAppResource("__SYS_0757", "알람그룹", "", "", "") + NewItem.AlarmGroupID;

            // AddHistoryAlarmGroupTree returns true whenever it completes, so the result is false
            // only when the limit stops the creation.
            result = AddHistoryAlarmGroupTree(project, NewItem, true);

            return result;
        }

        /// <summary>
        /// Appends a group node under the "projecthistoryalarm" root and, when isAddGroupData is
        /// true, also adds the group to GroupData. Callers pass false when the group is already in
        /// the project data, to avoid adding it twice.
        /// </summary>
        public bool AddHistoryAlarmGroupTree(ProjectData project, HistoryAlarmGroup m_Data, bool isAddGroupData)
        {
            bool result = false;
            //프로젝트에 설정을 추가한다.
            if (isAddGroupData)
                project.HistoryAlarm.GroupData.Add(m_Data);

            //트리에 검색해서 찾는다
            TreeViewWithIcons treeview = (TreeViewWithIcons)((HwCommStruct)project).GetTag("treeitem");

            // The root is found under the project's own tree node, which the project stores under
            // the tag "treeitem".
            TreeViewWithIcons targetscreenroot = LibrarySolution.UIControlFunc.SearchTreeNode(treeview, "projecthistoryalarm", "");

            //추가 키 이벤트
            if (targetscreenroot.GetTag("pastekeydown") == null)
            {
                // This method runs for every group, so the "pastekeydown" tag makes sure the
                // Ctrl+V handler is attached to the root only once.
                targetscreenroot.SetTag("pastekeydown", true);
                targetscreenroot.KeyDown += delegate (object sender, KeyEventArgs e)
                {
                    // The OriginalSource check limits paste to key presses on the root node
                    // itself, not to keys bubbling up from a child group node.
                    if (targetscreenroot.Equals(e.OriginalSource as TreeViewWithIcons))
                    {
                        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                        {
                            if (e.Key == Key.V)
                            {
                                PasteHistoryAlarmGroup(project);
                                e.Handled = true;
                            }
                        }
                    }
                };
            }




            // The local variable named HistoryAlarmGroup is the new tree node, not the data type.
            // From here to the end of the method, that name means the node.
            TreeViewWithIcons HistoryAlarmGroup = new TreeViewWithIcons();
            HistoryAlarmGroup.IsExpanded = true;
            HistoryAlarmGroup.HeaderText2 = m_Data.GroupName;
            HistoryAlarmGroup.Icon = trimg_AlarmHistoryGroup;
            HistoryAlarmGroup.IconToolTip = "";
            HistoryAlarmGroup.NodeType = "projecthistoryalarm_Group";

            // These tags let other tree code find the node's type, project and group data.
            HistoryAlarmGroup.SetTag("type", HistoryAlarmGroup.NodeType);
            HistoryAlarmGroup.SetTag("project", project);
            HistoryAlarmGroup.SetTag("projecthistoryalarmGroup", m_Data);

            // Key handling for the group node: Ctrl+C copy, Ctrl+X cut, Delete with confirmation,
            // and F2, Escape and Enter to start or end renaming.
            HistoryAlarmGroup.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (HistoryAlarmGroup.Equals(e.OriginalSource as TreeViewWithIcons))
                {
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        //CTRL 버튼
                        if (e.Key == Key.C)
                        {
                            // Copy stores only a reference, so edits made to the group before
                            // pasting are reflected in the pasted copy.
                            CopyHistoryAlarmGroup(project, m_Data);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.X)
                        {
                            // Cut records the group as copied and then removes it; the stored
                            // reference still points to the removed group object, so a later paste
                            // can still use it.
                            CopyHistoryAlarmGroup(project, m_Data);
                            RemoveHistoryAlarmGroupTree(project, m_Data);
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // Delete removes the group only after the user answers Yes; answering No
                        // leaves the key unhandled here.
                        if (e.Key == Key.Delete)
                        {
                            //삭제
                            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                RemoveHistoryAlarmGroupTree(project, m_Data);
                                e.Handled = true;
                            }
                        }
                        else if (e.Key == Key.Escape)
                        {
                            // Escape and Enter both end renaming; renaming itself starts with F2.
                            HistoryAlarmGroup.NameMode(false);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.Enter || e.Key == Key.Return)
                        {
                            HistoryAlarmGroup.NameMode(false);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.F2)
                        {
                            HistoryAlarmGroup.NameMode(true);
                            e.Handled = true;
                        }

                        // Unless isModeChange is set, every key that reaches this node is marked
                        // handled, so it goes no further along the route.
                        if (!HistoryAlarmGroup.isModeChange)
                            e.Handled = true;
                    }
                }
                else
                {
                    //해당 객체가 아닐시
                    if (e.Key == Key.Escape)
                    {
                        // When the key comes from another element, such as a child node, Escape or
                        // Enter still ends renaming on this group node.
                        HistoryAlarmGroup.NameMode(false);
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Enter || e.Key == Key.Return)
                    {
                        HistoryAlarmGroup.NameMode(false);
                        e.Handled = true;
                    }
                }
            };
            // Renaming writes the new text straight into the group's GroupName.
            HistoryAlarmGroup.NameChangeEvent = delegate (string ex)
            {
                m_Data.GroupName = ex;
            };
            HistoryAlarmGroup.TreeDebug = this.TreeDebug;

            targetscreenroot.Items.Add(HistoryAlarmGroup);
            // RemoveHistoryAlarmGroupTree reads this tag back to find and detach the node.
            m_Data.SetTag("treeitem", HistoryAlarmGroup);

            if (!targetscreenroot.IsExpanded)
                targetscreenroot.IsExpanded = true;

            //하위 AlarmList 추가
            if (m_Data.AlarmList.Count != 0)
            {
                // The group's existing lists are added with isParentAdd false, so they are not
                // added to AlarmList again and their documents are not opened.
                foreach (var ee in m_Data.AlarmList)
                    AddHistoryAlarmListTree(project, m_Data, ee, false);
            }
            result = true;
            return result;
        }

        /// <summary>
        /// Closes the documents that have a base for the group's lists, removes the group from
        /// GroupData and detaches its node. It depends on the "treeitem" tag set by
        /// AddHistoryAlarmGroupTree.
        /// </summary>
        public void RemoveHistoryAlarmGroupTree(ProjectData project, HistoryAlarmGroup RemoveData)
        {
            TreeViewWithIcons treedata = (((HwCommStruct)RemoveData).GetTag("treeitem")) as TreeViewWithIcons;

            foreach (HistoryAlarmList f in RemoveData.AlarmList)
            {
                if (HaveHistoryAlarmListBase(f))
                    CloseDocument_HistoryAlarmList(project, f);
            }

            project.HistoryAlarm.GroupData.Remove(RemoveData);
            // The node's parent is the "projecthistoryalarm" root it was added to.
            TreeViewWithIcons tempnode = (TreeViewWithIcons)treedata.Parent;
            tempnode.Items.Remove(treedata);
        }
        private void CopyHistoryAlarmGroup(ProjectData project, HistoryAlarmGroup table)
        {
            // CopyProjectData is shared with list copying, so copying a list also replaces the
            // project recorded here.
            CopyProjectData = project;
            CopyHistoryAlarmGroupData = table;
        }


        private void PasteHistoryAlarmGroup(ProjectData project)
        {
            // Nothing happens until a group has been copied or cut.
            if (CopyProjectData == null || CopyHistoryAlarmGroupData == null)
                return;

            int ChkCount = 8;
            //현제 갯수를 확인한다
            string ReferenceMaxValue = LibrarySolution.ReferenceFileFunc.GetRefDefalut(LibrarySolution.ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.HistoryAlarm), ReferenceFileFunc.COMMON_HISTORYALRAM_GROUPBOXMAXCOUNTER);
            if (!ExtensionString.IsNullOrEmpty(ReferenceMaxValue))
                if (ExtensionString.isNumber(ReferenceMaxValue))
                    ChkCount = ExtensionString.ToInteger(ReferenceMaxValue);

            if (project.HistoryAlarm.GroupData.Count >= ChkCount)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            HistoryAlarmGroup NewItem = new HistoryAlarmGroup();
            // The pasted group is built from CopyHwCommStruct's result for the copied group, then
            // given a fresh ID and a name with "_" before the ID.
            NewItem = sydetro.iasm.Convert.CopyHwCommStruct(CopyHistoryAlarmGroupData);
            NewItem.AlarmGroupID = AlignHistoryAlarmGroup(project);
            NewItem.GroupName = sydetro.iasm.Module.GetAppResource("__SYS_0757", "알람그룹", "", "", "") + "_" + NewItem.AlarmGroupID;

            // Adds the pasted group to GroupData and the tree; its lists are added under it
            // without opening their documents.
            AddHistoryAlarmGroupTree(project, NewItem, true);
        }






        /// <summary>
        ///등록 되어있는 GroupID 에서 비어 있는 곳을 찾아서 번됴를 정렬 한다.
        /// </summary>
        public int AlignHistoryAlarmGroup(ProjectData project)
        {
            // Returns the lowest positive ID not used by any group, trying 1, 2, 3 and so on, and
            // scanning all groups for each try. IDs {1, 2, 4} give 3; an empty project gives 1.
            int Resultdata = 1;

            while (true)
            {
                bool IsSameID = false;


                for (int i = 0; i < project.HistoryAlarm.GroupData.Count; i++)
                {
                    if (project.HistoryAlarm.GroupData[i].AlarmGroupID == Resultdata)
                    {
                        IsSameID = true;
                        break;
                    }
                }
                if (IsSameID == false)
                {
                    break;
                }
                Resultdata = Resultdata + 1;
            }
            return Resultdata;

        }


        /// <summary>
        /// Creates a list in the given group, limited per group by the list maximum from the
        /// reference file or 8 by default. Returns false when the limit stops the creation.
        /// </summary>
        public bool NewHistoryAlarmList(ProjectData project, HistoryAlarmGroup GroupItem)
        {
            bool result = false;

            //외부 설정에 연결된 타입을 찾는다
            var ChkTargetReference = LibrarySolution.ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.HistoryAlarm);
            int ChkCount = 8;
            //외부 설정에 연결된 타입을 찾는다
            string ReferenceMaxValue = LibrarySolution.ReferenceFileFunc.GetRefDefalut(ChkTargetReference, ReferenceFileFunc.COMMON_HISTORYALRAM_ALRAMLISTMAXCOUNTER);
            if (!ExtensionString.IsNullOrEmpty(ReferenceMaxValue))
                if (ExtensionString.isNumber(ReferenceMaxValue))
                    ChkCount = ExtensionString.ToInteger(ReferenceMaxValue);

            if (GroupItem.AlarmList.Count >= ChkCount)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                return result;
            }

            HistoryAlarmList NewItem = new HistoryAlarmList();
            // The new list is initialised from the same reference key list before it gets its ID
            // and name, built as resource text followed directly by the ID.
            ObjectInitFunc.init_HistoryAlarmList(project, NewItem, ChkTargetReference);
            NewItem.AlarmListID = AlignHistoryAlarmList(GroupItem);
            NewItem.AlarmListName = sydetro.iasm.Module.GetAppResource("__SYS_0635", "알람목록", "", "", "") + NewItem.AlarmListID;

            // Adding with isParentAdd true also opens the new list's document.
            result = AddHistoryAlarmListTree(project, GroupItem, NewItem, true);

            return result;
        }


        /// <summary>
        /// Adds a list node under its group's node, taken from the group's "treeitem" tag, so the
        /// group must already be in the tree. With isParentAdd true, the list is also added to
        /// AlarmList and its document is opened.
        /// </summary>
        public bool AddHistoryAlarmListTree(ProjectData project, HistoryAlarmGroup GroupItem, HistoryAlarmList m_Data, bool isParentAdd)
        {
            bool result = false;

            if (isParentAdd)
                GroupItem.AlarmList.Add(m_Data);
            //트리에 검색해서 찾는다

            TreeViewWithIcons treeview = (TreeViewWithIcons)((HwCommStruct)project).GetTag("treeitem");

            // Reads the group's node set by AddHistoryAlarmGroupTree; this is the parent the list
            // node is added to.
            TreeViewWithIcons targetscreenroot = ((HwCommStruct)GroupItem).GetTag("treeitem") as TreeViewWithIcons;

            //추가 키 이벤트
            if (targetscreenroot.GetTag("pastekeydown") == null)
            {
                // The tag makes sure the Ctrl+V handler is attached to each group node only once,
                // however many lists it gets.
                targetscreenroot.SetTag("pastekeydown", true);
                targetscreenroot.KeyDown += delegate (object sender, KeyEventArgs e)
                {
                    if (targetscreenroot.Equals(e.OriginalSource as TreeViewWithIcons))
                    {
                        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                        {
                            if (e.Key == Key.V)
                            {
                                // Pasting goes into the group whose node had focus when Ctrl+V was
                                // pressed.
                                PasteHistoryAlarmList(project, GroupItem);
                                e.Handled = true;
                            }
                        }
                    }
                };
            }


            TreeViewWithIcons screentree = new TreeViewWithIcons();
            screentree.IsExpanded = true;
            screentree.HeaderText2 = m_Data.AlarmListName;
            screentree.Icon = trimg_AlarmHistoryGroupList;
            screentree.IconToolTip = "";
            screentree.NodeType = "projecthistoryalarm_AlarmList";

            screentree.SetTag("type", screentree.NodeType);
            screentree.SetTag("project", project);
            screentree.SetTag("projecthistoryalarmAlarmList", m_Data);

            // Key handling for the list node. Unlike the group node, F2 is the only rename key
            // handled on the node itself; Escape and Enter are handled only when the key comes
            // from another element.
            screentree.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (screentree.Equals(e.OriginalSource as TreeViewWithIcons))
                {
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    {
                        //CTRL 버튼
                        if (e.Key == Key.C)
                        {
                            // Copy, cut and delete on a list node pass LastProjectData, not the
                            // project captured when the node was created.
                            CopyHistoryAlarmList(LastProjectData, m_Data);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.X)
                        {
                            CopyHistoryAlarmList(LastProjectData, m_Data);
                            RemoveHistoryAlarmListTree(LastProjectData, m_Data);
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        //CTRL 비사용

                        if (e.Key == Key.Delete)
                        {
                            //삭제
                            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0559", "삭제 하시겠습니까?", "", "", ""), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                RemoveHistoryAlarmListTree(LastProjectData, m_Data);
                                e.Handled = true;
                            }
                        }
                        else if (e.Key == Key.F2)
                        {
                            screentree.NameMode(true);
                            e.Handled = true;
                        }
                        // Unless isModeChange is set, every key on this node is marked handled.
                        if (!screentree.isModeChange)
                            e.Handled = true;
                    }
                }
                else
                {
                    //해당 객체가 아닐시
                    if (e.Key == Key.Escape)
                    {
                        // Escape or Enter coming from another element, such as the rename editor,
                        // ends renaming of this list.
                        screentree.NameMode(false);
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Enter || e.Key == Key.Return)
                    {
                        screentree.NameMode(false);
                        e.Handled = true;
                    }
                }
            };
            // Renaming writes the new text straight into AlarmListName.
            screentree.NameChangeEvent = delegate (string ex)
            {
                m_Data.AlarmListName = ex;
            };
            screentree.TreeDebug = this.TreeDebug;

            targetscreenroot.Items.Add(screentree);
            // RemoveHistoryAlarmListTree reads both tags back: "treeitem" for the node and "group"
            // for the AlarmList the list must leave.
            m_Data.SetTag("treeitem", screentree);
            m_Data.SetTag("group", GroupItem);

            // Opens the document only for lists added to their group here; lists rebuilt from an
            // existing group get just a tree node.
            if (!targetscreenroot.IsExpanded)
                targetscreenroot.IsExpanded = true;
            //이전 데이터가 존재할 시 데이터를 읽어 트리에 추가해줌.
            if (isParentAdd)
                OpenDocument_HistoryAlarmList(project, m_Data);
            result = true;
            return result;
        }
        /// <summary>
        /// Stores references only, overwriting the CopyProjectData shared with group copying.
        /// </summary>
        private void CopyHistoryAlarmList(ProjectData project, HistoryAlarmList table)
        {
            CopyProjectData = project;
            CopyHistoryAlarmListData = table;
        }

        /// <summary>
        /// Closes the list's document without the HaveHistoryAlarmListBase check that group removal
        /// uses, then removes the list from its group and its node from the tree.
        /// </summary>
        public void RemoveHistoryAlarmListTree(ProjectData project, HistoryAlarmList RemoveData)
        {
            TreeViewWithIcons treedata = (((HwCommStruct)RemoveData).GetTag("treeitem")) as TreeViewWithIcons;

            CloseDocument_HistoryAlarmList(project, RemoveData);
            HistoryAlarmGroup GroupItem = ((((HwCommStruct)RemoveData).GetTag("group"))) as HistoryAlarmGroup;
            GroupItem.AlarmList.Remove(RemoveData);
            TreeViewWithIcons tempnode = (TreeViewWithIcons)treedata.Parent;
            tempnode.Items.Remove(treedata);
        }
       

        /// <summary>
        /// Pastes the copied list into the given group, with the same per-group list limit and
        /// default of 8 as NewHistoryAlarmList.
        /// </summary>
        private void PasteHistoryAlarmList(ProjectData project, HistoryAlarmGroup CopyData)
        {
            if (CopyProjectData == null || CopyHistoryAlarmListData == null)
                return;

            //외부 설정에 연결된 타입을 찾는다
            int ChkCount = 8;
            //외부 설정에 연결된 타입을 찾는다
            string ReferenceMaxValue = LibrarySolution.ReferenceFileFunc.GetRefDefalut(LibrarySolution.ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.HistoryAlarm), ReferenceFileFunc.COMMON_HISTORYALRAM_ALRAMLISTMAXCOUNTER);
            if (!ExtensionString.IsNullOrEmpty(ReferenceMaxValue))
                if (ExtensionString.isNumber(ReferenceMaxValue))
                    ChkCount = ExtensionString.ToInteger(ReferenceMaxValue);

            if (CopyData.AlarmList.Count >= ChkCount)
            {
                MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다.", "", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            HistoryAlarmList NewItem = new HistoryAlarmList();
            // The pasted list is built from CopyHwCommStruct's result for the copied list, then
            // given an ID for the target group and a name with "_" before the ID.
            NewItem = sydetro.iasm.Convert.CopyHwCommStruct(CopyHistoryAlarmListData);
            NewItem.AlarmListID = AlignHistoryAlarmList(CopyData);
            NewItem.AlarmListName = sydetro.iasm.Module.GetAppResource("__SYS_0635", "알람목록", "", "", "") + "_" + NewItem.AlarmListID;


            // Adds with isParentAdd true, so the pasted list is added to the group and its
            // document is opened.
            AddHistoryAlarmListTree(project, CopyData, NewItem, true);
        }


    }
}
