/*
 * Opens, closes, finds, exports and imports the flow-alarm settings editor of a project, and
 * adjusts imported flow-alarm data to the project's devices. Every lookup follows the same path:
 * the project's tree is read from its "treeitem" tag, the node keyed "projectflowalarm" is
 * searched, and that node's "flowalarmdocument" tag holds the DocumentPanel of the editor, so
 * there is at most one editor per node. Opening builds a UserFlowAlram, adds it to MainArea and
 * then refreshes the ribbon through MenuFlowAlramCanExec, which relies on HaveFlowAlarmItemBase.
 * Import reads a binary file and closes any open editor. It then replaces project.FlowAlarm,
 * adjusts the data with TransFlowAlarmData and reopens the editor.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Windows;

namespace ClientSolution
{
    public partial class MainWindow
    {
        /// <summary>
        /// 흐름알람 오픈
        /// </summary>
        /// <param name="project"></param>
        public void OpenDocument_FlowAlarm(ProjectData project)
        {
            // This is a hard cast, so a "treeitem" tag of another type throws here, while the
            // other methods use `as` and return early instead.
            var treeviewparent = (sydetro.Wpf.Extension.TreeViewWithIcons)project.GetTag("treeitem");
            var treeview = UIControlFunc.SearchTreeNode(treeviewparent, "projectflowalarm");

            // When the tree node already carries a panel, that panel is only activated and no
            // second editor is built.
            DocumentPanel findDocumentPanel = treeview.GetTag("flowalarmdocument") as DocumentPanel;
            if (findDocumentPanel != null)
            {
                findDocumentPanel.IsActive = true;
            }
            else
            {
                // All the reference entries are handed to the new control before Load(project)
                // further down, so they are already set when the control fills itself from the
                // project.
                UserFlowAlram UserControlData = new UserFlowAlram();

                //읽어서 입력합니다.
                UserControlData.SET_COMMON_FLOWALARM_DEVICETYPE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_DEVICETYPE));
                UserControlData.SET_COMMON_FLOWALARM_DEVICESIGNTYPEDEVICESIGNTYPE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_DEVICESIGNTYPEDEVICESIGNTYPE));
                UserControlData.SET_COMMON_FLOWALARM_FLOWMEGTYPE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_FLOWMEGTYPE));
                UserControlData.SET_COMMON_FLOWALARM_MULTILANGUAGETABLEINDEX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_MULTILANGUAGETABLEINDEX));
                UserControlData.SET_COMMON_FLOWALARM_DEVICECOUNT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_DEVICECOUNT));
                UserControlData.SET_COMMON_FLOWALARM_ISDEVICECONTINUE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_ISDEVICECONTINUE));
                UserControlData.SET_COMMON_FLOWALARM_ISLANGTABLECONTINUE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_ISLANGTABLECONTINUE));
                UserControlData.SET_COMMON_FLOWALARM_FLOWALARMUSESAVE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_FLOWALARMUSESAVE));
                UserControlData.SET_COMMON_FLOWALARM_FLOWDIRECT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_FLOWDIRECT));
                UserControlData.SET_COMMON_FLOWALARM_FLOWSPEED(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_FLOWSPEED));
                UserControlData.SET_COMMON_FLOWALARM_FLOWPIXEL(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_FLOWPIXEL));
                UserControlData.SET_COMMON_FLOWALARM_FONTTYPE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_FONTTYPE));
                UserControlData.SET_COMMON_FLOWALARM_VECTORFONTSIZE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTSIZE));
                UserControlData.SET_COMMON_FLOWALARM_VECTORFONTBOLD(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTBOLD));
                UserControlData.SET_COMMON_FLOWALARM_VECTORFONTITALIC(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTITALIC));
                UserControlData.SET_COMMON_FLOWALARM_VECTORFONTSTRIKETHOUGHT(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTSTRIKETHOUGHT));
                UserControlData.SET_COMMON_FLOWALARM_VECTORFONTUNDERLINE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_VECTORFONTUNDERLINE));
                UserControlData.SET_COMMON_FLOWALARM_SOUNDSETTING(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_SOUNDSETTING));
                UserControlData.SET_COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEX));
                UserControlData.SET_COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEY(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_ITEM_BITMAPFONTSIZEY));
                UserControlData.SET_COMMON_FLOWALARM_WORDAREA(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_WORDAREA));
                UserControlData.SET_COMMON_FLOWALARM_FLOWALARMUSESAVE_GROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_FLOWALARM_FLOWALARMUSESAVE_GROUPBOX));

                // Load runs after every SET_ call and before the control is placed into a panel.
                UserControlData.Load(project);
                findDocumentPanel = new DevExpress.Xpf.Docking.DocumentPanel();
                // The caption is the project name in brackets, then the localized resource
                // "__SYS_0372" with a Korean fallback; a project named "Line1" gives "[Line1] "
                // followed by that text.
                findDocumentPanel.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + sydetro.iasm.Module.GetAppResource("__SYS_0372", "흐름알람");
                findDocumentPanel.Content = UserControlData;

                //테마 입력
                ThemeManager.SetThemeName(findDocumentPanel, "LightGray");

                // Membership in MainArea is what HaveFlowAlarmItemBase looks for, so from this
                // point the editor counts as open for the menu state.
                MainArea.Items.Add(findDocumentPanel);
                // The control keeps back-references to its project and tree node in its own tags.
                UserControlData.SetTag("project", project);
                UserControlData.SetTag("treeitem", treeview);

                //문서판넬에 입력
                treeview.SetTag("flowalarmdocument", findDocumentPanel);

                // The new panel is activated right after the node tag is set, so a repeated open
                // call finds the tag and takes the activate-only branch.
                findDocumentPanel.IsActive = true;

                // Selects the tree node so that the tree shows the same item as the document that
                // was just activated.
                if (treeview != null) { if (!treeview.IsSelected) treeview.IsSelected = true; }

                //메뉴상태 입력
                MenuFlowAlramCanExec(project);
            }
        }

        /// <summary>
        /// 흐름알람 닫기
        /// </summary>
        /// <param name="project"></param>
        public void CloseDocument_FlowAlarm(ProjectData project)
        {
            // Each lookup step returns quietly when its object is missing, so the call does
            // nothing when no editor was ever opened.
            var mainTree = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (mainTree == null) return;

            var findTree = UIControlFunc.SearchTreeNode(mainTree, "projectflowalarm");
            if (findTree == null) return;

            DocumentPanel findDocumentPanel = findTree.GetTag("flowalarmdocument") as DocumentPanel;

            if (findDocumentPanel == null) return;

            // Closing is handed to CloseDocument_Screen, the same routine that is used for screen
            // documents.
            CloseDocument_Screen(findDocumentPanel);
        }


        /// <summary>
        /// Returns true only when the panel tagged on the tree node is present and its Content is
        /// also hosted by some DocumentPanel in MainArea. The tag alone is not taken as proof that
        /// the editor is open. A null project, a missing tree, a missing node or a missing tag
        /// gives false.
        /// </summary>
        public bool HaveFlowAlarmItemBase(ProjectData project)
        {
            bool find = false;

            if (project == null) return find;

            var mainTree = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (mainTree == null) return false;

            var findTree = UIControlFunc.SearchTreeNode(mainTree, "projectflowalarm");
            if (findTree == null) return false;

            DocumentPanel findDocumentPanel = findTree.GetTag("flowalarmdocument") as DocumentPanel;

            if (findDocumentPanel == null) return false;

            // The loop compares the Content of each DocumentPanel in MainArea by reference with
            // the Content of the tagged panel. Items that are not DocumentPanels are skipped, and
            // the loop stops at the first match.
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
        /// Returns the editor control taken from the tagged panel. It gives null when any lookup
        /// step fails or when the content is not a UserFlowAlram. Unlike HaveFlowAlarmItemBase, it
        /// does not check MainArea.
        /// </summary>
        public UserFlowAlram GetUserFlowAlram(ProjectData project)
        {
            var mainTree = project.GetTag("treeitem") as sydetro.Wpf.Extension.TreeViewWithIcons;
            if (mainTree == null) return null;

            var findTree = UIControlFunc.SearchTreeNode(mainTree, "projectflowalarm");
            if (findTree == null) return null;

            DocumentPanel findDocumentPanel = findTree.GetTag("flowalarmdocument") as DocumentPanel;

            if (findDocumentPanel == null) return null;

            if (findDocumentPanel.Content != null) return findDocumentPanel.Content as UserFlowAlram;

            return null;
        }


        /// <summary>
        /// RB31_1 is enabled only when a project is current and the editor is not open, and RB31_2
        /// only when a project is current and the editor is open, so at most one of the two is
        /// enabled.
        /// </summary>
        public void MenuFlowAlramCanExec(ProjectData project)
        {
            bool find = HaveFlowAlarmItemBase(project);

            //흐름알람
            SetMenuEnable(RB31_1, (LastProjectData != null) && (!find), MenuEnableExtension);
            SetMenuEnable(RB31_2, (LastProjectData != null) & (find), MenuEnableExtension);

        }

        /// <summary>
        /// Does nothing for a null project, for null flow-alarm data or when the dialog is
        /// cancelled. Errors from serialization or from writing the file are shown in a message
        /// box.
        /// </summary>
        public void FlowAlarmExport(ProjectData project)
        {
            if (project == null) return;
            if (project.FlowAlarm == null) return;
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            fileDialog.Title = "FlowAlarm Data Save";
            fileDialog.Filter = "(FlowAlarm File)|*." + PROJECTDEFINE.FlowAlarmExt;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The whole FlowAlarmSetting object is turned into one byte array, which
                    // FlowAlarmLoad reads back with the matching FromByteSW.
                    byte[] targetdata = sydetro.Type.HwCommStruct.ToByteSW<FlowAlarmSetting>(project.FlowAlarm);
                    sydetro.iasm.File.SaveBinary(fileDialog.FileName, targetdata);
                }
                catch (Exception excep)
                {
                    sydetro.Type.MessageBoxEx.Show(excep.Message);
                }
            }
        }

        /// <summary>
        /// Import replaces the current flow-alarm data, so the user must first confirm the
        /// localized warning "__SYS_0754"; any answer other than Yes ends the call.
        /// </summary>
        public void FlowAlarmLoad(ProjectData project)
        {
            if (MessageBoxEx.Show(sydetro.iasm.Module.GetAppResource("__SYS_0754", "현재 흐름 알람 정보가 지워집니다. 가져오기 하시겠습니까?"), MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //가져오기
                System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
                fileDialog.Title = "FlowAlarm Data Load";
                fileDialog.Filter = "FlowAlarm File(*." + PROJECTDEFINE.FlowAlarmExt + ")|*." + PROJECTDEFINE.FlowAlarmExt;

                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //파일을 읽습니다.
                    byte[] readdata = sydetro.iasm.File.OpenBinary(fileDialog.FileName, false);
                    // Any exception from parsing, closing, adjusting or reopening is swallowed
                    // without a message. When FromByteSW throws, nothing has happened yet: the old
                    // data and the open editor stay as they were.
                    try
                    {
                        FlowAlarmSetting unitdata = sydetro.Type.HwCommStruct.FromByteSW<FlowAlarmSetting>(readdata);
                        //파일을 읽었으니 기존 창닫기.
                        if (HaveFlowAlarmItemBase(project)) CloseDocument_FlowAlarm(project);

                        // The order is parse, close the old editor, replace the data, adjust it,
                        // then reopen the editor over the imported object.
                        project.FlowAlarm = unitdata;
                        // The object just assigned is passed on, so TransData and
                        // project.FlowAlarm are the same object in this call.
                        TransFlowAlarmData(project, project.FlowAlarm);

                        OpenDocument_FlowAlarm(project);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Adjusts the project's flow-alarm data to the current project. It first calls
        /// Trans_FlowAlarm, then checks the save-device address and sets isDeviceContinue to True.
        /// After that it checks each item's device according to DeviceType. TransData is read only
        /// for DeviceSigntype in the Word branch, and every other value comes from
        /// project.FlowAlarm.
        /// </summary>
        public void TransFlowAlarmData(ProjectData project, FlowAlarmSetting TransData)
        {
            ObjectInitFunc.Trans_FlowAlarm(project);

            // The result of the validity check is not used for the save device; only the per-item
            // checks below branch on it.
            AddressFunc.AddressDataInVaildChange(project, project.FlowAlarm.FlowAlarmSaveDevice);
            project.FlowAlarm.isDeviceContinue = ContinueTypes.True;

            // Only the Device and Word types are handled; for any other DeviceType the items are
            // left unchanged.
            switch (project.FlowAlarm.DeviceType)
            {
                case AlarmDataType.Device:
                    // For each item the address is checked. Whatever that check returns, an item
                    // with a non-null Condition gets a new NumberTranser in place of its old one.
                    foreach (var item in project.FlowAlarm.Items)
                    {
                        if (AddressFunc.AddressDataInVaildChange(project, item.Device))
                        {

                        }
                        //단일 Device에서 사용하는 단일 사용조건 (엔디안적용X)
                        if (item.Condition != null) item.Condition = new NumberTranser();
                    }
                    break;
                case AlarmDataType.Word:
                    //워드 메모리의 한계를 벗어나지 않는지 관찰,
                    byte wordSize = 0;
                    // The word width in bits is passed on to the size check: Word gives 16, DWord
                    // 32 and LWord 64. Any other WordArea leaves the width at 0.
                    switch (project.FlowAlarm.WordArea)
                    {
                        case AlarmDeviceType.Word: wordSize = 16; break;
                        case AlarmDeviceType.DWord: wordSize = 32; break;
                        case AlarmDeviceType.LWord: wordSize = 64; break;
                    }

                    foreach (var item in project.FlowAlarm.Items)
                    {
                        // A valid address is tested against the word width. If it fits, its
                        // condition is translated for the project. If it does not fit, the address
                        // is reset. An invalid address instead has its condition reinitialised
                        // from TransData.DeviceSigntype. For example, a DWord area tests each
                        // valid device with a width of 32 bits.
                        if (AddressFunc.AddressDataInVaildChange(project, item.Device))
                        {
                            //디바이스 영역을 초과하는지 조사해서 보정해야함
                            if (AddressFunc.DeviceSizeContainCheck(project, item.Device, wordSize))
                            {
                                if (item.Condition != null) OperFunc.TransOperData(project, item.Condition);
                            }
                            else
                            {
                                // The device is reset to an empty DeviceAddress of type X.
                                item.Device.Device = new DeviceAddress();
                                item.Device.AddressType = AddressTargetType.X;
                            }
                        }
                        else
                        {
                            //이상현상이 발생함.
                            FlowAndHistoryAlarmFunc.ConditionInit(project, item, TransData.DeviceSigntype, false);
                        }
                    }
                    break;
            }
        }
    }
}
