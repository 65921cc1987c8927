/*
 * Manages the PLC entries of a project in the main window's tree and their document panels, along
 * with the project's common recipe-settings panel and the creation of new recipes. Objects find
 * each other through string tags: a PLCData's "treeitem" tag points at its tree node, and that
 * node's "maindocument" and "mainplc" tags point at the open panel and its content. The open,
 * close and is-open checks walk these tags, so AddPLCTree must tag a PLC before OpenDocument_PLC
 * or CloseDocument_PLC can use it. Copy, cut and paste share the CopyProjectData and CopyPLCData
 * fields, and keyboard handlers on the tree nodes start those actions.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Security.Cryptography;
using System.Windows.Markup;
using sydetro;
using sydetro.Type;
using sydetro.Wpf.Extension;
using LibrarySolution;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;

using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using Serilog;
using Microsoft.VisualBasic.Logging;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Editors;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : DevExpress.Xpf.Ribbon.DXRibbonWindow
    {
        /// <summary>
        /// Builds a tree node for one PLC under the project's "projectPLC" node and wires its keys
        /// and renaming. When AddScreedToProject is true, it also appends the PLC to the project's
        /// list and opens its document. When the method returns, it returns true.
        /// </summary>
        public bool AddPLCTree(ProjectData project, PLCData m_PLC, bool AddScreedToProject)
        {
            bool ret = false;

            // Nothing here checks for an existing entry, so calling twice with true for the same
            // PLC adds it to the list twice.
            if (AddScreedToProject)
                project.AllPLCData.Add(m_PLC);

            // The project must already carry a "treeitem" tag holding its root node; a value of
            // any other type makes this cast throw.
            TreeViewWithIcons rootitem = (TreeViewWithIcons)((HwCommStruct)project).GetTag("treeitem");

            var parenttree = UIControlFunc.SearchTreeNode(rootitem, "projectPLC");
            // This is an assignment, not a subscription, so each call replaces the parent's
            // handler with one that pastes into this call's project.
            parenttree.OnPreviewKeyDownEvent = (KeyEventArgs e, TreeViewWithIcons item) =>
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.V)
                    {
                        PastePLC(project);
                    }
                }
            };

            TreeViewWithIcons screentree = new TreeViewWithIcons
            {
                IsExpanded = true,
                HeaderText2 = m_PLC.PlcName,
                Icon = trimg_PLC,
                IconToolTip = "",
                NodeType = "projectPLCitem",
                TreeDebug = TreeDebug,
            };
            // These tags let code that only holds the node get back to its project and PLC.
            screentree.SetTag("type", screentree.NodeType);
            screentree.SetTag("project", project);
            screentree.SetTag("plc", m_PLC);

            // Ctrl+C and Ctrl+X act on LastProjectData rather than the captured project, so they
            // target whichever project was last made current.
            screentree.OnPreviewKeyDownEvent = (KeyEventArgs e, TreeViewWithIcons item) =>
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.C)
                    {
                        CopyPLC(LastProjectData, m_PLC);
                    }
                    else if (e.Key == Key.X)
                    {
                        CutPLC(LastProjectData, m_PLC);
                    }
                }
                else
                {
                    if (e.Key == Key.Delete)
                    {
                        // MessageBoxEx returns a Windows Forms DialogResult, which is why the
                        // result is compared against that enum and not the WPF MessageBoxResult.
                        if (MessageBoxEx.Show(Module.GetAppResource("__SYS_0771", "정말 삭제 하시겠습니까?"),
                            MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            RemovePLC(LastProjectData, m_PLC);
                        }
                    }
                    else if (e.Key == Key.Escape)
                        screentree.NameMode(false);
                    else if (e.Key == Key.Enter)
                        screentree.NameMode(false);
                    else if (e.Key == Key.F2)
                        screentree.NameMode(true);

                    // Unless the node reports isModeChange, the key is marked handled so the tree
                    // does not process it any further.
                    if (!screentree.isModeChange)
                        e.Handled = true;
                }
            };
            // Keeps the entered name unique among the project's other PLCs by appending "_1" until
            // no trimmed, lower-cased match remains. For example, if "PLC" and "PLC_1" already
            // exist, entering "plc" becomes "plc_1" and then "plc_1_1". The stored name is the
            // untrimmed text plus any suffixes.
            screentree.NameChangeEvent = (ex) =>
            {
                string CurrnetText = ex;
                // When the list is empty there is nothing to collide with, so the text is taken as
                // is.
                if (project.AllPLCData.Count != 0)
                {
                    // The PLC being renamed is excluded by PlcKey, so renaming it to its current
                    // name adds no suffix.
                    var alldata = project.AllPLCData.FindAll(data => data.PlcKey != m_PLC.PlcKey);
                    do
                    {
                        if (alldata.Exists(data => data.PlcName.ToTrimLower() == CurrnetText.ToTrimLower()))
                        {
                            CurrnetText = CurrnetText + "_1";
                            continue;
                        }
                        break;
                    } while (true);
                }
                m_PLC.PlcName = CurrnetText;
                screentree.HeaderText2 = CurrnetText;
            };

            (parenttree).Items.Add(screentree);
            ((HwCommStruct)m_PLC).SetTag("treeitem", screentree);

            // Expanding the parent makes the new node visible right away.
            if (!parenttree.IsExpanded)
                parenttree.IsExpanded = true;

            // Opening the document here depends on the "treeitem" tag set just above.
            if (AddScreedToProject)
                OpenDocument_PLC(project, m_PLC);

            ret = true;
            return ret;
        }

        /// <summary>
        /// Only stores the two references. Nothing is cloned until paste, so a cut PLC stays
        /// reachable here after RemovePLC drops it from the project.
        /// </summary>
        private void CopyPLC(ProjectData project, PLCData CopyData)
        {
            CopyProjectData = project;
            CopyPLCData = CopyData;
        }


        /// <summary>
        /// Does nothing until something has been copied or cut. Otherwise it clones the stored PLC,
        /// gives the clone a free key and a name derived from that key, and adds it to the given
        /// project as a new entry.
        /// </summary>
        private void PastePLC(ProjectData project)
        {
            if (CopyProjectData == null || CopyPLCData == null)
                return;

            PLCData item = new PLCData();
            // The clone is made by CopyHwCommStruct from the PLC held in CopyPLCData.
            item = sydetro.iasm.Convert.CopyHwCommStruct(CopyPLCData);
            // With PLC keys {1, 2, 4} AlignPLCNo returns 3; an empty project gets key 1.
            if (project.AllPLCData.Count != 0)
                item.PlcKey = AlignPLCNo(project);
            else
                item.PlcKey = 1;

            // The key is appended to the copied name, so "Press" pasted with key 3 becomes
            // "Press_3".
            item.PlcName = item.PlcName + "_" + item.PlcKey.ToString();

            // Passing true appends the clone to the project, builds its node and opens its panel.
            AddPLCTree(project, item, true);
        }

        /// <summary>
        /// Closes the PLC's panel first, while the "treeitem" tag can still lead to it. It then
        /// drops the PLC from the project list and detaches its node from the parent node.
        /// </summary>
        private void RemovePLC(ProjectData project, PLCData PLC)
        {
            TreeViewWithIcons item = ((HwCommStruct)PLC).GetTag("treeitem") as TreeViewWithIcons;

            CloseDocument_PLC(project, PLC);
            project.AllPLCData.Remove(PLC);

            // The node's parent is expected to be the "projectPLC" TreeViewWithIcons it was added
            // to in AddPLCTree.
            TreeViewWithIcons parentitem = (TreeViewWithIcons)(item.Parent);
            parentitem.Items.Remove(item);
        }

        /// <summary>
        /// Copy runs before remove so the PLC stays in CopyPLCData and can be pasted back, under a
        /// fresh key, after it leaves the project.
        /// </summary>
        private void CutPLC(ProjectData project, PLCData PLC)
        {
            CopyPLC(project, PLC);
            RemovePLC(project, PLC);
        }

        /// <summary>
        /// OpenDocument_PLC only activates PLCs whose panel is already tagged, so calling this
        /// again does not create duplicate panels.
        /// </summary>
        private void ShowAllPLC(ProjectData project)
        {
            for (int i = 0; i < project.AllPLCData.Count; i++)
                OpenDocument_PLC(project, project.AllPLCData[i]);
        }

        /// <summary>
        /// PLCs with no node or no open panel are skipped quietly by CloseDocument_PLC.
        /// </summary>
        private void CloseAllPLC(ProjectData project)
        {
            for (int i = 0; i < project.AllPLCData.Count; i++)
                CloseDocument_PLC(project, project.AllPLCData[i]);
        }

        /// <summary>
        /// Reuses the panel recorded in the node's "maindocument" tag by activating it. Otherwise
        /// it loads a new UserPlcData for the PLC, hosts it in a DocumentPanel in MainArea, and
        /// cross-links content, node and panel through tags.
        /// </summary>
        public void OpenDocument_PLC(ProjectData project, PLCData m_PLC)
        {
            TreeViewWithIcons item = ((HwCommStruct)m_PLC).GetTag("treeitem") as TreeViewWithIcons;
            DocumentPanel maindocument = item.GetTag("maindocument") as DocumentPanel;
            if (maindocument != null)
            {
                maindocument.IsActive = true;//C#포커스 이동
            }
            else
            {
                UserPlcData Content = new UserPlcData();
                Content.Load(m_PLC);

                DocumentPanel screendocument = new DocumentPanel();
                // The caption joins project name, key and PLC name, e.g. "[Line1] 3 Press".
                screendocument.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + m_PLC.PlcKey.ToString() + " " + m_PLC.PlcName;
                screendocument.Content = Content;

                ThemeManager.SetThemeName(screendocument, "None");

                MainArea.Items.Add(screendocument);

                Content.SetTag("project", project);
                Content.SetTag("plc", m_PLC);
                Content.SetTag("treeitem", item);

                // HavePLCNo and CloseDocument_PLC later find the panel through these two tags.
                item.SetTag("maindocument", screendocument);
                item.SetTag("mainplc", Content);

                screendocument.IsActive = true;
                if (item != null && !item.IsSelected)
                    item.IsSelected = true;

                // Menus are refreshed only when a new panel is created, not when an existing one
                // is just activated.
                MenuCanExec();
            }
        }
        /// <summary>
        /// Returns without action when the PLC has no node or no tagged panel. The actual closing
        /// is left to CloseDocument_Screen.
        /// </summary>
        public void CloseDocument_PLC(ProjectData project, PLCData m_PLC)
        {
            TreeViewWithIcons item = ((HwCommStruct)m_PLC).GetTag("treeitem") as TreeViewWithIcons;

            if (item == null)
                return;

            DocumentPanel maindocument = item.GetTag("maindocument") as DocumentPanel;
            if (maindocument == null)
                return;

            CloseDocument_Screen(maindocument);
        }

        /// <summary>
        /// Returns the smallest positive integer not used as a PlcKey, scanning the whole list once
        /// for each candidate. Keys {1, 2, 4} give 3, keys {2, 3} give 1, and an empty list gives
        /// 1.
        /// </summary>
        public int AlignPLCNo(ProjectData project)
        {
            int f_number = 1;

            bool keyTaken;
            do
            {
                keyTaken = false;
                foreach (var item in project.AllPLCData)
                {
                    if (f_number == item.PlcKey)
                    {
                        keyTaken = true;
                        break;
                    }
                }

                if (!keyTaken)
                    break;

                f_number++;
            } while (true);

            return f_number;
        }

        /// <summary>
        /// Reports whether the PLC's content control is still shown, by looking for a DocumentPanel
        /// in MainArea whose Content is that same object. Checking MainArea means a tag left behind
        /// after its panel was removed is not counted as open. It returns false when the PLC has no
        /// node.
        /// </summary>
        public bool HavePLCNo(PLCData item)
        {
            bool bret = false;

            TreeViewWithIcons ret = ((HwCommStruct)item).GetTag("treeitem") as TreeViewWithIcons;
            if (ret == null)
                return bret;

            var plc = ret.GetTag("mainplc") as UserPlcData;
            for (int i = 0; i < MainArea.Items.Count; i++)
            {
                var screendocument = MainArea.Items[i] as DevExpress.Xpf.Docking.DocumentPanel;
                if (screendocument != null)
                {
                    object f4 = screendocument.Content;
                    if (f4 == plc)
                    {
                        bret = true;
                        break;
                    }
                }
            }

            return bret;
        }

        /// <summary>
        /// Paste is enabled exactly when something has been copied. The open and close items are
        /// enabled opposite each other depending on whether the current PLC's panel is showing.
        /// When LastPLCData is null, those two items keep their previous state.
        /// </summary>
        private void MenuCanExec_PLC()
        {
            if (CopyPLCData != null)
                SetMenuEnable("PastePLC", true, MenuEnableExtension);
            else
                SetMenuEnable("PastePLC", false, MenuEnableExtension);

            if (LastPLCData != null)
            {
                var onlyone = HavePLCNo(LastPLCData);

                SetMenuEnable("PLCitemOpen", LastProjectData != null &&
                    LastPLCData != null &&
                    !onlyone, MenuEnableExtension);

                SetMenuEnable("PLCitemClose", LastProjectData != null &&
                    LastPLCData != null &&
                    onlyone , MenuEnableExtension);
            }
        }

        /// <summary>
        /// Keeps at most one recipe-settings panel per project, tagged on the "projectrecipe" node,
        /// and activates it if that tag is already set. A new UserRecipeSetting receives each
        /// reference value from the project through its setters before Content.Load(project) runs.
        /// </summary>
        public void OpenDocument_RecipeCommon(ProjectData project)
        {
            TreeViewWithIcons rootitem = (TreeViewWithIcons)((HwCommStruct)project).GetTag("treeitem");

            var ret = UIControlFunc.SearchTreeNode(rootitem, "projectrecipe");
            DocumentPanel maindocument = ret.GetTag("projectrecipedocument") as DocumentPanel;
            if (maindocument != null)
            {
                maindocument.IsActive = true;//C#포커스 이동
            }
            else
            {
                UserRecipeSetting Content = new UserRecipeSetting();
                Content.SET_COMMON_RECIPE_SETTING_USEWRITESTART(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_USEWRITESTART));
                Content.SET_COMMON_RECIPE_SETTING_WRITESTARTEDGE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITESTARTEDGE));
                Content.SET_COMMON_RECIPE_SETTING_WRITEGROUP(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITEGROUP));
                Content.SET_COMMON_RECIPE_SETTING_USEREADSTART(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_USEREADSTART));
                Content.SET_COMMON_RECIPE_SETTING_READSTARTEDGE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_READSTARTEDGE));
                Content.SET_COMMON_RECIPE_SETTING_READGROUP(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_READGROUP));
                Content.SET_COMMON_RECIPE_SETTING_RECIPEWORKADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKADDRESS));
                Content.SET_COMMON_RECIPE_SETTING_RECIPEWORKWRITEADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEWORKWRITEADDRESS));
                Content.SET_COMMON_RECIPE_SETTING_RECIPENOADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPENOADDRESS));
                Content.SET_COMMON_RECIPE_SETTING_RECIPEBLOCKADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_RECIPEBLOCKADDRESS));
                Content.SET_COMMON_RECIPE_SETTING_CONTROLDEVICEGROUPBOX(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_CONTROLDEVICEGROUPBOX));
                Content.SET_COMMON_RECIPE_SETTING_USECONTROLDEVICE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_USECONTROLDEVICE));

                Content.SET_COMMON_RECIPE_SETTING_PRINTCOMPLETEADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTCOMPLETEADDRESS));//백업완료 비트번호 기록 주소
                Content.SET_COMMON_RECIPE_SETTING_PRINTERRORADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTERRORADDRESS));//백업완료 비트번호 에러 주소
                Content.SET_COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPSTARTADDRESS));//백업시작 비트번호 주소
                Content.SET_COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_WRITEBACKUPSTARTEDGE));//백업 시작 비트번호 트리거
                Content.SET_COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.COMMON_RECIPE_SETTING_PRINTBACKUPCOMPLETEADDRESS));//백업완료 비트번호 주소

                Content.SET_PROJECT_SAVEDEVICE_RECIPELOCATION(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATION));
                Content.SET_PROJECT_SAVEDEVICE_RECIPELOCATIONPATH(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATIONPATH));
                Content.SET_PROJECT_SAVEDEVICE_RECIPEDELETE(ReferenceFileFunc.Get_RefInfo(project, ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPEDELETE));

                Content.Load(project);

                DocumentPanel screendocument = new DocumentPanel();
                screendocument.Caption = "[" + project.CommonSetting.Information.ProjectName + "] " + Module.GetAppResource("__SYS_0650", "레시피 속성");
                screendocument.Content = Content;

                ThemeManager.SetThemeName(screendocument, "LightGray");

                MainArea.Items.Add(screendocument);

                Content.SetTag("project", project);
                Content.SetTag("treeitem", ret);

                // HaveRecipeCommonBase, GetUserRecipeSetting and CloseDocument_RecipeCommon all
                // find the panel through this tag.
                ret.SetTag("projectrecipedocument", screendocument);

                screendocument.IsActive = true;
                if (ret != null && !ret.IsSelected)
                {
                    ret.IsSelected = true;
                }

                MenuCanExec();
            }
        }
        /// <summary>
        /// Stops quietly at the first missing link: the project's root node, the "projectrecipe"
        /// node, or the tagged panel.
        /// </summary>
        public void CloseDocument_RecipeCommon(ProjectData project)
        {
            TreeViewWithIcons rootitem = ((HwCommStruct)project).GetTag("treeitem") as TreeViewWithIcons;
            if (rootitem == null)
                return;

            var item = UIControlFunc.SearchTreeNode(rootitem, "projectrecipe");
            if (item == null)
                return;

            DocumentPanel maindocument = item.GetTag("projectrecipedocument") as DocumentPanel;
            if (maindocument == null)
                return;

            CloseDocument_Screen(maindocument);
        }

        /// <summary>
        /// True only when the tagged panel's Content is currently the Content of a DocumentPanel in
        /// MainArea, compared by reference. A null project or any missing link gives false.
        /// </summary>
        public bool HaveRecipeCommonBase(ProjectData project)
        {
            bool bret = false;

            if (project == null)
                return bret;

            TreeViewWithIcons rootitem = ((HwCommStruct)project).GetTag("treeitem") as TreeViewWithIcons;
            if (rootitem == null)
                return false;

            var item = UIControlFunc.SearchTreeNode(rootitem, "projectrecipe");
            if (item == null)
                return false;

            DocumentPanel item4 = item.GetTag("projectrecipedocument") as DocumentPanel;
            if (item4 == null)
                return false;

            {
                for (int i = 0; i < MainArea.Items.Count; i++)
                {
                    var screendocument = MainArea.Items[i] as DevExpress.Xpf.Docking.DocumentPanel;
                    if (screendocument != null)
                    {
                        object f4 = screendocument.Content;
                        if (f4 == item4.Content)
                        {
                            bret = true;
                            break;
                        }
                    }
                }
            }

            return bret;
        }

        /// <summary>
        /// Returns the content of the tagged panel, or null at the first missing link. Unlike
        /// HaveRecipeCommonBase, it does not check that the panel is still in MainArea.
        /// </summary>
        public UserRecipeSetting GetUserRecipeSetting(ProjectData project)
        {
            TreeViewWithIcons rootitem = ((HwCommStruct)project).GetTag("treeitem") as TreeViewWithIcons;
            if (rootitem == null)
                return null;

            var item = UIControlFunc.SearchTreeNode(rootitem, "projectrecipe");
            if (item == null)
                return null;

            DocumentPanel item4 = item.GetTag("projectrecipedocument") as DocumentPanel;
            if (item4 == null)
                return null;

            return item4.Content as UserRecipeSetting;
        }

        /// <summary>
        /// RB36_1 is enabled while a current project exists and its settings panel is not showing,
        /// and RB36_2 while that panel is showing.
        /// </summary>
        public void MenuRecipeCommonCanExec(ProjectData project)
        {
            var ret = HaveRecipeCommonBase(project);

            SetMenuEnable(RB36_1, LastProjectData != null && !ret, MenuEnableExtension);
            SetMenuEnable(RB36_2, LastProjectData != null & ret, MenuEnableExtension);
        }

        /// <summary>
        /// Creates a default recipe sized from the controller's reference settings and adds it to
        /// the tree. It returns false, after a message, when the project already holds the allowed
        /// number of default recipes.
        /// </summary>
        public bool NewRecipe(ProjectData project)
        {
            SortedList<string, ReferenceStruct> Controlleradjust = ReferenceFileFunc.Get_CommonSetting_KeyList(project.TargetMachine, RefCommSetting.Controller);

            // The limit starts at 8 and is replaced only by a non-empty numeric reference value,
            // so "16" gives 16 while a non-numeric value leaves 8.
            int newrecipelimt = 8;

            string newrecipemax = ReferenceFileFunc.GetRefDefalut(Controlleradjust, ReferenceFileFunc.COMMON_RECIPE_MAXCOUNTER);
            if (!newrecipemax.IsNullOrEmpty())
            {
                if (newrecipemax.isNumber())
                {
                    newrecipelimt = newrecipemax.ToInteger();
                }
            }

            // A project at or above the limit gets no new recipe; for example, 8 recipes with a
            // limit of 8 are refused.
            if (project.Recipe.DefaultRecipes.Count >= newrecipelimt)
            {
                MessageBoxEx.Show(Module.GetAppResource("__SYS_0558", "더 이상 추가 할 수 없습니다."),
                               MessageBoxButton.OK, MessageBoxImage.Hand);

                return false;
            }

            RecipeItem item = new RecipeItem();
            item.RecipeID = AlignRecipe(project);
            item.RecipeName = Module.GetAppResource("__SYS_0375", "레시피") + item.RecipeID.ToString();

            // The value from Init_NumberCheck is narrowed to a byte for BlockCount.
            item.BlockCount = (byte)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_RECIPE_BLOCKCOUNT, Controlleradjust, item.BlockCount);
            item.AddressCount = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.COMMON_RECIPE_ADDRESSCOUNT, Controlleradjust, item.AddressCount);

            // One "0" entry is added per block and address pair; for example, 4 blocks of 10
            // addresses give 40 entries, and a product of zero adds none.
            var countindexall = item.BlockCount * item.AddressCount;
            if (countindexall != 0)
            {
                for (int i = 0; i < countindexall; i++)
                    item.ALLDataSW.Add("0");
            }

            item.UseSign = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.COMMON_RECIPE_USESIGN, Controlleradjust, item.UseSign);

            // Passing true to AddRecipeTree adds the new recipe to the project's recipe tree.
            AddRecipeTree(project, item, true);

            return true;
        }
    }
}
