/*
 * Keeps the main window's ribbon items enabled or disabled to match what is selected in the
 * project tree, and acts on double-clicks in that tree. ProjectTree_SelectedItemChanged reads the
 * selected node's tags into shared fields such as LastProjectData, LastScreenData and
 * LastScreenType. It refreshes the project-wide menus when the project changes, then calls
 * MenuCanExec. MenuCanExec reads those fields, the copy buffers and the current draw panel to set
 * each item, and hands some groups to other CanExec helpers. ProjectTree_MouseDoubleClick uses the
 * node's "type" tag to choose which document to open, partly through the Last* fields set on
 * selection. EnableEditMenu passes false for a fixed block of items.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using iasm = sydetro.iasm;

using DevExpress.Xpf.Ribbon;
using Ribbon = DevExpress.Xpf.Ribbon;
using RibbonPages = DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Docking;
using sydetro;
using sydetro.Wpf;
using sydetro.Wpf.Extension;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using DevExpress.Xpf.Editors.Settings;
using sydetro.Security;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Editors;
using System.Windows.Threading;
using sydetro.Type;
using System.Windows.Forms;

namespace ClientSolution
{
    public partial class MainWindow : DXRibbonWindow, System.ComponentModel.INotifyPropertyChanged
    {
        public void MenuCanExec()
        {
            SetMenuEnable(RB2_1, LastProjectData != null, MenuEnableExtension);
            SetMenuEnable(RB2_2, LastProjectData != null, MenuEnableExtension);
            SetMenuEnable(RB2_3, LastProjectData != null, MenuEnableExtension);
            // RB2_4 needs a selected project that is not the start project.
            // ProjectTree_MouseDoubleClick repeats this exact condition right after it changes the
            // start project.
            SetMenuEnable(RB2_4, LastProjectData != null && StartProjectData != LastProjectData, MenuEnableExtension);
            SetMenuEnable(RB2_5, LastProjectData != null, MenuEnableExtension);
            SetMenuEnable(RB2_6, LastProjectData != null, MenuEnableExtension);
            SetMenuEnable(RB2_7, LastProjectData != null, MenuEnableExtension);
            SetMenuEnable(RB2_8, LastProjectData != null, MenuEnableExtension);
            // RB1_3 to RB1_5 depend only on whether a start project exists, not on the tree
            // selection.
            if (StartProjectData == null)
            {
                SetMenuEnable(RB1_3, false, MenuEnableExtension);
                SetMenuEnable(RB1_4, false, MenuEnableExtension);
                SetMenuEnable(RB1_5, false, MenuEnableExtension);
            }
            else
            {
                SetMenuEnable(RB1_3, true, MenuEnableExtension);
                SetMenuEnable(RB1_4, true, MenuEnableExtension);
                SetMenuEnable(RB1_5, true, MenuEnableExtension);
            }
            // Undo and redo follow the DefaultUndoManager of the current draw panel. With no
            // panel, both are turned off.
            if (LastDrawPanel != null)
            {
                SetMenuEnable(RB7_1, LastDrawPanel.DefaultUndoManager.CanUndo, MenuEnableExtension);
                SetMenuEnable(RB7_2, LastDrawPanel.DefaultUndoManager.CanRedo, MenuEnableExtension);
            }
            else
            {
                SetMenuEnable(RB7_1, false, MenuEnableExtension);
                SetMenuEnable(RB7_2, false, MenuEnableExtension);
            }
            // RB15_7 is always given false here.
            SetMenuEnable(RB15_7, false, MenuEnableExtension);
            SetMenuEnable(RB21_1, LastProjectData != null, MenuEnableExtension);
            SetMenuEnable(RB21_5, LastProjectData != null, MenuEnableExtension);
            // The RB23 items are on only in MDI style. RB24_1 is on in any other style, and RB24_2
            // in any style but Tabbed, so in MDI style RB24_2 is on alongside the RB23 items.
            SetMenuEnable(RB23_1, MainArea.MDIStyle == MDIStyle.MDI, MenuEnableExtension);
            SetMenuEnable(RB23_2, MainArea.MDIStyle == MDIStyle.MDI, MenuEnableExtension);
            SetMenuEnable(RB23_3, MainArea.MDIStyle == MDIStyle.MDI, MenuEnableExtension);
            SetMenuEnable(RB24_1, MainArea.MDIStyle != MDIStyle.MDI, MenuEnableExtension);
            SetMenuEnable(RB24_2, MainArea.MDIStyle != MDIStyle.Tabbed, MenuEnableExtension);
            // These four items are addressed by string name rather than by field.
            SetMenuEnable("BaseScreen", LastProjectData != null, MenuEnableExtension);
            SetMenuEnable("WindowScreen", LastProjectData != null, MenuEnableExtension);
            SetMenuEnable("OverlapScreen", LastProjectData != null, MenuEnableExtension);
            SetMenuEnable("KeyWindowScreen", LastProjectData != null, MenuEnableExtension);
            SetMenuEnable(RB3_1, LastProjectData != null && LastScreenType != ScreenType.None, MenuEnableExtension);
            SetMenuEnable(RB3_3, LastProjectData != null && LastScreenType != ScreenType.None, MenuEnableExtension);
            // Paste (RB3_4) is allowed only when the clipboard holds screen data of the selected
            // screen type. For example, copied Window screen data with Base selected gives false.
            // If this outer test fails, RB3_4 is not touched.
            if (LastProjectData != null && LastScreenType != ScreenType.None)
            {
                bool blPaste = false;
                if (ClipBoardisScreenData())
                {
                    if (ClipBoardisScreenDataType() == LastScreenType)
                        blPaste = true;
                }
                SetMenuEnable(RB3_4, blPaste, MenuEnableExtension);
            }
            // RB3_5 and RB3_6 are on while HaveAllScreenItemBase reports false for the selected
            // type, with its last argument true and false respectively.
            SetMenuEnable(RB3_5, LastProjectData != null && LastScreenType != ScreenType.None && !HaveAllScreenItemBase(LastProjectData, LastScreenType, true), MenuEnableExtension);
            SetMenuEnable(RB3_6, LastProjectData != null && LastScreenType != ScreenType.None && !HaveAllScreenItemBase(LastProjectData, LastScreenType, false), MenuEnableExtension);
            // RB4_1 and RB4_7 are opposites on HaveScreenItemBase, so only one of them is on for a
            // given screen.
            SetMenuEnable(RB4_1, LastProjectData != null && LastScreenData != null && !HaveScreenItemBase(LastScreenData), MenuEnableExtension);
            SetMenuEnable(RB4_7, LastProjectData != null && LastScreenData != null && HaveScreenItemBase(LastScreenData), MenuEnableExtension);
            SetMenuEnable(RB4_8, LastProjectData != null && LastScreenData != null, MenuEnableExtension);
            SetMenuEnable(RB4_9, LastProjectData != null && LastScreenData != null, MenuEnableExtension);
            SetMenuEnable(RB4_10, LastProjectData != null && LastScreenData != null, MenuEnableExtension);
            SetMenuEnable(RB4_11, LastProjectData != null && LastScreenData != null, MenuEnableExtension);
            SetMenuEnable(RB4_13, LastProjectData != null && LastScreenData != null, MenuEnableExtension);
            SetMenuEnable(RB4_14, LastProjectData != null && LastScreenData != null, MenuEnableExtension);
            // RB4_15 stays off when the selected screen is the one GetStartScreen returns for the
            // project.
            SetMenuEnable(RB4_15, LastProjectData != null && LastScreenData != null && GetStartScreen(LastProjectData) != LastScreenData, MenuEnableExtension);
            SetMenuEnable(RB4_16, LastProjectData != null && LastScreenData != null, MenuEnableExtension);
            // For an OVERLAP screen, RB4_18 and RB4_19 are set opposite to each other by
            // isMasterOverlabScreen. For other screen types they are left as they were.
            if (LastScreenData != null)
            {
                if (LastScreenData.Type == ScreenType.OVERLAP)
                {
                    if (LastScreenData.isMasterOverlabScreen == true)
                    {
                        SetMenuEnable(RB4_18, false, MenuEnableExtension);
                        SetMenuEnable(RB4_19, true, MenuEnableExtension);
                    }
                    else
                    {
                        SetMenuEnable(RB4_18, true, MenuEnableExtension);
                        SetMenuEnable(RB4_19, false, MenuEnableExtension);
                    }
                }
            }
            // When the screen has an item base, RB4_2 is on unless that screen's main document
            // panel is already active; a missing panel also turns it on. The screen is expected to
            // carry a "treeitem" tag holding a TreeViewWithIcons, because node is used without a
            // check.
            if (LastScreenData != null)
            {
                if (HaveScreenItemBase(LastScreenData))
                {
                    TreeViewWithIcons node = LastScreenData.GetTag("treeitem") as TreeViewWithIcons;
                    DocumentPanel doc = node.GetTag("maindocument") as DocumentPanel;
                    if (doc != null)
                    {
                        if (doc.IsActive == false)
                            SetMenuEnable(RB4_2, true, MenuEnableExtension);
                        else
                            SetMenuEnable(RB4_2, false, MenuEnableExtension);
                    }
                    else
                        SetMenuEnable(RB4_2, true, MenuEnableExtension);
                    SetMenuEnable(RB14_1, true, MenuEnableExtension);
                    SetMenuEnable(RB14_2, true, MenuEnableExtension);
                    // RB14_4 and RB14_3 depend on whether the same screen type has a screen with a
                    // higher or a lower ScreenNo. Example: numbers 1, 3, 5 with 3 selected turns
                    // both on; with 5 selected, RB14_4 is off and RB14_3 is on. With no project,
                    // both keep their prior state.
                    if (LastProjectData != null)
                    {
                        List<ScreenData> list = ScreenFunc.ScreenTypeGetData(LastProjectData, LastScreenType);
                        if (list.Count != 0)
                        {
                            if (list.Exists(data => data.ScreenNo > LastScreenData.ScreenNo))
                                SetMenuEnable(RB14_4, true, MenuEnableExtension);
                            else
                                SetMenuEnable(RB14_4, false, MenuEnableExtension);
                            if (list.Exists(data => data.ScreenNo < LastScreenData.ScreenNo))
                                SetMenuEnable(RB14_3, true, MenuEnableExtension);
                            else
                                SetMenuEnable(RB14_3, false, MenuEnableExtension);
                        }
                        else
                        {
                            SetMenuEnable(RB14_4, false, MenuEnableExtension);
                            SetMenuEnable(RB14_3, false, MenuEnableExtension);
                        }
                    }
                }
                else
                {
                    SetMenuEnable(RB4_2, false, MenuEnableExtension);
                    SetMenuEnable(RB14_1, false, MenuEnableExtension);
                    SetMenuEnable(RB14_2, false, MenuEnableExtension);
                    SetMenuEnable(RB14_4, false, MenuEnableExtension);
                    SetMenuEnable(RB14_3, false, MenuEnableExtension);
                }
            }
            else
            {
                // With no screen selected, RB14_2 to RB14_4 are turned off, but RB4_2 and RB14_1
                // keep their previous state.
                SetMenuEnable(RB14_2, false, MenuEnableExtension);
                SetMenuEnable(RB14_4, false, MenuEnableExtension);
                SetMenuEnable(RB14_3, false, MenuEnableExtension);
            }
            // Picks the target machine's ReferenceComm info that matches the screen type (Base,
            // Window, OVERLAP or Key) and hands it to ObjectMenuEnableDisale. Nothing happens when
            // ReferenceComm or the matching info is null.
            if (LastScreenData != null && LastProjectData != null)
            {
                if (LastProjectData.TargetMachine.ReferenceComm != null)
                {
                    if (LastScreenData.Type == ScreenType.Base)
                    {
                        if (LastProjectData.TargetMachine.ReferenceComm.BaseScreenInfo != null)
                            ObjectMenuEnableDisale(LastProjectData, LastProjectData.TargetMachine.ReferenceComm.BaseScreenInfo);
                    }
                    else if (LastScreenData.Type == ScreenType.Window)
                    {
                        if (LastProjectData.TargetMachine.ReferenceComm.WindowsScreenInfo != null)
                            ObjectMenuEnableDisale(LastProjectData, LastProjectData.TargetMachine.ReferenceComm.WindowsScreenInfo);
                    }
                    else if (LastScreenData.Type == ScreenType.OVERLAP)
                    {
                        if (LastProjectData.TargetMachine.ReferenceComm.OverlabScreenInfo != null)
                            ObjectMenuEnableDisale(LastProjectData, LastProjectData.TargetMachine.ReferenceComm.OverlabScreenInfo);
                    }
                    else if (LastScreenData.Type == ScreenType.Key)
                    {
                        if (LastProjectData.TargetMachine.ReferenceComm.KeyScreenInfo != null)
                            ObjectMenuEnableDisale(LastProjectData, LastProjectData.TargetMachine.ReferenceComm.KeyScreenInfo);
                    }
                }
            }
            // HaveLinkDeviceBase is called even when LastProjectData is null. RB30_1 and RB30_2
            // are always set opposite to each other.
            if (HaveLinkDeviceBase(LastProjectData))
            {
                SetMenuEnable(RB30_1, false, MenuEnableExtension);
                SetMenuEnable(RB30_2, true, MenuEnableExtension);
            }
            else
            {
                SetMenuEnable(RB30_1, true, MenuEnableExtension);
                SetMenuEnable(RB30_2, false, MenuEnableExtension);
            }
            // Pasting a resource table needs both a selected project and a copied table in
            // CopyResouceTableData.
            SetMenuEnable(RB32_2, LastProjectData != null && CopyResouceTableData != null, MenuEnableExtension);
            // RB32_5 and RB32_6 are opposites on HaveVectorTableItemBase for the selected resource
            // table. They are left unchanged when no table is selected.
            if (LastResouceTableData != null)
            {
                bool bl = HaveVectorTableItemBase(LastResouceTableData);
                SetMenuEnable(RB32_5, LastProjectData != null && LastResouceTableData != null && bl == false, MenuEnableExtension);
                SetMenuEnable(RB32_6, LastProjectData != null && LastResouceTableData != null && bl == true, MenuEnableExtension);
            }
            // The bitmap-table items follow the same pattern as the resource-table items, with
            // HaveBitmapTableitemBase as the test.
            SetMenuEnable(RB33_2, LastProjectData != null && LastBitmapTableData != null, MenuEnableExtension);
            if (LastBitmapTableData != null)
            {
                bool bl = HaveBitmapTableitemBase(LastBitmapTableData);
                SetMenuEnable(RB33_5, LastProjectData != null && LastBitmapTableData != null && bl == false, MenuEnableExtension);
                SetMenuEnable(RB33_6, LastProjectData != null && LastBitmapTableData != null && bl == true, MenuEnableExtension);
            }
            // RB34_1 and RB34_2 swap on whether the project already has its history alarm group
            // base. They are untouched when no project is selected.
            if (LastProjectData != null)
            {
                if (HaveHistoryAlarmGroupCommomBase(LastProjectData))
                {
                    SetMenuEnable(RB34_1, false, MenuEnableExtension);
                    SetMenuEnable(RB34_2, true, MenuEnableExtension);
                }
                else
                {
                    SetMenuEnable(RB34_1, true, MenuEnableExtension);
                    SetMenuEnable(RB34_2, false, MenuEnableExtension);
                }
            }
            // The two history-alarm paste items depend only on whether something was copied, not
            // on the selected project.
            if (CopyHistoryAlarmGroupData != null)
                SetMenuEnable(RB34_4, true, MenuEnableExtension);
            else
                SetMenuEnable(RB34_4, false, MenuEnableExtension);
            if (CopyHistoryAlarmListData != null)
                SetMenuEnable(RB34_6, true, MenuEnableExtension);
            else
                SetMenuEnable(RB34_6, false, MenuEnableExtension);
            if (LastHistoryAlarmListData != null)
            {
                if (HaveHistoryAlarmListBase(LastHistoryAlarmListData))
                {
                    SetMenuEnable(RB34_11, false, MenuEnableExtension);
                    SetMenuEnable(RB34_12, true, MenuEnableExtension);
                }
                else
                {
                    SetMenuEnable(RB34_11, true, MenuEnableExtension);
                    SetMenuEnable(RB34_12, false, MenuEnableExtension);
                }
            }
            // These helpers receive LastProjectData even when it is null.
            MenuFlowAlramCanExec(LastProjectData);
            MenuSystemLoggingCanExec(LastProjectData);
            MenuSchedulerCanExec(LastProjectData);
            MenuRecipeCommonCanExec(LastProjectData);
            // The recipe paste item follows CopyRecipeItemData alone, while RB36_7 and RB36_8 swap
            // on HaveRecipeitemBase for the selected recipe item.
            if (CopyRecipeItemData != null)
                SetMenuEnable(RB36_6, true, MenuEnableExtension);
            else
                SetMenuEnable(RB36_6, false, MenuEnableExtension);
            if (LastRecipeItemData != null)
            {
                if (HaveRecipeitemBase(LastRecipeItemData))
                {
                    SetMenuEnable(RB36_7, false, MenuEnableExtension);
                    SetMenuEnable(RB36_8, true, MenuEnableExtension);
                }
                else
                {
                    SetMenuEnable(RB36_7, true, MenuEnableExtension);
                    SetMenuEnable(RB36_8, false, MenuEnableExtension);
                }
            }
            // The script items follow the same copy-buffer and item-base pattern as the recipe
            // items.
            MenuTagCanExec(LastProjectData);
            if (CopyScriptData != null)
                SetMenuEnable(RB39_4, true, MenuEnableExtension);
            else
                SetMenuEnable(RB39_4, false, MenuEnableExtension);
            if (LastScriptData != null)
            {
                if (HaveScript(LastScriptData))
                {
                    SetMenuEnable(RB39_6, false, MenuEnableExtension);
                    SetMenuEnable(RB39_7, true, MenuEnableExtension);
                }
                else
                {
                    SetMenuEnable(RB39_6, true, MenuEnableExtension);
                    SetMenuEnable(RB39_7, false, MenuEnableExtension);
                }
            }
            // RB19_5 and RB19_5_1 are set in a call queued with BeginInvokeEx at ContextIdle
            // priority. They therefore change after the synchronous settings and read the project
            // fields as they are when the queued call runs.
            ExtensionControl.BeginInvokeEx(this, () =>
            {
                // The net rule is that RB19_5 is on only when StartProjectData exists and has at
                // least one script item. For example, a start project with 0 script items gives
                // false, and so does a null start project.
                if (StartProjectData != null && StartProjectData.AllScript.Items.Count == 0)
                    SetMenuEnable(RB19_5, false, MenuEnableExtension);
                else
                {
                    if (StartProjectData == null)
                        SetMenuEnable(RB19_5, false, MenuEnableExtension);
                    else
                        SetMenuEnable(RB19_5, true, MenuEnableExtension);
                }
                // RB19_5_1 uses the same rule against LastProjectData, the selected project,
                // instead of the start project.
                if (LastProjectData != null && LastProjectData.AllScript.Items.Count == 0)
                    SetMenuEnable(RB19_5_1, false, MenuEnableExtension);
                else
                {
                    if (LastProjectData == null)
                        SetMenuEnable(RB19_5_1, false, MenuEnableExtension);
                    else
                        SetMenuEnable(RB19_5_1, true, MenuEnableExtension);
                }
            },DispatcherPriority.ContextIdle);
            // The sound helper runs only with a selected project. The PLC helper takes no
            // argument.
            MenuLoggingCanExec(LastProjectData);
            if (LastProjectData != null)
                MenuSoundCanExec(LastProjectData);
            MenuCanExec_PLC();
            // Builds one menu key per entry in MultiLangNation and turns off the entry for the
            // current UI language. langName is computed but does not affect the result.
            for (int i = 0; i < PROJECTDEFINE.MultiLangNation.Length; i++)
            {
                string nation = PROJECTDEFINE.MultiLangNation[i];
                string langName = iasm.Module.GetLanguageName(nation, false);
                // The key is the nation code after ToTrimLower with '-' replaced by '_'. For
                // example, a code that becomes "ko-kr" gives the item "Language_ko_kr".
                string menuKey = nation.ToTrimLower().Replace("-", "_");
                string currentLang = iasm.Language.ToTrimLower();
                // An empty current language is treated as "ko-kr", so that entry is the one turned
                // off when no language is set.
                if (currentLang == "") currentLang = "ko-kr";
                SetMenuEnable("Language_" + menuKey, nation.ToTrimLower() != currentLang, MenuEnableExtension);
            }
        }
        /// <summary>
        /// Passes false for every listed RB7 to RB13 item. MenuCanExec later recomputes only RB7_1
        /// and RB7_2 from the undo manager; the rest stay off until other code turns them on.
        /// </summary>
        public void EnableEditMenu()
        {
            SetMenuEnable(RB7_1, false, MenuEnableExtension);
            SetMenuEnable(RB7_2, false, MenuEnableExtension);
            SetMenuEnable(RB7_3, false, MenuEnableExtension);
            SetMenuEnable(RB7_4, false, MenuEnableExtension);
            SetMenuEnable(RB7_5, false, MenuEnableExtension);

            SetMenuEnable(RB8_1, false, MenuEnableExtension);
            SetMenuEnable(RB8_2, false, MenuEnableExtension);
            SetMenuEnable(RB8_3, false, MenuEnableExtension);
            SetMenuEnable(RB8_4, false, MenuEnableExtension);
            SetMenuEnable(RB8_5, false, MenuEnableExtension);

            SetMenuEnable(RB9_1, false, MenuEnableExtension);
            SetMenuEnable(RB9_2, false, MenuEnableExtension);

            SetMenuEnable(RB10_1, false, MenuEnableExtension);
            SetMenuEnable(RB10_2, false, MenuEnableExtension);
            SetMenuEnable(RB10_3, false, MenuEnableExtension);
            SetMenuEnable(RB10_4, false, MenuEnableExtension);

            SetMenuEnable(RB11_1, false, MenuEnableExtension);
            SetMenuEnable(RB11_2, false, MenuEnableExtension);
            SetMenuEnable(RB11_3, false, MenuEnableExtension);
            SetMenuEnable(RB11_4, false, MenuEnableExtension);
            SetMenuEnable(RB11_5, false, MenuEnableExtension);
            SetMenuEnable(RB11_6, false, MenuEnableExtension);
            SetMenuEnable(RB11_7, false, MenuEnableExtension);
            SetMenuEnable(RB11_8, false, MenuEnableExtension);
            SetMenuEnable(RB11_9, false, MenuEnableExtension);
            SetMenuEnable(RB11_10, false, MenuEnableExtension);
            SetMenuEnable(RB11_11, false, MenuEnableExtension);
            SetMenuEnable(RB11_12, false, MenuEnableExtension);
            SetMenuEnable(RB11_13, false, MenuEnableExtension);
            SetMenuEnable(RB11_14, false, MenuEnableExtension);
            SetMenuEnable(RB11_15, false, MenuEnableExtension);
            SetMenuEnable(RB11_16, false, MenuEnableExtension);
            SetMenuEnable(RB11_17, false, MenuEnableExtension);

            SetMenuEnable(RB12_1, false, MenuEnableExtension);
            SetMenuEnable(RB12_2, false, MenuEnableExtension);
            SetMenuEnable(RB12_3, false, MenuEnableExtension);
            SetMenuEnable(RB12_4, false, MenuEnableExtension);

            SetMenuEnable(RB13_2, false, MenuEnableExtension);
            SetMenuEnable(RB13_3, false, MenuEnableExtension);
            SetMenuEnable(RB13_4, false, MenuEnableExtension);
        }
        #region 메뉴바 : EventFunctions
        /// <summary>
        /// Runs on every tree selection change. It records what the node carries and ends by
        /// recomputing all menus. It returns at once when the selection is not a TreeViewWithIcons,
        /// so the Last* fields keep their old values.
        /// </summary>
        private void ProjectTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewWithIcons renode = ProjectTree.SelectedItem as TreeViewWithIcons;
            if (renode == null) return;
            // Clears the RB15_9 and RB15_10 checks and returns the draw panel's drag mode to
            // Select before the new selection is read.
            SetMenuChecked(RB15_9, false);
            SetMenuChecked(RB15_10, false);
            if (LastDrawPanel != null) LastDrawPanel.MouseDragMode = MainDraw.MouseDragModes.Select;
            string type = renode.GetTagString("type");
            ProjectData pjdata = renode.GetTag("project") as ProjectData;
            ScreenData sndata = renode.GetTag("screen") as ScreenData;
            ScreenType sntype = ScreenType.None;
            // A "screentype" tag marks a screen node. Otherwise the "type" string decides which
            // single Last* detail field is refreshed. The other detail fields keep their earlier
            // values, which the double-click handler and MenuCanExec later read.
            if (renode.GetTag("screentype") != null)
            {
                sntype = (ScreenType)renode.GetTag("screentype");
            }
            else
            {
                if (type == "resoucetableitem")
                {
                    LastResouceTableData = renode.GetTag("resoucetable") as ResouceTable;
                }
                else if (type == "projectbitmapfonttableitem")
                {
                    LastBitmapTableData = renode.GetTag("bitmapfonttableitem") as ResouceTable;
                }
                else if (type == "projectscriptitem")
                {
                    LastScriptData = renode.GetTag("script") as ScriptData;
                }
                else if (type == "RecipeItem")
                {
                    LastRecipeItemData = renode.GetTag("RecipeItem") as RecipeItem;
                }
                else if (type == "projectPLCitem")
                {
                    LastPLCData = renode.GetTag("plc") as PLCData;
                }
                else if (type == "projecthistoryalarm_Group")
                {
                    LastHistoryAlarmGroupData = renode.GetTag("projecthistoryalarmGroup") as HistoryAlarmGroup;
                }
                else if (type == "projecthistoryalarm_AlarmList")
                {
                    LastHistoryAlarmListData = renode.GetTag("projecthistoryalarmAlarmList") as HistoryAlarmList;
                }
            }
            // bl records a project change. It is true when going from no project to a project, or
            // when LastProjectData.Equals reports the new project as different.
            bool bl = false;
            if (LastProjectData == null)
            {
                if (pjdata != null)
                {
                    bl = true;
                }
            }
            else
            {
                if (LastProjectData.Equals(pjdata) == false)
                    bl = true;
            }
            // These four fields are overwritten on every selection. A node without a screen tag
            // therefore clears LastScreenData and leaves LastScreenType as None.
            LastProjectData = pjdata;
            LastScreenData = sndata;
            LastScreenType = sntype;
            LastNodeType = type;
            // For Base screens, the matching MainDraw, when one exists, is passed with the screen
            // to GraphicDrawingPannelLibraryInitOverLab.
            if (LastScreenData != null)
            {
                if (LastScreenData.Type == ScreenType.Base)
                {
                    MainDraw maindraw = GetMainDraw(LastScreenData);
                    if (maindraw != null)
                        GraphicDrawingPannelLibraryInitOverLab(maindraw, LastScreenData);
                }
            }
            // The full menu refresh runs only when the project changed and the new one is not
            // null. CheckDataState runs on any change and is given StartProjectData, not the newly
            // selected project.
            if (LastProjectData != null)
            {
                if (bl == true)
                    RefControlMenu.TotalAllMenuRefresh(LastProjectData, this);
            }
            if (bl == true)
                CheckDataState(StartProjectData, ObjectList.Changed);
            // Called last so it sees every field updated above.
            MenuCanExec();
        }
        /// <summary>
        /// Opens or activates the document for the double-clicked node, chosen by its "type" tag.
        /// Several branches use Last* fields that ProjectTree_SelectedItemChanged set when the node
        /// was selected.
        /// </summary>
        private void ProjectTree_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TreeViewWithIcons renode = ProjectTree.SelectedItem as TreeViewWithIcons;
            if (renode == null) return;
            ProjectData prodata = renode.GetTag("project") as ProjectData;
            string tp = renode.GetTagString("type");
            // Any type that begins with "screenitem" opens a screen document, using the node's
            // "screen" tag.
            if (ExtensionString.Left(tp, "screenitem".Length) == "screenitem")
            {
                OpenDocument_Screen(prodata, renode.GetTag("screen") as ScreenData);
            }
            else
            {
                // A project node becomes the start project unless it already is. RB2_4 is then
                // recomputed at once, and only this branch marks the routed event as handled.
                if (tp == "project")
                {
                    bool br = true;
                    if (StartProjectData != null)
                    {
                        if (StartProjectData.Equals(prodata))
                            br = false;
                    }
                    if (br == true)
                    {
                        SetStartProject(prodata, false);
                        SetMenuEnable(RB2_4, LastProjectData != null && StartProjectData != LastProjectData, MenuEnableExtension);
                    }
                    e.Handled = true;
                }
                else if (tp == RB2_5)
                {
                    InforProject(prodata);
                }
                else if (tp == "projectlinkdevice")
                {
                    OpenDocument_LinkDevice(prodata);
                }
                else if (tp == "resoucetableitem")
                {
                    OpenDocument_ResourceTable(prodata, LastResouceTableData);
                }
                else if (tp == "projectbitmapfonttableitem")
                {
                    OpenDocument_BitmapTable(prodata, LastBitmapTableData);
                }
                else if (tp == "projectflowalarm")
                {
                    OpenDocument_FlowAlarm(prodata);
                }
                else if (tp == "projecthistoryalarm")
                {
                    OpenDocument_HistoryAlarmGroupCommom(prodata);
                }
                else if (tp == "projecthistoryalarm_AlarmList")
                {
                    OpenDocument_HistoryAlarmList(prodata, renode.GetTag("projecthistoryalarmAlarmList") as HistoryAlarmList);
                }
                else if (tp == "projectschduler")
                {
                    OpenDocument_Scheduler(prodata);
                }
                else if (tp == "projectrecipe")
                {
                    OpenDocument_RecipeCommon(prodata);
                }
                else if (tp == "RecipeItem")
                {
                    OpenDocument_Recipe(prodata, LastRecipeItemData);
                }
                else if (tp == "projectlog")
                {
                    if (HaveLoggingItemBase(prodata) == false)
                    {
                        OpenDocument_Logging(prodata);
                    }
                    else
                    {
                        TreeViewWithIcons twilog = (prodata.GetTag("treeitem") as TreeViewWithIcons);
                        TreeViewWithIcons firstchild = LibrarySolution.UIControlFunc.SearchTreeNode(twilog, "projectlog", "");
                        DocumentPanel dp = firstchild.GetTag("logdocument") as DocumentPanel;
                        if (dp != null)
                            dp.IsActive = true;
                    }
                }
                else if (tp == "projecttag")
                {
                    OpenDocument_Tag(prodata);
                }
                else if (tp == "projectscriptitem")
                {
                    OpenDocument_Script(prodata, renode.GetTag("script") as ScriptData);
                }
                else if(tp=="projectsystemlogging")
                {
                    Move_SystemLogging(prodata);
                }
                else if (tp == "projectsound")
                {
                    OpenDocument_Sound(prodata);
                }
                else if (tp == "projectPLCitem")
                {
                    if (HavePLCNo(LastPLCData) == false)
                    {
                        OpenDocument_PLC(prodata, LastPLCData);
                    }
                    else
                    {
                        CloseDocument_PLC(prodata, LastPLCData);
                    }
                }
            }
        }
        #endregion
    }
}
